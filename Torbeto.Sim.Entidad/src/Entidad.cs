/*
 * Defines four serializable data classes: TituloNacionalidad, SITAPasajeros, Pasaporte and
 * ParteDiario. Each keeps its data in private fields behind plain get/set properties that store
 * and return values without checks, so any value, including null, passes straight through. Objects
 * are filled in one of two ways: a parameterless constructor followed by property assignments, or,
 * for TituloNacionalidad and Pasaporte, a long positional constructor that sets most but not all
 * fields. No state is shared between instances, and the only computed members are two read-only
 * label properties on Pasaporte. Links to other types are held as fields: Pasaporte to TramitePas,
 * Peruano, Persona and Imagen, and ParteDiario to DetalleParte.
 */
using System ;
using System.Data;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Holds one TituloNacionalidad record: its numbers, person ids, flags and dates, plus name,
	/// birth and document fields grouped by suffix (PerNac, Padre, Madre, FamApod, Cony) and by the
	/// SubDirPar, DirGen and DirNat groups. The Serializable attribute makes the runtime serializer
	/// copy every private field, so renaming or retyping a field changes the serialized shape.
	/// </summary>
	[Serializable()]
	public class TituloNacionalidad
	{
		#region Miembros

		/// <summary>
		/// Neither constructor sets this field, so it stays 0 until assigned through IdTituloNac.
		/// </summary>
		private int		m_IdTituloNac;
		private String	m_NumeroTitulo ;
		private String	m_NumeroTramite ;
		/// <summary>
		/// This Guid is non-nullable, so an instance built without it holds Guid.Empty, while
		/// m_IdPersonaNac below can be null to mean no value.
		/// </summary>
		private Guid	m_IdPersona;
		private String	m_IdPaisNacimiento ;
		private Guid?	m_IdPersonaNac;
		/// <summary>
		/// Nullable dates such as this one stay null when not supplied, and reading .Value on a
		/// null one throws InvalidOperationException.
		/// </summary>
		private DateTime?	m_FechaEmision;
		/// <summary>
		/// The four Boolean flags are non-nullable and read as false when the parameterless
		/// constructor is used.
		/// </summary>
		private Boolean	m_Anulado;
		private Boolean	m_Impreso;
		private Boolean	m_Entregado;
		private Boolean	m_Duplicado;
		private DateTime?	m_FechaAnulacion;
		private String	m_NombrePerNac;
		private String	m_PaternoPerNac;
		private String	m_MaternoPerNac;
		private String	m_CiudadNacPerNac;
		private DateTime?	m_FechaNacPerNac;
		private String	m_SexoPerNac;
		private String	m_NombrePadre;
		private String	m_PaternoPadre;
		private String	m_MaternoPadre;
		private String	m_IdPaisNacPadre;
		private DateTime?	m_FechaNacPadre;
		private String	m_NombreMadre;
		private String	m_PaternoMadre;
		private String	m_MaternoMadre;
		private String	m_IdPaisNacMadre;
		private DateTime?	m_FechaNacMadre;
		private String	m_NombreFamApod;
		private String	m_ApePatFamApod;
		private String	m_ApeMatFamApod;
		private String	m_NombreConyuge;
		private String	m_PaternoConyuge;
		private String	m_MaternoConyuge;
		private DateTime?	m_FechaNacCony;
		private String	m_SexoCony;
		private String	m_NumDNICony;
		private String	m_CiudadNacCony;
		private String	m_IdPaisNacCony;
		private String	m_NumDocfamApo;
		private String	m_NomApeSubDirPar;
		private String	m_NomApeDirGen;
		private String	m_NomApeDirNat;
		/// <summary>
		/// This field is not a constructor parameter; like m_CodAutoNac, it is set only through its
		/// property.
		/// </summary>
		private DateTime?	m_FechaImpresion;
		private String	m_LoginSubDirPar;
		private String	m_LoginDirGen;
		private String	m_LoginDirNat;
		private String	m_Observacion;
		private String  m_CodAutoNac;

		#endregion

		#region Constructores
		/// <summary>
		/// Leaves every field at its default: null strings and nullable dates, false flags,
		/// Guid.Empty and 0. Callers then fill the object through the properties.
		/// </summary>
		public TituloNacionalidad()
		{ }

		/// <summary>
		/// Copies each argument into the field of the same name. The parameter order differs from
		/// the field order, since the NumDocfamApo, NomApe and Login parameters come before the
		/// spouse ones, so positional callers must follow this list, not the declarations.
		/// IdTituloNac, FechaImpresion and CodAutoNac have no parameter and keep their defaults.
		/// </summary>
		public TituloNacionalidad(String m_NumeroTitulo,
		String m_NumeroTramite,
		Guid m_IdPersona,
		String m_IdPaisNacimiento,
		Guid? m_IdPersonaNac,
		DateTime? m_FechaEmision,
		Boolean m_Anulado,
		Boolean m_Impreso,
		Boolean m_Entregado,
		Boolean m_Duplicado,
		DateTime? m_FechaAnulacion,
		String m_NombrePerNac,
		String m_PaternoPerNac,
		String m_MaternoPerNac,
		String m_CiudadNacPerNac,
		DateTime? m_FechaNacPerNac,
		String m_SexoPerNac,
		String m_NombrePadre,
		String m_PaternoPadre,
		String m_MaternoPadre,
		String m_IdPaisNacPadre,
		DateTime? m_FechaNacPadre,
		String m_NombreMadre,
		String m_PaternoMadre,
		String m_MaternoMadre,
		String m_IdPaisNacMadre,
		DateTime? m_FechaNacMadre,
		String m_NombreFamApod,
		String m_ApePatFamApod,
		String m_ApeMatFamApod,
		String m_NumDocfamApo,
		String m_NomApeSubDirPar,
		String m_NomApeDirGen,
		String m_NomApeDirNat,
		String m_LoginSubDirPar,
		String m_LoginDirGen,
		String m_LoginDirNat,
		String m_NombreConyuge,
		String m_PaternoConyuge,
		String m_MaternoConyuge,
		DateTime? m_FechaNacCony,
		String m_SexoCony,
		String m_NumDNICony,
		String m_CiudadNacCony,
		String m_IdPaisNacCony,
		String m_Observacion)
		{
			// The this. prefix is required because every parameter has the same name as its field;
			// without it, each line would assign the parameter to itself and leave the field
			// unset.
			this.m_NumeroTitulo = m_NumeroTitulo;
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdPersona = m_IdPersona;
			this.m_IdPaisNacimiento = m_IdPaisNacimiento;
			this.m_IdPersonaNac = m_IdPersonaNac;
			this.m_FechaEmision = m_FechaEmision;
			this.m_Anulado = m_Anulado;
			this.m_Impreso = m_Impreso;
			this.m_Entregado = m_Entregado;
			this.m_Duplicado = m_Duplicado;
			this.m_FechaAnulacion = m_FechaAnulacion;
			this.m_NombrePerNac = m_NombrePerNac;
			this.m_PaternoPerNac = m_PaternoPerNac;
			this.m_MaternoPerNac = m_MaternoPerNac;
			this.m_CiudadNacPerNac = m_CiudadNacPerNac;
			this.m_FechaNacPerNac = m_FechaNacPerNac;
			this.m_SexoPerNac = m_SexoPerNac;
			this.m_NombrePadre = m_NombrePadre;
			this.m_PaternoPadre = m_PaternoPadre;
			this.m_MaternoPadre = m_MaternoPadre;
			this.m_IdPaisNacPadre = m_IdPaisNacPadre;
			this.m_FechaNacPadre = m_FechaNacPadre;
			this.m_NombreMadre = m_NombreMadre;
			this.m_PaternoMadre = m_PaternoMadre;
			this.m_MaternoMadre = m_MaternoMadre;
			this.m_IdPaisNacMadre = m_IdPaisNacMadre;
			this.m_FechaNacMadre = m_FechaNacMadre;
			this.m_NombreFamApod = m_NombreFamApod;
			this.m_ApePatFamApod = m_ApePatFamApod;
			this.m_ApeMatFamApod = m_ApeMatFamApod;
			this.m_NumDocfamApo = m_NumDocfamApo;
			this.m_NomApeSubDirPar = m_NomApeSubDirPar;
			this.m_NomApeDirGen = m_NomApeDirGen;
			this.m_NomApeDirNat = m_NomApeDirNat;
			this.m_LoginSubDirPar = m_LoginSubDirPar;
			this.m_LoginDirGen = m_LoginDirGen;
			this.m_LoginDirNat = m_LoginDirNat;
			this.m_NombreConyuge = m_NombreConyuge;
			this.m_PaternoConyuge = m_PaternoConyuge;
			this.m_MaternoConyuge = m_MaternoConyuge;
			this.m_FechaNacCony = m_FechaNacCony;
			this.m_SexoCony = m_SexoCony;
			this.m_NumDNICony = m_NumDNICony;
			this.m_CiudadNacCony = m_CiudadNacCony;
			this.m_IdPaisNacCony = m_IdPaisNacCony;
			this.m_Observacion = m_Observacion;
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// This is the only way to set the id, since no constructor assigns it.
		/// </summary>
		public int IdTituloNac
		{
			get { return m_IdTituloNac; }
			set { m_IdTituloNac = value; }
		}
		public string NumeroTramite
		{
			get { return m_NumeroTramite; }
			set { m_NumeroTramite = value; }
		}
		public string NumeroTitulo
		{
			get { return m_NumeroTitulo; }
			set { m_NumeroTitulo = value; }
		}
		public Guid IdPersona
		{
			get { return m_IdPersona; }
			set { m_IdPersona = value; }
		}
		public string IdPaisNacimiento
		{
			get { return m_IdPaisNacimiento; }
			set { m_IdPaisNacimiento = value; }
		}
		/// <summary>
		/// Returns null when no value was supplied, unlike IdPersona, which always holds a Guid.
		/// </summary>
		public Guid? IdPersonaNac
		{
			get { return m_IdPersonaNac; }
			set { m_IdPersonaNac = value; }
		}
		public Boolean Anulado
		{
			get { return m_Anulado; }
			set { m_Anulado = value; }
		}
		public Boolean Impreso
		{
			get { return m_Impreso; }
			set { m_Impreso = value; }
		}
		public Boolean Entregado
		{
			get { return m_Entregado; }
			set { m_Entregado = value; }
		}
		public Boolean Duplicado
		{
			get { return m_Duplicado; }
			set { m_Duplicado = value; }
		}
		public DateTime? FechaEmision
		{
			get { return m_FechaEmision; }
			set { m_FechaEmision = value; }
		}
		public DateTime? FechaAnulacion
		{
			get { return m_FechaAnulacion; }
			set { m_FechaAnulacion = value; }
		}
		public string NombrePerNac
		{
			get { return m_NombrePerNac; }
			set { m_NombrePerNac = value; }
		}
		public string PaternoPerNac
		{
			get { return m_PaternoPerNac; }
			set { m_PaternoPerNac = value; }
		}
		public string MaternoPerNac
		{
			get { return m_MaternoPerNac; }
			set { m_MaternoPerNac = value; }
		}
		public string CiudadNacPerNac
		{
			get { return m_CiudadNacPerNac; }
			set { m_CiudadNacPerNac = value; }
		}
		public DateTime? FechaNacPerNac
		{
			get { return m_FechaNacPerNac; }
			set { m_FechaNacPerNac = value; }
		}
		public string SexoPerNac
		{
			get { return m_SexoPerNac; }
			set { m_SexoPerNac = value; }
		}
		public string NombrePadre
		{
			get { return m_NombrePadre; }
			set { m_NombrePadre = value; }
		}
		public string PaternoPadre
		{
			get { return m_PaternoPadre; }
			set { m_PaternoPadre = value; }
		}
		public string MaternoPadre
		{
			get { return m_MaternoPadre; }
			set { m_MaternoPadre = value; }
		}
		public string IdPaisNacPadre
		{
			get { return m_IdPaisNacPadre; }
			set { m_IdPaisNacPadre = value; }
		}
		public DateTime? FechaNacPadre
		{
			get { return m_FechaNacPadre; }
			set { m_FechaNacPadre = value; }
		}
		public string NombreMadre
		{
			get { return m_NombreMadre; }
			set { m_NombreMadre = value; }
		}
		public string PaternoMadre
		{
			get { return m_PaternoMadre; }
			set { m_PaternoMadre = value; }
		}
		public string MaternoMadre
		{
			get { return m_MaternoMadre; }
			set { m_MaternoMadre = value; }
		}
		public string IdPaisNacMadre
		{
			get { return m_IdPaisNacMadre; }
			set { m_IdPaisNacMadre = value; }
		}
		public DateTime? FechaNacMadre
		{
			get { return m_FechaNacMadre; }
			set { m_FechaNacMadre = value; }
		}
		public string NombreFamApod
		{
			get { return m_NombreFamApod; }
			set { m_NombreFamApod = value; }
		}
		public string ApePatFamApod
		{
			get { return m_ApePatFamApod; }
			set { m_ApePatFamApod = value; }
		}
		public string ApeMatFamApod
		{
			get { return m_ApeMatFamApod; }
			set { m_ApeMatFamApod = value; }
		}
		public string NomApeSubDirPar
		{
			get { return m_NomApeSubDirPar; }
			set { m_NomApeSubDirPar = value; }
		}
		public string NomApeDirGen
		{
			get { return m_NomApeDirGen; }
			set { m_NomApeDirGen = value; }
		}
		public string NomApeDirNat
		{
			get { return m_NomApeDirNat; }
			set { m_NomApeDirNat = value; }
		}
		public string NumDocfamApo
		{
			get { return m_NumDocfamApo; }
			set { m_NumDocfamApo = value; }
		}
		public string LoginSubDirPar
		{
			get { return m_LoginSubDirPar; }
			set { m_LoginSubDirPar = value; }
		}
		public string LoginDirGen
		{
			get { return m_LoginDirGen; }
			set { m_LoginDirGen = value; }
		}
		public string LoginDirNat
		{
			get { return m_LoginDirNat; }
			set { m_LoginDirNat = value; }
		}
		public string NombreConyuge
		{
			get { return m_NombreConyuge; }
			set { m_NombreConyuge = value; }
		}
		public string PaternoConyuge
		{
			get { return m_PaternoConyuge; }
			set { m_PaternoConyuge = value; }
		}
		public string MaternoConyuge
		{
			get { return m_MaternoConyuge; }
			set { m_MaternoConyuge = value; }
		}
		public DateTime? FechaNacCony
		{
			get { return m_FechaNacCony; }
			set { m_FechaNacCony = value; }
		}
		public string SexoCony
		{
			get { return m_SexoCony; }
			set { m_SexoCony = value; }
		}
		public string NumDNICony
		{
			get { return m_NumDNICony; }
			set { m_NumDNICony = value; }
		}
		public string CiudadNacCony
		{
			get { return m_CiudadNacCony; }
			set { m_CiudadNacCony = value; }
		}
		public string IdPaisNacCony
		{
			get { return m_IdPaisNacCony; }
			set { m_IdPaisNacCony = value; }
		}
		/// <summary>
		/// Settable only here, because the full constructor has no FechaImpresion parameter.
		/// </summary>
		public DateTime? FechaImpresion
		{
			get { return m_FechaImpresion; }
			set { m_FechaImpresion = value; }
		}
		public string Observacion
		{
			get { return m_Observacion; }
			set { m_Observacion = value; }
		}
		/// <summary>
		/// Like FechaImpresion, this value is filled only through its setter.
		/// </summary>
		public string CodAutoNac
		{
			get { return m_CodAutoNac; }
			set { m_CodAutoNac = value; }
		}
		#endregion
	}

	/// <summary>
	/// Holds one SITAPasajeros row with the Identificador and In_Vuelo_Id integers plus name,
	/// document, country and flag fields. It has only a parameterless constructor, so every value
	/// arrives through the properties.
	/// </summary>
	[Serializable()]
	public class SITAPasajeros
	{
		#region Miembros

		private int				m_identificador;
		private int				m_In_Vuelo_Id;
		private DateTime?		m_dFechaNacimiento;
		private string			m_documento;
		private string			m_Paterno;
		private string			m_Materno;
		private string			m_Nombre;
		private string			m_sexo;
		private string			m_Observaciones;
		/// <summary>
		/// This Guid is nullable, so a row with no UiPersonas value holds null rather than
		/// Guid.Empty.
		/// </summary>
		private Guid?			m_uiPersonas;
		private string          m_CodAnterior;
		/// <summary>
		/// Non-nullable, so an unassigned FechaHoraAud or FechaEnvio reads as DateTime.MinValue
		/// rather than null.
		/// </summary>
		private DateTime		m_FechaHoraAud;
		private string			m_idPaisNacionalidad;
		private string			m_idPaisNacimiento;
		/// <summary>
		/// These six flags are bool?, giving three states: true, false and null for not set.
		/// Comparing Rq == true treats null as false, while reading Rq.Value throws
		/// InvalidOperationException on null.
		/// </summary>
		private bool?			m_rq;
		private bool?			m_PasAnulado;
		private bool?			m_Expulsado;
		private bool?			m_Asociado;
		private bool?			m_Procesado;
		private bool?			m_DNInoValido;
		private DateTime		m_FechaEnvio;
		private string			m_sIdItinerario;

		#endregion

		#region Constructores
		/// <summary>
		/// Leaves the ints at 0, strings and nullable members at null, and the two DateTime fields
		/// at DateTime.MinValue.
		/// </summary>
		public SITAPasajeros()
		{ }
		#endregion

		#region Propiedades
		public int Identificador
		{
			get{return m_identificador;}
			set{m_identificador=value;}
		}
		public int In_Vuelo_Id
		{
			get{return m_In_Vuelo_Id;}
			set{m_In_Vuelo_Id=value;}
		}
		public DateTime? FechaNacimiento
		{
			get{return m_dFechaNacimiento;}
			set{m_dFechaNacimiento=value;}
		}
		public string Documento
		{
			get{return m_documento;}
			set{m_documento=value;}
		}
		public string Paterno
		{
			get{return m_Paterno;}
			set{m_Paterno=value;}
		}
		public string Materno
		{
			get{return m_Materno;}
			set{m_Materno=value;}
		}
		public string Nombre
		{
			get{return m_Nombre;}
			set{m_Nombre=value;}
		}
		public string Observaciones
		{
			get{return m_Observaciones;}
			set{m_Observaciones=value;}
		}
		public string Sexo
		{
			get{return m_sexo;}
			set{m_sexo=value;}
		}
		public Guid? UiPersonas
		{
			get{return m_uiPersonas;}
			set{m_uiPersonas=value;}
		}
		public string CodAnterior
		{
			get{return m_CodAnterior;}
			set{m_CodAnterior=value;}
		}
		public DateTime FechaHoraAud
		{
			get{return m_FechaHoraAud;}
			set{m_FechaHoraAud=value;}
		}
		public string IdPaisNacionalidad
		{
			get{return m_idPaisNacionalidad;}
			set{m_idPaisNacionalidad=value;}
		}
		public string IdPaisNacimiento
		{
			get{return m_idPaisNacimiento;}
			set{m_idPaisNacimiento=value;}
		}
		public bool? Rq
		{
			get{return m_rq;}
			set{m_rq=value;}
		}
		public bool? PasAnulado
		{
			get{return m_PasAnulado;}
			set{m_PasAnulado=value;}
		}
		public bool? Expulsado
		{
			get{return m_Expulsado;}
			set{m_Expulsado=value;}
		}
		public bool? Asociado
		{
			get{return m_Asociado;}
			set{m_Asociado=value;}
		}
		public bool? Procesado
		{
			get{return m_Procesado;}
			set{m_Procesado=value;}
		}
		public bool? DNInoValido
		{
			get{return m_DNInoValido;}
			set{m_DNInoValido=value;}
		}
		public DateTime FechaEnvio
		{
			get{return m_FechaEnvio;}
			set{m_FechaEnvio=value;}
		}
		public string SIdItinerario
		{
			get{return m_sIdItinerario;}
			set{m_sIdItinerario=value;}
		}
		#endregion
	}

	/// <summary>
	/// Holds one Pasaporte record: number, dates, state code, flags, holder name and birth data,
	/// and the Emision, Revalidacion and Anulacion dependency and procedure fields. It also holds
	/// OCRB lines, linked objects and image dictionaries. Two read-only properties turn the
	/// EstadoActual and Sexo codes into display text.
	/// </summary>
	[Serializable()]
	public class Pasaporte
	{
		#region Constantes

		/// <summary>
		/// Starts as "PAS", so an instance from the parameterless constructor reports that
		/// IdDocumento. The full constructor overwrites it with its m_IdDocumento argument, so
		/// passing null there clears it.
		/// </summary>
		private string m_IdDocumento = "PAS";

		#endregion

		#region Miembros
		private string    m_PasNumero;
		/// <summary>
		/// Non-nullable, so FechaEmision and FechaExpiracion read as DateTime.MinValue until
		/// assigned, while the nullable dates below read as null.
		/// </summary>
		private DateTime  m_FechaEmision;
		private DateTime  m_FechaExpiracion;
		private DateTime? m_FechaAnulacion;
		private DateTime? m_FechaRevalidacion;
		private DateTime? m_FechaHoraReg;
		private string    m_EstadoActual;
		private bool      m_Vencido;
		private bool      m_Colectivo;
		private bool      m_Consular;
		private bool      m_FallaControl;
		private string    m_Observaciones;
		private string    m_NumeroTramite;
		/// <summary>
		/// Separate from m_Nombre. The full constructor sets m_Nombre only, so Nombres stays null
		/// unless assigned directly.
		/// </summary>
		private string	   m_Nombres;
		/// <summary>
		/// Held as a plain int; this class neither increments nor bounds it.
		/// </summary>
		private int		   m_IntentosOCRB;
		private String	   m_Paterno;
		private String	   m_Materno;
		private String    m_Nombre;
		private String     m_IdPaisNacimiento;
		private String	   m_IdUbigeoNacimiento;
		private String	   m_Sexo;
		/// <summary>
		/// The field is nullable, but the full constructor takes a non-nullable DateTime, so
		/// objects built that way always have a FechaNacimiento value.
		/// </summary>
		private DateTime?  m_FechaNacimiento;
		private string	   m_NumeroDocumento;
		private String      m_IdDependencia;
		private DateTime?   m_FechaTramite;
		private DateTime?   m_FechaEntrega;
		/// <summary>
		/// Linked objects such as this one and m_peruano are never created in this class; they stay
		/// null until a caller assigns them.
		/// </summary>
		private TramitePas m_TramitePas;
		private Peruano    m_peruano = null;
		private Boolean	   m_Manual;
		private String	   m_TipoControl;
		private string     m_OrigenMigracion;
		private String     m_IdDepEmision;
		private String		m_IdDepRevalidacion;
		private String		m_IdDepAnulacion;
		private String		m_TramiteEmi;
		private String		m_TramiteRev;
		private String		m_TramiteAnu;
		private Int32?		m_IdMotAnulacion;
		/// <summary>
		/// A System.Data DataRowState value that neither constructor sets; callers assign it
		/// through Estado.
		/// </summary>
		private DataRowState	m_Estado ;
		/// <summary>
		/// Not a full-constructor parameter, so it stays Guid.Empty unless assigned through
		/// IdPersona.
		/// </summary>
		private Guid m_IdPersona;

		private string m_OCRB1;
		private string m_OCRB2;
		
		private string m_PERS_LLAVE;

		private string m_IdDocTramite;
		private string m_NumeDocTramite;

		/// <summary>
		/// Unlike ParteDiario's detail list, this list is not initialised, so Persona returns null
		/// until a list is assigned.
		/// </summary>
		private List<Persona> m_persona;

		/// <summary>
		/// Kept apart from m_IdDepAnulacion, which the full constructor fills from its m_IdDepAnu
		/// argument. These two s-prefixed fields are set only through sIdDepAnu and sTramiteAnu.
		/// </summary>
		private string m_sIdDepAnu ;
		private string m_sTramiteAnu ;

		/// <summary>
		/// Public fields with inline initialisers, which run before either constructor body, so
		/// every new instance gets its own empty dictionaries. Because they are fields, not
		/// properties, any caller can replace them or set them to null. Dictionary keys are unique,
		/// so calling Add with an existing key throws.
		/// </summary>
		public Dictionary<string, Imagen>	ImagenesPersona = new Dictionary<string,Imagen>();
		public Dictionary<string, Imagen>	ImagenesPersonaUltimoPas = new Dictionary<string,Imagen>();
		public Dictionary<string, byte[]>	ImagenesPersonaEnBytes = new Dictionary<string,byte[]>();

		#endregion

		

		#region Constructores
		/// <summary>
		/// Sets sIdDepAnu to an empty string through its property, so it starts non-null here,
		/// whereas the full constructor leaves it null.
		/// </summary>
		public Pasaporte()
		{
			sIdDepAnu = "";
		}

		/// <summary>
		/// Copies each argument into its field. Some parameters map to differently named fields:
		/// m_NumeroDoc goes to m_NumeroDocumento, and m_IdDepEmi, m_IdDepRev and m_IdDepAnu go to
		/// m_IdDepEmision, m_IdDepRevalidacion and m_IdDepAnulacion. Fields without a parameter
		/// keep their defaults, among them FechaHoraReg, Nombres, FechaEntrega, Estado, IdPersona,
		/// OCRB1, OCRB2, PERS_LLAVE, OrigenMigracion and the linked objects, and sIdDepAnu stays
		/// null.
		/// </summary>
		public Pasaporte(string m_PasNumero,
			string m_NumeroTramite,
			string m_IdDependencia,
			DateTime? m_FechaTramite,
			DateTime  m_FechaEmision,
			DateTime? m_FechaRevalidacion,
			DateTime  m_FechaExpiracion,
			DateTime? m_FechaAnulacion,
			String	  m_EstadoActual,
			Boolean   m_Vencido,
			Boolean   m_Colectivo,
			Boolean   m_Consular,
			Boolean   m_FallaControl,
			Int32     m_IntentosOCRB,
			String	  m_Paterno,
			String	  m_Materno,
			String	  m_Nombre,
			String	  m_IdPaisNacimiento,
			String	  m_IdUbigeoNacimiento,
			String	  m_Sexo,
			DateTime  m_FechaNacimiento,
			string	  m_IdDocumento,
			string	  m_NumeroDoc,
			Boolean   m_Manual,
			String	  m_TipoControl,
			String    m_IdDepEmi,
			string    m_IdDepRev,
			string    m_IdDepAnu,
			String	  m_TramiteEmi,
			String	  m_TramiteRev,
			String	  m_TramiteAnu,
			Int32?    m_IdMotAnulacion,
			String	  m_Observaciones)
		{
			// The this. prefix is needed because the parameters share the field names; dropping it
			// would assign each parameter to itself.
			this.m_PasNumero = m_PasNumero;
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdDependencia = m_IdDependencia;
			this.m_FechaTramite = m_FechaTramite;
			this.m_FechaEmision = m_FechaEmision;
			this.m_FechaRevalidacion = m_FechaRevalidacion;
			this.m_FechaExpiracion = m_FechaExpiracion;
			this.m_FechaAnulacion = m_FechaAnulacion;
			this.m_EstadoActual = m_EstadoActual;
			this.m_Vencido = m_Vencido;
			this.m_Colectivo = m_Colectivo;
			this.m_Consular = m_Consular;
			this.m_FallaControl = m_FallaControl;
			this.m_IntentosOCRB = m_IntentosOCRB;
			this.m_Paterno = m_Paterno;
			this.m_Materno = m_Materno;
			this.m_Nombre = m_Nombre;
			this.m_IdPaisNacimiento = m_IdPaisNacimiento;
			this.m_IdUbigeoNacimiento = m_IdUbigeoNacimiento;
			this.m_Sexo = m_Sexo;
			this.m_FechaNacimiento = m_FechaNacimiento;
			this.m_IdDocumento = m_IdDocumento;
			this.m_NumeroDocumento = m_NumeroDoc;
			this.m_Manual = m_Manual;
			this.m_TipoControl = m_TipoControl;
			this.m_IdDepEmision = m_IdDepEmi;
			this.m_IdDepRevalidacion = m_IdDepRev;
			this.m_IdDepAnulacion = m_IdDepAnu;
			this.m_TramiteEmi = m_TramiteEmi;
			this.m_TramiteRev = m_TramiteRev;
			this.m_TramiteAnu = m_TramiteAnu;
			this.m_IdMotAnulacion = m_IdMotAnulacion;
			this.m_Observaciones = m_Observaciones;
		}
		#endregion

		#region Propiedades
		public string PasNumero
		{
			get{return m_PasNumero;}
			set{m_PasNumero=value;}
		}
		public DateTime FechaEmision
		{
			get{return m_FechaEmision;}
			set{m_FechaEmision=value;}
		}
		public DateTime FechaExpiracion
		{
			get{return m_FechaExpiracion;}
			set{m_FechaExpiracion=value;}
		}
		public DateTime? FechaAnulacion
		{
			get{return m_FechaAnulacion;}
			set{m_FechaAnulacion=value;}
		}
		public DateTime? FechaRevalidacion
		{
			get{return m_FechaRevalidacion;}
			set{m_FechaRevalidacion=value;}
		}
		public DateTime? FechaHoraReg
		{
			get{return m_FechaHoraReg;}
			set{m_FechaHoraReg=value;}
		}
		public string EstadoActual
		{
			get{return m_EstadoActual;}
			set{m_EstadoActual=value;}
		}

		/// <summary>
		/// Maps the one-letter EstadoActual codes X, N, E, R, A and C to Spanish labels through a
		/// chain of ordinal, case-sensitive comparisons evaluated on every read. Any other value
		/// falls through to the code plus " ???": "Z" yields "Z ???", lowercase "e" yields "e ???",
		/// and null yields " ???", because concatenating null with a string gives just the string.
		/// </summary>
		public string EstadoActualDesc
		{
			get 
			{
				return (this.m_EstadoActual == "X" ? "Sin Estado" : 
						(this.m_EstadoActual == "N" ? "Nuevo" :
						(this.m_EstadoActual == "E" ? "Expedido" :
						(this.m_EstadoActual == "R" ? "Revalidado" :
						(this.m_EstadoActual == "A" ? "Anulado" :
						(this.m_EstadoActual == "C" ? "Rechazado" : this.m_EstadoActual + " ???"))))));
			}
		}

		public bool Vencido
		{
			get{return m_Vencido;}
			set{m_Vencido=value;}
		}
		public bool Colectivo
		{
			get{return m_Colectivo;}
			set{m_Colectivo=value;}
		}
		public bool Consular
		{
			get{return m_Consular;}
			set{m_Consular=value;}
		}
		public bool FallaControl
		{
			get{return m_FallaControl;}
			set{m_FallaControl=value;}
		}
		public bool Manual
		{
			get{return m_Manual;}
			set{m_Manual=value;}
		}
		public string TipoControl
		{
			get{return m_TipoControl;}
			set{m_TipoControl=value;}
		}
		public string Observaciones
		{
			get{return m_Observaciones;}
			set{m_Observaciones=value;}
		}
		public string NumeroTramite
		{
			get{return m_NumeroTramite;}
			set{m_NumeroTramite=value;}
		}
		public int IntentosOCRB
		{
			get{return m_IntentosOCRB;}
			set{m_IntentosOCRB=value;}
		}
		public string NumeroDocumento
		{
			get{return m_NumeroDocumento;}
			set{m_NumeroDocumento=value;}
		}
		public string IdDocumento
		{
			get{return m_IdDocumento;}
			set{m_IdDocumento=value;}
		}
		public DateTime? FechaNacimiento
		{
			get{return m_FechaNacimiento;}
			set{m_FechaNacimiento=value;}
		}
		public string Sexo
		{
			get{return m_Sexo;}
			set{m_Sexo=value;}
		}
		/// <summary>
		/// Reads through the Sexo property: "M" gives "Masculino", "F" gives "Femenino", and any
		/// other code is returned unchanged, so "m" stays "m". The ?? operator turns a null Sexo
		/// into an empty string, so this property never returns null.
		/// </summary>
		public string DescripcionSexo
		{
			get
			{
				if (Sexo == "M")
				{
					return "Masculino";
				}
				else if (Sexo == "F")
				{
					return "Femenino";
				}
				else
				{
					return Sexo ?? "";
				}
			}
		}
		public string IdUbigeoNacimiento
		{
			get{return m_IdUbigeoNacimiento;}
			set{m_IdUbigeoNacimiento=value;}
		}
		public string IdPaisNacimiento
		{
			get{return m_IdPaisNacimiento;}
			set{m_IdPaisNacimiento=value;}
		}
		public string Nombre
		{
			get{return m_Nombre;}
			set{m_Nombre=value;}
		}
		public string Materno
		{
			get{return m_Materno;}
			set{m_Materno=value;}
		}
		public string Paterno
		{
			get{return m_Paterno;}
			set{m_Paterno=value;}
		}
		public string IdDependencia
		{
			get{return m_IdDependencia;}
			set{m_IdDependencia=value;}
		}
		public DateTime? FechaTramite
		{
			get{return m_FechaTramite;}
			set{m_FechaTramite=value;}
		}
		/// <summary>
		/// Exposes the stored DataRowState; setting other properties of this class never changes
		/// it.
		/// </summary>
		public DataRowState Estado
		{
			get{ return m_Estado ;}
			set{ m_Estado = value;}
		}
		public String IdDepEmision
		{
			get { return m_IdDepEmision; }
			set { m_IdDepEmision = value; }
		}
		public String IdDepRevalidacion
		{
			get { return m_IdDepRevalidacion; }
			set { m_IdDepRevalidacion = value; }
		}
		public String IdDepAnulacion
		{
			get { return m_IdDepAnulacion; }
			set { m_IdDepAnulacion = value; }
		}
		public String TramiteEmi
		{
			get { return m_TramiteEmi; }
			set { m_TramiteEmi = value; }
		}
		public String TramiteRev
		{
			get { return m_TramiteRev; }
			set { m_TramiteRev = value; }
		}
		public String TramiteAnu
		{
			get { return m_TramiteAnu; }
			set { m_TramiteAnu = value; }
		}
		public Int32? IdMotAnulacion
		{
			get { return m_IdMotAnulacion; }
			set { m_IdMotAnulacion = value; }
		}
		public TramitePas TramitePas
		{
			get { return m_TramitePas ; }
			set { m_TramitePas = value; }
		}
		public string Nombres
		{
			get{return m_Nombres;}
			set{m_Nombres=value;}
		}
		public DateTime? FechaEntrega
		{
			get{return m_FechaEntrega;}
			set{m_FechaEntrega=value;}
		}
		/// <summary>
		/// Returns null unless a Peruano object was assigned, since the field starts as null.
		/// </summary>
		public Peruano Peruano
		{
			get { return m_peruano; }
			set { m_peruano = value; }
		}
		/// <summary>
		/// May return null, so callers must assign a list before adding to it.
		/// </summary>
		public List<Persona> Persona
		{
			get { return m_persona; }
			set { m_persona = value; }
		}
		public string PERS_LLAVE
		{
			get { return m_PERS_LLAVE; }
			set { m_PERS_LLAVE = value; }
		}
		/// <summary>
		/// Distinct from IdDepAnulacion; the two hold separate values, and neither property updates
		/// the other.
		/// </summary>
		public string sIdDepAnu
		{
			get{ return m_sIdDepAnu;}
			set { m_sIdDepAnu = value; }
		}
		public string sTramiteAnu
		{
			get{ return m_sTramiteAnu;}
			set { m_sTramiteAnu = value; }
		}
		public Guid IdPersona
		{
			get { return m_IdPersona; }
			set { m_IdPersona = value; }
		}
		public string OCRB1
		{
			get { return m_OCRB1; }
			set { m_OCRB1 = value; }
		}
		public string OCRB2
		{
			get { return m_OCRB2; }
			set { m_OCRB2 = value; }
		}
		public string OrigenMigracion
		{
			get { return m_OrigenMigracion; }
			set { m_OrigenMigracion = value; }
		}
		public string IdDocTramite
		{
			get { return m_IdDocTramite; }
			set { m_IdDocTramite = value; }
		}
		public string NumeDocTramite
		{
			get { return m_NumeDocTramite; }
			set { m_NumeDocTramite = value; }
		}

		#endregion
	}

	/// <summary>
	/// Holds one ParteDiario header (IdParteDiario, TipoMovimiento, Fecha, Activo and
	/// IdDependencia) plus a Detalle list of DetalleParte items.
	/// </summary>
	[Serializable()]
	public class ParteDiario
	{
		#region Miembros
		private string m_IdParteDiario;
		private string m_TipoMovimiento;
		/// <summary>
		/// Non-nullable, so an unassigned Fecha reads as DateTime.MinValue.
		/// </summary>
		private DateTime m_Fecha;
		private bool    m_Activo;
		private string  m_IdDependencia;

		/// <summary>
		/// Initialised inline, so a new ParteDiario exposes an empty list and callers can Add
		/// without a null check. The Detalle setter still accepts null, which would undo that.
		/// </summary>
		private List<DetalleParte> m_Detalle = new List<DetalleParte>();
		#endregion

		#region Constructores
		public ParteDiario()
		{ }
		#endregion

		#region Propiedades
		public string IdParteDiario
		{
			get { return m_IdParteDiario; }
			set { m_IdParteDiario = value; }
		}
		public string TipoMovimiento
		{
			get { return m_TipoMovimiento; }
			set { m_TipoMovimiento = value; }
		}
		public DateTime Fecha
		{
			get { return m_Fecha; }
			set { m_Fecha = value; }
		}
		public bool Activo
		{
			get { return m_Activo; }
			set { m_Activo = value; }
		}
		public string IdDependencia
		{
			get { return m_IdDependencia; }
			set { m_IdDependencia = value; }
		}
		/// <summary>
		/// The getter hands out the stored list reference, so items added through it belong to this
		/// ParteDiario and are seen by every other holder of the same instance.
		/// </summary>
		public List<DetalleParte> Detalle
		{
			get { return m_Detalle; }
			set { m_Detalle = value; }
		}
		#endregion
	}

}
