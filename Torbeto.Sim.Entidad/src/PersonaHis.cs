/*
 * Holds a snapshot of a person's personal and migratory data as a serializable object: names,
 * birth date, sex, profession, nationality, countries of birth and residence, marital status,
 * passport, migratory quality, residence type, physical description, entry or exit, district and
 * address. Apart from the nullable birth date, every value is a string, including codes that other
 * entities in this namespace keep as integers. As a result, the class converts and checks nothing,
 * and callers must parse these codes themselves.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class PersonaHis
    {
        private string m_IdPersona;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombres;
        /// <summary>
        /// Nullable so that an unknown birth date stays null instead of DateTime.MinValue; callers
        /// must check HasValue first, because reading Value when it is empty throws
        /// InvalidOperationException.
        /// </summary>
        private DateTime? m_FechaNacimiento;
        private string m_Sexo;
        private string m_IdProfesion;
        private string m_NacionId;
        private string m_IdPaisNacimiento;
        private string m_IdPaisResiden;
        /// <summary>
        /// A plain string code, not the EstadoCivil entity; inside this class the simple name
        /// EstadoCivil resolves to the property, so code here that needs the entity type has to
        /// qualify it with its namespace.
        /// </summary>
        private string m_EstadoCivil;
        /// <summary>
        /// Text here, while Insumo keeps a passport number as an int, so leading zeros survive in
        /// this class but would be lost after an integer conversion.
        /// </summary>
        private string m_PasNumero;
        private string m_IdCalidadMigra;
        private string m_IdTipoRes;
        private string m_Fisionomia;
        private string m_IngresoSalida;
        private string m_Distrito;
        private string m_Domicilio;


        /// <summary>
        /// Leaves every field null, so each property returns null until it is assigned.
        /// </summary>
        public PersonaHis()
        {
        }

        public string IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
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

        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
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

        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }

        public string NacionId
        {
            get { return m_NacionId; }
            set { m_NacionId = value; }
        }

        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }

        public string IdPaisResiden
        {
            get { return m_IdPaisResiden; }
            set { m_IdPaisResiden = value; }
        }

        public string EstadoCivil
        {
            get { return m_EstadoCivil; }
            set { m_EstadoCivil = value; }
        }

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }

        public string IdCalidadMigra
        {
            get { return m_IdCalidadMigra; }
            set { m_IdCalidadMigra = value; }
        }

        public string IdTipoRes
        {
            get { return m_IdTipoRes; }
            set { m_IdTipoRes = value; }
        }

        public string Fisionomia
        {
            get { return m_Fisionomia; }
            set { m_Fisionomia = value; }
        }

        public string IngresoSalida
        {
            get { return m_IngresoSalida; }
            set { m_IngresoSalida = value; }
        }

        public string Distrito
        {
            get { return m_Distrito; }
            set { m_Distrito = value; }
        }

        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }
    }
}
