/*
 * Holds one detail entry of a log: an integer IdLogTramite, a string IdError and free-text notes.
 * It has only a parameterless constructor, so callers fill it through the setters, and every
 * string stays null until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class LogTramiteDetalle
    {
        #region << Variables de Clase >>
        private int m_IdLogTramite;
        private string m_IdError;
        private string m_Observaciones;        
        #endregion
        #region << Constructores de Clase >>
        public LogTramiteDetalle() { }        
        #endregion
        #region << Propiedades de Clase >>
        public int IdLogTramite
        {
            get { return m_IdLogTramite; }
            set { m_IdLogTramite = value; }
        }

        public string IdError
        {
            get { return m_IdError; }
            set { m_IdError = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        #endregion
    }
}
