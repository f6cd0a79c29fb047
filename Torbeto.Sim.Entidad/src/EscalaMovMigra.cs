/*
 * Links one movement, by its string id, to a country id, with an active flag and a session id. The
 * constructor sets every field, so the strings start empty instead of null and the properties
 * return them as stored.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// With [Serializable], binary serialization saves these private fields by their names.
    /// </summary>
    [Serializable]
    public class EscalaMovMigra
    {
        private string _sTipo;
        private int _nIdEscalaMovMigra;
        private string _sIdMovMigratorio;
        private string _sIdPaisMov;
        private bool _bActivo;
        private int _nIdSesion;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }
        public int nIdEscalaMovMigra
        {
            get { return _nIdEscalaMovMigra; }
            set { _nIdEscalaMovMigra = value; }
        }

        public string sIdMovMigratorio
        {
            get { return _sIdMovMigratorio; }
            set { _sIdMovMigratorio = value; }
        }

        public string sIdPaisMov
        {
            get { return _sIdPaisMov; }
            set { _sIdPaisMov = value; }
        }

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        /// <summary>
        /// The 0 and false values match the runtime defaults, so the string assignments are the
        /// only ones that change what a new instance holds.
        /// </summary>
        public EscalaMovMigra()
        {
            _sTipo = "";
            _nIdEscalaMovMigra = 0;
            _sIdMovMigratorio = "";
            _sIdPaisMov = "";
            _bActivo =false ;
            _nIdSesion = 0;
        }

    }
}
