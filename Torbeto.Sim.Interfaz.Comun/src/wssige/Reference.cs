namespace Torbeto.Sim.Interfaz.Comun.wssige {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class RegistraDocumentoExterno {
        
        private string p_anioField;
        
        private string p_nroexpedienteField;
        
        private string p_nrodocumentoField;
        
        private string p_remitenteField;
        
        private string p_fechadocField;
        
        private string p_sumillaField;
        
        private int p_idprocedimientoField;
        
        private bool p_idprocedimientoFieldSpecified;
        
        private int p_foliosField;
        
        private bool p_foliosFieldSpecified;
        
        private int p_idoficinaField;
        
        private bool p_idoficinaFieldSpecified;
        
        private int p_idusuarioField;
        
        private bool p_idusuarioFieldSpecified;
        
        private int p_idorganizacionField;
        
        private bool p_idorganizacionFieldSpecified;
        
        private int p_idtipodocumentoField;
        
        private bool p_idtipodocumentoFieldSpecified;
        
        private int p_idclasificacionField;
        
        private bool p_idclasificacionFieldSpecified;
        
        private int p_idprioridadField;
        
        private bool p_idprioridadFieldSpecified;
        
        private int p_tipotramiteField;
        
        private bool p_tipotramiteFieldSpecified;
        
        private int p_oficinadestinoField;
        
        private bool p_oficinadestinoFieldSpecified;
        
        private string p_obsdocField;
        
        private string p_mesapartesField;
        
        private string p_idindicacionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_anio {
            get {
                return this.p_anioField;
            }
            set {
                this.p_anioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_nroexpediente {
            get {
                return this.p_nroexpedienteField;
            }
            set {
                this.p_nroexpedienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_nrodocumento {
            get {
                return this.p_nrodocumentoField;
            }
            set {
                this.p_nrodocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_remitente {
            get {
                return this.p_remitenteField;
            }
            set {
                this.p_remitenteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_fechadoc {
            get {
                return this.p_fechadocField;
            }
            set {
                this.p_fechadocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_sumilla {
            get {
                return this.p_sumillaField;
            }
            set {
                this.p_sumillaField = value;
            }
        }
        
        /// <remarks/>
        public int p_idprocedimiento {
            get {
                return this.p_idprocedimientoField;
            }
            set {
                this.p_idprocedimientoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idprocedimientoSpecified {
            get {
                return this.p_idprocedimientoFieldSpecified;
            }
            set {
                this.p_idprocedimientoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_folios {
            get {
                return this.p_foliosField;
            }
            set {
                this.p_foliosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_foliosSpecified {
            get {
                return this.p_foliosFieldSpecified;
            }
            set {
                this.p_foliosFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idoficina {
            get {
                return this.p_idoficinaField;
            }
            set {
                this.p_idoficinaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idoficinaSpecified {
            get {
                return this.p_idoficinaFieldSpecified;
            }
            set {
                this.p_idoficinaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idusuario {
            get {
                return this.p_idusuarioField;
            }
            set {
                this.p_idusuarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idusuarioSpecified {
            get {
                return this.p_idusuarioFieldSpecified;
            }
            set {
                this.p_idusuarioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idorganizacion {
            get {
                return this.p_idorganizacionField;
            }
            set {
                this.p_idorganizacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idorganizacionSpecified {
            get {
                return this.p_idorganizacionFieldSpecified;
            }
            set {
                this.p_idorganizacionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idtipodocumento {
            get {
                return this.p_idtipodocumentoField;
            }
            set {
                this.p_idtipodocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idtipodocumentoSpecified {
            get {
                return this.p_idtipodocumentoFieldSpecified;
            }
            set {
                this.p_idtipodocumentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idclasificacion {
            get {
                return this.p_idclasificacionField;
            }
            set {
                this.p_idclasificacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idclasificacionSpecified {
            get {
                return this.p_idclasificacionFieldSpecified;
            }
            set {
                this.p_idclasificacionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_idprioridad {
            get {
                return this.p_idprioridadField;
            }
            set {
                this.p_idprioridadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_idprioridadSpecified {
            get {
                return this.p_idprioridadFieldSpecified;
            }
            set {
                this.p_idprioridadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_tipotramite {
            get {
                return this.p_tipotramiteField;
            }
            set {
                this.p_tipotramiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_tipotramiteSpecified {
            get {
                return this.p_tipotramiteFieldSpecified;
            }
            set {
                this.p_tipotramiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int p_oficinadestino {
            get {
                return this.p_oficinadestinoField;
            }
            set {
                this.p_oficinadestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p_oficinadestinoSpecified {
            get {
                return this.p_oficinadestinoFieldSpecified;
            }
            set {
                this.p_oficinadestinoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_obsdoc {
            get {
                return this.p_obsdocField;
            }
            set {
                this.p_obsdocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_mesapartes {
            get {
                return this.p_mesapartesField;
            }
            set {
                this.p_mesapartesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string p_idindicacion {
            get {
                return this.p_idindicacionField;
            }
            set {
                this.p_idindicacionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class ConsultaExpDoc {
        
        private string efecha_ini1Field;
        
        private string efecha_fin1Field;
        
        private string regDocField;
        
        private string nroDocField;
        
        private int tipoDocField;
        
        private bool tipoDocFieldSpecified;
        
        private string asuntoField;
        
        private int oficinaField;
        
        private bool oficinaFieldSpecified;
        
        private int usuarioField;
        
        private bool usuarioFieldSpecified;
        
        private int procedenciaField;
        
        private bool procedenciaFieldSpecified;
        
        private string observField;
        
        private string mesapartesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Efecha_ini1 {
            get {
                return this.efecha_ini1Field;
            }
            set {
                this.efecha_ini1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Efecha_fin1 {
            get {
                return this.efecha_fin1Field;
            }
            set {
                this.efecha_fin1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegDoc {
            get {
                return this.regDocField;
            }
            set {
                this.regDocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NroDoc {
            get {
                return this.nroDocField;
            }
            set {
                this.nroDocField = value;
            }
        }
        
        /// <remarks/>
        public int TipoDoc {
            get {
                return this.tipoDocField;
            }
            set {
                this.tipoDocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoDocSpecified {
            get {
                return this.tipoDocFieldSpecified;
            }
            set {
                this.tipoDocFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Asunto {
            get {
                return this.asuntoField;
            }
            set {
                this.asuntoField = value;
            }
        }
        
        /// <remarks/>
        public int Oficina {
            get {
                return this.oficinaField;
            }
            set {
                this.oficinaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OficinaSpecified {
            get {
                return this.oficinaFieldSpecified;
            }
            set {
                this.oficinaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsuarioSpecified {
            get {
                return this.usuarioFieldSpecified;
            }
            set {
                this.usuarioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int procedencia {
            get {
                return this.procedenciaField;
            }
            set {
                this.procedenciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedenciaSpecified {
            get {
                return this.procedenciaFieldSpecified;
            }
            set {
                this.procedenciaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Observ {
            get {
                return this.observField;
            }
            set {
                this.observField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class registraDocumentoRespuesta {
        
        private string s_nroDocumentoField;
        
        private string s_fechaDocField;
        
        private int n_idtipodocField;
        
        private bool n_idtipodocFieldSpecified;
        
        private string s_sumillaField;
        
        private string s_observacionesField;
        
        private int n_numfoliosField;
        
        private bool n_numfoliosFieldSpecified;
        
        private int n_idusuarioorigenField;
        
        private bool n_idusuarioorigenFieldSpecified;
        
        private int n_idoficinaorigenField;
        
        private bool n_idoficinaorigenFieldSpecified;
        
        private string s_codorganizacionField;
        
        private int n_clasificacionField;
        
        private bool n_clasificacionFieldSpecified;
        
        private int n_prioridadField;
        
        private bool n_prioridadFieldSpecified;
        
        private string s_docvincField;
        
        private string s_anioField;
        
        private int n_idoficinadestinoField;
        
        private bool n_idoficinadestinoFieldSpecified;
        
        private string n_idaccionField;
        
        private string[] movimientosField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_nroDocumento {
            get {
                return this.s_nroDocumentoField;
            }
            set {
                this.s_nroDocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_fechaDoc {
            get {
                return this.s_fechaDocField;
            }
            set {
                this.s_fechaDocField = value;
            }
        }
        
        /// <remarks/>
        public int n_idtipodoc {
            get {
                return this.n_idtipodocField;
            }
            set {
                this.n_idtipodocField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_idtipodocSpecified {
            get {
                return this.n_idtipodocFieldSpecified;
            }
            set {
                this.n_idtipodocFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_sumilla {
            get {
                return this.s_sumillaField;
            }
            set {
                this.s_sumillaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_observaciones {
            get {
                return this.s_observacionesField;
            }
            set {
                this.s_observacionesField = value;
            }
        }
        
        /// <remarks/>
        public int n_numfolios {
            get {
                return this.n_numfoliosField;
            }
            set {
                this.n_numfoliosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_numfoliosSpecified {
            get {
                return this.n_numfoliosFieldSpecified;
            }
            set {
                this.n_numfoliosFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int n_idusuarioorigen {
            get {
                return this.n_idusuarioorigenField;
            }
            set {
                this.n_idusuarioorigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_idusuarioorigenSpecified {
            get {
                return this.n_idusuarioorigenFieldSpecified;
            }
            set {
                this.n_idusuarioorigenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int n_idoficinaorigen {
            get {
                return this.n_idoficinaorigenField;
            }
            set {
                this.n_idoficinaorigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_idoficinaorigenSpecified {
            get {
                return this.n_idoficinaorigenFieldSpecified;
            }
            set {
                this.n_idoficinaorigenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_codorganizacion {
            get {
                return this.s_codorganizacionField;
            }
            set {
                this.s_codorganizacionField = value;
            }
        }
        
        /// <remarks/>
        public int n_clasificacion {
            get {
                return this.n_clasificacionField;
            }
            set {
                this.n_clasificacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_clasificacionSpecified {
            get {
                return this.n_clasificacionFieldSpecified;
            }
            set {
                this.n_clasificacionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int n_prioridad {
            get {
                return this.n_prioridadField;
            }
            set {
                this.n_prioridadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_prioridadSpecified {
            get {
                return this.n_prioridadFieldSpecified;
            }
            set {
                this.n_prioridadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_docvinc {
            get {
                return this.s_docvincField;
            }
            set {
                this.s_docvincField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string s_anio {
            get {
                return this.s_anioField;
            }
            set {
                this.s_anioField = value;
            }
        }
        
        /// <remarks/>
        public int n_idoficinadestino {
            get {
                return this.n_idoficinadestinoField;
            }
            set {
                this.n_idoficinadestinoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool n_idoficinadestinoSpecified {
            get {
                return this.n_idoficinadestinoFieldSpecified;
            }
            set {
                this.n_idoficinadestinoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string n_idaccion {
            get {
                return this.n_idaccionField;
            }
            set {
                this.n_idaccionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("movimientos", IsNullable=true)]
        public string[] movimientos {
            get {
                return this.movimientosField;
            }
            set {
                this.movimientosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class registraDocumentoRespuestaResponse {
        
        private string returnField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class archivarDocumento {
        
        private int[] id_rutaField;
        
        private string nombrecompletoField;
        
        private int usuarioorigenField;
        
        private bool usuarioorigenFieldSpecified;
        
        private string observacionesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("id_ruta")]
        public int[] id_ruta {
            get {
                return this.id_rutaField;
            }
            set {
                this.id_rutaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string nombrecompleto {
            get {
                return this.nombrecompletoField;
            }
            set {
                this.nombrecompletoField = value;
            }
        }
        
        /// <remarks/>
        public int usuarioorigen {
            get {
                return this.usuarioorigenField;
            }
            set {
                this.usuarioorigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usuarioorigenSpecified {
            get {
                return this.usuarioorigenFieldSpecified;
            }
            set {
                this.usuarioorigenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://localhost:8080/axis2/services/wssige/")]
    public class buscarUsuario {
        
        private int codigoField;
        
        private bool codigoFieldSpecified;
        
        /// <remarks/>
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codigoSpecified {
            get {
                return this.codigoFieldSpecified;
            }
            set {
                this.codigoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class registraDocumentoInternoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal registraDocumentoInternoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public registraDocumentoInternoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((registraDocumentoInternoResponse)(this.results[0]));
            }
        }
    }
}
