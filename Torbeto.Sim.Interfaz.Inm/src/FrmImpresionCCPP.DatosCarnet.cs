/*
 * Assembles one CarnetExtRpt row for printing a card. It reloads the trámite named by the caller
 * and gathers its photo, signature and fingerprint images. It then adds person, foreigner, card,
 * office and residence data, plus relative data for minors, each read one call at a time from
 * Globales.ServicioRemoto. The form fields m_tramite, m_tramiteDuplicado and m_persona act as
 * shared working state: m_tramite swaps back and forth between the reloaded trámite and the
 * RetornaTramiteCarnet result, and m_tramiteDuplicado is what it is reset to each time. A call
 * needs m_tramite to be set already, because the person's trámite list is read from its IdPersona
 * before anything else.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP: Form
    {
        #region Metodo obtener informacion del asociado
        /// <summary>
        /// Builds the report row for one card from the procedure number. It shows a message box and
        /// returns null whenever the person, biometrics, authority signature, address or minor's
        /// family data is missing. It overwrites m_tramite, m_tramiteDuplicado and m_persona along
        /// the way.
        /// </summary>
        EntidadesRpt.CarnetExtRpt GetCPTPInfo(string sNroTram)
        {
            // Receives the result of the Interpol check further down. Only the value 1 changes the
            // card, and the starting 0 is what remains if that check is never reached.
            int Response = 0;
            // Stays null until the card's person record is found, so every early return hands back
            // null rather than a half-filled row. The row is created only after the second
            // PersonaLeer succeeds.
            EntidadesRpt.CarnetExtRpt _CarnetRptCCPP = null;

            // Lists every trámite of the person behind the current m_tramite. The scan only sets
            // flagTramSelect when sNroTram matches one of them after trimming both sides. An empty
            // list or no match leaves the flag false.
            List<Tramite> todaInf = Globales.ServicioRemoto.TramiteBuscarPorUidPer(m_tramite.IdPersona);
            bool flagTramSelect = false;

            if (todaInf.Count > 0)
            {
                for (int i = 0; i < todaInf.Count; i++)
                {
                    // sNroTram must not be null, since Trim is called on it on every pass. The
                    // comparison is exact and case-sensitive, so " AB123 " matches "AB123" but
                    // "ab123" does not.
                    if (sNroTram.Trim() == todaInf[i].NumeroTramite.Trim())
                    {
                        flagTramSelect = true;
                        // Stopping at the first hit is enough because only the flag is kept. A
                        // procedure number listed twice gives the same result as one listed once.
                        break;
                    }
                }
            }

            // Holds the images of the trámite loaded before this call. This must run before
            // m_tramite is replaced on the reload below, or those images are lost. It stays empty
            // unless sNroTram appears among the person's trámites and that trámite already carries
            // images.
            List<ImagenExtranjero> CamFotoDelTramSelect = new List<ImagenExtranjero>();
            if (flagTramSelect)
            {
                // When the flag is set, the previous trámite's Imagenes must be non-null, because
                // Count is read on it. The list is taken by reference, so the capture holds the
                // same List object as that trámite, not a copy of it.
                if (m_tramite.Imagenes.Count > 0)
                {
                    CamFotoDelTramSelect = m_tramite.Imagenes;
                }
            }
            // From here on m_tramite is the freshly read trámite for sNroTram, so any state held
            // by the previous m_tramite has to be captured before this point. After the
            // assignment below, m_tramiteDuplicado refers to the same object as this fresh
            // m_tramite. Later steps use it to put m_tramite back after RetornaTramiteCarnet swaps
            // it out.
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, true);
            // On this path m_tramite is left null, because the field was already overwritten
            // before the check. A caller that reads the field after a null result cannot assume
            // the earlier trámite is still there.
            if (m_tramite == null)
            {
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            m_tramiteDuplicado = m_tramite;
            // Type 122 trámites are passed through RetornaTramiteCarnet, and its result replaces
            // m_tramite. The same swap is repeated before the image loop, because m_tramite is
            // reset to m_tramiteDuplicado in between.
            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
            }

            // This block runs only when the reloaded trámite has no images. The WSQ listing is
            // appended after the photo list, so later steps read both.
            if (m_tramite.Imagenes.Count == 0)
            {
                // Images captured from the earlier trámite take precedence over a fresh read. Only
                // when none were captured is the person's latest image set requested. That request
                // uses the IdPersona of m_tramite as it stands after any type 122 swap.
                if (CamFotoDelTramSelect.Count == 0)
                {
                    CamFotoDelTramSelect = Globales.ServicioRemoto.ImagenExtranjeroListarPorPersonaUltimo(m_tramite.IdPersona);
                }
                m_tramite.Imagenes = CamFotoDelTramSelect;
                // A null result skips the append entirely. An empty list passes the check and
                // simply adds nothing.
                List<ImagenExtranjero> TodaImgBio = Globales.ServicioRemoto.ImagenExtranjeroWSQListarUltimasPorIdPersona(m_tramite.IdPersona);
                if (TodaImgBio != null)
                {
                    // Copying into a new List before AddRange keeps the WSQ entries out of the
                    // list object that may still be shared with the earlier trámite or with the
                    // service result. The ?? guard turns a null photo list into an empty one, so
                    // only the WSQ entries remain. Example: two photo entries plus three WSQ
                    // entries give five entries, photos first.
                    m_tramite.Imagenes = new List<ImagenExtranjero>(m_tramite.Imagenes ?? new List<ImagenExtranjero>());
                    m_tramite.Imagenes.AddRange(TodaImgBio);
                }
            }

            if (m_tramite == null)
            {
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                // Guid.Empty marks a trámite with no person attached. The check runs on the
                // possibly swapped m_tramite, so for type 122 it is the RetornaTramiteCarnet
                // result that must carry a person.
                if (m_tramite.IdPersona == Guid.Empty)
                {
                    MessageBox.Show("El trámite " + sNroTram + " aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
                // This first person read serves only the checks and messages just below. It is
                // replaced further down by the person read through the card record.
                m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
                if (m_persona == null)
                {
                    MessageBox.Show("El registro de la persona asociada a este trámite (" + m_tramite.NumeroTramite + ") esta incompleto.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
                // Used only in messages. The Trim in those messages drops the trailing space left
                // when ApellidoMaterno is empty, so "PAZ" plus "" shows as "PAZ".
                string sNombreComp = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                // Null and empty image lists both block printing with the same warning. Both
                // checks see the list as it stands after the optional reload and WSQ append above.
                if (m_tramite.Imagenes == null)
                {
                    MessageBox.Show("La biometría de  " + sNombreComp.Trim() + ", " + m_persona.Nombre + " aún no esta completa.\r\nNo puede imprimir este Carné", "Advertencia:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                if (m_tramite.Imagenes.Count == 0)
                {
                    MessageBox.Show("La biometría de  " + sNombreComp.Trim() + ", " + m_persona.Nombre + " aún no esta completa.\r\nNo puede imprimir este Carné", "Advertencia:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                // The card record is read by procedure number, and the person is read again
                // through the card's own uIdPersona. This replaces the person loaded above, so all
                // printed person data comes from the card's person record.
                CarneCPP CCPP = Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                // CCPP.uIdPersona can differ from m_tramite.IdPersona. From here on, the foreigner
                // record, the names, the card number and the relatives all follow the card's
                // person.
                m_persona = Globales.ServicioRemoto.PersonaLeer(CCPP.uIdPersona);
                if (m_persona != null)
                {
                    // Report fields that no branch below assigns keep the values a new
                    // CarnetExtRpt starts with.
                    _CarnetRptCCPP = new CarnetExtRpt();

                    // The foreigner record supplies the civil status id, the residence ubigeo id
                    // and the street address used further down. It is read by the card person's
                    // IdPersona.
                    Extranjero _extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    if (_extranjero == null)
                    {
                        MessageBox.Show("Los datos del extranjero " + sNombreComp.Trim() + ", " + m_persona.Nombre + " no están completos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return null;
                    }

                    // Surname text of up to 25 characters goes to Apellidos; longer text goes to
                    // ApellidosL. Exactly one of the two is non-empty. Example: a combined surname
                    // of 26 characters leaves Apellidos as "" and fills ApellidosL.
                    if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) <= 25)
                    {
                        // The surnames are joined with one space, so an empty maternal surname
                        // leaves a trailing space in Apellidos, and the length test counts that
                        // space. Example: "PAZ" and "LUNA" give "PAZ LUNA", 8 characters, which
                        // goes to Apellidos.
                        _CarnetRptCCPP.Apellidos = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                        _CarnetRptCCPP.ApellidosL = "";
                    }
                    else if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) > 25)
                    {
                        _CarnetRptCCPP.Apellidos = "";
                        _CarnetRptCCPP.ApellidosL = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                    }
                    // Same 25-character split for given names, between Nombres and NombresL.
                    if (ContarCaracteres(m_persona.Nombre) <= 25)
                    {
                        // Nombre is copied untrimmed, so any leading or trailing spaces count
                        // toward the 25-character limit and are printed.
                        _CarnetRptCCPP.Nombres = m_persona.Nombre;
                        _CarnetRptCCPP.NombresL = "";
                    }
                    else if (ContarCaracteres(m_persona.Nombre) > 25)
                    {
                        _CarnetRptCCPP.Nombres = "";
                        _CarnetRptCCPP.NombresL = m_persona.Nombre;
                    }

                    // Nacionalidad is the text of the country master entry looked up by the
                    // person's nationality id, not the id itself.
                    _CarnetRptCCPP.Nacionalidad = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                    // When chkFecNac is checked, the birth date is taken as typed into the three
                    // controls instead of from the person record.
                    if (chkFecNac.Checked == false)
                    {
                        // Built from the person's FechaNacimiento. RetornaDia and RetornaMes
                        // supply the day and month text, and the year comes from DateTime.Year, so
                        // a year of 1990 prints as "1990". The three parts are separated by single
                        // spaces.
                        _CarnetRptCCPP.FechaNacxx = RetornaDia(m_persona.FechaNacimiento) + " " + RetornaMes(m_persona.FechaNacimiento) + " " + m_persona.FechaNacimiento.Year.ToString();
                    }
                    else if (chkFecNac.Checked == true)
                    {
                        // The three control texts are joined as typed and are not checked. Empty
                        // boxes still produce the separating spaces.
                        _CarnetRptCCPP.FechaNacxx = ctlFechaNacD.Text + " " + ctlFecNacM.Text + " " + ctlFecNacA.Text;
                    }
                    _CarnetRptCCPP.Sexo = m_persona.Sexo;
                    // EstCivil is filled from the civil status master entry keyed by the
                    // foreigner's IdEstadoCivil.
                    _CarnetRptCCPP.EstCivil = Globales.EstadoCivilMaestro[_extranjero.IdEstadoCivil].IdEstadoCivil;
                    // dFCaducidad carries the card record's own expiry date. The FVencimiento and
                    // FCaducidad texts are computed separately by FechaVencPTP from the trámite,
                    // so the report holds both sources in different fields.
                    _CarnetRptCCPP.dFCaducidad = CCPP.dFechaCaducidad;

                    // m_tramite is reset to m_tramiteDuplicado before the expiry date is worked
                    // out. FechaVencPTP therefore always sees the reloaded trámite, never the one
                    // returned by RetornaTramiteCarnet. FechaVencPTP is called three times here,
                    // once each for day, month and year.
                    m_tramite = m_tramiteDuplicado;
                    _CarnetRptCCPP.FVencimiento = "Fec. Vencimiento:\t" + RetornaDia(FechaVencPTP(m_tramite)) + " " + RetornaMes(FechaVencPTP(m_tramite)) + " " + FechaVencPTP(m_tramite).Year.ToString();
                    // The reset and the type 122 swap are done again, so the image loop reads the
                    // same trámite that passed the biometric checks above.
                    m_tramite = m_tramiteDuplicado;
                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                    }

                    // The chosen finger is worked out again on every pass but never changes within
                    // a call. The first code present, in the order ID, II, PD, PI, MD, MI, AD, AI,
                    // QD, QI, sets indSelDedo to 1 through 10. Example: images with IdDedo "PD"
                    // and "MI" only give "3", so PD is printed.
                    for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                    {
                        // Reset on every pass, so the value the switch uses always comes from the
                        // full ten-code scan of this pass and never from a previous entry.
                        string indSelDedo = "0";
                        // Find returns the first entry with that code, or null. Only presence
                        // counts here. An entry coded "ID" of any Tipo, even one with a null
                        // Imagen, makes ID the chosen finger.
                        ImagenExtranjero ImageHuella1 = m_tramite.Imagenes.Find(x => x.IdDedo == "ID");
                        if (ImageHuella1 == null)
                        {
                            indSelDedo = "0";
                        }
                        else
                        {
                            indSelDedo = "1";
                        }
                        // Each later code takes effect only while indSelDedo is still "0", which
                        // sets the fixed priority order. For example, an "II" entry never becomes
                        // the choice when an "ID" entry exists.
                        ImagenExtranjero ImageHuella2 = m_tramite.Imagenes.Find(x => x.IdDedo == "II");
                        if (ImageHuella2 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "2";
                            }
                        }
                        ImagenExtranjero ImageHuella3 = m_tramite.Imagenes.Find(x => x.IdDedo == "PD");
                        if (ImageHuella3 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "3";
                            }
                        }
                        ImagenExtranjero ImageHuella4 = m_tramite.Imagenes.Find(x => x.IdDedo == "PI");
                        if (ImageHuella4 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "4";
                            }
                        }
                        ImagenExtranjero ImageHuella5 = m_tramite.Imagenes.Find(x => x.IdDedo == "MD");
                        if (ImageHuella5 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "5";
                            }
                        }
                        ImagenExtranjero ImageHuella6 = m_tramite.Imagenes.Find(x => x.IdDedo == "MI");
                        if (ImageHuella6 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "6";
                            }
                        }
                        ImagenExtranjero ImageHuella7 = m_tramite.Imagenes.Find(x => x.IdDedo == "AD");
                        if (ImageHuella7 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "7";
                            }
                        }
                        ImagenExtranjero ImageHuella8 = m_tramite.Imagenes.Find(x => x.IdDedo == "AI");
                        if (ImageHuella8 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "8";
                            }
                        }
                        ImagenExtranjero ImageHuella9 = m_tramite.Imagenes.Find(x => x.IdDedo == "QD");
                        if (ImageHuella9 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "9";
                            }
                        }
                        ImagenExtranjero ImageHuella10 = m_tramite.Imagenes.Find(x => x.IdDedo == "QI");
                        if (ImageHuella10 != null)
                        {
                            if (indSelDedo == "0")
                            {
                                indSelDedo = "10";
                            }
                        }
                        // "No Registra" is set only when none of the ten finger codes appears in
                        // any image entry. It is not cleared later within this method.
                        if (indSelDedo == "0")
                        {
                            _CarnetRptCCPP.SinRegistro = "No Registra";
                        }
                        // Only "F", "M" and "H" entries are used. When several entries share a
                        // type, the last one in the list wins for photo and signature. For "H",
                        // only the entry whose finger matches indSelDedo and whose Imagen is not
                        // null fills ImagenHuella and NombreDedo.
                        switch (m_tramite.Imagenes[i].Tipo)
                        {
                            // A photo entry overwrites ImagenFoto even when its Imagen is null, so
                            // a later photo entry with no bytes replaces an earlier one that had
                            // them.
                            case "F":
                                _CarnetRptCCPP.ImagenFoto = m_tramite.Imagenes[i].Imagen;
                                break;

                            // Signature entries follow the same last-one-wins rule. A null result
                            // after the loop is replaced by the blank resource image further down.
                            case "M":
                                _CarnetRptCCPP.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                                break;

                            // The else chain compares IdDedo against the ten codes in priority
                            // order. Each matched branch ends with break, which leaves the switch
                            // for this entry.
                            case "H":
                                // Example: the chosen finger is "3" (PD) and this entry is "ID"
                                // with an image. The ID branch is entered, but indSelDedo is not
                                // "1", so nothing is copied and the switch ends.
                                if (m_tramite.Imagenes[i].IdDedo == "ID")
                                {
                                    if (m_tramite.Imagenes[i].Imagen != null)
                                    {
                                        if (indSelDedo == "1")
                                        {
                                            _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                            _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    if (m_tramite.Imagenes[i].IdDedo == "II")
                                    {
                                        if (m_tramite.Imagenes[i].Imagen != null)
                                        {
                                            if (indSelDedo == "2")
                                            {
                                                _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                            }
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        if (m_tramite.Imagenes[i].IdDedo == "PD")
                                        {
                                            if (m_tramite.Imagenes[i].Imagen != null)
                                            {
                                                if (indSelDedo == "3")
                                                {
                                                    _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                    _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                }
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            if (m_tramite.Imagenes[i].IdDedo == "PI")
                                            {
                                                if (m_tramite.Imagenes[i].Imagen != null)
                                                {
                                                    if (indSelDedo == "4")
                                                    {
                                                        _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                        _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                    }
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                if (m_tramite.Imagenes[i].IdDedo == "MD")
                                                {
                                                    if (m_tramite.Imagenes[i].Imagen != null)
                                                    {
                                                        if (indSelDedo == "5")
                                                        {
                                                            _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                            _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                        }
                                                    }
                                                    break;
                                                }
                                                else
                                                {
                                                    if (m_tramite.Imagenes[i].IdDedo == "MI")
                                                    {
                                                        if (m_tramite.Imagenes[i].Imagen != null)
                                                        {
                                                            if (indSelDedo == "6")
                                                            {
                                                                _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                                _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                            }
                                                        }
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (m_tramite.Imagenes[i].IdDedo == "AD")
                                                        {
                                                            if (m_tramite.Imagenes[i].Imagen != null)
                                                            {
                                                                if (indSelDedo == "7")
                                                                {
                                                                    _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                                    _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if (m_tramite.Imagenes[i].IdDedo == "AI")
                                                            {
                                                                if (m_tramite.Imagenes[i].Imagen != null)
                                                                {
                                                                    if (indSelDedo == "8")
                                                                    {
                                                                        _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                                        _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                if (m_tramite.Imagenes[i].IdDedo == "QD")
                                                                {
                                                                    if (m_tramite.Imagenes[i].Imagen != null)
                                                                    {
                                                                        if (indSelDedo == "9")
                                                                        {
                                                                            _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                                            _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    if (m_tramite.Imagenes[i].IdDedo == "QI")
                                                                    {
                                                                        if (m_tramite.Imagenes[i].Imagen != null)
                                                                        {
                                                                            if (indSelDedo == "10")
                                                                            {
                                                                                _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                                                                _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Reached only by "H" entries whose IdDedo is none
                                                                        // of the ten codes. It writes the same "No Registra"
                                                                        // text as the earlier check, and only when no finger
                                                                        // was chosen.
                                                                        if (indSelDedo == "0")
                                                                        {
                                                                            _CarnetRptCCPP.SinRegistro = "No Registra";
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // Fallback used when the chosen finger had a null image, or no "H" entry
                    // matched. It takes the first II entry and then the first PD entry, and it
                    // does not check Tipo. ImagenHuella can still be null after both scans.
                    if (_CarnetRptCCPP.ImagenHuella == null)
                    {
                        // Example: PD was chosen but its entry has a null Imagen, so ImagenHuella
                        // is still null. The first "II" entry is then taken and NombreDedo
                        // switches to the II name. Only that first II entry is tried, even if its
                        // Imagen is also null.
                        for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                        {
                            if (m_tramite.Imagenes[i].IdDedo == "II")
                            {
                                _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                break;
                            }
                        }
                        if (_CarnetRptCCPP.ImagenHuella == null)
                        {
                            for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                            {
                                if (m_tramite.Imagenes[i].IdDedo == "PD")
                                {
                                    _CarnetRptCCPP.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    _CarnetRptCCPP.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                    break;
                                }
                            }
                        }
                    }
                    // With no signature, a blank resource image is printed in its place. Otherwise
                    // transparent pixels are painted white before the bytes are stored back.
                    if (_CarnetRptCCPP.ImagenFirma == null)
                    {
                        // ImageManipulation.ConvertirImagenAByte turns the BlankGeneral resource
                        // into bytes, so the report always receives a signature byte array.
                        _CarnetRptCCPP.ImagenFirma = (ImageManipulation.ConvertirImagenAByte(Properties.Resources.BlankGeneral));
                    }
                    else
                    {
                        // The stored signature bytes are decoded, and ReemplazarTransparencia
                        // paints transparent pixels white. imageToByteArray then encodes the
                        // result. The using block disposes the decoded image once the new bytes
                        // have been taken.
                        Image image = byteArrayToImage(_CarnetRptCCPP.ImagenFirma);
                        using (var bitmap = image)
                        {
                            var newBitmap = ReemplazarTransparencia(bitmap, System.Drawing.Color.White);
                            _CarnetRptCCPP.ImagenFirma = imageToByteArray(newBitmap);
                        }
                    }

                    // The card number is read by person id, not by procedure.
                    _CarnetRptCCPP.NroCE = LeerNumeroCPTP(m_persona.IdPersona);
                    // Reset again so that the Interpol check, the second FechaVencPTP use and the
                    // office prefix all read the reloaded trámite, not the RetornaTramiteCarnet
                    // result used by the image loop.
                    m_tramite = m_tramiteDuplicado;
                    // NroCEOld always gets this fixed label text, not an earlier card number.
                    _CarnetRptCCPP.NroCEOld = "CARNE ANTERIOR";
                    if (m_tramite != null)
                    {
                        // A service response of exactly 1 prints the "IV" code; any other value
                        // leaves it empty.
                        Response = Globales.ServicioRemoto.TramiteInmVerificarIngresoInterpolVirtual(m_tramite.NumeroTramite);
                        if (Response == 1)
                        {

                            _CarnetRptCCPP.codInterpolVirtual = "IV";
                        }
                        else
                            _CarnetRptCCPP.codInterpolVirtual = "";
                    }
                    // The date returned here is not stored; the dates below use m_fechaActual.
                    Globales.ServicioRemoto.FechaActual();
                    // AniosTAE, Next, ColOjos and ColCabEstat are filled with fixed literal words,
                    // not with data from the person or the trámite.
                    _CarnetRptCCPP.AniosTAE = "tae";
                    // Fixed text printed as the validity-years field.
                    _CarnetRptCCPP.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                    //datos adicionales
                    _CarnetRptCCPP.Next = "TAE";
                    _CarnetRptCCPP.ColOjos = "Ojos";
                    _CarnetRptCCPP.ColCabEstat = "cabello";
                    //datos adicionales
                    _CarnetRptCCPP.FInscripcion = "Fec. Aprobación:\t" + RetornaDia(CCPP.dFechaInscripcion) + " " + RetornaMes(CCPP.dFechaInscripcion) + " " + CCPP.dFechaInscripcion.Year.ToString();
                    // The day, month and year all come from m_fechaActual.
                    _CarnetRptCCPP.FExpedicion = RetornaDia(m_fechaActual) + " " + RetornaMes(m_fechaActual) + " " + m_fechaActual.Year.ToString();
                    // NumeroPasaporte receives the card's person, so the passport number comes
                    // from the same record as the names above.
                    _CarnetRptCCPP.NroPasaporte = NumeroPasaporte(m_persona);
                    // Uses the same day, month and year pattern as FVencimiento but without its
                    // label. m_tramite is the reloaded trámite here, so both texts describe the
                    // same date.
                    _CarnetRptCCPP.FCaducidad = RetornaDia(FechaVencPTP(m_tramite)) + " " + RetornaMes(FechaVencPTP(m_tramite)) + " " + FechaVencPTP(m_tramite).Year.ToString();

                    // The whole office list is fetched on every call and scanned in order below.
                    List<Dependencia> lstOficinas = Globales.ServicioRemoto.DependenciaListarRegistros();
                    // The office is chosen from the first two characters of the procedure number,
                    // matched against PrefijoTramite. The first match wins, and with no match the
                    // place shows an empty sigla. This needs a procedure number of at least two
                    // characters.
                    string prefijo = m_tramite.NumeroTramite.Substring(0, 2);
                    // Stays empty when no office prefix matches, and that empty text is what the
                    // place line prints.
                    string prefijooficina = "";
                    foreach (Dependencia item in lstOficinas)
                    {
                        if (prefijo == item.PrefijoTramite)
                        {
                            prefijooficina = item.Sigla;
                            break;
                        }
                    }
                    // With no prefix match the text is "Lug. Expedición:" followed by two spaces,
                    // because the empty sigla sits between the fixed space and the trailing one.
                    _CarnetRptCCPP.LExpedicion = "Lug. Expedición: " + prefijooficina + " ";
                    try
                    {
                        // The authority signature is read from the user whose login is
                        // Configuracion.Director. It is rotated 90 degrees and stored as JPEG
                        // bytes. A missing user or a missing signature stops the print with a
                        // message and returns null.
                        string login = Configuracion.Director;
                        Usuario _Usuario = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(login);
                        // A login that resolves to no user stops the print. This check must come
                        // first because UsuarioObtenerFirma needs that user's IdOperador.
                        if (_Usuario == null)
                        {
                            MessageBox.Show("Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return null;
                        }
                        else
                        {
                            Img _Img = Globales.ServicioRemoto.UsuarioObtenerFirma(_Usuario.IdOperador);
                            if (_Img != null)
                            {
                                // The stored bytes are decoded into a Bitmap through a
                                // MemoryStream. The stream is closed only after Save, because a
                                // Bitmap built from a stream keeps reading from it.
                                var ms = new MemoryStream(_Img.Imagen);
                                Image bitmap = new Bitmap(ms);

                                // RotateImage turns the signature a quarter turn before encoding.
                                // Saving as JPEG flattens any transparency the source image had.
                                bitmap = ImageManipulation.RotateImage(bitmap, 90);
                                MemoryStream mse = new MemoryStream();
                                bitmap.Save(mse, System.Drawing.Imaging.ImageFormat.Jpeg);
                                // ToArray copies the encoded bytes, so closing both streams right
                                // afterwards leaves ImagenFirmaAut intact.
                                _CarnetRptCCPP.ImagenFirmaAut = mse.ToArray();
                                mse.Close();
                                ms.Close();
                            }
                            else
                            {
                                _CarnetRptCCPP.ImagenFirmaAut = null;
                                MessageBox.Show("Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return null;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any exception in the signature block goes to SimException.LanzarError.
                        // If that call returns, the method continues with ImagenFirmaAut as it was
                        // when the failure happened.
                        SimException.LanzarError(exc);
                    }
                    List<Ubigeo> toListUbigeo = new List<Ubigeo>();
                    // The ubigeo list is first requested with IdUbigeoDomicilio as it stands,
                    // before the checks below look at that id.
                    toListUbigeo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(_extranjero.IdUbigeoDomicilio);
                    string strUbigeo = "";
                    if (_extranjero != null)
                    {
                        // "000000", empty and null are all treated as an unset ubigeo. A missing
                        // street address stops the print before the ubigeo list is checked.
                        if (_extranjero.IdUbigeoDomicilio != null && _extranjero.IdUbigeoDomicilio.Trim() != "" && _extranjero.IdUbigeoDomicilio != "000000")
                        {
                            // When the id holds a real value, the list is requested again with the
                            // same id. For null, empty or "000000", the earlier result is kept and
                            // judged by the checks that follow.
                            toListUbigeo = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(_extranjero.IdUbigeoDomicilio);
                        }
                        if (_extranjero.Domicilio == null || _extranjero.Domicilio.Trim() == "")
                        {
                            MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            toListUbigeo = null;
                            return null;
                        }
                    }
                    //validar si sus datos con v/nulo
                    if (toListUbigeo == null)
                    {
                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        toListUbigeo = null;
                        return null;
                    }
                    // The first consolidated entry decides the result. A "000000" id there counts
                    // as an unregistered residence and stops the print.
                    if (toListUbigeo[0].IdUbigeo == "000000")
                    {
                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        toListUbigeo = null;
                        return null;
                    }
                    // Only the first entry's Nombre is used, so the list must hold at least one
                    // entry. The split below expects the name in department/province/district
                    // form.
                    strUbigeo = toListUbigeo[0].Nombre;
                    string fileName = strUbigeo;
                    string depart = "";
                    string prov = "";
                    string distri = "";
                    bool flagDepart = false;
                    bool flagProv = false;
                    bool flagDist = false;
                    // contBarras starts at 1 and goes up by one for each slash that splits. A
                    // value of 1 means no slash has been seen yet, and 3 means both splitting
                    // slashes have been seen.
                    int contBarras = 1;
                    // Splits the ubigeo name on "/" into department, province and district.
                    // Example: "LIMA/LIMA/MIRAFLORES" gives "LIMA", "LIMA" and "MIRAFLORES". Only
                    // the first two slashes split. Any later slash is dropped, and the text after
                    // it carries on into distri, so "A/B/C/D" gives a district of "CD".
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // Convert.ToString on a char gives a one-character string, so this is a
                        // plain slash test. Slashes are never copied into the parts.
                        if (Convert.ToString(fileName[i]) == "/")
                        {
                            if (contBarras == 1)
                            {
                                flagDepart = true;
                                contBarras++;
                            }
                            else if (contBarras == 2)
                            {
                                flagProv = true;
                                contBarras++;
                            }
                        }
                        else
                        {
                            // Characters are routed by the flags: before the first slash they go
                            // into depart, between the first and second slash into prov, and after
                            // that into distri. flagDist is never set, so every later non-slash
                            // character lands in distri.
                            if (!flagDepart)
                            {
                                depart += Convert.ToString(fileName[i]);
                            }
                            else if (!flagProv)
                            {
                                prov += Convert.ToString(fileName[i]);
                            }
                            else if (!flagDist)
                            {
                                distri += Convert.ToString(fileName[i]);
                            }
                        }
                    }
                    // Example: depart "LIMA" and prov "LIMA" give "Departamento: LIMA  Provincia:
                    // LIMA", with two spaces before "Provincia".
                    _CarnetRptCCPP.Depart_Prov = "Departamento: " + depart + "  Provincia: " + prov;
                    _CarnetRptCCPP.Distrito = "Distrito: " + distri;

                    // The same three parts are joined with " / ". A name with no slash leaves prov
                    // and distri empty, so the text ends in " /  / ".
                    _CarnetRptCCPP.Departamento_Provincia_Distrito = depart + " / " + prov + " / " + distri;
                    _CarnetRptCCPP.ER = "Dirección / Address: ";
                    // Domicilio was checked above to be non-empty, so on a successful return the
                    // address line always has text.
                    _CarnetRptCCPP.Direccion = _extranjero.Domicilio;

                    // Parent or guardian data is filled only when the computed age is under 18;
                    // adults get blank parent fields.
                    string sEdad = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual).ToString();
                    // Example: CalcularEdad giving 17 becomes "17" and then 17, so the minor
                    // branch runs, while 18 takes the adult branch. The age is measured at
                    // m_fechaActual, not at the server date read above.
                    if (Convert.ToInt32(sEdad) < 18)
                    {
                        // The empty list is replaced by the service result on the next line.
                        List<Familiar> fam = new List<Familiar>();
                        fam = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);

                        List<DocFamiliar> doc = new List<DocFamiliar>();
                        List<DocFamiliar> docpad = new List<DocFamiliar>();
                        List<DocFamiliar> docApo = new List<DocFamiliar>();
                        // The document type and number strings start empty. A relative whose only
                        // documents are "NNN" or non-principal therefore prints blank document
                        // fields. The three flags record which kinds of relative row appeared, and
                        // they drive the final slot choice after the loop.
                        string tipMad = "";
                        string numMad = "";
                        string tipPad = "";
                        string numPad = "";
                        string tipApo = "";
                        string numApo = "";
                        string NomMadre = "";
                        string NomPadre = "";
                        string NomApo = "";
                        bool flagMad = false;
                        bool flagPad = false;
                        bool flagApo = false;
                        // A minor with no family rows cannot be printed; the method shows a
                        // message and returns null.
                        if (fam.Count > 0)
                        {
                            // Rows are handled in list order, and a later row of the same kind
                            // overwrites the earlier one's texts. For example, with two mother
                            // rows the second mother's name is kept, together with her documents
                            // when she has a principal one.
                            foreach (Familiar item in fam)
                            {
                                // IdParentesco 3 is handled as the mother, 2 as the father and 11
                                // as the apoderado.
                                if (item.IdParentesco == 3)
                                {
                                    // The mother's documents are read into docpad, the same list
                                    // variable the father branch reuses. Only the tipMad and
                                    // numMad strings carry the result forward.
                                    docpad = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);
                                    if (docpad.Count > 0)
                                    {
                                        foreach (DocFamiliar item2 in docpad)
                                        {
                                            // Only principal documents whose type is not "NNN" are
                                            // used, and the last such document in the list wins.
                                            // The label is padded to line up on the card: CIP, DNI
                                            // and CE get five spaces after the colon, RUC gets
                                            // three and any other type gets four.
                                            if (item2.IdDocumento != "NNN" && item2.Principal == true)
                                            {
                                                // IdDocumento is trimmed only for the CE comparison.
                                                // A padded "CE " still gets the five-space label,
                                                // while a padded "DNI " falls through to the
                                                // four-space case.
                                                if (item2.IdDocumento == "CIP" || item2.IdDocumento == "DNI" || item2.IdDocumento.Trim() == "CE")
                                                {
                                                    tipMad = item2.IdDocumento + ":     ";
                                                }
                                                else if (item2.IdDocumento == "RUC")
                                                {
                                                    tipMad = item2.IdDocumento + ":   ";
                                                }
                                                else
                                                {
                                                    tipMad = item2.IdDocumento + ":    ";
                                                }
                                                numMad = item2.NumeroDoc;
                                            }
                                        }
                                    }
                                    // The "Madre: " label is set as soon as a mother row appears.
                                    // The final block after the loop writes it again or clears it.
                                    _CarnetRptCCPP.TipMadre = "Madre: ";
                                    if (item.Paterno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        // When both surname and given name are present, only the
                                        // first given name is kept if it contains a space. While
                                        // "surname, name" is longer than 22 characters, the
                                        // surname is cut at the position PosicionEspacios returns
                                        // and the text is measured again. These cuts are written
                                        // back into the Familiar item itself.
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        // indxEsp and indxEspA are the first space positions in
                                        // the trimmed given name and surname, or -1. The four
                                        // branches below cover every combination of those spaces
                                        // being present or absent.
                                        int indxEspA = item.Paterno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            // With no spaces in either part, no length check is
                                            // made, so a one-word surname and name are printed
                                            // whole even past 22 characters.
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            // Only the given name up to its first space is kept.
                                            // The surname has no space, so it cannot be shortened
                                            // further. Example: "PAZ" and "ANA LUZ" give "PAZ,
                                            // ANA".
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            // Example of the loop: if "surname, name" is 30
                                            // characters, the surname is cut at the position
                                            // PosicionEspacios reports for the count
                                            // ContarEspacios gives, and the length is measured
                                            // again until it is 22 or less. item.Paterno keeps the
                                            // cut text afterwards.
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            // The shortened given name is written back into
                                            // item.Nombre before the surname loop, so the loop
                                            // measures the text with the first given name only.
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        // Same handling as the paternal branch, with Materno
                                        // serving as the surname because Paterno is empty.
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        int indxEspA = item.Materno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                    {
                                        // With no surnames, a single-word name is printed in full
                                        // even when it is over 22 characters. A multi-word name is
                                        // cut down until it fits in 22 characters.
                                        int Env = ContarCaracteres(item.Nombre.Trim());
                                        if (Env > 22)
                                        {
                                            int espcs = item.Nombre.Trim().IndexOf(" ");
                                            if (espcs == -1)
                                            {
                                                _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                            }
                                            else
                                            {
                                                while (Env > 22)
                                                {
                                                    int nro = ContarEspacios(item.Nombre.Trim());
                                                    int pos = PosicionEspacios(item.Nombre.Trim(), nro);
                                                    item.Nombre = item.Nombre.Trim().Substring(0, pos);
                                                    _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                                    Env = ContarCaracteres(_CarnetRptCCPP.NomMadUsuMenEdad);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                        }
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        // Reached when both Materno and Nombre are empty, whatever
                                        // Paterno holds. The paternal surname is printed without
                                        // any length limit.
                                        _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim();
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        // Reached when Paterno and Nombre are empty but Materno is
                                        // not. Only the maternal surname is printed.
                                        _CarnetRptCCPP.NomMadUsuMenEdad = item.Materno.Trim();
                                    }

                                    // tipMad and numMad hold the last principal document found for
                                    // this or any earlier mother row. A mother with no such
                                    // document keeps the previous values, which are empty at
                                    // first.
                                    _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                    _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                    // NomMadre keeps the mother's text apart from the report
                                    // field, which the apoderado branch may overwrite later in the
                                    // loop.
                                    flagMad = true;
                                    NomMadre = _CarnetRptCCPP.NomMadUsuMenEdad;
                                }
                                // Father rows follow the same document, label and name-shortening
                                // rules as mother rows. They write to the Pad fields and to tipPad
                                // and numPad.
                                if (item.IdParentesco == 2)//PADRE
                                {
                                    docpad = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);
                                    if (docpad.Count > 0)
                                    {
                                        foreach (DocFamiliar item2 in docpad)
                                        {
                                            if (item2.IdDocumento != "NNN" && item2.Principal == true)
                                            {
                                                if (item2.IdDocumento == "CIP" || item2.IdDocumento == "DNI" || item2.IdDocumento.Trim() == "CE")
                                                {
                                                    tipPad = item2.IdDocumento + ":     ";
                                                }
                                                else if (item2.IdDocumento == "RUC")
                                                {
                                                    tipPad = item2.IdDocumento + ":   ";
                                                }
                                                else
                                                {
                                                    tipPad = item2.IdDocumento + ":    ";
                                                }
                                                numPad = item2.NumeroDoc;
                                            }
                                        }
                                    }
                                    // Set as soon as a father row appears. The final block writes
                                    // it again or clears it.
                                    _CarnetRptCCPP.TipPadre = "Padre: ";
                                    if (item.Paterno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        int indxEspA = item.Paterno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        int indxEspA = item.Materno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                    {
                                        int Env = ContarCaracteres(item.Nombre.Trim());
                                        if (Env > 22)
                                        {
                                            int espcs = item.Nombre.Trim().IndexOf(" ");
                                            if (espcs == -1)
                                            {
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                            }
                                            else
                                            {
                                                while (Env > 22)
                                                {
                                                    int nro = ContarEspacios(item.Nombre.Trim());
                                                    int pos = PosicionEspacios(item.Nombre.Trim(), nro);
                                                    item.Nombre = item.Nombre.Trim().Substring(0, pos);
                                                    _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                                    Env = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                        }
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim();
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim();
                                    }

                                    _CarnetRptCCPP.DocPadUsuMenEdad = tipPad;
                                    _CarnetRptCCPP.NumDocPadUsMeEd = numPad;

                                    // NomPadre is saved here because NomPadUsuMenEdad is reused
                                    // for apoderado text on later rows. The final block prints
                                    // NomPadre, not the field.
                                    NomPadre = _CarnetRptCCPP.NomPadUsuMenEdad;
                                    flagPad = true;
                                }
                                // Apoderado document data is kept in tipApo and numApo, and the
                                // name is written into NomPadUsuMenEdad. NomPadUsuMenEdad is
                                // overwritten several times below. The branches that follow decide
                                // which text is finally kept in NomApo and NomMadre.
                                if (item.IdParentesco == 11)//APODERADO
                                {
                                    // The apoderado's documents go into tipApo and numApo. The
                                    // final block places them in the mother slot when only an
                                    // apoderado was found.
                                    docApo = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);
                                    if (docApo.Count > 0)
                                    {
                                        foreach (DocFamiliar item2 in docApo)
                                        {
                                            if (item2.IdDocumento != "NNN" && item2.Principal == true)
                                            {
                                                if (item2.IdDocumento == "CIP" || item2.IdDocumento == "DNI" || item2.IdDocumento.Trim() == "CE")
                                                {
                                                    tipApo = item2.IdDocumento + ":     ";
                                                }
                                                else if (item2.IdDocumento == "RUC")
                                                {
                                                    tipApo = item2.IdDocumento + ":   ";
                                                }
                                                else
                                                {
                                                    tipApo = item2.IdDocumento + ":    ";
                                                }
                                                numApo = item2.NumeroDoc;
                                            }
                                        }
                                    }
                                    // These first "Apoderado: ..." texts include both surnames.
                                    // Whenever Nombre has text, one of the shortening branches
                                    // below replaces them, so the prefixed text survives only when
                                    // the given name is empty.
                                    if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = "Apoderado: " + item.Paterno.Trim() + " " + item.Materno.Trim() + ", " + item.Nombre.Trim();
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = "Apoderado: " + item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                    }
                                    else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = "Apoderado: " + item.Paterno.Trim() + " " + item.Materno.Trim();
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomPadUsuMenEdad = "Apoderado: " + item.Paterno.Trim();
                                    }
                                    // The apoderado label is placed in the mother slot of the
                                    // report, not in the TipApoderado field.
                                    _CarnetRptCCPP.TipMadre = "Apoderado: ";
                                    // Same shortening as for the parents, but the result goes to
                                    // NomPadUsuMenEdad.
                                    if (item.Paterno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        int indxEspA = item.Paterno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Paterno.Trim());
                                                int posE = PosicionEspacios(item.Paterno.Trim(), apemat);
                                                item.Paterno = item.Paterno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                    {
                                        int indxEsp = item.Nombre.Trim().IndexOf(" ");
                                        int indxEspA = item.Materno.Trim().IndexOf(" ");
                                        if (indxEsp == -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                        }
                                        else if (indxEsp > -1 && indxEspA == -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim().Substring(0, indxEsp);
                                        }
                                        else if (indxEsp == -1 && indxEspA > -1)
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (primero > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                primero = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                        else if (indxEsp > -1 && indxEspA > -1)
                                        {
                                            item.Nombre = item.Nombre.Trim().Substring(0, indxEsp);
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                            int sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            while (sep > 22)
                                            {
                                                int apemat = ContarEspacios(item.Materno.Trim());
                                                int posE = PosicionEspacios(item.Materno.Trim(), apemat);
                                                item.Materno = item.Materno.Trim().Substring(0, posE);
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Materno.Trim() + ", " + item.Nombre.Trim();
                                                sep = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else if (item.Paterno.Trim() == "" && item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                    {
                                        int Env = ContarCaracteres(item.Nombre.Trim());
                                        if (Env > 22)
                                        {
                                            int espcs = item.Nombre.Trim().IndexOf(" ");
                                            if (espcs == -1)
                                            {
                                                _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                            }
                                            else
                                            {
                                                while (Env > 22)
                                                {
                                                    int nro = ContarEspacios(item.Nombre.Trim());
                                                    int pos = PosicionEspacios(item.Nombre.Trim(), nro);
                                                    item.Nombre = item.Nombre.Trim().Substring(0, pos);
                                                    _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                                    Env = ContarCaracteres(_CarnetRptCCPP.NomPadUsuMenEdad);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                        }
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                    {
                                        _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                    }
                                    else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + " " + item.Materno.Trim();
                                    }
                                    else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                    {
                                        _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim();
                                    }

                                    // The mother slot's document fields get the mother values
                                    // gathered so far, not the apoderado's. The final block
                                    // replaces them with tipApo and numApo when only an apoderado
                                    // was seen.
                                    _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                    _CarnetRptCCPP.NumDocMadUsMeEd = numMad;

                                    // NomApo falls back to the mother-name field when the
                                    // father-name field is empty.
                                    if (_CarnetRptCCPP.NomPadUsuMenEdad == "")
                                    {
                                        NomApo = _CarnetRptCCPP.NomMadUsuMenEdad;
                                    }
                                    else
                                    {
                                        NomApo = _CarnetRptCCPP.NomPadUsuMenEdad;
                                    }
                                    // When no mother row came earlier in the list, NomMadre takes
                                    // the apoderado text. A mother row appearing later overwrites
                                    // it again.
                                    if (flagMad == false)
                                    {
                                        NomMadre = _CarnetRptCCPP.NomPadUsuMenEdad;
                                    }
                                    flagApo = true;
                                }
                                // For type 62, VEN nationality and a "HUM" calidad, an apoderado
                                // row is also taken when no mother or father row has been seen
                                // earlier in the loop. The calidad is read from the service once
                                // per family row.
                                if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && m_persona.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
                                {
                                    // Runs only when no mother or father row was handled before
                                    // this row. It reads the apoderado's documents into tipMad and
                                    // numMad, not into tipApo and numApo.
                                    if (item.IdParentesco == 11 && flagMad == false && flagPad == false)
                                    {
                                        docpad = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(item.IdFamiliar);
                                        if (docpad.Count > 0)
                                        {
                                            foreach (DocFamiliar item2 in docpad)
                                            {
                                                if (item2.IdDocumento != "NNN" && item2.Principal == true)
                                                {
                                                    if (item2.IdDocumento == "CIP" || item2.IdDocumento == "DNI" || item2.IdDocumento.Trim() == "CE")
                                                    {
                                                        tipMad = item2.IdDocumento + ":     ";
                                                    }
                                                    else if (item2.IdDocumento == "RUC")
                                                    {
                                                        tipMad = item2.IdDocumento + ":   ";
                                                    }
                                                    else
                                                    {
                                                        tipMad = item2.IdDocumento + ":    ";
                                                    }
                                                    numMad = item2.NumeroDoc;
                                                }
                                            }
                                        }
                                        if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                        {
                                            // Only the given name is used here, without surnames
                                            // and without the 22-character shortening. When there
                                            // is no given name, the surnames are used instead.
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                        }
                                        else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Nombre.Trim();
                                        }
                                        else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim() + " " + item.Materno.Trim();
                                        }
                                        else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                        {
                                            _CarnetRptCCPP.NomPadUsuMenEdad = item.Paterno.Trim();
                                        }
                                        _CarnetRptCCPP.TipMadre = "Apoderado: ";
                                        if (item.Materno.Trim() != "" && item.Nombre.Trim() != "")
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                        }
                                        else if (item.Materno.Trim() == "" && item.Nombre.Trim() != "")
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Nombre.Trim();
                                        }
                                        else if (item.Materno.Trim() != "" && item.Nombre.Trim() == "")
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim() + " " + item.Materno.Trim();
                                        }
                                        else if (item.Materno.Trim() == "" && item.Nombre.Trim() == "")
                                        {
                                            _CarnetRptCCPP.NomMadUsuMenEdad = item.Paterno.Trim();
                                        }

                                        _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                        _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                        // NomApo takes the mother-field text and NomMadre takes
                                        // the father-field text. In this path both hold the same
                                        // words, because the two chains above choose alike.
                                        NomApo = _CarnetRptCCPP.NomMadUsuMenEdad;
                                        NomMadre = _CarnetRptCCPP.NomPadUsuMenEdad;
                                        flagApo = true;
                                    }
                                }
                            }//termina el foreach de familiares
                            // The mother, father and apoderado flags pick which slots are kept.
                            // The father's data prints whenever a father row was seen. The
                            // mother's data takes priority over the apoderado in the mother slot.
                            // The apoderado fields themselves are always printed blank. The
                            // apoderado is shown through the mother slot only when no mother row
                            // was seen.
                            if (flagMad == false && flagPad == false && flagApo == false)
                            {
                                // No relative kind was seen, for example when the list holds only
                                // rows with other IdParentesco values. Every parent and apoderado
                                // field is emptied, yet printing still continues.
                                _CarnetRptCCPP.TipPadre = "";//TIPO DE PADRE = NO REGISTRA
                                _CarnetRptCCPP.NomPadUsuMenEdad = "";
                                _CarnetRptCCPP.DocPadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocPadUsMeEd = "";
                                _CarnetRptCCPP.TipMadre = "";//TIPO DE MADRE = NO REGISTRA
                                _CarnetRptCCPP.NomMadUsuMenEdad = "";
                                _CarnetRptCCPP.DocMadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocMadUsMeEd = "";
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == true && flagPad == false && flagApo == false)
                            {
                                // Mother only: the mother slot is rebuilt from NomMadre, tipMad
                                // and numMad, which replaces anything an apoderado branch wrote
                                // there earlier.
                                _CarnetRptCCPP.TipPadre = "";//TIPO DE PADRE = NO REGISTRA
                                _CarnetRptCCPP.NomPadUsuMenEdad = "";
                                _CarnetRptCCPP.DocPadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocPadUsMeEd = "";
                                _CarnetRptCCPP.TipMadre = "Madre: ";
                                _CarnetRptCCPP.NomMadUsuMenEdad = NomMadre;
                                _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == false && flagPad == true && flagApo == false)
                            {
                                // Father only: the father slot is rebuilt from NomPadre, tipPad
                                // and numPad, and the mother slot is cleared.
                                _CarnetRptCCPP.TipPadre = "Padre: ";
                                _CarnetRptCCPP.NomPadUsuMenEdad = NomPadre;
                                _CarnetRptCCPP.DocPadUsuMenEdad = tipPad;
                                _CarnetRptCCPP.NumDocPadUsMeEd = numPad;
                                _CarnetRptCCPP.TipMadre = "";//TIPO DE MADRE = NO REGISTRA
                                _CarnetRptCCPP.NomMadUsuMenEdad = "";
                                _CarnetRptCCPP.DocMadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocMadUsMeEd = "";
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == false && flagPad == false && flagApo == true)
                            {
                                // Apoderado only: the mother slot is labelled "Apoderado: " and
                                // filled from NomApo, tipApo and numApo.
                                _CarnetRptCCPP.TipPadre = "";//TIPO DE PADRE = NO REGISTRA
                                _CarnetRptCCPP.NomPadUsuMenEdad = "";
                                _CarnetRptCCPP.DocPadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocPadUsMeEd = "";
                                _CarnetRptCCPP.TipMadre = "Apoderado: ";
                                _CarnetRptCCPP.NomMadUsuMenEdad = NomApo;
                                _CarnetRptCCPP.DocMadUsuMenEdad = tipApo;
                                _CarnetRptCCPP.NumDocMadUsMeEd = numApo;
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == false && flagPad == true && flagApo == true)
                            {
                                // Father and apoderado: the father slot is printed, the mother
                                // slot is cleared, and the apoderado does not appear on the card.
                                _CarnetRptCCPP.TipPadre = "Padre: ";
                                _CarnetRptCCPP.NomPadUsuMenEdad = NomPadre;
                                _CarnetRptCCPP.DocPadUsuMenEdad = tipPad;
                                _CarnetRptCCPP.NumDocPadUsMeEd = numPad;
                                _CarnetRptCCPP.TipMadre = "";//TIPO DE MADRE = NO REGISTRA
                                _CarnetRptCCPP.NomMadUsuMenEdad = "";
                                _CarnetRptCCPP.DocMadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocMadUsMeEd = "";
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == true && flagPad == false && flagApo == true)
                            {
                                // Mother and apoderado: the mother takes the mother slot, and the
                                // apoderado does not appear.
                                _CarnetRptCCPP.TipPadre = "";//TIPO DE PADRE = NO REGISTRA
                                _CarnetRptCCPP.NomPadUsuMenEdad = "";
                                _CarnetRptCCPP.DocPadUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocPadUsMeEd = "";
                                _CarnetRptCCPP.TipMadre = "Madre: ";
                                _CarnetRptCCPP.NomMadUsuMenEdad = NomMadre;
                                _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == true && flagPad == true && flagApo == false)
                            {
                                // Both parents: each slot is filled from its saved name and
                                // document values.
                                _CarnetRptCCPP.TipPadre = "Padre: ";
                                _CarnetRptCCPP.NomPadUsuMenEdad = NomPadre;
                                _CarnetRptCCPP.DocPadUsuMenEdad = tipPad;
                                _CarnetRptCCPP.NumDocPadUsMeEd = numPad;
                                _CarnetRptCCPP.TipMadre = "Madre: ";
                                _CarnetRptCCPP.NomMadUsuMenEdad = NomMadre;
                                _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                _CarnetRptCCPP.TipApoderado = "";
                            }
                            else if (flagMad == true)
                            {
                                // All three kinds: the output is the same as for both parents, and
                                // the apoderado is dropped.
                                if (flagPad == true)
                                {
                                    if (flagApo == true)
                                    {
                                        _CarnetRptCCPP.TipPadre = "Padre: ";
                                        _CarnetRptCCPP.NomPadUsuMenEdad = NomPadre;
                                        _CarnetRptCCPP.DocPadUsuMenEdad = tipPad;
                                        _CarnetRptCCPP.NumDocPadUsMeEd = numPad;
                                        _CarnetRptCCPP.TipMadre = "Madre: ";
                                        _CarnetRptCCPP.NomMadUsuMenEdad = NomMadre;
                                        _CarnetRptCCPP.DocMadUsuMenEdad = tipMad;
                                        _CarnetRptCCPP.NumDocMadUsMeEd = numMad;
                                        _CarnetRptCCPP.NomApoderadoUsuMenEdad = "";
                                        _CarnetRptCCPP.DocApoderadoUsuMenEdad = "";
                                        _CarnetRptCCPP.NumDocApoderadoUsMeEd = "";
                                        _CarnetRptCCPP.TipApoderado = "";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A minor with no family rows at all stops here. This test is separate
                            // from the relative-kind flags, so a list holding only unrelated rows
                            // still prints.
                            MessageBox.Show("Falta ingresar los datos de un familiar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            toListUbigeo = null;
                            return null;
                        }
                    }
                    else
                    {
                        // Adults print with every parent field empty.
                        _CarnetRptCCPP.TipMadre = "";//TIPO DE MADRE = NO REGISTRA
                        _CarnetRptCCPP.NomMadUsuMenEdad = "";
                        _CarnetRptCCPP.DocMadUsuMenEdad = "";
                        _CarnetRptCCPP.NumDocMadUsMeEd = "";
                        _CarnetRptCCPP.TipPadre = "";
                        _CarnetRptCCPP.NomPadUsuMenEdad = "";
                        _CarnetRptCCPP.DocPadUsuMenEdad = "";
                        _CarnetRptCCPP.NumDocPadUsMeEd = "";
                    }
                    // ConvenioIRCE is empty on every path that reaches this point.
                    _CarnetRptCCPP.ConvenioIRCE = "";
                }
                else
                {
                    // Reached when the card's person record cannot be read. For type 122,
                    // m_tramite may still hold the RetornaTramiteCarnet result on this path,
                    // because the resets further down are never reached.
                    MessageBox.Show("Hay un problema con el registro de la persona asociada al trámite " + sNroTram + ".", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
            }
            // m_tramite is put back to the reloaded trámite, so callers never see the result of
            // RetornaTramiteCarnet. The early returns above skip this reset.
            m_tramite = m_tramiteDuplicado;
            return _CarnetRptCCPP;
        }
        #endregion
    }
}
