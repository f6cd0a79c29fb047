/*
 * Builds three text lines in machine-readable-zone style from a Personalinformation record. Line
 * one holds the document number, line two holds the dates, sex and nationality, and line three
 * holds the names. Each value becomes a character value through MRZInformationValueInt, is
 * multiplied by a repeating 7-3-1 weight and reduced mod 10 to give a check digit. Line two needs
 * the finished line one, because its last digit is a composite check over both lines.
 */
using System;
using System.Collections.Generic;


namespace DV1Generator
{
  
    public class Generator
    {
        

        /// <summary>
        /// Joins paternal surname and given names with "&lt;&lt;", turns spaces into '&lt;' and Ñ
        /// into "NXX", then strips accents. The result is padded to 30 characters. For
        /// "PEREZ&lt;&lt;JUAN" (11 characters), len is 18, and the inclusive loop adds 19 '&lt;'. A
        /// 30-character name gets no padding, and longer names are not cut.
        /// </summary>
        public static string MRZGenerateEjeThree(Personalinformation personalInformation)
        {
 
            string linethree = string.Empty;
          
            int numDoc = personalInformation.SNumeroDoc.Length;

            string name = personalInformation.SNombres.Replace(" ", "<");
            string paternalSurname = personalInformation.SApellidoPaterno.Replace(" ", "<");
            string surname = paternalSurname + "<<" + name;
            surname = surname.Replace("Ñ", "NXX");
            surname=ChangeCharacters(surname);
            int len = 29 - surname.Length;
            string strlen = "";
            for (int i = 0; i <= len; i++)
            {
                strlen += "<";
            }

            linethree = surname + strlen;

            return linethree;
        }

        /// <summary>
        /// Replaces uppercase A, E, I, O and U carrying a grave or acute accent with the plain
        /// letter. Every other character, including Ñ and lowercase, is copied unchanged.
        /// </summary>
        public static string ChangeCharacters(string arg)
        {
            string surname = string.Empty; ;
            Dictionary<string, string> dicTildeCharacter = new Dictionary<string, string>()
        {
            {"À","A"},{"Á","A"},{"È","E"},{"É","E"},{"Ì","I"},{"Í","I"},{"Ò","O"},{"Ó","O"},{"Ù","U"},{"Ú","U"}
       };

            char[] surnameChar = arg.ToCharArray();
            for (int i = 0; i < surnameChar.Length; i++)
            {
                if (dicTildeCharacter.ContainsKey(Convert.ToString(surnameChar[i])))
                {
                    surname += dicTildeCharacter[surnameChar[i].ToString()];
                }
                else
                {
                    surname += surnameChar[i].ToString();
                }
            }

            return surname;
        }

        /// <summary>
        /// Prefixes "CE" and the nationality to the 25-character document block that LineFirs
        /// returns.
        /// </summary>
        public static string MRZGenerateEjeOne(Personalinformation personalInformation)
        {
            string lineone = string.Empty;
            int numDoc = personalInformation.SNumeroDoc.Length;

            string EjeOne = "CE" + personalInformation.SNacionalidad;
            string numdoc = LineFirs(numDoc, personalInformation.SNumeroDoc);
            lineone= EjeOne + numdoc ;

            return lineone;
        }
        /// <summary>
        /// Pass the string returned by MRZGenerateEjeOne as MrzZoneInformationLineOne. The
        /// composite digit is appended only when line one plus this line matches the CheckDigitMRTD
        /// weight table in length; otherwise nothing is appended.
        /// </summary>
        public static string MRZGenerateEjeTwo(Personalinformation personalInformation, string MrzZoneInformationLineOne)
        {
            string linetwo = string.Empty;
            string fechaNacimiento = personalInformation.SFechaNacimiento;
         
           
            string CheckDocFecha1 = CheckDocFecha(personalInformation.SFechaNacimiento);
            
            string sex = personalInformation.SSexo;
            string fechavencimiento = personalInformation.SFechaVencimiento;
            
            string CheckDocFecha2 = CheckDocFecha(personalInformation.SFechaVencimiento);
             
            // Eleven '<' fillers follow the nationality, before the composite digit.
            string nationalityAndFillers = personalInformation.SNacionalidad+"<<<<<<<<<<<";
            
            linetwo = fechaNacimiento + CheckDocFecha1 + sex + fechavencimiento + CheckDocFecha2 + nationalityAndFillers;

            linetwo = linetwo + CheckDigitMRTD(MrzZoneInformationLineOne, linetwo);

            return linetwo;
        }


        /// <summary>
        /// docFecha
        /// </summary>
        public static string CheckDocFecha(string docFecha)
        {
            string DocFecha = string.Empty;
            DocFecha = docFecha;
            char[] numChar = DocFecha.ToCharArray();


            char[] m = new[] { '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1' };
            int total = 0;
            int result = 0;


            for (int i = 0; i < numChar.Length; i++)
            {
                int n = Convert.ToInt32(m[i].ToString());
                int v = Convert.ToInt32(MRZInformationValueInt(numChar[i].ToString()));

                total += n * v;
            }

            result = total % 10;

            DocFecha = result.ToString();

            return DocFecha;


        }

