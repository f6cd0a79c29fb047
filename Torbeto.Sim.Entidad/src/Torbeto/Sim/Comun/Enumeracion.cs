namespace Torbeto.Sim.Comun
{
    /// <summary>
    /// Procedure type codes as the admission screen's permission switches name them
    /// (Torbeto.Sim.Comun.Enumeracion.TipoTramite). Where a member is the same procedure as one of
    /// TipoTramiteIMN it takes that value; the others have no number elsewhere and are picked above
    /// the other procedure codes.
    /// </summary>
    public static class Enumeracion
    {
        public enum TipoTramite
        {
            CAMBIO_CONSULADO = TipoTramiteIMN.CAMCONVISA,
            MOD_DATOS_RCE = TipoTramiteIMN.MODDAT_RCE,
            PERMISOS_DE_VIAJE = TipoTramiteIMN.PERVIAJE,
            CERTIFICADO_VISA = TipoTramiteIMN.CERTVISA,
            SOLICITUD_VISA = TipoTramiteIMN.SOL_VISA,
            PRORROGA_RESIDENTES = TipoTramiteIMN.PRO_RES,
            CAMBIO_CALIDAD_MIG_VISA_E = TipoTramiteIMN.CAM_CALMIG,
            CAMBIO_CLASE_VISA = TipoTramiteIMN.CAMCLAVISA,
            INSCRIP_CE_IRCE = TipoTramiteIMN.INS_RCE,
            DUPLICADO_CE = TipoTramiteIMN.DUP_CE,
            EXONERACION_IMPUESTO_PTS_TAE = TipoTramiteIMN.EXO_TAE,
            TRASLADO_SELLOS = TipoTramiteIMN.TRAS_SELLOS,
            COPIA_CERT_SOL_CE = TipoTramiteIMN.COP_CERT_CE,
            PERMANENCIA_RES_CULT_CIEN_ART_DEP_IMPORTANCIA_NAC_INST_PERUANAS = TipoTramiteIMN.PERM_M183SPR,
            TEMP_PERMAN_VENEZUELA = TipoTramiteIMN.PER_TEM_PER_VEN,
            DUPLICADO_MIGRATORIO = TipoTramiteIMN.DUP_CPTP,
            RENOVACION_CE = TipoTramiteIMN.RENOV_CE,
            EXPEDICION_CE = TipoTramiteIMN.EXPEDICION_CE,
            DUPLICADO_CARNET_PTP = TipoTramiteIMN.DUP_CPP,
            CANCELACION_POR_LICENCIA = 301,
            BECARIO = 302,
            HIJO_DE_PERUANO_POR_NATURALIZARSE = 303,
            HIJO_DE_PERUANO_NACIMIENTO_EXTRANJERIA = 304,
            REEMBOLSO_DERECHOS_DE_TRAMITE = 305,
            COPIA_CERT_ADMISIBILIDAD = 306,
            TEMP_PERMAN_EXT_HIJ_PER = 307,
            REGISTRO_PRORROGA_MRE = 308,
            REGULARIZATIVA_INM = 309,
            REGULARIZATIVA_INM_ECE = 310,
            MOD_DE_DATOS_EN_PASAPORTE = 311,
            MODIF_DATOS_EN_PASAPORTE = 312,
            CANCELACIONRESID = 313
        }
    }
}
