/*
 * Shows the stages of an immigration procedure in a grid and lets the operator act on them:
 * register the next stage, finish the open one, roll one back, and change or remove the stage's
 * representative and guarantor. Every action reads and writes through Globales.ServicioRemoto and
 * then reloads the stage list. The reload is done by CargarEtapas, which calls EtapaActual; that
 * call refreshes the shared fields tramiteInm, m_listaEtapaTramite and etapaActual, which the
 * button handlers use. A host must call CargarEtapas with a procedure before the buttons do
 * anything, and it can subscribe to events that run before registering or approving and may cancel
 * them through a ref flag. Representative and guarantor edits are only staged in fields and reach
 * the service when the save button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    public partial class UserEtapas : UserControl
    {
        /// <summary>
        /// Each handler gets the same Cancelar variable by reference, so the value left after the
        /// last handler runs decides whether the caller stops. Any handler can set it to true, and
        /// a later handler can set it back to false.
        /// </summary>
        public delegate void CargaEtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar);
        public delegate void CargaEtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar);
        public delegate void DatosTramiteInm(object sender, TramiteInm tramiteInm);
        public delegate void ValidarPagosRegistrados(object sender, TramiteInm tramiteInm, ref bool Cancelar);
        /// <summary>
        /// Each pair holds one delegate raised before the action, which may cancel it
        /// (m_etapasRegistrar, m_etapasAprobar), and one raised after the action has been saved
        /// (m_etapasRegistro, m_etapasAprobo).
        /// </summary>
        private CargaEtapasRegistrar m_etapasRegistrar, m_etapasRegistro;
        private CargaEtapasAprobar m_etapasAprobar, m_etapasAprobo;
        private DatosTramiteInm m_tramiteInmDatos;
        private ValidarPagosRegistrados m_validarPagos;

        #region Defincion variables globales

        private List<Usuario> m_listaUsuario = new List<Usuario>();
        private List<ReqTramite> colReqObligatorio = new List<ReqTramite>();
        /// <summary>
        /// Starts as true. When false, RegistrarEtapas and AprobarEtapas skip their yes/no prompt
        /// and act straight away; the save and roll-back buttons still ask or report.
        /// </summary>
        private bool MuestraMensaje = true;
        private int m_tipoTramite = (int)TipoTramiteIMN.EXPEDICION_CE; //Tipo Tramite Específico
        private TramiteInm tramiteInm;
        /// <summary>
        /// The button handlers pass this value as the procedure type when it is non-zero, and
        /// otherwise pass tipoTramiteInm cast to int.
        /// </summary>
        private int tipoTramite;
        private TipoTramiteIMN tipoTramiteInm;
        /// <summary>
        /// Holds the stage that actions apply to. EtapaActual overwrites it on every reload, and
        /// RegistrarEtapas and AprobarEtapas overwrite it with their argument.
        /// </summary>
        private EtapaTramiteInm etapaActual;
        /// <summary>
        /// This list is replaced, not updated, by each EtapaActual call. After CargarEtapas it is
        /// also the object the grid's binding source points at.
        /// </summary>
        private List<EtapaTramiteInm> m_listaEtapaTramite = new List<EtapaTramiteInm>();
        /// <summary>
        /// m_Agregado and m_Garante are the saved results exposed to the host. representante and
        /// garante hold the search-dialog pick until cmdGrabarEtapa copies them over, which it does
        /// only when the matching Cambiar flag is set.
        /// </summary>
        private Agregado m_Agregado;
        private Agregado m_Garante;
        private Agregado representante;
        private Agregado garante;
        /// <summary>
        /// Pending stage edits. A non-null value means the next save sends it to
        /// EtapaTramiteInmModificar; the save sets both back to null afterwards.
        /// </summary>
        private EtapaTramiteInm m_TempRepresentante;
        private EtapaTramiteInm m_TempGarante;
        private bool CambiarRepresente;
        private bool CambiarGarante;
        /// <summary>
        /// backEtapasRep and backEtapasGar, together with etapaRep and etapaGar, record the IdEtapa
        /// of a grid row other than the current stage, so that saving can select that row again.
        /// The Quitar flags are only set and cleared.
        /// </summary>
        private bool backEtapasRep, backEtapasQuitarRep, backEtapasGar, backEtapasQuitarGar;
        private int etapaRep, etapaGar;
        private int m_IdCalidad;
        private int m_TipoCalida;
        /// <summary>
        /// Set by ObtenerPagoTA and cleared by InicializarVariablesEtapas.
        /// </summary>
        private PagoTasaAnual PagoTasaAnual;
        #endregion
        #region Definición de Propiedades
        /// <summary>
        /// Obtiene o establece el valor de TramiteInm
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica el TramiteInm")]
        public TramiteInm TramiteInm
        {
            // Setting this does not reload the grid; CargarEtapas does both.
            get { return this.tramiteInm; }
            set { this.tramiteInm = value; }
        }
        /// <summary>
        /// Obtiene o establece el valor de TipoTramite
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica el Tipo de Tramite")]
        public Int32 TipoTramite
        {
            // Zero means the button handlers fall back to tipoTramiteINM.
            get { return this.tipoTramite; }
            set { this.tipoTramite = value; }
        }

        /// <summary>
        /// Obtiene o establece el Representante
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica Agregado Representante")]
        public Agregado Agregado
        {
            // After a save that changed the representative, this holds the picked Agregado.
            get { return this.m_Agregado; }
            set { this.m_Agregado = value; }
        }
        /// <summary>
        /// Obtiene o establece el Garante
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica Garante")]
        public Agregado Garante
        {
            get { return this.m_Garante; }
            set { this.m_Garante = value; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica La Etapa del Trámite")]
        public EtapaTramiteInm EtapaTramiteInm
        {
            // Exposes etapaActual, so reading it after any reload gives the stage picked by
            // EtapaActual.
            get { return this.etapaActual; }
            set { this.etapaActual = value; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica Representante Temporal")]
        public EtapaTramiteInm RepresentanteTemp
        {
            // Assigning a non-null value here makes the next save send it as a representative
            // edit.
            get { return this.m_TempRepresentante; }
            set { this.m_TempRepresentante = value; }
        }
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica Garante Temporal")]
        public EtapaTramiteInm GaranteTemp
        {
            get { return this.m_TempGarante; }
            set { this.m_TempGarante = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica una Lista de Etapas del Trámite")]

        public List<EtapaTramiteInm> ListaEtapaTramite
        {
            // Assigning a list does not rebind the grid, and the next EtapaActual call replaces it
            // with the service's list.
            get { return this.m_listaEtapaTramite; }
            set { this.m_listaEtapaTramite = value; }
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Indica el Tipo de Tramite del Control")]
        public TipoTramiteIMN tipoTramiteINM
        {
            // Shown in the designer; the button handlers use it only when TipoTramite is 0.
            get { return tipoTramiteInm; }
            set {   tipoTramiteInm = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Grupo Garante no Visible")]
        public bool MostrarGarante
        {
            get { return grpGarante.Visible; }
            set
            {
                // Hiding the guarantor group moves observations to y=140 and the grid to y=220 and
                // keeps the grid's size. Showing it moves them to y=205 and y=270 and sets the
                // grid to 639 by 120.
                grpGarante.Visible = value;
                if (value == false)
                {
                    this.grpObservaciones.Location = new System.Drawing.Point(2, 140);
                    this.gridEtapasTramite.Location = new System.Drawing.Point(0, 220);
                }
                else if (value == true)
                {
                    this.grpObservaciones.Location = new System.Drawing.Point(2, 205);
                    this.gridEtapasTramite.Location = new System.Drawing.Point(0, 270);
                    this.gridEtapasTramite.Size = new System.Drawing.Size(639, 120);
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Altura DataGrid")]
        public Int32 HeightGrilla
        {
            // Changes only the grid's height; the MostrarGarante setter later resets the size when
            // it is set to true.
            get { return gridEtapasTramite.Height; }
            set { gridEtapasTramite.Height = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Habilita botón Grabar Etapa")]
        public Boolean HabilitarGrabarEtapa
        {
            // ControlEtapaModoLectura overwrites this when it is called.
            get { return cmdGrabarEtapa.Enabled; }
            set { cmdGrabarEtapa.Enabled = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Posición de botones Registrar-Aprobar")]
        public System.Drawing.Point LocationAprobarRegistrar
        {
            get { return cmdRegistrarEtapa.Location; }
            // The approve button is always placed 40 pixels below the register button; for
            // example, (500, 10) puts approve at (500, 50). The getter returns the register
            // button's location only.
            set { cmdRegistrarEtapa.Location = new Point(value.X, value.Y); cmdAprobarEtapa.Location = new Point(value.X, (value.Y +40)); }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Muestra mensajes de confirmación Registrar-Aprobar")]
        public Boolean MostrarMensaje
        {
            // Controls the MuestraMensaje flag read by RegistrarEtapas and AprobarEtapas.
            get { return MuestraMensaje; }
            set { MuestraMensaje = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Asigna Calidad Migratoria")]
        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("TORBETO")]
        [System.ComponentModel.Description("Asigno tipo calidad migratoria")]
        public int TipoCalida
        {
            get { return m_TipoCalida; }
            set { m_TipoCalida = value; }
        }

        /// <summary>
        /// Synchronized accessors lock on the control instance while the delegate is combined or
        /// removed, so concurrent subscriptions do not lose each other. The same pattern is used
        /// for each of the events below.
        /// </summary>
        public event CargaEtapasRegistrar EtapasRegistrar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_etapasRegistrar += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_etapasRegistrar -= value; }
        }
        public event CargaEtapasAprobar EtapasAprobar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_etapasAprobar += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_etapasAprobar -= value; }
        }
        public event CargaEtapasRegistrar EtapasRegistro
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_etapasRegistro += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_etapasRegistro -= value; }
        }
        public event CargaEtapasAprobar EtapasAprobo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_etapasAprobo += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_etapasAprobo -= value; }
        }
        public event DatosTramiteInm TramiteInmDatos
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_tramiteInmDatos += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_tramiteInmDatos -= value; }
        }
        public event ValidarPagosRegistrados ValidarPagos
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_validarPagos += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_validarPagos -= value; }
        }


        /// <summary>
        /// With no subscriber, Cancelar keeps its value (false from the callers), so the action
        /// goes ahead. These raisers are virtual, so a derived control can override them.
        /// </summary>
        protected virtual void OnEtapasRegistrar(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (m_etapasRegistrar != null) m_etapasRegistrar(this, tramiteInm, etapaActual, tipoTramite, ref Cancelar);
        }

        protected virtual void OnEtapasAprobar(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (m_etapasAprobar != null) m_etapasAprobar(this, tramiteInm, etapaActual, tipoTramite, ref Cancelar);
        }

        /// <summary>
        /// Called only after the new stage has been saved and the list reloaded, so a Cancelar set
        /// here has no effect.
        /// </summary>
        protected virtual void OnEtapasRegistro(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (m_etapasRegistro != null) m_etapasRegistro(this, tramiteInm, etapaActual, tipoTramite, ref Cancelar);
        }

        protected virtual void OnEtapasAprobo(TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (m_etapasAprobo != null) m_etapasAprobo(this, tramiteInm, etapaActual, tipoTramite, ref Cancelar);
        }

        /// <summary>
        /// Raised after the EtapasRegistrar handlers, and only when those left Cancelar false.
        /// </summary>
        protected virtual void OnValidarPagos(TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (m_validarPagos != null) m_validarPagos(this, tramiteInm, ref Cancelar);
        }
        /// <summary>
        /// Raised by AprobarEtapas with a freshly read procedure whose state is no longer "P".
        /// </summary>
        protected virtual void OnTramiteInm(TramiteInm tramiteInm)
        {
            if (m_tramiteInmDatos != null) m_tramiteInmDatos(this, tramiteInm);
        }

        #endregion
        public UserEtapas()
        {
            // The designer-generated InitializeComponent creates the grid, buttons and text boxes
            // that every member below uses.
            InitializeComponent();
        }

        #region AGREGAR REPRESENTANTE

        private void cmdAsociarRepEtapa_Click(Object sender, EventArgs e)
        {
            if (tramiteInm != null)
            {
                // Uses permission code TRA_CAMBIAR_REP and returns with nothing changed when the
                // check fails.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRA_CAMBIAR_REP", true, true)) return;
                FrmAgregadoBuscar f = new FrmAgregadoBuscar("I");
                f.ShowDialog();
                // The pick is read from the dialog's agregadoSeleccionado, and only after it
                // closes with OK.
                if (f.DialogResult == DialogResult.OK)
                {
                    if (MessageBox.Show("¿Desea cambiar de Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (gridEtapasTramite.CurrentCell == null) return;
                        representante = new Agregado();
                        m_TempRepresentante = new EtapaTramiteInm();
                        EtapaTramiteInm auxiliar = new EtapaTramiteInm();
                        // Capture the selected row before CargarEtapas reloads the stages, because
                        // the reload rebinds the grid and the current row may change. This
                        // requires a current cell; with no selected row, the click returns
                        // earlier without changes.
                        auxiliar = ((EtapaTramiteInm)gridEtapasTramite.Rows[gridEtapasTramite.CurrentCell.RowIndex].DataBoundItem);

                        // The reload runs MostrarEtapa, which rewrites the representative boxes
                        // from the saved stage. The picked values are therefore written after it,
                        // so the screen shows the pending choice.
                        CargarEtapas(tramiteInm);

                        // Example: the operator selects the row for stage 2 while stage 4 is open.
                        // backEtapasRep becomes true and etapaRep becomes 2, so saving selects the
                        // stage 2 row again.
                        if(etapaActual.IdEtapa != auxiliar.IdEtapa)
                        {
                            backEtapasRep = true;
                            etapaRep = auxiliar.IdEtapa;
                        }
                        // Here the pending record takes the selected row's IdEtapaTramite,
                        // guarantor and observations. The guarantor change builds its record from
                        // etapaActual instead.
                        m_TempRepresentante.IdEtapaTramite = auxiliar.IdEtapaTramite;
                        m_TempRepresentante.IdGarante = auxiliar.IdGarante;
                        m_TempRepresentante.Observaciones = auxiliar.Observaciones;
                        m_TempRepresentante.IdRepresentante = f.agregadoSeleccionado.IdAgregado;
                        representante = f.agregadoSeleccionado;
                        CambiarRepresente = true;
                        // The id goes into the name box's Tag, not the group's Tag. The
                        // record-card button reads the group's Tag, so it keeps showing the
                        // representative last loaded from a stage.
                        ctlNombreRepEtapa.Tag = f.agregadoSeleccionado.IdAgregado;
                        ctlDocumentoRepEtapa.Text = f.agregadoSeleccionado.IdDocumento + " - " + f.agregadoSeleccionado.NumeroDoc;
                        ctlNombreRepEtapa.Text = f.agregadoSeleccionado.NombreRazon;
                        // When the pick has no nationality, the nationality box keeps the text
                        // that the reload left there.
                        if (f.agregadoSeleccionado.IdNacionalidad != null)
                            ctlNacRepEtapa.Text = Globales.PaisMaestro[f.agregadoSeleccionado.IdNacionalidad].IdPais + " - " + Globales.PaisMaestro[f.agregadoSeleccionado.IdNacionalidad].Nacionalidad;

                    }
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmdQuitaRepEtapa_Click(object sender, System.EventArgs e)
        {
            if (tramiteInm != null)
            {
                // Removal uses permission code TRA_QUITAR_REP, which is also used for removing the
                // guarantor.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRA_QUITAR_REP", true, true)) return;
                if (MessageBox.Show("¿Desea quitar el Representante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (gridEtapasTramite.CurrentCell == null) return;
                    m_TempRepresentante = new EtapaTramiteInm();
                    EtapaTramiteInm auxiliar = new EtapaTramiteInm();
                    auxiliar = ((EtapaTramiteInm)gridEtapasTramite.Rows[gridEtapasTramite.CurrentCell.RowIndex].DataBoundItem);

                    // The row is read before this reload, for the same reason as in the
                    // representative change.
                    CargarEtapas(tramiteInm);

                    // Only the flag is set and no stage id is kept, so saving a removal does not
                    // reselect a row.
                    if (etapaActual.IdEtapa != auxiliar.IdEtapa)
                    {
                        backEtapasQuitarRep = true;
                    }

                    // The removal record is built from the open stage after the reload, not from
                    // the selected row. IdRepresentante null is what the save sends to clear it.
                    m_TempRepresentante.IdEtapaTramite = etapaActual.IdEtapaTramite;
                    m_TempRepresentante.IdGarante = etapaActual.IdGarante;
                    m_TempRepresentante.Observaciones = etapaActual.Observaciones;
                    m_TempRepresentante.IdRepresentante = null;
                    ctlNombreRepEtapa.Tag = null;
                    ctlDocumentoRepEtapa.Text = null;
                    ctlNombreRepEtapa.Text = null;
                    ctlNacRepEtapa.Text = null;
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdFichaRepEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null)
            {
                MessageBox.Show("No existe ningún trámite seleccionado, No puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The unboxing cast needs the group's Tag to hold a Guid. MostrarAgregado stores one
            // there when the shown stage has a representative.
            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer((Guid)grpRepresentante.Tag);
            if (agregado != null)
            {
                // The true argument is passed to the registration form together with the loaded
                // Agregado; the dialog is modal.
                FrmRegAgregado f = new FrmRegAgregado(agregado, true);
                f.ShowDialog();
            }
        }
        #endregion


        #region AGREGAR GARANTE

        private void cmdAsociarGarEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm != null)
            {
                // The guarantor change is checked against the same TRA_CAMBIAR_REP permission as
                // the representative change.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRA_CAMBIAR_REP", true, true)) return;
                FrmAgregadoBuscar f = new FrmAgregadoBuscar("I");
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    if (MessageBox.Show("¿Desea cambiar de Garante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (gridEtapasTramite.CurrentCell == null) return;
                        garante = new Agregado();
                        m_TempGarante = new EtapaTramiteInm();
                        EtapaTramiteInm auxiliar = new EtapaTramiteInm();
                        auxiliar = ((EtapaTramiteInm)gridEtapasTramite.Rows[gridEtapasTramite.CurrentCell.RowIndex].DataBoundItem);

                        // This reload clears the guarantor boxes, so the picked guarantor is
                        // written to them after it.
                        CargarEtapas(tramiteInm);

                        if (etapaActual.IdEtapa != auxiliar.IdEtapa)
                        {
                            backEtapasGar = true;
                            etapaGar = auxiliar.IdEtapa;
                        }
                        // Unlike the representative change, this record copies the open stage's
                        // ids and observations, not the selected row's. If a representative change
                        // is also pending, cmdGrabarEtapa overwrites IdRepresentante before
                        // saving.
                        m_TempGarante.IdEtapaTramite = etapaActual.IdEtapaTramite;
                        m_TempGarante.Observaciones = etapaActual.Observaciones;
                        m_TempGarante.IdRepresentante = etapaActual.IdRepresentante;
                        m_TempGarante.IdGarante = f.agregadoSeleccionado.IdAgregado;
                        garante = f.agregadoSeleccionado;
                        CambiarGarante = true;
                        ctlDocumentoGarEtapa.Text = f.agregadoSeleccionado.IdDocumento + " - " + f.agregadoSeleccionado.NumeroDoc;
                        ctlNombreGarEtapa.Text = f.agregadoSeleccionado.NombreRazon;
                        // With no nationality on the pick, the nationality box keeps the value the
                        // reload put there.
                        if (f.agregadoSeleccionado.IdNacionalidad != null)
                            ctlNacGarEtapa.Text = Globales.PaisMaestro[f.agregadoSeleccionado.IdNacionalidad].IdPais + " - " + Globales.PaisMaestro[f.agregadoSeleccionado.IdNacionalidad].Nacionalidad;

                    }
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmdQuitaGarEtapa_Click(object sender, System.EventArgs e)
        {
            if (tramiteInm != null)
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRA_QUITAR_REP", true, true)) return;
                if (MessageBox.Show("¿Desea quitar el Garante?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (gridEtapasTramite.CurrentCell == null) return;
                    m_TempGarante = new EtapaTramiteInm();
                    EtapaTramiteInm auxiliar = new EtapaTramiteInm();
                    auxiliar = ((EtapaTramiteInm)gridEtapasTramite.Rows[gridEtapasTramite.CurrentCell.RowIndex].DataBoundItem);

                    // Reloading first makes etapaActual the open stage, and the record below is
                    // built from it.
                    CargarEtapas(tramiteInm);

                    if (etapaActual.IdEtapa != auxiliar.IdEtapa)
                    {
                        backEtapasQuitarGar = true;
                    }

                    m_TempGarante.IdEtapaTramite = etapaActual.IdEtapaTramite;
                    m_TempGarante.IdRepresentante = etapaActual.IdRepresentante;
                    m_TempGarante.Observaciones = etapaActual.Observaciones;
                    // A null IdGarante is what clears the guarantor on save. ctlNombreGarEtapa.Tag
                    // is cleared as well, although the guarantor change never sets it.
                    m_TempGarante.IdGarante = null;
                    ctlNombreGarEtapa.Tag = null;
                    ctlDocumentoGarEtapa.Text = null;
                    ctlNombreGarEtapa.Text = null;
                    ctlNacGarEtapa.Text = null;
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdFichaGarEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null)
            {
                MessageBox.Show("No existe ningún Trámite seleccionado, No puede ver ficha", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Same unboxing as the representative card; grpGarante.Tag is filled by
            // MostrarAgregado from the shown stage's IdGarante.
            Agregado agregado = Globales.ServicioRemoto.AgregadoLeer((Guid)grpGarante.Tag);
            if (agregado != null)
            {
                FrmRegAgregado f = new FrmRegAgregado(agregado, true);
                f.ShowDialog();
            }
        }

        #endregion

        private void cmdRegistrarRepGar_Click(object sender, EventArgs e)
        {
            if (tramiteInm != null)
            {
                // Permission code REGREP. When no procedure is loaded the click does nothing and
                // shows no message.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGREP", true, true)) return;
                FrmRegAgregado f = new FrmRegAgregado();
                f.ShowDialog();
                // A registration is sent only when the form's Representante has a non-empty
                // IdAgregado, so a dialog closed without data registers nothing.
                if (f.Representante.IdAgregado != Guid.Empty)
                {
                    Globales.ServicioRemoto.AgregadoRegistrar(f.Representante);
                }
            }
        }
            #region ETAPAS

        /// <summary>
        /// Returns the current stage of the procedure: the first stage in state "I", otherwise the
        /// last listed one. An empty list returns the stage held before.
        /// </summary>
        public EtapaTramiteInm EtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                // Every call fetches the list again by procedure number and replaces the field. On
                // an exception the error goes to SimException.LanzarError and null is returned,
                // leaving etapaActual as it was.
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                if (m_listaEtapaTramite.Count > 0)
                {
                    // Find returns the first match. For states [F, I, F] the second stage is
                    // chosen; for [F, F] the last one is.
                    etapaActual = m_listaEtapaTramite.Find(x => x.Estado == "I") ?? m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                }
                return etapaActual;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads the stages of the procedure into the grid and shows the current one. An open stage
        /// enables approving; a finished one enables registering the next.
        /// </summary>
        public void CargarEtapas(TramiteInm m_tramiteInm)
        {
            try
            {
                // The field is assigned before the null check, so passing null forgets the
                // procedure but leaves the grid and details as they were.
                tramiteInm = m_tramiteInm;
                if (tramiteInm == null) return;
                EtapaActual(tramiteInm);
                // The binding source is pointed at the freshly fetched list on each call, so the
                // grid always mirrors the last EtapaActual result.
                EtapasBindingSource.DataSource = m_listaEtapaTramite;
                gridEtapasTramite.DataSource = EtapasBindingSource;
                MostrarEtapa(etapaActual);
                // When no stage was found, both buttons keep their previous enabled state.
                if (etapaActual != null)
                {
                    // The two buttons are always opposite: an open ("I") stage can only be
                    // approved, and a finished one only followed by a new stage.
                    cmdRegistrarEtapa.Enabled = etapaActual.Estado != "I";
                    cmdAprobarEtapa.Enabled = etapaActual.Estado == "I";
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Opens the next stage of the procedure type after the current one. The host's
        /// EtapasRegistrar handlers and the payment check may cancel it; EtapasRegistro follows.
        /// </summary>
        public void RegistrarEtapas(TramiteInm _tramiteInm, EtapaTramiteInm _etapaActual, int tipoTramite)
        {
            try
            {
                tramiteInm = _tramiteInm;
                etapaActual = _etapaActual;
                if (tramiteInm == null)
                {
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A null stage returns silently, which happens when EtapaActual failed or the
                // procedure has no stages.
                if (etapaActual == null) return;
                if (etapaActual.Estado == "I")
                {
                    MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The next stage is looked up from the procedure type's stage sequence, using the
                // current stage's IdEtapa.
                EtapaTipoTramite siguiente = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual.IdEtapa);
                if (siguiente == null)
                {
                    MessageBox.Show("El trámite no tiene una etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The order of checks is host handlers, then the payment check, then the prompt.
                // Any cancellation stops before anything is written.
                bool cancelar = false;
                OnEtapasRegistrar(tramiteInm, etapaActual, tipoTramite, ref cancelar);
                if (cancelar) return;
                OnValidarPagos(tramiteInm, ref cancelar);
                if (cancelar) return;
                if (MuestraMensaje && MessageBox.Show("¿ Desea Registrar la Etapa  " + siguiente.DescEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The new stage is created open ("I") and carries over the current stage's
                // guarantor and representative. The current stage's IdEtapa is passed alongside
                // the next stage's id.
                EtapaTramiteInm nueva = new EtapaTramiteInm(tramiteInm.NumeroTramite, siguiente.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapaActual.IdGarante, etapaActual.IdRepresentante, null, etapaActual.IdEtapa, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(nueva);
                // The reload makes etapaActual the open stage, which is normally the one just
                // registered. This also switches the buttons to approve.
                CargarEtapas(tramiteInm);
                // The cancel flag is not checked after this call, because the stage is already
                // saved.
                OnEtapasRegistro(tramiteInm, etapaActual, tipoTramite, ref cancelar);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Finishes the current stage after the host's EtapasAprobar handlers allow it;
        /// EtapasAprobo follows. When the procedure is no longer pending afterwards, its data is
        /// passed on through TramiteInmDatos.
        /// </summary>
        public void AprobarEtapas(TramiteInm _tramiteInm, EtapaTramiteInm _etapaActual, int tipoTramite)
        {
            try
            {
                tramiteInm = _tramiteInm;
                etapaActual = _etapaActual;
                if (tramiteInm == null)
                {
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (etapaActual == null) return;
                // Only an open stage can be finished; any other state reports that it is already
                // finished.
                if (etapaActual.Estado != "I")
                {
                    MessageBox.Show("La etapa " + etapaActual.NombreEtapa + " ya se encuentra finalizada", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bool cancelar = false;
                // Only EtapasAprobar can stop the approval. The payment check applies to
                // registering only.
                OnEtapasAprobar(tramiteInm, etapaActual, tipoTramite, ref cancelar);
                if (cancelar) return;
                if (MuestraMensaje && MessageBox.Show("¿ Desea finalizar la Etapa  " + etapaActual.NombreEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapaActual);
                // After finishing, no stage is open, so the reload picks the last listed stage and
                // enables registering instead of approving.
                CargarEtapas(tramiteInm);
                OnEtapasAprobo(tramiteInm, etapaActual, tipoTramite, ref cancelar);

                // The procedure is read again because finishing a stage may change its state on
                // the service. Only a state other than "P" replaces the field and is passed to
                // TramiteInmDatos.
                TramiteInm leido = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm.NumeroTramite, false);
                if (leido != null && leido.EstadoActual != "P")
                {
                    tramiteInm = leido;
                    OnTramiteInm(leido);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// true: the stages can only be looked at (grid and record cards); false: the stage actions
        /// are enabled again.
        /// </summary>
        public void ControlEtapaModoLectura(bool lectura)
        {
            cmdRegistrarEtapa.Enabled = !lectura;
            cmdAprobarEtapa.Enabled = !lectura;
            cmdGrabarEtapa.Enabled = !lectura;
            cmdAsociarRepEtapa.Enabled = !lectura;
            cmdQuitaRepEtapa.Enabled = !lectura;
            cmdAsociarGarEtapa.Enabled = !lectura;
            cmdQuitaGarEtapa.Enabled = !lectura;
            cmdRegistrarRepGar.Enabled = !lectura;
            ctlObservacionEtapa.ReadOnly = lectura;
            // When leaving read-only mode, register and approve are set from the current stage's
            // state rather than both being enabled, matching CargarEtapas.
            if (!lectura && etapaActual != null)
            {
                cmdRegistrarEtapa.Enabled = etapaActual.Estado != "I";
                cmdAprobarEtapa.Enabled = etapaActual.Estado == "I";
            }
        }

        public void RetroEMostrar(bool mostrar)
        {
            // Only toggles the roll-back button's visibility; the permission and owner checks in
            // cmdRetroE_Click still apply.
            cmdRetroE.Visible = mostrar;
        }

        public void LimpiarControlEtapas()
        {
            // Clears the grid and detail fields only. tramiteInm and etapaActual are kept, so the
            // buttons still act on the last procedure until InicializarVariablesEtapas runs.
            EtapasBindingSource.DataSource = new List<EtapaTramiteInm>();
            MostrarEtapa(null);
        }

        public void InicializarVariablesEtapas()
        {
            // Resets the procedure and all pending representative and guarantor edits and their
            // flags without touching the screen; LimpiarControlEtapas clears the screen.
            tramiteInm = null;
            etapaActual = null;
            m_listaEtapaTramite = new List<EtapaTramiteInm>();
            m_Agregado = null;
            m_Garante = null;
            representante = null;
            garante = null;
            m_TempRepresentante = null;
            m_TempGarante = null;
            CambiarRepresente = false;
            CambiarGarante = false;
            backEtapasRep = backEtapasQuitarRep = backEtapasGar = backEtapasQuitarGar = false;
            etapaRep = etapaGar = 0;
            PagoTasaAnual = null;
        }

        public void ObtenerPagoTA(PagoTasaAnual PagoTA)
        {
            // Only stores the payment for the control; nothing here validates it.
            PagoTasaAnual = PagoTA;
        }

        /// <summary>
        /// Shows one stage in the detail fields; null clears them.
        /// </summary>
        private void MostrarEtapa(EtapaTramiteInm etapa)
        {
            ctlNroEtapa.Text = etapa == null ? "" : etapa.IdEtapa.ToString();
            ctlNomEtapa.Text = etapa == null ? "" : etapa.NombreEtapa;
            // Any state other than "I" is shown as FINALIZADO.
            ctlEstadoEtapa.Text = etapa == null ? "" : (etapa.Estado == "I" ? "INICIADO" : "FINALIZADO");
            ctlFecIniEtapa.Text = etapa == null ? "" : etapa.FechaHoraInicio.ToString("dd/MM/yyyy");
            // The end date is nullable and stays blank while the stage is open.
            ctlFecFinEtapa.Text = etapa == null || etapa.FechaHoraFin == null ? "" : etapa.FechaHoraFin.Value.ToString("dd/MM/yyyy");
            ctlNomOperador.Text = etapa == null ? "" : etapa.NombreUsrInicia;
            ctlNomOperadorFin.Text = etapa == null ? "" : etapa.NombreUsrFinaliza;
            ctlObservacionEtapa.Text = etapa == null ? "" : etapa.Observaciones;
            // Each non-null id costs one AgregadoLeer call to the service, so showing a stage may
            // make two remote reads.
            MostrarAgregado(etapa == null ? null : etapa.IdRepresentante, grpRepresentante, ctlDocumentoRepEtapa, ctlNombreRepEtapa, ctlNacRepEtapa);
            MostrarAgregado(etapa == null ? null : etapa.IdGarante, grpGarante, ctlDocumentoGarEtapa, ctlNombreGarEtapa, ctlNacGarEtapa);
        }

        private void MostrarAgregado(Guid? id, GroupBox grupo, TextBox documento, TextBox nombre, TextBox nacionalidad)
        {
            // A null id skips the service call and blanks the group's fields.
            Agregado agregado = id.HasValue ? Globales.ServicioRemoto.AgregadoLeer(id.Value) : null;
            // The group's Tag holds the boxed Guid or null; the record-card buttons read it back
            // with a Guid cast.
            grupo.Tag = agregado == null ? (object)null : agregado.IdAgregado;
            nombre.Tag = grupo.Tag;
            documento.Text = agregado == null ? "" : agregado.IdDocumento + " - " + agregado.NumeroDoc;
            nombre.Text = agregado == null ? "" : agregado.NombreRazon;
            // The nationality stays blank when the Agregado has none or when its code is not a key
            // of PaisMaestro, so an unknown code does not throw here.
            nacionalidad.Text = agregado == null || agregado.IdNacionalidad == null || !Globales.PaisMaestro.ContainsKey(agregado.IdNacionalidad) ? "" :
                Globales.PaisMaestro[agregado.IdNacionalidad].IdPais + " - " + Globales.PaisMaestro[agregado.IdNacionalidad].Nacionalidad;
        }

        private void gridEtapasTramite_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Rebinding and the new-row placeholder can raise RowEnter with an index outside the
            // bound rows, and those indexes are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= gridEtapasTramite.Rows.Count) return;
            EtapaTramiteInm etapa = gridEtapasTramite.Rows[e.RowIndex].DataBoundItem as EtapaTramiteInm;
            // Entering a row rewrites the detail fields, including values shown for a pending
            // pick. The pending edit itself stays in the Temp fields until saved.
            if (etapa != null) MostrarEtapa(etapa);
        }

        private void cmdRegistrarEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null)
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The current stage is fetched again from the service instead of using etapaActual, so
            // the check uses the saved state. Example: with TipoTramite 0 the designer's
            // tipoTramiteINM is passed.
            RegistrarEtapas(tramiteInm, EtapaActual(tramiteInm), tipoTramite != 0 ? tipoTramite : (int)tipoTramiteInm);
        }

        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null)
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same fresh read and type fallback as the register button.
            AprobarEtapas(tramiteInm, EtapaActual(tramiteInm), tipoTramite != 0 ? tipoTramite : (int)tipoTramiteInm);
        }

        /// <summary>
        /// Saves the pending representative/guarantor change (or removal) and the observations of
        /// the stage; when the change was made on an earlier stage row, that row is selected again.
        /// </summary>
        private void cmdGrabarEtapa_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null)
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Refreshes etapaActual, which each modify call receives as the current stage.
                EtapaActual(tramiteInm);
                if (m_TempRepresentante != null)
                {
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(m_TempRepresentante, etapaActual);
                    if (CambiarRepresente) m_Agregado = representante;
                }
                if (m_TempGarante != null)
                {
                    // The guarantor record copied the old representative when it was picked.
                    // Replacing it with the pending one keeps the second update from undoing the
                    // first.
                    if (m_TempRepresentante != null) m_TempGarante.IdRepresentante = m_TempRepresentante.IdRepresentante;
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(m_TempGarante, etapaActual);
                    if (CambiarGarante) m_Garante = garante;
                }
                // Only when nothing is pending is the observation text box saved. Pending edits
                // send the observations copied when the pick was made, so typed text is not sent
                // in that case.
                if (m_TempRepresentante == null && m_TempGarante == null && etapaActual != null)
                {
                    EtapaTramiteInm obs = new EtapaTramiteInm();
                    obs.IdEtapaTramite = etapaActual.IdEtapaTramite;
                    obs.IdGarante = etapaActual.IdGarante;
                    obs.IdRepresentante = etapaActual.IdRepresentante;
                    obs.Observaciones = ctlObservacionEtapa.Text;
                    Globales.ServicioRemoto.EtapaTramiteInmModificar(obs, etapaActual);
                }
                // The representative's row wins over the guarantor's. Example: backEtapasRep true
                // with etapaRep 3 selects the row for stage 3, and 0 means no reselection.
                int seleccion = backEtapasRep ? etapaRep : (backEtapasGar ? etapaGar : 0);
                // Pending state is cleared before the reload so later saves do not send the same
                // edits again.
                m_TempRepresentante = null;
                m_TempGarante = null;
                CambiarRepresente = CambiarGarante = false;
                backEtapasRep = backEtapasQuitarRep = backEtapasGar = backEtapasQuitarGar = false;
                CargarEtapas(tramiteInm);
                // Every row with a matching IdEtapa becomes current in turn, so the last match
                // stays selected.
                foreach (DataGridViewRow row in gridEtapasTramite.Rows)
                {
                    EtapaTramiteInm etapa = row.DataBoundItem as EtapaTramiteInm;
                    if (seleccion != 0 && etapa != null && etapa.IdEtapa == seleccion)
                        gridEtapasTramite.CurrentCell = row.Cells[0];
                }
                MessageBox.Show("Los datos de la etapa se grabaron correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Rolls back the current stage: an open stage registered by this operator is deleted, a
        /// finished stage closed by this operator is opened again.
        /// </summary>
        private void cmdRetroE_Click(object sender, EventArgs e)
        {
            if (tramiteInm == null) return;
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RETROCEDER_ETAPA_INM", true, true)) return;
            // The procedure is read fresh so that the pending check and the stage owner reflect
            // the service's current data.
            TramiteInm tram = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm.NumeroTramite, false);
            if (tram == null) return;
            EtapaTramiteInm etapa = EtapaActual(tram);
            if (etapa == null) return;
            // Rolling back is only allowed while the procedure state is "P".
            if (tram.EstadoActual != "P")
            {
                MessageBox.Show("El trámite no se encuentra pendiente. No se puede retroceder la etapa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The owner is the operator who opened the stage when it is open ("I"), and the one
            // who finished it otherwise. Only that operator may roll it back.
            int idUsuario = etapa.Estado == "I" ? etapa.IdUsrInicia : Convert.ToInt32(etapa.IdUsrFinaliza);
            if (idUsuario != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("La etapa fue registrada por " + Globales.ServicioRemoto.SeguridadLeerUsuario(idUsuario).Nombre +
                    ".\nUsted no puede retroceder la etapa actual.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("¿ Desea retroceder la Etapa  " + etapa.NombreEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // An open stage is deleted, which leaves the previous stage as the current one. A
            // finished stage is opened again by procedure number and stage id.
            if (etapa.Estado == "I")
                Globales.ServicioRemoto.EliminarEtapaTramiteInm(new List<EtapaTramiteInm> { etapa });
            else
                Globales.ServicioRemoto.ActivarEtapaTramiteInm(tram.NumeroTramite, etapa.IdEtapa);
            // Reloading with the fresh copy also replaces tramiteInm and resets the register and
            // approve buttons.
            CargarEtapas(tram);
        }

        #endregion
    }
}
