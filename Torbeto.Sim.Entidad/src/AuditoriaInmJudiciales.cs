/*
 * Holds twelve values for one record as a serializable bag of fields. Each public property is
 * named like its field minus the leading underscore and simply gets or sets that field. Nothing in
 * the class validates, converts or derives any value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Binary serialization writes the private underscore fields, not the properties, so field
    /// names must stay stable for previously stored data to load.
    /// </summary>
    [Serializable]
    public class AuditoriaInmJudiciales
    {
        #region Atributos
        /// <summary>
        /// No field is initialized here, so a fresh instance has 0 in the ints, null in the strings
        /// and DateTime.MinValue in the date until a caller assigns them.
        /// </summary>
        private int _nIdAuditoriaJudiciales;
        private string _sApepat;
        private string _sApemat;
        private string _sNombres;
        private DateTime _dFechaHoraRegistra;
        private string _sMensajeResponse;
        private int _nTiempoConsulta;
        private int _nIdVerificacionAntecedentes;
        private string _bError;
        private string _sMensajeError;
        private int _nIdEstadoVerificacion;
        private string _sEstadoVerificacion;
        #endregion

        #region Propiedades
        public int nIdAuditoriaJudiciales
        {
            get { return _nIdAuditoriaJudiciales; }
            set { _nIdAuditoriaJudiciales = value; }
        }
        public string sApepat
        {
            get { return _sApepat; }
            set { _sApepat = value; }
        }
        public string sApemat
        {
            get { return _sApemat; }
            set { _sApemat = value; }
        }
        public string sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
        }
        public DateTime dFechaHoraRegistra
        {
            get { return _dFechaHoraRegistra; }
            set { _dFechaHoraRegistra = value; }
        }
        public string sMensajeResponse
        {
            get { return _sMensajeResponse; }
            set { _sMensajeResponse = value; }
        }
        public int nTiempoConsulta
        {
            get { return _nTiempoConsulta; }
            set { _nTiempoConsulta = value; }
        }
        public int nIdVerificacionAntecedentes
        {
            get { return _nIdVerificacionAntecedentes; }
            set { _nIdVerificacionAntecedentes = value; }
        }
        /// <summary>
        /// Typed as string, so any text is stored and returned unchanged, including null.
        /// </summary>
        public string bError
        {
            get { return _bError; }
            set { _bError = value; }
        }
        public string sMensajeError
        {
            get { return _sMensajeError; }
            set { _sMensajeError = value; }
        }
        public int nIdEstadoVerificacion
        {
            get { return _nIdEstadoVerificacion; }
            set { _nIdEstadoVerificacion = value; }
        }
        public string sEstadoVerificacion
        {
            get { return _sEstadoVerificacion; }
            set { _sEstadoVerificacion = value; }
        }
        #endregion
    }
}
