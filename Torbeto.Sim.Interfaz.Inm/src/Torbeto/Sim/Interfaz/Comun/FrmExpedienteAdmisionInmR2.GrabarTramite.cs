/*
 * Validates and saves a trámite record when the save button is clicked. The handler reads the type
 * from the numeric Tag of ctlTipoTramite and runs a long chain of type-specific checks, each of
 * which shows a message and returns early when it fails. After a permission check it loads
 * requirements, runs validar(), calls GrabarExpediente and reads the saved trámite back by the
 * number in lblNumTram. It then makes type-specific calls on Globales.ServicioRemoto to link
 * persons, representatives, exonerations, web appointments and requirements. On success it locks
 * the form, shows the generated number, prints where the type calls for it, and resets the Tag and
 * the receipt lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using System.Web.Services.Protocols;
using Core = Microsoft.VisualBasic;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;
using CrystalDecisions.Shared;


namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : System.Windows.Forms.Form
    {
        #region "Mantenimiento Tramites"
        /// <summary>
        /// Each check below ends the handler with return after its message, so checks run in source
        /// order and only the first failing one is reported. Nothing is written through
        /// GrabarExpediente until the permission check and validar() both pass.
        /// </summary>
        private void CmdGrabar_Click(object sender, EventArgs e)
        {
            // Both values default to empty and are filled inside a try with an empty catch, so a
            // failure reading either control leaves them empty instead of stopping the save. They
            // are captured here, before GrabarExpediente, and are used only in the Mercosur prompt
            // after saving.
            string movilidadMercosur = "";
            string datosTipoSolicitud = "";
            try
            {
                movilidadMercosur = ctlCalMigNueva.Text.Trim();
                datosTipoSolicitud = ctlCodCalmigNueva.Text.Trim();
            }
            catch
            {
            }
            // Tag 64 with exoneration checked requires beneficiary data. It also requires a legal
            // representative when the beneficiary is disabled or under 18. The block below repeats
            // the same rule for tags 58, 113 and 126 without the exoneration condition.
            if (Convert.ToInt32(ctlTipoTramite.Tag) == 64 && ctlExonerarDerechoPago.Checked == true)
            {
                int edad;
                edad = 0;
                // An empty age is treated as missing beneficiary data and blocks the save. A
                // non-empty value is converted with Convert.ToInt32 before the age test.
                if (txtEdad.Text == "")
                {
                    edad = 0;
                    MessageBox.Show("Ingrese datos del Beneficiario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    edad = Convert.ToInt32(txtEdad.Text);
                }
                // A representative counts as present only when both the document number and the
                // nationality label are non-empty. With chkDiscapacitado checked this is required
                // at any age; otherwise it is required only below 18. Example: age 17, not
                // disabled, blank document number is blocked; age 18 with the same data passes.
                if (chkDiscapacitado.Checked == true)
                {
                    if (ctlNumeroDocumentoRep.Text == "" || lblNacionalidad.Text == "")
                    {
                        MessageBox.Show("Debe ingresar un Representante Legal", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    if (edad < 18)
                    {
                        if (ctlNumeroDocumentoRep.Text == "" || lblNacionalidad.Text == "")
                        {
                            MessageBox.Show("Debe ingresar un Representante Legal", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }
            // Same beneficiary and representative rule as the tag 64 block above, applied here
            // whether or not exoneration is checked.
            if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 113 || Convert.ToInt32(ctlTipoTramite.Tag) == 126)
            {
                int edad;
                edad = 0;
                if (txtEdad.Text == "")
                {
                    edad = 0;
                    MessageBox.Show("Ingrese datos del Beneficiario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    edad = Convert.ToInt32(txtEdad.Text);
                }
                if (chkDiscapacitado.Checked == true)
                {
                    if (ctlNumeroDocumentoRep.Text == "" || lblNacionalidad.Text == "")
                    {
                        MessageBox.Show("Debe ingresar un Representante Legal", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    if (edad < 18)
                    {
                        if (ctlNumeroDocumentoRep.Text == "" || lblNacionalidad.Text == "")
                        {
                            MessageBox.Show("Debe ingresar un Representante Legal", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
            }
            // Tag 55 needs at least one row in gvPersona before anything else about the type is
            // checked.
            if (Convert.ToInt32(ctlTipoTramite.Tag) == 55 && gvPersona.RowCount == 0)
            {
                MessageBox.Show("Asignar un Ciudadano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Convert.ToInt32 turns a null Tag into 0, which matches none of the tag-based checks
            // above. This text check is therefore what stops a save with no type chosen.
            if (ctlTipoTramite.Text.ToString() == "")
            {
                MessageBox.Show("Seleccionar un Tipo de Trámite", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This CCM case needs "R", "ESP" and the visible sub-type combo. While
            // cmdTipoCalidadSolicVisa is visible, ListMaestraRecibos must hold at least one fine
            // receipt and, unless rbtnPOS is checked, a CCM trámite receipt must exist. The debt
            // comparison further down runs for the whole case, whether or not that combo is
            // visible.
            if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible == true)
            {
                if (cmdTipoCalidadSolicVisa.Visible == true)
                {
                    if (ListMaestraRecibos.Count == 0)
                    {
                        MessageBox.Show("Aun no ha registrado un Recibo de Multa - Exceso de Permanencia.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (rbtnPOS.Checked == false && ListMaestRecTramitCCM.Count == 0)
                    {
                        MessageBox.Show("Aun no ha registrado un Recibo de trámite de CCM.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                #region ponet la deuda al trameite 

                ValidacionExpediente VecDeuda = new ValidacionExpediente();
                // Asks the remote service about the person in m_persona. A null or empty Mensaje
                // means there is no debt to compare, and the save continues.
                VecDeuda = Globales.ServicioRemoto.ValidacionExpe(m_persona.IdPersona.ToString(), "1");
                if (VecDeuda.Mensaje != null && VecDeuda.Mensaje.ToString() != "")
                {
                    // Mensaje is split on '/' and the second piece is parsed with the current
                    // culture as the debt, so it must contain a '/' followed by a decimal. Example
                    // with a debt of 150: receipts of 100 and 30 (total 130) block the save; a
                    // total of 200 asks whether to continue; a total of exactly 150 continues with
                    // no prompt.
                    decimal Deuda = Convert.ToDecimal(VecDeuda.Mensaje.ToString().Split('/')[1]);
                    decimal totalPagar = new decimal(0);
                    foreach (ListRecibos li in ListMaestraRecibos)
                    {
                        totalPagar = totalPagar + Convert.ToDecimal(li.monto);
                    }
                    if (Deuda > totalPagar)
                    {
                        MessageBox.Show("El Monto de la deuda es Mayor al Monto del Recibo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        if (Deuda < totalPagar)
                        {
                            if (MessageBox.Show("El Monto ingresado es mayor al Monto del Exceso de Permanencia. ¿Desea Continuar?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        }
                    }
                }

                #endregion
            }
            // Tags 62 and 118 need the passport field filled. For calidad codes other than the
            // four listed, when lExonerarDerechoPago is set, ListTramiteRecuperado is refreshed
            // from the service for v_idPersona before any saving.
            if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
            {
                if (cmdPasaporte.Text.ToString() == "")
                {
                    MessageBox.Show("Asignar un Ciudadano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (cmdCalMigId.Text.ToString() != "CIR"
                    && cmdCalMigId.Text.ToString() != "FR1"
                    && cmdCalMigId.Text.ToString() != "RFR"
                    && cmdCalMigId.Text.ToString() != "HUM")
                {

                    if (this.lExonerarDerechoPago == true)
                    {
                        ListTramiteRecuperado = new List<TramiteInm>(Globales.ServicioRemoto.ListarExoPagTramVulner(v_idPersona));
                    }
                }
            }
            // Tags 116, 111, 110 and 117 need both a passport value and a loaded file name in
            // txtNombreInformeExo.
            if (Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110
                || Convert.ToInt32(ctlTipoTramite.Tag) == 117)
            {
                if (cmdPasaporte.Text.ToString() == "")
                {
                    MessageBox.Show("Asignar un Ciudadano", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (txtNombreInformeExo.Text.ToString() == "")
                {
                    MessageBox.Show("Debe Cargar Un Archivo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Exoneration documents are checked only for a new record (m_estado "N") with
            // exoneration checked. objExoDerPagoTramite is replaced here with the selected
            // document type and number. After a successful save it is copied into
            // objExoDerPagoTramiteRecuperado.
            if (m_estado == "N" && ctlExonerarDerechoPago.Checked == true)
            {
                objExoDerPagoTramite = new ExoPagTramVulner();
                objExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.SelectedValue.ToString();
                objExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;
                int existeDocumento = 0;
                int existeDenegado = 0;
                // A result of exactly 1 from the denied-document check blocks the save and sets
                // controldocumentos. This handler clears that flag again after GrabarExpediente
                // returns.
                existeDenegado = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerDenegado(objExoDerPagoTramite);
                if (existeDenegado == 1)
                {
                    if (MessageBox.Show("Este documento de exoneración ya se encuentra en uso con otro trámite del mismo número y tipo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        controldocumentos = true;
                        return;
                    }
                }
                // Tags 62 and 118 test against approved documents; every other type uses the
                // general existence check.
                if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                {
                    existeDocumento = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerAprobado(objExoDerPagoTramite);
                }
                else
                {
                    existeDocumento = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulner(objExoDerPagoTramite);
                }
                // A document already in use blocks the save unless chbUsoMultiple is checked. For
                // 62 and 118 the block applies while controlUsoCCMAprobados is false. When it is
                // true, the save continues provided a file name, a document number and a comment
                // are present. Other types fall back to the multi-use check, where a result of 0
                // blocks.
                if (existeDocumento > 0 && chbUsoMultiple.Checked == false)
                {
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                    {
                        if (controlUsoCCMAprobados == false)
                        {
                            if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número y tipo, Para asociarlo debe buscarlo y seleccionarlo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (txtNombreInformeExo.Text.ToString() == "")
                            {
                                MessageBox.Show("Seleccione un documento de Exoneración", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if (cboNumeroDocExoneracion.Text.ToString() == "")
                            {
                                MessageBox.Show("Escribir un Número de tu Exoneración", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if (txtComentarioExoneracion.Text.ToString() == "")
                            {
                                MessageBox.Show("Escribir un comentario en tu Exoneración", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            cboNumeroDocExoneracion.Enabled = true;
                        }
                    }
                    else
                    {
                        existeDocumento = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerMultiUso(objExoDerPagoTramite);
                        if (existeDocumento == 0)
                        {
                            if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número y tipo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                            {
                                controldocumentos = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no document was found or chbUsoMultiple is checked. A
                    // multiple-use result of 0 enables the number combo and lets the save
                    // continue. Any other value blocks it, because a single-use document is
                    // already taken.
                    int existeMultiple = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerMultiple(objExoDerPagoTramite);
                    if (existeMultiple == 0)
                    {
                        cboNumeroDocExoneracion.Enabled = true;
                    }
                    else
                    {
                        if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número, tipo y uso unico", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            controldocumentos = true;
                            return;
                        }
                    }
                }
            }
            try
            {
                // When VerificaPermisoUsuario returns false, the whole save is skipped and this
                // method shows no message of its own.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGIST_EXPEDIENTE_INM", false, true))
                {
                    // For tags 58, 55 and 59, ValidarDatosEvaluarRequisitos must pass. The
                    // added-persons check and the class-change check run only when
                    // lExonerarDerechoPago is false.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 55 || Convert.ToInt32(ctlTipoTramite.Tag) == 59)
                    {
                        if (ValidarDatosEvaluarRequisitos() == false)
                        {
                            return;
                        }
                        if (lExonerarDerechoPago == false)
                        {
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 55 || Convert.ToInt32(ctlTipoTramite.Tag) == 59)
                            {
                                if (ValidarPersonasAgregad() == false)
                                {
                                    return;
                                }
                            }
                            // For tag 59, the calidad type picked in cmdTipoCalidadSolicVisa is
                            // compared with the Tipo of the first added person's current calidad.
                            // That Tipo is looked up in Globales.CalidadMigratoriaMaestro by
                            // IdCalidad, and equal types block the save.
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 59 && v_listaPersona2 != null && v_listaPersona2.Count > 0)
                            {
                                string tipoCalidadActual = "";
                                tipoCalidadActual = Globales.CalidadMigratoriaMaestro[v_listaPersona2[0].IdCalidad].Tipo;
                                if (cmdTipoCalidadSolicVisa.SelectedItem.ToString() == tipoCalidadActual)
                                {
                                    MessageBox.Show("Elija otra Calidad Migratoria a realizar en el trámite de Cambio de Clase de Visa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmdTipoCalidadSolicVisa.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    // A missing representative on tag 55, or on tag 43 below, only triggers a
                    // question. Yes points the user to the matching button and stops; No lets the
                    // save continue without one.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 55 && lblNombreRepresentante.Text == "")
                    {
                        if (MessageBox.Show("Desea colocar un Representante al trámite de Solicitud de Visa ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("Botón 'Representante'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            btnRepresentante.Focus();
                            return;
                        }
                    }
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 43 && ctlNombreRazSocialGarRep.Text == "")
                    {
                        if (MessageBox.Show("Desea colocar un Representante al trámite de Certificado de Visa.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            MessageBox.Show("Botón 'Asociar R.'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            cmdAsociarGarRep.Focus();
                            return;
                        }
                    }
                    // ValidarPersonasAgregad2 gates this group and the larger group that follows.
                    // A false result stops the save, and any message is left to that method.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 117 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110)
                    {
                        if (ValidarPersonasAgregad2() == false)
                        {
                            return;
                        }
                    }
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 92
                        || Convert.ToInt32(ctlTipoTramite.Tag) == 93 || Convert.ToInt32(ctlTipoTramite.Tag) == 57 || Convert.ToInt32(ctlTipoTramite.Tag) == 95
                        || Convert.ToInt32(ctlTipoTramite.Tag) == 113 || Convert.ToInt32(ctlTipoTramite.Tag) == 122 || Convert.ToInt32(ctlTipoTramite.Tag) == 118 || Convert.ToInt32(ctlTipoTramite.Tag) == 126)
                    {
                        if (ValidarPersonasAgregad2() == false)
                        {
                            return;
                        }
                    }
                    // Tag 65 skips every receipt and nationality check inside this block.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) != 65)
                    {
                        // && binds tighter than ||, so the negated condition is a series of (tag
                        // 62 and calidad) pairs. For tag 62 with IdCalidad 189, 215, 275 to 278,
                        // 294 or 295, or with a calidad whose Sigla is "HUM", the receipt checks
                        // are skipped. Short-circuiting means v_listaPersona2[0] is read only for
                        // tag 62. The remote CalidadMigratoriaLeer call is made only when none of
                        // the listed ids match.
                        if (!(Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 189 || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 215
                            || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 275 || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 276
                            || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 277 || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 278
                            || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 294 || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && v_listaPersona2[0].IdCalidad == 295
                            || Convert.ToInt32(ctlTipoTramite.Tag) == 62 && Globales.ServicioRemoto.CalidadMigratoriaLeer(v_listaPersona2[0].IdCalidad).Sigla == "HUM"))
                        {
                            // Entered unless the tag is 92 with nationality "VEN"; that case skips
                            // the receipt checks. Tag 92 with any other nationality is rejected
                            // just below. Short-circuiting means the first person is read here
                            // only for tag 92.
                            if (Convert.ToInt32(ctlTipoTramite.Tag) != 92 || v_listaPersona2[0].IdPaisNacionalidad != "VEN")
                            {
                                if (Convert.ToInt32(ctlTipoTramite.Tag) == 92 && v_listaPersona2[0].IdPaisNacionalidad != "VEN")
                                {
                                    MessageBox.Show("No se puede generar el número de trámite, porque la persona no es Venezolano.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmdNuevo.Focus();
                                    return;
                                }
                                // A receipt is demanded only when the type is neither 93 nor 101,
                                // exoneration is unchecked and rbtnBancoNacion is selected. The
                                // CCM "R"/"ESP" case with sub-type "M006" is exempted by the empty
                                // branch. When bEsBeneficiarioAECID is true, a missing receipt
                                // also passes.
                                if (Convert.ToInt32(ctlTipoTramite.Tag) != 93 && Convert.ToInt32(ctlTipoTramite.Tag) != 101 && ctlExonerarDerechoPago.Checked == false
                                    && rbtnBancoNacion.Checked == true)
                                {
                                    if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.SelectedValue.ToString() == "M006")
                                    {
                                    }
                                    else
                                    {
                                        // Either an empty verification code or an empty trámite
                                        // name counts as a missing receipt.
                                        if (ctlVeriRecibo.Text == "" || lblNombreTramite.Text == "")
                                        {
                                            if (bEsBeneficiarioAECID == false)
                                            {
                                                MessageBox.Show("Elija un Tipo de Trámite ó Ingrese el Número de Recibo con su Código de Verificación", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                cmdNuevo.Focus();
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // RealizarTramUsua returning false blocks the save with an authorisation
                    // message, after all the data checks have already passed.
                    if (RealizarTramUsua() == false)
                    {
                        MessageBox.Show("Usted, NO está Autorizado para Generar este Tipo de Trámite  ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // Tags 57, 92 and 93 need ent_ExpedienteRevisor to be filled before saving.
                    // The same condition is checked again after saving, before the evaluation is
                    // registered.
                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 57 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93)
                    {
                        if (ent_ExpedienteRevisor == null)
                        {
                            MessageBox.Show("Usted, debe registrar requisitos del usuario, presione el botón 'Requ..'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            btnRequisitos.Focus();
                            return;
                        }
                        int nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                    }

                    // An empty calidad text gets Tag 1, so the requirement loading and saving
                    // steps that follow see a numeric Tag on that control.
                    if (ctlCalMig.Text == "")
                    {
                        ctlCalMig.Tag = 1;
                    }

                    // CargarReq runs before validar() and GrabarExpediente. A false validar()
                    // returns before anything is written.
                    CargarReq();

                    try
                    {
                        if (validar() == false) { return; }

                        GrabarExpediente();

                        // Resets the flag set by the exoneration document checks, so a later click
                        // starts without it.
                        if (controldocumentos == true)
                        {
                            controldocumentos = false;
                        }

                        // The trámite is read back by the number held in lblNumTram after
                        // GrabarExpediente. That fresh tramiteInm supplies the number, type, date
                        // and observations used by every follow-up call below.
                        tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);

                        EsTramiteNuevoPTP(tramiteInm.IdTipoTramite, tramiteInm.NumeroTramite);

                        ctlObservaciones.Text = tramiteInm.Observaciones;

                        // Tags 122, 64, 95 and 118 register the evaluation here. The group handled
                        // in the next block registers it there instead, and the two sets of tags
                        // do not overlap.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 122 || Convert.ToInt32(ctlTipoTramite.Tag) == 64 || Convert.ToInt32(ctlTipoTramite.Tag) == 95 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                        {
                            RegistrarEvaluacionTramite(tramiteInm.NumeroTramite);
                        }

                        // The current stage is captured before CargarEtapas reloads the stages. It
                        // is the lower bound used when the representative is copied onto stages in
                        // the tag 55 branch.
                        EtapaTramiteInm t = this.EtapaActual();

                        // For this group the evaluation is registered and ent_ExpedienteRevisor is
                        // reloaded from the service, so later code such as the tag 58 Mercosur
                        // update works with the saved record's data. The type and new-calidad
                        // controls are then locked; btnRequisitos is re-enabled only for 57, 92
                        // and 93.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 55 || Convert.ToInt32(ctlTipoTramite.Tag) == 57 ||
                            Convert.ToInt32(ctlTipoTramite.Tag) == 59 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93)
                        {
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 57 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93)
                            {
                                if (ent_ExpedienteRevisor == null)
                                {
                                    MessageBox.Show("Usted, debe registrar requisitos del usuario, presione el botón 'Requ..'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    btnRequisitos.Focus();
                                    return;
                                }
                            }

                            RegistrarEvaluacionTramite(tramiteInm.NumeroTramite);
                            ent_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);
                            m_DesabiListaDetalleReq = null;
                            cmdTipoCalidadSolicVisa.Enabled = false;
                            btnRequisitos.Enabled = false;
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 57 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93)
                            {
                                btnRequisitos.Enabled = true;
                            }
                            ctlCodCalmigNueva.Enabled = false;
                        }

                        CargarEtapas();

                        // Tag 55 first makes sure each added person exists as an Extranjero. A
                        // null from ExtranjeroLeer creates one from the Persona fields with fixed
                        // defaults, saves it in Modificar mode under the same IdPersona, and reads
                        // it back.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 55)
                        {
                            if (tramiteInm == null)
                            {
                                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            Extranjero persona = new Extranjero();
                            foreach (Persona li in v_listaPersona2)
                            {
                                persona = Globales.ServicioRemoto.ExtranjeroLeer(li.IdPersona);
                                if (persona == null)
                                {
                                    Extranjero Extranjeroentidad = new Extranjero(li.Nombre, li.ApellidoPaterno, li.ApellidoMaterno, li.FechaNacimiento, li.Sexo, li.IdEstadoCivil, li.IdProfesion, li.IdCalidad, li.IdPaisNacimiento, li.IdPaisResidencia, li.IdPaisNacionalidad, null, null, null, null, 0, null, false, null, null, "", true, "", "000000", "", 0.0m, "", null, null, 1, 1, "NN", null, "");
                                    Extranjeroentidad.IdPersona = li.IdPersona;
                                    Extranjeroentidad.IdPersona = Globales.ServicioRemoto.ExtranjeroMantenimiento(Extranjeroentidad, EstadosForm.Modificar);
                                    persona = Globales.ServicioRemoto.ExtranjeroLeer(li.IdPersona); // actualizando
                                }
                            }

                            // The expediente and its detail rows are read before
                            // TramiteInmAsociarPersona runs. lDetExpedNew therefore reflects the
                            // state before association, and the branch below works from that
                            // snapshot.
                            List<DetalleExpediente> lDetExpedNew = new List<DetalleExpediente>();
                            m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(tramiteInm.NumeroTramite);
                            lDetExpedNew = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(m_expediente.NumeroExpediente);

                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");

                            // When detail rows exist, each row whose IdPersona is null or differs
                            // from the first added person is updated with the whole person list
                            // and that row's IdDetalle. Example: rows holding null, A and B with
                            // first person A, so the null and B rows are updated.
                            if (lDetExpedNew.Count != 0)
                            {
                                foreach (DetalleExpediente de in lDetExpedNew)
                                {
                                    Guid? IdPersonaG = de.IdPersona;
                                    Guid IdPersonaSim = v_listaPersona2[0].IdPersona;
                                    bool isSameIdTest = IdPersonaG.HasValue ? IdPersonaG.GetValueOrDefault() == IdPersonaSim : false;
                                    if (!isSameIdTest)
                                    {
                                        Globales.ServicioRemoto.DetalleExpedienteActualizaIdPersonaPorNroExpediente(m_expediente.NumeroExpediente, v_listaPersona2, de.IdDetalle);
                                    }
                                }
                            }
                            else
                            {
                                // When there are no detail rows and the type is marked Colectivo
                                // in Globales.TipoTramiteMaestro, one active detail row is
                                // registered per added person. Each row copies name, document,
                                // nationality, calidad, sex and birth date. A type not marked
                                // Colectivo gets no rows here.
                                if (Globales.TipoTramiteMaestro[m_expediente.IdTipoTramite].Colectivo)
                                {
                                    if (v_listaPersona2 != null)
                                    {
                                        foreach (Persona li in v_listaPersona2)
                                        {
                                            DetalleExpediente det = new DetalleExpediente();
                                            det.Activo = true;
                                            det.FechaNacimiento = li.FechaNacimiento;
                                            det.IdCalidad = li.IdCalidad;
                                            det.IdDocumento = li.IdDocIdentidad;
                                            det.IdPaisNacionalidad = li.IdPaisNacionalidad;
                                            det.IdPersona = li.IdPersona;
                                            det.Materno = li.ApellidoMaterno;
                                            det.Nombre = li.Nombre;
                                            det.NumeroDoc = li.NumDocIdentidad;
                                            det.NumeroExpediente = m_expediente.NumeroExpediente;
                                            det.Paterno = li.ApellidoPaterno;
                                            det.Sexo = li.Sexo;
                                            Globales.ServicioRemoto.DetalleExpedienteRegistrar(det);
                                        }
                                    }
                                }
                            }

                            // With a representative, the stage selected in gridEtapasTramite02
                            // seeds the update entity, so CurrentCell must not be null here. Every
                            // stage whose IdEtapaTramite is at or above t's is modified to carry
                            // the representative, reusing one etapa object. Example: t at 5 with
                            // stages 3, 5 and 7 updates 5 and 7. The trámite header is updated
                            // last.
                            if (representante != null)
                            {
                                Agregado ag = new Agregado();
                                ag = Globales.ServicioRemoto.AgregadoLeer(representante.IdAgregado);
                                EtapaTramiteInm etapa = new EtapaTramiteInm();
                                EtapaTramiteInm etapaNew = new EtapaTramiteInm();
                                etapaNew = (EtapaTramiteInm)gridEtapasTramite02.Rows[gridEtapasTramite02.CurrentCell.RowIndex].DataBoundItem;
                                etapa.IdEtapaTramite = etapaNew.IdEtapaTramite;

                                etapa.IdRepresentante = representante.IdAgregado;

                                List<EtapaTramiteInm> lista = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInm.NumeroTramite);
                                foreach (EtapaTramiteInm li in lista)
                                {
                                    if (t.IdEtapaTramite <= li.IdEtapaTramite)
                                    {
                                        etapa.IdEtapaTramite = li.IdEtapaTramite;
                                        etapa.IdRepresentante = representante.IdAgregado;
                                        Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa, li);
                                    }
                                }
                                Globales.ServicioRemoto.TramiteInmActualizarRepresentante(tramiteInm.NumeroTramite, ag);
                            }
                        }

                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 117 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                        }
                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 59)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                        }
                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                        }
                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                        {
                            // Tags 62 and 118 use the appointment-aware association, passing
                            // nIdVerifica, when the first person's IdCalidad is 318 and
                            // nIdVerifica is positive. Otherwise they use the plain association.
                            if (v_listaPersona2[0].IdCalidad == 318 && nIdVerifica > 0)
                            {
                                Globales.ServicioRemoto.TramiteInmAsociarPersonaCita(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "", nIdVerifica);
                            }
                            else
                            {
                                Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                            }
                        }
                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 57 || Convert.ToInt32(ctlTipoTramite.Tag) == 95 || Convert.ToInt32(ctlTipoTramite.Tag) == 122)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                            MostrarPersona();
                        }
                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 101)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                            MostrarPersona();
                        }

                        else if (Convert.ToInt32(ctlTipoTramite.Tag) == 64)
                        {
                            Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                            MostrarPersona();
                        }

                        // The 110 to 117 group and tags 58, 59, 62 and 118 get their person
                        // display refresh here, because their association branches above do not
                        // call MostrarPersona.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 117 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110)
                        {
                            MostrarPersona();
                        }

                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 59 || Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                        {
                            MostrarPersona();
                        }

                        // For 62, 58, 118 and 64, the exoneration record with id GlobalEDP is
                        // read. When found and the trámite number is non-empty, it is modified to
                        // point at this trámite and the first added person, with 1 as the third
                        // argument. Types 62/118 and 58 each then register one Exoneracion with a
                        // fixed code, amount and description, dated with the trámite's FechaHora.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 118 || Convert.ToInt32(ctlTipoTramite.Tag) == 64)
                        {
                            ExoPagTramVulner oExoPagTramVulner = new ExoPagTramVulner();
                            oExoPagTramVulner = Globales.ServicioRemoto.LeerExoDerPagTramVulnID(GlobalEDP);
                            if (oExoPagTramVulner != null)
                            {
                                int nIdExoPagTramVuln = oExoPagTramVulner.nIdExoPagTramVuln;
                                if (tramiteInm.NumeroTramite != "")
                                {
                                    nIdExoPagTramVuln = oExoPagTramVulner.nIdExoPagTramVuln;
                                    ExoPagTramVulner entidad = new ExoPagTramVulner();
                                    entidad.uIdPersona = v_listaPersona2[0].IdPersona;
                                    entidad.sNumeroTramite = tramiteInm.NumeroTramite;
                                    entidad.bActivo = true;
                                    entidad.nIdExoPagTramVuln = GlobalEDP;
                                    int EVE = 1;
                                    Globales.ServicioRemoto.ExoPagTramVulnerModificar(oExoPagTramVulner, entidad, EVE);
                                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 62 || Convert.ToInt32(ctlTipoTramite.Tag) == 118)
                                    {
                                        Exoneracion DAtraDOCCCM = new Exoneracion(tramiteInm.NumeroTramite, "1872", 53, Convert.ToDecimal(49.90), 2, tramiteInm.FechaHora, "SITUACIÓN DE VULNERABILIDAD", true);
                                        Globales.ServicioRemoto.ExoneracionRegistrar(DAtraDOCCCM);
                                    }
                                    if (Convert.ToInt32(ctlTipoTramite.Tag) == 58)
                                    {
                                        Exoneracion DAtraDOCRClase = new Exoneracion(tramiteInm.NumeroTramite, "5510", 53, Convert.ToDecimal(117.60), 2, tramiteInm.FechaHora, "SITUACIÓN DE VULNERABILIDAD", true);
                                        Globales.ServicioRemoto.ExoneracionRegistrar(DAtraDOCRClase);
                                    }
                                }
                            }
                        }

                        // Tags 113 and 126 run a web-appointment sequence when sCodCitaWeb is not
                        // empty. The sequence links persons, ties the appointment to the new
                        // number and first person, and sets the representative from
                        // grupoGarRep.Tag, whose unboxing cast needs a Guid there. It then
                        // registers requirements, reloads revisor data, registers images and
                        // refreshes the display.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 113)
                        {
                            if (sCodCitaWeb != String.Empty)
                            {
                                Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                                Globales.ServicioRemoto.ActualizarTramiteCitaRegExt(sCodCitaWeb, tramiteInm.NumeroTramite, v_listaPersona2[0].IdPersona);

                                if (grupoGarRep.Tag != null)
                                {
                                    Agregado ReprComer = new Agregado();
                                    ReprComer = Globales.ServicioRemoto.AgregadoLeer((System.Guid)grupoGarRep.Tag);
                                    Globales.ServicioRemoto.TramiteInmActualizarRepresentante(tramiteInm.NumeroTramite, ReprComer);
                                }

                                RegistrarRequisitosRegExt(tramiteInm.NumeroTramite);
                                ent_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);

                                Globales.ServicioRemoto.RegistrarImagenesRegExt(sCodCitaWeb, tramiteInm.NumeroTramite, v_listaPersona2[0].IdPersona);

                                MostrarPersona();
                            }
                        }

                        // The same steps as the tag 113 block above, kept as a separate block for
                        // tag 126.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 126)
                        {
                            if (sCodCitaWeb != String.Empty)
                            {
                                Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona2, tramiteInm, Globales.DependenciaConfigurada, "");
                                Globales.ServicioRemoto.ActualizarTramiteCitaRegExt(sCodCitaWeb, tramiteInm.NumeroTramite, v_listaPersona2[0].IdPersona);

                                if (grupoGarRep.Tag != null)
                                {
                                    Agregado ReprComer = new Agregado();
                                    ReprComer = Globales.ServicioRemoto.AgregadoLeer((System.Guid)grupoGarRep.Tag);
                                    Globales.ServicioRemoto.TramiteInmActualizarRepresentante(tramiteInm.NumeroTramite, ReprComer);
                                }

                                RegistrarRequisitosRegExt(tramiteInm.NumeroTramite);
                                ent_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);

                                Globales.ServicioRemoto.RegistrarImagenesRegExt(sCodCitaWeb, tramiteInm.NumeroTramite, v_listaPersona2[0].IdPersona);

                                MostrarPersona();
                            }
                        }

                        // The 110 to 117 group registers its requirements and reloads revisor data
                        // only when the read-back tramiteInm is not null.
                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 117 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110)
                        {
                            if (tramiteInm != null)
                            {
                                RegistrarRequisitoTramiteVarios(tramiteInm.NumeroTramite);
                                ent_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);
                            }
                        }

                        // From here the saved form is locked: the guarantor, observation, payment,
                        // date, visa-association and exoneration controls are disabled.
                        _NuevoCCM = "";

                        grupoGarRep.Enabled = false;
                        grupoObservacion.Enabled = false;
                        grupoPago.Enabled = false;
                        // A pending vulnerable-case request switches the form back to the normal
                        // payment panel and is cleared, so the next record does not inherit it.
                        if (solicitudVulnerable != null)
                        {
                            grupoPago.Visible = true;
                            grupoVulneExoneracionPago.Visible = false;
                            solicitudVulnerable = null;
                        }
                        ctlFecExp.Enabled = false;
                        pnAsociarPersonVisa.Enabled = false;

                        txtComentarioExoneracion.Enabled = false;
                        btnAdjuntarExoPago.Enabled = false;
                        cboNumeroDocExoneracion.Enabled = false;
                        cboTipoDocExoneracion.Enabled = false;
                        cboMotivoExoneracion.Enabled = false;
                        // When v_Registrado is "R" and lblNumTram holds a number, the number is
                        // shown in a modal dialog. The flag is then cleared, so the dialog does
                        // not appear again until the flag is set to "R" again.
                        if (v_Registrado == "R")
                        {
                            if (lblNumTram.Text != "")
                            {
                                FrmNumeroExpedienteInmR2 obj = new FrmNumeroExpedienteInmR2(lblNumTram.Text, "N° EXPEDIENTE GENERADO:", MessageBoxButtons.OK);
                                obj.ShowDialog();
                                v_Registrado = "";
                            }
                        }

                        if (Convert.ToInt32(ctlTipoTramite.Tag) == 58 || Convert.ToInt32(ctlTipoTramite.Tag) == 55 || Convert.ToInt32(ctlTipoTramite.Tag) == 57 ||
                            Convert.ToInt32(ctlTipoTramite.Tag) == 59 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110 || Convert.ToInt32(ctlTipoTramite.Tag) == 117
                             || Convert.ToInt32(ctlTipoTramite.Tag) == 59 || Convert.ToInt32(ctlTipoTramite.Tag) == 92 || Convert.ToInt32(ctlTipoTramite.Tag) == 93 || Convert.ToInt32(ctlTipoTramite.Tag) == 113 || Convert.ToInt32(ctlTipoTramite.Tag) == 126
                            || Convert.ToInt32(ctlTipoTramite.Tag) == 118 || Convert.ToInt32(ctlTipoTramite.Tag) == 116)
                        {
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 58)
                            {
                                // The Mercosur question appears only when ValidaPersonaMSUR
                                // accepts m_persona and a value captured at the start matches one
                                // of the three listed texts or the "AIM" code. Either answer
                                // writes bEvaAcuerdoMercoSur for the revisor record reloaded after
                                // saving, and sets ckbMercosur to match. Otherwise ckbMercosur is
                                // disabled.
                                if (ValidaPersonaMSUR(m_persona) == true
                                    && (movilidadMercosur == "TRABAJADOR" || movilidadMercosur == "INMIGRANTE" || movilidadMercosur == "FAMILIAR DE RESIDENTE" || datosTipoSolicitud == "AIM"))
                                {
                                    if (MessageBox.Show("El Trámite es con acuerdo MERCOSUR", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        ckbMercosur.Checked = true;
                                        ExpedienteRevisor entexp = new ExpedienteRevisor();
                                        entexp.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                                        entexp.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                                        entexp.bEvaAcuerdoMercoSur = true;
                                        Globales.ServicioRemoto.ExpedienteActualizarbEvaAcuerdoMercoSur(entexp);
                                    }
                                    else
                                    {
                                        ckbMercosur.Checked = false;
                                        ExpedienteRevisor entexp = new ExpedienteRevisor();
                                        entexp.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                                        entexp.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                                        entexp.bEvaAcuerdoMercoSur = false;
                                        Globales.ServicioRemoto.ExpedienteActualizarbEvaAcuerdoMercoSur(entexp);
                                    }

                                    ckbMercosur.Enabled = true;
                                }
                                else
                                {
                                    ckbMercosur.Enabled = false;
                                }

                                chkRegResid.Enabled = true;
                            }

                            // Printing reuses the print button handler by passing a new button
                            // whose Text is "Imprimir" and Tag is "directo". The event arguments
                            // are null, so that handler must cope with a null EventArgs.
                            System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
                            btn.Text = "Imprimir";
                            btn.Tag = "directo";
                            btnImprimir_Click(btn, null);



                            // CreacionUsuarioSine runs only for these six types, and only when
                            // m_persona is not null.
                            if (Convert.ToInt32(ctlTipoTramite.Tag) == 113 || Convert.ToInt32(ctlTipoTramite.Tag) == 116 || Convert.ToInt32(ctlTipoTramite.Tag) == 111 || Convert.ToInt32(ctlTipoTramite.Tag) == 110 || Convert.ToInt32(ctlTipoTramite.Tag) == 117 || Convert.ToInt32(ctlTipoTramite.Tag) == 126)
                            {
                                if (m_persona != null)
                                {
                                    CreacionUsuarioSine();
                                }
                            }

                            btnImprimir.Enabled = true;
                        }
                        // Resetting the Tag to 0 makes every type-based condition above false on a
                        // later click until a type is chosen again.
                        ctlTipoTramite.Tag = 0;

                        // Keeps the exoneration entity from this save, or from an earlier one when
                        // the exoneration block did not run. The modify and view buttons enabled
                        // next work from this entity.
                        objExoDerPagoTramiteRecuperado = objExoDerPagoTramite;
                        btnModificarExoPago.Enabled = true;
                        btnVerInformeExoPago.Enabled = true;
                        // Clearing both receipt lists means a later CCM save must register its
                        // receipts again to pass the checks near the top.
                        ListMaestraRecibos.Clear();
                        ListMaestRecTramitCCM.Clear();
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from validation, saving and the follow-up calls are passed to
                        // SimException.LanzarError. Remote calls that completed before the
                        // exception are not undone here.
                        SimException.LanzarError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers the permission check and the pre-save validations inside
                // this try.
                SimException.LanzarError(ex);
            }
        }
        #endregion
    }
}
