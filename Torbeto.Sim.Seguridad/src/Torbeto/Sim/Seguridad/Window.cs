using System;
using System.Runtime.InteropServices;

namespace Torbeto.Sim.Seguridad {
    /// <summary>
    /// Brings the window of a running instance to the front.
    /// </summary>
    internal static class Window {
        [DllImport("user32.dll")]
        internal static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
