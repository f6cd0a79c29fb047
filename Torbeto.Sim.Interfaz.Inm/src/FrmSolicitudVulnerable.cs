/*
 * Shows one vulnerability accreditation request in a Windows Forms window and gets it ready for
 * review. The constructor that takes a SolicitudVulnerable stores the request and then fills the
 * form in a set order: request header fields, master data, the current stage and the accreditation
 * choice list. The request header data and its list of processing stages come from
 * Globales.ServicioRemoto. The stages are bound to the stages grid, and the first one is loaded
 * into the stage detail labels. Private fields hold the loaded request, its stages, lookup lists
 * and the state of the requirement grid, and the form's other methods share them.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Gma.QrCodeNet.Encoding;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudVulnerable : Form
    {
        /// <summary>
        /// Request this form shows. Only the parameterized constructor sets it, so it stays null
        /// when the form is built with the parameterless constructor. cargarDatosSolicitud reads it
        /// directly and needs it to be non-null.
        /// </summary>
        SolicitudVulnerable solicitudVulnerabilidad = null;
        PersonaVulnerable personaVuln = null;

        /// <summary>
        /// Starts as null, unlike m_EtapaTramInm, which starts as an empty list. Code that reads it
        /// must allow for null until it is assigned.
        /// </summary>
        private List<EtapaTramiteInm> m_listaEtapaTramite = null;
        List<Dependencia> colDependencia = new List<Dependencia>();
        /// <summary>
        /// Stage fields that start as null. The current, selected and copied stage are each kept in
        /// their own reference, so each must be checked for null before use.
        /// </summary>
        private EtapaTramiteInm etapaActual = null;
        private EtapaTramiteInm etapaSeleccionado = null;
        private EtapaTramiteInm etapaSeleccionadoCopy = null;

        /// <summary>
        /// Path of the document picked for upload. It starts as an empty string, not null, so a
        /// check for "no file chosen" must test for empty.
        /// </summary>
        private string sFilePathDocumento = "";
        /// <summary>
        /// Stages of the request, fetched by request number in cargarDatosSolicitud. That method
        /// replaces this starting empty list with the service result, and the same list instance
        /// becomes the DataSource of dgvEtapas.
        /// </summary>
        private List<EtapaTramiteInm> m_EtapaTramInm = new List<EtapaTramiteInm>();
        /// <summary>
        /// File contents for the document being handled. It is null until something loads bytes
        /// into it.
        /// </summary>
        private byte[] xArchivoDocumento = null;
        /// <summary>
        /// Created eagerly, together with an empty detail list, so these objects are never null
        /// even before any file data is loaded.
        /// </summary>
        Expediente objExp = new Expediente();
        List<DetalleExpediente> lstDetExp = new List<DetalleExpediente>();
        private List<Profesion> m_colProfesion = null;
        private List<Pais> m_colPaises = null;
        private List<Fisonomia> m_colCabellos = null;
        private List<Fisonomia> m_colOjos = null;
        private List<EstadoCivil> m_colEstadoCivil = null;
        private List<Ubigeo> m_colDepartamentoNacimiento = null;
        private List<Ubigeo> m_colUbigeoDomicilio = null;
        private List<Religion> m_colReligion = null;
        private List<TipoParentesco> m_coltipoParentesco = null;
        private Religion m_religion = null;
        private Fisonomia m_ColorOjos = null;
         private ExpedienteRevisor m_expediente = null;
        private string _estado = null;
        private Persona obj_person = null;
        private Persona m_persona = null;
        /// <summary>
        /// Numeric and boolean state fields. They start at 0 or false, so a zero value cannot tell
        /// "not set" apart from a real zero.
        /// </summary>
        int nIdEstadoCertiAntePenal = 0;
        bool bAntecedentePenal = false;
        /// <summary>
        /// Index of the selected row in dgwRequisitoTramite. It starts at 0, the first row, and is
        /// not tied to any actual selection until the grid raises its events.
        /// </summary>
        int dgwRequisitoTramite_filaSeleccionada = 0;
        int nFin = 0;
        int nSeleccion = 0;
        string sObservacion;

        /// <summary>
        /// Requirement detail lists start empty rather than null, so they can be enumerated or
        /// counted without a null check.
        /// </summary>
        List<ExpedienteRevisorDetalle> m_ListaRequsitos = new List<ExpedienteRevisorDetalle>();
        List<ExpedienteRevisorDetalle> listaDocumentos2 = new List<ExpedienteRevisorDetalle>();
        int xTipo = 0;
        int idRowRevisor = 0;
        /// <summary>
        /// Requirement detail entry used by requirement actions. It is null until a row has been
        /// chosen.
        /// </summary>
        ExpedienteRevisorDetalle m_expedienteDet = null;
        #region MENU CONTEXTUAL

        /// <summary>
        /// Flag for the requirement context menu. It starts as true.
        /// </summary>
        private bool ShowMenuContextual = true;
        #endregion
        List<ExpedienteRevisorDetalle> listaDocumentosPorReq = new List<ExpedienteRevisorDetalle>();
        int FilaSeleccioandaRequ = 0;
        /// <summary>
        /// Unlike nFin and nSeleccion, this counter starts at 1, not 0.
        /// </summary>
        int nInicio = 1;
        /// <summary>
        /// Guard flag that defaults to false. Code that uses it can skip reentrant event handling
        /// while it is true.
        /// </summary>
        private bool isHandlingEvent;

        /// <summary>
        /// Container for the designer-created components, such as the timers and binding sources.
        /// The form uses it to dispose of them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control with four pages: request data, beneficiary data, requirements and report.
        /// </summary>
        private System.Windows.Forms.TabControl tbcReguMigra;
        private System.Windows.Forms.TabPage tbPDatosSolicitud;
        private System.Windows.Forms.Panel pnlIdentificar;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TabPage tbPDatosBeneficiario;
        private System.Windows.Forms.TabPage tbPRequisitos;
        private System.Windows.Forms.TabPage tbPInforme;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSolNombresBeneficiario;
        private System.Windows.Forms.Label lblPaterno;
        private System.Windows.Forms.TextBox txtSolNumeroSolicitud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSolEstadoSolicitud;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSolDescripcionSoli;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpSolFechaSolicitud;
        /// <summary>
        /// Declared as a Label despite its txt prefix. Its value is set through Text like the other
        /// stage detail fields.
        /// </summary>
        private System.Windows.Forms.Label txtSolEstadoEtapa;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label txtSolNombreEtapa;
        private System.Windows.Forms.Label txtSolOperadorIniEtapa;
        private System.Windows.Forms.Label txtSolOperadorFinEtapa;
        private System.Windows.Forms.Label txtSolRepresentanteEtapa;
        /// <summary>
        /// Stage start and end dates use the project's MaskedTexto control instead of a
        /// DateTimePicker, so they are read and written as masked text.
        /// </summary>
        private MaskedTexto txtSolFechaFinEtapa;
        private MaskedTexto txtSolFechaIniEtapa;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label104;
        private Texto txtSolObservacionesEtapa;
        private System.Windows.Forms.Label label108;
        /// <summary>
        /// Public dependency text boxes. cargarDatosSolicitud writes the same dependency
        /// abbreviation into both of them.
        /// </summary>
        public Texto txtSolDependenciaSol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public Texto txtSolDependenciaCita;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Enabled only when the request's nIdTipoTramite is 58. See cargarDatosSolicitud.
        /// </summary>
        private System.Windows.Forms.Button btnDocumentosAdjuntos;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSolHoraCita;
        private System.Windows.Forms.TextBox txtSolNumeroTramite;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public Texto txtSolTipoSolicitud;
        private System.Windows.Forms.Button btnObservacion;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox grupoIdentidad;
        private Combox cmbBenSexo;
        private Texto txtBenNombres;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private MaskedTexto txtBenFechaNacimiento;
        private Texto txtBenMaterno;
        private Texto txtBenPaterno;
        private System.Windows.Forms.Label lblBenEdad;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private Texto txtBenNumPasaporte;
        private System.Windows.Forms.GroupBox grupoNacionalidad;
        private Combox cmbBenCodPaisNacimiento;
        private Combox cmbBenCodNacionalidad;
        private System.Windows.Forms.Label txtBenNacionalidad;
        private System.Windows.Forms.Label txtBenPaisNacimiento;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private Texto txtBenCodCiudadNac;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox grupoUbigeo;
        private System.Windows.Forms.Label txtUbigeoDomicilioDescripcion;
        private Texto txtBenDireccion;
        private Texto txtBenTelefono;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button cmdUbigeo;
        private System.Windows.Forms.Label label41;
        private Combox cmbUbigeoDomicilio;
        private System.Windows.Forms.GroupBox grupoOcupacion;
        private Combox cmbBenCodEstadoCivil;
        private System.Windows.Forms.Label label37;
        private Combox txtBenCodProfesion2;
        private Combox cmbBenCodReligion;
        private Texto txtBenCiudad;
        private Texto ctlCodProfesion;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label ctlProfesion;
        private System.Windows.Forms.Label lblEstadoCivil;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox grupoFisonomia;
        private MaskedTexto txtBenEstatura;
        private Combox cmbBenCodOjos;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label txtBenMedida;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label txtBenOjos;
        private System.Windows.Forms.Label label34;
        private Texto txtBenEmail;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox4;
        private Texto txtBenNombreRep;
        private System.Windows.Forms.Label label31;
        private Texto txtBenMaternoRep;
        private Texto txtBenPaternoRep;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label47;
        private Texto txtBenNumeroRep;
        private Texto txtBenEmailRep;
        private System.Windows.Forms.Label label33;
        private Texto txtBenTelefonoRep;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button cmdRegistrarEtapa;
        private System.Windows.Forms.Button cmdAprobarEtapa;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblTituDiasHabiles;
        private System.Windows.Forms.Label lblDiasVerificarRev;
        private System.Windows.Forms.Label LlblTituloDiasHabVer;
        private System.Windows.Forms.PictureBox pBoxControlRev;
        private System.Windows.Forms.Label lblNroTramite;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel pnRepresentante;
        private System.Windows.Forms.Label lblReCalSolicitud;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblReprNac;
        private System.Windows.Forms.Label lblRepresentante;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblTipoTramite;
        private System.Windows.Forms.CheckBox chkTodoRequisito;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnAtras;
        private System.Windows.Forms.Button btnSiguiente;
        private System.Windows.Forms.Label lblCantidadDocumentos;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblDescripcionDocum;
        /// <summary>
        /// Two Acrobat PDF ActiveX viewers. They are ActiveX-hosted controls, so they need the
        /// Acrobat COM component registered on the machine where the form runs.
        /// </summary>
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        private System.Windows.Forms.Label label55;
        private AxAcroPDFLib.AxAcroPDF axAcroPDF2;
        private System.Windows.Forms.Button btnCargar;
        private System.Windows.Forms.Button btnBuscarInforme;
        private System.Windows.Forms.TextBox txtNombreDocumento;
        /// <summary>
        /// Binding source declared for stage rows. cargarDatosSolicitud binds the stage list to
        /// dgvEtapas directly, not through this source.
        /// </summary>
        private System.Windows.Forms.BindingSource etapaTramiteInmBindingSource;
        /// <summary>
        /// Stage grid. Its columns, declared below, line up with the properties of the stage entity
        /// rows bound to it.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvEtapas;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSiglaTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombresDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPaternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMaternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNacionalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sContinenteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocIdentidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumDocIdentidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCalidadMigratoriaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaHoraEstadoEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreOperadorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroCEPTPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sLugarRecojoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaRecojoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroResolucionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaResolucionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAnnoResolucionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaHoraTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPorApelacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraInicioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraFinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidtipotramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcionTramDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdLugarEntregaDepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoSolicitudDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimientoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sJefaturaZonalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDepartamentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sProvinciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDistritoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sFechaTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sFechaEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDependenciaCitaDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnIniciarTramite;
        /// <summary>
        /// Two WinForms timers. They raise Tick on the UI thread only while they are enabled.
        /// </summary>
        private System.Windows.Forms.Timer tmTiempo;
        private System.Windows.Forms.Timer tmSubsanar;
        /// <summary>
        /// Requirement grid, with its columns declared further down. Its selected row is tracked in
        /// dgwRequisitoTramite_filaSeleccionada.
        /// </summary>
        private System.Windows.Forms.DataGridView dgwRequisitoTramite;
        private System.Windows.Forms.BindingSource BSTramitesRev;
        private System.Windows.Forms.BindingSource BSReqExpediente;
        /// <summary>
        /// Context menu for requirements, with register-validation, validate, invalidate and
        /// observe items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem RegistrarValidacionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ValidarReqMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InvalidarReqMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCalMigSolicitada;
        private System.Windows.Forms.Label lblTituloCalMigra;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblCalMig;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblApellido;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ToolStripMenuItem observarRequisitoToolStripMenuItem;
        private System.Windows.Forms.Label txtObservacion;
        private System.Windows.Forms.Label lblObservacion;
        private System.Windows.Forms.Button cmdRegistrarEstado;
        private System.Windows.Forms.DateTimePicker dtpFechaInforme;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtNumeroInforme;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button btnGrabar;
        /// <summary>
        /// Plain ComboBox holding the accreditation decision. CargarCombo fills it with three fixed
        /// strings.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_Acredita;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblDatosReq;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// Requirement grid columns. They include checkbox flags, text fields, image columns and a
        /// combo column of documents.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn bAprovadoRevisor;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdDetRequisitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRequisitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bPresentado;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomRequisitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoRequisito;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFolio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bPresentadoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn xImagenDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAppOrigenSubsana;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdEstadoValidacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdverifExpDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bActivoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn opcionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewImageColumn ImagenPDF;
        /// <summary>
        /// Combo column listing documents for each requirement row.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn listaDocumentos;
        private System.Windows.Forms.CheckBox chkCondicionExtrema;
        private System.Windows.Forms.Label label59;
        private Combox cmbRepCodNacionalidad;
        private System.Windows.Forms.Label txtRepNacionalidad;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label lblExtremo;
        /// <summary>
        /// Despite the dtp prefix this is a MaskedTexto, not a DateTimePicker. The appointment date
        /// is written into it as text.
        /// </summary>
        private MaskedTexto dtpSolFechaCita;
        private System.Windows.Forms.Label lblTextoRequisito;
        private Texto txtTipoDocRep;
        private Texto txtBenTipDoc;
        private Texto txtTipoParentesco;

        #region "Constructores"
        /// <summary>
        /// Parameterless constructor. It only builds the controls and loads no request, so
        /// solicitudVulnerabilidad stays null and none of the loading methods run.
        /// </summary>
        public FrmSolicitudVulnerable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. InitializeComponent must run first because every loader writes to
        /// controls it creates. The request must be stored before cargarDatosSolicitud, which reads
        /// it at once. After that the master data, the current stage and the decision combo are
        /// loaded in that order.
        /// </summary>
        public FrmSolicitudVulnerable(SolicitudVulnerable soli)
        {
            InitializeComponent();
            this.solicitudVulnerabilidad = soli;

            cargarDatosSolicitud();
            CargarMaestros();
            CargarEtapaActual();
            CargarCombo();
        }
        /// <summary>
        /// Fills the accreditation combo with a placeholder and two choices, and selects the
        /// placeholder at index 0. Clearing first keeps a second call from adding the items twice.
        /// Index 0 means no decision made; 1 and 2 are the two real options.
        /// </summary>
        private void CargarCombo()
        {
            cmb_Acredita.Items.Clear();
            cmb_Acredita.Items.Add("Seleccionar");
            cmb_Acredita.Items.Add("Acreditar");
            cmb_Acredita.Items.Add("No Acreditar");
            cmb_Acredita.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the header data of the stored request into the request tab, then loads the
        /// request's stages. It makes two remote calls, one to read the dependency and one to list
        /// the stages, so it blocks the UI thread while they run. It assumes
        /// solicitudVulnerabilidad and its dFechaSolicitud are set.
        /// </summary>
        private void cargarDatosSolicitud()
        {
            // Reads the dependency once and keeps only its abbreviation. Both the request
            // dependency box and the appointment dependency box show this same value.
            string sSiglaDependencia = Globales.ServicioRemoto.DependenciaLeer(this.solicitudVulnerabilidad.sIdDependencia).Sigla;

            // Title label in "paternal maternal given names" order, with single spaces. If a part
            // is null, string concatenation treats it as empty and only the spaces remain.
            lblSolNombresBeneficiario.Text = "Titular: " + solicitudVulnerabilidad.sApellidoPaterno + " " + solicitudVulnerabilidad.sApellidoMaterno + " " + solicitudVulnerabilidad.sNombres;
            // A null request number becomes an empty string so the text box never holds null.
            txtSolNumeroSolicitud.Text = solicitudVulnerabilidad.sNumeroSolicitud == null ? "" : solicitudVulnerabilidad.sNumeroSolicitud.ToString();
            // Type suffix depends only on nIdTipoTramite. For example, 58 gives "... - CCM", while
            // 57 or any other value gives "... - PRR".
            txtSolDescripcionSoli.Text = "SOLICITUD DE ACREDITACIÓN DE VULNERABILIDAD - " + (solicitudVulnerabilidad.nIdTipoTramite == 58 ? "CCM" : "PRR");
            txtSolEstadoSolicitud.Text = solicitudVulnerabilidad.sIdEstadoSolicitud;
            // Reads dFechaSolicitud.Value, which throws InvalidOperationException if the request
            // date is null. .Date removes the time part before it goes into the picker.
            dtpSolFechaSolicitud.Value = solicitudVulnerabilidad.dFechaSolicitud.Value.Date;
            txtSolDependenciaSol.Text = sSiglaDependencia;
            // Uses the same 58-to-CCM rule as the description above, so the two fields always
            // agree.
            txtSolTipoSolicitud.Text = solicitudVulnerabilidad.nIdTipoTramite == 58 ? "CCM" : "PRR";
            txtSolNumeroTramite.Text = solicitudVulnerabilidad.sNumeroTramiteVinculado == null ? "" : solicitudVulnerabilidad.sNumeroTramiteVinculado.ToString();
            txtSolDependenciaCita.Text = sSiglaDependencia;
            // Shows the extreme-vulnerability label only when the request has that flag set.
            this.lblExtremo.Visible = solicitudVulnerabilidad.bExtremaVulnerabilidad;
            // The appointment date is written only when present. Otherwise the masked box keeps
            // whatever text the designer gave it.
            if (solicitudVulnerabilidad.dFechaInCit != null)
            {
                // DateTime.ToString() with no format uses the current culture's default
                // date-and-time pattern, and that string is assigned to the masked box.
                dtpSolFechaCita.Text = solicitudVulnerabilidad.dFechaInCit.Value.ToString();
            }

            // The attached-documents button is enabled only for type 58. Every other type leaves
            // it disabled.
            this.btnDocumentosAdjuntos.Enabled = solicitudVulnerabilidad.nIdTipoTramite == 58;
            this.txtSolHoraCita.Text = solicitudVulnerabilidad.sDesHorarioCita;

            // Fetches the stages by the request number. If that number is null, the service
            // receives null.
            m_EtapaTramInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(solicitudVulnerabilidad.sNumeroSolicitud);

            // With an empty result the grid is not bound and no stage detail is loaded, so the
            // stage labels keep their designer values.
            if (m_EtapaTramInm.Count > 0)
            {
                dgvEtapas.DataSource = m_EtapaTramInm;
                // Loads the stage detail from the first element of the service list, whatever
                // order the service returned it in.
                this.CargarDatosEtapaTramite(m_EtapaTramInm[0]);
            }
        }
        #endregion


    }
}
