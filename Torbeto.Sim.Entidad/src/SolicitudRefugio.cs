/*
 * Holds one application record with its contact data, status, session and detail rows, all as
 * plain get/set properties. The constructor gives every member a non-null starting value, so a
 * fresh instance can be read or iterated without null checks until a caller assigns null.
 */
using System;
using System.Collections.Generic;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class SolicitudRefugio
    {
        string _sTipo;
        int _nIdSolicitud;
        int _nNumeroSolicitud;
        DateTime _dFecha;
        string _sIdDependencia;
        string _sRespuesta01;
        string _sRespuesta02;
        string _sTelefono;
        string _sRedSocial;
        string _sCorreoElectronico;
        string _sEstado;
        bool _bActivo;
        int _nIdSesion;
        int _nNumero;
        /// <summary>
        /// oLista holds detail rows and _detallePersona holds a separate single detail; nothing
        /// links them, so changing one never changes the other.
        /// </summary>
        List<DetalleSolicitudRefugio> _oLista;
        DetalleSolicitudRefugio _detallePersona;

        public string sTipo
        {
            get => _sTipo;
            set => _sTipo = value;
        }
        public int nIdSolicitud
        {
            get => _nIdSolicitud;
            set => _nIdSolicitud = value;
        }
        public int nNumeroSolicitud
        {
            get => _nNumeroSolicitud;
            set => _nNumeroSolicitud = value;
        }
        public DateTime dFecha
        {
            get => _dFecha;
            set => _dFecha = value;
        }
        public string sIdDependencia
        {
            get => _sIdDependencia;
            set => _sIdDependencia = value;
        }
        public string sRespuesta01
        {
            get => _sRespuesta01;
            set => _sRespuesta01 = value;
        }
        public string sRespuesta02
        {
            get => _sRespuesta02;
            set => _sRespuesta02 = value;
        }
        public string sTelefono
        {
            get => _sTelefono;
            set => _sTelefono = value;
        }
        public string sRedSocial
        {
            get => _sRedSocial;
            set => _sRedSocial = value;
        }
        public string sCorreoElectronico
        {
            get => _sCorreoElectronico;
            set => _sCorreoElectronico = value;
        }
        public string sEstado
        {
            get => _sEstado;
            set => _sEstado = value;
        }
        public bool bActivo
        {
            get => _bActivo;
            set => _bActivo = value;
        }
        public int nIdSesion
        {
            get => _nIdSesion;
            set => _nIdSesion = value;
        }
        public int nNumero
        {
            get => _nNumero;
            set => _nNumero = value;
        }
        public List<DetalleSolicitudRefugio> oLista
        {
            get => _oLista;
            set => _oLista = value;
        }
        public DetalleSolicitudRefugio DetallePersona
        {
            get => _detallePersona;
            set => _detallePersona = value;
        }

        /// <summary>
        /// Strings start as "", not null, and the list and detail get new objects; the zero and
        /// false assignments only restate CLR defaults.
        /// </summary>
        public SolicitudRefugio()
        {
            this.sTipo = "";
            this.nIdSolicitud = 0;
            this.nNumeroSolicitud = 0;
            // Stamped with local time at construction, so dFecha records creation time, with
            // DateTimeKind.Local, unless a caller overwrites it.
            this.dFecha = DateTime.Now;
            this.sIdDependencia = "";
            this.sRespuesta01 = "";
            this.sRespuesta02 = "";
            this.sTelefono = "";
            this.sRedSocial = "";
            this.sCorreoElectronico = "";
            this.sEstado = "";
            this.bActivo = false;
            this.nIdSesion = 0;
            this.nNumero = 0;
            // Each instance gets its own list and detail object, so two SolicitudRefugio instances
            // never share them unless a caller assigns the same reference to both.
            this.oLista = new List<DetalleSolicitudRefugio>();
            this.DetallePersona = new DetalleSolicitudRefugio();
        }
    }
}
