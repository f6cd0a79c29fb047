/*
 * Holds one serializable row that links the ids nIdEncuesta and sIdPais with a type text, an
 * active flag and a session id.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class EncuestaPaisVisitado
    {
        #region AtributosAutomático
        string _sTipo;
        int _nIdEncuestaPaisVisitado;
        int _nIdEncuesta;
        string _sIdPais;
        bool _bActivo;
        int _nIdSesion;
        #endregion

        public string sTipo { get => _sTipo; set => _sTipo = value; }
        public int nIdEncuestaPaisVisitado { get => _nIdEncuestaPaisVisitado; set => _nIdEncuestaPaisVisitado = value; }
        public int nIdEncuesta { get => _nIdEncuesta; set => _nIdEncuesta = value; }
        public string sIdPais { get => _sIdPais; set => _sIdPais = value; }
        public bool bActivo { get => _bActivo; set => _bActivo = value; }
        public int nIdSesion { get => _nIdSesion; set => _nIdSesion = value; }
        /// <summary>
        /// Strings are preset to empty rather than null, so callers can read sTipo and sIdPais
        /// without a null check. new int() is 0, the same as the other ints.
        /// </summary>
        public EncuestaPaisVisitado()
        {
            this.sTipo = string.Empty;
            this.nIdEncuestaPaisVisitado = 0;
            this.nIdEncuesta = 0;
            this.sIdPais = string.Empty;
            this.bActivo = false;
            this.nIdSesion = new int();
        }
    }
}
