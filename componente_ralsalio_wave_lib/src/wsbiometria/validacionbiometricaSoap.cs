using System;
using System.ServiceModel;

namespace componente_ralsalio_wave_lib.wsbiometria {
    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://validacionbiometrica.example/", ConfigurationName="wsbiometria.validacionbiometricaSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface validacionbiometricaSoap {
        
        // CODEGEN: Generating message contract since message TestServicioRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/TestServicio", ReplyAction="*")]
        TestServicioResponse TestServicio(TestServicioRequest request);
        
        // CODEGEN: Generating message contract since message getNfiqValuesRawRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getNfiqValuesRaw", ReplyAction="*")]
        getNfiqValuesRawResponse getNfiqValuesRaw(getNfiqValuesRawRequest request);
        
        // CODEGEN: Generating message contract since message getNfiqValuesJpgRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getNfiqValuesJpg", ReplyAction="*")]
        getNfiqValuesJpgResponse getNfiqValuesJpg(getNfiqValuesJpgRequest request);
        
        // CODEGEN: Generating message contract since message getNfiqValuesWsqRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getNfiqValuesWsq", ReplyAction="*")]
        getNfiqValuesWsqResponse getNfiqValuesWsq(getNfiqValuesWsqRequest request);
        
        // CODEGEN: Generating message contract since message getNfiqValuesPersonaRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getNfiqValuesPersona", ReplyAction="*")]
        getNfiqValuesPersonaResponse getNfiqValuesPersona(getNfiqValuesPersonaRequest request);
        
        // CODEGEN: Generating message contract since message getNfiqValuesPersona2Request does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getNfiqValuesPersona2", ReplyAction="*")]
        getNfiqValuesPersona2Response getNfiqValuesPersona2(getNfiqValuesPersona2Request request);
        
        // CODEGEN: Generating message contract since message matchAnsi378Request does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchAnsi378", ReplyAction="*")]
        matchAnsi378Response matchAnsi378(matchAnsi378Request request);
        
        // CODEGEN: Generating message contract since message matchAnsiList378Request does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchAnsiList378", ReplyAction="*")]
        matchAnsiList378Response matchAnsiList378(matchAnsiList378Request request);
        
        // CODEGEN: Generating message contract since message matchRawRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchRaw", ReplyAction="*")]
        matchRawResponse matchRaw(matchRawRequest request);
        
        // CODEGEN: Generating message contract since message matchJpgRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchJpg", ReplyAction="*")]
        matchJpgResponse matchJpg(matchJpgRequest request);
        
        // CODEGEN: Generating message contract since message matchWsqRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchWsq", ReplyAction="*")]
        matchWsqResponse matchWsq(matchWsqRequest request);
        
        // CODEGEN: Generating message contract since message matchPersonaRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/matchPersona", ReplyAction="*")]
        matchPersonaResponse matchPersona(matchPersonaRequest request);
        
        // CODEGEN: Generating message contract since message getWsqFromJpgRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getWsqFromJpg", ReplyAction="*")]
        getWsqFromJpgResponse getWsqFromJpg(getWsqFromJpgRequest request);
        
        // CODEGEN: Generating message contract since message getImageFromWsqRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getImageFromWsq", ReplyAction="*")]
        getImageFromWsqResponse getImageFromWsq(getImageFromWsqRequest request);
        
        // CODEGEN: Generating message contract since message getTemplateAnsi378FromWsqRequest does not have any body
        [System.ServiceModel.OperationContractAttribute(Action="http://validacionbiometrica.example/getTemplateAnsi378FromWsq", ReplyAction="*")]
        getTemplateAnsi378FromWsqResponse getTemplateAnsi378FromWsq(getTemplateAnsi378FromWsqRequest request);
    }
}
