/*
 * Carries out the closing actions of an immigration application on this form and the checks that
 * decide which of those actions are offered. Each close handler (deny, abandon, not presented,
 * desist) follows the same steps. It rereads the application, refuses it if it is already closed,
 * and requires a justification when the unfavourable box is ticked. It then runs the
 * pre-evaluation save, asks for confirmation, saves the unfavourable result, updates the fee
 * exemption record, calls the culmination service for the application's type, finishes the current
 * stage and the reviewer file, and prints. The unfavourable check box handler and the background,
 * CERAP and certificate checks enable, disable or lock those buttons, and three of them apply the
 * shared bAntecedentePenal flag last to disable saving. NotificarCedula builds a mailbox
 * notification from a server-generated paragraph and the beneficiary list and sends it to SINE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Entidad.Sine.Entity;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {




        /// <summary>
        /// Closes the application as denied ("D"). The fee exemption record is marked "D" only
        /// after the checks, the confirmation and the unfavourable save have succeeded.
        /// </summary>
        private void cmdDenegar_Click(object sender, EventArgs e)
        {


            // The new instance is replaced at once by the record read from the remote service, so
            // only that read result is used below.
            TramiteInm objTramiteInm = new TramiteInm();





            // The state is read here without a null check; the null check further down comes after this point and therefore never
            // guards it.
            objTramiteInm = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            // States A, R, D, S, E, B and N count as closed, so a closed application cannot be closed
            // again. The same list is repeated in each close handler.
            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R" || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "S" || objTramiteInm.EstadoActual == "E" || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A justification is required only when the unfavourable box is ticked. The text is
            // compared with the empty string, so text made only of spaces passes the check.
            if ((ctlrequisitosAdjunto.Text == "") && chekDesfav.Checked)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // cmdGuarPreEvaluacion receives the target state letter. A result of "OK" ends the
            // handler before any confirmation or save, and any other result lets the close go on.
            if (cmdGuarPreEvaluacion("D") == "OK")
            {
                return;

            }
            if (objTramiteInm != null)
            {
                // An exception at any step is caught here and shown to the officer. Steps that
                // already ran stay done.
                try
                {


                    // This first box only informs the officer. The Yes/No box after it is the real
                    // confirmation, and answering No ends the handler with nothing written.
                    MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Denegar' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Denegar' el Trámite Nro. " + sNumTram + " ? ", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;




                    // GuardarDesfavorable must return true before anything is written to the
                    // exemption record or the culmination services. If it returns false, the close
                    // stops here.
                    if (!GuardarDesfavorable())
                        return;

                    // A new exemption record, keyed by the internal number in ctlNroInterno rather
                    // than by sNumTram, carries the new state. Deny marks it "D", while the other
                    // three close handlers mark it "L".
                    objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                    objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                    objExoDerPagoTramiteRecuperado.sEstado = "D";
                    objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ DENEGADO POR QUE  SE DENEGÓ EL TRÁMITE SATISFACTORIAMENTE";

                    Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                    // Only types 58, 57 and 60 have a culmination call for a denial. Any other
                    // type skips the switch but still goes through the stage, file and print steps
                    // below.
                    switch (objTramiteInm.IdTipoTramite)
                    {
                        case 58:
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "D");
                            break;
                        case 57:
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "D");//20150918
                            break;
                        case 60:
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(sNumTram, "D");
                            break;
                    }

                    MessageBox.Show("Se Denegó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The order is: reload the stages, finalise the stage held in m_etapaActual,
                    // reload the final result, then switch the form to its finished look.
                    CargarEtapas();
                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                    CargarResultadoFinalTramite();
                    ColocarComoFinEnabled();
                    //Finalizar expediente en sigma
                    string sIdDependencia = Comun.Globales.DependenciaConfigurada;
                    // Dependency "27", compared after trimming, is sent as "25". Any other
                    // configured value is sent unchanged and untrimmed, so " 27 " becomes "25"
                    // while "26" stays "26".
                    if (sIdDependencia.Trim() == "27")
                    sIdDependencia = "25";  //SUBDIRECCION DE MOVIMIENTO MIGRATORIO
                    Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramiteInm.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, sIdDependencia, "", "");
                    // Printing reuses the print button handler with the same sender and event
                    // arguments as the last step of the close.
                    cmdImprimir_Click(sender, e);

                }
                catch (Exception ex)
                {
                    // Only the exception message is shown. The remote calls that finished before
                    // the failure are not reverted.
                    MessageBox.Show("Se presentaron problemas al 'Denegar' el trámite Nro. " + sNumTram + ": " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }



        }

        /// <summary>
        /// Registers the application as abandoned ("B"). It follows the same order of checks and
        /// writes as the deny handler, but releases the exemption record with "L".
        /// </summary>
        private void cmdAbandonar_Click(object sender, EventArgs e)
        {


            TramiteInm objTramiteInm = new TramiteInm();





            objTramiteInm = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R" || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "S" || objTramiteInm.EstadoActual == "E" || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede registrar como 'Abandono' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((ctlrequisitosAdjunto.Text == "") && chekDesfav.Checked)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The state letter "B" is passed to the pre-evaluation save. A result of "OK" ends the
            // handler before the confirmation.
            if (cmdGuarPreEvaluacion("B") == "OK")
            {
                return;

            }
            // These steps run outside any try block. An exception from a remote call ends the
            // handler, and the steps that already ran stay done.
            if (objTramiteInm != null)
            {



                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y registrar como 'Abandono' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y registrar como 'Abandono' el Trámite Nro. " + sNumTram + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;

                // If the unfavourable save fails, the handler ends before the exemption record or
                // the culmination services are touched.
                if (!GuardarDesfavorable())
                    return;

                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                // "L" is the released state written by the abandon, not-presented and desist
                // handlers, in contrast to the "D" written by a denial.
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE  EL TRÁMITE SE REGISTRÓ COMO ABANDONO ";

                Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                // Abandonment has calls for types 58, 57 and 56. Type 60 has no case here, so only
                // the common steps below run for it.
                switch (objTramiteInm.IdTipoTramite)
                {
                    case 58:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "B");
                        break;
                    case 57:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "B");//20150918
                        break;
                    case 56:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "B");//20150918
                        break;
                }


                MessageBox.Show("Se registró como 'Abandono' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CargarEtapas();
                Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                //Finalizar expediente en sigma
                string sIdDependencia = Comun.Globales.DependenciaConfigurada;
                // Same dependency mapping as in the deny handler: a trimmed "27" is sent as "25",
                // and any other value is sent as configured.
                if (sIdDependencia.Trim() == "27")
                sIdDependencia = "25";  //SUBDIRECCION DE MOVIMIENTO MIGRATORIO
                Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramiteInm.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, sIdDependencia, "", "");
                cmdImprimir_Click(sender, e);

            }



        }

        /// <summary>
        /// Registers the application as not presented ("N"). This is the only close handler with a
        /// culmination call for type 55.
        /// </summary>
        private void cmdNoPresentada_Click(object sender, EventArgs e)
        {

            TramiteInm objTramiteInm = new TramiteInm();

            objTramiteInm = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R" || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "S" || objTramiteInm.EstadoActual == "E" || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede registrar como 'No Presentada' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((ctlrequisitosAdjunto.Text == "") && chekDesfav.Checked)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The state letter "N" is passed to the pre-evaluation save. A result of "OK" stops
            // the handler here.
            if (cmdGuarPreEvaluacion("N") == "OK")
            {
                return;

            }
            if (objTramiteInm != null)
            {

                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y registrar como 'No Presentada' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                // This confirmation adds a warning that registered payments are removed and the
                // application cannot be used again. Answering No ends the handler with nothing
                // written.
                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y registrar como 'No Presentada' el Trámite Nro. " + sNumTram + " ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;


                if (!GuardarDesfavorable())
                    return;

                // The exemption record for the internal number is released with "L" and a comment
                // naming the not-presented outcome.
                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE EL TRÁMITE SE REGISTRÓ COMO NO PRESENTADO ";

                Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                switch (objTramiteInm.IdTipoTramite)
                {
                    // Type 55 reaches its culmination service only through this handler. Types 58,
                    // 57 and 56 follow with the same "N" state.
                    case 55:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(sNumTram, "N");
                        break;
                    case 58:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "N");
                        break;
                    case 57:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "N");//20150918
                        break;
                    case 56:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "N");//20150918
                        break;
                }

                MessageBox.Show("Se registró como 'No Presentada' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CargarEtapas();
                Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                //Finalizar expediente en sigma
                string sIdDependencia = Comun.Globales.DependenciaConfigurada;
                if (sIdDependencia.Trim() == "27")
                    sIdDependencia = "25";  //SUBDIRECCION DE MOVIMIENTO MIGRATORIO
                Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramiteInm.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, sIdDependencia, "", "");
                cmdImprimir_Click(sender, e);
            }



        }


        /// <summary>
        /// Returns true only when the SINE reply is present and its code is "00". Every failure
        /// path shows a message box and returns false.
        /// </summary>
        public bool NotificarCedula(string NumeroTramite, string sestado, string idTipoTramite)
        {


            // The remote service returns a dictionary holding the paragraph under "sParrafo", plus
            // "nNumeroDoc" and "nAnio", which become the notification number and year.
            Dictionary<string, object> respuesta = Comun.Globales.ServicioRemoto.CrearParrafoMensajeBuzon(NumeroTramite.Trim(), sestado, "CDN", "");
            string sParrafo = respuesta["sParrafo"].ToString();
            // Removing the two style attributes leaves every paragraph start as a bare "<p>". The
            // split on "<p>" further down relies on this.
            sParrafo = sParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

            ExpedienteT01Out respuSine = null;
            List<ExpedienteT01> respuUsuario = null;
            string sTipoTram="";
            // Only type "55" loads the SINE user data. For any other type respuSine stays null,
            // and the method ends in the failure branch with an empty message.
            if (idTipoTramite == "55")
            {
                sTipoTram = "SOLICITUD DE VISA";
                 respuSine = Comun.Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite, TipoTramiteNot.SolicitudVisa);
                 respuUsuario = Comun.Globales.ServicioRemoto.ConsultarUsuarioSineSolicitudVisa(NumeroTramite.Trim());
            }
            // Waits one second on the calling thread, which blocks the form, before the first
            // reply is checked.
            System.Threading.Thread.Sleep(1000);
            // Code "00" is the success code tested on both SINE replies in this method.
            if (respuSine != null && respuSine.resultado.codigo.Equals("00"))
            {

                CrearNotificacionIn req = new CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion notificacion = new Entidad.Sine.Entity.Notificacion();
                notificacion.numeroExpediente = NumeroTramite;
                notificacion.strAsunto = String.Format(sTipoTram + " N° TRAMITE "+ "{0}",NumeroTramite);

                notificacion.listaPersonas = new List<PersonaInfo>();

                // The beneficiary table is stored in the PersonaBeneficiaria field, so it stays on
                // the form after this method returns.
                PersonaBeneficiaria = Comun.Globales.ServicioRemoto.ListarPersonaBeneficiaria(NumeroTramite);
                int valor = PersonaBeneficiaria.Rows.Count;
                int nValor = 0;
                // Rows are read by column position: 1 names, 2 paternal surname, 3 maternal
                // surname, 4 birth date, 11 nationality, 14 document type, 15 document number.
                // nValor gives a 1-based order, so the third row gets "3".
                for (int i = 0; i < valor; i++)
                {
                    nValor = nValor + 1;
                    PersonaInfo personaInfo = new PersonaInfo();
                    personaInfo.nNumOrden = nValor.ToString();
                    personaInfo.sPaterno = PersonaBeneficiaria.Rows[i][2].ToString();
                    personaInfo.sMaterno = PersonaBeneficiaria.Rows[i][3].ToString();
                    personaInfo.sNombres = PersonaBeneficiaria.Rows[i][1].ToString();
                    personaInfo.sTipoDoc = PersonaBeneficiaria.Rows[i][14].ToString();
                    personaInfo.sNumeroDoc = PersonaBeneficiaria.Rows[i][15].ToString();
                    personaInfo.sDescripNacionalidad = PersonaBeneficiaria.Rows[i][11].ToString();
                    personaInfo.dFechaNacimiento = PersonaBeneficiaria.Rows[i][4].ToString();
                    notificacion.listaPersonas.Add(personaInfo);
                    personaInfo = null;
                }
              
                // The body sent is the unedited paragraph from the dictionary, with its style
                // attributes still in place. Only the report fields below use the cleaned copy.
                notificacion.texto = respuesta["sParrafo"].ToString();
                // All user fields come from the first record of the SINE user list. Destination
                // and user share one id, and origin and creator share the current-user id.
                notificacion.idUsuDestino = respuUsuario[0].nIdUsuario;
                notificacion.nIdUsuario = respuUsuario[0].nIdUsuario;
                notificacion.idUsuOrigen = respuUsuario[0].nIdUsrActual;
                notificacion.idUsuCreacion = respuUsuario[0].nIdUsrActual;
                notificacion.numIdProcesoArea = respuUsuario[0].nIdProcesoSine;
                notificacion.nroIP = Comun.Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                notificacion.strNomApeDestinoConExp = String.Format("{0}, {1} {2}", respuUsuario[0].sNombre, respuUsuario[0].sPaterno, respuUsuario[0].sMaterno);

                
                // Splitting on "<p>" yields an empty piece before the first tag, then one piece
                // per paragraph with its closing tag. For "<p>T</p><p>X</p><p>F</p><p>B</p>",
                // piece 1 is "T</p>" (title) and piece 3 is "F</p>" (date). Fewer than four
                // paragraphs throws IndexOutOfRangeException.
                String[] values_Html = sParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
                // The date piece is saved before its <br/> tags are turned into line breaks,
                // because removing it from sParrafo needs the text exactly as it appears there.
                string fechaSinCambio = values_Html[3];
                values_Html[3] = values_Html[3].Replace("<br/>", "\r\n");
              
                // The report body is the paragraph text with the title and date pieces removed and
                // the remaining tags turned into line breaks. Only the removal strips those
                // pieces; the replace chain after it would not. The HtmlDecode call runs last so
                // that entities such as &amp; are decoded after the tags are gone and cannot be
                // mistaken for markup.
                notificacion.strContenidoReporte = System.Web.HttpUtility.HtmlDecode(sParrafo.Replace(values_Html[1], "").Replace(fechaSinCambio, "").Replace("</p>", "")
                    .Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "\n").Trim());
                // The title is the first paragraph with its strong tags and closing tag removed,
                // then HTML-decoded.
                notificacion.strTituloReporte = System.Web.HttpUtility.HtmlDecode(values_Html[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                // The date keeps the line breaks made from its <br/> tags above. Only the
                // paragraph tags are removed before decoding.
                notificacion.strFechaReporte = System.Web.HttpUtility.HtmlDecode(values_Html[3].Replace("<p>", "").Replace("</p>", ""));

                // Convert.ToInt32 throws if these dictionary values are not numeric. A null value
                // gives 0.
                notificacion.numNotificacion = Convert.ToInt32(respuesta["nNumeroDoc"]);
                notificacion.anio = Convert.ToInt32(respuesta["nAnio"]);


                req.notificacion = notificacion;
                req.opcionGuardar = 2;


                // The reply counts as success only when it is not null and its code is "00".
                // Otherwise its message, or an empty text, is shown.
                CrearNotificacionOut respuestaSINE = Comun.Globales.ServicioRemoto.CrearNotificacionSine(req, TipoTramiteNot.VerificacionAntecedentesPenales);
                if (respuestaSINE != null && respuestaSINE.resultado.codigo.Equals("00"))
                {
                    return true; 
                }
                else
                {
                    MessageBox.Show("Se presentaron problemas: " + (respuestaSINE != null ? respuestaSINE.resultado.mensaje : ""), "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                // This branch covers a null first reply, including every type other than "55", as
                // well as a reply with a code other than "00".
                MessageBox.Show("Se presentaron problemas: " + (respuSine != null ? respuSine.resultado.mensaje : ""), "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
                
        }




        /// <summary>
        /// Registers the application as desisted ("E"). It uses the same sequence as the abandon
        /// handler and the same three type cases.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {


            TramiteInm objTramiteInm = new TramiteInm();





            objTramiteInm = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            // The same list of closed states applies here: A, R, D, S, E, B and N all refuse the
            // action.
            if (objTramiteInm.EstadoActual == "A" || objTramiteInm.EstadoActual == "R" || objTramiteInm.EstadoActual == "D" || objTramiteInm.EstadoActual == "S" || objTramiteInm.EstadoActual == "E"
                || objTramiteInm.EstadoActual == "B" || objTramiteInm.EstadoActual == "N")
            {
                MessageBox.Show("No se puede 'Desistir' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((ctlrequisitosAdjunto.Text == "") && chekDesfav.Checked)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The state letter "E" is passed to the pre-evaluation save. A result of "OK" ends the
            // handler.
            if (cmdGuarPreEvaluacion("E") == "OK")
            {
                return;

            }
            if (objTramiteInm != null)
            {


                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Desistir' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Desistir' el Trámite Nro. " + sNumTram + "  ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;


                // A failed unfavourable save stops the handler before the exemption record is
                // released.
                if (!GuardarDesfavorable())
                    return;

                objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                objExoDerPagoTramiteRecuperado.sEstado = "L";
                objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ LIBERADO POR QUE SE DESESTIMÓ EL TRÁMITE ";

                Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                // Desisting has calls for types 58, 57 and 56. Other types still get the common
                // finishing steps.
                switch (objTramiteInm.IdTipoTramite)
                {
                    case 58:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(sNumTram, "E");
                        break;
                    case 57:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(sNumTram, "E");//20150918
                        break;
                    case 56:
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(sNumTram, "E");//20150918
                        break;
                }

                MessageBox.Show("Se 'Desestimó' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CargarEtapas();
                Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();
                // The same mapping is written here as if/else: a trimmed "27" becomes "25", and
                // any other configured value is used as is.
                string sIdDependencia = "";
                //Finalizar expediente en sigma
                if (Comun.Globales.DependenciaConfigurada.Trim() == "27")
                    sIdDependencia = "25";  //SUBDIRECCION DE MOVIMIENTO MIGRATORIO
                else
                    sIdDependencia = Comun.Globales.DependenciaConfigurada;
                Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramiteInm.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, sIdDependencia, "", "");
                cmdImprimir_Click(sender, e);
            }

        }

        /// <summary>
        /// Recomputes which close buttons and visa controls are enabled whenever the unfavourable
        /// box changes, including when code sets Checked.
        /// </summary>
        private void chekDesfav_CheckedChanged(object sender, EventArgs e)
        {

            if (chekDesfav.Checked)
            {
                // ANTES_EV_NP "0" offers all four closes and blocks the normal save. "1" offers
                // only No Presentada and leaves cmdGuardar as it was. Any other value changes none
                // of these buttons.
                if (ANTES_EV_NP == "0")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = true;
                    cmdDenegar.Enabled = true;
                    cmdDesestimar.Enabled = true;
                    cmdGuardar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }
                if (ANTES_EV_NP == "1")
                {
                    cmdNoPresentada.Enabled = true;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = false;
                    cmdDesestimar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }


                //20180306 Para trabajo
                if (m_tramiteInm.IdTipoTramite == 60)
                {
                    cmdNoPresentada.Enabled = false;
                    cmdAbandonar.Enabled = false;
                    cmdDenegar.Enabled = true;
                    cmdDesestimar.Enabled = false;
                    cmdGuardar.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = true;
                }

                // For type 55 the visa data controls are locked while the box is ticked, leaving
                // cmdSustraccion as the one active visa action.
                if (m_tramiteInm.IdTipoTramite == 55)
                {
                    btnGenerarMRE.Enabled = false;
                    btnAdjuntar.Enabled = false;
                    btnCerrarLista.Enabled = false;
                    btnVer.Enabled = false;
                    btnBeneficiarios.Enabled = false;
                    txtDuracionVisa.Enabled = false;
                    cmdSustraccion.Enabled = true;// solo actualizaremos enlace de resolucion sustraccion
                }

            }

            // Unticking disables the four closes and enables save. The visa controls come back
            // only for type 55 with ANTES_EV_NP "0".
            if (!chekDesfav.Checked)
            {
                cmdNoPresentada.Enabled = false;
                cmdAbandonar.Enabled = false;
                cmdDenegar.Enabled = false;
                cmdDesestimar.Enabled = false;
                ctlrequisitosAdjunto.Enabled = false;
                cmdGuardar.Enabled = true;
                if (m_tramiteInm.IdTipoTramite == 55 && ANTES_EV_NP == "0")
                {
                    btnGenerarMRE.Enabled = true;
                    btnAdjuntar.Enabled = true;
                    btnCerrarLista.Enabled = true;
                    btnVer.Enabled = true;
                    btnBeneficiarios.Enabled = true;
                    txtDuracionVisa.Enabled = true;
                }
            }
            //Se desabilita por antecedente policial
            if (bAntecedentePenal == true)
                cmdGuardar.Enabled = false;

        }
        /// <summary>
        /// Shows the background verification state with a colour. State 4 locks the form into the
        /// unfavourable path, and bAntecedentePenal disables save last.
        /// </summary>
        private void getVerificaBloqueoAntecedentes(string sNumeroTramite)
        {
            VerificacionAntecedentesInm objVerificacionAntecedentesInm = Comun.Globales.ServicioRemoto.getConsultaVerificacionPorTramite(sNumeroTramite);
            if (objVerificacionAntecedentesInm != null)
            {
                // An id of 0 or less is treated as no verification, and the label, text and colour
                // are left untouched.
                if (objVerificacionAntecedentesInm.nIdVerificacionAntecedentes > 0)
                {
                    lblEstadoVerificacionAntecedentes.Text = objVerificacionAntecedentesInm.sEstadoVerificacion;
                    txtObsVerificacionAntecedentes.Text = objVerificacionAntecedentesInm.sObservaciones;
                    // States 0 and 2 show green-yellow, 3 orange and 4 red. Any other state keeps
                    // the current colour.
                    if (objVerificacionAntecedentesInm.nIdEstadoVerificacion == 2 || objVerificacionAntecedentesInm.nIdEstadoVerificacion == 0)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = System.Drawing.Color.GreenYellow;
                    }
                    if (objVerificacionAntecedentesInm.nIdEstadoVerificacion == 3)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = Color.Orange;
                    }
                    if (objVerificacionAntecedentesInm.nIdEstadoVerificacion == 4)
                    {
                        lblEstadoVerificacionAntecedentes.BackColor = Color.Red;
                        cmdGuardar.Enabled = false;
                        // Setting Checked raises chekDesfav_CheckedChanged when the value changes,
                        // which enables the close buttons. Disabling the box afterwards stops the
                        // officer from unticking it.
                        chekDesfav.Checked = true;
                        chekDesfav.Enabled = false;
                    }
                }
            }

            //Se desabilita por antecedente policial
            if (bAntecedentePenal == true)
                cmdGuardar.Enabled = false;

        }



        /// <summary>
        /// Shows the CERAP detail group only for a status change from 287 to 317, and then loads
        /// the certificate data for the person.
        /// </summary>
        private void ValidarCERAP()
        {
            bool booVisble = false;
            Persona objPersona;
            objPersona = Comun.Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
            // If the person cannot be read, the method returns before GbDetalle is touched, so the
            // group keeps its current visibility.
            if (objPersona == null)
            {
                return;
            }
            CambioCalMig objCambioCalMig;
            objCambioCalMig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
            // With no status change record, booVisble stays false and the group is hidden.
            if (objCambioCalMig != null)
            {
                if (objCambioCalMig.IdCalAnterior == 287 && objCambioCalMig.IdCalSolicitada == 317)
                {
                    booVisble = true;
                }
                else
                {
                    booVisble = false;
                }
            }
            this.GbDetalle.Visible = booVisble;
            if (booVisble)
            {
                DatosCERAP(m_tramiteInm.IdPersona);

            }
        }

        /// <summary>
        /// Reads the person's certificate and fills the three result labels. An unavailable
        /// certificate locks the form into the unfavourable path.
        /// </summary>
        private void DatosCERAP(Guid uIdPersona)
        {
            try
            {
                CertificadoCita objCertificado = new CertificadoCita();

                // The lookup is keyed by type "02", the person id and origin "PNP".
                objCertificado.sTipo = "02";


                objCertificado.uIdPersona = uIdPersona;


                objCertificado.sIdOrigen = "PNP";

                objCertificado = Comun.Globales.ServicioRemoto.LeerCertificadoCita(objCertificado);

                // With no certificate, all three labels use code 4, which DevuelveResultado shows
                // as no digital certificate generated. No buttons are locked in this case.
                if (objCertificado == null)
                {
                    this.GbDetalle.Visible = true;
                    LblRequisitoria.Text = DevuelveResultado(4);
                    LblAntecedentes.Text = DevuelveResultado(4);
                    LblImpedimento.Text = DevuelveResultado(4);

                }
                else
                {
                    this.GbDetalle.Visible = true;
                    LblRequisitoria.Text = DevuelveResultado(objCertificado.nInRequisitoria);
                    LblAntecedentes.Text = DevuelveResultado(objCertificado.nInAntecedente);
                    LblImpedimento.Text = DevuelveResultado(objCertificado.nInImpedimento);
                    // bBloqueaBotonesCERAP copies bDisponibilidad, and a missing value is read as
                    // false.
                    this.bBloqueaBotonesCERAP = (objCertificado.bDisponibilidad.HasValue) ? objCertificado.bDisponibilidad.Value : false;
                    // The lock applies only when a certificate id above 0 exists and
                    // bDisponibilidad is explicitly false. A null availability does not lock the
                    // form.
                    if (objCertificado.nIdCertificadoCita.GetValueOrDefault() > 0 && objCertificado.nIdCertificadoCita.HasValue && objCertificado.bDisponibilidad.HasValue && objCertificado.bDisponibilidad.GetValueOrDefault() == false)
                    {
                        chekDesfav.Checked = true;
                        chekDesfav.Enabled = false;
                        cmdGuardar.Enabled = false;
                        cmdImprimir.Enabled = false;
                    }

                    //Se desabilita por antecedente policial
                    if (bAntecedentePenal == true)
                        cmdGuardar.Enabled = false;

                }

            }
            catch (Exception e)
            {
                // Any exception, including one from the remote read, is passed to
                // SimException.LanzarError.
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Maps a certificate indicator from DatosCERAP to the text of one result label.
        /// </summary>
        private string DevuelveResultado(int? nNumero)
        {
            string resultado = "";
            //0 No Tiene	
            //1 Si Tiene	
            //3 No se realizó la consulta	
            //diferente a los valores 0,1,3 NO TIENE CERTIFICADO DIGITAL
            switch (nNumero)

            {

                case 0:
                    resultado = "No Tiene";
                    break;

                case 1:
                    resultado = "Si Tiene";
                    break;

                case 3:
                    resultado = "No se realizó la consulta";
                    break;

                // A null indicator also reaches this branch, so a missing value reads as no
                // certificate generated, the same as codes 2 and 4.
                default:
                    resultado = "No Generó certificado digital";
                    break;

            }

            return resultado;
        }




    }


}
