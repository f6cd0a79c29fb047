/*
 * Holds one image of a person as bytes, with the keys IdPersona, IdInscripcion, NumeroTramite and
 * NumeroCarnet that link it to other records, a DataRowState, and a second byte array with an
 * integer score. The constructor fills the linking fields and the state. IdImagen, ImagenWsq,
 * ImagenNfiq and FechaHoraAud are reached only through their properties. Every property stores and
 * returns its value unchanged.
 */
using System;
 

namespace Torbeto.Sim.Entidad {
 /// <summary>
    /// Clase/Entidad - Imagens de extranjeros
    /// </summary>
    [Serializable]
    public class ImagenExtranjero
    {
        int m_IdImagen;
        string m_Tipo;
        /// <summary>
        /// Only the array reference is kept, not a copy, so later changes to the caller's array
        /// show through Imagen.
        /// </summary>
        byte [] m_Imagen;
        string m_IdDedo;
        Guid m_IdPersona;
        int? m_IdInscripcion;
        string m_NumeroTramite;
        string m_NumeroCarnet;
        bool m_Ultimo;

        /// <summary>
        /// A System.Data.DataRowState value. Left unset, as with the parameterless constructor, it
        /// holds 0, which matches none of the named members, since those start at Detached = 1.
        /// </summary>
        System.Data.DataRowState m_Estado;
        byte[] m_ImagenWsq;
        int m_ImagenNfiq;
        /// <summary>
        /// Non-nullable, so an instance that never had it set reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        DateTime m_FechaHoraAud;
        #region "Get&Set"

        public ImagenExtranjero()
        {
            
        }

        /// <summary>
        /// Parameters share the field names, so this. is what routes each value into its field.
        /// IdInscripcion is the only nullable argument, and IdImagen stays 0 until set.
        /// </summary>
        public ImagenExtranjero(string m_Tipo, byte[] m_Imagen, string m_IdDedo, Guid m_IdPersona, int? m_IdInscripcion, string m_NumeroTramite, string m_NumeroCarnet, bool m_Ultimo, System.Data.DataRowState m_Estado)
        {
            this.m_Tipo = m_Tipo;
            this.m_Imagen = m_Imagen;
            this.m_IdDedo = m_IdDedo;
            this.m_IdPersona = m_IdPersona;
            this.m_IdInscripcion = m_IdInscripcion;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_NumeroCarnet = m_NumeroCarnet;
            this.m_Ultimo = m_Ultimo;
            this.m_Estado = m_Estado;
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

        public int? IdInscripcion
        {
            get { return m_IdInscripcion; }
            set { m_IdInscripcion = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string NumeroCarnet
        {
            get { return m_NumeroCarnet; }
            set { m_NumeroCarnet = value; }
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

        public byte[] ImagenWsq
        {
            get { return m_ImagenWsq; }
            set { m_ImagenWsq = value; }
        }

        public int ImagenNfiq
        {
            get { return m_ImagenNfiq; }
            set { m_ImagenNfiq = value; }
        }

        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }
    }

        #endregion
}
