namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazMalikBilgisinden", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazMalikBilgisindenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal malikID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirTasinmazMalikBilgisindenRequest() {
        }
        
        public GetirTasinmazMalikBilgisindenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.malikID = malikID;
            this.malikTip = malikTip;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
}
