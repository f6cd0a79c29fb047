/*
 * Serializable record of one card entry: numbers, status flags, several dates, session and person
 * references, with a constructor giving every property a non-null starting value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase: CarneCPP
    /// </summary>
    [Serializable]
    public class CarneCPP
    {
        public string sTipoMovimiento { get; set; }
        public int nIdCarnetPTP { get; set; }
        public string sNumeroCarnet { get; set; }
        public bool bDuplicado { get; set; }
        public bool bAnulado { get; set; }
        public DateTime dFechaInscripcion { get; set; }
        public DateTime dFechaEmision { get; set; }
        public DateTime dFechaCaducidad { get; set; }
        public DateTime dFechaVenc { get; set; }
        public string sTipo { get; set; }
        public int nIdSesion { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public Guid uIdPersona { get; set; }
        public DateTime dFechaAnulacion { get; set; }
        public bool bEntregado { get; set; }
        public bool bImpreso { get; set; }
        public string sNumeroTramite { get; set; }
        public string sIdDocumento { get; set; }

        /// <summary>
        /// Strings start as empty text rather than null, and ids and flags start at zero or false.
        /// </summary>
        public CarneCPP()
        {
            sTipoMovimiento = "";
            nIdCarnetPTP = 0;
            sNumeroCarnet = "";
            bDuplicado = false;
            bAnulado = false;
            // Every date starts at the local construction time, so an untouched date looks the
            // same as one really set to that moment.
            dFechaInscripcion = DateTime.Now;
            dFechaEmision = DateTime.Now;
            dFechaCaducidad = DateTime.Now;
            dFechaVenc = DateTime.Now;
            sTipo = "";
            nIdSesion = 0;
            dFechaHoraAud = DateTime.Now;
            uIdPersona = Guid.Empty;
            // Annulment date starts at now even while bAnulado is false, so test the flag, not
            // this date.
            dFechaAnulacion = DateTime.Now;
            bEntregado = false;
            bImpreso = false;
            sNumeroTramite = "";
            sIdDocumento = "";
        }
    }
}
