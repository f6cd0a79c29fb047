/*
 * Finishes immigration procedures from a bulk evaluation form by sending pre-evaluation notices,
 * and by approving or denying change-of-status (CCM), visa (SOL) and extension (PRR, PRP)
 * procedures through the remote service in Globales.ServicioRemoto. Each approval or denial
 * follows the same chain: it registers a notice document, tells the service to culminate the
 * procedure, loads the latest stage into m_etapaActual with CargarEtapas, finalizes that stage,
 * closes the reviewer record and then notifies. The methods share the form fields
 * tramiteInmActual, m_etapaActual, CCM and m_CCM2, so the order matters. CargarEtapas must run
 * before EtapaTramiteInmFinalizar, and ObtenerFechaVencVisa needs CCM.FechaAprobacion and m_CCM2
 * to be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Newtonsoft.Json;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Inm {
    public partial class FrmSolicitudesCUE_Evaluacion : Form {
        

        #region Eventos


        //NotificarPreEvaluacion
        private void NotificarPreEvaluacionCPP(List<Tramite> ListTramiteParaNotfica)
        {
            // An empty list does nothing and shows no message. Otherwise the entries are handled
            // in list order, and the first failure of some kinds stops the whole batch.
            if (ListTramiteParaNotfica.Count > 0)
            {
                // Counts the procedures notified successfully, whether through SINE or TAM; only
                // this count is shown to the user at the end.
                int ContSinE = 0;

                String NotificacionInstanciaTAM;
                String RespuestaTAM;
                foreach (Tramite Tramite in ListTramiteParaNotfica)
                {
                    // The procedure is read again for each entry, and the result is kept in the
                    // form field tramiteInmActual.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(Tramite.NumeroTramite, false);
                    // A procedure the service cannot read shows a warning and stops the batch; the
                    // ones already counted are still reported below.
                    if (tramiteInmActual != null)
                    {

                        //Solo Servicio de SINE
                        if (NotifiOpcion == "D" || NotifiOpcion == "N"|| NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            // Options D, N, B and E go only to NotificarSine, with the procedure
                            // just read.
                            bool notificado = NotificarSine(tramiteInmActual);


                            // A SINE failure ends the loop without its own message, so the
                            // remaining entries are not tried.
                            if (notificado == true)
                            {
                                ContSinE++;

                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (NotifiOpcion == "CPP_113_AP_ET75") //Aprob 113
                        {

                            // This instance code tells the TAM notification service which notice
                            // to send for this procedure type and stage.
                            NotificacionInstanciaTAM = "CPP_113_AP_ET75";
                            

                            //Notifica a TAM
                            RespuestaTAM = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite,tramiteInmActual.NumeroTramite, NotificacionInstanciaTAM);
                            // A reply other than "OK" is neither counted nor a reason to stop; the
                            // loop goes on with the next procedure.
                            if (RespuestaTAM == "OK")
                            {
                                ContSinE++;
                            }


                        }

                        else
                        {
                            // Any other NotifiOpcion value is rejected on the first procedure that
                            // can be read, so nothing in the batch is notified.
                            MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                     

                    }
                    else
                    {
                        MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }


                }


                // Example: five procedures with option "N", where the third fails in SINE, give a
                // count of 2 and the message reports 2 files.
                if (ContSinE > 0 )
                {


                    MessageBox.Show("Se notificaron con exito " + ContSinE + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                

            }



        }



        //NotificarPreEvaluacion
        private void NotificarPreEvaluacionPTP(List<Tramite> ListTramiteParaNotfica)
        {

            // Same flow as NotificarPreEvaluacionCPP; only the accepted option and the TAM
            // instance code differ ("PTP_126_AP_ET75" instead of the CPP one).
            if (ListTramiteParaNotfica.Count > 0)
            {
                int ContSinE = 0;

                String NotificacionInstanciaTAM;
                String RespuestaTAM;

                foreach (Tramite Tramite in ListTramiteParaNotfica)
                {
                    // Each entry is read again and kept in the form field tramiteInmActual, which
                    // overwrites any earlier value of that field.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(Tramite.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {

                        //Solo Servicio de SINE
                        if (NotifiOpcion == "D" || NotifiOpcion == "N" || NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            bool notificado = NotificarSine(tramiteInmActual);


                            if (notificado == true)
                            {
                                ContSinE++;

                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (NotifiOpcion == "PTP_126_AP_ET75") //Aprob 126
                        {

                            NotificacionInstanciaTAM = "PTP_126_AP_ET75";
                            

                            //Notifica a TAM
                            RespuestaTAM = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite,tramiteInmActual.NumeroTramite, NotificacionInstanciaTAM);
                            // As in the CPP variant, a TAM reply that is not "OK" is skipped
                            // without stopping the loop.
                            if (RespuestaTAM == "OK")
                            {
                                ContSinE++;
                            }


                        }

                        else
                        {
                            // An option that is neither SINE nor the PTP code stops the batch at
                            // once.
                            MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                     

                    }
                    else
                    {
                        MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }


                }


                // The success message appears only when at least one procedure was notified.
                if (ContSinE > 0 )
                {


                    MessageBox.Show("Se notificaron con exito " + ContSinE + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }
        #endregion


        private void cmbTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Changing the type reloads the procedures for it and clears the grid, so rows of the
            // previous type cannot stay selected.
            CargarTramite(cmbTipoTramite.SelectedItem.ToString());
            dgvTramiteCulminacionMasiva.DataSource = null;
            // The selection-count controls are hidden until something is selected again for the
            // new type.
            this.lblCantidadSelec.Visible = false;
            this.cmbCantidadSelec.Visible = false;
            // The state filter is enabled only for the CCM, PRR and PRP types; nothing in this
            // handler disables it.
            if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR" || cmbTipoTramite.Text == "PRP" )
            {
                this.cmbEstado.Enabled = true;
                
            }
        }

        private DateTime movMigra(Guid uidPersona)
        {
            // Asks for at most the 10 latest migration movements of the person, and also keeps
            // them in the listamov field.
            this.listamov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(uidPersona, 10);
            if (this.listamov != null)
            {
                // Returns the control date of the first movement of type "E" in the order the
                // service returns them.
                foreach (MovMigra item in this.listamov)
                {
                    if (item.Tipo == "E")
                    {
                        return item.FechaControl;
                    }
                }
                // With no "E" movement, or with no list at all, the fallback is the FechaActu
                // field.
                return this.FechaActu;
            }
            return this.FechaActu;
        }
        private void RegistrarCedula(string NumeroTramite, int idtipotramite, string observaciones)
        {
            // Builds the notice document with the server's date, not the local clock, for both the
            // send and emission dates.
            DocumentoOficial documentoOficial = new DocumentoOficial();
            DateTime resultado = Globales.ServicioRemoto.FechaActual();
            // Needs a dependency selected in cmbDependencia; SelectedValue is read directly.
            documentoOficial.IdDependencia = this.cmbDependencia.SelectedValue.ToString();
            documentoOficial.FechaEnvio = new DateTime?(resultado);
            documentoOficial.FechaEmision = resultado;
            // The year is stored as text taken from the same server date.
            documentoOficial.Ano = resultado.Year.ToString();
            documentoOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            documentoOficial.Sumilla = "";
            documentoOficial.Observaciones = "";
            // The observations passed in are stored in RequisitoAdjunto; approvals pass an empty
            // string, denials pass the user's observations.
            documentoOficial.RequisitoAdjunto = observaciones;
            documentoOficial.Destinatario = "";
            documentoOficial.InicialesDirector = "/";
            documentoOficial.NumeroTramite = NumeroTramite;
            // Marks the reference as "TAM"; RegistrarCedulaVisa uses the resolution document id
            // from the master parameters instead.
            documentoOficial.IdDocRef = "TAM";
            documentoOficial.IdTipoTramite = new int?(idtipotramite);
            documentoOficial.Activo = true;

            // The document type id is passed both inside the document and as a separate argument
            // to the register call.
            Globales.ServicioRemoto.DocumentoOficialRegistrar2(documentoOficial, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }

        private void RegistrarCedulaVisa(string NumeroTramite, int idtipotramite, string observaciones)
        {
            // Same fields as RegistrarCedula except the fixed summary text and the reference
            // document id.
            DocumentoOficial documentoOficial = new DocumentoOficial();
            DateTime resultado = Globales.ServicioRemoto.FechaActual();
            documentoOficial.IdDependencia = this.cmbDependencia.SelectedValue.ToString();
            documentoOficial.FechaEnvio = new DateTime?(resultado);
            documentoOficial.FechaEmision = resultado;
            documentoOficial.Ano = resultado.Year.ToString();
            documentoOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            documentoOficial.Sumilla = "Comunica Autorizacion de VISA a favor del ciudadano extranjero que se indica";
            documentoOficial.Observaciones = "";
            documentoOficial.RequisitoAdjunto = observaciones;
            documentoOficial.Destinatario = "";
            documentoOficial.InicialesDirector = "/";
            documentoOficial.NumeroTramite = NumeroTramite;
            // The reference comes from the master parameter ID_DOC_RESOLGERENC and not from the
            // fixed "TAM" code.
            documentoOficial.IdDocRef = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
            documentoOficial.IdTipoTramite = new int?(idtipotramite);
            documentoOficial.Activo = true;

            Globales.ServicioRemoto.DocumentoOficialRegistrar2(documentoOficial, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }

        public void AprobarCulminarCCM(string NumeroTramite, string Estado)
        {
            // The notice must be registered first, because its send date is read back further down
            // and becomes the approval date.
            this.RegistrarCedula(NumeroTramite, 58, "");
            // Loads the stored change-of-status record into m_CCM2; the updated values are
            // gathered in the separate CCM field and saved later with CambioCalMigModificar.
            this.m_CCM2 = Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);
            if (this.m_CCM2 != null)
            {
                this.CCM.IdCalAnterior = Convert.ToInt32(this.m_CCM2.IdCalAnterior);
                this.CCM.IdCalSolicitada = Convert.ToInt32(this.m_CCM2.IdCalSolicitada);
                this.CCM.NumeroTramite = NumeroTramite;
                CalidadMigratoria calidadMigratoria = new CalidadMigratoria();
                // The requested status decides both how the expiry date is worked out and how the
                // stay fields are filled in below.
                calidadMigratoria = Globales.ServicioRemoto.CalidadMigratoriaLeer(this.m_CCM2.IdCalSolicitada);

                // Reads back the notice registered at the start of this method, using the same
                // master parameter id trimmed.
                DocumentoOficial cedulanotif = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

                // The approval date is the notice's send date with the time cut off;
                // ObtenerFechaVencVisa reads this value, so it has to be set before that call.
                this.CCM.FechaAprobacion = new DateTime?(Convert.ToDateTime(cedulanotif.FechaEnvio).Date);

                string str = "";

                // RENTISTA, INMIGRANTE and PERMANENTE skip the expiry calculation and get the
                // notice date as their expiry date.
                if (!(calidadMigratoria.Descripcion.Trim() == "RENTISTA" || calidadMigratoria.Descripcion.Trim() == "INMIGRANTE" || calidadMigratoria.Descripcion.Trim() == "PERMANENTE"))
                {
                    if (calidadMigratoria.Descripcion.Trim() == "SUSPENDIDA" 
                        || calidadMigratoria.Descripcion.Trim() == "CONSULAR" 
                        || calidadMigratoria.Descripcion.Trim() == "DIPLOMATICO" 
                        || calidadMigratoria.Descripcion.Trim() == "DIPLOMATICA" 
                        || calidadMigratoria.Descripcion.Trim() == "OFICIAL" 
                        || calidadMigratoria.Descripcion.Trim() == "FAMILIAR DE OFICIAL" 
                        || calidadMigratoria.Descripcion.Trim() == "HUMANITARIA" 
                        || calidadMigratoria.Descripcion.Trim() == "INTERCAMBIO"
                        || calidadMigratoria.Descripcion.Trim() == "COOPERANTE"
                        )
                    {
                        // Both branches compute the expiry from the approval date plus the
                        // requested stay in its unit. Example: stay type "M" with Permanencia 6
                        // gives six months after the approval date.
                        str = this.ObtenerFechaVencVisa(this.m_CCM2.TipoPermanencia);
                    }
                    else
                    {
                        str = this.ObtenerFechaVencVisa(this.m_CCM2.TipoPermanencia);
                    }

                    // The date goes through ObtenerFechaVencVisa as a short-date string and back
                    // through Convert.ToDateTime. Both steps use the current culture, so the round
                    // trip depends on that culture staying the same. An empty string, for an
                    // unknown stay type, gives the notice date as the expiry date.
                    this.CCM.FechaVencimiento = new DateTime?(str != "" ? Convert.ToDateTime(str) : Convert.ToDateTime(cedulanotif.FechaEnvio).Date);
                }
                else
                {
                    this.CCM.FechaVencimiento = new DateTime?(Convert.ToDateTime(cedulanotif.FechaEnvio).Date);
                }

                // str is reused here to hold the status type letter.
                str = calidadMigratoria.Tipo;
                switch (str)
                {
                    case "T":
                        // Type "T" always stores the stay in days, with the requested length.
                        this.CCM.TipoPermanencia = "D";
                        this.CCM.Permanencia = Convert.ToInt32(this.m_CCM2.Permanencia);
                        break;
                    case "R":
                        if (calidadMigratoria.Descripcion.Trim() == "SUSPENDIDA" 
                            || calidadMigratoria.Descripcion.Trim() == "CONSULAR" 
                            || calidadMigratoria.Descripcion.Trim() == "DIPLOMATICO" 
                            || calidadMigratoria.Descripcion.Trim() == "DIPLOMATICA" 
                            || calidadMigratoria.Descripcion.Trim() == "OFICIAL" 
                            || calidadMigratoria.Descripcion.Trim() == "FAMILIAR DE OFICIAL" 
                            || calidadMigratoria.Descripcion.Trim() == "HUMANITARIA" 
                            || calidadMigratoria.Descripcion.Trim() == "INTERCAMBIO"
                            || calidadMigratoria.Descripcion.Trim() == "COOPERANTE"
                            )
                        {
                            // For the listed statuses other than SUSPENDIDA, a stay in years
                            // longer than 1 is rejected. Example: type "A" with Permanencia 2
                            // shows the warning.
                            if ((this.m_CCM2.TipoPermanencia == "A") && (Convert.ToInt32(this.m_CCM2.Permanencia) > 1) && (calidadMigratoria.Descripcion.Trim() != "SUSPENDIDA" ))
                            {
                                MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // This return leaves the notice document from the first step
                                // registered, but skips the record update, the stage close and all
                                // notifications.
                                return;
                            }
                            this.CCM.TipoPermanencia = this.m_CCM2.TipoPermanencia;
                        }
                        else
                        {
                            // Other "R" statuses always store years, whatever unit was requested.
                            this.CCM.TipoPermanencia = "A";
                        }
                        if ((calidadMigratoria.Descripcion.Trim() == "RENTISTA") || (calidadMigratoria.Descripcion.Trim() == "PERMANENTE"))
                        {
                            // RENTISTA and PERMANENTE keep a stay length of 0.
                            this.CCM.Permanencia = 0;
                        }
                        else
                        {
                            this.CCM.Permanencia = Convert.ToInt32(this.m_CCM2.Permanencia);
                        }
                        break;
                    case "I":
                        // Type "I" always stores years with a length of 0. Any other type letter
                        // leaves TipoPermanencia and Permanencia as they already were in CCM.
                        this.CCM.TipoPermanencia = "A";
                        this.CCM.Permanencia = 0;
                        break;
                }

                this.CCM.AcuerdoMercoSur = this.m_CCM2.AcuerdoMercoSur;
                this.CCM.ConvenioArgentina = this.m_CCM2.ConvenioArgentina;
                this.CCM.RegularResidencia = this.m_CCM2.RegularResidencia;
                this.CCM.FamResPeru = this.m_CCM2.FamResPeru;
                this.CCM.ConvAcueVencIndef = this.m_CCM2.ConvAcueVencIndef;
                // Saves the assembled CCM record before the stage is closed and before the
                // person's status is updated below.
                Globales.ServicioRemoto.CambioCalMigModificar(this.CCM);
                // Loads the last stage into m_etapaActual, which the next call finalizes.
                this.CargarEtapas(NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, this.cmbDependencia.SelectedValue.ToString(), "", "");

                TramiteCCMCE datosMigra = new TramiteCCMCE();
                Persona per = new Persona();
                Extranjero extranjero = new Extranjero();
                Tramite tramite = Globales.ServicioRemoto.TramiteLeer(NumeroTramite);
                per = Globales.ServicioRemoto.PersonaLeer(tramite.IdPersona);
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramite.IdPersona);
                // Takes the first document the service lists for the person as the identity
                // document.
                DocPersona docper = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramite.IdPersona)[0];
                datosMigra.ID = tramite.IdPersona;
                datosMigra.IdTipoTramite = tramite.IdTipoTramite;
                datosMigra.NumeroTramite = tramite.NumeroTramite;
                datosMigra.TipoDocumento = docper.IdDocumento;
                datosMigra.NumeroDocumento = docper.Numero;
                datosMigra.Nacionalidad = per.IdPaisNacionalidad;
                datosMigra.PrimerApellido = per.ApellidoPaterno;
                datosMigra.SegundoApellido = per.ApellidoMaterno;
                datosMigra.Nombre = per.Nombre;
                // The birth date is sent as yyyy-MM-dd text built by convertirFecha.
                datosMigra.FechaNacimiento = convertirFecha(per.FechaNacimiento);
                datosMigra.Correo = extranjero.Email;

                // Requested status ids 290 to 293 skip this culmination call and take their own
                // path further down.
                if (this.m_CCM2.IdCalSolicitada != 290 && this.m_CCM2.IdCalSolicitada != 291 && this.m_CCM2.IdCalSolicitada != 292 && this.m_CCM2.IdCalSolicitada != 293)
                {
                    Dictionary<string, object> respuesta = Globales.ServicioRemoto.TramiteInmCulminarCMM(datosMigra);
                    // A reply other than "OK" only shows the service's message; the remaining
                    // steps still run.
                    if (respuesta["Respuesta"].ToString().Trim() != "OK")
                    {
                        MessageBox.Show("Informacion :" + respuesta["Mensaje"].ToString());
                    }
                }

                // Reads the record again, with the flag set to true, so the person's status update
                // uses the values saved above.
                CambioCalMig ccmActualizado = Globales.ServicioRemoto.CambioCalMigLeer(tramite.NumeroTramite, true);
                Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(ccmActualizado.IdPersona, ccmActualizado.IdCalSolicitada, tramite.NumeroTramite);

                // For the 290 to 293 ids, the procedure is culminated with state "A" and the
                // notice id is passed to mtd_notificar_out_date.
                if (this.m_CCM2.IdCalSolicitada == 290 || this.m_CCM2.IdCalSolicitada == 291 || this.m_CCM2.IdCalSolicitada == 292 || this.m_CCM2.IdCalSolicitada == 293)
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.CCM.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(tramiteInmActual.NumeroTramite, "A");
                        mtd_notificar_out_date(cedulanotif.IdDocOficial);
                    }
                }
                else if (calidadMigratoria.Tipo == "R")
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.CCM.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        // The TAM reply is not checked in this branch.
                        string NotificacionInstanciaTAM = "CCM_58_AP_ET46";

                        //Notifica a TAM
                        Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, NotificacionInstanciaTAM);
                    }
                }
            }


        }

        public void AprobarCulminarSOL(string NumeroTramite, string Estado)
        {
            // Uses the visa variant of the notice with procedure type 55, then culminates the visa
            // request as approved ("A"); the Estado argument is not passed to the service.
            RegistrarCedulaVisa(NumeroTramite, 55, "");

            //Tramite VISA
            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(NumeroTramite, "A");
            // The stage has to be loaded before EtapaTramiteInmFinalizar, which finalizes
            // m_etapaActual.
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, this.cmbDependencia.SelectedValue.ToString(), "", "");

        }




        public bool DenegarCulminarCCM(string NumeroTramite, string Estado, string observaciones)
        {
            // The denial observations are stored with the notice before the culmination with the
            // given state.
            RegistrarCedula(NumeroTramite, 58, observaciones);
            Globales.ServicioRemoto.TramiteInmCulminarCCM(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador,
                                                               cmbDependencia.SelectedValue.ToString(), "", "");

            // The culmination, stage close and reviewer close have already run at this point, so a
            // failed notification only shows an error and returns false; none of those steps are
            // undone.
            if (!NotificarCedula(NumeroTramite, Estado, "58"))
            {
                MessageBox.Show("Se presentan problemas con el trámite " + NumeroTramite +
                " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        public bool DenegarCulminarSOL(string NumeroTramite, string Estado, string observaciones)
        {
            // Only one notice is registered, for the procedure passed in, even when several linked
            // procedures are closed below.
            RegistrarCedula(NumeroTramite, 55, observaciones);
            

            //Listar VINCULADA
            foreach (Tramite item in ListTramiteParaAproVinculada)
            {
                Globales.ServicioRemoto.TramiteInmCulminarSOL(item.NumeroTramite, Estado);
                // Each linked procedure loads its own last stage before that stage is finalized,
                // so m_etapaActual ends up holding the last one in the list.
                CargarEtapas(item.NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(item.NumeroTramite, Globales.UsuarioActual.IdOperador,
                                                                   cmbDependencia.SelectedValue.ToString(), "", "");     
            }

            

            // The notification is sent for the procedure passed in, under type "55".
            if (!NotificarCedula(NumeroTramite, Estado, "55"))
            {
                MessageBox.Show("Se presentan problemas con el trámite " + NumeroTramite +
                " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool DenegarCulminarPRR(string NumeroTramite, string Estado, string observaciones)
        {

            // The gate starts open ("SI"), so when the combo does not show PRR the time and server
            // checks are skipped.
            String bandera1 = "SI";
            String CPPPTP = "";
            if (cmbTipoTramite.Text == "PRR")
            {
                // lblSeccionados holds the selected count as text; "0" means nothing is selected.
                if (lblSeccionados.Text == "0")
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                //PARA VALIDAR SI YA SE PUEDE APROBAR - MEDIA NOCHE /AGRUPADO WS PRÓRROGAS
                bandera1 = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();


                //SI EL TIEMPO YA PERMITE NOTIIFCAR, QUE ENVÍE, SI NO QUE BOTE EL SIGUIENTE MENSAJE
                if (bandera1 == "SI")
                {
                    //PARA ENVIAR EL WS PARA CADA TRAMITE QUE SE APRUEBE ANTES DE QUE SE APRUEBE
                    CPPPTP = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(lblSeccionados.Text);



                    // Only this reply closes the gate; any other reply leaves it open.
                    if (CPPPTP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                    {
                        bandera1 = "NO";
                    }
                }
            }


            //VERIFICACION SI EL SI O NO PARA NOTIFICACIONES
            if (bandera1 == "SI")
            {
                //SE CONTINUA CON EL PROCESO DE CULMINACION DE TRÁMITES
            }
            else if (bandera1 == "NO")
            {
                // A server that is off gets its own message; any other "NO" means the approval has
                // to wait for the next day.
                if (CPPPTP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                {
                    MessageBox.Show("El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A reply other than "SI" or "NO" from the time check falls through to neither
                // branch, and the culmination goes ahead.
                MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


            //PRORROGA RESIDENCIA

            this.RegistrarCedula(NumeroTramite, 57, observaciones);

            // Runs after the gate, with the notice registered under type 57.
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, this.cmbDependencia.SelectedValue.ToString(), "", "");

            string ensayoInstancia;
            // TAM instance code for a culminated residence extension.
            ensayoInstancia = "PRR_57_CULM_TRAM";

            //Notifica a TAM
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, ensayoInstancia);

            // Returns true without checking the TAM reply.
            return true;


        }

        public bool DenegarCulminarPRP(string NumeroTramite, string Estado, string observaciones)
        {
            // Same gate as DenegarCulminarPRR, checked only when the combo shows PRP, with its own
            // notice type 56.
            String bandera1 = "SI";
            String CPPPTP = "";
            if (cmbTipoTramite.Text == "PRP")
            {
                if (lblSeccionados.Text == "0")
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                //PARA VALIDAR SI YA SE PUEDE APROBAR - MEDIA NOCHE /AGRUPADO WS PRÓRROGAS
                bandera1 = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();


                //SI EL TIEMPO YA PERMITE NOTIIFCAR, QUE ENVÍE, SI NO QUE BOTE EL SIGUIENTE MENSAJE
                if (bandera1 == "SI")
                {
                    //PARA ENVIAR EL WS PARA CADA TRAMITE QUE SE APRUEBE ANTES DE QUE SE APRUEBE
                    CPPPTP = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(lblSeccionados.Text);



                    // Only the server-off reply closes the gate after a "SI" from the time check.
                    if (CPPPTP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                    {
                        bandera1 = "NO";
                    }
                }
            }


            //VERIFICACION SI EL SI O NO PARA NOTIFICACIONES
            if (bandera1 == "SI")
            {
                //SE CONTINUA CON EL PROCESO DE CULMINACION DE TRÁMITES
            }
            else if (bandera1 == "NO")
            {
                if (CPPPTP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                {
                    MessageBox.Show("El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }




            //PRORROGA PERMANENCIA
            this.RegistrarCedula(NumeroTramite, 56, observaciones);

            // Culminates the stay extension with the given state; the stage and reviewer are
            // closed after it, in the same order as the other types.
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, this.cmbDependencia.SelectedValue.ToString(), "", "");


            string ensayoInstancia;
            // TAM instance code for a culminated stay extension, sent with the fixed type 56.
            ensayoInstancia = "PRP_56_CULM_TRAM";

            //Notifica a TAM
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, ensayoInstancia);

            // As in PRR, true only means the steps ran; the TAM reply is not examined.
            return true;


        }
        #region Metodos Aux
        private string convertirFecha(DateTime fecha)
        {
            // Builds yyyy-MM-dd by hand, padding month and day to two digits. Example: day 5 of
            // month 3 gives "-03-05" after the year.
            string anio = fecha.Year.ToString();
            string mes = fecha.Month.ToString();
            string dia = fecha.Day.ToString();
            if (fecha.Month < 10)
            {
                mes = "0" + mes;
            }
            if (fecha.Day < 10)
            {
                dia = "0" + dia;
            }
            return anio + "-" + mes + "-" + dia;


        }
        private void CargarEtapas(string NumeroTramite)
        {
            try
            {
                // The last stage in the list the service returns is taken as the current one.
                List<EtapaTramiteInm> listaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(NumeroTramite);
                // An empty or null list throws here, and the exception is handed to
                // SimException.LanzarError.
                m_etapaActual = listaEtapas[listaEtapas.Count - 1];
            }
            catch (Exception ex)
            {
            SimException.LanzarError(ex);
            }


        }
        private String ObtenerFechaVencVisa(string valor)
        {
            string fechaVen;
            try
            {

                // The value is the stay unit: "D" days, "M" months, "A" years; m_CCM2.Permanencia
                // gives how many.
                switch (valor)
                {
                    case "D":
                        fechaVen = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "M":
                        // AddMonths clamps to the month's last day. Example: an approval on the
                        // 31st plus 1 month lands on the 30th when the next month has 30 days.
                        fechaVen = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "A":
                        fechaVen = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(this.m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    // An unknown unit gives an empty string, and the caller then uses the notice
                    // date as the expiry date.
                    default:
                        fechaVen = "";
                        break;

                }
            }
            catch (Exception ex)
            {
                // After LanzarError handles the exception, an empty string is returned if control
                // gets back here.
                SimException.LanzarError(ex);
                fechaVen = "";
            }


            // The short-date text follows the current culture, and the caller converts it back
            // with Convert.ToDateTime under the same culture.
            return fechaVen;
        }
        #endregion

    }
}
