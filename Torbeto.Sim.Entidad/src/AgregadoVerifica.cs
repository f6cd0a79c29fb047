/*
 * A mutable, serializable record of nine values: integer ids and counters, a Guid, two strings, a
 * registration DateTime and an active flag. Each private field is exposed through a get/set
 * property. The code only holds values; it has no validation and no behaviour of its own.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AgregadoVerifica
    {
        private int m_nIdAgregadoVerifica;
        private string m_sObservacion;
        private System.Guid m_uIdAgregado;
        private int m_nIdOrganizacion;
        private string m_sCodAgregado;
        private int m_nCantidadRenovado;
        private System.DateTime m_dFechaRegistro;
        private bool m_bActivo;
        private int m_nIdSesion;

        /// <summary>
        /// An instance created here keeps the CLR defaults until properties are set: ints are 0,
        /// strings are null, bActivo is false and dFechaRegistro is DateTime.MinValue.
        /// </summary>
        public AgregadoVerifica()
        {
          
        }
        public int nIdAgregadoVerifica { get => m_nIdAgregadoVerifica; set => m_nIdAgregadoVerifica = value; }
        public string sObservacion { get => m_sObservacion; set => m_sObservacion = value; }
        public System.Guid uIdAgregado { get => m_uIdAgregado; set => m_uIdAgregado = value; }
        public int nIdOrganizacion { get => m_nIdOrganizacion; set => m_nIdOrganizacion = value; }
        public string sCodAgregado { get => m_sCodAgregado; set => m_sCodAgregado = value; }
        public int nCantidadRenovado { get => m_nCantidadRenovado; set => m_nCantidadRenovado = value; }
        public System.DateTime dFechaRegistro { get => m_dFechaRegistro; set => m_dFechaRegistro = value; }
        public bool bActivo { get => m_bActivo; set => m_bActivo = value; }
        public int nIdSesion { get => m_nIdSesion; set => m_nIdSesion = value; }
    }
}
