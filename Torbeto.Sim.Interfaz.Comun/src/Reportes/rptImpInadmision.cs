/*
 * Strongly typed binding to the Crystal Reports definition embedded as rptImpInadmision.rpt. The
 * resource name properties tell ReportClass which embedded resource to load. The remaining
 * read-only properties return sections and parameter fields by fixed position in the loaded
 * definition. Those positions must match the order in the .rpt file: if a section or parameter
 * there is reordered or removed, a property returns a different field or an index past the end of
 * its collection.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
	/// <summary>
	/// Summary description for rptImpInadmision.
	/// </summary>
	public class rptImpInadmision : ReportClass
	{
		public rptImpInadmision()
		{
		}
		/// <summary>
		/// Short resource name; the setter ignores assignments, so the name cannot be changed at
		/// runtime.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "rptImpInadmision.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		
		/// <summary>
		/// Always reports true, and assignments are discarded.
		/// </summary>
		public override bool NewGenerator 
		{
			get
			{
				return true;
				}
			set
			{
			// dummy propery
			}
		}
		
		
		/// <summary>
		/// Namespace-qualified name that must match the manifest name under which the .rpt file is
		/// embedded in this assembly.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Torbeto.Sim.Interfaz.Comun.Reportes.rptImpInadmision.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Section1 through Section5 map to indices 0 to 4 of ReportDefinition.Sections, in
				// the order the sections appear in the definition.
				return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Nacionalidad
		{
			get
			{
				// The parameter properties map to ParameterFields indices 0 to 14. The order
				// follows the definition, not the property names: for example, Parameter_PAS_1_NRO
				// is index 7, while Parameter_PAS_1 is index 1.
				return DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PAS_1
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DOC_1
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SALVO_1
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_OTRO_1
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DepenControl
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_OTRO_1_DETALLE
		{
			get
			{
				// The detail and number parameters occupy indices 6 to 10, after DepenControl at
				// 5. Adding a parameter before them in the .rpt shifts every later index.
				return DataDefinition.ParameterFields[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PAS_1_NRO
		{
			get
			{
				return DataDefinition.ParameterFields[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_DOC_1_NRO
		{
			get
			{
				return DataDefinition.ParameterFields[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SALVO_1_NRO
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_OTRO_1_NRO
		{
			get
			{
				return DataDefinition.ParameterFields[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Procedencia
		{
			get
			{
				// Procedencia, MedioTransporte and Correlativo sit at indices 11 to 13, after the
				// five number and detail fields.
				return DataDefinition.ParameterFields[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_MedioTransporte
		{
			get
			{
				return DataDefinition.ParameterFields[12];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Correlativo
		{
			get
			{
				return DataDefinition.ParameterFields[13];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Nombres
		{
			get
			{
				// Parameter_Nombres reads the last index, 14, so the definition needs at least
				// fifteen parameter fields for every property here to resolve.
				return DataDefinition.ParameterFields[14];
			}
		}
	}
}
