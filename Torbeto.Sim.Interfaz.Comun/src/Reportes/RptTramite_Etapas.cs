/*
 * Strongly typed Crystal Reports wrapper for the embedded report RptTramite_Etapas.rpt.
 * RptTramite_Etapas reaches five report sections and four parameter fields by fixed position.
 * CachedRptTramite_Etapas implements ICachedReport, so a report manager can create instances
 * through CreateReport and cache them with the default timeout and default key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
    public class RptTramite_Etapas : ReportClass
    {
        public RptTramite_Etapas()
        {
        }

        public override string ResourceName
        {
            get
            {
                // The setter ignores assigned values, so the resource name is fixed.
                return "RptTramite_Etapas.rpt";
            }
            set
            {
            }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }
        public override string FullResourceName
        {
            get
            {
                // Must equal the namespace-qualified name of the embedded .rpt resource for the
                // report to load; the setter ignores values.
                return "Torbeto.Sim.Interfaz.Comun.Reportes.RptTramite_Etapas.rpt";
            }
            set { }
        }

        #region Report Sections

        // Section Accessor

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are reached by position 0 to 4 in the report definition's order. If the
            // report has fewer sections, access throws ArgumentOutOfRangeException.
            get { return ReportDefinition.Sections[0]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return ReportDefinition.Sections[4]; }

        }
        #endregion


        #region   Parameter Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Operador
        {
            // Parameters are bound by index in this order: 0 Operador, 1 fechaHoy, 2 NombreDirec
            // and 3 Observacion. Reordering them in the .rpt shifts every accessor.
            get { return DataDefinition.ParameterFields[0]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_fechaHoy
        {
            get { return DataDefinition.ParameterFields[1]; }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NombreDirec
        {
            get { return DataDefinition.ParameterFields[2]; }
        }



        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Observacion
        {
            get { return DataDefinition.ParameterFields[3]; }
        }
        #endregion
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptTramite_Etapas : Component, ICachedReport
    {
        public CachedRptTramite_Etapas()
        {
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable, and the setter is a no-op.
                return true;
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so database logon info is not shared between cached instances; the
                // setter is a no-op.
                return false;
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default timeout, and assignments are ignored.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set { }
        }


        public virtual ReportDocument CreateReport()
        {
            // A new report instance is returned on every call, and the component's Site is passed
            // on to it.
            RptTramite_Etapas rptTramite_Etapas = new RptTramite_Etapas();
            rptTramite_Etapas.Site = Site;
            return rptTramite_Etapas;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            //
            // The key that is returned will be used by the ReportManager
            // to lookup instance of this report in cache
            //
            // By default null is returned which result in ReportManager
            // using its default caching policy
            //

            return key;
        }
    }
}
