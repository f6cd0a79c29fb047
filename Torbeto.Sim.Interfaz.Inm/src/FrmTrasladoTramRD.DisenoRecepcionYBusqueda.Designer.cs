namespace Torbeto.Sim.Interfaz.Inm {
    partial class FrmTrasladoTramRD {
        
        private void InitializeComponentPart3() {
            this.groupBox3.TabIndex = 57;
            this.groupBox3.TabStop = false;
            // 
            // RDINrectext
            // 
            this.RDINrectext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RDINrectext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.RDINrectext.Location = new System.Drawing.Point(87, 209);
            this.RDINrectext.MaxLength = 11;
            this.RDINrectext.Name = "RDINrectext";
            this.RDINrectext.Size = new System.Drawing.Size(100, 20);
            this.RDINrectext.TabIndex = 52;
            this.RDINrectext.TextChanged += new System.EventHandler(this.RDINrectext_TextChanged);
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 213);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(76, 13);
            this.label27.TabIndex = 51;
            this.label27.Text = "Buscar en lista";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(536, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(215, 13);
            this.label16.TabIndex = 50;
            this.label16.Text = "Lista Trámites Recibidos por Día registrados";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(8, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(413, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "PUEDE INGRESAR EL NÚMERO DE FOLIO DENTRO DEL LISTADO (Num_Folio* ).";
            // 
            // btnImpriArch2
            // 
            this.btnImpriArch2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnImpriArch2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpriArch2.Location = new System.Drawing.Point(381, 207);
            this.btnImpriArch2.Name = "btnImpriArch2";
            this.btnImpriArch2.Size = new System.Drawing.Size(138, 25);
            this.btnImpriArch2.TabIndex = 35;
            this.btnImpriArch2.Text = "Imp. Recibido por Día";
            this.btnImpriArch2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImpriArch2.UseVisualStyleBackColor = true;
            this.btnImpriArch2.Click += new System.EventHandler(this.btnImpriArch2_Click);
            // 
            // dgvReci2DIN2
            // 
            this.dgvReci2DIN2.AllowUserToAddRows = false;
            this.dgvReci2DIN2.AllowUserToDeleteRows = false;
            this.dgvReci2DIN2.AutoGenerateColumns = false;
            this.dgvReci2DIN2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvReci2DIN2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bActivoDataGridViewCheckBoxColumn6,
            this.sNumeroTramiteDC59,
            this.sNumeroFolioDC6,
            this.sDescripcionTramDataGridViewTextBoxColumn6,
            this.bObservadoDGDataGridViewCheckBoxColumn6,
            this.sNumRDregDataGridViewTextBoxColumn6,
            this.dFechaNumRDregDataGridViewTextBoxColumn6,
            this.bDINActualDataGridViewCheckBoxColumn6,
            this.dFechaDINRecDataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn60,
            this.bDGActualDataGridViewCheckBoxColumn6,
            this.dFechaDGRecDataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn61,
            this.bAnuladoV6,
            this.nIdRDTrasladoDC42,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn58,
            this.bDINEnvDataGridViewCheckBoxColumn6,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn6,
            this.bDGRecDataGridViewCheckBoxColumn6,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn6,
            this.sObservacionesDINDataGridViewTextBoxColumn6,
            this.bObservadoDINDataGridViewCheckBoxColumn6,
            this.bDGEnvDataGridViewCheckBoxColumn6,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn6,
            this.bDINRecDataGridViewCheckBoxColumn6,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn6,
            this.sObservacionesDGDataGridViewTextBoxColumn6,
            this.sEtapanumtramDataGridViewTextBoxColumn7,
            this.sEstadonumtramDataGridViewTextBoxColumn7,
            this.dfechaetapanumDataGridViewTextBoxColumn7});
            this.dgvReci2DIN2.DataSource = this.bsTrasladoTramRD;
            this.dgvReci2DIN2.Location = new System.Drawing.Point(5, 22);
            this.dgvReci2DIN2.MultiSelect = false;
            this.dgvReci2DIN2.Name = "dgvReci2DIN2";
            this.dgvReci2DIN2.RowHeadersVisible = false;
            this.dgvReci2DIN2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReci2DIN2.Size = new System.Drawing.Size(747, 179);
            this.dgvReci2DIN2.TabIndex = 25;
            // 
            // bActivoDataGridViewCheckBoxColumn6
            // 
            this.bActivoDataGridViewCheckBoxColumn6.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn6.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn6.Name = "bActivoDataGridViewCheckBoxColumn6";
            this.bActivoDataGridViewCheckBoxColumn6.ReadOnly = true;
            // 
            // sNumeroTramiteDC59
            // 
            this.sNumeroTramiteDC59.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDC59.HeaderText = "NumeroTramite";
            this.sNumeroTramiteDC59.Name = "sNumeroTramiteDC59";
            this.sNumeroTramiteDC59.ReadOnly = true;
            // 
            // sNumeroFolioDC6
            // 
            this.sNumeroFolioDC6.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDC6.HeaderText = "Num_Folio*";
            this.sNumeroFolioDC6.MaxInputLength = 10;
            this.sNumeroFolioDC6.Name = "sNumeroFolioDC6";
            // 
            // sDescripcionTramDataGridViewTextBoxColumn6
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn6.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn6.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn6.Name = "sDescripcionTramDataGridViewTextBoxColumn6";
            this.sDescripcionTramDataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn6
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn6.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn6.HeaderText = "ObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn6.Name = "bObservadoDGDataGridViewCheckBoxColumn6";
            this.bObservadoDGDataGridViewCheckBoxColumn6.ReadOnly = true;
            // 
            // sNumRDregDataGridViewTextBoxColumn6
            // 
            this.sNumRDregDataGridViewTextBoxColumn6.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn6.HeaderText = "NumRD";
            this.sNumRDregDataGridViewTextBoxColumn6.Name = "sNumRDregDataGridViewTextBoxColumn6";
            this.sNumRDregDataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn6
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn6.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn6.HeaderText = "FechaNumRD**";
            this.dFechaNumRDregDataGridViewTextBoxColumn6.Name = "dFechaNumRDregDataGridViewTextBoxColumn6";
            this.dFechaNumRDregDataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn6
            // 
            this.bDINActualDataGridViewCheckBoxColumn6.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn6.HeaderText = "DINActual";
            this.bDINActualDataGridViewCheckBoxColumn6.Name = "bDINActualDataGridViewCheckBoxColumn6";
            this.bDINActualDataGridViewCheckBoxColumn6.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn6
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn6.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn6.HeaderText = "FechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn6.Name = "dFechaDINRecDataGridViewTextBoxColumn6";
            this.dFechaDINRecDataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn60
            // 
            this.dataGridViewTextBoxColumn60.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn60.HeaderText = "FechaDINEnv";
            this.dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            this.dataGridViewTextBoxColumn60.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn6
            // 
            this.bDGActualDataGridViewCheckBoxColumn6.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn6.HeaderText = "DGActual";
            this.bDGActualDataGridViewCheckBoxColumn6.Name = "bDGActualDataGridViewCheckBoxColumn6";
            this.bDGActualDataGridViewCheckBoxColumn6.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn6
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn6.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn6.HeaderText = "FechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn6.Name = "dFechaDGRecDataGridViewTextBoxColumn6";
            this.dFechaDGRecDataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn61
            // 
            this.dataGridViewTextBoxColumn61.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn61.HeaderText = "FechaDGEnv";
            this.dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            this.dataGridViewTextBoxColumn61.ReadOnly = true;
            // 
            // bAnuladoV6
            // 
            this.bAnuladoV6.DataPropertyName = "bAnulado";
            this.bAnuladoV6.HeaderText = "Anulado";
            this.bAnuladoV6.Name = "bAnuladoV6";
            this.bAnuladoV6.ReadOnly = true;
            // 
            // nIdRDTrasladoDC42
            // 
            this.nIdRDTrasladoDC42.DataPropertyName = "nIdRDTraslado";
            this.nIdRDTrasladoDC42.HeaderText = "nIdRDTraslado";
            this.nIdRDTrasladoDC42.Name = "nIdRDTrasladoDC42";
            this.nIdRDTrasladoDC42.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn6
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn6.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn6.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn6.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn6";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn58
            // 
            this.dataGridViewTextBoxColumn58.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn58.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn6
            // 
            this.bDINEnvDataGridViewCheckBoxColumn6.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn6.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn6.Name = "bDINEnvDataGridViewCheckBoxColumn6";
            this.bDINEnvDataGridViewCheckBoxColumn6.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn6
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn6.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn6.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn6.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn6";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn6.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn6
            // 
            this.bDGRecDataGridViewCheckBoxColumn6.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn6.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn6.Name = "bDGRecDataGridViewCheckBoxColumn6";
            this.bDGRecDataGridViewCheckBoxColumn6.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn6
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn6.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn6.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn6.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn6";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn6.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn6
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn6.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn6.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn6.Name = "sObservacionesDINDataGridViewTextBoxColumn6";
            this.sObservacionesDINDataGridViewTextBoxColumn6.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn6
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn6.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn6.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn6.Name = "bObservadoDINDataGridViewCheckBoxColumn6";
            this.bObservadoDINDataGridViewCheckBoxColumn6.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn6
            // 
            this.bDGEnvDataGridViewCheckBoxColumn6.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn6.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn6.Name = "bDGEnvDataGridViewCheckBoxColumn6";
            this.bDGEnvDataGridViewCheckBoxColumn6.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn6
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn6.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn6.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn6.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn6";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn6.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn6
            // 
            this.bDINRecDataGridViewCheckBoxColumn6.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn6.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn6.Name = "bDINRecDataGridViewCheckBoxColumn6";
            this.bDINRecDataGridViewCheckBoxColumn6.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn6
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn6.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn6.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn6.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn6";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn6.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn6
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn6.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn6.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn6.Name = "sObservacionesDGDataGridViewTextBoxColumn6";
            this.sObservacionesDGDataGridViewTextBoxColumn6.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn7
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn7.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn7.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn7.Name = "sEtapanumtramDataGridViewTextBoxColumn7";
            this.sEtapanumtramDataGridViewTextBoxColumn7.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn7
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn7.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn7.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn7.Name = "sEstadonumtramDataGridViewTextBoxColumn7";
            this.sEstadonumtramDataGridViewTextBoxColumn7.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn7
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn7.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn7.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn7.Name = "dfechaetapanumDataGridViewTextBoxColumn7";
            this.dfechaetapanumDataGridViewTextBoxColumn7.Visible = false;
            // 
            // btnRegNF
            // 
            this.btnRegNF.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnRegNF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegNF.Location = new System.Drawing.Point(253, 207);
            this.btnRegNF.Name = "btnRegNF";
            this.btnRegNF.Size = new System.Drawing.Size(105, 25);
            this.btnRegNF.TabIndex = 37;
            this.btnRegNF.Text = "Reg. Nº Folios";
            this.btnRegNF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegNF.UseVisualStyleBackColor = true;
            this.btnRegNF.Click += new System.EventHandler(this.btnRegNF_Click);
            // 
            // btnBuscRecib2
            // 
            this.btnBuscRecib2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscRecib2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscRecib2.Location = new System.Drawing.Point(664, 207);
            this.btnBuscRecib2.Name = "btnBuscRecib2";
            this.btnBuscRecib2.Size = new System.Drawing.Size(81, 26);
            this.btnBuscRecib2.TabIndex = 49;
            this.btnBuscRecib2.Text = "BUSCAR";
            this.btnBuscRecib2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscRecib2.UseVisualStyleBackColor = true;
            this.btnBuscRecib2.Click += new System.EventHandler(this.btnBuscRecib2_Click);
            // 
            // dtpBuscRecib2
            // 
            this.dtpBuscRecib2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBuscRecib2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBuscRecib2.Location = new System.Drawing.Point(560, 209);
            this.dtpBuscRecib2.Name = "dtpBuscRecib2";
            this.dtpBuscRecib2.Size = new System.Drawing.Size(95, 21);
            this.dtpBuscRecib2.TabIndex = 48;
            // 
            // tpRD3
            // 
            this.tpRD3.Controls.Add(this.RDINtext);
            this.tpRD3.Controls.Add(this.label22);
            this.tpRD3.Controls.Add(this.btnCerrar3);
            this.tpRD3.Controls.Add(this.btnNew3);
            this.tpRD3.Controls.Add(this.btnREGrecib_3);
            this.tpRD3.Controls.Add(this.dgvRecibidos3);
            this.tpRD3.Controls.Add(this.dtp1DATE3);
            this.tpRD3.Controls.Add(this.btnBuscar3);
            this.tpRD3.Location = new System.Drawing.Point(4, 22);
            this.tpRD3.Name = "tpRD3";
            this.tpRD3.Size = new System.Drawing.Size(782, 540);
            this.tpRD3.TabIndex = 4;
            this.tpRD3.Text = "Recibir SM";
            this.tpRD3.UseVisualStyleBackColor = true;
            // 
            // RDINtext
            // 
            this.RDINtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RDINtext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.RDINtext.Location = new System.Drawing.Point(92, 20);
            this.RDINtext.MaxLength = 11;
            this.RDINtext.Name = "RDINtext";
            this.RDINtext.Size = new System.Drawing.Size(100, 20);
            this.RDINtext.TabIndex = 43;
            this.RDINtext.TextChanged += new System.EventHandler(this.RDINtext_TextChanged);
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 13);
            this.label22.TabIndex = 42;
            this.label22.Text = "Buscar en lista";
            // 
            // btnCerrar3
            // 
            this.btnCerrar3.Location = new System.Drawing.Point(40, 491);
            this.btnCerrar3.Name = "btnCerrar3";
            this.btnCerrar3.Size = new System.Drawing.Size(88, 25);
            this.btnCerrar3.TabIndex = 41;
            this.btnCerrar3.Text = "CERRAR";
            this.btnCerrar3.UseVisualStyleBackColor = true;
            this.btnCerrar3.Click += new System.EventHandler(this.btnCerrar3_Click);
            // 
            // btnNew3
            // 
            this.btnNew3.Location = new System.Drawing.Point(336, 491);
            this.btnNew3.Name = "btnNew3";
            this.btnNew3.Size = new System.Drawing.Size(88, 25);
            this.btnNew3.TabIndex = 40;
            this.btnNew3.Text = "LIMPIAR";
            this.btnNew3.UseVisualStyleBackColor = true;
            this.btnNew3.Click += new System.EventHandler(this.btnNew3_Click);
            // 
            // btnREGrecib_3
            // 
            this.btnREGrecib_3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnREGrecib_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnREGrecib_3.Location = new System.Drawing.Point(581, 491);
            this.btnREGrecib_3.Name = "btnREGrecib_3";
            this.btnREGrecib_3.Size = new System.Drawing.Size(161, 25);
            this.btnREGrecib_3.TabIndex = 39;
            this.btnREGrecib_3.Text = "REGISTRAR RECIBIDOS";
            this.btnREGrecib_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnREGrecib_3.UseVisualStyleBackColor = true;
            this.btnREGrecib_3.Click += new System.EventHandler(this.btnREGrecib_3_Click);
            // 
            // dgvRecibidos3
            // 
            this.dgvRecibidos3.AllowUserToAddRows = false;
            this.dgvRecibidos3.AllowUserToDeleteRows = false;
            this.dgvRecibidos3.AutoGenerateColumns = false;
            this.dgvRecibidos3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecibidos3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckRECBDIN,
            this.sNumeroTramiteDC37,
            this.sDescripcionTramDataGridViewTextBoxColumn2,
            this.bObservadoDGDataGridViewCheckBoxColumn2,
            this.bDINActualDataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn38,
            this.dFechaDINRecDataGridViewTextBoxColumn2,
            this.bDGActualDataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn128,
            this.dFechaDGRecDataGridViewTextBoxColumn2,
            this.sNumRDregDataGridViewTextBoxColumn2,
            this.sNumeroFolioDataGridViewTextBoxColumn2,
            this.nIdRDTrasladoDC35,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn36,
            this.bActivoDataGridViewCheckBoxColumn2,
            this.bAnuladoDataGridViewCheckBoxColumn2,
            this.bDINEnvDataGridViewCheckBoxColumn2,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn2,
            this.bDGRecDataGridViewCheckBoxColumn2,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn2,
            this.sObservacionesDINDataGridViewTextBoxColumn2,
            this.bObservadoDINDataGridViewCheckBoxColumn2,
            this.bDGEnvDataGridViewCheckBoxColumn2,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn2,
            this.bDINRecDataGridViewCheckBoxColumn2,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn2,
            this.sObservacionesDGDataGridViewTextBoxColumn2,
            this.dFechaNumRDregDataGridViewTextBoxColumn2,
            this.sEtapanumtramDataGridViewTextBoxColumn5,
            this.sEstadonumtramDataGridViewTextBoxColumn5,
            this.dfechaetapanumDataGridViewTextBoxColumn5});
            this.dgvRecibidos3.DataSource = this.bsTrasladoTramRD;
            this.dgvRecibidos3.Location = new System.Drawing.Point(6, 63);
            this.dgvRecibidos3.Name = "dgvRecibidos3";
            this.dgvRecibidos3.RowHeadersVisible = false;
            this.dgvRecibidos3.Size = new System.Drawing.Size(768, 413);
            this.dgvRecibidos3.TabIndex = 38;
            // 
            // CheckRECBDIN
            // 
            this.CheckRECBDIN.FalseValue = "0";
            this.CheckRECBDIN.HeaderText = "SELEC. DIRGEN-DIN";
            this.CheckRECBDIN.IndeterminateValue = "0";
            this.CheckRECBDIN.Name = "CheckRECBDIN";
            this.CheckRECBDIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CheckRECBDIN.TrueValue = "1";
            this.CheckRECBDIN.Width = 140;
            // 
            // sNumeroTramiteDC37
            // 
            this.sNumeroTramiteDC37.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDC37.HeaderText = "NumeroTramite";
            this.sNumeroTramiteDC37.Name = "sNumeroTramiteDC37";
            this.sNumeroTramiteDC37.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn2
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn2.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn2.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn2.Name = "sDescripcionTramDataGridViewTextBoxColumn2";
            this.sDescripcionTramDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn2
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn2.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn2.HeaderText = "Observado DG";
            this.bObservadoDGDataGridViewCheckBoxColumn2.Name = "bObservadoDGDataGridViewCheckBoxColumn2";
            this.bObservadoDGDataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn2
            // 
            this.bDINActualDataGridViewCheckBoxColumn2.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn2.HeaderText = "DIN Actual";
            this.bDINActualDataGridViewCheckBoxColumn2.Name = "bDINActualDataGridViewCheckBoxColumn2";
            this.bDINActualDataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn38.HeaderText = "Fecha DIN Env";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn2
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn2.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn2.HeaderText = "Fecha DIN Rec";
            this.dFechaDINRecDataGridViewTextBoxColumn2.Name = "dFechaDINRecDataGridViewTextBoxColumn2";
            this.dFechaDINRecDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn2
            // 
            this.bDGActualDataGridViewCheckBoxColumn2.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn2.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn2.Name = "bDGActualDataGridViewCheckBoxColumn2";
            this.bDGActualDataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn128
            // 
            this.dataGridViewTextBoxColumn128.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn128.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn128.Name = "dataGridViewTextBoxColumn128";
            this.dataGridViewTextBoxColumn128.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn2
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn2.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn2.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn2.Name = "dFechaDGRecDataGridViewTextBoxColumn2";
            this.dFechaDGRecDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // sNumRDregDataGridViewTextBoxColumn2
            // 
            this.sNumRDregDataGridViewTextBoxColumn2.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn2.HeaderText = "Num. RD";
            this.sNumRDregDataGridViewTextBoxColumn2.Name = "sNumRDregDataGridViewTextBoxColumn2";
            this.sNumRDregDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn2
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn2.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn2.HeaderText = "Numero Folio";
            this.sNumeroFolioDataGridViewTextBoxColumn2.Name = "sNumeroFolioDataGridViewTextBoxColumn2";
            this.sNumeroFolioDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nIdRDTrasladoDC35
            // 
            this.nIdRDTrasladoDC35.DataPropertyName = "nIdRDTraslado";
            this.nIdRDTrasladoDC35.HeaderText = "nIdRDTraslado";
            this.nIdRDTrasladoDC35.Name = "nIdRDTrasladoDC35";
            this.nIdRDTrasladoDC35.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn2
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn2.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn2.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn2.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn2";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn36.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.Visible = false;
            // 
            // bActivoDataGridViewCheckBoxColumn2
            // 
            this.bActivoDataGridViewCheckBoxColumn2.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn2.HeaderText = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn2.Name = "bActivoDataGridViewCheckBoxColumn2";
            this.bActivoDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // bAnuladoDataGridViewCheckBoxColumn2
            // 
            this.bAnuladoDataGridViewCheckBoxColumn2.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn2.HeaderText = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn2.Name = "bAnuladoDataGridViewCheckBoxColumn2";
            this.bAnuladoDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn2
            // 
            this.bDINEnvDataGridViewCheckBoxColumn2.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn2.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn2.Name = "bDINEnvDataGridViewCheckBoxColumn2";
            this.bDINEnvDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn2
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn2.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn2.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn2.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn2";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn2.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn2
            // 
            this.bDGRecDataGridViewCheckBoxColumn2.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn2.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn2.Name = "bDGRecDataGridViewCheckBoxColumn2";
            this.bDGRecDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn2
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn2.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn2.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn2.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn2";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn2.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn2
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn2.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn2.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn2.Name = "sObservacionesDINDataGridViewTextBoxColumn2";
            this.sObservacionesDINDataGridViewTextBoxColumn2.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn2
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn2.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn2.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn2.Name = "bObservadoDINDataGridViewCheckBoxColumn2";
            this.bObservadoDINDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn2
            // 
            this.bDGEnvDataGridViewCheckBoxColumn2.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn2.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn2.Name = "bDGEnvDataGridViewCheckBoxColumn2";
            this.bDGEnvDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn2
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn2.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn2.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn2.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn2";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn2.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn2
            // 
            this.bDINRecDataGridViewCheckBoxColumn2.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn2.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn2.Name = "bDINRecDataGridViewCheckBoxColumn2";
            this.bDINRecDataGridViewCheckBoxColumn2.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn2
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn2.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn2.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn2.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn2";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn2.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn2
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn2.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn2.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn2.Name = "sObservacionesDGDataGridViewTextBoxColumn2";
            this.sObservacionesDGDataGridViewTextBoxColumn2.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn2
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn2.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn2.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn2.Name = "dFechaNumRDregDataGridViewTextBoxColumn2";
            this.dFechaNumRDregDataGridViewTextBoxColumn2.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn5
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn5.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn5.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn5.Name = "sEtapanumtramDataGridViewTextBoxColumn5";
            this.sEtapanumtramDataGridViewTextBoxColumn5.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn5
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn5.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn5.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn5.Name = "sEstadonumtramDataGridViewTextBoxColumn5";
            this.sEstadonumtramDataGridViewTextBoxColumn5.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn5
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn5.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn5.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn5.Name = "dfechaetapanumDataGridViewTextBoxColumn5";
            this.dfechaetapanumDataGridViewTextBoxColumn5.Visible = false;
            // 
            // dtp1DATE3
            // 
            this.dtp1DATE3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp1DATE3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp1DATE3.Location = new System.Drawing.Point(550, 20);
            this.dtp1DATE3.Name = "dtp1DATE3";
            this.dtp1DATE3.Size = new System.Drawing.Size(95, 21);
            this.dtp1DATE3.TabIndex = 35;
            // 
            // btnBuscar3
            // 
            this.btnBuscar3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscar3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar3.Location = new System.Drawing.Point(670, 20);
            this.btnBuscar3.Name = "btnBuscar3";
            this.btnBuscar3.Size = new System.Drawing.Size(81, 26);
            this.btnBuscar3.TabIndex = 37;
            this.btnBuscar3.Text = "BUSCAR";
            this.btnBuscar3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar3.UseVisualStyleBackColor = true;
            this.btnBuscar3.Click += new System.EventHandler(this.btnBuscar3_Click);
            // 
            // tpBT7
            // 
            this.tpBT7.Controls.Add(this.label21);
            this.tpBT7.Controls.Add(this.btnAnular);
            this.tpBT7.Controls.Add(this.label20);
            this.tpBT7.Controls.Add(this.label19);
            this.tpBT7.Controls.Add(this.label18);
            this.tpBT7.Controls.Add(this.groupBox1);
            this.tpBT7.Controls.Add(this.label13);
            this.tpBT7.Controls.Add(this.dTPBuscar);
            this.tpBT7.Controls.Add(this.btnBuscFech);
            this.tpBT7.Controls.Add(this.dgvBusTram);
            this.tpBT7.Controls.Add(this.label12);
            this.tpBT7.Controls.Add(this.label10);
            this.tpBT7.Controls.Add(this.btnCerrarBus);
            this.tpBT7.Controls.Add(this.btnNewBus);
            this.tpBT7.Controls.Add(this.btnBuscTram);
            this.tpBT7.Controls.Add(this.txtNumTram);
            this.tpBT7.Location = new System.Drawing.Point(4, 22);
            this.tpBT7.Name = "tpBT7";
            this.tpBT7.Size = new System.Drawing.Size(782, 540);
            this.tpBT7.TabIndex = 7;
            this.tpBT7.Text = "Buscar Trámite";
            this.tpBT7.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(486, 452);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(284, 18);
            this.label21.TabIndex = 60;
            this.label21.Text = "Puede elegir el registro para Anular (Anular Reg.* )";
            // 
            // btnAnular
            // 
            this.btnAnular.Location = new System.Drawing.Point(625, 476);
            this.btnAnular.Name = "btnAnular";
            this.btnAnular.Size = new System.Drawing.Size(88, 25);
            this.btnAnular.TabIndex = 59;
            this.btnAnular.Text = "ANULAR";
            this.btnAnular.UseVisualStyleBackColor = true;
            this.btnAnular.Click += new System.EventHandler(this.btnAnular_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(448, 63);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 15);
            this.label20.TabIndex = 58;
            this.label20.Text = "FECHA";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(447, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(323, 28);
            this.label19.TabIndex = 57;
            this.label19.Text = "Sólo buscará cualquier trámite por la fecha de \r\nenvio desde SM.\r\n";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(24, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(293, 18);
            this.label18.TabIndex = 56;
            this.label18.Text = "Sólo buscará cualquier trámite Enviado desde SM.";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(391, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(10, 111);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(446, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(143, 15);
            this.label13.TabIndex = 54;
            this.label13.Text = "BUSCAR POR FECHA";
            // 
            // dTPBuscar
            // 
            this.dTPBuscar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dTPBuscar.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPBuscar.Location = new System.Drawing.Point(509, 62);
            this.dTPBuscar.Name = "dTPBuscar";
            this.dTPBuscar.Size = new System.Drawing.Size(95, 21);
            this.dTPBuscar.TabIndex = 52;
            // 
            // btnBuscFech
            // 
            this.btnBuscFech.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscFech.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscFech.Location = new System.Drawing.Point(632, 62);
            this.btnBuscFech.Name = "btnBuscFech";
            this.btnBuscFech.Size = new System.Drawing.Size(81, 26);
            this.btnBuscFech.TabIndex = 53;
            this.btnBuscFech.Text = "BUSCAR";
            this.btnBuscFech.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscFech.UseVisualStyleBackColor = true;
            this.btnBuscFech.Click += new System.EventHandler(this.btnBuscFech_Click);
            // 
            // dgvBusTram
            // 
            this.dgvBusTram.AllowUserToAddRows = false;
            this.dgvBusTram.AllowUserToDeleteRows = false;
            this.dgvBusTram.AutoGenerateColumns = false;
            this.dgvBusTram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bActivoDataGridViewCheckBoxColumn3,
            this.bAnularReg,
            this.nIdRDTrasladoDV76,
            this.sNumeroTramiteDC78,
            this.sDescripcionTramDataGridViewTextBoxColumn3,
            this.bDINActualDataGridViewCheckBoxColumn3,
            this.dataGridViewTextBoxColumn79,
            this.dFechaDINRecDataGridViewTextBoxColumn3,
            this.bDGActualDataGridViewCheckBoxColumn3,
            this.dFechaDGRecDataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn129,
            this.sNumRDregDataGridViewTextBoxColumn3,
            this.dFechaNumRDregDataGridViewTextBoxColumn3,
            this.sNumeroFolioDataGridViewTextBoxColumn3,
            this.bObservadoDGDataGridViewCheckBoxColumn3,
            this.bAnulado3,
            this.bDINEnvDataGridViewCheckBoxColumn3,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn29,
            this.dataGridViewTextBoxColumn4,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn77,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn3,
            this.bDGRecDataGridViewCheckBoxColumn3,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn3,
            this.sObservacionesDINDataGridViewTextBoxColumn3,
            this.bObservadoDINDataGridViewCheckBoxColumn3,
            this.bDGEnvDataGridViewCheckBoxColumn3,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn3,
            this.bDINRecDataGridViewCheckBoxColumn3,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn3,
            this.sObservacionesDGDataGridViewTextBoxColumn3,
            this.sEtapanumtramDataGridViewTextBoxColumn6,
            this.sEstadonumtramDataGridViewTextBoxColumn6,
            this.dfechaetapanumDataGridViewTextBoxColumn6});
            this.dgvBusTram.DataSource = this.bsTrasladoTramRD;
            this.dgvBusTram.Location = new System.Drawing.Point(7, 126);
            this.dgvBusTram.Name = "dgvBusTram";
            this.dgvBusTram.RowHeadersVisible = false;
            this.dgvBusTram.Size = new System.Drawing.Size(768, 316);
            this.dgvBusTram.TabIndex = 51;
            // 
            // bActivoDataGridViewCheckBoxColumn3
            // 
            this.bActivoDataGridViewCheckBoxColumn3.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn3.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn3.Name = "bActivoDataGridViewCheckBoxColumn3";
            this.bActivoDataGridViewCheckBoxColumn3.ReadOnly = true;
            // 
            // bAnularReg
            // 
            this.bAnularReg.FalseValue = "0";
            this.bAnularReg.HeaderText = "Anular Reg.*";
            this.bAnularReg.IndeterminateValue = "0";
            this.bAnularReg.Name = "bAnularReg";
            this.bAnularReg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.bAnularReg.TrueValue = "1";
            // 
            // nIdRDTrasladoDV76
            // 
            this.nIdRDTrasladoDV76.DataPropertyName = "nIdRDTraslado";
            this.nIdRDTrasladoDV76.HeaderText = "Nº RDTraslado";
            this.nIdRDTrasladoDV76.Name = "nIdRDTrasladoDV76";
            this.nIdRDTrasladoDV76.ReadOnly = true;
            // 
            // sNumeroTramiteDC78
            // 
            this.sNumeroTramiteDC78.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDC78.HeaderText = "NumeroTramite";
            this.sNumeroTramiteDC78.Name = "sNumeroTramiteDC78";
            this.sNumeroTramiteDC78.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn3
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn3.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn3.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn3.Name = "sDescripcionTramDataGridViewTextBoxColumn3";
            this.sDescripcionTramDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn3
            // 
            this.bDINActualDataGridViewCheckBoxColumn3.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn3.HeaderText = "DIN Actual";
            this.bDINActualDataGridViewCheckBoxColumn3.Name = "bDINActualDataGridViewCheckBoxColumn3";
            this.bDINActualDataGridViewCheckBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn79
            // 
            this.dataGridViewTextBoxColumn79.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn79.HeaderText = "Fecha DIN Env";
            this.dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            this.dataGridViewTextBoxColumn79.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn3
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn3.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn3.HeaderText = "Fecha DIN Rec";
            this.dFechaDINRecDataGridViewTextBoxColumn3.Name = "dFechaDINRecDataGridViewTextBoxColumn3";
            this.dFechaDINRecDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn3
            // 
            this.bDGActualDataGridViewCheckBoxColumn3.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn3.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn3.Name = "bDGActualDataGridViewCheckBoxColumn3";
            this.bDGActualDataGridViewCheckBoxColumn3.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn3
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn3.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn3.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn3.Name = "dFechaDGRecDataGridViewTextBoxColumn3";
            this.dFechaDGRecDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn129
            // 
            this.dataGridViewTextBoxColumn129.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn129.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn129.Name = "dataGridViewTextBoxColumn129";
            this.dataGridViewTextBoxColumn129.ReadOnly = true;
            // 
            // sNumRDregDataGridViewTextBoxColumn3
            // 
            this.sNumRDregDataGridViewTextBoxColumn3.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn3.HeaderText = "Num RD reg";
            this.sNumRDregDataGridViewTextBoxColumn3.Name = "sNumRDregDataGridViewTextBoxColumn3";
            this.sNumRDregDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn3
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn3.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn3.HeaderText = "Fecha Num RD reg";
            this.dFechaNumRDregDataGridViewTextBoxColumn3.Name = "dFechaNumRDregDataGridViewTextBoxColumn3";
            this.dFechaNumRDregDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn3
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn3.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn3.HeaderText = "Numero Folio";
            this.sNumeroFolioDataGridViewTextBoxColumn3.Name = "sNumeroFolioDataGridViewTextBoxColumn3";
            this.sNumeroFolioDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn3
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn3.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn3.HeaderText = "Observado DG";
            this.bObservadoDGDataGridViewCheckBoxColumn3.Name = "bObservadoDGDataGridViewCheckBoxColumn3";
            this.bObservadoDGDataGridViewCheckBoxColumn3.ReadOnly = true;
            // 
            // bAnulado3
            // 
            this.bAnulado3.DataPropertyName = "bAnulado";
            this.bAnulado3.HeaderText = "Anulado";
            this.bAnulado3.Name = "bAnulado3";
            this.bAnulado3.ReadOnly = true;
            // 
            // bDINEnvDataGridViewCheckBoxColumn3
            // 
            this.bDINEnvDataGridViewCheckBoxColumn3.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn3.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn3.Name = "bDINEnvDataGridViewCheckBoxColumn3";
            this.bDINEnvDataGridViewCheckBoxColumn3.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.HeaderText = "SELECCIONAR DIRGEN-DIN";
            this.dataGridViewCheckBoxColumn1.IndeterminateValue = "0";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Visible = false;
            this.dataGridViewCheckBoxColumn1.Width = 160;
            // 
            // dataGridViewCheckBoxColumn29
            // 
            this.dataGridViewCheckBoxColumn29.FalseValue = "0";
            this.dataGridViewCheckBoxColumn29.HeaderText = "Observ. DIRGEN";
            this.dataGridViewCheckBoxColumn29.IndeterminateValue = "0";
            this.dataGridViewCheckBoxColumn29.Name = "dataGridViewCheckBoxColumn29";
            this.dataGridViewCheckBoxColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn29.TrueValue = "1";
            this.dataGridViewCheckBoxColumn29.Visible = false;
            this.dataGridViewCheckBoxColumn29.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "dfecha_NumRD_reg";
            this.dataGridViewTextBoxColumn4.HeaderText = "Fech. NumRD";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn3
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn3.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn3.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn3.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn3";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn77
            // 
            this.dataGridViewTextBoxColumn77.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn77.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            this.dataGridViewTextBoxColumn77.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn3
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn3.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn3.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn3.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn3";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn3.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn3
            // 
            this.bDGRecDataGridViewCheckBoxColumn3.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn3.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn3.Name = "bDGRecDataGridViewCheckBoxColumn3";
            this.bDGRecDataGridViewCheckBoxColumn3.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn3
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn3.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn3.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn3.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn3";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn3.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn3
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn3.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn3.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn3.Name = "sObservacionesDINDataGridViewTextBoxColumn3";
            this.sObservacionesDINDataGridViewTextBoxColumn3.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn3
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn3.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn3.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn3.Name = "bObservadoDINDataGridViewCheckBoxColumn3";
            this.bObservadoDINDataGridViewCheckBoxColumn3.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn3
            // 
            this.bDGEnvDataGridViewCheckBoxColumn3.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn3.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn3.Name = "bDGEnvDataGridViewCheckBoxColumn3";
            this.bDGEnvDataGridViewCheckBoxColumn3.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn3
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn3.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn3.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn3.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn3";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn3.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn3
            // 
            this.bDINRecDataGridViewCheckBoxColumn3.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn3.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn3.Name = "bDINRecDataGridViewCheckBoxColumn3";
            this.bDINRecDataGridViewCheckBoxColumn3.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn3
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn3.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn3.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn3.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn3";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn3.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn3
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn3.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn3.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn3.Name = "sObservacionesDGDataGridViewTextBoxColumn3";
            this.sObservacionesDGDataGridViewTextBoxColumn3.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn6
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn6.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn6.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn6.Name = "sEtapanumtramDataGridViewTextBoxColumn6";
            this.sEtapanumtramDataGridViewTextBoxColumn6.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn6
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn6.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn6.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn6.Name = "sEstadonumtramDataGridViewTextBoxColumn6";
            this.sEstadonumtramDataGridViewTextBoxColumn6.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn6
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn6.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn6.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn6.Name = "dfechaetapanumDataGridViewTextBoxColumn6";
            this.dfechaetapanumDataGridViewTextBoxColumn6.Visible = false;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(24, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(246, 15);
            this.label12.TabIndex = 49;
            this.label12.Text = "BUSCAR POR TRÁMITE";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(24, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 48;
            this.label10.Text = "Nº TRÁMITE";
            // 
            // btnCerrarBus
            // 
            this.btnCerrarBus.Location = new System.Drawing.Point(72, 476);
            this.btnCerrarBus.Name = "btnCerrarBus";
            this.btnCerrarBus.Size = new System.Drawing.Size(88, 25);
            this.btnCerrarBus.TabIndex = 44;
            this.btnCerrarBus.Text = "CERRAR";
            this.btnCerrarBus.UseVisualStyleBackColor = true;
            this.btnCerrarBus.Click += new System.EventHandler(this.btnCerrarBus_Click);
            // 
            // btnNewBus
            // 
            this.btnNewBus.Location = new System.Drawing.Point(332, 476);
            this.btnNewBus.Name = "btnNewBus";
            this.btnNewBus.Size = new System.Drawing.Size(88, 25);
            this.btnNewBus.TabIndex = 43;
            this.btnNewBus.Text = "LIMPIAR";
            this.btnNewBus.UseVisualStyleBackColor = true;
            this.btnNewBus.Click += new System.EventHandler(this.btnNewBus_Click);
            // 
            // btnBuscTram
            // 
            this.btnBuscTram.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscTram.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscTram.Location = new System.Drawing.Point(251, 62);
            this.btnBuscTram.Name = "btnBuscTram";
            this.btnBuscTram.Size = new System.Drawing.Size(80, 25);
            this.btnBuscTram.TabIndex = 42;
            this.btnBuscTram.Text = "BUSCAR";
            this.btnBuscTram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscTram.UseVisualStyleBackColor = true;
            this.btnBuscTram.Click += new System.EventHandler(this.btnBuscTram_Click);
            // 
            // txtNumTram
            // 
            this.txtNumTram.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumTram.Location = new System.Drawing.Point(105, 62);
            this.txtNumTram.MaxLength = 11;
            this.txtNumTram.Name = "txtNumTram";
            this.txtNumTram.Size = new System.Drawing.Size(120, 20);
            this.txtNumTram.TabIndex = 0;
            // 
            // tpRDG4
            // 
            this.tpRDG4.Controls.Add(this.EDGtext);
            this.tpRDG4.Controls.Add(this.label23);
            this.tpRDG4.Controls.Add(this.btnCerrar4);
            this.tpRDG4.Controls.Add(this.btnNew4);
            this.tpRDG4.Controls.Add(this.btn_3REGrecib_4);
            this.tpRDG4.Controls.Add(this.dgvRecibidosDG);
            this.tpRDG4.Controls.Add(this.date1dTP4);
            this.tpRDG4.Controls.Add(this.btnBuscar4);
            this.tpRDG4.Location = new System.Drawing.Point(4, 22);
            this.tpRDG4.Name = "tpRDG4";
            this.tpRDG4.Size = new System.Drawing.Size(782, 540);
            this.tpRDG4.TabIndex = 5;
            this.tpRDG4.Text = "Recibir SuperInt.";
            this.tpRDG4.UseVisualStyleBackColor = true;
            // 
            // EDGtext
            // 
            this.EDGtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EDGtext.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.EDGtext.Location = new System.Drawing.Point(92, 20);
            this.EDGtext.MaxLength = 11;
            this.EDGtext.Name = "EDGtext";
            this.EDGtext.Size = new System.Drawing.Size(100, 20);
            this.EDGtext.TabIndex = 43;
            this.EDGtext.TextChanged += new System.EventHandler(this.EDGtext_TextChanged);
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 13);
            this.label23.TabIndex = 42;
            this.label23.Text = "Buscar en lista";
            // 
            // btnCerrar4
            // 
            this.btnCerrar4.Location = new System.Drawing.Point(40, 486);
            this.btnCerrar4.Name = "btnCerrar4";
            this.btnCerrar4.Size = new System.Drawing.Size(88, 25);
            this.btnCerrar4.TabIndex = 41;
            this.btnCerrar4.Text = "CERRAR";
            this.btnCerrar4.UseVisualStyleBackColor = true;
            this.btnCerrar4.Click += new System.EventHandler(this.btnCerrar4_Click);
        }
    }
}
