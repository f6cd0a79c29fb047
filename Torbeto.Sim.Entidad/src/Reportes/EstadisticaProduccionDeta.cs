/*
 * Carries one row of a production statistics report: a geographic group, a dependency with its
 * name, three decimal counts, a type code and a date, each behind a plain get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    /// <summary>
    /// Marked serializable, so its private fields form the serialized shape of each row.
    /// </summary>
    [Serializable]
    public class EstadisticaProduccionDeta
    {
        private string m_GrupoGeo;
        private string m_IdDependencia;
        private string m_DependenciaNombre;
        /// <summary>
        /// Counts are decimal and start at 0 until assigned.
        /// </summary>
        private decimal m_CntExpedido;
        private decimal m_CntRevalidacion;
        private decimal m_CntAnulacion;
        private int m_tipo;
        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned, so an unset row cannot be told apart
        /// from that date.
        /// </summary>
        private DateTime m_fecha;
        #region Propiedades
        public string GrupoGeo
        {
            get { return m_GrupoGeo; }
            set { m_GrupoGeo = value; }
        }
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        public string DependenciaNombre
        {
            get { return m_DependenciaNombre; }
            set { m_DependenciaNombre = value; }
        }
        public decimal CntExpedido
        {
            get { return m_CntExpedido; }
            set { m_CntExpedido = value; }
        }
        public decimal CntRevalidacion
        {
            get { return m_CntRevalidacion; }
            set { m_CntRevalidacion = value; }
        }

        public decimal CntAnulacion
        {
            get { return m_CntAnulacion; }
            set { m_CntAnulacion = value; }
        }
        public int Tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }
        public DateTime Fecha
        {
            get { return m_fecha; }
            set { m_fecha = value; }
        }
        #endregion
    }
}
