/*
 * Holds one serializable record of string and int identifiers, a Guid uIdPersona, several dates
 * and two flags, all as plain get/set properties over private fields. Values are stored exactly as
 * set, and nothing orders the dates or ties the flags to them. Non-nullable DateTime fields read
 * DateTime.MinValue until assigned, while dFechaExt alone can be null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OrdenSalidaDenegatoria
    {
        #region Propiedades

        string m_sIdDocOficial;
        public string sIdDocOficial
        {
            get { return m_sIdDocOficial; }
            set { m_sIdDocOficial = value; }
        }

        string m_sNumeroTramite;
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        int m_nIdTipoTramite;
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }

        string m_sNumeroDoc;
        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        /// <summary>
        /// sAno is a string, so it is kept in whatever text form the caller gives, with no numeric
        /// check.
        /// </summary>
        string m_sAno;
        public string sAno
        {
            get { return m_sAno; }
            set { m_sAno = value; }
        }

        string m_sIdDependencia;
        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        DateTime m_dFechaEmision;
        public DateTime dFechaEmision
        {
            get { return m_dFechaEmision; }
            set { m_dFechaEmision = value; }
        }

        Guid m_uIdPersona;
        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        string m_sNotificacion;
        public string sNotificacion
        {
            get { return m_sNotificacion; }
            set { m_sNotificacion = value; }
        }

        DateTime m_dFechaDene;
        public DateTime dFechaDene
        {
            get { return m_dFechaDene; }
            set { m_dFechaDene = value; }
        }

        /// <summary>
        /// dFechaDesde and dFechaHasta are independent values. The class does not require Desde to
        /// fall on or before Hasta.
        /// </summary>
        DateTime m_dFechaDesde;
        public DateTime dFechaDesde
        {
            get { return m_dFechaDesde; }
            set { m_dFechaDesde = value; }
        }

        DateTime m_dFechaHasta;
        public DateTime dFechaHasta
        {
            get { return m_dFechaHasta; }
            set { m_dFechaHasta = value; }
        }

        DateTime m_dFechaExceso;
        public DateTime dFechaExceso
        {
            get { return m_dFechaExceso; }
            set { m_dFechaExceso = value; }
        }

        /// <summary>
        /// bExtPlazo and dFechaExt are not linked. Setting the flag does not set the date, and a
        /// date can be present while the flag is false.
        /// </summary>
        bool m_bExtPlazo;
        public bool bExtPlazo
        {
            get { return m_bExtPlazo; }
            set { m_bExtPlazo = value; }
        }

        /// <summary>
        /// As a DateTime?, dFechaExt starts null and can be cleared back to null. Readers should
        /// check HasValue before using .Value, which throws InvalidOperationException when the
        /// value is null.
        /// </summary>
        DateTime? m_dFechaExt;
        public DateTime? dFechaExt
        {
            get { return m_dFechaExt; }
            set { m_dFechaExt = value; }
        }

        bool m_bActivo;
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        #endregion
    }
}
