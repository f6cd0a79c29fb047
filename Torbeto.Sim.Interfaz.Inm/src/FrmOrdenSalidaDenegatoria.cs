/*
 * Windows Forms screen for a denial exit order. The user picks a case through a search dialog. The
 * screen loads the case, its type, the person and an identity document from the remote service. It
 * then either shows the case's existing order read-only or computes the dates for a new one. The
 * text boxes carry the state from one step to the next: datosOrdSalidaDene fills the dates,
 * cmdGuardar_Click parses them back to register the document and the order, and btnImprimir_Click
 * parses them again to build the report. m_TramiteInmLeer and obj_person must be loaded by a
 * search before saving.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.Reportes;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Screen that loads a denied case, shows an existing exit order or computes a new one,
    /// registers it, and prints it.
    /// </summary>
    public class FrmOrdenSalidaDenegatoria : Form
    {
        #region Controls Definition
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox grdDatosExp;
        private GroupBox gbBeneficiario;
        private Label label19;
        private GroupBox gbOrdenSalida;
        private Button cmdBuscarTramite;
        private Label label1;
        private Label label2;
        private TextBox txtApellidos;
        private Label label3;
        private TextBox txtNombres;
        private Label label4;
        private TextBox txtNacionalidad;
        private Label label5;
        private TextBox txtCalMig;
        private Label label6;
        private Label label7;
        private TextBox txtDoc;
        private Label label8;
        private TextBox txtFechaDene;
        private Label label9;
        private TextBox txtCedulaNoti;
        private Label label10;
        private TextBox txtNroOrden;
        private TextBox txtFechaEmision;
        /// <summary>
        /// Fixed text; it must match the 15-day additions in datosOrdSalidaDene.
        /// </summary>
        private TextBox textBox1;
        private Label label12;
        private Label label11;
        private Label label13;
        private TextBox txtDesde;
        private Label label14;
        private TextBox txtHasta;
        private TextBox txtSexo;
        private Label label17;
        private TextBox txtFecNac;
        private GroupBox gbBotones;
        /// <summary>
        /// Shows the search result's date. It is read-only and never read back by the form's logic.
        /// </summary>
        private Texto txtdFechaTramite;
        /// <summary>
        /// Holds the case number chosen in the search. The user cannot type in it. Its Text is the
        /// key for the remote reads of the case, the existing order documents and the appeals used
        /// when printing.
        /// </summary>
        private Texto ctlTramite;
        /// <summary>
        /// Starts disabled. For a new order only validarDependencia enables it. limpiar and a
        /// successful save disable it again.
        /// </summary>
        private Button cmdGuardar;
        /// <summary>
        /// Enabled only once an order number is on the form, either after loading an existing order
        /// or after a successful save.
        /// </summary>
        private Button btnImprimir;
        private Button btnLimpiar;
        private Label lblTipoTramite;
        private Label label15;
        private TextBox txtExceso;
        private Label label16;
        /// <summary>
        /// Hidden and disabled, placed at the same spot as txtFechaExt.
        /// </summary>
        private DateTimePicker dpFechaAdicional;
        /// <summary>
        /// Enabled only while a new order is being prepared. Its Checked value is saved as
        /// bExtPlazo and decides which date prints as the overstay date.
        /// </summary>
        private CheckBox cbExtension;
        /// <summary>
        /// Holds the extension date computed by datosOrdSalidaDene. Its Enabled state only mirrors
        /// cbExtension.
        /// </summary>
        private TextBox txtFechaExt;
        #endregion

        #region Variables Definition
        /// <summary>
        /// Set from the search result before datosTramite reads the type description.
        /// </summary>
        private int tipoTramite = 0;
        /// <summary>
        /// Trimmed status of the last search result, compared against "D" to decide whether the
        /// case is loaded.
        /// </summary>
        private string estado;
        /// <summary>
        /// Case loaded by datosTramite and read by validarDependencia, datosOrdSalidaDene,
        /// crearOrdenSalidaDenegatoria and cmdGuardar_Click. limpiar does not reset it, so it still
        /// refers to the previous case after a clear.
        /// </summary>
        private TramiteInm m_TramiteInmLeer = null;
        /// <summary>
        /// Read only to fill lblTipoTramite.
        /// </summary>
        private TipoTramite objTipoTramite = null;
        /// <summary>
        /// Person of the loaded case. When saving it supplies the recipient name and uIdPersona.
        /// </summary>
        private Persona obj_person = null;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// The designer sets the starting state: Generar O/S, Imprimir and the extension box
        /// disabled, and every data field read-only.
        /// </summary>
        public FrmOrdenSalidaDenegatoria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard dispose pattern. Managed components are released only when disposing is true,
        /// and the base form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Lays out four group boxes and wires the search, clear, print, save and extension
        /// handlers. The enabled and read-only settings here are the same starting state that
        /// limpiar restores after each case.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDatosExp = new System.Windows.Forms.GroupBox();
            this.lblTipoTramite = new System.Windows.Forms.Label();
            this.txtCedulaNoti = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFechaDene = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtdFechaTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdBuscarTramite = new System.Windows.Forms.Button();
            this.ctlTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.gbBeneficiario = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSexo = new System.Windows.Forms.TextBox();
            this.txtFecNac = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCalMig = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNacionalidad = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtApellidos = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbOrdenSalida = new System.Windows.Forms.GroupBox();
            this.txtFechaExt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dpFechaAdicional = new System.Windows.Forms.DateTimePicker();
            this.cbExtension = new System.Windows.Forms.CheckBox();
            this.txtExceso = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHasta = new System.Windows.Forms.TextBox();
            this.txtDesde = new System.Windows.Forms.TextBox();
            this.txtFechaEmision = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNroOrden = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gbBotones = new System.Windows.Forms.GroupBox();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.cmdGuardar = new System.Windows.Forms.Button();
            this.grdDatosExp.SuspendLayout();
            this.gbBeneficiario.SuspendLayout();
            this.gbOrdenSalida.SuspendLayout();
            this.gbBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdDatosExp
            // 
            this.grdDatosExp.Controls.Add(this.lblTipoTramite);
            this.grdDatosExp.Controls.Add(this.txtCedulaNoti);
            this.grdDatosExp.Controls.Add(this.label9);
            this.grdDatosExp.Controls.Add(this.txtFechaDene);
            this.grdDatosExp.Controls.Add(this.label8);
            this.grdDatosExp.Controls.Add(this.label19);
            this.grdDatosExp.Controls.Add(this.label1);
            this.grdDatosExp.Controls.Add(this.txtdFechaTramite);
            this.grdDatosExp.Controls.Add(this.cmdBuscarTramite);
            this.grdDatosExp.Controls.Add(this.ctlTramite);
            this.grdDatosExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatosExp.ForeColor = System.Drawing.Color.Black;
            this.grdDatosExp.Location = new System.Drawing.Point(9, 6);
            this.grdDatosExp.Name = "grdDatosExp";
            this.grdDatosExp.Size = new System.Drawing.Size(799, 101);
            this.grdDatosExp.TabIndex = 4;
            this.grdDatosExp.TabStop = false;
            this.grdDatosExp.Text = "Datos Tramite";
            // 
            // lblTipoTramite
            // 
            this.lblTipoTramite.BackColor = System.Drawing.SystemColors.Control;
            this.lblTipoTramite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoTramite.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTipoTramite.Location = new System.Drawing.Point(230, 16);
            this.lblTipoTramite.Name = "lblTipoTramite";
            this.lblTipoTramite.Size = new System.Drawing.Size(538, 19);
            this.lblTipoTramite.TabIndex = 9;
            this.lblTipoTramite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCedulaNoti
            // 
            this.txtCedulaNoti.Location = new System.Drawing.Point(538, 66);
            this.txtCedulaNoti.Name = "txtCedulaNoti";
            this.txtCedulaNoti.ReadOnly = true;
            this.txtCedulaNoti.Size = new System.Drawing.Size(230, 20);
            this.txtCedulaNoti.TabIndex = 119;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(430, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 118;
            this.label9.Text = "Cédula Notificación:";
            // 
            // txtFechaDene
            // 
            this.txtFechaDene.Location = new System.Drawing.Point(334, 66);
            this.txtFechaDene.Name = "txtFechaDene";
            this.txtFechaDene.ReadOnly = true;
            this.txtFechaDene.Size = new System.Drawing.Size(75, 20);
            this.txtFechaDene.TabIndex = 117;
            this.txtFechaDene.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(227, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.TabIndex = 116;
            this.label8.Text = "Fecha Denegatoria:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(430, 43);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 13);
            this.label19.TabIndex = 115;
            this.label19.Text = "Estado Trámite :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(227, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Fecha de Trámite:";
            // 
            // txtdFechaTramite
            // 
            this.txtdFechaTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.txtdFechaTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtdFechaTramite.Comment = "";
            this.txtdFechaTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtdFechaTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtdFechaTramite.Location = new System.Drawing.Point(334, 40);
            this.txtdFechaTramite.MaxLength = 11;
            this.txtdFechaTramite.Name = "txtdFechaTramite";
            this.txtdFechaTramite.ReadOnly = true;
            this.txtdFechaTramite.Size = new System.Drawing.Size(75, 20);
            this.txtdFechaTramite.TabIndex = 2;
            this.txtdFechaTramite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtdFechaTramite.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.T;
            // 
            // cmdBuscarTramite
            // 
            this.cmdBuscarTramite.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBuscarTramite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBuscarTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdBuscarTramite.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.cmdBuscarTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscarTramite.Location = new System.Drawing.Point(34, 38);
            this.cmdBuscarTramite.Name = "cmdBuscarTramite";
            this.cmdBuscarTramite.Size = new System.Drawing.Size(83, 30);
            this.cmdBuscarTramite.TabIndex = 0;
            this.cmdBuscarTramite.TabStop = false;
            this.cmdBuscarTramite.Text = "Trámite...";
            this.cmdBuscarTramite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBuscarTramite.UseVisualStyleBackColor = false;
            this.cmdBuscarTramite.Click += new System.EventHandler(this.cmdBuscarTramite_Click);
            // 
            // ctlTramite
            // 
            this.ctlTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlTramite.Comment = "";
            this.ctlTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTramite.Enabled = false;
            this.ctlTramite.Location = new System.Drawing.Point(123, 43);
            this.ctlTramite.MaxLength = 11;
            this.ctlTramite.Name = "ctlTramite";
            this.ctlTramite.ReadOnly = true;
            this.ctlTramite.Size = new System.Drawing.Size(93, 20);
            this.ctlTramite.TabIndex = 1;
            this.ctlTramite.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.T;
            // 
            // gbBeneficiario
            // 
            this.gbBeneficiario.Controls.Add(this.label7);
            this.gbBeneficiario.Controls.Add(this.txtDoc);
            this.gbBeneficiario.Controls.Add(this.label6);
            this.gbBeneficiario.Controls.Add(this.txtSexo);
            this.gbBeneficiario.Controls.Add(this.txtFecNac);
            this.gbBeneficiario.Controls.Add(this.label17);
            this.gbBeneficiario.Controls.Add(this.txtCalMig);
            this.gbBeneficiario.Controls.Add(this.label5);
            this.gbBeneficiario.Controls.Add(this.txtNacionalidad);
            this.gbBeneficiario.Controls.Add(this.label4);
            this.gbBeneficiario.Controls.Add(this.txtNombres);
            this.gbBeneficiario.Controls.Add(this.label3);
            this.gbBeneficiario.Controls.Add(this.txtApellidos);
            this.gbBeneficiario.Controls.Add(this.label2);
            this.gbBeneficiario.Location = new System.Drawing.Point(9, 113);
            this.gbBeneficiario.Name = "gbBeneficiario";
            this.gbBeneficiario.Size = new System.Drawing.Size(384, 224);
            this.gbBeneficiario.TabIndex = 5;
            this.gbBeneficiario.TabStop = false;
            this.gbBeneficiario.Text = "Datos del Beneficiario";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(38, 169);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 68;
            this.label7.Text = "Documento:";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new System.Drawing.Point(116, 166);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.Size = new System.Drawing.Size(223, 20);
            this.txtDoc.TabIndex = 67;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(254, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 66;
            this.label6.Text = "Sexo:";
            // 
            // txtSexo
            // 
            this.txtSexo.Location = new System.Drawing.Point(294, 140);
            this.txtSexo.Name = "txtSexo";
            this.txtSexo.ReadOnly = true;
            this.txtSexo.Size = new System.Drawing.Size(45, 20);
            this.txtSexo.TabIndex = 65;
            this.txtSexo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFecNac
            // 
            this.txtFecNac.Location = new System.Drawing.Point(116, 140);
            this.txtFecNac.Name = "txtFecNac";
            this.txtFecNac.ReadOnly = true;
            this.txtFecNac.Size = new System.Drawing.Size(100, 20);
            this.txtFecNac.TabIndex = 64;
            this.txtFecNac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(38, 143);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 63;
            this.label17.Text = "Fec. Nac.:";
            // 
            // txtCalMig
            // 
            this.txtCalMig.Location = new System.Drawing.Point(116, 114);
            this.txtCalMig.Name = "txtCalMig";
            this.txtCalMig.ReadOnly = true;
            this.txtCalMig.Size = new System.Drawing.Size(223, 20);
            this.txtCalMig.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Cal. Mig.:";
            // 
            // txtNacionalidad
            // 
            this.txtNacionalidad.Location = new System.Drawing.Point(116, 88);
            this.txtNacionalidad.Name = "txtNacionalidad";
            this.txtNacionalidad.ReadOnly = true;
            this.txtNacionalidad.Size = new System.Drawing.Size(223, 20);
            this.txtNacionalidad.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Nacionalidad:";
            // 
            // txtNombres
            // 
            this.txtNombres.Location = new System.Drawing.Point(116, 62);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.ReadOnly = true;
            this.txtNombres.Size = new System.Drawing.Size(223, 20);
            this.txtNombres.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Nombres:";
            // 
            // txtApellidos
            // 
            this.txtApellidos.Location = new System.Drawing.Point(116, 36);
            this.txtApellidos.Name = "txtApellidos";
            this.txtApellidos.ReadOnly = true;
            this.txtApellidos.Size = new System.Drawing.Size(223, 20);
            this.txtApellidos.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Apellidos:";
            // 
            // gbOrdenSalida
            // 
            this.gbOrdenSalida.Controls.Add(this.txtFechaExt);
            this.gbOrdenSalida.Controls.Add(this.label16);
            this.gbOrdenSalida.Controls.Add(this.dpFechaAdicional);
            this.gbOrdenSalida.Controls.Add(this.cbExtension);
            this.gbOrdenSalida.Controls.Add(this.txtExceso);
            this.gbOrdenSalida.Controls.Add(this.label15);
            this.gbOrdenSalida.Controls.Add(this.label14);
            this.gbOrdenSalida.Controls.Add(this.label13);
            this.gbOrdenSalida.Controls.Add(this.txtHasta);
            this.gbOrdenSalida.Controls.Add(this.txtDesde);
            this.gbOrdenSalida.Controls.Add(this.txtFechaEmision);
            this.gbOrdenSalida.Controls.Add(this.textBox1);
            this.gbOrdenSalida.Controls.Add(this.label12);
            this.gbOrdenSalida.Controls.Add(this.label11);
            this.gbOrdenSalida.Controls.Add(this.txtNroOrden);
            this.gbOrdenSalida.Controls.Add(this.label10);
            this.gbOrdenSalida.Location = new System.Drawing.Point(399, 113);
            this.gbOrdenSalida.Name = "gbOrdenSalida";
            this.gbOrdenSalida.Size = new System.Drawing.Size(409, 224);
            this.gbOrdenSalida.TabIndex = 6;
            this.gbOrdenSalida.TabStop = false;
            this.gbOrdenSalida.Text = "Orden de Salida";
            // 
            // txtFechaExt
            // 
            this.txtFechaExt.Enabled = false;
            this.txtFechaExt.Location = new System.Drawing.Point(273, 187);
            this.txtFechaExt.Name = "txtFechaExt";
            this.txtFechaExt.ReadOnly = true;
            this.txtFechaExt.Size = new System.Drawing.Size(100, 20);
            this.txtFechaExt.TabIndex = 75;
            this.txtFechaExt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(181, 191);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 74;
            this.label16.Text = "Fecha Adicional:";
            // 
            // dpFechaAdicional
            // 
            this.dpFechaAdicional.Enabled = false;
            this.dpFechaAdicional.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpFechaAdicional.Location = new System.Drawing.Point(273, 187);
            this.dpFechaAdicional.Name = "dpFechaAdicional";
            this.dpFechaAdicional.Size = new System.Drawing.Size(100, 20);
            this.dpFechaAdicional.TabIndex = 73;
            this.dpFechaAdicional.Visible = false;
            // 
            // cbExtension
            // 
            this.cbExtension.AutoSize = true;
            this.cbExtension.Enabled = false;
            this.cbExtension.Location = new System.Drawing.Point(31, 164);
            this.cbExtension.Name = "cbExtension";
            this.cbExtension.Size = new System.Drawing.Size(119, 17);
            this.cbExtension.TabIndex = 72;
            this.cbExtension.Text = "Extensión de Plazo:";
            this.cbExtension.UseVisualStyleBackColor = true;
            this.cbExtension.CheckedChanged += new System.EventHandler(this.cbExtension_CheckedChanged);
            // 
            // txtExceso
            // 
            this.txtExceso.Location = new System.Drawing.Point(273, 136);
            this.txtExceso.Name = "txtExceso";
            this.txtExceso.ReadOnly = true;
            this.txtExceso.Size = new System.Drawing.Size(100, 20);
            this.txtExceso.TabIndex = 71;
            this.txtExceso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 139);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(175, 13);
            this.label15.TabIndex = 70;
            this.label15.Text = "Exceso de Permanencia a partir de:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(229, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 13);
            this.label14.TabIndex = 69;
            this.label14.Text = "Hasta:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(28, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 13);
            this.label13.TabIndex = 68;
            this.label13.Text = "Desde:";
            // 
            // txtHasta
            // 
            this.txtHasta.Location = new System.Drawing.Point(273, 110);
            this.txtHasta.Name = "txtHasta";
            this.txtHasta.ReadOnly = true;
            this.txtHasta.Size = new System.Drawing.Size(100, 20);
            this.txtHasta.TabIndex = 67;
            this.txtHasta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDesde
            // 
            this.txtDesde.Location = new System.Drawing.Point(75, 110);
            this.txtDesde.Name = "txtDesde";
            this.txtDesde.ReadOnly = true;
            this.txtDesde.Size = new System.Drawing.Size(100, 20);
            this.txtDesde.TabIndex = 66;
            this.txtDesde.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.Location = new System.Drawing.Point(158, 58);
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.ReadOnly = true;
            this.txtFechaEmision.Size = new System.Drawing.Size(215, 20);
            this.txtFechaEmision.TabIndex = 65;
            this.txtFechaEmision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(158, 84);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(215, 20);
            this.textBox1.TabIndex = 12;
            this.textBox1.Text = "15 Días Calendario";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Tiempo Límite de Salida:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Fecha de Emisión:";
            // 
            // txtNroOrden
            // 
            this.txtNroOrden.Location = new System.Drawing.Point(158, 32);
            this.txtNroOrden.Name = "txtNroOrden";
            this.txtNroOrden.ReadOnly = true;
            this.txtNroOrden.Size = new System.Drawing.Size(215, 20);
            this.txtNroOrden.TabIndex = 8;
            this.txtNroOrden.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "N° Orden Salida:";
            // 
            // gbBotones
            // 
            this.gbBotones.Controls.Add(this.btnLimpiar);
            this.gbBotones.Controls.Add(this.btnImprimir);
            this.gbBotones.Controls.Add(this.cmdGuardar);
            this.gbBotones.Location = new System.Drawing.Point(12, 343);
            this.gbBotones.Name = "gbBotones";
            this.gbBotones.Size = new System.Drawing.Size(796, 73);
            this.gbBotones.TabIndex = 7;
            this.gbBotones.TabStop = false;
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpiar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLimpiar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Limpiar;
            this.btnLimpiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimpiar.Location = new System.Drawing.Point(525, 19);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(75, 36);
            this.btnLimpiar.TabIndex = 106;
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLimpiar.UseVisualStyleBackColor = false;
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(606, 19);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 36);
            this.btnImprimir.TabIndex = 105;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGuardar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGuardar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGuardar.Location = new System.Drawing.Point(687, 19);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(73, 36);
            this.cmdGuardar.TabIndex = 9;
            this.cmdGuardar.Text = "Generar O/S";
            this.cmdGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGuardar.UseVisualStyleBackColor = false;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // FrmOrdenSalidaDenegatoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 428);
            this.Controls.Add(this.gbBotones);
            this.Controls.Add(this.gbOrdenSalida);
            this.Controls.Add(this.gbBeneficiario);
            this.Controls.Add(this.grdDatosExp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmOrdenSalidaDenegatoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orden de Salida por Denegatoria";
            this.grdDatosExp.ResumeLayout(false);
            this.grdDatosExp.PerformLayout();
            this.gbBeneficiario.ResumeLayout(false);
            this.gbBeneficiario.PerformLayout();
            this.gbOrdenSalida.ResumeLayout(false);
            this.gbOrdenSalida.PerformLayout();
            this.gbBotones.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Business Functions
        /// <summary>
        /// The four listed codes form one group: a case from any of them can be issued from any of
        /// them. Any other case can be issued only from its own dependency. As a side effect this
        /// enables Generar O/S on success, and on failure disables both it and the extension box.
        /// </summary>
        private bool validarDependencia()
        {
            bool retorno = false;
            Dependencia objDependenciaLocal = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            // Both sides are trimmed before comparing, so a padded code such as "25 " still counts
            // as a member of the group.
            if (m_TramiteInmLeer.IdDependencia.Trim() == "90" || m_TramiteInmLeer.IdDependencia.Trim() == "25" ||
                m_TramiteInmLeer.IdDependencia.Trim() == "101" || m_TramiteInmLeer.IdDependencia.Trim() == "102")
            {
                // A grouped case passes only when the configured dependency is also one of the
                // same four codes.
                if (Globales.DependenciaConfigurada.Trim() == "90" || Globales.DependenciaConfigurada.Trim() == "25" ||
                    Globales.DependenciaConfigurada.Trim() == "101" || Globales.DependenciaConfigurada.Trim() == "102")
                {
                    retorno = true;
                    cmdGuardar.Enabled = true;
                }
                else
                {
                    retorno = false;
                    cbExtension.Enabled = false;
                    cmdGuardar.Enabled = false;
                    MessageBox.Show("Solamente se puede Generar la Orden de Salida por Denegatoria en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // Plain string comparison after trimming. For example, a case code "07" and a
                // configured "7" do not match, and the save stays disabled.
                if (Globales.DependenciaConfigurada.Trim() == m_TramiteInmLeer.IdDependencia.Trim())
                {
                    retorno = true;
                    cmdGuardar.Enabled = true;
                }
                else
                {
                    retorno = false;
                    cbExtension.Enabled = false;
                    cmdGuardar.Enabled = false;
                    MessageBox.Show("Solamente se puede Generar la Orden de Salida por Denegatoria en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // datosOrdSalidaDene discards this value and relies on the button states set above.
            return retorno;
        }
        #endregion

        #region Service Methods
        /// <summary>
        /// Requires ctlTramite.Text and tipoTramite to be set by the search before it is called.
        /// </summary>
        private void datosTramite()
        {
            m_TramiteInmLeer = new TramiteInm();
            // The field takes whatever the service returns, null included. The object created on
            // the line above is replaced.
            m_TramiteInmLeer = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, false);

            objTipoTramite = new TipoTramite();
            // Uses the type id that cmdBuscarTramite_Click copied from the search result.
            objTipoTramite = Globales.ServicioRemoto.TipoTramiteLeer(tipoTramite);

            string EstadoActual = "";
            // Only the status label is guarded. The lines after this block still dereference
            // m_TramiteInmLeer and objTipoTramite, so both reads must return an object. An
            // unlisted status code shows as an empty quoted value.
            if (m_TramiteInmLeer != null)
            {
                // Exact, untrimmed comparisons. The codes are distinct, so at most one assignment
                // runs.
                if (m_TramiteInmLeer.EstadoActual == "A")
                    EstadoActual = "APROBADO";
                if (m_TramiteInmLeer.EstadoActual == "D")
                    EstadoActual = "DENEGADO";
                if (m_TramiteInmLeer.EstadoActual == "S")
                    EstadoActual = "SUSTRACCION DE LA MATERIA";
                if (m_TramiteInmLeer.EstadoActual == "E")
                    EstadoActual = "DESISTIDO";
                if (m_TramiteInmLeer.EstadoActual == "B")
                    EstadoActual = "ABANDONO";
                if (m_TramiteInmLeer.EstadoActual == "N")
                    EstadoActual = "NO PRESENTADA";
                if (m_TramiteInmLeer.EstadoActual == "P")
                    EstadoActual = "PENDIENTE";
                if (m_TramiteInmLeer.EstadoActual == "R")
                    EstadoActual = "ANULADO";

                label19.Text = "Estado Trámite : '" + EstadoActual + "'";
            }

            lblTipoTramite.Text = objTipoTramite.Descripcion;

            // FechaFin is nullable, and a missing end date shows as empty text. This short-date
            // text is later parsed back with Convert.ToDateTime when saving and printing.
            txtFechaDene.Text = (m_TramiteInmLeer.FechaFin == null) ? "" : m_TramiteInmLeer.FechaFin.Value.ToShortDateString();

            obj_person = new Persona();
            // The person is read by the id stored on the case, not by anything from the search
            // dialog.
            obj_person = Globales.ServicioRemoto.PersonaLeer(m_TramiteInmLeer.IdPersona);

            if (obj_person != null)
            {
                // Surnames are joined with one space, so a missing maternal surname leaves a
                // trailing space.
                txtApellidos.Text = obj_person.ApellidoPaterno + " " + obj_person.ApellidoMaterno;
                txtNombres.Text = obj_person.Nombre;
                // Nationality and migratory status come from cached master tables indexed by the
                // person's country and status ids.
                txtNacionalidad.Text = Globales.PaisMaestro[obj_person.IdPaisNacionalidad].Nacionalidad;
                txtCalMig.Text = Globales.CalidadMigratoriaMaestro[obj_person.IdCalidad].Descripcion;
                txtFecNac.Text = obj_person.FechaNacimiento.ToShortDateString();
                txtSexo.Text = obj_person.Sexo;

                // Both start empty and every branch below overwrites them, so the format line
                // always has strings to work on.
                String idDoc = "", IdNumero = "";
                List<MovMigra> lstMigra = new List<MovMigra>();
                // Only the most recent migratory movement is fetched (top 1).
                lstMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(obj_person.IdPersona,1);
                                MovMigra obj_Migra = null;
                if ((lstMigra != null) && (lstMigra.Count > 0))
                {
                    // The top-1 list gives only an id, so the full movement is read again to get
                    // its document fields.
                    String idMigratorio = lstMigra[0].IdMovMigratorio;
                    obj_Migra = Globales.ServicioRemoto.MovMigraLeer(idMigratorio);
                }
               

                // This read comes first because its result has the highest precedence in the chain
                // below.
                DocPersona docPerso = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(obj_person.IdPersona);

                // Document precedence: the person's last registered document, then the document on
                // the latest movement, then the last passport labelled "PAS", then dashes. The
                // result displays as, for example, "PAS N° 1234".
                if (docPerso != null)
                {
                    idDoc = docPerso.IdDocumento;
                    IdNumero = docPerso.Numero;                   
                }
                else
                    if (obj_Migra != null)
                    {
                        idDoc = obj_Migra.IdDocumento;
                        IdNumero = obj_Migra.NumeroDoc;                        
                    }
                else if ((obj_person.UltimoPasaporte != null) && (obj_person.UltimoPasaporte != ""))
                    {
                        idDoc = "PAS";
                        IdNumero = obj_person.UltimoPasaporte;
                    }
                else
                    {
                        idDoc = "-----";
                        IdNumero = "-----";
                    }

                

             // Each part goes through unchanged unless it is blank. The dash fallback displays
             // "----- N° -----", and an empty id with an empty number gives " N° ".
             txtDoc.Text = (((idDoc.Trim() == "") ? "" : idDoc) + " N° " + ((IdNumero.Trim() == "") ? "" : IdNumero));
            }
            else
            {
                // With no person found, every beneficiary field is blanked so no data from an
                // earlier case remains.
                txtApellidos.Text = ""; txtNombres.Text = ""; txtNacionalidad.Text = "";
                txtCalMig.Text = ""; txtFecNac.Text = ""; txtSexo.Text = "";
                txtDoc.Text = "";
            }
        }
        private void datosOrdSalidaDene()
        {
            // Replaced in the existing-order branch and unused in the new-order branch.
            OrdenSalidaDenegatoria ord = new OrdenSalidaDenegatoria();

            // Count is read directly, so the service must return a list, even an empty one, rather
            // than null.
            List<DocumentoOficial> lstDocPendiente = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(ctlTramite.Text.Trim(), "OSD");

            // If an order document ("OSD") already exists for the case, the first one is shown
            // read-only and printing is enabled. Otherwise the dates are computed for a new order
            // and nothing is saved until Generar O/S is pressed.
            if (lstDocPendiente.Count > 0)
            {
                // When several order documents exist, only the first in the returned order is
                // shown.
                ord = Globales.ServicioRemoto.OrdenSalidaDenegatoriaLeer(lstDocPendiente[0].IdDocOficial);
                // Read in both branches, although only the non-grouped format uses its Sigla.
                Dependencia depOper = Globales.ServicioRemoto.DependenciaLeer(ord.sIdDependencia.Trim());
                string sNumDocCompleto = "";

                // For the four grouped dependency codes the number is
                // "number-year-MIGRACIONES-DIROP". Any other dependency appends "-JZ" plus its
                // Sigla. cmdGuardar_Click builds the same format, and the two must stay in step.
                if (ord.sIdDependencia.Trim() == "25" || ord.sIdDependencia.Trim() == "90" || ord.sIdDependencia.Trim() == "101" || ord.sIdDependencia.Trim() == "102")
                {
                    // For example, document number 45 with year value Y becomes "45-Y-" followed
                    // by the fixed suffix.
                    sNumDocCompleto = ord.sNumeroDoc + "-" + ord.sAno + "-MIGRACIONES-DIROP";
                }
                else
                {
                    sNumDocCompleto = ord.sNumeroDoc + "-" + ord.sAno + "-MIGRACIONES-DIROP-JZ" + depOper.Sigla;
                }

                txtNroOrden.Text = sNumDocCompleto;
                // Shows the notification stored on the order. cmdGuardar_Click saves new orders
                // with an empty notification.
                txtCedulaNoti.Text = ord.sNotificacion;
                txtFechaEmision.Text = ord.dFechaEmision.ToShortDateString();
                txtDesde.Text = ord.dFechaDesde.ToShortDateString();
                txtHasta.Text = ord.dFechaHasta.ToShortDateString();
                txtExceso.Text = ord.dFechaExceso.ToShortDateString();
                // The extension choice is locked once an order exists, and the box only reflects
                // the saved flag.
                cbExtension.Enabled = false;
                cbExtension.Checked = ord.bExtPlazo;
                txtFechaExt.Enabled = ord.bExtPlazo;
                // Without an extension, the field still shows Exceso plus 15 as a preview.
                // Printing uses it only when the box is checked.
                txtFechaExt.Text = ord.bExtPlazo ? ord.dFechaExt.Value.ToShortDateString() : ord.dFechaExceso.AddDays(15).ToShortDateString();
                // Saving stays disabled on this path, so an existing order can be printed but not
                // generated again.
                btnImprimir.Enabled = true;
            }
            else
            {
                // Runs only for a new order; an existing order never re-enables saving.
                validarDependencia();

                // For display only. crearOrdenSalidaDenegatoria takes the saved emission date from
                // the clock again.
                txtFechaEmision.Text = DateTime.Now.ToShortDateString();
                // Requires FechaFin to have a value. With a working-day result of day D: Desde is
                // D, Hasta is D+15, Exceso is D+16, and the extension date is D+31 (Exceso plus
                // 15). The "15 Días Calendario" text shown on the form states the same 15.
                DateTime? fechaAux = Globales.ServicioRemoto.FechaHabil(m_TramiteInmLeer.FechaFin.Value, 15, Globales.DependenciaConfigurada.ToString(), 0);
                // If FechaHabil returns null, this cast throws InvalidOperationException.
                txtDesde.Text = ((DateTime)fechaAux).ToShortDateString();
                txtHasta.Text = ((DateTime)fechaAux).AddDays(15).ToShortDateString();
                txtExceso.Text = ((DateTime)fechaAux).AddDays(16).ToShortDateString();
                // The user may now choose the extension. Its box and the computed dates are read
                // back when the order is saved.
                cbExtension.Enabled = true;
                txtFechaExt.Enabled = false;
                txtFechaExt.Text = ((DateTime)fechaAux).AddDays(16).AddDays(15).ToShortDateString();
            }
        }
        /// <summary>
        /// Also disables printing and saving, so a new search is needed before either can be used
        /// again.
        /// </summary>
        private void limpiar()
        {
            // Only the controls are reset. m_TramiteInmLeer, obj_person, tipoTramite and estado
            // keep their last values.
            ctlTramite.Text = "";
            lblTipoTramite.Text = "";
            txtdFechaTramite.Text = "";
            // Restores the bare prefix that datosTramite extends with the quoted status.
            label19.Text = "Estado Trámite :";
            txtFechaDene.Text = "";
            txtCedulaNoti.Text = "";
            txtApellidos.Text = "";
            txtNombres.Text = "";
            txtNacionalidad.Text = "";
            txtCalMig.Text = "";
            txtFecNac.Text = "";
            txtSexo.Text = "";
            txtDoc.Text = "";
            txtNroOrden.Text = "";
            txtFechaEmision.Text = "";
            txtDesde.Text = "";
            txtHasta.Text = "";
            txtExceso.Text = "";
            cbExtension.Enabled = false;
            // Unchecking a checked box fires cbExtension_CheckedChanged, which also disables
            // txtFechaExt.
            cbExtension.Checked = false;
            txtFechaExt.Enabled = false;
            txtFechaExt.Text = "";
            btnImprimir.Enabled = false;
            cmdGuardar.Enabled = false;
        }
        /// <summary>
        /// Requires m_TramiteInmLeer and obj_person to be loaded. The dependency comes from the
        /// case, not the configured one, and the year comes from the local clock.
        /// </summary>
        public DocumentoOficial crearOrdenSalidaDenegatoria()
        {
            DocumentoOficial doc = new DocumentoOficial();

            // FechaEmision and FechaEnvio come from two separate clock reads, so they can differ
            // slightly.
            doc.FechaEmision = DateTime.Now;
            doc.IdDependencia = m_TramiteInmLeer.IdDependencia;
            doc.FechaEnvio = DateTime.Now;
            doc.NumeroTramite = m_TramiteInmLeer.NumeroTramite;
            doc.IdTipoTramite = m_TramiteInmLeer.IdTipoTramite;
            doc.Ano = DateTime.Now.Year.ToString();
            // The same ID_OSD parameter is passed again as the document type to
            // DocumentoOficialRegistrar5.
            doc.IdDocumento = Globales.ParametroMaestro["ID_OSD"];
            // A denial exit order carries no reference document, so all three reference fields are
            // null.
            doc.IdDocRef = null;
            doc.NroDocRef = null;
            doc.FechaDocRef = null;
            doc.Sumilla = "";
            doc.Observaciones = "";
            // Given names come first here, unlike the surnames-first order on the form.
            doc.Destinatario = obj_person.Nombre + " " + obj_person.ApellidoPaterno + " " + obj_person.ApellidoMaterno;
            doc.RequisitoAdjunto = "";
            doc.InicialesDirector = "";
            doc.Activo = true;            

            // IdDocOficial and NumeroDoc are left unset here. cmdGuardar_Click takes them from the
            // registration result.
            return doc;
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// limpiar runs before any check, so a rejected search never leaves the previous case's
        /// data or enabled buttons behind.
        /// </summary>
        private void cmdBuscarTramite_Click(object sender, EventArgs e)
        {                     
            FrmTramiteBuscar objForm = new FrmTramiteBuscar();
            // Modal. The form continues only after the search dialog closes.
            objForm.ShowDialog();

            // A cancelled search leaves the current case and buttons as they were, because limpiar
            // runs only inside this branch.
            if (objForm.DialogResult == DialogResult.OK)
            {
                limpiar();
                tipoTramite = objForm.ResultadoTramite.IdTipoTramite;
                estado = objForm.ResultadoTramite.EstadoActual.Trim();
                // Only a denied case ("D") of type 57, 58 or 92 is loaded.
                if (estado == "D")
                {
                    // The three accepted types come from the TipoTramiteIMN enumeration.
                    if (tipoTramite == (int)TipoTramiteIMN.PRO_RES || tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                    {
                        ctlTramite.Text = objForm.ResultadoTramite.NumeroTramite;
                        txtdFechaTramite.Text = objForm.ResultadoTramite.FechaHora.ToShortDateString();
                        // datosTramite must run first, because datosOrdSalidaDene reads the
                        // FechaFin that it loads.
                        datosTramite();
                        datosOrdSalidaDene();
                    }
                    else
                    {
                        // Shows the type description read again from the service to explain the
                        // rejection.
                        if (tipoTramite != (int)TipoTramiteIMN.PRO_RES && tipoTramite != (int)TipoTramiteIMN.CAM_CALMIG && tipoTramite != (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                            MessageBox.Show("El tipo de tramite: " + Globales.ServicioRemoto.TipoTramiteLeer(tipoTramite).Descripcion + ", no es un trámite válido para generar Orden de Salida por Denegatoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // For a case that is not denied, an invalid type is reported before its
                    // status.
                    if (tipoTramite != (int)TipoTramiteIMN.PRO_RES && tipoTramite != (int)TipoTramiteIMN.CAM_CALMIG && tipoTramite != (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                    {
                        MessageBox.Show("El tipo de tramite: " + Globales.ServicioRemoto.TipoTramiteLeer(tipoTramite).Descripcion + ", no es un trámite válido para generar Orden de Salida por Denegatoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (estado != "D")
                    {
                        // For a valid type that is not in DENEGADO state, only the count of
                        // inactive orders is reported.
                        List<OrdenSalidaDenegatoria> listaOD = Globales.ServicioRemoto.ListarOrdSalidaDeneInactivos(objForm.ResultadoTramite.NumeroTramite);
                        // Lists the inactive orders by the searched case number. Only their count
                        // is shown.
                        MessageBox.Show("El expediente " + objForm.ResultadoTramite.NumeroTramite + " no se encuentra en estado DENEGADO; El expediente presenta " + listaOD.Count + " Orden(es) de Salida(s) por Denegatorias Inactiva(s)", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            limpiar();
        }
        /// <summary>
        /// The order number must already be on the form. Each date is re-parsed from its text box,
        /// so an empty denial date cannot be parsed.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            rptOrdenSalidaDenegatoriaTramite rptOSD = new rptOrdenSalidaDenegatoriaTramite();
            // The parameter text must be numeric, or Convert.ToInt32 throws a FormatException.
            int idRecurso = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]);

            rptOSD.SetParameterValue("nroOrdenSalida", txtNroOrden.Text);

            List<RecursoAdm> ListaRecursoAdm = new List<RecursoAdm>();
            // Reads the case's appeals of the reconsideration resource type. The result drives the
            // wording below.
            ListaRecursoAdm = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(ctlTramite.Text, idRecurso);

            // When the case already has a reconsideration appeal, the title names it and the text
            // offers only an appeal. Otherwise both remedies are offered.
            if (ListaRecursoAdm.Count > 0)
            {
                rptOSD.SetParameterValue("tipoTramite", "RECURSO DE RECONSIDERACIÓN PARA TRÁMITE DE " + lblTipoTramite.Text.ToUpper());
                rptOSD.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de apelación");
            }
            else
            {
                rptOSD.SetParameterValue("tipoTramite", lblTipoTramite.Text.ToUpper());
                rptOSD.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de reconsideración o apelación");
            }

            // Given names come first here, matching the recipient order used when saving.
            rptOSD.SetParameterValue("nombresApellidos", txtNombres.Text + " " + txtApellidos.Text);
            rptOSD.SetParameterValue("sNacionalidad", txtNacionalidad.Text);
            rptOSD.SetParameterValue("sDocumento", txtDoc.Text);
            rptOSD.SetParameterValue("sNotificacion", txtCedulaNoti.Text);
            rptOSD.SetParameterValue("sExpediente", ctlTramite.Text);

            DateTime fechaDene = Convert.ToDateTime(txtFechaDene.Text);
            // Example: day 5 of month 3 prints as "05 de marzo del" followed by the year.
            rptOSD.SetParameterValue("sFechaDene", RetornaDia(fechaDene) + " de " + RetornaMesText(fechaDene) + " del " + fechaDene.Year.ToString());

            // Desde and Hasta are re-parsed from their text boxes, so they must hold dates in the
            // current culture.
            DateTime selectFechaIni = Convert.ToDateTime(txtDesde.Text);
            rptOSD.SetParameterValue("sFechaDesde", "Desde " + RetornaDia(selectFechaIni) + " de " + RetornaMesText(selectFechaIni) + " del " + selectFechaIni.Year.ToString());

            DateTime selectFechaFin = Convert.ToDateTime(txtHasta.Text);
            rptOSD.SetParameterValue("sFechaHasta", "Hasta " + RetornaDia(selectFechaFin) + " de " + RetornaMesText(selectFechaFin) + " del " + selectFechaFin.Year.ToString());

            // With an extension, the printed overstay date is the extension date instead of
            // Exceso.
            DateTime fechaExceso = cbExtension.Checked == false ? Convert.ToDateTime(txtExceso.Text) : Convert.ToDateTime(txtFechaExt.Text);
            rptOSD.SetParameterValue("sFechaExceso", RetornaDia(fechaExceso) + " de " + RetornaMesText(fechaExceso) + " del " + fechaExceso.Year.ToString());

            ParametrosDevice objParametrosDevice = new ParametrosDevice();
            objParametrosDevice.MostrarDevice = true;

            // Passes the filled report to the shared printing helper, with this form as the owner.
            Impresion.Preliminar(objParametrosDevice, rptOSD, this);
        }
        /// <summary>
        /// DateTime.Month is always 1 to 12, so the default case is only ever December.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            // Returns lower-case Spanish month names for the "de <month> del" phrases in the
            // report.
            switch (fecha.Month)
            {
                case 1:
                    return ("enero");

                case 2:
                    return ("febrero");

                case 3:
                    return ("marzo");

                case 4:
                    return ("abril");

                case 5:
                    return ("mayo");

                case 6:
                    return ("junio");

                case 7:
                    return ("julio");

                case 8:
                    return ("agosto");

                case 9:
                    return ("septiembre");

                case 10:
                    return ("octubre");

                case 11:
                    return ("noviembre");

                default:
                    return ("diciembre");
            }
        }
        /// <summary>
        /// Pads days 1 to 9 to two digits; days 10 to 31 come from the default branch unchanged. A
        /// null date converts to DateTime.MinValue and gives "01".
        /// </summary>
        private string RetornaDia(Nullable<DateTime> fecha)
        {
            string dia = "";

            // The null case converts to DateTime.MinValue before Day is read.
            switch (Convert.ToDateTime(fecha).Day)
            {
                case 1:
                    dia = "01";
                    break;

                case 2:
                    // Appending to the empty starting value gives the same "02" that the other
                    // cases assign.
                    dia += "02";
                    break;

                case 3:
                    dia = "03";
                    break;

                case 4:
                    dia = "04";
                    break;

                case 5:
                    dia = "05";
                    break;

                case 6:
                    dia = "06";
                    break;

                case 7:
                    dia = "07";
                    break;

                case 8:
                    dia = "08";
                    break;

                case 9:
                    dia = "09";
                    break;

                default:
                    // For example, day 17 returns "17" with no padding.
                    dia = Convert.ToDateTime(fecha).Day.ToString();
                    break;
            }

            return dia;
        }
        /// <summary>
        /// Registers the official document first, then the order that points to it, then reads the
        /// order back. If the order cannot be read back, the document is annulled so no document is
        /// left without its order.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // Answering No returns before any state changes, and Generar O/S stays enabled.
            if (MessageBox.Show("Esta seguro de Generar el 'N° Orden de Salida por Denegatoria', para el Trámite Denegado " + m_TramiteInmLeer.NumeroTramite + "?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Disabled before the remote calls so a second click cannot register a second document
            // for the same case.
            cmdGuardar.Enabled = false;
            // Becomes true only after the order has been read back. An exception before that point
            // annuls a registered document. An exception after it leaves the document as registered.
            bool ordenLeida = false;
            DocumentoOficial doc = new DocumentoOficial();

            try
            {

                doc = crearOrdenSalidaDenegatoria();
                // The returned document carries the IdDocOficial and NumeroDoc assigned by the
                // service, and the order below copies them.
                doc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc, Globales.ParametroMaestro["ID_OSD"]);

                // An empty id means nothing was registered, so nothing is annulled and the button
                // is enabled again below.
                if (!String.IsNullOrEmpty(doc.IdDocOficial))
                {
                    OrdenSalidaDenegatoria ord = new OrdenSalidaDenegatoria();
                    // Copying the document id links the order to the document just registered.
                    // OrdenSalidaDenegatoriaLeer later reads the order by this same id.
                    ord.sIdDocOficial = doc.IdDocOficial;
                    ord.sNumeroTramite = doc.NumeroTramite;
                    ord.nIdTipoTramite = (int)doc.IdTipoTramite;
                    ord.sNumeroDoc = doc.NumeroDoc;
                    ord.sAno = doc.Ano;
                    ord.sIdDependencia = doc.IdDependencia;
                    ord.dFechaEmision = doc.FechaEmision;
                    // obj_person must be loaded. If it is null the exception is caught and the
                    // registered document is annulled.
                    ord.uIdPersona = obj_person.IdPersona;
                    ord.sNotificacion = "";
                    // These fields are parsed back from the form's own short-date text, so parsing
                    // and display must use the same culture.
                    ord.dFechaDene = Convert.ToDateTime(txtFechaDene.Text);
                    ord.dFechaDesde = Convert.ToDateTime(txtDesde.Text);
                    ord.dFechaHasta = Convert.ToDateTime(txtHasta.Text);
                    ord.dFechaExceso = (Convert.ToDateTime(txtExceso.Text));
                    ord.bExtPlazo = cbExtension.Checked;
                    // dFechaExt is set only when the extension is checked; otherwise it keeps
                    // whatever the new object holds.
                    if (cbExtension.Checked)
                    {
                        ord.dFechaExt = Convert.ToDateTime(txtFechaExt.Text);
                    }

                    // The order is then read back by the document id, and only a non-null result
                    // counts as success.
                    Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(ord);
                    ord = Globales.ServicioRemoto.OrdenSalidaDenegatoriaLeer(doc.IdDocOficial);

                    if (ord != null)
                    {
                        cbExtension.Enabled = false;
                        ordenLeida = true;
                        string sNumDocCompleto = "";
                        // Same number format as datosOrdSalidaDene. Here the dependency record is
                        // read only for the non-grouped case that needs its Sigla.
                        if (ord.sIdDependencia.Trim() == "25" || ord.sIdDependencia.Trim() == "90" || ord.sIdDependencia.Trim() == "101" || ord.sIdDependencia.Trim() == "102")
                        {
                            sNumDocCompleto = ord.sNumeroDoc + "-" + ord.sAno + "-MIGRACIONES-DIROP";
                        }
                        else
                        {
                            Dependencia depOper = Globales.ServicioRemoto.DependenciaLeer(ord.sIdDependencia.Trim());
                            sNumDocCompleto = ord.sNumeroDoc + "-" + ord.sAno + "-MIGRACIONES-DIROP-JZ" + depOper.Sigla;
                        }

                        txtNroOrden.Text = sNumDocCompleto;
                        MessageBox.Show("Se generó la Orden de Salida por Denegatoria: \n N° " + sNumDocCompleto, "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnImprimir.Enabled = true;
                        // Returning here skips the re-enable lines below, so Generar O/S stays
                        // disabled after success.
                        return;
                    }
                    else
                    {
                        // Annuls the document by its number, its id and the case number, so the
                        // case has no document without an order.
                        Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, m_TramiteInmLeer.NumeroTramite);
                    }
                }
                
                // Reached only when registration or read-back failed; the order can be retried.
                cmdGuardar.Enabled = true;
                btnImprimir.Enabled = false;
            }
            catch (Exception ex)
            {
                // Annuls only when a document id exists and the order was never read back, which
                // matches the success flag set above.
                if (!ordenLeida && doc != null && !String.IsNullOrEmpty(doc.IdDocOficial))
                    Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, m_TramiteInmLeer.NumeroTramite);
                cmdGuardar.Enabled = true;
                btnImprimir.Enabled = false;
                // Hands the exception to the shared error routine after the buttons have been
                // reset for a retry.
                SimException.LanzarError(ex);
                // Also writes the stack trace to the console.
                Console.WriteLine(ex.StackTrace);
            }

        }
        /// <summary>
        /// txtFechaExt stays read-only, so enabling it changes only its look. The extension date
        /// cannot be edited and is always Exceso plus 15.
        /// </summary>
        private void cbExtension_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when limpiar or datosOrdSalidaDene set Checked in code, so those writes
            // update txtFechaExt too.
            if (cbExtension.Checked)
                txtFechaExt.Enabled = true;
            else
                txtFechaExt.Enabled = false;
        }
        #endregion
    }
}
