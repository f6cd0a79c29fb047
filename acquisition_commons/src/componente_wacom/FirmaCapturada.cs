/*
 * Signature capture wrapping a single bitmap. IsValid is true exactly when that bitmap is
 * non-null, the same rule HuellaCapturada uses.
 */
using captura_imagenes;
using System.Drawing;

namespace componente_wacom
{
    public class FirmaCapturada : ImagenCapturada
    {
        public Bitmap bitmap;

        public Bitmap GetImage()
        {
            return this.bitmap;
        }

        public bool IsValid()
        {
            bool valida = false;
            if (this.bitmap != null)
            {
                valida = true;
            }
            return valida;
        }
    }
}
