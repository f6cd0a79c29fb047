/*
 * Builds the machine-readable text printed on a foreigner's card and converts card images to and
 * from bytes. GenerarOcr and MRVLine2 run the same gate on a tramite. Each reads the card and the
 * tramite from the remote service and refreshes the shared field m_CarnetExtrUlt with the person's
 * latest card. Each stops and clears the form through LimpiarClick when the tramite is missing,
 * the residence has expired or the migratory quality clashes with an inscription tramite.
 * GenerarOcr then fills three labels through DV1Generator, while MRVLine1 and MRVLine2 compose the
 * first two lines themselves, MRVLine2 adding 7-3-1 check digits from MRVCheckDigit. All of them
 * rely on form state set beforehand: m_persona (a parameter in GenerarOcr), m_tramite,
 * m_tramiteDuplicado, m_fechaActual and the birth-date controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using System.IO;
using System.Drawing.Imaging;

namespace Torbeto.Sim.Interfaz.Inm
{
	internal partial class FrmImpresionCE : System.Windows.Forms.Form
	{
        /// <summary>
        /// Validates tramite numTram against the card data and, if it passes, writes the three
        /// machine-readable lines into lblOCRB1 to lblOCRB3. Early exits call LimpiarClick, some
        /// after a message box, and leave the labels as they were, while any exception blanks them.
        /// </summary>
        private void GenerarOcr(Persona m_persona ,string numTram)
        {
            try
            {
                string cad;
                cad = null;
                Torbeto.Sim.Entidad.CarnetExtranjeria m_CarnetExtran;
                // The card tied to this tramite supplies the number and the residence expiry used
                // below; it may be null, which only the duplicate branch checks for.
                m_CarnetExtran = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numTram); 

                Torbeto.Sim.Entidad.TramiteInm tipoTramite;
                tipoTramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(numTram, true);

                // A tramite that cannot be read ends processing before any card data is used.
                if (tipoTramite == null)
                {
                    MessageBox.Show("No es un trámite de Duplicado o de Renovacion o de Inscripcion CE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LimpiarClick();
                    return;
                }
                // The expiry gate runs for duplicates, or when EsTramiteModificacionDatos accepts
                // m_tramite; the second test looks at the form's m_tramite, not at the tramite
                // just read.
                if (tipoTramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    // Refreshes the shared field m_CarnetExtrUlt with the person's latest card,
                    // because the 314 and 315 checks below read its FechaVencRes.
                    m_CarnetExtrUlt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);
                    // Qualities in this list skip the expiry gate entirely. The same list is
                    // repeated at the verificar step and twice in MRVLine2, so a change to it must
                    // be made in all four places.
                    if (m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_ASILADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_PADRES && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.RESID_ASILADO)
                    {
                        // Quality codes 314 and 315 pass without checks when the latest card has
                        // no residence expiry; every other quality falls to the else branch.
                        if ((m_persona.IdCalidad == 314) && m_CarnetExtrUlt.FechaVencRes == null)
                        {
                        }
                        else if ((m_persona.IdCalidad == 315) && m_CarnetExtrUlt.FechaVencRes == null)
                        {
                        }
                        else
                        {
                            // Without a card, or without a residence expiry on it, the form is
                            // cleared silently, with no message shown.
                            if (m_CarnetExtran == null)
                            {
                                LimpiarClick();
                                return;
                            }
                            if (m_CarnetExtran.FechaVencRes == null)
                            {
                                LimpiarClick();
                                return; 
                            }
                            // Printing is blocked only by a residence that ended strictly before
                            // today; an expiry falling on the same day still passes.
                            if (m_fechaActual.Date > m_CarnetExtran.FechaVencRes)
                            {
                                MessageBox.Show("No se puede Imprimir el Carné correspondiente al Nº de Trámite " + ctlNroTramite.Text.Trim() + ",\nporque la Fecha de Vencimiento de Residencia del Extranjero Finalizó.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                LimpiarClick();
                                return;
                            }
                        }
                    }
                }
                tipoTramite = null;
                // Read again whatever the tramite type, since the verificar logic below needs the
                // latest card even when the gate above was skipped.
                m_CarnetExtrUlt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);
                // verificar stays true when the quality is in the exempt list, or when it is 314
                // or 315 and the latest card lacks a residence expiry; any other case sets it
                // false. For example, 315 with an expiry present reaches the last branch and
                // becomes false.
                bool verificar = true;
                if (m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_ASILADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_PADRES && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.RESID_ASILADO)
                {
                    if ((m_persona.IdCalidad == 314) && m_CarnetExtrUlt.FechaVencRes == null)
                    {
                    }
                    else if (m_persona.IdCalidad != 315)
                    {
                        verificar = false;
                    }
                    else if (m_CarnetExtrUlt.FechaVencRes != null)
                    {
                        verificar = false;
                    }
                }

                // When verificar holds but this tramite's card does carry a residence expiry, an
                // inscription (INS_RCE) recorded in m_tramiteDuplicado is refused.
                if (verificar && m_CarnetExtran.FechaVencRes != null)
                {
                    if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                    {
                        MessageBox.Show("Hay un problema con la calidad migratoria de la persona y la fecha de residencia del C.E. VERIFICAR.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        LimpiarClick();
                        return;
                    }
                }

                string d, nroCarne;
                int nECEmision;
                int edad;
                // The document number handed to the generator carries eight leading zeros, so card
                // "123456" becomes "00000000123456"; nroCarne keeps the bare trimmed number.
                d = "00000000" + m_CarnetExtran.NumeroCarnet.Trim();
                nroCarne = m_CarnetExtran.NumeroCarnet.Trim();
                cad = nroCarne.PadRight(9, '<');    //ajustar a nueve posiciones

                if ((chkFecNac.Checked == false))
                {
                    cad = cad + m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString("yyMMdd");
                }
                else if ((chkFecNac.Checked == true))
                {
                    // As in MRVLine2, this substring needs a four-character year in ctlFecNacA;
                    // any exception clears the OCR labels and is reported to the user.
                    cad = cad + m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000";
                }

                // Sets the card's years of validity. RESID_ASILADO gets five years at age 18 or
                // over and three under it, and every other quality gets four. For example, a
                // 17-year-old asylee gets m_fechaActual plus three years.
                nECEmision = 0;
                switch (m_persona.IdCalidad)
                {
                    case (int)CalidadMigratoriaIMN.RESID_ASILADO:
                        edad = 0;
                        edad = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                        if (edad >= 18) { nECEmision = 5; } else { nECEmision = 3; }
                        break;
                    default:
                        nECEmision = 4;
                        break;
                }
                // AddYears keeps the month and day, except that 29 February becomes 28 February in
                // a non-leap target year.
                DateTime mFechCarneE= Convert.ToDateTime(m_fechaActual.AddYears(nECEmision)); // de acuerdo a eventualidad del caso

                // Dates reach the generator as six-digit yyMMdd strings and the document number
                // with its zero prefix; the remaining fields are passed as stored on the person.
                DV1Generator.Personalinformation nPersonalinformation = new DV1Generator.Personalinformation();
                nPersonalinformation.SNumeroDoc = d;
                nPersonalinformation.SNombres = m_persona.Nombre;
                nPersonalinformation.SApellidoPaterno = m_persona.ApellidoPaterno;
                nPersonalinformation.SApellidoMaterno = m_persona.ApellidoMaterno;
                nPersonalinformation.SFechaNacimiento = string.Format("{0:yyMMdd}", Convert.ToDateTime(m_persona.FechaNacimiento));
                nPersonalinformation.SFechaVencimiento = string.Format("{0:yyMMdd}", Convert.ToDateTime(mFechCarneE));
                nPersonalinformation.SNacionalidad = m_persona.IdPaisNacionalidad;
                nPersonalinformation.SSexo = m_persona.Sexo;
                nPersonalinformation.SEstadoCivil = m_persona.IdEstadoCivil;

                lblOCRB1.Text = DV1Generator.Generator.MRZGenerateEjeOne(nPersonalinformation);
                // The second line takes the first line's text as input, so lblOCRB1 must be set
                // before this call.
                lblOCRB2.Text = DV1Generator.Generator.MRZGenerateEjeTwo(nPersonalinformation, lblOCRB1.Text);
                lblOCRB3.Text = DV1Generator.Generator.MRZGenerateEjeThree(nPersonalinformation);
            }
            catch (Exception ex)
            {
                // Any failure, including one inside the generator, blanks all three labels so no
                // partial OCR text stays on screen.
                lblOCRB1.Text = "";
                lblOCRB2.Text = "";
                lblOCRB3.Text = "";
                MessageBox.Show(ex.Message, "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Composes the first machine-readable line from "C&lt;", the nationality, the paternal and
        /// maternal surnames joined by '&lt;', then "&lt;&lt;" and the given names. The result is
        /// always exactly 44 characters long.
        /// </summary>
        private string MRVLine1()
        {
            string result;

            result = "";

            string apellidos;
            string nombres;
            // A space inside either surname also becomes '<' further down, so "De la Cruz" and
            // "Peña" give "DE<LA<CRUZ<PEXXA".
            apellidos = m_persona.ApellidoPaterno + "<" + m_persona.ApellidoMaterno;
            // Names are upper-cased first, so both 'Ñ' and 'ñ' are written as "XX".
            nombres = m_persona.Nombre.ToUpper().Replace("Ñ", "XX");
            apellidos = apellidos.ToUpper().Replace("Ñ", "XX");
            // Apostrophes are dropped outright, so "O'Neil" becomes "ONEIL".
            apellidos = apellidos.Replace("'", "");
            nombres = nombres.Replace("'", "");
            result = "C<" + m_persona.IdPaisNacionalidad + apellidos + "<<" + nombres;
            // Upper-casing the whole line also folds the nationality and any lowercase accented
            // letters, so the replacements below only need upper-case forms.
            result = result.ToUpper().Replace(' ', '<');

            // Vowels with a diaeresis expand to three characters, while vowels with an acute
            // accent just lose it: "MÜLLER" becomes "MXXULLER" and "JOSÉ" becomes "JOSE". Other
            // marked letters, such as 'À', pass through unchanged.
            result = result.Replace("Ä", "XXA");
            result = result.Replace("Ë", "XXE");
            result = result.Replace("Ï", "XXI");
            result = result.Replace("Ö", "XXO");
            result = result.Replace("Ü", "XXU");
            result = result.Replace("Á", "A");
            result = result.Replace("É", "E");
            result = result.Replace("Í", "I");
            result = result.Replace("Ó", "O");
            result = result.Replace("Ú", "U");

            // Truncation happens after the expansions, so each inserted "XX" uses up part of the
            // 44-character budget and can push the given names off the end.
            if (result.Length > 44)
            {
                result = result.Substring(0, 44);
            }
            result = result.PadRight(44, '<');

            return (result);
        }

        /// <summary>
        /// Builds the second machine-readable line for numTram after the same validation as
        /// GenerarOcr. It returns an empty string on any rejection and on any exception, so a
        /// caller cannot tell the two apart.
        /// </summary>
        private string MRVLine2(string numTram)
        {
            string result;
            try
            {
                result = null;
                Torbeto.Sim.Entidad.CarnetExtranjeria m_CarnetExtran;
                m_CarnetExtran = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numTram);

                Torbeto.Sim.Entidad.TramiteInm tipoTramite;
                tipoTramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(numTram, true);

                if (tipoTramite == null)
                {
                    MessageBox.Show("No es un trámite de Duplicado o de Inscripcion CE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LimpiarClick();
                    return "";
                }

                // Mirrors the gate in GenerarOcr, message boxes included; both copies must change
                // together to keep the labels and this line consistent.
                if (tipoTramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    m_CarnetExtrUlt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);
                    if (m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_ASILADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_PADRES && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.RESID_ASILADO)
                    {
                        if ((m_persona.IdCalidad == 314) && m_CarnetExtrUlt.FechaVencRes == null)
                        {
                        }
                        else if ((m_persona.IdCalidad == 315) && m_CarnetExtrUlt.FechaVencRes == null)
                        {
                        }
                        else
                        {
                            if (m_CarnetExtran == null)
                            {
                                LimpiarClick();
                                return "";
                            }
                            if (m_CarnetExtran.FechaVencRes == null)
                            {
                                LimpiarClick();
                                return "";
                            }
                            if (m_fechaActual.Date > m_CarnetExtran.FechaVencRes)
                            {
                                MessageBox.Show("No se puede Imprimir el Carné correspondiente al Nº de Trámite " + ctlNroTramite.Text.Trim() + ",\nporque la Fecha de Vencimiento de Residencia del Extranjero Finalizó.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                LimpiarClick();
                                return "";
                            }

                        }
                    }
                }
                tipoTramite = null;
                // Refreshes m_CarnetExtrUlt again; GenerarOcr writes the same field, so whichever
                // method runs last leaves its read in place.
                m_CarnetExtrUlt = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);
                bool verificar = true;
                if (m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TRAA_CIENT_INVE_U_DOC && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_ASILADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUBSE_CIENT && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_COND_ART_IMMLE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_RREE && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_SUB_ASIG_INM && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_INMIGRA && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_HUMAN_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_FAM_OFICIAL && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_PADRES && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.TAE_RESID_CIR_REFUGIADO && m_persona.IdCalidad != (int)CalidadMigratoriaIMN.RESID_ASILADO)
                {
                    if ((m_persona.IdCalidad == 314) && m_CarnetExtrUlt.FechaVencRes == null)
                    {
                    }
                    else if (m_persona.IdCalidad != 315)
                    {
                        verificar = false;
                    }
                    else if (m_CarnetExtrUlt.FechaVencRes != null)
                    {
                        verificar = false;
                    }
                }

                if (verificar && m_CarnetExtran.FechaVencRes != null)
                {
                    if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                    {
                        MessageBox.Show("Hay un problema con la calidad migratoria de la persona y la fecha de residencia del C.E. VERIFICAR.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        LimpiarClick();
                        return "";
                    }
                }

                string nroCarne;
                int edad;
                nroCarne = m_CarnetExtran.NumeroCarnet.Trim().PadRight(9, '<');
                // The card number is padded to nine characters here, and the final line built
                // below uses the same padded number.
                result = nroCarne.PadRight(9, '<'); //ajustar a nueve posiciones
                // With chkFecNac checked only the birth year is known. Two digits come from the
                // four-digit year in ctlFecNacA and "0000" stands for month and day, so "1985"
                // gives "850000".
                if ((chkFecNac.Checked == false))
                {
                    result = result + m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString("yyMMdd");
                }
                else if ((chkFecNac.Checked == true))
                {
                    result = result + m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000";
                }

                int nECEmision;
                nECEmision = 0;
                // Validity period as in GenerarOcr: five or three years for RESID_ASILADO
                // depending on age 18, four otherwise.
                switch (m_persona.IdCalidad)
                {
                    case (int)CalidadMigratoriaIMN.RESID_ASILADO:
                        edad = 0;
                        DateTime fechaA = m_persona.FechaNacimiento;
                        edad = Funciones.CalcularEdad(fechaA.Date, m_fechaActual.Date);
                        if (edad >= 18) { nECEmision = 5; } else { nECEmision = 3; }
                        break;
                    default:
                        nECEmision = 4;
                        break;
                }

                DateTime mFechCarneE = Convert.ToDateTime(m_fechaActual.AddYears(nECEmision)); // de acuerdo a eventualidad del caso
                result = result + m_persona.Sexo + mFechCarneE.ToString("yyMMdd");
                result = result.ToUpper().Replace(' ', '<');

                // Separate check digits cover the padded nine-character number, the birth field
                // and the expiry field; '<' fillers add nothing to a sum.
                string checksum_result1 = MRVCheckDigit(nroCarne);         //Number
                string checksum_result2 = "";
                if ((chkFecNac.Checked == false))
                {
                    checksum_result2 = MRVCheckDigit(m_persona.FechaNacimiento.ToString("yyMMdd"));     //Date of birth
                }
                else if ((chkFecNac.Checked == true))
                {
                    checksum_result2 = MRVCheckDigit(ctlFecNacA.Text.Substring(2, 2) + "0000");             //Date of birth
                }
                string checksum_result3 = MRVCheckDigit(mFechCarneE.ToString("yyMMdd"));            //Expiration date
                // The composite digit runs over the number, birth and expiry fields together with
                // their own check digits, leaving out nationality and sex.
                string checksum_result4 = "";
                if ((chkFecNac.Checked == false))
                {
                    checksum_result4 = MRVCheckDigit(nroCarne + checksum_result1 + m_persona.FechaNacimiento.ToString("yyMMdd") + checksum_result2 + mFechCarneE.ToString("yyMMdd") + checksum_result3);     //Number+Date of birth+Expiration date
                }
                else if ((chkFecNac.Checked == true))
                {
                    checksum_result4 = MRVCheckDigit(nroCarne + checksum_result1 + ctlFecNacA.Text.Substring(2, 2) + "0000" + checksum_result2 + mFechCarneE.ToString("yyMMdd") + checksum_result3);     //Number+Date of birth+Expiration date
                }

                // Final layout is number(9), its digit, nationality, birth(6), digit, sex,
                // expiry(6), digit, seven '<' and the composite digit. With a three-character
                // nationality and a one-character sex that is 36 characters. This assignment
                // replaces the string built above.
                if ((chkFecNac.Checked == false))
                {
                    result = nroCarne + checksum_result1 + m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString("yyMMdd") + checksum_result2 + m_persona.Sexo + mFechCarneE.ToString("yyMMdd") + checksum_result3 + "<<<<<<<" + checksum_result4;
                }
                else if ((chkFecNac.Checked == true))
                {
                    result = nroCarne + checksum_result1 + m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000" + checksum_result2 + m_persona.Sexo + mFechCarneE.ToString("yyMMdd") + checksum_result3 + "<<<<<<<" + checksum_result4;
                }
            }
            catch
            {
                // Any exception, such as a ctlFecNacA text shorter than four characters, yields an
                // empty line.
                result = "";
            }

            return (result);
        }

        /// <summary>
        /// Decodes image bytes in any format GDI+ reads. The MemoryStream is left open, which
        /// Image.FromStream needs for as long as the returned image is in use.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }

        // function to calculate 7-3-1 check digit on a string
        public static string MRVCheckDigit(string MyString)
        {
            // Weights cycle 7, 3, 1 across positions. Digits count as 0-9 and letters A-Z as
            // 10-35, while '<', lowercase letters and any other character score nothing. For
            // example, "520727" gives 35+6+0+49+6+7 = 103, so the result is "3"; an empty string
            // gives "0".
            decimal checksum;
            int i;
            int digit;
            int mult = 7;

            // initialize the values
            checksum = 0;
            // do the calculation
            for (i = 0; i < MyString.Length; i++)
            {
                digit = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(MyString.Substring(i, 1));
                // IndexOf returns -1 for characters outside the table, so they are skipped, but
                // the multiplier still advances past them.
                if (digit > 0)
                {
                    checksum += mult * digit;
                }
                if (mult == 7)
                {
                    mult = 3;
                }
                else if (mult == 3)
                {
                    mult = 1;
                }
                else
                {
                    mult = 7;
                }
            }

            // Adding the remainder to '0' turns a value from 0 to 9 into the matching digit
            // character.
            char my_base = '0';
            // report the result
            return (
              ((char)(checksum % 10 + (decimal)my_base)).ToString()
            );
        }

        // Method to replace transparent color to solid color
        public static Bitmap ReemplazarTransparencia(string file, Color background)
        {
            // Image.FromFile keeps the file locked while the loaded image is alive.
            return ReemplazarTransparencia(Image.FromFile(file), background);
        }

        public static Bitmap ReemplazarTransparencia(Image image, Color background)
        {
            // The cast throws InvalidCastException when the image is not a Bitmap, for example a
            // Metafile.
            return ReemplazarTransparencia((Bitmap)image, background);
        }

        public static Bitmap ReemplazarTransparencia(Bitmap bitmap, Color background)
        {
            // A 24bpp RGB bitmap has no alpha channel, so the copy is fully opaque. The background
            // fills it first and SourceOver blends each source pixel onto it by its alpha. A fully
            // transparent pixel comes out as the background colour, and a half-transparent one as
            // an even mix.
            Bitmap NewBitmap = new Bitmap(bitmap.Size.Width, bitmap.Size.Height, PixelFormat.Format24bppRgb);
            Graphics G = Graphics.FromImage(NewBitmap);
            G.Clear(background);
            G.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            G.DrawImage(bitmap, 0, 0);
            return NewBitmap;
        }

        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            // JPEG encoding is lossy and drops any alpha, so these bytes decoded by
            // byteArrayToImage give a close but not identical image, without transparency.
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
    }
}
