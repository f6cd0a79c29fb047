/*
 * Holds one administrative appeal record as a serializable, mutable object. It covers three
 * parties (Titular, Apoderado, Desestimador), each described by the same seven fields: Paterno,
 * Materno, Nombre, IdDoc, NumDoc, IdPais and Sexo. It also holds two document groups, each with a
 * document id, a number and reception and registration dates, plus flags, observations, type,
 * state and dependency values. An instance can be built empty and filled through properties, or
 * filled in one step by the forty-argument constructor, which copies every argument into its
 * field. No member validates, derives or links values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RecursoAdm
    {
        /// <summary>
        /// IdRecursoAdm is a plain int with no generation here; an object built empty reads 0 until
        /// the caller assigns it.
        /// </summary>
        private int m_IdRecursoAdm;
        private string m_NumeroTramite;
        /// <summary>
        /// Titular, Apoderado and Desestimador share the same seven-field layout. A field added
        /// here stays unreachable from outside until a matching property is added, and the
        /// constructor fills it only once a parameter and an assignment are added too.
        /// </summary>
        private string m_PaternoTitular;
        private string m_MaternoTitular;
        private string m_NombreTitular;
        private string m_IdDocTitular;
        /// <summary>
        /// NumDocTitular is held as text, so leading zeros in a document number survive.
        /// </summary>
        private string m_NumDocTitular;
        private string m_IdPaisTitular;
        /// <summary>
        /// Sexo values are kept as free strings for each party; no code here restricts them to a
        /// set of codes.
        /// </summary>
        private string m_SexoTitular;
        private string m_PaternoApoderado;
        private string m_MaternoApoderado;
        private string m_NombreApoderado;
        private string m_IdDocApoderado;
        private string m_NumDocApoderado;
        private string m_IdPaisApoderado;
        private string m_SexoApoderado;
        private string m_PaternoDesestimador;
        private string m_MaternoDesestimador;
        private string m_NombreDesestimador;
        private string m_IdDocDesestimador;
        private string m_NumDocDesestimador;
        private string m_IdPaisDesestimador;
        private string m_SexoDesestimador;
        /// <summary>
        /// IdDocRecurso, NumDocRecurso and the two dates that follow form one document group; the
        /// four ...Des fields below form a parallel set with the same kinds of values.
        /// </summary>
        private string m_IdDocRecurso;
        private string m_NumDocRecurso;
        /// <summary>
        /// Reception and registration dates are nullable, so an unset date stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? m_FecRecepRecurso;
        private DateTime? m_FecRegisRecurso;
        private string m_IdDocRecursoDes;
        private string m_NumDocRecursoDes;
        private DateTime? m_FecRecepRecursoDes;
        private DateTime? m_FecRegisRecursoDes;
        /// <summary>
        /// Titular and TitularDes are independent flags; setting one never changes the other.
        /// </summary>
        private bool m_Titular;
        private bool m_TitularDes;
        private string m_Observaciones;
        private int m_IdTipoRecurso;
        private bool m_Admitido;
        /// <summary>
        /// PreExtemporaneo is bool? and so has three states: null, true and false. Admitido and
        /// DocCompleto are plain bools that read false when never set.
        /// </summary>
        private bool? m_PreExtemporaneo;
        private bool m_DocCompleto;
        /// <summary>
        /// Estado and IdTipoRecurso are bare ints with no enum or range check here, so any int is
        /// accepted, including the 0 of an object built empty.
        /// </summary>
        private int m_Estado;
        private string m_IdDependencia;

        #region Metodos Constructores

        /// <summary>
        /// Leaves every string and nullable date null, every bool false and every int 0 until the
        /// properties are assigned.
        /// </summary>
        public RecursoAdm() { }

        /// <summary>
        /// Arguments are positional and many neighbouring ones are strings. Swapping two, say
        /// NumDocTitular and IdPaisTitular, still compiles and silently stores each value in the
        /// wrong field, so call sites must follow this parameter order exactly.
        /// </summary>
        public RecursoAdm(
                            int m_IdRecursoAdm,
                            string m_NumeroTramite,
                            string m_PaternoTitular,
                            string m_MaternoTitular,
                            string m_NombreTitular,
                            string m_IdDocTitular,
                            string m_NumDocTitular,
                            string m_IdPaisTitular,
                            string m_SexoTitular,
                            string m_PaternoApoderado,
                            string m_MaternoApoderado,
                            string m_NombreApoderado,
                            string m_IdDocApoderado,
                            string m_NumDocApoderado,
                            string m_IdPaisApoderado,
                            string m_SexoApoderado,
                            string m_PaternoDesestimador,
                            string m_MaternoDesestimador,
                            string m_NombreDesestimador,
                            string m_IdDocDesestimador,
                            string m_NumDocDesestimador,
                            string m_IdPaisDesestimador,
                            string m_SexoDesestimador,
                            string m_IdDocRecurso,
                            string m_NumDocRecurso,
                            DateTime? FecRecepRecurso,
                            DateTime? FecRegisRecurso,
                            string m_IdDocRecursoDes,
                            string m_NumDocRecursoDes,
                            DateTime? FecRecepRecursoDes,
                            DateTime? FecRegisRecursoDes,
                            bool m_Titular,
                            bool m_TitularDes,
                            string m_Observaciones,
                            int m_IdTipoRecurso,
                            bool m_Admitido,
                            bool? m_PreExtemporaneo,
                            bool m_DocCompleto,
                            int m_Estado,
                            string m_IdDependencia)
        {
            // Most parameters carry the same m_ names as the fields and shadow them, so this. is
            // required on the left. Without it, each line would assign the parameter to itself and
            // leave the field at its default.
            this.m_IdRecursoAdm = m_IdRecursoAdm;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_PaternoTitular = m_PaternoTitular;
            this.m_MaternoTitular = m_MaternoTitular;
            this.m_NombreTitular = m_NombreTitular;
            this.m_IdDocTitular = m_IdDocTitular;
            this.m_NumDocTitular = m_NumDocTitular;
            this.m_IdPaisTitular = m_IdPaisTitular;
            this.m_SexoTitular = m_SexoTitular;
            this.m_PaternoApoderado = m_PaternoApoderado;
            this.m_MaternoApoderado = m_MaternoApoderado;
            this.m_NombreApoderado = m_NombreApoderado;
            this.m_IdDocApoderado = m_IdDocApoderado;
            this.m_NumDocApoderado = m_NumDocApoderado;
            this.m_IdPaisApoderado = m_IdPaisApoderado;
            this.m_SexoApoderado = m_SexoApoderado;
            this.m_PaternoDesestimador = m_PaternoDesestimador;
            this.m_MaternoDesestimador = m_MaternoDesestimador;
            this.m_NombreDesestimador = m_NombreDesestimador;
            this.m_IdDocDesestimador = m_IdDocDesestimador;
            this.m_NumDocDesestimador = m_NumDocDesestimador;
            this.m_IdPaisDesestimador = m_IdPaisDesestimador;
            this.m_SexoDesestimador = m_SexoDesestimador;
            this.m_IdDocRecurso = m_IdDocRecurso;
            this.m_NumDocRecurso = m_NumDocRecurso;
            // These four date parameters are named without the m_ prefix, so they do not shadow
            // the fields and the assignment works without this. Renaming them to match the fields
            // would require adding this. here.
            m_FecRecepRecurso = FecRecepRecurso;
            m_FecRegisRecurso = FecRegisRecurso;
            this.m_IdDocRecursoDes = m_IdDocRecursoDes;
            this.m_NumDocRecursoDes = m_NumDocRecursoDes;
            m_FecRecepRecursoDes = FecRecepRecursoDes;
            m_FecRegisRecursoDes = FecRegisRecursoDes;
            this.m_Titular = m_Titular;
            this.m_TitularDes = m_TitularDes;
            this.m_Observaciones = m_Observaciones;
            this.m_IdTipoRecurso = m_IdTipoRecurso;
            this.m_Admitido = m_Admitido;
            this.m_PreExtemporaneo = m_PreExtemporaneo;
            this.m_DocCompleto = m_DocCompleto;
            this.m_Estado = m_Estado;
            this.m_IdDependencia = m_IdDependencia;
        }
        #endregion

        #region Metodos Get y Set

        /// <summary>
        /// The properties below are plain pass-throughs over the fields, with no validation,
        /// trimming or change tracking; a value read back is exactly the one last assigned.
        /// </summary>
        public int IdRecursoAdm
        {
            get { return m_IdRecursoAdm; }
            set { m_IdRecursoAdm = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string PaternoTitular
        {
            get { return m_PaternoTitular; }
            set { m_PaternoTitular = value; }
        }

        public string MaternoTitular
        {
            get { return m_MaternoTitular; }
            set { m_MaternoTitular = value; }
        }

        public string NombreTitular
        {
            get { return m_NombreTitular; }
            set { m_NombreTitular = value; }
        }

        public string IdDocTitular
        {
            get { return m_IdDocTitular; }
            set { m_IdDocTitular = value; }
        }

        public string NumDocTitular
        {
            get { return m_NumDocTitular; }
            set { m_NumDocTitular = value; }
        }

        public string IdPaisTitular
        {
            get { return m_IdPaisTitular; }
            set { m_IdPaisTitular = value; }
        }

        public string SexoTitular
        {
            get { return m_SexoTitular; }
            set { m_SexoTitular = value; }
        }

        public string PaternoApoderado
        {
            get { return m_PaternoApoderado; }
            set { m_PaternoApoderado = value; }
        }

        public string MaternoApoderado
        {
            get { return m_MaternoApoderado; }
            set { m_MaternoApoderado = value; }
        }

        public string NombreApoderado
        {
            get { return m_NombreApoderado; }
            set { m_NombreApoderado = value; }
        }

        public string IdDocApoderado
        {
            get { return m_IdDocApoderado; }
            set { m_IdDocApoderado = value; }
        }

        public string NumDocApoderado
        {
            get { return m_NumDocApoderado; }
            set { m_NumDocApoderado = value; }
        }

        public string IdPaisApoderado
        {
            get { return m_IdPaisApoderado; }
            set { m_IdPaisApoderado = value; }
        }

        public string SexoApoderado
        {
            get { return m_SexoApoderado; }
            set { m_SexoApoderado = value; }
        }

        public string PaternoDesestimador
        {
            get { return m_PaternoDesestimador; }
            set { m_PaternoDesestimador = value; }
        }

        public string MaternoDesestimador
        {
            get { return m_MaternoDesestimador; }
            set { m_MaternoDesestimador = value; }
        }

        public string NombreDesestimador
        {
            get { return m_NombreDesestimador; }
            set { m_NombreDesestimador = value; }
        }

        public string IdDocDesestimador
        {
            get { return m_IdDocDesestimador; }
            set { m_IdDocDesestimador = value; }
        }

        public string NumDocDesestimador
        {
            get { return m_NumDocDesestimador; }
            set { m_NumDocDesestimador = value; }
        }

        public string IdPaisDesestimador
        {
            get { return m_IdPaisDesestimador; }
            set { m_IdPaisDesestimador = value; }
        }

        public string SexoDesestimador
        {
            get { return m_SexoDesestimador; }
            set { m_SexoDesestimador = value; }
        }

        public string IdDocRecurso
        {
            get { return m_IdDocRecurso; }
            set { m_IdDocRecurso = value; }
        }

        public string NumDocRecurso
        {
            get { return m_NumDocRecurso; }
            set { m_NumDocRecurso = value; }
        }

        /// <summary>
        /// Returns the nullable date as stored; using .Value on a null date throws
        /// InvalidOperationException, so check HasValue first.
        /// </summary>
        public DateTime? FecRecepRecurso
        {
            get { return m_FecRecepRecurso; }
            set { m_FecRecepRecurso = value; }
        }

        public DateTime? FecRegisRecurso
        {
            get { return m_FecRegisRecurso; }
            set { m_FecRegisRecurso = value; }
        }

        public string IdDocRecursoDes
        {
            get { return m_IdDocRecursoDes; }
            set { m_IdDocRecursoDes = value; }
        }

        public string NumDocRecursoDes
        {
            get { return m_NumDocRecursoDes; }
            set { m_NumDocRecursoDes = value; }
        }

        public DateTime? FecRecepRecursoDes
        {
            get { return m_FecRecepRecursoDes; }
            set { m_FecRecepRecursoDes = value; }
        }

        public DateTime? FecRegisRecursoDes
        {
            get { return m_FecRegisRecursoDes; }
            set { m_FecRegisRecursoDes = value; }
        }

        /// <summary>
        /// Titular is a flag of its own; it is not computed from the titular name or document
        /// fields.
        /// </summary>
        public bool Titular
        {
            get { return m_Titular; }
            set { m_Titular = value; }
        }

        public bool TitularDes
        {
            get { return m_TitularDes; }
            set { m_TitularDes = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public int IdTipoRecurso
        {
            get { return m_IdTipoRecurso; }
            set { m_IdTipoRecurso = value; }
        }

        public bool Admitido
        {
            get { return m_Admitido; }
            set { m_Admitido = value; }
        }

        /// <summary>
        /// Three-state value: code testing PreExtemporaneo == true treats null and false alike,
        /// while == false matches only an explicit false.
        /// </summary>
        public bool? PreExtemporaneo
        {
            get { return m_PreExtemporaneo; }
            set { m_PreExtemporaneo = value; }
        }

        public bool DocCompleto
        {
            get { return m_DocCompleto; }
            set { m_DocCompleto = value; }
        }

        /// <summary>
        /// Estado is returned as stored; this class defines no meaning for its numbers.
        /// </summary>
        public int Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        /// <summary>
        /// IdDependencia is text and is null on an object built with the empty constructor until it
        /// is assigned.
        /// </summary>
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
    }
    #endregion
}
