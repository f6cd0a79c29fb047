/*
 * Serializable carrier for a procedure number and three raw byte arrays named Huella, Firma and
 * Foto. The setters store the array reference itself, so changing an array's contents after
 * assigning it changes what this object holds.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImagenPersona
    {
        public ImagenPersona()
        {
        }
        string m_NumeroTramite;
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        byte[] m_Huella;
        public byte[] Huella
        {
            get { return m_Huella; }
            set { m_Huella = value; }
        }
        byte[] m_Firma;
        public byte[] Firma
        {
            get { return m_Firma; }
            set { m_Firma = value; }
        }
        byte[] m_Foto;
        public byte[] Foto
        {
            get { return m_Foto; }
            set { m_Foto = value; }
        }
    }
}
