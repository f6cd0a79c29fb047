/*
 * Turns the text of a machine-readable zone into named fields. Procesar splits and normalizes the
 * lines, and BuscarFormato picks a layout from Globales.MrpMaestro. Each template item is then cut
 * out with Cortar, cleaned with Limpiar, optionally split into parts, and checked with
 * DigitoControl. Results and field failures go into a fresh MrpData on every call, while layout
 * failures go only to ErrDescription. A field problem does not stop the loop, so one call reports
 * every short line and mismatched check digit it meets. Globales.MrpMaestro must be loaded before
 * Procesar runs, or no layout can be found.
 */
using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.MachineReadablePassport
{
    /// <summary>
    /// Reads the machine-readable zone of a travel document. The layout comes from
    /// Globales.MrpMaestro, keyed by document letter + line count + issuing country (or "---").
    /// Positions in the layout are 1-based.
    /// </summary>
    public class Mrp
    {
        /// <summary>
        /// Replaced at the start of every Procesar call, so the object returned by Data before a
        /// call does not receive that call's results.
        /// </summary>
        private MrpData m_data = new MrpData();

        public string ErrDescription { get; set; }

        public MrpData Data { get { return m_data; } set { m_data = value; } }

        /// <summary>
        /// Splits the text into its lines, finds the layout, cuts each field out and checks the
        /// check digits. True when every field was read and every check digit matches; otherwise
        /// ErrDescription (layout) or Data.ErrDescription/Data.CantidadErrores (fields) say why.
        /// </summary>
        public bool Procesar(string cadena, string cantidadLineas)
        {
            // Starting from a new MrpData keeps items and error counts from an earlier call out of
            // this result.
            m_data = new MrpData();
            ErrDescription = null;
            if (string.IsNullOrEmpty(cadena))
            {
                ErrDescription = "No se recibió la zona de lectura mecánica.";
                return false;
            }
            List<string> lineas = new List<string>();
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries means CRLF text gives no
            // blank lines between real ones. Blank or whitespace-only lines are dropped. Lines are
            // upper-cased because DigitoControl gives letters a value only for A-Z.
            foreach (string linea in cadena.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                if (linea.Trim().Length > 0)
                    lineas.Add(linea.Trim().ToUpper());
            int esperadas;
            // The line count is enforced only when cantidadLineas parses to a positive number;
            // null, empty or non-numeric text skips the check.
            if (int.TryParse(cantidadLineas, out esperadas) && esperadas > 0 && lineas.Count != esperadas)
            {
                ErrDescription = "Se esperaban " + esperadas + " líneas y se leyeron " + lineas.Count + ".";
                return false;
            }

            MrpFormato formato = BuscarFormato(lineas);
            if (formato == null || formato.MrpItem == null)
            {
                ErrDescription = "Formato de documento no reconocido.";
                return false;
            }

            foreach (MrpItem plantilla in formato.MrpItem)
            {
                // A null result means the template points past the lines actually read; that field
                // is counted as an error and left out of Items.
                string valor = Cortar(lineas, plantilla.NroLinea, plantilla.UbicacionIni, plantilla.Longitud);
                if (valor == null)
                {
                    m_data.CantidadErrores++;
                    m_data.ErrDescription = "Línea " + plantilla.NroLinea + " incompleta (" + plantilla.NombrePropiedad + ").";
                    continue;
                }
                MrpItem item = new MrpItem(plantilla.NroLinea, plantilla.UbicacionIni, plantilla.Longitud, plantilla.NombrePropiedad);
                item.Valor = valor;
                item.ValorProcesado = Limpiar(valor);
                if (plantilla.TieneDescomposicion)
                {
                    string[] partes = string.IsNullOrEmpty(plantilla.SeparadorCampo)
                        ? new string[] { valor }
                        : valor.Split(new string[] { plantilla.SeparadorCampo }, StringSplitOptions.None);
                    foreach (MrpDescomposicion d in plantilla.Descomposicion.Values)
                    {
                        MrpDescomposicion parte = new MrpDescomposicion(d.IdMrp, d.IdDescomposicion, d.Nombre, d.Ubicacion);
                        // Ubicacion is a 0-based index into the split parts, unlike the 1-based
                        // positions. For example, "SMITH<<JOHN<PAUL" split on "<<" gives ["SMITH",
                        // "JOHN<PAUL"], and Ubicacion 1 yields "JOHN<PAUL", which Limpiar turns
                        // into "JOHN PAUL". A missing index gives "".
                        parte.Valor = d.Ubicacion < partes.Length ? partes[d.Ubicacion] : "";
                        parte.ValorProcesado = Limpiar((string)parte.Valor);
                        item.Descomposicion.Add(d.Nombre, parte);
                    }
                }
                if (plantilla.TieneCheckDigit)
                {
                    foreach (MrpCheckDigit cd in plantilla.CheckDigit)
                    {
                        string digito = Cortar(lineas, cd.NroLinea, cd.UbicacionIni, cd.Longitud);
                        // The digit is computed over the raw field, fillers included, and compared
                        // as text with the character cut from the line. A failed check is counted,
                        // but the item is still stored below.
                        if (digito == null || digito != DigitoControl(valor).ToString())
                        {
                            m_data.CantidadErrores++;
                            m_data.ErrDescription = "Dígito de control no coincide (" + plantilla.NombrePropiedad + ").";
                        }
                    }
                }
                // The indexer overwrites, so two templates with the same NombrePropiedad leave
                // only the later item.
                m_data.Items[plantilla.NombrePropiedad] = item;
            }
            return m_data.CantidadErrores == 0;
        }

        private static MrpFormato BuscarFormato(List<string> lineas)
        {
            if (lineas.Count == 0 || Globales.MrpMaestro == null)
                return null;
            // Builds the key from the first letter, the line count and the country at positions
            // 3-5 with fillers removed. For example, a two-line zone starting "P<PER" gives
            // "P2PER", and if that key is missing the lookup falls back to "P2---". A first line
            // shorter than 5 characters gives the key "P2".
            string sigla = lineas[0].Substring(0, 1);
            string pais = lineas[0].Length >= 5 ? lineas[0].Substring(2, 3).Replace("<", "") : "";
            MrpFormato formato;
            if (Globales.MrpMaestro.TryGetValue(sigla + lineas.Count + pais, out formato))
                return formato;
            Globales.MrpMaestro.TryGetValue(sigla + lineas.Count + "---", out formato);
            return formato;
        }

        private static string Cortar(List<string> lineas, int nroLinea, int inicio, int longitud)
        {
            if (nroLinea < 1 || nroLinea > lineas.Count || inicio < 1)
                return null;
            string linea = lineas[nroLinea - 1];
            if (inicio - 1 + longitud > linea.Length)
                return null;
            return linea.Substring(inicio - 1, longitud);
        }

        private static string Limpiar(string valor)
        {
            // "SMITH<<JOHN<PAUL" becomes "SMITH  JOHN PAUL", and the loop then collapses the
            // double space to give "SMITH JOHN PAUL".
            string limpio = valor.Replace('<', ' ').Trim();
            while (limpio.Contains("  "))
                limpio = limpio.Replace("  ", " ");
            return limpio;
        }

        /// <summary>
        /// ICAO 9303 check digit: weights 7, 3, 1; digits count as themselves, A-Z as 10-35 and
        /// the filler '&lt;' as 0. E.g. "520727" gives 3.
        /// </summary>
        public static int DigitoControl(string valor)
        {
            int[] pesos = { 7, 3, 1 };
            int suma = 0;
            for (int i = 0; i < valor.Length; i++)
            {
                char c = valor[i];
                // Any character that is not a digit or A-Z counts as 0. For example, "AB" gives
                // 10*7 + 11*3 = 103, and 103 % 10 = 3.
                int v = char.IsDigit(c) ? c - '0' : (c >= 'A' && c <= 'Z') ? c - 'A' + 10 : 0;
                suma += v * pesos[i % 3];
            }
            return suma % 10;
        }
    }

    /// <summary>
    /// The fields read from a zone, by name (e.g. "DocumentType", "DocumentNumber", "Names"), and
    /// the count and last description of the failures met reading them.
    /// </summary>
    public class MrpData
    {
        private readonly Dictionary<string, MrpItem> m_items = new Dictionary<string, MrpItem>();

        public Dictionary<string, MrpItem> Items { get { return m_items; } }
        /// <summary>
        /// Counts both lines that are too short for a field and failed check digits; each failed
        /// check-digit slot adds one.
        /// </summary>
        public int CantidadErrores { get; set; }
        public string ErrDescription { get; set; }
    }
}
