/*
 * Common contract for captured images: return the bitmap and report whether the capture is usable.
 */
using System.Drawing;

namespace captura_imagenes
{
    public interface ImagenCapturada
    {
        Bitmap GetImage();
        bool IsValid();
    }
}
