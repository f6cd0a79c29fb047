/*
 * Handles the document, credential and alert actions of the case-file viewer form. Generated PDFs,
 * the agency document and the official letter, are fetched from Globales.ServicioRemoto as byte
 * arrays, written to fixed names in the temp folder and opened with the shell. A web user with
 * random credentials can be created for the person in obj_person. Grid and button events open the
 * payments, requirement-validation and alert-remedy dialogs, and a background-check result is
 * flattened into rows for a Crystal Reports preview. The right-click handler on the requirements
 * grid must run before the validation menu item, because it stores the row index that the menu
 * handler reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Entidad.AgenciaVirtual;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Comun.ReportesForm;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmVisualizarExpediente : Form
    {
        /// <summary>
        /// Asks the remote service for the generated document of type "01" for the given procedure
        /// and opens it. It returns true only when a document with content came back and was passed
        /// to MostrarPDF. When nothing came back it returns false, and it shows a warning only if
        /// bMuestraMensaje is set, so callers can probe without a popup. The result is also true
        /// when MostrarPDF handled a locked-file error itself.
        /// </summary>
        private bool MostrarDocumentoAgencia(Tramite obj_tramiteInm, bool bMuestraMensaje)
        {
            DocumentoGenerado obj_generado = new DocumentoGenerado();
            bool bVerifica = false;

            try
            {
                // The service is queried with a request object rather than plain arguments, so
                // only sTipo and sNumeroTramite are filled before the call.
                obj_generado.sTipo = "01";
                obj_generado.sNumeroTramite = obj_tramiteInm.NumeroTramite;
                // The reply replaces the request object. Both a null reply and a reply without
                // bytes count as "no document".
                obj_generado = Globales.ServicioRemoto.ObtenerDocumentoGeneradoAgenciaDigital(obj_generado);

                if (obj_generado == null || obj_generado.xDocumento == null)
                {
                    if (bMuestraMensaje)
                    {
                        MessageBox.Show("No se ha generado algún documento para el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // xDocument is non-null here, so MostrarPDF never reaches its own "no
                    // document" warning on this path.
                    MostrarPDF(obj_generado.xDocumento);
                    bVerifica = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, remote or local, goes to the shared error handler. If that handler
                // returns, bVerifica is still false and the method reports no document.
                SimException.LanzarError(ex);
            }
            finally
            {
                obj_generado = null;
            }

            return bVerifica;
        }
        /// <summary>
        /// Writes the bytes to Formato.pdf in the user's temp folder and opens it with the
        /// associated PDF application. Every call reuses the same file name, so each document
        /// overwrites the previous one. On success it sets the form field bSeCargoDocumento, which
        /// stays set. A null array only shows a warning and leaves the flag untouched.
        /// </summary>
        private void MostrarPDF(byte[] vArchivo)
        {
            // bPaso is true only while the file is being written. The catch block uses it to tell
            // a write failure apart from a failure to launch the viewer.
            bool bPaso = false;
            string sPdf = "";
            try
            {
                if (vArchivo != null)
                {
                    sPdf = "Formato.pdf";
                    String path = Path.GetTempPath();
                    sPdf = Path.Combine(path, sPdf);

                    bPaso = true;
                    // If a previous Formato.pdf is still open in a viewer that locks it, this
                    // write throws while bPaso is still true.
                    File.WriteAllBytes(sPdf, vArchivo);
                    bPaso = false;
                    // The path is passed to Process.Start, which hands it to the shell, so the
                    // file opens in whatever program is registered for .pdf.
                    System.Diagnostics.Process.Start(sPdf);

                    bSeCargoDocumento = true;
                }
                else
                {
                    MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {

                // If the write failed on an existing file, the file is treated as held open by a
                // viewer and the user gets an informational message. Launch errors and other
                // errors (bPaso back to false, or no file) go to the shared error handler.
                if (File.Exists(sPdf) && bPaso != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Returns a value in [0, maximo) built from four cryptographic random bytes read as an
        /// unsigned 32-bit number and reduced modulo maximo. For example, with maximo 36 and a raw
        /// value of 100, the result is 100 % 36 = 28. A maximo of 0 makes the modulo throw
        /// DivideByZeroException. A new provider is created and disposed on each call.
        /// </summary>
        private static int ObtenerIndiceAleatorio(int maximo)
        {
            byte[] buffer = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maximo);
        }

        /// <summary>
        /// Creates a web account for the person in obj_person, linked to the procedure number in
        /// ctlTramite, and returns its user name and password through the out parameters. Both
        /// outputs stay empty unless UsuarioProcesar reports more than 0. On any exception they are
        /// reset to empty and the exception is rethrown unchanged to the caller.
        /// </summary>
        public void crearUsuarioWeb(out string UsuarioWEB, out string PasswordWEB)
        {
            UsuarioWEB = "";
            PasswordWEB = "";
            try
            {

                String UsarioGenerado = "";
                Boolean bEste = true;
                // Draws characters and asks the service whether the candidate is taken. The loop
                // ends only when ValidarUsuarioRegistro returns 0. Each pass appends eight
                // characters to UsarioGenerado.
                while (bEste == true)
                {
                    string combination = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";
                    var number = combination.Length;
                    for (int i = 0; i < 8; i++)
                    {
                        // Each character is picked from the 36-symbol alphabet of capital letters
                        // and digits. For example, index 28 picks '3', because A–Z occupy indexes
                        // 0–25 and '1' is at 26.
                        var random_index = combination[ObtenerIndiceAleatorio(number)];
                        UsarioGenerado += random_index.ToString();
                    }
                    int contador = Globales.ServicioRemoto.ValidarUsuarioRegistro(UsarioGenerado);
                    if (contador == 0) bEste = false;
                }

                String PalabraClaveencriptada = "";
                String PalabraClavesinencriptar = "";
                Boolean bOtra = true;
                // Builds a six-digit numeric password. bOtra is cleared after the first pass, so
                // the loop body runs once. The digits end in PalabraClavesinencriptar, and the
                // working variable is emptied.
                while (bOtra == true)
                {
                    string combination2 = "1234567890";
                    var number = combination2.Length;
                    for (int i = 0; i < 6; i++)
                    {
                        var random_index2 = combination2[ObtenerIndiceAleatorio(number)];
                        PalabraClaveencriptada += random_index2.ToString();
                    }
                    bOtra = false;
                    PalabraClavesinencriptar = PalabraClaveencriptada;
                    PalabraClaveencriptada = "";
                }

                // Fills the account record sent to UsuarioProcesar. Some properties are assigned
                // twice. The later assignment wins, so the service receives opcion 1 and sModulo
                // "SCL". The names come from obj_person in upper case, which throws if any of the
                // three name parts is null.
                UsuarioSL usuario = new UsuarioSL();
                usuario.sDirMac = "PERSONA";
                usuario.nIdEncargado = 0;
                usuario.sMail = "";
                usuario.sNombre = obj_person.Nombre.ToUpper();
                usuario.sPaterno = obj_person.ApellidoPaterno.ToUpper();
                usuario.sMaterno = obj_person.ApellidoMaterno.ToUpper();
                usuario.sUsuario = UsarioGenerado.ToUpper();
                usuario.sModulo = "SIM-INM";
                usuario.sIdDependencia = "25";
                usuario.sDocReferencia = "";
                usuario.nDNI = 0;
                // The same plain six-digit password is placed in both sClave and sUsuarioAnt. No
                // hashing happens in this method.
                usuario.sClave = PalabraClavesinencriptar;
                usuario.opcion = 0;
                usuario.bServLin = true;
                usuario.sUsuarioAnt = PalabraClavesinencriptar;
                usuario.opcion = 1;
                usuario.sDocAdjunto = "";
                usuario.sEstadoAcceso = "1";
                usuario.bEstado = true;
                usuario.bEstActiva = true;
                usuario.sAdmin = "0";
                usuario.sUsuario = UsarioGenerado.ToUpper();
                usuario.sTelefono = "";
                usuario.sModulo = "SCL";
                usuario.sAreaTrabajo = "3";
                usuario.nIdInstitucion = 3;

                // The procedure number is sent twice: trimmed in SNumeroTramite and as typed in
                // SNumTramite.
                usuario.SNumeroTramite = ctlTramite.Text.Trim();
                usuario.UidPersona = obj_person.IdPersona;
                usuario.SNumTramite = ctlTramite.Text;

                // Only a positive count from the service publishes the credentials. A result of 0
                // or less returns normally with both outputs empty, so callers must check for
                // empty strings.
                var contador1 = Globales.ServicioRemoto.UsuarioProcesar(usuario);
                if (contador1 > 0)
                {
                    UsuarioWEB = UsarioGenerado;
                    PasswordWEB = PalabraClavesinencriptar;
                }
            }
            catch (Exception e)
            {
                UsuarioWEB = "";
                PasswordWEB = "";
                throw;
            }
        }
        /// <summary>
        /// Opens the payments and exemptions dialog for the first procedure that the service lists
        /// for this person. The list order is whatever the service returns. The service call sits
        /// outside the try, so its failures are not routed to SimException.
        /// </summary>
        private void cmdVerPagos_Click(object sender, EventArgs e)
        {
            List<Tramite> lstTramites = new List<Tramite>();
            lstTramites = Globales.ServicioRemoto.TramiteListarxPorPersona(obj_person.IdPersona);

            if (lstTramites.Count > 0)
            {
                try
                {
                    // Only element 0 is used. A person with several procedures sees payments for
                    // that first one only.
                    FrmTramitePagos reporteForm = new FrmTramitePagos(lstTramites[0].NumeroTramite,lstTramites[0].DescTipoTramite);
                    reporteForm.ShowDialog();
                }
                catch (Exception exception)
                {
                    Comun.SimException.LanzarError(exception);
                }
            }
            else
            {
                MessageBox.Show("No tiene datos a Mostrar sobre Pagos y Exoneraciones.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// On a right click on a data row (RowIndex -1 is the header) and only when bEsAgVirtual is
        /// set, selects the row, remembers its index in dgwRequisitoTramite_filaSeleccionada and
        /// shows the context menu at the cursor's screen position. Left clicks and clicks outside
        /// virtual-agency mode do nothing.
        /// </summary>
        private void dgwRequisitoTramite_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && bEsAgVirtual == true)
            {

                dgwRequisitoTramite.Rows[e.RowIndex].Selected = true;
                // The stored index is the only link between this grid and
                // VerValidacionMenuItem_Click. It is not updated by left clicks or keyboard
                // navigation.
                dgwRequisitoTramite_filaSeleccionada = e.RowIndex;
                contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Opens the validation dialog for the requirement row last right-clicked. It reads three
        /// id columns from that row by column name and passes them with the trimmed procedure
        /// number and a true flag. A null cell converts to 0 and a DBNull value throws. An index
        /// that no longer exists after a grid reload throws.
        /// </summary>
        private void VerValidacionMenuItem_Click(object sender, EventArgs e)
        {
            int nIdDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
            int nIdverifExp = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdverifExp"].Value);
            int nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);
            string sNumeroTramite = ctlTramite.Text.Trim();

            FrmValidacionTramite frm = new FrmValidacionTramite(nIdDetRequisito, nIdverifExp, nIdRequisito, sNumeroTramite, true);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the remedy-view dialog for an alert when the cell in column index 5 is clicked.
        /// The alert is first re-read from the service, and several guards can end the handler
        /// silently. The column test uses the grid's current cell, while the row comes from the
        /// event arguments.
        /// </summary>
        private void dgwAlertaTramite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgwAlertaTramite.CurrentCell != null)
            {
                if (Convert.ToInt32(dgwAlertaTramite.CurrentCell.ColumnIndex) == 5 && e.RowIndex != -1)
                {
                    int Fila_Index = dgwAlertaTramite.CurrentCell.RowIndex;
                    DataGridViewRow fila = dgwAlertaTramite.Rows[e.RowIndex];
                    // Cast the row's DataBoundItem to AlertaTramite. The grid must be bound to a
                    // list of AlertaTramite objects, or this cast throws.
                    AlertaTramite objGrilla = (AlertaTramite)fila.DataBoundItem;

                    AlertaTramite objBusquedad = Globales.ServicioRemoto.ListarUnoAlertasTramite(objGrilla);
                    // A missing server record, or a message code of "00", ends the handler without
                    // feedback.
                    if (objBusquedad == null || objBusquedad.sCodigoMensajeAlerta == "00")
                    {
                        return;
                    }

                    // Alert id 1 is acted on only for persons whose nationality code is "MEX", and
                    // alert id 2 (next check) only for "COL". Other alert ids pass both checks.
                    if (obj_person.IdPaisNacionalidad != "MEX" && objBusquedad.nIdAlerta == 1)
                    {
                        return;
                    }

                    if (obj_person.IdPaisNacionalidad != "COL" && objBusquedad.nIdAlerta == 2)
                    {
                        return;
                    }

                    // The dialog opens only when both the fresh server copy and the grid copy are
                    // marked "SUBSANADO", so a grid that is stale on either side shows nothing.
                    // nOpcion 3 is set before ShowDialog so the dialog can read it.
                    if (objBusquedad != null && objBusquedad.sEstadoSub == "SUBSANADO" && objGrilla.sEstadoSub == "SUBSANADO")
                    {
                        FrmSubSanacionAlertas frmSubSanacion = new FrmSubSanacionAlertas(obj_person, objBusquedad);
                        frmSubSanacion.nOpcion = 3;
                        frmSubSanacion.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the background-check report for the current case file, but only when the alerts
        /// grid has rows. The grid serves only as evidence that verification ran, and no grid data
        /// goes into the report. The detailed result is fetched with the procedure number from
        /// m_expediente and the argument "4".
        /// </summary>
        private void btnRptAlertas_Click(object sender, EventArgs e)
        {
            if (dgwAlertaTramite.Rows.Count > 0)
            {
                VerificacionAntecedentesInm verificacionAntecedentesInm;
                var resultado = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(m_expediente.sNumeroTramite.Trim(), "4");
                verificacionAntecedentesInm = resultado;
                this.mostrarReporteAntecedentesInm(verificacionAntecedentesInm);
            }
            else
            {
                MessageBox.Show("No se ha realizado la verificación de alertas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Turns the verification result into flat rows, binds them to the RptAntecedentes Crystal
        /// report, sets the "operador" parameter to the current user's name and shows a preview
        /// with the device selection turned off. The report document is closed after the preview
        /// call returns.
        /// </summary>
        private void mostrarReporteAntecedentesInm( VerificacionAntecedentesInm verificacionAntecedentesResult)
        {
            RptAntecedentes rpt = new RptAntecedentes();
            List<VerificacionAntecedentesInmRpt> lstRpt = this.convertirVerificacionRpt(verificacionAntecedentesResult);
            rpt.SetDataSource(lstRpt);
            rpt.SetParameterValue("operador", Globales.UsuarioActual.Nombre);
            Impresion.Preliminar(new ParametrosDevice()
            {
                MostrarDevice = false
            }, rpt, this);
            rpt.Close();
        }

        /// <summary>
        /// Flattens one verification result and its three audit sub-objects (judicial, penal and
        /// police) into report rows. Each entry in the police listaPersonas gives one row, and the
        /// parent, judicial, penal and police header values are copied into every row. For example,
        /// three listed persons produce three rows with identical header columns and different
        /// _DET_POL columns. An empty list gives one row with empty detail columns. The three
        /// sub-objects and listaPersonas must be non-null, or the method throws.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {

            
                        // The header values are read once before the loop and reused for every
                        // row. Each nullable string is turned into "" so the report never receives
                        // null text. Value-type fields are copied as they are.
                        bool bActivo_VA =                    verificacionAntecedentesInm.bActivo;
                        DateTime dFechahoraAud_VA =          verificacionAntecedentesInm.dFechahoraAud;
                        // The birth date becomes text here: "" when null, otherwise its ToString
                        // output.
                        String dFechaNacimiento_VA =         verificacionAntecedentesInm.dFechaNacimiento==null?"": verificacionAntecedentesInm.dFechaNacimiento.ToString();
                        int nIdEstadoVerificacion_VA =       verificacionAntecedentesInm.nIdEstadoVerificacion;
                        int nIdVerificacionAntecedentes_VA = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
                        String sDniUsuario_VA =              verificacionAntecedentesInm.sDniUsuario==null?"": verificacionAntecedentesInm.sDniUsuario;
                        String sEstadoVerificacion_VA =      verificacionAntecedentesInm.sEstadoVerificacion==null?"": verificacionAntecedentesInm.sEstadoVerificacion;
                        String sIdDocIdentidad_VA =          verificacionAntecedentesInm.sIdDocIdentidad==null?"": verificacionAntecedentesInm.sIdDocIdentidad;
                        String sIdPaisNacionalidad_VA =      verificacionAntecedentesInm.sIdPaisNacionalidad==null?"": verificacionAntecedentesInm.sIdPaisNacionalidad;
                        String sIpAuditoria_VA =             verificacionAntecedentesInm.sIpAuditoria==null?"": verificacionAntecedentesInm.sIpAuditoria;
                        String sMacAuditoria_VA =            verificacionAntecedentesInm.sMacAuditoria==null?"": verificacionAntecedentesInm.sMacAuditoria;
                        String sNombrePc_VA =                verificacionAntecedentesInm.sNombrePc==null?"":verificacionAntecedentesInm.sNombrePc;
                        String sModoConsulta_VA =            verificacionAntecedentesInm.sModoConsulta==null?"": verificacionAntecedentesInm.sModoConsulta;
                        String sNombres_VA =                 verificacionAntecedentesInm.sNombres==null?"":verificacionAntecedentesInm.sNombres;
                        String sNombreUsuario_VA =           verificacionAntecedentesInm.sNombreUsuario==null?"":verificacionAntecedentesInm.sNombreUsuario;
                        String sNumDocIdentidad_VA =         verificacionAntecedentesInm.sNumDocIdentidad==null?"":verificacionAntecedentesInm.sNumDocIdentidad;
                        String sNumeroTramite_VA =           verificacionAntecedentesInm.sNumeroTramite==null?"":verificacionAntecedentesInm.sNumeroTramite;
                        String sObservaciones_VA =           verificacionAntecedentesInm.sObservaciones==null?"":verificacionAntecedentesInm.sObservaciones;
                        String sPrimerApellido_VA =          verificacionAntecedentesInm.sPrimerApellido==null?"":verificacionAntecedentesInm.sPrimerApellido;
                        String sSegundoApellido_VA =         verificacionAntecedentesInm.sSegundoApellido==null?"":verificacionAntecedentesInm.sSegundoApellido;

                        // The judicial audit values go into the _JU columns, with null strings
                        // replaced by "" as for the header.
                        AuditoriaInmJudiciales auditoria_Judiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;

                        String bError_JU =                           auditoria_Judiciales.bError==null?"":auditoria_Judiciales.bError;
                        DateTime dFechaHoraRegistra_JU=              auditoria_Judiciales.dFechaHoraRegistra;
                        int nIdAuditoriaJudiciales_JU =              auditoria_Judiciales.nIdAuditoriaJudiciales;
                        int nIdEstadoVerificacion_JU =               auditoria_Judiciales.nIdEstadoVerificacion;
                        int nIdVerificacionAntecedentes_JU =         auditoria_Judiciales.nIdVerificacionAntecedentes;
                        String sApemat_JU =                          auditoria_Judiciales.sApemat==null?"":auditoria_Judiciales.sApemat;
                        String sApepat_JU =                          auditoria_Judiciales.sApepat==null?"":auditoria_Judiciales.sApepat;
                        String sEstadoVerificacion_JU =              auditoria_Judiciales.sEstadoVerificacion==null?"":auditoria_Judiciales.sEstadoVerificacion;
                        String sMensajeError_JU =                    auditoria_Judiciales.sMensajeError==null?"":auditoria_Judiciales.sMensajeError;
                        String sMensajeResponse_JU =                 auditoria_Judiciales.sMensajeResponse==null?"":auditoria_Judiciales.sMensajeResponse;
                        String sNombres_JU =                         auditoria_Judiciales.sNombres==null?"":auditoria_Judiciales.sNombres;

                        // The penal audit values go into the _PN columns. Its registration date is
                        // also used for the detail date when no police persons exist.
                        AuditoriaInmPenales auditoria_Penal = verificacionAntecedentesInm.auditoriaInmPenales;

                        String bError_PN =          auditoria_Penal.bError==null?"":auditoria_Penal.bError;
                        DateTime dFechaHoraRegistra_PN=          auditoria_Penal.dFechaHoraRegistra;
                        int nIdAuditoriaPenales_PN =             auditoria_Penal.nIdAuditoriaPenales;
                        int nIdEstadoVerificacion_PN =           auditoria_Penal.nIdEstadoVerificacion;
                        String sApellidoMaterno_PN =             auditoria_Penal.sApellidoMaterno==null?"":auditoria_Penal.sApellidoMaterno;
                        String sApellidoPaterno_PN =             auditoria_Penal.sApellidoPaterno==null?"":auditoria_Penal.sApellidoPaterno;
                        String sAudDireccionMac_PN =             auditoria_Penal.sAudDireccionMac==null?"":auditoria_Penal.sAudDireccionMac;
                        String sAudIp_PN  =                      auditoria_Penal.sAudIp==null?"":auditoria_Penal.sAudIp;
                        String sAudNombrePc_PN =                 auditoria_Penal.sAudNombrePc==null?"":auditoria_Penal.sAudNombrePc;
                        String sAudnombreUsuario_PN =            auditoria_Penal.sAudnombreUsuario==null?"":auditoria_Penal.sAudnombreUsuario;
                        String sCodigoRespuesta_PN =             auditoria_Penal.sCodigoRespuesta==null?"":auditoria_Penal.sCodigoRespuesta;
                        String sDni_PN =                         auditoria_Penal.sDni==null?"":auditoria_Penal.sDni;
                        String sEstadoVerificacion_PN =          auditoria_Penal.sEstadoVerificacion==null?"":auditoria_Penal.sEstadoVerificacion;
                        String sMensajeError_PN  =               auditoria_Penal.sMensajeError==null?"":auditoria_Penal.sMensajeError;
                        String sMensajeRespuesta_PN =            auditoria_Penal.sMensajeRespuesta==null?"":auditoria_Penal.sMensajeRespuesta;
                        String sMotivoConsulta_PN =              auditoria_Penal.sMotivoConsulta==null?"":auditoria_Penal.sMotivoConsulta;
                        String sNombre1_PN=                      auditoria_Penal.sNombre1==null?"":auditoria_Penal.sNombre1;
                        String sNombre2_PN=                      auditoria_Penal.sNombre2==null?"":auditoria_Penal.sNombre2;
                        String sNombre3_PN =                     auditoria_Penal.sNombre3==null?"":auditoria_Penal.sNombre3;
                        String sProcesoEntidadConsultante_PN =   auditoria_Penal.sProcesoEntidadConsultante==null?"":auditoria_Penal.sProcesoEntidadConsultante;
                        String sRucEntidadConsultante_PN =       auditoria_Penal.sRucEntidadConsultante==null?"":auditoria_Penal.sRucEntidadConsultante;

                        // The police audit values go into the _PO columns. Its date field
                        // dFechaHoraAud is already a string, so it goes through the same
                        // null-to-empty rule.
                        AuditoriaInmPoliciales auditoria_Policial= verificacionAntecedentesInm.auditoriaInmPoliciales;

                        String bError_PO =               auditoria_Policial.bError==null?"":auditoria_Policial.bError;
                        String dFechaHoraAud_PO =        auditoria_Policial.dFechaHoraAud==null?"": auditoria_Policial.dFechaHoraAud;
                        DateTime dFechaHoraRegistra_PO = auditoria_Policial.dFechaHoraRegistra;
                        int nIdAuditoriaPoliciales_PO =  auditoria_Policial.nIdAuditoriaPoliciales;
                        int nIdEstadoVerificacion_PO =   auditoria_Policial.nIdEstadoVerificacion;
                        int nIdVerificacionAntecedentes_PO = auditoria_Policial.nIdVerificacionAntecedentes;
                        String sClienteIp_PO =          auditoria_Policial.sClienteIp==null?"":auditoria_Policial.sClienteIp;
                        String sClienteMac_PO =        auditoria_Policial.sClienteMac==null?"":auditoria_Policial.sClienteMac;
                        String sCodigoRespuesta_PO =     auditoria_Policial.sCodigoRespuesta==null?"":auditoria_Policial.sCodigoRespuesta;
                        String sEstadoVerificacion_PO =  auditoria_Policial.sEstadoVerificacion==null?"":auditoria_Policial.sEstadoVerificacion;
                        String sIdDocIdentidad_PO =      auditoria_Policial.sIdDocIdentidad==null?"":auditoria_Policial.sIdDocIdentidad;
                        String sMaterno_PO =             auditoria_Policial.sMaterno==null?"":auditoria_Policial.sMaterno;
                        String sMensajeError_PO =        auditoria_Policial.sMensajeError==null?"":auditoria_Policial.sMensajeError;
                        String sMensajeRespuesta_PO =    auditoria_Policial.sMensajeRespuesta==null?"":auditoria_Policial.sMensajeRespuesta;
                        String  sNombre_PO =             auditoria_Policial.sNombre==null?"":auditoria_Policial.sNombre;
                        String sNumDocIdentidad_PO =     auditoria_Policial.sNumDocIdentidad==null?"":auditoria_Policial.sNumDocIdentidad;
                        String sPaterno_PO =             auditoria_Policial.sPaterno==null?"":auditoria_Policial.sPaterno;


            List<VerificacionAntecedentesInmRpt> lst = new List<VerificacionAntecedentesInmRpt>();
            // Branch on whether the police check returned any matched persons. The header copying
            // below is repeated in both branches, so a new report column must be added in both
            // places.
            if (auditoria_Policial.listaPersonas.Count > 0)
            {
                foreach (AuditoriaInmpolicialDetalle auditoria_policialDet in auditoria_Policial.listaPersonas )
                {
               
				VerificacionAntecedentesInmRpt verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();

                verificacionAntecedentesInmRpt.bActivo_VA = bActivo_VA;
                verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud_VA;
                verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario_VA;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria_VA;
                verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria_VA;
                verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc_VA;
                verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta_VA;
                verificacionAntecedentesInmRpt.sNombres_VA = sNombres_VA;
                verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario_VA;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite_VA;
                verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones_VA;
                verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido_VA;
                verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido_VA;
                verificacionAntecedentesInmRpt.bError_JU = bError_JU;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                verificacionAntecedentesInmRpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                verificacionAntecedentesInmRpt.sApemat_JU = sApemat_JU;
                verificacionAntecedentesInmRpt.sApepat_JU = sApepat_JU;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.sMensajeError_JU = sMensajeError_JU;
                verificacionAntecedentesInmRpt.sMensajeResponse_JU = sMensajeResponse_JU;
                verificacionAntecedentesInmRpt.sNombres_JU = sNombres_JU;
                verificacionAntecedentesInmRpt.bError_PN = bError_PN;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                verificacionAntecedentesInmRpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                verificacionAntecedentesInmRpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                verificacionAntecedentesInmRpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                verificacionAntecedentesInmRpt.sAudIp_PN = sAudIp_PN;
                verificacionAntecedentesInmRpt.sAudNombrePc_PN = sAudNombrePc_PN;
                verificacionAntecedentesInmRpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                verificacionAntecedentesInmRpt.sDni_PN = sDni_PN;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sMensajeError_PN = sMensajeError_PN;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                verificacionAntecedentesInmRpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                verificacionAntecedentesInmRpt.sNombre1_PN = sNombre1_PN;
                verificacionAntecedentesInmRpt.sNombre2_PN = sNombre2_PN;
                verificacionAntecedentesInmRpt.sNombre3_PN = sNombre3_PN;
                verificacionAntecedentesInmRpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.bError_PO = bError_PO;
                verificacionAntecedentesInmRpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                verificacionAntecedentesInmRpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                verificacionAntecedentesInmRpt.sClienteIp_PO = sClienteIp_PO;
                verificacionAntecedentesInmRpt.sClienteMac_PO = sClienteMac_PO;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sMaterno_PO = sMaterno_PO;
                verificacionAntecedentesInmRpt.sMensajeError_PO = sMensajeError_PO;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                verificacionAntecedentesInmRpt.sNombre_PO = sNombre_PO;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sPaterno_PO = sPaterno_PO;

                // Per-person police detail. Only these _DET_POL columns differ between rows built
                // from the same verification.
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = auditoria_policialDet.dFechaHoraRegistra;
                verificacionAntecedentesInmRpt.sApellidoMaterno_DET_POL = auditoria_policialDet.sApellidoMaterno==null?"": auditoria_policialDet.sApellidoMaterno;
                verificacionAntecedentesInmRpt.sApellidoPaterno_DET_POL = auditoria_policialDet.sApellidoPaterno==null?"":auditoria_policialDet.sApellidoPaterno;
                verificacionAntecedentesInmRpt.sCodigoMensaje_DET_POL = auditoria_policialDet.sCodigoMensaje==null?"":auditoria_policialDet.sCodigoMensaje;
                verificacionAntecedentesInmRpt.sCodigoPersona_DET_POL = auditoria_policialDet.sCodigoPersona==null?"":auditoria_policialDet.sCodigoPersona;
                verificacionAntecedentesInmRpt.sContextura_DET_POL = auditoria_policialDet.sContextura==null?"":auditoria_policialDet.sContextura;
                verificacionAntecedentesInmRpt.sDescripcionMensaje_DET_POL = auditoria_policialDet.sDescripcionMensaje==null?"":auditoria_policialDet.sDescripcionMensaje;
                verificacionAntecedentesInmRpt.sDobleIdentidad_DET_POL = auditoria_policialDet.sDobleIdentidad==null?"":auditoria_policialDet.sDobleIdentidad;
                verificacionAntecedentesInmRpt.sFechaNacimiento_DET_POL = auditoria_policialDet.sFechaNacimiento==null?"":auditoria_policialDet.sFechaNacimiento;
                verificacionAntecedentesInmRpt.sLugarNacimiento_DET_POL = auditoria_policialDet.sLugarNacimiento==null?"":auditoria_policialDet.sLugarNacimiento;
                verificacionAntecedentesInmRpt.sNombreCompleto_DET_POL = auditoria_policialDet.sNombreCompleto==null?"":auditoria_policialDet.sNombreCompleto;
                verificacionAntecedentesInmRpt.sNombreMadre_DET_POL = auditoria_policialDet.sNombreMadre==null?"":auditoria_policialDet.sNombreMadre;
                verificacionAntecedentesInmRpt.sNombrePadre_DET_POL = auditoria_policialDet.sNombrePadre==null?"":auditoria_policialDet.sNombrePadre;
                verificacionAntecedentesInmRpt.sNombres_DET_POL = auditoria_policialDet.sNombres==null?"":auditoria_policialDet.sNombres;
                verificacionAntecedentesInmRpt.sNroDocumento_DET_POL = auditoria_policialDet.sNroDocumento==null?"":auditoria_policialDet.sNroDocumento;
                verificacionAntecedentesInmRpt.sSexo_DET_POL = auditoria_policialDet.sSexo==null?"":auditoria_policialDet.sSexo;
                verificacionAntecedentesInmRpt.sTipoDocumento_DET_POL = auditoria_policialDet.sTipoDocumento==null?"":auditoria_policialDet.sTipoDocumento;
                verificacionAntecedentesInmRpt.sTalla_DET_POL = auditoria_policialDet.sTalla==null?"":auditoria_policialDet.sTalla;
                
                lst.Add(verificacionAntecedentesInmRpt);
                }   
            }
            else
            {
                // No police persons: build one row so the report still prints the header,
                // judicial, penal and police data.
                VerificacionAntecedentesInmRpt verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();

                verificacionAntecedentesInmRpt.bActivo_VA = bActivo_VA;
                verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud_VA;
                verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario_VA;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria_VA;
                verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria_VA;
                verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc_VA;
                verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta_VA;
                verificacionAntecedentesInmRpt.sNombres_VA = sNombres_VA;
                verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario_VA;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite_VA;
                verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones_VA;
                verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido_VA;
                verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido_VA;
                verificacionAntecedentesInmRpt.bError_JU = bError_JU;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                verificacionAntecedentesInmRpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                verificacionAntecedentesInmRpt.sApemat_JU = sApemat_JU;
                verificacionAntecedentesInmRpt.sApepat_JU = sApepat_JU;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.sMensajeError_JU = sMensajeError_JU;
                verificacionAntecedentesInmRpt.sMensajeResponse_JU = sMensajeResponse_JU;
                verificacionAntecedentesInmRpt.sNombres_JU = sNombres_JU;
                verificacionAntecedentesInmRpt.bError_PN = bError_PN;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                verificacionAntecedentesInmRpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                verificacionAntecedentesInmRpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                verificacionAntecedentesInmRpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                verificacionAntecedentesInmRpt.sAudIp_PN = sAudIp_PN;
                verificacionAntecedentesInmRpt.sAudNombrePc_PN = sAudNombrePc_PN;
                verificacionAntecedentesInmRpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                verificacionAntecedentesInmRpt.sDni_PN = sDni_PN;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sMensajeError_PN = sMensajeError_PN;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                verificacionAntecedentesInmRpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                verificacionAntecedentesInmRpt.sNombre1_PN = sNombre1_PN;
                verificacionAntecedentesInmRpt.sNombre2_PN = sNombre2_PN;
                verificacionAntecedentesInmRpt.sNombre3_PN = sNombre3_PN;
                verificacionAntecedentesInmRpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.bError_PO = bError_PO;
                verificacionAntecedentesInmRpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                verificacionAntecedentesInmRpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                verificacionAntecedentesInmRpt.sClienteIp_PO = sClienteIp_PO;
                verificacionAntecedentesInmRpt.sClienteMac_PO = sClienteMac_PO;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sMaterno_PO = sMaterno_PO;
                verificacionAntecedentesInmRpt.sMensajeError_PO = sMensajeError_PO;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                verificacionAntecedentesInmRpt.sNombre_PO = sNombre_PO;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sPaterno_PO = sPaterno_PO;

                // In this branch the detail registration date is taken from the penal audit
                // record, and all other detail columns are set to "".
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = auditoria_Penal.dFechaHoraRegistra;
                verificacionAntecedentesInmRpt.sApellidoMaterno_DET_POL = "";
                verificacionAntecedentesInmRpt.sApellidoPaterno_DET_POL = "";
                verificacionAntecedentesInmRpt.sCodigoMensaje_DET_POL = "";
                verificacionAntecedentesInmRpt.sCodigoPersona_DET_POL = "";
                verificacionAntecedentesInmRpt.sContextura_DET_POL = "";
                verificacionAntecedentesInmRpt.sDescripcionMensaje_DET_POL = "";
                verificacionAntecedentesInmRpt.sDobleIdentidad_DET_POL = "";
                verificacionAntecedentesInmRpt.sFechaNacimiento_DET_POL = "";
                verificacionAntecedentesInmRpt.sLugarNacimiento_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombreCompleto_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombreMadre_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombrePadre_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombres_DET_POL = "";
                verificacionAntecedentesInmRpt.sNroDocumento_DET_POL = "";
                verificacionAntecedentesInmRpt.sSexo_DET_POL = "";
                verificacionAntecedentesInmRpt.sTipoDocumento_DET_POL = "";
                verificacionAntecedentesInmRpt.sTalla_DET_POL = "";

                lst.Add(verificacionAntecedentesInmRpt);
            }
            return lst;
        }

        /// <summary>
        /// Downloads the official letter PDF for the procedure in list_ExpedienteRevisor and opens
        /// it from Oficio.pdf in the temp folder, overwriting any earlier copy. A null reply means
        /// the letter is not generated yet, and the method stops after an informational message.
        /// </summary>
        private void btnVerOficio_Click(object sender, EventArgs e)
        {
            byte[] vArchivo = Globales.ServicioRemoto.VisualizarOficio(list_ExpedienteRevisor.sNumeroTramite);
            string PDFFile = "";

            if (vArchivo == null)
            {
                System.Windows.Forms.MessageBox.Show("El documento aún no ha sido generado.", "Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            try
            {
                String path = Path.GetTempPath();
                PDFFile = Path.Combine(path, "Oficio.pdf");
                // This bPaso is the form's field, unlike the local variable of the same name in
                // MostrarPDF. It marks the span of the write for the catch block.
                bPaso = true;
                File.WriteAllBytes(PDFFile, vArchivo);
                bPaso = false;
                System.Diagnostics.Process.Start(PDFFile);
            }
            catch (Exception ex)
            {
                // A failed write over an existing file is reported as the document being open.
                // Every other exception, including a failure to launch the viewer, is rethrown to
                // the caller, unlike MostrarPDF, which sends such errors to SimException.
                if (File.Exists(PDFFile) && bPaso == true)
                {
                    System.Windows.Forms.MessageBox.Show("El documento se encuentra abierto.", "Información", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    throw;
                }
            }
        }


    }
}
