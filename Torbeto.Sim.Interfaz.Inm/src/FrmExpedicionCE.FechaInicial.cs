/*
 * Fills the form's initial-date text box, ctlFechaInicial, and reports whether the date counts as
 * loaded. The first split is on ValidaRefugiadoAsilado. On the ordinary path, the code reads from
 * Globales.ServicioRemoto the person's latest movement, the Extranjero record, the InscripcionRce
 * and the CarnetExtranjeria of the current procedure. It then picks a date from the carnet's
 * expiry, the registration, a movement or FechaAproRD of the previous procedure v_TramPrevio. The
 * other path may require an entry movement inside a window set in Globales.ParametroMaestro, and
 * otherwise uses the registration's FechaOficio or the re-issue dates. The form fields RegFamPer,
 * m_motivoTramite, m_CambCalMigPer and m_etapaActual steer the choices and are only read here,
 * while the extranjero field is overwritten.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Entidad;

    internal partial class FrmExpedicionCE : Form
    {
        /// <summary>
        /// Returns true when the chosen branch treats the date as settled and false otherwise. The
        /// box can still be empty on a true result, for example when a carnet exists but neither
        /// nationality block writes a date. Any exception is handed to SimException.LanzarError,
        /// and the method answers false if control comes back.
        /// </summary>
        private bool CargarFechaInicial()
        {
            // Assigned on every branch below, including the catch, so the single return at the end
            // always has a value; only the humanitarian-window branch returns early.
            bool fechaCargada;
            try
            {
                // When ValidaRefugiadoAsilado returns true, the else-if further down calls it a
                // second time and also needs Beneficiario; the final else covers a null
                // beneficiary or a second call that returns false.
                if (!ValidaRefugiadoAsilado())
                {
                    // Both are needed because v_TramPrevio feeds FechaAproRD and CambioCalMigLeer
                    // below; when either is missing, the re-issue branch is tried instead.
                    if ((Beneficiario != null) && (v_TramPrevio != null))
                    {
                        // Clearing first means any branch that writes nothing leaves the box empty
                        // rather than showing a date from an earlier load.
                        ctlFechaInicial.Text = "";
                        // Fetched with a limit argument of 1, and only element 0 is ever read, by
                        // the motive "L" branches; the no-carnet "L" branch checks for null and an
                        // empty list, while the carnet branches index it directly.
                        IList<MovMigra> ultimosMovimientos = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                        // Stored in the form field so that ValidaPersonaMSUR can test it at the
                        // second nationality block.
                        extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                        // Both lookups use the current procedure's number. A carnet, when present,
                        // drives the dates through its FechaVencRes; without one, the code falls
                        // back to the registration, the movement or the approval date.
                        InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                        if (carnet != null)
                        {
                            // First block: nationality other than "ARN", and either no
                            // registration or one flagged neither AcuerdoMSur nor
                            // RegistroResidencia. It is not exclusive with the second block, which
                            // runs afterwards and replaces this text whenever it writes.
                            if ((Beneficiario.IdPaisNacionalidad != "ARN") && ((inscripcion == null) || (!inscripcion.AcuerdoMSur && !inscripcion.RegistroResidencia)))
                            {
                                // With RegFamPer set, a date taken from the carnet's expiry goes
                                // back two years; in the branch without it, the offset is one
                                // year.
                                if (RegFamPer)
                                {
                                    if (carnet.FechaVencRes.HasValue)
                                    {
                                        // Example: an expiry on 15 March of year N gives 15 March
                                        // of year N-2. DateTime.AddYears turns 29 February into 28
                                        // February when the target year is not a leap year.
                                        ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (!carnet.FechaVencRes.HasValue)
                                    {
                                        // Carnet without an expiry: motive "L" takes the control
                                        // date of the fetched movement, motives "C" and "V" take
                                        // FechaAproRD of the previous procedure, and any other
                                        // motive leaves the box empty.
                                        if (m_motivoTramite == "L")
                                        {
                                            // Element 0 is read without a count check, so the list
                                            // must hold a movement here; otherwise the exception
                                            // ends in the catch block and the result is false.
                                            ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                        }
                                        else if (m_motivoTramite == "C")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (m_motivoTramite == "V")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                                else if (!RegFamPer)
                                {
                                    // Carnet with an expiry and no RegFamPer: if m_CambCalMigPer
                                    // requests calidad 301 or 313, the source becomes FechaAproRD
                                    // of the previous procedure; any other or no m_CambCalMigPer
                                    // gives one year before the expiry.
                                    if (carnet.FechaVencRes.HasValue)
                                    {
                                        if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                        }
                                        else
                                        {
                                            // Example: an expiry on a given day and month of year
                                            // N shows that same day and month in year N-1.
                                            ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                        }
                                    }
                                    else if (!carnet.FechaVencRes.HasValue)
                                    {
                                        // Same motive split as in the RegFamPer case: "L" uses the
                                        // movement's control date, and "C" or "V" use
                                        // FechaAproRD(v_TramPrevio).
                                        if (m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                        }
                                        else if (m_motivoTramite == "C")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            if ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (m_motivoTramite == "V")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                            }
                            // Second block: nationality "ARN", or ValidaPersonaMSUR true for the
                            // extranjero just read. When both blocks match, whatever this block
                            // writes replaces the first block's date.
                            if ((Beneficiario.IdPaisNacionalidad == "ARN") || ValidaPersonaMSUR(extranjero))
                            {
                                // With RegFamPer this block keeps the two-year rule and the same
                                // motive split, whatever flags the registration carries.
                                if (RegFamPer)
                                {
                                    if (carnet.FechaVencRes.HasValue)
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (!carnet.FechaVencRes.HasValue)
                                    {
                                        if (m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                        }
                                        else if (m_motivoTramite == "C")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (m_motivoTramite == "V")
                                        {
                                            if (carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (!carnet.FechaVencRes.HasValue)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                                else if (!RegFamPer)
                                {
                                    // Without RegFamPer, a registration flagged ConvenioArg or
                                    // AcuerdoMSur keeps the two-year offset from the carnet
                                    // expiry, and uses the usual motive split when there is no
                                    // expiry.
                                    if ((inscripcion != null) && (inscripcion.ConvenioArg || inscripcion.AcuerdoMSur))
                                    {
                                        if (carnet.FechaVencRes.HasValue)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                        }
                                        else if (!carnet.FechaVencRes.HasValue)
                                        {
                                            if (m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "C")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (m_motivoTramite == "V")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                    else if ((inscripcion == null) || !inscripcion.ConvenioArg)
                                    {
                                        if (carnet.FechaVencRes.HasValue)
                                        {
                                            // Example: with calidad 313 requested the text is
                                            // FechaAproRD's date; with any other calidad, or no
                                            // m_CambCalMigPer, it is the carnet expiry minus one
                                            // year.
                                            if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            else
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                        }
                                        else if (!carnet.FechaVencRes.HasValue)
                                        {
                                            if (m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "C")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                                if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (m_motivoTramite == "V")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                    else if (!inscripcion.AcuerdoMSur)
                                    {
                                        if (carnet.FechaVencRes.HasValue)
                                        {
                                            if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            else
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                        }
                                        else if (!carnet.FechaVencRes.HasValue)
                                        {
                                            if (m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "C")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                                if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (m_motivoTramite == "V")
                                            {
                                                if (carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(carnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (!carnet.FechaVencRes.HasValue)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Set whenever a carnet exists, whether or not either block above
                            // wrote a date, so a caller can receive true with an empty box.
                            fechaCargada = true;
                        }
                        else
                        {
                            // No carnet: a registration, when found, becomes the date source;
                            // otherwise the motive alone decides.
                            if (inscripcion != null)
                            {
                                // This test and the "ARN" test below are complements, so exactly
                                // one of them runs for a found registration.
                                if (Beneficiario.IdPaisNacionalidad != "ARN")
                                {
                                    // The user is prompted only at the stage whose id matches
                                    // master parameter ID_ETAPA_AUTIMPRESION and with state "I".
                                    // The parameter is parsed with Convert.ToInt32 each time, so a
                                    // non-numeric value throws and ends in the catch.
                                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
                                    {
                                        var cambioCalMigPrevio = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                                        if (cambioCalMigPrevio != null)
                                        {
                                            // The prompts are informational. Only the first true
                                            // flag, in the order AcuerdoMercoSur,
                                            // ConvenioArgentina, RegularResidencia, shows a
                                            // message, and the date is still set afterwards.
                                            if (cambioCalMigPrevio.AcuerdoMercoSur)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (cambioCalMigPrevio.ConvenioArgentina)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (cambioCalMigPrevio.RegularResidencia)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                    // With an expiry, RegFamPer picks two years back and otherwise
                                    // one year back. A requested calidad 301 or 313 then replaces
                                    // either with the registration's FechaInicio, because that
                                    // test runs last.
                                    if (inscripcion.FechaVencRes.HasValue)
                                    {
                                        if (RegFamPer)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-2).ToShortDateString();
                                        }
                                        else if (!RegFamPer)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-1).ToShortDateString();
                                        }
                                        if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                        {
                                            ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                        }
                                    }
                                    else if (!inscripcion.FechaVencRes.HasValue)
                                    {
                                        // Without an expiry, motives "L", "C" and "V" all use
                                        // FechaInicio. Any other motive leaves the box empty, yet
                                        // fechaCargada still becomes true at the end of this
                                        // block.
                                        if (m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                        }
                                        else if (m_motivoTramite == "C")
                                        {
                                            ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                        }
                                        else if (m_motivoTramite == "V")
                                        {
                                            ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                        }
                                    }
                                }
                                if (Beneficiario.IdPaisNacionalidad == "ARN")
                                {
                                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
                                    {
                                        var cambioCalMigPrevio = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                                        if (cambioCalMigPrevio != null)
                                        {
                                            if (cambioCalMigPrevio.AcuerdoMercoSur)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (cambioCalMigPrevio.ConvenioArgentina)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else if (cambioCalMigPrevio.RegularResidencia)
                                            {
                                                MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                    // For "ARN", ConvenioArg uses the two-year offset whatever
                                    // RegFamPer says, and the 301/313 replacement is not applied.
                                    if (inscripcion.ConvenioArg)
                                    {
                                        if (inscripcion.FechaVencRes.HasValue)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-2).ToShortDateString();
                                        }
                                        else if (!inscripcion.FechaVencRes.HasValue)
                                        {
                                            if (m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "C")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "V")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                        }
                                    }
                                    else if (!inscripcion.ConvenioArg)
                                    {
                                        // Without ConvenioArg the rule matches the non-"ARN" case:
                                        // two years back with RegFamPer and one without, then
                                        // FechaInicio if calidad 301 or 313 is requested. The two
                                        // RegFamPer tests are separate ifs, but exactly one of
                                        // them is true.
                                        if (inscripcion.FechaVencRes.HasValue)
                                        {
                                            if (RegFamPer)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            if (!RegFamPer)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                            if (((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 301)) || ((m_CambCalMigPer != null) && (m_CambCalMigPer.IdCalSolicitada == 313)))
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                        }
                                        else if (!inscripcion.FechaVencRes.HasValue)
                                        {
                                            if (m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "C")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                            else if (m_motivoTramite == "V")
                                            {
                                                ctlFechaInicial.Text = inscripcion.FechaInicio.ToShortDateString();
                                            }
                                        }
                                    }
                                }
                                // A found registration always counts as loaded, even when no
                                // branch above wrote a date.
                                fechaCargada = true;
                            }
                            else if (m_motivoTramite == "L")
                            {
                                if (ultimosMovimientos != null)
                                {
                                    if (ultimosMovimientos.Count == 0)
                                    {
                                        ctlFechaInicial.Text = "";
                                        fechaCargada = false;
                                    }
                                    else if (ultimosMovimientos[0].Tipo == "E")
                                    {
                                        ctlFechaInicial.Text = ultimosMovimientos[0].FechaControl.ToShortDateString();
                                        fechaCargada = true;
                                    }
                                    else
                                    {
                                        // The box is still empty from the reset at the top, so a
                                        // non-entry movement shows nothing.
                                        fechaCargada = false;
                                    }
                                }
                                else
                                {
                                    ctlFechaInicial.Text = "";
                                    fechaCargada = false;
                                }
                            }
                            else if (m_motivoTramite == "C")
                            {
                                // Motive "C" uses the previous procedure's approval date and, at
                                // the ID_ETAPA_AUTIMPRESION stage in state "I", shows the same
                                // first-flag prompt as above; its first two messages lack the
                                // verification line.
                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && m_etapaActual.Estado == "I")
                                {
                                    var cambioCalMigPrevio = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                                    if (cambioCalMigPrevio != null)
                                    {
                                        if (cambioCalMigPrevio.AcuerdoMercoSur)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (cambioCalMigPrevio.ConvenioArgentina)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (cambioCalMigPrevio.RegularResidencia)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\nVERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                                fechaCargada = true;
                            }
                            else if (m_motivoTramite == "V")
                            {
                                // Motive "V" uses the approval date with no prompt.
                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                fechaCargada = true;
                            }
                            else
                            {
                                // Any other motive, including an empty one, has no rule on this
                                // path and yields false.
                                fechaCargada = false;
                            }
                        }
                    }
                    else if ((Beneficiario != null) && ValidaReCarneTizacion() && (m_motivoTramite == ""))
                    {
                        #region r-13-174 Expedicion de Carné de Extranjería (Reconocimiento) - "INSERTO"/Recarnatizacion (CRUCE GENERAR AUTORIZACION DE EXPEDICION Y EMITIR CARNE"Q"))
                        extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                        // A FecIniRCarnTiz result takes precedence, and the method is called again
                        // to produce the text; otherwise the Extranjero record's FechaInicial is
                        // shown.
                        if (FecIniRCarnTiz() != null)
                        {
                            ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
                            fechaCargada = true;
                        }
                        else
                        {
                            ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
                            fechaCargada = true;
                        }
                        #endregion
                    }
                    else
                    {
                        // No beneficiary, or not a re-issue with an empty motive.
                        fechaCargada = false;
                    }
                }
                else if (ValidaRefugiadoAsilado() && (Beneficiario != null))
                {
                    // Start of the window for entry movements, taken from master parameter
                    // FECHA_INI_VALIDA_ENT_VEN, trimmed and parsed with Convert.ToDateTime under
                    // the current culture; a value that does not parse throws and ends in the
                    // catch.
                    DateTime fechaInicioValida = Convert.ToDateTime(Globales.ParametroMaestro["FECHA_INI_VALIDA_ENT_VEN"].Trim());
                    IList<MovMigra> movimientosEnPeriodo = new List<MovMigra>();
                    // The window check applies only to procedure type 118, nationality "VEN", a
                    // calidad whose sigla is "HUM" and VerificaExistenciaPersonaHumanitaria
                    // returning false. In every other case the code goes straight to the
                    // registration lookup.
                    if (((tramiteInmActual.IdTipoTramite == 118) && (Beneficiario.IdPaisNacionalidad == "VEN")) && (Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && !VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona)))
                    {
                        // Takes movements from the parameter date up to DateTime.Now. The box is
                        // disabled from here on, even when no entry is found and execution
                        // continues below.
                        movimientosEnPeriodo = Globales.ServicioRemoto.MovMigraListarEntreFechaPersona(fechaInicioValida, DateTime.Now, Beneficiario.IdPersona);
                        ctlFechaInicial.Enabled = false;
                        if (movimientosEnPeriodo != null)
                        {
                            if (movimientosEnPeriodo.Count > 0)
                            {
                                // The cast needs the service to return a List<MovMigra>. Sorting
                                // in place also orders movimientosEnPeriodo, since both variables
                                // refer to the same list, so the loop meets the earliest movement
                                // first.
                                List<MovMigra> movimientosOrdenados = (List<MovMigra>)movimientosEnPeriodo;
                                movimientosOrdenados.Sort((MovMigra p, MovMigra q) => DateTime.Compare(p.FechaControl, q.FechaControl));
                                // Example: a non-"E" movement on day 3 and "E" movements on days 5
                                // and 9 give day 5. If no movement has type "E", the loop ends
                                // without returning and control falls through to the registration
                                // lookup with the box still disabled.
                                foreach (MovMigra migra in movimientosEnPeriodo)
                                {
                                    if (migra.Tipo == "E")
                                    {
                                        ctlFechaInicial.Text = migra.FechaControl.ToShortDateString();
                                        ctlFechaInicial.Enabled = false;
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                // An empty window stops the load with a message and false; a null
                                // result in the else below is handled the same way.
                                MessageBox.Show("La persona seleccionada no tiene entrada con visa humanitaria dentro de la fecha establecida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("La persona seleccionada no tiene entrada con visa humanitaria dentro de la fecha establecida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    // Read for every beneficiary on this path, including the humanitarian case
                    // that found no entry movement.
                    InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                    // Outside a re-issue, the registration's FechaOficio is the only source, and
                    // without it the result is false.
                    if ((inscripcion != null) && !ValidaReCarneTizacion())
                    {
                        if (inscripcion.FechaOficio.HasValue)
                        {
                            ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaOficio).ToShortDateString();
                            fechaCargada = true;
                        }
                        else
                        {
                            fechaCargada = false;
                        }
                    }
                    else if (ValidaReCarneTizacion())
                    {
                        // Here both an empty and a null motive qualify. The order is the
                        // registration's expiry, then FecIniRCarnTiz, then the Extranjero record's
                        // FechaInicial, so every beneficiary reaching this point gets true.
                        if (m_motivoTramite == "" || m_motivoTramite == null)
                        {
                            extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                            if ((inscripcion != null) && inscripcion.FechaVencRes.HasValue)
                            {
                                // In a re-issue, an existing registration with a residence expiry
                                // takes precedence and uses one year back from that expiry.
                                ctlFechaInicial.Text = Convert.ToDateTime(inscripcion.FechaVencRes).AddYears(-1).ToShortDateString();
                                fechaCargada = true;
                            }
                            else if (FecIniRCarnTiz() != null)
                            {
                                ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
                                fechaCargada = true;
                            }
                            else
                            {
                                ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
                                fechaCargada = true;
                            }
                        }
                        else
                        {
                            // A re-issue with a non-empty motive has no rule on this path.
                            fechaCargada = false;
                        }
                    }
                    else
                    {
                        // Neither a registration nor a re-issue applies.
                        fechaCargada = false;
                    }
                }
                else
                {
                    // ValidaRefugiadoAsilado returned true but Beneficiario is null, or the second
                    // call returned false.
                    fechaCargada = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the remote calls, date and number conversions, the list cast and
                // indexing all end here; if LanzarError returns, the method reports false.
                SimException.LanzarError(ex);
                fechaCargada = false;
            }
            return fechaCargada;
        }
    }
}
