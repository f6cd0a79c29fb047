using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Error of the SIM client. LanzarError reports any exception to the user and returns, so the
    /// caller goes on after it.
    /// </summary>
    [Serializable]
    public class SimException : Exception
    {
        public SimException(string Mensaje) : base(Mensaje) { }

        protected SimException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public static void LanzarError(Exception Error)
        {
            // The cause of a remote call or reflection failure is the inner exception.
            while (Error.InnerException != null && (Error is System.Reflection.TargetInvocationException || Error is TypeInitializationException))
                Error = Error.InnerException;
            MessageBox.Show(Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
