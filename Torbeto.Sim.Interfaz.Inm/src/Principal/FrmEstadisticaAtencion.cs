/*
 * Lists the procedures attended in a date range that match a text filter, and can print them.
 * Consultar fetches the rows. Reporte turns the same list into report rows and fills the report
 * parameters from the date pickers, the filter and the current user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Estadística de Atención: the rows TramiteInmListarAtencion gives for the dates and filter.</summary>
    public class FrmEstadisticaAtencion : FrmListaPorFechas
    {
        public FrmEstadisticaAtencion()
        {
            this.Text = "Estadística de Atención";
            btnImprimir.Visible = true;
        }

        /// <summary>RptReporteAtencionTramInm_Exo: one row per procedure listed.</summary>
        protected override ReportDocument Reporte(IList datos)
        {
            List<ReporteAtencionTramInmRpt> filas = new List<ReporteAtencionTramInmRpt>();
            // Each item in datos is cast to TramiteInm, so the list must hold only the type
            // Consultar returns.
            foreach (TramiteInm t in datos)
                filas.Add(new ReporteAtencionTramInmRpt
                {
                    NumeroTramite = t.NumeroTramite, IdTipoTramite = t.IdTipoTramite, DescripcionTipoTramite = t.DescTipoTramite,
                    IdDependencia = t.IdDependencia, FechaExpediente = t.FechaHora, FechaRegExpediente = t.FechaHora.ToString("dd/MM/yyyy"),
                    Nombre = t.Nombre, Paterno = t.Paterno, Materno = t.Materno, Estado = t.EstadoActual, DescEtapa = t.sDescEtapa
                });
            RptReporteAtencionTramInm_Exo rpt = new RptReporteAtencionTramInm_Exo();
            rpt.SetDataSource(filas);
            // .Date removes the time of day, so the range parameters cover whole days.
            rpt.SetParameterValue("FechaInicial", dtpDesde.Value.Date);
            rpt.SetParameterValue("FechaFinal", dtpHasta.Value.Date);
            rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
            rpt.SetParameterValue("Dependencia", Globales.UsuarioActual.NombreDependencia);
            rpt.SetParameterValue("DescripcionTramite", txtFiltro.Text.Trim().Length > 0 ? txtFiltro.Text.Trim() : "TODOS");
            // FechaString takes the start date and DelString the end date, both as dd/MM/yyyy
            // text.
            rpt.SetParameterValue("FechaString", string.Format("{0:dd/MM/yyyy}", dtpDesde.Value));
            rpt.SetParameterValue("DelString", string.Format("{0:dd/MM/yyyy}", dtpHasta.Value));
            // Receives the same dependency name as the "Dependencia" parameter.
            rpt.SetParameterValue("DependenciaTramite", Globales.UsuarioActual.NombreDependencia);
            return rpt;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarAtencion(desde, hasta, filtro);
        }
    }
}
