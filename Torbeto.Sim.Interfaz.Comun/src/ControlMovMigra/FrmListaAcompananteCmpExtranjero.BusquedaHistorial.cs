/*
 * A Windows Forms dialog for finding a companion and loading their movement history. A name or
 * document search asks the remote service for people and lists them in ctlPersonaDataGridView.
 * Entering a row there looks up that person's history and shows it in DgPasajero. Consulta_Nombre
 * and Consulta_Doc fill the same grid straight from the typed name or document. The history
 * loaders share oListaItinerario and the module, dependency and movement fields. Each builds an
 * AcompananteMovMigraDetalle whose sTipo depends on sIdModuloDigita_Env and an approximate-match
 * checkbox. A link-type code box resolves codes against oListaVinculo, either from an F12 picker
 * or as the code is typed.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Torbeto.Sim.Entidad;

using Torbeto.Sim.Comun;
#endregion
namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    public partial class FrmListaAcompananteCmpExtranjero : Form
    {
        private void Buscar_MovMigra_Historial()
        {

        }
        private void CmdFinalizar_Click(object sender, EventArgs e)
        {
            // The dialog result becomes OK only when FinalizaAcompanamiento returns true;
            // otherwise the form stays open with no result set.
            Boolean b = FinalizaAcompanamiento();
            if (b == true)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        private void TxtCodigoVinculo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // ListaTipoVinculo runs before the picker is built, because the picker is built
                // from oListaVinculo.
                ListaTipoVinculo();
                //==LISTA
                FrmLista<TipoVinculo> Buscar = new FrmLista<TipoVinculo>(oListaVinculo, "Lista Tipo de Vínculo");
                // Each column takes a bound property name, a header, a width in pixels and a
                // display position, here 0 to 2.
                Buscar.BrowseColumns.Add(new BrowseColumnClass("nIdTipoVinculo", "Codigo", 50, 0));
                Buscar.BrowseColumns.Add(new BrowseColumnClass("sCodigoVinculo", "Trámite", 50, 1));
                Buscar.BrowseColumns.Add(new BrowseColumnClass("sDescripcion", "Descripcion", 300, 2));
                if (Buscar.ShowDialog() == DialogResult.OK)
                {
                    // The Tag keeps the numeric id while Text shows the code, so later steps can
                    // read the id without another lookup.
                    TxtCodigoVinculo.Tag = Buscar.Result.nIdTipoVinculo;
                    TxtCodigoVinculo.Text = Buscar.Result.sCodigoVinculo;
                    TxtDescripcionVinculo.Text = Buscar.Result.sDescripcion;
                }
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here by hand.
                Buscar.Dispose();
                //==LISTA
            }
        }

        private void TxtCodigoVinculo_TextChanged(object sender, EventArgs e)
        {
            // An empty box skips the lookup, which leaves any earlier description in place.
            if (TxtCodigoVinculo.Text != "")
            {
                TxtDescripcionVinculo.Clear();
                TxtDescripcionVinculo.Tag = "";
                Torbeto.Sim.Comun.MemberMatch<Torbeto.Sim.Entidad.TipoVinculo> Comparar = new Torbeto.Sim.Comun.MemberMatch<Torbeto.Sim.Entidad.TipoVinculo>();
                // The typed code is padded to three characters before the equality match, so "A"
                // is compared as "A" followed by two spaces; codes of three or more characters
                // stay as typed.
                Comparar.FindClasses.Add(new Torbeto.Sim.Comun.FindClass("sCodigoVinculo", TxtCodigoVinculo.Text.PadRight(3, ' '), Torbeto.Sim.Comun.TipoComparacion.Igual));
                // List.Find returns the first match, or null when nothing matches, and then the
                // description stays cleared.
                Torbeto.Sim.Entidad.TipoVinculo Resultados = oListaVinculo.Find(Comparar.Match);
                //==MostrarResultados=
                if (Resultados != null)
                {
                    // Assigning Text inside its own TextChanged handler raises the event again
                    // whenever the value changes, so the lookup repeats on the stored code.
                    TxtCodigoVinculo.Tag = Resultados.nIdTipoVinculo;
                    TxtCodigoVinculo.Text = Resultados.sCodigoVinculo;
                    TxtDescripcionVinculo.Text = Resultados.sDescripcion;
                }
                //==FIN_Mostrar=
            }
        }

        private void CmdConsulta_Click(object sender, EventArgs e)
        {
            if (ValidacionConsulta_Nombre() == true)
            {
                // The grid Tag is cleared before each new search.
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
            bool StrMuchos = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // StrMuchos is passed by ref so the service can report that there were too many
                // matches to return. DateTime.MinValue and the empty string are passed for the
                // unused criteria.
                m_peruanoBusqueda = Globales.ServicioRemoto.MCMPeruanoBuscarPorNombre(TxtNombre.Text
                                , TxtPaterno.Text
                                , TxtMaterno.Text
                                , string.Empty
                                , DateTime.MinValue
                                , ctlAproximadoNombres.Checked
                                , true
                                , ref StrMuchos
                );
                // The grid is bound before the count is checked, so an empty result also clears
                // the earlier rows.
                this.ctlPersonaDataGridView.DataSource = m_peruanoBusqueda;
                if (m_peruanoBusqueda.Count == 0)
                {
                    // Zero rows with StrMuchos set means the search was too broad; this path
                    // returns -1 instead of the row count.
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
                // On success the method returns the grid's row count, not the service list's
                // count.
                return (this.ctlPersonaDataGridView.RowCount);
            }
            catch (Exception ex)
            {
                // Any exception goes to SimException.LanzarError. If that call returns, the cursor
                // is reset and -1 is returned.
                SimException.LanzarError(ex);
            }
            this.Cursor = Cursors.Arrow;
            return -1;
        }

        private void Consulta_Nombre()
        {
            if (ValidacionConsulta_Nombre() == true)
            {
                Listado_CargaHistorialListaPasajeroItinerario_Nombre();
            }
        }
        /// <summary>
        /// Both checks always run, so two messages can appear in a row and focus ends on TxtNombre.
        /// The mother's surname is optional.
        /// </summary>
        private Boolean ValidacionConsulta_Nombre()
        {
            Boolean r = true;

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

        /// <summary>
        /// sTipo depends on the module and on ctlAproximadoNombres. For example, SIM-RCM with the
        /// box checked gives "10", and SIM-CMP with it unchecked gives "05". For any other module
        /// sTipo keeps the entity's default.
        /// </summary>
        private void Listado_CargaHistorialListaPasajeroItinerario_Nombre()
        {
            AcompananteMovMigraDetalle oItinerarioE = new AcompananteMovMigraDetalle();
            try
            {
                // The old rows are cleared first, so a failed call leaves the grid empty rather
                // than stale.
                DgPasajero.DataSource = null;
                DgPasajero.AutoGenerateColumns = false;

                if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                {
                    if (ctlAproximadoNombres.Checked == false)
                    {
                        oItinerarioE.sTipo = "05";
                    }

                    if (ctlAproximadoNombres.Checked == true)
                    {
                        oItinerarioE.sTipo = "06";
                    }
                }

                if (sIdModuloDigita_Env == "SIM-RCM")
                {
                    if (ctlAproximadoNombres.Checked == false)
                    {
                        oItinerarioE.sTipo = "09";
                    }

                    if (ctlAproximadoNombres.Checked == true)
                    {
                        oItinerarioE.sTipo = "10";
                    }

                    // Only the SIM-RCM branch sends dFechaControl.
                    oItinerarioE.dFechaControl = dFechaControls;
                }

                oItinerarioE.sPaterno = TxtPaterno.Text.Trim();
                oItinerarioE.sMaterno = TxtMaterno.Text.Trim();
                oItinerarioE.sNombres = TxtNombre.Text.Trim();
                oItinerarioE.sIdItinerario = sItinerario;
                oItinerarioE.sIdDependencia = sDependenciaDigita;
                oItinerarioE.sTipoMov = sTipoMovimiento;
                oItinerarioE.sIdPaisMov = sPaisMovimiento;
                oItinerarioE.sIdModuloDigita = sIdModuloDigita_Env;
                oItinerarioE.sIdViaTransporte = sIdViaTransporte_Env;

                // The result is stored in oListaItinerario, which the document and row-entry
                // loaders overwrite as well.
                oListaItinerario = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oItinerarioE);

                DgPasajero.DataSource = oListaItinerario;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void btnConsultaDoc_Click(object sender, EventArgs e)
        {
            if (ValidacionConsulta_Doc() == true)
            {
                this.ctlPersonaDataGridView.Tag = null;
                // The cast to string relies on the validation above, which rejects a null
                // SelectedValue.
                int retorno = EjecutarBuscarDocumento((string)ctlTipoDocumento.SelectedValue, ctlNumeroDocumento.Text.Trim());
            }
        }
        private int EjecutarBuscarDocumento(string tipoDocumento, string numeroDocumento)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Only the document type and number are sent.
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
        private void Consulta_Doc()
        {
            if (ValidacionConsulta_Doc() == true)
            {
                Listado_CargaHistorialListaPasajeroItinerario_Doc();
            }
        }
        /// <summary>
        /// The checks form an else-if chain, so at most one message appears and only the first
        /// failing control gets focus.
        /// </summary>
        private Boolean ValidacionConsulta_Doc()
        {
            Boolean r = true;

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

        private void Listado_CargaHistorialListaPasajeroItinerario_Doc()
        {
            AcompananteMovMigraDetalle oItinerarioE = new AcompananteMovMigraDetalle();
            try
            {
                DgPasajero.DataSource = null;
                DgPasajero.AutoGenerateColumns = false;

                // The document variant uses codes "07"/"08" for SIM-CMP and SIM-MCM, and "11"/"12"
                // for SIM-RCM, chosen by chkAproximadoDoc.
                if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                {
                    if (chkAproximadoDoc.Checked == false)
                    {
                        oItinerarioE.sTipo = "07";
                    }

                    if (chkAproximadoDoc.Checked == true)
                    {
                        oItinerarioE.sTipo = "08";
                    }
                }

                if (sIdModuloDigita_Env == "SIM-RCM")
                {
                    if (chkAproximadoDoc.Checked == false)
                    {
                        oItinerarioE.sTipo = "11";
                    }

                    if (chkAproximadoDoc.Checked == true)
                    {
                        oItinerarioE.sTipo = "12";
                    }

                    oItinerarioE.dFechaControl = dFechaControls;
                }

                // This sends the combo's display text, while EjecutarBuscarDocumento sends its
                // SelectedValue.
                oItinerarioE.sIdDocumento = ctlTipoDocumento.Text;
                oItinerarioE.sNumeroDoc = ctlNumeroDocumento.Text.Trim();
                oItinerarioE.sIdItinerario = sItinerario;
                oItinerarioE.sIdDependencia = sDependenciaDigita;
                oItinerarioE.sTipoMov = sTipoMovimiento;
                oItinerarioE.sIdPaisMov = sPaisMovimiento;
                oItinerarioE.sIdModuloDigita = sIdModuloDigita_Env;
                oItinerarioE.sIdViaTransporte = sIdViaTransporte_Env;

                oListaItinerario = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorial_Buscar(oItinerarioE);

                DgPasajero.DataSource = oListaItinerario;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        private void dgHistorialMovMigra_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The cancel mark is put on oGuardaFinal_Det and the detail is appended to
            // oGuardaFinal.oListaAcompanante before the form closes.
            oGuardaFinal_Det.sCancela_SiNo = "SI_CANCELAR";

            oGuardaFinal.oListaAcompanante.Add(oGuardaFinal_Det);

            Funciones.CerrarFormulario(this);
        }

        /// <summary>
        /// This runs each time a person row gains focus, including when the grid is first bound. It
        /// replaces DgPasajero with that person's history.
        /// </summary>
        private void ctlPersonaDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            AcompananteMovMigraDetalle oItinerarioE = new AcompananteMovMigraDetalle();
            try
            {
                List<AcompananteMovMigraDetalle> ltsItinerario = new List<AcompananteMovMigraDetalle>();

                // The row's bound item is cast to Persona, and its id, not the typed names,
                // becomes the search key.
                Torbeto.Sim.Entidad.Persona oPersonas = (Torbeto.Sim.Entidad.Persona)ctlPersonaDataGridView.Rows[e.RowIndex].DataBoundItem;
                Guid uIdPersona_ = (Guid)oPersonas.IdPersona;
                DgPasajero.DataSource = null;
                DgPasajero.AutoGenerateColumns = false;

                // The checkboxes are ignored here, so sTipo is always "05" for SIM-CMP and
                // SIM-MCM, or "09" for SIM-RCM, with the control date added only for SIM-RCM.
                if (sIdModuloDigita_Env == "SIM-CMP" || sIdModuloDigita_Env == "SIM-MCM")
                {
                    oItinerarioE.sTipo = "05";
                }

                if (sIdModuloDigita_Env == "SIM-RCM")
                {
                    oItinerarioE.sTipo = "09";
                    oItinerarioE.dFechaControl = dFechaControls;
                }
                // Unlike the name and document loaders, this request sets no itinerary id.
                oItinerarioE.uIdPersona = uIdPersona_;
                oItinerarioE.sIdDependencia = sDependenciaDigita;
                oItinerarioE.sTipoMov = sTipoMovimiento;
                oItinerarioE.sIdPaisMov = sPaisMovimiento;
                oItinerarioE.sIdModuloDigita = sIdModuloDigita_Env;
                oItinerarioE.sIdViaTransporte = sIdViaTransporte_Env;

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
