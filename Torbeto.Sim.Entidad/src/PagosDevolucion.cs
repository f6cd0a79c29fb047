/*
 * Holds one record with document, receipt and verification strings, a payment date, an amount and
 * session data, as a serializable object whose properties pass straight through to private fields.
 * Unlike OrdenPagoDevolucion none of its values is nullable: an unset FechaPago reads
 * DateTime.MinValue and an unset Importe, IdTipoTramite, IdSesion or Eliminar reads 0, so these
 * cannot show a missing value apart from a real zero.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagosDevolucion
    {
        #region Atributos
        private int m_IdPagoDevolucion;
        private string m_NumeroDoc;
        private string m_NumeroRecibo;
        private string m_CodRecibo;
        private string m_CodVerificacion;
        private string m_NroTributo;
        private DateTime m_FechaPago;
        private int m_IdTipoTramite;
        /// <summary>
        /// decimal keeps the amount exact, with no binary rounding.
        /// </summary>
        private decimal m_Importe;
        /// <summary>
        /// An int, not a bool, so it can carry values other than 0 and 1; nothing here limits its
        /// range.
        /// </summary>
        private int m_Eliminar;
        private int m_IdSesion;
        private string m_Descripcion;
        #endregion Atributos

        #region Constructor
        /// <summary>
        /// Leaves every string null and every number at its default.
        /// </summary>
        public PagosDevolucion()
        {
        }
        #endregion Constructor
        #region Propiedades
        public int IdPagoDevolucion
        {
            get { return m_IdPagoDevolucion; }
            set { m_IdPagoDevolucion = value; }
        }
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
        public string CodVerificacion
        {
            get { return m_CodVerificacion; }
            set { m_CodVerificacion = value; }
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
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }
        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }
        public int Eliminar
        {
            get { return m_Eliminar; }
            set { m_Eliminar = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        #endregion Propiedades
    }
}
