/*
 * Centers a one-byte-per-pixel image on a canvas of a new size, handling each axis on its own.
 * Where the canvas is smaller the image is cropped equally from both sides, and where it is larger
 * the image is padded with 0xFF.
 */
using System;

namespace componente_ixdelor_lib.extensions
{
    static class RawImageExtensions
    {
        internal static byte[] ResizeToFit(this byte[] snapShot, int width, int height, int newWidth, int newHeight)
        {
            byte[] result;
            result = new byte[newWidth * newHeight];
            for (var indx = 0; indx < result.Length; indx++)
            {
                // Pre-filling with 0xFF gives any padding area that the copy never reaches that
                // value.
                result[indx] = 0xFF;
            }

            int offsetY;
            int offsetX;
            int offsetDestY;
            int offsetDestX;
            int resultW;
            int resultH;
            offsetY = 0;
            offsetX = 0;
            offsetDestY = 0;
            offsetDestX = 0;
            resultW = 0;
            resultH = 0;
            if (newWidth < width)
            {
                // For example, a width of 500 into a newWidth of 400 gives an offsetX of 50 and
                // copies source columns 50 to 449; with an odd difference, the extra pixel is
                // dropped on the right.
                offsetX = (width - newWidth) / 2;
                offsetDestX = 0;
                resultW = newWidth;
            }
            else
            {
                offsetX = 0;
                offsetDestX = (newWidth - width) / 2;
                resultW = width;
            }
            if (newHeight < height)
            {
                offsetY = (height - newHeight) / 2;
                offsetDestY = 0;
                resultH = newHeight;
            }
            else
            {
                offsetY = 0;
                offsetDestY = (newHeight - height) / 2;
                resultH = height;
            }

            for (var y = 0; y < resultH; y++)
            {
                // Each row copies resultW bytes from a source row shifted by the crop offsets into
                // a destination row shifted by the padding offsets, so snapShot must hold at least
                // width*height bytes.
                Array.Copy(snapShot, (y + offsetY) * width + offsetX, result, (y + offsetDestY) * newWidth + offsetDestX,
                    resultW);
            }

            return result;
        }
    }
}
