/*
 * Records one transmission: its number, its Tipo, a send timestamp, an optional receive timestamp
 * and the session id.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "TransmisionPrv"
    [Serializable()]
    public class TransmisionPrv
    {
        private string m_NumeroTransmision;
        private string m_Tipo;
        private DateTime m_FechaHoraTrans;
        /// <summary>
        /// Nullable, so it starts null and stays null until a receive time is set. FechaHoraTrans
        /// is not nullable and instead reads DateTime.MinValue when unset.
        /// </summary>
        private DateTime? m_FechaHoraRec;
        private int m_idSesion;

        public TransmisionPrv()
        {
                       
        }

        public string NumeroTransmision
        {
            get{return m_NumeroTransmision;}
            set{m_NumeroTransmision=value;}
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public DateTime FechaHoraTrans
        {
            get { return m_FechaHoraTrans; }
            set { m_FechaHoraTrans = value; }
        }

        public DateTime? FechaHoraRec
        {
            get { return m_FechaHoraRec; }
            set { m_FechaHoraRec = value; }
        }


        /// <summary>
        /// The property is IdSesion while the field is m_idSesion; field-based serializers use the
        /// field name.
        /// </summary>
        public int IdSesion
        {
            get { return m_idSesion; }
            set { m_idSesion = value; }
        }

    }
    #endregion
}
