/*
 * Holds one audit row as plain serializable data with no logic: document and client fields, names,
 * a query time, response and error fields, state values, and a list of detail rows. Each property
 * reads and writes its own private field directly, so nothing is checked, trimmed or converted.
 * Unset members keep their type defaults. The [Serializable] attribute makes runtime serialization
 * store these private fields. The per-person rows are AuditoriaInmpolicialDetalle objects held in
 * listaPersonas, and no code here links their ids to this row.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaInmPoliciales
    {
        private int _nIdAuditoriaPoliciales;
        /// <summary>
        /// Typed as a string, unlike the DateTime dFechaHoraRegistra, so no date parsing or format
        /// check happens here and whatever text is assigned is kept as is.
        /// </summary>
        private string _dFechaHoraAud;
        private string _sIdDocIdentidad;
        private string _sNumDocIdentidad;
        private string _sClienteIp;
        private string _sClienteMac;
        private string _sNombre;
        private string _sPaterno;
        private string _sMaterno;
        private int _nTiempoConsulta;
        /// <summary>
        /// A DateTime that is never assigned stays at DateTime.MinValue, not null.
        /// </summary>
        private DateTime _dFechaHoraRegistra;
        private int _nIdVerificacionAntecedentes;

        /// <summary>
        /// This is a string despite its prefix, so callers compare text rather than test a bool,
        /// and it is null until assigned.
        /// </summary>
        private string _bError;
        private string _sMensajeError;
        private string _sCodigoRespuesta;
        private string _sMensajeRespuesta;

        private int _nIdEstadoVerificacion;
        public int nIdAuditoriaPoliciales
        {
            get { return _nIdAuditoriaPoliciales; }
            set { _nIdAuditoriaPoliciales = value; }
        }
        public string dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }
        public string sIdDocIdentidad
        {
            get { return _sIdDocIdentidad; }
            set { _sIdDocIdentidad = value; }
        }
        public string sNumDocIdentidad
        {
            get { return _sNumDocIdentidad; }
            set { _sNumDocIdentidad = value; }
        }
        public string sClienteIp
        {
            get { return _sClienteIp; }
            set { _sClienteIp = value; }
        }
        public string sClienteMac
        {
            get { return _sClienteMac; }
            set { _sClienteMac = value; }
        }
        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }
        public string sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }
        public string sMaterno
        {
            get { return _sMaterno; }
            set { _sMaterno = value; }
        }
        public int nTiempoConsulta
        {
            get { return _nTiempoConsulta; }
            set { _nTiempoConsulta = value; }
        }
        public DateTime dFechaHoraRegistra
        {
            get { return _dFechaHoraRegistra; }
            set { _dFechaHoraRegistra = value; }
        }
        public int nIdVerificacionAntecedentes
        {
            get { return _nIdVerificacionAntecedentes; }
            set { _nIdVerificacionAntecedentes = value; }
        }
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
        public string sCodigoRespuesta
        {
            get { return _sCodigoRespuesta; }
            set { _sCodigoRespuesta = value; }
        }
        public string sMensajeRespuesta
        {
            get { return _sMensajeRespuesta; }
            set { _sMensajeRespuesta = value; }
        }
        public int nIdEstadoVerificacion
        {
            get { return _nIdEstadoVerificacion; }
            set { _nIdEstadoVerificacion = value; }
        }
        /// <summary>
        /// Starts as an empty list, so reading listaPersonas on a new object gives an empty list
        /// rather than null. The setter stores the caller's list reference itself, and assigning
        /// null makes later reads return null.
        /// </summary>
        private List<AuditoriaInmpolicialDetalle> _listaPersonas = new List<AuditoriaInmpolicialDetalle>();
        public List<AuditoriaInmpolicialDetalle> listaPersonas
        {
            get { return _listaPersonas; }
            set { _listaPersonas = value; }
        }

        /// <summary>
        /// Kept apart from nIdEstadoVerificacion, and nothing here derives one from the other, so a
        /// caller that changes one must also set the other to keep them in step.
        /// </summary>
        private string _sEstadoVerificacion;

        public string sEstadoVerificacion
        {
            get { return _sEstadoVerificacion; }
            set { _sEstadoVerificacion = value; }
        }
    }
}
