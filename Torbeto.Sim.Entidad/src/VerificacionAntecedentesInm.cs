/*
 * Gathers one VerificacionAntecedentesInm record into a single serializable object. It covers the
 * tramite and its stage, the verification state, the person checked, who ran the check and from
 * where, and three nested audit objects. Each property reads and writes its own private field with
 * nothing computed, so the object is only as complete as the code that fills it. Ids come paired
 * with text (nIdEtapaTramite with sEtapaTramite, nIdEstadoVerificacion with sEstadoVerificacion),
 * and nothing keeps each pair in step.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class VerificacionAntecedentesInm
    {
        private int _nIdVerificacionAntecedentes;
        private string _sNumeroTramite;
        private string _sIdDependencia;
        private int _nIdEtapaTramite;
        private string _sEtapaTramite;
        private int _nIdEstadoVerificacion;
        private string _sEstadoVerificacion;
        /// <summary>
        /// uIdPersona and dFechaNacimiento are nullable and start null, so a record can exist
        /// without a linked person or a known birth date. Non-nullable fields such as dFechahoraAud
        /// have no such state and start at DateTime.MinValue.
        /// </summary>
        private Nullable<Guid> _uIdPersona;
        /// <summary>
        /// The identity document is split into a type id string and a number string, and neither
        /// format is checked.
        /// </summary>
        private string _sIdDocIdentidad;
        private string _sNumDocIdentidad;
        private string _sPrimerApellido;
        private string _sSegundoApellido;
        private string _sNombres;
        private Nullable<DateTime> _dFechaNacimiento;
        private string _sIdPaisNacionalidad;
        /// <summary>
        /// nIdSesion and nIdoperador start at 0 and are not derived from the audit strings below;
        /// each must be filled separately.
        /// </summary>
        private int _nIdSesion;
        private int _nIdoperador;
        /// <summary>
        /// These network and user strings, together with dFechahoraAud, are audit data the caller
        /// must supply; nothing here reads the machine, the user or the clock.
        /// </summary>
        private string _sIpAuditoria;
        private string _sMacAuditoria;
        private string _sNombrePc;
        private string _sNombreUsuario;
        private string _sDniUsuario;
        private DateTime _dFechahoraAud;
        private bool _bActivo;
        private string _sObservaciones;
        /// <summary>
        /// sModoConsulta and nIdModoVerificaAntecedente form another text and id pair, stored
        /// independently with no consistency check.
        /// </summary>
        private string _sModoConsulta;
        private int _nIdModoVerificaAntecedente;
        /// <summary>
        /// The three nested audit references start null, so code reading their members must test
        /// for null first. Only the reference is stored, so assigning one audit object to two
        /// records shares it between them. For binary serialization of this object to succeed,
        /// these nested types must also be serializable.
        /// </summary>
        private AuditoriaInmJudiciales _auditoriaInmJudiciales;
        private AuditoriaInmPenales _auditoriaInmPenales;
        private AuditoriaInmPoliciales _auditoriaInmPoliciales;
        private string _sTipoTramite;
 

        public int nIdVerificacionAntecedentes
        {
            get { return _nIdVerificacionAntecedentes; }
            set { _nIdVerificacionAntecedentes = value; }
        }

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }

        public int nIdEtapaTramite
        {
            get { return _nIdEtapaTramite; }
            set { _nIdEtapaTramite = value; }
        }

        public string sEtapaTramite
        {
            get { return _sEtapaTramite; }
            set { _sEtapaTramite = value; }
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

        public Nullable<Guid> uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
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

        public string sPrimerApellido
        {
            get { return _sPrimerApellido; }
            set { _sPrimerApellido = value; }
        }

        public string sSegundoApellido
        {
            get { return _sSegundoApellido; }
            set { _sSegundoApellido = value; }
        }

        public string sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
        }

        public Nullable<DateTime> dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }

        public string sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public int nIdoperador
        {
            get { return _nIdoperador; }
            set { _nIdoperador = value; }
        }

        public string sIpAuditoria
        {
            get { return _sIpAuditoria; }
            set { _sIpAuditoria = value; }
        }

        public string sMacAuditoria
        {
            get { return _sMacAuditoria; }
            set { _sMacAuditoria = value; }
        }

        public string sNombrePc
        {
            get { return _sNombrePc; }
            set { _sNombrePc = value; }
        }

        public string sNombreUsuario
        {
            get { return _sNombreUsuario; }
            set { _sNombreUsuario = value; }
        }

        public string sDniUsuario
        {
            get { return _sDniUsuario; }
            set { _sDniUsuario = value; }
        }

        public DateTime dFechahoraAud
        {
            get { return _dFechahoraAud; }
            set { _dFechahoraAud = value; }
        }

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public string sObservaciones
        {
            get { return _sObservaciones; }
            set { _sObservaciones = value; }
        }

        public string sModoConsulta
        {
            get { return _sModoConsulta; }
            set { _sModoConsulta = value; }
        }

        public int nIdModoVerificaAntecedente
        {
            get { return _nIdModoVerificaAntecedente; }
            set { _nIdModoVerificaAntecedente = value; }
        }
        public AuditoriaInmJudiciales auditoriaInmJudiciales
        {
            get { return _auditoriaInmJudiciales; }
            set { _auditoriaInmJudiciales = value; }
        }

        public AuditoriaInmPenales auditoriaInmPenales
        {
            get { return _auditoriaInmPenales; }
            set { _auditoriaInmPenales = value; }
        }

        public AuditoriaInmPoliciales auditoriaInmPoliciales
        {
            get { return _auditoriaInmPoliciales; }
            set { _auditoriaInmPoliciales = value; }
        }

        public string sTipoTramite
        {
            get { return _sTipoTramite; }
            set { _sTipoTramite = value; }
        }
    }
}
