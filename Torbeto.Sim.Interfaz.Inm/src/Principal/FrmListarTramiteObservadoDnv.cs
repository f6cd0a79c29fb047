using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Trámites observados por DNV (xTipo 0) or the DNV observations report (xTipo 1); the
    /// callers set xTipo, and bMostrar, before Show.
    /// </summary>
    public class FrmListarTramiteObservadoDnv : FrmListaPorFechas
    {
        /// <summary>0: observed cases; 1: observations report.</summary>
        public int xTipo;
        /// <summary>False: the list is by dates only (the filter box is disabled).</summary>
        public bool bMostrar = true;

        public FrmListarTramiteObservadoDnv()
        {
            this.Load += delegate
            {
                this.Text = xTipo == 0 ? "Trámites Observados por DNV" : "Reporte de Observaciones - DNV";
                txtFiltro.Enabled = bMostrar;
            };
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteObservadosDnvListar(xTipo, desde, hasta, filtro);
        }
    }
}
