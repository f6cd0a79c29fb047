namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Stage ids the PTP-in-couple screen checks before approving a stage. Asociar beneficiario
    /// and the INTERPOL report stage follow the server's stage table (ID_ETAPA_ASOC_BENEF,
    /// ID_ETAPA_INTERPOL); the other two have no number elsewhere and the server has to use these.
    /// </summary>
    internal enum TramitesEtapaInmigracion
    {
        INMIGRACION_ASOCIAR_BENEFICIARIO = 5,
        GENERAR_CAMBIO_CM = 20,
        APROBAR_RESOLUCION = 31,
        TRASLADAR_COFIDES = 32
    }
}
