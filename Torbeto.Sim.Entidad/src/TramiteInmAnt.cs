/*
 * Holds one row linking a CodPersona to an sNumMP and a process, given as sIdProceso and proceso,
 * with optional start and end dates and an sEstado. Each value is passed through its property
 * unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteInmAnt
    {
        #region campos
        String m_CodPersona;
        String m_sNumMP;
        String m_sIdProceso;
        String m_proceso;
        /// <summary>
        /// Both dates are DateTime?, so either one may be null, and the class does not compare
        /// dFecFinalMP with dFecInicioMP.
        /// </summary>
        DateTime? m_dFecInicioMP;
        DateTime? m_dFecFinalMP;
        String m_sEstado;
        #endregion

        #region constructor
        public TramiteInmAnt()
        {
        }
        #endregion

        #region propiedades
        public String CodPersona
        {
            get { return this.m_CodPersona; }
            set { this.m_CodPersona = value; }
        }

        public String sNumMP
        {
            get { return this.m_sNumMP; }
            set { this.m_sNumMP = value; }
        }

        public String sIdProceso
        {
            get { return this.m_sIdProceso; }
            set { this.m_sIdProceso = value; }
        }

        /// <summary>
        /// proceso is lower-case and unprefixed, unlike its neighbours, and reads m_proceso.
        /// sIdProceso reads a separate field, so this class does not keep the two in step.
        /// </summary>
        public String proceso
        {
            get { return this.m_proceso; }
            set { this.m_proceso = value; }
        }

        public DateTime? dFecInicioMP
        {
            get { return this.m_dFecInicioMP; }
            set { this.m_dFecInicioMP = value; }
        }

        public DateTime? dFecFinalMP
        {
            get { return this.m_dFecFinalMP; }
            set { this.m_dFecFinalMP = value; }
        }

        public String sEstado
        {
            get { return this.m_sEstado; }
            set { this.m_sEstado = value; }
        }
        #endregion
    }
}
