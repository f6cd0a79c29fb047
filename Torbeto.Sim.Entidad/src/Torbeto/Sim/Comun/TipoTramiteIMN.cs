namespace Torbeto.Sim.Comun
{
    public enum TipoTramiteIMN
    {
        CAM_CALMIG = 58,
        CAMCLAVISA = 59,
        CAMCONVISA = 31,
        CAN_PERRESXOF = 45,
        CAN_RESSALDEF = 66,
        CAN_RESSALDEF2 = 116,
        CANCEL_IMP = 14,
        CERTIF_MM = 17,
        CERTVISA = 43,
        DESASOC = 10,
        DUP_CE = 64, //DUPLICADO DE CE
        EXO_TAE = 65, //EXONERAR TAE (1STOP)
        INFOR_MM = 16,
        INS_RCE = 62, //INSCRIPCION DE RCE
        MODDAT_RCE = 36, //MODIFICACION RCE
        OFICIO_MM = 15,
        /// <summary>
        /// ORD_SALEXP below also has the value 41, so converting 41 back to a name may give either
        /// one.
        /// </summary>
        OS_REGEXP = 41,
        PAGO_TAE = 34,
        PER_TRAB = 60, //PERMISO DE TRABAJO
        PERFIRCON = 61, //MODIFICACION FIRMA RCE
        PERVIAJE = 39, //PERMISO DE VIAJE (POR EMBARQUE)
        PRO_PERM = 56,
        PRO_RES = 57,
        RECHAZO = 11,
        RECHAZO_CC = 13,
        RETENCION = 12,
        SOL_VISA = 55,
        SAL_CONTEMP = 40,
        ORD_SALEXP = 41,
        COP_CERT_CE = 70, //COPIA CERTIFICADA DE CE
        TRAS_SELLOS = 67, //TRASLADO DE SELLOS MIGRATORIOS
        TRAS_SELLOS_TU = 97, //TRASLADO DE SELLOS MIGRATORIOS POR TU
        PERM_M183SPR = 89, //PERMISO PARA DNV
        PER_TEM_PER_VEN = 92, //PERMISO TEMPORAL PERMANENCIA - VENECUELA
        PER_TEM_PER_EHP = 93, //PERMISO TEMPORAL PERMANENCIA - EN HECHO PAREJA
        CAN_PERRESXPTP = 94, //CANJE DE PTP POR RESOLUCION
        DUP_CPTP = 95, //DUPLICADO DE CARNE DE PTP
        /// <summary>
        /// These two members use 1 and 2, far below the other procedure codes.
        /// </summary>
        HABILITACION_BIO_PTP = 1, //Habilitación de Biometría en el campo: CAMPO_BIO_HAB
        HABILITACION_BIO_CE = 2, //Habilitación de Biometría en el campo: CAMPO_BIO_180_HAB
        PRO_HUMA_MRE = 101, //PROTECCION HUMANITARIA MRE
        MODDAT_SINDOC_RCE = 110,
        MODDAT_CONDOC_RCE = 111,
        REG_MIGRA_EX = 113,
        PER_DE_TIERRA = 114, //PERMISO DE TIERRA
        RENOV_CE = 117, //RENOVACION DE CE
        PERVIAJE_CPP = 119, //PERMISO DE VIAJE - CPP POR COLLECTIVA O TERRESTRE
        DUP_CPP = 122, //DUPLICADO DE CARNE DE PERMANENCIA POR RESOLUCION
        EXPEDICION_CE = 118,
        ACO_AMN = 124,
        PER_TEM_PTP = 126,
        Ninguno = 0,
        // Procedure types the screens branch on that no number elsewhere names; their values are
        // picked above the others and the server's seed uses the same.
        RenovacionCarnetPTP = 201,
        PS_PASAPORTE = 202,
        RP_PERMISO_COMPETENCIA_DESLEAL = 203,
        RP_RENOVACION_TRABAJO_CON_CUOTA = 204,
        RP_RENOVACION_TRABAJO_SIN_CUOTA = 205,
        RP_SUSTITUCION_TRABAJO = 206,
        HOMOLOGACION_VISA_POR_TARJ_RESID_CANJE_VISAS = 207,
        CANCELACION_VISA = 208,
        CARNET_ANTERIOR = 209,
        CANCELACION_CE = 210,
        LIBERADO_CE = 211,
        SERVICIO_INM = 212,
        PTP_VENEZOLANOSMENOR12 = 213,
        VulnerabilHonorifica = 214,
        Honorifica48 = 215,
        Refugio = 216,
        RegularizacionCadIdentidad = 217,
        ProrrogaCTP = 218,
        RetornoVencido = 219,
        RenovacionCalidadMigratori = 220,
        RenovacionVisaTransitoria = 221,
        MODIF_COND_PERM = 223,
        TRAS_NO_PRESENTADA_DE_ISOLCION = 224,
        TRAS_DE_ABANDONO_DE_ISOLICITUD = 225,

    }


}
