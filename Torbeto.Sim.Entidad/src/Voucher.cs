/*
 * Carries one payment voucher: code and previous code, amount, currency with its rate and
 * commission, bank and payment provider, payer identity and country, status values, audit and
 * update data, and links to a PersonaPago, a single PagoTramite and a list of PagoTramite. Every
 * property stores and returns its field with no checks. The empty constructor leaves all fields at
 * their defaults, so callers set each value they need. PagoTramite and PagoTramite1 read and write
 * the same field, so a value set through either is seen through both.
 */
using System;
using System.Collections.Generic;
 
namespace Torbeto.Sim.Entidad {
  
    /// <summary>
    /// Clase/Entidad - Vouchers de pagos realizados
    /// </summary>
    [Serializable]
    public class Voucher
    {
        #region "Atributo"
        int m_IdVoucher;
        string m_CodVoucher;
        string m_CodigoVoucherAnt;
        /// <summary>
        /// Importe and Comision are separate decimals; nothing here adds the commission to the
        /// amount or converts it with TipoCambio.
        /// </summary>
        decimal m_Importe;
        /// <summary>
        /// A string despite the b prefix, exposed as BActivo; no bool conversion happens in this
        /// class.
        /// </summary>
        string m_bActivo;
        /// <summary>
        /// Non-nullable DateTime fields read DateTime.MinValue until set, so null checks cannot
        /// tell an unset payment, audit or update time from MinValue.
        /// </summary>
        DateTime m_FechaHoraPago;
        DateTime m_FechaHoraAud;
        int m_IdMoneda;
        string m_NombMoneda;
        /// <summary>
        /// A plain decimal held on the voucher and exposed as TipoCambio. It is not linked to the
        /// TipoCambio entity and stays 0 until set.
        /// </summary>
        decimal m_TipoCambio;
        string m_NumeroTarjeta;
        DateTime m_FechaHoraAct;
        string m_MotivoAct;
        int m_IdSesion;
        string m_Estado;
        string m_EstadoTramite;
        string m_Pagador;
        /// <summary>
        /// IdSesionAct, FechaHoraAct and MotivoAct are separate from IdSesion and FechaHoraAud;
        /// setting the update values leaves the originals unchanged.
        /// </summary>
        int m_IdSesionAct;
        /// <summary>
        /// IdBanco and IdCuentaProveedor are plain ints and are not tied here to NombreBanco,
        /// SiglasBanco or NombreProveedor, so the names must be set separately.
        /// </summary>
        int m_IdBanco;
        bool m_Valida;
        /// <summary>
        /// Both links are stored by reference and stay null until assigned.
        /// </summary>
        PersonaPago m_PersonaPago;
        PagoTramite m_PagoTramite;
        int m_IdCuentaProveedor;
        string m_NombreBanco;
        string m_SiglasBanco;
        int m_IdProvedorPago;
        string m_NombreProveedor;
        /// <summary>
        /// Never created by this class, so ListaPagoTramitePersona returns null until a list is
        /// assigned. The list object is shared with whoever set it, so adding to it through either
        /// reference changes the same list.
        /// </summary>
        List<PagoTramite> m_ListaPagoTramitePersona;
        
        string m_IdDependencia;
        string m_IdModuloOrigen;
        string m_TipoVoucher;
        decimal m_Comision;
        int m_IdTipoPagoAsociado;
        

        /// <summary>
        /// Payer identity fields held on the voucher itself, separate from any values inside
        /// PersonaPago; setting one does not update the other.
        /// </summary>
        string m_IdDocumento;
        string m_NumeroDocumento;
        string m_Nombres;
        string m_ApellidoPat;
        string m_ApellidoMat;
        string m_IdPais;
        string m_NombrePais;
        string m_Nacionalidad;
        #endregion
        #region "Get&Set"

        public int IdTipoPagoAsociado
        {
            get { return this.m_IdTipoPagoAsociado; }
            set { this.m_IdTipoPagoAsociado = value; }
        }

        public string EstadoTramite
        {
            get { return this.m_EstadoTramite; }
            set { this.m_EstadoTramite = value; }
        }
        

        public decimal Comision
        {
            get { return this.m_Comision; }
            set { this.m_Comision = value; }
        }
        

        public string TipoVoucher
        {
            get { return this.m_TipoVoucher;}
            set { this.m_TipoVoucher = value;}
        }

        public string IdModuloOrigen
        {
            get { return this.m_IdModuloOrigen; }
            set { this.m_IdModuloOrigen = value; }
        }

