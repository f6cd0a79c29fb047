/*
 * Binds the embedded rptOrdenSalidaDenegatoriaTramite.rpt layout to a typed Crystal Reports class
 * and supplies a cache component that creates it. The report class reaches five sections and
 * twelve parameter fields by index into the loaded definition, so the accessors depend on the
 * order in the .rpt file. The cache component returns a new report for each CreateReport call and
 * copies its designer site onto it. Its caching settings are fixed, and their setters discard any
 * value.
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
    /// Summary description for rptOrdenSalidaDenegatoriaTramite.
    /// </summary>
    public class rptOrdenSalidaDenegatoriaTramite : ReportClass
    {
        /// <summary>
        /// Only calls the base constructor; the resource lookup relies on ResourceName and
        /// FullResourceName.
        /// </summary>
        public rptOrdenSalidaDenegatoriaTramite() : base()
        {
        }

        /// <summary>
        /// Short name of the embedded .rpt; the empty setter ignores assignments, so the name is
        /// fixed.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptOrdenSalidaDenegatoriaTramite.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Always true; assignments are dropped, so instances cannot differ on this flag.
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
        /// Must match the embedded resource's manifest name, which combines the namespace and the
        /// .rpt file name; renaming either requires changing this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptOrdenSalidaDenegatoriaTramite.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Hidden from the property grid and from designer-written code. This is index 0 of the
        /// section list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }



        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }



        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }



        /// <summary>
        /// Index 4, the fifth and last section used; a layout with fewer sections makes this lookup
        /// fail.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }



        /// <summary>
        /// Twelve parameter fields map by position, from nroOrdenSalida at 0 through
        /// sPudiendoPresentar at 11. The .rpt must declare them in this order, or values land in
        /// the wrong fields.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nroOrdenSalida
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_tipoTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_nombresApellidos
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }


        /// <summary>
        /// sNacionalidad (3) and sDocumento (4) are separate fields; only the index in each getter
        /// decides which one a caller reaches.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sNacionalidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_sDocumento
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sNotificacion
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_sExpediente
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }


        /// <summary>
        /// sFechaDene (7), sFechaDesde (8), sFechaHasta (9) and sFechaExceso (10) are four
        /// consecutive fields. Reordering them in the .rpt would swap their contents, and no error
        /// would be raised here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_sFechaDene
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sFechaDesde
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sFechaHasta
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sFechaExceso
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }


        /// <summary>
        /// Index 11, the last field used; a layout with only eleven parameters makes this lookup
        /// fail.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sPudiendoPresentar
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }

    }
    /// <summary>
    /// Implementation of the ICachedReport interface returns a CrystalDecisions.CrystalReports.Engine.ReportDocument
    /// Object that is "opened".
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptOrdenSalidaDenegatoriaTramite : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// No state is held; every setting below is a constant.
        /// </summary>
        public CachedrptOrdenSalidaDenegatoriaTramite()
        {
        }



        /// <summary>
        /// Constant true; assignments have no effect.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Returns false, so the caching layer treats this report's database logon information as
        /// not shared; the setter ignores writes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Returns the library's default timeout. Because the setter is empty, callers cannot
        /// shorten or extend it through this property.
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
        /// Builds a new rptOrdenSalidaDenegatoriaTramite on every call instead of reusing one, so
        /// parameter values set on one instance stay with that instance.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            // first create an instance of the Report Document
            rptOrdenSalidaDenegatoriaTramite reportDoc = new rptOrdenSalidaDenegatoriaTramite();

            // Now return the complete object
            reportDoc.Site = this.Site;
            // Copying Site keeps the report in this component's container, or leaves its Site null
            // when the component has no site.
            return reportDoc;
        }



        /// <summary>
        /// The request argument is unused and key stays null on every path, so the method always
        /// returns null.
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
