/*
 * Offers the rptTramitesIRCE layout to a report cache through ICachedReport. Each call to
 * CreateReport builds a new rptTramitesIRCE and hands it this component's Site. The three cache
 * settings are hard-coded getters, and their setters do nothing, so nothing outside this class can
 * alter them.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes{
    
    using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    
    
    /// <summary>
    /// Summary description for CachedrptTramitesIRCE.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedrptTramitesIRCE : global::System.ComponentModel.Component, ICachedReport
    {
        
        public CachedrptTramitesIRCE()
        {
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always true, whatever the setter is given.
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false. An assigned value is dropped by the empty setter.
                return false;
            }
            set
            {
                // do nothing
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Shares CachedReportConstants.DEFAULT_TIMEOUT with the other wrappers, so any
                // change to that constant reaches this report too.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            rptTramitesIRCE rpt = new rptTramitesIRCE();
            // Carries over this component's Site, which may be null when the component is not
            // sited.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, and the request parameter is never used.
            string key = null;
            return key;       
        }
    }
}
