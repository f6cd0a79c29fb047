/*
 * Outcome codes 0 through 10 with no gaps; NODEFINE = 0 is the value any unset field of this type
 * holds.
 */
namespace Torbeto.Sim.Entidad.Oblevan
{
    public enum TIPORESPUESTARENIEC
    {
        NODEFINE = 0,
        OK = 1,
        ERRORGENERARPERSONA = 2,
        ERRORRENIEC = 3,
        ESTACIONOREGISTRA = 4,
        USUARIONOREGISTRA = 5,
        HORARIONOVALIDO = 6,
        DNINOVALIDO = 7,
        ERRORGENERARTRAMA = 8,
        ESTACION_USUARIONOREGISTRA = 9,
        ERRORDNIOPERADOR = 10
    }
}
