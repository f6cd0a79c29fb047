/*
 * Holds one report row about a procedure, a person and a stage. Each value sits in a private field
 * behind a plain get/set property with no checks or logic. Nothing is computed here: the code that
 * fills the object sets each property, and a reader gets the same value back. A property that is
 * never set keeps its field's default.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Declared without an access modifier, so as a top-level class it is internal and only code in
    /// this assembly can name it.
    /// </summary>
    class ListaRevisorTramEtapaRpt
    {

        #region campos
        private string m_tramite;
        
        /// <summary>
        /// DateTime is a value type, so a date that is never assigned reads as DateTime.MinValue
        /// rather than null, and readers must test for that value to detect it.
        /// </summary>
        private DateTime m_dFechaHora;

        private string m_sEstado;

        /// <summary>
        /// An unset identifier reads as Guid.Empty, since Guid is a value type and cannot be null.
        /// </summary>
        private Guid m_uIdPersona;

        private string m_sNombrePersona;

        private string m_sObservacionesTram;

        private string m_sNombreBeneficiario;

        private string m_sSiglaCMAnt;

        private string m_sSiglaCMSol;

        private string m_sCalMigAnterior;

        private string m_sCalMigSolicitada;

        private string m_sNombreOrg;

        private string m_sEtapaDescripcion;

        private string m_sNombreOperador;

        private string m_sCalMigArgMercRegul;

        private DateTime m_dFechaHoraAsig;

        private DateTime m_dFechaHoraEtap;

        /// <summary>
        /// Stored as a string, so no numeric range or format is enforced on it.
        /// </summary>
        private string m_sContador;
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field at its default: the strings are null, the three dates are
        /// DateTime.MinValue and the identifier is Guid.Empty.
        /// </summary>
        public ListaRevisorTramEtapaRpt()
        {

        }

        #endregion
        #region Propiedades
        public string sSiglaCMSol
        {
            get { return m_sSiglaCMSol; }
            set { m_sSiglaCMSol = value; }
        }
        public string sSiglaCMAnt
        {
            get { return m_sSiglaCMAnt; }
            set { m_sSiglaCMAnt = value; }
        }
        public string sCalMigAnterior
        {
            get { return m_sCalMigAnterior; }
            set { m_sCalMigAnterior = value; }
        }
        public string sCalMigSolicitada
        {
            get { return m_sCalMigSolicitada; }
            set { m_sCalMigSolicitada = value; }
        }
        public string sNombreOrg
        {
            get { return m_sNombreOrg; }
            set { m_sNombreOrg = value; }
        }
        public string sEtapaDescripcion
        {
            get { return m_sEtapaDescripcion; }
            set { m_sEtapaDescripcion = value; }
        }
        public string sNombreOperador
        {
            get { return m_sNombreOperador; }
            set { m_sNombreOperador = value; }
        }
        public string sNombreBeneficiario
        {
            get { return m_sNombreBeneficiario; }
            set { m_sNombreBeneficiario = value; }
        }
        public string sObservacionesTram
        {
            get { return m_sObservacionesTram; }
            set { m_sObservacionesTram = value; }
        }
        public string sContador
        {
            get { return m_sContador; }
            set { m_sContador = value; }
        }
        /// <summary>
        /// Unlike the other properties its name has no type prefix, but it reads and writes
        /// m_tramite in exactly the same way.
        /// </summary>
        public string Tramite
        {
            get { return m_tramite; }
            set { m_tramite = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        /// <summary>
        /// dFechaHoraAsig, dFechaHoraEtap and dFechaHora are stored independently, and nothing here
        /// requires any ordering among them.
        /// </summary>
        public DateTime dFechaHoraAsig
        {
            get { return m_dFechaHoraAsig; }
            set { m_dFechaHoraAsig = value; }
        }
        public DateTime dFechaHoraEtap
        {
            get { return m_dFechaHoraEtap; }
            set { m_dFechaHoraEtap = value; }
        }
        public DateTime dFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }
        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
        public string sNombrePersona
        {
            get { return m_sNombrePersona; }
            set { m_sNombrePersona = value; }
        }
        public string sCalMigArgMercRegul
        {
            get { return m_sCalMigArgMercRegul; }
            set { m_sCalMigArgMercRegul = value; }
        }
        #endregion
    }
}
