/*
 * Groups five string values (an id, the sCodControlRq and sCodRq codes and two descriptions) into
 * one serializable object with plain get/set properties and no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocumentoRq
    {
        #region Propiedades
        string m_sIdDocumento;
        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }

        string m_sCodControlRq;
        public string sCodControlRq
        {
            get { return m_sCodControlRq; }
            set { m_sCodControlRq = value; }
        }

        string m_sDescripcion;
        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        /// <summary>
        /// sCodRq and sDescripcionRq are stored independently of sCodControlRq and sDescripcion.
        /// Nothing here checks that a code matches any description.
        /// </summary>
        string m_sCodRq;
        public string sCodRq
        {
            get { return m_sCodRq; }
            set { m_sCodRq = value; }
        }

        string m_sDescripcionRq;
        public string sDescripcionRq
        {
            get { return m_sDescripcionRq; }
            set { m_sDescripcionRq = value; }
        }
        #endregion
    }
}
