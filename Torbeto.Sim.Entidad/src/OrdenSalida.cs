/*
 * Serializable record holding NumeroOrden and IdOrden together with a NumeroTramite, a motive id,
 * several dates, name parts, nationality and document ids, resolution and dictamen data, a Tiempo
 * amount with its TipoTiempo unit code, and the flags Salida, ExceptuarPagos, CancelarEstadia and
 * Activo. It is built either empty and filled through properties, or through a 27-argument
 * constructor that sets every field except m_idDependencia. The only derived value is
 * TipoTiempoDesc, which decodes the unit code on each read; all other properties store and return
 * values without validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
	public class OrdenSalida
	{
		/// <summary>
		/// Two separate identifiers, a string number and an int id, held side by side; nothing here
		/// keeps them consistent.
		/// </summary>
		private string m_NumeroOrden;
        private int m_IdOrden;
		private string m_NumeroTramite;
		private int m_IdMotivoOrden;
		/// <summary>
		/// FechaOrden, FechaIngreso and FechaDictamen are non-nullable and read DateTime.MinValue
		/// when unset, while FechaSalida and FechaResolucion use null for no value.
		/// </summary>
		private DateTime m_FechaOrden;
		private DateTime m_FechaIngreso;
		private DateTime? m_FechaSalida;
		private string m_Paterno;
		private string m_Materno;
		private string m_Nombre;
		private string m_IdPaisNacionalidad;
		private string m_IdDocumento;
		private string m_NroDocumento;
		private string m_Resolucion;
		private DateTime? m_FechaResolucion;
		/// <summary>
		/// Plain string, unrelated in type to the Expediente class; the property of the same name
		/// returns this text.
		/// </summary>
		private string m_Expediente;
		private string m_Dictamen;
		private DateTime m_FechaDictamen;
		/// <summary>
		/// Unit code for m_Tiempo, decoded by TipoTiempoDesc; the two are stored separately, and
		/// nothing checks that one is set when the other is.
		/// </summary>
		private string m_TipoTiempo;
		/// <summary>
		/// Nullable amount; null and 0 are distinct states, and both are accepted.
		/// </summary>
		private int? m_Tiempo;
		private bool m_Salida;
		private string m_IdMovSalida;
		private bool m_ExceptuarPagos;
		private bool m_CancelarEstadia;
		private string m_Observaciones;
		private bool m_Activo;
        /// <summary>
        /// Not among the constructor arguments, so it stays null unless set through IdDependencia.
        /// </summary>
        private string m_idDependencia;
        /// <summary>
        /// Stored as given; nothing derives it from FechaOrden or any other date.
        /// </summary>
        private int m_Anio; 

		//Constructores
		public OrdenSalida(){}
        /// <summary>
        /// Arguments follow the field order, except that Anio comes just before Activo. Positional
        /// callers must match this order because many adjacent parameters share a type, such as the
        /// string run from m_Paterno to m_Resolucion, where a swap would compile without error.
        /// </summary>
        public OrdenSalida(string m_NumeroOrden, int m_IdOrden, string m_NumeroTramite, 
            int m_IdMotivoOrden, DateTime m_FechaOrden, DateTime m_FechaIngreso, DateTime? m_FechaSalida, 
            string m_Paterno, string m_Materno, string m_Nombre, string m_IdPaisNacionalidad,
            string m_IdDocumento,string m_NroDocumento,string m_Resolucion,
            DateTime? m_FechaResolucion,string m_Expediente,string m_Dictamen,DateTime m_FechaDictamen,
            string m_TipoTiempo,int? m_Tiempo,bool m_Salida,string m_IdMovSalida,
            bool m_ExceptuarPagos,bool m_CancelarEstadia,string m_Observaciones,
            Int32 m_Anio,bool m_Activo)
		{
            this.m_NumeroOrden = m_NumeroOrden;
            this.m_IdOrden = m_IdOrden;
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdMotivoOrden = m_IdMotivoOrden;
			this.m_FechaOrden = m_FechaOrden;
    		this.m_FechaIngreso = m_FechaIngreso;
			this.m_FechaSalida = m_FechaSalida;
			this.m_Paterno = m_Paterno;
			this.m_Materno = m_Materno;
			this.m_Nombre = m_Nombre;
			this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
			this.m_IdDocumento = m_IdDocumento;
			this.m_NroDocumento = m_NroDocumento;
			this.m_Resolucion=m_Resolucion;
			this.m_FechaResolucion=m_FechaResolucion;
			this.m_Expediente=m_Expediente;
			this.m_Dictamen=m_Dictamen;
			this.m_FechaDictamen=m_FechaDictamen;
			this.m_TipoTiempo=m_TipoTiempo;
			this.m_Tiempo=m_Tiempo;
			this.m_Salida=m_Salida;
			this.m_IdMovSalida=m_IdMovSalida;
			this.m_ExceptuarPagos=m_ExceptuarPagos;
			this.m_CancelarEstadia=m_CancelarEstadia;
			this.m_Observaciones = m_Observaciones;
            this.m_Anio = m_Anio;
            this.m_Activo = m_Activo;
		}

		//Propiedades
		public string NumeroOrden
		{
			get { return m_NumeroOrden; }
			set { m_NumeroOrden = value; }
		}
		public string NumeroTramite
		{
			get { return m_NumeroTramite; }
			set { m_NumeroTramite = value; }
		}
		public int IdMotivoOrden
		{
			get { return m_IdMotivoOrden; }
			set { m_IdMotivoOrden = value; }
		}
		public DateTime FechaOrden
		{
			get { return m_FechaOrden; }
			set { m_FechaOrden = value; }
		}
		public DateTime FechaIngreso
		{
			get { return m_FechaIngreso; }
			set { m_FechaIngreso = value; }
		}
		public DateTime? FechaSalida
		{
			get { return m_FechaSalida; }
			set { m_FechaSalida = value; }
		}
		public string Paterno
		{
			get { return m_Paterno; }
			set { m_Paterno = value; }
		}
		public string Materno
		{
			get { return m_Materno; }
			set { m_Materno = value; }
		}
		public string Nombre
		{
			get { return m_Nombre; }
			set { m_Nombre = value; }
		}
		public string IdPaisNacionalidad
		{
			get { return m_IdPaisNacionalidad; }
			set { m_IdPaisNacionalidad = value; }
		}
		public string IdDocumento
		{
			get { return m_IdDocumento; }
			set { m_IdDocumento = value; }
		}
		public string NroDocumento
		{
			get { return m_NroDocumento; }
			set { m_NroDocumento = value; }
		}
		public string Resolucion
		{
			get { return m_Resolucion; }
			set { m_Resolucion = value; }
		}
		public DateTime? FechaResolucion
		{
			get { return m_FechaResolucion; }
			set { m_FechaResolucion = value; }
		}
		public string Expediente
		{
			get { return m_Expediente; }
			set { m_Expediente = value; }
		}
		public string Dictamen
		{
			get { return m_Dictamen; }
			set { m_Dictamen = value; }
		}
		public DateTime FechaDictamen
		{
			get { return m_FechaDictamen; }
			set { m_FechaDictamen = value; }
		}
		public string TipoTiempo
		{
			get { return m_TipoTiempo; }
			set { m_TipoTiempo = value; }
		}
		/// <summary>
		/// Decodes on each read: "A" gives "Años", "M" gives "Meses", "D" gives "Días", and
		/// anything else, including null or a lowercase "m", gives "&lt;Desconocido&gt;".
		/// </summary>
		public string TipoTiempoDesc
		{
			get { return m_TipoTiempo == "A" ? "Años" : m_TipoTiempo == "M" ? "Meses" : m_TipoTiempo == "D" ? "Días" : "<Desconocido>"; }
		}
		public int? Tiempo
		{
			get { return m_Tiempo; }
			set { m_Tiempo = value; }
		}
		public bool Salida
		{
			get { return m_Salida; }
			set { m_Salida = value; }
		}
		public string IdMovSalida
		{
			get { return m_IdMovSalida; }
			set { m_IdMovSalida = value; }
		}
		public bool ExceptuarPagos
		{
			get { return m_ExceptuarPagos; }
			set { m_ExceptuarPagos = value; }
		}
		public bool CancelarEstadia
		{
			get { return m_CancelarEstadia; }
			set { m_CancelarEstadia = value; }
		}
		public string Observaciones
		{
			get { return m_Observaciones; }
			set { m_Observaciones = value; }
		}
		public bool Activo
		{
			get { return m_Activo; }
			set { m_Activo = value; }
		}

        /// <summary>
        /// The property name differs in case from the m_idDependencia field; only this setter fills
        /// it.
        /// </summary>
        public string IdDependencia
        {
            get { return m_idDependencia; }
            set { m_idDependencia = value; }
        }
        public int IdOrden
        {
            get { return m_IdOrden; }
            set { m_IdOrden = value; }
        }
        public int Anio
        {
            get { return m_Anio; }
            set { m_Anio = value; }
        }
 	}
}
