namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHaraket", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazHaraketRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public bool geldi;
        
        public GetirTasinmazHaraketRequest() {
        }
        
        public GetirTasinmazHaraketRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal tasinmazId, bool geldi) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazId = tasinmazId;
            this.geldi = geldi;
        }
    }
}
