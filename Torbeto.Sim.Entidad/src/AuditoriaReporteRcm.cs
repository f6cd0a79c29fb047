/*
 * Holds one audit record as six plain values, two integers and four strings. Each value is read
 * and written through a matching property with no checks, so any value is stored as given, null
 * included for the strings.
 */
using System;
 

namespace Torbeto.Sim.Entidad {
 /// <summary>
    /// Clase/Entidad - Auditoria de reportes RCM emitidos
    /// </summary>
    [Serializable]
    public class AuditoriaReporteRcm
    {
        string m_Correlativo;
        string m_IdMovMigratorio;
        int m_idOperador;
        int m_idEstacion;
        string m_tipo;
        string m_IdModulo;

        /// <summary>
        /// Leaves every field at its default: the strings null and IdOperador and IdEstacion at 0,
        /// so callers fill each property afterwards.
        /// </summary>
        public AuditoriaReporteRcm()
        {
        }

        public string Correlativo
        {
            get { return m_Correlativo; }
            set { m_Correlativo = value; }
        }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public int IdOperador
        {
            get { return m_idOperador; }
            set { m_idOperador = value; }
        }

        public int IdEstacion
        {
            get { return m_idEstacion; }
            set { m_idEstacion = value; }
        }

        public string Tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }

        public string IdModulo
        {
            get { return m_IdModulo; }
            set { m_IdModulo = value; }
        }
    }
}
