/*
 * Links one person, by Guid, to a refuge request through its id, with a representative flag, an
 * optional kinship id, a verification flag, an alert text, a record number and an active flag. The
 * constructor fills every field, so strings start empty rather than null. The properties pass
 * values through unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DetalleSolicitudRefugio
    {

        private string _sTipo;
        private int _nIdDetalleSolicitudRefugio;
        private int _nIdSolicitud;
        private Guid _uIdPersona;
        /// <summary>
        /// bRepresentante and bVerificado are independent flags that no code here sets from other
        /// fields.
        /// </summary>
        private bool _bRepresentante;
        /// <summary>
        /// The int? type lets a caller store null for the kinship id.
        /// </summary>
        private int? _nIdParentescoRefugiado;
        private bool _bVerificado;
        private string _sAlerta;
        private string _sNumeroActaInadmision;
        private bool _bActivo;
        private int _nIdSesion;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        public int nIdDetalleSolicitudRefugio
        {
            get { return _nIdDetalleSolicitudRefugio; }
            set { _nIdDetalleSolicitudRefugio = value; }
        }

        public int nIdSolicitud
        {
            get { return _nIdSolicitud; }
            set { _nIdSolicitud = value; }
        }

        public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        public bool bRepresentante
        {
            get { return _bRepresentante; }
            set { _bRepresentante = value; }
        }

        public int? nIdParentescoRefugiado
        {
            get { return _nIdParentescoRefugiado; }
            set { _nIdParentescoRefugiado = value; }
        }

        public bool bVerificado
        {
            get { return _bVerificado; }
            set { _bVerificado = value; }
        }

        public string sAlerta
        {
            get { return _sAlerta; }
            set { _sAlerta = value; }
        }

        public string sNumeroActaInadmision
        {
            get { return _sNumeroActaInadmision; }
            set { _sNumeroActaInadmision = value; }
        }

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public DetalleSolicitudRefugio()
        {
            _sTipo = "";
            _nIdDetalleSolicitudRefugio = 0;
            _nIdSolicitud = 0;
            // Guid.Empty stays in uIdPersona until a caller assigns the person's Guid.
            _uIdPersona = Guid.Empty;
            _bRepresentante = false;
            // The constructor stores 0, not null, so HasValue is already true on a new instance
            // and a check for null sees no missing value until null is assigned.
            _nIdParentescoRefugiado = 0;
            _bVerificado = false;
            _sAlerta = "";
            _sNumeroActaInadmision = "";
            // A new instance starts inactive and with session 0.
            _bActivo = false;
            _nIdSesion = 0;
        }
    }
}
