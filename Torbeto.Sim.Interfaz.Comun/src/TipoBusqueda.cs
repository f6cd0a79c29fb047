namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The search panels of the case-file search, in the order of the items of its selection
    /// combos.
    /// </summary>
    public enum TipoBusqueda
    {
        porTipoNroDocto = 0,
        porNombres = 1,
        porExpediente = 2,
        porRepresentante = 3,
        porNroInterno = 4,
    }
}
