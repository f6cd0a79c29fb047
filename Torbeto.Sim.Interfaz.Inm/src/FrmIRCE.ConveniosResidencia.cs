using System;


using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : Form
    {
		#region "Metodos Privados"
        
        /*ACUERDO CONVENIO ARGENTINA*/
        private void ConvenioArgentina()
        {
            // Makes the Argentine-agreement flag of the current inscription match chkConvenioArg
            // and sets the expiry that goes with the new state. The checked branch uses
            // inscripRce, modInscripRCE and leerInscripRCE2; the cleared branch uses inscripRce2,
            // modInscripRCE2 and leerInscripRCE. Apart from the flag value and the year count, the
            // two branches do the same work.
            InscripcionRce inscripRce;
            InscripcionRce modInscripRCE;
            InscripcionRce leerInscripRCE;

            InscripcionRce inscripRce2;
            InscripcionRce modInscripRCE2;
            InscripcionRce leerInscripRCE2;
            // Receives the expiry as the service stored it after the update, not the value
            // computed in this method, so the stay record gets what was actually saved.
            DateTime? FecVenRes;

            try
            {
                // With no procedure loaded there is no inscription to read, so the box is cleared
                // again and the UI does not show a flag that was never saved.
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkConvenioArg.Checked = false;
                    return;
                }
                else
                {
                    // ValidaConvenioArg can stop the change. On false the method returns without
                    // touching the checkbox, the inscription or the stay record.
                    if (!ValidaConvenioArg()) { return; }

                    // Checked means the flag is turned on and the expiry runs two years from the
                    // base date.
                    if (chkConvenioArg.Checked == true)
                    {
                        inscripRce = new InscripcionRce();
                        modInscripRCE = new InscripcionRce();
                        // The stored inscription is read first so that every field except
                        // ConvenioArg and FechaVencRes goes back to the service with its current
                        // value.
                        leerInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        // When the procedure has no inscription, nothing is saved and the stay
                        // record keeps its expiry, while the checkbox stays as the user set it.
                        if (leerInscripRCE2 != null)
                        {
                            // Copies the stored fields one by one. Any InscripcionRce property not
                            // listed here is left at its default in the object passed to
                            // InscripcionRceModificar, so a new property must be added to this
                            // copy in all six blocks of this file.
                            inscripRce.IdInscripcion = leerInscripRCE2.IdInscripcion;
                            inscripRce.FechaInicio = leerInscripRCE2.FechaInicio;
                            inscripRce.TipoInicio = leerInscripRCE2.TipoInicio;
                            inscripRce.NroCarnetAnterior = leerInscripRCE2.NroCarnetAnterior;
                            inscripRce.Exonerado = leerInscripRCE2.Exonerado;
                            inscripRce.ProhTrab = leerInscripRCE2.ProhTrab;
                            // Only this flag is overwritten. AcuerdoMSur and RegistroResidencia
                            // are carried over, so turning one flag on or off does not clear the
                            // others.
                            inscripRce.ConvenioArg = true;
                            inscripRce.AcuerdoMSur = leerInscripRCE2.AcuerdoMSur;
                            inscripRce.RegistroResidencia = leerInscripRCE2.RegistroResidencia;
                            // Calidad codes 314 and 315 get no expiry only when
                            // m_CambCalMigPer.ConvAcueVencIndef is true, and code 209 gets none in
                            // any case. For 314 and 315 the check dereferences m_CambCalMigPer, so
                            // if that field is null the exception goes to the catch and nothing is
                            // saved.
                            if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 209))
                            {
                                // A null expiry is saved here and then passed on as null to the
                                // stay record.
                                inscripRce.FechaVencRes = null;
                            }
                            else
                             {
                                // Picks the base date by motive. A motive other than "L", "C" or
                                // "V" assigns nothing, so FechaVencRes keeps the value a new
                                // InscripcionRce starts with, because it is not copied from the
                                // stored record. Example: motive "C" with an approval on day D
                                // gives D plus two years, and AddYears turns a leap day into the
                                // last day of February.
                                if (m_motivoTramite == "L")
                                {
                                    // Convert.ToDateTime turns the result of FechaMovMigra into a
                                    // DateTime. If the value cannot be converted, the exception
                                    // reaches the catch before InscripcionRceModificar runs.
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    // Motive "C" takes the base from FechaAproRD with the
                                    // previous-procedure value v_TramPrevio, not from the movement
                                    // date.
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                }
                                else if (m_motivoTramite =="V")
                                {
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                }
                            }

                            // Saves first, because the following read has to return the updated
                            // record.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce);

                            // Reads back so the expiry sent on is the stored one. By this point
                            // the inscription update has already been saved.
                            modInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE.FechaVencRes;
                            // Sets the beneficiary's stay expiry by IdPersona, with the same fixed
                            // text as the third argument in every method of this file.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));

                        }
                    }
                    else if (chkConvenioArg.Checked == false)
                    {
                        // Cleared means the flag is turned off and the expiry drops to one year
                        // from the same base date. The read, the copy, the save and the stay
                        // update work as in the checked branch.
                        inscripRce2 = new InscripcionRce();

                        modInscripRCE2 = new InscripcionRce();

                        leerInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        if (leerInscripRCE != null)
                        {
                            inscripRce2.IdInscripcion = leerInscripRCE.IdInscripcion;
                            inscripRce2.FechaInicio = leerInscripRCE.FechaInicio;
                            inscripRce2.TipoInicio = leerInscripRCE.TipoInicio;
                            inscripRce2.NroCarnetAnterior = leerInscripRCE.NroCarnetAnterior;
                            inscripRce2.Exonerado = leerInscripRCE.Exonerado;
                            inscripRce2.ProhTrab = leerInscripRCE.ProhTrab;
                            // Only ConvenioArg is set to false; the other two flags keep their
                            // stored values.
                            inscripRce2.ConvenioArg = false;
                            inscripRce2.AcuerdoMSur = leerInscripRCE.AcuerdoMSur;
                            inscripRce2.RegistroResidencia = leerInscripRCE.RegistroResidencia;
                            // Uses the same exemption as the checked branch, so a qualifying
                            // calidad gets a null expiry whether the flag is on or off.
                            if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 209))
                            {
                                inscripRce2.FechaVencRes = null;
                            }
                            else
                            {
                                if (m_motivoTramite == "L")
                                {
                                    // One year instead of two. Example: motive "L" with a movement
                                    // date D stores D plus one year.
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }
                            }
                            // Saves the cleared flag and the shorter expiry in one call.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce2);

                            // Same read-back as the checked branch, so the stay record gets the
                            // stored expiry and not the local one.
                            modInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE2.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from a remote call, a date conversion or a null dereference, goes
                // to LanzarError. Steps that had already finished, such as a saved inscription
                // when the re-read fails, are not undone.
                SimException.LanzarError(ex);
            }

        }

        /*ACUERDO MERCOSUR*/
        private void AcuerdoMSur()
        {
            // Same steps as ConvenioArgentina, but on the Mercosur flag, with chkAcuerdoMSur and
            // ValidaAcuerdoMSur. ConvenioArg and RegistroResidencia are carried over from the
            // stored record, and the calidad exemption and the two-year/one-year rule are
            // unchanged.
            InscripcionRce inscripRce;
            InscripcionRce modInscripRCE;
            InscripcionRce leerInscripRCE;

            InscripcionRce inscripRce2;
            InscripcionRce modInscripRCE2;
            InscripcionRce leerInscripRCE2;
            DateTime? FecVenRes;
            try
            {
                // With no procedure loaded the Mercosur box is cleared again and nothing is read
                // or saved.
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkAcuerdoMSur.Checked = false;
                    return;
                }
                else
                {
                    // A false result from ValidaAcuerdoMSur stops the change and leaves everything
                    // as it was.
                    if (!ValidaAcuerdoMSur()) { return; }

                    if (chkAcuerdoMSur.Checked == true)
                    {
                        inscripRce = new InscripcionRce();
                        modInscripRCE = new InscripcionRce();
                        // The stored inscription is read so that only AcuerdoMSur and FechaVencRes
                        // change.
                        leerInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        if (leerInscripRCE2 != null)
                        {
                            inscripRce.IdInscripcion = leerInscripRCE2.IdInscripcion;
                            inscripRce.FechaInicio = leerInscripRCE2.FechaInicio;
                            inscripRce.TipoInicio = leerInscripRCE2.TipoInicio;
                            inscripRce.NroCarnetAnterior = leerInscripRCE2.NroCarnetAnterior;
                            inscripRce.Exonerado = leerInscripRCE2.Exonerado;
                            inscripRce.ProhTrab = leerInscripRCE2.ProhTrab;
                            inscripRce.ConvenioArg = leerInscripRCE2.ConvenioArg;
                            // Only the Mercosur flag is forced on. The Argentine flag keeps its
                            // stored value, so both can be set at once.
                            inscripRce.AcuerdoMSur = true;
                            inscripRce.RegistroResidencia = leerInscripRCE2.RegistroResidencia;

                            // Same exemption as the Argentine toggle: 314 and 315 depend on
                            // m_CambCalMigPer.ConvAcueVencIndef, and 209 always gets no expiry.
                            if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 209))
                            {
                                inscripRce.FechaVencRes = null;
                            }
                            else
                            {
                                // Same base dates as the other toggles; a motive outside "L", "C"
                                // and "V" leaves the expiry at the default of a new
                                // InscripcionRce.
                                if (m_motivoTramite == "L")
                                {
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                }
                            }

                            // Save, then read back, then update the stay record, in the same order
                            // as the Argentine toggle.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce);
                            modInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));

                        }
                    }
                    else if (chkAcuerdoMSur.Checked == false)
                    {
                        // Cleared Mercosur box: the flag is set to false and the expiry drops to
                        // one year from the base date.
                        inscripRce2 = new InscripcionRce();

                        modInscripRCE2 = new InscripcionRce();

                        leerInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        if (leerInscripRCE != null)
                        {
                            inscripRce2.IdInscripcion = leerInscripRCE.IdInscripcion;
                            inscripRce2.FechaInicio = leerInscripRCE.FechaInicio;
                            inscripRce2.TipoInicio = leerInscripRCE.TipoInicio;
                            inscripRce2.NroCarnetAnterior = leerInscripRCE.NroCarnetAnterior;
                            inscripRce2.Exonerado = leerInscripRCE.Exonerado;
                            inscripRce2.ProhTrab = leerInscripRCE.ProhTrab;
                            inscripRce2.ConvenioArg = leerInscripRCE.ConvenioArg;
                            // Only AcuerdoMSur is set to false; ConvenioArg and RegistroResidencia
                            // come from the stored record.
                            inscripRce2.AcuerdoMSur = false;
                            inscripRce2.RegistroResidencia = leerInscripRCE.RegistroResidencia;
                            if ((Beneficiario.IdCalidad == 314 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 315 && m_CambCalMigPer.ConvAcueVencIndef == true) ||
							(Beneficiario.IdCalidad == 209))
                            {
                                inscripRce2.FechaVencRes = null;
                            }
                            else
                            {
                                if (m_motivoTramite == "L")
                                {
                                    // One-year expiry for a cleared box, the same as the Argentine
                                    // toggle.
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }
                            }
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce2);

                            modInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE2.FechaVencRes;
                            // The stay record gets the stored expiry, which may be null when the
                            // calidad exemption applied.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to LanzarError, and a save that already succeeded is kept.
                SimException.LanzarError(ex);
            }

        }

        /*RESIDENTE*/
		private void RegularizaResidente()
        {
            // Sets the residence-regularization flag from chkRegResid and recomputes the expiry in
            // the same way as the agreement toggles, with one difference: no calidad exemption is
            // checked here, so a dated expiry is always computed for motives "L", "C" and "V".
            InscripcionRce inscripRce;
            InscripcionRce modInscripRCE;
            InscripcionRce leerInscripRCE;

            InscripcionRce inscripRce2;
            InscripcionRce modInscripRCE2;
            InscripcionRce leerInscripRCE2;
            DateTime? FecVenRes;

            try
            {
                // With no procedure loaded the box is cleared again and the method returns.
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkRegResid.Checked = false;
                    return;
                }
                else
                {
                    // ValidaRegularizaResidencia can stop the change before anything is read.
                    if (!ValidaRegularizaResidencia()) { return; }

                    if (chkRegResid.Checked == true)
                    {
                        inscripRce = new InscripcionRce();
                        modInscripRCE = new InscripcionRce();
                        // Reads the stored inscription so that both agreement flags keep their
                        // values.
                        leerInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        if (leerInscripRCE2 != null)
                        {
                            inscripRce.IdInscripcion = leerInscripRCE2.IdInscripcion;
                            inscripRce.FechaInicio = leerInscripRCE2.FechaInicio;
                            inscripRce.TipoInicio = leerInscripRCE2.TipoInicio;
                            inscripRce.NroCarnetAnterior = leerInscripRCE2.NroCarnetAnterior;
                            inscripRce.Exonerado = leerInscripRCE2.Exonerado;
                            inscripRce.ProhTrab = leerInscripRCE2.ProhTrab;
                            inscripRce.ConvenioArg = leerInscripRCE2.ConvenioArg;
                            inscripRce.AcuerdoMSur = leerInscripRCE2.AcuerdoMSur;
                            // Only RegistroResidencia is forced on.
                            inscripRce.RegistroResidencia = true;
                          // There is no IdCalidad or ConvAcueVencIndef test, so codes that get a
                          // null expiry in the agreement toggles get a date here. Example:
                          // checked, motive "V", approval day D gives an expiry of D plus two
                          // years. Any other motive leaves the default value of a new
                          // InscripcionRce.
                          if (m_motivoTramite == "L")
                                {
                                   
                                       inscripRce.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                     
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    
                                       inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                     
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    
                                       inscripRce.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                    
                                }
                           


                            // Save before the read-back, for the same reason as in the agreement
                            // toggles.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce);

                            modInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE.FechaVencRes;
                            // Sends the stored expiry to the beneficiary's stay record.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));

                        }
                    }
                    else if (chkRegResid.Checked == false)
                    {
                        // Cleared box: RegistroResidencia goes off and the expiry drops to one
                        // year from the base date.
                        inscripRce2 = new InscripcionRce();

                        modInscripRCE2 = new InscripcionRce();

                        leerInscripRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        if (leerInscripRCE != null)
                        {
                            inscripRce2.IdInscripcion = leerInscripRCE.IdInscripcion;
                            inscripRce2.FechaInicio = leerInscripRCE.FechaInicio;
                            inscripRce2.TipoInicio = leerInscripRCE.TipoInicio;
                            inscripRce2.NroCarnetAnterior = leerInscripRCE.NroCarnetAnterior;
                            inscripRce2.Exonerado = leerInscripRCE.Exonerado;
                            inscripRce2.ProhTrab = leerInscripRCE.ProhTrab;
                            inscripRce2.ConvenioArg = leerInscripRCE.ConvenioArg;
                            inscripRce2.AcuerdoMSur = leerInscripRCE.AcuerdoMSur;
                            // Only the regularization flag is cleared; both agreement flags are
                            // kept.
                            inscripRce2.RegistroResidencia = false;
                           if (m_motivoTramite == "L")
                                {
                               
                                       // One year from FechaMovMigra when the motive is "L", with
                                       // no calidad exemption.
                                       inscripRce2.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                   
                                }
                                else if (m_motivoTramite == "C")
                                {
                                    
                                        inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                    
                                }
                                else if (m_motivoTramite == "V")
                                {
                                    
                                        inscripRce2.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                   
                                }
                           


                            // Saves, then reads back for the stay update, as in the checked
                            // branch.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripRce2);

                            modInscripRCE2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            FecVenRes = modInscripRCE2.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenRes, ("INSCRIPCION CARNET EXTRANJERIA"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go to LanzarError, and work already saved is kept.
                SimException.LanzarError(ex);
            }
        }
		
        /*REGULARIZA PARA FAMILIAR PERUANO*/
        private void FamiliarResidentePeruano()
        {
            // Sets RegFamPer by taking the first entry that TramiteInmLeerElUltimo returns for
            // each of several procedure types, choosing the newest of those entries by FechaHora,
            // reading its visa or change-of-status record, and testing that record against the
            // family-of-Peruvian rules. Only the chosen entry decides the result, and entries
            // older than a fixed cutoff date never qualify.
            try
            {
                // With no procedure loaded, only a message is shown; RegFamPer and the lookup
                // fields keep their values.
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                { 
                    // The calidad codes in this list are compared across procedure types 55 and 58
                    // only; every other calidad also includes type 59. The non-short-circuit |
                    // gives the same result here as || would, because every operand is a plain
                    // comparison.
                    if (Beneficiario.IdCalidad == 204 | Beneficiario.IdCalidad == 205 | Beneficiario.IdCalidad == 206 | Beneficiario.IdCalidad == 207 | Beneficiario.IdCalidad == 304 | Beneficiario.IdCalidad == 305 | Beneficiario.IdCalidad == 306 | Beneficiario.IdCalidad == 307
                        | Beneficiario.IdCalidad == 308 | Beneficiario.IdCalidad == 309 | Beneficiario.IdCalidad == 310 | Beneficiario.IdCalidad == 311)//Nacionalizaciones
                    {

                        // Type codes passed to TramiteInmLeerElUltimo. The change-of-status type
                        // is looked up next to the visa type so that the newer of the two can be
                        // chosen.
                        int IdTipoTramDocumVisaTurist = 55;// SOLO VISA DE FAMILIAR DE PERUANO o REGULARIZA A FAMILIAR DE PERUANO
                        int CambioCalidadMigratoria = 58;// Cambio de Calidad Migratoria

                        // Both lists are stored in form fields, so they stay set after this method
                        // returns. Each list is read only through Count and its element [0].
                        m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, IdTipoTramDocumVisaTurist);//busca si hay visa turista registrado
                        m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, CambioCalidadMigratoria);//busca si hay cambio de Calidad registrado


                        //Solo se registro el visa turista
                        if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0)
                        {
                            // Only a type-55 entry exists, so its visa is read and decides the
                            // result alone.
                            m_VisaPer = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            // An entry dated before the fixed cutoff sets RegFamPer to false
                            // without looking at the visa contents.
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {

                                // If VisaLeer returns null, RegFamPer is not assigned in this
                                // branch and keeps its previous value.
                                if (m_VisaPer != null)
                                {
                                    // | binds tighter than ||, so this means motive 41, or a
                                    // requested calidad of 204 to 207. Example: motive 12 with
                                    // requested calidad 205 gives true, and motive 12 with calidad
                                    // 300 gives false.
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 | m_VisaPer.IdCalSolicitada == 205 | m_VisaPer.IdCalSolicitada == 206 | m_VisaPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else 
                            {
                                RegFamPer = false;
                            }
                        }


                        //Solo se registro el cambio de calidad
                        else if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count >= 1)
                        {
                            // Only a type-58 entry exists. Its change-of-status record is read
                            // into m_CambCalMigPer, the same field the agreement toggles read for
                            // ConvAcueVencIndef.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    // Qualifies when FamResPeru is true or the requested calidad
                                    // is 204 to 207.
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                        
                        else if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0)
                        {
                            // With neither entry present, this path sets RegFamPer to false
                            // explicitly.
                            RegFamPer = false;
                        }
                        //Se registraron las dos entonces comparo el que tenga un registro proximo
                        else if (m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora )
                        {
                            // Both entries exist, and the visa decides only when its FechaHora is
                            // strictly later. When the timestamps are equal, control falls to the
                            // else branch and the change of status decides.
                            m_VisaPer = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {

                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 | m_VisaPer.IdCalSolicitada == 205 | m_VisaPer.IdCalSolicitada == 206 | m_VisaPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;//Si es el proximo de la lista es visa turista y no es visa familiar 
                            }
                        }

                        else
                        {
                            // The change-of-status entry is newer than the visa or has the same
                            // timestamp, so its record decides. If that record is null, RegFamPer
                            // is left as it was.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                           }
                        }
                    }
                    else 
                    {
                        // Other calidades add type 59 to the comparison, so a newer type-59 entry
                        // can decide the result.
                        int IdTipoTramDocumVisaTurist = 55;// SOLO VISA DE FAMILIAR DE PERUANO o REGULARIZA A FAMILIAR DE PERUANO
                        int CambioCalidadMigratoria = 58;// Cambio de Calidad Migratoria
                         int DocumentoExtranjeria = 59;// Documento de Extranjeria

                        m_listatramitePrevio = Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, IdTipoTramDocumVisaTurist);//busca si hay visa turista registrado
                        m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, CambioCalidadMigratoria);//busca si hay cambio de Calidad registrado
                         // The third list is also stored in a form field, next to the other two.
                         m_listatramitePrevio3 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, DocumentoExtranjeria);//busca si hay documento de extrajeria registrado

                        //Solo se registro el visa turista
                        if (m_listatramitePrevio.Count >=1 && m_listatramitePrevio2.Count==0 && m_listatramitePrevio3.Count==0)
                        {
                            // Exactly one of the three lists has entries. In this case the visa
                            // entry decides, with the same cutoff, null and motive rules as above.
                            m_VisaPer = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 | m_VisaPer.IdCalSolicitada == 205 | m_VisaPer.IdCalSolicitada == 206 | m_VisaPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                            

                            //Solo se registro el cambio de calidad
                        else if (m_listatramitePrevio2.Count >= 1 && m_listatramitePrevio.Count==0 && m_listatramitePrevio3.Count == 0)
                        {
                            // Only the change-of-status list has entries, so its record decides
                            // the result.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                        //Solo se registro el documento de extraajeria
                        else if (m_listatramitePrevio3.Count>= 1 && m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0)
                        {
                            // The type-59 entry is also read through CambioCalMigLeer, so its
                            // record goes into m_CambCalMigPer and faces the same FamResPeru and
                            // calidad test.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (m_listatramitePrevio3[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                        //Se registraron dos o tres entonces comparo el que tenga un registro proximo
                        else if (m_listatramitePrevio.Count >= 1 && (m_listatramitePrevio2.Count == 0 || m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora) && (m_listatramitePrevio3.Count == 0 || m_listatramitePrevio[0].FechaHora> m_listatramitePrevio3[0].FechaHora))
                        {
                            // Two or three lists have entries. The visa wins only when its
                            // timestamp is strictly later than each other entry that exists.
                            // Example: visa newer than the change of status but older than the
                            // type-59 entry fails here, and the type-59 branch decides.
                            m_VisaPer = Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {

                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 | m_VisaPer.IdCalSolicitada == 205 | m_VisaPer.IdCalSolicitada == 206 | m_VisaPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                               RegFamPer = false;//Si es el proximo de la lista es visa turista y no es visa familiar no tiene derecho
                            }
                        }
                        else if (m_listatramitePrevio2.Count >= 1 && (m_listatramitePrevio.Count == 0 || m_listatramitePrevio2[0].FechaHora> m_listatramitePrevio[0].FechaHora) && (m_listatramitePrevio3.Count == 0 || m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora))
                        {
                            // The change-of-status entry wins when it is strictly newer than each
                            // other entry that exists.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                        else if (m_listatramitePrevio3.Count >= 1 && (m_listatramitePrevio.Count == 0 || m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora) && (m_listatramitePrevio2.Count == 0 || m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora))
                        {
                            // The type-59 entry wins when it is strictly newer than each other
                            // entry that exists. When none of the three lists has entries, or when
                            // the newest timestamps tie, no branch in this path matches and
                            // RegFamPer keeps its previous value.
                            m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (m_listatramitePrevio3[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru == true || m_CambCalMigPer.IdCalSolicitada == 204 | m_CambCalMigPer.IdCalSolicitada == 205 | m_CambCalMigPer.IdCalSolicitada == 206 | m_CambCalMigPer.IdCalSolicitada == 207)   //IdMotivoVisa==Visa de Familiar de Peruano
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                        }
                    }
                        
                    
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler and leave RegFamPer as it was before.
                SimException.LanzarError(ex);
            }
        }
		
        /// <summary>
        /// The parameter is inverted: true hides the five carnet-related controls and false shows
        /// them. Enabled state is not touched.
        /// </summary>
        private void OcultarChek(bool estado)
        {
            this.chkConvenioArg.Visible = !estado;
            this.chkAutTrabajar.Visible = !estado;
			this.ctlModFecIni.Visible = !estado;
            this.chkAcuerdoMSur.Visible = !estado;
            this.chkRegResid.Visible = !estado;
        }

        /// <summary>
        /// Inverted like OcultarChek, but for the start-date control only.
        /// </summary>
        private void OcultarModFecIni(bool estado)
        {
            this.ctlModFecIni.Visible = !estado;
        }
	
        /// <summary>
        /// Returns true only when the beneficiary's calidad sigla is one of the four listed. Any
        /// other sigla shows a message and returns false, and a null Beneficiario returns false
        /// without a message.
        /// </summary>
        private bool ValidaFamDepNoAutTrabajar()
        {
            bool estado = false;

            if (Beneficiario != null)
            {
                // Looks up the sigla in the calidad master table using the beneficiary's IdCalidad
                // as the key.
                switch (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
                {
                    case "FEB":
                        estado = true;
                        break;

                    case "FEC":
                        estado = true;
                        break;

                    case "FED":
                        estado = true;
                        break;

                    case "FEE":
                        estado = true;
                        break;

                    // This is the only path that shows a message; the four listed cases and the
                    // null case return without one.
                    default:
                        MessageBox.Show("Beneficiario no es familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        estado = false;
                        break;
                }
            }
            else
            {
                estado = false;
            }
            return estado;
        }
		
		/// <summary>
		/// Not inverted: true enables the carnet-data button and also enables and shows the
		/// start-date control. Because it also sets Visible, it overrides whatever OcultarChek or
		/// OcultarModFecIni last set on ctlModFecIni.
		/// </summary>
		private void HabilitaVerDatosCarnet(bool estado)
		{
			this.cmdDatosCE.Enabled = estado;
			this.ctlModFecIni.Enabled = estado;
			this.ctlModFecIni.Visible = estado;
		}
        #endregion
    }
}
