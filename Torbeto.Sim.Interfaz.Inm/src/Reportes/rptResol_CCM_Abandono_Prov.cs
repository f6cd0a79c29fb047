/*
 * Ties the embedded rptResol_CCM_Abandono_Prov.rpt layout to a typed ReportClass, exposing its
 * seven sections and twenty-four parameter fields by name. Every property reads a fixed index of
 * ReportDefinition.Sections or DataDefinition.ParameterFields. The order of the properties
 * therefore mirrors the order inside the .rpt, not any grouping by meaning, and it must change
 * whenever the layout's order changes. CachedrptResol_CCM_Abandono_Prov.CreateReport is what
 * builds instances of this class.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptResol_CCM_Abandono_Prov.
    /// </summary>
    public class rptResol_CCM_Abandono_Prov : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty. The constructor performs no setup of its own.
        /// </summary>
        public rptResol_CCM_Abandono_Prov()
        {
        }
        
        /// <summary>
        /// File name only. It must equal the last segment of the string returned by
        /// FullResourceName so that both properties point to the same layout.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResol_CCM_Abandono_Prov.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Hard-coded to true. The setter ignores assignments, so the value cannot be changed per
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
        
        public override string FullResourceName
        {
            get
            {
                // Must match the embedded resource name exactly:
                // "Torbeto.Sim.Interfaz.Inm.Reportes" + "." + "rptResol_CCM_Abandono_Prov.rpt".
                // Moving or renaming the .rpt, or changing the namespace, without updating this
                // leaves the layout unfound.
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptResol_CCM_Abandono_Prov.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Position 0 of ReportDefinition.Sections. Section1 through Section3 occupy positions 0 to
        /// 2.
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
        /// Position 2, the last section before the two detail sections.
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
        /// Position 3. DetailSection2 comes before DetailSection1 in the layout, so its number does
        /// not reflect its place in the order.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Position 4, after DetailSection2 despite the lower number in its name.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Position 5. Its name resumes the Section series after the detail sections.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Position 6, the seventh and last section. The layout needs at least seven sections for
        /// this getter to resolve.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Position 0 of DataDefinition.ParameterFields. The property returns the field object
        /// rather than its value. This field and Parameter_AnhoEncabezado have similar names but
        /// are separate fields at positions 0 and 1.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_EncabezadoYear
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        /// <summary>
        /// Position 1, right after Parameter_EncabezadoYear.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AnhoEncabezado
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        /// <summary>
        /// Position 2.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumResGer
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        /// <summary>
        /// Position 3. It is a different field from Parameter_NombreCompleto at position 16, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Nombre
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        /// <summary>
        /// Position 4, directly after Parameter_Nombre.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Apellidos
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        /// <summary>
        /// Position 5. Parameter_CalAnt and Parameter_CalNuev sit at positions 5 and 6, and their
        /// Sigla counterparts follow at 7 and 8 in the same order.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CalAnt
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        /// <summary>
        /// Position 6.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CalNuev
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        /// <summary>
        /// Position 7, matching Parameter_CalAnt two positions earlier.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SiglaCalAnt
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        /// <summary>
        /// Position 8, matching Parameter_CalNuev two positions earlier.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SiglaCalNuev
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        /// <summary>
        /// Position 9.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Nacionalidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        /// <summary>
        /// Position 10. Its companion Parameter_AnioResolucion is not adjacent; it sits at position
        /// 23.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaResolucion
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        /// <summary>
        /// Position 11. The name is used exactly as the layout defines it.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_E_DirGSMJef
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
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        /// <summary>
        /// Position 13, paired in order with Parameter_SiglasDependencia at position 14.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NombDependencia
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
        public CrystalDecisions.Shared.IParameterField Parameter_SiglasDependencia
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        /// <summary>
        /// Position 15.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TextoJustificacion
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        /// <summary>
        /// Position 16. It is a separate field from Parameter_Nombre and Parameter_Apellidos at
        /// positions 3 and 4.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NombreCompleto
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        /// <summary>
        /// Position 17.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        /// <summary>
        /// Position 18.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_UsuarioOficio
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        /// <summary>
        /// Position 19. Parameter_FechaInforme, Parameter_NumeroInforme and Parameter_AnioInforme
        /// are at positions 19, 20 and 22, with Parameter_FirmaValida between them at 21. Their
        /// names do not make them contiguous.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaInforme
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        /// <summary>
        /// Position 20.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroInforme
        {
            get
            {
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        /// <summary>
        /// Position 21. It sits between two Informe parameters only because the layout orders it
        /// there.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FirmaValida
        {
            get
            {
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        /// <summary>
        /// Position 22.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AnioInforme
        {
            get
            {
                return this.DataDefinition.ParameterFields[22];
            }
        }
        
        /// <summary>
        /// Position 23, the last parameter. Every parameter getter in this class resolves only if
        /// the layout defines at least twenty-four parameter fields.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AnioResolucion
        {
            get
            {
                return this.DataDefinition.ParameterFields[23];
            }
        }
    }
}
