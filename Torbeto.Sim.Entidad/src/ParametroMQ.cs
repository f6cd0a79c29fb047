/*
 * Holds one ParametroMQ entry as serializable read/write properties: an sNombre with its sValor,
 * plus sTipo, sIdDependencia, sDescripcion, an active flag and a session id.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ParametroMQ
    {
        private string _sTipo;
        private int _nIdSimParametroMQ;
        private string _sIdDependencia;
        private string _sNombre;
        private string _sValor;
        private string _sDescripcion;
        private bool _bActivo;
        private int _nIdSesion;
        public string sTipo { 
            get { return _sTipo; }
            set { _sTipo = value; } }
        public int nIdSimParametroMQ { 
            get { return _nIdSimParametroMQ; }
            set { _nIdSimParametroMQ = value; } }
        public string sIdDependencia { 
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; } }
        public string sNombre { 
            get { return _sNombre; }
            set { _sNombre = value; } }
        public string sValor { 
            get { return _sValor; }
            set { _sValor = value; } }
        public string sDescripcion { 
            get { return _sDescripcion; }
            set { _sDescripcion = value; } }
        public bool bActivo { 
            get { return _bActivo; }
            set { _bActivo = value; } }
        public int nIdSesion { 
            get { return _nIdSesion; }
            set { _nIdSesion = value; } }
        /// <summary>
        /// Sets every string to an empty string and the numbers and flag to 0 and false. A new
        /// ParametroMQ therefore returns no null from its string properties unless a caller later
        /// assigns null.
        /// </summary>
        public ParametroMQ()
        {
            sTipo = "";
            nIdSimParametroMQ = 0;
            sIdDependencia = "";
            sNombre = "";
            sValor = "";
            sDescripcion = "";
            bActivo = false;
            nIdSesion = 0;
        }
    }
}
