/*
 * Stores ten values behind plain get/set properties: two strings, a Guid, three dates and four
 * ints. Nothing relates them to one another. The four int properties are not computed from
 * dFechaIni, dFechaFin or dFechaControl, so changing a date leaves them as they were, and no check
 * keeps dFechaIni before dFechaFin.
 */
using System;
namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class MovMigraVisa
    {
        private String _sIdMovMigratorio;
        private Guid _uIdPersona;
        private String _sNumeroVisa;
        private DateTime _dFechaIni;
        private DateTime _dFechaFin;
        /// <summary>
        /// This field, _nPermanenciaAnio, _nPermanencia and _nAnio each start at 0 and accept any
        /// int, including negatives.
        /// </summary>
        private int _nPermanenciaVisa;
        private int _nPermanenciaAnio;
        private int _nPermanencia;
        private int _nAnio;
        private DateTime _dFechaControl;
        /// <summary>
        /// Empty constructor: dates read DateTime.MinValue and uIdPersona reads Guid.Empty until
        /// set.
        /// </summary>
        public MovMigraVisa() { }
        public string sIdMovMigratorio
        {
            get { return this._sIdMovMigratorio; }
            set { this._sIdMovMigratorio = value; }
        }
        public System.Guid uIdPersona
        {
            get { return this._uIdPersona; }
            set { this._uIdPersona = value; }
        }
        public string sNumeroVisa
        {
            get { return this._sNumeroVisa; }
            set { this._sNumeroVisa = value; }
        }
        public System.DateTime dFechaIni
        {
            get { return this._dFechaIni; }
            set { this._dFechaIni = value; }
        }
        public System.DateTime dFechaFin
        {
            get { return this._dFechaFin; }
            set { this._dFechaFin = value; }
        }
        public int nPermanenciaVisa
        {
            get { return this._nPermanenciaVisa; }
            set { this._nPermanenciaVisa = value; }
        }
        public int nPermanenciaAnio
        {
            get { return this._nPermanenciaAnio; }
            set { this._nPermanenciaAnio = value; }
        }
        public int nPermanencia
        {
            get { return this._nPermanencia; }
            set { this._nPermanencia = value; }
        }
        public int nAnio
        {
            get { return this._nAnio; }
            set { this._nAnio = value; }
        }
        public DateTime dFechaControl
        {
            get { return this._dFechaControl; }
            set { this._dFechaControl = value; }
        }
    }
}
