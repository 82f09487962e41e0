namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuikIstatistik", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTuikIstatistikRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime yevmiyeTarihBaslangic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public System.DateTime yevmiyeTarihBitis;
        
        public GetirTuikIstatistikRequest() {
        }
        
        public GetirTuikIstatistikRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kurumID = kurumID;
            this.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            this.yevmiyeTarihBitis = yevmiyeTarihBitis;
        }
    }
}
