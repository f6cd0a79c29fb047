/*
 * Loads reference lists into the form's combo boxes and sets up a list of procedures whose items
 * can be marked for bulk handling. The lists are dependencies, procedure types, documents and
 * countries, and they come from the remote service and the global masters. Each procedure type
 * gets its own set of status choices. The constructor builds the shared state, checks one user
 * permission, picks default entries, loads counts and history, and binds the country lists.
 * Selection lives in each item's ActivoSe flag inside m_ListaTramiteCulmMasiva, and the
 * selected-count label is always recomputed from that list. ObtenerEstado turns the chosen
 * pre-status text into a one-letter code.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio;
using Microsoft.Office.Interop.Word;
using Task = System.Threading.Tasks.Task;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        /// <summary>
        /// Collections and text fields are created before InitializeComponent so none of them is
        /// null from the start. Every step that touches a control comes after it, because the
        /// controls exist only once InitializeComponent has run.
        /// </summary>
        public FrmSolicitudesCUE()
        {
            colDependencia = new List<Dependencia>();
            colTipoTramite = new List<TipoTramite>();
            m_ListaTramiteCulmMasiva = new List<Tramite>();
            sDependenciaActual = "";
            listamov = new List<MovMigra>();
            // The current date is taken from the remote service rather than the local clock, so
            // the form works with the server's date.
            FechaActu = Globales.ServicioRemoto.FechaActual();
            m_Documento = new DocumentoOficial();
            m_CCM2 = new CambioCalMig();
            CCM = new CambioCalMig();
            m_etapaActual = new EtapaTramiteInm();
            FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");
            documento_resolucion = new DocumentoOficial();
            documento_informe = new DocumentoOficial();
            xTipo = 1;
            NotifiOpcion = "";
            sSumilladaEstado = "";
            motivoDenegatoria = "";
            sNumeroTramite = "";
            // The values of the global document master are copied into a new list, so the
            // filtering and sorting in FiltrarOrdenarMaestros replace this form's list without
            // touching the master dictionary.
            m_colDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);
            documentoBindingSource = new BindingSource();

            oSolicitudCUE_Seleccionado = new List<SolicitudCUE>();
            oListaSolCUE = new List<SolicitudCUE>();
            CantidadSolicitudCUE = new SolicitudCUE();
            G_TapPage_An_DdS = true;
            t_Motivos_M = new List<PersonaCUE>();

            InitializeComponent();
            
            // The admin checkbox is shown and pre-checked only when the operator holds this
            // permission. Otherwise it is hidden and keeps its designer Checked value.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PERM_REASIG_USU_SOLI_CUE", false, true))
            {
                //Permiso de REASIGNAR USUARIO
                chkRolAdminSoliCUE.Visible = true;
                chkRolAdminSoliCUE.Checked = true;
            }
            else
            {
                chkRolAdminSoliCUE.Visible = false;
            }

            CargarUsuario();
            // Each of these combos must already hold at least one item, because setting
            // SelectedIndex to 0 on an empty combo throws. Setting it also raises each combo's
            // SelectedIndexChanged event.
            cmbEtapaCUE.SelectedIndex = 0;
            cmbEstadoCUE.SelectedIndex = 0;
            cmbPrioridadCUE.SelectedIndex = 0;
            ctlTipoDocumentoCUE.SelectedIndex=0;
            cmbTipoTramiteCUE.SelectedIndex=0;
            cmbConfRectCUE.SelectedIndex=0;
            CargaCantidadesAnalisis_SolicitudCUE();
            CargaHistorialListasolicitudCUE();
            nombredepend = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            // Countries are narrowed to those with Activo equal to true and then sorted by IdPais
            // ascending. TipoUnion.All requires every condition to hold, and here there is one.
            m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
            var findClasses = new MemberMatch<Pais>();
            findClasses.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            findClasses.UnionType = TipoUnion.All;
            m_colPaises = m_colPaises.FindAll(findClasses.Match);
            var sortClasses = new MemberComparer<Pais>();
            sortClasses.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            m_colPaises.Sort(sortClasses);

            // The combo uses IdPais as both its value and its display text, so the user sees and
            // picks country codes.
            ctlCodNacionalidad.DataSource = m_colPaises;
            ctlCodNacionalidad.ValueMember = "IdPais";
            ctlCodNacionalidad.DisplayMember = "IdPais";

            // The name box is bound to the same list object as the code combo, so both share one
            // currency manager. Moving the combo to a country makes the box show that country's
            // Nombre.
            ctlNacionalidad.DataBindings.Add("Text", ctlCodNacionalidad.DataSource, "Nombre");

            // These texts are set after binding so both controls start on a placeholder instead of
            // the first country in the list.
            ctlCodNacionalidad.Text = "NNN";
            ctlNacionalidad.Text = "<NO DEFINIDO>";

            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Shows the current operator's name as returned by the remote service for the operator's
        /// id.
        /// </summary>
        private void CargarUsuario()
        {
            lblNombOperCUE.Text = Globales.ServicioRemoto.UsuarioObtenerNombre(Globales.UsuarioActual.IdOperador);
        }

        /// <summary>
        /// Fills the dependency combo from the remote service and preselects the configured
        /// dependency. A null result leaves the combo as it was, and any exception is handed to
        /// SimException.LanzarError.
        /// </summary>
        private void CargarDepedendencia()
        {
            try
            {
                colDependencia = Globales.ServicioRemoto.ListarDependenciasIRCE();

                if (colDependencia != null)
                {
                    // The configured dependency is looked up in the master. When it is absent the
                    // empty string is used, which selects no item unless one has an empty id.
                    sDependenciaActual = Globales.DependenciaMaestro.ContainsKey(Globales.DependenciaConfigurada)
                        ? Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia
                        : "";
                    cmbDependencia.DataSource = colDependencia;
                    cmbDependencia.DisplayMember = "Nombre";
                    cmbDependencia.ValueMember = "IdDependencia";
                    cmbDependencia.AutoCompleteSource = AutoCompleteSource.ListItems;

                    // The comparison trims the id so padded values still match. SelectedValue
                    // compares by equality, so the replacement value, trailing space included,
                    // selects an item only if some IdDependencia equals it exactly.
                    if (sDependenciaActual.Trim() == "107")
                    {
                        sDependenciaActual = "25 ";
                    }

                    cmbDependencia.SelectedValue = sDependenciaActual;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Puts the three filter combos back on their first entry. Each combo must hold at least
        /// one item.
        /// </summary>
        private void CargarEstado()
        {
            cmbEstado.SelectedIndex = 0;
            cmbEstadoEtapa.SelectedIndex = 0;
            cmbCantidadSelec.SelectedIndex = 0;
        }

        /// <summary>
        /// Finds the first procedure type in the list whose id is one of the two handled here and
        /// copies its sigla, id and description into the form. The id goes into txtTipoTramite.Tag,
        /// where btnBuscar_Click later reads it. The status combo gets four lettered entries but no
        /// selected index. If neither id is present, nothing changes.
        /// </summary>
        private void CargarTramite()
        {
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
            if (colTipoTramite.Count > 0)
            {
                foreach (var tra in colTipoTramite)
                {
                    if (tra.IdTipoTramite == 113)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        lblNombreTramite.Text = tra.Descripcion;
                        dtpFechaInicio.Focus();
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        // The items are cleared before they are added so repeated calls do not
                        // pile up duplicate entries.
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("D - Denegado");
                        cmbEstado.Items.Add("P - Pendiente");
                        cmbEstado.Items.Add("E - Desistido");
                        cmbEstado.Items.Add("B - Abandono");
                        break;
                    }
                    if (tra.IdTipoTramite == 126)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        lblNombreTramite.Text = tra.Descripcion;
                        dtpFechaInicio.Focus();
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("D - Denegado");
                        cmbEstado.Items.Add("P - Pendiente");
                        cmbEstado.Items.Add("E - Desistido");
                        cmbEstado.Items.Add("B - Abandono");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the parameterless overload, a type must match both the given sigla and one of six
        /// ids. cmbTipoTramite.Text is set to the sigla even when nothing matches. In every branch
        /// the status combo holds the same five pre-status entries with the first one selected.
        /// </summary>
        private void CargarTramite(string texto)
        {
            colTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipoMesaPartes("I");
            cmbTipoTramite.Text = texto;
            if (colTipoTramite.Count > 0)
            {
                foreach (var tra in colTipoTramite)
                {
                    if (tra.Sigla == texto && tra.IdTipoTramite == 113)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        lblNombreTramite.Text = tra.Descripcion;
                        dtpFechaInicio.Focus();
                        cmbEstado.Items.Clear();
                        // These five texts must stay identical to the strings tested in
                        // ObtenerEstado, or the selection maps to the empty code.
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        // For the two ids in this and the next branch, the stage combo and its
                        // label are shown with the label text set. For id 58 they are hidden and
                        // the label is cleared. For 57, 56 and 55 they are hidden but the label
                        // text is left as it was.
                        label6.Text = "Estado Etapa";
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        break;
                    }
                    if (tra.Sigla == texto && tra.IdTipoTramite == 126)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        lblNombreTramite.Text = tra.Descripcion;
                        dtpFechaInicio.Focus();
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        label6.Text = "Estado Etapa";
                        cmbEstadoEtapa.Visible = true;
                        label6.Visible = true;
                        break;
                    }
                    if (tra.Sigla == texto && tra.IdTipoTramite == 58)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        lblNombreTramite.Text = tra.Descripcion;
                        dtpFechaInicio.Focus();
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        label6.Text = "";
                        cmbEstadoEtapa.Visible = false;
                        label6.Visible = false;
                        break;
                    }
                    if (tra.Sigla == texto && tra.IdTipoTramite == 57)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        lblNombreTramite.Text = tra.Descripcion;
                        cmbEstadoEtapa.Visible = false;
                        label6.Visible = false;
                        dtpFechaInicio.Focus();
                        break;
                    }
                    if (tra.Sigla == texto && tra.IdTipoTramite == 56)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        lblNombreTramite.Text = tra.Descripcion;
                        cmbEstadoEtapa.Visible = false;
                        label6.Visible = false;
                        dtpFechaInicio.Focus();
                        break;
                    }
                    if (tra.Sigla == texto && tra.IdTipoTramite == 55)
                    {
                        txtTipoTramite.Text = tra.Sigla;
                        txtTipoTramite.Tag = tra.IdTipoTramite;
                        cmbTipoTramite.SelectedValue = tra.IdTipoTramite;
                        cmbEstado.Items.Clear();
                        cmbEstado.Items.Add("Pre-Aprobado");
                        cmbEstado.Items.Add("Pre-Denegado");
                        cmbEstado.Items.Add("Pre-Desestimado");
                        cmbEstado.Items.Add("Pre-Abandonado");
                        cmbEstado.Items.Add("Pre-No Present");
                        cmbEstado.SelectedIndex = 0;
                        lblNombreTramite.Text = tra.Descripcion;
                        cmbEstadoEtapa.Visible = false;
                        label6.Visible = false;
                        dtpFechaInicio.Focus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only documents whose Activo and UsoViajeCmp are both true, sorts them by
        /// IdDocumento, and binds them to the document combo through the binding source. A second
        /// call filters an already filtered list and gives the same result.
        /// </summary>
        private void FiltrarOrdenarMaestros()
        {
            var findClasses = new MemberMatch<Documento>();
            findClasses.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            findClasses.FindClasses.Add(new FindClass("UsoViajeCmp", true, TipoComparacion.Igual));
            findClasses.UnionType = TipoUnion.All;
            m_colDocumento = m_colDocumento.FindAll(findClasses.Match);
            var sortClasses = new MemberComparer<Documento>();
            sortClasses.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            m_colDocumento.Sort(sortClasses);

            documentoBindingSource.DataSource = m_colDocumento;
            ctlTipoDocumentoCUE.DataSource = documentoBindingSource;
            // DisplayMember2 belongs to this custom combo; here it is set to the description, next
            // to the id used as the display member.
            ctlTipoDocumentoCUE.DisplayMember = "IdDocumento";
            ctlTipoDocumentoCUE.DisplayMember2 = "Descripcion";
            ctlTipoDocumentoCUE.ValueMember = "IdDocumento";
        }

        /// <summary>
        /// A change of dependency resets the selected-count label to zero but does not clear the
        /// ActivoSe flags in the list.
        /// </summary>
        private void cmbDependencia_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSeccionados.Text = "0";
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Buscar();
        }

        /// <summary>
        /// A non-blank search binds the grid to a new list from FindAll, holding procedures whose
        /// number is similar to the text, and shows that list's count. A blank or all-space search
        /// shows the full list again.
        /// </summary>
        private void Buscar()
        {
            if (txtBuscar.Text.Trim() != "")
            {
                var findClasses = new MemberMatch<Tramite>();
                findClasses.FindClasses.Add(new FindClass("NumeroTramite", txtBuscar.Text, TipoComparacion.CadenaParecida));
                var tramite = m_ListaTramiteCulmMasiva.FindAll(findClasses.Match);
                dgvTramiteCulminacionMasiva.DataSource = tramite;
                lbCantidad.Text = tramite.Count().ToString();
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
        /// Marks the first N items of the full list as selected and the rest as unselected, where N
        /// is the number in the first two characters of the combo text. For example, with text
        /// starting "05", max is 4, items 0 to 4 are set true and item 5 onward false. With only 3
        /// items, all 3 end up selected.
        /// </summary>
        private void SeleccionarPorCandidad()
        {
            // For "00" this loop clears every flag. max then becomes -1, so the second loop is
            // skipped and nothing is selected.
            if (cmbCantidadSelec.Text.Substring(0, 2).Equals("00"))
            {
                for (var x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    // The item at x is looked up by its NumeroTramite, changed, then removed and
                    // put back at position x. When numbers are unique the lookup finds the element
                    // at x itself, so the order does not change.
                    var registroTram = m_ListaTramiteCulmMasiva.FirstOrDefault(i => i.NumeroTramite == m_ListaTramiteCulmMasiva[x].NumeroTramite);
                    registroTram.ActivoSe = false;
                    m_ListaTramiteCulmMasiva.Remove(registroTram);
                    m_ListaTramiteCulmMasiva.Insert(x, registroTram);
                }
            }

            var max = Convert.ToInt32(cmbCantidadSelec.Text.Substring(0, 2)) - 1;
            if (max >= 0)
            {
                for (var x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (max >= x)
                    {
                        var registroTram = m_ListaTramiteCulmMasiva.FirstOrDefault(i => i.NumeroTramite == m_ListaTramiteCulmMasiva[x].NumeroTramite);
                        registroTram.ActivoSe = true;
                        m_ListaTramiteCulmMasiva.Remove(registroTram);
                        m_ListaTramiteCulmMasiva.Insert(x, registroTram);
                    }
                    else
                    {
                        var registroTram = m_ListaTramiteCulmMasiva.FirstOrDefault(i => i.NumeroTramite == m_ListaTramiteCulmMasiva[x].NumeroTramite);
                        registroTram.ActivoSe = false;
                        m_ListaTramiteCulmMasiva.Remove(registroTram);
                        m_ListaTramiteCulmMasiva.Insert(x, registroTram);
                    }
                }
            }

            // The count is taken from the flags across the whole list, so it matches what the
            // loops above set.
            Contador = 0;
            Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe).ToList().Count;

            lblSeccionados.Text = Contador.ToString();
            // The data source is cleared and then set again so the grid rebinds and shows the
            // changed flags. AutoGenerateColumns is turned off first so only the designer's
            // columns are used.
            dgvTramiteCulminacionMasiva.DataSource = null;
            dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
            dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
        }

        private void dgvTramiteCulminacionMasiva_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Flips the selection of the row at the given index, both in the grid cell and in the list
        /// item with the same NumeroTramite, then recounts. The item is found by number in the full
        /// list, so this also works while the grid shows a filtered list from Buscar.
        /// </summary>
        private void CargaTotal(int indiceFilaSeleccionada)
        {
            var oTramNew = (Tramite)dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].DataBoundItem;
            if (!(bool)dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value)
            {
                dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = true;
                for (var x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (m_ListaTramiteCulmMasiva[x].NumeroTramite == oTramNew.NumeroTramite)
                    {
                        var registroTram = m_ListaTramiteCulmMasiva.FirstOrDefault(i => i.NumeroTramite == oTramNew.NumeroTramite);
                        registroTram.ActivoSe = true;
                        m_ListaTramiteCulmMasiva.Remove(registroTram);
                        m_ListaTramiteCulmMasiva.Insert(x, registroTram);
                        break;
                    }
                }
            }
            else
            {
                dgvTramiteCulminacionMasiva.Rows[indiceFilaSeleccionada].Cells["ActivoSe"].Value = false;
                for (var x = 0; x < m_ListaTramiteCulmMasiva.Count; x++)
                {
                    if (m_ListaTramiteCulmMasiva[x].NumeroTramite == oTramNew.NumeroTramite)
                    {
                        var registroTram = m_ListaTramiteCulmMasiva.FirstOrDefault(i => i.NumeroTramite == oTramNew.NumeroTramite);
                        registroTram.ActivoSe = false;
                        m_ListaTramiteCulmMasiva.Remove(registroTram);
                        m_ListaTramiteCulmMasiva.Insert(x, registroTram);
                        break;
                    }
                }
            }

            // The count runs over the full list, so selections hidden by an active search filter
            // still count.
            Contador = 0;
            Contador = m_ListaTramiteCulmMasiva.Where(x => x.ActivoSe).ToList().Count;
            lblSeccionados.Text = Contador.ToString();
        }

        /// <summary>
        /// Loads the procedures, then enables the status combo only for the two ids handled by the
        /// parameterless CargarTramite. Tag must already hold a boxed int set by one of the
        /// CargarTramite overloads before the cast.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            CargarTramites();
            if ((int)txtTipoTramite.Tag == 113)
            {
                cmbEstado.Enabled = true;
                return;
            }

            // For 113 and 126 the method returns early so the status combo stays enabled. Other paths
            // reach the last line and leave it disabled.
            if ((int)txtTipoTramite.Tag == 126)
            {
                cmbEstado.Enabled = true;
                return;
            }
            cmbEstado.Enabled = false;
        }

        /// <summary>
        /// Turns the selected pre-status text into a one-letter code by exact string match. Any
        /// other text gives the empty string, including the "D - Denegado" style entries added by
        /// the parameterless CargarTramite.
        /// </summary>
        public string ObtenerEstado()
        {
            var estado = "";
            if (cmbEstado.Text == "Pre-Aprobado")
            {
                estado = "A";
            }
            else if (cmbEstado.Text == "Pre-Denegado")
            {
                estado = "D";
            }
            else if (cmbEstado.Text == "Pre-Abandonado")
            {
                estado = "B";
            }
            else if (cmbEstado.Text == "Pre-Desestimado")
            {
                estado = "E";
            }
            else if (cmbEstado.Text == "Pre-No Present")
            {
                estado = "N";
            }

            return estado;
        }
    }
}
