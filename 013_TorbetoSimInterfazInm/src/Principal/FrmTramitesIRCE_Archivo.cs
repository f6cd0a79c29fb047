using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte Trámites de IRCE para Archivo: the rows TramiteInmListarIrceArchivo gives for the dates and filter.</summary>
    public class FrmTramitesIRCE_Archivo : FrmListaPorFechas
    {
        public FrmTramitesIRCE_Archivo()
        {
            this.Text = "Reporte Trámites de IRCE para Archivo";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarIrceArchivo(desde, hasta, filtro);
        }
    }
}
