/*
 * Links the embedded rptTramitesIRCE.rpt layout to a typed ReportClass, exposing five sections and
 * four parameter fields through properties. Each property reads a fixed position in
 * ReportDefinition.Sections or DataDefinition.ParameterFields, so a property silently maps to a
 * different item if the layout's order changes. CachedrptTramitesIRCE.CreateReport is the caller
 * that creates instances.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTramitesIRCE.
    /// </summary>
    public class rptTramitesIRCE : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty. The constructor does no setup.
        /// </summary>
        public rptTramitesIRCE()
        {
        }
        
        /// <summary>
        /// Bare layout file name. It must remain the final segment of FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTramitesIRCE.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Always true. Assignments are discarded by the empty setter.
        /// </summary>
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
                // Must equal the embedded resource name, "Torbeto.Sim.Interfaz.Inm.Reportes" +
                // "." + "rptTramitesIRCE.rpt". Renaming the file or namespace without updating
                // this breaks the lookup.
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTramitesIRCE.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Position 0 of ReportDefinition.Sections. In this layout, Section1 through Section5 map
        /// in order to positions 0 to 4.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Position 1.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Position 2.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Position 3.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Position 4, the last section. The layout must define at least five sections for this
        /// getter to resolve.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Position 0 of DataDefinition.ParameterFields. The property returns the field object, and
        /// a value set through it reaches whatever parameter the layout holds first.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Operador
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Position 1.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Dependencia
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Position 2. The lower-case name is kept as it stands, because only the index decides
        /// which field is returned.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_cantidadExpedientes
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Position 3, the last parameter, so the layout needs at least four parameter fields for
        /// this getter to resolve.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaIni
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }
}
