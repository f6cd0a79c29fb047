/*
 * Holds one audit entry as plain fields behind pass-through properties: identifiers for a
 * verification, a state, a session and an operator, the client IP and MAC strings, a timestamp and
 * free-text remarks. There is no constructor or validation, so every value is whatever the caller
 * assigns.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public  class AuditoriaEstadoAntecedentesInm
    {
        /// <summary>
        /// Unlike the other identifiers this one is a string, so it starts as null rather than 0
        /// and any text is accepted.
        /// </summary>
        private string _nIdAuditoriaEstadoAntecedentesInm;
        private int _nIdVerificacionAntecedentes;
        private int _nIdEstadoVerificacion;
        private int _nIdSesion;
        private int _nIdoperador;
        private string _sIpAuditoria;
        private string _sMacAuditoria;
        /// <summary>
        /// Non-nullable, so an entry whose time is never assigned reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _dFechaHoraRegistra;
        private string _sObservaciones;

        public string nIdAuditoriaEstadoAntecedentesInm
        {
            get { return _nIdAuditoriaEstadoAntecedentesInm; }
            set { _nIdAuditoriaEstadoAntecedentesInm = value; }
        }

        public int nIdVerificacionAntecedentes
        {
            get { return _nIdVerificacionAntecedentes; }
            set { _nIdVerificacionAntecedentes = value; }
        }

        public int nIdEstadoVerificacion
        {
            get { return _nIdEstadoVerificacion; }
            set { _nIdEstadoVerificacion = value; }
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

        public DateTime dFechaHoraRegistra
        {
            get { return _dFechaHoraRegistra; }
            set { _dFechaHoraRegistra = value; }
        }

        public string sObservaciones
        {
            get { return _sObservaciones; }
            set { _sObservaciones = value; }
        }

    }
}
