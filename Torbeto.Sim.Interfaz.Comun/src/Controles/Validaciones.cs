using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Checks and clean-ups of typed or read text, shared by Texto and the search screens.
    /// </summary>
    public static class Validaciones
    {
        public static bool IsNumber(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return false;
            foreach (char c in valor)
                if (!char.IsDigit(c))
                    return false;
            return true;
        }

        /// <summary>
        /// True when the character may be typed into a field of the given kind.
        /// </summary>
        public static bool CaracterPermitido(char c, TipoContenidoEmum tipo)
        {
            switch (tipo)
            {
                case TipoContenidoEmum.Letras:
                    return char.IsLetter(c) || c == ' ';
                case TipoContenidoEmum.Numeros:
                    return char.IsDigit(c);
                case TipoContenidoEmum.Alfanumerico:
                    return char.IsLetterOrDigit(c) || c == ' ';
                case TipoContenidoEmum.Decimal:
                    return char.IsDigit(c) || c == '.';
                case TipoContenidoEmum.OCRB:
                case TipoContenidoEmum.OCRBIngresoMaquina:
                    return (c >= 'A' && c <= 'Z') || char.IsDigit(c) || c == '<' || c == ' ';
                case TipoContenidoEmum.OCRBIngresoSinNumeros:
                    return (c >= 'A' && c <= 'Z') || c == '<' || c == ' ' || c == 'Ñ';
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns the text in the form the kind asks for: upper case where the kind is upper case
        /// only, the machine-zone filler '&lt;' read as a space for OCRB, and the characters the kind
        /// does not take dropped. E.g. ("PEREZ&lt;&lt;GOMEZ", OCRB) gives "PEREZ GOMEZ".
        /// </summary>
        public static string ProcesaFormato(string valor, TipoContenidoEmum tipo)
        {
            if (valor == null)
                return null;
            string texto = valor;
            if (tipo == TipoContenidoEmum.TodoMayusculas || tipo == TipoContenidoEmum.OCRB
                || tipo == TipoContenidoEmum.OCRBIngresoMaquina || tipo == TipoContenidoEmum.OCRBIngresoSinNumeros)
                texto = texto.ToUpper();
            StringBuilder sb = new StringBuilder();
            foreach (char c in texto)
                if (CaracterPermitido(c, tipo))
                    sb.Append(c);
            texto = sb.ToString();
            if (tipo == TipoContenidoEmum.OCRB)
            {
                texto = texto.Replace('<', ' ').Trim();
                while (texto.Contains("  "))
                    texto = texto.Replace("  ", " ");
            }
            return texto;
        }

        public static byte[] ConvertirImagenAByte(Image imagen)
        {
            if (imagen == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                imagen.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
