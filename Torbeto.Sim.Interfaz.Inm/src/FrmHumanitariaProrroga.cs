/*
 * Runs the humanitarian residence extension case in a three-tab form: general data, stages and
 * payments. A case arrives through UT, either from the search opened at load or from a case number
 * passed to the constructor. UT_TramiteCargado then reads the beneficiary, rebuilds the card panel
 * through CargarDatosCarExt, and enables or locks controls by case state and current stage. Stage
 * registration and approval go through the UT and UE events, where the validation helpers,
 * DiasMulta's fine calculation and UP's payment checks can cancel the step. When stage 71 is
 * approved, the extension fields and the supporting file travel to the service in
 * tramiteInm.oProrroga. Handlers share state through fields such as tramiteInmActual,
 * Beneficiario, m_etapaActual and the fine fields, so most of them expect a case to have been
 * loaded first.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Negocio;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Interfaz.Inm.Reportes;
    using rtpFichaPagos = Torbeto.Sim.Interfaz.Comun.Reportes.rtpFichaPagos;
    using Torbeto.Sim.Comun;
    using DateInterval = Microsoft.VisualBasic.DateInterval;

    /// <summary>
    /// <para>[Formulario] : Controla el trámite de Prórroga Humanitaria,
    /// para este caso el extranjero ya cuenta con residencia y desea prorrogar.</para>
    /// </summary>
    public class FrmHumanitariaProrroga : Form
    {
        /// <summary>
        /// Container that InitializeComponent registers the tool tip, payment grid and binding
        /// sources with, so Dispose can release them together.
        /// </summary>
        private IContainer components;
        private TabControl tabProrroga;
        private TabPage tabPage1;
        private Button cmdActDatExt;
        private GroupBox grupoCE;
        private Label lblCeFinsc2;
        private Label lblCeFvencRes2;
        private Label lblCeFexpir;
        private Label lblCeFexp;
        private Label ctlNumPasaporte;
        private Label label86;
        private Label lblNroCE;
        private Label label6;
        private Label label16;
        private Label label80;
        private Label label79;
        private Label label83;
        /// <summary>
        /// Case header control. Load may replace the designer's instance with one built for a given
        /// case number, so its four event handlers are wired both in InitializeComponent and in
        /// Load.
        /// </summary>
        private UserTramite UT;
        /// <summary>
        /// Beneficiary panel on the first tab. Its UsuarioCambiado event replaces Beneficiario and
        /// reloads the card panel, and its TramiteCargado event only updates tramiteInmActual.
        /// </summary>
        private UserBeneficiario UB;
        private TabPage tabPage2;
        private Label label17;
        private Label label59;
        /// <summary>
        /// Stage control on the second tab. It raises the approval, registration, data and
        /// payment-check events that the UE_ handlers below answer, and it gets read-only mode from
        /// the case state.
        /// </summary>
        private UserControls.UserEtapas UE;
        private TabPage tabPage3;
        private Label label28;
        /// <summary>
        /// Payment control on the third tab. CargarPagos receives tipoCalidad, m_multa and
        /// m_diasMulta, so DiasMulta has to run before each load for the fine values to be current.
        /// </summary>
        private UserControls.UserPagos UP;
        private Comun.UserControls.Grid gridPagos;
        private Button cmdDocumentosAdjuntos;
        private Button cmdHojaRuta;
        private GroupBox grupoProrroga;
        private Button cmdSustento;
        /// <summary>
        /// New residence expiry. BloquaControlesHumanitario bounds it below by the expiry on the
        /// card panel, and stage 71 approval sends its Value as dVencimiento.
        /// </summary>
        private DateTimex DtVencimiento;
        /// <summary>
        /// Days of the extension. The designer limits it to three characters, and stage 71 approval
        /// refuses to continue while it is blank, then parses it with Convert.ToInt32.
        /// </summary>
        private Texto TxtCantidad;
        /// <summary>
        /// Registration number, upper-cased and limited to ten characters by the designer. It is
        /// sent trimmed as sNumeroRegistro and filled back from the stored record in state A.
        /// </summary>
        private Texto TxtNumeroRegistro;
        /// <summary>
        /// Extension date. Its Value goes to dFechaProrroga at stage 71 approval and is set from
        /// the stored record by ListaProrroga.
        /// </summary>
        private DateTimex DtFechaProrroga;
        private ToolTip toolTip;
        /// <summary>
        /// Typed to Pagos in the designer. pagePagos_Enter drops its DataSource and attaches
        /// m_pagosLista.
        /// </summary>
        private BindingSource pagosBindingSource;
        private BindingSource etapaBindingSource;
        private BindingSource exoneracionBindingSource;
        private BindingSource EtapasBindingSource;
        /// <summary>
        /// Typed to Persona in the designer. CargarListaBeneficiarios replaces its DataSource with
        /// the persons listed for a case.
        /// </summary>
        private BindingSource personaBindingSource;
        /// <summary>
        /// Typed to Prorroga in the designer. CargarProrrogas binds m_listaProrrogas here, so the
        /// bound list and the field are one instance.
        /// </summary>
        private BindingSource ProrrogaBindingSource;
        /// <summary>
        /// Last Prorroga read for the current case; null means none is stored. CargarDatosCarExt,
        /// ValidarProrroga, UT_TramiteCargado, UE_EtapasAprobar and cmdGrabDP_Click each overwrite
        /// it with their own read.
        /// </summary>
        private Prorroga m_prorroga;
        private string m_idTramite = "";
        /// <summary>
        /// Person of the loaded case, read in UT_TramiteCargado or set by UB_UsuarioCambiado.
        /// CargarDatosCarExt and most validators dereference it, so a case must be loaded before
        /// they run.
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Case used by the payment, exoneration, report and owner checks. In this form only
        /// cmdExpediente_Click assigns it; the stage flow works on tramiteInmActual instead.
        /// </summary>
        private TramiteInm m_tramite;
        private TramiteInm v_tramite;
        private Persona m_persona;
        /// <summary>
        /// When true, pagePagos_Enter prices new payment rows with m_diasMulta instead of the
        /// template amount.
        /// </summary>
        private bool m_HayMulta = false;
        /// <summary>
        /// Card of the person as last read. CargarDatosCarExt and several validators replace it on
        /// each call, so later code always sees the most recent read.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// Card read by DiasMulta by the case's IdPersona and by CargarDatosCarExt by
        /// Beneficiario.IdPersona; its FechaVencRes drives both the fine and the stop in
        /// CargarDatosCarExt.
        /// </summary>
        private CarnetExtranjeria m_carnetExt;
        private List<PagoTasaAnual> col_pago;
        /// <summary>
        /// Payment rows for the ficha report and the exoneration handler. It starts empty, and
        /// pagePagos_Enter builds it only while it is still empty.
        /// </summary>
        private List<Pagos> m_pagosLista = new List<Pagos>();
        /// <summary>
        /// Holds at most one movement, the latest, since every read here asks
        /// MovMigraListarPorPersonaTop for a top of 1.
        /// </summary>
        private List<MovMigra> m_movmigraLista = new List<MovMigra>();
        /// <summary>
        /// Server date read once when the form is created. All expiry checks use this value, so a
        /// form left open does not move it forward.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private bool m_inhabilitarGridCellValidating = false;
        /// <summary>
        /// Case type handed to UE.AprobarEtapas and UE.RegistrarEtapas. The designer sets the same
        /// type on UT, UE, UP and UB, so all four controls work on one kind of case.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.PRO_HUMA_MRE;
        /// <summary>
        /// "R" is also restored when the form is cleared, and UT_TramiteCargado replaces it with
        /// the beneficiary's calidad type.
        /// </summary>
        private string tipoCalidad = "R";
        /// <summary>
        /// Current stage of the case as UE.EtapaActual reports it. It is refreshed on load, by
        /// ActualizarTramite and before each UT approval or registration, and the tab, payment and
        /// stage checks read it.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        private List<Persona> m_listaBeneficiarios;
        /// <summary>
        /// Prórrogas of the person's latest movement, filled and bound by CargarProrrogas.
        /// </summary>
        private List<Prorroga> m_listaProrrogas;
        /// <summary>
        /// The case on screen; null means none is loaded. tabProrroga_Selecting uses that to keep
        /// the operator on the first tab, and UT_LimpiarControles restores it to null.
        /// </summary>
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Passed unchanged to FrmResolucionDir by cmdResolucion_Click.
        /// </summary>
        private CambioCalMig m_CCM;
        /// <summary>
        /// Resolution document of the case, or null when none of the types RDI, RIN or RGE exists.
        /// cmdResolucion_Click chooses between creating and editing by testing it.
        /// </summary>
        private DocumentoOficial m_DocumentoResolucion = null;
        private TimeSpan Dias2;
        private int NroVez;
        /// <summary>
        /// Attachments of the case as last listed by ValidarDocAdj or ValidarPersonaCM;
        /// ValidarDocAdj counts them.
        /// </summary>
        private List<DocumentoAdjunto> colDocAdjuntos;
        private DocPersona m_documperso;
        /// <summary>
        /// Annual fee payments found by PagoTasaAnual2, either by inscription id or by card number.
        /// </summary>
        private List<PagoTasaAnual> pagosTAE;
        /// <summary>
        /// Whether a fine applies, as DiasMulta last decided; passed to UP.CargarPagos and reset by
        /// UT_LimpiarControles.
        /// </summary>
        private bool m_multa = false;
        /// <summary>
        /// Days late after DiasMulta's cap of 365; for example 200 days late stays 200 and 800 days
        /// late becomes 365.
        /// </summary>
        private int diasExcedidos = 0;
        /// <summary>
        /// Fine quarters from DiasMulta, 0 to 4. UT_LimpiarControles resets it, and
        /// UE_EtapasAprobar cancels an approval when it is above 0 and no payments are entered.
        /// </summary>
        private int m_diasMulta = 0;
        /// <summary>
        /// Case number from the constructor. Null makes Load open the case search; a value makes
        /// Load build UT for that case.
        /// </summary>
        private string numTramite = "";
        /// <summary>
        /// Foreigner record read by MismoUbigeoRegistrado to get the home ubigeo.
        /// </summary>
        private Extranjero m_extranjero = null;
        private Dependencia m_dependencia;
        private Ubigeo m_ubigeo;
        /// <summary>
        /// Consolidated ubigeo rows for the home ubigeo; MismoUbigeoRegistrado uses only the first
        /// row's IdUbigeo and Nombre.
        /// </summary>
        private List<Ubigeo> m_ubigeoList;
        /// <summary>
        /// Zonal office of the department taken from the home ubigeo name.
        /// </summary>
        private JefaturaZonalDep m_jzd01 = null;
        /// <summary>
        /// Zonal office of this station's configured dependency, compared with m_jzd01 by
        /// department name.
        /// </summary>
        private JefaturaZonalDep m_jzd02 = null;
        /// <summary>
        /// Last approved cases of the person for two motive ids, read in CargarDatosCarExt; only
        /// their first entries and FechaHora are used there.
        /// </summary>
        private List<TramiteInm> m_listatramitePrevio = new List<TramiteInm>();
        private List<TramiteInm> m_listatramitePrevio2 = new List<TramiteInm>();
        /// <summary>
        /// A fixed date that does not depend on the current culture. DiasMulta and
        /// CargarDatosCarExt compare expiries and registration times against it.
        /// </summary>
        private DateTime FechaCambNL = new DateTime(2017, 3, 28);
        /// <summary>
        /// Path of the supporting file picked in cmdSustento_Click, or in state A only a text
        /// saying whether a document is stored. Stage 71 approval reads the file at this path.
        /// </summary>
        private Texto TxtRutaSustento;
        /// <summary>
        /// Stored humanitarian prórroga returned by ListaProrroga. It starts as an empty object and
        /// can become null after that call; cmdSustento_Click writes its vDocumento to disk.
        /// </summary>
        private ProrrogaHumanitaria oListaProrroga = new ProrrogaHumanitaria();

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Releases the designer container and the components registered with it, then lets the
        /// base form dispose itself; with disposing false only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages, the prórroga and card groups and the user controls UT, UB,
        /// UE and UP, and wires their case and stage events to this form's handlers. The UT
        /// instance created here may be replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabProrroga = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grupoProrroga = new System.Windows.Forms.GroupBox();
            this.TxtRutaSustento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdSustento = new System.Windows.Forms.Button();
            this.DtVencimiento = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.TxtCantidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtNumeroRegistro = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.DtFechaProrroga = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.cmdActDatExt = new System.Windows.Forms.Button();
            this.grupoCE = new System.Windows.Forms.GroupBox();
            this.lblCeFinsc2 = new System.Windows.Forms.Label();
            this.lblCeFvencRes2 = new System.Windows.Forms.Label();
            this.lblCeFexpir = new System.Windows.Forms.Label();
            this.lblCeFexp = new System.Windows.Forms.Label();
            this.ctlNumPasaporte = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.lblNroCE = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.UT = new Torbeto.Sim.Interfaz.Inm.UserTramite();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.gridPagos = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.UB = new Torbeto.Sim.Interfaz.Inm.UserBeneficiario();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.etapaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exoneracionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ProrrogaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            this.tabProrroga.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grupoProrroga.SuspendLayout();
            this.grupoCE.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.UP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(200, 20);
            label4.Name = "label3";
            label4.Size = new System.Drawing.Size(68, 13);
            label4.TabIndex = 94;
            label4.Text = "Vencimiento:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(200, 44);
            label3.Name = "label4";
            label3.Size = new System.Drawing.Size(76, 13);
            label3.TabIndex = 53;
            label3.Text = "Cantidad días:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Location = new System.Drawing.Point(6, 43);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(89, 13);
            label5.TabIndex = 36;
            label5.Text = "Número Registro:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = System.Drawing.SystemColors.ControlText;
            label7.Location = new System.Drawing.Point(4, 20);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(83, 13);
            label7.TabIndex = 34;
            label7.Text = "Fecha Prórroga:";
            // 
            // tabProrroga
            // 
            this.tabProrroga.Controls.Add(this.tabPage1);
            this.tabProrroga.Controls.Add(this.tabPage2);
            this.tabProrroga.Controls.Add(this.tabPage3);
            this.tabProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabProrroga.HotTrack = true;
            this.tabProrroga.Location = new System.Drawing.Point(3, 6);
            this.tabProrroga.Name = "tabProrroga";
            this.tabProrroga.SelectedIndex = 0;
            this.tabProrroga.Size = new System.Drawing.Size(765, 490);
            this.tabProrroga.TabIndex = 108;
            this.tabProrroga.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabProrroga_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grupoProrroga);
            this.tabPage1.Controls.Add(this.cmdActDatExt);
            this.tabPage1.Controls.Add(this.grupoCE);
            this.tabPage1.Controls.Add(this.UT);
            this.tabPage1.Controls.Add(this.UB);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 464);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grupoProrroga
            // 
            this.grupoProrroga.Controls.Add(this.TxtRutaSustento);
            this.grupoProrroga.Controls.Add(this.cmdSustento);
            this.grupoProrroga.Controls.Add(this.DtVencimiento);
            this.grupoProrroga.Controls.Add(label4);
            this.grupoProrroga.Controls.Add(this.TxtCantidad);
            this.grupoProrroga.Controls.Add(this.TxtNumeroRegistro);
            this.grupoProrroga.Controls.Add(this.DtFechaProrroga);
            this.grupoProrroga.Controls.Add(label3);
            this.grupoProrroga.Controls.Add(label5);
            this.grupoProrroga.Controls.Add(label7);
            this.grupoProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoProrroga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoProrroga.Location = new System.Drawing.Point(377, 73);
            this.grupoProrroga.Name = "grupoProrroga";
            this.grupoProrroga.Size = new System.Drawing.Size(374, 160);
            this.grupoProrroga.TabIndex = 115;
            this.grupoProrroga.TabStop = false;
            this.grupoProrroga.Text = " Datos de la Prórroga: ";
            // 
            // TxtRutaSustento
            // 
            this.TxtRutaSustento.BackColor = System.Drawing.SystemColors.HighlightText;
            this.TxtRutaSustento.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtRutaSustento.Comment = "";
            this.TxtRutaSustento.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtRutaSustento.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtRutaSustento.Enabled = false;
            this.TxtRutaSustento.ForeColor = System.Drawing.Color.Blue;
            this.TxtRutaSustento.Location = new System.Drawing.Point(9, 72);
            this.TxtRutaSustento.Name = "TxtRutaSustento";
            this.TxtRutaSustento.ReadOnly = true;
            this.TxtRutaSustento.Size = new System.Drawing.Size(272, 20);
            this.TxtRutaSustento.TabIndex = 115;
            // 
            // cmdSustento
            // 
            this.cmdSustento.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSustento.Enabled = true;
            this.cmdSustento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSustento.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSustento.Location = new System.Drawing.Point(287, 68);
            this.cmdSustento.Name = "cmdSustento";
            this.cmdSustento.Size = new System.Drawing.Size(81, 27);
            this.cmdSustento.TabIndex = 114;
            this.cmdSustento.Text = "Sustento";
            this.cmdSustento.UseVisualStyleBackColor = false;
            this.cmdSustento.Click += new System.EventHandler(this.cmdSustento_Click);
            // 
            // DtVencimiento
            // 
            this.DtVencimiento.BackColorFocus = System.Drawing.Color.Empty;
            this.DtVencimiento.Checked = false;
            this.DtVencimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtVencimiento.Location = new System.Drawing.Point(271, 16);
            this.DtVencimiento.Name = "DtVencimiento";
            this.DtVencimiento.Size = new System.Drawing.Size(97, 20);
            this.DtVencimiento.TabIndex = 95;
            this.DtVencimiento.Valor = new System.DateTime(2007, 8, 27, 0, 0, 0, 0);
            this.DtVencimiento.Value = new System.DateTime(2007, 8, 27, 0, 0, 0, 0);
            // 
            // TxtCantidad
            // 
            this.TxtCantidad.BackColor = System.Drawing.SystemColors.HighlightText;
            this.TxtCantidad.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtCantidad.Comment = "";
            this.TxtCantidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtCantidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtCantidad.ForeColor = System.Drawing.Color.Black;
            this.TxtCantidad.Location = new System.Drawing.Point(287, 42);
            this.TxtCantidad.MaxLength = 3;
            this.TxtCantidad.Name = "TxtCantidad";
            this.TxtCantidad.Size = new System.Drawing.Size(44, 20);
            this.TxtCantidad.TabIndex = 93;
            // 
            // TxtNumeroRegistro
            // 
            this.TxtNumeroRegistro.BackColor = System.Drawing.SystemColors.HighlightText;
            this.TxtNumeroRegistro.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtNumeroRegistro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNumeroRegistro.Comment = "";
            this.TxtNumeroRegistro.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtNumeroRegistro.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtNumeroRegistro.ForeColor = System.Drawing.Color.Black;
            this.TxtNumeroRegistro.Location = new System.Drawing.Point(93, 40);
            this.TxtNumeroRegistro.MaxLength = 10;
            this.TxtNumeroRegistro.Name = "TxtNumeroRegistro";
            this.TxtNumeroRegistro.Size = new System.Drawing.Size(97, 20);
            this.TxtNumeroRegistro.TabIndex = 92;
            // 
            // DtFechaProrroga
            // 
            this.DtFechaProrroga.BackColorFocus = System.Drawing.Color.Empty;
            this.DtFechaProrroga.Checked = false;
            this.DtFechaProrroga.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtFechaProrroga.Location = new System.Drawing.Point(93, 16);
            this.DtFechaProrroga.Name = "DtFechaProrroga";
            this.DtFechaProrroga.Size = new System.Drawing.Size(97, 20);
            this.DtFechaProrroga.TabIndex = 92;
            this.DtFechaProrroga.Valor = new System.DateTime(2007, 8, 27, 0, 0, 0, 0);
            this.DtFechaProrroga.Value = new System.DateTime(2007, 8, 27, 0, 0, 0, 0);
            // 
            // cmdActDatExt
            // 
            this.cmdActDatExt.BackColor = System.Drawing.SystemColors.Control;
            this.cmdActDatExt.Enabled = false;
            this.cmdActDatExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdActDatExt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdActDatExt.Location = new System.Drawing.Point(192, 387);
            this.cmdActDatExt.Name = "cmdActDatExt";
            this.cmdActDatExt.Size = new System.Drawing.Size(163, 27);
            this.cmdActDatExt.TabIndex = 114;
            this.cmdActDatExt.Text = "Actualizar Datos Personas";
            this.cmdActDatExt.UseVisualStyleBackColor = false;
            this.cmdActDatExt.Click += new System.EventHandler(this.cmdActDatExt_Click);
            // 
            // grupoCE
            // 
            this.grupoCE.Controls.Add(this.lblCeFinsc2);
            this.grupoCE.Controls.Add(this.lblCeFvencRes2);
            this.grupoCE.Controls.Add(this.lblCeFexpir);
            this.grupoCE.Controls.Add(this.lblCeFexp);
            this.grupoCE.Controls.Add(this.ctlNumPasaporte);
            this.grupoCE.Controls.Add(this.label86);
            this.grupoCE.Controls.Add(this.lblNroCE);
            this.grupoCE.Controls.Add(this.label6);
            this.grupoCE.Controls.Add(this.label16);
            this.grupoCE.Controls.Add(this.label80);
            this.grupoCE.Controls.Add(this.label79);
            this.grupoCE.Controls.Add(this.label83);
            this.grupoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoCE.Location = new System.Drawing.Point(11, 234);
            this.grupoCE.Name = "grupoCE";
            this.grupoCE.Size = new System.Drawing.Size(350, 134);
            this.grupoCE.TabIndex = 82;
            this.grupoCE.TabStop = false;
            this.grupoCE.Text = "Datos Generales CE";
            // 
            // lblCeFinsc2
            // 
            this.lblCeFinsc2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFinsc2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFinsc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFinsc2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFinsc2.Location = new System.Drawing.Point(68, 96);
            this.lblCeFinsc2.Name = "lblCeFinsc2";
            this.lblCeFinsc2.Size = new System.Drawing.Size(78, 18);
            this.lblCeFinsc2.TabIndex = 118;
            this.lblCeFinsc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFvencRes2
            // 
            this.lblCeFvencRes2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFvencRes2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFvencRes2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFvencRes2.ForeColor = System.Drawing.Color.Maroon;
            this.lblCeFvencRes2.Location = new System.Drawing.Point(259, 26);
            this.lblCeFvencRes2.Name = "lblCeFvencRes2";
            this.lblCeFvencRes2.Size = new System.Drawing.Size(78, 18);
            this.lblCeFvencRes2.TabIndex = 117;
            this.lblCeFvencRes2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexpir
            // 
            this.lblCeFexpir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexpir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexpir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexpir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFexpir.Location = new System.Drawing.Point(259, 60);
            this.lblCeFexpir.Name = "lblCeFexpir";
            this.lblCeFexpir.Size = new System.Drawing.Size(78, 18);
            this.lblCeFexpir.TabIndex = 92;
            this.lblCeFexpir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexp
            // 
            this.lblCeFexp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFexp.Location = new System.Drawing.Point(68, 60);
            this.lblCeFexp.Name = "lblCeFexp";
            this.lblCeFexp.Size = new System.Drawing.Size(78, 18);
            this.lblCeFexp.TabIndex = 91;
            this.lblCeFexp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlNumPasaporte
            // 
            this.ctlNumPasaporte.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNumPasaporte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNumPasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumPasaporte.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNumPasaporte.Location = new System.Drawing.Point(259, 96);
            this.ctlNumPasaporte.Name = "ctlNumPasaporte";
            this.ctlNumPasaporte.Size = new System.Drawing.Size(78, 18);
            this.ctlNumPasaporte.TabIndex = 90;
            this.ctlNumPasaporte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.ForeColor = System.Drawing.Color.Black;
            this.label86.Location = new System.Drawing.Point(171, 62);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(88, 13);
            this.label86.TabIndex = 90;
            this.label86.Text = "Fec. Caducidad :";
            // 
            // lblNroCE
            // 
            this.lblNroCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNroCE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNroCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroCE.ForeColor = System.Drawing.Color.Maroon;
            this.lblNroCE.Location = new System.Drawing.Point(67, 27);
            this.lblNroCE.Name = "lblNroCE";
            this.lblNroCE.Size = new System.Drawing.Size(78, 18);
            this.lblNroCE.TabIndex = 87;
            this.lblNroCE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(12, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 86;
            this.label6.Text = "Nº. CE :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(173, 99);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 77;
            this.label16.Text = "Nro. Pasaporte :";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(7, 97);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(59, 13);
            this.label80.TabIndex = 86;
            this.label80.Text = "F. Inscrip. :";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Location = new System.Drawing.Point(146, 28);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(116, 13);
            this.label79.TabIndex = 84;
            this.label79.Text = " Vcto. Residencia :";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(8, 62);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(58, 13);
            this.label83.TabIndex = 74;
            this.label83.Text = "F. Exped. :";
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(0, 4);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = false;
            this.UT.MostrarDenegar = false;
            this.UT.MostrarDesestimiento = false;
            this.UT.MostrarNoPresentada = false;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(752, 454);
            this.UT.TabIndex = 0;
            this.UT.TipoTramite = TipoTramiteIMN.PRO_HUMA_MRE;
            this.UT.TramiteInm = null;
            this.UT.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new Torbeto.Sim.Interfaz.Inm.UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.UE);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 464);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.Desktop;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(545, 185);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 191;
            this.label17.Text = "Observaciones";
            this.label17.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.SystemColors.Desktop;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(545, 126);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 13);
            this.label59.TabIndex = 178;
            this.label59.Text = "Representante";
            this.label59.Visible = false;
            // 
            // UE
            // 
            this.UE.Agregado = null;
            this.UE.EtapaTramiteInm = null;
            this.UE.ForeColor = System.Drawing.Color.Black;
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 120;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(3, 7);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = false;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = ((byte)(0));
            this.UE.TipoTramite = ((byte)(0));
            this.UE.tipoTramiteINM = TipoTramiteIMN.PRO_HUMA_MRE;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.TramiteInmDatos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            this.UE.ValidarPagos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.UP);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(757, 464);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Pagos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(187, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(369, 25);
            this.label28.TabIndex = 44;
            this.label28.Text = "Pagos  -  Prórroga de Residencia ";
            // 
            // UP
            // 
            this.UP.Controls.Add(this.gridPagos);
            this.UP.DiasMulta = 0;
            this.UP.ForeColor = System.Drawing.Color.Black;
            this.UP.HabilitarBuscarPagosAsociados = true;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = false;
            this.UP.Location = new System.Drawing.Point(8, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
            this.UP.MostrarBuscarPagosAsociados = false;
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 292);
            this.UP.SoloLecturaGrilla = false;
            this.UP.TabIndex = 0;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = ((byte)(0));
            this.UP.tipoTramiteINM = TipoTramiteIMN.PRO_HUMA_MRE;
            this.UP.TramiteInm = null;
            // 
            // gridPagos
            // 
            this.gridPagos.AllowUserToAddRows = false;
            this.gridPagos.AllowUserToDeleteRows = false;
            this.gridPagos.AllowUserToResizeRows = false;
            this.gridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPagos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridPagos.ColumnaSalto = "nroReciboDataGridViewTextBoxColumn";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPagos.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridPagos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPagos.EstadoRowValidating = false;
            this.gridPagos.Location = new System.Drawing.Point(4, 42);
            this.gridPagos.MultiSelect = false;
            this.gridPagos.Name = "gridPagos";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridPagos.Size = new System.Drawing.Size(730, 104);
            this.gridPagos.TabIndex = 157;
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(7, 500);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(237, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 110;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(657, 500);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
            this.cmdHojaRuta.TabIndex = 109;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(1, 65);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 169);
            this.UB.TabIndex = 1;
            this.UB.TipoTramite = TipoTramiteIMN.PRO_HUMA_MRE;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // etapaBindingSource
            // 
            this.etapaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Etapa);
            // 
            // exoneracionBindingSource
            // 
            this.exoneracionBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Exoneracion);
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // ProrrogaBindingSource
            // 
            this.ProrrogaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Prorroga);
            // 
            // FrmHumanitariaProrroga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 539);
            this.Controls.Add(this.tabProrroga);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 500);
            this.Name = "FrmHumanitariaProrroga";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prórroga Humanitaria";
            this.Load += new System.EventHandler(this.FrmHumanitariaProrroga_Load);
            this.tabProrroga.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grupoProrroga.ResumeLayout(false);
            this.grupoProrroga.PerformLayout();
            this.grupoCE.ResumeLayout(false);
            this.grupoCE.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.UP.ResumeLayout(false);
            this.UP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Without a case number Load opens the search; with one, Load builds UT for that case.
        /// </summary>
        public FrmHumanitariaProrroga()
        {
            // Null is the value Load tests to decide on opening the case search.
            this.numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on a known case; Load builds a new UT from this number instead of showing
        /// the search.
        /// </summary>
        public FrmHumanitariaProrroga(string numeroTramite)
        {
            // Stored before InitializeComponent so it is ready when Load runs, which happens only
            // when the form is shown.
            this.numTramite = numeroTramite;
            InitializeComponent();
        }

        /// <summary>
        /// With no case number the search dialog opens at once. With one, the designer's UT is
        /// removed and rebuilt for that case, and the four UT event handlers are wired here onto
        /// the new instance.
        /// </summary>
        private void FrmHumanitariaProrroga_Load(object sender, EventArgs e)
        {
            // The action buttons are shown on every opening; later handlers hide or lock them by
            // beneficiary, case state and stage.
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;
            UP.MostrarGrabar = true;
            UP.MostrarBuscarPagosAsociados = true;
            UP.MostrarExonerar = true;
            if (this.numTramite == null)
            {
                // Calls UT's own search handler directly, with a fresh EventArgs, so the search
                // opens as soon as the form loads.
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The designer instance is taken off the tab before the new one goes on, so only
                // one UT is shown; the new one gets the case number and this form's case type.
                this.tabPage1.Controls.Remove(this.UT);
                this.UT = new UserTramite(this.numTramite, TipoTramiteIMN.PRO_HUMA_MRE);

                // The designer wired the handlers only on the old instance, so all four events are
                // wired again here; leaving one out would stop the form from answering that event.
                this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
                this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
                this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
                this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
                // The rebuilt control is placed at (6, 4), slightly right of the designer's (0,
                // 4).
                this.UT.Location = new Point(6, 4);
                this.tabPage1.Controls.Add(this.UT);
            }
            // Beneficiary association starts disabled; later handlers keep calling
            // HabilitaAsocBen(false) as the case and its stages change.
            UB.HabilitaAsocBen(false);
        }

        public void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Without a loaded case, choosing any tab falls back to the first one. Stages and payments
        /// are re-read from the service each time a tab is chosen.
        /// </summary>
        private void tabProrroga_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // With no tab selected there is nothing to refresh.
            if (this.tabProrroga.SelectedTab == null) return;
            switch (this.tabProrroga.SelectedTab.Name)
            {
                // With a case loaded, stages are reloaded in UE and UT and then the case is read
                // again through ActualizarTramite, which replays UT_TramiteCargado.
                case "tabPage1":
                    if (this.tramiteInmActual == null)
                    {
                        // Falls back to the first tab silently; the other two tabs also show a
                        // warning.
                        tabProrroga.SelectedIndex = 0;
                        return;
                    }
                    this.UE.CargarEtapas(this.tramiteInmActual);
                    this.UT.CargarEtapas(this.tramiteInmActual);
                    this.ActualizarTramite();
                    return;
                     
                case "tabPage2":
                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar las Etapas", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The case is re-read before the stages load, so UT and UE show the stored
                    // stage list and DiasMulta works with the current case.
                    this.ActualizarTramite();
                    UT.CargarEtapas(tramiteInmActual);
                    UE.CargarEtapas(tramiteInmActual);
                    DiasMulta();
                    // Cases not in state P are shown read-only.
                    if (tramiteInmActual.EstadoActual != "P")
                    {
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true);
                        UP.ControlPagoModoLectura(true);
                    }
                    break;
                case "tabPage3":
                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar los pagos", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Without a beneficiary the payment buttons are hidden, but the grid still
                    // loads.
                    if (Beneficiario == null)
                    {
                        // The grid still loads below; only the buttons that would save, search or
                        // exonerate are hidden.
                        UP.MostrarGrabar = false;
                        UP.MostrarBuscarPagosAsociados = false;
                        UP.MostrarExonerar = false;
                        UP.MostrarOrdenCobranza = false;
                        
                    }
                    else if ((Beneficiario != null))
                    {
                        // With a beneficiary the case is re-read first, which also re-runs
                        // UT_TramiteCargado and refreshes m_etapaActual for the stage test below.
                        ActualizarTramite();
                        UP.MostrarGrabar = true;
                        UP.MostrarBuscarPagosAsociados = true;
                        UP.MostrarExonerar = true;
                        UP.MostrarOrdenCobranza = false;
                    }
                    // The fine is recomputed right before the grid loads, so CargarPagos always
                    // receives the values for the current card and case registration time.
                    DiasMulta();
                    UP.CargarPagos(this.tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    // Once payments are entered, saving, searching and exonerating are disabled,
                    // though the grid stays editable.
                    if (UP.PagosIngresados() == true)
                    {
                        UP.SoloLecturaGrilla = false;
                        UP.HabilitarGrabar = false;
                        UP.HabilitarBuscarPagosAsociados = false;
                        UP.HabilitarExonerar = false;
                        UP.HabilitarOrdenCobranza = false;
                    }
                    else
                    {
                        // The buttons open for the beneficiary association stage in progress (I),
                        // or for any other stage that is not in progress. Other combinations keep
                        // the previous settings.
                        if (m_etapaActual != null)
                        {
                            // The stage id comes from the parameter master and is converted on
                            // each comparison, so which stage opens the buttons follows
                            // configuration rather than a literal.
                            if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                                && (m_etapaActual.Estado == "I"))
                            {
                                UP.SoloLecturaGrilla = false;
                                UP.HabilitarGrabar = true;
                                UP.HabilitarBuscarPagosAsociados = true;
                                UP.HabilitarExonerar = true;
                                UP.HabilitarOrdenCobranza = false;
                            }
                            else if ((m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (m_etapaActual.Estado != "I"))
                            {
                                UP.SoloLecturaGrilla = false;
                                UP.HabilitarGrabar = true;
                                UP.HabilitarBuscarPagosAsociados = true;
                                UP.HabilitarExonerar = true;
                                UP.HabilitarOrdenCobranza = false;
                            }
                        }
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds m_pagosLista once from the payment template of the case type, matching stored
        /// payments by IdTipoPago. A list that already has rows is left as it is, so entering the
        /// tab again does not overwrite edits. A null list also skips the build.
        /// </summary>
        private void pagePagos_Enter(object sender, EventArgs e)
        {
            // Cargando la data de los pagos
            try
            {
                if (m_pagosLista == null)
                    return;
                if (m_pagosLista.Count > 0)
                    return;
                m_pagosLista = new List<Pagos>();
                // Template and stored payments are both read for m_tramite; when m_tramite is null
                // the failure lands in the catch below and the binding is not changed.
                List<PagoTramitePlantilla> v_listaPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite((m_tramite.IdTipoTramite));
                List<Pagos> v_listapagos = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramite.NumeroTramite);

                Pagos v_pagoItem = new Pagos();

                MemberMatch<Pagos> v_match;

                // One row per template entry, in template order; stored payments whose type has no
                // template entry do not appear.
                foreach (PagoTramitePlantilla item in v_listaPlantilla)
                {

                    v_match = new MemberMatch<Pagos>();
                    // Matches on IdTipoPago alone, and List.Find returns the first match, so only
                    // one stored payment per type is shown.
                    v_match.FindClasses.Add(new FindClass("IdTipoPago", item.IdTipoPago));
                    // A template entry with no stored payment becomes a new row marked Added,
                    // priced from the template or, when m_HayMulta is set, from m_diasMulta. A
                    // stored payment is copied and marked Unchanged.
                    Pagos v_pago = v_listapagos.Find(v_match.Match);

                    v_pagoItem = new Pagos();
                    if (v_pago == null)
                    {
                        v_pagoItem.Importe = (this.m_HayMulta ? this.m_diasMulta : item.Importe);
                        v_pagoItem.Estado = System.Data.DataRowState.Added;
                    }
                    else
                    {
                        // The stored receipt number is shown trimmed, together with its date,
                        // amount and verification code.
                        v_pagoItem.NroRecibo = v_pago.NroRecibo.Trim();
                        v_pagoItem.Fecha = v_pago.Fecha;
                        v_pagoItem.Importe = v_pago.Importe;
                        v_pagoItem.CodVerificacion = v_pago.CodVerificacion;
                        v_pagoItem.Estado = System.Data.DataRowState.Unchanged;
                    }

                    v_pagoItem.NumeroTramite = m_tramite.NumeroTramite;
                    // The currency sigla comes from the currency master by the template's
                    // IdMoneda, not from the stored payment.
                    v_pagoItem.Moneda = Globales.MonedaMaestro[item.IdMoneda].Sigla;
                    v_pagoItem.IdTipoPago = item.IdTipoPago;
                    v_pagoItem.IdMoneda = item.IdMoneda;

                    m_pagosLista.Add(v_pagoItem);
                }

                // The old binding is dropped before the rebuilt list is attached.
                pagosBindingSource.DataSource = null;
                pagosBindingSource.DataSource = m_pagosLista;

            }
            catch (Exception ex)
            {
                // The error is reported and the method goes on to the exoneration load below.
                SimException.LanzarError(ex);
            }
            // Exonerations load even when building the payments failed, as long as m_tramite is
            // set.
            List<Exoneracion> v_exoneracion;
            if (m_tramite != null)
            {
                v_exoneracion = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
                exoneracionBindingSource.DataSource = v_exoneracion;
            }

        }

        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void ctlPagoDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        public void ctlExpediente_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the card panel and passport number for a person and warns about related records.
        /// With no card it returns before anything is shown. Besides the screen it sets
        /// v_carnetExtranjeria, m_prorroga, m_persona, m_carnetExt, m_DocumentoResolucion and the
        /// prórroga list.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
            DateTime v_fecha = Globales.ServicioRemoto.FechaActual();
            // The card is read by the argument, so a person without a card leaves the labels as
            // they were; UB_UsuarioCambiado clears the group before calling.
            CarnetExtranjeria v_carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            v_carnetExtranjeria = v_carnet;

            if ((v_carnet == null))
            {
                return;
            }
            // The card number shown here is what cmdGrabDP_Click saves as NumeroDoc and what the
            // fee messages quote.
            lblNroCE.Text = v_carnet.NumeroCarnet.Trim();
            lblCeFexp.Text = v_carnet.FechaEmision.ToShortDateString();
            lblCeFexpir.Text = v_carnet.FechaCaducidad.ToShortDateString();
            lblCeFinsc2.Text = v_carnet.FechaInscripcion.ToShortDateString();
            lblCeFinsc2.Text = v_carnet.FechaInscripcion.ToShortDateString();
            // A stored prórroga's expiry takes precedence over the card's own residence expiry.
            // BloquaControlesHumanitario and UE_EtapasAprobar later parse this label back as a
            // date.
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(this.tramiteInmActual.NumeroTramite, true);
            if ((m_prorroga != null))
            {
                // Dates are written with ToShortDateString in the current culture and later parsed
                // back by Convert.ToDateTime in the same culture, so the label round trip holds
                // while the culture stays the same.
                lblCeFvencRes2.Text = System.Convert.ToString(m_prorroga.FechaVencimiento.ToShortDateString());
            }
            else
            {
                //TODAVIA NO SE HA PRORROGADO, MOSTRAR LA FECHA DE VENCIMIENTO ANTES DEL CAMBIO DE LA NUEVA LEY
                lblCeFvencRes2.Text = (Convert.ToDateTime(v_carnet.FechaVencRes).ToShortDateString());
            }

            // m_persona is read for the case's person, not the IdPersona argument; the passport
            // fallback and the quality tests below use it.
            m_persona = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
            // Only the latest movement is listed, then read in full by its id so its document
            // number can serve as a passport fallback.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(IdPersona, 1);
            MovMigra v_MovMigra;
            string v_IdMigMigratorio;
            if (((m_movmigraLista != null)) && (m_movmigraLista.Count > 0))
            {
                v_IdMigMigratorio = m_movmigraLista[0].IdMovMigratorio;
                v_MovMigra = Globales.ServicioRemoto.MovMigraLeer(v_IdMigMigratorio);
            }
            else
            {
                v_MovMigra = null;
            }
            List<DocPersona> v_listdocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(IdPersona);
            // The passport is taken from the person's active PAS documents; when several are
            // active, the last one listed wins.
            if (v_listdocPersona != null && v_listdocPersona.Count > 0)
            {
                foreach (DocPersona v in v_listdocPersona)
                {
                    if (v.IdDocumento == "PAS")
                    {
                        if (v.Activo == true)
                        {
                            ctlNumPasaporte.Text = v.Numero;
                        }
                    }
                }
                // With no active passport, the fallbacks in order are the latest movement's
                // document number, then UltimoPasaporte, then a placeholder and a message.
                if (ctlNumPasaporte.Text == null || ctlNumPasaporte.Text == "" || ctlNumPasaporte.Text == "-----")
                {

                    if (v_MovMigra != null)
                    {
                        ctlNumPasaporte.Text = v_MovMigra.NumeroDoc;
                    }
                    else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                    {
                        ctlNumPasaporte.Text = m_persona.UltimoPasaporte;
                    }
                    else
                    {
                        ctlNumPasaporte.Text = "------";
                        MessageBox.Show("La Persona no tiene registrado un Pasaporte.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                if (ctlNumPasaporte.Text == null || ctlNumPasaporte.Text == "" || ctlNumPasaporte.Text == "-----")
                {
                    foreach (DocPersona v in v_listdocPersona)
                    {
                        if (v.IdDocumento == "PAS")
                        {
                            if (v.Activo == true)
                            {
                                this.ctlNumPasaporte.Text = v.Numero;
                            }
                        }
                    }
                }
            }
            else
            {

                // With no documents at all, the same fallback order applies directly: movement
                // document, then UltimoPasaporte, then the placeholder and a message.
                if (v_MovMigra != null)
                {
                    ctlNumPasaporte.Text = v_MovMigra.NumeroDoc;
                }
                else if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                {
                    ctlNumPasaporte.Text = m_persona.UltimoPasaporte;
                }
                else
                {
                    ctlNumPasaporte.Text = "------";
                    MessageBox.Show("La Persona no tiene registrado un Pasaporte.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // A garante or representante without nationality only raises a message; loading
            // continues.
            if (tramiteInmActual.IdGarante != null)
            {
                Agregado v_ga;
                v_ga = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdGarante);
                if (v_ga != null)
                {
                    if (v_ga.IdNacionalidad == null)
                    {
                        MessageBox.Show("El garante no registra nacionalidad. Corregir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            if (tramiteInmActual.IdRepresentante != null)
            {
                Agregado v_re;
                v_re = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdRepresentante);
                if (v_re != null)
                {
                    if (v_re.IdNacionalidad == null)
                    {
                        MessageBox.Show("El representante no registra nacionalidad. Corregir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            Extranjero exEntidad = Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);

            List<MovMigra> ListaMov = new List<MovMigra>();
            ListaMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.tramiteInmActual.IdPersona, 1);


            // This reads the card of Beneficiario rather than IdPersona, so Beneficiario must be
            // set before this method runs, as UT_TramiteCargado does.
            m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
            if ((m_carnetExt != null))
            {
                // A card without residence expiry stops here, so the resolution document and the
                // prórroga list below are not loaded.
                if ((m_carnetExt.FechaVencRes == null))
                {
                    MessageBox.Show("El registro del Extranjero no presenta la Fecha de Vencimiento de Residencia.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (m_prorroga == null)
                {
                    // Without a stored prórroga or a residence expiry on the card, loading stops
                    // after a message.
                    if (v_carnetExtranjeria.FechaVencRes != null)
                    {
                        // Cases registered before FechaCambNL skip the quality test and go
                        // straight on to the resolution and prórroga loads below.
                        if (this.tramiteInmActual.FechaHora >= FechaCambNL.Date)
                        {

                            // Cases registered on or after FechaCambNL whose quality is not in
                            // this list return here and skip the loads below.
                            if (m_persona.IdCalidad == 204 || m_persona.IdCalidad == 205 || m_persona.IdCalidad == 206 || m_persona.IdCalidad == 207 || m_persona.IdCalidad == 304 || m_persona.IdCalidad == 305 || m_persona.IdCalidad == 306 || m_persona.IdCalidad == 307 || m_persona.IdCalidad == 308 || m_persona.IdCalidad == 309 || m_persona.IdCalidad == 310 || m_persona.IdCalidad == 311)
                            {

                                // Within the listed qualities, only the 3xx group with a card
                                // expiry on or after FechaCambNL reads previous approved cases;
                                // the rest of the list goes on to the loads below.
                                if (!(v_carnetExtranjeria.FechaVencRes < FechaCambNL.Date) && (m_persona.IdCalidad == 304 || m_persona.IdCalidad == 305 || m_persona.IdCalidad == 306 || m_persona.IdCalidad == 307 || m_persona.IdCalidad == 308 || m_persona.IdCalidad == 309 || m_persona.IdCalidad == 310 || m_persona.IdCalidad == 311))
                                {

                                    int idMotivoAprobado1 = 55;
                                    int idMotivoAprobado2 = 58;
                                    Visa v_visa = null;
                                    CambioCalMig v_cambioMig = null;
                                    // Both lists are replaced, and the tests below choose which
                                    // one's first entry is read by their counts.
                                    m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, idMotivoAprobado1);
                                    m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, idMotivoAprobado2);


                                    if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0)
                                    {
                                        v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                        if (v_visa.IdMotivoVisa != 41 && v_visa.IdCalSolicitada != 204 && v_visa.IdCalSolicitada != 205 && v_visa.IdCalSolicitada != 206)
                                        {
                                            if (v_visa.IdCalSolicitada == 207)
                                            {
                                                
                                            }
                                        }

                                    }

                                    if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count >= 1)
                                    {
                                        v_cambioMig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                                        if (!v_cambioMig.FamResPeru && v_cambioMig.IdCalSolicitada != 204 && v_cambioMig.IdCalSolicitada != 205 && v_cambioMig.IdCalSolicitada != 206)
                                        {
                                            if (v_cambioMig.IdCalSolicitada == 207)
                                            {
                                            }
                                        }
                                    }

                                    if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count >= 1)
                                    {
                                        // When both lists have entries, the later FechaHora
                                        // decides whether the visa or the quality change record is
                                        // read.
                                        if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                                        {
                                            v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                            if (v_visa.IdMotivoVisa != 41 && v_visa.IdCalSolicitada != 204 && v_visa.IdCalSolicitada != 205 && v_visa.IdCalSolicitada != 206)
                                            {
                                                if (v_visa.IdCalSolicitada == 207)
                                                {
                                                }
                                            }
                                        }
                                        else
                                        {
                                            v_cambioMig = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                                            if (!v_cambioMig.FamResPeru && v_cambioMig.IdCalSolicitada != 204 && v_cambioMig.IdCalSolicitada != 205 && v_cambioMig.IdCalSolicitada != 206)
                                            {
                                                if (v_cambioMig.IdCalSolicitada == 207)
                                                {
                                                }
                                            }
                                        }
                                    }

                                }

                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Mirar la calidad migratoria de la persona y ver si tiene vencimiento de residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                }


            }

            // The resolution document is looked up by type in the order RDI, RIN, RGE, and the
            // first one found is kept. cmdResolucion_Click repeats the same order.
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RDI");
            if ((m_DocumentoResolucion == null))
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RIN");
            }
            if ((m_DocumentoResolucion == null))
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RGE");
            }
            // The latest movement is read again; prórrogas are reloaded only when one exists,
            // otherwise ProrrogaBindingSource keeps its previous list.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.tramiteInmActual.IdPersona, 1);
            if (((m_movmigraLista != null)) && (m_movmigraLista.Count > 0))
            {
                CargarProrrogas(this.tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
            }

            Globales.ServicioRemoto.TramiteLeer(this.tramiteInmActual.NumeroTramite);
        }

        /// <summary>
        /// Same lookup by inscription as PagoTasaAnual2, but it only warns and returns nothing.
        /// </summary>
        private void PagoTasaAnual()
        {
            bool v_existePAgoTAE = false;
            DateTime v_fecha = Globales.ServicioRemoto.FechaActual();
            Extranjero v_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.tramiteInmActual.IdPersona);


            if ((v_extranjero != null))
            {
                // Convert.ToInt32 turns a null UltimaInscripcion into 0 and throws on text that is
                // not a number.
                int v_idInscrip = System.Convert.ToInt32(v_extranjero.UltimaInscripcion);
                // A person with no payments at all under the last inscription gets the
                // informational message and nothing more.
                List<PagoTasaAnual> v_pagos = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(v_idInscrip);
                if (v_pagos.Count == 0)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                foreach (PagoTasaAnual o in v_pagos)
                {
                    if (o.AnoPago == Convert.ToString(v_fecha.Year))
                    {
                        v_existePAgoTAE = true;
                        break;
                    }
                }
                if (v_existePAgoTAE == false)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// True only when a TAE payment exists whose AnoPago equals the server year written as
        /// text. Payments are looked up by the last inscription id, or by the first card number
        /// when that id is 0.
        /// </summary>
        private bool PagoTasaAnual2()
        {
            bool v_existePAgoTAE = false;
            DateTime v_fecha = Globales.ServicioRemoto.FechaActual();
            Extranjero v_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.tramiteInmActual.IdPersona);


            if ((v_extranjero != null))
            {
                int v_idInscrip = System.Convert.ToInt32(v_extranjero.UltimaInscripcion);
                List<CarnetExtranjeria> v_carnetListaCE = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);
                // An inscription id of 0, including one that was null, switches the lookup to the
                // first card in the person's card list.
                if (v_idInscrip != 0)
                {
                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(v_idInscrip);
                }
                else if (v_carnetListaCE.Count >= 0)
                {
                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(v_carnetListaCE[0].NumeroCarnet);
                }
               
                if (pagosTAE.Count == 0)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // For example, payments whose AnoPago holds only earlier years leave the flag
                // false, so the warning shows and the method returns false.
                foreach (PagoTasaAnual o in pagosTAE)
                {
                    if (o.AnoPago == Convert.ToString(v_fecha.Year))
                    {
                        v_existePAgoTAE = true;
                        break;
                    }
                }
                if (v_existePAgoTAE == false)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the number of prórrogas bound, or 0 after reporting an error.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {
                // IdMov limits the list to prórrogas of that movement; the list is bound as is, so
                // the grid and m_listaProrrogas share one instance.
                m_listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                ProrrogaBindingSource.DataSource = m_listaProrrogas;
                // A null list fails at Count and ends in the catch, which returns 0.
                return m_listaProrrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }

        public void CargarExpediente()
        {
        }

        /// <summary>
        /// Refreshes v_carnetExtranjeria and shows the messages of the quality and expiry checks.
        /// Callers get no result back.
        /// </summary>
        private void ValidarPersona()
        {
            if (Beneficiario != null)
            {
                // The card is read again so the checks below and later code see the beneficiary's
                // current card.
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (ValidarPersonaCM() == false)
                {
                    return;
                }
                if (ValidarPersonaFVR() == false)
                {
                    return;
                }
                return;
            }
        }

        private bool ValidarExistePersona()
        {
            // Shown before any other approval check in UE_EtapasAprobar, which closes the form
            // when this fails.
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing card and a card without a number fail with the same message.
        /// </summary>
        private bool ValidarPersonaCE()
        {
            // Needs Beneficiario to be set. The card read here replaces v_carnetExtranjeria for
            // the checks that follow.
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }
            else if (v_carnetExtranjeria.NumeroCarnet == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }

        }

        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                // The quality type comes from the master by the beneficiary's IdCalidad, the same
                // lookup UT_TramiteCargado uses to set tipoCalidad.
                string tipo = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;

                if (tipo == "T" || tipo == "I" || tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal, no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if ((tipo == "R") && (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla == "PMT"))
                {
                    MessageBox.Show("El Extranjero con Tipo de Calidad Migratoria 'PERMANENTE - PMT', no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {

                // Without a beneficiary this always fails, and the attachment list is refreshed on
                // the way out.
                this.colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
                if (Beneficiario == null)
                {
                    MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Approval needs more than two attached documents. With two or fewer, the documents button
        /// is enabled and focused; three passes.
        /// </summary>
        private bool ValidarDocAdj()
        {
            // Attachments are listed by the case number of tramiteInmActual, so a case must be
            // loaded.
            this.colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
            if (this.colDocAdjuntos.Count <= 2)
            {
                MessageBox.Show("INVALIDO NO se puede Aprobar, Antes debe Grabar en DOCUMENTOS ADJUNTOS", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.cmdDocumentosAdjuntos.Focus();
                this.cmdDocumentosAdjuntos.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when no Prorroga record exists for the case.
        /// </summary>
        private bool ValidarProrroga()
        {

            // Reads with false, and the record it finds replaces m_prorroga for later code.
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(this.tramiteInmActual.NumeroTramite, false);
            if ((m_prorroga == null))
            {
                MessageBox.Show("Falta Grabar PRORROGA de la RESIDENCIA", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if (v_carnetExtranjeria.FechaCaducidad >= m_fechaActual)
                    {
                        return true;
                    }
                    else if (v_carnetExtranjeria.FechaCaducidad <= m_fechaActual)
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if (v_carnetExtranjeria.FechaCaducidad >= m_fechaActual)
                    {
                        return true;
                    }
                    else if (v_carnetExtranjeria.FechaCaducidad <= m_fechaActual)
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Unlike ValidarPersonaFCE, this one tells the operator when the case has no
                // beneficiary.
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        private bool ValidarMovMig()
        {
            List<MovMigra> lisMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
            if (lisMov.Count > 0)
            {
                if (Globales.CalidadMigratoriaMaestro[lisMov[0].IdCalidad].Tipo == "N")
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure. Each of the first two re-reads
        /// the card into v_carnetExtranjeria.
        /// </summary>
        private bool validaDatosExpediente()
        {
            if (!ValidarPersonaFCE())
            {
                return false;
            }
            if (!ValidarPersonaFVR())
            {
                return false;
            }
            // The quality check is the one here that shows its own message when it blocks the
            // stage.
            if (!ValidarPersonaCM())
            {
                return false;
            }
            if (!ValidarMovMig())
            {
                return false;
            }
            return true;
        }

        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Se grabaron los datos con Exito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each report row asks the service whether its payment type is exonerated, one call per
        /// row. Item numbers start at 1.
        /// </summary>
        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            if (m_pagosLista.Count == 0)
            {
                MessageBox.Show("No hay pagos registrados.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            rtpFichaPagos v_rpt = new rtpFichaPagos();
            ParametrosDevice v_param = new ParametrosDevice();
            List<EntidadesRpt.PagosRpt> v_rptList = new List<EntidadesRpt.PagosRpt>();
            EntidadesRpt.PagosRpt v_Drpt;
            Exoneracion v_exonera;

            foreach (Pagos p in this.m_pagosLista)
            {
                v_Drpt = new EntidadesRpt.PagosRpt();
                v_Drpt.Item = v_rptList.Count + 1;
                v_Drpt.NroRecibo = p.NroRecibo;
                v_Drpt.Fecha = p.Fecha.ToShortDateString();
                // The payment description comes from the payment type master in upper case, not
                // from the row.
                v_Drpt.DescPago = Globales.TipoPagoMaestro[p.IdTipoPago].Descripcion.ToUpper();
                v_Drpt.Importe = p.Importe;
                v_Drpt.Moneda = p.Moneda;
                //Verificando si tiene exoneracion
                v_exonera = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(m_tramite.NumeroTramite, p.IdTipoPago);
                if (v_exonera == null)
                {
                    v_Drpt.Exonerado = "NO";
                }
                else
                {
                    v_Drpt.Exonerado = "SI";
                }
                v_rptList.Add(v_Drpt);
            }
            v_rpt.SetDataSource(v_rptList);

            // The name is shown as paternal and maternal surname, a comma, and then the given
            // names.
            string v_nombres = m_persona.ApellidoPaterno + ' ' + m_persona.ApellidoMaterno;

            v_rpt.SetParameterValue("sOperador", Globales.UsuarioActual.Nombre);
            v_rpt.SetParameterValue("sNumExped", m_tramite.NumeroTramite);
            v_rpt.SetParameterValue("sCalMig", Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion);
            // For example, surnames A and B with given name C become "A B,C"; with an empty
            // maternal surname the trailing space is trimmed, giving "A,C".
            v_rpt.SetParameterValue("sNombres", v_nombres.Trim() + "," + m_persona.Nombre);
            v_rpt.SetParameterValue("sDescTramite", "TRAMITE: " + m_tramite.DescTipoTramite);

            v_param.MostrarDevice = false;
            // The preview opens with this form as owner and with device selection hidden.
            Impresion.Preliminar(v_param, v_rpt, this);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Payments without CodVerificacion count as exonerable. Those without DescPago get
        /// NroRecibo and DescPago filled from the masters. The exoneration list is re-read after
        /// the dialog closes.
        /// </summary>
        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            List<Pagos> v_pagosExonerar = new List<Pagos>();
            foreach (Pagos p in m_pagosLista)
            {
                if (p.CodVerificacion == null)
                {
                    if (p.DescPago == null)
                    {
                        // These assignments change the same objects held in m_pagosLista, so the
                        // receipt number now holds the case type description wherever that list is
                        // bound.
                        p.NroRecibo = Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion;
                        p.DescPago = Globales.TipoPagoMaestro[p.IdTipoPago].Descripcion;
                    }
                    v_pagosExonerar.Add(p);
                }
            }
            if (v_pagosExonerar.Count == 0)
            {
                MessageBox.Show("No existen pagos para exonerar.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog gets the case and null; v_pagosExonerar only decides whether the dialog
            // opens at all.
            FrmPagosExoneracion v_FrmExoneracion = new FrmPagosExoneracion(null, m_tramite);
            v_FrmExoneracion.ShowDialog();

            // Exonerations are re-read after the modal dialog closes, whether or not anything was
            // saved.
            List<Exoneracion> v_exonera = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
            exoneracionBindingSource.DataSource = v_exonera;
        }

        private void cmdGrabarPagos_Click(object sender, EventArgs e)
        {
        }

        private void cmdOrdenCobranza_Click(object sender, EventArgs e)
        {
            MessageBox.Show("En implementación.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Both branches open the same requirements form, and both need Beneficiario to be set.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                if (tramiteInmActual.Completo == false)
                {
                    this.m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if (m_persona != null)
                    {
                        // The requirements form receives the case number and the beneficiary's
                        // quality; m_persona only decides whether it opens.
                        FrmRequisito v_frmRequisito = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        v_frmRequisito.ShowDialog();
                    }
                }
                else
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if ((m_persona != null))
                    {
                        FrmRequisito v_frmRequisito = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        v_frmRequisito.ShowDialog();
                    }
                }
            }
        }

        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("Debe elegir un trámite válido.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The route sheet receives the case object as currently held, without reading it
            // again.
            FrmHojaRuta v_hrProc = new FrmHojaRuta(tramiteInmActual);
            v_hrProc.ShowDialog();
        }

        private void FrmResidenciaProrroga_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmdEtapaGrabar_Click(object sender, EventArgs e)
        {
        }

        private void cmdExpediente_Click(object sender, EventArgs e)
        {
            FrmTramiteBuscar v_frmTramite = new FrmTramiteBuscar();
            v_frmTramite.ShowDialog();
            // m_tramite is replaced even when the search returns nothing, so a cancelled search
            // leaves it null for the payment handlers.
            m_tramite = v_frmTramite.ResultadoTramite;
            if (m_tramite == null)
            {
                MessageBox.Show("Elija un expendiente correcto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private bool ValidarRecibosLlenos()
        {
            return true;
        }

        //Validar si el operador actual es el dueño de este trámite;
        private bool ValidarTramite()
        {
            // The person check also fails when m_persona has not been loaded.
            if (m_tramite.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                // The case's current operator must be the logged-in one; this check runs before
                // the person check.
                MessageBox.Show("El trámite actual se encuentra asignado a otro Operador", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (m_persona == null)
            {
                MessageBox.Show("El trámite no tiene persona asociada, por favor asociar una persona", "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// G always passes. R fails while the current stage is in progress (I). F always returns
        /// false and shows a message only when the case is already in state F. With no current
        /// stage, every value passes.
        /// </summary>
        private bool ValidarEtapas(string v_estado)
        {
            try
            {
                if (m_etapaActual != null)
                {
                    switch (v_estado)
                    {
                        case "G":
                            break;
                        case "R":
                            if (m_etapaActual.Estado == "I")
                            {
                                MessageBox.Show("La etapa Actual aun esta por finalizar, click en grabar y luego registrar la siguiente etapa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return false;
                            }
                            break;
                        case "F":
                            if (m_tramite.EstadoActual == "F")
                            {
                                MessageBox.Show("La etapa Actual se encuentra Finalizada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            return false;
                        default:
                            break;
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return false;
            }
        }

        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                // Lists the persons of the case by its number; when the service fails, the
                // previous binding stays in place.
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(tramite);
                personaBindingSource.DataSource = m_listaBeneficiarios;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void CargarDatosPersona()
        {
        }

        /// <summary>
        /// True only when ProrrogaListarRegPorPersona returns no records for the person, so any
        /// registered prórroga blocks the save.
        /// </summary>
        private bool validaAnioProrroga()
        {
            bool solicitudValida = false;
            // Registered prórrogas are listed by the case's person, not by Beneficiario.
            List<Prorroga> v_listProrroga = Globales.ServicioRemoto.ProrrogaListarRegPorPersona(tramiteInmActual.IdPersona);
            if (v_listProrroga.Count == 0)
            {
                solicitudValida = true;
            }

            return solicitudValida;

        }

        /// <summary>
        /// The base implementation is never called, so command keys are not handled at this level.
        /// Enter and Escape are not marked handled, and Escape also closes the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys k = keyData;
            switch (k)
            {
                case Keys.Enter:
                    {
                        // Returning false leaves Enter to the control that has focus.
                        return false;
                    }
                case Keys.Escape:
                    Close();
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Resets the form for a new search. It clears the panels, user controls and loaded case,
        /// and restores the fine fields and tipoCalidad to their defaults.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            this.UB.LimpiarControlBeneficiario();
            // Clears the card and prórroga groups with the shared helper; limpiarControles2 below
            // then empties the card labels by name as well.
            Funciones.LimpiarControles(this.grupoCE, true, false, false);
            Funciones.LimpiarControles(this.grupoProrroga, true, false, false);            
            EtapasBindingSource = null;
            this.UE.LimpiarControlEtapas();
            this.UT.ActivarControlesporEstado(true);
            this.UB.ActivarControlesporEstado(true);
            this.UB.InicializarVariablesBeneficiario();
            this.UE.InicializarVariablesEtapas();
            this.UP.InicializarVariablesPagos();
            // With no case, tabProrroga_Selecting keeps the operator on the first tab until UT
            // loads another one.
            this.tramiteInmActual = null;
            limpiarControles2();
            m_multa = false;
            m_diasMulta = 0;
            this.tipoCalidad = "R";
            // The update person button stays off until a stage handler finds a beneficiary at a
            // suitable stage, and the documents and route sheet buttons come back after states
            // that turned them off.
            this.cmdActDatExt.Enabled = false;
            this.cmdDocumentosAdjuntos.Enabled = true;
            this.cmdHojaRuta.Enabled = true;
            UB.HabilitaAsocBen(false);
        }

        public void limpiarControles2()
        {
            // Empties the six card labels. An empty lblCeFvencRes2 then means no previous expiry
            // to BloquaControlesHumanitario and to stage 71 approval.
            lblNroCE.Text = "";
            lblCeFexp.Text = "";
            lblCeFinsc2.Text = "";
            ctlNumPasaporte.Text = "";
            lblCeFexpir.Text = "";
            lblCeFvencRes2.Text = "";
        }

        /// <summary>
        /// Requires tramiteInmActual to be set. It re-reads the case and replays UT_TramiteCargado,
        /// so all of that method's prompts run again, including the offer to edit the person.
        /// </summary>
        private void ActualizarTramite()
        {
            // The case is read again by its number, so changes made by stage handlers or other
            // screens are picked up before the replay.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            // The stage is taken from the fresh case; UT_TramiteCargado reads it once more when it
            // runs below.
            m_etapaActual = UE.EtapaActual(tramiteInmActual);

            this.UT_TramiteCargado(this.UT, tramiteInmActual);
            // UT refreshes its own state display last, after this form has applied its enabling
            // rules.
            UT.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Reloads the case and its current stage from the service, so the stage decision uses the
        /// stored state and not the copy passed in.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // The read uses tramiteInmActual's number while the stages below load from the
                // argument, so both must refer to the same case.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                // Stages load from the argument, while m_etapaActual comes from the fresh read
                // above.
                this.UE.CargarEtapas(tramiteInm);

                // Stage 71 needs the prórroga fields from the first tab. Their values reach
                // AprobarEtapas through tramiteInm.oProrroga.
                if ((m_etapaActual.Estado == "I") || (m_etapaActual.Estado == "F"))
                {
                   switch(m_etapaActual.IdEtapa)
	               {
                       case 71:
                           if (this.TxtRutaSustento.Text.Trim() == "" || this.TxtCantidad.Text.Trim() == "")
                            {
                                System.Windows.Forms.MessageBox.Show("Registrar Datos de la Prorroga", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Returning here skips AprobarEtapas, so nothing is approved even
                                // though Cancelar stays false.
                                Cancelar = false;
                                return;
                            }

                            tramiteInm.oProrroga = new ProrrogaHumanitaria();
                            // sTipo is "01" here and "02" in ListaProrroga, which reads the stored
                            // record back.
                            tramiteInm.oProrroga.sTipo = "01";
                            tramiteInm.oProrroga.bActivo = true;
                            // TxtCantidad accepts at most three characters, so the days range from
                            // 0 to 999. Non-numeric text makes Convert.ToInt32 throw.
                            tramiteInm.oProrroga.nDias = Convert.ToInt32(this.TxtCantidad.Text.Trim());
                            tramiteInm.oProrroga.sNumeroRegistro = this.TxtNumeroRegistro.Text.Trim();
                            tramiteInm.oProrroga.sNumeroTramite = tramiteInm.NumeroTramite;
                            tramiteInm.oProrroga.dFechaProrroga = this.DtFechaProrroga.Value;
                            tramiteInm.oProrroga.dVencimiento = this.DtVencimiento.Value;
                            // The whole supporting file is read into memory from the path chosen
                            // in cmdSustento_Click. That file must still exist when the stage is
                            // approved.
                            tramiteInm.oProrroga.vDocumento = File.ReadAllBytes(TxtRutaSustento.Text.Trim());
                            // The previous expiry is the one shown on the card panel. When that
                            // label is empty, the new expiry stands in for it.
                            tramiteInm.oProrroga.dVencimientoAnterior = Convert.ToDateTime(this.lblCeFvencRes2.Text == "" ? this.DtVencimiento.Value : Convert.ToDateTime(lblCeFvencRes2.Text));                            
                            break;
                   }
                }
                // Runs for every stage and stage state; only stage 71 carries the prórroga data in
                // tramiteInm.oProrroga.
                this.UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                 
            }
        }

        /// <summary>
        /// Reloads the case and its current stage before the next stage is registered.
        /// </summary>
        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // Same refresh as approval, so registration starts from the stored current stage
                // and not from an older copy.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                UE.CargarEtapas(tramiteInm);
                // Registration always goes ahead from here; UE_EtapasRegistrar is where the checks
                // can cancel it.
                this.UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        /// <summary>
        /// Central refresh after a case is loaded; ActualizarTramite also routes through here. It
        /// sets Beneficiario and tipoCalidad, reloads the card panel, and enables controls by case
        /// state and current stage.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {

            tramiteInmActual = m_tramiteInm;
            // Beneficiario always follows the loaded case, replacing any person picked earlier in
            // UB.
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            // tipoCalidad keeps its previous value when the person cannot be read.
            if (Beneficiario != null)
            {
                this.tipoCalidad = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;
            }
            if (tramiteInmActual != null)
            {
                // The prórroga group starts disabled, and the stage checks below re-enable it.
                grupoProrroga.Enabled = false;
                // UB shows the case's person and then its current stage before the card panel is
                // rebuilt.
                this.UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                // Stages, UB and UT start unlocked; the state tests below lock them again for
                // cases not in state P.
                this.UE.ControlEtapaModoLectura(false);
                this.UB.ActivarControlesporEstado(true);
                this.UT.ActivarControlesporEstado(true);
                // CargarDatosCarExt needs both tramiteInmActual and Beneficiario, which the lines
                // above have just set.
                this.CargarDatosCarExt(tramiteInmActual.IdPersona);
                if ((m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (m_etapaActual.Estado == "I"))
                {
                    UB.HabilitaAsocBen(false);
                }

                if (tramiteInmActual.EstadoActual != "P")
                {
                    //permitir desplazarse por las pestañas pero no permitir modificar
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                }
                // In state P, stages and payments are editable and UE shows its retro control.
                if (tramiteInmActual.EstadoActual == "P")
                {
                    UB.HabilitaAsocBen(false);

                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                }
                // These states lock the form and return before the stage checks, so
                // BloquaControlesHumanitario is not applied to them.
                if (tramiteInmActual.EstadoActual == "D" || tramiteInmActual.EstadoActual == "S" || tramiteInmActual.EstadoActual == "E" || tramiteInmActual.EstadoActual == "B" || tramiteInmActual.EstadoActual == "N")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    this.cmdDocumentosAdjuntos.Enabled = false;
                    this.cmdHojaRuta.Enabled = false;
                    this.cmdActDatExt.Enabled = false;
                    UE.RetroEMostrar(false);
                    return;
                }
                // In state A the stored prórroga is read back into the fields, and the form stays
                // read-only.
                if (tramiteInmActual.EstadoActual == "A")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    this.cmdDocumentosAdjuntos.Enabled = false;
                    this.cmdHojaRuta.Enabled = false;
                    UE.RetroEMostrar(false);
                    // m_prorroga is read here for other handlers; only ListaProrroga fills the
                    // fields on the first tab.
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    ListaProrroga(tramiteInmActual.NumeroTramite);
                }
                //ANTES DE CARGAR DATOS DE  LAS ETAPAS
                
                if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (m_etapaActual.Estado == "I"))
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        // The update person button opens only when a beneficiary was read.
                        cmdActDatExt.Enabled = true;
                    }
                }
                // A finished association stage also enables the update person button when there is
                // a beneficiary, just as the stage in progress does.
                if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (m_etapaActual.Estado == "F"))
                {
                    UB.HabilitaAsocBen(false);
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true;
                    }
                } 
                // In the data update stage in progress, the prórroga group opens only while the
                // case is in state P. The operator is offered the person edit form, and answering
                // No returns before BloquaControlesHumanitario runs.
                if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (m_etapaActual.Estado == "I"))
                {
                    UB.HabilitaAsocBen(false);
                    grupoCE.Enabled = true;
                    grupoProrroga.Enabled = tramiteInmActual.EstadoActual == "P" ? true : false;
                    if (Beneficiario != null)
                    {
                        if (MessageBox.Show("Desea Actualizar los datos del Beneficiario", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return;
                      
                        // The person form opens in full-data modification mode and is modal, so
                        // the method waits here until it closes.
                        FrmExtranjero frmExtre = new FrmExtranjero(Beneficiario, Negocio.Comun.EstadosForm.Modificar, Torbeto.Sim.Negocio.Comun.TipoModificacion.DatosCompletos);
                        frmExtre.ShowDialog();
                        cmdActDatExt.Enabled = true;
                    }

                }

                if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (m_etapaActual.Estado == "F"))
                {
                    UB.HabilitaAsocBen(false);
                    // After the data update stage is finished, Sustento is enabled while the group
                    // is closed; BloquaControlesHumanitario then labels the button by case state.
                    this.cmdSustento.Enabled = true;
                    grupoProrroga.Enabled = false;
                }

                // The residence update stage always enables the prórroga group and the Sustento
                // button.
                if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTRESBEN"])))
                {
                    grupoProrroga.Enabled = true;
                    this.cmdSustento.Enabled = true;
                }

                // This runs last, so the field states end up depending only on the case state.
                BloquaControlesHumanitario(tramiteInmActual.EstadoActual);

            }

            
        }

        /// <summary>
        /// Reads the stored humanitarian prórroga of a case into the first tab. oListaProrroga is
        /// replaced by the result, which cmdSustento_Click later uses; the result may be null.
        /// </summary>
        private void ListaProrroga(string sNumeroTramite)
        {
            ProrrogaHumanitaria oPro = new ProrrogaHumanitaria();
            try
            {
                // Type 02, the case number and the active flag form the query, and the service
                // returns one record or null.
                oPro.sTipo = "02";
                oPro.sNumeroTramite = sNumeroTramite;
                oPro.bActivo = true;

                oListaProrroga = Globales.ServicioRemoto.ListaProrrogaHumanitaria(oPro);
                if (oListaProrroga != null)
                {
                    // The stored registration number is shown as is; stage 71 approval reads it
                    // back trimmed.
                    this.TxtNumeroRegistro.Text = oListaProrroga.sNumeroRegistro;
                    // Only whether a file is stored is shown, not its name.
                    this.TxtRutaSustento.Text = oListaProrroga.vDocumento == null ? "Sin Documento" : "Documento Adjunto";
                    this.DtFechaProrroga.Value = oListaProrroga.dFechaProrroga;
                    this.DtVencimiento.Value = oListaProrroga.dVencimiento;
                    this.TxtCantidad.Text = Convert.ToString(oListaProrroga.nDias);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No se encontraron datos de la prórroga", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A failed read is reported and the fields keep their previous values.
                SimException.LanzarError(ex);
            }
           
        }

        /// <summary>
        /// The prórroga fields are editable only in state P. In other states the button reads
        /// Visualizar, and cmdSustento_Click opens the stored document when the case is in state A.
        /// </summary>
        private void BloquaControlesHumanitario(string sEstado)
        {
            // The new expiry cannot be set before the current one shown on the panel. An earlier
            // picker Value is moved up to MinDate. With no card the label is empty and no limit
            // is set.
            this.DtVencimiento.MinDate = this.lblCeFvencRes2.Text == "" ? DateTimePicker.MinimumDateTime : Convert.ToDateTime(this.lblCeFvencRes2.Text);
            // For example, state A disables the five fields and labels the button Visualizar,
            // while state P enables them and labels it Sustento.
            bool bEstado = sEstado == "P" ? true : false;
            
            this.TxtNumeroRegistro.Enabled = bEstado;
            this.TxtRutaSustento.Enabled = bEstado;
            this.DtFechaProrroga.Enabled = bEstado;
            this.DtVencimiento.Enabled = bEstado;
            this.TxtCantidad.Enabled = bEstado;
            this.cmdSustento.Text = sEstado == "P" ? "Sustento" : "Visualizar";

        }

        /// <summary>
        /// Returns false, after a message, when the person's home ubigeo is missing or "000000". On
        /// every path the cached ubigeo list and both zonal offices are cleared before returning.
        /// </summary>
        private Boolean MismoUbigeoRegistrado()
        {
            Boolean bRegistro = true;
            string ubigeo = "";

            // The foreigner record is read by the case's person, not by Beneficiario.
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (m_extranjero != null)
            {
                // A blank ubigeo and "000000" are both treated as no ubigeo registered.
                if (m_extranjero.IdUbigeoDomicilio != null
                    && m_extranjero.IdUbigeoDomicilio.Trim() != ""
                    && m_extranjero.IdUbigeoDomicilio != "000000")
                {
                    m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                }
            }
            if (m_ubigeoList == null)
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_ubigeoList = null;
                m_jzd02 = null;
                m_jzd01 = null;
                return bRegistro = false;
            }

            // A consolidated list whose first row is 000000 fails in the same way as a missing
            // list.
            if (m_ubigeoList[0].IdUbigeo == "000000")
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_ubigeoList = null;
                m_jzd02 = null;
                m_jzd01 = null;
                return bRegistro = false;
            }

            // The department is the text of the first ubigeo name up to the first '/'. For
            // example, a name "A/B/C" gives "A", and a name without '/' is taken whole.
            ubigeo = m_ubigeoList[0].Nombre;

            //Extrayendo el nombre del departamento
            string nombreUbigeo = ubigeo;
            string valor = "";
            bool barraEncontrada = false;
            for (int v = 0; v < nombreUbigeo.Length; v++)
            {
                if (barraEncontrada == false)
                {
                    string caracter = Convert.ToString(nombreUbigeo[v]);
                    if (caracter == "/")
                        barraEncontrada = true;
                    else
                        valor += Convert.ToString(nombreUbigeo[v]);
                }
            }

            // m_jzd01 is the zonal office of the home department, and m_jzd02 that of this
            // station's configured dependency. They are compared by department name.
            m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(valor);
            // Obteniendo la jefatura zonal de la dependencia configurada
            string m_idDependenciaConf = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
            // The station's configured dependency is looked up in the master, and its zonal office
            // is read from the service.
            m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(m_idDependenciaConf);

            // For dependency "27" the comparison is skipped.
            if (m_idDependenciaConf.Trim() != "27")
            {
                // Returning true here leaves m_ubigeoList, m_jzd01 and m_jzd02 set; only the
                // failure paths and the end of the method clear them.
                if (m_jzd01.sNombreDepartamento == m_jzd02.sNombreDepartamento)
                    return bRegistro = true;
                else if (m_jzd01.sNombreDepartamento != m_jzd02.sNombreDepartamento)
                {
                    // A home department in this list is accepted even when it differs from the
                    // station's department.
                    if (m_jzd01.sNombreDepartamento == "CALLAO"
                        || m_jzd01.sNombreDepartamento == "SAN MARTIN"
                        || m_jzd01.sNombreDepartamento == "PASCO"
                        || m_jzd01.sNombreDepartamento == "JUNIN"
                        || m_jzd01.sNombreDepartamento == "ICA"
                        || m_jzd01.sNombreDepartamento == "HUANUCO"
                        || m_jzd01.sNombreDepartamento == "HUANCAVELICA"
                        || m_jzd01.sNombreDepartamento == "CAJAMARCA"
                        || m_jzd01.sNombreDepartamento == "AYACUCHO"
                        || m_jzd01.sNombreDepartamento == "APURIMAC"
                        || m_jzd01.sNombreDepartamento == "AMAZONAS")
                        return bRegistro = true;
                }
            }

            m_ubigeoList = null;
            m_jzd02 = null;
            m_jzd01 = null;
            return bRegistro;
        }

        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            // Only tracks the case; nothing is reloaded, so the panels keep what was last shown.
            tramiteInmActual = tramiteInm;
        }

        /// <summary>
        /// Replaces the beneficiary and reloads the card panel for the new person.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            // The new person replaces Beneficiario before the card reload, which reads
            // Beneficiario's card further down.
            Beneficiario = persona;
            Funciones.LimpiarControles(this.grupoCE, true, false, false);
            // The card is read for the new person, but CargarDatosCarExt reads m_persona and the
            // prórrogas by tramiteInmActual.IdPersona, so those parts follow the case's person.
            this.CargarDatosCarExt(Beneficiario.IdPersona);
            this.UE.ControlEtapaModoLectura(false);
            this.UB.ActivarControlesporEstado(true);
            this.UT.ActivarControlesporEstado(true);
        }

        /// <summary>
        /// Every stage except DINM reception needs a card and must pass validaDatosExpediente, or
        /// it is cancelled.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // DINM reception skips the card and file checks and does not load the stage into UB.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                if (ValidarPersonaCE() == false)
                {
                    Cancelar = true;
                    return;
                }
                // These checks run in order: the card must exist, then the quality checks; the
                // first failure cancels.
                if (validaDatosExpediente() == false)
                {
                    Cancelar = true;
                    return;
                }
                UB.CargarEtapa(etapaActual);
            }
            // A finished association stage opens the card group.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (etapaActual.Estado == "F"))
            {
                grupoCE.Enabled = true;
            }
            // In the data update stage in progress, the method returns after opening the card
            // panel.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (etapaActual.Estado == "I"))
            {
                grupoCE.Enabled = true;
                return;
            }
            // DINM conformity in progress keeps beneficiary association off.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])) && (etapaActual.Estado == "I"))
            {

                UB.HabilitaAsocBen(false);
            }
            // The payment stage in progress only shows a reminder; registration is not cancelled.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"])) && (etapaActual.Estado == "I"))
            {
                MessageBox.Show("Ingrese los Datos a Modificar en Prorroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // Only adjusts buttons and never sets Cancelar.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (etapaActual.Estado == "I"))
            {
                UB.HabilitaAsocBen(false);
            }
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (etapaActual.Estado == "I"))
            {
                if (Beneficiario != null)
                {
                    cmdActDatExt.Enabled = true;
                }
            }
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (etapaActual.Estado == "F"))
            {
                // A finished data update stage, or DINM conformity in progress, turns the update
                // person button off.
                cmdActDatExt.Enabled = false;

            }
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"])) && (etapaActual.Estado == "I"))
            {
                cmdActDatExt.Enabled = false;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure cancels the approval. A missing beneficiary
        /// also closes the form.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (ValidarExistePersona() == false)
            {
                Cancelar = true;
                this.Close();
                return;
            }
            // The order matters: without a beneficiary the card check could not run, and the
            // quality checks need the card read here.
            if (ValidarPersonaCE() == false)
            {
                Cancelar = true;
                return;
            }
            if (validaDatosExpediente() == false)
            {
                Cancelar = true;
                return;
            }
            // MismoUbigeoRegistrado shows its own message when the person's home ubigeo is
            // missing.
            if (MismoUbigeoRegistrado() == false)
            {
                Cancelar = true;
                return;
            }

            // Only the association stage in progress takes the movement link and the fine check
            // below.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (etapaActual.Estado == "I"))
            {
                if (Beneficiario != null)
                {
                    cmdActDatExt.Enabled = true;
                }
                // Links the case to the person's latest movement before the prórrogas of that
                // movement are reloaded.
                List<MovMigra> lisMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                if ((lisMov != null) && (lisMov.Count > 0))
                {
                    string v_IdMovMigratorio = lisMov[0].IdMovMigratorio;
                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(v_IdMovMigratorio, tramiteInmActual.NumeroTramite);
                }
                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                if (((m_movmigraLista != null)) && (m_movmigraLista.Count > 0))
                {
                    CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                }

                //Validando si la persona tiene Multa por Vencimiento de Residencia
                if (Convert.ToDateTime(lblCeFvencRes2.Text) < m_fechaActual)
                {
                    // Reached only when the panel expiry, parsed from lblCeFvencRes2, is before
                    // m_fechaActual; an empty label makes that parse throw before this point.
                    DiasMulta();
                    // Payments are reloaded with the fine values just computed before
                    // PagosIngresados is asked.
                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    // When payments are already entered, the approval proceeds and the first tab
                    // is shown.
                    if (UP.PagosIngresados())
                    {
                        MessageBox.Show("El Beneficiario Puede seguir con su Tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Cancelar = false;
                        this.tabProrroga.SelectedIndex = 0;
                        return;
                    }
                    else if (m_diasMulta > 0)
                    {
                        Cancelar = true;
                        MessageBox.Show("Invalido, El Vencimiento de Residencia Termino\r\nEl Beneficiario debe presentar Recibo de Multa Pagada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabProrroga.SelectedIndex = 2;
                    }
                    // Whenever the residence is expired at this stage the method returns here, so
                    // the checks for the later stages below are not reached.
                    return;
                }
            }
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (etapaActual.Estado == "I"))
            {
                cmdActDatExt.Enabled = false;
            }
            // At the payment stage in progress, the full payment set must be entered and a
            // Prorroga record must exist before approval.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"])) && (etapaActual.Estado == "I"))
            {
                DiasMulta();
                validaAnioProrroga();
                
                // The grid is reloaded with the fresh fine values so PagosTotalIngresados judges
                // the current set.
                UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                if (UP.PagosTotalIngresados() == false)
                {
                    Cancelar = true;
                    // Index 2 is the payments tab, where the operator completes what is missing.
                    this.tabProrroga.SelectedIndex = 2;
                    return;
                }
                // ProrrogaLeer is called here with true and in ValidarProrroga with false; both
                // calls must find a record.
                m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);                
                if ((m_prorroga == null))
                {
                    // Without a record the operator is sent to the first tab and the card group is
                    // opened.
                    MessageBox.Show("Grabe la Prórroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabProrroga.SelectedIndex = 0;
                    Cancelar = true;
                    grupoCE.Enabled = true;
                    return;
                }
                if (ValidarProrroga() == false)
                {
                    Cancelar = true;
                    return;
                }
            }
            // A finished payment stage repeats the full payment check.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"])) && (etapaActual.Estado == "F"))
            {
                DiasMulta();
                UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                if (UP.PagosTotalIngresados() == false)
                {
                    Cancelar = true;
                    this.tabProrroga.SelectedIndex = 2;
                    return;
                }
                CarnetExtranjeria CarnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                DateTime FechaLimite = Convert.ToDateTime(CarnetExtranjeria.FechaVencRes);
                int DiasRestantes = Convert.ToInt32(Dias2.TotalDays);
                DateTime FechaMaximaPro = FechaLimite.AddYears(1);
                if (FechaMaximaPro > FechaLimite.AddYears(1))
                {
                    MessageBox.Show("La fecha de la Prorroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Re-reads the case after approval. Once it is in state A, stages and payments become
        /// read-only.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // UB shows the stage just approved before the buttons change.
            UB.CargarEtapa(etapaActual);
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (etapaActual.Estado == "I"))
            {
                UB.HabilitaAsocBen(false);
            }
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])))
            {
                UB.HabilitaAsocBen(false);
            }
            // A finished payment stage turns off the documents, route sheet and Sustento buttons.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"])) && (etapaActual.Estado == "F"))
            {
                this.cmdDocumentosAdjuntos.Enabled = false;
                this.cmdHojaRuta.Enabled = false;
                cmdSustento.Enabled = false;
            }

            // The case is read into a local copy; tramiteInmActual is left as it was.
            TramiteInm TramiteInmBU = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            if (TramiteInmBU.EstadoActual == "A")
            {
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }
        }

        /// <summary>
        /// Shows the given case in read-only mode and reloads its card panel.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            // Replaces tramiteInmActual with the case UE sends, without reading it again or
            // changing Beneficiario.
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            // The card panel uses Beneficiario's card too, so Beneficiario must already be set.
            this.CargarDatosCarExt(tramiteInmActual.IdPersona);
            this.UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }

        /// <summary>
        /// Cancels unless UP reports that all payments are entered.
        /// </summary>
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // Checks UP's grid as it stands; payments are not reloaded first.
            if (UP.PagosTotalIngresados() == false)
            {
                Cancelar = true;
            }
        }

        /// <summary>
        /// Without a stored resolution the dialog creates one; with one, it edits it. The document
        /// is then re-read in the order RDI, RIN, RGE, always after creating and only on OK after
        /// editing.
        /// </summary>
        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            if ((tramiteInmActual == null))
            {
                System.Windows.Forms.MessageBox.Show("No existe ningun tramite seleccionado, no puede generar ningun informe", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FrmResolucionDir v_frmResDir;
            if ((m_DocumentoResolucion == null))
            {
                // The create dialog gets the case, m_CCM and mode R; the edit dialog below also
                // gets the stored document.
                v_frmResDir = new FrmResolucionDir(tramiteInmActual, m_CCM, "R");
                v_frmResDir.StartPosition = FormStartPosition.CenterScreen;
                if (v_frmResDir.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's result is replaced right after by the lookup, so the stored
                    // document is what is kept.
                    m_DocumentoResolucion = v_frmResDir.ResultadoDoc;
                }

                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RDI");
                if ((m_DocumentoResolucion == null))
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RIN");
                }
                if ((m_DocumentoResolucion == null))
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RGE");
                }

                return;
            }
            v_frmResDir = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "R");
            v_frmResDir.StartPosition = FormStartPosition.CenterScreen;
            if (v_frmResDir.ShowDialog() == DialogResult.OK)
            {
                m_DocumentoResolucion = v_frmResDir.ResultadoDoc;
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RDI");
                if ((m_DocumentoResolucion == null))
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RIN");
                }
                if ((m_DocumentoResolucion == null))
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(this.tramiteInmActual.NumeroTramite, "RGE");
                }
            }
        }

        /// <summary>
        /// Saves or updates the Prorroga of the case. It needs the APROBAR_ETAPA_REG_PRORRO
        /// permission and passes only when validaAnioProrroga does.
        /// </summary>
        private void cmdGrabDP_Click(object sender, EventArgs e)
        {

            // Nothing below runs without the permission.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                if (tramiteInmActual != null)
                {
                    if (validaAnioProrroga() == false)
                    {
                        return;
                    }
                    CarnetExtranjeria v_CarnetExtSel = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    DateTime FechaLimite = Convert.ToDateTime(v_CarnetExtSel.FechaVencRes);
                    int DiasRestantes = Convert.ToInt32(Dias2.TotalDays);
                    DateTime FechaMaximaPro = FechaLimite.AddYears(1);

                    int v_califActual = Beneficiario.IdCalidad;

                    if (FechaMaximaPro > FechaLimite.AddYears(1))
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }

                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    Prorroga v_prorroga = new Prorroga();
                    if (m_prorroga == null)
                    {
                        // Both branches fill the same fields: document "CEE" with the card number
                        // from lblNroCE, and Tipo "R". ProrrogaModificar also receives the stored
                        // record.
                        v_prorroga.IdDocumento = "CEE";
                        // NumeroDoc is the card number as shown on the panel, so CargarDatosCarExt
                        // must have run for this case.
                        v_prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        v_prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        v_prorroga.Tipo = "R";
                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                        v_prorroga.Dias = DiasRestantes;
                        v_prorroga.NumeroTam = "";
                        v_prorroga.Estado = true;

                        // Registers a new record for the case; the else branch updates the stored
                        // one instead.
                        Globales.ServicioRemoto.ProrrogaRegistrar(v_prorroga);

                        MessageBox.Show("Prorroga Grabada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    else if (m_prorroga != null)
                    {
                        v_prorroga.IdDocumento = "CEE";
                        v_prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        v_prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        v_prorroga.Tipo = "R";
                        v_prorroga.Dias = DiasRestantes;
                        v_prorroga.NumeroTam = "";
                        v_prorroga.Estado = true;

                        Globales.ServicioRemoto.ProrrogaModificar(v_prorroga, m_prorroga);
                        MessageBox.Show("Prorroga Modificada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Needs the EDIEXT permission. The access is written to the audit log before the edit form
        /// opens.
        /// </summary>
        private void cmdActDatExt_Click(object sender, EventArgs e)
        {
            // Without the permission, the message below explains why the edit form does not open.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIEXT", false, true))
            {
                // Opens with Modificar only, while UT_TramiteCargado also passes DatosCompletos.
                FrmExtranjero v_Fex = new FrmExtranjero(Beneficiario, Negocio.Comun.EstadosForm.Modificar);
                AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "", this.Text.Trim(), "PE", "");
                v_Fex.ShowDialog();
                return;
            }
            MessageBox.Show("No esta autorizado a acualizar datos de las personas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ctlFechaProrroga_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private bool ValidarInterpol()
        {
            return true;
        }

        /// <summary>
        /// Sets m_multa, m_diasMulta and diasExcedidos from how long the residence had been
        /// expired. Days are counted from the card's FechaVencRes to tramiteInmActual.FechaHoraReg,
        /// while whether it is expired at all is judged against m_fechaActual. With no beneficiary,
        /// no card, or a residence not yet expired, the three fields keep the values they already
        /// had.
        /// </summary>
        private void DiasMulta()
        {

            DateTime v_fecha;
            DateTime v_FechaVenc;
            // The count ends at the case's registration time, not today, so the fine does not grow
            // while the case waits in the queue.
            DateTime v_hoy = tramiteInmActual.FechaHoraReg;
            if (Beneficiario != null)
            {
                // The card is read by the case's person, while the guard above tests Beneficiario
                // and the movement below is read by Beneficiario.
                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                if ((m_carnetExt != null))
                {

                    // Only the latest migratory movement is read, and its Tipo picks the branch.
                    // All three branches compute the same result; with no movement at all the last
                    // branch runs.
                    List<MovMigra> mList = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if (mList.Count != 0)
                    {
                        // Movement type E compares against the local copy v_fecha; the other
                        // branches use m_fechaActual directly, which holds the same value.
                        if (mList[0].Tipo == "E")
                        {
                            v_fecha = m_fechaActual;
                            // The comparison is inclusive, so a residence expiring on the server
                            // date counts as expired with 0 days late and no fine.
                            if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= v_fecha))
                            {
                                // Any count above 365 ends as exactly 365. For example, 500
                                // becomes 135, which is raised to 365; 800 becomes 435, then 70,
                                // then 365. Counts of 365 or less pass through untouched.
                                long v_diasRestarGlobal = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), v_hoy);
                                do
                                {
                                    if (v_diasRestarGlobal > 365)
                                    {
                                        v_diasRestarGlobal = v_diasRestarGlobal - 365;
                                        if (v_diasRestarGlobal < 365)
                                        {
                                            v_diasRestarGlobal = 365;
                                        }
                                    }
                                    else if ((v_diasRestarGlobal <= 90 || ((v_diasRestarGlobal >= 91) && (v_diasRestarGlobal <= 365))))
                                    {
                                        break;
                                    }
                                }
                                while (v_diasRestarGlobal > 365);

                                // Up to 90 days late carries no fine. Expired 60 days before
                                // registration gives m_multa false, m_diasMulta 0 and
                                // diasExcedidos 60.
                                if ((v_diasRestarGlobal <= 90))
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);
                                    m_diasMulta = 0;
                                    return;
                                }

                                // From 91 days on a fine applies. diasExcedidos keeps the capped
                                // count, but the quarters below come from the raw day difference
                                // recomputed from the dates. For example, 800 raw days gives
                                // diasExcedidos 365 and ObtenerTrimestre 4.
                                if ((v_diasRestarGlobal >= 91 && v_diasRestarGlobal <= 365))
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);

                                    v_FechaVenc = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    // For example, 200 days late gives diasExcedidos 200 and
                                    // ObtenerTrimestre 2; an expiry on or after FechaCambNL then
                                    // sets the quarters to 0.
                                    int v_diasRestar = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_FechaVenc, v_hoy));
                                    int v_Trimestre = ObtenerTrimestre(v_diasRestar);

                                    // Expiries on or after FechaCambNL always end with 0 quarters,
                                    // which leaves m_multa true but m_diasMulta zero. Older
                                    // expiries keep the computed quarters except in the two year
                                    // branches below.
                                    if (v_FechaVenc.Date < FechaCambNL.Date)
                                    {
                                        // Only expiries in the years tested below are adjusted;
                                        // older ones keep ObtenerTrimestre's result.
                                        if (v_FechaVenc.Year > 2015)
                                        {
                                            if (v_FechaVenc.Year == 2016)
                                            {
                                                // If the expiry plus 361 days still falls before
                                                // FechaCambNL, the computed quarters stand.
                                                // Otherwise the expiry date's window sets them.
                                                if (v_FechaVenc.Date.AddDays(361) < this.FechaCambNL.Date)
                                                {
                                                    v_Trimestre = v_Trimestre;
                                                }
                                                else
                                                {
                                                    // Each later window of roughly 90 days counts one
                                                    // quarter less: 3, 2, 1, then 0. These literals,
                                                    // like FechaCambNL, are parsed with the current
                                                    // culture and must be read day-first.
                                                    if ((v_FechaVenc >= System.Convert.ToDateTime("01/04/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("29/06/2016")))
                                                    {
                                                        v_Trimestre = 3;
                                                    }
                                                    else if ((v_FechaVenc >= System.Convert.ToDateTime("30/06/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("27/09/2016")))
                                                    {
                                                        v_Trimestre = 2;
                                                    }
                                                    else if ((v_FechaVenc >= System.Convert.ToDateTime("28/09/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("26/12/2016")))
                                                    {
                                                        v_Trimestre = 1;
                                                    }
                                                    else if (v_FechaVenc >= System.Convert.ToDateTime("27/12/2016"))
                                                    {
                                                        v_Trimestre = 0;
                                                    }
                                                }
                                            }
                                            else if (v_FechaVenc.Year == 2017)
                                            {
                                                // Both tests give 0, so any expiry in this year
                                                // yields 0 quarters.
                                                if ((v_FechaVenc.Date <= System.Convert.ToDateTime("27/03/2017")))
                                                {
                                                    v_Trimestre = 0;
                                                }
                                                if ((v_FechaVenc.Date >= System.Convert.ToDateTime("28/03/2017")))
                                                {
                                                    v_Trimestre = 0;
                                                }
                                            }
                                        }
                                    }
                                    else if (v_FechaVenc.Date >= this.FechaCambNL.Date)
                                    {
                                        v_Trimestre = 0;
                                    }

                                    // m_diasMulta holds a quarter count from 0 to 4, not days. It
                                    // is the value UP.CargarPagos receives as the fine amount.
                                    m_diasMulta = v_Trimestre;
                                    return;
                                }
                            }
                            else if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) > v_fecha))
                            {
                                return;
                            }
                        }
                        else
                        {
                            if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual))
                            {
                                // Same capping as the first branch: anything over 365 becomes 365.
                                long v_diasRestarGlobal = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), v_hoy);
                                do
                                {
                                    if (v_diasRestarGlobal > 365)
                                    {
                                        v_diasRestarGlobal = v_diasRestarGlobal - 365;
                                        if (v_diasRestarGlobal < 365)
                                        {
                                            v_diasRestarGlobal = 365;
                                        }
                                    }
                                    else if ((v_diasRestarGlobal <= 90 || ((v_diasRestarGlobal >= 91) && (v_diasRestarGlobal <= 365))))
                                    {
                                        break;
                                    }
                                }
                                while (v_diasRestarGlobal > 365);

                                //MESES ANTES DE CAMBIO DE LEY
                                if ((v_diasRestarGlobal <= 90))
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);
                                    m_diasMulta = 0;
                                    return;
                                }
                                //MESES ANTES DE CAMBIO DE LEY
                                if ((v_diasRestarGlobal >= 91 && v_diasRestarGlobal <= 365))
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);

                                    v_FechaVenc = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    int v_diasRestar = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_FechaVenc, v_hoy));
                                    int v_Trimestre = ObtenerTrimestre(v_diasRestar);

                                    if (v_FechaVenc.Date < FechaCambNL.Date)
                                    {
                                        if (v_FechaVenc.Year > 2015)
                                        {
                                            if (v_FechaVenc.Year == 2016)
                                            {
                                                if (v_FechaVenc.Date.AddDays(361) < this.FechaCambNL.Date)
                                                {
                                                    v_Trimestre = v_Trimestre;
                                                }
                                                else
                                                {
                                                    if ((v_FechaVenc >= System.Convert.ToDateTime("01/04/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("29/06/2016")))
                                                    {
                                                        v_Trimestre = 3;
                                                    }
                                                    else if ((v_FechaVenc >= System.Convert.ToDateTime("30/06/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("27/09/2016")))
                                                    {
                                                        v_Trimestre = 2;
                                                    }
                                                    else if ((v_FechaVenc >= System.Convert.ToDateTime("28/09/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("26/12/2016")))
                                                    {
                                                        v_Trimestre = 1;
                                                    }
                                                    else if (v_FechaVenc >= System.Convert.ToDateTime("27/12/2016"))
                                                    {
                                                        v_Trimestre = 0;
                                                    }
                                                }
                                            }
                                            else if (v_FechaVenc.Year == 2017)
                                            {
                                                if ((v_FechaVenc.Date <= System.Convert.ToDateTime("27/03/2017")))
                                                {
                                                    v_Trimestre = 0;
                                                }
                                                if ((v_FechaVenc.Date >= System.Convert.ToDateTime("28/03/2017")))
                                                {
                                                    v_Trimestre = 0;
                                                }
                                            }
                                        }
                                    }
                                    else if (v_FechaVenc.Date >= this.FechaCambNL.Date)
                                    {
                                        v_Trimestre = 0;
                                    }

                                    m_diasMulta = v_Trimestre;
                                    return;
                                }
                            }
                            else if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual))
                        {
                            // This branch runs when the person has no migratory movement; the
                            // calculation is identical.
                            long v_diasRestarGlobal = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), v_hoy);
                            do
                            {
                                if (v_diasRestarGlobal > 365)
                                {
                                    v_diasRestarGlobal = v_diasRestarGlobal - 365;
                                    if (v_diasRestarGlobal < 365)
                                    {
                                        v_diasRestarGlobal = 365;
                                    }
                                }
                                else if ((v_diasRestarGlobal <= 90 || ((v_diasRestarGlobal >= 91) && (v_diasRestarGlobal <= 365))))
                                {
                                    break;
                                }
                            }
                            while (v_diasRestarGlobal > 365);

                            //MESES ANTES DE CAMBIO DE LEY
                            if ((v_diasRestarGlobal <= 90))
                            {
                                m_multa = false;
                                diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);
                                m_diasMulta = 0;
                                return;
                            }
                            //MESES ANTES DE CAMBIO DE LEY 
                            if ((v_diasRestarGlobal >= 91 && v_diasRestarGlobal <= 365))
                            {
                                m_multa = true;
                                diasExcedidos = Convert.ToInt32(v_diasRestarGlobal);

                                v_FechaVenc = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                int v_diasRestar = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, v_FechaVenc, v_hoy));
                                int v_Trimestre = ObtenerTrimestre(v_diasRestar);

                                if (v_FechaVenc.Date < FechaCambNL.Date)
                                {
                                    if (v_FechaVenc.Year > 2015)
                                    {
                                        if (v_FechaVenc.Year == 2016)
                                        {
                                            if (v_FechaVenc.Date.AddDays(361) < this.FechaCambNL.Date)
                                            {
                                                v_Trimestre = v_Trimestre;
                                            }
                                            else
                                            {
                                                if ((v_FechaVenc >= System.Convert.ToDateTime("01/04/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("29/06/2016")))
                                                {
                                                    v_Trimestre = 3;
                                                }
                                                else if ((v_FechaVenc >= System.Convert.ToDateTime("30/06/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("27/09/2016")))
                                                {
                                                    v_Trimestre = 2;
                                                }
                                                else if ((v_FechaVenc >= System.Convert.ToDateTime("28/09/2016")) && (v_FechaVenc <= System.Convert.ToDateTime("26/12/2016")))
                                                {
                                                    v_Trimestre = 1;
                                                }
                                                else if (v_FechaVenc >= System.Convert.ToDateTime("27/12/2016"))
                                                {
                                                    v_Trimestre = 0;
                                                }
                                            }
                                        }
                                        else if (v_FechaVenc.Year == 2017)
                                        {
                                            if ((v_FechaVenc.Date <= System.Convert.ToDateTime("27/03/2017")))
                                            {
                                                v_Trimestre = 0;
                                            }
                                            if ((v_FechaVenc.Date >= System.Convert.ToDateTime("28/03/2017")))
                                            {
                                                v_Trimestre = 0;
                                            }
                                        }
                                    }
                                }
                                else if (v_FechaVenc.Date >= System.Convert.ToDateTime("28/03/2017"))
                                {
                                    v_Trimestre = 0;
                                }

                                m_diasMulta = v_Trimestre;
                                return;
                            }
                        }
                        else if ((Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps days late to quarters: 0 to 90 gives 0, 91 gives 1, 181 gives 2, 271 gives 3, and
        /// 361 or more gives 4. Negative input gives 0. The argument is a number of days.
        /// </summary>
        private int ObtenerTrimestre(int meses)
        {
            // For example, 200 days fails the 361 and 271 tests and returns 2 at the 181 test; 90
            // days reaches the last test and returns 0.
            if (meses >= 361)
            {
                return 4;
            }
            else if (meses >= 271)
            {
                return 3;
            }
            else if (meses >= 181)
            {
                return 2;
            }
            else if (meses >= 91)
            {
                return 1;
            }
            else if (meses <= 90)
            {
                return 0;
            }
            return 0;

        }

        private void cmdEntidadAsociar_Click(object sender, EventArgs e)
        {
            try
            {
                string sTipo = "T"; // turismo, aqui sera el tipo de entidad que se requiera
                if ((tramiteInmActual == null))
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The search is restricted to entity type T.
                FrmEntidadBuscar v_FrmEntidad = new FrmEntidadBuscar(sTipo);
                v_FrmEntidad.StartPosition = FormStartPosition.CenterScreen;
                if (v_FrmEntidad.ShowDialog() == DialogResult.OK)
                {
                    // An organisation id of 0 means nothing was chosen. After associating, the
                    // case is re-read so tramiteInmActual carries the new link.
                    if (v_FrmEntidad.Resultado.IdOrganizacion != 0)
                    {
                        DialogResult rs = MessageBox.Show("Desea Asociar Organización .... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (rs == DialogResult.No)
                            return;
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(v_FrmEntidad.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                        tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                    }
                }
                // A form shown with ShowDialog is not disposed on close, so it is disposed here
                // after its result is read.
                v_FrmEntidad.Dispose();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdver_Click(object sender, EventArgs e)
        {
            if ((tramiteInmActual == null))
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede ver Organización", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// In state A the stored document is written to the temp folder as the case number plus
        /// ".pdf" and opened with the shell's default program. In any other state the operator
        /// picks a file, and its path is kept for UT_EtapasAprobar.
        /// </summary>
        private void cmdSustento_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual!= null)
            {
                if (tramiteInmActual.EstadoActual == "A")
                {
                    // oListaProrroga is filled by ListaProrroga, which UT_TramiteCargado calls for
                    // cases in state A.
                    if (oListaProrroga != null && oListaProrroga.vDocumento != null)
                    {
                        // The file always gets the .pdf extension, so the program that opens it is
                        // the one registered for that extension, whatever the stored bytes hold.
                        string myfile = tramiteInmActual.NumeroTramite + ".pdf";
                        string Patg = System.IO.Path.GetTempPath();
                        myfile = Path.Combine(Patg, myfile);

                        // An earlier temp file of the same case is overwritten.
                        File.WriteAllBytes(myfile, oListaProrroga.vDocumento);

                        System.Diagnostics.Process Proc = new System.Diagnostics.Process();
                        Proc.StartInfo.FileName = myfile;
                        Proc.Start();

                    }
                    else
                        System.Windows.Forms.MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    // The dialog has no filter, so any file can be picked; its full path goes to
                    // TxtRutaSustento, which stage 71 approval reads.
                    OpenFileDialog open = new OpenFileDialog();
                    if (open.ShowDialog() == DialogResult.OK)
                        this.TxtRutaSustento.Text = open.FileName;
                }

            }
        }
    }
}
