using System;

namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
     /// <summary>
     /// Typed wrapper over the embedded report. Every section and parameter property reads by
     /// position, so these properties only stay right while the order in the .rpt file matches
     /// them.
     /// </summary>
     public class rtpFichaPagos : ReportClass
     {
		public rtpFichaPagos()
		{
		}
		
		// Notes for strongly-typed SubReports support in Visual Studio.NET
		// === End Typed SubReports notes ===

		public override string ResourceName 
		{
			get
			{
                // Must match the embedded resource file name. The setter ignores assigned values,
                // so the name cannot be changed at runtime.
                return "rtpFichaPagos.rpt";
            }
			set
			{
				// do nothing
			}
		}
		
		public override bool NewGenerator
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

		public override string FullResourceName 
		{
			get
			{
                // The namespace-qualified resource name. It must change together with this
                // namespace or the file's location, or the report cannot be loaded.
                return "Torbeto.Sim.Interfaz.Comun.Reportes.rtpFichaPagos.rpt";
            }
			set
			{
				// do nothing
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Position 0 in ReportDefinition.Sections. Adding, removing or reordering sections
				// in the .rpt file makes this and the following properties return a different
				// section than their names say.
				return this.ReportDefinition.Sections[0];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				// Position 2. The group header is read by index like the others, not by its name.
				return this.ReportDefinition.Sections[2];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		// Strongly typed member properties for sections
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_Operador
		{
			get
			{
				// Position 0 in DataDefinition.ParameterFields. Values set through
				// Parameter_Operador go to whatever parameter sits first in the .rpt file, so
				// reordering parameters there silently swaps values between these properties.
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_NomDirec
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_nomArea
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_NombrePersona
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_CalidadMigra
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}
		
		// Strongly typed member properties for parameters
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_CabeceraTramite
		{
			get
			{
				// The last parameter, at position 5. A report with fewer than six parameters
				// throws here when the property is read.
				return this.DataDefinition.ParameterFields[5];
			}
		}
	}

	/// <summary>
	/// Cached wrapper. CreateReport returns a new rtpFichaPagos, and the properties below are
	/// fixed; their setters ignore assigned values.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrtpFichaPagos : Component, ICachedReport
	{
		public CachedrtpFichaPagos()
		{
		}
		
		// Notes for strongly-typed SubReports support in Visual Studio.NET
		// === End Typed SubReports notes ===

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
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
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo 
		{ 
			get
			{
				// Always false, so cached copies do not share database logon information.
				return false;
			}
			set
			{
				// do nothing
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut 
		{ 
			get
			{
				// Always the library's default timeout; assigning a different value has no effect.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		public virtual ReportDocument CreateReport()
		{
			rtpFichaPagos rptDoc = new rtpFichaPagos();
			// The new document takes this component's Site, so it runs inside the same container
			// as the wrapper.
			rptDoc.Site = Site;
			return rptDoc;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			//
			// The key is defaulted to null so the logic requesting the report can 
			// decide how key will be generated. 
			//
			// While generating unique key for the report, make sure you have considered
			// all the LogonInfo, ParameterInfo, FormulaInfo and anything else that is
			// dynamic to the report.
			//
			
			return key;
		}
	}
}
