/*
 * Lets the user find a person by name or by document, shows the chosen person's companion history,
 * picks a link type, and returns the ticked companions to the caller in oGuardaFinal. Both
 * searches bind m_peruanoBusqueda to ctlPersonaDataGridView, and entering one of its rows asks the
 * server for that person's history, which is bound to DgPasajero. On finish, the confirmation
 * ticks in DgHistorial are copied onto the items ticked in oAcompananteSeleccionado, and these go
 * into oGuardaFinal with the movement fields the form holds. Cancel instead adds one detail marked
 * "SI_CANCELAR" to the same list. The fields below are shared by the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    /// <summary>
    /// Links of a companion to the minor, as the OBLEVAN checks compare nIdTipoVinculo
    /// (1 father, 2 mother, 3 and 4 other guardians, as the companion grid reads them).
    /// </summary>
    public enum ETipoVinculo
    {
        PADRE = 1,
        MADRE = 2,
        OTROS_APODERADOS = 3,
        APODERADO = 4
    }

    /// <summary>
    /// The state fields the companion list's handlers share, the designer's container and
    /// Dispose, and the finish, link-code and search handlers its designer wires.
    /// </summary>
    public partial class FrmListaAcompananteCmp : Form
    {
        /// <summary>
        /// Designer container; Dispose frees it only when disposing and only if it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control date of the movement; it goes into oGuardaFinal on finish and into the history
        /// query for SIM-RCM.
        /// </summary>
        DateTime dFechaControls;
        bool bOblevanMQ_Env = false;
        bool bChkNewPersPer_Env = false;
        bool bTabSeleccionable = false;
        bool bPadreSeleccionado = false;
        bool bMadreSeleccionado = false;
        bool bOtroSeleccionado = false;
        bool bPeruano_MenorEdad = false;
        bool b_RegComparadosOblevan = false;
        bool b_RegComparadosSimPeruano = false;

        // Result codes of the OBLEVAN checks, read by the companion grid's buttons.
        int Memoria_Localizable_Pat = 0;
        int Memoria_Localizable_Mat = 0;
        int Memoria_Fallecido_Pat = 0;
        int Memoria_Fallecido_Mat = 0;
        int Memoria_Pat_TipoVinculo = 0;
        int Memoria_Mat_TipoVinculo = 0;
        /// <summary>
        /// These two start at 1, while every other result code here starts at 0.
        /// </summary>
        int Memoria_Pat_DatosDNIHijos = 1;
        int Memoria_Mat_DatosDNIHijos = 1;

        int Memoria_Localizable_Persona_Acomp_33_Indv = 0;
        int Memoria_Fallecido_Indiv = 0;
        int Memoria_Localizable_Pat_Acomp_30_Indv = 0;
        int Memoria_Localizable_Mat_Acomp_31_Indv = 0;
        int Memoria_Localizable_OtrosApod_Acomp_32_Indv = 0;
        int Memoria_Pat_Acomp_Indv_30_TipoVinculo = 0;
        int Memoria_Mat_Acomp_Indv_31_TipoVinculo = 0;
        int Memoria_OtrosApod_Acomp_Indv_32_TipoVinculo = 0;

        /// <summary>
        /// Frees the designer components before the base Form releases its own resources; on the
        /// finalizer path (disposing false) only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hands the companions ticked in the list back in oGuardaFinal, with the movement
        /// data the form was given. False (and the form stays open) when none is ticked.
        /// </summary>
        private Boolean FinalizaAcompanamiento()
        {
            // Only the entries whose bSelecciona is set are returned; with none set the user is
            // told and the form stays open.
            List<AcompananteMovMigraDetalle> lstSeleccionados = oAcompananteSeleccionado.FindAll(x => x.bSelecciona);
            if (lstSeleccionados.Count == 0)
            {
                MessageBox.Show("Seleccione al acompañante en el listado (check 'Sel').", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Copies the "confirm" tick of each history row onto the selected companion with the
            // same person id. Rows that match no selected item are skipped. An unset cell value
            // converts to false.
            for (int nRow = 0; nRow < DgHistorial.Rows.Count; nRow++)
            {
                AcompananteMovMigraDetalle oItem = lstSeleccionados.Find(x => x.uIdPersona == (Guid)DgHistorial.Rows[nRow].Cells["ColuIdPersona"].Value);
                if (oItem != null)
                {
                    oItem.bConfirmaAcompanante = Convert.ToBoolean(DgHistorial.Rows[nRow].Cells["bListado_ConfirmarAcomp"].Value);
                }
            }
            // Movement data comes from the form's fields, not from the grids, so every returned
            // companion shares the same itinerary, flight, dependency and module.
            oGuardaFinal.uIdPersona = uIdPersona;
            oGuardaFinal.sIdItinerario = sItinerario;
            oGuardaFinal.sNumeroNave = sNroVuelo;
            oGuardaFinal.sAerolinea = sNombreCompania;
            oGuardaFinal.sTipoMov = sTipoMovimiento;
            oGuardaFinal.sIdPaisMov = sPaisMovimiento;
            oGuardaFinal.dFechaControl = dFechaControls;
            oGuardaFinal.sIdDependencia = sDependenciaDigita;
            oGuardaFinal.sIdModuloDigita = sIdModuloDigita_Env;
            oGuardaFinal.sIdViaTransporte = sIdViaTransporte_Env;
            oGuardaFinal.bConSinAcompañante = true;
            // Appends to the list, so any entries it already holds stay in front of these.
            oGuardaFinal.oListaAcompanante.AddRange(lstSeleccionados);
            return true;
        }

        private void CmdFinalizar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK closes a modal dialog; when nothing is ticked the result
            // is left unchanged and the form stays open.
            Boolean b = FinalizaAcompanamiento();
            if (b == true)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void TxtCodigoVinculo_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 opens a browse list of link types. ListaTipoVinculo is called first, before
            // oListaVinculo is handed to the list.
            if (e.KeyCode == Keys.F12)
            {
                ListaTipoVinculo();
                //==LISTA
                FrmLista<TipoVinculo> Buscar = new FrmLista<TipoVinculo>(oListaVinculo, "Lista Tipo de Vínculo");
                Buscar.BrowseColumns.Add(new BrowseColumnClass("nIdTipoVinculo", "Codigo", 50, 0));
                Buscar.BrowseColumns.Add(new BrowseColumnClass("sCodigoVinculo", "Trámite", 50, 1));
                Buscar.BrowseColumns.Add(new BrowseColumnClass("sDescripcion", "Descripcion", 300, 2));
                if (Buscar.ShowDialog() == DialogResult.OK)
                {
                    // Tag keeps the numeric link id and Text keeps the code, so later reads take
                    // the id from Tag.
                    TxtCodigoVinculo.Tag = Buscar.Result.nIdTipoVinculo;
                    TxtCodigoVinculo.Text = Buscar.Result.sCodigoVinculo;
                    TxtDescripcionVinculo.Text = Buscar.Result.sDescripcion;
                }
                Buscar.Dispose();
                //==LISTA
            }
        }

        private void TxtCodigoVinculo_TextChanged(object sender, EventArgs e)
        {
            // Clearing the description first means a code that matches nothing leaves the
            // description empty.
            if (TxtCodigoVinculo.Text != "")
            {
                TxtDescripcionVinculo.Clear();
                TxtDescripcionVinculo.Tag = "";
                Torbeto.Sim.Comun.MemberMatch<Torbeto.Sim.Entidad.TipoVinculo> Comparar = new Torbeto.Sim.Comun.MemberMatch<Torbeto.Sim.Entidad.TipoVinculo>();
                // Codes are compared for equality after right-padding to three characters, so
                // typing "P" looks for "P  ". Setting Text below fires this handler once more, and
                // that run finds the same entry again.
                Comparar.FindClasses.Add(new Torbeto.Sim.Comun.FindClass("sCodigoVinculo", TxtCodigoVinculo.Text.PadRight(3, ' '), Torbeto.Sim.Comun.TipoComparacion.Igual));
                Torbeto.Sim.Entidad.TipoVinculo Resultados = oListaVinculo.Find(Comparar.Match);
                //==MostrarResultados=
                if (Resultados != null)
                {
                    TxtCodigoVinculo.Tag = Resultados.nIdTipoVinculo;
                    TxtCodigoVinculo.Text = Resultados.sCodigoVinculo;
                    TxtDescripcionVinculo.Text = Resultados.sDescripcion;
                }
                //==FIN_Mostrar=
            }
        }

        private void CmdConsulta_Click(object sender, EventArgs e)
        {
            // The grid's Tag is reset before each new search. The form closes only when the search
            // returns -2.
            if (ValidacionConsulta_Nombre() == true)
            {
                this.ctlPersonaDataGridView.Tag = null;
                int retorno = EjecutarBuscarNombres();
                if (retorno == -2)
                {
                    this.Close();
                }
            }
        }

        private int EjecutarBuscarNombres()
        {
            // The server sets StrMuchos when too many persons match. It is only read when the
            // result list comes back empty.
            bool StrMuchos = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                m_peruanoBusqueda = Globales.ServicioRemoto.MCMPeruanoBuscarPorNombre(TxtNombre.Text
                                , TxtPaterno.Text
                                , TxtMaterno.Text
                                , string.Empty
                                , DateTime.MinValue
                                , ctlAproximadoNombres.Checked
                                , true
                                , ref StrMuchos
                );
                this.ctlPersonaDataGridView.DataSource = m_peruanoBusqueda;
                if (m_peruanoBusqueda.Count == 0)
                {
                    // Too many matches: the cursor is restored before the message and -1 is
                    // returned. With no matches and no overflow, a message is shown and 0 is
                    // returned.
                    if (StrMuchos == true)
                    {
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("Debe refinar los criterios de búsqueda, existen mas de " + Globales.ParametroMaestro["MAX_BUSQUEDA_PERSONAS"] + " personas con los mismos datos."
                                , "Atención:"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                        return -1;
                    }
                    else
                    {
                        MessageBox.Show("No se encontraron Registros coincidentes \r\n con los criterios de búsqueda."
                                , "Información"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                    }
                }
                else
                {
                    this.ctlPersonaDataGridView.Focus();
                }
                this.Cursor = Cursors.Arrow;
                // Returns the grid's row count after binding. Exceptions are passed to
                // SimException.LanzarError and give -1 at the end.
                return (this.ctlPersonaDataGridView.RowCount);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            this.Cursor = Cursors.Arrow;
            return -1;
        }

        private Boolean ValidacionConsulta_Nombre()
        {
            Boolean r = true;

            // Both checks always run, so with both fields empty two messages appear and focus ends
            // on TxtNombre.
            if (TxtPaterno.Text.Trim() == "")
            {
                MessageBox.Show("Registre el Apellido de la Persona"
                    , "Mensaje"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information);
                TxtPaterno.Focus();
                r = false;
            }
            if (TxtNombre.Text.Trim() == "")
            {
                MessageBox.Show("Registre el Nombre de la Persona"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                TxtNombre.Focus();
                r = false;
            }
            return r;
        }

        private void btnConsultaDoc_Click(object sender, EventArgs e)
        {
            if (ValidacionConsulta_Doc() == true)
            {
                this.ctlPersonaDataGridView.Tag = null;
                // The returned count is not used; the grid already shows the results.
                int retorno = EjecutarBuscarDocumento((string)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text.Trim());
            }
        }

        private int EjecutarBuscarDocumento(string tipoDocumento, string numeroDocumento)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Returns the bound row count, or -1 after an exception has been passed to
                // SimException.LanzarError.
                m_peruanoBusqueda = Globales.ServicioRemoto.MCMPeruanoBuscarPorDoc_OB(tipoDocumento, numeroDocumento, true);

                this.ctlPersonaDataGridView.DataSource = m_peruanoBusqueda;
                if (m_peruanoBusqueda.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda."
                            , "Información"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                }
                this.Cursor = Cursors.Arrow;
                return (this.ctlPersonaDataGridView.RowCount);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            this.Cursor = Cursors.Arrow;
            return -1;
        }

        private Boolean ValidacionConsulta_Doc()
        {
            Boolean r = true;

            // The checks are exclusive, so only the first failure is reported. The length is
            // counted after trimming, so " 1234 " counts as 4 characters and is rejected.
            if (ctlTipoDocumento.SelectedValue == null)
            {
                MessageBox.Show("Selecciona un tipo de documento"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                ctlTipoDocumento.Focus();
                r = false;
            }
            else if (ctlNumeroDocumento.Text.Trim() == "")
            {
                MessageBox.Show("Registrar el número de documento"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                ctlNumeroDocumento.Focus();
                r = false;
            }
            else if (ctlNumeroDocumento.Text.Trim().Length < 5)
            {
                MessageBox.Show("El número de documento debe tener 5 caracteres como mínimo"
                                , "Mensaje"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
                ctlNumeroDocumento.Focus();
                r = false;
            }
            return r;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancellation is reported through a detail marked "SI_CANCELAR" added to
            // oGuardaFinal's list, not through DialogResult.
            oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";

            oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);

            Funciones.CerrarFormulario(this);
        }

        private void ctlPersonaDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Builds the history query from the person bound to the entered row. SIM-CMP and
            // SIM-MCM use type "05"; SIM-RCM uses "09" and also passes the control date. Any other
            // module leaves sTipo unset.
            AcompananteMovMigraDetalle oItinerarioE = new AcompananteMovMigraDetalle();
            try
            {
                List<AcompananteMovMigraDetalle> ltsItinerario = new List<AcompananteMovMigraDetalle>();

                Torbeto.Sim.Entidad.Persona oPersonas = (Torbeto.Sim.Entidad.Persona)ctlPersonaDataGridView.Rows[e.RowIndex].DataBoundItem;
                Guid uIdPersona_ = oPersonas.IdPersona;
                // Unbinding and switching off column generation before the new binding makes
                // DgPasajero show only its designed columns.
                DgPasajero.DataSource = null;
                DgPasajero.AutoGenerateColumns = false;

                if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                {
                    oItinerarioE.sTipo = "05";
                }

                if (sIdModuloDigita_Env == "SIM-RCM")
                {
                    oItinerarioE.sTipo = "09";
                    oItinerarioE.dFechaControl = dFechaControls;
                }
                oItinerarioE.uIdPersona = uIdPersona_;
                oItinerarioE.sIdDependencia = sDependenciaDigita;
                oItinerarioE.sTipoMov = sTipoMovimiento;
                oItinerarioE.sIdPaisMov = sPaisMovimiento;
                oItinerarioE.sIdModuloDigita = sIdModuloDigita_Env;
                oItinerarioE.sIdViaTransporte = sIdViaTransporte_Env;

                // The result replaces oListaItinerario and is bound to DgPasajero. Exceptions from
                // the server call go to SimException.LanzarError.
                oListaItinerario = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oItinerarioE);

                DgPasajero.DataSource = oListaItinerario;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
