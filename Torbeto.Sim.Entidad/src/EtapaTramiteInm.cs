/*
 * Holds one stage of a procedure record as a plain serializable data object: identifying and state
 * fields for the stage itself, resolved display names, and procedure and person details, exposed
 * through get/set properties that do no validation or conversion. Objects are filled in one of two
 * ways. The first is the parameterless constructor followed by setters. The second is the
 * eleven-argument constructor, which presets the core stage fields. No property depends on
 * another, so callers must set every value they need, and unset ones keep their type defaults
 * (null, 0, false or DateTime.MinValue).
 */
using System;

namespace Torbeto.Sim.Entidad
{
	#region "TramiteInm"
	[Serializable]
	public partial class EtapaTramiteInm
	{
		/// <summary>Stage ids the PTP screens test (the numbers their sibling screens compare).</summary>
		public enum Etapas
		{
			/// <summary>
			/// Members carry explicit values, so reordering or inserting members does not shift
			/// them, while changing a value changes which stored stage ids it matches. Comparing
			/// with the Int32 IdEtapa requires a cast: (int)Etapas.ProgramarExamenMedico gives 12.
			/// </summary>
			AdmitirTramite = 2,
			ProgramarCertificadoMedico = 11,
			ProgramarExamenMedico = 12,
			RegularizarCambioCalidad = 23
		}

		/// <summary>
		/// Core stage fields. Because the class is marked Serializable, formatters that rely on
		/// that attribute write these private fields by name, so renaming or retyping one breaks
		/// reading of data serialized before the change.
		/// </summary>
		private Int32 m_IdEtapaTramite;
		private String m_NumeroTramite;
		private Int32 m_IdEtapa;
		private String m_IdDependencia;
		private DateTime m_FechaHoraInicio;
		/// <summary>
		/// Nullable, so an open stage can carry no end time; the start field above is not nullable
		/// and reads DateTime.MinValue until assigned.
		/// </summary>
		private DateTime? m_FechaHoraFin;
		private String m_Estado;
		private Guid? m_IdGarante;
		private Guid? m_IdRepresentante;
		private Int32 m_IdUsrInicia;
		private Int32? m_IdUsrFinaliza;
		private Int32? m_IdEtapaAnterior;
		private String m_Observaciones;
		private Boolean m_Activo;

		/// <summary>
		/// Display names kept next to the ids above. Nothing here keeps them in step, so changing
		/// an id does not update its name.
		/// </summary>
		private String m_NombreEtapa;
		private String m_NombreDependencia;
		private String m_NombreRepresentante;
		private String m_NombreGarante;
		private String m_NombreUsrInicia;
		private String m_NombreUsrFinaliza;
		private String m_LoginUsrInicia;
		private String m_LoginUsrFinaliza;
		private String m_NombreEtapaAnterior;

		/// <summary>
		/// Procedure and person details carried alongside the stage. Like the names above, they are
		/// stored as given and not derived from any other field.
		/// </summary>
		private String m_NombreTipoTramite;
		private String m_EstadoTramite;
		private Int32 m_nidtipotramite;
		private String m_sDescripcionTram;
		private String m_sNumeroDoc;
		private Int32 m_nIdLugarEntregaDep;
		private String _sSiglaTipoTramite;
		private String _sNombres;
		private String _sPaterno;
		private String _sMaterno;
		private String _sNacionalidad;
		private String _sContinente;
		private String _sIdDocIdentidad;
		private String _sNumDocIdentidad;
		private String _sCalidadMigratoria;
		private String _sSexo;
		private DateTime? _dFechaHoraEstadoEtapa;
		private String _sNombreOperador;
		private String _sNumeroCEPTP;
		private String _sLugarRecojo;
		/// <summary>
		/// This field is a String despite its prefix, so whatever text is stored is returned
		/// unchanged; no date parsing or formatting takes place here.
		/// </summary>
		private String _dFechaRecojo;
		private String _sNumeroResolucion;
		private DateTime? _dFechaResolucion;
		private String _sAnnoResolucion;
		private DateTime? _dFechaHoraTramite;
		private String _sPorApelacion;
		private String _sTipoSolicitud;
		private DateTime? _dFechaNacimiento;
		private String _sIdDocumento;
		private string _sDependencia;
		private string _sJefaturaZonal;
		private string _sDepartamento;
		private string _sProvincia;
		private string _sDistrito;
        /// <summary>
        /// Text forms of dates kept apart from the DateTime? fields such as _dFechaHoraTramite;
        /// setting one never updates the other.
        /// </summary>
        private string _sFechaTramite;
        private string _sFechaEtapa;

        private string _sDependenciaCita;
		public EtapaTramiteInm()
		{
		}

