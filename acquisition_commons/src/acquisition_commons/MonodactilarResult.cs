/*
 * Represents the outcome of a single-finger capture as either an error or a captured fingerprint.
 * Callers build it through the Fail and Success factories and check Ok before reading Captura.
 */
using captura_imagenes.provider;

namespace acquisition_commons
{
    public class MonodactilarResult
    {
        public static MonodactilarResult Fail(Error capturaError)
        {

            return new MonodactilarResult()
            {
                CapturaError = capturaError,
                Captura = null
            };
        }

        public static MonodactilarResult Success(HuellaCapturada captura)
        {

            return new MonodactilarResult()
            {
                CapturaError = null,
                Captura = captura
            };
        }

        public class Error
        {
            public string Detalle;

            public static Error Crear(string detalle)
            {
                return new Error()
                {
                    Detalle = detalle
                };
            }
        }

        public Error CapturaError;

        public HuellaCapturada Captura;

        /// <summary>
        /// True only when there is no error and a capture is present. Success(null), or an object
        /// with both fields set, still reports failure.
        /// </summary>
        public bool Ok { get { return this.CapturaError == null && this.Captura != null; } }


    }
}
