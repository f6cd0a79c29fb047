using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace Torbeto.Sim.Seguridad {
    /// <summary>
    /// Identifies the workstation for the login: network card, disk volume and machine id.
    /// </summary>
    internal static class GetInfo {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetVolumeInformationW", SetLastError = true)]
        private static extern bool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, int nVolumeNameSize,
            out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags,
            StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

        /// <summary>
        /// The address of the first active network card that is not the loopback, as
        /// "00:1A:2B:3C:4D:5E".
        /// </summary>
        internal static string GetMACAddress() {
            NetworkInterface Tarjeta = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            if (Tarjeta == null)
                throw new InvalidOperationException("No hay tarjeta de red activa");
            return string.Join(":", Tarjeta.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Serial number of the volume whose root is Unidad (e.g. "C:\"), in hexadecimal; null is the
        /// volume of the current directory.
        /// </summary>
        internal static string GetVolumeSerial(string Unidad) {
            uint Serie, Longitud, Opciones;
            if (!GetVolumeInformation(Unidad, new StringBuilder(256), 256, out Serie, out Longitud, out Opciones, new StringBuilder(256), 256))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            return Serie.ToString("X8");
        }

        /// <summary>
        /// The machine's identifier, kept by the system under HKLM\SOFTWARE\Microsoft\Cryptography.
        /// </summary>
        internal static string GetID() {
            using (Microsoft.Win32.RegistryKey Clave = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography")) {
                return Clave == null ? null : (string)Clave.GetValue("MachineGuid");
            }
        }
    }
}
