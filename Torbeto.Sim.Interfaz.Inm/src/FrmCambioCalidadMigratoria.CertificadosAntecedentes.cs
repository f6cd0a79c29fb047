using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using AxAcroPDFLib;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {
        /// <summary>
        /// Fills col_Informe with the first informe found for the tramite. It tries three document
        /// type ids from ParametroMaestro in a fixed order and queries the next one only while the
        /// previous result is null. If none of the three exists, col_Informe stays null.
        /// </summary>
        private void CargarInforme(string tramite)
        {
            //Documento del CCM anterior
            col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
            if (col_Informe == null)
            {
                // Second choice, queried only when the first type returned nothing.
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
            }
            if (col_Informe == null)
            {
                // Last choice. If this also returns null, callers see a null col_Informe.
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
            }
        }

        /// <summary>
        /// Opens the resolution-persons dialog, but only when a current status code is shown, the
        /// change record has been saved (m_CCM set), and ACTFINALTRAM did not just close the
        /// tramite.
        /// </summary>
        private void btnInPeRe_Click(object sender, EventArgs e)
        {
            // An empty current status code means no tramite is loaded, so the click is ignored
            // without any message.
            if (ctlCodCalmigActual.Text == "")
                return;
            if (m_CCM == null)
            {
                MessageBox.Show("Primero presione el botón 'Grabar'.!!!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // When ACTFINALTRAM returns true it has already called ActualizarTramite, so the
            // dialog is not opened.
            if (ACTFINALTRAM())
            {
                return;
            }
            FrmRegPersResol f = new FrmRegPersResol(tramiteInmActual);
            f.ShowDialog();
        }

        /// <summary>
        /// Returns a code built from four checkboxes rather than a plain count. The checks run in
        /// order CArg, AMSur, FamPeru, RegResid. Traces: CArg+AMSur gives 1, then 2 bumped to 3;
        /// CArg+FamPeru gives 2; AMSur+FamPeru gives 2; CArg+AMSur+FamPeru gives 1, 3, then 4;
        /// RegResid alone gives 1; RegResid with any of the other three ends as 3. The result
        /// therefore ranges from 0 to 4.
        /// </summary>
        private int ContarCheks()
        {
            int iNroChek = 0;
            if (chkCArg.Checked)
            {
                iNroChek += 1;
            }
            if (chkAMSur.Checked)
            {
                iNroChek += 1;
                // Only the CArg+AMSur pair reaches 2 at this point, so that combination is
                // reported as 3.
                if (iNroChek == 2) { iNroChek = 3; }
            }
            if (chkFamPeru.Checked)
            {
                iNroChek += 1;
                if (iNroChek == 2) { iNroChek = 2; }
            }
            if (chkRegResid.Checked)
            {
                iNroChek += 1;
                // RegResid combined with any other box overrides the running value. For example,
                // CArg+AMSur+FamPeru+RegResid, which would otherwise reach 5, returns 3.
                if ((chkCArg.Checked == true) || (chkAMSur.Checked == true) || (chkFamPeru.Checked == true))
                {
                    iNroChek = 3;
                }
            }

            return iNroChek;
        }

        /// <summary>
        /// Same walk as ContarCheks, except that CArg+AMSur is not raised to 3. Traces: CArg+AMSur
        /// gives 2; CArg+AMSur+FamPeru gives 3; RegResid alone gives 1; RegResid with any other box
        /// gives 3. The result ranges from 0 to 3.
        /// </summary>
        private int ContarCheksInmig()
        {
            int iNroChek = 0;
            if (chkCArg.Checked)
            {
                iNroChek += 1;
            }
            if (chkAMSur.Checked)
            {
                iNroChek += 1;
                if (iNroChek == 2) { iNroChek = 2; }
            }
            if (chkFamPeru.Checked)
            {
                iNroChek += 1;
                if (iNroChek == 2) { iNroChek = 2; }
            }
            if (chkRegResid.Checked)
            {
                iNroChek += 1;
                // As in ContarCheks, RegResid together with any other checked box forces the
                // result to 3.
                if ((chkCArg.Checked == true) || (chkAMSur.Checked == true) || (chkFamPeru.Checked == true))
                {
                    iNroChek = 3;
                }
            }
            return iNroChek;
        }

        /// <summary>
        /// Checking FamPeru clears RegResid. Unchecking FamPeru does not restore RegResid.
        /// </summary>
        private void chkFamPeru_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFamPeru.Checked)
            {
                chkRegResid.Checked = false;
            }
        }

        /// <summary>
        /// Switches the validity fields between indefinite and fixed-term. ctlFecha and ctltiempo
        /// are hidden in both states, and label3 always reads AÑOS.
        /// </summary>
        private void chkVencIndef_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVencIndef.Checked)
            {
                label7.Visible = false;
                ctlFecha.Visible = false;
                ctlTiempoVisa.Visible = false;
                // With indefinite validity the term is stored as "0" even though its box is
                // hidden.
                ctlTiempoVisa.Text = "0";
                label3.Text = "AÑOS";
                label3.Visible = false;
                ctltiempo.Visible = false;
            }
            if (!chkVencIndef.Checked)
            {
                label7.Visible = true;
                ctlFecha.Visible = false;
                ctlTiempoVisa.Visible = true;
                // With a fixed term, the term is set to "2" and the box is disabled, so the user
                // cannot change the number of years here.
                ctlTiempoVisa.Text = "2";
                ctlTiempoVisa.Enabled = false;
                label3.Text = "AÑOS";
                label3.Visible = true;
                ctltiempo.Visible = false;
            }
        }

        #region TRAMITE AUTOMATICO COMO INMIGRACION
        /// <summary>
        /// Returns true only after it has called ActualizarTramite. All of these must hold: the
        /// tramite is a status change (CAM_CALMIG enum or TipoTramite "58"); it was created on or
        /// after the dependency's FECH_FIN_EVALUA_CCM_ date; the current stage IdEtapa is 46; a
        /// "CDN" official document exists; and a fresh read shows a state other than "P". In every
        /// other case it returns false. m_etapaActual must be set when the date and parameter tests
        /// pass, because IdEtapa is read through it.
        /// </summary>
        private bool ACTFINALTRAM()
        {
            if (tramiteInmActual != null)
            {
                String Dep, DepTra;
                DateTime fechTrast;
                DocumentoOficial docOficial;
                TramiteInm tramiteAct;
                Dep = tramiteInmActual.IdDependencia.Trim();
                // Groups dependency codes so that they share one parameter: 26 and 27 map to 112,
                // MCC to 15, ILO to 62, MCH to 40 and MCT to 20. Any code not listed keeps its
                // trimmed value. For example, IdDependencia " ILO " becomes "62", so the key read
                // is FECH_FIN_EVALUA_CCM_62.
                switch (Dep)
                {
                    case "112":
                        Dep = "112";
                        break;
                    case "26":
                        Dep = "112";
                        break;
                    case "27":
                        Dep = "112";
                        break;
                    case "15":
                        Dep = "15";
                        break;
                    case "MCC":
                        Dep = "15";
                        break;
                    case "62":
                        Dep = "62";
                        break;
                    case "ILO":
                        Dep = "62";
                        break;
                    case "40":
                        Dep = "40";
                        break;
                    case "MCH":
                        Dep = "40";
                        break;
                    case "20":
                        Dep = "20";
                        break;
                    case "MCT":
                        Dep = "20";
                        break;
                }

                DepTra = "";
                // The raw string is kept so the condition below can test that the parameter
                // exists. Convert.ToDateTime turns a null string into DateTime.MinValue, which
                // would pass every date comparison. A non-date string throws a FormatException,
                // and nothing in this method catches it.
                DepTra = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_"+Dep);
                fechTrast = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + Dep));

                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramiteInmActual.TipoTramite == "58")
                {
                    // fechTrast.Date compares against midnight of the cut-off day, so a tramite
                    // created at any time on that day qualifies.
                    if (tramiteInmActual.FechaHora >= fechTrast.Date && DepTra != null && m_etapaActual.IdEtapa == 46)
                    {
                        docOficial = new DocumentoOficial();
                        docOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "CDN");
                        tramiteAct = new TramiteInm();
                        // The tramite is read again from the service so the state test uses the
                        // stored state, not the copy held by the form.
                        tramiteAct = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                        if (docOficial != null && tramiteAct.EstadoActual != "P")
                        {
                            ActualizarTramite();
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Runs the same evaluation as ACTFINALTRAM but discards the outcome. It is called from
        /// mouse-enter and hover handlers, so each of those events reads the parameter twice from
        /// the remote service. Whenever the conditions hold, each event calls ActualizarTramite
        /// again.
        /// </summary>
        private void mouseTram()
        {
            if (tramiteInmActual != null)
            {
                String Dep, DepTra;
                DateTime fechTrast;
                DocumentoOficial docOficial;
                TramiteInm tramiteAct;
                Dep = tramiteInmActual.IdDependencia.Trim();
                switch (Dep)
                {
                    case "112":
                        Dep = "112";
                        break;
                    case "26":
                        Dep = "112";
                        break;
                    case "27":
                        Dep = "112";
                        break;
                    case "15":
                        Dep = "15";
                        break;
                    case "MCC":
                        Dep = "15";
                        break;
                    case "62":
                        Dep = "62";
                        break;
                    case "ILO":
                        Dep = "62";
                        break;
                    case "40":
                        Dep = "40";
                        break;
                    case "MCH":
                        Dep = "40";
                        break;
                    case "20":
                        Dep = "20";
                        break;
                    case "MCT":
                        Dep = "20";
                        break;
                }

                DepTra = "";
                DepTra = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + Dep);
                fechTrast = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + Dep));

                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramiteInmActual.TipoTramite == "58")
                {
                    if (tramiteInmActual.FechaHora >= fechTrast.Date && DepTra != null && m_etapaActual.IdEtapa == 46)
                    {
                        docOficial = new DocumentoOficial();
                        docOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, "CDN");
                        tramiteAct = new TramiteInm();
                        tramiteAct = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                        if (docOficial != null && tramiteAct.EstadoActual != "P")
                        {
                            ActualizarTramite();
                        }
                    }
                }
            }
        }


        private void FrmCambioCalidadMigratoria_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Entering the form area runs the automatic close check.
        /// </summary>
        private void FrmCambioCalidadMigratoria_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void FrmCambioCalidadMigratoria_MouseHover(object sender, EventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseLeave(object sender, EventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void FrmCambioCalidadMigratoria_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Hovering over either group box also runs the check.
        /// </summary>
        private void grupoCCM_MouseHover(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void grupoDocumento_MouseHover(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userTramite1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Entering the tramite, payments, stages and beneficiary user controls, or any of the
        /// three tab pages, runs the same check.
        /// </summary>
        private void userTramite1_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userTramite1_MouseHover(object sender, EventArgs e)
        {

        }

        private void tabPage3_MouseHover(object sender, EventArgs e)
        {

        }

        private void tabPage3_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tabPage3_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userPagos1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void userPagos1_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userPagos1_MouseHover(object sender, EventArgs e)
        {

        }

        private void userEtapas1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void userEtapas1_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userEtapas1_MouseHover(object sender, EventArgs e)
        {

        }

        private void tabPage2_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tabPage2_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void tabPage2_MouseHover(object sender, EventArgs e)
        {

        }

        private void tabPage1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tabPage1_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void tabPage1_MouseHover(object sender, EventArgs e)
        {

        }

        private void userBeneficiario1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void userBeneficiario1_MouseEnter(object sender, EventArgs e)
        {
            mouseTram();
        }

        private void userBeneficiario1_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the police certificate with bArchivo true, so an available PDF is written and
        /// opened as well as the boxes being filled. Nothing happens when no tramite is loaded.
        /// </summary>
        private void cmdAPolicial_Click(object sender, EventArgs e)
        {
            if (userTramite1.TramiteInm != null)
            {
                DatosCERAP(userTramite1.TramiteInm.IdPersona,true);
            }
        }

        /// <summary>
        /// Shows or hides all police and judicial certificate controls together. When they apply,
        /// it fills them from the service without opening any PDF. Requires userTramite1.TramiteInm
        /// to be set.
        /// </summary>
        private void ValidarCERAP()
        {
            bool bVaRequerido = false;
            CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(userTramite1.TramiteInm.NumeroTramite,true);
            if (cambioCalMig != null)
            {
                // Uses the stored change record when one exists: it applies for status 287
                // changing to 317 with a beneficiary age of 18 or more. Because && short-circuits,
                // the age text is parsed only after both status ids match, and int.Parse throws if
                // that text is not a whole number.
                if (cambioCalMig.IdCalAnterior == 287 && cambioCalMig.IdCalSolicitada == 317 && int.Parse(userBeneficiario1.ctlEdad.Text.Trim()) >= 18)
                {
                    bVaRequerido = true;
                }
            }
            else
            {
                // Without a stored record, the on-screen choice is checked instead: the current
                // status tag must be "287", the new status "ESPECIAL", the type "R", and the age
                // 18 or more. ctlCodCalmigActual.Tag must be non-null here.
                if (ctlCodCalmigActual.Tag.ToString() == "287" && ctlCalMigNueva.Text.Trim() == "ESPECIAL" && cmdTipoCalidad.Text.Trim() == "R" && int.Parse(userBeneficiario1.ctlEdad.Text.Trim()) >= 18)
                {
                    bVaRequerido = true;
                }
            }
            cmdAPolicial.Enabled = bVaRequerido;
            cmdAPolicial.Visible = bVaRequerido;
            ctlAPolicial.Visible = bVaRequerido;
            ctlFechaAPolicial.Visible = bVaRequerido;

            cmdAJudicial.Enabled = bVaRequerido;
            cmdAJudicial.Visible = bVaRequerido;
            ctlNroAJudicial.Visible = bVaRequerido;
            ctlFechaAJudicial.Visible = bVaRequerido;

            label8.Visible = bVaRequerido;
            label9.Visible = bVaRequerido;
            label10.Visible = bVaRequerido;
            label12.Visible = bVaRequerido;

            // Both loads pass false, so only the boxes and fields are filled and no PDF window
            // opens while the form is being set up.
            if (bVaRequerido)
            {
                DatosCERAP(userTramite1.TramiteInm.IdPersona, false);
                DatosCertificadoINPE(userTramite1.TramiteInm.IdPersona, false);
            }
        }

        /// <summary>
        /// Reads the INPE judicial certificate appointment for the person (sTipo "01"). Depending
        /// on what the record holds, it either locks the number and date boxes with stored values
        /// or unlocks them for manual entry. It also sets nIdCertificadoCita, nIdCitaVerificaINPE
        /// and the bTiene...INPE flags that cmdAJudicial_Click and ActualizaDatosCertificado read
        /// later. Most messages appear only while the tramite state is "P". Any exception is passed
        /// to SimException.LanzarError.
        /// </summary>
        private void DatosCertificadoINPE(Guid uIdPersona, bool bArchivo)
        {
            try
            {
                CertificadoCita entity = new CertificadoCita();
                entity.sTipo = "01";
                entity.uIdPersona = uIdPersona;
                entity.sIdOrigen = "INPE";
                entity = Globales.ServicioRemoto.LeerCertificadoCita(entity);
                if (entity == null)
                {
                    if (userTramite1.TramiteInm.EstadoActual == "P")
                    {
                        MessageBox.Show("Persona no registra certificado digital de antecedentes judiciales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                else
                {
                    // An appointment id of 0 means there is no verification appointment, so
                    // nothing is filled and the fields are left as they were.
                    if (entity.nIdCitaVerifica == 0)
                    {
                        if (userTramite1.TramiteInm.EstadoActual == "P")
                        {
                            MessageBox.Show("El ciudadano no cuenta con una cita para CCM Especial Residente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    else
                    {
                        // A certificate id of exactly 0 marks a paper certificate. In state "P"
                        // this resets nIdCertificadoCita to 0 and keeps the appointment id, so a
                        // later save sends type "04" keyed by the appointment. In any other state
                        // this branch changes nothing.
                        if (entity.nIdCertificadoCita == 0 && entity.nIdCertificadoCita != null)
                        {
                            if (userTramite1.TramiteInm.EstadoActual == "P")
                            {
                                MessageBox.Show("El certificado fue gestionado en formato físico, complete el N° y fecha de certificado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                nIdCertificadoCita = 0;
                                nIdCitaVerificaINPE = entity.nIdCitaVerifica;
                                ctlFechaAJudicial.Enabled = true;
                                ctlNroAJudicial.Enabled = true;
                                ctlNroAJudicial.Focus();
                                return;
                            }
                        }
                        else
                        {
                            // A null certificate id is stored as 0, which makes cmdAJudicial_Click
                            // choose type "04" when saving.
                            nIdCertificadoCita = entity.nIdCertificadoCita == null ? 0 : Convert.ToInt32(entity.nIdCertificadoCita);
                            nIdCitaVerificaINPE = Convert.ToInt32(entity.nIdCitaVerifica);
                            if (entity.bTieneCertificadoFisicoINPE == true)
                            {
                                bTieneCertificadoFisicoINPE = true;
                                // A paper certificate with both date and number on file is shown
                                // read-only and marked complete. cmdAJudicial_Click uses that mark
                                // to skip asking to save.
                                if (entity.dFechaCertificado != null && entity.sCodigoGenerado != "")
                                {
                                    ctlFechaAJudicial.Text = Convert.ToString(entity.dFechaCertificado.Value);
                                    ctlNroAJudicial.Text = entity.sCodigoGenerado;
                                    ctlFechaAJudicial.Enabled = false;
                                    ctlNroAJudicial.Enabled = false;
                                    bTieneDatosCompletosINPE = true;
                                }
                                else
                                {
                                    if (userTramite1.TramiteInm.EstadoActual == "P")
                                    {
                                        MessageBox.Show("El certificado fue gestionado en formato físico, complete el N° y fecha de certificado", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        nIdCertificadoCita = 0;
                                        nIdCitaVerificaINPE = entity.nIdCitaVerifica;
                                        ctlFechaAJudicial.Enabled = true;
                                        ctlNroAJudicial.Enabled = true;
                                        ctlNroAJudicial.Focus();
                                    }
                                }
                            }
                            else
                            {
                                bTieneCertificadoFisicoINPE = false;
                                // A digital request with no certificate date yet is still in
                                // process. This message is shown whatever the tramite state.
                                if (entity.dFechaCertificado == null)
                                {
                                    MessageBox.Show("Se ha tramitado la solicitud de antecedentes judiciales con el INPE, se encuentra en proceso.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // The date is known but the number is empty, so the date is
                                    // locked and the number box is left open. The user reads the
                                    // number off the PDF, which opens only when bArchivo is true.
                                    if (entity.sCodigoGenerado == "")
                                    {
                                        ctlFechaAJudicial.Text = Convert.ToString(entity.dFechaCertificado.Value);
                                        ctlFechaAJudicial.Enabled = false;
                                        ctlNroAJudicial.Enabled = true;
                                        if (bArchivo)
                                        {
                                            GeneraDocumento(entity.vArchivo, "INPE");
                                        }
                                        else
                                        {
                                            MessageBox.Show("Consulte el certificado y complete el N°, visualizando el certificado de antecedentes judiciales (PDF)", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        // Both values came from the service, so the boxes are
                                        // locked and the data is marked complete. This leaves
                                        // nothing for cmdAJudicial_Click to save.
                                        ctlFechaAJudicial.Text = Convert.ToString(entity.dFechaCertificado.Value);
                                        ctlNroAJudicial.Text = entity.sCodigoGenerado;
                                        ctlFechaAJudicial.Enabled = false;
                                        ctlNroAJudicial.Enabled = false;
                                        bTieneDatosCompletosINPE = true;
                                        if (bArchivo)
                                        {
                                            GeneraDocumento(entity.vArchivo, "INPE");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// Reads the PNP police certificate appointment (sTipo "01") and acts on sCodigoMensaje. A
        /// null result, or code "01" or "02", means no digital certificate. Codes "03" and "04"
        /// fill the number and date when bDisponibilidad is true. Any other code leaves the boxes
        /// untouched and shows no message. Exceptions go to SimException.LanzarError.
        /// </summary>
        private void DatosCERAP(Guid uIdPersona,bool bArchivo)
        {
            try
            {
                CertificadoCita entity = new CertificadoCita();
                entity.sTipo = "01";
                entity.uIdPersona = uIdPersona;
                entity.sIdOrigen = "PNP";
                entity = Globales.ServicioRemoto.LeerCertificadoCita(entity);
                if (entity == null)
                {
                    if (userTramite1.TramiteInm.EstadoActual == "P")
                    {
                        MessageBox.Show("Persona no registra certificado digital de antecedentes policiales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                else
                {
                    if (entity.sCodigoMensaje == "01" || entity.sCodigoMensaje == "02")
                    {
                        if (userTramite1.TramiteInm.EstadoActual == "P")
                        {
                            MessageBox.Show("Persona no registra certificado digital de antecedentes policiales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    else
                    {
                        if (entity.sCodigoMensaje == "03" || entity.sCodigoMensaje == "04")
                        {
                            if (entity.bDisponibilidad == false)
                            {
                                if (userTramite1.TramiteInm.EstadoActual == "P")
                                {
                                    MessageBox.Show("Persona no registra certificado digital de antecedentes policiales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return;
                            }
                            else
                            {
                                ctlAPolicial.Text = entity.sCodigoGenerado;
                                // Expects a certificate date whenever the record is available. An
                                // empty date throws at .Value, and that exception ends up in the
                                // catch.
                                ctlFechaAPolicial.Text = Convert.ToString(entity.dFechaCertificado.Value);
                                // The PDF is opened before the empty-box check below, so it can
                                // appear even when the message that follows says no certificate
                                // exists.
                                if (bArchivo)
                                {
                                    GeneraDocumento(entity.vArchivo,"PNP");
                                }
                                
                                if (ctlAPolicial.Text == "" || ctlFechaAPolicial.Text == "")
                                {
                                    if (userTramite1.TramiteInm.EstadoActual == "P")
                                    {
                                        MessageBox.Show("Persona no registra certificado digital de antecedentes policiales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Drives manual entry of the judicial certificate while the tramite state is "P". With no
        /// number yet, it prompts the user and unlocks the number box. With a typed number and data
        /// not marked complete, it asks to save. For a complete paper certificate it only informs
        /// and stops. Every path except that last one ends by reloading the INPE data with bArchivo
        /// true, so the PDF opens when bytes are available.
        /// </summary>
        private void cmdAJudicial_Click(object sender, EventArgs e)
        {
            if (userTramite1.TramiteInm != null)
            {
                if (userTramite1.TramiteInm.EstadoActual == "P")
                {
                    // All three branches require a valid date in ctlFechaAJudicial and an empty
                    // sNumeroAJudicial.
                    if (ctlNroAJudicial.Text == "" && Funciones.IsDateTime(ctlFechaAJudicial.Text) && sNumeroAJudicial == "")
                    {
                        MessageBox.Show("Consulte el certificado y complete el N°, visualizando el certificado de antecedentes judiciales (PDF)", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNroAJudicial.Enabled = true;
                        ctlNroAJudicial.Focus();
                    }
                    else
                    {
                        if (ctlNroAJudicial.Text != "" && Funciones.IsDateTime(ctlFechaAJudicial.Text) && sNumeroAJudicial == "" && !bTieneDatosCompletosINPE)
                        {
                            if (MessageBox.Show("¿Desea guardar los datos del Certificado de Antecedentes Judiciales?", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Chooses the save type from the stored id. For example,
                                // nIdCertificadoCita 15 gives "03" and sends 15. A value of 0
                                // gives "04", and ActualizaDatosCertificado then sends
                                // nIdCitaVerificaINPE in its place.
                                string sTipo = nIdCertificadoCita > 0 ? "03" : "04";
                                if (ActualizaDatosCertificado(nIdCertificadoCita,sTipo) > 0)
                                {
                                    MessageBox.Show("El número de Certificado se Guardo Correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // The number box is locked only when the service reports at
                                    // least one updated row. Answering No, or a result of 0,
                                    // leaves it editable.
                                    ctlNroAJudicial.Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            if (ctlNroAJudicial.Text != "" && Funciones.IsDateTime(ctlFechaAJudicial.Text) && sNumeroAJudicial == "" && bTieneDatosCompletosINPE && bTieneCertificadoFisicoINPE)
                            {
                                MessageBox.Show("El certificado fue gestionado en formato físico", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Returns before the reload, so no PDF is opened for a paper
                                // certificate.
                                return;
                            }
                        }
                    }
                }
                // Reloading after a prompt can change the box states again, because
                // DatosCertificadoINPE sets Enabled for each case.
                DatosCertificadoINPE(userTramite1.TramiteInm.IdPersona, true);
            }
        }

        /// <summary>
        /// Sends the typed judicial number and date to the service with origin "INPE" and returns
        /// its result. nactualizado starts at 0, so if the date text fails Convert.ToDateTime
        /// before the remote call, control reaches the return with 0 after LanzarError.
        /// </summary>
        private int ActualizaDatosCertificado(int nCodigo,string sTipo)
        {
            CertificadoCita entity = new CertificadoCita();
            int nactualizado = 0;
            try
            {
                entity.sTipo = sTipo;
                // A code of 0 falls back to the appointment id. For example, with nCodigo 0 and
                // nIdCitaVerificaINPE 42, the value 42 is sent as nIdCertificadoCita.
                entity.nIdCertificadoCita = nCodigo == 0 ? nIdCitaVerificaINPE : nCodigo;
                entity.uIdPersona = userTramite1.TramiteInm.IdPersona;
                entity.sNumeroCertificadoInpe = ctlNroAJudicial.Text.Trim();
                entity.dFechaCertificadoInpe = Convert.ToDateTime(ctlFechaAJudicial.Text.Trim());
                entity.sIdOrigen = "INPE";
                nactualizado = Globales.ServicioRemoto.ActualizaDatosCertificado(entity);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return nactualizado;
        }

        /// <summary>
        /// Writes the PDF bytes to the temp folder and starts a process on that path so the
        /// system's PDF viewer opens it. Null bytes produce a message only while the tramite state
        /// is "P". I/O or process errors go to SimException.LanzarError.
        /// </summary>
        private void GeneraDocumento(byte[] vArchivo,string sTipo)
        {
            String cad = null;
            String archivo = "";
            String path = "";
            try
            {
                if (vArchivo != null)
                {
                    byte[] pdf = vArchivo;
                    path = Path.GetDirectoryName(Application.ExecutablePath);
                    archivo = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    archivo = Path.GetTempPath();
                    // The file name embeds a per-type counter, so a PNP file written as CERAP -
                    // Digital{n}.pdf is followed by {n+1} on the next call. Each open therefore
                    // gets a new file instead of reusing one the viewer may still hold.
                    cad = archivo + (sTipo == "PNP" ? "\\CERAP - Digital" + nNumeroArchivoPNP + ".pdf" : "\\Antecedentes Judiciales Digital" + nNumeroArchivoINPE + ".pdf");
                    if (File.Exists(cad))
                    {
                        // Deleting an existing file with the same name ensures that
                        // FileMode.Create starts from an empty file.
                        File.Delete(cad);
                    }
                    {
                        string pathTemp = cad;
                        FileStream fs = new FileStream(pathTemp, FileMode.Create, FileAccess.ReadWrite);
                        fs.Write(pdf, 0, pdf.Length);
                        fs.Close();
                        Process p = new Process();
                        p.StartInfo.FileName = cad;
                        p.Start();
                        // Close releases this Process object without ending the viewer it started.
                        p.Close();
                        // Only the counter for the given type advances, and only after the file
                        // has been written and opened successfully.
                        nNumeroArchivoPNP = nNumeroArchivoPNP + (sTipo == "PNP" ? 1 : 0);
                        nNumeroArchivoINPE = nNumeroArchivoINPE + (sTipo == "INPE" ? 1 : 0);
                    }
                }
                else
                {
                    if (userTramite1.TramiteInm.EstadoActual == "P")
                    {
                        MessageBox.Show("Persona no registra certificado digital de antecedentes judiciales. Deberá solicitar el físico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Considerar el PreImpreso es obligatorio a partir de esta etapa
        /// </summary>
        /// <returns>true: si no existe pre impreso; falso: si existe pre impreso</returns>
        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            bool ret = false;


            // The check runs only when the stage was not moved back, the stage id equals
            // ID_ETAPA_FIRMA_INM, and its state is "I". Outside those conditions the method
            // returns false and nothing is validated.
            if (!etapaRetrocedida && etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
            {
                if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
                {
                    MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = true;
                }
                else if (Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(txtNumPreImpreso.Text.Trim()) == 0)
                {
                    CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);

                    int i = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(carnet.IdCarnet,
                        txtNumPreImpreso.Text.Trim());

                    if (i <= 0)
                    {
                        MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (btnActualizarNumPreImpreso.Enabled)
                {
                    MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true when the remote count for the person (sTipo "01") is greater than 0. A
        /// count of 0, or an exception passed to LanzarError that returns, gives false.
        /// </summary>
        private bool VerificaExistenciaPersonaHumanitaria(Guid uIdPersona)
        {
            bool existPersona = false;
            int nExistencia = 0;
            PersonaHumanitariaMRE entity = new PersonaHumanitariaMRE();
            try
            {
                entity.sTipo = "01";
                entity.uIdPersona = uIdPersona;
                nExistencia = Globales.ServicioRemoto.LeerExistenciaPersonaMRE(entity);
                existPersona = nExistencia > 0 ? true : false;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return existPersona;
        }
    }
}
