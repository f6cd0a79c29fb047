// The machine-readable lines of the card (GenerarOcr, MRVLine1, MRVLine2, MRVCheckDigit) and the
// data-modification check they use: the same members as FrmImpresionCPTP's.
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCPTPMasivo
    {
        //genera las líneas OCR
        private void GenerarOcr(Persona m_persona, string numTram)
        {
            //carga la primera línea
            this.lblOCRB1.Text = this.MRVLine1();
            //carga la segunda línea
            this.lblOCRB2.Text = this.MRVLine2(numTram);
        }
              
        //genera el OCRB1
        private String MRVLine1()
        {
            // Builds the first machine-readable line from m_persona: "C<PER", the two surnames
            // joined by '<', "<<" and the given names, then turns spaces into '<', rewrites
            // diaeresis vowels and strips acute accents. For paternal "Peña", maternal "Ruiz" and
            // name "José Luis" it gives "C<PERPEXXA<RUIZ<<JOSE<LUIS", 26 characters, then 18 '<'
            // to fill 44.
            string MRVPasaporte = "";        

            string ApellidoPaterno = m_persona.ApellidoPaterno + "<" + m_persona.ApellidoMaterno;
            string Nombre =  m_persona.Nombre.ToUpper().Replace("Ñ", "XX");

            // Names are upper-cased before 'Ñ' becomes "XX", so a lowercase 'ñ' is replaced too.
            ApellidoPaterno = ApellidoPaterno.ToUpper().Replace("Ñ", "XX");

            ApellidoPaterno = ApellidoPaterno.Replace("'", "");
            Nombre = Nombre.Replace("'", "");

            MRVPasaporte = "C<PER" + ApellidoPaterno + "<<" + Nombre;
            //reemplaza los espacios por < y lo pone en letras mayúsculas

            MRVPasaporte = MRVPasaporte.ToUpper().Replace(' ', '<');

            // Each diaeresis vowel becomes three characters, e.g. "Ü" becomes "XXU", so the line
            // can grow before the length check below.
            MRVPasaporte = MRVPasaporte.Replace("Ä", "XXA");
            MRVPasaporte = MRVPasaporte.Replace("Ë", "XXE");
            MRVPasaporte = MRVPasaporte.Replace("Ï", "XXI");
            MRVPasaporte = MRVPasaporte.Replace("Ö", "XXO");
            MRVPasaporte = MRVPasaporte.Replace("Ü", "XXU");

            MRVPasaporte = MRVPasaporte.Replace("Á", "A");
            MRVPasaporte = MRVPasaporte.Replace("É", "E");
            MRVPasaporte = MRVPasaporte.Replace("Í", "I");
            MRVPasaporte = MRVPasaporte.Replace("Ó", "O");
            MRVPasaporte = MRVPasaporte.Replace("Ú", "U");

            // Cutting at 44 and then padding makes the result exactly 44 characters whatever the
            // name length.
            if (MRVPasaporte.Length > 44)
            {
                //si la línea supera los 44 caracteres la trunca
                MRVPasaporte = MRVPasaporte.Substring(0, 44);                
            }

            MRVPasaporte = MRVPasaporte.PadRight(44, '<');

            return MRVPasaporte;        
        }

        //genera el OCRB2
        private String MRVLine2(string numTram)
        {
            // Builds the second line from the card and procedure of numTram together with
            // m_persona. Any exception in the block yields "", and so does a failing remote read
            // or a year box with fewer than four characters.
            try
            {
                string MRVLine2 = null;
                                
                CarnetPTP m_carnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(numTram);

                TramiteInm m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTram, true);

                // A duplicate-card procedure, or one that EsTramiteModificacionDatos accepts, is
                // replaced by what RetornaTramiteCarnet returns. A null result shows a message,
                // clears the screen and gives an empty line.
                if (m_tramite.IdTipoTramite == Convert.ToInt32(Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP) || EsTramiteModificacionDatos(this.m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);

                }
                                
                if (m_tramite==null)
                {
                    MessageBox.Show("No es un trámite de Duplicado o de Inscripcion CE", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.LimpiarClick();
                    return "";                    
                }
                
                m_tramite = null;
                
                // PadRight only fills: a card number of 9 or more characters keeps its full length
                // and shifts every later field.
                string SerieCarnet = m_carnetPTP.NumeroCarnet.Trim().PadRight(9, '<');
                
                MRVLine2 = SerieCarnet.PadRight(9, '<');

                if (chkFecNac.Checked ==false)
                {
                    MRVLine2 = MRVLine2 + this.m_persona.IdPaisNacionalidad + this.m_persona.FechaNacimiento.ToString("yyMMdd");
                }else if(chkFecNac.Checked ==true){
                    // With chkFecNac checked only the birth year is known, so its last two digits
                    // are followed by "0000" as month and day. For example, "1985" gives "850000".
                    MRVLine2 = MRVLine2+ this.m_persona.IdPaisNacionalidad + ctlFecNacA.Text.Substring(2, 2) + "0000";
                }              
                //la fecha de caducidad es la del carné
                DateTime fechaCaducidad = Convert.ToDateTime(m_carnetPTP.FechaVenc);
                MRVLine2 = MRVLine2 + this.m_persona.Sexo + fechaCaducidad.ToString("yyMMdd");

                //reemplaza los espacios por < y lo pone en letras mayúsculas
                MRVLine2 = MRVLine2.ToUpper().Replace(' ', '<'); 
               
                // Check digits are taken for the padded serial, the birth date as written in the
                // line, and the expiry date, which comes from the card and not from the procedure.
                string dv_carnet = MRVCheckDigit(SerieCarnet);
                    string dv_FecNac= "";
                if (chkFecNac.Checked == false)
                {
                        dv_FecNac = MRVCheckDigit(this.m_persona.FechaNacimiento.ToString("yyMMdd"));
                }else if(chkFecNac.Checked ==true){
                        dv_FecNac = MRVCheckDigit( ctlFecNacA.Text.Substring(2, 2) + "0000");
                }                
                string dv_FecVenc = MRVCheckDigit(fechaCaducidad.ToString("yyMMdd"));

                // The composite digit covers the serial, the birth date and the expiry date, each
                // with its own check digit. Nationality and sex are left out of it.
                string dv = "";
                if (chkFecNac.Checked == false)
                {
                    dv = MRVCheckDigit(SerieCarnet + dv_carnet + this.m_persona.FechaNacimiento.ToString("yyMMdd") + dv_FecNac + fechaCaducidad.ToString("yyMMdd") + dv_FecVenc);
                }else if(chkFecNac.Checked ==true){
                    dv = MRVCheckDigit(SerieCarnet + dv_carnet + ctlFecNacA.Text.Substring(2, 2) + "0000" + dv_FecNac + fechaCaducidad.ToString("yyMMdd") + dv_FecVenc);
                }

                // The final line is serial, digit, nationality, birth date, digit, sex, expiry,
                // digit, seven '<' and the composite digit, assembled here from the parts above.
                if (chkFecNac.Checked == false)
                {                    
                    MRVLine2 = SerieCarnet + dv_carnet +
                    this.m_persona.IdPaisNacionalidad +
                    this.m_persona.FechaNacimiento.ToString("yyMMdd") + dv_FecNac +
                    this.m_persona.Sexo + fechaCaducidad.ToString("yyMMdd") + dv_FecVenc +
                    "<<<<<<<" + dv;
                }else if(chkFecNac.Checked ==true){
                    MRVLine2 = SerieCarnet + dv_carnet +
                    this.m_persona.IdPaisNacionalidad +
                    ctlFecNacA.Text.Substring(2, 2) +"0000" + dv_FecNac +
                    this.m_persona.Sexo + fechaCaducidad.ToString("yyMMdd") + dv_FecVenc +
                    "<<<<<<<" + dv;                      
                }
                return MRVLine2;
            }
            catch
            {
                return "";
            }
        }
        
        //calcula el dígito de verificación
        public static string MRVCheckDigit(string MyString)
        {
            // Weights cycle 7, 3, 1 over the characters. A character's value is its index in
            // "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ", so letters count 10 to 35. For example,
            // "520727" gives 35+6+0+49+6+7 = 103, and the digit is 3.
            int i, j;
            int MRV_weight = 7;

            decimal MRV_result;

            MRV_result = 0;

            for (i = 0; i <= MyString.Length - 1; i++)
            {

                j = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(MyString.Substring(i, 1));
                // '<' and any character outside the alphabet have index -1 and add nothing, but
                // they still advance the weight.
                if (j > 0)
                { MRV_result = MRV_result + (MRV_weight * j); }

                if (MRV_weight == 7)
                { MRV_weight = 3; }
                else
                    if (MRV_weight == 3)
                    { MRV_weight = 1; }
                    else
                    { MRV_weight = 7; }

            }


            // Adding the remainder to '0' turns 0–9 into the matching digit character. An empty
            // string gives "0".
            char print = '0';
            String imprimir = ((char)(MRV_result % 10 + (int)print)).ToString();
            return imprimir;
        }     

        /// <summary>
        /// funcion para saber si el trámite es de Modificación de Datos Biográficos
        /// </summary>
        private bool EsTramiteModificacionDatos(Sim.Entidad.TramiteInm tTemporal)
        {
            // Only procedure type 111 is examined. It counts as a data modification when the
            // person's last generated document id is "CTP" or "CPP".
            bool bEsTramiteModDatos = false;
            if (tTemporal.IdTipoTramite == 111)
            {
                string strIdModalidad = UltimoDocumentoGenerado(tTemporal.IdPersona);
                if (strIdModalidad == "CTP" || strIdModalidad == "CPP")
                {
                    bEsTramiteModDatos = true;
                }
            }
            return bEsTramiteModDatos;
        }

        /// <summary>
        /// Asks the remote service for the person's last generated document and returns its
        /// sIdDocumento. If the call throws, the exception goes to SimException.LanzarError, and ""
        /// is returned if control comes back.
        /// </summary>
        private string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string IdModalidad = "";
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                IdModalidad = carne.sIdDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return IdModalidad;
        }
    }
}
