/*
 * Drives a screen that lists immigration procedures (trámites) for a date range and manages the
 * people and operators tied to each one. The mode letter in m_tipo is shared by every handler and
 * decides which loading, processing, printing and select-all branch runs. Each mode control
 * handler clears the screen and reloads. Entering a procedure row stores it in sTramite and loads
 * its people. The menu handlers then add or remove people after ownership and visa checks, and can
 * push the remitter name to the wssige service. Operator assignment either edits grid cells only
 * or, on the single-procedure path, sends the procedure through TramiteInmEnviar and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Torbeto.Sim.Negocio;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Comun.wssige;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmListaSecretaria : Form 
    {
        /// <summary>
        /// Mode letter read by every handler. ctlRecepcionar sets "R", ctlAsociar "A",
        /// ctlDistribuir "D" and ctlTodos "T". It starts as "T", so the first load and the filter
        /// logic run as if ctlTodos were chosen.
        /// </summary>
        private String m_tipo = "T";
        /// <summary>
        /// Field initializers run before the constructor body, so the remote date is fetched once
        /// when the form is created. The form uses the server's date, not the local clock, and the
        /// value is never refreshed while the form stays open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();

        public FrmListaSecretaria()
        {
            InitializeComponent();
        }

        #region Eventos
        
        /// <summary>
        /// The dates are set before LLenarMaestro and CargarTramites run, so the first load already
        /// sees the default range. The type combo starts disabled, which matches the filter
        /// checkbox's inverse toggle in ctlFiltrar_Click.
        /// </summary>
        private void FrmListaSecretaria_Load(object sender, EventArgs e)
        {
            // Date drops the time part, so start and end are both midnight of the server day: a
            // one-day range.
            ctlFecIni.Value = m_fechaActual.Date;
            ctlFecFin.Value = ctlFecIni.Value;
            ctlTipoTramite.Enabled = false;
            
            LLenarMaestro();
            CargarTramites();
        }

        /// <summary>
        /// Only modes "R" and "D" have a processing routine. In "A" or "T", result stays false, so
        /// nothing is processed, printing is not offered and the list is not reloaded.
        /// </summary>
        private void cmdProcesar_Click(object sender, EventArgs e)
        {
            Boolean result = false;
            if (m_tipo.Equals("R") || m_tipo.Equals("D"))
            {
                result = (m_tipo.Equals("R") ? ProcesarRecibir() : ProcesarDistribuir());
            }
            // The print offer comes before CargarTramites reloads the list. Printing goes through
            // the same dispatch as the print button, so it picks the routine from the current
            // mode.
            if (result)
            {
                if (System.Windows.Forms.MessageBox.Show("Desea imprimir los Tramites Procesados?", "Mensaje:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.cmdImprimir_Click(sender, e);
                }
                CargarTramites();
            }
        }

        /// <summary>
        /// Picks the print routine by mode letter. Modes "A" and "T" fall to default and print
        /// nothing. Both the button and the post-processing prompt in cmdProcesar_Click reach this
        /// method.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            switch (m_tipo)
            {
                case "R": ImprimirRecibir(); break;
                case "D": ImprimirTramiteDistribuido(); break;
                default:
                    break;
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ctlFiltrar_Click(object sender, EventArgs e)
        {
            // The type combo is enabled exactly when the filter checkbox is unchecked, so checking
            // the filter disables type filtering.
            ctlTipoTramite.Enabled = (ctlFiltrar.Checked ? false : true);
            // Only the mix of a disabled type combo and mode "T" uses CargarTodos. Every other
            // mix, including a filter check in "R", "A" or "D" mode, reloads through
            // CargarTramites.
            if (!ctlTipoTramite.Enabled && m_tipo.Equals("T"))
            {
                CargarTodos();
            }
            else
                CargarTramites();
        }

        private void ctlRecepcionar_Click(object sender, EventArgs e)
        {
            // Clearing happens before the Checked test. A click that leaves the control unchecked
            // still empties the screen, but m_tipo keeps its old value and no reload runs. The
            // other three mode handlers follow the same pattern.
            LimpiarObjetos();
            if (ctlRecepcionar.Checked)
            {
                m_tipo = "R";
                CargarTramites();
            }
        }

        private void ctlAsociar_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();
            if (ctlAsociar.Checked)
            {
                m_tipo = "A";
                CargarTramites();
            }
        }

        private void ctlDistribuir_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();
            if (ctlDistribuir.Checked)
            {
                m_tipo = "D";
                CargarTramites();
            }
        }

        private void ctlTodos_Click(object sender, EventArgs e)
        {
            LimpiarObjetos();
            if (ctlTodos.Checked)
            {
                m_tipo = "T";
                CargarTramites();
            }
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
        }

        private void verLosDatosDeLaPersonaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a current person row. The bound item is cast to Persona, and a null item opens
            // nothing.
            if (ctlTablaPersona.Rows.Count > 0 && ctlTablaPersona.CurrentRow != null)
            {
                Persona beneficiario = (Persona)this.ctlTablaPersona.CurrentRow.DataBoundItem;
                if (beneficiario != null)
                {
                    FrmExtranjero frmExtranjero = new FrmExtranjero(beneficiario, EstadosForm.Explorar);
                    // The consultation audit entry is written with the person's id and the trimmed
                    // form title before the detail form opens, so it is recorded even if the
                    // dialog is closed at once.
                    AuditoriaConsultaData.registrarAuditoriaConsulta(beneficiario.IdPersona, "", this.Text.Trim(), "PE", "");
                    frmExtranjero.ShowDialog(this);
                }
            }
        }
        #endregion

        #region Método Privados

        private void ctlTablaTramites_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row reloads people only when the row index, as a string, differs from the
            // grid's Tag. A Tag holding "3" skips the reload for row 3 and for no other row.
            if (ctlTablaTramites.Rows.Count>0 && ctlTablaTramites.Rows[e.RowIndex] != null)
            {
                if (!e.RowIndex.ToString().Equals(ctlTablaTramites.Tag))
                {
                    // sTramite keeps the entered procedure. CargarPersonasxTramite uses it here,
                    // and the add and remove handlers reset it before they reload.
                    sTramite = (TramiteInm)this.ctlTablaTramites.Rows[e.RowIndex].DataBoundItem;
                    CargarPersonasxTramite(sTramite);
                }
            }
        }

        private void ctlTablaTramites_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ctlTablaTramites_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to clicks in the operator column, and does nothing if the grid has no
            // rows.
            if (e.ColumnIndex == ctlTablaTramites.Columns["OperadorColumn"].Index)
            {
                if (ctlTablaTramites.RowCount == 0)
                    return;

                bool asignar = false;
                // An empty IdOperadorColumn cell means no operator yet, so assignment proceeds
                // without asking. A filled cell asks first, and answering No leaves the row as it
                // is.
                if (ctlTablaTramites.CurrentRow.Cells["IdOperadorColumn"].Value == null)
                    asignar = true;
                else if (MessageBox.Show("Desea volver a asignar un Operador?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    asignar = true;
                else
                    asignar = false;

                if (asignar)
                {
                    // The operator list holds the users of the immigration area (master parameter
                    // ID_AREA_INMIGRACION) in the configured dependency, shown with login and name
                    // columns.
                    FrmListaSmall<Usuario> frmOperador = new FrmListaSmall<Usuario>(Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"],Globales.DependenciaConfigurada), "Usuarios");
                    frmOperador.BrowseColumns.Add(new BrowseColumnClass("Login", "Código", 80, 0));
                    frmOperador.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 150, 1));
                    if (frmOperador.ShowDialog() == DialogResult.OK)
                    {
                        Usuario operadorSel = frmOperador.Result;
                        // Only the grid cells are updated here.
                        ctlTablaTramites.CurrentRow.Cells["IdOperadorColumn"].Value = operadorSel.IdOperador.ToString();
                        ctlTablaTramites.CurrentRow.Cells["OperadorColumn"].Value = operadorSel.Nombre;
                    }
                }
            }
        }

        private void chkSeleccionar_Click(object sender, EventArgs e)
        {
            int seleccionado;

            // The checkbox state becomes an integer 1 or 0. asignarAToolStripMenuItem_Click later
            // tests the selection cells with Equals(1), which matches a boxed int.
            if (chkSeleccionar.Checked)
                seleccionado = 1;
            else
                seleccionado = 0;

            // Mode "R" marks the expedient grid and mode "D" the procedure grid. In "A" and "T",
            // checking the box changes no cell.
            if (m_tipo == "R")
            {
                for (int i = 0; i < ctlTablaExpedientes.RowCount; i++)
                {
                    ctlTablaExpedientes.Rows[i].Cells["colSeleccionado"].Value = seleccionado;
                }
            }
            else if (m_tipo == "D")
            {
                for (int i = 0; i < ctlTablaTramites.RowCount; i++)
                {
                    ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value = seleccionado;
                }
            }
        }

        private void ctlTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of procedure type reloads with the current mode and dates.
            CargarTramites();                            
        }

        private void ctlFecFin_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ctlFecIni_Enter(object sender, EventArgs e)
        {

        }

        private void ctlTablaExpedientes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void ctlTablaTramites_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void ctlAsociar_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ctlFecIni_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for each batch of rows the grid adds, for example after a rebind. e.RowIndex is the
        /// first new row, and e.RowCount says how many follow.
        /// </summary>
        private void ctlTablaTramites_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int idUsrActual = 0;

            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow r = ctlTablaTramites.Rows[e.RowIndex + i];

                // Each row's current user id is turned into a display name through one remote call
                // per row, so binding 40 procedures makes 40 calls.
                idUsrActual = ((TramiteInm)r.DataBoundItem).IdUsrActual;
                string nombre = Globales.ServicioRemoto.UsuarioObtenerNombre(idUsrActual);
                r.Cells["operador"].Value = nombre;
                // The selection cell is reset to integer 0 for each new row, so a fresh load
                // starts with nothing selected for multiple assignment.
                r.Cells["SeleccionColumn"].Value = 0;
            }
        }

        private void agregarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adding a person needs a current procedure row. The current user must also be the
            // operator holding it (IdUsrActual equal to the current IdOperador); otherwise a
            // warning stops the add.
            if (ctlTablaTramites.RowCount < 1 || ctlTablaTramites.CurrentRow == null)
                return;
            if (((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("No puede Asociar a Ninguna persona, el expediente se encuentra recepcionado por otro operador", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Procedure types 43 and 31 are refused here with an information message and never
            // reach the person picker.
            if (((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdTipoTramite == 43 || ((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdTipoTramite == 31)
            {
                MessageBox.Show("Este Tipo de Tramite asocia a la persona al momento de asociar el numero de expediente de visa", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The type record is read to learn whether the procedure is collective. A
            // non-collective type refuses a second person once the person grid shows exactly one
            // row.
            TipoTramite tipotramite = Globales.ServicioRemoto.TipoTramiteLeer(((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdTipoTramite);
            
            if ( !tipotramite.Colectivo && ctlTablaPersona.RowCount == 1 )
            {
                MessageBox.Show("No puede agregar mas beneficiarios, este tramite solo permite uno");             
                return; 
            }

            // The search form opens in selection mode. The rest runs only when it closes with OK
            // and has a selected person.
            FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Seleccionar);
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK && frm.Resultado != null)
            {
                List<Persona> persona = new List<Persona>();
                List<Visa> listVisa = new List<Visa>();
                // The person's visas are fetched against the server's current date. Their count
                // drives the type-specific checks that follow.
                listVisa = Globales.ServicioRemoto.ListarVisaporPersonaxFechaVencimiento(frm.Resultado.IdPersona, Globales.ServicioRemoto.FechaActual());

                // For type 55, any visa found stops the add before any list is built or saved.
                if (((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdTipoTramite == 55 
                    & listVisa.Count > 0) //Cesanti Extranjeros
                {
                    MessageBox.Show("Persona seleccionada cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // For the types that test visas, an empty visa list only shows an information
                    // message. No case returns, so the association below still runs. For 58 and
                    // 59, a person whose IdCalidad is 41 gets no message. Cases 60 to 66 and
                    // default do nothing.
                    switch (((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdTipoTramite)
                    {
                        case 58: //Reenganche UNICO
                            if ((listVisa.Count == 0) && frm.Resultado.IdCalidad!= 41) /*EXTRANJERO*/
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 59: //Reenganche Colectivo
                            if ((listVisa.Count == 0) && frm.Resultado.IdCalidad != 41) /*EXTRANJERO*/
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 67: //Exoneracion de Multa por R.M. Art.36 de D.S. 001-2016-IN
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 57:
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 36: //Cambio de Foto
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 62: //Actualizacion de Datos
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 64: //Reprogramacion 
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 39: //Cesion de Posicion
                            if (listVisa.Count == 0)
                            {
                                MessageBox.Show("Persona seleccionada no cuenta con visa vigente a la fecha", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case 60: //Repo. Personal X Multa
                            break;
                        case 61: //Multa Por Exceso de Permanencia
                            break;
                        case 63: //Autorizacion de Regreso
                            break;
                        case 65: //Carnet de extranjeria a Ext residente por matrimonio
                            break;
                        case 66: //Permiso de salida
                            break;
                        default:
                            break;
                    }
                }

                // AsociarPersonaTramite receives the whole set: every person already in the grid,
                // in grid order, plus the new one appended last. With two people shown, the list
                // has three entries and the new person is at index 2. With an empty grid, it holds
                // only the new person.
                if (ctlTablaPersona.RowCount == 0)
                {
                    persona.Add(frm.Resultado);
                }
                else
                {
                    for (int i = 0; i < ctlTablaPersona.RowCount; i++)
                    {
                        persona.Add((Persona)this.ctlTablaPersona.Rows[i].DataBoundItem);
                    }
                    persona.Add(frm.Resultado);
                }

                sTramite = (TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem;
                // Only a successful association reloads the people and tries the external sync.
                // The sync runs only when the parameter SIGETRAMITE reads "1".
                if (AsociarPersonaTramite((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem, persona))
                {
                    CargarPersonasxTramite(sTramite);
                    try{
                         if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1"){
                               // The stage id comes from the parameter ID_ETAPA_ASOC_BENEF. A
                               // non-numeric value makes Convert.ToInt32 throw, which is caught
                               // below.
                               int idRutaMov = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_ETAPA_ASOC_BENEF"));
                               m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(sTramite.NumeroTramite,idRutaMov);
                               
                               // An IdRutaSige of 0 means no route was found for this procedure
                               // number and stage. Only a console line is written and the web
                               // service is not called.
                               if (m_tramiteSige.IdRutaSige == 0)
                               {
                                    Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                               }
                               else
                               {
                                    wssige wsCargaReq = new wssige();
                                    // The remitter is built from persona[0], the first entry of
                                    // the list: the first grid row, or the new person only when
                                    // the grid was empty. The form is paternal and maternal
                                    // surname, a comma, then given name, for example "PEREZ LOPEZ,
                                    // JUAN".
                                    string net= persona[0].ApellidoPaterno + " "+ persona[0].ApellidoMaterno + ", " +persona[0].Nombre;
                                    actualizarRemitente req = new actualizarRemitente();

                                    req.nroexpediente = sTramite.NumeroTramite;
                                    req.remitente = net;
                                    actualizarRemitenteResponse CargarRpt = wsCargaReq.actualizarRemitente(req);

                                    System.Console.WriteLine(" filas afectadas : " + CargarRpt);
                                    System.Console.WriteLine("1.0 [REQUEST] " + wsCargaReq.Url);
                               }
                         }
                    }catch (Exception ex ){
                     // Any failure in the sync step is written to the console and swallowed. The
                     // association already done is kept, and the user sees no error.
                     Console.WriteLine("Exception atrapada....{0}", ex);
                    }
                }
            }
        }

        private void eliminarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removal needs a current person. The ownership check uses the procedure grid's
            // current row, as in the add handler.
            if (ctlTablaPersona.RowCount < 1 || ctlTablaPersona.CurrentRow == null)
            {
                MessageBox.Show("No existe ninguna persona en la lista para eliminar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("No puede Asociar a Ninguna persona, el expediente se enuentra recepcionado por otro operador", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("¿Desea borrar el registro seleccionado?", "Atención:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2))
            {
                // The delete is keyed by procedure number and person id, both read before the
                // call. After success, the person grid reloads through sTramite.
                Guid idPersona = ((Persona)this.ctlTablaPersona.CurrentRow.DataBoundItem).IdPersona;
                string numTramite = ((Tramite)(TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).NumeroTramite;

                sTramite = (TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem;
                if (EliminarPersonaTramite(numTramite, idPersona))
                {
                    CargarPersonasxTramite(sTramite);
                }
            }
        }

        private void asignarAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctlTablaTramites.RowCount == 0)
                return;
            TramiteInm tramite = (TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem;
            string estado = ((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).EstadoActual;
            // The area is trimmed before comparison, so padding in IdAreaActual does not block a
            // match with the ID_AREA_INMIGRACION master parameter.
            string area = ((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdAreaActual.Trim();
            if (area != Globales.ParametroMaestro["ID_AREA_INMIGRACION"])
            {
                MessageBox.Show("No se Puede Reasignar un Trámite que se encuentra fuera del area de Inmigración", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else
            {
                // State "P" and any letter not listed here pass. Each listed state shows its
                // reason and stops.
                switch (estado)
                {
                    case "P":
                        break;
                    case "A":
                        MessageBox.Show("No se Puede Reasignar un Trámite Aprobado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "D":
                        MessageBox.Show("No se Puede Reasignar un Trámite Denegado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "E":
                        MessageBox.Show("No se Puede Reasignar un Trámite Desistido", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "R":
                        MessageBox.Show("No se Puede Reasignar un Trámite Anulado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "B":
                        MessageBox.Show("No se Puede Reasignar un Trámite como Abandono", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "N":
                        MessageBox.Show("No se Puede Reasignar un Trámite como No Presentada", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    default:
                        break;
                }
            }
            // The two branches depend on the controls' Checked state, not on m_tipo. With
            // ctlTodos, the single reassignment handler runs; it checks area and state again and
            // sends to the server. With ctlDistribuir, operators are written to the grid only.
            if (ctlTodos.Checked)
                asigancionMultipleToolStripMenuItem_Click(asigancionMultipleToolStripMenuItem, new EventArgs());
            if (ctlDistribuir.Checked && MessageBox.Show("Desea asignar un Operador a los tramites seleccionados?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FrmListaSmall<Usuario> frmOperador = new FrmListaSmall<Usuario>(Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(
                                                                                     Globales.ParametroMaestro["ID_AREA_INMIGRACION"], 
                                                                                     Globales.DependenciaConfigurada), "Usuarios");
                frmOperador.BrowseColumns.Add(new BrowseColumnClass("Login", "Código", 80, 0));
                frmOperador.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 150, 1));

                // If the picker is cancelled, no row is assigned.
                Usuario operadorSel = new Usuario();
                // A fresh Usuario is created first, but cancelling the picker returns before any
                // row is touched.
                if (frmOperador.ShowDialog() != DialogResult.OK)
                    return;
                operadorSel = frmOperador.Result;

                // Every row is scanned. A row counts as selected when its selection cell holds
                // integer 1 or the string "1". A null cell, or the 0 set on load, skips the row.
                for (int i = 0; i < ctlTablaTramites.Rows.Count; i++)
                {
                    if(ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value !=null)
                    {
                        if(ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals(1) ||
                            ctlTablaTramites.Rows[i].Cells["SeleccionColumn"].Value.Equals("1"))
                        {                            
                            TramiteInm tram = (TramiteInm)ctlTablaTramites.Rows[i].DataBoundItem;
                            bool asignar = false;
                            // Rows that already have an operator ask one at a time, so five
                            // selected rows that are already assigned can raise five prompts.
                            // Empty rows are assigned silently.
                            if (ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value == null)
                                asignar = true;
                            else if (MessageBox.Show("El Tramite " + tram.NumeroTramite + " de " + tram.DescTipoTramite + " se encuentra asignado, desea volver a asignarlo ", 
                                     "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                asignar = true;
                            else
                                asignar = false;
                            if (asignar)
                            {
                                ctlTablaTramites.Rows[i].Cells["IdOperadorColumn"].Value = operadorSel.IdOperador.ToString();
                                ctlTablaTramites.Rows[i].Cells["OperadorColumn"].Value = operadorSel.Nombre;                                        
                            }
                        }
                    }
                }
            }
        }

        private void historialAsignacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // History is shown for the current procedure row. An empty grid opens nothing.
            if (ctlTablaTramites.RowCount == 0)
                return;
            FrmHistorialAsignacion consulta = new FrmHistorialAsignacion((TramiteInm)ctlTablaTramites.CurrentRow.DataBoundItem);
            consulta.ShowDialog();
        }

        private void asigancionMultipleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ctlTablaTramites.RowCount == 0)
                return;
            // asignar is true only when the operator cell is empty. It picks the question's
            // wording (assign or reassign) and whether an observation is asked for. A filled cell
            // does not block reassignment.
            bool asignar = false;
            if (ctlTablaTramites.CurrentRow.Cells["IdOperadorColumn"].Value == null)
                asignar = true;
            TramiteInm tramite = (TramiteInm)ctlTablaTramites.CurrentRow.DataBoundItem;
            string estado = ((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).EstadoActual;
            string area = ((TramiteInm)this.ctlTablaTramites.CurrentRow.DataBoundItem).IdAreaActual.Trim();
            if (area != Globales.ParametroMaestro["ID_AREA_INMIGRACION"])
            {
                MessageBox.Show("No se Puede Reasignar un Trámite que se encuentra fuera del area de Inmigración", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else
            {
                switch (estado)
                {
                    case "P":
                        break;
                    case "A":
                        MessageBox.Show("No se Puede Reasignar un Trámite Aprobado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "D":
                        MessageBox.Show("No se Puede Reasignar un Trámite Denegado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "E":
                        MessageBox.Show("No se Puede Reasignar un Trámite Desistido", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "R":
                        MessageBox.Show("No se Puede Reasignar un Trámite Anulado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "B":
                        MessageBox.Show("No se Puede Reasignar un Trámite como Abandono", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    case "N":
                        MessageBox.Show("No se Puede Reasignar un Trámite como No Presentada", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    default:
                        break;
                }
            }            

            if (MessageBox.Show(asignar ? "¿ Desea Asignar el Expediente ?" : "¿ Desea Reasignar el Expediente ?", "Confirmación:",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FrmListaSmall<Usuario> areaInmigracion = new FrmListaSmall<Usuario>(Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(
                                                                                     Globales.ParametroMaestro["ID_AREA_INMIGRACION"], 
                                                                                     Globales.DependenciaConfigurada), "Usuarios");
                areaInmigracion.BrowseColumns.Add(new BrowseColumnClass("Login", "Código", 80, 0));
                areaInmigracion.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 150, 1));

                
                if (areaInmigracion.ShowDialog() == DialogResult.OK)
                {
                    String observacion = null;
                    // An observation is asked for only when the state is "P" and there is no
                    // operator yet. Cancelling that dialog, or any other path, sends null.
                    if (estado == "P")
                    {
                        if (asignar)
                        {
                            FrmSolicitaReferencia frmObservacion = new FrmSolicitaReferencia();
                            frmObservacion.ShowDialog(this);
                            if (frmObservacion.DialogResult == DialogResult.OK)
                                observacion = frmObservacion.Resultado;
                        }

                    }
                    // TramiteInmEnviar takes a list, but only the current procedure is placed in
                    // it. The reason id is parsed from the parameter ID_MOT_REASIGNARTRAM, and a
                    // non-numeric value throws before the send.
                    List<TramiteInm> tramites = new List<TramiteInm>();
                    tramites.Add(tramite);

                    int idUsuario = areaInmigracion.Result.IdOperador;
                    Globales.ServicioRemoto.TramiteInmEnviar(tramites,
                                                              Globales.DependenciaConfigurada,
                                                              Globales.ParametroMaestro["ID_AREA_INMIGRACION"],
                                                              idUsuario,
                                                              Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_MOT_REASIGNARTRAM")),
                                                              observacion);

                    // The picker is disposed after its Result has been read. The list then reloads
                    // through CargarTodos, whatever mode or filter is active.
                    areaInmigracion.Dispose();
                    CargarTodos();
                }
            }
        }
        #endregion


    }
}
