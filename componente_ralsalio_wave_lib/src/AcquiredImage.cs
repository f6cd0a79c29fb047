/*
 * Carries one finger capture: finger number, WSQ, JPEG, ANSI template, raw pixels, raw size and
 * NFIQ value.
 */
using System.Drawing;

namespace componente_ralsalio_wave_lib
{
    public class AcquiredImage
    {
        public int FingerId;
        public byte[] Wsq;
        public byte[] Jpg;
        public byte[] AnsiTemplate;

        public byte[] Raw;
        public Size Size;
        public int Nfiq;
    }
}
