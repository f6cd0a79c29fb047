/*
 * A serializable data holder with an integer idUsuario and string fields for usuario, names,
 * email, dependency and area, each behind a plain get/set property with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class UsuarioT01
    {
        private int _idUsuario;
        public int idUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        private String _usuario;
        public String usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private String _nombres;
        public String nombres
        {
            get { return _nombres; }
            set { _nombres = value; }
        }

        private String _apellidoPaterno;
        public String apellidoPaterno
        {
            get { return _apellidoPaterno; }
            set { _apellidoPaterno = value; }
        }

        private String _apellidoMaterno;
        public String apellidoMaterno
        {
            get { return _apellidoMaterno; }
            set { _apellidoMaterno = value; }
        }

        private String _email;
        public String email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// idDependencia is typed as a string here, so it holds text, and nothing converts it or
        /// checks it as a number.
        /// </summary>
        private String _idDependencia;
        public String idDependencia
        {
            get { return _idDependencia; }
            set { _idDependencia = value; }
        }

        private String _nomDependencia;
        public String nomDependencia
        {
            get { return _nomDependencia; }
            set { _nomDependencia = value; }
        }

        private String _sCodigoArea;
        public String sCodigoArea
        {
            get { return _sCodigoArea; }
            set { _sCodigoArea = value; }
        }

    }
}
