/*
 * Carries one detail row of a case file: names, sex, birth date, nationality, document and status
 * values, plus identifiers for the detail, the person and the session. Values come in through one
 * of two constructors or through the properties, which store and return them with no checks.
 * Neither constructor sets IdDetalle or IdPersona, so those stay 0 and null until assigned. The
 * [Serializable] mark lets the runtime's formatters serialize the whole object, private fields
 * included.
 */
using System;
 

namespace Torbeto.Sim.Entidad {
    /// <summary>
    /// Clase/Entidad - Detalles del Expediente de Extranjeros
    /// </summary>
    [Serializable]
    public class DetalleExpediente
    {
        int m_IdDetalle;
        string m_NumeroExpediente;
        string m_Paterno;
        string m_Materno;
        string m_Nombre;
        string m_Sexo;
        /// <summary>
        /// Nullable so a missing birth date can be held as null. Only the parameterless constructor
        /// or the property setter can leave it null, since both other constructors take a
        /// non-nullable DateTime.
        /// </summary>
        DateTime? m_FechaNacimiento;
        string m_IdPaisNacionalidad;
        Guid? m_IdPersona;
        int? m_IdCalidad;
        string m_IdDocumento;
        string m_NumeroDoc;
        bool m_Activo;
        int m_IdSesion;
        #region "Get&Set"

        /// <summary>
        /// Leaves every field at its default: strings and nullables null, IdDetalle and IdSesion 0,
        /// Activo false.
        /// </summary>
        public DetalleExpediente()
        {
            
        }

        /// <summary>
        /// Parameters share the field names, so each assignment needs this. to reach the field;
        /// without it the parameter would be assigned to itself and the field would keep its
        /// default. IdSesion is not taken here and stays 0.
        /// </summary>
        public DetalleExpediente(string m_NumeroExpediente, string m_Paterno, string m_Materno, string m_Nombre, 
            string m_Sexo, DateTime m_FechaNacimiento, 
            string m_IdPaisNacionalidad, int? m_IdCalidad, string m_IdDocumento, 
            string m_NumeroDoc, bool m_Activo)
        {
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_Sexo = m_Sexo;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
            this.m_IdCalidad = m_IdCalidad;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_Activo = m_Activo;
        }

        /// <summary>
        /// Same as the previous constructor plus IdSesion; for example, passing 7 as the last
        /// argument makes IdSesion read 7, while the other overload leaves it at 0.
        /// </summary>
        public DetalleExpediente(string m_NumeroExpediente, string m_Paterno, string m_Materno, string m_Nombre, 
            string m_Sexo, DateTime m_FechaNacimiento, 
            string m_IdPaisNacionalidad, int? m_IdCalidad, string m_IdDocumento, 
            string m_NumeroDoc, bool m_Activo, int m_IdSesion)
        {
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_Sexo = m_Sexo;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
            this.m_IdCalidad = m_IdCalidad;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_Activo = m_Activo;
            this.m_IdSesion = m_IdSesion;
        }

        public int IdDetalle
        {
            get { return m_IdDetalle; }
            set { m_IdDetalle = value; }
        }

        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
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

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public Guid? IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public int? IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }
    }

        #endregion
}
