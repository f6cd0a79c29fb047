/*
 * Holds three string values: a daily report identifier, an image-group identifier and a report
 * state. Every property reads or writes its backing field unchanged, and each value is null until
 * assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Because the class is marked Serializable, its private fields form its binary serialized
    /// shape, so renaming or retyping one changes that shape.
    /// </summary>
    [Serializable()]
    public class GrupoMovUsuarioCarga
    {
        private string m_IdParteDiario;

        private string m_IdGrupoImagenTAM;

        private string m_EstadoParte;

        public GrupoMovUsuarioCarga()
        {
        }

        public string IdParteDiario
        {
            get
            {
                return m_IdParteDiario;
            }
            set
            {
                m_IdParteDiario = value;
            }
        }

        public string IdGrupoImagenTAM
        {
            get
            {
                return m_IdGrupoImagenTAM;
            }
            set
            {
                m_IdGrupoImagenTAM = value;
            }
        }

        public string EstadoParte
        {
            get
            {
                return m_EstadoParte;
            }
            set
            {
                m_EstadoParte = value;
            }
        }
    }
}
