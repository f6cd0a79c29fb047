/*
 * Carries one record as three independent bool flags, two nullable ids, two timestamps, remarks
 * and an active flag, each exposed as a plain get/set property over a private field with no
 * validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Marks the type for runtime serialization of its private fields, so renaming or retyping a
    /// field changes the serialized form.
    /// </summary>
    [Serializable]
    public class ModoVerificaAntecedenteInm
    {
        private int _nIdmodoVerificaAntecedente;
        /// <summary>
        /// Both ids are nullable so a record can omit either, while nIdmodoVerificaAntecedente
        /// above is a plain int and reads 0 until set.
        /// </summary>
        private int? _nIdSesion;
        private int? _nIdOperador;
        /// <summary>
        /// This field is not nullable, so an unset instance holds DateTime.MinValue rather than
        /// null, unlike dFechaHoraUpd.
        /// </summary>
        private DateTime _dFechaHoraAud;
        /// <summary>
        /// The three flags are set separately, and nothing here stops all or none of them being
        /// true.
        /// </summary>
        private bool _bModoPoliciales;
        private bool _bModoPenales;
        private bool _bModoJudiciales;
        private DateTime? _dFechaHoraUpd;
        private string _sObservaciones;
        /// <summary>
        /// This flag and the three flags above read false on a new instance until set.
        /// </summary>
        private bool _bActivo;

        public int nIdmodoVerificaAntecedente
        {
            get { return _nIdmodoVerificaAntecedente; }
            set { _nIdmodoVerificaAntecedente = value; }
        }
        public int? nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
        public int? nIdOperador
        {
            get { return _nIdOperador; }
            set { _nIdOperador = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }
        public bool bModoPoliciales
        {
            get { return _bModoPoliciales; }
            set { _bModoPoliciales = value; }
        }
        public bool bModoPenales
        {
            get { return _bModoPenales; }
            set { _bModoPenales = value; }
        }
        public bool bModoJudiciales
        {
            get { return _bModoJudiciales; }
            set { _bModoJudiciales = value; }
        }
        public DateTime? dFechaHoraUpd
        {
            get { return _dFechaHoraUpd; }
            set { _dFechaHoraUpd = value; }
        }
        public string sObservaciones
        {
            get { return _sObservaciones; }
            set { _sObservaciones = value; }
        }
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }
    }
}
