namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>State of a stage; the screens store the first letter of the name ("I").</summary>
    internal enum EnumEstadoEtapaInm
    {
        Iniciada,
        Finalizada
    }

    /// <summary>State of a vulnerability request; stored as the name (REGISTRADO) or its first letter.</summary>
    internal enum EnumEstadoSolicitud
    {
        REGISTRADO,
        VULNERABLE
    }

    /// <summary>Stages of the vulnerable-person shelter/refuge procedure; the server's stage table has
    /// to use these numbers.</summary>
    internal enum EnumEtapas
    {
        REGISTRO_PERSONA_VULNERABLE_ACOGIMIENTO_REFUGIO = 101,
        ACOGIMIENTO_REFUGIO_PERSONA_VULNERABLE = 102
    }
}
