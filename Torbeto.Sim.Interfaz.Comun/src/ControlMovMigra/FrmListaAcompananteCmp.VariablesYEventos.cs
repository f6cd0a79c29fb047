/*
 * Holds the working state of a form for choosing the companions of a traveller on a migratory
 * movement, along with its setup and UI event handlers. On load the form fills its data, loads the
 * companion history, updates the migratory movement and binds the document-type selector. The
 * "new" button clears the passenger grids and searches. It then refuses to add another companion
 * when VerificaSeleccionados reports that both bPadreSeleccionado and bMadreSeleccionado are set,
 * or that bOtroSeleccionado is set. Tab switching is gated by bTabSeleccionable, and ticking a
 * passenger row calls DesHabilitarTodo before marking that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmp : Form
    {
        #region Declaración de Variable

        #region Variable
        Guid uIdPersona = new Guid();
        string sItinerario = string.Empty;
        string sNroVuelo = string.Empty;
        string sNombreCompania = string.Empty;
        string sTipoMovimiento = string.Empty;
        string sViaTransporte = string.Empty;
        string sPaisMovimiento = string.Empty;
        string sDependenciaDigita = string.Empty;
        string sIdModuloDigita_Env = string.Empty;
        string sIdViaTransporte_Env = string.Empty;
        /// <summary>
        /// Public, so code outside the form can read or replace this person record.
        /// </summary>
        public Persona NewPersMeEd_Env = new Persona();
        #endregion

        #region Lista
        List<AcompananteMovMigraDetalle> oListaItinerario = new List<AcompananteMovMigraDetalle>();
        List<AcompananteMovMigraDetalle> oAcompananteSeleccionado = new List<AcompananteMovMigraDetalle>();
        List<AcompananteMovMigraDetalle> oLista = new List<AcompananteMovMigraDetalle>();
        List<TipoVinculo> oListaVinculo = new List<TipoVinculo>();
        /// <summary>
        /// Public, as is the detail below, so code outside the form can reach the header and detail
        /// objects to be saved.
        /// </summary>
        public AcompananteMovMigra oGuardaFinal = new AcompananteMovMigra();
        public AcompananteMovMigraDetalle oGuardaFinal_Det = new AcompananteMovMigraDetalle();
        List<AcompananteMovMigraDetalle> t_Motivos_D = new List<AcompananteMovMigraDetalle>(); //MOTIVOS//
        #endregion

        private string e_sIdMovMigratorio = "";
        private List<Peruano> m_peruanoBusqueda = new List<Peruano>();
        /// <summary>
        /// Evaluated once by a remote call when the form is constructed, so it does not advance
        /// while the form stays open; if the call throws, the form cannot be created.
        /// </summary>
        private DateTime  v_fechaActual = Globales.ServicioRemoto.FechaActual();

        /// <summary>
        /// The fields that follow cache service answers and message text between handlers; each
        /// name prefix groups the values kept for one person being checked.
        /// </summary>
        string smNi_Rpta_Oblevan = "";
        string smNi_Rpta_Oblevan_aviso = "";
        WsPersonaOblevanII Memoria_xPersona_MenorEdad = new WsPersonaOblevanII();

        string smNP_Rpta_Oblevan = "";
        string smNP_sMsgOblevan_R = "";

        string smNM_Rpta_Oblevan = "";
        string smNM_sMsgOblevan_R = "";

        /// <summary>
        /// This group and the _Mat_02 group at the matching position below hold the same kinds of
        /// data side by side: a WsPersonaOblevanII result, a detail row, a birth date, a main
        /// notice, a blank-data flag text, a match text and a Peruano record.
        /// </summary>
        WsPersonaOblevanII Memoria_xPersona_MaEd_Pat_01 = new WsPersonaOblevanII();
        AcompananteMovMigraDetalle Memoria_oAcompanante_Pat_01 = new AcompananteMovMigraDetalle();
        string Memoria_Pat_FechNac = "";
        string Memoria_Pat_AviPrincipal = "";
        string Memoria_Pat_MostDatBlanco = "";
        string Memoria_Pat_DatosCoincidencia = "";
        Peruano Memoria_p_peruano_Pat = new Peruano();

        /// <summary>
        /// Cached label texts for the smP_ set; the _b block holds a second copy of the same
        /// fields, and the smM_ fields below mirror this whole layout.
        /// </summary>
        string smP_lbl_TipVin_S2 = "";
        string smP_lblOblevan_SimPer = "";
        string smP_lbl_Nom_R2 = "";
        string smP_lbl_ApPat_R2 = "";
        string smP_lbl_ApMat_R2 = "";
        string smP_lbl_ApCasada_R2 = "";
        string smP_lbl_NumDNI_R2 = "";
        string smP_lbl_FechNac_R2 = "";
        string smP_lbl_SexoR2 = "";

        string smP_PbxFoto = "";
        string smP_PbxFirma = "";

        string smP_lblOblevan_SimPer_b = "";
        string smP_lbl_Nom_R2_b = "";
        string smP_lbl_ApPat_R2_b = "";
        string smP_lbl_ApMat_R2_b = "";
        string smP_lbl_ApCasada_R2_b = "";
        string smP_lbl_NumDNI_R2_b = "";
        string smP_lbl_FechNac_R2_b = "";
        string smP_lbl_SexoR2_b = "";

        string smP_lbl_Nom_S2 = "";
        string smP_lbl_ApPat_S2 = "";
        string smP_lbl_ApMat_S2 = "";
        string smP_lbl_NumDoc_S = "";
        string smP_lbl_NumDoc_S2 = "";
        string smP_lbl_FechNac_S2 = "";
        string smP_lbl_SexoS2 = "";
        string smP_lblMensaje_R_Per = "";
        string smP_Rpta_Oblevan = "";
        string smP_sMsgOblevan_R = "";
        string smP_Coincidencia = "";

        WsPersonaOblevanII Memoria_xPersona_MaEd_Mat_02 = new WsPersonaOblevanII();
        AcompananteMovMigraDetalle Memoria_oAcompanante_Mat_02 = new AcompananteMovMigraDetalle();
        string Memoria_Mat_FechNac = "";
        string Memoria_Mat_AviPrincipal = "";
        string Memoria_Mat_MostDatBlanco = "";
        string Memoria_Mat_DatosCoincidencia = "";
        Peruano Memoria_p_peruano_Mat = new Peruano();

        string smM_lbl_TipVin_S2 = "";
        string smM_lblOblevan_SimPer = "";
        string smM_lbl_Nom_R2 = "";
        string smM_lbl_ApPat_R2 = "";
        string smM_lbl_ApMat_R2 = "";
        string smM_lbl_ApCasada_R2 = "";
        string smM_lbl_NumDNI_R2 = "";
        string smM_lbl_FechNac_R2 = "";
        string smM_lbl_SexoR2 = "";

        string smM_PbxFoto = "";
        string smM_PbxFirma = "";

        string smM_lblOblevan_SimPer_b = "";
        string smM_lbl_Nom_R2_b = "";
        string smM_lbl_ApPat_R2_b = "";
        string smM_lbl_ApMat_R2_b = "";
        string smM_lbl_ApCasada_R2_b = "";
        string smM_lbl_NumDNI_R2_b = "";
        string smM_lbl_FechNac_R2_b = "";
        string smM_lbl_SexoR2_b = "";

        string smM_lbl_Nom_S2 = "";
        string smM_lbl_ApPat_S2 = "";
        string smM_lbl_ApMat_S2 = "";
        string smM_lbl_NumDoc_S = "";
        string smM_lbl_NumDoc_S2 = "";
        string smM_lbl_FechNac_S2 = "";
        string smM_lbl_SexoS2 = "";
        string smM_lblMensaje_R_Per = "";
        string smM_Rpta_Oblevan = "";
        string smM_sMsgOblevan_R = "";
        string smM_Coincidencia = "";

        string sm_Rpta_Oblevan_Për_Indiv_aviso = "";

        /// <summary>
        /// The groups numbered 30, 31 and 32 share one shape, and each integer counter in them
        /// starts at 1 rather than 0.
        /// </summary>
        WsPersonaOblevanII Memoria_xPersona_Pat_Acomp_Indv_30 = new WsPersonaOblevanII();
        AcompananteMovMigraDetalle Memoria_oAcompanante_Pat_Acomp_Indv_30 = new AcompananteMovMigraDetalle();
        string Memoria_Pat_Acomp_Indv_30_FechNac = "";
        string Memoria_Pat_Acomp_Indv_30_AviPrincipal = "";
        int Memoria_Pat_Acomp_Indv_30_DatosDNIHijos = 1;

        WsPersonaOblevanII Memoria_xPersona_Mat_Acomp_Indv_31 = new WsPersonaOblevanII();
        AcompananteMovMigraDetalle Memoria_oAcompanante_Mat_Acomp_Indv_31 = new AcompananteMovMigraDetalle();
        string Memoria_Mat_Acomp_Indv_31_FechNac = "";
        string Memoria_Mat_Acomp_Indv_31_AviPrincipal = "";
        int Memoria_Mat_Acomp_Indv_31_DatosDNIHijos = 1;

        WsPersonaOblevanII Memoria_xPersona_OtrosApod_Acomp_Indv_32 = new WsPersonaOblevanII();
        AcompananteMovMigraDetalle Memoria_oAcompanante_Mat_Acomp_Indv_32 = new AcompananteMovMigraDetalle();
        string Memoria_OtrosApod_Acomp_Indv_32_FechNac = "";
        string Memoria_OtrosApod_Acomp_Indv_32_AviPrincipal = "";
        int Memoria_Pat_Acomp_Indv_32_DatosDNIHijos = 1;

        string Memoria_GLOBAL_Acomp_Indv_33_AviPrincipal = "";

        /// <summary>
        /// Values read back from the lookup service; the _pdm variants keep a second set of the
        /// same name and document fields.
        /// </summary>
        string v_sIdDocOblevan = "";
        string v_sNumDocOblevan = "";
        string v_sPaternoOblevan = "";
        string v_sMaternoOblevan = "";
        string v_sApeCasadaOblevan = "";
        string v_sNombresOblevan = "";
        string v_sFechaNacOblevan = "";
        string v_sSexoOblevan = "";
        string v_sIdDocOblevan_pdm = "";
        string v_sNumDocOblevan_pdm = "";
        string v_sPaternoOblevan_pdm = "";
        string v_sMaternoOblevan_pdm = "";
        string v_sApeCasadaOblevan_pdm = "";
        string v_sNombresOblevan_pdm = "";
        string v_sNombresSimPeruano = "";
        /// <summary>
        /// Public so that code outside the form can supply or read the person's documents.
        /// </summary>
        public List<DocPersona> t_DocPersona_Recibido = new List<DocPersona>();
        string Global_Numero_DNI_Menor = "";
        string Global_Numero_DNI_Indiv = "";

        #endregion

        public FrmListaAcompananteCmp()
        {
            InitializeComponent();
        }

        #region Métodos
        /// <summary>
        /// Resets the bond-type inputs, including the Tag that carries the chosen code, then clears
        /// the pending selection and the history check marks so a new companion starts from a blank
        /// state.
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
            // Columns are addressed by position, so cells 1 and 18 of every row are set to false;
            // reordering the grid's columns would clear different cells.
            for (int countRows = 0; countRows < DgHistorial.Rows.Count; countRows++)
            {
                DgHistorial.Rows[countRows].Cells[1].Value = false;
                DgHistorial.Rows[countRows].Cells[18].Value = false;
            }
        }
        private void LimpiarBusquedas()
        {              
            // Document search goes back to exact matching while name search goes back to
            // approximate matching.
            chkAproximadoDoc.Checked = false;
            ctlNumeroDocumento.Text = "";            
            ctlAproximadoNombres.Checked = true;
            TxtPaterno.Text = "";
            TxtMaterno.Text = "";
            TxtNombre.Text = "";           
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Form data is loaded before the history and the movement update; the document-type list
        /// is bound last and is needed before CmdNuevo_Click sets its index.
        /// </summary>
        private void FrmListaAcompananteCmp_Load(object sender, EventArgs e)
        {
            CargaDatosFormulario();
            CargaHistorialListaAcompanante();
            ActualizaMovimientoMigratorio();
            CargaTipoDocumento();
        }
        private void CargaTipoDocumento()
        {
            // Copies the master dictionary's values into a new list, so the filtering and sorting
            // below reorder only this list.
            List<Documento> listaDocumento = new List<Documento>(Globales.DocumentoMaestro.Values);

            MemberMatch<Documento> DocumentoFind = new MemberMatch<Documento>();
            // Keeps only documents whose Activo and UsoViajeCmp members equal true, with the two
            // conditions joined by TipoUnion.All.
            DocumentoFind.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            DocumentoFind.FindClasses.Add(new FindClass("UsoViajeCmp", true, TipoComparacion.Igual));
            DocumentoFind.UnionType = TipoUnion.All;
            listaDocumento = listaDocumento.FindAll(DocumentoFind.Match);

            MemberComparer<Documento> DocumentoComparer = new MemberComparer<Documento>();
            // Sorting by IdDocumento ascending fixes the order that the index set in
            // CmdNuevo_Click relies on.
            DocumentoComparer.SortClasses.Add(new SortClass("IdDocumento", SortDirection.Ascending));
            listaDocumento.Sort(DocumentoComparer);

            ctlTipoDocumento.DataSource = listaDocumento;
            // IdDocumento serves as both the shown text and the value, and Descripcion is given as
            // DisplayMember2.
            ctlTipoDocumento.DisplayMember = "IdDocumento";
            ctlTipoDocumento.DisplayMember2 = "Descripcion";
            ctlTipoDocumento.ValueMember = "IdDocumento";
        }
        #endregion

        private void TxtBusqueda_TextChanged(object sender, EventArgs e)
        {
            // Every text change reruns the bond-type search, so filtering follows each keystroke.
            BusquedaTipoVinculo();
        }
        private void CmdNuevo_Click(object sender, EventArgs e)
        {
            // The bond list is reloaded and the grids, the search results and the itinerary list
            // are emptied before the selection check, so they are cleared even when adding is
            // refused.
            ListaTipoVinculo();
            DgPasajero.DataSource = null;
            ctlPersonaDataGridView.DataSource = null;
            m_peruanoBusqueda.Clear();
            oListaItinerario.Clear();

            int count = DgHistorial.RowCount;

            #region Lógica Multiple
            // With an empty history there is nothing to check, and the form goes straight to the
            // itinerary tab; the final else branch repeats the same four steps.
            if (count > 0)
            {
                VerificaSeleccionados();

                // Example: once both a father and a mother row are marked, the finish button is
                // shown and the method returns early, so the document index below is not set.
                if (bPadreSeleccionado && bMadreSeleccionado)
                {
                    CmdFinalizar.Visible = true;
                    MessageBox.Show("No se podrá agregar otro acompañante, ya tiene a los padres seleccionados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (bOtroSeleccionado)
                {
                    CmdFinalizar.Visible = true;
                    MessageBox.Show("No se podrá agregar otro acompañante, ya tiene un familiar seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    CmdFinalizar.Visible = false;
                    LlamaTabPasajero(TabItinerario);
                    LimpiaNuevoAcompanante();
                    LimpiarBusquedas();                 
                }
            }
            else
            {
                CmdFinalizar.Visible = false;
                LlamaTabPasajero(TabItinerario);
                LimpiaNuevoAcompanante();
                LimpiarBusquedas();
            } 
            #endregion

            // Index 7 is a fixed position in the filtered list sorted by IdDocumento, so which
            // document it selects depends on that list's content and order.
            ctlTipoDocumento.SelectedIndex = 7;
        }
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While TabControl.SelectedIndex is 0, moving to the page tagged HISTORIAL_ACOM
            // reveals the finish button; in every other case the change is cancelled unless
            // bTabSeleccionable is true.
            if (TabControl.SelectedIndex == 0)
            {
                if (e.TabPage.Tag != null && e.TabPage.Tag.ToString() == "HISTORIAL_ACOM")
                {
                    CmdFinalizar.Visible = true;
                }
            }
            else
            {
                if (!bTabSeleccionable)
                { e.Cancel = true; return; }
            }
        }        
        private void DgPasajero_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the "Sel" column, and only when the row index is not negative, which
            // excludes the header row.
            if (e.RowIndex >= 0 && DgPasajero.Columns[e.ColumnIndex].Name == "Sel")
            {
                // An unset checkbox cell is treated as false so that the cast to Boolean below
                // does not fail.
                if (DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                }
                // isNew is the inverse of the cell's current value. Example: a cell holding false
                // gives isNew true, so DesHabilitarTodo runs and then the row is marked true. A
                // cell holding true gives isNew false, and the row is unmarked.
                Boolean isNew = !(Boolean)DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (DgPasajero.Rows.Count > 0)
                {
                    if (DgPasajero.Columns[e.ColumnIndex].Name == "Sel")
                    {
                        if (isNew == true)
                        {
                            DesHabilitarTodo();
                            DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        }
                    }
                    if (DgPasajero.Columns[e.ColumnIndex].Name == "Sel" && isNew == false)
                    {
                        DgPasajero.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                }
            }
            
        }
        private void CmdAgregar_Click(object sender, EventArgs e)
        {
            // All of the add logic sits in AgregarNuevoAcompanante; this handler only forwards the
            // click to it.
            AgregarNuevoAcompanante();
        }
    }
}
