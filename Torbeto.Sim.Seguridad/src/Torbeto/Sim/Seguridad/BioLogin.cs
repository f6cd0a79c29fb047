using System.Windows.Forms;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// Fingerprint login, for stations configured with a reader (Configuracion.huellero).
    /// </summary>
    internal static class BioLogin
    {
        /// <summary>
        /// No fingerprint capture is joined to this module, so a station set for biometric login is
        /// refused and the module does not start.
        /// </summary>
        internal static bool LoginBiometrico(string IdModulo, out string IdSesion)
        {
            IdSesion = null;
            MessageBox.Show("El inicio de sesión biométrico no está disponible en " + IdModulo + ". Consulte con el Administrador.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
