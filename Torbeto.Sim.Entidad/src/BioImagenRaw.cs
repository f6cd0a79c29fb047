namespace Torbeto.Sim.Entidad
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8802")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://biometria.agency.example/")]
    public class BioImagenRaw
    {

        private int nwField;

        private int nhField;

        private int nBPPField;

        private int nDPIField;

        private byte[] pImageField;

        /// <remarks/>
        public int NW
        {
            get
            {
                return this.nwField;
            }
            set
            {
                this.nwField = value;
            }
        }

        /// <remarks/>
        public int NH
        {
            get
            {
                return this.nhField;
            }
            set
            {
                this.nhField = value;
            }
        }

        /// <remarks/>
        public int NBPP
        {
            get
            {
                return this.nBPPField;
            }
            set
            {
                this.nBPPField = value;
            }
        }

        /// <remarks/>
        public int NDPI
        {
            get
            {
                return this.nDPIField;
            }
            set
            {
                this.nDPIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] PImage
        {
            get
            {
                return this.pImageField;
            }
            set
            {
                this.pImageField = value;
            }
        }
    }
}
