/*
 * Wraps a single tokenAccess string in a serializable input object; it starts null.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    [Serializable]
    public class RefreshIn
    {
        private string _tokenAccess;
        public string tokenAccess { 
            get { return _tokenAccess; }
            set { _tokenAccess = value; } }
        public RefreshIn() { }
    }
}
