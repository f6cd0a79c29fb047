/*
 * Shows a fixed "could not update the version" message followed by the given reason, with a single
 * OK button and no control box.
 */
using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// Tells the user why the version update stopped.
    /// </summary>
    internal class FrmMessExit : Form
    {
        private Label lblMensaje;
        private Button btnAceptar;

        public FrmMessExit(string Mensaje)
        {
            this.InitializeComponent();
            this.lblMensaje.Text = "No se pudo actualizar la versión:\r\n" + Mensaje;
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            this.lblMensaje.Location = new System.Drawing.Point(15, 15);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(385, 60);
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new System.Drawing.Point(166, 85);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 27);
            this.btnAceptar.Text = "&Aceptar";
            this.AcceptButton = this.btnAceptar;
            this.ClientSize = new System.Drawing.Size(415, 125);
            this.ControlBox = false;
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmMessExit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Actualización de versión";
            this.ResumeLayout(false);
        }
    }
}
