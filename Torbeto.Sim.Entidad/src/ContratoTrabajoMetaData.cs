/*
 * Serializable holder for two int ids, the sNumeroRUC and sNumeroDoc strings, and a start and end
 * date. Each property is a direct get/set over its field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ContratoTrabajoMetaData
    {
        #region Propiedades

        int m_nidDetalleMetadata;
        public int nidDetalleMetadata
        {
            get { return m_nidDetalleMetadata; }
            set { m_nidDetalleMetadata = value; }
        }

        int m_nIdDetRequisito;
        public int nIdDetRequisito
        {
            get { return m_nIdDetRequisito; }
            set { m_nIdDetRequisito = value; }
        }

        string m_sNumeroRUC;
        public string sNumeroRUC
        {
            get { return m_sNumeroRUC; }
            set { m_sNumeroRUC = value; }
        }

        string m_sNumeroDoc;
        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        /// <summary>
        /// Despite the s prefix, sFechaInicio and sFechaFin are DateTime values that default to
        /// DateTime.MinValue. The class does not relate the two, so any ordering between start and
        /// end is left to callers.
        /// </summary>
        DateTime m_sFechaInicio;
        public DateTime sFechaInicio
        {
            get { return m_sFechaInicio; }
            set { m_sFechaInicio = value; }
        }

        DateTime m_sFechaFin;
        public DateTime sFechaFin
        {
            get { return m_sFechaFin; }
            set { m_sFechaFin = value; }
        }
        #endregion
    }
}
