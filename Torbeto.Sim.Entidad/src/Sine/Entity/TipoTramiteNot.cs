/*
 * Numbers procedure types from CambioCalidadMigratoria = 1 up to NuevoPTP = 13 and the further
 * entries after them up to Prorroga = 29, with no gaps. No member is 0, so default(TipoTramiteNot)
 * matches no name, and casting an int outside 1 through 29 yields an unnamed value rather than
 * failing.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{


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
        NuevoPTP = 13,
        // Notification channels the screens name without a procedure of their own.
        CEDULA = 14,
        RESIDENCIA = 15,
        INM = 16,
        DRCM = 17,
        SIM_INM_MIGRACION = 18,
        NOTIFICACIONESRESTFUL = 19,
        Notificacion = 20,
        CartaCitacionCCM = 21,
        NotificacionVidatario = 22,
        NotificacionCarnet = 23,
        EXPEDICIONANEXO = 24,
        SolicitudVisa = 25,
        TramiteCCMCE = 26,
        Rectificacion = 27,
        VerificacionAntecedentesPenales = 28,
        Prorroga = 29
    }


}
