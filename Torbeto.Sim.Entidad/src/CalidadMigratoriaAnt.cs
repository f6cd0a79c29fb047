/*
 * Carries one CalidadMigratoriaAnt record as a serializable set of properties, each passing
 * straight through to its private field with no validation. The identifier and code fields are
 * strings, while nCodNew is an int.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CalidadMigratoriaAnt
    {
        private string m_sIdCalMig;
        private string m_sAbrev;
        private string m_sDescripcion;
        private string m_sTipoCal;
        private string m_sCodGrup;
        private string m_sEstado; 

        /// <summary>
        /// bMigrado and nCodNew start at false and 0 because the empty constructor sets nothing,
        /// and no rule here links nCodNew to bMigrado being true.
        /// </summary>
        private bool m_bMigrado;
        private int m_nCodNew;
        public CalidadMigratoriaAnt() { }

        public string sIdCalMig
        {
            get { return m_sIdCalMig; }
            set { m_sIdCalMig = value; }
        }
        public string sAbrev
        {
            get { return m_sAbrev; }
            set { m_sAbrev = value; }
        }
        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }
        public string sTipoCal
        {
            get { return m_sTipoCal; }
            set { m_sTipoCal = value; }
        }
        public string sCodGrup
        {
            get { return m_sCodGrup; }
            set { m_sCodGrup = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        public bool bMigrado
        {
            get { return m_bMigrado; }
            set { m_bMigrado = value; }
        }
        public int nCodNew
        {
            get { return m_nCodNew; }
            set { m_nCodNew = value; }
        }
    }
}
