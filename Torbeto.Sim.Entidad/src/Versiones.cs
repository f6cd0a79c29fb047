using System;
using System.Data.OleDb;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que define las propiedades para manejar las versiones
    /// </summary>
    [Serializable()]
    public class Versiones
    {
        #region Variables - Miembros de clase

        int _CodigoVersion;
        string _IdModulo;
        string _NomModulo;
        /// <summary>
        /// Defaults to 0 when unset.
        /// </summary>
        int _Correlativo;
        /// <summary>
        /// Lowercase property name kept as is; binding or serialization by name depends on this
        /// exact casing.
        /// </summary>
        string _version;
        string _filenameFTP;
        /// <summary>
        /// The property repeats this spelling, and code that binds by name relies on it.
        /// </summary>
        string _AplcationExecute;
        #endregion	Variables - Miembros de clase

        #region Constructor

        #endregion	Constructor

        #region Propiedades

        /// <summary>
        /// GetSet CodigoVersion
        /// </summary>
        public int CodigoVersion
        {
            get { return _CodigoVersion; }
            set { _CodigoVersion = value; }
        }

        /// <summary>
        /// GetSet IdModulo
        /// </summary>
        public string IdModulo
        {
            get { return _IdModulo; }
            set { _IdModulo = value; }
        }

        /// <summary>
        /// GetSet NomModulo
        /// </summary>
        public string NomModulo
        {
            get { return _NomModulo; }
            set { _NomModulo = value; }
        }

        /// <summary>
        /// GetSet Correlativo
        /// </summary>
        public int Correlativo
        {
            get { return _Correlativo; }
            set { _Correlativo = value; }
        }

        /// <summary>
        /// GetSet version
        /// </summary>
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// GetSet filenameFTP
        /// </summary>
        public string filenameFTP
        {
            get { return _filenameFTP; }
            set { _filenameFTP = value; }
        }

        /// <summary>
        /// GetSet AplcationExecute
        /// </summary>
        public string AplcationExecute
        {
            get { return _AplcationExecute; }
            set { _AplcationExecute = value; }
        }

        #endregion	Propiedades
    }
}
