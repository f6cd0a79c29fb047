/*
 * Holds one passport requisition record: the person's Guid, names, birth date, parents' names,
 * address and phone, the dependency, the requisition state and date, and stage, station and user
 * values. Each property maps one-to-one to a field with no logic, so descriptive values such as
 * DependenciaNombre are stored next to their ids without being looked up or kept in step.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RQPasaporte
    {
        /// <summary>
        /// A Guid is a value type, so an unset idpersona cannot be told apart by a null check.
        /// </summary>
        private Guid m_idpersona;
        private string m_NumeroTramite;
        /// <summary>
        /// Non-nullable DateTime fields default to DateTime.MinValue, so FechaHora,
        /// FechaNacimiento, FechaRQ and fechaetapa read as that value until assigned, and no null
        /// check can tell unset from a real date.
        /// </summary>
        private DateTime m_FechaHora;
        private string m_EstadoRQ;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private DateTime m_FechaNacimiento;
        private string m_NombrePadre;
        private string m_NombreMadre;
        private string m_IdDependencia;
        private string m_Domicilio;
        private string m_IdUbigeoDomicilio;
        private string m_Telefono;
        private DateTime m_FechaRQ;
        private string m_TipoTramite;

        /// <summary>
        /// Display texts kept next to IdDependencia and IdUbigeoDomicilio; setting an id does not
        /// update them, so both must be filled by whoever loads the record.
        /// </summary>
        private string m_DependenciaNombre;
        private string m_UbigeoDomicilio;

        /// <summary>
        /// Stage values are held as strings here (usuario, estacion, etapa), whereas EtapaTramite
        /// keeps operator and station as ints.
        /// </summary>
        private string m_usuario;
        private string m_estacion;
        private string m_etapa;
        private DateTime m_fechaetapa;
        public RQPasaporte()
        {
        }

        /// <summary>
        /// Lower-case property names are kept as declared; serializers that map by member name,
        /// such as XmlSerializer, emit them in that form, so renaming changes the serialized shape.
        /// </summary>
        public Guid idpersona
        {
            get { return m_idpersona; }
            set { m_idpersona = value; }
        }

        public string usuario
        {
            get { return m_usuario; }
            set { m_usuario = value; }
        }

        public string estacion
        {
            get { return m_estacion; }
            set { m_estacion = value; }
        }

        public string etapa
        {
            get { return m_etapa; }
            set { m_etapa = value; }
        }

        public DateTime fechaetapa
        {
            get { return m_fechaetapa; }
            set { m_fechaetapa = value; }
        }


        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public string EstadoRQ
        {
            get { return m_EstadoRQ; }
            set { m_EstadoRQ = value; }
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

        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string NombrePadre
        {
            get { return m_NombrePadre; }
            set { m_NombrePadre = value; }
        }

        public string NombreMadre
        {
            get { return m_NombreMadre; }
            set { m_NombreMadre = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }

        public string IdUbigeoDomicilio
        {
            get { return m_IdUbigeoDomicilio; }
            set { m_IdUbigeoDomicilio = value; }
        }

        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }

        public DateTime FechaRQ
        {
            get { return m_FechaRQ; }
            set { m_FechaRQ = value; }
        }

        public string DependenciaNombre
        {
            get { return m_DependenciaNombre; }
            set { m_DependenciaNombre = value; }
        }

        public string UbigeoDomicilio
        {
            get { return m_UbigeoDomicilio; }
            set { m_UbigeoDomicilio = value; }
        }

        public string TipoTramite
        {
            get { return m_TipoTramite; }
            set { m_TipoTramite = value; }
        }
    }
}
