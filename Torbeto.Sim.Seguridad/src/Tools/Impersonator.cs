/*
 * Logs an account on interactively with LogonUser and impersonates the resulting token on the
 * current thread until Dispose. Dispose undoes the impersonation first and then closes the token.
 * Cuenta must hold the user, domain and password at indexes 0, 1 and 2.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Tools {
    /// <summary>
    /// Runs the code inside its using block as another Windows account, given as
    /// { user, domain, password }.
    /// </summary>
    internal sealed class Impersonator : IDisposable {
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
            int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        private IntPtr m_Token;
        private WindowsImpersonationContext m_Contexto;

        public Impersonator(string[] Cuenta) {
            // A failed logon throws with the Win32 error, so the caller's using block never
            // starts.
            if (!LogonUser(Cuenta[0], Cuenta[1], Cuenta[2], LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out m_Token))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            m_Contexto = new WindowsIdentity(m_Token).Impersonate();
        }

        public void Dispose() {
            // Each handle is cleared after it is released, so a second Dispose call does nothing.
            if (m_Contexto != null) {
                m_Contexto.Undo();
                m_Contexto = null;
            }
            if (m_Token != IntPtr.Zero) {
                CloseHandle(m_Token);
                m_Token = IntPtr.Zero;
            }
        }
    }
}
