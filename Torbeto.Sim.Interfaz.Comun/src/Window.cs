using System;
using System.Runtime.InteropServices;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The user32 window calls of Funciones (bring a running instance to the front) and
    /// ImageManipulation (capture the window in front).
    /// </summary>
    internal static class Window
    {
        [DllImport("user32.dll")]
        internal static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();
    }
}
