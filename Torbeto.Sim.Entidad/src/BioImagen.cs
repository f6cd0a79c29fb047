namespace Torbeto.Sim.Entidad
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8802")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://biometria.agency.example/")]
    public class BioImagen
    {

        private byte[] pImageField;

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
