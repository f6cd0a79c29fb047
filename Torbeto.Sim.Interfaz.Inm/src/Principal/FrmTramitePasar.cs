using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Pasar a...: the case is sent to the Inmigración area of the configured office, as the
    /// screens beside it send cases (TramiteInmEnviar).
    /// </summary>
    public class FrmTramitePasar : FrmTramiteProceso
    {
        public FrmTramitePasar()
        {
            this.Text = "Pasar Trámite";
            btnProcesar.Text = "&Pasar";
        }

        protected override bool Procesar(TramiteInm tramite)
        {
            List<TramiteInm> lstTramites = new List<TramiteInm>();
            lstTramites.Add(tramite);
            Globales.ServicioRemoto.TramiteInmEnviar(lstTramites, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"),
                                                     Globales.UsuarioActual.IdOperador, Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_MOT_ASIGNARTRAM")), "PASAR TRAMITE");
            return true;
        }
    }
}
