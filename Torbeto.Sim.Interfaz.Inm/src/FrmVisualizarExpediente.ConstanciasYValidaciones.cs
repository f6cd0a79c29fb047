/*
 * Builds and shows documents for the case loaded in this form, and decides when an annex may be
 * added to it. GenerarPdfInformacionComplementaria fills a Crystal report from the service's
 * complementary-information record and the global master lookups. It turns the report into PDF
 * bytes through Exporta and caches them in oInformacionComplementariaPTP, which the Load handler
 * resets to null. cargar_etapa_actual loads the case stages into etapa_actual, which the annex
 * checks, the add-annex action and the notification report read. The right-click menu on the
 * requirements grid appears only when ValidarTramiteSubsanar allows it. The
 * appointment-certificate handler decodes base64 text from the service into a temporary PDF and
 * opens it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using System.Diagnostics;
using iTextSharp.text.pdf;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.xml;
using Torbeto.Sim.Comun;

using System.Text.RegularExpressions;

namespace Torbeto.Sim.Interfaz.Inm {
    public partial class FrmVisualizarExpediente : Form {

        /// <summary>
        /// Returns the complementary-information PDF for a case, building it at most once and then
        /// serving the cached bytes. When the service finds no record (null or
        /// nIdInfoComplementariaPTP not above zero), buffer stays null and nothing is cached, so
        /// the next call asks the service again. Exceptions go to SimException.LanzarError.
        /// </summary>
        private byte[] GenerarPdfInformacionComplementaria(String sNumeroTram) {
            byte[] buffer = null;  
            try {
                // The cached bytes are not tied to sNumeroTram. FrmVisualizarExpediente_Load sets
                // the field to null, so each newly loaded case builds its own PDF.
                if (oInformacionComplementariaPTP == null) {
                    RptInformacionAdicionalPTP rptInfo = new RptInformacionAdicionalPTP();
                    InformacionComplementaria oInformacionPTP = new InformacionComplementaria();
                    // The object created on the line above is replaced by the service result,
                    // which may be null.
                    oInformacionPTP = Globales.ServicioRemoto.InformacionComplementariaPTPBuscaPorNumeroTramite(sNumeroTram);
                    List<Parametro> Parametrolista = new List<Parametro>();
                    if (oInformacionPTP != null && oInformacionPTP.nIdInfoComplementariaPTP > 0) {
                        rptInfo.SetParameterValue("sPaterno", oInformacionPTP.sPaterno);
                        rptInfo.SetParameterValue("sMaterno", oInformacionPTP.sMaterno);
                        rptInfo.SetParameterValue("sNombre", oInformacionPTP.sNombre);
                        rptInfo.SetParameterValue("dNacimiento", oInformacionPTP.dFechaNacimiento);                        
                        rptInfo.SetParameterValue("sIdDocumento", oInformacionPTP.sTipoDoc);
                        rptInfo.SetParameterValue("sNumeroDocumento", oInformacionPTP.sNumeroDoc);
                        rptInfo.SetParameterValue("dFechaIngreso", oInformacionPTP.dFechaIngreso.ToShortDateString());                        
                        rptInfo.SetParameterValue("sPuntoAcceso", oInformacionPTP.sPuntoAcceso);    
                        rptInfo.SetParameterValue("sPaisNacionalidad", oInformacionPTP.sPaisNacionalidad);                        
                        rptInfo.SetParameterValue("sCorreoElectronico", oInformacionPTP.sCorreoElectronico);    
                        rptInfo.SetParameterValue("sTelefono", oInformacionPTP.sTelefono);
                        // The three location parameters are first set to empty strings, so they
                        // still hold a value when the Ubigeo lookup below returns null.
                        rptInfo.SetParameterValue("sDepartamento", "");
                        rptInfo.SetParameterValue("sProvincia", "");
                        rptInfo.SetParameterValue("sDistrito", "");
                        // The record's sDistrito is passed as the key for the lookup that returns
                        // the department, province and district names.
                        Ubigeo direccion = Globales.ServicioRemoto.UbigeoLeerTodoDetallado(oInformacionPTP.sDistrito);
                        if(direccion != null) {
                            rptInfo.SetParameterValue("sDepartamento", direccion.sDepartamento);    
                            rptInfo.SetParameterValue("sProvincia", direccion.sProvincia);    
                            rptInfo.SetParameterValue("sDistrito", direccion.sDistrito);
                        }
                        rptInfo.SetParameterValue("sTipoVia", oInformacionPTP.sTipoViaDescripcion);    
                        rptInfo.SetParameterValue("sNombreVia", oInformacionPTP.sDescripcionVia);    
                        rptInfo.SetParameterValue("sTipoZonal", oInformacionPTP.sTipoZonaDescripcion);    
                        rptInfo.SetParameterValue("sDescripcionZonal", oInformacionPTP.sDescripcionZonal);    
                        rptInfo.SetParameterValue("sNumeroDir", oInformacionPTP.sNumeroDir);
                        rptInfo.SetParameterValue("sPisoDir", oInformacionPTP.sPisoDir);
                        rptInfo.SetParameterValue("sManzanaDir", oInformacionPTP.sManzanaDir);
                        rptInfo.SetParameterValue("sLoteDir", oInformacionPTP.sLoteDir);
                        rptInfo.SetParameterValue("sKmDir", oInformacionPTP.sKmDir);
                        rptInfo.SetParameterValue("sDireccionBeneficiario", oInformacionPTP.sDireccionBeneficiario);
                        rptInfo.SetParameterValue("EsPeruano", oInformacionPTP.sPeruanoContactoCadena);  
                        rptInfo.SetParameterValue("sTipoDocumentoContacto", oInformacionPTP.sTipoDocContacto);
                        rptInfo.SetParameterValue("sNumeroDocumentoContacto", oInformacionPTP.sNumeroDocContacto);
                        rptInfo.SetParameterValue("sPaternoContacto", oInformacionPTP.sPaternoContacto);
                        rptInfo.SetParameterValue("sMaternoContacto", oInformacionPTP.sMaternoContacto);
                        rptInfo.SetParameterValue("sNombreContacto", oInformacionPTP.sNombreContacto);
                        rptInfo.SetParameterValue("sDireccionContacto", oInformacionPTP.sDireccionContacto);
                        rptInfo.SetParameterValue("sCorreoElectronicoContacto", oInformacionPTP.sCorreoElectronicoContacto);
                        rptInfo.SetParameterValue("sCelularContacto", oInformacionPTP.sTelefonoContacto);
                        // Each master lookup follows the same pattern: write an empty default,
                        // then overwrite it with the description only when the lookup returns a
                        // non-null entry.
                        rptInfo.SetParameterValue("sCabello", "");
                        Fisonomia objFis = Globales.FisonomiaMaestro[oInformacionPTP.sCabello];
                        if (objFis != null) {
                            rptInfo.SetParameterValue("sCabello", objFis.Descripcion);    
                        }
                        rptInfo.SetParameterValue("sOjos", "");
                        Fisonomia objFis2 = Globales.FisonomiaMaestro[oInformacionPTP.sOjos];
                        if (objFis2 != null)
                        {
                            rptInfo.SetParameterValue("sOjos", objFis2.Descripcion);
                        }
                        // Here the lookup runs before the default is written. The order is
                        // harmless because the empty value is always set before the conditional
                        // overwrite.
                        Religion objRel = Globales.ReligionMaestro[oInformacionPTP.sReligion];
                        rptInfo.SetParameterValue("sReligion", "");
                        if (objRel != null)
                        {
                            rptInfo.SetParameterValue("sReligion", objRel.Descripcion);
                        }
                        EstadoCivil objEst = Globales.EstadoCivilMaestro[oInformacionPTP.sEstadoCivil];
                        rptInfo.SetParameterValue("sEstadoCivil", "");
                        if (objEst != null)
                        {
                            rptInfo.SetParameterValue("sEstadoCivil", objEst.Descripcion);
                        }
                        rptInfo.SetParameterValue("sEstatura", oInformacionPTP.sEstatura);    
                        rptInfo.SetParameterValue("sPaisResidencia", oInformacionPTP.sPaisResidenciaExtranjero);
                        rptInfo.SetParameterValue("sTatuaje", oInformacionPTP.sTatuajeCadena); 
                        rptInfo.SetParameterValue("sEmbarazada", oInformacionPTP.sEmbarazoCadena);
                        rptInfo.SetParameterValue("sDiscapacidad", oInformacionPTP.sDiscapacidadCadena); 
                        rptInfo.SetParameterValue("sEnfermedad", oInformacionPTP.sEnfermedadCadena);
                        rptInfo.SetParameterValue("sRefugio", oInformacionPTP.sRefugiadoCadena);
                        rptInfo.SetParameterValue("sResidioPaises", oInformacionPTP.sResidenciaExtranjeroCadena);

                        // All three education fields default to empty and are filled only when a
                        // matching parameter row is found below.
                        rptInfo.SetParameterValue("sNivelEducativoPais", "");
                        rptInfo.SetParameterValue("sSituacionEducativa", "");
                        rptInfo.SetParameterValue("sGradoPais", "");
                        // The whole parameter table is fetched once and then filtered three times,
                        // once per group name.
                        Parametrolista = Globales.ServicioRemoto.ParametroListar();
                        List<Parametro> ParametroBuscar = new List<Parametro>();
                        Parametro ParametroSeleccionado = new Parametro();

                        MemberMatch<Parametro> vMatch = new MemberMatch<Parametro>();
                        // The education level comes from the parameter rows in this group whose
                        // Valor equals the trimmed stored code. A code not stored (null) matches
                        // no row and leaves the field empty.
                        vMatch.FindClasses.Add(new FindClass("Nombre", "PTP_NIV_EDU_00", TipoComparacion.Igual));
                        ParametroBuscar = Parametrolista.FindAll(vMatch.Match);
                        if (ParametroBuscar.Count > 0)
                        {
                            // Example: a stored code of " 03 " is trimmed to "03" and matches the
                            // row in this group whose Valor is "03". Its Descripcion becomes the
                            // report value.
                            ParametroSeleccionado = ParametroBuscar.Find(x => x.Valor == (oInformacionPTP.sNivelEducativo ?? "").Trim());
                            if (ParametroSeleccionado != null)
                            {
                                rptInfo.SetParameterValue("sNivelEducativoPais", ParametroSeleccionado.Descripcion);
                            }
                        }
                        // The same vMatch is reused, so its earlier criterion is cleared first and
                        // this search matches only this group. The grade lookup below does the
                        // same.
                        vMatch.FindClasses.Clear();
                        vMatch.FindClasses.Add(new FindClass("Nombre", "PTP_NIV_EDU_CULM_00", TipoComparacion.Igual));
                        ParametroBuscar = Parametrolista.FindAll(vMatch.Match);
                        if (ParametroBuscar.Count > 0)
                        {
                            ParametroSeleccionado = ParametroBuscar.Find(x => x.Valor == (oInformacionPTP.sSituacionNivelEducativo ?? "").Trim());
                            if (ParametroSeleccionado != null)
                            {
                                rptInfo.SetParameterValue("sSituacionEducativa", ParametroSeleccionado.Descripcion);
                            }
                        }
                        vMatch.FindClasses.Clear();
                        vMatch.FindClasses.Add(new FindClass("Nombre", "PTP_GRAD_OBTEN_00", TipoComparacion.Igual));
                        ParametroBuscar = Parametrolista.FindAll(vMatch.Match);
                        if (ParametroBuscar.Count > 0)
                        {
                            ParametroSeleccionado = ParametroBuscar.Find(x => x.Valor == (oInformacionPTP.sGradoNivelEducativo ?? "").Trim());
                            if (ParametroSeleccionado != null)
                            {
                                rptInfo.SetParameterValue("sGradoPais", ParametroSeleccionado.Descripcion);
                            }
                        }

                        rptInfo.SetParameterValue("sOcupacion", "");
                        // ContainsKey is checked before indexing, so an occupation code absent
                        // from ProfesionMaestro leaves the empty default.
                        if (Globales.ProfesionMaestro.ContainsKey(oInformacionPTP.sOcupacion))
                        {
                            Profesion objPro = Globales.ProfesionMaestro[oInformacionPTP.sOcupacion];
                            if (objPro != null)
                            {
                                rptInfo.SetParameterValue("sOcupacion", objPro.Descripcion);
                            }
                        }                        
                        rptInfo.SetParameterValue("sEstudiosEnPeru", oInformacionPTP.sEstudiosPeruCadena);
                        // The finished report is exported once, and the same array is both cached
                        // for later calls and returned.
                        oInformacionComplementariaPTP=Exporta(rptInfo);
                        buffer = oInformacionComplementariaPTP;
                    }
                }
                else {
                    buffer=oInformacionComplementariaPTP;
                }                
            } catch (Exception e) {
                SimException.LanzarError(e);
            }
            return buffer;
        }
        /// <summary>
        /// Renders the report as PDF through Crystal Reports' ExportToStream. It copies the stream
        /// into an array sized to the stream's Length, using one Read call from offset 0.
        /// </summary>
        public static byte[] Exporta(CrystalDecisions.CrystalReports.Engine.ReportDocument oReporte)
        {
            Stream fileStream = oReporte.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, (int)fileStream.Length);

            return bytes;
        }

        /// <summary>
        /// Shows the online-appointment certificate for the reviewer record's case. The service
        /// returns bytes that hold base64 text, so they are first read as a string and then decoded
        /// into the actual PDF bytes.
        /// </summary>
        private void btnConstanciaCita_Click(object sender, EventArgs e)
        {
            byte[] pdfRuta = Globales.ServicioRemoto.VisualizarCita(list_ExpedienteRevisor.sNumeroTramite);

            String objString = "";
            // A null response is replaced with an empty array only so the stream can be built. The
            // read text is then ignored because the check below keeps the result null.
            using (MemoryStream ms = new MemoryStream(pdfRuta ?? new byte[0]))
            {

                using (StreamReader sr = new StreamReader(ms))
                {
                    objString = sr.ReadToEnd();
                }
            }
            // A null response stays null and leads to the "no certificate" message. Otherwise the
            // text is decoded from base64.
            pdfRuta = pdfRuta == null ? null : Convert.FromBase64String(objString);
            string rutaArchivo = "";
            //Guardar el Archivo PDF
            if (pdfRuta != null)
            {
                try
                {
                    string tempPath = System.IO.Path.GetTempPath();
                    // The file is named after the case number shown in ctlTramite and placed in
                    // the user's temp folder, so opening the same case again writes over the same
                    // file.
                    rutaArchivo = System.IO.Path.Combine(tempPath, ctlTramite.Text.ToString() + ".pdf");

                    // bPaso is true only while the write runs. An exception thrown then, with the
                    // file already present, is reported as the document being open. Any other
                    // failure, including one from Process.Start, is rethrown.
                    bPaso = true;
                    System.IO.File.WriteAllBytes(rutaArchivo, pdfRuta);
                    bPaso = false;

                    // Passing a file path to Process.Start opens it with the application
                    // associated with .pdf files.
                    Process.Start(rutaArchivo);
                }
                catch (Exception ex)
                {
                    if (System.IO.File.Exists(rutaArchivo) && bPaso == true)
                    {
                        System.Windows.Forms.MessageBox.Show("El documento se encuentra abierto.", "Información",
                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                        throw;
                }
            }
            else
            {
                // The service returned no certificate (null).
                System.Windows.Forms.MessageBox.Show("No se tiene Adjunto ninguna constancia de Cita en Línea generadas.", "Constancia de Cita en Línea",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }


        }
        /// <summary>
        /// The add-annex context menu opens only on a right-click over empty grid space (hit type
        /// None, row index -1), and only when ValidarTramiteSubsanar approves. Each such click
        /// therefore makes several service calls.
        /// </summary>
        private void dgwRequisitoTramite_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var hitTest = dgwRequisitoTramite.HitTest(e.X, e.Y);

                if (hitTest.Type == DataGridViewHitTestType.None)
                {


                    int currentMouseOverRow = hitTest.RowIndex;
                    if (currentMouseOverRow == -1 && ValidarTramiteSubsanar(m_expediente.sNumeroTramite))
                        cmsRequisito.Show(dgwRequisitoTramite, e.Location);
                }
            }
        }
        
        /// <summary>
        /// Decides whether an annex may be added. The result is false when the case type is not one
        /// of the five listed, or when FechaHora falls before the fixed cutoff date parsed below.
        /// Example: type 58, dependency "26", date after the cutoff, state "R". This skips the
        /// inner return, reaches the final date check and returns true.
        /// </summary>
        private bool ValidarTramiteSubsanar(String numeroTramite)
        {
            DateTime fechaPerdioRenuncio = DateTime.Parse("01/01/2018");
            Tramite Tramiteg =  Globales.ServicioRemoto.TramiteLeer(numeroTramite);
            TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, false);
            // The expediente is looked up through the case number from the Tramite record, and its
            // notifications are listed by expediente number. These reads run before the type
            // check, so every call makes four service calls.
            Expediente expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(Tramiteg.NumeroTramite);
            var ListaNotificaciones = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(expediente.NumeroExpediente);
            // Example: an IdTipoTramite that converts to 55 matches none of the five values, so
            // the method returns false straight away.
            if (Convert.ToInt32(Tramiteg.IdTipoTramite) != 56 &&
                Convert.ToInt32(Tramiteg.IdTipoTramite) != 57 &&
                Convert.ToInt32(Tramiteg.IdTipoTramite) != 58 &&
                Convert.ToInt32(Tramiteg.IdTipoTramite) != 113 &&
                Convert.ToInt32(Tramiteg.IdTipoTramite) != 126)
            {
                return false;
            }
            // IdDependencia is trimmed before comparing, so a padded value such as "26 " still
            // counts as "26".
            if (Tramiteg.IdDependencia.Trim() == "26" || Tramiteg.IdDependencia.Trim() == "27" || Tramiteg.IdDependencia.Trim() == "112")
            {
                if (Tramiteg.FechaHora.CompareTo(fechaPerdioRenuncio) >= 0 &&
                    ListaNotificaciones != null && ListaNotificaciones.Count > 0 &&
                    tramiteInm.EstadoActual.Equals("P"))
                {
                    return true;
                }
            }

            if (Tramiteg.FechaHora.CompareTo(fechaPerdioRenuncio) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false as soon as any requirement already attached to the case (m_ListaRequsitos)
        /// has an nIdRequisito present in the service's annex requirement list. It returns true
        /// otherwise, including when either list is empty.
        /// </summary>
        private bool ValidarExistenciaRequisito()
        {
            List<Entidad.AgenciaVirtual.RequisitoResponseDTO> ListaRequisitosSubsanarAnexo = new List<Entidad.AgenciaVirtual.RequisitoResponseDTO>();
            ListaRequisitosSubsanarAnexo = Globales.ServicioRemoto.ListarRequisitoAdjuntarAnexo();
            foreach (var item in m_ListaRequsitos)
            {
                foreach (var req in ListaRequisitosSubsanarAnexo)
                {
                    if (item.nIdRequisito == req.nIdRequisito)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the per-type stage rules. For types 58, 113 and 126, a state other than "P"
        /// gives true. In state "P" the result is true only when the current stage has IdEtapa 46
        /// (type 58) or 75 (types 113 and 126) and its Estado is "F". Types 56 and 57 give true
        /// only outside state "P". Any other type gives false. Example: type 113, state "P", stage
        /// 75 with Estado "I" gives false.
        /// </summary>
        private bool ValidarEtapa_Listado(String EstadoActual, int nIdTipoTramite, EtapaTramiteInm etapa_actual)
        {
            Boolean bResultado = false;
            switch (nIdTipoTramite)
            {
                case 58:
                    if (EstadoActual == "P")
                    {
                        if (etapa_actual.IdEtapa == 46)
                        {
                            if (etapa_actual.Estado == "F")
                            {
                                bResultado = true;
                            }
                            if (etapa_actual.Estado == "I")
                            {
                                bResultado = false;
                            }

                        }
                        else
                            bResultado = false;
                    }
                    else
                        bResultado = true;
                    break;
                case 113:
                    if (EstadoActual == "P")
                    {
                        if (etapa_actual.IdEtapa == 75)
                        {
                            if (etapa_actual.Estado == "F")
                            {
                                bResultado = true;
                            }
                            if (etapa_actual.Estado == "I")
                            {
                                bResultado = false;
                            }
                        }
                        else
                            bResultado = false;
                    }
                    else
                        bResultado = true;
                    break;
                case 126:
                    if (EstadoActual == "P")
                    {
                        if (etapa_actual.IdEtapa == 75)
                        {
                            if (etapa_actual.Estado == "F")
                            {
                                bResultado = true;
                            }
                            if (etapa_actual.Estado == "I")
                            {
                                bResultado = false;
                            }
                        }
                        else
                            bResultado = false;
                    }
                    else
                        bResultado = true;
                    break;
                case 56:
                    if (EstadoActual != "P")
                    {
                        bResultado = true;
                    }
                    break;
                case 57:
                    if (EstadoActual != "P")
                    {
                        bResultado = true;
                    }
                    break;
            }
            return bResultado;
        }
        /// <summary>
        /// Reloads the stages from the service before checking, so the result reflects the case as
        /// it stands at call time. The initial true is always overwritten.
        /// </summary>
        private bool Validar_Etapa_Estado_Tramite(String EstadoActual)
        {
            Boolean bResultado=true;
            cargar_etapa_actual();
            bResultado = ValidarEtapa_Listado(EstadoActual, m_expediente.nIdTipoTramite, etapa_actual);
            return bResultado;
        }

        /// <summary>
        /// Add-annex action. It checks the user's permission, then that the annex is not already
        /// attached, then the stage and state rules, and only then opens the annex dialog. A
        /// message tells which check failed. If etapa_actual is still null after loading the
        /// stages, nothing is shown.
        /// </summary>
        private void smi_agregar_Click(object sender, EventArgs e)
        {
            try
            {

                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PERMISO_REGISTRO_ANEXO", false, true))
                {
                    if (ValidarExistenciaRequisito())
                    {
                        Tramite tramiteGeneral = Globales.ServicioRemoto.TramiteLeer(m_expediente.sNumeroTramite);
                        TramiteInm expedienteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
                        // The stages are loaded here so the null check below has a value.
                        // Validar_Etapa_Estado_Tramite loads them again before deciding.
                        cargar_etapa_actual();
                        if (etapa_actual != null)
                        {
                            if (Validar_Etapa_Estado_Tramite(expedienteInm.EstadoActual))
                            {
                                // The wait cursor is set just before the dialog opens, and the
                                // finally block restores the default cursor even when the dialog
                                // or a service call throws.
                                this.Cursor = Cursors.WaitCursor;
                                FrmTramiteSubsanaReqAnexo frmTramiteSubsana = new FrmTramiteSubsanaReqAnexo(
                                    ctlTramite.Text.ToString().Trim(),
                                    expedienteInm.EstadoActual,
                                    etapa_actual.IdEtapaTramite);
                                if (frmTramiteSubsana.ShowDialog() == DialogResult.OK)
                                {
                                    // When the dialog reports OK, CargarTramite reloads the case
                                    // so the new annex appears in the form.
                                    CargarTramite();
                                }
                            }
                            else if (expedienteInm.IdTipoTramite == 56 || expedienteInm.IdTipoTramite == 57)
                            {
                                System.Windows.Forms.MessageBox.Show("No es posible registrar un anexo para el estado o etapa actual del trámite.", "Información",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("No es posible registrar un anexo, el trámite debe encontrarse en la etapa Evaluación Finalizada.", "Información",
                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("El anexo ya se encuentra registrado en la lista de requisitos del trámite.", "Información",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Usuario no Autorizado para Realizar esta Operación.", "Información",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdBuscarNotificaciones_Click(object sender, EventArgs e)
        {
            // etapa_actual is set through cargar_etapa_actual when a case is loaded; before that the
            // report has no stage to open with, and the click does nothing.
            if (etapa_actual == null) return;
            this.Cursor = Cursors.WaitCursor;
            // Opens the notification report for the displayed case, filtered by the current
            // stage's IdEtapa.
            ReportesForm.FrmReporteNotificacion ReporteNotificacion = new ReportesForm.FrmReporteNotificacion(ctlTramite.Text.ToString().Trim(), etapa_actual.IdEtapa);
            ReporteNotificacion.ShowDialog();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Loads all stages of the current case and picks the first one whose Estado is "I". If
        /// there is none, it picks the last stage in the list. Example: Estados F, I, F gives the
        /// second stage; F, F gives the second (last) stage. An empty list leaves etapa_actual as
        /// it was.
        /// </summary>
        public void cargar_etapa_actual()
        {
            m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_expediente.sNumeroTramite.Trim());
            if (m_listaEtapaTramite.Count > 0)
            {
                foreach (EtapaTramiteInm et in m_listaEtapaTramite)
                {
                    if (et.Estado == "I")
                    {
                        etapa_actual = et;
                        break;
                    }
                    else
                    {
                        // This runs on every non-"I" stage, but it always assigns the same last
                        // element. A later "I" stage still replaces it and stops the loop.
                        etapa_actual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                    }
                }
            }
        }

        private void btnObservadoDnv_Click(object sender, EventArgs e)
        {
            // Opens the observed/archive form for the displayed case, with xTipo set to 2 and the
            // case number copied into its label.
            Inm.FrmTramiteObservadoArchivo frm = new FrmTramiteObservadoArchivo();
            frm.lblTramite.Text = ctlTramite.Text;
            frm.xTipo = 2;
            frm.ShowDialog();
        }

        /// <summary>
        /// When a case number is present, loads its expedientes and TramiteInm record and clears
        /// the cached complementary PDF. It then either fills the form or, when there are no
        /// expediente rows, clears the fields and warns that the case is not valid.
        /// </summary>
        private void FrmVisualizarExpediente_Load(object sender, EventArgs e)
        {
            if (ctlTramite.Text != "")
            {
                m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarPorExpediente(ctlTramite.Text);
                tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, false);
                oInformacionComplementariaPTP = null;
                if (m_ExpedientesRev != null && m_ExpedientesRev.Count > 0)
                {
                    // The displayed date comes from the first expediente row only.
                    txtdFechaTramite.Text = m_ExpedientesRev[0].dFechaRegistro.ToString();
                    lblDescTram.Text = tramiteInm.DescTipoTramite;
                    CargarTramite();

                    // The flag is set to true whenever a representative id is present. This
                    // handler never sets it back to false.
                    if (tramiteInm.IdRepresentante != null)
                    {

                        chkDiscapacitado = true;

                    }

                    list_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(ctlTramite.Text);
                    // The try covers a null list_ExpedienteRevisor (no reviewer record yet). In that
                    // case the Mercosur flag is false, and the letter and appointment buttons stay hidden.
                    try
                    {
                        if (list_ExpedienteRevisor.bEvaAcuerdoMercoSur == true)
                        {
                            ckbMercosur = true;
                        }
                    }
                    catch (Exception)
                    {

                        ckbMercosur = false;
                    }



                    // Button layout depends on the reviewer record's type. 55 shows btnVerOficio
                    // at a fixed position. 126 shows the appointment-certificate button in place
                    // of the print button. Any other type, or no reviewer record, keeps the print
                    // button.
                    if (list_ExpedienteRevisor != null && list_ExpedienteRevisor.nIdTipoTramite == 55)
                    {
                        btnVerOficio.Visible = true;
                        btnVerOficio.Location = new Point(5, 371);
                    }
                    else
                    {
                        btnVerOficio.Visible = false;
                    }
                    if (list_ExpedienteRevisor != null && list_ExpedienteRevisor.nIdTipoTramite == 126)
                    {
                        btnConstanciaCita.Visible = true;
                        btnConstanciaCita.Location = new Point(596, 526);
                        btnImprimir.Visible = false;
                    }
                    else
                    {
                        btnConstanciaCita.Visible = false;
                        btnImprimir.Visible = true;
                    }
                    // Both buttons are enabled for any valid case. The invalid-case branch below
                    // disables them.
                    btnImprimir.Enabled = true;
                    cmdVerPagos.Enabled = true;
                }
                else
                {
                    // With no expedientes the case number is cleared as well, so later actions
                    // that read ctlTramite see no case.
                    ctlTramite.Text = "";
                    txtdFechaTramite.Text = "";
                    btnImprimir.Enabled = false;
                    cmdVerPagos.Enabled = false;
                    this.label19.Text = "Estado Trámite : ";
                    this.pnRepresentante.Visible = false;

                    this.lblApellido.Text = "";
                    this.lblNacionalidad.Text = "";
                    this.lblCalMig.Text = "";
                    this.lblNombre.Text = "";
                    this.lblCalMigSolicitada.Text = "";

                    // The requirements grid is unbound and refreshed, so requirements from the
                    // previously loaded case disappear.
                    dgwRequisitoTramite.DataSource = null;
                    dgwRequisitoTramite.Update();
                    System.Windows.Forms.MessageBox.Show("El expediente no es un trámite válido", "Información",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// With no loaded m_expediente, this generates the contract-signing certificate. Otherwise
        /// it opens the appointment options for the case number shown in ctlTramite.
        /// </summary>
        private void btnCitasConstancia_Click(object sender, EventArgs e)
        {
            if (m_expediente == null)
            {
                GenerarConstanciaFirmaContrato();
            }
            else
            {

                FrmOpcionesCitas opcionesCita = new FrmOpcionesCitas(ctlTramite.Text);
                opcionesCita.ShowDialog();

            }
        }
    }
}
