/*
 * Carries one person entry together with the Ano, NumeroOficio and NroImpresion values it is filed
 * under. It also holds an optional person GUID, the person's names and sex, an optional birth
 * date, nationality, travel document type and number, two processing flags and group, order and
 * dependency ids. Callers either build it empty and use the setters or pass the fourteen-argument
 * constructor. ExisteBd is the one computed member and depends only on IdPersona, so setting or
 * clearing IdPersona changes its result at once.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OficioUnicaPersona
    {
        #region << Variables de Clase >>

        private int m_IdDetalle;
        private string m_Ano;
        private int m_NumeroOficio;
        private int m_NroImpresion;
        /// <summary>
        /// Nullable so an entry can exist without a person GUID. A null here is what makes ExisteBd
        /// return false.
        /// </summary>
        private Nullable<Guid> m_IdPersona;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_Sexo;
        /// <summary>
        /// Null when no birth date is recorded. The parameterless constructor leaves it null, not
        /// DateTime.MinValue, so check HasValue before reading Value.
        /// </summary>
        private Nullable<DateTime> m_FechaNacimiento;
        private string m_IdPaisNacionalidad;
        private string m_IdDocViaje;
        private string m_NroDocViaje;
        private bool m_Procesado;
        private bool m_MovMigra;
        /// <summary>
        /// The field name starts with a lower-case "i", while its property is IdGrupoOMM, so keep
        /// that in mind when searching by name.
        /// </summary>
        private int m_idGrupoOMM;
        private int m_IdOrdenOMM;
        private string m_IdDependencia;

        #endregion

        #region << Constructores de Clase >>

        public OficioUnicaPersona() { }

        /// <summary>
        /// Sets fourteen fields in parameter order. IdDetalle, IdGrupoOMM, IdOrdenOMM and
        /// IdDependencia are not parameters, so after this call they are still 0 or null and must
        /// be set through their properties if needed.
        /// </summary>
        public OficioUnicaPersona(string m_Ano, int m_NumeroOficio, int m_NroImpresion, Nullable<Guid> m_IdPersona, string m_Paterno, string m_Materno, string m_Nombre, string m_Sexo, Nullable<DateTime> m_FechaNacimiento, string m_IdPaisNacionalidad, string m_IdDocViaje, string m_NroDocViaje, bool m_Procesado, bool m_MovMigra)
        {
            this.m_Ano = m_Ano;
            this.m_NumeroOficio = m_NumeroOficio;
            this.m_NroImpresion = m_NroImpresion;
            this.m_IdPersona = m_IdPersona;
            this.m_Paterno = m_Paterno;
            this.m_Materno = m_Materno;
            this.m_Nombre = m_Nombre;
            this.m_Sexo = m_Sexo;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_IdPaisNacionalidad = m_IdPaisNacionalidad;
            this.m_IdDocViaje = m_IdDocViaje;
            this.m_NroDocViaje = m_NroDocViaje;
            this.m_Procesado = m_Procesado;
            this.m_MovMigra = m_MovMigra;
        }

        #endregion        

        #region << Propiedades de Clase >>

        public int IdDetalle
        {
            get { return m_IdDetalle; }
            set { m_IdDetalle = value; }
        }

        /// <summary>
        /// The year is stored as text, so comparing or sorting on it follows string rules, not
        /// numeric ones.
        /// </summary>
        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        public int NumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; }
        }

        public int NroImpresion
        {
            get { return m_NroImpresion; }
            set { m_NroImpresion = value; }
        }

        public Nullable<Guid> IdPersona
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

        public Nullable<DateTime> FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public string IdDocViaje
        {
            get { return m_IdDocViaje; }
            set { m_IdDocViaje = value; }
        }

        public string NroDocViaje
        {
            get { return m_NroDocViaje; }
            set { m_NroDocViaje = value; }
        }

        public bool Procesado
        {
            get { return m_Procesado; }
            set { m_Procesado = value; }
        }

        public bool MovMigra
        {
            get { return m_MovMigra; }
            set { m_MovMigra = value; }
        }

        /// <summary>
        /// Read-only and computed on each read, never stored. Comparing a Nullable&lt;Guid&gt; with
        /// null tests HasValue, so IdPersona = null gives false and any Guid value gives true.
        /// </summary>
        public bool ExisteBd
        {
            get { return (m_IdPersona != null); }            
        }

        public int IdGrupoOMM
        {
            get { return m_idGrupoOMM; }
            set { m_idGrupoOMM = value; }
        }

        public int IdOrdenOMM
        {
            get { return m_IdOrdenOMM; }
            set { m_IdOrdenOMM = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        #endregion
    }
}
