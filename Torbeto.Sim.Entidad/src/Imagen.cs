/*
 * Holds one image record as a serializable data object: a type label, the raw image bytes, the
 * person and procedure keys it belongs to, and a DataRowState in Estado that lets a caller mark it
 * as added, modified or deleted. It has no behaviour beyond storing values, and every instance
 * gets its own nested Pasaporte and Tramite objects.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Imagen
    {
        #region Campos
        private int m_IdImagen;
        private string m_TipoImagen;
        private Guid m_IdPersona;
        private string m_NumeroTramite;
        private byte[] m_ImagenPersona;
        private bool m_Ultimo;
        /// <summary>
        /// Left unset this is 0, which matches no named DataRowState member, so callers set it
        /// before acting on it.
        /// </summary>
        private System.Data.DataRowState m_Estado;
        private string m_PasNumero;

        /// <summary>
        /// Created eagerly, so Pasaporte and Tramite are non-null unless a caller assigns null.
        /// Binary serialization also requires both types to be serializable.
        /// </summary>
        Pasaporte m_Pasaporte = new Pasaporte();
        Tramite m_Tramite = new Tramite();
        #endregion

        #region Constructores
        public Imagen()
        {
        }
        /// <summary>
        /// The parameters share the field names, so the this. prefix is what directs each value to
        /// its field.
        /// </summary>
        public Imagen(string m_TipoImagen, byte[] m_ImagenPersona)
        {
            this.m_TipoImagen = m_TipoImagen;
            this.m_ImagenPersona = m_ImagenPersona;
        }
        #endregion

        #region Metodos Set Get
        public int IdImagen
        {
            get { return m_IdImagen; }
            set { m_IdImagen = value; }
        }
        public string TipoImagen
        {
            get { return m_TipoImagen; }
            set { m_TipoImagen = value; }
        }
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public byte[] ImagenPersona
        {
            get { return m_ImagenPersona; }
            set { m_ImagenPersona = value; }
        }
        public bool Ultimo
        {
            get { return m_Ultimo; }
            set { m_Ultimo = value; }
        }
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        public Pasaporte Pasaporte
        {
            get { return m_Pasaporte; }
            set { m_Pasaporte = value; }
        }
        public Tramite Tramite
        {
            get { return m_Tramite; }
            set { m_Tramite = value; }
        }
        public System.Data.DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        #endregion

    }
}
