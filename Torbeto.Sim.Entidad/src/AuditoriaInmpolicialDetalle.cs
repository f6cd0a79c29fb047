/*
 * Holds one person row belonging to an AuditoriaInmPoliciales, as plain serializable data whose
 * properties wrap private fields without logic. The name fields, the identity fields and the
 * message fields are all free text. Every property except the two ids and the timestamp is a
 * string, so dates and flags pass through unparsed. Unassigned strings stay null, the ints stay 0
 * and the timestamp stays DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaInmpolicialDetalle
    {
        /// <summary>
        /// The property keeps the spelling nIdAudtoriaPolicialDetalle, so mappings or code that
        /// bind by member name must use that exact spelling.
        /// </summary>
        private int _nIdAudtoriaPolicialDetalle;
        /// <summary>
        /// Stored on its own; nothing composes it from sNombres, sApellidoPaterno and
        /// sApellidoMaterno, so it can differ from them if a caller sets only one side.
        /// </summary>
        private string _sNombreCompleto;
        private string _sApellidoPaterno;
        private string _sApellidoMaterno;
        private string _sNombres;

        private string _sCodigoPersona;
        /// <summary>
        /// Both this and _sHomonimia are strings rather than bools, so their values are whatever
        /// text the caller supplies.
        /// </summary>
        private string _sDobleIdentidad;
        private string _sHomonimia;
        private string _sLugarNacimiento;
        /// <summary>
        /// A string rather than a DateTime, so no date validation or conversion happens on set or
        /// get.
        /// </summary>
        private string _sFechaNacimiento;
        private string _sNombrePadre;
        private string _sNombreMadre;
        private string _sTipoDocumento;
        private string _sNroDocumento;
        private string _sSexo;
        private string _sTalla;
        private string _sContextura;
        private string _sCodigoMensaje;
        private string _sDescripcionMensaje;

        private DateTime _dFechaHoraRegistra;
        /// <summary>
        /// Nothing in either class sets this when a row is added to
        /// AuditoriaInmPoliciales.listaPersonas, so callers must copy the parent id in themselves.
        /// </summary>
        private int _nIdAuditoriaPoliciales;
        public int nIdAudtoriaPolicialDetalle
        {
            get { return _nIdAudtoriaPolicialDetalle; }
            set { _nIdAudtoriaPolicialDetalle = value; }
        }
        public string sNombreCompleto
        {
            get { return _sNombreCompleto; }
            set { _sNombreCompleto = value; }
        }
        public string sApellidoPaterno
        {
            get { return _sApellidoPaterno; }
            set { _sApellidoPaterno = value; }
        }
        public string sApellidoMaterno
        {
            get { return _sApellidoMaterno; }
            set { _sApellidoMaterno = value; }
        }
        public string sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
        }
        public string sCodigoPersona
        {
            get { return _sCodigoPersona; }
            set { _sCodigoPersona = value; }
        }

        public string sDobleIdentidad
        {
            get { return _sDobleIdentidad; }
            set { _sDobleIdentidad = value; }
        }
        public string sHomonimia
        {
            get { return _sHomonimia; }
            set { _sHomonimia = value; }
        }
        public string sLugarNacimiento
        {
            get { return _sLugarNacimiento; }
            set { _sLugarNacimiento = value; }
        }
        public string sFechaNacimiento
        {
            get { return _sFechaNacimiento; }
            set { _sFechaNacimiento = value; }
        }
        public string sNombrePadre
        {
            get { return _sNombrePadre; }
            set { _sNombrePadre = value; }
        }
        public string sNombreMadre
        {
            get { return _sNombreMadre; }
            set { _sNombreMadre = value; }
        }
        public string sTipoDocumento
        {
            get { return _sTipoDocumento; }
            set { _sTipoDocumento = value; }
        }
        public string sNroDocumento
        {
            get { return _sNroDocumento; }
            set { _sNroDocumento = value; }
        }
        public string sSexo
        {
            get { return _sSexo; }
            set { _sSexo = value; }
        }
        public string sTalla
        {
            get { return _sTalla; }
            set { _sTalla = value; }
        }
        public string sContextura
        {
            get { return _sContextura; }
            set { _sContextura = value; }
        }
        public string sCodigoMensaje
        {
            get { return _sCodigoMensaje; }
            set { _sCodigoMensaje = value; }
        }
        public string sDescripcionMensaje
        {
            get { return _sDescripcionMensaje; }
            set { _sDescripcionMensaje = value; }
        }
        public DateTime dFechaHoraRegistra
        {
            get { return _dFechaHoraRegistra; }
            set { _dFechaHoraRegistra = value; }
        }
        public int nIdAuditoriaPoliciales
        {
            get { return _nIdAuditoriaPoliciales; }
            set { _nIdAuditoriaPoliciales = value; }
        }
    }
}
