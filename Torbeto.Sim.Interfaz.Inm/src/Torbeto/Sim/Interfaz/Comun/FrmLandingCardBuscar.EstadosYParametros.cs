namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Names FrmLandingCardBuscar reads and no part holds, written from their uses.
    /// </summary>
    public partial class FrmLandingCardBuscar
    {
        /// <summary>
        /// Stage states as EtapaTramiteInm.Estado holds them ("I" started, "F" finished, as the
        /// sibling pieces and UserEtapas compare them).
        /// </summary>
        static class EstadoEtapaTramite
        {
            public const string Iniciado = "I";
            public const string Finalizado = "F";
        }

        /// <summary>
        /// Master parameters holding stage ids; the member's name (ToString) is the key read from
        /// Globales.ParametroMaestro.
        /// </summary>
        enum ECaParametroMaestro
        {
            ID_ETAPA_REVISION,
            ID_APROBACION_REGISTRO,
            ID_ETAPA_BIOMETRIA,
            ID_ETAPA_CONFOR_SUB_DINM,
            ID_ETAPA_ENTREGA_CE,
            ID_ETAPA_IMPRESION,
            ID_VERICACION_ALERTAS
        }
    }
}
