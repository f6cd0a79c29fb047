/*
 * Holds one dependencia record as a serializable data object: identity and names, contact data,
 * location ids beside their display names, a parent id and name, flags and limits, plus login and
 * operator fields. Nearly every property is a plain get and set on its own field, with no
 * validation and no link between fields, so setting an id never fills the matching name.
 * DescripcionGrupoGeo is the only derived value, turning the one-letter GrupoGeo code into a
 * label. Unset strings stay null, ints 0 and bools false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Dependencia
    {

        #region Constructores
        public Dependencia()
        {
        }

        /// <summary>
        /// The argument order differs from the field order: callers pass Abreviatura before Sigla
        /// and SufijoDoc last, and swapping two of these string arguments still compiles. Every
        /// field not named here keeps its default.
        /// </summary>
        public Dependencia(string m_IdDependencia, string m_Nombre, string m_PrefijoTramite, string m_Abreviatura, string m_Sigla, string m_SufijoDoc)
        {
            this.m_IdDependencia = m_IdDependencia;
            this.m_Nombre = m_Nombre;
            this.m_PrefijoTramite = m_PrefijoTramite;
            this.m_SufijoDoc = m_SufijoDoc;
            this.m_Abreviatura = m_Abreviatura;
            this.m_Sigla = m_Sigla;
        }
        #endregion


        #region Atributos
        private string m_IdDependencia;
        private string m_Nombre;
        private string m_Direccion;
        private string m_Telefono;
        private string m_Fax;
        private string m_DepSuperior;
        private string m_NombreDepSuperior;
        private string m_Sigla;
        private string m_Abreviatura;
        private int m_IdTipoDependencia;
        private string m_IdUbigeo;
        private string m_Email;
        private string m_Representante;
        private string m_IdPais;
        private string m_GrupoGeo;
        private string m_IdCiudad;
        private string m_DescripcionTipoDependencia;
        private string m_NombreUbigeo;
        private string m_NombrePais;
        private string m_NombreCiudad;
        /// <summary>
        /// Explicit false is the same as the bool default, so a new instance counts as inactive
        /// until Activo is set.
        /// </summary>
        private bool m_Activo = false;
        private string m_PrefijoTramite;
        private string m_Sumilla;
        /// <summary>
        /// Explicit null matches the string default, so SufijoDoc stays null unless the
        /// six-argument constructor or the setter supplies it.
        /// </summary>
        private string m_SufijoDoc = null;
        private bool m_ImprimePasaporte = false;
        private int m_MaxMovPersona;
        private bool m_DigitaMovMig;
        private bool m_ControlMovMig;
        private int m_consultaonpe;
        private int m_sIdTipoListado;
        private string m_sTipoDependenciaSigla;

        private string m_sNomenclatura;
        private string m_sTresCaracteres;

        /// <summary>
        /// These login and operator fields have no constructor parameter and are filled only
        /// through their properties.
        /// </summary>
        private string m_Login;
        private int m_Operador;
        private string m_Descripcion;
        private bool m_Encargado;
        private string m_Nombredep;
        private string m_Dependencia;
        private string m_NombreSuperior;
        #endregion


        #region Propiedades
        public string sLogin
        {
            get { return m_Login; }
            set { m_Login = value; }
        }

        public int IdOperador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Encargado
        {
            get { return m_Encargado; }
            set { m_Encargado = value; }
        }

        public string NombreDep
        {
            get { return m_Nombredep; }
            set { m_Nombredep = value; }
        }

        /// <summary>
        /// DependenciaActual is backed by m_Dependencia and is separate from IdDependencia; writing
        /// one leaves the other unchanged.
        /// </summary>
        public string DependenciaActual
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }
        /// <summary>
        /// NombreSuperior uses m_NombreSuperior, which is separate from NombreDepSuperior, so the
        /// two can hold different values.
        /// </summary>
        public string NombreSuperior
        {
            get { return m_NombreSuperior; }
            set { m_NombreSuperior = value; }
        }

        /// <summary>
        /// consultaonpe is an int, not a bool, and the class puts no range on it.
        /// </summary>
        public int consultaonpe
        {
            get { return m_consultaonpe; }
            set { m_consultaonpe = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public int IdTipoDependencia
        {
            get { return m_IdTipoDependencia; }
            set { m_IdTipoDependencia = value; }
        }
        /// <summary>
        /// This is stored text, not derived from IdTipoDependencia; the caller fills both.
        /// </summary>
        public string DescripcionTipoDependencia
        {
            get { return m_DescripcionTipoDependencia; }
            set { m_DescripcionTipoDependencia = value; }
        }

        public string IdUbigeo
        {
            get { return m_IdUbigeo; }
            set { m_IdUbigeo = value; }
        }
        /// <summary>
        /// Like NombrePais and NombreCiudad, this name is kept apart from its id and is not looked
        /// up from IdUbigeo.
        /// </summary>
        public string NombreUbigeo
        {
            get { return m_NombreUbigeo; }
            set { m_NombreUbigeo = value; }
        }

        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }
        public string NombrePais
        {
            get { return m_NombrePais; }
            set { m_NombrePais = value; }
        }

        public string IdCiudad
        {
            get { return m_IdCiudad; }
            set { m_IdCiudad = value; }
        }
        public string NombreCiudad
        {
            get { return m_NombreCiudad; }
            set { m_NombreCiudad = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        public string Abreviatura
        {
            get { return m_Abreviatura; }
            set { m_Abreviatura = value; }
        }

        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }

        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }
        public string Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }

        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }

        public string Representante
        {
            get { return m_Representante; }
            set { m_Representante = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string DepSuperior
        {
            get { return m_DepSuperior; }
            set { m_DepSuperior = value; }
        }


        public string NombreDepSuperior
        {
            get { return m_NombreDepSuperior; }
            set { m_NombreDepSuperior = value; }
        }

        /// <summary>
        /// Holds the raw one-letter code that DescripcionGrupoGeo reads.
        /// </summary>
        public string GrupoGeo
        {
            get { return m_GrupoGeo; }
            set { m_GrupoGeo = value; }
        }
        /// <summary>
        /// Maps the code in m_GrupoGeo to a label: for example, GrupoGeo "L" gives "Lima" and "E"
        /// gives "Extranjero (Consulados)". The string switch is case-sensitive, so "l" falls to
        /// the default, as does null, and both yield "No Especificado"; "N" gives the different
        /// label "No Definido".
        /// </summary>
        public string DescripcionGrupoGeo
        {
            get
            {
                switch (m_GrupoGeo)
                {
                    case "N": return "No Definido";
                    case "C":
                        return "Sede Central";
                    case "L":
                        return "Lima";
                    case "P":
                        return "Provincia";
                    case "E":
                        return "Extranjero (Consulados)";
                    default:
                        return "No Especificado";
                }
            }
            // The setter stores its value as the raw code, not as a label: setting "Lima" makes
            // GrupoGeo "Lima", and the getter then returns "No Especificado".
            set { m_GrupoGeo = value; }
        }

        public string PrefijoTramite
        {
            get { return m_PrefijoTramite; }
            set { m_PrefijoTramite = value; }
        }

        public string Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }

        public string SufijoDoc
        {
            get { return m_SufijoDoc; }
            set { m_SufijoDoc = value; }
        }

        public bool ImprimePasaporte
        {
            get { return m_ImprimePasaporte; }
            set { m_ImprimePasaporte = value; }
        }

        /// <summary>
        /// A plain int with no lower or upper bound enforced; it is 0 until set.
        /// </summary>
        public int MaxMovPersona
        {
            get { return m_MaxMovPersona; }
            set { m_MaxMovPersona = value; }
        }

        /// <summary>
        /// DigitaMovMig and ControlMovMig are independent flags, both false by default, and nothing
        /// ties one to the other.
        /// </summary>
        public bool DigitaMovMig
        {
            get { return m_DigitaMovMig; }
            set { m_DigitaMovMig = value; }
        }

        public bool ControlMovMig
        {
            get { return m_ControlMovMig; }
            set { m_ControlMovMig = value; }
        }

        /// <summary>
        /// This property is an int, so it defaults to 0, not null.
        /// </summary>
        public int sIdTipoListado //ID TipoListado
        {
            get { return m_sIdTipoListado; }
            set { m_sIdTipoListado = value; }
        }
        public string sTipoDependenciaSigla  //SIGLA TipoDependencia
        {
            get { return m_sTipoDependenciaSigla; }
            set { m_sTipoDependenciaSigla = value; }
        }

        /// <summary>
        /// No length or format is checked on sNomenclatura or sTresCaracteres; any string,
        /// including null, is stored as given.
        /// </summary>
        public string sNomenclatura
        {
            get { return m_sNomenclatura; }
            set { m_sNomenclatura = value; }
        }

        public string sTresCaracteres
        {
            get { return m_sTresCaracteres; }
            set { m_sTresCaracteres = value; }
        }

        #endregion
    }
}
