// Row removal for the two queues, and the identity document type codes the screen labels.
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
    /// Identity document type ids (IdDocIdentidad / IdDocumento) that FrmImpresionCCPP labels.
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
