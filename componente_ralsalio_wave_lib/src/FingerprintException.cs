using System;

namespace componente_ralsalio_wave_lib
{
    /// <summary>
    /// Excepcion Personalizada para huellas dactilares
    /// </summary>
    public class FingerprintException : ApplicationException
    {
        /// <summary>
        /// Holds the detail text apart from Message; the second constructor lets it differ from the
        /// message shown to the caller.
        /// </summary>
        private string internalMessage;

        /// <summary>
        /// Construye una <see cref="FingerprintException"/> utilizando el mensaje excepcion.
        /// </summary>
        /// <param name="message">El mensaje de error.</param>
        /// <param name="e">La excepcion de la cual deriva el error.</param>
        public FingerprintException(string message, Exception e) : base(message, e)
        {
            // With a wrapped exception the internal message is simply the same as the public one.
            this.internalMessage = message;
        }

        /// <summary>
        /// Construye una <see cref="FingerprintException"/>
        /// </summary>
        /// <param name="message">El mensaje de error.</param>
        /// <param name="internalMessage">El mensaje interno de error.</param>
        public FingerprintException(string message, string internalMessage) : base(message)
        {
            this.internalMessage = internalMessage;
        }
    }

}
