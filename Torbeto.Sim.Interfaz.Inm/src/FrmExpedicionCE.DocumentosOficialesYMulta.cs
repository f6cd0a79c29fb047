/*
 * Validates, saves and reloads the official documents (Interpol record and interior or foreign
 * ministry office) attached to a foreigner-card procedure, and works out the overstay fine for it.
 * The validators read the Interpol and office text boxes and date boxes on the form and return
 * false after moving the user to the first tab. The save methods convert those same boxes
 * directly, so the boxes must already hold valid dates when the save methods run. The save methods
 * write through Globales.ServicioRemoto and then refresh the document list. DiasMulta and its
 * helpers set the shared fields m_multa, diasExcedidos and m_diasMulta from tramiteInmActual,
 * v_TramPrevio, Beneficiario and m_motivoTramite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Entidad;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : System.Windows.Forms.Form
    {

        #region GrabarDocumentos
        /// <summary>
        /// Checks the Interpol number and date boxes and returns false at the first failure, after
        /// showing a message and focusing the box. Some changes of migratory category on a previous
        /// procedure skip these checks entirely and also set GraboInt. Exceptions are passed to
        /// SimException.LanzarError, and if that call returns, execution reaches the final return
        /// true.
        /// </summary>
        private bool ValidarInterpol()
        {
            try
            {
                #region Validaciones para refugiados y hérmanos venezolanos
                // The exemption below is looked at only when there is a previous procedure.
                if (v_TramPrevio != null)
                {
                    #region Tipo Tramite
                    // ccm2 is a field. It is reloaded from the service only when the previous
                    // procedure's type id is 58, so for any other type the check below uses
                    // whatever value ccm2 already holds.
                    if (v_TramPrevio.IdTipoTramite == 58)
                    {
                        ccm2 = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, true);
                    }
                    #endregion Tipo Tramite

                    #region CMSolitadaAnterior
                    // A null ccm2, meaning nothing was loaded, leaves the normal Interpol checks
                    // in force.
                    if (ccm2 != null)
                    {
                        // Matches four pairs of previous and requested category (239 to 209, 239
                        // to 313, 299 to 313, 299 to 209). In each pair the beneficiary's current
                        // category must equal the requested one. For example, previous 299 and
                        // requested 313 passes only if Beneficiario.IdCalidad is 313.
                        if (ccm2.IdCalAnterior == 239 && ccm2.IdCalSolicitada == 209 && Beneficiario.IdCalidad == ccm2.IdCalSolicitada ||
                            ccm2.IdCalAnterior == 239 && ccm2.IdCalSolicitada == 313 && Beneficiario.IdCalidad == ccm2.IdCalSolicitada ||
                            ccm2.IdCalAnterior == 299 && ccm2.IdCalSolicitada == 313 && Beneficiario.IdCalidad == ccm2.IdCalSolicitada ||
                            ccm2.IdCalAnterior == 299 && ccm2.IdCalSolicitada == 209 && Beneficiario.IdCalidad == ccm2.IdCalSolicitada)
                        {
                            GraboInt = true;
                            return true;
                        }
                    }
                    #endregion CMSolitadaAnterior
                }
                #endregion ValidacionesNuevasCE

                // A number made only of spaces counts as empty because the text is trimmed before
                // the comparison.
                if (this.ctlInterpol.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Interpol", "Atencion:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlInterpol.Focus();
                    return false;
                }

                // The date box shows this literal mask text when no digits have been typed.
                // Clearing it before focusing lets the user type from the start.
                if (ctlFechaInterpol.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la Fecha de Interpol", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Text = "";
                    ctlFechaInterpol.Focus();
                    return false;
                }
                // Format is checked before the comparison with fechaActual, so DateTime.Parse on
                // the next check only ever sees text that already passed IsDateTime.
                if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    MessageBox.Show("Ingresar Fecha de Interpol correctamente", "Atencion:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Focus();
                    return false;
                }

                // Only the date part of the entered value is compared, so a document dated today
                // is accepted.
                if (DateTime.Parse(ctlFechaInterpol.Text).Date > fechaActual)
                {
                    MessageBox.Show("Fecha del documento no puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Text = "";
                    ctlFechaInterpol.Focus();
                    return false;
                }

                if (m_motivoTramite == "L" && Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    long diasInt = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                    if (diasInt < 0)
                    {
                        diasInt *= (-1);
                    }
                }

                if (m_motivoTramite == "C" && v_TramPrevio != null && v_TramPrevio.IdDepOrigen != "25 " && v_TramPrevio.IdDepOrigen != "65 " && Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    long vigenciaInter = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                    if (vigenciaInter < 0)
                    {
                        vigenciaInter *= (-1);
                    }
                }

                if (m_motivoTramite == "V" && v_TramPrevio != null && v_TramPrevio.IdDepOrigen != "25 " && v_TramPrevio.IdDepOrigen != "65 " && Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    long vigInterVar = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                    if (vigInterVar < 0)
                    {
                        vigInterVar *= (-1);
                    }
                }
                if (!Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    MessageBox.Show("Ingresar Fecha Interpol", "Atencion:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaInterpol.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            return true;
        }

        /// <summary>
        /// Checks the interior-ministry office number and date boxes. Unlike ValidarInterpol, it
        /// returns true only when the date text passes IsDateTime. Every other path, including a
        /// caught exception once LanzarError returns, ends in false.
        /// </summary>
        private bool ValidarOficMinInter()
        {
            try
            {
                if (this.ctlMinInter.Text.Trim() == "")
                {

                    MessageBox.Show("Ingresar numero de Oficio Min. Interior", "Atencion:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlMinInter.Focus();
                    return false;
                }

                if (ctlFechaOficMinInter.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la Fecha del Oficio del Min. Interior", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }

                // Both sides are truncated to the date, so any time held in fechaActual does not
                // reject a document dated today.
                if (DateTime.Parse(ctlFechaOficMinInter.Text).Date > fechaActual.Date)
                {
                    MessageBox.Show("Fecha del documento no puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                if (!Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    MessageBox.Show("Ingresar Fecha del Oficio correctamente", "Atencion:",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                // This is reached only after the failing-format branch above has returned, so here
                // it always yields true.
                if (Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            return false;

        }

        /// <summary>
        /// Runs the same checks as ValidarOficMinInter on the same two boxes, ctlMinInter and
        /// ctlFechaOficMinInter. Only the document name in the first two messages changes with
        /// bVen. It returns true only when the date parses, and false otherwise or after a caught
        /// exception.
        /// </summary>
        private bool ValidarVisa(bool bVen)
        {
            string documento = "de Visa";
            try
            {
                // With bVen the boxes are labelled in messages as a foreign-ministry office;
                // otherwise they are labelled as a visa.
                if (bVen)
                {
                    documento = "de Oficio del Ministerio Relaciones Exteriores";
                }

                if (this.ctlMinInter.Text.Trim() == "")
                {
                    MessageBox.Show(String.Format("Ingresar número {0}", documento), "Atencion:",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlMinInter.Focus();
                    return false;
                }

                if (ctlFechaOficMinInter.Text == "  /  /")
                {
                    MessageBox.Show(String.Format("Ingrese la Fecha {0}", documento), "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }

                if (DateTime.Parse(ctlFechaOficMinInter.Text).Date > fechaActual)
                {
                    MessageBox.Show("Fecha del documento no puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                if (!Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    MessageBox.Show("Ingresar Fecha del Oficio correctamente", "Atencion:",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                if (Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            return false;
        }

        /// <summary>
        /// Saves the Interpol number and date onto the RCE registration of the current procedure.
        /// The document type id comes from the ID_DOC_INTERPOL master parameter. When the procedure
        /// has no registration, nothing is saved and the document list is not reloaded.
        /// </summary>
        private void DocOficInterpolReg()
        {
            try
            {
                InscripcionRce ir2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                if (ir2 != null)
                {
                    // Convert.ToDateTime on the box text throws if it is not a date. The exception
                    // then goes to LanzarError and the document list is not refreshed.
                    Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(ir2.IdInscripcion, Convert.ToDateTime(this.ctlFechaInterpol.Text).Date, this.ctlInterpol.Text, Globales.ParametroMaestro["ID_DOC_INTERPOL"]);
                    CargarDocumentoOficios();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Saves the interior-ministry office onto the RCE registration and disables its save
        /// button. Unless ValidaReCarneTizacion reports a re-carding, it then recalculates the
        /// residence expiry date and writes it back. The document list is reloaded in both cases,
        /// as long as a registration exists.
        /// </summary>
        private void DocOficMinIntReg()
        {
            try
            {
                InscripcionRce ir1 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                if (ir1 != null)
                {
                    Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(ir1.IdInscripcion, Convert.ToDateTime(this.ctlFechaOficMinInter.Text).Date, this.ctlMinInter.Text, Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"]);
                    // The button is disabled right after the save, so the office cannot be saved a
                    // second time from this form.
                    ctlGrabarMinInter.Enabled = false;
                    //Si no se verifica una recarnetización, se genera la fecha de vencimiento del Res.
                    if (!ValidaReCarneTizacion())
                    {
                        // The registration is read again after the office update, so the values
                        // copied below come from what the service holds at that moment rather than
                        // from ir1.
                        InscripcionRce ir3 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        // Only the fields listed here are copied from ir3. Any other property of
                        // ir4 keeps what the parameterless constructor gives it when it is sent to
                        // InscripcionRceModificar.
                        InscripcionRce ir4 = new InscripcionRce();
                        ir4.IdInscripcion = ir3.IdInscripcion;
                        ir4.FechaInicio = ir3.FechaInicio;
                        ir4.TipoInicio = ir3.TipoInicio;
                        ir4.NroCarnetAnterior = ir3.NroCarnetAnterior;
                        ir4.Exonerado = ir3.Exonerado;
                        ir4.ProhTrab = ir3.ProhTrab;
                        ir4.ConvenioArg = ir3.ConvenioArg;
                        ir4.AcuerdoMSur = ir3.AcuerdoMSur;
                        ir4.RegistroResidencia = ir3.RegistroResidencia;
                        // The branch is chosen from ir1, the copy read before the update, while
                        // the expiry is based on ir3.FechaOficio from the copy read after it.
                        if (ir1.ConvenioArg == true)
                        {
                            // Under the agreement flag, the residence runs two years from the
                            // office date; for example, an office on day D expires on the same day
                            // two years later.
                            ir4.FechaVencRes = Convert.ToDateTime(ir3.FechaOficio).AddYears(2);
                        }
                        else if (ir1.ConvenioArg == false)
                        {
                            // RegFamPer gives the same two-year period as the agreement flag.
                            if (RegFamPer == true)
                            {
                                ir4.FechaVencRes = Convert.ToDateTime(ir3.FechaOficio).AddYears(2);
                            }
                            else
                            {
                                // The result of this humanitarian-person lookup decides between
                                // the two HUM branches below.
                                bool verHermV = VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);
                                // Venezuelan nationals in the HUM category with no humanitarian
                                // record take the category's default permitted days. These days
                                // are counted from the initial-date box, not from the office date.
                                if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && verHermV == false)
                                {
                                    this.ctlFechaInicial.Enabled = false;
                                    // The start-date box is locked so the date used for the expiry
                                    // cannot change afterwards. An unparsable start date throws
                                    // here, and the modification is then skipped.
                                    ir4.FechaVencRes = Convert.ToDateTime(this.ctlFechaInicial.Text).AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).DiasPermDefault);
                                }
                                else if (Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && verHermV == true)
                                {
                                    this.ctlFechaInicial.Enabled = false;
                                    // HUM beneficiaries who do have a humanitarian record get six
                                    // months from the office date, whatever their nationality.
                                    ir4.FechaVencRes = Convert.ToDateTime(ir3.FechaOficio).AddMonths(6);
                                }
                                else
                                {
                                    // Every other case gets one year from the office date.
                                    ir4.FechaVencRes = Convert.ToDateTime(ir3.FechaOficio).AddYears(1);
                                }
                            }
                        }
                        // The modification is sent only in the non-re-carding path. In the
                        // re-carding path the expiry already stored is left unchanged.
                        Globales.ServicioRemoto.InscripcionRceModificar(ir4);
                    }
                    CargarDocumentoOficios();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion GrabarDocumentos

        #region Validaciones

        /// <summary>
        /// Returns false, after a warning, when the current procedure appears among the print
        /// records listed with the arguments C and P. It returns true otherwise, including when
        /// that list is empty.
        /// </summary>
        private bool ValidarPreImpresion()
        {
            bool bPreImpreso = false;
            List<ImpresionRce> colPreImpresion = new List<ImpresionRce>();
            // The whole list is fetched and scanned in memory. The scan stops at the first record
            // whose procedure number matches.
            colPreImpresion = Globales.ServicioRemoto.ImpresionRceListar("C", "P");
            foreach (ImpresionRce ir in colPreImpresion)
            {
                if (tramiteInmActual.NumeroTramite == ir.NumeroTramite)
                {
                    bPreImpreso = true;
                    break;
                }
                else
                    bPreImpreso = false;
            }
            if (bPreImpreso == true)
            {
                MessageBox.Show("El documento se encuentra en Pre-Impresión", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Allows the stage to be closed only when a foreigner card exists for the procedure and is
        /// flagged as printed. A missing card and an unprinted card produce the same message and
        /// both return false.
        /// </summary>
        private bool ValidarImpresion()
        {
            CarnetExtranjeria ce = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
            if (ce != null)
            {
                // Impreso is compared to true explicitly, so a value that is not true falls to the
                // refusal branch.
                if (ce.Impreso == true)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        #endregion Validaciones

        #region PublicasYPrivadas
        /// <summary>
        /// Enables or disables the document buttons and the number and date boxes together. A
        /// disabled box cannot be focused, so the validators' Focus calls do not place the cursor
        /// in it.
        /// </summary>
        private void HabilitarCamposDoc(bool estado)
        {
            ctlGrabarInterpol.Enabled = estado;
            ctlGrabarMinInter.Enabled = estado;
            cmdEntidadAsociar.Enabled = estado;
            cmdVerEntidad.Enabled = estado;
            cmdQuitarEntidad.Enabled = estado;
            ctlInterpol.Enabled = estado;
            ctlMinInter.Enabled = estado;
            ctlFechaInterpol.Enabled = estado;
            ctlFechaOficMinInter.Enabled = estado;
        }

        /// <summary>
        /// Only the card-data button is controlled here.
        /// </summary>
        private void HabilitarGrupoInicial(bool estado)
        {
            cmdDatosCE.Enabled = estado;
        }

        /// <summary>
        /// The parameter works in reverse to HabilitarCamposDoc: true disables the buttons and
        /// makes the four boxes read-only. The boxes stay enabled, so their text can still be
        /// selected and copied.
        /// </summary>
        private void SoloLecturaCamposDoc(bool estado)
        {
            ctlGrabarInterpol.Enabled = !estado;
            ctlGrabarMinInter.Enabled = !estado;
            cmdEntidadAsociar.Enabled = !estado;
            cmdVerEntidad.Enabled = !estado;
            cmdQuitarEntidad.Enabled = !estado;
            this.ctlInterpol.ReadOnly = estado;
            this.ctlFechaInterpol.ReadOnly = estado;
            this.ctlMinInter.ReadOnly = estado;
            this.ctlFechaOficMinInter.ReadOnly = estado;

        }

        /// <summary>
        /// Sets the fine fields from the number of days between a reference date and the
        /// procedure's registration time. Up to 150 days means no fine, m_diasMulta is 0 and
        /// diasExcedidos still receives the day count. Above 150 days the fine is set, and
        /// m_diasMulta gets a quarter (1 to 4) built from the months past the 150-day mark.
        /// Refugees or asylees, procedures with no previous procedure, and persons whose last
        /// movement is not an entry leave the fields as they were.
        /// </summary>
        private void DiasMulta()
        {
            DateTime _FechaControl;
            DateTime fechaInicialMulta;
            // The registration time of the current procedure is the end point of every day and
            // month count below.
            DateTime FechaInicio = tramiteInmActual.FechaHoraReg;
            if (Beneficiario != null)
            {
                    // Refugee or asylee beneficiaries and procedures with no previous procedure
                    // skip the fine calculation.
                    if (!ValidaRefugiadoAsilado() && v_TramPrevio != null)
                    {
                        // Only the most recent migratory movement is requested, so any earlier
                        // entry is ignored.
                        List<MovMigra> colMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                        if (colMovMigra.Count != 0)
                        {
                            // A last movement of any type other than E leaves the fine fields
                            // unchanged.
                            if (colMovMigra[0].Tipo == "E")
                            {
                                _FechaControl = colMovMigra[0].FechaControl;
                                // For motive L, the reference date is the later of the previous
                                // procedure's end date and the last entry date. Motives C and V
                                // use the approval date from FechaAproRD, and any other motive
                                // sets nothing.
                                if (m_motivoTramite == "L")
                                {
                                    // An end date on or before the entry uses the entry date. A
                                    // later end date uses the end date in the branch below.
                                    if (Convert.ToDateTime(v_TramPrevio.FechaFin) <= _FechaControl)
                                    {
                                        // DateDiff by days gives a negative count when the entry
                                        // is after the registration time, and such counts fall
                                        // into the no-fine branch.
                                        long DiasMulta = DateAndTime.DateDiff(DateInterval.Day, _FechaControl, FechaInicio);
                                        // The ranges 151 to 366 and above 366 run identical code,
                                        // so any count over 150 is treated the same way.
                                        if (DiasMulta > 150 && DiasMulta <= 366)
                                        {
                                            m_multa = true;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            // The months are counted from the day the 150-day
                                            // allowance ends. For example, 240 days gives a start
                                            // point 90 days before registration.
                                            fechaInicialMulta = _FechaControl.AddDays(150);
                                            // DateDiff with months counts calendar month
                                            // boundaries crossed, not whole months elapsed. The
                                            // 90-day example above gives about three boundaries,
                                            // which ObtenerTrimestre turns into quarter 1.
                                            int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                            int trimeMulta = ObtenerTrimestre(mesesMulta);
                                            m_diasMulta = trimeMulta;
                                        }
                                        else if (DiasMulta <= 150)
                                        {
                                            m_multa = false;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            m_diasMulta = 0;
                                        }
                                        else if (DiasMulta > 366)
                                        {
                                            m_multa = true;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            fechaInicialMulta = _FechaControl.AddDays(150);
                                            int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                            int trimeMulta = ObtenerTrimestre(mesesMulta);
                                            m_diasMulta = trimeMulta;
                                        }
                                    }
                                    else if (Convert.ToDateTime(v_TramPrevio.FechaFin) > _FechaControl)
                                    {
                                        // Same calculation as the branch above, but with the
                                        // previous procedure's end date as the reference.
                                        long DiasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(v_TramPrevio.FechaFin), FechaInicio);
                                        if (DiasMulta > 150 && DiasMulta <= 366)
                                        {
                                            m_multa = true;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            fechaInicialMulta = Convert.ToDateTime(v_TramPrevio.FechaFin).AddDays(150);
                                            int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                            int trimeMulta = ObtenerTrimestre(mesesMulta);
                                            m_diasMulta = trimeMulta;
                                        }
                                        else if (DiasMulta <= 150)
                                        {
                                            m_multa = false;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            m_diasMulta = 0;
                                        }
                                        else if (DiasMulta > 366)
                                        {
                                            m_multa = true;
                                            diasExcedidos = Convert.ToInt32(DiasMulta);
                                            fechaInicialMulta = Convert.ToDateTime(v_TramPrevio.FechaFin).AddDays(150);
                                            int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                            int trimeMulta = ObtenerTrimestre(mesesMulta);
                                            m_diasMulta = trimeMulta;
                                        }
                                    }
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    // FechaAproRD is called again in each branch below; each call
                                    // makes a fresh service request.
                                    long DiasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), FechaInicio);
                                    if (DiasMulta > 150 && DiasMulta <= 366)
                                    {
                                        m_multa = true;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        fechaInicialMulta = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddDays(150);
                                        int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                        int trimeMulta = ObtenerTrimestre(mesesMulta);
                                        m_diasMulta = trimeMulta;
                                    }
                                    else if (DiasMulta <= 150)
                                    {
                                        m_multa = false;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        m_diasMulta = 0;
                                    }
                                    else if (DiasMulta > 366)
                                    {
                                        m_multa = true;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        fechaInicialMulta = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddDays(150);
                                        int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                        int trimeMulta = ObtenerTrimestre(mesesMulta);
                                        m_diasMulta = trimeMulta;
                                    }
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    // Motive V follows exactly the same rules as motive C.
                                    long DiasMulta = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), FechaInicio);
                                    if (DiasMulta > 150 && DiasMulta <= 366)
                                    {
                                        m_multa = true;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        fechaInicialMulta = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddDays(150);
                                        int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                        int trimeMulta = ObtenerTrimestre(mesesMulta);
                                        m_diasMulta = trimeMulta;
                                    }
                                    else if (DiasMulta <= 150)
                                    {
                                        m_multa = false;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        m_diasMulta = 0;
                                    }
                                    else if (DiasMulta > 366)
                                    {
                                        m_multa = true;
                                        diasExcedidos = Convert.ToInt32(DiasMulta);
                                        fechaInicialMulta = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddDays(150);
                                        int mesesMulta = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaInicialMulta, FechaInicio));
                                        int trimeMulta = ObtenerTrimestre(mesesMulta);
                                        m_diasMulta = trimeMulta;
                                    }
                                }
                            }
                        }
                        else
                        {
                            List<CarnetExtranjeria> colCEPer = new List<CarnetExtranjeria>();
                            colCEPer = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                            if (colCEPer.Count == 0)
                            {
                                Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Maps a month count to a quarter number: up to 3 gives 1, 4 to 6 gives 2, 7 to 9 gives 3,
        /// and anything above gives 4. Zero and negative counts also give 1, and 14 months gives 4.
        /// So a fine case never ends with m_diasMulta at 0.
        /// </summary>
        private int ObtenerTrimestre(int meses)
        {
            if (meses <= 3)
                return 1;
            if (meses <= 6)
                return 2;
            if (meses <= 9)
                return 3;
            else
                return 4;
        }

        /// <summary>
        /// Reloads the current procedure from the service and recomputes m_etapaActual from it. It
        /// then passes the fresh object on, so the displays work from stored state rather than the
        /// copy held in memory.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);

            UT_TramiteCargado(this.UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
            UT.CargarEtapas(tramiteInmActual);
            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Returns the control date of the person's latest movement only when that movement is an
        /// entry (E). A null list, an empty list or another type gives null. Only type S also shows
        /// a warning asking for the movement to be regularised.
        /// </summary>
        private DateTime? FechaMovMigra()
        {
            DateTime? FechaControl = null;
            List<MovMigra> colMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
            if (colMovMigra != null)
            {
                if (colMovMigra.Count != 0)
                {
                    // Only the latest movement is requested, so an earlier entry never counts once
                    // a later movement exists.
                    if (colMovMigra[0].Tipo == "E")
                    {
                        FechaControl = colMovMigra[0].FechaControl;
                        return FechaControl;
                    }
                    else
                    {
                        if (colMovMigra[0].Tipo == "S")
                        {
                            MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return FechaControl;
                        }
                    }
                }
                else
                {
                    return FechaControl;
                }
            }
            else
            {
                return FechaControl;
            }
            return FechaControl;
        }

        /// <summary>
        /// Returns the send date of the first RDI, RIN or RGE document in the order the service
        /// lists them, not in any ranking of those codes. If none is found, it returns the FechaFin
        /// of the v_TramPrevio field rather than of the tramiteCC argument.
        /// </summary>
        private DateTime? FechaAproRD(TramiteInm tramiteCC)
        {
            DateTime? FAPR = null;
            List<DocumentoOficial> colDocOfi = new List<DocumentoOficial>();
            colDocOfi = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);
            // A matching document returns its FechaEnvio straight away, even if that value is
            // null, so the fallback below is not used in that case.
            foreach (DocumentoOficial DO in colDocOfi)
            {
                if (DO.IdDocumento == "RDI")
                {
                    FAPR = DO.FechaEnvio;
                    return DO.FechaEnvio;
                }
                else if (DO.IdDocumento == "RIN")
                {
                    FAPR = DO.FechaEnvio;
                    return DO.FechaEnvio;
                }
                else if (DO.IdDocumento == "RGE")
                {
                    FAPR = DO.FechaEnvio;
                    return DO.FechaEnvio;
                }
            }
            // FAPR is still null here, because every assignment in the loop is followed by a
            // return.
            if (FAPR == null)
            {
                FAPR = v_TramPrevio.FechaFin;
                return FAPR;
            }
            else
            {
                return FAPR;
            }
        }

        #endregion

        #region Mostrar datos del tramite

        /// <summary>
        /// Fills the organisation code and name boxes from the beneficiary's foreigner record. When
        /// the organisation is found, it also links that organisation to the current procedure on
        /// the server, so loading this data writes to the procedure.
        /// </summary>
        private void CargarOrganizacion()
        {
            if (Beneficiario != null)
            {
                Organizacion org = new Organizacion();

                Extranjero extrPer = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                // A foreigner record with no organisation id leaves the boxes and the procedure
                // unchanged.
                if (extrPer.IdOrganizacion != null)
                {
                    org = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(extrPer.IdOrganizacion));
                    if (org != null)
                    {
                        this.ctlCodEntidad.Text = org.IdOrganizacion.ToString();
                        this.ctlEntidad.Text = org.Nombre;
                        // The link is written every time this runs with a found organisation, even
                        // if the procedure already had it.
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(org.IdOrganizacion, tramiteInmActual.NumeroTramite);
                        // The procedure is reread after the link, so tramiteInmActual reflects the
                        // association just saved.
                        tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);

                    }
                }
            }
        }
        #endregion Mostrar datos del tramite
    }
}
