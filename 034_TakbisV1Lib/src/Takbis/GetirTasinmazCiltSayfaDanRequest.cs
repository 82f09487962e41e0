namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCiltSayfaDan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazCiltSayfaDanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KutukTip kutukTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string ciltNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public string sayfaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirTasinmazCiltSayfaDanRequest() {
        }
        
        public GetirTasinmazCiltSayfaDanRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, KutukTip kutukTip, string ciltNo, string sayfaNo, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.kutukTip = kutukTip;
            this.ciltNo = ciltNo;
            this.sayfaNo = sayfaNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
}
