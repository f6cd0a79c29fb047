/*
 * Lets the user view or print the notification cedula for an appeal resolution, and handles
 * smaller form events: closing, key filtering, an F4 reset, the late-filing checkbox and the
 * "fundado" result choice. The cedula button checks a permission first. It then either writes
 * stored document bytes to a temp file and opens it, or builds a Crystal report preview from data
 * returned by the remote service. The handlers share form state such as recurso_reconsideracion,
 * id_tipo_apelacion, var_tramite and estado_Temporal. Those fields must already be loaded for the
 * tramite before these handlers run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.CrystalReports.Engine;

using System.IO;

using System.Diagnostics;
using System.Drawing;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {

        /// <summary>
        /// Opens the cedula for the current appeal. Stored bytes in Imagen_Cedula_Resolucion are
        /// opened from a temp file; without them, a notification report is generated from the
        /// projected resolution.
        /// </summary>
        private void btnCedulaResolucion_Click(object sender, EventArgs e)
        {
            // Any exception not caught by the inner handler, including failures in the permission
            // check or service calls, ends here with a single "document in use" message.
            try
            {

                // The permission key is built from the procedure type description, so each
                // procedure type has its own view-resolution permission.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_" + stipoTramiteDesc + "_V_RESOLU", false, true))
                {

                    byte[] DocLectura = Imagen_Cedula_Resolucion;
                    // A non-null byte array means a cedula document already exists and is opened
                    // as-is, without regenerating it.
                    if (Imagen_Cedula_Resolucion != null)
                    {
                        string ruta;
                        string rutaTempPath;
                        try
                        {
                            rutaTempPath = "";
                            rutaTempPath = Path.GetDirectoryName(Application.ExecutablePath);

                            string dir_temp;
                            dir_temp = System.IO.Path.GetTempPath();
                            rutaTempPath = dir_temp + "\\PDFCR" + var_tramite.NumeroTramite + ".docx";

                            // The stored document record decides the file name and extension. A
                            // non-empty IdDocOficial gives PDFCR<number>.pdf, an empty one gives
                            // PDFCR<number>.docx, and null gives PDFR<number>.docx. For example,
                            // tramite 123 with IdDocOficial "A1" is written as PDFCR123.pdf in the
                            // temp folder.
                            DocumentoRecurso doc = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaResol(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
                            if (doc.IdDocOficial != null)
                            {
                                if (doc.IdDocOficial != "")
                                {
                                    rutaTempPath = dir_temp + "\\PDFCR" + var_tramite.NumeroTramite + ".pdf";
                                }
                                else
                                {
                                    rutaTempPath = dir_temp + "\\PDFCR" + var_tramite.NumeroTramite + ".docx";
                                }
                            }
                            else
                            {

                                rutaTempPath = dir_temp + "\\PDFR" + var_tramite.NumeroTramite + ".docx";

                            }

                            



                            // When the temp file already exists, it is deleted first; then it is
                            // written again and opened.
                            if (File.Exists(rutaTempPath))
                            {
                                // Deleting first means a file left by an earlier view of the same
                                // tramite is replaced. If that file is still open in another
                                // program, the delete throws and the catch below shows its
                                // message.
                                File.Delete(rutaTempPath);

                            }
                            {

                                ruta = rutaTempPath;
                                // FileMode.Create writes the whole byte array as a fresh file
                                // before it is launched, so the viewer never sees a partly old
                                // file.
                                var fs = new FileStream(ruta, FileMode.Create, FileAccess.Write);
                                fs.Write(DocLectura, 0, DocLectura.Length);
                                fs.Close();

                                System.Diagnostics.Process pro = new System.Diagnostics.Process();
                                pro.StartInfo.FileName = rutaTempPath;
                                // Starting a process with the document path as its file name opens
                                // the written file. Close only releases this Process object; it
                                // does not close the opened document.
                                pro.Start();
                                pro.Close();
                            }

                        }
                        catch (Exception)
                        {
                            // Any failure while reading the record, writing the file or launching
                            // it only shows this reminder.
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }


                    }
                    else
                    {

                        // With no stored cedula, the projected resolution is required. If it is
                        // null, the user is told to project it first.
                        DocumentoRecurso documento_resolucion_temporal = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
                        if (documento_resolucion_temporal != null)
                        {

                            string var_sexo_recurr="";
                            // Maps the resolution state to a result word by comparing it with four
                            // master parameters. A state matching none of them leaves the word
                            // empty, and the empty word is still passed to the service.
                            if (documento_resolucion_temporal.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SM_FUND_APEL"])
                            {
                                var_sexo_recurr = "FUNDADO";
                            }
                            else
                            {
                                if (documento_resolucion_temporal.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SM_INFD_APEL"])
                                {
                                    var_sexo_recurr = "INFUNDADO";
                                }
                                else
                                {
                                    if (documento_resolucion_temporal.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SM_IPRC_APEL"])
                                    {
                                        var_sexo_recurr = "IMPROCEDENTE";
                                    }
                                    else
                                    {
                                        if (documento_resolucion_temporal.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SM_DEST_APEL"])
                                        {
                                            var_sexo_recurr = "DESESTIMADO";
                                        }
                                    }
                                    
                                }
                            }

                        // The service returns the report texts as a dictionary. The keys cuerpo,
                        // usuario, gerencia, cabecera, fecha and sano are read below, so a missing
                        // key throws and reaches the outer catch.
                        Dictionary<String, Object> param = Globales.ServicioRemoto.NotificacionCedulaReconsideracionResolBase(var_tramite.NumeroTramite,
                                                                                    "X", dtpFechaRecepcion.Value,
                                                                                    Globales.UsuarioActual.IdOperador, "", var_sexo_recurr,
                                                                                    id_tipo_apelacion.ToString(), true,
                                                                                    documento_resolucion_temporal.EstadoActual.ToString(), DateTime.Now);



                        rptCedulaNotifRE reporte = new rptCedulaNotifRE();
                        // The message body joins the body, user and management texts, separated by
                        // blank lines.
                        string mensajeTexto = param["cuerpo"].ToString() + "\n\n" + param["usuario"].ToString()+ "\n\n" + param["gerencia"].ToString();


                        //creando codigo de barras
                        List<CodigoBarraRpt> lCodigoBarra = new List<CodigoBarraRpt>();
                        CodigoBarraRpt codigoBarra = new CodigoBarraRpt();
                        // A Code 39 barcode of the tramite number is rendered to an image and
                        // converted to bytes. It is the single row of the report's data source.
                        Barcode39 barCode = new Barcode39();
                        barCode.Code = var_tramite.NumeroTramite;
                        System.Drawing.Image img = barCode.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                        ImageConverter converter = new ImageConverter();
                        codigoBarra.CodigoBarra = (Byte[])converter.ConvertTo(img, typeof(Byte[]));
                        lCodigoBarra.Add(codigoBarra);
                        reporte.SetDataSource(lCodigoBarra);

                        // NumeroTramite is set twice. The value from txtNroTramite, assigned last,
                        // is the one the report uses.
                        reporte.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                        reporte.SetParameterValue("Cedula", param["cabecera"].ToString());
                        reporte.SetParameterValue("Fecha", param["fecha"].ToString());
                        reporte.SetParameterValue("Mensaje", mensajeTexto);
                        reporte.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                        // The year header is read once for its decade text and again for its name,
                        // both from the "sano" value returned by the service.
                        reporte.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(param["sano"].ToString()).Decenio);
                        reporte.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(param["sano"].ToString()).Nombre);

                        // MostrarDevice is set before the preview is shown, and the report is
                        // previewed with this form as owner.
                        ParametrosDevice pd = new ParametrosDevice();
                        pd.MostrarDevice = true;
                        Impresion.Preliminar(pd, reporte, this);

                        }
                        else
                        {
                        // Reached when there is neither a stored cedula nor a projected
                        // resolution.
                        MessageBox.Show("Debe proyectar la resolución antes de realizar esta acción.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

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
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


      

        private void ctlCalMigNueva_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Restricts the field to F, M, f and m (character codes 70, 77, 102 and 109) plus
        /// Backspace. Any other key is marked handled and discarded.
        /// </summary>
        private void txtsexo_impugnador_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 70 || e.KeyChar == 77 || e.KeyChar == 102 || e.KeyChar == 109 || e.KeyChar == Convert.ToChar(Keys.Back))

                e.Handled = false;

            else

                e.Handled = true;
        }



        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void FrmApelacion_KeyUp(object sender, KeyEventArgs e)
        {



        }

        private void FrmApelacion_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        /// <summary>
        /// F4 resets the form for entering a new tramite. It clears the number and subject, clears
        /// the person and appeal data, and unlocks the resolution, report, document and appeal-data
        /// sections. The number field is made editable again.
        /// </summary>
        private void FrmApelacion_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode == Keys.F4)
            {
                txtNroTramite.Enabled = true;
                txtNroTramite.Text = "";
                txtasunto.Text = "";
                txtNroTramite.BackColor = System.Drawing.Color.White;

                // bloqueando controles
                limpiar_datos_persona();
                limpiar_datos_recurso();
                mtd_bloquearResolucion(false);
                mtd_bloquearInforme(false);
                mtd_bloquearDocumentos(false);
                bloquear_datos_recurso(false);
                txtNroTramite.ReadOnly = false;

            }
        }

        private void FrmApelacion_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form receive key events before the focused control, so F4 works
            // from any field.
            this.KeyPreview = true;//habilita el form para que reconosca las teclas de control
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmApelacion_KeyDown);

        }

        /// <summary>
        /// Checking the box enables saving. It also runs the admission logic, but only while the
        /// box is enabled and a document to contest is loaded. Unchecking disables saving only
        /// while the box itself is enabled.
        /// </summary>
        private void chkPreExtemporaneo_CheckedChanged(object sender, EventArgs e)
        {

            if (chkPreExtemporaneo.Checked)
            {
                if (chkPreExtemporaneo.Enabled == true && chkPreExtemporaneo.Checked == true && documento_impugnar != null)
                {
                    si_admitir();
                }
                btnGrabar.Enabled = true;

            }
            else
            {
                if (chkPreExtemporaneo.Enabled == true && chkPreExtemporaneo.Checked == false)
                {


                    btnGrabar.Enabled = false;
                }
            }



        }





        private void rdb_Fundado_Click(object sender, EventArgs e)
        {




            // The selection dialog receives the current estado_Temporal, so it can show an earlier
            // choice.
            FrmApelacionTipo frm = new FrmApelacionTipo(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion, estado_Temporal);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Only the two known return values change estado_Temporal, each to the state
                // stored in its master parameter. Any other value leaves the previous state in
                // place.
                Resultado_Opcion_Apelacion = frm.ValorRetorno;

                if (Resultado_Opcion_Apelacion == "rdb_Fundado_Aprobacion")
                {
                    estado_Temporal = int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"].ToString());
                }
                else
                {
                    if (Resultado_Opcion_Apelacion == "rdb_fundado_Pronunciamiento")
                    {
                        estado_Temporal = int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"].ToString());
                    }
                }


                DocumentoRecurso documento_resolucion_apelacion = new DocumentoRecurso();
                // The change text is shown only when a resolution has already been projected for
                // this appeal. The desestimar controls are unlocked in either case.
                documento_resolucion_apelacion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);



                if (documento_resolucion_apelacion != null)
                {
                    lblCambioTexto.Text = frm.ValorCambioTexto;
                }
                
                mtd_bloquear_desestimar(false);
            }
            else
            {
                Resultado_Opcion_Apelacion = frm.ValorRetorno;

                // Cancelling with no selection unchecks the option and resets the state to 0. Any
                // cancel clears the change text.
                if (Resultado_Opcion_Apelacion == "SIN_SELECCION")
                {
                    rdb_Fundado.Checked = false;
                    estado_Temporal = 0;
                }

                lblCambioTexto.Text = "";
            }


        }

        /// <summary>
        /// Releases the designer components only when disposing from code, then defers to the base
        /// form for the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
