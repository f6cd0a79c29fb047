/*
 * A serializable holder for one record with a type tag, an id, a description, start and end hours
 * kept as integers, a dependency id, an active flag and a session id. The constructor gives every
 * field a starting value, and no member holds any logic.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TurnoDigita
    {
        private string _sTipo;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private int _nIdTurnoDigita;

        public int nIdTurnoDigita
        {
            get { return _nIdTurnoDigita; }
            set { _nIdTurnoDigita = value; }
        }

        private string _sDescripcion;

        public string sDescripcion
        {
            get { return _sDescripcion; }
            set { _sDescripcion = value; }
        }

        /// <summary>
        /// nHoraInicio and nHoraFin are plain ints with no range check, and nothing here requires
        /// the start to come before the end; both are 0 after construction.
        /// </summary>
        private int _nHoraInicio;

        public int nHoraInicio
        {
            get { return _nHoraInicio; }
            set { _nHoraInicio = value; }
        }

        private int _nHoraFin;

        public int nHoraFin
        {
            get { return _nHoraFin; }
            set { _nHoraFin = value; }
        }

        private string _sIdDependencia;
        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }

        private bool _bActivo;

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        private int _nIdSesion;

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }


        /// <summary>
        /// Strings start empty rather than null, so callers can read them at once; the setters
        /// still accept null afterwards.
        /// </summary>
        public TurnoDigita()
        {
            this.sTipo = "";
            this.nIdTurnoDigita = 0;
            this.sDescripcion = "";
            this.nHoraInicio = 0;
            this.nHoraFin = 0;
            this.sIdDependencia = "";
            this.bActivo = false;
            this.nIdSesion = 0;
           
        }

    }
}
