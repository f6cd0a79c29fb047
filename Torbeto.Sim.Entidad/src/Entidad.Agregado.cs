using System;
using System.Data;

/// <summary>
/// Clase Entidad para la tabla TB_InmAgregado
/// </summary>
namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Agregado
    {
        /// <summary>
        /// Both constructors seed the same defaults, so a change to one block has to be copied into
        /// the other or the two ways of building an Agregado will disagree.
        /// </summary>
        public Agregado()
        { 
            //Nuevos campos agregados 17.09.08        
            m_bOblevan = false;
            m_sCodAgregado = "";
            m_sCarneProcurador = "";
            m_sNombre = "";
            m_sPaterno = "";
            m_sMaterno = "";
            m_nCantDiasRes = 0;
            // The placeholder registration date is parsed from a year/month/day string under the
            // current culture. It is held in a DateTime? field, so this marks "unset" with a
            // non-null value instead of null.
            m_dFechaRegistroOrg = Convert.ToDateTime("1900/01/01");
            // This is simply Guid.Empty. uIdPersona therefore starts as the all-zero Guid until a
            // real person id is assigned.
            System.Guid EmptyGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            uIdPersona = EmptyGuid;
            //-----------------
        }

        /// <summary>
        /// The full constructor sets the table columns from its arguments, then resets the extra
        /// fields to the same defaults as the empty constructor. IdAgregado and Estado are not set
        /// here.
        /// </summary>
        public Agregado(string m_Tipo, string m_IdDocumento, string m_NumeroDoc, string m_NombreRazon, string m_Sexo, DateTime m_FechaNacimiento,
        string m_IdNacionalidad, string m_IdUbigeo, string m_Direccion, string m_Telefono, string m_Email, bool m_Activo)
        {
            this.m_Tipo = m_Tipo;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_NombreRazon = m_NombreRazon;
            this.m_Sexo = m_Sexo;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_IdNacionalidad = m_IdNacionalidad;
            this.m_IdUbigeo = m_IdUbigeo;
            this.m_Direccion = m_Direccion;
            this.m_Telefono = m_Telefono;
            this.m_Email = m_Email;
            this.m_Activo = m_Activo;
            //Nuevos campos agregados 17.09.08        
            m_bOblevan = false;
            m_sCodAgregado = "";
            m_sCarneProcurador = "";
            m_sNombre = "";
            m_sPaterno = "";
            m_sMaterno = "";
            m_nCantDiasRes = 0;
            m_dFechaRegistroOrg = Convert.ToDateTime("1900/01/01");
            System.Guid EmptyGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            uIdPersona = EmptyGuid;
            //-----------------
        }

        private System.Guid m_IdAgregado;
        /// <summary>
        /// Campo "IdAgregado" de la Tabla "TB_InmAgregado"
        /// </summary>
        public System.Guid IdAgregado
        {
            get { return m_IdAgregado; }
            set { m_IdAgregado = value; }
        }

        private string m_Tipo;
        /// <summary>
        /// Campo "Tipo" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        private string m_IdDocumento;
        /// <summary>
        /// Campo "IdDocumento" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        private string m_NumeroDoc;
        /// <summary>
        /// Campo "NumeroDoc" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        private string m_NombreRazon;
        /// <summary>
        /// Campo "NombreRazon" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string NombreRazon
        {
            get { return m_NombreRazon; }
            set { m_NombreRazon = value; }
        }

        private string m_Sexo;
        /// <summary>
        /// Campo "Sexo" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        /// <summary>
        /// Nullable, yet the full constructor always passes a non-null DateTime, so only the setter
        /// can make it null.
        /// </summary>
        private DateTime? m_FechaNacimiento;
        /// <summary>
        /// Campo "FechaNacimiento" de la Tabla "TB_InmAgregado"
        /// </summary>
        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        private string m_IdNacionalidad;
        /// <summary>
        /// Campo "IdNacionalidad" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string IdNacionalidad
        {
            get { return m_IdNacionalidad; }
            set { m_IdNacionalidad = value; }
        }

        private string m_IdUbigeo;
        /// <summary>
        /// Campo "IdUbigeo" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string IdUbigeo
        {
            get { return m_IdUbigeo; }
            set { m_IdUbigeo = value; }
        }

        private string m_Direccion;
        /// <summary>
        /// Campo "Direccion" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }

        private string m_Telefono;
        /// <summary>
        /// Campo "Telefono" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }

        private string m_Email;
        /// <summary>
        /// Campo "Email" de la Tabla "TB_InmAgregado"
        /// </summary>
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }

        private bool m_Activo;
        /// <summary>
        /// Campo "Activo" de la Tabla "TB_InmAgregado"
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        /// <summary>
        /// Uses the ADO.NET DataRowState enum to record whether this family member is Added,
        /// Modified, Deleted or Unchanged. Neither constructor sets it, so it starts at the enum's
        /// zero value rather than a named state.
        /// </summary>
        private DataRowState m_Estado;
        /// <summary>
        ///  Estado del agregado
        /// </summary>
        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        /***** SE AGREGO POR BUGS DE CONSULTA A OBLEVAN ******/
        private bool m_bOblevan;
        /// <summary>
        /// Indica que el familiar viene de Consulta a Oblevan
        /// </summary>
        public bool bOblevan
        {
            get { return m_bOblevan; }
            set { m_bOblevan = value; }
        }

        private string m_sCodAgregado;
        /// <summary>
        /// Codigo del registro de agregado
        /// </summary>
        public string sCodAgregado
        {
            get { return m_sCodAgregado; }
            set { m_sCodAgregado = value; }
        }

        private string m_sCarneProcurador;
        /// <summary>
        /// Carne OVIGEP. Usado solo en TB_INMRPTAPELACIONCAN
        /// </summary>
        public string sCarneProcurador
        {
            get { return m_sCarneProcurador; }
            set { m_sCarneProcurador = value; }
        }

        private string m_sMaterno;
        /// <summary>
        /// Apellido Materno
        /// </summary>
        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        private string m_sPaterno;
        /// <summary>
        /// Apellido Paterno
        /// </summary>
        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        private string m_sNombre;
        /// <summary>
        /// /Nombres
        /// </summary>
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        /***** SE AGREGO POR BUGS DE CAMBIO DE CARACTERISTICAS ******/

        private DateTime? m_dFechaRegistroOrg;
        /// <summary>
        /// Fecha Registro original, que estuvo llagando en CO.
        /// </summary>
        public DateTime? dFechaRegistroOrg
        {
            get { return m_dFechaRegistroOrg; }
            set { m_dFechaRegistroOrg = value; }
        }

        private int m_nCantDiasRes;
        /// <summary>
        /// contador de días en el que se lleva como residingo para el familiar
        /// </summary>
        public int nCantDiasRes
        {
            get { return m_nCantDiasRes; }
            set { m_nCantDiasRes = value; }
        }

        /// <summary>
        /// Neither constructor sets this, so it starts at 0.
        /// </summary>
        private int m_nCantidadRenovado;
        /// <summary>
        /// Cantidad de veces renovado
        /// </summary>
        public int nCantidadRenovado
        {
            get { return m_nCantidadRenovado; }
            set { m_nCantidadRenovado = value; }
        }

        private Guid m_uIdPersona;
        /// <summary>
        /// Indentificador Unico con el que se graba a una persona
        /// </summary>
        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        /// <summary>
        /// Declared with no access modifier, which makes it private by default in C#; sVinculo is
        /// its only accessor and defaults to null.
        /// </summary>
        string _sVinculo;
        public string sVinculo
        {
            get { return _sVinculo; }
            set { _sVinculo = value; }
        }

    }
}
