namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTrasladoTramRD
    {
        private void InitializeComponentPart5()
        {
            this.dgvLReg1DG6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bActivoDataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn137,
            this.sDescripcionTramDataGridViewTextBoxColumn5,
            this.bDGActualDataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn139,
            this.dFechaDGRecDataGridViewTextBoxColumn5,
            this.bDINActualDataGridViewCheckBoxColumn5,
            this.dFechaDINRecDataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn138,
            this.sNumRDregDataGridViewTextBoxColumn5,
            this.dFechaNumRDregDataGridViewTextBoxColumn5,
            this.bObservadoDGDataGridViewCheckBoxColumn5,
            this.sNumeroFolioDataGridViewTextBoxColumn5,
            this.bAnuladoDataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn135,
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn136,
            this.bDINEnvDataGridViewCheckBoxColumn5,
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5,
            this.bDGRecDataGridViewCheckBoxColumn5,
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5,
            this.sObservacionesDINDataGridViewTextBoxColumn5,
            this.bObservadoDINDataGridViewCheckBoxColumn5,
            this.bDGEnvDataGridViewCheckBoxColumn5,
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5,
            this.bDINRecDataGridViewCheckBoxColumn5,
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5,
            this.sObservacionesDGDataGridViewTextBoxColumn5,
            this.sEtapanumtramDataGridViewTextBoxColumn1,
            this.sEstadonumtramDataGridViewTextBoxColumn1,
            this.dfechaetapanumDataGridViewTextBoxColumn1});
            this.dgvLReg1DG6.DataSource = this.bsTrasladoTramRD;
            this.dgvLReg1DG6.Location = new System.Drawing.Point(17, 19);
            this.dgvLReg1DG6.Name = "dgvLReg1DG6";
            this.dgvLReg1DG6.ReadOnly = true;
            this.dgvLReg1DG6.RowHeadersVisible = false;
            this.dgvLReg1DG6.Size = new System.Drawing.Size(738, 371);
            this.dgvLReg1DG6.TabIndex = 24;
            // 
            // bActivoDataGridViewCheckBoxColumn5
            // 
            this.bActivoDataGridViewCheckBoxColumn5.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn5.HeaderText = "Activo";
            this.bActivoDataGridViewCheckBoxColumn5.Name = "bActivoDataGridViewCheckBoxColumn5";
            this.bActivoDataGridViewCheckBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn137
            // 
            this.dataGridViewTextBoxColumn137.DataPropertyName = "sNumeroTramite";
            this.dataGridViewTextBoxColumn137.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn137.Name = "dataGridViewTextBoxColumn137";
            this.dataGridViewTextBoxColumn137.ReadOnly = true;
            // 
            // sDescripcionTramDataGridViewTextBoxColumn5
            // 
            this.sDescripcionTramDataGridViewTextBoxColumn5.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn5.HeaderText = "DescripcionTram";
            this.sDescripcionTramDataGridViewTextBoxColumn5.Name = "sDescripcionTramDataGridViewTextBoxColumn5";
            this.sDescripcionTramDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bDGActualDataGridViewCheckBoxColumn5
            // 
            this.bDGActualDataGridViewCheckBoxColumn5.DataPropertyName = "bDGActual";
            this.bDGActualDataGridViewCheckBoxColumn5.HeaderText = "DGActual";
            this.bDGActualDataGridViewCheckBoxColumn5.Name = "bDGActualDataGridViewCheckBoxColumn5";
            this.bDGActualDataGridViewCheckBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn139
            // 
            this.dataGridViewTextBoxColumn139.DataPropertyName = "dFechaDGEnv";
            this.dataGridViewTextBoxColumn139.HeaderText = "FechaDGEnv";
            this.dataGridViewTextBoxColumn139.Name = "dataGridViewTextBoxColumn139";
            this.dataGridViewTextBoxColumn139.ReadOnly = true;
            // 
            // dFechaDGRecDataGridViewTextBoxColumn5
            // 
            this.dFechaDGRecDataGridViewTextBoxColumn5.DataPropertyName = "dFechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn5.HeaderText = "FechaDGRec";
            this.dFechaDGRecDataGridViewTextBoxColumn5.Name = "dFechaDGRecDataGridViewTextBoxColumn5";
            this.dFechaDGRecDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bDINActualDataGridViewCheckBoxColumn5
            // 
            this.bDINActualDataGridViewCheckBoxColumn5.DataPropertyName = "bDINActual";
            this.bDINActualDataGridViewCheckBoxColumn5.HeaderText = "DINActual";
            this.bDINActualDataGridViewCheckBoxColumn5.Name = "bDINActualDataGridViewCheckBoxColumn5";
            this.bDINActualDataGridViewCheckBoxColumn5.ReadOnly = true;
            // 
            // dFechaDINRecDataGridViewTextBoxColumn5
            // 
            this.dFechaDINRecDataGridViewTextBoxColumn5.DataPropertyName = "dFechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn5.HeaderText = "FechaDINRec";
            this.dFechaDINRecDataGridViewTextBoxColumn5.Name = "dFechaDINRecDataGridViewTextBoxColumn5";
            this.dFechaDINRecDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn138
            // 
            this.dataGridViewTextBoxColumn138.DataPropertyName = "dFechaDINEnv";
            this.dataGridViewTextBoxColumn138.HeaderText = "FechaDINEnv";
            this.dataGridViewTextBoxColumn138.Name = "dataGridViewTextBoxColumn138";
            this.dataGridViewTextBoxColumn138.ReadOnly = true;
            // 
            // sNumRDregDataGridViewTextBoxColumn5
            // 
            this.sNumRDregDataGridViewTextBoxColumn5.DataPropertyName = "sNumRDreg";
            this.sNumRDregDataGridViewTextBoxColumn5.HeaderText = "NumRD";
            this.sNumRDregDataGridViewTextBoxColumn5.Name = "sNumRDregDataGridViewTextBoxColumn5";
            this.sNumRDregDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dFechaNumRDregDataGridViewTextBoxColumn5
            // 
            this.dFechaNumRDregDataGridViewTextBoxColumn5.DataPropertyName = "dFechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn5.HeaderText = "FechaNumRDreg";
            this.dFechaNumRDregDataGridViewTextBoxColumn5.Name = "dFechaNumRDregDataGridViewTextBoxColumn5";
            this.dFechaNumRDregDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bObservadoDGDataGridViewCheckBoxColumn5
            // 
            this.bObservadoDGDataGridViewCheckBoxColumn5.DataPropertyName = "bObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn5.HeaderText = "ObservadoDG";
            this.bObservadoDGDataGridViewCheckBoxColumn5.Name = "bObservadoDGDataGridViewCheckBoxColumn5";
            this.bObservadoDGDataGridViewCheckBoxColumn5.ReadOnly = true;
            // 
            // sNumeroFolioDataGridViewTextBoxColumn5
            // 
            this.sNumeroFolioDataGridViewTextBoxColumn5.DataPropertyName = "sNumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn5.HeaderText = "NumeroFolio";
            this.sNumeroFolioDataGridViewTextBoxColumn5.Name = "sNumeroFolioDataGridViewTextBoxColumn5";
            this.sNumeroFolioDataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bAnuladoDataGridViewCheckBoxColumn5
            // 
            this.bAnuladoDataGridViewCheckBoxColumn5.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn5.HeaderText = "Anulado";
            this.bAnuladoDataGridViewCheckBoxColumn5.Name = "bAnuladoDataGridViewCheckBoxColumn5";
            this.bAnuladoDataGridViewCheckBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn135
            // 
            this.dataGridViewTextBoxColumn135.DataPropertyName = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn135.HeaderText = "nIdRDTraslado";
            this.dataGridViewTextBoxColumn135.Name = "dataGridViewTextBoxColumn135";
            this.dataGridViewTextBoxColumn135.ReadOnly = true;
            this.dataGridViewTextBoxColumn135.Visible = false;
            // 
            // nIdRDTrasladoNumDataGridViewTextBoxColumn5
            // 
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5.DataPropertyName = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5.HeaderText = "nIdRDTrasladoNum";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5.Name = "nIdRDTrasladoNumDataGridViewTextBoxColumn5";
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5.ReadOnly = true;
            this.nIdRDTrasladoNumDataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn136
            // 
            this.dataGridViewTextBoxColumn136.DataPropertyName = "nidSesion";
            this.dataGridViewTextBoxColumn136.HeaderText = "nidSesion";
            this.dataGridViewTextBoxColumn136.Name = "dataGridViewTextBoxColumn136";
            this.dataGridViewTextBoxColumn136.ReadOnly = true;
            this.dataGridViewTextBoxColumn136.Visible = false;
            // 
            // bDINEnvDataGridViewCheckBoxColumn5
            // 
            this.bDINEnvDataGridViewCheckBoxColumn5.DataPropertyName = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn5.HeaderText = "bDINEnv";
            this.bDINEnvDataGridViewCheckBoxColumn5.Name = "bDINEnvDataGridViewCheckBoxColumn5";
            this.bDINEnvDataGridViewCheckBoxColumn5.ReadOnly = true;
            this.bDINEnvDataGridViewCheckBoxColumn5.Visible = false;
            // 
            // nIdUsuarioDINEnvDataGridViewTextBoxColumn5
            // 
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5.DataPropertyName = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5.HeaderText = "nIdUsuarioDINEnv";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5.Name = "nIdUsuarioDINEnvDataGridViewTextBoxColumn5";
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5.ReadOnly = true;
            this.nIdUsuarioDINEnvDataGridViewTextBoxColumn5.Visible = false;
            // 
            // bDGRecDataGridViewCheckBoxColumn5
            // 
            this.bDGRecDataGridViewCheckBoxColumn5.DataPropertyName = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn5.HeaderText = "bDGRec";
            this.bDGRecDataGridViewCheckBoxColumn5.Name = "bDGRecDataGridViewCheckBoxColumn5";
            this.bDGRecDataGridViewCheckBoxColumn5.ReadOnly = true;
            this.bDGRecDataGridViewCheckBoxColumn5.Visible = false;
            // 
            // nIdUsuarioDGRecDataGridViewTextBoxColumn5
            // 
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5.DataPropertyName = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5.HeaderText = "nIdUsuarioDGRec";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5.Name = "nIdUsuarioDGRecDataGridViewTextBoxColumn5";
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5.ReadOnly = true;
            this.nIdUsuarioDGRecDataGridViewTextBoxColumn5.Visible = false;
            // 
            // sObservacionesDINDataGridViewTextBoxColumn5
            // 
            this.sObservacionesDINDataGridViewTextBoxColumn5.DataPropertyName = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn5.HeaderText = "sObservacionesDIN";
            this.sObservacionesDINDataGridViewTextBoxColumn5.Name = "sObservacionesDINDataGridViewTextBoxColumn5";
            this.sObservacionesDINDataGridViewTextBoxColumn5.ReadOnly = true;
            this.sObservacionesDINDataGridViewTextBoxColumn5.Visible = false;
            // 
            // bObservadoDINDataGridViewCheckBoxColumn5
            // 
            this.bObservadoDINDataGridViewCheckBoxColumn5.DataPropertyName = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn5.HeaderText = "bObservadoDIN";
            this.bObservadoDINDataGridViewCheckBoxColumn5.Name = "bObservadoDINDataGridViewCheckBoxColumn5";
            this.bObservadoDINDataGridViewCheckBoxColumn5.ReadOnly = true;
            this.bObservadoDINDataGridViewCheckBoxColumn5.Visible = false;
            // 
            // bDGEnvDataGridViewCheckBoxColumn5
            // 
            this.bDGEnvDataGridViewCheckBoxColumn5.DataPropertyName = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn5.HeaderText = "bDGEnv";
            this.bDGEnvDataGridViewCheckBoxColumn5.Name = "bDGEnvDataGridViewCheckBoxColumn5";
            this.bDGEnvDataGridViewCheckBoxColumn5.ReadOnly = true;
            this.bDGEnvDataGridViewCheckBoxColumn5.Visible = false;
            // 
            // nIdUsuarioDGEnvDataGridViewTextBoxColumn5
            // 
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5.DataPropertyName = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5.HeaderText = "nIdUsuarioDGEnv";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5.Name = "nIdUsuarioDGEnvDataGridViewTextBoxColumn5";
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5.ReadOnly = true;
            this.nIdUsuarioDGEnvDataGridViewTextBoxColumn5.Visible = false;
            // 
            // bDINRecDataGridViewCheckBoxColumn5
            // 
            this.bDINRecDataGridViewCheckBoxColumn5.DataPropertyName = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn5.HeaderText = "bDINRec";
            this.bDINRecDataGridViewCheckBoxColumn5.Name = "bDINRecDataGridViewCheckBoxColumn5";
            this.bDINRecDataGridViewCheckBoxColumn5.ReadOnly = true;
            this.bDINRecDataGridViewCheckBoxColumn5.Visible = false;
            // 
            // nIdUsuarioDINRecDataGridViewTextBoxColumn5
            // 
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5.DataPropertyName = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5.HeaderText = "nIdUsuarioDINRec";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5.Name = "nIdUsuarioDINRecDataGridViewTextBoxColumn5";
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5.ReadOnly = true;
            this.nIdUsuarioDINRecDataGridViewTextBoxColumn5.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn5
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn5.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn5.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn5.Name = "sObservacionesDGDataGridViewTextBoxColumn5";
            this.sObservacionesDGDataGridViewTextBoxColumn5.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn5.Visible = false;
            // 
            // sEtapanumtramDataGridViewTextBoxColumn1
            // 
            this.sEtapanumtramDataGridViewTextBoxColumn1.DataPropertyName = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn1.HeaderText = "sEtapa_num_tram";
            this.sEtapanumtramDataGridViewTextBoxColumn1.Name = "sEtapanumtramDataGridViewTextBoxColumn1";
            this.sEtapanumtramDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sEtapanumtramDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sEstadonumtramDataGridViewTextBoxColumn1
            // 
            this.sEstadonumtramDataGridViewTextBoxColumn1.DataPropertyName = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn1.HeaderText = "sEstado_num_tram";
            this.sEstadonumtramDataGridViewTextBoxColumn1.Name = "sEstadonumtramDataGridViewTextBoxColumn1";
            this.sEstadonumtramDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sEstadonumtramDataGridViewTextBoxColumn1.Visible = false;
            // 
            // dfechaetapanumDataGridViewTextBoxColumn1
            // 
            this.dfechaetapanumDataGridViewTextBoxColumn1.DataPropertyName = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn1.HeaderText = "dfecha_etapa_num";
            this.dfechaetapanumDataGridViewTextBoxColumn1.Name = "dfechaetapanumDataGridViewTextBoxColumn1";
            this.dfechaetapanumDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dfechaetapanumDataGridViewTextBoxColumn1.Visible = false;

            this.btnImpDG6.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnImpDG6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpDG6.Location = new System.Drawing.Point(585, 405);
            this.btnImpDG6.Name = "btnImpDG6";
            this.btnImpDG6.Size = new System.Drawing.Size(145, 25);
            this.btnImpDG6.TabIndex = 42;
            this.btnImpDG6.Text = "IMPRIMIR ENVIADOS";
            this.btnImpDG6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImpDG6.UseVisualStyleBackColor = true;
            this.btnImpDG6.Click += new System.EventHandler(this.btnImpDG6_Click);

            this.btnNew6A.Location = new System.Drawing.Point(354, 405);
            this.btnNew6A.Name = "btnNew6A";
            this.btnNew6A.Size = new System.Drawing.Size(88, 25);
            this.btnNew6A.TabIndex = 34;
            this.btnNew6A.Text = "LIMPIAR";
            this.btnNew6A.UseVisualStyleBackColor = true;
            this.btnNew6A.Click += new System.EventHandler(this.btnNew6A_Click);

            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label28.Location = new System.Drawing.Point(326, 136);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 29);
            this.label28.TabIndex = 4;
            this.label28.Text = "PARA LA";
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label29.Location = new System.Drawing.Point(198, 307);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(385, 29);
            this.label29.TabIndex = 5;
            this.label29.Text = "SUPERINTENDENCIA NACIONAL";

            this.checkDinDirgen.FalseValue = "0";
            this.checkDinDirgen.HeaderText = "SELECCIONAR SM-SUPERINT";
            this.checkDinDirgen.IndeterminateValue = "0";
            this.checkDinDirgen.Name = "checkDinDirgen";
            this.checkDinDirgen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checkDinDirgen.TrueValue = "1";
            this.checkDinDirgen.Width = 174;

            this.ObsDin.FalseValue = "0";
            this.ObsDin.HeaderText = "Observ. DIN";
            this.ObsDin.IndeterminateValue = "0";
            this.ObsDin.Name = "ObsDin";
            this.ObsDin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ObsDin.TrueValue = "1";
            this.ObsDin.Visible = false;
            this.ObsDin.Width = 80;

            this.nidtipotramiteDGVTBC.DataPropertyName = "nidtipotramite";
            this.nidtipotramiteDGVTBC.HeaderText = "nidtipotramite";
            this.nidtipotramiteDGVTBC.Name = "nidtipotramiteDGVTBC";
            this.nidtipotramiteDGVTBC.ReadOnly = true;
            this.nidtipotramiteDGVTBC.Visible = false;
            this.nidtipotramiteDGVTBC.Width = 94;
            // 
            // nombreEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Name = "nombreEtapaAnteriorDataGridViewTextBoxColumn";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Width = 133;
            // 
            // loginUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.loginUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Name = "loginUsrFinalizaDataGridViewTextBoxColumn";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Width = 109;
            // 
            // loginUsrIniciaDataGridViewTextBoxColumn
            // 
            this.loginUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.HeaderText = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.Name = "loginUsrIniciaDataGridViewTextBoxColumn";
            this.loginUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            this.loginUsrIniciaDataGridViewTextBoxColumn.Width = 99;
            // 
            // nombreUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Name = "nombreUsrFinalizaDataGridViewTextBoxColumn";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Width = 120;
            // 
            // nombreUsrIniciaDataGridViewTextBoxColumn
            // 
            this.nombreUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.HeaderText = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Name = "nombreUsrIniciaDataGridViewTextBoxColumn";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Width = 110;
            // 
            // nombreGaranteDataGridViewTextBoxColumn
            // 
            this.nombreGaranteDataGridViewTextBoxColumn.DataPropertyName = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.HeaderText = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.Name = "nombreGaranteDataGridViewTextBoxColumn";
            this.nombreGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreGaranteDataGridViewTextBoxColumn.Visible = false;
            this.nombreGaranteDataGridViewTextBoxColumn.Width = 107;
            // 
            // nombreRepresentanteDataGridViewTextBoxColumn
            // 
            this.nombreRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.HeaderText = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.Name = "nombreRepresentanteDataGridViewTextBoxColumn";
            this.nombreRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreRepresentanteDataGridViewTextBoxColumn.Visible = false;
            this.nombreRepresentanteDataGridViewTextBoxColumn.Width = 139;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.HeaderText = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.Name = "nombreDependenciaDataGridViewTextBoxColumn";
            this.nombreDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.nombreDependenciaDataGridViewTextBoxColumn.Width = 133;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            this.observacionesDataGridViewTextBoxColumn.Width = 103;
            // 
            // idEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.idEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Name = "idEtapaAnteriorDataGridViewTextBoxColumn";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Width = 105;
            // 
            // idUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.idUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.Name = "idUsrFinalizaDataGridViewTextBoxColumn";
            this.idUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            this.idUsrFinalizaDataGridViewTextBoxColumn.Width = 92;
            // 
            // idUsrIniciaDataGridViewTextBoxColumn
            // 
            this.idUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.HeaderText = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.Name = "idUsrIniciaDataGridViewTextBoxColumn";
            this.idUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            this.idUsrIniciaDataGridViewTextBoxColumn.Width = 82;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            this.idRepresentanteDataGridViewTextBoxColumn.Width = 111;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            this.idGaranteDataGridViewTextBoxColumn.Width = 79;
            // 
            // fechaHoraInicioDataGridViewTextBoxColumn
            // 
            this.fechaHoraInicioDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.HeaderText = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.Name = "fechaHoraInicioDataGridViewTextBoxColumn";
            this.fechaHoraInicioDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraInicioDataGridViewTextBoxColumn.Visible = false;
            this.fechaHoraInicioDataGridViewTextBoxColumn.Width = 110;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.idDependenciaDataGridViewTextBoxColumn.Width = 105;
            // 
            // idEtapaDataGridViewTextBoxColumn
            // 
            this.idEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.HeaderText = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.Name = "idEtapaDataGridViewTextBoxColumn";
            this.idEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaDataGridViewTextBoxColumn.Visible = false;
            this.idEtapaDataGridViewTextBoxColumn.Width = 69;
            // 
            // idEtapaTramiteDataGridViewTextBoxColumn
            // 
            this.idEtapaTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.HeaderText = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.Name = "idEtapaTramiteDataGridViewTextBoxColumn";
            this.idEtapaTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaTramiteDataGridViewTextBoxColumn.Visible = false;
            this.idEtapaTramiteDataGridViewTextBoxColumn.Width = 104;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            this.activoDataGridViewCheckBoxColumn.Width = 43;
            // 
            // fechaHoraFinDataGridViewTextBoxColumn
            // 
            this.fechaHoraFinDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.HeaderText = "Fecha Etapa Fin";
            this.fechaHoraFinDataGridViewTextBoxColumn.Name = "fechaHoraFinDataGridViewTextBoxColumn";
            this.fechaHoraFinDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraFinDataGridViewTextBoxColumn.Width = 99;

            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Width = 65;
            // 
            // nombreEtapaDataGridViewTextBoxColumn
            // 
            this.nombreEtapaDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.HeaderText = "Nombre de Etapa";
            this.nombreEtapaDataGridViewTextBoxColumn.Name = "nombreEtapaDataGridViewTextBoxColumn";
            this.nombreEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaDataGridViewTextBoxColumn.Width = 115;
           
            // 
            // sDescripcionTramDGV
            // 
            this.sDescripcionTramDGV.DataPropertyName = "sDescripcionTram";
            this.sDescripcionTramDGV.HeaderText = "Tipo Trámite";
            this.sDescripcionTramDGV.Name = "sDescripcionTramDGV";
            this.sDescripcionTramDGV.ReadOnly = true;
            this.sDescripcionTramDGV.Width = 200;
            // 
            // numeroTramiteDataGridV
            // 
            this.numeroTramiteDataGridV.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridV.HeaderText = "NúmeroTramite";
            this.numeroTramiteDataGridV.Name = "numeroTramiteDataGridV";
            this.numeroTramiteDataGridV.ReadOnly = true;
            this.numeroTramiteDataGridV.Width = 104;
            // 
            // FrmTrasladoTramRD
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabTramRD);
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmTrasladoTramRD";
            this.Text = "TrasladoTramRG";
            this.Load += new System.EventHandler(this.FrmTrasladoTramRD_Load);
            this.tabTramRD.ResumeLayout(false);
            this.tpIN0.ResumeLayout(false);
            this.tpIN0.PerformLayout();
            this.tpNED1.ResumeLayout(false);
            this.tpNED1.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dGListadoTramRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaTramiteInmBindingSource)).EndInit();
            this.tpRD2.ResumeLayout(false);
            this.tpRD2.PerformLayout();
            this.GB2A.ResumeLayout(false);
            this.GB2A.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnviadDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTrasladoTramRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegEnviadosporDIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTrasladoTramNumRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListadoRegEnviad)).EndInit();
            this.GB2B.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReciOrdFechRD2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReci2DIN2)).EndInit();
            this.tpRD3.ResumeLayout(false);
            this.tpRD3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecibidos3)).EndInit();
            this.tpBT7.ResumeLayout(false);
            this.tpBT7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusTram)).EndInit();
            this.tpRDG4.ResumeLayout(false);
            this.tpRDG4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecibidosDG)).EndInit();
            this.tpNEDG5.ResumeLayout(false);
            this.tpNEDG5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNListDG)).EndInit();
            this.tpRDG6.ResumeLayout(false);
            this.tpRDG6.PerformLayout();
            this.GB6B.ResumeLayout(false);
            this.GB6B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecibid2DG6)).EndInit();
            this.GB6A.ResumeLayout(false);
            this.GB6A.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLReg1DG6)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
