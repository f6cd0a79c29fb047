/*
 * Runs a residence-extension (prórroga) procedure in three tabs (general data, stages and
 * payments), reading and writing everything through Globales.ServicioRemoto. When the UserTramite
 * control (UT) loads a procedure, UT_TramiteCargado sets tramiteInmActual and Beneficiario and
 * calls CargarDatosCarExt to fill the CE panel and the proposed new expiry date. It then enables
 * or locks controls according to the procedure state and the current stage. Stage actions raised
 * by the UserEtapas control (UE) arrive in the UE_* handlers, which run CE, migratory-quality,
 * ubigeo and payment checks and set Cancelar to stop the action. cmdGrabDP_Click then registers or
 * modifies the Prorroga record. tramiteInmActual, Beneficiario, m_persona, m_etapaActual,
 * m_multa/m_diasMulta and the m_listatramitePrevio lists are shared by all of these steps, so a
 * procedure has to be loaded before any other handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using rtpFichaPagos = Torbeto.Sim.Interfaz.Comun.Reportes.rtpFichaPagos;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permite registrar/modificar una Prorroga de Residencia.
    /// </summary>
    public class FrmProrrogaResidencia : Form
    {
        /// <summary>
        /// Owns the tooltip and the binding sources created with it; Dispose releases them through
        /// this container.
        /// </summary>
        private IContainer components;
        private TabControl tabProrroga;
        private Button cmdDocumentosAdjuntos;
        private string m_idTramite = "";
        /// <summary>
        /// Prórroga record last read for the current procedure. CargarDatosCarExt can replace it
        /// with the record of a previous approved prórroga while deriving the proposed date, and
        /// the number shown in lblnumpro is then taken from that record.
        /// </summary>
        private Prorroga m_prorroga;
        /// <summary>
        /// Person tied to the loaded procedure, set by UT_TramiteCargado and UB_UsuarioCambiado.
        /// When it is null, the payments tab hides its buttons and DiasMulta leaves the fine fields
        /// untouched.
        /// </summary>
        private Persona Beneficiario;
        /// <summary>
        /// Procedure used by the payment, exoneration and report handlers and by ValidarTramite and
        /// ValidarEtapas; it is assigned from the search dialog in cmdExpediente_Click, separately
        /// from tramiteInmActual.
        /// </summary>
        private TramiteInm m_tramite;
        private TramiteInm v_tramite;
        /// <summary>
        /// Person read from tramiteInmActual.IdPersona in CargarDatosCarExt. The stage handlers use
        /// its IdPersona for CE and previous-procedure lookups, so CargarDatosCarExt must have run
        /// before they do.
        /// </summary>
        private Persona m_persona;
        /// <summary>
        /// When true, pagePagos_Enter uses m_diasMulta as the amount of each unpaid template row
        /// instead of the template amount.
        /// </summary>
        private bool m_HayMulta;
        /// <summary>
        /// Last CE read for the person. Several validators overwrite it, and CargarDatosCarExt
        /// branches on whether it is null.
        /// </summary>
        private CarnetExtranjeria v_carnetExtranjeria;
        /// <summary>
        /// CE whose FechaVencRes is the base both for the proposed prórroga date in
        /// CargarDatosCarExt and for the fine calculation in DiasMulta.
        /// </summary>
        private CarnetExtranjeria m_carnetExt;
        private List<PagoTasaAnual> col_pago;
        /// <summary>
        /// Payment rows built by pagePagos_Enter; the report and exoneration handlers iterate over
        /// them.
        /// </summary>
        private List<Pagos> m_pagosLista = new List<Pagos>();
        /// <summary>
        /// Holds at most one migratory movement (the "top 1" query); its IdMovMigratorio scopes the
        /// prórroga count.
        /// </summary>
        private List<MovMigra> m_movmigraLista = new List<MovMigra>();
        /// <summary>
        /// Server date captured once, when the form is constructed. Every expiry comparison uses
        /// it, so a form left open keeps comparing against the day it was opened.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Procedure type passed to UE when approving or registering stages.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.PRO_RES;
        private bool m_inhabilitarGridCellValidating;
        /// <summary>
        /// Current stage of tramiteInmActual as returned by UE.EtapaActual; the payments tab and
        /// ValidarEtapas read its IdEtapa and Estado.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        private List<Persona> m_listaBeneficiarios;
        /// <summary>
        /// Prórrogas bound to ProrrogaBindingSource by CargarProrrogas; their count is used as the
        /// prórroga number.
        /// </summary>
        private List<Prorroga> m_listaProrrogas;
        private Button cmdHojaRuta;
        private ToolTip toolTip;
        private BindingSource pagosBindingSource;
        private BindingSource etapaBindingSource;
        private BindingSource exoneracionBindingSource;
        /// <summary>
        /// Procedure being worked on. Null means none is loaded: the stage and payment tabs then
        /// refuse to open, and most handlers need its NumeroTramite and IdPersona.
        /// </summary>
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Passed as is to FrmResolucionDir when creating or editing the resolution document.
        /// </summary>
        private CambioCalMig m_CCM;
        /// <summary>
        /// Resolution document of the procedure, looked up by type "RDI", then "RIN", then "RGE",
        /// taking the first found. When it is null, cmdResolucion opens the creation form instead
        /// of the edit form.
        /// </summary>
        private DocumentoOficial m_DocumentoResolucion;
        private BindingSource EtapasBindingSource;
        private BindingSource personaBindingSource;
        private TabPage tabPage1;
        /// <summary>
        /// Tipo of the beneficiary's migratory quality, passed to UP.CargarPagos. It defaults to
        /// "R" and is reset to "R" whenever the controls are cleared.
        /// </summary>
        private string tipoCalidad = "R";
        private TabPage tabPage2;
        private TabPage tabPage3;
        private UserTramite UT;
        private UserBeneficiario UB;
        private UserControls.UserEtapas UE;
        private GroupBox grupoProrroga;
        private GroupBox grupoCE;
        private Label lblCeFexpir;
        private Label lblCeFexp;
        private Label ctlNumPasaporte;
        private Label label86;
        private Label lblNroCE;
        private Label label14;
        private Label label16;
        private Label label80;
        private Label label79;
        private Label label83;
        /// <summary>
        /// Consolidated ubigeo entries of the foreigner's home, filled by MismoUbigeoRegistrado;
        /// the first entry's Nombre gives the department name.
        /// </summary>
        private List<Ubigeo> m_ubigeoList;
        /// <summary>
        /// Procedure number given to the constructor. Null makes the Load handler open the
        /// procedure search instead of loading a fixed procedure.
        /// </summary>
        private string numTramite = "";
        /// <summary>
        /// Last approved procedures of the person by type. In most places this list holds visa
        /// requests, the second list prórrogas and the third changes of migratory quality. The
        /// branch for quality ids 304–311 in CargarDatosCarExt reuses the second list for changes
        /// of quality.
        /// </summary>
        private List<TramiteInm> m_listatramitePrevio = new List<TramiteInm>();
        private List<TramiteInm> m_listatramitePrevio2 = new List<TramiteInm>();
        private List<TramiteInm> m_listatramitePrevio3 = new List<TramiteInm>();
        private List<TramiteInm> m_listatramitePrevio4 = new List<TramiteInm>();
        /// <summary>
        /// Fixed cutoff date. CargarDatosCarExt compares the procedure date and the residence
        /// expiry against it to choose between one-year and two-year extensions, and DiasMulta uses
        /// it to override fine tiers.
        /// </summary>
        private DateTime FechaCambNL = new DateTime(2017, 3, 28);
        /// <summary>
        /// Cutoff parsed from a string with the current culture's date format. It is compared with
        /// the FechaHora of previous approved procedures when a person has no CE, to decide whether
        /// stage registration and approval follow the earlier rule.
        /// </summary>
        private DateTime FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");
        /// <summary>
        /// Zonal department of the person's home ubigeo; m_jzd02 holds the department of the
        /// configured dependency, and MismoUbigeoRegistrado compares the two.
        /// </summary>
        private JefaturaZonalDep m_jzd01;
        private JefaturaZonalDep m_jzd02;
        private Extranjero m_extranjero;
        private Dependencia m_dependencia;
        private Ubigeo m_ubigeo;
        /// <summary>
        /// Span from the CE residence expiry to the proposed prórroga date; its whole days become
        /// Prorroga.Dias.
        /// </summary>
        private TimeSpan Dias2;
        private int NroVez;
        private List<DocumentoAdjunto> colDocAdjuntos;
        private UserControls.UserPagos UP;
        private DocPersona m_documperso;
        /// <summary>
        /// Annual-fee records loaded by PagoTasaAnual2, either by inscription number or by card
        /// number.
        /// </summary>
        private List<PagoTasaAnual> pagosTAE;
        private Comun.UserControls.Grid gridPagos;
        /// <summary>
        /// Fine state written by DiasMulta and passed to UP.CargarPagos. m_diasMulta holds a tier
        /// value from 0 to 4, not a day count, and diasExcedidos holds the reduced day count.
        /// </summary>
        private bool m_multa;
        private int diasExcedidos;
        private int m_diasMulta;
        private Button cmdResolucion;
        private Button cmdGrabDP;
        public Comun.MaskedTexto ctlFechaProrroga;
        private BindingSource ProrrogaBindingSource;
        private Label label28;
        private Label lblnumpro;
        private Label ctlFechaNumResDir;
        private Label ctlRD;
        private Label lblCeFinsc2;
        private Label lblCeFvencRes2;
        private Button cmdActDatExt;
        private PictureBox pictureBox4;
        private Label label59;
        private Label label17;
        private Panel panel2;
        private Button cmdquitar;
        private Button cmdver;
        private Comun.Texto ctlEntidad;
        private Button cmdEntidadAsociar;
        private Comun.Texto ctlCodEntidad;
        private Label lblSus;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabProrroga = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdquitar = new System.Windows.Forms.Button();
            this.cmdver = new System.Windows.Forms.Button();
            this.ctlEntidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdEntidadAsociar = new System.Windows.Forms.Button();
            this.ctlCodEntidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdActDatExt = new System.Windows.Forms.Button();
            this.grupoProrroga = new System.Windows.Forms.GroupBox();
            this.lblSus = new System.Windows.Forms.Label();
            this.ctlFechaProrroga = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            label13 = new System.Windows.Forms.Label();
            this.lblnumpro = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            this.cmdGrabDP = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ctlFechaNumResDir = new System.Windows.Forms.Label();
            this.ctlRD = new System.Windows.Forms.Label();
            this.cmdResolucion = new System.Windows.Forms.Button();
            this.grupoCE = new System.Windows.Forms.GroupBox();
            this.lblCeFinsc2 = new System.Windows.Forms.Label();
            this.lblCeFvencRes2 = new System.Windows.Forms.Label();
            this.lblCeFexpir = new System.Windows.Forms.Label();
            this.lblCeFexp = new System.Windows.Forms.Label();
            this.ctlNumPasaporte = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.lblNroCE = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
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
            this.UB = new Torbeto.Sim.Interfaz.Inm.UserBeneficiario();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exoneracionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.etapaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ProrrogaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridPagos = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.tabProrroga.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grupoProrroga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grupoCE.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).BeginInit();
            this.SuspendLayout();
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = System.Drawing.SystemColors.ControlText;
            label13.Location = new System.Drawing.Point(268, 69);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(43, 13);
            label13.TabIndex = 81;
            label13.Text = "Fecha :";
            label13.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Location = new System.Drawing.Point(51, 70);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 13);
            label2.TabIndex = 79;
            label2.Text = "Nº Vez :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(17, 34);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 13);
            label3.TabIndex = 78;
            label3.Text = "Caduca el día :";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.ForeColor = System.Drawing.SystemColors.ControlText;
            label10.Location = new System.Drawing.Point(85, 68);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(64, 13);
            label10.TabIndex = 75;
            label10.Text = "Nro.  R. D. :";
            label10.Visible = false;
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
            this.tabProrroga.TabIndex = 0;
            this.tabProrroga.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabProrroga_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.cmdActDatExt);
            this.tabPage1.Controls.Add(this.grupoProrroga);
            this.tabPage1.Controls.Add(this.grupoCE);
            this.tabPage1.Controls.Add(this.UB);
            this.tabPage1.Controls.Add(this.UT);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 464);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.cmdquitar);
            this.panel2.Controls.Add(this.cmdver);
            this.panel2.Controls.Add(this.ctlEntidad);
            this.panel2.Controls.Add(this.cmdEntidadAsociar);
            this.panel2.Controls.Add(this.ctlCodEntidad);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(375, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 56);
            this.panel2.TabIndex = 163;
            // 
            // cmdquitar
            // 
            this.cmdquitar.ForeColor = System.Drawing.Color.Black;
            this.cmdquitar.Location = new System.Drawing.Point(285, 30);
            this.cmdquitar.Name = "cmdquitar";
            this.cmdquitar.Size = new System.Drawing.Size(59, 23);
            this.cmdquitar.TabIndex = 92;
            this.cmdquitar.Text = "&Quitar";
            this.cmdquitar.UseVisualStyleBackColor = true;
            this.cmdquitar.Click += new System.EventHandler(this.cmdquitar_Click);
            // 
            // cmdver
            // 
            this.cmdver.ForeColor = System.Drawing.Color.Black;
            this.cmdver.Location = new System.Drawing.Point(222, 30);
            this.cmdver.Name = "cmdver";
            this.cmdver.Size = new System.Drawing.Size(59, 23);
            this.cmdver.TabIndex = 91;
            this.cmdver.Text = "&Ver";
            this.cmdver.UseVisualStyleBackColor = true;
            this.cmdver.Click += new System.EventHandler(this.cmdver_Click);
            // 
            // ctlEntidad
            // 
            this.ctlEntidad.BackColor = System.Drawing.SystemColors.Window;
            this.ctlEntidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEntidad.Comment = "";
            this.ctlEntidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlEntidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEntidad.Location = new System.Drawing.Point(64, 7);
            this.ctlEntidad.Name = "ctlEntidad";
            this.ctlEntidad.ReadOnly = true;
            this.ctlEntidad.Size = new System.Drawing.Size(300, 20);
            this.ctlEntidad.TabIndex = 89;
            // 
            // cmdEntidadAsociar
            // 
            this.cmdEntidadAsociar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEntidadAsociar.ForeColor = System.Drawing.Color.Black;
            this.cmdEntidadAsociar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidadAsociar.Location = new System.Drawing.Point(7, 5);
            this.cmdEntidadAsociar.Name = "cmdEntidadAsociar";
            this.cmdEntidadAsociar.Size = new System.Drawing.Size(52, 23);
            this.cmdEntidadAsociar.TabIndex = 90;
            this.cmdEntidadAsociar.TabStop = false;
            this.cmdEntidadAsociar.Text = "Entidad";
            this.cmdEntidadAsociar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidadAsociar.UseVisualStyleBackColor = false;
            this.cmdEntidadAsociar.Click += new System.EventHandler(this.cmdEntidadAsociar_Click);
            // 
            // ctlCodEntidad
            // 
            this.ctlCodEntidad.BackColor = System.Drawing.SystemColors.Window;
            this.ctlCodEntidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodEntidad.Comment = "";
            this.ctlCodEntidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodEntidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodEntidad.Location = new System.Drawing.Point(70, 7);
            this.ctlCodEntidad.Name = "ctlCodEntidad";
            this.ctlCodEntidad.Size = new System.Drawing.Size(49, 18);
            this.ctlCodEntidad.TabIndex = 88;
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
            // grupoProrroga
            // 
            this.grupoProrroga.Controls.Add(this.lblSus);
            this.grupoProrroga.Controls.Add(this.ctlFechaProrroga);
            this.grupoProrroga.Controls.Add(label3);
            this.grupoProrroga.Controls.Add(this.lblnumpro);
            this.grupoProrroga.Controls.Add(label2);
            this.grupoProrroga.Controls.Add(this.cmdGrabDP);
            this.grupoProrroga.Controls.Add(this.pictureBox4);
            this.grupoProrroga.Controls.Add(this.ctlFechaNumResDir);
            this.grupoProrroga.Controls.Add(this.ctlRD);
            this.grupoProrroga.Controls.Add(label13);
            this.grupoProrroga.Controls.Add(label10);
            this.grupoProrroga.Controls.Add(this.cmdResolucion);
            this.grupoProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoProrroga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoProrroga.Location = new System.Drawing.Point(373, 68);
            this.grupoProrroga.Name = "grupoProrroga";
            this.grupoProrroga.Size = new System.Drawing.Size(375, 107);
            this.grupoProrroga.TabIndex = 83;
            this.grupoProrroga.TabStop = false;
            this.grupoProrroga.Text = "Datos de la Prorroga";
            this.grupoProrroga.Enter += new System.EventHandler(this.grupoProrroga_Enter);
            // 
            // lblSus
            // 
            this.lblSus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSus.ForeColor = System.Drawing.Color.Black;
            this.lblSus.Location = new System.Drawing.Point(141, 57);
            this.lblSus.Name = "lblSus";
            this.lblSus.Size = new System.Drawing.Size(219, 43);
            this.lblSus.TabIndex = 119;
            this.lblSus.Text = "* Ingresar la fecha de prórroga de residencia sólo cuando tiene la calidad migrato" +
    "ria de \'SUSPENDIDA\'";
            this.lblSus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSus.Visible = false;
            // 
            // ctlFechaProrroga
            // 
            this.ctlFechaProrroga.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaProrroga.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFechaProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaProrroga.ForeColor = System.Drawing.Color.Maroon;
            this.ctlFechaProrroga.Location = new System.Drawing.Point(99, 30);
            this.ctlFechaProrroga.Mask = "00/00/0000";
            this.ctlFechaProrroga.Name = "ctlFechaProrroga";
            this.ctlFechaProrroga.ReadOnly = true;
            this.ctlFechaProrroga.Size = new System.Drawing.Size(83, 21);
            this.ctlFechaProrroga.TabIndex = 114;
            this.ctlFechaProrroga.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ctlFechaProrroga.ValidatingType = typeof(System.DateTime);
            this.ctlFechaProrroga.Validating += new System.ComponentModel.CancelEventHandler(this.ctlFechaProrroga_Validating);
            // 
            // lblnumpro
            // 
            this.lblnumpro.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblnumpro.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblnumpro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnumpro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblnumpro.Location = new System.Drawing.Point(100, 67);
            this.lblnumpro.Name = "lblnumpro";
            this.lblnumpro.Size = new System.Drawing.Size(35, 18);
            this.lblnumpro.TabIndex = 117;
            this.lblnumpro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdGrabDP
            // 
            this.cmdGrabDP.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabDP.Enabled = false;
            this.cmdGrabDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabDP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabDP.Location = new System.Drawing.Point(224, 28);
            this.cmdGrabDP.Name = "cmdGrabDP";
            this.cmdGrabDP.Size = new System.Drawing.Size(115, 27);
            this.cmdGrabDP.TabIndex = 113;
            this.cmdGrabDP.Text = "Grabar  Prorroga";
            this.cmdGrabDP.UseVisualStyleBackColor = false;
            this.cmdGrabDP.Click += new System.EventHandler(this.cmdGrabDP_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox4.Location = new System.Drawing.Point(6, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(363, 90);
            this.pictureBox4.TabIndex = 162;
            this.pictureBox4.TabStop = false;
            // 
            // ctlFechaNumResDir
            // 
            this.ctlFechaNumResDir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaNumResDir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlFechaNumResDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaNumResDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlFechaNumResDir.Location = new System.Drawing.Point(270, 67);
            this.ctlFechaNumResDir.Name = "ctlFechaNumResDir";
            this.ctlFechaNumResDir.Size = new System.Drawing.Size(89, 18);
            this.ctlFechaNumResDir.TabIndex = 116;
            this.ctlFechaNumResDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctlFechaNumResDir.Visible = false;
            // 
            // ctlRD
            // 
            this.ctlRD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlRD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlRD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlRD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlRD.Location = new System.Drawing.Point(82, 66);
            this.ctlRD.Name = "ctlRD";
            this.ctlRD.Size = new System.Drawing.Size(109, 18);
            this.ctlRD.TabIndex = 115;
            this.ctlRD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctlRD.Visible = false;
            // 
            // cmdResolucion
            // 
            this.cmdResolucion.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResolucion.Enabled = false;
            this.cmdResolucion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdResolucion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.docR;
            this.cmdResolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdResolucion.Location = new System.Drawing.Point(248, 56);
            this.cmdResolucion.Name = "cmdResolucion";
            this.cmdResolucion.Size = new System.Drawing.Size(112, 27);
            this.cmdResolucion.TabIndex = 112;
            this.cmdResolucion.Text = "Resolución";
            this.cmdResolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdResolucion.UseVisualStyleBackColor = false;
            this.cmdResolucion.Visible = false;
            this.cmdResolucion.Click += new System.EventHandler(this.cmdResolucion_Click);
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
            this.grupoCE.Controls.Add(this.label14);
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
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(12, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 86;
            this.label14.Text = "Nº. CE :";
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
            this.UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES;
            this.UT.TramiteInm = null;
            this.UT.Load += new System.EventHandler(this.UT_Load);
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
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES;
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
            this.UP.DiasMulta = 0;
            this.UP.ForeColor = System.Drawing.Color.Black;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = false;
            this.UP.Location = new System.Drawing.Point(8, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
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
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES;
            this.UP.TramiteInm = null;
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(1, 65);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 169);
            this.UB.TabIndex = 1;
            this.UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(14, 502);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(237, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 107;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(649, 502);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
            this.cmdHojaRuta.TabIndex = 106;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // exoneracionBindingSource
            // 
            this.exoneracionBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Exoneracion);
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // etapaBindingSource
            // 
            this.etapaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Etapa);
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // ProrrogaBindingSource
            // 
            this.ProrrogaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Prorroga);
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
            dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle70.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle70.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle70.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle70.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle70.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle70;
            this.gridPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle71.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle71.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle71.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle71.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle71.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPagos.DefaultCellStyle = dataGridViewCellStyle71;
            this.gridPagos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPagos.EstadoRowValidating = false;
            this.gridPagos.Location = new System.Drawing.Point(22, 43);
            this.gridPagos.MultiSelect = false;
            this.gridPagos.Name = "gridPagos";
            dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle72.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle72.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle72.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle72.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle72.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.RowHeadersDefaultCellStyle = dataGridViewCellStyle72;
            this.gridPagos.Size = new System.Drawing.Size(695, 107);
            this.gridPagos.TabIndex = 160;
            // 
            // FrmProrrogaResidencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(772, 533);
            this.Controls.Add(this.tabProrroga);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.ForeColor = System.Drawing.Color.Red;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 600);
            this.MinimumSize = new System.Drawing.Size(780, 500);
            this.Name = "FrmProrrogaResidencia";
            this.Text = "Prorroga de Residencia";
            this.Load += new System.EventHandler(this.FrmResidenciaProrroga_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmResidenciaProrroga_KeyDown);
            this.tabProrroga.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grupoProrroga.ResumeLayout(false);
            this.grupoProrroga.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grupoCE.ResumeLayout(false);
            this.grupoCE.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Procesa una tecla especial.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the form; Return is swallowed without action. Returning false in every
            // case lets the key still reach normal processing.
            switch (keyData)
            {
                case Keys.Return:
                    break;
                case Keys.Escape:
                    Close();
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Inicializa la instancia de la clase FrmProrrogaResidencia.
        /// </summary>
        public FrmProrrogaResidencia()
        {
            // A null number tells the Load handler to open the procedure search.
            numTramite = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Inicializa la instancia de la clase FrmProrrogaResidencia.
        /// </summary>
        /// <param name="numeroTramite">Número de expediente.</param>
        public FrmProrrogaResidencia(string numeroTramite)
        {
            // The number is kept until Load, which builds a UserTramite bound to it.
            numTramite = numeroTramite;
            this.InitializeComponent();
        }

        #region Eventos de la forma

        private void FrmResidenciaProrroga_Load(object sender, EventArgs e)
        {
            // The form's own buttons (deny, withdraw, save payments, search associated payments,
            // exonerate) are enabled before any procedure is loaded.
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;

            UP.MostrarGrabar = true;
            UP.MostrarBuscarPagosAsociados = true;
            UP.MostrarExonerar = true;

            // Without a number, the search of the existing UT opens at once. With a number, the
            // designer UT is replaced by one constructed for that procedure. The new instance has
            // no subscribers, so its four events are wired again before it is added to the tab.
            if (numTramite == null)
            {
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                tabPage1.Controls.Remove(UT);
                UT = new UserTramite(numTramite, TipoTramiteIMN.PRO_RES);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                UT.Location = new System.Drawing.Point(6, 4);
                tabPage1.Controls.Add(UT);
            }
            // Associating a beneficiary stays disabled until a stage rule enables it.
            UB.HabilitaAsocBen(false);
        }

        public void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
        }

        private void tabProrroga_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // No selected tab means there is nothing to refresh.
            if (tabProrroga.SelectedTab == null)
                return;

            // Branches on the name of tabProrroga.SelectedTab. Each case re-reads the procedure so
            // the tabs show current server data.
            switch (tabProrroga.SelectedTab.Name)
            {
                case "tabPage1":
                    // Without a procedure, the first tab is forced and nothing is loaded.
                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        return;
                    }
                    // Stages are reloaded in both controls before ActualizarTramite re-reads the
                    // procedure and replays UT_TramiteCargado.
                    UE.CargarEtapas(tramiteInmActual);
                    UT.CargarEtapas(tramiteInmActual);
                    ActualizarTramite();
                    break;
                case "tabPage2":
                    if (tramiteInmActual == null)
                    {
                        tabProrroga.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar las Etapas", "Atención:",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    ActualizarTramite();
                    UT.CargarEtapas(tramiteInmActual);
                    UE.CargarEtapas(tramiteInmActual);
                    // The fine is computed here so the stage controls work with current m_multa
                    // and m_diasMulta values.
                    DiasMulta();
                    // Any state other than "P" puts the procedure, beneficiary, stage and payment
                    // controls into read-only mode.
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
                        MessageBox.Show("No hay un tramite seleccionado, no se pueden mostrar los pagos", "Atención:",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // With no beneficiary, payments can only be viewed: every action button is
                    // hidden. Otherwise the procedure is refreshed first and the buttons are
                    // shown, except payment order, which always stays hidden.
                    if (Beneficiario == null)
                    {
                        UP.MostrarGrabar = false;
                        UP.MostrarBuscarPagosAsociados = false;
                        UP.MostrarExonerar = false;
                        UP.MostrarOrdenCobranza = false;
                    }
                    else
                    {
                        ActualizarTramite();
                        UP.MostrarGrabar = true;
                        UP.MostrarBuscarPagosAsociados = true;
                        UP.MostrarExonerar = true;
                        UP.MostrarOrdenCobranza = false;
                    }
                    // DiasMulta must run before CargarPagos so the payment control receives the
                    // current fine flag and tier.
                    DiasMulta();
                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    // Once payments are entered, the grid stays editable but saving, searching and
                    // exonerating are disabled. Returning here skips the stage-based rules below.
                    if (UP.PagosIngresados())
                    {
                        UP.SoloLecturaGrilla = false;
                        UP.HabilitarGrabar = false;
                        UP.HabilitarBuscarPagosAsociados = false;
                        UP.HabilitarExonerar = false;
                        UP.HabilitarOrdenCobranza = false;
                        return;
                    }
                    if (m_etapaActual != null)
                    {
                        // In the beneficiary-association stage, payment actions are enabled only
                        // while the stage is in progress ("I"). For any other stage they are
                        // enabled only when it is not in progress; the remaining combinations
                        // leave the flags as they were.
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                        {
                            UP.SoloLecturaGrilla = false;
                            UP.HabilitarGrabar = true;
                            UP.HabilitarBuscarPagosAsociados = true;
                            UP.HabilitarExonerar = true;
                            UP.HabilitarOrdenCobranza = false;
                        }
                        else if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado != "I")
                        {
                            UP.SoloLecturaGrilla = false;
                            UP.HabilitarGrabar = true;
                            UP.HabilitarBuscarPagosAsociados = true;
                            UP.HabilitarExonerar = true;
                            UP.HabilitarOrdenCobranza = false;
                        }
                    }
                    break;
            }
        }

        private void pagePagos_Enter(object sender, EventArgs e)
        {
            try
            {
                // The payment list is built only once: a null list or one that already has rows
                // returns at once.
                if (m_pagosLista == null)
                    return;
                if (m_pagosLista.Count > 0)
                    return;

                m_pagosLista = new List<Pagos>();
                // Each payment template of the procedure type gives one row, matched by IdTipoPago
                // against the payments already registered on the server.
                List<PagoTramitePlantilla> plantillas = Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(m_tramite.IdTipoTramite);
                List<Pagos> pagosRegistrados = Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramite.NumeroTramite);
                foreach (PagoTramitePlantilla plantilla in plantillas)
                {
                    MemberMatch<Pagos> match = new MemberMatch<Pagos>();
                    match.FindClasses.Add(new FindClass("IdTipoPago", plantilla.IdTipoPago));
                    Pagos registrado = pagosRegistrados.Find(match.Match);
                    Pagos pago = new Pagos();
                    // An unregistered template becomes a new row (Added) whose amount is either
                    // the fine tier or the template amount; a registered one is copied as
                    // Unchanged, with the receipt number trimmed.
                    if (registrado == null)
                    {
                        pago.Importe = m_HayMulta ? m_diasMulta : plantilla.Importe;
                        pago.Estado = DataRowState.Added;
                    }
                    else
                    {
                        pago.NroRecibo = registrado.NroRecibo.Trim();
                        pago.Fecha = registrado.Fecha;
                        pago.Importe = registrado.Importe;
                        pago.CodVerificacion = registrado.CodVerificacion;
                        pago.Estado = DataRowState.Unchanged;
                    }
                    pago.NumeroTramite = m_tramite.NumeroTramite;
                    // The currency sigla comes from the currency master keyed by the template's
                    // IdMoneda.
                    pago.Moneda = Globales.MonedaMaestro[plantilla.IdMoneda].Sigla;
                    pago.IdTipoPago = plantilla.IdTipoPago;
                    pago.IdMoneda = plantilla.IdMoneda;
                    m_pagosLista.Add(pago);
                }
                // Clearing the data source first makes the binding source drop the old list before
                // it takes the rebuilt one.
                pagosBindingSource.DataSource = null;
                pagosBindingSource.DataSource = m_pagosLista;
            }
            catch (Exception ex)
            {
                // Errors are reported through SimException and do not leave the method, so the
                // exoneration list below still loads.
                SimException.LanzarError(ex);
            }

            // Exonerations are listed for m_tramite only when that procedure is set.
            if (m_tramite != null)
            {
                List<Exoneracion> m_exonerados = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
                exoneracionBindingSource.DataSource = m_exonerados;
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

        //precarga datos
        private void CargarDatosCarExt(Guid IdPersona)
        {
            // Fills the CE panel, the proposed expiry date and the prórroga number, following
            // three cases: no CE and no prórroga record, a prórroga record but no CE, or a CE. In
            // the first case the date is derived from the person's last approved procedures; in
            // the second it is read from the prórroga record; in the third the whole panel is
            // filled and warnings are raised.
            Visa v_visa = null;
            CambioCalMig v_ccm = null;
            string numB;
            var FechaActual = Globales.ServicioRemoto.FechaActual();
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            // m_persona is set here for the stage handlers, from the procedure's person and not
            // from the IdPersona argument.
            this.m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            this.m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
            if (v_carnetExtranjeria == null && m_prorroga == null)
            {
                // Without a CE, the proposed date is derived from the person's last approved visa,
                // prórroga and change of quality. Each later block that matches overwrites the
                // date set by an earlier one.
                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                {
                    v_visa = null;
                    v_ccm = null;

                    m_listatramitePrevio = new List<TramiteInm>();
                    m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                    m_listatramitePrevio2 = new List<TramiteInm>();
                    m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.PRO_RES);
                    m_listatramitePrevio3 = new List<TramiteInm>();
                    m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                    // Only a visa on record: the visa expiry plus two years when its motive is
                    // family of a Peruvian resident, otherwise plus one year.
                    if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0)
                    {
                        v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                        if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                            ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(2).ToString();
                        else
                            ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(1).ToString();
                    }
                    // Only a change of quality on record: its expiry plus two years when
                    // FamResPeru is true, otherwise plus one year.
                    if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count >= 1)
                    {
                        v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                        if (v_ccm.FamResPeru == true)
                            ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(2).ToString();
                        else
                            ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(1).ToString();
                    }
                    // A visa and a change of quality: the one with the later FechaHora gives the
                    // base date and decides between one and two years.
                    if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio3.Count >= 1)
                    {
                        if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                        {
                            v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                                ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(1).ToString();
                        }
                        else
                        {
                            v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (v_ccm.FamResPeru == true)
                                ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(1).ToString();
                        }
                    }
                    // A prórroga and a change of quality. When the prórroga is newer, its
                    // FechaVencimiento is the base, but the one-or-two-year choice still comes
                    // from the change of quality, and m_prorroga now points at that earlier
                    // prórroga record.
                    if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count >= 1)
                    {
                        if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora)
                        {
                            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                            v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (v_ccm.FamResPeru == true)
                                ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.AddYears(1).ToString();
                        }
                        else
                        {
                            v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (v_ccm.FamResPeru == true)
                                ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = v_ccm.FechaVencimiento.Value.AddYears(1).ToString();
                        }
                    }
                    // A prórroga and a visa, resolved the same way. For example, with one record
                    // of each of the three types, the blocks for visa versus change of quality,
                    // prórroga versus change of quality, and prórroga versus visa all run, and the
                    // last one sets the date.
                    if (m_listatramitePrevio2.Count == 1 && m_listatramitePrevio.Count >= 1)
                    {
                        if (m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora)
                        {
                            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                            v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                                ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.AddYears(1).ToString();
                        }
                        else
                        {
                            v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                                ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(2).ToString();
                            else
                                ctlFechaProrroga.Text = v_visa.FechaVencimiento.Value.AddYears(1).ToString();
                        }
                    }
                }

                // Counts the prórrogas tied to the person's last movement. Without a movement the
                // count stays 0.
                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                int nroProrrogas = 0;
                if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                {
                    nroProrrogas = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                }

                // A stored prórroga number takes precedence over the count.
                if (m_prorroga != null)
                {
                    lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                }
                else
                {
                    lblnumpro.Text = Convert.ToString(nroProrrogas);
                }

            }
            else if (v_carnetExtranjeria == null && m_prorroga != null)
            {
                // A prórroga record but no CE: its date and number are shown as stored.
                ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento.ToShortDateString());
                lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
            }
            else
            {
                lblNroCE.Text = v_carnetExtranjeria.NumeroCarnet.Trim();
                lblCeFexp.Text = v_carnetExtranjeria.FechaEmision.ToShortDateString();
                lblCeFexpir.Text = v_carnetExtranjeria.FechaCaducidad.ToShortDateString();
                lblCeFinsc2.Text = v_carnetExtranjeria.FechaInscripcion.ToShortDateString();
                lblCeFinsc2.Text = v_carnetExtranjeria.FechaInscripcion.ToShortDateString();

                // The prórroga is read again so the residence-expiry label shows the prórroga date
                // when one exists. Otherwise it shows the CE residence expiry; Convert.ToDateTime
                // turns a missing expiry into DateTime.MinValue.
                m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite,true);
                if (m_prorroga != null)
                {
                    lblCeFvencRes2.Text = Convert.ToString(m_prorroga.FechaVencimiento.ToShortDateString());
                    lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                }
                else
                {
                    lblCeFvencRes2.Text = Convert.ToDateTime(v_carnetExtranjeria.FechaVencRes).ToShortDateString();
                }

               
                // The last movement supplies the passport number when the person has no active
                // passport document.
                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(IdPersona,1);
                MovMigra m_movmigra;
                if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                {
                    numB = m_movmigraLista[0].IdMovMigratorio;
                    m_movmigra = Globales.ServicioRemoto.MovMigraLeer(numB);
                }
                else
                {
                    m_movmigra = null;
                }
                #region buscar pasaporte
                // Looks for active "PAS" documents; when several match, the last one in the list
                // wins.
                List<DocPersona> v_ColdocumPer = new List<DocPersona>();
                v_ColdocumPer = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(IdPersona);
                if (v_ColdocumPer != null && v_ColdocumPer.Count > 0)
                {
                    foreach (DocPersona cod in v_ColdocumPer)
                    {
                        if (cod.IdDocumento == "PAS" && cod.Activo == true)
                        {
                            this.ctlNumPasaporte.Text = cod.Numero;
                        }
                    }
                    // When no active passport was found, falls back to the last movement's
                    // document number, then to Persona.UltimoPasaporte, and otherwise shows a dash
                    // placeholder and warns the user.
                    if (this.ctlNumPasaporte.Text == null || this.ctlNumPasaporte.Text == "" || this.ctlNumPasaporte.Text == "-----")
                    {
                        if (m_movmigra != null)
                        {
                            ctlNumPasaporte.Text = m_movmigra.NumeroDoc;
                        }
                        else
                        {
                            if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                            {
                                ctlNumPasaporte.Text = m_persona.UltimoPasaporte;
                            }
                            else
                            {
                                this.ctlNumPasaporte.Text = "------";
                                System.Windows.Forms.MessageBox.Show("La Persona no tiene registrado un Pasaporte.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    if (this.ctlNumPasaporte.Text == null || this.ctlNumPasaporte.Text == "" || this.ctlNumPasaporte.Text == "-----")
                    {
                        foreach (DocPersona doc in v_ColdocumPer)
                        {
                            if (doc.IdDocumento == "PAS" && doc.Activo == true)
                            {
                                this.ctlNumPasaporte.Text = doc.Numero;
                            }
                        }
                    }
                }
                else
                {
                    // A person with no documents at all goes through the same fallbacks.
                    if (m_movmigra != null)
                    {
                        ctlNumPasaporte.Text = m_movmigra.NumeroDoc;
                    }
                    else
                    {
                        if (m_persona.UltimoPasaporte != null && m_persona.UltimoPasaporte != "")
                        {
                            ctlNumPasaporte.Text = m_persona.UltimoPasaporte;
                        }
                        else
                        {
                            this.ctlNumPasaporte.Text = "------";
                            System.Windows.Forms.MessageBox.Show("La Persona no tiene registrado un Pasaporte.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
                #endregion
                #region "Datos del tramite"
                // se valida si para el garante existe nacionalidad
                if (tramiteInmActual.IdGarante != null)
                {
                    // A guarantor or representative without a nationality only triggers a warning;
                    // loading continues.
                    Agregado v_garante = null;
                    v_garante = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdGarante.Value);
                    if (v_garante != null && v_garante.IdNacionalidad == null)
                    {
                        System.Windows.Forms.MessageBox.Show("El garante no registra nacionalidad. Corregir.", "Atención:",
                                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                // se valida si para el representante existe nacionalidad
                if (tramiteInmActual.IdRepresentante != null)
                {
                    Agregado v_representante = null;
                    v_representante = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdRepresentante.Value);
                    if (v_representante != null && v_representante.IdNacionalidad == null)
                    {
                        System.Windows.Forms.MessageBox.Show("El representante no registra nacionalidad. Corregir.", "Atención:",
                                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                #endregion

                Extranjero v_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);
                Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.tramiteInmActual.IdPersona, 1);

                // This read uses Beneficiario.IdPersona, so a beneficiary must already be set when
                // the person has a CE.
                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (m_carnetExt != null)
                {
                    // A CE without a residence expiry stops loading here, so the resolution
                    // document and the prórroga count are not refreshed.
                    if (m_carnetExt.FechaVencRes == null)
                    {
                        MessageBox.Show("El registro del Extranjero no presenta la Fecha de Vencimiento de Residencia.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    else
                    {
                        // An existing prórroga record fixes the date; the rules below only propose
                        // a date when there is none.
                        if (m_prorroga != null)
                        {
                            ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);
                        }
                        else
                        {
                            if (v_carnetExtranjeria.FechaVencRes != null)
                            {
                                // Procedures dated before FechaCambNL always get one year added to
                                // the CE residence expiry. Later procedures get the longer rules
                                // only for the listed quality ids; other qualities also get one
                                // year.
                                if (tramiteInmActual.FechaHora >= FechaCambNL.Date)
                                {
                                    if (m_persona.IdCalidad == 204 || m_persona.IdCalidad == 205 || m_persona.IdCalidad == 206 || m_persona.IdCalidad == 207 ||
                                        m_persona.IdCalidad == 304 || m_persona.IdCalidad == 305 || m_persona.IdCalidad == 306 || m_persona.IdCalidad == 307 ||
                                        m_persona.IdCalidad == 308 || m_persona.IdCalidad == 309 || m_persona.IdCalidad == 310 || m_persona.IdCalidad == 311)
                                    {
                                        // A residence that expired before FechaCambNL gets one
                                        // year even for the listed qualities.
                                        if (v_carnetExtranjeria.FechaVencRes < FechaCambNL.Date)
                                        {
                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                        }
                                        else
                                        {
                                            // For quality ids 304 to 311, the last approved visa
                                            // or change of quality decides. It adds two years when
                                            // it is for family of a Peruvian resident or requested
                                            // quality 204 to 207, and one year otherwise. Ids 204
                                            // to 207 themselves always get two years.
                                            if (m_persona.IdCalidad == 304 || m_persona.IdCalidad == 305 || m_persona.IdCalidad == 306 || m_persona.IdCalidad == 307 ||
                                                m_persona.IdCalidad == 308 || m_persona.IdCalidad == 309 || m_persona.IdCalidad == 310 || m_persona.IdCalidad == 311)
                                            {
                                                int VarIdTipTra1 = (int)TipoTramiteIMN.SOL_VISA;
                                                int VarIdTipTra3 = (int)TipoTramiteIMN.CAM_CALMIG;
                                                v_visa = null;
                                                v_ccm = null;
                                                // Here the second list holds changes of quality, not
                                                // prórrogas; when both records exist, the newer one
                                                // by FechaHora is used.
                                                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, VarIdTipTra1);
                                                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, VarIdTipTra3);
                                                if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0)
                                                {
                                                    v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                                    if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                    else if (v_visa.IdCalSolicitada == 204 || v_visa.IdCalSolicitada == 205 || v_visa.IdCalSolicitada == 206 || v_visa.IdCalSolicitada == 207)
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                    else
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                                }
                                                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count >= 1)
                                                {
                                                    v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                                                    if (v_ccm.FamResPeru == true)
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                    else if (v_ccm.IdCalSolicitada == 204 || v_ccm.IdCalSolicitada == 205 || v_ccm.IdCalSolicitada == 206 || v_ccm.IdCalSolicitada == 207)
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                    else
                                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                                }
                                                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count >= 1)
                                                {
                                                    if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                                                    {
                                                        v_visa = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                                                        if (v_visa.IdMotivoVisa == MotivoVisa.DIFERIDA_FAMILIA_RESIDENTE_PERUANO)
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                        else if (v_visa.IdCalSolicitada == 204 || v_visa.IdCalSolicitada == 205 || v_visa.IdCalSolicitada == 206 || v_visa.IdCalSolicitada == 207)
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                        else
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                                    }
                                                    else
                                                    {
                                                        v_ccm = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                                                        if (v_ccm.FamResPeru == true)
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                        else if (v_ccm.IdCalSolicitada == 204 || v_ccm.IdCalSolicitada == 205 || v_ccm.IdCalSolicitada == 206 || v_ccm.IdCalSolicitada == 207)
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                                        else
                                                            ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(2).ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                    }

                                }
                                else
                                {
                                    ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.AddYears(1).ToString();
                                }

                            }
                            else
                            {
                                // A CE whose residence expiry is empty stops loading with a notice
                                // to check the migratory quality.
                                MessageBox.Show("Mirar la calidad migratoria de la persona y ver si tiene vencimiento de residencia", "Mensaje",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                }
                // The resolution document is searched by type in the order RDI, RIN, RGE, and the
                // first found fills the resolution number and its issue date.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RDI");
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RIN");
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RGE");
                }
                if (m_DocumentoResolucion != null)
                {
                    ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEmision);
                }

                // The prórroga number is recomputed from the last movement, again preferring the
                // stored record's number.
                m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                {
                    int nroProrrogas = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                    if (m_prorroga != null)
                    {
                        lblnumpro.Text = Convert.ToString(m_prorroga.Numero);
                    }
                    else
                    {
                        lblnumpro.Text = Convert.ToString(nroProrrogas);
                    }
                }
                Tramite tramitenes = new Tramite();
                var tramitenes1 = Globales.ServicioRemoto.TramiteLeer(tramiteInmActual.NumeroTramite);
            }
        }

        private void PagoTasaAnual()
        {
            bool found = false;
            DateTime FechaActual = Globales.ServicioRemoto.FechaActual();

            Extranjero m_Extre = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (m_Extre != null)
            {
                // Checks annual-fee payments against the foreigner's last inscription and warns
                // when none are recorded or none is for the current year. AnoPago is compared as a
                // string with the server year.
                int NInscrip = Convert.ToInt32(m_Extre.UltimaInscripcion);
                List<PagoTasaAnual> m_pagot = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(NInscrip);
                if (m_pagot.Count == 0)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".",
                                        "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //--verificar segun la fecha actual su residencia--//

                foreach (PagoTasaAnual pago in m_pagot)
                {
                    if (pago.AnoPago == FechaActual.Year.ToString())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    MessageBox.Show("Aún no se ha registrado el pago de TAE del CE Nro." + lblNroCE.Text + ".",
                                                   "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }

        }

        //Método que verifica si se pagó la TAE o lo exoneró
        private bool PagoTasaAnual2()
        {
            bool found = false;
            DateTime FechaActual = Globales.ServicioRemoto.FechaActual();

            Extranjero m_Extre = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (m_Extre != null)
            {
                // Annual-fee records are looked up by the last inscription number when it is
                // non-zero, otherwise by the number of the person's first listed CE.
                int NInscrip = Convert.ToInt32(m_Extre.UltimaInscripcion);
                List<CarnetExtranjeria> m_carnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);

                if (NInscrip != 0)
                {

                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorIdInscripcion(NInscrip);

                }
                else if (m_carnet.Count >= 0)
                {
                    pagosTAE = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(m_carnet[0].NumeroCarnet);
                }

                // No fee records gives a warning and false.
                if (pagosTAE.Count == 0)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".",
                                        "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                //--verificar segun la fecha actual su residencia--//
                foreach (PagoTasaAnual pago in pagosTAE)
                {
                    if (pago.AnoPago == FechaActual.Year.ToString())
                    {
                        found = true;
                        break;
                    }
                    else
                        return true;
                }

                if (!found)
                {
                    MessageBox.Show("Aún NO se ha registrado el Pago ó Exoneración del TAE del CE Nro." + lblNroCE.Text + ".",
                                                   "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                    return true;

            }
            else
            {
                // A person with no foreigner record gives false without a message.
                return false;
            }

        }

        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {
                // Binds the person's prórrogas for one migratory movement and returns their count.
                // An error is reported and yields 0, so callers then show 0.
                m_listaProrrogas = Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers,IdMov);
                ProrrogaBindingSource.DataSource = m_listaProrrogas;
                return m_listaProrrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Carga los datos del expediente.
        /// </summary>
        public void CargarExpediente()
        {
        }

        /// <summary>
        /// Método que valida a la persona asociada al trámite.
        /// </summary>
        private void ValidarPersona()
        {
            // Runs the migratory-quality check and then the CE check, stopping at the first
            // failure. Nothing is returned, so the result only shows up in the messages.
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (!ValidarPersonaCM())
                    return;
                if (!ValidarPersonaFVR())
                    return;
            }
        }

        /// <summary>
        /// Valida si hay un beneficiario asociado al trámite.
        /// </summary>
        /// <returns>True si hay un beneficiario asociado</returns>
        private bool ValidarExistePersona()
        {
            // Shows a message and returns false when no beneficiary is loaded.
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida si el beneficiario asociado al tramite tiene registrado un Carnet de Extranjeria
        /// </summary>
        /// <returns>True si tiene al menos 1 Carnet de extranjeria registrado</returns>
        private bool ValidarPersonaCE()
        {
            // Refreshes v_carnetExtranjeria and rejects both a missing CE and a CE with no card
            // number.
            v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado." + 
                    "\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                if (v_carnetExtranjeria.NumeroCarnet == null)
                {
                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado." +
                        "\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Valida si el beneficiario asociado al tramite tiene un tipo de Calidad Migratoria definitiva.
        /// Una persona con CM temporal debe tramitar un cambio de calidad a definitiva antes de hacer este trámite
        /// </summary>
        /// <returns>True si el beneficiario tiene una CM definitiva</returns>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                // Quality types "T", "I" and "N" are rejected, as is type "R" with sigla "PMT";
                // every other quality passes.
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "T" || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "I"
                     || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal, no puede realizar este Trámite", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                {
                    if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "R" &&
                        Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla == "PMT")
                    {
                        MessageBox.Show("El Extranjero con Tipo de Calidad Migratoria 'PERMANENTE - PMT', no puede realizar este Trámite", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

                return true;
            }

            // Reached only when there is no beneficiary. It loads the attachment list and warns,
            // and the method returns false on this path.
            colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(this.tramiteInmActual.NumeroTramite);

            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
            }
            {
                return false;
            }
        }

        /// <summary>
        /// Valida si un tramite tiene al menos 3 documentos adjuntos.
        /// </summary>
        /// <returns>Devuelve true si el trámite tiene al menos 3 documentos adjuntos asociados</returns>
        private bool ValidarDocAdj()
        {
            // At least three attachments are required. For example, two attachments show the
            // message, enable and focus the attachments button and return false; three pass.
            colDocAdjuntos = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(this.tramiteInmActual.NumeroTramite);
            if (colDocAdjuntos.Count <= 2)
            {
                MessageBox.Show("INVALIDO NO se puede Aprobar, Antes debe Grabar en DOCUMENTOS ADJUNTOS", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmdDocumentosAdjuntos.Focus();
                cmdDocumentosAdjuntos.Enabled = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida si un tramite tiene asociado un registro de prórroga de residencia.
        /// </summary>
        /// <returns>Devuelve true si el tramite tiene asociado un registro de prórroga</returns>
        private bool ValidarProrroga()
        {
            // FECHA_NUEVO_FLUJO_PRR is a server parameter. Procedures registered on or after it
            // pass without a prórroga record; earlier ones without a record are rejected and focus
            // moves to the save button.
            DateTime fechaNuevoFlujo = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, false);
            if (m_prorroga == null)
            {
                // si el trámite ingresó con el nuevo flujo, no se valida el registro de prórroga
                if (tramiteInmActual.FechaHora.Date < fechaNuevoFlujo.Date)
                {
                    MessageBox.Show("Falta Grabar PRORROGA de la RESIDENCIA", "Atención:",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cmdGrabDP.Focus();
                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Valida si la persona asociada tiene un CE registrado.
        /// </summary>
        /// <returns>Retorna true si tiene CE.</returns>
        private bool ValidarPersonaFCE()
        {
            // Refreshes v_carnetExtranjeria and returns true when a CE is found for the
            // beneficiary, whatever its FechaCaducidad. It returns false when there is no
            // beneficiary or no CE.
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if (v_carnetExtranjeria.FechaCaducidad >= m_fechaActual)
                        return true;
                    else
                        if (v_carnetExtranjeria.FechaCaducidad <= m_fechaActual)
                            return true;
                }
                else
                {
                    v_carnetExtranjeria = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Valida si la persona asociada tiene un CE registrado.
        /// </summary>
        /// <returns>Retorna true si tiene CE.</returns>
        private bool ValidarPersonaFVR()
        {
            // Same CE lookup as ValidarPersonaFCE, but with no beneficiary it also shows the
            // missing-person message.
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);
                if (v_carnetExtranjeria != null)
                {
                    if (v_carnetExtranjeria.FechaCaducidad >= m_fechaActual)
                        return true;
                    else
                        if (v_carnetExtranjeria.FechaCaducidad <= m_fechaActual)
                            return true;
                }
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// Valida el tipo del motivo de movimiento migratorio del beneficiario.
        /// </summary>
        /// <returns></returns>
        private bool ValidarMovMig()
        {
            // Reads the beneficiary's last movement; every branch returns true, so this check
            // never blocks validaDatosExpediente.
            List<MovMigra> v_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
            if (v_movmigraLista.Count > 0)
            {
                if (Globales.CalidadMigratoriaMaestro[v_movmigraLista[0].IdCalidad].Tipo == "N")
                {
                    return true;
                }
                else
                    return true;
            }

            return true;
        }

        /// <summary>
        /// Valida los datos del expediente.
        /// </summary>
        /// <returns></returns>
        private bool validaDatosExpediente()
        {
            // Runs the CE, residence, migratory-quality and movement checks in that order and
            // stops at the first false. Each of them re-reads the CE from the server.
            if (!ValidarPersonaFCE())
                return false;
            if (!ValidarPersonaFVR())
                return false;
            if (!ValidarPersonaCM())
                return false;
            if (!ValidarMovMig())
                return false;

            return true;
        }

        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {

        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            // Only confirms to the user; nothing is saved here.
            MessageBox.Show("Se grabaron los datos con Exito", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void cmdFichaPagos_Click(object sender, EventArgs e)
        {
            // Builds the payments report from m_pagosLista, numbering rows from 1 (the first row
            // gets Count + 1 = 1). Each row is marked "SI" or "NO" depending on whether an
            // exoneration exists for its payment type. m_tramite and m_persona must both be set.
            if (m_pagosLista.Count == 0)
            {
                MessageBox.Show("No hay pagos registrados.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            rtpFichaPagos objRpt = new rtpFichaPagos();
            ParametrosDevice parametrosDevice = new ParametrosDevice();
            List<EntidadesRpt.PagosRpt> m_pagosFichaLis = new List<EntidadesRpt.PagosRpt>();
            EntidadesRpt.PagosRpt m_pagosFicha;
            Exoneracion v_exo;
            foreach (Pagos pag in m_pagosLista)
            {
                m_pagosFicha = new EntidadesRpt.PagosRpt();
                m_pagosFicha.Item = m_pagosFichaLis.Count + 1;
                m_pagosFicha.NroRecibo = pag.NroRecibo;
                m_pagosFicha.Fecha = pag.Fecha.ToShortDateString();
                m_pagosFicha.DescPago = Globales.TipoPagoMaestro[pag.IdTipoPago].Descripcion.ToUpper();
                m_pagosFicha.Importe = pag.Importe;
                m_pagosFicha.Moneda = pag.Moneda;
                v_exo = Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(m_tramite.NumeroTramite, pag.IdTipoPago);
                if (v_exo == null)
                    m_pagosFicha.Exonerado = "NO";
                else
                    m_pagosFicha.Exonerado = "SI";
                m_pagosFichaLis.Add(m_pagosFicha);
            }

            objRpt.SetDataSource(m_pagosFichaLis);
            string Apellidos = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            objRpt.SetParameterValue("sOperador", Globales.UsuarioActual.Nombre);
            objRpt.SetParameterValue("sNumExped", m_tramite.NumeroTramite);
            objRpt.SetParameterValue("sCalMig", Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion);
            objRpt.SetParameterValue("sNombres", Apellidos.Trim() + "," + m_persona.Nombre);
            objRpt.SetParameterValue("sDescTramite", "TRAMITE: " + m_tramite.DescTipoTramite);
            parametrosDevice.MostrarDevice = false;
            // Shows a print preview with the device dialog turned off; the wait cursor is restored
            // afterwards.
            Impresion.Preliminar(parametrosDevice, objRpt, this);
            this.Cursor = Cursors.Arrow;
        }

        private void cmdExonerarPagos_Click(object sender, EventArgs e)
        {
            // Collects payments with no verification code, filling in missing descriptions from
            // the procedure-type and payment-type masters. With none left, it warns and stops;
            // otherwise it opens the exoneration dialog and reloads the exonerations for the grid.
            List<Pagos> v_pagosLstExo = new List<Pagos>();

            foreach (Pagos pag in m_pagosLista)
            {
                if (pag.CodVerificacion == null)
                {
                    if (pag.DescPago == null)
                    {
                        pag.NroRecibo = Globales.TipoTramiteMaestro[m_tramite.IdTipoTramite].Descripcion;
                        pag.DescPago = Globales.TipoPagoMaestro[pag.IdTipoPago].Descripcion;
                    }
                    v_pagosLstExo.Add(pag);
                }
            }
            if (v_pagosLstExo.Count == 0)
            {
                MessageBox.Show("No existen pagos para exonerar.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FrmPagosExoneracion frmPagos = new FrmPagosExoneracion(null, m_tramite);
            frmPagos.ShowDialog();

            List<Exoneracion> m_exonerados = Globales.ServicioRemoto.ExoneracionListarPorTramite(m_tramite.NumeroTramite);
            exoneracionBindingSource.DataSource = m_exonerados;
        }

        private void cmdGrabarPagos_Click(object sender, EventArgs e)
        {
        }

        private void cmdOrdenCobranza_Click(object sender, EventArgs e)
        {
            // Only shows a notice.
            MessageBox.Show("En implementación.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void cmdDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            // Both branches open the requirements form for the procedure, using the beneficiary's
            // quality, once the procedure's person can be read. Beneficiario must be set.
            if (tramiteInmActual != null)
            {
                if (!tramiteInmActual.Completo)
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if (m_persona != null)
                    {
                        FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        frm.ShowDialog();
                    }
                }
                else
                {
                    m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                    if (m_persona != null)
                    {
                        FrmRequisito frm1 = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                        frm1.ShowDialog();
                    }
                }
            }
        }

        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            // The route sheet needs a loaded procedure.
            if (tramiteInmActual == null)
            {
                MessageBox.Show("Debe elegir un trámite válido.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
            frm.ShowDialog();
        }

        private void FrmResidenciaProrroga_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmdEtapaGrabar_Click(object sender, EventArgs e)
        {
        }

        private void cmdExpediente_Click(object sender, EventArgs e)
        {
            // Sets m_tramite from the search dialog and warns when nothing was chosen.
            FrmTramiteBuscar frm = new FrmTramiteBuscar();
            frm.ShowDialog();
            m_tramite = frm.ResultadoTramite;
            if (m_tramite == null)
            {
                MessageBox.Show("Elija un expendiente correcto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Valida que los recibos esten llenos.
        /// </summary>
        /// <returns></returns>
        private bool ValidarRecibosLlenos()
        {
            // Always true.
            return true;
        }

        /// <summary>
        /// Valida el tramite.
        /// </summary>
        /// <returns></returns>
        private bool ValidarTramite()
        {
            // Rejects a procedure assigned to another operator, then one with no person.
            if (m_tramite.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("El trámite actual se encuentra asignado a otro Operador", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (m_persona == null)
            {
                MessageBox.Show("El trámite no tiene persona asociada, por favor asociar una persona", "Atención;", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida las etapas.
        /// </summary>
        /// <param name="v_estado"></param>
        /// <returns></returns>
        private bool ValidarEtapas(string v_estado)
        {
            try
            {
                // With no current stage everything passes. "G" passes; "R" fails while the stage
                // is in progress ("I"); "F" always returns false, showing the message only when
                // m_tramite is finalized.
                if (m_etapaActual != null)
                {
                    switch (v_estado)
                    {
                        case "G":
                            break;
                        case "R":
                            if (m_etapaActual.Estado == "I")
                            {
                                MessageBox.Show("La etapa Actual aun esta por finalizar, click en grabar y luego registrar la siguiente etapa", "Mensaje",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return false;
                            }
                            break;
                        case "F":
                            if (m_tramite.EstadoActual == "F")
                            {
                                MessageBox.Show("La etapa Actual se encuentra Finalizada", "Mensaje",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            return false;
                    }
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
        /// Carga la lista de los beneficiarios.
        /// </summary>
        /// <param name="tramite"></param>
        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                // Binds the people attached to the procedure number; errors are reported and leave
                // the list unchanged.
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

        private bool validaAnioProrroga()
        {
            // Compares the typed date with every registered prórroga of the person. It returns
            // false, with a message, when another procedure already has that same expiry date;
            // records of the current procedure do not count. With no records at all it returns
            // true.
            bool habilitado = false;
            List<Prorroga> prorrogas = Globales.ServicioRemoto.ProrrogaListarRegPorPersona(tramiteInmActual.IdPersona);
            if (prorrogas.Count > 0)
            {

                foreach (Prorroga prorroga in prorrogas)
                {
                    if (prorroga.FechaVencimiento == Convert.ToDateTime(ctlFechaProrroga.Text) && prorroga.NumeroTramite != tramiteInmActual.NumeroTramite)
                    {
                        habilitado = false;
                        MessageBox.Show("La persona ya registra la fecha de prórroga " + prorroga.FechaVencimiento.ToShortDateString() + " en el trámite " + prorroga.NumeroTramite + ".VERIFICAR ESTADO DEL TRÁMITE.\nNo se registro la prórroga.", "Atención;", MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
                        break;
                    }
                    else
                        habilitado = true;
                }
            }
            if (prorrogas.Count == 0)
                habilitado = true;

            return habilitado;

        }


        #endregion

        /// <summary>
        /// Limpia controles y/o variables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Cancelar"></param>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            // Clears every panel and resets the user controls and the form's state.
            // tramiteInmActual becomes null so the other tabs refuse to open, the fine is cleared
            // and the prórroga date goes back to read-only maroon.
            UB.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoCE, true, false, true);
            Funciones.LimpiarControles(grupoProrroga, true, false, true);
            EtapasBindingSource = null;
            UE.LimpiarControlEtapas();

            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            tramiteInmActual = null;
            limpiarControles2();
            m_multa = false;
            m_diasMulta = 0;
            tipoCalidad = "R";
            cmdActDatExt.Enabled = false;
            panel2.Enabled = false;
            cmdDocumentosAdjuntos.Enabled = true;
            cmdHojaRuta.Enabled = true;
            UB.HabilitaAsocBen(false);
            lblSus.Visible = false;
            ctlFechaProrroga.ReadOnly = true;
            ctlFechaProrroga.ForeColor = Color.Maroon;
        }

        public void limpiarControles2()
        {
            // Empties the CE, passport, resolution, prórroga and organization fields.
            lblNroCE.Text = "";
            lblCeFexp.Text = "";
            lblCeFinsc2.Text = "";
            ctlNumPasaporte.Text = "";
            lblCeFexpir.Text = "";
            lblCeFvencRes2.Text = "";
            ctlRD.Text = "";
            ctlFechaProrroga.Text = "";
            ctlFechaNumResDir.Text = "";
            lblnumpro.Text = "";
            ctlEntidad.Text = "";
            ctlCodEntidad.Text = "";
        }

        /// <summary>
        /// Actulaliza los datos del trámite
        /// </summary>
        private void ActualizarTramite()
        {
            // Reads the trámite again and replays UT_TramiteCargado, which reloads the beneficiary
            // and CE data from the server. tramiteInmActual must not be null.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            // Refreshes the state shown by UT once UT_TramiteCargado has re-run.
            UT.ActualilizarEstadoTramite();
        }

        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // se actualiza el objeto tramiteInm en caso de asociación manual de la organización u otro cambio en el trámite
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                // The stage is taken from the re-read procedure, but stages are loaded and
                // approved for the instance that came with the event.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                // se actualiza el objeto tramiteInm en caso de asociación manual de la organización u otro cambio en el trámite
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                // Same refresh as for approval, before UE registers the next stage.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
            }
        }

        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // Beneficiario and tipoCalidad are set before the null check on the procedure.
            tramiteInmActual = m_tramiteInm;
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            if (Beneficiario != null)
                tipoCalidad = Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo;

            if (tramiteInmActual != null)
            {
                // Loads the beneficiary and stage into UB, unlocks the controls, then fills the CE
                // panel. The state and stage blocks below run in sequence, so a later block
                // overrides flags set by an earlier one.
                UB.CargarDatosPersona(tramiteInmActual);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UB.CargarEtapa(m_etapaActual);

                UE.ControlEtapaModoLectura(false);

                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
                CargarDatosCarExt(tramiteInmActual.IdPersona);

                #region Validar Etapas
                // Beneficiary association is turned off while any stage other than association is
                // in progress.
                if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                }

                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ModoLecturaGrupoModificacionDatos(true);
                }

                if (tramiteInmActual.EstadoActual == "P")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                }

                // States D, S, E, B and N lock the whole form and return early, so the stage rules
                // and the organization display below are skipped.
                if (tramiteInmActual.EstadoActual == "D" ||
                    tramiteInmActual.EstadoActual == "S" ||
                    tramiteInmActual.EstadoActual == "E" ||
                    tramiteInmActual.EstadoActual == "B" ||
                    tramiteInmActual.EstadoActual == "N")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);

                    ctlFechaProrroga.ReadOnly = true;
                    cmdDocumentosAdjuntos.Enabled = false;
                    cmdHojaRuta.Enabled = false;
                    cmdGrabDP.Enabled = false;
                    cmdActDatExt.Enabled = false;
                    panel2.Enabled = false;
                    UE.RetroEMostrar(false);
                    return;
                }

                // State "A" locks editing and shows the prórroga date when a record exists,
                // otherwise the CE residence expiry.
                if (tramiteInmActual.EstadoActual == "A")
                {
                    UB.HabilitaAsocBen(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    ctlFechaProrroga.ReadOnly = true;
                    cmdDocumentosAdjuntos.Enabled = false;
                    cmdHojaRuta.Enabled = false;
                    cmdGrabDP.Enabled = false;
                    UE.RetroEMostrar(false);
                    m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    if (m_carnetExt != null)
                    {
                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.ToString();
                    }
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    if (m_prorroga != null)
                        ctlFechaProrroga.Text = Convert.ToString(m_prorroga.FechaVencimiento);
                    else if (m_carnetExt != null)
                    {
                        ctlFechaProrroga.Text = m_carnetExt.FechaVencRes.Value.ToString();
                    }
                }

                // During beneficiary association, in progress or finished, only updating the
                // person and the organization panel are allowed.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;

                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true; //Activa el botón de actualizar datos del beneficiario.
                        panel2.Enabled = true;
                    }
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                {
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;

                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true; //Activa el botón de actualizar datos del beneficiario.
                        panel2.Enabled = true;
                    }
                }

                // The data-update stage in progress re-enables the prórroga and CE groups, with
                // the date still read-only.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == "I")
                {
                    UB.HabilitaAsocBen(false);
                    grupoProrroga.Enabled = true;
                    grupoCE.Enabled = true;
                    ctlFechaProrroga.ReadOnly = true;

                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true; //Activa el botón de actualizar datos del beneficiario.
                        panel2.Enabled = true;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && m_etapaActual.Estado == "F")
                {
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }
                // Any state of this stage disables saving the prórroga and the resolution.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                    UB.HabilitaAsocBen(false);
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }
                // While the payment/resolution stage is in progress, the resolution can be issued.
                // The prórroga group and its save button are enabled only for procedures dated
                // before FECHA_NUEVO_FLUJO_PRR. A beneficiary with quality SUSPENDIDA may type the
                // date, shown in red with a note.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "I")
                {
                    cmdResolucion.Enabled = true;
                    var fechaNuevoFlujo = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                    var habilitado = true;
                    if (tramiteInmActual.FechaHora.Date >= fechaNuevoFlujo.Date)
                        habilitado = false;
                    grupoProrroga.Enabled = habilitado;
                    cmdGrabDP.Enabled = habilitado;
                    if (Beneficiario.IdCalidad == (short)CalidadMigratoriaIMN.SUSPENDIDA)
                    {
                        lblSus.Visible = true;
                        ctlFechaProrroga.ReadOnly = false;
                        ctlFechaProrroga.ForeColor = Color.Red;
                    }
                    else
                    {
                        lblSus.Visible = false;
                        ctlFechaProrroga.ReadOnly = true;
                        ctlFechaProrroga.ForeColor = Color.Maroon;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "F")
                {
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                    grupoProrroga.Enabled = false;
                    cmdGrabDP.Enabled = false;
                }


                // Shows the linked organization's code and name.
                if (tramiteInmActual.IdOrganizacion != null)
                {
                    ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                    ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                }
                #endregion
            }
        }

        private bool MismoUbigeoRegistrado()
        {
            // Checks the foreigner's home ubigeo. A missing or "000000" ubigeo shows a message,
            // clears the cached fields and returns false.
            bool bRet = true;
            string ubigJefVizoPerson = "";
            string ubigUsaurio;
            bool datoencont = false;
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (m_extranjero != null)
            {
                if (m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" &&
                    m_extranjero.IdUbigeoDomicilio != "000000")
                {
                    m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                }
            }
            if (m_ubigeoList == null)
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                m_ubigeoList = null;
                m_jzd02 = null;
                m_jzd01 = null;
                return bRet = false;
            }
            else
            {
                if (m_ubigeoList[0].IdUbigeo == "000000")
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK,
                                           MessageBoxIcon.Hand);
                    m_ubigeoList = null;
                    m_jzd02 = null;
                    m_jzd01 = null;
                    return bRet = false;
                }
            }
            // Keeps the text before the first "/" of the first ubigeo name, trimmed. For example,
            // "X / Y / Z" gives "X", which is looked up as a department with a zonal head.
            ubigUsaurio = m_ubigeoList[0].Nombre;
            foreach (char caracter in ubigUsaurio)
            {

                if (datoencont == false)
                {
                    if (Convert.ToString(caracter) == "/")
                    {
                        datoencont = true;
                    }
                    else
                    {
                        ubigJefVizoPerson = ubigJefVizoPerson + Convert.ToString(caracter);
                    }
                }
            }
            m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(ubigJefVizoPerson.Trim());

            //para ver que departamento pertena a mi jefaltura
            string idDepen = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
            // Dependencies "26" and "27" skip the department comparison. For the others, a
            // matching department or a person's department in the listed set returns true without
            // clearing the cached fields.
            m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(idDepen.Trim());
            if ((idDepen.Trim() != "27") && (idDepen.Trim() != "26"))
            {

                if (m_jzd01.sNombreDepartamento == m_jzd02.sNombreDepartamento)
                {
                    return bRet = true;
                }
                else
                { //que mi jefatura sea la jefatura principal para ver si puedo continuar
                    if (m_jzd01.sNombreDepartamento == "CALLAO" || m_jzd01.sNombreDepartamento == "SAN MARTIN" || m_jzd01.sNombreDepartamento == "PASCO" ||
                        m_jzd01.sNombreDepartamento == "JUNIN" || m_jzd01.sNombreDepartamento == "ICA" || m_jzd01.sNombreDepartamento == "HUANUCO" ||
                        m_jzd01.sNombreDepartamento == "HUANCAVELICA" || m_jzd01.sNombreDepartamento == "CAJAMARCA" || m_jzd01.sNombreDepartamento == "AYACUCHO" ||
                        m_jzd01.sNombreDepartamento == "APURIMAC" || m_jzd01.sNombreDepartamento == "AMAZONAS")
                    {
                        return bRet = true;
                    }
                }
            }
            // The remaining paths clear the cached ubigeo and zonal data before returning bRet.
            m_ubigeoList = null;
            m_jzd02 = null;
            m_jzd01 = null;
            return bRet;
        }

        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            // Only replaces the current procedure; nothing is reloaded.
            tramiteInmActual = tramiteInm;
        }

        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            // Switching the beneficiary reloads the CE panel for the new person and unlocks the
            // controls.
            this.Beneficiario = persona;
            Funciones.LimpiarControles(grupoCE, true, false, true);
            CargarDatosCarExt(this.Beneficiario.IdPersona);
            UE.ControlEtapaModoLectura(false);
            UB.ActivarControlesporEstado(true);
            UT.ActivarControlesporEstado(true);
        }

        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // The reception stage skips the checks. For any other stage, a person with no CE is
            // judged by how their last approved visa, prórroga and change of quality fall against
            // FechaCambReglaPRR.
            if (etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
            {
                CarnetExtranjeria v_carnetextranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                v_carnetExtranjeria = v_carnetextranjeria;
                if (v_carnetextranjeria == null)
                {
                    m_listatramitePrevio = new List<TramiteInm>();
                    m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA);

                    m_listatramitePrevio2 = new List<TramiteInm>();
                    m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.PRO_RES);

                    m_listatramitePrevio3 = new List<TramiteInm>();
                    m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                    // Each recognised combination loads the stage into UB only when its dates meet
                    // the rule. For example, with one visa approved on or before the cutoff, the
                    // stage loads; after the cutoff nothing loads and Cancelar is left unchanged.
                    if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0)
                    {
                        if (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR)
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }
                    else if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1)
                    {
                        if ((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR))
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }

                    else if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                    {
                        if (((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)) ||
                            ((m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)))
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }

                    else if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1)
                    {
                        if (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }

                    else if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                    {
                        // A change of quality before the cutoff that is not later than the
                        // prórroga qualifies; the visa-and-prórroga combination below works the
                        // same way.
                        if ((m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio3[0].FechaHora <= m_listatramitePrevio2[0].FechaHora))
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }

                    else if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 0)
                    {
                        if ((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio[0].FechaHora <= m_listatramitePrevio2[0].FechaHora))
                        {
                            UB.CargarEtapa(etapaActual);
                        }

                    }
                    else
                    {
                        // Combinations not listed above still need a CE and must pass the
                        // expedient checks, otherwise registration is cancelled.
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
                    }

                }
                else
                {
                    // A person with a CE must pass the CE and expedient checks before the stage
                    // loads.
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
                }
            }

            #region Validar Etapas
            // Once association is finished, the prórroga and CE groups are enabled with the date
            // still read-only.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                ctlFechaProrroga.ReadOnly = true;
                grupoProrroga.Enabled = true;
                grupoCE.Enabled = true;
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I")
            {
                grupoCE.Enabled = true;
                // The data-update stage in progress only enables the CE group and returns,
                // skipping the rules below.
                return;
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(false);
                cmdGrabDP.Enabled = false;
                cmdResolucion.Enabled = false;

                // The conformity stage in progress disables the local prórroga and resolution
                // actions and tells the user to continue in the evaluation form.
                MessageBox.Show("El trámie continua en el formulario de evaluación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && etapaActual.Estado == "I")
            {
                MessageBox.Show("Ingrese los Datos a Modificar en Prorroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmdResolucion.Enabled = true;
                grupoProrroga.Enabled = true;
            }
            #endregion
        }

        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            #region Validar Etapas
            // Adjusts buttons after UE has registered a stage; nothing is cancelled here.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == "I")
                    UB.HabilitaAsocBen(false);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == "I")
                {
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true; //Activa el botón de actualizar datos del beneficiario.
                        panel2.Enabled = true;
                    }
                }

                // Finishing the data update locks the person and organization actions and enables
                // the date box.
                if (etapaActual.Estado == "F")
                {
                    cmdActDatExt.Enabled = false;
                    panel2.Enabled = false;
                    ctlFechaProrroga.Enabled = true;
                }
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                if (etapaActual.Estado == "I")
                {
                    cmdActDatExt.Enabled = false;
                    panel2.Enabled = false;
                }
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (etapaActual.Estado == "I")
                {
                    grupoProrroga.Enabled = true;
                    cmdGrabDP.Enabled = true;
                }
            }
            #endregion
        }

        private bool ConsultaFechaCambReglaPRR()
        {
            // Returns true only for a person with no CE whose previous approved procedures meet
            // one of the pre-cutoff combinations used in stage registration. Each check is
            // independent, and any match sets true; a person with a CE always gets false.
            CarnetExtranjeria v_carnetextranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
            v_carnetExtranjeria = v_carnetextranjeria;
            bool habilitado = false;
            if (v_carnetextranjeria == null)
            {
                m_listatramitePrevio = new List<TramiteInm>();
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA);

                m_listatramitePrevio2 = new List<TramiteInm>();
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.PRO_RES);

                m_listatramitePrevio3 = new List<TramiteInm>();
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);

                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 && (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR))
                    habilitado = true;

                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR &&
                    m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                    habilitado = true;




                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                {
                    if (((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)) ||
                        ((m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)))
                        habilitado = true;
                }

                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR)
                    habilitado = true;




                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1 && (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) &&
                    (m_listatramitePrevio3[0].FechaHora <= m_listatramitePrevio2[0].FechaHora))
                    habilitado = true;

                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 0 && (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) &&
                    (m_listatramitePrevio[0].FechaHora <= m_listatramitePrevio2[0].FechaHora))
                    habilitado = true;



            }
            else
            {
                habilitado = false;
            }

            return habilitado;

        }

        private void UE_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {

            // With no beneficiary the approval is cancelled and the form closes.
            if (!ValidarExistePersona())
            {
                Cancelar = true;
                this.Close();
                return;
            }
            CarnetExtranjeria v_carnetextranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
            v_carnetExtranjeria = v_carnetextranjeria;
            // For a person with no CE, the ubigeo check applies only in the pre-cutoff
            // combinations. Because && short-circuits, MismoUbigeoRegistrado and its messages run
            // only after the counts and dates match. Other combinations pass without checks.
            if (v_carnetextranjeria == null)
            {
                m_listatramitePrevio = new List<TramiteInm>();
                m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA);

                m_listatramitePrevio2 = new List<TramiteInm>();
                m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.PRO_RES);

                m_listatramitePrevio3 = new List<TramiteInm>();
                m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimoAprobado(this.m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0 && (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) &&
                    (!MismoUbigeoRegistrado()))
                {
                    Cancelar = true;
                    return;
                }
                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR)
                     && (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) &&
                    (!MismoUbigeoRegistrado()))
                {
                    Cancelar = true;
                    return;
                }



                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1)
                {
                    if (((m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)) ||
                        ((m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) && (m_listatramitePrevio2[0].FechaHora > FechaCambReglaPRR)))
                    {
                        if (!MismoUbigeoRegistrado())
                        {
                            Cancelar = true;
                            return;
                        }
                    }
                }

                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 1 && (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) &&
                    (!MismoUbigeoRegistrado()))
                {
                    Cancelar = true;
                    return;
                }

                if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 1 && (m_listatramitePrevio3[0].FechaHora <= FechaCambReglaPRR) &&
                    (m_listatramitePrevio3[0].FechaHora <= m_listatramitePrevio2[0].FechaHora) &&
                    (!MismoUbigeoRegistrado()))
                {
                    Cancelar = true;
                    return;
                }


                if (m_listatramitePrevio.Count == 1 && m_listatramitePrevio2.Count == 1 && m_listatramitePrevio3.Count == 0 && (m_listatramitePrevio[0].FechaHora <= FechaCambReglaPRR) &&
                    (m_listatramitePrevio[0].FechaHora <= m_listatramitePrevio2[0].FechaHora) &&
                    (!MismoUbigeoRegistrado()))
                {
                    Cancelar = true;
                    return;
                }
            }
            else
            {
                // A person with a CE must pass the CE, expedient and ubigeo checks, in that order.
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

                if (!MismoUbigeoRegistrado())
                {
                    Cancelar = true;
                    return;
                }
            }




            #region Validar Etapas
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == "I")
                {
                    if (Beneficiario != null)
                    {
                        cmdActDatExt.Enabled = true; //Activa el botón de actualizar datos del beneficiario.
                        panel2.Enabled = true;
                    }
                    // Links the procedure to the person's last migratory movement on the server,
                    // then recounts the prórrogas for that movement.
                    var movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                    string IdMov;
                    if (movmigraLista != null && movmigraLista.Count > 0)
                    {
                        IdMov = movmigraLista[0].IdMovMigratorio;
                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(IdMov, tramiteInmActual.NumeroTramite);
                    }
                    m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                    if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                    {
                        int nroProrrogas = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                        lblnumpro.Text = Convert.ToString(nroProrrogas);
                    }
                    // lblCeFvencRes2 holds a date only when the person has a CE, since
                    // CargarDatosCarExt fills it only then; otherwise this check is skipped. When the
                    // residence has expired, fines are computed
                    // and the approval ends at the return below, skipping the remaining stage
                    // checks.
                    if (lblCeFvencRes2.Text.Trim() != "" && Convert.ToDateTime(lblCeFvencRes2.Text) < m_fechaActual)
                    {
                        DiasMulta();
                        UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                        // With payments already entered, the approval continues and the first tab
                        // is shown. With a fine but no payments, it is cancelled and the payments
                        // tab opens. Without a fine and without payments, Cancelar is left as it
                        // was.
                        if (UP.PagosIngresados())
                        {
                            MessageBox.Show("El Beneficiario Puede seguir con su Tramite", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Cancelar = false;
                            tabProrroga.SelectedIndex = 0;
                        }
                        else
                        {
                            if (m_multa)
                            {
                                Cancelar = true;
                                MessageBox.Show("Invalido, El Vencimiento de Residencia Termino" +
                                            "\r\nEl Beneficiario debe presentar Recibo de Multa Pagada", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                tabProrroga.SelectedIndex = 2;

                            }
                        }
                        return;
                    }
                }
            }
            // In the data-update stage, approving while in progress locks the person and
            // organization actions, and approving when finished enables the date box.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == "I")
                {
                    cmdActDatExt.Enabled = false;
                    panel2.Enabled = false;
                }
                if (etapaActual.Estado == "F")
                {
                    ctlFechaProrroga.Enabled = true;
                }
            }
            // Procedures of the new flow cannot approve the conformity stage here while it is in
            // progress; the user is sent to distribution and evaluation.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                DateTime fechaNuevoFlujo = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                DateTime fechaTramite = tramiteInm.FechaHora;
                if ((fechaTramite.Date >= fechaNuevoFlujo.Date && (etapaActual.Estado == "I")))
                {
                    MessageBox.Show("Continuar con el trámite mediante la distribución y evaluación.", "Mensaje",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Cancelar = true;
                    return;
                }
            }
            // Approving the payment/resolution stage while it is in progress needs every payment
            // entered, otherwise the payments tab opens. Procedures of the old flow also need a
            // saved prórroga: without one, the first tab opens with the groups enabled.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (etapaActual.Estado == "I")
                {
                    DiasMulta();
                    validaAnioProrroga();
                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    if (!UP.PagosTotalIngresados())
                    {
                        Cancelar = true;
                        tabProrroga.SelectedIndex = 2;
                        return;
                    }
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    DateTime fechaNuevoFlujo = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                    if (m_prorroga == null)
                    {
                        if (tramiteInmActual.FechaHora.Date < fechaNuevoFlujo.Date)
                        {
                            MessageBox.Show("Grabe la Prórroga", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tabProrroga.SelectedIndex = 0;
                            Cancelar = true;
                            cmdGrabDP.Enabled = false;
                            grupoProrroga.Enabled = true;
                            grupoCE.Enabled = true;
                            return;
                        }
                        else
                            cmdGrabDP.Enabled = false;
                    }
                    else
                        cmdGrabDP.Enabled = false;

                    // ValidarProrroga repeats the prórroga check and cancels the approval if it
                    // fails.
                    if (!ValidarProrroga())
                    {
                        Cancelar = true;
                    }
                }
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (etapaActual.Estado == "F")
                {
                    // Approving this stage once finished also requires every payment entered; the
                    // days between the CE residence expiry and the typed date are then recomputed
                    // into Dias2.
                    DiasMulta();
                    UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                    if (!UP.PagosTotalIngresados())
                    {
                        Cancelar = true;
                        tabProrroga.SelectedIndex = 2;
                        return;
                    }
                    //obtiene el carne de extranjeria
                    CarnetExtranjeria m_carne1 = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    DateTime dateCarne1 = Convert.ToDateTime(m_carne1.FechaVencRes);
                    DateTime venProrroga = Convert.ToDateTime(ctlFechaProrroga.Text);
                    Dias2 = venProrroga.Subtract(dateCarne1);

                    int prorroga = Convert.ToInt32(Dias2.TotalDays);
                    DateTime fechaP = dateCarne1.AddYears(1);
                    if (fechaP > dateCarne1.AddYears(1))
                    {
                        MessageBox.Show("La fecha de la Prorroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cancelar = true;
                        return;
                    }
                    // The date box is enabled again once the checks pass.
                    ctlFechaProrroga.Enabled = true;
                }
            }
            #endregion

        }

        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // Runs after UE has approved a stage: loads the stage into UB and adjusts the
            // controls.
            UB.CargarEtapa(etapaActual);

            #region Validar Etapas
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == "I")
                    UB.HabilitaAsocBen(false);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == "F")
                {
                    cmdGrabDP.Enabled = false;
                    cmdResolucion.Enabled = false;
                    ctlFechaProrroga.ReadOnly = true;
                }
                UB.HabilitaAsocBen(false);
            }

            // Finishing the payment/resolution stage disables the attachment and route-sheet
            // buttons.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (etapaActual.Estado == "F")
                {
                    cmdDocumentosAdjuntos.Enabled = false;
                    cmdHojaRuta.Enabled = false;
                }
            }
            #endregion

            // Re-reads the procedure; state "A" refreshes UT and puts stages and payments into
            // read-only mode.
            TramiteInm tramiteInmA = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            if (tramiteInmA.EstadoActual == "A")
            {
                UT.ActualilizarEstadoTramite();
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }

        }

        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            // Adopts the procedure sent by UE and reloads the person and CE data, leaving
            // everything read-only.
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }

        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // A stage action is cancelled unless every payment is entered.
            if (!UP.PagosTotalIngresados())
            {
                Cancelar = true;
            }
        }

        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            // A procedure must be loaded to issue a resolution.
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede generar ningun informe", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FrmResolucionDir frm;
            // With no document, the creation form opens in mode "R". Afterwards the document is
            // searched again as RDI, RIN, RGE whatever the dialog result, so the fields show what
            // the server holds.
            if (m_DocumentoResolucion == null)
            {
                frm = new FrmResolucionDir(tramiteInmActual, m_CCM, "R");
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_DocumentoResolucion = frm.ResultadoDoc;
                    ctlRD.Text = frm.ResultadoDoc.NumeroDoc;
                    if (frm.ResultadoDoc.FechaEnvio != null)
                    {
                        ctlFechaNumResDir.Text = Convert.ToDateTime(frm.ResultadoDoc.FechaEnvio).Date.ToShortDateString();
                    }
                }
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RDI");
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RIN");
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RGE");
                }
                if (m_DocumentoResolucion != null)
                {
                    ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEmision);
                }
                cmdGrabDP.Enabled = true;
            }
            else
            {
                // With a document, the edit form opens; the fields are refreshed from the server
                // only when it returns OK.
                frm = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "R");
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_DocumentoResolucion = frm.ResultadoDoc;
                    ctlRD.Text = frm.ResultadoDoc.NumeroDoc;
                    if (frm.ResultadoDoc.FechaEnvio.HasValue == true)
                    {
                        ctlFechaNumResDir.Text = Convert.ToDateTime(frm.ResultadoDoc.FechaEnvio).Date.ToShortDateString();
                    }
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RDI");
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RIN");
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "RGE");
                    }
                    if (m_DocumentoResolucion != null)
                    {
                        ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                        ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEmision);
                    }
                }
            }

            // Saving the prórroga is enabled after either path.
            cmdGrabDP.Enabled = true;

        }

        private void cmdGrabDP_Click(object sender, EventArgs e)
        {
            // Requires the permission APROBAR_ETAPA_REG_PRORRO and a loaded procedure, and stops
            // when another procedure already has the same date.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {

                if (tramiteInmActual != null)
                {
                    if (!validaAnioProrroga())
                    {
                        return;
                    }

                    CarnetExtranjeria m_carne1 = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    DateTime dateCarne1 = Convert.ToDateTime(m_carne1.FechaVencRes);
                    // Dias is the day difference from the CE residence expiry to the typed date,
                    // rounded by Convert.ToInt32. For example, an expiry d and a typed date d plus
                    // 365 days gives 365.
                    DateTime venProrroga = Convert.ToDateTime(ctlFechaProrroga.Text);
                    Dias2 = venProrroga.Subtract(dateCarne1);

                    int prorroga = Convert.ToInt32(Dias2.TotalDays);
                    DateTime fechaP = dateCarne1.AddYears(1);

                    // For a beneficiary with quality SUSPENDIDA, the new date must be later than
                    // the CE residence expiry.
                    if (Beneficiario.IdCalidad == (short)CalidadMigratoriaIMN.SUSPENDIDA && venProrroga <= dateCarne1)
                    {
                        MessageBox.Show("La fecha de la Prórroga No puede ser menor o igual a la Actual Fecha de Caducidad", "Atención:",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ctlFechaProrroga.Focus();
                        return;
                    }
                    else
                    {
                        if (fechaP > dateCarne1.AddYears(1))
                        {
                            MessageBox.Show("La fecha de la Prórroga No puede Pasarse más de un año de la Actual Fecha de Vencimiento", "Atención:",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ctlFechaProrroga.Focus();
                            return;
                        }
                    }
                    // With no prórroga on the procedure a new record is registered; otherwise the
                    // existing one is modified with the same values.
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(tramiteInmActual.NumeroTramite, true);
                    Prorroga m_Prorroga = new Prorroga();
                    if (m_prorroga == null)
                    {
                        m_Prorroga.FechaVencimiento = venProrroga;
                        m_Prorroga.IdDocumento = "CEE";
                        m_Prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        m_Prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        m_Prorroga.Tipo = "R";
                        m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInmActual.IdPersona, 1);
                        {
                            // A new record takes its number from the count of prórrogas for the
                            // last movement plus one: two existing give 3. Without a movement, the
                            // number already shown in lblnumpro is used, and an empty label gives
                            // 1.
                            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
                            {
                                int nroProrrogas = CargarProrrogas(tramiteInmActual.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                                nroProrrogas++;
                                lblnumpro.Text = Convert.ToString(nroProrrogas);
                            }
                        }
                        if (lblnumpro.Text != "")
                            m_Prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        else
                            m_Prorroga.Numero = 1;

                        m_Prorroga.Dias = prorroga;
                        m_Prorroga.NumeroTam = "";
                        m_Prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaRegistrar(m_Prorroga);

                        MessageBox.Show("Prorroga Grabada", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                        cmdResolucion.Enabled = false;
                    }
                    else
                    {
                        m_Prorroga.FechaVencimiento = venProrroga;
                        m_Prorroga.IdDocumento = "CEE";
                        m_Prorroga.NumeroDoc = lblNroCE.Text.Trim();
                        m_Prorroga.NumeroTramite = tramiteInmActual.NumeroTramite;
                        m_Prorroga.Tipo = "R";
                        if (lblnumpro.Text != "")
                            m_Prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        else
                            m_Prorroga.Numero = 1;

                        m_Prorroga.Dias = prorroga;
                        m_Prorroga.NumeroTam = "";
                        m_Prorroga.Estado = true;
                        // Receives the new values and the stored record as separate arguments.
                        Globales.ServicioRemoto.ProrrogaModificar(m_Prorroga, m_prorroga);

                        MessageBox.Show("Prorroga Modificada", "Mensaje", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                        cmdResolucion.Enabled = false;
                    }
                }
            }
        }

        private void cmdActDatExt_Click(object sender, EventArgs e)
        {
            // Requires the EDIEXT permission and records an audit entry before the foreigner form
            // opens in modify mode.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIEXT", false, true))
            {
                FrmExtranjero frm = new FrmExtranjero(Beneficiario, EstadosForm.Modificar);
                AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "", this.Text.Trim(), "PE", "");
                frm.ShowDialog();
            }
            else
                MessageBox.Show("No esta autorizado a acualizar datos de las personas", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
        }

        private void ctlFechaProrroga_Validating(object sender, CancelEventArgs e)
        {
        }

        private bool ValidarInterpol()
        {
            // Always true.
            return true;
        }

        private void DiasMulta()
        {
            // Sets the fine from the days between the CE residence expiry and the procedure's
            // registration date. The reduction, tiers and overrides are the same for a last
            // movement of type "E", of another type, or no movement. Nothing changes when there is
            // no beneficiary or CE, or when the residence has not yet expired; then m_multa and
            // m_diasMulta keep their previous values.
            DateTime fechaVendRes;
            DateTime fechaActual;
            DateTime fechaRegistro = tramiteInmActual.FechaHoraReg;
            int multa1;
            int dias = 0;
            int trimestre;
            double v_dias;

            if (Beneficiario != null)
            {
                m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                if (m_carnetExt != null)
                {
                    List<MovMigra> movmigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if (movmigra.Count != 0)
                    {
                        if (movmigra[0].Tipo == "E")
                        {
                            fechaActual = m_fechaActual;
                            if (Convert.ToDateTime(m_carnetExt.FechaVencRes) <= fechaActual)
                            {
                                // Any count above 365 ends as exactly 365. For example, 800
                                // becomes 435 and is kept, then 70, which is raised to 365, and
                                // the loop stops.
                                v_dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaRegistro);
                                do
                                {
                                    if (v_dias > 365)
                                    {
                                        v_dias = v_dias - 365;
                                        if (v_dias < 365)
                                        {
                                            v_dias = 365;
                                        }
                                    }
                                    else
                                        if ((v_dias <= 90) || (v_dias >= 91 && v_dias <= 365))
                                        {
                                            break;
                                        }
                                }
                                while (v_dias > 365);
                                // Up to 90 days, including negative counts, means no fine and tier
                                // 0.
                                if (v_dias <= 90)
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(v_dias);
                                    m_diasMulta = 0;
                                    return;
                                }
                                else if ((v_dias >= 91 && v_dias <= 365))
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(v_dias);
                                    fechaVendRes = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    dias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVendRes, fechaRegistro));

                                    multa1 = ObtenerTrimestre(dias);
                                    // Residence expiries before FechaCambNL that fall in the
                                    // year-specific windows get fixed tiers from 3 down to 0,
                                    // unless the expiry plus 361 days is still before the cutoff.
                                    // Expiries on or after the cutoff get tier 0.
                                    if (fechaVendRes.Date < FechaCambNL.Date)
                                    {
                                        if (fechaVendRes.Year > 2015)
                                        {
                                            if (fechaVendRes.Year == 2016)
                                            {
                                                if (fechaVendRes.Date.AddDays(361) < FechaCambNL.Date) multa1 = multa1;
                                                else if (fechaVendRes >= Convert.ToDateTime("01/04/2016") && fechaVendRes <= Convert.ToDateTime("29/06/2016"))
                                                {
                                                    multa1 = 3;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("30/06/2016") && fechaVendRes <= Convert.ToDateTime("27/09/2016"))
                                                {
                                                    multa1 = 2;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("28/09/2016") && fechaVendRes <= Convert.ToDateTime("26/12/2016"))
                                                {
                                                    multa1 = 1;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("27/12/2016"))
                                                {
                                                    multa1 = 0;
                                                }
                                            }
                                            else if (fechaVendRes.Year == 2017)
                                            {
                                                if (fechaVendRes.Date <= Convert.ToDateTime("27/03/2017"))
                                                    multa1 = 0;
                                                if (fechaVendRes.Date >= Convert.ToDateTime("28/03/2017"))
                                                    multa1 = 0;
                                            }
                                        }
                                    }
                                    else if (fechaVendRes.Date >= FechaCambNL.Date)
                                        multa1 = 0;

                                    m_diasMulta = multa1;
                                    return;
                                }
                            }
                            else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > fechaActual)
                                return;
                        }
                        else
                        {
                            // Same calculation for a last movement of a type other than "E".
                            if (Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual)
                            {
                                v_dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaRegistro);
                                do
                                {
                                    if (v_dias > 365)
                                    {
                                        v_dias = v_dias - 365;
                                        if (v_dias < 365)
                                        {
                                            v_dias = 365;
                                        }
                                    }
                                    else
                                        if ((v_dias <= 90) || (v_dias >= 91 && v_dias <= 365))
                                        {
                                            break;
                                        }
                                }
                                while (v_dias > 365);
                                if (v_dias <= 90)
                                {
                                    m_multa = false;
                                    diasExcedidos = Convert.ToInt32(v_dias);
                                    m_diasMulta = 0;
                                    return;
                                }
                                else if ((v_dias >= 91 && v_dias <= 365))
                                {
                                    m_multa = true;
                                    diasExcedidos = Convert.ToInt32(v_dias);
                                    fechaVendRes = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                    dias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVendRes, fechaRegistro));

                                    trimestre = ObtenerTrimestre(dias);
                                    if (fechaVendRes.Date < FechaCambNL.Date)
                                    {
                                        if (fechaVendRes.Year > 2015)
                                        {
                                            if (fechaVendRes.Year == 2016)
                                            {
                                                if (fechaVendRes.Date.AddDays(361) < FechaCambNL.Date) trimestre = trimestre;
                                                else if (fechaVendRes >= Convert.ToDateTime("01/04/2016") && fechaVendRes <= Convert.ToDateTime("29/06/2016"))
                                                {
                                                    trimestre = 3;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("30/06/2016") && fechaVendRes <= Convert.ToDateTime("27/09/2016"))
                                                {
                                                    trimestre = 2;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("28/09/2016") && fechaVendRes <= Convert.ToDateTime("26/12/2016"))
                                                {
                                                    trimestre = 1;
                                                }
                                                else if (fechaVendRes >= Convert.ToDateTime("27/12/2016"))
                                                {
                                                    trimestre = 0;
                                                }
                                            }
                                            else if (fechaVendRes.Year == 2017)
                                            {
                                                if (fechaVendRes.Date <= Convert.ToDateTime("27/03/2017"))
                                                    trimestre = 0;
                                                if (fechaVendRes.Date >= Convert.ToDateTime("28/03/2017"))
                                                    trimestre = 0;
                                            }
                                        }
                                    }
                                    else if (fechaVendRes.Date >= FechaCambNL.Date)
                                        trimestre = 0;

                                    m_diasMulta = trimestre;
                                    return;
                                }
                            }
                            else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual)
                                return;
                        }
                    }
                    else
                    {
                        // Same calculation when the person has no migratory movement.
                        if (Convert.ToDateTime(m_carnetExt.FechaVencRes) <= m_fechaActual)
                        {
                            v_dias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(m_carnetExt.FechaVencRes), fechaRegistro);
                            do
                            {
                                if (v_dias > 365)
                                {
                                    v_dias = v_dias - 365;
                                    if (v_dias < 365)
                                    {
                                        v_dias = 365;
                                    }
                                }
                                else
                                    if ((v_dias <= 90) || (v_dias >= 91 && v_dias <= 365))
                                    {
                                        break;
                                    }
                            }
                            while (v_dias > 365);
                            if (v_dias <= 90)
                            {
                                m_multa = false;
                                diasExcedidos = Convert.ToInt32(v_dias);
                                m_diasMulta = 0;
                                return;
                            }
                            else if ((v_dias >= 91 && v_dias <= 365))
                            {
                                m_multa = true;
                                diasExcedidos = Convert.ToInt32(v_dias);
                                fechaVendRes = Convert.ToDateTime(m_carnetExt.FechaVencRes);
                                dias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fechaVendRes, fechaRegistro));

                                trimestre = ObtenerTrimestre(dias);
                                if (fechaVendRes.Date < FechaCambNL.Date)
                                {
                                    if (fechaVendRes.Year > 2015)
                                    {
                                        if (fechaVendRes.Year == 2016)
                                        {
                                            if (fechaVendRes.Date.AddDays(361) < FechaCambNL.Date) trimestre = trimestre;
                                            else if (fechaVendRes >= Convert.ToDateTime("01/04/2016") && fechaVendRes <= Convert.ToDateTime("29/06/2016"))
                                            {
                                                trimestre = 3;
                                            }
                                            else if (fechaVendRes >= Convert.ToDateTime("30/06/2016") && fechaVendRes <= Convert.ToDateTime("27/09/2016"))
                                            {
                                                trimestre = 2;
                                            }
                                            else if (fechaVendRes >= Convert.ToDateTime("28/09/2016") && fechaVendRes <= Convert.ToDateTime("26/12/2016"))
                                            {
                                                trimestre = 1;
                                            }
                                            else if (fechaVendRes >= Convert.ToDateTime("27/12/2016"))
                                            {
                                                trimestre = 0;
                                            }
                                        }
                                        else if (fechaVendRes.Year == 2017)
                                        {
                                            if (fechaVendRes.Date <= Convert.ToDateTime("27/03/2017"))
                                                trimestre = 0;
                                            if (fechaVendRes.Date >= Convert.ToDateTime("28/03/2017"))
                                                trimestre = 0;
                                        }
                                    }
                                }
                                else if (fechaVendRes.Date >= Convert.ToDateTime("28/03/2017"))
                                    trimestre = 0;

                                m_diasMulta = trimestre;
                                return;
                            }
                        }
                        else if (Convert.ToDateTime(m_carnetExt.FechaVencRes) > m_fechaActual)
                            return;
                    }

                }
            }
        }

        private int ObtenerTrimestre(int meses)
        {
            // Maps a day count to a tier: 361 or more gives 4, 271 or more gives 3, 181 or more
            // gives 2, 91 or more gives 1, and anything lower gives 0. For example, 200 gives 2.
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
                // Searches entities of type "T". A chosen organization with a non-zero id is
                // linked after the user confirms; the procedure is then re-read so the code and
                // name come from the server.
                string tipoEntidad = "T";

                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    return;
                }

                FrmEntidadBuscar frmEntd = null;
                frmEntd = new FrmEntidadBuscar(tipoEntidad);
                frmEntd.StartPosition = FormStartPosition.CenterScreen;
                if (frmEntd.ShowDialog() == DialogResult.OK)
                {
                    if (frmEntd.Resultado.IdOrganizacion != 0)
                    {
                        if (MessageBox.Show("Desea Asociar Organización .... ?", "Atención:",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        // asociación de la organización en el trámite
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(frmEntd.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                        // se actualiza el objeto tramiteInm en caso de asociación manual de la organización u otro cambio en el trámite
                        tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                        ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                    }
                }
                // The search form is disposed whatever the outcome, except when an exception jumps
                // to the handler.
                frmEntd.Dispose();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdver_Click(object sender, EventArgs e)
        {
            // Needs a procedure and a shown organization code, and opens the maintenance form only
            // when the organization can be read.
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede ver Organización", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }

            if (ctlCodEntidad.Text == "")
            {
                MessageBox.Show("No existe ninguna Organizacion asociado", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }

            Organizacion v_Organiza = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlCodEntidad.Text));
            if (v_Organiza != null)
            {
                FrmEntidadMant frmEnt = new FrmEntidadMant(v_Organiza);
                frmEnt.StartPosition = FormStartPosition.CenterScreen;
                frmEnt.ShowDialog();
            }
        }

        private void cmdquitar_Click(object sender, EventArgs e)
        {
            // Unlinks only when the procedure has an organization and a code is shown; it then
            // clears the two fields.
            if (tramiteInmActual != null && tramiteInmActual.IdOrganizacion != null && ctlCodEntidad.Text != "")
            {
                Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);

                ctlCodEntidad.Text = "";
                ctlEntidad.Text = "";
                MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void UT_Load(object sender, EventArgs e)
        {

        }

        private void grupoProrroga_Enter(object sender, EventArgs e)
        {

        }
    }
}