		/// <summary>
		/// Presets eleven fields. IdEtapaTramite and IdUsrInicia stay 0, FechaHoraInicio stays
		/// DateTime.MinValue, and every descriptive field stays null. The parameters share the
		/// field names, so each assignment needs "this."; without it the parameter would be
		/// assigned to itself and the field would keep its default.
		/// </summary>
		public EtapaTramiteInm(string m_NumeroTramite, Int32 m_IdEtapa, String m_IdDependencia, 
			DateTime? m_FechaHoraFin, String m_Estado, Guid? m_IdGarante,
			Guid? m_IdRepresentante, Int32? m_IdUsrFinaliza, Int32? m_IdEtapaAnterior, 
			String m_Observaciones, bool m_Activo)
		{
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdEtapa = m_IdEtapa;
			this.m_IdDependencia = m_IdDependencia;
			this.m_FechaHoraFin = m_FechaHoraFin;
			this.m_Estado = m_Estado;
			this.m_IdGarante = m_IdGarante;
			this.m_IdRepresentante = m_IdRepresentante;
			this.m_IdUsrFinaliza = m_IdUsrFinaliza; 
			this.m_IdEtapaAnterior = m_IdEtapaAnterior;
			this.m_Observaciones = m_Observaciones;
			this.m_Activo = m_Activo;
		} 

		public string sSiglaTipoTramite
		{
			get { return _sSiglaTipoTramite; }
			set { _sSiglaTipoTramite = value; }
		}
		public string sNombres
		{
			get { return _sNombres; }
			set { _sNombres = value; }
		}
		public string sPaterno
		{
			get { return _sPaterno; }
			set { _sPaterno = value; }
		}
		public string sMaterno
		{
			get { return _sMaterno; }
			set { _sMaterno = value; }
		}
		public string sNacionalidad
		{
			get { return _sNacionalidad; }
			set { _sNacionalidad = value; }
		}
		public string sContinente
		{
			get { return _sContinente; }
			set { _sContinente = value; }
		}
		public string sIdDocIdentidad
		{
			get { return _sIdDocIdentidad; }
			set { _sIdDocIdentidad = value; }
		}
		public string sNumDocIdentidad
		{
			get { return _sNumDocIdentidad; }
			set { _sNumDocIdentidad = value; }
		}
		public string sCalidadMigratoria
		{
			get { return _sCalidadMigratoria; }
			set { _sCalidadMigratoria = value; }
		}
		public string sSexo
		{
			get { return _sSexo; }
			set { _sSexo = value; }
		}
		public DateTime? dFechaHoraEstadoEtapa
		{
			get { return _dFechaHoraEstadoEtapa; }
			set { _dFechaHoraEstadoEtapa = value; }
		}
		public string sNombreOperador
		{
			get { return _sNombreOperador; }
			set { _sNombreOperador = value; }
		}
		public string sNumeroCEPTP
		{
			get { return _sNumeroCEPTP; }
			set { _sNumeroCEPTP = value; }
		}
		public string sLugarRecojo
		{
			get { return _sLugarRecojo; }
			set { _sLugarRecojo = value; }
		}
		public string dFechaRecojo
		{
			get { return _dFechaRecojo; }
			set { _dFechaRecojo = value; }
		}
		public string sNumeroResolucion
		{
			get { return _sNumeroResolucion; }
			set { _sNumeroResolucion = value; }
		}
		public DateTime? dFechaResolucion
		{
			get { return _dFechaResolucion; }
			set { _dFechaResolucion = value; }
		}
		public string sAnnoResolucion
		{
			get { return _sAnnoResolucion; }
			set { _sAnnoResolucion = value; }
		}
		public DateTime? dFechaHoraTramite
		{
			get { return _dFechaHoraTramite; }
			set { _dFechaHoraTramite = value; }
		}
		public string sPorApelacion
		{
			get { return _sPorApelacion; }
			set { _sPorApelacion = value; }
		}

		public Int32 IdEtapaTramite
		{
			get { return m_IdEtapaTramite; }
			set { m_IdEtapaTramite = value; }
		}

		public string NumeroTramite
		{
			get { return m_NumeroTramite; }
			set { m_NumeroTramite = value; }
		}

		/// <summary>
		/// Compared against Etapas values by casting. No check here restricts it to those four
		/// members, so any Int32 is accepted.
		/// </summary>
		public Int32 IdEtapa
		{
			get { return m_IdEtapa; }
			set { m_IdEtapa = value; }
		}

		public String IdDependencia
		{
			get { return m_IdDependencia; }
			set { m_IdDependencia = value; }
		}

		/// <summary>
		/// Not nullable: an object built by either constructor reports DateTime.MinValue here until
		/// a caller sets it, so a check for a missing start has to compare against that value
		/// rather than null.
		/// </summary>
		public DateTime FechaHoraInicio
		{
			get { return m_FechaHoraInicio; }
			set { m_FechaHoraInicio = value; }
		}

		public DateTime? FechaHoraFin
		{
			get { return m_FechaHoraFin; }
			set { m_FechaHoraFin = value; }
		}

