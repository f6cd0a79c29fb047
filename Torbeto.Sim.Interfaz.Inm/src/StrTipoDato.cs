namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Kind of data a procedure-type list column holds (N numeric, A text); the list screen
    /// takes it as the column's fourth value.
    /// </summary>
    internal enum StrTipoDato
    {
        N = 0,
        A = 1
    }
}