        /// <summary>
        /// Check digit MRTD
        /// </summary>
        public static string CheckDigitMRTD(string MrzZoneInformationLineOne, string MRZGenerateEjeTwo)
        {
            string DocFecha = string.Empty;
            DocFecha = MrzZoneInformationLineOne + MRZGenerateEjeTwo;
        
            DocFecha = DocFecha.Replace("Ñ", "N");
            char[] numChar = DocFecha.ToCharArray();


            char[] n = new[] { '0','0','0','0','0','7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3', '0', '1', '7', '3', '1', '7', '3', '1', '0', '0', '0', '7', '3', '1', '7', '3', '1', '7', '3', '1', '7', '3' };
            int total = 0;
            int result = 0;


            if (DocFecha.Length == n.Length)
            {
                for (int i = 0; i < numChar.Length; i++)
                {
                    int v = Convert.ToInt32(n[i].ToString());
                    int w = Convert.ToInt32(MRZInformationValueInt(numChar[i].ToString()));

                    total += v * w;
                }

                result = total % 10;

                DocFecha = result.ToString();

                
            }
            else
            {
                DocFecha = "";

            }
         
            return DocFecha;


        }


        /// <summary>
        /// Invoke MRZInformationValueInt
        /// </summary>
        public static string MRZInformationValueInt(string val)
        {
           
            Dictionary<string, string> dicMRZInfo = new Dictionary<string, string>()
            {
                {"A","10"},
                {"B","11"},
                {"C","12"},
                {"D","13"},
                {"E","14"},
                {"F","15"},
                {"G","16"},
                {"H","17"},
                {"I","18"},
                {"J","19"},
                {"K","20"},
                {"L","21"},
                {"M","22"},
                {"N","23"},
                {"Ñ","23"},
                {"O","24"},
                {"P","25"},
                {"Q","26"},
                {"R","27"},
                {"S","28"},
                {"T","29"},
                {"U","30"},
                {"V","31"},
                {"W","32"},
                {"X","33"},
                {"Y","34"},
                {"Z","35"},
                {"0","0"},
                {"1","1"},
                {"2","2"},
                {"3","3"},
                {"4","4"},
                {"5","5"},
                {"6","6"},
                {"7","7"},
                {"8","8"},
                {"9","9"},
                {"<","0"},
                {"À","10"},
                {"Á","10"},
                {"È","14"},
                {"É","14"},
                {"Ì","18"},
                {"Í","18"},
                {"Ò","24"},
                {"Ó","24"},
                {"Ù","30"},
                {"Ú","30"}

            };

            return dicMRZInfo[val];
        }
        /// <summary>
        /// Invoke LineFirs
        /// </summary>
        public static string LineFirs(int num, string val)
        {
            string lineone = string.Empty;
            string numero = CheckDocFecha(val);
            switch (num)
            {
                case 4:
                    lineone = val + "<<<<<" + numero+ "<<<<<<<<<<<<<<<";
                    break;
                case 5:
                    lineone = val + "<<<<" + numero + "<<<<<<<<<<<<<<<";
                    break;
                case 6:
                    lineone = val + "<<<" + numero + "<<<<<<<<<<<<<<<";
                    break;
                case 7:
                    lineone = val + "<<" + numero + "<<<<<<<<<<<<<<<";
                    break;
                case 8:
                    lineone = val + "<" + numero +  "<<<<<<<<<<<<<<<";
                    break;
                case 9:
                    // At 9 characters, the padding and digit total 1+15, the same block width as
                    // the shorter cases.
                    lineone = val + numero +  "<<<<<<<<<<<<<<<";
                    break;
                case 10:
                    lineone = val + numero  + "<<<<<<<<<<<<<<";
                    break;
                case 11:
                    lineone = val + numero  + "<<<<<<<<<<<<<";
                    break;
                case 12:
                    lineone = val + numero  + "<<<<<<<<<<<<";
                    break;
                case 13:
                    lineone = val + numero  + "<<<<<<<<<<<";
                    break;
                case 14:
                    lineone = val + numero  + "<<<<<<<<<<";
                    break;
                case 15:
                    lineone = val + numero  + "<<<<<<<<<";
                    break;
                case 16:
                    lineone = val + numero  + "<<<<<<<<";
                    break;
                case 17:
                    lineone = val + numero  + "<<<<<<<";
                    break;
                case 18:
                    lineone = val + numero  + "<<<<<<";
                    break;
                case 19:
                    lineone = val + numero  + "<<<<<";
                    break;
                case 20:
                    lineone = val + numero  + "<<<<";
                    break;
                case 21:
                    lineone = val + numero  + "<<<";
                    break;
                case 22:
                    lineone = val + numero  + "<<";
                    break;
                case 23:
                    lineone = val + numero  + "<";
                    break;
                case 24:
                    lineone = val + numero ;
                    break;
                // Lengths below 4 get neither a check digit nor fillers.
                default:
                    lineone = val ;
                    break;

            }
            return lineone;

        }

    }
}
