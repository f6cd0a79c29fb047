/*
 * Serializable data holder for one evaluation reason tied to a sNumeroTramite, with properties
 * that wrap private fields directly and contain no logic. It carries two separate flags:
 * bActivoSel and bActivo. The only date that may be absent is the request date. dFechaSolicitud is
 * nullable and dFechaHoraRegistro is not, so an unset registration date reads as DateTime.MinValue
 * while an unset request date reads as null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
   public class MotivoEvaluacionTramite
        
    {                     
        int _nIdInmMotivoEvaluacion;
        /// <summary>
        /// Separate from _bActivo; nothing keeps the two flags in step, so setting one leaves the
        /// other unchanged.
        /// </summary>
        bool _bActivoSel;       
        string _sNumeroTramite;       
        int _nIdMotivo;
        DateTime? _dFechaSolicitud;
        string _sDescripcion;
        int _nIdSesion;
        bool _bActivo;
        DateTime _dFechaHoraRegistro;
        string _sSustentoMotivo;


        /// <summary>
        /// Only _bActivoSel is assigned explicitly. Every other field keeps its type default: null
        /// strings, 0 for the ints, false for _bActivo, null for _dFechaSolicitud and
        /// DateTime.MinValue for _dFechaHoraRegistro.
        /// </summary>
        public MotivoEvaluacionTramite()
        {
            _bActivoSel = false;
        }


        public int nIdInmMotivoEvaluacion
        {
            get { return _nIdInmMotivoEvaluacion; }
            set { _nIdInmMotivoEvaluacion = value; }
        }        

        public bool bActivoSel
        {
            get { return _bActivoSel; }
            set { _bActivoSel = value; }
        }

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite= value; }
        }

        public int nIdMotivo
        {
            get { return _nIdMotivo; }
            set { _nIdMotivo = value; }
        }

        /// <summary>
        /// Nullable, so callers must check HasValue or compare to null before reading the date.
        /// </summary>
        public Nullable<DateTime> dFechaSolicitud
        {
            get { return _dFechaSolicitud; }
            set { _dFechaSolicitud = value; }
        }

        public string sDescripcion
        {
            get { return _sDescripcion; }
            set { _sDescripcion = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public DateTime dFechaHoraRegistro
        {
            get { return _dFechaHoraRegistro; }
            set { _dFechaHoraRegistro = value; }
        }

        public string sSustentoMotivo
        {
            get { return _sSustentoMotivo; }
            set { _sSustentoMotivo = value; }
        }


    }
}
