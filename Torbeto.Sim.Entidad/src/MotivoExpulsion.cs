using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MotivoExpulsion
    {
        public MotivoExpulsion() { }

        /// <summary>
        /// The parameter names match the fields, so this. is required to assign the fields rather
        /// than the parameters themselves.
        /// </summary>
        public MotivoExpulsion(int m_IdMotivoExpulsion, string m_Descripcion, bool m_Activo)
        {
            this.m_IdMotivoExpulsion = m_IdMotivoExpulsion;
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
        }

        /// <summary>
        /// Id del Motivo de Expulsión.
        /// </summary>
        private int m_IdMotivoExpulsion;
        /// <summary>
        /// Id del Motivo de Expulsión.
        /// </summary>
        public int IdMotivoExpulsion
        {
            get { return m_IdMotivoExpulsion; }
            set { m_IdMotivoExpulsion = value; }
        }
        /// <summary>
        /// Descripción del Motivo de Expulsión
        /// </summary>
        private string m_Descripcion;
        /// <summary>
        /// Descripción del Motivo de Expulsión
        /// </summary>
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        /// <summary>
        /// Indica si el Motivo de Expulsión esta Activo (TRUE:Sí FALSE:No).
        /// </summary>
        private bool m_Activo;
        /// <summary>
        /// Indica si el Motivo de Expulsión esta Activo (TRUE:Sí FALSE:No).
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
