/*
 * Looks up and shows the latest official resolution of the prior procedure held in v_TramPrevio,
 * and manages the pre-printed card number of the current procedure. Those number methods share the
 * etapaRetrocedida flag: HabilitaNroPreImpreso sets it from the stored card, and
 * ValidarNumeroPreImpreso skips all checks while it is true, so the first must run before the
 * second. The file also opens the enrolment form report and checks humanitarian records. It fills
 * a missing residence expiry date and records the observed or corrected biometric notices of the
 * current procedure through the remote service.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;

    internal partial class FrmIRCE : Form
    {
        /// <summary>
        /// Se encarga de visualizar la ultima resolución del trámite previo.
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void btnVerResolucion_Click(
            object sender,
            EventArgs e)
        {
            // Every check below depends on the v_TramPrevio field; when it is null, only the "no
            // prior procedure" message at the end is shown.
            if (v_TramPrevio != null)
            {
                // A finished prior procedure passes whatever its state; an unfinished one passes
                // only when its current state is "A".
                if (!v_TramPrevio.Culminado && v_TramPrevio.EstadoActual != "A")
                {
                    MessageBox.Show("El Trámite previo no esta aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The report lookups try three document types in turn and stop at the first one
                // found. The report is only used as a gate: its number must be non-blank before
                // any resolution is searched.
                DocumentoOficial v_DocOf = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
                if (v_DocOf == null)
                {
                    v_DocOf = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                }

                if (v_DocOf == null)
                {
                    v_DocOf = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                }
                if (v_DocOf == null)
                {
                    // This warning comes before the notification card lookup, so the user can see
                    // two warnings in a row when that card has a send date.
                    MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DocumentoOficial vDocCedulaNotif = new DocumentoOficial();
                    vDocCedulaNotif = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    if (vDocCedulaNotif == null) return;

                    if (vDocCedulaNotif.FechaEnvio != null)
                    {
                        MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }

                // A report that exists but has a null, empty or all-space number blocks the view
                // the same way as a missing report.
                if (v_DocOf.NumeroDoc == null || v_DocOf.NumeroDoc.Trim() == "")
                {
                    MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The full procedure is read before the resolution is known, because both form
                // constructors below take it as their first argument.
                TramiteInm vTramite = Globales.ServicioRemoto.TramiteInmLeer(v_TramPrevio.NumeroTramite, false);

                var flgTieneCedulaNH = false;
                DocumentoOficial v_Resol = new DocumentoOficial();
                // Resolution types are tried in this order: direct, direct "IN", managerial,
                // sub-managerial. The first one that is found wins.
                v_Resol = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (v_Resol == null)
                {
                    v_Resol = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                }
                if (v_Resol == null)
                {
                    v_Resol = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                }
                if (v_Resol == null)
                { 
                    v_Resol = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                }
                if (v_Resol == null)
                {
                    // The flag is set whenever this last lookup is reached, even if it also
                    // returns null. In that case v_Resol stays null and the method ends without a
                    // message.
                    v_Resol = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    flgTieneCedulaNH = true;
                }

                if (v_Resol != null)
                {
                    if (!flgTieneCedulaNH)
                    {
                        // Only the change types CAM_CALMIG and CAMCLAVISA and the visa request
                        // type open the resolution form. Any other type, or a null detail read,
                        // ends the method without a message.
                        if (v_TramPrevio.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || v_TramPrevio.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAMCLAVISA)
                        {
                            CambioCalMig vTramCalMig = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                            if (vTramCalMig != null)
                            {
                                // Both branches pass the same three trailing arguments and differ
                                // only in the detail object, a CambioCalMig here and a Visa below.
                                FrmResolucionDir formulario = new FrmResolucionDir(vTramite, vTramCalMig, v_Resol, "N", "5", "V");
                                formulario.ShowDialog();
                                return;
                            }
                        }
                        else if (v_TramPrevio.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                        {
                            Visa vVisa = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                            if (vVisa != null)
                            {
                                FrmResolucionDir formulario = new FrmResolucionDir(vTramite, vVisa, v_Resol, "N", "5", "V");
                                formulario.ShowDialog();
                                return;
                            }

                        }
                    }
                    else
                    {
                        // The notification card stands in for a resolution, so its presence is
                        // reported instead of opening a form.
                        MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("No tiene Trámite previo."
                    , "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Evento que actualiza el número de carné pre impreso
        /// </summary>
        /// <param name="sender">object.</param>
        /// <param name="e">EventArgs.</param>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected; a value of spaces reaches the dialog as typed.
            if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            MotivoActualizacionCE motivoCarnet = new MotivoActualizacionCE();
            // A card must exist for the current stage's procedure, since its id and number are
            // read at once.
            CarnetExtranjeria carne = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
            motivoCarnet.IdCarnet = carne.IdCarnet;
            motivoCarnet.NumPreImpresoOld = carne.NumPreImpreso;
            motivoCarnet.NumPreImpresoNew = txtNumPreImpreso.Text;
            // This method saves nothing itself. It hands the old and new numbers to the dialog and
            // only reports an OK result.
            FrmMotivoActuaCE frmActCarnet = new FrmMotivoActuaCE(motivoCarnet);
            DialogResult vResult = frmActCarnet.ShowDialog();
            if (vResult == DialogResult.OK)
            {
                MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Metodo que oculta los controles
        /// </summary>
        private void DeshabilitaMotivoActualiza()
        {
            // Both the text box and the update button are turned off, so neither a new number nor
            // a reason can be entered.
            txtNumPreImpreso.Enabled = false;
            btnActualizarNumPreImpreso.Enabled = false;
        }

        /// <summary>
        /// Se encarga de habilitar el ingreso del numero preimpreso del carnet
        /// </summary>
        /// <param name="etapaActual">etapa actual.</param>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            // The card is read through the m_etapaActual field, while the parameter is used only
            // for the stage check. With no card, the controls and etapaRetrocedida keep their
            // previous values.
            CarnetExtranjeria carne = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
            if (carne != null)
            {
                // Input is allowed only at the signing stage named by ID_ETAPA_FIRMA_INM while
                // that stage's state is "I".
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
                {
                    txtNumPreImpreso.Enabled = true;

                    // A card that already has a number marks the stage as gone back, so
                    // ValidarNumeroPreImpreso will not check or save again. Changes then go only
                    // through the update button, which needs the ACTUALIZA_MOTIVO_NROPREIMPR_CE
                    // permission.
                    if (!string.IsNullOrEmpty(carne.NumPreImpreso))
                    {
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false, true))
                        {
                            btnActualizarNumPreImpreso.Enabled = true;
                        }
                        else
                        {
                            btnActualizarNumPreImpreso.Enabled = false;
                        }
                        etapaRetrocedida = true;
                    }
                    else
                    {
                        // A card with no number yet leaves only the text box open, and the number
                        // is checked and saved later by ValidarNumeroPreImpreso.
                        btnActualizarNumPreImpreso.Enabled = false;
                        etapaRetrocedida = false;
                    }
                }
                else
                {
                    // Any other stage or state locks both controls, but the stored number is still
                    // shown below.
                    DeshabilitaMotivoActualiza();
                }

                if (carne != null)
                {
                    txtNumPreImpreso.Text = carne.NumPreImpreso;
                }
            }
        }

        /// <summary>
        /// Pads a non-blank entry shorter than 8 characters with leading zeros, for example "4521"
        /// becomes "00004521". Entries of 8 or more characters are left as typed, spaces included.
        /// </summary>
        private void txtNumPreImpreso_LostFocus(object sender, EventArgs e)
        {
            if (txtNumPreImpreso.Text.Trim().Length > 0)
            {
                if (txtNumPreImpreso.Text.Trim().Length < 8)
                {
                    txtNumPreImpreso.Text = txtNumPreImpreso.Text.Trim().PadLeft(8, '0');
                }
            }
        }

        /// <summary>
        /// Se encarga de evaluar y actualizar el numero preimpreso del carne, si corresponde
        /// </summary>
        /// <param name="etapaActual">etapa actual.</param>
        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            // The result is true on failure, so callers should stop when it returns true.
            bool isError = false;
            if (!etapaRetrocedida)
            {
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
                {
                    // At the signing stage an empty box blocks the step; at other stages this
                    // method returns false without checking anything.
                    if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
                    {
                        MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        isError = true;
                    }
                    else
                    {
                        // The trimmed number is saved only when no card already holds it; a count
                        // above zero is reported as a duplicate.
                        int registrosCarne = Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(txtNumPreImpreso.Text.Trim());
                        if (registrosCarne == 0)
                        {
                            // The card here is read through tramiteInmActual, not through
                            // etapaActual.
                            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                            int result = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(carnetExtranjeria.IdCarnet, txtNumPreImpreso.Text.Trim());
                            // A result of zero or less shows a message but leaves isError false,
                            // so the caller is not stopped by a failed save.
                            if (result <= 0)
                            {
                                MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            isError = true;
                        }
                    }
                }
            }
            
            return isError;
        }

        #region Eventos

        private void CmdFichaInscripcion_Click(Object sender, EventArgs e)
        {
            // The button handler delegates to the overload with no arguments, which finds the
            // forms before any report is shown.
            VisualizaFichaInscripcion();
        }

        private void VisualizaFichaInscripcion()
        {
            InscripcionRceDocumento oInscripcion = new InscripcionRceDocumento();
            List<InscripcionRceDocumento> lInscripciones = new List<InscripcionRceDocumento>();

            try
            {
                // Only active records of type "02" for the current procedure are listed.
                oInscripcion.sTipo = "02";
                oInscripcion.bActivo = true;
                oInscripcion.sNumeroTramite = tramiteInmActual.NumeroTramite;

                lInscripciones = Globales.ServicioRemoto.ListaFichaInscripcion(oInscripcion);
                // With no forms the user is warned, with one the report opens at once, and with
                // several the list form lets the user pick.
                switch (lInscripciones.Count)
                {
                    case 0:
                        MessageBox.Show("El trámite, no tiene registrado la ficha de inscripción.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 1:
                        oInscripcion = lInscripciones[0];
                        VisualizaFichaInscripcion(oInscripcion);
                        break;
                    default:
                        FrmListaFichaInscripcion formulario = new FrmListaFichaInscripcion(lInscripciones);
                        formulario.ShowDialog();
                        break;
                }

            }
            catch (Exception oEx)
            {
                // Errors from the remote call or the report are passed to SimException.LanzarError
                // instead of reaching the click handler.
                SimException.LanzarError(oEx);
            }
            finally
            {
                oInscripcion = null;
                lInscripciones = null;
            }
        }

        private void VisualizaFichaInscripcion(InscripcionRceDocumento oInscripcion)
        {
            ReportDocument oReporte = new ReportDocument();
            EventoTramite oEvento = new EventoTramite();

            // The server date is fetched before the null checks, so it is read even when no report
            // is shown.
            DateTime dFechaActual = Globales.ServicioRemoto.FechaActual();
            bool bMostrarImprimirViewer = false;

            try
            {
                // A null record or a record with no file shows nothing and raises no message.
                if ((oInscripcion != null) && (oInscripcion.vArchivo != null))
                {
                    // The IMPRIMIR_FICHA_RCE permission fills the second and third print flags;
                    // the first flag is always true.
                    bMostrarImprimirViewer = Funciones.VerificaPermisoUsuario_2(Globales.UsuarioActual.IdOperador, "IMPRIMIR_FICHA_RCE", true, true);
                    bool bExportarReporte = true;
                    bool[] lstFlg = { true, bMostrarImprimirViewer, bMostrarImprimirViewer };
                    oReporte = Funciones.VisualizarReporte(oInscripcion.vArchivo);
                    oEvento.NumeroTramite = oInscripcion.sNumeroTramite;
                    // The event describes this print action and is handed to Preliminar_Permisos
                    // with the report, this form and the flags.
                    oEvento.IdEvento = Convert.ToInt32(Globales.ParametroMaestro["ID_IMPRIME_FICHA"]);
                    oEvento.IdMotEve = 4;
                    oEvento.FechaEvento = dFechaActual;
                    oEvento.EstadoTramite = "P";
                    oEvento.Observaciones = "IMPRIMIR FICHA DE INSCRIPCION";
                    // The device panel is shown while its own export and print buttons stay off,
                    // leaving printing to the permission flags.
                    ParametrosDevice parametros = new ParametrosDevice();
                    parametros.MostrarDevice = true;
                    parametros.BotonExportar = false;
                    parametros.BotonImprimir = false;
                    Impresion.Preliminar_Permisos(parametros, oReporte, this, lstFlg, bExportarReporte, oEvento);

                }
            }
            catch (Exception oEx)
            {
                SimException.LanzarError(oEx);
            }
            finally
            {
                oReporte = null;
                oEvento = null;
            }
        }

        /// <summary>
        /// Fecha: 05/05/2017
        /// Descripción: Metodo utilizado para verificar si la persona cuenta con humanitaria aprobada
        /// </summary>
        /// <param name="uIdPersona">identificador de la persona.</param>
        /// <returns>true si la persona cuenta con humanitaria.</returns>
        private bool VerificaExistenciaPersonaHumanitaria(Guid uIdPersona)
        {
            bool vReturn = false;            
            int vCantidadHumanitaria = 0;
            PersonaHumanitariaMRE oPersonaHumani = new PersonaHumanitariaMRE();
            try
            {
                oPersonaHumani.sTipo = "01";
                oPersonaHumani.uIdPersona = uIdPersona;
                // The service returns a count of type "01" records for the person, and any count
                // above zero counts as a humanitarian record.
                vCantidadHumanitaria = Globales.ServicioRemoto.LeerExistenciaPersonaMRE(oPersonaHumani);
                if (vCantidadHumanitaria > 0) vReturn = true;
                else vReturn = false;
            }
            catch (Exception vError)
            {
                // If LanzarError returns instead of throwing, the method yields false, the same as
                // having no record.
                SimException.LanzarError(vError);
            }
            return vReturn;
        }

        /// <summary>
        /// Fecha: 05/05/2017
        /// Descripción: Metodo para validar los datos humanitarios
        /// </summary>
        private bool ValidaDatosHumanitario()
        {
            bool isError = false;
            // Both conditions are checked first, and the humanitarian lookup runs only at the
            // ID_ETAPA_AUTIMPRESION stage for users with the APROETA_IMPRESION_IRCE permission.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE", true, true))
            {
                bool flagHumanitaria = VerificaExistenciaPersonaHumanitaria(this.Beneficiario.IdPersona);
                // ValidarOficMinInter runs only for people with a humanitarian record, and its
                // false result makes this method report an error.
                if (flagHumanitaria && !ValidarOficMinInter())
                {
                    isError = true;
                    return isError;
                }
            }

            return isError;
        }

        /// <summary>
        /// Fecha: 05/05/2017
        /// Descripción: Metodo para verificar y actualizar la fechas de residencia
        /// </summary>
        private bool ActualizarFechaResi()
        {
            InscripcionRce oInsc = new InscripcionRce();
            
            // An existing expiry date is kept as it is and returns true; only a missing one is
            // computed and written.
            oInsc = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (oInsc.FechaVencRes == null)
            {
                try
                {
                    // The date typed in ctlFechaOficMinInter is parsed with the current culture,
                    // and a text that cannot be parsed is caught below and returns false.
                    DateTime fechSotami = Convert.ToDateTime(ctlFechaOficMinInter.Text);
                    // Six months are added, for example 15/01 gives 15/07, and 31/08 gives the
                    // last day of February because AddMonths cuts the day to fit the month.
                    DateTime fechResiden = fechSotami.AddMonths(6);
                    
                    Globales.ServicioRemoto.InscripcionRceActualizarFechaVencimientoResidencia(oInsc.IdInscripcion, fechResiden, "SE ACTUALIZA POR EL SIM - INM");

                    // The record is read again so that true is returned only when the stored date
                    // can be seen after the write.
                    oInsc = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                    if (oInsc.FechaVencRes == null)
                    {
                        MessageBox.Show("No cuenta con fecha de residencia."
                            , "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    return true;
                }
                catch (Exception oEx)
                {
                    SimException.LanzarError(oEx);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        #endregion

        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            // Confirming sends a notice marked 1 with the corrected text; the remote call runs
            // before any radio button changes.
            string vMensaje = "¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string vTitulo = "Mensaje Subsanado";
            MessageBoxButtons vButton = MessageBoxButtons.YesNo;
            MessageBoxIcon vIcon = MessageBoxIcon.Warning;
            DialogResult vResult = MessageBox.Show(vMensaje, vTitulo, vButton, vIcon);
            if (vResult == DialogResult.Yes)
            {
                Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite
                       , tramiteInmActual.NumeroTramite, 1, "BIOMETRÍAS SUBSANADAS"
                       , Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);

                rbtObservado.Checked = false;
                rbtSubsanado.Checked = true;
                rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;
                rbtSubsanado.ForeColor = System.Drawing.Color.Black;

                rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                rbtObservado.ForeColor = System.Drawing.Color.Black;
                // Both buttons are locked after the correction, so no further notice can be sent
                // from this form.
                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                bFlag = false;

            }
            else
            {
                // Declining puts the check back on Observado and assumes that it was checked
                // before.
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
            }
        }

        private void rbtObservado_Click(object sender, EventArgs e)
        {
            // An observed notice needs a stored foreign citizen with a non-blank email; without
            // either, both buttons are cleared and nothing is sent.
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (extranjero == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero",
                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }

            if (extranjero.Email == null || extranjero.Email.Trim() == "")
            {
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero",
                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
                return;
            }

            string vMensaje = "¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
            string vTitulo = "Mensaje Observado";
            MessageBoxButtons vButton = MessageBoxButtons.YesNo;
            MessageBoxIcon vIcon = MessageBoxIcon.Warning;
            DialogResult vResult = MessageBox.Show(vMensaje, vTitulo, vButton, vIcon);
            if (vResult == DialogResult.Yes)
            {
                    // Here the buttons change before the notice is sent, unlike the corrected
                    // path, where the remote call comes first.
                    rbtObservado.Checked = true;
                    rbtSubsanado.Checked = false;

                    rbtObservado.BackColor = System.Drawing.Color.Yellow;
                    rbtObservado.ForeColor = System.Drawing.Color.Black;

                    rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                    rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                    rbtObservado.Enabled = false;
                    // Subsanado stays enabled so that the observed procedure can later be marked
                    // as corrected.
                    rbtSubsanado.Enabled = true;

                    // The observed notice is sent with 0 where the corrected notice uses 1, each
                    // with its own text.
                    Globales.ServicioRemoto.RegistroEnvioNotificacion(tramiteInmActual.IdTipoTramite
                        , tramiteInmActual.NumeroTramite, 0, "OBSERVADO POR DATOS BIOMÉTRICOS"
                        , Globales.UsuarioActual.IdSesion, Globales.UsuarioActual.IdOperador);

                // Both confirmed paths clear bFlag; declining leaves it unchanged.
                bFlag = false;
            }
            else
            {
                rbtObservado.Checked = false;
                rbtSubsanado.Checked = false;
            }
        }



    }
}
