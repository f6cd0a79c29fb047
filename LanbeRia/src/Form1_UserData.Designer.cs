namespace LanbeRia
{
    partial class Form1_UserData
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1_UserData));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSurname = new System.Windows.Forms.TextBox();
            this.lstScannedObjects = new System.Windows.Forms.CheckedListBox();
            this.btnAcquire = new System.Windows.Forms.Button();
            this.TouchScreenTimer = new System.Windows.Forms.Timer(this.components);
            this.popAcquireItemMenu = new System.Windows.Forms.ContextMenu();
            this.mnuViewItem = new System.Windows.Forms.MenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.chkSlaps = new System.Windows.Forms.CheckBox();
            this.grpObjects = new System.Windows.Forms.GroupBox();
            this.chkPalms = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpMissingFingers = new System.Windows.Forms.GroupBox();
            this.chkIzquierda = new System.Windows.Forms.CheckBox();
            this.chkDerecha = new System.Windows.Forms.CheckBox();
            this.chkMissingRightLittle = new System.Windows.Forms.CheckBox();
            this.chkMissingRightRing = new System.Windows.Forms.CheckBox();
            this.chkMissingRightMiddle = new System.Windows.Forms.CheckBox();
            this.chkMissingRightIndex = new System.Windows.Forms.CheckBox();
            this.chkMissingRightThumb = new System.Windows.Forms.CheckBox();
            this.chkMissingLeftThumb = new System.Windows.Forms.CheckBox();
            this.chkMissingLeftIndex = new System.Windows.Forms.CheckBox();
            this.chkMissingLeftMiddle = new System.Windows.Forms.CheckBox();
            this.chkMissingLeftRing = new System.Windows.Forms.CheckBox();
            this.chkMissingLeftLittle = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabFlatFingerprints = new System.Windows.Forms.TabPage();
            this.tableLPFlat = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pboxRightFlatLittle = new System.Windows.Forms.PictureBox();
            this.pboxRightFlatThumb = new System.Windows.Forms.PictureBox();
            this.pboxRightFlatRing = new System.Windows.Forms.PictureBox();
            this.pboxLeftFlatLittle = new System.Windows.Forms.PictureBox();
            this.pboxRightFlatMiddle = new System.Windows.Forms.PictureBox();
            this.pboxLeftFlatThumb = new System.Windows.Forms.PictureBox();
            this.pboxRightFlatIndex = new System.Windows.Forms.PictureBox();
            this.pboxLeftFlatRing = new System.Windows.Forms.PictureBox();
            this.pboxLeftFlatIndex = new System.Windows.Forms.PictureBox();
            this.pboxLeftFlatMiddle = new System.Windows.Forms.PictureBox();
            this.tabSlaps = new System.Windows.Forms.TabPage();
            this.tableLPSlaps = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblLeftFourFingers = new System.Windows.Forms.Label();
            this.pboxLeftFourFingers = new System.Windows.Forms.PictureBox();
            this.pboxTwoThumbs = new System.Windows.Forms.PictureBox();
            this.pboxRightFourFingers = new System.Windows.Forms.PictureBox();
            this.lblRightFourFingers = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpObjects.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpMissingFingers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabFlatFingerprints.SuspendLayout();
            this.tableLPFlat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatLittle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatLittle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatMiddle)).BeginInit();
            this.tabSlaps.SuspendLayout();
            this.tableLPSlaps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFourFingers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTwoThumbs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFourFingers)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Trámite :";
            // 
            // txtSurname
            // 
            this.txtSurname.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSurname.Location = new System.Drawing.Point(75, 23);
            this.txtSurname.Margin = new System.Windows.Forms.Padding(2);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new System.Drawing.Size(187, 21);
            this.txtSurname.TabIndex = 0;
            // 
            // lstScannedObjects
            // 
            this.lstScannedObjects.CheckOnClick = true;
            this.lstScannedObjects.FormattingEnabled = true;
            this.lstScannedObjects.Location = new System.Drawing.Point(99, 108);
            this.lstScannedObjects.Name = "lstScannedObjects";
            this.lstScannedObjects.Size = new System.Drawing.Size(115, 20);
            this.lstScannedObjects.TabIndex = 7;
            this.lstScannedObjects.Visible = false;
            // 
            // btnAcquire
            // 
            this.btnAcquire.Location = new System.Drawing.Point(6, 12);
            this.btnAcquire.Name = "btnAcquire";
            this.btnAcquire.Size = new System.Drawing.Size(280, 55);
            this.btnAcquire.TabIndex = 6;
            this.btnAcquire.Text = "Iniciar captura  de imagenes";
            this.btnAcquire.UseVisualStyleBackColor = true;
            this.btnAcquire.Click += new System.EventHandler(this.btnAcquire_Click);
            // 
            // TouchScreenTimer
            // 
            this.TouchScreenTimer.Tick += new System.EventHandler(this.TouchScreenTimer_Tick);
            // 
            // popAcquireItemMenu
            // 
            this.popAcquireItemMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewItem});
            this.popAcquireItemMenu.Popup += new System.EventHandler(this.popAcquireItemMenu_Popup);
            // 
            // mnuViewItem
            // 
            this.mnuViewItem.Index = 0;
            this.mnuViewItem.Text = "Ver imagen";
            this.mnuViewItem.Click += new System.EventHandler(this.mnuViewItem_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(939, 688);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(167, 33);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Location = new System.Drawing.Point(796, 688);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(137, 33);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Aceptar";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.ImageKey = "Config.bmp";
            this.btnConfig.ImageList = this.imageList;
            this.btnConfig.Location = new System.Drawing.Point(6, 688);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(188, 33);
            this.btnConfig.TabIndex = 14;
            this.btnConfig.Text = "Configuración de DS84";
            this.btnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "Config.bmp");
            // 
            // chkSlaps
            // 
            this.chkSlaps.AutoSize = true;
            this.chkSlaps.Checked = true;
            this.chkSlaps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSlaps.Location = new System.Drawing.Point(34, 20);
            this.chkSlaps.Margin = new System.Windows.Forms.Padding(2);
            this.chkSlaps.Name = "chkSlaps";
            this.chkSlaps.Size = new System.Drawing.Size(67, 19);
            this.chkSlaps.TabIndex = 15;
            this.chkSlaps.Text = "Grupos";
            this.chkSlaps.UseVisualStyleBackColor = true;
            // 
            // grpObjects
            // 
            this.grpObjects.Controls.Add(this.chkPalms);
            this.grpObjects.Controls.Add(this.chkSlaps);
            this.grpObjects.Location = new System.Drawing.Point(19, 45);
            this.grpObjects.Name = "grpObjects";
            this.grpObjects.Size = new System.Drawing.Size(192, 68);
            this.grpObjects.TabIndex = 16;
            this.grpObjects.TabStop = false;
            this.grpObjects.Text = "Objetos a obtener";
            this.grpObjects.Visible = false;
            // 
            // chkPalms
            // 
            this.chkPalms.AutoSize = true;
            this.chkPalms.Checked = true;
            this.chkPalms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPalms.Location = new System.Drawing.Point(34, 40);
            this.chkPalms.Margin = new System.Windows.Forms.Padding(2);
            this.chkPalms.Name = "chkPalms";
            this.chkPalms.Size = new System.Drawing.Size(69, 19);
            this.chkPalms.TabIndex = 18;
            this.chkPalms.Text = "Palmas";
            this.chkPalms.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSurname);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(591, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 61);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // grpMissingFingers
            // 
            this.grpMissingFingers.Controls.Add(this.chkIzquierda);
            this.grpMissingFingers.Controls.Add(this.chkDerecha);
            this.grpMissingFingers.Controls.Add(this.chkMissingRightLittle);
            this.grpMissingFingers.Controls.Add(this.chkMissingRightRing);
            this.grpMissingFingers.Controls.Add(this.chkMissingRightMiddle);
            this.grpMissingFingers.Controls.Add(this.chkMissingRightIndex);
            this.grpMissingFingers.Controls.Add(this.chkMissingRightThumb);
            this.grpMissingFingers.Controls.Add(this.chkMissingLeftThumb);
            this.grpMissingFingers.Controls.Add(this.chkMissingLeftIndex);
            this.grpMissingFingers.Controls.Add(this.chkMissingLeftMiddle);
            this.grpMissingFingers.Controls.Add(this.chkMissingLeftRing);
            this.grpMissingFingers.Controls.Add(this.chkMissingLeftLittle);
            this.grpMissingFingers.Controls.Add(this.pictureBox1);
            this.grpMissingFingers.Controls.Add(this.lstScannedObjects);
            this.grpMissingFingers.Controls.Add(this.grpObjects);
            this.grpMissingFingers.Location = new System.Drawing.Point(877, 4);
            this.grpMissingFingers.Name = "grpMissingFingers";
            this.grpMissingFingers.Size = new System.Drawing.Size(226, 179);
            this.grpMissingFingers.TabIndex = 20;
            this.grpMissingFingers.TabStop = false;
            this.grpMissingFingers.Text = "Huellas faltantes";
            // 
            // chkIzquierda
            // 
            this.chkIzquierda.AutoSize = true;
            this.chkIzquierda.Location = new System.Drawing.Point(19, 147);
            this.chkIzquierda.Margin = new System.Windows.Forms.Padding(2);
            this.chkIzquierda.Name = "chkIzquierda";
            this.chkIzquierda.Size = new System.Drawing.Size(76, 19);
            this.chkIzquierda.TabIndex = 19;
            this.chkIzquierda.Text = "Izquierda";
            this.toolTip.SetToolTip(this.chkIzquierda, "Marcar la mano izquierda como faltante");
            this.chkIzquierda.UseVisualStyleBackColor = true;
            this.chkIzquierda.CheckedChanged += new System.EventHandler(this.chkIzquierda_CheckedChanged);
            // 
            // chkDerecha
            // 
            this.chkDerecha.AutoSize = true;
            this.chkDerecha.Location = new System.Drawing.Point(128, 147);
            this.chkDerecha.Margin = new System.Windows.Forms.Padding(2);
            this.chkDerecha.Name = "chkDerecha";
            this.chkDerecha.Size = new System.Drawing.Size(73, 19);
            this.chkDerecha.TabIndex = 20;
            this.chkDerecha.Text = "Derecha";
            this.toolTip.SetToolTip(this.chkDerecha, "Marcar la mano derecha como faltante");
            this.chkDerecha.UseVisualStyleBackColor = true;
            this.chkDerecha.CheckedChanged += new System.EventHandler(this.chkDerecha_CheckedChanged);
            // 
            // chkMissingRightLittle
            // 
            this.chkMissingRightLittle.AutoSize = true;
            this.chkMissingRightLittle.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingRightLittle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingRightLittle.Location = new System.Drawing.Point(181, 55);
            this.chkMissingRightLittle.Name = "chkMissingRightLittle";
            this.chkMissingRightLittle.Size = new System.Drawing.Size(12, 11);
            this.chkMissingRightLittle.TabIndex = 10;
            this.chkMissingRightLittle.UseVisualStyleBackColor = false;
            // 
            // chkMissingRightRing
            // 
            this.chkMissingRightRing.AutoSize = true;
            this.chkMissingRightRing.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingRightRing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingRightRing.Location = new System.Drawing.Point(167, 33);
            this.chkMissingRightRing.Name = "chkMissingRightRing";
            this.chkMissingRightRing.Size = new System.Drawing.Size(12, 11);
            this.chkMissingRightRing.TabIndex = 9;
            this.chkMissingRightRing.UseVisualStyleBackColor = false;
            // 
            // chkMissingRightMiddle
            // 
            this.chkMissingRightMiddle.AutoSize = true;
            this.chkMissingRightMiddle.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingRightMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingRightMiddle.Location = new System.Drawing.Point(154, 27);
            this.chkMissingRightMiddle.Name = "chkMissingRightMiddle";
            this.chkMissingRightMiddle.Size = new System.Drawing.Size(12, 11);
            this.chkMissingRightMiddle.TabIndex = 8;
            this.chkMissingRightMiddle.UseVisualStyleBackColor = false;
            // 
            // chkMissingRightIndex
            // 
            this.chkMissingRightIndex.AutoSize = true;
            this.chkMissingRightIndex.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingRightIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingRightIndex.Location = new System.Drawing.Point(140, 30);
            this.chkMissingRightIndex.Name = "chkMissingRightIndex";
            this.chkMissingRightIndex.Size = new System.Drawing.Size(12, 11);
            this.chkMissingRightIndex.TabIndex = 7;
            this.chkMissingRightIndex.UseVisualStyleBackColor = false;
            // 
            // chkMissingRightThumb
            // 
            this.chkMissingRightThumb.AutoSize = true;
            this.chkMissingRightThumb.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingRightThumb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingRightThumb.Location = new System.Drawing.Point(127, 66);
            this.chkMissingRightThumb.Name = "chkMissingRightThumb";
            this.chkMissingRightThumb.Size = new System.Drawing.Size(12, 11);
            this.chkMissingRightThumb.TabIndex = 6;
            this.chkMissingRightThumb.UseVisualStyleBackColor = false;
            // 
            // chkMissingLeftThumb
            // 
            this.chkMissingLeftThumb.AutoSize = true;
            this.chkMissingLeftThumb.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingLeftThumb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingLeftThumb.Location = new System.Drawing.Point(97, 66);
            this.chkMissingLeftThumb.Name = "chkMissingLeftThumb";
            this.chkMissingLeftThumb.Size = new System.Drawing.Size(12, 11);
            this.chkMissingLeftThumb.TabIndex = 5;
            this.chkMissingLeftThumb.UseVisualStyleBackColor = false;
            // 
            // chkMissingLeftIndex
            // 
            this.chkMissingLeftIndex.AutoSize = true;
            this.chkMissingLeftIndex.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingLeftIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingLeftIndex.Location = new System.Drawing.Point(84, 30);
            this.chkMissingLeftIndex.Name = "chkMissingLeftIndex";
            this.chkMissingLeftIndex.Size = new System.Drawing.Size(12, 11);
            this.chkMissingLeftIndex.TabIndex = 4;
            this.chkMissingLeftIndex.UseVisualStyleBackColor = false;
            // 
            // chkMissingLeftMiddle
            // 
            this.chkMissingLeftMiddle.AutoSize = true;
            this.chkMissingLeftMiddle.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingLeftMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingLeftMiddle.Location = new System.Drawing.Point(70, 26);
            this.chkMissingLeftMiddle.Name = "chkMissingLeftMiddle";
            this.chkMissingLeftMiddle.Size = new System.Drawing.Size(12, 11);
            this.chkMissingLeftMiddle.TabIndex = 3;
            this.chkMissingLeftMiddle.UseVisualStyleBackColor = false;
            // 
            // chkMissingLeftRing
            // 
            this.chkMissingLeftRing.AutoSize = true;
            this.chkMissingLeftRing.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingLeftRing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingLeftRing.Location = new System.Drawing.Point(57, 33);
            this.chkMissingLeftRing.Name = "chkMissingLeftRing";
            this.chkMissingLeftRing.Size = new System.Drawing.Size(12, 11);
            this.chkMissingLeftRing.TabIndex = 2;
            this.chkMissingLeftRing.UseVisualStyleBackColor = false;
            // 
            // chkMissingLeftLittle
            // 
            this.chkMissingLeftLittle.AutoSize = true;
            this.chkMissingLeftLittle.BackColor = System.Drawing.Color.Transparent;
            this.chkMissingLeftLittle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMissingLeftLittle.Location = new System.Drawing.Point(44, 55);
            this.chkMissingLeftLittle.Margin = new System.Windows.Forms.Padding(0);
            this.chkMissingLeftLittle.Name = "chkMissingLeftLittle";
            this.chkMissingLeftLittle.Size = new System.Drawing.Size(12, 11);
            this.chkMissingLeftLittle.TabIndex = 0;
            this.chkMissingLeftLittle.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(19, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(195, 121);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tabFlatFingerprints
            // 
            this.tabFlatFingerprints.BackColor = System.Drawing.Color.Transparent;
            this.tabFlatFingerprints.Controls.Add(this.tableLPFlat);
            this.tabFlatFingerprints.Location = new System.Drawing.Point(4, 24);
            this.tabFlatFingerprints.Name = "tabFlatFingerprints";
            this.tabFlatFingerprints.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlatFingerprints.Size = new System.Drawing.Size(1096, 493);
            this.tabFlatFingerprints.TabIndex = 4;
            this.tabFlatFingerprints.Text = "Huellas individuales";
            this.tabFlatFingerprints.UseVisualStyleBackColor = true;
            // 
            // tableLPFlat
            // 
            this.tableLPFlat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLPFlat.BackColor = System.Drawing.Color.Transparent;
            this.tableLPFlat.ColumnCount = 5;
            this.tableLPFlat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLPFlat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLPFlat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLPFlat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLPFlat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLPFlat.Controls.Add(this.label30, 4, 2);
            this.tableLPFlat.Controls.Add(this.label29, 3, 2);
            this.tableLPFlat.Controls.Add(this.label28, 2, 2);
            this.tableLPFlat.Controls.Add(this.label27, 1, 2);
            this.tableLPFlat.Controls.Add(this.label26, 0, 2);
            this.tableLPFlat.Controls.Add(this.label25, 4, 0);
            this.tableLPFlat.Controls.Add(this.label24, 3, 0);
            this.tableLPFlat.Controls.Add(this.label23, 2, 0);
            this.tableLPFlat.Controls.Add(this.label22, 1, 0);
            this.tableLPFlat.Controls.Add(this.label21, 0, 0);
            this.tableLPFlat.Controls.Add(this.pboxRightFlatLittle, 4, 3);
            this.tableLPFlat.Controls.Add(this.pboxRightFlatThumb, 0, 3);
            this.tableLPFlat.Controls.Add(this.pboxRightFlatRing, 3, 3);
            this.tableLPFlat.Controls.Add(this.pboxLeftFlatLittle, 4, 1);
            this.tableLPFlat.Controls.Add(this.pboxRightFlatMiddle, 2, 3);
            this.tableLPFlat.Controls.Add(this.pboxLeftFlatThumb, 0, 1);
            this.tableLPFlat.Controls.Add(this.pboxRightFlatIndex, 1, 3);
            this.tableLPFlat.Controls.Add(this.pboxLeftFlatRing, 3, 1);
            this.tableLPFlat.Controls.Add(this.pboxLeftFlatIndex, 1, 1);
            this.tableLPFlat.Controls.Add(this.pboxLeftFlatMiddle, 2, 1);
            this.tableLPFlat.Location = new System.Drawing.Point(3, 6);
            this.tableLPFlat.Name = "tableLPFlat";
            this.tableLPFlat.RowCount = 4;
            this.tableLPFlat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLPFlat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPFlat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLPFlat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLPFlat.Size = new System.Drawing.Size(1072, 436);
            this.tableLPFlat.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(859, 221);
            this.label30.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(102, 15);
            this.label30.TabIndex = 24;
            this.label30.Text = "Menique derecho";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(645, 221);
            this.label29.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 15);
            this.label29.TabIndex = 23;
            this.label29.Text = "Anular derecho";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(431, 221);
            this.label28.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 15);
            this.label28.TabIndex = 22;
            this.label28.Text = "Medio derecho";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(217, 221);
            this.label27.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 15);
            this.label27.TabIndex = 21;
            this.label27.Text = "Indice derecho";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 221);
            this.label26.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(91, 15);
            this.label26.TabIndex = 20;
            this.label26.Text = "Pulgar derecho";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(859, 3);
            this.label25.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(107, 15);
            this.label25.TabIndex = 19;
            this.label25.Text = "Menique Izquierdo";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(645, 3);
            this.label24.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(95, 15);
            this.label24.TabIndex = 18;
            this.label24.Text = "Anular Izquierdo";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(431, 3);
            this.label23.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(93, 15);
            this.label23.TabIndex = 17;
            this.label23.Text = "Medio Izquierdo";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(217, 3);
            this.label22.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(93, 15);
            this.label22.TabIndex = 16;
            this.label22.Text = "Indice Izquierdo";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 3);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 15);
            this.label21.TabIndex = 15;
            this.label21.Text = "Pulgar Izquierdo";
            // 
            // pboxRightFlatLittle
            // 
            this.pboxRightFlatLittle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFlatLittle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFlatLittle.Location = new System.Drawing.Point(858, 240);
            this.pboxRightFlatLittle.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFlatLittle.Name = "pboxRightFlatLittle";
            this.pboxRightFlatLittle.Size = new System.Drawing.Size(212, 194);
            this.pboxRightFlatLittle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFlatLittle.TabIndex = 12;
            this.pboxRightFlatLittle.TabStop = false;
            // 
            // pboxRightFlatThumb
            // 
            this.pboxRightFlatThumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFlatThumb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFlatThumb.Location = new System.Drawing.Point(2, 240);
            this.pboxRightFlatThumb.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFlatThumb.Name = "pboxRightFlatThumb";
            this.pboxRightFlatThumb.Size = new System.Drawing.Size(210, 194);
            this.pboxRightFlatThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFlatThumb.TabIndex = 13;
            this.pboxRightFlatThumb.TabStop = false;
            // 
            // pboxRightFlatRing
            // 
            this.pboxRightFlatRing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFlatRing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFlatRing.Location = new System.Drawing.Point(644, 240);
            this.pboxRightFlatRing.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFlatRing.Name = "pboxRightFlatRing";
            this.pboxRightFlatRing.Size = new System.Drawing.Size(210, 194);
            this.pboxRightFlatRing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFlatRing.TabIndex = 11;
            this.pboxRightFlatRing.TabStop = false;
            // 
            // pboxLeftFlatLittle
            // 
            this.pboxLeftFlatLittle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFlatLittle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFlatLittle.Location = new System.Drawing.Point(858, 22);
            this.pboxLeftFlatLittle.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFlatLittle.Name = "pboxLeftFlatLittle";
            this.pboxLeftFlatLittle.Size = new System.Drawing.Size(212, 194);
            this.pboxLeftFlatLittle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFlatLittle.TabIndex = 7;
            this.pboxLeftFlatLittle.TabStop = false;
            // 
            // pboxRightFlatMiddle
            // 
            this.pboxRightFlatMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFlatMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFlatMiddle.Location = new System.Drawing.Point(430, 240);
            this.pboxRightFlatMiddle.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFlatMiddle.Name = "pboxRightFlatMiddle";
            this.pboxRightFlatMiddle.Size = new System.Drawing.Size(210, 194);
            this.pboxRightFlatMiddle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFlatMiddle.TabIndex = 10;
            this.pboxRightFlatMiddle.TabStop = false;
            // 
            // pboxLeftFlatThumb
            // 
            this.pboxLeftFlatThumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFlatThumb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFlatThumb.Location = new System.Drawing.Point(2, 22);
            this.pboxLeftFlatThumb.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFlatThumb.Name = "pboxLeftFlatThumb";
            this.pboxLeftFlatThumb.Size = new System.Drawing.Size(210, 194);
            this.pboxLeftFlatThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFlatThumb.TabIndex = 8;
            this.pboxLeftFlatThumb.TabStop = false;
            // 
            // pboxRightFlatIndex
            // 
            this.pboxRightFlatIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFlatIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFlatIndex.Location = new System.Drawing.Point(216, 240);
            this.pboxRightFlatIndex.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFlatIndex.Name = "pboxRightFlatIndex";
            this.pboxRightFlatIndex.Size = new System.Drawing.Size(210, 194);
            this.pboxRightFlatIndex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFlatIndex.TabIndex = 9;
            this.pboxRightFlatIndex.TabStop = false;
            // 
            // pboxLeftFlatRing
            // 
            this.pboxLeftFlatRing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFlatRing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFlatRing.Location = new System.Drawing.Point(644, 22);
            this.pboxLeftFlatRing.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFlatRing.Name = "pboxLeftFlatRing";
            this.pboxLeftFlatRing.Size = new System.Drawing.Size(210, 194);
            this.pboxLeftFlatRing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFlatRing.TabIndex = 6;
            this.pboxLeftFlatRing.TabStop = false;
            // 
            // pboxLeftFlatIndex
            // 
            this.pboxLeftFlatIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFlatIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFlatIndex.Location = new System.Drawing.Point(216, 22);
            this.pboxLeftFlatIndex.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFlatIndex.Name = "pboxLeftFlatIndex";
            this.pboxLeftFlatIndex.Size = new System.Drawing.Size(210, 194);
            this.pboxLeftFlatIndex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFlatIndex.TabIndex = 4;
            this.pboxLeftFlatIndex.TabStop = false;
            // 
            // pboxLeftFlatMiddle
            // 
            this.pboxLeftFlatMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFlatMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFlatMiddle.Location = new System.Drawing.Point(430, 22);
            this.pboxLeftFlatMiddle.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFlatMiddle.Name = "pboxLeftFlatMiddle";
            this.pboxLeftFlatMiddle.Size = new System.Drawing.Size(210, 194);
            this.pboxLeftFlatMiddle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFlatMiddle.TabIndex = 5;
            this.pboxLeftFlatMiddle.TabStop = false;
            // 
            // tabSlaps
            // 
            this.tabSlaps.Controls.Add(this.tableLPSlaps);
            this.tabSlaps.Location = new System.Drawing.Point(4, 24);
            this.tabSlaps.Margin = new System.Windows.Forms.Padding(2);
            this.tabSlaps.Name = "tabSlaps";
            this.tabSlaps.Padding = new System.Windows.Forms.Padding(2);
            this.tabSlaps.Size = new System.Drawing.Size(1096, 493);
            this.tabSlaps.TabIndex = 1;
            this.tabSlaps.Text = "Grupos";
            this.tabSlaps.UseVisualStyleBackColor = true;
            // 
            // tableLPSlaps
            // 
            this.tableLPSlaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLPSlaps.ColumnCount = 3;
            this.tableLPSlaps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLPSlaps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLPSlaps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLPSlaps.Controls.Add(this.label10, 1, 0);
            this.tableLPSlaps.Controls.Add(this.lblLeftFourFingers, 0, 0);
            this.tableLPSlaps.Controls.Add(this.pboxLeftFourFingers, 0, 1);
            this.tableLPSlaps.Controls.Add(this.pboxTwoThumbs, 1, 1);
            this.tableLPSlaps.Controls.Add(this.pboxRightFourFingers, 2, 1);
            this.tableLPSlaps.Controls.Add(this.lblRightFourFingers, 2, 0);
            this.tableLPSlaps.Location = new System.Drawing.Point(5, 5);
            this.tableLPSlaps.Name = "tableLPSlaps";
            this.tableLPSlaps.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLPSlaps.RowCount = 2;
            this.tableLPSlaps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLPSlaps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLPSlaps.Size = new System.Drawing.Size(1086, 446);
            this.tableLPSlaps.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(383, 3);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 15);
            this.label10.TabIndex = 9;
            this.label10.Text = "2 pulgares";
            // 
            // lblLeftFourFingers
            // 
            this.lblLeftFourFingers.AutoSize = true;
            this.lblLeftFourFingers.Location = new System.Drawing.Point(5, 3);
            this.lblLeftFourFingers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblLeftFourFingers.Name = "lblLeftFourFingers";
            this.lblLeftFourFingers.Size = new System.Drawing.Size(111, 15);
            this.lblLeftFourFingers.TabIndex = 7;
            this.lblLeftFourFingers.Text = "4 huellas izquierda";
            // 
            // pboxLeftFourFingers
            // 
            this.pboxLeftFourFingers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxLeftFourFingers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxLeftFourFingers.Location = new System.Drawing.Point(4, 22);
            this.pboxLeftFourFingers.Margin = new System.Windows.Forms.Padding(2);
            this.pboxLeftFourFingers.Name = "pboxLeftFourFingers";
            this.pboxLeftFourFingers.Size = new System.Drawing.Size(374, 422);
            this.pboxLeftFourFingers.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLeftFourFingers.TabIndex = 3;
            this.pboxLeftFourFingers.TabStop = false;
            // 
            // pboxTwoThumbs
            // 
            this.pboxTwoThumbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxTwoThumbs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxTwoThumbs.Location = new System.Drawing.Point(382, 22);
            this.pboxTwoThumbs.Margin = new System.Windows.Forms.Padding(2);
            this.pboxTwoThumbs.Name = "pboxTwoThumbs";
            this.pboxTwoThumbs.Size = new System.Drawing.Size(320, 422);
            this.pboxTwoThumbs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxTwoThumbs.TabIndex = 4;
            this.pboxTwoThumbs.TabStop = false;
            // 
            // pboxRightFourFingers
            // 
            this.pboxRightFourFingers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxRightFourFingers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxRightFourFingers.Location = new System.Drawing.Point(706, 22);
            this.pboxRightFourFingers.Margin = new System.Windows.Forms.Padding(2);
            this.pboxRightFourFingers.Name = "pboxRightFourFingers";
            this.pboxRightFourFingers.Size = new System.Drawing.Size(376, 422);
            this.pboxRightFourFingers.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxRightFourFingers.TabIndex = 5;
            this.pboxRightFourFingers.TabStop = false;
            // 
            // lblRightFourFingers
            // 
            this.lblRightFourFingers.AutoSize = true;
            this.lblRightFourFingers.Location = new System.Drawing.Point(707, 3);
            this.lblRightFourFingers.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblRightFourFingers.Name = "lblRightFourFingers";
            this.lblRightFourFingers.Size = new System.Drawing.Size(106, 15);
            this.lblRightFourFingers.TabIndex = 8;
            this.lblRightFourFingers.Text = "4 huellas derecha";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabFlatFingerprints);
            this.tabControl1.Controls.Add(this.tabSlaps);
            this.tabControl1.Location = new System.Drawing.Point(6, 165);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1104, 521);
            this.tabControl1.TabIndex = 2;
            // 
            // Form1_UserData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1116, 727);
            this.Controls.Add(this.grpMissingFingers);
            this.Controls.Add(this.btnAcquire);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1_UserData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Captura de Imágenes";
            this.Load += new System.EventHandler(this.UserDataForm_Load);
            this.Shown += new System.EventHandler(this.Form1_UserData_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserDataForm_FormClosing);
            this.grpObjects.ResumeLayout(false);
            this.grpObjects.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpMissingFingers.ResumeLayout(false);
            this.grpMissingFingers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabFlatFingerprints.ResumeLayout(false);
            this.tableLPFlat.ResumeLayout(false);
            this.tableLPFlat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatLittle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatLittle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFlatIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFlatMiddle)).EndInit();
            this.tabSlaps.ResumeLayout(false);
            this.tableLPSlaps.ResumeLayout(false);
            this.tableLPSlaps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLeftFourFingers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTwoThumbs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxRightFourFingers)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSurname;
        private System.Windows.Forms.CheckedListBox lstScannedObjects;
        private System.Windows.Forms.Button btnAcquire;
        private System.Windows.Forms.Timer TouchScreenTimer;
        private System.Windows.Forms.ContextMenu popAcquireItemMenu;
        private System.Windows.Forms.MenuItem mnuViewItem;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.CheckBox chkSlaps;
        private System.Windows.Forms.GroupBox grpObjects;
        private System.Windows.Forms.CheckBox chkPalms;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox grpMissingFingers;
        private System.Windows.Forms.CheckBox chkMissingRightThumb;
        private System.Windows.Forms.CheckBox chkMissingLeftThumb;
        private System.Windows.Forms.CheckBox chkMissingLeftIndex;
        private System.Windows.Forms.CheckBox chkMissingLeftMiddle;
        private System.Windows.Forms.CheckBox chkMissingLeftRing;
        private System.Windows.Forms.CheckBox chkMissingLeftLittle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkMissingRightLittle;
        private System.Windows.Forms.CheckBox chkMissingRightRing;
        private System.Windows.Forms.CheckBox chkMissingRightMiddle;
        private System.Windows.Forms.CheckBox chkMissingRightIndex;
        private System.Windows.Forms.TabPage tabFlatFingerprints;
        private System.Windows.Forms.TableLayoutPanel tableLPFlat;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pboxRightFlatLittle;
        private System.Windows.Forms.PictureBox pboxRightFlatThumb;
        private System.Windows.Forms.PictureBox pboxRightFlatRing;
        private System.Windows.Forms.PictureBox pboxLeftFlatLittle;
        private System.Windows.Forms.PictureBox pboxRightFlatMiddle;
        private System.Windows.Forms.PictureBox pboxLeftFlatThumb;
        private System.Windows.Forms.PictureBox pboxRightFlatIndex;
        private System.Windows.Forms.PictureBox pboxLeftFlatRing;
        private System.Windows.Forms.PictureBox pboxLeftFlatIndex;
        private System.Windows.Forms.PictureBox pboxLeftFlatMiddle;
        private System.Windows.Forms.TabPage tabSlaps;
        private System.Windows.Forms.TableLayoutPanel tableLPSlaps;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblLeftFourFingers;
        private System.Windows.Forms.PictureBox pboxLeftFourFingers;
        private System.Windows.Forms.PictureBox pboxTwoThumbs;
        private System.Windows.Forms.PictureBox pboxRightFourFingers;
        private System.Windows.Forms.Label lblRightFourFingers;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.CheckBox chkIzquierda;
        private System.Windows.Forms.CheckBox chkDerecha;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
