/*
 * Asks the user, in a modal notice, whether a procedure whose person has an expired residence
 * should go on. The caller sets sNumeroTramite and nIdEtapa after construction and before showing
 * the form, because Load builds the message from them. Once the form closes, the caller reads the
 * answer from sRespuesta.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Notice shown when the person's residence has expired (Funciones.ValidacionResidencia): the
    /// user decides whether the procedure goes on. sRespuesta is "S" to go on and "N" otherwise.
    /// </summary>
    public class FrmInformativo : Form
    {
        public string sNumeroTramite;
        public int nIdEtapa;
        public string sRespuesta = "N";
        private Label lblMensaje;

        public FrmInformativo()
        {
            Text = "Residencia vencida";
            lblMensaje = new Label();
            lblMensaje.Dock = DockStyle.Fill;
            lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblMensaje);
            Button cmdContinuar = Disposicion.Botones(this, "Continuar", "No continuar");
            cmdContinuar.Click += new EventHandler(cmdContinuar_Click);
            ClientSize = new Size(420, 160);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(FrmInformativo_Load);
        }

        private void FrmInformativo_Load(object sender, EventArgs e)
        {
            // If the fields were never set, the message shows an empty procedure number and stage
            // 0.
            lblMensaje.Text = "El trámite " + sNumeroTramite + " (etapa " + nIdEtapa + ") corresponde a una persona con la residencia vencida. ¿Continuar con el trámite?";
        }

        private void cmdContinuar_Click(object sender, EventArgs e)
        {
            sRespuesta = "S";
            // Setting DialogResult closes a modal form, after sRespuesta already holds the answer.
            DialogResult = DialogResult.OK;
        }
    }
}
