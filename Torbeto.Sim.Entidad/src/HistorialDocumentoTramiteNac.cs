/*
 * A serializable record whose constructor gives each property a starting value: empty strings,
 * zeros, false flags, and the current local time for both DateTime properties. The properties are
 * unchecked get/set wrappers over private fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class HistorialDocumentoTramiteNac
    {
		/// <summary>
		/// DateTime.Now is read twice, once for each date, so the two dates can differ by the clock
		/// tick between the calls. Both are local time, not UTC.
		/// </summary>
		public HistorialDocumentoTramiteNac()
		{
			//sTipo
			sTipo = "";
			
			//nIdHistorial
			nIdHistorial = 0;
			
			//sNumeroTramite
			sNumeroTramite = "";
			
			//sNumeroDocumento
			sNumeroDocumento = "";
			
			//dFechaDerivacion
			dFechaDerivacion = System.DateTime.Now;
			
			//bUltimo
			bUltimo = false;
			
			//nIdSesion
			nIdSesion = 0;
			
			//dFechaRegistro
			dFechaRegistro = System.DateTime.Now;
			
			//bActivo
			bActivo = false;
			
			//nCodigo
			nCodigo = 0;
		}
		
		//sTipo
		private string sTipo_;
		public string sTipo
		{
			get{ return sTipo_; }
			set{ sTipo_ = value; }
		}
		
		//nIdHistorial
		private int nIdHistorial_;
		public int nIdHistorial
		{
			get{ return nIdHistorial_; }
			set{ nIdHistorial_ = value; }
		}
		
		//sNumeroTramite
		private string sNumeroTramite_;
		public string sNumeroTramite
		{
			get{ return sNumeroTramite_; }
			set{ sNumeroTramite_ = value; }
		}
		
		//sNumeroDocumento
		private string sNumeroDocumento_;
		public string sNumeroDocumento
		{
			get{ return sNumeroDocumento_; }
			set{ sNumeroDocumento_ = value; }
		}
		
		//dFechaDerivacion
		private DateTime dFechaDerivacion_;
		/// <summary>
		/// This holds the construction time unless it is overwritten, so a record that never had
		/// this date set explicitly still carries a real-looking date.
		/// </summary>
		public DateTime dFechaDerivacion
		{
			get{ return dFechaDerivacion_; }
			set{ dFechaDerivacion_ = value; }
		}
		
		//bUltimo
		private bool bUltimo_;
		/// <summary>
		/// The constructor sets this to false. Nothing in this class changes it when other
		/// instances change.
		/// </summary>
		public bool bUltimo
		{
			get{ return bUltimo_; }
			set{ bUltimo_ = value; }
		}
		
		//nIdSesion
		private int nIdSesion_;
		public int nIdSesion
		{
			get{ return nIdSesion_; }
			set{ nIdSesion_ = value; }
		}
		
		//dFechaRegistro
		private DateTime dFechaRegistro_;
		public DateTime dFechaRegistro
		{
			get{ return dFechaRegistro_; }
			set{ dFechaRegistro_ = value; }
		}
		
		//bActivo
		private bool bActivo_;
		public bool bActivo
		{
			get{ return bActivo_; }
			set{ bActivo_ = value; }
		}
		
		//nCodigo
		private int nCodigo_;
		public int nCodigo
		{
			get{ return nCodigo_; }
			set{ nCodigo_ = value; }
		}
    }
}
