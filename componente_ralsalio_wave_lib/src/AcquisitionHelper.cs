/*
 * Defines finger numbering, slap types and capture modes, and turns a set of finger numbers into
 * the slap captures to perform. ItemsToAcquire counts the set's fingers per hand and returns a
 * capture mode for each hand with fingers left. GetAsImagenCapturada copies an AcquiredImage into
 * the capture type used by the rest of the program, building a grayscale bitmap from its raw
 * bytes.
 */
using System.Collections.Generic;
using System.Drawing;
using log4net;

namespace componente_ralsalio_wave_lib
{
    /// <summary>
    /// Right-hand fingers are numbered 1 to 5 starting at the thumb, left-hand fingers 6 to 10, and
    /// 0 is unknown; ItemsToAcquire depends on these ranges.
    /// </summary>
    public enum IdDedo
    {
        MENIQUE_IZQUIERDO=10, 
        ANULAR_IZQUIERDO=9,
        MEDIO_IZQUIERDO=8,
        INDICE_IZQUIERDO=7,
        PULGAR_IZQUIERDO=6,
        MENIQUE_DERECHO=5,
        ANULAR_DERECHO=4,
        MEDIO_DERECHO=3,
        INDICE_DERECHO=2,
        PULGAR_DERECHO=1,
        DESCONOCIDO=0
    }

    public enum SlapType
    {
        RS_SLAP_LEFT_FOUR = 1,
        RS_SLAP_RIGHT_FOUR = 2,
        RS_SLAP_TWO_THUMB = 3
    }

    public class CaptureMode
    {
        public SlapType slapType;
        public int expected;
        public string label;

        public CaptureMode(SlapType slapType, int expected, string label)
        {
            this.slapType = slapType;
            this.expected = expected;
            this.label = label;
        }
    }


    internal class AcquisitionHelper
    {
        internal static List<CaptureMode> ItemsToAcquire(HashSet<int> missingFingers)
        {
            List<CaptureMode> missingTypes = new List<CaptureMode>();
            
            // Each counter starts at its group's full finger count and drops by one for each
            // finger of that group found in the set.
            int leftMissing = 4;
            int rightMissing = 4;
            int thumbMissing = 2;

            // Values outside 1 to 10, such as 0, match no branch and are ignored; the set holds
            // each number once, so no counter can go below zero.
            foreach (int finger in missingFingers)
            {
                if (finger == (int) IdDedo.PULGAR_DERECHO || finger == (int) IdDedo.PULGAR_IZQUIERDO)
                {
                    thumbMissing--;
                }
                else if (finger >= (int) IdDedo.INDICE_DERECHO && finger <= (int) IdDedo.MENIQUE_DERECHO)
                {
                    rightMissing--;
                }
                else if (finger >= (int) IdDedo.INDICE_IZQUIERDO && finger <= (int) IdDedo.MENIQUE_IZQUIERDO)
                {
                    leftMissing--;
                }
            }

            // Example: the set {2, 3} leaves rightMissing at 2 and leftMissing at 4, so the list
            // holds left-four expecting 4, then right-four expecting 2.
            if (leftMissing > 0)
            {
                missingTypes.Add(new CaptureMode(SlapType.RS_SLAP_LEFT_FOUR, leftMissing, "Dedos mano izquierda"));
            }

            if (rightMissing > 0)
            {
                missingTypes.Add(new CaptureMode(SlapType.RS_SLAP_RIGHT_FOUR, rightMissing, "Dedos mano derecha"));
            }

            return missingTypes;
        }

        /// <summary>
        /// Size must describe the raw buffer, one byte per pixel row after row, because
        /// BitmapFromRaw copies exactly width bytes per row.
        /// </summary>
        internal static captura_imagenes.ImagenCapturada GetAsImagenCapturada(AcquiredImage acquiredImage)
        {
            return new captura_imagenes.provider.HuellaCapturada
            {
                imagenWsq = acquiredImage.Wsq,
                bitmap = ImageHelper.BitmapFromRaw(acquiredImage.Raw, acquiredImage.Size.Width, acquiredImage.Size.Height),
                ansiTemplate = acquiredImage.AnsiTemplate,
                nfiqQuality = acquiredImage.Nfiq,

                imagenRaw = acquiredImage.Raw,
                imagenRawSize = acquiredImage.Size
            };
        }

    }
}
