namespace TakbisV1.Lib.Takbis
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlceIlIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlceIlIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilID;
        
        public GetirIlceIlIDDenRequest()
        {
        }
        
        public GetirIlceIlIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal ilID)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ilID = ilID;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlceIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlceIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KurumTip kurumTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public Durum durum;
        
        public GetirKurumIlceIDDenRequest()
        {
        }
        
        public GetirKurumIlceIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal ilceID, KurumTip kurumTip, Durum durum)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ilceID = ilceID;
            this.kurumTip = kurumTip;
            this.durum = durum;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumKurumAdindan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumKurumAdindanRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string adi;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KurumTip kurumTip;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public Durum durum;
        
        public GetirKurumKurumAdindanRequest()
        {
        }
        
        public GetirKurumKurumAdindanRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, string adi, KurumTip kurumTip, Durum durum)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.adi = adi;
            this.kurumTip = kurumTip;
            this.durum = durum;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlIDDenRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KurumTip kurumTip;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public Durum durum;
        
        public GetirKurumIlIDDenRequest()
        {
        }
        
        public GetirKurumIlIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal ilID, KurumTip kurumTip, Durum durum)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ilID = ilID;
            this.kurumTip = kurumTip;
            this.durum = durum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIlceIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleIlceIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public Durum durum;
        
        public GetirMahalleIlceIDDenRequest()
        {
        }
        
        public GetirMahalleIlceIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal ilceID, Durum durum)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ilceID = ilceID;
            this.durum = durum;
        }
    }
}
