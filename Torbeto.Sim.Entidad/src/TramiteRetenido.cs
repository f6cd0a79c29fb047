/*
 * Holds one TramiteRetenido record, with two dates, two observation texts, a motive id with its
 * description and an active flag, as serializable properties. Only the empty constructor exists,
 * so every value is assigned after creation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class TramiteRetenido {
        string m_NumeroTramite;
        int m_IdMotivoTramite;
        /// <summary>
        /// Not nullable: until assigned it holds DateTime.MinValue, which callers cannot tell apart
        /// from a real value by type alone.
        /// </summary>
        DateTime m_FechaRetencion;
        /// <summary>
        /// Nullable, so it stays null until assigned, unlike m_FechaRetencion.
        /// </summary>
        DateTime? m_FechaHabilitacion;
        string m_ObsRetencion;
        string m_ObsHabilitacion;
        bool m_Activo;
        /// <summary>
        /// Stored independently of m_IdMotivoTramite; nothing here keeps the two consistent.
        /// </summary>
        string m_DescMotivo;
        #region Constructor por defecto 
        public TramiteRetenido(){}
		#endregion
		
		#region Set y Get de atributos
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public int IdMotivoTramite
        {
            get { return m_IdMotivoTramite; }
            set { m_IdMotivoTramite = value; }
        }

        public string ObsRetencion
        {
            get { return m_ObsRetencion; }
            set { m_ObsRetencion = value; }
        }

        public string ObsHabilitacion
        {
            get { return m_ObsHabilitacion; }
            set { m_ObsHabilitacion = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        public DateTime FechaRetencion
        {
            get { return m_FechaRetencion; }
            set { m_FechaRetencion = value; }
        }
        public DateTime? FechaHabilitacion
        {
            get { return m_FechaHabilitacion; }
            set { m_FechaHabilitacion = value; }
        }
        public string DescMotivo
        {
            get { return m_DescMotivo; }
            set { m_DescMotivo = value; }
        }
		#endregion
	}
}
