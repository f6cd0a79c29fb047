/*
 * A report preview window. Configurar binds the report and the viewer's own toolbar buttons, and
 * ConfigurarPermisos may then hide printing and exporting and turn on auditing. The separate
 * Imprimir button prints straight to the printer and, with auditing on, records the event through
 * Globales.ServicioRemoto. The Excel button only closes the window with bExportarExcel set,
 * leaving the export to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The report viewer with its own print and Excel buttons (Impresion.Preliminar*). With
    /// permissions, PermisoBotones[1] allows printing and PermisoBotones[2] exporting; with
    /// auditing on, each print is recorded as the given procedure event.
    /// </summary>
    internal class FrmDevice : Form
    {
        private CrystalReportViewer ctlCrystalReportViewer;
        private Button cmdImprimir;
        private Button cmdExcel;
        /// <summary>
        /// Set only by Configurar; cmdImprimir_Click prints this report, so Configurar must run
        /// before the user can print.
        /// </summary>
        private ReportDocument m_report;
        private bool m_auditoria;
        private EventoTramite m_eventoTramite;
        /// <summary>
        /// False unless the Excel button closed the window; the caller reads it after the form
        /// closes.
        /// </summary>
        public bool bExportarExcel;

        public FrmDevice()
        {
            ctlCrystalReportViewer = new CrystalReportViewer();
            ctlCrystalReportViewer.Dock = DockStyle.Fill;
            FlowLayoutPanel botones = new FlowLayoutPanel();
            botones.Dock = DockStyle.Top;
            botones.Height = 34;
            cmdImprimir = new Button();
            cmdImprimir.Text = "Imprimir";
            cmdImprimir.Click += new EventHandler(cmdImprimir_Click);
            cmdExcel = new Button();
            cmdExcel.Text = "Exportar a Excel";
            cmdExcel.AutoSize = true;
            cmdExcel.Visible = false;
            cmdExcel.Click += new EventHandler(cmdExcel_Click);
            botones.Controls.Add(cmdImprimir);
            botones.Controls.Add(cmdExcel);
            Controls.Add(ctlCrystalReportViewer);
            Controls.Add(botones);
            ClientSize = new Size(800, 600);
            ShowInTaskbar = false;
            Text = "Vista preliminar";
        }

        public void Configurar(ParametrosDevice par, ReportDocument report, Form owner)
        {
            m_report = report;
            ctlCrystalReportViewer.ShowPrintButton = par.BotonImprimir;
            // ConfigurarPermisos sets this flag again, so calling it after Configurar makes the
            // permission win.
            ctlCrystalReportViewer.ShowExportButton = par.BotonExportar;
            ctlCrystalReportViewer.ShowTextSearchButton = par.BotonBuscar;
            ctlCrystalReportViewer.ShowPageNavigateButtons = par.BotonNavegarxPaginas;
            ctlCrystalReportViewer.ReportSource = report;
            if (owner != null)
                Icon = owner.Icon;
        }

        public void ConfigurarPermisos(bool[] PermisoBotones, bool bAuditoria, EventoTramite oEventoTramite)
        {
            // Index 0 is not used here. An array too short for an index hides that button, and an
            // empty array hides both.
            cmdImprimir.Visible = PermisoBotones.Length > 1 && PermisoBotones[1];
            ctlCrystalReportViewer.ShowExportButton = PermisoBotones.Length > 2 && PermisoBotones[2];
            m_auditoria = bAuditoria;
            m_eventoTramite = oEventoTramite;
        }

        /// <summary>Shows the Excel button; choosing it closes the viewer with bExportarExcel set.</summary>
        public void AsignaVariables(bool bBotonExcel)
        {
            cmdExcel.Visible = bBotonExcel;
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // One copy, not collated; start and end page 0 print all pages.
                m_report.PrintToPrinter(1, false, 0, 0);
                // The event is recorded only after printing returned without throwing, so a failed
                // print is never audited.
                if (m_auditoria && m_eventoTramite != null)
                    Globales.ServicioRemoto.EventoTramiteRegistrar(m_eventoTramite);
            }
            catch (Exception ex)
            {
                // Errors from printing or auditing are passed to SimException.LanzarError instead
                // of escaping the click handler.
                SimException.LanzarError(ex);
            }
        }

        private void cmdExcel_Click(object sender, EventArgs e)
        {
            bExportarExcel = true;
            // Close is called without setting DialogResult, so callers tell this case apart by
            // bExportarExcel, not by the dialog result.
            Close();
        }
    }
}
