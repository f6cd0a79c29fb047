/*
 * A serializable holder for a byte array together with its identifying strings, a registration
 * timestamp, an active flag and a session number. The empty constructor leaves every starting
 * value to the field initializers.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ArchivoTramite
    {
		public ArchivoTramite()
		{ }
		
		//nIdArchivoTramite
		private int nIdArchivoTramite_ = 0;
		public int nIdArchivoTramite
		{
			get{ return nIdArchivoTramite_; }
			set{ nIdArchivoTramite_ = value; }
		}
		
		//sNumeroTramite
		private string sNumeroTramite_;
		public string sNumeroTramite
		{
			get{ return sNumeroTramite_; }
			set{ sNumeroTramite_ = value; }
		}
		
		//sIdDependencia
		private string sIdDependencia_;
		public string sIdDependencia
		{
			get{ return sIdDependencia_; }
			set{ sIdDependencia_ = value; }
		}
		
		//xArchivo
		private byte[] xArchivo_;
		/// <summary>
		/// The getter returns the stored array reference, not a copy, so changes made through
		/// either reference show in both. The value is null until assigned.
		/// </summary>
		public byte[] xArchivo
		{
			get{ return xArchivo_; }
			set{ xArchivo_ = value; }
		}
		
		//dFechaHoraRegistro
		private DateTime dFechaHoraRegistro_ = new DateTime();
		public DateTime dFechaHoraRegistro
		{
			get{ return dFechaHoraRegistro_; }
			set{ dFechaHoraRegistro_ = value; }
		}
		
		//bActivo
		private bool bActivo_ = false;
		public bool bActivo
		{
			get{ return bActivo_; }
			set{ bActivo_ = value; }
		}
		
		//nIdSesion
		private int nIdSesion_ = 0;
		public int nIdSesion
		{
			get{ return nIdSesion_; }
			set{ nIdSesion_ = value; }
		}
    }
}
