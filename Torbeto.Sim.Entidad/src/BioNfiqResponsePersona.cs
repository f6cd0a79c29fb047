namespace Torbeto.Sim.Entidad
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8802")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://biometria.agency.example/")]
    public class BioNfiqResponsePersona
    {

        private int resultField;

        private string responseStringField;

        private string[] sIdDedoField;

        private int[] nfiqFidField;

        /// <remarks/>
        public int Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }

        /// <remarks/>
        public string ResponseString
        {
            get
            {
                return this.responseStringField;
            }
            set
            {
                this.responseStringField = value;
            }
        }

        /// <remarks/>
        public string[] SIdDedo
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
        public int[] NfiqFid
        {
            get
            {
                return this.nfiqFidField;
            }
            set
            {
                this.nfiqFidField = value;
            }
        }
    }
}
