namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmValidaDocViaje
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBDDige = new System.Windows.Forms.Panel();
            this.lblTipoNumeDoc = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlApellidoMaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNacionalidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaNacimiento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlGenero = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNombres = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlApellidoPaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblNDoc = new System.Windows.Forms.Label();
            this.lblNaciona = new System.Windows.Forms.Label();
            this.ctlNacionalidadDescripcion = new System.Windows.Forms.Label();
            this.ctlEdad = new System.Windows.Forms.Label();
            this.lblEdad = new System.Windows.Forms.Label();
            this.lblFechaNacimiento = new System.Windows.Forms.Label();
            this.lblSexo = new System.Windows.Forms.Label();
            this.lblApellidoMaterno = new System.Windows.Forms.Label();
            this.lblApellidoPaterno = new System.Windows.Forms.Label();
            this.ctlSexoDescripcion = new System.Windows.Forms.Label();
            this.lblNombres = new System.Windows.Forms.Label();
            this.ctlBDDige = new System.Windows.Forms.ListBox();
            this.lblNaciona2 = new System.Windows.Forms.Label();
            this.ctlNacionalidadDescripcion2 = new System.Windows.Forms.Label();
            this.ctlEdad2 = new System.Windows.Forms.Label();
            this.lblEdad2 = new System.Windows.Forms.Label();
            this.lblFechaNacimiento2 = new System.Windows.Forms.Label();
            this.lblSexo2 = new System.Windows.Forms.Label();
            this.lblApellidoMaterno2 = new System.Windows.Forms.Label();
            this.lblApellidoPaterno2 = new System.Windows.Forms.Label();
            this.ctlSexoDescripcion2 = new System.Windows.Forms.Label();
            this.lblNombres2 = new System.Windows.Forms.Label();
            this.ctlDocu = new System.Windows.Forms.ListBox();
            this.pnlDocuViaje = new System.Windows.Forms.Panel();
            this.lblTipoNumeDoc2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlApellidoPaterno2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlApellidoMaterno2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNombres2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlGenero2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaNacimiento2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNacionalidad2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblNDoc2 = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnPerNueva = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bindingItinerario = new System.Windows.Forms.BindingSource(this.components);
            this.bindingEmpTransporte = new System.Windows.Forms.BindingSource(this.components);
            this.pnlBDDige.SuspendLayout();
            this.pnlDocuViaje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingItinerario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingEmpTransporte)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBDDige
            // 
            this.pnlBDDige.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBDDige.Controls.Add(this.lblTipoNumeDoc);
            this.pnlBDDige.Controls.Add(this.ctlApellidoMaterno);
            this.pnlBDDige.Controls.Add(this.ctlNacionalidad);
            this.pnlBDDige.Controls.Add(this.ctlFechaNacimiento);
            this.pnlBDDige.Controls.Add(this.ctlGenero);
            this.pnlBDDige.Controls.Add(this.ctlNombres);
            this.pnlBDDige.Controls.Add(this.ctlApellidoPaterno);
            this.pnlBDDige.Controls.Add(this.lblNDoc);
            this.pnlBDDige.Controls.Add(this.lblNaciona);
            this.pnlBDDige.Controls.Add(this.ctlNacionalidadDescripcion);
            this.pnlBDDige.Controls.Add(this.ctlEdad);
            this.pnlBDDige.Controls.Add(this.lblEdad);
            this.pnlBDDige.Controls.Add(this.lblFechaNacimiento);
            this.pnlBDDige.Controls.Add(this.lblSexo);
            this.pnlBDDige.Controls.Add(this.lblApellidoMaterno);
            this.pnlBDDige.Controls.Add(this.lblApellidoPaterno);
            this.pnlBDDige.Controls.Add(this.ctlSexoDescripcion);
            this.pnlBDDige.Controls.Add(this.lblNombres);
            this.pnlBDDige.Controls.Add(this.ctlBDDige);
            this.pnlBDDige.Location = new System.Drawing.Point(0, 69);
            this.pnlBDDige.Name = "pnlBDDige";
            this.pnlBDDige.Size = new System.Drawing.Size(435, 328);
            this.pnlBDDige.TabIndex = 1;
            this.pnlBDDige.Leave += new System.EventHandler(this.pnlBDDige_Leave);
            this.pnlBDDige.Enter += new System.EventHandler(this.pnlBDDige_Enter);
            // 
            // lblTipoNumeDoc
            // 
            this.lblTipoNumeDoc.BackColor = System.Drawing.Color.Ivory;
            this.lblTipoNumeDoc.BackColorFocus = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc.Comment = "";
            this.lblTipoNumeDoc.DisabledBackColor = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc.DisabledForeColor = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.lblTipoNumeDoc.ForeColor = System.Drawing.Color.Blue;
            this.lblTipoNumeDoc.Location = new System.Drawing.Point(90, 61);
            this.lblTipoNumeDoc.Name = "lblTipoNumeDoc";
            this.lblTipoNumeDoc.ReadOnly = true;
            this.lblTipoNumeDoc.Size = new System.Drawing.Size(323, 30);
            this.lblTipoNumeDoc.TabIndex = 2;
            // 
            // ctlApellidoMaterno
            // 
            this.ctlApellidoMaterno.BackColor = System.Drawing.Color.Ivory;
            this.ctlApellidoMaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.Comment = "";
            this.ctlApellidoMaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlApellidoMaterno.ForeColor = System.Drawing.Color.Blue;
            this.ctlApellidoMaterno.Location = new System.Drawing.Point(90, 130);
            this.ctlApellidoMaterno.Name = "ctlApellidoMaterno";
            this.ctlApellidoMaterno.ReadOnly = true;
            this.ctlApellidoMaterno.Size = new System.Drawing.Size(323, 30);
            this.ctlApellidoMaterno.TabIndex = 6;
            // 
            // ctlNacionalidad
            // 
            this.ctlNacionalidad.BackColor = System.Drawing.Color.Ivory;
            this.ctlNacionalidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNacionalidad.Comment = "";
            this.ctlNacionalidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlNacionalidad.ForeColor = System.Drawing.Color.Blue;
            this.ctlNacionalidad.Location = new System.Drawing.Point(90, 262);
            this.ctlNacionalidad.Name = "ctlNacionalidad";
            this.ctlNacionalidad.ReadOnly = true;
            this.ctlNacionalidad.Size = new System.Drawing.Size(79, 30);
            this.ctlNacionalidad.TabIndex = 17;
            // 
            // ctlFechaNacimiento
            // 
            this.ctlFechaNacimiento.BackColor = System.Drawing.Color.Ivory;
            this.ctlFechaNacimiento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento.Comment = "";
            this.ctlFechaNacimiento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlFechaNacimiento.ForeColor = System.Drawing.Color.Blue;
            this.ctlFechaNacimiento.Location = new System.Drawing.Point(90, 229);
            this.ctlFechaNacimiento.Name = "ctlFechaNacimiento";
            this.ctlFechaNacimiento.ReadOnly = true;
            this.ctlFechaNacimiento.Size = new System.Drawing.Size(122, 30);
            this.ctlFechaNacimiento.TabIndex = 13;
            // 
            // ctlGenero
            // 
            this.ctlGenero.BackColor = System.Drawing.Color.Ivory;
            this.ctlGenero.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlGenero.Comment = "";
            this.ctlGenero.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlGenero.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlGenero.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlGenero.ForeColor = System.Drawing.Color.Blue;
            this.ctlGenero.Location = new System.Drawing.Point(90, 196);
            this.ctlGenero.Name = "ctlGenero";
            this.ctlGenero.ReadOnly = true;
            this.ctlGenero.Size = new System.Drawing.Size(64, 30);
            this.ctlGenero.TabIndex = 10;
            // 
            // ctlNombres
            // 
            this.ctlNombres.BackColor = System.Drawing.Color.Ivory;
            this.ctlNombres.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombres.Comment = "";
            this.ctlNombres.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombres.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlNombres.ForeColor = System.Drawing.Color.Blue;
            this.ctlNombres.Location = new System.Drawing.Point(90, 163);
            this.ctlNombres.Name = "ctlNombres";
            this.ctlNombres.ReadOnly = true;
            this.ctlNombres.Size = new System.Drawing.Size(323, 30);
            this.ctlNombres.TabIndex = 8;
            // 
            // ctlApellidoPaterno
            // 
            this.ctlApellidoPaterno.BackColor = System.Drawing.Color.Ivory;
            this.ctlApellidoPaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.Comment = "";
            this.ctlApellidoPaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlApellidoPaterno.ForeColor = System.Drawing.Color.Blue;
            this.ctlApellidoPaterno.Location = new System.Drawing.Point(90, 97);
            this.ctlApellidoPaterno.Name = "ctlApellidoPaterno";
            this.ctlApellidoPaterno.ReadOnly = true;
            this.ctlApellidoPaterno.Size = new System.Drawing.Size(323, 30);
            this.ctlApellidoPaterno.TabIndex = 4;
            // 
            // lblNDoc
            // 
            this.lblNDoc.AutoSize = true;
            this.lblNDoc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNDoc.Location = new System.Drawing.Point(16, 66);
            this.lblNDoc.Name = "lblNDoc";
            this.lblNDoc.Size = new System.Drawing.Size(75, 20);
            this.lblNDoc.TabIndex = 1;
            this.lblNDoc.Text = "Nº Doc.:";
            // 
            // lblNaciona
            // 
            this.lblNaciona.AutoSize = true;
            this.lblNaciona.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNaciona.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNaciona.Location = new System.Drawing.Point(4, 267);
            this.lblNaciona.Name = "lblNaciona";
            this.lblNaciona.Size = new System.Drawing.Size(87, 20);
            this.lblNaciona.TabIndex = 16;
            this.lblNaciona.Text = "Nacionali:";
            // 
            // ctlNacionalidadDescripcion
            // 
            this.ctlNacionalidadDescripcion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacionalidadDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlNacionalidadDescripcion.Location = new System.Drawing.Point(171, 267);
            this.ctlNacionalidadDescripcion.Name = "ctlNacionalidadDescripcion";
            this.ctlNacionalidadDescripcion.Size = new System.Drawing.Size(166, 21);
            this.ctlNacionalidadDescripcion.TabIndex = 18;
            this.ctlNacionalidadDescripcion.Text = "<NO DEFINIDO>";
            this.ctlNacionalidadDescripcion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEdad
            // 
            this.ctlEdad.AutoSize = true;
            this.ctlEdad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlEdad.Location = new System.Drawing.Point(287, 234);
            this.ctlEdad.Name = "ctlEdad";
            this.ctlEdad.Size = new System.Drawing.Size(63, 20);
            this.ctlEdad.TabIndex = 15;
            this.ctlEdad.Tag = "0";
            this.ctlEdad.Text = "0 años";
            // 
            // lblEdad
            // 
            this.lblEdad.AutoSize = true;
            this.lblEdad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblEdad.Location = new System.Drawing.Point(215, 234);
            this.lblEdad.Name = "lblEdad";
            this.lblEdad.Size = new System.Drawing.Size(56, 20);
            this.lblEdad.TabIndex = 14;
            this.lblEdad.Text = "Edad:";
            // 
            // lblFechaNacimiento
            // 
            this.lblFechaNacimiento.AutoSize = true;
            this.lblFechaNacimiento.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblFechaNacimiento.Location = new System.Drawing.Point(20, 234);
            this.lblFechaNacimiento.Name = "lblFechaNacimiento";
            this.lblFechaNacimiento.Size = new System.Drawing.Size(71, 20);
            this.lblFechaNacimiento.TabIndex = 12;
            this.lblFechaNacimiento.Text = "F. Nac.:";
            // 
            // lblSexo
            // 
            this.lblSexo.AutoSize = true;
            this.lblSexo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblSexo.Location = new System.Drawing.Point(37, 201);
            this.lblSexo.Name = "lblSexo";
            this.lblSexo.Size = new System.Drawing.Size(54, 20);
            this.lblSexo.TabIndex = 9;
            this.lblSexo.Text = "Sexo:";
            // 
            // lblApellidoMaterno
            // 
            this.lblApellidoMaterno.AutoSize = true;
            this.lblApellidoMaterno.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblApellidoMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblApellidoMaterno.Location = new System.Drawing.Point(11, 135);
            this.lblApellidoMaterno.Name = "lblApellidoMaterno";
            this.lblApellidoMaterno.Size = new System.Drawing.Size(80, 20);
            this.lblApellidoMaterno.TabIndex = 5;
            this.lblApellidoMaterno.Text = "Materno:";
            // 
            // lblApellidoPaterno
            // 
            this.lblApellidoPaterno.AutoSize = true;
            this.lblApellidoPaterno.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblApellidoPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblApellidoPaterno.Location = new System.Drawing.Point(14, 102);
            this.lblApellidoPaterno.Name = "lblApellidoPaterno";
            this.lblApellidoPaterno.Size = new System.Drawing.Size(77, 20);
            this.lblApellidoPaterno.TabIndex = 3;
            this.lblApellidoPaterno.Text = "Paterno:";
            // 
            // ctlSexoDescripcion
            // 
            this.ctlSexoDescripcion.AutoSize = true;
            this.ctlSexoDescripcion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlSexoDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlSexoDescripcion.Location = new System.Drawing.Point(159, 201);
            this.ctlSexoDescripcion.Name = "ctlSexoDescripcion";
            this.ctlSexoDescripcion.Size = new System.Drawing.Size(78, 20);
            this.ctlSexoDescripcion.TabIndex = 11;
            this.ctlSexoDescripcion.Text = "<SEXO>";
            this.ctlSexoDescripcion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNombres
            // 
            this.lblNombres.AutoSize = true;
            this.lblNombres.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNombres.Location = new System.Drawing.Point(6, 168);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Size = new System.Drawing.Size(85, 20);
            this.lblNombres.TabIndex = 7;
            this.lblNombres.Text = "Nombres:";
            // 
            // ctlBDDige
            // 
            this.ctlBDDige.BackColor = System.Drawing.Color.Ivory;
            this.ctlBDDige.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F, System.Drawing.FontStyle.Bold);
            this.ctlBDDige.ForeColor = System.Drawing.Color.Red;
            this.ctlBDDige.FormattingEnabled = true;
            this.ctlBDDige.ItemHeight = 32;
            this.ctlBDDige.Items.AddRange(new object[] {
            "BASE DATOS TORBETO"});
            this.ctlBDDige.Location = new System.Drawing.Point(2, 2);
            this.ctlBDDige.Name = "ctlBDDige";
            this.ctlBDDige.Size = new System.Drawing.Size(433, 324);
            this.ctlBDDige.TabIndex = 0;
            this.ctlBDDige.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlBDDige_KeyDown);
            // 
            // lblNaciona2
            // 
            this.lblNaciona2.AutoSize = true;
            this.lblNaciona2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNaciona2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNaciona2.Location = new System.Drawing.Point(3, 267);
            this.lblNaciona2.Name = "lblNaciona2";
            this.lblNaciona2.Size = new System.Drawing.Size(87, 20);
            this.lblNaciona2.TabIndex = 16;
            this.lblNaciona2.Text = "Nacionali:";
            // 
            // ctlNacionalidadDescripcion2
            // 
            this.ctlNacionalidadDescripcion2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacionalidadDescripcion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlNacionalidadDescripcion2.Location = new System.Drawing.Point(170, 267);
            this.ctlNacionalidadDescripcion2.Name = "ctlNacionalidadDescripcion2";
            this.ctlNacionalidadDescripcion2.Size = new System.Drawing.Size(166, 21);
            this.ctlNacionalidadDescripcion2.TabIndex = 18;
            this.ctlNacionalidadDescripcion2.Text = "<NO DEFINIDO>";
            this.ctlNacionalidadDescripcion2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEdad2
            // 
            this.ctlEdad2.AutoSize = true;
            this.ctlEdad2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEdad2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlEdad2.Location = new System.Drawing.Point(286, 234);
            this.ctlEdad2.Name = "ctlEdad2";
            this.ctlEdad2.Size = new System.Drawing.Size(63, 20);
            this.ctlEdad2.TabIndex = 15;
            this.ctlEdad2.Tag = "0";
            this.ctlEdad2.Text = "0 años";
            // 
            // lblEdad2
            // 
            this.lblEdad2.AutoSize = true;
            this.lblEdad2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEdad2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblEdad2.Location = new System.Drawing.Point(214, 234);
            this.lblEdad2.Name = "lblEdad2";
            this.lblEdad2.Size = new System.Drawing.Size(56, 20);
            this.lblEdad2.TabIndex = 14;
            this.lblEdad2.Text = "Edad:";
            // 
            // lblFechaNacimiento2
            // 
            this.lblFechaNacimiento2.AutoSize = true;
            this.lblFechaNacimiento2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFechaNacimiento2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblFechaNacimiento2.Location = new System.Drawing.Point(19, 234);
            this.lblFechaNacimiento2.Name = "lblFechaNacimiento2";
            this.lblFechaNacimiento2.Size = new System.Drawing.Size(71, 20);
            this.lblFechaNacimiento2.TabIndex = 12;
            this.lblFechaNacimiento2.Text = "F. Nac.:";
            // 
            // lblSexo2
            // 
            this.lblSexo2.AutoSize = true;
            this.lblSexo2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSexo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblSexo2.Location = new System.Drawing.Point(36, 201);
            this.lblSexo2.Name = "lblSexo2";
            this.lblSexo2.Size = new System.Drawing.Size(54, 20);
            this.lblSexo2.TabIndex = 9;
            this.lblSexo2.Text = "Sexo:";
            // 
            // lblApellidoMaterno2
            // 
            this.lblApellidoMaterno2.AutoSize = true;
            this.lblApellidoMaterno2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblApellidoMaterno2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblApellidoMaterno2.Location = new System.Drawing.Point(10, 135);
            this.lblApellidoMaterno2.Name = "lblApellidoMaterno2";
            this.lblApellidoMaterno2.Size = new System.Drawing.Size(80, 20);
            this.lblApellidoMaterno2.TabIndex = 5;
            this.lblApellidoMaterno2.Text = "Materno:";
            // 
            // lblApellidoPaterno2
            // 
            this.lblApellidoPaterno2.AutoSize = true;
            this.lblApellidoPaterno2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblApellidoPaterno2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblApellidoPaterno2.Location = new System.Drawing.Point(13, 102);
            this.lblApellidoPaterno2.Name = "lblApellidoPaterno2";
            this.lblApellidoPaterno2.Size = new System.Drawing.Size(77, 20);
            this.lblApellidoPaterno2.TabIndex = 3;
            this.lblApellidoPaterno2.Text = "Paterno:";
            // 
            // ctlSexoDescripcion2
            // 
            this.ctlSexoDescripcion2.AutoSize = true;
            this.ctlSexoDescripcion2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlSexoDescripcion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ctlSexoDescripcion2.Location = new System.Drawing.Point(158, 201);
            this.ctlSexoDescripcion2.Name = "ctlSexoDescripcion2";
            this.ctlSexoDescripcion2.Size = new System.Drawing.Size(78, 20);
            this.ctlSexoDescripcion2.TabIndex = 11;
            this.ctlSexoDescripcion2.Text = "<SEXO>";
            this.ctlSexoDescripcion2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNombres2
            // 
            this.lblNombres2.AutoSize = true;
            this.lblNombres2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombres2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNombres2.Location = new System.Drawing.Point(5, 168);
            this.lblNombres2.Name = "lblNombres2";
            this.lblNombres2.Size = new System.Drawing.Size(85, 20);
            this.lblNombres2.TabIndex = 7;
            this.lblNombres2.Text = "Nombres:";
            // 
            // ctlDocu
            // 
            this.ctlDocu.BackColor = System.Drawing.Color.Ivory;
            this.ctlDocu.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F, System.Drawing.FontStyle.Bold);
            this.ctlDocu.ForeColor = System.Drawing.Color.Red;
            this.ctlDocu.FormattingEnabled = true;
            this.ctlDocu.ItemHeight = 32;
            this.ctlDocu.Items.AddRange(new object[] {
            "DOCUMENTO DE VIAJE"});
            this.ctlDocu.Location = new System.Drawing.Point(0, 2);
            this.ctlDocu.Name = "ctlDocu";
            this.ctlDocu.Size = new System.Drawing.Size(433, 324);
            this.ctlDocu.TabIndex = 0;
            this.ctlDocu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlDocu_KeyDown);
            // 
            // pnlDocuViaje
            // 
            this.pnlDocuViaje.Controls.Add(this.lblTipoNumeDoc2);
            this.pnlDocuViaje.Controls.Add(this.ctlApellidoPaterno2);
            this.pnlDocuViaje.Controls.Add(this.ctlApellidoMaterno2);
            this.pnlDocuViaje.Controls.Add(this.ctlNombres2);
            this.pnlDocuViaje.Controls.Add(this.ctlGenero2);
            this.pnlDocuViaje.Controls.Add(this.ctlFechaNacimiento2);
            this.pnlDocuViaje.Controls.Add(this.ctlNacionalidad2);
            this.pnlDocuViaje.Controls.Add(this.lblNDoc2);
            this.pnlDocuViaje.Controls.Add(this.lblNombres2);
            this.pnlDocuViaje.Controls.Add(this.ctlSexoDescripcion2);
            this.pnlDocuViaje.Controls.Add(this.lblNaciona2);
            this.pnlDocuViaje.Controls.Add(this.lblApellidoPaterno2);
            this.pnlDocuViaje.Controls.Add(this.lblApellidoMaterno2);
            this.pnlDocuViaje.Controls.Add(this.lblSexo2);
            this.pnlDocuViaje.Controls.Add(this.lblFechaNacimiento2);
            this.pnlDocuViaje.Controls.Add(this.lblEdad2);
            this.pnlDocuViaje.Controls.Add(this.ctlNacionalidadDescripcion2);
            this.pnlDocuViaje.Controls.Add(this.ctlEdad2);
            this.pnlDocuViaje.Controls.Add(this.ctlDocu);
            this.pnlDocuViaje.Location = new System.Drawing.Point(436, 69);
            this.pnlDocuViaje.Name = "pnlDocuViaje";
            this.pnlDocuViaje.Size = new System.Drawing.Size(441, 328);
            this.pnlDocuViaje.TabIndex = 2;
            this.pnlDocuViaje.Leave += new System.EventHandler(this.pnlDocuViaje_Leave);
            this.pnlDocuViaje.Enter += new System.EventHandler(this.pnlDocuViaje_Enter);
            // 
            // lblTipoNumeDoc2
            // 
            this.lblTipoNumeDoc2.BackColor = System.Drawing.Color.Ivory;
            this.lblTipoNumeDoc2.BackColorFocus = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc2.Comment = "";
            this.lblTipoNumeDoc2.DisabledBackColor = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc2.DisabledForeColor = System.Drawing.Color.Empty;
            this.lblTipoNumeDoc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.lblTipoNumeDoc2.ForeColor = System.Drawing.Color.Blue;
            this.lblTipoNumeDoc2.Location = new System.Drawing.Point(89, 61);
            this.lblTipoNumeDoc2.Name = "lblTipoNumeDoc2";
            this.lblTipoNumeDoc2.ReadOnly = true;
            this.lblTipoNumeDoc2.Size = new System.Drawing.Size(323, 30);
            this.lblTipoNumeDoc2.TabIndex = 2;
            // 
            // ctlApellidoPaterno2
            // 
            this.ctlApellidoPaterno2.BackColor = System.Drawing.Color.Ivory;
            this.ctlApellidoPaterno2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno2.Comment = "";
            this.ctlApellidoPaterno2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlApellidoPaterno2.ForeColor = System.Drawing.Color.Blue;
            this.ctlApellidoPaterno2.Location = new System.Drawing.Point(89, 97);
            this.ctlApellidoPaterno2.Name = "ctlApellidoPaterno2";
            this.ctlApellidoPaterno2.ReadOnly = true;
            this.ctlApellidoPaterno2.Size = new System.Drawing.Size(323, 30);
            this.ctlApellidoPaterno2.TabIndex = 4;
            // 
            // ctlApellidoMaterno2
            // 
            this.ctlApellidoMaterno2.BackColor = System.Drawing.Color.Ivory;
            this.ctlApellidoMaterno2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno2.Comment = "";
            this.ctlApellidoMaterno2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlApellidoMaterno2.ForeColor = System.Drawing.Color.Blue;
            this.ctlApellidoMaterno2.Location = new System.Drawing.Point(89, 130);
            this.ctlApellidoMaterno2.Name = "ctlApellidoMaterno2";
            this.ctlApellidoMaterno2.ReadOnly = true;
            this.ctlApellidoMaterno2.Size = new System.Drawing.Size(323, 30);
            this.ctlApellidoMaterno2.TabIndex = 6;
            // 
            // ctlNombres2
            // 
            this.ctlNombres2.BackColor = System.Drawing.Color.Ivory;
            this.ctlNombres2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombres2.Comment = "";
            this.ctlNombres2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombres2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombres2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlNombres2.ForeColor = System.Drawing.Color.Blue;
            this.ctlNombres2.Location = new System.Drawing.Point(89, 163);
            this.ctlNombres2.Name = "ctlNombres2";
            this.ctlNombres2.ReadOnly = true;
            this.ctlNombres2.Size = new System.Drawing.Size(323, 30);
            this.ctlNombres2.TabIndex = 8;
            // 
            // ctlGenero2
            // 
            this.ctlGenero2.BackColor = System.Drawing.Color.Ivory;
            this.ctlGenero2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlGenero2.Comment = "";
            this.ctlGenero2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlGenero2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlGenero2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlGenero2.ForeColor = System.Drawing.Color.Blue;
            this.ctlGenero2.Location = new System.Drawing.Point(89, 196);
            this.ctlGenero2.Name = "ctlGenero2";
            this.ctlGenero2.ReadOnly = true;
            this.ctlGenero2.Size = new System.Drawing.Size(64, 30);
            this.ctlGenero2.TabIndex = 10;
            // 
            // ctlFechaNacimiento2
            // 
            this.ctlFechaNacimiento2.BackColor = System.Drawing.Color.Ivory;
            this.ctlFechaNacimiento2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento2.Comment = "";
            this.ctlFechaNacimiento2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlFechaNacimiento2.ForeColor = System.Drawing.Color.Blue;
            this.ctlFechaNacimiento2.Location = new System.Drawing.Point(89, 229);
            this.ctlFechaNacimiento2.Name = "ctlFechaNacimiento2";
            this.ctlFechaNacimiento2.ReadOnly = true;
            this.ctlFechaNacimiento2.Size = new System.Drawing.Size(122, 30);
            this.ctlFechaNacimiento2.TabIndex = 13;
            // 
            // ctlNacionalidad2
            // 
            this.ctlNacionalidad2.BackColor = System.Drawing.Color.Ivory;
            this.ctlNacionalidad2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNacionalidad2.Comment = "";
            this.ctlNacionalidad2.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad2.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.ctlNacionalidad2.ForeColor = System.Drawing.Color.Blue;
            this.ctlNacionalidad2.Location = new System.Drawing.Point(89, 262);
            this.ctlNacionalidad2.Name = "ctlNacionalidad2";
            this.ctlNacionalidad2.ReadOnly = true;
            this.ctlNacionalidad2.Size = new System.Drawing.Size(79, 30);
            this.ctlNacionalidad2.TabIndex = 17;
            // 
            // lblNDoc2
            // 
            this.lblNDoc2.AutoSize = true;
            this.lblNDoc2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNDoc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNDoc2.Location = new System.Drawing.Point(15, 66);
            this.lblNDoc2.Name = "lblNDoc2";
            this.lblNDoc2.Size = new System.Drawing.Size(75, 20);
            this.lblNDoc2.TabIndex = 1;
            this.lblNDoc2.Text = "Nº Doc.:";
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAceptar.Location = new System.Drawing.Point(40, 401);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(98, 48);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnPerNueva
            // 
            this.btnPerNueva.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPerNueva.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPerNueva.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPerNueva.Location = new System.Drawing.Point(730, 401);
            this.btnPerNueva.Name = "btnPerNueva";
            this.btnPerNueva.Size = new System.Drawing.Size(98, 48);
            this.btnPerNueva.TabIndex = 2;
            this.btnPerNueva.Text = "Persona Nueva";
            this.btnPerNueva.UseVisualStyleBackColor = false;
            this.btnPerNueva.Click += new System.EventHandler(this.btnPerNueva_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(626, 450);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Registrar como persona nueva ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(-1, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(509, 36);
            this.label2.TabIndex = 63;
            this.label2.Text = "VALIDANDO DATOS DEL VIAJERO";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 450);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(296, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Continuar con los datos del Servidor SIM";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(1, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(875, 5);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(1, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(875, 5);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // bindingItinerario
            // 
            this.bindingItinerario.DataSource = typeof(Torbeto.Sim.Entidad.Itinerario);
            // 
            // bindingEmpTransporte
            // 
            this.bindingEmpTransporte.DataSource = typeof(Torbeto.Sim.Entidad.EmpTransporte);
            // 
            // FrmValidaDocViaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 476);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlBDDige);
            this.Controls.Add(this.pnlDocuViaje);
            this.Controls.Add(this.btnPerNueva);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 315);
            this.Name = "FrmValidaDocViaje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datos del Viajero";
            this.Load += new System.EventHandler(this.Prueba_Load);
            this.Activated += new System.EventHandler(this.Prueba_Activated);
            this.pnlBDDige.ResumeLayout(false);
            this.pnlBDDige.PerformLayout();
            this.pnlDocuViaje.ResumeLayout(false);
            this.pnlDocuViaje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingItinerario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingEmpTransporte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlBDDige;
        private System.Windows.Forms.BindingSource bindingEmpTransporte;
        private System.Windows.Forms.BindingSource bindingItinerario;
        private System.Windows.Forms.ListBox ctlBDDige;
        private System.Windows.Forms.ListBox ctlDocu;
        private Texto ctlApellidoPaterno;
        private Texto ctlApellidoMaterno;
        private Texto ctlNacionalidad;
        private Texto ctlFechaNacimiento;
        private Texto ctlGenero;
        private Texto ctlNombres;
        private Texto ctlApellidoPaterno2;
        private Texto ctlApellidoMaterno2;
        private Texto ctlNombres2;
        private Texto ctlGenero2;
        private Texto ctlFechaNacimiento2;
        private Texto ctlNacionalidad2;
        private System.Windows.Forms.Label lblNDoc;
        private System.Windows.Forms.Label lblApellidoPaterno;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label lblSexo;
        private System.Windows.Forms.Label lblFechaNacimiento;
        private System.Windows.Forms.Label lblApellidoMaterno;
        private System.Windows.Forms.Label lblNaciona;
        private System.Windows.Forms.Label ctlNacionalidadDescripcion;
        private System.Windows.Forms.Label ctlEdad;
        private System.Windows.Forms.Label lblEdad;
        private System.Windows.Forms.Label ctlSexoDescripcion;
        private System.Windows.Forms.Label lblNDoc2;
        private System.Windows.Forms.Label lblApellidoPaterno2;
        private System.Windows.Forms.Label lblNombres2;
        private System.Windows.Forms.Label lblSexo2;
        private System.Windows.Forms.Label lblFechaNacimiento2;
        private System.Windows.Forms.Label lblApellidoMaterno2;
        private System.Windows.Forms.Label lblNaciona2;
        private System.Windows.Forms.Label ctlNacionalidadDescripcion2;
        private System.Windows.Forms.Label ctlEdad2;
        private System.Windows.Forms.Label lblEdad2;
        private System.Windows.Forms.Label ctlSexoDescripcion2;
        private System.Windows.Forms.Panel pnlDocuViaje;
        private Texto lblTipoNumeDoc;
        private Texto lblTipoNumeDoc2;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnPerNueva;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
