namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanLehtarIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanLehtarIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal malikID;
        
        public GetirSerhBeyanLehtarIDDenRequest() {
        }
        
        public GetirSerhBeyanLehtarIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal malikID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.malikID = malikID;
        }
    }
}
