/*
 * Records the pre-print of a registration and decides whether the beneficiary may continue a
 * card-issuing procedure. GrabarPreImpresionCE builds a new InscripcionRce from the stored
 * registration plus the in-memory tramiteInmActual, sets its expiry from the beneficiary's
 * migratory status and age, and sends it to the remote service. ValidarPersona and the smaller
 * checks read the form's shared state (Beneficiario, v_TramPrevio, m_tipoTramite, m_etapaActual,
 * m_motivoTramite, tramiteInmActual), query Comun.Globales.ServicioRemoto and look codes up in
 * CalidadMigratoriaMaestro. A refusal is shown in a MessageBox and returned as false, and some
 * checks open a modal form to complete missing data. Only GrabarPreImpresionCE catches exceptions;
 * the validators let remote-call failures reach their caller.
 */
using System;
using System.Collections.Generic;
using Gma.QrCodeNet.Encoding;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : Form
    {
        /// <summary>
        /// Returns true once the service has accepted the record. Any exception from the read, the
        /// field copying or the final call is passed to SimException.LanzarError and the method
        /// returns false, so nothing is sent when an earlier step fails. A null Beneficiario or a
        /// null result from InscripcionRceLeer surfaces as a NullReferenceException in the same
        /// catch.
        /// </summary>
        private bool GrabarPreImpresionCE()
        {
            try
            {
                var tramiteInmNuevo = new InscripcionRce();
                var tramiteInmAnterior = new InscripcionRce();
                // The stored registration is looked up by the procedure number of
                // tramiteInmActual, so that number must already be set and saved before this runs.
                tramiteInmAnterior = Comun.Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite, false);

                // These fields are taken from the stored registration and not from
                // tramiteInmActual, so the void flag, start data, residence expiry and previous
                // card number stay as they were saved.
                tramiteInmNuevo.Anulado = tramiteInmAnterior.Anulado;

                tramiteInmNuevo.FechaInicio = tramiteInmAnterior.FechaInicio;
                tramiteInmNuevo.FechaVencRes = tramiteInmAnterior.FechaVencRes;

                // IdInscripcion is kept from the stored record, so the service receives the same
                // registration identity rather than a new one.
                tramiteInmNuevo.IdInscripcion = tramiteInmAnterior.IdInscripcion;

                tramiteInmNuevo.TipoInicio = tramiteInmAnterior.TipoInicio;
                tramiteInmNuevo.NroCarnetAnterior = tramiteInmAnterior.NroCarnetAnterior;

                  // Expiry is counted from m_fechaActual, not from the start date kept above.
                  // Status 313 gets 5 years for adults and 3 for minors, and every other status
                  // gets 4. For example, a 17-year-old with status 313 gets m_fechaActual plus 3
                  // years, and the same person a year later gets plus 5.
                  int idCalMig = Beneficiario.IdCalidad;
                  if (idCalMig == 313)
                  {
                      int edad = 0;
                      // Age is computed on date parts only, so the time of day in either value
                      // cannot change the result on a birthday. The expiry itself keeps the time
                      // carried in m_fechaActual.
                      edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, this.m_fechaActual.Date);

                      if (edad >= 18)
                      {
                          tramiteInmNuevo.FechaCaducidad = this.m_fechaActual.AddYears(5);
                      }
                      else
                      {
                          tramiteInmNuevo.FechaCaducidad = this.m_fechaActual.AddYears(3);
                      }
                  }
                  else
                  {
                      // The 4-year term applies to any status other than 313, whatever the
                      // beneficiary's age.
                      tramiteInmNuevo.FechaCaducidad = this.m_fechaActual.AddYears(4);
                  }


                // From here on, every workflow field is copied one by one from tramiteInmActual.
                // A new property on InscripcionRce is not carried over unless a line is added
                // here.
                tramiteInmNuevo.Automatico = tramiteInmActual.Automatico;

                tramiteInmNuevo.Cancelado = tramiteInmActual.Cancelado;

                tramiteInmNuevo.Completo = this.tramiteInmActual.Completo;
                tramiteInmNuevo.Culminado = tramiteInmActual.Culminado;
                tramiteInmNuevo.Torbeto = tramiteInmActual.Torbeto;
                tramiteInmNuevo.Errado = tramiteInmActual.Errado;

                tramiteInmNuevo.EstadoActual = this.tramiteInmActual.EstadoActual;
                tramiteInmNuevo.EtapaTramite = tramiteInmActual.EtapaTramite;

                tramiteInmNuevo.FechaDocSalida = this.tramiteInmActual.FechaDocSalida;
                tramiteInmNuevo.FechaFin = this.tramiteInmActual.FechaFin;
                tramiteInmNuevo.FechaHora = tramiteInmActual.FechaHora;
                tramiteInmNuevo.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                tramiteInmNuevo.Gratuito = tramiteInmActual.Gratuito;

                tramiteInmNuevo.IdAreaActual = this.tramiteInmActual.IdAreaActual;
                tramiteInmNuevo.IdDepActual = this.tramiteInmActual.IdDepActual;
                tramiteInmNuevo.IdDependencia = tramiteInmActual.IdDependencia;
                tramiteInmNuevo.IdDepOrigen = this.tramiteInmActual.IdDepOrigen;
                tramiteInmNuevo.IdDocGarante = this.tramiteInmActual.IdDocGarante;
                tramiteInmNuevo.IdDocRepresentante = this.tramiteInmActual.IdDocRepresentante;
                tramiteInmNuevo.IdDocSalida = this.tramiteInmActual.IdDocSalida;
                tramiteInmNuevo.IdEtapaActual = this.tramiteInmActual.IdEtapaActual;
                tramiteInmNuevo.IdGarante = this.tramiteInmActual.IdGarante;
                tramiteInmNuevo.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                tramiteInmNuevo.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                tramiteInmNuevo.IdMovMigratorio = this.tramiteInmActual.IdMovMigratorio;
                tramiteInmNuevo.IdOrganizacion = this.tramiteInmActual.IdOrganizacion;
                tramiteInmNuevo.IdPersona = tramiteInmActual.IdPersona;
                tramiteInmNuevo.IdRepresentante = this.tramiteInmActual.IdRepresentante;
                tramiteInmNuevo.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                tramiteInmNuevo.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                tramiteInmNuevo.IdUltimaEtapa = this.tramiteInmActual.IdUltimaEtapa;
                tramiteInmNuevo.IdUltimoEvento = this.tramiteInmActual.IdUltimoEvento;
                tramiteInmNuevo.IdUltTipoEvento = this.tramiteInmActual.IdUltTipoEvento;
                tramiteInmNuevo.IdUsrActual = this.tramiteInmActual.IdUsrActual;
                tramiteInmNuevo.IdUsrDigita = this.tramiteInmActual.IdUsrDigita;
                tramiteInmNuevo.Imagenes = this.tramiteInmActual.Imagenes;
                tramiteInmNuevo.ImportadoProv = tramiteInmActual.ImportadoProv;

                tramiteInmNuevo.NroDocGarante = this.tramiteInmActual.NroDocGarante;
                tramiteInmNuevo.NroDocRepresentante = this.tramiteInmActual.NroDocRepresentante;
                tramiteInmNuevo.NroDocSalida = this.tramiteInmActual.NroDocSalida;
                // NumeroTramite comes from the in-memory procedure, which is the same number used
                // to read the stored registration above.
                tramiteInmNuevo.NumeroTramite = tramiteInmActual.NumeroTramite;
                tramiteInmNuevo.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;

                tramiteInmNuevo.Observaciones = tramiteInmActual.Observaciones;

                tramiteInmNuevo.Pagos = tramiteInmActual.Pagos;
                tramiteInmNuevo.Retenido = tramiteInmActual.Retenido;
                // The configured dependency travels with the record. This is the only write in the
                // method, so a failure before it leaves the stored data untouched.
                Comun.Globales.ServicioRemoto.TramiteInmPreImpresionCE(tramiteInmNuevo, Comun.Globales.DependenciaConfigurada);
                return true;
            }
            catch (Exception objError)
            {
                // The error is handed over and false is returned, so the caller must check the
                // result rather than expect an exception.
                SimException.LanzarError(objError);
                return false;
            }
        }

        /// <summary>
        /// Returns true when there is no beneficiary at all, since every check sits inside the null
        /// test. Otherwise the checks run in order, and the first one that fails shows a message
        /// and returns false. Status types T and N are refused for everyone. Non-refugees then need
        /// a movement history, and their previous procedure, last movement or prorogation payments
        /// are checked. Refugees and asylees undergoing re-carding only get the prorogation check
        /// at the end.
        /// </summary>
        private bool ValidarPersona()
        {
            if (!object.ReferenceEquals(this.Beneficiario, null))
            {
                int idCalidad = this.Beneficiario.IdCalidad;
                // The single-bar operator evaluates both lookups even when the first already
                // matches. Any status whose master type is T or N stops here, before refugee
                // status is considered.
                if (Comun.Globales.CalidadMigratoriaMaestro[idCalidad].Tipo == "T" | Comun.Globales.CalidadMigratoriaMaestro[idCalidad].Tipo == "N")
                {
                    MessageBox.Show("La Persona con calidad migratoria " + Comun.Globales.CalidadMigratoriaMaestro[idCalidad].DescripcionTipo + " no puede realizar el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // ValidaRefugiadoAsilado is called again further down instead of being stored, so
                // each branch relies on it giving the same answer within one validation.
                if (this.ValidaRefugiadoAsilado() == false)
                {
                    // Only the most recent movement is requested, so index 0 below is always the
                    // latest one. A null list and an empty list are refused alike.
                    var ultimoMovMigratorioBen = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.Beneficiario.IdPersona, 1);
                    if (object.ReferenceEquals(ultimoMovMigratorioBen, null) || ultimoMovMigratorioBen.Count == 0)
                    {
                        MessageBox.Show("No se encontraron movimientos migratorios.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (ultimoMovMigratorioBen.Count != 0)
                    {
                        if (!this.ValidaReCarneTizacion())
                        {
                            DateTime fechaControl;
                            // Validacion del movimiento migratorio
                            if (ultimoMovMigratorioBen.Count != 0)
                            {
                                // For procedure type 118, an exit as the last movement is
                                // tolerated only while the current stage is 4 or 17. Any other
                                // stage is refused. With another procedure type, an exit is always
                                // refused.
                                if (m_tipoTramite == 118)
                                {
                                    if (ultimoMovMigratorioBen[0].Tipo == "S")
                                    {
                                        if (m_etapaActual.IdEtapa == 4 | m_etapaActual.IdEtapa == 17)
                                        {
                                            // Puede continuar
                                            fechaControl = ultimoMovMigratorioBen[0].FechaControl;
                                        }
                                        else
                                        {
                                            MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return false;
                                        }
                                    }
                                    if (ultimoMovMigratorioBen[0].Tipo == "E")
                                    {
                                        // Puede Continuar
                                        fechaControl = ultimoMovMigratorioBen[0].FechaControl;
                                    }
                                }
                                else
                                {
                                    // A movement whose type is neither E nor S passes this block
                                    // without a message in both branches.
                                    if (ultimoMovMigratorioBen[0].Tipo == "E")
                                    {
                                        // Puede Continuar
                                        fechaControl = ultimoMovMigratorioBen[0].FechaControl;
                                    }
                                    if (ultimoMovMigratorioBen[0].Tipo == "S")
                                    {
                                        MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return false;
                                    }
                                }
                            }
                        }
                        // Validacion de Recartización
                        else if (!this.ValidaReCarneTizacion())
                        {
                            var ListCarnetsEx = new List<Entidad.CarnetExtranjeria>();
                            // Validacion de que solo tenga un carnet asignado
                            ListCarnetsEx = Comun.Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(this.Beneficiario.IdPersona);
                            if (ListCarnetsEx.Count == 0)
                            {
                            }
                        }
                    }
                    // This point is reached by non-refugees whether the re-carding test above was
                    // true or false. The same test then splits the previous-procedure checks from
                    // the prorogation checks.
                    if (this.ValidaRefugiadoAsilado() == false)
                    {
                        if (!this.ValidaReCarneTizacion())
                        {
                            // Outside re-carding, a previous procedure is required and must not be
                            // pending (state P). The checks that follow depend on its type.
                            if (object.ReferenceEquals(this.v_TramPrevio, null))
                            {
                                MessageBox.Show("La persona no tiene un Trámite Previo Valido para Realizar la Inscripción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            if (this.v_TramPrevio.EstadoActual == "P")
                            {
                                MessageBox.Show("El Trámite Previo Valido para realizar la Inscripción se encuentra Pendiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            // For a previous status-change procedure, the requested status must
                            // agree with the current one. For example, a previous request for 69
                            // or 209 requires current status 209, and a previous 313 requires
                            // current 313.
                            if (v_TramPrevio.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG))
                            {
                                var tramiteInmCambioCalidadMigra = Comun.Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                                int cambioCalidadPrevio = tramiteInmCambioCalidadMigra.IdCalSolicitada;
                                int cambioCalidadActual = Beneficiario.IdCalidad;
                                if ((cambioCalidadPrevio == 209 | cambioCalidadPrevio == 69) & cambioCalidadActual != 209)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                if (cambioCalidadPrevio == 313 & cambioCalidadActual != 313)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                if (cambioCalidadActual == 209)
                                {
                                    var tipoCalidadMigratoriaActual = Comun.Globales.CalidadMigratoriaMaestro[cambioCalidadPrevio].Tipo.ToString();
                                    if (tipoCalidadMigratoriaActual != "I")
                                    {
                                        MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                            }
                            // A previous visa request gets the same two status-pairing rules as a
                            // status change, but not the type-I rule.
                            if (v_TramPrevio.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA))
                            {
                                var visa = Comun.Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                                int visaPrevia = visa.IdCalSolicitada;
                                int visaActual = Beneficiario.IdCalidad;
                                if ((visaPrevia == 209 | visaPrevia == 69) & visaActual != 209)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                if (visaPrevia == 313 & visaActual != 313)
                                {
                                    MessageBox.Show("Verifique la calidad migratoria de la persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            // The latest movement is fetched again here. The list returned by this
                            // second call decides whether the entry branch or the no-movement
                            // branch below runs.
                            ultimoMovMigratorioBen = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.Beneficiario.IdPersona, 1);
                            if (ultimoMovMigratorioBen.Count > 0)
                            {
                                if (ultimoMovMigratorioBen[0].Tipo == "E")
                                {
                                    DateTime fechaControl = ultimoMovMigratorioBen[0].FechaControl;
                                    if (m_motivoTramite == "L")
                                    {
                                        // Sacado de Validacion de Datos por Digitador - Si / No / Calculado
                                        if (Convert.ToDateTime(this.v_TramPrevio.FechaFin) < fechaControl)
                                        {
                                            long diferenciaDias = DateAndTime.DateDiff(DateInterval.Day, fechaControl, Comun.Globales.ServicioRemoto.FechaActual());
                                            if (diferenciaDias < 0)
                                                diferenciaDias *= -1;

                                            if (diferenciaDias > 366)
                                            {
                                            }
                                        }
                                        else if (Convert.ToDateTime(this.v_TramPrevio.FechaFin) > fechaControl)
                                        {
                                            long diferenciaDias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(v_TramPrevio.FechaFin), Comun.Globales.ServicioRemoto.FechaActual());
                                            if (diferenciaDias < 0)
                                                diferenciaDias *= -1;
                                            if (diferenciaDias > 366)
                                            {
                                            }
                                        }
                                    }
                                    else if (m_motivoTramite == "C")
                                    {
                                        // Sacado de Validacion de Datos por Digitador - Si / No / Calculado
                                        long diferenciaDias = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(this.FechaAproRD(this.v_TramPrevio)), Comun.Globales.ServicioRemoto.FechaActual());
                                        if (diferenciaDias < 0)
                                            diferenciaDias *= -1;
                                        if (diferenciaDias > 366)
                                        {
                                        }
                                    }
                                }
                            }
                            else if (ultimoMovMigratorioBen.Count == 0)
                            {
                                // With no movements and no cards on record, a beneficiary of
                                // nationality ARN is checked for a migration-movement certificate
                                // tied to the current procedure. Other nationalities fall through
                                // to the final return true.
                                var ListCarnetsEx = new List<CarnetExtranjeria>();
                                // Validacion de que solo tenga un carnet asignado
                                ListCarnetsEx = Comun.Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(this.Beneficiario.IdPersona);
                                if (ListCarnetsEx.Count == 0)
                                {
                                    if (Beneficiario.IdPaisNacionalidad == "ARN")
                                    {
                                        var cMovMig = Comun.Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
                                        if (object.ReferenceEquals(cMovMig, null))
                                        {
                                            var respuesta = MessageBox.Show("La Persona no registra movimientos Migratorios." + "\n" + "¿Desea registrar los datos de la constancia del Archivo de la Nación ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            // DialogResult.Yes converts to the text "Yes", so this
                                            // compares the user's answer by name.
                                            if (Convert.ToString(respuesta) == "Yes")
                                            {
                                                // The method returns true once the certificate form
                                                // closes, whether or not the user saved anything in
                                                // it.
                                                var f = new FrmConstanciaMovMig(tramiteInmActual, rd);
                                                f.ShowDialog();
                                                return true;
                                            }
                                            return false;
                                        }
                                        // An existing certificate accepts the person at once. The
                                        // prorogation check at the end is then skipped.
                                        return true;
                                    }
                                }
                            }
                        }
                        else if (this.ValidaReCarneTizacion())
                        {
                            // In re-carding with no previous procedure, statuses other than 209
                            // and 313 must be up to date on residence prorogation payments.
                            if (object.ReferenceEquals(this.v_TramPrevio, null))
                            {
                                if (this.Beneficiario.IdCalidad != 209 & this.Beneficiario.IdCalidad != 313) // PASE OFICIAL DIPLOMATICO,CORTESIA
                                {
                                    if (!ProrogasAlDia())
                                    {
                                        MessageBox.Show("La persona no se encuentra al día en los pagos de Prorroga de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }

                                    // PagoTAEAlDia runs for its own effect; this method goes on to
                                    // the later checks whatever it does.
                                    PagoTAEAlDia();
                                }
                            }
                        }
                    }
                }
                // Short-circuit AND: re-carding is only checked for refugees and asylees.
                // Non-refugees already had the same prorogation check above, so for them this
                // block only repeats it if the refugee test changes between calls.
                if (ValidaRefugiadoAsilado() == true && ValidaReCarneTizacion())
                {
                    if (object.ReferenceEquals(this.v_TramPrevio, null))
                    {
                        if (Beneficiario.IdCalidad != 209 & Beneficiario.IdCalidad != 313) // PASE OFICIAL DIPLOMATICO,CORTESIA
                        {
                            if (!ProrogasAlDia())
                            {
                                MessageBox.Show("La persona no se encuentra al dia en los pagos de Prorroga de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            PagoTAEAlDia();
                        }
                    }
                }
            }
            // Reached when no check refused the person, which includes a null Beneficiario and
            // refugees who are not being re-carded.
            return true;
        }

        /// <summary>
        /// Returns false when the service has no foreigner record for the beneficiary's person id,
        /// and true otherwise.
        /// </summary>
        private bool ValidarPerSeaExt()
        {
            var extrSea = Comun.Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
            if (object.ReferenceEquals(extrSea, null))
            {
                MessageBox.Show("El Extranjero no tiene los datos actualizados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The edit form opens on the form's own extranjero object in full-data modify
                // mode.
                var f = new Comun.FrmExtranjero(this.extranjero, Negocio.Comun.EstadosForm.Modificar, Negocio.Comun.TipoModificacion.DatosCompletos);
                f.ShowDialog();
                // False is returned even after the edit form closes, so the caller must validate
                // again to pick up the saved data.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refugees and asylees always pass. Otherwise, a non-empty UltimoPasaporte on the freshly
        /// read person returns true, and an empty one returns false. When it is null, the result depends on whether any document
        /// from DocumentoPersonaListarUltimoPas is active.
        /// </summary>
        private bool ValidarPasaporte(Entidad.Persona persona)
        {
            // Refugees and asylees skip both remote reads and get true.
            bool esValido = false;
            // Validar el Pasaporte de los Adultos
            if (this.ValidaRefugiadoAsilado() == false)
            {
                var NuevaPer = new Entidad.Persona();
                // Leer para el ultimo pasaporte
                NuevaPer = Comun.Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
                var listDocumentos = Comun.Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                // The loop only sets the flag to true and never back to false. One active document
                // is enough, wherever it appears in the list.
                foreach (var docup in listDocumentos)
                {
                    if (docup.Activo == true)
                    {
                        esValido = true;
                    }
                }
                if (!string.IsNullOrEmpty(NuevaPer.UltimoPasaporte))
                {
                    return true;
                }
                // An empty last-passport string overrides any active document found above and
                // gives false.
                if (NuevaPer.UltimoPasaporte == "")
                {
                    esValido = false;
                    return esValido;
                }
                else
                {
                    // Only a null UltimoPasaporte reaches this point, so the active-document flag
                    // decides the result only in that case.
                    if (esValido)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// True when a card's annual-fee payments include the current server year. The cards are
        /// scanned until one has such a payment. With no cards or no payments the result is false.
        /// </summary>
        private bool ValidaPagoTAE()
        {
            // The year comes from the server date, not the local clock, and is compared as text. A
            // payment therefore counts only when AnoPago is exactly the year's digits.
            string anoActual = Comun.Globales.ServicioRemoto.FechaActual().Year.ToString();
            bool esValido = false;
            var prorrogasList = new List<CarnetExtranjeria>();
            var anoProrroga = new List<PagoTasaAnual>();
            prorrogasList = Comun.Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
            foreach (var p in prorrogasList)
            {
                // Payments are fetched once per card, in the order the service lists the cards,
                // until one card has a match.
                anoProrroga = Comun.Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(p.NumeroCarnet);
                foreach (var af in anoProrroga)
                {
                    if (anoActual == af.AnoPago)
                    {
                        esValido = true;
                        break;
                    }
                    // A payment for another year resets the flag. The break on a match ensures a
                    // later payment cannot undo it.
                    esValido = false;
                }
                if (esValido)
                {
                    break;
                }
            }
            return esValido;
        }

        /// <summary>
        /// Returns true only when every exemption fails: nationality ARN, age under 18 by the
        /// server date, one of the listed status ids, or a status whose master sigla is RCA. For
        /// example, an adult of another nationality with status 189 gets false, while the same
        /// person with status 313 and a sigla other than RCA gets true.
        /// </summary>
        private bool PresentaInterpol()
        {
            bool estado = false;
            // Valida que sea extranjero
            if (Beneficiario.IdPaisNacionalidad == "ARN")
            {
                // Nationality ARN returns before the age is computed or the master is read.
                estado = false;
                return estado;
            }
            // Validar mayor de 18 años
            if (Funciones.CalcularEdad(Beneficiario.FechaNacimiento, Comun.Globales.ServicioRemoto.FechaActual()) < 18)
            {
                estado = false;
                return estado;
            }
            // Calidades migratorias que no presentan interpol
            switch (Beneficiario.IdCalidad)
            {
                // These twenty status ids set false, and any other id sets true. The sigla check
                // below can still turn true into false.
                case 189:
                case 215:
                case 216:
                case 217:
                case 218:
                case 219:
                case 220:
                case 221:
                case 222:
                case 223:
                case 224:
                case 225:
                case 239:
                case 275:
                case 276:
                case 277:
                case 278:
                case 294:
                case 295:
                case 312:
                    {
                        estado = false;
                        break;
                    }
                default:
                    {
                        estado = true;
                        break;
                    }
            }
            // Validacion de trabajador de empresa no presenta interpool
            string sigla = Comun.Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla;
            // A null sigla is treated as empty text, which matches no case and leaves the result
            // from the id switch as it was.
            switch (sigla ?? "")
            {
                case "RCA":
                    {
                        estado = false;
                        break;
                    }
            }
            // The result rests on the status id and the master sigla together; neither one alone
            // decides it.
            return estado;
        }
    }
}
