namespace Torbeto.Sim.Entidad
{
    public partial class TipoTramite
    {
        /// <summary>
        /// Procedure types the reviewer screens compare by name. No number elsewhere names this one;
        /// its value is picked apart from the other procedure codes and the server has to use it.
        /// </summary>
        public enum EnumTipoTramite
        {
            OtorgamientoVisadoPorProrroga = 230
        }
    }
}
