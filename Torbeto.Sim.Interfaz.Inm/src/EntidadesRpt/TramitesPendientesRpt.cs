/*
 * Carries one report row as eleven fields: eight strings, two ints and a DateTime. Each is exposed
 * by a get/set property that passes values straight through with no validation, so whoever fills
 * an instance decides formats, ranges and whether a string is null.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// The class is internal, so it is visible only inside its own assembly, and unlike InformeRpt
    /// it carries no [Serializable] attribute.
    /// </summary>
    internal class TramitesPendientesRpt
    {
        private string m_NumeroTramite;
        /// <summary>
        /// An int field left unassigned reads as 0, so a zero here cannot be told apart from a
        /// value that was never set.
        /// </summary>
        private int m_IdEtapaActual;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        private string m_Nombre;
        /// <summary>
        /// This identifier is held as a string, while IdEtapaActual and IdUsrActual are ints.
        /// </summary>
        private string m_IdPaisNacionalidad;
        /// <summary>
        /// DateTime is a value type, so if this field is never set it reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime m_FechaHora;
        private string m_DescTipoTramite;
        private string m_EtapaDescripcion;
        private int m_IdUsrActual;
        /// <summary>
        /// IdUsrLogin is a string and IdUsrActual is an int. The class never links the two, so
        /// nothing keeps them consistent with each other.
        /// </summary>
        private string m_IdUsrLogin;

        public TramitesPendientesRpt()
        {
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public int IdEtapaActual
        {
            get { return m_IdEtapaActual; }
            set { m_IdEtapaActual = value; }
        }

        public string ApellidoPaterno
        {
            get { return m_ApellidoPaterno; }
            set { m_ApellidoPaterno = value; }
        }

        public string ApellidoMaterno
        {
            get { return m_ApellidoMaterno; }
            set { m_ApellidoMaterno = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public string DescTipoTramite
        {
            get { return m_DescTipoTramite; }
            set { m_DescTipoTramite = value; }
        }

        public string EtapaDescripcion
        {
            get { return m_EtapaDescripcion; }
            set { m_EtapaDescripcion = value; }
        }

        public int IdUsrActual
        {
            get { return m_IdUsrActual; }
            set { m_IdUsrActual = value; }
        }

        public string IdUsrLogin
        {
            get { return m_IdUsrLogin; }
            set { m_IdUsrLogin = value; }
        }
    }
}
