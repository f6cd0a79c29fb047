/*
 * Decides whether a notification cedula may be issued for the expediente selected in the
 * reviewer's grid, and opens FrmCedulaNotificacion only when every check passes. The button
 * handler first runs ValidarRequAntecePenlaes to set the penal-record fields. It then reads the
 * tramite, its stage, its revision state and the saved quality change from
 * Globales.ServicioRemoto, and stops with a message at the first rule that fails. When the
 * antecedent flag is set, existeVerificacionTramite and consultarAntecedentesInm check for or
 * start a background verification, and their string results ("0", "1" or a message) steer the
 * flow. State is shared through form fields such as m_expediente, obj_person, etapaActual,
 * bAntecedentePenal and nIdRequisitoInvalido.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramite : Form
    {
        /// <summary>
        /// Derives bAntecedentePenal and nIdRequisitoInvalido from the loaded requisitos 145 and
        /// 146, checking each matching item through a remote call. The fields are written only when
        /// at least one of those requisitos is present and nIdEstadoCertiAntePenal is -1, 0, 2 or
        /// 4; otherwise they keep the values they already held. Example: 145 present with a "V"
        /// validation gives bAntecedentePenal false and nIdRequisitoInvalido 0; 145 present with no
        /// "V" gives true and 145.
        /// </summary>
        private void ValidarRequAntecePenlaes()
        {
            // FindAll returns an empty list rather than null when nothing matches, so the Count
            // checks below are enough to detect an absent requisito.
            List<ExpedienteRevisorDetalle> lstRelacion_1 = m_ListaRequsitos.FindAll(x => x.nIdRequisito == 145);
            List<ExpedienteRevisorDetalle> lstRelacion_2 = m_ListaRequsitos.FindAll(x => x.nIdRequisito == 146);

            // The ValVisual flags record only that the requisito is present, while
            // ValFondoPolicial_1 records that at least one of its items validated.
            bool ValVisual_1 = false;
            bool ValFondoPolicial_1 = false;

            if (lstRelacion_1.Count > 0)
            {
                ValVisual_1 = true;
                foreach (var itemSDE in lstRelacion_1)
                {
                    // A fresh query object per item carries the detail, verification and requisito
                    // ids of that item.
                    ValidacionTramite validacionTramite_ = new ValidacionTramite();
                    validacionTramite_.nIdDetRequisito = itemSDE.nIdDetRequisito;
                    validacionTramite_.nIdverifExp = itemSDE.nIdverifExp;
                    validacionTramite_.nIdRequisito = itemSDE.nIdRequisito;
                    // The same object is passed by value and by ref, so the status tested next is
                    // whatever the service left in validacionTramite_ after the call.
                    List<ValidacionTramite> lstRespues = Globales.ServicioRemoto.ListarValidarTramite(validacionTramite_, ref validacionTramite_);
                    // Both branches set the flag on status "V", so the number of returned rows
                    // does not change the outcome. The loop stops at the first validated item,
                    // which avoids further remote calls.
                    if (validacionTramite_.sidEstadoValidacion == "V" && lstRespues.Count > 0)
                    {
                        ValFondoPolicial_1 = true;
                        break;
                    }
                    else if (validacionTramite_.sidEstadoValidacion == "V" && lstRespues.Count == 0)
                    {
                        ValFondoPolicial_1 = true;
                        break;
                    }

                }
            }


            bool ValVisual_2 = false;

            bool ValSustentoPID_2 = false;
            if (lstRelacion_2.Count > 0)
            {
                ValVisual_2 = true;
                foreach (var itemSDE in lstRelacion_2)
                {
                    // Same per-item query as for requisito 145, but here the returned rows are
                    // inspected as well.
                    ValidacionTramite validacionTramite_ = new ValidacionTramite();
                    validacionTramite_.nIdDetRequisito = itemSDE.nIdDetRequisito;
                    validacionTramite_.nIdverifExp = itemSDE.nIdverifExp;
                    validacionTramite_.nIdRequisito = itemSDE.nIdRequisito;
                    List<ValidacionTramite> lstRespues = Globales.ServicioRemoto.ListarValidarTramite(validacionTramite_, ref validacionTramite_);
                    // Requisito 146 counts only when the status is "V" and at least one returned
                    // row has sustento type "PID". A "V" with no rows, or with rows of other
                    // types, leaves the flag false and the loop continues.
                    if (validacionTramite_.sidEstadoValidacion == "V" && lstRespues.Count > 0)
                    {


                        if (lstRespues.Exists(x => x.sIdTipoSustento == "PID"))
                        {
                            ValSustentoPID_2 = true;
                            break;
                        }
                    }

                }
            }


            // The three cases below are exclusive, chosen by which of 145 and 146 are present;
            // with neither present no branch runs. When both are present, requisito 145 decides
            // and ValSustentoPID_2 is not consulted.
            if (ValVisual_1 == true && ValVisual_2 == true)
            {


                if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                {


                    // The penal-record flag is the inverse of the validation: a validated 145
                    // clears it and resets the invalid requisito to 0, and an unvalidated one sets
                    // it and names 145.
                    bAntecedentePenal = !ValFondoPolicial_1;

                    if (ValFondoPolicial_1 == true)
                    {
                        nIdRequisitoInvalido = 0;
                    }
                    else
                    {
                        nIdRequisitoInvalido = 145;
                    }
                }



            }
            // Only 146 is present, so the PID sustento decides. Example: no "PID" row gives
            // bAntecedentePenal true and nIdRequisitoInvalido 146.
            if (ValVisual_1 == false && ValVisual_2 == true)
            {
                if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                {



                    bAntecedentePenal = !ValSustentoPID_2;
                    if (ValSustentoPID_2 == true)
                    {
                        nIdRequisitoInvalido = 0;
                    }
                    else
                    {
                        nIdRequisitoInvalido = 146;
                    }



                }

            }
            // Only 145 is present, which gives the same outcome as the case where both requisitos
            // exist.
            if (ValVisual_1 == true && ValVisual_2 == false)
            {
                if (nIdEstadoCertiAntePenal == -1 || nIdEstadoCertiAntePenal == 0 || nIdEstadoCertiAntePenal == 2 || nIdEstadoCertiAntePenal == 4)
                {
                    bAntecedentePenal = !ValFondoPolicial_1;
                    if (ValFondoPolicial_1 == true)
                    {
                        nIdRequisitoInvalido = 0;
                    }
                    else
                    {
                        nIdRequisitoInvalido = 145;
                    }
                }
            }
        }
        /// <summary>
        /// Each failing check shows a message and returns before the cedula form opens, and in that
        /// case the grid is not refreshed.
        /// </summary>
        private void btnCedulaNot_Click(object sender, EventArgs e)
        {



            // Must run first, because the fields it sets are handed to FrmCedulaNotificacion at
            // the end.
            ValidarRequAntecePenlaes();

            bool bAntecedenteMercoSur = esVerificarAntecedenteMercosur();

            /***** INICIO VALIDACIONES DEL TRÁMITE *******/
            // validar si se guardo los datos del cambio de calidad
            CambioCalMig cambio = Globales.ServicioRemoto.CambioCalMigLeer(m_expediente.sNumeroTramite, false);
            // obtener respuesta del trámite
            Dictionary<string, object> opResult = Globales.ServicioRemoto.TramiteInmEstadoRevision(m_expediente.sNumeroTramite);
            // Validar respuesta de los datos del pasaporte
            string strEstado = opResult["Respuesta"].ToString();
            // Both keys are expected in the service reply. A missing key makes the Dictionary
            // indexer throw, and a null value makes ToString throw.
            string strMensaje = opResult["Mensaje"].ToString();

            // Obtener informaciòn del tièmpo del trámite.
            Tramite objTramite = new Tramite();
            // The objects created with new are replaced by the service results and may still be
            // null, so the block below runs only when all three came back.
            objTramite = Globales.ServicioRemoto.TramiteLeer(m_expediente.sNumeroTramite);
            // Obtener informaciòn del trámite inm
            TramiteInm objTramiteInm = new TramiteInm();
            objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            // obtener informaciòn de la etapa del trámite
            EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
            objEtapaTramiteInm = EtapaActual(m_expediente.sNumeroTramite);

            // For these three tramite types, when the tramite is pending ("P"), its stage has
            // Estado "I" and its date is on or after the FECHA_NUEVO_TUPA parameter, the revision
            // state must be "OK"; otherwise the service message is shown.
            if (objTramite != null && objTramiteInm != null && objEtapaTramiteInm != null)
            {
                // verificar si es prórroga de estancia
                if (objTramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG && objTramiteInm.EstadoActual == "P" &&
                    objEtapaTramiteInm.IdEtapa == 46 && objEtapaTramiteInm.Estado == "I"
                    && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    if (strEstado != "OK")
                    {
                        MessageBox.Show("Error: " + strMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // verificar si es solicitud de residenctia
                else if (objTramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES && objTramiteInm.EstadoActual == "P" &&
                    objEtapaTramiteInm.IdEtapa == 22 && objEtapaTramiteInm.Estado == "I"
                    && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    if (strEstado != "OK")
                    {
                        MessageBox.Show("Error: " + strMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // verificar si es originario o adquirido
                else if (objTramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM && objTramiteInm.EstadoActual == "P" &&
                    objEtapaTramiteInm.IdEtapa == 22 && objEtapaTramiteInm.Estado == "I"
                    && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && strEstado != "OK")
                {
                    MessageBox.Show("Error: " + strMensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // When pending and dated on or after the parameter date, types 57 and 56 must be at
            // stage 22 and type 58 at stage 46, in each case with Estado "I". Other types skip
            // this gate.
            if (m_expediente.nIdTipoTramite == 57
                && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
            {
                bool bValidacion = objEtapaTramiteInm.IdEtapa == 22 && objEtapaTramiteInm.Estado == "I";
                // si el expediente no está en la etapa que corresponde, no proceder, de lo contrario, la etapa se queda sin avanzar
                if (!bValidacion)
                {
                    MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                if (m_expediente.nIdTipoTramite == 56
                    && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
                {
                    bool bValidacion = objEtapaTramiteInm.IdEtapa == 22 && objEtapaTramiteInm.Estado == "I";
                    if (!bValidacion)
                    {
                        MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    if (m_expediente.nIdTipoTramite == 58
                    && objTramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && objTramiteInm.EstadoActual == "P")
                    {
                        bool bValidacion = objEtapaTramiteInm.IdEtapa == 46 && objEtapaTramiteInm.Estado == "I";
                        if (!bValidacion)
                        {
                            MessageBox.Show("El trámite no se encuentra en la etapa correspondiente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }

            // Every type other than 57, 56 and 60 needs a saved quality change. Without one, the
            // user is sent to FrmCambioCalidadMigratoria and must press this button again after
            // saving, because the handler returns here.
            if (m_expediente.nIdTipoTramite != 57
                && m_expediente.nIdTipoTramite != 56 && m_expediente.nIdTipoTramite != 60)
            {
                if (cambio == null)
                {
                    MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FrmCambioCalidadMigratoria frmCambCalMigr = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                    frmCambCalMigr.ShowDialog();

                    return;
                }
            }

            // From here on, m_expediente is re-read from the grid's current row. The checks above
            // used the value the field held before this assignment.
            m_expediente = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;

            TramiteInm TramiteINM = new TramiteInm();
            TramiteINM = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            // State "R" stops the flow with the annulled message. The stage, Interpol and
            // verification checks below apply only in state "P".
            if (TramiteINM.EstadoActual == "R")
            {
                MessageBox.Show("Este es un trámite 'ANULADO' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (TramiteINM.EstadoActual == "P")
            {
                EtapaActual(m_expediente.sNumeroTramite);

                // The Interpol check applies only while no output document number, id or date has
                // been recorded, and never to types 57 or 56.
                if (TramiteINM.NroDocSalida == null && TramiteINM.IdDocSalida == null)
                {
                    if (!TramiteINM.FechaDocSalida.HasValue && m_expediente.nIdTipoTramite != 57 && m_expediente.nIdTipoTramite != 56)
                    {

                        // The requested quality comes from the saved change when one exists, and
                        // from the person's current quality otherwise.
                        int n_id_calidad_solicitada_cedula_notificacion = cambio != null ? cambio.IdCalSolicitada : obj_person.IdCalidad;

                        bool veriMSUR = false;

                        ExpedienteRevisor lstRspNegMsur = new ExpedienteRevisor();
                        lstRspNegMsur = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_expediente.sNumeroTramite);

                        // Any exception while reading the agreement flag, such as a null result
                        // from the service, leaves veriMSUR false.
                        try
                        {
                            if (lstRspNegMsur.bEvaAcuerdoMercoSur == true)
                            {
                                veriMSUR = true; //Verifica que sea calidad negocion Mersur
                            }
                            else
                            {
                                veriMSUR = false;
                            }
                        }
                        catch (Exception)
                        {
                            veriMSUR = false;
                        }

                        // Quality 340 on a CAM_CALMIG tramite counts as a Mercosur case, whatever
                        // the stored flag says.
                        if ((m_expediente.nIdCalidad == 340) && TramiteINM.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                        {
                            veriMSUR = true;
                        }

                        // The outer test passes when the nationality is outside the agreement, the
                        // requested quality is not one of the listed ids, or veriMSUR is false.
                        // The inner test also demands veriMSUR false, so with veriMSUR true the
                        // handler never stops here, whatever the outer result.
                        if (ValidaPersonaMSUR(obj_person) == false || !(n_id_calidad_solicitada_cedula_notificacion == 245
                             || n_id_calidad_solicitada_cedula_notificacion == 246 || n_id_calidad_solicitada_cedula_notificacion == 247
                             || n_id_calidad_solicitada_cedula_notificacion == 266 || n_id_calidad_solicitada_cedula_notificacion == 267
                             || n_id_calidad_solicitada_cedula_notificacion == 292 || n_id_calidad_solicitada_cedula_notificacion == 300 || n_id_calidad_solicitada_cedula_notificacion == 69 || n_id_calidad_solicitada_cedula_notificacion == 209 || n_id_calidad_solicitada_cedula_notificacion == 196 ||
                            n_id_calidad_solicitada_cedula_notificacion == 197 || n_id_calidad_solicitada_cedula_notificacion == 198 || n_id_calidad_solicitada_cedula_notificacion == 199 || n_id_calidad_solicitada_cedula_notificacion == 204 || n_id_calidad_solicitada_cedula_notificacion == 205
                            || n_id_calidad_solicitada_cedula_notificacion == 206 || n_id_calidad_solicitada_cedula_notificacion == 207
                            || n_id_calidad_solicitada_cedula_notificacion == 340 || n_id_calidad_solicitada_cedula_notificacion == 274
                            || n_id_calidad_solicitada_cedula_notificacion == 304 || n_id_calidad_solicitada_cedula_notificacion == 305
                            || n_id_calidad_solicitada_cedula_notificacion == 306 || n_id_calidad_solicitada_cedula_notificacion == 307
                            || n_id_calidad_solicitada_cedula_notificacion == 308 || n_id_calidad_solicitada_cedula_notificacion == 309
                            || n_id_calidad_solicitada_cedula_notificacion == 310 || n_id_calidad_solicitada_cedula_notificacion == 311
                            || n_id_calidad_solicitada_cedula_notificacion == 314)
                            || (veriMSUR == false))
                        {
                            // When Interpol data is required, the user is sent to the
                            // quality-change form to enter it, and the handler returns.
                            if (ValidarPersonaCM_Interpol(obj_person, TramiteINM.FechaHora, n_id_calidad_solicitada_cedula_notificacion) == true && (veriMSUR == false))
                            {
                                MessageBox.Show("Falta ingresar el número y fecha de INTERPOL ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                FrmCambioCalidadMigratoria frmCambCalMigr = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                                frmCambCalMigr.ShowDialog();

                                return;
                            }
                        }
                    }
                }
                // The same rule for quality 340 with CAM_CALMIG also forces the antecedent
                // verification below, overriding the result of esVerificarAntecedenteMercosur.
                if (m_expediente.nIdCalidad == 340 && TramiteINM.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                {
                    bAntecedenteMercoSur = true;
                }
                if (bAntecedenteMercoSur)
                {
                    // existeVerificacionTramite returns "0" when no verification exists, "1" when
                    // one exists and is not pending, and a message otherwise. A message is shown
                    // with the report before returning, "0" starts a new consultation, and "1"
                    // only shows the report.
                    String strValid = existeVerificacionTramite(m_expediente.sNumeroTramite);
                    if (!strValid.Equals("0") && !strValid.Equals("1"))
                    {
                        MessageBox.Show("Consulta de verificación de antecedentes. " + strValid, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        mostrarReporteAntecedentesInm();
                        return;
                    }
                    else if (strValid.Equals("0"))
                    {
                        // consultarAntecedentesInm returns "0" only for a successful verification
                        // that is not pending. Any other string is a message shown before
                        // stopping.
                        String strValidar = consultarAntecedentesInm(obj_person, m_expediente);

                        if (!strValidar.Equals("0"))
                        {
                            MessageBox.Show("Consulta de verificación de antecedentes. " + strValidar, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // The report opens only for a user whose DNI is non-null and
                            // non-empty.
                            if (Globales.UsuarioActual.DNI != null && Globales.UsuarioActual.DNI.Length > 0)
                            {
                                mostrarReporteAntecedentesInm();
                            }
                            return;
                        }
                        else
                        {
                            mostrarReporteAntecedentesInm();
                        }
                    }
                    else
                    {
                        mostrarReporteAntecedentesInm();
                    }
                }

                // Type 60 must be at stage 26 and not finished ("F"). Other types must be at stage
                // 46 and not finished, except types 57 and 56, which skip both checks.
                if (m_expediente.nIdTipoTramite == 60)
                {

                    if (etapaActual.IdEtapa != 26)
                    {
                        MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de CONFORMIDAD UCI' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (etapaActual.IdEtapa == 26 && etapaActual.Estado == "F")
                    {
                        MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de CONFORMIDAD UCI' y en 'Estado Iniciado'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    if (etapaActual.IdEtapa != 46 && m_expediente.nIdTipoTramite != 57 && m_expediente.nIdTipoTramite != 56)
                    {
                        MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de Evaluación' ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (etapaActual.IdEtapa == 46 && etapaActual.Estado == "F" && m_expediente.nIdTipoTramite != 57 && m_expediente.nIdTipoTramite != 56)
                    {
                        MessageBox.Show("Para crear el 'N° de Cédula de Notificación' debe estar el trámite en la 'Etapa de Evaluación' y en 'Estado Iniciado'", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // An expediente with sEstado "R" stops the flow; the message asks the user to
                // approve the requisitos first, and focus moves to chkTodoRequisito.
                _estado = m_expediente.sEstado;

                if (_estado == "R")
                {
                    MessageBox.Show("Primero apruebe los requistos del trámite botón 'Registrar Revisión' o\r\nVuelva a designar al usurio que va evaluar, retrocediendo a la etapa 'Toma de Imagen' Finalizado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkTodoRequisito.Focus();
                    return;
                }
            }

            // Types 57, 56 and 60 do not need a saved quality change, so they pass the person's
            // current quality as both the current and the requested value. The other types pass
            // the requested quality from cambio, which the earlier check required to be non-null.
            if (m_expediente.nIdTipoTramite == 57 || m_expediente.nIdTipoTramite == 56
                || m_expediente.nIdTipoTramite == 60)
            {
                FrmCedulaNotificacion frmCedulaNotifi = new FrmCedulaNotificacion(m_expediente.sNumeroTramite, obj_person.IdCalidad, obj_person.IdCalidad,
              bAntecedenteMercoSur, nIdEstadoCertiAntePenal, bAntecedentePenal, nIdRequisitoInvalido);
                frmCedulaNotifi.ShowDialog();
            }
            else
            {
                FrmCedulaNotificacion frmCedulaNotifi = new FrmCedulaNotificacion(m_expediente.sNumeroTramite, obj_person.IdCalidad, cambio.IdCalSolicitada,
               bAntecedenteMercoSur, nIdEstadoCertiAntePenal, bAntecedentePenal, nIdRequisitoInvalido);


                frmCedulaNotifi.ShowDialog();
            }

            /////////////// REFRESCAR GRILLA //////////////
            FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
            // The row index is saved before the list is reloaded, so that afterwards the same
            // position can be reselected, made current on column 1 and scrolled into view.
            ListarTramitesParaVerificador();
            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
            dgwTramitesAsignados.Refresh();


        }

        /// <summary>
        /// Returns the service's answer on whether the country of the person's nationality belongs
        /// to the agreement; the result is passed through unchanged.
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {
            bool Existe = false;
            bool valor = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);
            if(valor)
            {
                Existe = true;
            }
            return Existe;

        }


        /// <summary>
        /// Looks up any existing antecedent verification for the tramite. A missing record, or one
        /// whose id is 0 or less, gives "0"; verification state 1 gives the pending message; any
        /// other state gives "1".
        /// </summary>
        private String existeVerificacionTramite(String sNumeroTramite)
        {
            String respuesta = "0";

            VerificacionAntecedentesInm objVerificacion = Globales.ServicioRemoto.getConsultaVerificacionPorTramite(sNumeroTramite);
            if (objVerificacion != null && objVerificacion.nIdVerificacionAntecedentes > 0)
            {
                if (objVerificacion.nIdEstadoVerificacion == 1)
                {
                    respuesta = "No es posible continuar. La verificación de antecedentes se encuentra pendiente de verificación.";
                }
                else
                {
                    respuesta = "1";
                }
            }

            return respuesta;
        }

        /// <summary>
        /// Validates the inputs, sends a new antecedent verification request and turns the answer
        /// into "0" or a message. The preconditions run in sequence and each failure overwrites the
        /// message, so the last failing one is reported. Example: a null persona together with a
        /// null DNI returns the DNI message.
        /// </summary>
        private String consultarAntecedentesInm(Persona persona, ExpedienteRevisor expediente)
        {
            string strResultado = "OK";
            String respuesta = "0";

            if (persona == null)
            {
                respuesta = "1";
                strResultado = "Los datos de la persona son nulos";
            }
            if (expediente == null)
            {
                respuesta = "1";
                strResultado = "Los datos del expediente son nulos";
            }
            if (Globales.UsuarioActual.DNI == null)
            {
                respuesta = "1";
                strResultado = "El usuario consultante no tiene DNI";
            }
            // The length test runs only after the earlier checks pass, so a null DNI is never
            // dereferenced here. A valid DNI has exactly 8 characters.
            if (respuesta.Equals("0") && Globales.UsuarioActual.DNI.Length != 8)
            {
                respuesta = "1";
                strResultado = "El usuario consultante no tiene DNI o no es valido";
            }

            if (respuesta.Equals("0"))
            {
                VerificacionAntecedentesInm objVerificacion = new VerificacionAntecedentesInm();
                if (persona != null)
                {
                    objVerificacion.sNombres = persona.Nombre;
                    objVerificacion.sPrimerApellido = persona.ApellidoPaterno;
                    objVerificacion.sSegundoApellido = persona.ApellidoMaterno;
                    objVerificacion.uIdPersona = persona.IdPersona;
                    // Null document and nationality fields are sent as empty strings.
                    objVerificacion.sNumDocIdentidad = persona.NumDocIdentidad == null ? "" : persona.NumDocIdentidad;
                    objVerificacion.sIdPaisNacionalidad = persona.IdPaisNacionalidad == null ? "" : persona.IdPaisNacionalidad;
                    objVerificacion.sIdDocIdentidad = persona.IdDocIdentidad == null ? "" : persona.IdDocIdentidad;
                }
                else
                    strResultado = "1";

                if (expediente != null)
                {
                    objVerificacion.sNumeroTramite = expediente.sNumeroTramite;
                    // The stage id comes from the form's etapaActual field, not from the
                    // expediente.
                    objVerificacion.nIdEtapaTramite = etapaActual.IdEtapa;
                }
                // These audit fields identify the operator, session, user and workstation that
                // made the query.
                objVerificacion.nIdoperador = Globales.UsuarioActual.IdOperador;
                objVerificacion.nIdSesion = Globales.UsuarioActual.IdSesion;
                objVerificacion.sDniUsuario = Globales.UsuarioActual.DNI;
                objVerificacion.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
                objVerificacion.sIpAuditoria = Globales.EstacionActual.NumeroIP;
                objVerificacion.sNombrePc = Globales.EstacionActual.Nombre;
                objVerificacion.sNombreUsuario = Globales.UsuarioActual.Login;
                objVerificacion.sModoConsulta = "1";
                objVerificacion.sObservaciones = "";

                // The service result replaces the request object, and its id and state decide the
                // outcome.
                objVerificacion = Globales.ServicioRemoto.getVerificarAntecedentesInm(objVerificacion);
                // An id above 0 with state 1 returns the message about data needing verification,
                // and an id above 0 with any other state returns "0". An id of 0 or less returns
                // the exception message.
                if (objVerificacion.nIdVerificacionAntecedentes > 0)
                {
                    if (objVerificacion.nIdEstadoVerificacion == 1)
                    {
                        strResultado = "No es posible continuar,la verificación de antecedentes retornó datos que deben ser verificados.";

                    }
                    else
                    {
                        strResultado = "0";
                    }

                }
                else
                {
                    strResultado = "Se produjó una expeción al realizar la verificación de antecedentes";
                }

            }

            return strResultado;

        }


    }
}
