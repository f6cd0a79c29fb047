namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The one-letter states of a procedure and of its stages that the cancellation screen compares
    /// (the same letters it writes out elsewhere: "P" pending, "A" approved, "I" started, "F" finished).
    /// </summary>
    internal static class ParametroModulo
    {
        public const string ESTADO_PENDIENTE = "P";
        public const string ESTADO_APROBADO = "A";
        public const string ESTADO_INICIADA = "I";
        public const string ESTADO_FINALIZADA = "F";
    }
}
