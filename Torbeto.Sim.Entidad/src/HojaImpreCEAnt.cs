/*
 * Holds one row of data keyed by sNumMP and sNumCE. Alongside those keys it carries five optional
 * dates, several sIdOpe and status strings, and two more CE-style strings, sCEAnterior and
 * sCEDuplicado. Every property maps one-to-one onto a private field and passes values through
 * untouched, with no validation or conversion.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The fields have no access modifier and are therefore private by default. Serialization reads
    /// them directly, so their names and types make up the stored shape of the object.
    /// </summary>
    [Serializable]
    public class HojaImpreCEAnt
    {
        #region campos
        String m_sNumMP;
        String m_sNumCE;
        /// <summary>
        /// All five dates are DateTime?, so a date that was never set stays null rather than
        /// DateTime.MinValue. Code that reads one must check HasValue before using Value, which
        /// throws InvalidOperationException on null.
        /// </summary>
        DateTime? m_dFecEmision;
        DateTime? m_dFecExpira;
        String m_CodPersona;
        String m_sHp;
        String m_sEstado;
        /// <summary>
        /// Stored as a String, not a number, and the class does no parsing. Any count must be
        /// converted by the reader, and null or non-digit text passes through as it is.
        /// </summary>
        String m_sNveces;
        String m_sIdOfiMig;
        String m_sIdOpeDat;
        String m_sIdOpeFot;
        String m_sIdOpeImp;
        DateTime? m_dFecRegistro;
        String m_sObserv;
        /// <summary>
        /// Each of these is an independent string; the class does not tie sCEAnterior or
        /// sCEDuplicado to sNumCE.
        /// </summary>
        String m_sCEAnterior;
        String m_sIdTipRes;
        String m_sCEDuplicado;
        DateTime? m_dFecVencRes;
        DateTime? m_dFecInscrip;
        String m_sOpeRev;
        #endregion

        #region constructor
        public HojaImpreCEAnt()
        {
        }
        #endregion

        #region propiedades
        /// <summary>
        /// Each property name drops only the m_ of its field and keeps prefixes such as s and d:
        /// sNumMP reads m_sNumMP, and dFecEmision reads m_dFecEmision.
        /// </summary>
        public String sNumMP
        {
            get { return this.m_sNumMP; }
            set { this.m_sNumMP = value; }
        }

        public String sNumCE
        {
            get { return this.m_sNumCE; }
            set { this.m_sNumCE = value; }
        }

        public DateTime? dFecEmision
        {
            get { return this.m_dFecEmision; }
            set { this.m_dFecEmision = value; }
        }

        public DateTime? dFecExpira
        {
            get { return this.m_dFecExpira; }
            set { this.m_dFecExpira = value; }
        }

        public String CodPersona
        {
            get { return this.m_CodPersona; }
            set { this.m_CodPersona = value; }
        }

        public String sHp
        {
            get { return this.m_sHp; }
            set { this.m_sHp = value; }
        }

        public String sEstado
        {
            get { return this.m_sEstado; }
            set { this.m_sEstado = value; }
        }

        public String sNveces
        {
            get { return this.m_sNveces; }
            set { this.m_sNveces = value; }
        }

        public String sIdOfiMig
        {
            get { return this.m_sIdOfiMig; }
            set { this.m_sIdOfiMig = value; }
        }

        public String sIdOpeDat
        {
            get { return this.m_sIdOpeDat; }
            set { this.m_sIdOpeDat = value; }
        }

        public String sIdOpeFot
        {
            get { return this.m_sIdOpeFot; }
            set { this.m_sIdOpeFot = value; }
        }

        public String sIdOpeImp
        {
            get { return this.m_sIdOpeImp; }
            set { this.m_sIdOpeImp = value; }
        }

        public DateTime? dFecRegistro
        {
            get { return this.m_dFecRegistro; }
            set { this.m_dFecRegistro = value; }
        }

        public String sObserv
        {
            get { return this.m_sObserv; }
            set { this.m_sObserv = value; }
        }

        public String sCEAnterior
        {
            get { return this.m_sCEAnterior; }
            set { this.m_sCEAnterior = value; }
        }

        public String sIdTipRes
        {
            get { return this.m_sIdTipRes; }
            set { this.m_sIdTipRes = value; }
        }

        public String sCEDuplicado
        {
            get { return this.m_sCEDuplicado; }
            set { this.m_sCEDuplicado = value; }
        }

        public DateTime? dFecVencRes
        {
            get { return this.m_dFecVencRes; }
            set { this.m_dFecVencRes = value; }
        }

        public DateTime? dFecInscrip
        {
            get { return this.m_dFecInscrip; }
            set { this.m_dFecInscrip = value; }
        }

        public String sOpeRev
        {
            get { return this.m_sOpeRev; }
            set { this.m_sOpeRev = value; }
        }
        #endregion
    }
}
