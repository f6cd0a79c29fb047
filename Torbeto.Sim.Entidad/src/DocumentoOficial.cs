/*
 * Carries an official document's data between layers as a serializable object: year, dependency,
 * procedure number, document type and number, an optional reference document, summary, recipient,
 * dates, status and operator. It is either built empty and filled through properties, or built
 * through the sixteen-argument constructor. That constructor leaves IdDocOficial, the three Desc
 * texts, RequisitoAdjunto, InicialesDirector, IdTipoTramite, IdEtapaTramite and SUsuarioOficio
 * unset, so callers must set these separately. The properties only pass values to and from their
 * fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization writes every field, so any field added here must also be of a
    /// serializable type.
    /// </summary>
    [Serializable()]
    public class DocumentoOficial
    {
        private string m_IdDocOficial;
        private string m_Ano;
        private string m_IdDependencia;
        private string m_NumeroTramite;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_IdDocRef;
        private string m_NroDocRef;
        /// <summary>
        /// Nullable so that a missing reference-document date stays null instead of a default date.
        /// </summary>
        private DateTime? m_FechaDocRef;
        private string m_Sumilla;
        private string m_Destinatario;
        /// <summary>
        /// Unlike the other dates, this one is not nullable, so an object built with the empty
        /// constructor holds DateTime.MinValue here.
        /// </summary>
        private DateTime m_FechaEmision;
        /// <summary>
        /// Stays null until a send date is supplied, which lets callers tell an unsent document
        /// from a sent one.
        /// </summary>
        private DateTime? m_FechaEnvio;
        private string m_Observaciones;
        /// <summary>
        /// False after the empty constructor, so a document is inactive unless Activo is set or
        /// passed in.
        /// </summary>
        private bool m_Activo;
        private string m_DescDependencia;
        private string m_DescIdDocumento;
        private string m_DescIdDocRef;
        private string m_RequisitoAdjunto;
        private string m_inicialesDirector;
        /// <summary>
        /// These three are nullable ints; the constructor's int IdOperador argument is converted
        /// implicitly, so a constructed object always has a value there, e.g. passing 12 gives
        /// IdOperador.HasValue true and Value 12.
        /// </summary>
        private int? m_IdTipoTramite;
        private int? m_IdEtapaTramite;
        private int? m_IdOperador;
        private string m_sUsuarioOficio;
        private string m_sTipoResDenegado;

        /// <summary>
        /// Settable only through this property, since neither constructor assigns it.
        /// </summary>
        public string SUsuarioOficio
        {
            get { return m_sUsuarioOficio; }
            set { m_sUsuarioOficio = value; }
        }

        public DocumentoOficial()
        {
        }

        /// <summary>
        /// The parameters share the field names, so each assignment needs the this qualifier;
        /// without it the parameter would be assigned to itself and the field would stay at its
        /// default. Many arguments are strings in a row, so swapping two of them still compiles but
        /// stores values in the wrong fields.
        /// </summary>
        public DocumentoOficial(string m_Ano, string m_IdDependencia, string m_NumeroTramite, string m_IdDocumento, string m_NumeroDoc, string m_IdDocRef, string m_NroDocRef, DateTime? m_FechaDocRef,
            string m_Sumilla, string m_Destinatario, DateTime m_FechaEmision, DateTime? m_FechaEnvio, string m_Observaciones, bool m_Activo, int m_IdOperador, string _sTipoResDenegado)
        {

            this.m_Ano = m_Ano;
            this.m_IdDependencia = m_IdDependencia;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_IdDocRef = m_IdDocRef;
            this.m_NroDocRef = m_NroDocRef;
            this.m_FechaDocRef = m_FechaDocRef;
            this.m_Sumilla = m_Sumilla;
            this.m_Destinatario = m_Destinatario;
            this.m_FechaEmision = m_FechaEmision;
            this.m_FechaEnvio = m_FechaEnvio;
            this.m_Observaciones = m_Observaciones;
            this.m_Activo = m_Activo;
            this.m_IdOperador = m_IdOperador;
            // This parameter has a different name from its field, so the this qualifier is not
            // needed for this one assignment.
            this.m_sTipoResDenegado = _sTipoResDenegado;
        }
        
        public string IdDocOficial
        {
            get { return m_IdDocOficial; }
            set { m_IdDocOficial = value; }
        }

        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public string IdDocRef
        {
            get { return m_IdDocRef; }
            set { m_IdDocRef = value; }
        }

        public string NroDocRef
        {
            get { return m_NroDocRef; }
            set { m_NroDocRef = value; }
        }

        public DateTime? FechaDocRef
        {
            get { return m_FechaDocRef; }
            set { m_FechaDocRef = value; }
        }

        public string Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }

        public string Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }

        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }

        public DateTime? FechaEnvio
        {
            get { return m_FechaEnvio; }
            set { m_FechaEnvio = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string DescDependencia
        {
            get { return m_DescDependencia; }
            set { m_DescDependencia = value; }
        }

        public string DescIdDocumento
        {
            get { return m_DescIdDocumento; }
            set { m_DescIdDocumento = value; }
        }

        public string DescIdDocRef
        {
            get { return m_DescIdDocRef; }
            set { m_DescIdDocRef = value; }
        }

        public string RequisitoAdjunto
        {
            get { return m_RequisitoAdjunto; }
            set { m_RequisitoAdjunto = value; }
        }

        public string InicialesDirector
        {
            get { return m_inicialesDirector; }
            set { m_inicialesDirector = value; }
        }

        public int? IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public int? IdEtapaTramite
        {
            get { return m_IdEtapaTramite; }
            set { m_IdEtapaTramite = value; }
        }

        public int? IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property name starts with a lowercase s, and code that binds
        /// by name must use that exact casing.
        /// </summary>
        public string sTipoResDenegado
        {
            get { return m_sTipoResDenegado; }
            set { m_sTipoResDenegado = value; }
        }
    }
}
