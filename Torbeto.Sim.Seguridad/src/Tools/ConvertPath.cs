/*
 * Converts a path to its short 8.3 form with GetShortPathNameW. It tries a 260-character buffer
 * first, and calls again with the size Windows reports when that buffer is too small.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Tools {
    /// <summary>
    /// The 8.3 form of a path, for programs that take no spaces in their arguments.
    /// </summary>
    internal static class ConvertPath {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetShortPathNameW", SetLastError = true)]
        private static extern int GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, int cchBuffer);

        internal static string ToShortPathName(string Ruta) {
            StringBuilder Corta = new StringBuilder(260);
            int Largo = GetShortPathName(Ruta, Corta, Corta.Capacity);
            // A zero return means the call failed, so the Win32 error code becomes an exception.
            if (Largo == 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            if (Largo > Corta.Capacity) {
                Corta = new StringBuilder(Largo);
                GetShortPathName(Ruta, Corta, Corta.Capacity);
            }
            return Corta.ToString();
        }
    }
}
