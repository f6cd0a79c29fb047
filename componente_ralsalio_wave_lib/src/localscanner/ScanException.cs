using System;

namespace componente_ralsalio_wave_lib.localscanner
{
    /// <summary>
    /// Captura no realizada por el programa del escáner.
    /// </summary>
    public class ScanException : Exception
    {
        public ScanException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Tiempo de espera del escáner agotado.
    /// </summary>
    public class TimeoutScanException : Exception
    {
    }
}
