/*
 * Holds one anulación record as a plain data carrier: seven private fields, each exposed through a
 * get/set property that reads and writes its field with no checks or conversion.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization of a [Serializable] type copies the private fields, so renaming or
    /// retyping an m_ field changes the serialized form even when the property names stay the same.
    /// </summary>
    [Serializable]
    public class AnulacionTorbeto
    {
        #region campos
        private String m_AnulaSolSerie;
        private String m_OfiMigId;
        /// <summary>
        /// Nullable, so a record with no AnulaFecha stays null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? m_AnulaFecha;
        private String m_AnulaPasMotDesc;
        private String m_AnulaObserv;
        private String m_ExpAnt;
        private String m_EstAnt;
        #endregion

        #region constructor
        public AnulacionTorbeto()
        {
        }
        #endregion

        #region propiedades
        public String AnulaSolSerie
        {
            get { return this.m_AnulaSolSerie; }
            set { this.m_AnulaSolSerie = value; }
        }

        public String OfiMigId
        {
            get { return this.m_OfiMigId; }
            set { this.m_OfiMigId = value; }
        }

        public DateTime? AnulaFecha
        {
            get { return this.m_AnulaFecha; }
            set { this.m_AnulaFecha = value; }
        }

        public String AnulaPasMotDesc
        {
            get { return this.m_AnulaPasMotDesc; }
            set { this.m_AnulaPasMotDesc = value; }
        }

        public String AnulaObserv
        {
            get { return this.m_AnulaObserv; }
            set { this.m_AnulaObserv = value; }
        }

        public String ExpAnt
        {
            get { return this.m_ExpAnt; }
            set { this.m_ExpAnt = value; }
        }

        public String EstAnt
        {
            get { return this.m_EstAnt; }
            set { this.m_EstAnt = value; }
        }
        #endregion
    }
}
