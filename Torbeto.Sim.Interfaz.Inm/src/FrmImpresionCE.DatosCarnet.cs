/*
 * Assembles a CarnetExtRpt with every printed field of a foreigner's card for the procedure number
 * passed to GetCEInfo. It reads the procedure, person, card, foreigner, family, location and
 * signature records through Globales.ServicioRemoto, and the master tables kept in Globales. Any
 * missing prerequisite shows a MessageBox and ends the call with null. The method writes the form
 * fields m_tramite, m_tramiteDuplicado, m_persona and m_CarnetExtrUlt, and it reads m_fechaActual
 * and the birth-date controls. m_tramite is moved back and forth between the requested procedure
 * and the card's originating one, so the order of those assignments decides where each field comes
 * from.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the data for one resident card from a procedure number, or returns null after
        /// showing a message when any required record is missing. The form fields m_tramite,
        /// m_tramiteDuplicado, m_persona and m_CarnetExtrUlt are overwritten as a side effect.
        /// </summary>
        CarnetExtRpt GetCEInfo(string sNroTram)
        {
            // oCarnet is created only inside the branch where the card's person record is found.
            // Every return before that point, and every return after a MessageBox inside that
            // branch, therefore gives the caller null rather than a partly filled report object. A
            // caller needs only a null test to know whether printing can go ahead. A non-null
            // result means every validation step, including the director signature, the address
            // and, for minors, the family record, passed in this call.
            CarnetExtRpt oCarnet = null;
            // m_tramiteDuplicado keeps the procedure exactly as requested. m_tramite may then be
            // swapped for the procedure of the card being duplicated or modified. The code
            // switches back several times below (165, 241, 468, 3232), so each block reads
            // whichever of the two it needs. Reordering these assignments changes which
            // procedure's type, number and images feed each card field.
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, true);
            // The first read passes the caller's number and the flag true straight to the service.
            // If it returns null, the method stops before m_tramiteDuplicado, m_persona or
            // m_CarnetExtrUlt are touched, so those fields keep whatever an earlier call left in
            // them. m_tramite itself, however, is now null. Any form code that reads m_tramite
            // after a failed call sees null rather than the procedure loaded last time.
            if (m_tramite == null)
            {
                // The message names no procedure number, so the operator cannot tell from it which
                // number failed. The same text is reused after the swap to the originating
                // procedure. Both failures therefore look identical on screen.
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // From here both fields refer to the same procedure object, because TramiteInm is a
            // reference type: it is compared with null and created with new. Until m_tramite is
            // repointed, a change made through either name is visible through the other. The image
            // list filled a few steps below is one such change. For types that are not swapped,
            // the requested procedure's own Imagenes therefore end up holding the images from the
            // person search.
            m_tramiteDuplicado = m_tramite;
            // Only DUP_CE and the procedures that EsTramiteModificacionDatos accepts take the
            // swap. Every other type keeps m_tramite equal to m_tramiteDuplicado at this stage.
            // The same two-part test recurs throughout the method, sometimes on m_tramite and
            // sometimes on m_tramiteDuplicado. A maintainer changing which types count as a data
            // change must keep all those tests in step, or the fee check, image source, legend and
            // expiry will disagree.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                || EsTramiteModificacionDatos(m_tramite))
            {

                // For a duplicate or a data change, the images and card data belong to the
                // procedure that issued the card. RetornaTramiteCarnet supplies that procedure.
                m_tramite = RetornaTramiteCarnet(m_tramite);

            }

            // The null test on m_tramite is needed here because RetornaTramiteCarnet may have
            // returned null. The dedicated message for that case comes only after this block, so
            // without the guard Imagenes would be read on a null reference. An empty list is
            // filled, but a non-empty list is kept as it is. A procedure with only a photo and no
            // fingerprint is therefore not topped up from the person search.
            if (m_tramite != null && m_tramite.Imagenes.Count == 0)
            {
                // The images are looked up by the person's Guid and replace the empty list
                // outright. If this search also finds nothing, the list stays empty. The biometric
                // check further down then stops INS_RCE and CAM_CALMIG procedures, and every other
                // type prints without a photo or fingerprint. The Guid used belongs to m_tramite,
                // which for a duplicate is the originating procedure's person.
                m_tramite.Imagenes = Globales.ServicioRemoto.ImagenBuscarPorGuidPersona(m_tramite.IdPersona);
            }

            // These checks come after m_tramite has already been used above, so they only catch a
            // null from RetornaTramiteCarnet. A null from the first read is caught right after it.
            if (m_tramite == null)
            {
                // The text is the same as the message after the first read. Returning here also
                // leaves m_tramiteDuplicado pointing to the requested procedure while m_tramite is
                // null. Any later caller that relies on the two matching sees them differ after
                // this failure.
                MessageBox.Show("Error al leer el tramite de asociado. Consulte a su administrador del sistema.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // An empty person id means the biometric and personal records were never linked, so
            // there is nothing to print.
            if (m_tramite.IdPersona == Guid.Empty)
            {
                // The message names sNroTram, the number the operator typed. The Guid tested,
                // however, belongs to m_tramite, which for a duplicate or a data change is the
                // originating procedure rather than the requested one. The text can therefore
                // blame the requested procedure for a link that is missing on the originating one.
                MessageBox.Show("El trámite " + sNroTram + " aún no tiene asociada un registro de Persona.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // This first person record feeds the fee exemption test, the category lookup and the
            // biometric warning. It is replaced later by the person linked to the card record. If
            // the procedure and the card point at different Guids, the checks here and the printed
            // data can therefore come from two different people. The null test below guards only
            // this read; the later read has its own test.
            m_persona = Globales.ServicioRemoto.PersonaLeer(m_tramite.IdPersona);
            if (m_persona == null)
            {
                // The number in the message is m_tramite.NumeroTramite, the possibly swapped
                // procedure, not sNroTram. For a duplicate, the operator sees the originating
                // procedure's number here even though the typed number was different.
                MessageBox.Show("El registro de la persona asociada a este trámite (" + m_tramite.NumeroTramite + ") esta incompleto.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            // The new instance is discarded at once by the assignment that follows, so only the
            // service result matters. The lookup deliberately uses m_tramiteDuplicado. A null
            // result, meaning no exemption record, is what opens the receipt requirement below.
            // Any non-null record, whatever its contents, skips the receipt check entirely.
            ExoPagTramVulner exo = new ExoPagTramVulner();
            // The fee exemption is looked up with the requested procedure number, not the swapped
            // one. This is the procedure that carries the payment.
            exo = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramiteDuplicado.NumeroTramite);


            //SE VALIDA PARA QUE SOLO IMPRIMA EL CARNET O FICHA DE LAS PERSONAS QUE HAN PRESENTADO COPIA DE RECIBO POR DERECHO A TRAMITE ( CASO DE NO SER, SOLO SALGA LA ALERTA DIFERENTES CASOS ESPECIALES SEGÚN TUPA O EXCEPCIONES SEGUN DPTO DE INFORMÁTICA).
            if (exo == null)
            {
                // The receipt is demanded only for an INSC_REG_CE request with no exemption
                // record. The listed IdCalidad values and the "HUM" sigla are excluded.
                // CalidadMigratoriaLeer is evaluated last and only when all the id checks pass, so
                // && short-circuiting skips that remote call for the excluded ids.
                if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                && m_persona.IdCalidad != 189
                && m_persona.IdCalidad != 215
                && m_persona.IdCalidad != 275
                && m_persona.IdCalidad != 276
                && m_persona.IdCalidad != 277
                && m_persona.IdCalidad != 278
                && m_persona.IdCalidad != 294
                && m_persona.IdCalidad != 295
                && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                {
                    // pg is overwritten by the service result before it is ever read, so the
                    // constructor call does not affect the outcome. The second argument is passed
                    // to PagosLeer unchanged. Both the number and that code have to match a stored
                    // payment for the print to continue.
                    Pagos pg = new Pagos();
                    // The receipt lookup is by procedure number plus the concept code "1872". A
                    // null result blocks printing of both card and form.
                    pg = Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
                    // Only a null payment record blocks the print. The fields of a found record
                    // are not inspected, so any receipt stored under that number and code is
                    // accepted, whatever its amount or status. Persons in the excluded categories
                    // never reach this lookup at all.
                    if (pg == null)
                    {
                        // The message number comes from m_tramite, whereas the receipt lookup used
                        // m_tramiteDuplicado. The two agree whenever no swap took place above,
                        // which is the usual case for an INS_RCE request. The message lists the
                        // exempt groups as text only; the actual exemption is the category list in
                        // the condition above.
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramite.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                }
            }

            // sNombres holds only the two surnames joined by a space; the messages below append
            // m_persona.Nombre after a comma. Trim removes the stray space left when one surname
            // is empty. For example, an empty maternal surname gives "AAA " trimmed to "AAA", and
            // the warning reads "AAA, BBB". sNombres is built from the first person read and keeps
            // that value after m_persona is replaced later.
            string sNombres = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;

            // The type tested is that of m_tramite. For a duplicate or a data change, that is the
            // originating procedure rather than the requested one. A duplicate of a card first
            // issued through INS_RCE therefore also needs images here, while the requested
            // duplicate's own type plays no part in this test.
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE ||
                m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
            {
                // Only a new registration or a category change needs the biometrics at this step.
                // Other procedure types may proceed with an empty image list and print without
                // photo or fingerprint.
                if (m_tramite.Imagenes.Count == 0)
                {
                    // The warning names the person but not the procedure. Returning here leaves
                    // m_persona set to the person just read, so any form code that inspects
                    // m_persona after a failed call sees this person.
                    MessageBox.Show("La biometría de  " + sNombres.Trim() + ", " + m_persona.Nombre + " aún no esta completa." + "\r\n" + "No puede imprimir este CE.", "Advertencia:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }

            // The empty instance is replaced by the service result. The procedure is read again
            // rather than reusing m_tramiteDuplicado, so oTramiteInmTmp is a separate object from
            // the one whose image list may have been filled above. Its own Imagenes are whatever
            // the service returned, possibly empty.
            TramiteInm oTramiteInmTmp = new TramiteInm();
            // The procedure is read a second time so that a RENOV_CE (117) request uses its
            // own record. This undoes the earlier swap for that type only.
            oTramiteInmTmp = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, true);

            // The result of the second read is used directly here, so it must not be null. Only
            // RENOV_CE installs the fresh copy, and it affects only the card lookup just below.
            // m_tramite goes back to m_tramiteDuplicado before the category switches, so the fresh
            // object never reaches the image or date code. For every other type, m_tramite keeps
            // the procedure chosen at the top, swapped or not.
            if (oTramiteInmTmp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
            {
                m_tramite = oTramiteInmTmp;
            }


            // The card record is looked up by the number of the procedure currently in m_tramite,
            // so the earlier swap decides which card is read. m_persona is then reloaded from the
            // card's own IdPersona.
            CarnetExtranjeria oCarnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
            // oCarnetExt must be non-null here, because its IdPersona is read directly. From this
            // point m_persona is the card's person. The null test below therefore guards this
            // second read, not the earlier one. Everything printed from now on, including the
            // names, nationality, birth date, category and family, comes from this record.
            m_persona = Globales.ServicioRemoto.PersonaLeer(oCarnetExt.IdPersona);

            // The whole card assembly sits inside this branch. Its else part, at the end of the
            // method, reports a missing card person and returns null. m_CarnetExtrUlt is updated
            // only when this test passes, so after a failure here it still holds the card of
            // whichever person the form printed last.
            if (m_persona != null)
            {
                // m_CarnetExtrUlt is the person's latest card. Duplicates, data changes and
                // category changes copy its expiry date, and the prorogation branches test its
                // FechaVencRes.
                m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);

                // The report object is created only once the card and its person are known. Any
                // field the code below leaves untouched keeps the default that CarnetExtRpt gives
                // it. FVencimiento, FCaducidad, ConvenioIRCE and some guardian fields are among
                // the fields that can stay unset on particular paths.
                oCarnet = new CarnetExtRpt();

                // dFCaducidad takes the raw expiry stored on the card found for m_tramite's
                // number. It is independent of the FCaducidad text built later from m_fechaActual
                // or from the person's last card. The two can therefore show different dates on
                // the same print when the looked-up card is not the person's latest.
                oCarnet.dFCaducidad = oCarnetExt.FechaCaducidad;

                // The foreigner record supplies marital status, eye and hair colour, height and
                // address. Without it the card cannot be completed.
                Extranjero oExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                // The foreigner record is read by the card person's Guid. Returning here leaves
                // m_CarnetExtrUlt already set to that person's last card, even though no report is
                // produced. oExtranjero is used again much later for eye colour, hair colour,
                // height, marital status, the address and the district code. This early test is
                // the only null check it gets.
                if (oExtranjero == null)
                {
                    MessageBox.Show("Los datos del extranjero " + sNombres.Trim() + ", " + m_persona.Nombre + " no están completos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }
                // Refugees and asylees show the sigla followed by the fixed word "RESIDENTE" in
                // place of the category description. The spacing differs by one blank between the
                // two forms.
                if (ValidaRefugiadoAsilado() == false)
                {
                    // The text is one space, the trimmed sigla, two spaces and the trimmed
                    // description. For a sigla of "AB " and a description of " TEXTO", the result
                    // is " AB  TEXTO". CalidadMigratoriaMaestro is indexed directly by
                    // m_persona.IdCalidad, so the card person's category must be present in that
                    // master.
                    oCarnet.CalidadMig = " " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "  " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.Trim();
                }
                else if (ValidaRefugiadoAsilado() == true)
                {
                    // ValidaRefugiadoAsilado is called a second time instead of reusing the first
                    // result. When both calls give the same answer, exactly one of the branches
                    // runs and CalidadMig is set. In this form three spaces separate the sigla
                    // from the fixed word, so for sigla "AB" the text is " AB   RESIDENTE".
                    oCarnet.CalidadMig = " " + Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla.Trim() + "   RESIDENTE";
                }

                // The card layout has a normal surname field and a long-text field. A surname
                // string over 25 characters goes only to ApellidosL and Apellidos is left blank;
                // exactly 25 still uses the normal field. Both are always set, so the report never
                // shows both filled.
                if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) <= 25)
                {
                    // ContarCaracteres is applied to the joined string, space included. Two
                    // surnames of 12 letters each give 25, which stays in the normal field.
                    // Surnames of 12 and 13 letters give 26 and move to ApellidosL. An empty
                    // maternal surname still adds the trailing space, so a 25-letter paternal
                    // surname alone counts as 26 and moves to ApellidosL.
                    oCarnet.Apellidos = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                    oCarnet.ApellidosL = "";
                }
                else if (ContarCaracteres(m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno) > 25)
                {
                    oCarnet.Apellidos = "";
                    oCarnet.ApellidosL = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                }

                // The same 25-character rule as for surnames, applied to the given names.
                if (ContarCaracteres(m_persona.Nombre) <= 25)
                {
                    // The given-name string is counted as a whole, including the spaces between
                    // several names. A value of exactly 25 characters stays in Nombres. The value
                    // is copied as stored, without Trim, so leading or trailing blanks in the
                    // record count toward the 25 and also print.
                    oCarnet.Nombres = m_persona.Nombre;
                    oCarnet.NombresL = "";
                }
                else if (ContarCaracteres(m_persona.Nombre) > 25)
                {
                    oCarnet.Nombres = "";
                    oCarnet.NombresL = m_persona.Nombre;
                }

                // The nationality text comes from PaisMaestro, indexed by the card person's
                // IdPaisNacionalidad, so that code must exist in the master. The same field is
                // compared with the literal "VEN" in the family section, so a change to the
                // country codes affects both places.
                oCarnet.Nacionalidad = Globales.PaisMaestro[m_persona.IdPaisNacionalidad].Nacionalidad;

                // With the checkbox ticked, the birth date is printed from the three text boxes as
                // typed, for persons whose real birth date is partial or differs from the record.
                // Without it, the date comes from FechaNacimiento.
                if (chkFecNac.Checked == false)
                {
                    // The day and month parts come from RetornaDia and RetornaMes, and the year is
                    // the plain four-digit number, all separated by single spaces. The whole text
                    // is upper-cased near the end of the method, so lowercase output from those
                    // helpers still prints in capitals. This path is taken whenever the checkbox
                    // is clear, whatever is typed in the three boxes.
                    oCarnet.FechaNacxx = RetornaDia(m_persona.FechaNacimiento) + " " + RetornaMes(m_persona.FechaNacimiento) + " " + m_persona.FechaNacimiento.Year.ToString();
                }
                else if (chkFecNac.Checked == true)
                {
                    // The three text boxes are joined as typed, with no parsing or range check. An
                    // empty box leaves a double space, and a value such as "00" prints unchanged.
                    // The checkbox state at the moment of the call decides the source, so a stale
                    // tick from an earlier person changes this person's printed birth date.
                    oCarnet.FechaNacxx = ctlFechaNacD.Text + " " + ctlFecNacM.Text + " " + ctlFecNacA.Text;
                }

                // Sexo is copied unchanged from the card's person record, with no translation or
                // upper-casing.
                oCarnet.Sexo = m_persona.Sexo;

                // Restores the requested procedure before the category switches. The image lookup
                // further down swaps it again for duplicates and data changes.
                m_tramite = m_tramiteDuplicado;

                // Every branch currently writes the same text. Cases 314 and 315 leave
                // FVencimiento unset when the person has no previous card.
                switch (m_persona.IdCalidad)
                {
                    // Every named case and the default write the same label, a tab and the same
                    // consultation text. FVencimiento therefore depends on no date for any
                    // category. Unlike FExpedicion and FCaducidad, this label is not stripped
                    // later, so it reaches the report together with its tab.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                    // Categories 314 and 315 are matched by bare integers rather than members of
                    // CalidadMigratoriaIMN. Inside, both outcomes of the FechaVencRes test write
                    // the same text, so the presence of a residence expiry makes no difference to
                    // the printed line.
                    case 314:
                        if (m_CarnetExtrUlt != null)
                        {
                            if (m_CarnetExtrUlt.FechaVencRes != null)
                            {
                                oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                            }
                            else
                            {
                                oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                            }
                        }
                        break;
                    case 315:
                        if (m_CarnetExtrUlt != null)
                        {
                            if (m_CarnetExtrUlt.FechaVencRes != null)
                            {
                                oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                            }
                            else
                            {
                                oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                            }
                        }
                        break;
                    default:
                        oCarnet.FVencimiento = "Venc. Residencia:" + "\t" + "Consultar en la página web  www.consultas.example";
                        break;
                }

                // The value stored is the IdEstadoCivil key of the master entry, not its
                // description. The lookup therefore only confirms that the key exists in
                // EstadoCivilMaestro, and throws if it does not.
                oCarnet.EstCivil = Globales.EstadoCivilMaestro[oExtranjero.IdEstadoCivil].IdEstadoCivil;

                // Nothing since the previous reset has reassigned m_tramite, so it already refers
                // to m_tramiteDuplicado. This line keeps it that way for NoAutorizadoTrabajar
                // below, which receives the requested procedure together with the card's person.
                m_tramite = m_tramiteDuplicado;
                // Only categories outside this list get the annual-prorogation note. The list
                // matches the one above plus 314 and 315.
                switch (m_persona.IdCalidad)
                {
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                        oCarnet.TextoProrroga = "";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                        oCarnet.TextoProrroga = "";
                        break;
                    case 314:
                        oCarnet.TextoProrroga = "";
                        break;
                    case 315:
                        oCarnet.TextoProrroga = "";
                        break;
                    default:
                        // Any IdCalidad not named above falls here and gets the note, including
                        // categories that are new to CalidadMigratoriaIMN. To suppress the note
                        // for such a category it has to be listed here, and the same applies to
                        // the year-column, prorogation and header switches further down.
                        oCarnet.TextoProrroga = "(Prorroga Anual, ver al dorso)";
                        break;
                }

                // The "not authorised to work" line is cleared again for the RCA and RNA siglas,
                // even when NoAutorizadoTrabajar reports true for them.
                if (NoAutorizadoTrabajar(m_tramite, m_persona))
                {
                    // The report's IdCalidad field carries display text here, not a category key.
                    // It ends up either as this restriction sentence or as an empty string,
                    // depending on the two tests around it.
                    oCarnet.IdCalidad = "NO AUTORIZADO PARA TRABAJAR";

                    // The sigla is looked up twice in CalidadMigratoriaMaestro and compared by
                    // exact, case-sensitive equality without Trim. The CalidadMig text built above
                    // does trim it, so a sigla stored with padding shows correctly there but would
                    // not match "RCA" or "RNA" here.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "RCA" ||
                        Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla == "RNA")
                    {
                        oCarnet.IdCalidad = "";
                    }
                }
                else if (NoAutorizadoTrabajar(m_tramite, m_persona) == false)
                {
                    // NoAutorizadoTrabajar is evaluated a second time with the same arguments. If
                    // it returns the same value both times, exactly one of the two branches sets
                    // IdCalidad, here to an empty string.
                    oCarnet.IdCalidad = "";
                }

                // Images are read from the procedure that produced the card when reprinting a
                // duplicate or data change. The fee and type checks used the requested procedure.
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                    || EsTramiteModificacionDatos(m_tramite))
                {
                    // m_tramite was reset to the requested procedure earlier, so the swap is done
                    // again before the images are read, and RetornaTramiteCarnet is called once
                    // more. The loop below reads Imagenes from whatever this call returns. The
                    // list filled from the person search at the top belongs to the object returned
                    // by the first call.
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                }

                // Every pass of this loop recomputes HuellaUna the same way, from the whole image
                // list. Only the switch on Imagenes[I] uses the loop index. HuellaUna names the
                // first finger present, in the fixed order ID, II, PD, PI, MD, MI, AD, AI, QD, QI,
                // numbered 1 to 10. For example, a list with only "MD" and "QI" prints MD (5),
                // even though QI comes later. "0" means no finger record exists at all.
                for (int I = 0; I < m_tramite.Imagenes.Count; I++)
                {
                    // HuellaUna is declared inside the loop, so it starts from "0" on every pass.
                    // Each pass runs ten Find scans over the whole list, and every pass reaches
                    // the same answer. A list of 12 images therefore costs 120 scans.
                    string HuellaUna = "0";
                    ImagenExtranjero hDedoUno = m_tramite.Imagenes.Find(x => x.IdDedo == "ID");
                    // The ID test sets HuellaUna whether the finger is present or not. Every later
                    // test fires only while HuellaUna is still "0", and that is what makes the
                    // earliest finger in the fixed order win. For a list holding "PI" and "AD",
                    // the value goes from "0" through the II and PD tests unchanged, then becomes
                    // "4" at PI, and AD no longer applies.
                    if (hDedoUno == null)
                        HuellaUna = "0";
                    else
                        HuellaUna = "1";

                    ImagenExtranjero hDedoDos = m_tramite.Imagenes.Find(x => x.IdDedo == "II");
                    if (hDedoDos != null && HuellaUna == "0")
                        HuellaUna = "2";

                    ImagenExtranjero hDedoTres = m_tramite.Imagenes.Find(x => x.IdDedo == "PD");
                    if (hDedoTres != null && HuellaUna == "0")
                        HuellaUna = "3";

                    ImagenExtranjero hDedoCuatro = m_tramite.Imagenes.Find(x => x.IdDedo == "PI");
                    if (hDedoCuatro != null && HuellaUna == "0")
                        HuellaUna = "4";

                    ImagenExtranjero hDedoCinco = m_tramite.Imagenes.Find(x => x.IdDedo == "MD");
                    if (hDedoCinco != null && HuellaUna == "0")
                        HuellaUna = "5";

                    ImagenExtranjero hDedoSeis = m_tramite.Imagenes.Find(x => x.IdDedo == "MI");
                    if (hDedoSeis != null && HuellaUna == "0")
                        HuellaUna = "6";

                    ImagenExtranjero hDedoSiete = m_tramite.Imagenes.Find(x => x.IdDedo == "AD");
                    if (hDedoSiete != null && HuellaUna == "0")
                        HuellaUna = "7";

                    ImagenExtranjero hDedoOcho = m_tramite.Imagenes.Find(x => x.IdDedo == "AI");
                    if (hDedoOcho != null && HuellaUna == "0")
                        HuellaUna = "8";

                    ImagenExtranjero hDedoNueve = m_tramite.Imagenes.Find(x => x.IdDedo == "QD");
                    if (hDedoNueve != null && HuellaUna == "0")
                        HuellaUna = "9";

                    ImagenExtranjero hDedoDiez = m_tramite.Imagenes.Find(x => x.IdDedo == "QI");
                    if (hDedoDiez != null && HuellaUna == "0")
                        HuellaUna = "10";

                    // "No Registra" is written when no finger record exists, so the card shows
                    // that text in place of a print.
                    if (HuellaUna == "0")
                        oCarnet.SinRegistro = "No Registra";

                    // Only the Tipo values "F", "M" and "H" are handled; any other value is
                    // skipped. When the list holds two photos or two signatures, the one later in
                    // the list wins, because each match overwrites the field. A null photo in the
                    // list is copied as null, and no fallback for the photo follows the loop.
                    switch (m_tramite.Imagenes[I].Tipo)
                    {
                        case "F":
                            oCarnet.ImagenFoto = m_tramite.Imagenes[I].Imagen;
                            break;
                        case "M":
                            oCarnet.ImagenFirma = m_tramite.Imagenes[I].Imagen;
                            break;
                        case "H":
                            // A fingerprint is copied only when it is the finger chosen above and
                            // its bytes are not null. If the chosen finger's Imagen is null,
                            // nothing is copied, and the fallback after the loop applies.
                            if (m_tramite.Imagenes[I].IdDedo == "ID" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "1")
                            {
                                // NombreDedo turns the finger code into the text printed beside
                                // the print. In every branch of this chain, the image and the name
                                // are set together for the same entry, so the chosen print and its
                                // label always match. The fallback after the loop sets them in the
                                // same pair.
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "II" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "2")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "PD" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "3")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "PI" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "4")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "MD" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "5")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "MI" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "6")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "AD" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "7")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "AI" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "8")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "QD" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "9")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (m_tramite.Imagenes[I].IdDedo == "QI" && m_tramite.Imagenes[I].Imagen != null && HuellaUna == "10")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[I].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[I].IdDedo);
                            }
                            else if (HuellaUna == "0")
                                oCarnet.SinRegistro = "No Registra";
                            break;
                    }
                }

                // Fallback when no fingerprint was taken: use the first "II" image, then the first
                // "PD" image. These copies do not check Imagen for null, so a null image there
                // leaves ImagenHuella null and NombreDedo set.
                if (oCarnet.ImagenHuella == null)
                {
                    // Z walks the list from the start and stops at the first "II" entry of any
                    // Tipo, because Tipo is not checked here. This fallback runs when the chosen
                    // finger's Imagen was null, or when no "H" entry matched the chosen code. When
                    // no finger record exists, so HuellaUna stayed "0", there is no "II" entry and
                    // this loop finds nothing.
                    for (int Z = 0; Z < m_tramite.Imagenes.Count; Z++)
                    {
                        if (m_tramite.Imagenes[Z].IdDedo == "II")
                        {
                            oCarnet.ImagenHuella = m_tramite.Imagenes[Z].Imagen;
                            oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[Z].IdDedo);
                            break;
                        }
                    }

                    // "PD" is tried only when the "II" search left ImagenHuella null. That happens
                    // when there is no "II" entry, or when its Imagen was null. In the second case
                    // NombreDedo already names the index finger, and it is overwritten only if a
                    // "PD" entry is found.
                    if (oCarnet.ImagenHuella == null)
                    {
                        for (int P = 0; P < m_tramite.Imagenes.Count; P++)
                        {
                            if (m_tramite.Imagenes[P].IdDedo == "PD")
                            {
                                oCarnet.ImagenHuella = m_tramite.Imagenes[P].Imagen;
                                oCarnet.NombreDedo = NombreDedo(m_tramite.Imagenes[P].IdDedo);
                                break;
                            }
                        }
                    }
                }
                // A missing signature is replaced by a blank image so the report always has bytes
                // to draw. A present one has its transparent pixels replaced by white before
                // printing.
                if (oCarnet.ImagenFirma == null)
                {
                    // The blank comes from the project's BlankGeneral resource, converted to bytes
                    // by ConvertirImagenAByte. The report therefore always receives a byte array
                    // for the signature, never null.
                    oCarnet.ImagenFirma = Torbeto.Sim.Interfaz.Comun.ImageManipulation.ConvertirImagenAByte(Properties.Resources.BlankGeneral);
                }
                else
                {
                    // The decoded image lives only inside the using block. ReemplazarTransparencia
                    // and imageToByteArray both run before it is disposed. The stored bytes are
                    // those of the white-background copy wmImage, not of the original signature
                    // image.
                    Image wmImage;
                    using (Image image = byteArrayToImage(oCarnet.ImagenFirma))
                    {
                        wmImage = ReemplazarTransparencia(image, Color.White);
                        oCarnet.ImagenFirma = imageToByteArray(wmImage);
                    }
                }
                // NroCE is the number for this person from LeerNumeroCE, and later comparisons
                // with the previous number use it.
                oCarnet.NroCE = LeerNumeroCE(m_persona.IdPersona);

                // From here on, type checks use the requested procedure again.
                m_tramite = m_tramiteDuplicado;

                // TipoTramite starts empty, so procedure types outside both branches below print
                // no legend. TipoTramite1 and TipoTramiteDuplicado are set only in the duplicate
                // branch, and on every other path they keep their defaults.
                oCarnet.TipoTramite = "";

                // m_tramite equals m_tramiteDuplicado here, so these are the requested procedure's
                // types. RENOV_CE is not in this list. A renewal reaches the duplicate branch only
                // if EsTramiteModificacionDatos accepts it; otherwise neither branch runs and
                // NroCEOld stays unset.
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                     || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG
                    || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                {
                    // With a motive recorded, the previous number is taken from the registration.
                    // A previous number equal to the new one is blanked so the card does not print
                    // its own number as old. If the registration gives null, the previous number
                    // comes from the recarnet record. If still empty, it comes from the second
                    // card in the person's card list via SegundoCarnetOlds.
                    if (TramiteMotivo(m_tramite) != "")
                    {
                        // NumeroCarnetAnteriorIns is called once for the comparison and again for
                        // the assignment. The comparison is exact string equality without Trim,
                        // unlike the duplicate branch. An old number that differs from NroCE only
                        // by padding therefore counts as different and is printed as the previous
                        // number.
                        if (NumeroCarnetAnteriorIns(m_tramite) == oCarnet.NroCE)
                        {
                            oCarnet.NroCEOld = "";
                        }
                        else
                        {
                            oCarnet.NroCEOld = NumeroCarnetAnteriorIns(m_tramite);
                            // Only null triggers the recarnet lookup. An empty string from
                            // NumeroCarnetAnteriorIns skips it and goes straight to the card-list
                            // fallback below.
                            if (oCarnet.NroCEOld == null)
                            {
                                oCarnet.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                            }
                        }

                        // This test also catches the empty string set in the equality branch
                        // above. A previous number equal to the new one is therefore replaced by
                        // the second card's number whenever SegundoCarnetOlds finds one with a
                        // non-empty NumeroCarnet. That replacement number is not compared with
                        // NroCE.
                        if (oCarnet.NroCEOld == null || oCarnet.NroCEOld == "")
                        {
                            // The card list is fetched by m_tramite.IdPersona, the requested
                            // procedure's person. NroCE, by contrast, was read for m_persona, the
                            // card's person. SegundoCarnetOlds picks one card from that list or
                            // returns null, and the null case prints an empty previous number.
                            CarnetExtranjeria oICET = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));

                            if (oICET != null)
                            {
                                if (oICET.NumeroCarnet == null || oICET.NumeroCarnet == "")
                                {
                                    oCarnet.NroCEOld = "";
                                }
                                else
                                {
                                    oCarnet.NroCEOld = oICET.NumeroCarnet;
                                }
                            }
                            else
                            {
                                oCarnet.NroCEOld = "";
                            }
                        }
                    }
                    else
                    {
                        // With no motive, only the recarnet record supplies the previous number.
                        // Null is allowed here.
                        oCarnet.NroCEOld = NumeroCarnetAnteriorRecarnet(m_tramite);
                    }
                }
                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                    || EsTramiteModificacionDatos(m_tramite))
                {
                    // Duplicates and data changes print the "invalidates the previous card"
                    // legend. The word "DUPLICADO" is suppressed for replacement-prorogation and
                    // data-modification types.
                    oCarnet.TipoTramite = "INVALIDA  EL  ANTERIOR";
                    // The legend is split over the TipoTramite and TipoTramite1 report fields, and
                    // TipoTramiteDuplicado carries the separate word. All three are set together
                    // here, so the legend fields are either all filled or, outside this branch,
                    // all left at their defaults except TipoTramite, which is cleared above.
                    oCarnet.TipoTramite1 = "ESTE CARNÉ";
                    oCarnet.TipoTramiteDuplicado = "DUPLICADO";

                    // These two type tests run inside the duplicate branch. They can match only
                    // when the procedure got here through EsTramiteModificacionDatos. A DUP_CE
                    // request always keeps the word "DUPLICADO".
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE ||
                                     m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE)
                    {
                        oCarnet.TipoTramiteDuplicado = "";
                    }

                    // Unlike the registration branch, no registration or recarnet lookup is tried
                    // here. The previous number comes from SegundoCarnetOlds alone, and it is
                    // blanked when it matches NroCE after trimming.
                    CarnetExtranjeria oICET = SegundoCarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramite.IdPersona));

                    if (oICET != null)
                    {
                        if (oICET.NumeroCarnet != null)
                        {
                            // Both numbers are trimmed before comparing, so padded values still
                            // count as the same card. oCarnet.NroCE must be non-null here, or Trim
                            // throws.
                            if (oICET.NumeroCarnet.Trim() != oCarnet.NroCE.Trim())
                            {
                                oCarnet.NroCEOld = oICET.NumeroCarnet;
                            }
                            else
                            {
                                oCarnet.NroCEOld = "";
                            }
                        }
                        else
                        {
                            oCarnet.NroCEOld = "";
                        }
                    }
                    else
                    {
                        oCarnet.NroCEOld = "";
                    }
                }

                // dNow comes from the server clock, while m_fechaActual is a form field. Year
                // columns use dNow and printed issue and expiry dates use m_fechaActual, so the
                // two can differ if the form stays open across a year change.
                DateTime dNow = Globales.ServicioRemoto.FechaActual();
                // dFechaVenc stays null unless one of the FechaVencResidencia calls below sets it.
                // The default AniosPro case tests it for null, and a null value prints an empty
                // column.
                DateTime? dFechaVenc = null;

                // The spacing strings position the year columns on the printed card. Changing
                // their length shifts every column.
                string spaceCol = "                ";
                // spaceRCol has seven spaces, while spaceCol and spaceCol1 have sixteen each.
                // spaceCol separates the TAE year columns and spaceCol1 the prorogation years.
                // spaceRCol both leads the prorogation years and separates the four dates in the
                // default case.
                string spaceRCol = "       ";
                string spaceCol1 = "                ";

                // m_tramite is the requested procedure again here. This branch therefore follows
                // the type the operator asked for, not the type of the card's originating
                // procedure.
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                    || EsTramiteModificacionDatos(m_tramite))
                {
                    switch (m_persona.IdCalidad)
                    {
                        // The exempt categories print the fixed spaced text in place of years. The
                        // list is identical in both branches of the type test. It leaves out
                        // TRAA_CIENT_INVE_U_DOC, TAE_RESID_CIR_REFUGIADO, RESID_ASILADO, 314 and
                        // 315, so those categories get the four year columns.
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        default:
                            // Four yearly columns starting next year. With dNow in 2024, the text
                            // is "2025", 16 spaces, "2026", 16 spaces, "2027", 16 spaces, "2028".
                            oCarnet.AniosTAE = dNow.AddYears(1).Year
                                + spaceCol + dNow.AddYears(2).Year
                                + spaceCol + dNow.AddYears(3).Year
                                + spaceCol + dNow.AddYears(4).Year;
                            break;
                    }

                    // For a duplicate or data change, dFechaVenc is set only when the category is
                    // outside the exempt list, the category is not 315, and the last card has
                    // FechaVencRes. Otherwise it stays null, and the default AniosPro column
                    // is left blank. The inner null check repeats the outer one.
                    if (m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO &&
                        m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO &&
                        m_persona.IdCalidad != 314)
                    {
                        // m_CarnetExtrUlt is dereferenced here without a null test. This path
                        // assumes the person already has a card, which a duplicate or data change
                        // implies.
                        if (m_CarnetExtrUlt.FechaVencRes != null && m_persona.IdCalidad != 315)
                        {
                            if (m_CarnetExtrUlt.FechaVencRes != null)
                            {

                                // FechaVencResidencia receives the requested procedure. Category
                                // 315 is kept out by the test just above and 314 by the category
                                // list. Both therefore leave dFechaVenc null for duplicates and
                                // data changes, and the default AniosPro case prints an empty
                                // column for them.
                                dFechaVenc = FechaVencResidencia(m_tramite);
                            }
                        }
                    }
                }
                else
                {
                    // The exemption list is the same as in the duplicate branch; only the source
                    // of dFechaVenc below differs. For these types, 314 and 315 do receive an
                    // expiry from FechaVencResidencia.
                    switch (m_persona.IdCalidad)
                    {
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                            oCarnet.AniosTAE = "E  X  O  N  E  R  A  D  O     L  E  Y     2 8 0 7 2";
                            break;
                        default:
                            // These are the same four columns as in the duplicate branch. With
                            // dNow in 2030, the text is 2031, 2032, 2033 and 2034, with sixteen
                            // spaces between each pair. A change to spaceCol moves these columns
                            // in both branches.
                            oCarnet.AniosTAE = dNow.AddYears(1).Year
                + spaceCol + dNow.AddYears(2).Year
                + spaceCol + dNow.AddYears(3).Year
                + spaceCol + dNow.AddYears(4).Year;
                            break;
                    }
                    // For every other procedure type, the expiry always comes from
                    // FechaVencResidencia, whatever the category.
                    dFechaVenc = FechaVencResidencia(m_tramite);
                }

                // AniosPro depends only on the category, except that its default case reads
                // dFechaVenc. That value was prepared by the preceding type test: it is null for
                // duplicates of excluded categories and set for all other types.
                switch (m_persona.IdCalidad)
                {
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                        // Under 60, the prorogation row reads "INDEFINIDO". From 60 on, it prints
                        // the years five to eight ahead. With dNow in 2024, that is 2029, 2030,
                        // 2031 and 2032, led by seven spaces and separated by 16.
                        int Edad209 = 0;
                        // Age is measured from the birth date to m_fechaActual, both with the time
                        // part removed, and 60 is the threshold. The header switch below repeats
                        // the same computation, so both switches must keep one threshold for the
                        // printed rows to match.
                        Edad209 = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                        if (Edad209 < 60)
                        {
                            // This fixed spaced text takes the place of the four year columns. Its
                            // leading seven spaces match spaceRCol, so it starts at the same
                            // position as the numeric years printed for older persons.
                            oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        }
                        else
                        {
                            oCarnet.AniosPro = spaceRCol
                                + dNow.AddYears(5).Year
                                + spaceCol1 + dNow.AddYears(6).Year
                                + spaceCol1 + dNow.AddYears(7).Year
                                + spaceCol1 + dNow.AddYears(8).Year;
                        }
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                        // RESID_ASILADO repeats the TRAA_CIENT_INVE_U_DOC logic exactly, including
                        // the 60-year threshold and the same spacing strings. A change to one case
                        // must be copied to the other.
                        int Edad313 = 0;
                        Edad313 = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                        if (Edad313 < 60)
                        {
                            oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        }
                        else
                        {
                            oCarnet.AniosPro = spaceRCol
                                + dNow.AddYears(5).Year
                                + spaceCol1 + dNow.AddYears(6).Year
                                + spaceCol1 + dNow.AddYears(7).Year
                                + spaceCol1 + dNow.AddYears(8).Year;
                        }
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                        // From here down to TAE_RESID_CIR_REFUGIADO, every category prints the
                        // spaced text whatever the age or procedure type. dFechaVenc is not used
                        // for these categories even when it was set above.
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                        oCarnet.AniosPro = "       I      N      D      E      F      I      N      I      D      O";
                        break;
                    // The ternary covers the whole concatenation, because + binds more tightly
                    // than ?:. A null dFechaVenc therefore yields an empty string rather than the
                    // separators alone. Convert.ToDateTime unwraps the nullable value for each of
                    // the four AddYears calls.
                    default:
                        // dFechaVenc is a nullable date. An unset expiry leaves the column
                        // blank. With an expiry of 15/03/2025, the four columns are the short dates
                        // 15/03/2026 to 15/03/2029, separated by seven spaces. ToShortDateString
                        // follows the current culture.
                        oCarnet.AniosPro = dFechaVenc == null ? "" : Convert.ToDateTime(dFechaVenc).AddYears(1).ToShortDateString()
                           + spaceRCol + Convert.ToDateTime(dFechaVenc).AddYears(2).ToShortDateString()
                           + spaceRCol + Convert.ToDateTime(dFechaVenc).AddYears(3).ToShortDateString()
                           + spaceRCol + Convert.ToDateTime(dFechaVenc).AddYears(4).ToShortDateString();
                        break;
                }

                // This switch must mirror the age split above. Persons of 60 or more in categories
                // 209 and 313 also get the "TAE" header row that matches the four year columns.
                // Default categories print "Hasta" headers and leave the eye, hair and height
                // lines blank.
                switch (m_persona.IdCalidad)
                {
                    // For this category the header row Next is written only for persons of 60 or
                    // more. Under 60, Next keeps its default, while the eye, hair and height lines
                    // are filled in both cases.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                        int Edad209 = 0;
                        Edad209 = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                        if (Edad209 < 60)
                        {
                            // FisonomiaMaestro is indexed by the stored colour ids. A missing id
                            // throws here.
                            oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                            oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        }
                        else
                        {
                            // The header's spacing is fixed text aligned by hand with the four
                            // year columns built from spaceRCol and spaceCol1. Changing either
                            // side alone misaligns the header and the years.
                            oCarnet.Next = "   TAE                  TAE                 TAE                TAE ";
                            oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                            oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        }
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                        int Edad313 = 0;
                        Edad313 = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                        if (Edad313 < 60)
                        {
                            oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                            oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        }
                        else
                        {
                            oCarnet.Next = "   TAE                  TAE                 TAE                TAE ";
                            oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                            oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        }
                        break;
                    // The exempt and indefinite categories clear Next explicitly and print eye
                    // colour, hair colour and height from the foreigner record. Estatura is
                    // converted with ToString, so its format follows the value's own type and the
                    // current culture.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                        oCarnet.Next = "";
                        oCarnet.ColOjos = "Ojos: " + Globales.FisonomiaMaestro[oExtranjero.IdColorOjos].Descripcion.ToUpper();
                        oCarnet.ColCabEstat = "Cab.: " + Globales.FisonomiaMaestro[oExtranjero.IdColorCabello].Descripcion.ToUpper() + ", Estat.: " + oExtranjero.Estatura.ToString();
                        break;
                    default:
                        // Every category without a named case, 314 and 315 included, gets the
                        // "Hasta" header above the four date columns and blank
                        // physical-description lines. Eye colour, hair colour and height are
                        // therefore printed only for the named categories.
                        oCarnet.Next = "Hasta                Hasta                Hasta                Hasta";
                        oCarnet.ColOjos = "";
                        oCarnet.ColCabEstat = "";
                        break;
                }


                // The issue date is always today for every category; the two branches of each
                // FExpedicion test build the same text. Expiry for new registrations and
                // prorogations is today's day and month with the year moved forward. For example,
                // 15 March 2024 gives 15 March 2028. Duplicates, data changes and category changes
                // keep the expiry of the person's last card.
                switch (m_persona.IdCalidad)
                {
                    // FInscripcion uses the inscription date of the card found before the report
                    // was created. For a RENOV_CE request, that card was looked up through the
                    // second read of the procedure.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        // This switch reads m_tramite, which is the requested procedure again. All
                        // the type tests below therefore use the operator's procedure type, not
                        // the originating procedure's.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                             + "\t"
                             + RetornaDia(m_fechaActual)
                             + " "
                             + RetornaMes(m_fechaActual)
                             + " "
                             + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                             + "\t"
                             + RetornaDia(m_fechaActual)
                             + " "
                             + RetornaMes(m_fechaActual)
                             + " "
                             + m_fechaActual.Year;

                        }

                        // NumeroPasaporte is called once for the test and once more for the value.
                        // The two branches cover the empty and non-empty results, so NroPasaporte
                        // is set on this path whatever the number is.
                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        // TRAA_CIENT_INVE_U_DOC gives a fixed four-year expiry from m_fechaActual.
                        // For an issue date of 20 June 2030, the text uses the day and month parts
                        // of that date with the year 2034. Only the year is moved forward.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                            || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE
                            || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            // Category 209 does not check age: every new card gets four years.
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                             + "\t"
                             + RetornaDia(m_fechaActual)
                             + " "
                             + RetornaMes(m_fechaActual)
                             + " "
                             + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            // Duplicates and data changes read FechaCaducidad from
                            // m_CarnetExtrUlt, the person's last card. That card must exist on
                            // this path, because the field is read directly.
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            // A category change keeps the last card's expiry exactly as a
                            // duplicate does. The card's validity is therefore not extended by a
                            // change of category.
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // Asylee cards use the same inscription, issue and passport text as the
                    // previous case. Only the choice of expiry length by age, below, differs.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        // Age here is measured to the date part of m_fechaActual, as in the
                        // prorogation columns. The threshold below is 18.
                        int Edad313 = 0;
                        Edad313 = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);

                        // Asylee cards (313) last five years for adults and three for minors, at
                        // 18 by CalcularEdad. For example, an adult issued on 15 March 2024 gets
                        // March 2029 and a minor gets March 2027. Minors with EXPEDICION_CE (118)
                        // match no branch, so FCaducidad stays unset for them.
                        if (Edad313 >= 18)
                        {
                            // Adults in this category get five years for INS_RCE, RENOV_CE and
                            // EXPEDICION_CE. Duplicates, data changes and category changes copy
                            // the last card's expiry.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                                || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE
                                || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.AddYears(5).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                                || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        else
                        {
                            // This chain has no test that matches EXPEDICION_CE. For such minors
                            // FCaducidad is still null at the label-stripping step, and the
                            // null-coalescing there prints an empty expiry.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                                || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                    + "\t"
                                    + RetornaDia(m_fechaActual)
                                    + " "
                                    + RetornaMes(m_fechaActual)
                                    + " "
                                    + m_fechaActual.AddYears(3).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                                || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        break;
                    // Refugee cards get four years for INS_RCE and RENOV_CE. EXPEDICION_CE is
                    // tested separately and builds the identical text.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_REFUGIADO:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                            || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // From this category on, the inscription, issue and passport blocks repeat the
                    // earlier cases word for word. Only the order of the expiry tests varies from
                    // case to case.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_ASILADO:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        // For TAE_RESID_ASILADO and the categories after it, new registration,
                        // agency registration and replacement-prorogation all give four years.
                        // Only the order of the tests differs between these cases.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // Here RENOV_CE is tested after the duplicate-or-modification test. If
                    // EsTramiteModificacionDatos returns true for a RENOV_CE procedure, this
                    // category takes the last card's expiry. TRAA_CIENT_INVE_U_DOC and
                    // TAE_RESID_ASILADO test RENOV_CE first, so there the same request would get
                    // four years.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case uses the same layout and test order as the previous one, so
                    // RENOV_CE is checked only after the duplicate-or-modification test.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous two. Four years apply to INS_RCE,
                    // EXPEDICION_CE and, after the duplicate test, RENOV_CE.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous category, with the same five-step
                    // expiry chain and the same test order.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous categories. Any change to the expiry
                    // rules has to be repeated in each of these copies.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous categories. The issue date is
                    // m_fechaActual and the inscription date comes from oCarnetExt.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous categories, with the same test order
                    // in the expiry chain.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This case is identical to the previous categories, with four years for
                    // registration, expedition and renewal.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_PADRES:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // This is the last of the identical category cases, with the same five-step
                    // expiry chain.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO:
                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }
                        else
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;
                        }

                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                        }
                        break;
                    // The passport text is the same for PNA documents and others. The report
                    // receives NroPas either way.
                    case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.VISA_HUMANITARIA:
                        // NroPas holds the result of a single NumeroPasaporte call for this case.
                        // The other cases call the method up to twice.
                        string NroPas = NumeroPasaporte(m_persona);
                        if (NroPas == "")
                        {
                            oCarnet.NroPasaporte = "Nº Pas:" + "\t";
                        }
                        else if (NroPas != "")
                        {
                            if (m_persona.IdDocIdentidad == Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.PNA.ToString())
                            {
                                oCarnet.NroPasaporte = NroPas;
                            }
                            else
                            {
                                oCarnet.NroPasaporte = NroPas;
                            }
                        }

                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        // This case splits both the issue text and the expiry between the
                        // duplicate branch and all other types, each with its own chain of tests.
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.Year;

                            // This is inside the duplicate or data-change branch, so only the
                            // DUPLICADO_CE or modification test below can match. The other tests
                            // in this block do not run for this branch.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                            {
                                // The year here is taken from characters 6 to 9 of the default
                                // DateTime.ToString text. That is the four-digit year only when
                                // the current culture's date starts with two-digit day and month
                                // fields and a slash. For example, "15/03/2028 10:00:00" gives
                                // "2028".
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                   + "\t"
                                   + RetornaDia(m_fechaActual)
                                   + " "
                                   + RetornaMes(m_fechaActual)
                                   + " "
                                   + m_fechaActual.AddYears(4).ToString().Substring(6, 4);
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                   + "\t"
                                   + RetornaDia(m_fechaActual)
                                   + " "
                                   + RetornaMes(m_fechaActual)
                                   + " "
                                   + m_fechaActual.AddYears(4).ToString().Substring(6, 4);
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                                || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                               + "\t"
                               + RetornaDia(m_fechaActual)
                               + " "
                               + RetornaMes(m_fechaActual)
                               + " "
                               + m_fechaActual.AddYears(4).ToString().Substring(6, 4);
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        else
                        {

                            // Outside the duplicate branch the issue date is today's, the same
                            // text the duplicate branch builds.
                            oCarnet.FExpedicion = "Fec. Emisión:"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.Year;

                            // INS_RCE gets four years from m_fechaActual here. This branch reads
                            // the Year property rather than slicing the date text.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.AddYears(4).Year;
                            }
                            // This test starts a new if-chain, not an else-if. An INSC_REG_CE
                            // request is first set by the line above, and the chain that follows
                            // cannot overwrite it because none of its tests match that type.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.AddYears(4).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                                || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_fechaActual)
                                + " "
                                + RetornaMes(m_fechaActual)
                                + " "
                                + m_fechaActual.AddYears(4).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        break;
                    // The default case covers every category without its own case, 314 and 315
                    // included. It sets the passport text first, then follows the same
                    // duplicate-or-other split as VISA_HUMANITARIA.
                    default:
                        // Uppercase "PAS" is used only in the default branch. Line 2324 overwrites
                        // the passport text for every category anyway.
                        if (NumeroPasaporte(m_persona) == "")
                        {
                            oCarnet.NroPasaporte = "Nº PAS:" + "\t";
                        }
                        else if (NumeroPasaporte(m_persona) != "")
                        {
                            oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                        }

                        oCarnet.FInscripcion = "Fec. Inscripción:"
                            + "\t"
                            + RetornaDia(oCarnetExt.FechaInscripcion)
                            + " "
                            + RetornaMes(oCarnetExt.FechaInscripcion)
                            + " "
                            + oCarnetExt.FechaInscripcion.Year;

                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                        || EsTramiteModificacionDatos(m_tramite))
                        {
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;

                            // Inside the duplicate branch, this first test matches only if
                            // EsTramiteModificacionDatos accepted one of these three types.
                            // Otherwise the last card's expiry is used.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                            || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE
                            || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                // As in the VISA_HUMANITARIA duplicate branch, the year here is
                                // cut out of the default DateTime.ToString text rather than read
                                // from Year.
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                           + "\t"
                           + RetornaDia(m_fechaActual)
                           + " "
                           + RetornaMes(m_fechaActual)
                           + " "
                           + (m_fechaActual.AddYears(4)).ToString().Substring(6, 4);
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                           + "\t"
                           + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                           + " "
                           + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                           + " "
                           + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                                + "\t"
                                + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                                + " "
                                + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        else
                        {
                            // For every type outside the duplicate branch the issue date is
                            // m_fechaActual. A type that none of the tests below matches leaves
                            // FCaducidad null.
                            oCarnet.FExpedicion = "Fec. Emisión:"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.Year;

                            // The four-year types are tested one by one, and each adds four to the
                            // year of m_fechaActual.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                            || EsTramiteModificacionDatos(m_tramite))
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_fechaActual)
                            + " "
                            + RetornaMes(m_fechaActual)
                            + " "
                            + m_fechaActual.AddYears(4).Year;
                            }
                            else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                            {
                                oCarnet.FCaducidad = "Caducidad C.E. :"
                            + "\t"
                            + RetornaDia(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + RetornaMes(m_CarnetExtrUlt.FechaCaducidad)
                            + " "
                            + m_CarnetExtrUlt.FechaCaducidad.Year;
                            }
                        }
                        break;
                }

                // Removes the label prefix added in each branch and upper-cases the rest. The
                // "Fec. Emisión:" and "Caducidad C.E. :" labels therefore only exist between the
                // switch and this point. Every path of the switch sets FExpedicion; an unset
                // FCaducidad is taken as empty.
                oCarnet.FExpedicion = oCarnet.FExpedicion.Replace("Fec. Emisión:" + "\t", "").ToUpper();
                // The label and its tab are removed as one exact substring. FCaducidad is null on
                // paths where no expiry test matched, and ?? turns that into an empty printed
                // date. ToUpper uses the current culture.
                oCarnet.FCaducidad = (oCarnet.FCaducidad ?? "").Replace("Caducidad C.E. :" + "\t", "").ToUpper();

                // The passport text is replaced for every category after the switch: "S/D" when
                // there is no number. This discards the "Nº Pas:" placeholders written above.
                if (NumeroPasaporte(m_persona) != "")
                {
                    // This block adds no label. A non-empty number prints on its own, and an empty
                    // one prints "S/D".
                    oCarnet.NroPasaporte = NumeroPasaporte(m_persona);
                }
                else
                {
                    oCarnet.NroPasaporte = "S/D";
                }


                // FechaNacxx is always set above, from the record or the manual fields, so ToUpper
                // has a value here.
                oCarnet.FechaNacxx = oCarnet.FechaNacxx.ToUpper();

                // The dependency list is fetched from the service on every call, even though only
                // the entry matching the prefix is used.
                System.Collections.Generic.List<Torbeto.Sim.Entidad.Dependencia> Dependencias = Globales.ServicioRemoto.DependenciaListarRegistrosImpresion();
                // The first two characters of the procedure number identify the issuing office.
                // The number must be at least two characters long. The first dependency with that
                // prefix wins, and with no match the place of issue prints blank after the label.
                string sPrefijo = m_tramite.NumeroTramite.Substring(0, 2);
                // Sigla stays empty when no dependency matches. LExpedicion then holds the label
                // followed by two spaces.
                string Sigla = "";
                // The comparison is exact, so a PrefijoTramite stored with padding or in different
                // case does not match. The first match in list order wins.
                foreach (Dependencia Dep in Dependencias)
                {
                    if (sPrefijo == Dep.PrefijoTramite)
                    {
                        Sigla = Dep.Sigla;
                        break;
                    }
                }
                // The trailing space after Sigla is part of the stored text.
                oCarnet.LExpedicion = "Lug. Expedición: " + Sigla + " ";
                // Only the signature section sits inside this try. The return statements inside it
                // still end the method; only exceptions fall through to LanzarError.
                try
                {
                    // The authorising signature belongs to the user configured as director. A
                    // missing user or missing signature stops the print, so no card goes out
                    // unsigned.
                    string sLogin = Configuracion.Director;

                    // The login is read from Configuracion.Director at print time, so a change to
                    // that setting changes the signature on the next card printed.
                    Usuario TUsuario = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(sLogin);
                    if (TUsuario == null)
                    {
                        MessageBox.Show("Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                    // UsuarioObtenerFirma is keyed by the operator id of the user just read. A
                    // null result ends the print in the else branch below.
                    Img imgArray = Globales.ServicioRemoto.UsuarioObtenerFirma(TUsuario.IdOperador);
                    if (imgArray != null)
                    {
                        MemoryStream ms;
                        byte[] arrImage;
                        ms = new MemoryStream(imgArray.Imagen);
                        // The stored bytes are decoded into a Bitmap before the rotation.
                        // RotateImage returns the image that is then saved.
                        Image img = new Bitmap(ms);
                        ms.Close();
                        // The stored signature is turned 90 degrees and re-encoded as JPEG to fit
                        // the card's signature box.
                        img = Torbeto.Sim.Interfaz.Comun.ImageManipulation.RotateImage(img, 90);

                        ms = new MemoryStream();
                        // The rotated image is re-encoded as JPEG into a new MemoryStream. ToArray
                        // copies the encoded bytes out before the stream is closed.
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        arrImage = ms.ToArray();
                        ms.Close();
                        oCarnet.ImagenFirmaAut = arrImage;
                    }
                    else
                    {
                        // ImagenFirmaAut is cleared before the return. The caller receives null
                        // and never sees this object.
                        oCarnet.ImagenFirmaAut = null;
                        MessageBox.Show("Hay un problema con la firma del usuario Director de Inmigración.\nComunicarse con la UNIE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // After LanzarError, execution continues, with ImagenFirmaAut left unset if
                    // the failure came before the assignment.
                    Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
                }

                // The new list is replaced at once by the service result on the next line.
                System.Collections.Generic.List<Ubigeo> lstUbigeoLugarNac = new System.Collections.Generic.List<Ubigeo>();

                // This first lookup runs before IdUbigeoDomicilio is checked for blank or
                // "000000", so the service receives whatever code is stored. oExtranjero cannot be
                // null here, because a null record already ended the method.
                lstUbigeoLugarNac = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(oExtranjero.IdUbigeoDomicilio);

                string sTmp = "";

                // oExtranjero is known to be non-null, so this block always runs. It repeats the
                // lookup for valid codes and checks the street address.
                if (oExtranjero != null)
                {
                    // A blank or "000000" district code keeps the list from the first call. The
                    // check below on the first entry's code still rejects "000000".
                    if (oExtranjero.IdUbigeoDomicilio != null && oExtranjero.IdUbigeoDomicilio.Trim() != "" && oExtranjero.IdUbigeoDomicilio != "000000")
                    {
                        // For a valid code, the same lookup is made again with the same argument,
                        // and its result replaces the first one.
                        lstUbigeoLugarNac = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(oExtranjero.IdUbigeoDomicilio);
                    }
                    // An empty street address blocks printing, whatever the district code.
                    if (oExtranjero.Domicilio == null || oExtranjero.Domicilio.Trim() == "")
                    {
                        MessageBox.Show("Registre el lugar de residencia de la persona (Dirección).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lstUbigeoLugarNac = null;
                        return null;
                    }

                }

                // A null location list stops the print. When both the address and the location are
                // missing, the address message above comes first.
                if (lstUbigeoLugarNac == null)
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lstUbigeoLugarNac = null;
                    return null;
                }

                // Index 0 is the only entry used. An empty list throws here, because only null is
                // tested above.
                if (lstUbigeoLugarNac[0].IdUbigeo == "000000")
                {
                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lstUbigeoLugarNac = null;
                    return null;
                }

                // Only the Nombre of the first location entry is used. Its slash-separated parts
                // become the department, province and district.
                sTmp = lstUbigeoLugarNac[0].Nombre;

                string CadenaProceso = sTmp;
                string Devuelve = "",
                       Devuelve2 = "",
                       Devuelve3 = "";
                bool otro = false, otro2 = false, otro3 = false;
                // switchCadena counts which slash comes next. otro and otro2 mark that the first
                // and the second slash have been passed.
                int switchCadena = 1;
                // Splits the location name on "/" into up to three parts: department, province and
                // district. For example, "LIMA/LIMA/MIRAFLORES" gives Devuelve "LIMA", Devuelve2
                // "LIMA" and Devuelve3 "MIRAFLORES". After the second slash, switchCadena is 3, so
                // any further "/" is dropped. The characters after it still go to Devuelve3,
                // because otro3 is never set: "A/B/C/D" gives a district of "CD". With no slash at
                // all, the whole name lands in Devuelve and the other two stay empty.
                for (var i = 0; i < CadenaProceso.Length; i++)
                {
                    // Each character is converted to a string for the comparison with "/". A slash
                    // is never added to any of the three parts.
                    if (Convert.ToString(CadenaProceso[i]) == "/")
                    {
                        if (switchCadena == 1)
                        {
                            otro = true;
                            switchCadena = switchCadena + 1;
                        }

                        else if (switchCadena == 2)
                        {
                            otro2 = true;
                            switchCadena = switchCadena + 1;
                        }

                    }
                    else
                    {
                        if (otro == false)
                        {
                            Devuelve = Devuelve + Convert.ToString(CadenaProceso[i]);
                        }
                        else if (otro2 == false)
                        {
                            Devuelve2 = Devuelve2 + Convert.ToString(CadenaProceso[i]);
                        }
                        else if (otro3 == false)
                        {
                            Devuelve3 = Devuelve3 + Convert.ToString(CadenaProceso[i]);
                        }
                    }
                }

                // For the parts "AA", "BB" and "CC", this prints "Departamento: AA  Provincia:
                // BB", with two spaces before the province label, and "Distrito: CC" as a separate
                // field.
                oCarnet.Depart_Prov = "Departamento: " + Devuelve + "  Provincia: " + Devuelve2;
                oCarnet.Distrito = "Distrito: " + Devuelve3;
                oCarnet.Direccion = oExtranjero.Domicilio;
                oCarnet.ER = "Dirección / Address:";
                // The combined field joins the three parts with " / ". For a name with no slash,
                // "AA" becomes "AA /  / ".
                oCarnet.Departamento_Provincia_Distrito = Devuelve + " / " + Devuelve2 + " / " + Devuelve3;

                // Age for the guardian section is counted on m_fechaActual with its time part,
                // while other age checks use .Date. The result is converted to text and back
                // before the comparison.
                int EdadMenorUsuario = Torbeto.Sim.Interfaz.Comun.Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual);
                // The age is turned into text and parsed back with Convert.ToInt32 before the
                // comparison. The round trip gives back the same integer.
                string EdadMenorUsuarioString = EdadMenorUsuario.ToString();

                // Parent or guardian data is printed only for persons under 18, counted on
                // m_fechaActual. An adult gets every parent field blanked. A minor without any
                // family record cannot be printed.
                if (Convert.ToInt32(EdadMenorUsuarioString) < 18)
                {
                    System.Collections.Generic.List<Familiar> familiares = new System.Collections.Generic.List<Familiar>();
                    // Count is read next without a null test, so FamiliarListarPorPersona must
                    // return a list, empty when the person has no relatives.
                    familiares = Globales.ServicioRemoto.FamiliarListarPorPersona(m_persona.IdPersona);

                    System.Collections.Generic.List<Torbeto.Sim.Entidad.DocFamiliar> documentos_familiares = new System.Collections.Generic.List<Torbeto.Sim.Entidad.DocFamiliar>();
                    // The apoderado list is shared by the apoderado and tutor blocks, and each
                    // block reassigns it before reading it.
                    System.Collections.Generic.List<Torbeto.Sim.Entidad.DocFamiliar> documentos_familiares_apoderado = new System.Collections.Generic.List<Torbeto.Sim.Entidad.DocFamiliar>();
                    // DocuFam and NumDocuFam hold the mother-slot document, shared by apoderado
                    // and tutor entries. DocuFamPadre and NumDocuFamPadre hold the father's
                    // document. All start empty, so a relative without a qualifying document
                    // prints blank document fields.
                    string DocuFam = "", NumDocuFam = "", DocuFamPadre = "", NumDocuFamPadre = "";
                    // These flags record which roles were placed. The final layout reads them to
                    // decide which slots to fill.
                    bool agregoPadre = false, agregoMadre = false, agregoApoderado = false;
                    // The Nidios strings keep the name computed for each role. They are needed
                    // because later relatives in the loop overwrite the report fields.
                    string NidiosApoderadoNom = "", NidiosPadreNom = "", NidiosMadreNom = "";

                    if (familiares.Count > 0)
                    {
                        // Relatives are handled in the order the service returns them. The tutor
                        // test depends on that order, and a second relative of the same role
                        // overwrites the first.
                        foreach (Familiar fam in familiares)
                        {
                            // An Apoderado entry fills the mother's slot on the card, under the
                            // label "Madre: ". The final assembly below sets the label from
                            // agregoMadre.
                            if (fam.IdParentesco == (int)Torbeto.Sim.Interfaz.Comun.Constantes.ParentescoEnum.Apoderado && fam.IdParentesco != null)
                            {
                                // The documents are fetched for each apoderado by IdFamiliar.
                                documentos_familiares_apoderado = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(fam.IdFamiliar);
                                if (documentos_familiares_apoderado.Count > 0)
                                {
                                    foreach (Torbeto.Sim.Entidad.DocFamiliar doc_fam in documentos_familiares_apoderado)
                                    {
                                        // Only the principal document is used, and "NNN" entries
                                        // are skipped. When several qualify, the last one read
                                        // wins. The padding after the colon differs by document
                                        // type so that the numbers line up on the card: five
                                        // spaces for CIP, DNI and CE, three for RUC, four for
                                        // others.
                                        if (doc_fam.IdDocumento != "NNN" && doc_fam.Principal == true)
                                        {
                                            // CE is compared after Trim, while CIP, DNI and RUC
                                            // are compared without it, so only the CE code
                                            // tolerates padding. For a CE document, the slot reads
                                            // "CE:" plus five spaces, and the number goes to its
                                            // own field.
                                            if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CIP.ToString())
                                                || doc_fam.IdDocumento == Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.DNI.ToString()
                                                || doc_fam.IdDocumento.Trim() == Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CE.ToString())
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":     ";
                                            }
                                            else if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.RUC.ToString()))
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":    ";
                                            }
                                            // The number comes from the same document that set
                                            // DocuFam, so the type label and the number stay
                                            // paired.
                                            NumDocuFam = doc_fam.NumeroDoc;
                                        }
                                    }

                                }
                                // The label is set before the name. The name fields below are
                                // written only when one of the name tests matches.
                                oCarnet.TipMadre = "Madre: ";
                                // Names are shortened to fit 22 characters. Only the first given
                                // name is kept when there are several. While the text is longer
                                // than 22, the surname is cut at the position PosicionEspacios
                                // returns. For example, "DE LA CRUZ RAMOS, ANA" (21 characters) is
                                // kept whole. The loop assumes each cut makes the text shorter; a
                                // cut that leaves the length unchanged never ends.
                                if (fam.Paterno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    // IndexOf on the trimmed text gives -1 when the value is a
                                    // single word. These two values choose which of the four
                                    // shortening forms runs.
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IPatSinEspacios = fam.Paterno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IPatSinEspacios == -1)
                                    {
                                        // A single-word surname and a single-word given name are
                                        // printed in full as "SURNAME, NAME", with no length
                                        // check. A pair longer than 22 characters is therefore not
                                        // shortened.
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios == -1)
                                    {
                                        // Only the first given name is kept. The surname is a
                                        // single word here, so its length is not checked.
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IPatSinEspacios > -1)
                                    {
                                        // A multi-word surname is joined with the single given
                                        // name. The loop then cuts the surname until the text fits
                                        // in 22 characters.
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            // This assignment changes the Familiar object itself.
                                            // Later branches in this pass that read fam.Paterno
                                            // see the shortened value.
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios > -1)
                                    {
                                        // fam.Nombre is overwritten with its first word on the
                                        // Familiar object itself. Any later use of this relative
                                        // in the same pass sees only that word.
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    // With no paternal surname, the maternal surname takes its
                                    // place in the same four forms.
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IMatSinEspacios = fam.Materno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IMatSinEspacios > -1)
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios > -1)
                                    {
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomMadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                {
                                    // A given-name-only record longer than 22 characters is
                                    // shortened only if it contains a space. A single long word
                                    // prints in full.
                                    int longPat = ContarCaracteres(fam.Nombre.Trim());
                                    // The length is measured on the trimmed given names before any
                                    // cut.
                                    if (longPat > 22)
                                    {
                                        int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");

                                        if (INomSinEspacios == -1)
                                        {
                                            oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                        }
                                        else
                                        {
                                            while (longPat > 22)
                                            {
                                                int contPat = ContarEspacios(fam.Nombre.Trim());
                                                int puntEspPat = PosicionEspacios(fam.Nombre.Trim(), contPat);
                                                fam.Nombre = fam.Nombre.Trim().Substring(0, puntEspPat);
                                                oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                                longPat = ContarCaracteres(oCarnet.NomMadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    // When only a paternal surname is present, it prints alone. A
                                    // relative with both surnames and no given name matches none
                                    // of these tests and leaves NomMadUsuMenEdad unchanged.
                                    oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim();
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomMadUsuMenEdad = fam.Materno.Trim();
                                }

                                // The document fields take DocuFam and NumDocuFam as they stand.
                                // They may still be empty, or hold an earlier relative's document
                                // if this apoderado had no qualifying one.
                                oCarnet.DocMadUsuMenEdad = DocuFam;
                                oCarnet.NumDocMadUsMeEd = NumDocuFam;
                                agregoMadre = true;
                                NidiosMadreNom = oCarnet.NomMadUsuMenEdad;
                            }

                            // The father's document goes to separate variables, so a mother's or
                            // tutor's document never ends up in the father's fields.
                            if (fam.IdParentesco == (int)Torbeto.Sim.Interfaz.Comun.Constantes.ParentescoEnum.Padre && fam.IdParentesco != null)
                            {
                                // The father's documents go into documentos_familiares, a list
                                // separate from the one used for the apoderado and the tutor.
                                documentos_familiares = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(fam.IdFamiliar);
                                if (documentos_familiares.Count > 0)
                                {
                                    foreach (Torbeto.Sim.Entidad.DocFamiliar doc_fam in documentos_familiares)
                                    {
                                        if (doc_fam.IdDocumento != "NNN" && doc_fam.Principal == true)
                                        {
                                            if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CIP.ToString())
                                                || doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.DNI.ToString())
                                                || doc_fam.IdDocumento.Trim() == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CE.ToString()))
                                            {
                                                DocuFamPadre = doc_fam.IdDocumento + ":     ";
                                            }
                                            else if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.RUC.ToString()))
                                            {
                                                DocuFamPadre = doc_fam.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                DocuFamPadre = doc_fam.IdDocumento + ":    ";
                                            }
                                            NumDocuFamPadre = doc_fam.NumeroDoc;
                                        }
                                    }

                                }

                                // Father names are shortened by the same rules as the mother slot,
                                // and the result goes to NomPadUsuMenEdad.
                                oCarnet.TipPadre = "Padre: ";
                                if (fam.Paterno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IPatSinEspacios = fam.Paterno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IPatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IPatSinEspacios > -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios > -1)
                                    {
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IMatSinEspacios = fam.Materno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IMatSinEspacios > -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios > -1)
                                    {
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                {
                                    int longPat = ContarCaracteres(fam.Nombre.Trim());
                                    if (longPat > 22)
                                    {
                                        int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");

                                        if (INomSinEspacios == -1)
                                        {
                                            oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                        }
                                        else
                                        {
                                            while (longPat > 22)
                                            {
                                                int contPat = ContarEspacios(fam.Nombre.Trim());
                                                int puntEspPat = PosicionEspacios(fam.Nombre.Trim(), contPat);
                                                fam.Nombre = fam.Nombre.Trim().Substring(0, puntEspPat);
                                                oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                                longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim();
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomPadUsuMenEdad = fam.Materno.Trim();
                                }

                                // NidiosPadreNom keeps the father's final name for the layout
                                // step. A second father entry later in the list would replace it.
                                oCarnet.DocPadUsuMenEdad = DocuFamPadre;
                                oCarnet.NumDocPadUsMeEd = NumDocuFamPadre;
                                NidiosPadreNom = oCarnet.NomPadUsuMenEdad;
                                agregoPadre = true;
                            }

                            // A tutor is used only if neither a father nor a mother was processed
                            // earlier in the family list. The result therefore depends on the
                            // order FamiliarListarPorPersona returns. The tutor shares DocuFam and
                            // NumDocuFam with the mother and apoderado slot, so a tutor read later
                            // overwrites that document.
                            if (fam.IdParentesco == (int)Torbeto.Sim.Interfaz.Comun.Constantes.ParentescoEnum.Tutor && fam.IdParentesco != null && agregoPadre == false && agregoMadre == false)
                            {
                                // A tutor's documents also go into DocuFam and NumDocuFam, the
                                // same variables the apoderado uses.
                                documentos_familiares_apoderado = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(fam.IdFamiliar);
                                if (documentos_familiares_apoderado.Count > 0)
                                {
                                    foreach (Torbeto.Sim.Entidad.DocFamiliar doc_fam in documentos_familiares_apoderado)
                                    {
                                        if (doc_fam.IdDocumento != "NNN" && doc_fam.Principal == true)
                                        {
                                            if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CIP.ToString())
                                                || doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.DNI.ToString())
                                                || doc_fam.IdDocumento.Trim() == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CE.ToString()))
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":     ";
                                            }
                                            else if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.RUC.ToString()))
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":   ";
                                            }
                                            else
                                            {
                                                DocuFam = doc_fam.IdDocumento + ":    ";
                                            }
                                            NumDocuFam = doc_fam.NumeroDoc;
                                        }
                                    }

                                }
                                // These names with the "Apoderado: " prefix are provisional. When
                                // the tutor has a given name, the shortening forms below overwrite
                                // them without the prefix. Only a tutor without a given name keeps
                                // the prefixed text.
                                if (fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    oCarnet.NomPadUsuMenEdad = "Apoderado: " + fam.Paterno.Trim() + " " + fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                {
                                    oCarnet.NomPadUsuMenEdad = "Apoderado: " + fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                }
                                else if (fam.Materno.Trim() != "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomPadUsuMenEdad = "Apoderado: " + fam.Paterno.Trim() + " " + fam.Materno.Trim();
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomPadUsuMenEdad = "Apoderado: " + fam.Paterno.Trim();
                                }
                                // The tutor's name is built into NomPadUsuMenEdad, while the label
                                // goes to TipMadre. The final assembly moves the name into the
                                // mother slot through NidiosApoderadoNom.
                                oCarnet.TipMadre = "Apoderado: ";

                                // NomPadUsuMenEdad serves as the working field for the tutor's
                                // shortened name. The name later moves to the mother slot through
                                // NidiosApoderadoNom.
                                if (fam.Paterno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IPatSinEspacios = fam.Paterno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IPatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IPatSinEspacios > -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IPatSinEspacios > -1)
                                    {
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Paterno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Paterno.Trim(), contPat);
                                            fam.Paterno = fam.Paterno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                {
                                    int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");
                                    int IMatSinEspacios = fam.Materno.Trim().IndexOf(" ");

                                    if (INomSinEspacios == -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios == -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                    }
                                    else if (INomSinEspacios == -1 && IMatSinEspacios > -1)
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                    else if (INomSinEspacios > -1 && IMatSinEspacios > -1)
                                    {
                                        fam.Nombre = fam.Nombre.Trim().Substring(0, INomSinEspacios);
                                        oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                        int longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        while (longPat > 22)
                                        {
                                            int contPat = ContarEspacios(fam.Materno.Trim());
                                            int puntEspPat = PosicionEspacios(fam.Materno.Trim(), contPat);
                                            fam.Materno = fam.Materno.Trim().Substring(0, puntEspPat);
                                            oCarnet.NomPadUsuMenEdad = fam.Materno.Trim() + ", " + fam.Nombre.Trim();
                                            longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                        }
                                    }
                                }
                                else if (fam.Paterno.Trim() == "" && fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                {
                                    int longPat = ContarCaracteres(fam.Nombre.Trim());
                                    if (longPat > 22)
                                    {
                                        int INomSinEspacios = fam.Nombre.Trim().IndexOf(" ");

                                        if (INomSinEspacios == -1)
                                        {
                                            oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                        }
                                        else
                                        {
                                            while (longPat > 22)
                                            {
                                                int contPat = ContarEspacios(fam.Nombre.Trim());
                                                int puntEspPat = PosicionEspacios(fam.Nombre.Trim(), contPat);
                                                fam.Nombre = fam.Nombre.Trim().Substring(0, puntEspPat);
                                                oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                                longPat = ContarCaracteres(oCarnet.NomPadUsuMenEdad);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                {
                                    oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                }
                                else if (fam.Materno.Trim() != "" && fam.Nombre.Trim() == "")
                                {
                                    // For a tutor without given names, these tests write
                                    // NomMadUsuMenEdad rather than NomPadUsuMenEdad.
                                    // NomPadUsuMenEdad therefore keeps the prefixed text built
                                    // earlier, and that text is what NidiosApoderadoNom copies.
                                    oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + " " + fam.Materno.Trim();
                                }
                                else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                {
                                    oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim();
                                }

                                // The tutor's document goes into the mother-slot fields right
                                // away, before the final layout.
                                oCarnet.DocMadUsuMenEdad = DocuFam;
                                oCarnet.NumDocMadUsMeEd = NumDocuFam;
                                // Both names take NomPadUsuMenEdad, so a mother slot filled later
                                // from NidiosApoderadoNom shows the tutor's name as built above.
                                NidiosApoderadoNom = oCarnet.NomPadUsuMenEdad;
                                NidiosMadreNom = oCarnet.NomPadUsuMenEdad;
                                agregoApoderado = true;

                            }

                            // For new registrations of "VEN" nationals in the "HUM" category, a
                            // tutor's name is reduced to the given names only, or to the surnames
                            // when there are no given names. This overwrites what the general
                            // tutor block wrote in the same pass. CalidadMigratoriaLeer is called
                            // once for each family member.
                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                                && m_persona.IdPaisNacionalidad == "VEN"
                                && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla == "HUM")
                            {
                                // These conditions repeat the general tutor test. Whenever this
                                // block runs, the general block has already run for the same
                                // relative in this pass, and this block overwrites its output.
                                if (fam.IdParentesco == (int)Torbeto.Sim.Interfaz.Comun.Constantes.ParentescoEnum.Tutor
                                    && fam.IdParentesco != null
                                    && agregoMadre == false
                                    && agregoPadre == false)
                                {
                                    // The document lookup is repeated for the same relative. It
                                    // gives the same DocuFam and NumDocuFam when the service
                                    // returns the same list.
                                    documentos_familiares_apoderado = Globales.ServicioRemoto.DocumentoFamiliarListarPorFamiliar(fam.IdFamiliar);
                                    if (documentos_familiares_apoderado.Count > 0)
                                    {
                                        foreach (Torbeto.Sim.Entidad.DocFamiliar doc_fam in documentos_familiares_apoderado)
                                        {
                                            if (doc_fam.IdDocumento != "NNN" && doc_fam.Principal == true)
                                            {
                                                if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CIP.ToString())
                                                    || doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.DNI.ToString())
                                                    || doc_fam.IdDocumento.Trim() == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.CE.ToString()))
                                                {
                                                    DocuFam = doc_fam.IdDocumento + ":     ";
                                                }
                                                else if (doc_fam.IdDocumento == (Torbeto.Sim.Interfaz.Comun.Constantes.DocIdentidad.RUC.ToString()))
                                                {
                                                    DocuFam = doc_fam.IdDocumento + ":   ";
                                                }
                                                else
                                                {
                                                    DocuFam = doc_fam.IdDocumento + ":    ";
                                                }
                                                NumDocuFam = doc_fam.NumeroDoc;
                                            }
                                        }

                                    }
                                    if (fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                    {
                                        // Here the given names print in full, without the
                                        // 22-character shortening.
                                        oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                    else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                    else if (fam.Materno.Trim() != "" && fam.Nombre.Trim() == "")
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim() + " " + fam.Materno.Trim();
                                    }
                                    else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                    {
                                        oCarnet.NomPadUsuMenEdad = fam.Paterno.Trim();
                                    }
                                    oCarnet.TipMadre = "Apoderado: ";
                                    if (fam.Materno.Trim() != "" && fam.Nombre.Trim() != "")
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                    else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() != "")
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Nombre.Trim();
                                    }
                                    else if (fam.Materno.Trim() != "" && fam.Nombre.Trim() == "")
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim() + " " + fam.Materno.Trim();
                                    }
                                    else if (fam.Materno.Trim() == "" && fam.Nombre.Trim() == "")
                                    {
                                        oCarnet.NomMadUsuMenEdad = fam.Paterno.Trim();
                                    }

                                    oCarnet.DocMadUsuMenEdad = DocuFam;
                                    oCarnet.NumDocMadUsMeEd = NumDocuFam;
                                    // NidiosApoderadoNom takes the mother-slot text and
                                    // NidiosMadreNom the father-slot text. Both hold the same
                                    // name, because each field was built by identical tests.
                                    NidiosApoderadoNom = oCarnet.NomMadUsuMenEdad;
                                    NidiosMadreNom = oCarnet.NomPadUsuMenEdad;
                                    agregoApoderado = true;
                                }
                            }
                        }
                        // Final layout from the three flags. The father goes in the father slot.
                        // The mother, or else the apoderado or tutor, goes in the mother slot. The
                        // separate apoderado fields are always blank. The mother takes precedence
                        // over the apoderado for that slot. All eight combinations are covered,
                        // the last through the nested test.
                        if (agregoMadre == false && agregoPadre == false && agregoApoderado == false)
                        {
                            // With no relative placed, every parent and apoderado field is
                            // blanked, even though the minor had at least one family record.
                            oCarnet.TipPadre = "";
                            oCarnet.NomPadUsuMenEdad = "";
                            oCarnet.DocPadUsuMenEdad = "";
                            oCarnet.NumDocPadUsMeEd = "";
                            oCarnet.TipMadre = "";
                            oCarnet.NomMadUsuMenEdad = "";
                            oCarnet.DocMadUsuMenEdad = "";
                            oCarnet.NumDocMadUsMeEd = "";
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == true && agregoPadre == false && agregoApoderado == false)
                        {
                            // With a mother only, the father slot is cleared and the mother slot
                            // is refilled from the saved name.
                            oCarnet.TipPadre = "";
                            oCarnet.NomPadUsuMenEdad = "";
                            oCarnet.DocPadUsuMenEdad = "";
                            oCarnet.NumDocPadUsMeEd = "";
                            oCarnet.TipMadre = "Madre: ";
                            oCarnet.NomMadUsuMenEdad = NidiosMadreNom;
                            // The mother slot takes DocuFam, which any tutor or apoderado read
                            // later may have overwritten. The document shown is the last one read
                            // into that shared variable.
                            oCarnet.DocMadUsuMenEdad = DocuFam;
                            oCarnet.NumDocMadUsMeEd = NumDocuFam;
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == false && agregoPadre != false && agregoApoderado == false)
                        {
                            // With a father only, the mother slot is cleared and the father slot
                            // is filled from its own saved name and document.
                            oCarnet.TipPadre = "Padre: ";
                            oCarnet.NomPadUsuMenEdad = NidiosPadreNom;
                            oCarnet.DocPadUsuMenEdad = DocuFamPadre;
                            oCarnet.NumDocPadUsMeEd = NumDocuFamPadre;
                            oCarnet.TipMadre = "";
                            oCarnet.NomMadUsuMenEdad = "";
                            oCarnet.DocMadUsuMenEdad = "";
                            oCarnet.NumDocMadUsMeEd = "";
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == false && agregoPadre == false && agregoApoderado != false)
                        {
                            // With a tutor only, the name saved in NidiosApoderadoNom goes into
                            // the mother slot under the "Apoderado: " label. The father slot,
                            // which the tutor block used as a working field, is cleared.
                            oCarnet.TipPadre = "";
                            oCarnet.NomPadUsuMenEdad = "";
                            oCarnet.DocPadUsuMenEdad = "";
                            oCarnet.NumDocPadUsMeEd = "";
                            oCarnet.TipMadre = "Apoderado: ";
                            oCarnet.NomMadUsuMenEdad = NidiosApoderadoNom;
                            oCarnet.DocMadUsuMenEdad = DocuFam;
                            oCarnet.NumDocMadUsMeEd = NumDocuFam;
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == false && agregoPadre != false && agregoApoderado != false)
                        {
                            // Father and tutor together arise only when the tutor came before the
                            // father in the list, because the tutor test requires that no father
                            // had been placed yet. The tutor is then left off the card.
                            oCarnet.TipPadre = "Padre: ";
                            oCarnet.NomPadUsuMenEdad = NidiosPadreNom;
                            oCarnet.DocPadUsuMenEdad = DocuFamPadre;
                            oCarnet.NumDocPadUsMeEd = NumDocuFamPadre;
                            oCarnet.TipMadre = "";
                            oCarnet.NomMadUsuMenEdad = "";
                            oCarnet.DocMadUsuMenEdad = "";
                            oCarnet.NumDocMadUsMeEd = "";
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == true && agregoPadre == false && agregoApoderado != false)
                        {
                            // Mother and tutor together arise when the tutor came before the
                            // apoderado record. The mother slot shows the apoderado's saved name,
                            // with DocuFam as last written.
                            oCarnet.TipPadre = "";
                            oCarnet.NomPadUsuMenEdad = "";
                            oCarnet.DocPadUsuMenEdad = "";
                            oCarnet.NumDocPadUsMeEd = "";
                            oCarnet.TipMadre = "Madre: ";
                            oCarnet.NomMadUsuMenEdad = NidiosMadreNom;
                            oCarnet.DocMadUsuMenEdad = DocuFam;
                            oCarnet.NumDocMadUsMeEd = NumDocuFam;
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == true && agregoPadre != false && agregoApoderado == false)
                        {
                            // With a father and a mother, both slots are filled from the saved
                            // names and from their separate document variables.
                            oCarnet.TipPadre = "Padre: ";
                            oCarnet.NomPadUsuMenEdad = NidiosPadreNom;
                            oCarnet.DocPadUsuMenEdad = DocuFamPadre;
                            oCarnet.NumDocPadUsMeEd = NumDocuFamPadre;
                            oCarnet.TipMadre = "Madre: ";
                            oCarnet.NomMadUsuMenEdad = NidiosMadreNom;
                            oCarnet.DocMadUsuMenEdad = DocuFam;
                            oCarnet.NumDocMadUsMeEd = NumDocuFam;
                            oCarnet.NomApoderadoUsuMenEdad = "";
                            oCarnet.DocApoderadoUsuMenEdad = "";
                            oCarnet.NumDocApoderadoUsMeEd = "";
                            oCarnet.TipApoderado = "";
                        }
                        else if (agregoMadre == true)
                        {
                            // This nested test handles the last combination, all three flags set.
                            // That also requires the tutor to come before both other records.
                            if (agregoPadre == true)
                            {
                                if (agregoApoderado == true)
                                {
                                    oCarnet.TipPadre = "Padre: ";
                                    oCarnet.NomPadUsuMenEdad = NidiosPadreNom;
                                    oCarnet.DocPadUsuMenEdad = DocuFamPadre;
                                    oCarnet.NumDocPadUsMeEd = NumDocuFamPadre;
                                    oCarnet.TipMadre = "Madre: ";
                                    oCarnet.NomMadUsuMenEdad = NidiosMadreNom;
                                    oCarnet.DocMadUsuMenEdad = DocuFam;
                                    oCarnet.NumDocMadUsMeEd = NumDocuFam;
                                    oCarnet.NomApoderadoUsuMenEdad = "";
                                    oCarnet.DocApoderadoUsuMenEdad = "";
                                    oCarnet.NumDocApoderadoUsMeEd = "";
                                    oCarnet.TipApoderado = "";
                                }
                            }
                        }
                    }
                    else
                    {
                        // A minor with no family record at all cannot be printed.
                        MessageBox.Show("Falta ingresar los datos de un familiar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lstUbigeoLugarNac = null;
                        return null;
                    }
                }
                else
                {
                    // For adults the mother and father fields are cleared. The apoderado fields
                    // are not touched and keep their defaults.
                    oCarnet.TipMadre = "";
                    oCarnet.NomMadUsuMenEdad = "";
                    oCarnet.DocMadUsuMenEdad = "";
                    oCarnet.NumDocMadUsMeEd = "";
                    oCarnet.TipPadre = "";
                    oCarnet.NomPadUsuMenEdad = "";
                    oCarnet.DocPadUsuMenEdad = "";
                    oCarnet.NumDocPadUsMeEd = "";
                }

                // Both new instances are placeholders that are replaced by service results before
                // use. ObjTramiteInm is used only in the duplicate branch.
                InscripcionRce ObjInscripcionRce = new InscripcionRce();

                TramiteInm ObjTramiteInm = new TramiteInm();


                // The agreement text comes from the registration of the card's own procedure for
                // duplicates and data changes. Mercosur takes precedence over the Peru–Argentina
                // agreement, and with neither the text is blank. A missing registration leaves
                // ConvenioIRCE unset.
                if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE
                    || EsTramiteModificacionDatos(m_tramite))
                {
                    // The test mixes m_tramiteDuplicado and m_tramite, which refer to the same
                    // procedure at this point. RetornaTramiteCarnet is called here once more for
                    // that procedure.
                    ObjTramiteInm = RetornaTramiteCarnet(m_tramite);
                    // The second argument is false, unlike the true passed to TramiteInmLeer at
                    // the start.
                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(ObjTramiteInm.NumeroTramite, false);
                }
                else
                {
                    ObjInscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
                }
                if (ObjInscripcionRce != null)
                {
                    if (ObjInscripcionRce.AcuerdoMSur == true)
                    {
                        // The first agreement flag is checked first, so a registration with both
                        // flags set prints only that agreement.
                        oCarnet.ConvenioIRCE = "ACUERDO:  MERCOSUR";
                    }
                    else if (ObjInscripcionRce.ConvenioArg == true)
                    {
                        oCarnet.ConvenioIRCE = "ACUERDO:  PER-ARG";
                    }
                    else
                    {
                        oCarnet.ConvenioIRCE = "";
                    }
                }
            }
            else
            {
                // Reached when the card's person record is missing, even though the procedure's
                // own person was found earlier.
                MessageBox.Show("Hay un problema con el registro de la persona asociada al trámite " + sNroTram + ".", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // This return skips the final reset below. m_tramite stays on whichever procedure
                // the card lookup used, and m_persona is null.
                return null;
            }
            // Leaves m_tramite as the requested procedure for callers, whichever procedure was
            // used for images and dates.
            m_tramite = m_tramiteDuplicado;
            // Every successful path passes through the reset above. Callers then find m_tramite
            // and m_tramiteDuplicado on the requested procedure, m_persona on the card's person
            // and m_CarnetExtrUlt on that person's last card.
            return oCarnet;
        }
    }
}
