/*
 * Serializable row holding names, document data, one movement date and several text fields. Each
 * property stores and returns its own field unchanged, so any formatting for display happens
 * elsewhere. Unset strings read null and Fechamov reads DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RptCancelarMovMig
    {
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombres;
        private string m_NacionId;
        /// <summary>
        /// Stored as free text; nothing here limits it to particular codes.
        /// </summary>
        private string m_Tipomov;
        /// <summary>
        /// The only non-string value; it cannot be null, so an unset date shows as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_Fechamov;
        private string m_IdDocumento;
        private string m_Numdocumento;
        /// <summary>
        /// These five fields have no access modifier, which in a C# class means private, so they
        /// behave like the private fields above.
        /// </summary>
        string m_motivoAnula;
        string m_usuariosolicita;
        string m_docsolicita;
        string m_observacion;
        string m_OperadorElimina;

        public RptCancelarMovMig()
        { }

        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }
        public string NacionId
        {
            get { return m_NacionId; }
            set { m_NacionId = value; }
        }
        public string Tipomov
        {
            get { return m_Tipomov; }
            set { m_Tipomov = value; }
        }
        public DateTime Fechamov
        {
            get { return m_Fechamov; }
            set { m_Fechamov = value; }
        }
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public string Numdocumento
        {
            get { return m_Numdocumento; }
            set { m_Numdocumento = value; }
        }
        public string MotivoAnula
        {
            get { return m_motivoAnula; }
            set { m_motivoAnula = value; }
        }
        public string Usuariosolicita
        {
            get { return m_usuariosolicita; }
            set { m_usuariosolicita = value; }
        }
        public string Docsolicita
        {
            get { return m_docsolicita; }
            set { m_docsolicita = value; }
        }
        public string Observacion
        {
            get { return m_observacion; }
            set { m_observacion = value; }
        }
        public string OperadorElimina
        {
            get { return m_OperadorElimina; }
            set { m_OperadorElimina = value; }
        }
    }
}
