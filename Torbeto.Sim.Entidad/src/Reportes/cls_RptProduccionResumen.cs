/*
 * Defines three serializable report row types, each a set of plain properties over private fields
 * with no logic of its own. RptProduccionResumen summarizes by itinerary with a movement count,
 * and ReporteAtencion pairs an entry with a count. OficiodeEntrega holds one person's details with
 * travel information. Only OficiodeEntrega gives any field a starting value.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable()]
    public class RptProduccionResumen
    {
        private string m_IdItinerario;
        private string m_CodAnterior;
        private string m_NombreRazon;
        private string m_NumeroNave;
        private string m_IdPais;
        private string m_IdCiudad;
        /// <summary>
        /// The only numeric field; every other column of this row is a string.
        /// </summary>
        private int m_CantidadMov;


        /// <summary>
        /// Leaves every field at its default, so strings read null and CantidadMov reads 0 until
        /// set.
        /// </summary>
        public RptProduccionResumen() { }

        public string IdItinerario
        {
             get { return m_IdItinerario; }
            set { m_IdItinerario = value; }
        }
        public string CodAnterior
        {
            get { return m_CodAnterior; }
            set { m_CodAnterior = value; }
        }

        public string NombreRazon
        {
            get { return m_NombreRazon; }
            set { m_NombreRazon = value; }
        }

        public string NumeroNave
        {
             get { return m_NumeroNave; }
            set { m_NumeroNave = value; }
        }
        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }
        public string IdCiudad
        {
            get { return m_IdCiudad; }
            set { m_IdCiudad = value; }
        }
        public int CantidadMov
        {
             get { return m_CantidadMov; }
            set { m_CantidadMov = value; }
        }

    }

    /// <summary>
    /// Follows the same pattern as the row above: a parameterless constructor that sets nothing, so
    /// Sigla, Descripcion and Nombre start null and Cantidad starts at 0.
    /// </summary>
    [Serializable()]
    public class ReporteAtencion
    {
        private string m_Sigla;
        private string m_Descripcion;
        private string m_Nombre;
        private int m_Cantidad;

        public ReporteAtencion() { }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }
		
		public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }


        public int Cantidad
        {
            get { return m_Cantidad; }
            set { m_Cantidad = value; }
        }
    }


    /// <summary>
    /// Unlike the two classes above, this class declares each field next to its property, and its
    /// constructor assigns a value.
    /// </summary>
    [Serializable()]
    public class OficiodeEntrega
    {
        public OficiodeEntrega() {
            // Only sItinerario gets a starting value; every other string here starts null, so
            // readers must expect null for all text except this one.
            this.sItinerario = "";
        }

        private string m_numeroOficio;

        public string NumeroOficio
        {
            get { return m_numeroOficio; }
            set { m_numeroOficio = value; }
        }
        private string m_Dependencia;

        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }

        private string m_nombres;

        public string Nombres
        {
            get { return m_nombres; }
            set { m_nombres = value; }
        }
        /// <summary>
        /// A non-nullable DateTime, so an unset birth date reads as DateTime.MinValue and cannot be
        /// told apart from that value.
        /// </summary>
        private DateTime m_nacimiento;

        public DateTime Nacimiento
        {
            get { return m_nacimiento; }
            set { m_nacimiento = value; }
        }

        private string m_sexo;

        public string Sexo
        {
            get { return m_sexo; }
            set { m_sexo = value; }
        }

        private string m_nacionalidad;

        public string Nacionalidad
        {
            get { return m_nacionalidad; }
            set { m_nacionalidad = value; }
        }

        private string m_Documento;

        public string Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }


        private string m_vuelo;

        public string Vuelo
        {
            get { return m_vuelo; }
            set { m_vuelo = value; }
        }

        private string m_paisProdes;

        public string PaisProdes
        {
            get { return m_paisProdes; }
            set { m_paisProdes = value; }
        }

        private string m_ciudadprodes;

        public string Ciudadprodes
        {
            get { return m_ciudadprodes; }
            set { m_ciudadprodes = value; }
        }

        private string m_lineaAerea;

        public string LineaAerea
        {
            get { return m_lineaAerea; }
            set { m_lineaAerea = value; }
        }

        private string m_tipoMov;

        public string TipoMov
        {
            get { return m_tipoMov; }
            set { m_tipoMov = value; }
        }

        /// <summary>
        /// The one string the constructor initialises, so it reads as an empty string, never null,
        /// unless a caller assigns null.
        /// </summary>
        private string m_sItinerario;

        public string sItinerario
        {
            get { return m_sItinerario; }
            set { m_sItinerario = value; }
        }
    }
}
