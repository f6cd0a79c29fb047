/*
 * Offers four searches for landing card requests: by document, date range, request number and
 * names. Each one first calls LimpiarObjetos so nothing cached from an earlier selection survives,
 * then validates its input and reads a count from its Ejecutar method. A count of zero shows a
 * message, a negative count closes the form when m_CerrarAutomaticamente is set, and any other
 * count goes into ctlCantPersonas. Entering a row of dgvTramiteLanding copies its person id and
 * request number onto the form and passes the bound TramiteLandingCard to LlenarDetalleTripulante.
 * Clicking one of two action columns either shows the request's stored PDF, first registering an
 * attachment as a stored document when none exists, or opens FrmSubSanacionAlertas for a request
 * that is still open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun.XPExplorerBar;



namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmLandingCardBuscar : Form
    {
        /// <summary>
        /// Read by every search handler: when set, a negative count from a search closes the form
        /// instead of being shown. The date search returns -1 after reporting an exception.
        /// </summary>
        private bool m_CerrarAutomaticamente;
        private TramiteInm m_tramite;
        private Persona m_persona;
        private string m_idTramite;

        private Entidad.TramiteTripulante TripulantePacificoRQ;
        
        private TramiteInm m_tramiteInm = null;
        private List<EtapaTramiteInm> m_listaEtapaTramite = null;
        private EtapaTramiteInm etapaActual;
        private EtapaTramiteInm m_etapaActual = null;
        private int m_tipoTramite = 114;
        private TramiteInm tramiteInm = null;
        private int tipoTramite = 0;
        private TipoTramiteIMN tipoTramiteInm;
        bool MuestraMensaje = true;
        TramiteInm tramiteInmActual = null;
        /// <summary>
        /// State filter passed to the date-range search; it starts as "P" and is sent as given.
        /// </summary>
        String sEstados = "P";
        /// <summary>
        /// Type value sent with every date-range query, initialised to 2.
        /// </summary>
        private int xTipo = 2;
        /// <summary>
        /// Alert, attachment and correction lists. LimpiarObjetos replaces all four with new
        /// instances on every search, and the column 7 action reassigns ListarDocReq2 with the
        /// service's attachment list.
        /// </summary>
        private List<AlertaTramite> ListEnt = new List<AlertaTramite>();
        private List<DocumentoAdjunto> ListarDocReq = new List<DocumentoAdjunto>();
        private List<DocumentoAdjunto> ListarDocReq2 = new List<DocumentoAdjunto>();
        private List<DocumentoSubsanar> ListarDocPrincipal = new List<DocumentoSubsanar>();
        private byte[] xFoto;
        /// <summary>
        /// Starts as a fresh random Guid, so it is never Guid.Empty before a row is entered;
        /// dgvTramiteLanding_RowEnter overwrites it with the selected request's person id.
        /// </summary>
        private Guid uidRepresentante = Guid.NewGuid();
        private String sNumeroTramitePa = "";

        string sIdDependencia = "";
        /// <summary>
        /// Read from the remote service once per form instance. Field initialisers run before the
        /// constructor body, so if this call throws, construction stops before InitializeComponent.
        /// </summary>
        private DateTime dFechaActual = Globales.ServicioRemoto.FechaActual();

        private System.ComponentModel.IContainer components;
        private TabControl tbLandingCard;
        private TabPage tpListaLanding;
        private TabPage tpAutoLanding;
        private SplitContainer splitContainer1;
        public TaskPane taskPane1;
        private Expando ctlExpandoBuscarNombres;
        private Button cmdBuscarNombres;
        private Expando ctlExpandoBuscarDocumento;
        private Button cmdBuscarDocumento;
        private ComboBox ctlTipoDocumento;
        public Texto ctlNumeroDocumento;
        private Expando ctlExpandoBuscarTramite;
        private Button cmdBuscarPorTramite;
        public Texto ctlTramiteBuscar;
        private Label ctlCantTramites;
        private Label label2;
        private DataGridView dgvTripulanteLanding;
        private Label ctlCantPersonas;
        private Label lblConcepto;
        private DataGridView dgvTramiteLanding;
        private Panel panel2;
        private Button cmdCancelar;
        private Panel panel1;
        private ToolTip toolTip1;
        private Label label3;
        private Label label5;
        private Expando ctlExpandoDetalles;
        private Label label7;
        private Label label1;
        private Label label4;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox txtDescripcionAgencia;
        private TextBox txtDescripcionNave;
        private TextBox txtPuertoProc;
        private TextBox txtPuertoArribo;
        private TextBox txtFechaArribo;
        private TextBox txtCantidadLc;
        private TextBox txtBandera;
        private Label lblNombreAgencia;
        public Texto txtNombreAgencia;
        public Button cmdAceptar;
        private GroupBox groupBox1;
        private Label label12;
        private Label label21;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label14;
        private Label label15;
        private Label label39;
        private Label lblAutoEdad;
        private Label lblAutoPaterno;
        private Label lblAutoDocNumero;
        private Label lblAutoTipoDoc;
        private Label lblAutoMaterno;
        private Label lblAutoNombre;
        private Label lblFechaNac;
        private Label label46;
        private Label lblAutoSexo;
        private Label lblAutoNacionalidad;
        private GroupBox groupBox6;
        private Label lblAutoBandera;
        private Label lblAutoNave;
        private Label lblAutoNombreAgencia;
        private Label label57;
        private Label label64;
        private Label label65;
        private Label lblAutoEmail;
        private GroupBox gbxAlertas;
        private Label label23;
        private GroupBox gbxDocumentos;
        private Button btnVerificarAlertas;
        private Label label24;
        private Label label11;
        private Label label13;
        private GroupBox grupoDatosExp;
        private MaskedTexto ctlFechaFinTramite;
        private MaskedTexto ctlFechaInicioTramite;
        private Texto ctlDepActual;
        public Texto ctlCodDepActual;
        private Label label25;
        private Label label26;
        private Texto ctlDepOrigen;
        public Texto ctlCodDepOrigen;
        private Texto ctlTramite;
        private Label label31;
        private Label label37;
        private GroupBox grupoEtapa;
        public Texto EtapaEstado;
        private Button cmdRegistrarEtapa;
        private Button cmdAprobarEtapa;
        private PictureBox PicEstado;
        private Button cmdCerrar;
        private Button cmdDenegar;
        private Label label32;
        private Button btnImprimirCedulaAlerta;
        private Label label36;
        private Label lblCabeceraBio;
        private GroupBox gbxBiometria;
        private Label label41;
        private Button btnCapturaBiometria;
        private Label label44;
        private Label label43;
        private Label lblCantImag;
        private PictureBox ctlFoto;
        private Label label48;
        private Expando ctlExpandoBuscarFecha;
        private Button cmdBuscarFechas;
        private Label label49;
        private Label label50;
        private DateTimePicker dtpFechaInicio;
        private DateTimePicker dtpFechaFin;
        private RadioButton rdbEstadoPendiente;
        private RadioButton rdbEstadoFinalizado;
        private RadioButton rdbEstadoTodos;
        private Label label51;
        private GroupBox grpEstado;
        public Texto ctlEstadoExpe;
        private DataGridView dgvAlertas;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn sNumeroTram;
        private DataGridViewTextBoxColumn sNombreAlerta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewImageColumn Column5;
        private Button btnValidarDocumentos;
        private DataGridView dgvDocumentos;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewLinkColumn Column6;
        private DataGridViewCheckBoxColumn dgvbValidado;
        private DataGridViewCheckBoxColumn Column11;
        private DataGridViewImageColumn Column9;
        private Button btnRegistrarValiDoc;
        private Button btnImprimir;
        private Button btnDescargarTramite;
        private Button btnDescargarTripu;
        private TabPage tpPagoLanding;
        private Interfaz.Inm.UserControls.UserPagos userPagos1;
        private Interfaz.Comun.UserControls.Grid gridPagos;
        private Label label28;
        private DataGridViewTextBoxColumn uidPersona;
        private DataGridViewTextBoxColumn sNumeroTramite;
        private DataGridViewTextBoxColumn sDescripcionTipoTramite;
        private DataGridViewTextBoxColumn sEstadoActualDescripcion;
        private DataGridViewTextBoxColumn sEstadoSolicitud;
        private DataGridViewTextBoxColumn dFechaRegistro;
        private DataGridViewTextBoxColumn dFechaAprobacion;
        private DataGridViewLinkColumn Column7;
        private DataGridViewImageColumn Column12;
        private DataGridViewTextBoxColumn sNumeroTramiteHijo;
        private DataGridViewTextBoxColumn sPaterno;
        private DataGridViewTextBoxColumn sMaterno;
        private DataGridViewTextBoxColumn sNombre;
        private DataGridViewTextBoxColumn sNacionalidad;
        private DataGridViewTextBoxColumn sBiometria;
        private DataGridViewTextBoxColumn sEstadoActualDescripcio;
        private DataGridViewImageColumn Column2;
        private DataGridViewImageColumn Column1;
        private DataGridViewImageColumn Column3;
        private CheckBox ctlAproximadoNombres;





        public FrmLandingCardBuscar()
        {
            // InitializeComponent must run first because the focus call and every later handler
            // touch designer-created controls. CargarDependencia then caches the dependency id
            // before any search can run.
            InitializeComponent();
            ctlTramiteBuscar.Focus();
            CargarDependencia();
        }

        //   Cargar Dependencia del Funcionario Logeado
        private void CargarDependencia()
        {
            // Looks up the configured dependency in the master table and keeps its trimmed id; the
            // date search sends it as its first filter argument.
            sIdDependencia = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim();
        }
        /// <summary>
        /// Selecting index 0 gives the document-type combo a value, which cmdBuscarDocumento_Click
        /// cuts to its first three characters. LimpiarObjetos then starts the form with no cached
        /// request and the placeholder photo.
        /// </summary>
        private void FrmPersonaBuscar_Load(object sender, EventArgs e)
        {
            ctlNumeroDocumento.Focus();
            ctlTipoDocumento.SelectedIndex = 0;
            LimpiarObjetos();
        }

        /// <summary>
        /// Resets everything tied to a previously selected request. Entity references go to null,
        /// and the four lists are replaced with new empty instances rather than cleared, so any
        /// list handed out earlier keeps its contents. Every search handler calls this first, so
        /// details from the last selection never mix with new results.
        /// </summary>
        public void LimpiarObjetos()
        {
            m_tramite = null;
            m_persona = null;
            TripulantePacificoRQ = null;
            m_tramiteInm = null;
            m_listaEtapaTramite = null;
            etapaActual = null;
            m_etapaActual = null;
            tramiteInm = null;
            tramiteInmActual = null;
            ListEnt = new List<AlertaTramite>();
            ListarDocReq = new List<DocumentoAdjunto>();
            ListarDocReq2 = new List<DocumentoAdjunto>();
            ListarDocPrincipal = new List<DocumentoSubsanar>();
            // The payments control keeps its own state, so it is reset separately, together with
            // the photo box and the image count label.
            userPagos1.InicializarVariablesPagos();
            ctlFoto.Image = Interfaz.Inm.Properties.Resources.no_foto;
            lblCantImag.Text = "";
        }

        private void cmdBuscarDocumento_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();

            //--- Validaciones    -->   

            if (ctlTipoDocumento.SelectedIndex < 0)
            {
                MessageBox.Show("Elija el tipo de documento por el cual buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // An unselected type is reset to the first entry as well as reported, so the next
                // click already has a value.
                ctlTipoDocumento.SelectedIndex = 0;
                ctlTipoDocumento.Focus();
                return;
            }

            if (ctlNumeroDocumento.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }

            if (ctlNumeroDocumento.Text.Trim().Length < 4)
            {
                MessageBox.Show("El Número de Documento debe de tener como mínimo 5 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }
            //--- Fin Validaciones -->   

            string xStrTipoDocumento = ctlTipoDocumento.Text.ToString().Substring(0, 3);

            // xStrTipoDocumento holds the first three characters of the combo text: an item
            // reading "ABC - text" sends "ABC". Combo text shorter than three characters would
            // make Substring throw ArgumentOutOfRangeException.
            int num = EjecutarBuscarDocumento(xStrTipoDocumento, ctlNumeroDocumento.Text.Trim());

            if (num == 0)
            {
                MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // Zero was handled above, so only nonzero counts reach here. A negative count
                // closes the form only when m_CerrarAutomaticamente is set; otherwise it is
                // written to the count label as is, for example -1.
                if (num < 0 && m_CerrarAutomaticamente)
                {
                    Close();
                    return;
                }
                else
                {
                    ctlCantPersonas.Text = num.ToString();
                }
            }


        }

        /// <summary>
        /// Requires at least one listed row. When a current row exists it records the consultation
        /// audit and does nothing more: the form stays open and this handler returns no selection.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {

            if (dgvTramiteLanding.Rows.Count == 0)
            {
                MessageBox.Show("No existen Personas disponibles para seleccionar.\r\nBúsque y seleccione una persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (dgvTramiteLanding.SelectedRows == null)
            {
                MessageBox.Show("Selecciona una Persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (dgvTramiteLanding.CurrentRow != null)
            {
                // The current row's bound item is a landing card request, and its person id is
                // recorded in the consultation audit under the form title with type "PE".
                AuditoriaConsultaData.registrarAuditoriaConsulta(((TramiteLandingCard)dgvTramiteLanding.CurrentRow.DataBoundItem).uidPersona, "", this.Text.Trim(), "PE", "");

            }
        }

        private void cmdBuscarFechas_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();


            DateTime fecha1;
            DateTime newfecha1;

            DateTime fechaFin;
            DateTime newfechaFin;

            int comparer;

            fecha1 = dtpFechaInicio.Value;
            newfecha1 = fecha1.Date;


            fechaFin = dtpFechaFin.Value.Date;
            newfechaFin = fechaFin.Date;

            // Both picker values are cut to midnight, so only calendar days are compared. A start
            // of the 10th at 15:00 and an end of the 10th at 08:00 both become the 10th, Compare
            // returns 0 and the search runs; only a start day later than the end day is rejected.
            comparer = DateTime.Compare(newfecha1, newfechaFin);

            if (comparer > 0)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Passes the form's sEstados field, not a value read here from the radio buttons.
            int num = EjecutarBuscarPorRangoFecha(newfecha1, newfechaFin, sEstados);

            if (num == 0)
            {
                MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
            else
            {
                if (num < 0 && m_CerrarAutomaticamente)
                {
                    Close();
                    return;
                }
                else
                {
                    ctlCantPersonas.Text = num.ToString();
                }
            }

        }


        /// <summary>
        /// Returns the number of requests found for the dependency, date range, state filter and
        /// xTipo. After handing an exception to SimException.LanzarError it returns -1; a null list
        /// from the service also lands in the catch when Count is read.
        /// </summary>
        private int EjecutarBuscarPorRangoFecha(DateTime fechaIni, DateTime fechaFin, string sEstados)
        {
            try
            {
                // The grid is unbound before the remote call, so an empty or failed search never
                // leaves the previous results showing.
                dgvTramiteLanding.DataSource = null;
                List<TramiteLandingCard> ListTramiteBuscarEnt = Globales.ServicioRemoto.ListarTramiteLandingCardPorFecha(sIdDependencia.Trim(), fechaIni, fechaFin, sEstados, xTipo);
                if (ListTramiteBuscarEnt.Count > 0)
                {
                    // AutoGenerateColumns is turned off before binding so only the
                    // designer-defined columns appear, keeping the layout that the fixed column
                    // indexes in dgvTramiteLanding_CellContentClick depend on.
                    dgvTramiteLanding.AutoGenerateColumns = false;
                    dgvTramiteLanding.DataSource = ListTramiteBuscarEnt;
                }
                else
                {
                    // With no results dgvTripulanteLanding is unbound as well, so no detail rows
                    // remain from the previous search.
                    this.dgvTripulanteLanding.DataSource = null;
                }
                return ListTramiteBuscarEnt.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Only an empty request number is rejected. The trimmed text goes to
        /// EjecutarBuscarPorTramite, and the count is handled exactly as in the other searches.
        /// </summary>
        private void cmdBuscarPorTramite_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();

            if (ctlTramiteBuscar.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlTramiteBuscar.Focus();
                return;
            }

            int num = EjecutarBuscarPorTramite(ctlTramiteBuscar.Text.Trim());
            if (num == 0)
            {
                MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (num < 0 && m_CerrarAutomaticamente)
                {
                    Close();
                    return;
                }
                else
                {
                    ctlCantPersonas.Text = num.ToString();
                }
            }

        }

        /// <summary>
        /// Public, so other code can trigger the name search. The emptiness check trims the text,
        /// but the untrimmed text of txtNombreAgencia is what goes to EjecutarBuscarNombres.
        /// </summary>
        public void cmdBuscarNombres_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();

            if (txtNombreAgencia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese los Apellidos y Nombres de la Persona que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNombreAgencia.Focus();
                return;
            }


            int num = EjecutarBuscarNombres(txtNombreAgencia.Text);

            if (num == 0)
            {
                MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (num < 0 && m_CerrarAutomaticamente)
                {
                    Close();
                    return;
                }
                else
                {
                    ctlCantPersonas.Text = num.ToString();
                }
            }
        }


        /// <summary>
        /// Runs whenever a row becomes current, which includes binding a new result list. It stores
        /// the row's person id and request number on the form, then passes the request to
        /// LlenarDetalleTripulante.
        /// </summary>
        private void dgvTramiteLanding_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTramiteLanding.Rows.Count > 0)
            {
                if (dgvTramiteLanding.Rows[e.RowIndex] != null)
                {
                    TramiteLandingCard tramiteLanding = (TramiteLandingCard)dgvTramiteLanding.Rows[e.RowIndex].DataBoundItem;
                    // Mono enters the first row while binding, before the row has its item.
                    if (tramiteLanding == null) return;

                    this.uidRepresentante = tramiteLanding.uidPersona;
                    this.sNumeroTramitePa = tramiteLanding.sNumeroTramite;

                    LlenarDetalleTripulante(tramiteLanding);
                }
            }
        }


        /// <summary>
        /// Dispatches on hard-coded column positions: 7 shows the request's document and 8 opens
        /// the correction dialog. Reordering or inserting grid columns changes which action a click
        /// triggers, and header clicks (row -1) are ignored in both branches.
        /// </summary>
        private void dgvTramiteLanding_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTramiteLanding.CurrentCell != null && (dgvTramiteLanding.CurrentCell.RowIndex >= 0))
            {
                if (Convert.ToInt32(dgvTramiteLanding.CurrentCell.ColumnIndex) == 7)
                {
                    if (e.RowIndex == -1)
                        return;

                    DataGridViewRow row = dgvTramiteLanding.Rows[e.RowIndex];
                    var item = (TramiteLandingCard)row.DataBoundItem;
                    if (item != null)
                    {
                        DocumentoSubsanar doc = new DocumentoSubsanar();
                        // A stored correction document is looked up first by request number and a
                        // fixed requirement id. When one is found its file is shown directly and
                        // no attachment is read.
                        doc.IdRequisito = 341;
                        doc.sNumeroTramite = item.sNumeroTramite;
                        DocumentoSubsanar entidadDoc = Globales.ServicioRemoto.ListarUnoDocumentoSub(doc);
                        if (entidadDoc != null)
                        {
                            MostrarPDF(entidadDoc.xArchivoSustento);
                        }
                        else
                        {
                            ListarDocReq2.Clear();
                            // Fallback: the request's line attachments are fetched instead, and an
                            // empty list ends with a warning.
                            ListarDocReq2 = Globales.ServicioRemoto.DocuAdjuntoListPorNroTramiteLinea(item.sNumeroTramite);

                            if (ListarDocReq2.Count == 0)
                            {
                                MessageBox.Show("No se encontró archivo asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Only the first attachment is examined. If it has a file, that file
                            // is shown; if not, the warning appears and the method returns, so
                            // later attachments are never reached.
                            foreach (DocumentoAdjunto dr in ListarDocReq2)
                            {
                                if (dr.ArchivoDoc != null)
                                {
                                    DocumentoSubsanar cd = null;
                                    List<DocumentoSubsanar> listaRequis = new List<DocumentoSubsanar>();
                                    // Before the file is shown, the attachment is saved as a
                                    // correction document carrying its own requirement id and a
                                    // fixed observation. A later click can then find a stored
                                    // document instead of reading the attachment list, provided
                                    // the requirement ids match.
                                    cd = new DocumentoSubsanar();
                                    cd.sNumeroTramite = item.sNumeroTramite;
                                    cd.IdRequisito = dr.IdRequisito;
                                    cd.sObservacion = "SE REGISTRA CORRECTAMENTE";
                                    cd.xArchivoSustento = dr.ArchivoDoc;
                                    listaRequis.Add(cd);
                                    if (listaRequis.Count > 0)
                                    {
                                        int k = 0;
                                        k = Globales.ServicioRemoto.RegistrarDocumentoSub(listaRequis);
                                    }
                                    MostrarPDF(dr.ArchivoDoc);
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show("No se encontró archivo asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (Convert.ToInt32(dgvTramiteLanding.CurrentCell.ColumnIndex) == 8)
                {
                    if (e.RowIndex == -1)
                        return;

                    DataGridViewRow row = dgvTramiteLanding.Rows[e.RowIndex];
                    var item = (TramiteLandingCard)row.DataBoundItem;
                    if (item != null)
                    {
                        // Requests in state "A" or "D" only get a warning; any other state
                        // continues to the correction flow.
                        if (item.sEstadoActual.Equals("A") || item.sEstadoActual.Equals("D"))
                        {
                            MessageBox.Show("El Crew List no puede ser subsanado, debido a que la solicitud ya se encuentra atendido.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                        else
                        {

                            DocumentoSubsanar entidad = new DocumentoSubsanar();

                            // The dialog needs an existing stored correction document, such as the
                            // one the column 7 branch registers when it first shows an attachment.
                            // An empty list therefore stops here with a warning.
                            List<DocumentoSubsanar> lstPaseVaporMenor = Globales.ServicioRemoto.ListarDocumentosSub(item.sNumeroTramite);

                            if (lstPaseVaporMenor.Count == 0)
                            {
                                MessageBox.Show("Debe visualizar el crew List, para que pueda subsanar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                // The first non-null entry becomes the document handed to the
                                // dialog; if every entry is null, the empty DocumentoSubsanar
                                // created above is passed.
                                foreach (DocumentoSubsanar dc in lstPaseVaporMenor)
                                {
                                    if (dc != null)
                                    {
                                        entidad = dc;
                                        break;
                                    }
                                }

                                // The request's person is read so the three name parts can be
                                // copied into a TramiteTripulante along with the request number.
                                // That object and the chosen document are what the modal
                                // correction dialog receives.
                                Persona representanteEmpresa = Globales.ServicioRemoto.PersonaLeer(item.uidPersona);
                                TramiteTripulante tripu = new TramiteTripulante();

                                tripu.sNombre = representanteEmpresa.Nombre;
                                tripu.sPaterno = representanteEmpresa.ApellidoPaterno;
                                tripu.sMaterno = representanteEmpresa.ApellidoMaterno;
                                tripu.sNumeroTramite = item.sNumeroTramite;

                                FrmSubSanacionAlertas frmPaseVaporMenor = new FrmSubSanacionAlertas(tripu, entidad);
                                frmPaseVaporMenor.nOpcion = 1;
                                frmPaseVaporMenor.ShowDialog();

                            }
                        }

                    }
                }
            }

        }

    }
}
