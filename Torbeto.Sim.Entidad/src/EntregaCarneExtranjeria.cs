/*
 * Serializable record of a card delivery, with an empty constructor and pass-through properties
 * named like their fields without the m_ prefix. Until they are set, bEntregado and bAnulado are
 * false, the ids are 0 and FechaHoraAud is DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EntregaCarneExtranjeria
    {
        private int m_nIdEntregaCE;
        private string m_sNumeroTramite;
        private int m_nIdImpresion;
        private int m_nIdRegistro;
        /// <summary>
        /// Delivered and cancelled are two separate flags, so nothing here stops both from being
        /// true at once; any rule between them lives with the callers.
        /// </summary>
        private bool m_bEntregado;
        private bool m_bAnulado;
        private DateTime m_FechaHoraAud;
        private int m_nIdSesion;

        public EntregaCarneExtranjeria()
        {
        }
        public int nIdEntregaCE
        {
            get { return m_nIdEntregaCE; }
            set { m_nIdEntregaCE = value; }
        }
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public int nIdImpresion
        {
            get { return m_nIdImpresion; }
            set { m_nIdImpresion = value; }
        }
        public int nIdRegistro
        {
            get { return m_nIdRegistro; }
            set { m_nIdRegistro = value; }
        }
        public bool bEntregado
        {
            get { return m_bEntregado; }
            set { m_bEntregado = value; }
        }
        public bool bAnulado
        {
            get { return m_bAnulado; }
            set { m_bAnulado = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }
    }
}
