/*
 * Holds one detail row of text and id values, as a serializable carrier whose properties read and
 * write their backing fields directly with no checks. Every string starts as an empty string,
 * every int as 0 and the flag as false, set both by the field initializers and again in the
 * constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DetalleTipDocAnulCanc
    {
        private String m_sTipo = "";
        private int m_nIdDetalleTipDocAnulCanc = 0;
        private int m_nIdTramAnulCancelacion = 0;
        private String m_sIdDocumento = "";
        private String m_sNumero = "";
        private String m_sNumeroTramite = "";
        private int m_nIdSesion = 0;
        private bool m_bActivo = false;
        /// <summary>
        /// The setter accepts null, so the empty-string default only holds until a caller assigns
        /// null to this or any other string property.
        /// </summary>
        public String sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }
        public int nIdDetalleTipDocAnulCanc
        {
            get { return m_nIdDetalleTipDocAnulCanc; }
            set { m_nIdDetalleTipDocAnulCanc = value; }
        }
        public int nIdTramAnulCancelacion
        {
            get { return m_nIdTramAnulCancelacion; }
            set { m_nIdTramAnulCancelacion = value; }
        }
        public String sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }
        public String sNumero
        {
            get { return m_sNumero; }
            set { m_sNumero = value; }
        }
        public String sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        /// <summary>
        /// Reassigns the same values the field initializers already gave, so a new instance has no
        /// null strings before any property is set.
        /// </summary>
        public DetalleTipDocAnulCanc()
        {
            this.m_sTipo = "";
            this.m_nIdDetalleTipDocAnulCanc = 0;
            this.m_nIdTramAnulCancelacion = 0;
            this.m_sIdDocumento = "";
            this.m_sNumero = "";
            this.m_sNumeroTramite = "";
            this.m_nIdSesion = 0;
            this.m_bActivo = false;
        }
    }
}
