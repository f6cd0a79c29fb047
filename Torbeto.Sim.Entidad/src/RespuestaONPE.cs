/*
 * Each value is a distinct power of two: 1, 2, 4, 8.
 */
namespace Torbeto.Sim.Entidad
{
    public enum RespuestaONPE
    {
        NoAdeuda = 1,
        TieneDeuda = 2,
        Error = 4,
        Consultando = 8
    }
}
