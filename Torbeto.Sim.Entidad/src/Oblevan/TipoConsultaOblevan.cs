/*
 * Values skip from 2 to 6, and none is 0.
 */
namespace Torbeto.Sim.Entidad.Oblevan
{
    public enum TipoConsultaOblevan
    {
        PorNombres = 1,
        PorDNI = 2,
        PorDNINuevo = 6,
    }
}
