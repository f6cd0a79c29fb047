/*
 * Carries one procedure record as flat data for a report, and each property only stores and
 * returns its backing field. Most fields are strings, including the date-like FechaTramite and
 * FechaRecojo, so any formatting has to happen before the values are set. Only FechaHora is a
 * DateTime, and only IdEtapaActual and IdUsrActual are ints. Unlike CitasPTPWebInmigRpt, this type
 * has no Serializable attribute.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only inside this
    /// assembly.
    /// </summary>
    class TramiteIRCE_Rpt
    {
        /// <summary>
        /// Held as text, so leading zeros or letters the caller supplies are kept exactly as given.
        /// </summary>
        private string m_NumeroTramite;
        /// <summary>
        /// The int fields IdEtapaActual and IdUsrActual read 0 when never set, which cannot be told
        /// apart from an explicit 0.
        /// </summary>
        private int m_IdEtapaActual;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        private string m_Nombre;
        private string m_IdPaisNacionalidad;
        /// <summary>
        /// The only DateTime field in the class; it defaults to DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaHora;
        private string m_DescTipoTramite;
        private string m_EtapaDescripcion;
        private int m_IdUsrActual;
        private string m_IdUsrLogin;

        /// <summary>
        /// Start of a block of nine string fields, running from m_FechaTramite to m_Impresion2.
        /// They hold already formatted text, and the class never parses them.
        /// </summary>
        private string m_FechaTramite;
        private string m_LugarRecojo;
        private string m_FechaRecojo;
        private string m_Recepcion;
        private string m_Asociacion;
        private string m_ActDeDatos;
        private string m_TomaImagen;
        private string m_AutoImpresion;
        private string m_Impresion2;

        /// <summary>
        /// These two string fields sit apart from the block above; like the rest, they are null
        /// until set.
        /// </summary>
        private string m_sObservacionEst;
        private string m_sNotificacionEst;
        
        /// <summary>
        /// Sets nothing; all values arrive afterwards through the property setters.
        /// </summary>
        public TramiteIRCE_Rpt()
        {
        }

        public string TomaImagen
        {
            get { return m_TomaImagen; }
            set { m_TomaImagen = value; }
        }

        public string AutoImpresion
        {
            get { return m_AutoImpresion; }
            set { m_AutoImpresion = value; }
        }

        public string Impresion2
        {
            get { return m_Impresion2; }
            set { m_Impresion2 = value; }
        }

        public string FechaTramite
        {
            get { return m_FechaTramite; }
            set { m_FechaTramite = value; }
        }

        public string ActDeDatos
        {
            get { return m_ActDeDatos; }
            set { m_ActDeDatos = value; }
        }

        public string Asociacion
        {
            get { return m_Asociacion; }
            set { m_Asociacion = value; }
        }

        public string Recepcion
        {
            get { return m_Recepcion; }
            set { m_Recepcion = value; }
        }

        public string FechaRecojo
        {
            get { return m_FechaRecojo; }
            set { m_FechaRecojo = value; }
        }

        public string LugarRecojo
        {
            get { return m_LugarRecojo; }
            set { m_LugarRecojo = value; }
        }

        /// <summary>
        /// Here and in the properties below the setter comes before the getter; the order has no
        /// effect on behavior.
        /// </summary>
        public string NumeroTramite
        {
            set { m_NumeroTramite = value; }
            get { return m_NumeroTramite; }
        }

        public int IdEtapaActual
        {
            set { m_IdEtapaActual = value; }
            get { return m_IdEtapaActual; }
        }

        public string ApellidoPaterno
        {
            set { m_ApellidoPaterno = value; }
            get { return m_ApellidoPaterno; }
        }

        public string ApellidoMaterno
        {
            set { m_ApellidoMaterno = value; }
            get { return m_ApellidoMaterno; }
        }

        public string Nombre
        {
            set { m_Nombre = value; }
            get { return m_Nombre; }
        }

        public string IdPaisNacionalidad
        {
            set { m_IdPaisNacionalidad = value; }
            get { return m_IdPaisNacionalidad; }
        }

        public DateTime FechaHora
        {
            set { m_FechaHora = value; }
            get { return m_FechaHora; }
        }

        public string DescTipoTramite
        {
            set { m_DescTipoTramite = value; }
            get { return m_DescTipoTramite; }
        }

        public string EtapaDescripcion
        {
            set { m_EtapaDescripcion = value; }
            get { return m_EtapaDescripcion; }
        }

        public int IdUsrActual
        {
            set { m_IdUsrActual = value; }
            get { return m_IdUsrActual; }
        }

        public string IdUsrLogin
        {
            set { m_IdUsrLogin = value; }
            get { return m_IdUsrLogin; }
        }

        public string sObservacionEst
        {
            set { m_sObservacionEst = value; }
            get { return m_sObservacionEst; }
        }

        public string sNotificacionEst
        {
            set { m_sNotificacionEst = value; }
            get { return m_sNotificacionEst; }
        }
    }
}
