namespace Torbeto.Sim.Interfaz.Comun.wssige {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public partial class anexarExpediente {
        
        private int idDocOriginalField;
        private bool idDocOriginalFieldSpecified;
        private string anioField;
        private string nroexpedienteField;
        private int htdnumField;
        private bool htdnumFieldSpecified;
        private string nrodocumentoField;
        private string remitenteField;
        private string fechadocField;
        private string sumillaField;
        private int foliosField;
        private bool foliosFieldSpecified;
        private string idindicacionField;
        private int idoficinaField;
        private bool idoficinaFieldSpecified;
        private int idusuarioField;
        private bool idusuarioFieldSpecified;
        private int idorganizacionField;
        private bool idorganizacionFieldSpecified;
        private int idtipodocumentoField;
        private bool idtipodocumentoFieldSpecified;
        private int oficinadestinoField;
        private bool oficinadestinoFieldSpecified;
        private int idclasificacionField;
        private bool idclasificacionFieldSpecified;
        private int idprioridadField;
        private bool idprioridadFieldSpecified;
        private string obsdocField;
        private int tipotramiteField;
        private bool tipotramiteFieldSpecified;
        private string mesapartesField;
        
        public int idDocOriginal {
            get {
                return this.idDocOriginalField;
            }
            set {
                this.idDocOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idDocOriginalSpecified {
            get {
                return this.idDocOriginalFieldSpecified;
            }
            set {
                this.idDocOriginalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string anio {
            get {
                return this.anioField;
            }
            set {
                this.anioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nroexpediente {
            get {
                return this.nroexpedienteField;
            }
            set {
                this.nroexpedienteField = value;
            }
        }
        
        public int htdnum {
            get {
                return this.htdnumField;
            }
            set {
                this.htdnumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool htdnumSpecified {
            get {
                return this.htdnumFieldSpecified;
            }
            set {
                this.htdnumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nrodocumento {
            get {
                return this.nrodocumentoField;
            }
            set {
                this.nrodocumentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string remitente {
            get {
                return this.remitenteField;
            }
            set {
                this.remitenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fechadoc {
            get {
                return this.fechadocField;
            }
            set {
                this.fechadocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sumilla {
            get {
                return this.sumillaField;
            }
            set {
                this.sumillaField = value;
            }
        }
        
        public int folios {
            get {
                return this.foliosField;
            }
            set {
                this.foliosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool foliosSpecified {
            get {
                return this.foliosFieldSpecified;
            }
            set {
                this.foliosFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string idindicacion {
            get {
                return this.idindicacionField;
            }
            set {
                this.idindicacionField = value;
            }
        }
        
        public int idoficina {
            get {
                return this.idoficinaField;
            }
            set {
                this.idoficinaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idoficinaSpecified {
            get {
                return this.idoficinaFieldSpecified;
            }
            set {
                this.idoficinaFieldSpecified = value;
            }
        }
        
        public int idusuario {
            get {
                return this.idusuarioField;
            }
            set {
                this.idusuarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idusuarioSpecified {
            get {
                return this.idusuarioFieldSpecified;
            }
            set {
                this.idusuarioFieldSpecified = value;
            }
        }
        
        public int idorganizacion {
            get {
                return this.idorganizacionField;
            }
            set {
                this.idorganizacionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idorganizacionSpecified {
            get {
                return this.idorganizacionFieldSpecified;
            }
            set {
                this.idorganizacionFieldSpecified = value;
            }
        }
        
        public int idtipodocumento {
            get {
                return this.idtipodocumentoField;
            }
            set {
                this.idtipodocumentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idtipodocumentoSpecified {
            get {
                return this.idtipodocumentoFieldSpecified;
            }
            set {
                this.idtipodocumentoFieldSpecified = value;
            }
        }
        
        public int oficinadestino {
            get {
                return this.oficinadestinoField;
            }
            set {
                this.oficinadestinoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oficinadestinoSpecified {
            get {
                return this.oficinadestinoFieldSpecified;
            }
            set {
                this.oficinadestinoFieldSpecified = value;
            }
        }
        
        public int idclasificacion {
            get {
                return this.idclasificacionField;
            }
            set {
                this.idclasificacionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idclasificacionSpecified {
            get {
                return this.idclasificacionFieldSpecified;
            }
            set {
                this.idclasificacionFieldSpecified = value;
            }
        }
        
        public int idprioridad {
            get {
                return this.idprioridadField;
            }
            set {
                this.idprioridadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idprioridadSpecified {
            get {
                return this.idprioridadFieldSpecified;
            }
            set {
                this.idprioridadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string obsdoc {
            get {
                return this.obsdocField;
            }
            set {
                this.obsdocField = value;
            }
        }
        
        public int tipotramite {
            get {
                return this.tipotramiteField;
            }
            set {
                this.tipotramiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipotramiteSpecified {
            get {
                return this.tipotramiteFieldSpecified;
            }
            set {
                this.tipotramiteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mesapartes {
            get {
                return this.mesapartesField;
            }
            set {
                this.mesapartesField = value;
            }
        }
    }
}
