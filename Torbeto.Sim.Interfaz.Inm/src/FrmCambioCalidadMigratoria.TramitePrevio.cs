/*
 * Works out which earlier immigration procedure of the loaded person the change-of-status form
 * should build on, and derives dates and flags from it through calls to Globales.ServicioRemoto.
 * CargarTramitePrevio drives the flow. TramiteMotivo picks the newest of three procedure types as
 * a one-letter motive, the latest procedure of that type goes into v_TramPrevio, and the visa or
 * status-change record behind it decides RegFamPer. The other helpers read this shared form state
 * afterwards. FechaAproRD falls back to v_TramPrevio, and ValidaReCarneTizacion and FecIniRCarnTiz
 * act only when m_motivoTramite is empty or null. FechaMovMigra takes an entry date from the
 * person's movement record and warns the user when that record is an exit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Comun;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web;
using DocumentFormat.OpenXml.Bibliography;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {
        /// <summary>
        /// Returns the send date of the first official document of tramiteCC, in the order the
        /// service lists them, whose ID is RDI, RIN or RGE. The checks stop at the first match of
        /// any of the three, so a list with RGE before RDI yields the RGE date. A matching document
        /// with a null FechaEnvio still returns null immediately rather than trying later
        /// documents.
        /// </summary>
        private DateTime? FechaAproRD(TramiteInm tramiteCC)
        {
            DateTime? fecha = null;
            List<DocumentoOficial> v_ListaDocOficCC = new List<DocumentoOficial>();
            v_ListaDocOficCC = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);
            foreach (DocumentoOficial doc in v_ListaDocOficCC)
            {
                if (doc.IdDocumento == "RDI")
                {
                    return fecha = doc.FechaEnvio;
                }
                if (doc.IdDocumento == "RIN")
                {
                    return fecha = doc.FechaEnvio;
                }
                if (doc.IdDocumento == "RGE")
                {
                    return fecha = doc.FechaEnvio;
                }
            }
            // Reached only when no RDI, RIN or RGE document matched, so fecha is still null here.
            // The fallback reads the field v_TramPrevio, not tramiteCC, so it depends on
            // CargarTramitePrevio having set v_TramPrevio and gives its FechaFin whatever
            // procedure tramiteCC is.
            if (fecha == null)
            {
                fecha = v_TramPrevio.FechaFin;
                return fecha;
            }
            return fecha;
        }
        /// <summary>
        /// Fills m_motivoTramite, v_TramPrevio and RegFamPer for m_persona, plus m_VisaPer or
        /// m_CambCalMigPer depending on the type of the earlier procedure. With no person loaded
        /// nothing changes.
        /// </summary>
        private void CargarTramitePrevio()
        {
            try
            {
                if (m_persona != null)
                {

                    // The refugee/asylum check runs before any procedure lookup; when it returns
                    // true the method exits and every field below keeps its earlier value.
                    if (ValidaRefugiadoAsilado())
                        return;

                    // TramiteMotivo returns "L", "C", "V" or "", and only returns a letter when
                    // that type's latest procedure was found; the ifs below re-read that latest
                    // procedure of the matching type into v_TramPrevio.
                    m_motivoTramite = TramiteMotivo();

                    if (m_motivoTramite == "L")
                    {
                        TramiteInm p_TramitePrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA); // Prorroga de estancia expedida (URE 55)
                        v_TramPrevio = p_TramitePrevio;
                    }
                    if (m_motivoTramite == "C")
                    {
                        TramiteInm p_TramitePrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG); // Cambio de Calidad Migratoria (URE 58)
                        v_TramPrevio = p_TramitePrevio;
                    }
                    if (m_motivoTramite == "V")
                    {
                        TramiteInm p_TramitePrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA); // Recalif/reclasif Cal Migratoria (URE 59)
                        v_TramPrevio = p_TramitePrevio;
                    }
                    // An empty motive means no earlier procedure was chosen. The blank TramiteInm
                    // lets the type checks below run without a null reference, and the method
                    // returns before any document lookup.
                    if (m_motivoTramite == "")
                        v_TramPrevio = new TramiteInm();

                    // For an earlier visa procedure, RegFamPer depends on the visa's motive and
                    // requested status, and only for procedures registered on or after the cutoff
                    // date in the code; older ones give false. If VisaLeer returns null, RegFamPer
                    // keeps its previous value.
                    if (v_TramPrevio.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA)
                    {
                        m_VisaPer = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                        if (m_VisaPer != null)
                        {
                            if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                            {
                                // Motive 41 accepts statuses 204–207 and 304–311, motive 34
                                // accepts only 204–207, and any other motive gives false. Example:
                                // status 305 gives true under motive 41 but false under motive 34.
                                if (m_VisaPer.IdMotivoVisa == 41) // Familiares de peruano 
                                {
                                    if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207 || m_VisaPer.IdCalSolicitada == 304 || m_VisaPer.IdCalSolicitada == 305 || m_VisaPer.IdCalSolicitada == 306 || m_VisaPer.IdCalSolicitada == 307 || m_VisaPer.IdCalSolicitada == 308 || m_VisaPer.IdCalSolicitada == 309 || m_VisaPer.IdCalSolicitada == 310 || m_VisaPer.IdCalSolicitada == 311)
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                                else
                                {
                                    if (m_VisaPer.IdMotivoVisa == 34)
                                    {
                                        if (m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                        {
                                            RegFamPer = true;
                                        }
                                        else
                                        {
                                            RegFamPer = false;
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
                                RegFamPer = false;
                            }

                        }
                    }
                    // For an earlier status-change procedure the rule uses the record's FamResPeru
                    // flag instead of a visa motive; a null record leaves RegFamPer unchanged.
                    if (v_TramPrevio.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                    {
                        m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, true);
                        if (m_CambCalMigPer != null)
                        {
                            // When FamResPeru is set, the accepted statuses are 204–207 and
                            // 304–311; when it is not set, only 204–207 are accepted.
                            if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                            {
                                if (m_CambCalMigPer.FamResPeru == true)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }

                                }
                                else
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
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
                    // Applies the same date cutoff and status sets as the CAM_CALMIG block to the
                    // record read for a reclassification procedure, and also stores that record in
                    // m_CambCalMigPer.
                    if (v_TramPrevio.IdTipoTramite == (int)TipoTramiteIMN.CAMCLAVISA)
                    {
                        m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, true);
                        if (m_CambCalMigPer != null)
                        {
                            if (v_TramPrevio.FechaHora >= new DateTime(2017, 3, 28))
                            {
                                if (m_CambCalMigPer.FamResPeru == true)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207 || m_CambCalMigPer.IdCalSolicitada == 304 || m_CambCalMigPer.IdCalSolicitada == 305 || m_CambCalMigPer.IdCalSolicitada == 306 || m_CambCalMigPer.IdCalSolicitada == 307 || m_CambCalMigPer.IdCalSolicitada == 308 || m_CambCalMigPer.IdCalSolicitada == 309 || m_CambCalMigPer.IdCalSolicitada == 310 || m_CambCalMigPer.IdCalSolicitada == 311)
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }

                                }
                                else
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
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

                    if (m_motivoTramite == "")
                        return;

                    // The official documents of the chosen earlier procedure are read here. The
                    // two parameter IDs from Globales.ParametroMaestro are trimmed before
                    // comparing, so padding in the stored value does not prevent a match.
                    if (m_motivoTramite == "L")
                    {
                        List<DocumentoOficial> v_ListaDocOfPrevio = new List<DocumentoOficial>();
                        v_ListaDocOfPrevio = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                        if (v_ListaDocOfPrevio != null)
                        {
                            foreach (DocumentoOficial doc in v_ListaDocOfPrevio)
                            {
                                if (doc.IdDocumento == "ORE" )
                                {
                                }
                                else if (doc.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"].Trim())
                                {
                                }
                                else if (doc.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"].Trim())
                                {
                                }
                            }
                        }
                    }
                    else if (m_motivoTramite == "C")
                    {


                        // For "C" and "V" the loop stops at the first RDI, RIN or RGE document
                        // whose NumeroTramite equals that of v_TramPrevio; the null and count
                        // checks guard the service result.
                        if (v_TramPrevio != null) //v_ Cambio calidad migratoria
                        {
                            List<DocumentoOficial> v_ListaDocumentoOficialCC = new List<DocumentoOficial>();
                            v_ListaDocumentoOficialCC = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                            if (v_ListaDocumentoOficialCC != null)
                            {
                                if (v_ListaDocumentoOficialCC.Count > 0)
                                {
                                    foreach (DocumentoOficial doc in v_ListaDocumentoOficialCC)
                                    {
                                        if (doc.IdDocumento == "RDI")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                 
                                                break;
                                            }
                                        }
                                        else if (doc.IdDocumento == "RIN")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                
                                                break;
                                            }
                                        }
                                        else if (doc.IdDocumento == "RGE")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_motivoTramite == "V") //Recalif/reclasif Cal Migratoria 
                    {
                        if (v_TramPrevio != null)
                        {
                            List<DocumentoOficial> v_ListaDocumentoOficialCC = new List<DocumentoOficial>();
                            v_ListaDocumentoOficialCC = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                            if (v_ListaDocumentoOficialCC != null)
                            {
                                if (v_ListaDocumentoOficialCC.Count > 0)
                                {
                                    foreach (DocumentoOficial doc in v_ListaDocumentoOficialCC)
                                    {
                                        if (doc.IdDocumento == "RDI")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                
                                                break;
                                            }
                                        }
                                        else if (doc.IdDocumento == "RIN")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                
                                                break;
                                            }
                                        }
                                        else if (doc.IdDocumento == "RGE")
                                        {
                                            if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                            {
                                                
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the remote calls or the checks above is passed to
                // SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Returns true only when the person has no previous 55/58/59 procedure and one of their
        /// cards belongs to tramiteInmActual with a number shorter than 9 characters after
        /// trimming.
        /// </summary>
        private bool ValidaReCarneTizacion()
        {
            bool ProrRecaCarnTiz = false;
            try
            {
                if (m_persona != null)
                {
                    // A null motive is treated the same as an empty one. Cards are only examined
                    // when no earlier procedure was chosen as the motive.
                    if (m_motivoTramite == "" || m_motivoTramite == null)
                    {
                        List<CarnetExtranjeria> v_carnet = new List<CarnetExtranjeria>();
                        // If the service returns null, the Count access throws and the catch below
                        // reports the error and answers false.
                        v_carnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_persona.IdPersona);
                        if (v_carnet.Count > 0)
                        {
                            foreach (CarnetExtranjeria c in v_carnet)
                            {
                                // Only cards issued under tramiteInmActual count. ContarCaracteres
                                // trims first, so " 12345678 " counts 8 and qualifies, while
                                // "123456789" counts 9 and does not. The first qualifying card
                                // returns true immediately.
                                if (c.NumeroTramite == tramiteInmActual.NumeroTramite)
                                {
                                    if (ContarCaracteres(c.NumeroCarnet) < 9)
                                    {
                                        ProrRecaCarnTiz = true;
                                        return ProrRecaCarnTiz;
                                    }

                                }

                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // If LanzarError returns, the method answers false, so a failed lookup looks the
                // same to the caller as a person without a qualifying card.
                SimException.LanzarError(ex);
                return ProrRecaCarnTiz = false;
            }
            return ProrRecaCarnTiz;
        }
        /// <summary>
        /// Returns the expiry date of the first PRO_RES procedure in state "A", in the order
        /// TramiteInmListarPorPerson lists them, whose extension has not expired by m_fechaActual.
        /// Returns null when no person is loaded, when the motive is set, or when no procedure
        /// qualifies. Unlike ValidaReCarneTizacion there is no try/catch here, so service errors
        /// reach the caller.
        /// </summary>
        private DateTime? FecIniRCarnTiz()
        {
            DateTime? fechainiRCarnTiz = null;
            if (m_persona != null)
            {
                if (m_motivoTramite == "" || m_motivoTramite == null)
                {
                    List<TramiteInm> v_TramitesInmigraciones = new List<TramiteInm>();
                    v_TramitesInmigraciones = Globales.ServicioRemoto.TramiteInmListarPorPerson(m_persona.IdPersona);
                    Prorroga _ProrrogaCalInm = new Prorroga();
                    foreach (TramiteInm tramiteCalInm in v_TramitesInmigraciones)
                    {
                        if (tramiteCalInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                        {
                            if (tramiteCalInm.EstadoActual == "A")
                            {
                                // Each ProrrogaLeer result replaces the initial empty Prorroga; a
                                // null result skips that procedure.
                                _ProrrogaCalInm = Globales.ServicioRemoto.ProrrogaLeer(tramiteCalInm.NumeroTramite, false);
                                if (_ProrrogaCalInm != null)
                                {
                                    // The comparison includes equality, so an extension whose
                                    // FechaVencimiento equals m_fechaActual still counts as
                                    // current.
                                    if (m_fechaActual <= _ProrrogaCalInm.FechaVencimiento)
                                    {
                                        fechainiRCarnTiz = _ProrrogaCalInm.FechaVencimiento;
                                        return fechainiRCarnTiz;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return fechainiRCarnTiz;
        }
        /// <summary>
        /// Compares the FechaHora of the person's latest SOL_VISA ("L"), CAM_CALMIG ("C") and
        /// CAMCLAVISA ("V") procedures and returns the letter of the newest, or "" when none
        /// exists. m_persona is dereferenced without a check, so callers must have it set, as
        /// CargarTramitePrevio does.
        /// </summary>
        private string TramiteMotivo()
        {
            string motivo = "";
            TramiteInm tramiteProrroga = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
            TramiteInm tramiteCambioCalidad = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
            TramiteInm tramiteVariacionCalidad = Globales.ServicioRemoto.TramiteInmLeerUltimo(m_persona.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);
            // With all three present, tramiteProrroga and tramiteCambioCalidad are compared first,
            // and the winner is then compared with tramiteVariacionCalidad. Example: prorroga at
            // T+2, cambio at T+1 and variacion at T+3 gives "L", then "V". If the first pair is
            // tied, motivo stays "", no later block matches, and "" is returned. A tie in the
            // second comparison keeps the first winner through the final return.
            if (tramiteCambioCalidad != null && tramiteProrroga != null && tramiteVariacionCalidad != null)
            {
                if (tramiteProrroga.FechaHora > tramiteCambioCalidad.FechaHora)
                {
                    motivo = "L";
                }
                else if (tramiteProrroga.FechaHora < tramiteCambioCalidad.FechaHora)
                {
                    motivo = "C";
                }
                if (motivo == "L")
                {
                    if (tramiteProrroga.FechaHora > tramiteVariacionCalidad.FechaHora)
                    {
                        motivo = "L";
                        return motivo;
                    }
                    else if (tramiteProrroga.FechaHora < tramiteVariacionCalidad.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
                else if (motivo == "C")
                {
                    if (tramiteCambioCalidad.FechaHora > tramiteVariacionCalidad.FechaHora)
                    {
                        motivo = "C";
                        return motivo;
                    }
                    else if (tramiteCambioCalidad.FechaHora < tramiteVariacionCalidad.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
            }

            // With exactly two present the newer one wins. Equal timestamps set nothing, so the
            // method ends with "".
            if (tramiteCambioCalidad != null && tramiteProrroga != null && tramiteVariacionCalidad == null)
            {
                if (tramiteProrroga.FechaHora > tramiteCambioCalidad.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
                else if (tramiteProrroga.FechaHora < tramiteCambioCalidad.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }
            if (tramiteCambioCalidad != null && tramiteProrroga == null && tramiteVariacionCalidad != null)
            {
                if (tramiteVariacionCalidad.FechaHora > tramiteCambioCalidad.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                else if (tramiteVariacionCalidad.FechaHora < tramiteCambioCalidad.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }
            if (tramiteCambioCalidad == null && tramiteProrroga != null && tramiteVariacionCalidad != null)
            {
                if (tramiteVariacionCalidad.FechaHora > tramiteProrroga.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                else if (tramiteVariacionCalidad.FechaHora < tramiteProrroga.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
            }
            // With only one present, its letter is returned without comparing times.
            if (tramiteCambioCalidad == null && tramiteProrroga != null && tramiteVariacionCalidad == null)
            {
                motivo = "L";
                return motivo;
            }
            if (tramiteCambioCalidad != null && tramiteProrroga == null && tramiteVariacionCalidad == null)
            {
                motivo = "C";
                return motivo;
            }
            if (tramiteCambioCalidad == null && tramiteProrroga == null && tramiteVariacionCalidad != null)
            {
                motivo = "V";
                return motivo;
            }
            if (tramiteCambioCalidad == null && tramiteProrroga == null && tramiteVariacionCalidad == null)
            {
                motivo = "";
                return motivo;
            }
            return motivo;
        }
        /// <summary>
        /// Counts the characters of the trimmed string, which equals cadena.Trim().Length, so
        /// leading and trailing whitespace is ignored. A null argument throws
        /// NullReferenceException at Trim.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int v_contar = 0;
            string p_numero = cadena.Trim();
            for (int i = 0; i < p_numero.Length; i++)
            {
                v_contar = v_contar + 1;
            }
            return v_contar;
        }
        /// <summary>
        /// Returns FechaControl when the movement returned by MovMigraListarPorPersonaTop with a
        /// count of 1 has type "E". A type "S" movement shows a warning box and returns null. An
        /// empty or null list, or any other type, also returns null without a message. Callers
        /// therefore get null for both "no usable entry" and "exit", and only the exit case is
        /// signalled to the user. m_persona is used without a null check.
        /// </summary>
        private DateTime? FechaMovMigra()
        {
            DateTime? fechaovmigr = null;
            
            List<MovMigra> v_ListaMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona,1);
        
            if (v_ListaMovMigra != null)
            {
                if(v_ListaMovMigra.Count!=0){
                    if (v_ListaMovMigra[0].Tipo == "E")
                    {
                        fechaovmigr = v_ListaMovMigra[0].FechaControl;
                        return fechaovmigr;
                    }
                    
                    else if (v_ListaMovMigra[0].Tipo == "S")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return fechaovmigr;
                    }
                }
                else
                    return fechaovmigr;
            }
            else
                return fechaovmigr;

            return fechaovmigr;
        }        
    }
}
