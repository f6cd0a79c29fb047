/*
 * Holds ten text values and one whole-number value for a notification report, each exposed through
 * a get/set property that reads or writes its private field directly with no checks or conversion,
 * so callers fill an instance field by field and read it back.
 */
using System;
namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>
    /// Serialization works on the private fields, so renaming or retyping them changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    class NotificicacionRpt
    {
        private string m_NumeroNot;
        private string m_NumeroTramite;
        private string m_sigla;
        private string m_Motivo;
        private string m_Sumilla;
        private string m_Remitente;
        private string m_Destinatario;
        private string m_Direccion;
        /// <summary>
        /// The date is kept as free text; nothing parses or checks its format.
        /// </summary>
        private string m_FechaExpediente;
        /// <summary>
        /// Defaults to 0 when unset, and negative values are accepted.
        /// </summary>
        private int m_DiasPlazo;
        private string m_Descripcion;


        /// <summary>
        /// Leaves every string field null until its setter is called.
        /// </summary>
        public NotificicacionRpt()
        {}
        public string NumeroNot
        {
            get { return m_NumeroNot; }
            set { m_NumeroNot = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string Sigla
        {
            // The backing field's lowercase name differs from its siblings; keep it in step if
            // renaming.
            get { return m_sigla; }
            set { m_sigla = value; }
        }

        public string Motivo
        {
            get { return m_Motivo; }
            set { m_Motivo = value; }
        }

        public string Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }

        public string Remitente
        {
            get { return m_Remitente; }
            set { m_Remitente = value; }
        }

        public string Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }

        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }

        public string FechaExpediente
        {
            get { return m_FechaExpediente; }
            set { m_FechaExpediente = value; }
        }

        public int DiasPlazo
        {
            get { return m_DiasPlazo; }
            set { m_DiasPlazo = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
    }
}
