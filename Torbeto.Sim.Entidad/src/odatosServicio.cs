/*
 * Holds a system name plus IP and MAC addresses as plain strings, and the properties store
 * whatever is given, including null or empty values, without parsing.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class odatosServicio
    {
        private string sistema;
        /// <summary>
        /// Kept as text, so an address in any form is accepted unchanged.
        /// </summary>
        private string direccionIp;
        private string direccionMac;

        public string nombreSistema
        {
            get => this.sistema;
            set => this.sistema = value;
        }

        public string ip
        {
            get => this.direccionIp;
            set => this.direccionIp = value;
        }

        public string mac
        {
            get => this.direccionMac;
            set =>this.direccionMac = value;
        }
    }
}
