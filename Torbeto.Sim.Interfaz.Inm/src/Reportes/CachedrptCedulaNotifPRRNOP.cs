/*
 * Wraps the rptCedulaNotifPRRNOP report in a component that a Crystal Reports caching layer can
 * drive through ICachedReport. CreateReport is the only member that builds anything; IsCacheable,
 * ShareDBLogonInfo and CacheTimeOut return constants and ignore writes. GetCustomizedCacheKey
 * contributes no key of its own.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes {
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for CachedrptCedulaNotifPRRNOP.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptCedulaNotifPRRNOP : Component, ICachedReport {
        
        /// <summary>
        /// Empty; the Component base constructor does all the initialisation.
        /// </summary>
        public CachedrptCedulaNotifPRRNOP() {
        }
        
        /// <summary>
        /// The attributes keep this property out of the property grid and out of designer
        /// serialization. It reads true on every call, and the empty setter means an assignment of
        /// false has no effect.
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
        /// Fixed at false; the setter discards whatever is assigned.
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
        /// Always returns CachedReportConstants.DEFAULT_TIMEOUT, so every instance reports the same
        /// timeout whatever is assigned.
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
            rptCedulaNotifPRRNOP rpt = new rptCedulaNotifPRRNOP();
            // The new rptCedulaNotifPRRNOP takes this component's Site. A fresh report is built on
            // every call, so two calls never return the same object.
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request argument is not read and the result is always null, so there is no
        /// request-specific key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
