namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTrasladoTramRD
    {
        private void InitializeComponentPart2()
        {
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Location = new System.Drawing.Point(739, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "---->";
            // 
            // check1DIN2
            // 
            this.check1DIN2.AutoSize = true;
            this.check1DIN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check1DIN2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.check1DIN2.Location = new System.Drawing.Point(406, 8);
            this.check1DIN2.Name = "check1DIN2";
            this.check1DIN2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check1DIN2.Size = new System.Drawing.Size(332, 17);
            this.check1DIN2.TabIndex = 28;
            this.check1DIN2.Text = "ENVIADOS DE \"SM\"  A SUPERINT. - REGISTRADOS";
            this.check1DIN2.UseVisualStyleBackColor = true;
            this.check1DIN2.CheckedChanged += new System.EventHandler(this.check1DIN2_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Location = new System.Drawing.Point(341, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "<----";

            // 
            // check2DIN2
            // 
            this.check2DIN2.AutoSize = true;
            this.check2DIN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check2DIN2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.check2DIN2.Location = new System.Drawing.Point(5, 7);
            this.check2DIN2.Name = "check2DIN2";
            this.check2DIN2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.check2DIN2.Size = new System.Drawing.Size(332, 17);
            this.check2DIN2.TabIndex = 29;
            this.check2DIN2.Text = "RECIBIDOS DE SUPERINT. A \"SM\" - REGISTRADOS";
            this.check2DIN2.UseVisualStyleBackColor = true;
            this.check2DIN2.CheckedChanged += new System.EventHandler(this.check2DIN2_CheckedChanged);

            // GB2A
            // 
            this.GB2A.Controls.Add(this.label15);
            this.GB2A.Controls.Add(this.label14);
            this.GB2A.Controls.Add(this.dgvEnviadDia);
            this.GB2A.Controls.Add(this.btnIMP1ENV2Diario);
            this.GB2A.Controls.Add(this.dtpEnviar2);
            this.GB2A.Controls.Add(this.btn2BuscEnv);
            this.GB2A.Controls.Add(this.btnCerrEnv2);
            this.GB2A.Controls.Add(this.dgvRegEnviadosporDIN);
            this.GB2A.Controls.Add(this.dgvListadoRegEnviad);
            this.GB2A.Controls.Add(this.btnNew2A);
            this.GB2A.Controls.Add(this.btnIMP1ENV2);
            this.GB2A.Location = new System.Drawing.Point(5, 28);
            this.GB2A.Name = "GB2A";
            this.GB2A.Size = new System.Drawing.Size(770, 508);
            this.GB2A.TabIndex = 47;
            this.GB2A.TabStop = false;
            this.GB2A.Text = "ENVIADOS";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 15);
            this.label15.TabIndex = 54;
            this.label15.Text = "Enviados por Grupo ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 250);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 15);
            this.label14.TabIndex = 53;
            this.label14.Text = "Enviados por Día";
            // 
            // dgvEnviadDia
            // 
            this.dgvEnviadDia.AllowUserToAddRows = false;
            this.dgvEnviadDia.AllowUserToDeleteRows = false;
            this.dgvEnviadDia.AutoGenerateColumns = false;
            this.dgvEnviadDia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvEnviadDia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn96,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn10,
            this.bActivoDataGridViewCheckBoxColumn9,
            this.dataGridViewTextBoxColumn98,
            this.sDescripcionTramDataGridViewTextBoxColumn9,
            this.bDINActualDataGridViewCheckBoxColumn9,
            this.dataGridViewTextBoxColumn99,
            this.dFechaDINRecDataGridViewTextBoxColumn9,
            this.bDGActualDataGridViewCheckBoxColumn9,
            this.dFechaDGRecDataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn146,
            this.bAnuladoDataGridViewCheckBoxColumn9,
            this.dataGridViewTextBoxColumn97,
            this.bDINEnvDataGridViewCheckBoxColumn9,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9,
            this.bDGRecDataGridViewCheckBoxColumn9,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9,
            this.sObservacionesDINDataGridViewTextBoxColumn9,
            this.bObservadoDINDataGridViewCheckBoxColumn9,
            this.bDGEnvDataGridViewCheckBoxColumn9,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9,
            this.bDINRecDataGridViewCheckBoxColumn9,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9,
            this.sObservacionesDGDataGridViewTextBoxColumn9,
            this.bObservadoDGDataGridViewCheckBoxColumn9,
            this.sNumRDregDataGridViewTextBoxColumn9,
            this.dFechaNumRDregDataGridViewTextBoxColumn9,
            this.sNumeroFolioDataGridViewTextBoxColumn9,
            this.sEtapanumtramDataGridViewTextBoxColumn9,
            this.sEstadonumtramDataGridViewTextBoxColumn9,
            this.dfechaetapanumDataGridViewTextBoxColumn9});
            this.dgvEnviadDia.DataSource = this.bsTrasladoTramRD;
            this.dgvEnviadDia.Location = new System.Drawing.Point(6, 268);
            this.dgvEnviadDia.MultiSelect = false;
            this.dgvEnviadDia.Name = "dgvEnviadDia";
            this.dgvEnviadDia.ReadOnly = true;
            this.dgvEnviadDia.RowHeadersVisible = false;
            this.dgvEnviadDia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnviadDia.Size = new System.Drawing.Size(750, 189);
            this.dgvEnviadDia.TabIndex = 52;
            // 
            // dataGridViewTextBoxColumn96
            // 
            this.dataGridViewTextBoxColumn96.DataPropertyName = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn96.HeaderText = "Nº RDTraslado";
            this.dataGridViewTextBoxColumn96.Name = "dataGridViewTextBoxColumn96";
            this.dataGridViewTextBoxColumn96.ReadOnly = true;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn10
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn10.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn10.HeaderText = "RDTraslado Grup.";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn10.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn10";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // bActivoDataGridViewCheckBoxColumn9
            // 
            this.bActivoDataGridViewCheckBoxColumn9.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn9.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn9.Name = "bActivoDataGridViewCheckBoxColumn9";
            this.bActivoDataGridViewCheckBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn98
            // 
            this.dataGridViewTextBoxColumn98.DataPropertyName = "sNumeroTramite";
            this.dataGridViewTextBoxColumn98.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn98.Name = "dataGridViewTextBoxColumn98";
            this.dataGridViewTextBoxColumn98.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn9
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn9.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn9.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn9.Name = "sDescripcionTramDataGridViewTextBoxColumn9";
            this.sDescripcionTramDataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn9
            // 
            this.bDINActualDataGridViewCheckBoxColumn9.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn9.HeaderText = "DINActual";
            this.bDINActualDataGridViewCheckBoxColumn9.Name = "bDINActualDataGridViewCheckBoxColumn9";
            this.bDINActualDataGridViewCheckBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn99
            // 
            this.dataGridViewTextBoxColumn99.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn99.HeaderText = "FechaDINEnv";
            this.dataGridViewTextBoxColumn99.Name = "dataGridViewTextBoxColumn99";
            this.dataGridViewTextBoxColumn99.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn9
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn9.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn9.HeaderText = "FechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn9.Name = "dFechaDINRecDataGridViewTextBoxColumn9";
            this.dFechaDINRecDataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn9
            // 
            this.bDGActualDataGridViewCheckBoxColumn9.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn9.HeaderText = "DGActual";
            this.bDGActualDataGridViewCheckBoxColumn9.Name = "bDGActualDataGridViewCheckBoxColumn9";
            this.bDGActualDataGridViewCheckBoxColumn9.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn9
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn9.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn9.HeaderText = "FechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn9.Name = "dFechaDGRecDataGridViewTextBoxColumn9";
            this.dFechaDGRecDataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn146
            // 
            this.dataGridViewTextBoxColumn146.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn146.HeaderText = "FechaDGEnv";
            this.dataGridViewTextBoxColumn146.Name = "dataGridViewTextBoxColumn146";
            this.dataGridViewTextBoxColumn146.ReadOnly = true;
            // 
            // bAnuladoDataGridViewCheckBoxColumn9
            // 
            this.bAnuladoDataGridViewCheckBoxColumn9.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn9.HeaderText = "Anulado";
            this.bAnuladoDataGridViewCheckBoxColumn9.Name = "bAnuladoDataGridViewCheckBoxColumn9";
            this.bAnuladoDataGridViewCheckBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn97
            // 
            this.dataGridViewTextBoxColumn97.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn97.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn97.Name = "dataGridViewTextBoxColumn97";
            this.dataGridViewTextBoxColumn97.ReadOnly = true;
            this.dataGridViewTextBoxColumn97.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn9
            // 
            this.bDINEnvDataGridViewCheckBoxColumn9.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn9.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn9.Name = "bDINEnvDataGridViewCheckBoxColumn9";
            this.bDINEnvDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bDINEnvDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn9
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn9";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9.ReadOnly = true;
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn9.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn9
            // 
            this.bDGRecDataGridViewCheckBoxColumn9.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn9.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn9.Name = "bDGRecDataGridViewCheckBoxColumn9";
            this.bDGRecDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn9
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn9";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9.ReadOnly = true;
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn9.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn9
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn9.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn9.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn9.Name = "sObservacionesDINDataGridViewTextBoxColumn9";
            this.sObservacionesDINDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sObservacionesDINDataGridViewTextBoxColumn9.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn9
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn9.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn9.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn9.Name = "bObservadoDINDataGridViewCheckBoxColumn9";
            this.bObservadoDINDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bObservadoDINDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn9
            // 
            this.bDGEnvDataGridViewCheckBoxColumn9.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn9.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn9.Name = "bDGEnvDataGridViewCheckBoxColumn9";
            this.bDGEnvDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn9
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn9";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9.ReadOnly = true;
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn9.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn9
            // 
            this.bDINRecDataGridViewCheckBoxColumn9.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn9.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn9.Name = "bDINRecDataGridViewCheckBoxColumn9";
            this.bDINRecDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bDINRecDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn9
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn9";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9.ReadOnly = true;
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn9.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn9
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn9.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn9.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn9.Name = "sObservacionesDGDataGridViewTextBoxColumn9";
            this.sObservacionesDGDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn9.Visible = false;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn9
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn9.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn9.HeaderText = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn9.Name = "bObservadoDGDataGridViewCheckBoxColumn9";
            this.bObservadoDGDataGridViewCheckBoxColumn9.ReadOnly = true;
            this.bObservadoDGDataGridViewCheckBoxColumn9.Visible = false;
            // 
            // sNumRDregDataGridViewTextBoxColumn9
            // 
            this.sNumRDregDataGridViewTextBoxColumn9.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn9.HeaderText = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn9.Name = "sNumRDregDataGridViewTextBoxColumn9";
            this.sNumRDregDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sNumRDregDataGridViewTextBoxColumn9.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn9
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn9.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn9.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn9.Name = "dFechaNumRDregDataGridViewTextBoxColumn9";
            this.dFechaNumRDregDataGridViewTextBoxColumn9.ReadOnly = true;
            this.dFechaNumRDregDataGridViewTextBoxColumn9.Visible = false;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn9
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn9.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn9.HeaderText = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn9.Name = "sNumeroFolioDataGridViewTextBoxColumn9";
            this.sNumeroFolioDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sNumeroFolioDataGridViewTextBoxColumn9.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn9
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn9.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn9.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn9.Name = "sEtapanumtramDataGridViewTextBoxColumn9";
            this.sEtapanumtramDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sEtapanumtramDataGridViewTextBoxColumn9.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn9
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn9.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn9.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn9.Name = "sEstadonumtramDataGridViewTextBoxColumn9";
            this.sEstadonumtramDataGridViewTextBoxColumn9.ReadOnly = true;
            this.sEstadonumtramDataGridViewTextBoxColumn9.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn9
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn9.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn9.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn9.Name = "dfechaetapanumDataGridViewTextBoxColumn9";
            this.dfechaetapanumDataGridViewTextBoxColumn9.ReadOnly = true;
            this.dfechaetapanumDataGridViewTextBoxColumn9.Visible = false;
            // 
            // bsTrasladoTramRD
            // 
            this.bsTrasladoTramRD.DataSource = typeof(Torbeto.Sim.Entidad.TramRDtraslado);
            // 
            // btnIMP1ENV2Diario
            // 
            this.btnIMP1ENV2Diario.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnIMP1ENV2Diario.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIMP1ENV2Diario.Location = new System.Drawing.Point(567, 465);
            this.btnIMP1ENV2Diario.Name = "btnIMP1ENV2Diario";
            this.btnIMP1ENV2Diario.Size = new System.Drawing.Size(146, 25);
            this.btnIMP1ENV2Diario.TabIndex = 51;
            this.btnIMP1ENV2Diario.Text = "Imp. Enviados por Día";
            this.btnIMP1ENV2Diario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIMP1ENV2Diario.UseVisualStyleBackColor = true;
            this.btnIMP1ENV2Diario.Click += new System.EventHandler(this.btnIMP1ENV2Diario_Click);
            // 
            // dtpEnviar2
            // 
            this.dtpEnviar2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEnviar2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnviar2.Location = new System.Drawing.Point(514, 18);
            this.dtpEnviar2.Name = "dtpEnviar2";
            this.dtpEnviar2.Size = new System.Drawing.Size(95, 21);
            this.dtpEnviar2.TabIndex = 49;
            // 
            // btn2BuscEnv
            // 
            this.btn2BuscEnv.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btn2BuscEnv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn2BuscEnv.Location = new System.Drawing.Point(632, 18);
            this.btn2BuscEnv.Name = "btn2BuscEnv";
            this.btn2BuscEnv.Size = new System.Drawing.Size(81, 26);
            this.btn2BuscEnv.TabIndex = 50;
            this.btn2BuscEnv.Text = "BUSCAR";
            this.btn2BuscEnv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn2BuscEnv.UseVisualStyleBackColor = true;
            this.btn2BuscEnv.Click += new System.EventHandler(this.btn2BuscEnv_Click);
            // 
            // btnCerrEnv2
            // 
            this.btnCerrEnv2.Location = new System.Drawing.Point(11, 465);
            this.btnCerrEnv2.Name = "btnCerrEnv2";
            this.btnCerrEnv2.Size = new System.Drawing.Size(88, 25);
            this.btnCerrEnv2.TabIndex = 48;
            this.btnCerrEnv2.Text = "CERRAR";
            this.btnCerrEnv2.UseVisualStyleBackColor = true;
            this.btnCerrEnv2.Click += new System.EventHandler(this.btnCerrEnv2_Click);
            // 
            // dgvRegEnviadosporDIN
            // 
            this.dgvRegEnviadosporDIN.AllowUserToAddRows = false;
            this.dgvRegEnviadosporDIN.AllowUserToDeleteRows = false;
            this.dgvRegEnviadosporDIN.AutoGenerateColumns = false;
            this.dgvRegEnviadosporDIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRegEnviadosporDIN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn8,
            this.dFechaHoraAudDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn140,
            this.nCantTramDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn1});
            this.dgvRegEnviadosporDIN.DataSource = this.bsTrasladoTramNumRD;
            this.dgvRegEnviadosporDIN.Location = new System.Drawing.Point(6, 51);
            this.dgvRegEnviadosporDIN.Name = "dgvRegEnviadosporDIN";
            this.dgvRegEnviadosporDIN.ReadOnly = true;
            this.dgvRegEnviadosporDIN.RowHeadersVisible = false;
            this.dgvRegEnviadosporDIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegEnviadosporDIN.Size = new System.Drawing.Size(216, 189);
            this.dgvRegEnviadosporDIN.TabIndex = 24;
            this.dgvRegEnviadosporDIN.CurrentCellChanged += new System.EventHandler(this.dgvRegEnviadosporDIN_CurrentCellChanged);
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn8
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn8.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn8.HeaderText = "RDTraslado Grup.";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn8.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn8";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dFechaHoraAudDataGridViewTextBoxColumn
            // 
            this.dFechaHoraAudDataGridViewTextBoxColumn.DataPropertyName = "dFechaHoraAud";
            this.dFechaHoraAudDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.dFechaHoraAudDataGridViewTextBoxColumn.Name = "dFechaHoraAudDataGridViewTextBoxColumn";
            this.dFechaHoraAudDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn140
            // 
            this.dataGridViewTextBoxColumn140.DataPropertyName = "nIdSesion";
            this.dataGridViewTextBoxColumn140.HeaderText = "nIdSesion";
            this.dataGridViewTextBoxColumn140.Name = "dataGridViewTextBoxColumn140";
            this.dataGridViewTextBoxColumn140.ReadOnly = true;
            this.dataGridViewTextBoxColumn140.Visible = false;
            // 
            // nCantTramDataGridViewTextBoxColumn
            // 
            this.nCantTramDataGridViewTextBoxColumn.DataPropertyName = "nCantTram";
            this.nCantTramDataGridViewTextBoxColumn.HeaderText = "CantTram";
            this.nCantTramDataGridViewTextBoxColumn.Name = "nCantTramDataGridViewTextBoxColumn";
            this.nCantTramDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // activoDataGridViewCheckBoxColumn1
            // 
            this.activoDataGridViewCheckBoxColumn1.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn1.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn1.Name = "activoDataGridViewCheckBoxColumn1";
            this.activoDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // bsTrasladoTramNumRD
            // 
            this.bsTrasladoTramNumRD.DataSource = typeof(Torbeto.Sim.Entidad.TramRDtrasladoNum);
            // 
            // dgvListadoRegEnviad
            // 
            this.dgvListadoRegEnviad.AllowUserToAddRows = false;
            this.dgvListadoRegEnviad.AllowUserToDeleteRows = false;
            this.dgvListadoRegEnviad.AutoGenerateColumns = false;
            this.dgvListadoRegEnviad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvListadoRegEnviad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn141,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn9,
            this.bActivoDataGridViewCheckBoxColumn8,
            this.dataGridViewTextBoxColumn143,
            this.sDescripcionTramDataGridViewTextBoxColumn8,
            this.bDINActualDataGridViewCheckBoxColumn8,
            this.dataGridViewTextBoxColumn144,
            this.dFechaDINRecDataGridViewTextBoxColumn8,
            this.bDGActualDataGridViewCheckBoxColumn8,
            this.dFechaDGRecDataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn145,
            this.bAnuladoDataGridViewCheckBoxColumn8,
            this.dataGridViewTextBoxColumn142,
            this.bDINEnvDataGridViewCheckBoxColumn8,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8,
            this.sNumRDregDataGridViewTextBoxColumn8,
            this.bDGRecDataGridViewCheckBoxColumn8,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8,
            this.sObservacionesDINDataGridViewTextBoxColumn8,
            this.bObservadoDINDataGridViewCheckBoxColumn8,
            this.bDGEnvDataGridViewCheckBoxColumn8,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8,
            this.bDINRecDataGridViewCheckBoxColumn8,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8,
            this.sObservacionesDGDataGridViewTextBoxColumn8,
            this.bObservadoDGDataGridViewCheckBoxColumn8,
            this.dFechaNumRDregDataGridViewTextBoxColumn8,
            this.sNumeroFolioDataGridViewTextBoxColumn8,
            this.sEtapanumtramDataGridViewTextBoxColumn,
            this.sEstadonumtramDataGridViewTextBoxColumn,
            this.dfechaetapanumDataGridViewTextBoxColumn});
            this.dgvListadoRegEnviad.DataSource = this.bsTrasladoTramRD;
            this.dgvListadoRegEnviad.Location = new System.Drawing.Point(228, 51);
            this.dgvListadoRegEnviad.MultiSelect = false;
            this.dgvListadoRegEnviad.Name = "dgvListadoRegEnviad";
            this.dgvListadoRegEnviad.ReadOnly = true;
            this.dgvListadoRegEnviad.RowHeadersVisible = false;
            this.dgvListadoRegEnviad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListadoRegEnviad.Size = new System.Drawing.Size(528, 189);
            this.dgvListadoRegEnviad.TabIndex = 23;
            // 
            // dataGridViewTextBoxColumn141
            // 
            this.dataGridViewTextBoxColumn141.DataPropertyName = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn141.HeaderText = "Nº RDTraslado";
            this.dataGridViewTextBoxColumn141.Name = "dataGridViewTextBoxColumn141";
            this.dataGridViewTextBoxColumn141.ReadOnly = true;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn9
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn9.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn9.HeaderText = "RDTraslado Grup.";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn9.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn9";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // bActivoDataGridViewCheckBoxColumn8
            // 
            this.bActivoDataGridViewCheckBoxColumn8.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn8.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn8.Name = "bActivoDataGridViewCheckBoxColumn8";
            this.bActivoDataGridViewCheckBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn143
            // 
            this.dataGridViewTextBoxColumn143.DataPropertyName = "sNumeroTramite";
            this.dataGridViewTextBoxColumn143.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn143.Name = "dataGridViewTextBoxColumn143";
            this.dataGridViewTextBoxColumn143.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn8
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn8.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn8.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn8.Name = "sDescripcionTramDataGridViewTextBoxColumn8";
            this.sDescripcionTramDataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn8
            // 
            this.bDINActualDataGridViewCheckBoxColumn8.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn8.HeaderText = "DINActual";
            this.bDINActualDataGridViewCheckBoxColumn8.Name = "bDINActualDataGridViewCheckBoxColumn8";
            this.bDINActualDataGridViewCheckBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn144
            // 
            this.dataGridViewTextBoxColumn144.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn144.HeaderText = "FechaDINEnv";
            this.dataGridViewTextBoxColumn144.Name = "dataGridViewTextBoxColumn144";
            this.dataGridViewTextBoxColumn144.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn8
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn8.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn8.HeaderText = "FechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn8.Name = "dFechaDINRecDataGridViewTextBoxColumn8";
            this.dFechaDINRecDataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn8
            // 
            this.bDGActualDataGridViewCheckBoxColumn8.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn8.HeaderText = "DG Actual";
            this.bDGActualDataGridViewCheckBoxColumn8.Name = "bDGActualDataGridViewCheckBoxColumn8";
            this.bDGActualDataGridViewCheckBoxColumn8.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn8
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn8.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn8.HeaderText = "Fecha DG Rec";
            this.dFechaDGRecDataGridViewTextBoxColumn8.Name = "dFechaDGRecDataGridViewTextBoxColumn8";
            this.dFechaDGRecDataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn145
            // 
            this.dataGridViewTextBoxColumn145.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn145.HeaderText = "Fecha DG Env";
            this.dataGridViewTextBoxColumn145.Name = "dataGridViewTextBoxColumn145";
            this.dataGridViewTextBoxColumn145.ReadOnly = true;
            // 
            // bAnuladoDataGridViewCheckBoxColumn8
            // 
            this.bAnuladoDataGridViewCheckBoxColumn8.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn8.HeaderText = "Anulado";
            this.bAnuladoDataGridViewCheckBoxColumn8.Name = "bAnuladoDataGridViewCheckBoxColumn8";
            this.bAnuladoDataGridViewCheckBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn142
            // 
            this.dataGridViewTextBoxColumn142.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn142.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn142.Name = "dataGridViewTextBoxColumn142";
            this.dataGridViewTextBoxColumn142.ReadOnly = true;
            this.dataGridViewTextBoxColumn142.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn8
            // 
            this.bDINEnvDataGridViewCheckBoxColumn8.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn8.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn8.Name = "bDINEnvDataGridViewCheckBoxColumn8";
            this.bDINEnvDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bDINEnvDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn8
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn8";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8.ReadOnly = true;
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sNumRDregDataGridViewTextBoxColumn8
            // 
            this.sNumRDregDataGridViewTextBoxColumn8.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn8.HeaderText = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn8.Name = "sNumRDregDataGridViewTextBoxColumn8";
            this.sNumRDregDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sNumRDregDataGridViewTextBoxColumn8.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn8
            // 
            this.bDGRecDataGridViewCheckBoxColumn8.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn8.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn8.Name = "bDGRecDataGridViewCheckBoxColumn8";
            this.bDGRecDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn8
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn8";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8.ReadOnly = true;
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn8
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn8.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn8.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn8.Name = "sObservacionesDINDataGridViewTextBoxColumn8";
            this.sObservacionesDINDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sObservacionesDINDataGridViewTextBoxColumn8.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn8
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn8.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn8.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn8.Name = "bObservadoDINDataGridViewCheckBoxColumn8";
            this.bObservadoDINDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bObservadoDINDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn8
            // 
            this.bDGEnvDataGridViewCheckBoxColumn8.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn8.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn8.Name = "bDGEnvDataGridViewCheckBoxColumn8";
            this.bDGEnvDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn8
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn8";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8.ReadOnly = true;
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn8.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn8
            // 
            this.bDINRecDataGridViewCheckBoxColumn8.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn8.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn8.Name = "bDINRecDataGridViewCheckBoxColumn8";
            this.bDINRecDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bDINRecDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn8
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn8";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8.ReadOnly = true;
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn8
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn8.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn8.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn8.Name = "sObservacionesDGDataGridViewTextBoxColumn8";
            this.sObservacionesDGDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn8.Visible = false;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn8
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn8.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn8.HeaderText = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn8.Name = "bObservadoDGDataGridViewCheckBoxColumn8";
            this.bObservadoDGDataGridViewCheckBoxColumn8.ReadOnly = true;
            this.bObservadoDGDataGridViewCheckBoxColumn8.Visible = false;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn8
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn8.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn8.HeaderText = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn8.Name = "dFechaNumRDregDataGridViewTextBoxColumn8";
            this.dFechaNumRDregDataGridViewTextBoxColumn8.ReadOnly = true;
            this.dFechaNumRDregDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn8
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn8.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn8.HeaderText = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn8.Name = "sNumeroFolioDataGridViewTextBoxColumn8";
            this.sNumeroFolioDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sNumeroFolioDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn.Name = "sEtapanumtramDataGridViewTextBoxColumn";
            this.sEtapanumtramDataGridViewTextBoxColumn.ReadOnly = true;
            this.sEtapanumtramDataGridViewTextBoxColumn.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn.Name = "sEstadonumtramDataGridViewTextBoxColumn";
            this.sEstadonumtramDataGridViewTextBoxColumn.ReadOnly = true;
            this.sEstadonumtramDataGridViewTextBoxColumn.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn.Name = "dfechaetapanumDataGridViewTextBoxColumn";
            this.dfechaetapanumDataGridViewTextBoxColumn.ReadOnly = true;
            this.dfechaetapanumDataGridViewTextBoxColumn.Visible = false;
            // 
            // btnNew2A
            // 
            this.btnNew2A.Location = new System.Drawing.Point(144, 465);
            this.btnNew2A.Name = "btnNew2A";
            this.btnNew2A.Size = new System.Drawing.Size(88, 25);
            this.btnNew2A.TabIndex = 38;
            this.btnNew2A.Text = "LIMPIAR";
            this.btnNew2A.UseVisualStyleBackColor = true;
            this.btnNew2A.Click += new System.EventHandler(this.btnNew2A_Click);
            // 
            // btnIMP1ENV2
            // 
            this.btnIMP1ENV2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnIMP1ENV2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIMP1ENV2.Location = new System.Drawing.Point(348, 465);
            this.btnIMP1ENV2.Name = "btnIMP1ENV2";
            this.btnIMP1ENV2.Size = new System.Drawing.Size(153, 25);
            this.btnIMP1ENV2.TabIndex = 36;
            this.btnIMP1ENV2.Text = "Imp. Enviados por Grupo";
            this.btnIMP1ENV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIMP1ENV2.UseVisualStyleBackColor = true;
            this.btnIMP1ENV2.Click += new System.EventHandler(this.btnIMP1ENV2_Click);
            // 
            // GB2B
            // 
            this.GB2B.Controls.Add(this.groupBox4);
            this.GB2B.Controls.Add(this.btnCerrar2);
            this.GB2B.Controls.Add(this.btnNew2B);
            this.GB2B.Controls.Add(this.groupBox3);
            this.GB2B.Location = new System.Drawing.Point(5, 27);
            this.GB2B.Name = "GB2B";
            this.GB2B.Size = new System.Drawing.Size(771, 506);
            this.GB2B.TabIndex = 48;
            this.GB2B.TabStop = false;
            this.GB2B.Text = "RECIBIDOS";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.dgvReciOrdFechRD2);
            this.groupBox4.Controls.Add(this.dtpFechRD2);
            this.groupBox4.Controls.Add(this.btnImpriArch23);
            this.groupBox4.Controls.Add(this.btn1Buscar2FechRD);
            this.groupBox4.Location = new System.Drawing.Point(7, 260);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(757, 211);
            this.groupBox4.TabIndex = 58;
            this.groupBox4.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 176);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(251, 13);
            this.label17.TabIndex = 55;
            this.label17.Text = "Lista por Fecha registrada de RD (FechaNumRD** )";
            // 
            // dgvReciOrdFechRD2
            // 
            this.dgvReciOrdFechRD2.AllowUserToAddRows = false;
            this.dgvReciOrdFechRD2.AllowUserToDeleteRows = false;
            this.dgvReciOrdFechRD2.AutoGenerateColumns = false;
            this.dgvReciOrdFechRD2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvReciOrdFechRD2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dFechaNumRDregDataGridViewTextBoxColumn7,
            this.bActivoDataGridViewCheckBoxColumn7,
            this.dataGridViewTextBoxColumn119,
            this.sDescripcionTramDataGridViewTextBoxColumn7,
            this.bObservadoDGDataGridViewCheckBoxColumn7,
            this.sNumRDregDataGridViewTextBoxColumn7,
            this.sNumeroFolioDataGridViewTextBoxColumn7,
            this.bDINActualDataGridViewCheckBoxColumn7,
            this.dFechaDINRecDataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn120,
            this.bDGActualDataGridViewCheckBoxColumn7,
            this.dFechaDGRecDataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn121,
            this.bAnuladoDataGridViewCheckBoxColumn7,
            this.dataGridViewTextBoxColumn104,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn118,
            this.bDINEnvDataGridViewCheckBoxColumn7,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7,
            this.bDGRecDataGridViewCheckBoxColumn7,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7,
            this.sObservacionesDINDataGridViewTextBoxColumn7,
            this.bObservadoDINDataGridViewCheckBoxColumn7,
            this.bDGEnvDataGridViewCheckBoxColumn7,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7,
            this.bDINRecDataGridViewCheckBoxColumn7,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7,
            this.sObservacionesDGDataGridViewTextBoxColumn7,
            this.sEtapanumtramDataGridViewTextBoxColumn8,
            this.sEstadonumtramDataGridViewTextBoxColumn8,
            this.dfechaetapanumDataGridViewTextBoxColumn8});
            this.dgvReciOrdFechRD2.DataSource = this.bsTrasladoTramRD;
            this.dgvReciOrdFechRD2.Location = new System.Drawing.Point(6, 13);
            this.dgvReciOrdFechRD2.MultiSelect = false;
            this.dgvReciOrdFechRD2.Name = "dgvReciOrdFechRD2";
            this.dgvReciOrdFechRD2.ReadOnly = true;
            this.dgvReciOrdFechRD2.RowHeadersVisible = false;
            this.dgvReciOrdFechRD2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReciOrdFechRD2.Size = new System.Drawing.Size(744, 160);
            this.dgvReciOrdFechRD2.TabIndex = 52;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn7
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn7.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn7.HeaderText = "FechaNumRD**";
            this.dFechaNumRDregDataGridViewTextBoxColumn7.Name = "dFechaNumRDregDataGridViewTextBoxColumn7";
            this.dFechaNumRDregDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // bActivoDataGridViewCheckBoxColumn7
            // 
            this.bActivoDataGridViewCheckBoxColumn7.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn7.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn7.Name = "bActivoDataGridViewCheckBoxColumn7";
            this.bActivoDataGridViewCheckBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn119
            // 
            this.dataGridViewTextBoxColumn119.DataPropertyName = "sNumeroTramite";
            this.dataGridViewTextBoxColumn119.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn119.Name = "dataGridViewTextBoxColumn119";
            this.dataGridViewTextBoxColumn119.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn7
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn7.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn7.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn7.Name = "sDescripcionTramDataGridViewTextBoxColumn7";
            this.sDescripcionTramDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn7
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn7.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn7.HeaderText = "ObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn7.Name = "bObservadoDGDataGridViewCheckBoxColumn7";
            this.bObservadoDGDataGridViewCheckBoxColumn7.ReadOnly = true;
            // 
            // sNumRDregDataGridViewTextBoxColumn7
            // 
            this.sNumRDregDataGridViewTextBoxColumn7.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn7.HeaderText = "NumRD";
            this.sNumRDregDataGridViewTextBoxColumn7.Name = "sNumRDregDataGridViewTextBoxColumn7";
            this.sNumRDregDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn7
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn7.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn7.HeaderText = "Numero Folio";
            this.sNumeroFolioDataGridViewTextBoxColumn7.Name = "sNumeroFolioDataGridViewTextBoxColumn7";
            this.sNumeroFolioDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn7
            // 
            this.bDINActualDataGridViewCheckBoxColumn7.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn7.HeaderText = "DINActual";
            this.bDINActualDataGridViewCheckBoxColumn7.Name = "bDINActualDataGridViewCheckBoxColumn7";
            this.bDINActualDataGridViewCheckBoxColumn7.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn7
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn7.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn7.HeaderText = "FechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn7.Name = "dFechaDINRecDataGridViewTextBoxColumn7";
            this.dFechaDINRecDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn120
            // 
            this.dataGridViewTextBoxColumn120.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn120.HeaderText = "FechaDINEnv";
            this.dataGridViewTextBoxColumn120.Name = "dataGridViewTextBoxColumn120";
            this.dataGridViewTextBoxColumn120.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn7
            // 
            this.bDGActualDataGridViewCheckBoxColumn7.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn7.HeaderText = "DGActual";
            this.bDGActualDataGridViewCheckBoxColumn7.Name = "bDGActualDataGridViewCheckBoxColumn7";
            this.bDGActualDataGridViewCheckBoxColumn7.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn7
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn7.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn7.HeaderText = "FechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn7.Name = "dFechaDGRecDataGridViewTextBoxColumn7";
            this.dFechaDGRecDataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn121
            // 
            this.dataGridViewTextBoxColumn121.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn121.HeaderText = "FechaDGEnv";
            this.dataGridViewTextBoxColumn121.Name = "dataGridViewTextBoxColumn121";
            this.dataGridViewTextBoxColumn121.ReadOnly = true;
            // 
            // bAnuladoDataGridViewCheckBoxColumn7
            // 
            this.bAnuladoDataGridViewCheckBoxColumn7.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn7.HeaderText = "Anulado";
            this.bAnuladoDataGridViewCheckBoxColumn7.Name = "bAnuladoDataGridViewCheckBoxColumn7";
            this.bAnuladoDataGridViewCheckBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn104
            // 
            this.dataGridViewTextBoxColumn104.DataPropertyName = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn104.HeaderText = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn104.Name = "dataGridViewTextBoxColumn104";
            this.dataGridViewTextBoxColumn104.ReadOnly = true;
            this.dataGridViewTextBoxColumn104.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn7
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn7";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7.ReadOnly = true;
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn118
            // 
            this.dataGridViewTextBoxColumn118.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn118.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn118.Name = "dataGridViewTextBoxColumn118";
            this.dataGridViewTextBoxColumn118.ReadOnly = true;
            this.dataGridViewTextBoxColumn118.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn7
            // 
            this.bDINEnvDataGridViewCheckBoxColumn7.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn7.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn7.Name = "bDINEnvDataGridViewCheckBoxColumn7";
            this.bDINEnvDataGridViewCheckBoxColumn7.ReadOnly = true;
            this.bDINEnvDataGridViewCheckBoxColumn7.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn7
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn7";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7.ReadOnly = true;
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn7.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn7
            // 
            this.bDGRecDataGridViewCheckBoxColumn7.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn7.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn7.Name = "bDGRecDataGridViewCheckBoxColumn7";
            this.bDGRecDataGridViewCheckBoxColumn7.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn7.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn7
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn7";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7.ReadOnly = true;
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn7.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn7
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn7.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn7.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn7.Name = "sObservacionesDINDataGridViewTextBoxColumn7";
            this.sObservacionesDINDataGridViewTextBoxColumn7.ReadOnly = true;
            this.sObservacionesDINDataGridViewTextBoxColumn7.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn7
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn7.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn7.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn7.Name = "bObservadoDINDataGridViewCheckBoxColumn7";
            this.bObservadoDINDataGridViewCheckBoxColumn7.ReadOnly = true;
            this.bObservadoDINDataGridViewCheckBoxColumn7.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn7
            // 
            this.bDGEnvDataGridViewCheckBoxColumn7.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn7.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn7.Name = "bDGEnvDataGridViewCheckBoxColumn7";
            this.bDGEnvDataGridViewCheckBoxColumn7.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn7.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn7
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn7";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7.ReadOnly = true;
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn7.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn7
            // 
            this.bDINRecDataGridViewCheckBoxColumn7.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn7.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn7.Name = "bDINRecDataGridViewCheckBoxColumn7";
            this.bDINRecDataGridViewCheckBoxColumn7.ReadOnly = true;
            this.bDINRecDataGridViewCheckBoxColumn7.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn7
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn7";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7.ReadOnly = true;
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn7.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn7
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn7.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn7.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn7.Name = "sObservacionesDGDataGridViewTextBoxColumn7";
            this.sObservacionesDGDataGridViewTextBoxColumn7.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn7.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn8
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn8.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn8.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn8.Name = "sEtapanumtramDataGridViewTextBoxColumn8";
            this.sEtapanumtramDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sEtapanumtramDataGridViewTextBoxColumn8.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn8
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn8.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn8.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn8.Name = "sEstadonumtramDataGridViewTextBoxColumn8";
            this.sEstadonumtramDataGridViewTextBoxColumn8.ReadOnly = true;
            this.sEstadonumtramDataGridViewTextBoxColumn8.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn8
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn8.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn8.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn8.Name = "dfechaetapanumDataGridViewTextBoxColumn8";
            this.dfechaetapanumDataGridViewTextBoxColumn8.ReadOnly = true;
            this.dfechaetapanumDataGridViewTextBoxColumn8.Visible = false;
            // 
            // dtpFechRD2
            // 
            this.dtpFechRD2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechRD2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechRD2.Location = new System.Drawing.Point(494, 182);
            this.dtpFechRD2.Name = "dtpFechRD2";
            this.dtpFechRD2.Size = new System.Drawing.Size(95, 21);
            this.dtpFechRD2.TabIndex = 53;
            // 
            // btnImpriArch23
            // 
            this.btnImpriArch23.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnImpriArch23.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpriArch23.Location = new System.Drawing.Point(308, 179);
            this.btnImpriArch23.Name = "btnImpriArch23";
            this.btnImpriArch23.Size = new System.Drawing.Size(107, 25);
            this.btnImpriArch23.TabIndex = 51;
            this.btnImpriArch23.Text = "Imp. Fecha RD";
            this.btnImpriArch23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImpriArch23.UseVisualStyleBackColor = true;
            this.btnImpriArch23.Click += new System.EventHandler(this.btnImpriArch23_Click);
            // 
            // btn1Buscar2FechRD
            // 
            this.btn1Buscar2FechRD.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btn1Buscar2FechRD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn1Buscar2FechRD.Location = new System.Drawing.Point(612, 179);
            this.btn1Buscar2FechRD.Name = "btn1Buscar2FechRD";
            this.btn1Buscar2FechRD.Size = new System.Drawing.Size(81, 26);
            this.btn1Buscar2FechRD.TabIndex = 54;
            this.btn1Buscar2FechRD.Text = "BUSCAR";
            this.btn1Buscar2FechRD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn1Buscar2FechRD.UseVisualStyleBackColor = true;
            this.btn1Buscar2FechRD.Click += new System.EventHandler(this.btn1Buscar2FechRD_Click);
            // 
            // btnCerrar2
            // 
            this.btnCerrar2.Location = new System.Drawing.Point(21, 476);
            this.btnCerrar2.Name = "btnCerrar2";
            this.btnCerrar2.Size = new System.Drawing.Size(88, 25);
            this.btnCerrar2.TabIndex = 47;
            this.btnCerrar2.Text = "CERRAR";
            this.btnCerrar2.UseVisualStyleBackColor = true;
            this.btnCerrar2.Click += new System.EventHandler(this.btnCerrar2_Click_1);
            // 
            // btnNew2B
            // 
            this.btnNew2B.Location = new System.Drawing.Point(145, 476);
            this.btnNew2B.Name = "btnNew2B";
            this.btnNew2B.Size = new System.Drawing.Size(88, 25);
            this.btnNew2B.TabIndex = 39;
            this.btnNew2B.Text = "LIMPIAR";
            this.btnNew2B.UseVisualStyleBackColor = true;
            this.btnNew2B.Click += new System.EventHandler(this.btnNew2B_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RDINrectext);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.btnImpriArch2);
            this.groupBox3.Controls.Add(this.dgvReci2DIN2);
            this.groupBox3.Controls.Add(this.btnRegNF);
            this.groupBox3.Controls.Add(this.btnBuscRecib2);
            this.groupBox3.Controls.Add(this.dtpBuscRecib2);
            this.groupBox3.Location = new System.Drawing.Point(7, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(758, 240);
        }
    }
}
