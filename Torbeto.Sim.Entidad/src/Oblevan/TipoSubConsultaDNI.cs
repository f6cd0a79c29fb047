/*
 * Combined members join single members' digits, as ConsultaDatosFotoFirma 123 from 1, 2 and 3.
 */
namespace Torbeto.Sim.Entidad.Oblevan
{
    public enum TipoSubConsultaDNI
    {
        ConsultaDatos = 1,
        ConsultaFoto = 2,
        ConsultaFirma = 3,
        ConsultaDatosFoto = 12,
        ConsultaDatosFirma = 13,
        ConsultaDatosFotoFirma = 123,
        ConsultaFotoFirma = 23,
        ConsultaDatosSpecial = 5,
    }
}
