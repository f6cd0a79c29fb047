/*
 * Makes the rptRequisitoMercosur_Prov layout available to a report cache through ICachedReport.
 * The cache settings are fixed in code, and each CreateReport call builds a new report instance
 * linked to this component's Site. Every setter ignores the value it is given, so neither a
 * designer nor run-time code can change these settings.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes{
    
    using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    
    
    /// <summary>
    /// Summary description for CachedrptRequisitoMercosur_Prov.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedrptRequisitoMercosur_Prov : global::System.ComponentModel.Component, ICachedReport
    {
        
        public CachedrptRequisitoMercosur_Prov()
        {
        }
        
        /// <summary>
        /// Always true. The empty setter discards any assignment, so the only way to turn caching
        /// off for this report is to change the getter.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always false. An assignment here is discarded in the same way as the other settings.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Reads the shared CachedReportConstants.DEFAULT_TIMEOUT, so editing that constant also
        /// changes the other wrappers that return it.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            rptRequisitoMercosur_Prov rpt = new rptRequisitoMercosur_Prov();
            // Copies this component's Site onto the new report so that both belong to the same
            // container. Site is null when the component has not been sited.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request and never reads the request argument, so this report
        /// supplies no custom cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;       
        }
    }
}
