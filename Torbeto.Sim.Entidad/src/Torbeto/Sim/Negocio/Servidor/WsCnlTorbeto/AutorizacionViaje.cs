namespace Torbeto.Sim.Negocio.Servidor.WsCnlTorbeto {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://notarios.org.pe")]
    public class AutorizacionViaje {
        
        private string codigoField;
        
        private System.DateTime fechaEmisionField;
        
        private System.DateTime fechaFirmaField;
        
        private string notarioField;
        
        private string servicioField;
        
        private string padreField;
        
        private string madreField;
        
        private string tipoPoderField;
        
        private string codigoerrorField;
        
        private string representantepadreField;
        
        private string representantemadreField;
        
        private string menoresField;
        
        private string menoresdatosField;
        
        private string origenDestinoField;
        
        private string observacionesField;
        
        private string testigoruegopadreField;
        
        private string testigoruegomadreField;
        
        private string estadoField;
        
        private bool __blnRestoredField;
        
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public System.DateTime FechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                this.fechaEmisionField = value;
            }
        }
        
        public System.DateTime FechaFirma {
            get {
                return this.fechaFirmaField;
            }
            set {
                this.fechaFirmaField = value;
            }
        }
        
        public string Notario {
            get {
                return this.notarioField;
            }
            set {
                this.notarioField = value;
            }
        }
        
        public string Servicio {
            get {
                return this.servicioField;
            }
            set {
                this.servicioField = value;
            }
        }
        
        public string Padre {
            get {
                return this.padreField;
            }
            set {
                this.padreField = value;
            }
        }
        
        public string Madre {
            get {
                return this.madreField;
            }
            set {
                this.madreField = value;
            }
        }
        
        public string TipoPoder {
            get {
                return this.tipoPoderField;
            }
            set {
                this.tipoPoderField = value;
            }
        }
        
        public string Codigoerror {
            get {
                return this.codigoerrorField;
            }
            set {
                this.codigoerrorField = value;
            }
        }
        
        public string Representantepadre {
            get {
                return this.representantepadreField;
            }
            set {
                this.representantepadreField = value;
            }
        }
        
        public string Representantemadre {
            get {
                return this.representantemadreField;
            }
            set {
                this.representantemadreField = value;
            }
        }
        
        public string Menores {
            get {
                return this.menoresField;
            }
            set {
                this.menoresField = value;
            }
        }
        
        public string Menoresdatos {
            get {
                return this.menoresdatosField;
            }
            set {
                this.menoresdatosField = value;
            }
        }
        
        public string OrigenDestino {
            get {
                return this.origenDestinoField;
            }
            set {
                this.origenDestinoField = value;
            }
        }
        
        public string Observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        public string Testigoruegopadre {
            get {
                return this.testigoruegopadreField;
            }
            set {
                this.testigoruegopadreField = value;
            }
        }
        
        public string Testigoruegomadre {
            get {
                return this.testigoruegomadreField;
            }
            set {
                this.testigoruegomadreField = value;
            }
        }
        
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        public bool __blnRestored {
            get {
                return this.__blnRestoredField;
            }
            set {
                this.__blnRestoredField = value;
            }
        }
    }
}
