/*
 * Holds an operator's session data: operator id, module id, station id, login, name and a session
 * number. All properties store and return their fields unchanged. The constructor sets nothing, so
 * ints start at 0 and strings at null, and callers must fill every value they rely on.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class UsuarioSesion
    {
        
        private int m_IdOperador;

        private string m_IdModulo;

        private int m_IdEstacion;

        private string m_Login;

        private string m_Nombre;

        /// <summary>
        /// Sesion is a plain int that nothing here assigns or increments, so its value is whatever
        /// the caller sets.
        /// </summary>
        private int m_Sesion;

        public UsuarioSesion()
        {
        }

        public int IdOperador
        {
            get
            {
                return m_IdOperador;
            }
            set
            {
                m_IdOperador = value;
            }
        }

        public string IdModulo
        {
            get
            {
                return m_IdModulo;
            }
            set
            {
                m_IdModulo = value;
            }
        }

        public int IdEstacion
        {
            get
            {
                return m_IdEstacion;
            }
            set
            {
                m_IdEstacion = value;
            }
        }

        public string Login
        {
            get
            {
                return m_Login;
            }
            set
            {
                m_Login = value;
            }
        }

        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                m_Nombre = value;
            }
        }

        public int Sesion
        {
            get
            {
                return m_Sesion;
            }
            set
            {
                m_Sesion = value;
            }
        }

    }
}
