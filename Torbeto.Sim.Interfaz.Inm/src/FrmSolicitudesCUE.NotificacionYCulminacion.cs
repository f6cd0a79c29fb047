/*
 * Handles the closing stage of immigration procedures on this form: it sends notifications for
 * lists of procedures, approves CCM and SOL procedures, and denies CCM, SOL, PRR and PRP
 * procedures. Each culmination follows the same order: register an official document
 * (RegistrarCedula or RegistrarCedulaVisa), call the service's culminate method, load the latest
 * stage into m_etapaActual with CargarEtapas, finalize that stage, close the reviewer record, then
 * notify. The methods share the form fields tramiteInmActual, m_etapaActual, CCM and m_CCM2, so
 * each one depends on the one before it having filled them. All data goes through
 * Globales.ServicioRemoto, and results reach the user through MessageBox.
 */
#region Referencias

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    ///  FrmSolicitudesCUE Ejemplo por editar Migraciones Solicitudes CUE
    /// </summary>
    public partial class FrmSolicitudesCUE : System.Windows.Forms.Form
    {
        #region Métodos Formulario


        #region Notificar Expedicion

        #region Notificar CCM
        /// <summary>
        /// For each procedure in the list, reloads its immigration record and sends a notification
        /// the way NotifiOpcion selects, counting only confirmed sends. Options D, N, B and E go
        /// through NotificarSine, and the loop stops at the first failure. The option
        /// "CPP_113_AP_ET75" registers an issuance notification through the service. A null or
        /// missing record, or any other option, shows a warning and stops the loop.
        /// </summary>
        private void NotificarPreEvaluacionCPP(List<Tramite> ListTramiteParaNotfica)
        {
            #region Bloqueef
            // An empty list does nothing and shows no message.
            if (ListTramiteParaNotfica.Count > 0)
            {
               
                int contador = 0;

                foreach (Tramite t in ListTramiteParaNotfica)
                {

                    // tramiteInmActual is a form field, so after the loop it still holds the last
                    // record read here.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(t.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        if (NotifiOpcion == "D" || NotifiOpcion == "N" || NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            #region Envio por la Noti
                            // Processing stops at the first failed send. Example: with three
                            // procedures where the second fails, contador ends at 1 and the third
                            // is never sent.
                            if (NotificarSine(tramiteInmActual) == true)
                            {
                                contador++;
                            }
                            else
                            {
                                break;
                            }
                            #endregion
                        }
                        else if (NotifiOpcion == "CPP_113_AP_ET75")
                        {
                            #region Envio por el Sistema
                            #region Expedicion Tarjeta
                            
                            string mensaje = "CPP_113_AP_ET75";

                            string result = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, mensaje);

                            // A result other than "OK" is not counted, but the loop goes on to the
                            // next procedure.
                            if (result == "OK")
                            {
                                contador++;
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            // NotifiOpcion does not change inside the loop, so an unsupported
                            // option always stops at the first procedure, and nothing is counted.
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
                
                // The summary shows only when at least one send succeeded, so a run that stops on
                // its first item shows only the warning.
                if (contador > 0)
                {
                    MessageBox.Show("Se notificaron con exito " + contador.ToString() + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }//Fin de if
            #endregion

        }//Fin de NotificarPreEvaluacionCPP

        #endregion

        #region Notificar PTP
        /// <summary>
        /// Same flow as NotificarPreEvaluacionCPP. The only difference is that the system-sent
        /// option and message code are "PTP_126_AP_ET75".
        /// </summary>
        private void NotificarPreEvaluacionPTP(List<Tramite> ListTramiteParaNotfica)
        {
            #region Bloqueef
            if (ListTramiteParaNotfica.Count > 0)
            {
              
                int contador = 0;

                foreach (Tramite t in ListTramiteParaNotfica)
                {

                    // Reloads each record from the service rather than using the list entry, and
                    // leaves the last one in tramiteInmActual.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(t.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        if (NotifiOpcion == "D" || NotifiOpcion == "N" || NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            #region Envio por la Noti
                            // The first failed NotificarSine call ends the loop, and the
                            // procedures already sent keep their count.
                            if (NotificarSine(tramiteInmActual) == true)
                            {
                                contador++;
                            }
                            else
                            {
                                break;
                            }
                            #endregion
                        }
                        else if (NotifiOpcion == "PTP_126_AP_ET75")
                        {
                            #region Envio por el Sistema
                            #region Expedicion Tarjeta
                            
                            string mensaje = "PTP_126_AP_ET75";

                            string result = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, mensaje);

                            // A non-"OK" result is skipped silently and the loop continues.
                            if (result == "OK")
                            {
                                contador++;
                            }
                            #endregion
                            #endregion
                        }
                        else
                        {
                            // Any other NotifiOpcion value stops at the first procedure, with this
                            // warning.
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

                if (contador > 0)
                {
                    MessageBox.Show("Se notificaron con exito " + contador.ToString() + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }//Fin de if
            #endregion

        }//Fin de NotificarPreEvaluacionPTP
        #endregion
        
        #endregion

        #endregion

        /// <summary>
        /// Returns the control date of the first movement whose Tipo is "E", taken from at most 10
        /// movements the service lists for the person, in the order they are returned. It falls
        /// back to FechaActu when there is no list or no such movement.
        /// </summary>
        private DateTime movMigra(Guid uidPersona)
        {
            // The result also stays in the listamov field, so other code in the form can see the
            // last list loaded.
            listamov =Globales.ServicioRemoto.MovMigraListarPorPersonaTop(uidPersona, 10);
            if (listamov != null )
            {
                foreach (MovMigra item in listamov)
                {
                    // Only the first match in list order is used. Later "E" movements are ignored.
                    if (item.Tipo == "E")
                    {
                        return item.FechaControl;
                    }
                }
                // Reached when the list is empty or holds no "E" movement.
                return FechaActu;
            }
            else
            {
                return FechaActu;
            }

           
        }


        #region Methods

        /// <summary>
        /// Reloads the procedures for the chosen type and clears the grid, so a selection made for
        /// the previous type cannot be carried over.
        /// </summary>
        private void cmbTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarTramite(cmbTipoTramite.SelectedItem.ToString());
            dgvTramiteCulminacionMasiva.DataSource = null;
            // The selection-count controls are hidden again until a new load shows them.
            lblCantidadSelec.Visible = false;
            cmbCantidadSelec.Visible = false;
            // cmbEstado is only enabled here, never disabled, so after a CCM, PRR or PRP choice it
            // stays enabled for any type chosen later.
            if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR" || cmbTipoTramite.Text == "PRP")
            {
                cmbEstado.Enabled = true; 
            }
        }

        /// <summary>
        /// Metodo para registrar DocumentoOficial
        /// </summary>
        /// <param name="NumeroTramite">Numero de Tramite</param>
        /// <param name="idtipotramite">Tipo de Tramite a Consulta</param>
        /// <param name="observaciones">Observaciones</param>
        private void RegistrarCedula(string NumeroTramite,int idtipotramite, string observaciones)
        {
                // Builds the notification document from the server's current date, so the send
                // date, emission date and year all agree. A null SelectedValue on cmbDependencia
                // would make ToString throw.
                DocumentoOficial doc = new DocumentoOficial();
                DateTime fecActual = Globales.ServicioRemoto.FechaActual();
                doc.IdDependencia = this.cmbDependencia.SelectedValue.ToString();
                doc.FechaEnvio = fecActual;
                doc.FechaEmision = fecActual;
                doc.Ano = fecActual.Year.ToString();
                // The same master-parameter key sets both the document type here and the type
                // argument of DocumentoOficialRegistrar2.
                doc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                doc.Sumilla = "";
                doc.Observaciones = "";
                // The caller's observations are stored in RequisitoAdjunto. The Observaciones
                // field is always left empty.
                doc.RequisitoAdjunto = observaciones;
                doc.Destinatario = "";
                doc.InicialesDirector = "/";
                doc.NumeroTramite = NumeroTramite;
                // This document always refers to "TAM". RegistrarCedulaVisa uses a master
                // parameter for the reference instead.
                doc.IdDocRef = "TAM";
                doc.IdTipoTramite = idtipotramite;
                doc.Activo = true;
                Globales.ServicioRemoto.DocumentoOficialRegistrar2(doc, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }

        /// <summary>
        /// Metodo para registrar DocumentoOficial de Visa
        /// </summary>
        /// <param name="NumeroTramite">Numero de Tramite</param>
        /// <param name="idtipotramite">Tipo de Tramite a Consulta</param>
        /// <param name="observaciones">Observaciones</param>
        private void RegistrarCedulaVisa(string NumeroTramite, int idtipotramite, string observaciones)
        {
            // Same as RegistrarCedula except for a fixed visa-authorization summary and a
            // reference taken from the ID_DOC_RESOLGERENC master parameter.
            DocumentoOficial doc = new DocumentoOficial();
            DateTime fecActual = Globales.ServicioRemoto.FechaActual();
            doc.IdDependencia = this.cmbDependencia.SelectedValue.ToString();
            doc.FechaEnvio = fecActual;
            doc.FechaEmision = fecActual;
            doc.Ano = fecActual.Year.ToString();
            doc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            doc.Sumilla = "Comunica Autorizacion de VISA a favor del ciudadano extranjero que se indica";
            doc.Observaciones = "";
            doc.RequisitoAdjunto = observaciones;
            doc.Destinatario = "";
            doc.InicialesDirector = "/";
            doc.NumeroTramite = NumeroTramite;
            doc.IdDocRef = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
            doc.IdTipoTramite = idtipotramite;
            doc.Activo = true;
            Globales.ServicioRemoto.DocumentoOficialRegistrar2(doc, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }


        /// <summary>
        /// Approves a CCM procedure. It registers the notice, copies the requested status from the
        /// stored change request into the CCM field, and works out the approval and expiry dates
        /// and the stay type. It then saves the change, finalizes the stage, closes the reviewer
        /// record, sends the data through TramiteInmCulminarCMM, and updates the person's migratory
        /// status. The Estado argument is not used. When no change request is found, only the
        /// notice is registered.
        /// </summary>
        public void AprobarCulminarCCM(string NumeroTramite, string Estado)
        {
            // Registrar Cedula
            RegistrarCedula(NumeroTramite,58, "");

            // m_CCM2 must be set before ObtenerFechaVencVisa runs, because that method reads its
            // Permanencia.
            m_CCM2 = Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);
            if (m_CCM2 != null) 
            {
                CCM.IdCalAnterior = Convert.ToInt32(m_CCM2.IdCalAnterior);
                CCM.IdCalSolicitada = Convert.ToInt32(m_CCM2.IdCalSolicitada);
                CCM.NumeroTramite = NumeroTramite;
                CalidadMigratoria cm = new CalidadMigratoria();
                // CalidadMigratoria seleccionada
                cm = Globales.ServicioRemoto.CalidadMigratoriaLeer(m_CCM2.IdCalSolicitada);
                //Obtener el Documento Oficial
                DocumentoOficial doc =
                                       Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(NumeroTramite,
                                                                                                  Globales.
                                                                                                      ParametroMaestro[
                                                                                                          "ID_DOC_CEDULA_NOTIF_SM"
                                                                                                          ].Trim());
                // The notice document is looked up by the same document type RegistrarCedula just
                // used, and its send date becomes the approval date. ObtenerFechaVencVisa counts
                // the stay from this date, so this assignment must come before it.
                CCM.FechaAprobacion = Convert.ToDateTime(doc.FechaEnvio).Date;
                String fechaVenciVisa = "";
                // Statuses RENTISTA, INMIGRANTE and PERMANENTE get the notice date as their
                // expiry. Every other status gets a date counted from the approval date by the
                // stored stay type and length.
                if (cm.Descripcion.Trim() != "RENTISTA"
                    && cm.Descripcion.Trim() != "INMIGRANTE"
                    && cm.Descripcion.Trim() != "PERMANENTE")
                {
                    if (cm.Descripcion.Trim() == "SUSPENDIDA" ||
                        cm.Descripcion.Trim() == "CONSULAR" ||
                        cm.Descripcion.Trim() == "DIPLOMATICO" ||
                        cm.Descripcion.Trim() == "DIPLOMATICA" ||
                        cm.Descripcion.Trim() == "OFICIAL" ||
                        cm.Descripcion.Trim() == "FAMILIAR DE OFICIAL" ||
                        cm.Descripcion.Trim() == "HUMANITARIA" ||
                        cm.Descripcion.Trim() == "INTERCAMBIO" ||
                        cm.Descripcion.Trim() == "COOPERANTE")
                    {
                        fechaVenciVisa = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                    }
                    else
                    {
                        fechaVenciVisa = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                    }
                    // ObtenerFechaVencVisa returns "" for an unknown stay type or after an error,
                    // and the notice date is then used as the expiry date. It also returns a short
                    // date string, so the round trip depends on the current culture's date format.
                    CCM.FechaVencimiento = fechaVenciVisa != "" ? Convert.ToDateTime(fechaVenciVisa) : Convert.ToDateTime(doc.FechaEnvio).Date;
                }
                else
                {
                    CCM.FechaVencimiento = Convert.ToDateTime(doc.FechaEnvio).Date;
                }
                switch (cm.Tipo)
                {
                    // Type T always uses a stay counted in days ("D") with the stored length.
                    case "T":
                        CCM.TipoPermanencia = "D";
                        CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        break;
                    case "R":
                        // Statuses in this list keep the requested stay type. Any other R status
                        // is forced to years ("A").
                        if (cm.Descripcion.Trim() == "SUSPENDIDA" ||
                            cm.Descripcion.Trim() == "CONSULAR" ||
                            cm.Descripcion.Trim() == "DIPLOMATICO" ||
                            cm.Descripcion.Trim() == "DIPLOMATICA" ||
                            cm.Descripcion.Trim() == "OFICIAL" ||
                            cm.Descripcion.Trim() == "FAMILIAR DE OFICIAL" ||
                            cm.Descripcion.Trim() == "HUMANITARIA" ||
                            cm.Descripcion.Trim() == "INTERCAMBIO" ||
                            cm.Descripcion.Trim() == "COOPERANTE")
                        {
                            // Example: stay type "A" with Permanencia 2 is rejected, and 1 is
                            // accepted. SUSPENDIDA is exempt. This return comes after the notice
                            // was registered but before CambioCalMigModificar, so nothing else is
                            // saved.
                            if (m_CCM2.TipoPermanencia == "A"
                                && Convert.ToInt32(m_CCM2.Permanencia) > 1 && cm.Descripcion.Trim() != "SUSPENDIDA")
                            {
                                MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                CCM.TipoPermanencia = m_CCM2.TipoPermanencia;
                            }
                        }
                        else
                        {
                            CCM.TipoPermanencia = "A";
                        }
                        // RENTISTA and PERMANENTE store a stay length of 0. Other R statuses keep
                        // the requested length.
                        if (cm.Descripcion.Trim() == "RENTISTA" || cm.Descripcion.Trim() == "PERMANENTE")
                        {
                            CCM.Permanencia = 0;
                        }
                        else
                        {
                            CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        }
                        break;
                    case "I":
                        CCM.TipoPermanencia = "A";
                        CCM.Permanencia = 0;
                        break;
                }

                CCM.AcuerdoMercoSur = m_CCM2.AcuerdoMercoSur;
                CCM.ConvenioArgentina = m_CCM2.ConvenioArgentina;
                CCM.RegularResidencia = m_CCM2.RegularResidencia;
                CCM.FamResPeru = m_CCM2.FamResPeru;
                CCM.ConvAcueVencIndef = m_CCM2.ConvAcueVencIndef;
                // The change request must be saved before its stage is finalized. CargarEtapas
                // must run right before EtapaTramiteInmFinalizar so that m_etapaActual is this
                // procedure's latest stage.
                Globales.ServicioRemoto.CambioCalMigModificar(CCM);
                CargarEtapas(NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");

                #region SINE
                // Collects the person's identity data for TramiteInmCulminarCMM from the
                // procedure, the person, the foreigner record and the person's documents.
                TramiteCCMCE grabar = new TramiteCCMCE();
                Persona per = new Persona();
                Extranjero ext = new Extranjero();
                Tramite tr = Globales.ServicioRemoto.TramiteLeer(NumeroTramite);
                per = Globales.ServicioRemoto.PersonaLeer(tr.IdPersona);
                ext = Globales.ServicioRemoto.ExtranjeroLeer(tr.IdPersona);
                // Only the first listed identity document is sent, so the person must have at
                // least one, or indexing throws.
                DocPersona docpersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tr.IdPersona)[0];
                grabar.ID = tr.IdPersona;
                grabar.IdTipoTramite = tr.IdTipoTramite;
                grabar.NumeroTramite = tr.NumeroTramite;
                grabar.TipoDocumento = docpersona.IdDocumento;
                grabar.NumeroDocumento = docpersona.Numero;
                grabar.Nacionalidad = per.IdPaisNacionalidad;
                grabar.PrimerApellido = per.ApellidoPaterno;
                grabar.SegundoApellido = per.ApellidoMaterno;
                grabar.Nombre = per.Nombre;
                // The birth date is sent as a zero-padded year-month-day string built by
                // convertirFecha.
                grabar.FechaNacimiento = convertirFecha(per.FechaNacimiento);
                grabar.Correo = ext.Email;

                
                    // Requested statuses 290 to 293 skip this call and are culminated further down
                    // with TramiteInmCulminarCCM instead.
                    if(m_CCM2.IdCalSolicitada != 290 && m_CCM2.IdCalSolicitada != 291 && m_CCM2.IdCalSolicitada != 292 && m_CCM2.IdCalSolicitada != 293)
                    {
                        Dictionary<string, object> valores = Globales.ServicioRemoto.TramiteInmCulminarCMM(grabar);
                        // A non-"OK" answer only shows the service's Mensaje. The status update
                        // below still runs.
                        if (valores["Respuesta"].ToString().Trim() != "OK")
                        {
                            MessageBox.Show("Informacion :" + valores["Mensaje"].ToString());
                        }
                    }
                 
                

                #endregion SINE
                #region COMERE
                // Re-reads the change request with the second argument set to true, and takes the
                // person and requested status for the update from that read.
                CambioCalMig m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(tr.NumeroTramite, true);

                // Actualizar Calidad Migratoria
                Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(
                                         m_CCM.IdPersona,
                                         m_CCM.IdCalSolicitada,tr.NumeroTramite);

                #endregion COMERE
                // For requested statuses 290 to 293, the procedure is culminated here with state
                // "A". mtd_notificar_out_date is then called with the notice document's id.
                if (m_CCM2.IdCalSolicitada == 290 || m_CCM2.IdCalSolicitada == 291 || m_CCM2.IdCalSolicitada == 292 || m_CCM2.IdCalSolicitada == 293)
                {
                           tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(CCM.NumeroTramite, false);
                           if (tramiteInmActual != null)
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(tramiteInmActual.NumeroTramite, "A");
                                if(mtd_notificar_out_date(doc.IdDocOficial) == true)
                                {
                                    return;
                                }
                            }

                }else if (cm.Tipo == "R")
                {
                    #region Notificación Expedicion
                    // Other R statuses register the issuance notification "CCM_58_AP_ET46" for the
                    // procedure.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(CCM.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
       
                        string mensaje = "CCM_58_AP_ET46";

                        string result = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, mensaje);


                    }
                    #endregion
                }
            }

        }
        /// <summary>
        /// Approves a SOL procedure. It registers the visa notice for procedure type 55, culminates
        /// the visa request with "A", and finalizes its latest stage and reviewer record in that
        /// order. The Estado argument is not used.
        /// </summary>
        public void AprobarCulminarSOL(string NumeroTramite, string Estado)
        {
            RegistrarCedulaVisa(NumeroTramite, 55, "");
            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(NumeroTramite, "A");
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");
        }

        /// <summary>
        /// Denies a CCM procedure. It registers the notice with the observations, culminates it
        /// with the given state, and finalizes its latest stage and reviewer record. It returns
        /// false only when the notice cannot be sent, and by then all these updates have already
        /// been made.
        /// </summary>
        public bool DenegarCulminarCCM(string NumeroTramite, string Estado, string observaciones)
        {
            //01 Registrar Cedula
            RegistrarCedula(NumeroTramite, 58, observaciones);
            //02 Actualizar Tramite 
            Globales.ServicioRemoto.TramiteInmCulminarCCM(NumeroTramite, Estado);
            // CargarEtapas must run right before EtapaTramiteInmFinalizar, because it sets the
            // m_etapaActual that call uses.
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");
            //3 Notificar   
            if (!NotificarCedula(NumeroTramite, Estado, "58"))
            {
                // Reached after the procedure was already culminated, so false here means only
                // that the notice failed.
                MessageBox.Show("Se presentan problemas con el trámite " + NumeroTramite + " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Registers one notice for NumeroTramite, but culminates every procedure in the
        /// ListTramiteParaAproVinculada field, so that list must be filled first. If it is empty,
        /// only the notice and the notification are attempted.
        /// </summary>
        public bool DenegarCulminarSOL(string NumeroTramite, string Estado, string observaciones)
        {
            //01 Registrar Cedula
            RegistrarCedula(NumeroTramite, 55, observaciones);

            // m_etapaActual is reloaded for each linked procedure, so each finalize call acts on
            // that procedure's own latest stage.
            foreach (Tramite t in ListTramiteParaAproVinculada)
            {
                //02 Actualizar Tramite 
                Globales.ServicioRemoto.TramiteInmCulminarSOL(t.NumeroTramite, Estado);
                CargarEtapas(t.NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(t.NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");
            }

            ////03 Notificar   
            if (!NotificarCedula(NumeroTramite, Estado, "55"))
            {
                // Returns false after all linked procedures were already culminated.
                MessageBox.Show("Se presentan problemas con el trámite " + NumeroTramite + " La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Denies a PRR procedure. Nothing is written until the PRR check passes. After that it
        /// registers the notice for type 57, culminates the extension, finalizes the latest stage
        /// and reviewer record, and registers notification "PRR_57_CULM_TRAM". Once the checks
        /// pass, it always returns true.
        /// </summary>
        public bool DenegarCulminarPRR(string NumeroTramite, string Estado, string observaciones)
        {

                #region Validacion PR ET75
                // querer_AP starts at "SI", so when the combo is not on PRR the checks are skipped
                // and the denial goes ahead.
                String querer_AP = "SI";
                String aumentarÁP = "";
                if(cmbTipoTramite.Text == "PRR")
                {
                    
                    // lblSeccionados holds the selected count as text, and "0" means nothing is
                    // selected.
                    if (lblSeccionados.Text == "0")
                    {
                        MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false; 
                    }
                   
                    // Only a service answer of exactly "NO" blocks the denial. Any other value
                    // lets it go ahead to the connection check.
                    querer_AP = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                    if(querer_AP == "SI")
                    {
                        // A server-down answer is turned into "NO", so the block below can tell it
                        // apart from the time-of-day refusal.
                        aumentarÁP = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(lblSeccionados.Text);
                        if (aumentarÁP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                        {
                            querer_AP = "NO";
                        }
                    }
                }
                // Trace: if the time check returns "NO", aumentarÁP stays empty and the
                // wait-until-midnight message shows. If the connection check reports the server is
                // down, the server message shows instead.
                if(querer_AP == "NO")
                {
                    if (aumentarÁP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                    {
                        MessageBox.Show("El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion


                ////01 Registrar Cedula
                RegistrarCedula(NumeroTramite, 57, observaciones);

                ////02 Actualizar Tramite 
                Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
                // The stage and reviewer record are closed only after the extension has been
                // culminated.
                CargarEtapas(NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");

                

                #region Notificación Expedicion
              
                // The notification is sent with the fixed type 57, not a value read from the
                // procedure.
                string mensaje = "PRR_57_CULM_TRAM";

                string result = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, mensaje);

                #endregion
                return true;
            
        }
        /// <summary>
        /// Same flow as DenegarCulminarPRR, but the check applies when the combo is on PRP. It uses
        /// type 56, TramiteInmCulminarProrrogaPermanencia and the message "PRP_56_CULM_TRAM".
        /// </summary>
        public bool DenegarCulminarPRP(string NumeroTramite, string Estado, string observaciones)
        {

                #region Validacion PR ET75
                String querer_AP = "SI";
                String aumentarÁP = "";
                // When the combo is on another type, querer_AP stays "SI" and both service checks
                // are skipped.
                if(cmbTipoTramite.Text == "PRP")
                {
                    if (lblSeccionados.Text == "0")
                    {
                        MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false; 
                    }
                    // Only an exact "NO" from the time check, or a server-down answer from the
                    // connection check, stops the denial.
                    querer_AP = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                    if(querer_AP == "SI")
                    {
                        aumentarÁP = Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(lblSeccionados.Text);
                        if(aumentarÁP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                        {
                            querer_AP = "NO";
                        }
                    }
                }
                
                if(querer_AP == "NO")
                {
                    if (aumentarÁP == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO")
                    {
                        MessageBox.Show("El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    MessageBox.Show("Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion

                //01 Registrar Cedula
                RegistrarCedula(NumeroTramite, 56, observaciones);
          
                //02 Actualizar Tramite 
                Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, Estado);
                // Loads the latest stage right before finalizing it, after the extension has been
                // culminated.
                CargarEtapas(NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "","");

                // The notification type is the fixed 56, matching the notice registered above.
                string mensaje = "PRP_56_CULM_TRAM";

                string result = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, mensaje);

                return true;
           
        }
        /// <summary>
        /// Formats a date as year-month-day with a dash between the parts. Month and day are padded
        /// to two digits, so month 3 and day 7 become "03" and "07". The year is written as is,
        /// without padding.
        /// </summary>
        private string convertirFecha(DateTime fecha)
        {
            string agno = "", mes = "", dia = "";
            agno = fecha.Year.ToString();
            mes = fecha.Month.ToString();
            dia = fecha.Day.ToString();

            if (fecha.Month < 10)
            {
                mes = "0" + mes;
            }
            if (fecha.Day < 10)
            {
                dia = "0" + dia;
            }
            return agno + "-" + mes + "-" + dia;
        }

        /// <summary>
        /// Sets m_etapaActual to the last stage the service lists for the procedure. Callers read
        /// that stage right after this call to finalize it.
        /// </summary>
        private void CargarEtapas(string NumeroTramite)
        {
            try
            {
                List<EtapaTramiteInm> etapas =
                    Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(NumeroTramite);
                // The last element in the service's order is taken as the current stage. An empty
                // list throws here.
                m_etapaActual = etapas[etapas.Count - 1];
            }
            catch (Exception ex)
            {
                // Errors, including an empty stage list, go to SimException.LanzarError, and
                // m_etapaActual is not updated.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Returns the expiry date as a short date string: CCM.FechaAprobacion plus
        /// m_CCM2.Permanencia in days ("D"), months ("M") or years ("A"). Both fields must already
        /// be set.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            try
            {
                switch (valor)
                {
                    case "D":
                        // Example: an approval date plus Permanencia 90 under "D" gives the date
                        // 90 days later. The time of day is dropped.
                        string d = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(
                                          Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                        return d;
                    case "M":
                        // AddMonths clamps to the last day of the target month, so day 31 plus one
                        // month lands on that month's final day.
                        string m = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(
                                  Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        return m;
                    case "A":
                        string a = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(
                                 Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        return a;
                    // Any other stay type gives an empty string, and the caller then falls back to
                    // the notice date.
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                // A failed conversion is reported through LanzarError, and "" is returned so the
                // caller can still fall back to the notice date.
                SimException.LanzarError(ex);
                return "";
            }
        }
        #endregion
    }
}
