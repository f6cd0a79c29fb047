/*
 * Adds to the admission form a static check that reports whether a dictionary entry's tipo is
 * exactly "motivo".
 */
#region

using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;
using CrystalDecisions.Shared;
using DocumentFormat.OpenXml.Office.Word;
using DocumentFormat.OpenXml.Presentation;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using DocumentFormat.OpenXml;
using Microsoft.Win32;



#endregion

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// A null diccionario throws NullReferenceException instead of returning false.
        /// </summary>
        private static bool EsMotivo(DiccionarioTipos diccionario)
        {
            // String == is ordinal and case-sensitive, so "Motivo" or "motivo " returns false.
            return diccionario.tipo == "motivo";
        }
    }
}
