namespace Torbeto.Sim.Interfaz.Comun.wssige {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public partial class listarProcedimientos {
        
        private string tipoprocField;
        
        private int idOrganizacionField;
        
        private bool idOrganizacionFieldSpecified;
        
        private string descOrganizacionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tipoproc {
            get {
                return this.tipoprocField;
            }
            set {
                this.tipoprocField = value;
            }
        }
        
        public int IdOrganizacion {
            get {
                return this.idOrganizacionField;
            }
            set {
                this.idOrganizacionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdOrganizacionSpecified {
            get {
                return this.idOrganizacionFieldSpecified;
            }
            set {
                this.idOrganizacionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string descOrganizacion {
            get {
                return this.descOrganizacionField;
            }
            set {
                this.descOrganizacionField = value;
            }
        }
    }
}
