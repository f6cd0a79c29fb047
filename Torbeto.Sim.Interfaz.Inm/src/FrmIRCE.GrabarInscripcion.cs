/*
 * Works out and saves the RCE inscription record for the current procedure, tramiteInmActual, from
 * data the form has already loaded, then copies the stored expiry into the foreigner's stay
 * record. GrabarInscripcion first branches on ValidaRefugiadoAsilado and on whether
 * InscripcionRceLeer already returns a record for the procedure number. It then branches on
 * m_motivoTramite and on calidad, visa or status-change fields to choose a start date, a type
 * letter and an expiry. New records go through InscripcionRceRegistrar; existing ones go through
 * InscripcionRceModificar and then have their office references set to null. Every saving path
 * re-reads the record and passes its FechaVencRes to ExtranjeroActualizarVencimientoEstadia, so
 * tramiteInmActual, Beneficiario, extranjero, v_TramPrevio, m_VisaPer, m_CambCalMigPer and
 * m_fechaActual must be loaded before the call.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DV1Generator;
using System.Drawing.Imaging;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : Form
    {
        /// <summary>
        /// Returns true once a record has been registered or modified, and also from the last
        /// refugee fallback, which saves nothing. Returns false when no branch applies, when the
        /// initial-date text is not a date, or when any remote call throws. Each branch ends in its
        /// own return, so at most one record is written per call, followed by one stay-expiry
        /// update.
        /// </summary>
        private bool GrabarInscripcion()
        {
            // Every remote call below sits inside this try, so a failure in any of them, whether
            // registering, re-reading, updating the stay or clearing the office references, ends
            // in the catch and returns false. Steps that already succeeded are not rolled back.
            try
            {
                // Starts as false, so a path that drops out of its branches without saving reports
                // nothing saved. Only the explicit return points set it to true.
                Boolean grabar = false;

                // Non-refugee path. ValidaRefugiadoAsilado is called a second time below, and the
                // refugee block runs only if that second call returns true. The four top-level
                // combinations here are: no record with a motive, an existing record with a
                // motive, no record with an empty motive, and an existing record with an empty
                // motive.
                if (ValidaRefugiadoAsilado() == false)
                {
                    //VALIDAMOS SI EXISTE UNA INSCRIPCION CON EL TRAMITE SELECCIONADO
                    InscripcionRce inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                    // Case one: no record exists yet for this procedure number and a procedure
                    // motive is set, so a new record is built and registered. If extranjero is
                    // null, none of the four combinations match and the method returns false at
                    // the end of this block.
                    if (inscr == null && extranjero != null && m_motivoTramite != "")
                    {
                        // These listed calidad ids, or any calidad whose Sigla is "HUM", take
                        // precedence over m_motivoTramite. Because of short-circuit evaluation,
                        // the remote CalidadMigratoriaLeer call runs only when none of the listed
                        // ids match Beneficiario.IdCalidad.
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 221 ||
                            Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 ||
                            Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 219 ||
                            Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312 ||
                            Beneficiario.IdCalidad == 313 ||
                            Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                        {
                            // The third constructor argument is the start date and the fourth is
                            // the type letter; the update paths assign the same values to
                            // FechaInicio and TipoInicio. Here the start is the procedure's own
                            // FechaHora, the type is "C", and the fifth argument, the expiry, is
                            // null. An empty result from UltimoCarnet is stored as null rather
                            // than as an empty string.
                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C",
                                null, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null,
                                null, null, null, null, false, false);

                            // The record is registered first and only then read back by procedure
                            // number, so the stay update below uses the stored record rather than
                            // the local object.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                            //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // Taken from the re-read record. If InscripcionRceLeer returned null
                            // here, the next member access would throw and the catch would return
                            // false, even though the registration already happened.
                            DateTime? inscrFVenc = inscr.FechaVencRes;
                            // Pushes the inscription expiry to the person identified by
                            // Beneficiario.IdPersona, together with a fixed description text. The
                            // same three-call pattern (register or modify, re-read, update stay)
                            // ends every saving branch.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            // Result for the listed-calidad create path. Nothing about the motive
                            // is checked once this branch has been taken.
                            grabar = true;
                            return grabar;
                        }
                        // Motive "L": the start date always comes from FechaMovMigra, converted
                        // with Convert.ToDateTime. The expiry is that start date plus one or two
                        // years, depending on the visa motive and the requested calidad in
                        // m_VisaPer.
                        if (m_motivoTramite == "L")
                        {
                            // Splits on the nationality code "ARN". Both sides of this "L" block
                            // choose the same start and expiry values; they differ only in which
                            // label they jump to.
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // Only procedures on or after the fixed cutoff get visa-dependent
                                // terms. Earlier procedures fall to the else branch and always
                                // receive one year. The cutoff string is parsed with the current
                                // culture's date rules.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    // Visa motive 41 combined with one of the twelve listed
                                    // requested calidades is the only case in this block that gets
                                    // two years.
                                    if (m_VisaPer.IdMotivoVisa == 41) //Estudiante
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307 || m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // Example: if FechaMovMigra yields day D, the expiry
                                            // is D plus two years. A start on a leap day maps to
                                            // the last day of February, because that is how
                                            // AddYears behaves. FechaMovMigra is called twice, so
                                            // both calls must give the same text for the start and
                                            // expiry to line up.
                                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                       false, null, null, null, null, null, null, false, false);
                                            // Jumps past the default one-year construction below,
                                            // so the two-year record built here is the one that
                                            // gets registered.
                                            goto Uno;
                                        }
                                    }//fin

                                    // Visa motive 34 combined with calidad 204 to 207 gives one
                                    // year, the same term as the default below. The jump only
                                    // skips building the record a second time.
                                    if (m_VisaPer.IdMotivoVisa == 34) //Académico Investigador
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            // Same shape as the record above, but with a one-year
                                            // expiry. The start is still the FechaMovMigra date.
                                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                       false, null, null, null, null, null, null, false, false);
                                            // Skips the default construction, which would
                                            // otherwise replace this object with an identical
                                            // one-year record.
                                            goto Uno;
                                        }
                                    }//fin

                                    //ENPRINCIPIO ES PARA:
                                    //TEM-Temporal 
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                               Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }
                                else
                                {
                                    // Before the cutoff, neither the visa motive nor the requested
                                    // calidad is considered; the expiry is always one year after
                                    // the FechaMovMigra date.
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                               Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }

                            // Shared landing point for every non-"ARN" "L" outcome: the records
                            // reaching it come from motive 41, motive 34, the default, or the
                            // pre-cutoff else branch.
                            Uno:
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // As in every branch, the expiry comes from the record just read
                                // back by procedure number, not from the local object.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                // Returned after the stay update. A failure in that update would
                                // already have gone to the catch.
                                grabar = true;
                                return grabar;
                            }
                            //Si es venezolano
                            else
                            {
                                // The "ARN" side repeats the same cutoff, visa-motive and calidad
                                // tests as above, producing identical start and expiry values.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    // Same two-year rule for visa motive 41 and the twelve listed
                                    // requested calidades.
                                    if (m_VisaPer.IdMotivoVisa == 41) //ESTUDIANTE
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307 || m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // Two years from the FechaMovMigra date, the same as
                                            // the non-"ARN" student case.
                                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                       false, null, null, null, null, null, null, false, false);
                                            // Skips the one-year default so this two-year record
                                            // is the one registered at Ven1.
                                            goto Ven1;
                                        }
                                    }//fin

                                    // Motive 34 with calidad 204 to 207 gives one year, matching
                                    // the default term.
                                    if (m_VisaPer.IdMotivoVisa == 34) //Académico Investigador
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            // One-year record with the FechaMovMigra start date.
                                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                                       Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                       false, null, null, null, null, null, null, false, false);
                                            // Avoids rebuilding the same record through the
                                            // default.
                                            goto Ven1;
                                        }
                                    }//fin

                                    //ENPRINCIPIO ES PARA:
                                    //TEM-Temporal
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                               Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }
                                else
                                {
                                    // Pre-cutoff "ARN" procedures always get one year after the
                                    // FechaMovMigra date.
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L",
                                                               Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }

                            // Landing point for all "ARN" "L" outcomes; the registration and stay
                            // update match those at Uno.
                            Ven1:
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                ////ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry is read back here, just as on the non-"ARN"
                                // side.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                // Result for the "ARN" "L" create path.
                                grabar = true;
                                return grabar;
                            }
                        }
                        // Motive "C": the start normally comes from FechaAproRD(v_TramPrevio), and
                        // the expiry is driven by m_CambCalMigPer. The indefinite-agreement case
                        // instead uses the procedure's FechaHora as the start, with no expiry.
                        if (m_motivoTramite == "C")
                        {
                            // Unlike the "L" block, the two nationality sides differ here: the
                            // "ARN" side also accepts calidad 315 in the agreement cases.
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // On or after the cutoff, the requested calidad and the agreement
                                // flags decide the expiry. Before it, the else branch gives one
                                // year from the approval date.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    //POR RESIDENCIA DEFINITIVA 
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        // Requested calidad 301 copies
                                        // m_CambCalMigPer.FechaVencimiento as the expiry instead
                                        // of computing one. The start is the approval date from
                                        // FechaAproRD.
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   m_CambCalMigPer.FechaVencimiento, UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);

                                    }//fin

                                    //CONVENIO ACUERDO ILIMITADO
                                    else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        // Calidad 314 with ConvAcueVencIndef set: the start is
                                        // tramiteInmActual.FechaHora rather than the approval
                                        // date, and the expiry is null, so a null expiry is sent
                                        // to the stay update.
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C",
                                                                   null, UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);



                                    }//fin

                                    //CONVENIO ACUERDO TEMPORAL
                                    else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        // Calidad 314 without the indefinite flag: two years from
                                        // the approval date. Example: approval on day D gives an
                                        // expiry of D plus two years.
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);
                                    }//fin
                                    else
                                    {
                                        // The FamResPeru flag widens the two-year rule to twelve
                                        // calidades; without it, only 204 to 207 get a specific
                                        // one-year branch.
                                        if (m_CambCalMigPer.FamResPeru == true)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                // Two years from the approval date for this calidad
                                                // list. FechaAproRD is evaluated twice on the same
                                                // v_TramPrevio.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);
                                                // Skips the one-year default so the two-year expiry
                                                // survives to registration.
                                                goto Dos;
                                            }
                                        }
                                        // A separate if rather than an else. It is reached only
                                        // when the FamResPeru test above did not jump, for example
                                        // when FamResPeru is true but the calidad is not in the
                                        // list.
                                        if (m_CambCalMigPer.FamResPeru == false)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207)
                                            {
                                                // One year from the approval date, the same term the
                                                // default gives, chosen explicitly for calidad 204
                                                // to 207.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                           false, null, null, null, null, null, null, false, false);
                                                // Skips rebuilding an identical one-year record.
                                                goto Dos;
                                            }
                                        }

                                        //ENPRINCIPIO ES PARA:
                                        //TEM-Temporal
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);

                                    }


                                }
                                else
                                {
                                    // Pre-cutoff "C" procedures always get one year from the
                                    // approval date, whatever the requested calidad.
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                               Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }
                            // Landing point for all non-"ARN" "C" outcomes. The 301 and 314
                            // branches reach it by falling out of the if/else chain, without a
                            // goto.
                            Dos:
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry, which may be null for the indefinite
                                // agreement, is the value sent to the stay update.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                // Result for the non-"ARN" "C" create path.
                                grabar = true;
                                return grabar;
                            }
                            //Si es venezolano
                            else
                            {
                                // The "ARN" "C" logic uses independent if blocks with gotos
                                // instead of an else-if chain, and it treats calidad 315 the same
                                // way as 314.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    //POR RESIDENCIA DEFINITIVA 
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        // Calidad 301 takes the status change's own
                                        // FechaVencimiento as the expiry, as on the other
                                        // nationality side.
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   m_CambCalMigPer.FechaVencimiento, UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);

                                    }//fin
                                    else
                                    {
                                        //CONVENIO ACUERDO ILIMITADO
                                        if (m_CambCalMigPer.ConvAcueVencIndef)
                                        {
                                            // Indefinite agreement for calidad 314 or 315: start
                                            // at the procedure's FechaHora, with no expiry.
                                            if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                            {
                                                // The null fifth argument means no expiry is stored
                                                // or sent to the stay update.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C",
                                                                           null, UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                           false, null, null, null, null, null, null, false, false);



                                                // Needed because the following if blocks are not
                                                // else-linked; without the jump, later tests could
                                                // overwrite this record.
                                                goto Tres;
                                            }

                                        }//fin

                                        //CONVENIO ACUERDO TEMPORAL
                                        if (!m_CambCalMigPer.ConvAcueVencIndef)
                                        {
                                            // Agreement without the indefinite flag for 314 or 315
                                            // gives two years from the approval date.
                                            if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                            {
                                                // Example: approval on day D gives an expiry of D
                                                // plus two years.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                           false, null, null, null, null, null, null, false, false);

                                                // Skips the FamResPeru tests and the default.
                                                goto Tres;
                                            }

                                        }//fin « Convenio Acuerdo  Temporal»

                                        // Same FamResPeru rule as on the non-"ARN" side: the
                                        // twelve listed calidades get two years.
                                        if (m_CambCalMigPer.FamResPeru == true)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                // Two-year record from the approval date.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                           false, null, null, null, null, null, null, false, false);

                                                // Prevents the default below from replacing this
                                                // two-year record.
                                                goto Tres;
                                            }

                                        }//fin
                                        // Reached when FamResPeru is false, or when it is true but
                                        // the calidad did not match the list above.
                                        if (m_CambCalMigPer.FamResPeru == false)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207)
                                            {
                                                // One year from the approval date for 204 to 207.
                                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                           false, null, null, null, null, null, null, false, false);

                                                // Skips the identical one-year default.
                                                goto Tres;
                                            }

                                        }//fin


                                        //ENPRINCIPIO ES PARA:
                                        //TEM-Temporal
                                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                                   Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                                   false, null, null, null, null, null, null, false, false);
                                    }
                                }
                                else
                                {
                                    // Pre-cutoff "ARN" "C" procedures always receive one year from
                                    // the approval date.
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C",
                                                               Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                               false, null, null, null, null, null, null, false, false);
                                }


                            // Landing point for every "ARN" "C" outcome; the save-and-propagate
                            // steps match those at Dos.
                            Tres:
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                ////ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry, possibly null for the indefinite agreement,
                                // goes to the stay update.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                // Result for the "ARN" "C" create path.
                                grabar = true;
                                return grabar;
                            }
                        }
                        // Motive "V" has no sub-cases: the start is the approval date and the
                        // expiry is one year later, on both nationality sides.
                        if (m_motivoTramite == "V")
                        {
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // Example: approval on day D gives type "V", start D, expiry D
                                // plus one year.
                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V",
                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                           false, null, null, null, null, null, null, false, false);
                                // Registered, then re-read below so the stay update uses the
                                // stored expiry.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                grabar = true;
                                return grabar;
                            }
                            //ES VENEZOLANO
                            else
                            {
                                // Same record as on the non-"ARN" side.
                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V",
                                                           Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                           false, null, null, null, null, null, null, false, false);
                                // Same save-and-propagate sequence as the other create paths.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                ////ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                grabar = true;
                                return grabar;
                            }
                        }

                        // Reached when the motive is non-empty but is not "L", "C" or "V", and the
                        // calidad is not one of the listed ones. Nothing is written and false is
                        // returned.
                        grabar = false;
                        return grabar;
                    }

                    // Case two: a record already exists for this procedure and a motive is set. A
                    // fresh InscripcionRce is filled with the recomputed values and passed to
                    // InscripcionRceModificar. Only IdInscripcion is taken from the existing
                    // record.
                    if (inscr != null && extranjero != null && m_motivoTramite != "")
                    {
                        // Same listed-calidad and "HUM" precedence as in the create path,
                        // including the remote Sigla lookup that runs only when no listed id
                        // matches.
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 221 ||
                            Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 ||
                            Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 219 ||
                            Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312 ||
                            Beneficiario.IdCalidad == 313 || 
                            Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla=="HUM")
                        {
                            // A new object rather than the one read from the service, so only the
                            // properties assigned below are set by this code.
                            InscripcionRce inscrUp = new InscripcionRce();
                            inscrUp.FechaInicio = tramiteInmActual.FechaHora;
                            inscrUp.TipoInicio = "C";
                            inscrUp.FechaVencRes = null;
                            inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                            inscrUp.Exonerado = false;
                            inscrUp.ProhTrab = false;
                            inscrUp.ConvenioArg = false;
                            // Links the update to the existing record; without it,
                            // InscripcionRceModificar would receive the default id of a new
                            // object.
                            inscrUp.IdInscripcion = inscr.IdInscripcion;

                            // Must run before the re-read below so the stay update sees the
                            // modified expiry.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                            //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // The re-read record supplies the expiry; for this case it was set to
                            // null above.
                            DateTime? inscrFVenc = inscr.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");


                            //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                            // Update paths, unlike the create paths, pass null for all three
                            // values to both office-reference calls, using the id of the record
                            // just modified.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                            // Result for the listed-calidad update path.
                            grabar = true;
                            return grabar;
                        }
                        // Update counterpart of the "L" create logic, producing the same start and
                        // expiry values but assigning them as properties.
                        if (m_motivoTramite == "L")
                        {
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // The start date and type are set before the cutoff test because
                                // every outcome shares them. Only FechaVencRes varies by branch.
                                InscripcionRce inscrUp = new InscripcionRce();
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                inscrUp.TipoInicio = "L";
                                // Same fixed cutoff as in the create path; before it, the term is
                                // always one year.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41) //Estudiante 
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307 || m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // Two years from the FechaMovMigra date for visa
                                            // motive 41 and the listed calidades.
                                            inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                            // Jumps past the default one-year assignment, which
                                            // would otherwise overwrite the two-year value.
                                            goto Cuatro;
                                        }

                                    }//fin

                                    if (m_VisaPer.IdMotivoVisa == 34) //Académico Investigador
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            // One year, the same as the default, for motive 34
                                            // with 204 to 207.
                                            inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                            // Skips the redundant default assignment.
                                            goto Cuatro;
                                        }

                                    }//fin

                                    //EN PRINCIPIO ES PARA:
                                    // TEM-Temporal
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);

                                }
                                else
                                {
                                    // Pre-cutoff procedures always get one year from the
                                    // FechaMovMigra date.
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }

                            // The properties after the label are shared by every "L" outcome, so a
                            // new outcome only needs to set FechaVencRes and jump here.
                            Cuatro:
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                // The id of the existing record read at the top ties the update to
                                // it.
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // The modification precedes the re-read, so the stay update
                                // reflects the new expiry.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry after modification is the value sent on.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                                // Result for the non-"ARN" "L" update path.
                                grabar = true;
                                return grabar;
                            }
                            //Si es venezolano
                            else
                            {
                                // The "ARN" side repeats the same "L" update logic and values.
                                InscripcionRce inscrUp = new InscripcionRce();
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                inscrUp.TipoInicio = "L";
                                // Same cutoff split: after it, the visa motive and calidad decide
                                // the term; before it, the term is one year.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41) //Estudiante 
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 ||
                                            m_VisaPer.IdCalSolicitada == 207 || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 ||
                                            m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307 || m_VisaPer.IdCalSolicitada == 308 ||
                                            m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311)
                                        {
                                            // Two-year expiry for visa motive 41 and the listed
                                            // calidades.
                                            inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                            // Prevents the one-year default from overwriting the
                                            // value.
                                            goto Cinco;
                                        }

                                    }//fin

                                    if (m_VisaPer.IdMotivoVisa == 34) //Académico Investigador
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            // One-year expiry for motive 34 with 204 to 207.
                                            inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                            // Skips the identical default.
                                            goto Cinco;
                                        }

                                    }//fin

                                    //EN PRINCIPIO ES PARA:
                                    //TEM-Temporal
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }
                                else
                                {
                                    // One year for pre-cutoff procedures.
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }

                            // Shared completion for all "ARN" "L" updates.
                            Cinco:
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                // Existing record id, needed for the modification to target the
                                // right record.
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // The update, then the re-read and office-reference clearing,
                                // follow the same order as at Cuatro.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The expiry sent on is the stored one.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                                // Result for the "ARN" "L" update path.
                                grabar = true;
                                return grabar;
                            }
                        }
                        // Update counterpart of the "C" create logic. Here the start is the
                        // approval date even for the indefinite agreement, whereas the create path
                        // uses the procedure's FechaHora in that case.
                        if (m_motivoTramite == "C")
                        {
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                InscripcionRce inscrUp = new InscripcionRce();
                                // FechaInicio is set once, before the branches, and is shared by
                                // every "C" update outcome on this side.
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscrUp.TipoInicio = "C";
                                // On or after the cutoff, the calidad and the agreement flags pick
                                // the expiry; before it, the term is one year from approval.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    //POR RESIDENCIA DEFINITIVA 
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        // Calidad 301 copies the status change's FechaVencimiento.
                                        inscrUp.FechaVencRes = m_CambCalMigPer.FechaVencimiento;

                                    }//fin

                                    //CONVENIO ACUERDO ILIMITADO
                                    else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        // Indefinite agreement for 314: the expiry is null, which
                                        // is then sent to the stay update.
                                        inscrUp.FechaVencRes = null;

                                    }//fin

                                    //CONVENIO ACUERDO TEMPORAL
                                    else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                    {
                                        // Two years from approval for 314 without the indefinite
                                        // flag.
                                        inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);

                                    }//fin
                                    else
                                    {
                                        // The FamResPeru rule gives two years to the twelve listed
                                        // calidades.
                                        if (m_CambCalMigPer.FamResPeru == true)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                // Example: approval on day D gives an expiry of D
                                                // plus two years.
                                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                // Skips the later tests and the default.
                                                goto Seis;
                                            }

                                        }
                                        // Reached when FamResPeru is false, or when it is true
                                        // with an unlisted calidad.
                                        if (m_CambCalMigPer.FamResPeru == false)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207)
                                            {
                                                // One year for 204 to 207.
                                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                // Skips the identical default.
                                                goto Seis;
                                            }
                                        }
                                        
                                        //EN PRINCIPIO ES PARA:
                                        //TEM-Temporal
                                        inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);


                                    }


                                }
                                else
                                {
                                    // Pre-cutoff: one year from approval.
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }

                            // Shared completion for every non-"ARN" "C" update; the 301 and 314
                            // branches arrive by falling out of the chain.
                            Seis:
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                // Targets the record found at the start of the method.
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // Modify, re-read, update the stay, clear the office references:
                                // this order is kept on every update path.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry, possibly null, is what gets propagated.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");


                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                                // Result for the non-"ARN" "C" update path.
                                grabar = true;
                                return grabar;

                            }
                            //Si es venezolano
                            else
                            {
                                // The "ARN" "C" update mirrors the "ARN" create logic, accepting
                                // 315 alongside 314. The start is the approval date for all
                                // outcomes.
                                InscripcionRce inscrUp = new InscripcionRce();
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscrUp.TipoInicio = "C";
                                // Same cutoff split as the other "C" paths.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    //POR RESIDENCIA DEFINITIVA 
                                    if (m_CambCalMigPer.IdCalSolicitada == 301)
                                    {
                                        // Calidad 301 copies FechaVencimiento from the status
                                        // change.
                                        inscrUp.FechaVencRes = m_CambCalMigPer.FechaVencimiento;

                                    }//fin
                                    else
                                    {
                                        //CONVENIO ACUERDO ILIMITADO
                                        if (m_CambCalMigPer.ConvAcueVencIndef)
                                        {
                                            // Indefinite agreement for 314 or 315: no expiry.
                                            if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                            {
                                                // The null expiry must reach Siete directly; falling
                                                // through would let the later tests replace it.
                                                inscrUp.FechaVencRes = null;
                                                // Required because the if blocks below are not
                                                // else-linked.
                                                goto Siete;
                                            }
                                        }//fin

                                        //CONVENIO ACUERDO TEMPORAL
                                        if (!m_CambCalMigPer.ConvAcueVencIndef)
                                        {
                                            // Agreement without the indefinite flag for 314 or 315
                                            // gets two years from approval.
                                            if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                            {
                                                // Example: approval on day D gives an expiry of D
                                                // plus two years.
                                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                // Skips the FamResPeru tests and the default.
                                                goto Siete;
                                            }
                                        }//fin  

                                        // The FamResPeru rule covers the twelve listed calidades
                                        // with two years.
                                        if (m_CambCalMigPer.FamResPeru == true)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 ||
                                                m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 ||
                                                m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                            {
                                                // Two years from approval.
                                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                // Prevents the default from overwriting this value.
                                                goto Siete;
                                            }

                                        }
                                        // Reached when the previous test did not jump.
                                        if (m_CambCalMigPer.FamResPeru == false)
                                        {
                                            if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 ||
                                                m_CambCalMigPer.IdCalSolicitada == 207)
                                            {
                                                // One year for 204 to 207.
                                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                // Skips the identical default.
                                                goto Siete;
                                            }
                                        }

                                        //EN PRINCIPIO ES PARA:
                                        //TEM-Temporal
                                        inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                    }


                                }
                                else
                                {
                                    // Pre-cutoff: one year from approval.
                                    inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                }

                            // Shared completion for every "ARN" "C" update.
                            Siete:
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                // Existing record id from the initial read.
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // The update precedes the re-read so the stay update sees the new
                                // expiry.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                ////ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // The stored expiry after the modification.
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");


                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);

                                // Result for the "ARN" "C" update path.
                                grabar = true;
                                return grabar;

                            }
                        }
                        // The "V" update sets the same start, type and one-year expiry as the "V"
                        // create path, on both nationality sides.
                        if (m_motivoTramite == "V")
                        {
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // All properties are set in sequence without branching; only
                                // IdInscripcion comes from the existing record.
                                InscripcionRce inscrUp = new InscripcionRce();
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscrUp.TipoInicio = "V";
                                // Example: approval on day D gives an expiry of D plus one year.
                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // Followed by the usual re-read, stay update and office-reference
                                // clearing.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);

                                // Result for the non-"ARN" "V" update path.
                                grabar = true;
                                return grabar;

                            }
                            //Si es venezolano
                            else
                            {
                                // Identical to the non-"ARN" "V" update.
                                InscripcionRce inscrUp = new InscripcionRce();
                                inscrUp.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                inscrUp.TipoInicio = "V";
                                inscrUp.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                inscrUp.Exonerado = false;
                                inscrUp.ProhTrab = false;
                                inscrUp.ConvenioArg = false;
                                inscrUp.IdInscripcion = inscr.IdInscripcion;

                                // Same modification sequence as above.
                                Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                DateTime? inscrFVenc = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                                // Result for the "ARN" "V" update path.
                                grabar = true;
                                return grabar;
                            }
                        }

                        // An existing record with an unrecognised non-empty motive and an unlisted
                        // calidad is left untouched, and false is returned.
                        grabar = false;
                        return grabar;
                    }

                    // Case three: no record and an empty motive. This is handled as a re-issue
                    // (type "R") only when ValidaReCarneTizacion agrees; otherwise control falls
                    // to the final return false.
                    if (inscr == null && extranjero != null && m_motivoTramite == "")
                    {

                        // If the re-issue validation fails, nothing is written and the method
                        // returns false at the end of this block.
                        if (ValidaReCarneTizacion())
                        {

                            //VALIDAMOS SI EXISTE UNA INSCRIPCION CON EL TRAMITE SELECCIONADO
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            // The record is read again just before registering. If one now exists,
                            // or extranjero is null, nothing is saved and false is returned.
                            if (inscr == null && extranjero != null)
                            {
                                // Unlike the motive paths, this list does not include the "HUM"
                                // Sigla lookup, so a "HUM" calidad outside the list takes the
                                // dated re-issue record below.
                                if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 221 ||
                                    Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 ||
                                    Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 219 ||
                                    Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312 ||
                                    Beneficiario.IdCalidad == 313)
                                {
                                    // Type "R", start at the procedure's FechaHora, no expiry. The
                                    // previous card number comes from UltimoCarnetRecarnetizacion
                                    // rather than UltimoCarnet.
                                    inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R",
                                                             null, UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(),
                                                             false, null, null, null, null, null, null, false, false);
                                    // Registered, then re-read so the stay update uses the stored
                                    // values.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                    //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                    inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                    // The stored expiry, null for this case unless the service
                                    // sets one, is sent to the stay update.
                                    DateTime? inscrFVenc = inscr.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    // Result for the listed-calidad re-issue create path.
                                    grabar = true;
                                    return grabar;
                                }

                                // Other calidades get a dated re-issue record. The fifth argument,
                                // the expiry, is the converted FecIniRCarnTiz text, the same value
                                // the update path assigns to FechaVencRes.
                                inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R",
                                                           new DateTime?(Convert.ToDateTime(FecIniRCarnTiz())), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(),
                                                           false, null, null, null, null, null, null, false, false);
                                // Same register-then-re-read order as the other create paths.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                                //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                                inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                // Needs its own name because inscrFVenc is already declared in the
                                // nested block above, and C# forbids reusing a nested local's name
                                // in the enclosing scope.
                                DateTime? inscrFVenc2 = inscr.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc2, "INSCRIPCION CARNET EXTRANJERIA");

                                // Result for the dated re-issue create path.
                                grabar = true;
                                return grabar;


                            }


                        }

                    }
                    else
                    if (inscr != null && extranjero != null && m_motivoTramite == "" && inscr != null && extranjero != null)
                    {
                        // Case four: an existing record and an empty motive. Listed calidades are
                        // reset to a type "R" record with no expiry; again there is no "HUM"
                        // lookup here.
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 221 ||
                            Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 ||
                            Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 219 ||
                            Beneficiario.IdCalidad == 225 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312 ||
                            Beneficiario.IdCalidad == 313)
                        {
                            // A fresh object carrying the re-issue values, tied to the existing
                            // record by IdInscripcion.
                            InscripcionRce inscrUp = new InscripcionRce();
                            inscrUp.FechaInicio = tramiteInmActual.FechaHora;
                            inscrUp.TipoInicio = "R";
                            inscrUp.FechaVencRes = null;
                            // The previous card comes from UltimoCarnetRecarnetizacion, with an
                            // empty result stored as null.
                            inscrUp.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                            inscrUp.Exonerado = false;
                            inscrUp.ProhTrab = false;
                            inscrUp.ConvenioArg = false;
                            inscrUp.IdInscripcion = inscr.IdInscripcion;

                            // Modify, then re-read and propagate, then clear the office
                            // references.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                            //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // The stored expiry after modification.
                            DateTime? inscrFVenc = inscr.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");


                            //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                            // Same null reset of both office-reference sets as on the motive
                            // update paths.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);


                            // Result for the listed-calidad re-issue update path.
                            grabar = true;
                            return grabar;
                        }

                        // Other calidades get an expiry parsed from FecIniRCarnTiz, matching the
                        // dated re-issue create path.
                        InscripcionRce inscrUp2 = new InscripcionRce();
                        inscrUp2.FechaInicio = tramiteInmActual.FechaHora;
                        inscrUp2.TipoInicio = "R";
                        // FecIniRCarnTiz output is converted with the current culture's date
                        // rules; text that cannot be parsed throws and ends in the catch.
                        inscrUp2.FechaVencRes = new DateTime?(Convert.ToDateTime(FecIniRCarnTiz()));
                        inscrUp2.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                        inscrUp2.Exonerado = false;
                        inscrUp2.ProhTrab = false;
                        inscrUp2.ConvenioArg = false;
                        // Targets the existing record read at the start.
                        inscrUp2.IdInscripcion = inscr.IdInscripcion;

                        // Must come before the re-read so the stay update sees the new expiry.
                        Globales.ServicioRemoto.InscripcionRceModificar(inscrUp2);

                        //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                        inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        // The stored expiry is passed on.
                        DateTime? inscrFVenc2 = inscr.FechaVencRes;
                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc2, "INSCRIPCION CARNET EXTRANJERIA");

                        //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp2.IdInscripcion, null, null, null);
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp2.IdInscripcion, null, null, null);


                        // Result for the dated re-issue update path.
                        grabar = true;
                        return grabar;

                    }


                    // Reached when extranjero is null, when the re-issue validation fails, or when
                    // the re-read in case three finds a record. The result is false.
                    return grabar;
                }
                // Refugee path. Records here are type "T" unless ValidaReCarneTizacion selects a
                // type "R" re-issue. Note that ValidaReCarneTizacion is called again in each
                // condition below, not cached.
                if (ValidaRefugiadoAsilado() == true)//Es un refugiado o asilado
                {
                    //VALIDAMOS SI EXISTE UNA INSCRIPCION CON EL TRAMITE SELECCIONADO
                    InscripcionRce inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                    // The foreigner is read fresh from the service; a null here blocks both
                    // re-issue branches but not the type "T" branches.
                    Extranjero extr = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                    // New type "T" record when none exists and this is not a re-issue.
                    if (inscr == null && ValidaReCarneTizacion() == false)
                    {
                        // Defaults to the procedure's FechaHora; only the "VEN" plus "HUM" case
                        // below replaces it.
                        DateTime fechaInscrip = tramiteInmActual.FechaHora;

                        //Si es venezolano y tiene calidad humanitaria se actualiza la fecha inicial.
                        if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM" && VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona) == false)
                        {
                            // The initial-date control is disabled before its text is validated,
                            // so it stays disabled even when this method then returns false.
                            ctlFechaInicial.Enabled = false;
                            // Only a parseable date in ctlFechaInicial lets this case continue;
                            // otherwise the method returns false without saving.
                            if (Funciones.IsDateTime(ctlFechaInicial.Text))
                            {
                                // The user-entered start replaces the procedure date for this
                                // case.
                                fechaInscrip = Convert.ToDateTime(ctlFechaInicial.Text);
                                // The expiry is the start plus the calidad's DiasPermDefault days.
                                // Example: with a start on day D and a DiasPermDefault of 90,
                                // m_fechaActual becomes D plus 90 days. This overwrites the form
                                // field, which is then used as the expiry below.
                                m_fechaActual = fechaInscrip.AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).DiasPermDefault);
                            }
                            else
                            {
                                // Unparseable date text: nothing is saved and false is returned.
                                grabar = false;
                                return grabar;
                            }
                        }

                        // The expiry is m_fechaActual: either computed just above or whatever
                        // value the form already holds for other refugee cases.
                        inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, fechaInscrip, "T",
                                                        m_fechaActual, UltimoCarnet() == "" ? null : UltimoCarnet(),
                                                        false, null, null, null, null, null, null, false, false);
                        // Registered, then re-read so the stay update uses the stored expiry.
                        Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                        //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                        inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        DateTime? inscrFVenc = inscr.FechaVencRes;
                        // The description text on this path is spelled with an accent, unlike the
                        // other stay updates; keep this in mind when searching stored history by
                        // that text.
                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNÉ EXTRANJERIA");

                        // Result for the refugee type "T" create path.
                        grabar = true;
                        return grabar;
                    }
                    else
                    if (inscr != null && ValidaReCarneTizacion() == false)
                    {
                        // The existing record is updated to type "T" with the procedure's
                        // FechaHora as start. The ctlFechaInicial handling of the create path is
                        // not applied here.
                        InscripcionRce inscrUp = new InscripcionRce();
                        inscrUp.FechaInicio = tramiteInmActual.FechaHora;
                        inscrUp.TipoInicio = "T";
                        // Uses the form's current m_fechaActual as the expiry, without recomputing
                        // it.
                        inscrUp.FechaVencRes = m_fechaActual;
                        inscrUp.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                        inscrUp.Exonerado = false;
                        inscrUp.ProhTrab = false;
                        inscrUp.ConvenioArg = false;
                        // Ties the update to the record found at the top of the refugee block.
                        inscrUp.IdInscripcion = inscr.IdInscripcion;

                        // Modify, then re-read, propagate and clear the office references, in the
                        // same order as the non-refugee updates.
                        Globales.ServicioRemoto.InscripcionRceModificar(inscrUp);

                        //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                        inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        // The stored expiry after modification.
                        DateTime? inscrFVenc = inscr.FechaVencRes;
                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");


                        //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp.IdInscripcion, null, null, null);
                        // Both office-reference sets are reset to null for the updated record.
                        Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp.IdInscripcion, null, null, null);

                        // Result for the refugee type "T" update path.
                        grabar = true;
                        return grabar;

                    }

                    else if (ValidaReCarneTizacion() == true && inscr == null)
                    {
                        //VALIDAMOS SI EXISTE UNA INSCRIPCION CON EL TRAMITE SELECCIONADO
                        inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                        // Re-read just before registering. The type "R" record is created only if
                        // none exists yet and the foreigner lookup succeeded; otherwise false is
                        // returned at the end of the block.
                        if (inscr == null && extr != null)
                        {
                            // Dated re-issue record: start at the procedure's FechaHora, expiry
                            // from the converted FecIniRCarnTiz text, previous card from
                            // UltimoCarnetRecarnetizacion.
                            inscr = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R",
                                                       new DateTime?(Convert.ToDateTime(FecIniRCarnTiz())), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(),
                                                       false, null, null, null, null, null, null, false, false);
                            // Registered, then re-read to obtain the stored expiry.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(inscr);

                            //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // The stored expiry is sent to the stay update.
                            DateTime? inscrFVenc = inscr.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            // Result for the refugee re-issue create path.
                            grabar = true;
                            return grabar;

                        }

                    }
                    else
                        if (ValidaReCarneTizacion() && inscr != null)
                    {
                        // The record is read once more, so the update targets whatever record
                        // exists now.
                        inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        // Both the record and the foreigner must be present; otherwise nothing is
                        // modified and false is returned.
                        if (inscr != null && extr != null)
                        {
                            InscripcionRce inscrUp2 = new InscripcionRce();
                            inscrUp2.FechaInicio = tramiteInmActual.FechaHora;
                            inscrUp2.TipoInicio = "R";
                            // Same FecIniRCarnTiz-derived expiry as the other dated re-issue
                            // paths.
                            inscrUp2.FechaVencRes = new DateTime?(Convert.ToDateTime(FecIniRCarnTiz()));
                            inscrUp2.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                            inscrUp2.Exonerado = false;
                            inscrUp2.ProhTrab = false;
                            inscrUp2.ConvenioArg = false;
                            inscrUp2.IdInscripcion = inscr.IdInscripcion;

                            // Modify before the re-read so the stay update sees the new expiry.
                            Globales.ServicioRemoto.InscripcionRceModificar(inscrUp2);

                            //ENVIAMOS EL VENCIMIENTO DE LA INSCRIPCION
                            inscr = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // The stored expiry after modification.
                            DateTime? inscrFVenc = inscr.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, inscrFVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            //ACTUALIZACION DE OFICIOS A NULL DE OFICIOS INTERNOS O ESRITOS POR INICIO DE TRAMITE
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(inscrUp2.IdInscripcion, null, null, null);
                            // Clears both office-reference sets for the re-issue update.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(inscrUp2.IdInscripcion, null, null, null);

                            // Result for the refugee re-issue update path.
                            grabar = true;
                            return grabar;
                        }
                    }
                    else
                    {
                        // Reached when none of the four refugee combinations matched on their
                        // repeated ValidaReCarneTizacion calls. It reports true without writing
                        // anything.
                        grabar = true;
                        return grabar;
                    }
                    

                    // Reached when a re-issue branch found no foreigner, or found the record state
                    // changed on re-read. The result is the initial false.
                    return grabar;
                }
                // Reached only if neither ValidaRefugiadoAsilado call selected a block, which
                // leaves grabar at false.
                return grabar;
            }
            catch (Exception ex)
            {
                // The exception is handed to SimException.LanzarError; if that call returns, the
                // method reports false. Writes made before the failure stay in place.
                SimException.LanzarError(ex);
                return false;
            }
        }



    }
}