        public string IdDependencia
        {
            get { return this.m_IdDependencia; }
            set { this.m_IdDependencia = value; }
        }

        public string NombrePais
        {
            get { return this.m_NombrePais; }
            set { this.m_NombrePais = value; }
        }
        


        public string Nacionalidad
        {
            get { return this.m_Nacionalidad; }
            set { this.m_Nacionalidad = value; }
        }

        public string IdDocumento
        {
            get { return this.m_IdDocumento; }
            set { this.m_IdDocumento = value; }
        }

        public string NumeroDocumento
        {
            get { return this.m_NumeroDocumento; }
            set { this.m_NumeroDocumento = value; }
        }

        public string Nombres
        {
            get { return this.m_Nombres; }
            set { this.m_Nombres = value; }
        }

        public string ApellidoPat
        {
            get { return this.m_ApellidoPat; }
            set { this.m_ApellidoPat = value; }
        }

        public string ApellidoMat
        {
            get { return this.m_ApellidoMat; }
            set { this.m_ApellidoMat = value; }
        }

        public string IdPais
        {
            get { return this.m_IdPais; }
            set { this.m_IdPais = value; }
        }

        public string NombMoneda
        {
            get { return m_NombMoneda; }
            set { m_NombMoneda = value; }
        }

        /// <summary>
        /// A bool that reads false until set.
        /// </summary>
        public bool Valida
        {
            get { return m_Valida; }
            set { m_Valida = value; }
        }

        public string Pagador
        {
            get { return m_Pagador; }
            set { m_Pagador = value; }
        }
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        public string NombreBanco
        {
            get { return m_NombreBanco; }
            set { m_NombreBanco = value; }
        }

        public string NombreProveedor
        {
            get { return m_NombreProveedor; }
            set { m_NombreProveedor = value; }
        }

        public int IdProvedorPago
        {
            get { return m_IdProvedorPago; }
            set { m_IdProvedorPago = value; }
        }

        public string SiglasBanco
        {
            get { return m_SiglasBanco; }
            set { m_SiglasBanco = value; }
        }
        public DateTime FechaHoraAct
        {
            get { return m_FechaHoraAct; }
            set { m_FechaHoraAct = value; }
        }

        public List<PagoTramite> ListaPagoTramitePersona
        {
            get { return m_ListaPagoTramitePersona; }
            set { m_ListaPagoTramitePersona = value; }
        }

        public int IdCuentaProveedor
        {
            get { return m_IdCuentaProveedor; }
            set { m_IdCuentaProveedor = value; }
        }

        public int IdVoucher
        {
            get { return m_IdVoucher; }
            set { m_IdVoucher = value; }
        }

        public PagoTramite PagoTramite
        {
            get { return m_PagoTramite; }
            set { m_PagoTramite = value; }
        }

        public int IdBanco
        {
            get { return m_IdBanco; }
            set { m_IdBanco = value; }
        }

        public int IdSesionAct
        {
            get { return m_IdSesionAct; }
            set { m_IdSesionAct = value; }
        }

        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }

        public string MotivoAct
        {
            get { return m_MotivoAct; }
            set { m_MotivoAct = value; }
        }

        public string NumeroTarjeta
        {
            get { return m_NumeroTarjeta; }
            set { m_NumeroTarjeta = value; }
        }

        public decimal TipoCambio
        {
            get { return m_TipoCambio; }
            set { m_TipoCambio = value; }
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }

        public DateTime FechaHoraPago
        {
            get { return m_FechaHoraPago; }
            set { m_FechaHoraPago = value; }
        }

        public string BActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }

      
       
        public string CodigoVoucherAnt
        {
            get { return m_CodigoVoucherAnt; }
            set { m_CodigoVoucherAnt = value; }
        }

        public string CodVoucher
        {
            get { return m_CodVoucher; }
            set { m_CodVoucher = value; }
        }

        #endregion

        /// <summary>
        /// Second accessor over m_PagoTramite; for example, assigning p through PagoTramite1 makes
        /// PagoTramite return p as well.
        /// </summary>
        public PagoTramite PagoTramite1
        {
            get { return m_PagoTramite; }
            set { m_PagoTramite = value; }
        }


        public PersonaPago PersonaPago
        {
            get
            {
                return this.m_PersonaPago;
            }
            set
            {
                this.m_PersonaPago = value;
            }
        }
        /// <summary>
        /// Leaves every field at its default: references and strings null, numbers 0, Valida false,
        /// dates DateTime.MinValue.
        /// </summary>
        public Voucher()
        {
            
        }
    }
}
