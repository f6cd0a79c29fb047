/*
 * Puts a fixed host address into the current user's ProxyOverride value under the Internet
 * Settings registry key, either replacing the value or extending it. Any error is silently
 * ignored.
 */
using System;
using Microsoft.Win32;

namespace Torbeto.Sim.Comun
{
    public class FuncionesII
    {
        public static void setRegistryKey(System.Boolean writable)
        {
            try
            {
                Microsoft.Win32.RegistryKey _key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);
                if (_key == null) return;

                String lan = "";

                // When writable is true, the existing exception list is overwritten with only the
                // fixed address. When it is false, the address is appended after a semicolon only
                // if a substring check on the whole list does not find it, and an empty list gets
                // the address alone.
                if (writable)
                {
                    _key.SetValue("ProxyOverride", "172.27.0.11");
                    _key.Close();
                }
                else
                {
                    if (_key.GetValue("ProxyOverride") != null) lan = _key.GetValue("ProxyOverride").ToString().Trim();
                    if (!lan.Contains("172.27.0.11"))
                    { _key.SetValue("ProxyOverride", lan == "" ? "172.27.0.11" : lan + ";172.27.0.11"); _key.Close(); }
                    else _key.Close();
                }             
            }
            catch (Exception)
            {
            }
        } 
    }
}
