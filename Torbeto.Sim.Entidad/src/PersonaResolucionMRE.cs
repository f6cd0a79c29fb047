/*
 * A serializable data holder that pairs the uIdPersona Guid with integer ids, document strings, a
 * session id and an active flag. Each value sits behind a plain get/set property over a private
 * field with no validation, and the constructor puts every field in a known starting state.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PersonaResolucionMRE
    {
        private string _sTipo;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        private int _nIdDatoPersonaResol;

        public int nIdDatoPersonaResol
        {
            get { return _nIdDatoPersonaResol; }
            set { _nIdDatoPersonaResol = value; }
        }

        private int _nIdResolNac;

        public int nIdResolNac
        {
            get { return _nIdResolNac; }
            set { _nIdResolNac = value; }
        }

        private Guid _uIdPersona;

        public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        private string _sNumeroTramite;

        public string sNumeroTramite
        {
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; }
        }

        private string _sIdDocumento;

        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }

        private string _sNumeroDoc;

        public string sNumeroDoc
        {
            get { return _sNumeroDoc; }
            set { _sNumeroDoc = value; }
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

        /// <summary>
        /// Strings are set to empty and ints to 0 here, so a freshly built object carries no null
        /// strings and bActivo starts false; the setters still take null afterwards.
        /// </summary>
        public PersonaResolucionMRE()
        {
            this.sTipo = "";
            this.nIdDatoPersonaResol = 0;
            this.nIdResolNac = 0;
            // new Guid() yields the same value as default(Guid) and Guid.Empty, so uIdPersona here
            // looks the same as a field that was never assigned.
            this.uIdPersona = new Guid();
            this.sNumeroTramite = "";
            this.sIdDocumento = "";
            this.sNumeroDoc = "";
            this.nIdSesion = 0;
            this.bActivo = false;

        }
    }
}
