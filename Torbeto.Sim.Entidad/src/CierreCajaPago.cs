/*
 * Stores a date, an integer id and two strings behind plain get and set properties, and is marked
 * [Serializable] so the runtime can serialize whole instances by their fields; nothing validates
 * or links the four values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para atender las necesidades del accesorio de Cierre de Caja
    /// </summary>
    [Serializable]
    public class CierreCajaPago
    {
        #region Variables Privadas

        /// <summary>
        /// The empty constructor assigns nothing, so until set this reads DateTime.MinValue, the
        /// integer reads 0 and both strings read null.
        /// </summary>
        private DateTime _dFechaTurnoIni;
        private Int32 _nIdTurno;
        private String _sDescripcionTurno;
        private String _sNombre;

        #endregion

        #region Constructores

        public CierreCajaPago()
        {
        }

        #endregion

        #region Propiedades

        public DateTime dFechaTurnoIni
        {
            get { return _dFechaTurnoIni; }
            set { _dFechaTurnoIni = value; }
        }

        public Int32 nIdTurno
        {
            get { return _nIdTurno; }
            set { _nIdTurno = value; }
        }

        public String sDescripcionTurno
        {
            get { return _sDescripcionTurno; }
            set { _sDescripcionTurno = value; }
        }

        public String sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }

        #endregion
    }
}
