/*
 * Serializable request object with three text fields; the bank date is kept as a string, not
 * parsed.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class PagoAntecPolRequestDTO
    {
        public string sSecuencia { get; set; }
        public string sDigitoVerifica { get; set; }
        public string sFechaBanco { get; set; }
    }
}
