namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Code tables that FrmImpresionCCPP names through Constantes.
    /// </summary>
    public static partial class Constantes
    {
        /// <summary>
        /// Finger ids (IdDedo of a fingerprint image), the two-letter codes the sibling card
        /// screens (FrmImpresionCE, FrmImpresionCPTP) switch on in CargarHuellas.
        /// </summary>
        public static class TipoHuella
        {
            public const string PulgarDerecho = "PD";
            public const string IndiceDerecho = "ID";
            public const string MedioDerecho = "MD";
            public const string AnularDerecho = "AD";
            public const string MeñiqueDerecho = "QD";
            public const string PulgarIzquierdo = "PI";
            public const string IndiceIzquierdo = "II";
            public const string MedioIzquierdo = "MI";
            public const string AnularIzquierdo = "AI";
            public const string MeñiqueIzquierdo = "QI";
        }

        /// <summary>
        /// Procedure type ids of the PTP card procedures RetornaTramitePrevio reads: the numbers
        /// the sibling screens read for the same three (FrmImpresionCPTPMasivo: 55 "CPTP",
        /// 58 "Carnet", 59 "Control"; FrmImpresionCE's RetornaTramitePrevio: 55, 58, 59).
        /// </summary>
        public static class TipoTramite
        {
            public const int InmCarnePTP = 55;
            public const int InmCarnePTPRevalidacion = 58;
            public const int InmCarnePTPVerificacion = 59;
        }
    }
}
