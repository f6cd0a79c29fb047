using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Citas Migraciones: the rows CitasxDiaInmListar gives for the dates and filter.</summary>
    public partial class FrmAdmModuloTram : FrmListaPorFechas
    {
        public FrmAdmModuloTram()
        {
            this.Text = "Citas Migraciones";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.CitasxDiaInmListar(desde, hasta, filtro);
        }
    }
}
