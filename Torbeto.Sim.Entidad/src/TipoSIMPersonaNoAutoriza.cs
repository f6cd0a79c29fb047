namespace Torbeto.Sim.Entidad
{
    //MCM= si la eniego la DGM
    //INM= si la eniego el Instituto Nacional Migraciones
    //DNV= si la eniego la DNV

    public enum TipoSIMPersonaNoAutoriza
    {
        /// <summary>
        /// MCM is 0, so an unset value reads as MCM.
        /// </summary>
        MCM = 0,
        INM = 1,
        DNV = 2,
    }
}
