namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Cached version of the Crystal Report.  Do not modify directly, as this class may
    /// be recreated at any time.
    ///
    /// To customize the cache settings, edit the settings on the component's properties.
    /// When creating your own instance, you can call methods such as SetParameterValue()
    /// to set parameters on the new instance before using it.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptCedulaNotifASDSI : Component, ICachedReport
    {
        public CachedrptCedulaNotifASDSI()
        {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {}
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            rptCedulaNotifASDSI report = new rptCedulaNotifASDSI();
            report.Site = base.Site;
            return report;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;

            // The default is to let CR choose how to cache, by returning null
            // You can write your own code here to customize caching on a per-request basis
            return key;
        }
    }
}
