/*
 * A dialog for marking which IRCE observation items apply to a tramite, or for viewing them once
 * they are recorded. The items are photo, fingerprints, signature, personal-family data, residence
 * time and migratory movement. The constructor stores the Tramite. Load copies its number into the
 * read-only box; if the tramite already has an observation, Load fetches it from
 * Globales.ServicioRemoto and locks the controls. Otherwise Aceptar builds an IrceObservacion from
 * the six check boxes, sends it to the same remote service and shows whatever string comes back.
 */
namespace Torbeto.Sim.Interfaz.Inm {
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmImpresionIRCEObservacion : Form {
        /// <summary>
        /// Set by the constructor and read only in Load; the click handler takes the number from
        /// the text box instead.
        /// </summary>
        private Tramite tramite;
        private IContainer components;
        private GroupBox groupBox2;
        private Panel panel3;
        public Button btnSalir;
        public Button btnAceptar;
        private Panel panel1;
        private Label ctlTitulo;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private CheckBox chkHuella;
        private CheckBox chkDatoFamil;
        private CheckBox chkMovMigra;
        private CheckBox chkFoto;
        private CheckBox chkFechResind;
        private GroupBox groupBox3;
        private Label label1;
        private TextBox txtsNumeroTramite;
        private GroupBox groupBox4;
        private CheckBox chkFirma;

        public FrmImpresionIRCEObservacion(Tramite m_tramite) {
            this.InitializeComponent();
            this.tramite = m_tramite;
        }

        private void btnAceptar_Click(object sender, EventArgs e) {
            // The text box is read-only and filled in Load, so it is empty only when the tramite's
            // own number is empty.
            if (!this.txtsNumeroTramite.Text.Equals(""))
            {
                // At least one of the six items must be checked, otherwise nothing is sent and the
                // user is asked to pick one.
                if (this.chkFoto.Checked ||
                 this.chkHuella.Checked ||
                 this.chkDatoFamil.Checked ||
                 this.chkFechResind.Checked ||
                 this.chkMovMigra.Checked ||
                 this.chkFirma.Checked)
            {
                try
                {
                    // Only the number and the six flags come from the form; the state codes and
                    // active flag are fixed, and the audit time is the local clock.
                    IrceObservacion observacion = new IrceObservacion {
                        sNumeroTramite = this.txtsNumeroTramite.Text,
                        sEstado = "DET_IRCE_SI",
                        sEstadoNotiSine = "NOT_IRCE_NO",
                        dFechaHoraAud = DateTime.Now,
                        bFoto = this.chkFoto.Checked,
                        bHuella = this.chkHuella.Checked,
                        bDatosFamiliar = this.chkDatoFamil.Checked,
                        bTiempoResidenci = this.chkFechResind.Checked,
                        bMovMigra = this.chkMovMigra.Checked,
                        bFirma = this.chkFirma.Checked,
                        bActivo = true
                    };
                    // The returned string is appended to the message unchanged, so the wording of
                    // the confirmation depends on the service.
                    string str = Globales.ServicioRemoto.RegistroIrceObservacion(observacion);
                    MessageBox.Show("Observación " + str, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (System.Exception exception)
                {
                    // Any failure of the remote call is passed to SimException.LanzarError rather
                    // than being reported here.
                    SimException.LanzarError(exception);
                }
                }
                else
                {
                    MessageBox.Show("Seleccione al menos una Observacion", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show("No se encontró Trámite", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        private void FrmImpresionIRCEObservacion_Load(object sender, EventArgs e) {
            // Upper-casing affects what is displayed and later sent; the lookup below still uses
            // the tramite's number as stored.
            this.txtsNumeroTramite.Text = this.tramite.NumeroTramite.ToUpper();
            // "SI" means an observation already exists; any other value leaves the form editable
            // with every box unchecked.
            if (this.tramite.sEstadoObservacion == "SI") {
                MessageBox.Show("Ya se Registro la Observacion, usted solo puede Visualizar", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                IrceObservacion observacion = Globales.ServicioRemoto.ObtenerObservaIrce(this.tramite.NumeroTramite);
                this.chkFoto.Checked = observacion.bFoto;
                this.chkHuella.Checked = observacion.bHuella;
                this.chkFirma.Checked = observacion.bFirma;
                this.chkDatoFamil.Checked = observacion.bDatosFamiliar;
                this.chkFechResind.Checked = observacion.bTiempoResidenci;
                this.chkMovMigra.Checked = observacion.bMovMigra;
                // Disabling all six boxes and Aceptar makes the dialog view-only, so this form
                // cannot send a second record for the tramite.
                this.chkFoto.Enabled = false;
                this.chkHuella.Enabled = false;
                this.chkFoto.Enabled = false;
                this.chkFirma.Enabled = false;
                this.chkDatoFamil.Enabled = false;
                this.chkFechResind.Enabled = false;
                this.chkMovMigra.Enabled = false;
                this.btnAceptar.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check boxes sit in groupBox4 and the two buttons in the bottom-docked panel. Only
        /// Aceptar's Click and the form's Load are wired to handlers.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImpresionIRCEObservacion));
            this.groupBox2 = new GroupBox();
            this.panel3 = new Panel();
            this.btnSalir = new Button();
            this.btnAceptar = new Button();
            this.panel1 = new Panel();
            this.groupBox3 = new GroupBox();
            this.ctlTitulo = new Label();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.chkHuella = new CheckBox();
            this.chkDatoFamil = new CheckBox();
            this.chkMovMigra = new CheckBox();
            this.chkFoto = new CheckBox();
            this.chkFechResind = new CheckBox();
            this.label1 = new Label();
            this.txtsNumeroTramite = new TextBox();
            this.groupBox4 = new GroupBox();
            this.chkFirma = new CheckBox();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            this.groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Location = new Point(-1, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(307, 10);
            this.groupBox2.TabIndex = 60;
            this.groupBox2.TabStop = false;
            this.panel3.Controls.Add(this.btnSalir);
            this.panel3.Controls.Add(this.btnAceptar);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 152);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(305, 49);
            this.panel3.TabIndex = 61;
            this.btnSalir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSalir.DialogResult = DialogResult.Cancel;
            this.btnSalir.Image = (Image)resources.GetObject("btnSalir.Image");
            this.btnSalir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new Point(221, 9);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(75, 32);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = ContentAlignment.MiddleRight;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Image = (Image)resources.GetObject("btnAceptar.Image");
            this.btnAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new Point(140, 9);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 32);
            this.btnAceptar.TabIndex = 9;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlign = ContentAlignment.MiddleRight;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.ctlTitulo);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(305, 41);
            this.panel1.TabIndex = 59;
            this.groupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Location = new Point(3, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(307, 10);
            this.groupBox3.TabIndex = 61;
            this.groupBox3.TabStop = false;
            this.ctlTitulo.AutoSize = true;
            this.ctlTitulo.Font = new Font("Tahoma", 9.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ctlTitulo.Location = new Point(80, 9);
            this.ctlTitulo.Name = "ctlTitulo";
            this.ctlTitulo.Size = new Size(167, 16);
            this.ctlTitulo.TabIndex = 0;
            this.ctlTitulo.Text = "Registro de Observación";
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(12, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(49, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Location = new Point(3, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(302, 0);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.chkHuella.AutoSize = true;
            this.chkHuella.Location = new Point(7, 36);
            this.chkHuella.Name = "chkHuella";
            this.chkHuella.Size = new Size(111, 17);
            this.chkHuella.TabIndex = 68;
            this.chkHuella.Text = "Huellas Dáctilares";
            this.chkHuella.UseVisualStyleBackColor = true;
            this.chkDatoFamil.AutoSize = true;
            this.chkDatoFamil.Location = new Point(121, 15);
            this.chkDatoFamil.Name = "chkDatoFamil";
            this.chkDatoFamil.Size = new Size(158, 17);
            this.chkDatoFamil.TabIndex = 71;
            this.chkDatoFamil.Text = "Datos Personales-Familiares";
            this.chkDatoFamil.UseVisualStyleBackColor = true;
            this.chkMovMigra.AutoSize = true;
            this.chkMovMigra.Location = new Point(121, 58);
            this.chkMovMigra.Name = "chkMovMigra";
            this.chkMovMigra.Size = new Size(129, 17);
            this.chkMovMigra.TabIndex = 70;
            this.chkMovMigra.Text = "Movimiento Migratorio";
            this.chkMovMigra.UseVisualStyleBackColor = true;
            this.chkFoto.AutoSize = true;
            this.chkFoto.Location = new Point(7, 16);
            this.chkFoto.Name = "chkFoto";
            this.chkFoto.Size = new Size(102, 17);
            this.chkFoto.TabIndex = 67;
            this.chkFoto.Text = "Captura de Foto";
            this.chkFoto.UseVisualStyleBackColor = true;
            this.chkFechResind.AutoSize = true;
            this.chkFechResind.Location = new Point(121, 36);
            this.chkFechResind.Name = "chkFechResind";
            this.chkFechResind.Size = new Size(132, 17);
            this.chkFechResind.TabIndex = 69;
            this.chkFechResind.Text = "Tiempo de Residencia";
            this.chkFechResind.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(32, 48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "Tramite IRCE:";
            this.txtsNumeroTramite.Location = new Point(112, 44);
            this.txtsNumeroTramite.Name = "txtsNumeroTramite";
            this.txtsNumeroTramite.ReadOnly = true;
            this.txtsNumeroTramite.Size = new Size(118, 20);
            this.txtsNumeroTramite.TabIndex = 73;
            this.groupBox4.Controls.Add(this.chkFirma);
            this.groupBox4.Controls.Add(this.chkMovMigra);
            this.groupBox4.Controls.Add(this.chkFechResind);
            this.groupBox4.Controls.Add(this.chkFoto);
            this.groupBox4.Controls.Add(this.chkHuella);
            this.groupBox4.Controls.Add(this.chkDatoFamil);
            this.groupBox4.Location = new Point(12, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(284, 84);
            this.groupBox4.TabIndex = 74;
            this.groupBox4.TabStop = false;
            this.chkFirma.AutoSize = true;
            this.chkFirma.Location = new Point(7, 58);
            this.chkFirma.Name = "chkFirma";
            this.chkFirma.Size = new Size(108, 17);
            this.chkFirma.TabIndex = 72;
            this.chkFirma.Text = "Registro de Firma";
            this.chkFirma.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(305, 201);
            this.Controls.Add(this.txtsNumeroTramite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImpresionIRCEObservacion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Observación";
            this.Load += new EventHandler(this.FrmImpresionIRCEObservacion_Load);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
