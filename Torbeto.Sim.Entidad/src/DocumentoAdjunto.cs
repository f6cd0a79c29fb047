/*
 * Holds the data of one attached document record: identifying numbers, an optional requisito id,
 * registration user and time, display texts and the file content as a byte array. The
 * parameterised constructor fills only the six values a caller supplies at creation and leaves the
 * rest for later property sets. Every property is a plain pass-through to its private field with
 * no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Marked serializable, so runtime serialization writes the private m_ fields themselves by
    /// name, and renaming them changes the stored shape.
    /// </summary>
    [System.Serializable]
    public class DocumentoAdjunto
    {
        #region Miembros Privados
        private int m_IdDocAdjunto;
        private String m_NumeroExpediente;
        private String m_NumeroTramite;
        /// <summary>
        /// Being nullable, it reads null until set, which a caller can tell apart from an id of 0.
        /// </summary>
        private Nullable<int> m_IdRequisito;
        private String m_IdDocumento;
        private string m_NumeroDoc;
        private DateTime m_FechaHoraReg;
        private int m_IdUsrReg;
        private bool m_Activo;
        private String m_DescRequisito;
        private String m_DescDocumento;
        private String m_UsrRegLogin;
        private String m_UsrRegNombre;

        /// <summary>
        /// Starts null in both constructors. The getter hands back the same array instance, so
        /// changing its bytes changes this object's content.
        /// </summary>
        private Byte[] m_ArchivoDoc;
        #endregion
        #region Constructores

        public DocumentoAdjunto() {
            m_ArchivoDoc = null;
        }
        /// <summary>
        /// The parameter names repeat the field names, so each assignment needs this. to reach the
        /// field. Without it the value would be assigned to itself and the field would stay at its
        /// default. IdDocAdjunto, FechaHoraReg and Activo are not set here, and neither are the
        /// description, user and file fields, so they read 0, DateTime.MinValue, false and null.
        /// </summary>
        public DocumentoAdjunto(String m_NumeroExpediente, String m_NumeroTramite, Nullable<int> m_IdRequisito, String m_IdDocumento,
                                string m_NumeroDoc, int m_IdUsrReg)
        {
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdRequisito = m_IdRequisito;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_IdUsrReg = m_IdUsrReg;
        }
        #endregion
        #region Propiedades Publicas
        public int IdDocAdjunto
        {
            get { return m_IdDocAdjunto; }
            set { m_IdDocAdjunto = value; }
        }
        public String NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }

        public String NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public Nullable<int> IdRequisito
        {
            get { return m_IdRequisito; }
            set { m_IdRequisito = value; }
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

        public DateTime FechaHoraReg
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }

        public int IdUsrReg
        {
            get { return m_IdUsrReg; }
            set { m_IdUsrReg = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public String DescRequisito
        {
            get { return m_DescRequisito; }
            set { m_DescRequisito = value; }
        }

        public String DescDocumento
        {
            get { return m_DescDocumento; }
            set { m_DescDocumento = value; }
        }

        public String UsrRegLogin
        {
            get { return m_UsrRegLogin; }
            set { m_UsrRegLogin = value; }
        }

        public String UsrRegNombre
        {
            get { return m_UsrRegNombre; }
            set { m_UsrRegNombre = value; }
        }

        public Byte[] ArchivoDoc
        {
            get { return m_ArchivoDoc; }
            set { m_ArchivoDoc = value; }
        }
        #endregion
    }
}
