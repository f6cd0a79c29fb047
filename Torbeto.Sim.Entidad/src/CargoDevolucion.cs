/*
 * Holds the totals of one refund charge: an account, a refund amount, a receipt count and a net
 * total. The properties are direct pass-throughs with no checks, and the empty constructor leaves
 * amounts and count at 0 and the account at null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que representa la entidad CargoDevolucion
    /// </summary>
    [Serializable]
    public class CargoDevolucion
    {
        #region Declaraciones de variables privadas
        private string m_CuentaCorriente;
        /// <summary>
        /// Money values use decimal, which keeps base-10 amounts exact where double would round
        /// them, e.g. 0.1 + 0.2 gives exactly 0.3.
        /// </summary>
        private decimal m_MigracionesDevoluciones;
        /// <summary>
        /// Int count; nothing here keeps it in line with the two amounts.
        /// </summary>
        private int m_CantidadRecibos;
        private decimal m_ImporteTotalNeto;
        #endregion

        #region Constructores
        public CargoDevolucion()
        {
        }
        #endregion

        #region Propiedades
        public string CuentaCorriente
        {
            get { return m_CuentaCorriente; }
            set { m_CuentaCorriente = value; }
        }
        public decimal MigracionesDevoluciones
        {
            get { return m_MigracionesDevoluciones; }
            set { m_MigracionesDevoluciones = value; }
        }
        public int CantidadRecibos
        {
            get { return m_CantidadRecibos; }
            set { m_CantidadRecibos = value; }
        }
        public decimal ImporteTotalNeto
        {
            get { return m_ImporteTotalNeto; }
            set { m_ImporteTotalNeto = value; }
        }
        #endregion
    }

}
