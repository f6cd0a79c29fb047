/*
 * Holds one ValidarTramiteInm row made of four integer ids, a validation date, the procedure
 * number string, a string state code and a session id. The properties only store and return their
 * fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ValidarTramiteInm
    {
        #region "Atributos"

        /// <summary>
        /// These fields have no access modifier, so they are private. The empty constructor leaves
        /// the ints at 0, the strings null and dFechaValidacion at DateTime.MinValue.
        /// </summary>
        int m_nidValidacion;
        int m_nIdDetRequisito;
        int m_nIdverifExp;
        int m_nIdRequisito;
        DateTime m_dFechaValidacion;
        string m_sNumeroTramite;
        /// <summary>
        /// Kept as a string code; this class enforces no set of allowed values.
        /// </summary>
        string m_sidEstadoValidacion;
        int m_nidSesion;

        #endregion "Atributos"

        #region "Constructores"

        public ValidarTramiteInm() { }

        #endregion "Constructores"

        #region "Métodos getter y setter"

        public int nidValidacion
        {
            get { return m_nidValidacion; }
            set { m_nidValidacion = value; }
        }

        public int nIdDetRequisito
        {
            get { return m_nIdDetRequisito; }
            set { m_nIdDetRequisito = value; }
        }

        public int nIdverifExp
        {
            get { return m_nIdverifExp; }
            set { m_nIdverifExp = value; }
        }

        public int nIdRequisito
        {
            get { return m_nIdRequisito; }
            set { m_nIdRequisito = value; }
        }

        public DateTime dFechaValidacion
        {
            get { return m_dFechaValidacion; }
            set { m_dFechaValidacion = value; }
        }

        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public string sidEstadoValidacion
        {
            get { return m_sidEstadoValidacion; }
            set { m_sidEstadoValidacion = value; }
        }

        public int nidSesion
        {
            get { return m_nidSesion; }
            set { m_nidSesion = value; }
        }

        #endregion
    }
}
