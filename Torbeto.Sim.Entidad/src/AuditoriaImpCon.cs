/*
 * Serializable holder for one audit record: an id, a session id, a procedure id, a timestamp and a
 * list of AudParamImpCon parameters. A caller fills it through one of the three constructors or
 * the property setters; the class itself does no checking.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaImpCon
    {
        private int m_IdAudImpCon = 0;
        private int m_IdSesion = 0;
        private string m_IdProcedimiento = null;
        /// <summary>
        /// No constructor sets this, so it stays DateTime.MinValue until FechaHora is assigned.
        /// </summary>
        private DateTime m_FechaHora;
        /// <summary>
        /// Starts as an empty list so the parameterless and single-parameter constructors always
        /// have a list to add to; the list constructor and the Parametros setter replace it.
        /// </summary>
        private List<AudParamImpCon> m_parametros = new List<AudParamImpCon>();

        public AuditoriaImpCon()
        {
        }
        public AuditoriaImpCon(string m_IdProcedimiento, AudParamImpCon m_parametro)
        {
            this.m_IdProcedimiento = m_IdProcedimiento;
            // Adds the argument even when it is null, giving a one-element list.
            m_parametros.Add(m_parametro);
        }
        public AuditoriaImpCon(string m_IdProcedimiento, List<AudParamImpCon> m_parametros)
        {
            this.m_IdProcedimiento = m_IdProcedimiento;
            // Stores the caller's list itself, not a copy, so later changes by either side are
            // seen by both; a null argument leaves Parametros null.
            this.m_parametros = m_parametros;
        }
        public int IdAudImpCon
        {
            set { m_IdAudImpCon = value; }
            get { return m_IdAudImpCon; }
        }
        public int IdSesion
        {
            set { m_IdSesion = value; }
            get { return m_IdSesion; }
        }
        public string IdProcedimiento
        {
            set { m_IdProcedimiento = value; }
            get { return m_IdProcedimiento; }
        }
        public DateTime FechaHora
        {
            set { m_FechaHora = value; }
            get { return m_FechaHora; }
        }
        public List<AudParamImpCon> Parametros
        {
            set { m_parametros = value; }
            get { return m_parametros; }
        }
    }
}
