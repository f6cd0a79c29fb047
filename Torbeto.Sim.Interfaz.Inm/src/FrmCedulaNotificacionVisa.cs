/*
 * Loads one immigration case by its number into a Windows form, shows the data that goes with its
 * case type, and turns the decision buttons on or off according to the case's state, the
 * ANTES_EV_NP mode and any criminal-record block. A constructor stores the case number, mode and
 * quality ids. The Load handler then fills the master lists, may replace the quality ids from the
 * saved quality-change record, loads the case, and picks its latest extension and its entry
 * movement. After that it adjusts the layout and controls for types 55, 56, 57 and 60. The two
 * static helpers are also called by another form, and ObtenerFechaVencVisa works from the CCM and
 * m_CCM2 fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        /// <summary>
        /// Field initialisers run when the form is constructed, before InitializeComponent.
        /// Building the form therefore needs Globales to be ready, and it makes server calls for
        /// the parameters and the current date.
        /// </summary>
        private bool permitir = true;
        private string filename = "";
        private bool bPaso = true;
        /// <summary>
        /// Document type ids are read from the master-parameter table once per form instance, so
        /// later parameter changes are not picked up by an open form.
        /// </summary>
        private string CodDoc = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
        private string CodDocIN = Globales.ParametroMaestro["ID_DOC_INFORME_DIN"];
        private string CodDocING = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];
        private DocumentoOficial m_Documento = new DocumentoOficial();
        /// <summary>
        /// FechaActu keeps the server's date and time at construction; m_fechaActual below keeps
        /// only the date part of a second server call.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private List<DocumentoOficial> col_Informe = new List<DocumentoOficial>();
        private List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        private List<MovMigra> listamov = new List<MovMigra>();
        private List<Prorroga> listaPro = new List<Prorroga>();
        private EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        /// <summary>
        /// Load reads the mode "0", "1" or "2". With "0", a case that is no longer pending goes to
        /// the final read-only layout. With "1" or "2", only the not-presented action stays on, and
        /// the quality ids come from the quality-change record.
        /// </summary>
        private string ANTES_EV_NP = "0";
        private CambioCalMig CCM = new CambioCalMig();
        private CambioCalMig m_CCM2 = new CambioCalMig();
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        /// <summary>
        /// The case type codes compared in Load; only nTipoSolVisa is used by name, while the other
        /// types are compared as literals.
        /// </summary>
        private int nTipoSolVisa = 55;
        private int nTipoCambioCalMig = 58;
        private int nTipoCambioClaseVisa = 59;
        private DateTime FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");
        #region Constructores
        public FrmCedulaNotificacionVisa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a case in a given mode. The quality ids are left at their defaults
        /// unless CalidadesDelCambio fills them in Load.
        /// </summary>
        public FrmCedulaNotificacionVisa(string NumTra, string ANTESEVNP)
        {
            InitializeComponent();
            sNumTram = NumTra;
            ANTES_EV_NP = ANTESEVNP;
        }
        /// <summary>
        /// The criminal-record arguments feed the block near the end of Load. With
        /// _bAntecedentePenal true, cmdGuardar is disabled. An invalid requirement id other than 0
        /// takes precedence over the certificate status when the message is chosen.
        /// </summary>
        public FrmCedulaNotificacionVisa(string NumTra, int IdCalActu, int IdCalNuev, bool esmercosur, int _nIdEstadoCertiAntePenal, bool _bAntecedentePenal, int _nIdRequisitoInvalido)
        {
            InitializeComponent();
            sNumTram = NumTra;
            nIdCalActu = IdCalActu;
            nIdCalNuev = IdCalNuev;
            _es_mercosur = esmercosur;
            nIdEstadoCertiAntePenal = _nIdEstadoCertiAntePenal;
            bAntecedentePenal = _bAntecedentePenal;
            nIdRequisitoInvalido = _nIdRequisitoInvalido;
        }
        /// <summary>
        /// Stores the case and quality ids plus nIdVisualizar. ANTES_EV_NP keeps its default "0".
        /// </summary>
        public FrmCedulaNotificacionVisa(string NumTra, int IdCalActu, int IdCalNuev,int IdVisualizar)
        {
            InitializeComponent();
            sNumTram = NumTra;
            nIdCalActu = IdCalActu;
            nIdCalNuev = IdCalNuev;
            nIdVisualizar = IdVisualizar;
        }
        /// <summary>
        /// Only the requested quality is set here, so nIdCalActu keeps its default.
        /// </summary>
        public FrmCedulaNotificacionVisa(string NumTra, int IdCalNuev)
        {
            InitializeComponent();
            sNumTram = NumTra;
            nIdCalNuev = IdCalNuev;
        }
        #endregion Constructores

        #region Propiedades

        /// <summary>
        /// The setter replaces the whole document object rather than copying values into it.
        /// </summary>
        public DocumentoOficial DocOficial
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }

        #endregion Propiedades

        /// <summary>
        /// Modes "1" and "2" take the current and requested quality from the saved quality-change
        /// record, overriding any ids passed to the constructor; with no such record it gives its
        /// notice and false. Shared with FrmCedulaNotificacion's Load.
        /// </summary>
        internal static bool CalidadesDelCambio(string sNumTram, string ANTES_EV_NP, ref int nIdCalActu, ref int nIdCalNuev)
        {
            // Any other mode, including the default "0", skips the server read and returns true
            // with the ids untouched.
            if (ANTES_EV_NP == "1" || ANTES_EV_NP == "2")
            {
                CambioCalMig CCMV = Globales.ServicioRemoto.CambioCalMigLeer(sNumTram, false);
                if (CCMV == null)
                {
                    MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A false result makes Load close the form before the case is loaded.
                    return false;
                }
                nIdCalActu = CCMV.IdCalAnterior;
                nIdCalNuev = CCMV.IdCalSolicitada;
            }
            return true;
        }

        /// <summary>
        /// Takes the first entry movement ("E") recorded before the application was registered and
        /// not of quality 148, links it to the application on the server, and returns it (null when
        /// there is none). The result therefore depends on the order the list comes back in.
        /// Shared with FrmCedulaNotificacion's Load.
        /// </summary>
        internal static MovMigra EntradaDelTramite(List<MovMigra> listamov, TramiteInm m_tramiteInm)
        {
            // An empty list returns null without any server call.
            for (int j = 0; j < listamov.Count; j++)
            {
                MovMigra mov = listamov[j];
                // Tipo is dereferenced, so each movement needs a non-null Tipo. The comparison is
                // strict, so a movement stamped at exactly the registration time is not taken.
                if ((mov.Tipo).Equals("E") && mov.IdCalidad != 148 && mov.FechaControl < m_tramiteInm.FechaHoraReg)
                {
                    // The server link is written before returning, so every call that finds a
                    // match also changes the case on the server.
                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(mov.IdMovMigratorio, m_tramiteInm.NumeroTramite);
                    return listamov[j];
                }
            }
            return null;
        }

        /// <summary>
        /// Runs once when the form opens. It sets a fixed layout, loads the case in a set order and
        /// applies type-specific and mode-specific control states. The mode and criminal-record
        /// blocks come last, so they override earlier button and checkbox settings. Any exception
        /// is passed to SimException.LanzarError, and the form keeps whatever state was set up to
        /// that point.
        /// </summary>
        private void FrmInforme_Load(object sender, EventArgs e)
        {


            grupoBeneficiario.Visible = false;
            grupoPrepresentante.Visible = (true);
            grupoPrepresentante.Location = new Point(210, 7);
            grupoSolicitudVisa.Visible = (true);
            grupoSolicitudVisa.Location = new Point(6, 192);
            cmdImprimir.Visible = false;
            cmdSalir.Visible = true;
            label2.Location = new Point(8, 298);
            chekDesfav.Location = new Point(474, 298);
            ctlrequisitosAdjunto.Location = new Point(9, 315);
            ctlrequisitosAdjunto.Size = new Size(491, 113);
            // The type 60 block further down moves and resizes controls relative to this base
            // layout, so changes to these sizes shift that layout too.
            Size = new Size(520, 537);
            try
            {
                LlenarMaestros();
                // This must run before CargarTramite, because modes "1" and "2" overwrite
                // nIdCalActu and nIdCalNuev with the stored quality-change values.
                if (!CalidadesDelCambio(sNumTram, ANTES_EV_NP, ref nIdCalActu, ref nIdCalNuev))
                {
                    // Closing inside Load and returning at once keeps the rest of the setup from
                    // running on a form that is being closed.
                    Close();
                    return;
                }
                CargarTramite(sNumTram);
                // Keeps the extension with the latest FechaVencimiento. The first element seeds
                // the choice, and a tie keeps the earlier one. For expiry days 10, 30 and 20, the
                // loop settles on 30. An empty list leaves m_prorroga unchanged.
                for (int i = 0; i < listaPro.Count; i++)
                {
                    if (i == 0) m_prorroga = listaPro[i];
                    Prorroga p = listaPro[i];
                    if ((m_prorroga).FechaVencimiento < p.FechaVencimiento)
                    {
                        m_prorroga = p;
                    }
                }
                m_movimiento = EntradaDelTramite(listamov, m_tramiteInm);
                // haveEntrada records whether a qualifying entry movement was found and linked.
                haveEntrada = m_movimiento != null;
                cmdBuscarDoc.Focus();
                // Visa applications (type 55, the value held in nTipoSolVisa) use the
                // reference-document fields from the visa itself, so manual document lookup is turned off.
                if (m_tramiteInm.IdTipoTramite == nTipoSolVisa)
                {

                    cmdBuscarDoc.Enabled = false;
                    ctlIdDocumentoRef.Enabled = false;
                    ctlNroDocRef.Enabled = false;
                    mkdFechaDocRef.Enabled = false;
                    ctlDocumentoRef.Enabled = false;

                    // The last stage in the returned list is taken as the latest one. With no
                    // stages, a fresh EtapaTramiteInm is used and its IdEtapaAnterior decides the
                    // check.
                    List<EtapaTramiteInm> lestapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                    EtapaTramiteInm entapa = new EtapaTramiteInm();
                    if (lestapa.Count > 0)
                        entapa = lestapa[lestapa.Count - 1];
                    int? etapaActual = entapa.IdEtapaAnterior;
                    // When that stage's previous stage is 46, the case is treated as already
                    // pre-approved, and every action and the favourable checkbox are locked.
                    if (m_tramiteInm.IdTipoTramite == 55 && etapaActual == 46 && etapaActual != null)
                    {
                        MessageBox.Show("Usted ya Pre-Aprobó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmdGuardar.Enabled = false;
                        btnGenerarMRE.Enabled = false;
                        btnAdjuntar.Enabled = false;
                        btnCerrarLista.Enabled = false;
                        btnVer.Enabled = false;
                        btnBeneficiarios.Enabled = false;
                        txtDuracionVisa.Enabled = false;
                        chekDesfav.Enabled = false;
                    }
                    m_visa = null;
                    // The visa is read again from the server. Its IdConsulado is used right away,
                    // so a type 55 case needs a visa record.
                    m_visa = Globales.ServicioRemoto.VisaLeer(sNumTram, false);
                    Dependencia depConsulado = Globales.ServicioRemoto.DependenciaLeer(m_visa.IdConsulado);
                    lblConsulado.Text = depConsulado.Nombre.ToString();
                    lblCalMigratoriaSol.Text = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Descripcion;
                    txtDuracionVisa.Text = Convert.ToString(m_visa.Tiempo);
                    // Only the codes D, M and A set the duration unit; any other code leaves the
                    // combo text as it was.
                    switch (m_visa.TipoTiempo)
                    {
                        case "D":
                            cmbDuracionVisa.Text = "Días";
                            break;
                        case "M":
                            cmbDuracionVisa.Text = "Meses";
                            break;
                        case "A":
                            cmbDuracionVisa.Text = "Años";
                            break;
                        default:
                            break;
                    }

                    // The expiry date is shown only once the visa has an approval date. Otherwise
                    // the empty date mask text is shown.
                    if (m_visa.FechaAprobacion != null)
                    {
                        txtFechaCaducaVisa.Text = Convert.ToDateTime(m_visa.FechaVencimiento).Date.ToShortDateString();
                    }
                    else
                    {
                        txtFechaCaducaVisa.Text = "__/__/____";
                    }
                    if (m_tramiteInm.IdRepresentante != null)
                    {
                        Agregado representante =
                            Globales.ServicioRemoto.AgregadoLeer((m_tramiteInm.IdRepresentante));
                        if (representante != null)
                        {
                            // A missing nationality only raises a warning, and the
                            // representative's labels are still filled.
                            if (representante.IdNacionalidad==null)
                            {
                                MessageBox.Show("El garante no registra nacionalidad. Corregir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            lblRepresentanteNom.Text = representante.NombreRazon;
                            lblRepresentanteTipoDoc.Text = representante.IdDocumento;
                            lblRepresentanteNroDoc.Text = representante.NumeroDoc;
                            lblRepresentanteCorreo.Text = representante.Email;
                        }
                    }

                    /* Llenar datos de beneficiarios */
                    PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiariaIndividual(sNumTram);

                    if (PersonaBeneficiaria.Rows.Count > 0)
                    {
                        // Columns are defined by hand with AutoGenerateColumns off, so only these
                        // ten fields appear. Each DataPropertyName must match a column name in the
                        // table the server returns.
                        gvPersona.AutoGenerateColumns = false;
                        gvPersona.ColumnCount = 10;

                        gvPersona.Columns[0].Name = "sPaterno";
                        gvPersona.Columns[0].HeaderText = "Paterno";
                        gvPersona.Columns[0].DataPropertyName = "sPaterno";

                        gvPersona.Columns[1].Name = "sMaterno";
                        gvPersona.Columns[1].HeaderText = "Materno";
                        gvPersona.Columns[1].DataPropertyName = "sMaterno";

                        gvPersona.Columns[2].Name = "sNombre";
                        gvPersona.Columns[2].HeaderText = "Nombre";
                        gvPersona.Columns[2].DataPropertyName = "sNombre";

                        gvPersona.Columns[3].Name = "dFechaNacimiento";
                        gvPersona.Columns[3].HeaderText = "Fecha Nac.";
                        gvPersona.Columns[3].DataPropertyName = "dFechaNacimiento";

                        gvPersona.Columns[4].Name = "sSexo";
                        gvPersona.Columns[4].HeaderText = "Sexo";
                        gvPersona.Columns[4].DataPropertyName = "sSexo";

                        gvPersona.Columns[5].Name = "nIdCalidad";
                        gvPersona.Columns[5].HeaderText = "Cal. Mig.";
                        gvPersona.Columns[5].DataPropertyName = "nIdCalidad";

                        gvPersona.Columns[6].Name = "sNacionalidad";
                        gvPersona.Columns[6].HeaderText = "Nacionalidad";
                        gvPersona.Columns[6].DataPropertyName = "sNacionalidad";

                        gvPersona.Columns[7].Name = "sNumDocIdentidad";
                        gvPersona.Columns[7].HeaderText = "NumDoc";
                        gvPersona.Columns[7].DataPropertyName = "sNumDocIdentidad";

                        gvPersona.Columns[8].Name = "sNumeroTramite";
                        gvPersona.Columns[8].HeaderText = "Tramite";
                        gvPersona.Columns[8].DataPropertyName = "sNumeroTramite";

                        gvPersona.Columns[9].Name = "sConsulado";
                        gvPersona.Columns[9].HeaderText = "Consulado";
                        gvPersona.Columns[9].DataPropertyName = "sConsulado";

                        gvPersona.DataSource = PersonaBeneficiaria;
                        gvPersona.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    }
                    else
                        gvPersona.Rows.Clear();
                }
                // Type 57 hides the detail group and loads data through CargarDatosCarExt for the
                // case's person.
                if (m_tramiteInm.IdTipoTramite == 57)
                {
                    GbDetalle.Visible = (false);
                    label10.Visible = (false);
                    CargarDatosCarExt(m_tramiteInm.IdPersona);
                }
                if (m_tramiteInm.IdTipoTramite == 56)
                {
                    GbDetalle.Visible = (false);
                    label10.Visible = (false);

                    ///traer la prorroga
                    CargarDatosFechasPermanencia(m_tramiteInm.IdPersona);
                    // The days-granted field stays editable only while the case is pending ("P").
                    if (!m_tramiteInm.EstadoActual.Equals("P"))
                    {
                        txtDiasOtorga.Enabled = false;
                    }
                }

                if (m_tramiteInm.IdTipoTramite == 57 || m_tramiteInm.IdTipoTramite == 56 || m_tramiteInm.IdTipoTramite == 58 || m_tramiteInm.IdTipoTramite == 55)
                {
                    Tramite t = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);
                    // The pre-resolution labels apply only to pending cases registered on or after
                    // the FECHA_NUEVO_TUPA parameter date. That date is parsed with DateTime.Parse
                    // under the machine's culture.
                    if (m_tramiteInm.EstadoActual == "P") // Solo los que están pendientes de resolución
                    {
                        if (t.FechaHora.Date >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                        {
                            cmdAbandonar.Text = "P-ABANDO";
                            cmdDenegar.Text = "P-DENEGA";
                            cmdNoPresentada.Text = "P-NOPRES";
                            cmdDesestimar.Text = "P-DESEST";
                            cmdGuardar.Text = "P-APROB";
                            List<TramiteInmPre> lpre =
                                Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramiteInm.NumeroTramite);
                            // Only the first pre-resolution record is read, and its state code is
                            // trimmed before matching. "A" leaves the unfavourable checkbox clear.
                            // The other known states tick it, and for type 56 they also lock the
                            // days field. An unknown code blanks the state label but still copies
                            // the requirements text.
                            if (lpre.Count > 0)
                            {
                                switch (lpre[0].EstadoPre.Trim())
                                {
                                    case "A":
                                        lblEstadoPre.Text = "Pre-Aprobado";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        chekDesfav.Checked = false;
                                        if (m_tramiteInm.IdTipoTramite == 56)
                                            txtDiasOtorga.Enabled = false; // Prorroga: dejar los dias aprobados de prorroga al pre aprobar
                                        break;

                                    case "D":
                                        lblEstadoPre.Text = "Pre-Denegado";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        chekDesfav.Checked = true;
                                        if (m_tramiteInm.IdTipoTramite == 56)
                                            txtDiasOtorga.Enabled = false;
                                        break;

                                    case "B":
                                        lblEstadoPre.Text = "Pre-Abandonado";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        chekDesfav.Checked = true;
                                        if (m_tramiteInm.IdTipoTramite == 56)
                                            txtDiasOtorga.Enabled = false;
                                        break;

                                    case "E":
                                        lblEstadoPre.Text = "Pre-Desistido";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        chekDesfav.Checked = true;
                                        if (m_tramiteInm.IdTipoTramite == 56)
                                            txtDiasOtorga.Enabled = false;
                                        break;

                                    case "N":
                                        lblEstadoPre.Text = "Pre-No Presentado";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        chekDesfav.Checked = true;
                                        if (m_tramiteInm.IdTipoTramite == 56)
                                            txtDiasOtorga.Enabled = false;
                                        break;

                                    default:
                                        lblEstadoPre.Text = "";
                                        ctlrequisitosAdjunto.Text = lpre[0].RequisitoAdjunto;
                                        break;
                                }
                            }
                        }
                    }

                }

                // Si es Joven Peruano y todavia no se le asigna Resultado
                FcJZ = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_JZ1"));
                Dependencia objDepMigraLima = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // The year option appears only for type 55 cases registered before the
                // FECH_CAMB_JZ1 parameter date, when the configured dependency id is "25" after
                // trimming and no report number has been entered yet.
                if (m_tramiteInm.FechaHora < FcJZ && m_tramiteInm.IdTipoTramite == 55 && objDepMigraLima.IdDependencia.Trim() == "25" && ctlNroInforme.Text == "")
                {
                    ckBAñoAntig.Visible = true;
                    ctlNroInforme.Enabled = true;
                }
                // The year is taken from FechaActu, the server time captured when the form was
                // built.
                txtAñoAntig.Text = Convert.ToString(FechaActu.Year);
                CargarResultadoFinalTramite();
                TramiteInm TramSa = new TramiteInm();
                // The case is read again from the server, so the state checks below use the stored
                // state and not the copy loaded earlier.
                TramSa = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                if (ANTES_EV_NP == "0" && TramSa.EstadoActual != "P" && TramSa.EstadoActual != "R")
                {
                    ColocarComoFinEnabled();
                }
                // Modes "1" and "2" run after the pre-resolution block and override it. They leave
                // not-presented as the only decision action, tick the unfavourable checkbox and
                // lock it. Mode "2" also clears the requirements text.
                if (ANTES_EV_NP == "1")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = false;
                    cmdDesestimar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                    cmdGuardar.Enabled = false;
                    chekDesfav.Enabled = false;
                    chekDesfav.Checked = true;
                    ctlElimInf.Enabled = false;
                    cmdImprimir.Enabled = true;
                }
                if (ANTES_EV_NP == "2")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = false;
                    cmdDesestimar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                    ctlrequisitosAdjunto.Text = "";
                    cmdGuardar.Enabled = false;
                    chekDesfav.Enabled = false;
                    chekDesfav.Checked = true;
                    ctlElimInf.Enabled = false;
                    cmdImprimir.Enabled = true;
                }

                if (_es_mercosur)
                    getVerificaBloqueoAntecedentes(m_tramiteInm.NumeroTramite);

                ValidarCERAP();

                // residur is true for types 56 and 57. It shows the extension date controls, which
                // always stay disabled. The days-granted field appears only for type 56.
                bool residur = TramSa.IdTipoTramite == 57 ? true : false;

                if (TramSa.IdTipoTramite == 56)
                {
                    residur = true;
                    label25.Visible = residur;
                    txtDiasOtorga.Visible = residur;
                }
                else
                {
                    label25.Visible = false;
                    txtDiasOtorga.Visible = false;
                }

                ctlFechaProrroga.Enabled = (false);
                ctlFechaProrroga.Visible = residur;
                LblCaduca.Visible = residur;
                label19.Visible = residur;
                lblnumpro.Visible = residur;
                // The criminal-record block runs after every earlier enable, so it always has the
                // last word on cmdGuardar.
                if (bAntecedentePenal)
                {
                    string sMensaje = "";
                    if (nIdRequisitoInvalido != 0)
                    {
                        sMensaje = "No puede aprobar el trámite, se inválido el requermiento: " + Globales.ServicioRemoto.RequisitoLeer(nIdRequisitoInvalido).Descripcion;
                    }
                    else
                    {
                        switch (nIdEstadoCertiAntePenal)
                        {
                            case (int)EstadoCertificadoAntecedentePenal.NO_PROCEDE: //-1:
                                sMensaje = "No puede aprobar el trámite, el poder Judicial menciona que el recibo ingresado no es válido.";
                                break;
                            case (int)EstadoCertificadoAntecedentePenal.NO_DERIVADO: //0:
                                sMensaje = "No puede aprobar el trámite, aún no se remite la solicitud del certificado.";
                                break;
                            case (int)EstadoCertificadoAntecedentePenal.CON_ANTECEDENTES: //1:
                                sMensaje = "No puede aprobar el trámite, el administrado cuenta con antecedentes penales.";
                                break;
                            case (int)EstadoCertificadoAntecedentePenal.GESTION_REGULARIZAN: //2:
                                sMensaje = "No puede aprobar el trámite, aún no se remite certificado y se notificó al administrado que vaya a recoger dicha solicitud.";
                                break;
                            case (int)EstadoCertificadoAntecedentePenal.SE_NOTIFICO: //3:
                                sMensaje = "No puede aprobar el trámite, se notificó al administrado que vaya a recoger dicha solicitud y ya cuenta con información del certificado.";
                                break;
                            case (int)EstadoCertificadoAntecedentePenal.EN_REVISON: //4:
                                sMensaje = "No puede aprobar el trámite, el certificado se encuentra en proceso de evaluación por parte del Poder Judicial.";
                                break;
                            default:
                                sMensaje = "No puede Aprobar el trámite";
                                break;
                        }
                    }

                    MessageBox.Show(sMensaje, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmdGuardar.Enabled = false;
                }

                // Runs last so its offsets build on the final layout. It shrinks the requirements
                // box from 113 to 91 pixels high, moves every decision button down by 75 pixels
                // and fills the permit data. It disables the controls unless the stored state is
                // "P" or "R".
                if (m_tramiteInm.IdTipoTramite == 60)
                {
                    gbPermisoTrabajo.Visible = true;
                    GbDetalle.Visible = false;
                    label10.Visible = false;
                    lblEstadoVerificacionAntecedentes.Visible = false;
                    txtObsVerificacionAntecedentes.Visible = false;
                    CargarDatosCarExt(m_tramiteInm.IdPersona);
                    label.Visible = false;
                    lblCodCalNueva.Visible = false;
                    lblDescCalNueva.Visible = false;
                    ctlrequisitosAdjunto.Size = new Size(491, 91);
                    gbPermisoTrabajo.Location = new Point(9, 351);
                    cmdDenegar.Location = new Point(cmdDenegar.Location.X, cmdDenegar.Location.Y + 75);
                    cmdDesestimar.Location = new Point(cmdDesestimar.Location.X, cmdDesestimar.Location.Y + 75);
                    cmdGuardar.Location = new Point(cmdGuardar.Location.X, cmdGuardar.Location.Y + 75);
                    cmdAbandonar.Location = new Point(cmdAbandonar.Location.X, cmdAbandonar.Location.Y + 75);
                    cmdNoPresentada.Location = new Point(cmdNoPresentada.Location.X, cmdNoPresentada.Location.Y + 75);

                    DatosPermisoTrabajo();
                    if (TramSa.EstadoActual != "P" && TramSa.EstadoActual != "R")
                    {
                        HabilitarControles(false);
                    }

                }

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// With no permit record, the fields keep their current values. The date pickers are set
        /// before CalculaDias so the day count uses the permit's dates. The organisation read is
        /// dereferenced, so the permit's organisation must exist.
        /// </summary>
        void  DatosPermisoTrabajo()
        {
            m_permiso = Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite,true);
            if (m_permiso != null)
            {
                ctlNumeroDocumento.Text = (m_permiso).NroDocSalida;
                ctlNumContrato.Text = (m_permiso.NroDocRef);
                ctlFecIni.Value = (m_permiso.FechaInicioPermiso);
                ctlFecFin.Value = (m_permiso.FechaFinPermiso);
                CalculaDias();
                ctlCodEntidad.Text = Convert.ToString(m_permiso.IdOrganizacion);
                Organizacion o = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_permiso.IdOrganizacion));
                m_organizacion = o;
                ctlEntidad.Text = o.Nombre;
            }
        }
        /// <summary>
        /// Counts whole calendar days between the two picker dates. A start on day 1 and an end on
        /// day 10 gives 9, because the start day is not counted.
        /// </summary>
        private void CalculaDias()
        {
            int TotalDias;
            TotalDias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, ctlFecIni.Value.Date, ctlFecFin.Value.Date));
            // This check compares full values, time included. An end earlier in the day than the
            // start on the same date therefore blanks the field, even though the date difference
            // is 0.
            if (ctlFecFin.Value < ctlFecIni.Value)
            {
                ctlDias.Text = "";
            }
            else if (TotalDias >= 0)
            {
                ctlDias.Text = TotalDias.ToString();
            }
        }
        private string ObtenerFechaVencVisa(string valor)
        {
            string FechaVenc;
            try
            {
                switch (valor)
                {
                    case "D":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "M":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "A":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;

                    // An unknown unit code returns an empty string and not a date.
                    default:
                        FechaVenc = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                // A conversion failure is reported through SimException.LanzarError, and an empty
                // string is returned.
                SimException.LanzarError(ex);
                FechaVenc = "";
            }
            return FechaVenc;
        }

    }
}
