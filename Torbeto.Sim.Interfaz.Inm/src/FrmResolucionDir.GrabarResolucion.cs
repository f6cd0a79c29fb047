/*
 * Saves the resolution document for the procedure held in m_tramiteInm and returns whether the
 * save went through. It first checks a few preconditions, then finds any official document already
 * stored for the procedure by trying a fixed sequence of document-type parameters, where the first
 * match wins. If none is found it builds a new record, picks its document type from the procedure
 * type, dependency, server date and date parameters, and registers it according to nIdVisualizar;
 * when the title label reads "Denegar" it also stamps the PDF in the user's TSIM folder and stores
 * its bytes. If one is found it reuses that record's id and modifies it instead. Both paths can
 * record the improcedente, abandono and desistimiento flags, and both end by reading the stored
 * document again to refresh the office number and send date boxes; m_documento, m_documentoOld,
 * Imagen_Resolucion and DocOficial are the form state shared along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm 
{
    public partial class FrmResolucionDir : Form
    {


        /// <summary>
        /// Returns false when the user cancels a confirmation, when a check fails with a message,
        /// or when any exception is caught; otherwise it returns true. A missing office number in
        /// the "Denegar" path only shows a message and does not make it return false.
        /// </summary>
        private Boolean GrabarResolucion()
        {
            // The expected PDF is the procedure number, a hyphen and the current local year with a
            // .pdf extension, inside a TSIM folder under the user's Personal folder. For example,
            // procedure T1 saved in year Y is looked up as T1-Y.pdf.
            string appNombreCarpetaPrincipal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appNombreCarpeta = appNombreCarpetaPrincipal + @"\TSIM\";
            string archivoPDF = appNombreCarpeta + @"\" + m_tramiteInm.NumeroTramite + @"-" + DateTime.Now.Year.ToString() + ".pdf";

            // The denial path later overwrites this PDF with a stamped copy, so a denial is
            // refused before any data is written when the file is not there. Other titles skip
            // this check.
            if (lblmsjTitulo.Text == "Denegar")
            {
                if (!System.IO.File.Exists(archivoPDF))
                {
                    MessageBox.Show("No se Encuentra el PDF a modificar en la Ruta Especificada TSIM.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Both start as the local current time only so they are definitely assigned; inside
            // the try they are replaced by the configured maximum and minimum dates of the
            // temporary-resolution window.
            DateTime FechaResolucionTempo = DateTime.Now;
            DateTime FechaResolucionTempo_MIN = DateTime.Now;

            try
            {
                // A new DocumentoOficial on every call keeps field values from an earlier save out
                // of this one.
                m_documento = new DocumentoOficial();
                // The parameters come back as text and are converted here. A value that does not
                // parse as a date throws, which the catch at the end reports before returning
                // false.
                FechaResolucionTempo = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_MAX_RESOLTEMPO_PTP"));
                FechaResolucionTempo_MIN = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_MIN_RESOLTEMPO_PTP"));

                // A window whose minimum lies after its maximum is rejected, but only where the
                // window is later used: procedure type 92, a non-null x_ListaPermiso and a
                // procedure dependency of 25. The next two checks apply the same rule to
                // dependencies 101 and 102.
                if (FechaResolucionTempo_MIN.Date > FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                {
                    MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Same misconfigured-window rule as above, for dependency 101.
                if (FechaResolucionTempo_MIN.Date > FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                {
                    MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Same misconfigured-window rule as above, for dependency 102.
                if (FechaResolucionTempo_MIN.Date > FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                {
                    MessageBox.Show("Los Parámetro de fecha estan mal configurados", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }



                // Tries each document type in turn and stops at the first one that returns a
                // document, so the order sets priority. For example, if a procedure has both an
                // ID_DOC_RESOLDIREC and an ID_DOC_RESOLGERENC document, the first is the one used.
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                }
                // The notification document type is only searched for procedure types 113 and 126;
                // other types never match it here.
                if (m_tramiteInm.IdTipoTramite == 113 || m_tramiteInm.IdTipoTramite == 126)
                {
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                }

                // No stored document means a new one is created in this branch; otherwise the else
                // branch below modifies the stored one.
                if (m_documentoOld == null)
                {
                    // Each checked box asks for confirmation with No as the default button, and
                    // answering No returns before anything is written.
                    if (chkRImp.Checked)
                    {
                        if (MessageBox.Show("Está seguro que sea una Resolución de Gerencia Improcedente ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    if (chkRAnul.Checked)
                    {
                        if (MessageBox.Show("Está seguro que sea una Resolución de Gerencia de Abandono ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    if (chkRDesest.Checked)
                    {
                        if (MessageBox.Show("Está seguro que sea una Resolución de Gerencia de Desistimiento ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return false;
                        }
                    }

                    // The dependency stored on the document is the one configured for this
                    // workstation, not the procedure's own IdDependencia.
                    m_documento.IdDependencia = Globales.DependenciaConfigurada;
                    m_documento.NumeroTramite = ctlNroTramite.Text;
                    // A type 92 procedure dated from the fixed cutoff literal up to and including
                    // FECH_FIN_PTPV2 gets the PTP management resolution type. Later steps may
                    // replace it, and the IsNullOrEmpty fallback below keeps it when nothing else
                    // applies.
                    DateTime ParamFechaFinPTPGeneral = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_PTPV2"));
                    if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date)
                    {
                        if (m_tramiteInm.FechaHora.Date <= ParamFechaFinPTPGeneral.Date && m_tramiteInm.IdTipoTramite == 92)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"];
                        }
                    }

                    // Uses the server date from FechaActual, and both ends of the window are
                    // inclusive. For example, with a minimum of day 1 and a maximum of day 10, a
                    // server date of day 10 falls inside and day 11 falls outside. A match jumps
                    // to Salida, which skips the type fallbacks below.
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida;
                        }
                    }
                    // Same window test for dependency 101.
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida;
                        }
                    }
                    // Same window test for dependency 102.
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida;
                        }
                    }
                    // Outside the window, a type 92 procedure with a permission list still gets
                    // the temporary PTP type unless the configured dependency is "25". The chain
                    // then sets the notification type for 113 and 126, and the general management
                    // type only when no type was chosen earlier.
                    if (m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null && m_documento.IdDependencia != "25")
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                    }
                    //Cedula de sub notificación de multas
                    else if (m_tramiteInm.IdTipoTramite == 113)
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    }
                    else if (m_tramiteInm.IdTipoTramite == 126)
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    }
                    else if (string.IsNullOrEmpty(m_documento.IdDocumento))
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
                    }


                // Every branch above arrives here, by jump or by falling through; from this point
                // the document fields are copied from the form controls.
                Salida:
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    // An empty reference id is stored as null rather than as an empty string.
                    m_documento.IdDocRef = (ctlIdDocumentoRef.Text == "" ? null : ctlIdDocumentoRef.Text);
                    m_documento.NroDocRef = ctlNroDocRef.Text;
                    m_documento.Destinatario = ctlDestinatario.Text;
                    m_documento.Sumilla = ctlAsunto.Text;
                    // The emission date must parse; an empty or invalid value throws into the
                    // catch below and the method returns false.
                    m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
                    m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                    // Text equal to the blank date pattern means no send date was entered. The
                    // send date then becomes null and the year an empty string; otherwise the year
                    // is taken from the send date.
                    if (mkdFechaEnvio.Text == "  /  /")
                    {
                        m_documento.FechaEnvio = null;
                        m_documento.Ano = "";
                    }
                    else
                    {
                        m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date;
                        m_documento.Ano = Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString();
                    }
                    // The reference date uses the same blank-pattern rule and becomes null when
                    // nothing was entered.
                    if (mkdFechaDocRef.Text == "  /  /")
                    {
                        m_documento.FechaDocRef = null;
                    }
                    else
                    {
                        m_documento.FechaDocRef = Convert.ToDateTime(mkdFechaDocRef.Text).Date;
                    }
                    m_documento.Observaciones = ctlObservaciones.Text;
                    m_documento.Activo = true;

                    // For a quality change, the type becomes "RSG" only when the procedure type is
                    // 58, the requested quality id is "317", the dependency's omit flag is "1",
                    // and the previous quality id is "286" or "287". Because this runs after
                    // Salida, it replaces any type chosen above, including the jump paths.
                    if (m_cambioCalidad != null)
                    {
                        //LEE LA DEPENDENCIA 
                        Entidad.Dependencia oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                        string nDependenciaOmite = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(oDependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                        // Both quality ids are read from the master table through the ids stored
                        // on m_cambioCalidad.
                        string sCalidadAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                        string sCalidadCambiar = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();

                        if (m_tramiteInm.IdTipoTramite == 58 && sCalidadCambiar == "317" && nDependenciaOmite == "1")
                        {
                            if (sCalidadAnterior == "286" || sCalidadAnterior == "287")
                            {
                                m_documento.IdDocumento = "RSG";
                            }
                        }
                    }

                    //************************VALIDAR QUE POR SU IDUSUARIO REALICE INSERCION DE LOS DOCUMENTOS
                    if (nIdVisualizar == "0")
                    {
                        // Refusing here returns before anything is registered.
                        if (RegRG == false)
                        {
                            MessageBox.Show("No esta autorizado para registrar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        //SUBSANAR MULTAS.
                        //POR DEFECTO CUANDO GENERE LA CEDULA, SE PRE-APRUEBA EL TRAMITE
                        if (nIdRegRG == "NN")
                        {
                            // For types 113 and 126 the writes happen in this order: the
                            // pre-evaluation record with state "A", then the document with its
                            // chosen type, then the evaluation motive list.
                            if (m_tramiteInm.IdTipoTramite == 113 || m_tramiteInm.IdTipoTramite == 126)
                            {
                                List<MotivoEvaluacionTramite> oListaMotivo = new List<MotivoEvaluacionTramite>();
                                TramiteInmPre oPreEvaluacion = new TramiteInmPre();
                                oPreEvaluacion.NumeroTramite = m_tramiteInm.NumeroTramite;
                                oPreEvaluacion.RequisitoAdjunto = "";
                                oPreEvaluacion.EstadoPre = "A";


                                MotivoEvaluacionTramite oMotivoEvaluacion = new MotivoEvaluacionTramite();
                                oMotivoEvaluacion.sNumeroTramite = m_tramiteInm.NumeroTramite;
                                // The motive defaults to 0. Type 126 uses motive 79 and takes the
                                // trimmed support text, which is null when that text is blank.
                                oMotivoEvaluacion.nIdMotivo = 0;
                                if (m_tramiteInm.IdTipoTramite == 126)
                                {
                                    oMotivoEvaluacion.nIdMotivo = 79;
                                    oMotivoEvaluacion.sSustentoMotivo = TxtSustento.Text.Trim().Length > 0 ? TxtSustento.Text.Trim() : null;
                                }
                                oListaMotivo.Add(oMotivoEvaluacion);

                                Globales.ServicioRemoto.RegistrarPreEvaluacion(oPreEvaluacion);

                                Globales.ServicioRemoto.DocumentoOficialRegistrar4(m_documento, m_documento.IdDocumento);
                                Globales.ServicioRemoto.RegistrarMotivoEvaluacion(oListaMotivo);
                                MessageBox.Show("Usted Pre-Aprobó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // Other procedure types are registered with "RGZ" as the second
                                // argument instead of the chosen document type.
                                Globales.ServicioRemoto.DocumentoOficialRegistrar4(m_documento, "RGZ");
                            }
                        }
                    }
                    // Mode "3" registers through the third variant with "RGZ" when nIdRegRG is
                    // "NN", then always loads the temporary PTP document into
                    // t_DocumentoResolucion.
                    if (nIdVisualizar == "3")
                    {
                        if (nIdRegRG == "NN")
                        {
                            Globales.ServicioRemoto.DocumentoOficialRegistrar3(m_documento, "RGZ");
                        }
                        t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                    }

                    // The lookup runs again after registration so m_documentoOld holds the stored
                    // record and its assigned number. This version tests 113 and 126 separately,
                    // which reaches the same result as the combined test at the start.
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                    }
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                    }
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                    }
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                    }
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                    }
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                    }
                    if (m_tramiteInm.IdTipoTramite == 113)
                    {
                        if (m_documentoOld == null)
                        {
                            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                        }
                    }

                    if (m_tramiteInm.IdTipoTramite == 126)
                    {
                        if (m_documentoOld == null)
                        {
                            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                        }
                    }

                    // m_documentoOld has to be non-null here, since its number and send date are
                    // read directly. A null stored send date becomes an empty string through
                    // Convert.ToString.
                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    mkdFechaEnvio.Text = Convert.ToString(m_documentoOld.FechaEnvio);

                    // Denial path. Imagen_Resolucion is cleared first so that a stamping failure
                    // leaves no image from an earlier save.
                    if (lblmsjTitulo.Text == "Denegar")
                    {
                        Imagen_Resolucion = null;

                        string rutaCarpetaPrincipal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        string rutaCarpeta = rutaCarpetaPrincipal + @"\TSIM\";
                        // This rebuilds the same PDF path that the check at the start of the
                        // method tested.
                        string rutaArchivoPDF = rutaCarpeta + @"\" + m_tramiteInm.NumeroTramite + @"-" + DateTime.Now.Year.ToString() + ".pdf";




                        // The stamped copy goes to the temp folder, named with the procedure
                        // number, the office number and an "[A]" suffix. With procedure T1 and
                        // office number N it is T1-N[A].pdf.
                        string archivoPDF_DENEGADO = Path.GetTempPath() + m_tramiteInm.NumeroTramite + "-" + ctlNroOficio.Text + "[A].pdf";



                        // Without an office number no PDF is stamped and only a message is shown;
                        // execution goes on to the flag block with Imagen_Resolucion still null.
                        if (ctlNroOficio.Text == "")
                        {
                            MessageBox.Show("Favor de Generar la Resolución.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                        else
                        {
                            if (System.IO.File.Exists(rutaArchivoPDF))
                            {
                                // crear_pdf_resolucion receives the source path, the temp output
                                // path and the document being saved. The temp file is then copied
                                // back over the source.
                                crear_pdf_resolucion(rutaArchivoPDF, archivoPDF_DENEGADO, m_documento);
                                try
                                {
                                    // Copying with overwrite puts the stamped version at the
                                    // original path. A file error is reported and leaves
                                    // Imagen_Resolucion null.
                                    System.IO.File.Copy(archivoPDF_DENEGADO, rutaArchivoPDF, true);

                                    // The bytes are read from the overwritten source path, so they
                                    // are the stamped version.
                                    Imagen_Resolucion = System.IO.File.ReadAllBytes(rutaArchivoPDF);
                                }
                                catch (Exception exArchivo)
                                {
                                    SimException.LanzarError(exArchivo);
                                }
                            }
                            else
                            {
                                MessageBox.Show("No se Encuentra el PDF a modificar en la Ruta Especificada TSIM.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        #region DOC_OFICIAL_RESOLUCION_IMPROCEDENTE_ABANDONO

                        // The flag record is written only when at least one of the three boxes is
                        // checked. It is tied to the stored document found by the chain below.
                        if (chkRImp.Checked == true || this.chkRAnul.Checked == true || this.chkRDesest.Checked == true)
                        {
                            // This lookup chain follows the same order as the one above.
                            DocumentoOficial oDocumentoModificar = new DocumentoOficial();
                            oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                            }
                            // Unlike the chains above, the type 113 and 126 condition is folded
                            // into the null test here.
                            if (oDocumentoModificar == null && (m_tramiteInm.IdTipoTramite == 113 || m_tramiteInm.IdTipoTramite == 126))
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                            }
                            DocOficialRGImprAban oDocOficial = new DocOficialRGImprAban();
                            oDocOficial.bActivo = true;
                            // The record carries the stored document's id, the three box states
                            // and the stamped image bytes, which may be null.
                            oDocOficial.sIdDocOficial = oDocumentoModificar.IdDocOficial;
                            oDocOficial.sNumeroTramite = m_tramiteInm.NumeroTramite;
                            oDocOficial.bRGImprocedente = chkRImp.Checked;
                            oDocOficial.bRGAbandono = chkRAnul.Checked;
                            oDocOficial.bRGDesestimiento = chkRDesest.Checked;
                            oDocOficial.xImagenDocumento = Imagen_Resolucion;

                            // "FUERA PAIS" takes precedence when both boxes are checked. With
                            // neither checked, sTipoResDenegado is left unset.
                            if (chk_res_fueraPais.Checked == true)
                            {
                                oDocOficial.sTipoResDenegado = "FUERA PAIS";
                            }
                            else if (chk_res_fueraPlazo.Checked == true)
                            {
                                oDocOficial.sTipoResDenegado = "FUERA PLAZO";
                            }
                            // The denial variant of the registration is used, followed by an event
                            // for this procedure under the current session id. DocOficial then
                            // keeps the document id for later use by the form.
                            Globales.ServicioRemoto.DocOficialRGImprAbanRegistrarDenegar(oDocOficial);
                            Globales.ServicioRemoto.InsEvento(m_tramiteInm.NumeroTramite, Globales.UsuarioActual.IdSesion);
                            DocOficial = oDocumentoModificar.IdDocOficial;
                        }
                        #endregion
                    }
                    else if (lblmsjTitulo.Text == "APROBADO")
                    {

                        #region DOC_OFICIAL_RESOLUCION_IMPROCEDENTE_ABANDONO

                        // Approval path. It builds the same flag record without an image and
                        // registers it through the plain variant. Its lookup chain stops after the
                        // temporary PTP type and does not try ID_DOC_RESOLTEMPO_PTP_GEN or
                        // ID_DOC_RESOL_SUB_GERENC.
                        if (chkRImp.Checked == true || this.chkRAnul.Checked == true || this.chkRDesest.Checked == true)
                        {
                            DocumentoOficial oDocumentoModificar = new DocumentoOficial();
                            oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                            }
                            if (oDocumentoModificar == null)
                            {
                                oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                            }
                            if (m_tramiteInm.IdTipoTramite == 113)
                            {
                                if (oDocumentoModificar == null)
                                {
                                    oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                                }
                            }
                            if (m_tramiteInm.IdTipoTramite == 126)
                            {
                                if (oDocumentoModificar == null)
                                {
                                    oDocumentoModificar = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                                }
                            }
                            DocOficialRGImprAban oDocOficial = new DocOficialRGImprAban();
                            oDocOficial.bActivo = true;
                            oDocOficial.sIdDocOficial = oDocumentoModificar.IdDocOficial;
                            oDocOficial.sNumeroTramite = m_tramiteInm.NumeroTramite;
                            oDocOficial.bRGImprocedente = chkRImp.Checked;
                            oDocOficial.bRGAbandono = chkRAnul.Checked;
                            oDocOficial.bRGDesestimiento = chkRDesest.Checked;
                            Globales.ServicioRemoto.DocOficialRGImprAbanRegistrar(oDocOficial);
                            Globales.ServicioRemoto.InsEvento(m_tramiteInm.NumeroTramite, Globales.UsuarioActual.IdSesion);
                            DocOficial = oDocumentoModificar.IdDocOficial;
                        }
                        #endregion
                    }

                    // Reloads the resolution data for the procedure after the writes above.
                    CargarResolucion(m_tramiteInm.NumeroTramite);

                    DocOficialRGImprAban oDocOficialModificar = null;
                    // The flag record is read for the stored document, passing 1 as the second
                    // argument.
                    oDocOficialModificar = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_documentoOld.IdDocOficial, 1);
                    string CantidadTramPendDevol = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
                    // Both parameters are keyed by the procedure's trimmed dependency. The date
                    // value must parse, or the catch returns false.
                    DateTime FechaEnviaPendDevol = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));



                    // The support button is disabled only when a flag record exists, the procedure
                    // type is 58, the dependency parameter is "1", and the procedure time is on or
                    // after the configured date.
                    if (oDocOficialModificar != null && m_tramiteInm.IdTipoTramite == 58 && CantidadTramPendDevol == "1" && m_tramiteInm.FechaHora >= FechaEnviaPendDevol.Date)
                    {
                        cmdSustento.Enabled = false;
                    }

                }
                else
                {
                    // Keeping the stored id makes the modify calls below target the existing
                    // record rather than create a new one.
                    m_documento.IdDocOficial = m_documentoOld.IdDocOficial;

                    // Unlike the create branch, a blank send date here takes the year from the
                    // server date instead of leaving it empty.
                    if (mkdFechaEnvio.Text == "  /  /")
                    {
                        m_documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
                    }
                    else
                    {
                        m_documento.Ano = Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString();
                    }

                    m_documento.IdDependencia = Globales.DependenciaConfigurada;
                    m_documento.NumeroTramite = ctlNroTramite.Text;
                    // Type selection repeats the create branch, except that there is no extra
                    // temporary-type rule for dependencies other than "25" outside the window.
                    DateTime ParamFechaFinPTPGeneral = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_PTPV2"));
                    if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date)
                    {
                        if (m_tramiteInm.FechaHora.Date <= ParamFechaFinPTPGeneral.Date && m_tramiteInm.IdTipoTramite == 92)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"];
                        }

                    }

                    // Same inclusive server-date window as in the create branch; a match jumps to
                    // Salida2 and skips the fallbacks.
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(25) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida2;
                        }
                    }
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(101) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida2;
                        }
                    }
                    if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date >= FechaResolucionTempo_MIN.Date)
                    {
                        if (Convert.ToDateTime(Globales.ServicioRemoto.FechaActual()).Date <= FechaResolucionTempo.Date && m_tramiteInm.IdDependencia.Trim() == Convert.ToString(102) && m_tramiteInm.IdTipoTramite == 92 && x_ListaPermiso != null)
                        {
                            m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"];
                            goto Salida2;
                        }
                    }
                    //Cedula de sub notificación de multas
                    if (m_tramiteInm.IdTipoTramite == 113)
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    }
                    else if (m_tramiteInm.IdTipoTramite == 126)
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    }
                    else if (string.IsNullOrEmpty(m_documento.IdDocumento))
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
                    }


                // A blank reference number restores the office number from the stored document
                // before it is copied into m_documento.
                Salida2:
                    if (ctlNroDocRef.Text == "")
                    {
                        //No se podia guardar si vienes de DINM
                        ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    }
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documento.IdDocRef = (ctlIdDocumentoRef.Text == "" ? null : ctlIdDocumentoRef.Text);
                    m_documento.NroDocRef = ctlNroDocRef.Text;
                    m_documento.Destinatario = ctlDestinatario.Text;
                    m_documento.Sumilla = ctlAsunto.Text;
                    m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
                    if (mkdFechaEnvio.Text == "  /  /")
                    {
                        m_documento.FechaEnvio = null;
                    }
                    else
                    {
                        m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date;
                    }
                    if (mkdFechaDocRef.Text == "  /  /")
                    {
                        m_documento.FechaDocRef = null;
                    }
                    else
                    {
                        m_documento.FechaDocRef = Convert.ToDateTime(mkdFechaDocRef.Text).Date;
                    }
                    m_documento.Observaciones = ctlObservaciones.Text;
                    m_documento.Activo = true;
                    // The attached-requirements value is carried over from the stored document
                    // unchanged.
                    m_documento.RequisitoAdjunto = m_documentoOld.RequisitoAdjunto;
                    // Mode "2": with no office number it needs RegRG and modifies through the
                    // second variant with the procedure type set, applying the "RSG" rule first
                    // when it matches. With an office number it uses the plain modify.
                    if (nIdVisualizar == "2")
                    {
                        if (ctlNroOficio.Text == "")
                        {
                            if (RegRG == false)
                            {
                                MessageBox.Show("No esta autorizado para registrar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                            // Every path in this block calls the second modify variant; they
                            // differ only in whether the type is switched to "RSG" first.
                            if (m_cambioCalidad != null)
                            {
                                //LEE LA DEPENDENCIA 
                                Entidad.Dependencia oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                                string nDependenciaOmite = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(oDependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                                string sCalidadAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                                string sCalidadCambiar = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();

                                if (m_tramiteInm.IdTipoTramite == 58 && sCalidadCambiar == "317" && nDependenciaOmite == "1")
                                {
                                    if (sCalidadAnterior == "286" || sCalidadAnterior == "287")
                                    {
                                        m_documento.IdDocumento = "RSG";
                                        Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                                    }
                                    else
                                    {
                                        Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                                    }
                                }
                                else
                                {
                                    Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                                }
                            }
                            else
                            {
                                Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                            }
                        }
                        else
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                        }
                    }
                    // Mode "4": quality data is loaded only for type 58 and is read from
                    // m_cambioCalidad, so that object must be set for those procedures.
                    if (nIdVisualizar == "4")
                    {
                        string nDependenciaOmite = "";
                        string CalidadAnterior = "";
                        string CalidadActual = "";
                        if (m_tramiteInm.IdTipoTramite == 58)
                        {
                            Entidad.Dependencia oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                            nDependenciaOmite = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(oDependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                            CalidadAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                            CalidadActual = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();
                        }

                        // At the conformity stage the document is modified only under the "RSG"
                        // rule, through the second variant when the stored number is empty and the
                        // plain one otherwise. At any other stage it is always modified with the
                        // plain variant.
                        if (m_documentoOld.NumeroDoc == "" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        {
                            if (m_tramiteInm.IdTipoTramite == 58 && CalidadActual == "317" && nDependenciaOmite == "1" && (CalidadAnterior == "286" || CalidadAnterior == "287"))
                            {
                                m_documento.IdDocumento = "RSG";
                                m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                                Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                            
                            }
                        }
                        else if (m_documentoOld.NumeroDoc != "" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        {
                            if (m_tramiteInm.IdTipoTramite == 58 && CalidadActual == "317" && nDependenciaOmite == "1" && (CalidadAnterior == "286" || CalidadAnterior == "287"))
                            {
                                m_documento.IdDocumento = "RSG";
                                m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                                Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);

                            }
                        }
                        else
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                        }
                        
                    }
                    // Mode "0" modifies only when an office number is present.
                    if (nIdVisualizar == "0")
                    {
                        if (ctlNroOficio.Text != "")
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                        }
                    }

                    #region DOC_OFICIAL_RESOLUCION_IMPROCEDENTE_ABANDONO

                    DocOficialRGImprAban oDocOficialModificar = null;
                    // The flag record for the stored document is read with the same second
                    // argument as in the create branch.
                    oDocOficialModificar = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_documentoOld.IdDocOficial, 1);
                    Boolean bRegistrar = false;
                    // The flags are saved when any box is checked or when a record already exists,
                    // so an existing record is updated even when all boxes are now cleared.
                    if (chkRImp.Checked == true || chkRAnul.Checked == true || this.chkRDesest.Checked == true)
                    {
                        bRegistrar = true;
                    }
                    if (oDocOficialModificar != null)
                    {
                        bRegistrar = true;
                    }
                    if (bRegistrar == true)
                    {
                        if (oDocOficialModificar == null)
                        {
                            String sMotivoInfo = "";
                            // The label checks abandono first, then improcedente, then desistido.
                            // If several boxes are checked, the first in that order names the
                            // resolution in the prompt.
                            sMotivoInfo = chkRAnul.Checked == true ? "Abandono" : chkRImp.Checked == true ? "Improcedente" : chkRDesest.Checked == true ? "Desistido" : "";
                            if (MessageBox.Show("Desea registrar la Resolución " + sMotivoInfo + " con el trámite " + m_tramiteInm.NumeroTramite + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                DocOficialRGImprAban oDocOficial = new DocOficialRGImprAban();
                                oDocOficial.bActivo = true;
                                oDocOficial.sIdDocOficial = m_documentoOld.IdDocOficial;
                                oDocOficial.sNumeroTramite = m_tramiteInm.NumeroTramite;
                                oDocOficial.bRGImprocedente = chkRImp.Checked;
                                oDocOficial.bRGAbandono = chkRAnul.Checked;
                                oDocOficial.bRGDesestimiento = chkRDesest.Checked;
                                Globales.ServicioRemoto.DocOficialRGImprAbanRegistrar(oDocOficial);
                            }
                            else
                            {
                                // Declining clears all three boxes, moves focus to the save button
                                // and returns false, so the user has to save again.
                                MessageBox.Show("Vuelva a GRABAR el trámite:" + m_tramiteInm.NumeroTramite, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                chkRImp.Checked = false;
                                chkRAnul.Checked = false;
                                chkRDesest.Checked = false;
                                cmdGrabar.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            DocOficialRGImprAban oDocOficial = new DocOficialRGImprAban();
                            oDocOficial.bActivo = true;
                            oDocOficial.sIdDocOficial = m_documentoOld.IdDocOficial;
                            oDocOficial.sNumeroTramite = m_tramiteInm.NumeroTramite;
                            oDocOficial.bRGImprocedente = chkRImp.Checked;
                            oDocOficial.bRGAbandono = chkRAnul.Checked;
                            oDocOficial.bRGDesestimiento = chkRDesest.Checked;
                            // The existing record is modified with the current box states, which
                            // replace the stored ones.
                            Globales.ServicioRemoto.DocOficialRGImprAbanModificar(oDocOficial, oDocOficialModificar);
                        }
                    }
                    #endregion
                }

                // A final lookup in the same priority order refreshes m_documentoOld after either
                // branch, so the form shows what was actually stored.
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                }
                if (m_documentoOld == null)
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                }
                if (m_tramiteInm.IdTipoTramite == 113)
                {
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                }
                if (m_tramiteInm.IdTipoTramite == 126)
                {
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    }
                }

                // m_documentoOld must be found here as well; a null result throws into the catch,
                // which returns false.
                ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                // A null stored send date leaves the send date box empty.
                mkdFechaEnvio.Text = m_documentoOld.FechaEnvio.HasValue ? m_documentoOld.FechaEnvio.Value.ToString("dd/MM/yyyy") : "";
            }
            catch (Exception ex)
            {
                // The error is reported through SimException before the method returns false.
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }
    }
}
