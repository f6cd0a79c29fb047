/*
 * Serializable data object for one payment entry: document and receipt numbers, a receipt code, a
 * NroTributo, a payment date, a decimal amount, a description, a tramite type id and an Eliminar
 * value; the properties only read and write their fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class PagosDevoluciones
    {
        public PagosDevoluciones()
        {
        }

        private string m_NumeroDoc;
        private string m_NumeroRecibo;
        private string m_CodRecibo;
        private string m_NroTributo;
        private DateTime m_FechaPago;
        /// <summary>
        /// decimal holds the amount in base ten; no sign or range is checked, so negative amounts
        /// are stored as given.
        /// </summary>
        private decimal m_Importe;
        private string m_Descripcion;
        private int m_IdTipoTramite;
        /// <summary>
        /// Eliminar is an int, not a bool, so any integer is accepted; it starts at 0.
        /// </summary>
        private int m_Eliminar;

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public string NumeroRecibo
        {
            get { return m_NumeroRecibo; }
            set { m_NumeroRecibo = value; }
        }

        public string CodRecibo
        {
            get { return m_CodRecibo; }
            set { m_CodRecibo = value; }
        }

        public string NroTributo
        {
            get { return m_NroTributo; }
            set { m_NroTributo = value; }
        }

        public DateTime FechaPago
        {
            get { return m_FechaPago; }
            set { m_FechaPago = value; }
        }
        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public int Eliminar
        {
            get { return m_Eliminar; }
            set { m_Eliminar = value; }
        }

         public string Descripcion
        {
            set { m_Descripcion = value; }
            get { return m_Descripcion; }
         }

    }
}
