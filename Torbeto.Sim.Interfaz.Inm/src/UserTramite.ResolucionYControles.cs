/*
 * Finds a procedure's previous procedure and its resolution documents, and turns the user
 * control's action buttons on or off. CargarTramitePrevio reads the procedure and its beneficiary
 * through Globales.ServicioRemoto and asks TramiteMotivo which of three procedure types is newest.
 * When the answer is "C", it stores the latest type-58 procedure in v_TramPrevio and derives
 * RegFamPer. VerResolucion reads v_TramPrevio, looks up official documents by type keys taken from
 * Globales.ParametroMaestro, and passes the resolution to ResolucionDir, which fills the m_ fields
 * through CargarResolucion. The remaining methods map codes to labels, toggle controls and store
 * values handed in by callers.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Seguridad;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        /// <summary>
        /// Maps a suffix code to a dependency name by exact string comparison, so "6" does not
        /// match "06" and surrounding spaces defeat every match. Any unlisted suffix, null
        /// included, returns the empty string. The three suffixes "112", "26" and "27" share one
        /// name.
        /// </summary>
        string DependenciaSufijo(string sufijo)
        {
            string jefatura = "";
            if (sufijo == "51")
            {
                jefatura = "MIGRACIONES-JZAQP";
            }
            else
                if (sufijo == "15")
                {
                    jefatura = "MIGRACIONES-JZCHY";
                }
                else
                    if (sufijo == "47")
                    {
                        jefatura = "MIGRACIONES-JZCHM";
                    }
                    else
                        if (sufijo == "48")
                        {
                            jefatura = "MIGRACIONES-JZCUS";
                        }
                        else
                            if (sufijo == "62")
                            {
                                jefatura = "MIGRACIONES-JZILO";
                            }
                            else
                                if (sufijo == "35")
                                {
                                    jefatura = "MIGRACIONES-JZIQT";
                                }
                                else
                                    if (sufijo == "06")
                                    {
                                        jefatura = "MIGRACIONES-JZPIU";
                                    }
                                    else
                                        if (sufijo == "43")
                                        {
                                            jefatura = "MIGRACIONES-JZPMA";
                                        }
                                        else
                                            if (sufijo == "40")
                                            {
                                                jefatura = "MIGRACIONES-JZPUC";
                                            }
                                            else
                                                if (sufijo == "69")
                                                {
                                                    jefatura = "MIGRACIONES-JZPUN";
                                                }
                                                else
                                                    if (sufijo == "65")
                                                    {
                                                        jefatura = "MIGRACIONES-JZTAC";
                                                    }
                                                    else
                                                        if (sufijo == "20")
                                                        {
                                                            jefatura = "MIGRACIONES-JZTRU";
                                                        }
                                                        else
                                                            if (sufijo == "01")
                                                            {
                                                                jefatura = "MIGRACIONES-JZTUM";
                                                            }
                                                            else
                                                                if (sufijo == "83")
                                                                {
                                                                    jefatura = "MIGRACIONES-JZTAR";
                                                                }
                                                                else
                                                                    if (sufijo == "112" || sufijo == "26" || sufijo == "27")
                                                                    {
                                                                        jefatura = "MIGRACIONES-JZ17CALLAO";
                                                                    }
            return jefatura;

        }

        /// <summary>
        /// Loads the procedure with the given number and its beneficiary, then derives RegFamPer
        /// from the latest type-58 procedure. RegFamPer is assigned only when the motive is "C" and
        /// the change record exists; on every other path it keeps its earlier value. Any exception
        /// raised here, including one from the remote calls, is passed to SimException.LanzarError.
        /// </summary>
        private void CargarTramitePrevio(string snumerotramite)
        {
            try
            {
                this.tramiteInmActual = (Entidad.TramiteInm)Globales.ServicioRemoto.TramiteInmLeer(snumerotramite, false);
                this.Beneficiario = (Entidad.Persona)Globales.ServicioRemoto.PersonaLeer(this.tramiteInmActual.IdPersona);

                if (this.Beneficiario != null)
                {
                    // TramiteMotivo reads Beneficiario, so Beneficiario must be set before this
                    // call.
                    this.m_motivoTramite = TramiteMotivo();
                    if (this.m_motivoTramite == "C")
                    {
                        // TramiteMotivo returns "C" only when its own read found a type-58
                        // procedure, so this repeats that read and keeps the result as the
                        // previous procedure.
                        Entidad.TramiteInm TPrevioTaC = Globales.ServicioRemoto.TramiteInmLeerUltimo(this.Beneficiario.IdPersona, 58);
                        v_TramPrevio = TPrevioTaC;
                    }

                    // v_TramPrevio is read only when it was just set for this beneficiary.
                    if (this.m_motivoTramite == "C" && this.v_TramPrevio.IdTipoTramite == 58)
                    {
                        this.m_CambCalMigPer = (CambioCalMig)Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, true);
                        if (this.m_CambCalMigPer != null)
                        {
                            //this means that fam. res. change is applied on or after 28 of March 2017.
                            if (this.v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                // With FamResPeru true, twelve IdCalSolicitada values set
                                // RegFamPer: 204 to 207 and 304 to 311. With FamResPeru false,
                                // only 204 to 207 do. For example, 305 gives true in the first
                                // case and false in the second.
                                if (this.m_CambCalMigPer.FamResPeru == true)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204
                                        || this.m_CambCalMigPer.IdCalSolicitada == 205 || this.m_CambCalMigPer.IdCalSolicitada == 206
                                        || this.m_CambCalMigPer.IdCalSolicitada == 207 || this.m_CambCalMigPer.IdCalSolicitada == 304
                                        || this.m_CambCalMigPer.IdCalSolicitada == 305 || this.m_CambCalMigPer.IdCalSolicitada == 306
                                        || this.m_CambCalMigPer.IdCalSolicitada == 307 || this.m_CambCalMigPer.IdCalSolicitada == 308
                                        || this.m_CambCalMigPer.IdCalSolicitada == 309 || this.m_CambCalMigPer.IdCalSolicitada == 310 || this.m_CambCalMigPer.IdCalSolicitada == 311)
                                    {
                                        this.RegFamPer = true;
                                    }
                                    else
                                    {
                                        this.RegFamPer = false;
                                    }
                                }
                                if (this.m_CambCalMigPer.FamResPeru == false)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204
                                        || this.m_CambCalMigPer.IdCalSolicitada == 205 || this.m_CambCalMigPer.IdCalSolicitada == 206
                                        || this.m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        this.RegFamPer = true;
                                    }
                                    else
                                    {
                                        this.RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                // A type-58 procedure dated before the cutoff always clears
                                // RegFamPer, whatever its IdCalSolicitada.
                                this.RegFamPer = false;
                            }
                        }
                    }
                    if (this.m_motivoTramite == "")
                    {

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// Returns "L", "C" or "V" according to which of the beneficiary's latest procedures of
        /// types 55, 58 and 59 is newest: "L" for 55, "C" for 58 and "V" for 59. Returns "" when
        /// none exists. The three new instances are replaced at once by the service results.
        /// </summary>
        private string TramiteMotivo()
        {
            String motivoTram = "";
            Entidad.TramiteInm tram = new Entidad.TramiteInm();

            tram = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 55);
            Entidad.TramiteInm tram1 = new Entidad.TramiteInm();
            tram1 = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 58);
            Entidad.TramiteInm tram2 = new Entidad.TramiteInm();
            tram2 = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 59);
            
            // When all three exist, type 55 is compared with 58 first, and the winner is then
            // compared with 59. Example: 55 at 10:00, 58 at 09:00 and 59 at 11:00 gives "L" after
            // the first step and "V" after the second.
            if ((tram1 != null && tram != null && tram2 != null))
            {
                // Equal 55 and 58 timestamps leave motivoTram empty, so neither branch below runs.
                // Every later block needs at least one null, so the method ends at its final
                // return with "".
                if (tram.FechaHora > tram1.FechaHora)
                    motivoTram = "L";
                else if (tram.FechaHora < tram1.FechaHora)
                    motivoTram = "C";

                // A tie with the type-59 time skips both returns. The method then ends at the
                // final return with the first step's letter still set.
                if (motivoTram == "L")
                {
                    if (tram.FechaHora > tram2.FechaHora)
                    {
                        motivoTram = "L";
                        return motivoTram;
                    }
                    else if (tram.FechaHora < tram2.FechaHora)
                    {
                        motivoTram = "V";
                        return motivoTram;
                    }
                }
                else if (motivoTram == "C")
                {
                    if (tram1.FechaHora > tram2.FechaHora)
                    {
                        motivoTram = "C";
                        return motivoTram;
                    }
                    else if (tram1.FechaHora < tram2.FechaHora)
                    {
                        motivoTram = "V";
                        return motivoTram;
                    }

                }
            }

            // With exactly two procedures present, the newer one wins. Equal timestamps match
            // neither test and fall through to the final return, which yields "".
            if ((tram1 != null && tram != null && tram2 == null))
            {

                if (tram.FechaHora > tram1.FechaHora)
                {
                    motivoTram = "L";
                    return motivoTram;
                }

                if (tram.FechaHora < tram1.FechaHora)
                {
                    motivoTram = "C";
                    return motivoTram;
                }
            }

            if ((tram1 != null && tram == null && tram2 != null))
            {

                if (tram2.FechaHora > tram1.FechaHora)
                {
                    motivoTram = "V";
                    return motivoTram;
                }

                if (tram2.FechaHora < tram1.FechaHora)
                {
                    motivoTram = "C";
                    return motivoTram;
                }

            }

            if ((tram1 == null && tram != null && tram2 != null))
            {

                if (tram2.FechaHora > tram.FechaHora)															
                {
                    motivoTram = "V";
                    return motivoTram;
                }

                if (tram2.FechaHora < tram.FechaHora)
                {
                    motivoTram = "L";
                    return motivoTram;
                }
            }

            // With exactly one procedure present, that type's letter is returned without any date
            // comparison.
            if ((tram1 == null && tram != null && tram2 == null))
            {
                motivoTram = "L";
                return motivoTram;
            }

            if ((tram1 != null && tram == null && tram2 == null))
            {
                motivoTram = "C";
                return motivoTram;
            }

            if ((tram1 == null && tram == null && tram2 != null))
            {
                motivoTram = "V";
                return motivoTram;
            }

            if ((tram1 == null && tram == null && tram2 == null))
            {
                motivoTram = "";
                return motivoTram;
            }

            return motivoTram;
        }

        /// <summary>
        /// Shows the resolution of v_TramPrevio or explains why it cannot. Each failure path shows
        /// a message box and returns. On success, ResolucionDir is called only for previous
        /// procedures of type 58 or 59 that have a change record, so other types end with no
        /// message.
        /// </summary>
        private void VerResolucion()
        {
            if (v_TramPrevio != null)
            {
                // Blocks only when the procedure is both not culminated and not in state "A";
                // either condition alone lets it through.
                if (!v_TramPrevio.Culminado && v_TramPrevio.EstadoActual != "A")
                {
                    MessageBox.Show("El Trámite previo no esta aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Tries three report document types in order and keeps the first one found.
                Entidad.DocumentoOficial docOficial = new Entidad.DocumentoOficial();
                docOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
                if (docOficial == null)
                {
                    docOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                }
                if (docOficial == null)
                {
                    docOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                }
                //Para poder listar todas las resoluciones que hubo en la etapa apelacion, se genera un booleano y una lista
                bool listaApelacion = false;
                List<DocumentoOficial> listaDoc = null;
                // When resolutions exist in the appeal stage, the first item of the appeal list
                // replaces any report found above.
                listaApelacion = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite_Apelacion(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (listaApelacion == true)
                {
                    listaDoc = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc_Apelacion(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].Trim());
                    docOficial = listaDoc[0];
                }
                Entidad.DocumentoOficial cedulaDocOficial;
                List<DocumentoOficial> listaDocOfi;
                // With no document, the method looks for a notification cédula instead. It reads
                // the appeal list when listaApelacion is set and does a single lookup otherwise.
                // Each branch leaves the other variable non-null (a new object or an empty list),
                // so the null test below only catches a missing result from the branch taken.
                if (docOficial == null)
                {
                    System.Windows.Forms.MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    cedulaDocOficial = new DocumentoOficial();
                    listaDocOfi = new List<DocumentoOficial>();
                    if (listaApelacion == true)
                    {
                        listaDocOfi = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc_Apelacion(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                    else
                    {
                        cedulaDocOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                    if (cedulaDocOficial == null || listaDocOfi == null)
                    {
                        return;
                    }
                    if (listaApelacion == true)
                    {
                        cedulaDocOficial = listaDocOfi[0];
                    }
                    // The cédula message appears only when FechaEnvio has a value. Either way, the
                    // method returns here without showing a resolution.
                    if (cedulaDocOficial.FechaEnvio != null)
                    {
                        System.Windows.Forms.MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                // A document without a number is handled the same as no document at all.
                if (docOficial.NumeroDoc == null || docOficial.NumeroDoc.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // _tramiteInm is read from the service by the previous procedure's number and is
                // used only as the argument to ResolucionDir.
                Entidad.TramiteInm _tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(v_TramPrevio.NumeroTramite, false);
                bool erroCedNotif = false;
                Entidad.DocumentoOficial docApelacion = new DocumentoOficial();
                // Looks for the resolution through four document types, and the first one found
                // wins. This list differs from the seven types searched in CargarResolucion.
                docApelacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (docApelacion == null)
                {
                    docApelacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                }
                if (docApelacion == null)
                {
                    docApelacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                }
                if (docApelacion == null)
                {
                    docApelacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                }
                List<DocumentoOficial> docOfiAnterior;
                // When none of the four resolution types exists, the method falls back to the
                // notification cédula and sets erroCedNotif. A cédula found this way leads to the
                // message below, not to ResolucionDir.
                if (docApelacion == null)
                {
                    docOfiAnterior = new List<DocumentoOficial>();
                    if (listaApelacion == true)
                    {
                        docOfiAnterior = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc_Apelacion(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                        docApelacion = docOfiAnterior[0];
                    }
                    else
                    {
                        docApelacion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                    erroCedNotif = true;
                }
                // A null docApelacion at this point, meaning no resolution and no cédula, ends the
                // method without any message.
                if (docApelacion != null)
                {
                    if (erroCedNotif == false)
                    {
                        if (v_TramPrevio.IdTipoTramite == 58 || v_TramPrevio.IdTipoTramite == 59)
                        {
                            Entidad.CambioCalMig _cambioCalidad = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                            if (_cambioCalidad != null)
                                ResolucionDir(_tramiteInm, _cambioCalidad, docApelacion, "N", "5", "V");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("No tiene Trámite previo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stores the data that is passed in and reloads the resolution document.
        /// IdVisualizar and idEtapa are not read in this method.
        /// </summary>
        public void ResolucionDir(Entidad.TramiteInm c_tramiteInm, Entidad.CambioCalMig c_CambioCalidad, Entidad.DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa)
        {
            // CargarResolucion reassigns m_documentoOld right after this. After the call it holds
            // the lookup result for c_tramiteInm, possibly null, rather than c_docOficial.
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;
            CargarResolucion(c_tramiteInm.NumeroTramite);
        }

        /// <summary>
        /// Searches seven resolution document types in order and keeps the first one found in
        /// m_documentoOld; it stays null if none exists. When a procedure has several, earlier keys
        /// hide later ones, so the order decides which document is kept.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }

            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            }
        }

        /// <summary>
        /// Turns a one-letter state code into its label. An unknown code, or null, gives a single
        /// space, not an empty string.
        /// </summary>
        string EstadoTramite(string e)
        {
            switch (e)
            {
                case "P":
                    return "PENDIENTE";
                case "R":
                    return "ANULADO";
                case "D":
                    return "DENEGADO";
                case "A":
                    return "APROBADO";
                case "E":
                    return "DESISTIDO";
                case "B":
                    return "ABANDONO";
                case "S":
                    return "SUSTRACCION DE LA MATERIA";
                case "N":
                    return "NO PRESENTADA";
                default:
                    return " ";
            }
        }

        /// <summary>
        /// Enables or disables the data group, the state group, the observation control and four
        /// action buttons together. cmdAprobarEtapa is left alone and has its own method.
        /// </summary>
        public void ActivarControlesporEstado(bool Estado)
        {
            this.grupoDatosExp.Enabled = Estado;
            this.grpEstado.Enabled = Estado;
            this.cmdDesestimar.Enabled = Estado;
            this.cmdDenegar.Enabled = Estado;
            this.ctlObservacion.Enabled = Estado;
            this.cmdNoPresentada.Enabled = Estado;
            this.cmdAbandono.Enabled = Estado;
        }

        /// <summary>
        /// Toggles the same four buttons as ActivarControlesporEstado, without the groups or the
        /// observation control.
        /// </summary>
        public void ActivarDenDesAbanNoPre(bool Estado)
        {
            this.cmdDesestimar.Enabled = Estado;
            this.cmdDenegar.Enabled = Estado;
            this.cmdNoPresentada.Enabled = Estado;
            this.cmdAbandono.Enabled = Estado;
        }

        public void ActivarBtnDesistir(bool Estado)
        {
            this.cmdDesestimar.Enabled = Estado;
        }

        /// <summary>
        /// Unlike the other toggles, this always enables cmdNoPresentada, whatever Estado is.
        /// </summary>
        public void ActivarControlesporEstadoCCM(bool Estado)
        {
            cmdDesestimar.Enabled = Estado;
            cmdDenegar.Enabled = Estado;
            cmdNoPresentada.Enabled = true;
            cmdAbandono.Enabled = Estado;
        }

        public void ActivarDesactivaApruebaImpresion(bool Estado)
        {
            this.cmdAprobarEtapa.Enabled = Estado;
        }

        /// <summary>
        /// Clears m_tramiteInm, m_Garante, m_Representante, beneficiario2 and the three Deneg
        /// counters. Other fields, such as v_TramPrevio and RegFamPer, keep their values.
        /// </summary>
        void InicializarVariables()
        {
            this.m_tramiteInm = null;
            this.m_Garante = null;
            this.m_Representante = null;
            this.DenegTram = 0;
            this.DenegPers = 0;
            this.DenegExtr = 0;
            this.beneficiario2 = null;
        }

        public void ObtenerPagoTA(Entidad.PagoTasaAnual PagoTA)
        {
            // The new instance is replaced on the next line, so the field ends up equal to PagoTA,
            // null included.
            PagoTasaAnual = new Entidad.PagoTasaAnual();
            PagoTasaAnual = PagoTA;
        }

        public void ObtenerFechaCancelacionResOficio(DateTime fechaCancelacion)
        {
            fecha = fechaCancelacion;
        }

        /// <summary>
        /// Opens the search dialog, seeded with numB2 when it is set. On OK, the chosen number goes
        /// into ctlTramite and the validation handler is called directly, because setting Text does
        /// not raise Validating. Any Cancel flag the handler sets is ignored.
        /// </summary>
        public void cmdBuscarTramite_Click(object sender, EventArgs e)
        {
            if (numB2 == null)
            {
                FrmTramiteBuscar ofrm = new FrmTramiteBuscar();
                ofrm.ShowDialog();

                if (ofrm.DialogResult == DialogResult.OK)
                {
                    this.ctlTramite.Text = ofrm.ResultadoTramite.NumeroTramite.Trim();
                    this.ctlTramite_Validating(ctlTramite, new System.ComponentModel.CancelEventArgs());
                }
            }
            else
            {
                FrmTramiteBuscar ofrm = new FrmTramiteBuscar(numB2);
                ofrm.ShowDialog();

                if (ofrm.DialogResult == DialogResult.OK)
                {
                    this.ctlTramite.Text = ofrm.ResultadoTramite.NumeroTramite.Trim();
                    this.ctlTramite_Validating(ctlTramite, new System.ComponentModel.CancelEventArgs());
                }
                else
                {
                    // Cancelling the seeded search clears numB2, so the next click opens the plain
                    // search. Cancelling the plain search changes nothing.
                    numB2 = null;
                }
            }
        }

        /// <summary>
        /// Indica si la última etapa indicada está finalizada y el trámite se registró en o después de la fecha de corte del parámetro
        /// </summary>
        private bool VerificarHabilitacionArchivado(int idEtapa, string parametroFechaCorte)
        {
            // When the stage appears several times, only the newest by FechaHoraInicio counts.
            // m_listaEtapaTramite and m_tramiteInm must be loaded before this call.
            var ultEtaResol = this.m_listaEtapaTramite.Where(x => x.IdEtapa == idEtapa).OrderByDescending(x => x.FechaHoraInicio)
                .FirstOrDefault();

            if (ultEtaResol == null)
            {
                return false;
            }
            // Only state "F" counts as finished; any other state makes the method return false.
            var etaResolAprobada = ultEtaResol.Estado == "F";
            // Reads the cutoff from the parameter service on every call and parses it with
            // Convert.ToDateTime, which follows the current culture.
            var fechaCorte = Globales.ServicioRemoto.ParametroLeer(parametroFechaCorte).Valor;


            // Both sides are cut to their date part, so a procedure registered on the cutoff day
            // passes at any hour. Example: registered on the cutoff day at 18:00 with the stage in
            // "F" returns true; registered one day earlier returns false.
            var getApelacion = this.m_tramiteInm.FechaHoraReg.Date >= Convert.ToDateTime(fechaCorte).Date;

            if (etaResolAprobada)
            {
                return getApelacion;
            }
            else
            {
                return false;
            }
        }

    }

}
