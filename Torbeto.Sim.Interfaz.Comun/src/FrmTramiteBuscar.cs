/*
 * Windows Forms search screen for procedures. It has three search panels: by document, by names
 * and by file number. The user switches between them through a combo box on each panel, and each
 * combo lists all three modes in the same order. IrABusqueda is the one place that decides which
 * panel is visible, records the current mode in m_LinkDeBusqueda and moves focus; both the
 * LinkDeBusqueda setter and the combo handler route into it. CargarPersonasxTramite reads a
 * procedure through the remote service and binds its people to bindingSourcePersona.
 * MostrarDatosBeneficiarios fills the beneficiary labels from a grid row, resolving codes through
 * the global master dictionaries. Constructors must run InitializeComponent before
 * IniciarListaDePanelesBusqueda, because the combos it fills are created by the designer code.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Dependencia = Torbeto.Sim.Entidad.Dependencia;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTramiteBuscar : Form
    {

        #region VARIABLES PARA VALIDAR PERSONAS - NO BORRAR
        /// <summary>
        /// Both start at their defaults, Guid.Empty and null, until something in the class assigns
        /// them.
        /// </summary>
        Guid idPersonaValidarPersona;
        String docDetalleValidar;
        #endregion

        #region DECLARACIÓN DE VARIABLES
        /// <summary>
        /// Fixed caption prefixes that already end in a colon and a space, so a value can be
        /// appended directly.
        /// </summary>
        private String FOjos = "Ojos: ";
        private String FCabello = "Cabellos: ";
        private String FEstatura = "Estatura: ";
        /// <summary>
        /// m_lstImagenes maps names to image bytes; m_Foto, m_Firma and m_huella are separate byte
        /// buffers, and all of them start null until loaded.
        /// </summary>
        Dictionary<string, byte[]> m_lstImagenes;
        byte[] m_Foto;
        byte[] m_Firma;
        byte[] m_huella;
        /// <summary>
        /// Holds the current search mode. IrABusqueda writes BuscarPorDocumento, BuscarPorNombres
        /// or BuscarPorExpediente here, and an empty string means no mode has been chosen yet.
        /// </summary>
        private string m_LinkDeBusqueda = "";
        private string m_fisonomia = "";
        /// <summary>
        /// Read from the remote parameter MAX_BUSQUEDA_PERSONAS when the form object is created,
        /// before the constructor body and InitializeComponent run. int.Parse throws if the
        /// parameter text is not a whole number, so creating the form fails in that case.
        /// </summary>
        public int m_MaximoRegistroBusqueda = int.Parse(Globales.ServicioRemoto.ParametroLeerUnParam("MAX_BUSQUEDA_PERSONAS"));

        /// <summary>
        /// Working fields with default values: i is 0, sTipoTramite2 is 0 and the strings are null
        /// until assigned.
        /// </summary>
        string sTramite;
        int sTipoTramite2;
        double i;
        string numB3;

        private DocumentoOficial m_DocumentoResolucion;
        private DocumentoOficial m_DocumentoOficios;
        /// <summary>
        /// m_Agregado and m_Garante share the Agregado type and start null.
        /// </summary>
        private Agregado m_Agregado;
        private Agregado m_Garante;
        private Prorroga m_prorroga;
        /// <summary>
        /// These collections and current-record objects start as empty instances, so code reading
        /// them before the first load gets an empty object rather than null.
        /// </summary>
        private List<MovMigra> m_movmigraLista = new List<MovMigra>();
        private EtapaTramiteInm m_etapatramiteInm = new EtapaTramiteInm();
        private TramiteInm m_tramiteActual = new TramiteInm();

        private Persona m_persona;
        private Extranjero m_extranjero;
        private Permiso m_permiso;
        private Tramite m_tramites;
        /// <summary>
        /// coltramite is what ResultadoTramite hands back to the caller; it starts as a new, empty
        /// TramiteInm.
        /// </summary>
        private TramiteInm coltramite = new TramiteInm();
        private List<TramiteInm> m_tramite = new List<TramiteInm>();
        private Reportes.RptTramite_Etapas VarReporteTramite;
        private string modulo = "";
        /// <summary>
        /// Reloaded by CargarPersonasxTramite, which sets it to null first, so it stays null if the
        /// service call throws.
        /// </summary>
        private List<Persona> colPersonas = new List<Persona>();
        #endregion

        #region DECLARACIÓN DE CONTROLES
        /// <summary>
        /// Control fields created and laid out by InitializeComponent. The ones declared public,
        /// such as cmdAceptar, the date fields and the three search expandos, can be reached by
        /// whatever code opens this form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.GroupBox grupoTramite;
        private System.Windows.Forms.Label ctlEstadoTramite;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label127;
        public Comun.MaskedTexto ctlFechaCaducidad;
        private System.Windows.Forms.Label label125;
        public Comun.MaskedTexto ctlFechaRDTramite;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.GroupBox grupoEtapas;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TabControl tabControlBuscarExpediente;
        private System.Windows.Forms.TabPage tabDatos;
        private System.Windows.Forms.TabPage tabBuscar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grupoListaEtapa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.Button cmdImprimirDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdImprimirTramite;
        private System.Windows.Forms.Button cmdPagoExoneracion;
        private System.Windows.Forms.CheckBox chkAutomatico;
        public Comun.MaskedTexto ctlFechaOficioTramite;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox grupoRepresentante;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grupoGarante;
        private System.Windows.Forms.Label label44;
        private Comun.MaskedTexto ctlFechaFinTramite;
        private Comun.MaskedTexto ctlFechaIniTramite;
        private System.Windows.Forms.Label ctlObservaciones;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private Comun.MaskedTexto ctlFechaIniPermiso;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label49;
        private Comun.MaskedTexto ctlFechaFinPermiso;
        private Comun.MaskedTexto ctlFechaIniEtapa;
        private Comun.MaskedTexto ctlFechaFinEtapa;
        private System.Windows.Forms.BindingSource bindingSourcePersona;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView gridtramite;
        private UserControls.Grid gridPersonas;
        private System.Windows.Forms.DataGridView GridEtapasTramiteInn;
        public XPExplorerBar.Expando ctlExpandoBuscarNombres;
        private System.Windows.Forms.Label lblApellidoPaterno;
        public Comun.Texto ctlApellidoPaterno;
        private System.Windows.Forms.Label lblApellidoMaterno;
        public Comun.Texto ctlApellidoMaterno;
        private System.Windows.Forms.Label lblNombre;
        public Comun.Texto ctlNombre;
        private System.Windows.Forms.ComboBox ctlComboSelBuscarNombres;
        private System.Windows.Forms.Button cmdBuscarNombres;
        private System.Windows.Forms.Label lblAprox;
        private System.Windows.Forms.CheckBox chkNombres;
        public XPExplorerBar.Expando ctlExpandoBuscarExpediente;
        private System.Windows.Forms.ComboBox ctlComboSelBuscarExpediente;
        private System.Windows.Forms.Label label7;
        public Comun.Texto ctlNumeroExpediente;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkAproxExpediente;
        private System.Windows.Forms.CheckBox chkEstaDependencia;

        private GroupBox grupoBeneficiario;
        private Label ctlCalidadMigratoria;
        private Label label4;
        private Button cmdBenFicha;
        private Label ctlEstCivilBen;

        private Label label46;
        private Label ctlEdadBen;
        private Label ctlFecNacBen;
        private Label ctlSexoBen;
        private Label ctlNacionalidadBen;
        private Label ctlApellidoPat;
        private Label ctlNombreBen;

        private Label label36;

        private Label label37;

        private Label label38;

        private Label label39;

        private Label label40;
        private Label label1;
        private Label label11;
        private Label label14;
        private Label label15;
        private Label label17;
        private Label label22;
        private Label label24;
        private Label label25;
        private Label label9;
        private BindingSource documentoBindingSource;
        private Label label28;
        private Button cmdBuscarExpendiente;
        private Button cmdLimpiar;
        public XPExplorerBar.Expando ctlExpandoBuscarDocumento;
        private Label lblNumeroDocumento;
        public Texto ctlNumeroDocumento;
        private Button cmdBuscarDocumento;
        private ComboBox ctlComboSelBuscarDocumento;
        private Label label6;
        public Combox ctlTipoDocumento;
        private CheckBox chkFiltroNumDoc;
        private BindingSource tramiteInmBindingSource;
        private BindingSource tramiteInmBindingSource1;
        private BindingSource etapaTramiteInmBindingSource;
        private DataGridViewTextBoxColumn apellidoPaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoMaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEstadoCivilDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn IdPersona;
        private CheckBox chkEstaDependenciaDoc;
        private Label label3;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaFinDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idAreaActualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteOrigenDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDepActualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idTramiteActualDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn desconectadoDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn gratuitoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nroDocSalidaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUltTipoEventoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocSalidaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaDocSalidaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn retenidoDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn completoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idUsrDigitaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idMotivoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idOrganizacionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn torbetoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idMovMigratorioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUltimaEtapaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaActualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUltimoEventoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nroDocGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn erradoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idMotivoCancelacionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nroDocRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDepOrigenDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn automaticoDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn importadoProvDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idUsrActualDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn canceladoDataGridViewCheckBoxColumn;
        private Button cmdSalir;
        private Label ctlApellidoMat;
        private Label label16;
        private Label ctlOperadorFinEtapa;
        private Label ctlOperadorIniEtapa;
        private Label ctlNombreEtapa;
        private Label ctlRepresentanteEtapa;
        private Label ctlObservacionesEtapa;
        private Label ctlEstadoEtapa;
        private Label ctlNumEtapa;
        private Label ctlRDTramite;
        private Label ctlEtapaTramite;
        private Label ctlProcesoTramite;
        private Label ctlOficioTramite;
        private Label ctlDepOrigenCod;
        private Label ctlDepActual;
        private Label ctlDepOrigen;
        private Label ctlDepActualCod;
        private Label ctlTipoEntidadTramite;
        private Label ctlExpePrevioTramite;
        private Label ctlDocSalidaTramite;
        private Label ctlEntidadTramite;
        private Label ctlNombrePrevioTramite;
        private Label ctlNumVez;
        private Label ctlEstadoEtapaTramite;
        private Label label18;
        private Label ctlNombreGarante;
        private Label ctlNacGarante;
        private Label ctlRucGarante;
        private Label ctlNumDocGarante;
        private Label label19;
        private Label ctlRucRepresentante;
        private Label cltNumDocRepresentante;
        private Label label29;
        private Label ctlNombreRepresentante;
        private Label ctlNacRepresentante;
        public Button cmdAceptar;
        private DataGridViewTextBoxColumn nombreEtapaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nombreGaranteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nombreEtapaAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nombreUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fechaHoraFinDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn loginUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrIniciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreRepresentanteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaHoraInicioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn loginUsrFinalizaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEtapaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private CheckBox chkCompleto;
        private Label lblLugarEntrega;
        private Label lblEntrega;
        #endregion



        #region METODOS CONTRUCTORES, PROPIEDADES y FUNCIONES

        /// <summary>
        /// Builds the controls and then fills the three selector combos, in that order because the
        /// combos exist only after InitializeComponent.
        /// </summary>
        public FrmTramiteBuscar()
        {
        
            InitializeComponent();
            this.IniciarListaDePanelesBusqueda();
        }


        /// <summary>
        /// Same setup as the default constructor, except that it first keeps num3 in numB3.
        /// </summary>
        public FrmTramiteBuscar(string num3)
        {
            numB3 = num3;

            InitializeComponent();

            this.IniciarListaDePanelesBusqueda();
        }

        /// <summary>
        /// Static, so one value is shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        public static string SNumeroTramite
        {
            get { return FrmTramiteBuscar.m_sNumeroTramite; }
            set { FrmTramiteBuscar.m_sNumeroTramite = value; }
        }

        /// <summary>
        /// Setting one of the three known mode names switches the visible panel through
        /// IrABusqueda. Any other string changes no panel but is still stored, so the getter
        /// returns it.
        /// </summary>
        public string LinkDeBusqueda {
            get { return m_LinkDeBusqueda; }
            set
            {
                switch (value)
                {
                    // Each mode name maps to the index string that IrABusqueda and the selector
                    // combos use: 0 document, 1 names, 2 file number.
                    case "BuscarPorDocumento": IrABusqueda("0"); break;
                    case "BuscarPorNombres": IrABusqueda("1"); break;
                    case "BuscarPorExpediente": IrABusqueda("2"); break;
                    default: break;
                }
                // For the three known names IrABusqueda has already written the same value; this
                // assignment is what records any other value.
                m_LinkDeBusqueda = value;
            }
        }

        /// <summary>
        /// Returns the coltramite reference; until something replaces it, that is the empty
        /// TramiteInm created with the field.
        /// </summary>
        public TramiteInm ResultadoTramite {
            get{return coltramite;}
        }
        
        /// <summary>
        /// Return is reported as unhandled, so it goes on to the focused control. Escape closes the
        /// form and then also returns false, like every other key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData;
            switch (key)
            {
                case System.Windows.Forms.Keys.Return:
                    return false;
                case System.Windows.Forms.Keys.Escape:
                    this.Close();
                    return false;

            }

            return false;
        }

        /// <summary>
        /// Every selector lists the same three modes in the same order, so an index always means
        /// the same mode on any panel. Each combo is preselected to its own panel's index before
        /// the handler is attached, so these first assignments do not fire
        /// ctlComboSelBuscar_SelectedIndexChanged.
        /// </summary>
        private void IniciarListaDePanelesBusqueda()
        {
            //Funncion del combobox para buscar por documento
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarDocumento.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarDocumento.SelectedIndex = 0;
            ctlComboSelBuscarDocumento.SelectedIndexChanged += new System.EventHandler(ctlComboSelBuscar_SelectedIndexChanged);

            //Funncion del combobox para buscar por nombres
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarNombres.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarNombres.SelectedIndex = 1;
            ctlComboSelBuscarNombres.SelectedIndexChanged += new System.EventHandler(ctlComboSelBuscar_SelectedIndexChanged);

            //Funncion del combobox para buscar por expediente
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR DOCUMENTO");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR NOMBRES");
            ctlComboSelBuscarExpediente.Items.Add("BUSCAR POR EXPEDIENTE");
            ctlComboSelBuscarExpediente.SelectedIndex = 2;
            ctlComboSelBuscarExpediente.SelectedIndexChanged += new System.EventHandler(ctlComboSelBuscar_SelectedIndexChanged);
        }

       
        /// <summary>
        /// Shared handler for the three selector combos. It parses the combo's Tag as an integer
        /// and compares it with the chosen index. When they match, the user picked the panel
        /// already shown, so only the focus moves to that panel's first field. Otherwise
        /// IrABusqueda switches panels; for example, choosing index 1 in a combo whose Tag is not 1
        /// calls IrABusqueda("1").
        /// </summary>
        private void ctlComboSelBuscar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox control = (ComboBox)sender;
            // An index of -1 or above 2 matches no case, so the handler does nothing.
            switch (control.SelectedIndex)
            {
                case 0:
                    if (control.SelectedIndex == int.Parse(control.Tag.ToString()))
                        ctlNumeroDocumento.Focus();
                    else
                        IrABusqueda(System.Convert.ToString(control.SelectedIndex));
                    break;

                case 1:
                    if (control.SelectedIndex == int.Parse(control.Tag.ToString()))
                        ctlApellidoPaterno.Focus();
                    else
                        IrABusqueda(System.Convert.ToString(control.SelectedIndex));
                    break;

                case 2:
                    if (control.SelectedIndex == int.Parse(control.Tag.ToString()))
                        ctlNumeroExpediente.Focus();
                    else
                        IrABusqueda(System.Convert.ToString(control.SelectedIndex));
                    break;

            }
        }

        /// <summary>
        /// Central panel switch. Visibility is set from the option before the switch runs. For "0",
        /// "1" or "2" exactly one expando is shown. Any other non-null string hides all three and
        /// leaves the mode and focus unchanged, and null does nothing at all.
        /// </summary>
        private void IrABusqueda(string opcion)
        {
            if (opcion != null)
            {
                ctlExpandoBuscarDocumento.Visible = opcion == "0";
                ctlExpandoBuscarNombres.Visible = opcion == "1";
                ctlExpandoBuscarExpediente.Visible = opcion == "2";

                switch (opcion)
                {
                    case "0":
                        // The selector on the newly shown panel is reset to its own index, because
                        // the user may have left it on another mode earlier. If the index really
                        // changes, SelectedIndexChanged fires again; that pass either only moves
                        // focus or calls back here, where the index is already set, so it raises
                        // no further event and the switch ends.
                        ctlComboSelBuscarDocumento.SelectedIndex = 0;
                        m_LinkDeBusqueda = "BuscarPorDocumento";
                        ctlNumeroDocumento.Focus();
                        break;

                    case "1":
                        // Same reset for the names panel's selector, so it shows its own mode when
                        // the panel appears.
                        ctlComboSelBuscarNombres.SelectedIndex = 1;
                        m_LinkDeBusqueda = "BuscarPorNombres";
                        ctlApellidoPaterno.Focus();
                        break;

                    case "2":
                        // Same reset for the file number panel's selector.
                        ctlComboSelBuscarExpediente.SelectedIndex = 2;
                        m_LinkDeBusqueda = "BuscarPorExpediente";
                        ctlNumeroExpediente.Focus();
                        break;
                }
            }
        }

        #endregion
        
        #region Mostrar Ficha y Detalle
        /// <summary>
        /// Fills the beneficiary labels from the person bound to the given grid row. rowIndex must
        /// be a valid row of gridPersonas, and the row's DataBoundItem is cast to Persona. If that
        /// item is null, the method returns with the labels left as LimpiarDatosBeneficiario
        /// cleared them.
        /// </summary>
        private void MostrarDatosBeneficiarios(int rowIndex)
        {
            this.LimpiarDatosBeneficiario();
            m_persona = (Persona)gridPersonas.Rows[rowIndex].DataBoundItem;

            if (m_persona == null) return;

            string wNombre = m_persona.Nombre;
            ctlNombreBen.Text = wNombre;
            string wApePat = m_persona.ApellidoPaterno;
            ctlApellidoPat.Text = wApePat;
            string wApeMat = m_persona.ApellidoMaterno;
            ctlApellidoMat.Text = wApeMat;
            // Shown as the trimmed code, " - ", then the nationality text looked up in
            // Globales.PaisMaestro; the calidad line below is built the same way from
            // CalidadMigratoriaMaestro.
            string wNacionalidad = m_persona.IdPaisNacionalidad.Trim() + " - " + Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
            ctlNacionalidadBen.Text = wNacionalidad;
            string wCalidad = m_persona.IdCalidad + " - " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;
            ctlCalidadMigratoria.Text = wCalidad;
            // Only the date part is shown, in the current culture's short date format.
            ctlFecNacBen.Text = (m_persona.FechaNacimiento.Date).ToShortDateString();

            DateTime wFecNac;
            // Age is measured against the date returned by the remote service, not the local
            // machine's clock.
            DateTime wFechaActual = Globales.ServicioRemoto.FechaActual().Date;
            // The label text is parsed back under the same culture it was formatted with. If
            // parsing fails, the age label keeps whatever LimpiarDatosBeneficiario left there.
            if (DateTime.TryParse(ctlFecNacBen.Text, out wFecNac))
            {
                int wEdad = Funciones.CalcularEdad(wFecNac, wFechaActual);
                // A result of 0 or below is shown as 0 years instead of the computed number.
                if (wEdad > 0)
                    ctlEdadBen.Text = "(" + wEdad.ToString() + " años )";
                else
                    ctlEdadBen.Text = "( 0 años )";
            }

            // Padding with 15 spaces guarantees at least 15 characters, so Substring(0, 10) cannot
            // run past the end. A 6-letter description becomes those 6 letters plus 4 spaces, and
            // one longer than 10 characters is cut to its first 10.
            string wEstadoCivil = Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].Descripcion + "               ";
            ctlEstCivilBen.Text = wEstadoCivil.Substring(0, 10);

            // Exact, case-sensitive match: only "M" and "F" produce text, while lowercase, null or
            // any other code leaves the label empty.
            ctlSexoBen.Text = m_persona.Sexo  == "M" ? "MASCULINO" : m_persona.Sexo == "F" ? "FEMENINO" : "";
        }
        #endregion

        #region Eventos y Funciones

        /// <summary>
        /// Loads the procedure with the given number and binds its people. Types CAMCONVISA,
        /// CERTVISA, SOL_VISA and CAMCLAVISA use PersonaListarPorNroTramiteInmigracion; every other
        /// type uses PersonaListarPorNroTramiteInmig.
        /// </summary>
        private void CargarPersonasxTramite(string numTram)
        {
            try
            {
                m_tramites = Globales.ServicioRemoto.TramiteLeer(numTram);
                // Cleared before the lookup so a failed call cannot leave the previous procedure's
                // people in colPersonas.
                colPersonas = null;
                if (m_tramites.IdTipoTramite == (int)TipoTramiteIMN.CAMCONVISA ||
                    m_tramites.IdTipoTramite == (int)TipoTramiteIMN.CERTVISA ||
                    m_tramites.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA ||
                    m_tramites.IdTipoTramite == (int)TipoTramiteIMN.CAMCLAVISA)
                {
                    colPersonas = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmigracion(numTram);
                }
                else
                {
                    colPersonas = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(numTram);
                }

                // Rebinding happens only after both service calls succeed, so on failure the bound
                // controls keep showing the previous list.
                bindingSourcePersona.DataSource = colPersonas;

            }

            catch (Exception ex)
            {
                // Any exception raised in the block is handed to SimException.LanzarError. At that
                // point m_tramites may already hold the new procedure while colPersonas is null.
                SimException.LanzarError(ex);
            }
        }
        #endregion


    }
}
