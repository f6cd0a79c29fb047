/*
 * Lets the user pick a dependency and a procedure type, load a list of procedures into a grid,
 * tick some of them, and choose the pre-state they should be culminated with. The constructor
 * fills the dependency combo, sets up the "CPP" procedure type and its state list, and then resets
 * the combo selections. m_ListaTramiteCulmMasiva is the master list behind the grid, and each
 * Tramite's ActivoSe flag is its tick state. Cell clicks and the count combo change these flags,
 * and lblSeccionados shows the ticked total. After a search, cmdAprobarEtapa's enabled state
 * controls whether CargaTotal checks alerts before ticking.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using Newtonsoft.Json;
using DV1Generator;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCulminacionMasivaExp : Form
    {
        #region Variables

        /// <summary>
        /// Dependencies bound to cmbDependencia. CargarDepedendencia replaces the whole list when
        /// the configured dependency is "65".
        /// </summary>
        List<Dependencia> colDependencia = new List<Dependencia>();
        /// <summary>
        /// Procedure types, fetched again from the remote service on every CargarTramite call.
        /// </summary>
        List<TipoTramite> colTipoTramite = new List<TipoTramite>();
        /// <summary>
        /// Master procedure list. The grid binds to it directly, or to a filtered list holding the
        /// same objects (see Buscar). Rows are updated in place by removing and reinserting at the
        /// same index, so the order never changes.
        /// </summary>
        List<Tramite> m_ListaTramiteCulmMasiva = new List<Tramite>();
        /// <summary>
        /// Id of the configured dependency, or empty if the master dictionary has no entry for it.
        /// It may be rewritten before it is used as the combo selection.
        /// </summary>
        string sDependenciaActual = "";
        List<MovMigra> listamov = new List<MovMigra>();
        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens every
        /// time the form is created, even before InitializeComponent.
        /// </summary>
        System.DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private DocumentoOficial m_Documento = new DocumentoOficial();
        CambioCalMig m_CCM2 = new CambioCalMig();
        CambioCalMig CCM = new CambioCalMig();
        EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        /// <summary>
        /// Convert.ToDateTime parses with the thread's current culture, so which part is read as
        /// day and which as month follows that culture's date format.
        /// </summary>
        DateTime FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");
        private DocumentoOficial documento_resolucion = new DocumentoOficial();
        private DocumentoOficial documento_informe = new DocumentoOficial();
        int xTipo = 1;
        string NotifiOpcion = "";
        string sSumilladaEstado = "";
        string sTramitesGrupales = "";
        string sTramitesGrupalesTodo = "";
        string motivoDenegatoria = "";

        public string sNumTramite = "";
        #endregion

        #region Constructor
        public FrmCulminacionMasivaExp()
        {
            // CargarTramite("CPP") must run before CargarEstado, because CargarEstado sets
            // cmbEstado.SelectedIndex to 0 and needs the items that CargarTramite adds.
            InitializeComponent();
            CargarDepedendencia();
            CargarTramite("CPP");
            CargarEstado();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Loads dependencies from the remote service and binds them to cmbDependencia, then
        /// preselects the configured dependency. A null list leaves the combo untouched. Any
        /// exception is passed to SimException.LanzarError instead of leaving the constructor.
        /// </summary>
        private void CargarDepedendencia()
        {
            try
            {
                colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();
                if (colDependencia != null)
                {
                    // The configured key is looked up in Globales.DependenciaMaestro. A missing
                    // key gives an empty id, which matches neither special case below.
                    sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada) ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia : "";
                    // For dependency "65" the general list is swapped for the one returned for
                    // that dependency, and the combo is enabled so the user can change it.
                    if (sDependenciaActual.Trim() == "65")
                    {
                        colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE_Jefatura(sDependenciaActual);
                        this.cmbDependencia.Enabled = true;
                    }
                    // DataSource is set before DisplayMember and ValueMember. SelectedValue is
                    // then compared against each item's IdDependencia.
                    this.cmbDependencia.DataSource = colDependencia;
                    this.cmbDependencia.DisplayMember = "Nombre";
                    this.cmbDependencia.ValueMember = "IdDependencia";
                    this.cmbDependencia.AutoCompleteSource = AutoCompleteSource.ListItems;
                    // Id "107" is replaced by "25 " before selection. The value is used exactly as
                    // written, trailing space included, when it is matched against IdDependencia.
                    if (sDependenciaActual.Trim() == "107")
                    {
                        sDependenciaActual = "25 ";
                    }
                    this.cmbDependencia.SelectedValue = sDependenciaActual;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Sets the three combos back to their first entry. Each combo must already hold at least
        /// one item, because a ComboBox throws when index 0 is set on an empty list.
        /// </summary>
        private void CargarEstado()
        {
            cmbEstado.SelectedIndex = 0;
            cmbEstadoEtapa.SelectedIndex = 0;
            cmbCantidadSelec.SelectedIndex = 0;
        }

        /// <summary>
        /// Overload with no parameters. It picks the first type whose id is 113 or 126 (the two
        /// branches are identical), and fills cmbEstado with four letter-prefixed states instead of
        /// the "Pre-" states. ObtenerEstado and ObtenerNombreEstado return an empty string for
        /// these four entries.
        /// </summary>
        private void CargarTramite()
        {
            // colTipoTramite must not be null here, since Count is read directly.
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
            if (colTipoTramite.Count > 0)
            {
                foreach (var item in colTipoTramite)
                {
                    if (item.IdTipoTramite == 113)
                    {                        
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.dtpFechaInicio.Focus();
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("D - Denegado");                       
                        this.cmbEstado.Items.Add("P - Pendiente");
                        this.cmbEstado.Items.Add("E - Desistido");
                        this.cmbEstado.Items.Add("B - Abandono");
                        // break stops at the first type matching either id, so a later type with
                        // the other id is never used.
                        break;
                    }
                    else if (item.IdTipoTramite == 126)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.dtpFechaInicio.Focus();
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("D - Denegado");
                        this.cmbEstado.Items.Add("P - Pendiente");
                        this.cmbEstado.Items.Add("E - Desistido");
                        this.cmbEstado.Items.Add("B - Abandono");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Configures the form for the procedure type whose Sigla equals texto. The id must also be
        /// one of 113, 126, 58, 57, 56 or 55. Only the first matching type is used. If none
        /// matches, only cmbTipoTramite.Text changes and the other controls keep their previous
        /// state.
        /// </summary>
        private void CargarTramite(string texto)
        {

            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
            // The text is set before the search, so the combo shows the requested sigla even when
            // no type matches.
            cmbTipoTramite.Text = texto;
            if (colTipoTramite.Count > 0)
            {
                foreach (var item in colTipoTramite)
                {
                    // Both the sigla and the id must match. A type with the right sigla but
                    // another id falls through every branch.
                    if (item.Sigla == texto && item.IdTipoTramite == 113)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.dtpFechaInicio.Focus();
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");                      
                        // Index 0 makes "Pre-Aprobado" the default state. btnBuscar_Click reads
                        // this value to decide whether cmdAprobarEtapa is enabled.
                        this.cmbEstado.SelectedIndex = 0;
                        // Types 113 and 126 show the stage-state combo and its label. The other
                        // four types hide them.
                        label6.Text = "Estado Etapa";
                        this.cmbEstadoEtapa.Visible = true;
                        this.label6.Visible = true;
                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == 126)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.dtpFechaInicio.Focus();
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");
                        this.cmbEstado.SelectedIndex = 0;
                        label6.Text = "Estado Etapa";
                        this.cmbEstadoEtapa.Visible = true;
                        this.label6.Visible = true;
                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == 58)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.dtpFechaInicio.Focus();
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");
                        this.cmbEstado.SelectedIndex = 0;
                        // Type 58 clears the label text. Types 57, 56 and 55 only hide the label
                        // and leave its text as it was.
                        label6.Text = "";
                        this.cmbEstadoEtapa.Visible = false;
                        this.label6.Visible = false;
                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == 57)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");
                        this.cmbEstado.SelectedIndex = 0;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.cmbEstadoEtapa.Visible = false;
                        this.label6.Visible = false;
                        this.dtpFechaInicio.Focus();
                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == 56)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");
                        this.cmbEstado.SelectedIndex = 0;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.cmbEstadoEtapa.Visible = false;
                        this.label6.Visible = false;
                        this.dtpFechaInicio.Focus();
                        break;
                    }
                    else if (item.Sigla == texto && item.IdTipoTramite == 55)
                    {
                        this.txtTipoTramite.Text = item.Sigla;
                        this.txtTipoTramite.Tag = item.IdTipoTramite;
                        this.cmbTipoTramite.SelectedValue = item.IdTipoTramite;
                        this.cmbEstado.Items.Clear();
                        this.cmbEstado.Items.Add("Pre-Aprobado");
                        this.cmbEstado.Items.Add("Pre-Denegado");
                        this.cmbEstado.Items.Add("Pre-Desestimado");
                        this.cmbEstado.Items.Add("Pre-Abandonado");
                        this.cmbEstado.Items.Add("Pre-No Present");
                        this.cmbEstado.Items.Add("Pre-Sustraccion");
                        this.cmbEstado.SelectedIndex = 0;
                        this.lblNombreTramite.Text = item.Descripcion;
                        this.cmbEstadoEtapa.Visible = false;
                        this.label6.Visible = false;
                        this.dtpFechaInicio.Focus();
                        break;
                    }
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Changing the dependency only resets the counter label. ActivoSe flags already set in the
        /// master list are not cleared.
        /// </summary>
        private void cmbDependencia_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSeccionados.Text = "0";
        }
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Filters again on every keystroke.
        /// </summary>
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Buscar();
        }

        /// <summary>
        /// Shows either the master list or the rows whose NumeroTramite contains the search text.
        /// lbCantidad counts the rows shown, while lblSeccionados counts ticks across the whole
        /// list.
        /// </summary>
        private void Buscar()
        {
            if (txtBuscar.Text.Trim() != "")
            {
                MemberMatch<Tramite> Buscar = new MemberMatch<Tramite>();
                Buscar.FindClasses.Add(new FindClass("NumeroTramite", txtBuscar.Text, TipoComparacion.CadenaContiene));
                // FindAll returns a new list that holds the same Tramite objects. Ticks made in
                // the filtered grid therefore change the master list items. Row indexes differ
                // from master indexes, which is why CargaTotal finds items by NumeroTramite.
                List<Entidad.Tramite> Datos = m_ListaTramiteCulmMasiva.FindAll(Buscar.Match);
                dgvTramiteCulminacionMasiva.DataSource = Datos;
                lbCantidad.Text = Datos.Count().ToString();
                
            }
            else
            {
                dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
                lbCantidad.Text = m_ListaTramiteCulmMasiva.Count().ToString();
            }
        }

        private void cmbCantidadSelec_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeleccionarPorCandidad();
        }

        /// <summary>
        /// Ticks the first n rows of the master list, where n comes from the count combo,
        /// regardless of any search filter. Substring(0, 2) needs at least two characters, or it
        /// throws.
        /// </summary>
        private void SeleccionarPorCandidad()
        {
            int CantidadReg = 0;
            // "00" unticks every row. The parse below then gives -1, so the tick loop is skipped
            // and every row stays unticked.
            if (cmbCantidadSelec.Text.Substring(0, 2) == "00")
            {
                for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    // The indexed Where returns the item at position x. Removing it and inserting
                    // it again at x keeps the list order and only changes the flag. An empty list
                    // skips the loop.
                    Tramite tramite = m_ListaTramiteCulmMasiva.Where((i, contador) => contador == x).FirstOrDefault();
                    tramite.ActivoSe = false;
                    m_ListaTramiteCulmMasiva.Remove(tramite);
                    m_ListaTramiteCulmMasiva.Insert(x, tramite);
                }
            }
            // Only the first two characters of the choice are read, and they must be digits. Rows
            // 0 through n-1 are ticked for a choice of n. For example, "05" gives CantidadReg = 4,
            // so rows 0..4 are ticked and the rest unticked. A choice of "01" gives 0, so only
            // row 0 is ticked.
            CantidadReg = Convert.ToInt32(cmbCantidadSelec.Text.Substring(0, 2)) - 1;
            if (CantidadReg >= 0)
            {
                for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (CantidadReg >= x)
                    {
                        Tramite tramite = m_ListaTramiteCulmMasiva.Where((i, contador) => contador == x).FirstOrDefault();
                        tramite.ActivoSe = true;
                        m_ListaTramiteCulmMasiva.Remove(tramite);
                        m_ListaTramiteCulmMasiva.Insert(x, tramite);
                    }
                    else
                    {
                        Tramite tramite = m_ListaTramiteCulmMasiva.Where((i, contador) => contador == x).FirstOrDefault();
                        tramite.ActivoSe = false;
                        m_ListaTramiteCulmMasiva.Remove(tramite);
                        m_ListaTramiteCulmMasiva.Insert(x, tramite);
                    }
                }
            }
            // The ticked total is counted again over the whole list, not taken from the number
            // just chosen. A choice of "10" on a 6-row list therefore shows 6.
            Contador = 0;
            Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe).ToList().Count;
            lblSeccionados.Text = Contador.ToString();
            // Setting DataSource to null before binding the same list again makes the grid show
            // the changed flags. AutoGenerateColumns is false so the designed columns stay in
            // place.
            this.dgvTramiteCulminacionMasiva.DataSource = null;
            this.dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
            this.dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;

        }

        /// <summary>
        /// Toggles the tick on the clicked row. For type 113 with a non-approved pre-state, a click
        /// in column 1 also opens the evaluation-motive dialog for that procedure.
        /// </summary>
        private void dgvTramiteCulminacionMasiva_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvTramiteCulminacionMasiva.RowCount > 0)
            {
                int indice = e.RowIndex;
                // A header click gives row index -1 and is ignored here.
                if (indice < 0) return;
                CargaTotal(indice);
            }

            // The "D" prefix matches "D - Denegado" from the overload with no parameters. The
            // "Pre" prefix matches all six pre-states. Neither branch is taken when RowCount is
            // zero and the row index is -1.
            if (cmbEstado.Text.StartsWith("D", StringComparison.Ordinal) || cmbEstado.Text.StartsWith("Pre", StringComparison.Ordinal))
            {
                // Tag holds the boxed IdTipoTramite set by CargarTramite and is unboxed as int. It
                // must have been set before this runs.
                if ((int)txtTipoTramite.Tag == 113)
                {
                    if (cmbEstado.Text == "Pre-Aprobado")
                        return;
                    // Only column 1 opens the dialog. The tick toggle above has already run for
                    // the same click.
                    if (Convert.ToInt32(dgvTramiteCulminacionMasiva.CurrentCell.ColumnIndex) == 1 && e.RowIndex != -1)
                    {
                        int indiceFilaSeleccionada = dgvTramiteCulminacionMasiva.CurrentCell.RowIndex;
                        DataGridViewRow row = dgvTramiteCulminacionMasiva.Rows[e.RowIndex];
                        Tramite objTramite = (Tramite)row.DataBoundItem;
                        // The dialog is shown modally, and the two controls hidden above stay
                        // hidden for this use.
                        FrmMotivoEvaluacionTramite eva = new FrmMotivoEvaluacionTramite(objTramite.NumeroTramite, 1, objTramite.IdTipoTramite);
                        eva.label5.Visible = false;
                        eva.lblSeccionados.Visible = false;
                        eva.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Flips the tick on one grid row and copies the new value to the matching item in the
        /// master list. For the six handled types, the approve button being enabled adds alert
        /// rules that can block the change, and the method then returns without updating the
        /// counter.
        /// </summary>
        private void CargaTotal(int indiceFilaSeleccionada)
        {
            Tramite objTramite = (Tramite)dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].DataBoundItem;
            // The current state is read from the grid cell, not from the bound object.
            if ((bool)(dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value) == false)
            {
                if (objTramite.IdTipoTramite == 58 ||
                    objTramite.IdTipoTramite == 57 ||
                    objTramite.IdTipoTramite == 56 ||
                    objTramite.IdTipoTramite == 113 ||
                    objTramite.IdTipoTramite == 126 ||
                    objTramite.IdTipoTramite == 55
                    )
                {
                    // Ticking is refused while the procedure's alert is still "P". This only
                    // applies when the approve button is enabled and the chosen state is
                    // "Pre-Aprobado".
                    if (cmdAprobarEtapa.Enabled && objTramite.sAlertaDnv == "P" && cmbEstado.Text == "Pre-Aprobado")
                    {
                        MessageBox.Show("El trámite no puede ser marcardo porque aun falta validar sus Alerta", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }                
                dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = true;
                for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    // The item is found by NumeroTramite because the grid may be showing a
                    // filtered list. If two items share a number, the first one is updated both
                    // here and in the Where below.
                    if (m_ListaTramiteCulmMasiva[x].NumeroTramite == objTramite.NumeroTramite)
                    {
                        Tramite tramite = m_ListaTramiteCulmMasiva.Where(i => i.NumeroTramite == objTramite.NumeroTramite).FirstOrDefault();
                        tramite.ActivoSe = true;
                        m_ListaTramiteCulmMasiva.Remove(tramite);
                        m_ListaTramiteCulmMasiva.Insert(x, tramite);
                        break;
                    }
                }
            }
            else
            {
                if (objTramite.IdTipoTramite == 58 ||
                    objTramite.IdTipoTramite == 57 ||
                    objTramite.IdTipoTramite == 56 ||
                    objTramite.IdTipoTramite == 113 ||
                    objTramite.IdTipoTramite == 126 ||
                    objTramite.IdTipoTramite == 55)
                {
                    // Unticking is refused once the alert is "N". Unlike ticking, this check does
                    // not depend on the chosen state.
                    if (cmdAprobarEtapa.Enabled && objTramite.sAlertaDnv == "N")
                    {
                        MessageBox.Show("El trámite no puede ser desmarcardo porque ya se valido sus Alerta", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = false;
                for (int x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (m_ListaTramiteCulmMasiva[x].NumeroTramite == objTramite.NumeroTramite)
                    {
                        Tramite tramite = m_ListaTramiteCulmMasiva.Where(i => i.NumeroTramite == objTramite.NumeroTramite).FirstOrDefault();
                        tramite.ActivoSe = false;
                        m_ListaTramiteCulmMasiva.Remove(tramite);
                        m_ListaTramiteCulmMasiva.Insert(x, tramite);
                        break;
                    }
                }
            }
            // The total is recounted over the whole master list, so ticks hidden by the search
            // filter are included.
            Contador = 0;
            Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe).ToList().Count;
            lblSeccionados.Text = Contador.ToString();
        }

        #endregion

        /// <summary>
        /// Runs CargarTramites and then sets which controls are enabled. The state combo can only
        /// be changed for types 113 and 126.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
             
            CargarTramites();
            if ((int)txtTipoTramite.Tag == 113)
            {
                cmbEstado.Enabled = true;
            }
            else if ((int)txtTipoTramite.Tag == 126)
            {
                cmbEstado.Enabled = true;
            }
            else
            {
                cmbEstado.Enabled = false;
            }
            // With "Pre-Aprobado" chosen, cmdAprobarEtapa is disabled. CargaTotal reads this
            // Enabled flag, so its alert checks are skipped while it stays off.
            if (cmbEstado.Text == "Pre-Aprobado")
            {
                cmdAprobarEtapa.Enabled = false;
            }
            else
            {
                cmdAprobarEtapa.Enabled = true;
            }
            btnVerificarDNV.Enabled = true;
        }


        /// <summary>
        /// Converts the chosen pre-state into a one-letter code. For example, "Pre-Abandonado"
        /// gives "B" and "Pre-No Present" gives "N". Any other text, including the letter-prefixed
        /// entries, gives an empty string.
        /// </summary>
        public string ObtenerEstado()
        {
            string sEstado = "";
            if (cmbEstado.Text == "Pre-Aprobado")
                sEstado = "A";
            else if (cmbEstado.Text == "Pre-Denegado")
                sEstado = "D";
            else if (cmbEstado.Text == "Pre-Sustraccion")
                sEstado = "S";
            else if (cmbEstado.Text == "Pre-Abandonado")
                sEstado = "B";
            else if (cmbEstado.Text == "Pre-Desestimado")
                sEstado = "E";
            else if (cmbEstado.Text == "Pre-No Present")
                sEstado = "N";
            return sEstado;
        }

        /// <summary>
        /// Returns the chosen state's name without the "Pre-" prefix. "Pre-No Present" becomes "No
        /// Presentado", and any text not listed gives an empty string.
        /// </summary>
        public string ObtenerNombreEstado()
        {
            string sEstado = "";
            if (cmbEstado.Text == "Pre-Aprobado")
                sEstado = "Aprobado";
            else if (cmbEstado.Text == "Pre-Denegado")
                sEstado = "Denegado";
            else if (cmbEstado.Text == "Pre-Sustraccion")
                sEstado = "Sustraccion";
            else if (cmbEstado.Text == "Pre-Abandonado")
                sEstado = "Abandonado";
            else if (cmbEstado.Text == "Pre-Desestimado")
                sEstado = "Desestimado";
            else if (cmbEstado.Text == "Pre-No Present")
                sEstado = "No Presentado";
            return sEstado;
        }
    }
}
