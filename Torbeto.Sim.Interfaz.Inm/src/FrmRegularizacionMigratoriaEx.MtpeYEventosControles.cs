/*
 * Supports a Windows Forms screen for an immigration regularization case. It checks and loads the
 * case's official resolution and report documents by trying a fixed list of document-type
 * parameters in order and keeping the first document the remote service returns. It also handles
 * the screen's buttons, checkboxes, delivery-place combo box and alerts grid. These handlers open
 * modal dialogs for appeals, labour-ministry contracts, reviewer observations, Interpol record,
 * legal representative and alert correction. They share the class fields tramiteInmActual (current
 * case), m_etapaActual, m_persona, m_CCM, m_DocumentoResolucion, col_Informe, representante,
 * EstadoFichaInterpol and Sw_alerta. Several handlers call ActualizarTramite before they read the
 * case.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Descripción breve de FrmRegularizacionMigratoriaEx.
    /// </summary>
    public partial class FrmRegularizacionMigratoriaEx : System.Windows.Forms.Form
    {
        #region Metodos MTPE

        /// <summary>
        /// Returns true only when the case has a resolution document with a non-blank NumeroDoc and
        /// a non-null FechaEnvio. Document types are tried in this order: ID_DOC_RESOLDIREC, then
        /// ID_DOC_RESOLDIREC_IN, then the four gerencia/temporary types. Only the first document
        /// found is checked, so a later type is never consulted when an earlier one exists but is
        /// incomplete. The first failed field shows an error message and returns false. If none of
        /// the six types exists, the method returns false without any message.
        /// </summary>
        private bool ValidarRegistroRD()
        {
            bool returnSalida = false;
            // The case number and the type id read from ParametroMaestro form the lookup key. A
            // null result means no document of that type is registered for the case.
            DocumentoOficial ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].ToString());

            if (ResolucionDirectoral != null)
            {
                if (ResolucionDirectoral.NumeroDoc == null)
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return returnSalida;
                }
                else if (ResolucionDirectoral.NumeroDoc.Trim() == "")
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return returnSalida;
                }
                else if (ResolucionDirectoral.FechaEnvio == null)
                {
                    MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return returnSalida;
                }
                else if (ResolucionDirectoral.NumeroDoc != null && ResolucionDirectoral.NumeroDoc.Trim() != "" && ResolucionDirectoral.FechaEnvio != null)
                {
                    returnSalida = true;
                }
            }
            else
            {
                // Second tier, tried only when no ID_DOC_RESOLDIREC document exists. Its checks
                // and messages match the first tier.
                ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"].ToString());

                if (ResolucionDirectoral != null)
                {
                    if (ResolucionDirectoral.NumeroDoc == null)
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return returnSalida;
                    }
                    else if (ResolucionDirectoral.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return returnSalida;
                    }
                    else if (ResolucionDirectoral.FechaEnvio == null)
                    {
                        MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return returnSalida;
                    }
                    else if (ResolucionDirectoral.NumeroDoc != null && ResolucionDirectoral.NumeroDoc.Trim() != "" && ResolucionDirectoral.FechaEnvio != null)
                    {
                        returnSalida = true;
                    }
                }
                else
                {
                    // Third tier: four more types are tried one after another, and the first
                    // non-null result is kept. Its messages refer to the Resolución de Gerencia
                    // instead of the directoral one.
                    ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].ToString());

                    if (ResolucionDirectoral == null)
                    {
                        ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"].ToString());
                    }

                    if (ResolucionDirectoral == null)
                    {
                        ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"].ToString());
                    }

                    if (ResolucionDirectoral == null)
                    {
                        ResolucionDirectoral = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"].ToString());
                    }

                    // When all four lookups returned null, nothing is shown and returnSalida stays
                    // false.
                    if (ResolucionDirectoral != null)
                    {
                        if (ResolucionDirectoral.NumeroDoc == null)
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return returnSalida;
                        }
                        else if (ResolucionDirectoral.NumeroDoc.Trim() == "")
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return returnSalida;
                        }
                        else if (ResolucionDirectoral.FechaEnvio == null)
                        {
                            MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return returnSalida;
                        }
                        else if (ResolucionDirectoral.NumeroDoc != null && ResolucionDirectoral.NumeroDoc.Trim() != "" && ResolucionDirectoral.FechaEnvio != null)
                        {
                            returnSalida = true;
                        }
                    }
                }
            }
            return returnSalida;
        }
        #endregion

        /// <summary>
        /// Passes the person's nationality code to the remote service and returns true only when
        /// the service reports that country under the MERCOSUR agreement. A null objPer throws on
        /// the property access.
        /// </summary>
        private bool ValidaPersonaMSUR(Torbeto.Sim.Entidad.Persona objPer)
        {
            bool retornoValidacion = false;
            bool ValidacionMSUR = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);
            if (ValidacionMSUR)
            {
                retornoValidacion = true;
            }
            return retornoValidacion;
        }

        private void userTramite1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only when the case has an organization and the code box is not empty.
        /// Convert.ToInt32 throws FormatException if the code text is not numeric.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            if ((tramiteInmActual.IdOrganizacion != null) && (ctlCodEntidad.Text != ""))
            {
                // The organization is first unlinked from the case. The foreigner's organization
                // is then cleared with null and a fixed reason text, and the two boxes are emptied
                // after both calls succeed.
                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "CAMBIO CAL. MIGRATORIA");
                ctlCodEntidad.Text = "";
                ctlEntidad.Text = "";
                MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// When this control is validated, focus moves to the userTramite1 control.
        /// </summary>
        private void ctlNotificar_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            userTramite1.Focus();
        }

        /// <summary>
        /// Entering this control while no migratory-status type is chosen sends focus back to the
        /// type button, so a type must be picked first.
        /// </summary>
        private void cCCMN_Enter(object sender, System.EventArgs e)
        {
            if (ctlDescTipoCal.Text == "")
            {
                cmdTipoCalidad.Focus();
            }
        }

        private void ctlDescTipoCal_Click(object sender, EventArgs e)
        {

        }

        private void ctlCalMigNueva_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The appeal dialog opens only when a current migratory status code is shown. It receives
        /// the case number and the fixed option 1.
        /// </summary>
        private void btnApelarCCM_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "") return;

            FrmApelacionTramite _frmApelacion = new FrmApelacionTramite(tramiteInmActual.NumeroTramite, 1);
            _frmApelacion.ShowDialog();
        }

        /// <summary>
        /// These three checkboxes behave as a mutually exclusive group: checking one unchecks the
        /// other two. The CheckedChanged events raised by that unchecking do nothing, because each
        /// handler acts only on Checked == true.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkRegResid.Checked == true)
            {
                chkCArg.Checked = false;
                chkAMSur.Checked = false;
            }
        }

        private void chkAMSur_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkAMSur.Checked == true)
            {
                chkRegResid.Checked = false;
                chkCArg.Checked = false;

                // For a new status of "INMIGRANTE", the visa-time and date fields and their labels
                // are disabled. Nothing in these handlers enables them again when the box is
                // unchecked.
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }

        private void chkCArg_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkCArg.Checked == true)
            {
                chkRegResid.Checked = false;
                chkAMSur.Checked = false;

                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The case is refreshed first. The contracts form then opens only if the user holds the
        /// EDITAR_FC_MTPE permission.
        /// </summary>
        private void btnCovMT_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }

            this.ActualizarTramite();

            // tramiteInmActual is tested again because it is read after ActualizarTramite has run.
            if (tramiteInmActual != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_FC_MTPE", true, true) == true)
            {
                // With no person on the case (Guid.Empty), the contracts form opens without a
                // person; otherwise it opens filtered to the case's person.
                if (tramiteInmActual.IdPersona == System.Guid.Empty)
                {
                    FrmContratosMTPE frm = new FrmContratosMTPE();
                    frm.ShowDialog();
                }
                else
                {
                    FrmContratosMTPE frm = new FrmContratosMTPE(tramiteInmActual.IdPersona);
                    frm.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Opens the reviewers' observation dialog for the refreshed case, preloaded with the
        /// stored observation text and the assigned operator.
        /// </summary>
        private void btnObsRevision_Click(object sender, System.EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }

            this.ActualizarTramite();

            if ((tramiteInmActual != null))
            {
                string sObservacionMotivo = "";
                int nIdOperadorDesig = 0;
                ExpedienteRevisor obExpedienteRevisor = new ExpedienteRevisor();
                obExpedienteRevisor = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);

                // With no reviewer record, the dialog gets empty text and operator 0. A record
                // whose sObservacionOtro is null also leaves the text empty.
                if (obExpedienteRevisor == null)
                {
                    sObservacionMotivo = "";
                }
                else
                {
                    if (obExpedienteRevisor.sObservacionOtro != null)
                    {
                        sObservacionMotivo = obExpedienteRevisor.sObservacionOtro;
                    }
                    nIdOperadorDesig = Convert.ToInt32(obExpedienteRevisor.nIdOperadorDesig);
                }

                // The dialog title is the fixed caption followed by the case number. It also
                // receives the case type and the fixed option "1".
                FrmObservacionAllInm _frmObservacion = new FrmObservacionAllInm("Revisores/Evaluadores: Observaciones.   " + tramiteInmActual.NumeroTramite, tramiteInmActual.IdTipoTramite, (String)sObservacionMotivo, nIdOperadorDesig, "1");
                _frmObservacion.ShowDialog();
            }

        }

        private void btnVisualizarInf_Click(object sender, System.EventArgs e)
        {

        }

        private void btnVisualizarRG_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Stores in m_DocumentoResolucion the first resolution found for the case, using the same
        /// six types in the same order as ValidarRegistroRD. The field is null when none exists.
        /// Unlike the validation, no field contents are checked here.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }

            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }
        }

        /// <summary>
        /// Stores in col_Informe the first report found among three report types, tried in order:
        /// ID_DOC_INFORMEDINM, ID_DOC_INFORME_DIN, ID_DOC_INFORME_SM_SGIN. The field is null when
        /// none exists.
        /// </summary>
        private void CargarInforme(string tramite)
        {
            col_Informe = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);

            if (col_Informe == null)
            {
                col_Informe = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
            }

            if (col_Informe == null)
            {
                col_Informe = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
            }
        }

        /// <summary>
        /// Needs a current status code and a non-null m_CCM. When m_CCM is still null, the user is
        /// told to press 'Grabar' first and no dialog opens.
        /// </summary>
        private void btnInPeRe_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "") return;

            if (m_CCM == null)
            {
                MessageBox.Show("Primero presione el botón 'Grabar'.!!!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FrmRegPersResol _frmRegPersRes = new FrmRegPersResol(tramiteInmActual);
            _frmRegPersRes.ShowDialog();
        }

        /// <summary>
        /// Returns the day of the month as two digits. For example, day 5 becomes "05" and day 23
        /// becomes "23". A null fecha converts to DateTime.MinValue, whose day is 1, so the result
        /// is "01".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string _dia = "";
            DateTime fechaCon = Convert.ToDateTime(fecha);
            switch (fechaCon.Day)
            {
                case 1:
                    _dia = "01";
                    break;
                case 2:
                    _dia = "02";
                    break;
                case 3:
                    _dia = "03";
                    break;
                case 4:
                    _dia = "04";
                    break;
                case 5:
                    _dia = "05";
                    break;
                case 6:
                    _dia = "06";
                    break;
                case 7:
                    _dia = "07";
                    break;
                case 8:
                    _dia = "08";
                    break;
                case 9:
                    _dia = "09";
                    break;
                default:
                    _dia = (Convert.ToDateTime(fecha)).Day.ToString();
                    break;
            }
            return _dia;
        }

        /// <summary>
        /// Returns the lowercase Spanish name of the month. Month is always 1–12, so the default
        /// branch covers only December.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            int _mes = fecha.Month;
            switch (_mes)
            {
                case 1:
                    return "enero";
                case 2:
                    return "febrero";
                case 3:
                    return "marzo";
                case 4:
                    return "abril";
                case 5:
                    return "mayo";
                case 6:
                    return "junio";
                case 7:
                    return "julio";
                case 8:
                    return "agosto";
                case 9:
                    return "septiembre";
                case 10:
                    return "octubre";
                case 11:
                    return "noviembre";
                default:
                    return "diciembre";
            }
        }

        private void btnRepLegal2_Click(object sender, EventArgs e)
        {
            // Accessing NumeroTramite throws if tramiteInmActual itself is null. Only a null
            // case number reaches the else message.
            if (tramiteInmActual.NumeroTramite != null)
            {
                // The search dialog opens in mode "I". The representative changes only if the user
                // picks OK and then answers Yes.
                FrmAgregadoBuscar _frmBuscar = new FrmAgregadoBuscar("I");
                _frmBuscar.ShowDialog();
                if (_frmBuscar.DialogResult == DialogResult.OK)
                {
                    DialogResult cambiar = MessageBox.Show("¿Desea cambiar de Representante Legal?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (cambiar == DialogResult.Yes)
                    {
                        // representante is replaced by a new empty Agregado before the selection
                        // is checked. If the dialog returns no selection, it stays empty.
                        representante = new Agregado();
                        if (_frmBuscar.agregadoSeleccionado == null)
                            return;
                        representante = _frmBuscar.agregadoSeleccionado;
                    }
                }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnQRepLeg2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Desea Retirar al Representante Legal.... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Registers the Interpol record for the case when the current stage allows it. The case is
        /// updated only if the dialog returns OK and its document state equals
        /// ESTADO_FICHA_INTERPOL_2.
        /// </summary>
        private void cmdFicha_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // && binds tighter than ||, so this reads as (stage ID_ETAPA_CONFOR_DINM with Estado
            // "I") or stage 11, 12, 2, 4 or 6. For example, stage 4 passes with any Estado, while
            // the ID_ETAPA_CONFOR_DINM stage passes only with Estado "I".
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I" || m_etapaActual.IdEtapa == 11 || m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa == 4 || m_etapaActual.IdEtapa == 6)
            {
                string nroFichaInter = "";
                // Holds DateTime.MinValue until the dialog returns OK. It is only sent to the
                // service on that path.
                DateTime fechaInter = new DateTime();
                Interfaz.Inm.FrmFichaInterpol frm = new Torbeto.Sim.Interfaz.Inm.FrmFichaInterpol(tramiteInmActual);
                DialogResult resultadoFicha = frm.ShowDialog();
                if (resultadoFicha == DialogResult.OK)
                {
                    nroFichaInter = frm.sNumeroTramite;
                    fechaInter = frm.sFechaInterpol;
                    // EstadoFichaInterpol is a field. When the dialog is cancelled it keeps its
                    // previous value, and the check below is skipped.
                    EstadoFichaInterpol = frm.sEstadoDocumento;
                    frm.Dispose();
                }
                if (resultadoFicha == DialogResult.OK && EstadoFichaInterpol == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                {
                    try
                    {
                        // Records the output document as type ID_DOC_INTERPOL with the number and
                        // date from the dialog, then reloads the case. Any failure goes to
                        // SimException.LanzarError.
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INTERPOL"], nroFichaInter, fechaInter);
                        this.ActualizarTramite();
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the delivery-place combo box. When isEditable, it lists the places for the case's
        /// own dependency. Otherwise it reads the delivery place already stored for the case and
        /// lists all places of that place's dependency. If the stored place has a null
        /// IdDependencia, the list stays empty.
        /// </summary>
        public void cargar_lugar_entrega(bool isEditable, string Dependencia_Mac)
        {
            List<LugarEntregaDependencia> _lstLugarEntrega = new List<LugarEntregaDependencia>();
            if (isEditable)
            {
                _lstLugarEntrega = Globales.ServicioRemoto.LugarEntregaPorDependencia(tramiteInmActual.IdDependencia.Trim());
            }
            else
            {
                LugarEntregaDependencia _lugarEntrega = new LugarEntregaDependencia();
                _lugarEntrega = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);

                if (_lugarEntrega.IdDependencia != null)
                {
                    _lstLugarEntrega = Globales.ServicioRemoto.LugarEntregaPorDependenciaTodos(_lugarEntrega.IdDependencia.Trim());
                }
            }

            cmbLugarEntrega.DataSource = _lstLugarEntrega;
            cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";

            // Preselects the place whose MAC dependency matches the dependency configured for this
            // workstation, and sets the shown text to "LIMA". Trim is called on every item's
            // IdDependenciaMAC, so a null value in the list throws.
            LugarEntregaDependencia objLugar = _lstLugarEntrega.Find(x => (x.IdDependenciaMAC.Trim() == Globales.DependenciaConfigurada.Trim()));
            if (objLugar != null)
            {
                cmbLugarEntrega.SelectedValue = objLugar.IdLugarEntregaDep;
                cmbLugarEntrega.Text = "LIMA";
            }

            // The parameter decides whether dependency "25" keeps the workstation default. The
            // selection moves to the place matching Dependencia_Mac only when Dependencia_Mac is
            // non-empty and either the case dependency is not "25" or the parameter is "0". For
            // example, with dependency "25" and the parameter at "1", the workstation default
            // stays.
            string validaLugarEntrega = Globales.ServicioRemoto.ParametroLeerUnParam("VALIDAR_ENTREGA_DEFAULT");

            if ((!string.IsNullOrEmpty(Dependencia_Mac) && tramiteInmActual.IdDependencia.Trim() != "25") || (validaLugarEntrega == "0" && tramiteInmActual.IdDependencia.Trim() == "25"))
            {
                if (!string.IsNullOrEmpty(Dependencia_Mac))
                {
                    LugarEntregaDependencia objLugar1 = _lstLugarEntrega.Find(x => (x.IdDependenciaMAC.Trim() == Dependencia_Mac.Trim()));
                    if (objLugar1 != null)
                    {
                        cmbLugarEntrega.SelectedValue = objLugar1.IdLugarEntregaDep;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the places of the case's dependency to the combo box without preselecting any
        /// item.
        /// </summary>
        public void obtener_lugar_entrega()
        {
            List<LugarEntregaDependencia> _lstLugarEntrega = new List<LugarEntregaDependencia>();
            _lstLugarEntrega = Globales.ServicioRemoto.LugarEntregaPorDependencia(tramiteInmActual.IdDependencia.Trim());
            LugarEntregaDependencia _lugarEntrega = new LugarEntregaDependencia();
            cmbLugarEntrega.DataSource = _lstLugarEntrega;
            cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";
        }

        /// <summary>
        /// Marks every key press as handled, so typing does not change the combo box; a place can
        /// only be chosen from the list.
        /// </summary>
        private void cmbLugarEntrega_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs the alert check and routes any exception to SimException.LanzarError instead of
        /// letting it escape the click handler.
        /// </summary>
        private void btnVerificarAlertas_Click(object sender, EventArgs e)
        {
            try { this.VerificarAlertas(); }
            catch (Exception ex) { SimException.LanzarError(ex); }
        }

        /// <summary>
        /// Reacts only to clicks in column 5 on a data row; header clicks (RowIndex -1) are
        /// ignored. The alert's current state is read again from the service, not taken from the
        /// grid row.
        /// </summary>
        private void dgvAlertas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dgvAlertas.CurrentCell != null))
            {
                if (Convert.ToInt32(dgvAlertas.CurrentCell.ColumnIndex) == 5)
                {
                    if (e.RowIndex == -1) return;
                    int index = dgvAlertas.CurrentCell.RowIndex;
                    DataGridViewRow row = dgvAlertas.Rows[e.RowIndex];
                    AlertaTramite oAlerta = (AlertaTramite)row.DataBoundItem;

                    AlertaTramite oAlertaEstado = Globales.ServicioRemoto.ListarUnoAlertasTramite(oAlerta);

                    // Stops silently when the service has no state for the alert or its code is
                    // "00". It also stops when alert 1 belongs to a person whose nationality is
                    // not MEX, or alert 2 to a person whose nationality is not COL.
                    if (oAlertaEstado == null || oAlertaEstado.sCodigoMensajeAlerta == "00")
                    {
                        return;
                    }
                    else if (m_persona.IdPaisNacionalidad != "MEX" && oAlertaEstado.nIdAlerta == 1)
                    {
                        return;
                    }
                    else if (m_persona.IdPaisNacionalidad != "COL" && oAlertaEstado.nIdAlerta == 2)
                    {
                        return;
                    }

                    //***Subsanacion ya fue realizado***
                    else if (oAlertaEstado != null && oAlertaEstado.sEstadoSub == "SUBSANADO" && oAlerta.sEstadoSub == "SUBSANADO")
                    {
                        MessageBox.Show("La alerta ya fue subsanado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        // nOpcion 3 opens the correction form for an alert already corrected, both
                        // in the service and in the grid row.
                        FrmSubSanacionAlertas _frmSubSanarAlerta = new FrmSubSanacionAlertas(m_persona, oAlertaEstado);
                        _frmSubSanarAlerta.nOpcion = 3;
                        _frmSubSanarAlerta.ShowDialog();
                    }
                    else
                    {
                        // For REG_MIGRA_EX cases the form opens in correction mode (nOpcion 2)
                        // only when Sw_alerta is 1. Other case types always open it.
                        if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                        {
                            if (Sw_alerta == 1)
                            {
                                FrmSubSanacionAlertas _frmSubSanarAlerta = new FrmSubSanacionAlertas(m_persona, oAlertaEstado);
                                _frmSubSanarAlerta.nOpcion = 2;
                                _frmSubSanarAlerta.ShowDialog();

                                // xTipo 1 after the form closes triggers a reload of the grid from
                                // the service. DataSource is cleared before rebinding, and
                                // AutoGenerateColumns is set to false (the default), so the
                                // designer's columns are kept.
                                if (_frmSubSanarAlerta.xTipo == 1)
                                {
                                    dgvAlertas.DataSource = null;
                                    List<AlertaTramite> laes = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                                    dgvAlertas.AutoGenerateColumns = default;
                                    dgvAlertas.DataSource = laes;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Etapa actual no permite subsanar alertas.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                        }
                        else
                        {
                            FrmSubSanacionAlertas _frmSubSanarAlerta = new FrmSubSanacionAlertas(m_persona, oAlertaEstado);
                            _frmSubSanarAlerta.nOpcion = 2;
                            _frmSubSanarAlerta.ShowDialog();

                            if (_frmSubSanarAlerta.xTipo == 1)
                            {
                                dgvAlertas.DataSource = null;
                                List<AlertaTramite> laes = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                                dgvAlertas.AutoGenerateColumns = default;
                                dgvAlertas.DataSource = laes;
                            }
                        }
                    }
                }
            }
        }
    }
}
