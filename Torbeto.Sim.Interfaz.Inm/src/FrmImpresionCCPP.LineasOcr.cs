/*
 * Builds the machine-readable text lines printed on the card form in one of two ways. GenerarOcr
 * fills the three OCR labels through the DV1Generator library. MRVLine1 builds the name line by
 * hand, and MRVLine2 builds the document and dates line. Both the GenerarOcr and MRVLine2 paths
 * read the card and the procedure record from Globales.ServicioRemoto by procedure number, and
 * when the procedure record is missing they stop and clear the form via LimpiarClick. MRVLine1 and
 * MRVLine2 need the form field m_persona set beforehand, and MRVLine2 also reads chkFecNac,
 * ctlFecNacA and ctlNroTramite. MRVCheckDigit supplies every check digit MRVLine2 writes.
 */
using System;

using System.Windows.Forms;
using CrystalDecisions.Shared;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DV1Generator;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the person as a parameter, while the MRV methods read the m_persona field. Any
        /// exception, such as a failed remote read or an unparsable date, ends in the catch.
        /// </summary>
        private void GenerarOcr(Torbeto.Sim.Entidad.Persona m_persona,string numTram)
        {
            try
            {
                // If no card exists, carneCCPP is null and reading sNumeroCarnet throws. The catch
                // then clears the labels and shows the error.
                CarneCPP carneCCPP = Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(numTram);

                //Verificacion de tramite
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(numTram, true);
                if (tramite == null) //Verificar si en la tabla Tramite_Inm existe este tramite.
                {
                    MessageBox.Show("No es un trámite de Duplicado o de CPP", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarClick();
                    return;
                }
                tramite = null;
                //Verificacion de tramite

                //Leer datos de carne
                string strDNI = carneCCPP.sNumeroCarnet.Trim();

                Personalinformation info = new Personalinformation();
                info.SNumeroDoc = strDNI;
                info.SNombres = m_persona.Nombre;
                info.SApellidoPaterno = m_persona.ApellidoPaterno;
                info.SApellidoMaterno = m_persona.ApellidoMaterno;
                // Dates are written as yyMMdd, so a birth date of 7 March 1985 becomes "850307".
                // Convert.ToDateTime throws on an unparsable value, and the catch handles it.
                info.SFechaNacimiento = string.Format("{0:yyMMdd}", Convert.ToDateTime(m_persona.FechaNacimiento));
                info.SFechaVencimiento = string.Format("{0:yyMMdd}", Convert.ToDateTime(carneCCPP.dFechaCaducidad));
                info.SNacionalidad = m_persona.IdPaisNacionalidad;
                info.SSexo = m_persona.Sexo;
                info.SEstadoCivil = m_persona.IdEstadoCivil;

                lblOCRB1.Text = Generator.MRZGenerateEjeOne(info);
                // Order matters here. Line two is generated from line one as the generator
                // produced it, before its first two characters are overwritten with "CP".
                lblOCRB2.Text = Generator.MRZGenerateEjeTwo(info, lblOCRB1.Text);  
                // Replaces the first two characters with "CP" and keeps the length unchanged. A
                // line shorter than two characters would make Substring throw.
                lblOCRB1.Text = "CP" + lblOCRB1.Text.Substring(2, lblOCRB1.Text.Length - 2);
               
                // Line three depends only on info, so running it after the prefix change does not
                // affect it.
                lblOCRB3.Text = Generator.MRZGenerateEjeThree(info);
            }
            catch (Exception ex)
            {
                // Blanking all three labels leaves no mix of old and new lines on screen after a
                // failure.
                lblOCRB1.Text = "";
                lblOCRB2.Text = "";
                lblOCRB3.Text = "";
                MessageBox.Show(ex.Message, "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Builds the name line from m_persona: "C&lt;PER", then the paternal and maternal surnames
        /// joined by '&lt;', then "&lt;&lt;" and the given names, with spaces turned into '&lt;'.
        /// For example, surnames "DE LA CRUZ" and "RÍOS" with name "ANA" give
        /// "C&lt;PERDE&lt;LA&lt;CRUZ&lt;RIOS&lt;&lt;ANA", which is then filled with '&lt;' up to 44
        /// characters.
        /// </summary>
        private string MRVLine1()
        {
            string strLine1 = "";
            string APATERNO_CP = m_persona.ApellidoPaterno + "<" + m_persona.ApellidoMaterno;
            // Names are upper-cased first, so both Ñ and ñ become "XX".
            string NOMBRE_CP = m_persona.Nombre.ToUpper().Replace("Ñ", "XX");
            APATERNO_CP = APATERNO_CP.ToUpper().Replace("Ñ", "XX");
            APATERNO_CP = APATERNO_CP.Replace("'", "");
            NOMBRE_CP = NOMBRE_CP.Replace("'", "");

            strLine1 = "C<PER" + APATERNO_CP + "<<" + NOMBRE_CP;
            strLine1 = strLine1.ToUpper().Replace(' ', '<');
            
            // Umlauted vowels expand to three characters, so "MÜLLER" becomes "MXXULLER". This
            // runs before the length cut, so the extra characters count toward the limit.
            strLine1 = strLine1.Replace("Ä", "XXA");
            strLine1 = strLine1.Replace("Ë", "XXE");
            strLine1 = strLine1.Replace("Ï", "XXI");
            strLine1 = strLine1.Replace("Ö", "XXO");
            strLine1 = strLine1.Replace("Ü", "XXU");               
               
            strLine1 = strLine1.Replace("Á", "A");
            strLine1 = strLine1.Replace("É", "E");
            strLine1 = strLine1.Replace("Í", "I");
            strLine1 = strLine1.Replace("Ó", "O");
            strLine1 = strLine1.Replace("Ú", "U");
              
            // Long lines are cut to 44 characters and shorter ones are filled with '<', so the
            // returned line is exactly 44 characters.
            if (strLine1.Length > 44)
            {
                strLine1 = strLine1.Substring(0, 44);
            }
            strLine1=strLine1.PadRight(44, '<');
            
            return strLine1;
        }
        /// <summary>
        /// Returns "" on any failure. Only the missing-procedure case shows a message, and the
        /// catch is silent. The procedure is looked up from ctlNroTramite's text, while the card is
        /// looked up from numTram.
        /// </summary>
        private string MRVLine2(string numTram)
        {

            try
            {
                string strLine2 = null;

                CarneCPP carneCCPP = Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(numTram);
                //Verificacion de tramite
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(this.ctlNroTramite.Text.Trim(), true);
                if (tramite != null && tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                {
                    // For a duplicate, RetornaTramiteCarnet replaces the record, and a null result
                    // falls into the check below.
                    tramite = this.RetornaTramiteCarnet(tramite);                   
                }

                if (tramite == null) //Verificar si en la tabla Tramite_Inm existe este tramite.
                {
                    MessageBox.Show("No es un trámite de Duplicado o de Inscripcion CPP", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LimpiarClick();
                    return "";
                }
                tramite = null;
                //Verificacion de tramite

                //Leer datos de carne
                string strDNI = "00000000" + carneCCPP.sNumeroCarnet.Trim();
                //Leer datos de carne
                string NumDoc = carneCCPP.sNumeroCarnet.Trim().PadRight(9, '<');
                strLine2 = NumDoc.PadRight(9, '<');

                if (this.chkFecNac.Checked == false)
                {
                    strLine2 = strLine2 + this.m_persona.IdPaisNacionalidad + this.m_persona.FechaNacimiento.ToString("yyMMdd");
                }

                else if (this.chkFecNac.Checked == true)
                {

                    // With chkFecNac checked, only the year is used: characters 2-3 of ctlFecNacA
                    // plus "0000", so "1978" gives "780000". A text shorter than four characters
                    // makes Substring throw, and the method returns "".
                    strLine2 = strLine2 + this.m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000";
                }
                // The expiry is the card's own expiry date, as in GenerarOcr.
                DateTime ftCarne = System.Convert.ToDateTime(carneCCPP.dFechaCaducidad);

                strLine2 = strLine2 + this.m_persona.Sexo + ftCarne.ToString("yyMMdd");

                strLine2 = strLine2.ToUpper().Replace(' ', '<');

                // The document check digit is taken over the padded number, '<' included, which
                // MRVCheckDigit treats as contributing nothing.
                string strNumdoc = MRVCheckDigit(NumDoc);

                string strFecNacDia = "";

                if (this.chkFecNac.Checked == false)
                {
                    DateTime ftNac = this.m_persona.FechaNacimiento;
                    strFecNacDia = MRVCheckDigit(ftNac.ToString("yyMMdd"));
                }

                else if (this.chkFecNac.Checked == true)
                {
                    strFecNacDia = MRVCheckDigit(ctlFecNacA.Text.Substring(2, 2) + "0000");
                }

                string strFecVenDia = MRVCheckDigit(ftCarne.ToString("yyMMdd"));

                string strLineaConti = "";

                if (this.chkFecNac.Checked == false)
                {
                    // The composite digit covers the document number, birth date and expiry with
                    // their check digits, in that order. It does not cover nationality or sex.
                    strLineaConti = MRVCheckDigit(NumDoc + strNumdoc + this.m_persona.FechaNacimiento.ToString("yyMMdd") + strFecNacDia + ftCarne.ToString("yyMMdd") + strFecVenDia);
                }
                else if (this.chkFecNac.Checked == true)
                {
                    strLineaConti = MRVCheckDigit(NumDoc + strNumdoc + ctlFecNacA.Text.Substring(2, 2) + "0000" + strFecNacDia + ftCarne.ToString("yyMMdd") + strFecVenDia);
                }
               

                if (this.chkFecNac.Checked == false)
                {
                    // This rebuilds the whole line, so the upper-casing from above no longer
                    // applies. NumDoc is already padded to nine characters.
                    strLine2 = NumDoc + strNumdoc + this.m_persona.IdPaisNacionalidad + this.m_persona.FechaNacimiento.ToString("yyMMdd") + strFecNacDia + this.m_persona.Sexo + ftCarne.ToString("yyMMdd") + strFecVenDia + "<<<<<<<" + strLineaConti;
                }

                else if (this.chkFecNac.Checked == true)
                {
                    // With a three-letter nationality and a one-letter sex, the line is 36
                    // characters: 9+1+3+6+1+1+6+1+7+1.
                    strLine2 = NumDoc + strNumdoc + this.m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000" + strFecNacDia + this.m_persona.Sexo + ftCarne.ToString("yyMMdd") + strFecVenDia + "<<<<<<<" + strLineaConti;
                }


                return strLine2;
            }
            catch
            {
                return "";
            }

        }


        /// <summary>
        /// Weighted check digit. Each character's index in 0-9A-Z (A=10, Z=35) is multiplied by the
        /// weights 7, 3, 1, repeating from the first character, and the sum mod 10 is returned as a
        /// digit. For "123": 1*7+2*3+3*1 = 16, which gives "6".
        /// </summary>
        public static string MRVCheckDigit(string MyString)
        {
            //Pesos 7, 3 y 1 alternados por posicion
            decimal MySum; //Resultado de la suma ponderada
            int MyPeso = 7;
            MySum = 0;
            int intPeso = 3;
            int intPeso1 = 1;
            int Myval;
            int loopTo = (MyString.Length - 1);
            for (int s = 0; s <= loopTo; s++)
            {
                string MyChar = MyString.Substring(s, 1);
                Myval = ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(MyChar));
                // Characters outside 0-9A-Z, such as '<' or lowercase letters, get index -1 and
                // are skipped here, but the weight still advances. Skipping index 0 changes
                // nothing.
                if (Myval > 0)
                {               
                        MySum = (MySum + (MyPeso * Myval));
                   
                }
                if (MyPeso == 7)
                {
                    MyPeso = intPeso;
                }
                else if (MyPeso == intPeso)

                {
                    MyPeso = intPeso1;
                }
                else

                {
                    MyPeso = 7;
                }

            }
            char loaded = '0';
            // Adds the remainder to the character code of '0', which turns 0-9 into '0'-'9'.
            return ((char)(MySum % 10 + Convert.ToInt32(loaded))).ToString();
        }



    }
    }
