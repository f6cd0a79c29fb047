/*
 * Two integer-backed enumerations of procedure types. The explicit values of TipoTramiteInm are
 * compared with integer type ids in UserTramite.tiptramite, so those numbers must stay as they
 * are.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    public enum TipoTramiteInm
    {
        SOL_INM = 55,
        TNR = 92,
        COV_INM = 31,
        CRI = 59,
        CRM = 58,
        PTP01 = 93,
        DPT = 95,
        DCP = 122,
        INMIGRANTE_CASADO = 136,
        INM5ANNOS = 138
    }

    /// <summary>
    /// A separate numeric coding of procedure types. Its numbering skips 11, and PTP2 comes before
    /// PTP1.
    /// </summary>
    public enum TipoTramiteInmCod
    {
        SOL = 1,
        CCM = 2,
        CCV = 3,
        COV = 4,
        PTP = 5,
        CC = 6,
        REX = 7,
        BOM = 8,
        BIO = 9,
        CON = 10,
        CDP = 12,
        IOE = 13,
        CD = 14,
        TE = 15,
        BD = 16,
        BP = 17,
        INS = 18,
        TDE = 19,
        BDF = 20,
        BDC = 21,
        PTP2 = 22,
        PTP1 = 23,
        DPT = 24,
        DCP = 25
    }


}
