/*
 * Adds to the IRCE form the checks, saves and derived values for the Interpol and Ministerio del
 * Interior letters, the RCE inscription record, the overstay fine, the print stages and the linked
 * organization. The validators read form controls, show a MessageBox, switch tabIRCE to its first
 * tab and focus the control at fault before returning false. The save methods first read the
 * inscription by the current trámite number through Globales.ServicioRemoto, write to it, and then
 * reload the letters with CargarDocumentoOficios. The methods share form state such as
 * tramiteInmActual, Beneficiario and v_TramPrevio, and DiasMulta writes m_multa, diasExcedidos and
 * m_diasMulta. Several methods re-read tramiteInmActual from the server after writing, so later
 * checks work on the stored values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using CrystalDecisions.CrystalReports.Engine;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : Form
    {
        /// <summary>
        /// Checks the Ministerio del Interior letter number and date before saving. The checks run
        /// in order: number present, date not blank, date not later than today, date valid. The
        /// first one that fails shows its message, returns false and leaves focus on the field to
        /// correct.
        /// </summary>
        private bool ValidarOficMinInter()
        {
            try
            {
                if (ctlMinInter.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Oficio Min. Interior", "Atencion:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlMinInter.Focus();
                    return false;
                }
                // The literal "  /  /" counts as an empty date. The field is also cleared, so the
                // next check starts from empty text.
                if (ctlFechaOficMinInter.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la Fecha del Oficio del Min. Interior", "Fecha Incorrecta", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
          
                // This Parse runs before the IsDateTime check below, so text that cannot be parsed
                // throws here and goes to the catch. The catch passes it to
                // SimException.LanzarError instead of showing the friendlier message. Only the
                // date parts are compared, so any date up to and including today passes.
                if (DateTime.Parse(ctlFechaOficMinInter.Text).Date > fechaActual.Date)
                {
                    MessageBox.Show("Fecha del documento no puede ser mayor a la fecha actual", "Fecha Incorrecta", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                if (! Funciones.IsDateTime(ctlFechaOficMinInter.Text) )
                {
                    MessageBox.Show("Ingresar Fecha del Oficio correctamente", "Atencion:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Focus();
                    return false;
                }

                // Reaching this point means the number is present and the date is real and not in
                // the future.
                if (Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    return true;
                }
            }
            catch (Exception exError)
            {
                SimException.LanzarError(exError);
            }
            // Reached only after the catch, or if the final IsDateTime check fails.
            return false;
        }

        /// <summary>
        /// Applies the same four checks as ValidarOficMinInter to the same two controls. The only
        /// difference is the label in the messages: "de Visa" by default, or the Ministerio de
        /// Relaciones Exteriores letter when bVen is true.
        /// </summary>
        private bool ValidarVisa(bool bVen)
        {
            string mensaje = "de Visa";
            try
            {
                if (bVen)
                {
                    mensaje = "de Oficio del Ministerio Relaciones Exteriores";
                }
                if (ctlMinInter.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar número " + mensaje, "Atencion:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlMinInter.Focus();
                    return false;
                }
                if (ctlFechaOficMinInter.Text == "  /  /")
                {
                    MessageBox.Show("Ingrese la Fecha " + mensaje, "Fecha Incorrecta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Text = "";
                    ctlFechaOficMinInter.Focus();
                    return false;
                }
                // Unlike ValidarOficMinInter, the right side here is fechaActual itself, so any
                // time of day it holds is kept in the comparison.
                if (System.DateTime.Parse(ctlFechaOficMinInter.Text).Date > fechaActual)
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
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabIRCE.SelectedIndex = 0;
                    ctlFechaOficMinInter.Focus();
                    return false;
                }

                if (Funciones.IsDateTime(ctlFechaOficMinInter.Text))
                {
                    return true;
                }
            }
            catch (Exception exError)
            {
                SimException.LanzarError(exError);
            }
            return false;
        }
        /// <summary>
        /// Saves the Interpol letter date and number into the inscription of the current trámite.
        /// It uses the document id stored under "ID_DOC_INTERPOL" in Globales.ParametroMaestro,
        /// then reloads the letters list. If no inscription exists, nothing is written and nothing
        /// is reloaded.
        /// </summary>
        private void DocOficInterpolReg()
        {
            try
            {
                InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                if ((datos != null))
                {
                    // The date text is converted before the remote call is made. Bad text throws
                    // into the catch, and no update is sent.
                    Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(datos.IdInscripcion,
                        Convert.ToDateTime(ctlFechaInterpol.Text).Date, ctlInterpol.Text,
                        Globales.ParametroMaestro["ID_DOC_INTERPOL"]);
                    CargarDocumentoOficios();
                }

            }
            catch (Exception exError)
            {
                SimException.LanzarError(exError);
            }
        }

        /// <summary>
        /// Saves the Ministerio del Interior letter and then recomputes the residence expiry date
        /// FechaVencRes on the inscription. The recompute is skipped when ValidaReCarneTizacion
        /// returns true. Both steps go through InscripcionRceModificar, and the letters list is
        /// reloaded at the end whenever an inscription existed.
        /// </summary>
        private void DocOficMinIntReg()
        {
            try
            {
                InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                if ((datos != null))
                {
                    Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(datos.IdInscripcion,
                        Convert.ToDateTime(ctlFechaOficMinInter.Text).Date, ctlMinInter.Text,
                        Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"]);
                    // The save button is disabled only after the update call returns without
                    // throwing, so a failed save leaves it usable.
                    ctlGrabarMinInter.Enabled = false;

                    if (ValidaReCarneTizacion() == false)
                    {
                        // Re-reads the inscription after the update above. FechaOficio from this
                        // fresh copy is the base for every expiry rule below except the VEN
                        // humanitarian one.
                        InscripcionRce Insc = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        //Calcula la Fecha del Vencimiento de La Resolucion
                        InscripcionRce Insc2 = new InscripcionRce();
                        // Insc2 is built field by field. Any InscripcionRce field not set here
                        // keeps its default value in the object passed to InscripcionRceModificar.
                        Insc2.IdInscripcion = Insc.IdInscripcion;
                        Insc2.FechaInicio = Insc.FechaInicio;
                        Insc2.TipoInicio = Insc.TipoInicio;
                        Insc2.NroCarnetAnterior = Insc.NroCarnetAnterior;
                        Insc2.Exonerado = Insc.Exonerado;
                        Insc2.ProhTrab = Insc.ProhTrab;
                        Insc2.ConvenioArg = Insc.ConvenioArg;
                        Insc2.AcuerdoMSur = Insc.AcuerdoMSur;
                        Insc2.RegistroResidencia = Insc.RegistroResidencia;
                        // The agreement flag is taken from datos, the read made before the update,
                        // not from Insc.
                        if (datos.ConvenioArg == true)
                        {
                            // Under the agreement the expiry is two years after the letter date; a
                            // letter dated on some day of a month expires on the same day and
                            // month two years later.
                            Insc2.FechaVencRes = Convert.ToDateTime(Insc.FechaOficio).AddYears(2);
                        }
                        else if (datos.ConvenioArg == false)
                        {
                            // RegFamPer gets the same two-year term as the agreement case.
                            if (RegFamPer == true)
                            {
                                Insc2.FechaVencRes = Convert.ToDateTime(Insc.FechaOficio).AddYears(2);
                            }
                            else
                            {
                                // Tells apart a beneficiary with no humanitarian record, who takes
                                // the first rule below, from one who already has one, who takes
                                // the second.
                                bool bVerExtranjeroHumanitario = VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);
                                // For a VEN national with the HUM quality and no humanitarian
                                // record, expiry counts from the start date typed in
                                // ctlFechaInicial, not from the letter date. It adds the quality's
                                // DiasPermDefault days, so a default of 90 gives start + 90 days.
                                if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && bVerExtranjeroHumanitario == false)
                                {
                                    // The start date field is locked in both HUM cases once the
                                    // expiry has been derived from it or from the letter.
                                    ctlFechaInicial.Enabled = false;
                                    Insc2.FechaVencRes = Convert.ToDateTime(ctlFechaInicial.Text).AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).DiasPermDefault);
                                }
                                else if (Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && bVerExtranjeroHumanitario != false)
                                {
                                    ctlFechaInicial.Enabled = false;
                                    // A HUM quality with an existing humanitarian record, of any
                                    // nationality, gets six months from the letter date.
                                    Insc2.FechaVencRes = Convert.ToDateTime(Insc.FechaOficio).AddMonths(6);
                                }
                                else
                                {
                                    // Every other case gets one year from the letter date.
                                    Insc2.FechaVencRes = Convert.ToDateTime(Insc.FechaOficio).AddYears(1);
                                }
                            }
                        }
                        Globales.ServicioRemoto.InscripcionRceModificar(Insc2);
                    }
                    CargarDocumentoOficios();
                }

            }
            catch (Exception exError)
            {
                SimException.LanzarError(exError);
            }
        }     

        /// <summary>
        /// Returns false, after a warning, when the current trámite appears in the list
        /// ImpresionRceListar returns for the arguments "C" and "P". Otherwise it returns true. An
        /// empty list also yields true. The loop stops at the first match, and the else assignment
        /// only keeps bEstado false until then.
        /// </summary>
        private bool ValidarPreImpresion()
        {
            bool bEstado = false;
            List<ImpresionRce> Lista = new List<ImpresionRce>();
            Lista = Globales.ServicioRemoto.ImpresionRceListar("C", "P");
            foreach (ImpresionRce datimp in Lista)
            {
                if (tramiteInmActual.NumeroTramite == datimp.NumeroTramite)
                {
                    bEstado = true;
                    break;
                }
                else
                {
                    bEstado = false;
                }
            }
            if (bEstado == true)
            {
                MessageBox.Show("El documento se encuentra en Pre-Impresión", "Mensaje", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

      

        /// <summary>
        /// Lets the stage finish only when a carnet exists for the current trámite and is marked
        /// Impreso. A missing carnet and an unprinted one both show the same warning and return
        /// false.
        /// </summary>
        private bool ValidarImpresion()
        {
            CarnetExtranjeria bCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
            if ((bCarnet != null))
            {
                if (bCarnet.Impreso)
                {
                    return true;
                }

                MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Turns the letter-entry area on or off as a whole. It covers both save buttons, the three
        /// entity buttons and the four number and date inputs.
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

        private void HabilitarGrupoInicial(bool estado)
        {
            cmdDatosCE.Enabled = estado;
        }

        /// <summary>
        /// Unlike HabilitarCamposDoc, the inputs stay enabled and are only made ReadOnly, so their
        /// text remains visible and selectable. The buttons take the opposite of estado.
        /// </summary>
        private void SoloLecturaCamposDoc(bool estado)
        {
            ctlGrabarInterpol.Enabled = !estado;
            ctlGrabarMinInter.Enabled = !estado;
            cmdEntidadAsociar.Enabled = !estado;
            cmdVerEntidad.Enabled = !estado;
            cmdQuitarEntidad.Enabled = !estado;

            ctlInterpol.ReadOnly = estado;
            ctlFechaInterpol.ReadOnly = estado;
            ctlMinInter.ReadOnly = estado;
            ctlFechaOficMinInter.ReadOnly = estado;
        }
       

        /// <summary>
        /// Works out whether the beneficiary has overstayed and by how much, storing the result in
        /// m_multa, diasExcedidos and m_diasMulta. The days count from a reference date that
        /// depends on m_motivoTramite up to the trámite's registration time. Up to 150 days means
        /// no fine. Beyond that, the months past the 150-day mark are grouped by ObtenerTrimestre
        /// into a quarter count from 1 to 4.
        /// </summary>
        private void DiasMulta()
        {
            System.DateTime fechaEntrada;
            System.DateTime fechaAux;
            System.DateTime FechaHoraReg = tramiteInmActual.FechaHoraReg;

            // Refugees and asylees, and calls without a beneficiary, leave all three fields as
            // they were.
            if ((Beneficiario != null) && (ValidaRefugiadoAsilado() == false))
            {
                if ((v_TramPrevio != null))
                {
                    // Only the most recent movement is read. The calculation runs only when that
                    // movement is an entry ("E"), so a last exit, or no movement at all, leaves
                    // the fields unchanged.
                    List<MovMigra> lMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
                    if ((lMovMigra.Count) != 0)
                    {
                        if ((lMovMigra[0].Tipo == "E"))
                        {
                            fechaEntrada = lMovMigra[0].FechaControl;
                            // Motive "L": the reference is whichever is later, the end date of the
                            // previous trámite or the last entry.
                            if ((m_motivoTramite == "L"))
                            {
                                if ((Convert.ToDateTime((v_TramPrevio.FechaFin)) <= fechaEntrada))
                                {
                                    // DateDiff by day gives a negative count if registration comes
                                    // before the reference, which falls into the no-fine branch.
                                    System.Int64 dias =
                                        DateAndTime.DateDiff(DateInterval.Day, fechaEntrada, FechaHoraReg);
                                    // Example: 200 days after the reference gives a fine. The fine
                                    // period starts at reference + 150 days; if that falls in
                                    // month M and registration is in month M+2, meses2 is 2 and
                                    // m_diasMulta is 1.
                                    if ((dias > 150 & dias <= 366))
                                    {
                                        m_multa = true;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        fechaAux = fechaEntrada.AddDays(150);
                                        // DateDiff by month counts calendar month boundaries and
                                        // ignores the day of month, so the last day of one month
                                        // to the first of the next counts as 1.
                                        System.Int32 meses2 = System.Convert.ToInt32(
                                            DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                        System.Int32 trim = ObtenerTrimestre(meses2);
                                        m_diasMulta = trim;
                                    }
                                    else if ((dias <= 150))
                                    {
                                        m_multa = false;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        m_diasMulta = 0;
                                    }
                                    else if ((dias > 366))
                                    {
                                        m_multa = true;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        fechaAux = fechaEntrada.AddDays(150);
                                        System.Int32 meses2 =
                                            System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux,
                                                FechaHoraReg));
                                        System.Int32 trim = ObtenerTrimestre(meses2);
                                        m_diasMulta = trim;
                                    }
                                }
                                else if ((Convert.ToDateTime((v_TramPrevio.FechaFin)) > fechaEntrada))
                                {
                                    // Here the previous trámite ended after the entry, so its end
                                    // date is the start of the count.
                                    System.Int64 dias =
                                        DateAndTime.DateDiff(DateInterval.Day,
                                            System.Convert.ToDateTime(v_TramPrevio.FechaFin), FechaHoraReg);
                                    if ((dias > 150 & dias <= 366))
                                    {
                                        m_multa = true;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        fechaAux = Convert.ToDateTime((v_TramPrevio.FechaFin));
                                        fechaAux = fechaAux.AddDays(150);
                                        System.Int32 meses2 = System.Convert.ToInt32(
                                            DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                        System.Int32 trim = ObtenerTrimestre(meses2);
                                        m_diasMulta = trim;
                                    }
                                    else if ((dias <= 150))
                                    {
                                        m_multa = false;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        m_diasMulta = 0;
                                    }
                                    else if ((dias > 366))
                                    {
                                        m_multa = true;
                                        diasExcedidos = System.Convert.ToInt32(dias);
                                        fechaAux = Convert.ToDateTime((v_TramPrevio.FechaFin));
                                        fechaAux = fechaAux.AddDays(150);
                                        System.Int32 meses2 =
                                            System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux,
                                                FechaHoraReg));
                                        System.Int32 trim = ObtenerTrimestre(meses2);
                                        m_diasMulta = trim;
                                    }
                                }
                            }
                            else if ((m_motivoTramite == "C"))
                            {

                                // If FechaAproRD yields null, Convert.ToDateTime turns it into
                                // DateTime.MinValue and the day count becomes very large.
                                System.Int64 dias = DateAndTime.DateDiff(DateInterval.Day, System.Convert.ToDateTime((FechaAproRD(v_TramPrevio))), FechaHoraReg);
                                if ((dias > 150 & dias <= 366))
                                {
                                    m_multa = true;
                                    diasExcedidos = System.Convert.ToInt32(dias);
                                    fechaAux = System.Convert.ToDateTime((FechaAproRD(v_TramPrevio)));
                                    fechaAux = fechaAux.AddDays(150);
                                    System.Int32 meses2 = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                    System.Int32 trim = ObtenerTrimestre(meses2);
                                    m_diasMulta = trim;
                                }
                                else if ((dias <= 150))
                                {
                                    m_multa = false;
                                    diasExcedidos = System.Convert.ToInt32(dias);
                                    m_diasMulta = 0;
                                }
                                else if ((dias > 366))
                                {
                                    m_multa = true;
                                    diasExcedidos = System.Convert.ToInt32(dias);

                                    fechaAux = System.Convert.ToDateTime((FechaAproRD(v_TramPrevio)));
                                    fechaAux = fechaAux.AddDays(150);
                                    System.Int32 meses2 = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                    System.Int32 trim = ObtenerTrimestre(meses2);
                                    m_diasMulta = trim;
                                }
                            }
                            else if ((m_motivoTramite == "V"))
                            {

                                System.Int64 dias = DateAndTime.DateDiff(DateInterval.Day, System.Convert.ToDateTime((FechaAproRD(v_TramPrevio))), FechaHoraReg);
                                if ((dias > 150 & dias <= 366))
                                {
                                    m_multa = true;
                                    diasExcedidos = System.Convert.ToInt32(dias);
                                    fechaAux = System.Convert.ToDateTime((FechaAproRD(v_TramPrevio)));
                                    fechaAux = fechaAux.AddDays(150);
                                    System.Int32 meses2 = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                    System.Int32 trim = ObtenerTrimestre(meses2);
                                    m_diasMulta = trim;
                                }
                                else if ((dias <= 150))
                                {
                                    m_multa = false;
                                    diasExcedidos = System.Convert.ToInt32(dias);
                                    m_diasMulta = 0;
                                }
                                else if ((dias > 366))
                                {
                                    m_multa = true;
                                    diasExcedidos = System.Convert.ToInt32(dias);

                                    fechaAux = System.Convert.ToDateTime((FechaAproRD(v_TramPrevio)));
                                    fechaAux = fechaAux.AddDays(150);
                                    System.Int32 meses2 = System.Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Month, fechaAux, FechaHoraReg));
                                    System.Int32 trim = ObtenerTrimestre(meses2);
                                    m_diasMulta = trim;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a previous trámite, this branch only reads data. None of
                        // m_multa, diasExcedidos or m_diasMulta is assigned.
                        System.Collections.Generic.List<CarnetExtranjeria> CarnetEx = new List<CarnetExtranjeria>();
                        CarnetEx = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                        if ((CarnetEx.Count == 0))
                        {
                            ConstanciaMovMigra fechaPase = Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a month count to a quarter number: up to 3 gives 1, 4–6 gives 2, 7–9 gives 3, and
        /// 10 or more gives 4. Zero and negative counts give 1. For example, 5 months gives 2.
        /// </summary>
        private int ObtenerTrimestre(int meses)
        {
            if ((meses <= 3))
            {
                return 1;
            }
            else if ((meses <= 6))
            {
                return 2;
            }
            else if ((meses <= 9))
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }


        /// <summary>
        /// Reloads the trámite from the server and recomputes m_etapaActual from it. The reload
        /// comes first so that every refresh call after it gets the stored state rather than the
        /// copy held in memory.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(
                tramiteInmActual.NumeroTramite, false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
            UT.CargarEtapas(tramiteInmActual);
            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Returns the control date of the beneficiary's latest movement when it is an entry. A
        /// latest exit shows a warning and returns null. A null list, an empty list or any other
        /// movement type also returns null without a message.
        /// </summary>
        private System.Nullable<DateTime> FechaMovMigra()
        {
            DateTime? fecha = null;
            List<MovMigra> oMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);
            if (oMovMigra !=null)
            {
                if ((oMovMigra.Count != 0))
                {
                    if ((oMovMigra[0].Tipo == "E"))
                    {
                        fecha = oMovMigra[0].FechaControl;
                        return fecha;
                    }
                    else if ((oMovMigra[0].Tipo == "S"))
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return fecha;
                    }
                }
                else
                {
                    return fecha;
                }
            }
            else
            {
                return fecha;
            }
            return fecha;
        }

        /// <summary>
        /// Returns the FechaEnvio of the first official document of the given trámite whose id is
        /// RDI, RIN or RGE, taken in list order. It returns on the first match, so later matches
        /// are ignored.
        /// </summary>
        private System.Nullable<DateTime> FechaAproRD(TramiteInm tramiteCC)
        {
            DateTime? fecha = null;
            List<DocumentoOficial> resoluciones = new List<DocumentoOficial>();
            resoluciones = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);

            foreach (DocumentoOficial item in resoluciones)
            {
                if (item.IdDocumento == "RDI" || item.IdDocumento == "RIN" || item.IdDocumento == "RGE")
                {
                    return fecha = item.FechaEnvio;
                }
            }
            // The fallback reads v_TramPrevio.FechaFin, not the end date of the tramiteCC
            // argument. DiasMulta passes v_TramPrevio, so the two coincide there.
            if (fecha == null)
            {
                return fecha = v_TramPrevio.FechaFin;
            }
            return fecha;
        }

        /// <summary>
        /// Copies the organization already linked to the beneficiary's foreigner record onto this
        /// trámite. It fills the code and name boxes and links the organization to the trámite on
        /// the server. Nothing happens when there is no beneficiary, no organization id, or no
        /// organization found for that id.
        /// </summary>
        private void CargarOrganizacion()
        {
            if ((Beneficiario != null))
            {
                Organizacion datos = new Organizacion();
                Extranjero Ext = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);
                if (Ext.IdOrganizacion.HasValue)
                {
                    datos = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32((Ext.IdOrganizacion)));
                    if (datos != null)
                    {
                        ctlCodEntidad.Text = datos.IdOrganizacion.ToString();
                        ctlEntidad.Text = datos.Nombre;
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(datos.IdOrganizacion,
                            tramiteInmActual.NumeroTramite);
                        // Re-read so tramiteInmActual.IdOrganizacion reflects the link just
                        // stored.
                        tramiteInmActual =
                            Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    }
                }
            }
        }

        /// <summary>
        /// Requires an organization linked to the trámite for the migratory qualities with sigla
        /// IIA, WRA, ESA, RCA or RNA, warning and returning false when it is missing. All other
        /// siglas pass. The trámite is re-read first, so a link made moments earlier by
        /// CargarOrganizacion or the entity buttons is seen.
        /// </summary>
        private bool ValidarOrganizacion()
        {

            bool bResultado = false;
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            switch (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
                {
                    case "IIA":
                        if ((tramiteInmActual.IdOrganizacion != null))
                        {
                            bResultado = true;
                        }
                        else
                        {
                            MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bResultado = false;
                        }
                        break;
                    case "WRA":
                        if ((tramiteInmActual.IdOrganizacion != null))
                        {
                            bResultado = true;
                        }
                        else
                        {
                            MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bResultado = false;
                        }
                        break;
                    case "ESA":
                        if ((tramiteInmActual.IdOrganizacion != null))
                        {
                            bResultado = true;
                        }
                        else
                        {
                            MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bResultado = false;
                        }
                        break;
                    case "RCA":
                        if ((tramiteInmActual.IdOrganizacion != null))
                        {
                            bResultado = true;
                        }
                        else
                        {
                            MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bResultado = false;
                        }
                        break;
                    case "RNA":
                        if ((tramiteInmActual.IdOrganizacion != null))
                        {
                            bResultado = true;
                        }

                        else
                        {
                            MessageBox.Show("Es necesario registrar una entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bResultado = false;
                        }
                        break;
                    // Any sigla not listed above needs no organization.
                    default:
                        bResultado = true;
                        break;
                }
            return bResultado;
        }

        /// <summary>
        /// Stores the checkbox state into the inscription's ProhTrab flag. It rebuilds the record
        /// from the stored copy and changes only ProhTrab. It stops without writing when
        /// ValidaFamDepNoAutTrabajar returns false or when no inscription exists.
        /// </summary>
        private void NoAutTrabajar()
        {
            try
            {
                if ((tramiteInmActual != null))
                {
                    if (ValidaFamDepNoAutTrabajar() == false)
                    {
                        return;
                    }
                    // A checked chkAutTrabajar writes ProhTrab = true, and an unchecked one writes
                    // false. The two branches are otherwise the same field copy.
                    if (chkAutTrabajar.Checked)
                    {
                        InscripcionRce Insc = new InscripcionRce();
                        InscripcionRce InscCC = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite,false);
                        if ((InscCC != null))
                        {
                            Insc.IdInscripcion = InscCC.IdInscripcion;
                            Insc.FechaInicio = InscCC.FechaInicio;
                            Insc.TipoInicio = InscCC.TipoInicio;
                            Insc.FechaVencRes = InscCC.FechaVencRes;
                            Insc.NroCarnetAnterior = InscCC.NroCarnetAnterior;
                            Insc.Exonerado = InscCC.Exonerado;
                            Insc.ProhTrab = true;
                            Insc.ConvenioArg = InscCC.ConvenioArg;
                            Insc.AcuerdoMSur = InscCC.AcuerdoMSur;
                            Insc.RegistroResidencia = InscCC.RegistroResidencia;
                            Globales.ServicioRemoto.InscripcionRceModificar(Insc);
                        }
                    }
                    else if (!chkAutTrabajar.Checked)
                    {
                        InscripcionRce Insc = new InscripcionRce();
                        InscripcionRce InscCC = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite,false);
                        if ((InscCC != null))
                        {

                            Insc.IdInscripcion = InscCC.IdInscripcion;
                            Insc.FechaInicio = InscCC.FechaInicio;
                            Insc.TipoInicio = InscCC.TipoInicio;
                            Insc.FechaVencRes = InscCC.FechaVencRes;
                            Insc.NroCarnetAnterior = InscCC.NroCarnetAnterior;
                            Insc.Exonerado = InscCC.Exonerado;
                            Insc.ProhTrab = false;
                            Insc.ConvenioArg = InscCC.ConvenioArg;
                            Insc.AcuerdoMSur = InscCC.AcuerdoMSur;
                            Insc.RegistroResidencia = InscCC.RegistroResidencia;
                            Globales.ServicioRemoto.InscripcionRceModificar(Insc);
                        }
                    }
                }
                else
                {
                    // Without a loaded trámite the box is unchecked again, so the screen does not
                    // show a state that was never saved.
                    MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    chkAutTrabajar.Checked = false;
                }
            }
            catch (Exception exError)
            {
                SimException.LanzarError(exError);
            }
        }
    }
}
