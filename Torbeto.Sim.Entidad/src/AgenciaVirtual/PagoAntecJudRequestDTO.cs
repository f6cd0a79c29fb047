/*
 * Carries a voucher's code, date and time, each kept as plain text.
 */
namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [System.Serializable]
    public class PagoAntecJudRequestDTO
    {
        public string sCodigoVoucher { get; set; }

        public string sFechaVoucher { get; set; }

        public string sHoraVoucher { get; set; }

    }
}
