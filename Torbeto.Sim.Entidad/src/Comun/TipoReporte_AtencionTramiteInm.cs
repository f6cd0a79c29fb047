/*
 * Numbers report listings from 1 through 16 with no gaps, each named by the filters after
 * ListarPor, such as Fecha alone or Dependencia, Tipo, Usuario and Estado together. No member is
 * 0, so a default value of this enum matches no name.
 */
namespace Torbeto.Sim.Entidad.Comun
{
    public enum TipoReporte_AtencionTramiteInm
    {
        TramiteInmListarPorFecha = 1,
        TramiteInmListarPorDependenciaTipoUsuarioEstado = 2,
        TramiteInmListarPorDependencia = 3,
        TramiteInmListarPorTipoTramite = 4,
        TramiteInmListarPorUsuario = 5,
        TramiteInmListarPorEstado = 6,
        TramiteInmListarPorDependenciaTipo = 7,
        TramiteInmListarPorDependenciaUsuario = 8,
        TramiteInmListarPorDependenciaEstado = 9,
        TramiteInmListarPorTipoTramiteUsuario = 10,
        TramiteInmListarPorTipoTramiteEstado = 11,
        TramiteInmListarPorUsuarioEstado = 12,
        TramiteInmListarPorDependenciaTipoUsuario = 13,
        TramiteInmListarPorDependenciaTipoEstado = 14,
        TramiteInmListarPorDependenciaUsuarioEstado = 15,
        TramiteInmListarPorTipoUsuarioEstado = 16,
    }
}
