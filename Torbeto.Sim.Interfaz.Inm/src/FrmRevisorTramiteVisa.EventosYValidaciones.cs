/*
 * Backs the revisor's screen for immigration trámites. It locates an expediente through the search
 * dialog and loads it into the grid, records observations, and closes a trámite as 'Abandono' or
 * 'No Presentada'. It also gates creation of the notification cédula behind a chain of state,
 * stage, Interpol and background checks. The handlers share form state: m_expediente (the selected
 * revisor record), idRowRevisor (filled by each ExpedienteAgregarRevisor call), obj_person and
 * etapaActual. ValidarRequAntecePenlaes writes bAntecedentePenal and nIdRequisitoInvalido, which
 * btnCedulaNot_Click then passes to FrmCedulaNotificacion along with nIdEstadoCertiAntePenal.
 * After a write, the grid is reloaded through ListarTramitesParaVerificador and the selection is
 * put back at the same row index.
 */
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Data.Common;

using System.Drawing.Drawing2D;
using static Torbeto.Sim.Interfaz.Inm.Enums;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramiteVisa : Form
    {
       
        #region "Eventos"

        /// <summary>
        /// Runs only when the search dialog closes with OK. The chosen trámite must have one of the
        /// five type ids tested below. Then the remote service is asked for the current operator's
        /// revisor expedientes that match that trámite number.
        /// </summary>
        private void btnBuscarExpedinte_Click(object sender, System.EventArgs e)
        {
            Comun.FrmTramiteBuscar F = new Comun.FrmTramiteBuscar();
            F.ShowDialog();

            if (F.DialogResult == DialogResult.OK)
            {
                // The text filter is emptied before the list is replaced by the searched trámite.
                this.txtFiltro.Text = "";

                // ResultadoTramite is cast directly, so the dialog must hand back a Tramite
                // whenever it returns OK.
                Tramite objTramite = (Tramite)F.ResultadoTramite;

                if (objTramite.IdTipoTramite == 58 || objTramite.IdTipoTramite == 56 || objTramite.IdTipoTramite == 55 || objTramite.IdTipoTramite == 59 || objTramite.IdTipoTramite == 57)

                {

                    // m_ExpedientesRev is overwritten with the result for this single trámite
                    // number. The grid is reloaded only when that result has rows; an empty result
                    // leaves the grid as it was and shows the "not distributed" message.
                    this.m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarPorExpedienteRevisor(Globales.UsuarioActual.IdOperador, objTramite.NumeroTramite);

                    if (m_ExpedientesRev.Count > 0)
                    {
                        this.ListarTramitesParaVerificador();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("El expediente no está Distribuido.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("El expediente no es un trámite de Cambio de Calidad Migratoria, Solicitud de Visa ó Cambio de Clase de Visa", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


            }

           
        }

        private void btnEstadisticasR_Click(object sender, EventArgs e)
        {
            ReportesForm.FrmEstadisticaEvaluadores F = new ReportesForm.FrmEstadisticaEvaluadores();
            F.ShowDialog();
        }

        /// <summary>
        /// Saves the free-text observation for the selected trámite. The text box must not be
        /// empty. The trámite's state is read fresh from the remote service instead of being taken
        /// from m_expediente, so a trámite closed by someone else since the grid was loaded is
        /// still refused.
        /// </summary>
        private void btnGrabObserWeb_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(this.txtObserOtros.Text.ToString()))
            {
                System.Windows.Forms.MessageBox.Show("Debe registrar una observación para el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TramiteInm objTramiteInm = new TramiteInm();
            objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            // sEstado stays empty for any code the switch does not map, such as "P". It only feeds
            // the refusal message, which is shown just for the six mapped codes.
            string sEstado = "";
            switch (objTramiteInm.EstadoActual)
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
                case "N":
                    sEstado = "'NO PRESENTADA'";
                    break;
            }

            // These six codes are the closed states that block any further write. The abandon and
            // no-presented handlers test the same set.
            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R"
              || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "E"
              || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar las observaciones en el trámite Nro. " + m_expediente.sNumeroTramite + " porque está como " + sEstado, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only opcion and sObservacionOtro are changed before the write. The other fields of
            // m_expediente are sent as they are. The out argument refreshes idRowRevisor with
            // whatever the service returns.
            m_expediente.opcion = (int)Enums.OpcionesExpRev.GRABAR_OBSERVACIONES;
            m_expediente.sObservacionOtro = this.txtObserOtros.Text;

            Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out this.idRowRevisor);

            System.Windows.Forms.MessageBox.Show("Observación Registrada", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Marks the selected trámite as 'Abandono'. The sequence is: require a selection, re-read
        /// the state, refuse if it is closed, ask for confirmation, culminate the trámite by type,
        /// record the revisor row with state "B", then reload the grid.
        /// </summary>
        private void cmdAbandonar_Click(object sender, EventArgs e)
        {
            if (m_expediente == null)
            {
                System.Windows.Forms.MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TramiteInm objTramiteInm = new TramiteInm();
            objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R"
                || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "E"
                || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar como 'Abandono' el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (m_expediente != null)
            {
                if (System.Windows.Forms.MessageBox.Show("¿Desea registrar como 'Abandono' el Trámite Nro. " + this.lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // Only three type ids have a culmination call, and CambioCalidadMigratoria and
                // RegistrarCalidadMigratoria both go through TramiteInmCulminarCCM. Any other type
                // skips culmination and still gets the revisor row recorded below.
                switch (m_expediente.nIdTipoTramite)
                {
                    case (int)TiposTramite.SolicitudVisa:

                        Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.ABANDONO);
                        break;

                    case (int)TiposTramite.CambioCalidadMigratoria:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.ABANDONO);
                        break;

                    case (int)TiposTramite.RegistrarCalidadMigratoria:

                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.ABANDONO);
                        break;
                }


                // The revisor row carries the ABANDONO option, state "B", both observation boxes
                // and the server's current date. All of these are sent in one
                // ExpedienteAgregarRevisor call.
                m_expediente.opcion = (int)Enums.OpcionesExpRev.ABANDONO;

                m_expediente.sEstado = "B"; //LO REGISTRA COMO ABANDONO

                m_expediente.sObservacion = this.txtobsTramite.Text;

                // The date is taken from the remote service's FechaActual rather than the local
                // clock, so it follows the server's time.
                m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                m_expediente.sObservacionOtro = this.txtObserOtros.Text;

                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out this.idRowRevisor);

                System.Windows.Forms.MessageBox.Show("Se registró como 'Abandono' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The row index is captured before the reload because
                // ListarTramitesParaVerificador rebinds the grid. Selection is restored by
                // position, not by trámite number, so it lands on whatever row now occupies that
                // index.
                this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;

                this.ListarTramitesParaVerificador();

                this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;

                // Setting CurrentCell to column 1 of the saved row also moves the grid's current
                // row there. The scroll index then brings that row to the top of the visible area.
                this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];

                this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;

                this.dgwTramitesAsignados.Refresh();
            }
        }

        /// <summary>
        /// Follows the same steps as cmdAbandonar_Click, but uses the NOPRESENTADA state for
        /// culmination, the NO_PRESENTADA option and revisor state "N". Its confirmation text warns
        /// about the payments before anything is written.
        /// </summary>
        private void cmdNoPresentada_Click(object sender, EventArgs e)
        {

            if (m_expediente == null)
            {
                System.Windows.Forms.MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TramiteInm objTramiteInm = new TramiteInm();
            objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R"
                || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "E"
                || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar como 'No Presentada' el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (m_expediente != null)
            {
                if (System.Windows.Forms.MessageBox.Show("¿Desea registrar como 'No Presentada' el Trámite Nro. " + this.lblNroTramite.Text + " ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // As in the abandon handler, only the three listed types are culminated. Other
                // types still get the revisor row below.
                switch (m_expediente.nIdTipoTramite)
                {
                    case (int)TiposTramite.SolicitudVisa:

                        Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.NOPRESENTADA);
                        break;

                    case (int)TiposTramite.CambioCalidadMigratoria:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.NOPRESENTADA);
                        break;

                    case (int)TiposTramite.RegistrarCalidadMigratoria:

                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, Enums.EstadoTramiteVisa.NOPRESENTADA);
                        break;
                }


                m_expediente.opcion = (int)Enums.OpcionesExpRev.NO_PRESENTADA;

                m_expediente.sEstado = "N"; //LO REGISTRA COMO NO PRESENTADA

                m_expediente.sObservacion = this.txtobsTramite.Text;

                m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                m_expediente.sObservacionOtro = this.txtObserOtros.Text;

                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out this.idRowRevisor);

                System.Windows.Forms.MessageBox.Show("Se registró como 'No Presentada' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Same reload-and-restore sequence as in the abandon handler: index first, then
                // reload, then select, set the current cell and scroll.
                this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;

                this.ListarTramitesParaVerificador();

                this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;

                this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];

                this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;

                this.dgwTramitesAsignados.Refresh();
            }
        }

        

        #endregion
        #region "Métodos"
        /// <summary>
        /// Returns true only when all three hold: the person is not null, idcms matches an
        /// IdCalidad in the Interpol list, and the person is 18 or older on the trámite date. The
        /// first matching calidad decides the result. For example, a person aged 17 on
        /// fechahoratram gives false, and one aged 18 gives true. A null person shows a warning and
        /// gives false.
        /// </summary>
        private bool ValidarPersonaCM_Interpol(Persona dat_perso, DateTime fechahoratram, int idcms)
        {
            if (dat_perso != null)
            {
                // m_Lista_Interpol is refetched from the remote service on every call, so each
                // validation uses the current list.
                m_Lista_Interpol = Globales.ServicioRemoto.CalidadMigratoriaListarInterpolCCM();
                foreach (CalidadMigratoria entiC in m_Lista_Interpol)
                {

                    if (entiC.IdCalidad == idcms)
                    {
                        // Only the date parts are compared, so the time of day in either value
                        // does not change the computed age.
                        int edad = Comun.Funciones.CalcularEdad(dat_perso.FechaNacimiento.Date, fechahoratram.Date);
                        if (edad < 18) { return false; } else { return true; }
                    }


                }

                return false;
            }
            else if (dat_perso == null)
            {
                System.Windows.Forms.MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Looks at the requirement rows in m_ListaRequsitos with ids 145 (the penal list) and 146
        /// (the police list). For each row it asks ListarValidarTramite for its validation. Based
        /// on the result it may set bAntecedentePenal and nIdRequisitoInvalido, but only when
        /// nIdEstadoCertiAntePenal is -1, 0, 2 or 4; otherwise both fields keep their previous
        /// values. If neither requirement is present, nothing is changed.
        /// </summary>
        private void ValidarRequAntecePenlaes()
        {
            List<ExpedienteRevisorDetalle> listaDetExpRevAntPenales = this.m_ListaRequsitos.FindAll((x) => { return x.nIdRequisito == 145; });
            List<ExpedienteRevisorDetalle> listaDetExpRevAntPoliciales = this.m_ListaRequsitos.FindAll((x) => { return x.nIdRequisito == 146; });
            Boolean bTienePenales = false;
            Boolean bEsValidoPenales = false;
            if(listaDetExpRevAntPenales.Count > 0)
            {
                bTienePenales = true;
                foreach (ExpedienteRevisorDetalle oExpedienteRevisorDetalleDet in listaDetExpRevAntPenales)
                {
                    ValidacionTramite objValidarTramite = new ValidacionTramite();
                    objValidarTramite.nIdDetRequisito = oExpedienteRevisorDetalleDet.nIdDetRequisito;
                    objValidarTramite.nIdverifExp = oExpedienteRevisorDetalleDet.nIdverifExp;
                    objValidarTramite.nIdRequisito = oExpedienteRevisorDetalleDet.nIdRequisito;
                    // The same object is passed as the query and by ref. The sidEstadoValidacion
                    // tested next is whatever the service leaves in that ref argument after the
                    // call, not the value that was sent.
                    List<ValidacionTramite> listaValidacionTramite = Globales.ServicioRemoto.ListarValidarTramite(objValidarTramite, ref objValidarTramite);
                    // Both branches set the flag and stop, so one penal row whose state comes back
                    // "V" is enough, whatever the returned list holds.
                    if (objValidarTramite.sidEstadoValidacion == "V" && listaValidacionTramite.Count > 0)
                    {
                        bEsValidoPenales = true;
                        break;                      
                    }
                    else if(objValidarTramite.sidEstadoValidacion == "V")
                    {
                        bEsValidoPenales = true;
                        break;
                    }
                }
            }
            if (listaDetExpRevAntPoliciales.Count > 0)
            {
                // This flag is always true inside this branch. It exists so that the combined
                // checks below read the same way as the penal flag.
                Boolean bTienePoli = true;
                Boolean bEsValidoPoli = false;
                foreach (ExpedienteRevisorDetalle oExpedienteRevisorDetalleDet in listaDetExpRevAntPoliciales)
                {
                    ValidacionTramite objValidarTramite = new ValidacionTramite();
                    objValidarTramite.nIdDetRequisito = oExpedienteRevisorDetalleDet.nIdDetRequisito;
                    objValidarTramite.nIdverifExp = oExpedienteRevisorDetalleDet.nIdverifExp;
                    objValidarTramite.nIdRequisito = oExpedienteRevisorDetalleDet.nIdRequisito;
                    List<ValidacionTramite> listaValidacionTramite = Globales.ServicioRemoto.ListarValidarTramite(objValidarTramite, ref objValidarTramite);
                    // A police row counts as valid only when its state is "V", the returned list
                    // is non-empty and at least one entry has sIdTipoSustento "PID". A "V" state
                    // alone is not enough here.
                    if (objValidarTramite.sidEstadoValidacion == "V" && listaValidacionTramite.Count > 0)
                    {
                        if (listaValidacionTramite.Exists((x) => { return x.sIdTipoSustento == "PID"; }))
                        {
                            bEsValidoPoli = true;
                            break;
                        }
                    }
                }

                // When both requirements exist, the penal result decides and the police result is
                // ignored. For example, with nIdEstadoCertiAntePenal 2 and no penal row coming
                // back "V", bAntecedentePenal becomes true and nIdRequisitoInvalido becomes 145.
                // With state 3, neither field is touched.
                if (bTienePenales)
                {
                    if (bTienePoli)
                    {
                        if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                        {
                            bAntecedentePenal = !bEsValidoPenales;
                            nIdRequisitoInvalido = bEsValidoPenales ? 0 : 145;
                        }
                    }                        
                }

                // The police result decides only when there are no penal rows. An invalid police
                // requirement reports 146, and a valid one clears the id to 0.
                if (!bTienePenales && bTienePoli)
                {
                    if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                    {
                        bAntecedentePenal = !bEsValidoPoli;
                        nIdRequisitoInvalido = bEsValidoPoli ? 0 : 146;
                    }
                }
            }
            else
            {
                // Without police rows, the penal result is applied under the same
                // certificate-state condition.
                if (bTienePenales)
                {
                    if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                    {
                        bAntecedentePenal = !bEsValidoPenales;
                        nIdRequisitoInvalido = bEsValidoPenales ? 0 : 145;
                    }
                }
                
            }
        }

        /// <summary>
        /// CREA LA CEDULA DE NOTIFICACION PARA EL TRAMITE SELECCIONADO
        /// </summary>
        private void btnCedulaNot_Click(object sender, EventArgs e)
        {
            // Runs the antecedent check first so the three antecedent fields are current when
            // FrmCedulaNotificacion is opened at the end. The Mercosur flag obtained here decides
            // whether the background-check branch further down runs.
            ValidarRequAntecePenlaes();
            bool bConsultarAntecedentesMercosur = esVerificarAntecedenteMercosur();
            CambioCalMig objCambiocalidm = Globales.ServicioRemoto.CambioCalMigLeer(m_expediente.sNumeroTramite, false);
            // The returned dictionary must contain both "Respuesta" and "Mensaje" keys. A missing
            // key throws before any check is made.
            Dictionary<string, object> retorno = Globales.ServicioRemoto.TramiteInmEstadoRevision(m_expediente.sNumeroTramite);
            string sRespuestaEstadoTramite = retorno["Respuesta"].ToString();
            string sMensajeEstadoTramite = retorno["Mensaje"].ToString();

            Tramite objTramite = Globales.ServicioRemoto.TramiteLeer(m_expediente.sNumeroTramite);
            TramiteInm objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            EtapaTramiteInm objEtapaActualTramiteInm = EtapaActual(m_expediente.sNumeroTramite);

            // First gate, which applies only when all three records were found. It covers
            // CambioCalidadMigratoria in EVALUACION and types 57 and 56 in CALIFICACION. Each case
            // applies when the trámite is in state "P", the stage is INICIADO and the trámite was
            // created on or after the FECHA_NUEVO_TUPA parameter. In those cases the server's
            // revision answer must be "OK", or its message is shown and nothing else runs. Every
            // other combination passes this gate untouched.
            if (objTramite != null && objTramiteInm != null && objEtapaActualTramiteInm != null)
            {

                if (objTramite.IdTipoTramite == (int)Enums.TiposTramite.CambioCalidadMigratoria
                  && objTramiteInm.EstadoActual == "P"
                  && objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.EVALUACION
                  && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO
                  && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    if (sRespuestaEstadoTramite != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + sMensajeEstadoTramite, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
                else if (objTramite.IdTipoTramite == 57
                  && objTramiteInm.EstadoActual == "P"
                  && objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.CALIFICACION
                  && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO
                  && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {

                    if (sRespuestaEstadoTramite != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + sMensajeEstadoTramite, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
                else if (objTramite.IdTipoTramite == 56
                  && objTramiteInm.EstadoActual == "P"
                  && objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.CALIFICACION
                  && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO
                  && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {

                    if (sRespuestaEstadoTramite != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + sMensajeEstadoTramite, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }




            }

            // Second gate, for the same three types created on or after FECHA_NUEVO_TUPA and in
            // state "P". This time a wrong stage blocks by itself. For example, a
            // CambioCalidadMigratoria trámite in state "P" that sits in CALIFICACION skips the
            // first gate but stops here with the stage message.
            if (m_expediente.nIdTipoTramite == (int)TiposTramite.CambioCalidadMigratoria
              && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
            {
                bool bCondicion2 = objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.EVALUACION
                    && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO;
                if (!bCondicion2)
                {
                    System.Windows.Forms.MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
            else if (m_expediente.nIdTipoTramite == 57
                && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
            {
                bool bCondicion2 = objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.CALIFICACION
                    && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO;
                if (!bCondicion2)
                {
                    System.Windows.Forms.MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
            else if (m_expediente.nIdTipoTramite == 56
                && objTramite.FechaHora >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
            {
                bool bCondicion2 = objEtapaActualTramiteInm.IdEtapa == (int)Enums.EtapasTramite.CALIFICACION
                    && objEtapaActualTramiteInm.Estado == Enums.EtapaTramiteEstado.INICIADO;
                if (!bCondicion2)
                {
                    System.Windows.Forms.MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }





            // For every type except 57, 56 and 60, a saved CambioCalMig record must exist. If it
            // is missing, its form is opened and the handler returns, so the user has to press the
            // button again after saving. This guarantees objCambiocalidm is not null in the final
            // else branch that reads IdCalSolicitada.
            if (m_expediente.nIdTipoTramite != 57 &&
                m_expediente.nIdTipoTramite != 56 &&
                m_expediente.nIdTipoTramite != 60)
            {
                if (objCambiocalidm == null)
                {
                    System.Windows.Forms.MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FrmCambioCalidadMigratoria Frm = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                    Frm.ShowDialog();
                    return;
                }
            }

            // From here on, m_expediente is the record bound to the grid's current row. The checks
            // above used the value it held before this line.
            m_expediente = (ExpedienteRevisor)this.dgwTramitesAsignados.CurrentRow.DataBoundItem;
         
            
            TramiteInm objTramiteUltimoEstado = new TramiteInm();
            objTramiteUltimoEstado = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            // The comparison uses the ANULADO constant from EstadoTramiteVisa rather than a
            // literal code.
            if (objTramiteUltimoEstado.EstadoActual == Enums.EstadoTramiteVisa.ANULADO)
            {
                System.Windows.Forms.MessageBox.Show("Este es un trámite 'ANULADO' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The Interpol, background and stage checks apply only in state "P". Any other state
            // that is not anulado goes straight to opening the cédula form.
            if (objTramiteUltimoEstado.EstadoActual == "P")
            {
                EtapaTramiteInm objEtapaUltima = EtapaActual(m_expediente.sNumeroTramite);

                // The Interpol check needs all three exit-document fields to be null and the type
                // to be neither 57 nor 56. Once any exit document is recorded, the check is
                // skipped.
                if (objTramiteUltimoEstado.NroDocSalida == null && objTramiteUltimoEstado.IdDocSalida == null && objTramiteUltimoEstado.FechaDocSalida == null 
                    && m_expediente.nIdTipoTramite != 57 &&
            m_expediente.nIdTipoTramite != 56)
                {
                    // The requested calidad comes from the CambioCalMig record when there is one,
                    // and from the person's current calidad otherwise.
                    int idCalidadSolicitada = objCambiocalidm != null ? objCambiocalidm.IdCalSolicitada : obj_person.IdCalidad;
                    bool bEvaaluacionAcuerdoMercoSur = false;
                    ExpedienteRevisor objTramiteRevisor=new ExpedienteRevisor();
                    objTramiteRevisor= Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_expediente.sNumeroTramite);
                    // Any exception while reading the Mercosur evaluation flag is caught,
                    // including the one raised when the service returns no record. In that case
                    // the flag stays false.
                    try
                    {
                        if (objTramiteRevisor.bEvaAcuerdoMercoSur == true && objTramiteRevisor.bEvaAcuerdoMercoSur != null)
                        {
                            bEvaaluacionAcuerdoMercoSur = true;
                        }else
                        {
                            bEvaaluacionAcuerdoMercoSur = false;
                        }
                    }
                    catch {
                        bEvaaluacionAcuerdoMercoSur = false;
                    }
                    

                    // The Interpol prompt is skipped outright when three things hold together: the
                    // person's nationality is an agreement country, the requested calidad is one
                    // of the listed ids, and the Mercosur evaluation flag is set. Otherwise the
                    // check below runs.
                    if (!(ValidaPersonaMSUR(obj_person) && 
                        (idCalidadSolicitada == 245
                                || idCalidadSolicitada == 246
                                || idCalidadSolicitada == 247
                                || idCalidadSolicitada == 266
                                || idCalidadSolicitada == 267
                                || idCalidadSolicitada == 292
                                || idCalidadSolicitada == 300
                                || idCalidadSolicitada == 69
                                || idCalidadSolicitada == 209
                                || idCalidadSolicitada == 196
                                || idCalidadSolicitada == 197
                                || idCalidadSolicitada == 198
                                || idCalidadSolicitada == 199
                                || idCalidadSolicitada == 204
                                || idCalidadSolicitada == 205
                                || idCalidadSolicitada == 206
                                || idCalidadSolicitada == 207
                                || idCalidadSolicitada == 274
                                || idCalidadSolicitada == 304
                                || idCalidadSolicitada == 305
                                || idCalidadSolicitada == 306
                                || idCalidadSolicitada == 307
                                || idCalidadSolicitada == 308
                                || idCalidadSolicitada == 309
                                || idCalidadSolicitada == 310
                                || idCalidadSolicitada == 311
                                || idCalidadSolicitada == 314
                            )
                        && bEvaaluacionAcuerdoMercoSur))
                        {

                        // The user is sent back to FrmCambioCalidadMigratoria only when the
                        // Interpol check returns true and the Mercosur flag is false. A true flag
                        // therefore never triggers this prompt.
                        if (ValidarPersonaCM_Interpol(obj_person, objTramiteUltimoEstado.FechaHora, idCalidadSolicitada)  && !bEvaaluacionAcuerdoMercoSur)
                            {
                            System.Windows.Forms.MessageBox.Show("Falta ingresar el número y fecha de INTERPOL ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FrmCambioCalidadMigratoria Frm = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                            Frm.ShowDialog();
                            return;

                        }
                    }
                }

                // existeVerificacionTramite answers "0" (no verification), "1" (a non-pending
                // verification exists) or a message text. A message shows the report and stops.
                // "0" launches consultarAntecedentesInm: any answer other than "0" stops, showing
                // the report only if the current user has a DNI, while "0" shows the report and
                // continues. "1" shows the report and continues.
                if (bConsultarAntecedentesMercosur)
                {
                    string res_consul = this.existeVerificacionTramite(m_expediente.sNumeroTramite);

                    if (!res_consul.Equals("0") && !res_consul.Equals("1"))
                    {
                        System.Windows.Forms.MessageBox.Show("Consulta de verificación de antecedentes. "+res_consul, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.mostrarReporteAntecedentesInm();
                        return;
                    }
                    else if (res_consul.Equals("0"))
                    {
                        string respAntecedentesInm;
                        respAntecedentesInm = consultarAntecedentesInm(obj_person, m_expediente);
                        if (!respAntecedentesInm.Equals("0"))
                        {
                            System.Windows.Forms.MessageBox.Show("Consulta de verificación de antecedentes. " + respAntecedentesInm, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);





                            if (Comun.Globales.UsuarioActual.DNI != null && Comun.Globales.UsuarioActual.DNI.Length > 0)
                            {
                                this.mostrarReporteAntecedentesInm();
                            }

                            return;
                        }
                        else
                        {
                            this.mostrarReporteAntecedentesInm();
                        }
                           
                    }
                    else
                    {
                        this.mostrarReporteAntecedentesInm();
                    }
                }
                    


                // Type 60 must be in CONFORMIDAD and not FINALIZADO. Other types except 57 and 56
                // must be in EVALUACION and not FINALIZADO. Types 57 and 56 skip these stage
                // checks. All of them read the form's etapaActual field rather than a fresh read.
                if (m_expediente.nIdTipoTramite == 60)
                {
                    if (this.etapaActual.IdEtapa != (int)Enums.EtapasTramite.CONFORMIDAD)
                    {
                        System.Windows.Forms.MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de CONFORMIDAD UCI' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (this.etapaActual.IdEtapa == (int)Enums.EtapasTramite.CONFORMIDAD && this.etapaActual.Estado == Enums.EtapaTramiteEstado.FINALIZADO)
                    {
                        System.Windows.Forms.MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de CONFORMIDAD UCI' y en 'Estado Iniciado'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                   if (this.etapaActual.IdEtapa != (int)Enums.EtapasTramite.EVALUACION && m_expediente.nIdTipoTramite != 57 && m_expediente.nIdTipoTramite != 56)
                     {
                        System.Windows.Forms.MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de Evaluación' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (this.etapaActual.IdEtapa == (int)Enums.EtapasTramite.EVALUACION && this.etapaActual.Estado == Enums.EtapaTramiteEstado.FINALIZADO && m_expediente.nIdTipoTramite != 57 && m_expediente.nIdTipoTramite != 56)
                    {
                        System.Windows.Forms.MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de Evaluación' y en 'Estado Iniciado'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                this._estado = m_expediente.sEstado;
            }

            
            // Types 57, 56 and 60 pass the person's current calidad as both calidad arguments.
            // Every other type passes the requested calidad from CambioCalMig as the second one.
            // The antecedent results computed at the start are passed along for both paths.
            if (m_expediente.nIdTipoTramite == 57
                || m_expediente.nIdTipoTramite == 56
                || m_expediente.nIdTipoTramite == 60)
            {
               
                FrmCedulaNotificacion Frm = new FrmCedulaNotificacion(m_expediente.sNumeroTramite, obj_person.IdCalidad, obj_person.IdCalidad, bConsultarAntecedentesMercosur, nIdEstadoCertiAntePenal, bAntecedentePenal, nIdRequisitoInvalido);
                Frm.ShowDialog();
               
            }
            else
            {
               
                FrmCedulaNotificacion Frm = new FrmCedulaNotificacion(m_expediente.sNumeroTramite, obj_person.IdCalidad, objCambiocalidm.IdCalSolicitada, bConsultarAntecedentesMercosur, nIdEstadoCertiAntePenal, bAntecedentePenal, nIdRequisitoInvalido);
                Frm.ShowDialog();
                
            }

            // Once the cédula form closes, the grid is reloaded and the same row index is
            // reselected and scrolled into view, as in the other handlers.
            this.FilaSeleccioanda = this.dgwTramitesAsignados.CurrentRow.Index;

            this.ListarTramitesParaVerificador();

            this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Selected = true;

            this.dgwTramitesAsignados.CurrentCell = this.dgwTramitesAsignados.Rows[this.FilaSeleccioanda].Cells[1];

            this.dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = this.FilaSeleccioanda;

            this.dgwTramitesAsignados.Refresh();

        }

        /// <summary>
        /// Returns exactly what ExistePaisAcuerdoMSur answers for the person's nationality country.
        /// objPer is dereferenced directly, so a null person throws here.
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {
            bool bValidaPersonaMerco = false;
         
            bool ClasePaisMSUR = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);

            if (ClasePaisMSUR)
            {
                bValidaPersonaMerco = true;
            }
            return bValidaPersonaMerco;
        }

        /// <summary>
        /// Returns "0" when the service finds no verification or one whose id is not positive. A
        /// positive id with nIdEstadoVerificacion 1 returns the pending message text. Any other
        /// estado returns "1". For example, id 12 with estado 2 gives "1", and id 12 with estado 1
        /// gives the message.
        /// </summary>
        private string existeVerificacionTramite(string sNumeroTramite)
        {
            string res = "0";
            VerificacionAntecedentesInm consultarTramite = Globales.ServicioRemoto.getConsultaVerificacionPorTramite(sNumeroTramite);

            if (consultarTramite != null && consultarTramite.nIdVerificacionAntecedentes > 0)
            {
                if (consultarTramite.nIdEstadoVerificacion == 1)
                {
                    res = "No es posible continuar. La verificación de antecedentes se encuentra pendiente de verificación.";
                }                
                else
                {
                    res = "1";
                } 
            }

            return res;
        }

        #endregion

    }
}
