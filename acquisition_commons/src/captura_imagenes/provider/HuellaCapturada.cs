/*
 * Fingerprint capture that implements ImagenCapturada. It carries several encoded forms of the
 * image, a template, a quality score and exception fields alongside the bitmap.
 */
using System;
using System.Drawing;

namespace captura_imagenes.provider
{
    public class HuellaCapturada : ImagenCapturada
    {
        public int codigoExcepcion;
        public String textoExcepcion;
        public byte[] imagenWsq;
        public byte[] ansiTemplate;
        public byte[] imagenJpg;
        public byte[] imagenRaw;
        public Size imagenRawSize;
        public int nfiqQuality;
        public Bitmap bitmap;

        public Bitmap GetImage()
        {
            return this.bitmap;
        }

        /// <summary>
        /// Validity depends only on bitmap being non-null; the byte arrays and the exception code
        /// are not checked.
        /// </summary>
        public bool IsValid()
        {
            bool valida = false;
            if(this.bitmap != null)
            {
                valida = true;
            }
            return valida;
        }
    }
}
