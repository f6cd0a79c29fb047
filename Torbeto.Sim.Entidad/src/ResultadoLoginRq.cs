/*
 * Serializable result of a login request with four properties: a token, a success flag, a message
 * and a raw response string. Each property wraps a private field with no logic, so the strings are
 * null until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ResultadoLoginRq
    {
        private string _token;
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Defaults to false, so an instance that was never filled reads as an unsuccessful result.
        /// </summary>
        private bool _resultado;
        public bool resultado
        {
            get { return _resultado; }
            set { _resultado = value; }
        }
        private string _msg;
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private string _respuestaRq;
        public string respuestaRq
        {
            get { return _respuestaRq; }
            set { _respuestaRq = value; }
        }

    }
}
