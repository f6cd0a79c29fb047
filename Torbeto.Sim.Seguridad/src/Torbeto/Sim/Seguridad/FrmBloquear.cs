/*
 * Shows a top-most dialog with no control box that stays open until the typed password matches
 * Globales.HashBytes2. The typed text is compared as the Base64 of its UTF-16 bytes. The caller
 * learns of the unlock through DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// Locks the module until the logged-in user types their password again.
    /// </summary>
    internal class FrmBloquear : Form
    {
        private Label lblMensaje;
        private Label lblClave;
        private TextBox txtClave;
        private Button btnDesbloquear;
        /// <summary>
        /// Set only on a correct password, and read by FrmBloquear_FormClosing to let the close go
        /// through.
        /// </summary>
        private bool m_Desbloqueado;

        public FrmBloquear()
        {
            this.InitializeComponent();
            this.lblMensaje.Text = "Estación bloqueada por " + Globales.UsuarioActual.Login + " - " + Globales.UsuarioActual.Nombre;
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.lblClave = new Label();
            this.txtClave = new TextBox();
            this.btnDesbloquear = new Button();
            this.SuspendLayout();
            this.lblMensaje.Location = new System.Drawing.Point(20, 15);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(300, 30);
            this.lblClave.AutoSize = true;
            this.lblClave.Location = new System.Drawing.Point(20, 58);
            this.lblClave.Name = "lblClave";
            this.lblClave.Text = "Contraseña:";
            this.txtClave.Location = new System.Drawing.Point(105, 55);
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '*';
            this.txtClave.Size = new System.Drawing.Size(170, 20);
            this.txtClave.TabIndex = 0;
            this.btnDesbloquear.Location = new System.Drawing.Point(105, 88);
            this.btnDesbloquear.Name = "btnDesbloquear";
            this.btnDesbloquear.Size = new System.Drawing.Size(100, 27);
            this.btnDesbloquear.TabIndex = 1;
            this.btnDesbloquear.Text = "&Desbloquear";
            this.btnDesbloquear.Click += new EventHandler(this.btnDesbloquear_Click);
            this.AcceptButton = this.btnDesbloquear;
            this.ClientSize = new System.Drawing.Size(340, 130);
            this.ControlBox = false;
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.lblClave);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.btnDesbloquear);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmBloquear";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bloqueo";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.FrmBloquear_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDesbloquear_Click(object sender, EventArgs e)
        {
            // Globales.HashBytes2 holds the password of the session (set at login and at each change).
            if (Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(this.txtClave.Text)) == Globales.HashBytes2)
            {
                m_Desbloqueado = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageBox.Show("Contraseña incorrecta.", "Bloqueo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.txtClave.Clear();
            this.txtClave.Focus();
        }

        private void FrmBloquear_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled while locked; closes for other
            // reasons, such as Windows shutting down, still proceed.
            if (!m_Desbloqueado && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
