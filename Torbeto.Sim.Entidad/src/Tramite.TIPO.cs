namespace Torbeto.Sim.Entidad
{
    using Torbeto.Sim.Comun;

    public partial class Tramite
    {
        /// <summary>
        /// The five procedure types the reviewer looks up (TipoTramiteIMN's numbers): TOCAL and PRORR
        /// are the two extensions, SOLVISA the visa request, CCM the change of visa class and
        /// CAMBCALIDAD the change of migratory quality.
        /// </summary>
        public enum TIPO
        {
            TOCAL = TipoTramiteIMN.PRO_RES,
            PRORR = TipoTramiteIMN.PRO_PERM,
            SOLVISA = TipoTramiteIMN.SOL_VISA,
            CCM = TipoTramiteIMN.CAMCLAVISA,
            CAMBCALIDAD = TipoTramiteIMN.CAM_CALMIG
        }
    }
}
