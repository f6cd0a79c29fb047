/*
 * Holds a TramAnulCancelacion record with two detail lists, one of DetalleTramiteAnulCanc and one
 * of DetalleTipDocAnulCanc. The constructor gives every property a non-null starting value, so
 * callers can append to the lists and read the strings without checking for null.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramAnulCancelacion
    {
        private string _sTipo;
        private int _nIdTramAnulCancelacion;
        private string _sNumeroTramite;
        private DateTime _dFechaAnulacion;
        private int _nIdSesion;
        private int _nNumero;
        private bool _bActivo;
        private List<DetalleTramiteAnulCanc> _ListaTramiteAnulado;
        private List<DetalleTipDocAnulCanc> _ListaTipoDocAnulado;

        public string sTipo { get => _sTipo; set => _sTipo = value; }
        public int nIdTramAnulCancelacion { get => _nIdTramAnulCancelacion; set => _nIdTramAnulCancelacion = value; }
        public string sNumeroTramite { get => _sNumeroTramite; set => _sNumeroTramite = value; }
        public DateTime dFechaAnulacion { get => _dFechaAnulacion; set => _dFechaAnulacion = value; }
        public int nIdSesion { get => _nIdSesion; set => _nIdSesion = value; }
        public int nNumero { get => _nNumero; set => _nNumero = value; }
        public bool bActivo { get => _bActivo; set => _bActivo = value; }
        public List<DetalleTramiteAnulCanc> ListaTramiteAnulado { get => _ListaTramiteAnulado; set => _ListaTramiteAnulado = value; }

        public List<DetalleTipDocAnulCanc> ListaTipoDocAnulado { get => _ListaTipoDocAnulado; set => _ListaTipoDocAnulado = value; }
        
        public TramAnulCancelacion()
        {
            this.sTipo = "";
            this.nIdTramAnulCancelacion = 0;
            this.sNumeroTramite = "";
            // DateTime.Now records the local time when the object is built, so a record saved
            // later keeps that earlier time unless dFechaAnulacion is set again.
            this.dFechaAnulacion = DateTime.Now;
            this.nIdSesion = 0;
            this.nNumero = 0;
            this.bActivo = false;
            // Both lists start empty rather than null. The setters still accept null, and
            // assigning null would undo this guarantee.
            this.ListaTramiteAnulado = new List<DetalleTramiteAnulCanc>();
            this.ListaTipoDocAnulado= new List<DetalleTipDocAnulCanc>();
        }

    }
}
