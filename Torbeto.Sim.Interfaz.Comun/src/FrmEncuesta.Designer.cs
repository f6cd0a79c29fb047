namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmEncuesta
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEncuesta));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanSolicitante = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.LblIdDocumento = new System.Windows.Forms.Label();
            this.LblNacimiento = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.LblDocumento = new System.Windows.Forms.Label();
            this.LblPais = new System.Windows.Forms.Label();
            this.LblNombreCompleto = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.CboTipoViaViajero = new System.Windows.Forms.ComboBox();
            this.PanDireccion = new System.Windows.Forms.Panel();
            this.LblUbigeo = new System.Windows.Forms.Label();
            this.TxtUbigeo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtDireccionFinal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtKmViajero = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TxtLoteViajero = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TxtMzViajero = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TxtPisoViajero = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TxtInteriorViajero = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtNumeroViajero = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtNombreZonaViajero = new System.Windows.Forms.TextBox();
            this.CboTipoZonaViajero = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtNombreViaViajero = new System.Windows.Forms.TextBox();
            this.BtnSalir = new System.Windows.Forms.Button();
            this.BtnGuarda = new System.Windows.Forms.Button();
            this.PanDatoExtra = new System.Windows.Forms.Panel();
            this.ChkAislamiento = new System.Windows.Forms.CheckBox();
            this.TxtCelular = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TxtEmail = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PanPregunta01 = new System.Windows.Forms.Panel();
            this.BtnAgregar = new System.Windows.Forms.Button();
            this.LblPaisOrigen = new System.Windows.Forms.Label();
            this.TxtPaisOrigen = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.PanGrid = new System.Windows.Forms.Panel();
            this.DgConocido = new System.Windows.Forms.DataGridView();
            this.sIdPais = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombrePais = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblPreRegistro = new System.Windows.Forms.Label();
            this.PanSolicitante.SuspendLayout();
            this.PanDireccion.SuspendLayout();
            this.PanDatoExtra.SuspendLayout();
            this.PanPregunta01.SuspendLayout();
            this.PanGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgConocido)).BeginInit();
            this.SuspendLayout();
            // 
            // PanSolicitante
            // 
            this.PanSolicitante.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanSolicitante.Controls.Add(this.label20);
            this.PanSolicitante.Controls.Add(this.LblIdDocumento);
            this.PanSolicitante.Controls.Add(this.LblNacimiento);
            this.PanSolicitante.Controls.Add(this.label13);
            this.PanSolicitante.Controls.Add(this.label12);
            this.PanSolicitante.Controls.Add(this.LblDocumento);
            this.PanSolicitante.Controls.Add(this.LblPais);
            this.PanSolicitante.Controls.Add(this.LblNombreCompleto);
            this.PanSolicitante.Controls.Add(this.label10);
            this.PanSolicitante.Controls.Add(this.label9);
            this.PanSolicitante.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSolicitante.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanSolicitante.Location = new System.Drawing.Point(0, 0);
            this.PanSolicitante.Name = "PanSolicitante";
            this.PanSolicitante.Size = new System.Drawing.Size(1065, 58);
            this.PanSolicitante.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(622, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 16);
            this.label20.TabIndex = 89;
            this.label20.Text = "Número:";
            // 
            // LblIdDocumento
            // 
            this.LblIdDocumento.AutoSize = true;
            this.LblIdDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIdDocumento.Location = new System.Drawing.Point(714, 8);
            this.LblIdDocumento.Name = "LblIdDocumento";
            this.LblIdDocumento.Size = new System.Drawing.Size(86, 16);
            this.LblIdDocumento.TabIndex = 88;
            this.LblIdDocumento.Text = "Documento";
            // 
            // LblNacimiento
            // 
            this.LblNacimiento.AutoSize = true;
            this.LblNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNacimiento.Location = new System.Drawing.Point(472, 33);
            this.LblNacimiento.Name = "LblNacimiento";
            this.LblNacimiento.Size = new System.Drawing.Size(86, 16);
            this.LblNacimiento.TabIndex = 87;
            this.LblNacimiento.Text = "Nacimiento";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(306, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(167, 16);
            this.label13.TabIndex = 86;
            this.label13.Text = "Fecha de Nacimiento : ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(622, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 16);
            this.label12.TabIndex = 85;
            this.label12.Text = "Documento:";
            // 
            // LblDocumento
            // 
            this.LblDocumento.AutoSize = true;
            this.LblDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDocumento.Location = new System.Drawing.Point(714, 33);
            this.LblDocumento.Name = "LblDocumento";
            this.LblDocumento.Size = new System.Drawing.Size(86, 16);
            this.LblDocumento.TabIndex = 84;
            this.LblDocumento.Text = "Documento";
            // 
            // LblPais
            // 
            this.LblPais.AutoSize = true;
            this.LblPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPais.Location = new System.Drawing.Point(132, 33);
            this.LblPais.Name = "LblPais";
            this.LblPais.Size = new System.Drawing.Size(0, 16);
            this.LblPais.TabIndex = 82;
            // 
            // LblNombreCompleto
            // 
            this.LblNombreCompleto.AutoSize = true;
            this.LblNombreCompleto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNombreCompleto.Location = new System.Drawing.Point(173, 8);
            this.LblNombreCompleto.Name = "LblNombreCompleto";
            this.LblNombreCompleto.Size = new System.Drawing.Size(153, 16);
            this.LblNombreCompleto.TabIndex = 81;
            this.LblNombreCompleto.Text = "Nombres y Apellidos";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(12, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 16);
            this.label10.TabIndex = 80;
            this.label10.Text = "Nacionalidad : ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(11, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(165, 16);
            this.label9.TabIndex = 79;
            this.label9.Text = "Nombres y Apellidos : ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(9, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 16);
            this.label14.TabIndex = 82;
            this.label14.Text = "Tipo Vía";
            // 
            // CboTipoViaViajero
            // 
            this.CboTipoViaViajero.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CboTipoViaViajero.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CboTipoViaViajero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoViaViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoViaViajero.FormattingEnabled = true;
            this.CboTipoViaViajero.Location = new System.Drawing.Point(91, 33);
            this.CboTipoViaViajero.Name = "CboTipoViaViajero";
            this.CboTipoViaViajero.Size = new System.Drawing.Size(239, 24);
            this.CboTipoViaViajero.TabIndex = 1;
            this.CboTipoViaViajero.TabStop = false;
            this.CboTipoViaViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboTipoViaViajero_KeyDown);
            // 
            // PanDireccion
            // 
            this.PanDireccion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanDireccion.Controls.Add(this.LblUbigeo);
            this.PanDireccion.Controls.Add(this.TxtUbigeo);
            this.PanDireccion.Controls.Add(this.label2);
            this.PanDireccion.Controls.Add(this.TxtDireccionFinal);
            this.PanDireccion.Controls.Add(this.label1);
            this.PanDireccion.Controls.Add(this.TxtKmViajero);
            this.PanDireccion.Controls.Add(this.label19);
            this.PanDireccion.Controls.Add(this.TxtLoteViajero);
            this.PanDireccion.Controls.Add(this.label18);
            this.PanDireccion.Controls.Add(this.TxtMzViajero);
            this.PanDireccion.Controls.Add(this.label17);
            this.PanDireccion.Controls.Add(this.TxtPisoViajero);
            this.PanDireccion.Controls.Add(this.label16);
            this.PanDireccion.Controls.Add(this.TxtInteriorViajero);
            this.PanDireccion.Controls.Add(this.label15);
            this.PanDireccion.Controls.Add(this.TxtNumeroViajero);
            this.PanDireccion.Controls.Add(this.label11);
            this.PanDireccion.Controls.Add(this.TxtNombreZonaViajero);
            this.PanDireccion.Controls.Add(this.CboTipoZonaViajero);
            this.PanDireccion.Controls.Add(this.label8);
            this.PanDireccion.Controls.Add(this.TxtNombreViaViajero);
            this.PanDireccion.Controls.Add(this.CboTipoViaViajero);
            this.PanDireccion.Controls.Add(this.label14);
            this.PanDireccion.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanDireccion.Location = new System.Drawing.Point(0, 58);
            this.PanDireccion.Name = "PanDireccion";
            this.PanDireccion.Size = new System.Drawing.Size(1065, 125);
            this.PanDireccion.TabIndex = 0;
            // 
            // LblUbigeo
            // 
            this.LblUbigeo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblUbigeo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUbigeo.Location = new System.Drawing.Point(233, 5);
            this.LblUbigeo.Name = "LblUbigeo";
            this.LblUbigeo.Size = new System.Drawing.Size(807, 22);
            this.LblUbigeo.TabIndex = 102;
            this.LblUbigeo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtUbigeo
            // 
            this.TxtUbigeo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtUbigeo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtUbigeo.Location = new System.Drawing.Point(91, 5);
            this.TxtUbigeo.MaxLength = 6;
            this.TxtUbigeo.Name = "TxtUbigeo";
            this.TxtUbigeo.Size = new System.Drawing.Size(121, 22);
            this.TxtUbigeo.TabIndex = 0;
            this.TxtUbigeo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtUbigeo.TextChanged += new System.EventHandler(this.TxtUbigeo_TextChanged);
            this.TxtUbigeo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtUbigeo_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 16);
            this.label2.TabIndex = 101;
            this.label2.Text = "Ubigeo";
            // 
            // TxtDireccionFinal
            // 
            this.TxtDireccionFinal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtDireccionFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDireccionFinal.Location = new System.Drawing.Point(91, 93);
            this.TxtDireccionFinal.MaxLength = 300;
            this.TxtDireccionFinal.Name = "TxtDireccionFinal";
            this.TxtDireccionFinal.Size = new System.Drawing.Size(949, 22);
            this.TxtDireccionFinal.TabIndex = 11;
            this.TxtDireccionFinal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtDireccionFinal_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 99;
            this.label1.Text = "Dirección";
            // 
            // TxtKmViajero
            // 
            this.TxtKmViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtKmViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtKmViajero.Location = new System.Drawing.Point(988, 64);
            this.TxtKmViajero.MaxLength = 10;
            this.TxtKmViajero.Name = "TxtKmViajero";
            this.TxtKmViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtKmViajero.TabIndex = 10;
            this.TxtKmViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKmViajero_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(946, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 16);
            this.label19.TabIndex = 97;
            this.label19.Text = "Km";
            // 
            // TxtLoteViajero
            // 
            this.TxtLoteViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLoteViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtLoteViajero.Location = new System.Drawing.Point(889, 64);
            this.TxtLoteViajero.MaxLength = 10;
            this.TxtLoteViajero.Name = "TxtLoteViajero";
            this.TxtLoteViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtLoteViajero.TabIndex = 9;
            this.TxtLoteViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtLoteViajero_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(831, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 16);
            this.label18.TabIndex = 95;
            this.label18.Text = "Lote";
            // 
            // TxtMzViajero
            // 
            this.TxtMzViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMzViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMzViajero.Location = new System.Drawing.Point(773, 64);
            this.TxtMzViajero.MaxLength = 10;
            this.TxtMzViajero.Name = "TxtMzViajero";
            this.TxtMzViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtMzViajero.TabIndex = 8;
            this.TxtMzViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtMzViajero_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(710, 67);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 16);
            this.label17.TabIndex = 93;
            this.label17.Text = "Mz";
            // 
            // TxtPisoViajero
            // 
            this.TxtPisoViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPisoViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPisoViajero.Location = new System.Drawing.Point(988, 33);
            this.TxtPisoViajero.MaxLength = 10;
            this.TxtPisoViajero.Name = "TxtPisoViajero";
            this.TxtPisoViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtPisoViajero.TabIndex = 5;
            this.TxtPisoViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPisoViajero_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(946, 36);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 16);
            this.label16.TabIndex = 91;
            this.label16.Text = "Piso";
            // 
            // TxtInteriorViajero
            // 
            this.TxtInteriorViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtInteriorViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInteriorViajero.Location = new System.Drawing.Point(889, 33);
            this.TxtInteriorViajero.MaxLength = 10;
            this.TxtInteriorViajero.Name = "TxtInteriorViajero";
            this.TxtInteriorViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtInteriorViajero.TabIndex = 4;
            this.TxtInteriorViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtInteriorViajero_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(830, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 16);
            this.label15.TabIndex = 89;
            this.label15.Text = "Interior";
            // 
            // TxtNumeroViajero
            // 
            this.TxtNumeroViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNumeroViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNumeroViajero.Location = new System.Drawing.Point(773, 33);
            this.TxtNumeroViajero.MaxLength = 10;
            this.TxtNumeroViajero.Name = "TxtNumeroViajero";
            this.TxtNumeroViajero.Size = new System.Drawing.Size(52, 22);
            this.TxtNumeroViajero.TabIndex = 3;
            this.TxtNumeroViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNumeroViajero_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(708, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 16);
            this.label11.TabIndex = 87;
            this.label11.Text = "Número";
            // 
            // TxtNombreZonaViajero
            // 
            this.TxtNombreZonaViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombreZonaViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombreZonaViajero.Location = new System.Drawing.Point(336, 64);
            this.TxtNombreZonaViajero.MaxLength = 100;
            this.TxtNombreZonaViajero.Name = "TxtNombreZonaViajero";
            this.TxtNombreZonaViajero.Size = new System.Drawing.Size(368, 22);
            this.TxtNombreZonaViajero.TabIndex = 7;
            this.TxtNombreZonaViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNombreZonaViajero_KeyDown);
            // 
            // CboTipoZonaViajero
            // 
            this.CboTipoZonaViajero.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CboTipoZonaViajero.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CboTipoZonaViajero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoZonaViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoZonaViajero.FormattingEnabled = true;
            this.CboTipoZonaViajero.Location = new System.Drawing.Point(91, 63);
            this.CboTipoZonaViajero.Name = "CboTipoZonaViajero";
            this.CboTipoZonaViajero.Size = new System.Drawing.Size(239, 24);
            this.CboTipoZonaViajero.TabIndex = 6;
            this.CboTipoZonaViajero.TabStop = false;
            this.CboTipoZonaViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboTipoZonaViajero_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 16);
            this.label8.TabIndex = 85;
            this.label8.Text = "Tipo Zona";
            // 
            // TxtNombreViaViajero
            // 
            this.TxtNombreViaViajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombreViaViajero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombreViaViajero.Location = new System.Drawing.Point(336, 33);
            this.TxtNombreViaViajero.MaxLength = 100;
            this.TxtNombreViaViajero.Name = "TxtNombreViaViajero";
            this.TxtNombreViaViajero.Size = new System.Drawing.Size(368, 22);
            this.TxtNombreViaViajero.TabIndex = 2;
            this.TxtNombreViaViajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNombreViaViajero_KeyDown);
            // 
            // BtnSalir
            // 
            this.BtnSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSalir.FlatAppearance.BorderColor = System.Drawing.Color.Cyan;
            this.BtnSalir.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSalir.ForeColor = System.Drawing.Color.Black;
            this.BtnSalir.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.xSalir;
            this.BtnSalir.Location = new System.Drawing.Point(967, 459);
            this.BtnSalir.Name = "BtnSalir";
            this.BtnSalir.Size = new System.Drawing.Size(73, 53);
            this.BtnSalir.TabIndex = 4;
            this.BtnSalir.Text = "&Salir";
            this.BtnSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnSalir.UseVisualStyleBackColor = true;
            this.BtnSalir.Click += new System.EventHandler(this.BtnSalir_Click);
            // 
            // BtnGuarda
            // 
            this.BtnGuarda.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGuarda.ForeColor = System.Drawing.Color.Black;
            this.BtnGuarda.Image = ((System.Drawing.Image)(resources.GetObject("BtnGuarda.Image")));
            this.BtnGuarda.Location = new System.Drawing.Point(887, 459);
            this.BtnGuarda.Name = "BtnGuarda";
            this.BtnGuarda.Size = new System.Drawing.Size(73, 53);
            this.BtnGuarda.TabIndex = 3;
            this.BtnGuarda.Text = "&Guardar";
            this.BtnGuarda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnGuarda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtnGuarda.UseVisualStyleBackColor = true;
            this.BtnGuarda.Click += new System.EventHandler(this.BtnGuarda_Click);
            // 
            // PanDatoExtra
            // 
            this.PanDatoExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanDatoExtra.Controls.Add(this.ChkAislamiento);
            this.PanDatoExtra.Controls.Add(this.TxtCelular);
            this.PanDatoExtra.Controls.Add(this.label26);
            this.PanDatoExtra.Controls.Add(this.TxtEmail);
            this.PanDatoExtra.Controls.Add(this.label28);
            this.PanDatoExtra.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDatoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanDatoExtra.Location = new System.Drawing.Point(0, 183);
            this.PanDatoExtra.Name = "PanDatoExtra";
            this.PanDatoExtra.Size = new System.Drawing.Size(1065, 38);
            this.PanDatoExtra.TabIndex = 1;
            // 
            // ChkAislamiento
            // 
            this.ChkAislamiento.AutoSize = true;
            this.ChkAislamiento.Location = new System.Drawing.Point(733, 6);
            this.ChkAislamiento.Name = "ChkAislamiento";
            this.ChkAislamiento.Size = new System.Drawing.Size(295, 20);
            this.ChkAislamiento.TabIndex = 2;
            this.ChkAislamiento.Text = "Aislamiento Domiciliario (Reino Unido)";
            this.ChkAislamiento.UseVisualStyleBackColor = true;
            // 
            // TxtCelular
            // 
            this.TxtCelular.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCelular.Location = new System.Drawing.Point(528, 7);
            this.TxtCelular.MaxLength = 15;
            this.TxtCelular.Name = "TxtCelular";
            this.TxtCelular.Size = new System.Drawing.Size(176, 22);
            this.TxtCelular.TabIndex = 1;
            this.TxtCelular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCelular_KeyDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(468, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(57, 16);
            this.label26.TabIndex = 87;
            this.label26.Text = "Celular";
            // 
            // TxtEmail
            // 
            this.TxtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtEmail.Location = new System.Drawing.Point(91, 7);
            this.TxtEmail.MaxLength = 150;
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(368, 22);
            this.TxtEmail.TabIndex = 0;
            this.TxtEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtEmail_KeyDown);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(9, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 16);
            this.label28.TabIndex = 82;
            this.label28.Text = "Email";
            // 
            // PanPregunta01
            // 
            this.PanPregunta01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanPregunta01.Controls.Add(this.BtnAgregar);
            this.PanPregunta01.Controls.Add(this.LblPaisOrigen);
            this.PanPregunta01.Controls.Add(this.TxtPaisOrigen);
            this.PanPregunta01.Controls.Add(this.label21);
            this.PanPregunta01.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanPregunta01.Location = new System.Drawing.Point(0, 221);
            this.PanPregunta01.Name = "PanPregunta01";
            this.PanPregunta01.Size = new System.Drawing.Size(1065, 39);
            this.PanPregunta01.TabIndex = 2;
            // 
            // BtnAgregar
            // 
            this.BtnAgregar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAgregar.Image = ((System.Drawing.Image)(resources.GetObject("BtnAgregar.Image")));
            this.BtnAgregar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnAgregar.Location = new System.Drawing.Point(326, 5);
            this.BtnAgregar.Name = "BtnAgregar";
            this.BtnAgregar.Size = new System.Drawing.Size(91, 28);
            this.BtnAgregar.TabIndex = 1;
            this.BtnAgregar.Text = "&Agregar";
            this.BtnAgregar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnAgregar.UseVisualStyleBackColor = true;
            this.BtnAgregar.Click += new System.EventHandler(this.BtnAgregar_Click);
            // 
            // LblPaisOrigen
            // 
            this.LblPaisOrigen.AutoSize = true;
            this.LblPaisOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPaisOrigen.Location = new System.Drawing.Point(165, 11);
            this.LblPaisOrigen.Name = "LblPaisOrigen";
            this.LblPaisOrigen.Size = new System.Drawing.Size(0, 16);
            this.LblPaisOrigen.TabIndex = 102;
            // 
            // TxtPaisOrigen
            // 
            this.TxtPaisOrigen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPaisOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaisOrigen.Location = new System.Drawing.Point(108, 8);
            this.TxtPaisOrigen.MaxLength = 3;
            this.TxtPaisOrigen.Name = "TxtPaisOrigen";
            this.TxtPaisOrigen.Size = new System.Drawing.Size(52, 22);
            this.TxtPaisOrigen.TabIndex = 0;
            this.TxtPaisOrigen.TextChanged += new System.EventHandler(this.TxtPaisOrigen_TextChanged);
            this.TxtPaisOrigen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPaisOrigen_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(12, 11);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 16);
            this.label21.TabIndex = 101;
            this.label21.Text = "País Escala";
            // 
            // PanGrid
            // 
            this.PanGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanGrid.Controls.Add(this.DgConocido);
            this.PanGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanGrid.Location = new System.Drawing.Point(0, 260);
            this.PanGrid.Name = "PanGrid";
            this.PanGrid.Size = new System.Drawing.Size(1065, 194);
            this.PanGrid.TabIndex = 9;
            // 
            // DgConocido
            // 
            this.DgConocido.AllowUserToAddRows = false;
            this.DgConocido.AllowUserToDeleteRows = false;
            this.DgConocido.AllowUserToResizeColumns = false;
            this.DgConocido.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.DgConocido.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgConocido.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgConocido.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgConocido.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgConocido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgConocido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIdPais,
            this.NombrePais});
            this.DgConocido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgConocido.Location = new System.Drawing.Point(0, 0);
            this.DgConocido.MultiSelect = false;
            this.DgConocido.Name = "DgConocido";
            this.DgConocido.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgConocido.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgConocido.RowHeadersVisible = false;
            this.DgConocido.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgConocido.Size = new System.Drawing.Size(1063, 192);
            this.DgConocido.TabIndex = 0;
            this.DgConocido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgConocido_KeyDown);
            // 
            // sIdPais
            // 
            this.sIdPais.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPais.HeaderText = "Código";
            this.sIdPais.Name = "sIdPais";
            this.sIdPais.ReadOnly = true;
            this.sIdPais.Width = 77;
            // 
            // NombrePais
            // 
            this.NombrePais.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NombrePais.HeaderText = "Nombre País";
            this.NombrePais.Name = "NombrePais";
            this.NombrePais.ReadOnly = true;
            this.NombrePais.Width = 115;
            // 
            // LblPreRegistro
            // 
            this.LblPreRegistro.AutoSize = true;
            this.LblPreRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPreRegistro.ForeColor = System.Drawing.Color.Blue;
            this.LblPreRegistro.Location = new System.Drawing.Point(11, 473);
            this.LblPreRegistro.Name = "LblPreRegistro";
            this.LblPreRegistro.Size = new System.Drawing.Size(201, 24);
            this.LblPreRegistro.TabIndex = 81;
            this.LblPreRegistro.Text = "SIN PRE-REGISTRO";
            // 
            // FrmEncuesta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1065, 523);
            this.ControlBox = false;
            this.Controls.Add(this.LblPreRegistro);
            this.Controls.Add(this.PanGrid);
            this.Controls.Add(this.PanPregunta01);
            this.Controls.Add(this.PanDatoExtra);
            this.Controls.Add(this.BtnSalir);
            this.Controls.Add(this.BtnGuarda);
            this.Controls.Add(this.PanDireccion);
            this.Controls.Add(this.PanSolicitante);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEncuesta";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nota Informativa";
            this.Load += new System.EventHandler(this.FrmEncuesta_Load);
            this.PanSolicitante.ResumeLayout(false);
            this.PanSolicitante.PerformLayout();
            this.PanDireccion.ResumeLayout(false);
            this.PanDireccion.PerformLayout();
            this.PanDatoExtra.ResumeLayout(false);
            this.PanDatoExtra.PerformLayout();
            this.PanPregunta01.ResumeLayout(false);
            this.PanPregunta01.PerformLayout();
            this.PanGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgConocido)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ComboBox CboTipoViaViajero;
        private System.Windows.Forms.Panel PanDireccion;
        internal System.Windows.Forms.Button BtnSalir;
        internal System.Windows.Forms.Button BtnGuarda;
        private System.Windows.Forms.Label LblIdDocumento;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel PanDatoExtra;
        private System.Windows.Forms.TextBox TxtKmViajero;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TxtLoteViajero;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TxtMzViajero;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TxtPisoViajero;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TxtInteriorViajero;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TxtNumeroViajero;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TxtNombreZonaViajero;
        internal System.Windows.Forms.ComboBox CboTipoZonaViajero;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtNombreViaViajero;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel PanSolicitante;
        private System.Windows.Forms.Label LblNacimiento;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LblDocumento;
        private System.Windows.Forms.Label LblPais;
        private System.Windows.Forms.Label LblNombreCompleto;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtCelular;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox TxtEmail;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel PanPregunta01;
        private System.Windows.Forms.CheckBox ChkAislamiento;
        private System.Windows.Forms.Panel PanGrid;
        internal System.Windows.Forms.DataGridView DgConocido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPais;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombrePais;
        protected System.Windows.Forms.Button BtnAgregar;
        private System.Windows.Forms.Label LblPaisOrigen;
        private System.Windows.Forms.TextBox TxtPaisOrigen;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TxtDireccionFinal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblPreRegistro;
        private System.Windows.Forms.Label LblUbigeo;
        private System.Windows.Forms.TextBox TxtUbigeo;
        private System.Windows.Forms.Label label2;
    }
}
