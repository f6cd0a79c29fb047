// Stand-in for Suprema's UFExtractor .NET SDK (fingerprint template extraction), with only the
// members componente_suprema calls. It finds no minutiae: Extract writes an ANSI INCITS 378
// record that holds the image size, resolution and one finger view with zero minutiae.
using System;

namespace Suprema
{
    public enum UFE_STATUS
    {
        OK = 0,
        ERROR = -1
    }

    public enum UFE_MODE
    {
        SFR410 = 1
    }

    public class UFExtractor
    {
        public bool DetectCore;
        public int TemplateSize;
        public bool UseSIF;
        public int nTemplateType;
        public UFE_MODE Mode;

        public UFE_STATUS Extract(byte[] raw, int width, int height, int resolution, byte[] template, out int templateSize, out int score)
        {
            templateSize = 0;
            score = 0;
            const int length = 32;
            if (raw == null || raw.Length < width * height || template == null || template.Length < length)
                return UFE_STATUS.ERROR;

            Array.Clear(template, 0, length);
            byte[] head = { (byte)'F', (byte)'M', (byte)'R', 0, (byte)' ', (byte)'2', (byte)'0', 0 };
            Array.Copy(head, template, head.Length);
            int ppcm = resolution * 100 / 254;
            int[] words = { length, 0, 0, 0, width, height, ppcm, ppcm };
            for (int i = 0; i < words.Length; i++)
            {
                template[8 + 2 * i] = (byte)(words[i] >> 8);
                template[9 + 2 * i] = (byte)words[i];
            }
            template[24] = 1; // one finger view, followed by its header with no minutiae
            templateSize = length;
            return UFE_STATUS.OK;
        }
    }
}
