/*
 * Holds one reviewer entry: the reviewer and user ids, an authorisation date, a boolean state, a
 * session id, an option number, a login, a name and a total of expedients. Every property passes
 * its value straight to and from its field, with nothing derived or checked.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class UsuarioRevisor
    {

        private int m_nIdRevisor;
        private int m_nidUsuario;
        /// <summary>
        /// Not nullable, so it reads DateTime.MinValue until it is set.
        /// </summary>
        private DateTime m_dFecAutoriza;
        private bool m_bestado;
        private int m_nIdSesion;
        private int m_opcion;
        private string m_login;
        private string m_sNombre;
        private int m_TotalExp;

        public int nIdRevisor
        {
            get { return m_nIdRevisor; }
            set { m_nIdRevisor = value; }
        }

        public int nidUsuario
        {
            get { return m_nidUsuario; }
            set { m_nidUsuario = value; }
        }

        public DateTime dFecAutoriza
        {
            get { return m_dFecAutoriza; }
            set { m_dFecAutoriza = value; }
        }

        public bool bestado
        {
            get { return m_bestado; }
            set { m_bestado = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public int opcion
        {
            get { return m_opcion; }
            set { m_opcion = value; }
        }

        public string login
        {
            get { return m_login; }
            set { m_login = value; }
        }

        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        /// <summary>
        /// The property name nTotalExp differs from its field m_TotalExp, so a search by one name
        /// will not find the other.
        /// </summary>
        public int nTotalExp
        {
            get { return m_TotalExp; }
            set { m_TotalExp = value; }
        }

    }
}
