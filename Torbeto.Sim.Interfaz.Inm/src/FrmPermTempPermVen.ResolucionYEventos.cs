/*
 * Handles the resolution lookups, visa expiry calculation and event handlers for a form that
 * processes a change of migratory status on the current procedure, `tramiteInmActual`. Official
 * documents are read from `Globales.ServicioRemoto` using the procedure number and a document type
 * id taken from `Globales.ParametroMaestro`. `ValidarRegistroRD` and `CargarResolucion` walk the
 * same ordered chain of six resolution types, and the first type found decides the result. Three
 * agreement checkboxes clear one another so that at most one stays checked. The button handlers
 * refresh the procedure through `ActualizarTramite`, or check form state, before opening a modal
 * dialog.
 */
using System;
using System.Windows.Forms;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Data.SqlClient;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        /// <summary>
        /// `valor` picks the duration unit: "D" for days, "M" for months, "A" for years; any other
        /// code returns an empty string. The expiry date is the approval date in `ctlFechaApro`
        /// plus the amount in `ctlTiempoVisa`, returned as short date text in the current culture.
        /// For example, approval 15/01/2023 with duration 6 and "M" gives 15/07/2023.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            //Validaciones
            if (ctlTiempoVisa.Text == "")
            {
                return "";
            }
            // These two literals are the two forms an empty masked approval date can take, so
            // either one means no date has been entered yet.
            if (ctlFechaApro.Text == "__/__/____")
            {
                return "";
            }
            if (ctlFechaApro.Text == "  /  /")
            {
                return "";
            }

            //Se obtine la fecha de vencimiento de la Visa en función del tiempo de duración ingresado
            //y de la fecha de aprobación
            try
            {
                switch (valor)
                {
                    case "D":
                        // Days are parsed as a double, so a fractional amount is allowed, but the
                        // final `.Date` drops the time. For example, 1.5 days from 10/03/2023
                        // 00:00 reaches 11/03/2023 12:00 and is shown as 11/03/2023.
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddDays(Convert.ToDouble(ctlTiempoVisa.Text)).Date.ToShortDateString();
                    case "M":
                        // `AddMonths` clamps to the end of a shorter month, so 31/01/2023 plus 1
                        // month gives 28/02/2023.
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddMonths(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();
                    case "A":
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddYears(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                // A non-numeric duration or an unparsable date ends up here and is passed to
                // `SimException.LanzarError`. If that call returns, the caller gets an empty
                // string as in the other no-result cases.
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Enables or disables the CCM group and the document group together.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            this.grupoCCM.Enabled = estado;
            this.grupoDocumento.Enabled = estado;
        }

        /// <summary>
        /// Switches every entity control as one set: the pick, remove and record buttons and the
        /// code and name boxes.
        /// </summary>
        private void Habiliar(bool estado)
        {
            this.cmdEntidad.Enabled = estado;
            this.cmdQuitarEntidad.Enabled = estado;
            this.ctlCodEntidad.Enabled = estado;
            this.ctlEntidad.Enabled = estado;
            this.cmdFichaEntidad.Enabled = estado;
        }

        /// <summary>
        /// Returns true only when the first resolution found for the procedure has a non-blank
        /// number and a date. The types are tried in order: directorial, directorial "IN", then the
        /// four gerencia/PTP types. If a document is found but is incomplete, the user gets an
        /// error and false is returned without trying the later types. If no type is found at all,
        /// false is returned with no message.
        /// </summary>
        private bool ValidarRegistroRD()
        {
            bool retorno = false;

            DocumentoOficial col_RegistroRD = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].ToString());

            if (col_RegistroRD != null)
            {
                if (col_RegistroRD.NumeroDoc == null)
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return retorno;
                }

                if (col_RegistroRD.NumeroDoc.Trim() == "")
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return retorno;
                }

                if (!col_RegistroRD.FechaEnvio.HasValue)
                {
                    MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return retorno;
                }

                // The early returns above already guarantee these conditions, so reaching this
                // point always sets the result to true.
                if (col_RegistroRD.NumeroDoc != null && col_RegistroRD.NumeroDoc.Trim() != "")
                {
                    if (col_RegistroRD.FechaEnvio != null)
                    {
                        retorno = true;
                    }
                }
            }
            else
            {
                // This second directorial type is read only when the first directorial type has no
                // document for the procedure.
                col_RegistroRD = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"].ToString());

                if (col_RegistroRD != null)
                {
                    if (col_RegistroRD.NumeroDoc == null)
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return retorno;
                    }

                    if (col_RegistroRD.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return retorno;
                    }

                    if (!col_RegistroRD.FechaEnvio.HasValue)
                    {
                        MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return retorno;
                    }

                    if (col_RegistroRD.NumeroDoc != null && col_RegistroRD.NumeroDoc.Trim() != "")
                    {
                        if (col_RegistroRD.FechaEnvio != null)
                        {
                            retorno = true;
                        }
                    }
                }
                else
                {
                    // Reached only when neither directorial type exists. The next four types are
                    // tried one at a time, each only while the previous lookup returned null, and
                    // the first document found is the one validated.
                    DocumentoOficial col_RegistroRD1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].ToString());

                    if (col_RegistroRD1 == null)
                    {
                        col_RegistroRD1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"].ToString());
                    }

                    if (col_RegistroRD1 == null)
                    {
                        //Validación de Resoluciones de PTP - Génerico
                        col_RegistroRD1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"].ToString());
                    }

                    if (col_RegistroRD1 == null)
                    {
                        //Validación de Resoluciones de PTP - Génerico
                        col_RegistroRD1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"].ToString());
                    }

                    // If none of the six types exist, `retorno` keeps its initial false.
                    if (col_RegistroRD1 != null)
                    {
                        if (col_RegistroRD1.NumeroDoc == null)
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return retorno;
                        }

                        if (col_RegistroRD1.NumeroDoc.Trim() == "")
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return retorno;
                        }

                        if (!col_RegistroRD1.FechaEnvio.HasValue)
                        {
                            MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return retorno;
                        }

                        if (col_RegistroRD1.NumeroDoc != null && col_RegistroRD1.NumeroDoc.Trim() != "")
                        {
                            if (col_RegistroRD1.FechaEnvio != null)
                            {
                                retorno = true;
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Validar si es de un pais perteneciente al MSur-16/02/2023
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {
            // The answer comes straight from the remote service for the person's nationality
            // country. `objPer` is dereferenced without a check, so passing null throws
            // `NullReferenceException`.
            bool retorno = false;

            bool ExisteRegistro = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);

            if (ExisteRegistro)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
            }
            return retorno;
        }


        private void userTramite1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when the procedure has an organization and the code box is not blank. It
        /// unlinks that organization from the procedure and then clears the foreigner's employer,
        /// tagging that update with the status-change reason text. `Convert.ToInt32` throws if the
        /// code box holds non-numeric text.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual.IdOrganizacion != null)
            {
                if (ctlCodEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);

                    //Actualizando la Entidad empleadora del extranjero
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "CAMBIO CAL. MIGRATORIA");

                    // The boxes are cleared only after both remote calls return, so a failed call
                    // leaves the entity still shown.
                    this.ctlCodEntidad.Text = "";
                    this.ctlEntidad.Text = "";
                    MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }


        /// <summary>
        /// While `ctlNotificar` is validating, focus is moved to `userTramite1`.
        /// </summary>
        private void ctlNotificar_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            userTramite1.Focus();
        }

        /// <summary>
        /// On entering this area with no migratory quality type chosen, focus jumps to the type
        /// picker button, so the type has to be picked first.
        /// </summary>
        private void cCCMN_Enter(object sender, System.EventArgs e)
        {
            if (this.ctlDescTipoCal.Text == "")
            {
                this.cmdTipoCalidad.Focus();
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

        private void btnApelarCCM_Click(object sender, EventArgs e)
        {
            // With no current migratory quality code, nothing can be appealed, so the handler
            // returns without opening the dialog.
            if (this.ctlCodCalmigActual.Text == "") return;

            FrmApelacionTramite frmApelacion = new FrmApelacionTramite(tramiteInmActual.NumeroTramite, 1); //1 = cambio de calidad migratoria
            frmApelacion.ShowDialog();
        }

        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            // `chkRegResid`, `chkCArg` and `chkAMSur` are kept mutually exclusive. Unchecking the
            // other two raises their `CheckedChanged` events, but their bodies run only when
            // checked, so the handlers do not loop.
            if (chkRegResid.Checked)
            {
                chkCArg.Checked = false;
                chkAMSur.Checked = false;
            }
        }

        private void chkAMSur_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAMSur.Checked)
            {
                chkRegResid.Checked = false;
                chkCArg.Checked = false;

                // When the new migratory quality is "INMIGRANTE", this agreement option disables
                // the visa duration and date inputs and their labels.
                if (this.ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    this.label7.Enabled = false;
                    this.ctlTiempoVisa.Enabled = false;
                    this.label3.Enabled = false;
                    this.ctlFecha.Enabled = false;
                }
            }
        }

        private void chkCArg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCArg.Checked)
            {
                chkRegResid.Checked = false;
                chkAMSur.Checked = false;

                // This is the same "INMIGRANTE" rule as for `chkAMSur`: the duration and date
                // inputs and their labels are disabled.
                if (this.ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    this.label7.Enabled = false;
                    this.ctlTiempoVisa.Enabled = false;
                    this.label3.Enabled = false;
                    this.ctlFecha.Enabled = false;
                }
            }
        }

        private void btnCovMT_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null) return;

            // The procedure is refreshed first. It is checked for null again afterwards, and the
            // contracts dialog opens only for users who hold the "EDITAR_FC_MTPE" permission.
            ActualizarTramite();

            if (tramiteInmActual != null)
            {
                //Validar si el usuario tiene el permiso FC MTPE
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_FC_MTPE", true, true))
                {
                    // An empty `IdPersona` opens the contracts form with no person. Otherwise the
                    // form opens for the procedure's person.
                    if (tramiteInmActual.IdPersona == Guid.Empty)
                    {
                        FrmContratosMTPE frmContratosMT = new FrmContratosMTPE();
                        frmContratosMT.ShowDialog();
                    }
                    else
                    {
                        FrmContratosMTPE frmContratosMT = new FrmContratosMTPE(tramiteInmActual.IdPersona);
                        frmContratosMT.ShowDialog();
                    }
                }
            }
        }

        private void btnObsRevision_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null) return;

            // The procedure is refreshed before the reviewer record is read by procedure number.
            ActualizarTramite();

            if (tramiteInmActual != null)
            {
                string strObservaciones = "";
                int nIdOperadorDesig = 0;

                //Observaciones Generales
                ExpedienteRevisor Datos = new ExpedienteRevisor();
                Datos = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);
                // With no reviewer record, the dialog gets empty observations and operator 0. A
                // record whose "other" observation is null still supplies its designated operator.
                if (Datos == null)
                {
                    strObservaciones = "";
                }
                else
                {
                    if (Datos.sObservacionOtro != null)
                    {
                        strObservaciones = Datos.sObservacionOtro;
                    }
                    nIdOperadorDesig = Convert.ToInt32(Datos.nIdOperadorDesig);
                }

                // The dialog title carries the procedure number. The last argument is passed as
                // the literal "1".
                FrmObservacionAllInm Formulario = new FrmObservacionAllInm("Revisores/Evaluadores: Observaciones.   " + tramiteInmActual.NumeroTramite, tramiteInmActual.IdTipoTramite, strObservaciones, nIdOperadorDesig, "1");
                Formulario.ShowDialog();
            }
        }

        private void btnVisualizarInf_Click(object sender, EventArgs e)
        {

        }

        private void btnVisualizarRG_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the first resolution found in `m_DocumentoResolucion`, trying the same six types
        /// in the same order as `ValidarRegistroRD`. Number and date are not checked here, and the
        /// field stays null when no type matches.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            //Valida registro de resolución directoral
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }

            //Valida registro de resolución de gerencia
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }

            //Valida registro de resoluciones de PTP
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }

            //Validación de Resoluciones de PTP - Génerico
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }

            //Validación de Resoluciones de PTP - Génerico
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }

            //Mostrando la descripción del documento
            if (m_DocumentoResolucion != null)
            {
                // Only the temporary PTP resolution type gets the label "Nº R.:". Every other type
                // found, including the directorial ones, gets "Nº R.G.:". When nothing is found,
                // the label keeps its previous text.
                this.label24.Text = m_DocumentoResolucion.IdDocumento == Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"] ? "Nº R.:" : "Nº R.G.:";
            }
        }

        /// <summary>
        /// Stores the first report found in `col_Informe`, trying the internal report, then the
        /// scanned report, then the scanned SGIN report. The field is null when none exist.
        /// </summary>
        private void CargarInforme(string tramite)
        {
            //Valida registro del informe 
            col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);

            //Valida registro del informe scanneado
            if (col_Informe == null)
            {
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
            }

            //Valida registro del informe scanneado SGIN
            if (col_Informe == null)
            {
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
            }
        }

        private void btnInPeRe_Click(object sender, EventArgs e)
        {
            // Two preconditions apply: a current migratory quality code must be shown, and `m_CCM`
            // must already be set. The message tells the user to save first; only then does the
            // person registration dialog open for the procedure.
            if (this.ctlCodCalmigActual.Text == "") return;

            if (m_CCM == null)
            {
                MessageBox.Show("Primero presione el botón 'Grabar'.!!!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmRegPersResol Formulario = new FrmRegPersResol(tramiteInmActual);
            Formulario.ShowDialog();
        }
    }
}
