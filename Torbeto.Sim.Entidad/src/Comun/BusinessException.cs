/*
 * Adds no state to Exception, so callers can catch it apart from other errors and read the text
 * given to the string constructor as its message.
 */
using System;

namespace Torbeto.Sim.Entidad.Comun
{
    [Serializable]
    public class BusinessException : Exception
    {
        public BusinessException() { }

        public BusinessException(string name) : base(name) { }

        public BusinessException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
