/*
 * IRCE archive report screen. Consultar passes the date range and filter to
 * TramiteInmListarIrceArchivo. Reporte maps each listed case into a report row, binds the rows to
 * rptTramitesIRCE and sets its header parameters. Showing btnImprimir turns on the base print
 * path.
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
    /// <summary>Reporte Trámites de IRCE para Archivo: the rows TramiteInmListarIrceArchivo gives for the dates and filter.</summary>
    public class FrmTramitesIRCE_Archivo : FrmListaPorFechas
    {
        public FrmTramitesIRCE_Archivo()
        {
            this.Text = "Reporte Trámites de IRCE para Archivo";
            btnImprimir.Visible = true;
        }

        /// <summary>rptTramitesIRCE: one row per procedure listed.</summary>
        protected override ReportDocument Reporte(IList datos)
        {
            List<TramiteIRCE_Rpt> filas = new List<TramiteIRCE_Rpt>();
            // Each bound item is read as a TramiteInm. FechaTramite is FechaHora cut to its day in
            // dd/MM/yyyy form.
            foreach (TramiteInm t in datos)
                filas.Add(new TramiteIRCE_Rpt
                {
                    NumeroTramite = t.NumeroTramite, IdEtapaActual = t.IdEtapaActual, ApellidoPaterno = t.Paterno, ApellidoMaterno = t.Materno,
                    Nombre = t.Nombre, FechaHora = t.FechaHora, FechaTramite = t.FechaHora.ToString("dd/MM/yyyy"), DescTipoTramite = t.DescTipoTramite,
                    EtapaDescripcion = t.sDescEtapa, IdUsrActual = t.IdUsrActual
                });
            rptTramitesIRCE rpt = new rptTramitesIRCE();
            rpt.SetDataSource(filas);
            rpt.SetParameterValue("Operador", Globales.UsuarioActual.Login);
            rpt.SetParameterValue("Dependencia", Globales.UsuarioActual.NombreDependencia);
            // The count equals the rows bound, so 12 cases listed print as 12.
            rpt.SetParameterValue("cantidadExpedientes", filas.Count);
            // FechaIni carries both ends in one text: the picker days in dd/MM/yyyy, joined by Al.
            rpt.SetParameterValue("FechaIni", string.Format("{0:dd/MM/yyyy} Al {1:dd/MM/yyyy}", dtpDesde.Value, dtpHasta.Value));
            return rpt;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarIrceArchivo(desde, hasta, filtro);
        }
    }
}
