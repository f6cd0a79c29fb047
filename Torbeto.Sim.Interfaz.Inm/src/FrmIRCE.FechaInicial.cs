/*
 * Works out the initial date for the RCE registration form and writes it, as a short date string
 * in the current culture's format, into the ctlFechaInicial control. The single method first
 * splits refugee or asylum cases from the rest with ValidaRefugiadoAsilado. It then reads the
 * beneficiary's latest migration movement, foreigner record, RCE registration and alien card
 * through Globales.ServicioRemoto. The first available source decides the date, in a fixed order:
 * card, then RCE record, then the procedure motive in m_motivoTramite, with re-carnetization
 * handled apart. Form state such as Beneficiario, v_TramPrevio, tramiteInmActual, RegFamPer,
 * m_CambCalMigPer and m_etapaActual is read as it stands, so it must be set before the call; the
 * method also stores the foreigner record in the extranjero field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills ctlFechaInicial and reports through its result whether a path decided the date.
        /// The result is true when a branch finishes, including some card and RCE branches that set
        /// no date and leave the field empty. It is false when no source applies or when an
        /// exception is caught. Across branches, RegFamPer chooses a two-year or a one-year offset
        /// back from a residence expiry. A requested status of 301 or 313 in m_CambCalMigPer swaps
        /// that offset date for an approval or start date.
        /// </summary>
        private bool CargarFechaInicial()
        {
            // Exceptions from the remote reads, the date conversions or the list indexing all land
            // in the single catch below. That catch hands them to SimException.LanzarError and
            // returns false.
            try
            {
                // Non-refugee path. Its first branch needs both Beneficiario and v_TramPrevio. The
                // re-carnetization branch further down also needs Beneficiario, so it is reached
                // only when v_TramPrevio is null.
                if (!ValidaRefugiadoAsilado())
                {
                    if ((this.Beneficiario != null) && (this.v_TramPrevio != null))
                    {
                        // Clearing first means a path that sets no date leaves the field empty,
                        // instead of keeping a value from an earlier call.
                        ctlFechaInicial.Text = "";
                        // Asks for one movement of the beneficiary (count 1). Every use below
                        // reads index 0 only, so the field shows that movement's control date.
                        List<MovMigra> listMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.Beneficiario.IdPersona, 1);
                        // Stored in the form field before any branch, because the agreement check
                        // further down passes this record to ValidaPersonaMSUR.
                        this.extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.Beneficiario.IdPersona);
                        // The RCE record and the card are both keyed by the current procedure
                        // number, not the previous one. Their null results choose the main branch:
                        // a card leads to the card rules, otherwise an RCE record leads to the RCE
                        // rules, otherwise the motive alone decides.
                        InscripcionRce irceServi = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite, false);
                        CarnetExtranjeria irceCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(this.tramiteInmActual.NumeroTramite);

                        // With a card present, the card's residence expiry is the main source, and
                        // this whole block ends in return true.
                        if (irceCarnet != null)
                        {
                            // Cases with no agreement: not "ARN", and the RCE record has neither
                            // the MSur agreement nor the residence registration flag. A missing
                            // RCE record counts as one with neither flag set.
                            if ((Beneficiario.IdPaisNacionalidad != "ARN") && ((irceServi == null) || ((!irceServi.AcuerdoMSur) && (!irceServi.RegistroResidencia))))
                            {
                                // With family regrouping, the date is two years before the card's
                                // residence expiry. For example, day D of year N+2 gives day D of
                                // year N.
                                if (this.RegFamPer)
                                {
                                    if (irceCarnet.FechaVencRes != null)
                                    {
                                        // AddYears moves 29 February to 28 February when the
                                        // target year is not a leap year.
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (irceCarnet.FechaVencRes == null)
                                    {
                                        // Without a card expiry, the motive picks the source. "L"
                                        // uses the control date of the single movement read above.
                                        // "C" and "V" use the approval date that FechaAproRD gives
                                        // for the previous procedure. Any other motive leaves the
                                        // field empty.
                                        if (this.m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "C")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (this.m_motivoTramite == "V")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                                else if (!RegFamPer)
                                {
                                    // Without family regrouping, a card expiry normally gives one
                                    // year earlier. For example, day D of year N+1 gives day D of
                                    // year N. A requested status of 301 or 313 replaces this with
                                    // the approval date of the previous procedure.
                                    if (irceCarnet.FechaVencRes != null)
                                    {
                                        if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                        }
                                        else
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                        }
                                    }
                                    else if (irceCarnet.FechaVencRes == null)
                                    {
                                        // Same motive split as the family case above. "L" takes
                                        // the movement date, while "C" and "V" take the approval
                                        // date of the previous procedure.
                                        if (this.m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "C")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            if ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (this.m_motivoTramite == "V")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                            }

                            // This is a separate if, not an else. A non-"ARN" beneficiary whom
                            // ValidaPersonaMSUR accepts can pass both this test and the one above,
                            // and then this block's date replaces the earlier one.
                            if ((Beneficiario.IdPaisNacionalidad == "ARN") || (ValidaPersonaMSUR(extranjero)))
                            {
                                // Family regrouping keeps the two-year rule and the same motive
                                // split as in the non-agreement block.
                                if (this.RegFamPer)
                                {
                                    if (irceCarnet.FechaVencRes != null)
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (irceCarnet.FechaVencRes == null)
                                    {
                                        if (this.m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "C")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                        else if (this.m_motivoTramite == "V")
                                        {
                                            if (irceCarnet.FechaVencRes != null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                            }
                                            else if (irceCarnet.FechaVencRes == null)
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                                else if (!this.RegFamPer)
                                {
                                    // Without family regrouping, an RCE record flagged ConvenioArg
                                    // or AcuerdoMSur still gets the two-year rule. A missing
                                    // record, or one with neither flag, goes to the one-year rule
                                    // in the next branch.
                                    if ((irceServi != null) && ((irceServi.ConvenioArg) || (irceServi.AcuerdoMSur)))
                                    {
                                        if (irceCarnet.FechaVencRes != null)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                        }
                                        else if (irceCarnet.FechaVencRes == null)
                                        {
                                            if (this.m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                            }
                                            else if (this.m_motivoTramite == "C")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (this.m_motivoTramite == "V")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-2).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                    else if ((irceServi == null) || (!irceServi.ConvenioArg))
                                    {
                                        // A card expiry normally gives one year earlier, while a
                                        // requested status of 301 or 313 gives the approval date
                                        // of the previous procedure instead.
                                        if (irceCarnet.FechaVencRes != null)
                                        {
                                            if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            else
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                        }
                                        else if (irceCarnet.FechaVencRes == null)
                                        {
                                            // Without a card expiry, the motive decides again: "L"
                                            // takes the movement date, while "C" and "V" take the
                                            // approval date.
                                            if (this.m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                            }
                                            else if (this.m_motivoTramite == "C")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                                // For motive "C", a requested status of 301 or 313
                                                // writes the approval date last, so that date is
                                                // what stays in the field.
                                                if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (this.m_motivoTramite == "V")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                    else if (!irceServi.AcuerdoMSur)
                                    {
                                        if (irceCarnet.FechaVencRes != null)
                                        {
                                            if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                            }
                                            else
                                            {
                                                ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                            }
                                        }
                                        else if (irceCarnet.FechaVencRes == null)
                                        {
                                            if (this.m_motivoTramite == "L")
                                            {
                                                ctlFechaInicial.Text = listMovMigra[0].FechaControl.ToShortDateString();
                                            }
                                            else if (this.m_motivoTramite == "C")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                                if ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                            else if (this.m_motivoTramite == "V")
                                            {
                                                if (irceCarnet.FechaVencRes != null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(irceCarnet.FechaVencRes).AddYears(-1).ToShortDateString();
                                                }
                                                else if (irceCarnet.FechaVencRes == null)
                                                {
                                                    ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With a card, the method reports success even when no branch matched,
                            // for example a motive other than "L", "C" or "V" with no card expiry.
                            // In that case the field stays empty, as cleared above.
                            return true;
                        }

                        // No card, but an RCE record exists. Its own expiry and start dates are
                        // the sources, and this block always ends in return true.
                        if (irceServi != null)
                        {
                            if (Beneficiario.IdPaisNacionalidad != "ARN")
                            {
                                // Only at the stage whose id is the master parameter
                                // "ID_ETAPA_AUTIMPRESION" and whose state is "I", the
                                // change-of-status record of the previous procedure is read. At
                                // most one reminder is shown, checked in the order MERCOSUR,
                                // Argentina, regular residence. The reminders do not change the
                                // date worked out below.
                                if ((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"])) && (this.m_etapaActual.Estado == "I"))
                                {
                                    CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, false);

                                    if (cambioCalMig != null)
                                    {
                                        if (cambioCalMig.AcuerdoMercoSur == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }else if (cambioCalMig.ConvenioArgentina == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }else if(cambioCalMig.RegularResidencia == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }

                                // An RCE expiry gives two years back with family regrouping and
                                // one year back without it. After that, a requested status of 301
                                // or 313 overwrites either result with the record's FechaInicio.
                                // For example, a non-family expiry on day D of year N+1 shows day
                                // D of year N, but with status 313 it shows FechaInicio.
                                if (irceServi.FechaVencRes != null)
                                {
                                    if (this.RegFamPer)
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (!this.RegFamPer)
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-1).ToShortDateString();
                                    }

                                    if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                    }
                                }
                                else if (irceServi.FechaVencRes == null)
                                {
                                    // Without an RCE expiry, motives "L", "C" and "V" all show the
                                    // record's FechaInicio. Any other motive leaves the field
                                    // empty.
                                    if (this.m_motivoTramite == "L")
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                    }
                                    else if (this.m_motivoTramite == "C")
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                    }
                                    else if (this.m_motivoTramite == "V")
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                    }
                                }
                            }

                            // This test is the exact opposite of the non-"ARN" one above, so each
                            // call runs only one of the two RCE blocks.
                            if (Beneficiario.IdPaisNacionalidad == "ARN")
                            {
                                if ((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"])) && (this.m_etapaActual.Estado == "I"))
                                {
                                    CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, false);

                                    if (cambioCalMig != null)
                                    {
                                        if (cambioCalMig.AcuerdoMercoSur == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (cambioCalMig.ConvenioArgentina == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (cambioCalMig.RegularResidencia == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }

                                // With ConvenioArg, the expiry gives two years back whatever
                                // RegFamPer holds. Unlike the other RCE rules, no 301 or 313
                                // override is applied here.
                                if (irceServi.ConvenioArg)
                                {
                                    if (irceServi.FechaVencRes != null)
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-2).ToShortDateString();
                                    }
                                    else if (irceServi.FechaVencRes == null)
                                    {
                                        if (this.m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "C")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "V")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                    }
                                }
                                else if (!irceServi.ConvenioArg)
                                {
                                    // Without ConvenioArg, the rules match the non-"ARN" block:
                                    // the offset comes from RegFamPer, then a requested status of
                                    // 301 or 313 replaces it with FechaInicio.
                                    if (irceServi.FechaVencRes != null)
                                    {
                                        if (this.RegFamPer)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-2).ToShortDateString();
                                        }

                                        // The two separate tests on RegFamPer cover both of its
                                        // values, so only one of them writes before the status
                                        // override.
                                        if (!this.RegFamPer)
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-1).ToShortDateString();
                                        }

                                        if (((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 301)) || ((this.m_CambCalMigPer != null) && (this.m_CambCalMigPer.IdCalSolicitada == 313)))
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                    }
                                    else if (irceServi.FechaVencRes == null)
                                    {
                                        // Without an RCE expiry, motives "L", "C" and "V" all show
                                        // FechaInicio. Any other motive leaves the field empty.
                                        if (this.m_motivoTramite == "L")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "C")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                        else if (this.m_motivoTramite == "V")
                                        {
                                            ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaInicio).ToShortDateString();
                                        }
                                    }
                                }
                            }
                            // An RCE record ends the method with true, even when the motive
                            // matched nothing and the field stays empty.
                            return true;
                        }

                        // Neither a card nor an RCE record exists, so the motive alone decides.
                        // For "L", only an entry movement (type "E") gives a date and returns
                        // true. An empty list or a non-"E" movement sets nothing and reaches the
                        // return false below. A null list clears the field and returns false at
                        // once.
                        if (m_motivoTramite == "L")
                        {
                            if (listMovMigra!= null)
                            {
                                if (listMovMigra.Count == 0)
                                {
                                }
                                else
                                {
                                    if (listMovMigra[0].Tipo == "E")
                                    {
                                        ctlFechaInicial.Text = Convert.ToDateTime(listMovMigra[0].FechaControl).ToShortDateString();
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                ctlFechaInicial.Text = "";
                                return false;
                            }
                        }
                        else if (m_motivoTramite == "C")
                        {
                                // For motive "C", the approval date of the previous procedure is
                                // set before the stage reminders, so a shown reminder never blocks
                                // the date.
                                ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();

                                // Same stage test and reminder order as in the RCE block. At most
                                // one message is shown, and the method returns true afterwards
                                // either way.
                                if ((this.m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"])) && (this.m_etapaActual.Estado == "I"))
                                {
                                    CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, false);

                                    if (cambioCalMig != null)
                                    {
                                        if (cambioCalMig.AcuerdoMercoSur == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }else if (cambioCalMig.ConvenioArgentina == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio al convenio ARGENTINA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }else if(cambioCalMig.RegularResidencia == true)
                                        {
                                            MessageBox.Show("Asigne si beneficiario del trámite se acogio a REGULAR RESIDENCIA.\n" + "VERIFIQUE e INDIQUE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }

                                    }
                                }
                                return true;
                        }
                        else if (m_motivoTramite == "V")
                        {
                            // For motive "V", the approval date is shown with no reminders.
                            ctlFechaInicial.Text = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).ToShortDateString();
                            return true;
                        }
                    }
                    else if((this.Beneficiario != null) && (ValidaReCarneTizacion()))
                    {
                        // Re-carnetization without a previous procedure accepts only an empty
                        // motive. A non-empty motive sets nothing and returns false below.
                        if (m_motivoTramite == "")
                        {
                            // Re-read here because this branch skips the upfront reads. The record
                            // gives the fallback date when FecIniRCarnTiz returns null.
                            extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                            // FecIniRCarnTiz is called twice, once to test for null and once to
                            // convert. Its date comes first, and the foreigner's FechaInicial is
                            // the fallback.
                            if (FecIniRCarnTiz() != null)
                            {
                                ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
                            }
                            else
                            {
                                ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
                            }

                            return true;
                        }
                    }
                    
                    // Any non-refugee case that no branch finished ends here with false. Examples
                    // are a missing Beneficiario, a motive outside "L", "C" and "V" with neither
                    // card nor RCE record, "L" without an entry movement, or re-carnetization with
                    // a non-empty motive.
                    return false;
                }
                else if (ValidaRefugiadoAsilado())
                {
                    // Refugee or asylum path. A null Beneficiario skips everything and returns
                    // false at the end.
                    if (this.Beneficiario != null)
                    {
                        // The lower bound for the entry search comes from the master parameter
                        // "FECHA_INI_VALIDA_ENT_VEN", trimmed before conversion. It is read for
                        // every beneficiary on this path, and a value that fails to convert ends
                        // in the catch.
                        DateTime fecha_inival = Convert.ToDateTime(Globales.ParametroMaestro["FECHA_INI_VALIDA_ENT_VEN"].Trim());
                        List<MovMigra> listMovMigra = new List<MovMigra>();
                        // The humanitarian entry check applies only to an INS_RCE procedure,
                        // nationality "VEN", a status whose sigla is "HUM", and a person that
                        // VerificaExistenciaPersonaHumanitaria does not report. The && operators
                        // short-circuit, so the status is read remotely only when the first two
                        // conditions hold.
                        if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && this.Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(this.Beneficiario.IdCalidad).Sigla == "HUM" && !VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona))
                        {
                            // Movements are taken from the parameter date up to the current time.
                            listMovMigra = Globales.ServicioRemoto.MovMigraListarEntreFechaPersona(fecha_inival, DateTime.Now, this.Beneficiario.IdPersona);
                            // The field is locked here, before any result is known, so it stays
                            // disabled even when the method then shows a message and returns
                            // false.
                            this.ctlFechaInicial.Enabled = false;
                            if (listMovMigra != null)
                            {
                                if (listMovMigra.Count > 0)
                                {
                                    // An ascending sort by control date makes the loop find the
                                    // earliest entry. For example, entries on days 20 and 3 and an
                                    // exit on day 10 give day 3.
                                    listMovMigra.Sort(delegate(MovMigra p, MovMigra q) { return DateTime.Compare(p.FechaControl, q.FechaControl); });

                                    // If the list holds no "E" movement, the loop ends without
                                    // returning and execution goes on to the RCE lookup below.
                                    foreach (MovMigra item in listMovMigra)
                                    {
                                        if (item.Tipo == "E")
                                        {
                                            ctlFechaInicial.Text = item.FechaControl.ToShortDateString();
                                            ctlFechaInicial.Enabled = false;
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty result and a null result both show the same message
                                    // and return false.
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

                        // Read separately from the non-refugee path, again keyed by the current
                        // procedure number.
                        InscripcionRce irceServi = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite, false);
                        // FechaOficio is the source only outside re-carnetization. A record
                        // without it falls through and, unless re-carnetization applies, reaches
                        // the final false.
                        if ((irceServi != null) && (!ValidaReCarneTizacion()))
                        {
                            if (irceServi.FechaOficio != null)
                            {
                                ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaOficio).ToShortDateString();
                                return true;
                            }
                        }

                        // Re-carnetization here accepts a null motive as well as an empty one. A
                        // record with an expiry goes first, then FecIniRCarnTiz, then the
                        // foreigner's FechaInicial.
                        if (ValidaReCarneTizacion())
                        {
                            if ((m_motivoTramite == "") || (m_motivoTramite == null))
                            {
                                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                                if ((irceServi != null) && (irceServi.FechaVencRes != null))
                                {
                                    // An RCE record with an expiry gives expiry minus one year.
                                    // One without an expiry falls through to the other sources.
                                    ctlFechaInicial.Text = Convert.ToDateTime(irceServi.FechaVencRes).AddYears(-1).ToShortDateString();
                                    return true;
                                }

                                // FecIniRCarnTiz is again called twice. Both outcomes return true,
                                // so this step always finishes the path.
                                if (FecIniRCarnTiz() != null)
                                {
                                    ctlFechaInicial.Text = Convert.ToDateTime(FecIniRCarnTiz()).ToShortDateString();
                                    return true;
                                }
                                else
                                {
                                    ctlFechaInicial.Text = Convert.ToDateTime(extranjero.FechaInicial).ToShortDateString();
                                    return true;
                                }
                                  
                            }
                        }                
                    }
                }
                // Reached when Beneficiario is null, or when no refugee source applied, such as an
                // RCE record without FechaOficio outside re-carnetization, or re-carnetization
                // with a non-empty motive.
                return false;

            }
            catch (Exception ex)
            {
                // Every caught exception is passed to SimException.LanzarError, and the method
                // returns false when that call comes back.
                SimException.LanzarError(ex);
                return false;
            }
        }

    }
}
