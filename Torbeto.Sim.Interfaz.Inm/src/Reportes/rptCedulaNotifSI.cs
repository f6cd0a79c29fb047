/*
 * Wraps the rptCedulaNotifSI.rpt layout, embedded in the assembly, as a typed Crystal Reports
 * class and pairs it with a cache component that creates it on demand. Five sections and
 * thirty-one parameter fields are reached only by their position in the loaded report definition,
 * so the accessor list mirrors the order inside the .rpt. The cache component creates a new report
 * for each CreateReport call and passes on its own designer site. It returns constant caching
 * settings whose setters ignore their input. Changing the layout's parameter order or section
 * count therefore requires matching changes to the index numbers here.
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
    /// Summary description for rptCedulaNotifSI.
    /// </summary>
    public class rptCedulaNotifSI : ReportClass
    {
        /// <summary>
        /// Only the implicit base constructor runs; the embedded layout is identified through the
        /// two resource-name properties below.
        /// </summary>
        public rptCedulaNotifSI()
        {
        }
        /// <summary>
        /// Fixed short resource name; the empty setter ignores assignments, so callers cannot point
        /// this class at another file.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifSI.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Constant true with a no-op setter, so the value cannot be changed for a single instance.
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
        /// manifest name, so moving the class or renaming the .rpt requires updating this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifSI.rpt";
            }
            set
            {
                // do nothing
            }
        }



        /// <summary>
        /// Hidden from the property grid and from designer serialization. This is index 0 of the
        /// section list.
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
        /// This layout exposes five sections, indexes 0 to 4, with no group header or footer
        /// accessors; a group added in the .rpt would shift these indexes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }



        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }



        /// <summary>
        /// Index 4 is the highest section index used here; a layout with fewer than five sections
        /// makes this lookup fail.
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
        /// Parameter fields are looked up by position. Nombre is field 0 and the list runs to
        /// texto_just_02 at field 30, so the .rpt must declare thirty-one parameters in this same
        /// order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Nombre
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Nacionalidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }


        /// <summary>
        /// CalActual (2) and CalNueva (3) are adjacent fields. Swapping them in the .rpt would swap
        /// which value each accessor reaches, and no error would be raised.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CalActual
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CalNueva
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_EstadoCivil
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }


        /// <summary>
        /// Edad (5) is an ordinary parameter field like the others; nothing in this class converts
        /// or validates the value given to it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Edad
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Profesion
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Sigla
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Interpol
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Opinon
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }


        /// <summary>
        /// Fecha (10), FechaTramite (12), FechaDocRef (13), fecNac (21) and fecHasta (22) are
        /// distinct fields, each reached through its own index.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Fecha
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }


        /// <summary>
        /// NroInterno (11) and NumeroTramite (25) are separate fields; only the index in each
        /// getter decides which one a caller reaches.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_NroInterno
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FechaTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FechaDocRef
        {
            get
            {
                return this.DataDefinition.ParameterFields[13];
            }
        }


        /// <summary>
        /// From field 14 onward several accessor names start in lower case. The name plays no part
        /// in the lookup; only the index does.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_fundamento
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_RequisitoAdjunto
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_nroInforme
        {
            get
            {
                return this.DataDefinition.ParameterFields[16];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_del
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }


        /// <summary>
        /// apellidos is field 18, far from Nombre at field 0; the two are independent fields with
        /// no link in this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_apellidos
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_iniciales
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_director
        {
            get
            {
                return this.DataDefinition.ParameterFields[20];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_fecNac
        {
            get
            {
                return this.DataDefinition.ParameterFields[21];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_fecHasta
        {
            get
            {
                return this.DataDefinition.ParameterFields[22];
            }
        }


        /// <summary>
        /// Field 23; like every accessor here, it returns the field object itself and leaves
        /// setting the value to the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_tieneRoP
        {
            get
            {
                return this.DataDefinition.ParameterFields[23];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Sumilla
        {
            get
            {
                return this.DataDefinition.ParameterFields[24];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumeroTramite
        {
            get
            {
                return this.DataDefinition.ParameterFields[25];
            }
        }


        /// <summary>
        /// Mensaje at index 26 sits between NumeroTramite and the two sAnno fields. Inserting a
        /// parameter before it in the .rpt would leave every accessor from here to texto_just_02
        /// one slot off.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Mensaje
        {
            get
            {
                return this.DataDefinition.ParameterFields[26];
            }
        }


        /// <summary>
        /// sAnnoDecenio (27) and sAnnoNombre (28) are consecutive fields, so a reorder in the
        /// layout would exchange them with no error.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_sAnnoDecenio
        {
            get
            {
                return this.DataDefinition.ParameterFields[27];
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_sAnnoNombre
        {
            get
            {
                return this.DataDefinition.ParameterFields[28];
            }
        }


        /// <summary>
        /// texto_just_01 and texto_just_02 are the last two fields, 29 and 30. Appending a
        /// parameter after them in the .rpt leaves every existing index intact, while inserting one
        /// earlier shifts these.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_texto_just_01
        {
            get
            {
                return this.DataDefinition.ParameterFields[29];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_texto_just_02
        {
            get
            {
                return this.DataDefinition.ParameterFields[30];
            }
        }

    }
    /// <summary>
    /// Implementation of the ICachedReport interface returns a CrystalDecisions.CrystalReports.Engine.ReportDocument
    /// Object that is "opened".
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptCedulaNotifSI : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Stateless component; nothing is configured at construction and every property below
        /// returns a constant.
        /// </summary>
        public CachedrptCedulaNotifSI()
        {
        }



        /// <summary>
        /// Constant true; the setter discards assignments.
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
        /// Returns false, so the caching layer is told this report's database logon information is
        /// not shared; any assignment is ignored.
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
        /// Returns the library's default timeout constant. The empty setter means the timeout
        /// cannot be changed through this property.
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
        /// Each call returns a new rptCedulaNotifSI, so two callers of this method never receive
        /// the same object.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            // first create an instance of the Report Document
            rptCedulaNotifSI reportDoc = new rptCedulaNotifSI();

            // Now return the complete object
            reportDoc.Site = this.Site;
            // The copied Site places the report in this component's container; a null Site is
            // passed on as null.
            return reportDoc;
        }



        /// <summary>
        /// The request argument is not read and key is never assigned, so null comes back for every
        /// request.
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
