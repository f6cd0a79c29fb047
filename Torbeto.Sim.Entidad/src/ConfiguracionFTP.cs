/*
 * Holds FTP connection settings together with version and file data, as a serializable object
 * whose properties wrap implicitly private fields without logic. The empty constructor sets
 * nothing, so strings start null, ints start 0 and Activo starts false until a caller fills them.
 * Nothing here checks that the server address, user or file name are present or well formed.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ConfiguracionFTP
    {
        /// <summary>
        /// Leaves every field at its type default; any required value has to be assigned after
        /// construction.
        /// </summary>
        public ConfiguracionFTP()
        {

        }
        int _codigoCGTP;
        public int codigoCGTP
        {
            get { return _codigoCGTP; }
            set { _codigoCGTP = value; }
        }
        string _ftpServerIP;
        public string ftpServerIP
        {
            get { return _ftpServerIP; }
            set { _ftpServerIP = value; }
        }
        
        string _ftpUserID;
        public string ftpUserID
        {
            get { return _ftpUserID; }
            set { _ftpUserID = value; }
        }
        string _ftpPassword;
        public string ftpPassword
        {
            get { return _ftpPassword; }
            set { _ftpPassword = value; }
        }


        /// <summary>
        /// Defaults to false, so a new instance reads as inactive until Activo is set.
        /// </summary>
        bool _Activo;



        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }



        int _CodigoVersion;



        public int CodigoVersion
        {
            get { return _CodigoVersion; }
            set { _CodigoVersion = value; }
        }


        string _IdModulo;



        public string IdModulo
        {
            get { return _IdModulo; }
            set { _IdModulo = value; }
        }
        int _Correlativo;

        public int Correlativo
        {
            get { return _Correlativo; }
            set { _Correlativo = value; }
        }

        /// <summary>
        /// Kept apart from the int CodigoVersion; neither is derived from the other, so they stay
        /// consistent only if callers set both.
        /// </summary>
        string _version;



        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        string _filenameFTP;



        public string filenameFTP
        {
            get { return _filenameFTP; }
            set { _filenameFTP = value; }
        }

        /// <summary>
        /// The property name keeps the spelling AplcationExecute, so code binding by member name
        /// must use that exact spelling.
        /// </summary>
        string _AplcationExecute;



        public string AplcationExecute
        {
            get { return _AplcationExecute; }
            set { _AplcationExecute = value; }
        }

    }
}
