/*
 * Builds the print data for a temporary stay permit (PTP) card. It reads the procedure, its
 * images, the person, the card record, the foreigner record, the director's signature, the home
 * ubigeo and, for minors, the relatives, all from Globales.ServicioRemoto, and copies formatted
 * text and image bytes into a CarnetPTPRpt. Data moves one way, from service records into report
 * fields. The first missing piece shows a MessageBox and returns null. The form fields m_tramite,
 * m_tramiteDuplicado and m_persona act as working state and are reassigned many times, so the
 * order of the swap and restore steps decides which procedure each field reads. The birth-date
 * checkbox and text boxes, and m_fechaActual as the reference date, are read from the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Properties;

using System.Drawing.Printing;

using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : Form
    {
        #region Funciones

        /// <summary>
        /// Builds the print data for the temporary stay permit card of procedure sNroTram. Any
        /// missing piece (procedure person, biometrics, foreigner record, director signature,
        /// address or ubigeo) shows a message and returns null. On the way it overwrites m_tramite,
        /// m_tramiteDuplicado and m_persona, and it leaves m_tramite set to m_tramiteDuplicado on
        /// success.
        /// </summary>
        private CarnetPTPRpt GetCPTPInfo(string sNroTram)
        {
            // Holds the result of the Interpol virtual check. It is read only once, when the IV
            // mark is set near the end.
            int retorno = 0;
            // Stays null until the person read through the card record exists. Because every early
            // return gives null, callers can treat null as "nothing to print".
            CarnetPTPRpt carnetPTPRpt = null;

            // The images already loaded on m_tramite are carried over only when sNroTram is one of
            // this person's procedures. The numbers are compared after trimming both sides, so
            // padded values still match.
            List<Tramite> tramites_in = Globales.ServicioRemoto
                .TramiteBuscarPorUidPer(m_tramite.IdPersona);

            // Becomes true only when sNroTram belongs to the person of the procedure already
            // loaded. That decides whether its images may be reused after the reload.
            bool numeroTramiteIgual = false;
            // An empty list from the service skips the loop, so the flag stays false and nothing
            // is carried over.
            if (tramites_in.Count > 0)
            {
                for (int k = 0; k < tramites_in.Count; k++)
                {
                    // String == here is an ordinal, case-sensitive comparison. Trimming is the
                    // only normalisation applied to either number.
                    if (sNroTram.Trim() == tramites_in[k].NumeroTramite.Trim())
                    {
                        numeroTramiteIgual = true;
                        // The first matching procedure is enough, so the search stops there.
                        break;
                    }
                }
            }

            // Starts as an empty list, not null. The fallback below then assigns an empty list
            // when nothing was carried over, and the later Count checks do not meet a null from
            // this path.
            List<ImagenExtranjero> imagenesextranjeroIN = new List<ImagenExtranjero>();

            // With no match, or with no images on the current procedure, the carried-over list
            // stays empty.
            if (numeroTramiteIgual)
            {
                if (m_tramite.Imagenes.Count > 0)
                {
                    // Captures the image list of the procedure loaded before m_tramite is replaced
                    // by the reread below.
                    imagenesextranjeroIN = m_tramite.Imagenes;
                }
            }

            // m_tramite is replaced by the freshly read procedure. m_tramiteDuplicado is then
            // pointed at it, so the later "m_tramite = m_tramiteDuplicado" lines undo any swap
            // made by RetornaTramiteCarnet.
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, true);
            // A null reread stops the process before any field is touched. m_tramiteDuplicado is
            // not updated in that case.
            if (m_tramite == null)
            {
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            m_tramiteDuplicado = m_tramite;
            // For type 95 or data-modification procedures, the card data comes from the procedure
            // returned by RetornaTramiteCarnet instead of the one that was read.
            if (this.m_tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))
            {
                // After this swap, the person check, the image lookup and the card-record read
                // below all use the IdPersona and NumeroTramite of the returned procedure, until
                // m_tramite is restored from m_tramiteDuplicado.
                this.m_tramite = RetornaTramiteCarnet(this.m_tramite);
            }

            // If the reread procedure came back without images, it falls back to the list carried
            // over before the reload.
            if (m_tramite.Imagenes.Count == 0)
            {
                // Only an empty list triggers the fallback. A list with at least one image from
                // the reread is kept as it is.
                m_tramite.Imagenes = imagenesextranjeroIN;
                Globales.ServicioRemoto.ImagenBuscarPorGuidPersona(m_tramite.IdPersona);
            }

            if (m_tramite == null)
            {
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // Guid.Empty means the procedure has no person linked yet, so no person, image or card
            // lookup can be made from it.
            if (m_tramite.IdPersona == Guid.Empty)
            {
                MessageBox.Show("El trámite " + sNroTram + " aún no tiene asociada un registro de Persona.",
                    "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            // This first person read only confirms the procedure's person exists and supplies the
            // names used in the messages. The person printed on the card is read again from the
            // card record.
            this.m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
            if (this.m_persona == null)
            {
                MessageBox.Show("El registro de la persona asociada a este trámite (" + m_tramite.NumeroTramite +
                                ") esta incompleto.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            // Paternal and maternal surnames are joined with a space. The result is used only
            // inside the biometrics and foreigner messages, where it is trimmed.
            string apePat = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            // The images are replaced again with the ones from tramiteconimagenes for the person.
            // From here on, that list is what decides whether biometrics are complete.
            TramiteInm tramite = this.tramiteconimagenes(m_tramite.IdPersona);
            // Only the Imagenes of the returned procedure are used. This overwrites both the list
            // from the reread and the carried-over fallback.
            m_tramite.Imagenes = tramite.Imagenes;

            // A null list and an empty list both block printing with the same message.
            if (m_tramite.Imagenes == null)
            {
                MessageBox.Show(
                    "La biometría de  " + apePat.Trim() + ", " + this.m_persona.Nombre +
                    " aún no esta completa.\r\nNo puede imprimir este Carné", "Advertencia:",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            else if (m_tramite.Imagenes.Count == 0)
            {
                MessageBox.Show(
                    "La biometría de  " + apePat.Trim() + ", " + this.m_persona.Nombre +
                    " aún no esta completa.\r\nNo puede imprimir este Carné", "Advertencia:",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }

            // The person is read again, this time through the card record's IdPersona, so the
            // printed identity follows the card and not the procedure.
            CarnetPTP carnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
            this.m_persona = Globales.ServicioRemoto.PersonaLeer(carnetPTP.IdPersona);
            // All card fields are filled only inside this branch. A null person from the card
            // record goes to the final else, which shows a message and returns null.
            if (this.m_persona != null)
            {
                // The report object is created before the foreigner check, but that check still
                // returns null, so a partly filled report never leaves the method.
                carnetPTPRpt = new CarnetPTPRpt();

                // The foreigner record is read for the card's person. It supplies the civil
                // status, the street address and the home ubigeo used further down.
                Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                if (extranjero == null)
                {
                    MessageBox.Show(
                    "Los datos del extranjero " + apePat.Trim() + ", " + this.m_persona.Nombre +
                    " no están completos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }

                // Fixed text: every card built here carries the same migratory category line.
                carnetPTPRpt.CalidadMig = "PERMISO TEMPORAL DE PERMANENCIA - PTP";
                // Surnames joined with a space longer than 25 characters go to the long-text field
                // ApellidosL, and the short field is blanked so only one prints. For example,
                // surnames of 12 and 14 characters give 12 + 1 + 14 = 27, which is over 25, so
                // ApellidosL is used.
                if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) <= 25)
                {
                    // Short surnames go to Apellidos, and ApellidosL is set to an empty string so
                    // the report shows only one of the two.
                    carnetPTPRpt.Apellidos = this.m_persona.ApellidoPaterno + " " + this.m_persona.ApellidoMaterno;
                    carnetPTPRpt.ApellidosL = "";
                }
                else if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) > 25)
                {
                    carnetPTPRpt.Apellidos = "";
                    carnetPTPRpt.ApellidosL = this.m_persona.ApellidoPaterno + " " + this.m_persona.ApellidoMaterno;
                }

                // Given names follow the same 25-character rule, using NombresL for long values.
                if (ContarCaracteres(m_persona.Nombre) <= 25)
                {
                    // For example, a 20-character name goes to Nombres and NombresL is emptied. A
                    // 30-character name goes to NombresL instead.
                    carnetPTPRpt.Nombres = this.m_persona.Nombre;
                    carnetPTPRpt.NombresL = "";
                }
                else if (ContarCaracteres(m_persona.Nombre) > 25)
                {
                    carnetPTPRpt.Nombres = "";
                    carnetPTPRpt.NombresL = this.m_persona.Nombre;
                }

                // The nationality text is taken from the PaisMaestro entry keyed by the person's
                // nationality id, not from the foreigner record.
                carnetPTPRpt.Nacionalidad =
                    Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;
                // When chkFecNac is checked, the birth date printed is the day, month and year
                // typed in the form controls, not the stored FechaNacimiento.
                if (!chkFecNac.Checked)
                {
                    // Day and month text come from RetornaDia and RetornaMes. They are joined with
                    // single spaces to the numeric year of the stored birth date.
                    carnetPTPRpt.FechaNacxx = RetornaDia(this.m_persona.FechaNacimiento) + " " +
                                              RetornaMes(this.m_persona.FechaNacimiento) + " " +
                                              this.m_persona.FechaNacimiento.Year.ToString();
                }
                else if (chkFecNac.Checked == true)
                {
                    // The three control texts are joined as typed, with single spaces. No date
                    // check is made on them here.
                    carnetPTPRpt.FechaNacxx = this.ctlFechaNacD.Text + " " +
                                              this.ctlFecNacM.Text + " " +
                                              this.ctlFecNacA.Text;
                }

                // The sex value is copied as stored on the person.
                carnetPTPRpt.Sexo = this.m_persona.Sexo;
                // This restores the procedure read from the service before the expiry date is
                // computed, in case the type-95 or modification branch swapped it.
                m_tramite = m_tramiteDuplicado;

                // FechaVencPTP is called three times on the restored procedure, once each for the
                // day, the month and the year, all prefixed by a tab after the label.
                carnetPTPRpt.FVencimiento =
                   "Fec. Vencimiento:\t" + this.RetornaDia(FechaVencPTP(this.m_tramite)) + " " +
                   this.RetornaMes(FechaVencPTP(this.m_tramite)) + " " +
                   FechaVencPTP(this.m_tramite).Year.ToString();

                // The civil status shown is the IdEstadoCivil of the EstadoCivilMaestro entry
                // keyed by the foreigner's IdEstadoCivil.
                carnetPTPRpt.EstCivil = Globales.EstadoCivilMaestro[extranjero.IdEstadoCivil].IdEstadoCivil;
                // Resetting here makes the type-64 test below look at the procedure read for
                // sNroTram, not at a swapped one.
                m_tramite = m_tramiteDuplicado;
                // Fixed extension note printed on every card.
                carnetPTPRpt.TextoProrroga = "(Prorroga Anual, ver al dorso)";
                // For type 64, fingerprints and later fields read from the procedure returned by
                // RetornaTramiteCarnet. m_tramite is restored again before the card number step.
                if (this.m_tramite.IdTipoTramite == 64)
                {
                    // From here until the next restore, fingerprints, photo, signature and the
                    // card number all come from the procedure returned by RetornaTramiteCarnet.
                    this.m_tramite = RetornaTramiteCarnet(this.m_tramite);
                }

                // cDedo picks one finger by fixed priority: ID=1, II=2, PD=3, PI=4, MD=5, MI=6,
                // AD=7, AI=8, QD=9, QI=10. The first finger present in that order wins, and 0
                // means none is present. For example, a list with only PD and MI gives cDedo 3, so
                // PD is printed. The choice depends on the whole list, so it is the same on every
                // pass of the loop.
                for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                {
                    // cDedo is reset and rebuilt on every pass, and it does not depend on i. Each
                    // pass therefore picks the same finger.
                    string cDedo = "0";

                    // List.Find returns the first entry with that IdDedo, or null. Only whether
                    // such an entry exists matters for the priority, not its type or image bytes.
                    ImagenExtranjero idd = m_tramite.Imagenes.Find(x => x.IdDedo == "ID");
                    if (idd == null)
                    {
                        cDedo = "0";
                    }
                    else
                    {
                        cDedo = "1";
                    }

                    ImagenExtranjero ii = m_tramite.Imagenes.Find(x => x.IdDedo == "II");
                    // Each later check applies only while cDedo is still "0". That makes ID the
                    // top priority, then II, down to QI last.
                    if (ii != null && cDedo == "0")
                    {
                        cDedo = "2";
                    }

                    ImagenExtranjero pd = m_tramite.Imagenes.Find(x => x.IdDedo == "PD");
                    if (pd != null && cDedo == "0")
                    {
                        cDedo = "3";
                    }

                    ImagenExtranjero pi = m_tramite.Imagenes.Find(x => x.IdDedo == "PI");
                    if (pi != null && cDedo == "0")
                    {
                        cDedo = "4";
                    }

                    ImagenExtranjero md = m_tramite.Imagenes.Find(x => x.IdDedo == "MD");
                    if (md != null && cDedo == "0")
                    {
                        cDedo = "5";
                    }

                    ImagenExtranjero mi = m_tramite.Imagenes.Find(x => x.IdDedo == "MI");
                    if (mi != null && cDedo == "0")
                    {
                        cDedo = "6";
                    }

                    ImagenExtranjero ad = m_tramite.Imagenes.Find(x => x.IdDedo == "AD");
                    if (ad != null && cDedo == "0")
                    {
                        cDedo = "7";
                    }

                    ImagenExtranjero ai = m_tramite.Imagenes.Find(x => x.IdDedo == "AI");
                    if (ai != null && cDedo == "0")
                    {
                        cDedo = "8";
                    }

                    ImagenExtranjero qd = m_tramite.Imagenes.Find(x => x.IdDedo == "QD");
                    if (qd != null && cDedo == "0")
                    {
                        cDedo = "9";
                    }

                    ImagenExtranjero qi = m_tramite.Imagenes.Find(x => x.IdDedo == "QI");
                    if (qi != null && cDedo == "0")
                    {
                        cDedo = "10";
                    }

                    // With no finger codes in the list at all, the card shows "No Registra"
                    // instead of a fingerprint.
                    if (cDedo == "0")
                    {
                        // SinRegistro is set only here and in the fingerprint branch below. No
                        // step clears it once it is set.
                        carnetPTPRpt.SinRegistro = "No Registra";
                    }

                    {
                        // Type F is the photo and M is the signature. If several images share a
                        // type, the last one in the list is the one kept.
                        switch (m_tramite.Imagenes[i].Tipo)
                        {
                            case "F":
                                // Assigned from whichever F entry is current. Later F entries in
                                // the list overwrite earlier ones.
                                carnetPTPRpt.ImagenFoto = m_tramite.Imagenes[i].Imagen;
                                break;
                            case "M":
                                // The stored signature bytes are taken as they are here. The
                                // transparency step after the loop rewrites them.
                                carnetPTPRpt.ImagenFirma = m_tramite.Imagenes[i].Imagen;
                                break;

                            // A fingerprint image is taken only when its finger is the one chosen
                            // by cDedo and its image bytes are not null.
                            case "H":
                                // Fingerprint entries for any finger other than the chosen one
                                // fail every branch and are skipped. Only the chosen finger's
                                // image and name are copied.
                                if (m_tramite.Imagenes[i].IdDedo == "ID" && m_tramite.Imagenes[i].Imagen != null &&
                                    cDedo == "1")
                                {
                                    // If the list holds two ID fingerprints with image bytes, the
                                    // later one in the list overwrites the first.
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    // NombreDedo turns the finger code into the name printed
                                    // beside the fingerprint.
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "II" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "2")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "PD" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "3")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "PI" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "4")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "MD" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "5")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "MI" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "6")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "AD" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "7")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "AI" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "8")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "QD" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "9")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (m_tramite.Imagenes[i].IdDedo == "QI" && m_tramite.Imagenes[i].Imagen != null &&
                                         cDedo == "10")
                                {
                                    carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                    carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                }
                                else if (cDedo == "0")
                                {
                                    // Reached only for type H entries while no known finger code
                                    // exists anywhere in the list.
                                    carnetPTPRpt.SinRegistro = "No Registra";
                                }

                                break;
                        }
                    }
                }

                // If the chosen finger gave no image, it falls back to the first II entry, then to
                // the first PD entry. These fallbacks do not check whether Imagen is null.
                if (carnetPTPRpt.ImagenHuella == null)
                {
                    // The fallback matches on IdDedo alone, in list order. The first II entry of
                    // any Tipo is taken.
                    for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                    {
                        if (m_tramite.Imagenes[i].IdDedo == "II")
                        {
                            carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                            carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                            break;
                        }
                    }

                    // Runs only if the II search found no entry, or found one whose image bytes
                    // are null.
                    if (carnetPTPRpt.ImagenHuella == null)
                    {
                        for (int i = 0; i < m_tramite.Imagenes.Count; i++)
                        {
                            if (m_tramite.Imagenes[i].IdDedo == "PD")
                            {
                                carnetPTPRpt.ImagenHuella = m_tramite.Imagenes[i].Imagen;
                                carnetPTPRpt.NombreDedo = NombreDedo(m_tramite.Imagenes[i].IdDedo);
                                break;
                            }
                        }
                    }
                }

                // Without a signature, a blank resource image is used, so the report always
                // receives signature bytes.
                if (carnetPTPRpt.ImagenFirma == null)
                {
                    // The BlankGeneral resource is converted to bytes through
                    // ImageManipulation.ConvertirImagenAByte.
                    carnetPTPRpt.ImagenFirma =
                        ImageManipulation.ConvertirImagenAByte((object)Resources.BlankGeneral);
                }
                else
                {
                    // Transparent pixels of the stored signature are replaced with white before
                    // the signature is printed.
                    using (Image bitImg = byteArrayToImage(carnetPTPRpt.ImagenFirma))
                    {
                        Image imgTr = ReemplazarTransparencia(bitImg, Color.White);
                        // The flattened image replaces the stored signature bytes, so the report
                        // prints the white-backed version.
                        carnetPTPRpt.ImagenFirma = imageToByteArray(imgTr);
                    }
                }

                // The card number is looked up by the card person's id while m_tramite may still
                // be the type-64 swapped procedure.
                carnetPTPRpt.NroCE = LeerNumeroCPTP(this.m_persona.IdPersona);
                // Restores the procedure read for sNroTram. The Interpol check, expiry, office and
                // remaining fields use that procedure.
                m_tramite = m_tramiteDuplicado;
                // Fixed label printed in the previous-card position.
                carnetPTPRpt.NroCEOld = "CARNE ANTERIOR";
                if (m_tramite != null)
                {
                    // The check is made by procedure number. Only the integer result is used.
                    retorno = Globales.ServicioRemoto
                        .TramiteInmVerificarIngresoInterpolVirtual(
                            m_tramite.NumeroTramite);
                    // When the service returns 1, the card gets the "IV" mark; any other value
                    // leaves it empty.
                    if (retorno == 1)
                    {
                        carnetPTPRpt.codInterpolVirtual = "IV";
                    }
                    else
                    {
                        carnetPTPRpt.codInterpolVirtual = "";
                    }
                }

                Globales.ServicioRemoto.FechaActual();
                // AniosTAE, AniosPro and Next receive fixed texts. AniosPro is a spaced-out fixed
                // word that fills its report field.
                carnetPTPRpt.AniosTAE = "tae";
                carnetPTPRpt.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                carnetPTPRpt.Next = "TAE";

                // Fixed labels for eye colour and hair.
                carnetPTPRpt.ColOjos = "Ojos";
                carnetPTPRpt.ColCabEstat = "cabello";

                // The approval date comes from the card record, while the emission date below uses
                // m_fechaActual.
                carnetPTPRpt.FInscripcion =
                    "Fec. Aprobación:\t" + this.RetornaDia(carnetPTP.FechaInscripcion) + " " +
                    this.RetornaMes(carnetPTP.FechaInscripcion) + " " +
                    carnetPTP.FechaInscripcion.Year.ToString();

                // The emission date is m_fechaActual, formatted with the same day, month and year
                // helpers as the other dates.
                carnetPTPRpt.FExpedicion =
                    "Fec. Emisión:\t" + this.RetornaDia(this.m_fechaActual) + " " +
                    this.RetornaMes(this.m_fechaActual) + " " +
                    this.m_fechaActual.Year.ToString();

                // The passport number comes from NumeroPasaporte applied to the card's person.
                carnetPTPRpt.NroPasaporte = NumeroPasaporte(m_persona);

                // Built from the same FechaVencPTP on the same procedure as FVencimiento, so the
                // expiry and caducity lines show the same date under different labels.
                carnetPTPRpt.FCaducidad =
                    "Fec. Caducidad:\t" +
                    this.RetornaDia(this.FechaVencPTP(this.m_tramite)) + " " +
                    this.RetornaMes(this.FechaVencPTP(this.m_tramite)) + " " +
                    this.FechaVencPTP(this.m_tramite).Year.ToString();

                // The issuing office is found by matching the first two characters of the
                // procedure number against each office's PrefijoTramite. With no match, the office
                // acronym stays empty. A procedure number shorter than two characters makes
                // Substring throw.
                List<Dependencia> dependenciaList =
                    Globales.ServicioRemoto.DependenciaListarRegistros();
                // For example, a procedure number starting "AB" selects the office whose
                // PrefijoTramite is exactly "AB". The comparison is case-sensitive and without
                // trimming.
                string str2 =
                    m_tramite.NumeroTramite.Substring(0,
                        2);
                string str3 = "";
                // The first office with a matching prefix wins, and the loop stops there.
                foreach (Dependencia dependencia in dependenciaList)
                {
                    if (str2 == dependencia.PrefijoTramite)
                    {
                        str3 = dependencia.Sigla;
                        break;
                    }
                }

                // The office acronym is followed by one trailing space. With no match, the field
                // reads "Lug. Expedición:" followed by two spaces.
                carnetPTPRpt.LExpedicion =
                    "Lug. Expedición: " + str3 + " ";

                // Declared outside the try block, so both the success path and the error path
                // below can see it.
                Img img = null;
                try
                {
                    // The director's login comes from configuration. If that user or its signature
                    // cannot be found, printing stops.
                    string login = Configuracion.Director;
                    // A missing director user stops printing even though the rest of the card is
                    // already filled.
                    Operador user = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(login);
                    if (user == null)
                    {
                        MessageBox.Show(
                            "Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE",
                            "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }

                    // The signature is fetched by the operator's id, not by the login.
                    img = Globales.ServicioRemoto.UsuarioObtenerFirma(user.IdOperador);
                    if (img != null)
                    {
                        // The stream reads the stored signature bytes so GDI+ can decode them into
                        // a Bitmap.
                        using (var ms = new MemoryStream(img.Imagen))
                        {
                            // The stored signature is rotated 90 degrees and re-encoded as JPEG,
                            // so whatever format it was stored in, the card gets JPEG bytes.
                            Image sourceImage = new Bitmap(ms);
                            ms.Close();
                            sourceImage = ImageManipulation.RotateImage(sourceImage, 90f);
                            using (var mss = new MemoryStream())
                            {
                                // Saving into a fresh stream and calling ToArray gives the JPEG
                                // bytes that become ImagenFirmaAut.
                                sourceImage.Save(mss, ImageFormat.Jpeg);
                                carnetPTPRpt.ImagenFirmaAut = mss.ToArray();
                                mss.Close();
                            }
                        }
                    }
                    else
                    {
                        // The field is cleared and the method then returns null, so a card without
                        // the director's signature is never returned.
                        carnetPTPRpt.ImagenFirmaAut = null;
                        MessageBox.Show(
                            "Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE",
                            "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions from reading or converting the director signature are passed to
                    // SimException.LanzarError.
                    SimException.LanzarError(exception);
                }

                List<Ubigeo> ubigeoList = new List<Ubigeo>();
                // This first lookup runs before the ubigeo id is checked. Its result is what
                // remains when the id is blank or "000000".
                ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
                string ubigeoTextoRaw = "";
                // extranjero cannot be null here because of the earlier return, so the address
                // checks below always run.
                if (extranjero != null)
                {
                    // A blank or "000000" home ubigeo skips the second lookup, so the first
                    // lookup's list is the one used.
                    if (extranjero.IdUbigeoDomicilio != null && extranjero.IdUbigeoDomicilio.Trim() != "" && extranjero.IdUbigeoDomicilio != "000000")
                    {
                        // Uses the same call and argument as the first lookup. The new result
                        // replaces the list.
                        ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extranjero.IdUbigeoDomicilio);
                    }
                    // An empty street address stops printing, even when the ubigeo is valid.
                    if (extranjero.Domicilio == null || extranjero.Domicilio.Trim() == "")
                    {
                        MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // The list is cleared before the early return. The caller gets null either
                        // way.
                        ubigeoList = null;
                        return null;
                    }
                }

                // A null or empty result from the service means the residence cannot be printed.
                if (ubigeoList == null || ubigeoList.Count == 0)
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ubigeoList = null;
                    return null;
                }
                // A first entry with ubigeo "000000" counts as an unregistered residence.
                if (ubigeoList[0].IdUbigeo == "000000")
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ubigeoList = null;
                    return null;
                }
                // Only the Nombre of the first entry is used. Any other entries in the list are
                // ignored.
                ubigeoTextoRaw = ubigeoList[0].Nombre;

                String textoUbigeo = ubigeoTextoRaw;

                String ubigeo_dep = "";
                String ubigeo_pro = "";
                String ubigeo_dis = "";

                bool paso1 = false;
                bool paso2 = false;
                bool paso3 = false;

                // Counts the '/' characters already seen, plus one. It moves to 2 after the first
                // separator and to 3 after the second, then stays.
                int lmbd = 1;

                // The ubigeo name is split on '/' into department, province and district. For
                // example, "LIMA/LIMA/MIRAFLORES" gives LIMA, LIMA and MIRAFLORES. After the
                // second '/', every remaining character, including any further '/', is appended to
                // the district.
                for (int i = 0; i < textoUbigeo.Length; i++)
                {
                    // Each character is turned into a one-character string and compared with "/".
                    if (Convert.ToString(textoUbigeo[i]) == "/")
                    {
                        if (lmbd == 1)
                        {
                            paso1 = true;
                            lmbd = lmbd + 1;
                        }
                        else
                        if (lmbd == 2)
                        {
                            paso2 = true;
                            lmbd = lmbd + 1;
                        }
                    }
                    else
                    {
                        // Characters go to the department until the first '/', then to the
                        // province until the second, then to the district.
                        if (!paso1)
                        {
                            ubigeo_dep = ubigeo_dep + Convert.ToString(textoUbigeo[i]);
                        }
                        else
                        if (!paso2)
                        {
                            ubigeo_pro = ubigeo_pro + Convert.ToString(textoUbigeo[i]);
                        }
                        else
                        if (!paso3)
                        {
                            ubigeo_dis = ubigeo_dis + Convert.ToString(textoUbigeo[i]);
                        }
                    }
                }

                // For example, "LIMA" with no '/' gives "Departamento: LIMA  Provincia: " and
                // "Distrito: ". There are two spaces before "Provincia".
                carnetPTPRpt.Depart_Prov =
                    "Departamento: " + ubigeo_dep + "  Provincia: " + ubigeo_pro;
                carnetPTPRpt.Distrito =
                    "Distrito: " + ubigeo_dis;


                // The street address is copied as stored. Only its blank check was trimmed.
                carnetPTPRpt.Direccion =
                    extranjero.Domicilio;
                // Fixed label printed before the address.
                carnetPTPRpt.ER = "Dirección: ";

                // Age is computed against m_fechaActual. Only minors under 18 get parent or
                // guardian lines.
                string edad = Funciones.CalcularEdad(this.m_persona.FechaNacimiento.Date, this.m_fechaActual).ToString();
                // CalcularEdad's result is turned into a string and back into an int. For example,
                // a 17-year-old enters this branch and an 18-year-old goes to the adult branch.
                if (Convert.ToInt32(edad) < 18)
                {
                    List<Familiar> familiarList = new List<Familiar>();
                    // Relatives are listed by the card person's id.
                    familiarList = Globales.ServicioRemoto.FamiliarListarPorPersona(this.m_persona.IdPersona);
                    List<DocFamiliar> docFamiliarList1 = new List<DocFamiliar>();
                    List<DocFamiliar> docFamiliarList2 = new List<DocFamiliar>();

                    // All document and name holders start empty. A relative with no Principal,
                    // non-"NNN" document prints an empty type and number.
                    string tipoDocMadre = "";
                    string nroDocMadre = "";
                    string tipoDocPadre = "";
                    string nroDocPadre = "";
                    string tipoDocApode = "";
                    string nroDocApode = "";
                    string nomMadre = "";
                    string nomPadre = "";
                    string nomApodera = "";

                    // These flags record which relationship types were found. The selection blocks
                    // after the loop read them.
                    bool flagMadre = false;
                    bool flagPadre = false;
                    bool flagApoder = false;

                    // With no relatives, or with none of types 3, 2 or 11, no parent or guardian
                    // field is assigned in this branch.
                    if (familiarList.Count > 0)
                    {
                        foreach (Familiar familiar in familiarList)
                        {
                            // Relationship 3 fills the "Madre:" fields, 2 fills the "Padre:"
                            // fields and 11 fills the "Apoderado:" fields. If a relationship
                            // appears more than once, the last relative of that type wins.
                            if (familiar.IdParentesco == 3)
                            {
                                docFamiliarList2 =
                                    Globales.ServicioRemoto
                                        .DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                                if (docFamiliarList2.Count > 0)
                                {
                                    foreach (DocFamiliar docFamiliar in docFamiliarList2)
                                    {
                                        // Only documents marked Principal and not coded "NNN" are
                                        // used. With several, the last one is kept. The label
                                        // padding after the code depends on the code: five spaces
                                        // for CIP, DNI and CE, three for RUC, and four for any
                                        // other code.
                                        if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                        {
                                            if (docFamiliar.IdDocumento == "CIP" ||
                                                docFamiliar.IdDocumento == "DNI" ||
                                                docFamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                // For example, a Principal "DNI" document gives
                                                // "DNI:     " as the type label, followed by its
                                                // number in the separate number field.
                                                tipoDocMadre = docFamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docFamiliar.IdDocumento == "RUC")
                                            {
                                                // "RUC" gets three spaces: "RUC:   ".
                                                tipoDocMadre = docFamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                // Any other code X gives "X:    " with four spaces.
                                                tipoDocMadre = docFamiliar.IdDocumento + ":    ";
                                            }

                                            // The number always comes from the same document whose
                                            // code set the label.
                                            nroDocMadre = docFamiliar.NumeroDoc;
                                        }
                                    }
                                }

                                // This label is written here, then cleared or kept by the
                                // selection blocks after the loop.
                                carnetPTPRpt.TipMadre = "Madre: ";
                                // Names are printed as "Paterno Materno, Nombre". The maternal
                                // surname and the comma part are left out when their parts are
                                // blank. Paterno is always included.
                                if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                                {
                                    // For example, Paterno "P", Materno "M" and Nombre "N" give "P
                                    // M, N". With Materno blank the result is "P, N", and with
                                    // both blank it is "P".
                                    carnetPTPRpt.NomMadUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim() + ", " +
                                           familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() != "")
                                {
                                    carnetPTPRpt.NomMadUsuMenEdad = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomMadUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomMadUsuMenEdad = familiar.Paterno.Trim();
                                }

                                carnetPTPRpt.DocMadUsuMenEdad = tipoDocMadre;
                                carnetPTPRpt.NumDocMadUsMeEd = nroDocMadre;

                                // The flag and the saved name let the selection blocks rebuild the
                                // mother's lines after other blocks have blanked them.
                                flagMadre = true;
                                nomMadre = carnetPTPRpt.NomMadUsuMenEdad;
                            }

                            if (familiar.IdParentesco == 2)
                            {
                                // The father's documents go into their own list and variables,
                                // under the same Principal and "NNN" rule as the mother's.
                                docFamiliarList1 =
                                    Globales.ServicioRemoto
                                        .DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                                if (docFamiliarList1.Count > 0)
                                {
                                    foreach (DocFamiliar docFamiliar in docFamiliarList1)
                                    {
                                        if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                        {
                                            if (docFamiliar.IdDocumento == "CIP" ||
                                                docFamiliar.IdDocumento == "DNI" ||
                                                docFamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                tipoDocPadre = docFamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docFamiliar.IdDocumento == "RUC")
                                            {
                                                tipoDocPadre = docFamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                tipoDocPadre = docFamiliar.IdDocumento + ":    ";
                                            }

                                            nroDocPadre = docFamiliar.NumeroDoc;
                                        }
                                    }
                                }

                                carnetPTPRpt.TipPadre = "Padre: ";

                                // The father's name uses the same four blank-part cases as the
                                // mother's.
                                if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                                {
                                    carnetPTPRpt.NomPadUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim() + ", " +
                                           familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() != "")
                                {
                                    carnetPTPRpt.NomPadUsuMenEdad = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomPadUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomPadUsuMenEdad = familiar.Paterno.Trim();
                                }

                                // The father's name is saved so the selection blocks can restore
                                // it.
                                nomPadre = carnetPTPRpt.NomPadUsuMenEdad;
                                carnetPTPRpt.DocPadUsuMenEdad = tipoDocPadre;
                                carnetPTPRpt.NumDocPadUsMeEd = nroDocPadre;

                                flagPadre = true;
                            }

                            if (familiar.IdParentesco == 11)
                            {
                                // The guardian reuses docFamiliarList2. It is reassigned before
                                // use, so the mother's documents do not leak into it.
                                docFamiliarList2 =
                                    Globales.ServicioRemoto
                                        .DocumentoFamiliarListarPorFamiliar(familiar.IdFamiliar);
                                if (docFamiliarList2.Count > 0)
                                {
                                    foreach (DocFamiliar docFamiliar in docFamiliarList2)
                                    {
                                        if (docFamiliar.IdDocumento != "NNN" && docFamiliar.Principal)
                                        {
                                            if (docFamiliar.IdDocumento == "CIP" ||
                                                docFamiliar.IdDocumento == "DNI" ||
                                                docFamiliar.IdDocumento.Trim() == "CE")
                                            {
                                                tipoDocApode = docFamiliar.IdDocumento + ":     ";
                                            }
                                            else if (docFamiliar.IdDocumento == "RUC")
                                            {
                                                tipoDocApode = docFamiliar.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                tipoDocApode = docFamiliar.IdDocumento + ":    ";
                                            }

                                            nroDocApode = docFamiliar.NumeroDoc;
                                        }
                                    }
                                }

                                carnetPTPRpt.TipApoderado = "Apoderado: ";

                                // The guardian's name follows the same "Paterno Materno, Nombre"
                                // format, with blank parts left out.
                                if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() != "")
                                {
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim() + ", " +
                                           familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() != "")
                                {
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = familiar.Paterno.Trim() + ", " + familiar.Nombre.Trim();
                                }
                                else if (familiar.Materno.Trim() != "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = familiar.Paterno.Trim() + " " + familiar.Materno.Trim();
                                }
                                else if (familiar.Materno.Trim() == "" && familiar.Nombre.Trim() == "")
                                {
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = familiar.Paterno.Trim();
                                }

                                nomApodera = carnetPTPRpt.NomApoderadoUsuMenEdad;
                                carnetPTPRpt.DocApoderadoUsuMenEdad = tipoDocApode;
                                carnetPTPRpt.NumDocApoderadoUsMeEd = nroDocApode;
                                // Saved like the parents' data, but the guardian prints only when
                                // neither parent was found.
                                flagApoder = true;
                            }
                        }

                        // Which relatives print: the mother whenever she is present, the father
                        // whenever he is present, and the guardian only when neither parent is
                        // present. Every branch clears the fields it does not show, so none of a
                        // relative's fields are left half filled.
                        if (flagMadre == true && flagPadre == false && flagApoder == false)
                        {
                            // This block blanks every field. The next block has the same condition
                            // and writes the mother's lines back, so the result for a mother alone
                            // is her lines only.
                            carnetPTPRpt.TipPadre = "";
                            carnetPTPRpt.NomPadUsuMenEdad = "";
                            carnetPTPRpt.DocPadUsuMenEdad = "";
                            carnetPTPRpt.NumDocPadUsMeEd = "";
                            carnetPTPRpt.TipMadre = "";
                            carnetPTPRpt.NomMadUsuMenEdad = "";
                            carnetPTPRpt.DocMadUsuMenEdad = "";
                            carnetPTPRpt.NumDocMadUsMeEd = "";
                            carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                            carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                            carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                            carnetPTPRpt.TipApoderado = "";
                        }

                        // Mother alone: the saved name, document type and number are written back,
                        // and the father and guardian lines stay empty.
                        if (flagMadre == true && flagPadre == false && flagApoder == false)
                        {
                            carnetPTPRpt.TipPadre = "";
                            carnetPTPRpt.NomPadUsuMenEdad = "";
                            carnetPTPRpt.DocPadUsuMenEdad = "";
                            carnetPTPRpt.NumDocPadUsMeEd = "";
                            carnetPTPRpt.TipMadre = "Madre: ";
                            carnetPTPRpt.NomMadUsuMenEdad = nomMadre;
                            carnetPTPRpt.DocMadUsuMenEdad = tipoDocMadre;
                            carnetPTPRpt.NumDocMadUsMeEd = nroDocMadre;
                            carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                            carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                            carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                            carnetPTPRpt.TipApoderado = "";
                        }

                        // Father without mother: only the father's lines print.
                        if (flagMadre == false)
                        {
                            // Covers father without guardian. The father's lines are rewritten
                            // from the saved values.
                            if (flagPadre == true && flagApoder == false)
                            {
                                carnetPTPRpt.TipPadre = "Padre: ";
                                carnetPTPRpt.NomPadUsuMenEdad = nomPadre;
                                carnetPTPRpt.DocPadUsuMenEdad = tipoDocPadre;
                                carnetPTPRpt.NumDocPadUsMeEd = nroDocPadre;
                                carnetPTPRpt.TipMadre = "";
                                carnetPTPRpt.NomMadUsuMenEdad = "";
                                carnetPTPRpt.DocMadUsuMenEdad = "";
                                carnetPTPRpt.NumDocMadUsMeEd = "";
                                carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                                carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                                carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                                carnetPTPRpt.TipApoderado = "";
                            }
                        }

                        // Guardian alone: only the guardian's lines print.
                        if (flagMadre == false)
                        {
                            if (flagPadre == false)
                            {
                                // Only a guardian was found, so the guardian's lines are written
                                // from the saved values and both parents' lines are blanked.
                                if (flagApoder == true)
                                {
                                    carnetPTPRpt.TipPadre = "";
                                    carnetPTPRpt.NomPadUsuMenEdad = "";
                                    carnetPTPRpt.DocPadUsuMenEdad = "";
                                    carnetPTPRpt.NumDocPadUsMeEd = "";
                                    carnetPTPRpt.TipMadre = "";
                                    carnetPTPRpt.NomMadUsuMenEdad = "";
                                    carnetPTPRpt.DocMadUsuMenEdad = "";
                                    carnetPTPRpt.NumDocMadUsMeEd = "";
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = nomApodera;
                                    carnetPTPRpt.DocApoderadoUsuMenEdad = tipoDocApode;
                                    carnetPTPRpt.NumDocApoderadoUsMeEd = nroDocApode;
                                    carnetPTPRpt.TipApoderado = "Apoderado: ";
                                }
                            }
                        }

                        // Father and guardian without mother: the guardian is hidden and the
                        // father prints.
                        if (flagMadre == false)
                        {
                            if (flagPadre == true)
                            {
                                if (flagApoder == true)
                                {
                                    carnetPTPRpt.TipPadre = "Padre: ";
                                    carnetPTPRpt.NomPadUsuMenEdad = nomPadre;
                                    carnetPTPRpt.DocPadUsuMenEdad = tipoDocPadre;
                                    carnetPTPRpt.NumDocPadUsMeEd = nroDocPadre;
                                    carnetPTPRpt.TipMadre = "";
                                    carnetPTPRpt.NomMadUsuMenEdad = "";
                                    carnetPTPRpt.DocMadUsuMenEdad = "";
                                    carnetPTPRpt.NumDocMadUsMeEd = "";
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                                    carnetPTPRpt.TipApoderado = "";
                                }
                            }
                        }

                        // Mother and guardian without father: the guardian is hidden and the
                        // mother prints.
                        if (flagMadre == true)
                        {
                            if (flagPadre == false)
                            {
                                if (flagApoder == true)
                                {
                                    carnetPTPRpt.TipPadre = "";
                                    carnetPTPRpt.NomPadUsuMenEdad = "";
                                    carnetPTPRpt.DocPadUsuMenEdad = "";
                                    carnetPTPRpt.NumDocPadUsMeEd = "";
                                    carnetPTPRpt.TipMadre = "Madre: ";
                                    carnetPTPRpt.NomMadUsuMenEdad = nomMadre;
                                    carnetPTPRpt.DocMadUsuMenEdad = tipoDocMadre;
                                    carnetPTPRpt.NumDocMadUsMeEd = nroDocMadre;
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                                    carnetPTPRpt.TipApoderado = "";
                                }
                            }
                        }

                        // Both parents, with or without a guardian: both parents print and the
                        // guardian is hidden.
                        if (flagMadre == true)
                        {
                            if (flagPadre == true)
                            {
                                if (flagApoder == false)
                                {
                                    carnetPTPRpt.TipPadre = "Padre: ";
                                    carnetPTPRpt.NomPadUsuMenEdad = nomPadre;
                                    carnetPTPRpt.DocPadUsuMenEdad = tipoDocPadre;
                                    carnetPTPRpt.NumDocPadUsMeEd = nroDocPadre;
                                    carnetPTPRpt.TipMadre = "Madre: ";
                                    carnetPTPRpt.NomMadUsuMenEdad = nomMadre;
                                    carnetPTPRpt.DocMadUsuMenEdad = tipoDocMadre;
                                    carnetPTPRpt.NumDocMadUsMeEd = nroDocMadre;
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                                    carnetPTPRpt.TipApoderado = "";
                                }
                            }
                        }

                        // Both parents plus a guardian print the same way as both parents alone:
                        // both parents shown, guardian blanked.
                        if (flagMadre == true)
                        {
                            if (flagPadre == true)
                            {
                                if (flagApoder == true)
                                {
                                    carnetPTPRpt.TipPadre = "Padre: ";
                                    carnetPTPRpt.NomPadUsuMenEdad = nomPadre;
                                    carnetPTPRpt.DocPadUsuMenEdad = tipoDocPadre;
                                    carnetPTPRpt.NumDocPadUsMeEd = nroDocPadre;
                                    carnetPTPRpt.TipMadre = "Madre: ";
                                    carnetPTPRpt.NomMadUsuMenEdad = nomMadre;
                                    carnetPTPRpt.DocMadUsuMenEdad = tipoDocMadre;
                                    carnetPTPRpt.NumDocMadUsMeEd = nroDocMadre;
                                    carnetPTPRpt.NomApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.DocApoderadoUsuMenEdad = "";
                                    carnetPTPRpt.NumDocApoderadoUsMeEd = "";
                                    carnetPTPRpt.TipApoderado = "";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Adults get blank parent fields. The guardian fields are not touched in this
                    // branch.
                    carnetPTPRpt.TipMadre = "";
                    carnetPTPRpt.NomMadUsuMenEdad = "";
                    carnetPTPRpt.DocMadUsuMenEdad = "";
                    carnetPTPRpt.NumDocMadUsMeEd = "";
                    carnetPTPRpt.TipPadre = "";
                    carnetPTPRpt.NomPadUsuMenEdad = "";
                    carnetPTPRpt.DocPadUsuMenEdad = "";
                    carnetPTPRpt.NumDocPadUsMeEd = "";
                }

                // Always empty on these cards.
                carnetPTPRpt.ConvenioIRCE = "";
            }
            else
            {
                // Reached when the card record's IdPersona gives no person, even though the
                // procedure's person exists.
                MessageBox.Show("Hay un problema con el registro de la persona asociada al trámite " +
                                sNroTram + ".", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            // m_tramite is left pointing at the procedure read for sNroTram, not at any swapped
            // procedure.
            m_tramite = m_tramiteDuplicado;
            // The returned object is fully filled only when every check above passed.
            return carnetPTPRpt;
        }

        #endregion
    }
}
