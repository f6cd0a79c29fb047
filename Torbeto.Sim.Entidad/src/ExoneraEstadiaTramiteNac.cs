/*
 * A serializable data holder of strings, integers, a date and a flag, each exposed through a plain
 * get/set property over a private field. Nothing here validates the values or links them to each
 * other, and the constructor gives every field a starting value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ExoneraEstadiaTramiteNac
    {
        private string _sTipo;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private int _nIdNacTramExoneraEstadia;

        public int nIdNacTramExoneraEstadia
        {
            get { return _nIdNacTramExoneraEstadia; }
            set { _nIdNacTramExoneraEstadia = value; }
        }

        private DateTime _dFecha;

        public DateTime dFecha
        {
            get { return _dFecha; }
            set { _dFecha = value; }
        }   

        private string _sNumeroTramite;

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        
        private int _nIdEtapa;

        public int nIdEtapa
        {
            get { return _nIdEtapa; }
            set { _nIdEtapa = value; }
        }

        private bool _bActivo;

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        private int _nIdSesion;

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }


        /// <summary>
        /// Strings start empty rather than null, ints at 0 and bActivo at false, but the setters
        /// accept null, so a later assignment can still leave a string null.
        /// </summary>
        public ExoneraEstadiaTramiteNac()
        {
            this.sTipo = "";
            this.nIdNacTramExoneraEstadia = 0;
            // dFecha takes the local clock at the moment of construction, so two objects built a
            // second apart carry different dates unless the value is overwritten.
            this.dFecha = DateTime.Now;
            this.sNumeroTramite = "";
            this.nIdEtapa = 0;
            this.bActivo = false;
            this.nIdSesion = 0;
           
        }
    }
}
