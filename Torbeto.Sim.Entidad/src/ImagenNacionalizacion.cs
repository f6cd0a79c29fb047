/*
 * Carries one image as raw bytes together with the identifiers it belongs to, in a serializable
 * class whose properties pass straight through to their fields. Estado holds a System.Data
 * DataRowState, which lets a caller mark the record as Added, Modified, Deleted or Unchanged and
 * decide what to persist; nothing in this class sets or reads it. The full constructor takes every
 * field except IdImagen, which stays 0 until assigned.
 */
using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImagenNacionalizacion
    {
        private int m_IdImagen;
        private string m_Tipo;
        /// <summary>
        /// Only the array reference is kept, both by the constructor and by the setter. Any later
        /// change the caller makes to that same array therefore shows through Imagen.
        /// </summary>
        private byte[] m_Imagen;
        private string m_IdDedo;
        private Guid m_IdPersona;
        private Nullable<int> m_IdNacionalizacion;
        private string m_NumeroTramite;
        private string m_NumeroTitulo;
        private bool m_Ultimo;
        /// <summary>
        /// A default-constructed object has Estado 0, and 0 is not a defined DataRowState member
        /// (Detached is 1), so code that switches on Estado should set it first.
        /// </summary>
        private DataRowState m_Estado;
        /// <summary>
        /// IdPersonaNac is nullable and starts null, while IdPersona is a non-nullable Guid that
        /// starts as Guid.Empty.
        /// </summary>
        Nullable<Guid> m_IdPersonaNac;        

        public ImagenNacionalizacion()
        {
        }

        public ImagenNacionalizacion(string m_Tipo, byte[] m_Imagen, string m_IdDedo, 
            Guid m_IdPersona, Nullable<int> m_IdNacionalizacion, string m_NumeroTramite, 
            string m_NumeroTitulo, bool m_Ultimo, DataRowState m_Estado, Nullable<Guid> m_IdPersonaNac)
        {
            this.m_Tipo = m_Tipo;
            this.m_Imagen = m_Imagen; 
            this.m_IdDedo = m_IdDedo;
            this.m_IdPersona = m_IdPersona;
            this.m_IdNacionalizacion = m_IdNacionalizacion;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_NumeroTitulo = m_NumeroTitulo;
            this.m_Ultimo = m_Ultimo;
            this.m_Estado = m_Estado;
            this.m_IdPersonaNac = m_IdPersonaNac;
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

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public Nullable<int> IdNacionalizacion
        {
            get { return m_IdNacionalizacion; }
            set { m_IdNacionalizacion = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string NumeroTitulo
        {
            get { return m_NumeroTitulo; }
            set { m_NumeroTitulo = value; }
        }

        public bool Ultimo
        {
            get { return m_Ultimo; }
            set { m_Ultimo = value; }
        }

        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        public Nullable<Guid> IdPersonaNac
        {
            get { return m_IdPersonaNac; }
            set { m_IdPersonaNac = value; }
        }
    }
}
