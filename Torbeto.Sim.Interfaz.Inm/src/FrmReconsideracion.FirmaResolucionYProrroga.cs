/*
 * Signs and notifies the resolution of a reconsideration appeal and, depending on that
 * resolution's state, carries the underlying procedure to its end on the remote service. When the
 * state equals RE_SI_FUND_RECONS, procedure type 57 records an extension (prórroga), and other
 * types set approval and expiry dates on the migratory-status change; other states only close the
 * procedure with the "D" code. Helper methods build the resolution and notification-slip
 * documents, register them, and link each one to the appeal with a state code taken from the
 * checked radio button. Another handler writes the stored resolution bytes to a temp file and
 * opens it. The steps share form fields such as recurso_reconsideracion, var_tramite,
 * documento_resolucion, Imagen_Resolucion and etapa_actual, and each stage-finalize call comes
 * right after a call to cargar_etapa_actual.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Entidad = Torbeto.Sim.Entidad;
using Comun = Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// The whole flow depends on the boolean that mtd_notificar_resolucion returns for the
        /// resolution record. If it returns true, the record is refreshed and signed, and the
        /// procedure is closed according to the record's EstadoActual. If it returns false, the
        /// official document is annulled, the image held in memory is cleared, and the temp PDF is
        /// deleted.
        /// </summary>
        public void mtd_firmar_notificar_resolucion()
        {
            Entidad.DocumentoRecurso doc_recurso;
            // The record is looked up by appeal id and reconsideration type. Its EstadoActual is
            // kept as read and drives the branch further down, even after the record is modified.
            doc_recurso = Comun.Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

            if (this.mtd_notificar_resolucion(doc_recurso) == true)
            {
                Entidad.TramiteInm tupa;
                List<Entidad.TramiteInm> tupaTmp;
                tupa = new Entidad.TramiteInm();

                // Only the first procedure returned for the form's number is used. Its
                // EstadoActual ("P" or anything else) later chooses between the newer and older
                // closing flows.
                tupaTmp = Comun.Globales.ServicioRemoto.TramiteInmListarPorNroTramite(this.txtNroTramite.Text, "", false);
                tupa = tupaTmp[0];

                // A new DocumentoRecurso is built from the current resolution document and keeps
                // the state already stored. The existing id is copied onto it, so the modification
                // targets the record read above.
                Entidad.DocumentoRecurso doc = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, this.documento_resolucion, doc_recurso.EstadoActual);
                doc.IdDocumentoRecurso = doc_recurso.IdDocumentoRecurso;
                Comun.Globales.ServicioRemoto.ModificarDocumentoRecurso(doc);

                // Signing uses the id read at the start and the bytes currently held in
                // Imagen_Resolucion. The failure branch at the bottom clears those same bytes.
                Comun.Globales.ServicioRemoto.FirmarDocumento(doc_recurso.IdDocumentoRecurso, this.Imagen_Resolucion);
                // Any state other than the parsed RE_SI_FUND_RECONS value falls through to the "D"
                // closing branch further down.
                if (doc_recurso.EstadoActual == int.Parse(Comun.Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
                {
                    // Type 57 goes through the extension-saving path. Every other type goes
                    // through the migratory-status-change path.
                    if (this.tipoTramite == 57)
                    {
                        Entidad.Tramite tramite = Comun.Globales.ServicioRemoto.TramiteLeer(this.var_tramite.NumeroTramite);
                        // The newer extension flow runs only when both hold: the procedure state
                        // is "P" and the procedure's date is on or after FECHA_NUEVO_TUPA. Only
                        // the date part is compared, so a procedure created during that day counts
                        // as on or after it.
                        if (tupa.EstadoActual == "P")
                        {
                            if (tramite.FechaHora.Date >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                            {
                                // In the newer flow, as in the older flows, a failed save returns
                                // before reaching the stage step.
                                if (this.GrabarProrrogaPRRNuevoFlujo())
                                {
                                    // In the newer flow, closing is done with AprobarCulminarPRR
                                    // instead of TramiteInmCulminarProrrogaResidencia. Both calls
                                    // pass "A".
                                    this.AprobarCulminarPRR(this.var_tramite.NumeroTramite, "A");
                                }
                                else
                                    return;
                            }
                            else
                            {
                                // The older flow uses GrabarProrroga. That method returns false
                                // when an extension already exists for the procedure or when the
                                // user lacks the permission, and in that case nothing is closed.
                                if (this.GrabarProrroga() == true)
                                {
                                    Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(this.var_tramite.NumeroTramite, "A");
                                }
                                else
                                    return;
                            }
                        }
                        else
                        {
                            // Procedures not in state "P" always use the older save, whatever
                            // their date.
                            if (this.GrabarProrroga() == true)
                            {
                                Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(this.var_tramite.NumeroTramite, "A");
                            }
                            else
                                return;
                        }
                        // This point is reached only after a successful save in one of the three
                        // paths above. The stage is finalized once, here.
                        this.cargar_etapa_actual();
                        Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.etapa_actual);
                    }
                    else
                    {
                        // The change record is read first to find the requested migratory status.
                        // That status's Tipo decides whether the full closing path with a new
                        // stage is used.
                        Entidad.CambioCalMig cmm = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.var_tramite.NumeroTramite, true);
                        Entidad.CalidadMigratoria calidadMigSolicitada = Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(cmm.IdCalSolicitada);
                        Entidad.Tramite tramite = Comun.Globales.ServicioRemoto.TramiteLeer(this.var_tramite.NumeroTramite);
                        if (tupa.EstadoActual == "P")
                        {
                            if (tramite.FechaHora.Date >= DateTime.Parse(Comun.Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                            {
                                // Only requested status types "R" and "I" get the full closing
                                // path. That path sends person data to TramiteInmCulminarCMM,
                                // updates the person's status and registers a follow-up stage.
                                // Other types only get the dates and TramiteInmCulminarCCM.
                                if (calidadMigSolicitada.Tipo == "R" || calidadMigSolicitada.Tipo == "I")
                                {
                                    // Dates come from the server's clock, not the local one.
                                    DateTime fechaSistemaResi = Comun.Globales.ServicioRemoto.FechaActual();

                                    Entidad.CambioCalMig resiFV = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.var_tramite.NumeroTramite, true);
                                    // With Permanencia 0, both dates are the server day at
                                    // midnight. With "D" or "A", approval is that midnight and
                                    // expiry adds Permanencia days or years to the full server
                                    // timestamp, so the time of day is kept. For example,
                                    // Permanencia 90 with "D" gives an expiry 90 days after the
                                    // current server moment. Any other TipoPermanencia leaves both
                                    // dates as they were read.
                                    if (resiFV.Permanencia == 0)
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                    }
                                    else if (resiFV.TipoPermanencia == "D")
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = fechaSistemaResi.AddDays(resiFV.Permanencia);
                                    }
                                    else if (resiFV.TipoPermanencia == "A")
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = fechaSistemaResi.AddYears(resiFV.Permanencia);
                                    }
                                    // The recomputed dates are saved before the procedure is
                                    // closed. The later steps read the change record again and get
                                    // the saved state.
                                    Comun.Globales.ServicioRemoto.CambioCalMigModificar(resiFV);

                                    // The model sent for closing is filled from the procedure, the
                                    // person, the foreigner record and the person's first identity
                                    // document.
                                    Entidad.TramiteCCMCE modelo = new Entidad.TramiteCCMCE();
                                    Entidad.Persona persona = new Entidad.Persona();
                                    Entidad.Extranjero extranjero = new Entidad.Extranjero();
                                    Entidad.Tramite tramiteCmM = Comun.Globales.ServicioRemoto.TramiteLeer(this.var_tramite.NumeroTramite);
                                    persona = Comun.Globales.ServicioRemoto.PersonaLeer(tramiteCmM.IdPersona);
                                    extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(tramiteCmM.IdPersona);
                                    List<Entidad.DocPersona> listaDocumento;
                                    Entidad.DocPersona documento;
                                    listaDocumento = Comun.Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramiteCmM.IdPersona);
                                    // Only the first document in the person's list is sent,
                                    // whatever its type.
                                    documento = listaDocumento[0];

                                    modelo.ID = tramiteCmM.IdPersona;
                                    modelo.IdTipoTramite = tramiteCmM.IdTipoTramite;
                                    modelo.NumeroTramite = tramiteCmM.NumeroTramite;
                                    modelo.TipoDocumento = documento.IdDocumento;
                                    modelo.NumeroDocumento = documento.Numero;
                                    modelo.Nacionalidad = persona.IdPaisNacionalidad;
                                    modelo.PrimerApellido = persona.ApellidoPaterno;
                                    modelo.SegundoApellido = persona.ApellidoMaterno;
                                    modelo.Nombre = persona.Nombre;
                                    // The birth date is sent as text in year-month-day form with
                                    // two-digit month and day; see convertirFecha.
                                    modelo.FechaNacimiento = this.convertirFecha(persona.FechaNacimiento);
                                    modelo.Correo = extranjero.Email;

                                    Dictionary<string, object> respuesta = Comun.Globales.ServicioRemoto.TramiteInmCulminarCMM(modelo);
                                    // A reply other than "OK" is shown to the user as information
                                    // only. The status update and the stage changes below still
                                    // run.
                                    if (respuesta["Respuesta"].ToString().Trim() != "OK")
                                    {
                                        MessageBox.Show("Informacion :" + respuesta["Mensaje"].ToString());
                                    }

                                    // The record is read again to get IdPersona and
                                    // IdCalSolicitada. The person's migratory status is then set
                                    // to the requested one under this procedure number.
                                    Entidad.CambioCalMig cmdMigratorio = Comun.Globales.ServicioRemoto.CambioCalMigLeer(tramiteCmM.NumeroTramite, true);
                                    Comun.Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(cmdMigratorio.IdPersona, cmdMigratorio.IdCalSolicitada, tramiteCmM.NumeroTramite);

                                    this.cargar_etapa_actual();
                                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);


                                    // The new stage uses the stage id 15 and the state "I". It
                                    // carries the guarantor and representative of the stage just
                                    // finalized, and passes var_tramite_inm.IdEtapaActual as taken
                                    // from the form's copy of the procedure.
                                    Entidad.EtapaTramiteInm etapa2 = new Entidad.EtapaTramiteInm(this.var_tramite.NumeroTramite, 15, Comun.Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, this.var_tramite_inm.IdEtapaActual, "", true);
                                    Comun.Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa2);
                                }
                                else
                                {
                                    // Same date calculation as above. For these status types,
                                    // closing goes straight to TramiteInmCulminarCCM with "A", and
                                    // no new stage is registered.
                                    DateTime fechaSistemaResi = Comun.Globales.ServicioRemoto.FechaActual();

                                    Entidad.CambioCalMig resiFV = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.var_tramite.NumeroTramite, true);
                                    if (resiFV.Permanencia == 0)
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                    }
                                    else if (resiFV.TipoPermanencia == "D")
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = fechaSistemaResi.AddDays(resiFV.Permanencia);
                                    }
                                    else if (resiFV.TipoPermanencia == "A")
                                    {
                                        resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                        resiFV.FechaVencimiento = fechaSistemaResi.AddYears(resiFV.Permanencia);
                                    }
                                    Comun.Globales.ServicioRemoto.CambioCalMigModificar(resiFV);

                                    Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(this.var_tramite.NumeroTramite, "A");
                                    this.cargar_etapa_actual();
                                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);
                                }
                            }
                            else
                            {
                                // The older flow for procedures in state "P" whose date is before
                                // FECHA_NUEVO_TUPA. It does the same date calculation and closes
                                // with "A", whatever the requested status type.
                                DateTime fechaSistemaResi = Comun.Globales.ServicioRemoto.FechaActual();

                                Entidad.CambioCalMig resiFV = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.var_tramite.NumeroTramite, true);
                                if (resiFV.Permanencia == 0)
                                {
                                    resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                    resiFV.FechaVencimiento = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                }
                                else if (resiFV.TipoPermanencia == "D")
                                {
                                    resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                    resiFV.FechaVencimiento = fechaSistemaResi.AddDays(resiFV.Permanencia);
                                }
                                else if (resiFV.TipoPermanencia == "A")
                                {
                                    resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                    resiFV.FechaVencimiento = fechaSistemaResi.AddYears(resiFV.Permanencia);
                                }
                                Comun.Globales.ServicioRemoto.CambioCalMigModificar(resiFV);

                                Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(this.var_tramite.NumeroTramite, "A");
                                this.cargar_etapa_actual();
                                Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);
                            }
                        }
                        else
                        {
                            // Procedures not in state "P" take the same date-and-close path,
                            // whatever their date or status type.
                            DateTime fechaSistemaResi = Comun.Globales.ServicioRemoto.FechaActual();

                            Entidad.CambioCalMig resiFV = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.var_tramite.NumeroTramite, true);
                            if (resiFV.Permanencia == 0)
                            {
                                resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                resiFV.FechaVencimiento = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                            }
                            else if (resiFV.TipoPermanencia == "D")
                            {
                                resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                resiFV.FechaVencimiento = fechaSistemaResi.AddDays(resiFV.Permanencia);
                            }
                            else if (resiFV.TipoPermanencia == "A")
                            {
                                resiFV.FechaAprobacion = new DateTime(fechaSistemaResi.Year, fechaSistemaResi.Month, fechaSistemaResi.Day);
                                resiFV.FechaVencimiento = fechaSistemaResi.AddYears(resiFV.Permanencia);
                            }
                            Comun.Globales.ServicioRemoto.CambioCalMigModificar(resiFV);

                            Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(this.var_tramite.NumeroTramite, "A");
                            this.cargar_etapa_actual();
                            Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);
                        }


                    }
                }
                else
                {
                    // Non-fundado outcomes write no extension and no dates. They only close the
                    // procedure with "D", using the closing call that matches the procedure type,
                    // and then finalize the stage.
                    if (this.tipoTramite == 57)
                    {
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(this.var_tramite.NumeroTramite, "D");
                    }
                    else
                    {
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(this.var_tramite.NumeroTramite, "D");
                    }
                    this.cargar_etapa_actual();
                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);
                }
            }
            else
            {
                // When notification fails, the official resolution document is annulled and the
                // bytes in memory are dropped. Viewing in button3_Click then does nothing until a
                // new image is loaded.
                Comun.Globales.ServicioRemoto.DocumentoOficialAnular(this.documento_resolucion.NumeroDoc, this.documento_resolucion.IdDocOficial, this.var_tramite.NumeroTramite);
                this.Imagen_Resolucion = null;
                // The deleted file is the temp PDF named after the procedure number and the
                // resolution record id. File.Delete does not throw when that file does not exist.
                File.Delete(Path.GetTempPath() + this.var_tramite.NumeroTramite + "-" + doc_recurso.IdDocumentoRecurso.ToString() + ".pdf");
            }
        }

        /// <summary>
        /// Builds a year-month-day string with two-digit month and day. For example, month 3 and
        /// day 5 give "-03-05" after the year. The year is not padded.
        /// </summary>
        private String convertirFecha(DateTime fecha)
        {
            var anioS = fecha.Year.ToString();
            var mesS = fecha.Month.ToString("00");
            var diaS = fecha.Day.ToString("00");


            return anioS + "-" + mesS + "-" + diaS;
        }

        /// <summary>
        /// Records a first extension for the procedure in the older flow. It requires the
        /// APROBAR_ETAPA_REG_PRORRO permission. It returns true only when a new record was
        /// registered, and false when the permission check fails, the procedure is missing, or an
        /// extension already exists.
        /// </summary>
        private bool GrabarProrroga()
        {
            Entidad.Prorroga prorroga = null;
            List<Entidad.MovMigra> list;
            bool resp = false;
            if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                var tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false);
                var datos_persona = Comun.Globales.ServicioRemoto.PersonaLeer(tramite.IdPersona);
                if (tramite != null)
                {
                    
                    
                        var carne_extranjeria = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramite.IdPersona);

                        TimeSpan Dias;
                        // The new expiry is one year after the card's residence expiry. Dias is
                        // the length of that year: 366 when it spans a 29 February, otherwise 365.
                        DateTime fecha_prorroga = Convert.ToDateTime(carne_extranjeria.FechaVencRes);
                        DateTime fecha_vencimiento_prorroga = fecha_prorroga.AddYears(1);

                        Dias = fecha_vencimiento_prorroga.Subtract(fecha_prorroga);
                        int numerodias = Convert.ToInt32(Dias.TotalDays);
                        prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(tramite.NumeroTramite,true);
                        Entidad.Prorroga prorroga2 = new Entidad.Prorroga();
                        // An existing extension for this procedure means nothing is written and
                        // false is returned. The caller then returns without finalizing the stage.
                        if(prorroga==null)
                    {
                        prorroga2.FechaVencimiento = fecha_vencimiento_prorroga;
                        prorroga2.IdDocumento = "CEE";
                        prorroga2.NumeroDoc = carne_extranjeria.NumeroCarnet;
                        prorroga2.NumeroTramite = tramite.NumeroTramite;
                        prorroga2.Tipo = "R";

                        // Only the latest migratory movement is fetched. Extensions are counted
                        // from that movement, and the new Numero is that count plus one; with no
                        // movement it is 1.
                        list =Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona,1);
                        int cantidad_prorrogas = 0;
                        if(list!=null){
                            if(list.Count>0)
                            {
                            cantidad_prorrogas = this.CargarProrrogas(tramite.IdPersona, list[0].IdMovMigratorio);
                            }
                        }
                        prorroga2.Numero = cantidad_prorrogas + 1;
                        prorroga2.Dias = numerodias;
                        prorroga2.NumeroTam = "";
                        prorroga2.Estado = true;

                        Comun.Globales.ServicioRemoto.ProrrogaRegistrar(prorroga2);
                        resp = true;
                        return resp;
                    }  
                    
                }

            }
            return resp;
        }

        /// <summary>
        /// Checks whether another procedure already holds an extension with exactly this expiry for
        /// the person. It returns false and shows a message at the first such record, and returns
        /// true when none matches or the list is empty.
        /// </summary>
        private bool validaAnioProrroga(Guid IdPersona,DateTime fechaProrroga,string numeroTramite)
        {
            bool estadoDataProrroga=false;

            List<Entidad.Prorroga> listarda=Comun.Globales.ServicioRemoto.ProrrogaListarRegPorPersona(IdPersona);

            if(listarda.Count>0){
                 foreach (Entidad.Prorroga ordenPersona in listarda){
                     // A record on the same procedure with the same date does not count as a
                     // conflict.
                     if(ordenPersona.FechaVencimiento==fechaProrroga && ordenPersona.NumeroTramite!=numeroTramite){                         estadoDataProrroga=false;
                         MessageBox.Show("La persona ya registra la fecha de prórroga "+ordenPersona.FechaVencimiento.ToShortDateString()+" en el trámite "+ordenPersona.NumeroTramite+".VERIFICAR ESTADO DEL TRÁMITE.\nNo se registro la prórroga.", "Atención;", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                         break;
                     } else {
                         estadoDataProrroga=true;
                     }  
                 }
             }

            if(listarda.Count==0){
                estadoDataProrroga=true;
            }
            return estadoDataProrroga;
        }

        /// <summary>
        /// Newer-flow version of the extension save, with the same permission check. Unlike
        /// GrabarProrroga, it updates an existing extension instead of refusing. It returns true
        /// after a register or a modify, and false when the permission check fails or the procedure
        /// is missing.
        /// </summary>
        private bool GrabarProrrogaPRRNuevoFlujo()
        {
            bool resp = false;
            if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                var tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false);
                Entidad.Persona personaTraslado = Comun.Globales.ServicioRemoto.PersonaLeer(this.var_tramite.IdPersona);

                // This first read only feeds the day count. The read repeated below decides
                // between registering and modifying.
                Entidad.Prorroga prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(this.var_tramite.NumeroTramite, true);

                if (tramite != null)
                {
                    Entidad.CarnetExtranjeria carnetExtranjeria = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramite.IdPersona);
                    TimeSpan Dias;
                    DateTime fecha_prorroga_nuevo = Convert.ToDateTime(carnetExtranjeria.FechaVencRes);
                    // With no extension yet, its expiry is taken as the new expiry computed below.
                    DateTime fecha_prorroga_antiguo = prorroga != null ? prorroga.FechaVencimiento : fecha_prorroga_nuevo.AddYears(1);

                    Dias = fecha_prorroga_antiguo.Subtract(fecha_prorroga_nuevo);
                    int numerodias = Convert.ToInt32(Dias.TotalDays);
                    // The expiry written is always one year after the card's residence expiry,
                    // whatever the stored record holds.
                    DateTime fecha_vencimiento_prorroga = fecha_prorroga_nuevo.AddYears(1);

                    Entidad.Prorroga prorroga2 = Comun.Globales.ServicioRemoto.ProrrogaLeer(this.var_tramite.NumeroTramite, true);
                    Entidad.Prorroga prorroga3 = new Entidad.Prorroga();
                    // With no record, a new one is registered. The count from CargarProrrogas plus
                    // one becomes Numero when above 1, otherwise 1. For example, two earlier
                    // extensions give Numero 3; no movement or a zero count gives 1.
                    if(prorroga2==null)
                    {
                        prorroga3.FechaVencimiento = fecha_vencimiento_prorroga;
                        prorroga3.IdDocumento = "CEE";
                        prorroga3.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                        prorroga3.NumeroTramite = tramite.NumeroTramite;
                        prorroga3.Tipo = "R";

                        List<Entidad.MovMigra> list =Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona,1);
                        int cantidad_prorrogas = 0;
                        if(list!=null)
                        {
                           if(list.Count>0)
                            {
                             cantidad_prorrogas = this.CargarProrrogas(tramite.IdPersona, list[0].IdMovMigratorio);
                             cantidad_prorrogas+=1;
                            }
                        }
                        if(cantidad_prorrogas>1)
                        {
                            prorroga3.Numero = cantidad_prorrogas;
                        }else{
                          prorroga3.Numero = 1;  
                        }
                        prorroga3.Dias = numerodias;
                        prorroga3.NumeroTam = "";
                        prorroga3.Estado = true;

                        Comun.Globales.ServicioRemoto.ProrrogaRegistrar(prorroga3);
                        resp = true;
                        return resp;
                    }  
                    // An existing record is replaced through ProrrogaModificar, which gets both
                    // the new values and the old record.
                    int pnumero=0;
                    prorroga3.FechaVencimiento = fecha_vencimiento_prorroga;
                    prorroga3.IdDocumento = "CEE";
                    prorroga3.NumeroDoc = carnetExtranjeria.NumeroCarnet;
                    prorroga3.NumeroTramite = tramite.NumeroTramite;
                    prorroga3.Tipo = "R";
                    // A stored Numero above 1 is kept as is. Otherwise it is recounted from the
                    // latest movement plus one, or set to 1 when there is no movement.
                    if(prorroga2.Numero>1)
                    {
                    prorroga3.Numero = prorroga2.Numero;    
                    }else{
                    List<Entidad.MovMigra> list =Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona,1);
                    if(list!=null&&list.Count>0)
                    {
                        
                            pnumero=this.CargarProrrogas(tramite.IdPersona,list[0].IdMovMigratorio);
                            pnumero+=1;
                        prorroga3.Numero = pnumero;

                    }else
                    {
                        prorroga3.Numero = 1;
                    }
                    }
                    prorroga3.Dias = numerodias;
                    prorroga3.NumeroTam = "";
                    prorroga3.Estado = true;

                    Comun.Globales.ServicioRemoto.ProrrogaModificar(prorroga3, prorroga2);
                    resp = true;
                    
                }
            }
            return resp;
        }

        /// <summary>
        /// Counts the person's extension records tied to the given movement id. On any exception,
        /// the error goes to SimException.LanzarError, and 0 is returned if that call returns.
        /// </summary>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            try
            {
                List<Entidad.Prorroga> lista = Comun.Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                return lista.Count;
            }
            catch (Exception ex)
            {
                Comun.SimException.LanzarError(ex);
                return 0;
            }

        }

        /// <summary>
        /// Gives the label of the first checked outcome, tested in this order. It returns an empty
        /// string when none is checked.
        /// </summary>
        public string tipo_resolucion()
        {
            if (rdb_Fundado.Checked) return "Fundado";
            else if (rdb_improcedente.Checked) return "Improcedente";
            else if (rdb_infundado.Checked) return "Infundado";
            else if (rdbdesistimado.Checked) return "Desestimado";
            else return "";
        }

        /// <summary>
        /// Shows the stored resolution bytes, if there are any, to a user with the
        /// RECONS_CCM_V_RESOLU permission. The bytes are written to a temp file named after the
        /// procedure number and the resolution record id, then opened with the program the system
        /// links to that file type.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "RECONS_CCM_V_RESOLU", false, true))
                {
                    byte[] imageBuffer = this.Imagen_Resolucion;

                    if (Imagen_Resolucion != null)
                    {
                        try
                        {
                            string pagina = "";
                            bool ifPdf = false;
                            string folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                            string temp = Path.GetTempPath();
                            Entidad.DocumentoRecurso docum = Comun.Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

                            // The file name ends in .pdf only when the record has a non-empty
                            // IdDocOficial. A null or empty one means .docx, and the user is asked
                            // to confirm before an unfinished resolution is shown.
                            pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                            if ((docum.IdDocOficial != null))
                            {
                                if ((docum.IdDocOficial != ""))
                                {
                                    ifPdf = true;
                                    pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".pdf");
                                }
                                else
                                {
                                    ifPdf = false;
                                    pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                                }
                            }
                            else
                            {
                                ifPdf = false;
                                pagina = (temp + "\\" + this.var_tramite.NumeroTramite + "-" + docum.IdDocumentoRecurso + ".docx");
                            }

                            if (ifPdf == false)
                            {
                                // Answering No returns before any file is written.
                                if ((MessageBox.Show("Ud. Visualizará la resolución que aún no se encuentra finalizado.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                                {
                                    // An existing file is deleted first; then a fresh copy is
                                    // written and opened.
                                    if ((System.IO.File.Exists(pagina)))
                                    {
                                        System.IO.File.Delete(pagina);
                                    }
                                    {
                                        // FileMode.Create would also overwrite the file, so the
                                        // delete above only matters when the file can't be
                                        // removed, for example while it is open. In that case the
                                        // exception goes to the inner catch.
                                        var fs = new System.IO.FileStream(pagina, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                        fs.Write(imageBuffer, 0, imageBuffer.Length);
                                        fs.Close();

                                        System.Diagnostics.Process foto = new System.Diagnostics.Process();
                                        foto.StartInfo.FileName = pagina;
                                        // The process is started with the document path as its
                                        // file name, so the system opens it with the associated
                                        // program. Close frees this handle and does not end the
                                        // viewer.
                                        foto.Start();
                                        foto.Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if ((System.IO.File.Exists(pagina)))
                            {
                                System.IO.File.Delete(pagina);
                            }
                            {
                                var fs = new System.IO.FileStream(pagina, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                fs.Write(imageBuffer, 0, imageBuffer.Length);
                                fs.Close();

                                System.Diagnostics.Process foto = new System.Diagnostics.Process();
                                foto.StartInfo.FileName = pagina;
                                foto.Start();
                                foto.Close();
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while writing or opening the file only shows this
                            // reminder. Nothing is rethrown.
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch(Exception ex)
            {
                // Failures outside the inner block, such as the permission check or the remote
                // read, end up here as a generic message.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds an unsaved official resolution document for the current procedure. Dependency
        /// "25" of dependencia_resolver selects the RESOLUCION_RSI document type, and any other
        /// dependency selects RESOLUCION_RJ. The year comes from the local clock, while both dates
        /// come from the server.
        /// </summary>
        public Entidad.DocumentoOficial crear_resolucion_subgerencia()
        {
            Entidad.DocumentoOficial doc = new Entidad.DocumentoOficial();
            doc.FechaEmision = Comun.Globales.ServicioRemoto.FechaActual();
            doc.IdDependencia = Comun.Globales.DependenciaConfigurada;
            doc.FechaEnvio = Comun.Globales.ServicioRemoto.FechaActual();
            doc.NumeroTramite = this.var_tramite.NumeroTramite;
            doc.IdTipoTramite = this.var_tramite.IdTipoTramite;
            doc.Ano = DateTime.Now.Year.ToString();
            if (dependencia_resolver.IdDependencia.Trim() == "25")
            {
                doc.IdDocumento = Comun.Globales.ParametroMaestro["RESOLUCION_RSI"];
            }
            else
            {
                doc.IdDocumento = Comun.Globales.ParametroMaestro["RESOLUCION_RJ"];
            }

            doc.IdDocRef = null;
            doc.NroDocRef = null;
            doc.FechaDocRef = null;
            doc.Sumilla = "";
            doc.Observaciones = "";
            doc.Destinatario = "Titular";
            doc.RequisitoAdjunto = "";
            doc.InicialesDirector = "";
            doc.Activo = true;
            return doc;
        }

        /// <summary>
        /// Builds an unsaved notification slip with the ID_DOC_CEDULA_NOTIF_SM type and the same
        /// blank reference fields. Here the year is taken from the server date.
        /// </summary>
        public Entidad.DocumentoOficial crear_cedula_notificacion_resolucion_subgerencia()
        {
            Entidad.DocumentoOficial doc = new Entidad.DocumentoOficial();
            doc.FechaEmision = Comun.Globales.ServicioRemoto.FechaActual();
            doc.IdDependencia = Comun.Globales.DependenciaConfigurada;
            doc.FechaEnvio = Comun.Globales.ServicioRemoto.FechaActual();
            doc.NumeroTramite = this.var_tramite.NumeroTramite;
            doc.IdTipoTramite = this.var_tramite.IdTipoTramite;
            doc.Ano = Comun.Globales.ServicioRemoto.FechaActual().Year.ToString();
            doc.IdDocumento = Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]; ;
            doc.IdDocRef = null;
            doc.NroDocRef = null;
            doc.FechaDocRef = null;
            doc.Sumilla = "";
            doc.Observaciones = "";
            doc.Destinatario = "Titular";
            doc.RequisitoAdjunto = "";
            doc.InicialesDirector = "";
            doc.Activo = true;
            return doc;
        }

        /// <summary>
        /// Registers the document built by crear_informe_reconsideracion under the resolution type
        /// chosen by the same dependency rule. It then links the result to the appeal with the
        /// RE_SI_*_RECONS state that matches the checked outcome. When no outcome is checked, a
        /// blank DocumentoRecurso is registered. Any error is only shown in a message box.
        /// </summary>
        public void mtd_guardar_Resolucion()
        {
            try
            {
                Entidad.DocumentoOficial doc = new Entidad.DocumentoOficial();
                doc = this.crear_informe_reconsideracion();
                string idDocumentoInforme = "";
                if (dependencia_resolver.IdDependencia.Trim() == "25")
                {
                    idDocumentoInforme = Comun.Globales.ParametroMaestro["RESOLUCION_RSI"];
                }
                else
                {
                    idDocumentoInforme = Comun.Globales.ParametroMaestro["RESOLUCION_RJ"];
                }

                Entidad.DocumentoOficial inform1 = Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc, idDocumentoInforme);

                Entidad.DocumentoRecurso doc_recurso = new Entidad.DocumentoRecurso();

                if (this.rdb_Fundado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));
                }
                else if (this.rdb_improcedente.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]));
                }
                else if (this.rdb_infundado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["RE_SI_INFD_RECONS"]));
                }
                else if (this.rdbdesistimado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["RE_SI_DEST_RECONS"]));
                }
                Comun.Globales.ServicioRemoto.RegistrarDocumentoRecurso(doc_recurso);
            }
            catch (Exception ex123)
            {
                MessageBox.Show(ex123.Message);
            }
        }

        /// <summary>
        /// Same sequence for the notification slip, using the CDN_*_RECONS states. Because
        /// registration and linking are separate calls, an error in the second leaves the slip
        /// registered but not linked.
        /// </summary>
        public void mtd_guardar_Cedula_notificacion_Resolucion()
        {
            try
            {
                Entidad.DocumentoOficial doc = new Entidad.DocumentoOficial();
                doc = this.crear_cedula_notificacion_resolucion_subgerencia();
                string idDocumentoInforme = "";

                idDocumentoInforme = Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];


                Entidad.DocumentoOficial inform1 = Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc, idDocumentoInforme);

                Entidad.DocumentoRecurso doc_recurso = new Entidad.DocumentoRecurso();
                if (this.rdb_Fundado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["CDN_FUND_RECONS"]));
                }
                else if (this.rdb_improcedente.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["CDN_IPRC_RECONS"]));
                }
                else if (this.rdb_infundado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["CDN_INFD_RECONS"]));
                }
                else if (this.rdbdesistimado.Checked)
                {
                    doc_recurso = this.generarDocumentoRecurso(this.recurso_reconsideracion.IdRecursoAdm, inform1, int.Parse(Comun.Globales.ParametroMaestro["CDN_DEST_RECONS"]));
                }
                Comun.Globales.ServicioRemoto.RegistrarDocumentoRecurso(doc_recurso);
            }
            catch (Exception ex123)
            {
                MessageBox.Show(ex123.Message);
            }
        }
    }

}
