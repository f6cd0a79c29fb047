/*
 * Wraps the rptResol_CCM_Abandono_Prov layout as an ICachedReport so that a report cache can
 * create and keep instances of it. The caching settings are constants in code. CreateReport
 * returns a new rptResol_CCM_Abandono_Prov on each call and gives it this component's Site.
 * Because the setters drop their values, a settings change has to be made in the getters.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes{
    
    using System;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;

    
    
    /// <summary>
    /// Summary description for CachedrptResol_CCM_Abandono_Prov.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedrptResol_CCM_Abandono_Prov : global::System.ComponentModel.Component, ICachedReport
    {
        
        public CachedrptResol_CCM_Abandono_Prov()
        {
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            // Always reports true. The setter ignores the value, so an assignment such as
            // IsCacheable = false has no effect.
            get
            {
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
            // Fixed at false, and the setter drops anything assigned to it.
            get
            {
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
                // Uses the same CachedReportConstants.DEFAULT_TIMEOUT as the other cached report
                // wrappers rather than a value specific to this report.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            rptResol_CCM_Abandono_Prov rpt = new rptResol_CCM_Abandono_Prov();
            // Passes on the Site of this component, which is null if the component was never added
            // to a container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Ignores the request and returns null, so no request data is ever folded into a key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;       
        }
    }
}
