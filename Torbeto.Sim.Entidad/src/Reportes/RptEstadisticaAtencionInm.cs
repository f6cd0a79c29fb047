/*
 * Holds one row of a statistics report: an int TipoTramite, the text fields Sigla and Descripcion,
 * and five int counts kept apart by outcome name. Each setter compares the incoming value with the
 * stored one and returns early when they are equal; otherwise it stores the value. Nothing else
 * runs in the setters, so the end state is the same as a plain assignment.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    // Clase Rpt-Estadisticas-Atencion-Inm
    [Serializable]
    public class RptEstadisticaAtencionInm
    {
        #region Constructor

        /// <summary>
        /// Counts start at 0 and the strings at null, so an unfilled row reports zero for every
        /// outcome.
        /// </summary>
        public RptEstadisticaAtencionInm()
        { }

        #endregion

        #region Miembros Privados
        private int m_TipoTramite;
        private string m_Sigla;
        private string m_Descripcion;
        private int m_CantPendientes;
        private int m_CantAprobados;
        private int m_CantDenegados;
        private int m_CantAnulados;
        private int m_CantDesestimados;
        #endregion

        #region Propiedades

        public int TipoTramite
        {
            get { return m_TipoTramite; }
            set
            {
                // The early return only skips rewriting an equal value. Any logic added after the
                // assignment would run only on a real change.
                if (m_TipoTramite == value) return;
                m_TipoTramite = value;
            }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set
            {
                // String == compares by value, so a different instance with the same text is
                // skipped. Assigning null when the field is already null is skipped as well.
                if (m_Sigla == value) return;
                m_Sigla = value;
            }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set
            {
                if (m_Descripcion == value) return;
                m_Descripcion = value;
            }
        }

        /// <summary>
        /// The five counts are independent. No total is computed, and negative values are not
        /// rejected.
        /// </summary>
        public int CantPendientes
        {
            get { return m_CantPendientes; }
            set
            {
                if (m_CantPendientes == value) return;
                m_CantPendientes = value;
            }
        }

        public int CantAprobados
        {
            get { return m_CantAprobados; }
            set
            {
                if (m_CantAprobados == value) return;
                m_CantAprobados = value;
            }
        }

        public int CantDenegados
        {
            get { return m_CantDenegados; }
            set
            {
                if (m_CantDenegados == value) return;
                m_CantDenegados = value;
            }
        }

        public int CantAnulados
        {
            get { return m_CantAnulados; }
            set
            {
                if (m_CantAnulados == value) return;
                m_CantAnulados = value;
            }
        }

        public int CantDesestimados
        {
            get { return m_CantDesestimados; }
            set
            {
                if (m_CantDesestimados == value) return;
                m_CantDesestimados = value;
            }
        }
        #endregion
    }
}
