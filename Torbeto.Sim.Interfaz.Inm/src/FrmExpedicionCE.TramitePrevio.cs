/*
 * Loads the beneficiary's prior procedure and related records into this issuance form, and decides
 * whether that prior procedure allows the current issuance to go ahead. Most methods reload
 * tramiteInmActual from Globales.ServicioRemoto, so each works on a fresh server copy of the
 * current procedure. CargarTramitePrevio picks the prior procedure from the motive code and stores
 * it in v_TramPrevio and m_motivoTramite. It also sets the RegFamPer flag and fills the motive
 * panel controls. TramitePrevioAprobado reads those same two fields, so it gives a meaningful
 * answer only after CargarTramitePrevio has run. CargarDocumentoOficios fills the Interpol,
 * ministry office, organization and checkbox controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using iTextSharp.text.pdf;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet;
using Torbeto.Sim.Interfaz.Inm;
using System.Drawing.Imaging;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false when any remote read throws, after passing the exception to
        /// SimException.LanzarError. It returns true otherwise. rep is reassigned only when the
        /// reloaded procedure has an IdRepresentante, so with no representative any earlier value
        /// of rep stays in place.
        /// </summary>
        private bool CargarDatosRepresentante()
        {
            try
            {
                // Replaces the field with a server copy fetched by its own procedure number, so
                // later reads see current server data rather than what the form first loaded.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                if (tramiteInmActual.IdRepresentante != null)
                {
                    rep = Globales.ServicioRemoto.AgregadoLeer(this.tramiteInmActual.IdRepresentante);
                }
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when Beneficiario is null or ValidaRefugiadoAsilado returns true. Any
        /// exception is caught and passed to SimException.LanzarError, so controls and fields
        /// already updated before the failure keep their new values.
        /// </summary>
        private void CargarTramitePrevio()
        {
            try
            {
                if (Beneficiario != null)
                {
                    if (ValidaRefugiadoAsilado())
                        return;

                    // The motive code chooses which type of prior procedure to fetch: "L" asks for
                    // type 55, "C" for 58 and "V" for 59. Any other non-empty code leaves
                    // v_TramPrevio exactly as it was before this call.
                    m_motivoTramite = TramiteMotivo();

                    if (m_motivoTramite == "L")
                    {
                        // TramiteInmLeerUltimo takes the person id and a procedure type number. A
                        // null result makes every later block skip its work, and
                        // TramitePrevioAprobado then returns false.
                        this.v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(this.Beneficiario.IdPersona, 55);
                    }
                    if (m_motivoTramite == "C")
                    {
                        this.v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(this.Beneficiario.IdPersona, 58);
                    }
                    if (m_motivoTramite == "V")
                    {
                        this.v_TramPrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(this.Beneficiario.IdPersona, 59);
                    }

                    // For the empty motive a new TramiteInm is stored, so the flag blocks below
                    // see a non-null object. The method then returns at the CambClaVisaFin label
                    // before touching any control.
                    if (m_motivoTramite == "")
                        this.v_TramPrevio = new TramiteInm();

                    // Sets RegFamPer from the visa of a type-55 prior procedure. If VisaLeer
                    // returns null, RegFamPer keeps whatever value it already had.
                    if (this.v_TramPrevio != null && this.v_TramPrevio.IdTipoTramite == 55)
                    {
                        this.m_VisaPer = Globales.ServicioRemoto.VisaLeer(this.v_TramPrevio.NumeroTramite, false);
                        if (m_VisaPer != null)
                        {
                            // Convert.ToDateTime parses this literal with the current culture. Any
                            // prior procedure dated before the cutoff gets RegFamPer false without
                            // looking at the visa details.
                            if (this.v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                // Visa motive 41 accepts twelve requested-quality ids: 204 to 207
                                // and 304 to 311. A match sets the flag and jumps to VisaFin,
                                // which skips the false assignment below.
                                if (m_VisaPer.IdMotivoVisa == 41)
                                {
                                    if (this.m_VisaPer.IdCalSolicitada == 204 || this.m_VisaPer.IdCalSolicitada == 205 ||
                                    this.m_VisaPer.IdCalSolicitada == 206 || this.m_VisaPer.IdCalSolicitada == 207 ||
                                    this.m_VisaPer.IdCalSolicitada == 304 || this.m_VisaPer.IdCalSolicitada == 305 ||
                                    this.m_VisaPer.IdCalSolicitada == 306 || this.m_VisaPer.IdCalSolicitada == 307 ||
                                    this.m_VisaPer.IdCalSolicitada == 308 || this.m_VisaPer.IdCalSolicitada == 309 ||
                                    this.m_VisaPer.IdCalSolicitada == 310 || this.m_VisaPer.IdCalSolicitada == 311)
                                    { this.RegFamPer = true; goto VisaFin; }
                                }
                                // Motive 34 accepts only 204 to 207. For example, motive 34 with
                                // id 305 matches neither list and falls through to RegFamPer =
                                // false. A motive-41 visa whose id is not in its list fails this
                                // test too and also ends at false.
                                if (m_VisaPer.IdMotivoVisa == 34)
                                {
                                    if (this.m_VisaPer.IdCalSolicitada == 204 || this.m_VisaPer.IdCalSolicitada == 205 ||
                                    this.m_VisaPer.IdCalSolicitada == 206 || this.m_VisaPer.IdCalSolicitada == 207)
                                    { this.RegFamPer = true; goto VisaFin; }
                                }
                                this.RegFamPer = false;
                            }
                            else
                                this.RegFamPer = false;
                        }
                    }
                    // IdTipoTramite holds a single value, so at most one of the three flag blocks
                    // runs. Each goto only skips the false assignment of its own block and lands
                    // on the type test of the next block, which then does not match.
                    VisaFin:
                    if (this.v_TramPrevio != null && this.v_TramPrevio.IdTipoTramite == 58)
                    {
                        // The status-change record is read here with true as the second argument,
                        // while TramitePrevioAprobado reads it with false.
                        this.m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, true);
                        if (m_CambCalMigPer != null)
                        {
                            if (this.v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                // The two FamResPeru tests are complements, so exactly one of them
                                // applies. When true, the same twelve ids as visa motive 41 are
                                // accepted; when false, only 204 to 207. For example, FamResPeru
                                // false with id 310 leads to RegFamPer = false.
                                if (this.m_CambCalMigPer.FamResPeru)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204 || this.m_CambCalMigPer.IdCalSolicitada == 205 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 206 || this.m_CambCalMigPer.IdCalSolicitada == 207 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 304 || this.m_CambCalMigPer.IdCalSolicitada == 305 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 306 || this.m_CambCalMigPer.IdCalSolicitada == 308 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 307 || this.m_CambCalMigPer.IdCalSolicitada == 309 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 310 || this.m_CambCalMigPer.IdCalSolicitada == 311)
                                    {
                                        this.RegFamPer = true;
                                        goto CambCalMigFin;
                                    }
                                }
                                if (!this.m_CambCalMigPer.FamResPeru)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204 || this.m_CambCalMigPer.IdCalSolicitada == 205 ||
                                        this.m_CambCalMigPer.IdCalSolicitada == 206 || this.m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        this.RegFamPer = true;
                                        goto CambCalMigFin;
                                    }
                                }
                                this.RegFamPer = false;
                            }
                            else
                                this.RegFamPer = false;
                        }
                    }
                    // Handles type-59 prior procedures with the same rules as type 58. It reads
                    // the status-change record into m_CambCalMigPer in the same way.
                    CambCalMigFin:
                    if (this.v_TramPrevio != null && this.v_TramPrevio.IdTipoTramite == 59)
                    {
                        this.m_CambCalMigPer = Globales.ServicioRemoto.CambioCalMigLeer(this.v_TramPrevio.NumeroTramite, true);
                        if (m_CambCalMigPer != null)
                        {
                            if (this.v_TramPrevio.FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (this.m_CambCalMigPer.FamResPeru)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204 || this.m_CambCalMigPer.IdCalSolicitada == 205 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 206 || this.m_CambCalMigPer.IdCalSolicitada == 207 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 304 || this.m_CambCalMigPer.IdCalSolicitada == 305 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 306 || this.m_CambCalMigPer.IdCalSolicitada == 307 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 308 || this.m_CambCalMigPer.IdCalSolicitada == 309 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 310 || this.m_CambCalMigPer.IdCalSolicitada == 311)
                                    {
                                        this.RegFamPer = true;
                                        goto CambClaVisaFin;
                                    }
                                }
                                if (!this.m_CambCalMigPer.FamResPeru)
                                {
                                    if (this.m_CambCalMigPer.IdCalSolicitada == 204 || this.m_CambCalMigPer.IdCalSolicitada == 205 ||
                                    this.m_CambCalMigPer.IdCalSolicitada == 206 || this.m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        this.RegFamPer = true;
                                        goto CambClaVisaFin;
                                    }
                                }
                                this.RegFamPer = false;
                            }
                            else
                                this.RegFamPer = false;
                        }
                    }
                    CambClaVisaFin:
                    if (m_motivoTramite == "")
                        return;

                    // Fills the motive panel. The end-date and approval-date controls both show
                    // FechaFin.
                    if (v_TramPrevio != null)
                    {
                        ctlMotivoNroTramite.Text = v_TramPrevio.NumeroTramite;
                        ctlMotivoProceso.Text = v_TramPrevio.DescTipoTramite;
                        ctlMotivoFechaInicio.Text = v_TramPrevio.FechaHora.ToShortDateString();
                        ctlMotivoFechaFin.Text = Convert.ToDateTime(v_TramPrevio.FechaFin).ToShortDateString();
                        ctlMotivoFechaAprobacion.Text = Convert.ToDateTime(v_TramPrevio.FechaFin).ToShortDateString();

                        // Each known state letter maps to a label. Any other letter leaves
                        // ctlMotivoEstado showing its previous text.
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

                        // DiasMulta is called only when a prior procedure exists, and only after
                        // the panel has been filled.
                        this.DiasMulta();
                    }


                    // Scans the official documents of the prior procedure. A document matches when
                    // its id equals "ORE" or either trimmed ParametroMaestro id. The loop has no
                    // break, so when several documents match, the label shows the number of the
                    // last one listed.
                    if (m_motivoTramite == "L" && v_TramPrevio != null)
                    {
                        List<DocumentoOficial> Visa = new List<DocumentoOficial>();
                        Visa = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(v_TramPrevio.NumeroTramite);
                        if (Visa != null)
                        {
                            foreach (DocumentoOficial i in Visa)
                            {
                                if (i.IdDocumento == "ORE")
                                {
                                    lblNumVisa.Text = "VISA :" + i.NumeroDoc;
                                }
                                else if (i.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"].Trim())
                                {
                                    lblNumVisa.Text = "VISA :" + i.NumeroDoc;
                                }
                                else if (i.IdDocumento == Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"].Trim())
                                {
                                    lblNumVisa.Text = "VISA :" + i.NumeroDoc;
                                }
                            }
                        }
                    }
                    else if (m_motivoTramite == "C")
                    {
                        // Takes the first RDI, RIN or RGE document whose NumeroTramite equals the
                        // prior procedure's number, stores its number in rd and stops the loop.
                        // The label prefix is "RD :" for RDI and RIN and "RG :" for RGE. A
                        // document of a matching type but with another procedure number is skipped
                        // and the scan goes on.
                        if (this.v_TramPrevio != null)
                        {
                            List<DocumentoOficial> ComResolutiva = new List<DocumentoOficial>();
                            ComResolutiva = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.v_TramPrevio.NumeroTramite);
                            if (ComResolutiva != null && ComResolutiva.Count > 0)
                            {
                                foreach (DocumentoOficial i in ComResolutiva)
                                {
                                    if (i.IdDocumento == "RDI")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else
                                        if (i.IdDocumento == "RIN")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else
                                            if (i.IdDocumento == "RGE")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RG :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_motivoTramite == "V")
                    {
                        // Applies the same document search as the "C" branch, so rd and lblNumVisa
                        // are set the same way for a prior procedure fetched under "V".
                        if (this.v_TramPrevio != null)
                        {
                            List<DocumentoOficial> ComResolutiva = new List<DocumentoOficial>();
                            ComResolutiva = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.v_TramPrevio.NumeroTramite);
                            if (ComResolutiva != null && ComResolutiva.Count > 0)
                            {
                                foreach (DocumentoOficial i in ComResolutiva)
                                {
                                    if (i.IdDocumento == "RDI")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else
                                        if (i.IdDocumento == "RIN")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RD :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                    else
                                            if (i.IdDocumento == "RGE")
                                    {
                                        if (v_TramPrevio.NumeroTramite == i.NumeroTramite)
                                        {
                                            rd = i.NumeroDoc;
                                            lblNumVisa.Text = "RG :" + i.NumeroDoc;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception q)
            {
                // Exceptions from any remote call or from parsing in the block above end up here.
                // Control updates already made are not rolled back.
                SimException.LanzarError(q);
            }
        }

        /// <summary>
        /// Has no try/catch, so failures in remote calls reach the caller. The registration record
        /// is read before tramiteInmActual is reloaded, and both reads use the same procedure
        /// number.
        /// </summary>
        private void CargarDocumentoOficios()
        {
            InscripcionRce beneficioMigInt = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite, false);
            this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            if (beneficioMigInt != null)
            {
                // When an Interpol document id is recorded, its number and date are shown and
                // GraboInt is set to true.
                if (beneficioMigInt.IdDocInterpol != null)
                {
                    this.ctlInterpol.Text = beneficioMigInt.NumeroInterpol;
                    this.ctlFechaInterpol.Text = Convert.ToDateTime(beneficioMigInt.FechaInterpol).ToString();
                    GraboInt = true;
                }
                // When a ministry office is already recorded, its values are shown and the save
                // button is disabled. Otherwise the humanitarian and refugee person records are
                // consulted instead.
                if (beneficioMigInt.IdDocOficio != null)
                {
                    this.ctlMinInter.Text = beneficioMigInt.NumeroOficio;
                    this.ctlFechaOficMinInter.Text = Convert.ToDateTime(beneficioMigInt.FechaOficio).ToString();
                    GraboMin = true;
                    ctlGrabarMinInter.Enabled = false;
                }
                else
                {
                    PersonaHumanitariaMRE per = Globales.ServicioRemoto.LeerPersonaMRE(this.tramiteInmActual.IdPersona);
                    PersonaRefMRE per2 = Globales.ServicioRemoto.LeerPersonaRefMRE(this.tramiteInmActual.IdPersona);
                    if (per != null)
                    {
                        if (per.sNumeroOficio != null)
                            this.ctlMinInter.Text = per.sNumeroOficio;
                        if (per.dFechaOficio != null)
                            this.ctlFechaOficMinInter.Text = per.dFechaOficio.ToString();
                        GraboMin = true;
                        ctlGrabarMinInter.Enabled = true;
                    }
                    // The refugee record is applied second, so its values overwrite those from the
                    // humanitarian record when both exist. This else also decides the final button
                    // state. For example, a humanitarian record alone first enables the button,
                    // and then this else disables it again. The button ends up enabled only when
                    // the refugee record exists.
                    if (per2 != null)
                    {
                        if (per2.sNumeroOficio != null)
                            this.ctlMinInter.Text = per2.sNumeroOficio;
                        if (per2.dFechaOficio != null)
                            this.ctlFechaOficMinInter.Text = per2.dFechaOficio.ToString();
                        GraboMin = true;
                        ctlGrabarMinInter.Enabled = true;
                    }
                    else
                        ctlGrabarMinInter.Enabled = false;
                }
            }
            else
            {
                // With no registration record, only the humanitarian record is consulted, and the
                // save button's state is left unchanged.
                PersonaHumanitariaMRE per = Globales.ServicioRemoto.LeerPersonaMRE(this.tramiteInmActual.IdPersona);
                if (per != null)
                {
                    if (per.sNumeroOficio != null)
                        this.ctlMinInter.Text = per.sNumeroOficio;
                    if (per.dFechaOficio != null)
                        this.ctlFechaOficMinInter.Text = per.dFechaOficio.ToString();
                    GraboMin = true;
                }
            }

            // The organization comes from the procedure first and from extranjero second.
            // OrganizacionLeer's result is dereferenced directly for its Nombre.
            if (this.tramiteInmActual.IdOrganizacion != null)
            {
                this.ctlCodEntidad.Text = this.tramiteInmActual.IdOrganizacion.ToString();
                this.ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(this.tramiteInmActual.IdOrganizacion)).Nombre;
            }
            else if (this.extranjero != null)
            {
                if (this.extranjero.IdOrganizacion != null)
                {
                    this.ctlCodEntidad.Text = this.extranjero.IdOrganizacion.ToString();
                    this.ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(this.extranjero.IdOrganizacion)).Nombre;
                    // Taking the organization from extranjero also writes it to the server as the
                    // procedure's organization, so this read path has a side effect.
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Convert.ToInt32(this.extranjero.IdOrganizacion), this.tramiteInmActual.NumeroTramite);
                }
            }
            // The registration record is read again after the possible organization association.
            // Each checkbox mirrors one stored flag; chkAutTrabajar takes ProhTrab.
            InscripcionRce informe = Globales.ServicioRemoto.InscripcionRceLeer(this.tramiteInmActual.NumeroTramite,false);
            if (informe != null)
            {
                this.chkConvenioArg.Checked = informe.ConvenioArg;
                this.chkAutTrabajar.Checked = informe.ProhTrab;
                this.chkAcuerdoMSur.Checked = informe.AcuerdoMSur;
                this.chkRegResid.Checked = informe.RegistroResidencia;

            }
        }

        /// <summary>
        /// Returns true at once when either ValidaRefugiadoAsilado or ValidaReCarneTizacion returns
        /// true. Otherwise the prior procedure must have requested a quality whose master Tipo is
        /// "R" or "I", and it must also pass the state check. Each rejection except a missing prior
        /// procedure shows a warning before returning false.
        /// </summary>
        private bool TramitePrevioAprobado()
        {

            if (ValidaRefugiadoAsilado() == false && ValidaReCarneTizacion() == false)
            {
                if (v_TramPrevio != null && m_motivoTramite == "C")
                {
                    // For motive "C", a null status-change record skips the quality check and
                    // leaves the decision to the state test.
                    CambioCalMig camMig = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                    if (camMig != null)
                    {
                        // The requested quality id is looked up in CalidadMigratoriaMaestro. For
                        // example, Tipo "I" passes, while any other value such as "T" shows the
                        // warning and returns false.
                        if (Globales.CalidadMigratoriaMaestro[camMig.IdCalSolicitada].Tipo != "R"
                            && Globales.CalidadMigratoriaMaestro[camMig.IdCalSolicitada].Tipo != "I")
                        {
                            MessageBox.Show("El cambio de calidad migratoria solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (v_TramPrevio != null && m_motivoTramite == "L")
                {
                    // For motive "L" the requested quality is taken from the visa record, with the
                    // same "R" or "I" rule.
                    Visa vi = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);
                    if (vi != null)
                    {
                        if (Globales.CalidadMigratoriaMaestro[vi.IdCalSolicitada].Tipo != "R"
                            && Globales.CalidadMigratoriaMaestro[vi.IdCalSolicitada].Tipo != "I")
                        {
                            MessageBox.Show("La calidad migratoria solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (v_TramPrevio != null && m_motivoTramite == "V")
                {
                    // For motive "V" the requested quality is taken from the status-change record,
                    // with the same "R" or "I" rule.
                    CambioCalMig sib = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);
                    if (sib != null)
                    {
                        if (Globales.CalidadMigratoriaMaestro[sib.IdCalSolicitada].Tipo != "R"
                            && Globales.CalidadMigratoriaMaestro[sib.IdCalSolicitada].Tipo != "I")
                        {
                            MessageBox.Show("La Cambio de Clase de Visa solicitada no fue del tipo Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }

                if (v_TramPrevio != null)
                {
                    // Special case: when the current procedure is type 118, the nationality is
                    // "VEN" and the beneficiary's quality sigla is "HUM", the method returns true
                    // whatever the prior state. Because this sits inside the null check, it still
                    // needs a prior procedure.
                    if (this.tramiteInmActual.IdTipoTramite == 118 &&
                        this.Beneficiario.IdPaisNacionalidad == "VEN" &&
                        Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                        return true;

                    // Otherwise only state "A" passes. Any other state shows the warning and falls
                    // through to return false.
                    if (v_TramPrevio.EstadoActual == "A")
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("El beneficiario no tiene un Trámite Previo Valido para Realizar la Inscripción", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                    }
                }

                // Also reached without any message when v_TramPrevio is null.
                return false;
            }

            // Reached only when one of the two validation calls above returned true.
            return true;

        }
    }
}
