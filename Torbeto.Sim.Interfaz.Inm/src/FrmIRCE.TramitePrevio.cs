/*
 * Loads and checks the applicant's previous immigration procedure for the FrmIRCE form.
 * CargarTramitePrevio turns the motive letter from TramiteMotivo into a procedure type and reads a
 * procedure of that type for the beneficiary with TramiteInmLeerUltimo into v_TramPrevio. From
 * that procedure's visa or change-of-status record it sets RegFamPer, then shows the procedure's
 * number, dates, state and official document on the form. TramitePrevioAprobado reads v_TramPrevio
 * and m_motivoTramite as CargarTramitePrevio leaves them, so it has to run after it.
 * CargarDatosRepresentante and CargarDocumentoOficios reload tramiteInmActual from
 * Globales.ServicioRemoto and fill the representative, Interpol, oficio, organization and checkbox
 * data.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.Collections.Generic;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Summary description for FrmIRCE.
    /// </summary>
    internal partial class FrmIRCE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the reload succeeds and false when any service call throws, after the
        /// error has been passed to SimException.LanzarError.
        /// </summary>
        private bool CargarDatosRepresentante()
        {
            try
            {
                // tramiteInmActual must already hold a procedure, because its NumeroTramite is the
                // key for the reload; the field is then replaced by the object the service
                // returns.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                // When the procedure has no representative, rep is not assigned and keeps whatever
                // value it held before this call.
                if (tramiteInmActual.IdRepresentante != null)
                {
                    rep = Globales.ServicioRemoto.AgregadoLeer(tramiteInmActual.IdRepresentante);
                }
            }
            catch (Exception e)
            {
                // The exception is handed to the shared error handler instead of propagating to
                // the caller, who only sees the false result.
                SimException.LanzarError(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills v_TramPrevio, m_motivoTramite, m_VisaPer, m_CambCalMigPer, RegFamPer, rd and the
        /// motive controls. Nothing is returned; any exception goes to SimException.LanzarError and
        /// the method stops at that point.
        /// </summary>
        private void CargarTramitePrevio()
        {
            try
            {
                // With no beneficiary loaded, none of the fields or controls are touched.
                if (Beneficiario != null)
                {
                    // When ValidaRefugiadoAsilado returns true, the method returns at once, so
                    // v_TramPrevio, RegFamPer and the motive controls keep their earlier values.
                    if (ValidaRefugiadoAsilado())
                        return;

                    // The letter chooses the procedure type to look up: L reads type 55, C reads
                    // type 58 and V reads type 59. An empty letter gives a blank TramiteInm. Any
                    // other letter leaves v_TramPrevio as it was.
                    m_motivoTramite = TramiteMotivo();
                     
                    if (m_motivoTramite == "L")
                        v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, Convert.ToInt32("55"));
                    if (m_motivoTramite == "C")
                        v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, Convert.ToInt32("58"));
                    if (m_motivoTramite == "V")
                        v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, Convert.ToInt32("59"));
                    if (m_motivoTramite == "")
                       v_TramPrevio = new TramiteInm();
                    
                    // A type 55 procedure carries a Visa, and RegFamPer is derived from its motive
                    // and requested calidad.
                    if (v_TramPrevio != null && v_TramPrevio.IdTipoTramite == Convert.ToInt32("55"))
                    {
                        // When the service returns no visa, RegFamPer is not assigned and keeps
                        // its earlier value.
                        m_VisaPer = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                        if(m_VisaPer != null)
                        {
                            // The cutoff string is parsed with Convert.ToDateTime under the
                            // current culture. A procedure dated before the cutoff always gives
                            // RegFamPer false.
                            if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                // Motive 41 accepts the wider set of family and humanitarian
                                // calidades. For example, IdCalSolicitada 305 gives true here,
                                // while the same 305 under motive 34 gives false.
                                if (m_VisaPer.IdMotivoVisa == 41 /*RF*/)
                                {
                                    if (m_VisaPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_VisaPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_VisaPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_VisaPer.IdCalSolicitada == 207 || //FAMILIAR DE RESIDENTE D
                                        m_VisaPer.IdCalSolicitada == 304 || //HUMANITARIO EMBARAZO
                                        m_VisaPer.IdCalSolicitada == 305 || //HUMANITARIO REFUGIADO
                                        m_VisaPer.IdCalSolicitada == 306 || //HUMANITARIO CICATRIZ/REUNIF FAMILIAR
                                        m_VisaPer.IdCalSolicitada == 307 || //HUMANITARIO MENOR EDAD
                                        m_VisaPer.IdCalSolicitada == 308 || //HUMANITARIO RESTABLECIMIENTO
                                        m_VisaPer.IdCalSolicitada == 309 || //HUMANITARIO SOBREVIVIENTE TRATA
                                        m_VisaPer.IdCalSolicitada == 310 || //HUMANITARIO VICTIMA VIOLENCIA FAMILIAR
                                        m_VisaPer.IdCalSolicitada == 311    //HUMANITARIO DE RECIEN NACIDO
                                        )
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                                else if (m_VisaPer.IdMotivoVisa == 34)
                                {
                                    // Motive 34 accepts only the four family-of-resident
                                    // calidades, 204 to 207.
                                    if (m_VisaPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_VisaPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_VisaPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_VisaPer.IdCalSolicitada == 207     //FAMILIAR DE RESIDENTE D
                                        )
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
                                    // Any visa motive other than 41 or 34 gives false, whatever
                                    // calidad was requested.
                                    RegFamPer = false;
                                }
                            }
                            else
                            {
                                RegFamPer = false;
                            }
                           
                        }
                    }
                    // A type 58 procedure is checked through its CambioCalMig record, read with
                    // the flag set to true.
                    if (v_TramPrevio != null && v_TramPrevio.IdTipoTramite == Convert.ToInt32("58"))
                    {
                        m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, Convert.ToBoolean("true"));
                        // When the service returns no record, RegFamPer keeps its earlier value.
                        if (m_CambCalMigPer != null)
                        {
                            if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                // FamResPeru picks the accepted set. When it is true, calidades
                                // 204 to 207 and 304 to 311 count; when it is false, only 204 to
                                // 207 count. For example, 307 gives true in the first case and
                                // false in the second.
                                if(m_CambCalMigPer.FamResPeru == true)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_CambCalMigPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_CambCalMigPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_CambCalMigPer.IdCalSolicitada == 207 || //FAMILIAR DE RESIDENTE D
                                        m_CambCalMigPer.IdCalSolicitada == 304 || //HUMANITARIO EMBARAZO
                                        m_CambCalMigPer.IdCalSolicitada == 305 || //HUMANITARIO REFUGIADO
                                        m_CambCalMigPer.IdCalSolicitada == 306 || //HUMANITARIO CICATRIZ/REUNIF FAMILIAR
                                        m_CambCalMigPer.IdCalSolicitada == 307 || //HUMANITARIO MENOR EDAD
                                        m_CambCalMigPer.IdCalSolicitada == 308 || //HUMANITARIO RESTABLECIMIENTO
                                        m_CambCalMigPer.IdCalSolicitada == 309 || //HUMANITARIO SOBREVIVIENTE TRATA
                                        m_CambCalMigPer.IdCalSolicitada == 310 || //HUMANITARIO VICTIMA VIOLENCIA FAMILIAR
                                        m_CambCalMigPer.IdCalSolicitada == 311    //HUMANITARIO DE RECIEN NACIDO
                                        )
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                                // This is a second, separate test, not an else. If FamResPeru
                                // matches neither true nor false, neither branch assigns
                                // RegFamPer.
                                if (m_CambCalMigPer.FamResPeru == false)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_CambCalMigPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_CambCalMigPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_CambCalMigPer.IdCalSolicitada == 207     //FAMILIAR DE RESIDENTE D
                                        )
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
                                // A change of status dated before the cutoff always gives false.
                                RegFamPer = false;
                            }
                        }
                    }

                    // Type 59 repeats the type 58 rules unchanged: the same record read, the same
                    // cutoff and the same two calidad sets chosen by FamResPeru.
                    if (v_TramPrevio != null && v_TramPrevio.IdTipoTramite == Convert.ToInt32("59"))
                    {
                        m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, Convert.ToBoolean("true"));
                        if (m_CambCalMigPer != null)
                        {
                            if (v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer.FamResPeru == true)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_CambCalMigPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_CambCalMigPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_CambCalMigPer.IdCalSolicitada == 207 || //FAMILIAR DE RESIDENTE D
                                        m_CambCalMigPer.IdCalSolicitada == 304 || //HUMANITARIO EMBARAZO
                                        m_CambCalMigPer.IdCalSolicitada == 305 || //HUMANITARIO REFUGIADO
                                        m_CambCalMigPer.IdCalSolicitada == 306 || //HUMANITARIO CICATRIZ/REUNIF FAMILIAR
                                        m_CambCalMigPer.IdCalSolicitada == 307 || //HUMANITARIO MENOR EDAD
                                        m_CambCalMigPer.IdCalSolicitada == 308 || //HUMANITARIO RESTABLECIMIENTO
                                        m_CambCalMigPer.IdCalSolicitada == 309 || //HUMANITARIO SOBREVIVIENTE TRATA
                                        m_CambCalMigPer.IdCalSolicitada == 310 || //HUMANITARIO VICTIMA VIOLENCIA FAMILIAR
                                        m_CambCalMigPer.IdCalSolicitada == 311    //HUMANITARIO DE RECIEN NACIDO
                                        )
                                    {
                                        RegFamPer = true;
                                    }
                                    else
                                    {
                                        RegFamPer = false;
                                    }
                                }
                                if (m_CambCalMigPer.FamResPeru == false)
                                {
                                    if (m_CambCalMigPer.IdCalSolicitada == 204 || //FAMILIAR DE RESIDENTE A
                                        m_CambCalMigPer.IdCalSolicitada == 205 || //FAMILIAR DE RESIDENTE B
                                        m_CambCalMigPer.IdCalSolicitada == 206 || //FAMILIAR DE RESIDENTE C
                                        m_CambCalMigPer.IdCalSolicitada == 207     //FAMILIAR DE RESIDENTE D
                                        )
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
                                // As with the other types, a record dated before the cutoff gives
                                // false.
                                RegFamPer = false;
                            }
                        }
                    }

                    // An empty motive ends the method here, after the RegFamPer checks, so the
                    // motive controls and the document label are not filled.
                    if (m_motivoTramite == "")
                        return;

                    // The state codes P, D, A, E, B and N map to their display words. Any other
                    // code leaves ctlMotivoEstado showing its previous text.
                    if (v_TramPrevio != null)
                    {
                        ctlMotivoNroTramite.Text = v_TramPrevio.NumeroTramite;
                        ctlMotivoProceso.Text = v_TramPrevio.DescTipoTramite;
                        ctlMotivoFechaInicio.Text = v_TramPrevio.FechaHora.ToShortDateString();
                        // Both the end date and the approval date boxes show FechaFin, each
                        // converted with Convert.ToDateTime and formatted as a short date.
                        ctlMotivoFechaFin.Text = Convert.ToDateTime(v_TramPrevio.FechaFin).ToShortDateString();
                        ctlMotivoFechaAprobacion.Text = Convert.ToDateTime(v_TramPrevio.FechaFin).ToShortDateString();
                        switch (v_TramPrevio.EstadoActual)
                        {
                            case "P":
                                ctlMotivoEstado.Text = "PENDIENTE";
                                break;
                            case "D":
                                ctlMotivoEstado.Text = "DENEGADO";
                                break;
                            case "A":
                                ctlMotivoEstado.Text = "APROBADO";
                                break;
                            case "E":
                                ctlMotivoEstado.Text = "DESISTIDO";
                                break;
                            case "B":
                                ctlMotivoEstado.Text = "ABANDONO";
                                break;
                            case "N":
                                ctlMotivoEstado.Text = "NO PRESENTADA";
                                break;
                        }
                        // DiasMulta runs only after the motive controls have been filled from
                        // v_TramPrevio.
                        DiasMulta();
                    }
                    
                    // For motive L every document is scanned with no break, so when several match,
                    // the last one in the list sets the VISA label. Two of the three accepted ids
                    // come from Globales.ParametroMaestro and are trimmed before comparison.
                    if (m_motivoTramite == "L" && v_TramPrevio != null)
                    {
                        List<DocumentoOficial> v_listaDocOficial = new List<DocumentoOficial>();
                        // The empty list created on the line above is replaced by the service
                        // result, so only a null result skips the loop.
                        v_listaDocOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                        if (v_listaDocOficial != null)
                        {
                            foreach (DocumentoOficial doc in v_listaDocOficial)
                            {
                                if (doc.IdDocumento == "ORE")
                                {
                                    lblNumVisa.Text = "VISA :" + doc.NumeroDoc;
                                }
                                else if (doc.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"].Trim())
                                {
                                    lblNumVisa.Text = "VISA :" + doc.NumeroDoc;
                                }
                                else if (doc.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"].Trim())
                                {
                                    lblNumVisa.Text = "VISA :" + doc.NumeroDoc;
                                }
                            }
                        }
                    }
                    else if (m_motivoTramite == "C")
                    {
                        if (v_TramPrevio != null)
                        {
                            List<DocumentoOficial> v_listaDocumentoOficial = new List<DocumentoOficial>();
                            v_listaDocumentoOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                            if (v_listaDocumentoOficial != null && v_listaDocumentoOficial.Count > 0)
                            {
                                foreach (DocumentoOficial doc in v_listaDocumentoOficial)
                                {
                                    if (doc.IdDocumento == "RDI")
                                    {
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else if (doc.IdDocumento == "RIN")
                                    {
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else if (doc.IdDocumento == "RGE")
                                    {
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            // RGE is labelled RG, while RDI and RIN are both
                                            // labelled RD. All three store their number in rd.
                                            lblNumVisa.Text = "RG :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else if (m_motivoTramite == "V")
                    {
                        if (v_TramPrevio != null)
                        {
                            List<DocumentoOficial> v_listaDocumentoOficial = new List<DocumentoOficial>();
                            v_listaDocumentoOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                            if (v_listaDocumentoOficial != null && v_listaDocumentoOficial.Count > 0)
                            {
                                foreach (DocumentoOficial doc in v_listaDocumentoOficial)
                                {
                                    if (doc.IdDocumento == "RDI")
                                    {
                                        
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else if (doc.IdDocumento == "RIN")
                                    {
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else if (doc.IdDocumento == "RGE")
                                    {
                                        if (v_TramPrevio.NumeroTramite == doc.NumeroTramite)
                                        {
                                            rd = doc.NumeroDoc;
                                            lblNumVisa.Text = "RG :" + doc.NumeroDoc;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                
            }
            catch (Exception e)
            {
                // Errors from any service call above are reported here, and whatever was already
                // assigned stays in place.
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Has no try block, so exceptions from the service calls propagate to the caller. The
        /// inscription is read before tramiteInmActual is reloaded, and both reads use the
        /// procedure number held on entry.
        /// </summary>
        private void CargarDocumentoOficios()
        {
            // A null result means this procedure has no RCE inscription yet, and the oficio data
            // then comes only from the MRE person record.
            InscripcionRce inscripcionPrevio = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            if (inscripcionPrevio != null)
            {
                // Interpol data is shown and GraboInt is set only when the inscription already
                // holds an Interpol document id.
                if (inscripcionPrevio.IdDocInterpol != null)
                {
                    ctlInterpol.Text = inscripcionPrevio.NumeroInterpol;
                    ctlFechaInterpol.Text = Convert.ToDateTime(inscripcionPrevio.FechaInterpol).ToString();
                    GraboInt = true;
                }
                // A stored oficio is shown, GraboMin is set, and the save button is disabled so
                // the oficio cannot be saved again.
                if (inscripcionPrevio.IdDocOficio != null)
                {
                    ctlMinInter.Text = inscripcionPrevio.NumeroOficio;
                    ctlFechaOficMinInter.Text = Convert.ToDateTime(inscripcionPrevio.FechaOficio).ToString();
                    GraboMin = true;
                    this.ctlGrabarMinInter.Enabled = false;
                }
                else
                {
                    // Without a stored oficio, the MRE record for the person fills whichever of
                    // number and date are present. GraboMin is still set, and the save button is
                    // enabled only when that record exists.
                    PersonaHumanitariaMRE oBeneficiarioMRE = Globales.ServicioRemoto.LeerPersonaMRE(tramiteInmActual.IdPersona);
                    if (oBeneficiarioMRE != null)
                    {
                        if (oBeneficiarioMRE.sNumeroOficio != null)
                        {
                            ctlMinInter.Text = oBeneficiarioMRE.sNumeroOficio;
                        }
                        if (oBeneficiarioMRE.dFechaOficio != null)
                        {
                            ctlFechaOficMinInter.Text = Convert.ToString(oBeneficiarioMRE.dFechaOficio);
                        }
                        GraboMin = true;
                        this.ctlGrabarMinInter.Enabled = true;
                    }
                    else
                    {
                        this.ctlGrabarMinInter.Enabled = false;
                    }
                }
            }
            else
            {
                // With no inscription at all, the same MRE fallback runs, but ctlGrabarMinInter
                // keeps its current Enabled state.
                PersonaHumanitariaMRE oBeneficiarioMRE = Globales.ServicioRemoto.LeerPersonaMRE(tramiteInmActual.IdPersona);
                if (oBeneficiarioMRE != null)
                {
                    if (oBeneficiarioMRE.sNumeroOficio != null)
                    {
                        ctlMinInter.Text = oBeneficiarioMRE.sNumeroOficio;
                    }
                    if (oBeneficiarioMRE.dFechaOficio != null)
                    {
                        ctlFechaOficMinInter.Text = Convert.ToString(oBeneficiarioMRE.dFechaOficio);
                    }
                    GraboMin = true;
                }
            }

            // The organization name comes from OrganizacionLeer on the organization id, and
            // .Nombre is read directly from the result.
            if (tramiteInmActual.IdOrganizacion != null)
            {
                ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
            }
            else
            {
                //cargar datos xtranjero
                if (extranjero != null)
                {
                    // When the procedure has no organization, the foreign national's organization
                    // is shown and also linked to the procedure on the server. This is a write,
                    // not only a display.
                    if (extranjero.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = extranjero.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(extranjero.IdOrganizacion)).Nombre;
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Convert.ToInt32(extranjero.IdOrganizacion), tramiteInmActual.NumeroTramite);
                    }
                }
            }
            // The inscription is read a second time to set the four checkboxes. chkAutTrabajar
            // mirrors the ProhTrab field. With no inscription the checkboxes keep their state.
            InscripcionRce inscripcionRCE = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (inscripcionRCE != null)
            {
                chkConvenioArg.Checked = inscripcionRCE.ConvenioArg;
                chkAutTrabajar.Checked = inscripcionRCE.ProhTrab;
                chkAcuerdoMSur.Checked = inscripcionRCE.AcuerdoMSur;
                chkRegResid.Checked = inscripcionRCE.RegistroResidencia;
            }

        }

        /// <summary>
        /// existe un tramite previo
        /// </summary>
        private bool TramitePrevioAprobado()
        {
            // Beneficiaries who pass ValidaRefugiadoAsilado or ValidaReCarneTizacion count as
            // having a valid previous procedure without any further check.
            if (ValidaRefugiadoAsilado())
                return true;
            if (ValidaReCarneTizacion())
                return true;

            // When no previous procedure was loaded, the result is false and no message is shown.
            if (v_TramPrevio != null)
            {
                if (m_motivoTramite == "C")
                {
                    CambioCalMig v_Cambio = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                    if (v_Cambio != null)
                        if ((Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "R") &&
                            (Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "I"))
                        {
                            System.Windows.Forms.MessageBox.Show("El cambio de calidad migratoria solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return false;
                        }
                }
                if (m_motivoTramite == "L")
                {
                    Visa v_Cambio = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                    if (v_Cambio != null)
                        if ((Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "R") &&
                            (Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "I"))
                        {
                            System.Windows.Forms.MessageBox.Show("La calidad migratoria solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return false;
                        }
                }
                if (m_motivoTramite == "V")
                {
                    CambioCalMig v_Cambio = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                    if (v_Cambio != null)
                        if ((Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "R") &&
                            (Globales.CalidadMigratoriaMaestro[v_Cambio.IdCalSolicitada].Tipo != "I"))
                        {
                            System.Windows.Forms.MessageBox.Show("La Cambio de Clase de Visa solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return false;
                        }
                }

                // This type test runs before the state test. A current INS_RCE procedure for a
                // beneficiary with nationality VEN and calidad sigla HUM is accepted even when the
                // previous procedure is not approved. Beneficiary must be non-null here, because
                // its fields are read directly.
                if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                {
                    return true;
                }
                // Otherwise only state A passes. Any other state, pending included, shows the
                // warning and returns false.
                if (v_TramPrevio.EstadoActual == "A")
                {
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("El beneficiario no tiene un Trámite Previo Valido para Realizar la Inscripción", "Mensaje", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }
            }
            // Reached only when v_TramPrevio is null and neither validation shortcut applied.
            return false;
        }
    }
}
