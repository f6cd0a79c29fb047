/*
 * Names five kinds of modification; with no explicit values, Ninguno equals 4.
 */
namespace Torbeto.Sim.Negocio.Comun
{
    public enum TipoModificacion
    {
        DatosCompletos,
        DatosNoSensibles,
        DatosCalidadMigratoria,
        DatosCompletosVisa,
        Ninguno
    }
}
