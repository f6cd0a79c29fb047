using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>
    /// Binary serialization copies the private fields, so every type they reference, including
    /// DetalleExpediente and Persona, must also be serializable, and renaming a field changes the
    /// stored form.
    /// </summary>
    [Serializable()]
    class PagosRpt
    {
        /// <summary>
        /// NroTram asociado al pago
        /// </summary>
        private string m_NumeroTramite;

        private string m_IdTipoPago;

        /// <summary>
        /// Kept apart from Moneda with no link between them; both must be set together. IdMonedaPOS
        /// and MonedaPago, and IdTipoPago and DescPago, follow the same rule.
        /// </summary>
        private int m_IdMoneda;

        /// <summary>
        /// An unset date reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime m_Fecha;

        private string m_NroRecibo;

        private string m_CodVerificacion;

        private decimal m_Importe;

        private string m_Moneda;

        private string m_DescPago;

        private string m_exo;

        private Guid m_IdPersona;

        private string m_Nombre;

        private string m_ApellidoPaterno;

        private string m_ApellidoMaterno;

        private string m_Calidad;

        private string m_DescTipoTramite;

        /// <summary>
        /// Internal so code in the same assembly can reach the list without the property. It is
        /// never created here, so it stays null until assigned.
        /// </summary>
        internal List<DetalleExpediente> m_ListaDetalleExpediente;

        internal List<Persona> m_ListaDetallePersona;

        private string m_NombreDireccion;

        private string m_NombreArea;

        /// <summary>
        /// Nothing here derives this from Importe and TipoCambioPOS. Whoever sets one of these
        /// amounts must set the others to match.
        /// </summary>
        private decimal m_ImporteCobrado;
        /// <summary>
        /// Tipo de Cambio POS
        /// </summary>
        private decimal m_TipoCambioPOS;

        /// <summary>
        /// Held as text so leading zeros in the card digits survive.
        /// </summary>
        private string m_NumTarjetaPOS;

        private string m_CodVoucher;

        private string m_Voucher;

        private string m_TipoDeposito;
        /// <summary>
        /// Moneda de pago del POS
        /// </summary>
        private string m_MonedaPago;

        private int m_TipoTarjetaPOS;

        private int m_IdMonedaPOS;

        private string m_NombreTarjeta;




        /// <summary>
        /// Leaves every member at its default: strings and both lists null, amounts 0, Fecha
        /// DateTime.MinValue, IdPersona Guid.Empty. Readers must allow for unset values.
        /// </summary>
        public PagosRpt()
        {
        }

        public string TipoDeposito
        {
            get { return m_TipoDeposito; }
            set { m_TipoDeposito = value; }
        }

        public string NombreTarjeta
        {
            get { return m_NombreTarjeta; }
            set { m_NombreTarjeta = value; }
        }

        public int IdMonedaPOS
        {
            get { return m_IdMonedaPOS; }
            set { m_IdMonedaPOS = value; }
        }



        public int TipoTarjetaPOS
        {
            get { return m_TipoTarjetaPOS; }
            set { m_TipoTarjetaPOS = value; }
        }

        public string MonedaPago
        {
            get { return m_MonedaPago; }
            set { m_MonedaPago = value; }
        }

        public string Voucher
        {
            get { return m_Voucher; }
            set { m_Voucher = value; }
        }

        /// <summary>
        /// Codigo de autorizacion que emite el POS
        /// </summary>
        public string CodVoucher
        {
            get { return m_CodVoucher; }
            set { m_CodVoucher = value; }
        }

        /// <summary>
        /// Los 4 ultimos digitos de la tarjeta
        /// </summary>
        public string NumTarjetaPOS
        {
            get { return m_NumTarjetaPOS; }
            set { m_NumTarjetaPOS = value; }
        }

        public decimal TipoCambioPOS
        {
            get { return m_TipoCambioPOS; }
            set { m_TipoCambioPOS = value; }
        }

        /// <summary>
        /// Obtener y Asignar el Monto de Importe Cobrado al Cliente, en soles o dolares dependiendo de la tasa aplicada.
        /// Este campo es auxiliar y facilita los calculos para cuando el monto pagado se calcula en soles y Se cobro en dolares.
        /// </summary>
        public decimal ImporteCobrado
        {
            get { return m_ImporteCobrado; }
            set { m_ImporteCobrado = value; }
        }

        /// <summary>
        /// Numero Tramite del Pago realizado
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        /// <summary>
        /// Identificador de la Tabla Tipo Pago
        /// </summary>
        public string IdTipoPago
        {
            get { return m_IdTipoPago; }
            set { m_IdTipoPago = value; }
        }
        /// <summary>
        /// Identificador de la tabla Moneda
        /// </summary>
        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }
        /// <summary>
        /// Fecha del Pago
        /// </summary>
        public DateTime Fecha
        {
            get { return m_Fecha; }
            set { m_Fecha = value; }
        }
        /// <summary>
        /// Numero de Recibo
        /// </summary>
        public string NroRecibo
        {
            get { return m_NroRecibo; }
            set { m_NroRecibo = value; }
        }
        /// <summary>
        /// Codigo de Seguridad del Pago
        /// </summary>
        public string CodVerificacion
        {
            get { return m_CodVerificacion; }
            set { m_CodVerificacion = value; }
        }
        /// <summary>
        /// Importe del Pago.
        /// </summary>
        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }
        /// <summary>
        /// Descripcion del Tipo de Moneda
        /// </summary>
        public string Moneda
        {
            get { return m_Moneda; }
            set { m_Moneda = value; }
        }
        /// <summary>
        /// Descripcion del Tipo de Pago
        /// </summary>
        public string DescPago
        {
            get { return m_DescPago; }
            set { m_DescPago = value; }
        }

        public string Exoneracion
        {
            get { return m_exo; }
            set { m_exo = value; }
        }
        /// <summary>
        /// Identificador del Titular Pagante.
        /// </summary>
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }


        public string Nombre
        {
            get{ return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string ApellidoPaterno
        {
            get{ return m_ApellidoPaterno; }
            set{ m_ApellidoPaterno = value;}
        }

        public string ApellidoMaterno
        {
            get{ return m_ApellidoMaterno; }
            set{ m_ApellidoMaterno = value;}
        }
        /// <summary>
        /// Calidad Migratoria de la Persona.
        /// </summary>
        public string CalidadMigratoria
        {
            get{ return m_Calidad; }
            set{ m_Calidad = value;}
        }
        /// <summary>
        /// Descripcion del Tramite
        /// </summary>
        public string DescTipoTramite
        {
            get{ return m_DescTipoTramite; }
            set{ m_DescTipoTramite = value;}
        }

        /// <summary>
        /// The setter stores the caller's list itself, so later changes through either reference
        /// are seen by both.
        /// </summary>
        public List<DetalleExpediente> ListaDetalleExpediente
        {
            get { return m_ListaDetalleExpediente; }
            set { m_ListaDetalleExpediente = value; }
        }

        public List<Persona> ListaDetallePersona
        {
            get { return m_ListaDetallePersona; }
            set { m_ListaDetallePersona = value; }
        }

        public string NombreDireccion
        {
            get { return m_NombreDireccion; }
            set { m_NombreDireccion = value; }
        }

        public string NombreArea
        {
            get { return m_NombreArea; }
            set { m_NombreArea = value; }
        }
    }
}
