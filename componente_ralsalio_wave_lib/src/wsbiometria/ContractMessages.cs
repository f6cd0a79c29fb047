namespace componente_ralsalio_wave_lib.wsbiometria {
    
    // Message contracts of the validacionbiometricaSoap operations that the service interface and
    // its client use: a request and a response per operation, each with its body.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesJpgRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqRequestJpg nfiqRequestJpg;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesJpgResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesJpgResponse", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesJpgResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesJpgResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqResponse getNfiqValuesJpgResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesWsqRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesWsq", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesWsqRequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesWsqRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqRequestWsq nfiqRequestWsq;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesWsqResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesWsqResponse", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesWsqResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesWsqResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqResponse getNfiqValuesWsqResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesPersonaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesPersona", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesPersonaRequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesPersonaRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string uIdPersona;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesPersonaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesPersonaResponse", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesPersonaResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesPersonaResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqResponsePersona getNfiqValuesPersonaResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesPersona2Request {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesPersona2", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesPersona2RequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesPersona2RequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string uIdPersona;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNfiqValuesPersona2Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getNfiqValuesPersona2Response", Namespace="http://servicio-biometrico.example/", Order=0)]
        public getNfiqValuesPersona2ResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://servicio-biometrico.example/")]
    public partial class getNfiqValuesPersona2ResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public NfiqResponsePersona getNfiqValuesPersona2Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchAnsi378Request {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchAnsi378", Namespace="http://biometric-service.example/", Order=0)]
        public matchAnsi378RequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchAnsi378RequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchRequestAnsi378 matchRequestAnsi378;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchAnsi378Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchAnsi378Response", Namespace="http://biometric-service.example/", Order=0)]
        public matchAnsi378ResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchAnsi378ResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchResponse matchAnsi378Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchAnsiList378Request {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchAnsiList378", Namespace="http://biometric-service.example/", Order=0)]
        public matchAnsiList378RequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchAnsiList378RequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchRequestAnsiList378 matchRequestAnsiList378;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchAnsiList378Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchAnsiList378Response", Namespace="http://biometric-service.example/", Order=0)]
        public matchAnsiList378ResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchAnsiList378ResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchResponse[] matchAnsiList378Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchRawRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchRaw", Namespace="http://biometric-service.example/", Order=0)]
        public matchRawRequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchRawRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchRequestRaw matchRequestRaw;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchRawResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchRawResponse", Namespace="http://biometric-service.example/", Order=0)]
        public matchRawResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchRawResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchResponse matchRawResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchJpgRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchJpg", Namespace="http://biometric-service.example/", Order=0)]
        public matchJpgRequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchJpgRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchRequestJpg matchRequestJpg;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchJpgResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchJpgResponse", Namespace="http://biometric-service.example/", Order=0)]
        public matchJpgResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchJpgResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchResponse matchJpgResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchWsqRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchWsq", Namespace="http://biometric-service.example/", Order=0)]
        public matchWsqRequestBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchWsqRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchRequestWsq matchRequestWsq;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class matchWsqResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchWsqResponse", Namespace="http://biometric-service.example/", Order=0)]
        public matchWsqResponseBody Body;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public partial class matchWsqResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MatchResponse matchWsqResult;
    }
}
