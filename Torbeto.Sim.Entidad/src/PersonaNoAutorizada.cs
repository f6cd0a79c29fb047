/*
 * Gathers the data for one listed person: names, sex, birth date, birth and nationality country
 * codes with their names, document numbers, institution, reason and alert values, a measure with
 * start and end dates plus nNumCant and sTipoCant, and audit and session values. The only
 * constructor sets sTipo to an empty string and leaves everything else at its default, so callers
 * fill the properties one by one. Each property stores and returns its field with no checks.
 * Several values exist twice in different shapes, such as the institution and invalidation
 * document identifiers, and each copy is its own field.
 */
using System;
 
 
namespace Torbeto.Sim.Entidad {
 
/// <summary>
    /// Clase/Entidad - Personas no autorizadas a registrar pagos (Refiere DocRefPersona a una persona, pero es temporal, entonces cuando se quita de la lista queda referido a null)
    /// </summary>
    [Serializable]
    public class PersonaNoAutorizada
    {
        //Atributo adicional para que guarde el tipo proveniente de la consulta. NO esta en la tabla original.
        string m_sTipo;
        /// <summary>
        /// Plain int keys default to 0, so an unset IdCorrela or IdDocInvalidacion reads 0 rather
        /// than null.
        /// </summary>
        int m_IdCorrela;
        int m_IdDocInvalidacion;
        string m_IdPaisNacimiento;
        string m_nombrePaisNacimiento;
        string m_IdPaisNacionalidad;
        string m_nombrePaisNacionalidad;
        string m_Paterno;
        string m_Materno;
        string m_Nombre;
        string m_Sexo;
        /// <summary>
        /// Nullable, so an unknown birth date can be kept as null.
        /// </summary>
        DateTime? m_FechaNacimiento;
        bool m_Activo;
        string m_Observaciones;
        string m_IdInstitucion;
        string m_Institucion;
        string m_Motivo;
        string m_Alerta;
        string m_Flag;

        /// <summary>
        /// Holds the DocInvalidacion object as given, by reference. It is null until assigned and
        /// is separate from the IdDocInvalidacion number and from the sIdDocInvalida and
        /// sNumDocInvalida strings.
        /// </summary>
        DocInvalidacion m_DocInvalidacion;
        string m_IdMotivoInv;
        string m_IdAlertaInv;
        /// <summary>
        /// Unlike the other dates, this one is not nullable, so an unset cancellation date reads
        /// DateTime.MinValue.
        /// </summary>
        DateTime m_FechaCancelacion;
        /// <summary>
        /// Declared public, so any code can read or write it directly as well as through the
        /// DocRefPersona property; both routes change the same value.
        /// </summary>
        public string m_DocRefPersona;
        
           string        m_sIdDocumento;       
           string        m_sNumDocIdentidad;
           int           m_TipoAlerta;
           int           m_nIdMotivo;
           int           m_nNumCant;
           string        m_sTipoCant;
           /// <summary>
           /// Held as a string despite its b prefix, so whatever text the caller supplies is kept
           /// as is; no conversion to bool happens here.
           /// </summary>
           string        m_bNoPrecisaPlazo;
           string        m_sDescripcion;
           DateTime?     m_dFechaInicioMedida;
           string        m_s_NomMotivo;

           string m_sIdDocInvalida;
           string m_sNumDocInvalida;
           /// <summary>
           /// Separate from m_IdInstitucion: setting sIdInstitucion leaves IdInstitucion unchanged,
           /// and the reverse holds too.
           /// </summary>
           string m_sIdInstitucion;
           DateTime? m_dFechaFinMedida;

           DateTime? m_dFechaHoraAud;

           int m_idSesion;


           
        /// <summary>
        /// Sets sTipo so that it reads empty instead of null on a fresh object. Every other string
        /// stays null, the numbers stay 0 and Activo stays false.
        /// </summary>
        public PersonaNoAutorizada()
        {
            sTipo = "";
        }

        #region "Get&Set"

        

        public int IdSesion
        {
            get { return m_idSesion; }
            set { m_idSesion = value; }
        }
        public string sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }
        public int IdCorrela
        {
            get { return m_IdCorrela; }
            set { m_IdCorrela = value; }
        }

