using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Biometric data part of WsRestResponseIdentidad; no caller reads its members.
    /// </summary>
    [Serializable]
    public class BiometriaData
    {
    }
}
