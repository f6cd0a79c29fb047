/*
 * Holds one finger record as a serializable data object: private fields behind plain get/set
 * properties, plus the Minucia auto-property. Each constructor fills a different subset of fields,
 * and anything it skips keeps its default (0, null or false) until a setter changes it.
 */
using System;
using System.Data.SqlClient;
namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class BioDedo
  {
    int m_CodigoDedo;
    string m_NombreDedo;
    bool m_CapturarDedo;
    int m_PosicionCapturaDedo;

    public BioDedo(int m_CodigoDedo, string m_NombreDedo, bool m_CapturarDedo, int m_PosicionCapturaDedo)
    {
      this.m_CodigoDedo = m_CodigoDedo;
      this.m_NombreDedo = m_NombreDedo;
      this.m_CapturarDedo = m_CapturarDedo;
      this.m_PosicionCapturaDedo = m_PosicionCapturaDedo;
    }
    /// <summary>
    /// Sets only the code and the capture flag, so the name stays null, the position 0 and Minucia
    /// null.
    /// </summary>
    public BioDedo(int m_CodigoDedo, bool m_CapturarDedo)
    {
     this.m_CodigoDedo = m_CodigoDedo;
     this.m_CapturarDedo = m_CapturarDedo;
    }
    /// <summary>
    /// Sets code and position only, so CapturarDedo stays false.
    /// </summary>
    public BioDedo(int m_CodigoDedo,int m_PosicionCapturaDedo)
    {
      this.m_CodigoDedo = m_CodigoDedo;
      this.m_PosicionCapturaDedo = m_PosicionCapturaDedo;
    }
    /// <summary>
    /// Assigns Minucia through its property, while CapturarDedo stays false and the position stays
    /// 0.
    /// </summary>
    public BioDedo(int m_CodigoDedo, string m_NombreDedo, byte[] Minucia)
    {
      this.m_CodigoDedo = m_CodigoDedo;
      this.m_NombreDedo = m_NombreDedo;
      this.Minucia = Minucia;
    }
		public int CodigoDedo
		{
			get{ return m_CodigoDedo; }
			set{ m_CodigoDedo=value; }
		}
		public string NombreDedo
		{
			get{ return m_NombreDedo; }
			set{ m_NombreDedo=value; }
		}
		public bool CapturarDedo
		{
			get{ return m_CapturarDedo; }
			set{ m_CapturarDedo=value; }
		}
		public int PosicionCapturaDedo
		{
			get{ return m_PosicionCapturaDedo; }
			set{ m_PosicionCapturaDedo=value; }
		}

    public byte[] Minucia { get; set; }
  }
}
