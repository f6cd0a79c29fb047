using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Entidad referente a los recibos 
	/// </summary>
	[Serializable]
    public class ReciboFraccionamiento
    {
        /// <summary>
        /// No constructor is declared, so a new receipt has null strings and image, zero amount and
        /// id, false bUsado and DateTime.MinValue as its date.
        /// </summary>
        private string _Secuencia;
        private string _CodVerificacion;
        private decimal _Monto;
        /// <summary>
        /// xImagen hands back this same array, so a caller that changes its bytes changes the
        /// receipt's image too.
        /// </summary>
        private byte[] _Imagen;
        private int _IdDetalleAdjunto;
        /// <summary>
        /// bUsado starts false and nothing in this class sets it; whoever consumes a receipt must
        /// set it.
        /// </summary>
        private bool _Usado;
        private DateTime _FechaRecibo;
        /// <summary>
        /// Propiedad de la secuencia del recibo.
        /// </summary>
        public string sSecuencia
        {
            get { return _Secuencia; }
            set { _Secuencia = value; }
        }
       /// <summary>
        /// Propiedad del codigo de verificacion del recibo.
        /// </summary>
        public string sCodVerificacion
        {
            get { return _CodVerificacion; }
            set { _CodVerificacion = value; }
        }
       /// <summary>
        /// Propiedad del monto del recibo.
        /// </summary>
        public decimal nMonto
        {
            get { return _Monto; }
            set { _Monto = value; }
        }
       /// <summary>
        /// Propiedad de la imagen del recibo.
        /// </summary>
        public byte[] xImagen
        {
            get { return _Imagen; }
            set { _Imagen = value; }
        }
       /// <summary>
        /// Propiedad referente al identificado del recibo.
        /// </summary>
        public int nIdDetalleAdjunto
        {
            get { return _IdDetalleAdjunto; }
            set { _IdDetalleAdjunto = value; }
        }
       /// <summary>
        /// Propiedad de estado de uso del recibo.
        /// </summary>
        public bool bUsado
        {
            get { return _Usado; }
            set { _Usado = value; }
        }
       /// <summary>
        /// Propiedad de la fecha del recibo.
        /// </summary>
        public DateTime dFechaRecibo
        {
            get { return _FechaRecibo; }
            set { _FechaRecibo = value; }
        }
    }
}
