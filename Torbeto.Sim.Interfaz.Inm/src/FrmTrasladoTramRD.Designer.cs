namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTrasladoTramRD
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.checkDinDirgen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ObsDin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nidtipotramiteDGVTBC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraInicioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fechaHoraFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionTramDGV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabTramRD = new System.Windows.Forms.TabControl();
            tpIN0 = new System.Windows.Forms.TabPage();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            tpNED1 = new System.Windows.Forms.TabPage();
            btnCerrar1 = new System.Windows.Forms.Button();
            btnNew1 = new System.Windows.Forms.Button();
            lblCantidad = new System.Windows.Forms.Label();
            btnENVIAR_D_DG = new System.Windows.Forms.Button();
            dpFecInicial = new System.Windows.Forms.DateTimePicker();
            btnBuscar1 = new System.Windows.Forms.Button();
            dGListadoTramRD = new System.Windows.Forms.DataGridView();
            etapaTramiteInmBindingSource = new System.Windows.Forms.BindingSource(components);
            tpRD2 = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            check1DIN2 = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            check2DIN2 = new System.Windows.Forms.CheckBox();
            GB2A = new System.Windows.Forms.GroupBox();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            dgvEnviadDia = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn96 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn98 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn99 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn146 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn97 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumRDregDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bsTrasladoTramRD = new System.Windows.Forms.BindingSource(components);
            btnIMP1ENV2Diario = new System.Windows.Forms.Button();
            dtpEnviar2 = new System.Windows.Forms.DateTimePicker();
            btn2BuscEnv = new System.Windows.Forms.Button();
            btnCerrEnv2 = new System.Windows.Forms.Button();
            dgvRegEnviadosporDIN = new System.Windows.Forms.DataGridView();
            nIdRDTrasladoNumDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaHoraAudDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn140 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nCantTramDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            activoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bsTrasladoTramNumRD = new System.Windows.Forms.BindingSource(components);
            dgvListadoRegEnviad = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn141 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn143 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn144 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn145 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn142 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumRDregDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnNew2A = new System.Windows.Forms.Button();
            btnIMP1ENV2 = new System.Windows.Forms.Button();
            GB2B = new System.Windows.Forms.GroupBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label17 = new System.Windows.Forms.Label();
            dgvReciOrdFechRD2 = new System.Windows.Forms.DataGridView();
            dFechaNumRDregDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn119 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumRDregDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn120 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn121 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn104 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn118 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dtpFechRD2 = new System.Windows.Forms.DateTimePicker();
            btnImpriArch23 = new System.Windows.Forms.Button();
            btn1Buscar2FechRD = new System.Windows.Forms.Button();
            btnCerrar2 = new System.Windows.Forms.Button();
            btnNew2B = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            RDINrectext = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            btnImpriArch2 = new System.Windows.Forms.Button();
            dgvReci2DIN2 = new System.Windows.Forms.DataGridView();
            bActivoDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumeroTramiteDC59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDC6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumRDregDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoV6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdRDTrasladoDC42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnRegNF = new System.Windows.Forms.Button();
            btnBuscRecib2 = new System.Windows.Forms.Button();
            dtpBuscRecib2 = new System.Windows.Forms.DateTimePicker();
            tpRD3 = new System.Windows.Forms.TabPage();
            RDINtext = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            btnCerrar3 = new System.Windows.Forms.Button();
            btnNew3 = new System.Windows.Forms.Button();
            btnREGrecib_3 = new System.Windows.Forms.Button();
            dgvRecibidos3 = new System.Windows.Forms.DataGridView();
            CheckRECBDIN = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumeroTramiteDC37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDINActualDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn128 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumRDregDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoDC35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dtp1DATE3 = new System.Windows.Forms.DateTimePicker();
            btnBuscar3 = new System.Windows.Forms.Button();
            tpBT7 = new System.Windows.Forms.TabPage();
            label21 = new System.Windows.Forms.Label();
            btnAnular = new System.Windows.Forms.Button();
            label20 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label13 = new System.Windows.Forms.Label();
            dTPBuscar = new System.Windows.Forms.DateTimePicker();
            btnBuscFech = new System.Windows.Forms.Button();
            dgvBusTram = new System.Windows.Forms.DataGridView();
            bActivoDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bAnularReg = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdRDTrasladoDV76 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroTramiteDC78 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn79 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn129 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumRDregDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bAnulado3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewCheckBoxColumn29 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn77 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label12 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            btnCerrarBus = new System.Windows.Forms.Button();
            btnNewBus = new System.Windows.Forms.Button();
            btnBuscTram = new System.Windows.Forms.Button();
            txtNumTram = new System.Windows.Forms.TextBox();
            tpRDG4 = new System.Windows.Forms.TabPage();
            EDGtext = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            btnCerrar4 = new System.Windows.Forms.Button();
            btnNew4 = new System.Windows.Forms.Button();
            btn_3REGrecib_4 = new System.Windows.Forms.Button();
            dgvRecibidosDG = new System.Windows.Forms.DataGridView();
            checkDinDirgenRecib = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            snumerotramiteDGV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn125 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn126 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoDC122 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn123 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumRDregDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            date1dTP4 = new System.Windows.Forms.DateTimePicker();
            btnBuscar4 = new System.Windows.Forms.Button();
            tpNEDG5 = new System.Windows.Forms.TabPage();
            NEDGtext = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            btnRegFolio5 = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            btnCerrar5 = new System.Windows.Forms.Button();
            btnNew5 = new System.Windows.Forms.Button();
            btnEnviarDGaD = new System.Windows.Forms.Button();
            dgvNListDG = new System.Windows.Forms.DataGridView();
            SeleccionarChecG = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ObservDGdgv = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumeroTramiteDC17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn127 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoDC15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bActivoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumRDregDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            date1dTP5 = new System.Windows.Forms.DateTimePicker();
            btnBuscar5 = new System.Windows.Forms.Button();
            tpRDG6 = new System.Windows.Forms.TabPage();
            btnCerrar6 = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            check2DG6 = new System.Windows.Forms.CheckBox();
            check1DG6 = new System.Windows.Forms.CheckBox();
            dtp1DATE6 = new System.Windows.Forms.DateTimePicker();
            btnBuscar6 = new System.Windows.Forms.Button();
            GB6B = new System.Windows.Forms.GroupBox();
            RDGrectext = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            btnNew6B = new System.Windows.Forms.Button();
            dgvRecibid2DG6 = new System.Windows.Forms.DataGridView();
            bActivoDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn132 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGActualDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn134 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn133 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn130 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn131 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumRDregDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GB6A = new System.Windows.Forms.GroupBox();
            RDGenvtext = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            dgvLReg1DG6 = new System.Windows.Forms.DataGridView();
            bActivoDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn137 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sDescripcionTramDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGActualDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn139 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaDGRecDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINActualDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dFechaDINRecDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn138 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumRDregDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNumRDregDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDGDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            sNumeroFolioDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bAnuladoDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn135 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            nIdRDTrasladoNumDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn136 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINEnvDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINEnvDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDGRecDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGRecDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDINDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bObservadoDINDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            bDGEnvDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDGEnvDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bDINRecDataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            nIdUsuarioDINRecDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sObservacionesDGDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEtapanumtramDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadonumtramDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dfechaetapanumDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnImpDG6 = new System.Windows.Forms.Button();
            btnNew6A = new System.Windows.Forms.Button();
            tabTramRD.SuspendLayout();
            tpIN0.SuspendLayout();
            tpNED1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dGListadoTramRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(etapaTramiteInmBindingSource)).BeginInit();
            tpRD2.SuspendLayout();
            GB2A.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvEnviadDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsTrasladoTramRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvRegEnviadosporDIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsTrasladoTramNumRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvListadoRegEnviad)).BeginInit();
            GB2B.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvReciOrdFechRD2)).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvReci2DIN2)).BeginInit();
            tpRD3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvRecibidos3)).BeginInit();
            tpBT7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvBusTram)).BeginInit();
            tpRDG4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvRecibidosDG)).BeginInit();
            tpNEDG5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvNListDG)).BeginInit();
            tpRDG6.SuspendLayout();
            GB6B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvRecibid2DG6)).BeginInit();
            GB6A.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvLReg1DG6)).BeginInit();
            this.SuspendLayout();
            // 
            // tabTramRD
            // 
            tabTramRD.Controls.Add(tpIN0);
            tabTramRD.Controls.Add(tpNED1);
            tabTramRD.Controls.Add(tpRD2);
            tabTramRD.Controls.Add(tpRD3);
            tabTramRD.Controls.Add(tpBT7);
            tabTramRD.Controls.Add(tpRDG4);
            tabTramRD.Controls.Add(tpNEDG5);
            tabTramRD.Controls.Add(tpRDG6);
            tabTramRD.Location = new System.Drawing.Point(1, 7);
            tabTramRD.Name = "tabTramRD";
            tabTramRD.SelectedIndex = 0;
            tabTramRD.Size = new System.Drawing.Size(790, 566);
            tabTramRD.TabIndex = 0;
            tabTramRD.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabTramRD_Selecting);
            // 
            // tpIN0
            // 
            tpIN0.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            tpIN0.Controls.Add(label29);
            tpIN0.Controls.Add(label28);
            tpIN0.Controls.Add(label8);
            tpIN0.Controls.Add(label7);
            tpIN0.Controls.Add(label6);
            tpIN0.Controls.Add(label5);
            tpIN0.Location = new System.Drawing.Point(4, 22);
            tpIN0.Name = "tpIN0";
            tpIN0.Size = new System.Drawing.Size(782, 540);
            tpIN0.TabIndex = 6;
            tpIN0.Text = "INICIO";
            tpIN0.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.SystemColors.HotTrack;
            label8.Location = new System.Drawing.Point(185, 489);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(590, 40);
            label8.TabIndex = 3;
            label8.Text = "\r\nSólo trámites de Cambio Calidad Migratoria, Solicitud de Visa y Cambio Clase Vis" +
    "a.\r\n";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            label7.Location = new System.Drawing.Point(351, 249);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(63, 58);
            label7.TabIndex = 2;
            label7.Text = "Y LA\r\n\r\n";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = System.Drawing.SystemColors.HotTrack;
            label6.Location = new System.Drawing.Point(144, 193);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(484, 29);
            label6.TabIndex = 1;
            label6.Text = "GERENCIA DE SERVICIOS MIGRATORIOS";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.SystemColors.HotTrack;
            label5.Location = new System.Drawing.Point(238, 74);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(292, 29);
            label5.TabIndex = 0;
            label5.Text = "TRASLADO DE TRÁMITE";
            // 
            // tpNED1
            // 
            tpNED1.Controls.Add(btnCerrar1);
            tpNED1.Controls.Add(btnNew1);
            tpNED1.Controls.Add(lblCantidad);
            tpNED1.Controls.Add(btnENVIAR_D_DG);
            tpNED1.Controls.Add(dpFecInicial);
            tpNED1.Controls.Add(btnBuscar1);
            tpNED1.Controls.Add(dGListadoTramRD);
            tpNED1.Location = new System.Drawing.Point(4, 22);
            tpNED1.Name = "tpNED1";
            tpNED1.Padding = new System.Windows.Forms.Padding(3);
            tpNED1.Size = new System.Drawing.Size(782, 540);
            tpNED1.TabIndex = 0;
            tpNED1.Text = "Nuevo Envio SM";
            tpNED1.UseVisualStyleBackColor = true;
            // 
            // btnCerrar1
            // 
            btnCerrar1.Location = new System.Drawing.Point(24, 480);
            btnCerrar1.Name = "btnCerrar1";
            btnCerrar1.Size = new System.Drawing.Size(88, 25);
            btnCerrar1.TabIndex = 41;
            btnCerrar1.Text = "CERRAR";
            btnCerrar1.UseVisualStyleBackColor = true;
            btnCerrar1.Click += new System.EventHandler(btnCerrar1_Click);
            // 
            // btnNew1
            // 
            btnNew1.Location = new System.Drawing.Point(336, 480);
            btnNew1.Name = "btnNew1";
            btnNew1.Size = new System.Drawing.Size(88, 25);
            btnNew1.TabIndex = 22;
            btnNew1.Text = "LIMPIAR";
            btnNew1.UseVisualStyleBackColor = true;
            btnNew1.Click += new System.EventHandler(btnNew1_Click);
            // 
            // lblCantidad
            // 
            lblCantidad.AutoSize = true;
            lblCantidad.Location = new System.Drawing.Point(157, 486);
            lblCantidad.Name = "lblCantidad";
            lblCantidad.Size = new System.Drawing.Size(10, 13);
            lblCantidad.TabIndex = 21;
            lblCantidad.Text = ".";
            lblCantidad.Visible = false;
            // 
            // btnENVIAR_D_DG
            // 
            btnENVIAR_D_DG.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            btnENVIAR_D_DG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnENVIAR_D_DG.Location = new System.Drawing.Point(543, 480);
            btnENVIAR_D_DG.Name = "btnENVIAR_D_DG";
            btnENVIAR_D_DG.Size = new System.Drawing.Size(180, 25);
            btnENVIAR_D_DG.TabIndex = 20;
            btnENVIAR_D_DG.Text = "ENVIAR DE SM A SUPERINT.";
            btnENVIAR_D_DG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnENVIAR_D_DG.UseVisualStyleBackColor = true;
            btnENVIAR_D_DG.Click += new System.EventHandler(btnENVIAR_D_DG_Click);
            // 
            // dpFecInicial
            // 
            dpFecInicial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dpFecInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dpFecInicial.Location = new System.Drawing.Point(550, 20);
            dpFecInicial.Name = "dpFecInicial";
            dpFecInicial.Size = new System.Drawing.Size(95, 21);
            dpFecInicial.TabIndex = 17;
            // 
            // btnBuscar1
            // 
            btnBuscar1.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            btnBuscar1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscar1.Location = new System.Drawing.Point(670, 20);
            btnBuscar1.Name = "btnBuscar1";
            btnBuscar1.Size = new System.Drawing.Size(81, 26);
            btnBuscar1.TabIndex = 19;
            btnBuscar1.Text = "BUSCAR";
            btnBuscar1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnBuscar1.UseVisualStyleBackColor = true;
            btnBuscar1.Click += new System.EventHandler(btnBuscar1_Click);
            // 
            // dGListadoTramRD
            // 
            dGListadoTramRD.AllowUserToAddRows = false;
            dGListadoTramRD.AllowUserToDeleteRows = false;
            dGListadoTramRD.AutoGenerateColumns = false;
            dGListadoTramRD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkDinDirgen,
            this.numeroTramiteDataGridV,
            this.sDescripcionTramDGV,
            this.nombreEtapaDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.fechaHoraFinDataGridViewTextBoxColumn,
            this.ObsDin,
            this.activoDataGridViewCheckBoxColumn,
            this.idEtapaTramiteDataGridViewTextBoxColumn,
            this.idEtapaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.fechaHoraInicioDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.idUsrIniciaDataGridViewTextBoxColumn,
            this.idUsrFinalizaDataGridViewTextBoxColumn,
            this.idEtapaAnteriorDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.nombreDependenciaDataGridViewTextBoxColumn,
            this.nombreRepresentanteDataGridViewTextBoxColumn,
            this.nombreGaranteDataGridViewTextBoxColumn,
            this.nombreUsrIniciaDataGridViewTextBoxColumn,
            this.nombreUsrFinalizaDataGridViewTextBoxColumn,
            this.loginUsrIniciaDataGridViewTextBoxColumn,
            this.loginUsrFinalizaDataGridViewTextBoxColumn,
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn,
            this.nidtipotramiteDGVTBC});
            dGListadoTramRD.DataSource = etapaTramiteInmBindingSource;
            dGListadoTramRD.Location = new System.Drawing.Point(6, 63);
            dGListadoTramRD.Name = "dGListadoTramRD";
            dGListadoTramRD.RowHeadersVisible = false;
            dGListadoTramRD.Size = new System.Drawing.Size(768, 392);
            dGListadoTramRD.TabIndex = 1;
            // 
            // etapaTramiteInmBindingSource
            // 
            etapaTramiteInmBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // tpRD2
            // 
            tpRD2.Controls.Add(groupBox2);
            tpRD2.Controls.Add(label4);
            tpRD2.Controls.Add(check1DIN2);
            tpRD2.Controls.Add(label3);
            tpRD2.Controls.Add(check2DIN2);
            tpRD2.Controls.Add(GB2A);
            tpRD2.Controls.Add(GB2B);
            tpRD2.Location = new System.Drawing.Point(4, 22);
            tpRD2.Name = "tpRD2";
            tpRD2.Padding = new System.Windows.Forms.Padding(3);
            tpRD2.Size = new System.Drawing.Size(782, 540);
            tpRD2.TabIndex = 1;
            tpRD2.Text = "Registrados SM";
            tpRD2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Location = new System.Drawing.Point(387, 1);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(7, 27);
            groupBox2.TabIndex = 48;
            groupBox2.TabStop = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
