/*
 * Drives a Windows Forms wizard that handles an immigration procedure for one person, mainly an
 * extension of stay. CargarDatosPersona reads the person loaded in m_persona and fills the
 * beneficiary labels. It also makes sure an Extranjero record exists, creating one if the service
 * has none. It then works out the stay expiry date from the latest migratory movement, any
 * registered extensions and the registered FechaEstadia. LlenarMaestros must run before
 * BuscarDependencia or BuscarDocumento, because both search the lists it fills. ValidarProrroga
 * checks payments and the document and days fields before an extension is approved. The helpers
 * reset state, toggle controls and turn one-letter status codes into display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Negocio = Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmTramite : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read from the remote service once, when the form is built. It is the fallback expiry
        /// that ObtenerFechaVencimiento returns when there is no extranjero or no movement.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Computed stay expiry. MinValue means it has not yet been set by ObtenerFechaVencimiento
        /// or CargarDatosPersona.
        /// </summary>
        private DateTime m_fechaVen = DateTime.MinValue;
        private DateTime m_fechaVenTemporal = DateTime.MinValue;
        private DateTime m_fechaIniPerTemporal = DateTime.MinValue;
        private DateTime m_fechaVenTemporal1 = DateTime.MinValue;
        private DateTime m_fechaVenTemporal2 = DateTime.MinValue;
        private DateTime m_fechaVenTemporal3 = DateTime.MinValue;
        /// <summary>
        /// The procedure currently loaded, or null when none is. HabilitarControles and
        /// ValidarProrroga branch on it.
        /// </summary>
        private TramiteInm m_tramiteInm;
        private Persona m_persona;
        private Extranjero m_extranjero;
        private EtapaTramiteInm m_etapaActual;
        private Prorroga m_prorroga;
        private Pagos pago;
        private int NroVez;
        private string m_tipoCalidad;
        private bool m_multa;
        private int c;
        private bool eval;
        private long L_dia;
        private string referencia;
        /// <summary>
        /// Holds the result of a top-1 query, so it carries at most the person's latest movement.
        /// Several methods overwrite it as a side effect.
        /// </summary>
        private List<MovMigra> m_movmigraLista = new List<MovMigra>();

        private List<EtapaTramiteInm> m_listaEtapaTramite;
        /// <summary>
        /// Extensions for the current movement. CargarDatosPersona reads its first element as the
        /// latest extension expiry.
        /// </summary>
        private List<Prorroga> m_listaProrrogas;
        private List<Pagos> m_listaPagos;
        private List<Pagos> m_listaPagosTram;
        private List<PagoTramitePlantilla> plantillaLista;
        private List<Dependencia> colDependencia;
        private List<Documento> colDocumento;
        private List<Persona> v_listaPersona = new List<Persona>();
        private Persona beneficiario2;
        private List<TramiteInm> m_personatramiteDenegados;
        private int DenegTram;
        private int DenegPers;
        private int DenegExtr;
        private List<PersonaNoAutorizada> m_personaNoAuto;
        private List<ExtranjeroNoTramites> m_ENT1;
        private List<TramiteInm> m_listatramitePrevio;
        private List<TramiteInm> m_listatramitePrevio2;
        private List<TramiteInm> m_listatramitePrevio3;
        private Visa m_solicitudvisa;
        private CambioCalMig m_cambiocalmig;
        private CambioCalMig m_CambioClaseVisa;
        private DateTime dtFinaliza2;
        private bool tramipasadAprob;
        private bool tramipasad;
        private TributoTipoPagoTramite tributoTipoPagoTramite;

        private int nTipoSolVisa = 55;
        private int nTipoCambioCalMig = 58;
        private int nTipoCambioClaseVisa = 59;
        private Comun.wssige.wssige servicio;
        private string id_ruta_mov1;

        private TramiteSige m_tramiteSige;

        private System.ComponentModel.IContainer components;
        private Comun.Wizard.Wizard ctlWizard;
        private Comun.Wizard.WizardPage ctlWizardPage3;
        private Comun.Wizard.WizardPage ctlWizardPage2;
        private Comun.Wizard.Header CabeceraPagos;
        private Comun.Wizard.Header CabeceraAsociacion;
        private BindingSource pagosBindingSource;
        private DataGridViewTextBoxColumn pasaporteAnteriorDataGridViewTextBoxColumn;
        private DataGridView dataGridView1;
        private BindingSource EtapasBindingSource;
        private BindingSource ProrrogaBindingSource;
        private TabControl TabCancelacionPerm;
        private TabPage tabPageTramite;
        public Comun.MaskedTexto cmbFecVecPerm;
        private PictureBox pictureBox1;
        private TextBox ctlObservaciones00;
        private Label label8;
        private GroupBox grupoBeneficiario;
        private Label ctlNumPasaporte;
        private Label ctlBenFechaNac;
        private Button cmdAsociar;
        private Label ctlBenCodCalMig;
        private Label ctlBenCalMig;
        private Label label21;
        private Label label15;
        private Label ctlEdad;
        private Button cmdBenFicha;
        private Label ctlSexo;
        private Label ctlBenCodigoNac;
        private Label ctlBenNacionalidad;
        private Label ctlBenApellidos;
        private Label ctlBenNombres;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label52;
        private Label label53;
        private GroupBox grdDatosExp;
        private Button cmdBuscarTramite;
        private Comun.MaskedTexto ctlFechaFinTramite;
        private Comun.MaskedTexto ctlFechaInicioTramite;
        private Comun.Texto ctlDepActual;
        public Comun.Texto ctlCodDepActual;
        private Label label20;
        private Label label23;
        private Comun.Texto ctlDepOrigen;
        public Comun.Texto ctlCodDepOrigen;
        private Comun.Texto ctlTramite;
        private Label label44;
        private Label label24;
        private GroupBox grupoMovimiento;
        private DataGridView GridProrroga;
        private Comun.MaskedTexto ctlFechaIngresoMov;
        private Comun.MaskedTexto ctlFechaSalidaMov;
        private Label label13;
        private Label label25;
        private PictureBox picAprobado;
        private PictureBox picDenegado;
        private PictureBox picDesestimado;
        private Comun.Texto ctlObservaciones;
        public Comun.Texto ctlDiasM;
        private Label label12;
        private Button cmbHistorial;
        public Comun.Texto ctlDocumentoNombre;
        public Comun.Texto ctlIdDocumento;
        private Comun.Texto ctlNumeroDocumento;
        private Label lblVez;
        private GroupBox grupoProrroga;
        private TabPage Etapas;
        private DataGridView gridEtapasTramite02;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private GroupBox grupoEtapa01;
        private Comun.MaskedTexto ctlFecFinEtapa01;
        private Comun.MaskedTexto ctlFecIniEtapa01;
        private Comun.Texto ctlObservacionEtapa01;
        private Label label22;
        private Label ctlEstadoEtapa01;
        private Label ctlNomOperador01;
        private Label ctlNomEtapa01;
        private Label ctlNroEtapa01;
        private Label label26;
        private Label label28;
        private Label label29;
        private Label label31;
        private Label label33;
        private Button cmdLimpiar01;
        private Button cmdDenegar01;
        private Button cmdDesestimar01;
        private Button cmdAprobarProrroga;
        private Button cmdDocAdjuntos01;
        private Button cmdHojaRuta01;
        private Label lblMensaje;
        private Button cmdOrdenCobranza;
        private Button cmdExonerarPagos;
        private Button cmdFichaPagos;
        private Comun.UserControls.Grid gridPagos;
        private Button cmdPersonaNuevo;
        private CheckBox ctlFiltrar;
        private Label label2;
        private PictureBox pictureBox2;
        private Button cmdRetroE;
        private DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn tipoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaVencimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn diasDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TipoPagoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn AnioReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MesReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DiaReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn CodVerificacion;
        private DataGridViewTextBoxColumn MonedaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn ExoneracionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ValidadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nroReciboFechaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NumeroTramite;
        private DataGridViewTextBoxColumn nroReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idTipoPagoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn;
        private Button btnAbandono;
        private Button btnNoPresentada;
        private PictureBox picAband;
        private PictureBox picNoPresent;

        /// <summary>
        /// InitializeComponent creates every control and binding source. Nothing that touches them,
        /// such as InicializarVariables, may run before it.
        /// </summary>
        public FrmTramite()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears per-procedure state so that loading another procedure does not mix with the
        /// previous one. m_movmigraLista gets a fresh empty list, but v_listaPersona becomes null,
        /// so code that reads it after a reset must handle null. Payment state and the date fields
        /// are not touched here; InicializaPagos resets the payment part.
        /// </summary>
        private void InicializarVariables()
        {
            this.m_tramiteInm = null;
            this.m_listaEtapaTramite = null;
            this.m_etapaActual = null;
            this.m_persona = null;
            this.m_extranjero = null;
            this.m_listaProrrogas = null;
            this.m_movmigraLista = new List<MovMigra>();
            pago = null;
            m_tipoCalidad = null;
            v_listaPersona = null;
            ProrrogaBindingSource.DataSource = null;
            gridEtapasTramite02.DataSource = null;
            m_prorroga = null;
        }
        /// <summary>
        /// Builds the two lookup lists used by BuscarDocumento and BuscarDependencia. Documents are
        /// copied from the cached master's values and filtered on the Activo and UsoControlMov
        /// conditions, combined under TipoUnion.Any. Dependencies are fetched from the remote
        /// service on each call.
        /// </summary>
        private void LlenarMaestros()
        {
            colDocumento = new List<Documento>(Comun.Globales.DocumentoMaestro.Values);
            MemberMatch<Documento> miBusqueda = new MemberMatch<Documento>();
            miBusqueda.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            miBusqueda.FindClasses.Add(new FindClass("UsoControlMov", true, TipoComparacion.Igual));
            miBusqueda.UnionType = TipoUnion.Any;
            colDocumento = colDocumento.FindAll(miBusqueda.Match);
            colDependencia = Comun.Globales.ServicioRemoto.DependenciaListarRegistros();
        }
        /// <summary>
        /// Resolves a sigla typed by the user into the origin dependency. On a match it puts
        /// IdDependencia in ctlCodDepOrigen.Tag and the name in ctlDepOrigen, then returns true. On
        /// no match or blank input both are cleared to an empty string and it returns false. A null
        /// argument throws at Trim, and colDependencia must already be filled.
        /// </summary>
        private bool BuscarDependencia(string dependencia, TipoComparacion tipocomp)
        {
            dependencia = dependencia.Trim();

            if (dependencia != "")
            {
                MemberMatch<Dependencia> miBusqueda = new MemberMatch<Dependencia>();
                // Padding to three characters lets a short input such as "AB" compare as "AB "
                // against fixed-width siglas. PadRight never truncates, so longer input keeps its
                // length.
                miBusqueda.FindClasses.Add(new FindClass("Sigla", dependencia.PadRight(3, ' '), tipocomp));
                Dependencia miDato = colDependencia.Find(miBusqueda.Match);

                if (miDato != null)
                {
                    ctlCodDepOrigen.Tag = miDato.IdDependencia;
                    ctlDepOrigen.Text = miDato.Nombre;
                    return true;
                }
                else
                {
                    ctlCodDepOrigen.Tag = "";
                    ctlDepOrigen.Text = "";
                    return false;
                }
            }
            else
            {
                ctlCodDepOrigen.Tag = "";
                ctlDepOrigen.Text = "";
                return false;
            }
        }

        /// <summary>
        /// Same lookup pattern as BuscarDependencia, but keyed on IdDocumento and writing to
        /// ctlIdDocumento.Tag and ctlDocumentoNombre. It searches the filtered colDocumento, so a
        /// document dropped by the LlenarMaestros filter is reported as not found.
        /// </summary>
        private bool BuscarDocumento(string Documento, TipoComparacion tipocomp)
        {
            Documento = Documento.Trim();

            if (Documento != "")
            {
                MemberMatch<Documento> miBusqueda = new MemberMatch<Documento>();
                miBusqueda.FindClasses.Add(new FindClass("IdDocumento", Documento.PadRight(3, ' '), tipocomp));
                Documento miDato = colDocumento.Find(miBusqueda.Match);

                if (miDato != null)
                {
                    ctlIdDocumento.Tag = miDato.IdDocumento;
                    ctlDocumentoNombre.Text = miDato.Descripcion;
                    return true;
                }
                else
                {
                    ctlIdDocumento.Tag = "";
                    ctlDocumentoNombre.Text = "";
                    return false;
                }
            }
            else
            {
                ctlIdDocumento.Tag = "";
                ctlDocumentoNombre.Text = "";
                return false;
            }
        }
        /// <summary>
        /// The parameter shadows the field of the same name, so only the argument is used. The
        /// method also replaces the m_movmigraLista field with the fresh top-1 query.
        /// </summary>
        private DateTime ObtenerFechaVencimiento(Extranjero m_extranjero)
        {
            if (m_extranjero != null)
            {
                m_movmigraLista = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_extranjero.IdPersona, 1);
                
                if (m_movmigraLista.Count == 0 || m_movmigraLista == null)
                {
                    // With no movement there is nothing to compute from. The stored form-creation
                    // date is returned and m_fechaVen keeps its previous value.
                    return m_fechaActual;
                }
                if (m_extranjero.FechaEstadia == null)
                {
                    // Expiry is the control date plus Permanencia days; for example, a control on
                    // day 10 with a permanence of 90 gives day 100. The time of day from
                    // FechaControl is kept.
                    m_fechaVen = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia));
                    return m_fechaVen;
                }
                else
                {
                    DateTime fechaVenMov = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia));
                    DateTime fechaVenReg = Convert.ToDateTime(m_extranjero.FechaEstadia);
                    
                    // The later of the movement-based and registered dates wins. With movement
                    // expiry on day 100 and FechaEstadia on day 120, day 120 is returned. When the
                    // two dates are equal, the registered date is taken.
                    if (fechaVenMov > fechaVenReg)
                    {
                        m_fechaVen = fechaVenMov;
                        return m_fechaVen;
                    }
                    else
                    {
                        m_fechaVen = fechaVenReg;
                        return m_fechaVen;
                    }
                }
            }
            else
            {
                return m_fechaActual;
            }
        }
        /// <summary>
        /// Toggles the extension-entry controls together. Afterwards the approve button is forced
        /// off whenever the loaded procedure's EstadoActual is not "P", even when estado is true.
        /// With no procedure loaded, the button simply follows estado.
        /// </summary>
        private void HabilitarControles(bool estado)
        {
            this.ctlIdDocumento.Enabled = estado;
            this.ctlDocumentoNombre.Enabled = estado;
            this.ctlNumeroDocumento.Enabled = estado;
            this.lblVez.Enabled = estado;
            this.ctlObservaciones.Enabled = estado;
            this.ctlDiasM.Enabled = estado;
            this.cmdAprobarProrroga.Enabled = estado;
            this.ctlFiltrar.Enabled = estado;
            if (this.m_tramiteInm != null)
            {
                if (this.m_tramiteInm.EstadoActual != "P")
                {
                    this.cmdAprobarProrroga.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Gate run before an extension is approved. When a procedure is loaded, payments are
        /// reloaded and counted first, so a missing payment stops the flow before any field prompts
        /// appear. After that, document type, document number and days are required in that order,
        /// and focus moves to the first empty field. Last come the three named checks; once they
        /// return, the method returns true.
        /// </summary>
        private bool ValidarProrroga()
        {
            bool correcto = false;
            if (this.m_tramiteInm != null)
            {
                // InicializaPagos unbinds the grid before CargarPagos fills it again, so the count
                // below sees only freshly loaded rows.
                InicializaPagos();
                CargarPagos();
                int q = 0;
                foreach (DataGridViewRow registro in this.gridPagos.Rows)
                {
                    // The cell value is unboxed straight to int, so the Validado column must hold
                    // a boxed int in every row.
                    if ((int)registro.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 1)
                    {
                        q = q + 1;
                    }
                }
                // With no validated payment the user may choose to add one. Either answer returns
                // false. Choosing Yes also switches the wizard to the payments page and shows the
                // payment buttons, so the approval must be started again afterwards.
                if (q<1)
                {
                    if (MessageBox.Show("No se puede realizar Prórroga porque existe un Pago Pendiente Desea Ingresarlo ... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        this.ctlWizard.ActivatePage(this.ctlWizardPage2);
                        this.cmdFichaPagos.Visible = true;
                        this.cmdExonerarPagos.Visible = true;
                        return false;
                    }
                }
            }
            if (this.ctlIdDocumento.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Indicar Tipo de documento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlIdDocumento.Focus();
                return correcto;
            }

            if (this.ctlNumeroDocumento.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Indicar Numero de documento", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlNumeroDocumento.Focus();
                return correcto;
            }

            if (this.ctlDiasM.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Indicar cantidad de dias para Prórroga de Permanencia", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlDiasM.Focus();
                return correcto;
            }
            // Catches the "0" that CargarDatosPersona writes into ctlDiasM when the latest
            // movement is not an entry. An extension cannot go ahead until a day count is typed
            // in.
            if (this.ctlDiasM.Text == "0")
            {
                MessageBox.Show("Es Necesario Indicar cantidad de dias para Prórroga de Permanencia", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.ctlDiasM.Focus();
                return correcto;
            }

            validarNombresViajeroTramite();
            validarSalidaExpulsados();
            validarExtranjeroRestriccion();
            
            correcto = true;
            return correcto;
        }
        /// <summary>
        /// Escape closes the form and returns true, marking the key as handled. F4 runs the clear
        /// handler but returns false, so normal key processing still continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            Keys key = keyData;
            switch (key)
            {
                case Keys.Escape:
                    Close();
                    return true;
                case Keys.Return:
                    return false;
                case Keys.F4:
                    cmdLimpiar01_Click(this, new EventArgs());
                    return false;
                default:
                    return false;
            }
        }
        private bool ValidarPagos()
        {
            return true;
        }

        /// <summary>
        /// Turns a one-letter procedure status into its display word. An unknown code, or null,
        /// falls to the default branch and returns a single space rather than an empty string.
        /// </summary>
        private string EstadoTramite(string e)
        {
            switch (e)
            {
                case "P":
                    return "PENDIENTE";
                case "A":
                    return "APROBADO";
                case "D":
                    return "DENEGADO";
                case "R":
                    return "ANULADO";
                case "E":
                    return "DESISTIDO";
                case "B":
                    return "ABANDONO";
                case "S":
                    return "SUSTRACCION DE LA MATERIA";
                case "N":
                    return "NO PRESENTADA";
                default:
                    return " ";
            }
        }
        /// <summary>
        /// Drops all payment state and unbinds the payments grid, so that the next CargarPagos
        /// starts from nothing.
        /// </summary>
        private void InicializaPagos()
        {
            pago = null;
            m_listaPagos = null;
            m_listaPagosTram = null;
            plantillaLista = null;
            pagosBindingSource.DataSource = null;
        }
        /// <summary>
        /// Enables or disables the association button and the four closing actions as one group.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            cmdAsociar.Enabled = estado;
            cmdDesestimar01.Enabled = estado;
            cmdDenegar01.Enabled = estado;
            btnAbandono.Enabled = estado;
            btnNoPresentada.Enabled = estado;
        }
        /// <summary>
        /// Fills the beneficiary panel from m_persona, then sets m_extranjero, m_movmigraLista,
        /// m_tipoCalidad and m_fechaVen for later use. Any exception in the block, including a
        /// failed master lookup or service call, goes to SimException.LanzarError. Nothing runs
        /// when m_persona is null.
        /// </summary>
        private void CargarDatosPersona()
        {
            {
                try
                {
                    if (m_persona != null)
                    {
                        ctlBenNombres.Text = m_persona.Nombre;
                        ctlBenApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                        // The country and calidad masters are indexed directly by the person's
                        // ids. A missing id fails here and ends up in the catch block.
                        ctlBenCodigoNac.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].IdPais;
                        ctlBenNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                        ctlBenCodCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                        ctlBenCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion;

                        ctlNumPasaporte.Text = m_persona.UltimoPasaporte != null ? m_persona.UltimoPasaporte : "";
                        // Any Sexo other than "F", including null or empty, is shown as Masculino.
                        ctlSexo.Text = m_persona.Sexo == "F" ? "Femenino" : "Masculino";
                        m_tipoCalidad = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo.ToString();
                        ctlBenFechaNac.Text = m_persona.FechaNacimiento.ToShortDateString();
                        DateTime fecha;
                        DateTime fActual = Globales.ServicioRemoto.FechaActual().Date;
                        // The birth date is formatted and then parsed back from the label in the
                        // same culture. Age is computed against the server date, and any result
                        // that is not positive is shown as 0.
                        if (DateTime.TryParse(ctlBenFechaNac.Text, out fecha))
                        {
                            int edad = Funciones.CalcularEdad(fecha, fActual);
                            if (edad > 0)
                            {
                                ctlEdad.Text = "(" + edad.ToString() + " años )";
                            }
                            else
                            {
                                ctlEdad.Text = "( 0 años )";
                            }
                        }
                        
                        m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                        // If the person has no Extranjero record, one is built from the person's
                        // fields with default values and saved in Agregar mode. It is then read
                        // back, so m_extranjero reflects the stored record rather than the local
                        // object.
                        if (m_extranjero == null)
                        {
                            Extranjero nuevoExtranjero = new Extranjero(m_persona.Nombre, m_persona.ApellidoPaterno, m_persona.ApellidoMaterno, m_persona.FechaNacimiento, m_persona.Sexo, m_persona.IdEstadoCivil, m_persona.IdProfesion, m_persona.IdCalidad, m_persona.IdPaisNacimiento, m_persona.IdPaisResidencia, m_persona.IdPaisNacionalidad, null, null, null, null, 0, null, false, null, null, "", true, "", "000000", "", 0, "", (DateTime?)null, (DateTime?)null, 1, 1, "NN", null, "");
                            nuevoExtranjero.IdPersona = m_persona.IdPersona;
                            nuevoExtranjero.IdPersona = Comun.Globales.ServicioRemoto.ExtranjeroMantenimiento(nuevoExtranjero, Negocio.Comun.EstadosForm.Agregar);
                            m_extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                        }

                        m_movmigraLista = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                        // Expiry fields are filled only when a latest movement exists and its Tipo
                        // is "E". In every other case ctlDiasM is set to "0", which
                        // ValidarProrroga rejects.
                        if (m_movmigraLista.Count > 0 && m_movmigraLista[0].Tipo == "E")
                        {
                            this.ctlFechaIngresoMov.Text = m_movmigraLista[0].FechaControl.Date.ToShortDateString();
                            if (m_extranjero.FechaEstadia == null)
                            {
                                // The code reads m_listaProrrogas[0] when the returned count is
                                // positive, so it relies on CargarProrrogas having filled that
                                // list for this movement. The first entry's FechaVencimiento
                                // becomes the expiry.
                                int i = CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);
                                if (i > 0)
                                {
                                    this.cmbFecVecPerm.Text = m_listaProrrogas[0].FechaVencimiento.ToShortDateString();
                                    // Parsing the displayed text back gives a date-only value for
                                    // m_fechaVen.
                                    m_fechaVen = Convert.ToDateTime(this.cmbFecVecPerm.Text).Date;
                                }
                                else
                                {
                                    // With no extension, expiry is the control date plus
                                    // Permanencia days, the same rule as in
                                    // ObtenerFechaVencimiento but truncated to the date.
                                    this.cmbFecVecPerm.Text = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia)).Date.ToShortDateString();
                                    m_fechaVen = Convert.ToDateTime(this.cmbFecVecPerm.Text).Date;
                                }
                            }
                            else
                            {
                                DateTime fechaVenMov = m_movmigraLista[0].FechaControl.AddDays(Convert.ToDouble(m_movmigraLista[0].Permanencia));
                                DateTime fechaVenReg = Convert.ToDateTime(m_extranjero.FechaEstadia);
                                // As in ObtenerFechaVencimiento, the later date wins and a tie
                                // goes to the registered date.
                                if (fechaVenMov > fechaVenReg)
                                {
                                    this.cmbFecVecPerm.Text = fechaVenMov.Date.ToShortDateString();
                                    m_fechaVen = Convert.ToDateTime(this.cmbFecVecPerm.Text).Date;
                                }
                                else
                                {
                                    this.cmbFecVecPerm.Text = fechaVenReg.Date.ToShortDateString();
                                    // Here m_fechaVen takes fechaVenReg directly, keeping any time
                                    // part. The other branches store a date-only value parsed from
                                    // the text box.
                                    m_fechaVen = fechaVenReg;
                                }
                            }
                        }
                        else
                        {
                            this.ctlDiasM.Text = "0";
                        }
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }
    }
}
