namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConvertImgResponse", Namespace="http://servicio-biometrico.example/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ConvertImgResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private int resultField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string responseStringField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xImageField;
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int result {
            get {
                return this.resultField;
            }
            set {
                if ((this.resultField.Equals(value) != true)) {
                    this.resultField = value;
                    this.RaisePropertyChanged("result");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string responseString {
            get {
                return this.responseStringField;
            }
            set {
                if ((object.ReferenceEquals(this.responseStringField, value) != true)) {
                    this.responseStringField = value;
                    this.RaisePropertyChanged("responseString");
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string xImage {
            get {
                return this.xImageField;
            }
            set {
                if ((object.ReferenceEquals(this.xImageField, value) != true)) {
                    this.xImageField = value;
                    this.RaisePropertyChanged("xImage");
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedField += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedField -= value;
            }
        }
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestServicioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestServicio", Namespace="http://servicio-biometrico.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.TestServicioRequestBody Body;
        
        public TestServicioRequest() {
        }
        
        public TestServicioRequest(componente_ralsalio_wave_lib.wsbiometria.TestServicioRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class TestServicioRequestBody {
        
        public TestServicioRequestBody() {
        }
    }
}
namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestServicioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestServicioResponse", Namespace="http://servicio-biometrico.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.TestServicioResponseBody Body;
        
        public TestServicioResponse() {
        }
        
        public TestServicioResponse(componente_ralsalio_wave_lib.wsbiometria.TestServicioResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class TestServicioResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestServicioResult;
        
        public TestServicioResponseBody() {
        }
        
        public TestServicioResponseBody(string TestServicioResult) {
            this.TestServicioResult = TestServicioResult;
        }
    }
}
namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesRawRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesRaw", Namespace="http://servicio-biometrico.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawRequestBody Body;
        
        public getNfiqValuesRawRequest() {
        }
        
        public getNfiqValuesRawRequest(componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesRawRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.NfiqRequestRaw imagesRequest;
        
        public getNfiqValuesRawRequestBody() {
        }
        
        public getNfiqValuesRawRequestBody(componente_ralsalio_wave_lib.wsbiometria.NfiqRequestRaw imagesRequest) {
            this.imagesRequest = imagesRequest;
        }
    }
}
namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesRawResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesRawResponse", Namespace="http://servicio-biometrico.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawResponseBody Body;
        
        public getNfiqValuesRawResponse() {
        }
        
        public getNfiqValuesRawResponse(componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesRawResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponse getNfiqValuesRawResult;
        
        public getNfiqValuesRawResponseBody() {
        }
        
        public getNfiqValuesRawResponseBody(componente_ralsalio_wave_lib.wsbiometria.NfiqResponse getNfiqValuesRawResult) {
            this.getNfiqValuesRawResult = getNfiqValuesRawResult;
        }
    }
}
namespace componente_ralsalio_wave_lib.wsbiometria {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesJpgRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesJpg", Namespace="http://servicio-biometrico.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesJpgRequestBody Body;
        public getNfiqValuesJpgRequest() {
        }
        public getNfiqValuesJpgRequest(componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesJpgRequestBody Body) {
            this.Body = Body;
        }
    }
}
