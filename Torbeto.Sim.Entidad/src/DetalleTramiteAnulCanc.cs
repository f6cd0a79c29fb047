/*
 * Serializable row tying one sNumeroTramite to a nIdTramAnulCancelacion record. The constructor
 * sets strings to empty, ids and session to zero and bActivo to false, so no field starts null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DetalleTramiteAnulCanc
    {
        public string sTipo { get; set; }
        public int nIdDetalleTramiteAnulCanc { get; set; }
        public int nIdTramAnulCancelacion { get; set; }
        public string sNumeroTramite { get; set; }
        public int nIdSesion { get; set; }
        public bool bActivo { get; set; }

        public DetalleTramiteAnulCanc()
        {
            this.sTipo = "";
            this.nIdDetalleTramiteAnulCanc = 0;
            this.nIdTramAnulCancelacion = 0;
            this.sNumeroTramite = "";
            this.nIdSesion = 0;
            this.bActivo = false;
        }
    }
}
