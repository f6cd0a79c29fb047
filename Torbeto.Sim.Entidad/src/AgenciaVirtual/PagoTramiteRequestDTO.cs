/*
 * A serializable data holder for a request, with three strings and one int. Each value sits in a
 * private backing field behind a plain get/set property that does no checking. The strings start
 * as null and the int as 0 until a caller assigns them.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    /// <summary>
    /// [Serializable] lets runtime formatters write the private fields. Every field here is a
    /// string or an int, so the whole object can be serialized.
    /// </summary>
    [Serializable]
    public class PagoTramiteRequestDTO
    {
        // sSecuencia
        private string sSecuencia_;
        public string sSecuencia
        {
            get { return sSecuencia_; }
            set { sSecuencia_ = value; }
        }

        // sDigitoVerifica
        private string sDigitoVerifica_;
        public string sDigitoVerifica
        {
            get { return sDigitoVerifica_; }
            set { sDigitoVerifica_ = value; }
        }

        // sFechaBanco
        private string sFechaBanco_;
        public string sFechaBanco
        {
            get { return sFechaBanco_; }
            set { sFechaBanco_ = value; }
        }

        // nIdTipoTramite
        private int nIdTipoTramite_;
        /// <summary>
        /// Unlike the string properties, this one has no null state, so an unset value reads as 0.
        /// </summary>
        public int nIdTipoTramite
        {
            get { return nIdTipoTramite_; }
            set { nIdTipoTramite_ = value; }
        }
    }
}
