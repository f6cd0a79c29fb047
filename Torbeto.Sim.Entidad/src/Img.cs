/*
 * Serializable wrapper around one byte array, stored and returned by reference without copying or
 * null checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Img
    {
        private byte[] m_Imagen;

        public Img(byte[] m_Imagen)
        {
            this.m_Imagen = m_Imagen;
        }

        public byte[] Imagen
        {
            get { return m_Imagen; }
            set {m_Imagen = value; }
        }
    }

}
