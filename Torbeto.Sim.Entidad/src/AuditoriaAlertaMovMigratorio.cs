/*
 * Holds one audit entry for a migratory-movement alert as plain serializable properties with no
 * behavior. The constructor sets each string to empty, both integers to zero and bActivo to false,
 * so a fresh instance has no null fields.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaAlertaMovMigratorio
    {
        public string sTipo { get; set; }

        public int nIdAuditoriaAlerta { get; set; }

        public string sTipoMovimiento { get; set; }

        public string sIdDependencia { get; set; }

        public string sDataAuditar { get; set; }

        public int nIdSesion { get; set; }

        public bool bActivo { get; set; }

        public AuditoriaAlertaMovMigratorio()
        {
            this.sTipo = "";
            this.nIdAuditoriaAlerta = 0;
            this.sTipoMovimiento = "";
            this.sIdDependencia = "";
            this.sDataAuditar = "";
            this.nIdSesion = 0;
            this.bActivo = false;
        }
    }
}
