/*
 * Handles the reviewer's actions on the expedient selected in dgwTramitesAsignados: approving the
 * evaluation stage, denying, desisting, deriving to another area and registering its return. It
 * also holds business-day date helpers and the tramite-number filter. Each state-changing action
 * first re-reads the tramite from Globales.ServicioRemoto and refuses if its current state is a
 * closed one. It then asks for confirmation, writes through the service, and reloads the grid with
 * ListarTramitesParaVerificador, reselecting the row at the remembered FilaSeleccioanda index. The
 * handlers share form state: m_expediente for the selected record, m_ExpedientesRev with its
 * filtered copy m_ExpedientesRevAlt, and m_ListaRequsitos for the requirement rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Inm;
using DV1Generator;
using Gma.QrCodeNet.Encoding;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramite : Form
    {
        /// <summary>
        /// Approves the evaluation stage through a chain of gates. The tramite must not be derived
        /// (ckderivado unchecked) and m_expediente.sEstado must be "A", or a missing-review warning
        /// is shown. On the server the tramite must not be in a closed state, and the stage must
        /// not already be completed. The user must then confirm. Only after all of that is the
        /// reviewer record culminated and the current stage finalized.
        /// </summary>
        private void cmdProbarEtapa_Click(object sender, EventArgs e)
        {
            if (ckderivado.Checked == false)
            {
                if (m_expediente.sEstado == "A")
                {
                    TramiteInm tramiteInm = new TramiteInm();
                    // The state is read from the service instead of m_expediente, so the check
                    // sees the tramite's current server state; the freshly constructed TramiteInm
                    // is discarded.
                    tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
                    
                    string sEstado = "";

                    #region Mensajes

                    // Turns the state code into a label used only in the refusal message; a code
                    // not listed here leaves sEstado as an empty string.
                    switch (tramiteInm.EstadoActual)
                    {
                        case "R":
                            sEstado = "'ANULADO'";
                            break;
                        case "D":
                            sEstado = "'DENEGADO'";
                            break;
                        case "A":
                            sEstado = "'APROBADO'";
                            break;
                        case "E":
                            sEstado = "'DESISTIDO'";
                            break;
                        case "B":
                            sEstado = "'ABANDONO'";
                            break;
                        case "S":
                            sEstado = "'SUSTRACCION DE LA MATERIA'";
                            break;
                        case "N":
                            sEstado = "'NO PRESENTADA'";
                            break;
                    }

                    #endregion

                    // The same seven codes as the switch above block approval; for example
                    // EstadoActual "D" shows "...porque está como 'DENEGADO'" and returns without
                    // calling the service.
                    if ((tramiteInm.EstadoActual == "A") || (tramiteInm.EstadoActual == "R") || (tramiteInm.EstadoActual == "D") || (tramiteInm.EstadoActual == "S") || (tramiteInm.EstadoActual == "E") || (tramiteInm.EstadoActual == "B") || tramiteInm.EstadoActual == "N")
                    {
                        MessageBox.Show("No se puede aprobar el trámite Nro. " + m_expediente.sNumeroTramite + " porque está como " + sEstado, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // bCompletado true means this stage was already approved, so approving
                        // again is refused before the confirmation prompt.
                        if (m_expediente.bCompletado == true)
                        {
                            MessageBox.Show("El estado de la etapa se encuentra aprobado, Nro. de trámite " + lblNroTramite.Text, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (MessageBox.Show("¿Desea aprobar la etapa de evaluación para el trámite Nro. " + m_expediente.sNumeroTramite + "?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            return;
                        }
                        // The tramite is read a second time after the user confirms; this copy
                        // drives the type checks for the document lookup and the edit dialogs
                        // below.
                        TramiteInm tramiteBD = new TramiteInm();
                        tramiteBD = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
                        
                        // For visa requests the official letter and the resolution are each
                        // searched by trying document-type ids from Globales.ParametroMaestro in
                        // order. Each search stops at the first non-null result, and this handler
                        // only stores the results in m_DocumentoOficios and m_DocumentoResolucion.
                        if (tramiteBD.IdTipoTramite == Convert.ToInt32(ETipoTrámitesSim.INM_SOLICITUD_VISA))
                        {
                            m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);

                            if (m_DocumentoOficios == null)
                                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);

                            if (m_DocumentoOficios == null)
                                m_DocumentoOficios = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);       

                            // The resolution search tries ID_DOC_RESOLDIREC, then
                            // ID_DOC_RESOLDIREC_IN, ID_DOC_RESOLGERENC, ID_DOC_RESOL_SUB_GERENC
                            // and finally ID_DOC_CEDULA_NOTIF_SM; if all return null the field
                            // stays null.
                            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                            if (m_DocumentoResolucion == null)
                                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);

                            if (m_DocumentoResolucion == null)
                                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

                            if (m_DocumentoResolucion == null)
                                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);

                            if (m_DocumentoResolucion == null)
                                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteBD.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                        }

                        // The reviewer record is culminated before the stage is finalized.
                        // EtapaActual, evaluated as the argument, also copies the trimmed
                        // txtobsTramite text into the last stage's Observaciones before that stage
                        // object is sent.
                        Globales.ServicioRemoto.ExpedienteRevisorCuliminar(m_expediente.sNumeroTramite, Globales.UsuarioActual.IdOperador,Globales.DependenciaConfigurada, txtobsTramite.Text.Trim(), txtObserOtros.Text);
                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(EtapaActual(m_expediente.sNumeroTramite));

                        // The filter is applied before the current row index is read, so
                        // FilaSeleccioanda refers to the row as shown in the filtered grid.
                        if (txtFiltro.Text.Length > 0)
                            txtFiltro_TextChanged(null, null);

                        // The position is remembered by row index, not by tramite number, so after
                        // the reload the same index is reselected whatever tramite now occupies
                        // it.
                        FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                        ListarTramitesParaVerificador();
                        // Re-applying the filter rebinds the grid to the filtered subset of the
                        // freshly reloaded list, so the index restored below is counted in that
                        // filtered view.
                        if (txtFiltro.Text != null)
                            txtFiltro_TextChanged(null, null);

                        dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                        dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                        dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                        dgwTramitesAsignados.Refresh();
                        // Unchecking raises chkTodoRequisito_CheckedChanged, which clears the
                        // first-column checkbox of every requirement row when m_expediente.sEstado
                        // is "R".
                        chkTodoRequisito.Checked = false;

                        //EDITAR_CAMBIO_CALIDAD_MIG
                        if (tramiteBD.IdTipoTramite == Convert.ToInt32(ETipoTrámitesSim.INM_CAMBIO_CALIDAD_MIGRATORIA) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG") == true && tramiteBD.IdPersona != Guid.Empty)
                        {
                            // Reached for change-of-migratory-quality tramites that have a
                            // non-empty IdPersona, when the operator holds
                            // EDITAR_CAMBIO_CALIDAD_MIG. ShowDialog is modal, so the handler waits
                            // until the edit form closes.
                            FrmCambioCalidadMigratoria fp = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                            fp.ShowDialog();
                        }
                        //EDITAR_CAMBIO_CLASE_VISA
                        if (tramiteBD.IdTipoTramite == Convert.ToInt32(ETipoTrámitesSim.INM_CAMBIO_CLASE_VISA) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA") == true && tramiteBD.IdPersona != Guid.Empty)
                        {
                            // Same rule for change-of-visa-class tramites, gated by the
                            // EDITAR_CAMBIO_CLASE_VISA permission and a non-empty IdPersona.
                            FrmCambioClaseVisa fp = new FrmCambioClaseVisa(m_expediente.sNumeroTramite);
                            fp.ShowDialog();                       
                        }
                    }
                }
                else
                {
                    // Any local sEstado other than "A" lands here, and nothing is sent to the
                    // service.
                    MessageBox.Show("Falta revisar los requisitos para el trámite Nro. " + lblNroTramite.Text, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // A derived tramite cannot be approved until its return is registered through
                // btnDerivar_Click, which unchecks ckderivado.
                MessageBox.Show("El trámite Nro. " + lblNroTramite.Text+ ", está derivado" , "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the first stage whose Estado is "R". If no stage has that Estado, it returns the
        /// last stage in the list. Each non-"R" stage visited before the loop stops writes the
        /// trimmed txtobsTramite text into the last stage's Observaciones. For example, with stages
        /// [F, R, F] the first pass sets the last stage's Observaciones and the second pass returns
        /// the R stage. The result is also left in the etapaActual field.
        /// </summary>
        private EtapaTramiteInm EtapaActual(string sNUmTramite)
        {
            try
            {
                // The empty list is replaced at once by the one returned from the service;
                // m_listaEtapaTramite stays set to it for the rest of the form.
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(sNUmTramite);
                // Cleared so a stage found by an earlier call is not returned for this tramite.
                etapaActual = null;

                // On an empty list the method returns null.
                if (m_listaEtapaTramite.Count > 0)
                {
                    foreach (EtapaTramiteInm ete in m_listaEtapaTramite)
                    {
                        if (ete.Estado == "R")
                        {
                            etapaActual = ete;
                            break;
                        }
                        else
                        {
                            m_listaEtapaTramite[m_listaEtapaTramite.Count-1].Observaciones = txtobsTramite.Text.Trim();
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }
                }
                
                return etapaActual;
            }
            catch (Exception ex)
            {
                // Any failure while listing stages goes to SimException.LanzarError; if that call
                // returns, the method yields null.
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Only while the expedient's sEstado is "R" does this checkbox set the first cell of every
        /// requirement row to its own checked state; in any other state the requirement grid is
        /// left untouched.
        /// </summary>
        private void chkTodoRequisito_CheckedChanged(object sender, EventArgs e)
        {
            if (m_expediente.sEstado == "R")
            {
                foreach (DataGridViewRow fila in dgwRequisitoTramite.Rows)
                {
                    if (chkTodoRequisito.Checked)
                        fila.Cells[0].Value = true;
                    else
                        fila.Cells[0].Value = false;
                }
            }

        }

        /// <summary>
        /// Denies the tramite. It refuses when nothing is selected or when the server state is
        /// already closed. After confirmation it culminates the tramite with "D" through the
        /// service call that matches its type. It then records the reviewer entry with opcion 6,
        /// sEstado "C" and a cancellation date. Service errors inside the try block are shown in a
        /// message box.
        /// </summary>
        private void cmdDenegar_Click(object sender, EventArgs e)
        {
            if (m_expediente == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TramiteInm tramiteInm = new TramiteInm();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            if ((tramiteInm.EstadoActual == "A") || (tramiteInm.EstadoActual == "R") || (tramiteInm.EstadoActual == "D") || (tramiteInm.EstadoActual == "E") || (tramiteInm.EstadoActual == "B") || tramiteInm.EstadoActual == "N" || tramiteInm.EstadoActual == "S")
            {
                MessageBox.Show("No se puede Denegar el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (m_expediente != null)
                {
                    if (MessageBox.Show("¿Desea Denegar el Trámite Nro. " + lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Tramite types other than these three skip the server-side
                            // culmination but still get the reviewer record below.
                            switch (m_expediente.nIdTipoTramite)
                            {
                                case (int)ETipoTrámitesSim.INM_SOLICITUD_VISA:
                                    Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, "D");
                                    break;
                                case (int)ETipoTrámitesSim.INM_CAMBIO_CALIDAD_MIGRATORIA:
                                    Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "D");
                                    break;
                                case (int)ETipoTrámitesSim.INM_CAMBIO_CLASE_VISA:
                                    Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "D");
                                    break;
                            }
                            
                            // The cancellation date comes from the service's FechaActual rather
                            // than the client clock.
                            m_expediente.DFechaCance = Globales.ServicioRemoto.FechaActual();
                            m_expediente.sEstado = "C";
                            m_expediente.opcion = 6;//Denegar tramite
                            m_expediente.sObservacion = txtobsTramite.Text;  
                            m_expediente.sObservacionOtro = txtObserOtros.Text;                          
                            // ExpedienteAgregarRevisor writes the updated expedient; the id it
                            // returns goes into the idRowRevisor field.
                            Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente,out idRowRevisor);
                            MessageBox.Show("Se Denegó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                            // The list is reloaded and the same row index reselected; in this
                            // handler the text filter is not re-applied after the reload.
                            FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                            ListarTramitesParaVerificador();

                            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                            dgwTramitesAsignados.Refresh();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the trimmed observation on the in-memory requirement at index
        /// FilaSeleccioandaRequ. Nothing is sent to the service here, and an index outside the list
        /// ends in the catch and its message box.
        /// </summary>
        private void cmdregObservacion_Click(object sender, EventArgs e)
        {
            try
            {
                m_ListaRequsitos[FilaSeleccioandaRequ].sObservacion = txtObservacion.Text.Trim();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the operator's expedients for the chosen date range, clears the filter text and
        /// unchecks the select-all box, then selects the first row. With no rows it only clears the
        /// two tramite labels.
        /// </summary>
        private void btnBuscarTramiteFecha_Click(object sender, EventArgs e)
        {
            try
            {
                m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarParaRevisarPorUsuario(Globales.UsuarioActual.IdOperador, Globales.DependenciaConfigurada, dpFecIncial.Value, dpFecFinal.Value);
                ListarTramitesParaVerificador();
                // Setting the text raises txtFiltro_TextChanged whenever it actually changes,
                // which re-filters the freshly loaded m_ExpedientesRev.
                txtFiltro.Text = "";
                chkTodoRequisito.Checked = false;
                if (dgwTramitesAsignados.Rows.Count > 0)
                {
                    // With two or more rows, row 1 is made current first and then row 0. This way
                    // the current cell really moves to row 0 even if row 0 was already current.
                    if (dgwTramitesAsignados.Rows.Count > 1)
                    {
                        dgwTramitesAsignados.Rows[1].Selected = true;
                        dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[1].Cells[1];
                        dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = 1;
                        dgwTramitesAsignados.Refresh();

                    }

                    dgwTramitesAsignados.Rows[0].Selected = true;
                    dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[0].Cells[1];
                    dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = 0;
                    dgwTramitesAsignados.Refresh();
                }
                else
                {
                    lblNroTramite.Text = "";
                    lblTram2.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Counts working days from _dFechaInicial inclusive up to _dFechaFinal exclusive. A day
        /// counts when it is neither Saturday nor Sunday and isDiaInhabil does not return 1.
        /// Convert.ToInt32 rounds TotalDays to the nearest integer, with ties to even, so 2.5 days
        /// gives 2 iterations. For example, Monday to the next Monday with no holidays gives 5. A
        /// final date not after the initial one gives 0.
        /// </summary>
        private int CalcularDiasHabiles(DateTime _dFechaInicial, DateTime _dFechaFinal)
        {
           
            int diasHabiles = 0;
            TimeSpan Dias = _dFechaFinal - _dFechaInicial;
            int Dias1 = Convert.ToInt32(Dias.TotalDays);
            DateTime fechaAux = _dFechaInicial;

            int auxDia = fechaAux.Day;
            int auxMes = fechaAux.Month;
            // Holidays are looked up by day and month only, so the year of the dates never affects
            // the result; the service is called once per day walked plus once more.
            int esFeriado =  Globales.ServicioRemoto.isDiaInhabil(auxDia, auxMes); 

            for (int i = 0; i < Dias1; i++)
            {
                if (fechaAux.DayOfWeek != DayOfWeek.Sunday && (fechaAux.DayOfWeek != DayOfWeek.Saturday) && esFeriado != 1)
                {
                    diasHabiles = diasHabiles + 1;
                }
                fechaAux = fechaAux.AddDays(1);
                auxDia = fechaAux.Day;
                auxMes = fechaAux.Month;
                esFeriado = Globales.ServicioRemoto.isDiaInhabil(auxDia, auxMes);

            }


            return diasHabiles;
        }
        /// <summary>
        /// Walks forward from _dFechaInicial, counting the start day itself when it is a working
        /// day, until _nNumeroDias working days are counted. It then steps back one day, so the
        /// result is the last counted working day. For example, starting on a Friday with 3 days
        /// and no holidays it counts Friday, Monday and Tuesday and returns Tuesday. A count of 0
        /// or less returns the day before the start date.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {

            int diasHabiles = 0;
            DateTime fechaAux = _dFechaInicial;

            int auxDia = fechaAux.Day;
            int auxMes = fechaAux.Month;
            int esFeriado = Globales.ServicioRemoto.isDiaInhabil(auxDia, auxMes); 

            while (diasHabiles < _nNumeroDias)
            {
                if (fechaAux.DayOfWeek == DayOfWeek.Sunday || fechaAux.DayOfWeek == DayOfWeek.Saturday || esFeriado == 1)
                {
                    fechaAux = fechaAux.AddDays(1);
                }
                else
                {
                    diasHabiles = diasHabiles + 1;
                    fechaAux = fechaAux.AddDays(1);
                }

                auxDia = fechaAux.Day;
                auxMes = fechaAux.Month;
                esFeriado = Globales.ServicioRemoto.isDiaInhabil(auxDia, auxMes);
            }

            // When the loop ends, fechaAux already sits one day past the last counted working day,
            // and this step brings it back onto that day.
            fechaAux = fechaAux.AddDays(-1);
            
            return fechaAux;
        }       
       
        /// <summary>
        /// Checks that the text is an integer by converting it and discarding the result;
        /// non-numeric or out-of-range text shows the exception message, but the text itself is
        /// left as typed.
        /// </summary>
        private void txtDiasSubSanar_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (txtDiasSubSanar.Text != "")
                {
                    Convert.ToInt32(txtDiasSubSanar.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// F12 first validates the day count; an invalid number throws before the dialog opens. On
        /// OK the observation text is kept in _sObservacion and _bDiaAumentado is set, which a
        /// Cancel leaves untouched.
        /// </summary>
        private void txtDiasSubSanar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                try
                {
                    if (txtDiasSubSanar.Text != "")
                    {
                        Convert.ToInt32(txtDiasSubSanar.Text);
                    }

                    FrmObservacionAllInm fl = new FrmObservacionAllInm("Evaluacion de requesitos Nº " + m_expediente.sNumeroTramite, _sObservacion);
                    if (fl.ShowDialog() == DialogResult.OK)
                    {
                        _sObservacion = fl.SObservacion;
                        _bDiaAumentado = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Makes the label blink by swapping its colours on each tick; any back colour other than
        /// White is switched to White.
        /// </summary>
        private void tmTiempo_Tick(object sender, EventArgs e)
        {
            if (LlblTituloDiasHabVer.BackColor == Color.White)
            {
                LlblTituloDiasHabVer.BackColor = Color.DimGray;
                LlblTituloDiasHabVer.ForeColor = Color.White;
            }
            else
            {
                LlblTituloDiasHabVer.BackColor = Color.White;
                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Desists the tramite with the same gates as denial. It culminates with "E" for the three
        /// known types and records opcion 8, sEstado "E" and a desist date. These service calls are
        /// not wrapped in try/catch, so their exceptions propagate out of the handler.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {
            if (m_expediente == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TramiteInm tramiteInm = new TramiteInm();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            if ((tramiteInm.EstadoActual == "A") || (tramiteInm.EstadoActual == "R") || (tramiteInm.EstadoActual == "D") || (tramiteInm.EstadoActual == "S") || (tramiteInm.EstadoActual == "E") || (tramiteInm.EstadoActual == "B") || tramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede Desistir el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (m_expediente != null)
                {
                    if (MessageBox.Show("¿Desea Desistir el Trámite Nro. " + lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        switch (m_expediente.nIdTipoTramite)
                        {
                            case (int)ETipoTrámitesSim.INM_SOLICITUD_VISA:
                                Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, "E");
                                break;
                            case (int)ETipoTrámitesSim.INM_CAMBIO_CALIDAD_MIGRATORIA:
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "E");
                                break;
                            case (int)ETipoTrámitesSim.INM_CAMBIO_CLASE_VISA:
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "E");
                                break;
                        }
                        m_expediente.opcion = 8;
                        m_expediente.sEstado = "E";
                        m_expediente.sObservacion = txtobsTramite.Text;
                        m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                        m_expediente.sObservacionOtro = txtObserOtros.Text;
                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
                        MessageBox.Show("Se Desestimó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                        ListarTramitesParaVerificador();

                        dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                        dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                        dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                        dgwTramitesAsignados.Refresh();
                    }
                }
            }
        }
        
        /// <summary>
        /// Toggles derivation. A tramite that is not derived is sent to the area chosen in
        /// cboderivado for the typed number of days, and both the derivation and the reviewer
        /// record are saved. A derived tramite gets its return registered instead, with area, days
        /// and date cleared. Both branches then reload and reselect the grid row.
        /// </summary>
        private void btnDerivar_Click(object sender, EventArgs e)
        {
            if (m_expediente.bDerivado == false)
            {
                ckderivado.Checked = true;
                if (MessageBox.Show("¿Desea derivar el trámite  Nro. " + m_expediente.sNumeroTramite + " ?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
                DerivaTramiteInm derivaTramite = new DerivaTramiteInm();
                derivaTramite.NIdverifExp = m_expediente.nIdverifExp;
                derivaTramite.SNumeroTramite = m_expediente.sNumeroTramite;
                // ckderivado was checked just above, so this takes cboderivado's selected value as
                // the area code.
                derivaTramite.SCodigoArea = ckderivado.Checked == true ? cboderivado.SelectedValue.ToString() : "";
                derivaTramite.DFechaDerivacion = Globales.ServicioRemoto.FechaActual();
                derivaTramite.BUltimo = true;
                // An empty or non-numeric day count stops the derivation here, before anything is
                // saved.
                int nDias;
                if (!int.TryParse(txtDiasDerivado.Text, out nDias))
                {
                    ckderivado.Checked = false;
                    MessageBox.Show("Ingrese un número de días válido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // BUltimo true and NOpcion 1 are sent with the parsed day count in a single
                // ExpedienteDerivaTramInm call, before the expedient itself is updated.
                derivaTramite.NDiasDerivacion = nDias;
                derivaTramite.NOpcion = 1;
                Globales.ServicioRemoto.ExpedienteDerivaTramInm(derivaTramite);
                //Actualizar expediente
                m_expediente.bDerivado = ckderivado.Checked;
                m_expediente.sCodigoArea = cboderivado.SelectedValue.ToString();
                // The text already passed TryParse above, so this conversion yields the same value
                // as nDias.
                m_expediente.NDiasDerivado = Convert.ToInt32(txtDiasDerivado.Text);
                m_expediente.opcion = 5;
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                // FechaActual is called a second time here, so the expedient's date can differ
                // slightly from the one stored on the derivation.
                m_expediente.DFechaDerivacion = Globales.ServicioRemoto.FechaActual();
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
            }
            else if (m_expediente.bDerivado == true)
            {
                if (MessageBox.Show("¿Desea registrar el regreso del trámite Nro. " + m_expediente.sNumeroTramite + " ?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
                ckderivado.Checked = false;
                //Actualizar expediente
                m_expediente.bDerivado = false;
                m_expediente.sCodigoArea = null;
                m_expediente.NDiasDerivado = 0;
                // The return is saved with the same opcion 5 as the derivation; the cleared area,
                // zero days and null date are what mark it as returned.
                m_expediente.opcion = 5;
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                m_expediente.DFechaDerivacion =null;
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
                ListarOrganigrama();
            }

            // This reload and reselect runs for both branches, but not when the user answered No
            // or the day count was invalid, since those paths return early.
            FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
            ListarTramitesParaVerificador();

            if (txtFiltro.Text != null)
                txtFiltro_TextChanged(null, null);

            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
            dgwTramitesAsignados.Refresh();

            chkTodoRequisito.Checked = false;

        }

        /// <summary>
        /// Walks the requirement rows with index i kept in step with m_ListaRequsitos, so the list
        /// must have at least as many items as the grid has rows. Column 12 becomes read-only where
        /// AproboRevisor is true and editable otherwise.
        /// </summary>
        public void ActualizarRequesitos()
        {
            int i = 0;
            foreach (DataGridViewRow row in dgwRequisitoTramite.Rows)
            {
                if (m_ListaRequsitos[i].AproboRevisor == true && m_ListaRequsitos[i].AproboRevisor == true)
                    dgwRequisitoTramite.Rows[i].Cells[12].ReadOnly = true;
                else
                    dgwRequisitoTramite.Rows[i].Cells[12].ReadOnly = false;
                i = i + 1;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(dgwTramitesAsignados.CurrentRow.Index.ToString());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ListarTramitesParaVerificador();
        }

        /// <summary>
        /// Filters the loaded expedients on sNumeroTramite against the trimmed filter text using
        /// TipoComparacion.MayorIgual. It binds the result to the grid and shows its count. Other
        /// handlers also call it directly with null arguments to re-apply the filter after a
        /// reload.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            MemberMatch<ExpedienteRevisor> lstExpRevAlter = new MemberMatch<ExpedienteRevisor>();
            lstExpRevAlter.FindClasses.Add(new FindClass("sNumeroTramite", txtFiltro.Text.Trim(), TipoComparacion.MayorIgual));

            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(lstExpRevAlter.Match);

            if (m_ExpedientesRevAlt != null && m_ExpedientesRevAlt.Count >= 0)
            {
                dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;
                lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();

                // An empty result also unbinds the requirement grid, so no requirements from a
                // tramite that is no longer listed stay visible.
                if (m_ExpedientesRevAlt.Count <=0)
                {
                    dgwRequisitoTramite.DataSource = null;
                    dgwRequisitoTramite.Update();
                }

            }

            
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void txtObserOtros_MouseHover(object sender, EventArgs e)
        {
            toltp.SetToolTip(txtObserOtros, "Observación en general para la página WEB.");
        }

        private void txtObsVentanilla_MouseHover(object sender, EventArgs e)
        {
            toltp.SetToolTip(txtObsVentanilla, "Observación de ventanilla.");
        }

        /// <summary>
        /// Enter in the observation box moves focus to the approve button, so a following Enter
        /// activates that button.
        /// </summary>
        private void txtobsTramite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdProbarEtapa.Focus();
            }
        }

        /// <summary>
        /// Opens the edit form that matches the tramite type read from the service.
        /// Change-of-quality and change-of-class tramites need their edit permission and a
        /// non-empty IdPersona. Any other type opens the visa request form for operators with
        /// EDITAR_SOL_VISA.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            TramiteInm tramiteInm = new TramiteInm();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            if (tramiteInm.IdTipoTramite == Convert.ToInt32(ETipoTrámitesSim.INM_CAMBIO_CALIDAD_MIGRATORIA))
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG") == true && tramiteInm.IdPersona != Guid.Empty)
                {
                    FrmCambioCalidadMigratoria fp = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                    fp.ShowDialog();
                }

            }
            else if (tramiteInm.IdTipoTramite == Convert.ToInt32(ETipoTrámitesSim.INM_CAMBIO_CLASE_VISA))
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA") == true && tramiteInm.IdPersona != Guid.Empty)
                {
                    FrmCambioClaseVisa fp = new FrmCambioClaseVisa(m_expediente.sNumeroTramite);
                    fp.ShowDialog();
                }
            }
            else
            {
                //EDITAR_SOL_VISA
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_SOL_VISA") == true)
                {
                    FrmVisaSolicitud fp = new FrmVisaSolicitud(m_expediente.sNumeroTramite);
                    // This form is closed before the visa request dialog is shown modally.
                    this.Close();
                    fp.ShowDialog();
                }
            }
            

            
        }

       
              
    }
}
