/*
 * Binds the layout embedded as rptCPTPReverso.rpt to a typed Crystal Reports document class, which
 * CachedrptCPTPReverso instantiates. ReportClass finds the layout through ResourceName and
 * FullResourceName. Five Section properties then give positional access to its sections. Unlike
 * the other two report classes here, it exposes no parameter fields.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Summary description for rptCPTPReverso.
    /// </summary>
    public class rptCPTPReverso : ReportClass {
        
        /// <summary>
        /// Empty; the ReportClass base constructor does the work, and the layout is tied to the
        /// class by the resource name properties below.
        /// </summary>
        public rptCPTPReverso() {
        }
        
        /// <summary>
        /// Short file name of the embedded layout. The empty setter means the value cannot be
        /// replaced at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptCPTPReverso.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Always true; the setter ignores assigned values.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Built from the namespace plus ResourceName. If the embedded .rpt moves to another
        /// namespace or is renamed, this string has to change with it or the layout will not be
        /// found.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCPTPReverso.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Section1 to Section5 read Sections[0] to Sections[4] by position, not by name.
        /// Reordering sections in the layout changes what each property returns.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4 is the highest section index used here, so the layout needs at least five
        /// sections for Section5 to resolve.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
