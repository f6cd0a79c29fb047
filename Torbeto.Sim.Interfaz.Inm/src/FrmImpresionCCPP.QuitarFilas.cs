// Members the screen's own code calls but no piece declared, in the form of the sibling card
// printing screen FrmImpresionCE, which shares this code.
using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCCPP
    {
        /// <summary>
        /// "C" removes the selected card rows, any other value the selected form rows; the
        /// counters are refreshed.
        /// </summary>
        void QuitarFilas(string sGrid)
        {
            if (sGrid == "C")
            {
                foreach (DataGridViewRow objCE in this.grdColaCE.SelectedRows)
                {
                    this.grdColaCE.Rows.RemoveAt(objCE.Index);
                }
                this.lblCantCE.Text = grdColaCE.Rows.Count.ToString();
            }
            else
            {
                foreach (DataGridViewRow objFicha in this.grdFicha.SelectedRows)
                {
                    this.grdFicha.Rows.RemoveAt(objFicha.Index);
                }
                this.lblCantFicha.Text = grdFicha.Rows.Count.ToString();
            }
        }
    }

    /// <summary>
    /// Identity document type ids (IdDocIdentidad / IdDocumento) that FrmImpresionCCPP labels, the
    /// same codes the sibling FrmImpresionCE compares as literals.
    /// </summary>
    internal static class Documentacion
    {
        internal static class TipoDocIdenEnt
        {
            public const string Pasaporte = "PAS";
            public const string Pna = "PNA";
            public const string Cip = "CIP";
            public const string Dni = "DNI";
        }
    }
}
