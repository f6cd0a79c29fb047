/*
 * A serializable holder for one image record: its bytes, a few string and integer keys, a Guid, a
 * flag, a DataRowState and an audit timestamp. The empty constructor sets nothing, so every field
 * keeps its type's default until it is assigned.
 */
using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImagenTripulante
    {
        private int m_IdImagen;
        private string m_Tipo;
        private byte[] m_Imagen;
        private string m_IdDedo;
        private Guid m_uIdTripulante;
        private string m_NumeroTramite;
        private bool m_Ultimo;
        /// <summary>
        /// Left unset, this holds 0, which is none of the named DataRowState values; Detached, the
        /// lowest of them, is 1.
        /// </summary>
        private DataRowState m_Estado;
        private DateTime m_FechaHoraAud;

        public ImagenTripulante()
        {
        }
        public int IdImagen
        {
            get { return m_IdImagen; }
            set { m_IdImagen = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        /// <summary>
        /// The getter hands out the same array the setter received, so changing its bytes after
        /// assignment changes what this object holds.
        /// </summary>
        public byte[] Imagen
        {
            get { return m_Imagen; }
            set { m_Imagen = value; }
        }

        public string IdDedo
        {
            get { return m_IdDedo; }
            set { m_IdDedo = value; }
        }

        public System.Guid uIdTripulante
        {
            get { return m_uIdTripulante; }
            set { m_uIdTripulante = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public bool Ultimo
        {
            get { return m_Ultimo; }
            set { m_Ultimo = value; }
        }

        public System.Data.DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        public System.DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }

    }
}
