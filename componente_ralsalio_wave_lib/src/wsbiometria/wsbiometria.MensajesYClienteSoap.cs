#pragma warning disable 1591

namespace componente_ralsalio_wave_lib.wsbiometria
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class matchPersonaRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchPersona", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.matchPersonaRequestBody Body;
        
        public matchPersonaRequest()
        {
        }
        
        public matchPersonaRequest(componente_ralsalio_wave_lib.wsbiometria.matchPersonaRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class matchPersonaRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.MatchRequestPersona matchRequestPersona;
        
        public matchPersonaRequestBody()
        {
        }
        
        public matchPersonaRequestBody(componente_ralsalio_wave_lib.wsbiometria.MatchRequestPersona matchRequestPersona)
        {
            this.matchRequestPersona = matchRequestPersona;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class matchPersonaResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="matchPersonaResponse", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.matchPersonaResponseBody Body;
        
        public matchPersonaResponse()
        {
        }
        
        public matchPersonaResponse(componente_ralsalio_wave_lib.wsbiometria.matchPersonaResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class matchPersonaResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchPersonaResult;
        
        public matchPersonaResponseBody()
        {
        }
        
        public matchPersonaResponseBody(componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchPersonaResult)
        {
            this.matchPersonaResult = matchPersonaResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getWsqFromJpgRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getWsqFromJpg", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequestBody Body;
        
        public getWsqFromJpgRequest()
        {
        }
        
        public getWsqFromJpgRequest(componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getWsqFromJpgRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string imageBase64;
        
        public getWsqFromJpgRequestBody()
        {
        }
        
        public getWsqFromJpgRequestBody(string imageBase64)
        {
            this.imageBase64 = imageBase64;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getWsqFromJpgResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getWsqFromJpgResponse", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgResponseBody Body;
        
        public getWsqFromJpgResponse()
        {
        }
        
        public getWsqFromJpgResponse(componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getWsqFromJpgResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getWsqFromJpgResult;
        
        public getWsqFromJpgResponseBody()
        {
        }
        
        public getWsqFromJpgResponseBody(componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getWsqFromJpgResult)
        {
            this.getWsqFromJpgResult = getWsqFromJpgResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getImageFromWsqRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getImageFromWsq", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequestBody Body;
        
        public getImageFromWsqRequest()
        {
        }
        
        public getImageFromWsqRequest(componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getImageFromWsqRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string imageBase64;
        
        public getImageFromWsqRequestBody()
        {
        }
        
        public getImageFromWsqRequestBody(string imageBase64)
        {
            this.imageBase64 = imageBase64;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getImageFromWsqResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getImageFromWsqResponse", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqResponseBody Body;
        
        public getImageFromWsqResponse()
        {
        }
        
        public getImageFromWsqResponse(componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getImageFromWsqResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string getImageFromWsqResult;
        
        public getImageFromWsqResponseBody()
        {
        }
        
        public getImageFromWsqResponseBody(string getImageFromWsqResult)
        {
            this.getImageFromWsqResult = getImageFromWsqResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getTemplateAnsi378FromWsqRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getTemplateAnsi378FromWsq", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequestBody Body;
        
        public getTemplateAnsi378FromWsqRequest()
        {
        }
        
        public getTemplateAnsi378FromWsqRequest(componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getTemplateAnsi378FromWsqRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string imageBase64;
        
        public getTemplateAnsi378FromWsqRequestBody()
        {
        }
        
        public getTemplateAnsi378FromWsqRequestBody(string imageBase64)
        {
            this.imageBase64 = imageBase64;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getTemplateAnsi378FromWsqResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getTemplateAnsi378FromWsqResponse", Namespace="http://biometric-service.example/", Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqResponseBody Body;
        
        public getTemplateAnsi378FromWsqResponse()
        {
        }
        
        public getTemplateAnsi378FromWsqResponse(componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://biometric-service.example/")]
    public class getTemplateAnsi378FromWsqResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getTemplateAnsi378FromWsqResult;
        
        public getTemplateAnsi378FromWsqResponseBody()
        {
        }
        
        public getTemplateAnsi378FromWsqResponseBody(componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getTemplateAnsi378FromWsqResult)
        {
            this.getTemplateAnsi378FromWsqResult = getTemplateAnsi378FromWsqResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class validacionbiometricaSoapClient : System.ServiceModel.ClientBase<componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap>, componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap
    {
        public validacionbiometricaSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max }, new System.ServiceModel.EndpointAddress(Properties.Settings.Default.ValidacionBiometricaAddress))
        {
        }

        public validacionbiometricaSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public validacionbiometricaSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public validacionbiometricaSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public validacionbiometricaSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNfiqValuesPersona2Response componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getNfiqValuesPersona2(getNfiqValuesPersona2Request request)
        {
            return base.Channel.getNfiqValuesPersona2(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponsePersona getNfiqValuesPersona2(string uIdPersona)
        {
            getNfiqValuesPersona2Request inValue = new getNfiqValuesPersona2Request();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesPersona2RequestBody();
            inValue.Body.uIdPersona = uIdPersona;
            componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesPersona2Response retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getNfiqValuesPersona2(inValue);
            return retVal.Body.getNfiqValuesPersona2Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNfiqValuesPersonaResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getNfiqValuesPersona(getNfiqValuesPersonaRequest request)
        {
            return base.Channel.getNfiqValuesPersona(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponsePersona getNfiqValuesPersona(string uIdPersona)
        {
            getNfiqValuesPersonaRequest inValue = new getNfiqValuesPersonaRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesPersonaRequestBody();
            inValue.Body.uIdPersona = uIdPersona;
            componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesPersonaResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getNfiqValuesPersona(inValue);
            return retVal.Body.getNfiqValuesPersonaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNfiqValuesWsqResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getNfiqValuesWsq(getNfiqValuesWsqRequest request)
        {
            return base.Channel.getNfiqValuesWsq(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponse getNfiqValuesWsq(componente_ralsalio_wave_lib.wsbiometria.NfiqRequestWsq nfiqRequestWsq)
        {
            getNfiqValuesWsqRequest inValue = new getNfiqValuesWsqRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesWsqRequestBody();
            inValue.Body.nfiqRequestWsq = nfiqRequestWsq;
            componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesWsqResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getNfiqValuesWsq(inValue);
            return retVal.Body.getNfiqValuesWsqResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNfiqValuesJpgResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getNfiqValuesJpg(getNfiqValuesJpgRequest request)
        {
            return base.Channel.getNfiqValuesJpg(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponse getNfiqValuesJpg(componente_ralsalio_wave_lib.wsbiometria.NfiqRequestJpg nfiqRequestJpg)
        {
            getNfiqValuesJpgRequest inValue = new getNfiqValuesJpgRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesJpgRequestBody();
            inValue.Body.nfiqRequestJpg = nfiqRequestJpg;
            componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesJpgResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getNfiqValuesJpg(inValue);
            return retVal.Body.getNfiqValuesJpgResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNfiqValuesRawResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getNfiqValuesRaw(getNfiqValuesRawRequest request)
        {
            return base.Channel.getNfiqValuesRaw(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.NfiqResponse getNfiqValuesRaw(componente_ralsalio_wave_lib.wsbiometria.NfiqRequestRaw imagesRequest)
        {
            getNfiqValuesRawRequest inValue = new getNfiqValuesRawRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawRequestBody();
            inValue.Body.imagesRequest = imagesRequest;
            componente_ralsalio_wave_lib.wsbiometria.getNfiqValuesRawResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getNfiqValuesRaw(inValue);
            return retVal.Body.getNfiqValuesRawResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestServicioResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.TestServicio(TestServicioRequest request)
        {
            return base.Channel.TestServicio(request);
        }

        public string TestServicio()
        {
            TestServicioRequest inValue = new TestServicioRequest();
            inValue.Body = new TestServicioRequestBody();
            TestServicioResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).TestServicio(inValue);
            return retVal.Body.TestServicioResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getImageFromWsq(componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequest request)
        {
            return base.Channel.getImageFromWsq(request);
        }

        public string getImageFromWsq(string imageBase64)
        {
            componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequest inValue = new componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqRequestBody();
            inValue.Body.imageBase64 = imageBase64;
            componente_ralsalio_wave_lib.wsbiometria.getImageFromWsqResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getImageFromWsq(inValue);
            return retVal.Body.getImageFromWsqResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getWsqFromJpg(componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequest request)
        {
            return base.Channel.getWsqFromJpg(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getWsqFromJpg(string imageBase64)
        {
            componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequest inValue = new componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgRequestBody();
            inValue.Body.imageBase64 = imageBase64;
            componente_ralsalio_wave_lib.wsbiometria.getWsqFromJpgResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getWsqFromJpg(inValue);
            return retVal.Body.getWsqFromJpgResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchPersonaResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchPersona(matchPersonaRequest request)
        {
            return base.Channel.matchPersona(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchPersona(componente_ralsalio_wave_lib.wsbiometria.MatchRequestPersona matchRequestPersona)
        {
            componente_ralsalio_wave_lib.wsbiometria.matchPersonaRequest inValue = new componente_ralsalio_wave_lib.wsbiometria.matchPersonaRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.matchPersonaRequestBody();
            inValue.Body.matchRequestPersona = matchRequestPersona;
            componente_ralsalio_wave_lib.wsbiometria.matchPersonaResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchPersona(inValue);
            return retVal.Body.matchPersonaResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchWsqResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchWsq(matchWsqRequest request)
        {
            return base.Channel.matchWsq(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchWsq(componente_ralsalio_wave_lib.wsbiometria.MatchRequestWsq matchRequestWsq)
        {
            matchWsqRequest inValue = new matchWsqRequest();
            inValue.Body = new matchWsqRequestBody();
            inValue.Body.matchRequestWsq = matchRequestWsq;
            matchWsqResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchWsq(inValue);
            return retVal.Body.matchWsqResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchJpgResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchJpg(matchJpgRequest request)
        {
            return base.Channel.matchJpg(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchJpg(componente_ralsalio_wave_lib.wsbiometria.MatchRequestJpg matchRequestJpg)
        {
            matchJpgRequest inValue = new matchJpgRequest();
            inValue.Body = new matchJpgRequestBody();
            inValue.Body.matchRequestJpg = matchRequestJpg;
            matchJpgResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchJpg(inValue);
            return retVal.Body.matchJpgResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchRawResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchRaw(matchRawRequest request)
        {
            return base.Channel.matchRaw(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchRaw(componente_ralsalio_wave_lib.wsbiometria.MatchRequestRaw matchRequestRaw)
        {
            matchRawRequest inValue = new matchRawRequest();
            inValue.Body = new matchRawRequestBody();
            inValue.Body.matchRequestRaw = matchRequestRaw;
            matchRawResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchRaw(inValue);
            return retVal.Body.matchRawResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchAnsiList378Response componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchAnsiList378(matchAnsiList378Request request)
        {
            return base.Channel.matchAnsiList378(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse[] matchAnsiList378(componente_ralsalio_wave_lib.wsbiometria.MatchRequestAnsiList378 matchRequestAnsiList378)
        {
            matchAnsiList378Request inValue = new matchAnsiList378Request();
            inValue.Body = new matchAnsiList378RequestBody();
            inValue.Body.matchRequestAnsiList378 = matchRequestAnsiList378;
            matchAnsiList378Response retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchAnsiList378(inValue);
            return retVal.Body.matchAnsiList378Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        matchAnsi378Response componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.matchAnsi378(matchAnsi378Request request)
        {
            return base.Channel.matchAnsi378(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.MatchResponse matchAnsi378(componente_ralsalio_wave_lib.wsbiometria.MatchRequestAnsi378 matchRequestAnsi378)
        {
            matchAnsi378Request inValue = new matchAnsi378Request();
            inValue.Body = new matchAnsi378RequestBody();
            inValue.Body.matchRequestAnsi378 = matchRequestAnsi378;
            matchAnsi378Response retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).matchAnsi378(inValue);
            return retVal.Body.matchAnsi378Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqResponse componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap.getTemplateAnsi378FromWsq(componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequest request)
        {
            return base.Channel.getTemplateAnsi378FromWsq(request);
        }

        public componente_ralsalio_wave_lib.wsbiometria.ConvertImgResponse getTemplateAnsi378FromWsq(string imageBase64)
        {
            componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequest inValue = new componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequest();
            inValue.Body = new componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqRequestBody();
            inValue.Body.imageBase64 = imageBase64;
            componente_ralsalio_wave_lib.wsbiometria.getTemplateAnsi378FromWsqResponse retVal = ((componente_ralsalio_wave_lib.wsbiometria.validacionbiometricaSoap)(this)).getTemplateAnsi378FromWsq(inValue);
            return retVal.Body.getTemplateAnsi378FromWsqResult;
        }
    }
}

#pragma warning restore 1591
