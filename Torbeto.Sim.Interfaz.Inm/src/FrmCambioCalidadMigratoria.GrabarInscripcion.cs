/*
 * Picks the start date, type code and expiry of a card enrolment for the form's current procedure.
 * The inputs are the person's quality, the procedure motive, the nationality code, the previous
 * procedure's date, and the visa or change-of-quality data already on the form. Control splits on
 * ValidaRefugiadoAsilado, then on whether InscripcionRceLeer finds a record for
 * tramiteInmActual.NumeroTramite, then on the motive or ValidaReCarneTizacion. Every write runs in
 * this order: register or modify, read back by procedure number, send the stored expiry to
 * ExtranjeroActualizarVencimientoEstadia, and on modify paths clear the two office fields. The
 * refugee path also reads ctlFechaInicial and writes m_fechaActual.
 */
#region "Using's"

using System;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
//Reportes
using CrystalDecisions.CrystalReports.Engine;

using System.Net.Mail;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Imaging;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {
        /// <summary>
        /// Records or updates the ID-card enrolment for the current procedure and updates the
        /// person's permitted stay to the stored expiry. It returns true only after a write, and
        /// false when no case matches or input is rejected. Any exception goes to
        /// SimException.LanzarError and the method returns false. Remote calls that already
        /// succeeded are not undone.
        /// </summary>
        private bool GrabarInscripcion()
        {

            // All the remote calls and every Convert.ToDateTime run inside this try, so a failure
            // anywhere in the branches below is routed to the single catch at the end.
            try {


                // retorno starts false and is set again just before each return. Its value only
                // matters at the two closing returns that no writing branch reaches, and there it
                // is still false.
                bool retorno = false;
                // There are two top-level paths: persons who are not refugees or asylees, and
                // refugees or asylees. The else-if below calls ValidaRefugiadoAsilado a second
                // time rather than reusing this result.
                if (!ValidaRefugiadoAsilado()) {
                    // This resets retorno so the final return of the non-refugee path yields false
                    // when none of the four record and motive combinations below writes anything.
                    // That happens, for example, when extranjero is null.
                    retorno = false;
                    // This holds the lookup result that picks register or modify. On register
                    // paths it is then replaced by the newly built record, and then by the
                    // read-back copy.
                    InscripcionRce inscripcioReAsilRecon;
                    // This receives the stored expiry after each read-back. It is nullable because
                    // humanitarian cards, indefinite-agreement cards and humanitarian
                    // recarnetization cards are built with no expiry.
                    DateTime? vencimeinto;

                    // Whether a record already exists for this procedure number decides the
                    // action. If none exists, a new one is registered. If one exists, it is
                    // modified using its IdInscripcion.
                    inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite);
                    // The four branches are chosen by two things: whether a record exists, and
                    // whether m_motivoTramite is empty. An empty motive means recarnetization,
                    // which has its own branches further down.
                    if (inscripcioReAsilRecon == null && extranjero != null && m_motivoTramite != "")
                    {
                        //HUMANITARIO
                        if (m_persona.IdCalidad == 209 ||
                            m_persona.IdCalidad == 216 ||
                            m_persona.IdCalidad == 221 ||
                            m_persona.IdCalidad == 217 ||
                            m_persona.IdCalidad == 222 ||
                            m_persona.IdCalidad == 223 ||
                            m_persona.IdCalidad == 218 ||
                            m_persona.IdCalidad == 224 ||
                            m_persona.IdCalidad == 219 ||
                            m_persona.IdCalidad == 225 ||
                            m_persona.IdCalidad == 220 ||
                            m_persona.IdCalidad == 312 ||
                            m_persona.IdCalidad == 313 ||
                            Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
                        {

                            //Se registra Carnet
                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                    tramiteInmActual.FechaHora, "C", null, UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                    null, null, null, null, null, null, false, false);

                            // The record is read back after registering, so the stay update uses
                            // the expiry the service stored, not the value built here. In the
                            // humanitarian case the expiry passed in is null.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                            // The register call's return value is not used, so the new record is
                            // found again by procedure number. If this read yields null, reading
                            // FechaVencRes throws and the catch returns false, even though the
                            // register has already gone through.
                            inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                            // vencimeinto takes whatever expiry the stored record holds, so it
                            // comes from the service's copy and not from the object built above.
                            vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                            // The person's permitted stay follows the card expiry. A null expiry
                            // is passed through as is.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                            // retorno becomes true only after the register, the read-back and the
                            // stay update have all returned. So true on this branch means all
                            // three completed.
                            retorno = true;

                            // Returning here keeps a humanitarian person out of the L, C and V
                            // rules below. On this path a humanitarian quality always gets a "C"
                            // card with no expiry, whatever m_motivoTramite holds.
                            return retorno;
                        }// HUMANITARIO

                        // Motivo de trámite L: Cambio de calidad migratoria
                        if (m_motivoTramite == "L")
                        {
                            //CAMBIO CALIDAD MIGRATORIA CON NACIENALIDAD EXTRANJERA
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // Cases whose previous procedure is dated before this cutoff
                                // always get one year from FechaMovMigra. The cutoff is compared
                                // with the previous procedure's date, not the current one.
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {
                                    //CASO AMAZONAS
                                    if (m_VisaPer.IdMotivoVisa == 41)
                                    {
                                        // Under visa motive 41, only these requested qualities get
                                        // two years. For example, a FechaMovMigra of 10 May gives
                                        // 10 May two years later. AddYears moves 29 February to 28
                                        // February when the target year is not a leap year.
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                            m_VisaPer.IdCalSolicitada == 205 ||
                                            m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 ||
                                            m_VisaPer.IdCalSolicitada == 304 ||
                                            m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 ||
                                            m_VisaPer.IdCalSolicitada == 307 ||
                                            m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 ||
                                            m_VisaPer.IdCalSolicitada == 310 ||
                                            m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite,
                                                    false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                    Convert.ToDateTime(FechaMovMigra()).AddYears(2),
                                                    UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                    null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                    Convert.ToDateTime(FechaMovMigra()), "L",
                                                    Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                    UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                    null, null, null, null, null, null, false, false);
    
                                        }
                                    } //CASO AMAZONAS
                                    else if (m_VisaPer.IdMotivoVisa == 34)
                                    {
                                        // Under visa motive 34, both branches give one year.
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                            m_VisaPer.IdCalSolicitada == 205 ||
                                            m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite,
                                                    false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                    Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                    UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                    null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                    Convert.ToDateTime(FechaMovMigra()), "L",
                                                    Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                    UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                    null, null, null, null, null, null, false, false);
                                        }  
                                    } //CASO AMAZONAS
                                    else {
                                        //Se registra Carnet
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                          Convert.ToDateTime(FechaMovMigra()), "L",
                                                          Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                          UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                          null, null, null, null, null, null, false, false);
                                    }
                                }
                                else {
                                    //Se registra Carnet
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                            Convert.ToDateTime(FechaMovMigra()), "L",
                                                            Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                            UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                            null, null, null, null, null, null, false, false);
   
                                }

                                // The same register, read back and update-stay steps as the
                                // humanitarian case.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                // Reaching this read means both FechaMovMigra conversions worked.
                                // Convert.ToDateTime ran on each result before
                                // InscripcionRceRegistrar, so a value it cannot convert throws
                                // earlier and nothing is written.
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                // Example: a FechaMovMigra of 3 April under visa motive 34 gives a
                                // stored expiry of 3 April one year later, and vencimeinto carries
                                // that date to the stay update.
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                // The stay update runs after the card write. If it throws, the
                                // card record stays registered and the method still returns false
                                // through the catch.
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                retorno = true;

                                // This return, and the matching one after the "ARN" branch, mean
                                // motive L never falls through to the motive C or V checks.
                                return retorno;
                            }
                            else
                            {
                                //CAMBIO CALIDAD MIGRATORIA CON NACIENALIDAD PERUANA
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {
                                    //CASO AMAZONAS
                                    if (m_VisaPer.IdMotivoVisa == 41)
                                    {
                                        // These are the same twelve requested qualities as in the
                                        // non-"ARN" branch: 204 to 207 and 304 to 311. Any other
                                        // value under motive 41, such as 208, takes the else
                                        // branch and gets one year.
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                            m_VisaPer.IdCalSolicitada == 205 ||
                                            m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 ||
                                            m_VisaPer.IdCalSolicitada == 304 ||
                                            m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 ||
                                            m_VisaPer.IdCalSolicitada == 307 ||
                                            m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 ||
                                            m_VisaPer.IdCalSolicitada == 310 ||
                                            m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // This is the same duration rule as the other
                                            // nationality branch: two years for the listed
                                            // qualities under motive 41.
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                      Convert.ToDateTime(FechaMovMigra()), "L",
                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(2),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                      null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            // Qualities outside the list under motive 41 get one
                                            // year from FechaMovMigra. For example, a movement
                                            // date of 20 July gives an expiry of 20 July the next
                                            // year.
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                        Convert.ToDateTime(FechaMovMigra()), "L",
                                                        Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                        UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                        null, null, null, null, null, null, false, false);
                                        }
                                    } //CASO AMAZONAS
                                    else if (m_VisaPer.IdMotivoVisa == 34)
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                            m_VisaPer.IdCalSolicitada == 205 ||
                                            m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            // Example: quality 206 under motive 34 with a movement
                                            // date of 9 June gives an expiry of 9 June one year
                                            // later.
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaMovMigra()), "L",
                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaMovMigra()), "L",
                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false);
                                        }
                                    } //CASO AMAZONAS
                                    else {
                                        // Any visa motive other than 41 or 34 lands here and gets
                                        // one year, and m_VisaPer.IdCalSolicitada is not
                                        // consulted.
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                        Convert.ToDateTime(FechaMovMigra()), "L",
                                                        Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                        UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                        null, null, null, null, null, null, false, false);

                                    }
                                }
                                else
                                {
                                    // When the previous procedure is older than the cutoff, this
                                    // branch reads neither the visa motive nor the requested
                                    // quality. Only the FechaMovMigra result sets the dates.
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                        Convert.ToDateTime(FechaMovMigra()), "L",
                                                        Convert.ToDateTime(FechaMovMigra()).AddYears(1),
                                                        UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                        null, null, null, null, null, null, false, false);
                                }
  
                                // The record registered here has type "L" and starts on the
                                // FechaMovMigra date. The two nationality branches of motive L
                                // build identical records for identical inputs, so only the
                                // nationality test separates them.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                // As on every register path, true is set only after the stay
                                // update has returned.
                                retorno = true;

                                return retorno;
                            } //CAMBIO CALIDAD MIGRATORIA CON NACIENALIDAD PERUANA
                        } // Motivo de trámite L: Cambio de calidad migratoria


                        // Motivo de trámite C: Régimen de Aprendizaje
                        if (m_motivoTramite == "C")
                        {
                            //CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD EXTRANJERIA
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // For motive C, the start date is the approval date returned by
                                // FechaAproRD for the previous procedure, not the movement date
                                // used for motive L.
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {

                                    // Quality 301 takes FechaVencimiento from the change record as
                                    // is, with no computed duration.
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        //Se registra Carnet
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                               Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                               m_CambCalMigPer.FechaVencimiento,
                                               UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                              null, null, null, null, null, null, false, false);
                                    }
                                    else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        //Se registra Carnet
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                               tramiteInmActual.FechaHora, "C", null,
                                               UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                              null, null, null, null, null, null, false, false);
                                    }
                                    else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        //Se registra Carnet
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                               Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                 Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2),
                                                 UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                              null, null, null, null, null, null, false, false);
                                    } //CASO AMAZONAS
                                    else
                                    {
                                        // When FamResPeru is set, the two-year list widens to
                                        // include 304–311. Without it, every requested quality
                                        // gets one year.
                                        if (m_CambCalMigPer.FamResPeru)
                                        {
                                            // With FamResPeru set, qualities 204 to 207 and 304 to
                                            // 311 get two years from the approval date. For
                                            // example, an approval on 5 September gives an expiry
                                            // of 5 September two years later, while quality 208
                                            // would get one year.
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                                m_CambCalMigPer.IdCalSolicitada == 205 ||
                                                m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 ||
                                                m_CambCalMigPer.IdCalSolicitada == 304 ||
                                                m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 ||
                                                m_CambCalMigPer.IdCalSolicitada == 307 ||
                                                m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 ||
                                                m_CambCalMigPer.IdCalSolicitada == 310 ||
                                                m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                      null, null, null, null, null, null, false, false);
                                            }
                                            else
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false);

                                            }
                                        }
                                        else if (!m_CambCalMigPer.FamResPeru)
                                        {
                                            // Both branches give one year.
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                           m_CambCalMigPer.IdCalSolicitada == 205 ||
                                           m_CambCalMigPer.IdCalSolicitada == 206 ||
                                           m_CambCalMigPer.IdCalSolicitada == 207)
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false); 
                                            }
                                            else
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false);
                                            }

                                        }

                                    }//CASO AMAZONAS


                                }
                                else
                                {
                                    //Se registra Carnet
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                            Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                            Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                            UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                           null, null, null, null, null, null, false, false);
 
                                }

                                // The same register, read back and update-stay sequence as above.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                // This is the read-back for non-"ARN" motive C. Except for the
                                // indefinite 314 case, every start date here came from
                                // FechaAproRD(v_TramPrevio), which was called again for the
                                // expiry, so start and expiry are two separate conversions of its
                                // result.
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                // For quality 301 this is the FechaVencimiento copied from
                                // m_CambCalMigPer, and for an indefinite 314 agreement it is null.
                                // So the stay update can receive a copied date, a computed date or
                                // null.
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                retorno = true;

                                return retorno;
                            }
                            else
                            {
                                //CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD PERUANA
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {
                                    // This branch is taken when IdPaisNacionalidad is "ARN".
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {

                                        //Se registra Carnet
                                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                m_CambCalMigPer.FechaVencimiento,
                                                UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                               null, null, null, null, null, null, false, false);
                                    }
                                    else {
                                        // Here quality 315 is handled together with 314. In the
                                        // other nationality branch only 314 gets the indefinite or
                                        // two-year rule, so 315 there falls through to the
                                        // FamResPeru rules.
                                        if (m_CambCalMigPer.ConvAcueVencIndef &&
                                            (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315))
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                   tramiteInmActual.FechaHora, "C", null,
                                                   UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                  null, null, null, null, null, null, false, false);
                                        }
                                        else if (!m_CambCalMigPer.ConvAcueVencIndef &&
                                            (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315))
                                        {
                                            //Se registra Carnet
                                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                   Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                     Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2),
                                                     UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                  null, null, null, null, null, null, false, false);
                                        }
                                        else if (m_CambCalMigPer.FamResPeru)
                                        {
                                            // For "ARN" nationals the FamResPeru rules are reached
                                            // only after 301, 314 and 315 are ruled out. The two
                                            // 314-or-315 tests together cover both values of
                                            // ConvAcueVencIndef, so 315 never gets the FamResPeru
                                            // treatment here.
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                                m_CambCalMigPer.IdCalSolicitada == 205 ||
                                                m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 ||
                                                m_CambCalMigPer.IdCalSolicitada == 304 ||
                                                m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 ||
                                                m_CambCalMigPer.IdCalSolicitada == 307 ||
                                                m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 ||
                                                m_CambCalMigPer.IdCalSolicitada == 310 ||
                                                m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                      null, null, null, null, null, null, false, false);
                                            }
                                            else
                                            {
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                       null, null, null, null, null, null, false, false);
                                            }
                                        }
                                        else if (!m_CambCalMigPer.FamResPeru) {
                                            // Example: quality 205 with FamResPeru false and an
                                            // approval on 12 January gives 12 January one year
                                            // later. The same quality with FamResPeru true would
                                            // get two years from the list above.
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                           m_CambCalMigPer.IdCalSolicitada == 205 ||
                                           m_CambCalMigPer.IdCalSolicitada == 206 ||
                                           m_CambCalMigPer.IdCalSolicitada == 207) {
                                               //Se registra Carnet
                                               inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                      Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                      Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                      UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                      null, null, null, null, null, null, false, false);
                                            }
                                            else{
                                                //Se registra Carnet
                                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                       Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                                       UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                                      null, null, null, null, null, null, false, false);
                                            }
                                            
                                        }

                                    }

                                }
                                else
                                {
                                    //Se registra Carnet
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                            Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                            Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                            UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                           null, null, null, null, null, null, false, false);

                                }

                                // The "ARN" motive C record is registered in the same way as the
                                // other nationality branch. The differences lie only in how 315 is
                                // handled and where the FamResPeru test sits in the chain.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                retorno = true;

                                return retorno;
                            }//CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD PERUANA
                        } // Motivo de trámite C: Régimen de Aprendizaje


                        // Motivo de trámite V: Refugio
                        if (m_motivoTramite == "V")
                        {
                            //CAMBIO REFUGIO CASO EXTRANJERO
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                //Se registra Carnet
                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                        Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V",
                                        Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                        UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                        null, null, null, null, null, null, false, false);

                                // Refuge (V) always gets one year from the approval date, whatever
                                // the nationality.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                // Motive V does not read m_VisaPer or m_CambCalMigPer directly.
                                // Only FechaAproRD(v_TramPrevio) decides the dates, so the two
                                // nationality branches build the same "V" record.
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                retorno = true;

                                return retorno;
                            }
                            else
                            {
                                //Se registra Carnet
                                inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                        Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V",
                                        Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1),
                                        UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                        null, null, null, null, null, null, false, false);

                                // This registers the "ARN" refuge case. The record built above is
                                // identical to the one in the other nationality branch.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                retorno = true;

                                return retorno;
                            }
                        } // Motivo de trámite V: Refugio
                        // A motive other than L, C or V, with no humanitarian match, returns false
                        // without writing anything.
                        retorno = false;

                        // This also covers a null m_motivoTramite. Null passes the != "" test, so
                        // such a procedure reaches this branch instead of the recarnetization
                        // branches, and it ends here unless the humanitarian check matched first.
                        return retorno;
                    }//CAMBIO CALIDAD REFUGIO //DE MOMENTO ES IGUAL AL REGIMEN DE APRENDIZAJE
                    else if (inscripcioReAsilRecon != null && extranjero != null && m_motivoTramite != "")
                    {
                        //HUMANITARIO
                        if (m_persona.IdCalidad == 209 ||
                            m_persona.IdCalidad == 216 ||
                            m_persona.IdCalidad == 221 ||
                            m_persona.IdCalidad == 217 ||
                            m_persona.IdCalidad == 222 ||
                            m_persona.IdCalidad == 223 ||
                            m_persona.IdCalidad == 218 ||
                            m_persona.IdCalidad == 224 ||
                            m_persona.IdCalidad == 219 ||
                            m_persona.IdCalidad == 225 ||
                            m_persona.IdCalidad == 220 ||
                            m_persona.IdCalidad == 312 ||
                            m_persona.IdCalidad == 313 ||
                            Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
                        {
                            //Se registra Carnet
                            InscripcionRce inscripcion = new InscripcionRce();
                            // The modify paths send a new object carrying only these fields plus
                            // the existing IdInscripcion. Fields not set here keep the
                            // InscripcionRce defaults.
                            inscripcion.FechaInicio = tramiteInmActual.FechaHora;
                            // The humanitarian update keeps type "C" and the current procedure's
                            // date as start, the same values the register path builds for the same
                            // person.
                            inscripcion.TipoInicio = "C";
                            // Humanitarian cards are stored with no expiry.
                            inscripcion.FechaVencRes = null;
                            // UltimoCarnet is called once for the empty test and again for the
                            // value. An empty result is stored as null, and a result such as "A1"
                            // is stored as the second call returns it.
                            inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                            // Exonerado, ProhTrab and ConvenioArg are set to false on every modify
                            // path, whatever the existing record held, because the existing
                            // record's flags are never read.
                            inscripcion.Exonerado = false;
                            inscripcion.ProhTrab = false;
                            inscripcion.ConvenioArg = false;
                            // IdInscripcion from the lookup is the only link between this new
                            // object and the stored record. NumeroTramite is not set on the object
                            // sent to InscripcionRceModificar.
                            inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                            // After modifying, the record is read back so the stay update uses
                            // what the service stored.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                            // inscripcion is reassigned from the object sent to the copy read
                            // back. The IdInscripcion used by the two office calls below therefore
                            // comes from the stored record.
                            inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                            vencimeinto = inscripcion.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                            // On modify paths only, the office data fields are then set to null.
                            // New registrations skip these two calls.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                            // Both office updates take the same id and three nulls. If the first
                            // succeeds and the second throws, the first stays applied and the
                            // method returns false through the catch.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                            retorno = true;
                            // This ends the humanitarian update, so the motive checks below are
                            // never reached for a humanitarian quality on an existing record.
                            return retorno;

                        }// HUMANITARIO

                        // Motivo de trámite L: Cambio de calidad migratoria
                        if (m_motivoTramite == "L")
                        {
                            //CAMBIO CALIDAD MIGRATORIA CON NACIENALIDAD EXTRANJERIA
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // Start and type are set first. Only the expiry differs between
                                // the branches below.
                                InscripcionRce inscripcion = new InscripcionRce();
                                // On update, FechaMovMigra is converted here and again in
                                // whichever expiry assignment runs below, so one motive L update
                                // calls it twice.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                inscripcion.TipoInicio = "L";
                                // The same duration rules as in the registration path above are
                                // applied here to the existing record.
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {

                                //CASO AMAZONAS

        if (m_VisaPer.IdMotivoVisa == 41)
                                    {
                                    // Motive 41 with one of the twelve listed qualities sets a
                                    // two-year expiry on the existing record. The same visa data
                                    // gives the same expiry here as on the register path.
                                    if (m_VisaPer.IdCalSolicitada == 204 ||
                                    m_VisaPer.IdCalSolicitada == 205 ||
                                    m_VisaPer.IdCalSolicitada == 206 ||
                                    m_VisaPer.IdCalSolicitada == 207 ||
                                    m_VisaPer.IdCalSolicitada == 304 ||
                                    m_VisaPer.IdCalSolicitada == 305 ||
                                    m_VisaPer.IdCalSolicitada == 306 ||
                                    m_VisaPer.IdCalSolicitada == 307 ||
                                    m_VisaPer.IdCalSolicitada == 308 ||
                                    m_VisaPer.IdCalSolicitada == 309 ||
                                    m_VisaPer.IdCalSolicitada == 310 ||
                                    m_VisaPer.IdCalSolicitada == 311)
                                        {
                                        // Example: a movement date of 14 August gives an expiry of
                                        // 14 August two years later, and the start set above stays
                                        // 14 August.
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                        } else {
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        }
                                    } else if (m_VisaPer.IdMotivoVisa == 34) {
                                    if (m_VisaPer.IdCalSolicitada == 204 ||
                                    m_VisaPer.IdCalSolicitada == 205 ||
                                    m_VisaPer.IdCalSolicitada == 206 ||
                                    m_VisaPer.IdCalSolicitada == 207)
                                        {
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        } else {
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        }
                                    } else {
                                    // Visa motives other than 41 and 34 get one year here, and the
                                    // requested quality is not read.
                                    inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                //CASO AMAZONAS
                                } else {
                                    // Before the cutoff, this update branch does not read
                                    // m_VisaPer either. Every requested quality gets one year from
                                    // the movement date.
                                    inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }
                                
                                // The previous card number is computed again on each update. If
                                // UltimoCarnet now returns a different number than at
                                // registration, the update sends the new one.
                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                // Every motive L branch above assigns FechaVencRes, so the object
                                // sent here always carries a computed expiry. In the humanitarian
                                // update it was null.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                // The office fields are cleared only after the stay update. If
                                // ExtranjeroActualizarVencimientoEstadia throws, they are left as
                                // they were.
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
                            }
                            else
                            {
                                //CAMBIO CALIDAD MIGRATORIA CON NACIENALIDAD PERUANA
                                InscripcionRce inscripcion = new InscripcionRce();
                                // The "ARN" motive L update builds the same start, type and expiry
                                // as the non-"ARN" one.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                inscripcion.TipoInicio = "L";
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {
                                    //CASO AMAZONAS

                                    if (m_VisaPer.IdMotivoVisa == 41)
                                    {
                                        // m_VisaPer is read on this update in the same way as on
                                        // registration. A change to m_VisaPer between two calls of
                                        // this method changes the stored expiry.
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                        m_VisaPer.IdCalSolicitada == 205 ||
                                        m_VisaPer.IdCalSolicitada == 206 ||
                                        m_VisaPer.IdCalSolicitada == 207 ||
                                        m_VisaPer.IdCalSolicitada == 304 ||
                                        m_VisaPer.IdCalSolicitada == 305 ||
                                        m_VisaPer.IdCalSolicitada == 306 ||
                                        m_VisaPer.IdCalSolicitada == 307 ||
                                        m_VisaPer.IdCalSolicitada == 308 ||
                                        m_VisaPer.IdCalSolicitada == 309 ||
                                        m_VisaPer.IdCalSolicitada == 310 ||
                                        m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // Example: quality 307 under motive 41 with a movement
                                            // date of 11 October gives an expiry of 11 October two
                                            // years later.
                                            inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                        }
                                        else
                                        {
                                            inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        }
                                    }
                                    else if (m_VisaPer.IdMotivoVisa == 34) {
                                        if (m_VisaPer.IdCalSolicitada == 204 ||
                                        m_VisaPer.IdCalSolicitada == 205 ||
                                        m_VisaPer.IdCalSolicitada == 206 ||
                                        m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        }
                                        else
                                        {
                                            inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                        }
                                    }
                                    else {
                                        // Any visa motive besides 41 and 34 gives one year on this
                                        // update as well.
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                    //CASO AMAZONAS
                                }
                                else
                                {
                                    inscripcion.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }

                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                // This is the modify for the "ARN" motive L case. It uses the
                                // IdInscripcion found by the lookup at the start of the
                                // non-refugee path.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null,null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
                            }
                        } // Motivo de trámite L: Cambio de calidad migratoria

                        // Motivo de trámite C: Régimen de Aprendizaje
                        if (m_motivoTramite == "C")
                        {
                            //CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD EXTRANJERIA
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // This is the update object for non-"ARN" motive C. FechaAproRD is
                                // converted here for the start, and in most branches below it is
                                // converted again for the expiry.
                                InscripcionRce inscripcion = new InscripcionRce();
                                // Motive C on an existing record starts from the approval date of
                                // the previous procedure.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                // TipoInicio is "C" for all motive C updates. The start stays the
                                // approval date even for an indefinite 314 agreement, while the
                                // register path starts that case from tramiteInmActual.FechaHora.
                                inscripcion.TipoInicio = "C";
                                

                                // Before the cutoff, every requested quality, including 301 and
                                // 314, gets one year from the approval date. The chain below that
                                // reads m_CambCalMigPer is skipped.
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {

                                    // For 301 the start is still the approval date set above. Only
                                    // the expiry comes from m_CambCalMigPer.
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        inscripcion.FechaVencRes = m_CambCalMigPer.FechaVencimiento;
                                    } else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314) {
                                        // When ConvAcueVencIndef is set, the card has no expiry.
                                        // The stay update below then receives null.
                                        inscripcion.FechaVencRes = null;
                                    } else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314) {
                                        // For 314 without an indefinite agreement the expiry is
                                        // two years from approval. For example, an approval on 8
                                        // November gives 8 November two years later.
                                        inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                    } else {
                                        // FamResPeru is tested only when the requested quality is
                                        // neither 301 nor 314. In this nationality branch 315 is
                                        // therefore decided by the FamResPeru lists.
                                        if (m_CambCalMigPer.FamResPeru)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                            m_CambCalMigPer.IdCalSolicitada == 205 ||
                                            m_CambCalMigPer.IdCalSolicitada == 206 ||
                                            m_CambCalMigPer.IdCalSolicitada == 207 ||
                                            m_CambCalMigPer.IdCalSolicitada == 304 ||
                                            m_CambCalMigPer.IdCalSolicitada == 305 ||
                                            m_CambCalMigPer.IdCalSolicitada == 306 ||
                                            m_CambCalMigPer.IdCalSolicitada == 307 ||
                                            m_CambCalMigPer.IdCalSolicitada == 308 ||
                                            m_CambCalMigPer.IdCalSolicitada == 309 ||
                                            m_CambCalMigPer.IdCalSolicitada == 310 ||
                                            m_CambCalMigPer.IdCalSolicitada == 311)
                                            {

                                                // Example: quality 310 with FamResPeru set and an
                                                // approval on 1 December gives an expiry of 1
                                                // December two years later.
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                            }
                                            else
                                            {

                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }
                                        }
                                        else if (!m_CambCalMigPer.FamResPeru)
                                        {

                                            if(m_CambCalMigPer.IdCalSolicitada == 204 ||
                                               m_CambCalMigPer.IdCalSolicitada == 205 ||
                                               m_CambCalMigPer.IdCalSolicitada == 206 ||
                                               m_CambCalMigPer.IdCalSolicitada == 207){
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }else
                                            {
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }

                                        }
                                    }//CASO CAMBIO CALIDAD AMAZONAS

                                }
                                else
                                {
                                    inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }

                               
                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                // This is the modify for non-"ARN" motive C. When the stored
                                // record comes back with a null expiry, as in the indefinite case,
                                // the stay update is passed null.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
                            }
                            else
                            {
                                //CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD PERUANA
                                InscripcionRce inscripcion = new InscripcionRce();
                                // For "ARN" motive C updates the start is also the approval date.
                                // This holds even for the indefinite 314 and 315 case, which the
                                // register path starts from the current procedure's date.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscripcion.TipoInicio = "C";
                                // Before the cutoff, the whole chain collapses to one year from
                                // approval, including 301, 314 and 315.
                                if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                                {

                                    // Quality 301 copies FechaVencimiento unchanged.
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        inscripcion.FechaVencRes = m_CambCalMigPer.FechaVencimiento;
                                    } else {
                                        // This branch also accepts 315, as in the matching
                                        // registration path.
                                        if (m_CambCalMigPer.ConvAcueVencIndef &&
                                            (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315))
                                        {
                                            // With an indefinite agreement for 314 or 315 the
                                            // expiry sent is null, and the read-back null is then
                                            // carried to the stay update.
                                            inscripcion.FechaVencRes = null;
                                        } else if (!m_CambCalMigPer.ConvAcueVencIndef &&
                                            (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)) {
                                            // Example: quality 315 without an indefinite agreement
                                            // and an approval on 2 March gives an expiry of 2
                                            // March two years later.
                                            inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                        }
                                        else if (m_CambCalMigPer.FamResPeru)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 ||
                                                m_CambCalMigPer.IdCalSolicitada == 205 ||
                                                m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 ||
                                                m_CambCalMigPer.IdCalSolicitada == 304 ||
                                                m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 ||
                                                m_CambCalMigPer.IdCalSolicitada == 307 ||
                                                m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 ||
                                                m_CambCalMigPer.IdCalSolicitada == 310 ||
                                                m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                            }
                                            else
                                            {
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }
                                        }
                                        else if (!m_CambCalMigPer.FamResPeru)
                                        {                                                                               

                                            if(m_CambCalMigPer.IdCalSolicitada == 204 ||
                                                m_CambCalMigPer.IdCalSolicitada == 205 ||
                                                m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207){
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }else
                                            {
                                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }

                                        }
                                    }

                                }
                                else
                                {
                                    inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }

                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                // IdInscripcion comes from the single lookup at the start of the
                                // non-refugee path. The motive-based update paths do not read the
                                // record again before this assignment.
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                // This is the modify for "ARN" motive C. The record is found again
                                // by procedure number afterwards, so the office calls use the
                                // stored IdInscripcion.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
    
                            }//CAMBIO REGIMEN DE APRENDIZAJE CON NACIENALIDAD PERUANA
                        } // Motivo de trámite C: Régimen de Aprendizaje

                        // Motivo de trámite V: Refugio
                        if (m_motivoTramite == "V")
                        {
                            //CAMBIO REFUGIO CASO EXTRANJERO
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                //Se registra Carnet
                                InscripcionRce inscripcion = new InscripcionRce();
                                // Refuge updates rebuild both the start and the expiry from
                                // FechaAproRD(v_TramPrevio). The start sent is this approval date,
                                // whatever the record held.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscripcion.TipoInicio = "V";
                                // Refuge is always one year from the approval date on update too.
                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;
                                
                                
                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
                            }
                            else
                            {
                                //Se registra Carnet
                                InscripcionRce inscripcion = new InscripcionRce();
                                // These are the same values as the non-"ARN" refuge update, so the
                                // nationality code makes no difference for motive V.
                                inscripcion.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscripcion.TipoInicio = "V";
                                inscripcion.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
                            }
                        } // Motivo de trámite V: Refugio

                        // An unhandled motive on an existing record returns false with nothing
                        // written.
                        retorno = false;

                        // Reached for a motive other than L, C or V on an existing record. The
                        // existing record, the stay and the office fields are all left unchanged.
                        return retorno;
                    }//CAMBIO CALIDAD REFUGIO //DE MOMENTO ES IGUAL AL REGIMEN DE APRENDIZAJE
                    else if (inscripcioReAsilRecon == null && extranjero != null && m_motivoTramite == "") {
                        // Recarnetization is written only when ValidaReCarneTizacion is true.
                        // Otherwise control reaches the final return with retorno false.
                        if (ValidaReCarneTizacion()) {

                            // The record is read again before registering. It is null here unless
                            // it was created since the earlier read.
                            inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite);
                             //CASO RECARNETIZACION
                            if (inscripcioReAsilRecon == null && extranjero != null)  {
                                // This humanitarian list does not include the Sigla "HUM" lookup
                                // used for the motive cases. A quality marked only by Sigla gets
                                // the FecIniRCarnTiz expiry instead.
                                if (m_persona.IdCalidad == 209 ||
                                   m_persona.IdCalidad == 216 ||
                                   m_persona.IdCalidad == 221 ||
                                   m_persona.IdCalidad == 217 ||
                                   m_persona.IdCalidad == 222 ||
                                   m_persona.IdCalidad == 223 ||
                                   m_persona.IdCalidad == 218 ||
                                   m_persona.IdCalidad == 224 ||
                                   m_persona.IdCalidad == 219 ||
                                   m_persona.IdCalidad == 225 ||
                                   m_persona.IdCalidad == 220 ||
                                   m_persona.IdCalidad == 312 ||
                                   m_persona.IdCalidad == 313)
                                {
                                     //Se registra Carnet
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                            tramiteInmActual.FechaHora, "R", null, UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false,
                                            null, null, null, null, null, null, false, false);

                                    // Humanitarian recarnetization uses type "R" with no expiry.
                                    // The previous card comes from UltimoCarnetRecarnetizacion
                                    // rather than UltimoCarnet.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                    // This is the read-back after a humanitarian recarnetization
                                    // register. The record was built with a null expiry, and that
                                    // null is sent to the stay update.
                                    inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                    vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                    retorno = true;

                                    return retorno;
                                } else
                                {
                                    //Se registra Carnet
                                    inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                            tramiteInmActual.FechaHora, "R", Convert.ToDateTime(FecIniRCarnTiz()), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false,
                                            null, null, null, null, null, null, false, false);

                                    // Non-humanitarian recarnetization registers type "R",
                                    // starting on the current procedure's date, with the converted
                                    // FecIniRCarnTiz value as expiry. If that value cannot be
                                    // converted, the constructor call throws before this register
                                    // runs.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                                    inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                    vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                    retorno = true;

                                    return retorno;
                                }

                            } // CASO RECARNETIZACION 
                       
                        }
                    }else if (inscripcioReAsilRecon != null && extranjero != null && m_motivoTramite == "") {

                        //CASO RECARNETIZACION
                        if (inscripcioReAsilRecon != null && extranjero != null) {

                            //HUMANITARIO
                            if (m_persona.IdCalidad == 209 ||
                                m_persona.IdCalidad == 216 ||
                                m_persona.IdCalidad == 221 ||
                                m_persona.IdCalidad == 217 ||
                                m_persona.IdCalidad == 222 ||
                                m_persona.IdCalidad == 223 ||
                                m_persona.IdCalidad == 218 ||
                                m_persona.IdCalidad == 224 ||
                                m_persona.IdCalidad == 219 ||
                                m_persona.IdCalidad == 225 ||
                                m_persona.IdCalidad == 220 ||
                                m_persona.IdCalidad == 312 ||
                                m_persona.IdCalidad == 313)
                            {
                                //Se registra Carnet
                                InscripcionRce inscripcion = new InscripcionRce();
                                // The recarnetization update starts on the current procedure's
                                // date, not on the movement date or the approval date used by the
                                // motive paths.
                                inscripcion.FechaInicio = tramiteInmActual.FechaHora;
                                inscripcion.TipoInicio = "R";
                                // No expiry for humanitarian recarnetization on an existing
                                // record.
                                inscripcion.FechaVencRes = null;
                                // As on the register path, the previous card number comes from
                                // UltimoCarnetRecarnetizacion, and an empty result is stored as
                                // null.
                                inscripcion.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                // The record is read back so that the stay update and the office
                                // calls use the stored expiry and id.
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                // After the modify, the office fields are cleared in the same way
                                // as on the motive-based update paths.
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;
                                return retorno;

                            } else
                            {
                                //Se registra Carnet
                                InscripcionRce inscripcion = new InscripcionRce();
                                // This is the non-humanitarian recarnetization update.
                                // FecIniRCarnTiz is called once here, for the expiry.
                                inscripcion.FechaInicio = tramiteInmActual.FechaHora;
                                inscripcion.TipoInicio = "R";
                                // The expiry is taken from FecIniRCarnTiz, while the start is the
                                // current procedure's date.
                                inscripcion.FechaVencRes = Convert.ToDateTime(FecIniRCarnTiz());
                                inscripcion.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                                inscripcion.Exonerado = false;
                                inscripcion.ProhTrab = false;
                                inscripcion.ConvenioArg = false;
                                inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                                // Example: a FecIniRCarnTiz value of 25 January is stored as the
                                // expiry and then sent on to the stay update.
                                inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                                vencimeinto = inscripcion.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                                retorno = true;

                                return retorno;
    
                            }
                        }// CASO RECARNETIZACION
                    }
                    // Reached when recarnetization is not valid or its inner checks fail. In that
                    // case retorno is still false.
                    return retorno;
                }
                else if (ValidaRefugiadoAsilado()) {

                    // The refugee path declares its own locals, so no value from the non-refugee
                    // path carries over.
                    retorno = false;
                    DateTime? vencimeinto;
                    // This holds the record found for the procedure. Both recarnetization branches
                    // read it again before acting.
                    InscripcionRce inscripcioReAsilRecon;
                    // Used only by the two update branches. The register branches reuse
                    // inscripcioReAsilRecon.
                    InscripcionRce inscripcion;
                    // Filled from ExtranjeroLeer and only tested for null, in the two
                    // recarnetization branches.
                    Extranjero extranInscripcioReAsilRecon;
                    // The start for a new "T" card. It is a non-nullable DateTime and is assigned
                    // before any use.
                    DateTime fechaIni;


                    // For refugees and asylees, the Extranjero record is loaded as well. The
                    // recarnetization branches below require it to be non-null.
                    inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite);
                    // This read runs on every refugee call, including the "T" branches that never
                    // use its result.
                    extranInscripcioReAsilRecon = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    
                    // A new refugee card has type "T" and starts on the current procedure's date,
                    // unless the Venezuelan humanitarian rule below replaces the start.
                    if (inscripcioReAsilRecon == null && !ValidaReCarneTizacion()) {
                        // Example: without the override below, a procedure dated 6 October gives a
                        // "T" card starting 6 October and expiring at whatever m_fechaActual
                        // holds.
                        fechaIni = tramiteInmActual.FechaHora;

                        // For a "VEN" national with a "HUM" quality who is not yet recorded as a
                        // humanitarian person, the start is taken from the date control.
                        if (m_persona.IdPaisNacionalidad == "VEN") {
                            // CalidadMigratoriaLeer is called only for "VEN" nationals. This test
                            // reads m_persona.IdPaisNacionalidad, while the non-refugee path tests
                            // extranjero.IdPaisNacionalidad.
                            if ((Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad)).Sigla == "HUM") {
                                // The result is compared with false, so a person
                                // VerificaExistenciaPersonaHumanitaria already reports skips the
                                // date-control override and keeps the procedure date as start.
                                if (VerificaExistenciaPersonaHumanitaria(m_persona.IdPersona) == false) {
                                    // The date control is disabled before the date is validated. A
                                    // rejected date leaves it disabled.
                                    ctlFechaInicial.Enabled = false;
                                    // Funciones.IsDateTime is checked first, so an entry that
                                    // cannot be read as a date returns false here instead of
                                    // throwing from Convert.ToDateTime. Nothing has been written
                                    // at that point.
                                    if (Funciones.IsDateTime(ctlFechaInicial.Text)) {
                                        // m_fechaActual is a form field, so the computed expiry
                                        // also stays on the form. The update branch below reads
                                        // that same field.
                                        fechaIni = Convert.ToDateTime(ctlFechaInicial.Text);
                                        // The expiry is the start plus the quality's
                                        // DiasPermDefault. For example, a start of 1 March plus 90
                                        // days gives 30 May.
                                        m_fechaActual = fechaIni.AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).DiasPermDefault);
                                    } else
                                        return false;
                                }
                            }
                        }
                    

                        // m_fechaActual becomes the expiry. Outside the rule above, it keeps
                        // whatever value the field already held.
                        inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                fechaIni, "T", m_fechaActual, UltimoCarnet() == "" ? null : UltimoCarnet(), false,
                                null, null, null, null, null, null, false, false);

                        // This registers the new "T" card. By this point m_fechaActual holds
                        // either the computed expiry or its earlier value.
                        Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                        inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                        vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                        // The stay-update reason text here is spelt "CARNÉ", unlike the other
                        // calls.
                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNÉ EXTRANJERIA");
                        retorno = true;

                        return retorno;
                    }
                    else if (inscripcioReAsilRecon != null && !ValidaReCarneTizacion()) {
                        // On update, m_fechaActual is used as the expiry without being recomputed,
                        // and the start is the current procedure's date.
                        inscripcion = new InscripcionRce();
                        // The update branch keeps type "T" and restarts from the current
                        // procedure's date. It does not read the date control, so the "VEN"
                        // override applies only to new records.
                        inscripcion.FechaInicio = tramiteInmActual.FechaHora;
                        inscripcion.TipoInicio = "T";
                        // m_fechaActual is whatever the form holds at call time. It may have been
                        // set elsewhere on the form or by an earlier call of this method.
                        inscripcion.FechaVencRes = m_fechaActual;
                        inscripcion.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                        inscripcion.Exonerado = false;
                        inscripcion.ProhTrab = false;
                        inscripcion.ConvenioArg = false;
                        // Unlike the refugee recarnetization update, this branch does not read the
                        // record again first. The id comes from the single lookup at the start of
                        // the refugee path.
                        inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                        Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                        // The record is read back by procedure number, and the office calls below
                        // use the id of this stored copy.
                        inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                        vencimeinto = inscripcion.FechaVencRes;
                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                        retorno = true;

                        return retorno;
                    }
                    else if (ValidaReCarneTizacion() && inscripcioReAsilRecon == null) {
                        // The record is read once more before registering a recarnetization, so
                        // one created in the meantime is not registered twice.
                        inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite);

                        //CASO RECARNETIZACION
                        if (inscripcioReAsilRecon == null && extranInscripcioReAsilRecon != null) {
                            //Se registra Carnet
                            inscripcioReAsilRecon = new InscripcionRce(tramiteInmActual.NumeroTramite, false,
                                    tramiteInmActual.FechaHora, "R", Convert.ToDateTime(FecIniRCarnTiz()), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false,
                                    null, null, null, null, null, null, false, false);

                            // The refugee recarnetization register has no humanitarian split, so
                            // every refugee or asylee here gets the FecIniRCarnTiz expiry.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(inscripcioReAsilRecon);
                            inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                            // Example: if FecIniRCarnTiz converts to 18 April, the card is stored
                            // with that expiry and the stay is moved to 18 April as well.
                            vencimeinto = inscripcioReAsilRecon.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                            retorno = true;

                            return retorno;
                        } // CASO RECARNETIZACION
                    } else if (ValidaReCarneTizacion() && inscripcioReAsilRecon != null) {
                        // The record is re-read so the update uses its current IdInscripcion.
                        inscripcioReAsilRecon = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite);


                        //CASO RECARNETIZACION
                        if (inscripcioReAsilRecon != null && extranInscripcioReAsilRecon != null) {
                            //Se registra Carnet
                            inscripcion = new InscripcionRce();
                            // The refugee recarnetization update uses type "R", the current
                            // procedure date as start and FecIniRCarnTiz as expiry. These are the
                            // same values as the non-refugee, non-humanitarian recarnetization
                            // update.
                            inscripcion.FechaInicio = tramiteInmActual.FechaHora;
                            inscripcion.TipoInicio = "R";
                            inscripcion.FechaVencRes = Convert.ToDateTime(FecIniRCarnTiz());
                            inscripcion.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                            inscripcion.Exonerado = false;
                            inscripcion.ProhTrab = false;
                            inscripcion.ConvenioArg = false;
                            inscripcion.IdInscripcion = inscripcioReAsilRecon.IdInscripcion;

                            Globales.ServicioRemoto.InscripcionRceModificar(inscripcion);
                            inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite);
                            vencimeinto = inscripcion.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(this.m_persona.IdPersona, vencimeinto, "INSCRIPCION CARNET EXTRANJERIA");
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscripcion.IdInscripcion,null, null, null);
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscripcion.IdInscripcion,null, null, null);
                            retorno = true;

                            return retorno;
                        } // CASO RECARNETIZACION
                    } else {
                        // This fallback returns true without writing anything.
                        retorno = true;
                        // The four conditions above cover every combination of a null or existing
                        // record with a true or false ValidaReCarneTizacion. This branch runs only
                        // when ValidaReCarneTizacion answers differently across its calls.
                        return retorno;
                    }
                }

                // Reached when a refugee recarnetization inner check fails, for example when the
                // Extranjero record is null. retorno is false here.
                return retorno;
            }
            
            catch (Exception ex)
            {
                // The error is reported through SimException and the caller gets false.
                SimException.LanzarError(ex);
                // A false result can mean rejected input, an unmatched case, or a failure after
                // some remote writes. Callers cannot tell these apart from the return value.
                return false;
            }
        }



    }//END CLASS
}
