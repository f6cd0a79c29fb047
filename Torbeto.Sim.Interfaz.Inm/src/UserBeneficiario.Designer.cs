namespace Torbeto.Sim.Interfaz.Inm
{
    partial class UserBeneficiario
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grupoBeneficiario = new System.Windows.Forms.GroupBox();
            this.lblApellidos = new System.Windows.Forms.Label();
            this.ctlApellidos = new System.Windows.Forms.TextBox();
            this.lblNombres = new System.Windows.Forms.Label();
            this.ctlNombres = new System.Windows.Forms.TextBox();
            this.lblSexo = new System.Windows.Forms.Label();
            this.ctlSexo = new System.Windows.Forms.TextBox();
            this.lblNacionalidad = new System.Windows.Forms.Label();
            this.ctlNacionalidad = new System.Windows.Forms.TextBox();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.ctlDocumento = new System.Windows.Forms.TextBox();
            this.lblFechaNacimiento = new System.Windows.Forms.Label();
            this.ctlFechaNacimiento = new System.Windows.Forms.TextBox();
            this.lblEdad = new System.Windows.Forms.Label();
            this.ctlEdad = new System.Windows.Forms.TextBox();
            this.cmdAsociar = new System.Windows.Forms.Button();
            this.cmdVerPersona = new System.Windows.Forms.Button();
            this.grupoBeneficiario.SuspendLayout();
            this.SuspendLayout();
            this.lblApellidos.AutoSize = true;
            this.lblApellidos.Location = new System.Drawing.Point(10, 23);
            this.lblApellidos.Name = "lblApellidos";
            this.lblApellidos.Text = "Apellidos:";
            this.ctlApellidos.Location = new System.Drawing.Point(100, 20);
            this.ctlApellidos.Name = "ctlApellidos";
            this.ctlApellidos.ReadOnly = true;
            this.ctlApellidos.Size = new System.Drawing.Size(200, 20);
            this.ctlApellidos.TabStop = false;
            this.lblNombres.AutoSize = true;
            this.lblNombres.Location = new System.Drawing.Point(310, 23);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Text = "Nombres:";
            this.ctlNombres.Location = new System.Drawing.Point(400, 20);
            this.ctlNombres.Name = "ctlNombres";
            this.ctlNombres.ReadOnly = true;
            this.ctlNombres.Size = new System.Drawing.Size(200, 20);
            this.ctlNombres.TabStop = false;
            this.lblSexo.AutoSize = true;
            this.lblSexo.Location = new System.Drawing.Point(10, 49);
            this.lblSexo.Name = "lblSexo";
            this.lblSexo.Text = "Sexo:";
            this.ctlSexo.Location = new System.Drawing.Point(100, 46);
            this.ctlSexo.Name = "ctlSexo";
            this.ctlSexo.ReadOnly = true;
            this.ctlSexo.Size = new System.Drawing.Size(200, 20);
            this.ctlSexo.TabStop = false;
            this.lblNacionalidad.AutoSize = true;
            this.lblNacionalidad.Location = new System.Drawing.Point(310, 49);
            this.lblNacionalidad.Name = "lblNacionalidad";
            this.lblNacionalidad.Text = "Nacionalidad:";
            this.ctlNacionalidad.Location = new System.Drawing.Point(400, 46);
            this.ctlNacionalidad.Name = "ctlNacionalidad";
            this.ctlNacionalidad.ReadOnly = true;
            this.ctlNacionalidad.Size = new System.Drawing.Size(200, 20);
            this.ctlNacionalidad.TabStop = false;
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Location = new System.Drawing.Point(10, 75);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Text = "Doc. Viaje:";
            this.ctlDocumento.Location = new System.Drawing.Point(100, 72);
            this.ctlDocumento.Name = "ctlDocumento";
            this.ctlDocumento.ReadOnly = true;
            this.ctlDocumento.Size = new System.Drawing.Size(200, 20);
            this.ctlDocumento.TabStop = false;
            this.lblFechaNacimiento.AutoSize = true;
            this.lblFechaNacimiento.Location = new System.Drawing.Point(310, 75);
            this.lblFechaNacimiento.Name = "lblFechaNacimiento";
            this.lblFechaNacimiento.Text = "F. Nacimiento:";
            this.ctlFechaNacimiento.Location = new System.Drawing.Point(400, 72);
            this.ctlFechaNacimiento.Name = "ctlFechaNacimiento";
            this.ctlFechaNacimiento.ReadOnly = true;
            this.ctlFechaNacimiento.Size = new System.Drawing.Size(200, 20);
            this.ctlFechaNacimiento.TabStop = false;
            this.lblEdad.AutoSize = true;
            this.lblEdad.Location = new System.Drawing.Point(10, 101);
            this.lblEdad.Name = "lblEdad";
            this.lblEdad.Text = "Edad:";
            this.ctlEdad.Location = new System.Drawing.Point(100, 98);
            this.ctlEdad.Name = "ctlEdad";
            this.ctlEdad.ReadOnly = true;
            this.ctlEdad.Size = new System.Drawing.Size(200, 20);
            this.ctlEdad.TabStop = false;
            // 
            // cmdAsociar
            // 
            this.cmdAsociar.Location = new System.Drawing.Point(400, 98);
            this.cmdAsociar.Name = "cmdAsociar";
            this.cmdAsociar.Size = new System.Drawing.Size(90, 25);
            this.cmdAsociar.TabIndex = 0;
            this.cmdAsociar.Text = "&Asociar";
            this.cmdAsociar.Click += new System.EventHandler(this.cmdAsociar_Click);
            // 
            // cmdVerPersona
            // 
            this.cmdVerPersona.Enabled = false;
            this.cmdVerPersona.Location = new System.Drawing.Point(496, 98);
            this.cmdVerPersona.Name = "cmdVerPersona";
            this.cmdVerPersona.Size = new System.Drawing.Size(90, 25);
            this.cmdVerPersona.TabIndex = 1;
            this.cmdVerPersona.Text = "&Ver Datos";
            this.cmdVerPersona.Click += new System.EventHandler(this.cmdVerPersona_Click);
            // 
            // grupoBeneficiario
            // 
            this.grupoBeneficiario.Controls.Add(this.lblApellidos);
            this.grupoBeneficiario.Controls.Add(this.ctlApellidos);
            this.grupoBeneficiario.Controls.Add(this.lblNombres);
            this.grupoBeneficiario.Controls.Add(this.ctlNombres);
            this.grupoBeneficiario.Controls.Add(this.lblSexo);
            this.grupoBeneficiario.Controls.Add(this.ctlSexo);
            this.grupoBeneficiario.Controls.Add(this.lblNacionalidad);
            this.grupoBeneficiario.Controls.Add(this.ctlNacionalidad);
            this.grupoBeneficiario.Controls.Add(this.lblDocumento);
            this.grupoBeneficiario.Controls.Add(this.ctlDocumento);
            this.grupoBeneficiario.Controls.Add(this.lblFechaNacimiento);
            this.grupoBeneficiario.Controls.Add(this.ctlFechaNacimiento);
            this.grupoBeneficiario.Controls.Add(this.lblEdad);
            this.grupoBeneficiario.Controls.Add(this.ctlEdad);
            this.grupoBeneficiario.Controls.Add(this.cmdAsociar);
            this.grupoBeneficiario.Controls.Add(this.cmdVerPersona);
            this.grupoBeneficiario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grupoBeneficiario.Name = "grupoBeneficiario";
            this.grupoBeneficiario.Text = "Beneficiario";
            // 
            // UserBeneficiario
            // 
            this.Controls.Add(this.grupoBeneficiario);
            this.Name = "UserBeneficiario";
            this.Size = new System.Drawing.Size(600, 130);
            this.grupoBeneficiario.ResumeLayout(false);
            this.grupoBeneficiario.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grupoBeneficiario;
        private System.Windows.Forms.Label lblApellidos;
        private System.Windows.Forms.TextBox ctlApellidos;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.TextBox ctlNombres;
        private System.Windows.Forms.Label lblSexo;
        private System.Windows.Forms.TextBox ctlSexo;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.TextBox ctlNacionalidad;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.TextBox ctlDocumento;
        private System.Windows.Forms.Label lblFechaNacimiento;
        private System.Windows.Forms.TextBox ctlFechaNacimiento;
        private System.Windows.Forms.Label lblEdad;
        public System.Windows.Forms.TextBox ctlEdad;
        private System.Windows.Forms.Button cmdAsociar;
        private System.Windows.Forms.Button cmdVerPersona;
    }
}
