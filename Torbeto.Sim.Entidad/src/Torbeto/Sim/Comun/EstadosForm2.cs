/*
 * Runs 0 through 5; Agregar = 0 is the default value.
 */
namespace Torbeto.Sim.Comun
{
    public enum EstadosForm2
    {
        Agregar = 0,
        Modificar = 1,
        Anular = 2,
        Explorar = 3,
        Seleccionar = 4,
        Reactivar = 5,
    }
}
