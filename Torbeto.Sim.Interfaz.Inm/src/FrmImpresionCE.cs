/*
 * Fills a card preview form for one immigration procedure. It reads the procedure, its person,
 * that person's latest card, the foreigner record, the Ubigeo entry, relatives and biometric
 * images from Globales.ServicioRemoto, and writes them into labels, text boxes and picture boxes.
 * CargarCE works in stages over shared fields: m_tramiteDuplicado keeps the requested procedure,
 * while m_tramite is switched through RetornaTramiteCarnet for DUP_CE and data-modification
 * requests and restored between stages. Card expiry comes either from m_CarnetExtrUlt or from
 * m_fechaActual plus a number of years, and the issuing office comes from the first two characters
 * of the procedure number. Missing-data checks show a MessageBox and return early, some after
 * clearing the form through LimpiarClick. For DUP_CE and data-modification requests other than
 * RENOV_CE, the load also writes a card expiry back to the service before it generates the OCR
 * data and loads the photo, signature and fingerprint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : Form
    {
        /// <summary>
        /// Fills the card preview for the procedure nroTram: personal data, immigration status,
        /// issuing office, dates, address, the parent or guardian of a minor, and the photo,
        /// signature and fingerprint. m_tramiteDuplicado keeps the procedure that was requested.
        /// m_tramite is switched several times to the procedure returned by RetornaTramiteCarnet
        /// and then restored, so each read below depends on which of the two m_tramite holds at
        /// that moment. When bReload is false, m_persona and m_CarnetExtrUlt must already be loaded
        /// by the caller.
        /// </summary>
        private void CargarCE(string nroTram, FichaInscripcion ficha, bool bReload)
        {
            // A reload fetches the procedure, the person and the person's last card from the
            // remote service before anything is read from them.
            if (bReload)
            {
                // The true argument is passed to every TramiteInmLeer call in this method, and the
                // image loop further down reads m_tramite.Imagenes from the result.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                // m_persona is read for the owner of nroTram's procedure. It is not read again
                // when ctlNroTramite later names a different procedure, so in that case the person
                // printed still belongs to nroTram. When bReload is false, this block does not
                // touch m_persona or m_CarnetExtrUlt.
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
                // The last card is looked up by person, not by procedure. Its FechaVencRes feeds
                // the residence-expiry checks, and its FechaCaducidad gives the card-expiry text
                // for DUP_CE, data-modification and CAM_CALMIG procedures. The 314 and 315 cases
                // further down test it for null before reading it.
                m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);
                IList<ImagenExtranjero> imagenes = m_tramite.Imagenes;
            }

            // A non-blank number typed in ctlNroTramite replaces the procedure loaded above. The
            // screen therefore shows what the box names, even when nroTram is different.
            if (((Control)ctlNroTramite).Text.Trim() != "")
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(((Control)ctlNroTramite).Text.Trim(), true);
            // From here on m_tramiteDuplicado holds the requested procedure. Every later
            // "m_tramite = m_tramiteDuplicado" restores this reference after a temporary switch.
            m_tramiteDuplicado = m_tramite;
            ((Control)lblTipoTramite).Text = "";
            ((Control)lblTipoTramite1).Text = "";
            ((Control)lblTipoTramite2).Text = "";
            ((Control)lblTipoTramite2).Visible = false;
            ((Control)lblTipoTramite).Visible = false;
            ((Control)lblTipoTramite1).Visible = false;
            // Type 64 and data-modification procedures print the three "duplicate / invalidates
            // the previous card" labels. Their card data come from the procedure that
            // RetornaTramiteCarnet returns, not from the requested one.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                // RetornaTramiteCarnet receives the requested procedure. Its result is what the
                // foreigner lookup further down reads, while m_tramiteDuplicado keeps the request
                // for the status, date and number lines.
                m_tramite = RetornaTramiteCarnet(m_tramite);
                ((Control)lblTipoTramite2).Text = "DUPLICADO";
                ((Control)lblTipoTramite).Text = "INVALIDA  EL  ANTERIOR";
                ((Control)lblTipoTramite1).Text = "ESTE CARNÉ";
                ((Control)lblTipoTramite).Visible = true;
                ((Control)lblTipoTramite1).Visible = true;
                ((Control)lblTipoTramite2).Visible = true;
            }

            // Types 111 and 117 keep the other two labels but blank the "DUPLICADO" line. This
            // test reads m_tramite, which may already be the switched procedure.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                ((Control)lblTipoTramite2).Text = "";
            // The status, date and number shown are always those of the requested procedure, never
            // of the procedure switched in above.
            lblEstadoTram.Text = m_tramiteDuplicado.DescTipoTramite;
            // FechaHora is printed with the current culture's short date pattern, so this label's
            // layout follows the machine's regional settings.
            lblFechaTram.Text = m_tramiteDuplicado.FechaHora.ToShortDateString();
            ((Control)ctlNroTramite).Text = m_tramiteDuplicado.NumeroTramite;
            if (((Control)ctlNroTramite).Text == "")
                ((Control)ctlNroTramite).Text = m_tramiteDuplicado.NumeroTramite;
            // Both branches fill exactly the same fields from m_persona, so the ficha argument
            // does not change the output here.
            if (ficha == null)
            {
                // The two surnames are joined with one space before the length check, so a blank
                // maternal surname still leaves a trailing space that counts toward the 38
                // characters. For example, "ROJAS" with an empty maternal surname becomes "ROJAS
                // ", which is 6 characters long.
                lblApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                // Surnames and given names are cut to 38 characters. For example, a 45-character
                // surname pair prints as its first 38 characters.
                if (lblApellidos.Text.Length > 38)
                    lblApellidos.Text = lblApellidos.Text.Substring(0, 38);
                // Nombre is taken whole, so middle names are kept until the 38-character cut
                // applies.
                lblNombres.Text = m_persona.Nombre;
                if (lblNombres.Text.Length > 38)
                    lblNombres.Text = lblNombres.Text.Substring(0, 38);
                // The birth date uses the culture's short date pattern, like the procedure date
                // above.
                lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
                // Any Sexo value other than "M", including null or empty, prints as "F".
                if (m_persona.Sexo == "M")
                    lblSexo.Text = "M";
                else
                    lblSexo.Text = "F";
                // The master entry is chosen by the person's IdEstadoCivil, and the label shows
                // that entry's IdEstadoCivil property, not a description field.
                lblEstadoC.Text = Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
                // For refugees and asylum holders, as ValidaRefugiadoAsilado decides, the status
                // prints as the sigla followed by "RESIDENTE" instead of the master description.
                if (!ValidaRefugiadoAsilado())
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                else if (ValidaRefugiadoAsilado())
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  RESIDENTE";
                // The nationality text is looked up in PaisMaestro by IdPaisNacionalidad. The same
                // country code is compared with "VEN" in the guardian logic further down.
                lblNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
            }
            else
            {
                // This branch repeats the ficha == null branch step for step. A change to one of
                // them has to be copied to the other to keep both outputs equal.
                lblApellidos.Text = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                if (lblApellidos.Text.Length > 38)
                    lblApellidos.Text = lblApellidos.Text.Substring(0, 38);
                lblNombres.Text = m_persona.Nombre;
                if (lblNombres.Text.Length > 38)
                    lblNombres.Text = lblNombres.Text.Substring(0, 38);
                lblFechaN.Text = m_persona.FechaNacimiento.ToShortDateString();
                if (m_persona.Sexo == "M")
                    lblSexo.Text = "M";
                else
                    lblSexo.Text = "F";
                lblEstadoC.Text = Globales.EstadoCivilMaestro[m_persona.IdEstadoCivil].IdEstadoCivil;
                // When ValidaRefugiadoAsilado returns true, it is called a second time for the
                // else-if. If that second call returned false, lblCalMig would keep its previous
                // text in either branch.
                if (!ValidaRefugiadoAsilado())
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                else if (ValidaRefugiadoAsilado())
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  RESIDENTE";
                lblNacionalidad.Text = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
            }

            // The foreigner record is read for the person of the switched procedure. m_tramite is
            // restored right after, whatever the result.
            Extranjero ext = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
            m_tramite = m_tramiteDuplicado;
            // A missing foreigner record stops the load and leaves the fields filled so far on
            // screen.
            if (ext == null)
            {
                MessageBox.Show("El registro del extranjero esta incompleto.\r\nRevise la informacion en la DB.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // m_tramite was restored just before the null test, so this return leaves the
                // requested procedure in m_tramite.
                return;
            }

            Convert.ToDateTime(ext.FechaInicial);
            // Every branch here writes the same residence-expiry text. For 314 and 315 the label
            // is written only when a last card exists; otherwise it keeps its previous text.
            switch (m_persona.IdCalidad)
            {
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
                // Both inner branches write identical text, so FechaVencRes.HasValue makes no
                // difference to this label. It matters again in the FechaVencResidencia condition
                // of the DUP_CE branch further down.
                case 314:
                    if (m_CarnetExtrUlt != null)
                    {
                        if (!m_CarnetExtrUlt.FechaVencRes.HasValue)
                            lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                        else
                            lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    }

                    break;
                case 315:
                    if (m_CarnetExtrUlt != null)
                    {
                        if (!m_CarnetExtrUlt.FechaVencRes.HasValue)
                            lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                        else
                            lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    }

                    break;
                // Status 318, which has its own case in the card-back switch below, falls into
                // this default.
                default:
                    lblFechaVenc.Text = "Venc. Residencia:\tConsultar en la página web  www.consulta-residencia.example";
                    break;
            }

            // The card lookup and the work-permit test run against the card procedure for type 64
            // and data-modification requests. Everything else runs against the requested
            // procedure.
            m_tramiteDuplicado = m_tramite;
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramite = RetornaTramiteCarnet(m_tramite);
            // The card found here supplies the issue date and the registration date printed
            // further down, so this lookup must succeed for those fields to fill.
            CarnetExtranjeria carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
            // The card number is read by person through LeerNumeroCE, separately from the
            // carnetExtranjeria lookup just above.
            lblNroCE.Text = LeerNumeroCE(m_persona.IdPersona);
            // "NO AUTORIZADO PARA TRABAJAR" is suppressed for the RCA and RNA siglas even when
            // NoAutorizadoTrabajar reports true.
            if (NoAutorizadoTrabajar(m_tramite, m_persona))
            {
                // For DUP_CE and data-modification requests, NoAutorizadoTrabajar receives the
                // switched procedure. When the first call returns false it runs again for the
                // else-if, and the label is cleared only if that second call also returns false.
                lblNoTrab.Text = "NO AUTORIZADO PARA TRABAJAR";
                // Sigla is compared here without Trim, while the lblCalMig text above trims it. A
                // padded value such as "RCA " would therefore not match this test.
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "RCA" || Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "RNA")
                    lblNoTrab.Text = "";
            }
            else if (!NoAutorizadoTrabajar(m_tramite, m_persona))
                lblNoTrab.Text = "";
            // Restored so that the issuing-office and agreement logic below starts from the
            // requested procedure.
            m_tramite = m_tramiteDuplicado;
            Globales.ServicioRemoto.FechaActual();
            DateTime fechaEmision = carnetExtranjeria.FechaEmision;
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                // The office list is fetched from the service on every load, in the order the
                // service returns it, and that order decides which matching prefix is found first.
                List<Dependencia> dependencias = Globales.ServicioRemoto.DependenciaListarRegistrosImpresion();
                // The first two characters of the procedure number choose the issuing office. The
                // first Dependencia whose PrefijoTramite matches wins; if none matches, the label
                // shows only "Lug. Expedición: ". For example, a number starting "LI" prints the
                // sigla of the first office whose prefix is "LI". A number shorter than two
                // characters cannot take this substring.
                string prefijo = m_tramite.NumeroTramite.Substring(0, 2);
                string siglaDependencia = "";
                foreach (Dependencia dependencia in dependencias)
                {
                    if (prefijo == dependencia.PrefijoTramite)
                    {
                        siglaDependencia = dependencia.Sigla;
                        break;
                    }
                }

                // The sigla is followed by one space in the label text, and an unmatched prefix
                // leaves the label as the caption plus that space.
                DondeImpresion.Text = "Lug. Expedición: " + siglaDependencia + " ";
                InscripcionRce inscripcionRce = new InscripcionRce();
                TramiteInm tram = new TramiteInm();
                // The registry entry read for the agreement label belongs to the card procedure
                // when the request is a duplicate or a data modification, and to the requested
                // procedure otherwise.
                if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    // The requested procedure already passed the same DUP_CE or data-modification
                    // test to enter this branch, so this inner test holds here.
                    // RetornaTramiteCarnet runs again to get the card procedure's number for the
                    // registry lookup.
                    tram = RetornaTramiteCarnet(m_tramite);
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tram.NumeroTramite, false);
                }
                else
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
                // MERCOSUR takes precedence over PER-ARG when both flags are set. If no entry is
                // found, lblConvenios keeps its previous text.
                if (inscripcionRce != null)
                {
                    if (inscripcionRce.AcuerdoMSur)
                        lblConvenios.Text = "ACUERDO:  MERCOSUR";
                    else if (inscripcionRce.ConvenioArg)
                        lblConvenios.Text = "ACUERDO:  PER-ARG";
                    else
                        lblConvenios.Text = "";
                }

                // For duplicates and data modifications, FechaVencResidencia runs only when the
                // status is outside the listed codes and the last card has a residence expiry. The
                // non-duplicate branch below always calls it. This condition dereferences
                // m_CarnetExtrUlt once the status checks pass, so a last card must exist at that
                // point.
                if (m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO && m_persona.IdCalidad != 314 && m_CarnetExtrUlt.FechaVencRes.HasValue && m_persona.IdCalidad != 315 && m_CarnetExtrUlt.FechaVencRes.HasValue)
                {
                    // FechaVencResidencia receives the requested procedure, because m_tramite was
                    // restored before this branch.
                    FechaVencResidencia(m_tramite);
                }
            }
            else
            {
                // This is the same office lookup as the DUP_CE branch. In both branches the prefix
                // comes from the requested procedure's number, since m_tramite holds the request
                // at this point.
                List<Dependencia> dependencias = Globales.ServicioRemoto.DependenciaListarRegistrosImpresion();
                string prefijo = m_tramite.NumeroTramite.Substring(0, 2);
                string siglaDependencia = "";
                foreach (Dependencia dependencia in dependencias)
                {
                    if (prefijo == dependencia.PrefijoTramite)
                    {
                        siglaDependencia = dependencia.Sigla;
                        break;
                    }
                }

                DondeImpresion.Text = "Lug. Expedición: " + siglaDependencia + " ";
                InscripcionRce inscripcionRce = new InscripcionRce();
                TramiteInm tram = new TramiteInm();
                // The outer test already failed for this same procedure, so, as far as this code
                // shows, this test is false here and the requested procedure's registry entry is
                // read.
                if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    tram = RetornaTramiteCarnet(m_tramite);
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(tram.NumeroTramite, false);
                }
                else
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
                // Same agreement labels and the same MERCOSUR-first order as the DUP_CE branch.
                if (inscripcionRce != null)
                {
                    if (inscripcionRce.AcuerdoMSur)
                        lblConvenios.Text = "ACUERDO:  MERCOSUR";
                    else if (inscripcionRce.ConvenioArg)
                        lblConvenios.Text = "ACUERDO:  PER-ARG";
                    else
                        lblConvenios.Text = "";
                }

                // This runs for every status in this branch, without the status and FechaVencRes
                // conditions of the DUP_CE branch.
                FechaVencResidencia(m_tramite);
            }

            // This second read uses m_persona.IdPersona, while the earlier one used the switched
            // procedure's person. Only this result feeds the address block.
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            // Each case fills the passport, registration, issue and card-expiry fields of the
            // card's back. Card expiry follows one rule across cases. Types 62, 118 and 117 give
            // today plus a fixed number of years (4 in most cases). Type 64 and data modifications
            // keep the last card's expiry. Type 58 also keeps the last card's expiry. Any other
            // type leaves lblRev_FExped untouched.
            switch (m_persona.IdCalidad)
            {
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    // FechaInscripcion comes from the card found by the switched procedure's
                    // number. lblRev_Ojos keeps its "Fec. Inscripción:" caption, because the
                    // stripping after the switch does not touch this label.
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    // Substring(0, 10) takes the date part of DateTime.ToString(). This relies on
                    // a culture whose short date is exactly ten characters, such as "05/03/2024".
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    // m_tramite is the requested procedure here, so INS_RCE, EXPEDICION_CE,
                    // RENOV_CE and CAM_CALMIG are tested on the request's own type. m_fechaActual
                    // is read but not assigned in this method, so it has to hold the current date
                    // before CargarCE runs. In this case the EXPEDICION_CE line uses the tab
                    // caption, so after stripping its date keeps a leading tab.
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // In this case INS_RCE, EXPEDICION_CE and RENOV_CE use "Caducidad C.E. : " and
                // print only the date after stripping. DUP_CE, data modifications and CAM_CALMIG
                // use the tab form. For the last card's expiry, Substring(6, 4) of
                // FechaCaducidad.ToString() takes the yyyy part when that text starts with
                // dd/MM/yyyy. It is placed after the day and month text that RetornaDia and
                // RetornaMes return for the same date.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    // Only status 313 depends on age. A holder aged 18 or more gets today plus 5
                    // years; a minor gets today plus 3 years. Both use the age on m_fechaActual.
                    // For example, with a birth date of 01/01/2010 and a current date of
                    // 01/06/2024, the age is 14, so type 62 expires on 01/06/2027.
                    int edad = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                    // AddYears from 29 February gives 28 February when the target year is not a
                    // leap year. On a leap-day current date, therefore, both the 5-year adult
                    // expiry and the 3-year minor expiry print 28 February, while the 4-year cases
                    // normally land on another 29 February.
                    if (edad >= 18)
                    {
                        // In both age branches, DUP_CE, data modifications and CAM_CALMIG print
                        // the last card's expiry, whatever the age.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(5).ToString().Substring(0, 10);
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(5).ToString().Substring(0, 10);
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                            lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(5).ToString().Substring(0, 10);
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    }
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(3).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(3).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(3).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                    {
                        // For minors this is the last test, so a type matching none of these
                        // leaves lblRev_FExped unchanged.
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    }
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // For INS_RCE, EXPEDICION_CE and RENOV_CE this case writes "Caducidad C.E.: " with
                // no space before the colon. Neither caption removed after the switch matches that
                // text, so the card prints it upper-cased as "CADUCIDAD C.E.: " followed by the
                // date.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E.: " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E.: " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E.: " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Same branches, year counts and caption forms as the TAE_REFUGIADO case.
                case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // Status 318 prefixes the number with "Nº PNA:" when the identity document is PNA,
                // and with "Nº Pas:" otherwise. Line 628 overwrites this label regardless.
                case 318:
                    string numeroPasaporte = NumeroPasaporte(m_persona);
                    if (numeroPasaporte != "")
                    {
                        if (m_persona.IdDocIdentidad == "PNA")
                            lblRev_Pasaporte.Text = "Nº PNA:" + numeroPasaporte;
                        else
                            lblRev_Pasaporte.Text = "Nº Pas:" + numeroPasaporte;
                    }
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    // Apart from the passport prefix, status 318 follows the TAE_REFUGIADO pattern
                    // for the registration, issue and expiry lines.
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToString().Substring(0, 10);
                    else
                        lblRev_Cabello.Text = "Fec. Emisión:\t" + m_fechaActual.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                    break;
                // In the default case the break statements leave the switch. For duplicates and
                // data modifications, type 64 keeps the last card's expiry, and a data
                // modification that is not type 64 gets today plus 4 years. Types 62 and 118
                // cannot reach those inner tests, because they are not 64 and, as far as this code
                // shows, not modifications.
                default:
                    if (NumeroPasaporte(m_persona) != "")
                        lblRev_Pasaporte.Text = NumeroPasaporte(m_persona);
                    else
                        lblRev_Pasaporte.Text = "Nº Pas:\t";
                    lblRev_Ojos.Text = "Fec. Inscripción:" + carnetExtranjeria.FechaInscripcion.ToShortDateString();
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        // This caption ends in two spaces. The stripping after the switch removes
                        // only "Fec. Emisión:", so the printed date keeps two leading spaces.
                        lblRev_Cabello.Text = "Fec. Emisión:  " + m_fechaActual.ToString().Substring(0, 10);
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                            break;
                        }
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                            break;
                        }
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
                        {
                            // DUP_CE keeps the last card's expiry with the tab caption, as in the
                            // named cases.
                            lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                            break;
                        }
                        if (EsTramiteModificacionDatos(m_tramite))
                        {
                            lblRev_FExped.Text = "Caducidad C.E. : " + m_fechaActual.AddYears(4).ToString().Substring(0, 10);
                            break;
                        }
                        break;
                    }
                    // There is no separator after the colon, so stripping leaves only the short
                    // date.
                    lblRev_Cabello.Text = "Fec. Emisión:" + m_fechaActual.ToShortDateString();
                    // Non-duplicate procedures of types 62, 58, 118 and 117 all get today plus 4
                    // years here, with the culture's short date.
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                    {
                        // The short date follows the colon directly, and the second Replace after
                        // the switch removes the whole caption.
                        lblRev_FExped.Text = "Caducidad C.E. :" + m_fechaActual.AddYears(4).ToShortDateString();
                        break;
                    }
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        lblRev_FExped.Text = "Caducidad C.E. :\t" + RetornaDia(m_CarnetExtrUlt.FechaCaducidad) + " " + RetornaMes(m_CarnetExtrUlt.FechaCaducidad) + " " + m_CarnetExtrUlt.FechaCaducidad.ToString().Substring(6, 4);
                        break;
                    }
                    break;
            }

            // The captions written above are stripped so that only the date is printed, in upper
            // case; the label text is used only to build the value. The tab variant is removed
            // first, then the bare one. For example, "Fec. Emisión:\t05/03/2024" becomes
            // "05/03/2024".
            lblRev_Cabello.Text = lblRev_Cabello.Text.Replace("Fec. Emisión:\t", "").Replace("Fec. Emisión:", "").ToUpper();
            // Both expiry caption forms are removed. The variant with a tab after the colon leaves
            // a leading tab, and the no-space form used by case 219 is left as it is.
            lblRev_FExped.Text = lblRev_FExped.Text.Replace("Caducidad C.E. : ", "").Replace("Caducidad C.E. :", "").ToUpper();
            // This replaces any passport text set in the switch. A person without a passport
            // number prints "S/D".
            if (NumeroPasaporte(m_persona) != "")
                lblRev_Pasaporte.Text = NumeroPasaporte(m_persona).ToUpper();
            else
                lblRev_Pasaporte.Text = "S/D";
            List<Ubigeo> listarConsolidadoTodo = new List<Ubigeo>();
            listarConsolidadoTodo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
            string nombreUbigeo = "";
            if (extranjero != null)
            {
                // The district list is fetched again only for a real code. Blank and "000000"
                // codes keep the result of the unconditional fetch above.
                if (extranjero.IdUbigeoDomicilio != null && extranjero.IdUbigeoDomicilio.Trim() != "" && extranjero.IdUbigeoDomicilio != "000000")
                    listarConsolidadoTodo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
                // An empty street address clears the form via LimpiarClick and stops the load
                // before any address field is written.
                if (extranjero.Domicilio == null || extranjero.Domicilio.Trim() == "")
                {
                    // The three address messages use the "Mensaje" title and the Hand icon. Unlike
                    // the foreigner-record message earlier, these paths clear the form before
                    // returning.
                    MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    listarConsolidadoTodo = null;
                    LimpiarClick();
                    return;
                }
            }

            if (listarConsolidadoTodo == null)
            {
                // A null list from the service leads to the same Ubigeo message and clearing as a
                // "000000" first entry.
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                listarConsolidadoTodo = null;
                LimpiarClick();
                return;
            }

            // "000000" in the first entry means no district is registered, and is treated the same
            // as a missing list.
            if (listarConsolidadoTodo[0].IdUbigeo == "000000")
            {
                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                listarConsolidadoTodo = null;
                LimpiarClick();
                return;
            }

            // The first entry's Nombre is read as "department/province/district". The text before
            // the first slash becomes the department, the text between the first and second
            // slashes the province, and the rest the district. Slashes after the second are
            // dropped, not kept. For example, "LIMA/LIMA/MIRAFLORES" gives LIMA, LIMA and
            // MIRAFLORES; a name with no slash puts everything in the department.
            nombreUbigeo = listarConsolidadoTodo[0].Nombre;
            // The three parts start empty, so a name with only one slash leaves the district
            // empty. For example, "LIMA/CALLAO" gives department LIMA, province CALLAO and an
            // empty district.
            string departamento = "";
            string provincia = "";
            string distrito = "";
            bool pasoDepartamento = false;
            bool pasoProvincia = false;
            // pasoDistrito is never set to true, so after the second slash every non-slash
            // character is added to the district. For example, "A/B/C/D" gives the district "CD".
            bool pasoDistrito = false;
            // separador counts the slashes seen so far plus one. Only the values 1 and 2 change
            // state; from 3 on, slashes are skipped.
            int separador = 1;
            for (int index = 0; index < nombreUbigeo.Length; ++index)
            {
                // Each character is turned into a one-character string for both the comparison and
                // the concatenation.
                if (Convert.ToString(nombreUbigeo[index]) == "/")
                {
                    if (separador == 1)
                    {
                        pasoDepartamento = true;
                        ++separador;
                    }
                    else if (separador == 2)
                    {
                        pasoProvincia = true;
                        ++separador;
                    }
                }
                else if (!pasoDepartamento)
                    departamento += Convert.ToString(nombreUbigeo[index]);
                else if (!pasoProvincia)
                    provincia += Convert.ToString(nombreUbigeo[index]);
                else if (!pasoDistrito)
                    distrito += Convert.ToString(nombreUbigeo[index]);
            }

            // Department and province share one label, with two spaces before the province
            // caption.
            lblDep_Prov.Text = "Departamento: " + departamento + "  Provincia: " + provincia;
            lblDistrito.Text = "Distrito: " + distrito;
            // Domicilio is printed as stored, without Trim, although its blank check above trimmed
            // it.
            lblDireccion.Text = extranjero.Domicilio;
            lblDirec2.Text = "Dirección: ";
            // The parent or guardian block is filled only for persons under 18 on the current
            // date. Adults get every parent field cleared instead.
            int edadActual = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual);
            // An age of exactly 18 already takes the adult branch below.
            if (edadActual < 18)
            {
                // Count is read without a null test, so the service has to return a list, possibly
                // empty.
                List<Familiar> familiares = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);
                List<DocFamiliar> documentosFamiliar = new List<DocFamiliar>();
                List<DocFamiliar> documentosMadre = new List<DocFamiliar>();
                // Document captions and numbers start empty and are set only by a principal
                // document whose code is not "NNN". A relative without such a document prints
                // empty document fields in the final layout.
                string docMadre = "";
                string numDocMadre = "";
                string nombreApoderado = "";
                string docPadre = "";
                string numDocPadre = "";
                string docApoderado = "";
                string numDocApoderado = "";
                string nombrePadre = "";
                string nombreMadre = "";
                // These three flags record which relationships were found. The layout blocks after
                // the loop read only these flags and the saved strings, not the controls written
                // inside the loop.
                bool tieneApoderado = false;
                bool tienePadre = false;
                bool tieneMadre = false;
                // An empty family list shows the "Padre o Madre" warning and leaves the parent
                // fields as they were.
                if (familiares.Count > 0)
                {
                    // Each relative passes through all three relationship tests. A second mother
                    // or father overwrites the saved name and documents of the first, so the last
                    // one in the list is printed.
                    foreach (Familiar familiar in familiares)
                    {
                        // IdParentesco 3 fills the mother row, 2 the father row and 11 the
                        // guardian row. The guardian row uses the mother's controls.
                        // GetValueOrDefault with HasValue makes a null relationship match none of
                        // them.
                        if (familiar.IdParentesco.GetValueOrDefault() == 3 && familiar.IdParentesco.HasValue)
                        {
                            // Count is read directly, so the service has to return a list here.
                            documentosMadre = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                            if (documentosMadre.Count > 0)
                            {
                                // Only principal documents other than "NNN" count. The loop does
                                // not stop, so the last such document in the list is the one
                                // printed.
                                foreach (DocFamiliar docFamiliar in documentosMadre)
                                {
                                    if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                    {
                                        // CIP, DNI and CE get five trailing spaces after the
                                        // colon, RUC gets three, and any other code gets four. For
                                        // example, "DNI" becomes "DNI:     ".
                                        if (docFamiliar.IdDocumento == "CIP" || docFamiliar.IdDocumento == "DNI" || docFamiliar.IdDocumento.Trim() == "CE")
                                            docMadre = docFamiliar.IdDocumento + ":     ";
                                        else if (docFamiliar.IdDocumento == "RUC")
                                            docMadre = docFamiliar.IdDocumento + ":   ";
                                        else
                                            docMadre = docFamiliar.IdDocumento + ":    ";
                                        // NumeroDoc is paired with the document code chosen in the
                                        // same pass.
                                        numDocMadre = docFamiliar.NumeroDoc;
                                    }
                                }
                            }
                            else
                            {
                                // Only the controls are cleared here. docMadre and numDocMadre
                                // keep any values from an earlier mother record, and the layout
                                // blocks write those values back.
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";
                            }

                            // Paterno, Materno and Nombre are trimmed below without null tests, so
                            // each has to be non-null for every relative that reaches this point.
                            TipMadreT.Text = "Madre: ";
                            // Width 35 fits the "Madre: " caption. The guardian block sets the
                            // same control to 45.
                            TipMadreT.Width = 35;
                            // Name format is "surname, name", built from the paternal surname, or
                            // from the maternal one when the paternal is blank. Only the first
                            // given name is kept when there are several. A relative with no given
                            // name prints only the paternal surname.
                            if (familiar.Paterno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                // IndexOf gives the first inner space of the trimmed text, or -1
                                // for a single word. For example, "ANA MARIA" gives 3, and
                                // Substring(0, 3) keeps "ANA".
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Paterno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    // A multi-word surname is cut back with PosicionEspacios, one
                                    // step per pass, until ContarCaracteres of the printed text is
                                    // 22 or less. Each cut also shortens familiar.Paterno on the
                                    // object itself.
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        // posicion from PosicionEspacios has to lie within the
                                        // trimmed surname for Substring to succeed.
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    // The given name on the Familiar object is cut to its first
                                    // word before the surname loop. The object then carries the
                                    // shortened value.
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                            }
                            else if (familiar.Paterno.Trim() == "" && familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                // The maternal surname takes the place of the paternal one, with
                                // the same four space cases.
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Materno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                            }
                            else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            // A relative that matches none of the name branches, such as one with
                            // both surnames blank but a given name, leaves NomMadUsuMenEdadT with
                            // its previous text, and that text is saved as nombreMadre. When
                            // Nombre is blank, Paterno is printed even if it is blank.
                            DocMadUsuMenEdadT.Text = docMadre;
                            NumDocMadUsMeEdT.Text = numDocMadre;
                            // The printed mother name is kept in nombreMadre so that the final
                            // layout blocks can write it back after the controls are cleared.
                            nombreMadre = NomMadUsuMenEdadT.Text;
                            // tieneMadre is set even when no principal document or printable name
                            // was found.
                            tieneMadre = true;
                        }

                        // Father records reuse documentosFamiliar, the same list variable that the
                        // guardian block fills.
                        if (familiar.IdParentesco.GetValueOrDefault() == 2 && familiar.IdParentesco.HasValue)
                        {
                            documentosFamiliar = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                            if (documentosFamiliar.Count > 0)
                            {
                                foreach (DocFamiliar docFamiliar in documentosFamiliar)
                                {
                                    if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                    {
                                        if (docFamiliar.IdDocumento == "CIP" || docFamiliar.IdDocumento == "DNI" || docFamiliar.IdDocumento.Trim() == "CE")
                                            docPadre = docFamiliar.IdDocumento + ":     ";
                                        else if (docFamiliar.IdDocumento == "RUC")
                                            docPadre = docFamiliar.IdDocumento + ":   ";
                                        else
                                            docPadre = docFamiliar.IdDocumento + ":    ";
                                        numDocPadre = docFamiliar.NumeroDoc;
                                    }
                                }
                            }
                            else
                            {
                                // Only the father's controls are cleared. docPadre and numDocPadre
                                // keep any values from an earlier father record.
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }

                            // Width 35 matches the mother's caption control.
                            TipPadreT.Text = "Padre: ";
                            TipPadreT.Width = 35;
                            if (familiar.Paterno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Paterno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    // Same surname shortening as for the mother, written to the
                                    // father's controls instead.
                                    NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomPadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                            }
                            else if (familiar.Paterno.Trim() == "" && familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Materno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomPadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomPadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                            }
                            else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                NomPadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                NomPadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            DocPadUsuMenEdadT.Text = docPadre;
                            NumDocPadUsMeEdT.Text = numDocPadre;
                            // nombrePadre keeps the printed father name for the layout blocks
                            // after the loop.
                            nombrePadre = NomPadUsuMenEdadT.Text;
                            tienePadre = true;
                        }

                        // A guardian is used only when no father or mother has been seen earlier
                        // in the list. A guardian that comes before the parents is still taken, so
                        // the order returned by the service matters.
                        if (familiar.IdParentesco.GetValueOrDefault() == 11 && familiar.IdParentesco.HasValue && !tienePadre && !tieneMadre)
                        {
                            // The guardian's documents are read only after the relationship and
                            // no-parent test passes.
                            documentosFamiliar = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                            if (documentosFamiliar.Count > 0)
                            {
                                foreach (DocFamiliar docFamiliar in documentosFamiliar)
                                {
                                    if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                    {
                                        if (docFamiliar.IdDocumento == "CIP" || docFamiliar.IdDocumento == "DNI" || docFamiliar.IdDocumento.Trim() == "CE")
                                            docApoderado = docFamiliar.IdDocumento + ":     ";
                                        else if (docFamiliar.IdDocumento == "RUC")
                                            docApoderado = docFamiliar.IdDocumento + ":   ";
                                        else
                                            docApoderado = docFamiliar.IdDocumento + ":    ";
                                        numDocApoderado = docFamiliar.NumeroDoc;
                                    }
                                }
                            }
                            else
                            {
                                // This clears the father's document controls, while the guardian's
                                // own name and documents are written to the mother-row controls
                                // below.
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                            }

                            TipMadreT.Text = "Apoderado: ";
                            // The guardian reuses the mother row. 45 leaves room for the longer
                            // "Apoderado: " caption.
                            TipMadreT.Width = 45;
                            if (familiar.Paterno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Paterno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Paterno.Trim());
                                        int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                        familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                            }
                            else if (familiar.Paterno.Trim() == "" && familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                            {
                                int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioApellido = familiar.Materno.Trim().IndexOf(" ");
                                if (espacioNombre == -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                else if (espacioNombre > -1 && espacioApellido == -1)
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                else if (espacioNombre == -1 && espacioApellido > -1)
                                {
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                else if (espacioNombre > -1 && espacioApellido > -1)
                                {
                                    familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                    for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                    {
                                        int espacios = ContarEspacios(familiar.Materno.Trim());
                                        int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                        familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    }
                                }
                                // For a guardian without a paternal surname, this overwrites the
                                // shortened text. It keeps only the first word of the maternal
                                // surname and the first given name; for example, "DE LA CRUZ" with
                                // "ANA MARIA" becomes "DE, ANA".
                                int espacioPrimerNombre = familiar.Nombre.Trim().IndexOf(" ");
                                int espacioMaterno = familiar.Materno.Trim().IndexOf(" ");
                                string primerNombre = espacioPrimerNombre > -1 ? familiar.Nombre.Trim().Substring(0, espacioPrimerNombre) : familiar.Nombre.Trim();
                                // The test is greater than 0 rather than -1, and a trimmed
                                // non-empty surname cannot start with a space, so the two tests
                                // agree.
                                if (espacioMaterno > 0)
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim().Substring(0, espacioMaterno) + ", " + primerNombre;
                                else
                                    NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + primerNombre;
                            }
                            else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                            // When the paternal surname is blank, nombreApoderado takes the text
                            // after the first-word override.
                            nombreApoderado = NomMadUsuMenEdadT.Text;
                            DocMadUsuMenEdadT.Text = docApoderado;
                            NumDocMadUsMeEdT.Text = numDocApoderado;
                            tieneApoderado = true;
                        }

                        // The same guardian logic runs again for type 62 Venezuelan nationals
                        // whose status sigla is "HUM". Because the condition matches the previous
                        // block, it writes the same values again. The status is read from the
                        // service once per relative.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && m_persona.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
                        {
                            // Because && stops early, CalidadMigratoriaLeer runs only for INS_RCE
                            // requests from VEN nationals, and it has to return an entry, since
                            // Sigla is read directly.
                            if (familiar.IdParentesco.GetValueOrDefault() == 11 && familiar.IdParentesco.HasValue && !tienePadre && !tieneMadre)
                            {
                                // This is the same document lookup as the first guardian block, so
                                // for a matching guardian the service call runs twice.
                                documentosFamiliar = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                                if (documentosFamiliar.Count > 0)
                                {
                                    foreach (DocFamiliar docFamiliar in documentosFamiliar)
                                    {
                                        if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                        {
                                            if (docFamiliar.IdDocumento == "CIP" || docFamiliar.IdDocumento == "DNI" || docFamiliar.IdDocumento.Trim() == "CE")
                                                docApoderado = docFamiliar.IdDocumento + ":     ";
                                            else if (docFamiliar.IdDocumento == "RUC")
                                                docApoderado = docFamiliar.IdDocumento + ":   ";
                                            else
                                                docApoderado = docFamiliar.IdDocumento + ":    ";
                                            numDocApoderado = docFamiliar.NumeroDoc;
                                        }
                                    }
                                }
                                else
                                {
                                    DocPadUsuMenEdadT.Text = "";
                                    NumDocPadUsMeEdT.Text = "";
                                }

                                TipMadreT.Text = "Apoderado: ";
                                TipMadreT.Width = 45;
                                if (familiar.Paterno.Trim() != "" && familiar.Nombre.Trim() != "")
                                {
                                    int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                    int espacioApellido = familiar.Paterno.Trim().IndexOf(" ");
                                    if (espacioNombre == -1 && espacioApellido == -1)
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                    else if (espacioNombre > -1 && espacioApellido == -1)
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    else if (espacioNombre == -1 && espacioApellido > -1)
                                    {
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                        int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                        for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                        {
                                            int espacios = ContarEspacios(familiar.Paterno.Trim());
                                            int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                            familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                            NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                        }
                                    }
                                    else if (espacioNombre > -1 && espacioApellido > -1)
                                    {
                                        familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                        NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                        int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                        for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                        {
                                            int espacios = ContarEspacios(familiar.Paterno.Trim());
                                            int posicion = PosicionEspacios(familiar.Paterno.Trim(), espacios);
                                            familiar.Paterno = familiar.Paterno.Trim().Substring(0, posicion);
                                            NomMadUsuMenEdadT.Text = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                        }
                                    }
                                }
                                else if (familiar.Paterno.Trim() == "" && familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                                {
                                    int espacioNombre = familiar.Nombre.Trim().IndexOf(" ");
                                    int espacioApellido = familiar.Materno.Trim().IndexOf(" ");
                                    if (espacioNombre == -1 && espacioApellido == -1)
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                    else if (espacioNombre > -1 && espacioApellido == -1)
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim().Substring(0, espacioNombre);
                                    else if (espacioNombre == -1 && espacioApellido > -1)
                                    {
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                        int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                        for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                        {
                                            int espacios = ContarEspacios(familiar.Materno.Trim());
                                            int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                            familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                            NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                        }
                                    }
                                    else if (espacioNombre > -1 && espacioApellido > -1)
                                    {
                                        familiar.Nombre = familiar.Nombre.Trim().Substring(0, espacioNombre);
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                        int totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text);
                                        for (; totalCaracteres > 22; totalCaracteres = ContarCaracteres(NomMadUsuMenEdadT.Text))
                                        {
                                            int espacios = ContarEspacios(familiar.Materno.Trim());
                                            int posicion = PosicionEspacios(familiar.Materno.Trim(), espacios);
                                            familiar.Materno = familiar.Materno.Trim().Substring(0, posicion);
                                            NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + familiar.Nombre.Trim();
                                        }
                                    }
                                    // Same first-word override as in the first guardian block.
                                    int espacioPrimerNombre = familiar.Nombre.Trim().IndexOf(" ");
                                    int espacioMaterno = familiar.Materno.Trim().IndexOf(" ");
                                    string primerNombre = espacioPrimerNombre > -1 ? familiar.Nombre.Trim().Substring(0, espacioPrimerNombre) : familiar.Nombre.Trim();
                                    if (espacioMaterno > 0)
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim().Substring(0, espacioMaterno) + ", " + primerNombre;
                                    else
                                        NomMadUsuMenEdadT.Text = familiar.Materno.Trim() + ", " + primerNombre;
                                }
                                else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                    NomMadUsuMenEdadT.Text = familiar.Paterno.Trim();
                                nombreApoderado = NomMadUsuMenEdadT.Text;
                                DocMadUsuMenEdadT.Text = docApoderado;
                                NumDocMadUsMeEdT.Text = numDocApoderado;
                                tieneApoderado = true;
                            }
                        }
                    }

                    // The blocks that follow rebuild both rows from the saved names and documents,
                    // one block per combination of mother, father and guardian. When they overlap,
                    // the later blocks win.
                    if (tieneMadre && !tienePadre && !tieneApoderado)
                    {
                        // This block and the next share the same condition. This one clears and
                        // hides both rows, and the next one then refills the mother row and sets
                        // its visibility.
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Visible = false;
                        NomPadUsuMenEdadT.Visible = false;
                        DocPadUsuMenEdadT.Visible = false;
                        NumDocPadUsMeEdT.Visible = false;
                        TipMadreT.Visible = false;
                        NomMadUsuMenEdadT.Visible = false;
                        DocMadUsuMenEdadT.Visible = false;
                        NumDocMadUsMeEdT.Visible = false;
                    }

                    if (tieneMadre && !tienePadre && !tieneApoderado)
                    {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipPadreT.Visible = false;
                        NomPadUsuMenEdadT.Visible = false;
                        DocPadUsuMenEdadT.Visible = false;
                        NumDocPadUsMeEdT.Visible = false;
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = nombreMadre;
                        DocMadUsuMenEdadT.Text = docMadre;
                        NumDocMadUsMeEdT.Text = numDocMadre;
                        // The mother row is shown only while rdbReverso is checked, and the father
                        // row stays hidden.
                        TipMadreT.Visible = rdbReverso.Checked;
                        NomMadUsuMenEdadT.Visible = rdbReverso.Checked;
                        DocMadUsuMenEdadT.Visible = rdbReverso.Checked;
                        NumDocMadUsMeEdT.Visible = rdbReverso.Checked;
                    }

                    // Father without mother: only the father row is filled, and the mother and
                    // guardian row is hidden.
                    if (!tieneMadre)
                    {
                        // Father without mother or guardian: the father row is rebuilt from the
                        // saved strings.
                        if (tienePadre && !tieneApoderado)
                        {
                            TipMadreT.Text = "";
                            NomMadUsuMenEdadT.Text = "";
                            DocMadUsuMenEdadT.Text = "";
                            NumDocMadUsMeEdT.Text = "";
                            TipPadreT.Text = "";
                            NomPadUsuMenEdadT.Text = "";
                            DocPadUsuMenEdadT.Text = "";
                            NumDocPadUsMeEdT.Text = "";
                            TipPadreT.Text = "Padre: ";
                            NomPadUsuMenEdadT.Text = nombrePadre;
                            DocPadUsuMenEdadT.Text = docPadre;
                            NumDocPadUsMeEdT.Text = numDocPadre;
                            // Only the mother row is hidden here. The father row keeps whatever
                            // Visible state it already had.
                            TipMadreT.Visible = false;
                            NomMadUsuMenEdadT.Visible = false;
                            DocMadUsuMenEdadT.Visible = false;
                            NumDocMadUsMeEdT.Visible = false;
                        }
                    }

                    // Guardian alone: the guardian goes in the mother's row under "Apoderado: ",
                    // and the father row is hidden.
                    if (!tieneMadre && !tienePadre && tieneApoderado)
                    {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        TipMadreT.Text = "Apoderado: ";
                        NomMadUsuMenEdadT.Text = nombreApoderado;
                        DocMadUsuMenEdadT.Text = docApoderado;
                        NumDocMadUsMeEdT.Text = numDocApoderado;
                        TipPadreT.Visible = false;
                        NomPadUsuMenEdadT.Visible = false;
                        DocPadUsuMenEdadT.Visible = false;
                        NumDocPadUsMeEdT.Visible = false;
                    }

                    // Father and guardian without mother happens when the guardian comes before
                    // the father in the list. The output is the same as the father-only case.
                    if (!tieneMadre)
                    {
                        if (tienePadre)
                        {
                            if (tieneApoderado)
                            {
                                TipMadreT.Text = "";
                                NomMadUsuMenEdadT.Text = "";
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";
                                TipPadreT.Text = "";
                                NomPadUsuMenEdadT.Text = "";
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                                TipPadreT.Text = "Padre: ";
                                NomPadUsuMenEdadT.Text = nombrePadre;
                                DocPadUsuMenEdadT.Text = docPadre;
                                NumDocPadUsMeEdT.Text = numDocPadre;
                                TipMadreT.Visible = false;
                                NomMadUsuMenEdadT.Visible = false;
                                DocMadUsuMenEdadT.Visible = false;
                                NumDocMadUsMeEdT.Visible = false;
                            }
                        }
                    }

                    // Mother with a guardian but no father: the mother is printed and the guardian
                    // is not.
                    if (tieneMadre && !tienePadre)
                    {
                        if (tieneApoderado)
                        {
                            TipMadreT.Text = "";
                            NomMadUsuMenEdadT.Text = "";
                            DocMadUsuMenEdadT.Text = "";
                            NumDocMadUsMeEdT.Text = "";
                            TipPadreT.Text = "";
                            NomPadUsuMenEdadT.Text = "";
                            DocPadUsuMenEdadT.Text = "";
                            NumDocPadUsMeEdT.Text = "";
                            // The father row is hidden, and the mother row's Visible state is not
                            // set here.
                            TipPadreT.Visible = false;
                            NomPadUsuMenEdadT.Visible = false;
                            DocPadUsuMenEdadT.Visible = false;
                            NumDocPadUsMeEdT.Visible = false;
                            TipMadreT.Text = "Madre: ";
                            NomMadUsuMenEdadT.Text = nombreMadre;
                            DocMadUsuMenEdadT.Text = docMadre;
                            NumDocMadUsMeEdT.Text = numDocMadre;
                        }
                    }

                    // Both parents with or without a guardian: both parent rows are printed, and
                    // the guardian is not shown.
                    if (tieneMadre && tienePadre && !tieneApoderado)
                    {
                        TipMadreT.Text = "";
                        NomMadUsuMenEdadT.Text = "";
                        DocMadUsuMenEdadT.Text = "";
                        NumDocMadUsMeEdT.Text = "";
                        TipPadreT.Text = "";
                        NomPadUsuMenEdadT.Text = "";
                        DocPadUsuMenEdadT.Text = "";
                        NumDocPadUsMeEdT.Text = "";
                        // Neither this block nor the next sets Visible, so both rows keep whatever
                        // visibility they already had.
                        TipPadreT.Text = "Padre: ";
                        NomPadUsuMenEdadT.Text = nombrePadre;
                        DocPadUsuMenEdadT.Text = docPadre;
                        NumDocPadUsMeEdT.Text = numDocPadre;
                        TipMadreT.Text = "Madre: ";
                        NomMadUsuMenEdadT.Text = nombreMadre;
                        DocMadUsuMenEdadT.Text = docMadre;
                        NumDocMadUsMeEdT.Text = numDocMadre;
                    }

                    if (tieneMadre)
                    {
                        if (tienePadre)
                        {
                            if (tieneApoderado)
                            {
                                // Same output as the block before it. The guardian, recorded only
                                // when it came before both parents in the list, is not printed.
                                TipMadreT.Text = "";
                                NomMadUsuMenEdadT.Text = "";
                                DocMadUsuMenEdadT.Text = "";
                                NumDocMadUsMeEdT.Text = "";
                                TipPadreT.Text = "";
                                NomPadUsuMenEdadT.Text = "";
                                DocPadUsuMenEdadT.Text = "";
                                NumDocPadUsMeEdT.Text = "";
                                TipPadreT.Text = "Padre: ";
                                NomPadUsuMenEdadT.Text = nombrePadre;
                                DocPadUsuMenEdadT.Text = docPadre;
                                NumDocPadUsMeEdT.Text = numDocPadre;
                                TipMadreT.Text = "Madre: ";
                                NomMadUsuMenEdadT.Text = nombreMadre;
                                DocMadUsuMenEdadT.Text = docMadre;
                                NumDocMadUsMeEdT.Text = numDocMadre;
                            }
                        }
                    }

                    // The relationships present matched none of 2, 3 or 11, so the minor has no
                    // printable relative.
                    if (!tieneMadre && !tienePadre && !tieneApoderado)
                    {
                        // m_tramite holds the requested procedure here, so the message names the
                        // requested number.
                        MessageBox.Show("Falta ingresar los datos de un familiar, Apoderado, Padre o Madre, para el trámite : " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                    MessageBox.Show("Falta ingresar los datos de un familiar, Padre o Madre para el trámite: " + m_tramite.NumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Only the texts are cleared for adults; the Visible state of the eight controls
                // is left unchanged.
                TipMadreT.Text = "";
                NomMadUsuMenEdadT.Text = "";
                DocMadUsuMenEdadT.Text = "";
                NumDocMadUsMeEdT.Text = "";
                TipPadreT.Text = "";
                NomPadUsuMenEdadT.Text = "";
                DocPadUsuMenEdadT.Text = "";
                NumDocPadUsMeEdT.Text = "";
            }

            // For duplicates and data modifications other than type 117, the card of the switched
            // procedure is written back to the service with the last card's expiry. Loading the
            // preview therefore changes stored data for these procedure types.
            m_tramite = m_tramiteDuplicado;
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                // This is the same lookup as carnetExtranjeria earlier, made again after the
                // switch.
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                if (carnet != null)
                {
                    // The test reads the requested procedure's type. The expiry written is
                    // m_CarnetExtrUlt.FechaCaducidad, so a last card has to exist at this point.
                    if (m_tramiteDuplicado.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        Globales.ServicioRemoto.CarnetExtranjeriaActualizarFechaCaducidad(carnet.IdCarnet, m_CarnetExtrUlt.FechaCaducidad);
                }
            }

            // The OCR data is generated from the switched procedure's number when the request is a
            // duplicate or a data modification.
            GenerarOcr(m_persona, m_tramite.NumeroTramite);
            // The previous photo, signature and fingerprint are detached and disposed before new
            // ones are loaded, to release their GDI+ resources. The boxes stay empty if the images
            // turn out to be missing below.
            Image image1 = picRostro.Image;
            picRostro.Image = null;
            if (image1 != null)
                image1.Dispose();
            Image image2 = picFirma.Image;
            picFirma.Image = null;
            if (image2 != null)
                image2.Dispose();
            Image image3 = picHuella.Image;
            picHuella.Image = null;
            if (image3 != null)
                image3.Dispose();
            // Makes the form lay out its controls again after the text, width and visibility
            // changes above.
            PerformLayout();
            // Returns before the image step when no requested procedure is stored.
            if (m_tramiteDuplicado == null)
                return;
            m_tramite = m_tramiteDuplicado;
            // Images come from the card procedure for DUP_CE and data-modification requests, the
            // same switch used for the card lookup.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramite = RetornaTramiteCarnet(m_tramite);
            // A null image list clears the form. An empty list first gets one retry with nroTram;
            // note that this reads nroTram, not the number in ctlNroTramite.
            if (m_tramite.Imagenes == null)
            {
                MessageBox.Show("Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - UNIE.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LimpiarClick();
                // This return comes before the final restore, so m_tramite can still hold the card
                // procedure after the form is cleared.
                return;
            }

            if (m_tramite.Imagenes.Count == 0)
            {
                // The reread replaces m_tramite with nroTram's procedure. If it has images, those
                // are shown instead of the card procedure's. Its Imagenes is read without a null
                // test.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(nroTram, true);
                if (m_tramite.Imagenes.Count == 0)
                {
                    string mensaje = "Hay un problema con los datos biométricos de la persona asociada a este trámite.\r\nEl ciudadano extranjero no registra imágenes en la base de datos.\r\nComuníquese con el Administrador del Sistema - UNIE.";
                    // For types 117, 64 and 111 of the requested procedure, the message points the
                    // user to the image capture form.
                    if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE || m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE)
                        mensaje = "El último trámite de Inscripción no tiene las huellas activas, Porfavor ir al formulario de captura de imagenes";
                    // The message is shown first, and the form is cleared after the user closes
                    // it.
                    MessageBox.Show(mensaje, "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LimpiarClick();
                    // When this return is taken, m_tramite holds nroTram's reread procedure.
                    return;
                }
            }

            // The caption control is reset before the loop. Inside the loop, only the no-finger
            // case writes to it again.
            labelTextBoxHorizontal.Habilitar_visible(false);
            ((Control)labelTextBoxHorizontal).Text = "";
            // One image of each kind is shown. F is the photo, H is a fingerprint and M is the
            // signature; a later image of the same kind replaces an earlier one.
            for (int index = 0; index < m_tramite.Imagenes.Count; ++index)
            {
                // The finger shown is the first one present in this priority order: ID=1, II=2,
                // PD=3, PI=4, MD=5, MI=6, AD=7, AI=8, QD=9, QI=10. Each test applies only while no
                // finger has been chosen. For example, with only PD and MI captured, dedoHuella is
                // "3" and PD is shown. The value is the same on every pass of the loop.
                string dedoHuella = "0";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "ID") == null)
                    dedoHuella = "0";
                else
                    dedoHuella = "1";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "II") != null && dedoHuella == "0")
                    dedoHuella = "2";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "PD") != null && dedoHuella == "0")
                    dedoHuella = "3";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "PI") != null && dedoHuella == "0")
                    dedoHuella = "4";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "MD") != null && dedoHuella == "0")
                    dedoHuella = "5";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "MI") != null && dedoHuella == "0")
                    dedoHuella = "6";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "AD") != null && dedoHuella == "0")
                    dedoHuella = "7";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "AI") != null && dedoHuella == "0")
                    dedoHuella = "8";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "QD") != null && dedoHuella == "0")
                    dedoHuella = "9";
                if (m_tramite.Imagenes.Find(x => x.IdDedo == "QI") != null && dedoHuella == "0")
                    dedoHuella = "10";
                // With no known finger code, the fingerprint caption reads "No Registra" in red.
                if (dedoHuella == "0")
                {
                    ((Control)labelTextBoxHorizontal).Text = "No Registra";
                    // Red is the only color passed to Habilitar_color_font anywhere in this
                    // method.
                    labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                }

                // Tipo values other than F, H and M match no case, and the loop moves on to the
                // next image.
                switch (m_tramite.Imagenes[index].Tipo)
                {
                    case "F":
                        // The stream is not disposed. Image.FromStream needs it to stay open for
                        // as long as the image is used.
                        MemoryStream streamRostro = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                        // Image.FromStream decodes the bytes. Bytes that are not a valid image
                        // make it throw, which ends the load with the picture boxes partly filled.
                        picRostro.Image = Image.FromStream(streamRostro);
                        // continue moves to the next image, as break would here.
                        continue;
                    case "H":
                        // A fingerprint is shown only when its code is the chosen finger and its
                        // bytes are present. If the chosen finger's bytes are null, no fingerprint
                        // is shown at all, even when another finger has data.
                        if (m_tramite.Imagenes[index].IdDedo == "ID" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "1")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        // Each finger block follows the same pattern. dedoHuella holds one value,
                        // so at most one code can pass, and a later image with that code replaces
                        // the one shown.
                        if (m_tramite.Imagenes[index].IdDedo == "II" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "2")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "PD" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "3")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "PI" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "4")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "MD" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "5")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "MI" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "6")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "AD" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "7")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "AI" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "8")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "QD" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "9")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        if (m_tramite.Imagenes[index].IdDedo == "QI" && m_tramite.Imagenes[index].Imagen != null && dedoHuella == "10")
                        {
                            MemoryStream streamHuella = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                            picHuella.Image = Image.FromStream(streamHuella);
                            ((Control)lblNombreDedo).Text = NombreDedo(m_tramite.Imagenes[index].IdDedo);
                            continue;
                        }

                        // With no known finger code, every H image writes the red caption again.
                        if (dedoHuella == "0")
                        {
                            ((Control)labelTextBoxHorizontal).Text = "No Registra";
                            labelTextBoxHorizontal.Habilitar_color_font(Color.Red);
                            continue;
                        }

                        // An H image whose code is not the chosen finger is skipped.
                        continue;
                    case "M":
                        // A signature record with null bytes leaves the signature box empty.
                        if (m_tramite.Imagenes[index].Imagen == null)
                            break;
                        // The signature stream stays open, like the photo's.
                        MemoryStream streamFirma = new MemoryStream(m_tramite.Imagenes[index].Imagen);
                        picFirma.Image = Image.FromStream(streamFirma);
                        break;
                }
            }

            // Restores the requested procedure, so callers always find m_tramite pointing to the
            // procedure that was asked for.
            m_tramite = m_tramiteDuplicado;
        }
    }
}
