using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{


    /// <summary>
    /// These numbers are separate from TipoTramiteIMN, for example RenovacionCE is 7 here while
    /// RENOV_CE is 117 there.
    /// </summary>
    [Serializable()]
    public enum TipoTramiteNot
    {
        CambioCalidadMigratoria = 1,
        IrceLinea = 2,
        ProrrogaResidencia = 3,
        ModificacionSinDocRCE = 4,
        RegularizacionExtra = 5,
        ModificacionConDocRCE = 6,
        RenovacionCE = 7,
        Fraccionamiento = 8,
        ProrrogaPermanencia = 9,
        DuplicadoCPP = 10,
        DuplicadoCE = 11,
        DuplicadoPTP = 12,
        NuevoPTP = 13
    }


}
