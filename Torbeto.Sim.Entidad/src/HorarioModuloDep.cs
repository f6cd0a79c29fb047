/*
 * Extends HorarioModulo with a dependency id and name, pairing an inherited module, day and hour
 * range with one dependency as a serializable record.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de HorarioModuloDep.
	/// </summary>
    [Serializable()]
    public class HorarioModuloDep : HorarioModulo
	{
		#region miembros de datos

		private int m_IdHorModDep;
		private string m_IdDependencia;
        private string m_NomDependencia;

		#endregion

		#region constructor(es)

		public HorarioModuloDep() { }


		/// <summary>
		/// Sets the inherited IdModulo, IdDia, HoraIni and HoraFin through HorarioModulo's
		/// properties, and IdDependencia directly. IdHorModDep stays 0 and NomDependencia stays
		/// null until assigned, and HoraIni is not compared with HoraFin.
		/// </summary>
		public HorarioModuloDep(string m_IdModulo,int m_IdDia,string m_IdDependencia,int m_HoraIni,int m_HoraFin
			)
		{
            this.IdModulo = m_IdModulo;
			this.IdDia= m_IdDia;
			this.m_IdDependencia= m_IdDependencia;
			this.HoraIni= m_HoraIni;
			this.HoraFin= m_HoraFin;
		}
		#endregion

		#region Propiedades

		public int IdHorModDep 
		{
			get
			{
				return m_IdHorModDep;
			}
			set
			{
				m_IdHorModDep = value;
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

        public string NomDependencia
        {
            get
            {
                return m_NomDependencia;
            }
            set
            {
                m_NomDependencia = value;
            }

        }
		#endregion

	}
}
