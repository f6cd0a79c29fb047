/*
 * Declares the state of a Windows Forms window and its three constructors. Field initializers run
 * first on every construction. They fetch the current date and a stage id through Globales, copy
 * the master country, document and procedure-type tables into private lists, and create empty
 * entity objects, empty lists and two report instances. Each constructor then calls
 * InitializeComponent before doing anything else. The parameterless one also enables the POS radio
 * button from a remote query, while the other two store the caller's file, state, mode and area;
 * fields without initializers stay null, false or zero until other members assign them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Seguridad;
using System.Xml.Serialization;
using Torbeto.Sim.Interfaz.Comun.wssige;
using System.Net.NetworkInformation;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// The exemption flag, file path and file bytes have no initializer, so a new form starts
        /// with false, null and null; code reading sFilePathExoDerPago or xArchivoExoPago must
        /// allow for null until a value has been stored.
        /// </summary>
        private bool lExonerarDerechoPago;
        private string sFilePathExoDerPago;
        private byte[] xArchivoExoPago;
        /// <summary>
        /// Three distinct ExoPagTramVulner references, all null at construction; because they are
        /// separate fields, assigning one does not change the others.
        /// </summary>
        private ExoPagTramVulner objExoDerPagoTramite;
        private List<DiccionarioTipos> listDiccionarioTipos;
        private ExoPagTramVulner objExoDerPagoTramiteTemporal;
        private ExoPagTramVulner objExoDerPagoTramiteRecuperado;
        /// <summary>
        /// These control flags start as false on every new instance and nothing in the declarations
        /// sets them, so they read as false until some method assigns true.
        /// </summary>
        private bool controlrequisitos;
        private bool controldocumentos;
        private bool controlUsoCCMAprobados;
        /// <summary>
        /// Null until assigned, like the other exemption file buffer above.
        /// </summary>
        private byte[] xArchivoExoPagoUsoCCMAprobados;
        /// <summary>
        /// Both flags default to false when the form is created.
        /// </summary>
        private bool bDocumentoAgencia;
        private bool bSeCargoDocumento;


        /// <summary>
        /// These entity objects are created eagerly for every form instance, so they are never null
        /// before first use, though their properties hold only what their own constructors set.
        /// </summary>
        Voucher m_voucher = new Voucher();
        /// <summary>
        /// new Guid() yields the same all-zero value as Guid.Empty, so v_idPersona starts equal to
        /// vul_uiPersona and reg_uiPersona further down.
        /// </summary>
        Guid v_idPersona = new Guid();
        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on it
        /// immediately.
        /// </summary>
        String v_Registrado = "";

        PagoTramite m_pagotramite = new PagoTramite();
        CitaVisaHumanitaria xCita = new CitaVisaHumanitaria();
        /// <summary>
        /// Both public lists are created empty, so outside callers and this form can add to them at
        /// once; they become null only if someone assigns null.
        /// </summary>
        public List<ListRecibos> ListMaestraRecibos = new List<ListRecibos>();
        public List<ListRecibos> ListMaestRecTramitCCM = new List<ListRecibos>();
        PagoOrden pagoOrden = new PagoOrden();
        /// <summary>
        /// With the parameterless constructor nothing sets this field, so it keeps the default
        /// EstadosForm value, the enum member whose underlying value is zero.
        /// </summary>
        private EstadosForm m_modo;
        /// <summary>
        /// m_expediente is only set by the four-argument constructor; with either other constructor
        /// it and m_expedienteAnt remain null.
        /// </summary>
        private Expediente m_expediente;
        private Expediente m_expedienteAnt;
        private DetalleExpediente m_DetExp;
        /// <summary>
        /// Both start as empty strings; the two-argument and four-argument constructors overwrite
        /// m_estado, and only the four-argument one sets m_area.
        /// </summary>
        private string m_estado = "";
        private string m_area = "";
        PagoTramitePlantilla m_pagosTramiteMp;
        private List<PagoTramitePlantilla> m_pagosTramiteMpList;
        private Pagos m_pagoNuevo;
        private Agregado m_agregado;
        List<Agregado> colAgregados = new List<Agregado>();
        Agregado agregado = new Agregado();
        /// <summary>
        /// The date is requested from the remote service once, while the instance is being built,
        /// so it stays fixed for the life of the form and does not advance while the window is
        /// open; construction depends on Globales.ServicioRemoto being ready.
        /// </summary>
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        List<DetalleExpediente> BeneficiariosAgr = new List<DetalleExpediente>();
        List<Expediente> col_Exp = new List<Expediente>();
        /// <summary>
        /// Unlike the neighbouring lists, m_ListaPagos and col_DetExp have no initializer and are
        /// null, so calling Add or Count on them before assignment throws NullReferenceException.
        /// </summary>
        List<Pagos> m_ListaPagos;
        List<DetalleExpediente> col_DetExp;
        List<Persona> v_listaPersona = new List<Persona>();
        /// <summary>
        /// Convert.ToDateTime parses this literal with the current thread culture, so whether the
        /// first number is read as day or month follows the machine's regional settings.
        /// </summary>
        DateTime FechaCambNT = Convert.ToDateTime("09/07/2021");
        List<Persona> v_listaPersona2 = new List<Persona>();
        List<MovMigra> m_movmigraLista = new List<MovMigra>();
        Persona m_persona;
        List<Pais> colPaisNac = new List<Pais>();

        String _NuevoCCM = "";
        TramiteInm m_tramiteInm;
        private TramiteInm m_tramiteInm2;
        private TramiteInm m_tramiteInm3;

        /// <summary>
        /// The stage list and both stage fields, m_etapaActual and etapaActual, are separate and
        /// all null at construction.
        /// </summary>
        List<EtapaTramiteInm> m_listaEtapaTramite;
        EtapaTramiteInm m_etapaActual;
        EtapaTramiteInm etapaActual;
        List<PersonaNoAutorizada> m_personaNoAuto;

        /// <summary>
        /// Created empty, unlike m_personaNoAuto just above, which is null.
        /// </summary>
        List<TramiteInm> m_listatramitePrevio2 = new List<TramiteInm>();

        int nIdVerifica = 0;
        Nacionalizacion m_naciolitram2;

        /// <summary>
        /// The stage id is looked up in the parameter table once per instance during field
        /// initialization, before any constructor body runs; Convert.ToInt32 turns the stored value
        /// into an int at that moment, so later changes to the table are not seen by an open form.
        /// </summary>
        int idEtapaMP = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]);
        bool tramNS = false;
        CambioCalMig m_CCM;



        Agregado representante = new Agregado();
        Extranjero m_extranjero;

        Dependencia m_dependencia;

        /// <summary>
        /// Both person ids start as Guid.Empty, so a non-empty value means one has been assigned
        /// after construction.
        /// </summary>
        Guid vul_uiPersona = Guid.Empty;
        Guid reg_uiPersona = Guid.Empty;

        String sCodCitaWeb = String.Empty;
        String sIdDependenciaCitaEntrega = String.Empty;


        Ubigeo m_ubigeo;
        List<Ubigeo> m_ubigeoList;
        List<Ubigeo> m_ubigeoListRepre;

        /// <summary>
        /// The explicit null matches the default a reference field would have anyway.
        /// </summary>
        JefaturaZonalDep m_jzd01 = null;
        JefaturaZonalDep m_jzd02 = null;

        List<ExpedienteRevisorDetalle> m_listaDetalleReq = new List<ExpedienteRevisorDetalle>();
        /// <summary>
        /// m_listaDetalleReq above is created empty, but this disabled-requirements list and the
        /// document and dependency lists below stay null until assigned.
        /// </summary>
        List<ExpedienteRevisorDetalle> m_DesabiListaDetalleReq;
        ExpedienteRevisor ent_ExpedienteRevisor = new ExpedienteRevisor();
        List<CalidadMigratoria> colCalidadMigratoria = new List<CalidadMigratoria>();
        List<ReqTramite> colReqObligatorio = new List<ReqTramite>();
        List<ReqTramiteCalidad> colReqOblCal = new List<ReqTramiteCalidad>();
        List<DocumentoAdjunto> lista = new List<DocumentoAdjunto>();
        List<DocumentoAdjunto> List_requisito;
        List<DocumentoAdjunto> colDocAdjuntos;
        List<Dependencia> ListDependencia;
        List<TramiteInm> ListTramiteRecuperado;
        List<Dependencia> ListDependencia2;
        TramiteInm tramiteInm;


        /// <summary>
        /// False by default, so any message display gated on it is off when the form opens.
        /// </summary>
        bool MuestraMensaje = false;


        /// <summary>
        /// m_pagosTramite is created here, while m_pagosTramiteMp further up has no initializer and
        /// is null; the two are independent objects.
        /// </summary>
        PagoTramitePlantilla m_pagosTramite = new PagoTramitePlantilla();
        List<PagoTramitePlantilla> m_pagosTramiteList = new List<PagoTramitePlantilla>();
        TributoTipoPagoTramite tributoTipoPagoTramite;
        /// <summary>
        /// Each list is built from the master dictionary's Values, so it is its own List; sorting,
        /// filtering or removing in ListpaisRep, ListpaisBen or the master leaves the others
        /// unchanged.
        /// </summary>
        List<Pais> ListpaisRep = new List<Pais>(Globales.PaisMaestro.Values);
        List<Pais> ListpaisBen = new List<Pais>(Globales.PaisMaestro.Values);
        /// <summary>
        /// The two procedure-type lists are separate copies taken from the same master table at
        /// construction, so each can be reshaped independently.
        /// </summary>
        List<TipoTramite> m_ListTipoTramite = new List<TipoTramite>(Globales.TipoTramiteMaestro.Values);

        /// <summary>
        /// Three separate copies of the document master table; changing the membership or order of
        /// one does not affect the other two.
        /// </summary>
        List<Documento> m_colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
        List<Documento> m_colDocumentoRep = new List<Documento>(Globales.DocumentoMaestro.Values);
        List<Documento> m_colDocumentoReq = new List<Documento>(Globales.DocumentoMaestro.Values);
        List<TipoTramite> m_ListTipoTramiteReq = new List<TipoTramite>(Globales.TipoTramiteMaestro.Values);


        List<TipoTramite> colTipoTramite = new List<TipoTramite>();
        List<CalidadMigratoria> colCalMig = new List<CalidadMigratoria>();
        List<Usuario> m_listaUsuario = new List<Usuario>();
        /// <summary>
        /// Starts at zero for each form instance.
        /// </summary>
        int GlobalEDP = 0;
        List<ExoPagTipoTramVulner> m_ListExoPagTipoTramite = new List<ExoPagTipoTramVulner>();
        /// <summary>
        /// The web service proxy is null at construction and must be assigned before any call
        /// through it.
        /// </summary>
        private wssige.wssige servicio;
        String id_ruta_mov1 = "101200100000";
        TramiteSige m_tramiteSige;
        // Verificar regularizacion de extranjero
        SolicitudVulnerable solicitudVulnerable;
        /// <summary>
        /// Requirement list, representative and payment-type id start null; the relation type id
        /// starts at zero and the flag at false.
        /// </summary>
        private List<CitaRequisitoRegExt> lstRequisitosRegExt;
        private RegExtCitaRepresentante objRegExtCitaRepresentante;
        private string idTipoPagoRegEx;
        /// <summary>
        /// Both report objects are constructed with every form instance, whether or not anything is
        /// printed.
        /// </summary>
        private rptCPPMenorMayorDiscapacidad rpt_ReporteMD_CPP = new rptCPPMenorMayorDiscapacidad();
        private rptCPPMayorEdad rpt_Reporte_CPP = new rptCPPMayorEdad();
        private int nIdTipoRelacionRegExt = 0;
        private bool bEsBeneficiarioAECID;

        #region:: Calidad de Migracion
        /// <summary>
        /// Identification flag false, identifier and appointment id zero when the form opens.
        /// </summary>
        private bool bIdentificaNuevoPTP;
        private int nIdentificaNuevoPTP;
        private int nIdCitaPTP;
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The control fields from here down have no initializer, so they stay null until assigned;
        /// each constructor calls InitializeComponent as its first step, before any control is
        /// touched.
        /// </summary>
        private TabControl tabRequisitos;
        private TabPage PageExp;
        private Button CmdGrabar;
        private Texto ctlObservaciones;
        private Button cmdCerrar;
        private GroupBox grupoPago;
        public Texto ctlVeriRecibo;
        public Texto ctlMontoRecibo;
        public Texto ctlMoneda;
        private GroupBox grupoTitular;
        private Texto ctlNumeroDocumento;
        private Texto ctlLugarNacimientoDescripcion;
        public Texto ctlNombres;
        private Texto ctlLugarNacimiento;
        public Texto ctlApellidoMaterno;
        private Combox ctlTipoDocumento;
        public Texto ctlApellidoPaterno;
        private TabPage PageRequisitos;
        private GroupBox grupoObservacion;
        private GroupBox grupoExp;
        private Button cmdNuevo;
        private Label ctlEdad;
        private GroupBox grupoGarRep;
        private Combox ctlTipoDocumentoRep;
        private Button cmdGarRepDetalle;
        private Button cmdAsociarGarRep;
        private Label label42;
        private Label lblNacionalidad;
        private MaskedTexto ctlBenFechaNac;
        private GroupBox grupoEstado;
        private Label ctlEstadoExpe;
        private Label lblNombreTramite;
        private Label lblNombreTramite2;
        private Texto ctlCalMig;
        private Texto ctlNumeroDocumentoRep;
        private Label label2;
        private Label lblDescSexo;
        private Label ctlEstadoRequisitos;
        private BindingSource reqTramiteBindingSource;
        private BindingSource documentoAdjuntoBindingSource;
        private MaskedTexto ctlFechaRecibo;
        private DataGridView grdBeneficiario;
        private GroupBox grupoBeneficiarios;
        private Label label3;
        private Label lblCantBen;
        private Button cmdAgregar;
        private BindingSource expedienteBindingSource;
        private Button cmdEliminar;
        private GroupBox grupotipotramite;
        private DateTimex ctlFecAdmision;
        private Texto ctlDepActual;
        private Texto ctlDepActualCod;
        private Texto ctlDepOrigen;
        public Texto ctlDepOrigenCod;
        public Texto ctlNroExpediente;
        private Texto ctlIdDetalle;
        private BindingSource detalleExpedienteBindingSource;
        private BindingSource documentoBindingSource;
        private BindingSource reqTramiteCalidadBindingSource;
        private Button ctlModificar;
        private ContextMenuStrip tableContextMenuStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem eliminarExpedienteToolStripMenuItem;
        private DateTimex ctlFecExp;
        private Texto ctlDesCalMig;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn FechaNacimiento;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn Nacionalidad;
        private DataGridViewTextBoxColumn Calidad;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn IdCalidad;
        private DataGridViewTextBoxColumn IdDetalle;
        private DataGridViewTextBoxColumn IdPaisNacionalidad;
        private DataGridViewTextBoxColumn numeroExpedienteDataGridViewTextBoxColumn1;
        private Label ctlExpediente;
        private Texto ctlNumRecibo;
        private Button cmdImprimir;
        private Label ctlLugarNacimientoRep;
        private Label ctlNombreRazSocialGarRep;
        private Texto ctlSexo;
        private CheckBox chkReq;
        private Label label6;
        private Label lblCant;
        private GroupBox grupoRequisito;
        private DataGridView gridTodos;
        private DataGridViewTextBoxColumn idDocAdjuntoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroExpedienteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrRegDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn descRequisitoDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrRegLoginDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn usrRegNombreDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn Obl;
        private DataGridViewCheckBoxColumn SelReqDataGridViewCheckBoxColumn;
        public Texto ctlTipoTramite;
        public Texto cmdPasaporte;
        public Texto cmdCalMigDes;
        private Label lblNumTram;
        private Button cmdDetallesPer;
        private Button cmdAsociar;
        private Button cmdIRtram;
        private Button cmdBuscarTramite;
        private GroupBox groupBox1;
        private Label label16;
        private Button cmdQuitarPer;
        private TabPage PageEtapas;
        private GroupBox groupBox2;
        private DataGridView gridEtapasTramite02;
        private CheckBox checkBox1;
        private Texto texto3;
        private Button button6;
        private Label label23;
        private Texto texto4;
        private Label label24;
        private Label label25;
        private Label lblMASd3;
        private Label lblNTM;
        private Label lblDescTram;
        public Texto cmdCalMigId;
        private BindingSource EtapasBindingSource;
        private Label label15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn NombreEtapa;
        private DataGridViewTextBoxColumn Estado;
        private DataGridViewTextBoxColumn NombreUsrInicia;
        private DataGridViewTextBoxColumn NombreUsrFinaliza;
        private DataGridViewTextBoxColumn FechaHoraInicio;
        private DataGridViewTextBoxColumn FechaHoraFin;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn NombreDependencia;
        private DataGridViewTextBoxColumn Observaciones;
        private GroupBox grupoAsignarCalidadMigratoria;
        private Button btnRequisitos;
        private Label lblTipCaliSolVisa;
        private ComboBox cmdTipoCalidadSolicVisa;
        private Label lblCalMigrSolic;
        private Label ctlDescTipoCal;
        private Label ctlCalMigNueva;
        private TextBox ctlCodCalmigNueva;
        private Button btnMOdificar;
        private Button btnImprimir;
        private Panel pnAsociarpersonCCM;
        private BindingSource personaBindingSource;
        private Button btnEditarDaBe;
        private CheckBox ckbMercosur;
        private CheckBox chkRegResid;
        private RadioButton rbtnBancoNacion;
        private Texto ctlTarjeta;
        private Texto CodVoucherPOS;
        private Label lblTipoTarjeta;
        private Label lblCodVoucher;
        private RadioButton rbtnPOS;
        private Label lblNumRecibo;
        private Label lblCodVerifiacion;
        private Label lblCodVerificacionN;
        private Label lblNumRecibo_N;
        private GroupBox grupoExoneracionPago;
        public Texto cboNumeroDocExoneracion;
        private TextBox txtComentarioExoneracion;
        private ComboBox cboMotivoExoneracion;
        private Label label28;
        private Label label18;
        private Label label11;
        private Label label9;
        private ComboBox cboTipoDocExoneracion;
        private CheckBox ctlExonerarDerechoPago;
        private OpenFileDialog openFileDialog;
        private TextBox txtNombreInformeExo;
        private Button btnGrabarExoPago;
        private Button btnModificarExoPago;
        private Button btnVerInformeExoPago;
        private CheckBox chbUsoMultiple;
        private GroupBox grupoDetalleExoPago;
        private Button btnAdjuntarExoPago;
        private TextBox txtEdad;
        private CheckBox chkDiscapacitado;
        private Panel pnAsociarPersonVisa;
        private Label lblCantidadPersonas;
        private Label label33;
        private Label lblNombreRepresentante;
        private Label label31;
        private Button btnNuevoRepresentante;
        private Button btnRepresentante;
        private DataGridView gvPersona;
        private DataGridViewTextBoxColumn deudaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoPaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoMaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn idProfesionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEstadoCivilDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisResidenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocViajeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numDocViajeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocIdentidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numDocIdentidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descripcionSexoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn fotoDataGridViewImageColumn;
        private DataGridViewImageColumn firmaDataGridViewImageColumn;
        private DataGridViewImageColumn huellaDataGridViewImageColumn;
        private DataGridViewTextBoxColumn permanenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ultimoIngresoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn enElPaisDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ultimoPasaporteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pasaporteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nomapeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreCalMigratoriaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn consOblevanDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraOblevanDataGridViewTextBoxColumn;
        private Button cmdDesasociar;
        private Button cmdAsociarM;
        private ComboBox cboCCMTramites;
        private Label lblMensaje;
        private Button button1;
        private CachedrtpPTPVenProv3 cachedrtpPTPVenProv31;
        private Label label30;
        private Label LblBeneficiarioAecid;
        private GroupBox grupoVulneExoneracionPago;
        private TextBox txtSolDescripcionSoli;
        private TextBox txtNumeroSolicitud;
        private Label lblNumeroSolicitud;
        private Label label29;
        private Label label32;
        private Texto txtComentariosVuln;

        /// <summary>
        /// Parameterless constructor; m_expediente stays null, m_estado and m_area stay empty, and
        /// m_modo keeps its default enum value.
        /// </summary>
        public FrmExpedienteAdmisionInmR2()
        {
            // Must run before the next line, because rbtnPOS is a control field that is null until
            // this call has set it up.
            InitializeComponent();
            // Asks the remote service whether the configured dependency supports POS and enables
            // the radio button only on a true answer; this is a remote call each time the form is
            // built this way, and the other constructors leave the button as InitializeComponent
            // set it.
            rbtnPOS.Enabled = Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada) ? true : false; 
        }
        /// <summary>
        /// Opens the form for an existing file, storing the file, its state, the form mode and the
        /// area supplied by the caller.
        /// </summary>
        public FrmExpedienteAdmisionInmR2(Expediente v_expediente, string v_estado, EstadosForm modo, string v_area)
        {
            InitializeComponent();
            // The reference is stored as given, so the form works on the caller's Expediente
            // object, not a copy.
            m_expediente = v_expediente;
            m_estado = v_estado;
            m_modo = modo;
            // Trim is called directly on v_area, so a null area throws NullReferenceException
            // during construction; surrounding spaces are removed, e.g. " AREA " is stored as
            // "AREA".
            m_area = v_area.Trim();
        }
        /// <summary>
        /// Sets only state and mode; m_expediente stays null and m_area stays empty.
        /// </summary>
        public FrmExpedienteAdmisionInmR2(string v_estado, EstadosForm modo)
        {
            InitializeComponent();
            // Mode is assigned before state here, the reverse of the four-argument constructor;
            // neither assignment depends on the other.
            m_modo = modo;
            m_estado = v_estado;
        }
    }
}
