/*
 * Wraps one string, data, in a serializable object; it is null until set.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class Mensaje
    {
        private string _data;

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
