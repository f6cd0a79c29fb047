/*
 * A serializable data holder that only carries values: each property reads and writes its own
 * private backing field with no checks, defaults or logic, so it holds exactly what callers
 * assign.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization of a [Serializable] type stores the private backing fields by name, so
    /// renaming a field changes the serialized form even if the property names stay the same.
    /// </summary>
    [Serializable]
    public class ValidacionTramite
    {
        /// <summary>
        /// Unset int members read as 0, so a zero identifier cannot be told apart from one that was
        /// never assigned.
        /// </summary>
        private int _nidValidacion;
        public int nidValidacion
        {
            get { return _nidValidacion; }
            set { _nidValidacion = value; }
        }

        private int _nIdDetRequisito;
        public int nIdDetRequisito
        {
            get { return _nIdDetRequisito; }
            set { _nIdDetRequisito = value; }
        }

        private int _nIdverifExp;
        public int nIdverifExp
        {
            get { return _nIdverifExp; }
            set { _nIdverifExp = value; }
        }

        private int _nIdRequisito;
        public int nIdRequisito
        {
            get { return _nIdRequisito; }
            set { _nIdRequisito = value; }
        }

        /// <summary>
        /// Unset string members are null, not empty, so callers reading them should allow for null.
        /// </summary>
        private string _desRequisito;
        public string desRequisito
        {
            get { return _desRequisito; }
            set { _desRequisito = value; }
        }

        /// <summary>
        /// DateTime is a value type, so a date that was never set reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _dFechaValidacion;
        public DateTime dFechaValidacion
        {
            get { return _dFechaValidacion; }
            set { _dFechaValidacion = value; }
        }

        private string _sidEstadoValidacion;
        public string sidEstadoValidacion
        {
            get { return _sidEstadoValidacion; }
            set { _sidEstadoValidacion = value; }
        }

        private string _desEstadoValidacion;
        public string desEstadoValidacion
        {
            get { return _desEstadoValidacion; }
            set { _desEstadoValidacion = value; }
        }

        private string _sNumeroTramite;
        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        private int _nidDetalle;
        public int nidDetalle
        {
            get { return _nidDetalle; }
            set { _nidDetalle = value; }
        }

        /// <summary>
        /// Like the other date, an unset value here is DateTime.MinValue.
        /// </summary>
        private DateTime _dFechaDocumento;
        public DateTime dFechaDocumento
        {
            get { return _dFechaDocumento; }
            set { _dFechaDocumento = value; }
        }

        private int _nIdFuente;
        public int nIdFuente
        {
            get { return _nIdFuente; }
            set { _nIdFuente = value; }
        }

        private string _desFuente;
        public string desFuente
        {
            get { return _desFuente; }
            set { _desFuente = value; }
        }

        private string _sIdTipoSustento;
        public string sIdTipoSustento
        {
            get { return _sIdTipoSustento; }
            set { _sIdTipoSustento = value; }
        }

        private string _desSustento;
        public string desSustento
        {
            get { return _desSustento; }
            set { _desSustento = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so a caller that changes its
        /// bytes changes this object's data; it stays null until assigned.
        /// </summary>
        private byte[] _xDocumento;
        public byte[] xDocumento
        {
            get { return _xDocumento; }
            set { _xDocumento = value; }
        }

    }
}
