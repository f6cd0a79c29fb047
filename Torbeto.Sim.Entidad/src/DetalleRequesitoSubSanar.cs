/*
 * Links one requirement (NIdRequesito) to one NIdSubSanar entry, with an observation text and a
 * session id. Every id is an int that starts at 0, so an unset id cannot be told apart from a real
 * 0.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Detalle de requisito a subsanar
    /// </summary>
    [Serializable]
    public class DetalleRequesitoSubSanar
    {
        public DetalleRequesitoSubSanar()
        {
        }

        /// <summary>
        /// Own identifier of this detail row; 0 until assigned.
        /// </summary>
        private int m_nIdDetRequesitoSub;

        public int NIdDetRequesitoSub
        {
            get { return m_nIdDetRequesitoSub; }
            set { m_nIdDetRequesitoSub = value; }
        }

        private int m_nIdSubSanar;

        public int NIdSubSanar
        {
            get { return m_nIdSubSanar; }
            set { m_nIdSubSanar = value; }
        }

        private int m_nIdRequesito;

        public int NIdRequesito
        {
            get { return m_nIdRequesito; }
            set { m_nIdRequesito = value; }
        }

        /// <summary>
        /// The property drops the "s" prefix used in the field name, so code and mappings must
        /// refer to it as Observacion.
        /// </summary>
        private string m_sObservacion;

        public string Observacion
        {
            get { return m_sObservacion; }
            set { m_sObservacion = value; }
        }

        /// <summary>
        /// Session id stored as given; nothing here checks it.
        /// </summary>
        private int m_nISesion;

        public int NISesion
        {
            get { return m_nISesion; }
            set { m_nISesion = value; }
        }
    }
}
