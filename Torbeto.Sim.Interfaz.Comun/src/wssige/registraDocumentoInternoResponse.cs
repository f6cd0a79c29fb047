/*
 * XML-serializable reply body of the service's registraDocumentoInterno operation, carrying only
 * the string the service returns. Because the element is nullable, a nil element is read as a null
 * @return.
 */
namespace Torbeto.Sim.Interfaz.Comun.wssige {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public partial class registraDocumentoInternoResponse {
        
        private string returnField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string @return {
            get {
                return this.returnField;
            }
            set {
                this.returnField = value;
            }
        }
    }
}
