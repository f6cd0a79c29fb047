/*
 * A serializable record with an id, a description and an active flag. It can be built empty or
 * with id and description.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Descripción breve de ViaTransporte.
    /// </summary>
    [Serializable]
    public class ViaTransporte
    {
        private string m_IdViaTransporte;
        private string m_Descripcion;
        private bool m_Activo;

        public ViaTransporte()
        {
        }

        /// <summary>
        /// Sets only id and description, so Activo stays false until assigned. A caller that needs
        /// an active entry must set it explicitly.
        /// </summary>
        public ViaTransporte(string m_IdViaTransporte, string m_Descripcion)
        {
            this.m_IdViaTransporte = m_IdViaTransporte;
            this.m_Descripcion = m_Descripcion;
        }

        public string IdViaTransporte { get { return m_IdViaTransporte; } set { m_IdViaTransporte = value; } }
        public string Descripcion { get { return m_Descripcion; } set { m_Descripcion = value; } }
        public bool Activo { get { return m_Activo; } set { m_Activo = value; } }
    }
}
