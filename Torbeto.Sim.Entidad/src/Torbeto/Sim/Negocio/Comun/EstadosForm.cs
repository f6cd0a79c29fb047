namespace Torbeto.Sim.Negocio.Comun
{
    /// <summary>
    /// This enum has the same names and numbers as EstadosForm2 in Torbeto.Sim.Comun.
    /// </summary>
    public enum EstadosForm
    {
        Agregar = 0,
        Modificar = 1,
        Anular = 2,
        Explorar = 3,
        Seleccionar = 4,
        Reactivar = 5,
    }
}
