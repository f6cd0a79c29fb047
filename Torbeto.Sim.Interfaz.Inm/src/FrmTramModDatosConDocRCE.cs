/*
 * Runs the screen that processes a data-change trámite which issues a new card. The trámite
 * control UT loads or searches a trámite and raises TramiteCargado, and the form then reads the
 * beneficiary, the current stage, the card data, the stored per-dato changes and earlier approved
 * changes. The change editor picks one dato, shows the one input that fits it, and writes a
 * ModificacionRce row through the remote service, one row per trámite and dato. Stage events from
 * UT and UE run card, migratory-status, payment, pre-printed number and fingerprint checks and
 * cancel through a ref flag. tramiteInmActual, m_etapaActual and Beneficiario are shared by the
 * handlers and must be loaded before most of them run.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
	/// <summary>
	/// Screen for updating a foreign resident's registered data with a new card issued. It wires
	/// the trámite, beneficiary, stage and payment user controls, records per-dato changes and
	/// drives the pre-printed number and biometric observation steps.
	/// </summary>
	public class FrmTramModDatosConDocRCE : Form
	{
		/// <summary>
		/// Full copy of the country master, inactive countries included. ctlNuevaNac_TextChanged
		/// matches typed codes against it, while the F12 list uses the filtered m_colPaises.
		/// </summary>
		private List<Pais> ListpaisBen = new List<Pais>(Globales.PaisMaestro.Values);

		/// <summary>
		/// Designer container. Dispose releases it before the base form.
		/// </summary>
		private IContainer components = null;

		private Panel panel1;

		private Button cmdDocumentosAdjuntos;

		private Button CmdDocumentoAdjuntoAgencia;

		private Button cmdHojaRuta;

		/// <summary>
		/// Binds dgvDatosMod to the ModificacionRce list that CargarGridDatosMod reads for
		/// tramiteInmActual. UT_LimpiarControles sets it to null to empty the grid.
		/// </summary>
		private BindingSource DatosModbindingSource;

		/// <summary>
		/// Holds the three pages. tabModRCE_Selecting reloads or blocks pages by their Name.
		/// </summary>
		private TabControl tabModRCE;

		private TabPage PageRegistro;

		private TabPage PageEtapa;

		private GroupBox grupoDatosCE;

		/// <summary>
		/// Read-only card number, filled by CargarDatosCarExt from the last generated document or
		/// from the first listed CE.
		/// </summary>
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

		/// <summary>
		/// Trámite type this screen handles. It is passed to UE when stages are approved or
		/// registered, and it filters the person's earlier trámites for the history text.
		/// </summary>
		private int m_tipoTramite = (int)TipoTramiteIMN.MODDAT_CONDOC_RCE;

		private GroupBox grupoDatosGenerales;

		private Button cmbQuitar;

		private Button cmdVerEntidad;

		/// <summary>
		/// Grid of the stored changes. dgvDatosMod_CellContentClick reads the IdDato cell by its
		/// column index, so the column order set in InitializeComponent matters.
		/// </summary>
		private DataGridView dgvDatosMod;

		private DataGridViewTextBoxColumn descDatoDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn datoNuevoDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn datoAnteriorDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn idDatoDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn nombreTablaDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn nombreCampoDataGridViewTextBoxColumn;

		private Label ctlDetNuevo;

		/// <summary>
		/// Dato selector. Its Tag, not its SelectedValue, is what cmbAgregar_Click and
		/// AgregarCambio read. Tag is written by cmbDatoMod_Validating and dgvDatosMod_RowEnter.
		/// </summary>
		private Combox cmbDatoMod;

		private Label label12;

		private Button cmbAgregar;

		private Label label20;

		private Button cmdUbigeo;

		/// <summary>
		/// Free-text input shared by most datos. MostrarControlesDatosMod changes its MaxLength,
		/// ReadOnly and Enabled for each dato.
		/// </summary>
		private Texto ctlNuevoValor;

		/// <summary>
		/// Civil-state picker bound to colEstadoCivil. Its SelectedValue, or the Tag set on
		/// validation, becomes the new value.
		/// </summary>
		private Combox cmbEstadoCivil;

		private MaskedTexto ctlNuevaFecNac;

		private RadioButton rdbSexMas;

		private RadioButton rdbSexFem;

		/// <summary>
		/// Three-letter country code input for NACION. Its Tag holds the matched IdPais, or an
		/// empty string when no country matches.
		/// </summary>
		private Texto ctlNuevaNac;

		private Button cmdEntidad;

		private TabPage PagePago;

		/// <summary>
		/// Field state below is shared by the event handlers. tramiteInmActual and m_etapaActual
		/// must be reloaded together whenever the trámite changes.
		/// </summary>
		private Agregado garanteNew = new Agregado();

		private Agregado representanteNew = new Agregado();

		/// <summary>
		/// Trámite being worked on. UT_TramiteCargado, UB_TramiteCargado and UE_TramiteInmDatos set
		/// it, ActualizarTramite and the UT stage handlers re-read it, and UT_LimpiarControles sets
		/// it to null. Most handlers dereference it without a null check.
		/// </summary>
		private TramiteInm tramiteInmActual;

		/// <summary>
		/// Last CE read by CargarDatosCarExt or one of the ValidarPersona checks. Each of those
		/// calls may overwrite it.
		/// </summary>
		private CarnetExtranjeria v_carnetExtranjeria;

		/// <summary>
		/// Person of the trámite. UT_TramiteCargado reads it through PersonaLeer, and
		/// UB_UsuarioCambiado replaces it when the user picks another person.
		/// </summary>
		private Persona Beneficiario;

		/// <summary>
		/// Row that Quitar deletes. dgvDatosMod_RowEnter replaces it with a copy of the entered
		/// row.
		/// </summary>
		private ModificacionRce DatoEliminar = new ModificacionRce();

		/// <summary>
		/// Current stage of tramiteInmActual, taken from UE.EtapaActual. The pre-printed number and
		/// observation logic read it.
		/// </summary>
		private EtapaTramiteInm m_etapaActual;

		/// <summary>
		/// Organisation chosen through Entidad or loaded from an ORGANI grid row. Ver opens it.
		/// </summary>
		private Organizacion m_organizacion;

		/// <summary>
		/// Datos offered in cmbDatoMod. cmbDatoMod_Validating matches typed descriptions against
		/// it, and AgregarCambio takes the table and field names from it.
		/// </summary>
		private List<DatoRce> colDatoMod;

		/// <summary>
		/// Civil states from the master, used by cmbEstadoCivil_Validating to match typed
		/// descriptions.
		/// </summary>
		private List<EstadoCivil> colEstadoCivil;

		/// <summary>
		/// Active countries sorted by IdPais, offered by the F12 list on ctlNuevaNac.
		/// </summary>
		private List<Pais> m_colPaises;

		/// <summary>
		/// One-shot flag consumed by MostrarControlesDatosMod. It is set by
		/// cmbDatoMod_SelectedIndexChanged and cleared once read.
		/// </summary>
		private bool indexChanged;

		/// <summary>
		/// One-shot flag consumed by MostrarControlesDatosMod. It is set by cmbDatoMod_Validating
		/// after a match and cleared once read.
		/// </summary>
		private bool validating;

		private Label label1;

		private Label label28;

		/// <summary>
		/// Beneficiary control. It raises UsuarioCambiado when the person changes and
		/// TramiteCargado when it loads a trámite.
		/// </summary>
		private UserBeneficiario UB;

		private UserControls.UserPagos UP;

		private UserControls.UserEtapas UE;

		/// <summary>
		/// Trámite control. FrmTramModDatosConDocRCE_Load replaces this instance when the form is
		/// opened with a number.
		/// </summary>
		private UserTramite UT;

		private Panel panel2;

		private Label lblF12;

		/// <summary>
		/// null opens the trámite search on load. A number loads that trámite directly.
		/// </summary>
		private string numTramite = "";

		/// <summary>
		/// Set by HabilitaNroPreImpreso and read by ValidarNumeroPreImpreso. It is false until a CE
		/// with a stored pre-printed number is seen at the finished printing stage.
		/// </summary>
		private bool etapaRetrocedida;

		private Label label59;

        /// <summary>
        /// Hidden label on the Etapas page. ctlNuevaNac_TextChanged compares its Text with the
        /// matched country code.
        /// </summary>
        private Label label2;

        private Label label73;

		private Label label3;

		/// <summary>
		/// Read-only history of changes from the person's earlier trámites of this type, rebuilt in
		/// UT_TramiteCargado.
		/// </summary>
		private Texto lblDetallesRCE;

        /// <summary>
        /// Button column. dgvDatosMod_CellContentClick recognises it by the Name "Visualizar".
        /// </summary>
        private DataGridViewButtonColumn Visualizar;

		/// <summary>
		/// Pre-printed card number, at most eight characters. It is left-padded with zeros when it
		/// loses focus.
		/// </summary>
		private Texto txtNumPreImpreso;

		private Label label5;

		private Button btnActualizarNumPreImpreso;

		private Label lblTipoDoc;

		/// <summary>
		/// Fixed list of four document codes. Picking one copies the code into ctlNuevoValor for
		/// the TIDOVI dato.
		/// </summary>
		private Combox cbTipDoc;

		/// <summary>
		/// Set true by Tramites_Observados_Subsanados_Datos_Biometricos when neither observation
		/// button is checked, and set false once a notice is registered.
		/// </summary>
		private bool bFlag;

        /// <summary>
        /// Holds the OBSERVADO and SUBSANADO buttons.
        /// Tramites_Observados_Subsanados_Datos_Biometricos sets its visibility and the
        /// BloquarDatosObservados methods set whether it is enabled.
        /// </summary>
        private GroupBox groupBox1;

		private RadioButton rbtSubsanado;

		private RadioButton rbtObservado;

		/// <summary>
		/// Last PTP card read by ValidarPersonaPTP. It is null when the person has none.
		/// </summary>
		private CarnetPTP v_carnetPtp;
        /// <summary>
        /// Flag values sent to DependenciaHabilitaLectorBiometrico, chosen from the last document
        /// type.
        /// </summary>
        private int m_Habilitacion_PTP = 1;
        private int m_Habilitacion_CE = 2;

		/// <summary>
		/// Disposes the designer container when disposing, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout and wires the event handlers. ctlNuevoValor, ctlNuevaNac,
		/// cmbEstadoCivil, ctlNuevaFecNac and the sex radio buttons sit at nearly the same point in
		/// grupoDatosGenerales, as do cmdUbigeo and cmdEntidad, so MostrarControlesDatosMod decides
		/// which one is seen. UT, UB, UE and UP start with TramiteInm set to null, and UT's
		/// TramiteObservado event is not wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.tabModRCE = new TabControl();
			this.PageRegistro = new TabPage();
            this.groupBox1 = new GroupBox();
			this.rbtSubsanado = new RadioButton();
			this.rbtObservado = new RadioButton();
			this.txtNumPreImpreso = new Texto();
			this.label5 = new Label();
			this.btnActualizarNumPreImpreso = new Button();
			this.label3 = new Label();
			this.lblDetallesRCE = new Texto();
			this.grupoDatosGenerales = new GroupBox();
			this.UB = new UserBeneficiario();
			this.lblF12 = new Label();
			this.cmdVerEntidad = new Button();
			this.cmbAgregar = new Button();
			this.cmbQuitar = new Button();
			this.dgvDatosMod = new DataGridView();
			this.descDatoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.datoNuevoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.datoAnteriorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.numeroTramiteDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.idDatoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.nombreTablaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.nombreCampoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.Visualizar = new DataGridViewButtonColumn();
			this.DatosModbindingSource = new BindingSource(this.components);
			this.ctlDetNuevo = new Label();
			this.label12 = new Label();
			this.label20 = new Label();
			this.cmbDatoMod = new Combox();
			this.cmdUbigeo = new Button();
			this.cmdEntidad = new Button();
			this.ctlNuevaNac = new Texto();
			this.ctlNuevoValor = new Texto();
			this.cmbEstadoCivil = new Combox();
			this.rdbSexFem = new RadioButton();
			this.ctlNuevaFecNac = new MaskedTexto();
			this.rdbSexMas = new RadioButton();
			this.grupoDatosCE = new GroupBox();
			this.ctlNumCE = new Texto();
			this.ctlFecVctoRes = new MaskedTexto();
			this.label14 = new Label();
			this.ctlFecInscrip = new MaskedTexto();
			this.ctlFecCad = new MaskedTexto();
			this.ctlFecExp = new MaskedTexto();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.UT = new UserTramite();
			this.PageEtapa = new TabPage();
            this.label73=new Label();
            this.label2 = new Label();
			this.label59 = new Label();
			this.UE = new UserControls.UserEtapas();
			this.PagePago = new TabPage();
			this.label28 = new Label();
			this.label1 = new Label();
			this.UP = new UserControls.UserPagos();
			this.cmdHojaRuta = new Button();
			this.cmdDocumentosAdjuntos = new Button();
			this.CmdDocumentoAdjuntoAgencia = new Button();
            this.lblTipoDoc = new Label();
            this.cbTipDoc = new Combox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabModRCE.SuspendLayout();
			this.PageRegistro.SuspendLayout();
			this.grupoDatosGenerales.SuspendLayout();
			((ISupportInitialize)this.dgvDatosMod).BeginInit();
			((ISupportInitialize)this.DatosModbindingSource).BeginInit();
			this.grupoDatosCE.SuspendLayout();
			this.PageEtapa.SuspendLayout();
			this.PagePago.SuspendLayout();
            this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.cmdHojaRuta);
			this.panel1.Controls.Add(this.cmdDocumentosAdjuntos);
			this.panel1.Controls.Add(this.CmdDocumentoAdjuntoAgencia);
			this.panel1.Location = new Point(2, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(782, 524);
			this.panel1.TabIndex = 4;
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.tabModRCE);
			this.panel2.Location = new Point(-1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(782, 485);
			this.panel2.TabIndex = 22;
			this.tabModRCE.Appearance = TabAppearance.FlatButtons;
			this.tabModRCE.Controls.Add(this.PageRegistro);
			this.tabModRCE.Controls.Add(this.PageEtapa);
			this.tabModRCE.Controls.Add(this.PagePago);
			this.tabModRCE.Location = new Point(2, 0);
			this.tabModRCE.Name = "tabModRCE";
			this.tabModRCE.SelectedIndex = 0;
			this.tabModRCE.Size = new Size(777, 484);
			this.tabModRCE.TabIndex = 2;
			this.tabModRCE.Selecting += new TabControlCancelEventHandler(this.tabModRCE_Selecting);
			this.PageRegistro.BackColor = SystemColors.Control;
			this.PageRegistro.BorderStyle = BorderStyle.FixedSingle;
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
			this.PageRegistro.Location = new Point(4, 25);
			this.PageRegistro.Name = "PageRegistro";
			this.PageRegistro.Padding = new Padding(3);
			this.PageRegistro.Size = new Size(769, 455);
			this.PageRegistro.TabIndex = 3;
			this.PageRegistro.Text = "Act. Datos";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(19, 276);
			this.label3.Name = "label3";
			this.label3.Size = new Size(228, 13);
			this.label3.TabIndex = 135;
			this.label3.Text = "Datos Antiguos de Actualización de Datos";
			this.lblDetallesRCE.BackColorFocus = Color.Empty;
			this.lblDetallesRCE.Comment = "";
			this.lblDetallesRCE.DisabledBackColor = Color.Empty;
			this.lblDetallesRCE.DisabledForeColor = Color.Empty;
			this.lblDetallesRCE.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDetallesRCE.ForeColor = Color.Black;
			this.lblDetallesRCE.Location = new Point(7, 294);
			this.lblDetallesRCE.MaxLength = 500;
			this.lblDetallesRCE.Multiline = true;
			this.lblDetallesRCE.Name = "lblDetallesRCE";
			this.lblDetallesRCE.ReadOnly = true;
			this.lblDetallesRCE.ScrollBars = ScrollBars.Vertical;
			this.lblDetallesRCE.Size = new Size(355, 112);
			this.lblDetallesRCE.TabIndex = 134;
			this.UB.Location = new Point(-1, 60);
			this.UB.Name = "UB";
			this.UB.Persona = null;
			this.UB.PersonaMultiple = false;
			this.UB.Size = new Size(366, 166);
			this.UB.TabIndex = 20;
			this.UB.TipoTramite = TipoTramiteIMN.MODDAT_CONDOC_RCE;
			this.UB.TramiteInm = null;
			this.UB.UsuarioCambiado += new UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
			this.UB.TramiteCargado += new UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
			this.grupoDatosGenerales.BackColor = SystemColors.Control;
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
			this.grupoDatosGenerales.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.grupoDatosGenerales.ForeColor = SystemColors.WindowText;
			this.grupoDatosGenerales.Location = new Point(372, 62);
			this.grupoDatosGenerales.Name = "grupoDatosGenerales";
			this.grupoDatosGenerales.Size = new Size(389, 181);
			this.grupoDatosGenerales.TabIndex = 19;
			this.grupoDatosGenerales.TabStop = false;
			this.grupoDatosGenerales.Text = "Datos Generales";
			this.lblF12.AutoSize = true;
			this.lblF12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblF12.Location = new Point(272, 41);
			this.lblF12.Name = "lblF12";
			this.lblF12.Size = new Size(37, 13);
			this.lblF12.TabIndex = 123;
			this.lblF12.Text = "F<12>";
			this.lblF12.Visible = false;
			this.cmdVerEntidad.BackColor = SystemColors.Control;
			this.cmdVerEntidad.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdVerEntidad.ForeColor = SystemColors.WindowText;
			this.cmdVerEntidad.Image = Properties.Resources.search4doc;
			this.cmdVerEntidad.ImageAlign = ContentAlignment.MiddleLeft;
			this.cmdVerEntidad.Location = new Point(57, 59);
			this.cmdVerEntidad.Name = "cmdVerEntidad";
			this.cmdVerEntidad.Size = new Size(49, 24);
			this.cmdVerEntidad.TabIndex = 112;
			this.cmdVerEntidad.Text = "Ver";
			this.cmdVerEntidad.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.cmdVerEntidad.UseVisualStyleBackColor = false;
			this.cmdVerEntidad.Click += new EventHandler(this.cmdVerEntidad_Click);
			this.cmbAgregar.BackColor = SystemColors.Control;
			this.cmbAgregar.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbAgregar.ForeColor = SystemColors.WindowText;
			this.cmbAgregar.Location = new Point(309, 9);
			this.cmbAgregar.Name = "cmbAgregar";
			this.cmbAgregar.Size = new Size(66, 27);
			this.cmbAgregar.TabIndex = 81;
			this.cmbAgregar.Text = "Agregar ";
			this.cmbAgregar.UseVisualStyleBackColor = false;
			this.cmbAgregar.Click += new EventHandler(this.cmbAgregar_Click);
			this.cmbQuitar.BackColor = SystemColors.Control;
			this.cmbQuitar.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbQuitar.ForeColor = SystemColors.WindowText;
			this.cmbQuitar.Location = new Point(309, 37);
			this.cmbQuitar.Name = "cmbQuitar";
			this.cmbQuitar.Size = new Size(66, 27);
			this.cmbQuitar.TabIndex = 122;
			this.cmbQuitar.Text = "Quitar";
			this.cmbQuitar.UseVisualStyleBackColor = false;
			this.cmbQuitar.Click += new EventHandler(this.cmbQuitar_Click);
			this.dgvDatosMod.AllowUserToAddRows = false;
			this.dgvDatosMod.AllowUserToDeleteRows = false;
			this.dgvDatosMod.AutoGenerateColumns = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvDatosMod.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvDatosMod.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDatosMod.Columns.AddRange(new DataGridViewColumn[]
			{
				this.descDatoDataGridViewTextBoxColumn,
				this.datoNuevoDataGridViewTextBoxColumn,
				this.datoAnteriorDataGridViewTextBoxColumn,
				this.numeroTramiteDataGridViewTextBoxColumn2,
				this.idDatoDataGridViewTextBoxColumn,
				this.nombreTablaDataGridViewTextBoxColumn,
				this.nombreCampoDataGridViewTextBoxColumn,
				this.Visualizar
			});
			this.dgvDatosMod.DataSource = this.DatosModbindingSource;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dgvDatosMod.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvDatosMod.Location = new Point(6, 85);
			this.dgvDatosMod.Name = "dgvDatosMod";
			this.dgvDatosMod.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dgvDatosMod.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvDatosMod.RowHeadersVisible = false;
			this.dgvDatosMod.Size = new Size(377, 88);
			this.dgvDatosMod.TabIndex = 116;
			this.dgvDatosMod.RowEnter += new DataGridViewCellEventHandler(this.dgvDatosMod_RowEnter);
			this.dgvDatosMod.CellContentClick += new DataGridViewCellEventHandler(this.dgvDatosMod_CellContentClick);
			this.descDatoDataGridViewTextBoxColumn.DataPropertyName = "DescDato";
			this.descDatoDataGridViewTextBoxColumn.HeaderText = "Dato";
			this.descDatoDataGridViewTextBoxColumn.Name = "descDatoDataGridViewTextBoxColumn";
			this.descDatoDataGridViewTextBoxColumn.ReadOnly = true;
			this.descDatoDataGridViewTextBoxColumn.Width = 85;
			this.datoNuevoDataGridViewTextBoxColumn.DataPropertyName = "DatoNuevo";
			this.datoNuevoDataGridViewTextBoxColumn.HeaderText = "Dato Nuevo";
			this.datoNuevoDataGridViewTextBoxColumn.Name = "datoNuevoDataGridViewTextBoxColumn";
			this.datoNuevoDataGridViewTextBoxColumn.ReadOnly = true;
			this.datoAnteriorDataGridViewTextBoxColumn.DataPropertyName = "DatoAnterior";
			this.datoAnteriorDataGridViewTextBoxColumn.HeaderText = "Dato Anterior";
			this.datoAnteriorDataGridViewTextBoxColumn.Name = "datoAnteriorDataGridViewTextBoxColumn";
			this.datoAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
			this.numeroTramiteDataGridViewTextBoxColumn2.DataPropertyName = "NumeroTramite";
			this.numeroTramiteDataGridViewTextBoxColumn2.HeaderText = "NumeroTramite";
			this.numeroTramiteDataGridViewTextBoxColumn2.Name = "numeroTramiteDataGridViewTextBoxColumn2";
			this.numeroTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
			this.idDatoDataGridViewTextBoxColumn.DataPropertyName = "IdDato";
			this.idDatoDataGridViewTextBoxColumn.HeaderText = "IdDato";
			this.idDatoDataGridViewTextBoxColumn.Name = "idDatoDataGridViewTextBoxColumn";
			this.idDatoDataGridViewTextBoxColumn.ReadOnly = true;
			this.idDatoDataGridViewTextBoxColumn.Visible = false;
			this.nombreTablaDataGridViewTextBoxColumn.DataPropertyName = "NombreTabla";
			this.nombreTablaDataGridViewTextBoxColumn.HeaderText = "NombreTabla";
			this.nombreTablaDataGridViewTextBoxColumn.Name = "nombreTablaDataGridViewTextBoxColumn";
			this.nombreTablaDataGridViewTextBoxColumn.ReadOnly = true;
			this.nombreTablaDataGridViewTextBoxColumn.Visible = false;
			this.nombreCampoDataGridViewTextBoxColumn.DataPropertyName = "NombreCampo";
			this.nombreCampoDataGridViewTextBoxColumn.HeaderText = "NombreCampo";
			this.nombreCampoDataGridViewTextBoxColumn.Name = "nombreCampoDataGridViewTextBoxColumn";
			this.nombreCampoDataGridViewTextBoxColumn.ReadOnly = true;
			this.nombreCampoDataGridViewTextBoxColumn.Visible = false;
			this.DatosModbindingSource.DataSource = typeof(ModificacionRce);
			this.ctlDetNuevo.AutoSize = true;
			this.ctlDetNuevo.BorderStyle = BorderStyle.Fixed3D;
			this.ctlDetNuevo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlDetNuevo.ForeColor = Color.Maroon;
			this.ctlDetNuevo.Location = new Point(107, 65);
			this.ctlDetNuevo.Name = "ctlDetNuevo";
			this.ctlDetNuevo.Size = new Size(2, 15);
			this.ctlDetNuevo.TabIndex = 113;
			this.label12.AutoSize = true;
			this.label12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label12.Location = new Point(4, 40);
			this.label12.Name = "label12";
			this.label12.Size = new Size(69, 13);
			this.label12.TabIndex = 81;
			this.label12.Text = "Nuevo Valor ";
			this.label20.AutoSize = true;
			this.label20.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label20.Location = new Point(3, 19);
			this.label20.Name = "label20";
			this.label20.Size = new Size(85, 13);
			this.label20.TabIndex = 61;
			this.label20.Text = "Dato Actualizar";
			this.cmbDatoMod.BackColorFocus = Color.Empty;
			this.cmbDatoMod.DisplayMember = "IdDato";
			this.cmbDatoMod.DisplayMember2 = null;
			this.cmbDatoMod.FormattingEnabled = true;
			this.cmbDatoMod.Location = new Point(106, 12);
			this.cmbDatoMod.Name = "cmbDatoMod";
			this.cmbDatoMod.Size = new Size(163, 21);
			this.cmbDatoMod.TabIndex = 79;
			this.cmbDatoMod.ValueMember = "IdDato";
			this.cmbDatoMod.Validating += new CancelEventHandler(this.cmbDatoMod_Validating);
			this.cmbDatoMod.SelectedIndexChanged += new EventHandler(this.cmbDatoMod_SelectedIndexChanged);
			this.cmdUbigeo.BackColor = SystemColors.Control;
			this.cmdUbigeo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdUbigeo.ForeColor = SystemColors.WindowText;
			this.cmdUbigeo.Location = new Point(4, 59);
			this.cmdUbigeo.Name = "cmdUbigeo";
			this.cmdUbigeo.Size = new Size(53, 23);
			this.cmdUbigeo.TabIndex = 80;
			this.cmdUbigeo.Text = "Ubigeo";
			this.cmdUbigeo.UseVisualStyleBackColor = false;
			this.cmdUbigeo.Click += new EventHandler(this.cmdUbigeo_Click);
			this.cmdEntidad.BackColor = SystemColors.Control;
			this.cmdEntidad.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdEntidad.ForeColor = SystemColors.WindowText;
			this.cmdEntidad.Location = new Point(4, 59);
			this.cmdEntidad.Name = "cmdEntidad";
			this.cmdEntidad.Size = new Size(53, 23);
			this.cmdEntidad.TabIndex = 93;
			this.cmdEntidad.Text = "Entidad";
			this.cmdEntidad.UseVisualStyleBackColor = false;
			this.cmdEntidad.Click += new EventHandler(this.cmdEntidad_Click);
			this.ctlNuevaNac.BackColor = Color.WhiteSmoke;
			this.ctlNuevaNac.BackColorFocus = Color.Empty;
			this.ctlNuevaNac.CharacterCasing = CharacterCasing.Upper;
			this.ctlNuevaNac.Comment = "";
			this.ctlNuevaNac.DisabledBackColor = Color.Empty;
			this.ctlNuevaNac.DisabledForeColor = Color.Empty;
			this.ctlNuevaNac.ForeColor = Color.DimGray;
			this.ctlNuevaNac.Location = new Point(106, 37);
			this.ctlNuevaNac.MaxLength = 3;
			this.ctlNuevaNac.Name = "ctlNuevaNac";
			this.ctlNuevaNac.Size = new Size(163, 20);
			this.ctlNuevaNac.TabIndex = 117;
			this.ctlNuevaNac.TipoContenido = TipoContenidoEmum.Letra;
			this.ctlNuevaNac.TextChanged += new EventHandler(this.ctlNuevaNac_TextChanged);
			this.ctlNuevaNac.KeyDown += new KeyEventHandler(this.ctlNuevaNac_KeyDown);
			this.ctlNuevoValor.BackColor = Color.WhiteSmoke;
			this.ctlNuevoValor.BackColorFocus = Color.Empty;
			this.ctlNuevoValor.CharacterCasing = CharacterCasing.Upper;
			this.ctlNuevoValor.Comment = "";
			this.ctlNuevoValor.DisabledBackColor = Color.Empty;
			this.ctlNuevoValor.DisabledForeColor = Color.Empty;
			this.ctlNuevoValor.ForeColor = Color.DimGray;
			this.ctlNuevoValor.Location = new Point(106, 37);
			this.ctlNuevoValor.Name = "ctlNuevoValor";
			this.ctlNuevoValor.ProcesarTeclaEnter = true;
			this.ctlNuevoValor.Size = new Size(163, 20);
			this.ctlNuevoValor.TabIndex = 80;
			this.cmbEstadoCivil.BackColorFocus = Color.Empty;
			this.cmbEstadoCivil.DisplayMember2 = null;
			this.cmbEstadoCivil.ForeColor = SystemColors.WindowText;
			this.cmbEstadoCivil.FormattingEnabled = true;
			this.cmbEstadoCivil.Location = new Point(107, 37);
			this.cmbEstadoCivil.Name = "cmbEstadoCivil";
			this.cmbEstadoCivil.Size = new Size(136, 21);
			this.cmbEstadoCivil.TabIndex = 80;
			this.cmbEstadoCivil.Validating += new CancelEventHandler(this.cmbEstadoCivil_Validating);
			this.rdbSexFem.AutoSize = true;
			this.rdbSexFem.ForeColor = SystemColors.WindowText;
			this.rdbSexFem.Location = new Point(190, 40);
			this.rdbSexFem.Name = "rdbSexFem";
			this.rdbSexFem.Size = new Size(71, 17);
			this.rdbSexFem.TabIndex = 80;
			this.rdbSexFem.TabStop = true;
			this.rdbSexFem.Text = "Femenino";
			this.rdbSexFem.UseVisualStyleBackColor = true;
			this.ctlNuevaFecNac.BackColor = Color.WhiteSmoke;
			this.ctlNuevaFecNac.BackColorFocus = Color.Empty;
			this.ctlNuevaFecNac.ForeColor = Color.DimGray;
			this.ctlNuevaFecNac.Location = new Point(108, 37);
			this.ctlNuevaFecNac.Mask = "00/00/0000";
			this.ctlNuevaFecNac.Name = "ctlNuevaFecNac";
			this.ctlNuevaFecNac.Size = new Size(74, 20);
			this.ctlNuevaFecNac.TabIndex = 80;
			this.ctlNuevaFecNac.ValidatingType = typeof(DateTime);
			this.rdbSexMas.AutoSize = true;
			this.rdbSexMas.Checked = true;
			this.rdbSexMas.Location = new Point(106, 41);
			this.rdbSexMas.Name = "rdbSexMas";
			this.rdbSexMas.Size = new Size(73, 17);
			this.rdbSexMas.TabIndex = 80;
			this.rdbSexMas.TabStop = true;
			this.rdbSexMas.Text = "Masculino";
			this.rdbSexMas.UseVisualStyleBackColor = true;
			this.grupoDatosCE.BackColor = SystemColors.Control;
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
			this.grupoDatosCE.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.grupoDatosCE.ForeColor = SystemColors.WindowText;
			this.grupoDatosCE.Location = new Point(7, 230);
			this.grupoDatosCE.Name = "grupoDatosCE";
			this.grupoDatosCE.Size = new Size(355, 42);
			this.grupoDatosCE.TabIndex = 18;
			this.grupoDatosCE.TabStop = false;
			this.grupoDatosCE.Text = "Datos Generales del Carné";
			this.ctlNumCE.BackColor = Color.WhiteSmoke;
			this.ctlNumCE.BackColorFocus = Color.Empty;
			this.ctlNumCE.CharacterCasing = CharacterCasing.Upper;
			this.ctlNumCE.Comment = "";
			this.ctlNumCE.DisabledBackColor = Color.Empty;
			this.ctlNumCE.DisabledForeColor = Color.Empty;
			this.ctlNumCE.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlNumCE.ForeColor = Color.DimGray;
			this.ctlNumCE.Location = new Point(67, 16);
			this.ctlNumCE.MaxLength = 11;
			this.ctlNumCE.Name = "ctlNumCE";
			this.ctlNumCE.ReadOnly = true;
			this.ctlNumCE.Size = new Size(83, 20);
			this.ctlNumCE.TabIndex = 104;
			this.ctlFecVctoRes.BackColor = Color.WhiteSmoke;
			this.ctlFecVctoRes.BackColorFocus = Color.Empty;
			this.ctlFecVctoRes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlFecVctoRes.ForeColor = Color.DimGray;
			this.ctlFecVctoRes.Location = new Point(258, 16);
			this.ctlFecVctoRes.Mask = "00/00/0000";
			this.ctlFecVctoRes.Name = "ctlFecVctoRes";
			this.ctlFecVctoRes.ReadOnly = true;
			this.ctlFecVctoRes.Size = new Size(83, 20);
			this.ctlFecVctoRes.TabIndex = 106;
			this.ctlFecVctoRes.ValidatingType = typeof(DateTime);
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label14.Location = new Point(16, 20);
			this.label14.Name = "label14";
			this.label14.Size = new Size(48, 13);
			this.label14.TabIndex = 103;
			this.label14.Text = "N° Carné:";
			this.ctlFecInscrip.BackColor = Color.WhiteSmoke;
			this.ctlFecInscrip.BackColorFocus = Color.Empty;
			this.ctlFecInscrip.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlFecInscrip.ForeColor = Color.DimGray;
			this.ctlFecInscrip.Location = new Point(138, 94);
			this.ctlFecInscrip.Mask = "00/00/0000";
			this.ctlFecInscrip.Name = "ctlFecInscrip";
			this.ctlFecInscrip.ReadOnly = true;
			this.ctlFecInscrip.Size = new Size(83, 20);
			this.ctlFecInscrip.TabIndex = 105;
			this.ctlFecInscrip.ValidatingType = typeof(DateTime);
			this.ctlFecCad.BackColor = Color.WhiteSmoke;
			this.ctlFecCad.BackColorFocus = Color.Empty;
			this.ctlFecCad.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlFecCad.ForeColor = Color.DimGray;
			this.ctlFecCad.Location = new Point(138, 120);
			this.ctlFecCad.Mask = "00/00/0000";
			this.ctlFecCad.Name = "ctlFecCad";
			this.ctlFecCad.ReadOnly = true;
			this.ctlFecCad.Size = new Size(83, 20);
			this.ctlFecCad.TabIndex = 104;
			this.ctlFecCad.ValidatingType = typeof(DateTime);
			this.ctlFecExp.BackColor = Color.WhiteSmoke;
			this.ctlFecExp.BackColorFocus = Color.Empty;
			this.ctlFecExp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.ctlFecExp.ForeColor = Color.DimGray;
			this.ctlFecExp.Location = new Point(138, 42);
			this.ctlFecExp.Mask = "00/00/0000";
			this.ctlFecExp.Name = "ctlFecExp";
			this.ctlFecExp.ReadOnly = true;
			this.ctlFecExp.Size = new Size(83, 20);
			this.ctlFecExp.TabIndex = 103;
			this.ctlFecExp.ValidatingType = typeof(DateTime);
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label16.Location = new Point(14, 124);
			this.label16.Name = "label16";
			this.label16.Size = new Size(112, 13);
			this.label16.TabIndex = 90;
			this.label16.Text = "Fecha de Caducidad :";
			this.label17.AutoSize = true;
			this.label17.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label17.Location = new Point(14, 98);
			this.label17.Name = "label17";
			this.label17.Size = new Size(112, 13);
			this.label17.TabIndex = 86;
			this.label17.Text = "Fecha de Inscripción :";
			this.label18.AutoSize = true;
			this.label18.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label18.Location = new Point(171, 19);
			this.label18.Name = "label18";
			this.label18.Size = new Size(83, 13);
			this.label18.TabIndex = 84;
			this.label18.Text = "Vcto. de Resid :";
			this.label19.AutoSize = true;
			this.label19.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label19.Location = new Point(28, 46);
			this.label19.Name = "label19";
			this.label19.Size = new Size(98, 13);
			this.label19.TabIndex = 74;
			this.label19.Text = "Fecha Expedición :";
			this.UT.Garante = null;
			this.UT.Location = new Point(7, 3);
			this.UT.MinimumSize = new Size(743, 397);
			this.UT.MostrarAbandono = true;
			this.UT.MostrarDenegar = true;
			this.UT.MostrarDesestimiento = true;
			this.UT.MostrarNoPresentada = true;
			this.UT.Name = "UT";
			this.UT.Representante = null;
			this.UT.Size = new Size(760, 444);
			this.UT.TabIndex = 21;
			this.UT.TipoTramite = TipoTramiteIMN.MODDAT_CONDOC_RCE;
			this.UT.TramiteInm = null;
			this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
			this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
			this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
			this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
			this.PageEtapa.BackColor = SystemColors.Control;
            this.PageEtapa.BorderStyle = BorderStyle.FixedSingle;
            this.PageEtapa.Controls.Add(this.label73);
            this.PageEtapa.Controls.Add(this.label2);
			this.PageEtapa.Controls.Add(this.label59);
			this.PageEtapa.Controls.Add(this.UE);
			this.PageEtapa.Location = new Point(4, 25);
			this.PageEtapa.Name = "PageEtapa";
			this.PageEtapa.Padding = new Padding(3);
			this.PageEtapa.Size = new Size(769, 430);
			this.PageEtapa.TabIndex = 4;
			this.PageEtapa.Text = "Etapas del Trámite";
            this.label73.AutoSize = true;
            this.label73.BackColor = SystemColors.Desktop;
            this.label73.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label73.ForeColor = Color.White;
            this.label73.Location = new Point(533, 166);
            this.label73.Name = "label73";
            this.label73.Size = new Size(95, 13);
            this.label73.TabIndex = 192;
            this.label73.Text = "Datos de Etapa";
            this.label73.Visible = false;
            this.label2.AutoSize = true;
			this.label2.BackColor = SystemColors.Desktop;
			this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label2.ForeColor = Color.White;
			this.label2.Location = new Point(463, 179);
			this.label2.Name = "label2";
			this.label2.Size = new Size(91, 13);
			this.label2.TabIndex = 191;
			this.label2.Text = "Observaciones";
            this.label2.Visible = false;
            this.label59.AutoSize = true;
            this.label59.BackColor = SystemColors.Desktop;
            this.label59.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label59.ForeColor = Color.White;
            this.label59.Location = new Point(477, 152);
            this.label59.Name = "label59";
            this.label59.Size = new Size(90, 13);
            this.label59.TabIndex = 178;
            this.label59.Text = "Representante";
            this.label59.Visible = false;
            this.UE.Agregado = null;
			this.UE.EtapaTramiteInm = null;
			this.UE.Garante = null;
			this.UE.GaranteTemp = null;
			this.UE.HabilitarGrabarEtapa = true;
			this.UE.HeightGrilla = 170;
			this.UE.IdCalidad = 0;
			this.UE.ListaEtapaTramite = null;
			this.UE.Location = new Point(12, 6);
			this.UE.LocationAprobarRegistrar = new Point(654, 272);
			this.UE.MinimumSize = new Size(743, 397);
			this.UE.MostrarGarante = false;
			this.UE.MostrarMensaje = true;
			this.UE.Name = "UE";
			this.UE.RepresentanteTemp = null;
			this.UE.Size = new Size(743, 397);
			this.UE.TabIndex = 0;
			this.UE.TipoCalida = 0;
			this.UE.TipoTramite = 0;
			this.UE.tipoTramiteINM = TipoTramiteIMN.MODDAT_CONDOC_RCE;
			this.UE.TramiteInm = null;
			this.UE.EtapasAprobar += new UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
			this.UE.EtapasRegistrar += new UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
			this.UE.TramiteInmDatos += new UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
			this.UE.EtapasAprobo += new UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
			this.UE.EtapasRegistro += new UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
			this.UE.ValidarPagos += new UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
			this.PagePago.BackColor = SystemColors.Control;
			this.PagePago.BorderStyle = BorderStyle.FixedSingle;
			this.PagePago.Controls.Add(this.label28);
			this.PagePago.Controls.Add(this.label1);
			this.PagePago.Controls.Add(this.UP);
			this.PagePago.Location = new Point(4, 25);
			this.PagePago.Name = "PagePago";
			this.PagePago.Padding = new Padding(3);
			this.PagePago.Size = new Size(769, 430);
			this.PagePago.TabIndex = 5;
			this.PagePago.Text = "Pagos";
			this.label28.AutoSize = true;
			this.label28.BackColor = SystemColors.Desktop;
			this.label28.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label28.ForeColor = SystemColors.ControlLightLight;
			this.label28.Location = new Point(203, 10);
			this.label28.Name = "label28";
			this.label28.Size = new Size(376, 25);
			this.label28.TabIndex = 43;
			this.label28.Text = "Pago - Actualización de Datos";
			this.label1.AutoSize = true;
			this.label1.BackColor = SystemColors.Desktop;
			this.label1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.ForeColor = SystemColors.HighlightText;
			this.label1.Location = new Point(214, 21);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 25);
			this.label1.TabIndex = 40;
			this.UP.DiasMulta = 0;
			this.UP.HabilitarExonerar = true;
			this.UP.HabilitarGrabar = true;
			this.UP.HabilitarOrdenCobranza = true;
			this.UP.Location = new Point(12, 6);
			this.UP.MenuEditarMulta = true;
			this.UP.MinimumSize = new Size(148, 79);
			this.UP.MostrarExonerar = false;
			this.UP.MostrarGrabar = false;
			this.UP.MostrarOrdenCobranza = false;
			this.UP.Multa = false;
			this.UP.Name = "UP";
			this.UP.NombreFormulario = null;
			this.UP.Size = new Size(740, 381);
			this.UP.SoloLecturaGrilla = true;
			this.UP.TabIndex = 44;
			this.UP.TipoCalidad = null;
			this.UP.TipoTramite = 0;
			this.UP.tipoTramiteINM = TipoTramiteIMN.MODDAT_CONDOC_RCE;
			this.UP.TramiteInm = null;
			this.cmdHojaRuta.BackColor = SystemColors.Control;
			this.cmdHojaRuta.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdHojaRuta.ForeColor = SystemColors.WindowText;
			this.cmdHojaRuta.Location = new Point(685, 492);
			this.cmdHojaRuta.Name = "cmdHojaRuta";
			this.cmdHojaRuta.Size = new Size(89, 27);
			this.cmdHojaRuta.TabIndex = 54;
			this.cmdHojaRuta.Text = "&Hoja de Ruta";
			this.cmdHojaRuta.UseVisualStyleBackColor = false;
			this.cmdHojaRuta.Click += new EventHandler(this.cmdHojaRuta_Click);
			this.cmdDocumentosAdjuntos.BackColor = SystemColors.Control;
			this.cmdDocumentosAdjuntos.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdDocumentosAdjuntos.ForeColor = SystemColors.WindowText;
			this.cmdDocumentosAdjuntos.Location = new Point(3, 492);
			this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
			this.cmdDocumentosAdjuntos.Size = new Size(245, 27);
			this.cmdDocumentosAdjuntos.TabIndex = 55;
			this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
			this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
			this.cmdDocumentosAdjuntos.Click += new EventHandler(this.cmdDocumentosAdjuntos_Click);
			this.CmdDocumentoAdjuntoAgencia.BackColor = SystemColors.Control;
			this.CmdDocumentoAdjuntoAgencia.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.CmdDocumentoAdjuntoAgencia.ForeColor = SystemColors.WindowText;
			this.CmdDocumentoAdjuntoAgencia.Location = new Point(320, 492);
			this.CmdDocumentoAdjuntoAgencia.Name = "CmdDocumentoAdjuntoAgencia";
			this.CmdDocumentoAdjuntoAgencia.Size = new Size(230, 27);
			this.CmdDocumentoAdjuntoAgencia.TabIndex = 56;
			this.CmdDocumentoAdjuntoAgencia.Text = "Ver Documentos Adjuntos Agencia";
			this.CmdDocumentoAdjuntoAgencia.UseVisualStyleBackColor = false;
			this.CmdDocumentoAdjuntoAgencia.Click += new EventHandler(this.CmdDocumentoAdjuntoAgencia_Click);
			this.Visualizar.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Visualizar.HeaderText = "Opciones";
			this.Visualizar.Name = "Visualizar";
			this.Visualizar.Text = "Visualizar";
			this.Visualizar.HeaderCell.Value = "Visualizar";
			this.Visualizar.ReadOnly = true;
			this.Visualizar.Width = 57;
			this.Visualizar.UseColumnTextForButtonValue = true;
			this.txtNumPreImpreso.BackColor = Color.White;
			this.txtNumPreImpreso.BackColorFocus = Color.Empty;
			this.txtNumPreImpreso.Comment = "";
			this.txtNumPreImpreso.DisabledBackColor = Color.Empty;
			this.txtNumPreImpreso.DisabledForeColor = Color.Empty;
			this.txtNumPreImpreso.ForeColor = Color.DimGray;
			this.txtNumPreImpreso.Location = new Point(92, 421);
			this.txtNumPreImpreso.MaxLength = 8;
			this.txtNumPreImpreso.Name = "txtNumPreImpreso";
			this.txtNumPreImpreso.Size = new Size(88, 20);
			this.txtNumPreImpreso.TabIndex = 137;
			this.txtNumPreImpreso.LostFocus += new EventHandler(this.txtNumPreImpreso_LostFocus);
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.ForeColor = SystemColors.ControlText;
			this.label5.Location = new Point(13, 424);
			this.label5.Name = "label5";
			this.label5.Size = new Size(81, 13);
			this.label5.TabIndex = 138;
			this.label5.Text = "N° Pre Impreso:";
			this.btnActualizarNumPreImpreso.BackColor = SystemColors.ButtonFace;
			this.btnActualizarNumPreImpreso.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnActualizarNumPreImpreso.ForeColor = SystemColors.ControlText;
			this.btnActualizarNumPreImpreso.Location = new Point(184, 418);
			this.btnActualizarNumPreImpreso.Name = "btnActualizarNumPreImpreso";
			this.btnActualizarNumPreImpreso.Size = new Size(158, 26);
			this.btnActualizarNumPreImpreso.TabIndex = 136;
			this.btnActualizarNumPreImpreso.Text = "Actualizar N° Pre Impreso";
			this.btnActualizarNumPreImpreso.UseVisualStyleBackColor = false;
			this.btnActualizarNumPreImpreso.Click += new EventHandler(this.btnActualizarNumPreImpreso_Click);
			this.cbTipDoc.AutoComplete = true;
			this.cbTipDoc.BackColorFocus = Color.Empty;
			this.cbTipDoc.DisplayMember2 = null;
			this.cbTipDoc.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbTipDoc.EsRequerido = true;
			this.cbTipDoc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbTipDoc.ForeColor = Color.Black;
			this.cbTipDoc.FormattingEnabled = true;
			this.cbTipDoc.Items.AddRange(new object[]
			{
				"PAS",
				"CIP",
				"PNA",
				"DNI"
			});
			this.cbTipDoc.Location = new Point(211, 61);
			this.cbTipDoc.Name = "cbTipDoc";
			this.cbTipDoc.ProcesarTeclaEnter = true;
			this.cbTipDoc.Size = new Size(55, 21);
			this.cbTipDoc.TabIndex = 124;
			this.cbTipDoc.Visible = false;
			this.cbTipDoc.SelectedIndexChanged += new EventHandler(this.cbTipDoc_SelectedIndexChanged);
            this.lblTipoDoc.AutoSize = true;
            this.lblTipoDoc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTipoDoc.Location = new Point(153, 65);
            this.lblTipoDoc.Name = "lblTipoDoc";
            this.lblTipoDoc.Size = new Size(51, 13);
            this.lblTipoDoc.TabIndex = 125;
            this.lblTipoDoc.Text = "Tipo Doc";
            this.lblTipoDoc.Visible = false;
			this.groupBox1.Controls.Add(this.rbtSubsanado);
			this.groupBox1.Controls.Add(this.rbtObservado);
			this.groupBox1.Location = new Point(372, 235);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(390, 31);
			this.groupBox1.TabIndex = 1012;
			this.groupBox1.TabStop = false;
			this.groupBox1.Visible = false;
			this.rbtSubsanado.AutoSize = true;
			this.rbtSubsanado.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rbtSubsanado.Location = new Point(233, 10);
			this.rbtSubsanado.Name = "rbtSubsanado";
			this.rbtSubsanado.Size = new Size(150, 16);
			this.rbtSubsanado.TabIndex = 1;
			this.rbtSubsanado.TabStop = true;
			this.rbtSubsanado.Text = "BIOMETRÍAS SUBSANADAS";
			this.rbtSubsanado.UseVisualStyleBackColor = true;
			this.rbtSubsanado.Click += new EventHandler(this.rbtSubsanado_Click);
			this.rbtObservado.AutoSize = true;
			this.rbtObservado.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rbtObservado.Location = new Point(7, 10);
			this.rbtObservado.Name = "rbtObservado";
			this.rbtObservado.Size = new Size(207, 16);
			this.rbtObservado.TabIndex = 0;
			this.rbtObservado.TabStop = true;
			this.rbtObservado.Text = "OBSERVADO POR DATOS BIOMÉTRICOS";
			this.rbtObservado.UseVisualStyleBackColor = false;
			this.rbtObservado.Click += new EventHandler(this.rbtObservado_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(788, 528);
			base.Controls.Add(this.panel1);
			base.Name = "FrmTramModDatosConDocRCE";
			this.Text = "Actualización de Datos Con Emisión de Documento";
			base.Load += new EventHandler(this.FrmTramModDatosConDocRCE_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabModRCE.ResumeLayout(false);
			this.PageRegistro.ResumeLayout(false);
			this.PageRegistro.PerformLayout();
			this.grupoDatosGenerales.ResumeLayout(false);
			this.grupoDatosGenerales.PerformLayout();
			((ISupportInitialize)this.dgvDatosMod).EndInit();
			((ISupportInitialize)this.DatosModbindingSource).EndInit();
			this.grupoDatosCE.ResumeLayout(false);
			this.grupoDatosCE.PerformLayout();
			this.PageEtapa.ResumeLayout(false);
			this.PageEtapa.PerformLayout();
			this.PagePago.ResumeLayout(false);
			this.PagePago.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Without a number the form starts by opening the trámite search.
		/// </summary>
		public FrmTramModDatosConDocRCE()
		{
			// null, not the field's initial empty string, is the value
			// FrmTramModDatosConDocRCE_Load tests to choose the search path.
			this.numTramite = null;
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens the given trámite directly. Passing null behaves like the constructor without
		/// arguments, because Load tests only for null.
		/// </summary>
		public FrmTramModDatosConDocRCE(string numeroTramite)
		{
			this.numTramite = numeroTramite;
			this.InitializeComponent();
		}

		/// <summary>
		/// Loads the civil-state and country lists first, then locks the change editor. It stays
		/// locked until UT_TramiteCargado or UE_EtapasRegistro finds the data-change stage open.
		/// </summary>
		private void FrmTramModDatosConDocRCE_Load(object sender, EventArgs e)
		{
			this.cargarEstadoCivil();
			this.CargarPaises();
			this.ModoLecturaGrupoModificacionDatos(true);
			// Overrides the designer value false, so the stage control shows the guarantor section
			// on this screen.
			this.UE.MostrarGarante = true;
			if (this.numTramite == null)
			{
				// The designer-built UT runs the search. Its TramiteCargado event is already wired
				// to UT_TramiteCargado in InitializeComponent.
				this.UT.cmdBuscarTramite_Click(sender, new EventArgs());
			}
			else
			{
				// The designer-built UT is replaced by one created for numTramite. Every handler has to
				// be wired again, and TramiteObservado is wired only on this path.
				this.PageRegistro.Controls.Remove(this.UT);
				this.UT = new UserTramite(this.numTramite, TipoTramiteIMN.MODDAT_CONDOC_RCE);
				this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
				this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
				this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
				this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
				this.UT.TramiteObservado += new UserTramite.TramiteInmObservado(this.UT_Observados);
				// Placed three pixels higher than the designer instance it replaces.
				this.UT.Location = new Point(7, 0);
				this.PageRegistro.Controls.Add(this.UT);
			}
			// Returns without filling the dato list unless tramiteInmActual was already set by a
			// TramiteCargado event.
			this.cargarDatoMod();
			// Tramites_Observados_Subsanados_Datos_Biometricos reads m_etapaActual, which only
			// UT_TramiteCargado or ActualizarTramite assigns.
			if (this.UT.TramiteInm != null)
			{
				this.Tramites_Observados_Subsanados_Datos_Biometricos();
			}
		}
		/// <summary>
		/// Needs UT.TramiteInm set. It asks the service for the notice state of this trámite and
		/// maps it to the buttons: no state leaves OBSERVADO clickable, "0" locks OBSERVADO as
		/// checked and opens SUBSANADO, and "1" locks SUBSANADO as checked. Any other returned
		/// value leaves both buttons as they were. It finishes by enabling the group according to
		/// m_etapaActual.
		/// </summary>
		public void Tramites_Observados_Subsanados_Datos_Biometricos()
		{
			// Dependencia "100" never shows the biometric observation buttons.
			if (this.UT.TramiteInm.IdDependencia != "100") { 
            string estadoNotificacion = "";

            //OBSERVADO SUBSANADO
            estadoNotificacion = Globales.ServicioRemoto.ConsultarEnvioNotificacion3((int)TipoTramiteIMN.MODDAT_CONDOC_RCE, this.UT.TramiteInm.NumeroTramite);
            // The group is shown for every dependencia other than "100", whatever the stage.
            // BloquarDatosObservados then decides whether it can be used.
            groupBox1.Visible = true;
            // No notice has been sent yet, so only OBSERVADO can be clicked.
            if (string.IsNullOrEmpty(estadoNotificacion))
            {
                rbtObservado.Checked = false;
                rbtObservado.Enabled = true;
                rbtObservado.BackColor = Color.YellowGreen;

                rbtSubsanado.Checked = false;
                rbtSubsanado.Enabled = false;
                rbtSubsanado.BackColor = SystemColors.ButtonFace;
            }
            // An observation was registered, so OBSERVADO stays checked and locked and SUBSANADO
            // becomes the next step.
            if (estadoNotificacion == "0")
            {
                rbtObservado.Checked = true;
                rbtObservado.Enabled = false;
                rbtObservado.BackColor = Color.Yellow;

                rbtSubsanado.Checked = false;
                rbtSubsanado.Enabled = true;
                rbtSubsanado.BackColor = SystemColors.ButtonFace;
            }
            else if (estadoNotificacion == "1")
            {
                // The observation was marked as remedied, so both buttons are locked.
                rbtSubsanado.Checked = true;
                rbtSubsanado.Enabled = false;
                rbtSubsanado.BackColor = Color.YellowGreen;

                rbtObservado.Checked = false;
                rbtObservado.Enabled = false;
                rbtObservado.BackColor = SystemColors.ButtonFace;
            }
            // bFlag stays true only while no notice has been registered. The click handlers reset
            // it once one is sent.
            if (!rbtObservado.Checked && !rbtSubsanado.Checked)
            {
                this.bFlag = true;
            }
            // Needs m_etapaActual already set for the loaded trámite.
            this.BloquarDatosObservados(this.m_etapaActual.IdEtapa);
            }
            else
            {
                groupBox1.Visible = false;
            }
        }
        /// <summary>
        /// Enables the observation buttons by stage id only. Visibility is set elsewhere.
        /// </summary>
        public void BloquarDatosObservados(int nIdEtapa)
        {
            // The observation buttons can be used only at stages 12 and 78.
            if (nIdEtapa == 12 || nIdEtapa == 78)
            {
                groupBox1.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }
        /// <summary>
        /// Called at the start of each of the four UserEtapas stage events and after a trámite
        /// loads. This keeps the button group in line with the stage UE reports rather than the one
        /// held since loading. tramiteInmActual must not be null here.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            // Only a trámite in state "P" can enable the buttons. As a side effect, m_etapaActual
            // is refreshed from UE here.
            if (this.tramiteInmActual.EstadoActual == "P")
            {
                this.m_etapaActual = this.UE.EtapaActual(this.tramiteInmActual);
                if (this.m_etapaActual.IdEtapa == 12 || this.m_etapaActual.IdEtapa == 78)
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
                groupBox1.Enabled = false;
            }
        }
        /// <summary>
        /// Opens the requisite documents only when the user holds CONSREQUISITOS and both a trámite
        /// and a beneficiary are loaded. Otherwise the click does nothing here.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
		{
			if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true) && this.tramiteInmActual != null && this.Beneficiario != null)
			{
				FrmRequisito frmRequisito = new FrmRequisito(this.tramiteInmActual.NumeroTramite, this.Beneficiario.IdCalidad, false);
				frmRequisito.ShowDialog();
			}
		}

		/// <summary>
		/// Needs only a loaded trámite. No permission is checked for the agency attachments.
		/// </summary>
		private void CmdDocumentoAdjuntoAgencia_Click(object sender, EventArgs e)
		{
			if (this.tramiteInmActual != null)
			{
				FrmDocumentosAdjuntos frmDocumentosAdjuntos = new FrmDocumentosAdjuntos(this.tramiteInmActual.NumeroTramite);
				frmDocumentosAdjuntos.ShowDialog();
			}
		}

		/// <summary>
		/// Needs the CONSHOJARUTA permission and a loaded trámite before the route sheet is shown.
		/// </summary>
		private void cmdHojaRuta_Click(object sender, EventArgs e)
		{
			if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true) && this.tramiteInmActual != null)
			{
				FrmHojaRuta frmHojaRuta = new FrmHojaRuta(this.tramiteInmActual);
				frmHojaRuta.ShowDialog();
			}
		}

		/// <summary>
		/// Lists every district in the master. The chosen code goes into ctlNuevoValor, which is
		/// read-only for UBIDOM, and its name goes into ctlDetNuevo.
		/// </summary>
		private void cmdUbigeo_Click(object sender, EventArgs e)
		{
			List<Ubigeo> distritos = new List<Ubigeo>(Globales.DistritoMaestro.Values);
			FrmListaSmall<Ubigeo> frmListaSmall = new FrmListaSmall<Ubigeo>(distritos, "Distrito del Domicilio");
			frmListaSmall.BrowseColumns.Add(new BrowseColumnClass("IdUbigeo", "Código", 50, 0));
			frmListaSmall.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Descripción", 400, 1));
			if (frmListaSmall.ShowDialog() == DialogResult.OK)
			{
				this.ctlNuevoValor.Text = frmListaSmall.Result.IdUbigeo;
				this.ctlDetNuevo.Text = frmListaSmall.Result.Nombre;
				frmListaSmall.Dispose();
			}
		}

		/// <summary>
		/// Stores the chosen organisation so Ver can open it, and writes its IdOrganizacion as
		/// text. dgvDatosMod_RowEnter and the history in UT_TramiteCargado later parse that text
		/// back with Convert.ToInt32.
		/// </summary>
		private void cmdEntidad_Click(object sender, EventArgs e)
		{
			FrmEntidadBuscar frmEntidadBuscar = new FrmEntidadBuscar();
			frmEntidadBuscar.ShowDialog(this);
			if (frmEntidadBuscar.DialogResult == DialogResult.OK && frmEntidadBuscar.Resultado != null)
			{
				this.m_organizacion = frmEntidadBuscar.Resultado;
				this.ctlNuevoValor.Text = frmEntidadBuscar.Resultado.IdOrganizacion.ToString();
				this.ctlDetNuevo.Text = frmEntidadBuscar.Resultado.Nombre;
			}
		}

		/// <summary>
		/// Shows whichever organisation was last chosen or loaded from an ORGANI row. It may belong
		/// to an earlier selection on this form.
		/// </summary>
		private void cmdVerEntidad_Click(object sender, EventArgs e)
		{
			if (this.m_organizacion != null)
			{
				FrmEntidadMant frmEntidadMant = new FrmEntidadMant(this.m_organizacion);
				frmEntidadMant.ShowDialog();
			}
			else
			{
				MessageBox.Show("No registra Entidad", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
		}

		/// <summary>
		/// Needs a beneficiary and a non-empty cmbDatoMod.Tag. Picking an item alone does not set
		/// Tag. It is written when the combo validates, for example when focus moves to this
		/// button, or when a grid row is entered.
		/// </summary>
		private void cmbAgregar_Click(object sender, EventArgs e)
		{
			if (this.Beneficiario != null)
			{
				if (this.cmbDatoMod.Tag != null && this.cmbDatoMod.Tag.ToString() != "")
				{
					if (MessageBox.Show("¿ Desea agregar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						return;
					}
					this.AgregarCambio();
					// The inputs are cleared after AgregarCambio returns, whether it stored a row
					// or stopped at a validation message.
					this.ctlNuevoValor.Text = "";
					this.ctlDetNuevo.Text = "";
					this.ctlNuevaNac.Text = "";
				}
				else
				{
					MessageBox.Show("Seleccione el dato a modificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
				}
			}
			else
			{
				MessageBox.Show("Se requiere Ingresar Beneficiario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
		}

		/// <summary>
		/// Acts only when the grid has a current row and the user confirms. Service errors are
		/// passed to SimException.LanzarError, leaving the grid as it was.
		/// </summary>
		private void cmbQuitar_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgvDatosMod.CurrentRow != null)
				{
					if (MessageBox.Show("¿ Desea quitar el cambio ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						return;
					}
					// Removes the row most recently entered in the grid. RowEnter keeps
					// DatoEliminar in step with it, and UT_LimpiarControles sets it to null.
					Globales.ServicioRemoto.ModificacionRceEliminar(this.DatoEliminar);
					this.CargarGridDatosMod();
					// Clears the text inputs so the removed values are not re-added by accident.
					// Clearing ctlNuevaNac also runs ctlNuevaNac_TextChanged.
					this.LimpiarDatoRetirado();
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Copies the entered row into DatoEliminar and loads its values back into the editor for
		/// that dato.
		/// </summary>
		private void dgvDatosMod_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.dgvDatosMod.CurrentRow != null)
				{
					// Each value comes from the row's bound ModificacionRce. A bound item of
					// another type makes these reads throw, and the catch reports the error.
					string numeroTramite = (this.dgvDatosMod.Rows[e.RowIndex].DataBoundItem as ModificacionRce).NumeroTramite;
					string idDato = (this.dgvDatosMod.Rows[e.RowIndex].DataBoundItem as ModificacionRce).IdDato;
					string datoAnterior = (this.dgvDatosMod.Rows[e.RowIndex].DataBoundItem as ModificacionRce).DatoAnterior;
					string datoNuevo = (this.dgvDatosMod.Rows[e.RowIndex].DataBoundItem as ModificacionRce).DatoNuevo;
					this.DatoEliminar = new ModificacionRce();
					this.DatoEliminar.NumeroTramite = numeroTramite;
					this.DatoEliminar.IdDato = idDato;
					this.DatoEliminar.DatoAnterior = datoAnterior;
					this.DatoEliminar.DatoNuevo = datoNuevo;
					// The full DatoRce table is fetched on each row entry. When no entry matches
					// idDato, the combo keeps its previous selection and Tag, and the branches
					// below act on that selection.
					List<DatoRce> datosRce = Globales.ServicioRemoto.DatoRceListar();
					foreach (DatoRce dato in datosRce)
					{
						if (dato.IdDato == idDato)
						{
							// Setting SelectedValue fires SelectedIndexChanged, and
							// MostrarControlesDatosMod clears every input. The new-value controls
							// must therefore be filled after this point, as the branches below do.
							this.cmbDatoMod.SelectedValue = dato.IdDato;
							this.cmbDatoMod.Tag = dato.IdDato;
							break;
						}
					}
					// The sex IdDato is compared with two trailing spaces, "SEXO  ", as stored in
					// the dato table. AgregarCambio and MostrarControlesDatosMod use the same
					// padded value.
					if (this.cmbDatoMod.SelectedValue.ToString() == "SEXO  ")
					{
						if (datoNuevo == "M")
						{
							this.rdbSexMas.Checked = true;
						}
						else if (datoNuevo == "F")
						{
							this.rdbSexFem.Checked = true;
						}
					}
					else if (this.cmbDatoMod.SelectedValue.ToString() == "ESTCIV")
					{
						// Both SelectedValue and Tag are set, so AgregarCambio can still use Tag
						// when the combo has no selected value.
						this.cmbEstadoCivil.SelectedValue = datoNuevo;
						this.cmbEstadoCivil.Tag = datoNuevo;
					}
					else if (this.cmbDatoMod.SelectedValue.ToString() == "FECNAC")
					{
						// DatoNuevo holds the masked text stored earlier by AgregarCambio, so it
						// fits the "00/00/0000" mask again.
						this.ctlNuevaFecNac.Text = datoNuevo;
					}
					else if (this.cmbDatoMod.SelectedValue.ToString() == "NACION")
					{
						// Assigning the code runs ctlNuevaNac_TextChanged, which looks up the
						// country, fills ctlDetNuevo and may show the pre-printed number controls.
						this.ctlNuevaNac.Text = datoNuevo;
					}
					else
					{
						this.ctlNuevoValor.Text = datoNuevo;
						if (this.cmbDatoMod.SelectedValue.ToString() == "UBIDOM")
						{
							// The stored value is the district code, and its name is fetched from
							// the service for display.
							this.ctlDetNuevo.Text = Globales.ServicioRemoto.UbigeoObtenerNombre(this.ctlNuevoValor.Text);
						}
						if (this.cmbDatoMod.SelectedValue.ToString() == "ORGANI")
						{
							// ORGANI values are stored as the numeric IdOrganizacion, so DatoNuevo
							// must parse as an Int32.
							this.m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(this.ctlNuevoValor.Text));
							this.ctlDetNuevo.Text = this.m_organizacion.Nombre;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Fires whenever the selection changes, including the SelectedValue assignment in
		/// dgvDatosMod_RowEnter. Each time, MostrarControlesDatosMod clears the inputs and rebuilds
		/// the layout.
		/// </summary>
		private void cmbDatoMod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tells MostrarControlesDatosMod to take the dato id from SelectedValue.
			this.indexChanged = true;
			this.MostrarControlesDatosMod();
		}

		/// <summary>
		/// colDatoMod must already be filled by cargarDatoMod, because the match runs against it.
		/// An empty combo text leaves Tag unchanged.
		/// </summary>
		private void cmbDatoMod_Validating(object sender, CancelEventArgs e)
		{
			if (this.cmbDatoMod.Text != "")
			{
				MemberMatch<DatoRce> memberMatch = new MemberMatch<DatoRce>();
				// Typed text must equal a Descripcion exactly after trimming. With no match, Tag
				// becomes an empty string rather than null.
				memberMatch.FindClasses.Add(new FindClass("Descripcion", this.cmbDatoMod.Text.Trim(), TipoComparacion.Igual));
				DatoRce datoRce = this.colDatoMod.Find(new Predicate<DatoRce>(memberMatch.Match));
				if (datoRce != null)
				{
					this.cmbDatoMod.Tag = datoRce.IdDato;
					// Tells MostrarControlesDatosMod to take the dato id from Tag. When both flags
					// are set, Tag wins because it is checked second.
					this.validating = true;
					this.MostrarControlesDatosMod();
				}
				else
				{
					this.cmbDatoMod.Tag = "";
				}
			}
		}

		/// <summary>
		/// Matches the civil-state text by Descripcion. The match runs only while cmbDatoMod has
		/// text, and an unmatched description leaves Tag as an empty string.
		/// </summary>
		private void cmbEstadoCivil_Validating(object sender, CancelEventArgs e)
		{
			if (this.cmbDatoMod.Text != "")
			{
				MemberMatch<EstadoCivil> memberMatch = new MemberMatch<EstadoCivil>();
				memberMatch.FindClasses.Add(new FindClass("Descripcion", this.cmbEstadoCivil.Text.Trim(), TipoComparacion.Igual));
				EstadoCivil estadoCivil = this.colEstadoCivil.Find(new Predicate<EstadoCivil>(memberMatch.Match));
				if (estadoCivil != null)
				{
					// AgregarCambio uses this Tag only when the combo has no SelectedValue.
					this.cmbEstadoCivil.Tag = estadoCivil.IdEstadoCivil;
				}
				else
				{
					this.cmbEstadoCivil.Tag = "";
				}
			}
		}

		/// <summary>
		/// Runs on each keystroke and on each programmatic assignment, such as the grid row load,
		/// the F12 pick and the clears in MostrarControlesDatosMod and LimpiarDatoRetirado. Each of
		/// those calls therefore repeats the country lookup and the visibility rules below.
		/// </summary>
		private void ctlNuevaNac_TextChanged(object sender, EventArgs e)
		{
            // The code for Peru, taken from ParametroMaestro, is rejected further down, because
            // the beneficiary cannot take that nationality.
            if (this.ctlNuevaNac.Text != "" && this.ctlNuevaNac.Text != Globales.ParametroMaestro["ID_PAIS_PERU"].ToString().Trim())
            {
                MemberMatch<Pais> memberMatch = new MemberMatch<Pais>();
                // IdPais is compared at a width of three. A typed "AB" is matched as "AB ".
                memberMatch.FindClasses.Add(new FindClass("IdPais", this.ctlNuevaNac.Text.PadRight(3, ' '), TipoComparacion.Igual));
                Pais pais = this.ListpaisBen.Find(new Predicate<Pais>(memberMatch.Match));
                if (pais != null)
                {
                    this.ctlNuevaNac.Tag = pais.IdPais;
                    // The pre-printed number controls are hidden when both the code matches
                    // label2's text and the nationality equals the detail already shown. They are
                    // shown when a value and a detail exist but either one differs.
                    if (pais.IdPais == label2.Text.Trim() && pais.Nacionalidad == ctlDetNuevo.Text.Trim())
                    {
                        this.ctlDetNuevo.Text = pais.Nacionalidad;
                        ctlNuevaNac.ForeColor = Color.Black;
                        ctlNuevaNac.BackColor = Color.White;
                        btnActualizarNumPreImpreso.Visible = false;
                        txtNumPreImpreso.Visible = false;
                        label5.Visible=false;
                    }
                    else if((ctlNuevoValor.Text.Trim()!="" && ctlDetNuevo.Text.Trim()!="") && (pais.IdPais != label2.Text.Trim() || pais.Nacionalidad != ctlDetNuevo.Text.Trim()))
                    {
                        ctlDetNuevo.Text = pais.Nacionalidad;
                        btnActualizarNumPreImpreso.Visible = true;
                        txtNumPreImpreso.Visible = true;
                        label5.Visible = true;
                    }
                        // This is evaluated after both branches above. The field is shown whenever
                        // label2 has text or the country has a nationality, even if the first
                        // branch hid it.
                        if (label2.Text.Trim() != string.Empty || pais.Nacionalidad != string.Empty)
                        {
                            txtNumPreImpreso.Visible = true;
                        }
                        else  
                        {
                           txtNumPreImpreso.Visible = false; 
                        }
                        // Entry 17 of FormatosInmMaestro forces the pre-printed field visible when
                        // its Valor1 equals the current new value.
                        if (ctlNuevoValor.Text.Trim() == Globales.FormatosInmMaestro[17].Valor1) 
                        {
                           txtNumPreImpreso.Visible = true;
                        }
                        
                }
                else
                {
                    // An unknown code is shown in red with an empty Tag and an empty detail.
                    // ValidaPais then rejects it when Agregar is pressed.
                    this.ctlNuevaNac.Tag = "";
                    this.ctlDetNuevo.Text = "";
                    ctlNuevaNac.ForeColor = Color.Red;
                    ctlNuevaNac.BackColor = Color.White;
                }
            }
            else
            {
                this.ctlNuevaNac.Tag = "";
                this.ctlDetNuevo.Text = "";
                if (this.ctlNuevaNac.Text == Globales.ParametroMaestro["ID_PAIS_PERU"].ToString().Trim())
                {
                    // The nationality named in the message is read from the service. Clearing the
                    // text afterwards runs this handler again with an empty value.
                    MessageBox.Show("Beneficiario no puede ser " + Globales.ServicioRemoto.PaisLeer(Globales.ParametroMaestro["ID_PAIS_PERU"].ToString().Trim()).Nacionalidad, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.ctlNuevaNac.Tag = "";
                    this.ctlNuevaNac.Text = "";
                    ctlNuevaNac.ForeColor = Color.Black;
                    ctlNuevaNac.BackColor = Color.White; 
                    txtNumPreImpreso.Visible = false;
                } 
            }
            // This runs last and overrides the visibility set above. Unless the selected dato
            // reads "NACIONALIDAD", every pre-printed control is hidden.
            if (this.cmbDatoMod.Text.Trim() == "NACIONALIDAD")
            {
            // Under NACIONALIDAD only the label is forced visible. The field and the button keep
            // what the checks above decided.
            label5.Visible=true;
            }
            else
            {
                btnActualizarNumPreImpreso.Visible = false;
                txtNumPreImpreso.Visible = false;
                label5.Visible = false;
                this.ctlNuevaNac.ForeColor = Color.Red;
                this.ctlNuevaNac.BackColor = Color.White;
            }
        }

		private void ctlNuevaNac_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.F12)
				{
					// Uses m_colPaises, so only active countries can be picked here, while a typed
					// code is matched against every country in ListpaisBen.
					FrmListaSmall<Pais> frmListaSmall = new FrmListaSmall<Pais>(this.m_colPaises, "Nacionalidad");
					frmListaSmall.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Código", 50, 0));
					frmListaSmall.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 200, 1));
					if (frmListaSmall.ShowDialog() == DialogResult.OK)
					{
						// Assigning Text fires TextChanged first, which may blank ctlDetNuevo. The
						// chosen nationality is written to the detail label afterwards, so it is
						// kept.
						this.ctlNuevaNac.Text = frmListaSmall.Result.IdPais;
						this.ctlDetNuevo.Text = frmListaSmall.Result.Nacionalidad;
						frmListaSmall.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		private void tabModRCE_Selecting(object sender, TabControlCancelEventArgs e)
		{
			string name;
			// Branches on the page Name. Renaming a TabPage silently skips its checks.
			if ((name = this.tabModRCE.SelectedTab.Name) != null)
			{
				if (!(name == "PageRegistro"))
				{
					if (!(name == "PageEtapa"))
					{
						if (name == "PagePago")
						{
							if (this.tramiteInmActual == null)
							{
								// Going back to the first page cancels the move to Pagos when no
								// trámite is loaded.
								this.tabModRCE.SelectedIndex = 0;
								MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar los Pagos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.tramiteInmActual != null)
							{
								this.UP.CargarPagos(this.tramiteInmActual, "", false, 0);
							}
						}
					}
					else if (this.tramiteInmActual == null)
					{
						// Same guard as for Pagos. Without a trámite the Etapas page bounces back
						// to the first page.
						this.tabModRCE.SelectedIndex = 0;
						MessageBox.Show("No hay un trámite seleccionado, no se puede mostrar las Etapas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						if (this.tramiteInmActual != null)
						{
							this.UE.CargarEtapas(this.tramiteInmActual);
							// Payments are loaded here too, since UE_ValidarPagos asks UP for the
							// payment totals while this page is open.
							this.UP.CargarPagos(this.tramiteInmActual, "", false, 0);
						}
						// Any trámite not in state "P" locks the trámite, beneficiary, stage and
						// payment controls.
						if (this.tramiteInmActual.EstadoActual != "P")
						{
							this.UT.ActivarControlesporEstado(false);
							this.UB.ActivarControlesporEstado(false);
							this.UE.ControlEtapaModoLectura(true);
							this.UP.ControlPagoModoLectura(true);
						}
					}
				}
				else if (this.tramiteInmActual != null)
				{
					// Going back to the registro page reloads the trámite and its stage from the
					// service.
					this.ActualizarTramite();
				}
			}
		}

		/// <summary>
		/// Resets the form for another trámite. It clears the beneficiary, card and change groups,
		/// locks the editor, unlocks the trámite and beneficiary controls, resets the user-control
		/// variables, and drops the shared trámite, row and person. Cancelar is not changed here.
		/// </summary>
		private void UT_LimpiarControles(object sender, ref bool Cancelar)
		{
			this.UB.LimpiarControlBeneficiario();
			Funciones.LimpiarControles(this.grupoDatosCE, true, false, true);
			Funciones.LimpiarControles(this.grupoDatosGenerales, true, true, true);
			this.DatosModbindingSource.DataSource = null;
			this.ModoLecturaGrupoModificacionDatos(true);
			this.UE.LimpiarControlEtapas();
			this.UT.ActivarControlesporEstado(true);
			this.UB.ActivarControlesporEstado(true);
			this.UB.HabilitaAsocBen(true);
			this.UB.InicializarVariablesBeneficiario();
			this.UE.InicializarVariablesEtapas();
			this.UP.InicializarVariablesPagos();
			this.tramiteInmActual = null;
			// After this reset, Quitar has nothing to delete until a grid row is entered again.
			this.DatoEliminar = null;
			this.Beneficiario = null;
			this.lblF12.Visible = false;
            this.lblDetallesRCE.Text = "";
            // The observation group is hidden and both buttons are unchecked. A later load shows
            // them again through Tramites_Observados_Subsanados_Datos_Biometricos.
            groupBox1.Visible = false;
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = SystemColors.ButtonFace;
            rbtObservado.BackColor = SystemColors.ButtonFace;

            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
        }

        /// <summary>
        /// Wired only when the form is opened with a number. It uses IdEtapaActual from the event's
        /// trámite rather than m_etapaActual.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            this.BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }

		/// <summary>
		/// Main load path, also reached through ActualizarTramite. It stores the trámite and
		/// person, reads the stage, sets up the pre-printed number and observation buttons, fills
		/// the card group and the change grid, and then opens or locks controls by stage and state
		/// before rebuilding the history text.
		/// </summary>
		private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
		{
			this.tramiteInmActual = m_tramiteInm;
			this.Beneficiario = Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);
			if (this.tramiteInmActual != null)
			{
				this.UB.CargarDatosPersona(this.tramiteInmActual);
				// m_etapaActual must be set before HabilitaNroPreImpreso and the observation
				// calls, which both read it.
				this.m_etapaActual = this.UE.EtapaActual(this.tramiteInmActual);
				// The beneficiary control receives the stage so its own controls follow it.
				this.UB.CargarEtapa(this.m_etapaActual);
                this.HabilitaNroPreImpreso(this.m_etapaActual);
                this.Tramites_Observados_Subsanados_Datos_Biometricos();
                this.BloquarDatosObservados_3_Obs();
				this.CargarDatosCarExt(this.tramiteInmActual.IdPersona);
				this.CargarGridDatosMod();
				// Beneficiary association stays closed while some other stage is open in state
				// "I".
				if (this.m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && this.m_etapaActual.Estado == "I")
				{
					this.UB.HabilitaAsocBen(false);
				}
				// The change editor opens only while the data-change stage is open ("I"). Once
				// that stage is finished ("F"), the document type picker is cleared and hidden.
				if (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && this.m_etapaActual.Estado == "I")
				{
					this.ModoLecturaGrupoModificacionDatos(false);
				}
				else if (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && this.m_etapaActual.Estado == "F")
				{
					this.lblTipoDoc.Visible = false;
					this.cbTipDoc.SelectedIndex = -1;
                    this.cbTipDoc.Visible = false;
				}
				// A trámite in any state other than "P" is shown read-only, including the change
				// editor, and the stage-return option is hidden. For example, a trámite in state
				// "A" opens with every section locked.
				if (this.tramiteInmActual.EstadoActual != "P")
				{
					this.UT.ActivarControlesporEstado(false);
					this.UB.ActivarControlesporEstado(false);
					this.UE.ControlEtapaModoLectura(true);
					this.UP.ControlPagoModoLectura(true);
					this.ModoLecturaGrupoModificacionDatos(true);
					this.UE.RetroEMostrar(false);
				}
				if (this.tramiteInmActual.EstadoActual == "P")
				{
					// In state "P", beneficiary association reopens only while that stage itself
					// is open ("I").
					if (this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && this.m_etapaActual.Estado == "I")
					{
						this.UB.HabilitaAsocBen(true);
					}
					this.UE.ControlEtapaModoLectura(false);
					this.UP.ControlPagoModoLectura(false);
					this.UE.RetroEMostrar(true);
				}
				List<TramiteInm> tramitesDelTipo = new List<TramiteInm>();
				List<ModificacionRce> modificaciones = new List<ModificacionRce>();
				List<TramiteInm> tramitesPersona = new List<TramiteInm>();
				// Lists the trámites of the person just read for this trámite, so the history
				// follows Beneficiario, not the grid.
				tramitesPersona = Globales.ServicioRemoto.TramiteInmListarPorPerson(this.Beneficiario.IdPersona);
				// Cleared before rebuilding, so a person with no trámites of this type in state
				// "A" shows an empty history.
				this.lblDetallesRCE.Text = "";
				foreach (TramiteInm tramite in tramitesPersona)
				{
					// History lists only the person's trámites of m_tipoTramite that are in state
					// "A". The current trámite appears once it reaches that state.
					if (tramite.IdTipoTramite == this.m_tipoTramite && tramite.EstadoActual == "A")
					{
						tramitesDelTipo.Add(tramite);
					}
				}
				if (tramitesDelTipo.Count != 0)
				{
					string detalles = "";
					foreach (TramiteInm tramiteDelTipo in tramitesDelTipo)
					{
						modificaciones = Globales.ServicioRemoto.ModificacionRceListarPorTramite(tramiteDelTipo.NumeroTramite);
						foreach (ModificacionRce modificacion in modificaciones)
						{
							string datoAnterior = "";
							string datoNuevo = "";
							// Both district codes are resolved through
							// UbigeoListarConsolidadoTodo, and the first item's name is shown. A
							// null or empty list shows an empty value.
							if (modificacion.IdDato == "UBIDOM")
							{
								List<Ubigeo> ubigeosAnterior = new List<Ubigeo>();
								ubigeosAnterior = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modificacion.DatoAnterior);
								if (ubigeosAnterior == null || ubigeosAnterior.Count == 0)
								{
									datoAnterior = "";
								}
								else
								{
									datoAnterior = ubigeosAnterior[0].Nombre;
								}
								List<Ubigeo> ubigeosNuevo = new List<Ubigeo>();
								ubigeosNuevo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(modificacion.DatoNuevo);
								if (ubigeosNuevo == null || ubigeosNuevo.Count == 0)
								{
									datoNuevo = "";
								}
								else
								{
									datoNuevo = ubigeosNuevo[0].Nombre;
								}
							}
							// Nationality changes show the country Nombre here, while the editor
							// shows Nacionalidad in ctlDetNuevo.
							if (modificacion.IdDato == "NACION")
							{
								Pais paisAnterior = new Pais();
								paisAnterior = Globales.ServicioRemoto.PaisLeer(modificacion.DatoAnterior);
								if (paisAnterior == null)
								{
									datoAnterior = "";
								}
								else
								{
									datoAnterior = paisAnterior.Nombre;
								}
								Pais paisNuevo = new Pais();
								paisNuevo = Globales.ServicioRemoto.PaisLeer(modificacion.DatoNuevo);
								if (paisNuevo == null)
								{
									datoNuevo = "";
								}
								else
								{
									datoNuevo = paisNuevo.Nombre;
								}
							}
							// Civil-state letters map as C CASADO, S SOLTERO, V VIUDO, D
							// DIVORCIADO and N NO DEFINIDO. Any other letter leaves the text
							// empty.
							if (modificacion.IdDato == "ESTCIV")
							{
								if (modificacion.DatoAnterior == "C")
								{
									datoAnterior = "CASADO";
								}
								if (modificacion.DatoAnterior == "S")
								{
									datoAnterior = "SOLTERO";
								}
								if (modificacion.DatoAnterior == "V")
								{
									datoAnterior = "VIUDO";
								}
								if (modificacion.DatoAnterior == "D")
								{
									datoAnterior = "DIVORCIADO";
								}
								if (modificacion.DatoAnterior == "N")
								{
									datoAnterior = "NO DEFINIDO";
								}
								if (modificacion.DatoNuevo == "C")
								{
									datoNuevo = "CASADO";
								}
								if (modificacion.DatoNuevo == "S")
								{
									datoNuevo = "SOLTERO";
								}
								if (modificacion.DatoNuevo == "V")
								{
									datoNuevo = "VIUDO";
								}
								if (modificacion.DatoNuevo == "D")
								{
									datoNuevo = "DIVORCIADO";
								}
								if (modificacion.DatoNuevo == "N")
								{
									datoNuevo = "NO DEFINIDO";
								}
							}
							if (modificacion.IdDato == "ORGANI")
							{
								Organizacion organizacionAnterior = new Organizacion();
								if (modificacion.DatoAnterior.Equals(""))
								{
									// An empty earlier organisation is read as id 0. The "0" is
									// written back into the listed item, which is used only for
									// this text.
									modificacion.DatoAnterior = "0";
									organizacionAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modificacion.DatoAnterior));
								}
								else
								{
									organizacionAnterior = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modificacion.DatoAnterior));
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
								organizacionNueva = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(modificacion.DatoNuevo));
								if (organizacionNueva == null)
								{
									datoNuevo = "";
								}
								else
								{
									datoNuevo = organizacionNueva.Nombre;
								}
							}
							// Only an earlier "M" and a new "F" get a label here. Every other sex
							// value shows as empty.
							if (modificacion.IdDato.Trim() == "SEXO")
							{
								if (modificacion.DatoAnterior == "M")
								{
									datoAnterior = "MASCULINO";
								}
								if (modificacion.DatoNuevo == "F")
								{
									datoNuevo = "FEMENINO";
								}
							}
							// Datos without special handling show their stored values as they are,
							// with null shown as empty. For example, an APEPAT change stored as
							// "PEREZ" prints as "PEREZ".
							if (modificacion.IdDato != "NACION" && modificacion.IdDato != "UBIDOM" && modificacion.IdDato != "ESTCIV" && modificacion.IdDato != "ORGANI" && !(modificacion.IdDato.Trim() == "SEXO"))
							{
								if (modificacion.DatoAnterior == null)
								{
									datoAnterior = "";
								}
								else
								{
									datoAnterior = modificacion.DatoAnterior;
								}
								if (modificacion.DatoNuevo == null)
								{
									datoNuevo = "";
								}
								else
								{
									datoNuevo = modificacion.DatoNuevo;
								}
							}
							// Each change adds a block such as "Trámite: N / Descripción: D / Dato
							// Anterior: A / Dato Nuevo: B" followed by a dashed rule, with lines
							// split by CRLF.
							string detalle = string.Concat(new string[]
							{
								"Trámite: ", 
								modificacion.NumeroTramite, 
								"\r\nDescripción: ", 
								modificacion.DescDato, 
								"\r\nDato Anterior: ", 
								datoAnterior, 
								"\r\nDato Nuevo: ", 
								datoNuevo, 
								"\r\n--------------------\r\n"
							});
							detalles += detalle;
						}
					}
					// Written once, after every approved trámite and its changes have been
					// appended.
					this.lblDetallesRCE.Text = detalles;
				}
			}
		}

		/// <summary>
		/// The trámite is re-read by tramiteInmActual's number, but the stages are loaded and
		/// approved for the trámite passed by the event. The observation group then follows the
		/// stage that was read.
		/// </summary>
		private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
		{
			if (tramiteInm != null)
			{
				// Re-reads the trámite so the stage being approved is the one currently stored,
				// not the one loaded earlier.
				this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
				this.m_etapaActual = this.UE.EtapaActual(this.tramiteInmActual);
				this.UE.CargarEtapas(tramiteInm);
				this.UE.AprobarEtapas(tramiteInm, this.m_etapaActual, this.m_tipoTramite);
                this.BloquarDatosObservados(this.m_etapaActual.IdEtapa);
			}
		}

		/// <summary>
		/// Uses the same re-read as UT_EtapasAprobar, then applies two gates before registering.
		/// The group follows the stage read here.
		/// </summary>
		private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
		{
			if (tramiteInm != null)
			{
				this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
				this.m_etapaActual = this.UE.EtapaActual(this.tramiteInmActual);
                // A true result means cancel. The pre-printed number check runs before the
                // biometric check.
                if (this.ValidarNumeroPreImpreso(this.m_etapaActual))
                {
                    Cancelar = true;
                    return;
                }
                // The fingerprint check applies only when m_tipoTramite is 111 and the current
                // stage is 6. On failure it leaves Cancelar unchanged and skips registration.
                if (this.m_tipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE && this.m_etapaActual.IdEtapa == 6 && !this.mtd_validacion_biometrica(this.tramiteInmActual))
                {
                    MessageBox.Show("Validacion biometrica Incorrecta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
				this.UE.CargarEtapas(tramiteInm);
				this.UE.RegistrarEtapas(tramiteInm, this.m_etapaActual, this.m_tipoTramite);
                this.BloquarDatosObservados(this.m_etapaActual.IdEtapa);
			}
        }
        /// <summary>
        /// Returns true when the dependency needs no fingerprint check or the check matched.
        /// </summary>
        public bool mtd_validacion_biometrica(TramiteInm inm_tramite)
        {
            bool MbResultado = false;
            int habilitacionDocumento = 0;
            // habilitacionDocumento stays 0 unless the last generated document is a CE
            // (m_Habilitacion_CE, 2) or a CTP (m_Habilitacion_PTP, 1). Types other than 111 and 117
            // always send 0.
            if (inm_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE
                || inm_tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
            {
                Torbeto.Sim.Entidad.Carne carne = new Torbeto.Sim.Entidad.Carne();
                carne.uIdPersona = inm_tramite.IdPersona;
                // The service may return null, and then habilitacionDocumento stays 0.
                carne = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                if (carne != null)
                {
                    if (carne.sIdDocumento == "CE")
                        habilitacionDocumento = this.m_Habilitacion_CE;
                    else if (carne.sIdDocumento == "CTP")
                        habilitacionDocumento = this.m_Habilitacion_PTP;

                }
            }

            // The dependency passed is the workstation's, taken from EstacionActual, not the
            // trámite's.
            int tipoHabilitacion = Globales.ServicioRemoto.DependenciaHabilitaLectorBiometrico(Globales.EstacionActual.IdDependencia, habilitacionDocumento);
            // Only a result of 1 asks for fingerprints. Any other value passes without a check.
            if (tipoHabilitacion == 1)
            {
                Persona persona = Globales.ServicioRemoto.PersonaLeer(inm_tramite.IdPersona);
                // The images are looked up by the person's id, earlier code and nationality. Only
                // the entry keyed "F" is used.
                Dictionary<string, byte[]> dicImagenesUltimoCarnet = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(persona.IdPersona, persona.CodAnterior, persona.IdPaisNacionalidad);
                // With the reader enabled but no "F" image stored, the result stays false.
                if (dicImagenesUltimoCarnet.ContainsKey("F"))
                {
                    byte[] rec_img = dicImagenesUltimoCarnet["F"];
                    // The image bytes are kept in rec_img before the dictionary is emptied, so the
                    // dialog still receives them.
                    dicImagenesUltimoCarnet.Clear();
                    dicImagenesUltimoCarnet = null;
                    FrmValidarHuellasEntregaCE frmValidarHuellasEntregaCE = new FrmValidarHuellasEntregaCE(persona.IdPersona.ToString(), rec_img, inm_tramite, 1, persona);
                    frmValidarHuellasEntregaCE.ShowDialog();
                    // A fingerprint that does not match returns false at once, and
                    // UT_EtapasRegistrar then stops the registration with a message.
                    if (!frmValidarHuellasEntregaCE.match_huella)
                        return false;
                    MbResultado = true;
                }
            }
            else
                MbResultado = true;

            // true when the reader is not required or the fingerprint matched. false when the
            // reader is required but no "F" image exists.
            if (MbResultado)
                return true;

            return MbResultado;
        }

		/// <summary>
		/// Replaces only the trámite reference. The stage, grid and history are not reloaded here.
		/// </summary>
		private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
		{
			this.tramiteInmActual = tramiteInm;
		}

		/// <summary>
		/// Replaces the beneficiary and reloads the card group for the new person. If
		/// UB.ValidarPersona fails, stages become read-only and UT is locked, but UB stays editable
		/// so another person can be chosen. Cancelar is not changed here.
		/// </summary>
		private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
		{
			this.Beneficiario = persona;
			Funciones.LimpiarControles(this.grupoDatosCE, true, false, true);
			this.CargarDatosCarExt(this.Beneficiario.IdPersona);
			if (!this.UB.ValidarPersona())
			{
				this.UE.ControlEtapaModoLectura(true);
				this.UT.ActivarControlesporEstado(false);
				this.UB.ActivarControlesporEstado(true);
				return;
			}
			this.UE.ControlEtapaModoLectura(false);
			this.UB.ActivarControlesporEstado(true);
			this.UT.ActivarControlesporEstado(true);
		}

		private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
		{
			this.BloquarDatosObservados_3_Obs();
			// The reception stage is registered without the card or migratory-status checks.
			if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
			{
                // Either a CE or a PTP on record is enough to continue.
                if (!this.ValidarPersonaCE(false) && !this.ValidarPersonaPTP(false))
				{
					MessageBox.Show("No se Registra Carnet CE/PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E./P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Cancelar = true;
				}
				else
				{
					if (this.validaDatosExpediente())
					{
						this.UB.CargarEtapa(etapaActual);
						if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
						{
							// Leaves Cancelar false for a finished beneficiary-association stage.
							// The pre-print checks below can still set it to true.
							Cancelar = false;
						}
						// Read for each registration that passes the checks above, whatever the
						// stage. It is used only when the data-change stage is finished.
						string tipoDocumento = this.UltimoDocumentoGenerado(tramiteInm.IdPersona);
						// When the data-change stage is finished, the card type decides the
						// pre-print path. CE goes to GrabarPreImpresionCE, and CTP or CPP go to
						// GrabarPreImpresionPTP.
						if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && etapaActual.Estado == "F")
						{
							if (tipoDocumento == "CE")
							{
								if (!this.GrabarPreImpresionCE())
								{
									Cancelar = true;
									return;
								}
							}
							// CPP and CTP both go to the PTP path. A failed CE path has already
							// returned, so only one path runs.
							if ((tipoDocumento == "CTP" || tipoDocumento == "CPP") && !this.GrabarPreImpresionPTP())
							{
								Cancelar = true;
							}
						}
					}
					else
					{
						Cancelar = true;
					}
				}
			}
		}

		/// <summary>
		/// Checks in order: a beneficiary exists, a CE or PTP is on record, and the migratory type
		/// is accepted. It then applies stage-specific rules. Any failure sets Cancelar, and a
		/// missing beneficiary also closes the form.
		/// </summary>
		private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
		{
			this.BloquarDatosObservados_3_Obs();
			// Without a beneficiary the approval is cancelled and the form is closed.
			if (!this.ValidarExistePersona())
			{
				Cancelar = true;
				base.Close();
			}
			else if (!this.ValidarPersonaCE(false) && !this.ValidarPersonaPTP(false))
			{
				MessageBox.Show("No se Registra Carnet CE/PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E./P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Cancelar = true;
			}
			else if (this.validaDatosExpediente())
			{
				// Only the expired-residence message from this call reaches the user. The approval
				// does not depend on its result.
				this.ValidarPersonaFVR();
				// While the beneficiary-association stage is open, the person's migratory status
				// must be active in the master.
				if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I" && !this.ValidaCalMigActiva())
				{
					MessageBox.Show("La Calidad Migartoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Cancelar = true;
				}
				else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && etapaActual.Estado == "I" && this.dgvDatosMod.RowCount == 0)
				{
					MessageBox.Show("Ingrese los Datos a Modificar del RCE ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Cancelar = true;
				}
			}
			else
			{
				Cancelar = true;
			}
		}

		/// <summary>
		/// Runs after a stage has been approved. Finishing the data-change stage locks the editor
		/// and gathers any NROPAS change. If the re-read trámite is then in state "A", the passport
		/// number is applied to the person and the stage and payment controls are locked.
		/// </summary>
		private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
		{
			this.UB.CargarEtapa(etapaActual);
			this.BloquarDatosObservados_3_Obs();
			string numeroPasaporte = "";
			bool pasaporteRegistrado = false;
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
			{
				this.UB.HabilitaAsocBen(false);
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && etapaActual.Estado == "F")
			{
				bool cambiaPasaporte = false;
				// The changes are read again from the service, not from the grid, so they match
				// what was stored at approval.
				List<ModificacionRce> modificaciones = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(this.tramiteInmActual.NumeroTramite));
				if (modificaciones.Count > 0)
				{
					foreach (ModificacionRce modificacion in modificaciones)
					{
						// A passport number change (NROPAS) is carried over to the person's
						// documents once the trámite becomes "A".
						if (modificacion.IdDato == "NROPAS")
						{
							cambiaPasaporte = true;
							numeroPasaporte = modificacion.DatoNuevo;
						}
					}
				}
				if (cambiaPasaporte)
				{
					List<DocPersona> documentos = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(this.tramiteInmActual.IdPersona);
					if (documentos.Count > 0)
					{
						foreach (DocPersona documento in documentos)
						{
							if (documento.IdDocumento == "PAS")
							{
								// Each PAS document on file is passed to
								// DocumentoPersonaActualizarNum with its own number as both the
								// old and the new value and a false final argument.
								Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "PAS", documento.Numero, documento.Numero, false);
								// pasaporteRegistrado marks that the person already holds a PAS
								// document with the new number. In that case it is updated
								// instead of registered again.
								if (documento.Numero == numeroPasaporte)
								{
									pasaporteRegistrado = true;
								}
							}
						}
					}
				}
				// Once the data-change stage is finished, the editor is locked.
				this.ModoLecturaGrupoModificacionDatos(true);
				Cancelar = false;
			}
			// Re-read after every approval, whatever the stage, to see whether the trámite reached
			// state "A".
			TramiteInm tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
			// Document updates are applied only when the re-read trámite is in state "A".
			// numeroPasaporte stays empty unless this approval finished the data-change stage with
			// an NROPAS row.
			if (tramiteInm2.EstadoActual == "A")
			{
				if (numeroPasaporte != null && numeroPasaporte != "")
				{
					// Example: the person holds PAS "X1" and the change sets "X2". No document
					// matches "X2", so "X2" is registered. If a PAS "X2" already existed, it would
					// be updated instead. Both cases then set "X2" as the identity document.
					if (!pasaporteRegistrado)
					{
						Globales.ServicioRemoto.DocumentoRegistrar(this.tramiteInmActual.IdPersona, "PAS", numeroPasaporte.Trim(), true);
					}
					if (pasaporteRegistrado)
					{
						Globales.ServicioRemoto.DocumentoPersonaActualizarNum(this.tramiteInmActual.IdPersona, "PAS", numeroPasaporte.Trim(), numeroPasaporte.Trim(), true);
					}
					Globales.ServicioRemoto.PersonaActualizaDocumentoIdentidad(this.tramiteInmActual.IdPersona, "PAS", numeroPasaporte.Trim());
				}
				// UT refreshes its shown state, and stages and payments become read-only.
				this.UT.ActualilizarEstadoTramite();
				this.UE.ControlEtapaModoLectura(true);
				this.UP.ControlPagoModoLectura(true);
			}
		}

		/// <summary>
		/// Runs after a stage is registered. Opening the association or data-change stage switches
		/// back to the first page so the user can work there.
		/// </summary>
		private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
		{
			this.BloquarDatosObservados_3_Obs();
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
			{
				this.UB.HabilitaAsocBen(true);
				this.tabModRCE.SelectedIndex = 0;
			}
			if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && etapaActual.Estado == "I")
			{
				// The data-change stage being open is the condition that unlocks the change
				// editor.
				this.ModoLecturaGrupoModificacionDatos(false);
				this.tabModRCE.SelectedIndex = 0;
				Cancelar = false;
			}
		}

		/// <summary>
		/// Takes the trámite passed by the stage control and shows it read-only. The trámite,
		/// beneficiary, stage, payment and change controls are all locked.
		/// </summary>
		private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
		{
			this.tramiteInmActual = tramiteInm;
			this.UT.ActualilizarEstadoTramite();
			this.UT.ActivarControlesporEstado(false);
			this.UB.CargarDatosPersona(this.tramiteInmActual);
			this.UB.ActivarControlesporEstado(false);
			this.CargarDatosCarExt(this.tramiteInmActual.IdPersona);
			this.UE.ControlEtapaModoLectura(true);
			this.UP.ControlPagoModoLectura(true);
			this.ModoLecturaGrupoModificacionDatos(true);
		}

		private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
		{
			// Either an incomplete payment or a failed pre-printed number check cancels the stage.
			if (!this.UP.PagosTotalIngresados())
			{
				Cancelar = true;
			}
            // Runs even when the payment check has already cancelled. It can write the pre-printed
            // number to the card as a side effect.
            if (this.ValidarNumeroPreImpreso(this.m_etapaActual))
            {
                Cancelar = true;
            }
		}

		/// <summary>
		/// Fills the card group from the latest document record available for the person.
		/// </summary>
		private void CargarDatosCarExt(Guid IdPersona)
		{
			Carne carne = new Carne();
			// The last generated document takes precedence, and the older CE record is read only
			// when the service returns null. On an exception the empty Carne from
			// DevolverUltimoDocumentoGenerado is shown instead.
			carne = this.DevolverUltimoDocumentoGenerado(IdPersona);
			if (carne != null)
			{
				this.ctlNumCE.Text = carne.sNumeroCarnet;
				// Only the card number and two dates are filled on this path. The expedition and
				// inscription dates keep whatever the group already held.
				this.ctlFecVctoRes.Text = carne.dFechaVenc.ToShortDateString();
				this.ctlFecCad.Text = carne.dFechaCaducidad.ToShortDateString();
				return;
			}
			// Fallback to the first CE listed for Beneficiario. An empty number means no CE is
			// read, and the group is left unchanged.
			string numeroCarnet = this.UltimoCarnet();
			this.v_carnetExtranjeria = null;
			if (numeroCarnet != "")
			{
				this.v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numeroCarnet);
			}
			if (this.v_carnetExtranjeria != null)
			{
				this.ctlNumCE.Text = this.v_carnetExtranjeria.NumeroCarnet;
				this.ctlFecExp.Text = Convert.ToString(this.v_carnetExtranjeria.FechaEmision);
				this.ctlFecCad.Text = Convert.ToString(this.v_carnetExtranjeria.FechaCaducidad);
				if (this.v_carnetExtranjeria.FechaVencRes.HasValue)
				{
					this.ctlFecVctoRes.Text = Convert.ToString(this.v_carnetExtranjeria.FechaVencRes);
				}
				else if (!this.v_carnetExtranjeria.FechaVencRes.HasValue)
				{
					this.ctlFecVctoRes.Text = "";
				}
				this.ctlFecInscrip.Text = Convert.ToString(this.v_carnetExtranjeria.FechaInscripcion);
			}
		}

		/// <summary>
		/// Relies on ctlDetNuevo being filled by ctlNuevaNac_TextChanged or by the F12 pick.
		/// </summary>
		private bool ValidaPais()
		{
			// A typed code with no matching country leaves ctlDetNuevo empty, so it fails here
			// too.
			if (this.ctlNuevaNac.Text.Trim() == "" || (this.ctlNuevaNac.Text != "" && this.ctlDetNuevo.Text == ""))
			{
				MessageBox.Show("Ingrese el País correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.ctlNuevoValor.Text = "";
				this.ctlNuevoValor.Focus();
				return false;
			}
			return true;
		}
		private bool ValidaNuevaFecNac()
		{
			// "  /  /" is the text of the date mask when no digit has been typed.
			if (this.ctlNuevaFecNac.Text != "  /  /")
			{
				DateTime d;
				// The masked text is parsed by DateTime.TryParse with the current culture.
				if (!DateTime.TryParse(this.ctlNuevaFecNac.Text, out d))
				{
					MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.ctlNuevaFecNac.Focus();
					return false;
				}
				DateTime date = DateTime.Parse(this.ctlNuevaFecNac.Text);
				// Accepted birth dates run from 1900 up to yesterday. Today and future dates are
				// rejected.
				if (date.Year < 1900 || DateTime.Parse(this.ctlNuevaFecNac.Text).Date >= DateTime.Today)
				{
					MessageBox.Show("Fecha de Nacimiento ingresada Inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.ctlNuevaFecNac.Focus();
					return false;
				}
				return true;
			}
			else
			{
				if (this.ctlNuevaFecNac.Text == "  /  /")
				{
					MessageBox.Show("Ingrese la nueva fecha", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return false;
			}
		}
		private void cargarDatoMod()
		{
			if (this.tramiteInmActual == null)
			{
				return;
			}
			// Attachments are looked up by numTramite. When there are none, trámite type 111 gets its
			// own dato list and other types get the whole DatoRce table.
			List<DocumentoAdjunto> documentosAdjuntos = Globales.ServicioRemoto.ListarDocuAdjTramiteSinRequisito(2, this.numTramite);
			if (documentosAdjuntos.Count == 0)
			{
				if (this.tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
				{
					List<DatoRceTipoTramite> tiposDatoRce = new List<DatoRceTipoTramite>();
					tiposDatoRce = this.ListaTipoDatoRce();
					// Entries are appended to colDatoMod. The combo is bound to tiposDatoRce, so
					// SelectedValue returns sIdDato, while colDatoMod holds the same ids and
					// descriptions for cmbDatoMod_Validating.
					if (this.colDatoMod == null)
					{
						this.colDatoMod = new List<DatoRce>();
					}
					foreach (DatoRceTipoTramite tipoDatoRce in tiposDatoRce)
					{
						DatoRce datoRce = new DatoRce();
						datoRce.IdDato = tipoDatoRce.sIdDato;
						datoRce.Descripcion = tipoDatoRce.sDescripcion;
						datoRce.Activo = true;
						this.colDatoMod.Add(datoRce);
					}
					this.cmbDatoMod.DataSource = tiposDatoRce;
					this.cmbDatoMod.DisplayMember = "sDescripcion";
					this.cmbDatoMod.ValueMember = "sIdDato";
				}
				else
				{
					this.colDatoMod = Globales.ServicioRemoto.DatoRceListar();
					this.cmbDatoMod.DataSource = this.colDatoMod;
					this.cmbDatoMod.DisplayMember = "Descripcion";
					this.cmbDatoMod.ValueMember = "IdDato";
				}
				this.cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
				return;
			}
			List<DatoRce> datosPermitidos = new List<DatoRce>();
			// The full table is read and then narrowed to the allowed ids.
			this.colDatoMod = Globales.ServicioRemoto.DatoRceListar();
			foreach (DatoRce dato in this.colDatoMod)
			{
				// With attachments present, only these eight datos can be changed.
				if (dato.IdDato == "DOMICI" || dato.IdDato == "ESTCIV" || dato.IdDato == "APEMAT" || dato.IdDato == "APEPAT" || dato.IdDato == "TIBIOM" || dato.IdDato == "TIDOVI" || dato.IdDato == "NUDOVI" || dato.IdDato == "NOMBRE")
				{
					datosPermitidos.Add(dato);
				}
			}
			this.colDatoMod.Clear();
			this.colDatoMod = datosPermitidos;
			this.cmbDatoMod.DataSource = this.colDatoMod;
			this.cmbDatoMod.DisplayMember = "Descripcion";
			this.cmbDatoMod.ValueMember = "IdDato";
			this.cmbDatoMod.AutoCompleteSource = AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// Binds the civil-state picker. IdEstadoCivil is the value AgregarCambio stores as
		/// DatoNuevo.
		/// </summary>
		private void cargarEstadoCivil()
		{
			this.colEstadoCivil = new List<EstadoCivil>(Globales.EstadoCivilMaestro.Values);
			this.cmbEstadoCivil.DataSource = this.colEstadoCivil;
			this.cmbEstadoCivil.DisplayMember = "Descripcion";
			this.cmbEstadoCivil.ValueMember = "IdEstadoCivil";
			this.cmbEstadoCivil.AutoCompleteSource = AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// Builds the F12 country list from the master.
		/// </summary>
		private void CargarPaises()
		{
			this.m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
			MemberMatch<Pais> memberMatch = new MemberMatch<Pais>();
			memberMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
			memberMatch.UnionType = TipoUnion.All;
			// Only active countries are offered, ordered by IdPais, for the F12 list.
			this.m_colPaises = this.m_colPaises.FindAll(new Predicate<Pais>(memberMatch.Match));
			MemberComparer<Pais> memberComparer = new MemberComparer<Pais>();
			memberComparer.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
			this.m_colPaises.Sort(memberComparer);
		}

		/// <summary>
		/// Needs tramiteInmActual. A service error is reported, and the grid keeps its previous
		/// source.
		/// </summary>
		private void CargarGridDatosMod()
		{
			try
			{
				List<ModificacionRce> dataSource = new List<ModificacionRce>(Globales.ServicioRemoto.ModificacionRceListarPorTramite(this.tramiteInmActual.NumeroTramite));
				this.DatosModbindingSource.DataSource = dataSource;
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
		}

		/// <summary>
		/// Stores one change for the selected dato with its current value read from the person's
		/// record.
		/// </summary>
		private void AgregarCambio()
		{
			string nombreTabla = "";
			string nombreCampo = "";
			string datoNuevo = "";
			string datoAnterior = "";

			this.lblF12.Visible = false;
			ModificacionRce ModRceAntigua = new ModificacionRce();
			ModificacionRce ModificacionRceNueva = new ModificacionRce();
			Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.Beneficiario.IdPersona);
			Pais pais = Globales.ServicioRemoto.PaisLeer(this.Beneficiario.IdPaisNacionalidad);
			if (this.cmbDatoMod.Tag != null)
			{
				// The sex id is compared with its two trailing spaces, as in the grid and the
				// layout code.
				if (this.cmbDatoMod.Tag.ToString() == "SEXO  ")
				{
					if (this.rdbSexMas.Checked)
					{
						datoNuevo = "M";
					}
					else if (this.rdbSexFem.Checked)
					{
						datoNuevo = "F";
					}
				}
				else if (this.cmbDatoMod.Tag.ToString() == "ESTCIV")
				{
					// The selected value takes precedence. Tag, set on validation, is used only
					// when nothing is selected.
					if (this.cmbEstadoCivil.SelectedValue != null)
					{
						datoNuevo = this.cmbEstadoCivil.SelectedValue.ToString();
					}
					else if (this.cmbEstadoCivil.Tag != null)
					{
						datoNuevo = this.cmbEstadoCivil.Tag.ToString();
					}
				}
				else if (this.cmbDatoMod.Tag.ToString() == "FECNAC")
				{
					if (!this.ValidaNuevaFecNac())
					{
						return;
					}
					// The masked text, for example "05/03/1990", is stored as typed.
					datoNuevo = this.ctlNuevaFecNac.Text;
				}
				else if (this.cmbDatoMod.Tag.ToString() == "NACION")
				{
					// The F12 hint is shown again because the nationality input stays in use.
					this.lblF12.Visible = true;
					if (!this.ValidaPais())
					{
						return;
					}
					datoNuevo = this.ctlNuevaNac.Text;
				}
				else if (this.cmbDatoMod.Tag.ToString() == "TIBIOM")
				{
					if (this.ctlNuevoValor.Text != "")
					{
						datoNuevo = this.ctlNuevoValor.Text;
					}
					else
					{
						MessageBox.Show("Ingrese el nuevo dato a modificar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
				}
				else if (this.ctlNuevoValor.Text != "")
				{
					datoNuevo = this.ctlNuevoValor.Text;
				}
				else
				{
					MessageBox.Show("Ingrese el nuevo dato a modificar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				try
				{
					// Read on each call, for datos whose table or field is missing in colDatoMod.
					List<DatoRce> datosRce = Globales.ServicioRemoto.DatoRceListar();
					foreach (DatoRce rce in this.colDatoMod)
					{
						// Table and field are assigned on each pass. When no entry matches Tag,
						// they keep the last entry's names and datoAnterior stays empty.
						nombreTabla = rce.NombreTabla;
						nombreCampo = rce.NombreCampo;
						if (this.cmbDatoMod.Tag.ToString() == rce.IdDato)
						{
							bool sinNombreTabla = false;
							if (rce.NombreTabla == "" || rce.NombreTabla == null)
							{
								sinNombreTabla = true;
							}
							if (sinNombreTabla && datosRce != null && datosRce.Count > 0)
							{
								// ModRceAntigua carries the values being entered now, and
								// ModificacionRceNueva is filled below from the stored row.
								// Entries built from DatoRceTipoTramite in cargarDatoMod have no
								// NombreTabla or NombreCampo, so both are looked up in the full
								// DatoRce list by IdDato.
								nombreTabla = datosRce.Find((DatoRce x) => x.IdDato == rce.IdDato).NombreTabla;
								nombreCampo = datosRce.Find((DatoRce x) => x.IdDato == rce.IdDato).NombreCampo;
							}
							if (rce.IdDato != "TIBIOM")
							{
								// TIBIOM has no stored column to read, so "-" becomes its earlier
								// value.
								datoAnterior = Globales.ServicioRemoto.ExtranjeroLeerDatoRce(this.Beneficiario.IdPersona, nombreTabla, nombreCampo);
								break;
							}
							datoAnterior = "-";
							break;
						}
					}
					ModRceAntigua.NumeroTramite = this.tramiteInmActual.NumeroTramite;
					ModRceAntigua.DatoNuevo = datoNuevo;
					ModRceAntigua.DatoAnterior = datoAnterior;
					ModRceAntigua.NombreCampo = nombreCampo;
					ModRceAntigua.NombreTabla = nombreTabla;
					ModRceAntigua.IdDato = this.cmbDatoMod.Tag.ToString();
					// One row per trámite and IdDato is allowed. A second change to the same dato
					// overwrites the first.
					if (Globales.ServicioRemoto.ModificacionRceExiste(this.tramiteInmActual.NumeroTramite, ModRceAntigua.IdDato))
					{
						List<ModificacionRce> modificaciones = Globales.ServicioRemoto.ModificacionRceListarPorTramite(this.tramiteInmActual.NumeroTramite);
						foreach (ModificacionRce modificacion in modificaciones)
						{
							if (ModRceAntigua.IdDato == modificacion.IdDato)
							{
								ModificacionRceNueva.DatoAnterior = modificacion.DatoAnterior;
								ModificacionRceNueva.DatoNuevo = modificacion.DatoNuevo;
								ModificacionRceNueva.DescDato = modificacion.DescDato;
								ModificacionRceNueva.IdDato = modificacion.IdDato;
								ModificacionRceNueva.NombreCampo = modificacion.NombreCampo;
								ModificacionRceNueva.NombreTabla = modificacion.NombreTabla;
								ModificacionRceNueva.NumeroTramite = modificacion.NumeroTramite;
								// The first argument holds the values just entered and the second
								// the row already stored for this IdDato. Keep this order whenever
								// the two objects are renamed.
								Globales.ServicioRemoto.ModificacionRceModificar(ModRceAntigua, ModificacionRceNueva);
								break;
							}
						}
					}
					else
					{
						// First change for this dato on this trámite.
						Globales.ServicioRemoto.ModificacionRceRegistrar(ModRceAntigua);
					}
					// The grid is reloaded so it shows the added or overwritten row.
					this.CargarGridDatosMod();
				}
				catch (Exception ex)
				{
					SimException.LanzarError(ex);
				}
			}
		}

		/// <summary>
		/// Clears the value inputs after a removal. Clearing ctlNuevaNac runs its TextChanged
		/// handler, which hides the pre-printed controls unless NACIONALIDAD is selected.
		/// </summary>
		private void LimpiarDatoRetirado()
		{
			this.ctlNuevoValor.Text = "";
			this.ctlNuevaFecNac.Text = "";
			this.ctlNuevaNac.Text = "";
			this.ctlDetNuevo.Text = "";
		}

		/// <summary>
		/// Re-reads the trámite and its stage, then runs the full load in UT_TramiteCargado, which
		/// reads the stage again, and refreshes UT's state and stages.
		/// </summary>
		private void ActualizarTramite()
		{
			this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
			this.m_etapaActual = this.UE.EtapaActual(this.tramiteInmActual);
			this.UT_TramiteCargado(this.UT, this.tramiteInmActual);
			this.UT.ActualilizarEstadoTramite();
			this.UT.CargarEtapas(this.tramiteInmActual);
		}

		private void MostrarControlesDatosMod()
		{
			string idDato = "";
			// Every selection clears all inputs first. Values loaded from the grid therefore have
			// to be set after this runs.
			this.ctlDetNuevo.Text = "";
			this.ctlNuevoValor.Text = "";
			this.ctlNuevaFecNac.Text = "";
			this.ctlNuevaNac.Text = "";
			this.ctlNuevoValor.ReadOnly = false;
			this.cmdEntidad.Visible = false;
			this.cmdVerEntidad.Visible = false;
			this.cmdUbigeo.Visible = false;
			this.lblF12.Visible = false;
			this.lblTipoDoc.Visible = false;
			this.cbTipDoc.Visible = false;
			this.ctlNuevoValor.Enabled = true;
			// With neither flag set, idDato stays empty and the default free-text layout below is
			// used.
			if (this.indexChanged)
			{
				// A selection change reads the id from SelectedValue, which is sIdDato or IdDato
				// depending on how cargarDatoMod bound the combo.
				idDato = this.cmbDatoMod.SelectedValue.ToString();
				this.indexChanged = false;
			}
			if (this.validating)
			{
				idDato = this.cmbDatoMod.Tag.ToString();
				this.validating = false;
			}
			// The value controls share one spot in the group, so each branch both hides and
			// reorders them to leave one on top.
			if (idDato == "FECNAC")
			{
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevoValor.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.rdbSexMas.Visible = false;
				this.rdbSexFem.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Visible = false;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.BringToFront();
				this.ctlNuevaFecNac.Visible = true;
				// Control.Focus only succeeds for a visible control, so the second call moves
				// focus only when ctlNuevaNac is shown. Each branch ends with the same pair of
				// calls.
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "ORGANI")
			{
				this.ctlNuevaFecNac.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.cmdUbigeo.SendToBack();
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.Visible = false;
				this.ctlNuevoValor.Visible = true;
				this.cmdEntidad.Visible = true;
				this.cmdVerEntidad.Visible = true;
				// The organisation id is set through the Entidad search, not by typing.
				this.ctlNuevoValor.ReadOnly = true;
				this.ctlNuevoValor.BringToFront();
				this.cmdEntidad.BringToFront();
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "SEXO  ")
			{
				this.ctlNuevaFecNac.SendToBack();
				this.ctlNuevoValor.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.ctlNuevaFecNac.Visible = false;
				this.ctlNuevoValor.Visible = false;
				this.ctlNuevaNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.rdbSexMas.Visible = true;
				this.rdbSexFem.Visible = true;
				this.rdbSexMas.BringToFront();
				this.rdbSexFem.BringToFront();
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "ESTCIV")
			{
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevoValor.SendToBack();
				this.ctlNuevaFecNac.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.rdbSexMas.Visible = false;
				this.rdbSexFem.Visible = false;
				this.ctlNuevoValor.Visible = false;
				this.ctlNuevaFecNac.Visible = false;
				this.ctlNuevaNac.Visible = false;
				this.cmbEstadoCivil.Visible = true;
				this.cmbEstadoCivil.BringToFront();
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "NACION")
			{
                this.lblF12.Visible = true;
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevoValor.SendToBack();
				this.ctlNuevaFecNac.SendToBack();
				this.cmbEstadoCivil.SendToBack();
                this.ctlNuevaNac.BringToFront();
				this.rdbSexMas.Visible = false;
				this.rdbSexFem.Visible = false;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Visible = false;
				this.ctlNuevaNac.Visible = true;
				this.ctlNuevaNac.BringToFront();
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
                return;
			}
			if (idDato == "CIUNAC")
			{
				// MaxLength persists on ctlNuevoValor. Branches that do not set it keep the last
				// length, for example 100 after DOMICI.
				this.ctlNuevoValor.MaxLength = 50;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.SendToBack();
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.ctlNuevoValor.BringToFront();
				this.ctlNuevoValor.Visible = true;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "UBIDOM")
			{
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevoValor.SendToBack();
				this.ctlNuevaFecNac.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.cmbEstadoCivil.SendToBack();
				this.cmdEntidad.SendToBack();
				this.rdbSexMas.Visible = false;
				this.rdbSexFem.Visible = false;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Visible = false;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevoValor.Visible = true;
				this.cmdUbigeo.Visible = true;
				// The district code is set through the Ubigeo list, not by typing.
				this.ctlNuevoValor.ReadOnly = true;
				this.ctlNuevoValor.BringToFront();
				this.cmdUbigeo.BringToFront();
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "DOMICI")
			{
				// DOMICI allows up to 100 characters.
				this.ctlNuevoValor.MaxLength = 100;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.SendToBack();
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.ctlNuevoValor.BringToFront();
				this.ctlNuevoValor.Visible = true;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "NROPAS")
			{
				// NROPAS allows up to 25 characters. UE_EtapasAprobo later applies this value as
				// the person's passport number.
				this.ctlNuevoValor.MaxLength = 25;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.SendToBack();
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.ctlNuevoValor.BringToFront();
				this.ctlNuevoValor.Visible = true;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			if (idDato == "TIDOVI")
			{
				this.lblTipoDoc.Visible = true;
				this.cbTipDoc.Visible = true;
				// The document type comes from cbTipDoc, which copies its text into ctlNuevoValor.
				// Typing is disabled for this dato.
				this.ctlNuevoValor.Enabled = false;
				this.ctlNuevoValor.MaxLength = 40;
				this.ctlNuevaNac.Visible = false;
				this.ctlNuevaFecNac.SendToBack();
				this.rdbSexMas.SendToBack();
				this.rdbSexFem.SendToBack();
				this.ctlNuevaNac.SendToBack();
				this.ctlNuevoValor.BringToFront();
				this.ctlNuevoValor.Visible = true;
				this.ctlNuevaFecNac.Visible = false;
				this.cmbEstadoCivil.Visible = false;
				this.ctlNuevoValor.Focus();
				this.ctlNuevaNac.Focus();
				return;
			}
			// Any other dato, such as APEPAT or NOMBRE, gets plain text of up to 40 characters.
			this.ctlNuevoValor.MaxLength = 40;
			this.ctlNuevaNac.Visible = false;
			this.ctlNuevaFecNac.SendToBack();
			this.rdbSexMas.SendToBack();
			this.rdbSexFem.SendToBack();
			this.ctlNuevaNac.SendToBack();
			this.ctlNuevoValor.BringToFront();
			this.ctlNuevoValor.Visible = true;
			this.ctlNuevaFecNac.Visible = false;
			this.cmbEstadoCivil.Visible = false;
			this.ctlNuevoValor.Focus();
			this.ctlNuevaNac.Focus();
		}

		private string UltimoCarnet()
		{
			string numeroCarnet = "";
			if (this.Beneficiario != null)
			{
				// Whatever the service lists first counts as the latest card. An empty string
				// means no card or no beneficiary.
				foreach (CarnetExtranjeria carnet in Globales.ServicioRemoto.CarnetExtranListarporPerso(this.Beneficiario.IdPersona))
				{
					numeroCarnet = carnet.NumeroCarnet;
					return numeroCarnet;
				}
			}
			return numeroCarnet;
		}

		/// <summary>
		/// Same rule as UltimoCarnet for PTP cards. The first card listed for Beneficiario counts,
		/// and an empty string means none.
		/// </summary>
		private string UltimoCarnetPTP()
		{
			string numeroCarnet = "";
			if (this.Beneficiario != null)
			{
				foreach (CarnetPTP carnet in Globales.ServicioRemoto.CarnetPTPListarporPerso(this.Beneficiario.IdPersona))
				{
					numeroCarnet = carnet.NumeroCarnet;
					return numeroCarnet;
				}
			}
			return numeroCarnet;
		}

		/// <summary>
		/// Loads the latest CE into v_carnetExtranjeria before the migratory-status check.
		/// </summary>
		private void ValidarPersona()
		{
			if (this.Beneficiario != null)
			{
				string numeroCarnet = this.UltimoCarnet();
				if (numeroCarnet != "")
				{
					this.v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numeroCarnet);
				}
				this.ValidarPersonaCM();
			}
		}

		/// <summary>
		/// Shows a message and returns false when no beneficiary is loaded.
		/// </summary>
		private bool ValidarExistePersona()
		{
			if (this.Beneficiario == null)
			{
				MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refreshes v_carnetExtranjeria from the first listed CE. Shows a message only when
		/// bMensaje is true.
		/// </summary>
		private bool ValidarPersonaCE(bool bMensaje)
		{
			string numeroCarnet = this.UltimoCarnet();
			this.v_carnetExtranjeria = null;
			if (numeroCarnet != "")
			{
				this.v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numeroCarnet);
			}
			if (this.v_carnetExtranjeria == null)
			{
				if (bMensaje)
				{
					MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refreshes v_carnetPtp from the first listed PTP. The stage handlers call it with
		/// bMensaje false and show one combined CE/PTP message instead.
		/// </summary>
		private bool ValidarPersonaPTP(bool bMensaje)
		{
			string numeroCarnet = this.UltimoCarnetPTP();
			this.v_carnetPtp = null;
			if (numeroCarnet != "")
			{
				this.v_carnetPtp = Globales.ServicioRemoto.CarnetPTPLeer(numeroCarnet);
			}
			if (this.v_carnetPtp == null)
			{
				if (bMensaje)
				{
					MessageBox.Show("No se Registra Carnet PTP para el Número de Expediente ingresado.\nBeneficiario debe contar con P.T.P. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return false;
			}
			return true;
		}

		private bool ValidarPersonaCM()
		{
			if (this.Beneficiario != null)
			{
                if (Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Tipo == "R" || Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Tipo == "I" || Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Tipo == "N")
				{
					return true;
				}
				MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			if (this.Beneficiario == null)
			{
				MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}
		/// <summary>
		/// Compares the caducity text in ctlFecCad with today, so that field must already hold a
		/// date that parses. A caducity equal to today still passes.
		/// </summary>
		private bool ValidarPersonaFCE()
		{
			if (this.Beneficiario != null)
			{
				string numeroCarnet = this.UltimoCarnet();
				if (numeroCarnet != "")
				{
					this.v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numeroCarnet);
				}
				if (this.v_carnetExtranjeria != null)
				{
					DateTime date = DateTime.Parse(this.ctlFecCad.Text);
					if (date.Date >= DateTime.Today)
					{
						return true;
					}
					if (DateTime.Parse(this.ctlFecCad.Text).Date <= DateTime.Today)
					{
						MessageBox.Show("Se encuentra vencido el C.E. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
				}
				if (this.v_carnetExtranjeria == null)
				{
					MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente Ingresado. Beneficiario debe contar con Carnet de Extranjeria para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			return false;
		}
		private bool ValidarPersonaFVR()
		{
			if (this.Beneficiario != null)
			{
				string numeroCarnet = this.UltimoCarnet();
				if (numeroCarnet != "")
				{
					this.v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(numeroCarnet);
				}
				// When no CE is listed, v_carnetExtranjeria keeps whatever an earlier call left,
				// and that value decides this branch.
				if (this.v_carnetExtranjeria != null)
				{
					if (this.ctlFecVctoRes.Text != "  /  /")
					{
						DateTime date = DateTime.Parse(this.ctlFecVctoRes.Text);
						// A residence date equal to today still counts as valid.
						if (date.Date >= DateTime.Today)
						{
							return true;
						}
						if (DateTime.Parse(this.ctlFecVctoRes.Text).Date <= DateTime.Today)
						{
							MessageBox.Show("Se encuentra vencida la fecha de Residencia ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return false;
						}
					}
					else
					{
						// An empty residence date mask counts as valid.
						return true;
					}
				}
			}
			else
			{
				MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return false;
		}
		/// <summary>
		/// Currently checks only the migratory type through ValidarPersonaCM.
		/// </summary>
		private bool validaDatosExpediente()
		{
			return this.ValidarPersonaCM();
		}
		/// <summary>
		/// true makes the change editor read-only, and false opens it.
		/// </summary>
		private void ModoLecturaGrupoModificacionDatos(bool estado)
		{
			this.cmbDatoMod.Enabled = !estado;
			this.ctlNuevoValor.ReadOnly = estado;
			this.cmbEstadoCivil.Enabled = !estado;
			this.ctlNuevaFecNac.ReadOnly = estado;
			this.cmbAgregar.Enabled = !estado;
			this.cmbQuitar.Enabled = !estado;
			this.cmdVerEntidad.Enabled = !estado;
			this.cmdUbigeo.Enabled = !estado;
			this.cmdEntidad.Enabled = !estado;
			this.rdbSexFem.Enabled = !estado;
			this.rdbSexMas.Enabled = !estado;
			this.cbTipDoc.Enabled = !estado;
			this.lblTipoDoc.Enabled = !estado;
		}
		/// <summary>
		/// Returns the Activo flag of the beneficiary's calidad in the master. Beneficiario must be
		/// set.
		/// </summary>
		private bool ValidaCalMigActiva()
		{
			bool result = false;
			if (Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Activo)
			{
				result = true;
			}
			else if (!Globales.CalidadMigratoriaMaestro[this.Beneficiario.IdCalidad].Activo)
			{
				result = false;
			}
			return result;
		}

		private void dgvDatosMod_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dgvDatosMod.RowCount == 0)
			{
				return;
			}
			string idDato = "";
			if (this.dgvDatosMod.Columns[e.ColumnIndex].Name == "Visualizar")
			{
				// Index 4 is the hidden IdDato column, counting desc, nuevo, anterior and
				// numeroTramite before it. Reordering the grid columns changes what is read here.
				idDato = this.dgvDatosMod[4, e.RowIndex].Value.ToString();
				// TIFAMI opens the family list as a non-modal window. Any other non-empty id opens
				// its attached PDF.
				if (idDato != "TIFAMI")
				{
					if (idDato != "")
					{
						this.MostrarPDF(idDato);
						return;
					}
				}
				else
				{
					FrmListarFamiliarModRCE frmListarFamiliarModRCE = new FrmListarFamiliarModRCE(this.tramiteInmActual.NumeroTramite);
					frmListarFamiliarModRCE.Show();
				}
			}
		}

		private void MostrarPDF(string sIdDato)
		{
			bool escribiendoArchivo = false;
			string path = "";
			try
			{
				// Fetches the requisite document bytes for this trámite and dato. A null result
				// means nothing is stored.
				byte[] documento = Globales.ServicioRemoto.DevuelveDocumentoRequisito("01", this.tramiteInmActual.NumeroTramite, sIdDato);
				if (documento != null)
				{
					// The temp file is named after IdDato, so every trámite that shows the same
					// dato reuses and overwrites one file.
					path = sIdDato + ".pdf";
					string tempPath = Path.GetTempPath();
					path = Path.Combine(tempPath, path);
					// The flag is true only while the bytes are written. An exception in that
					// window, with the file already on disk, is reported as the PDF still being
					// open in a viewer rather than as an error.
					escribiendoArchivo = true;
					File.WriteAllBytes(path, documento);
					escribiendoArchivo = false;
					// Opens the file with the application the system associates with PDF files.
					System.Diagnostics.Process.Start(path);
				}
				else
				{
					MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (Exception ex)
			{
				if (File.Exists(path) && escribiendoArchivo)
				{
					MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					SimException.LanzarError(ex);
				}
			}
		}

		/// <summary>
		/// Builds the pre-print record for a new CE from the earlier card's inscription and the
		/// current trámite. Returns false to cancel the stage.
		/// </summary>
		private bool GrabarPreImpresionCE()
		{
			// Expiry is counted from the server date, not the workstation clock.
			DateTime date = Globales.ServicioRemoto.FechaActual();
			try
			{
				// The card is looked up by person. A null result cancels the stage without a
				// message.
				CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerTramite(this.tramiteInmActual.IdPersona);
				if (carnetExtranjeria == null)
				{
					return false;
				}
				Tramite tramite = Globales.ServicioRemoto.TramiteLeer(carnetExtranjeria.NumeroTramite);
				// The card's own trámite gets a cancellation motive only when it has none yet.
				if (!tramite.IdMotivoCancelacion.HasValue)
				{
					Globales.ServicioRemoto.TramiteActualizarMotivoCancelacion(carnetExtranjeria.NumeroTramite);
				}
				tramite = null;
                InscripcionRce inscripcionMig = new InscripcionRce();
				int? idTipoTramite = carnetExtranjeria.IdTipoTramite;
				// Type 62 card trámites keep their inscription under a different lookup.
				if (idTipoTramite.GetValueOrDefault() == 62 && idTipoTramite.HasValue)
				{
					inscripcionMig = Globales.ServicioRemoto.InscripcionRceLeer(carnetExtranjeria.NumeroTramite, false);
				}
				else
				{
					inscripcionMig = Globales.ServicioRemoto.InscripcionRceLeerTramite(carnetExtranjeria.NumeroTramite, false);
				}
				if (inscripcionMig == null)
				{
					MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
				TramiteInm tramiteInm2 = this.RetornaTramiteCarnet(tramiteInm);
				this.RetornaTramiteCarnet(tramiteInm);
				// A null from RetornaTramiteCarnet throws here, and the catch returns false, which
				// cancels the stage.
				tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm2.NumeroTramite, true);
				// The new record takes the inscription fields from the earlier inscription and the
				// previous card number from the card read above.
				InscripcionRce inscripcionRce = new InscripcionRce();
				inscripcionRce.Anulado = inscripcionMig.Anulado;
				inscripcionRce.FechaInicio = inscripcionMig.FechaInicio;
				inscripcionRce.FechaVencRes = inscripcionMig.FechaVencRes;
				inscripcionRce.IdInscripcion = inscripcionMig.IdInscripcion;
				inscripcionRce.TipoInicio = inscripcionMig.TipoInicio;
				inscripcionRce.NroCarnetAnterior = carnetExtranjeria.NumeroCarnet;
				// Calidad 313 gets 5 years from age 18 and 3 years below it. Every other calidad
				// gets 4 years. A 17-year-old under 313 registered on day D expires on D plus
				// three years.
				if (this.Beneficiario.IdCalidad == 313)
				{
					int edad = 0;
					// Age is counted at the server date, so the 18-year boundary follows the
					// service clock.
					edad = Funciones.CalcularEdad(this.Beneficiario.FechaNacimiento.Date, date.Date);
					if (edad >= 18)
					{
						inscripcionRce.FechaCaducidad = date.AddYears(5);
					}
					else
					{
						inscripcionRce.FechaCaducidad = date.AddYears(3);
					}
				}
				else
				{
					inscripcionRce.FechaCaducidad = date.AddYears(4);
				}
                inscripcionRce.Automatico = this.tramiteInmActual.Automatico;
				inscripcionRce.Cancelado = this.tramiteInmActual.Cancelado;
				inscripcionRce.Completo = this.tramiteInmActual.Completo;
				inscripcionRce.Culminado = this.tramiteInmActual.Culminado;
				inscripcionRce.Torbeto = this.tramiteInmActual.Torbeto;
				inscripcionRce.Errado = this.tramiteInmActual.Errado;
				inscripcionRce.EstadoActual = this.tramiteInmActual.EstadoActual;
				inscripcionRce.EtapaTramite = this.tramiteInmActual.EtapaTramite;
				inscripcionRce.FechaDocSalida = this.tramiteInmActual.FechaDocSalida;
				inscripcionRce.FechaFin = this.tramiteInmActual.FechaFin;
				inscripcionRce.FechaHora = this.tramiteInmActual.FechaHora;
				inscripcionRce.FechaHoraReg = this.tramiteInmActual.FechaHoraReg;
				inscripcionRce.Gratuito = this.tramiteInmActual.Gratuito;
				inscripcionRce.IdAreaActual = this.tramiteInmActual.IdAreaActual;
				inscripcionRce.IdDepActual = this.tramiteInmActual.IdDepActual;
				inscripcionRce.IdDependencia = this.tramiteInmActual.IdDependencia;
				inscripcionRce.IdDepOrigen = this.tramiteInmActual.IdDepOrigen;
				inscripcionRce.IdDocGarante = this.tramiteInmActual.IdDocGarante;
				inscripcionRce.IdDocRepresentante = this.tramiteInmActual.IdDocRepresentante;
				inscripcionRce.IdDocSalida = this.tramiteInmActual.IdDocSalida;
				inscripcionRce.IdEtapaActual = this.tramiteInmActual.IdEtapaActual;
				inscripcionRce.IdGarante = this.tramiteInmActual.IdGarante;
				inscripcionRce.IdMotivoCancelacion = this.tramiteInmActual.IdMotivoCancelacion;
				inscripcionRce.IdMotivoTramite = this.tramiteInmActual.IdMotivoTramite;
				inscripcionRce.IdMovMigratorio = this.tramiteInmActual.IdMovMigratorio;
				inscripcionRce.IdOrganizacion = this.tramiteInmActual.IdOrganizacion;
				inscripcionRce.IdPersona = this.tramiteInmActual.IdPersona;
				inscripcionRce.IdRepresentante = this.tramiteInmActual.IdRepresentante;
				inscripcionRce.IdTipoTramite = this.tramiteInmActual.IdTipoTramite;
				inscripcionRce.IdTramiteActual = this.tramiteInmActual.IdTramiteActual;
				inscripcionRce.IdUltimaEtapa = this.tramiteInmActual.IdUltimaEtapa;
				inscripcionRce.IdUltimoEvento = this.tramiteInmActual.IdUltimoEvento;
				inscripcionRce.IdUltTipoEvento = this.tramiteInmActual.IdUltTipoEvento;
				inscripcionRce.IdUsrActual = this.tramiteInmActual.IdUsrActual;
				inscripcionRce.IdUsrDigita = this.tramiteInmActual.IdUsrDigita;
				inscripcionRce.Imagenes = this.tramiteInmActual.Imagenes;
				inscripcionRce.ImportadoProv = this.tramiteInmActual.ImportadoProv;
				inscripcionRce.NroDocGarante = this.tramiteInmActual.NroDocGarante;
				inscripcionRce.NroDocRepresentante = this.tramiteInmActual.NroDocRepresentante;
				inscripcionRce.NroDocSalida = this.tramiteInmActual.NroDocSalida;
				// The record belongs to the card's trámite. The current trámite is kept in
				// NumTramiteDup.
				inscripcionRce.NumeroTramite = carnetExtranjeria.NumeroTramite;
				inscripcionRce.NumeroTramiteOrigen = this.tramiteInmActual.NumeroTramiteOrigen;
				inscripcionRce.Observaciones = this.tramiteInmActual.Observaciones;
				inscripcionRce.Pagos = this.tramiteInmActual.Pagos;
				inscripcionRce.Retenido = this.tramiteInmActual.Retenido;
                inscripcionRce.NumTramiteDup = this.tramiteInmActual.NumeroTramite;
				// Other than its NumeroTramite, the record copies the current trámite's workflow
				// fields as they stand now.
				Globales.ServicioRemoto.TramiteInmPreImpresionCE(inscripcionRce, Globales.DependenciaConfigurada);
				return true;
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
				return false;
			}
		}

		private bool GrabarPreImpresionPTP()
		{
			TramiteInm tramiteInm = null;
			TramiteInm tramiteInm2 = null;
			try
			{
				List<CarnetPTP> carnets = new List<CarnetPTP>();
				carnets = Globales.ServicioRemoto.CarnetPTPListarporPersona(this.tramiteInmActual.IdPersona);
				// An empty card list makes carnets[0] throw, and the catch returns false, which
				// cancels the stage.
				Globales.ServicioRemoto.TramiteLeer(carnets[0].NumeroTramite);
				tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
				tramiteInm2 = this.RetornaTramiteCarnetPTP(tramiteInm);
				if (tramiteInm2 != null)
					tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm2.NumeroTramite, true);
				// Only a warning is shown. The PTP path returns true unless an exception occurs.
				if (tramiteInm2 == null || tramiteInm2.Imagenes == null || tramiteInm2.Imagenes.Count == 0)
				{
					MessageBox.Show("La persona NO tiene Imágenes, Presione Boton 'Pasar Imag', Puede continuar con el trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return true;
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
				return false;
			}
		}

		/// <summary>
		/// Returns null when the trámite is not of this screen's type or when no card of the person
		/// qualifies.
		/// </summary>
		private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
		{
			if (tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
			{
				TramiteInm tramiteInm = new TramiteInm();
				List<CarnetExtranjeria> carnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
				if (carnets.Count != 0)
				{
					foreach (CarnetExtranjeria carnet in carnets)
					{
						// The first card that is delivered, printed and not annulled decides the
						// trámite. Only type 111 trámites are looked up.
						if (carnet.Entregado && !carnet.Anulado && carnet.Impreso)
						{
							tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(carnet.NumeroTramite, true);
							tramite = tramiteInm;
							return tramite;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same rule as RetornaTramiteCarnet, applied to the person's PTP cards.
		/// </summary>
		private TramiteInm RetornaTramiteCarnetPTP(TramiteInm tramite)
		{
			if (tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
			{
				TramiteInm tramiteInm = new TramiteInm();
				List<CarnetPTP> carnets = Globales.ServicioRemoto.CarnetPTPListarporPersona(tramite.IdPersona);
				if (carnets.Count != 0)
				{
					foreach (CarnetPTP carnet in carnets)
					{
						if (carnet.Entregado && !carnet.Anulado && carnet.Impreso)
						{
							tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(carnet.NumeroTramite, true);
							tramite = tramiteInm;
							return tramite;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the id of the last generated document, or "" when the lookup fails.
		/// </summary>
		private string UltimoDocumentoGenerado(Guid uIdPersona)
		{
			string result = "";
			Carne carne = new Carne();
			try
			{
				carne.uIdPersona = uIdPersona;
				carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
				// A null Carne from the service makes this read throw. The error is reported and
				// the result stays empty.
				result = carne.sIdDocumento;
			}
			catch (Exception ex)
			{
				SimException.LanzarError(ex);
			}
			return result;
		}

        /// <summary>
        /// Needs a typed number. For PTP cards nothing further happens. For CE and CEE the card is
        /// found by m_etapaActual's trámite number, so a trámite must be loaded first.
        /// </summary>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtNumPreImpreso.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string UltimoDocumentoGenerado = "";
                  
            UltimoDocumentoGenerado = this.UltimoDocumentoGenerado(this.tramiteInmActual.IdPersona);

            // Only CE and CEE cards carry a pre-printed number. The dialog receives the old and
            // new numbers.
            if (UltimoDocumentoGenerado == "CE" || UltimoDocumentoGenerado == "CEE")
            {
                MotivoActualizacionCE motivoActualizacionCE = new MotivoActualizacionCE();
                CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(this.m_etapaActual.NumeroTramite);
                motivoActualizacionCE.IdCarnet = carnetExtranjeria.IdCarnet;
                motivoActualizacionCE.NumPreImpresoOld = carnetExtranjeria.NumPreImpreso;
                motivoActualizacionCE.NumPreImpresoNew = this.txtNumPreImpreso.Text;

                FrmMotivoActuaCE frmMotivoActuaCE = new FrmMotivoActuaCE(motivoActualizacionCE);
                if (frmMotivoActuaCE.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets up the pre-printed number field for CE and CEE cards according to the stage and the
        /// user's permission.
        /// </summary>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            string UltimoDocumentoGenerado = "";

            UltimoDocumentoGenerado = this.UltimoDocumentoGenerado(this.tramiteInmActual.IdPersona);

            if (UltimoDocumentoGenerado == "CE" || UltimoDocumentoGenerado == "CEE")
            {
                    // Looks up the card by m_etapaActual's trámite number, which UT_TramiteCargado
                    // sets just before calling this method.
                    CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(this.m_etapaActual.NumeroTramite);

                    // The number can be edited only once the printing stage is finished.
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "F")
                    {
                        this.txtNumPreImpreso.Enabled = true;
                        if (carnetExtranjeria != null && !String.IsNullOrEmpty(carnetExtranjeria.NumPreImpreso))
                        {
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false, true))
                            {
                                this.btnActualizarNumPreImpreso.Enabled = true;
                            }
                            else
                            {
                                this.btnActualizarNumPreImpreso.Enabled = false;
                            }
                            // Marks a card that already has a pre-printed number.
                            // ValidarNumeroPreImpreso then skips its check, so registering the
                            // stage does not demand or rewrite a number again.
                            this.etapaRetrocedida = true;
                        }
                        else
                        {
                            this.btnActualizarNumPreImpreso.Enabled = false;
                            this.etapaRetrocedida = false;
                        }
                    }
                    else
                    {
                        // At any other stage, the field and the update button are disabled.
                        this.DeshabilitaMotivoActualiza();
                    }

                    if (carnetExtranjeria != null)
                    {
                        // The stored number is shown even when the field is disabled.
                        this.txtNumPreImpreso.Text = carnetExtranjeria.NumPreImpreso;
                    }
            }            
        }
        private void DeshabilitaMotivoActualiza()
        {
            this.txtNumPreImpreso.Enabled = false;
            this.btnActualizarNumPreImpreso.Enabled = false;
        }

        private void txtNumPreImpreso_LostFocus(object sender, EventArgs e)
        {
            if (this.txtNumPreImpreso.Text.Trim().Length > 0)
            {
                if (this.txtNumPreImpreso.Text.Trim().Length < 8)
                {
                    // Short numbers are left-padded with zeros to eight digits, so "123" becomes
                    // "00000123".
                    txtNumPreImpreso.Text = this.txtNumPreImpreso.Text.Trim().PadLeft(8, '0');
                }
            }
        }

        /// <summary>
        /// Copies the chosen code, for example "DNI", into ctlNuevoValor. A cleared selection
        /// copies an empty text.
        /// </summary>
        private void cbTipDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ctlNuevoValor.Text = this.cbTipDoc.Text;
        }

        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            // Returns true to cancel the stage. It checks only the finished printing stage and
            // skips cards already numbered.
            bool cancelar = false;
            if (!this.etapaRetrocedida && etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "F")
            {
                string UltimoDocumentoGenerado = "";

                UltimoDocumentoGenerado = this.UltimoDocumentoGenerado(this.tramiteInmActual.IdPersona);

                //Validar Documento de PTP
                if (UltimoDocumentoGenerado == "CPP" || UltimoDocumentoGenerado == "CTP")
                {
                   // PTP documents (CPP or CTP) need no pre-printed number.
                   return cancelar;
                }
                if (String.IsNullOrEmpty(this.txtNumPreImpreso.Text))
                {
                    MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cancelar = true;
                }
                else if (Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(this.txtNumPreImpreso.Text.Trim()) == 0)
                {
                    CarnetExtranjeria v_carnetEntidad = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(this.tramiteInmActual.NumeroTramite);
                    int num = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(v_carnetEntidad.IdCarnet, this.txtNumPreImpreso.Text.Trim());
                    if (num <= 0)
                    {
                        MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cancelar = true;
                }
            }
            return cancelar;
        }
        /// <summary>
        /// Returns the service result, which may be null, or the empty Carne created here when the
        /// call throws.
        /// </summary>
        private Carne DevolverUltimoDocumentoGenerado(Guid uIdPersona)
        {
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return carne;
        }

        /// <summary>
        /// Lists the datos configured for sTipo "01", active entries and the current trámite type.
        /// An error is reported and an empty list is returned.
        /// </summary>
        private List<DatoRceTipoTramite> ListaTipoDatoRce()
        {
            List<DatoRceTipoTramite> listaResultado = new List<DatoRceTipoTramite>();
            DatoRceTipoTramite datoRceTipo = new DatoRceTipoTramite();
            try
            {
                datoRceTipo.sTipo = "01";
                datoRceTipo.bActivo = true;
                datoRceTipo.nIdTipoTramite = this.tramiteInmActual.IdTipoTramite;
                listaResultado = Globales.ServicioRemoto.DataRceTipoTramiteListado(datoRceTipo);
            }
            catch (Exception ex) { SimException.LanzarError(ex); }
            return listaResultado;
        }

        private void rbtObservado_Click(object sender, EventArgs e)
        {
            // An observation notice requires the foreign resident's record with an email.
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (extranjero == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;

            }
            else
            {
                if (extranjero.Email == null || extranjero.Email.Trim() == "")
                {
                    MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbtObservado.Checked = false;
                    rbtSubsanado.Checked = false;
                }
                else
                {
                    string mensaje = "¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
                    string titulo = "Mensaje Observado";
                    MessageBoxButtons btm = MessageBoxButtons.YesNo;
                    MessageBoxIcon icono = MessageBoxIcon.Warning;
                    // The observation is registered only after the user confirms.
                    DialogResult dr = MessageBox.Show(mensaje, titulo, btm, icono);
                    if (dr == DialogResult.Yes)
                    {
                        rbtObservado.Checked = true;
                        rbtSubsanado.Checked = false;

                        rbtObservado.BackColor = Color.Yellow;
                        rbtObservado.ForeColor = Color.Black;
                        rbtSubsanado.BackColor = SystemColors.ButtonFace;
                        rbtSubsanado.ForeColor = Color.Black;

                        rbtObservado.Enabled = false;
                        rbtSubsanado.Enabled = true;


                        // Code 0 is what ConsultarEnvioNotificacion3 later returns as "0", which
                        // restores the locked OBSERVADO state when the trámite is reopened.
                        Globales.ServicioRemoto.RegistroEnvioNotificacion(this.tramiteInmActual.IdTipoTramite, this.tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);
                        bFlag = false;
                    }
                    else
                    {
                        // Declining leaves both buttons unchecked, so OBSERVADO can be clicked
                        // again.
                        rbtObservado.Checked = false;
                        rbtSubsanado.Checked = false;
                    }
                }
            }

        }

        /// <summary>
        /// Unlike OBSERVADO, this step does not check the foreign resident's record or email before
        /// asking for confirmation.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            string mensaje = "¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string titulo = "Mensaje Subsanado";
            MessageBoxButtons btm = MessageBoxButtons.YesNo;
            MessageBoxIcon icono = MessageBoxIcon.Warning;
            DialogResult dr = MessageBox.Show(mensaje, titulo, btm, icono);
            if (dr == DialogResult.Yes)
            {
                // Code 1 matches the "1" read back in
                // Tramites_Observados_Subsanados_Datos_Biometricos, which locks both buttons on
                // later loads.
                Globales.ServicioRemoto.RegistroEnvioNotificacion(this.tramiteInmActual.IdTipoTramite, this.tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS", Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);

                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;

                rbtSubsanado.BackColor = Color.YellowGreen;
                rbtSubsanado.ForeColor = Color.Black;
                rbtObservado.BackColor = SystemColors.ButtonFace;
                rbtObservado.ForeColor = Color.Black;

                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                bFlag = false;
            }else{
                // Declining puts the selection back on OBSERVADO, the state that enabled this
                // button.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }
        }

    }
}
