using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Description: Entidad que captura los datos para el reporte de los registros de documento
    /// </summary>
    class ListaRDRpt
    {
        /// <summary>
        /// No constructor logic runs, so strings are null, m_Activo is false and both DateTime
        /// fields are DateTime.MinValue until they are set.
        /// </summary>
        private String m_DocOficial;
        /// <summary>
        /// The year is kept as text, so no numeric range is enforced and a value like "2x" is
        /// accepted unchanged.
        /// </summary>
        private String m_Ano;
        private String m_Dependencia;
        private String m_NumTramite;
        private String m_Documento;
        private String m_NumDoc;
        private String m_DocRef;
        private String m_NumDocRef;
        /// <summary>
        /// Since the reference date is a DateTime, a record with no reference document still
        /// reports DateTime.MinValue here.
        /// </summary>
        private DateTime m_FechaDocRef;
        private String m_Sumilla;
        private String m_Destinatario;
        private DateTime m_FechaEmision;
        /// <summary>
        /// The send date is a String while the issue date is a DateTime, so a document not yet sent
        /// can keep this null or empty.
        /// </summary>
        private String m_FechaEnvio;
        private String m_Observaciones;
        /// <summary>
        /// Activo defaults to false, so a record built without setting it counts as not active.
        /// </summary>
        private Boolean m_Activo;
        private String m_DescDependencia;
        private String m_DescDocumento;
        private String m_DescDocRef;
        /// <summary>
        /// Estado is a descriptive text kept apart from Activo, and nothing here keeps the two in
        /// step; setting one never updates the other.
        /// </summary>
        private String m_Estado;
        private String m_TipoTram;        
        private String m_Sigla;

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public ListaRDRpt()
        {
        }

        /// <summary>
        /// Propiedad para obtener/asignar el documento oficial
        /// </summary>
        public String DocOficial
        {
            get { return m_DocOficial; }
            set { m_DocOficial = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el anio
        /// </summary>
        public String Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la dependencia
        /// </summary>
        public String Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el Tramite al que pertenece
        /// </summary>
        public String NumTramite
        {
            get { return m_NumTramite; }
            set { m_NumTramite = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el tipo de documento
        /// </summary>
        public String Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el numero de documento
        /// </summary>
        public String NumDoc
        {
            get { return m_NumDoc; }
            set { m_NumDoc = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el documento de referencia
        /// </summary>
        public String DocRef
        {
            get { return m_DocRef; }
            set { m_DocRef = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el numero de documento de referencia
        /// </summary>
        public String NumDocRef
        {
            get { return m_NumDocRef; }
            set { m_NumDocRef = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de referencia
        /// </summary>
        public DateTime FechaDocRef
        {
            get { return m_FechaDocRef; }
            set { m_FechaDocRef = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el sumilla
        /// </summary>
        public String Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el destinatario
        /// </summary>
        public String Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de emision
        /// </summary>
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }        

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de envio
        /// </summary>
        public String FechaEnvio
        {
            get { return m_FechaEnvio; }
            set { m_FechaEnvio = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar las observaciones
        /// </summary>
        public String Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el estado (activo/anulado)
        /// </summary>
        public Boolean Activo
        {
            get { return m_Activo; }
            // Changing this flag does not change the Estado text, so callers that change one
            // should also set the other.
            set { m_Activo = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la descripcion de la dependencia
        /// </summary>
        public String DescDependencia
        {
            get { return m_DescDependencia; }
            set { m_DescDependencia = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la descripción del documento
        /// </summary>
        public String DescDocumento
        {
            get { return m_DescDocumento; }
            set { m_DescDocumento = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la descripción del documento de referencia
        /// </summary>
        public String DescDocRef
        {
            get { return m_DescDocRef; }
            set { m_DescDocRef = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la descripcion del estado (activo/anulado)
        /// </summary>
        public String Estado
        {
            get { return m_Estado; }
            // The text is stored as given, so its wording comes entirely from the code that fills
            // the entity.
            set { m_Estado = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el tipo de tramite
        /// </summary>
        public String TipoTram
        {
            get { return m_TipoTram; }
            set { m_TipoTram = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la sigla del tipo de documento
        /// </summary>
        public String Sigla
        {
            // The abbreviation is stored separately from Documento and DescDocumento, and nothing
            // here checks that it matches either of them.
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }
    }
}
