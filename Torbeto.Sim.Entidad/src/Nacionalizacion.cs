/*
 * Holds one nationalisation record as thirty-four private fields behind matching get/set
 * properties with no logic. The parameterised constructor fills the first ten fields, from
 * IdNacionalizacion to NumeroTramite, and leaves the remaining twenty-four at their defaults for
 * later property sets. Several members use nullable types (Guid?, Int32?, DateTime?, Decimal?), so
 * an unset value reads null. The int, bool and non-nullable DateTime members read 0, false and
 * DateTime.MinValue instead.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable: runtime serialization writes each private field by name, so renaming a field
    /// changes the stored form.
    /// </summary>
    [System.Serializable]
    public class Nacionalizacion
    {
        #region Miembros Privados
        private int m_IdNacionalizacion;
        private string m_IdPaisResidencia;
        private string m_IdPaisNacionalidad;
        private int m_IdTipoNacionalizacion;
        private int m_IdMotivoNacionalidad;
        /// <summary>
        /// Non-nullable, so FechaInscripcion always holds a date, DateTime.MinValue when never set,
        /// while FechaNacionalidad can be null.
        /// </summary>
        private DateTime m_FechaInscripcion;
        private DateTime? m_FechaNacionalidad;
        private string m_IdLugarResidencia;
        private string m_Domicilio;
        private string m_NumeroTramite;

        /// <summary>
        /// Both person ids are Guid?, so null rather than Guid.Empty marks an id that was never
        /// set.
        /// </summary>
        private Guid? m_IdPersonaExt;
        private Guid? m_IdPersonaNac;
        /// <summary>
        /// Int32? is the same type as int?, so null and 0 are distinct states for FirmaDec.
        /// </summary>
        private Int32? m_FirmaDec;
        private String m_NumRegMatri;
        private DateTime? m_FechaRegMatri;
        private String m_IdUbigeoDirec;
        private string m_DirecRegMatri;
        private String m_IdConsulado;
        private String m_NumOficio;
        private String m_NumeroTituloMec;
        private String m_Observacion;
        private String m_PaternoNac;
        private String m_MaternoNac;
        private String m_NombreNac;
        private String m_NumDNIPerNac;
        private String m_CiudadNatal;
        private string m_NumInforme;
        private string m_NumDictamen;
        /// <summary>
        /// Decimal? keeps an unset Nota (null) distinct from a Nota of 0. Arithmetic on it with
        /// lifted operators yields null while it is unset.
        /// </summary>
        private Decimal? m_Nota;
        /// <summary>
        /// Unlike most ids here, IdSesion is a plain int that the constructor does not take, so it
        /// reads 0 until set.
        /// </summary>
        private int m_IdSesion;
        private String m_PaisNacionalidadExt;
        /// <summary>
        /// Reads false until set, including for objects built with the parameterised constructor.
        /// </summary>
        private bool m_Activo;
        private DateTime? m_FechaRecepcionExpAntiguo;
        /// <summary>
        /// Declared Boolean, the same type as bool; it reads false until set.
        /// </summary>
        private Boolean m_DescendienteTerceraGen;

        #endregion
        #region Constructores

        public Nacionalizacion() { }
        /// <summary>
        /// Here IdPaisResidencia and IdPaisNacionalidad are parameter names that shadow the
        /// properties of the same name, so the right-hand sides read the arguments. Renaming either
        /// parameter would make that name resolve to the property, which reads the same field and
        /// leaves it unchanged. The other parameters shadow their m_ fields, which is why each
        /// assignment uses this. For example, an object built with 1 as the first argument and
        /// "T-1" as the last has IdNacionalizacion 1 and NumeroTramite "T-1", but IdSesion 0,
        /// Activo false and Nota null.
        /// </summary>
        public Nacionalizacion(int m_IdNacionalizacion, String IdPaisResidencia, String IdPaisNacionalidad, int m_IdTipoNacionalizacion, int m_IdMotivoNacionalidad, DateTime m_FechaInscripcion, DateTime? m_FechaNacionalidad,
                                String m_IdLugarResidencia, string m_Domicilio, String m_NumeroTramite)
        {
            this.m_IdNacionalizacion = m_IdNacionalizacion;
            this.m_IdPaisResidencia = IdPaisResidencia;
            this.m_IdPaisNacionalidad = IdPaisNacionalidad;
            this.m_IdTipoNacionalizacion = m_IdTipoNacionalizacion;
            this.m_IdMotivoNacionalidad = m_IdMotivoNacionalidad;
            this.m_FechaInscripcion = m_FechaInscripcion;
            this.m_FechaNacionalidad = m_FechaNacionalidad;
            this.m_IdLugarResidencia = m_IdLugarResidencia;
            this.m_Domicilio = m_Domicilio;
            this.m_NumeroTramite = m_NumeroTramite;
        }
        #endregion

        #region Propiedades Publicas
        public int IdNacionalizacion
        {
            get { return m_IdNacionalizacion; }
            set { m_IdNacionalizacion = value; }
        }
        public string IdPaisResidencia
        {
            get { return m_IdPaisResidencia; }
            set { m_IdPaisResidencia = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public int IdTipoNacionalizacion
        {
            get { return m_IdTipoNacionalizacion; }
            set { m_IdTipoNacionalizacion = value; }
        }

        public int IdMotivoNacionalidad
        {
            get { return m_IdMotivoNacionalidad; }
            set { m_IdMotivoNacionalidad = value; }
        }

        public DateTime FechaInscripcion
        {
            get { return m_FechaInscripcion; }
            set { m_FechaInscripcion = value; }
        }

        public DateTime? FechaNacionalidad
        {
            get { return m_FechaNacionalidad; }
            set { m_FechaNacionalidad = value; }
        }

        public String IdLugarResidencia
        {
            get { return m_IdLugarResidencia; }
            set { m_IdLugarResidencia = value; }
        }

        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }

        public String NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public Guid? IdPersonaExt
        {
            get { return m_IdPersonaExt; }
            set { m_IdPersonaExt = value; }
        }

        /// <summary>
        /// IdPersonaNac and IdPersonaExt are set independently; nothing here requires either one,
        /// or both, to be present.
        /// </summary>
        public Guid? IdPersonaNac
        {
            get { return m_IdPersonaNac; }
            set { m_IdPersonaNac = value; }
        }

        public Int32? FirmaDec
        {
            get { return m_FirmaDec; }
            set { m_FirmaDec = value; }
        }

        public String NumRegMatri
        {
            get { return m_NumRegMatri; }
            set { m_NumRegMatri = value; }
        }

        public DateTime? FechaRegMatri
        {
            get { return m_FechaRegMatri; }
            set { m_FechaRegMatri = value; }
        }

        public String IdUbigeoDirec
        {
            get { return m_IdUbigeoDirec; }
            set { m_IdUbigeoDirec = value; }
        }

        public string DirecRegMatri
        {
            get { return m_DirecRegMatri; }
            set { m_DirecRegMatri = value; }
        }

        public String IdConsulado
        {
            get { return m_IdConsulado; }
            set { m_IdConsulado = value; }
        }

        public String NumOficio
        {
            get { return m_NumOficio; }
            set { m_NumOficio = value; }
        }

        public String NumeroTituloMec
        {
            get { return m_NumeroTituloMec; }
            set { m_NumeroTituloMec = value; }
        }

        public String Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }

        public String PaternoNac
        {
            get { return m_PaternoNac; }
            set { m_PaternoNac = value; }
        }

        public String MaternoNac
        {
            get { return m_MaternoNac; }
            set { m_MaternoNac = value; }
        }

        public String NombreNac
        {
            get { return m_NombreNac; }
            set { m_NombreNac = value; }
        }

        public String NumDNIPerNac
        {
            get { return m_NumDNIPerNac; }
            set { m_NumDNIPerNac = value; }
        }

        public String CiudadNatal
        {
            get { return m_CiudadNatal; }
            set { m_CiudadNatal = value; }
        }

        public string NumInforme
        {
            get { return m_NumInforme; }
            set { m_NumInforme = value; }
        }

        public string NumDictamen
        {
            get { return m_NumDictamen; }
            set { m_NumDictamen = value; }
        }

        public Decimal? Nota
        {
            get { return m_Nota; }
            set { m_Nota = value; }
        }

        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }

        public String PaisNacionalidadExt
        {
            get { return m_PaisNacionalidadExt; }
            set { m_PaisNacionalidadExt = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        /// <summary>
        /// Like FechaRegMatri, it is nullable and never set by the constructor, so it stays null
        /// unless assigned.
        /// </summary>
        public DateTime? FechaRecepcionExpAntiguo
        {
            get { return m_FechaRecepcionExpAntiguo; }
            set { m_FechaRecepcionExpAntiguo = value; }
        }

        public Boolean DescendienteTerceraGen
        {
            get { return m_DescendienteTerceraGen; }
            set { m_DescendienteTerceraGen = value; }
        }
        #endregion
    }
}
