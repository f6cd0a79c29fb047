/*
 * Closes an application (trámite) from the notification form and shows its background-check
 * results. The four closing handlers all run the same steps. They re-read the application from
 * Globales.ServicioRemoto and refuse finished states, require a justification when the
 * unfavourable box is checked, run the pre-evaluation, ask for confirmation and call
 * GuardarDesfavorable. They then write the exoneration record, make the type-specific close call,
 * finish the stage, release the file and print. chekDesfav_CheckedChanged decides which of those
 * buttons can be pressed. getVerificaBloqueoAntecedentes and DatosCERAP can force that box on and
 * lock it. The methods share form state: sNumTram, m_tramiteInm, m_etapaActual,
 * objExoDerPagoTramiteRecuperado, bAntecedentePenal and bBloqueaBotonesCERAP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : System.Windows.Forms.Form
    {
        #region Métodos

        /// <summary>
        /// Needs a year that is not in the future and is one of 2008 through 2015. Empty text only
        /// shows a message and refocuses; it does not set e.Cancel, so focus can still leave the
        /// box. Text that is not a number is read as 0, so the range check rejects it. Once the
        /// current year passes 2015, the listed years are all past years, so the future-year check
        /// can never be the one that rejects a listed year.
        /// </summary>
        private void txtAñoAntig_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The test is for exactly empty text, so a box holding only spaces skips this branch
            // and reaches the parse, where it fails and becomes 0.
            if (txtAñoAntig.Text == "")
            {
                MessageBox.Show("ESCRIBA EL AÑO A REGISTRAR EL INFORME.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAñoAntig.Focus();
            }
            else
            {
                int x;
                if (!int.TryParse(txtAñoAntig.Text, out x)) x = 0;
                // The year comes from FechaActu. For example, if FechaActu is in 2012, typing 2014
                // is stopped here with the future-year message and never reaches the list check
                // below.
                if (x > FechaActu.Year)
                {
                    MessageBox.Show("NO PUEDE COLOCAR UN AÑO SUPERIOR AL ACTUAL.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAñoAntig.Focus();
                    return;
                }
                // Example: "07" parses as 7, passes the future-year check and is rejected here.
                // "2016" is rejected here once FechaActu's year is 2016 or later, and by the check
                // above before that.
                if (x != 2015 && x != 2014 && x != 2013 && x != 2012 && x != 2011 && x != 2010 && x != 2009 && x != 2008)
                {
                    MessageBox.Show("SOLO DEBE ELEGIR UN AÑO DESDE EL 2008 AL 2015.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAñoAntig.Focus();
                    return;
                }
            }
        }
        /// <summary>
        /// Denies the file (state "D"). The current application is read from the service and
        /// checked against the closed states. Only after that come the justification check, the
        /// pre-evaluation, two confirmations, the unfavourable save, the exoneration update, the
        /// type-specific close, stage finalisation, file release and printing.
        /// </summary>
        private void cmdDenegar_Click(object sender, System.EventArgs e)
        {
            // The new instance is replaced at once by the service result, so the state stored by
            // the service at click time decides whether the file can still be closed.
            TramiteInm oTramiteActual = new TramiteInm();
            oTramiteActual = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);


            //"N" =No Presentada
            //"B" =Abandono
            //"E" =Desistido
            //"D" =Denegada
            if ((oTramiteActual.EstadoActual == "A") || (oTramiteActual.EstadoActual == "R") || (oTramiteActual.EstadoActual == "D") || (oTramiteActual.EstadoActual == "S")
                || (oTramiteActual.EstadoActual == "E") || (oTramiteActual.EstadoActual == "B") || (oTramiteActual.EstadoActual == "N"))
            {
                // Seven codes count as finished: the four written by these closing actions (D, B,
                // N, E) plus A, R and S. Each action therefore also refuses an application that
                // another action already closed.
                MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only exactly empty text fails, so spaces count as a justification. With chekDesfav
            // unchecked, an empty ctlrequisitosAdjunto is accepted.
            if ((ctlrequisitosAdjunto.Text == "") && (chekDesfav.Checked == true))
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The state letter of this action is passed to cmdGuarPreEvaluacion. A return of "OK"
            // ends the click before any confirmation or write; any other value lets the flow
            // continue.
            if (cmdGuarPreEvaluacion("D") == "OK")
            {
                return;
            }
            if (oTramiteActual != null)
            {
                // Everything from the confirmation to printing sits in this try. Its catch
                // reports every exception, so a failed service call stops the remaining steps
                // with a message. Only the denial has this wrapper; the other three actions let
                // exceptions propagate.
                try
                {
                    // The first box is informational only. The Yes/No box after it is the one that
                    // can stop the action, and No returns before anything is written.
                    MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Denegar' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Denegar' el Trámite Nro. " + sNumTram + " ? ", "Mensaje:", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    };
                    // The unfavourable result must be saved before the application is closed. A
                    // false return leaves the application open and the exoneration record
                    // unchanged.
                    if (!GuardarDesfavorable())
                    {
                        return;
                    }
                    // A fresh ExoPagTramVulner replaces the form field on each run, carrying only
                    // the number from ctlNroInterno plus state and comment. The exoneration record
                    // is keyed by that text box, not by sNumTram.
                    objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                    objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                    objExoDerPagoTramiteRecuperado.sEstado = "D";
                    objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ DENEGADO POR QUE  SE DENEGÓ EL TRÁMITE SATISFACTORIAMENTE";
                    Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                    // Only CAM_CALMIG, PRO_RES and PER_TRAB are closed by
                    // type here. PER_TRAB goes through the work-permit close
                    // call with "D". Other types fall through with no close, yet the stage is
                    // still finished and the file still released.
                    switch (oTramiteActual.IdTipoTramite)
                    {
                        case (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG:
                            // The same letter "D" given to the pre-evaluation is sent to the
                            // type-specific close call, so both record the same outcome.
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "D"); // Denegado
                            break;
                        case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "D"); // Denegado
                            break;
                        case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TRAB:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(sNumTram, "D"); // Denegado
                            break;
                    }

                    // The success message appears before the stage is finished and the file
                    // released. If one of those later calls fails, the catch below reports it
                    // after the user has already seen this message.
                    MessageBox.Show("Se Denegó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // CargarEtapas runs just before m_etapaActual is sent to
                    // EtapaTramiteInmFinalizar, so the stage that gets finished is whatever
                    // m_etapaActual holds after that reload.
                    CargarEtapas();
                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                    // After the stage is closed, the final result is reloaded and the form's
                    // controls are set for a finished application.
                    CargarResultadoFinalTramite();
                    ColocarComoFinEnabled();
                    // The configured dependency is compared after trimming. For example, "27 "
                    // becomes "27" and is replaced by DependenciasInm.OFI_PRIN_MIGRACIONES, while
                    // "05" is passed on untouched.
                    string sIdDependenciaLiberar = Globales.DependenciaConfigurada;
                    if (sIdDependenciaLiberar.Trim() == "27")
                    {
                        sIdDependenciaLiberar = DependenciasInm.OFI_PRIN_MIGRACIONES;
                    }
                    // The file is released with the number from the service record, the current
                    // operator's id and the chosen dependency; the last two arguments are empty
                    // strings.
                    Globales.ServicioRemoto.ExpedienteRevisorCuliminar(oTramiteActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, sIdDependenciaLiberar, "", "");

                    // Printing reuses the print button's handler with this click's sender and
                    // arguments as the last step. Calling the handler directly runs it whether or
                    // not cmdImprimir is enabled.
                    this.cmdImprimir_Click(sender, e);
                }
                catch (Exception ex)
                {
                    // Any exception from the try goes to SimException.LanzarError. Steps that
                    // already finished, such as the unfavourable save or the exoneration update,
                    // are not undone here.
                    SimException.LanzarError(ex);
                }
            }
        }
        /// <summary>
        /// Records the file as abandoned ("B"). It follows the same order as cmdDenegar_Click:
        /// read the application, reject finished applications, require a justification, run the
        /// pre-evaluation, confirm twice, save the unfavourable result, release the exoneration
        /// record, close by type, finish the stage, release the file and print.
        /// </summary>
        private void cmdAbandonar_Click(object sender, System.EventArgs e)
        {
            TramiteInm oTramiteActual = new TramiteInm();
            oTramiteActual = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            //"N" =No Presentada
            //"B" =Abandono
            //"E" =Desistido
            //"D" =Denegada
            if ((oTramiteActual.EstadoActual == "A") || (oTramiteActual.EstadoActual == "R") || (oTramiteActual.EstadoActual == "D") || (oTramiteActual.EstadoActual == "S") || (oTramiteActual.EstadoActual == "E")
               || (oTramiteActual.EstadoActual == "B") || (oTramiteActual.EstadoActual == "N"))
            {
                MessageBox.Show("No se puede registrar como 'Abandono' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if ((ctlrequisitosAdjunto.Text == "") && (chekDesfav.Checked == true))
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // "B" is the letter used both for the pre-evaluation and for the type-specific close
            // calls below.
            if (cmdGuarPreEvaluacion("B") == "OK")
            {
                return;
            }
            if (oTramiteActual != null)
            {
                // The confirmation wording differs only in naming the abandonment; as with the
                // denial, choosing No returns before GuardarDesfavorable or any service write.
                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y registrar como 'Abandono' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y registrar como 'Abandono' el Trámite Nro. " + sNumTram + " ?", "Mensaje:", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                };
                if (!GuardarDesfavorable())
                {
                    return;
                }
                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                // Abandonment marks the exoneration record "L" with a released comment. Denial uses
                // "D" instead. This write happens only once the unfavourable result is saved.
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE  EL TRÁMITE SE REGISTRÓ COMO ABANDONO ";
                Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                // PRO_PERM is handled here but not in the denial switch.
                // PER_TRAB is handled in the denial switch but not here. Any
                // other type is not closed by a type-specific call, and the method still goes on
                // to finish the stage and release the file.
                switch (oTramiteActual.IdTipoTramite)
                {
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "B"); // Abandono
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "B"); // Abandono
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "B"); // Abandono
                        break;
                }

                // As in the denial, the success message comes before the stage is finished and the
                // file is released.
                MessageBox.Show("Se registró como 'Abandono' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CargarEtapas();
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                string sIdDependenciaLiberar = Globales.DependenciaConfigurada;
                // The same rule as the denial: a trimmed "27" is replaced by OFI_PRIN_MIGRACIONES,
                // and any other value is passed through.
                if (sIdDependenciaLiberar.Trim() == "27")
                {
                    sIdDependenciaLiberar = DependenciasInm.OFI_PRIN_MIGRACIONES;
                }
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(oTramiteActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador,
                    sIdDependenciaLiberar, "", "");
                this.cmdImprimir_Click(sender, e);
            }
        }
        /// <summary>
        /// Records the application as not presented ("N"). It uses the same step order as the
        /// abandonment, the same "L" exoneration state and the same three closed types: CAM_CALMIG,
        /// PRO_RES and PRO_PERM. Its confirmation is the only one that warns that registered
        /// payments will be deleted and the application cannot be reused. This method itself makes
        /// no payment call; it passes "N" to the pre-evaluation and close calls.
        /// </summary>
        private void cmdNoPresentada_Click(object sender, System.EventArgs e)
        {
            TramiteInm oTramiteActual = new TramiteInm();
            oTramiteActual = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            if ((oTramiteActual.EstadoActual == "A") || (oTramiteActual.EstadoActual == "R") || (oTramiteActual.EstadoActual == "D") || (oTramiteActual.EstadoActual == "S") || (oTramiteActual.EstadoActual == "E")
              || (oTramiteActual.EstadoActual == "B") || (oTramiteActual.EstadoActual == "N"))
            {
                MessageBox.Show("No se puede registrar como 'No Presentada' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if ((ctlrequisitosAdjunto.Text == "") && (chekDesfav.Checked == true))
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A return of "OK" from the pre-evaluation with "N" ends the click before the warning
            // dialog is shown.
            if (cmdGuarPreEvaluacion("N") == "OK")
            {
                return;
            }
            if (oTramiteActual != null)
            {
                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y registrar como 'No Presentada' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The "\r\n" puts the reminder about deleted payments on its own line inside the
                // Yes/No dialog.
                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y registrar como 'No Presentada' el Trámite Nro. " + sNumTram + " ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                };
                if (!GuardarDesfavorable())
                {
                    return;
                }
                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                // Not presented releases the exoneration record ("L") like abandonment and
                // desistance; only the denial writes "D".
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE EL TRÁMITE SE REGISTRÓ COMO NO PRESENTADO ";
                Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                // PER_TRAB has no case here, so a work-permit application marked not presented
                // gets no type-specific close but still has its stage finished and its file
                // released.
                switch (oTramiteActual.IdTipoTramite)
                {
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "N"); // No Presentada
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "N"); // No Presentada
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "N"); // No Presentada
                        break;
                }
                MessageBox.Show("Se registró como 'No Presentada' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CargarEtapas();
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                string sIdDependenciaLiberar = Globales.DependenciaConfigurada;
                if (sIdDependenciaLiberar.Trim() == "27")
                {
                    sIdDependenciaLiberar = DependenciasInm.OFI_PRIN_MIGRACIONES;
                }
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(oTramiteActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador,
                    sIdDependenciaLiberar, "", "");
                this.cmdImprimir_Click(sender, e);
            }
        }
        /// <summary>
        /// Records the application as desisted. It passes "E" to the pre-evaluation and the close
        /// calls, and its messages use 'Desistir' for the confirmation and 'Desestimó' for success.
        /// Its steps, the "L" exoneration state and the three closed types match the abandonment.
        /// The only difference is how the released dependency is chosen, which gives the same
        /// result.
        /// </summary>
        private void cmdDesestimar_Click(object sender, System.EventArgs e)
        {
            TramiteInm oTramiteActual = new TramiteInm();
            oTramiteActual = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            //"N" =No Presentada
            //"B" =Abandono
            //"E" =Desistido
            //"D" =Denegada
            if ((oTramiteActual.EstadoActual == "A") || (oTramiteActual.EstadoActual == "R") || (oTramiteActual.EstadoActual == "D") || (oTramiteActual.EstadoActual == "S") || (oTramiteActual.EstadoActual == "E")
              || (oTramiteActual.EstadoActual == "B") || (oTramiteActual.EstadoActual == "N"))
            {
                MessageBox.Show("No se puede 'Desistir' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if ((ctlrequisitosAdjunto.Text == "") && (chekDesfav.Checked == true))
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // "E" is the letter used for this action in the pre-evaluation, the state check list
            // and the close calls.
            if (cmdGuarPreEvaluacion("E") == "OK")
            {
                return;
            }
            if (oTramiteActual != null)
            {
                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Desistir' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Desistir' el Trámite Nro. " + sNumTram + "  ?", "Mensaje:", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                };
                if (!GuardarDesfavorable())
                {
                    return;
                }
                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE SE DESESTIMÓ EL TRÁMITE ";
                Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                switch (oTramiteActual.IdTipoTramite)
                {
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "E"); // Desistido
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "E"); // Desistido
                        break;
                    case (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM:
                        Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "E"); // Desistido
                        break;
                }
                MessageBox.Show("Se 'Desestimó' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CargarEtapas();
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                // The dependency is chosen with an if/else instead of overwriting a copy. The
                // result matches the other actions: a trimmed "27" gives OFI_PRIN_MIGRACIONES, and
                // any other configured value is used as it stands, untrimmed.
                string sIdDependenciaLiberar = "";
                if (Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada.Trim() == "27")
                {
                    sIdDependenciaLiberar = DependenciasInm.OFI_PRIN_MIGRACIONES;
                }else
                {
                    sIdDependenciaLiberar = Globales.DependenciaConfigurada;
                }
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(oTramiteActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador,
                    sIdDependenciaLiberar, "", "");
                this.cmdImprimir_Click(sender, e);
            }
        }


        /// <summary>
        /// Sets which closing buttons can be pressed. While the box is checked, the blocks run in
        /// order and a later one overrides an earlier one. Example: ANTES_EV_NP "1" on a PER_TRAB
        /// application first enables only cmdNoPresentada, then the PER_TRAB block disables it and
        /// leaves only cmdDenegar. If ANTES_EV_NP is neither "0" nor "1" and the type is not
        /// PER_TRAB, the four action buttons keep their previous state.
        /// </summary>
        private void chekDesfav_CheckedChanged(object sender, EventArgs e)
        {
            if (chekDesfav.Checked)
            {
                // ANTES_EV_NP is compared as text. With "0", all four closing actions are allowed
                // and plain saving is turned off.
                if (ANTES_EV_NP == "0")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = true;
                    cmdDenegar.Enabled = true;
                    cmdDesestimar.Enabled = true;
                    cmdGuardar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }
                // With "1", only not-presented stays available. cmdGuardar is not touched here, so
                // it keeps its previous state unless a later block changes it.
                if (ANTES_EV_NP == "1")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = false;
                    cmdDesestimar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }
                // PER_TRAB leaves only the denial. This matches the handlers: only
                // cmdDenegar_Click has a PER_TRAB close call.
                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TRAB)
                {
                    cmdNoPresentada.Enabled = false;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = true;
                    cmdDesestimar.Enabled = false;
                    cmdGuardar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }
                // cmdSustraccion is enabled for these four types only while the box is checked;
                // for every other type, and after unchecking, it is disabled.
                if ((m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA) || (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM) || 
                    (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES) || (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG))
                {
                    cmdSustraccion.Enabled = true;
                }else
                {
                    cmdSustraccion.Enabled = false;
                }
            }
            // Unchecking disables all five action buttons and the justification box, and turns
            // saving back on.
            if (chekDesfav.Checked == false)
            {
                cmdNoPresentada.Enabled = false;
                cmdAbandonar.Enabled = false;
                cmdDenegar.Enabled = false;
                cmdSustraccion.Enabled = false;
                cmdDesestimar.Enabled = false;
                ctlrequisitosAdjunto.Enabled = false;
                cmdGuardar.Enabled = true;
            }
            // This runs last, so a penal record keeps cmdGuardar disabled even right after
            // unchecking set it to true.
            if (bAntecedentePenal == true)
            {
                cmdGuardar.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the background-verification result for the given application number. A record with
        /// an id above 0 fills the state label and observations, then colours the label. State 0 or
        /// 2 gives green-yellow, 3 gives orange and 4 gives red. Any other state leaves the
        /// previous colour. State 4 also disables saving and forces chekDesfav on and locked,
        /// leaving only the unfavourable closing actions. Setting Checked raises the box's
        /// CheckedChanged event when the value actually changes.
        /// </summary>
        private void getVerificaBloqueoAntecedentes(string sNumeroTramite)
        {
            VerificacionAntecedentesInm oVerificacionAntecedentes = Globales.ServicioRemoto.getConsultaVerificacionPorTramite(sNumeroTramite);
            if (oVerificacionAntecedentes != null)
            {
                // A null result or an id of 0 or less leaves the label, observations and colour
                // unchanged.
                if (oVerificacionAntecedentes.nIdVerificacionAntecedentes > 0){
                    lblEstadoVerificacionAntecedentes.Text = oVerificacionAntecedentes.sEstadoVerificacion;
                    txtObsVerificacionAntecedentes.Text = oVerificacionAntecedentes.sObservaciones;

                    if (oVerificacionAntecedentes.nIdEstadoVerificacion == 2 || oVerificacionAntecedentes.nIdEstadoVerificacion == 0)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = Color.GreenYellow;
                    }
                    if (oVerificacionAntecedentes.nIdEstadoVerificacion == 3)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = Color.Orange;
                    }
                    if (oVerificacionAntecedentes.nIdEstadoVerificacion == 4)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = Color.Red;
                        // cmdGuardar is disabled before the box is checked; the penal-record rule
                        // below keeps it disabled either way.
                        cmdGuardar.Enabled = false;
                        chekDesfav.Checked = true;
                        chekDesfav.Enabled = false;
                    }
                }
            }
            // This applies even when no verification record was found, so a penal record always
            // blocks plain saving here.
            if (bAntecedentePenal == true)
            {
                cmdGuardar.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the GbDetalle group only when the application is a change of status from Cancelado
        /// to Residente. In that case it fills the group from DatosCERAP. For any other
        /// application, including one with no CambioCalMig record, the group is hidden.
        /// </summary>
        private void ValidarCERAP()
        {
            Boolean bReentrada = false;
            Persona objInmigrante = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
            // If no person is found, the method returns before GbDetalle is set, so the group
            // keeps its current visibility.
            if (objInmigrante == null)
            {
                return;
            }
            CambioCalMig objCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
            //Cuando es cambio de calidad de cancelación a residente, se pide el certificado REEntradas migratorias.
            if (objCambioCalMig != null && objCambioCalMig.IdCalAnterior == (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Cancelado && objCambioCalMig.IdCalSolicitada == (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Residente)
            {
                bReentrada = true;
            }
            // GbDetalle is set from bReentrada here, and DatosCERAP sets it to true again on both
            // of its paths.
            GbDetalle.Visible = bReentrada;
            if (bReentrada)
            {
                DatosCERAP(m_tramiteInm.IdPersona);
            }
        }
        /// <summary>
        /// Reads the person's certificate with type "02" and origin "PNP" and writes three results
        /// into the labels through DevuelveResultado. It locks the form into the unfavourable path
        /// when the certificate exists but is marked unavailable.
        /// </summary>
        private void DatosCERAP(Guid uIdPersona)
        {
            try
            {
                CertificadoCita oCertificadoCitaCERAP = new CertificadoCita();
                oCertificadoCitaCERAP.sTipo = "02";
                oCertificadoCitaCERAP.uIdPersona = uIdPersona;
                oCertificadoCitaCERAP.sIdOrigen = "PNP";

                oCertificadoCitaCERAP = Globales.ServicioRemoto.LeerCertificadoCita(oCertificadoCitaCERAP);
                if (oCertificadoCitaCERAP == null)
                {
                    GbDetalle.Visible = true;
                    // With no certificate, DevuelveResultado(4) falls to its default text for all
                    // three labels. The return then skips the penal-record check further down.
                    LblRequisitoria.Text = DevuelveResultado(4);
                    LblAntecedentes.Text = DevuelveResultado(4);
                    LblImpedimento.Text = DevuelveResultado(4);
                    return;
                }
                else
                {
                    GbDetalle.Visible = true;
                    LblRequisitoria.Text = DevuelveResultado(oCertificadoCitaCERAP.nInRequisitoria);
                    LblAntecedentes.Text = DevuelveResultado(oCertificadoCitaCERAP.nInAntecedente);
                    LblImpedimento.Text = DevuelveResultado(oCertificadoCitaCERAP.nInImpedimento);
                    // A null bDisponibilidad is stored as false in bBloqueaBotonesCERAP.
                    bBloqueaBotonesCERAP = (oCertificadoCitaCERAP.bDisponibilidad != null) ? oCertificadoCitaCERAP.bDisponibilidad.Value : false;

                    // Both is-tests are false when the nullable value is null. So the lock needs a
                    // certificate id above 0 and a bDisponibilidad of exactly false. Example: id
                    // 15 with bDisponibilidad false locks the form, while id 15 with a null
                    // bDisponibilidad does not.
                    if ((oCertificadoCitaCERAP.nIdCertificadoCita is int && oCertificadoCitaCERAP.nIdCertificadoCita > 0) &&
                        (oCertificadoCitaCERAP.bDisponibilidad is Boolean && oCertificadoCitaCERAP.bDisponibilidad == false))
                    {
                        // The box is checked and disabled so the user can only close the
                        // application unfavourably. Saving and the print button are both turned
                        // off.
                        chekDesfav.Checked = true;
                        chekDesfav.Enabled = false;
                        cmdGuardar.Enabled = false;
                        cmdImprimir.Enabled = false;

                    }
                }
                // Reached only when a certificate was found; the no-certificate path returns
                // before this.
                if (bAntecedentePenal == true)
                {
                    cmdGuardar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or from filling the labels ends the method here
                // and goes to SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Turns a result code into label text. 0 gives "No Tiene", 1 gives "Si Tiene" and 3 gives
        /// "No se realizó la consulta". Any other value, including 2, 4 and null, gives the default
        /// text.
        /// </summary>
        private string DevuelveResultado(int? nNumero)
        {
            string sResultado = "";
            switch (nNumero)
            {
                case 0:
                    sResultado = "No Tiene";
                    break;
                case 1:
                    sResultado = "Si Tiene";
                    break;
                case 3:
                    sResultado = "No se realizó la consulta";
                    break;
                default:
                    sResultado = "No Generó certificado digital";
                    break;
            }

            return sResultado;
        }
        /// <summary>
        /// Formats a date as day, Spanish month name and year joined by " de " and " del ".
        /// Example: 5 March 2013 becomes "05 de Marzo del 2013", and day 23 stays "23".
        /// </summary>
        private string DevuelveFecha(DateTime dFecha)
        {
            string sResultado = "";

            string sDia = "";
            string sMes = "";
            DateTime dFechaNace = Convert.ToDateTime(dFecha);
            // Days 1 to 9 get a leading zero through the cases; for day 2 the += on an empty
            // string gives the same "02". Days 10 and above use the plain number.
            switch (dFechaNace.Day)
            {
                case 1: sDia = "01"; break;
                case 2: sDia += "02"; break;
                case 3: sDia = "03"; break;
                case 4: sDia = "04"; break;
                case 5: sDia = "05"; break;
                case 6: sDia = "06"; break;
                case 7: sDia = "07"; break;
                case 8: sDia = "08"; break;
                case 9: sDia = "09"; break;
                default:
                    sDia = Convert.ToDateTime(dFecha).Day.ToString();
                    break;
            };
            DateTime dFechaMes = Convert.ToDateTime(dFecha);
            // Month is always 1 to 12, so one case always fills sMes and the month name is never
            // empty.
            switch (dFechaMes.Month)
            {
                case 1: sMes += "Enero"; break;
                case 2: sMes += "Febrero"; break;
                case 3: sMes += "Marzo"; break;
                case 4: sMes += "Abril"; break;
                case 5: sMes += "Mayo"; break;
                case 6: sMes += "Junio"; break;
                case 7: sMes += "Julio"; break;
                case 8: sMes += "Agosto"; break;
                case 9: sMes += "Septiembre"; break;
                case 10: sMes += "Octubre"; break;
                case 11: sMes += "Noviembre"; break;
                case 12: sMes += "Diciembre"; break;
            }
            // The year comes straight from the parameter, with no padding; Year is at least 1 and
            // at most 9999.
            sResultado = sDia + " de " + sMes + " del " + dFecha.Year.ToString();
            return sResultado;
        }
        #endregion
    }
}
