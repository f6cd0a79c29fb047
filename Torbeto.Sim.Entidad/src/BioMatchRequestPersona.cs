namespace Torbeto.Sim.Entidad
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8802")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://biometria.agency.example/")]
    public class BioMatchRequestPersona
    {

        private int tipoMatchField;

        private int thresholdField;

        private string uIdPersonaField;

        private string sIdDedoField;

        private BioImagen jpgQueryField;

        private BioImagen wsqQueryField;

        private BioImagenRaw rawQueryField;

        /// <remarks/>
        public int TipoMatch
        {
            get
            {
                return this.tipoMatchField;
            }
            set
            {
                this.tipoMatchField = value;
            }
        }

        /// <remarks/>
        public int Threshold
        {
            get
            {
                return this.thresholdField;
            }
            set
            {
                this.thresholdField = value;
            }
        }

        /// <remarks/>
        public string UIdPersona
        {
            get
            {
                return this.uIdPersonaField;
            }
            set
            {
                this.uIdPersonaField = value;
            }
        }

        /// <remarks/>
        public string SIdDedo
        {
            get
            {
                return this.sIdDedoField;
            }
            set
            {
                this.sIdDedoField = value;
            }
        }

        /// <remarks/>
        public BioImagen JpgQuery
        {
            get
            {
                return this.jpgQueryField;
            }
            set
            {
                this.jpgQueryField = value;
            }
        }

        /// <remarks/>
        public BioImagen WsqQuery
        {
            get
            {
                return this.wsqQueryField;
            }
            set
            {
                this.wsqQueryField = value;
            }
        }

        /// <remarks/>
        public BioImagenRaw RawQuery
        {
            get
            {
                return this.rawQueryField;
            }
            set
            {
                this.rawQueryField = value;
            }
        }
    }
}
