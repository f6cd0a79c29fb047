/*
 * Holds one row of descriptive and audit values: description, login, name, tramite number, two
 * timestamps, and dependencia and estacion as strings. The constructor, placed before the fields,
 * sets nothing, and each property reads and writes its field directly.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class InfoPasaporte3
    {
        public InfoPasaporte3()
        { }

        #region miembros privados
        private string m_sDescripcion;
        private string m_sLogin;
        private string m_sNombre;
        private string m_sNumeroTramite;
        /// <summary>
        /// Both timestamps are non-nullable, so an unset one reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime m_dFechaHora;
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// Stored as text, not as an Estacion object or id, so no link to an Estacion record is
        /// enforced.
        /// </summary>
        private string m_sDependencia;
        private string m_sEstacion;
        #endregion

        #region properedades
        public string SDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        public string SLogin
        {
            get { return m_sLogin; }
            set { m_sLogin = value; }
        }

        public string SNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public string SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public DateTime DFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }

        public DateTime DFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public string SDependencia
        {
            get { return m_sDependencia; }
            set { m_sDependencia = value; }
        }

        public string SEstacion
        {
            get { return m_sEstacion; }
            set { m_sEstacion = value; }
        }
        #endregion
    }
}
