using System;

namespace componente_ixdelor_lib {
    /// <summary>
    /// Exception que se dispara en el componente de huellas
    /// </summary>
    internal class FingerprintException : Exception {
        /// <summary>
        /// Constructor que recibe un mensaje de error
        /// </summary>
        /// <param name="msg">Mensaje</param>
        public FingerprintException(string msg) : base(msg) {            
        }
    }
} // namespace componente_ixdelor_lib
