/*
 * Groups four strings (CodigoUsuario, IpCliente, MacCliente, NumeroDni) into one serializable
 * request object; with no constructor or checks, each is null until set and is stored exactly as
 * given, with no format check on the IP, MAC or number text.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsRestRequestHuella
    {
        #region Atributos
        private string codigoUsuario;
        private string ipCliente;
        private string macCliente;
        private string numeroDni;
        #endregion Atributos
        #region Propiedades
        public string CodigoUsuario
        {
            get { return codigoUsuario; }
            set { codigoUsuario = value; }
        }
        public string IpCliente
        {
            get { return ipCliente; }
            set { ipCliente = value; }
        }
        public string MacCliente
        {
            get { return macCliente; }
            set { macCliente = value; }
        }
        public string NumeroDni
        {
            get { return numeroDni; }
            set { numeroDni = value; }
        }
        #endregion Propiedades
    }
}
