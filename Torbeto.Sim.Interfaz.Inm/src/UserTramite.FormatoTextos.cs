/*
 * Helpers on the UserTramite control that turn procedure data into text: a type id becomes a
 * document code, a date becomes a Spanish month name or a two-digit day, and a phrase is
 * title-cased. They read m_tramiteInm but change no state. Unknown or missing input yields an
 * empty string, or "01" for a null day, rather than an exception.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz;
using Word = Microsoft.Office.Interop.Word;
using Forms = System.Windows.Forms;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Compares tiptr with TipoTramiteInm values, which are all distinct, so at most one branch
        /// sets the result. INMIGRANTE_CASADO, INM5ANNOS and any unlisted id return "".
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string codTipoDocumento = "";
            if (tiptr == (int)TipoTramiteInm.SOL_INM) { codTipoDocumento = "SOL"; }
            if (tiptr == (int)TipoTramiteInm.CRI) { codTipoDocumento = "CCV"; }
            if (tiptr == (int)TipoTramiteInm.COV_INM) { codTipoDocumento = "COV"; }
            if (tiptr == (int)TipoTramiteInm.CRM) { codTipoDocumento = "CCM"; }
            // Only for TNR, the code depends on the procedure's own date. It reads m_tramiteInm
            // cast to Tramite, so that field must be set. The date falls into one of three
            // consecutive ranges with different codes. A date after the last range leaves the
            // result empty.
            if (tiptr == (int)TipoTramiteInm.TNR) { 
                if (((Torbeto.Sim.Entidad.Tramite)m_tramiteInm).FechaHora.Date <= Convert.ToDateTime("31/07/2017").Date)
                {   codTipoDocumento = "PTPV-002"; }
                else if (((Torbeto.Sim.Entidad.Tramite)m_tramiteInm).FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date && ((Torbeto.Sim.Entidad.Tramite)m_tramiteInm).FechaHora.Date <= Convert.ToDateTime("23/01/2018").Date)
                { codTipoDocumento = "PTP"; }
                else if (((Torbeto.Sim.Entidad.Tramite)m_tramiteInm).FechaHora.Date >= Convert.ToDateTime("24/01/2018").Date && ((Torbeto.Sim.Entidad.Tramite)m_tramiteInm).FechaHora.Date <= Convert.ToDateTime("30/06/2019").Date)
                { codTipoDocumento = "PTP-3"; }
            }
            if (tiptr == (int)TipoTramiteInm.PTP01) { codTipoDocumento = "PTP-001"; }
            if (tiptr == (int)TipoTramiteInm.DPT) { codTipoDocumento = "DPT"; }
            if (tiptr == (int)TipoTramiteInm.DCP) { codTipoDocumento = "DCP"; }
            return codTipoDocumento;
        }

        private string RetornaMesText(DateTime fecha)
        {
            // Month is always 1 to 12, so default covers only December.
            switch (fecha.Month)
            {
                case 1:
                    return "enero";
                case 2:
                    return "febrero";
                case 3:
                    return "marzo";
                case 4:
                    return "abril";
                case 5:
                    return "mayo";
                case 6:
                    return "junio";
                case 7:
                    return "julio";
                case 8:
                    return "agosto";
                case 9:
                    return "septiembre";
                case 10:
                    return "octubre";
                case 11:
                    return "noviembre";
                default:
                    return "diciembre";
            }
        }


        private string RetornaDia(DateTime? fecha)
        {
            string dia = "";
            // Convert.ToDateTime on a null nullable gives DateTime.MinValue, whose day is 1, so
            // null returns "01".
            switch (Convert.ToDateTime(fecha).Day)
            {
                case 1:
                    dia = "01";
                    break;
                case 2:
                    dia += "02";
                    break;
                case 3:
                    dia = "03";
                    break;
                case 4:
                    dia = "04";
                    break;
                case 5:
                    dia = "05";
                    break;
                case 6:
                    dia = "06";
                    break;
                case 7:
                    dia = "07";
                    break;
                case 8:
                    dia = "08";
                    break;
                case 9:
                    dia = "09";
                    break;
                // Days 10 to 31 are already two digits, so the result always has two characters.
                // For example, 7 gives "07" and 15 gives "15".
                default:
                    dia = Convert.ToDateTime(fecha).Day.ToString();
                    break;
            }
            return dia;
        }

        private string FirstCharUpper(string palabra)
        {
            if (palabra == null)
            {
                return "";
            }

            // Splitting on single spaces turns runs of spaces into empty pieces. Those are
            // skipped, so repeated spaces collapse to one.
            string[] arregloPalabras = palabra.Split(' ');
            string devolver = "";

            foreach (string s in arregloPalabras)
            {
                if (s != "")
                {
                    // Each word gets an uppercase first letter, lowercase for the rest, and a
                    // trailing space. For example, "JUAN  perez" becomes "Juan Perez ", with a
                    // space at the end. An empty string returns "".
                    devolver = devolver + s.Substring(0, 1).ToUpper() + s.Substring(1).ToLower() + " ";
                }
            }
            return devolver;
        }
    }
}
