/*
 * Saves a migratory-quality change for the procedure loaded in the form, and handles the form's
 * document, route-sheet and tab events plus two enablement helpers. The save handler first
 * validates the quality type, the requested quality and the visa time. It then builds a
 * CambioCalMig and either modifies the record tied to m_CCM or, when m_CCM is null, registers a
 * new one and then modifies it with PermiTempPerma set. After saving it reloads quality data, may
 * update the foreigner's stay expiry and organization, and unlocks the Interpol step by age. The
 * other handlers share tramiteInmActual, m_CCM and m_etapaActual, refresh the procedure through
 * Globales.ServicioRemoto and open modal dialogs.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Each validation failure shows its message, either in label1 or in a MessageBox, and
        /// returns before any remote write. Once a CambioCalMig has been sent, the later steps run
        /// in order: reload the quality data, update the stay expiry, link the organization, enable
        /// the documents button and handle the Interpol step. Any exception thrown on the way,
        /// including a failed number or date conversion, ends up in the catch block.
        /// </summary>
        public void CmdGrabar_Click(System.Object sender, System.EventArgs e)
        {
            try
            {               
                // Clears the previous validation message so that only the current failure, if any,
                // is shown.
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


                // Visa time is required except when the type is "I" or the new quality reads
                // "RENTISTA". For example, type "T" with an empty time stops here, so the later
                // Convert.ToInt32 of that text is never reached with an empty value on this path.
                if (ctlTiempoVisa.Text == "" && cmdTipoCalidad.Text != "I" && ctlCalMigNueva.Text.Trim() != "RENTISTA" )
                {

                    label1.Text = "Debe Selecionar Tiempo de Visa.";
                    ctlTiempoVisa.Focus();
                    return;
                }

                if (ctlCodCalmigNueva.Text != "")
                {
                    // An existing change record is being edited, so the object is rebuilt from the
                    // form and sent as a modification; no FechaCambioCalidad is set on this path.
                    if (m_CCM != null)
                    {

                        CambioCalMig cc = new CambioCalMig();
                        // IdCalSolicitada comes from the Tag of the requested-quality control, not
                        // from its text; the text holds the quality code that is checked further
                        // down.
                        cc.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        cc.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        cc.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();

                        DateTime auxApro;
                        // The parsed value is discarded and the text is converted again; only the
                        // date part is stored. Unparseable text leaves the approval date null and
                        // marks the evaluation label "Pendiente".
                        if (DateTime.TryParse(ctlFechaApro.Text, out auxApro))
                        {
                             cc.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";

                        }
                        else
                        {
                            lbleval.Text = "Pendiente";
                            cc.FechaAprobacion = null;
                        }

                        #region Harcodeado
                        DateTime auxVenci;

                        // The expiry date is chosen only when the expiry field parses. Otherwise
                        // it stays null, whatever the quality is.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out auxVenci))
                        {
                            string FechaVence = "";
                            // For qualities other than RENTISTA and INMIGRANTE, a non-empty date
                            // from ObtenerFechaVencVisa wins over the typed date. If it returns
                            // "", the typed date is used. ObtenerFechaVencVisa receives the first
                            // character of label3, so an empty label3 would throw in Substring.
                            if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                            {
                                if (ctlTiempoVisa.Text != null && ctlTiempoVisa.Text != "")
                                {
                                    FechaVence = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                }

                                cc.FechaVencimiento = FechaVence != "" ? Convert.ToDateTime(FechaVence) : auxVenci.Date;
                            }
                            else
                            {
                                // RENTISTA and INMIGRANTE copy the approval date, which is null if
                                // the approval field did not parse.
                                cc.FechaVencimiento = cc.FechaAprobacion;
                            }
                        }
                        else
                        {
                            cc.FechaVencimiento = null;
                        }

                        // Maps the type to the stay kind: "T" gives "D" with the typed time, "R"
                        // gives "A" with the typed time (0 for RENTISTA), "I" gives "A" with 0,
                        // and "N" gives "A" with 1. Any other text leaves both fields unset.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                cc.TipoPermanencia = "D";
                                // Convert.ToInt32 throws on non-numeric text. This reaches the
                                // catch block before anything is saved.
                                cc.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                cc.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    cc.Permanencia = 0;
                                }
                                else
                                {
                                    cc.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                cc.TipoPermanencia = "A";
                                cc.Permanencia = 0;
                                break;
                            case "N":
                                cc.TipoPermanencia = "A";
                                cc.Permanencia = 1;
                                break;
                        }


                        // Applies the agreement rules for type "R". With a 2-year time, exactly
                        // one of the three agreement boxes must be checked and must match the
                        // beneficiary. With 1 year, no box may be checked. A time of "0" is
                        // rejected unless the quality is RENTISTA.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                // Any pair of checked boxes matches one of these terms. For
                                // example, CArg and RegResid checked gives the "only one" error.
                                // The triple case is already covered by the pairs.
                                if ((chkCArg.Checked == true & chkAMSur.Checked == true & chkRegResid.Checked == true)
                                || (chkCArg.Checked == true & chkAMSur.Checked == true)
                                || (chkCArg.Checked == true & chkRegResid.Checked == true)
                                || (chkAMSur.Checked == true & chkRegResid.Checked == true))
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkCArg.Checked == false & chkAMSur.Checked == false & chkRegResid.Checked == false)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                else if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                else if (chkRegResid.Checked == true && (ctlCodCalmigNueva.Text != "WRA" & ctlCodCalmigNueva.Text != "IPA" & ctlCodCalmigNueva.Text != "FEB"
                                        & ctlCodCalmigNueva.Text != "FEC" & ctlCodCalmigNueva.Text != "FED" & ctlCodCalmigNueva.Text != "FEE"
                                        & ctlCodCalmigNueva.Text != "FPB" & ctlCodCalmigNueva.Text != "FPC" & ctlCodCalmigNueva.Text != "FPD"
                                        & ctlCodCalmigNueva.Text != "FPE"))
                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                else
                                {
                                    // The three flags are copied only after every check above has
                                    // passed for a 2-year "R" request.
                                    cc.AcuerdoMercoSur = chkAMSur.Checked;
                                    cc.ConvenioArgentina = chkCArg.Checked;
                                    cc.RegularResidencia = chkRegResid.Checked;
                                }
                            }


                            // Reached only when the time is not "2", so no agreement flag is
                            // copied into the record on this path.
                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
                                if (chkCArg.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkAMSur.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkRegResid.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            // Stops a zero duration. RENTISTA is excluded because its stay is
                            // stored as 0 by the switch above.
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }

                        // Type "I" runs the agreement checks only when the Argentine or MERCOSUR
                        // box is checked. RegResid alone skips this block, so no flags are copied
                        // in that case.
                        if (cmdTipoCalidad.Text == "I" && (chkCArg.Checked == true || chkAMSur.Checked == true))
                        {
                            if ((chkCArg.Checked == true & chkAMSur.Checked == true & chkRegResid.Checked == true)
                                || (chkCArg.Checked == true & chkAMSur.Checked == true)
                                || (chkCArg.Checked == true & chkRegResid.Checked == true)
                                || (chkAMSur.Checked == true & chkRegResid.Checked == true))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                return;
                            }
                            else if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            else
                            {
                                cc.AcuerdoMercoSur = chkAMSur.Checked;
                                cc.ConvenioArgentina = chkCArg.Checked;
                                cc.RegularResidencia = chkRegResid.Checked;
                            }
                        }


                        // Marks the change as a temporary-to-permanent one before the single
                        // modify call for the existing record.
                        cc.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(cc);

                        #endregion
                    }

                    // Handles a procedure with no change record yet: the object is built and
                    // validated first, then registered and then modified.
                    if (m_CCM == null)
                    {
                        // The change date comes from the server clock, not from the local machine.
                        DateTime FechaSistema = Globales.ServicioRemoto.FechaActual();

                        CambioCalMig cc = new CambioCalMig();
                        cc.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        cc.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        cc.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();
                        cc.FechaCambioCalidad = FechaSistema;

                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                cc.TipoPermanencia = "D";
                                cc.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                cc.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    cc.Permanencia = 0;
                                }
                                else
                                {
                                    cc.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                cc.TipoPermanencia = "A";
                                cc.Permanencia = 0;
                                break;
                            case "N":
                                cc.TipoPermanencia = "A";
                                cc.Permanencia = 1;
                                break;
                        }
                        // Applies the same agreement rules as the existing-record branch. Here
                        // they run before the dates are read, so a validation return leaves the
                        // approval label untouched.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                if ((chkCArg.Checked == true & chkAMSur.Checked == true & chkRegResid.Checked == true)
                                || (chkCArg.Checked == true & chkAMSur.Checked == true)
                                || (chkAMSur.Checked == true & chkRegResid.Checked == true)
                                || (chkCArg.Checked == true & chkRegResid.Checked == true))
                                {
                                    MessageBox.Show("Indique sólo CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkCArg.Checked == false & chkAMSur.Checked == false & chkRegResid.Checked == false)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.",
                                         "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                else if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                } else if (chkRegResid.Checked == true && (ctlCodCalmigNueva.Text != "WRA" & ctlCodCalmigNueva.Text != "IPA" & ctlCodCalmigNueva.Text != "FEB"
                                        & ctlCodCalmigNueva.Text != "FEC" & ctlCodCalmigNueva.Text != "FED" & ctlCodCalmigNueva.Text != "FEE"
                                        & ctlCodCalmigNueva.Text != "FPB" & ctlCodCalmigNueva.Text != "FPC" & ctlCodCalmigNueva.Text != "FPD"
                                        & ctlCodCalmigNueva.Text != "FPE"))
                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                } else {
                                    cc.AcuerdoMercoSur = chkAMSur.Checked;
                                    cc.ConvenioArgentina = chkCArg.Checked;
                                    cc.RegularResidencia = chkRegResid.Checked;
                                }
                            }

                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
                                if (chkCArg.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkAMSur.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (chkRegResid.Checked == true)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.",
                                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.",
                                    "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }

                        // Applies the same type "I" rules as the existing-record branch; RegResid
                        // alone again leaves the flags unset.
                        if (cmdTipoCalidad.Text == "I" && (chkCArg.Checked == true || chkAMSur.Checked == true))
                        {
                            if ((chkCArg.Checked == true & chkAMSur.Checked == true & chkRegResid.Checked == true)
                                || (chkCArg.Checked == true & chkAMSur.Checked == true)
                                || (chkCArg.Checked == true & chkRegResid.Checked == true)
                                || (chkAMSur.Checked == true & chkRegResid.Checked == true))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                return;
                            }
                            else if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            else
                            {
                                cc.AcuerdoMercoSur = chkAMSur.Checked;
                                cc.ConvenioArgentina = chkCArg.Checked;
                                cc.RegularResidencia = chkRegResid.Checked;
                            }
                        }


                        DateTime auxApro;

                        if (DateTime.TryParse(ctlFechaApro.Text, out auxApro))
                        {
                            cc.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "Pendiente";
                            cc.FechaAprobacion = null;
                        }

                        DateTime auxVenci;

                        // On this path the expiry is the typed date only, with no
                        // ObtenerFechaVencVisa or RENTISTA/INMIGRANTE special cases.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out auxVenci))
                        {
                            cc.FechaVencimiento = Convert.ToDateTime(ctlFechaVenci.Text).Date;
                        }
                        else
                        {
                            cc.FechaVencimiento = null;
                        }

                        // Registers first and then sends the same object as a modification with
                        // PermiTempPerma set. PermiTempPerma is therefore applied through the
                        // modify call, not the register call.
                        Globales.ServicioRemoto.CambioCalMigRegistrar(cc);
                        cc.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(cc);

                    }
                   
                    // Runs after either branch has written the change, with tramiteInmActual,
                    // before the stay expiry is touched.
                    CargarDatosCalidad(tramiteInmActual);

                    // The stay expiry is updated only when the date control is visible. A text
                    // equal to the blank pattern "  /  /" triggers a warning and a return, but the
                    // change record has already been saved by then.
                    if (ctlFecha.Visible)
                    {
                        if (ctlFecha.Text != "  /  /")
                        {
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_persona.IdPersona, Convert.ToDateTime(ctlFecha.Text), "CAMBIO CALIDAD MIGRATORIA");
                        }
                        else
                        {
                            MessageBox.Show("Escriba los Dias o Años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlTiempoVisa.Focus();
                            return;
                        }
                    }
                   
                }

                // Both the organization code and the name must be filled in. The code is parsed
                // with Int32.Parse, so non-numeric text throws into the catch block before either
                // call.
                if (ctlCodEntidad.Text != "" && ctlEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Int32.Parse(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, Int32.Parse(ctlCodEntidad.Text), "CAMBIO CAL. MIGRATORIA");
                }

                // Documents become available only after a save that got this far.
                cmdDocumentosAdjuntos.Enabled = true;

                // The Interpol stage id is read from ParametroMaestro and must be in state "I".
                // Then age decides the focus: for example, age 18 enables and focuses ctlInterpol,
                // while age 17 focuses the documents button instead.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                {
                    int Edad;
                    Edad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                    if (Edad >= 18)
                    {
                        ctlInterpol.Enabled = true;
                        ctlInterpol.Focus();
                    }
                    else
                    {
                        cmdDocumentosAdjuntos.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // All failures in the handler, from remote calls or conversions, are passed to
                // SimException.LanzarError.
                SimException.LanzarError(ex);
            }

        }
        #region Eventos de los Botones
        /// <summary>
        /// Runs only if the operator holds the "CONSREQUISITOS" permission and a procedure is
        /// loaded. The requirements dialog is modal, so the refresh and the focus move happen after
        /// it closes.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(System.Object sender, System.EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // The Tag is cast straight to int. When it is null, quality id 1 is passed to
                    // the requirements dialog instead.
                    if (ctlCodCalmigNueva.Tag != null)
                    {
                        FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, (int)ctlCodCalmigNueva.Tag, false);
                        
                        frm.ShowDialog();
                    }
                    else
                    {
                        FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, 1, false);
                        
                        frm.ShowDialog();
                    }

                    // Reloads the procedure so that any change made in the dialog is seen by the
                    // form.
                    this.ActualizarTramite();
                     this.cmdInforme.Focus();
                }
            }
        }

        private void cmdHojaRuta_Click(System.Object sender, System.EventArgs e)
        {
            // Requires the "CONSHOJARUTA" permission. The procedure is reread from the server and
            // replaces the shared field before the route sheet opens, so the sheet and the form
            // see the same data.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
                    frm.ShowDialog();

                }
            }

        }

        /// <summary>
        /// Refreshes the tab being switched to, keyed on the tab name. Tabs 2 and 3 need a loaded
        /// procedure; without one, the handler falls back to tab 0 and shows a warning.
        /// </summary>
        private void TabCCM_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (TabCCM.SelectedTab.Name)
            {
                case "tabPage1":                    
                    if (tramiteInmActual != null)
                    {
                        this.ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);                        
                    }                 
                    break;
                case "tabPage2":
                    if (tramiteInmActual != null)
                    {
                        this.ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);

                        // Any state other than "P" puts the procedure, beneficiary, stage and
                        // payment controls into read-only mode.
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
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "tabPage3":
                    if (tramiteInmActual != null)
                    {
                        // With no change record, the normal payment load is used. A record with
                        // RegularResidencia set uses the regularization payment load and then
                        // refreshes the procedure and its stages.
                        if (m_CCM == null)
                        {
                            userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                        }
                        else
                        {
                            if (m_CCM.RegularResidencia == true)
                            {
                                userPagos1.RRECargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0, true);
                                this.ActualizarTramite();
                                userTramite1.CargarEtapas(tramiteInmActual);
                            }
                            else
                            {
                                userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                            }
                           
                        }
                        
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

            }
        }
      #endregion

        #region Metodos

        /// <summary>
        /// Visits the group's controls in collection order. Each one before cmdResolucion is
        /// enabled only for stage 2 in state "I". cmdResolucion is also enabled for stage 23. The
        /// break stops the loop, so controls after cmdResolucion keep their current state. For
        /// example, stage 23 in state "I" disables the earlier controls and enables cmdResolucion.
        /// </summary>
        private void habilitaGrupoDocumento(EtapaTramiteInm etapa)
        {
           
                foreach (Control c in grupoDocumento.Controls)
                {
                    if (c.Name.Equals("cmdResolucion"))
                    {
                        c.Enabled = (etapa.IdEtapa == 2 || etapa.IdEtapa == 23) && etapa.Estado == "I" ? true : false;
                        break;
                    }
                    else
                        c.Enabled = (etapa.IdEtapa == 2) && etapa.Estado == "I" ? true : false;

                }           
            
        }

        /// <summary>
        /// The edit-foreigner button is shown only for stages 12, 2 or 23 in state "I". In every
        /// other case it falls through to hidden.
        /// </summary>
        private void muestraEditarExtranjero()
        {
            if (m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa==23)
            {
                if (m_etapaActual.Estado.Equals("I"))
                {
                    cmdEdtExtranjero.Visible = true;
                    return;
                }
            }
            cmdEdtExtranjero.Visible = false;
        }

        #endregion


    }
}