        public int IdDocInvalidacion
        {
            get { return m_IdDocInvalidacion; }
            set { m_IdDocInvalidacion = value; }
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
      
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public DocInvalidacion DocInvalidacion
        {
            get { return m_DocInvalidacion; }
            set { m_DocInvalidacion = value; }
        }
        /// <summary>
        /// Singular name over the plural m_Observaciones field; both refer to the same value.
        /// </summary>
        public string Observacion
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        public string IdInstitucion
        {
            get { return m_IdInstitucion; }
            set { m_IdInstitucion = value; }
        }
        public string Institucion
        {
            get { return m_Institucion; }
            set { m_Institucion = value; }
        }
        public string Motivo
        {
            get { return m_Motivo; }
            set { m_Motivo = value; }
        }
        public string Alerta
        {
            get { return m_Alerta; }
            set { m_Alerta = value; }
        }
        public string Flag
        {
            get { return m_Flag; }
            set { m_Flag = value; }
        }
        
        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }
        public string nombrePaisNacimiento
        {
            get { return m_nombrePaisNacimiento; }
            set { m_nombrePaisNacimiento = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        public string nombrePaisNacionalidad
        {
            get { return m_nombrePaisNacionalidad; }
            set { m_nombrePaisNacionalidad = value; }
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
        public string IdMotivoInv
        {
            get { return m_IdMotivoInv; }
            set { m_IdMotivoInv = value; }
        }
        public string IdAlertaInv
        {
            get { return m_IdAlertaInv;  }
            set { m_IdAlertaInv = value; }
        }
        public DateTime FechaCancelacion
        {
            get { return m_FechaCancelacion; }
            set { m_FechaCancelacion = value; }
        }
        public string DocRefPersona
        {
            get { return m_DocRefPersona; }
            set { m_DocRefPersona = value; }
        }
        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }
      
        public string sNumDocIdentidad
        {
            get { return m_sNumDocIdentidad; }
            set { m_sNumDocIdentidad = value; }
        }

        /// <summary>
        /// TipoAlerta is an int while Alerta and IdAlertaInv are strings. Each has its own field,
        /// and none is derived from another.
        /// </summary>
        public int TipoAlerta
        {
            get { return m_TipoAlerta; }
            set { m_TipoAlerta = value; }
        }
        public int nIdMotivo
        {
            get { return m_nIdMotivo; }
            set { m_nIdMotivo = value; }
        }

        public int nNumCant
        {
            get { return m_nNumCant; }
            set { m_nNumCant = value; }
        }

        public string sTipoCant
        {
            get { return m_sTipoCant; }
            set { m_sTipoCant = value; }
        }

        public string bNoPrecisaPlazo
        {
            get { return m_bNoPrecisaPlazo; }
            set { m_bNoPrecisaPlazo = value; }
        }

        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }
        public string sIdDocInvalida
        {
            get { return m_sIdDocInvalida; }
            set { m_sIdDocInvalida = value; }
        }
        public string sNumDocInvalida
        {
            get { return m_sNumDocInvalida; }
            set { m_sNumDocInvalida = value; }
        }
        public string sIdInstitucion
        {
            get { return m_sIdInstitucion; }
            set { m_sIdInstitucion = value; }
        }

        public string s_NomMotivo
        {
            get { return m_s_NomMotivo; }
            set { m_s_NomMotivo = value; }
        }

        

        /// <summary>
        /// The start and end dates of the measure are nullable and independent; for example,
        /// setting only dFechaInicioMedida leaves dFechaFinMedida null.
        /// </summary>
        public DateTime? dFechaInicioMedida
        {
            get { return m_dFechaInicioMedida; }
            set { m_dFechaInicioMedida = value; }
        }
        public DateTime? dFechaFinMedida
        {
            get { return m_dFechaFinMedida; }
            set { m_dFechaFinMedida = value; }
        }
        /// <summary>
        /// Nullable here, while Voucher and ImagenExtranjero keep their audit time as a
        /// non-nullable DateTime.
        /// </summary>
        public DateTime? dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }
        #endregion
    }
}
