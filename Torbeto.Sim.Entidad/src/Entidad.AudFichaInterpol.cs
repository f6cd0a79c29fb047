/*
 * Holds one audit record for an Interpol file entry as plain get/set state. Each public property
 * reads and writes one private field, and nothing is validated or derived. The full constructor
 * copies its fourteen arguments into those fields one to one. The empty constructor leaves every
 * field at its type default.
 */
using System;

namespace Torbeto.Sim.Entidad
{
   [Serializable]
   public class AudFichaInterpol
    {
        /// <summary>
        /// Because none of the fields are nullable, this leaves ints at 0, strings null, the Guid
        /// empty and both dates at DateTime.MinValue. Callers must set each value they need through
        /// the properties.
        /// </summary>
        public AudFichaInterpol() { }

      /// <summary>
      /// Arguments are taken in this parameter order, which differs from the order of the
      /// properties below. Swapping two int arguments, such as m_nIdFichaInterpol and
      /// m_nIdTramiteDocumento, compiles without error because both are int.
      /// </summary>
      public AudFichaInterpol(int m_nIdAudFichaIntepol,int m_nIdFichaInterpol,int  m_nIdTramiteDocumento,string m_sNumeroTramite,string m_sCodigoRecepcion, DateTime m_dFechaInterpol,
      int m_nidRequisito, Guid m_uidPersona, int m_nidestadodocumento, string m_sObservaciones, int m_nIdSesion, int m_nIdOperador, string m_sIdDependencia, DateTime m_dFechaHoraAud )
      {
          this.m_nIdAudFichaIntepol = m_nIdAudFichaIntepol;
          this.m_nIdFichaInterpol = m_nIdFichaInterpol;
          this.m_nIdTramiteDocumento = m_nIdTramiteDocumento;
          this.m_sNumeroTramite = m_sNumeroTramite;
          this.m_sCodigoRecepcion = m_sCodigoRecepcion;
          this.m_dFechaInterpol = m_dFechaInterpol;
          this.m_nidRequisito = m_nidRequisito;
          this.m_uidPersona = m_uidPersona;
          this.m_nidestadodocumento = m_nidestadodocumento;
          this.m_sObservaciones = m_sObservaciones;
          this.m_nIdSesion = m_nIdSesion;
          this.m_nIdOperador = m_nIdOperador;
          this.m_sIdDependencia = m_sIdDependencia ;
          this.m_dFechaHoraAud = m_dFechaHoraAud;
      }
      
        /// <summary>
        /// This field is non-nullable, so an audit time that was never assigned reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_dFechaHoraAud;       
        public DateTime FechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        private string m_sIdDependencia; 
        public string IdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }
       
        private int m_nIdOperador;       
        public int IdOperador
        {
            get { return m_nIdOperador; }
            set { m_nIdOperador = value; }
        }
               
        private int m_nIdSesion;     
        public int IdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
       
        private string m_sObservaciones;      
        public string Observaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }
      
        private int m_nidestadodocumento;    
        public int idestadodocumento
        {
            get { return m_nidestadodocumento; }
            set { m_nidestadodocumento = value; }
        }
       
        /// <summary>
        /// Reads as Guid.Empty until assigned, either here or through the constructor's
        /// m_uidPersona argument.
        /// </summary>
        private Guid m_uidPersona;      
        public Guid uidPersona
        {
            get { return m_uidPersona; }
            set { m_uidPersona = value; }
        }
       
        private int m_nidRequisito;     
        public int idRequisito
        {
            get { return m_nidRequisito; }
            set { m_nidRequisito = value; }
        }

         /// <summary>
         /// The property keeps the field's spelling, IdAudFichaIntepol, so any code that binds by
         /// property name must use that exact spelling.
         /// </summary>
         private int m_nIdAudFichaIntepol;
        public int IdAudFichaIntepol {
        get { return m_nIdAudFichaIntepol; }
        set { m_nIdAudFichaIntepol = value; }
    }
       
        private int m_nIdFichaInterpol;
       
        public int IdFichaInterpol
        {
            get { return m_nIdFichaInterpol; }
            set { m_nIdFichaInterpol = value; }
        }
    
        /// <summary>
        /// Campo "IdTramiteDocumento" de la Tabla "TB_InmAudTramiteDocumento"
        /// </summary>
        private int m_nIdTramiteDocumento;
        public int IdTramiteDocumento {
        get { return m_nIdTramiteDocumento; }
        set { m_nIdTramiteDocumento = value; }
    }

    private string m_sNumeroTramite;
        public string NumeroTramite {
        get { return m_sNumeroTramite; }
        set { m_sNumeroTramite = value; }
    }

 
       
        private string m_sCodigoRecepcion;
        public string CodigoRecepcion
        {
            get { return m_sCodigoRecepcion; }
            set { m_sCodigoRecepcion = value; }
        }        

        /// <summary>
        /// Same default rule as FechaHoraAud: the value is DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_dFechaInterpol;
        public DateTime FechaInterpol
        {
            get { return m_dFechaInterpol; }
            set { m_dFechaInterpol = value; }
        }

    }
}
