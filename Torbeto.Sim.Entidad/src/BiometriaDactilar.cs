using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// One fingerprint of EstadoBiometria.ListadoHuellas; no caller reads its members.
    /// </summary>
    [Serializable]
    public class BiometriaDactilar
    {
    }
}
