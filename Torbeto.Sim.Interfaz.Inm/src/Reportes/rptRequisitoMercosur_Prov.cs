/*
 * Binds the embedded rptRequisitoMercosur_Prov.rpt layout to a typed ReportClass, giving named
 * access to its nine sections and nineteen parameter fields. Each property reads a collection at a
 * fixed position: either ReportDefinition.Sections or DataDefinition.ParameterFields. The names
 * therefore stay correct only while the layout keeps the same order and count. If a section or
 * parameter is inserted, removed or moved in the .rpt, the later properties quietly return a
 * different item. Instances are created by CachedrptRequisitoMercosur_Prov.CreateReport.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptRequisitoMercosur_Prov.
    /// </summary>
    public class rptRequisitoMercosur_Prov : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty. Nothing is loaded or configured in the constructor itself.
        /// </summary>
        public rptRequisitoMercosur_Prov()
        {
        }
        
        /// <summary>
        /// Bare file name of the layout. It has to remain the final segment of FullResourceName, or
        /// the two properties will name different files.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptRequisitoMercosur_Prov.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true. The setter discards any value, so no caller can switch it for a single
        /// instance.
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
        
        /// <summary>
        /// Must equal the embedded resource name of the layout:
        /// "Torbeto.Sim.Interfaz.Inm.Reportes" + "." + "rptRequisitoMercosur_Prov.rpt". Moving the
        /// .rpt or changing the namespace without updating this string means the layout can no
        /// longer be found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptRequisitoMercosur_Prov.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Position 0 of ReportDefinition.Sections. Section1 through Section4 take positions 0 to 3
        /// in the layout's order.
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
        /// Position 1, so this property depends on exactly one section coming before it in the
        /// layout.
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
        /// Position 2 of the section collection.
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
        /// Position 3, the last of the sections whose names match their order.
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
        /// Position 4. The number in the name does not follow the index: ReportFooterSection8 is
        /// the fifth section, not the eighth. When matching a property to the layout, go by the
        /// index.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Position 5, directly after ReportFooterSection8.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Position 6. It comes after ReportFooterSection8 and ReportFooterSection9 even though its
        /// number is lower.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Position 7, the last of the four footer sections.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Position 8, the ninth and final section. It follows the footer sections even though its
        /// name continues the Section1 to Section4 series, so the layout must define at least nine
        /// sections for this getter to resolve.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Position 0 of DataDefinition.ParameterFields. Like every parameter property here, it
        /// returns the field object itself rather than a value. A value set through the wrong
        /// property lands on whatever parameter the layout holds at that index.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TituloYnumero
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Position 1, directly after Parameter_TituloYnumero.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaPublicacion
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Position 2 of the parameter collection.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_codigoSeguridad
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Position 3.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_UsuarioElaboracion
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// Position 4.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Direccion
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        /// <summary>
        /// Position 5. The name is lower case here; the index, not the spelling, is what decides
        /// which field is returned.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_fajas
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        /// <summary>
        /// Position 6. It is paired in order with Parameter_CalMigSolicitada at position 7, so
        /// swapping the two parameters in the layout would swap the values these properties reach.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CalMigActual
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        /// <summary>
        /// Position 7, directly after Parameter_CalMigActual.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CalMigSolicitada
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Position 8. It is a separate field from Parameter_BENEF90 at position 15.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Beneficiario
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Position 9, just before Parameter_NroDocumento.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TipoDoc
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// Position 10.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NroDocumento
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        /// <summary>
        /// Position 11 of the parameter collection.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Nacionalidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        /// <summary>
        /// Position 12.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Correo
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        /// <summary>
        /// Position 13.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_comisaria
        {
            get
            {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        /// <summary>
        /// Position 14.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pormercosur
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        /// <summary>
        /// Position 15. It is distinct from Parameter_Beneficiario at position 8.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_BENEF90
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        /// <summary>
        /// Position 16.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        /// <summary>
        /// Position 17, just before Parameter_PasswordWeb.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_UsuarioWeb
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        /// <summary>
        /// Position 18, the last parameter. The layout must define at least nineteen parameter
        /// fields for every parameter getter in this class to resolve.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PasswordWeb
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }
    }
}
