using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que almacena los datos de una persona retringida en CMM
    /// </summary>
    [Serializable]
    public class PersonaRestringidaCMM
    {
        /// <summary>
        /// With no arguments, idPersona starts as Guid.Empty, both dates start as
        /// DateTime.MinValue, and Titular and Tercero start as false.
        /// </summary>
        public PersonaRestringidaCMM() { }


        /// <summary>
        /// Tipo de documento de identidad de identificación
        /// </summary>
        private string m_IdDocumento;
        /// <summary>
        /// Tipo de documento de identidad de identificación
        /// </summary>
        public string IdDocumento
        {
            set { m_IdDocumento = value; }
            get { return m_IdDocumento; }
        }


        /// <summary>
        /// Numero de documento de identidad de identificación
        /// </summary>
        private string m_NumeroDocumento;
        /// <summary>
        /// Numero de documento de identidad de identificación 
        /// </summary>
        public string NumeroDocumento
        {
            set { m_NumeroDocumento = value; }
            get { return m_NumeroDocumento; }
        }


        /// <summary>
        /// Fecha de documento de identidad de identificación 
        /// </summary>
        private DateTime m_FechaDoc;
        /// <summary>
        /// Fecha de documento de identidad de identificación 
        /// </summary>
        public DateTime FechaDoc
        {
            // This is a non-nullable DateTime, so a missing document date reads DateTime.MinValue.
            set { m_FechaDoc = value; }
            get { return m_FechaDoc; }
        }


        /// <summary>
        /// Identificador Unico de la persona 
        /// </summary>
        private Guid m_idPersona;
        /// <summary>
        /// Identificador Unico de la persona 
        /// </summary>
        public Guid idPersona
        {
            // Guid.Empty is the value when no identifier has been assigned. The property name
            // starts with a lower-case letter, and serialized or bound consumers depend on that
            // exact spelling.
            set { m_idPersona = value; }
            get { return m_idPersona; }
        }


        /// <summary>
        /// Nombre de la persona, que se obtiene leyendo el Mrz del documento de viaje
        /// </summary>
        private string m_Nombre;
        /// <summary>
        /// Nombre de la persona, que se obtiene leyendo el Mrz del documento de viaje
        /// </summary>
        public System.String Nombre
        {
            set { m_Nombre = value; }
            get { return m_Nombre; }
        }


        /// <summary>
        /// Fecha de nacimiento de la persona
        /// </summary>
        private System.DateTime m_FechaNacimiento;
        /// <summary>
        /// Fecha de nacimiento de la persona
        /// </summary>
        public System.DateTime FechaNacimiento
        {
            set { m_FechaNacimiento = value; }
            get { return m_FechaNacimiento; }
        }


        /// <summary>
        /// Nacionalidad de la persona segun iso 3166-1 de tres caracteres
        /// </summary>
        private string m_Nacionalidad;
        /// <summary>
        /// Nacionalidad de la persona segun iso 3166-1 de tres caracteres
        /// </summary>
        public string Nacionalidad
        {
            // The setter accepts any string. The three-letter code format described above is not
            // enforced here.
            get { return m_Nacionalidad; }
            set { m_Nacionalidad = value; }
        }


        /// <summary>
        ///Apellido paterno de la persona
        /// </summary>
        private string m_Paterno;
        /// <summary>
        ///Apellido paterno de la persona
        /// </summary>
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }


        /// <summary>
        /// Apellido Materno de la persona
        /// </summary>
        private string m_Materno;
        /// <summary>
        /// Apellido Materno de la persona
        /// </summary>
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }


        /// <summary>
        /// Sexo de la persona 
        /// </summary>
        private string m_Sexo;
        /// <summary>
        /// Sexo de la persona 
        /// </summary>
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }


        /// <summary>
        /// Ubigeo de la direccion de la persona
        /// </summary>
        private string m_Ubigeo;
        /// <summary>
        /// Ubigeo de la direccion de la persona
        /// </summary>
        public string Ubigeo
        {
            set { m_Ubigeo = value; }
            get { return m_Ubigeo; }
        }


        /// <summary>
        /// Dirección de la persona
        /// </summary>
        private string m_Domicilio;
        /// <summary>
        /// Dirección de la persona
        /// </summary>
        public string Domicilio
        {
            set { m_Domicilio = value; }
            get { return m_Domicilio; }
        }


        /// <summary>
        /// Direccion elctronica de la persona
        /// </summary>
        private string m_Email;
        /// <summary>
        /// Direccion elctronica de la persona
        /// </summary>
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }


        /// <summary>
        /// Telefono de la persona
        /// </summary>
        private string m_Telefono;
        /// <summary>
        /// Telefono de la persona
        /// </summary>
        public string Telefono
        {
            set { m_Telefono = value; }
            get { return m_Telefono; }
        }


        /// <summary>
        /// Esta en restriccion por que es Titular
        /// </summary>
        bool m_Titular;
        /// <summary>
        /// Esta en restriccion por que es Titular
        /// </summary>
        public bool Titular
        {
            // Titular and Tercero are independent flags. Nothing prevents both from being true or
            // both from being false.
            set { m_Titular = value; }
            get { return m_Titular; }
        }


        /// <summary>
        /// Esta en restriccion por que es un tercero asociado
        /// </summary>
        bool m_Tercero;
        /// <summary>
        /// Esta en restriccion por que es un tercero asociado
        /// </summary>
        public bool Tercero
        {
            set { m_Tercero = value; }
            get { return m_Tercero; }
        }
    }
}
