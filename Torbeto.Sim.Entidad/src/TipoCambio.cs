/*
 * Holds one exchange-rate record: a date kept as text, selling and buying rates as decimals,
 * currency and source codes, and the registration time, session and user. Each property stores and
 * returns its field with no checks, and the fields are declared after the properties.
 */
using System;
 

namespace Torbeto.Sim.Entidad { 
/// <summary>
    /// Resumen para TipoCambio
    /// </summary>
    [Serializable]
    public class TipoCambio
    {
        public TipoCambio()
        {
        }

        /// <summary>
        /// The date is a string, so its format is whatever the caller supplies and no parsing
        /// happens here.
        /// </summary>
        public string dFecha
        {
            get { return m_dFecha; }
            set { m_dFecha = value; }
        }

        public decimal nVenta
        {
            get { return m_nVenta; }
            set { m_nVenta = value; }
        }

        public int nIdMoneda
        {
            get { return m_nIdMoneda; }
            set { m_nIdMoneda = value; }
        }

        public int nFuente
        {
            get { return m_nFuente; }
            set { m_nFuente = value; }
        }

        public DateTime dFechaHoraReg
        {
            get { return m_dFechaHoraReg; }
            set { m_dFechaHoraReg = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public int nIdUsuario
        {
            get { return m_nIdUsuario; }
            set { m_nIdUsuario = value; }
        }

        /// <summary>
        /// nCompra and nVenta are decimals, so rates keep exact base-ten digits instead of binary
        /// rounding.
        /// </summary>
        public decimal nCompra
        {
            get { return m_nCompra; }
            set { m_nCompra = value; }
        }

        string m_dFecha;
        decimal m_nVenta;
        int m_nIdMoneda;
        int m_nFuente;
        DateTime m_dFechaHoraReg;
        int m_nIdSesion;
        int m_nIdUsuario;
        decimal m_nCompra;
    }
}
