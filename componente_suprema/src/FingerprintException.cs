using System;

namespace componente_suprema
{
    /// <summary>
    /// Capture failure: Message is shown to the operator, internalMessage keeps the device detail.
    /// </summary>
    public class FingerprintException : ApplicationException
    {
        private string internalMessage;

        public FingerprintException(string message, string internalMessage) : base(message)
        {
            this.internalMessage = internalMessage;
        }
    }
}
