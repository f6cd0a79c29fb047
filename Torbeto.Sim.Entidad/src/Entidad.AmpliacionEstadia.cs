using System;

/// <summary>
/// Clase Entidad para la tabla TB_InmAmpliacionEstadia
/// </summary>
namespace Torbeto.Sim.Entidad
{
   [Serializable]
   public class AmpliacionEstadia
    {
        /// <summary>
        /// The parameterless constructor is needed alongside the full one so the type can be
        /// created empty and then filled through its setters.
        /// </summary>
        public AmpliacionEstadia() { }

      /// <summary>
      /// FechaReferencia is the third parameter but is assigned last, after Activo. Its position in
      /// the call still decides which argument lands where.
      /// </summary>
      public AmpliacionEstadia(string m_NumeroTramite,Guid m_IdPersona,DateTime m_FechaReferencia,int m_DiasOtorgados,
          DateTime m_FechaVencimiento,string m_IdDocumento,string m_NroDocSalida,bool m_Activo )
      {
          this.m_NumeroTramite = m_NumeroTramite;
          this.m_IdPersona = m_IdPersona;
          this.m_DiasOtorgados = m_DiasOtorgados;
          this.m_FechaVencimiento = m_FechaVencimiento;
          this.m_IdDocumento = m_IdDocumento;
          this.m_NroDocSalida = m_NroDocSalida;
          this.m_Activo = m_Activo;
          this.m_FechaReferencia = m_FechaReferencia;
      }

        private string m_NumeroTramite;
        /// <summary>
        /// Campo "NumeroTramite" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        private Guid m_IdPersona;
        /// <summary>
        /// Campo "IdPersona" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        /// <summary>
        /// FechaRegistro and Anulado are not set by either constructor. They stay at
        /// DateTime.MinValue and false unless assigned afterwards.
        /// </summary>
        private DateTime m_FechaRegistro;
        /// <summary>
        /// Campo "FechaRegistro" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public DateTime FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }

        private DateTime m_FechaReferencia;
        /// <summary>
        /// Campo "FechaReferencia" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public DateTime FechaReferencia
        {
            get { return m_FechaReferencia; }
            set { m_FechaReferencia = value; }
        }

        /// <summary>
        /// DiasOtorgados and FechaVencimiento are stored independently, and nothing here recomputes
        /// one from the other. A caller that changes one must keep the other consistent.
        /// </summary>
        private int m_DiasOtorgados;
        /// <summary>
        /// Campo "DiasOtorgados" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public int DiasOtorgados
        {
            get { return m_DiasOtorgados; }
            set { m_DiasOtorgados = value; }
        }

        private DateTime m_FechaVencimiento;
        /// <summary>
        /// Campo "FechaVencimiento" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public DateTime FechaVencimiento
        {
            get { return m_FechaVencimiento; }
            set { m_FechaVencimiento = value; }
        }

        private string m_IdDocumento;
        /// <summary>
        /// Campo "IdDocumento" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        private string m_NroDocSalida;
        /// <summary>
        /// Campo "NroDocSalida" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public string NroDocSalida
        {
            get { return m_NroDocSalida; }
            set { m_NroDocSalida = value; }
        }

        private bool m_Activo;
        /// <summary>
        /// Campo "Activo" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        private bool m_Anulado;
        /// <summary>
        /// Campo "Anulado" de la Tabla "TB_InmAmpliacionEstadia"
        /// </summary>
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
    }
}
