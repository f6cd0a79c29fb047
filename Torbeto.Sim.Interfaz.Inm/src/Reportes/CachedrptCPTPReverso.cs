/*
 * Wraps the rptCPTPReverso report in a component that a Crystal Reports caching layer can use
 * through ICachedReport. The caller asks CreateReport for a report document, while IsCacheable,
 * ShareDBLogonInfo and CacheTimeOut give fixed answers that no assignment can change.
 * GetCustomizedCacheKey supplies no key of its own.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for CachedrptCPTPReverso.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptCPTPReverso : Component, ICachedReport {
        
        /// <summary>
        /// Empty; all setup comes from the Component base constructor.
        /// </summary>
        public CachedrptCPTPReverso() {
        }
        
        /// <summary>
        /// The two attributes hide the property from the designer's property grid and keep the
        /// designer from serializing it. The getter always returns true, and the empty setter drops
        /// any assigned value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always reports false; because the setter is empty, setting it to true changes nothing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Always returns CachedReportConstants.DEFAULT_TIMEOUT, so this report cannot be given its
        /// own timeout through this property.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            rptCPTPReverso rpt = new rptCPTPReverso();
            // Copying Site gives the new report the same component site as this wrapper. Each call
            // builds a new instance rather than handing back a shared one.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Always returns null and never reads request, so no key is derived from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
