/*
 * Serializable record linking an appointment, nIdCita, to one of its requirements. It carries the
 * supporting document's verification code, number, description, address, web appointment code,
 * type and optional date, which stays null when absent.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CitaRequisitoRegExt
    {
        public int nIdCita { get; set; }

        public int nIdCitaRequisito { get; set; }

        public int nIdRequisito { get; set; }

        public string sCodigoVerificacion { get; set; }

        public string sNumeroDocumento { get; set; }

        public string sDescripcion { get; set; }

        public string sDireccion { get; set; }

        public string sCodCitaWeb { get; set; }

        public Nullable<DateTime> dFechaDocumento { get; set; }

        public string sIdTipoDocumento { get; set; }
        
    }   
}
