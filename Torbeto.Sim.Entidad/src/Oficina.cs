/*
 * Holds one Oficina record as six plain properties, each reading and writing its own private field
 * with no checks or side effects. The constructor gives every property a starting value, so a new
 * instance has empty strings, zero ids and bActivo false instead of nulls.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializers that honour this attribute copy the private fields, so renaming a field changes
    /// the serialized shape.
    /// </summary>
    [Serializable]
    public class Oficina
    {
        public Oficina()
        {
            sTipo = "";
            nIdOficina = 0;
            sDescripcion = "";
            sSigla = "";
            nIdSesion = 0;
            bActivo = false;
        }

        private string _sTipo;
        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private int _nIdOficina;
        public int nIdOficina
        {
            get { return _nIdOficina; }
            set { _nIdOficina = value; }
        }

        private string _sDescripcion;
        public string sDescripcion
        {
            get { return _sDescripcion; }
            set { _sDescripcion = value; }
        }

        private string _sSigla;
        public string sSigla
        {
            get { return _sSigla; }
            set { _sSigla = value; }
        }

        private int _nIdSesion;
        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        private bool _bActivo;
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }
    }
}
