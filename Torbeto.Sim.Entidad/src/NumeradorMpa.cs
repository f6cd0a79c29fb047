/*
 * Serializable counter record keyed by Ano, IdTipoTramite and IdDependencia that carries
 * UltimoNumero as its current value.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de NumeradorMpa.
	/// </summary>

	[Serializable]
	public class NumeradorMpa
	{
		#region Declaraciones

		private int m_UltimoNumero;

        public NumeradorMpa() { }

        /// <summary>
        /// Sets only the three key fields; UltimoNumero stays 0 until assigned. Example: new
        /// NumeradorMpa("A", 3, "X") gives Ano "A", IdTipoTramite 3 and UltimoNumero 0.
        /// </summary>
        public NumeradorMpa(string m_Ano,int m_IdTipoTramite,string m_IdDependencia)
        {
            // this. is required because the parameters share the field names; without it each
            // parameter would be assigned to itself.
            this.m_Ano             = m_Ano;
            this.m_IdTipoTramite   = m_IdTipoTramite;
            this.m_IdDependencia   = m_IdDependencia;
        }

		private string m_IdDependencia;
	

		private string m_Ano;
	

		private int m_IdTipoTramite;
		#endregion

		#region Propiedades

		public int UltimoNumero
			{
			get
				{
				return m_UltimoNumero;
				}
			set
				{
				m_UltimoNumero = value;
				}
			}
		
		public string IdDependencia
			{
			get
				{
				return m_IdDependencia;
				}
			set
				{
				m_IdDependencia = value;
				}
			}
		
		public string Ano
			{
			get
				{
				return m_Ano;
				}
			set
				{
				m_Ano = value;
				}
			}
		
		public int IdTipoTramite
			{
			get
				{
				return m_IdTipoTramite;
				}
			set
				{
				m_IdTipoTramite = value;
				}
			}
		#endregion
	
	
	}
}
