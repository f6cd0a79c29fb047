/*
 * Holds one record with an amount, currency, reason and payment type as a serializable object with
 * pass-through properties. The eight-argument constructor sets the stored ids, amount, timestamp,
 * note and flag, while IdExoneracion and the four description fields (DescTipoPago, DescMotivo,
 * DescMoneda, SiglaMoneda) stay unset and are filled only through their properties. No property
 * checks or converts its value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Exoneracion
    {
        #region Atributos
        private int m_IdExoneracion;
        private string m_NumeroTramite;
        private string m_IdTipoPago;
        private int m_IdMotivoExoneracion;
        /// <summary>
        /// decimal keeps the amount exact in base ten, so a value such as 10.10 is stored without
        /// the rounding a double would add.
        /// </summary>
        private decimal m_Monto;
        private int m_IdMoneda;
        private DateTime m_FechaHora;
        private string m_Observacion;
        private bool m_Activo;
        private string m_DescTipoPago;
        private string m_DescMotivo;
        private string m_DescMoneda;
        private string m_SiglaMoneda;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Leaves Monto at 0, FechaHora at DateTime.MinValue, the ids at 0 and every string null.
        /// </summary>
        public Exoneracion()
        {
        }

        /// <summary>
        /// The parameters share the fields' names, so each field must be reached with this.; a bare
        /// m_Monto = m_Monto would assign the parameter to itself and leave the field at its
        /// default.
        /// </summary>
        public Exoneracion(string m_NumeroTramite, string m_IdTipoPago, int m_IdMotivoExoneracion, decimal m_Monto, int m_IdMoneda, DateTime m_FechaHora, string m_Observacion, bool m_Activo)
        {
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdTipoPago = m_IdTipoPago;
            this.m_IdMotivoExoneracion = m_IdMotivoExoneracion;
            this.m_Monto = m_Monto;
            this.m_IdMoneda = m_IdMoneda;
            this.m_FechaHora = m_FechaHora;
            this.m_Observacion = m_Observacion;
            this.m_Activo = m_Activo;
        }
        #endregion Constructores

        #region Propiedades
        /// <summary>
        /// Not set by either constructor, so it reads 0 until assigned.
        /// </summary>
        public int IdExoneracion
        {
            get { return m_IdExoneracion; }
            set { m_IdExoneracion = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string IdTipoPago
        {
            get { return m_IdTipoPago; }
            set { m_IdTipoPago = value; }
        }

        public int IdMotivoExoneracion
        {
            get { return m_IdMotivoExoneracion; }
            set { m_IdMotivoExoneracion = value; }
        }

        public decimal Monto
        {
            get { return m_Monto; }
            set { m_Monto = value; }
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string DescTipoPago
        {
            get { return m_DescTipoPago; }
            set { m_DescTipoPago = value; }
        }

        public string DescMotivo
        {
            get { return m_DescMotivo; }
            set { m_DescMotivo = value; }
        }

        public string DescMoneda
        {
            get { return m_DescMoneda; }
            set { m_DescMoneda = value; }
        }

        public string SiglaMoneda
        {
            get { return m_SiglaMoneda; }
            set { m_SiglaMoneda = value; }
        }
        #endregion Propiedades
    }
}
