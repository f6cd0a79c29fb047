/*
 * Drives a window for recording companions on a foreigner's migratory movement. On load it fills
 * the form data, the companion history, the movement and a filtered document-type list; its
 * handlers then start, select and add companions. CmdNuevo_Click reads the flags set by
 * VerificaSeleccionados over the history grid to decide whether another companion may be started.
 * If so, it resets the searches, the companion fields and both grids and moves to the itinerary
 * tab. The fields at the end hold the per-form state these handlers share, including lists cleared
 * on each new companion and remembered values grouped by the suffixes 30, 31 and 32.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;



using Torbeto.Sim.Interfaz.Comun.Reportes;

using System.Text.RegularExpressions;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmpExtranjero : Form
    {
        #region METODOS Y EVENTOS DEL FORMULARIO
        public FrmListaAcompananteCmpExtranjero()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The four loaders run in this order, and the document-type combo is bound last.
        /// </summary>
        private void FrmListaAcompananteCmpExtranjero_Load(object sender, EventArgs e)
        {
            // Carga datosp principales de Paísaje de Movimiento
            CargaDatosFormulario();
            // Carga Historial de lista de acompañantes
            CargaHistorialListaAcompanante();
            // Carga el Movimiento migratorio
            ActualizaMovimientoMigratorio();

            //Carga Tipo Documento
            CargaTipoDocumento();

        }
        #region Tipo Documento
        private void CargaTipoDocumento()
        {
            // Copies the dictionary values into a new list so that the FindAll and Sort below work
            // on that list and leave Globales.DocumentoMaestro untouched.
            var itemsToCopy = new List<Entidad.Documento>(Globales.DocumentoMaestro.Values);
            Torbeto.Sim.Comun.MemberMatch<Entidad.Documento> matchEstado = new Torbeto.Sim.Comun.MemberMatch<Entidad.Documento>();
            // Both conditions must hold under UnionAnd: a document is kept only when Activo and
            // UsoViajeCmp both equal true.
            matchEstado.FindClasses.Add(new Torbeto.Sim.Comun.FindClass("Activo", true, Torbeto.Sim.Comun.TipoComparacion.Igual));
            matchEstado.FindClasses.Add(new Torbeto.Sim.Comun.FindClass("UsoViajeCmp", true, Torbeto.Sim.Comun.TipoComparacion.Igual));
            matchEstado.UnionType = Torbeto.Sim.Comun.TipoUnion.UnionAnd;
            itemsToCopy = itemsToCopy.FindAll(matchEstado.Match);
            Torbeto.Sim.Comun.MemberComparer<Entidad.Documento> comparador = new Torbeto.Sim.Comun.MemberComparer<Entidad.Documento>();
            comparador.SortClasses.Add(new Torbeto.Sim.Comun.SortClass("IdDocumento", Torbeto.Sim.Comun.SortDirection.Ascending));
            // Ascending IdDocumento order fixes the combo order, so the fixed SelectedIndex set in
            // CmdNuevo_Click picks an entry by its position in this sorted list.
            itemsToCopy.Sort(comparador);

            ctlTipoDocumento.DataSource = itemsToCopy;
            // IdDocumento is both the stored value and the first display column, with Descripcion
            // shown as the second.
            ctlTipoDocumento.DisplayMember = "IdDocumento";
            ctlTipoDocumento.DisplayMember2 = "Descripcion";
            ctlTipoDocumento.ValueMember = "IdDocumento";
        }
        #endregion
        /// <summary>
        /// Resets the relationship fields, including the Tag on TxtCodigoVinculo, then clears the
        /// passenger selection and every history checkbox.
        /// </summary>
        private void LimpiaNuevoAcompanante()
        {
            TxtCodigoVinculo.Tag = "";
            TxtCodigoVinculo.Text = "";
            TxtDescripcionVinculo.Text = "";
            DesHabilitarTodo();
            DesHabiHistoAcomp();
        }
        private void DesHabiHistoAcomp()
        {
            // Writes false into the cell at column index 1 of every history row; with an empty
            // grid the loop does nothing.
            for (int i = 0; i < this.DgHistorial.Rows.Count; i++)
            {
                this.DgHistorial.Rows[i].Cells[1].Value = false;
            }
        }
        private void TxtBusqueda_TextChanged(object sender, EventArgs e)
        {
            BusquedaTipoVinculo();
        }
        private void CmdNuevo_Click(object sender, EventArgs e)
        {
            ListaTipoVinculo();
            // Both grids and both backing lists are emptied before any check, so this happens even
            // when the method later returns with a message.
            DgPasajero.DataSource = null;
            ctlPersonaDataGridView.DataSource = null;
            m_peruanoBusqueda.Clear();
            oListaItinerario.Clear();
            // With no history rows the selection checks are skipped and a new companion is
            // prepared directly.
            if (DgHistorial.RowCount > 0)
            {                
                // Must run before the three flags below are read, since they are tested right
                // after it.
                VerificaSeleccionados();
                // When both parent flags are true, Finalizar is shown and the method returns
                // before the reset and before the document type is set. The same happens when only
                // bOtroSeleccionado is true.
                if (bPadreSeleccionado && bMadreSeleccionado)
                {
                    CmdFinalizar.Visible = true;
                    MessageBox.Show(
                                "No se podrá agregar otro acompañante, ya tiene a los padres seleccionados"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information
                            );
                    return;
                }
                else if (bOtroSeleccionado)
                {
                    CmdFinalizar.Visible = true;
                    MessageBox.Show(
                                "No se podrá agregar otro acompañante, ya tiene un familiar seleccionado"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information
                            );
                    return;
                }
                else
                {
                    // Finalizar is hidden while a new companion is being entered;
                    // TabControl_Selecting shows it again when the history tab is chosen from the
                    // first tab.
                    CmdFinalizar.Visible = false;
                    ActualizaMovimientoMigratorio();
                    LlamaTabPasajero(TabItinerario);
                    LimpiaNuevoAcompanante();
                    LimpiarBusquedas();
                }
            }
            else
            {
                CmdFinalizar.Visible = false;
                ActualizaMovimientoMigratorio();
                LlamaTabPasajero(TabItinerario);
                LimpiaNuevoAcompanante();
                LimpiarBusquedas();
            }
            // Reached only when a new companion is started; selects the eighth entry of the list
            // built in CargaTipoDocumento.
            ctlTipoDocumento.SelectedIndex = 7;
        }   
        private void LimpiarBusquedas()
        {
            chkAproximadoDoc.Checked = false;
            ctlNumeroDocumento.Text = "";
            ctlAproximadoNombres.Checked = true;
            TxtPaterno.Text = "";
            TxtMaterno.Text = "";
            TxtNombre.Text = "";
        }

        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Tests the tab being left, not the target: leaving any tab but the first is cancelled
            // while bTabSeleccionable is false, and leaving the first tab is always allowed.
            if (TabControl.SelectedIndex != 0)
            {
                if (!bTabSeleccionable)
                {
                    e.Cancel = true;     // Cancelar el Selecting (bloquear el Tab actual)
                    return;
                }
            }
            // Para agregar itinerario siempre en todos los acompañantes
            else if (e.TabPage.Tag != null && e.TabPage.Tag.ToString() == "HISTORIAL_ACOM")
                CmdFinalizar.Visible = true;
        }
        #endregion

        private void DgPasajero_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            #region Eventos en mi DataGrid

            //Este evento es para que al hacer click me marque o desmarque el checkBox que es el flag/flag
            if (DgPasajero.Columns[e.ColumnIndex].Name == "Sel")
            {
                // A cell that has never been set holds null; treating it as unchecked keeps the
                // cast on the next line from failing.
                if (DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) { DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false; };
                // ch is true when the box was unchecked before this click, meaning the click is
                // turning it on.
                Boolean ch = (Boolean)DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false;
                if (DgPasajero.Rows.Count > 0)
                {
                    if (DgPasajero.Columns[e.ColumnIndex].Name == "Sel")
                    {
                        // Turning on: DesHabilitarTodo runs first and only then is this cell set
                        // true, so a previously checked row is handled before this one ends up
                        // checked.
                        if (ch == true)
                        {
                            DesHabilitarTodo();
                            DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        }
                    }
                    // Turning off: a box that was true (ch false) is set back to false.
                    if (DgPasajero.Columns[e.ColumnIndex].Name == "Sel" && ch == false)
                    {
                        DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                }
            }
            #endregion
        }

        private void CmdAgregar_Click(object sender, EventArgs e)
        {          
            AgregarNuevoAcompanante();
        }

        #region VARIABLES Y OBJETOS
        /// <summary>
        /// Text values describing the movement, shared between the loaders and the handlers in this
        /// class.
        /// </summary>
        private string sItinerario = "";
        private string sNroVuelo = "";
        private string sNombreCompania = "";
        private string sTipoMovimiento = "";
        private string sViaTransporte = "";
        private string sPaisMovimiento = "";
        private string sDependenciaDigita = "";

        private string sIdModuloDigita_Env = "";
        private string sIdViaTransporte_Env = "";
        /// <summary>
        /// Public, so the code that opens this form can read it.
        /// </summary>
        public Torbeto.Sim.Entidad.Persona NewPersMeEd_Env = new Torbeto.Sim.Entidad.Persona();

        /// <summary>
        /// A Guid built with new holds Guid.Empty until assigned.
        /// </summary>
        private System.Guid uIdPersona = new System.Guid();

        /// <summary>
        /// Emptied on each CmdNuevo_Click.
        /// </summary>
        private List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle> oListaItinerario = new List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle>();
        private List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle> oAcompananteSeleccionado = new List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle>();
        private List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle> oLista = new List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle>();
        private List<Torbeto.Sim.Entidad.TipoVinculo> oListaVinculo = new List<Torbeto.Sim.Entidad.TipoVinculo>();
        /// <summary>
        /// Public, like oGuardaFinal_Det below, so the code that opens this form can read them.
        /// </summary>
        public Torbeto.Sim.Entidad.AcompananteMovMigra oGuardaFinal = new Torbeto.Sim.Entidad.AcompananteMovMigra();
        public Torbeto.Sim.Entidad.AcompananteMovMigraDetalle oGuardaFinal_Det = new Torbeto.Sim.Entidad.AcompananteMovMigraDetalle();

        //Variable para cargar los motivos
        private List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle> t_Motivos_D = new List<Torbeto.Sim.Entidad.AcompananteMovMigraDetalle>();

        private string e_sIdMovMigratorio = "";

        /// <summary>
        /// Emptied on each CmdNuevo_Click along with the grids.
        /// </summary>
        private List<Torbeto.Sim.Entidad.Peruano> m_peruanoBusqueda = new List<Torbeto.Sim.Entidad.Peruano>();
        /// <summary>
        /// Field initializers run when the form is constructed, before InitializeComponent, so each
        /// instance calls the remote service once. Nothing in this file refreshes the value
        /// afterwards.
        /// </summary>
        private DateTime v_fechaActual = Globales.ServicioRemoto.FechaActual();

        private string sm_Rpta_Oblevan_Për_Indiv_aviso = "";
        /// <summary>
        /// Remembered person, detail, birth date and notice text for the group with suffix 30; the
        /// groups with suffixes 31 and 32 below keep the same shape.
        /// </summary>
        Torbeto.Sim.Entidad.WsPersonaOblevanII Memoria_xPersona_Pat_Acomp_Indv_30 = new Torbeto.Sim.Entidad.WsPersonaOblevanII();
        Torbeto.Sim.Entidad.AcompananteMovMigraDetalle Memoria_oAcompanante_Pat_Acomp_Indv_30 = new Torbeto.Sim.Entidad.AcompananteMovMigraDetalle();
        private string Memoria_Pat_Acomp_Indv_30_FechNac = "";
        private string Memoria_Pat_Acomp_Indv_30_AviPrincipal = "";
        /// <summary>
        /// Starts at 1, as do the matching counters in the 31 and 32 groups.
        /// </summary>
        private int Memoria_Pat_Acomp_Indv_30_DatosDNIHijos = 1;


        Torbeto.Sim.Entidad.WsPersonaOblevanII Memoria_xPersona_Mat_Acomp_Indv_31 = new Torbeto.Sim.Entidad.WsPersonaOblevanII();
        Torbeto.Sim.Entidad.AcompananteMovMigraDetalle Memoria_oAcompanante_Mat_Acomp_Indv_31 = new Torbeto.Sim.Entidad.AcompananteMovMigraDetalle();
        private string Memoria_Mat_Acomp_Indv_31_FechNac = "";
        private string Memoria_Mat_Acomp_Indv_31_AviPrincipal = "";
        private int Memoria_Mat_Acomp_Indv_31_DatosDNIHijos = 1;


        Torbeto.Sim.Entidad.WsPersonaOblevanII Memoria_xPersona_OtrosApod_Acomp_Indv_32 = new Torbeto.Sim.Entidad.WsPersonaOblevanII();
        Torbeto.Sim.Entidad.AcompananteMovMigraDetalle Memoria_oAcompanante_Mat_Acomp_Indv_32 = new Torbeto.Sim.Entidad.AcompananteMovMigraDetalle();
        private string Memoria_OtrosApod_Acomp_Indv_32_FechNac = "";
        private string Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal = "";
        private int Memoria_Pat_Acomp_Indv_32_DatosDNIHijos = 1;

        /// <summary>
        /// A single notice text not tied to any of the three numbered groups.
        /// </summary>
        private string Memoria_GLOBAL_Acomp_Indv_33_AviPrincipal = "";
        #endregion

    }
}
