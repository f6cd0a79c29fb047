/*
 * Holds two strings, codigo and mensaje, as a serializable object; the public names are lower case
 * while the fields are capitalised, and both read null until set.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsScmLoginResponse
    {
        #region Atributos
        private string _Codigo;
        private string _Mensaje;
        #endregion Atributos
        #region Propiedades
        public string codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        public string mensaje
        {
            get { return _Mensaje; }
            set { _Mensaje = value; }
        }
        #endregion Propiedades
    }
}
