/*
 * Creates or updates the inscription tied to the current procedure number, then copies its stored
 * residence expiry onto the foreigner's permitted stay. GrabarInscripcion asks
 * ValidaRefugiadoAsilado() which rule set applies and reads the inscription with
 * InscripcionRceLeer. A missing one is built with the full constructor and registered; an existing
 * one is overwritten through InscripcionRceModificar, keyed by IdInscripcion. Each write is
 * followed by a fresh read and by ExtranjeroActualizarVencimientoEstadia, and each modification
 * also resets both office fields. The rules read form fields loaded elsewhere (tramiteInmActual,
 * v_TramPrevio, m_VisaPer, m_CambCalMigPer, m_motivoTramite, extranjero, Beneficiario,
 * m_fechaActual), so those must be set first.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	internal partial class FrmExpedicionCE : Form
	{

		// INSCRIPCION RCE
		private bool GrabarInscripcion()
		{
			// The outer branch depends on ValidaRefugiadoAsilado(). When it is false, the
			// inscription is created or modified from the motive of the procedure (L, C, V, or
			// empty for re-carding). When it is true, the additional-term rules below are used
			// instead. Any exception is passed to SimException.LanzarError and the method returns
			// false.
			try
            {
                bool Valor = false;
                // dev is assigned just before each return, so nothing carries from one branch into
                // another. True means a record was registered or modified and the stay was
                // updated. False from dev means either an unrecognised motive or an invalid screen
                // date in the VEN humanitarian case.
                bool dev;
                // FecVenc is nullable because several rules store no expiry: the listed refugee
                // qualities, any HUM quality in the motive-driven branches, quality 314 or 315
                // with ConvAcueVencIndef, and quality 301 when its FechaVencimiento is null.
                // Whatever the read-back holds, null included, is forwarded unchanged to
                // ExtranjeroActualizarVencimientoEstadia.
                DateTime? FecVenc;
                InscripcionRce ObjInscripcionRce;
                // ObjInscripcionRce first holds the result of the initial read. On creation it
                // then holds the full object to register and its read-back. Objeto is only used
                // for modifications: it is a fresh object carrying the recalculated fields plus
                // the IdInscripcion taken from ObjInscripcionRce, and afterwards the record read
                // back after the change.
                InscripcionRce Objeto;

                //VALIDA PLAZOS ADICIONALES PARA REFUGIADOS -- ASILO
                if (!ValidaRefugiadoAsilado())
                {
                    dev = false;

                    // This first read decides create versus modify. A null result means no
                    // inscription exists yet for this procedure number, so the branches below
                    // build a new one with the full constructor. A non-null result means only its
                    // fields are overwritten, keyed by IdInscripcion.
                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                    // An empty m_motivoTramite is not handled here. It falls to the re-carding
                    // branches further down. If extranjero is null, none of the branches match and
                    // the method returns Valor (false).
                    if (ObjInscripcionRce == null && extranjero != null && m_motivoTramite != "")
                    {
                        // REFUGIADO - ASILO
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216
                            || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 217
                            || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223
                            || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224
                            || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 225
                            || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312
                            || Beneficiario.IdCalidad == 313
                            || Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM") //HUMANITARIO
                        {
                            // For these quality ids, or any quality whose Sigla is HUM, the
                            // residence expiry is stored as null and the start is the procedure's
                            // own date, not a movement or approval date. This check runs before
                            // the motive is looked at, so it overrides L, C and V.
                            ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C", null, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                            // After registering, the record is read back instead of reusing the
                            // local object. The stay expiry pushed to the foreigner is therefore
                            // whatever the service stored, including any value it derives.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                            ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            // If the read-back returns null, reading FechaVencRes throws and the
                            // catch reports the error. The method then returns false even though
                            // the registration was already sent. The same sequence follows every
                            // registration and modification below, so a false result does not
                            // prove that nothing was stored.
                            FecVenc = ObjInscripcionRce.FechaVencRes;
                            // A null FecVenc is passed on as is. For these cases the
                            // permitted-stay expiry is sent as null rather than left unchanged.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            // Returning here ends the create path before the motive is examined.
                            // m_VisaPer, m_CambCalMigPer and v_TramPrevio are therefore never read
                            // for these qualities, and a refugee or HUM record can be saved even
                            // when those objects are unset.
                            dev = true;
                            return dev;
                        }

                        // The motive letter is also the TipoInicio stored on the record, so L, C
                        // and V inscriptions stay distinguishable. The refugee and HUM cases above
                        // store C whatever the motive, and R and T are only written by the
                        // re-carding and additional-term paths. Beneficiario must be loaded before
                        // this point, because its IdCalidad was read above without a null check.
                        if (m_motivoTramite == "L")
                        {
                            // The ARN and non-ARN sub-branches below build identical records in
                            // every case. Both are kept in step, so a rule change must be made in
                            // both.
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                // Convert.ToDateTime parses this literal with the current culture,
                                // so it reads as the 28th of March only under a day-first culture.
                                // Procedures dated on or after the cutoff use the two-year rules;
                                // earlier ones always get one year.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    // Motive 41 with any of the listed requested qualities gives
                                    // two years from the migratory movement date. For example, a
                                    // movement on 15/05/2018 gives an expiry of 15/05/2020.
                                    if (m_VisaPer.IdMotivoVisa == 41
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207
                                        || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 || m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307
                                        || m_VisaPer.IdCalSolicitada == 308 || m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311))
                                    {
                                        // Start and expiry both come from FechaMovMigra(), which
                                        // is called and converted separately each time. If it
                                        // returns text that cannot be parsed, the conversion
                                        // throws, the catch handles it, and nothing is registered.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                    else if (m_VisaPer.IdMotivoVisa == 34
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207))
                                    {
                                        // Motive 34 gives one year, the same as the fallback. It
                                        // is listed separately so that it can diverge from the
                                        // default without touching the motive-41 rule.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                    else
                                    {
                                        // This fallback collects motive 41 with a quality outside
                                        // the long list, motive 34 with a quality outside 204–207,
                                        // and every other visa motive. All of them end one year
                                        // after the movement date. For instance, a movement on 3
                                        // August expires on 3 August of the following year.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                }
                                else
                                {
                                    // Before the cutoff m_VisaPer is never read, so on this path
                                    // an unset visa object causes no exception; only procedures on
                                    // or after the cutoff dereference it. v_TramPrevio, by
                                    // contrast, is always read by the cutoff test, so a null
                                    // previous procedure ends in the catch with nothing saved.
                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                }

                                // The result of InscripcionRceRegistrar is not used; whether the
                                // save took effect is only visible through the read on the next
                                // line, whose FechaVencRes is then pushed to the foreigner. A
                                // later GrabarInscripcion call for the same procedure finds this
                                // record and takes the modification path instead.
                                Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FecVenc = ObjInscripcionRce.FechaVencRes;
                                // Every create and modify path passes this same description text
                                // with the stay update, except the additional-term create branch,
                                // which uses an accented variant. The update is keyed by
                                // Beneficiario.IdPersona, not by the extranjero object that gated
                                // this branch.
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                dev = true;
                                return dev;
                            }
                            else
                            {
                                // The cutoff test uses v_TramPrevio.FechaHora, the previous
                                // procedure's date, and never tramiteInmActual.FechaHora. The term
                                // therefore depends on when the earlier procedure was filed, not
                                // on when this inscription is saved. A previous procedure dated
                                // the day before the cutoff always gets one year, even if this
                                // save happens much later.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207
                                        || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 || m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307
                                        || m_VisaPer.IdCalSolicitada == 308 || m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311))
                                    {
                                        // AddYears keeps the day and month and only adjusts 29
                                        // February. A movement on 29 February of a leap year
                                        // expires on 28 February two years later, while a movement
                                        // on 1 March expires on 1 March two years later.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                    else if (m_VisaPer.IdMotivoVisa == 34
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207))
                                    {
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                    else
                                    {
                                        // This default covers the same cases as the fallback of
                                        // the other nationality branch: motive 41 or 34 with a
                                        // quality outside their lists, and any other motive. All
                                        // of them get one year from the movement date.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }
                                }
                                else
                                {
                                    // Before the cutoff this nationality branch also ignores the
                                    // visa entirely and stores the movement date plus one year.
                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaMovMigra()), "L", Convert.ToDateTime(FechaMovMigra()).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                }

                                Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FecVenc = ObjInscripcionRce.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                dev = true;
                                return dev;
                            }
                        }
                        else
                        {
                            // The C rules read m_CambCalMigPer instead of m_VisaPer and take their
                            // start from FechaAproRD(v_TramPrevio). The change-of-quality request
                            // and the previous procedure must both be loaded for this motive,
                            // while the visa object can stay unset. Each FechaAproRD result is
                            // converted with Convert.ToDateTime, so text it cannot parse ends in
                            // the catch before registration.
                            if (m_motivoTramite == "C")
                            {
                                // For C the nationality split changes the result, unlike L and V.
                                // The branch taken when IdPaisNacionalidad equals ARN also handles
                                // quality 315, while this one singles out only 314.
                                if (extranjero.IdPaisNacionalidad != "ARN")
                                {
                                    // Convert.ToDateTime reads this literal with the current
                                    // culture. Under a month-first culture it cannot be parsed at
                                    // all, so every L and C path throws at the cutoff test and the
                                    // catch returns false before anything is written. The V,
                                    // refugee, re-carding and additional-term paths do not parse
                                    // it and are unaffected.
                                    if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                    {
                                        // For quality 301 the expiry is copied from the
                                        // change-of-quality request itself, not computed from the
                                        // approval date.
                                        if (m_CambCalMigPer.IdCalSolicitada == 301)
                                        {
                                            // For a C motive, the start is the approval date taken
                                            // from the previous procedure through
                                            // FechaAproRD(v_TramPrevio), not the current procedure
                                            // date.
                                            ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", m_CambCalMigPer.FechaVencimiento, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        }
                                        else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                        {
                                            // For quality 314 with ConvAcueVencIndef set, the
                                            // expiry is null and the start is the current
                                            // procedure date. Without the flag, 314 gets two years
                                            // from the approval date. For example, an approval on
                                            // 10/01/2019 gives 10/01/2021.
                                            ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C", null, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        }
                                        else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                        {
                                            // Quality 315 is not singled out anywhere in this
                                            // branch and is not in either FamResPeru list. It
                                            // therefore reaches the final one-year default even
                                            // when ConvAcueVencIndef is set. For example, 315
                                            // approved on 12 July gets 12 July of the next year
                                            // here.
                                            ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            // The two-year rule needs FamResPeru and a quality in
                                            // the wider list (204–207, 304–311). Without
                                            // FamResPeru, only 204–207 are singled out, and they
                                            // get one year, the same as every other quality.
                                            if (m_CambCalMigPer.FamResPeru
                                                && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                            {
                                                // Example: with FamResPeru set, quality 306 approved
                                                // on 5 May expires on 5 May two years later. The
                                                // same quality without FamResPeru is not in the
                                                // 204–207 list of the next test, so it drops to the
                                                // default and expires on 5 May one year later.
                                                ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                            }
                                            else if (!m_CambCalMigPer.FamResPeru
                                                && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                            {
                                                // This branch and the default below build identical
                                                // records. They only diverge if the term for 204–207
                                                // without FamResPeru is changed, so an edit meant
                                                // for every quality must touch both.
                                                ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                            }
                                            else
                                            {
                                                // This default is reached by any quality outside
                                                // both lists, such as 315 in this branch, and by
                                                // 304–311 without FamResPeru: one year after
                                                // approval.
                                                ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Before the cutoff m_CambCalMigPer is not read at all, so
                                        // qualities 301 and 314 lose their special rules. 301 does
                                        // not copy FechaVencimiento, and 314 never gets a null or
                                        // two-year expiry; both simply expire one year after
                                        // approval.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }

                                    // All C create cases in this nationality branch share one
                                    // save-and-update block, so the record built by whichever
                                    // inner branch ran is what gets registered. A new inner branch
                                    // must assign ObjInscripcionRce, or the null left by the first
                                    // read would be passed to InscripcionRceRegistrar.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                    FecVenc = ObjInscripcionRce.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    dev = true;
                                    return dev;
                                }
                                else
                                {
                                    // This non-ARN-excluded path differs from the one above. It
                                    // also accepts quality 315 alongside 314, and it checks
                                    // ConvAcueVencIndef before the quality rather than together
                                    // with it.
                                    if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                    {
                                        // Quality 301 is tested before ConvAcueVencIndef and
                                        // FamResPeru, so its copied FechaVencimiento wins even
                                        // when either flag is set. A null FechaVencimiento is
                                        // registered as a null expiry.
                                        if (m_CambCalMigPer.IdCalSolicitada == 301)
                                        {
                                            ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", m_CambCalMigPer.FechaVencimiento, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        }
                                        else
                                        {
                                            // The FamResPeru rules appear twice below, once under
                                            // each value of this flag, and the two copies must be
                                            // kept identical for qualities other than 314 and 315.
                                            if (m_CambCalMigPer.ConvAcueVencIndef)
                                            {
                                                // With the indefinite flag, 314 or 315 give a null
                                                // expiry starting at the procedure date. Any other
                                                // quality falls through to the FamResPeru rules,
                                                // even though the flag is set.
                                                if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                                {
                                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "C", null, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                }
                                                else
                                                {
                                                    if (m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                        || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                        || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                                    {
                                                        // With the indefinite flag set but a quality other
                                                        // than 314 or 315, the flag has no effect here. For
                                                        // example, quality 204 with both ConvAcueVencIndef
                                                        // and FamResPeru set ends two years after approval,
                                                        // exactly as it would without the flag.
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false); 
                                                    }
                                                    else if (!m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                                    {
                                                        // Quality 204–207 without FamResPeru gets one year
                                                        // after approval, the same as the default below.
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                    }
                                                    else
                                                    {
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without the indefinite flag, 314 or 315 get a
                                                // fixed two years from the approval date.
                                                if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                                {
                                                    // Worked through: an approval on 1 March gives 1
                                                    // March two years later for both 314 and 315. The
                                                    // create branch for the other nationalities would
                                                    // give 315 only one year.
                                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                }
                                                else
                                                {
                                                    if (m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                        || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                        || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                                    {
                                                        // Example for this block: with FamResPeru set,
                                                        // quality 310 approved on 2 April expires on 2 April
                                                        // two years later. Without FamResPeru, 310 falls to
                                                        // the default and gets one year.
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                    }
                                                    else if (!m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                                    {
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                    }
                                                    else
                                                    {
                                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // As in the other nationality branch, a previous procedure
                                        // dated before the cutoff ignores the change-of-quality
                                        // request entirely, including 301, 314 and 315, and stores
                                        // one year from approval.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "C", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                    }

                                    Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                    FecVenc = ObjInscripcionRce.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    dev = true;
                                    return dev;
                                }
                            }
                            else
                            {
                                // V takes its start from FechaAproRD(v_TramPrevio), like C, but
                                // reads neither m_VisaPer nor m_CambCalMigPer and never applies
                                // the cutoff, so only the previous procedure must be loaded. An
                                // approval on 20 October expires on 20 October of the next year.
                                if (m_motivoTramite == "V")
                                {
                                    if (extranjero.IdPaisNacionalidad != "ARN")
                                    {
                                        // A V motive always gets one year from the approval date.
                                        // The nationality check makes no difference to the values
                                        // built here.
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        // Unlike L and C, each nationality sub-branch of V
                                        // registers and updates the stay on its own. The two
                                        // blocks are identical, so a change to the V save sequence
                                        // must be made in both.
                                        Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                        ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                        FecVenc = ObjInscripcionRce.FechaVencRes;
                                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                        dev = true;
                                        return dev;
                                    }
                                    else
                                    {
                                        ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, Convert.ToDateTime(FechaAproRD(v_TramPrevio)), "V", Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1), UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                                        Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                        ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                        FecVenc = ObjInscripcionRce.FechaVencRes;
                                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                        dev = true;
                                        return dev;
                                    }
                                }
                                else
                                {
                                    // Any motive other than L, C, V or empty leaves both the
                                    // inscription and the foreigner untouched and returns false.
                                    dev = false;
                                    return dev;
                                }
                            }
                        }
                    }
                    else if (ObjInscripcionRce != null && extranjero != null && m_motivoTramite != "") //LA INSCRIPCION YA EXISTE, POR LO TANTO SOLO MODIFICAR
                    {
                        // REFUGIADO - ASILO
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216
                            || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 217
                            || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223
                            || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224
                            || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 225
                            || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312
                            || Beneficiario.IdCalidad == 313
                            || Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM") //HUMANITARIO
                        {
                            // Only the fields assigned below are sent, so any field not listed
                            // here is left at the type's default in the object passed to
                            // InscripcionRceModificar.
                            Objeto = new InscripcionRce();

                            // The start is the procedure's own date, as in the refugee create
                            // branch, so saving again keeps the same start as long as
                            // tramiteInmActual.FechaHora is unchanged. TipoInicio is forced to C
                            // even when the stored row had another type.
                            Objeto.FechaInicio = tramiteInmActual.FechaHora;
                            Objeto.TipoInicio = "C";
                            // Assigning null explicitly clears any expiry already on the row, for
                            // example a one-year expiry left by an earlier save under motive L.
                            // The read-back then sends that null to the foreigner's stay.
                            Objeto.FechaVencRes = null;
                            // UltimoCarnet() is called twice for each assignment, once for the
                            // empty test and once for the value kept.
                            Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                            // These three flags are set to false on every modification, so any
                            // value stored on the row is overwritten each time the inscription is
                            // saved again.
                            Objeto.Exonerado = false;
                            Objeto.ProhTrab = false;
                            Objeto.ConvenioArg = false;
                            // IdInscripcion identifies the row to modify, so it must come from the
                            // record read at the start and not from a new registration.
                            Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                            // NumeroTramite is not assigned on this partial object, so
                            // IdInscripcion is the only identifier it carries. Every modification
                            // below follows the same sequence: modify, read back, update the stay,
                            // then reset the office fields.
                            Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                            // The read-back goes by procedure number, not by IdInscripcion, and it
                            // replaces Objeto. The office resets below therefore use the id from
                            // the record the service returns for this procedure.
                            Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            FecVenc = Objeto.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            // The office fields are reset with nulls after every modification, so
                            // any value recorded earlier for this inscription is cleared whenever
                            // the dates are recalculated.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                            // The office resets run after the stay update. If either one throws,
                            // the foreigner already carries the new expiry while one or both
                            // office fields keep their old values, and the catch returns false.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                            // As in creation, the refugee and HUM modification returns before the
                            // motive is examined, so none of the visa, change-of-quality or
                            // previous-procedure objects is read on this path.
                            dev = true;
                            return dev;
                        }
                        
                        // The L terms here mirror the create branch, but the fields are filled one
                        // at a time on a fresh object. A rule changed in the create path must also
                        // be changed in these two modification sub-branches.
                        if (m_motivoTramite == "L")
                        {
                            if (extranjero.IdPaisNacionalidad != "ARN")
                            {
                                Objeto = new InscripcionRce();

                                // The start date is set before the cutoff check, so it comes from
                                // the movement date whichever rule picks the expiry.
                                Objeto.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                Objeto.TipoInicio = "L";

                                // As in creation, this test reads v_TramPrevio on every L path,
                                // while m_VisaPer is only dereferenced when the previous procedure
                                // is on or after the cutoff.
                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207
                                        || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 || m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307
                                        || m_VisaPer.IdCalSolicitada == 308 || m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311))
                                    {
                                        // The expiry is computed from another FechaMovMigra() call
                                        // rather than from the FechaInicio already assigned. A
                                        // movement on 29 February still gives 28 February two
                                        // years later.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                    }
                                    else if (m_VisaPer.IdMotivoVisa == 34
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207))
                                    {
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                    else
                                    {
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                }
                                else
                                {
                                    // Before the cutoff every L modification gets one year from
                                    // the movement date, and the visa object is left unread.
                                    Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }

                                // UltimoCarnet() is only consulted after the expiry rules, so a
                                // conversion failure above throws before it is called and before
                                // InscripcionRceModificar runs.
                                Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                Objeto.Exonerado = false;
                                Objeto.ProhTrab = false;
                                Objeto.ConvenioArg = false;
                                Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FecVenc = Objeto.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                // Only modification paths call these two resets; no creation path
                                // touches the office fields.
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                dev = true;
                                return dev;
                            }
                            else
                            {
                                // This sub-branch builds exactly the same object as the one above,
                                // so the two must change together.
                                Objeto = new InscripcionRce();

                                Objeto.FechaInicio = Convert.ToDateTime(FechaMovMigra());
                                Objeto.TipoInicio = "L";

                                if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207
                                        || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 || m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307
                                        || m_VisaPer.IdCalSolicitada == 308 || m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311))
                                    {
                                        // This branch applies the same two-year movement-date term
                                        // for motive 41. A movement on 15 September expires on 15
                                        // September two years later.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(2);
                                    }
                                    else if (m_VisaPer.IdMotivoVisa == 34
                                        && (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207))
                                    {
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                    else
                                    {
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                    }
                                }
                                else
                                {
                                    Objeto.FechaVencRes = Convert.ToDateTime(FechaMovMigra()).AddYears(1);
                                }

                                Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                Objeto.Exonerado = false;
                                Objeto.ProhTrab = false;
                                Objeto.ConvenioArg = false;
                                Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FecVenc = Objeto.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                dev = true;
                                return dev;
                            }
                        }
                        else
                        {
                            // C modification reads the same inputs as C creation: m_CambCalMigPer
                            // for the rules, and v_TramPrevio for both the cutoff and the approval
                            // date. The approval date is set as the start before any rule runs.
                            if (m_motivoTramite == "C")
                            {
                                if (extranjero.IdPaisNacionalidad != "ARN")
                                {
                                    Objeto = new InscripcionRce();

                                    // For a C modification, the start is the approval date of the
                                    // previous procedure, the same as in the create path.
                                    Objeto.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                    Objeto.TipoInicio = "C";
                                    // This branch tests 314 together with ConvAcueVencIndef and
                                    // does not list 315 anywhere. A 315 request therefore reaches
                                    // the one-year default, as in the matching create branch.
                                    if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                    {
                                        if (m_CambCalMigPer.IdCalSolicitada == 301)
                                        {
                                            // FechaVencimiento is copied as is, so it may carry a
                                            // null straight into FechaVencRes.
                                            Objeto.FechaVencRes = m_CambCalMigPer.FechaVencimiento;
                                        }
                                        else if (m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                        {
                                            // In creation, indefinite 314 starts at the procedure
                                            // date, but here the start assigned above stays the
                                            // approval date and only the expiry becomes null. The
                                            // same case saved once and then saved again ends with
                                            // a different FechaInicio.
                                            Objeto.FechaVencRes = null;
                                        }
                                        else if (!m_CambCalMigPer.ConvAcueVencIndef && m_CambCalMigPer.IdCalSolicitada == 314)
                                        {
                                            Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                        }
                                        else
                                        {
                                            if (m_CambCalMigPer.FamResPeru
                                                && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                            {
                                                // This branch uses the same FamResPeru split as
                                                // creation: the wide list with the flag gives two
                                                // years. For example, an approval on 5 May expires
                                                // on 5 May two years later.
                                                Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                            }
                                            else if (!m_CambCalMigPer.FamResPeru
                                                && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                            {
                                                Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }
                                            else
                                            {
                                                Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Before the cutoff the change-of-quality request is not
                                        // consulted, and one year from approval is stored for 301
                                        // and 314 as well.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                    }

                                    Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                    Objeto.Exonerado = false;
                                    Objeto.ProhTrab = false;
                                    Objeto.ConvenioArg = false;
                                    Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                    Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                    Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                    FecVenc = Objeto.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                    Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                    dev = true;
                                    return dev;
                                }
                                else
                                {
                                    Objeto = new InscripcionRce();

                                    // This modification starts at the approval date for every
                                    // quality, including the indefinite 314 and 315 cases that the
                                    // create path starts at the procedure date.
                                    Objeto.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                    Objeto.TipoInicio = "C";
                                    if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                                    {
                                        if (m_CambCalMigPer.IdCalSolicitada == 301)
                                        {
                                            // Quality 301 copies FechaVencimiento even when
                                            // ConvAcueVencIndef or FamResPeru is set, because this
                                            // test comes first; a null FechaVencimiento becomes a
                                            // null expiry.
                                            Objeto.FechaVencRes = m_CambCalMigPer.FechaVencimiento;
                                        }
                                        else
                                        {
                                            if (m_CambCalMigPer.ConvAcueVencIndef)
                                            {
                                                if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                                {
                                                    // Only the expiry is cleared here; the approval-date
                                                    // start assigned above is kept.
                                                    Objeto.FechaVencRes = null;
                                                }
                                                else
                                                {
                                                    if (m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                        || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                        || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                    }
                                                    else if (!m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                    }
                                                    else
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (m_CambCalMigPer.IdCalSolicitada == 314 || m_CambCalMigPer.IdCalSolicitada == 315)
                                                {
                                                    // Without the indefinite flag, 314 and 315 expire
                                                    // two years after approval, and FamResPeru is not
                                                    // consulted for them.
                                                    Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                }
                                                else
                                                {
                                                    if (m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207
                                                        || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307
                                                        || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311))
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(2);
                                                    }
                                                    else if (!m_CambCalMigPer.FamResPeru
                                                        && (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207))
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                    }
                                                    else
                                                    {
                                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Before the cutoff this modification also stores one year
                                        // from approval without reading m_CambCalMigPer.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                    }

                                    Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                    Objeto.Exonerado = false;
                                    Objeto.ProhTrab = false;
                                    Objeto.ConvenioArg = false;
                                    Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                    Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                    Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                    FecVenc = Objeto.FechaVencRes;
                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                    Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                    dev = true;
                                    return dev;
                                }
                                
                            }
                            else
                            {
                                // V modification repeats the V create rule: one year from
                                // approval, regardless of the cutoff, the nationality or either
                                // request object.
                                if (m_motivoTramite == "V")
                                {
                                    if (extranjero.IdPaisNacionalidad != "ARN")
                                    {
                                        Objeto = new InscripcionRce();

                                        // The start comes from FechaAproRD(v_TramPrevio) through
                                        // Convert.ToDateTime, so text that cannot be parsed throws
                                        // here, before InscripcionRceModificar, and the row stays
                                        // as it was.
                                        Objeto.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                        Objeto.TipoInicio = "V";
                                        // A V modification always recomputes one year from the
                                        // approval date, replacing whatever expiry was stored.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                        Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                        Objeto.Exonerado = false;
                                        Objeto.ProhTrab = false;
                                        Objeto.ConvenioArg = false;
                                        Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                        Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                        Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                        FecVenc = Objeto.FechaVencRes;
                                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                        Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                        Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                        dev = true;
                                        return dev;
                                    }
                                    else
                                    {
                                        Objeto = new InscripcionRce();

                                        Objeto.FechaInicio = Convert.ToDateTime(FechaAproRD(v_TramPrevio));
                                        Objeto.TipoInicio = "V";
                                        // One year from approval, as in the other nationality
                                        // branch. An approval on 20 October is stored as expiring
                                        // on 20 October of the next year.
                                        Objeto.FechaVencRes = Convert.ToDateTime(FechaAproRD(v_TramPrevio)).AddYears(1);
                                        Objeto.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                                        Objeto.Exonerado = false;
                                        Objeto.ProhTrab = false;
                                        Objeto.ConvenioArg = false;
                                        Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                                        Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                                        Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                        FecVenc = Objeto.FechaVencRes;
                                        Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                        Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                                        Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                                        dev = true;
                                        return dev;
                                    }

                                }
                                else
                                {
                                    // An unrecognised motive leaves the existing row, the stay and
                                    // the office fields untouched.
                                    dev = false;
                                    return dev;
                                }
                            }
                        }
                    }
                    else if (ObjInscripcionRce == null && extranjero != null && m_motivoTramite == "")
                    {
                        //VALIDA RECARNETIZACION POR ANOTACIONES
                        if (ValidaReCarneTizacion())
                        {
                            // The record is read again inside the check instead of trusting the
                            // earlier read. Registration only happens if it is still null.
                            ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // If the fresh read now finds a record, this branch writes nothing and
                            // the method falls through to return Valor, so it reports false. The
                            // same happens when ValidaReCarneTizacion() returns false.
                            if (ObjInscripcionRce == null && extranjero != null)
                            {
                                // The HUM check from the other branches is not applied here. Only
                                // the explicit quality ids get a null expiry.
                                if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216
                                    || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 217
                                    || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223
                                    || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224
                                    || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 225
                                    || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312
                                    || Beneficiario.IdCalidad == 313) //CASOS NORMATIVOS
                                {
                                    // Re-carding uses type R and takes the previous card from
                                    // UltimoCarnetRecarnetizacion() instead of UltimoCarnet(). An
                                    // empty string from it is stored as null.
                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R", null, UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false, null, null, null, null, null, null, false, false);
                                    // For these qualities the record carries no expiry, so unless
                                    // the service fills one in, the read-back below yields null
                                    // and the stay update receives it. Like every other creation
                                    // path, this one makes no office reset calls.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                    FecVenc = ObjInscripcionRce.FechaVencRes;

                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    dev = true;
                                    return dev;
                                }
                                else
                                {
                                    // Here FecIniRCarnTiz() is passed in the expiry position, not
                                    // the start position. The start is the procedure date.
                                    ObjInscripcionRce = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R", Convert.ToDateTime(FecIniRCarnTiz()), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false, null, null, null, null, null, null, false, false);
                                    // FecIniRCarnTiz() is converted while the constructor
                                    // arguments are evaluated, so text that does not parse throws
                                    // before InscripcionRceRegistrar is reached and nothing is
                                    // saved for this procedure.
                                    Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce);
                                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                                    FecVenc = ObjInscripcionRce.FechaVencRes;

                                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                    dev = true;
                                    return dev;
                                }
                            }
                        }
                    }
                    else if (ObjInscripcionRce != null && extranjero != null && m_motivoTramite == "" && ObjInscripcionRce != null && extranjero != null) 
                    {
                        // This existing-record re-carding branch is chosen only by an empty
                        // m_motivoTramite; ValidaReCarneTizacion() is not consulted at all. As in
                        // the create branch, HUM qualities outside this list are not matched, so
                        // they take FecIniRCarnTiz() as their expiry instead of null.
                        if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 216
                            || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 217
                            || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223
                            || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 224
                            || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 225
                            || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 312
                            || Beneficiario.IdCalidad == 313) //CASOS NORMATIVOS
                        {
                            Objeto = new InscripcionRce();

                            Objeto.FechaInicio = tramiteInmActual.FechaHora;
                            Objeto.TipoInicio = "R";
                            // The null is set explicitly, so a row that carried an expiry from
                            // FecIniRCarnTiz() or from an L, C or V term loses it on this save.
                            Objeto.FechaVencRes = null;
                            // Re-carding takes the previous card from
                            // UltimoCarnetRecarnetizacion(), so saving over a row first stored
                            // under L, C or V replaces whatever card number that row held.
                            Objeto.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                            Objeto.Exonerado = false;
                            Objeto.ProhTrab = false;
                            Objeto.ConvenioArg = false;
                            // IdInscripcion comes from the first read, the only read on this path.
                            // The re-carding modification here does not read the record again
                            // before acting, unlike its additional-term counterpart further down.
                            Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                            Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                            Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            FecVenc = Objeto.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            // The re-carding modification clears the office fields too, while the
                            // re-carding creation above never calls these resets.
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                            dev = true;
                            return dev;
                        }
                        else
                        {
                            Objeto = new InscripcionRce();

                            // The start is reset to the procedure date on each re-carding save,
                            // replacing any movement or approval date the row held.
                            Objeto.FechaInicio = tramiteInmActual.FechaHora;
                            Objeto.TipoInicio = "R";
                            // FecIniRCarnTiz() is written to FechaVencRes, matching the create
                            // branch above. If its text cannot be parsed, the conversion throws.
                            Objeto.FechaVencRes = Convert.ToDateTime(FecIniRCarnTiz());
                            Objeto.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                            Objeto.Exonerado = false;
                            Objeto.ProhTrab = false;
                            Objeto.ConvenioArg = false;
                            Objeto.IdInscripcion = ObjInscripcionRce.IdInscripcion;

                            Globales.ServicioRemoto.InscripcionRceModificar(Objeto);

                            Objeto = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            FecVenc = Objeto.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FecVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto.IdInscripcion, null, null, null);
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto.IdInscripcion, null, null, null);

                            dev = true;
                            return dev;
                        }
                    }
                    // Valor is never set to true, so reaching this point always means false: no
                    // branch applied.
                    return Valor;
                }
                else
                {
                    //validaciones para refugio y asilo plazos adicionales
                    bool ponerCaducidad;
                    // FechaVenc carries each read-back's stored expiry into the stay update, the
                    // role FecVenc plays in the other branch.
                    DateTime? FechaVenc;
                    InscripcionRce Objeto2;
                    InscripcionRce ObjInscripcionRce2;
                    // ObjExtranjero is read fresh from the service by Beneficiario.IdPersona
                    // rather than taken from the extranjero field. It serves only as the guard in
                    // the two re-carding branches; the additional-term branches write even when it
                    // is null.
                    Extranjero ObjExtranjero;
                    // This repeats the outer condition and is always true inside this branch. The
                    // additional-term rules use type T with m_fechaActual as the expiry.
                    if (ValidaRefugiadoAsilado())
                    {
                        ponerCaducidad = false;

                        // This read decides create versus modify for the additional-term rules.
                        // Both re-carding branches below read the record again before acting,
                        // while the other two rely on this single read.
                        ObjInscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                        ObjExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                        
                        // The ValidaReCarneTizacion() result is recomputed in each else-if below,
                        // so the branch chosen assumes it returns the same value on each call.
                        if (ObjInscripcionRce2 == null && !ValidaReCarneTizacion())
                        {
                            // fechaIniTram defaults to the procedure date. Only the VEN
                            // humanitarian case below can replace it with the screen date, and
                            // only that case recomputes m_fechaActual before registering.
                            DateTime fechaIniTram = tramiteInmActual.FechaHora;
                            // Only for nationality VEN with HUM quality, and only when
                            // VerificaExistenciaPersonaHumanitaria is false, is the start taken
                            // from the screen. The expiry is then recomputed as that start plus
                            // the quality's DiasPermDefault. For example, 01/02/2020 plus 365 days
                            // gives 31/01/2021.
                            if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                            {
                                // VerificaExistenciaPersonaHumanitaria() is called only for VEN
                                // with a HUM quality. When it returns true, the screen date is
                                // ignored, and the start and expiry fall back to the procedure
                                // date and the current m_fechaActual.
                                if (!VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona))
                                {
                                    // The date field is locked before it is validated, so it stays
                                    // disabled even when the method returns false below.
                                    ctlFechaInicial.Enabled = false;
                                    // Funciones.IsDateTime gates the conversion on the next line,
                                    // so Convert.ToDateTime only runs on text that check accepted.
                                    if (Funciones.IsDateTime(ctlFechaInicial.Text)) //VALIDA FECHA DE INICIO DE EXPEDICION SI ES CORRECTA LA COLOCA COMO FECHA BASE, PORQUE PUEDE SER QUE ANTERIOR A LA FECHA SE HAYA GUARDADO LA INSCRIPCION Y LA FEcHA SEA DISINTA.
                                    {
                                        // This overwrites the m_fechaActual form field, so the new
                                        // expiry persists on the form after this call. It is also
                                        // read by the constructor below.
                                        fechaIniTram = Convert.ToDateTime(this.ctlFechaInicial.Text);
                                        // CalidadMigratoriaLeer is called again here for the same
                                        // quality. Unlike the AddYears rules elsewhere, this
                                        // counts calendar days, so a 365-day term that spans 29
                                        // February ends one day before the same date of the next
                                        // year.
                                        m_fechaActual = fechaIniTram.AddDays(Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).DiasPermDefault);
                                    }
                                    else
                                    {
                                        // ERROR EN FECHA
                                        dev = false;
                                        // An unparseable start date aborts before anything is
                                        // registered, so no inscription or stay update happens for
                                        // this case.
                                        return dev;
                                    }
                                }
                            }

                            // For every other case, the start is the procedure date and the expiry
                            // is whatever m_fechaActual already holds.
                            ObjInscripcionRce2 = new InscripcionRce(tramiteInmActual.NumeroTramite, false, fechaIniTram, "T", m_fechaActual, UltimoCarnet() == "" ? null : UltimoCarnet(), false, null, null, null, null, null, null, false, false);
                            // Registration happens only once the start and expiry are final. Like
                            // every other creation path, the additional-term create makes no
                            // office reset calls.
                            Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce2);
                            ObjInscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            FechaVenc = ObjInscripcionRce2.FechaVencRes;
                            // The description text here differs from the other calls by the
                            // accented É. Searches that match this text exactly will see two
                            // distinct values.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FechaVenc, "INSCRIPCION CARNÉ EXTRANJERIA");

                            dev = true;
                            return dev;
                        }
                        else if (ObjInscripcionRce2 != null && !ValidaReCarneTizacion())
                        {
                            // This branch runs when the record exists and ValidaReCarneTizacion()
                            // returns false. Whatever type the stored row had becomes T, and its
                            // expiry is replaced by m_fechaActual.
                            Objeto2 = new InscripcionRce();

                            // On modification, the start is always reset to the procedure date,
                            // even for the VEN humanitarian case that used the screen date on
                            // creation.
                            Objeto2.FechaInicio = tramiteInmActual.FechaHora;
                            Objeto2.TipoInicio = "T";
                            // m_fechaActual is used as it stands, because the VEN humanitarian
                            // recomputation above only runs on creation. On a second save the
                            // expiry is whatever the form field holds at call time, possibly the
                            // value the first save left there.
                            Objeto2.FechaVencRes = m_fechaActual;
                            Objeto2.NroCarnetAnterior = UltimoCarnet() == "" ? null : UltimoCarnet();
                            Objeto2.Exonerado = false;
                            Objeto2.ProhTrab = false;
                            Objeto2.ConvenioArg = false;
                            // IdInscripcion here comes from the read at the top of the
                            // additional-term branch.
                            Objeto2.IdInscripcion = ObjInscripcionRce2.IdInscripcion;

                            Globales.ServicioRemoto.InscripcionRceModificar(Objeto2);

                            Objeto2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                            FechaVenc = Objeto2.FechaVencRes;
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FechaVenc, "INSCRIPCION CARNET EXTRANJERIA");

                            Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto2.IdInscripcion, null, null, null);
                            Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto2.IdInscripcion, null, null, null);

                            dev = true;
                            return dev;
                        }
                        else if (ValidaReCarneTizacion() && ObjInscripcionRce2 == null) //POR ANOTACION
                        {
                            // The record is read again although the condition has just found it
                            // null. Registration still happens only if this second read is also
                            // null and the foreigner record exists.
                            ObjInscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            // If the foreigner record is missing, nothing is written and execution
                            // falls to the final return, so the method returns false.
                            if (ObjInscripcionRce2 == null && ObjExtranjero != null)
                            {
                                // Re-carding under the additional-term rules uses type R, with the
                                // procedure date as start and FecIniRCarnTiz() as expiry, so
                                // m_fechaActual plays no part. A FecIniRCarnTiz() result that
                                // cannot be parsed throws before registration.
                                ObjInscripcionRce2 = new InscripcionRce(tramiteInmActual.NumeroTramite, false, tramiteInmActual.FechaHora, "R", Convert.ToDateTime(FecIniRCarnTiz()), UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion(), false, null, null, null, null, null, null, false, false);
                                Globales.ServicioRemoto.InscripcionRceRegistrar(ObjInscripcionRce2);
                                ObjInscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FechaVenc = ObjInscripcionRce2.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FechaVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                dev = true;
                                return dev;
                            }
                        }
                        else if (ValidaReCarneTizacion() && ObjInscripcionRce2 != null) //POR ANOTACION
                        {
                            // The record is read again before modifying. If it has vanished or
                            // ObjExtranjero is null, nothing is written and the method returns
                            // Valor, which is false.
                            ObjInscripcionRce2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                            if (ObjInscripcionRce2 != null && ObjExtranjero != null)
                            {
                                Objeto2 = new InscripcionRce();

                                Objeto2.FechaInicio = tramiteInmActual.FechaHora;
                                // TipoInicio becomes R here, replacing T or any other type the
                                // record held.
                                Objeto2.TipoInicio = "R";
                                // As in the other re-carding branches, FecIniRCarnTiz() fills the
                                // expiry field.
                                Objeto2.FechaVencRes = Convert.ToDateTime(FecIniRCarnTiz());
                                Objeto2.NroCarnetAnterior = UltimoCarnetRecarnetizacion() == "" ? null : UltimoCarnetRecarnetizacion();
                                Objeto2.Exonerado = false;
                                Objeto2.ProhTrab = false;
                                Objeto2.ConvenioArg = false;
                                // Unlike the other modification paths, IdInscripcion here comes
                                // from this fresh read rather than from the first one.
                                Objeto2.IdInscripcion = ObjInscripcionRce2.IdInscripcion;

                                Globales.ServicioRemoto.InscripcionRceModificar(Objeto2);

                                Objeto2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                                FechaVenc = Objeto2.FechaVencRes;
                                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FechaVenc, "INSCRIPCION CARNET EXTRANJERIA");

                                Globales.ServicioRemoto.InscripcionRceActualizarOfiInt(Objeto2.IdInscripcion, null, null, null);
                                Globales.ServicioRemoto.InscripcionRceActualizarOfiMinInt(Objeto2.IdInscripcion, null, null, null);

                                dev = true;
                                return dev;
                            }
                        }

                        else
                        {
                            // This branch returns true without writing anything.
                            dev = true;
                            return dev;
                        }
                    }
                }
                // Reached only when a refugee or asylum re-carding branch found nothing to update;
                // Valor is false.
                return Valor;                 
            }
			catch (Exception ex)
			{
				// The error is reported through SimException and the method returns false. Calls
				// to the service that finished before the exception are not undone, so a
				// registration may exist without the matching stay update.
				Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
				return false;
			}
		}

	}
    // FIN DE LA CLASE
}
