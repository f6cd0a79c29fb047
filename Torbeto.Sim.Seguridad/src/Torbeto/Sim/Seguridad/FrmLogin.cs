/*
 * Checks that user and password are filled in, then passes them to Secure.login while a wait
 * cursor is shown. A true result closes the dialog with OK; false shows an error and clears only
 * the password. When Globales.lnautomatico is set, the user box is pre-filled from
 * Globales.usuarioautomatico.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// The login dialog Secure.Init shows: the typed user and password go to Secure.login, and the
    /// dialog closes with OK once the server accepts them.
    /// </summary>
    internal class FrmLogin : Form
    {
        private Label lblUsuario;
        private Label lblClave;
        private TextBox txtUsuario;
        private TextBox txtClave;
        private Button btnAceptar;
        private Button btnCancelar;

        public FrmLogin()
        {
            this.InitializeComponent();
            if (Globales.lnautomatico && !string.IsNullOrEmpty(Globales.usuarioautomatico))
                this.txtUsuario.Text = Globales.usuarioautomatico;
        }

        private void InitializeComponent()
        {
            this.lblUsuario = new Label();
            this.lblClave = new Label();
            this.txtUsuario = new TextBox();
            this.txtClave = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(20, 23);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario:";
            this.txtUsuario.Location = new System.Drawing.Point(105, 20);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(170, 20);
            this.txtUsuario.TabIndex = 0;
            this.lblClave.AutoSize = true;
            this.lblClave.Location = new System.Drawing.Point(20, 55);
            this.lblClave.Name = "lblClave";
            this.lblClave.Text = "Contraseña:";
            this.txtClave.Location = new System.Drawing.Point(105, 52);
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '*';
            this.txtClave.Size = new System.Drawing.Size(170, 20);
            this.txtClave.TabIndex = 1;
            this.btnAceptar.Location = new System.Drawing.Point(105, 88);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 27);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(195, 88);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 27);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "&Cancelar";
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblClave);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Iniciar Sesión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is taken exactly as typed, so spaces in it
            // count.
            if (this.txtUsuario.Text.Trim() == "" || this.txtClave.Text == "")
            {
                MessageBox.Show("Ingrese el usuario y la contraseña.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            bool Aceptado = Secure.login(this.txtUsuario.Text.Trim(), this.txtClave.Text);
            this.Cursor = Cursors.Default;
            if (Aceptado)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // Secure.login reports its own errors; a plain refusal from the server comes back as false.
            MessageBox.Show("Usuario o contraseña incorrectos.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The user name is kept, so a retry only needs the password to be typed again.
            this.txtClave.Clear();
            this.txtClave.Focus();
        }
    }
}
