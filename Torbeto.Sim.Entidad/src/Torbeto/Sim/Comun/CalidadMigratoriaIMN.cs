namespace Torbeto.Sim.Comun
{
    /// <summary>
    /// Migratory quality ids the screens compare IdCalidad with. The 2xx/3xx numbers are the ones
    /// FrmImpresionCE compares by number in the same order; the rest have no number in the code
    /// and use values picked apart from them (the server's seed uses the same).
    /// </summary>
    public enum CalidadMigratoriaIMN
    {
        TRAA_CIENT_INVE_U_DOC = 209,
        TAE_REFUGIADO = 216,
        TAE_RESID_SUBSE_CIENT = 217,
        TAE_RESID_SUB_ASIG_INM = 218,
        TAE_RESID_FAM_HUMAN_OFICIAL = 219,
        TAE_RESID_PADRES = 220,
        TAE_RESID_ASILADO = 221,
        TAE_RESID_COND_ART_IMMLE = 222,
        TAE_RESID_SUB_ASIG_RREE = 223,
        TAE_RESID_FAM_INMIGRA = 224,
        TAE_RESID_FAM_OFICIAL = 225,
        TAE_RESID_CIR_REFUGIADO = 312,
        RESID_ASILADO = 313,
        TUR = 4,
        SUSPENDIDA = 401,
        Cancelado = 402,
        Residente = 403,
        Humanitaria = 404,
        AIA = 405,
        CPP = 406,
        CTP = 407,
        PPP = 408,
        PTP = 409,
        TRH = 410,
        VISA_HUMANITARIA = 411,
        REFUGIADO_COMO_NO_DOMICILIADO = 412,
        // The agreement qualities exempt from the 1872 fee; FrmImpresionCE compares the same ids
        // by number in this order.
        Bajo_Convenio_humanitarios_DS_23 = 189,
        Bajo_Convenio_humanitarios_PTL = 215,
        Bajo_Convenio_tuberculosis_DS_23 = 275,
        Bajo_Convenio_tuberculosis_PTL = 276,
        Bajo_Convenio_seguridad_DS_23 = 277,
        Bajo_Convenio_seguridad_PTL = 278,
        Supervenientes_Convenio_humanitarios_DS_23 = 294,
        Supervenientes_Convenio_humanitarios_PTL = 295,
    }
}
