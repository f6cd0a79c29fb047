/*
 * Registers and resolves appeals against immigration procedures through the remote service, in two
 * tabs. The immigration tab validates a typed procedure number before registering it. In modify
 * mode it rereads the chosen appeal by code to save its observations and annul flag. The director
 * tab rereads its chosen appeal the same way to save observations and the approval flag. Each tab
 * keeps its last listed appeals in fields that a contains search filters, and its LIMPIAR nulls
 * them and unbinds the grid. Load uses the constructor's mode to show one number's appeals
 * read-only or to keep tabs by permission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Inm.Properties;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Appeals screen with an immigration tab (register, modify, annul) and a director tab
    /// (approve, observations). Both grids are bound to ApelacionTramite lists from the remote
    /// service.
    /// </summary>
    public class FrmApelacionTramite : Form
    {
        /// <summary>
        /// The parameterless constructor leaves tipoVer at its default 0 and snumtram null, so Load
        /// takes the permission branch and no procedure number is used.
        /// </summary>
        public FrmApelacionTramite()
        {
            InitializeComponent();
        }
     

//----------------- VERIFICAR SI SE MANDO NUM TRAMITE RELACIONADO -----------
        string snumtram;
        int tipoVer;
        /// <summary>
        /// numtram is the procedure number shown in mode 1. dd selects the mode read in Load.
        /// </summary>
        public FrmApelacionTramite(string numtram,int dd)
        {
            InitializeComponent();
            // snumtram is read only in Load's mode 1 branch, where it titles the tab, fills
            // lblTramiteDIN and selects which appeals are listed.
            snumtram=numtram;
            tipoVer = dd;
        }

        /// <summary>
        /// Used by REGISTRAR on the immigration tab to build the new appeal.
        /// </summary>
        ApelacionTramite m_apelTramDG1 = new ApelacionTramite();
        /// <summary>
        /// Full immigration list from the last LISTAR, the base every search filters.
        /// </summary>
        List<ApelacionTramite> m_ApelTramListaDIN = new List<ApelacionTramite>();
        /// <summary>
        /// Filtered immigration list.
        /// </summary>
        List<ApelacionTramite> m_ApelTramListaDIN2 = new List<ApelacionTramite>();
        /// <summary>
        /// The single appeal fetched by code for modification.
        /// </summary>
        ApelacionTramite m_ApelTramListaDIN3 = new ApelacionTramite();
        /// <summary>
        /// Existing appeals for a number, used by the duplicate check and by mode 1.
        /// </summary>
        List<ApelacionTramite> m_ApelTramListaDIN4 = new List<ApelacionTramite>();
        // Variables de cargar datos
        List<ApelacionTramite> m_ApelTramListaDG = new List<ApelacionTramite>();
        /// <summary>
        /// The single appeal fetched by code on the director tab.
        /// </summary>
        ApelacionTramite m_ApelTramListaDG2 = new ApelacionTramite();
        /// <summary>
        /// Filtered director list.
        /// </summary>
        List<ApelacionTramite> m_ApelTramListaDG3 = new List<ApelacionTramite>();

        // Registro en DIN
        private void btnRegDIN_Click(object sender, EventArgs e)
        {
            // Each check below shows a message and returns, so the register call at the end runs
            // only when every check has passed and the user confirms.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_APEL_TRAM_INM", true, true))
            {
                // Only this emptiness test trims the text. The lookup, the messages and the saved
                // appeal use the box text as typed, which the box limits to 11 upper-case
                // characters.
                if (txtTramRegDIN.Text.Trim() == "")
                {
                    MessageBox.Show("INGRESE EL TRÁMITE A REGISTRAR.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                TramiteInm tramite = new TramiteInm();
                tramite = Globales.ServicioRemoto.TramiteInmLeer(txtTramRegDIN.Text, false);
                // A null result means the number is unknown, and the box is cleared and focused so
                // another number can be typed.
                if (tramite == null)
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' NO EXISTE ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // Only type ids 55, 58 and 59 are accepted. The message names these as the three
                // kinds of procedure this screen handles.
                if (tramite.IdTipoTramite != (int)TipoTramiteIMN.SOL_VISA && tramite.IdTipoTramite != (int)TipoTramiteIMN.CAM_CALMIG && tramite.IdTipoTramite != (int)TipoTramiteIMN.CAMCLAVISA)
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' NO es de Cambio Clase de Visa, Cambio Calidad Migratoria ó Solicitud de Visa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // State "R" is refused the same way as the Cancelado flag, before the approved
                // ("A") and desisted ("E") checks.
                if (tramite.Cancelado || tramite.EstadoActual == "R")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está CANCELADO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // A procedure reaching here is neither cancelled nor in state "R". States "A" and
                // "E" are each refused with their own message, so only other states go on.
                if (tramite.EstadoActual == "A")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está APROBADO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                if (tramite.EstadoActual == "E")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está DESISTIDO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // Observations are checked only after the service lookups, so a wrong number is
                // reported before the user is asked for text. Whitespace-only text counts as
                // missing.
                if (txtObservDINdin.Text.Trim() == "")
                {
                    MessageBox.Show("FALTA INGRESAR LAS OBSERVACIONES.", "Información",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtObservDINdin.Focus();
                    return;
                }

                // verifica que el trámite no esté registrado
                m_ApelTramListaDIN4 = null;
                // Any appeal already returned for this number blocks a new one. Existing appeals
                // are changed through modify mode instead.
                m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(txtTramRegDIN.Text);
                if (m_ApelTramListaDIN4.Count > 0)
                {
                    // Unlike the earlier failures, this one also clears the observations, and the
                    // message points the user to LISTAR to find the existing appeal.
                    MessageBox.Show("EL Trámite ' " + txtTramRegDIN.Text + " ' ya está registrado,\npresione boton 'LISTAR'", "Información",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtObservDINdin.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // Answering No writes nothing and leaves both boxes filled, so the user can edit
                // them and press REGISTRAR again.
                if (MessageBox.Show("¿ Desea Registrar el Trámite ' " + txtTramRegDIN.Text + " '\npara su APELACIÓN ?", "Mensaje",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The director tab's LIMPIAR sets this object to null, so it is recreated
                    // before use. Only the number, observations and type are set here.
                    if (m_apelTramDG1 == null)
                        m_apelTramDG1 = new ApelacionTramite();
                    m_apelTramDG1.sNumeroTramite = txtTramRegDIN.Text;
                    m_apelTramDG1.sObservacionesINM = txtObservDINdin.Text.Trim();
                    m_apelTramDG1.nIdTipoTramite = tramite.IdTipoTramite;
                    // The type id comes from the looked-up procedure, not from the user, so it is
                    // one of the three ids accepted above.
                    Globales.ServicioRemoto.ApelacionTramiteRegistrar(m_apelTramDG1);

                    // Clearing DataSource first makes the grid rebind even if the service hands
                    // back the same list object.
                    dgvListadoDIN.DataSource = null;
                    // The grid is rebound to the full list even if the search box still holds
                    // text. Setting DataSource does not raise TextChanged, so the filter shows
                    // again only when the search text changes.
                    m_ApelTramListaDIN = Globales.ServicioRemoto.ListRegApeladosDIN();
                    dgvListadoDIN.DataSource = m_ApelTramListaDIN;
                }
            }
        }

        /// <summary>
        /// Holds components that need disposal. The designer creates the BindingSource with it, so
        /// Dispose below releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container only when called through Dispose, not from a finalizer,
        /// and then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds both tabs. Both grids start on the same BindingSource typed to ApelacionTramite,
        /// with AutoGenerateColumns off, so only the nine declared columns appear, and both
        /// observation columns and nIdSesion are hidden. The handlers later replace DataSource with
        /// plain lists. Number and search boxes take at most 11 upper-case characters, and editable
        /// observation boxes take 500. MODIFICAR and ANULAR APELACIÓN start disabled, so the
        /// immigration tab opens in register mode. lblTramiteDIN and lblTramiteDG start as ".",
        /// which the save handlers read as no selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlDINDG = new System.Windows.Forms.TabControl();
            this.tabPageDIN = new System.Windows.Forms.TabPage();
            this.btnLimpiarDIN = new System.Windows.Forms.Button();
            this.chkbActualizarDIN = new System.Windows.Forms.CheckBox();
            this.lblTramiteDIN = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtObservDGdin = new System.Windows.Forms.TextBox();
            this.txtObservDINdin = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSalirDIN = new System.Windows.Forms.Button();
            this.btnModifDIN = new System.Windows.Forms.Button();
            this.btnRegDIN = new System.Windows.Forms.Button();
            this.txtTramBusDIN = new System.Windows.Forms.TextBox();
            this.btnListarDIN = new System.Windows.Forms.Button();
            this.ckbAnulApeDIN = new System.Windows.Forms.CheckBox();
            this.dgvListadoDIN = new System.Windows.Forms.DataGridView();
            this.sIdTramApelacDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTramiteNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaHoraAudDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bApelacionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bAnuladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sObservacionesINMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sObservacionesDGDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdSesionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsApelarTramite = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtTramRegDIN = new System.Windows.Forms.TextBox();
            this.tabPageDG = new System.Windows.Forms.TabPage();
            this.btnListarDG = new System.Windows.Forms.Button();
            this.labelTram10 = new System.Windows.Forms.Label();
            this.chkDesApelDG = new System.Windows.Forms.CheckBox();
            this.lblTramiteDG = new System.Windows.Forms.Label();
            this.btnLimpiarDG = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRegApelDG = new System.Windows.Forms.Button();
            this.btnSalirDG = new System.Windows.Forms.Button();
            this.txtTramBusDG = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtObservDINdg = new System.Windows.Forms.TextBox();
            this.dgvListadoDG = new System.Windows.Forms.DataGridView();
            this.sIdTramApelacDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaHoraAudDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bApelacionDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bAnuladoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sObservacionesINMDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sObservacionesDGDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdSesionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtObservDGdg = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControlDINDG.SuspendLayout();
            this.tabPageDIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListadoDIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsApelarTramite)).BeginInit();
            this.tabPageDG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListadoDG)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlDINDG
            // 
            this.tabControlDINDG.Controls.Add(this.tabPageDIN);
            this.tabControlDINDG.Controls.Add(this.tabPageDG);
            this.tabControlDINDG.Location = new System.Drawing.Point(3, 5);
            this.tabControlDINDG.Name = "tabControlDINDG";
            this.tabControlDINDG.SelectedIndex = 0;
            this.tabControlDINDG.Size = new System.Drawing.Size(559, 621);
            this.tabControlDINDG.TabIndex = 0;
            // 
            // tabPageDIN
            // 
            this.tabPageDIN.Controls.Add(this.btnLimpiarDIN);
            this.tabPageDIN.Controls.Add(this.chkbActualizarDIN);
            this.tabPageDIN.Controls.Add(this.lblTramiteDIN);
            this.tabPageDIN.Controls.Add(this.label8);
            this.tabPageDIN.Controls.Add(this.label9);
            this.tabPageDIN.Controls.Add(this.txtObservDGdin);
            this.tabPageDIN.Controls.Add(this.txtObservDINdin);
            this.tabPageDIN.Controls.Add(this.label6);
            this.tabPageDIN.Controls.Add(this.label4);
            this.tabPageDIN.Controls.Add(this.btnSalirDIN);
            this.tabPageDIN.Controls.Add(this.btnModifDIN);
            this.tabPageDIN.Controls.Add(this.btnRegDIN);
            this.tabPageDIN.Controls.Add(this.txtTramBusDIN);
            this.tabPageDIN.Controls.Add(this.btnListarDIN);
            this.tabPageDIN.Controls.Add(this.ckbAnulApeDIN);
            this.tabPageDIN.Controls.Add(this.dgvListadoDIN);
            this.tabPageDIN.Controls.Add(this.label1);
            this.tabPageDIN.Controls.Add(this.txtTramRegDIN);
            this.tabPageDIN.Location = new System.Drawing.Point(4, 22);
            this.tabPageDIN.Name = "tabPageDIN";
            this.tabPageDIN.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDIN.Size = new System.Drawing.Size(551, 595);
            this.tabPageDIN.TabIndex = 0;
            this.tabPageDIN.Text = "INMIGRACIÓN";
            this.tabPageDIN.UseVisualStyleBackColor = true;
            // 
            // btnLimpiarDIN
            // 
            this.btnLimpiarDIN.Location = new System.Drawing.Point(41, 348);
            this.btnLimpiarDIN.Name = "btnLimpiarDIN";
            this.btnLimpiarDIN.Size = new System.Drawing.Size(75, 23);
            this.btnLimpiarDIN.TabIndex = 29;
            this.btnLimpiarDIN.Text = "LIMPIAR";
            this.btnLimpiarDIN.UseVisualStyleBackColor = true;
            this.btnLimpiarDIN.Click += new System.EventHandler(this.btnLimpiarDIN_Click);
            // 
            // chkbActualizarDIN
            // 
            this.chkbActualizarDIN.AutoSize = true;
            this.chkbActualizarDIN.Location = new System.Drawing.Point(158, 352);
            this.chkbActualizarDIN.Name = "chkbActualizarDIN";
            this.chkbActualizarDIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkbActualizarDIN.Size = new System.Drawing.Size(89, 17);
            this.chkbActualizarDIN.TabIndex = 6;
            this.chkbActualizarDIN.Text = "Activar Mod. ";
            this.chkbActualizarDIN.UseVisualStyleBackColor = true;
            this.chkbActualizarDIN.CheckedChanged += new System.EventHandler(this.chkbActualizarDIN_CheckedChanged);
            // 
            // lblTramiteDIN
            // 
            this.lblTramiteDIN.AutoSize = true;
            this.lblTramiteDIN.Location = new System.Drawing.Point(101, 352);
            this.lblTramiteDIN.Name = "lblTramiteDIN";
            this.lblTramiteDIN.Size = new System.Drawing.Size(10, 13);
            this.lblTramiteDIN.TabIndex = 30;
            this.lblTramiteDIN.Text = ".";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(12, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(166, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "OBSERVACIONES DIR-SUP";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(280, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(206, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "OBSERVACIONES - INMIGRACIÓN";
            // 
            // txtObservDGdin
            // 
            this.txtObservDGdin.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.txtObservDGdin.BackColor = System.Drawing.SystemColors.Info;
            this.txtObservDGdin.Location = new System.Drawing.Point(10, 109);
            this.txtObservDGdin.MaxLength = 500;
            this.txtObservDGdin.Multiline = true;
            this.txtObservDGdin.Name = "txtObservDGdin";
            this.txtObservDGdin.ReadOnly = true;
            this.txtObservDGdin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservDGdin.Size = new System.Drawing.Size(250, 230);
            this.txtObservDGdin.TabIndex = 26;
            // 
            // txtObservDINdin
            // 
            this.txtObservDINdin.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.txtObservDINdin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservDINdin.Location = new System.Drawing.Point(276, 109);
            this.txtObservDINdin.MaxLength = 500;
            this.txtObservDINdin.Multiline = true;
            this.txtObservDINdin.Name = "txtObservDINdin";
            this.txtObservDINdin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservDINdin.Size = new System.Drawing.Size(265, 230);
            this.txtObservDINdin.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(525, 54);
            this.label6.TabIndex = 24;
            this.label6.Text = "Registro de Apelación de trámites de Cambio Clase de Visa,\r\nCambio Calidad Migrato" +
                "ria y Solicitud de Visa.\r\nIngrese nuevo trámite ó seleccione el que va a modificar";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(282, 385);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Buscar Trámite:";
            // 
            // btnSalirDIN
            // 
            this.btnSalirDIN.Location = new System.Drawing.Point(41, 381);
            this.btnSalirDIN.Name = "btnSalirDIN";
            this.btnSalirDIN.Size = new System.Drawing.Size(75, 23);
            this.btnSalirDIN.TabIndex = 22;
            this.btnSalirDIN.Text = "SALIR";
            this.btnSalirDIN.UseVisualStyleBackColor = true;
            this.btnSalirDIN.Click += new System.EventHandler(this.btnSalirDIN_Click);
            // 
            // btnModifDIN
            // 
            this.btnModifDIN.Enabled = false;
            this.btnModifDIN.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_graba;
            this.btnModifDIN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModifDIN.Location = new System.Drawing.Point(278, 348);
            this.btnModifDIN.Name = "btnModifDIN";
            this.btnModifDIN.Size = new System.Drawing.Size(98, 23);
            this.btnModifDIN.TabIndex = 21;
            this.btnModifDIN.Text = "MODIFICAR";
            this.btnModifDIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifDIN.UseVisualStyleBackColor = true;
            this.btnModifDIN.Click += new System.EventHandler(this.btnModifDIN_Click);
            // 
            // btnRegDIN
            // 
            this.btnRegDIN.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnRegDIN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegDIN.Location = new System.Drawing.Point(278, 62);
            this.btnRegDIN.Name = "btnRegDIN";
            this.btnRegDIN.Size = new System.Drawing.Size(100, 23);
            this.btnRegDIN.TabIndex = 5;
            this.btnRegDIN.Text = "REGISTRAR";
            this.btnRegDIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegDIN.UseVisualStyleBackColor = true;
            this.btnRegDIN.Click += new System.EventHandler(this.btnRegDIN_Click);
            // 
            // txtTramBusDIN
            // 
            this.txtTramBusDIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTramBusDIN.Location = new System.Drawing.Point(369, 382);
            this.txtTramBusDIN.MaxLength = 11;
            this.txtTramBusDIN.Name = "txtTramBusDIN";
            this.txtTramBusDIN.Size = new System.Drawing.Size(112, 20);
            this.txtTramBusDIN.TabIndex = 10;
            this.txtTramBusDIN.TextChanged += new System.EventHandler(this.txtTramBusDIN_TextChanged);
            // 
            // btnListarDIN
            // 
            this.btnListarDIN.Location = new System.Drawing.Point(158, 381);
            this.btnListarDIN.Name = "btnListarDIN";
            this.btnListarDIN.Size = new System.Drawing.Size(75, 23);
            this.btnListarDIN.TabIndex = 9;
            this.btnListarDIN.Text = "LISTAR";
            this.btnListarDIN.UseVisualStyleBackColor = true;
            this.btnListarDIN.Click += new System.EventHandler(this.btnListarDIN_Click);
            // 
            // ckbAnulApeDIN
            // 
            this.ckbAnulApeDIN.AutoSize = true;
            this.ckbAnulApeDIN.Enabled = false;
            this.ckbAnulApeDIN.Location = new System.Drawing.Point(400, 352);
            this.ckbAnulApeDIN.Name = "ckbAnulApeDIN";
            this.ckbAnulApeDIN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ckbAnulApeDIN.Size = new System.Drawing.Size(133, 17);
            this.ckbAnulApeDIN.TabIndex = 8;
            this.ckbAnulApeDIN.Text = "ANULAR APELACIÓN";
            this.ckbAnulApeDIN.UseVisualStyleBackColor = true;
            // 
            // dgvListadoDIN
            // 
            this.dgvListadoDIN.AllowUserToAddRows = false;
            this.dgvListadoDIN.AllowUserToDeleteRows = false;
            this.dgvListadoDIN.AllowUserToResizeColumns = false;
            this.dgvListadoDIN.AllowUserToResizeRows = false;
            this.dgvListadoDIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvListadoDIN.AutoGenerateColumns = false;
            this.dgvListadoDIN.ColumnHeadersHeight = 35;
            this.dgvListadoDIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListadoDIN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIdTramApelacDataGridViewTextBoxColumn,
            this.sNumeroTramiteDataGridViewTextBoxColumn,
            this.sTramiteNombre,
            this.dFechaHoraAudDataGridViewTextBoxColumn,
            this.bApelacionDataGridViewCheckBoxColumn,
            this.bAnuladoDataGridViewCheckBoxColumn,
            this.sObservacionesINMDataGridViewTextBoxColumn,
            this.sObservacionesDGDataGridViewTextBoxColumn,
            this.nIdSesionDataGridViewTextBoxColumn});
            this.dgvListadoDIN.DataSource = this.bsApelarTramite;
            this.dgvListadoDIN.Location = new System.Drawing.Point(10, 411);
            this.dgvListadoDIN.Name = "dgvListadoDIN";
            this.dgvListadoDIN.ReadOnly = true;
            this.dgvListadoDIN.RowHeadersVisible = false;
            this.dgvListadoDIN.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvListadoDIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListadoDIN.Size = new System.Drawing.Size(531, 183);
            this.dgvListadoDIN.TabIndex = 7;
            this.dgvListadoDIN.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListadoDIN_RowEnter);
            // 
            // sIdTramApelacDataGridViewTextBoxColumn
            // 
            this.sIdTramApelacDataGridViewTextBoxColumn.DataPropertyName = "sIdTramApelac";
            this.sIdTramApelacDataGridViewTextBoxColumn.HeaderText = "Código";
            this.sIdTramApelacDataGridViewTextBoxColumn.Name = "sIdTramApelacDataGridViewTextBoxColumn";
            this.sIdTramApelacDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdTramApelacDataGridViewTextBoxColumn.Width = 45;
            // 
            // sNumeroTramiteDataGridViewTextBoxColumn
            // 
            this.sNumeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.HeaderText = "Número Trámite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.Name = "sNumeroTramiteDataGridViewTextBoxColumn";
            this.sNumeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.sNumeroTramiteDataGridViewTextBoxColumn.Width = 80;
            // 
            // sTramiteNombre
            // 
            this.sTramiteNombre.DataPropertyName = "sTramiteNombre";
            this.sTramiteNombre.HeaderText = "Nombre Trámite";
            this.sTramiteNombre.Name = "sTramiteNombre";
            this.sTramiteNombre.ReadOnly = true;
            this.sTramiteNombre.Width = 150;
            // 
            // dFechaHoraAudDataGridViewTextBoxColumn
            // 
            this.dFechaHoraAudDataGridViewTextBoxColumn.DataPropertyName = "dFechaHoraAud";
            this.dFechaHoraAudDataGridViewTextBoxColumn.HeaderText = "Fecha Hora Aud.";
            this.dFechaHoraAudDataGridViewTextBoxColumn.Name = "dFechaHoraAudDataGridViewTextBoxColumn";
            this.dFechaHoraAudDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bApelacionDataGridViewCheckBoxColumn
            // 
            this.bApelacionDataGridViewCheckBoxColumn.DataPropertyName = "bApelacion";
            this.bApelacionDataGridViewCheckBoxColumn.HeaderText = "Apelación APROBADA";
            this.bApelacionDataGridViewCheckBoxColumn.Name = "bApelacionDataGridViewCheckBoxColumn";
            this.bApelacionDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bApelacionDataGridViewCheckBoxColumn.Width = 70;
            // 
            // bAnuladoDataGridViewCheckBoxColumn
            // 
            this.bAnuladoDataGridViewCheckBoxColumn.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn.HeaderText = "Apelación ANULADA";
            this.bAnuladoDataGridViewCheckBoxColumn.Name = "bAnuladoDataGridViewCheckBoxColumn";
            this.bAnuladoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bAnuladoDataGridViewCheckBoxColumn.Width = 65;
            // 
            // sObservacionesINMDataGridViewTextBoxColumn
            // 
            this.sObservacionesINMDataGridViewTextBoxColumn.DataPropertyName = "sObservacionesINM";
            this.sObservacionesINMDataGridViewTextBoxColumn.HeaderText = "sObservacionesINM";
            this.sObservacionesINMDataGridViewTextBoxColumn.Name = "sObservacionesINMDataGridViewTextBoxColumn";
            this.sObservacionesINMDataGridViewTextBoxColumn.ReadOnly = true;
            this.sObservacionesINMDataGridViewTextBoxColumn.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn.Name = "sObservacionesDGDataGridViewTextBoxColumn";
            this.sObservacionesDGDataGridViewTextBoxColumn.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn.Visible = false;
            // 
            // nIdSesionDataGridViewTextBoxColumn
            // 
            this.nIdSesionDataGridViewTextBoxColumn.DataPropertyName = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn.HeaderText = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn.Name = "nIdSesionDataGridViewTextBoxColumn";
            this.nIdSesionDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdSesionDataGridViewTextBoxColumn.Visible = false;
            // 
            // bsApelarTramite
            // 
            this.bsApelarTramite.DataSource = typeof(Torbeto.Sim.Entidad.ApelacionTramite);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Nº Trámite:";
            // 
            // txtTramRegDIN
            // 
            this.txtTramRegDIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTramRegDIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTramRegDIN.Location = new System.Drawing.Point(97, 64);
            this.txtTramRegDIN.MaxLength = 11;
            this.txtTramRegDIN.Name = "txtTramRegDIN";
            this.txtTramRegDIN.Size = new System.Drawing.Size(112, 20);
            this.txtTramRegDIN.TabIndex = 3;
            this.txtTramRegDIN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTramRegDIN_MouseClick);
            // 
            // tabPageDG
            // 
            this.tabPageDG.Controls.Add(this.btnListarDG);
            this.tabPageDG.Controls.Add(this.labelTram10);
            this.tabPageDG.Controls.Add(this.chkDesApelDG);
            this.tabPageDG.Controls.Add(this.lblTramiteDG);
            this.tabPageDG.Controls.Add(this.btnLimpiarDG);
            this.tabPageDG.Controls.Add(this.label5);
            this.tabPageDG.Controls.Add(this.btnRegApelDG);
            this.tabPageDG.Controls.Add(this.btnSalirDG);
            this.tabPageDG.Controls.Add(this.txtTramBusDG);
            this.tabPageDG.Controls.Add(this.label3);
            this.tabPageDG.Controls.Add(this.label2);
            this.tabPageDG.Controls.Add(this.txtObservDINdg);
            this.tabPageDG.Controls.Add(this.dgvListadoDG);
            this.tabPageDG.Controls.Add(this.txtObservDGdg);
            this.tabPageDG.Controls.Add(this.label7);
            this.tabPageDG.Location = new System.Drawing.Point(4, 22);
            this.tabPageDG.Name = "tabPageDG";
            this.tabPageDG.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDG.Size = new System.Drawing.Size(551, 595);
            this.tabPageDG.TabIndex = 1;
            this.tabPageDG.Text = "DIR-SUP";
            this.tabPageDG.UseVisualStyleBackColor = true;
            // 
            // btnListarDG
            // 
            this.btnListarDG.Location = new System.Drawing.Point(158, 377);
            this.btnListarDG.Name = "btnListarDG";
            this.btnListarDG.Size = new System.Drawing.Size(75, 23);
            this.btnListarDG.TabIndex = 1;
            this.btnListarDG.Text = "LISTAR";
            this.btnListarDG.UseVisualStyleBackColor = true;
            this.btnListarDG.Click += new System.EventHandler(this.btnListarDG_Click);
            // 
            // labelTram10
            // 
            this.labelTram10.AutoSize = true;
            this.labelTram10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTram10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelTram10.Location = new System.Drawing.Point(153, 336);
            this.labelTram10.Name = "labelTram10";
            this.labelTram10.Size = new System.Drawing.Size(13, 17);
            this.labelTram10.TabIndex = 33;
            this.labelTram10.Text = ".";
            // 
            // chkDesApelDG
            // 
            this.chkDesApelDG.AutoSize = true;
            this.chkDesApelDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDesApelDG.Location = new System.Drawing.Point(343, 320);
            this.chkDesApelDG.Name = "chkDesApelDG";
            this.chkDesApelDG.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDesApelDG.Size = new System.Drawing.Size(141, 17);
            this.chkDesApelDG.TabIndex = 3;
            this.chkDesApelDG.Text = "APROBAR APELACIÓN";
            this.chkDesApelDG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDesApelDG.UseVisualStyleBackColor = true;
            // 
            // lblTramiteDG
            // 
            this.lblTramiteDG.AutoSize = true;
            this.lblTramiteDG.Location = new System.Drawing.Point(180, 383);
            this.lblTramiteDG.Name = "lblTramiteDG";
            this.lblTramiteDG.Size = new System.Drawing.Size(10, 13);
            this.lblTramiteDG.TabIndex = 31;
            this.lblTramiteDG.Text = ".";
            // 
            // btnLimpiarDG
            // 
            this.btnLimpiarDG.Location = new System.Drawing.Point(41, 331);
            this.btnLimpiarDG.Name = "btnLimpiarDG";
            this.btnLimpiarDG.Size = new System.Drawing.Size(75, 23);
            this.btnLimpiarDG.TabIndex = 30;
            this.btnLimpiarDG.Text = "LIMPIAR";
            this.btnLimpiarDG.UseVisualStyleBackColor = true;
            this.btnLimpiarDG.Click += new System.EventHandler(this.btnLimpiarDG_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(280, 384);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Buscar Trámite:";
            // 
            // btnRegApelDG
            // 
            this.btnRegApelDG.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnRegApelDG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegApelDG.Location = new System.Drawing.Point(343, 347);
            this.btnRegApelDG.Name = "btnRegApelDG";
            this.btnRegApelDG.Size = new System.Drawing.Size(144, 23);
            this.btnRegApelDG.TabIndex = 4;
            this.btnRegApelDG.Text = "GRABAR APELACIÓN";
            this.btnRegApelDG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegApelDG.UseVisualStyleBackColor = true;
            this.btnRegApelDG.Click += new System.EventHandler(this.btnRegApelDG_Click);
            // 
            // btnSalirDG
            // 
            this.btnSalirDG.Location = new System.Drawing.Point(41, 377);
            this.btnSalirDG.Name = "btnSalirDG";
            this.btnSalirDG.Size = new System.Drawing.Size(75, 23);
            this.btnSalirDG.TabIndex = 21;
            this.btnSalirDG.Text = "SALIR";
            this.btnSalirDG.UseVisualStyleBackColor = true;
            this.btnSalirDG.Click += new System.EventHandler(this.btnSalirDG_Click);
            // 
            // txtTramBusDG
            // 
            this.txtTramBusDG.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTramBusDG.Location = new System.Drawing.Point(363, 381);
            this.txtTramBusDG.MaxLength = 11;
            this.txtTramBusDG.Name = "txtTramBusDG";
            this.txtTramBusDG.Size = new System.Drawing.Size(112, 20);
            this.txtTramBusDG.TabIndex = 19;
            this.txtTramBusDG.TextChanged += new System.EventHandler(this.txtTramBusDG_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(278, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "OBSERVACIONES DIR-SUP";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "OBSERVACIONES - INMIGRACIÓN";
            // 
            // txtObservDINdg
            // 
            this.txtObservDINdg.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.txtObservDINdg.BackColor = System.Drawing.SystemColors.Info;
            this.txtObservDINdg.Location = new System.Drawing.Point(10, 82);
            this.txtObservDINdg.MaxLength = 500;
            this.txtObservDINdg.Multiline = true;
            this.txtObservDINdg.Name = "txtObservDINdg";
            this.txtObservDINdg.ReadOnly = true;
            this.txtObservDINdg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservDINdg.Size = new System.Drawing.Size(250, 230);
            this.txtObservDINdg.TabIndex = 16;
            // 
            // dgvListadoDG
            // 
            this.dgvListadoDG.AllowUserToAddRows = false;
            this.dgvListadoDG.AllowUserToDeleteRows = false;
            this.dgvListadoDG.AllowUserToResizeColumns = false;
            this.dgvListadoDG.AllowUserToResizeRows = false;
            this.dgvListadoDG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvListadoDG.AutoGenerateColumns = false;
            this.dgvListadoDG.ColumnHeadersHeight = 35;
            this.dgvListadoDG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListadoDG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIdTramApelacDataGridViewTextBoxColumn1,
            this.sNumeroTramiteDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dFechaHoraAudDataGridViewTextBoxColumn1,
            this.bApelacionDataGridViewCheckBoxColumn1,
            this.bAnuladoDataGridViewCheckBoxColumn1,
            this.sObservacionesINMDataGridViewTextBoxColumn1,
            this.sObservacionesDGDataGridViewTextBoxColumn1,
            this.nIdSesionDataGridViewTextBoxColumn1});
            this.dgvListadoDG.DataSource = this.bsApelarTramite;
            this.dgvListadoDG.Location = new System.Drawing.Point(10, 411);
            this.dgvListadoDG.MultiSelect = false;
            this.dgvListadoDG.Name = "dgvListadoDG";
            this.dgvListadoDG.ReadOnly = true;
            this.dgvListadoDG.RowHeadersVisible = false;
            this.dgvListadoDG.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvListadoDG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListadoDG.Size = new System.Drawing.Size(531, 183);
            this.dgvListadoDG.TabIndex = 13;
            this.dgvListadoDG.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListadoDG_RowEnter);
            // 
            // sIdTramApelacDataGridViewTextBoxColumn1
            // 
            this.sIdTramApelacDataGridViewTextBoxColumn1.DataPropertyName = "sIdTramApelac";
            this.sIdTramApelacDataGridViewTextBoxColumn1.HeaderText = "Código";
            this.sIdTramApelacDataGridViewTextBoxColumn1.Name = "sIdTramApelacDataGridViewTextBoxColumn1";
            this.sIdTramApelacDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sIdTramApelacDataGridViewTextBoxColumn1.Width = 45;
            // 
            // sNumeroTramiteDataGridViewTextBoxColumn1
            // 
            this.sNumeroTramiteDataGridViewTextBoxColumn1.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDataGridViewTextBoxColumn1.HeaderText = "Número Trámite";
            this.sNumeroTramiteDataGridViewTextBoxColumn1.Name = "sNumeroTramiteDataGridViewTextBoxColumn1";
            this.sNumeroTramiteDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sNumeroTramiteDataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "sTramiteNombre";
            this.dataGridViewTextBoxColumn1.HeaderText = "Nombre Trámite";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dFechaHoraAudDataGridViewTextBoxColumn1
            // 
            this.dFechaHoraAudDataGridViewTextBoxColumn1.DataPropertyName = "dFechaHoraAud";
            this.dFechaHoraAudDataGridViewTextBoxColumn1.HeaderText = "Fecha Hora Aud.";
            this.dFechaHoraAudDataGridViewTextBoxColumn1.Name = "dFechaHoraAudDataGridViewTextBoxColumn1";
            this.dFechaHoraAudDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bApelacionDataGridViewCheckBoxColumn1
            // 
            this.bApelacionDataGridViewCheckBoxColumn1.DataPropertyName = "bApelacion";
            this.bApelacionDataGridViewCheckBoxColumn1.HeaderText = "Apelación APROBADA";
            this.bApelacionDataGridViewCheckBoxColumn1.Name = "bApelacionDataGridViewCheckBoxColumn1";
            this.bApelacionDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.bApelacionDataGridViewCheckBoxColumn1.Width = 70;
            // 
            // bAnuladoDataGridViewCheckBoxColumn1
            // 
            this.bAnuladoDataGridViewCheckBoxColumn1.DataPropertyName = "bAnulado";
            this.bAnuladoDataGridViewCheckBoxColumn1.HeaderText = "Apelación ANULADA";
            this.bAnuladoDataGridViewCheckBoxColumn1.Name = "bAnuladoDataGridViewCheckBoxColumn1";
            this.bAnuladoDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.bAnuladoDataGridViewCheckBoxColumn1.Width = 65;
            // 
            // sObservacionesINMDataGridViewTextBoxColumn1
            // 
            this.sObservacionesINMDataGridViewTextBoxColumn1.DataPropertyName = "sObservacionesINM";
            this.sObservacionesINMDataGridViewTextBoxColumn1.HeaderText = "sObservacionesINM";
            this.sObservacionesINMDataGridViewTextBoxColumn1.Name = "sObservacionesINMDataGridViewTextBoxColumn1";
            this.sObservacionesINMDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sObservacionesINMDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sObservacionesDGDataGridViewTextBoxColumn1
            // 
            this.sObservacionesDGDataGridViewTextBoxColumn1.DataPropertyName = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn1.HeaderText = "sObservacionesDG";
            this.sObservacionesDGDataGridViewTextBoxColumn1.Name = "sObservacionesDGDataGridViewTextBoxColumn1";
            this.sObservacionesDGDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sObservacionesDGDataGridViewTextBoxColumn1.Visible = false;
            // 
            // nIdSesionDataGridViewTextBoxColumn1
            // 
            this.nIdSesionDataGridViewTextBoxColumn1.DataPropertyName = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn1.HeaderText = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn1.Name = "nIdSesionDataGridViewTextBoxColumn1";
            this.nIdSesionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nIdSesionDataGridViewTextBoxColumn1.Visible = false;
            // 
            // txtObservDGdg
            // 
            this.txtObservDGdg.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.txtObservDGdg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservDGdg.Location = new System.Drawing.Point(276, 82);
            this.txtObservDGdg.MaxLength = 500;
            this.txtObservDGdg.Multiline = true;
            this.txtObservDGdg.Name = "txtObservDGdg";
            this.txtObservDGdg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservDGdg.Size = new System.Drawing.Size(265, 230);
            this.txtObservDGdg.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(43, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(458, 53);
            this.label7.TabIndex = 25;
            this.label7.Text = "Registro de Apelación de trámites de Cambio Clase de Visa, Cambio Calidad Migrato" +
                "ria y Solicitud de Visa.\r\nSeleccione el trámite que desea grabar ó modificar.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmApelacionTramite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 629);
            this.Controls.Add(this.tabControlDINDG);
            this.MaximumSize = new System.Drawing.Size(572, 656);
            this.MinimumSize = new System.Drawing.Size(572, 656);
            this.Name = "FrmApelacionTramite";
            this.Text = "Apelación de Trámite";
            this.Load += new System.EventHandler(this.FrmApelacionTramite_Load);
            this.tabControlDINDG.ResumeLayout(false);
            this.tabPageDIN.ResumeLayout(false);
            this.tabPageDIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListadoDIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsApelarTramite)).EndInit();
            this.tabPageDG.ResumeLayout(false);
            this.tabPageDG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListadoDG)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlDINDG;
        private System.Windows.Forms.TabPage tabPageDIN;
        private System.Windows.Forms.TabPage tabPageDG;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTramRegDIN;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSalirDIN;
        private System.Windows.Forms.Button btnModifDIN;
        private System.Windows.Forms.Button btnRegDIN;
        private System.Windows.Forms.TextBox txtTramBusDIN;
        private System.Windows.Forms.Button btnListarDIN;
        private System.Windows.Forms.CheckBox ckbAnulApeDIN;
        private System.Windows.Forms.DataGridView dgvListadoDIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdTramApelacDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTramiteNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaHoraAudDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bApelacionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bAnuladoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionesINMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionesDGDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtObservDGdin;
        private System.Windows.Forms.TextBox txtObservDINdin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtObservDINdg;
        private System.Windows.Forms.DataGridView dgvListadoDG;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdTramApelacDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaHoraAudDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bApelacionDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bAnuladoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionesINMDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionesDGDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn1;
        /// <summary>
        /// Both grids start bound to this one source. Each handler replaces it with a list, after
        /// which the two grids no longer show the same data.
        /// </summary>
        private System.Windows.Forms.BindingSource bsApelarTramite;
        private System.Windows.Forms.TextBox txtTramBusDG;
        private System.Windows.Forms.Button btnRegApelDG;
        private System.Windows.Forms.Button btnSalirDG;
        private System.Windows.Forms.TextBox txtObservDGdg;
        private System.Windows.Forms.Button btnLimpiarDIN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnLimpiarDG;
        /// <summary>
        /// Holds the selected appeal's code as text on the immigration tab, or "." when nothing is
        /// selected. MODIFICAR parses it with Convert.ToInt32.
        /// </summary>
        private System.Windows.Forms.Label lblTramiteDIN;
        /// <summary>
        /// Plays the same role on the director tab, where GRABAR APELACIÓN parses it.
        /// </summary>
        private System.Windows.Forms.Label lblTramiteDG;
        private System.Windows.Forms.Button btnListarDG;
        /// <summary>
        /// Switches the immigration tab between register and modify mode. Its CheckedChanged
        /// handler enables the matching buttons.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbActualizarDIN;
        /// <summary>
        /// Carries the director's approval decision. It is set from the selected row and saved as
        /// bApelacion.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDesApelDG;
        /// <summary>
        /// Holds the selected row's procedure number on the director tab. GRABAR APELACIÓN looks
        /// the procedure up by it.
        /// </summary>
        private System.Windows.Forms.Label labelTram10;

        /// <summary>
        /// Saves changes to the appeal selected in the immigration grid. It guards on the
        /// selection, observations and number, then rechecks the procedure state. It rereads the
        /// appeal by code, refuses an approved one, writes observations and the annul flag, and
        /// reloads the list.
        /// </summary>
        private void btnModifDIN_Click(object sender, EventArgs e)
        {
            // This permission code is separate from REGISTRAR's, so an operator may hold one
            // without the other.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "MOD_AP_TR_INM", true, true))
            {
                // Verificación por si se olvida marcar trámite y presiona el botón 'selecionar'
                if (lblTramiteDIN.Text.Trim() == "" || lblTramiteDIN.Text.Trim() == ".")
                {
                    MessageBox.Show("ELIJA EL TRÁMITE A MODIFICAR, PRESIONE EL BOTON 'LISTAR'",
                                    "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (txtObservDINdin.Text.Trim() == "")
                {
                    MessageBox.Show("FALTA INGRESAR LAS OBSERVACIONES.", "Información",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Coloca cursor en que campo tiene que verifica
                    txtObservDINdin.Focus();
                    return;
                }

                // txtTramRegDIN is filled only by selecting a row while modify mode is on, so an
                // empty box here means no row was picked in that mode.
                if (txtTramRegDIN.Text.Trim() == "")
                {
                    MessageBox.Show("Seleccione en la Lista el Trámite a Modificar.", "Información",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Coloca cursor en que campo tiene que verifica
                    txtObservDINdin.Focus();
                    return;
                }

                TramiteInm tramite = new TramiteInm();
                tramite = Globales.ServicioRemoto.TramiteInmLeer(txtTramRegDIN.Text, false);
                // The same state rules as REGISTRAR apply, so an appeal cannot be changed once its
                // procedure is cancelled, approved or desisted.
                if (tramite.Cancelado || tramite.EstadoActual == "R")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está CANCELADO, NO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }


                if (tramite.EstadoActual == "A")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está APROBADO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }
                if (tramite.EstadoActual == "E")
                {
                    MessageBox.Show("El Nº de Trámite '" + txtTramRegDIN.Text + "' está DESISTIDO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }

                // verifica que no se haya apelado por el DG
                m_ApelTramListaDIN3 = Globales.ServicioRemoto.IndivApeladosDINDG(Convert.ToInt32(lblTramiteDIN.Text));

                // Verifica de la apelación tiene resolución
                if (m_ApelTramListaDIN3.bApelacion == true)
                {
                    MessageBox.Show("NO SE PUEDE ANULAR UNA APELACIÓN APROBADA POR DIRGEN", "Información",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The save works on the copy just reread by code, not on the grid row. That way
                // the bApelacion check above uses the service's current record rather than the row
                // as it was listed.
                if (MessageBox.Show("¿ Desea Modificar el Trámite '" + txtTramRegDIN.Text + "' con Código: ' " + lblTramiteDIN.Text + " '  ?", "Mensaje",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The annul flag is rewritten from the checkbox on every save, so saving with
                    // the box unchecked also clears an earlier annulment.
                    if (ckbAnulApeDIN.Checked == false)
                        m_ApelTramListaDIN3.bAnulado = false;
                    else if (ckbAnulApeDIN.Checked == true)
                        m_ApelTramListaDIN3.bAnulado = true;
                    // The immigration observations replace whatever the appeal held. The
                    // director's observations on the reread object are sent back unchanged.
                    m_ApelTramListaDIN3.sObservacionesINM = txtObservDINdin.Text.Trim();
                    // The immigration tab saves with mode 1 and the director tab with mode 3. The
                    // same entity goes through the same call for both.
                    Globales.ServicioRemoto.ModificarApelacionTramite(m_ApelTramListaDIN3, 1);

                    // After saving, the whole list is reloaded so the grid shows the stored annul
                    // flag. Any text in the search box is not reapplied.
                    dgvListadoDIN.DataSource = null;
                    m_ApelTramListaDIN = Globales.ServicioRemoto.ListRegApeladosDIN();
                    dgvListadoDIN.DataSource = m_ApelTramListaDIN;
                }
            }
        }

        /// <summary>
        /// Returns the immigration tab to an empty state without touching the mode checkbox. Modify
        /// mode therefore stays on with an empty grid until LISTAR is pressed.
        /// </summary>
        private void btnLimpiarDIN_Click(object sender, EventArgs e)
        {
            // The search text is cleared while the grid is still bound, so its change handler runs
            // before DataSource becomes null.
            txtTramBusDIN.Text = "";
            txtObservDINdin.Text = "";
            txtObservDGdin.Text = "";
            txtTramRegDIN.Text = "";
            dgvListadoDIN.DataSource = null;
            ckbAnulApeDIN.Checked = false;
            // Resetting the label to "." makes MODIFICAR refuse until a row is selected again.
            lblTramiteDIN.Text = ".";

            // Once these are null, the search handlers rely on the grid having no DataSource to
            // avoid touching them.
            m_ApelTramListaDIN = null;
            m_ApelTramListaDIN2 = null;
            m_ApelTramListaDIN3 = null;
            m_ApelTramListaDIN4 = null;
        }

        /// <summary>
        /// Closes the whole form, director tab included.
        /// </summary>
        private void btnSalirDIN_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces the full list that the search filters with a fresh one from the service. Text
        /// already in the search box is not reapplied until it changes.
        /// </summary>
        private void btnListarDIN_Click(object sender, EventArgs e)
        {
            dgvListadoDIN.DataSource = null;
            m_ApelTramListaDIN = Globales.ServicioRemoto.ListRegApeladosDIN();
            dgvListadoDIN.DataSource = m_ApelTramListaDIN;
        }

        /// <summary>
        /// Saves the director's decision on the selected appeal. It guards on the selection,
        /// rereads the appeal by code, refuses one annulled on the immigration tab and requires
        /// observations. It rechecks the procedure state by number, then writes observations and
        /// the approval flag and reloads the director list.
        /// </summary>
        private void btnRegApelDG_Click(object sender, EventArgs e)
        {
            // Needs MOD_AP_TR_DG, a permission separate from the immigration tab's actions.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "MOD_AP_TR_DG", true, true))
            {
                // Verificación por si se olvida marcar trámite y presiona el botón 'selecionar'
                if (lblTramiteDG.Text.Trim() == "" || lblTramiteDG.Text.Trim() == ".")
                {
                    MessageBox.Show("ELIJA EL TRÁMITE A GRABAR, PRESIONE EL BOTON 'LISTAR'",
                                    "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // verificar si la apelación no fue anulada por din
                m_ApelTramListaDG2 = Globales.ServicioRemoto.IndivApeladosDINDG(Convert.ToInt32(lblTramiteDG.Text));
                // An appeal annulled on the immigration tab is closed to the director tab, the
                // mirror of the approval lock there.
                if (m_ApelTramListaDG2.bAnulado == true)
                {
                    MessageBox.Show("NO SE PUEDE MODIFICAR UNA APELACIÓN ANULADA POR DIN ", "Información",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The director's observations must be filled in before saving.
                if (txtObservDGdg.Text == "")
                {
                    MessageBox.Show("FALTA INGRESAR LAS OBSERVACIONES", "Información",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Coloca cursor en que campo tiene que verifica
                    txtObservDGdg.Focus();
                    return;
                }

                TramiteInm tramite = new TramiteInm();
                // labelTram10 holds the procedure number of the selected row, while lblTramiteDG
                // holds the appeal code.
                tramite = Globales.ServicioRemoto.TramiteInmLeer(labelTram10.Text, false);
                // The procedure-state rules match the immigration tab's, so an appeal cannot be
                // resolved once its procedure is cancelled, approved or desisted.
                if (tramite.Cancelado || tramite.EstadoActual == "R")
                {
                    MessageBox.Show("El Nº de Trámite '" + labelTram10.Text + "' está CANCELADO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }


                if (tramite.EstadoActual == "A")
                {
                    MessageBox.Show("El Nº de Trámite '" + labelTram10.Text + "' está APROBADO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }


                if (tramite.EstadoActual == "E")
                {
                    MessageBox.Show("El Nº de Trámite '" + labelTram10.Text + "' está DESISTIDO,\nNO se puede registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtTramRegDIN.Text = "";
                    txtTramRegDIN.Focus();
                    return;
                }
                // Answering No writes nothing. The reread appeal stays in its field and is read
                // again on the next press.
                if (MessageBox.Show("¿ Desea GRABAR el Trámite ' " + labelTram10.Text + " ' con código ' " + lblTramiteDG.Text + " ' ?", "Mensaje",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The checkbox is set from the selected row and then may be changed by
                    // the user. Saving unchecked stores the appeal as not
                    // approved.
                    m_ApelTramListaDG2.sObservacionesDG = txtObservDGdg.Text.Trim();
                    if (chkDesApelDG.Checked == true)
                    {
                        m_ApelTramListaDG2.bApelacion = true;
                    }
                    else
                    {
                        m_ApelTramListaDG2.bApelacion = false;
                    }

                    // The refresh uses the director list, not the immigration list used in the
                    // other tab.
                    Globales.ServicioRemoto.ModificarApelacionTramite(m_ApelTramListaDG2, 3);

                    dgvListadoDG.DataSource = null;
                    m_ApelTramListaDG = Globales.ServicioRemoto.ListRegApeladosDIRGEN();
                    dgvListadoDG.DataSource = m_ApelTramListaDG;
                }
            }
        }

        private void btnModifDG_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the director list, which comes from a different service call than the immigration
        /// list, into the field the director search filters.
        /// </summary>
        private void btnListarDG_Click(object sender, EventArgs e)
        {
            dgvListadoDG.DataSource = null;
            m_ApelTramListaDG = Globales.ServicioRemoto.ListRegApeladosDIRGEN();
            dgvListadoDG.DataSource = m_ApelTramListaDG;
        }

        private void btnSalirDG_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the director tab to an empty state. The search box is cleared before unbinding,
        /// so its change handler runs while the list is still bound.
        /// </summary>
        private void btnLimpiarDG_Click(object sender, EventArgs e)
        {
            txtObservDINdg.Text = "";
            txtObservDGdg.Text = "";
           txtTramBusDG.Text = "";
            dgvListadoDG.DataSource = null;
            lblTramiteDG.Text = ".";

            m_ApelTramListaDG = null;
            m_ApelTramListaDG2 = null;
            m_ApelTramListaDG3 = null;

            // This clears the object used by the immigration tab's REGISTRAR, which is why that
            // handler rebuilds it when it is null.
            m_apelTramDG1 = null;
            chkDesApelDG.Checked = false;
            // This label is emptied rather than set to ".". GRABAR APELACIÓN refuses on the "."
            // code label before reading it, so an empty number is never looked up.
            labelTram10.Text = "";
        }

        //________________ carga valores por si llama a resolucion de apelacion para 
        //____________________ ver los valores q trajo de inmigracion
        private void FrmApelacionTramite_Load(object sender, EventArgs e)
        {
            
            // Mode 1 shows a read-only list of the appeals for one procedure number. Mode 0 picks
            // the tabs from permissions. Any other value keeps both tabs untouched.
            if (tipoVer == 1)
            {
                // Only the immigration tab remains, and all its inputs are hidden or made
                // read-only below, so this mode cannot register or change anything.
                tabControlDINDG.TabPages.Remove(tabPageDG);

                label6.Text = "TRÁMITES APELADOS";
                // label1 becomes a heading that carries the number because the number box itself
                // is hidden below.
                label1.Text = "Nº TRAMITE : " + snumtram;
                // In this mode the label holds the procedure number, not an appeal code as it does
                // elsewhere.
                lblTramiteDIN.Text = snumtram;
                txtObservDINdin.ReadOnly = true ;
                txtObservDGdin.ReadOnly = true ;
                txtTramRegDIN.ReadOnly = true ;

                txtTramRegDIN.Visible = false;
                btnLimpiarDIN.Visible = false;
                chkbActualizarDIN.Visible = false;
                lblTramiteDIN.Visible = false;
                btnModifDIN.Visible = false;
                ckbAnulApeDIN.Visible = false;
                txtTramBusDIN.Visible = false;
                label4.Visible = false;
                btnListarDIN.Visible = false;
                btnRegDIN.Visible = false;
                // All appeals for that one number are bound directly. The search box is hidden, so
                // this list is never filtered.
                m_ApelTramListaDIN4 = Globales.ServicioRemoto.ListTramRegApeladosDINDG(snumtram); 
                // Entering a row still runs the row handler. It fills the read-only observation
                // boxes from that appeal and replaces lblTramiteDIN with the appeal's code.
                dgvListadoDIN.DataSource = m_ApelTramListaDIN4;

            }
            else if (tipoVer == 0)
            {
                bool bDIN = false;
                bool bDG = false;
                
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APEL_AP_TR_INM", false, true))
                    {
                        bDIN = true;
                    } 
                    if(Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APEL_AP_TR_DG", false, true))
                    {
                        bDG = true;
                    }

                    // The three checks do not overlap: no permission removes both tabs, a single
                    // permission removes the other tab, and both permissions keep both tabs.
                    if (bDIN == false && bDG == false)
                    {
                        // With neither permission the tab control is left with no pages, so the
                        // form shows an empty tab control.
                        tabControlDINDG.TabPages.Remove(tabPageDIN);
                        tabControlDINDG.TabPages.Remove(tabPageDG);
                    } if (bDIN == true && bDG == false)
                    {
                        tabControlDINDG.TabPages.Remove(tabPageDG);
                    } if (bDIN == false)
                    {
                        if (bDG == true)
                        {
                            tabControlDINDG.TabPages.Remove(tabPageDIN);
                        }
                    }
                
            }
        } 

        /// <summary>
        /// Filters the immigration grid from the list held by the last LISTAR or save. For example,
        /// with listed numbers "AB123", "AB124" and "CD123", typing "123" shows the first and
        /// third, and "AB12" shows the first two. Clearing the box rebinds the whole list.
        /// </summary>
        private void txtTramBusDIN_TextChanged(object sender, EventArgs e)
        {
            // Until a list is bound there is nothing to filter. After LIMPIAR the lists are null,
            // and this return keeps FindAll from running on them.
            if (dgvListadoDIN.DataSource == null)
                return;
            else if (txtTramBusDIN.Text.Trim() != "")
            {
                MemberMatch<ApelacionTramite> buscarApelDIN = new MemberMatch<ApelacionTramite>();
                // The match is a "contains" test on the procedure number, and the box upper-cases
                // input, so a partial number shows every appeal containing it.
                buscarApelDIN.FindClasses.Add(new FindClass("sNumeroTramite", txtTramBusDIN.Text,
                                            TipoComparacion.CadenaContiene));
                // The filter always runs over the full list from the last LISTAR, not over the
                // previous result, so deleting characters widens the match again.
                m_ApelTramListaDIN2 = m_ApelTramListaDIN.FindAll(new Predicate<ApelacionTramite>(buscarApelDIN.Match));

                // The filtered result is kept in its own field, so the full list stays intact for
                // the next keystroke.
                dgvListadoDIN.DataSource = m_ApelTramListaDIN2;
            }
            else
                dgvListadoDIN.DataSource = m_ApelTramListaDIN;
        }

        /// <summary>
        /// Loads the entered row into the immigration tab's boxes. Rows come from whichever list is
        /// bound, filtered or full.
        /// </summary>
        private void dgvListadoDIN_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row on an empty grid does nothing.
            if (dgvListadoDIN.Rows.Count > 0 && dgvListadoDIN.Rows[e.RowIndex] != null)
            {

                // A row whose index, as text, equals the grid's Tag is not reloaded; any other row
                // entered clears the boxes and loads that appeal.
                if (e.RowIndex.ToString().Equals(dgvListadoDIN.Tag) == false)
                {
                    // This form never assigns the grid's Tag, so the comparison above is always
                    // false and every row entered is loaded. The boxes are cleared first so
                    // nothing from the previous row remains when a field is not copied.
                    txtObservDINdin.Text = "";
                    txtObservDGdin.Text = "";
                    txtTramRegDIN.Text = "";
                   
                    // Every list bound to this grid holds ApelacionTramite items, which this cast
                    // relies on.
                    ApelacionTramite sTramiteApel = (ApelacionTramite)dgvListadoDIN.Rows[e.RowIndex].DataBoundItem;
                    CargarDatosTramiteSeleccionadoDIN(sTramiteApel);
                }
            }

        }

        /// <summary>
        /// Copies both observation texts and the appeal code into the tab. For code 42 the label
        /// becomes "42", which MODIFICAR later turns back into 42 to reread the appeal.
        /// </summary>
        private void CargarDatosTramiteSeleccionadoDIN(ApelacionTramite sTramiteApel)
        {

            txtObservDINdin.Text = sTramiteApel.sObservacionesINM;
            txtObservDGdin.Text = sTramiteApel.sObservacionesDG;
            lblTramiteDIN.Text = sTramiteApel.sIdTramApelac.ToString();
            // The number is only copied in modify mode. In register mode the box stays as the
            // row-enter handler left it, empty.
            if (chkbActualizarDIN.Checked == true)
            {
                txtTramRegDIN.Text = sTramiteApel.sNumeroTramite;
                // The annul checkbox mirrors the stored flag, so saving without touching it keeps
                // the current value.
                ckbAnulApeDIN.Checked = sTramiteApel.bAnulado == true;

            }
        }

        /// <summary>
        /// Handles rows like the immigration grid but clears only the two observation boxes. The
        /// loader below overwrites both labels and the checkbox for every row.
        /// </summary>
        private void dgvListadoDG_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvListadoDG.Rows.Count > 0 && dgvListadoDG.Rows[e.RowIndex] != null)
            {

                if (e.RowIndex.ToString().Equals(dgvListadoDG.Tag) == false)
                {
                    txtObservDGdg.Text = "";
                    txtObservDINdg.Text = "";

                    ApelacionTramite sTramiteApel2 = (ApelacionTramite)dgvListadoDG.Rows[e.RowIndex].DataBoundItem;
                    CargarDatosTramiteSeleccionadoDG(sTramiteApel2);
                }
            }

        }

        /// <summary>
        /// Copies the appeal code, procedure number, both observation texts and the approval flag.
        /// GRABAR APELACIÓN reads the two labels and the checkbox set here.
        /// </summary>
        private void CargarDatosTramiteSeleccionadoDG(ApelacionTramite sTramiteApel2)
        {

            txtObservDINdg.Text = sTramiteApel2.sObservacionesINM;
            txtObservDGdg.Text = sTramiteApel2.sObservacionesDG;
            lblTramiteDG.Text = sTramiteApel2.sIdTramApelac.ToString();
            labelTram10.Text = sTramiteApel2.sNumeroTramite;
            chkDesApelDG.Checked = sTramiteApel2.bApelacion == true;
        }

        /// <summary>
        /// Applies the same contains filter as the immigration search, over the list held by the
        /// last director LISTAR or save. The result goes to m_ApelTramListaDG3 so the full list
        /// stays intact.
        /// </summary>
        private void txtTramBusDG_TextChanged(object sender, EventArgs e)
        {
            if (dgvListadoDG.DataSource == null)
                return;
            else if (txtTramBusDG.Text.Trim() != "")
            {
                MemberMatch<ApelacionTramite> buscarApelDG = new MemberMatch<ApelacionTramite>();
                buscarApelDG.FindClasses.Add(new FindClass("sNumeroTramite", txtTramBusDG.Text,
                                            TipoComparacion.CadenaContiene));
                m_ApelTramListaDG3 = m_ApelTramListaDG.FindAll(new Predicate<ApelacionTramite>(buscarApelDG.Match));

                dgvListadoDG.DataSource = m_ApelTramListaDG3;
            }
            else
                dgvListadoDG.DataSource = m_ApelTramListaDG;
        }

        /// <summary>
        /// Modify mode enables annul and MODIFICAR and locks the number box. Leaving it restores
        /// register mode.
        /// </summary>
        private void chkbActualizarDIN_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the annul box before listing keeps a check left from an earlier selection
            // from being saved. Entering a row sets it again from that row.
            if (chkbActualizarDIN.Checked == true)
            {
                ckbAnulApeDIN.Enabled = true;
                ckbAnulApeDIN.Checked = false ;
                btnModifDIN.Enabled = true;
                txtTramRegDIN.ReadOnly = true;
                btnRegDIN.Enabled = false;
                // Turning modify mode on loads the list so that a row can be picked. Turning it
                // off runs LIMPIAR, which empties the grid and nulls every list.
                this.btnListarDIN_Click(null, null);
            }
            if(chkbActualizarDIN.Checked==false)
            {
                ckbAnulApeDIN.Enabled = false;
                ckbAnulApeDIN.Checked = false;
                btnModifDIN.Enabled = false;
                txtTramRegDIN.ReadOnly = false;
                btnRegDIN.Enabled = true;
                // Leaving modify mode clears the number box, so a number copied from a row cannot
                // be registered as a new appeal.
                txtTramRegDIN.Text = "";
                this.btnLimpiarDIN_Click(null, null);
            }
        }

        /// <summary>
        /// In register mode, clicking the number box drops observations loaded from a previously
        /// selected row, so they are not sent with a new registration.
        /// </summary>
        private void txtTramRegDIN_MouseClick(object sender, MouseEventArgs e)
        {
            // In modify mode the click is ignored, since the box is read-only and its text belongs
            // to the selected appeal.
            if (chkbActualizarDIN.Checked == false )
            {
                txtObservDINdin.Text = "";
                txtObservDGdin.Text = "";
            }
            
        }

    }
}
