using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Carga Masiva AECID: the rows CargaAECIDListar gives for the dates and filter.</summary>
    public class FrmCargaMasivaAecid : FrmListaPorFechas
    {
        public FrmCargaMasivaAecid()
        {
            this.Text = "Carga Masiva AECID";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.CargaAECIDListar(desde, hasta, filtro);
        }
    }
}
