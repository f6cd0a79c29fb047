/*
 * Exposes rptImpInadmision as a designer component for report caching: it marks the report
 * cacheable with the default timeout and no shared database logon, and CreateReport builds a fresh
 * report carrying this component's Site. The setters discard values, so these settings are fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
	/// <summary>
	/// Summary description for CachedrptImpInadmision.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedrptImpInadmision : Component, ICachedReport
	{
		public CachedrptImpInadmision()
		{
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{		
			get
			{
				return true;
			}
			set
			{
			}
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
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
			rptImpInadmision rptDoc = new rptImpInadmision();
			// Copying Site gives each new report this component's container context.
			rptDoc.Site = this.Site;
			return rptDoc;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Nothing from the request is used, so every call returns null.
			string key = null;
			return key;
		}
	}
}
