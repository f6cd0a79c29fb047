/*
 * Stores a period's id, start and end dates, description and active flag as plain properties over
 * private fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PeriodoCuarentena
    {

        /// <summary>
        /// With no constructor, fields keep language defaults: 0 for the id, DateTime.MinValue for
        /// both dates, null for sDescripcion and false for bActivo.
        /// </summary>
        private int _nIdCuarentena;
        public int nIdCuarentena
        {
            get { return _nIdCuarentena; }
            set { _nIdCuarentena = value; }
        }

        private DateTime _dFechaInicio;
        public DateTime dFechaInicio
        {
            get { return _dFechaInicio; }
            set { _dFechaInicio = value; }
        }

        /// <summary>
        /// Nothing here checks dFechaFin against dFechaInicio.
        /// </summary>
        private DateTime _dFechaFin;
        public DateTime dFechaFin
        {
            get { return _dFechaFin; }
            set { _dFechaFin = value; }
        }

        private string _sDescripcion;
        public string sDescripcion
        {
            get { return _sDescripcion; }
            set { _sDescripcion = value; }
        }

        private bool _bActivo;
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }
    }
}
