/*
 * Saves a change of migratory status for the current immigration procedure and handles this form's
 * tab and route-sheet navigation. The save handler validates the selected status type, requested
 * status and stay length, then builds a CambioCalMig from the form controls. If m_CCM is set, the
 * record is sent with a modify call; if not, it is registered and then modified. Afterwards the
 * form reloads the status data and may update the foreigner's stay expiry and linked organization.
 * The handlers share the form fields tramiteInmActual, m_persona and m_CCM, which the tab handler
 * also uses to choose how etapas and pagos are loaded.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        /// <summary>
        /// Checks run in a fixed order and the first failure stops the save. The three basic field
        /// checks write their message to label1 and focus the control. The agreement checks show a
        /// message box and sometimes clear checkboxes. Every check in a branch runs before that
        /// branch's remote call, so a failed check sends nothing for the record. Any exception,
        /// including a failed Convert or int.Parse on typed text, goes to SimException.LanzarError.
        /// </summary>
        public void CmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier validation message so a successful save leaves label1 empty.
                label1.Text = "";

                if (cmdTipoCalidad.Text == "")
                {
                    label1.Text = "Debe Seleccionar el Tipo de Calidad Migratoria.";
                    cmdTipoCalidad.Focus();
                    return; 
                }

                if (ctlCodCalmigNueva.Text == "")
                {
                    label1.Text = "Debe Seleccionar Calidad Migratoria Solicitada.";
                    ctlCodCalmigNueva.Focus();
                    return;
                }

                // Stay length is required unless the status type is "I" or the requested status
                // text is RENTISTA. Both of those cases store a Permanencia of 0 and never parse
                // ctlTiempoVisa.
                if (ctlTiempoVisa.Text == "" && cmdTipoCalidad.Text != "I" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                {
                    label1.Text = "Debe Selecionar Tiempo de Visa.";
                    ctlTiempoVisa.Focus();
                    return;
                }

                DateTime FAPRO;
                DateTime FVENCI;

                if (ctlCodCalmigNueva.Text != "" && ctlCodCalmigNueva.Text != null )
                {
                    // With m_CCM set, the record is rebuilt from the controls and sent only
                    // through CambioCalMigModificar, not CambioCalMigRegistrar.
                    if (m_CCM != null)
                    {
                        CambioCalMig m_cambioCalidad = new CambioCalMig();
                        // The previous status id comes from the person's current IdCalidad. The
                        // requested status id comes from the Tag of ctlCodCalmigNueva, while its
                        // Text is the status code checked later by EsCalidadRegularizaResidencia.
                        m_cambioCalidad.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        m_cambioCalidad.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        m_cambioCalidad.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();

                        // The date is parsed again with Convert.ToDateTime once TryParse succeeds,
                        // and .Date drops the time part. Unparsable text, such as an empty masked
                        // field, stores a null approval date.
                        if (DateTime.TryParse(ctlFechaApro.Text, out FAPRO))
                        {
                            m_cambioCalidad.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "";
                            m_cambioCalidad.FechaAprobacion = null;
                        }


                        // The expiry is null when the typed expiry date does not parse. It equals
                        // the approval date for RENTISTA or INMIGRANTE, and may be null there too.
                        // Otherwise a date from ObtenerFechaVencVisa takes priority over the typed
                        // date.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out FVENCI))
                        {
                            string fechaVencVisa = "";
                            if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                            {
                                if (ctlTiempoVisa.Text != null && ctlTiempoVisa.Text != "")
                                {
                                    // Only the first character of label3's text is passed. If
                                    // label3 is empty, Substring throws, and the exception reaches
                                    // the catch block.
                                    fechaVencVisa = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                }
                                // Example: if ObtenerFechaVencVisa returns an empty string, the
                                // parsed ctlFechaVenci date is used. Any other returned string is
                                // converted and used in its place.
                                m_cambioCalidad.FechaVencimiento = fechaVencVisa != "" ? Convert.ToDateTime(fechaVencVisa) : FVENCI.Date;
                            }
                            else
                            {
                                m_cambioCalidad.FechaVencimiento = m_cambioCalidad.FechaAprobacion;
                            }
                        }
                        else
                        {
                            m_cambioCalidad.FechaVencimiento = null;
                        }

                        // "T" stores TipoPermanencia "D" with the typed length. "R" stores "A"
                        // with the typed length, or 0 for RENTISTA. "I" stores "A" with 0, and "N"
                        // stores "A" with 1. Any other text matches no case, so both properties
                        // keep whatever CambioCalMig sets by default.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                m_cambioCalidad.TipoPermanencia = "D";
                                // Convert.ToInt32 throws FormatException on non-numeric text, and
                                // that exception is handled by the catch block.
                                m_cambioCalidad.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                m_cambioCalidad.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    m_cambioCalidad.Permanencia = 0;
                                }
                                else
                                {
                                    m_cambioCalidad.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                m_cambioCalidad.TipoPermanencia = "A";
                                m_cambioCalidad.Permanencia = 0;
                                break;
                            case "N":
                                m_cambioCalidad.TipoPermanencia = "A";
                                m_cambioCalidad.Permanencia = 1;
                                break;
                        }

                        // The checks below only apply to status type "R". With a stay of "2",
                        // exactly one of the three agreement boxes must be checked. With "1", none
                        // may be checked. "0" is rejected unless the requested status is RENTISTA.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                // The pairwise tests reject any two or all three boxes checked.
                                // Example: if Argentina and MERCOSUR are both ticked, the first
                                // pair is true and the save stops.
                                if ((chkCArg.Checked && chkAMSur.Checked) || (chkCArg.Checked && chkRegResid.Checked) || (chkAMSur.Checked && chkRegResid.Checked))
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                // The Argentina agreement requires the beneficiary's nationality
                                // id to equal "ARN". On failure that box is unticked so the user
                                // must choose again.
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                // The code compared here is the Text of ctlCodCalmigNueva, not its
                                // Tag id.
                                if (chkRegResid.Checked && !EsCalidadRegularizaResidencia(ctlCodCalmigNueva.Text))
                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                // The three agreement flags are copied only when all checks for a
                                // stay of "2" pass. With other stay lengths the flags are not set
                                // here.
                                m_cambioCalidad.AcuerdoMercoSur = chkAMSur.Checked;
                                m_cambioCalidad.ConvenioArgentina = chkCArg.Checked;
                                m_cambioCalidad.RegularResidencia = chkRegResid.Checked;
                            }
                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
                                if (chkCArg.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (chkAMSur.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (chkRegResid.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }

                        // For status type "I", these checks only run when the Argentina or
                        // MERCOSUR box is ticked. Unlike type "R", there is no check for an empty
                        // selection and no EsCalidadRegularizaResidencia check.
                        if (cmdTipoCalidad.Text == "I" && (chkCArg.Checked || chkAMSur.Checked))
                        {
                            if ((chkCArg.Checked && chkAMSur.Checked) || (chkCArg.Checked && chkRegResid.Checked) || (chkAMSur.Checked && chkRegResid.Checked))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                chkCArg.Checked = false;
                                return;
                            }
                            if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            m_cambioCalidad.AcuerdoMercoSur = chkAMSur.Checked;
                            m_cambioCalidad.ConvenioArgentina = chkCArg.Checked;
                            m_cambioCalidad.RegularResidencia = chkRegResid.Checked;
                        }

                        // The flag is set just before the modify call, so every record saved on
                        // this path goes out with PermiTempPerma true.
                        m_cambioCalidad.PermiTempPerma = true;

                        Globales.ServicioRemoto.CambioCalMigModificar(m_cambioCalidad);
                    }
                    // With no m_CCM, a new record is built. Its FechaCambioCalidad is the date and
                    // time returned by the remote service.
                    if (m_CCM == null)
                    {
                        DateTime hoy = Globales.ServicioRemoto.FechaActual();
                        CambioCalMig m_cambioCalidad = new CambioCalMig();
                        m_cambioCalidad.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        m_cambioCalidad.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        m_cambioCalidad.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();
                        m_cambioCalidad.FechaCambioCalidad =  hoy;
                        // Same mapping of status type to TipoPermanencia and Permanencia as in the
                        // modify path.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                m_cambioCalidad.TipoPermanencia = "D";
                                m_cambioCalidad.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                m_cambioCalidad.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    m_cambioCalidad.Permanencia = 0;
                                }
                                else
                                {
                                    m_cambioCalidad.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                m_cambioCalidad.TipoPermanencia = "A";
                                m_cambioCalidad.Permanencia = 0;
                                break;
                            case "N":
                                m_cambioCalidad.TipoPermanencia = "A";
                                m_cambioCalidad.Permanencia = 1;
                                break;
                        }

                        // Same agreement rules as in the modify path: exactly one box for a stay
                        // of "2", none for "1", and "0" rejected unless the status is RENTISTA.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                if ((chkCArg.Checked && chkAMSur.Checked) || (chkAMSur.Checked && chkRegResid.Checked) || (chkCArg.Checked && chkRegResid.Checked))
                                {
                                    MessageBox.Show("Indique sólo CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                if (chkRegResid.Checked && !EsCalidadRegularizaResidencia(ctlCodCalmigNueva.Text))
                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                m_cambioCalidad.AcuerdoMercoSur = chkAMSur.Checked;
                                m_cambioCalidad.ConvenioArgentina = chkCArg.Checked;
                                m_cambioCalidad.RegularResidencia = chkRegResid.Checked;
                            }
                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
                                if (chkCArg.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (chkAMSur.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                if (chkRegResid.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }

                        // Type "I" agreement checks, run only when the Argentina or MERCOSUR box
                        // is ticked.
                        if (cmdTipoCalidad.Text == "I" && (chkCArg.Checked || chkAMSur.Checked))
                        {
                            if ((chkCArg.Checked && chkAMSur.Checked) || (chkCArg.Checked && chkRegResid.Checked) || (chkAMSur.Checked && chkRegResid.Checked))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                chkCArg.Checked = false;
                                return;
                            }
                            if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            m_cambioCalidad.AcuerdoMercoSur = chkAMSur.Checked;
                            m_cambioCalidad.ConvenioArgentina = chkCArg.Checked;
                            m_cambioCalidad.RegularResidencia = chkRegResid.Checked;
                        }

                        // Unlike the modify path, both dates here come straight from the typed
                        // fields. ObtenerFechaVencVisa is not used, and there is no RENTISTA or
                        // INMIGRANTE rule. Unparsable text stores null.
                        if (DateTime.TryParse(ctlFechaApro.Text, out FAPRO))
                        {
                            m_cambioCalidad.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "";
                            m_cambioCalidad.FechaAprobacion = null;
                        }
                        if (DateTime.TryParse(ctlFechaVenci.Text, out FVENCI))
                        {
                            m_cambioCalidad.FechaVencimiento = Convert.ToDateTime(ctlFechaVenci.Text).Date;
                        }
                        else
                        {
                            m_cambioCalidad.FechaVencimiento = null;
                        }

                        // The record is registered first and then sent again with PermiTempPerma
                        // true, so two remote calls are made for one new record.
                        Globales.ServicioRemoto.CambioCalMigRegistrar(m_cambioCalidad);
                        m_cambioCalidad.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(m_cambioCalidad);
                    }
                    // Reloads the status data for the procedure after either save path, so the
                    // form reflects what was stored.
                    CargarDatosCalidad(tramiteInmActual);

                    if (ctlFecha.Visible)
                    {
                        // "  /  /" is the masked text of an empty date field. By this point the
                        // status change has already been sent, so returning here only skips the
                        // stay-expiry update and the organization steps below.
                        if (ctlFecha.Text != "  /  /")
                        {
                            // The stay expiry is taken from ctlFecha, not from the record's
                            // FechaVencimiento, and "CAMBIO CALIDAD MIGRATORIA" is passed as the
                            // reason text.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_persona.IdPersona, Convert.ToDateTime(ctlFecha.Text), "CAMBIO CALIDAD MIGRATORIA");
                        }
                        else
                        {
                            MessageBox.Show("Escriba los Dias o Años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ctlTiempoVisa.Focus();
                            return;
                        }
                    }
                }

                // The organization steps need both a code and a name, and they run even when no
                // status was saved. A non-numeric code makes int.Parse throw, and the exception
                // goes to the catch block.
                if (ctlCodEntidad.Text != "" && ctlEntidad.Text != "")
                {                 
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(int.Parse(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                    // The same organization id is linked to the procedure number and to the
                    // foreigner.
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, int.Parse(ctlCodEntidad.Text), "CAMBIO CAL. MIGRATORIA");
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"])
                    && m_etapaActual.Estado == "I")
                {
                    int limi = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Returns true only for the ten exact, case-sensitive codes listed. Example: "FEB" gives
        /// true, while "feb", an empty string or null fall to default and give false.
        /// </summary>
        private static bool EsCalidadRegularizaResidencia(string codigoCalidad)
        {
            switch (codigoCalidad)
            {
                case "WRA":
                case "IPA":
                case "FEB":
                case "FEC":
                case "FED":
                case "FEE":
                case "FPB":
                case "FPC":
                case "FPD":
                case "FPE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Opens the route sheet only if the current operator has the CONSHOJARUTA permission and a
        /// procedure is loaded.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // Rereads the procedure from the remote service and replaces the shared
                    // tramiteInmActual field. The dialog and the other handlers then see the
                    // current stored data, not the copy loaded earlier.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
                    frm.ShowDialog();
                }
            }
        }
        
        /// <summary>
        /// Loads the content for the tab named by TabCCM.SelectedTab. tabPage1 refreshes the
        /// procedure and its etapas. tabPage2 and tabPage3 need a loaded procedure; without one
        /// they send the user back to the first tab and show a message. Other tab names do nothing.
        /// </summary>
        private void TabCCM_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (TabCCM.SelectedTab.Name)
            {
                case "tabPage1":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);
                    }
                    break;
                case "tabPage2":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);
                        // Any procedure state other than "P" puts the procedure, beneficiary,
                        // etapas and pagos controls into read-only mode.
                        if (tramiteInmActual.EstadoActual != "P")
                        {
                            userTramite1.ActivarControlesporEstado(false);
                            userBeneficiario1.ActivarControlesporEstado(false);
                            userEtapas1.ControlEtapaModoLectura(true);
                            userPagos1.ControlPagoModoLectura(true);
                        }
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case "tabPage3":

                    if (tramiteInmActual != null)
                    {
                        // When m_CCM exists and its RegularResidencia flag is set, pagos load
                        // through RRECargarPagos and the procedure's etapas are refreshed.
                        // Otherwise pagos load through CargarPagos. Both calls receive the
                        // selected status type text.
                        if (m_CCM != null && m_CCM.RegularResidencia)
                        {
                            userPagos1.RRECargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0, true);
                            ActualizarTramite();
                            userTramite1.CargarEtapas(tramiteInmActual);
                        }
                        else
                        {
                            userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                        }
                    } 
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
           }
       
           
        }

        /// <summary>
        /// Passes the given procedure's current etapa id to BloquarDatosObservados. The form's own
        /// tramiteInmActual is not used here.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }
    }
}
