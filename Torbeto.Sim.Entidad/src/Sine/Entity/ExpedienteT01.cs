/*
 * Holds one ExpedienteT01 record: an expediente number, person, representative and agregado ids as
 * strings, user fields, name parts, DNI, mail, tramite type, dependency, stage, process and role
 * ids. Every property is a plain wrapper over a private field with no logic. There is no
 * constructor, so strings start null, plain int ids start at 0 and the int? members start null.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
	public class ExpedienteT01
	{
        private string _numExpediente;
        public string numExpediente
        {
            get { return _numExpediente; }
            set { _numExpediente = value; }
        }

        private string _idPersona;
        public string idPersona
        {
            get { return _idPersona; }
            set { _idPersona = value; }
        }

        /// <summary>
        /// This int? and the ones below use null for "no value", which the 0 default of the plain
        /// int ids cannot express.
        /// </summary>
        private int? _nIdUsuario;
        public int? nIdUsuario
        {
            get { return _nIdUsuario; }
            set { _nIdUsuario = value; }
        }

        private string _sUsuario;
        public string sUsuario
        {
            get { return _sUsuario; }
            set { _sUsuario = value; }
        }

        private string _sNombre;
        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }

        private string _sPaterno;
        public string sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }

        private string _sMaterno;
        public string sMaterno
        {
            get { return _sMaterno; }
            set { _sMaterno = value; }
        }

        /// <summary>
        /// nDNI is a string property backed by _sDni, so serializers that work on fields and those
        /// that work on properties see different names for it.
        /// </summary>
        private string _sDni;
        public string nDNI
        {
            get { return _sDni; }
            set { _sDni = value; }
        }

        private string _sMail;
        public string sMail
        {
            get { return _sMail; }
            set { _sMail = value; }
        }

        private int _nIdTipoTramite;
        public int nIdTipoTramite
        {
            get { return _nIdTipoTramite; }
            set { _nIdTipoTramite = value; }
        }

        private string _sIdDependencia;
        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }

        /// <summary>
        /// nIdUsrActual and nIdEtapaActual are plain int, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        private int _nIdUsrActual;
        public int nIdUsrActual
        {
            get { return _nIdUsrActual; }
            set { _nIdUsrActual = value; }
        }

        private int? _nIdUsuarioEsp;
        public int? nIdUsuarioEsp
        {
            get { return _nIdUsuarioEsp; }
            set { _nIdUsuarioEsp = value; }
        }

        private int? _nIdProcesoSine;
        public int? nIdProcesoSine
        {
            get { return _nIdProcesoSine; }
            set { _nIdProcesoSine = value; }
        }




        /// <summary>
        /// tieneUsuario is an int? rather than a bool, so it can be null or any integer; this class
        /// gives no meaning to its values.
        /// </summary>
        private int? _tieneUsuario;

        public int? tieneUsuario
        {
            get { return _tieneUsuario; }
            set { _tieneUsuario = value; }
        }


        private string _idRepresentanteLegal;
        public string idRepresentanteLegal
        {
            get { return _idRepresentanteLegal; }
            set { _idRepresentanteLegal = value; }
        }

        private string _nombreRep;
        public string nombreRep
        {
            get { return _nombreRep; }
            set { _nombreRep = value; }
        }

        private string _idAgregado;
        public string idAgregado
        {
            get { return _idAgregado; }
            set { _idAgregado = value; }
        }


        private int _nIdEtapaActual;
        public int nIdEtapaActual
        {
            get { return _nIdEtapaActual; }
            set { _nIdEtapaActual = value; }
        }

        /// <summary>
        /// nIdRol is backed by _nRol, another place where the property and field names differ.
        /// </summary>
        private int? _nRol;
        public int? nIdRol
        {
            get { return _nRol; }
            set { _nRol = value; }
        }
    }
}
