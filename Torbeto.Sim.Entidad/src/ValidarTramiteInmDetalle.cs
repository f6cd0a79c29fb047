/*
 * Describes one ValidarTramiteInmDetalle row as plain properties over private fields: its
 * nidDetalle id, a nidValidacion id, document and validation dates, a source id, a sustento type
 * id and a session id.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ValidarTramiteInmDetalle
    {
        /// <summary>
        /// The empty constructor leaves defaults: ids 0, both dates DateTime.MinValue and
        /// sIdTipoSustento null.
        /// </summary>
        public ValidarTramiteInmDetalle()
        {

        }

        private int m_nidDetalle;
        public int nidDetalle
        {
            get { return m_nidDetalle; }
            set { m_nidDetalle = value; }
        }


        private int m_nidValidacion;
        public int nidValidacion
        {
            get { return m_nidValidacion; }
            set { m_nidValidacion = value; }
        }

        private DateTime m_dFechaDocumento;
        public DateTime dFechaDocumento
        {
            get { return m_dFechaDocumento; }
            set { m_dFechaDocumento = value; }
        }


        private DateTime m_dFechaValidacion;
        public DateTime dFechaValidacion
        {
            get { return m_dFechaValidacion; }
            set { m_dFechaValidacion = value; }
        }

        private int m_nIdFuente;
        public int nIdFuente
        {
            get { return m_nIdFuente; }
            set { m_nIdFuente = value; }
        }

        /// <summary>
        /// sIdTipoSustento is a string id, unlike the int ids elsewhere in this class.
        /// </summary>
        private string m_sIdTipoSustento;
        public string sIdTipoSustento
        {
            get { return m_sIdTipoSustento; }
            set { m_sIdTipoSustento = value; }
        }

        private int m_nidSesion;
        public int nidSesion
        {
            get { return m_nidSesion; }
            set { m_nidSesion = value; }
        }

    }

}
