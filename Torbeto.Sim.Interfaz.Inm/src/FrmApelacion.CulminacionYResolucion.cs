/*
 * Completes approved procedures from the appeal form and handles viewing, approving and signing
 * the appeal resolution. AprobarCulminarCCM rebuilds a change-of-migratory-quality record from the
 * stored request and saves it. It then calls the remote culmination service, updates the person's
 * quality, and either closes the procedure or registers the next pending stage. AprobarCulminarPRR
 * and GrabarProrrogaPRRNuevoFlujo handle residence extensions, numbering new extensions through
 * CargarProrrogas. The remaining members work from form state shared across the partial class
 * (var_tramite, var_tramite_inm, etapa_actual, recurso_reconsideracion, Imagen_Resolucion) to map
 * outcomes to and from radio buttons, open the resolution bytes from a temp file, and prefill
 * official document entities. Every read and write goes through Globales.ServicioRemoto.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    #endregion Using Directives

    /// <summary>
    /// Clase que representa el formulario de recurso de apelación del expediente
    /// </summary>
    public partial class FrmApelacion : Form
    {
        #region Métodos de Eventos

        #region Métodos Públicos
        /// <summary>
        /// Método que Aprueba Cambio de Calidad Migratoria
        /// </summary>
        /// <param name="NumeroTramite">Número de Trámite.</param>
        /// <param name="Estado">Estado de Aprobación</param>
        public void AprobarCulminarCCM(string NumeroTramite, string Estado)
        {
            // The notification cedula is registered for type 58 before anything is read. The
            // notification document looked up further down supplies the send date used as the
            // approval date.
            RegistrarCedula(NumeroTramite, 58, "");
            // Reads the stored change request into the shared field m_CCM2, with false as the
            // second argument. When nothing is returned, the method ends without doing anything
            // more.
            m_CCM2 = Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);
            if (m_CCM2 != null)
            {


                // A fresh record carries only the fields set in this method. It is sent to
                // CambioCalMigModificar below, keyed by the procedure number.
                CambioCalMig m_CalMig = new CambioCalMig();
                m_CalMig.IdCalAnterior = Convert.ToInt32(m_CCM2.IdCalAnterior);
                m_CalMig.IdCalSolicitada = Convert.ToInt32(m_CCM2.IdCalSolicitada);
                m_CalMig.NumeroTramite = NumeroTramite;

                CalidadMigratoria CalSolic = new CalidadMigratoria();
                //aqui hay que leer del calidad migratoria la descripción para comparar se si diera el caso
                CalSolic = Globales.ServicioRemoto.CalidadMigratoriaLeer(m_CCM2.IdCalSolicitada);

                // The approval date is the FechaEnvio of the procedure's notification document of
                // the configured ID_DOC_CEDULA_NOTIF_SM type, truncated to its date part.
                DocumentoOficial CedulaNotificacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                m_CalMig.FechaAprobacion = Convert.ToDateTime(CedulaNotificacion.FechaEnvio).Date;

                string FechaVencimiento = "";
                // Descriptions are compared after Trim and are case-sensitive. RENTISTA,
                // INMIGRANTE and PERMANENTE get an expiry equal to the approval date. Every other
                // description gets an expiry from ObtenerFechaVencVisa, using the requested
                // permanence type and the record built so far.
                if (CalSolic.Descripcion.Trim() != "RENTISTA" && CalSolic.Descripcion.Trim() != "INMIGRANTE" && CalSolic.Descripcion.Trim() != "PERMANENTE")
                {
                    if (CalSolic.Descripcion.Trim() == "SUSPENDIDA" || CalSolic.Descripcion.Trim() == "CONSULAR" || CalSolic.Descripcion.Trim() == "DIPLOMATICO" || CalSolic.Descripcion.Trim() == "DIPLOMATICA" || CalSolic.Descripcion.Trim() == "OFICIAL" || CalSolic.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || CalSolic.Descripcion.Trim() == "HUMANITARIA" || CalSolic.Descripcion.Trim() == "INTERCAMBIO" || CalSolic.Descripcion.Trim() == "COOPERANTE")
                    {

                        FechaVencimiento = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia, m_CalMig);

                    }
                    else
                    {
                        FechaVencimiento = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia, m_CalMig);
                    }

                    // ObtenerFechaVencVisa returns an empty string for an unknown permanence type,
                    // and the notification send date is then used as the expiry date.
                    m_CalMig.FechaVencimiento = FechaVencimiento != "" ? Convert.ToDateTime(FechaVencimiento) : Convert.ToDateTime(CedulaNotificacion.FechaEnvio).Date;
                }
                else
                {
                    m_CalMig.FechaVencimiento = Convert.ToDateTime(CedulaNotificacion.FechaEnvio).Date;
                }

                // The quality type decides how permanence is stored. "T" stores unit "D" with the
                // requested amount. "R" keeps or forces the unit. "I" stores "A" with zero. Any
                // other type leaves both fields at their defaults.
                switch (CalSolic.Tipo)
                {
                    case "T":

                        m_CalMig.TipoPermanencia = "D";
                        m_CalMig.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        break;
                    case "R":

                        if (CalSolic.Descripcion.Trim() == "SUSPENDIDA" || CalSolic.Descripcion.Trim() == "CONSULAR" || CalSolic.Descripcion.Trim() == "DIPLOMATICO" || CalSolic.Descripcion.Trim() == "DIPLOMATICA" || CalSolic.Descripcion.Trim() == "OFICIAL" || CalSolic.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || CalSolic.Descripcion.Trim() == "HUMANITARIA" || CalSolic.Descripcion.Trim() == "INTERCAMBIO" || CalSolic.Descripcion.Trim() == "COOPERANTE")
                        {

                            // For the listed special qualities other than SUSPENDIDA, a request of
                            // type "A" with permanence above 1 (for example 2) shows a warning and
                            // returns. The cedula registered at the start stays, but
                            // CambioCalMigModificar and everything after it are not run.
                            if (m_CCM2.TipoPermanencia == "A" && Convert.ToInt32(m_CCM2.Permanencia) > 1 && CalSolic.Descripcion.Trim() != "SUSPENDIDA")
                            {
                                MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            m_CalMig.TipoPermanencia = m_CCM2.TipoPermanencia;
                        }
                        else
                        {
                            m_CalMig.TipoPermanencia = "A";
                        }

                        // RENTISTA and PERMANENTE store zero permanence. Other "R" qualities copy
                        // the requested amount through Convert.ToInt32.
                        if (CalSolic.Descripcion.Trim() == "RENTISTA" || CalSolic.Descripcion.Trim() == "PERMANENTE")
                        {
                            m_CalMig.Permanencia = 0;
                        }
                        else
                        {
                            m_CalMig.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        }

                        break;
                    case "I":

                        m_CalMig.TipoPermanencia = "A";
                        m_CalMig.Permanencia = 0;
                        break;
                }

                // Agreement and convention flags are copied unchanged from the stored request.
                m_CalMig.AcuerdoMercoSur = m_CCM2.AcuerdoMercoSur;
                m_CalMig.ConvenioArgentina = m_CCM2.ConvenioArgentina;
                m_CalMig.RegularResidencia = m_CCM2.RegularResidencia;
                m_CalMig.FamResPeru = m_CCM2.FamResPeru;
                m_CalMig.ConvAcueVencIndef = m_CCM2.ConvAcueVencIndef;

                // Persists the rebuilt record. The later early returns do not undo this write.
                Globales.ServicioRemoto.CambioCalMigModificar(m_CalMig);

               // Builds the remote culmination payload from the procedure, the person, the
               // foreigner record and the first document listed for the person. An empty document
               // list makes the [0] index throw.
               TramiteCCMCE tcc = new TramiteCCMCE();
                Persona per = new Persona();
                Extranjero extranjero = new Extranjero();
                DocPersona document;
                Tramite tramite = Globales.ServicioRemoto.TramiteLeer(NumeroTramite);
                per = Globales.ServicioRemoto.PersonaLeer(tramite.IdPersona);
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramite.IdPersona);
                document = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramite.IdPersona)[0];
                tcc.ID = tramite.IdPersona;
                tcc.IdTipoTramite = tramite.IdTipoTramite;
                tcc.NumeroTramite = tramite.NumeroTramite;
                tcc.TipoDocumento = document.IdDocumento;
                tcc.NumeroDocumento = document.Numero;
                tcc.Nacionalidad = per.IdPaisNacionalidad;
                tcc.PrimerApellido = per.ApellidoPaterno;
                tcc.SegundoApellido = per.ApellidoMaterno;
                tcc.Nombre = per.Nombre;
                // The birth date goes through convertirFecha, declared elsewhere in this class,
                // before it is placed in the payload.
                tcc.FechaNacimiento = convertirFecha(per.FechaNacimiento);
                tcc.Correo = extranjero.Email;
                // Requested quality ids 290 to 293 skip this remote call. For any other id, a
                // response whose "Respuesta" is not "OK" only shows its "Mensaje" text, and
                // processing continues.
                if (m_CCM2.IdCalSolicitada != 290 && m_CCM2.IdCalSolicitada != 291 && m_CCM2.IdCalSolicitada != 292 && m_CCM2.IdCalSolicitada != 293)
                {
                    Dictionary<string, object> diccionario = Globales.ServicioRemoto.TramiteInmCulminarCMM(tcc);
                    if (diccionario["Respuesta"].ToString().Trim() != "OK")
                    {
                        MessageBox.Show("Informacion :" + diccionario["Mensaje"].ToString());
                    }
                }

                // Rereads the change record with true as the second argument. It supplies the
                // person and requested quality that are then written to the person.
                Entidad.CambioCalMig m_CM = Globales.ServicioRemoto.CambioCalMigLeer(tramite.NumeroTramite, true);

                Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(m_CM.IdPersona, m_CM.IdCalSolicitada, tramite.NumeroTramite);

                // For ids 290 to 293, the immigration procedure is reread into the shared
                // var_tramite_inm field and closed with state "A", then the method returns. If
                // that procedure is not found, the method ends without registering a stage.
                if (m_CCM2.IdCalSolicitada == 290 || m_CCM2.IdCalSolicitada == 291 || m_CCM2.IdCalSolicitada == 292 || m_CCM2.IdCalSolicitada == 293)
                {
                    var_tramite_inm = Globales.ServicioRemoto.TramiteInmLeer(m_CalMig.NumeroTramite, false);

                    if (var_tramite_inm != null)
                    {
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(var_tramite_inm.NumeroTramite, "A");
                        return;
                    }
                }
                else
                {
                    // Refreshes etapa_actual, which the condition below and the pending stage both
                    // read.
                    cargar_etapa_actual();
                    EtapaTipoTramite etapa = new EtapaTipoTramite();

                    // A next stage is registered only for procedure type 58 whose current stage is
                    // the configured ID_APELACION stage in state "F".
                    if (this.tipoTramite == 58 && etapa_actual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]) && etapa_actual.Estado.Equals("F"))
                    {
                        if (m_CalMig != null) {

                            if (m_CalMig.IdCalSolicitada == 290 || m_CalMig.IdCalSolicitada == 291 || m_CalMig.IdCalSolicitada == 292 || m_CalMig.IdCalSolicitada == 293)
                            {

                                etapa_actual.IdEtapa = 6;
                                etapa = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(this.tipoTramite, etapa_actual.IdEtapa);


                            }
                            else {
                                // The in-memory current stage id is overwritten with 24 before the
                                // lookup. The stage returned is therefore the one that follows 24
                                // for this procedure type, not the one after the appeal stage.
                                etapa_actual.IdEtapa = 24;
                                etapa = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(this.tipoTramite, etapa_actual.IdEtapa);

                            }
                        }

                        // The pending stage is created in state "I" in the configured dependency.
                        // It keeps the current stage's guarantor and representative and refers
                        // back to the appeal stage id.
                        EtapaTramiteInm etapaPendiente = new EtapaTramiteInm(this.var_tramite.NumeroTramite, etapa.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]), "",true);
                        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaPendiente);
                    }
                }


            }

        }

        /// <summary>
        /// Método que registra o actualiza la prórroga de residencia del trámite actual
        /// </summary>
        /// <returns>Verdadero si la prórroga fue grabada.</returns>
        private bool GrabarProrrogaPRRNuevoFlujo()
        {
            // Stays false when the user lacks APROBAR_ETAPA_REG_PRORRO or when the immigration
            // procedure is not found. In both cases nothing is written.
            bool grabado = false;
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true))
            {
                TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false);
                Globales.ServicioRemoto.PersonaLeer(var_tramite.IdPersona);
                // With no extension yet, its expiry is taken as the new expiry computed below.
                Prorroga prorrogaActual = Globales.ServicioRemoto.ProrrogaLeer(var_tramite.NumeroTramite, true);
                if (tramiteInm != null)
                {
                    CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInm.IdPersona);
                    DateTime fechaVencRes = Convert.ToDateTime(carnet.FechaVencRes);
                    // Worked example: with no extension, the span is one year past the residence
                    // expiry, so dias is 365, or 366 when a leap day falls inside. If the existing
                    // extension expires 30 days after the residence expiry, dias is 30.
                    // Convert.ToInt32 rounds TotalDays.
                    DateTime fechaVencProrroga = prorrogaActual != null ? prorrogaActual.FechaVencimiento : fechaVencRes.AddYears(1);
                    TimeSpan diferencia = fechaVencProrroga.Subtract(fechaVencRes);
                    int dias = Convert.ToInt32(diferencia.TotalDays);
                    // The stored expiry is always the residence expiry plus one year, whatever the
                    // existing extension holds.
                    DateTime nuevaFechaVenc = fechaVencRes.AddYears(1);
                    // Same read as prorrogaActual. Its result decides between inserting a new
                    // extension and modifying the existing one.
                    Prorroga prorrogaRegistrada = Globales.ServicioRemoto.ProrrogaLeer(var_tramite.NumeroTramite, true);
                    Prorroga prorroga = new Prorroga();

                    // Without an extension, a new active one of type "R" is registered for the
                    // "CEE" document with the carnet number, and the method returns true.
                    if (prorrogaRegistrada == null)
                    {
                        prorroga.FechaVencimiento = nuevaFechaVenc;
                        prorroga.IdDocumento = "CEE";
                        prorroga.NumeroDoc = carnet.NumeroCarnet;
                        prorroga.NumeroTramite = tramiteInm.NumeroTramite;
                        prorroga.Tipo = "R";
                        // Numbering counts the person's extensions tied to the latest migratory
                        // movement (top 1) and adds one. Two earlier extensions give Numero 3.
                        // With no movement, or with zero earlier extensions, Numero is 1.
                        List<MovMigra> movimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInm.IdPersona, 1);
                        int numeroProrrogas = 0;
                        if (movimientos != null && movimientos.Count > 0)
                        {
                            numeroProrrogas = CargarProrrogas(tramiteInm.IdPersona, movimientos[0].IdMovMigratorio);
                            numeroProrrogas++;
                        }

                        if (numeroProrrogas > 1)
                        {
                            prorroga.Numero = numeroProrrogas;
                        }
                        else
                        {
                            prorroga.Numero = 1;
                        }
                        prorroga.Dias = dias;
                        prorroga.NumeroTam = "";
                        prorroga.Estado = true;
                        Globales.ServicioRemoto.ProrrogaRegistrar(prorroga);
                        grabado = true;
                        return grabado;
                    }

                    int numero = 0;
                    prorroga.FechaVencimiento = nuevaFechaVenc;
                    prorroga.IdDocumento = "CEE";
                    prorroga.NumeroDoc = carnet.NumeroCarnet;
                    prorroga.NumeroTramite = tramiteInm.NumeroTramite;
                    prorroga.Tipo = "R";
                    // For an existing extension, a Numero above 1 is kept. Otherwise it is
                    // recounted from the latest movement as above, falling back to 1 when no
                    // movement exists.
                    if (prorrogaRegistrada.Numero > 1)
                    {
                        prorroga.Numero = prorrogaRegistrada.Numero;
                    }
                    else
                    {
                        List<MovMigra> movimientosPersona = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramiteInm.IdPersona, 1);
                        if (movimientosPersona != null && movimientosPersona.Count > 0)
                        {
                            numero = CargarProrrogas(tramiteInm.IdPersona, movimientosPersona[0].IdMovMigratorio);
                            numero++;
                            prorroga.Numero = numero;
                        }
                        else
                        {
                            prorroga.Numero = 1;
                        }
                    }
                    prorroga.Dias = dias;
                    prorroga.NumeroTam = "";
                    prorroga.Estado = true;
                    // Sends the rebuilt values together with the registered record. The registered
                    // record is passed as the second argument.
                    Globales.ServicioRemoto.ProrrogaModificar(prorroga, prorrogaRegistrada);
                    grabado = true;
                }
            }
            return grabado;
        }

        /// <summary>
        /// Método que obtiene la cantidad de prórrogas de la persona para un movimiento migratorio
        /// </summary>
        /// <param name="IdPers">Identificador de la persona.</param>
        /// <param name="IdMov">Identificador del movimiento migratorio.</param>
        private int CargarProrrogas(Guid IdPers, string IdMov)
        {
            // Errors while listing are handed to SimException.LanzarError, and 0 is returned if
            // that call comes back. A null list also ends up here through Count.
            try
            {
                List<Prorroga> prorrogas = Globales.ServicioRemoto.ProrrogaListarPorPersona(IdPers, IdMov);
                return prorrogas.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Método que Aprueba Prórroga Residencia
        /// </summary>
        /// <param name="NumeroTramite">Número de Trámite.</param>
        /// <param name="Estado">Estado de Aprobación</param>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado)
        {

            // Registers the cedula for type 57, then closes the residence extension with the given
            // Estado. The method returns true whenever neither call throws; exceptions propagate
            // to the caller.
            RegistrarCedula(NumeroTramite, 57, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);

            return true;
        }

        #endregion




        #endregion


        /// <summary>
        /// Checks the radio buttons in a fixed order, and the first checked one wins. When none is
        /// checked, the result is an empty string. These short names, such as "Sustraccion" without
        /// an accent, differ from the labels built in btn_NotificarResolucion_Click.
        /// </summary>
        public string tipo_resolucion()
        {
            if (rdb_Fundado.Checked)
            {
                return "Fundado";
            }
            else if (rdb_improcedente.Checked)
            {
                return "Improcedente";
            }
            else if (rdb_nulidad.Checked)
            {
                return "Nulidad";
            }
            else if (rdb_sustraccion.Checked)
            {
                return "Sustraccion";
            }
            else if (rdb_desistido.Checked)
            {
                return "Desistido";
            }
            else if (rdb_infundado.Checked)
            {
                return "Infundado";
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Writes the resolution bytes to the temp folder as procedure number, dash, resolution id,
        /// then opens the file. This requires the APELA_&lt;type&gt;_V_RESOLU permission. When
        /// Imagen_Resolucion is null, nothing happens and no message is shown.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_" + stipoTramiteDesc + "_V_RESOLU", false, true))
                {
                    
                    byte[] Imagen = Imagen_Resolucion;
                    if (Imagen_Resolucion != null)
                    {
                        try
                        {

                            string Ruta = "";
                            bool verfirma = false;
                            string res = System.IO.Path.GetTempPath();

                            Torbeto.Sim.Entidad.DocumentoRecurso resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_apelacion);
                            Ruta = res + "\\" + var_tramite.NumeroTramite + "-" + resolucion.IdDocumentoRecurso + ".docx";

                            // A non-null, non-empty IdDocOficial marks the resolution as finished:
                            // the file gets .pdf and opens without asking. A null or empty value
                            // keeps .docx and asks for confirmation before showing the unfinished
                            // draft.
                            if (resolucion.IdDocOficial != null)
                            {
                                if (resolucion.IdDocOficial != "")
                                {
                                    verfirma = true;
                                    Ruta = res + "\\" + var_tramite.NumeroTramite + "-" + resolucion.IdDocumentoRecurso + ".pdf";
                                }
                                else
                                {
                                    verfirma = false;
                                    Ruta = res + "\\" + var_tramite.NumeroTramite + "-" + resolucion.IdDocumentoRecurso + ".docx";


                                }
                            }
                            else
                            {
                                verfirma = false;
                                Ruta = res + "\\" + var_tramite.NumeroTramite + "-" + resolucion.IdDocumentoRecurso + ".docx";
                            }





                            if (verfirma == false)
                            {

                                if (MessageBox.Show("Ud. Visualizará la resolución que aún no se encuentra finalizado.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {


                                    // If the temporary file already exists it is deleted first;
                                    // then a fresh copy is written and opened.
                                    if (File.Exists(Ruta))
                                    {
                                        File.Delete(Ruta);
                                    }
                                    {
                                        string path1 = Ruta;
                                        // FileMode.Create writes the whole byte array.
                                        // Process.Close only releases the process handle; the
                                        // program that opened the file keeps running.
                                        FileStream fs = new FileStream(path1, FileMode.Create, FileAccess.Write);
                                        fs.Write(Imagen, 0, Imagen.Length);
                                        fs.Close();
                                        Process MIPROCESO = new Process();
                                        MIPROCESO.StartInfo.FileName = Ruta;
                                        MIPROCESO.Start();
                                        MIPROCESO.Close();
                                        return;
                                    }


                                }
                                else
                                {
                                    return;
                                }
                            }

                            if (File.Exists(Ruta))
                            {
                                File.Delete(Ruta);
                            }
                            {
                                string path = Ruta;
                                // Same write and open as in the draft branch, without the
                                // confirmation, for a finished resolution saved as .pdf.
                                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                                fs.Write(Imagen, 0, Imagen.Length);
                                fs.Close();
                                Process myProcess = new Process();
                                myProcess.StartInfo.FileName = Ruta;
                                myProcess.Start();
                                myProcess.Close();
                            }

                        }

                        catch (Exception ex)
                        {
                            // Any failure while deleting, writing or opening the temp file shows
                            // this reminder. A file still open in another program makes
                            // File.Delete throw, for example. The exception details are discarded.
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");

                        }
                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {

                // Errors outside the inner block, such as in the permission check or the
                // resolution read, show this in-use message instead.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);



            }

        }

        /// <summary>
        /// Prefills a directorial resolution of type ID_DOC_RESOLDIREC for the current procedure
        /// and stage. Emission and send dates come from the server clock, while the year comes from
        /// the local DateTime.Now. References are null, text fields are blank and the addressee is
        /// "Titular".
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoOficial crear_resolucion_subgerencia()
        {


            Torbeto.Sim.Entidad.DocumentoOficial documento = new DocumentoOficial();


            documento.FechaEmision = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.IdDependencia = Globales.DependenciaConfigurada;
            documento.FechaEnvio = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.NumeroTramite = var_tramite.NumeroTramite;
            documento.IdTipoTramite = var_tramite.IdTipoTramite;
            documento.Ano = System.DateTime.Now.Year.ToString();
            documento.IdEtapaTramite = etapa_actual.IdEtapaTramite;
            documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLDIREC"];
            if (var_tramite_inm.IdEtapaActual == 46 || var_tramite_inm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
            {

                documento.IdDocRef = null;

            }
            else
            {

                documento.IdDocRef = null;

            }
            documento.NroDocRef = null;
            documento.FechaDocRef = null;
            documento.Sumilla = "";
            documento.Observaciones = "";
            documento.Destinatario = "Titular";
            documento.RequisitoAdjunto = "";
            documento.InicialesDirector = "";
            documento.Activo = true;


            return documento;
        }
        /// <summary>
        /// Same layout for the notification cedula of type ID_DOC_CEDULA_NOTIF_SM. Its year comes
        /// from the server date, and no stage id is set.
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoOficial crear_cedula_notificacion_resolucion_subgerencia()
        {
            Torbeto.Sim.Entidad.DocumentoOficial documento = new DocumentoOficial();


            documento.FechaEmision = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.IdDependencia = Globales.DependenciaConfigurada;
            documento.FechaEnvio = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.NumeroTramite = var_tramite.NumeroTramite;
            documento.IdTipoTramite = var_tramite.IdTipoTramite;
            documento.Ano = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString();

            documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

            documento.IdDocRef = null;
            documento.NroDocRef = null;
            documento.FechaDocRef = null;
            documento.Sumilla = "";
            documento.Observaciones = "";
            documento.Destinatario = "Titular";
            documento.RequisitoAdjunto = "";
            documento.InicialesDirector = "";
            documento.Activo = true;


            return documento;
        }
        /// <summary>
        /// Same layout for the operator report of type ID_DOC_INFORME_SM_SGIN, with the year taken
        /// from the server date and no stage id.
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoOficial mtd_crear_informe_operador()
        {
            Torbeto.Sim.Entidad.DocumentoOficial documento = new DocumentoOficial();


            documento.FechaEmision = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.IdDependencia = Globales.DependenciaConfigurada;
            documento.FechaEnvio = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
            documento.NumeroTramite = var_tramite.NumeroTramite;
            documento.IdTipoTramite = var_tramite.IdTipoTramite;
            documento.Ano = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString();

            documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];

            documento.IdDocRef = null;
            documento.NroDocRef = null;
            documento.FechaDocRef = null;
            documento.Sumilla = "";
            documento.Observaciones = "";
            documento.Destinatario = "Titular";
            documento.RequisitoAdjunto = "";
            documento.InicialesDirector = "";
            documento.Activo = true;


            return documento;
        }


        /// <summary>
        /// Requires the APELA_&lt;type&gt;_A_RESOLU permission. The resolution's EstadoActual is
        /// matched against the configured parameter values to pick a label and check a radio
        /// button. The three Fundado variants all check rdb_Fundado. An unmatched state leaves the
        /// label empty and the radios unchanged, yet the confirmations are still shown.
        /// </summary>
        private void btn_NotificarResolucion_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_" + stipoTramiteDesc + "_A_RESOLU", false, true))
            {
                string resolu_aprob = "";
                Torbeto.Sim.Entidad.DocumentoRecurso resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_apelacion);

                // Each parameter is parsed with int.Parse. A non-numeric value throws, and that
                // exception is not caught in this method.
                if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]))
                {
                    resolu_aprob = "Infundado";
                    rdb_infundado.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL"]))
                {
                    resolu_aprob = "Fundado";
                    rdb_Fundado.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"]))
                {
                    resolu_aprob = "Fundado con Aprobación";
                    rdb_Fundado.Checked = true;

                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]))
                {
                    resolu_aprob = "Fundado con Nuevo Pronunciamiento";
                    rdb_Fundado.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]))
                {
                    resolu_aprob = "Improcedente";
                    rdb_improcedente.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]))
                {
                    resolu_aprob = "Nulidad";
                    rdb_nulidad.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]))
                {
                    resolu_aprob = "Sustracción de la Materia";
                    rdb_sustraccion.Checked = true;
                }
                else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]))
                {
                    resolu_aprob = "Desistido";
                    rdb_desistido.Checked = true;
                }


                // Two successive confirmations must both be answered Yes before anything changes.
                if (MessageBox.Show("Ud. Aprobará y firmará la resolución que declarará como " + resolu_aprob + " el recurso de apelación .\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    if (MessageBox.Show("Recuerde que Ud. Aprobará y firmará la resolución que declarará como " + resolu_aprob + " el recurso de apelación .\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {


                        try
                        {
                            // Disables the approve, view, project and cedula buttons before
                            // saving, so the process cannot be started twice. This method never
                            // re-enables them, even when the save throws.
                            lblCargando.Text = "Proceso de firma y notificación iniciado...";
                            btnAprobar_Resolucion.Enabled = false;
                            btn_visualizar_resolucion.Enabled = false;
                            btnProyectar_Resolucion.Enabled = false;
                            btnCedulaResolucion.Enabled = false;
                            // Saving is done by mtd_guardar_doc_resolucion, declared elsewhere in
                            // the class. Any exception from it only shows its message.
                            mtd_guardar_doc_resolucion(resolucion);

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }


                    }




                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }


        /// <summary>
        /// Rereads the same resolution record the other handlers use. Its id is passed to
        /// FirmarDocumento together with the current Imagen_Resolucion bytes.
        /// </summary>
        private void mtd_firmar_resolucion()
        {

            Torbeto.Sim.Entidad.DocumentoRecurso resolucion = new DocumentoRecurso();
            resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, this.id_tipo_apelacion);
            Globales.ServicioRemoto.FirmarDocumento(resolucion.IdDocumentoRecurso, Imagen_Resolucion);
        }
        
    }
}
