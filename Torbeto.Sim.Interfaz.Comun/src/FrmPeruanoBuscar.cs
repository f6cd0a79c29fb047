/*
 * A Windows Forms dialog for looking up records of type Peruano by document number, expedient or
 * names. The chosen panels are set up by IniciarListaDePanelesBusqueda, which the constructors and
 * asignarestadoreniec call. BusquedaRapida filters the full result list m_peruanoLista into
 * m_peruanoBusqueda and binds that list to ctlPeruanoDataGridView. Resultado later reads the
 * chosen record back by grid row index, so the grid and m_peruanoBusqueda must stay in the same
 * order. The row helpers fill the photo, detail labels and passport grid for one grid row, and
 * IniciarDatosConsulta and LimpiarDatosPersona reset them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPeruanoBuscar : Form
    {
        private Guid idPersonaValidarMovimiento;
        private Guid idPersonaValidarPersona;
        private string docDetalleValidar;
        /// <summary>
        /// Full set of records for the current query; BusquedaRapida filters from it and never
        /// modifies it, so clearing the quick-search text restores every row.
        /// </summary>
        private List<Peruano> m_peruanoLista;
        /// <summary>
        /// Filtered view currently bound to ctlPeruanoDataGridView; Resultado indexes into this
        /// list, not into m_peruanoLista.
        /// </summary>
        private List<Peruano> m_peruanoBusqueda;
        /// <summary>
        /// Passports of the row last shown by MostrarPasaportes, bound to
        /// ctlPasaportesDataGridView; LimpiarDatosPersona sets it back to null.
        /// </summary>
        private List<Pasaporte> m_pasaporteLista;
        private List<PeruanoTorbeto> m_peruanoTorbetoLista;
        private List<PeruanoTorbeto> m_peruanoTorbetoBusqueda;
        private PersonaOblevanPas m_personareniec;
        private PersonaOblevanPas m_personareniecTesting;
        private PersonaOblevanII person_Padre;
        private PersonaOblevanII person_Madre;
        private Peruano m_peruanoinsertar;
        private Persona m_personainsertar;
        private ImagenOblevan m_ImagenOblevan;
        private bool registrarda;
        private bool m_dnirenuncia;
        private string m_IdDependenciaLocal;
        private Color m_FormularioF001Color;
        private bool m_BusquedaAutoDNI;
        private bool m_BusquedaAutoPAS;
        private bool m_BusApeNomAuto;
        private bool m_BusOcrPredeterminado;
        private bool m_BusquedaAutoNombresOCR;
        private int m_CantidadDeSaltos;
        private bool m_conservarValorDniPasNuevo;
        private bool m_mostrarFotoPersona;
        private bool m_verMenuImprimir;
        private bool m_verMenuVerDatos;
        private bool m_verMenuModificar;
        private MachineReadablePassport.Mrp m_mrpDatosPersona;
        private SerialPort port;
        /// <summary>
        /// Static, so the same list is shared by every instance of this form rather than held per
        /// dialog.
        /// </summary>
        public static ArrayList listaCodAnterior;
        public int m_EstadoOblevan;
        private bool m_CerrarAutomaticamente;
        private bool m_migracionMostrarFotoYFirma;
        private bool m_OCRLimpiarCaracterNoValDNI;
        private bool m_OCRLimpiarCaracterNoValNombres;
        private int m_tipobusqueda;
        private bool esFormControlMenu;
        private int m_consultareniec;
        public bool m_menorreniec;
        private List<PersonaNoAutorizada> m_personaNoAuto;
        private bool bLlamadoDesdeArchivo;

        private int lnpasoreniec = 1;
        /// <summary>
        /// Flag set read by BusquedaRapida: the Apellido and Nombre bits are tested separately to
        /// decide which fields the quick-search text is matched against.
        /// </summary>
        private BuscarModo m_buscarModo = BuscarModo.Todo;
        private string m_modulo = "";
        private bool m_FormularioF001MostrarCodigoBarra = true;
        private string m_LinkDeBusqueda = "";
        private string m_OCRTipoLectora = "";
        private string m_OCRPuerto = "";
        private bool m_verMenuSeleccionar = true;
        private string cadenaSerialPort = "";
        private int m_tiposalida = 2;
        /// <summary>
        /// These initializers run during construction, before the constructor body and
        /// InitializeComponent; int.Parse throws if a parameter is missing or not numeric, so the
        /// form cannot be created without valid values.
        /// </summary>
        private int m_edad_mayoria = int.Parse(Globales.ParametroMaestro["MAYORIA_EDAD"]);
        private int m_tercera_edad = int.Parse(Globales.ParametroMaestro["TERCERA_EDAD"]);
        /// <summary>
        /// Read from the remote service each time a form is constructed, so building this dialog
        /// costs remote calls.
        /// </summary>
        public int m_MaximoRegistroBusqueda = int.Parse(Globales.ServicioRemoto.ParametroLeerUnParam("MAX_BUSQUEDA_PERSONAS"));
        public string SdniDefecto = Globales.ServicioRemoto.ParametroLeerUnParam("DNIDEFECTO");
        /// <summary>
        /// Captured once at construction from the service's clock, not the local machine, and not
        /// refreshed while the form stays open.
        /// </summary>
        private DateTime m_fecha_actual = Globales.ServicioRemoto.FechaActual();

        /// <summary>
        /// Designer-managed container and controls, created by InitializeComponent; the public ones
        /// can be reached and set by the code that opens the dialog.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private BindingSource personaBindingSource;
        public ComboBox ctlTipoDocumento;
        public Texto ctlNumeroDocumento;
        private Button cmdBuscarExpediente;
        private Button cmdBuscarDocumento;
        private Button cmdBuscarNombres;
        private Label lblNombre;
        private Label lblApellidoMaterno;
        private Label lblApellidoPaterno;
        private Label lblNumeroDocumento;
        private Label lblTipoDocumento;
        private Label lblNumeroExpediente;
        private Panel panel1;
        private Texto ctlBusquedaRapida;
        private ContextMenuStrip buscarContextMenuStrip;
        private ToolStripMenuItem buscarPorNombreToolStripMenuItem;
        private ToolStripMenuItem buscarPorApellidoToolStripMenuItem;
        private PictureBox cmdBusquedaRapida;
        private ContextMenuStrip personaContextMenuStrip;
        private ToolStripMenuItem buscarPorTodosToolStripMenuItem;
        private Button cmdAceptar;
        private Panel panel2;
        private Button cmdCancelar;
        private XPExplorerBar.Expando ctlExpandoDetalles;
        private Label lblApellidos;
        private Label lblFechaNacimiento;
        private ToolStripMenuItem seleccionarToolStripMenuItem;
        private CheckBox ctlAproximadoNombres;
        private CheckBox ctlAproximadoDocumento;
        private CheckBox ctlAproximadoExpediente;
        private Label lblCounter;
        private Label label2;
        private CheckBox ctlMostraImagenDetalles;
        private ToolStripMenuItem modificarToolStripMenuItem;
        private ToolStripMenuItem verLosDatosDeLaPersonaToolStripMenuItem;
        private CheckBox ctlLeerOCRB;
        public Timer timerCaptura;
        private Timer timerIngresoCaps;
        public Texto ctlApellidoPaterno;
        public Texto ctlApellidoMaterno;
        public Texto ctlNombre;
        private BindingSource pasaporteBindingSource;
        private SplitContainer splitContainer2;
        private DataGridView ctlPasaportesDataGridView;
        private Button cmdForzarBusqueda;
        private Label lblMadre;
        private Label lblPadre;
        private PictureBox ctlFoto;
        private ComboBox ctlComboSelBuscarNombres;
        private ComboBox ctlComboSelBuscarExpediente;
        private ToolStripSeparator toolStripMenuItem1;
        private Label label1;
        private Label label4;
        private Label lblSexo;
        private Label label5;
        private Label label6;
        private ToolStripMenuItem imprimirTramiteToolStripMenuItem;
        public Texto ctlNumeroExpediente;
        public ComboBox ctlComboSelBuscarDocumento;
        private Label lbldocper;
        private Label DocPer;
        private Panel panel3;
        public RadioButton optnombre;
        public RadioButton optexpediente;
        public RadioButton optdocumento;
        /// <summary>
        /// Bound to m_peruanoBusqueda by BusquedaRapida; its current row index is what Resultado
        /// uses to pick the record.
        /// </summary>
        public DataGridView ctlPeruanoDataGridView;
        private DataGridViewTextBoxColumn pasNumeroDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaExpiracionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaEmisionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaRevalidacionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaAnulacionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn consularDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn colectivoDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn fallaControlDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private PictureBox pictureBox1;
        private Label lblfechanacreniec;
        private Label lblnombrereniec;
        private Label lblmaternoreniec;
        private Label lblpaternoreniec;
        private Label label30;
        private Label label32;
        private Label label33;
        private Label label34;
        private Panel panel4;
        private Label label7;
        private Label lbldnireniec;
        private Button cmdcoincidencias;
        private CheckBox chkmenores2;
        private CheckBox chkmenores3;
        private Label label8;
        private Label lblsexoreniec;
        private PictureBox pictureBox3;
        public CheckBox chkmenores;
        private Label lblmulta;
        public PictureBox pictureBox2;
        private Label lblrestriccion;
        public CheckBox ckdatosreniec;
        private XPExplorerBar.Expando ctlExpandoBuscarDocumento;
        private XPExplorerBar.Expando ctlExpandoBuscarExpediente;
        private XPExplorerBar.TaskPane taskPane1;
        public XPExplorerBar.Expando ctlExpandoBuscarNombres;
        private Label label3;
        private DataGridViewCheckBoxColumn ConsOblevan;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn NumeroDoc;
        private DataGridViewTextBoxColumn NombreMadre;
        private DataGridViewTextBoxColumn NombrePadre;
        private DataGridViewTextBoxColumn apellidoPaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoMaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        /// <summary>
        /// MostrarDatosPersona reads this column by its name "sexoDataGridViewTextBoxColumn", so
        /// renaming it in the designer would break the sex label.
        /// </summary>
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idEstadoCivilDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idProfesionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisResidenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn IdTipoTramite;
        private DataGridViewTextBoxColumn NumeroTramite;
        private DataGridViewTextBoxColumn paisNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ProfesionDataGridViewTextBoxColumn;
        private Timer timertesting;

        /// <summary>
        /// Selected record, or null when the grid has no current row or the filtered list is empty.
        /// It assumes row index equals list position, which holds while the grid is bound directly
        /// to m_peruanoBusqueda as BusquedaRapida does; e.g. current row 2 returns
        /// m_peruanoBusqueda[2].
        /// </summary>
        public Peruano Resultado
        {
            get
            {
                if (ctlPeruanoDataGridView.CurrentRow != null && m_peruanoBusqueda != null && m_peruanoBusqueda.Count > 0)
                {
                    return m_peruanoBusqueda[ctlPeruanoDataGridView.CurrentRow.Index];
                }
                return null;
            }
        }

        public Color FormularioF001Color
        {
            get { return m_FormularioF001Color; }
            set { m_FormularioF001Color = value; }
        }

        public bool FormularioF001MostrarCodigoBarra
        {
            get { return m_FormularioF001MostrarCodigoBarra; }
            set { m_FormularioF001MostrarCodigoBarra = value; }
        }

        public string IdDependenciaLocal
        {
            get { return m_IdDependenciaLocal; }
            set { m_IdDependenciaLocal = value; }
        }

        public string LinkDeBusqueda
        {
            get { return m_LinkDeBusqueda; }
            // Switches the visible search mode and then stores the value; names:
            // "BuscarPorNombres" becomes code "1", "BuscarPorDocumento" "2", "BuscarPorExpediente"
            // "3". Any other string is stored without switching. Because the store comes last, the
            // getter still returns the previous value while IrABusqueda runs.
            set
            {
                switch (value)
                {
                    case "BuscarPorNombres":
                        IrABusqueda("1");
                        break;
                    case "BuscarPorExpediente":
                        IrABusqueda("3");
                        break;
                    case "BuscarPorDocumento":
                        IrABusqueda("2");
                        break;
                }
                m_LinkDeBusqueda = value;
            }
        }

        public bool BusquedaAutoDNI
        {
            get { return m_BusquedaAutoDNI; }
            set { m_BusquedaAutoDNI = value; }
        }

        public bool BusquedaAutoPAS
        {
            get { return m_BusquedaAutoPAS; }
            set { m_BusquedaAutoPAS = value; }
        }

        public bool BusApeNomAuto
        {
            get { return m_BusApeNomAuto; }
            set { m_BusApeNomAuto = value; }
        }

        public string OCRTipoLectora
        {
            get { return m_OCRTipoLectora; }
            set { m_OCRTipoLectora = value; }
        }

        public string OCRPuerto
        {
            get { return m_OCRPuerto; }
            set { m_OCRPuerto = value; }
        }

        public bool ConservarValorDniPasNuevo
        {
            get { return m_conservarValorDniPasNuevo; }
            set { m_conservarValorDniPasNuevo = value; }
        }

        public MachineReadablePassport.Mrp MrpDatosPersona
        {
            get { return m_mrpDatosPersona; }
            set { m_mrpDatosPersona = value; }
        }

        public bool CerrarAutomaticamente
        {
            get { return m_CerrarAutomaticamente; }
            set { m_CerrarAutomaticamente = value; }
        }

        public bool BusOcrPredeterminado
        {
            get { return m_BusOcrPredeterminado; }
            set { m_BusOcrPredeterminado = value; }
        }

        public bool BusquedaAutoNombresOCR
        {
            get { return m_BusquedaAutoNombresOCR; }
            set { m_BusquedaAutoNombresOCR = value; }
        }

        public bool MigracionMostrarFotoYFirma
        {
            get { return m_migracionMostrarFotoYFirma; }
            set { m_migracionMostrarFotoYFirma = value; }
        }

        public bool MostrarFotoPersona
        {
            get { return m_mostrarFotoPersona; }
            set { m_mostrarFotoPersona = value; }
        }

        public bool VerMenuSeleccionar
        {
            get { return m_verMenuSeleccionar; }
            set { m_verMenuSeleccionar = value; }
        }

        public bool VerMenuImprimir
        {
            get { return m_verMenuImprimir; }
            set { m_verMenuImprimir = value; }
        }

        public bool VerMenuVerDatos
        {
            get { return m_verMenuVerDatos; }
            set { m_verMenuVerDatos = value; }
        }

        public bool VerMenuModificar
        {
            get { return m_verMenuModificar; }
            set { m_verMenuModificar = value; }
        }

        public bool OCRLimpiarCaracterNoValDNI
        {
            get { return m_OCRLimpiarCaracterNoValDNI; }
            set { m_OCRLimpiarCaracterNoValDNI = value; }
        }

        public bool OCRLimpiarCaracterNoValNombres
        {
            get { return m_OCRLimpiarCaracterNoValNombres; }
            set { m_OCRLimpiarCaracterNoValNombres = value; }
        }

        public bool BLlamadoDesdeArchivo
        {
            get { return bLlamadoDesdeArchivo; }
            set { bLlamadoDesdeArchivo = value; }
        }

        /// <summary>
        /// Default construction shows only the document search panel (layout 0) and leaves
        /// m_consultareniec at 0.
        /// </summary>
        public FrmPeruanoBuscar()
        {
            InitializeComponent();
            m_consultareniec = 0;
            IniciarListaDePanelesBusqueda(0);
        }

        /// <summary>
        /// Both parameterised constructors use layout 1, which fills all three search selectors;
        /// this one also records the consultation flag.
        /// </summary>
        public FrmPeruanoBuscar(int xconsultareniec)
        {
            InitializeComponent();
            m_consultareniec = xconsultareniec;
            IniciarListaDePanelesBusqueda(1);
        }

        /// <summary>
        /// Same as the single-argument constructor, but also keeps the module name in m_modulo.
        /// </summary>
        public FrmPeruanoBuscar(int xconsultareniec, string modulo)
        {
            InitializeComponent();
            m_consultareniec = xconsultareniec;
            m_modulo = modulo;
            IniciarListaDePanelesBusqueda(1);
        }

        /// <summary>
        /// Records the consultation state and rebuilds the panels: a value of 0 selects layout 1
        /// (three-way selectors), any other value selects layout 0 (document only). The handlers
        /// attached by earlier layout calls stay attached, since the combos are refilled but never
        /// unsubscribed.
        /// </summary>
        public void asignarestadoreniec(int xconsultareniec, bool xmenorreniec)
        {
            m_consultareniec = xconsultareniec;
            m_menorreniec = xmenorreniec;
            if (m_consultareniec == 0)
            {
                IniciarListaDePanelesBusqueda(1);
                return;
            }
            IniciarListaDePanelesBusqueda(0);
        }

        /// <summary>
        /// IniciarVariables has an empty body, so the only effect here is keeping the given person
        /// for later use.
        /// </summary>
        public void IniciarConfiguracion(PersonaOblevanPas personareniec)
        {
            IniciarVariables();
            m_personareniec = personareniec;
        }

        public void CargarImagenOBLEVAN(ImagenOblevan ImagenOblevan)
        {
            m_ImagenOblevan = ImagenOblevan;
        }

        private void IniciarVariables()
        {
        }

        /// <summary>
        /// Rebuilds the filtered list from m_peruanoLista and rebinds the grid. With no loaded
        /// results it returns without touching the grid. Empty text yields a new copy of the full
        /// list, so m_peruanoLista is never aliased by the bound list. Otherwise each active mode
        /// bit adds "contains" criteria: with only Apellido set and text "ROS", two criteria test
        /// ApellidoPaterno and ApellidoMaterno. lblCounter is not updated here.
        /// </summary>
        public void BusquedaRapida()
        {
            if (m_peruanoLista == null)
            {
                return;
            }
            if (ctlBusquedaRapida.Text == "")
            {
                m_peruanoBusqueda = new List<Peruano>(m_peruanoLista);
            }
            else
            {
                MemberMatch<Peruano> coincidencia = new MemberMatch<Peruano>();
                if ((m_buscarModo & BuscarModo.Apellido) == BuscarModo.Apellido)
                {
                    coincidencia.FindClasses.Add(new FindClass("ApellidoPaterno", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                    coincidencia.FindClasses.Add(new FindClass("ApellidoMaterno", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                }
                if ((m_buscarModo & BuscarModo.Nombre) == BuscarModo.Nombre)
                {
                    coincidencia.FindClasses.Add(new FindClass("Nombre", ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                }
                // FindAll calls coincidencia.Match on every record and keeps those for which it
                // returns true, preserving the original order.
                m_peruanoBusqueda = m_peruanoLista.FindAll(coincidencia.Match);
            }
            ctlPeruanoDataGridView.DataSource = m_peruanoBusqueda;
        }

        /// <summary>
        /// Resets the dialog for a new query: drops both result lists, empties the grid by binding
        /// null, clears every search box, the photo and any MRZ data, then clears the detail labels
        /// and passport grid.
        /// </summary>
        public void IniciarDatosConsulta()
        {
            m_peruanoLista = null;
            m_peruanoBusqueda = null;
            ctlPeruanoDataGridView.DataSource = m_peruanoLista;
            lblCounter.Text = "0";
            ctlNumeroDocumento.Text = "";
            ctlNumeroExpediente.Text = "";
            ctlApellidoPaterno.Text = "";
            ctlApellidoMaterno.Text = "";
            ctlNombre.Text = "";
            ctlFoto.Image = null;
            MrpDatosPersona = null;
            LimpiarDatosPersona();
        }

        /// <summary>
        /// Layout 0 hides the expedient and name panels and leaves the document selector with a
        /// single entry. Layout 1 does not change panel visibility; it fills all three selectors
        /// with the same three entries, each preselecting its own panel (0 document, 1 expedient, 2
        /// names). SelectedIndex is set before subscribing, so this call's own new handler does not
        /// react to the initial selection. Each call adds the handler once more.
        /// </summary>
        private void IniciarListaDePanelesBusqueda(int opcion)
        {
            if (opcion == 0)
            {
                ctlExpandoBuscarExpediente.Visible = false;
                ctlExpandoBuscarNombres.Visible = false;
                ctlExpandoBuscarDocumento.Visible = true;
                ctlComboSelBuscarDocumento.Items.Clear();
                ctlComboSelBuscarDocumento.Items.Add("Buscar por Documento");
                ctlComboSelBuscarDocumento.SelectedIndex = 0;
                ctlComboSelBuscarDocumento.SelectedIndexChanged += ctlComboSelBuscar_SelectedIndexChanged;
                return;
            }
            ctlComboSelBuscarDocumento.Items.Clear();
            ctlComboSelBuscarDocumento.Items.Add("Buscar por Documento");
            ctlComboSelBuscarDocumento.Items.Add("Buscar por Expediente");
            ctlComboSelBuscarDocumento.Items.Add("Buscar por Nombres");
            ctlComboSelBuscarDocumento.SelectedIndex = 0;
            ctlComboSelBuscarDocumento.SelectedIndexChanged += ctlComboSelBuscar_SelectedIndexChanged;
            ctlComboSelBuscarExpediente.Items.Clear();
            ctlComboSelBuscarExpediente.Items.Add("Buscar por Documento");
            ctlComboSelBuscarExpediente.Items.Add("Buscar por Expediente");
            ctlComboSelBuscarExpediente.Items.Add("Buscar por Nombres");
            ctlComboSelBuscarExpediente.SelectedIndex = 1;
            ctlComboSelBuscarExpediente.SelectedIndexChanged += ctlComboSelBuscar_SelectedIndexChanged;
            ctlComboSelBuscarNombres.Items.Clear();
            ctlComboSelBuscarNombres.Items.Add("Buscar por Documento");
            ctlComboSelBuscarNombres.Items.Add("Buscar por Expediente");
            ctlComboSelBuscarNombres.Items.Add("Buscar por Nombres");
            ctlComboSelBuscarNombres.SelectedIndex = 2;
            ctlComboSelBuscarNombres.SelectedIndexChanged += ctlComboSelBuscar_SelectedIndexChanged;
        }

        /// <summary>
        /// Prepares the OCR reader according to m_OCRTipoLectora; any value other than "KEY" or
        /// "COM" leaves everything unchanged.
        /// </summary>
        private void InicializarLectorOCR()
        {
            switch (m_OCRTipoLectora)
            {
                case "KEY":
                    // Keyboard-wedge readers are polled through the two timers, both set to a 50
                    // ms tick.
                    timerCaptura.Interval = 50;
                    timerIngresoCaps.Interval = 50;
                    break;
                case "COM":
                    try
                    {
                        // Serial reader at 9600 baud, 8 data bits, no parity, one stop bit on the
                        // configured port name. The port is only configured and subscribed here,
                        // not opened, so port_DataReceived cannot fire until it is opened.
                        port = new SerialPort(m_OCRPuerto, 9600, Parity.None, 8, StopBits.One);
                        port.DataReceived += port_DataReceived;
                        port.RtsEnable = true;
                        port.DtrEnable = true;
                        if (port.IsOpen)
                        {
                            port.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        ctlLeerOCRB.Enabled = false;
                        SimException.LanzarError(ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it; the caller then reads the chosen
        /// record through Resultado. With no current row nothing happens and the dialog stays open.
        /// </summary>
        private void SeleccionarItem()
        {
            if (ctlPeruanoDataGridView.CurrentRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Reads the record from the row's DataBoundItem, so rowIndex must be a valid data row of
        /// the bound grid. The MemoryStream is left open because Image.FromStream needs its stream
        /// for the lifetime of the image. A record without photo bytes clears the picture box
        /// instead of keeping the previous photo.
        /// </summary>
        private void MostrarImagen(int rowIndex)
        {
            Peruano peruano = (Peruano)ctlPeruanoDataGridView.Rows[rowIndex].DataBoundItem;
            if (peruano.Foto != null)
            {
                Stream stream = new MemoryStream(peruano.Foto);
                ctlFoto.Image = Image.FromStream(stream);
                return;
            }
            ctlFoto.Image = null;
        }

        /// <summary>
        /// Fills the detail labels for one grid row. The three name parts must be non-null because
        /// Trim is called on each; e.g. "QUISPE", "MAMANI ", "JUAN" becomes "QUISPE MAMANI, JUAN".
        /// The birth date is shown in the current culture's short date format.
        /// </summary>
        private void MostrarDatosPersona(int rowIndex)
        {
            Peruano peruano = (Peruano)ctlPeruanoDataGridView.Rows[rowIndex].DataBoundItem;
            lblApellidos.Text = peruano.ApellidoPaterno.Trim() + " " + peruano.ApellidoMaterno.Trim() + ", " + peruano.Nombre.Trim();
            lblFechaNacimiento.Text = peruano.FechaNacimiento.Date.ToShortDateString();
            // Sex comes from the grid cell rather than the record: "M" shows Masculino and every
            // other value shows Femenino. A null cell value would throw on ToString.
            lblSexo.Text = ctlPeruanoDataGridView.Rows[rowIndex].Cells["sexoDataGridViewTextBoxColumn"].Value.ToString() == "M" ? "Masculino" : "Femenino";
            lblMadre.Text = peruano.NombreMadre;
            lblPadre.Text = peruano.NombrePadre;
            lbldocper.Text = peruano.NumeroDoc;
        }

        /// <summary>
        /// Calls the remote service once per call to fetch the passports of the row's person and
        /// binds them to the passport grid.
        /// </summary>
        private void MostrarPasaportes(int rowIndex)
        {
            try
            {
                Guid idPersona = ((Peruano)ctlPeruanoDataGridView.Rows[rowIndex].DataBoundItem).IdPersona;
                m_pasaporteLista = Globales.ServicioRemoto.PasaportePeruanoListarPasaportePorPersona(idPersona);
                ctlPasaportesDataGridView.DataSource = m_pasaporteLista;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        public void LimpiarImagen()
        {
            ctlFoto.Image = null;
        }

        /// <summary>
        /// Clears the detail labels and unbinds the passport grid. lbldocper is not among the
        /// labels cleared, so it keeps the last document number shown.
        /// </summary>
        public void LimpiarDatosPersona()
        {
            lblApellidos.Text = "";
            lblFechaNacimiento.Text = "";
            lblSexo.Text = "";
            lblMadre.Text = "";
            lblPadre.Text = "";
            m_pasaporteLista = null;
            ctlPasaportesDataGridView.DataSource = m_pasaporteLista;
        }
    }
}
