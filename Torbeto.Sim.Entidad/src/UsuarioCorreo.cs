/*
 * Stores one user's mail settings: a project code and numeric user id, display name, login, mail
 * address, an active flag and a free-text observation. Nothing is validated, and there is no
 * constructor logic.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class UsuarioCorreo
    {
        private string m_CodProyecto; //pkproyectogg
        private int m_IdUsuario; //pkusuariogg
        private string m_Nombre;
        private string m_Login;
        /// <summary>
        /// Free text; the address format is not checked here.
        /// </summary>
        private string m_Correo;
        /// <summary>
        /// bool defaults to false, so a newly built user counts as inactive until Activo is set.
        /// </summary>
        private bool m_Activo;
        private string m_Observacion;

        public string CodProyecto
        {
            get { return m_CodProyecto; }
            set { m_CodProyecto = value; }
        }

        public int IdUsuario
        {
            get { return m_IdUsuario; }
            set { m_IdUsuario = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string Login
        {
            get { return m_Login; }
            set { m_Login = value; }
        }

        public string Correo
        {
            get { return m_Correo; }
            set { m_Correo = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
    }
}
