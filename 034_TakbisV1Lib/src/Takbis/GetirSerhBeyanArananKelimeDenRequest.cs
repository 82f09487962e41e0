namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanArananKelimeDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanArananKelimeDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string kelime;
        
        public GetirSerhBeyanArananKelimeDenRequest() {
        }
        
        public GetirSerhBeyanArananKelimeDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, string kelime) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleID = mahalleID;
            this.kelime = kelime;
        }
    }
}
