/*
 * Records one correction step on a procedure: its id, procedure number, correction date and day
 * count, a session id, a verification id, a limit date, a state text, an option number, an
 * observation and a day-added flag. Properties read and write their fields directly, and the empty
 * constructor leaves all at CLR defaults: nulls for strings and nullable values, 0 for ints and
 * false for the bool.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que representa la entidad SubSanarTramiteInm
    /// </summary>
    [Serializable]
    public class SubSanarTramiteInm
    {
        #region Declaraciones de variables privadas
        private int m_nIdSubSanarTramite;
        private string m_sNumeroTramite;
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same as DateTime?, so the value can be null when no date
        /// is known.
        /// </summary>
        private Nullable<DateTime> m_dFechaSubsanacion;
        /// <summary>
        /// Nullable, so null stays apart from a count of 0.
        /// </summary>
        private Nullable<int> m_nDiasSubsanacion;
        /// <summary>
        /// Backs NIdSesion; it has no m_ prefix but works like the other fields.
        /// </summary>
        private int nIdSesion;
        private int m_nIdverifExp;
        /// <summary>
        /// Nullable like the correction date; nothing here computes it from DFechaSubsanacion plus
        /// DiasSubsanacion, so callers set each one themselves.
        /// </summary>
        private Nullable<DateTime> m_dFechaSubsaLim;
        private string m_sEstado;
        private int m_nOpcion;
        private string m_sObservacion;
        /// <summary>
        /// Starts false and is only changed through BDiaAumentado.
        /// </summary>
        private bool m_bDiaAumentado;
        #endregion

        #region Constructores
        public SubSanarTramiteInm()
        {
        }
        #endregion

        #region Propiedades

        public int NIdSubSanarTramite
        {
            get { return m_nIdSubSanarTramite; }
            set { m_nIdSubSanarTramite = value; }
        }

        public string SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public Nullable<DateTime> DFechaSubsanacion
        {
            get { return m_dFechaSubsanacion; }
            set { m_dFechaSubsanacion = value; }
        }

        public Nullable<int> DiasSubsanacion
        {
            get { return m_nDiasSubsanacion; }
            set { m_nDiasSubsanacion = value; }
        }

        public int NIdSesion
        {
            get { return nIdSesion; }
            set { nIdSesion = value; }
        }

        public int NIdverifExp
        {
            get { return m_nIdverifExp; }
            set { m_nIdverifExp = value; }
        }

        public Nullable<DateTime> DFechaSubsaLim
        {
            get { return m_dFechaSubsaLim; }
            set { m_dFechaSubsaLim = value; }
        }

        public string SEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }

        public int NOpcion
        {
            get { return m_nOpcion; }
            set { m_nOpcion = value; }
        }

        public string SObservacion
        {
            get { return m_sObservacion; }
            set { m_sObservacion = value; }
        }

        public bool BDiaAumentado
        {
            get { return m_bDiaAumentado; }
            set { m_bDiaAumentado = value; }
        }
        #endregion
    }
}
