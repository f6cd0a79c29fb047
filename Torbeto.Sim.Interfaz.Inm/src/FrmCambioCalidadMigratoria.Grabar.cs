/*
 * Validates the migratory status change form and saves it as a CambioCalMig request for the
 * procedure in tramiteInmActual. When m_CCM holds a request, the handler rebuilds the entity from
 * the controls and sends it with CambioCalMigModificar; when m_CCM is null, it registers a new one
 * with CambioCalMigRegistrar. Before either remote call, both paths run similar sets of checkbox,
 * nationality and visa-time rules for types "R" and "I", and a failed rule stops the handler
 * before the save. After the save it calls CargarDatosCalidad, may update the person's stay expiry
 * and organization, and moves focus for the current stage. Exceptions from any step go to
 * SimException.LanzarError.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs as a UI event handler and calls the remote service synchronously. Several checks
        /// change checkbox states, enabled or visible flags, label text or ctlTiempoVisa before
        /// returning, so a rejected click can leave the form altered. The user then has to review
        /// those controls and click again; nothing is restored automatically.
        /// </summary>
        public void CmdGrabar_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Cleared first so a message from an earlier click does not stay beside the
                // current result. Only the three required-field checks below write to label1; the
                // later rules report through MessageBox.
                label1.Text = "";
                // When ACTFINALTRAM() returns true the handler stops here, before any control is
                // read or anything is saved, and shows no message of its own.
                if (ACTFINALTRAM())
                {
                    return;
                }
                // The required-field checks run in a fixed order and stop at the first empty
                // control, giving it focus: the type first, then the requested status code, then
                // the visa time.
                if (cmdTipoCalidad.Text == "")
                {
                    label1.Text = "Debe Seleccionar el Tipo de Calidad Migratoria.";
                    // Focus goes to the empty control so the user can fill it and click again.
                    cmdTipoCalidad.Focus();
                    return;
                }
                if (ctlCodCalmigNueva.Text == "")
                {
                    label1.Text = "Debe Seleccionar Calidad Migratoria Solicitada.";
                    ctlCodCalmigNueva.Focus();
                    return;
                }
                // Visa time may be empty only for type "I", or when the trimmed status text is
                // RENTISTA or PERMANENTE. Example: type "R" with status RENTISTA and an empty visa
                // time passes; type "T" with any other status and an empty visa time stops here.
                if (ctlTiempoVisa.Text == "" && cmdTipoCalidad.Text != "I" && ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                {
                    label1.Text = "Debe Selecionar Tiempo de Visa.";
                    ctlTiempoVisa.Focus();
                    return;
                }
                // Both variables only receive TryParse output. dFechaVencimiento is also read
                // again in the update path as the fallback expiry when no expiry is computed from
                // the visa time.
                DateTime dFechaAprobacion;
                DateTime dFechaVencimiento;
                // Both save paths sit inside this block. The organization and stage steps after it
                // run on any click that gets through without an earlier return.
                if (ctlCodCalmigNueva.Text != "")
                {
                    // A non-null m_CCM means a request already exists, so this branch sends the
                    // rebuilt entity to CambioCalMigModificar instead of registering a new one.
                    if (m_CCM != null)
                    {
                        // A fresh entity is built rather than editing m_CCM. Any property not
                        // assigned below goes to the service with whatever value a new
                        // CambioCalMig holds.
                        CambioCalMig mSoliCambioCalMig = new CambioCalMig();
                        // IdCalSolicitada comes from the Tag of ctlCodCalmigNueva, not from its
                        // Text. Convert.ToInt32 on an object gives 0 for a null Tag and throws for
                        // a non-numeric one, which ends in the outer catch.
                        mSoliCambioCalMig.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        mSoliCambioCalMig.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        // The procedure number links the request to its record. Both paths copy it
                        // from tramiteInmActual, so that object must be loaded before saving.
                        mSoliCambioCalMig.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();
                        // TryParse only decides whether the text is valid; the value is then
                        // parsed again with Convert.ToDateTime and cut to its date part. In this
                        // path lbleval is written before the rules below, so it changes even when
                        // a later rule rejects the save.
                        if (DateTime.TryParse(ctlFechaApro.Text, out dFechaAprobacion))
                        {
                            mSoliCambioCalMig.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            // An empty or unparseable approval date does not block the save. It is
                            // stored as null and lbleval shows "Pendiente".
                            lbleval.Text = "Pendiente";
                            mSoliCambioCalMig.FechaAprobacion = null;
                        }
                        // Update path only: with a visa time, the expiry is not taken from
                        // ctlFechaVenci. It is recomputed from the visa time unit, so a hand-edited
                        // expiry date is replaced. Without one, the ctlFechaVenci date is kept; if
                        // it does not parse, the expiry is null.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out dFechaVencimiento))
                        {
                            // The empty string marks that no expiry was computed. Any other value
                            // is converted with Convert.ToDateTime below, so ObtenerFechaVencVisa
                            // must return text that parses as a date, or the outer catch is
                            // reached.
                            string sFechaVenci = "";
                            // Each comparison trims the status text first, so trailing spaces in
                            // the control do not change which branch runs.
                            if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                            {
                                // If the visa time is empty, sFechaVenci stays "" and the
                                // ctlFechaVenci date parsed above is stored instead.
                                if (ctlTiempoVisa.Text != null && ctlTiempoVisa.Text != "")
                                {
                                    // For the nine listed statuses, the unit letter passed to
                                    // ObtenerFechaVencVisa comes from ctltiempo; for every other
                                    // status it comes from label3. Substring(0, 1) throws on empty
                                    // text, so an empty source here ends in the outer catch.
                                    if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                    {
                                        sFechaVenci = ObtenerFechaVencVisa(ctltiempo.Text.Substring(0, 1));
                                    }
                                    else
                                    {
                                        sFechaVenci = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    }
                                }
                                // Example: a non-empty sFechaVenci is converted and stored. When
                                // it is still "", the date typed in ctlFechaVenci, already parsed
                                // into dFechaVencimiento, is stored without its time part.
                                mSoliCambioCalMig.FechaVencimiento = sFechaVenci != "" ? Convert.ToDateTime(sFechaVenci) : dFechaVencimiento.Date;
                            }
                            else
                            {
                                // For these statuses the expiry equals the approval date. If
                                // ctlFechaApro does not parse, the expiry is null like the
                                // approval date above.
                                mSoliCambioCalMig.FechaVencimiento = mSoliCambioCalMig.FechaAprobacion;
                            }

                        }
                        else
                        {
                            // An expiry field that does not parse gives a null expiry for every
                            // status, including the ones that would otherwise copy the approval
                            // date.
                            mSoliCambioCalMig.FechaVencimiento = null;
                        }
                        // Only "T", "R" and "I" assign TipoPermanencia and Permanencia; any other
                        // type text leaves them as a new entity holds them. For "T", and for "R"
                        // outside RENTISTA and PERMANENTE, Convert.ToInt32 throws on non-numeric
                        // visa time and control goes to the outer catch.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                // Type "T" stores unit "D" whatever ctltiempo shows. Example:
                                // ctlTiempoVisa "90" gives TipoPermanencia "D" and Permanencia 90.
                                mSoliCambioCalMig.TipoPermanencia = "D";
                                mSoliCambioCalMig.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                {
                                    // For the listed statuses other than SUSPENDIDA, a visa time
                                    // above 1 is rejected when the unit starts with "A". Example:
                                    // unit "A" with ctlTiempoVisa "2" shows the warning and
                                    // returns, while ctlTiempoVisa "1", or any unit not starting
                                    // with "A", passes.
                                    if (ctltiempo.Text.Substring(0, 1) == "A" && Convert.ToInt32(ctlTiempoVisa.Text) > 1 && ctlCalMigNueva.Text.Trim() != "SUSPENDIDA")
                                    {
                                        MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    // The stored unit is the same first letter of ctltiempo that
                                    // was tested just above.
                                    mSoliCambioCalMig.TipoPermanencia = ctltiempo.Text.Substring(0, 1);
                                }
                                else
                                {
                                    // Statuses outside the listed nine store unit "A" whatever
                                    // ctltiempo shows.
                                    mSoliCambioCalMig.TipoPermanencia = "A";
                                }

                                // RENTISTA and PERMANENTE store Permanencia 0 and leave the switch
                                // before ctlTiempoVisa is parsed. Their visa time, which may be
                                // empty for them, is therefore never converted.
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA" || ctlCalMigNueva.Text.Trim() == "PERMANENTE")
                                {
                                    mSoliCambioCalMig.Permanencia = 0;
                                    break;
                                }
                                mSoliCambioCalMig.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "I":
                                // Type "I" never reads ctlTiempoVisa, matching its exemption from
                                // the visa-time check: it always stores unit "A" and Permanencia
                                // 0.
                                mSoliCambioCalMig.TipoPermanencia = "A";
                                mSoliCambioCalMig.Permanencia = 0;
                                break;

                        }
                        // For type "R" the rules depend on the procedure date. Dates before
                        // FechaCambNL take the first branch, and later dates take the second. Both
                        // run the same sequence of checks; they differ in the MERCOSUR nationality
                        // rule and in which checkboxes are disabled.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                            {
                                // These checkboxes are disabled on every click that reaches here,
                                // before any rule runs, and they stay disabled if a later rule
                                // returns.
                                chkFamPeru.Enabled = false;
                                chkVencIndef.Enabled = false;

                                // The checkbox rules, and the copy of the four flags plus
                                // chkVencIndef into the entity, run only when the trimmed visa
                                // time is exactly "2". For other values the flags are not set in
                                // this branch, though the type-"I"/chkVencIndef block further down
                                // may set them.
                                if (ctlTiempoVisa.Text.Trim() == "2")
                                {
                                    // A ContarCheks() result of 3 or more is rejected. chkCArg,
                                    // chkAMSur and chkFamPeru are cleared so the user must choose
                                    // again, while chkRegResid keeps its state.
                                    if (ContarCheks() >= 3)
                                    {
                                        MessageBox.Show("Indique a que CONVENIO, ACUERDO, REGULARIZA RESIDENCIA y se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkAMSur.Checked = false;
                                        chkFamPeru.Checked = false;
                                        return;
                                    }
                                    // chkCArg requires IdPaisNacionalidad to equal "ARN" exactly.
                                    // Any other value unchecks the box and stops the save.
                                    if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                    {
                                        MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        return;
                                    }
                                    // In this branch the chkAMSur nationality rule applies at
                                    // every stage. ValidaPersonaMSUR is called only when the box
                                    // is ticked, because && stops at the first false operand.
                                    if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                                    {
                                        MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    // chkRegResid is accepted only with one of the ten codes
                                    // listed: WRA, IPA, FEB, FEC, FED, FEE, FPB, FPC, FPD or FPE.
                                    // The comparison is exact, so a different case or added spaces
                                    // count as another code.
                                    if (chkRegResid.Checked == true && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                    {
                                        MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    // This is reached only with chkFamPeru unchecked. For the
                                    // codes below, a warning is shown and chkRegResid is cleared;
                                    // the save then continues unless no agreement box is left
                                    // ticked.
                                    if (chkFamPeru.Checked == false)
                                    {
                                        // The codes that trigger the warning are FPB, FPC, FPD,
                                        // FPE, CPE, HME, HMA, HMD, HMJ, HAJ, APE and ACC.
                                        if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME" || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                                        {
                                            MessageBox.Show("Presionar Check 'Fam-Peru' sólo si la persona es 'Familiar de Residente Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            chkRegResid.Checked = false;
                                            // chkFamPeru and chkRegResid are both false at this
                                            // point, so the outcome depends on chkAMSur and
                                            // chkCArg. This block runs only for visa time "2", so
                                            // the > 1 test holds whenever it is reached. Example:
                                            // code FPB with no box ticked shows both warnings,
                                            // empties ctlTiempoVisa and returns. With chkAMSur
                                            // ticked, only the first warning shows and the checks
                                            // go on.
                                            if (chkFamPeru.Checked == false && chkAMSur.Checked == false && chkCArg.Checked == false && chkRegResid.Checked == false)
                                            {
                                                if (Convert.ToInt32(ctlTiempoVisa.Text) > 1)
                                                {
                                                    MessageBox.Show("la persona sólo puede tener 1 año'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    ctlTiempoVisa.Text = "";
                                                    ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // Codes AIA and AIM each require their own checkbox. Focus
                                    // moves to the missing checkbox so the user can tick it and
                                    // click again.
                                    if (chkCArg.Checked == false && ctlCodCalmigNueva.Text == "AIA")
                                    {
                                        MessageBox.Show("Falta seleccionar el check de Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Focus();
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIM" && chkAMSur.Checked == false)
                                    {
                                        MessageBox.Show("Falta seleccionar el check de MERCORSUR .", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkAMSur.Focus();
                                        return;
                                    }

                                    // The flags reach the entity only after every rule in this
                                    // block has passed; a return above leaves them unset.
                                    mSoliCambioCalMig.AcuerdoMercoSur = chkAMSur.Checked;
                                    mSoliCambioCalMig.ConvenioArgentina = chkCArg.Checked;
                                    mSoliCambioCalMig.RegularResidencia = chkRegResid.Checked;
                                    mSoliCambioCalMig.FamResPeru = chkFamPeru.Checked;
                                    mSoliCambioCalMig.ConvAcueVencIndef = chkVencIndef.Checked;
                                }
                                // Visa time "1" cannot be combined with any of the four agreement
                                // checkboxes, nor with codes AIA or AIM, which both need "2".
                                // Example: visa "1" with chkCArg ticked shows the first message
                                // and returns before the save.
                                if (ctlTiempoVisa.Text.Trim() == "1")
                                {
                                    if (chkCArg.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkAMSur.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkRegResid.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkFamPeru.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a 'Familiar de Residente - Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIA")
                                    {
                                        MessageBox.Show("Deben ser 2 años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIM")
                                    {
                                        MessageBox.Show("Deben ser 2 años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Procedures dated on or after FechaCambNL run the same rule
                                // sequence, but this branch does not disable chkFamPeru or
                                // chkVencIndef.
                                if (ctlTiempoVisa.Text.Trim() == "2")
                                {
                                    if (ContarCheks() >= 3)
                                    {
                                        MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite (Y si es familiar de peruano o de extranjero).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkAMSur.Checked = false;
                                        chkFamPeru.Checked = false;
                                        return;
                                    }
                                    if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                    {
                                        MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        return;
                                    }
                                    // Here the nationality rule is skipped when the current stage
                                    // id equals the ID_ETAPA_CONFOR_DINM entry of
                                    // ParametroMaestro. Because && short-circuits, that entry is
                                    // converted only when the box is ticked and ValidaPersonaMSUR
                                    // returns false. A non-numeric entry makes Convert.ToInt32
                                    // throw into the outer catch.
                                    if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false && m_etapaActual.IdEtapa != Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
                                    {
                                        MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    if (chkRegResid.Checked == true && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                    {
                                        MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    if (chkFamPeru.Checked == false)
                                    {
                                        if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME" || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                                        {
                                            MessageBox.Show("Presionar Check 'Fam-Peru' sólo si la persona es 'Familiar de Residente Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            chkRegResid.Checked = false;
                                            if (chkFamPeru.Checked == false && chkAMSur.Checked == false && chkCArg.Checked == false && chkRegResid.Checked == false)
                                            {
                                                if (Convert.ToInt32(ctlTiempoVisa.Text) > 1)
                                                {
                                                    MessageBox.Show("la persona sólo puede tener 1 año'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    ctlTiempoVisa.Text = "";
                                                    ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    if (chkCArg.Checked == false && ctlCodCalmigNueva.Text == "AIA")
                                    {
                                        MessageBox.Show("Falta seleccionar el check de Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Focus();
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIM" && chkAMSur.Checked == false)
                                    {
                                        MessageBox.Show("Falta seleccionar el check de MERCORSUR .", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkAMSur.Focus();
                                        return;
                                    }

                                    // As in the first branch, the flags are copied only once every
                                    // visa-"2" rule has passed.
                                    mSoliCambioCalMig.AcuerdoMercoSur = chkAMSur.Checked;
                                    mSoliCambioCalMig.ConvenioArgentina = chkCArg.Checked;
                                    mSoliCambioCalMig.RegularResidencia = chkRegResid.Checked;
                                    mSoliCambioCalMig.FamResPeru = chkFamPeru.Checked;
                                    mSoliCambioCalMig.ConvAcueVencIndef = chkVencIndef.Checked;
                                }
                                if (ctlTiempoVisa.Text.Trim() == "1")
                                {
                                    if (chkCArg.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkAMSur.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkRegResid.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkFamPeru.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIA")
                                    {
                                        MessageBox.Show("Deben ser 2 años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                    if (ctlCodCalmigNueva.Text == "AIM")
                                    {
                                        MessageBox.Show("Deben ser 2 años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                }
                            }
                            // A visa time of "0" is accepted for codes AIM and AIA only when
                            // chkVencIndef is ticked; RENTISTA and PERMANENTE fall outside this
                            // rule. The check runs after both date branches of type "R".
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                            {
                                if (ctlCodCalmigNueva.Text == "AIM" || ctlCodCalmigNueva.Text == "AIA")
                                {
                                    if (chkVencIndef.Checked == false)
                                    {
                                        MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                }
                            }
                            // The nine listed statuses cannot be combined with any of the four
                            // agreement checkboxes. When one is ticked, all four are cleared and
                            // the save stops.
                            if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                            {
                                if (chkCArg.Checked == true || chkAMSur.Checked == true || chkRegResid.Checked == true || chkFamPeru.Checked == true)
                                {
                                    MessageBox.Show("NO se puede usar esta calidad migratoria para convenio o acuerdo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    chkCArg.Checked = false;
                                    chkAMSur.Checked = false;
                                    chkRegResid.Checked = false;
                                    chkFamPeru.Checked = false;
                                    return;
                                }
                            }
                        }
                        // This rule set covers type "I" with chkCArg or chkAMSur, and type "R"
                        // with chkVencIndef, whatever the visa time. Example: type "I" with
                        // chkAMSur ticked enters here, even though type "I" skipped the type-"R"
                        // block above.
                        if ((cmdTipoCalidad.Text == "I" && chkCArg.Checked == true) || (cmdTipoCalidad.Text == "I" && chkAMSur.Checked) == true || (cmdTipoCalidad.Text == "R" && chkVencIndef.Checked == true))
                        {
                            // The limit here is lower than the one in the type-"R" block: a
                            // ContarCheksInmig() result of 2 or more is rejected, against 3 or
                            // more for ContarCheks() above.
                            if (ContarCheksInmig() >= 2)
                            {
                                MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                chkAMSur.Checked = false;
                                chkFamPeru.Checked = false;
                                return;
                            }
                            // The same "ARN" nationality rule for chkCArg is applied again,
                            // because type "I" never passed through the type-"R" rules.
                            if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                return;
                            }
                            // The same stage exemption as the later-date branch of type "R": at
                            // the ID_ETAPA_CONFOR_DINM stage, a nationality outside
                            // ValidaPersonaMSUR does not block the save.
                            if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false && m_etapaActual.IdEtapa != Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            if (chkCArg.Checked == false && ctlCodCalmigNueva.Text == "AIA")
                            {
                                MessageBox.Show("Falta seleccionar el check de Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Focus();
                                return;
                            }
                            if (ctlCodCalmigNueva.Text == "AIM" && chkAMSur.Checked == false)
                            {
                                MessageBox.Show("Falta seleccionar el check de MERCORSUR .", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkAMSur.Focus();
                                return;
                            }

                            // For type "I" this is the only place the flags are copied. If none of
                            // the three conditions holds, they stay unset on the entity.
                            mSoliCambioCalMig.AcuerdoMercoSur = chkAMSur.Checked;
                            mSoliCambioCalMig.ConvenioArgentina = chkCArg.Checked;
                            mSoliCambioCalMig.RegularResidencia = chkRegResid.Checked;
                            mSoliCambioCalMig.FamResPeru = chkFamPeru.Checked;
                            mSoliCambioCalMig.ConvAcueVencIndef = chkVencIndef.Checked;
                        }

                        // Every rejecting rule in this path returns before this call, so the
                        // update is sent only after all of them have passed.
                        Globales.ServicioRemoto.CambioCalMigModificar(mSoliCambioCalMig);
                        // The reviewer record is read by procedure number to get nIdverifExp, and
                        // the chkAMSur state is then written back to it. Any exception in this
                        // block is caught and dropped, so the update already sent stands and the
                        // handler continues.
                        try
                        {
                            ExpedienteRevisor eRevisorEvaluarMObjetoAcuerdo = new ExpedienteRevisor();
                            eRevisorEvaluarMObjetoAcuerdo.sNumeroTramite = mSoliCambioCalMig.NumeroTramite;
                            ExpedienteRevisor Elistarev = new ExpedienteRevisor();
                            // The instance created on the line above is replaced by the service
                            // result. If the result is null, reading nIdverifExp throws into the
                            // local catch.
                            Elistarev = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(mSoliCambioCalMig.NumeroTramite);
                            eRevisorEvaluarMObjetoAcuerdo.nIdverifExp = Elistarev.nIdverifExp;
                            eRevisorEvaluarMObjetoAcuerdo.bEvaAcuerdoMercoSur = chkAMSur.Checked;
                            Globales.ServicioRemoto.ExpedienteActualizarbEvaAcuerdoMercoSur(eRevisorEvaluarMObjetoAcuerdo);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Runs when no request was loaded. In this path the approval and expiry dates
                    // are read only after all rules pass, and the expiry is stored as typed.
                    if (m_CCM == null)
                    {
                        // FechaCambioCalidad takes the date returned by the remote service, not
                        // the local clock. In this handler only the insert path assigns it.
                        DateTime FechaActualFD = Globales.ServicioRemoto.FechaActual();
                        CambioCalMig CalMigNuevo = new CambioCalMig();
                        CalMigNuevo.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        CalMigNuevo.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        CalMigNuevo.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();
                        CalMigNuevo.FechaCambioCalidad = FechaActualFD;
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                CalMigNuevo.TipoPermanencia = "D";
                                CalMigNuevo.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                // In this path, type "R" requires a unit choice in ctltiempo while
                                // that control is visible; the user is sent back to it otherwise.
                                if (ctltiempo.Text == "" && ctltiempo.Visible == true)
                                {
                                    MessageBox.Show("Elegir entre Año o Días.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    ctltiempo.Focus();
                                    return;
                                }
                                if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                {
                                    // The same years limit as in the update path: unit "A" with a
                                    // visa time above 1 is rejected for the listed statuses,
                                    // except SUSPENDIDA.
                                    if (ctltiempo.Text.Substring(0, 1) == "A" && Convert.ToInt32(ctlTiempoVisa.Text) > 1 && ctlCalMigNueva.Text.Trim() != "SUSPENDIDA")
                                    {
                                        MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    CalMigNuevo.TipoPermanencia = ctltiempo.Text.Substring(0, 1);
                                }
                                else
                                {
                                    CalMigNuevo.TipoPermanencia = "A";
                                }

                                // As in the update path, RENTISTA and PERMANENTE store 0 without
                                // parsing the visa time.
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA" || ctlCalMigNueva.Text.Trim() == "PERMANENTE")
                                {
                                    CalMigNuevo.Permanencia = 0;
                                    break;
                                }
                                CalMigNuevo.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "I":
                                CalMigNuevo.TipoPermanencia = "A";
                                CalMigNuevo.Permanencia = 0;
                                break;
                        }
                        if (cmdTipoCalidad.Text == "R")
                        {
                            // The same date split on FechaCambNL as the update path. This branch
                            // disables chkFamPeru and hides chkVencIndef.
                            if (tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                            {
                                chkFamPeru.Enabled = false;
                                chkVencIndef.Visible = false;
                                if (ctlTiempoVisa.Text.Trim() == "2")
                                {
                                    // Same limit as the update path: a ContarCheks() result of 3
                                    // or more clears chkCArg, chkAMSur and chkFamPeru and stops.
                                    if (ContarCheks() >= 3)
                                    {
                                        MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkAMSur.Checked = false;
                                        chkFamPeru.Checked = false;
                                        return;
                                    }
                                    if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                    {
                                        MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        return;
                                    }
                                    // In this path the chkAMSur nationality rule applies at every
                                    // stage, with no stage exemption.
                                    if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                                    {
                                        MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    // The same ten codes are accepted with chkRegResid as in the
                                    // update path.
                                    if (chkRegResid.Checked == true && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                    {
                                        MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    if (chkFamPeru.Checked == false)
                                    {
                                        if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME" || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                                        {
                                            MessageBox.Show("Presionar Check 'Fam-Peru' sólo si la persona es 'Familiar de Residente Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            chkRegResid.Checked = false;
                                            // As in the update path, only chkAMSur or chkCArg can
                                            // keep the save going at this point. Visa "2" always
                                            // exceeds 1 here, so with neither ticked the visa time
                                            // is emptied and the handler returns.
                                            if (chkFamPeru.Checked == false && chkAMSur.Checked == false && chkCArg.Checked == false && chkRegResid.Checked == false)
                                            {
                                                if (Convert.ToInt32(ctlTiempoVisa.Text) > 1)
                                                {
                                                    MessageBox.Show("la persona sólo puede tener 1 año'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    ctlTiempoVisa.Text = "";
                                                    ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // Flags are copied only after every visa-"2" rule has passed.
                                    CalMigNuevo.AcuerdoMercoSur = chkAMSur.Checked;
                                    CalMigNuevo.ConvenioArgentina = chkCArg.Checked;
                                    CalMigNuevo.RegularResidencia = chkRegResid.Checked;
                                    CalMigNuevo.FamResPeru = chkFamPeru.Checked;
                                    CalMigNuevo.ConvAcueVencIndef = chkVencIndef.Checked;
                                }
                                // Visa "1" with any of the four agreement checkboxes stops the
                                // save, and the message asks for 2 years.
                                if (ctlTiempoVisa.Text.Trim() == "1")
                                {
                                    if (chkCArg.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkAMSur.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkRegResid.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkFamPeru.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a 'Familiar de Residente - Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Procedures dated on or after FechaCambNL; this branch neither
                                // disables nor hides any checkbox.
                                if (ctlTiempoVisa.Text.Trim() == "2")
                                {
                                    if (ContarCheks() >= 3)
                                    {
                                        MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkAMSur.Checked = false;
                                        chkFamPeru.Checked = false;
                                        return;
                                    }
                                    if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                                    {
                                        MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        return;
                                    }
                                    // This check has no stage exemption; ValidaPersonaMSUR
                                    // returning false always rejects a ticked chkAMSur here.
                                    if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                                    {
                                        MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkCArg.Checked = false;
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    if (chkRegResid.Checked == true && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                    {
                                        MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        chkRegResid.Checked = false;
                                        return;
                                    }
                                    if (chkFamPeru.Checked == false)
                                    {
                                        if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME" || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                                        {
                                            MessageBox.Show("Presionar Check 'Fam-Peru' sólo si la persona es 'Familiar de Residente Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            chkRegResid.Checked = false;
                                            if (chkFamPeru.Checked == false && chkAMSur.Checked == false && chkCArg.Checked == false && chkRegResid.Checked == false)
                                            {
                                                if (Convert.ToInt32(ctlTiempoVisa.Text) > 1)
                                                {
                                                    MessageBox.Show("La persona sólo puede tener 1 año'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    ctlTiempoVisa.Text = "";
                                                    ctlTiempoVisa.Focus();
                                                    return;
                                                }
                                            }
                                        }
                                    }

                                    // Flags are copied only after every rule in this branch has
                                    // passed.
                                    CalMigNuevo.AcuerdoMercoSur = chkAMSur.Checked;
                                    CalMigNuevo.ConvenioArgentina = chkCArg.Checked;
                                    CalMigNuevo.RegularResidencia = chkRegResid.Checked;
                                    CalMigNuevo.FamResPeru = chkFamPeru.Checked;
                                    CalMigNuevo.ConvAcueVencIndef = chkVencIndef.Checked;
                                }
                                if (ctlTiempoVisa.Text.Trim() == "1")
                                {
                                    if (chkCArg.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkAMSur.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkRegResid.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    if (chkFamPeru.Checked == true)
                                    {
                                        MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a 'Familiar de Residente - Peruano'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }
                            }
                            // Same rule as in the update path: visa "0" with code AIM or AIA
                            // requires chkVencIndef.
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                            {
                                if (ctlCodCalmigNueva.Text == "AIM" || ctlCodCalmigNueva.Text == "AIA")
                                {
                                    if (chkVencIndef.Checked == false)
                                    {
                                        MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        ctlTiempoVisa.Focus();
                                        return;
                                    }
                                }
                            }

                            // The nine listed statuses reject any agreement checkbox, clearing all
                            // four before returning.
                            if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                            {
                                if (chkCArg.Checked == true || chkAMSur.Checked == true || chkRegResid.Checked == true || chkFamPeru.Checked == true)
                                {
                                    MessageBox.Show("NO se puede usar esta calidad elegida para un convenio o acuerdo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    chkCArg.Checked = false;
                                    chkAMSur.Checked = false;
                                    chkRegResid.Checked = false;
                                    chkFamPeru.Checked = false;
                                    return;
                                }
                            }
                        }
                        // The block opens under the same three conditions as in the update path.
                        // Here ContarCheksInmig() at 2 or more rejects, and the nationality rules
                        // apply at every stage.
                        if ((cmdTipoCalidad.Text == "I" && chkCArg.Checked == true) || (cmdTipoCalidad.Text == "I" && chkAMSur.Checked) == true || (cmdTipoCalidad.Text == "R" && chkVencIndef.Checked == true))
                        {
                            if (ContarCheksInmig() >= 2)
                            {
                                MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                chkAMSur.Checked = false;
                                chkFamPeru.Checked = false;
                                return;
                            }
                            if (chkCArg.Checked == true && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                return;
                            }

                            // The chkAMSur nationality rule has no stage exemption in this block.
                            if (chkAMSur.Checked == true && ValidaPersonaMSUR(m_persona) == false)
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            if (chkCArg.Checked == false && ctlCodCalmigNueva.Text == "AIA")
                            {
                                MessageBox.Show("Falta seleccionar el check de Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkCArg.Focus();
                                return;
                            }
                            if (ctlCodCalmigNueva.Text == "AIM" && chkAMSur.Checked == false)
                            {
                                MessageBox.Show("Falta seleccionar el check de MERCORSUR .", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                chkAMSur.Focus();
                                return;
                            }
                            // For type "I" in this path, this is the only place the agreement
                            // flags are copied.
                            CalMigNuevo.AcuerdoMercoSur = chkAMSur.Checked;
                            CalMigNuevo.ConvenioArgentina = chkCArg.Checked;
                            CalMigNuevo.RegularResidencia = chkRegResid.Checked;
                            CalMigNuevo.FamResPeru = chkFamPeru.Checked;
                            CalMigNuevo.ConvAcueVencIndef = chkVencIndef.Checked;
                        }
                        // The dates are read only after every rule has passed, so lbleval changes
                        // here only when the save goes ahead. An unparseable approval date is
                        // stored as null and marked "Pendiente".
                        if (DateTime.TryParse(ctlFechaApro.Text, out dFechaAprobacion))
                        {
                            CalMigNuevo.FechaAprobacion = Convert.ToDateTime(ctlFechaApro.Text).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "Pendiente";
                            CalMigNuevo.FechaAprobacion = null;
                        }
                        // The expiry is stored as typed, cut to its date, with no recomputation
                        // from the visa time. Unparseable text stores null.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out dFechaVencimiento))
                        {
                            CalMigNuevo.FechaVencimiento = Convert.ToDateTime(ctlFechaVenci.Text).Date;
                        }
                        else
                        {
                            CalMigNuevo.FechaVencimiento = null;
                        }

                        // Registers the new request; the handler then continues with the shared
                        // steps below.
                        Globales.ServicioRemoto.CambioCalMigRegistrar(CalMigNuevo);
                    }

                    // Runs after either save, passing tramiteInmActual, and comes before the
                    // stay-expiry update.
                    CargarDatosCalidad(tramiteInmActual);
                    if (ctlFecha.Visible)
                    {
                        // ctlFecha is compared with the literal "  /  /". When they are equal, the
                        // warning shows and the handler returns after the request has already been
                        // saved, so the organization and stage steps below are skipped.
                        if (ctlFecha.Text != "  /  /")
                        {
                            // The person's stay expiry takes the date in ctlFecha. Text that does
                            // not parse makes Convert.ToDateTime throw into the outer catch, after
                            // the request has been saved.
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
                // Both the entity code and the name must be non-empty. int.Parse throws on a
                // non-numeric code, which reaches the outer catch after the request has already
                // been saved.
                if (ctlCodEntidad.Text != "" && ctlEntidad.Text != "")
                {
                    // The procedure is linked to the organization first; the person record is then
                    // updated with the same code.
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(int.Parse(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, int.Parse(ctlCodEntidad.Text), "CAMBIO CAL. MIGRATORIA");
                }

                // Enabled on any click that gets this far, after the save and the optional
                // updates.
                cmdDocumentosAdjuntos.Enabled = true;

                // Focus moves on only at the stage whose id equals
                // ParametroMaestro["ID_ETAPA_INTERPOL"] and whose Estado is "I". At other stages
                // it stays where it is.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                {
                    // Age comes from the beneficiary user control. 18 or more enables ctlInterpol
                    // and focuses it; otherwise focus goes to cmdDocumentosAdjuntos. Example: age
                    // "17" focuses the attachments button. Non-numeric age text throws into the
                    // outer catch.
                    int sEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                    if (sEdad >= 18)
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
                // Every exception above lands here, including FormatException from Convert on bad
                // text and ArgumentOutOfRangeException from Substring on empty text. A remote save
                // made before the failing step is not undone here.
                SimException.LanzarError(ex); 
            }
        }
    }
}