		public String Estado
		{
			get { return m_Estado; }
			set { m_Estado = value; }
		}

		public Guid? IdGarante
		{
			get { return m_IdGarante; }
			set { m_IdGarante = value; }
		}
	
		public Guid? IdRepresentante
		{
			get { return m_IdRepresentante; }
			set { m_IdRepresentante = value; }
		}

		/// <summary>
		/// Int32 rather than nullable like IdUsrFinaliza, so an unset value reads 0, not null.
		/// </summary>
		public Int32 IdUsrInicia
		{
			get { return m_IdUsrInicia; }
			set { m_IdUsrInicia = value; }
		}

		public Int32? IdUsrFinaliza
		{
			get { return m_IdUsrFinaliza; }
			set { m_IdUsrFinaliza = value; }
		}

		public Int32? IdEtapaAnterior
		{
			get { return m_IdEtapaAnterior; }
			set { m_IdEtapaAnterior = value; }
		}

		public String Observaciones
		{
			get { return m_Observaciones; }
			set { m_Observaciones = value; }
		}

		/// <summary>
		/// Defaults to false when the parameterless constructor is used, so a caller building an
		/// active stage has to set it explicitly.
		/// </summary>
		public Boolean Activo
		{
			get { return m_Activo; }
			set { m_Activo = value; }
		}

		public String NombreEtapa
		{
			get { return m_NombreEtapa; }
			set { m_NombreEtapa = value; }
		}

		public String NombreDependencia
		{
			get { return m_NombreDependencia; }
			set { m_NombreDependencia = value; }
		}

		public String NombreRepresentante
		{
			get { return m_NombreRepresentante; }
			set { m_NombreRepresentante = value; }
		}

		public String NombreGarante
		{
			get { return m_NombreGarante; }
			set { m_NombreGarante = value; }
		}

		public String NombreUsrInicia
		{
			get { return m_NombreUsrInicia; }
			set { m_NombreUsrInicia = value; }
		}

		public String NombreUsrFinaliza
		{
			get { return m_NombreUsrFinaliza; }
			set { m_NombreUsrFinaliza = value; }
		}

		public String LoginUsrInicia
		{
			get { return m_LoginUsrInicia; }
			set { m_LoginUsrInicia = value; }
		}

		public String LoginUsrFinaliza
		{
			get { return m_LoginUsrFinaliza; }
			set { m_LoginUsrFinaliza = value; }
		}

		public String NombreEtapaAnterior
		{
			get { return m_NombreEtapaAnterior; }
			set { m_NombreEtapaAnterior = value; }
		}

		public string NombreTipoTramite
		{
			get{return m_NombreTipoTramite;}
			set{m_NombreTipoTramite = value;}
		}

		public string EstadoTramite
		{
			get{return m_EstadoTramite;}
			set{m_EstadoTramite = value;}
		}

		public Int32 nidtipotramite
		{
			get{return m_nidtipotramite;}
			set{m_nidtipotramite = value;}
		}

		public string sDescripcionTram
		{
			get{return m_sDescripcionTram;}
			set{m_sDescripcionTram = value;}
		}

		public string sNumeroDoc
		{
			get{return m_sNumeroDoc;}
			set{m_sNumeroDoc = value;}
		}

		public Int32 nIdLugarEntregaDep
		{
			get{return m_nIdLugarEntregaDep;}
			set{m_nIdLugarEntregaDep = value;}
		}

		public string sTipoSolicitud
		{
			get { return _sTipoSolicitud; }
			set { _sTipoSolicitud = value; }
		}

		public DateTime? dFechaNacimiento
		{
			get { return _dFechaNacimiento; }
			set { _dFechaNacimiento = value; }
		}

		public string sIdDocumento
		{
			get { return _sIdDocumento; }
			set { _sIdDocumento = value; }
		}

		public string sDependencia
		{
			get { return _sDependencia; }
			set { _sDependencia = value; }
		}
		public string sJefaturaZonal
		{
			get { return _sJefaturaZonal; }
			set { _sJefaturaZonal = value; }
		}

		public string sDepartamento
		{
			get { return _sDepartamento; }
			set { _sDepartamento = value; }
		}

		public string sProvincia
		{
			get { return _sProvincia; }
			set { _sProvincia = value; }
		}

		public string sDistrito
		{
			get { return _sDistrito; }
			set { _sDistrito = value; }
		}

        /// <summary>
        /// Returns the stored string unchanged. It is not computed from dFechaHoraTramite, so a
        /// caller wanting a formatted form of that value must format it itself.
        /// </summary>
        public string sFechaTramite
        {
            get { return _sFechaTramite; }
            set { _sFechaTramite = value; }
        }

        public string sFechaEtapa
        {
            get { return _sFechaEtapa; }
            set { _sFechaEtapa = value; }
        }

        public string sDependenciaCita
        {
            get { return _sDependenciaCita; }
            set { _sDependenciaCita = value; }
        }
	}
	#endregion
}
