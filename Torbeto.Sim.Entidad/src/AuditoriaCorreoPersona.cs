/*
 * Holds one email record for a person, with the user, session and origin identifiers that go with
 * it, as a serializable set of private fields, each behind a get/set property. Every property
 * reads and writes its field directly with no checks, so whatever a caller assigns is stored as
 * given. The constructor fills every field, so the strings start out empty rather than null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] lets binary serialization save the private fields by name, so renaming a
    /// field changes the stored shape of the object.
    /// </summary>
    [Serializable]
    public class AuditoriaCorreoPersona
    {
        private string _sTipo;
        private int _nIdAuditoriaCorreo;
        private int _nIdUsuario;
        private string _sCorreo;
        private string _sResponsable;
        private int _nOrigen;
        private Guid _uIdPersona;
        private int _nIdSesion;
        private string _sUsuario;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        public int nIdAuditoriaCorreo
        {
            get { return _nIdAuditoriaCorreo; }
            set { _nIdAuditoriaCorreo = value; }
        }

        public int nIdUsuario
        {
            get { return _nIdUsuario; }
            set { _nIdUsuario = value; }
        }

        public string sCorreo
        {
            get { return _sCorreo; }
            set { _sCorreo = value; }
        }

        public string sResponsable
        {
            get { return _sResponsable; }
            set { _sResponsable = value; }
        }

        public int nOrigen
        {
            get { return _nOrigen; }
            set { _nOrigen = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
        public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        public string sUsuario
        {
            get { return _sUsuario; }
            set { _sUsuario = value; }
        }


        public AuditoriaCorreoPersona()
        {
            _sTipo = "";
            _nIdAuditoriaCorreo = 0;
            _nIdUsuario = 0;
            _sCorreo = "";
            _sResponsable = "";
            _nOrigen = 0; 
            _nIdSesion = 0;
            // new Guid() yields the same default value as Guid.Empty, and uIdPersona keeps it
            // until a caller assigns an identifier.
            _uIdPersona = new Guid();
            _sUsuario = "";


        }
    }
}
