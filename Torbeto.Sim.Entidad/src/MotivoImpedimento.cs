/*
 * Pairs an integer id with a description and an active flag through plain get/set properties, with
 * no checks on any value.
 */
namespace Torbeto.Sim.Entidad
{
    [System.Serializable()]
    public class MotivoImpedimento
    {
        private int m_IdMotivoImpedimento;
        private string m_Descripcion;
        private bool m_Activo;

        public MotivoImpedimento()
        {
        }
        /// <summary>
        /// Sets only the id and description; Activo stays false, so an instance built this way
        /// reads as inactive until Activo is set.
        /// </summary>
        public MotivoImpedimento(int m_IdMotivoImpedimento, string m_Descripcion)
        {
            this.m_IdMotivoImpedimento = m_IdMotivoImpedimento;
            this.m_Descripcion = m_Descripcion;
        }
        public int IdMotivoImpedimento
        {
            set
            {
                m_IdMotivoImpedimento = value;
            }
            get
            {
                return m_IdMotivoImpedimento;
            }
        }
        public string Descripcion
        {
            set
            {
                m_Descripcion = value;
            }
            get
            {
                return m_Descripcion;
            }
        }
        public bool Activo
        {
            set
            {
                m_Activo = value;
            }
            get
            {
                return m_Activo;
            }
        }
    }
}
