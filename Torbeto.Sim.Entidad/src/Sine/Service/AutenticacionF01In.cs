/*
 * Carries a username and password pair as a serializable input object; both start null and are
 * kept as plain strings with no checks or transformation.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    [Serializable]
    public class AutenticacionF01In
    {
        private string _username;
        private string _password;
        public AutenticacionF01In() { }
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
