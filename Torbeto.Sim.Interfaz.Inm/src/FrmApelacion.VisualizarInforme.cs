/*
 * Writes the stored appeal report bytes in Imagen_Informe to a temp file and launches it, once the
 * current operator passes a permission check. A remote lookup of the report's document record
 * decides the format. A non-empty IdDocOficial marks the report as finished and saved as .pdf.
 * Otherwise it is saved as .docx, and the user must first confirm viewing an unfinished report.
 * Any earlier temp copy is deleted before the new one is written and started through Process.
 * Failures are reported only through message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.XWPF.UserModel;
using Document = iTextSharp.text.Document;
using Paragraph = iTextSharp.text.Paragraph;
using iTextSharp.text.pdf;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {
        #region Métodos y funciones

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            try
            {
                #region Verificación de permisos
                // Nothing is shown unless the operator passes the check for the permission code
                // "APELA_CCM_V_INFORME"; otherwise the else branch tells the user to request
                // access.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_CCM_V_INFORME", false, true))
                {
                    #endregion

                    byte[] Byte = Imagen_Informe;
                    // When no report bytes are loaded, the click does nothing and shows no
                    // message.
                    if (Imagen_Informe != null)
                    {
                        try
                        {
                            string directorio;
                            string filename = "";
                            bool var_BoOK = false;

                            var rootDir = Path.GetDirectoryName(Application.ExecutablePath);
                            directorio = Path.GetTempPath();

                            // The default name is the .docx form, for example the temp path
                            // followed by "PDF123.docx" for tramite 123; the "PDF" prefix is kept
                            // even for Word files.
                            filename = directorio + "PDF" + var_tramite.NumeroTramite + ".docx";

                            // Only the first record of the list is used, so an empty list or a
                            // non-numeric INF_OPE_APEL parameter throws here and lands in the
                            // catch that shows the folder reminder.
                            DocumentoRecurso var_documentoRecurso = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, Int32.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))[0];

                            if (var_documentoRecurso.IdDocOficial != null)
                            {
                                // The remote query is repeated with the same arguments, and its
                                // first record's IdDocOficial is tested for the empty string,
                                // after the null test above.
                                if (Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recurso_reconsideracion.IdRecursoAdm, Int32.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))[0].IdDocOficial != "")
                                {
                                    // A non-empty official document id is taken as a finished
                                    // report, which is written as .pdf and opened without asking.
                                    var_BoOK = true;
                                    filename = directorio + "PDF" + var_tramite.NumeroTramite + ".pdf";
                                }
                                else
                                {
                                    var_BoOK = false;
                                    filename = directorio + "PDF" + var_tramite.NumeroTramite + ".docx";
                                }
                            }
                            else
                            {
                                var_BoOK = false;
                                filename = directorio + "PDF" + var_tramite.NumeroTramite + ".docx";
                            }



                            #region /* APP */
                            // Unfinished reports need a Yes in the confirmation dialog; choosing
                            // No returns before any file is touched.
                            if (var_BoOK == false)
                            {
                                DialogResult var_resultado = MessageBox.Show("Ud. Visualizará el informe que aún no se encuentra finalizado.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (var_resultado == DialogResult.Yes)
                                {
                                    // An existing temp file from an earlier view is deleted
                                    // first; then a fresh copy is written and opened.
                                    if (System.IO.File.Exists(filename))
                                    {
                                        System.IO.File.Delete(filename);
                                    }
                                    {
                                        // Create a new Process 
                                        string Path = @filename;

                                        // The delete above and this create both fail if the file
                                        // is still open in another program, and the exception is
                                        // caught by the handler that shows the reminder.
                                        FileStream fileStream = new FileStream(Path, FileMode.Create, FileAccess.Write);

                                        fileStream.Write(Byte, 0, Byte.Length);
                                        fileStream.Close();

                                        System.Diagnostics.Process proc = new System.Diagnostics.Process();

                                        proc.StartInfo.FileName = filename;
                                        proc.Start();
                                        proc.Close();
                                        // Returning here keeps the finished-report block below
                                        // from writing and launching the file a second time.
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // Only finished reports reach this point, with the .pdf file name
                            // chosen above.
                            if (System.IO.File.Exists(filename))
                            {
                                System.IO.File.Delete(filename);
                            }
                            {
                                // Create a new Process 
                                string Path = @filename;

                                FileStream fileStream = new FileStream(Path, FileMode.Create, FileAccess.Write);

                                fileStream.Write(Byte, 0, Byte.Length);
                                fileStream.Close();

                                System.Diagnostics.Process proc = new System.Diagnostics.Process();

                                proc.StartInfo.FileName = filename;
                                proc.Start();
                                proc.Close();
                            }
                            #endregion
                        }
                        catch (Exception)
                        {
                            // Any failure during lookup, writing or launching ends up here, with a
                            // reminder to close open folders.
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                // This outer handler catches errors from the permission check itself and from
                // anything not caught inside.
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
