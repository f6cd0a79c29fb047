/*
 * Drives the payment-fee exemption part of the admission form. A user can switch it on, attach a
 * document under 5 MB, register a new exemption through the remote service, open the stored
 * document from a temp file, or edit an exemption record that was recovered earlier. State is
 * shared across handlers: xArchivoExoPago holds the attached bytes, objExoDerPagoTramiteTemporal
 * holds a clone of the record just registered, and objExoDerPagoTramiteRecuperado holds a record
 * picked with F12 or saved by an edit; viewing and saving check the temporary record before the
 * recovered one. Small helpers set which buttons and fields are enabled for the new, read-only,
 * recovered and edit states. The same region also covers receipt balances for the "M006" CCM
 * option, a representative label driven by age and disability, and a date-range block check.
 */
namespace Torbeto.Sim.Interfaz.Comun {
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Interfaz.Inm;
    using Microsoft.Office.Interop.Word;

    public partial class FrmExpedienteAdmisionInmR2 : Form {
        #region "Exoneracion Derecho de Pago"
        /// <summary>
        /// Builds an exemption record from the form controls and the current attachment, registers
        /// it remotely, and stores the returned id on it. It then keeps a clone as the temporary
        /// record that view and save use later. For tramite types 62 and 58 it also registers a
        /// separate Exoneracion entry; any other type registers only the exemption record.
        /// </summary>
        private void RegistrarExoneracionDerechoPago(string sNumeroTramite, Guid uIdPersona, int nTipoTramite)
        {
            objExoDerPagoTramite = new ExoPagTramVulner();
            objExoDerPagoTramite.uIdPersona = uIdPersona;
            objExoDerPagoTramite.sNumeroTramite = sNumeroTramite;
            // The document type comes from the combo's displayed text here, while the edit path in
            // btnGrabarExoPago_Click reads SelectedValue instead.
            objExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.Text;
            objExoDerPagoTramite.sMotivo = cboMotivoExoneracion.Text;
            objExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;
            objExoDerPagoTramite.bActivo = true;
            // Here the document date keeps the full current time; the edit path stores only the
            // date part.
            objExoDerPagoTramite.dFechaDoc = DateTime.Now;
            objExoDerPagoTramite.sObservaciones = txtComentarioExoneracion.Text;
            objExoDerPagoTramite.dFechaHoraAud = DateTime.Now;
            // This is null when nothing is attached, or when the size check or a failed read
            // cleared the attachment.
            objExoDerPagoTramite.archivoData = xArchivoExoPago;
            objExoDerPagoTramite.archivoNombre = txtNombreInformeExo.Text;
            objExoDerPagoTramite.usoMultiple = chbUsoMultiple.Checked;

            // The id is assigned before cloning, so the temporary copy carries the id that the
            // server returned.
            objExoDerPagoTramite.nIdExoPagTramVuln = Globales.ServicioRemoto.ExoPagTramVulnerRegistrar(objExoDerPagoTramite);

            objExoDerPagoTramiteTemporal = null;

            // The clone is taken after registration, so later edits to objExoDerPagoTramite do not
            // reach the record that view and save read.
            objExoDerPagoTramiteTemporal = objExoDerPagoTramite.Clonar();

            // The constructor gets the type-62 values, but both branches below set payment type,
            // motive and amount again. For type 58, for example, the entry ends up with "5510" and
            // 117.6. Its date is the same audit timestamp as the exemption record.
            var Exoernacion = new Exoneracion(sNumeroTramite, "1872", 53, Convert.ToDecimal(49.9), 2, objExoDerPagoTramite.dFechaHoraAud, "SITUACIÓN DE VULNERABILIDAD", true);            
            if (nTipoTramite == 62)
            {
                Exoernacion.IdTipoPago = "1872";
                Exoernacion.IdMotivoExoneracion = 53;
                Exoernacion.Monto = Convert.ToDecimal(49.9);
                Globales.ServicioRemoto.ExoneracionRegistrar(Exoernacion);
            }
            else if (nTipoTramite == 58) {
                Exoernacion.IdTipoPago = "5510";
                Exoernacion.IdMotivoExoneracion = 53;
                Exoernacion.Monto = Convert.ToDecimal(117.6);
                Globales.ServicioRemoto.ExoneracionRegistrar(Exoernacion);
            }
        }        
        /// <summary>
        /// When the box is checked, the user needs the REG_TRAM_INM_VULNERABLES permission. If the
        /// check fails, the handler unchecks the box. That raises this event again with Checked
        /// false, and the nested call runs the disabling path before the outer call returns.
        /// </summary>
        private void ctlExonerarDerechoPago_CheckedChanged(object sender, EventArgs e)
        {
            if (ctlExonerarDerechoPago.Checked == true 
                && !Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRAM_INM_VULNERABLES", false, true))
            {
                MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlExonerarDerechoPago.Checked = false;
                return;
            }
            // The receipt verification text is cleared on every toggle that passes the permission
            // check, whichever way the box goes.
            ctlVeriRecibo.Text = "";
            HabilitarControlExoneracionDerechoPago(ctlExonerarDerechoPago.Checked);

            // Turning the box on puts the section in its "new" state: only attaching is allowed,
            // and the detail fields stay locked until a file is read. Earlier entries and the
            // attachment are then cleared.
            if (ctlExonerarDerechoPago.Checked == true)
            {
                btnAdjuntarExoPago.Enabled = true;
                txtNombreInformeExo.Enabled = false;
                chbUsoMultiple.Enabled = false;
                btnVerInformeExoPago.Enabled = false;
                btnModificarExoPago.Enabled = false;
                btnGrabarExoPago.Enabled = false;
                DetalleControlesExoneracionPago(false);
                LimpiarExoneracionDerechoPago();
                // With a vulnerable request loaded, only the vulnerable group is shown, and the
                // plain exemption group and the payment group are both hidden.
                if (solicitudVulnerable != null)
                {
                    grupoVulneExoneracionPago.Visible = true;
                    grupoExoneracionPago.Visible = false;
                    grupoPago.Visible = false;
                }
                else
                {
                    grupoVulneExoneracionPago.Visible = false;
                }
                
            }
            // This line runs on every path, including a denied permission, because the nested
            // unchecked event reaches it.
            controlrequisitos = true;
        }
        private void ctlExonerarDerechoPago_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the flag in lExonerarDerechoPago, then sets visibility. With a vulnerable
        /// request, only the vulnerable group follows the flag. Without one, the payment and
        /// exemption groups are shown as opposites: true hides grupoPago and shows
        /// grupoExoneracionPago.
        /// </summary>
        private void HabilitarControlExoneracionDerechoPago(bool lHabilitar)
        {
            lExonerarDerechoPago = lHabilitar;

            if (solicitudVulnerable != null)
            {
                grupoVulneExoneracionPago.Visible = lExonerarDerechoPago;
            }
            else
            {
                grupoPago.Visible = !lExonerarDerechoPago;
                grupoExoneracionPago.Visible = lExonerarDerechoPago;
            }
        }

        private void btnAdjuntarInformeExo_Click(object sender, EventArgs e)
        {
            // This stays true except for four tramite types. For those types the dialog is limited
            // to PDF files and the receipt verification is not cleared on attach. The filter is
            // set on the shared dialog and is not reset here, so it remains for later opens.
            bool bandModalBuscarDocumento = true;
            if ((int)ctlTipoTramite.Tag == (int)Tipo_Tram_Inm.RRE_CCM_INDEFINIDO_P_NAC
                || (int)ctlTipoTramite.Tag == (int)Tipo_Tram_Inm.RRE_CCM_INDEFINIDO_P_ANIO
                || (int)ctlTipoTramite.Tag == (int)Tipo_Tram_Inm.RRE_RC_TEMPO_P_YM
                || (int)ctlTipoTramite.Tag == (int)Tipo_Tram_Inm.RRE_RC_TEMPORAL_BIO_P)
            {
                openFileDialog.Filter = "Pdf Files|*.pdf";
                bandModalBuscarDocumento = false;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The comparison below uses >=, so a file of exactly 5,000,000 bytes is already
                // rejected, while 4,999,999 bytes is accepted.
                const int MAX_LENGTH_FILE = 5000000; // 5 MegaBytes = 5 * 1000 * 1000
                
                // The path and the displayed name are set before reading, so the catch block and
                // the size check must clear them again.
                sFilePathExoDerPago = openFileDialog.FileName;

                txtNombreInformeExo.Text = Path.GetFileName(sFilePathExoDerPago);
                try
                {
                    // The whole file is loaded into memory. These bytes are what registration and
                    // save send as archivoData.
                    xArchivoExoPago = File.ReadAllBytes(sFilePathExoDerPago);

                    if (xArchivoExoPago.Length >= MAX_LENGTH_FILE)
                    {
                        MessageBox.Show(" Solo se permite adjuntar archivos de 5 MB como máximo.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The name and the bytes are cleared. ValidarExoneracionPago tests the name,
                        // not the bytes, to decide whether a document is attached.
                        txtNombreInformeExo.Text = "";
                        xArchivoExoPago = null;
                        return;
                    }
                    else
                    {
                        if (bandModalBuscarDocumento)
                        {
                            ctlVeriRecibo.Text = "";
                        }

                        // Marks both cached records as having a replaced file. The save handler
                        // resets the flag on the copy it keeps after a successful modification.
                        if (objExoDerPagoTramiteTemporal != null)
                        {
                            objExoDerPagoTramiteTemporal.archivoDataModificado = true;
                        }
                        if (objExoDerPagoTramiteRecuperado != null)
                        {
                            objExoDerPagoTramiteRecuperado.archivoDataModificado = true;
                        }

                        // Moves the section into its edit state: details enabled, multiple use
                        // unchecked but editable, view and modify off, and save on.
                        btnAdjuntarExoPago.Enabled = true;
                        txtNombreInformeExo.Enabled = false;
                        chbUsoMultiple.Enabled = true;
                        chbUsoMultiple.Checked = false;
                        btnVerInformeExoPago.Enabled = false;
                        grupoDetalleExoPago.Enabled = true;
                        btnModificarExoPago.Enabled = false;
                        btnGrabarExoPago.Enabled = true;
                        DetalleControlesExoneracionPago(true);

                        // When the exemption toggle is visible, save is turned off again, which
                        // overrides the line above.
                        if (this.ctlExonerarDerechoPago.Visible)
                        {
                            btnGrabarExoPago.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The form's file state is reset after a failed read, so no half-read file
                    // stays attached.
                    xArchivoExoPago = null;
                    sFilePathExoDerPago = "";
                    txtNombreInformeExo.Text = "";
                    MessageBox.Show("No es posible leer el archivo '" + openFileDialog.FileName + "'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }                
            }
        }
        
        /// <summary>
        /// Opens the stored document for the temporary record, or else for the recovered one; if
        /// neither exists, nothing happens. A missing tramite number is filled from lblNumTram when
        /// that label is not empty, and the value is written back into the cached record.
        /// </summary>
        private void btnVerInformeExoPago_Click(object sender, EventArgs e)
        {
            string sNumeroTramite, uIdPersona;
            if (objExoDerPagoTramiteTemporal != null)
            {
                if (objExoDerPagoTramiteTemporal.sNumeroTramite == null && lblNumTram.Text != "")
                {
                    objExoDerPagoTramiteTemporal.sNumeroTramite = lblNumTram.Text;
                }

                sNumeroTramite = objExoDerPagoTramiteTemporal.sNumeroTramite;
                uIdPersona = objExoDerPagoTramiteTemporal.uIdPersona.ToString();

                VerArchivoExoDerechoPago(sNumeroTramite, uIdPersona);
            }
            else if (objExoDerPagoTramiteRecuperado != null)
            {
                if (objExoDerPagoTramiteRecuperado.sNumeroTramite == null && lblNumTram.Text != "")
                {
                    objExoDerPagoTramiteRecuperado.sNumeroTramite = lblNumTram.Text;
                }

                sNumeroTramite = objExoDerPagoTramiteRecuperado.sNumeroTramite;
                uIdPersona = objExoDerPagoTramiteRecuperado.uIdPersona.ToString();

                VerArchivoExoDerechoPago(sNumeroTramite, uIdPersona);
            }
        }

        /// <summary>
        /// Downloads the stored document for the tramite and person, then writes it to the temp
        /// folder as INFORME_EXOPAGO_&lt;tramite&gt;_&lt;ddMMyyHHmmssfff&gt;.pdf and opens it with
        /// the default program. The millisecond timestamp gives each view its own file name, and
        /// the file is not deleted here.
        /// </summary>
        private void VerArchivoExoDerechoPago(string sNumeroTramite, string uIdPersona)
        {
            var sFileTempDir = Path.GetTempPath();
            var sTempFilename = ("INFORME_EXOPAGO_" + sNumeroTramite + "_" + string.Format("{0:ddMMyyHHmmssfff}", DateTime.Now) + ".pdf");
            string sFilePathDownload = Path.Combine(sFileTempDir, sTempFilename);

            byte[] xArchivoDownload = Globales.ServicioRemoto.ObtenerArchivoDocExoPago(sNumeroTramite, uIdPersona);

            if (xArchivoDownload != null)
            {
                // This flag is set only by the F12 selection in cboNumeroDocExoneracion_KeyDown.
                // In that case the downloaded bytes are also kept in
                // xArchivoExoPagoUsoCCMAprobados.
                if (controlUsoCCMAprobados == true)
                {
                    xArchivoExoPagoUsoCCMAprobados = xArchivoDownload;
                }
                File.WriteAllBytes(sFilePathDownload, xArchivoDownload);
                Funciones.OpenFileDefaultProgram(sFilePathDownload);
            }
            else
            {
                MessageBox.Show("No es posible visualizar el archivo '" + openFileDialog.FileName + "'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves edits to a recovered exemption. It loads the tramite, checks the
        /// EDITAR_EXO_PAG_TRAM_VULN permission, and then requires state "P". Permission is checked
        /// before state here, whereas btnModificarExoPago_Click checks state first. Any exception
        /// raised in the block is reported as "Error," followed by its message.
        /// </summary>
        private void btnGrabarExoPago_Click(object sender, EventArgs e)
        {
            try
            {
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXO_PAG_TRAM_VULN", false, true))
                {
                    if (tramite.EstadoActual != "P")
                    {
                        MessageBox.Show("Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede guardar Exoneración Derecho de Pago.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Without a recovered record the block is skipped, so nothing is saved and no
                    // message appears.
                    if (objExoDerPagoTramiteRecuperado != null)
                    {
                        var sTempDir = Path.GetTempPath();
                        string sTempNumeroTramite = "";
                        string sTempUidPersona = "";
                        
                        ExoPagTramVulner oExoDerPagoTramite = new ExoPagTramVulner();
                        // The clone carries the new values, while objExoDerPagoTramiteRecuperado
                        // is passed unchanged as the old values to ExoPagTramVulnerModificar.
                        oExoDerPagoTramite = objExoDerPagoTramiteRecuperado.Clonar();
                        // Calling ToString on a null SelectedValue throws, and the outer catch
                        // reports that exception.
                        oExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.SelectedValue.ToString();

                        oExoDerPagoTramite.sMotivo = cboMotivoExoneracion.Text;
                        oExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;
                        oExoDerPagoTramite.dFechaDoc = DateTime.Now.Date;
                        oExoDerPagoTramite.sObservaciones = txtComentarioExoneracion.Text;
                        oExoDerPagoTramite.dFechaHoraAud = DateTime.Now;
                        oExoDerPagoTramite.archivoNombre = txtNombreInformeExo.Text;
                        oExoDerPagoTramite.usoMultiple = chbUsoMultiple.Checked;

                        // The tramite number and person used for the download come from the
                        // temporary record if one exists. Otherwise they come from the recovered
                        // record, which is always non-null inside this block.
                        if (objExoDerPagoTramiteTemporal != null)
                        {
                            if (objExoDerPagoTramiteTemporal.sNumeroTramite == null && lblNumTram.Text != "")
                            {
                                objExoDerPagoTramiteTemporal.sNumeroTramite = lblNumTram.Text;
                                oExoDerPagoTramite.sNumeroTramite = lblNumTram.Text;
                            }
                            sTempNumeroTramite = objExoDerPagoTramiteTemporal.sNumeroTramite;
                            sTempUidPersona = objExoDerPagoTramiteTemporal.uIdPersona.ToString();
                        }
                        else if (objExoDerPagoTramiteRecuperado != null)
                        {
                            if (objExoDerPagoTramiteRecuperado.sNumeroTramite == null && lblNumTram.Text != "")
                            {
                                objExoDerPagoTramiteRecuperado.sNumeroTramite = lblNumTram.Text;
                                oExoDerPagoTramite.sNumeroTramite = lblNumTram.Text;
                            }
                            sTempNumeroTramite = objExoDerPagoTramiteRecuperado.sNumeroTramite;
                            sTempUidPersona = objExoDerPagoTramiteRecuperado.uIdPersona.ToString();
                        }
                        // The document currently stored is downloaded first, because it becomes
                        // the file content whenever no new file was attached.
                        var sTempFilename = ("INFORME_EXOPAGO_" + sTempNumeroTramite + "_" + string.Format("{0:ddMMyyHHmmssfff}", DateTime.Now) + ".pdf");
                        string sFilePathDownload = Path.Combine(sTempDir, sTempFilename);
                        byte[] xArchivoDownload = Globales.ServicioRemoto.ObtenerArchivoDocExoPago(sTempNumeroTramite, sTempUidPersona);

                        if (xArchivoDownload != null)
                        {
                            File.WriteAllBytes(sFilePathDownload, xArchivoDownload);
                        }
                        else
                        {
                            MessageBox.Show("No es posible visualizar el archivo '" + openFileDialog.FileName + "'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // A newly attached file takes precedence. Otherwise the downloaded bytes
                        // are sent back, so the stored document carries over into the
                        // modification. If the download returned null and nothing was attached,
                        // archivoData is null.
                        if(xArchivoExoPago != null)
                        {
                            oExoDerPagoTramite.archivoData = xArchivoExoPago;
                        }
                        else
                        {
                            oExoDerPagoTramite.archivoData = xArchivoDownload;
                        }                        
                        Globales.ServicioRemoto.ExoPagTramVulnerModificar(objExoDerPagoTramiteRecuperado, oExoDerPagoTramite);
                        objExoDerPagoTramiteRecuperado = null;
                        // The recovered record is replaced by a copy of what was just stored, with
                        // the file flag cleared. A later edit therefore sends these values as its
                        // old values.
                        objExoDerPagoTramiteRecuperado = oExoDerPagoTramite.Clonar();
                        objExoDerPagoTramiteRecuperado.archivoDataModificado = false;
                        // Returns to the same read-only recovered state that
                        // RegistroRecuperadoExoneracionPago sets.
                        btnAdjuntarExoPago.Enabled = false;
                        txtNombreInformeExo.Enabled = false;
                        chbUsoMultiple.Enabled = false;
                        btnVerInformeExoPago.Enabled = true;
                        btnModificarExoPago.Enabled = true;
                        btnGrabarExoPago.Enabled = false;
                        DetalleControlesExoneracionPago(false);
                        MessageBox.Show("Modificación Realizada correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else {
                    MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error," + ex.Message.ToString(), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requires state "P" before the permission check. It then enables the same edit state as a
        /// successful attach, except that the multiple-use checkbox keeps its value.
        /// </summary>
        private void btnModificarExoPago_Click(object sender, EventArgs e)
        {
            TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
            if (tramite.EstadoActual !="P")
            {
                MessageBox.Show("Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede modificar Exoneración Derecho de Pago.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXO_PAG_TRAM_VULN", false, true))
            {
                btnAdjuntarExoPago.Enabled = true;
                txtNombreInformeExo.Enabled = false;
                chbUsoMultiple.Enabled = true;
                btnVerInformeExoPago.Enabled = false;
                grupoDetalleExoPago.Enabled = true;
                btnModificarExoPago.Enabled = false;
                btnGrabarExoPago.Enabled = true;
                DetalleControlesExoneracionPago(true);
            }
            else
            {
                MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Acción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Read-only state: only viewing the document is possible.
        /// RegistroRecuperadoExoneracionPago is the same except that it also enables modify.
        /// </summary>
        public void LecturaExoneracionDerechoPago()
        {
            btnAdjuntarExoPago.Enabled = false;
            txtNombreInformeExo.Enabled = false;
            chbUsoMultiple.Enabled = false; 
            btnVerInformeExoPago.Enabled = true;
            btnModificarExoPago.Enabled = false;
            btnGrabarExoPago.Enabled = false;
            DetalleControlesExoneracionPago(false);
        }

        /// <summary>
        /// Clears the entered fields, the attachment bytes and path, and the record being built.
        /// The type and motive combos are left as they are, and so are the temporary and recovered
        /// records.
        /// </summary>
        public void LimpiarExoneracionDerechoPago()
        {
            chbUsoMultiple.Checked = false;
            cboNumeroDocExoneracion.Text = "";
            txtComentarioExoneracion.Text = "";
            txtNombreInformeExo.Text = "";
            sFilePathExoDerPago = "";
            xArchivoExoPago = null;
            objExoDerPagoTramite = null;
        }

        public void RegistroRecuperadoExoneracionPago()
        {
            btnAdjuntarExoPago.Enabled = false;
            txtNombreInformeExo.Enabled = false;
            chbUsoMultiple.Enabled = false;
            btnVerInformeExoPago.Enabled = true;
            btnModificarExoPago.Enabled = true;
            btnGrabarExoPago.Enabled = false;
            DetalleControlesExoneracionPago(false);
        }

        /// <summary>
        /// Toggles only the four detail inputs. Callers handle the attachment name, the
        /// multiple-use checkbox and the buttons themselves.
        /// </summary>
        public void DetalleControlesExoneracionPago(bool lHabilitar)
        {
            cboTipoDocExoneracion.Enabled = lHabilitar;
            cboNumeroDocExoneracion.Enabled = lHabilitar;
            cboMotivoExoneracion.Enabled = lHabilitar;
            txtComentarioExoneracion.Enabled = lHabilitar;
        }

        /// <summary>
        /// Without a vulnerable request, an attached document name and a document number are
        /// required. With one, only a comment in txtComentariosVuln is required. The attachment
        /// test looks at the name text, never at xArchivoExoPago. The first failing check shows its
        /// message and returns false.
        /// </summary>
        public bool ValidarExoneracionPago()
        {
            if (this.solicitudVulnerable == null)
            {
                if (txtNombreInformeExo.Text.Trim() == "")
                {
                    MessageBox.Show("Debe adjuntar el Documento de Exoneración Derecho de Pago.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboNumeroDocExoneracion.Focus();
                    return false;
                }
                if (cboNumeroDocExoneracion.Text.Trim() == "")
                {
                    MessageBox.Show("Debe colocar el n�mero de Documento de Exoneración Derecho de Pago.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboNumeroDocExoneracion.Focus();
                    return false;
                }
                if (txtNombreInformeExo.Text.Trim() == "")
                {
                    MessageBox.Show("Debe adjuntar el Documento de Exoneración Derecho de Pago.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtNombreInformeExo.Focus();
                    return false;
                }
            }
            else
            {
                if (this.txtComentariosVuln.Text.Trim() == "")
                {
                    MessageBox.Show("Debe colocar un comentario.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboNumeroDocExoneracion.Focus();
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Copies a stored record into the controls; it does not touch xArchivoExoPago. sTipoDoc is
        /// applied first as the combo's text and then as its SelectedValue.
        /// </summary>
        public void MostrarDatosExoneracionDerPago(ExoPagTramVulner obj)
        {
            txtNombreInformeExo.Text = obj.archivoNombre;
            cboTipoDocExoneracion.Text = obj.sTipoDoc;
            cboTipoDocExoneracion.SelectedValue = obj.sTipoDoc;
            cboMotivoExoneracion.Text = obj.sMotivo;
            cboNumeroDocExoneracion.Text = obj.sNumDoc;
            txtComentarioExoneracion.Text = obj.sObservaciones;
            chbUsoMultiple.Checked = obj.usoMultiple;
        }

        /// <summary>
        /// F12 works only for the RRE_TEMP_VISA_9A tramite type and only when a passport is
        /// present. It lists the person's tramites that have exemption documents. Choosing one
        /// links it: the tramite number goes into the combo's Tag, the exemption number into its
        /// text, and the combo is locked.
        /// </summary>
        private void cboNumeroDocExoneracion_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)ctlTipoTramite.Tag == (int)Tipo_Tram_Inm.RRE_TEMP_VISA_9A && e.KeyCode == Keys.F12)
            {
                //Persona
                if (cmdPasaporte.Text.ToString() == "")
                {
                    MessageBox.Show("Asignar un Ciudadano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ListTramiteRecuperado = new List<TramiteInm>(Globales.ServicioRemoto.ListarExoPagTramVulner(v_idPersona));
                    FrmLista<TramiteInm> frm = new FrmLista<TramiteInm>(
                        ListTramiteRecuperado,
                        "Lista de Trámites con Documento de Exoneración"
                    );
                    frm.BrowseColumns.Add(new BrowseColumnClass("NumeroTramite", "Trámite", 100, 0));
                    frm.BrowseColumns.Add(new BrowseColumnClass("TipoTramite", "Tipo de Trámite", 200, 0));
                    frm.BrowseColumns.Add(new BrowseColumnClass("NumeroExo", "Número", 200, 0));
                    frm.BrowseColumns.Add(new BrowseColumnClass("FechaExo", "Fecha", 100, 0));
                    frm.BrowseColumns.Add(new BrowseColumnClass("sArchivoNombre", "Archivo", 100, 0));

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        cboNumeroDocExoneracion.Tag = frm.Result.NumeroTramite;
                        cboNumeroDocExoneracion.Text = frm.Result.NumeroExo;
                        cboNumeroDocExoneracion.Enabled = false;
                        // The attachment name shown comes from NroDocSalida of the chosen entry,
                        // and no file bytes are loaded here.
                        txtNombreInformeExo.Text = frm.Result.NroDocSalida;

                        // The recovered record starts with only the tramite number and person id;
                        // every other field keeps its default until a save fills it from the form.
                        objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                        objExoDerPagoTramiteRecuperado.sNumeroTramite = frm.Result.NumeroTramite;
                        objExoDerPagoTramiteRecuperado.uIdPersona = v_idPersona;

                        // Makes VerArchivoExoDerechoPago also keep the downloaded bytes in
                        // xArchivoExoPagoUsoCCMAprobados.
                        controlUsoCCMAprobados = true;

                        // The list form is disposed only when the user confirms with OK.
                        frm.Dispose();
                        btnVerInformeExoPago.Enabled = true;

                        VerArchivoExoDerechoPago(objExoDerPagoTramiteRecuperado.sNumeroTramite, v_idPersona.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Returns whatever ExistePaisAcuerdoMSur reports for the person's nationality country.
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {
            bool bTieneChequeo = false;

            bool bExisteREL = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);
            if (bExisteREL)
            {
                bTieneChequeo = true;
            }
            return bTieneChequeo;
        }
        /// <summary>
        /// An empty age counts as 0. The label changes only for ages under 18, and 0 falls in that
        /// range. For a 20-year-old the label is not touched in either direction.
        /// </summary>
        private void chkDiscapacitado_Click(object sender, EventArgs e)
        {
            int edad;
            if(txtEdad.Text == "")
            {
                edad = 0;
            }
            else
            {
                edad = Convert.ToInt32(txtEdad.Text);
            }
            if (chkDiscapacitado.Checked)
            {
                if (edad < 18 || edad ==0)
                {
                    grupoGarRep.Text = "Representante - Obligatorio";
                }
            }
            if (!chkDiscapacitado.Checked)
            {
                if (edad < 18 || edad == 0)
                {
                    grupoGarRep.Text = "Representante - Opcional";
                }
            }
        }

        /// <summary>
        /// Opens the receipt list, then recalculates the amount still due. The amount due is the
        /// text after the first '/' in lblMensaje. With a message ending in "S/150" and receipts of
        /// 100 and 70, the result is -20, which is shown as "0" when "M006" is selected. If parsing
        /// or indexing fails, the amount field is left unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(ListMaestraRecibos.Count > 0)
            {
                FrmExpeAdmInmR2Recibos frmRecibos = new FrmExpeAdmInmR2Recibos(ListMaestraRecibos);
                frmRecibos.ShowDialog();

                // The count is checked again after the dialog closes; when the list is empty, the
                // full amount due is shown.
                if(ListMaestraRecibos.Count > 0)
                {
                    try
                    {
                        string[] palabras = lblMensaje.Text.ToString().Split('/');

                        decimal cobrar = Convert.ToDecimal(palabras[1]);
                        decimal totalRecibos = 0;
                        foreach (ListRecibos registro in ListMaestraRecibos)
                        {
                            totalRecibos += Convert.ToDecimal(registro.monto);
                        }
                        // The clamp at zero applies only when "M006" is selected; otherwise the
                        // amount field is not updated on this path.
                        if (cboCCMTramites.SelectedValue.ToString() == "M006")
                        {
                            decimal totalcobrar = 0;
                            totalcobrar = cobrar - totalRecibos;
                            if(totalcobrar < 0)
                            {
                                ctlMontoRecibo.Text = "0";
                            }
                            else
                            {
                                ctlMontoRecibo.Text = Convert.ToString(cobrar - totalRecibos);
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        string[] palabras = lblMensaje.Text.ToString().Split('/');

                        decimal cobrar = Convert.ToDecimal(palabras[1]);
                        ctlMontoRecibo.Text = Convert.ToString(cobrar);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                MessageBox.Show("No Existe Recibos Almacenados para mostrar.");
            }
        }
        /// <summary>
        /// Replaces the shared receipt list. button1_Click and cboCCMTramites_SelectedIndexChanged
        /// both read this list later.
        /// </summary>
        public void Recepcion_lista(List<ListRecibos> ListRecep)
        {
            ListMaestraRecibos = ListRecep;
        }

        /// <summary>
        /// Choosing "M006" shows the receipt button, relabels the amount as "Saldo", clears the
        /// receipt fields and asks ValidacionExpe about the person's stay. The message selects one
        /// of three outcomes: the exact zero-stay text, any other non-empty text, or an empty text.
        /// A changed SelectedIndex re-enters this handler for the new item.
        /// </summary>
        private void cboCCMTramites_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCCMTramites.SelectedValue.ToString() == "M006")
            {
                button1.Visible = true;

                ctlMontoRecibo.Text = "";
                label30.Text = "            Saldo :            ";
                ctlNumRecibo.Clear();
                ctlVeriRecibo.Clear();
                ctlMontoRecibo.Focus();

                // This instance is replaced at once by the service result.
                ValidacionExpediente EXCM = new ValidacionExpediente();
                // ValidacionExpe gets the person id as a string and "1".
                EXCM = Globales.ServicioRemoto.ValidacionExpe(m_persona.IdPersona.ToString(), "1");

                try
                {

                    // This is an exact comparison, so any difference in spacing or amount moves on
                    // to the next branch.
                    if (EXCM.Mensaje == "Exceso de Permanencia:0 días  S/0.00")
                    {
                        cboCCMTramites.SelectedIndex = 0;
                        cboCCMTramites.Visible = false;
                        lblNombreTramite2.Visible = true;
                        rbtnPOS.Visible = true;
                    }
                    else if(EXCM.Mensaje != "")
                    {
                        // The message shown here also feeds the '/' parsing of the amount due
                        // below and in button1_Click.
                        lblMensaje.Text = EXCM.Mensaje.ToString();
                        cboCCMTramites.SelectedIndex = 1;
                        lblMensaje.Visible = true;
                        rbtnPOS.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show("La persona tiene fecha vencimiento vigente.");
                        cboCCMTramites.SelectedIndex = 0;
                        cmdAsociar.Select();
                        cboCCMTramites.Visible = false;
                        lblNombreTramite2.Visible = true;
                        rbtnPOS.Visible = false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("No cuenta con tiempo de Permanecia vencida.");
                    cboCCMTramites.SelectedIndex = 0;
                    button1.Visible = false;
                    lblMensaje.Visible = false;
                    this.cargarPagos();
                    return;
                }

                // The amount is derived the same way as in button1_Click but without the zero
                // clamp: due 150 minus receipts 170 shows "-20".
                if (ListMaestraRecibos.Count > 0)
                {
                    try
                    {
                        string[] palabras = lblMensaje.Text.ToString().Split('/');

                        decimal cobrar = Convert.ToDecimal(palabras[1]);
                        decimal totalRecibos = 0;
                        foreach (ListRecibos registro in ListMaestraRecibos)
                        {
                            totalRecibos += Convert.ToDecimal(registro.monto);
                        }
                        ctlMontoRecibo.Text = Convert.ToString(cobrar - totalRecibos);

                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    try
                    {
                        string[] palabras = lblMensaje.Text.ToString().Split('/');

                        decimal cobrar = Convert.ToDecimal(palabras[1]);
                        ctlMontoRecibo.Text = Convert.ToString(cobrar);
                    }
                    catch (Exception)
                    {
                    }
                }

                // Sends the user to the tramite number field if it is still empty.
                if (lblNumTram.Text.Trim() == "")
                {
                    lblNumTram.Focus();
                }
                return;
            }
            else
            {
                // For any other option, the receipt controls are hidden and the payments reloaded,
                // and the label reverts to "Monto". The number and verification code of the first
                // CCM receipt are copied when that list is not empty.
                button1.Visible = false;
                lblMensaje.Visible = false;
                cargarPagos();

                label30.Text = "            Monto :            ";
                if (ListMaestRecTramitCCM.Count > 0)
                {
                    ctlNumRecibo.Text = ListMaestRecTramitCCM[0].NumRecibo.ToString();
                    ctlVeriRecibo.Text = ListMaestRecTramitCCM[0].VeriRecibo.ToString();
                }
                rbtnPOS.Visible = true;
            }
        }

        /// <summary>
        /// Reads start and end dates from two parameters whose names end with the configured
        /// dependency. It returns true when the given date falls in the range, bounds included. The
        /// end is compared by date only, so any time on the last day still counts as inside.
        /// </summary>
        private bool BloqueoTramiteDependencia(DateTime dFecha) {
            bool ExisteFlag = false;
            DateTime dateFecha = dFecha;
            DateTime dateBloqueoIni = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_BLOQUEO_INI_PRR_" + Globales.DependenciaConfigurada));
            DateTime dateBloqueoFin = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_BLOQUEO_FIN_PRR_" + Globales.DependenciaConfigurada));
            if (dateFecha.Date >= dateBloqueoIni && dateFecha.Date <= dateBloqueoFin.Date) {
                ExisteFlag = true;
            }
            return ExisteFlag;
        }
        #endregion
    }
}
