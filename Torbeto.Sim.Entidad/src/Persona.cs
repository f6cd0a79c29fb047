/*
 * Persona is a serializable data holder for one person's identity, documents, biometric images,
 * migration status and query results. Each property reads and writes one private field with no
 * validation, so any value, null included, is stored as given. The only defaults are Activo true,
 * sEstadoAntecendente "SIN", ConsOblevan false and two empty document lists. DescripcionSexo is
 * the only computed member. Because of [Serializable], every field is serialized with the object,
 * including the Pasaporte, DocPersona and PersonaDatosAdicional instances it references, so binary
 * serialization only succeeds if those types are serializable too.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Persona
    {

        #region ATRIBUTOS

        /// <summary>
        /// Holds Guid.Empty until assigned, because nothing here generates an id.
        /// </summary>
        private Guid m_IdPersona;
        private string m_Nombre;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        /// <summary>
        /// Not nullable, so an unset birth date reads as DateTime.MinValue rather than null, unlike
        /// the nullable dates further down.
        /// </summary>
        private DateTime m_FechaNacimiento;
        /// <summary>
        /// DescripcionSexo compares this with "M" and "F"; any other code is still accepted and
        /// stored.
        /// </summary>
        private string m_Sexo;
        private string m_Observaciones;
        private string m_IdProfesion;
        private string m_IdEstadoCivil;
     
        /// <summary>
        /// Unlike the other Id fields this is an int, so an unset value reads as 0, not null.
        /// </summary>
        private int m_IdCalidad;
        private string m_IdPaisNacimiento;
        private string m_IdPaisResidencia;
        private string m_IdPaisNacionalidad;
        /// <summary>
        /// The photo, signature and fingerprint arrays are stored by reference, so a caller that
        /// changes an array after setting it also changes this Persona's data.
        /// </summary>
        private byte[] m_foto;
        private byte[] m_firma;
        private byte[] m_huella;
        private string m_CodAnterior;
        private string m_IdDocViaje;
        private string m_NumDocViaje;
        private string m_IdDocIdentidad;
        private string m_NumDocIdentidad;
        /// <summary>
        /// Starts true, so a new Persona counts as active until it is explicitly cleared.
        /// </summary>
        private bool m_Activo = true;
        private int m_Permanencia;
        /// <summary>
        /// Stays null until assigned, which lets callers tell "not set" apart from a real date.
        /// </summary>
        private DateTime? m_UltimoIngreso;
        /// <summary>
        /// This is three-valued: true, false, or null when nothing has been assigned.
        /// </summary>
        private bool? m_EnElPais;
        private string m_UltimoPasaporte;
        /// <summary>
        /// Kept separately from the m_UltimoPasaporte string, and nothing in this class keeps the
        /// two consistent.
        /// </summary>
        private Pasaporte m_pasaporte;
        private string m_nomape;
        private int m_deuda;

        /// <summary>
        /// Both lists start empty rather than null, so callers can Add to them straight away unless
        /// a setter has replaced them with null.
        /// </summary>
        private List<DocPersona> m_DocPersona = new List<DocPersona>();
        private List<DocPersona> m_DocDuplicados = new List<DocPersona>();
        
        private string m_nombreCalMigratoria;

        /// <summary>
        /// False by default, so a new Persona carries no recorded consent for the OBLEVAN lookup
        /// until it is set.
        /// </summary>
        private bool bConsOblevan;
        /// <summary>
        /// Nothing here fills this in when ConsOblevan changes, so it stays null until set on its
        /// own.
        /// </summary>
        private DateTime? dFechaHoraOblevan;
        /// <summary>
        /// The constructor sets this to "SIN", so it is never null on a new instance.
        /// </summary>
        private string m_sEstadoAntecendente;
        private string m_sNombreDependencia;

        private byte[] m_xArchivoSustento;
        private string m_sNombreArchivo;

        private string m_sNacionalidad;
        private string m_sCalidadDesc;
        private string m_sCalidadSigla;
        private string m_sNumeroCE;

        /// <summary>
        /// The CE dates are nullable, so each one stays null until a value is supplied.
        /// </summary>
        private DateTime? m_dFechaEmision;
        private DateTime? m_dFechaCaducidad;
        private DateTime? m_dFechaVencRes;

        private string m_sNumeroTramiteVisa;

        //datos adicional
        private PersonaDatosAdicional m_oDatoAdicional;
        /// <summary>
        /// These movement-related ids are plain strings with no link to the Id fields above.
        /// </summary>
        private string m_sIdDependencia;
        private string m_sTipoMov;
        private string m_sIdPaisMov;
        private string m_sIdViaTransporte;
        private string m_sIdModuloDigita;
        
        /// <summary>
        /// Sets only the antecedent state, and every other field keeps its language default or
        /// initializer.
        /// </summary>
        public Persona()
        {
            // This default lasts until the sEstadoAntecendente setter overwrites it.
            m_sEstadoAntecendente = "SIN";
        }

        #endregion ATRIBUTOS

        /// <summary>
        /// This is an int that defaults to 0, so an unset debt cannot be told apart from zero.
        /// </summary>
        public int deuda
        {
            set { m_deuda = value; }
            get { return m_deuda; }
        }

        /// <summary>
        /// Atributo que contiene información acerca del Consentimiento de la Consulta en OBLEVAN
        /// </summary>
        public bool ConsOblevan
        {
            set { bConsOblevan = value; }
            get { return bConsOblevan; }
        }
        /// <summary>
        /// Atributo que contiene información acerca de la fecha a la que se realizó la consulta en Oblevan
        /// </summary>
        public DateTime? FechaHoraOblevan 
        {
            set { dFechaHoraOblevan = value; }
            get { return dFechaHoraOblevan; }
        }

        #region PROPIEDADES

        public Guid IdPersona
        {
            set { m_IdPersona = value; }
            get { return m_IdPersona; }
        }

        public string Nombre
        {
            set { m_Nombre = value; }
            get { return m_Nombre; }
        }

        public string ApellidoPaterno
        {
            set { m_ApellidoPaterno = value; }
            get { return m_ApellidoPaterno; }
        }

        public string ApellidoMaterno
        {
            set { m_ApellidoMaterno = value; }
            get { return m_ApellidoMaterno; }
        }

        public DateTime FechaNacimiento
        {
            set { m_FechaNacimiento = value; }
            get { return m_FechaNacimiento; }
        }

        public string Sexo
        {
            set { m_Sexo = value; }
            get { return m_Sexo; }
        }

        public string Observaciones
        {
            set { m_Observaciones = value; }
            get { return m_Observaciones; }
        }

        public bool Activo
        {
            set { m_Activo = value; }
            get { return m_Activo; }
        }

        public string IdProfesion
        {
            set { m_IdProfesion = value; }
            get { return m_IdProfesion; }
        }

        public string IdEstadoCivil
        {
            set { m_IdEstadoCivil = value; }
            get { return m_IdEstadoCivil; }
        }

        public int IdCalidad
        {
            set { m_IdCalidad = value; }
            get { return m_IdCalidad; }
        }

        public string IdPaisNacimiento
        {
            set { m_IdPaisNacimiento = value; }
            get { return m_IdPaisNacimiento; }
        }

        public string IdPaisResidencia
        {
            set { m_IdPaisResidencia = value; }
            get { return m_IdPaisResidencia; }
        }

        public string IdPaisNacionalidad
        {
            set { m_IdPaisNacionalidad = value; }
            get { return m_IdPaisNacionalidad; }
        }

        public string CodAnterior
        {
            set { m_CodAnterior = value; }
            get { return m_CodAnterior; }
        }

        public string IdDocViaje
        {
            set { m_IdDocViaje = value; }
            get { return m_IdDocViaje; }
        }

        public string NumDocViaje
        {
            set { m_NumDocViaje = value; }
            get { return m_NumDocViaje; }
        }

        public string IdDocIdentidad
        {
            set { m_IdDocIdentidad = value; }
            get { return m_IdDocIdentidad; }
        }

        public string NumDocIdentidad
        {
            set { m_NumDocIdentidad = value; }
            get { return m_NumDocIdentidad; }
        }

        public string DescripcionSexo
        {
            // The comparison is case-sensitive and falls back to the raw code. For example, "M"
            // gives "Masculino", "F" gives "Femenino", "m" gives "m - ???", and null gives " -
            // ???" because concatenating null yields an empty string. There is no setter.
            get { return (m_Sexo == "M" ? "Masculino" : (m_Sexo == "F" ? "Femenino" : m_Sexo + " - ???")); }
        }

        public byte[] Foto
        {
            set { m_foto = value; }
            get { return m_foto; }
        }

        public byte[] Firma
        {
            set { m_firma = value; }
            get { return m_firma; }
        }

        public byte[] Huella
        {
            set { m_huella = value; }
            get { return m_huella; }
        }

        /// <summary>
        /// The getter returns the live list, so changes made by a caller show up here, and the
        /// setter swaps in the whole list reference.
        /// </summary>
        public List<DocPersona> DocPersona
        {
            set { m_DocPersona = value; }
            get { return m_DocPersona; }
        }

        /// <summary>
        /// This works like DocPersona, holding a separate list that starts empty and is shared by
        /// reference.
        /// </summary>
        public List<DocPersona> DocDuplicados
        {
            set { m_DocDuplicados = value; }
            get { return m_DocDuplicados; }
        }

        public int Permanencia
        {
            set { m_Permanencia = value; }
            get { return m_Permanencia; }
        }

        public DateTime? UltimoIngreso
        {
            set { m_UltimoIngreso = value; }
            get { return m_UltimoIngreso; }
        }

        public bool? EnElPais
        {
            set { m_EnElPais = value; }
            get { return m_EnElPais; }
        }

        public string UltimoPasaporte
        {
            set { m_UltimoPasaporte = value; }
            get { return m_UltimoPasaporte; }
        }

        /// <summary>
        /// This returns the same Pasaporte instance that was stored, with no copy made.
        /// </summary>
        public Pasaporte Pasaporte
        {
            set { m_pasaporte = value; }
            get { return m_pasaporte; }
        }

        /// <summary>
        /// This is stored on its own and is not built from Nombre or the surnames, so it can
        /// disagree with them.
        /// </summary>
        public string nomape
        {
            set { m_nomape = value; }
            get { return m_nomape; }
        }

        /// <summary>
        /// Atributo que contiene la descripción de la calidad migratoria
        /// </summary>
        public string nombreCalMigratoria
        {
            get { return m_nombreCalMigratoria; }
            set { m_nombreCalMigratoria = value; }
        }

        /// <summary>
        /// Atributo que contiene informacion acerca del estado de antecedentes
        /// </summary>
        public string sEstadoAntecendente
        {
            // Assigning here replaces the "SIN" default set by the constructor.
            set { m_sEstadoAntecendente = value; }
            get { return m_sEstadoAntecendente; }
        }

        /// <summary>
        /// Atributo que contiene informacion de la dependencia
        /// </summary>
        public string sNombreDependencia
        {
            set { m_sNombreDependencia = value; }
            get { return m_sNombreDependencia; }
        }

        /// <summary>
        /// Atributo que contiene informacion de archivos Sutento
        /// </summary>
        public byte[] xArchivoSustento
        {
            // The file content is kept by reference, and sNombreArchivo is a separate field that
            // is not checked against it.
            set { m_xArchivoSustento = value; }
            get { return m_xArchivoSustento; }
        }

        /// <summary>
        /// Atributo que contiene informacion de nombre de Archivos Sustento
        /// </summary>
        public string sNombreArchivo
        {
            set { m_sNombreArchivo = value; }
            get { return m_sNombreArchivo; }
        }

        public string sNacionalidad
        {
            set { m_sNacionalidad = value; }
            get { return m_sNacionalidad; }
        }

        public string sCalidadDesc
        {
            set { m_sCalidadDesc = value; }
            get { return m_sCalidadDesc; }
        }

        public string sCalidadSigla
        {
            set { m_sCalidadSigla = value; }
            get { return m_sCalidadSigla; }
        }

        public string sNumeroCE
        {
            set { m_sNumeroCE = value; }
            get { return m_sNumeroCE; }
        }

        /// <summary>
        /// The public name carries a CE suffix, but the backing field is m_dFechaEmision.
        /// </summary>
        public DateTime? FechaEmisionCE
        {
            set { m_dFechaEmision = value; }
            get { return m_dFechaEmision; }
        }

        public DateTime? FechaCaducidadCE
        {
            set { m_dFechaCaducidad = value; }
            get { return m_dFechaCaducidad; }
        }

        public DateTime? FechaVencResCE
        {
            set { m_dFechaVencRes = value; }
            get { return m_dFechaVencRes; }
        }

        #region DATOS ADICIONALES
        /// <summary>
        /// This is null until assigned, because the constructor creates no PersonaDatosAdicional.
        /// </summary>
        public PersonaDatosAdicional oDatoAdicional
        {
            get { return m_oDatoAdicional; }
            set { m_oDatoAdicional = value; }
        }
        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }
        public string sTipoMov
        {
            get { return m_sTipoMov; }
            set { m_sTipoMov = value; }
        }
        public string sIdPaisMov
        {
            get { return m_sIdPaisMov; }
            set { m_sIdPaisMov = value; }
        }
        public string sIdViaTransporte
        {
            get { return m_sIdViaTransporte; }
            set { m_sIdViaTransporte = value; }
        }
        public string sIdModuloDigita
        {
            get { return m_sIdModuloDigita; }
            // This is the last of the additional movement fields, stored as given like the rest.
            set { m_sIdModuloDigita = value; }
        }
        #endregion DATOS ADICIONALES

        #endregion PROPIEDADES ADICNALES

    }
}
