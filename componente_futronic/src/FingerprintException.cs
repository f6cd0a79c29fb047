/*
 * Defines a message-only exception type that is internal, so code outside this assembly cannot
 * catch it by name.
 */
using System;

namespace componente_futronic
{
    class FingerprintException : Exception
    {
        public FingerprintException(string msg) : base(msg) { }
    }
}
