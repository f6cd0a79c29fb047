/*
 * Represents one ProrrogaHumanitaria record: ids, a tramite number and a registro number, several
 * dates, a day count, a document as raw bytes, a session id and an active flag. Each property
 * reads and writes its own private field. The constructor fills every field, so no string starts
 * null and every date starts at the current local time.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ProrrogaHumanitaria
    {
        public ProrrogaHumanitaria()
        {
            this.sTipo = "";
            this.nIdProrrogaHumanitaria = 0;
            this.sNumeroTramite = "";
            // Each DateTime.Now call in the constructor reads the clock separately, so dFecha,
            // dFechaProrroga, dVencimiento and dVencimientoAnterior can differ by a few ticks.
            this.dFecha=DateTime.Now;
            // vDocumento starts null, so code reading it must handle a record with no document
            // bytes.
            this.vDocumento=null;
            this.dFechaProrroga=DateTime.Now;
            this.sNumeroRegistro="";
            this.nDias=0;
            // The class does not compute dVencimiento from dVencimientoAnterior and nDias; each
            // value is set on its own.
            this.dVencimiento=DateTime.Now;
            this.dVencimientoAnterior=DateTime.Now;
            this.nIdSesion=0;
            this.bActivo=false;
        }

        private string _sTipo;
        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private int _nIdProrrogaHumanitaria;
        public int nIdProrrogaHumanitaria
        {
            get { return _nIdProrrogaHumanitaria; }
            set { _nIdProrrogaHumanitaria = value; }
        }

        private string _sNumeroTramite;
        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        private DateTime _dFecha;
        public DateTime dFecha
        {
            get { return _dFecha; }
            set { _dFecha = value; }
        }

        private byte[] _vDocumento;
        public byte[] vDocumento
        {
            // The getter returns the stored array itself, so a caller that changes its bytes
            // changes this object's content.
            get { return _vDocumento; }
            set { _vDocumento = value; }
        }

        private DateTime _dFechaProrroga;
        public DateTime dFechaProrroga
        {
            get { return _dFechaProrroga; }
            set { _dFechaProrroga = value; }
        }

        private string _sNumeroRegistro;
        public string sNumeroRegistro
        {
            get { return _sNumeroRegistro; }
            set { _sNumeroRegistro = value; }
        }

        private int _nDias;
        public int nDias
        {
            get { return _nDias; }
            set { _nDias = value; }
        }

        private DateTime _dVencimiento;
        public DateTime dVencimiento
        {
            get { return _dVencimiento; }
            set { _dVencimiento = value; }
        }
        
        private DateTime _dVencimientoAnterior;
        public DateTime dVencimientoAnterior
        {
            get { return _dVencimientoAnterior; }
            set { _dVencimientoAnterior = value; }
        }
        private int _nIdSesion;
        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        private bool _bActivo;
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }
    }
}
