/*
 * Holds one record of an int id, an nIdPago int, a description, a decimal nImporte and two binary
 * documents. The empty constructor sets nothing, and each property passes its value straight
 * through.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class OrdenPagoExon
    {
        #region Declaracion de Variables

        private int _nIdOrdenPagoExon;
        private int _nIdPago;
        private string _sDescripcion;
        /// <summary>
        /// As a decimal, nImporte keeps exact base-10 values such as 12.30 without binary rounding;
        /// it reads 0 until set.
        /// </summary>
        private decimal _nImporte;
        /// <summary>
        /// Both byte arrays read null until set. The getters return the stored array itself, so
        /// edits to its bytes change this object.
        /// </summary>
        private byte[] _Documento1;
        private byte[] _Documento2;

        #endregion

        #region Constructor

        public OrdenPagoExon() { }

        #endregion
        #region Propiedades


        public int nIdOrdenPagoExon
        {
            set
            { this._nIdOrdenPagoExon = value; }
            get
            { return this._nIdOrdenPagoExon; }
        }
        public int nIdPago
        {
            set
            { this._nIdPago = value; }
            get
            { return this._nIdPago; }
        }
        public string sDescripcion
        {
            set
            { this._sDescripcion = value; }
            get
            { return this._sDescripcion; }
        }
        public decimal nImporte
        {
            set
            { this._nImporte = value; }
            get
            { return this._nImporte; }
        }
        public byte[] Documento1
        {
            set
            { this._Documento1 = value; }
            get
            { return this._Documento1; }
        }
        public byte[] Documento2
        {
            set
            { this._Documento2 = value; }
            get
            { return this._Documento2; }
        }
        #endregion
    }
}
