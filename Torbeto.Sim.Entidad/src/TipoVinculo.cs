/*
 * Holds one link type: a type text, a numeric id, a code, a description, an active flag, a session
 * id and an audit value. The constructor gives each member except the audit value an explicit
 * start value, and properties read and write the fields directly.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class TipoVinculo
    {
        private string m_sTipo;
        private int m_nIdTipoVinculo;
        private string m_sCodigoVinculo;
        private string m_sDescripcion;
        private bool m_bActivo;
        private int m_nIdSesion;
        /// <summary>
        /// Declared int, not DateTime; the property keeps that same int type.
        /// </summary>
        private int m_dFechaHoraAud;

        /// <summary>
        /// Does not set dFechaHoraAud, which so stays at the int default of 0.
        /// </summary>
        public TipoVinculo()
        {
            this.sTipo = "";
            this.nIdTipoVinculo = 0;
            this.sCodigoVinculo = "";
            this.sDescripcion = "";
            this.bActivo = false;
            this.nIdSesion = 0;
        }

        public string sTipo { get => m_sTipo; set => m_sTipo = value; }
        public int nIdTipoVinculo { get => m_nIdTipoVinculo; set => m_nIdTipoVinculo = value; }
        public string sCodigoVinculo { get => m_sCodigoVinculo; set => m_sCodigoVinculo = value; }
        public string sDescripcion { get => m_sDescripcion; set => m_sDescripcion = value; }
        public bool bActivo { get => m_bActivo; set => m_bActivo = value; }
        public int nIdSesion { get => m_nIdSesion; set => m_nIdSesion = value; }
        public int dFechaHoraAud { get => m_dFechaHoraAud; set => m_dFechaHoraAud = value; }
    }
}
