namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Code tables that FrmImpresionCE names through Constantes. Partial so that the constants
    /// other screens read can live in their own files, such as Constantes.CCPP.cs.
    /// </summary>
    public static partial class Constantes
    {
        /// <summary>
        /// Document type ids, compared by name (ToString) with IdDocumento / IdDocIdentidad.
        /// </summary>
        public enum DocIdentidad
        {
            PNA,
            CIP,
            DNI,
            CE,
            RUC
        }

        /// <summary>
        /// Family relation ids (IdParentesco). The values are those the sibling card screens
        /// (FrmImpresionCE, FrmImpresionCCPP, FrmImpresionCPTP) test for the same card slots:
        /// 3 for the mother slot, 2 for the father slot, 11 for the guardian slot.
        /// </summary>
        public enum ParentescoEnum
        {
            Padre = 2,
            Apoderado = 3,
            Tutor = 11
        }
    }
}
