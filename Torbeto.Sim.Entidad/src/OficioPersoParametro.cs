/*
 * Holds the settings for one case file: an id, the case number string, a group of boolean switches
 * from bNom through bTele, an active flag, a registration date, an audit timestamp and a session
 * id. Each property reads and writes its m_-prefixed field with no logic. The empty constructor
 * leaves every switch false, the case number null, the dates DateTime.MinValue and the ids zero,
 * so a fresh object has every switch off until a caller turns some on.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization keeps the m_ fields by name, so adding, renaming or retyping a switch
    /// field changes the stored shape.
    /// </summary>
    [Serializable]
    public class OficioPersoParametro
    {
        private int m_nIdOficioPersoParametro;
        private string m_sNumeroExpediente;
        /// <summary>
        /// The switches are plain bools with no link between them; turning one on never sets or
        /// clears another, and nothing here counts or summarizes how many are on.
        /// </summary>
        private bool m_bNom;
        private bool m_bFecNac;
        private bool m_bNacionali;
        private bool m_bDocumento;
        private bool m_bDomi;
        private bool m_bPaisNa;
        private bool m_bSexo;
        private bool m_bEstadCiv;
        private bool m_bPaisRes;
        private bool m_bProfes;
        private bool m_bSituaMigra;
        private bool m_bMovMig;
        private bool m_bBiome;
        private bool m_bCalidadMigratoria;
        private bool m_bActivo;

        /// <summary>
        /// Second group of switches, declared apart from the first but handled the same way; their
        /// properties come last, after nIdSesion and bActivo.
        /// </summary>
        private bool m_bCopSim;
        private bool m_bCopCert;
        private bool m_bCopDigitali;
        private bool m_bEmail;
        private bool m_bTele;

        /// <summary>
        /// Stays DateTime.MinValue until set, since the constructor assigns nothing; neither date
        /// is stamped automatically, unlike in the survey and declaration classes.
        /// </summary>
        private DateTime m_dFechaRegistro;
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;

        public OficioPersoParametro()
        {
        }
        public int nIdOficioPersoParametro
        {
            set { m_nIdOficioPersoParametro = value; }
            get { return m_nIdOficioPersoParametro; }
        }
        public string sNumeroExpediente
        {
            set { m_sNumeroExpediente = value; }
            get { return m_sNumeroExpediente; }
        }
        public bool bNom
        {
            set { m_bNom = value; }
            get { return m_bNom; }
        }
        public bool bFecNac
        {
            set { m_bFecNac = value; }
            get { return m_bFecNac; }
        }
        public bool bNacionali
        {
            set { m_bNacionali = value; }
            get { return m_bNacionali; }
        }
        public bool bDocumento
        {
            set { m_bDocumento = value; }
            get { return m_bDocumento; }
        }
        public bool bDomi
        {
            set { m_bDomi = value; }
            get { return m_bDomi; }
        }
        public bool bPaisNa
        {
            set { m_bPaisNa = value; }
            get { return m_bPaisNa; }
        }
        public bool bSexo
        {
            set { m_bSexo = value; }
            get { return m_bSexo; }
        }
        public bool bEstadCiv
        {
            set { m_bEstadCiv = value; }
            get { return m_bEstadCiv; }
        }
        public bool bPaisRes
        {
            set { m_bPaisRes = value; }
            get { return m_bPaisRes; }
        }
        public bool bProfes
        {
            set { m_bProfes = value; }
            get { return m_bProfes; }
        }
        public bool bSituaMigra
        {
            set { m_bSituaMigra = value; }
            get { return m_bSituaMigra; }
        }
        public bool bMovMig
        {
            set { m_bMovMig = value; }
            get { return m_bMovMig; }
        }
        public bool bBiome
        {
            set { m_bBiome = value; }
            get { return m_bBiome; }
        }
        public bool bCalidadMigratoria
        {
            set { m_bCalidadMigratoria = value; }
            get { return m_bCalidadMigratoria; }
        }
        public DateTime dFechaRegistro
        {
            set { m_dFechaRegistro = value; }
            get { return m_dFechaRegistro; }
        }
        public DateTime dFechaHoraAud
        {
            set { m_dFechaHoraAud = value; }
            get { return m_dFechaHoraAud; }
        }
        public int nIdSesion
        {
            set { m_nIdSesion = value; }
            get { return m_nIdSesion; }
        }
        /// <summary>
        /// Property order differs from field order; this has no effect on serialization, which
        /// follows the fields, not the properties.
        /// </summary>
        public bool bActivo
        {
            set { m_bActivo = value; }
            get { return m_bActivo; }
        }
        public bool bCopDigitali
        {
            set { m_bCopDigitali = value; }
            get { return m_bCopDigitali; }
        }
        public bool bCopCert
        {
            set { m_bCopCert = value; }
            get { return m_bCopCert; }
        }
        public bool bCopSim
        {
            set { m_bCopSim = value; }
            get { return m_bCopSim; }
        }
        public bool bEmail
        {
            set { m_bEmail = value; }
            get { return m_bEmail; }
        }
        public bool bTele
        {
            set { m_bTele = value; }
            get { return m_bTele; }
        }
    }
}
