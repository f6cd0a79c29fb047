/*
 * Holds data for one requirement's document: an integer requirement id, text fields for the date,
 * number, codes and type ids, and a presented flag.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class TramiteRequisitoArchivoDTO
    {
        public int nIdRequisito { get; set; }
        public string sFechaDocumento { get; set; }
        public string sNumeroDocumento { get; set; }
        public string sCodigoVerificacion { get; set; }
        public string sPaisEmision { get; set; }
        public string sIdTipoDocumento { get; set; }
        public string sIdProfesion { get; set; }
        public string sTextoDeclaracion { get; set; }
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool bPresentado { get; set; }
    }
}
