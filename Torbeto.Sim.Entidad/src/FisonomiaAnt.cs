/*
 * Holds a serializable record of an id, description, type, the integer nAccRap and a nullable
 * bMigrado, each behind a pass-through property. There is no constructor logic, so strings start
 * null and the ints start at 0.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class FisonomiaAnt
    {
        #region Atributos
        private int m_nIdFisonomia;
        private string m_sDescripcion;
        private string m_sTipo;
        private int m_nAccRap;
        /// <summary>
        /// Has three states; it starts null, which is distinct from false.
        /// </summary>
        private bool? m_bMigrado;
        #endregion

        #region Métodos de Acceso
        public int nIdFisonomia
        {
            get { return m_nIdFisonomia; }
            set { m_nIdFisonomia = value; }
        }

        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        public string sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }

        public int nAccRap
        {
            get { return m_nAccRap; }
            set { m_nAccRap = value; }
        }

        public bool? bMigrado
        {
            get { return m_bMigrado; }
            set { m_bMigrado = value; }
        }
        #endregion
    }
}
