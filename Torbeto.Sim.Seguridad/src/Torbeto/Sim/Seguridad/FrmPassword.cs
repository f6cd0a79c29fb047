/*
 * Makes a new random 16-byte salt and the SHA1 hash of the new password with it, then sends both
 * to the server. In administrator mode they go as a reset for m_IdOperador. In the user's own
 * change they go together with the hash of the current password, computed with the salt the server
 * returns for the login. Only a successful own change updates Globales.HashBytes2 and clears
 * DebeCambiarPwd. The constructor chosen fixes the mode, and server failures go to
 * SimException.LanzarError.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// Changes a password on the server. The user's own change (in a session) asks the current
    /// password; the administrator's reset of another user (CambiarClaveADM) only the new one.
    /// The password is stored as SHA1 of (password + Base64 of salt), the form Secure.login sends.
    /// </summary>
    internal class FrmPassword : Form
    {
        private Label lblActual;
        private Label lblNueva;
        private Label lblConfirmar;
        private TextBox txtClaveActual;
        private TextBox txtClaveNueva;
        private TextBox txtClaveConfirmar;
        private Button btnAceptar;
        private Button btnCancelar;

        /// <summary>
        /// Only the field matching m_Administrador is set; the other one stays zero.
        /// </summary>
        private readonly int m_IdSesion;
        private readonly int m_IdOperador;
        private readonly bool m_Administrador;

        /// <summary>The logged-in user changes their password.</summary>
        public FrmPassword() : this(Globales.UsuarioActual.IdSesion)
        {
        }

        /// <summary>The user of session IdSesion changes their password.</summary>
        public FrmPassword(int IdSesion)
        {
            this.InitializeComponent();
            m_IdSesion = IdSesion;
        }

        /// <summary>An administrator sets a new password for user IdOperador.</summary>
        public FrmPassword(int IdOperador, string Nombre)
        {
            this.InitializeComponent();
            m_IdOperador = IdOperador;
            m_Administrador = true;
            this.Text = "Cambiar Contraseña de " + Nombre;
            this.lblActual.Visible = false;
            this.txtClaveActual.Visible = false;
        }

        private void InitializeComponent()
        {
            this.lblActual = new Label();
            this.lblNueva = new Label();
            this.lblConfirmar = new Label();
            this.txtClaveActual = new TextBox();
            this.txtClaveNueva = new TextBox();
            this.txtClaveConfirmar = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblActual.AutoSize = true;
            this.lblActual.Location = new System.Drawing.Point(20, 23);
            this.lblActual.Text = "Contraseña actual:";
            this.txtClaveActual.Location = new System.Drawing.Point(140, 20);
            this.txtClaveActual.Name = "txtClaveActual";
            this.txtClaveActual.PasswordChar = '*';
            this.txtClaveActual.Size = new System.Drawing.Size(160, 20);
            this.txtClaveActual.TabIndex = 0;
            this.lblNueva.AutoSize = true;
            this.lblNueva.Location = new System.Drawing.Point(20, 55);
            this.lblNueva.Text = "Nueva contraseña:";
            this.txtClaveNueva.Location = new System.Drawing.Point(140, 52);
            this.txtClaveNueva.Name = "txtClaveNueva";
            this.txtClaveNueva.PasswordChar = '*';
            this.txtClaveNueva.Size = new System.Drawing.Size(160, 20);
            this.txtClaveNueva.TabIndex = 1;
            this.lblConfirmar.AutoSize = true;
            this.lblConfirmar.Location = new System.Drawing.Point(20, 87);
            this.lblConfirmar.Text = "Confirmar:";
            this.txtClaveConfirmar.Location = new System.Drawing.Point(140, 84);
            this.txtClaveConfirmar.Name = "txtClaveConfirmar";
            this.txtClaveConfirmar.PasswordChar = '*';
            this.txtClaveConfirmar.Size = new System.Drawing.Size(160, 20);
            this.txtClaveConfirmar.TabIndex = 2;
            this.btnAceptar.Location = new System.Drawing.Point(130, 120);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 27);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(220, 120);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 27);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "&Cancelar";
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.Controls.Add(this.lblActual);
            this.Controls.Add(this.txtClaveActual);
            this.Controls.Add(this.lblNueva);
            this.Controls.Add(this.txtClaveNueva);
            this.Controls.Add(this.lblConfirmar);
            this.Controls.Add(this.txtClaveConfirmar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cambiar Contraseña";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The salt is appended as Base64 text before UTF-8 encoding, so for password "abc" and a
        /// salt whose Base64 is S, the hashed text is "abcS"; the result is always 20 bytes.
        /// </summary>
        private static byte[] Hash(string Clave, byte[] Salt)
        {
            using (HashAlgorithm sha1 = new SHA1Managed())
                return sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Clave + Convert.ToBase64String(Salt)));
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (this.txtClaveNueva.Text == "")
            {
                MessageBox.Show("Ingrese la nueva contraseña.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.txtClaveNueva.Text != this.txtClaveConfirmar.Text)
            {
                MessageBox.Show("La confirmación no coincide con la nueva contraseña.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Because every change gets a fresh salt, the same password stored twice gives
            // different hashes.
            byte[] SaltNuevo = new byte[16];
            using (RandomNumberGenerator Aleatorio = RandomNumberGenerator.Create())
                Aleatorio.GetBytes(SaltNuevo);
            byte[] HashNuevo = Hash(this.txtClaveNueva.Text, SaltNuevo);
            try
            {
                if (m_Administrador)
                {
                    Globales.ServicioRemoto.SeguridadRestablecerClave(m_IdOperador, HashNuevo, SaltNuevo);
                }
                else
                {
                    // The current password must be hashed with the salt already stored on the
                    // server, fetched by login, not with the new salt.
                    byte[] Salt = Globales.ServicioRemoto.SeguridadPreAutenticarUsuario(Globales.UsuarioActual.Login);
                    if (!Globales.ServicioRemoto.SeguridadCambiarClave(m_IdSesion, Hash(this.txtClaveActual.Text, Salt), HashNuevo, SaltNuevo))
                    {
                        MessageBox.Show("La contraseña actual no es correcta.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtClaveActual.Clear();
                        this.txtClaveActual.Focus();
                        return;
                    }
                    // Keeps the unlock check in FrmBloquear matching the new password.
                    Globales.HashBytes2 = Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(this.txtClaveNueva.Text));
                    Globales.UsuarioActual.DebeCambiarPwd = false;
                }
            }
            catch (Exception ex)
            {
                // If LanzarError returns, the dialog stays open with its DialogResult unset.
                SimException.LanzarError(ex);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
