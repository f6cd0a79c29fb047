namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Comun;

    /// <summary>
    /// Codes the visa reviewer screen names: procedure types (TipoTramiteIMN's numbers), stage ids
    /// and reviewer options (the numbers its twin FrmRevisorTramite writes), and the one-letter
    /// procedure and stage states the screens compare.
    /// </summary>
    internal static class Enums
    {
        internal enum TiposTramite
        {
            SolicitudVisa = TipoTramiteIMN.SOL_VISA,
            CambioCalidadMigratoria = TipoTramiteIMN.CAM_CALMIG,
            RegistrarCalidadMigratoria = TipoTramiteIMN.CAMCLAVISA
        }

        internal enum OpcionesExpRev
        {
            GRABAR_OBSERVACIONES = 15,
            ABANDONO = 17,
            NO_PRESENTADA = 18
        }

        internal enum EtapasTramite
        {
            CALIFICACION = 22,
            CONFORMIDAD = 26,
            EVALUACION = 46
        }

        internal static class EstadoTramiteVisa
        {
            public const string ANULADO = "R";
            public const string ABANDONO = "B";
            public const string NOPRESENTADA = "N";
        }

        internal static class EtapaTramiteEstado
        {
            public const string INICIADO = "I";
            public const string FINALIZADO = "F";
        }
    }

    /// <summary>Procedure types the reviewer screen switches on (TipoTramiteIMN's numbers).</summary>
    internal enum ETipoTrámitesSim
    {
        INM_SOLICITUD_VISA = TipoTramiteIMN.SOL_VISA,
        INM_CAMBIO_CALIDAD_MIGRATORIA = TipoTramiteIMN.CAM_CALMIG,
        INM_CAMBIO_CLASE_VISA = TipoTramiteIMN.CAMCLAVISA
    }
}
