/*
 * Holds one flat, serializable audit-report record made of strings, three dates, an int and a
 * Guid, exposed as plain get/set properties over private fields. Nothing validates, converts or
 * links the values. Each setter stores exactly what it is given and each getter returns it
 * unchanged, so callers can fill the record field by field in any order. Fields that are never set
 * keep their type defaults: null strings, zero for Permanencia, Guid.Empty for IdPersona and
 * DateTime.MinValue for the three dates.
 */
using System;
 

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy the private m_ fields directly. Renaming or
    /// retyping a field therefore changes the serialized shape even when the property names stay
    /// the same.
    /// </summary>
    [Serializable]
 
    public class AuditoriaReporteMovMigraPers
    {


        private string m_TipoMov;
        /// <summary>
        /// FechaMov and m_fechaDig (exposed as FechaDig) are separate DateTime values, and neither
        /// is derived from the other. An unset one reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_FechaMov;
        private DateTime m_fechaDig;
        private string m_Calmig_Desc;
        private string m_DependenciaControl;
        private string m_DependenciaDigita;
        private string m_ProcDest;
        private string m_Aerolinea;
        private string m_Pasaporte;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_IdDocControl;
        private string m_DocControl;
        /// <summary>
        /// Permanencia is the only int in the record. It starts at 0, and the setter accepts any
        /// value, negatives included, because no range is enforced.
        /// </summary>
        private int m_Permanencia;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombres;
        /// <summary>
        /// Nacimiento is kept as free text, while m_fechaNac (FechaNac) is a DateTime. The class
        /// does not keep the two in step, so setting one leaves the other as it was.
        /// </summary>
        private string m_Nacimiento;
        private string m_Nacionalidad;
        private string m_Residencia;
        private string m_pasaporteActual;
        private DateTime m_fechaNac;
        private string m_Sexo;
        private string m_Ocupacion;
        private string m_EstadoCivil;
        /// <summary>
        /// Idmovmigratorio is held as a string rather than a number, so it keeps whatever text form
        /// the caller supplies, leading zeros included.
        /// </summary>
        private string m_Idmovmigratorio;
        private string m_Observaciones;
        /// <summary>
        /// IdPersona is a Guid value type, so an unset record reports Guid.Empty, not null. Callers
        /// testing for a missing value must compare against Guid.Empty.
        /// </summary>
        private Guid m_IdPersona;
        private string m_Operador;
        private string m_idMedTransporte;
        private string m_correlativo;
        private string m_tipo;
        private string m_IdModulo;


        #region "Constructores"
        /// <summary>
        /// The parameterless constructor assigns nothing, leaving every field at its default until
        /// properties are set.
        /// </summary>
        public AuditoriaReporteMovMigraPers()
        { }
        #endregion

        #region "Propiedades"

        public string TipoMov
        {
            get { return m_TipoMov; }
            set { m_TipoMov = value; }
        }
        public DateTime FechaMov
        {
            get { return m_FechaMov; }
            set { m_FechaMov = value; }
        }
        public string Calmig_Desc
        {
            get { return m_Calmig_Desc; }
            set { m_Calmig_Desc = value; }
        }
        public string DependenciaControl
        {
            get { return m_DependenciaControl; }
            set { m_DependenciaControl = value; }
        }
        public string ProcDest
        {
            get { return m_ProcDest; }
            set { m_ProcDest = value; }
        }
        public string Aerolinea
        {
            get { return m_Aerolinea; }
            set { m_Aerolinea = value; }
        }
        public string Pasaporte
        {
            get { return m_Pasaporte; }
            set { m_Pasaporte = value; }
        }

        public string DocControl
        {
            get { return m_DocControl; }
            set { m_DocControl = value; }
        }
        public int Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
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
        public string Nacimiento
        {
            get { return m_Nacimiento; }
            set { m_Nacimiento = value; }
        }
        public string Nacionalidad
        {
            get { return m_Nacionalidad; }
            set { m_Nacionalidad = value; }
        }
        public string Residencia
        {
            get { return m_Residencia; }
            set { m_Residencia = value; }
        }
        public string PasaporteActual
        {
            get { return m_pasaporteActual; }
            set { m_pasaporteActual = value; }
        }

        public DateTime FechaNac
        {
            get { return m_fechaNac; }
            set { m_fechaNac = value; }
        }

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public string Ocupacion
        {
            get { return m_Ocupacion; }
            set { m_Ocupacion = value; }
        }
        public string EstadoCivil
        {
            get { return m_EstadoCivil; }
            set { m_EstadoCivil = value; }
        }
        public string Idmovmigratorio
        {
            get { return m_Idmovmigratorio; }
            set { m_Idmovmigratorio = value; }
        }


        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public DateTime FechaDig
        {
            get { return m_fechaDig; }
            set { m_fechaDig = value; }
        }
        public string DependenciaDigita
        {
            get { return m_DependenciaDigita; }
            set { m_DependenciaDigita = value; }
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

        public string IdDocControl
        {
            get { return m_IdDocControl; }
            set { m_IdDocControl = value; }
        }

        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        public string IdMedTransporte
        {
            get { return m_idMedTransporte; }
            set { m_idMedTransporte = value; }
        }

        public string Correlativo
        {
            get { return m_correlativo; }
            set { m_correlativo = value; }
        }

        /// <summary>
        /// Tipo and IdModulo also appear, with the same names and string type, on
        /// AuditoriaReportePersona and AuditoriaReportes in this namespace. The three classes share
        /// no base type, so each carries its own copy.
        /// </summary>
        public string Tipo
        {
            get { return m_tipo; }
            set { m_tipo = value; }
        }
        public string IdModulo
        {
            get { return m_IdModulo; }
            set { m_IdModulo = value; }
        }

        #endregion
    }
}
