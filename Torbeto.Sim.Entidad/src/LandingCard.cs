/*
 * A serializable record that gathers name strings, contact, nationality and document fields,
 * several dates, a day count, a session number and a byte-array image. The constructor does
 * nothing, so value-type fields take their initializer values (0, Guid.Empty, DateTime.MinValue)
 * and every string and the byte array start as null. No code here links the dates to
 * nCantidadDiasPermiso, so any relation between them must be kept by callers.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] makes formatters write every private field, including the full contents of
    /// the byte array.
    /// </summary>
    [Serializable]
    public class LandingCard
    {
        public LandingCard(){
		}
		
		//nIdLandingCard
		private int nIdLandingCard_ = 0;
		public int nIdLandingCard
		{
			get{ return nIdLandingCard_; }
			set{ nIdLandingCard_ = value; }
		}
		
		//sNumLanding
		private string sNumLanding_;
		public string sNumLanding
		{
			get{ return sNumLanding_; }
			set{ sNumLanding_ = value; }
		}
		
		//sIdDependencia
		private string sIdDependencia_;
		public string sIdDependencia
		{
			get{ return sIdDependencia_; }
			set{ sIdDependencia_ = value; }
		}
		
		//uIdTripulante
		private Guid uIdTripulante_ = new Guid();
		public Guid uIdTripulante
		{
			get{ return uIdTripulante_; }
			set{ uIdTripulante_ = value; }
		}
		
		//sNombre
		private string sNombre_;
		public string sNombre
		{
			get{ return sNombre_; }
			set{ sNombre_ = value; }
		}
		
		//sPaterno
		private string sPaterno_;
		public string sPaterno
		{
			get{ return sPaterno_; }
			set{ sPaterno_ = value; }
		}
		
		//sMaterno
		private string sMaterno_;
		public string sMaterno
		{
			get{ return sMaterno_; }
			set{ sMaterno_ = value; }
		}
		
		//sCorreo
		private string sCorreo_;
		public string sCorreo
		{
			get{ return sCorreo_; }
			set{ sCorreo_ = value; }
		}
		
		//sEstado
		private string sEstado_;
		public string sEstado
		{
			get{ return sEstado_; }
			set{ sEstado_ = value; }
		}
		
		//dFechaNacimiento
		private DateTime dFechaNacimiento_ = new DateTime();
		public DateTime dFechaNacimiento
		{
			get{ return dFechaNacimiento_; }
			set{ dFechaNacimiento_ = value; }
		}
		
		//sNumeroTramite
		private string sNumeroTramite_;
		public string sNumeroTramite
		{
			get{ return sNumeroTramite_; }
			set{ sNumeroTramite_ = value; }
		}
		
		//sBandera
		private string sBandera_;
		public string sBandera
		{
			get{ return sBandera_; }
			set{ sBandera_ = value; }
		}
		
		//sNumeroLibretaEmbarque
		private string sNumeroLibretaEmbarque_;
		public string sNumeroLibretaEmbarque
		{
			get{ return sNumeroLibretaEmbarque_; }
			set{ sNumeroLibretaEmbarque_ = value; }
		}
		
		//sIdPaisNacionalidad
		private string sIdPaisNacionalidad_;
		public string sIdPaisNacionalidad
		{
			get{ return sIdPaisNacionalidad_; }
			set{ sIdPaisNacionalidad_ = value; }
		}
		
		//sNacionalidad
		private string sNacionalidad_;
		public string sNacionalidad
		{
			get{ return sNacionalidad_; }
			set{ sNacionalidad_ = value; }
		}
		
		//sIdDocumento
		private string sIdDocumento_;
		public string sIdDocumento
		{
			get{ return sIdDocumento_; }
			set{ sIdDocumento_ = value; }
		}
		
		//sNumeroDocumento
		private string sNumeroDocumento_;
		public string sNumeroDocumento
		{
			get{ return sNumeroDocumento_; }
			set{ sNumeroDocumento_ = value; }
		}
		
		//sNombreAgencia
		private string sNombreAgencia_;
		public string sNombreAgencia
		{
			get{ return sNombreAgencia_; }
			set{ sNombreAgencia_ = value; }
		}
		
		//sNombreNave
		private string sNombreNave_;
		public string sNombreNave
		{
			get{ return sNombreNave_; }
			set{ sNombreNave_ = value; }
		}
		
		//sPuertoArribo
		private string sPuertoArribo_;
		public string sPuertoArribo
		{
			get{ return sPuertoArribo_; }
			set{ sPuertoArribo_ = value; }
		}
		
		//dFechaEmision
		private DateTime dFechaEmision_ = new DateTime();
		public DateTime dFechaEmision
		{
			get{ return dFechaEmision_; }
			set{ dFechaEmision_ = value; }
		}
		
		//dFechaPermanencia
		private DateTime dFechaPermanencia_ = new DateTime();
		public DateTime dFechaPermanencia
		{
			get{ return dFechaPermanencia_; }
			set{ dFechaPermanencia_ = value; }
		}
		
		//nCantidadDiasPermiso
		private int nCantidadDiasPermiso_ = 0;
		public int nCantidadDiasPermiso
		{
			get{ return nCantidadDiasPermiso_; }
			set{ nCantidadDiasPermiso_ = value; }
		}
		
		//nIdSesion
		private int nIdSesion_ = 0;
		public int nIdSesion
		{
			get{ return nIdSesion_; }
			set{ nIdSesion_ = value; }
		}
		
		//xFoto
		private byte[] xFoto_;
		/// <summary>
		/// The getter and setter share the array reference rather than copying it, so changes
		/// through either reference affect both. The value is null when no image has been set.
		/// </summary>
		public byte[] xFoto
		{
			get{ return xFoto_; }
			set{ xFoto_ = value; }
		}
	}
}
