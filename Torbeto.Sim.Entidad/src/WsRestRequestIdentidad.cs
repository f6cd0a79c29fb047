/*
 * Holds five strings as plain get/set properties. A new instance has all five set to null, and
 * nothing checks format, length or presence.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable()]
    public class WsRestRequestIdentidad
    {
        private string codigoUsuario;
        private string ipCliente;
        private string macCliente;
        private string numeroDni;
        /// <summary>
        /// Kept as a string exactly as assigned; nothing here encodes or decodes it, so a reader
        /// receives whatever form the caller supplied.
        /// </summary>
        private string huellaIndiceDerecho;

        public string CodigoUsuario
        {
            get
            {
                return this.codigoUsuario;
            }
            set
            {
                this.codigoUsuario = value;
            }
        }

        public string IpCliente
        {
            get
            {
                return this.ipCliente;
            }
            set
            {
                this.ipCliente = value;
            }
        }

        public string MacCliente
        {
            get
            {
                return this.macCliente;
            }
            set
            {
                this.macCliente = value;
            }
        }

        public string NumeroDni
        {
            get
            {
                return this.numeroDni;
            }
            set
            {
                this.numeroDni = value;
            }
        }

        public string HuellaIndiceDerecho
        {
            get
            {
                return this.huellaIndiceDerecho;
            }
            set
            {
                this.huellaIndiceDerecho = value;
            }
        }

    }
}
