using System;
using System.Drawing;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Unit conversions for the drawing code laid out in twips (1/1440 inch), as VB6 layouts were.
    /// </summary>
    public static class Interop
    {
        private static float m_dpiX;
        private static float m_dpiY;

        /// <summary>
        /// Twips to screen pixels: direction 0 converts along X, 1 along Y. E.g. 1440 twips give 96
        /// pixels on a 96-dpi screen.
        /// </summary>
        public static float TwipsToPixels(float twips, int direction)
        {
            if (m_dpiX == 0)
            {
                try
                {
                    using (Bitmap b = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        m_dpiX = g.DpiX;
                        m_dpiY = g.DpiY;
                    }
                }
                catch
                {
                    m_dpiX = m_dpiY = 96;
                }
            }
            return twips / 1440f * (direction == 0 ? m_dpiX : m_dpiY);
        }

        /// <summary>
        /// The same, scaled by proporcion (1 = actual size).
        /// </summary>
        public static float TwipsToPixels(float twips, int direction, float proporcion)
        {
            return TwipsToPixels(twips, direction) * proporcion;
        }
    }
}
