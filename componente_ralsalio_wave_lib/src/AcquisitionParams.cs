/*
 * Holds the names of the three setup parameters, one field for each and all three together in a
 * list.
 */
using System.Collections.Generic;

namespace componente_ralsalio_wave_lib
{
    class AcquisitionParams
    {
        internal static string ConnectionStringKey = "ConnectionString";
        internal static string ClientIdKey = "ClientId";
        internal static string ScannerIpKey = "ScannerIp";
        /// <summary>
        /// Static initializers run in order, so the list copies the three key values as they are
        /// when the class is first initialized.
        /// </summary>
        internal static List<string> setupParameters = new List<string>()
        {
            ConnectionStringKey,
            ClientIdKey,
            ScannerIpKey
        };
    }
}
