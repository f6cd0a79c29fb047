/*
 * Holds one payment record under the short names ChBnValor, ChBnTipoId, MoBnTipoValor,
 * PasaSolSerie, ChOpeId, ChBnId and DtFecSys. Every member is a plain get/set property with no
 * checks. With only a parameterless constructor, each value starts at its default and is filled
 * through the setters.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagosTorbeto
    {
        private string m_ChBnValor;
        private string m_ChBnTipoId;
        /// <summary>
        /// A Decimal that reads 0 until it is set, so a zero here cannot tell "not set" from a real
        /// zero.
        /// </summary>
        private Decimal m_MoBnTipoValor;
        private string m_PasaSolSerie;
        private string m_ChOpeId;
        private string m_ChBnId;
        /// <summary>
        /// Null until a date is assigned, so check HasValue before using Value.
        /// </summary>
        private Nullable<DateTime> m_DtFecSys;

        public PagosTorbeto()
        {
        }

        public string ChBnValor
        {
            get { return m_ChBnValor; }
            set { m_ChBnValor = value; }
        }

        public string ChBnTipoId
        {
            get { return m_ChBnTipoId; }
            set { m_ChBnTipoId = value; }
        }

        public Decimal MoBnTipoValor
        {
            get { return m_MoBnTipoValor; }
            set { m_MoBnTipoValor = value; }
        }

        public string PasaSolSerie
        {
            get { return m_PasaSolSerie; }
            set { m_PasaSolSerie = value; }
        }

        public string ChOpeId
        {
            get { return m_ChOpeId; }
            set { m_ChOpeId = value; }
        }

        public string ChBnId
        {
            get { return m_ChBnId; }
            set { m_ChBnId = value; }
        }

        public Nullable<DateTime> DtFecSys
        {
            get { return m_DtFecSys; }
            set { m_DtFecSys = value; }
        }

    }
}
