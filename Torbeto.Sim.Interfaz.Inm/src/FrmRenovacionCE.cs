/*
 * Runs the screen for renewing a foreigner's card. A case is opened by number or through the
 * search in UserTramite, and the person, the latest card and the list of data changes for that
 * case are loaded. Staff then record or remove one data change at a time in dgvDatosMod. Events
 * from the stages control drive the checks and side effects: person and card checks before a stage
 * is approved or registered, the pre-print record when the data-modification stage finishes,
 * passport documents once the case is approved, and the pre-printed number at the printing stage.
 * All handlers share the loaded case, the beneficiary, the current stage and the row chosen for
 * deletion, so UT_TramiteCargado must have run before the tabs, the grid and most buttons have
 * anything to act on. A biometric mark, "observed" or "corrected", is read from and written to the
 * server, and only some stages may change it.
 */
#region " Importa "

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public class FrmRenovacionCE : Form
    {
        #region " Miembros"
        /// <summary>
        /// Holds all countries, active or not, for looking up codes that are typed in.
        /// </summary>
        private List<Pais> ListpaisBen = new List<Pais>(Globales.PaisMaestro.Values);
        /// <summary>
        /// Passed to UE.AprobarEtapas and UE.RegistrarEtapas as the procedure type whenever this
        /// form approves or registers a stage.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.RENOV_CE;//117
        /// <summary>
        /// Server date taken when the form is built.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private Agregado garanteNew = new Agregado();
        private Agregado representanteNew = new Agregado();
        /// <summary>
        /// Starts as an empty ModificacionRce and is replaced by a four-field copy each time a grid
        /// row is entered.
        /// </summary>
        private ModificacionRce DatoEliminar = new ModificacionRce();
        /// <summary>
        /// Null selects the search path in FrmRenovacionCE_Load. Whatever is held here is also
        /// passed to the attachments query in cargarDatoMod.
        /// </summary>
        private string numTramite = "";

        /// <summary>
        /// The case the form works on. UT_TramiteCargado, UB_TramiteCargado and UE_TramiteInmDatos
        /// set it, and several stage handlers replace it with a fresh copy from the server. Most
        /// buttons do nothing while it is null.
        /// </summary>
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Latest card of the beneficiary. CargarDatosCarExt and the Validar helpers refill it from
        /// UltimoCarnet, and it is null when the person has no card.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// The person behind the loaded case, or the one chosen in UB. The validations and
        /// AgregarCambio read its IdPersona, IdCalidad and birth date from it.
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Current stage as reported by UE.EtapaActual. The biometric, pre-print and edit-group
        /// rules read its IdEtapa, Estado and NumeroTramite, and several handlers overwrite it.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        /// <summary>
        /// Organisation picked with the Entidad dialog or loaded from an ORGANI row. cmdVerEntidad
        /// opens its details.
        /// </summary>
        private Organizacion m_organizacion;
        /// <summary>
        /// Kinds of data offered in cmbDatoMod. AgregarCambio takes the table and column of the old
        /// value from it, and cmbDatoMod_Validating matches typed text against it.
        /// </summary>
        private List<DatoRce> colDatoMod;
        /// <summary>
        /// Civil status list bound to cmbEstadoCivil and searched by its Validating handler.
        /// </summary>
        private List<EstadoCivil> colEstadoCivil;
        /// <summary>
        /// Active countries sorted by id, used only by the F12 picker. ListpaisBen keeps every
        /// country for codes that are typed in.
        /// </summary>
        private List<Pais> m_colPaises;
        /// <summary>
        /// Set by a list change so that MostrarControlesDatosMod reads SelectedValue. The flag is
        /// cleared once it has been used.
        /// </summary>
        private bool indexChanged;
        /// <summary>
        /// Set after typed text is matched so that MostrarControlesDatosMod reads Tag. The flag is
        /// cleared once it has been used.
        /// </summary>
        private bool validating;
        /// <summary>
        /// Set by HabilitaNroPreImpreso when the card already had a pre-printed number at load
        /// time. ValidarNumeroPreImpreso then skips its check.
        /// </summary>
        private bool etapaRetrocedida;
        /// <summary>
        /// True while the loaded case has neither biometric mark. Each of the two click handlers
        /// lowers it after saving a mark.
        /// </summary>
        private bool bFlag;
        #endregion

        #region " Controles "

        private IContainer components;
        private Panel panel1;
        private Button cmdDocumentosAdjuntos;
        private Button CmdDocumentoAdjuntoAgencia;
        private Button cmdHojaRuta;
        private BindingSource DatosModbindingSource;
        private TabControl tabModRCE;
        private TabPage PageRegistro;
        private TabPage PageEtapa;
        private GroupBox grupoDatosCE;
        private Texto ctlNumCE;
        private MaskedTexto ctlFecVctoRes;
        private Label label14;
        private MaskedTexto ctlFecInscrip;
        private MaskedTexto ctlFecCad;
        private MaskedTexto ctlFecExp;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private GroupBox grupoDatosGenerales;
        private Button cmbQuitar;
        private Button cmdVerEntidad;
        private DataGridView dgvDatosMod;
        private DataGridViewTextBoxColumn descDatoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn datoNuevoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn datoAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn idDatoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreTablaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreCampoDataGridViewTextBoxColumn;
        private Label ctlDetNuevo;
        private Combox cmbDatoMod;
        private Label label12;
        private Button cmbAgregar;
        private Label label20;
        private Button cmdUbigeo;
        private Texto ctlNuevoValor;
        private Combox cmbEstadoCivil;
        private MaskedTexto ctlNuevaFecNac;
        private RadioButton rdbSexMas;
        private RadioButton rdbSexFem;
        private Texto ctlNuevaNac;
        private Button cmdEntidad;
        private TabPage PagePago;
        private Label label1;
        private Label label28;
        private UserBeneficiario UB;
        private UserPagos UP;
        private UserEtapas UE;
        private UserTramite UT;
        private Panel panel2;
        private Label lblF12;
        private Label label59;
        private Label label2;
        private Label label73;
        private Label label3;
        private Texto lblDetallesRCE;
        private DataGridViewButtonColumn Visualizar;
        private Texto txtNumPreImpreso;
        private Label label5;
        private Button btnActualizarNumPreImpreso;
        private Label lblTipoDoc;
        private Combox cbTipDoc;
        private GroupBox groupBox1;
        private RadioButton rbtSubsanado;
        private RadioButton rbtObservado;

        /// <summary>
        /// Releases the container that owns DatosModbindingSource. The base call then disposes the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several value inputs share one position in grupoDatosGenerales: ctlNuevoValor,
        /// ctlNuevaNac, cmbEstadoCivil, ctlNuevaFecNac and the sex radio buttons. cmdUbigeo and
        /// cmdEntidad share another position. MostrarControlesDatosMod decides which of them shows.
        /// The grid's hidden IdDato column sits at index 4 of AddRange, which
        /// dgvDatosMod_CellContentClick relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabModRCE = new System.Windows.Forms.TabControl();
            this.PageRegistro = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDetallesRCE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.grupoDatosGenerales = new System.Windows.Forms.GroupBox();
            this.UB = new UserBeneficiario();
            this.lblF12 = new System.Windows.Forms.Label();
            this.cmdVerEntidad = new System.Windows.Forms.Button();
            this.cmbAgregar = new System.Windows.Forms.Button();
            this.cmbQuitar = new System.Windows.Forms.Button();
            this.dgvDatosMod = new System.Windows.Forms.DataGridView();
            this.descDatoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datoNuevoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datoAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDatoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreTablaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreCampoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Visualizar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DatosModbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctlDetNuevo = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbDatoMod = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmdUbigeo = new System.Windows.Forms.Button();
            this.cmdEntidad = new System.Windows.Forms.Button();
            this.ctlNuevaNac = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNuevoValor = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmbEstadoCivil = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.rdbSexFem = new System.Windows.Forms.RadioButton();
            this.ctlNuevaFecNac = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.rdbSexMas = new System.Windows.Forms.RadioButton();
            this.grupoDatosCE = new System.Windows.Forms.GroupBox();
            this.ctlNumCE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFecVctoRes = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label14 = new System.Windows.Forms.Label();
            this.ctlFecInscrip = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecCad = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecExp = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.UT = new UserTramite();
            this.PageEtapa = new System.Windows.Forms.TabPage();
            this.label73 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.PagePago = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.CmdDocumentoAdjuntoAgencia = new System.Windows.Forms.Button();
            this.txtNumPreImpreso = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label5 = new System.Windows.Forms.Label();
            this.btnActualizarNumPreImpreso = new System.Windows.Forms.Button();
            this.lblTipoDoc = new System.Windows.Forms.Label();
            this.cbTipDoc = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtSubsanado = new System.Windows.Forms.RadioButton();
            this.rbtObservado = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabModRCE.SuspendLayout();
            this.PageRegistro.SuspendLayout();
            this.grupoDatosGenerales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatosModbindingSource)).BeginInit();
            this.grupoDatosCE.SuspendLayout();
            this.PageEtapa.SuspendLayout();
            this.PagePago.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cmdHojaRuta);
            this.panel1.Controls.Add(this.cmdDocumentosAdjuntos);
            this.panel1.Controls.Add(this.CmdDocumentoAdjuntoAgencia);
            this.panel1.Location = new System.Drawing.Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 524);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabModRCE);
            this.panel2.Location = new System.Drawing.Point(-1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 485);
            this.panel2.TabIndex = 22;
            // 
            // tabModRCE
            // 
            this.tabModRCE.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabModRCE.Controls.Add(this.PageRegistro);
            this.tabModRCE.Controls.Add(this.PageEtapa);
            this.tabModRCE.Controls.Add(this.PagePago);
            this.tabModRCE.Location = new System.Drawing.Point(2, 0);
            this.tabModRCE.Name = "tabModRCE";
            this.tabModRCE.SelectedIndex = 0;
            this.tabModRCE.Size = new System.Drawing.Size(777, 484);
            this.tabModRCE.TabIndex = 2;
            this.tabModRCE.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabModRCE_Selecting);
            // 
            // PageRegistro
            // 
            this.PageRegistro.BackColor = System.Drawing.SystemColors.Control;
            this.PageRegistro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageRegistro.Controls.Add(this.groupBox1);
            this.PageRegistro.Controls.Add(this.txtNumPreImpreso);
            this.PageRegistro.Controls.Add(this.label5);
            this.PageRegistro.Controls.Add(this.btnActualizarNumPreImpreso);
            this.PageRegistro.Controls.Add(this.label3);
            this.PageRegistro.Controls.Add(this.lblDetallesRCE);
            this.PageRegistro.Controls.Add(this.grupoDatosGenerales);
            this.PageRegistro.Controls.Add(this.UB);
            this.PageRegistro.Controls.Add(this.grupoDatosCE);
            this.PageRegistro.Controls.Add(this.UT);
            this.PageRegistro.Location = new System.Drawing.Point(4, 25);
            this.PageRegistro.Name = "PageRegistro";
            this.PageRegistro.Padding = new System.Windows.Forms.Padding(3);
            this.PageRegistro.Size = new System.Drawing.Size(769, 455);
            this.PageRegistro.TabIndex = 3;
            this.PageRegistro.Text = "Mod. Datos RCE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 276);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 13);
            this.label3.TabIndex = 135;
            this.label3.Text = "Datos Antiguos de Modificación de Datos RCE";
            // 
            // lblDetallesRCE
            // 
            this.lblDetallesRCE.BackColorFocus = System.Drawing.Color.Empty;
            this.lblDetallesRCE.Comment = "";
            this.lblDetallesRCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.lblDetallesRCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.lblDetallesRCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetallesRCE.ForeColor = System.Drawing.Color.Black;
            this.lblDetallesRCE.Location = new System.Drawing.Point(7, 294);
            this.lblDetallesRCE.MaxLength = 500;
            this.lblDetallesRCE.Multiline = true;
            this.lblDetallesRCE.Name = "lblDetallesRCE";
            this.lblDetallesRCE.ReadOnly = true;
            this.lblDetallesRCE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblDetallesRCE.Size = new System.Drawing.Size(355, 112);
            this.lblDetallesRCE.TabIndex = 134;
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(-1, 60);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 166);
            this.UB.TabIndex = 20;
            this.UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // grupoDatosGenerales
            // 
            this.grupoDatosGenerales.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDatosGenerales.Controls.Add(this.lblTipoDoc);
            this.grupoDatosGenerales.Controls.Add(this.cbTipDoc);
            this.grupoDatosGenerales.Controls.Add(this.lblF12);
            this.grupoDatosGenerales.Controls.Add(this.cmdVerEntidad);
            this.grupoDatosGenerales.Controls.Add(this.cmbAgregar);
            this.grupoDatosGenerales.Controls.Add(this.cmbQuitar);
            this.grupoDatosGenerales.Controls.Add(this.dgvDatosMod);
            this.grupoDatosGenerales.Controls.Add(this.ctlDetNuevo);
            this.grupoDatosGenerales.Controls.Add(this.label12);
            this.grupoDatosGenerales.Controls.Add(this.label20);
            this.grupoDatosGenerales.Controls.Add(this.cmbDatoMod);
            this.grupoDatosGenerales.Controls.Add(this.cmdUbigeo);
            this.grupoDatosGenerales.Controls.Add(this.cmdEntidad);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevaNac);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevoValor);
            this.grupoDatosGenerales.Controls.Add(this.cmbEstadoCivil);
            this.grupoDatosGenerales.Controls.Add(this.rdbSexFem);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevaFecNac);
            this.grupoDatosGenerales.Controls.Add(this.rdbSexMas);
            this.grupoDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDatosGenerales.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoDatosGenerales.Location = new System.Drawing.Point(372, 63);
            this.grupoDatosGenerales.Name = "grupoDatosGenerales";
            this.grupoDatosGenerales.Size = new System.Drawing.Size(389, 175);
            this.grupoDatosGenerales.TabIndex = 19;
            this.grupoDatosGenerales.TabStop = false;
            this.grupoDatosGenerales.Text = "Datos Generales";
            // 
            // lblF12
            // 
            this.lblF12.AutoSize = true;
            this.lblF12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF12.Location = new System.Drawing.Point(272, 41);
            this.lblF12.Name = "lblF12";
            this.lblF12.Size = new System.Drawing.Size(37, 13);
            this.lblF12.TabIndex = 123;
            this.lblF12.Text = "F<12>";
            this.lblF12.Visible = false;
            // 
            // cmdVerEntidad
            // 
            this.cmdVerEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVerEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVerEntidad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdVerEntidad.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.cmdVerEntidad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdVerEntidad.Location = new System.Drawing.Point(57, 59);
            this.cmdVerEntidad.Name = "cmdVerEntidad";
            this.cmdVerEntidad.Size = new System.Drawing.Size(49, 24);
            this.cmdVerEntidad.TabIndex = 112;
            this.cmdVerEntidad.Text = "Ver";
            this.cmdVerEntidad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdVerEntidad.UseVisualStyleBackColor = false;
            this.cmdVerEntidad.Click += new System.EventHandler(this.cmdVerEntidad_Click);
            // 
            // cmbAgregar
            // 
            this.cmbAgregar.BackColor = System.Drawing.SystemColors.Control;
            this.cmbAgregar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAgregar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbAgregar.Location = new System.Drawing.Point(309, 9);
            this.cmbAgregar.Name = "cmbAgregar";
            this.cmbAgregar.Size = new System.Drawing.Size(66, 27);
            this.cmbAgregar.TabIndex = 81;
            this.cmbAgregar.Text = "Agregar ";
            this.cmbAgregar.UseVisualStyleBackColor = false;
            this.cmbAgregar.Click += new System.EventHandler(this.cmbAgregar_Click);
            // 
            // cmbQuitar
            // 
            this.cmbQuitar.BackColor = System.Drawing.SystemColors.Control;
            this.cmbQuitar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbQuitar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbQuitar.Location = new System.Drawing.Point(309, 37);
            this.cmbQuitar.Name = "cmbQuitar";
            this.cmbQuitar.Size = new System.Drawing.Size(66, 27);
            this.cmbQuitar.TabIndex = 122;
            this.cmbQuitar.Text = "Quitar";
            this.cmbQuitar.UseVisualStyleBackColor = false;
            this.cmbQuitar.Click += new System.EventHandler(this.cmbQuitar_Click);
            // 
            // dgvDatosMod
            // 
            this.dgvDatosMod.AllowUserToAddRows = false;
            this.dgvDatosMod.AllowUserToDeleteRows = false;
            this.dgvDatosMod.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDatosMod.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDatosMod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatosMod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descDatoDataGridViewTextBoxColumn,
            this.datoNuevoDataGridViewTextBoxColumn,
            this.datoAnteriorDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn2,
            this.idDatoDataGridViewTextBoxColumn,
            this.nombreTablaDataGridViewTextBoxColumn,
            this.nombreCampoDataGridViewTextBoxColumn,
            this.Visualizar});
            this.dgvDatosMod.DataSource = this.DatosModbindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDatosMod.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDatosMod.Location = new System.Drawing.Point(6, 85);
            this.dgvDatosMod.Name = "dgvDatosMod";
            this.dgvDatosMod.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDatosMod.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDatosMod.RowHeadersVisible = false;
            this.dgvDatosMod.Size = new System.Drawing.Size(377, 84);
            this.dgvDatosMod.TabIndex = 116;
            this.dgvDatosMod.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosMod_RowEnter);
            this.dgvDatosMod.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosMod_CellContentClick);
            // 
            // descDatoDataGridViewTextBoxColumn
            // 
            this.descDatoDataGridViewTextBoxColumn.DataPropertyName = "DescDato";
            this.descDatoDataGridViewTextBoxColumn.HeaderText = "Dato";
            this.descDatoDataGridViewTextBoxColumn.Name = "descDatoDataGridViewTextBoxColumn";
            this.descDatoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descDatoDataGridViewTextBoxColumn.Width = 85;
            // 
            // datoNuevoDataGridViewTextBoxColumn
            // 
            this.datoNuevoDataGridViewTextBoxColumn.DataPropertyName = "DatoNuevo";
            this.datoNuevoDataGridViewTextBoxColumn.HeaderText = "Dato Nuevo";
            this.datoNuevoDataGridViewTextBoxColumn.Name = "datoNuevoDataGridViewTextBoxColumn";
            this.datoNuevoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // datoAnteriorDataGridViewTextBoxColumn
            // 
            this.datoAnteriorDataGridViewTextBoxColumn.DataPropertyName = "DatoAnterior";
            this.datoAnteriorDataGridViewTextBoxColumn.HeaderText = "Dato Anterior";
            this.datoAnteriorDataGridViewTextBoxColumn.Name = "datoAnteriorDataGridViewTextBoxColumn";
            this.datoAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numeroTramiteDataGridViewTextBoxColumn2
            // 
            this.numeroTramiteDataGridViewTextBoxColumn2.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.Name = "numeroTramiteDataGridViewTextBoxColumn2";
            this.numeroTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // idDatoDataGridViewTextBoxColumn
            // 
            this.idDatoDataGridViewTextBoxColumn.DataPropertyName = "IdDato";
            this.idDatoDataGridViewTextBoxColumn.HeaderText = "IdDato";
            this.idDatoDataGridViewTextBoxColumn.Name = "idDatoDataGridViewTextBoxColumn";
            this.idDatoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDatoDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreTablaDataGridViewTextBoxColumn
            // 
            this.nombreTablaDataGridViewTextBoxColumn.DataPropertyName = "NombreTabla";
            this.nombreTablaDataGridViewTextBoxColumn.HeaderText = "NombreTabla";
            this.nombreTablaDataGridViewTextBoxColumn.Name = "nombreTablaDataGridViewTextBoxColumn";
            this.nombreTablaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreTablaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreCampoDataGridViewTextBoxColumn
            // 
            this.nombreCampoDataGridViewTextBoxColumn.DataPropertyName = "NombreCampo";
            this.nombreCampoDataGridViewTextBoxColumn.HeaderText = "NombreCampo";
            this.nombreCampoDataGridViewTextBoxColumn.Name = "nombreCampoDataGridViewTextBoxColumn";
            this.nombreCampoDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreCampoDataGridViewTextBoxColumn.Visible = false;
            // 
            // DatosModbindingSource
            // 
            this.DatosModbindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ModificacionRce);
            // 
            // ctlDetNuevo
            // 
            this.ctlDetNuevo.AutoSize = true;
            this.ctlDetNuevo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDetNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDetNuevo.ForeColor = System.Drawing.Color.Maroon;
            this.ctlDetNuevo.Location = new System.Drawing.Point(107, 65);
            this.ctlDetNuevo.Name = "ctlDetNuevo";
            this.ctlDetNuevo.Size = new System.Drawing.Size(2, 15);
            this.ctlDetNuevo.TabIndex = 113;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(4, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 81;
            this.label12.Text = "Nuevo Valor ";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 61;
            this.label20.Text = "Dato a Modificar";
            // 
            // cmbDatoMod
            // 
            this.cmbDatoMod.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbDatoMod.DisplayMember = "IdDato";
            this.cmbDatoMod.DisplayMember2 = null;
            this.cmbDatoMod.FormattingEnabled = true;
            this.cmbDatoMod.Location = new System.Drawing.Point(106, 12);
            this.cmbDatoMod.Name = "cmbDatoMod";
            this.cmbDatoMod.Size = new System.Drawing.Size(163, 21);
            this.cmbDatoMod.TabIndex = 79;
            this.cmbDatoMod.ValueMember = "IdDato";
            this.cmbDatoMod.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDatoMod_Validating);
            this.cmbDatoMod.SelectedIndexChanged += new System.EventHandler(this.cmbDatoMod_SelectedIndexChanged);
            // 
            // cmdUbigeo
            // 
            this.cmdUbigeo.BackColor = System.Drawing.SystemColors.Control;
            this.cmdUbigeo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUbigeo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdUbigeo.Location = new System.Drawing.Point(4, 59);
            this.cmdUbigeo.Name = "cmdUbigeo";
            this.cmdUbigeo.Size = new System.Drawing.Size(53, 23);
            this.cmdUbigeo.TabIndex = 80;
            this.cmdUbigeo.Text = "Ubigeo";
            this.cmdUbigeo.UseVisualStyleBackColor = false;
            this.cmdUbigeo.Click += new System.EventHandler(this.cmdUbigeo_Click);
            // 
            // cmdEntidad
            // 
            this.cmdEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEntidad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEntidad.Location = new System.Drawing.Point(4, 59);
            this.cmdEntidad.Name = "cmdEntidad";
            this.cmdEntidad.Size = new System.Drawing.Size(53, 23);
            this.cmdEntidad.TabIndex = 93;
            this.cmdEntidad.Text = "Entidad";
            this.cmdEntidad.UseVisualStyleBackColor = false;
            this.cmdEntidad.Click += new System.EventHandler(this.cmdEntidad_Click);
            // 
            // ctlNuevaNac
            // 
            this.ctlNuevaNac.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevaNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevaNac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNuevaNac.Comment = "";
            this.ctlNuevaNac.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNuevaNac.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNuevaNac.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevaNac.Location = new System.Drawing.Point(106, 37);
            this.ctlNuevaNac.MaxLength = 3;
            this.ctlNuevaNac.Name = "ctlNuevaNac";
            this.ctlNuevaNac.Size = new System.Drawing.Size(163, 20);
            this.ctlNuevaNac.TabIndex = 117;
            this.ctlNuevaNac.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            this.ctlNuevaNac.TextChanged += new System.EventHandler(this.ctlNuevaNac_TextChanged);
            this.ctlNuevaNac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlNuevaNac_KeyDown);
            // 
            // ctlNuevoValor
            // 
            this.ctlNuevoValor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevoValor.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevoValor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNuevoValor.Comment = "";
            this.ctlNuevoValor.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNuevoValor.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNuevoValor.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevoValor.Location = new System.Drawing.Point(106, 37);
            this.ctlNuevoValor.Name = "ctlNuevoValor";
            this.ctlNuevoValor.ProcesarTeclaEnter = true;
            this.ctlNuevoValor.Size = new System.Drawing.Size(163, 20);
            this.ctlNuevoValor.TabIndex = 80;
            // 
            // cmbEstadoCivil
            // 
            this.cmbEstadoCivil.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoCivil.DisplayMember2 = null;
            this.cmbEstadoCivil.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEstadoCivil.FormattingEnabled = true;
            this.cmbEstadoCivil.Location = new System.Drawing.Point(107, 37);
            this.cmbEstadoCivil.Name = "cmbEstadoCivil";
            this.cmbEstadoCivil.Size = new System.Drawing.Size(136, 21);
            this.cmbEstadoCivil.TabIndex = 80;
            this.cmbEstadoCivil.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEstadoCivil_Validating);
            // 
            // rdbSexFem
            // 
            this.rdbSexFem.AutoSize = true;
            this.rdbSexFem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rdbSexFem.Location = new System.Drawing.Point(190, 40);
            this.rdbSexFem.Name = "rdbSexFem";
            this.rdbSexFem.Size = new System.Drawing.Size(71, 17);
            this.rdbSexFem.TabIndex = 80;
            this.rdbSexFem.TabStop = true;
            this.rdbSexFem.Text = "Femenino";
            this.rdbSexFem.UseVisualStyleBackColor = true;
            // 
            // ctlNuevaFecNac
            // 
            this.ctlNuevaFecNac.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevaFecNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevaFecNac.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevaFecNac.Location = new System.Drawing.Point(108, 37);
            this.ctlNuevaFecNac.Mask = "00/00/0000";
            this.ctlNuevaFecNac.Name = "ctlNuevaFecNac";
            this.ctlNuevaFecNac.Size = new System.Drawing.Size(74, 20);
            this.ctlNuevaFecNac.TabIndex = 80;
            this.ctlNuevaFecNac.ValidatingType = typeof(System.DateTime);
            // 
            // rdbSexMas
            // 
            this.rdbSexMas.AutoSize = true;
            this.rdbSexMas.Checked = true;
            this.rdbSexMas.Location = new System.Drawing.Point(106, 41);
            this.rdbSexMas.Name = "rdbSexMas";
            this.rdbSexMas.Size = new System.Drawing.Size(73, 17);
            this.rdbSexMas.TabIndex = 80;
            this.rdbSexMas.TabStop = true;
            this.rdbSexMas.Text = "Masculino";
            this.rdbSexMas.UseVisualStyleBackColor = true;
            // 
            // grupoDatosCE
            // 
            this.grupoDatosCE.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDatosCE.Controls.Add(this.ctlNumCE);
            this.grupoDatosCE.Controls.Add(this.ctlFecVctoRes);
            this.grupoDatosCE.Controls.Add(this.label14);
            this.grupoDatosCE.Controls.Add(this.ctlFecInscrip);
            this.grupoDatosCE.Controls.Add(this.ctlFecCad);
            this.grupoDatosCE.Controls.Add(this.ctlFecExp);
            this.grupoDatosCE.Controls.Add(this.label16);
            this.grupoDatosCE.Controls.Add(this.label17);
            this.grupoDatosCE.Controls.Add(this.label18);
            this.grupoDatosCE.Controls.Add(this.label19);
            this.grupoDatosCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDatosCE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoDatosCE.Location = new System.Drawing.Point(7, 230);
            this.grupoDatosCE.Name = "grupoDatosCE";
            this.grupoDatosCE.Size = new System.Drawing.Size(355, 42);
            this.grupoDatosCE.TabIndex = 18;
            this.grupoDatosCE.TabStop = false;
            this.grupoDatosCE.Text = "Datos Generales CE";
            // 
            // ctlNumCE
            // 
            this.ctlNumCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNumCE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumCE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumCE.Comment = "";
            this.ctlNumCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumCE.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNumCE.Location = new System.Drawing.Point(67, 16);
            this.ctlNumCE.MaxLength = 11;
            this.ctlNumCE.Name = "ctlNumCE";
            this.ctlNumCE.ReadOnly = true;
            this.ctlNumCE.Size = new System.Drawing.Size(83, 20);
            this.ctlNumCE.TabIndex = 104;
            // 
            // ctlFecVctoRes
            // 
            this.ctlFecVctoRes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecVctoRes.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecVctoRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecVctoRes.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecVctoRes.Location = new System.Drawing.Point(258, 16);
            this.ctlFecVctoRes.Mask = "00/00/0000";
            this.ctlFecVctoRes.Name = "ctlFecVctoRes";
            this.ctlFecVctoRes.ReadOnly = true;
            this.ctlFecVctoRes.Size = new System.Drawing.Size(83, 20);
            this.ctlFecVctoRes.TabIndex = 106;
            this.ctlFecVctoRes.ValidatingType = typeof(System.DateTime);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(16, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 103;
            this.label14.Text = "N° C.E. :";
            // 
            // ctlFecInscrip
            // 
            this.ctlFecInscrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecInscrip.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecInscrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecInscrip.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecInscrip.Location = new System.Drawing.Point(138, 94);
            this.ctlFecInscrip.Mask = "00/00/0000";
            this.ctlFecInscrip.Name = "ctlFecInscrip";
            this.ctlFecInscrip.ReadOnly = true;
            this.ctlFecInscrip.Size = new System.Drawing.Size(83, 20);
            this.ctlFecInscrip.TabIndex = 105;
            this.ctlFecInscrip.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecCad
            // 
            this.ctlFecCad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecCad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecCad.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecCad.Location = new System.Drawing.Point(138, 120);
            this.ctlFecCad.Mask = "00/00/0000";
            this.ctlFecCad.Name = "ctlFecCad";
            this.ctlFecCad.ReadOnly = true;
            this.ctlFecCad.Size = new System.Drawing.Size(83, 20);
            this.ctlFecCad.TabIndex = 104;
            this.ctlFecCad.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecExp
            // 
            this.ctlFecExp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecExp.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecExp.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecExp.Location = new System.Drawing.Point(138, 42);
            this.ctlFecExp.Mask = "00/00/0000";
            this.ctlFecExp.Name = "ctlFecExp";
            this.ctlFecExp.ReadOnly = true;
            this.ctlFecExp.Size = new System.Drawing.Size(83, 20);
            this.ctlFecExp.TabIndex = 103;
            this.ctlFecExp.ValidatingType = typeof(System.DateTime);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(14, 124);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 13);
            this.label16.TabIndex = 90;
            this.label16.Text = "Fecha de Caducidad :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(14, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 13);
            this.label17.TabIndex = 86;
            this.label17.Text = "Fecha de Inscripción :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(171, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 84;
            this.label18.Text = "Vcto. de Resid :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(28, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(98, 13);
            this.label19.TabIndex = 74;
            this.label19.Text = "Fecha Expedición :";
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(7, 3);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = true;
            this.UT.MostrarDenegar = true;
            this.UT.MostrarDesestimiento = true;
            this.UT.MostrarNoPresentada = true;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(760, 446);
            this.UT.TabIndex = 21;
            this.UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE;
            this.UT.TramiteInm = null;
            this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // PageEtapa
            // 
            this.PageEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.PageEtapa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageEtapa.Controls.Add(this.label73);
            this.PageEtapa.Controls.Add(this.label2);
            this.PageEtapa.Controls.Add(this.label59);
            this.PageEtapa.Controls.Add(this.UE);
            this.PageEtapa.Location = new System.Drawing.Point(4, 25);
            this.PageEtapa.Name = "PageEtapa";
            this.PageEtapa.Padding = new System.Windows.Forms.Padding(3);
            this.PageEtapa.Size = new System.Drawing.Size(769, 430);
            this.PageEtapa.TabIndex = 4;
            this.PageEtapa.Text = "Etapas del Trámite";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.SystemColors.Desktop;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(533, 166);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(95, 13);
            this.label73.TabIndex = 192;
            this.label73.Text = "Datos de Etapa";
            this.label73.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Desktop;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(463, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 191;
            this.label2.Text = "Observaciones";
            this.label2.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.SystemColors.Desktop;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(477, 152);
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
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 170;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(12, 6);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = true;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.TramiteInmDatos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            this.UE.ValidarPagos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
            // 
            // PagePago
            // 
            this.PagePago.BackColor = System.Drawing.SystemColors.Control;
            this.PagePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PagePago.Controls.Add(this.label28);
            this.PagePago.Controls.Add(this.label1);
            this.PagePago.Controls.Add(this.UP);
            this.PagePago.Location = new System.Drawing.Point(4, 25);
            this.PagePago.Name = "PagePago";
            this.PagePago.Padding = new System.Windows.Forms.Padding(3);
            this.PagePago.Size = new System.Drawing.Size(769, 430);
            this.PagePago.TabIndex = 5;
            this.PagePago.Text = "Pagos";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(203, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(376, 25);
            this.label28.TabIndex = 43;
            this.label28.Text = "Pago - Modificación de Datos RCE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Desktop;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(214, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 25);
            this.label1.TabIndex = 40;
            // 
            // UP
            // 
            this.UP.DiasMulta = 0;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = true;
            this.UP.Location = new System.Drawing.Point(12, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 381);
            this.UP.SoloLecturaGrilla = true;
            this.UP.TabIndex = 44;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE;
            this.UP.TramiteInm = null;
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(685, 492);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(89, 27);
            this.cmdHojaRuta.TabIndex = 54;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(3, 492);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(245, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 55;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // CmdDocumentoAdjuntoAgencia
            // 
            this.CmdDocumentoAdjuntoAgencia.BackColor = System.Drawing.SystemColors.Control;
            this.CmdDocumentoAdjuntoAgencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDocumentoAdjuntoAgencia.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CmdDocumentoAdjuntoAgencia.Location = new System.Drawing.Point(320, 492);
            this.CmdDocumentoAdjuntoAgencia.Name = "CmdDocumentoAdjuntoAgencia";
            this.CmdDocumentoAdjuntoAgencia.Size = new System.Drawing.Size(230, 27);
            this.CmdDocumentoAdjuntoAgencia.TabIndex = 56;
            this.CmdDocumentoAdjuntoAgencia.Text = "Ver Documentos Adjuntos Agencia";
            this.CmdDocumentoAdjuntoAgencia.UseVisualStyleBackColor = false;
            this.CmdDocumentoAdjuntoAgencia.Click += new System.EventHandler(this.CmdDocumentoAdjuntoAgencia_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtSubsanado);
            this.groupBox1.Controls.Add(this.rbtObservado);
            this.groupBox1.Location = new System.Drawing.Point(372, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 31);
            this.groupBox1.TabIndex = 1013;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // rbtSubsanado
            // 
            this.rbtSubsanado.AutoSize = true;
            this.rbtSubsanado.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtSubsanado.Location = new System.Drawing.Point(232, 10);
            this.rbtSubsanado.Name = "rbtSubsanado";
            this.rbtSubsanado.Size = new System.Drawing.Size(150, 14);
            this.rbtSubsanado.TabIndex = 1;
            this.rbtSubsanado.TabStop = true;
            this.rbtSubsanado.Text = "BIOMETRÍAS SUBSANADAS";
            this.rbtSubsanado.UseVisualStyleBackColor = true;
            this.rbtSubsanado.Click += new System.EventHandler(this.rbtSubsanado_Click);
            // 
            // rbtObservado
            // 
            this.rbtObservado.AutoSize = true;
            this.rbtObservado.BackColor = System.Drawing.Color.YellowGreen;
            this.rbtObservado.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtObservado.Location = new System.Drawing.Point(7, 10);
            this.rbtObservado.Name = "rbtObservado";
            this.rbtObservado.Size = new System.Drawing.Size(207, 16);
            this.rbtObservado.TabIndex = 0;
            this.rbtObservado.TabStop = true;
            this.rbtObservado.Text = "OBSERVADO POR DATOS BIOMÉTRICOS";
            this.rbtObservado.UseVisualStyleBackColor = false;
            this.rbtObservado.Click += new System.EventHandler(this.rbtObservado_Click);
            // 
            // Visualizar
            // 
            this.Visualizar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Visualizar.HeaderText = "Opciones";
            this.Visualizar.Name = "Visualizar";
            this.Visualizar.Text = "Visualizar";
            this.Visualizar.HeaderCell.Value = "Visualizar";
            this.Visualizar.ReadOnly = true;
            this.Visualizar.Width = 57;
            this.Visualizar.UseColumnTextForButtonValue = true;
            // 
            // txtNumPreImpreso
            // 
            this.txtNumPreImpreso.BackColor = System.Drawing.Color.White;
            this.txtNumPreImpreso.BackColorFocus = System.Drawing.Color.Empty;
            this.txtNumPreImpreso.Comment = "";
            this.txtNumPreImpreso.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtNumPreImpreso.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtNumPreImpreso.ForeColor = System.Drawing.Color.DimGray;
            this.txtNumPreImpreso.Location = new System.Drawing.Point(92, 421);
            this.txtNumPreImpreso.MaxLength = 8;
            this.txtNumPreImpreso.Name = "txtNumPreImpreso";
            this.txtNumPreImpreso.Size = new System.Drawing.Size(88, 20);
            this.txtNumPreImpreso.TabIndex = 137;
            this.txtNumPreImpreso.LostFocus += new System.EventHandler(this.txtNumPreImpreso_LostFocus);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(13, 424);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 138;
            this.label5.Text = "N° Pre Impreso:";
            // 
            // btnActualizarNumPreImpreso
            // 
            this.btnActualizarNumPreImpreso.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnActualizarNumPreImpreso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActualizarNumPreImpreso.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnActualizarNumPreImpreso.Location = new System.Drawing.Point(184, 418);
            this.btnActualizarNumPreImpreso.Name = "btnActualizarNumPreImpreso";
            this.btnActualizarNumPreImpreso.Size = new System.Drawing.Size(158, 26);
            this.btnActualizarNumPreImpreso.TabIndex = 136;
            this.btnActualizarNumPreImpreso.Text = "Actualizar N° Pre Impreso";
            this.btnActualizarNumPreImpreso.UseVisualStyleBackColor = false;
            this.btnActualizarNumPreImpreso.Click += new System.EventHandler(this.btnActualizarNumPreImpreso_Click);
            // 
            // lblTipoDoc
            // 
            this.lblTipoDoc.AutoSize = true;
            this.lblTipoDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoDoc.Location = new System.Drawing.Point(156, 64);
            this.lblTipoDoc.Name = "lblTipoDoc";
            this.lblTipoDoc.Size = new System.Drawing.Size(51, 13);
            this.lblTipoDoc.TabIndex = 127;
            this.lblTipoDoc.Text = "Tipo Doc";
            this.lblTipoDoc.Visible = false;
            // 
            // cbTipDoc
            // 
            this.cbTipDoc.AutoComplete = true;
            this.cbTipDoc.BackColorFocus = System.Drawing.Color.Empty;
            this.cbTipDoc.DisplayMember2 = null;
            this.cbTipDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipDoc.EsRequerido = true;
            this.cbTipDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipDoc.ForeColor = System.Drawing.Color.Black;
            this.cbTipDoc.FormattingEnabled = true;
            this.cbTipDoc.Items.AddRange(new object[] {
            "PAS",
            "CIP",
            "PNA",
            "DNI"});
            this.cbTipDoc.Location = new System.Drawing.Point(214, 60);
            this.cbTipDoc.Name = "cbTipDoc";
            this.cbTipDoc.ProcesarTeclaEnter = true;
            this.cbTipDoc.Size = new System.Drawing.Size(55, 21);
            this.cbTipDoc.TabIndex = 126;
            this.cbTipDoc.Visible = false;
            this.cbTipDoc.SelectedIndexChanged += new System.EventHandler(this.cbTipDoc_SelectedIndexChanged);
            // 
            // FrmRenovacionCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(788, 528);
            this.Controls.Add(this.panel1);
            this.Name = "FrmRenovacionCE";
            this.Text = "Renovacion de Datos de CE";
            this.Load += new System.EventHandler(this.FrmRenovacionCE_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabModRCE.ResumeLayout(false);
            this.PageRegistro.ResumeLayout(false);
            this.PageRegistro.PerformLayout();
            this.grupoDatosGenerales.ResumeLayout(false);
            this.grupoDatosGenerales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatosModbindingSource)).EndInit();
            this.grupoDatosCE.ResumeLayout(false);
            this.grupoDatosCE.PerformLayout();
            this.PageEtapa.ResumeLayout(false);
            this.PageEtapa.PerformLayout();
            this.PagePago.ResumeLayout(false);
            this.PagePago.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region " Variables "

        /// <summary>
        /// With no case number, loading opens the search for a case.
        /// </summary>
        public FrmRenovacionCE()
        {
            numTramite = null;
            InitializeComponent();
        }

        public FrmRenovacionCE(string numeroTramite)
        {
            // The number is only stored until Load, which uses it to filter the data list and to
            // build a UserTramite for this case. Only null takes the search path, so an empty
            // string is treated as a case number.
            numTramite = numeroTramite;
            InitializeComponent();
        }

        #endregion

        #region " Eventos "

        /// <summary>
        /// cargarDatoMod must run before the case is opened because it filters the data list by
        /// numTramite. The edit group starts read-only until a stage opens it.
        /// </summary>
        private void FrmRenovacionCE_Load(object sender, EventArgs e)
        {
            cargarDatoMod();
            cargarEstadoCivil();
            // Fills m_colPaises before any nationality can be picked with F12.
            CargarPaises();
            ModoLecturaGrupoModificacionDatos(true);

            // Set after InitializeComponent, which left it false, so that for this form the stages
            // control shows the guarantor part.
            UE.MostrarGarante = true;

            if (numTramite == null)
            {
                // The search is started on the UT that InitializeComponent built, whose handlers
                // were attached there.
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The UserTramite from InitializeComponent is thrown away and rebuilt for the
                // given case number. A new instance has no subscribers, so every handler is
                // attached again. TramiteObservado is subscribed only on this path.
                PageRegistro.Controls.Remove(UT);
                UT = new UserTramite(numTramite, TipoTramiteIMN.RENOV_CE);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
                UT.TramiteObservado += new UserTramite.TramiteInmObservado(this.UT_Observados);
                // Moved up to y = 0, three pixels higher than the position InitializeComponent
                // gave it.
                UT.Location = new System.Drawing.Point(7, 0);
                PageRegistro.Controls.Add(UT);
            }

            // The biometric mark is shown here only if a case is already loaded.
            if (UT.TramiteInm != null)
            {
                Tramites_Observados_Subsanados_Datos_Biometricos();
            }                 
        }

        /// <summary>
        /// Shows and sets the biometric mark for the loaded case. The server returns "" when the
        /// case is unmarked, "0" when it is observed and "1" when it is corrected. Only the next
        /// allowed option is left enabled. Callers must have set m_etapaActual first, because it is
        /// read at the end.
        /// </summary>
        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            // Cases from dependency "100" never show the biometric group.
            if (UT.TramiteInm.IdDependencia != "100")
            {
                string observadoSubsanado = "";
                // The query gets this form's procedure type and the case number. Its answer alone
                // picks one of the three states below. Any other answer leaves the radio buttons
                // as they were.
                observadoSubsanado = Globales.ServicioRemoto.ConsultarEnvioNotificacion3((int)TipoTramiteIMN.RENOV_CE, UT.TramiteInm.NumeroTramite);

                // The group is shown before its state is known. Whether it can be edited is
                // decided at the end, from the stage.
                groupBox1.Visible = true;

                if (String.IsNullOrEmpty(observadoSubsanado))
                {
                    // Unmarked case: only Observado can be chosen, and Subsanado stays locked
                    // until the case has been observed.
                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = true;
                    rbtObservado.BackColor = Color.YellowGreen;
                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }
                else if (observadoSubsanado == "0")
                {
                    // Observed case: the observation is locked in, and the correction is the only
                    // option left.
                    rbtObservado.Checked = true;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = Color.Yellow;
                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = true;
                    rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }
                else if (observadoSubsanado == "1")
                {
                    // Corrected case: both options end locked, the same as after a confirmed
                    // rbtSubsanado_Click.
                    rbtSubsanado.Checked = true;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = Color.YellowGreen;
                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = SystemColors.ButtonFace;
                }

                // bFlag is raised only while the case carries neither mark.
                if (!rbtObservado.Checked && !rbtSubsanado.Checked)//VAL_ETA8-3
                {
                    // bFlag is not lowered here when a mark exists. It goes back to false only in
                    // the two click handlers.
                    bFlag = true;
                }

                // Even while the group is visible, it stays disabled outside the allowed stages.
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
            else
                groupBox1.Visible = false;
        }

        /// <summary>
        /// Staff may change the biometric mark only in stages 12, 28 and 15.
        /// </summary>
        public void BloquarDatosObservados(int nIdEtapa)
        {
            // Only Enabled changes here. Showing and hiding the group are left to
            // Tramites_Observados_Subsanados_Datos_Biometricos and UT_LimpiarControles.
            switch (nIdEtapa)//VAL_ETA8-3
            {
                // For example, IdEtapa 28 enables the group, while 27 or 22 disables it.
                case 12: case 28: case 15:
                    groupBox1.Enabled = true;
                    break;
                default:
                    groupBox1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Same stage rule as BloquarDatosObservados, with two differences: the case must also be
        /// pending ("P"), and the current stage is re-read from UE rather than taken from
        /// m_etapaActual.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            // tramiteInmActual is read with no null check, so callers must already have a case
            // loaded.
            if (tramiteInmActual.EstadoActual == "P")
            {
                // This overwrites the shared m_etapaActual, so code that runs after it in the
                // caller sees the stage as UE reports it now.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                if (m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 28 || m_etapaActual.IdEtapa == 15) //VAL_ETA3-2  VAL_ETA8-4
                {
                    groupBox1.Enabled = true;
                }
                else
                {
                    groupBox1.Enabled = false;
                }
            }
            else
            {
                // A case that is not pending never lets the mark change, whatever its stage.
                groupBox1.Enabled = false;
            }
        }

        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            // The permission is checked before the case, so it is asked even when no case is
            // loaded.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
              "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null && Beneficiario != null)
                {
                    // The requirements form needs the beneficiary's IdCalidad, so both the case
                    // and the person must be present. Otherwise the click does nothing.
                    FrmRequisito frmResultado =
                      new FrmRequisito(tramiteInmActual.NumeroTramite,
                      Beneficiario.IdCalidad, false);

                    frmResultado.ShowDialog();
                }
            }
        }

        private void CmdDocumentoAdjuntoAgencia_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                // Unlike the requirements and route-sheet buttons, this one asks for no
                // permission.
                FrmDocumentosAdjuntos frmResultado = new FrmDocumentosAdjuntos(tramiteInmActual.NumeroTramite);
                frmResultado.ShowDialog();
            }
        }

        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,
              "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // The route-sheet form receives the whole case object, not just its number.
                    FrmHojaRuta frmResultado = new FrmHojaRuta(tramiteInmActual);
                    frmResultado.ShowDialog();
                }
            }
        }

        /// <summary>
        /// "D" ends the case as denied.
        /// </summary>
        private void cmdDenegar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                // Answering No returns before any server call, so the case is left untouched.
                if (MessageBox.Show("Desea Denegar Tramite de Renovacion de Carnet de Extranjeria ... ?",
                "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    // This handler and cmdDesestimar_Click end the case through the same service
                    // call and differ only in the letter they pass.
                    Globales.ServicioRemoto.TramiteInmCulminarRenovacionCE(tramiteInmActual.NumeroTramite, "D");
                    MessageBox.Show("El Tramite Nº " + tramiteInmActual.NumeroTramite + "a sido Denegado",
                    "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // On an error, the success message is skipped and the exception goes to
                    // SimException.LanzarError.
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// "E" ends the case as withdrawn.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                if (MessageBox.Show("Desea Desistir el Trámite de Duplicado de Carné de Extranjería ... ?",
                  "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    // Same call as in cmdDenegar_Click, with "E" instead of "D".
                    Globales.ServicioRemoto.TramiteInmCulminarRenovacionCE(tramiteInmActual.NumeroTramite, "E");
                    MessageBox.Show("El Trámite Nº " + tramiteInmActual.NumeroTramite + "a sido Desistido",
                      "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        private void cmdUbigeo_Click(object sender, EventArgs e)
        {
            // Offers every district in the cached master, with no filtering.
            List<Ubigeo> listaTodoUbigeo = new List<Ubigeo>(Globales.DistritoMaestro.Values);

            FrmListaSmall<Ubigeo> frmDialogo = new
              FrmListaSmall<Ubigeo>(listaTodoUbigeo, "Distrito del Domicilio");

            frmDialogo.BrowseColumns.Add(new BrowseColumnClass("IdUbigeo", "Código", 50, 0));
            frmDialogo.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Descripción", 400, 1));

            if (frmDialogo.ShowDialog() == DialogResult.OK)
            {
                // The district id becomes the new value and its name shows in ctlDetNuevo. For
                // UBIDOM, MostrarControlesDatosMod makes ctlNuevoValor read-only, so this dialog
                // is how the value gets filled.
                ctlNuevoValor.Text = frmDialogo.Result.IdUbigeo;
                ctlDetNuevo.Text = frmDialogo.Result.Nombre;
                frmDialogo.Dispose();
            }
        }

        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            FrmEntidadBuscar frmBuscarEntidad = new FrmEntidadBuscar();
            frmBuscarEntidad.ShowDialog(this);

            if ((frmBuscarEntidad.DialogResult == DialogResult.OK) &&
              (frmBuscarEntidad.Resultado != null))
            {
                // Kept so that cmdVerEntidad can open the details. The numeric id written to
                // ctlNuevoValor is what AgregarCambio stores for ORGANI.
                m_organizacion = frmBuscarEntidad.Resultado;
                ctlNuevoValor.Text = frmBuscarEntidad.Resultado.IdOrganizacion.ToString();
                ctlDetNuevo.Text = frmBuscarEntidad.Resultado.Nombre;
            }
        }

        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            // m_organizacion is filled only by the Entidad dialog or by entering an ORGANI row.
            // Otherwise only the message is shown.
            if (m_organizacion != null)
            {
                FrmEntidadMant frmDatosEntidad = new FrmEntidadMant(m_organizacion);
                frmDatosEntidad.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra Entidad", "Información",
                  MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void cmbAgregar_Click(object sender, EventArgs e)
        {
            // A beneficiary is required because AgregarCambio reads the old value from that
            // person's foreigner record.
            if (Beneficiario != null)
            {
                // Tag holds the chosen IdDato. It is filled by cmbDatoMod_Validating or
                // dgvDatosMod_RowEnter, and "" means the typed text matched nothing.
                if (cmbDatoMod.Tag != null && cmbDatoMod.Tag.ToString() != "")
                {
                    if (MessageBox.Show("¿ Desea agregar el cambio ?", "Mensaje:",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }

                    // The three inputs are cleared even when AgregarCambio stops on a validation
                    // message. ctlNuevaFecNac and the sex radio buttons keep their values.
                    AgregarCambio();
                    ctlNuevoValor.Text = "";
                    ctlDetNuevo.Text = "";
                    ctlNuevaNac.Text = "";
                }
                else
                {
                    MessageBox.Show("Seleccione el dato a modificar", "Información",
                      MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else
            {
                MessageBox.Show("Se requiere Ingresar Beneficiario", "Información",
                  MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Deletes DatoEliminar, which is filled only by dgvDatosMod_RowEnter. After
        /// UT_LimpiarControles it is null until a row is entered again.
        /// </summary>
        private void cmbQuitar_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow only shows that the grid has a selected row. The row sent for
                // deletion is whatever DatoEliminar holds.
                if (dgvDatosMod.CurrentRow != null)
                {
                    if (MessageBox.Show("¿ Desea quitar el cambio ?", "Mensaje:",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    Globales.ServicioRemoto.ModificacionRceEliminar(DatoEliminar);
                    // The grid is reloaded from the server so it shows the rows that are left
                    // after the delete.
                    CargarGridDatosMod();
                    LimpiarDatoRetirado();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Entering a row prepares it for deletion by Quitar. It also puts the row's IdDato and new
        /// value back into the input controls so the change can be edited and re-added.
        /// </summary>
        private void dgvDatosMod_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDatosMod.CurrentRow != null)
                {
                    // The row is taken by e.RowIndex, the row being entered, and its bound
                    // ModificacionRce gives the four values.
                    string num = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).NumeroTramite;
                    string idDato = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).IdDato;
                    string DatoAnt = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).DatoAnterior;
                    string DatoNuevo = ((ModificacionRce)dgvDatosMod.Rows[e.RowIndex].DataBoundItem).DatoNuevo;

                    // A new object is built with only the values the delete call needs. The grid's
                    // own item is not kept.
                    DatoEliminar = new ModificacionRce();
                    DatoEliminar.NumeroTramite = num;
                    DatoEliminar.IdDato = idDato;
                    DatoEliminar.DatoAnterior = DatoAnt;
                    DatoEliminar.DatoNuevo = DatoNuevo;

                    // The match is looked for in a fresh list from the server, not in colDatoMod,
                    // so this makes one service call per row entry.
                    List<DatoRce> dato = Globales.ServicioRemoto.DatoRceListar();
                    foreach (DatoRce datoRce in dato)
                    {
                        if (datoRce.IdDato == idDato)
                        {
                            // Setting SelectedValue can raise SelectedIndexChanged, which runs
                            // MostrarControlesDatosMod and clears the inputs. That is why the
                            // row's values are written only after this line. Tag is set afterwards
                            // so that Agregar uses this row's IdDato.
                            cmbDatoMod.SelectedValue = datoRce.IdDato;
                            cmbDatoMod.Tag = datoRce.IdDato;
                            break;
                        }
                    }

                    // IdDato values are six characters long, so sex is stored as "SEXO" plus two
                    // spaces. The equality checks here and in AgregarCambio need that padding,
                    // while the history builder trims instead.
                    if (cmbDatoMod.SelectedValue.ToString() == "SEXO  ")
                    {
                        if (DatoNuevo == "M") { rdbSexMas.Checked = true; }
                        else if (DatoNuevo == "F") { rdbSexFem.Checked = true; }
                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "ESTCIV")
                    {
                        // Both are set because AgregarCambio uses SelectedValue first and falls
                        // back to Tag when it is null.
                        cmbEstadoCivil.SelectedValue = DatoNuevo;
                        cmbEstadoCivil.Tag = DatoNuevo;
                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "FECNAC")
                    {
                        ctlNuevaFecNac.Text = DatoNuevo;
                    }
                    else if (cmbDatoMod.SelectedValue.ToString() == "NACION")
                    {
                        ctlNuevaNac.Text = DatoNuevo;
                    }
                    else
                    {
                        ctlNuevoValor.Text = DatoNuevo;
                        if (cmbDatoMod.SelectedValue.ToString() == "UBIDOM")
                        {
                            // A district needs only its name for display. For ORGANI the whole
                            // organisation is kept in m_organizacion so cmdVerEntidad can show it.
                            ctlDetNuevo.Text =
                              Globales.ServicioRemoto.UbigeoObtenerNombre(ctlNuevoValor.Text);
                        }
                        if (cmbDatoMod.SelectedValue.ToString() == "ORGANI")
                        {
                            // A non-numeric organisation id makes Convert.ToInt32 throw; the catch
                            // below reports it.
                            m_organizacion =
                              Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlNuevoValor.Text));
                            ctlDetNuevo.Text = m_organizacion.Nombre;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmbDatoMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag tells MostrarControlesDatosMod to take the IdDato from SelectedValue. It
            // can also fire when cargarDatoMod binds the list.
            indexChanged = true;
            MostrarControlesDatosMod();
        }

        /// <summary>
        /// Typed text must match a DatoRce description exactly, after trimming. A match puts its
        /// IdDato in Tag; no match leaves Tag as "", which is not null.
        /// </summary>
        private void cmbDatoMod_Validating(object sender, CancelEventArgs e)
        {
            // Empty text leaves Tag as it was, so an earlier choice or a row's IdDato is kept.
            if (cmbDatoMod.Text != "")
            {
                MemberMatch<DatoRce> matcher = new MemberMatch<DatoRce>();
                // The match is exact after Trim, so part of a description typed without using
                // autocomplete leaves Tag as "".
                matcher.FindClasses.Add(new FindClass("Descripcion", cmbDatoMod.Text.Trim(),
                  TipoComparacion.Igual));

                DatoRce dato = colDatoMod.Find(matcher.Match);
                if (dato != null)
                {
                    cmbDatoMod.Tag = dato.IdDato;
                    // With validating set, MostrarControlesDatosMod takes the IdDato from the Tag
                    // just written rather than from SelectedValue.
                    validating = true;
                    MostrarControlesDatosMod();
                }
                else
                {
                    cmbDatoMod.Tag = "";
                }
            }
        }

        /// <summary>
        /// Tag ends up holding the IdEstadoCivil, or "" when the typed text matches no description.
        /// </summary>
        private void cmbEstadoCivil_Validating(object sender, CancelEventArgs e)
        {
            if (cmbDatoMod.Text != "")
            {
                MemberMatch<EstadoCivil> matcher = new MemberMatch<EstadoCivil>();
                matcher.FindClasses.Add(new FindClass("Descripcion", cmbEstadoCivil.Text.Trim(),
                  TipoComparacion.Igual));

                EstadoCivil estadocivil = colEstadoCivil.Find(matcher.Match);
                if (estadocivil != null)
                {
                    // AgregarCambio reads this Tag only when cmbEstadoCivil has no selected item.
                    cmbEstadoCivil.Tag = estadocivil.IdEstadoCivil;
                }
                else
                {
                    cmbEstadoCivil.Tag = "";
                }
            }
        }

        /// <summary>
        /// A nationality code is looked up in the full country list, padded to three characters
        /// (for example "US" becomes "US "). A code that is not found clears Tag and the
        /// description, and ValidaPais then rejects the entry.
        /// </summary>
        private void ctlNuevaNac_TextChanged(object sender, EventArgs e)
        {
            // "PER" is rejected because the beneficiary cannot be Peruvian.
            if (ctlNuevaNac.Text != "" && ctlNuevaNac.Text != "PER")
            {
                // This runs on every keystroke. For example, after typing "U" the lookup of "U  "
                // fails and clears the description, and it fills again once a full code matches.
                MemberMatch<Pais> matcher = new MemberMatch<Pais>();
                matcher.FindClasses.Add(new FindClass("IdPais", ctlNuevaNac.Text.PadRight(3, ' '),
                  TipoComparacion.Igual));

                // ListpaisBen includes inactive countries while F12 lists only active ones, so a
                // typed inactive code is still accepted.
                Pais paisBen = ListpaisBen.Find(matcher.Match);

                if (paisBen != null)
                {
                    ctlNuevaNac.Tag = paisBen.IdPais;
                    ctlDetNuevo.Text = paisBen.Nacionalidad;
                }
                else
                {
                    ctlNuevaNac.Tag = "";
                    ctlDetNuevo.Text = "";
                }
            }
            else
            {
                ctlNuevaNac.Tag = "";
                ctlDetNuevo.Text = "";
                if (ctlNuevaNac.Text == "PER")
                {
                    MessageBox.Show("Beneficiario no puede ser peruano", "Información",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaNac.Tag = "";
                    // Clearing the text raises TextChanged again; that pass takes this branch with
                    // empty text and shows no message.
                    ctlNuevaNac.Text = "";
                }
            }
        }

        /// <summary>
        /// F12 picks from active countries only. Setting Text below fires TextChanged, which also
        /// fills Tag.
        /// </summary>
        private void ctlNuevaNac_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F12)
                {
                    // F12, buscar Nacionalidad
                    FrmListaSmall<Pais> frmDialogo = new FrmListaSmall<Pais>(m_colPaises, "Nacionalidad");
                    frmDialogo.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
                    frmDialogo.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 200, 1));

                    if (frmDialogo.ShowDialog() == DialogResult.OK)
                    {
                        // Se actualiza el ID del país
                        ctlNuevaNac.Text = frmDialogo.Result.IdPais;
                        // The TextChanged run triggered just above has already written this
                        // description from the full list. This line writes the same text from the
                        // picker's result.
                        ctlDetNuevo.Text = frmDialogo.Result.Nacionalidad;
                        frmDialogo.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Cases are chosen by the name of tabModRCE.SelectedTab. The stages and payments tabs need
        /// a loaded case and otherwise send the user back to the first tab.
        /// </summary>
        private void tabModRCE_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (tabModRCE.SelectedTab.Name)
            {
                case "PageRegistro":
                    if (tramiteInmActual != null)
                    {
                        // Coming back to the registration tab reloads the case from the server and
                        // repeats the full load in UT_TramiteCargado.
                        ActualizarTramite();
                    }
                    break;
                case "PageEtapa":
                    if (tramiteInmActual == null)
                    {
                        // The user is sent back to the registration tab before the message is
                        // shown.
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar las Etapas",
                          "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    if (tramiteInmActual != null)
                    {
                        UE.CargarEtapas(tramiteInmActual);
                        // Payments are loaded together with the stages because UE_ValidarPagos
                        // asks UP whether all payments are in.
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    }
                    // Si el trámite está CULMINADO O CANCELADO, no se puede modificar ninguna etapa,
                    // no se pueden grabar pagos y la ordenes de cobranza cambia a solo lectura.
                    if (tramiteInmActual.EstadoActual != "P")
                    {
                        // This only locks. It never unlocks, so a pending case keeps the state
                        // UT_TramiteCargado left.
                        UT.ActivarControlesporEstado(false);
                        UB.ActivarControlesporEstado(false);
                        UE.ControlEtapaModoLectura(true);
                        UP.ControlPagoModoLectura(true);
                    }
                    break;
                case "PagePago":
                    if (tramiteInmActual == null)
                    {
                        tabModRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar los Pagos",
                          "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (tramiteInmActual != null)
                    {
                        // Payments are reloaded on each visit to the tab.
                        UP.CargarPagos(tramiteInmActual, "", false, 0);
                    }
                    break;
            }


        }

        /// <summary>
        /// Resets every control and per-case field so the next case starts clean. DatoEliminar,
        /// Beneficiario and the loaded case become null here.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            UB.LimpiarControlBeneficiario();

            Funciones.LimpiarControles(grupoDatosCE, true, false, true);
            Funciones.LimpiarControles(grupoDatosGenerales, true, true, true);
            // Unbinding empties the grid without a server call.
            DatosModbindingSource.DataSource = null;
            // The edit group goes back to read-only, as at Load, until a stage opens it again.
            ModoLecturaGrupoModificacionDatos(true);
            UE.LimpiarControlEtapas();
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.HabilitaAsocBen(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();

            // Cancelar is never set, so clearing always goes ahead.
            this.tramiteInmActual = null;
            this.DatoEliminar = null;
            this.Beneficiario = null;
            lblF12.Visible = false;
            lblDetallesRCE.Text = "";
            // The biometric group is left hidden and unmarked. It comes back only when a loaded
            // case runs Tramites_Observados_Subsanados_Datos_Biometricos.
            groupBox1.Visible = false; //VAL_ETA3-2
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = SystemColors.ButtonFace;//VAL_ETA3-2
            rbtObservado.BackColor = SystemColors.ButtonFace;
            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
        }

        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            // This uses the stage id carried by the case object, not m_etapaActual.
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }

        /// <summary>
        /// Load order matters here. Beneficiario must be read before CargarDatosCarExt, because
        /// UltimoCarnet looks the card up through Beneficiario. m_etapaActual must be set before
        /// HabilitaNroPreImpreso and the biometric checks, which read its NumeroTramite and
        /// IdEtapa.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            // The person is read before the null check below, so the case passed in must be set.
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);
                // Must come before UB.CargarEtapa, HabilitaNroPreImpreso and the biometric checks,
                // which all use this stage.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);
                // Finds the card through m_etapaActual.NumeroTramite and sets etapaRetrocedida for
                // the later pre-print check.
                HabilitaNroPreImpreso(m_etapaActual);
                               
                Tramites_Observados_Subsanados_Datos_Biometricos();
                // Straight after, the stage is re-read from UE and the group's Enabled is decided
                // again, this time also checking that the case is pending.
                BloquarDatosObservados_3_Obs();

                CargarDatosCarExt(tramiteInmActual.IdPersona);

                // Loads the grid with the change rows already recorded for this case.
                CargarGridDatosMod();

                // Linking a beneficiary is closed off while any other stage is in progress ("I").
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
                    && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                }
                // While the data-modification stage is in progress, the edit group stays read-only
                // unless kind-2 attachments exist for the case.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"])
                    && m_etapaActual.Estado == "I")
                {
                    // Read-only is set first, so an empty attachment list leaves the group closed.
                    ModoLecturaGrupoModificacionDatos(true);
                    List<DocumentoAdjunto> lDocAdjunto =
                      Globales.ServicioRemoto.ListarDocuAdjTramiteSinRequisito(2, tramiteInmActual.NumeroTramite);
                    if (lDocAdjunto.Count > 0)
                    { ModoLecturaGrupoModificacionDatos(false); }
                }
                else if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"])
                    && m_etapaActual.Estado == "F")
                {
                    // Once the modification stage is finished, the document-type picker is hidden
                    // and its choice is cleared.
                    lblTipoDoc.Visible = false;
                    cbTipDoc.SelectedIndex = -1;
                    cbTipDoc.Visible = false;
                }

                //SI  EL TRÁMITE ESTA CULMINADO, CANCELADO,... NO SE PUEDE MODIFICAR NADA
                if (tramiteInmActual.EstadoActual != "P")
                {
                    // This runs after the stage-based unlocks above, so a case that is not pending
                    // ends up read-only whatever its stage.
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                    UE.RetroEMostrar(false);
                }
                //SI EL TRAMITE ESTA PENDIENTE, SE PUEDE MODIFICAR
                // VALIDACION: ETAPA ASOCIAR Y PENDIENTE: BOTON ASOCIAR BENEFICIARIO HABILITADO
                if (tramiteInmActual.EstadoActual == "P")
                {
                    if ((m_etapaActual.IdEtapa == (Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                         && m_etapaActual.Estado == "I"))//ASOCIA Y PENDIENTE, BOTON ASOCIAR HABILITA
                    {
                        // For example, with the association stage at "I" and the case pending, the
                        // association control that was closed a few lines above is opened again
                        // here.
                        UB.HabilitaAsocBen(true);
                    }
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                }

                // Builds the read-only history of data changes made by this person's approved
                // ("A") renewal cases. Codes are turned into names: districts, countries,
                // organisations, civil status letters C/S/V/D/N and sex M/F.
                List<ModificacionRce> lModRce = new List<ModificacionRce>();
                List<TramiteInm> lTramitesBeneficiario = new List<TramiteInm>();
                List<TramiteInm> lTramModifRCEs = new List<TramiteInm>();
                // The history is the last step of the load, so returning here or below skips
                // nothing else.
                if (Beneficiario == null) { lblDetallesRCE.Text = ""; return; }
                lTramitesBeneficiario = Globales.ServicioRemoto.TramiteInmListarPorPerson(
                    Beneficiario.IdPersona);
                //Lista todos los trámites creados del extranjero
                lblDetallesRCE.Text = "";
                //Lista todos los trámites de Modificación de Datos RCE aprobados del extranjero 
                foreach (TramiteInm tramiteInm in lTramitesBeneficiario)
                {
                    // The filter uses only type and state, so the current case is included too
                    // once it is approved.
                    if (tramiteInm.IdTipoTramite ==
                      Convert.ToInt32(TipoTramiteIMN.RENOV_CE)
                      && tramiteInm.EstadoActual == "A")
                    {
                        lTramModifRCEs.Add(tramiteInm);
                    }
                }
                // When the person has no approved renewal, the history box stays empty.
                if (lTramModifRCEs.Count == 0) { return; }

                //Recupera todas las modificaciones realizadas a los datos del extranjero en el RCE
                string datosModif = "";
                string datosMod_edit = "";
                string datoAnterior = "";
                string datoNuevo = "";
                foreach (TramiteInm tram in lTramModifRCEs)
                {
                    // One server call per approved case, then one more lookup per row for
                    // districts, countries and organisations.
                    lModRce = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tram.NumeroTramite);
                    foreach (ModificacionRce modRce in lModRce)
                    {
                        datoAnterior = "";
                        datoNuevo = "";
                        if (modRce.IdDato == "UBIDOM")
                        {
                            List<Ubigeo> lUbigeoAnterior = new List<Ubigeo>();
                            // Only the first district returned is used, and a code that is not
                            // found shows as empty.
                            lUbigeoAnterior = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modRce.DatoAnterior);
                            if ((lUbigeoAnterior == null) || (lUbigeoAnterior.Count == 0))
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = lUbigeoAnterior[0].Nombre;
                            }
                            List<Ubigeo> lUbigeoNuevo = new List<Ubigeo>();
                            lUbigeoNuevo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modRce.DatoNuevo);
                            if ((lUbigeoNuevo == null) || (lUbigeoNuevo.Count == 0))
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = lUbigeoNuevo[0].Nombre;
                            }
                        }
                        if (modRce.IdDato == "NACION")
                        {
                            Pais paisAnterior = new Pais();
                            paisAnterior = Globales.ServicioRemoto.PaisLeer(modRce.DatoAnterior);
                            if (paisAnterior == null)
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = paisAnterior.Nombre;
                            }
                            Pais paisNuevo = new Pais();
                            paisNuevo = Globales.ServicioRemoto.PaisLeer(modRce.DatoNuevo);
                            if (paisNuevo == null)
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = paisNuevo.Nombre;
                            }
                        }
                        // A letter other than C, S, V, D or N leaves the text empty.
                        if (modRce.IdDato == "ESTCIV")
                        {
                            if (modRce.DatoAnterior == "C") { datoAnterior = "CASADO"; }
                            if (modRce.DatoAnterior == "S") { datoAnterior = "SOLTERO"; }
                            if (modRce.DatoAnterior == "V") { datoAnterior = "VIUDO"; }
                            if (modRce.DatoAnterior == "D") { datoAnterior = "DIVORCIADO"; }
                            if (modRce.DatoAnterior == "N") { datoAnterior = "NO DEFINIDO"; }
                            if (modRce.DatoNuevo == "C") { datoNuevo = "CASADO"; }
                            if (modRce.DatoNuevo == "S") { datoNuevo = "SOLTERO"; }
                            if (modRce.DatoNuevo == "V") { datoNuevo = "VIUDO"; }
                            if (modRce.DatoNuevo == "D") { datoNuevo = "DIVORCIADO"; }
                            if (modRce.DatoNuevo == "N") { datoNuevo = "NO DEFINIDO"; }
                        }
                        if (modRce.IdDato == "ORGANI")
                        {
                            Organizacion organizacionAnterior = new Organizacion();
                            // An empty former organisation is looked up as id 0. The change is
                            // made only to the row in this local list.
                            if (modRce.DatoAnterior.Equals(""))
                            {
                                modRce.DatoAnterior = "0";
                                organizacionAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRce.DatoAnterior));
                            }
                            else
                            {
                                organizacionAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRce.DatoAnterior));
                            }
                            if (organizacionAnterior == null)
                            {
                                datoAnterior = "";
                            }
                            else
                            {
                                datoAnterior = organizacionAnterior.Nombre;
                            }
                            Organizacion organizacionNueva = new Organizacion();
                            organizacionNueva = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modRce.DatoNuevo));
                            if (organizacionNueva == null)
                            {
                                datoNuevo = "";
                            }
                            else
                            {
                                datoNuevo = organizacionNueva.Nombre;
                            }
                        }
                        // Here SEXO is compared after Trim, so the stored padded id matches.
                        if (modRce.IdDato.Trim() == "SEXO")
                        {
                            if (modRce.DatoAnterior == "M") { datoAnterior = "MASCULINO"; }
                            if (modRce.DatoAnterior == "F") { datoAnterior = "FEMENINO"; }
                            if (modRce.DatoNuevo == "M") { datoNuevo = "MASCULINO"; }
                            if (modRce.DatoNuevo == "F") { datoNuevo = "FEMENINO"; }
                        }
                        // Any other kind of data is shown as stored, with null shown as empty.
                        if (modRce.IdDato != "NACION" && modRce.IdDato != "UBIDOM" && modRce.IdDato != "ESTCIV"
                          && modRce.IdDato != "ORGANI" && modRce.IdDato.Trim() != "SEXO")
                        {
                            if (modRce.DatoAnterior == null) { datoAnterior = ""; } else { datoAnterior = modRce.DatoAnterior; }
                            if (modRce.DatoNuevo == null) { datoNuevo = ""; } else { datoNuevo = modRce.DatoNuevo; }
                        }

                        // Each row adds four lines (case number, description, old text, new text)
                        // and a dashed separator, in the order the server returns the rows.
                        datosModif = "Trámite: " + modRce.NumeroTramite + "\r\n" +
                          "Descripción: " + modRce.DescDato + "\r\n" +
                          "Dato Anterior: " + datoAnterior + "\r\n" +
                          "Dato Nuevo: " + datoNuevo + "\r\n--------------------\r\n";
                        // The text is appended to what the box already holds. Earlier in the
                        // method the box was cleared, so only this load's history remains.
                        datosMod_edit = lblDetallesRCE.Text + datosModif;
                        lblDetallesRCE.Text = datosMod_edit;
                    }
                }
            }
        }

        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // The null test is on the event's case, while the re-read uses the number of
            // tramiteInmActual.
            if (tramiteInm != null)
            {
                // The case is re-read from the server so the current stage is worked out from
                // fresh data rather than the copy held by the form.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(
                  tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                // The stage list is loaded from the event's case. The stage handed to
                // AprobarEtapas is the one just worked out from the server copy.
                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                // Uses the stage as it was read before approval.
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }

        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(
                  tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                // Finishing stage 22 requires a passing biometric check before anything else is
                // registered.
                if (m_etapaActual.IdEtapa == 22 && m_etapaActual.Estado == "F")
                {
                    if (!mtd_validacion_biometrica(tramiteInmActual.NumeroTramite))
                    {
                        MessageBox.Show("Validacion biometrica Incorrecta", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returns without registering and without changing Cancelar.
                        return;
                    }
                }

                // ValidarNumeroPreImpreso returns true to stop. When it passes, it may already
                // have written the number to the card.
                if (ValidarNumeroPreImpreso(m_etapaActual))
                {
                    Cancelar = true;
                    return;
                }

                UE.CargarEtapas(tramiteInm);
                // Registration runs only after both checks above have passed.
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }

        /// <summary>
        /// Returns true without any fingerprint check when the workstation's dependency does not
        /// have the reader enabled (any value other than 1). With the reader enabled, it fails when
        /// no image is stored under key "F" or when the fingerprint form reports no match.
        /// </summary>
        public bool mtd_validacion_biometrica(string nrotramite)
        {
            bool resultado = false;
            // The flag comes from the workstation's dependency, not from the case's dependency.
            int habilita_lect_biometrica = Globales.ServicioRemoto.DependenciaHabilitaLecBio(Globales.EstacionActual.IdDependencia);

            if (habilita_lect_biometrica == 1)
            {
                // The person is read again from the server rather than taken from Beneficiario.
                Persona beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);

                // Images are looked up by person id, former code and nationality, and only the one
                // under "F" is used.
                Dictionary<string, byte[]> lhuellas = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(beneficiario.IdPersona, beneficiario.CodAnterior, beneficiario.IdPaisNacionalidad);
                if (lhuellas.ContainsKey("F"))
                {
                    var huellaFoto = lhuellas["F"];

                    // Only the "F" image is passed to the fingerprint form; the rest of the
                    // dictionary is dropped here.
                    lhuellas.Clear();
                    lhuellas = null;

                    FrmValidarHuellasEntregaCE frm_valida_huellas = new FrmValidarHuellasEntregaCE(beneficiario.IdPersona.ToString(), huellaFoto, tramiteInmActual, 1, beneficiario);
                    // The fingerprint form is modal, so execution waits for it to close and then
                    // reads match_huella.
                    frm_valida_huellas.ShowDialog();

                    if (!frm_valida_huellas.match_huella)
                    {
                        return false;
                    }
                    resultado = true;
                }
            }
            else
            {
                resultado = true;
            }
            if (resultado) { return true; }
            return resultado;//falso
        }

        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            // Only the case reference changes here. The person, stage and grid are not reloaded.
            this.tramiteInmActual = tramiteInm;
        }

        /// <summary>
        /// A person who fails validation locks the stages and the case controls. The beneficiary
        /// control stays active so another person can be chosen.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona,
          Extranjero extranjero, ref bool Cancelar)
        {
            // The person must become Beneficiario first, because CargarDatosCarExt finds the card
            // through it.
            Beneficiario = persona;
            // The card fields are cleared first so that a person with no card shows blanks rather
            // than the previous person's dates.
            Funciones.LimpiarControles(grupoDatosCE, true, false, true);
            CargarDatosCarExt(Beneficiario.IdPersona);
            // Cancelar is never set, so the change of person always stands, and only the controls
            // are locked or unlocked.
            if (!UB.ValidarPersona())
            {
                UE.ControlEtapaModoLectura(true);
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(true);
            }
            else
            {
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
            }
        }

        /// <summary>
        /// The reception stage skips the person checks. Every other stage needs a current card and
        /// a resident or immigrant status.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual,
          int tipoTramite, ref bool Cancelar)
        {
            // For example, when the stage being registered is the reception stage, the person and
            // card checks are skipped and only the modification-stage and biometric steps below
            // run.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                // This also refreshes v_carnetExtranjeria from the server.
                if (!ValidarPersonaCE())
                {
                    Cancelar = true;
                    return;
                }

                if (!validaDatosExpediente())
                {
                    Cancelar = true;
                    return;
                }

                UB.CargarEtapa(etapaActual);
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
                    && etapaActual.Estado == "F")
                {
                    // The checks above have already returned if they failed. For the finished
                    // association stage, Cancelar is set to false explicitly.
                    Cancelar = false;
                }
            }

            // When the data-modification stage finishes, the pre-print record must be written; if
            // that fails, the stage registration is cancelled.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"])
                && etapaActual.Estado == "F")
            {
                if (!GrabarPreImpresionCE())
                {
                    Cancelar = true;
                    return;
                }
            }
            // Reached only when nothing above cancelled.
            BloquarDatosObservados_3_Obs();
        }

        /// <summary>
        /// Checks run in this order: person linked, card exists, migratory status type, residence
        /// expiry date, status active (only while linking), and not still printing. A case with no
        /// person closes the whole form.
        /// </summary>
        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual,
          int tipoTramite, ref bool Cancelar)
        {
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                // The form is closed from inside the stages control's event, and the return stops
                // the remaining checks.
                this.Close();
                return;
            }

            if (!ValidarPersonaCE())
            {
                Cancelar = true;
                return;
            }

            if (!validaDatosExpediente())
            {
                Cancelar = true;
                return;
            }

            //VALIDACION FECHA VCTO. RESIDENCIA
            if (!ValidarPersonaFVR())
            {
                Cancelar = true;
                return;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
              && etapaActual.Estado == "I")
            {
                // Whether the status is active is checked only while the association stage is in
                // progress.
                if (!ValidaCalMigActiva())
                {
                    MessageBox.Show(
                      "La Calidad Migartoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                    return;
                }
            }

            // The printing stage cannot be approved while it is still in progress, whatever the
            // print records say.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
              && etapaActual.Estado == "I")
            {
                MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cancelar = true;
                return;
            }
            BloquarDatosObservados_3_Obs();
        }

        /// <summary>
        /// Runs after a stage has been approved. When the data-modification stage finishes, the
        /// passport number from any NROPAS change is written to the person's documents, but only if
        /// the server then reports the case as "A".
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm,
          EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // UB gets the approved stage before anything else.
            UB.CargarEtapa(etapaActual);
            string numPasaporte = "";
            bool encontroPasaporte = false;

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
              && etapaActual.Estado == "F")
            {
                // Once association is finished, the beneficiary link is closed.
                UB.HabilitaAsocBen(false);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"])
                && etapaActual.Estado == "F") // finaliza etapa
            {
                List<ModificacionRce> lModRce =
                  new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));

                bool datoPasaporteModificado = false;

                if (lModRce.Count > 0)
                {
                    // If several NROPAS rows exist, the last one in the list wins, because
                    // numPasaporte is overwritten on each match.
                    foreach (ModificacionRce modRce in lModRce)
                    {
                        if (modRce.IdDato == "NROPAS")
                        {
                            datoPasaporteModificado = true;
                            numPasaporte = modRce.DatoNuevo;
                        }
                    }
                }


                if (datoPasaporteModificado)
                {

                    List<DocPersona> lDocPersona =
                      Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramiteInmActual.IdPersona);

                    if (lDocPersona.Count > 0)
                    {
                        foreach (DocPersona docPersona in lDocPersona)
                        {
                            // Every existing PAS document is rewritten with its own number and
                            // false as the last argument. encontroPasaporte records whether one of
                            // them already has the new number.
                            if (docPersona.IdDocumento == "PAS")
                            {
                                Globales.ServicioRemoto.DocumentoPersonaActualizarNum(
                                  tramiteInmActual.IdPersona, "PAS", docPersona.Numero, docPersona.Numero, false);

                                if (docPersona.Numero == numPasaporte)
                                {
                                    encontroPasaporte = true;
                                }
                            }
                        }
                    }
                }
                // After the modification stage finishes, the edit group is locked again, whether
                // or not a passport changed.
                ModoLecturaGrupoModificacionDatos(true);

                Cancelar = false;
            }

            // The case state is re-read from the server, because approving this stage may have
            // moved the whole case to "A". numPasaporte is only non-empty when the modification
            // stage finished in this same call.
            TramiteInm t_inm = Globales.ServicioRemoto.TramiteInmLeer(
              tramiteInmActual.NumeroTramite, false);

            // For example, the modification stage finishes with an NROPAS row whose new value
            // matches no PAS document. If the server now reports "A", a new PAS document is
            // registered and then the identity document is set to that number.
            if (t_inm.EstadoActual == "A")
            {
                if (numPasaporte != null && numPasaporte != "")
                {
                    // A new PAS document is registered only when none had the new number;
                    // otherwise the existing one is updated with true. Either way the person's
                    // identity document is then set to the new number.
                    if (!encontroPasaporte)
                    {
                        Globales.ServicioRemoto.DocumentoRegistrar(tramiteInmActual.IdPersona, "PAS",
                          numPasaporte.Trim(), true);
                    }

                    if (encontroPasaporte)
                    {
                        Globales.ServicioRemoto.DocumentoPersonaActualizarNum(
                          tramiteInmActual.IdPersona, "PAS", numPasaporte.Trim(),
                          numPasaporte.Trim(), true);
                    }

                    Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(
                      tramiteInmActual.IdPersona, "PAS", numPasaporte.Trim());
                }

                // Once the case is approved, stages and payments become read-only on this screen.
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }
            BloquarDatosObservados_3_Obs();
        }

        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // Registering the association stage in progress reopens the beneficiary link and sends
            // the user back to the first tab.
            if (etapaActual.IdEtapa ==
              Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
              && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(true);
                tabModRCE.SelectedIndex = 0;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"])
                && etapaActual.Estado == "I")
            {
                // Opens the edit group and switches to the first tab so that changes can be
                // entered right away.
                ModoLecturaGrupoModificacionDatos(false);
                tabModRCE.SelectedIndex = 0;
                Cancelar = false;
            }
            BloquarDatosObservados_3_Obs();
        }

        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            // Everything below sets the controls to read-only, and nothing in this method unlocks
            // them.
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UT.ActivarControlesporEstado(false);
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);

            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }

        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // UP answers from the payments loaded into it, which the stages tab loads together
            // with the stages.
            if (!UP.PagosTotalIngresados())
            {
                Cancelar = true;
            }
        }

        private void CargarDatosCarExt(Guid IdPersona)
        {
            string ultCarnet = UltimoCarnet();
            if (ultCarnet != "")
            {
                // Reads the full card record for the number UltimoCarnet returned.
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(ultCarnet);
            }
            else
            {
                v_carnetExtranjeria = null;
            }

            // When no card is found, the fields keep whatever they showed. UB_UsuarioCambiado
            // clears them before calling.
            if (v_carnetExtranjeria != null)
            {
                ctlNumCE.Text = v_carnetExtranjeria.NumeroCarnet;
                // Dates go through Convert.ToString into a 00/00/0000 mask, so the current
                // culture's date format decides how they fit the mask.
                ctlFecExp.Text = Convert.ToString(v_carnetExtranjeria.FechaEmision);
                ctlFecCad.Text = Convert.ToString(v_carnetExtranjeria.FechaCaducidad);
                DateTime? fVencRes = v_carnetExtranjeria.FechaVencRes;
                if (fVencRes != null) { ctlFecVctoRes.Text = Convert.ToString(v_carnetExtranjeria.FechaVencRes); }
                else if (v_carnetExtranjeria.FechaVencRes == null) { ctlFecVctoRes.Text = ""; }
                ctlFecInscrip.Text = Convert.ToString(v_carnetExtranjeria.FechaInscripcion);
            }
        }

        /// <summary>
        /// Fails when the code is empty or when TextChanged found no country for it, which leaves
        /// the description empty.
        /// </summary>
        private bool ValidaPais()
        {
            // For example, "XYZ" with no match leaves ctlDetNuevo empty, so the second test
            // rejects it.
            if (ctlNuevaNac.Text.Trim() == "" || (ctlNuevaNac.Text != "" && ctlDetNuevo.Text == ""))
            {
                MessageBox.Show("Ingrese el País correctamente", "Información",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNuevoValor.Text = "";
                ctlNuevoValor.Focus();
                return false;
            }
            else { return true; }
        }

        /// <summary>
        /// The mask's blank text "  /  /" counts as no date entered and is rejected with its own
        /// message. A parsed date must be in 1900 or later and strictly before today, so today's
        /// date is rejected.
        /// </summary>
        private bool ValidaNuevaFecNac()
        {
            if (ctlNuevaFecNac.Text != "  /  /")
            {
                DateTime fechacomp;
                // TryParse uses the current culture, so whether "13/02/1990" parses depends on
                // that culture's day and month order.
                bool resultado = DateTime.TryParse(ctlNuevaFecNac.Text, out fechacomp);

                if (!resultado)
                {
                    MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaFecNac.Focus();
                    return false;
                }

                DateTime fecha = DateTime.Parse(ctlNuevaFecNac.Text);
                // For example, a year of 1899 fails the first test, and today's own date fails the
                // second.
                if (((fecha.Year < 1900) || (DateTime.Parse(ctlNuevaFecNac.Text).Date >= DateTime.Today)))
                {
                    MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNuevaFecNac.Focus();
                    return false;
                }
                else { return true; }
            }
            else if (ctlNuevaFecNac.Text == "  /  /")
            {
                MessageBox.Show("Ingrese la nueva fecha", "Información",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Reached only for the blank mask. A valid date has already returned true.
            return false;
        }

        #endregion

        #region " Metodos "

        /// <summary>
        /// When the case already has attachments of kind 2, only the NUDOVI and TIDOVI items can be
        /// modified. A form opened without a case number passes null here.
        /// </summary>
        private void cargarDatoMod()
        {
            List<DocumentoAdjunto> lDocAdjunto =
              Globales.ServicioRemoto.ListarDocuAdjTramiteSinRequisito(2, numTramite);
            if (lDocAdjunto.Count == 0)
            {
                colDatoMod = Globales.ServicioRemoto.DatoRceListar();
                // DataSource is bound before DisplayMember and ValueMember, so a selection change
                // raised by the binding sees the IdDato members set in InitializeComponent.
                cmbDatoMod.DataSource = colDatoMod;
                cmbDatoMod.DisplayMember = "Descripcion";
                cmbDatoMod.ValueMember = "IdDato";
                cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            else
            {
                List<DatoRce> lDatoRce = new List<DatoRce>();
                colDatoMod = Globales.ServicioRemoto.DatoRceListar();
                foreach (DatoRce dato in colDatoMod)
                {
                    if (dato.IdDato == "NUDOVI" || dato.IdDato == "TIDOVI")
                    {
                        lDatoRce.Add(dato);
                    }
                }
                // Empties the list the service returned before the field is pointed at the
                // filtered copy.
                colDatoMod.Clear();
                colDatoMod = lDatoRce;
                cmbDatoMod.DataSource = colDatoMod;
                cmbDatoMod.DisplayMember = "Descripcion";
                cmbDatoMod.ValueMember = "IdDato";
                cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        private void cargarEstadoCivil()
        {
            // Copies the cached master values into a new list, so the combo gets a list of its own
            // to bind to.
            colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
            cmbEstadoCivil.DataSource = colEstadoCivil;
            cmbEstadoCivil.DisplayMember = "Descripcion";
            cmbEstadoCivil.ValueMember = "IdEstadoCivil";
            cmbEstadoCivil.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Only active countries are offered, sorted by IdPais.
        /// </summary>
        private void CargarPaises()
        {
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
            MemberMatch<Pais> matcher = new MemberMatch<Pais>();
            matcher.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            matcher.UnionType = TipoUnion.All;
            m_colPaises = m_colPaises.FindAll(matcher.Match);

            MemberComparer<Pais> pComparer = new MemberComparer<Pais>();
            pComparer.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            // The sorted list is what the F12 picker shows, in code order.
            m_colPaises.Sort(pComparer);
}
        private void CargarGridDatosMod()
        {
            try
            {
                // tramiteInmActual is read inside the try, so with no case loaded the exception is
                // reported through SimException.
                List<ModificacionRce> LModRce =
                  new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite));

                DatosModbindingSource.DataSource = LModRce;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Records one data change for the current case. The new value comes from whichever input
        /// control matches the chosen IdDato. The old value is read from the foreigner's table and
        /// column named by the matching DatoRce.
        /// </summary>
        private void AgregarCambio()
        {
            String tabla = "";
            String campo = "";
            String nuevo_valor = "";
            String antiguo_valor = "";
            lblF12.Visible = false;

            ModificacionRce m_DatoRce = new ModificacionRce();
            ModificacionRce m_ModRce = new ModificacionRce();
            InscripcionRce m_InsRce = new InscripcionRce();
            Extranjero m_beneficiario = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
            Pais paisExtranjero = Globales.ServicioRemoto.PaisLeer(Beneficiario.IdPaisNacionalidad);
            // Datos desde Expediente

            int calidad = Beneficiario.IdCalidad;
            // For example, a refugee aged 20 gets m_fechaActual + 5 years, a refugee aged 17 gets
            // + 3 years, and any other status gets + 4 years.
            if (calidad == (int)CalidadMigratoriaIMN.REFUGIADO_COMO_NO_DOMICILIADO)
            {
                int miedad = 0;
                miedad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, m_fechaActual.Date);
                if (miedad >= 18)
                {
                    m_InsRce.FechaCaducidad = ((DateTime)(m_fechaActual)).AddYears(5);
                }
                else
                {
                    m_InsRce.FechaCaducidad = ((DateTime)(m_fechaActual)).AddYears(3);
                }
            }
            else
            {
                m_InsRce.FechaCaducidad = ((DateTime)(m_fechaActual)).AddYears(4);
            }

            if (cmbDatoMod.Tag != null)
            {
                if (cmbDatoMod.Tag.ToString() == "SEXO  ")
                {
                    if (rdbSexMas.Checked) { nuevo_valor = "M"; }
                    else if (rdbSexFem.Checked) { nuevo_valor = "F"; }
                }
                else if (cmbDatoMod.Tag.ToString() == "ESTCIV")
                {
                    // The selected item comes first, and Tag is used only when nothing is
                    // selected.
                    if (cmbEstadoCivil.SelectedValue != null) { nuevo_valor = cmbEstadoCivil.SelectedValue.ToString(); }
                    else if (cmbEstadoCivil.Tag != null) { nuevo_valor = cmbEstadoCivil.Tag.ToString(); }
                }
                else if (cmbDatoMod.Tag.ToString() == "FECNAC")
                {
                    // Stops with a message before any server write.
                    if (!ValidaNuevaFecNac()) { return; }
                    nuevo_valor = ctlNuevaFecNac.Text;
                }
                else if (cmbDatoMod.Tag.ToString() == "NACION")
                {
                    lblF12.Visible = true;
                    if (!ValidaPais()) { return; }
                    nuevo_valor = ctlNuevaNac.Text;
                }
                else if (ctlNuevoValor.Text != "")
                {
                    nuevo_valor = ctlNuevoValor.Text;
                }
                else
                {
                    MessageBox.Show("Ingrese el nuevo dato a modificar", "Error",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                try
                {
                    // If no DatoRce matches the Tag, tabla and campo stay empty and the old value
                    // is read with empty names.
                    foreach (DatoRce datoRce in colDatoMod)
                    {
                        if (cmbDatoMod.Tag.ToString() == datoRce.IdDato)
                        {

                            tabla = datoRce.NombreTabla;
                            campo = datoRce.NombreCampo;
                            antiguo_valor =
                              Globales.ServicioRemoto.ExtranjeroLeerDatoRce(Beneficiario.IdPersona, tabla, campo);
                            break;
                        }

                    }
                    m_DatoRce.NumeroTramite = tramiteInmActual.NumeroTramite;
                    m_DatoRce.DatoNuevo = nuevo_valor;
                    m_DatoRce.DatoAnterior = antiguo_valor;
                    m_DatoRce.NombreCampo = campo;
                    m_DatoRce.NombreTabla = tabla;
                    // The stored IdDato is the combo's Tag, so it carries the same padding as the
                    // server list, for example "SEXO  ".
                    m_DatoRce.IdDato = cmbDatoMod.Tag.ToString();

                    // There is at most one row per case and IdDato. If a row already exists, it is
                    // replaced with the new value and the server is given the stored row as well.
                    if (Globales.ServicioRemoto.ModificacionRceExiste(tramiteInmActual.NumeroTramite, m_DatoRce.IdDato))
                    {
                        List<ModificacionRce> dato =
                          Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteInmActual.NumeroTramite);
                        foreach (ModificacionRce datosRce in dato)
                        {
                            if (m_DatoRce.IdDato == datosRce.IdDato)
                            {
                                m_ModRce.DatoAnterior = datosRce.DatoAnterior;
                                m_ModRce.DatoNuevo = datosRce.DatoNuevo;
                                m_ModRce.DescDato = datosRce.DescDato;
                                m_ModRce.IdDato = datosRce.IdDato;
                                m_ModRce.NombreCampo = datosRce.NombreCampo;
                                m_ModRce.NombreTabla = datosRce.NombreTabla;
                                m_ModRce.NumeroTramite = datosRce.NumeroTramite;
                                // The first argument carries the new values and the second is the
                                // stored row as it was read back.
                                Globales.ServicioRemoto.ModificacionRceModificar(m_DatoRce, m_ModRce);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // First change of this kind for the case: a new row is registered.
                        Globales.ServicioRemoto.ModificacionRceRegistrar(m_DatoRce);
                    }

                    // Reloads the grid so that the added or replaced row appears.
                    CargarGridDatosMod();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        private void LimpiarDatoRetirado()
        {
            // Clears the inputs after a removal. The combo choice and its Tag are kept.
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";
            ctlDetNuevo.Text = "";
        }

        private void ActualizarTramite()
        {
            // Re-reads the case, then runs the whole UT_TramiteCargado load as if UT had raised
            // it, passing UT as the sender.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            // The stage is worked out here and again inside UT_TramiteCargado, which makes two
            // calls to UE.
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
            UT.CargarEtapas(tramiteInmActual);
        }

        /// <summary>
        /// The value inputs sit on top of one another at the same spot. Each branch hides the
        /// others, shows one and brings it to the front, so the later visibility settings are what
        /// count.
        /// </summary>
        private void MostrarControlesDatosMod()
        {
            string valor = "";

            // Each call first wipes the value inputs, so switching to another kind of data
            // discards anything typed.
            ctlDetNuevo.Text = "";
            ctlNuevoValor.Text = "";
            ctlNuevaFecNac.Text = "";
            ctlNuevaNac.Text = "";
            ctlNuevoValor.ReadOnly = false;
            cmdEntidad.Visible = false;
            cmdVerEntidad.Visible = false;
            cmdUbigeo.Visible = false;
            lblF12.Visible = false;
            lblTipoDoc.Visible = false;
            cbTipDoc.Visible = false;
            ctlNuevoValor.Enabled = true;

            // The IdDato comes from SelectedValue after a list change, or from Tag after typed
            // text was validated. If both flags are set, Tag wins.
            if (indexChanged)
            {
                valor = cmbDatoMod.SelectedValue.ToString();
                indexChanged = false;
            }

            if (validating)
            {
                valor = cmbDatoMod.Tag.ToString();
                validating = false;
            }

            if (valor == "FECNAC")
            {
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevoValor.SendToBack();
                this.ctlNuevaNac.SendToBack();
                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;
                ctlNuevaFecNac.BringToFront();
                ctlNuevaFecNac.Visible = true;
                // Every branch calls Focus on ctlNuevoValor and then on ctlNuevaNac. The later
                // call decides where focus lands when that control can take it.
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "ORGANI")
            {
                this.ctlNuevaFecNac.SendToBack();
                this.ctlNuevaNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.cmdUbigeo.SendToBack();
                cmbEstadoCivil.Visible = false;
                ctlNuevaNac.Visible = false;
                ctlNuevaFecNac.Visible = false;
                ctlNuevoValor.Visible = true;
                cmdEntidad.Visible = true;
                cmdVerEntidad.Visible = true;
                // ORGANI and UBIDOM make the text box read-only, so the value can only come from
                // the Entidad or Ubigeo dialog.
                ctlNuevoValor.ReadOnly = true;
                ctlNuevoValor.BringToFront();
                cmdEntidad.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "SEXO  ")
            {
                this.ctlNuevaFecNac.SendToBack();
                this.ctlNuevoValor.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevaFecNac.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                rdbSexMas.Visible = true;
                rdbSexFem.Visible = true;
                rdbSexMas.BringToFront();
                rdbSexFem.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "ESTCIV")
            {
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevoValor.SendToBack();
                this.ctlNuevaFecNac.SendToBack();
                this.ctlNuevaNac.SendToBack();
                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaFecNac.Visible = false;
                ctlNuevaNac.Visible = false;
                cmbEstadoCivil.Visible = true;
                cmbEstadoCivil.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "NACION")
            {
                lblF12.Visible = true;
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevoValor.SendToBack();
                this.ctlNuevaFecNac.SendToBack();
                this.cmbEstadoCivil.SendToBack();
                this.ctlNuevaNac.BringToFront();
                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = true;
                ctlNuevaNac.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "CIUNAC")
            {
                // MaxLength is set only in some branches; the limit from an earlier choice stays
                // on branches that do not set it.
                ctlNuevoValor.MaxLength = 50;
                this.ctlNuevaFecNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "UBIDOM")
            {
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevoValor.SendToBack();
                this.ctlNuevaFecNac.SendToBack();
                this.ctlNuevaNac.SendToBack();
                cmbEstadoCivil.SendToBack();
                cmdEntidad.SendToBack();
                rdbSexMas.Visible = false;
                rdbSexFem.Visible = false;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Visible = false;
                ctlNuevaNac.Visible = false;
                ctlNuevoValor.Visible = true;
                cmdUbigeo.Visible = true;
                ctlNuevoValor.ReadOnly = true;
                ctlNuevoValor.BringToFront();
                cmdUbigeo.BringToFront();
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "DOMICI")
            {
                ctlNuevoValor.MaxLength = 100;
                this.ctlNuevaFecNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "NROPAS")
            {
                // For example, choosing NROPAS allows 25 characters, and choosing a kind handled
                // by the final else afterwards sets the limit to 40.
                ctlNuevoValor.MaxLength = 25;
                this.ctlNuevaFecNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else if (valor == "TIDOVI")
            {
                // TIDOVI disables the text box and shows the type picker.
                // cbTipDoc_SelectedIndexChanged copies the picker's choice into ctlNuevoValor.
                lblTipoDoc.Visible = true;
                cbTipDoc.Visible = true;
                ctlNuevoValor.Enabled = false;
                ctlNuevoValor.MaxLength = 40;
                this.ctlNuevaFecNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
            else
            {
                ctlNuevoValor.MaxLength = 40;
                this.ctlNuevaFecNac.SendToBack();
                this.rdbSexMas.SendToBack();
                this.rdbSexFem.SendToBack();
                this.ctlNuevaNac.SendToBack();
                ctlNuevoValor.BringToFront();
                ctlNuevoValor.Visible = true;
                ctlNuevaFecNac.Visible = false;
                cmbEstadoCivil.Visible = false;
                ctlNuevoValor.Focus();
                ctlNuevaNac.Focus();
            }
        }

        /// <summary>
        /// Returns the number of the first card in the list the service gives back. It returns ""
        /// when there is no beneficiary or the person has no card.
        /// </summary>
        private string UltimoCarnet()
        {
            string ultimoCarnet = "";
            if (Beneficiario != null)
            {
                // The loop returns on the first item, so the service's ordering alone decides
                // which card counts as the latest.
                List<CarnetExtranjeria> documentos =
                  Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);

                if (documentos.Count > 0)
                {
                    foreach (CarnetExtranjeria dCarnet in documentos)
                    {
                        ultimoCarnet = dCarnet.NumeroCarnet;
                        return ultimoCarnet;
                    }
                }
            }
            return ultimoCarnet;
        }

        private void ValidarPersona()
        {
            // Refreshes the card when one exists, then runs the status check without using its
            // result.
            if (Beneficiario != null)
            {
                string ultimocarnet = UltimoCarnet();
                if (ultimocarnet != "") { v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(ultimocarnet); }
                ValidarPersonaCM();
            }
        }

        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private bool ValidarPersonaCE()
        {
            // The card is read again on every call, and v_carnetExtranjeria becomes null when the
            // person has none.
            string ultimoacarnet = UltimoCarnet();
            if (ultimoacarnet != "") { v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(ultimoacarnet); }
            else { v_carnetExtranjeria = null; }
            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado." +
                  "\nBeneficiario debe contar con C.E. para realizar este trámite",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only statuses whose master type is "R" or "I" may do this procedure. Any other type, or
        /// a missing beneficiary, shows a message and returns false.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                // Both tests read the same entry of the cached status master, found by IdCalidad.
                if ((Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "R") ||
                  (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "I"))
                {
                    return true;
                }

                // Reached for a beneficiary whose status type is neither "R" nor "I".
                MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        private bool ValidarPersonaFCE()
        {
            if (Beneficiario != null)
            {
                string ultimoacarnet = UltimoCarnet();
                if (ultimoacarnet != "") { v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(ultimoacarnet); }
                if (v_carnetExtranjeria != null)
                {
                    // The expiry is parsed from the text box, not from v_carnetExtranjeria, so
                    // CargarDatosCarExt must have filled ctlFecCad.
                    DateTime fecha = DateTime.Parse(ctlFecCad.Text);
                    // For example, an expiry of today passes and yesterday's date fails.
                    if (fecha.Date >= DateTime.Today) { return true; }
                    else if (DateTime.Parse(ctlFecCad.Text).Date <= DateTime.Today)
                    {
                        MessageBox.Show("Se encuentra vencido el C.E. ",
                          "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                if (v_carnetExtranjeria == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente Ingresado. Beneficiario debe contar con Carnet de Extranjeria para realizar este trámite",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return false;
        }

        /// <summary>
        /// A blank residence expiry date passes, and a date equal to today also passes. It fails
        /// when there is no card or the date is in the past.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                string ultimocarnet = UltimoCarnet();
                if (ultimocarnet != "") { v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(ultimocarnet); }
                if (v_carnetExtranjeria != null)
                {
                    if (ctlFecVctoRes.Text != "  /  /")
                    {
                        // The date is parsed from the text box that CargarDatosCarExt filled, not
                        // from the card object.
                        DateTime fecha = DateTime.Parse(ctlFecVctoRes.Text);
                        if (fecha.Date >= DateTime.Today) { return true; }
                        else if (DateTime.Parse(ctlFecVctoRes.Text).Date <= DateTime.Today)
                        {
                            MessageBox.Show("Se encuentra vencida la fecha de Residencia ",
                              "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    else { return true; }
                }
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // With a beneficiary but no card, the method ends here with false and no message of
            // its own.
            return false;
        }

        /// <summary>
        /// Only the migratory status check runs here.
        /// </summary>
        private bool validaDatosExpediente()
        {
            // Verificar Tipo Calidad Migratoria
            if (!ValidarPersonaCM()) { return false; }
            return true;

        }

        /// <summary>
        /// true puts the whole data-modification group in read-only mode; false opens it for
        /// editing.
        /// </summary>
        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {
            // Text inputs use ReadOnly, which keeps their contents visible. The combos, buttons
            // and radio buttons use Enabled.
            cmbDatoMod.Enabled = !estado;
            ctlNuevoValor.ReadOnly = estado;
            cmbEstadoCivil.Enabled = !estado;
            ctlNuevaFecNac.ReadOnly = estado;
            cmbAgregar.Enabled = !estado;
            cmbQuitar.Enabled = !estado;
            cmdVerEntidad.Enabled = !estado;
            cmdUbigeo.Enabled = !estado;
            cmdEntidad.Enabled = !estado;
            rdbSexFem.Enabled = !estado;
            rdbSexMas.Enabled = !estado;
        }

        private bool ValidarImpresion()
        {
            // An empty list of print records for the case, under the "C" and "I" filters, means
            // the card has not been printed.
            List<ImpresionRce> lImpresion =
              Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", tramiteInmActual.NumeroTramite);

            if (lImpresion.Count == 0)
            {
                MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.",
                  "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private bool ValidaCalMigActiva()
        {
            bool activo = false;
            // Returns the master's Activo flag for the beneficiary's status, so Beneficiario must
            // be set.
            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                activo = true;
            }
            else if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == false)
            {
                activo = false;
            }
            return activo;
        }

        /// <summary>
        /// Column 4 is the hidden IdDato column, following the AddRange order: Dato, Dato Nuevo,
        /// Dato Anterior, NumeroTramite, IdDato. TIFAMI opens the family list; any other id opens
        /// its requirement PDF.
        /// </summary>
        private void dgvDatosMod_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDatosMod.RowCount == 0) { return; }
            string sIdDato = "";
            if (dgvDatosMod.Columns[e.ColumnIndex].Name == "Visualizar")
            {
                // The cell is read by index 4, so reordering the columns in AddRange changes which
                // value is read here.
                sIdDato = dgvDatosMod[4, e.RowIndex].Value.ToString();
                if (sIdDato != "TIFAMI")
                {
                    if (sIdDato != "") { MostrarPDF(sIdDato); }
                }
                else
                {
                    FrmListarFamiliarModRCE frmListFamAceptModRCE = new FrmListarFamiliarModRCE(tramiteInmActual.NumeroTramite);
                    // This form opens modeless with Show, unlike the other dialogs on this screen.
                    frmListFamAceptModRCE.Show();
                }
            }
        }

        /// <summary>
        /// The PDF is written to the temp folder as "&lt;IdDato&gt;.pdf", replacing any earlier
        /// copy. abierto is true only during the write. So a failure while writing a file that
        /// already exists is reported as the document being open, and any other failure goes to
        /// SimException.
        /// </summary>
        private void MostrarPDF(string sIdDato)
        {
            bool abierto = false;
            string newFile = "";

            try
            {
                // Asks for the requirement document with code "01" for this case and IdDato.
                byte[] documentoPdf =
                  Globales.ServicioRemoto.DevuelveDocumentoRequisito("01", tramiteInmActual.NumeroTramite, sIdDato);

                if (documentoPdf != null)
                {
                    newFile = sIdDato + ".pdf";
                    string carpetaTemporal = System.IO.Path.GetTempPath();
                    newFile = System.IO.Path.Combine(carpetaTemporal, newFile);
                    abierto = true;
                    System.IO.File.WriteAllBytes(newFile, documentoPdf);
                    abierto = false;
                    // Process.Start opens the file with the program associated with .pdf.
                    System.Diagnostics.Process.Start(newFile);
                }
                else
                {
                    MessageBox.Show("No se encontró documento asociado.",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                if (System.IO.File.Exists(newFile) && (abierto != false))
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Only renewal cases are looked up. The result is null for other types and when no card is
        /// delivered, printed and not cancelled.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            if (tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
            {
                TramiteInm trInm = new TramiteInm();
                List<CarnetExtranjeria> lCarnetEx =
                  Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (lCarnetEx.Count != 0)
                {
                    foreach (CarnetExtranjeria carnetEx in lCarnetEx)
                    {
                        // Only the first card that passes all three tests is used, with cards in
                        // the order the service returns them.
                        if (carnetEx.Entregado && !carnetEx.Anulado && carnetEx.Impreso)
                        {
                            trInm = Globales.ServicioRemoto.TramiteInmLeer(carnetEx.NumeroTramite, true);
                            tramite = trInm;
                            return tramite;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the pre-print record from the previous card's RCE inscription plus the fields of
        /// the current case. NumeroTramite takes the card's case number, and NumTramiteDup keeps
        /// the renewal case number. Returns false, and the caller cancels, when there is no card,
        /// no inscription or a service error.
        /// </summary>
        private bool GrabarPreImpresionCE()
        {
            CarnetExtranjeria carnet;
            InscripcionRce iNRce = new InscripcionRce();
            Tramite trTemp;
            TramiteInm tramite_inm, tramite_inmCE;
            InscripcionRce preImpresion = new InscripcionRce();
            // The expiry below counts from this fresh server date, not from m_fechaActual.
            DateTime fecha = Globales.ServicioRemoto.FechaActual();
            try
            {
                carnet =
                  Globales.ServicioRemoto.CarnetExtranjeriaLeerTramite(tramiteInmActual.IdPersona);
                // With no card the method returns false without a message, and the caller cancels
                // the stage.
                if (carnet == null) { return false; }
                trTemp = Globales.ServicioRemoto.TramiteLeer(carnet.NumeroTramite);
                // When the card's case has no cancellation reason, the server is asked to update
                // it before the record is built.
                if (trTemp.IdMotivoCancelacion == null)
                {
                    Globales.ServicioRemoto.TramiteActualizarMotivoCancelacion(carnet.NumeroTramite);
                }
                trTemp = null;
                // Card cases of type 62 read the inscription by case number; all others use
                // InscripcionRceLeerTramite.
                if (carnet.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && carnet.IdTipoTramite != null)
                {
                    iNRce = Globales.ServicioRemoto.InscripcionRceLeer(carnet.NumeroTramite, false);
                }
                else
                {
                    iNRce = Globales.ServicioRemoto.InscripcionRceLeerTramite(carnet.NumeroTramite, false);
                }

                if (iNRce == null && iNRce == null)
                {
                    MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                tramite_inm =
                    Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                // tr_carne is the case behind the first card that is delivered, printed and not
                // cancelled. It is null when no such card exists.
                var tr_carne = RetornaTramiteCarnet(tramite_inm);
                var tr_temp = RetornaTramiteCarnet(tramite_inm);
                if (tr_carne == null)
                {
                    MessageBox.Show("No se encontró un C.E. entregado e impreso para la persona.",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                tramite_inmCE =
                  Globales.ServicioRemoto.TramiteInmLeer(tr_carne.NumeroTramite, true);

                // These fields come from the earlier RCE inscription.
                preImpresion.Anulado = iNRce.Anulado;
                preImpresion.FechaInicio = iNRce.FechaInicio;
                preImpresion.FechaVencRes = iNRce.FechaVencRes;
                preImpresion.IdInscripcion = iNRce.IdInscripcion;
                preImpresion.TipoInicio = iNRce.TipoInicio;

                // The previous card's number goes into the record.
                preImpresion.NroCarnetAnterior = carnet.NumeroCarnet;

                // The expiry date counts from the server date. A refugee of 18 or over gets + 5
                // years, a younger refugee + 3 years, and every other status + 4 years. For
                // example, a refugee aged 17 gets server date + 3 years.
                int calidad = Beneficiario.IdCalidad;
                if (calidad == (int)CalidadMigratoriaIMN.REFUGIADO_COMO_NO_DOMICILIADO)
                {
                    int miedad = 0;
                    miedad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, fecha.Date);
                    if (miedad >= 18)
                    {
                        preImpresion.FechaCaducidad = ((DateTime)(fecha)).AddYears(5);
                    }
                    else
                    {
                        preImpresion.FechaCaducidad = ((DateTime)(fecha)).AddYears(3);
                    }
                }
                else
                {
                    preImpresion.FechaCaducidad = ((DateTime)(fecha)).AddYears(4);
                }

                // The remaining fields are copied one by one from the current renewal case.
                preImpresion.Automatico = tramiteInmActual.Automatico;
                preImpresion.Cancelado = tramiteInmActual.Cancelado;
                preImpresion.Completo = tramiteInmActual.Completo;
                preImpresion.Culminado = tramiteInmActual.Culminado;
                preImpresion.Torbeto = tramiteInmActual.Torbeto;
                preImpresion.Errado = tramiteInmActual.Errado;
                preImpresion.EstadoActual = tramiteInmActual.EstadoActual;
                preImpresion.EtapaTramite = tramiteInmActual.EtapaTramite;
                preImpresion.FechaDocSalida = tramiteInmActual.FechaDocSalida;
                preImpresion.FechaFin = tramiteInmActual.FechaFin;
                preImpresion.FechaHora = tramiteInmActual.FechaHora;
                preImpresion.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                preImpresion.Gratuito = tramiteInmActual.Gratuito;
                preImpresion.IdAreaActual = tramiteInmActual.IdAreaActual;
                preImpresion.IdDepActual = tramiteInmActual.IdDepActual;
                preImpresion.IdDependencia = tramiteInmActual.IdDependencia;
                preImpresion.IdDepOrigen = tramiteInmActual.IdDepOrigen;
                preImpresion.IdDocGarante = tramiteInmActual.IdDocGarante;
                preImpresion.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                preImpresion.IdDocSalida = tramiteInmActual.IdDocSalida;
                preImpresion.IdEtapaActual = tramiteInmActual.IdEtapaActual;
                preImpresion.IdGarante = tramiteInmActual.IdGarante;
                preImpresion.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                preImpresion.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                preImpresion.IdMovMigratorio = tramiteInmActual.IdMovMigratorio;
                preImpresion.IdOrganizacion = tramiteInmActual.IdOrganizacion;
                preImpresion.IdPersona = tramiteInmActual.IdPersona;
                preImpresion.IdRepresentante = tramiteInmActual.IdRepresentante;
                preImpresion.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                preImpresion.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                preImpresion.IdUltimaEtapa = tramiteInmActual.IdUltimaEtapa;
                preImpresion.IdUltimoEvento = tramiteInmActual.IdUltimoEvento;
                preImpresion.IdUltTipoEvento = tramiteInmActual.IdUltTipoEvento;
                preImpresion.IdUsrActual = tramiteInmActual.IdUsrActual;
                preImpresion.IdUsrDigita = tramiteInmActual.IdUsrDigita;
                preImpresion.Imagenes = tramiteInmActual.Imagenes;
                preImpresion.ImportadoProv = tramiteInmActual.ImportadoProv;
                preImpresion.NroDocGarante = tramiteInmActual.NroDocGarante;
                preImpresion.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                preImpresion.NroDocSalida = tramiteInmActual.NroDocSalida;
                preImpresion.NumeroTramite = carnet.NumeroTramite;
                preImpresion.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                preImpresion.Observaciones = tramiteInmActual.Observaciones;
                preImpresion.Pagos = tramiteInmActual.Pagos;
                preImpresion.Retenido = tramiteInmActual.Retenido;
                preImpresion.NumTramiteDup = tramiteInmActual.NumeroTramite;

                // The record is sent together with the configured dependency.
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(preImpresion, Globales.DependenciaConfigurada);

                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// The reason dialog opens only when the last document generated for the person is "CE" or
        /// "CEE"; for any other type the click does nothing.
        /// </summary>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            // Empty text stops here before any server call.
            if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string ultimoDocGenerado = UltimoDocumentoGenerado(tramiteInmActual.IdPersona);
            if (ultimoDocGenerado == "CE" || ultimoDocGenerado == "CEE")
            {
                MotivoActualizacionCE m_motivo = new MotivoActualizacionCE();
                // The card is found by the case number of the current stage.
                CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
                m_motivo.IdCarnet = carnetExtranjeria.IdCarnet;
                m_motivo.NumPreImpresoOld = carnetExtranjeria.NumPreImpreso;
                m_motivo.NumPreImpresoNew = txtNumPreImpreso.Text;
                // FrmMotivoActuaCE receives the old and new numbers. This method writes nothing
                // itself and only reports when the dialog returns OK.
                FrmMotivoActuaCE frmMotivo = new FrmMotivoActuaCE(m_motivo);
                if (frmMotivo.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The pre-printed number can be edited only once the printing stage is finished. If the
        /// card already carries a number, etapaRetrocedida is set so ValidarNumeroPreImpreso does
        /// not require it again. In that case the change goes through btnActualizarNumPreImpreso,
        /// subject to the ACTUALIZA_MOTIVO_NROPREIMPR_CE permission.
        /// </summary>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            // Uses m_etapaActual's case number, not the parameter's, which is why
            // UT_TramiteCargado sets m_etapaActual before calling.
            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                && etapaActual.Estado == "F")
            {
                txtNumPreImpreso.Enabled = true;
                if (carnetExtranjeria != null && !string.IsNullOrEmpty(carnetExtranjeria.NumPreImpreso))
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false, true))
                    {
                        btnActualizarNumPreImpreso.Enabled = true;
                    }
                    else
                    {
                        btnActualizarNumPreImpreso.Enabled = false;
                    }
                    etapaRetrocedida = true;
                }
                else
                {
                    btnActualizarNumPreImpreso.Enabled = false;
                    etapaRetrocedida = false;
                }
            }
            else
            {
                DeshabilitaMotivoActualiza();
            }

            if (carnetExtranjeria != null)
            {
                // The card's number is shown whenever a card exists, even while the box is
                // disabled.
                txtNumPreImpreso.Text = carnetExtranjeria.NumPreImpreso;
            }
        }

        private void DeshabilitaMotivoActualiza()
        {
            txtNumPreImpreso.Enabled = false;
            btnActualizarNumPreImpreso.Enabled = false;
        }

        /// <summary>
        /// Short numbers are left-padded to the eight characters the field allows, for example
        /// "1234" becomes "00001234". Empty text and text already eight long are left unchanged.
        /// </summary>
        private void txtNumPreImpreso_LostFocus(object sender, EventArgs e)
        {
            if (txtNumPreImpreso.Text.Trim().Length > 0 && txtNumPreImpreso.Text.Trim().Length < 8)
            {
                // For example, "  42 " is trimmed to "42" and becomes "00000042".
                txtNumPreImpreso.Text = txtNumPreImpreso.Text.Trim().PadLeft(8, '0');
            }
        }

        /// <summary>
        /// The return value is inverted: true means "stop", and the caller then cancels the stage
        /// registration. This check only runs when the printing stage is being finished and
        /// etapaRetrocedida is false, meaning the card had no pre-printed number when the case was
        /// loaded.
        /// </summary>
        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            bool rpta = false;
            // With etapaRetrocedida set, the method returns false at once and the stage goes
            // ahead.
            if (!etapaRetrocedida && etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                && etapaActual.Estado == "F")
            {
                if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
                {
                    MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rpta = true;
                }
                else
                {
                    // A zero count means no other card holds this number. If the update then
                    // touches no rows, an error is shown but false is still returned, so the stage
                    // goes ahead.
                    if (Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(txtNumPreImpreso.Text.Trim()) == 0)
                    {
                        CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                        // The number is written to the card found by the renewal case number.
                        int nActualiza = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(carnetExtranjeria.IdCarnet, txtNumPreImpreso.Text.Trim());
                        if (nActualiza <= 0)
                        {
                            MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Another card already holds this number, so the caller cancels the stage.
                        rpta = true;
                    }
                }
            }
            return rpta;
        }

        /// <summary>
        /// Returns "" when the service call fails, after the error has been reported.
        /// </summary>
        private string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string toReturn = "";
            Carne carne = new Carne();
            try
            {
                // The request object carries only the person id, and the service returns the
                // filled object.
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                toReturn = carne.sIdDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return toReturn;
        }
        #endregion

        /// <summary>
        /// The chosen document type becomes the new value through the disabled text box.
        /// </summary>
        private void cbTipDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The shown text, for example "PAS" or "DNI", becomes the value AgregarCambio stores.
            ctlNuevoValor.Text = cbTipDoc.Text;
        }

        /// <summary>
        /// Code 1 records the correction. Once it is saved, both options are locked. Answering No
        /// puts the case back to observed.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {

            string Mensaje = "¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string Titutlo = "Mensaje Subsanado";
            MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon Icono = MessageBoxIcon.Warning;

            DialogResult Result = MessageBox.Show(Mensaje, Titutlo, Buttons, Icono);

            if (Result == DialogResult.Yes)
            {
                // Records code 1 with the label text, the session and the operator. The screen
                // changes only after the call returns.
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite,
                    tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);

                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;
                rbtSubsanado.BackColor = Color.YellowGreen;
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.BackColor = SystemColors.ButtonFace;
                rbtObservado.ForeColor = Color.Black;

                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                // bFlag goes down once a mark has been saved.
                bFlag = false;
            }
            else
            {
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }
        }

        /// <summary>
        /// Observation needs a foreigner record with an email address, which is checked before
        /// asking. Code 0 records it and leaves only "corrected" available.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            // The foreigner record is read fresh from the server through the case's person id.
            Extranjero extrangeroObs = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (extrangeroObs == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }
            else
            {
                // A missing or blank email stops the observation before the user is asked.
                if (extrangeroObs.Email == null || extrangeroObs.Email.Trim() == "")
                {
                    MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbtObservado.Checked = false;
                    rbtSubsanado.Checked = false;
                    return;
                }
            }

            string Mensaje = "¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
            string Titutlo = "Mensaje Observado";
            MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon Icono = MessageBoxIcon.Warning;

            DialogResult Result = MessageBox.Show(Mensaje, Titutlo, Buttons, Icono);

            if (Result == DialogResult.Yes)
            {
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
                rbtObservado.BackColor = Color.Yellow;
                rbtObservado.ForeColor = Color.Black;
                rbtSubsanado.BackColor = SystemColors.ButtonFace;
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.Enabled = false;
                rbtSubsanado.Enabled = true;

                // Records code 0. Unlike the correction handler, the screen has already been
                // updated before this call.
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite,
                    tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);

                bFlag = false;
            }
            else
            {
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
        }
    }
}
