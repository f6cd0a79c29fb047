/*
 * Holds one row for a reviewer report: five plain get/set values with no logic.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    class revisoresRpt
    {
        private string m_tramitre;
        private string m_FecRegistro;
        /// <summary>
        /// A bool defaults to false, so a row whose Finalizado is never set reads as not finished.
        /// </summary>
        private Boolean m_Finalizado;
        private string m_TipoTramite;
        private string m_stado;
        public revisoresRpt()
        {            
        }
        public string Tramitre
        {
            get { return this.m_tramitre; }
            set { this.m_tramitre = value; }
        }
        /// <summary>
        /// The date is kept as text, so no parsing or formatting happens here.
        /// </summary>
        public string FecRegistro
        {
            get { return this.m_FecRegistro; }
            set { this.m_FecRegistro = value; }
        }
        public Boolean Finalizado
        {
            get { return this.m_Finalizado; }
            set { this.m_Finalizado = value; }
        }
        public string TipoTramite
        {
            get { return this.m_TipoTramite; }
            set { this.m_TipoTramite = value; }
        }
        /// <summary>
        /// Backed by m_stado; only the names differ.
        /// </summary>
        public string Estado
        {
            get { return this.m_stado; }
            set { this.m_stado = value; }
        }
    }
}
