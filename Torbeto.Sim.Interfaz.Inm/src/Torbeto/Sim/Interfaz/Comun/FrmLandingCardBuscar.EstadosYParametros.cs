namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Stage states and master parameter keys the landing card screen reads.
    /// </summary>
    public partial class FrmLandingCardBuscar
    {
        /// <summary>
        /// Stage states as EtapaTramiteInm.Estado holds them ("I" started, "F" finished).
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
