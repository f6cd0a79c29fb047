/*
 * Serializable row of plain values: nCantModulos, nIdTipoTramite, a bCombinado flag with its
 * sIdCombinado string, a session id, an audit time, sTramiteNombres and an active flag. Every
 * accessor passes its value through unchanged, and nothing here checks that sIdCombinado is filled
 * when bCombinado is true.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class NumModulosInm
    {
        /// <summary>
        /// Typed int even though both the field and its property sIdNumModInm carry the s prefix,
        /// so code reading it gets a number, not text.
        /// </summary>
        private int m_sIdNumModInm;
        private int m_nCantModulos;
        private int m_nIdTipoTramite;
        private bool m_bCombinado;
        private string m_sIdCombinado;
        private int m_nIdSesion;
        private DateTime m_dFechaHoraAud;
        private string m_sTramiteNombres;
        private bool m_bActivo;
        /// <summary>
        /// The empty constructor leaves strings null, ints 0, flags false and dFechaHoraAud at
        /// DateTime.MinValue. Unlike AuditoriaContingencia, the audit time is not filled in
        /// automatically here.
        /// </summary>
        public NumModulosInm() { 
        }

        public int sIdNumModInm
        {
            get { return m_sIdNumModInm; }
            set { m_sIdNumModInm = value; }
        }
        public int nCantModulos
        {
            get { return m_nCantModulos; }
            set { m_nCantModulos = value; }
        }
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }
        public bool bCombinado
        {
            get { return m_bCombinado; }
            set { m_bCombinado = value; }
        }
        public string sIdCombinado
        {
            get { return m_sIdCombinado; }
            set { m_sIdCombinado = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }
        public string sTramiteNombres
        {
            get { return m_sTramiteNombres; }
            set { m_sTramiteNombres = value; }
        }
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
    }
}
