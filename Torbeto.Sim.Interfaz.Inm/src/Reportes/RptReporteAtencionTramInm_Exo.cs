/*
 * Exposes a Crystal Reports layout, embedded in the assembly as an .rpt resource, through a typed
 * report class. It also provides a companion component that hands that report to the Crystal
 * caching layer. The report class finds its sections and parameter fields only by their position
 * in the loaded definition, so every accessor depends on the order fixed inside the .rpt file. The
 * cache component builds a new report object on each CreateReport call. Its caching settings are
 * constants whose setters throw away any value assigned to them.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;



    /// <summary>
    /// Summary description for RptReporteAtencionTramInm_Exo.
    /// </summary>
    public class RptReporteAtencionTramInm_Exo : ReportClass
    {
        /// <summary>
        /// Adds no setup of its own beyond the base constructor; the base class locates the
        /// embedded layout through ResourceName and FullResourceName.
        /// </summary>
        public RptReporteAtencionTramInm_Exo() : base()
        {
        }

        /// <summary>
        /// Short name of the embedded layout file. The setter is empty, so assignments are silently
        /// ignored and the name never changes.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptReporteAtencionTramInm_Exo.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Always true; the setter discards whatever is assigned, so this flag cannot be turned off
        /// for a single instance.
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
        /// Namespace-qualified path of the embedded resource. It has to equal the resource's
        /// manifest name, so moving the class to another namespace or renaming the .rpt file means
        /// this string must change too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptReporteAtencionTramInm_Exo.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Browsable(false) and the Hidden serialization setting keep these section accessors out
        /// of the property grid and out of designer-written code. Section1 is index 0 of the loaded
        /// definition's section list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }



        /// <summary>
        /// The group header sits at index 2 and the group footer at index 4, on either side of
        /// Section3 at index 3. Adding or removing a group in the .rpt shifts every later index, so
        /// Section4 and Section5 would then reach different sections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }



        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }



        /// <summary>
        /// Index 6, the last of the seven sections used here; if the .rpt has fewer sections, this
        /// lookup fails.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }



        /// <summary>
        /// Parameter accessors map by position: FechaInicial is field 0 and DependenciaTramite is
        /// field 7, so the .rpt must declare eight parameters in this order. Reordering them in the
        /// layout silently binds these names to other fields.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaInicial
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FechaFinal
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Usuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Dependencia
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DescripcionTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }


        /// <summary>
        /// FechaString (5) and DelString (6) are separate fields from FechaInicial and FechaFinal
        /// (0 and 1); nothing in this class ties their values together.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaString
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_DelString
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DependenciaTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }

    }
    /// <summary>
    /// Implementation of the ICachedReport interface returns a CrystalDecisions.CrystalReports.Engine.ReportDocument
    /// Object that is "opened".
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptReporteAtencionTramInm_Exo : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Holds no state; every setting below is a constant, so construction needs no arguments or
        /// setup.
        /// </summary>
        public CachedRptReporteAtencionTramInm_Exo()
        {
        }



        /// <summary>
        /// Always reports the report as cacheable; the setter drops any assignment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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



        /// <summary>
        /// Returns false, so the caching layer is told that this report's database logon
        /// information is not shared. Writes are ignored.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Uses the library's default cache timeout constant. The setter discards any new TimeSpan,
        /// so the timeout cannot be changed through this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Returns a new report object on every call and never a shared one, so parameter values
        /// set on one instance do not carry over to another.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            // first create an instance of the Report Document
            RptReporteAtencionTramInm_Exo reportDoc = new RptReporteAtencionTramInm_Exo();

            // Now return the complete object
            reportDoc.Site = this.Site;
            // Because Site was copied, the report sits in the same design-time container as this
            // component; if the component has no site, the report's Site is null as well.
            return reportDoc;
        }



        /// <summary>
        /// The request argument is never read and key is never assigned, so the method returns null
        /// for every request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;


            // The default cache key is produced by ROS. The key is made out of the
            // report name, parameter values, data source credentials etc.
            // If desired a custom cache key could be returned instead.
            // In order to regenerate the key on every request do not assign any value to key.
            return key;
        }

    }
}
