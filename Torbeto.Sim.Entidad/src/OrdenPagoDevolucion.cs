/*
 * Holds one record linking nIdPago and nIdDetPago with a date, amounts and session data, as a
 * serializable object with pass-through properties. The amount, discount, session and operator
 * fields are nullable, so an unset value reads as null and can be told apart from zero; the ids
 * and dFecha are not, and read 0 and DateTime.MinValue until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OrdenPagoDevolucion
    {
        #region Atributos
        private int _nIdPagoDevolucion;
        private int _nIdPago;
        private int _nIdDetPago;
        private DateTime _dFecha;
        /// <summary>
        /// Null means no value was given; reading .Value while it is null throws, so HasValue or
        /// GetValueOrDefault is needed before arithmetic on these amounts.
        /// </summary>
        private decimal? _nImporte;
        private decimal? _nDescuento;
        private string _sObservacion;
        private int? _nIdSesion;
        private int? _nIdOperador;
        #endregion Atributos

        #region Constructor
        public OrdenPagoDevolucion()
        {
        }
        #endregion Constructor
        #region Propiedades
        public int nIdPagoDevolucion
        {
            get { return _nIdPagoDevolucion; }
            set { _nIdPagoDevolucion = value; }
        }
        public int nIdPago
        {
            get { return _nIdPago; }
            set { _nIdPago = value; }
        }
        public int nIdDetPago
        {
            get { return _nIdDetPago; }
            set { _nIdDetPago = value; }
        }
        public DateTime dFecha
        {
            get { return _dFecha; }
            set { _dFecha = value; }
        }
        public decimal? nImporte
        {
            get { return _nImporte; }
            set { _nImporte = value; }
        }
        public decimal? nDescuento
        {
            get { return _nDescuento; }
            set { _nDescuento = value; }
        }
        public string sObservacion
        {
            get { return _sObservacion; }
            set { _sObservacion = value; }
        }
        public int? nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
        public int? nIdOperador
        {
            get { return _nIdOperador; }
            set { _nIdOperador = value; }
        }
        #endregion Propiedades
    }
}
