namespace componente_ralsalio_wave_lib.wsbiometria {
    using System.Runtime.Serialization;
    
    // Data contracts of the validacionbiometricaSoap operations that the service interface and its
    // client use: the match requests, the match answer and the quality answer per person.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchResponse", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchResponse {
        [DataMember(IsRequired=true)] public int Id { get; set; }
        [DataMember(IsRequired=true, Order=1)] public int Result { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public string ResponseString { get; set; }
        [DataMember(IsRequired=true, Order=3)] public int Threshold { get; set; }
        [DataMember(IsRequired=true, Order=4)] public bool IsMatch { get; set; }
        [DataMember(IsRequired=true, Order=5)] public int NScore { get; set; }
        [DataMember(IsRequired=true, Order=6)] public int NFiqQuery { get; set; }
        [DataMember(IsRequired=true, Order=7)] public int NFiqReferencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="NfiqResponsePersona", Namespace="http://biometricvalidation.service.example/")]
    public partial class NfiqResponsePersona {
        [DataMember(IsRequired=true)] public int Result { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public string ResponseString { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public ArrayOfString SIdDedo { get; set; }
        [DataMember(EmitDefaultValue=false, Order=3)] public ArrayOfInt NfiqFid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name="ArrayOfString", Namespace="http://biometricvalidation.service.example/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestPersona", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestPersona {
        [DataMember(IsRequired=true)] public int TipoMatch { get; set; }
        [DataMember(IsRequired=true, Order=1)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public string UIdPersona { get; set; }
        [DataMember(EmitDefaultValue=false, Order=3)] public string SIdDedo { get; set; }
        [DataMember(EmitDefaultValue=false, Order=4)] public Imagen JpgQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=5)] public Imagen WsqQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=6)] public ImagenRaw RawQuery { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestRaw", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestRaw {
        [DataMember(IsRequired=true)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public ImagenRaw RawQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public ImagenRaw RawReferencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestJpg", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestJpg {
        [DataMember(IsRequired=true)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public Imagen JpgQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public Imagen JpgReferencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestWsq", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestWsq {
        [DataMember(IsRequired=true)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public Imagen WsqQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public Imagen WsqReferencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestAnsi378", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestAnsi378 {
        [DataMember(IsRequired=true)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public byte[] AnsiQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public byte[] AnsiReferencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name="MatchRequestAnsiList378", Namespace="http://biometricvalidation.service.example/")]
    public partial class MatchRequestAnsiList378 {
        [DataMember(IsRequired=true)] public int Threshold { get; set; }
        [DataMember(EmitDefaultValue=false, Order=1)] public byte[] AnsiQuery { get; set; }
        [DataMember(EmitDefaultValue=false, Order=2)] public byte[][] AnsiReferencias { get; set; }
    }
}
