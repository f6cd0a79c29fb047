/*
 * Holds a person's name parts, birth data, countries and relationship data as a serializable
 * object with pass-through properties and no checks. The ten-argument constructor fills the name
 * parts, birth data, nationality, city, note and flag; IdFamiliar, IdPersona, IdParentesco,
 * DescParentesco, IdPaisResidencia and the two RepLegal fields are left for callers to set
 * afterwards. Several values are nullable so that an unknown date, person id or relationship reads
 * as null rather than a default.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Familiar
    {
        private int m_IdFamiliar;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        /// <summary>
        /// Nullable so an unknown birth date stays null; the parameterless constructor leaves it
        /// null, while the other constructor always gives it a value.
        /// </summary>
        private DateTime? m_FechaNacimiento;
        private string m_Sexo;
        private string m_IdPaisNacimiento;
        private string m_Observaciones;
        private bool m_Activo;
        /// <summary>
        /// Null until assigned; neither constructor sets it.
        /// </summary>
        private Guid? m_IdPersona;
        private int? m_IdParentesco; 
        private string m_DescParentesco;
        private string m_sIdPaisResidencia;
        private string m_IdPaisNacionalidad;
        private string m_CiudadNac;	
        /// <summary>
        /// These two lack the m_ prefix but are exposed through IdDocRepLegal and NumDocRepLegal
        /// like any other field.
        /// </summary>
        private string sIdDocRepLegal;
        private string sNumDocRepLegal;
        public Familiar()
        {
        }

        /// <summary>
        /// The DateTime parameter is not nullable and converts implicitly to DateTime?, so an
        /// instance built here has FechaNacimiento set, to DateTime.MinValue if the caller passes
        /// default.
        /// </summary>
        public Familiar(string m_Paterno, string m_Materno, string m_Nombre, DateTime m_FechaNacimiento, string m_Sexo, string m_IdPaisNacimiento, 
            string m_Observaciones, bool m_Activo,string m_IdPaisNacionalidad, string m_CiudadNac)
        {
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_Sexo = m_Sexo;
            this.m_IdPaisNacimiento = m_IdPaisNacimiento;
            // Goes through the Observaciones property rather than the field; the setter only
            // stores the value, so the outcome equals a direct field assignment.
            this.Observaciones = m_Observaciones;
            this.m_Activo = m_Activo;
            this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
            this.m_CiudadNac = m_CiudadNac;
        }

        public string IdDocRepLegal
        {
            get { return sIdDocRepLegal; }
            set { sIdDocRepLegal = value; }
        }

        public string NumDocRepLegal
        {
            get { return sNumDocRepLegal; }
            set { sNumDocRepLegal = value; }
        }
        public int IdFamiliar
        {
            get { return m_IdFamiliar; }
            set { m_IdFamiliar = value; }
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

        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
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
        public Guid? IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public int? IdParentesco
        {
            get { return m_IdParentesco; }
            set { m_IdParentesco = value; }
        }

        public string DescParentesco
        {
            get { return m_DescParentesco; }
            set { m_DescParentesco = value; }
        }

        public string IdPaisResidencia
        {
            get { return m_sIdPaisResidencia; }
            set { m_sIdPaisResidencia = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public string CiudadNac
        {
            get { return m_CiudadNac; }
            set { m_CiudadNac = value; }
        }
    }
}
