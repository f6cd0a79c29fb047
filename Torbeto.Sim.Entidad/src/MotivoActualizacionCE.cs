/*
 * Records one reason for changing a card, keyed by IdCarnet (the same int type as
 * CarnetExtranjeria.IdCarnet). It keeps the reason id and text, the NumPreImpreso value before and
 * after the change, the session id and an audit timestamp. Ids start at 0 and the timestamp at
 * DateTime.MinValue until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class MotivoActualizacionCE
    {
        private int m_IdMotivoActuaCE;
        private int m_IdCarnet;
        private string m_IdMotivo;
        private string m_Descripcion;
        /// <summary>
        /// Old and new values are stored independently; nothing checks that they differ or that
        /// either is non-null.
        /// </summary>
        private string m_NumPreImpresoOld;
        private string m_NumPreImpresoNew;
        private int m_IdSession;
        /// <summary>
        /// Non-nullable, so an unset audit time reads DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaHoraAud;

        public int IdMotivoActuaCE
        {
            get { return m_IdMotivoActuaCE; }
            set { m_IdMotivoActuaCE = value; }
        }

        public int IdCarnet
        {
            get { return m_IdCarnet; }
            set { m_IdCarnet = value; }
        }

        public string IdMotivo
        {
            get { return m_IdMotivo; }
            set { m_IdMotivo = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string NumPreImpresoOld
        {
            get { return m_NumPreImpresoOld; }
            set { m_NumPreImpresoOld = value; }
        }

        public string NumPreImpresoNew
        {
            get { return m_NumPreImpresoNew; }
            set { m_NumPreImpresoNew = value; }
        }

        public int IdSession
        {
            get { return m_IdSession; }
            set { m_IdSession = value; }
        }

        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }
    }
}
