/*
 * Models one TramiteEnvioCorreo record: tramite number and type, state, observations, an email
 * flag, registration and audit timestamps, a session id and an active flag. Fields and properties
 * sit in one region, and each public property maps to the m_ field with the same suffix.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteEnvioCorreo
    {
        /// <summary>
        /// The empty constructor sets nothing, so strings start null, both DateTime fields start at
        /// DateTime.MinValue, ints at 0 and both bools false.
        /// </summary>
        public TramiteEnvioCorreo()
        { 
        }


        #region Propiedades privadas y públicas

        //Privadas
        private string m_sNumeroTramite;
        private int m_nIdTipoTramite;
        private string m_sEstadoTramite;
        private string m_sObservaciones;
        /// <summary>
        /// m_bEnvioEmail is only a stored flag; nothing in this class sends mail or reacts when it
        /// changes.
        /// </summary>
        private bool m_bEnvioEmail;
        private DateTime m_dFechaRegistro;
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;
        private bool m_bActivo;
        
        //Públicas
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }

        public string sEstadoTramite
        {
            get { return m_sEstadoTramite; }
            set { m_sEstadoTramite = value; }
        }

        public string sObservaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }

        public bool bEnvioEmail
        {
            get { return m_bEnvioEmail; }
            set { m_bEnvioEmail = value; }
        }

        public DateTime dFechaRegistro
        {
            get { return m_dFechaRegistro; }
            set { m_dFechaRegistro = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        
        #endregion

    }
}
