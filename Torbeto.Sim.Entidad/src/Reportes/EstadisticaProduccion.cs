/*
 * Holds one serializable row of three integer counters labelled by group, dependency id and
 * dependency name text. Every property is a pass-through, so no sum or range check happens here,
 * and a counter accepts any int, including a negative one.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes {

    [Serializable()]
    public class EstadisticaProduccion {

        private string m_GrupoGeo;
        private string m_IdDependencia;
        private string m_DependenciaNombre;
        private int m_CntExpedido;
        private int m_CntRevalidacion;
        private int m_CntAnulacion;

        /// <summary>
        /// Leaves the strings null and every counter at 0.
        /// </summary>
        public EstadisticaProduccion() { }

        public string GrupoGeo {
            get { return m_GrupoGeo; }
            set { m_GrupoGeo = value; }
        }

        public string IdDependencia {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string DependenciaNombre {
            get { return m_DependenciaNombre; }
            set { m_DependenciaNombre = value; }
        }

        public int CntExpedido {
            get { return m_CntExpedido; }
            set { m_CntExpedido = value; }
        }

        public int CntRevalidacion {
            get { return m_CntRevalidacion; }
            set { m_CntRevalidacion = value; }
        }

        public int CntAnulacion {
            get { return m_CntAnulacion; }
            set { m_CntAnulacion = value; }
        }              
    }
}
