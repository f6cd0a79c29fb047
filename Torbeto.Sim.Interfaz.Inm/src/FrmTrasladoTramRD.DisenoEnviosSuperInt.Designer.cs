namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTrasladoTramRD
    {
        private void InitializeComponentPart4()
        {
            // 
            // btnNew4
            // 
            this.btnNew4.Location = new System.Drawing.Point(336, 486);
            this.btnNew4.Name = "btnNew4";
            this.btnNew4.Size = new System.Drawing.Size(88, 25);
            this.btnNew4.TabIndex = 35;
            this.btnNew4.Text = "LIMPIAR";
            this.btnNew4.UseVisualStyleBackColor = true;
            this.btnNew4.Click += new System.EventHandler(this.btnNew4_Click);
            // 
            // btn_3REGrecib_4
            // 
            this.btn_3REGrecib_4.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btn_3REGrecib_4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_3REGrecib_4.Location = new System.Drawing.Point(580, 486);
            this.btn_3REGrecib_4.Name = "btn_3REGrecib_4";
            this.btn_3REGrecib_4.Size = new System.Drawing.Size(162, 25);
            this.btn_3REGrecib_4.TabIndex = 34;
            this.btn_3REGrecib_4.Text = "REGISTRAR RECIBIDOS";
            this.btn_3REGrecib_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_3REGrecib_4.UseVisualStyleBackColor = true;
            this.btn_3REGrecib_4.Click += new System.EventHandler(this.btn_3REGrecib_4_Click);
            // 
            // dgvRecibidosDG
            // 
            this.dgvRecibidosDG.AllowUserToAddRows = false;
            this.dgvRecibidosDG.AllowUserToDeleteRows = false;
            this.dgvRecibidosDG.AutoGenerateColumns = false;
            this.dgvRecibidosDG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecibidosDG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkDinDirgenRecib,
            this.snumerotramiteDGV2,
            this.sDescripcionTramDataGridViewTextBoxColumn,
            this.bDINActualDataGridViewCheckBoxColumn,
            this.dataGridViewTextBoxColumn125,
            this.dFechaDINRecDataGridViewTextBoxColumn,
            this.bDGActualDataGridViewCheckBoxColumn,
            this.dFechaDGRecDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn126,
            this.nIdRDTrasladoDC122,
            this.bDGRecDataGridViewCheckBoxColumn,
            this.bDGEnvDataGridViewCheckBoxColumn,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn123,
            this.bActivoDataGridViewCheckBoxColumn,
            this.bAnuladoDataGridViewCheckBoxColumn,
            this.bDINEnvDataGridViewCheckBoxColumn,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn,
            this.sObservacionesDINDataGridViewTextBoxColumn,
            this.bObservadoDINDataGridViewCheckBoxColumn,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn,
            this.bDINRecDataGridViewCheckBoxColumn,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn,
            this.sObservacionesDGDataGridViewTextBoxColumn,
            this.bObservadoDGDataGridViewCheckBoxColumn,
            this.sNumRDregDataGridViewTextBoxColumn,
            this.dFechaNumRDregDataGridViewTextBoxColumn,
            this.sNumeroFolioDataGridViewTextBoxColumn,
            this.sEtapanumtramDataGridViewTextBoxColumn2,
            this.sEstadonumtramDataGridViewTextBoxColumn2,
            this.dfechaetapanumDataGridViewTextBoxColumn2});
            this.dgvRecibidosDG.DataSource = this.bsTrasladoTramRD;
            this.dgvRecibidosDG.Location = new System.Drawing.Point(6, 63);
            this.dgvRecibidosDG.Name = "dgvRecibidosDG";
            this.dgvRecibidosDG.RowHeadersVisible = false;
            this.dgvRecibidosDG.Size = new System.Drawing.Size(768, 407);
            this.dgvRecibidosDG.TabIndex = 33;
            // 
            // checkDinDirgenRecib
            // 
            this.checkDinDirgenRecib.FalseValue = "0";
            this.checkDinDirgenRecib.HeaderText = "SELECCIONAR DIN-DIRGEN";
            this.checkDinDirgenRecib.IndeterminateValue = "0";
            this.checkDinDirgenRecib.Name = "checkDinDirgenRecib";
            this.checkDinDirgenRecib.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checkDinDirgenRecib.TrueValue = "1";
            this.checkDinDirgenRecib.Width = 174;
            // 
            // snumerotramiteDGV2
            // 
            this.snumerotramiteDGV2.DataPropertyName = "sNumeroTramite";
            this.snumerotramiteDGV2.HeaderText = "NumeroTramite";
            this.snumerotramiteDGV2.Name = "snumerotramiteDGV2";
            this.snumerotramiteDGV2.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn.Name = "sDescripcionTramDataGridViewTextBoxColumn";
            this.sDescripcionTramDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn
            // 
            this.bDINActualDataGridViewCheckBoxColumn.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn.HeaderText = "DIN Actual";
            this.bDINActualDataGridViewCheckBoxColumn.Name = "bDINActualDataGridViewCheckBoxColumn";
            this.bDINActualDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn125
            // 
            this.dataGridViewTextBoxColumn125.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn125.HeaderText = "Fecha DIN Env";
            this.dataGridViewTextBoxColumn125.Name = "dataGridViewTextBoxColumn125";
            this.dataGridViewTextBoxColumn125.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn.HeaderText = "Fecha DIN Rec";
            this.dFechaDINRecDataGridViewTextBoxColumn.Name = "dFechaDINRecDataGridViewTextBoxColumn";
            this.dFechaDINRecDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn
            // 
            this.bDGActualDataGridViewCheckBoxColumn.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn.Name = "bDGActualDataGridViewCheckBoxColumn";
            this.bDGActualDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn.Name = "dFechaDGRecDataGridViewTextBoxColumn";
            this.dFechaDGRecDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn126
            // 
            this.dataGridViewTextBoxColumn126.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn126.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn126.Name = "dataGridViewTextBoxColumn126";
            this.dataGridViewTextBoxColumn126.ReadOnly = true;
            // 
            // nIdRDTrasladoDC122
            // 
            this.nIdRDTrasladoDC122.DataPropertyName = "nIdRDTraslado";
            this.nIdRDTrasladoDC122.HeaderText = "nIdRDTraslado";
            this.nIdRDTrasladoDC122.Name = "nIdRDTrasladoDC122";
            this.nIdRDTrasladoDC122.ReadOnly = true;
            this.nIdRDTrasladoDC122.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn
            // 
            this.bDGRecDataGridViewCheckBoxColumn.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn.Name = "bDGRecDataGridViewCheckBoxColumn";
            this.bDGRecDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn
            // 
            this.bDGEnvDataGridViewCheckBoxColumn.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn.Name = "bDGEnvDataGridViewCheckBoxColumn";
            this.bDGEnvDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn.Visible = false;
            // 
            // dataGridViewTextBoxColumn123
            // 
            this.dataGridViewTextBoxColumn123.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn123.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn123.Name = "dataGridViewTextBoxColumn123";
            this.dataGridViewTextBoxColumn123.Visible = false;
            // 
            // bActivoDataGridViewCheckBoxColumn
            // 
            this.bActivoDataGridViewCheckBoxColumn.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn.HeaderText = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn.Name = "bActivoDataGridViewCheckBoxColumn";
            this.bActivoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // bAnuladoDataGridViewCheckBoxColumn
            // 
            this.bAnuladoDataGridViewCheckBoxColumn.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn.HeaderText = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn.Name = "bAnuladoDataGridViewCheckBoxColumn";
            this.bAnuladoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn
            // 
            this.bDINEnvDataGridViewCheckBoxColumn.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn.Name = "bDINEnvDataGridViewCheckBoxColumn";
            this.bDINEnvDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn.Name = "sObservacionesDINDataGridViewTextBoxColumn";
            this.sObservacionesDINDataGridViewTextBoxColumn.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn.Name = "bObservadoDINDataGridViewCheckBoxColumn";
            this.bObservadoDINDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn
            // 
            this.bDINRecDataGridViewCheckBoxColumn.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn.Name = "bDINRecDataGridViewCheckBoxColumn";
            this.bDINRecDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn.Name = "sObservacionesDGDataGridViewTextBoxColumn";
            this.sObservacionesDGDataGridViewTextBoxColumn.Visible = false;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn.HeaderText = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn.Name = "bObservadoDGDataGridViewCheckBoxColumn";
            this.bObservadoDGDataGridViewCheckBoxColumn.Visible = false;
            // 
            // sNumRDregDataGridViewTextBoxColumn
            // 
            this.sNumRDregDataGridViewTextBoxColumn.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn.HeaderText = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn.Name = "sNumRDregDataGridViewTextBoxColumn";
            this.sNumRDregDataGridViewTextBoxColumn.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn.Name = "dFechaNumRDregDataGridViewTextBoxColumn";
            this.dFechaNumRDregDataGridViewTextBoxColumn.Visible = false;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn.HeaderText = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn.Name = "sNumeroFolioDataGridViewTextBoxColumn";
            this.sNumeroFolioDataGridViewTextBoxColumn.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn2
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn2.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn2.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn2.Name = "sEtapanumtramDataGridViewTextBoxColumn2";
            this.sEtapanumtramDataGridViewTextBoxColumn2.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn2
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn2.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn2.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn2.Name = "sEstadonumtramDataGridViewTextBoxColumn2";
            this.sEstadonumtramDataGridViewTextBoxColumn2.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn2
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn2.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn2.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn2.Name = "dfechaetapanumDataGridViewTextBoxColumn2";
            this.dfechaetapanumDataGridViewTextBoxColumn2.Visible = false;
            // 
            // date1dTP4
            // 
            this.date1dTP4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.date1dTP4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date1dTP4.Location = new System.Drawing.Point(550, 20);
            this.date1dTP4.Name = "date1dTP4";
            this.date1dTP4.Size = new System.Drawing.Size(95, 21);
            this.date1dTP4.TabIndex = 29;
            // 
            // btnBuscar4
            // 
            this.btnBuscar4.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscar4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar4.Location = new System.Drawing.Point(670, 20);
            this.btnBuscar4.Name = "btnBuscar4";
            this.btnBuscar4.Size = new System.Drawing.Size(81, 26);
            this.btnBuscar4.TabIndex = 31;
            this.btnBuscar4.Text = "BUSCAR";
            this.btnBuscar4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar4.UseVisualStyleBackColor = true;
            this.btnBuscar4.Click += new System.EventHandler(this.btnBuscar4_Click);
            // 
            // tpNEDG5
            // 
            this.tpNEDG5.Controls.Add(this.NEDGtext);
            this.tpNEDG5.Controls.Add(this.label24);
            this.tpNEDG5.Controls.Add(this.btnRegFolio5);
            this.tpNEDG5.Controls.Add(this.label9);
            this.tpNEDG5.Controls.Add(this.btnCerrar5);
            this.tpNEDG5.Controls.Add(this.btnNew5);
            this.tpNEDG5.Controls.Add(this.btnEnviarDGaD);
            this.tpNEDG5.Controls.Add(this.dgvNListDG);
            this.tpNEDG5.Controls.Add(this.date1dTP5);
            this.tpNEDG5.Controls.Add(this.btnBuscar5);
            this.tpNEDG5.Location = new System.Drawing.Point(4, 22);
            this.tpNEDG5.Name = "tpNEDG5";
            this.tpNEDG5.Size = new System.Drawing.Size(782, 540);
            this.tpNEDG5.TabIndex = 3;
            this.tpNEDG5.Text = "Nuevo Envio SuperInt.";
            this.tpNEDG5.UseVisualStyleBackColor = true;
            // 
            // NEDGtext
            // 
            this.NEDGtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NEDGtext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NEDGtext.Location = new System.Drawing.Point(92, 20);
            this.NEDGtext.MaxLength = 11;
            this.NEDGtext.Name = "NEDGtext";
            this.NEDGtext.Size = new System.Drawing.Size(100, 20);
            this.NEDGtext.TabIndex = 50;
            this.NEDGtext.TextChanged += new System.EventHandler(this.NEDGtext_TextChanged);
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(76, 13);
            this.label24.TabIndex = 49;
            this.label24.Text = "Buscar en lista";
            // 
            // btnRegFolio5
            // 
            this.btnRegFolio5.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnRegFolio5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegFolio5.Location = new System.Drawing.Point(202, 489);
            this.btnRegFolio5.Name = "btnRegFolio5";
            this.btnRegFolio5.Size = new System.Drawing.Size(105, 25);
            this.btnRegFolio5.TabIndex = 48;
            this.btnRegFolio5.Text = "Reg. Nº Folios";
            this.btnRegFolio5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegFolio5.UseVisualStyleBackColor = true;
            this.btnRegFolio5.Click += new System.EventHandler(this.btnRegFolio5_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(12, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(462, 15);
            this.label9.TabIndex = 47;
            this.label9.Text = "PUEDE INGRESAR EL NÚMERO DE FOLIO DENTRO DEL LISTADO (Num_Folio*).";
            // 
            // btnCerrar5
            // 
            this.btnCerrar5.Location = new System.Drawing.Point(24, 489);
            this.btnCerrar5.Name = "btnCerrar5";
            this.btnCerrar5.Size = new System.Drawing.Size(88, 25);
            this.btnCerrar5.TabIndex = 41;
            this.btnCerrar5.Text = "CERRAR";
            this.btnCerrar5.UseVisualStyleBackColor = true;
            this.btnCerrar5.Click += new System.EventHandler(this.btnCerrar5_Click);
            // 
            // btnNew5
            // 
            this.btnNew5.Location = new System.Drawing.Point(381, 489);
            this.btnNew5.Name = "btnNew5";
            this.btnNew5.Size = new System.Drawing.Size(88, 25);
            this.btnNew5.TabIndex = 36;
            this.btnNew5.Text = "LIMPIAR";
            this.btnNew5.UseVisualStyleBackColor = true;
            this.btnNew5.Click += new System.EventHandler(this.btnNew5_Click);
            // 
            // btnEnviarDGaD
            // 
            this.btnEnviarDGaD.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnEnviarDGaD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarDGaD.Location = new System.Drawing.Point(550, 489);
            this.btnEnviarDGaD.Name = "btnEnviarDGaD";
            this.btnEnviarDGaD.Size = new System.Drawing.Size(192, 25);
            this.btnEnviarDGaD.TabIndex = 35;
            this.btnEnviarDGaD.Text = "ENVIAR DE SUPERINT.  A SM";
            this.btnEnviarDGaD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviarDGaD.UseVisualStyleBackColor = true;
            this.btnEnviarDGaD.Click += new System.EventHandler(this.btnEnviarDGaD_Click);
            // 
            // dgvNListDG
            // 
            this.dgvNListDG.AllowUserToAddRows = false;
            this.dgvNListDG.AllowUserToDeleteRows = false;
            this.dgvNListDG.AutoGenerateColumns = false;
            this.dgvNListDG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeleccionarChecG,
            this.ObservDGdgv,
            this.sNumeroTramiteDC17,
            this.sNumeroFolioDC1,
            this.sDescripcionTramDataGridViewTextBoxColumn1,
            this.bDGActualDataGridViewCheckBoxColumn1,
            this.dFechaDGRecDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn127,
            this.bDINActualDataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn18,
            this.dFechaDINRecDataGridViewTextBoxColumn1,
            this.bDINEnvDataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.nIdRDTrasladoDC15,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn16,
            this.bActivoDataGridViewCheckBoxColumn1,
            this.bAnuladoDataGridViewCheckBoxColumn1,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn1,
            this.bDGRecDataGridViewCheckBoxColumn1,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn1,
            this.sObservacionesDINDataGridViewTextBoxColumn1,
            this.bObservadoDINDataGridViewCheckBoxColumn1,
            this.bDGEnvDataGridViewCheckBoxColumn1,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn1,
            this.bDINRecDataGridViewCheckBoxColumn1,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn1,
            this.sObservacionesDGDataGridViewTextBoxColumn1,
            this.bObservadoDGDataGridViewCheckBoxColumn1,
            this.sNumRDregDataGridViewTextBoxColumn1,
            this.dFechaNumRDregDataGridViewTextBoxColumn1,
            this.sEtapanumtramDataGridViewTextBoxColumn4,
            this.sEstadonumtramDataGridViewTextBoxColumn4,
            this.dfechaetapanumDataGridViewTextBoxColumn4});
            this.dgvNListDG.DataSource = this.bsTrasladoTramRD;
            this.dgvNListDG.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvNListDG.Location = new System.Drawing.Point(6, 75);
            this.dgvNListDG.Name = "dgvNListDG";
            this.dgvNListDG.RowHeadersVisible = false;
            this.dgvNListDG.Size = new System.Drawing.Size(768, 398);
            this.dgvNListDG.TabIndex = 34;
            this.dgvNListDG.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvNListDG_RowValidating);
            // 
            // SeleccionarChecG
            // 
            this.SeleccionarChecG.FalseValue = "0";
            this.SeleccionarChecG.HeaderText = "SELEC. DIRGEN-DIN";
            this.SeleccionarChecG.IndeterminateValue = "0";
            this.SeleccionarChecG.Name = "SeleccionarChecG";
            this.SeleccionarChecG.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SeleccionarChecG.TrueValue = "1";
            this.SeleccionarChecG.Width = 140;
            // 
            // ObservDGdgv
            // 
            this.ObservDGdgv.FalseValue = "0";
            this.ObservDGdgv.HeaderText = "Observados DIRGEN";
            this.ObservDGdgv.IndeterminateValue = "0";
            this.ObservDGdgv.Name = "ObservDGdgv";
            this.ObservDGdgv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ObservDGdgv.TrueValue = "1";
            this.ObservDGdgv.Width = 120;
            // 
            // sNumeroTramiteDC17
            // 
            this.sNumeroTramiteDC17.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDC17.HeaderText = "NumeroTramite";
            this.sNumeroTramiteDC17.Name = "sNumeroTramiteDC17";
            this.sNumeroTramiteDC17.ReadOnly = true;
            // 
            // sNumeroFolioDC1
            // 
            this.sNumeroFolioDC1.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDC1.HeaderText = "Num_Folio*";
            this.sNumeroFolioDC1.MaxInputLength = 10;
            this.sNumeroFolioDC1.Name = "sNumeroFolioDC1";
            // 
            // sDescripcionTramDataGridViewTextBoxColumn1
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn1.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn1.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn1.Name = "sDescripcionTramDataGridViewTextBoxColumn1";
            this.sDescripcionTramDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn1
            // 
            this.bDGActualDataGridViewCheckBoxColumn1.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn1.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn1.Name = "bDGActualDataGridViewCheckBoxColumn1";
            this.bDGActualDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn1
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn1.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn1.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn1.Name = "dFechaDGRecDataGridViewTextBoxColumn1";
            this.dFechaDGRecDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn127
            // 
            this.dataGridViewTextBoxColumn127.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn127.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn127.Name = "dataGridViewTextBoxColumn127";
            this.dataGridViewTextBoxColumn127.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn1
            // 
            this.bDINActualDataGridViewCheckBoxColumn1.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn1.HeaderText = "DIN Actual";
            this.bDINActualDataGridViewCheckBoxColumn1.Name = "bDINActualDataGridViewCheckBoxColumn1";
            this.bDINActualDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn18.HeaderText = "Fecha DIN Env";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn1
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn1.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn1.HeaderText = "Fecha DIN Rec";
            this.dFechaDINRecDataGridViewTextBoxColumn1.Name = "dFechaDINRecDataGridViewTextBoxColumn1";
            this.dFechaDINRecDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bDINEnvDataGridViewCheckBoxColumn1
            // 
            this.bDINEnvDataGridViewCheckBoxColumn1.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn1.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn1.Name = "bDINEnvDataGridViewCheckBoxColumn1";
            this.bDINEnvDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "dfecha_NumRD_reg";
            this.dataGridViewTextBoxColumn1.HeaderText = "dfecha_NumRD_reg";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // nIdRDTrasladoDC15
            // 
            this.nIdRDTrasladoDC15.DataPropertyName = "nIdRDTraslado";
            this.nIdRDTrasladoDC15.HeaderText = "nIdRDTraslado";
            this.nIdRDTrasladoDC15.Name = "nIdRDTrasladoDC15";
            this.nIdRDTrasladoDC15.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn1
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn1.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn1.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn1.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn1";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn16.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Visible = false;
            // 
            // bActivoDataGridViewCheckBoxColumn1
            // 
            this.bActivoDataGridViewCheckBoxColumn1.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn1.HeaderText = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn1.Name = "bActivoDataGridViewCheckBoxColumn1";
            this.bActivoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // bAnuladoDataGridViewCheckBoxColumn1
            // 
            this.bAnuladoDataGridViewCheckBoxColumn1.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn1.HeaderText = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn1.Name = "bAnuladoDataGridViewCheckBoxColumn1";
            this.bAnuladoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn1
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn1.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn1.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn1.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn1";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn1.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn1
            // 
            this.bDGRecDataGridViewCheckBoxColumn1.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn1.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn1.Name = "bDGRecDataGridViewCheckBoxColumn1";
            this.bDGRecDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn1
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn1.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn1.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn1.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn1";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn1
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn1.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn1.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn1.Name = "sObservacionesDINDataGridViewTextBoxColumn1";
            this.sObservacionesDINDataGridViewTextBoxColumn1.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn1
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn1.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn1.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn1.Name = "bObservadoDINDataGridViewCheckBoxColumn1";
            this.bObservadoDINDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn1
            // 
            this.bDGEnvDataGridViewCheckBoxColumn1.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn1.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn1.Name = "bDGEnvDataGridViewCheckBoxColumn1";
            this.bDGEnvDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn1
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn1.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn1.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn1.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn1";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn1.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn1
            // 
            this.bDINRecDataGridViewCheckBoxColumn1.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn1.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn1.Name = "bDINRecDataGridViewCheckBoxColumn1";
            this.bDINRecDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn1
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn1.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn1.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn1.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn1";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn1
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn1.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn1.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn1.Name = "sObservacionesDGDataGridViewTextBoxColumn1";
            this.sObservacionesDGDataGridViewTextBoxColumn1.Visible = false;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn1
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn1.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn1.HeaderText = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn1.Name = "bObservadoDGDataGridViewCheckBoxColumn1";
            this.bObservadoDGDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // sNumRDregDataGridViewTextBoxColumn1
            // 
            this.sNumRDregDataGridViewTextBoxColumn1.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn1.HeaderText = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn1.Name = "sNumRDregDataGridViewTextBoxColumn1";
            this.sNumRDregDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn1
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn1.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn1.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn1.Name = "dFechaNumRDregDataGridViewTextBoxColumn1";
            this.dFechaNumRDregDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn4
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn4.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn4.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn4.Name = "sEtapanumtramDataGridViewTextBoxColumn4";
            this.sEtapanumtramDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn4
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn4.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn4.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn4.Name = "sEstadonumtramDataGridViewTextBoxColumn4";
            this.sEstadonumtramDataGridViewTextBoxColumn4.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn4
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn4.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn4.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn4.Name = "dfechaetapanumDataGridViewTextBoxColumn4";
            this.dfechaetapanumDataGridViewTextBoxColumn4.Visible = false;
            // 
            // date1dTP5
            // 
            this.date1dTP5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.date1dTP5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date1dTP5.Location = new System.Drawing.Point(550, 20);
            this.date1dTP5.Name = "date1dTP5";
            this.date1dTP5.Size = new System.Drawing.Size(95, 21);
            this.date1dTP5.TabIndex = 25;
            // 
            // btnBuscar5
            // 
            this.btnBuscar5.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscar5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar5.Location = new System.Drawing.Point(670, 20);
            this.btnBuscar5.Name = "btnBuscar5";
            this.btnBuscar5.Size = new System.Drawing.Size(81, 26);
            this.btnBuscar5.TabIndex = 27;
            this.btnBuscar5.Text = "BUSCAR";
            this.btnBuscar5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar5.UseVisualStyleBackColor = true;
            this.btnBuscar5.Click += new System.EventHandler(this.btnBuscar5_Click);
            // 
            // tpRDG6
            // 
            this.tpRDG6.Controls.Add(this.btnCerrar6);
            this.tpRDG6.Controls.Add(this.label2);
            this.tpRDG6.Controls.Add(this.label1);
            this.tpRDG6.Controls.Add(this.check2DG6);
            this.tpRDG6.Controls.Add(this.check1DG6);
            this.tpRDG6.Controls.Add(this.dtp1DATE6);
            this.tpRDG6.Controls.Add(this.btnBuscar6);
            this.tpRDG6.Controls.Add(this.GB6B);
            this.tpRDG6.Controls.Add(this.GB6A);
            this.tpRDG6.Location = new System.Drawing.Point(4, 22);
            this.tpRDG6.Name = "tpRDG6";
            this.tpRDG6.Size = new System.Drawing.Size(782, 540);
            this.tpRDG6.TabIndex = 2;
            this.tpRDG6.Text = "Registrados SuperInt.";
            this.tpRDG6.UseVisualStyleBackColor = true;
            // 
            // btnCerrar6
            // 
            this.btnCerrar6.Location = new System.Drawing.Point(656, 509);
            this.btnCerrar6.Name = "btnCerrar6";
            this.btnCerrar6.Size = new System.Drawing.Size(88, 25);
            this.btnCerrar6.TabIndex = 41;
            this.btnCerrar6.Text = "CERRAR";
            this.btnCerrar6.UseVisualStyleBackColor = true;
            this.btnCerrar6.Click += new System.EventHandler(this.btnCerrar6_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(11, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "---->";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "<----";
            // 
            // check2DG6
            // 
            this.check2DG6.AutoSize = true;
            this.check2DG6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check2DG6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.check2DG6.Location = new System.Drawing.Point(37, 13);
            this.check2DG6.Name = "check2DG6";
            this.check2DG6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check2DG6.Size = new System.Drawing.Size(336, 17);
            this.check2DG6.TabIndex = 31;
            this.check2DG6.Text = "RECIBIDOS DE SM A \"SUPERINT.\" -  REGISTRADOS";
            this.check2DG6.UseVisualStyleBackColor = true;
            this.check2DG6.CheckedChanged += new System.EventHandler(this.check2DG6_CheckedChanged);
            // 
            // check1DG6
            // 
            this.check1DG6.AutoSize = true;
            this.check1DG6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check1DG6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.check1DG6.Location = new System.Drawing.Point(36, 37);
            this.check1DG6.Name = "check1DG6";
            this.check1DG6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check1DG6.Size = new System.Drawing.Size(340, 17);
            this.check1DG6.TabIndex = 30;
            this.check1DG6.Text = "ENVIADOS  DE \"SUPERINT.\" A  SM - REGISTRADOS ";
            this.check1DG6.UseVisualStyleBackColor = true;
            this.check1DG6.CheckedChanged += new System.EventHandler(this.check1DG6_CheckedChanged);
            // 
            // dtp1DATE6
            // 
            this.dtp1DATE6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp1DATE6.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp1DATE6.Location = new System.Drawing.Point(550, 20);
            this.dtp1DATE6.Name = "dtp1DATE6";
            this.dtp1DATE6.Size = new System.Drawing.Size(95, 21);
            this.dtp1DATE6.TabIndex = 20;
            // 
            // btnBuscar6
            // 
            this.btnBuscar6.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscar6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar6.Location = new System.Drawing.Point(670, 20);
            this.btnBuscar6.Name = "btnBuscar6";
            this.btnBuscar6.Size = new System.Drawing.Size(81, 26);
            this.btnBuscar6.TabIndex = 22;
            this.btnBuscar6.Text = "BUSCAR";
            this.btnBuscar6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar6.UseVisualStyleBackColor = true;
            this.btnBuscar6.Click += new System.EventHandler(this.btnBuscar6_Click);
            // 
            // GB6B
            // 
            this.GB6B.Controls.Add(this.RDGrectext);
            this.GB6B.Controls.Add(this.label25);
            this.GB6B.Controls.Add(this.btnNew6B);
            this.GB6B.Controls.Add(this.dgvRecibid2DG6);
            this.GB6B.Location = new System.Drawing.Point(5, 62);
            this.GB6B.Name = "GB6B";
            this.GB6B.Size = new System.Drawing.Size(774, 442);
            this.GB6B.TabIndex = 43;
            this.GB6B.TabStop = false;
            this.GB6B.Text = "RECIBIDOS";
            // 
            // RDGrectext
            // 
            this.RDGrectext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RDGrectext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.RDGrectext.Location = new System.Drawing.Point(93, 405);
            this.RDGrectext.MaxLength = 11;
            this.RDGrectext.Name = "RDGrectext";
            this.RDGrectext.Size = new System.Drawing.Size(100, 20);
            this.RDGrectext.TabIndex = 45;
            this.RDGrectext.TextChanged += new System.EventHandler(this.RDGrectext_TextChanged);
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(14, 409);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 13);
            this.label25.TabIndex = 44;
            this.label25.Text = "Buscar en lista";
            // 
            // btnNew6B
            // 
            this.btnNew6B.Location = new System.Drawing.Point(354, 403);
            this.btnNew6B.Name = "btnNew6B";
            this.btnNew6B.Size = new System.Drawing.Size(88, 25);
            this.btnNew6B.TabIndex = 36;
            this.btnNew6B.Text = "LIMPIAR";
            this.btnNew6B.UseVisualStyleBackColor = true;
            this.btnNew6B.Click += new System.EventHandler(this.btnNew6B_Click);
            // 
            // dgvRecibid2DG6
            // 
            this.dgvRecibid2DG6.AllowUserToAddRows = false;
            this.dgvRecibid2DG6.AllowUserToDeleteRows = false;
            this.dgvRecibid2DG6.AutoGenerateColumns = false;
            this.dgvRecibid2DG6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bActivoDataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn132,
            this.sDescripcionTramDataGridViewTextBoxColumn4,
            this.bObservadoDGDataGridViewCheckBoxColumn4,
            this.bDGActualDataGridViewCheckBoxColumn4,
            this.dFechaDGRecDataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn134,
            this.bDINActualDataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn133,
            this.dFechaDINRecDataGridViewTextBoxColumn4,
            this.bAnuladoDataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn130,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn131,
            this.bDINEnvDataGridViewCheckBoxColumn4,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4,
            this.bDGRecDataGridViewCheckBoxColumn4,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4,
            this.sObservacionesDINDataGridViewTextBoxColumn4,
            this.bObservadoDINDataGridViewCheckBoxColumn4,
            this.bDGEnvDataGridViewCheckBoxColumn4,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4,
            this.bDINRecDataGridViewCheckBoxColumn4,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4,
            this.sObservacionesDGDataGridViewTextBoxColumn4,
            this.sNumRDregDataGridViewTextBoxColumn4,
            this.dFechaNumRDregDataGridViewTextBoxColumn4,
            this.sNumeroFolioDataGridViewTextBoxColumn4,
            this.sEtapanumtramDataGridViewTextBoxColumn3,
            this.sEstadonumtramDataGridViewTextBoxColumn3,
            this.dfechaetapanumDataGridViewTextBoxColumn3});
            this.dgvRecibid2DG6.DataSource = this.bsTrasladoTramRD;
            this.dgvRecibid2DG6.Location = new System.Drawing.Point(14, 19);
            this.dgvRecibid2DG6.Name = "dgvRecibid2DG6";
            this.dgvRecibid2DG6.ReadOnly = true;
            this.dgvRecibid2DG6.RowHeadersVisible = false;
            this.dgvRecibid2DG6.Size = new System.Drawing.Size(745, 371);
            this.dgvRecibid2DG6.TabIndex = 25;
            // 
            // bActivoDataGridViewCheckBoxColumn4
            // 
            this.bActivoDataGridViewCheckBoxColumn4.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn4.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn4.Name = "bActivoDataGridViewCheckBoxColumn4";
            this.bActivoDataGridViewCheckBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn132
            // 
            this.dataGridViewTextBoxColumn132.DataPropertyName = "sNumeroTramite";
            this.dataGridViewTextBoxColumn132.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn132.Name = "dataGridViewTextBoxColumn132";
            this.dataGridViewTextBoxColumn132.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn4
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn4.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn4.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn4.Name = "sDescripcionTramDataGridViewTextBoxColumn4";
            this.sDescripcionTramDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn4
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn4.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn4.HeaderText = "Observado DG";
            this.bObservadoDGDataGridViewCheckBoxColumn4.Name = "bObservadoDGDataGridViewCheckBoxColumn4";
            this.bObservadoDGDataGridViewCheckBoxColumn4.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn4
            // 
            this.bDGActualDataGridViewCheckBoxColumn4.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn4.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn4.Name = "bDGActualDataGridViewCheckBoxColumn4";
            this.bDGActualDataGridViewCheckBoxColumn4.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn4
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn4.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn4.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn4.Name = "dFechaDGRecDataGridViewTextBoxColumn4";
            this.dFechaDGRecDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn134
            // 
            this.dataGridViewTextBoxColumn134.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn134.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn134.Name = "dataGridViewTextBoxColumn134";
            this.dataGridViewTextBoxColumn134.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn4
            // 
            this.bDINActualDataGridViewCheckBoxColumn4.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn4.HeaderText = "DIN Actual";
            this.bDINActualDataGridViewCheckBoxColumn4.Name = "bDINActualDataGridViewCheckBoxColumn4";
            this.bDINActualDataGridViewCheckBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn133
            // 
            this.dataGridViewTextBoxColumn133.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn133.HeaderText = "Fecha DIN Env";
            this.dataGridViewTextBoxColumn133.Name = "dataGridViewTextBoxColumn133";
            this.dataGridViewTextBoxColumn133.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn4
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn4.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn4.HeaderText = "Fecha DIN Rec";
            this.dFechaDINRecDataGridViewTextBoxColumn4.Name = "dFechaDINRecDataGridViewTextBoxColumn4";
            this.dFechaDINRecDataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // bAnuladoDataGridViewCheckBoxColumn4
            // 
            this.bAnuladoDataGridViewCheckBoxColumn4.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn4.HeaderText = "Anulado";
            this.bAnuladoDataGridViewCheckBoxColumn4.Name = "bAnuladoDataGridViewCheckBoxColumn4";
            this.bAnuladoDataGridViewCheckBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn130
            // 
            this.dataGridViewTextBoxColumn130.DataPropertyName = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn130.HeaderText = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn130.Name = "dataGridViewTextBoxColumn130";
            this.dataGridViewTextBoxColumn130.ReadOnly = true;
            this.dataGridViewTextBoxColumn130.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn4
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn4";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn131
            // 
            this.dataGridViewTextBoxColumn131.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn131.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn131.Name = "dataGridViewTextBoxColumn131";
            this.dataGridViewTextBoxColumn131.ReadOnly = true;
            this.dataGridViewTextBoxColumn131.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn4
            // 
            this.bDINEnvDataGridViewCheckBoxColumn4.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn4.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn4.Name = "bDINEnvDataGridViewCheckBoxColumn4";
            this.bDINEnvDataGridViewCheckBoxColumn4.ReadOnly = true;
            this.bDINEnvDataGridViewCheckBoxColumn4.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn4
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn4";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn4.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn4
            // 
            this.bDGRecDataGridViewCheckBoxColumn4.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn4.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn4.Name = "bDGRecDataGridViewCheckBoxColumn4";
            this.bDGRecDataGridViewCheckBoxColumn4.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn4.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn4
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn4";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn4
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn4.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn4.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn4.Name = "sObservacionesDINDataGridViewTextBoxColumn4";
            this.sObservacionesDINDataGridViewTextBoxColumn4.ReadOnly = true;
            this.sObservacionesDINDataGridViewTextBoxColumn4.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn4
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn4.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn4.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn4.Name = "bObservadoDINDataGridViewCheckBoxColumn4";
            this.bObservadoDINDataGridViewCheckBoxColumn4.ReadOnly = true;
            this.bObservadoDINDataGridViewCheckBoxColumn4.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn4
            // 
            this.bDGEnvDataGridViewCheckBoxColumn4.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn4.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn4.Name = "bDGEnvDataGridViewCheckBoxColumn4";
            this.bDGEnvDataGridViewCheckBoxColumn4.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn4.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn4
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn4";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn4.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn4
            // 
            this.bDINRecDataGridViewCheckBoxColumn4.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn4.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn4.Name = "bDINRecDataGridViewCheckBoxColumn4";
            this.bDINRecDataGridViewCheckBoxColumn4.ReadOnly = true;
            this.bDINRecDataGridViewCheckBoxColumn4.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn4
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn4";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4.ReadOnly = true;
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn4
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn4.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn4.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn4.Name = "sObservacionesDGDataGridViewTextBoxColumn4";
            this.sObservacionesDGDataGridViewTextBoxColumn4.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sNumRDregDataGridViewTextBoxColumn4
            // 
            this.sNumRDregDataGridViewTextBoxColumn4.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn4.HeaderText = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn4.Name = "sNumRDregDataGridViewTextBoxColumn4";
            this.sNumRDregDataGridViewTextBoxColumn4.ReadOnly = true;
            this.sNumRDregDataGridViewTextBoxColumn4.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn4
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn4.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn4.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn4.Name = "dFechaNumRDregDataGridViewTextBoxColumn4";
            this.dFechaNumRDregDataGridViewTextBoxColumn4.ReadOnly = true;
            this.dFechaNumRDregDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn4
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn4.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn4.HeaderText = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn4.Name = "sNumeroFolioDataGridViewTextBoxColumn4";
            this.sNumeroFolioDataGridViewTextBoxColumn4.ReadOnly = true;
            this.sNumeroFolioDataGridViewTextBoxColumn4.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn3
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn3.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn3.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn3.Name = "sEtapanumtramDataGridViewTextBoxColumn3";
            this.sEtapanumtramDataGridViewTextBoxColumn3.ReadOnly = true;
            this.sEtapanumtramDataGridViewTextBoxColumn3.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn3
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn3.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn3.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn3.Name = "sEstadonumtramDataGridViewTextBoxColumn3";
            this.sEstadonumtramDataGridViewTextBoxColumn3.ReadOnly = true;
            this.sEstadonumtramDataGridViewTextBoxColumn3.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn3
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn3.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn3.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn3.Name = "dfechaetapanumDataGridViewTextBoxColumn3";
            this.dfechaetapanumDataGridViewTextBoxColumn3.ReadOnly = true;
            this.dfechaetapanumDataGridViewTextBoxColumn3.Visible = false;
            // 
            // GB6A
            // 
            this.GB6A.Controls.Add(this.RDGenvtext);
            this.GB6A.Controls.Add(this.label26);
            this.GB6A.Controls.Add(this.dgvLReg1DG6);
            this.GB6A.Controls.Add(this.btnImpDG6);
            this.GB6A.Controls.Add(this.btnNew6A);
            this.GB6A.Location = new System.Drawing.Point(5, 60);
            this.GB6A.Name = "GB6A";
            this.GB6A.Size = new System.Drawing.Size(774, 444);
            this.GB6A.TabIndex = 35;
            this.GB6A.TabStop = false;
            this.GB6A.Text = "ENVIADOS";
            // 
            // RDGenvtext
            // 
            this.RDGenvtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RDGenvtext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.RDGenvtext.Location = new System.Drawing.Point(93, 406);
            this.RDGenvtext.MaxLength = 11;
            this.RDGenvtext.Name = "RDGenvtext";
            this.RDGenvtext.Size = new System.Drawing.Size(100, 20);
            this.RDGenvtext.TabIndex = 45;
            this.RDGenvtext.TextChanged += new System.EventHandler(this.RDGenvtext_TextChanged);
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(14, 410);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 13);
            this.label26.TabIndex = 44;
            this.label26.Text = "Buscar en lista";
            // 
            // dgvLReg1DG6
            // 
            this.dgvLReg1DG6.AllowUserToAddRows = false;
            this.dgvLReg1DG6.AllowUserToDeleteRows = false;
            this.dgvLReg1DG6.AutoGenerateColumns = false;
        }
    }
}
