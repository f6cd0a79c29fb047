/*
 * Shows a Crystal report in a viewer that fills the form, with the print, export, search and page
 * buttons switched on or off from a ParametrosDevice. The two-argument constructor and Configurar
 * both store the parameters and report, then apply them. The parameterless constructor only builds
 * the controls, so the viewer stays empty until Configurar is called. Escape closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
	internal class FrmPreview : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer ctlCrystalReportViewer;

        private ParametrosDevice m_parametros;
        private CrystalDecisions.CrystalReports.Engine.ReportDocument m_report;

        #region "Form"

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.ctlCrystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // ctlCrystalReportViewer
            // 
            this.ctlCrystalReportViewer.ActiveViewIndex = -1;
            this.ctlCrystalReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlCrystalReportViewer.DisplayGroupTree = false;
            this.ctlCrystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCrystalReportViewer.EnableToolTips = false;
            this.ctlCrystalReportViewer.Location = new System.Drawing.Point(0, 0);
            this.ctlCrystalReportViewer.Name = "ctlCrystalReportViewer";
            this.ctlCrystalReportViewer.SelectionFormula = "";
            this.ctlCrystalReportViewer.ShowCloseButton = false;
            this.ctlCrystalReportViewer.ShowGroupTreeButton = false;
            this.ctlCrystalReportViewer.ShowRefreshButton = false;
            this.ctlCrystalReportViewer.Size = new System.Drawing.Size(518, 413);
            this.ctlCrystalReportViewer.TabIndex = 0;
            this.ctlCrystalReportViewer.ViewTimeSelectionFormula = "";
            // 
            // FrmPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 413);
            this.Controls.Add(this.ctlCrystalReportViewer);
            this.KeyPreview = true;
            this.Name = "FrmPreview";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPreview_KeyDown);
            this.ResumeLayout(false);

		}
        #endregion

        #region "Constructor"

		public FrmPreview():base()
		{
			InitializeComponent();			
		}
        
       public FrmPreview(ParametrosDevice par, CrystalDecisions.CrystalReports.Engine.ReportDocument report):this()
        {
         
            m_parametros = par;
            m_report = report;
            ConfigureCrystalReports();
            
        }

       /// <summary>
       /// Lets an existing form be pointed at another report; the new flags and source replace the
       /// earlier ones.
       /// </summary>
       public void Configurar(ParametrosDevice par, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
       {
           m_parametros = par;
           m_report = report;
           ConfigureCrystalReports();
       }
        
       

        #endregion

       
        /// <summary>
        /// Sets four button flags and the report source; a null m_parametros throws here.
        /// </summary>
        private void ConfigureCrystalReports()
        {
            ctlCrystalReportViewer.ShowPrintButton = m_parametros.BotonImprimir;
            ctlCrystalReportViewer.ShowExportButton = m_parametros.BotonExportar;
            ctlCrystalReportViewer.ShowTextSearchButton = m_parametros.BotonBuscar;
            ctlCrystalReportViewer.ShowPageNavigateButtons = m_parametros.BotonNavegarxPaginas;
            ctlCrystalReportViewer.ReportSource = m_report;
        }

        #region "Events"

		private void FrmPreview_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// 27 is the Escape key code. KeyPreview lets the form see the key even while the
			// viewer has focus.
			if ( e.KeyValue == 27)
			{
				Close();
			}
		}
		#endregion

	}
}
