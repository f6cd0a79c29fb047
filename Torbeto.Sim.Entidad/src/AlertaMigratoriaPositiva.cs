/*
 * A serializable record whose constructor gives every property a known starting value. Strings
 * start as the empty string, ints as 0, the bool as false and the nullable Guid as null. After
 * that, each property is an unchecked get/set over a private field, so any value, including a null
 * string, can be assigned later. Because of these defaults, an untouched string reads as "" rather
 * than null, and callers can compare or concatenate it without a null check.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AlertaMigratoriaPositiva
    {
		/// <summary>
		/// The defaults go through the public setters, not through field initializers. Every
		/// property is assigned exactly once here.
		/// </summary>
		public AlertaMigratoriaPositiva()
		{
			//sTipo
			sTipo = "";
			
			//nIdAlertaMigratoriaPos
			nIdAlertaMigratoriaPos = 0;
			
			//sIdDocumento
			sIdDocumento = "";
			
			//sNumeroDoc
			sNumeroDoc = "";
			
			//uIdPersona
			uIdPersona = null;
			
			//sIdPaisNacionalidad
			sIdPaisNacionalidad = "";
			
			//sIdDependencia
			sIdDependencia = "";
			
			//nTipoAlerta
			nTipoAlerta = 0;
			
			//sTipoMov
			sTipoMov = "";
			
			//sIdSistemaConsulta
			sIdSistemaConsulta = "";
			
			//nIdOperador
			nIdOperador = 0;
			
			//sIdMovMigratorio
			sIdMovMigratorio = "";
			
			//nIdSesion
			nIdSesion = 0;
			
			//bActivo
			bActivo = false;
			
			//nCodigo
			nCodigo = 0;
			
			//sNumeroOficio
			sNumeroOficio = "";
			
			//nEstadoAlerta
			nEstadoAlerta = 0;
		}
		
		//sTipo
		private string sTipo_;
		public string sTipo
		{
			get{ return sTipo_; }
			set{ sTipo_ = value; }
		}
		
		//nIdAlertaMigratoriaPos
		private int nIdAlertaMigratoriaPos_;
		/// <summary>
		/// The constructor sets this to 0, the same as the int default, so an unset id cannot be
		/// told apart from a stored 0.
		/// </summary>
		public int nIdAlertaMigratoriaPos
		{
			get{ return nIdAlertaMigratoriaPos_; }
			set{ nIdAlertaMigratoriaPos_ = value; }
		}
		
		//sIdDocumento
		private string sIdDocumento_;
		public string sIdDocumento
		{
			get{ return sIdDocumento_; }
			set{ sIdDocumento_ = value; }
		}
		
		//sNumeroDoc
		private string sNumeroDoc_;
		public string sNumeroDoc
		{
			get{ return sNumeroDoc_; }
			set{ sNumeroDoc_ = value; }
		}
		
		//uIdPersona
		private Guid? uIdPersona_;
		/// <summary>
		/// Because the type is nullable, readers must check HasValue before reading Value. Reading
		/// Value throws InvalidOperationException when it is null.
		/// </summary>
		public Guid? uIdPersona
		{
			get{ return uIdPersona_; }
			set{ uIdPersona_ = value; }
		}
		
		//sIdPaisNacionalidad
		private string sIdPaisNacionalidad_;
		public string sIdPaisNacionalidad
		{
			get{ return sIdPaisNacionalidad_; }
			set{ sIdPaisNacionalidad_ = value; }
		}
		
		//sIdDependencia
		private string sIdDependencia_;
		public string sIdDependencia
		{
			get{ return sIdDependencia_; }
			set{ sIdDependencia_ = value; }
		}
		
		//nTipoAlerta
		private int nTipoAlerta_;
		public int nTipoAlerta
		{
			get{ return nTipoAlerta_; }
			set{ nTipoAlerta_ = value; }
		}
		
		//sTipoMov
		private string sTipoMov_;
		public string sTipoMov
		{
			get{ return sTipoMov_; }
			set{ sTipoMov_ = value; }
		}
		
		//sIdSistemaConsulta
		private string sIdSistemaConsulta_;
		public string sIdSistemaConsulta
		{
			get{ return sIdSistemaConsulta_; }
			set{ sIdSistemaConsulta_ = value; }
		}
		
		//nIdOperador
		private int nIdOperador_;
		public int nIdOperador
		{
			get{ return nIdOperador_; }
			set{ nIdOperador_ = value; }
		}
		
		//sIdMovMigratorio
		private string sIdMovMigratorio_;
		public string sIdMovMigratorio
		{
			get{ return sIdMovMigratorio_; }
			set{ sIdMovMigratorio_ = value; }
		}
		
		//nIdSesion
		private int nIdSesion_;
		public int nIdSesion
		{
			get{ return nIdSesion_; }
			set{ nIdSesion_ = value; }
		}
		
		//bActivo
		private bool bActivo_;
		/// <summary>
		/// The constructor leaves this false, so a new instance starts inactive until a caller sets
		/// it.
		/// </summary>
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
		
		//sNumeroOficio
		private string sNumeroOficio_;
		public string sNumeroOficio
		{
			get{ return sNumeroOficio_; }
			set{ sNumeroOficio_ = value; }
		}
		
		//nEstadoAlerta
		private int nEstadoAlerta_;
		public int nEstadoAlerta
		{
			get{ return nEstadoAlerta_; }
			set{ nEstadoAlerta_ = value; }
		}
    }   
}
