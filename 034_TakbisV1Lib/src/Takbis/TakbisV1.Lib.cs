namespace TakbisV1.Lib.Takbis
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleKurumIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMahalleKurumIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        public GetirMahalleKurumIDDenRequest()
        {
        }
        
        public GetirMahalleKurumIDDenRequest(TKGMSoapHeader TKGMSoapHeader, int kurumID)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kurumID = kurumID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMahalleIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleId;
        
        public GetirMahalleIDDenRequest()
        {
        }
        
        public GetirMahalleIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal mahalleId)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleId = mahalleId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTesis", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTesisRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string alacakli;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public HacizTip hacizTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string basvuran;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public string basvuranAdres;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public string basvuranTel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=6)]
        public string belgeAd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=7)]
        public string belgeDuzenleyen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=8)]
        public System.DateTime belgeTarih;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=9)]
        public string belgeAciklama;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=10)]
        public string belgeSayi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=11)]
        public string belgeKonu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=12)]
        public HacizBilgi[] hacizBilgiler;
        
        public HacizTesisRequest()
        {
        }
        
        public HacizTesisRequest(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.alacakli = alacakli;
            this.hacizTip = hacizTip;
            this.basvuran = basvuran;
            this.kurumID = kurumID;
            this.basvuranAdres = basvuranAdres;
            this.basvuranTel = basvuranTel;
            this.belgeAd = belgeAd;
            this.belgeDuzenleyen = belgeDuzenleyen;
            this.belgeTarih = belgeTarih;
            this.belgeAciklama = belgeAciklama;
            this.belgeSayi = belgeSayi;
            this.belgeKonu = belgeKonu;
            this.hacizBilgiler = hacizBilgiler;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizDegisiklik", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizDegisiklikRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string alacakli;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public HacizTip hacizTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string basvuran;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public string basvuranAdres;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public string basvuranTel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=6)]
        public string belgeAd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=7)]
        public string belgeDuzenleyen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=8)]
        public System.DateTime belgeTarih;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=9)]
        public string belgeAciklama;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=10)]
        public string belgeSayi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=11)]
        public string belgeKonu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=12)]
        public HacizBilgi[] hacizBilgiler;
        
        public HacizDegisiklikRequest()
        {
        }
        
        public HacizDegisiklikRequest(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.alacakli = alacakli;
            this.hacizTip = hacizTip;
            this.basvuran = basvuran;
            this.kurumID = kurumID;
            this.basvuranAdres = basvuranAdres;
            this.basvuranTel = basvuranTel;
            this.belgeAd = belgeAd;
            this.belgeDuzenleyen = belgeDuzenleyen;
            this.belgeTarih = belgeTarih;
            this.belgeAciklama = belgeAciklama;
            this.belgeSayi = belgeSayi;
            this.belgeKonu = belgeKonu;
            this.hacizBilgiler = hacizBilgiler;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTerkin", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTerkinRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string alacakli;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public HacizTip hacizTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string basvuran;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public string basvuranAdres;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public string basvuranTel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=6)]
        public string belgeAd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=7)]
        public string belgeDuzenleyen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=8)]
        public System.DateTime belgeTarih;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=9)]
        public string belgeAciklama;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=10)]
        public string belgeSayi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=11)]
        public string belgeKonu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=12)]
        public HacizBilgi[] hacizBilgiler;
        
        public HacizTerkinRequest()
        {
        }
        
        public HacizTerkinRequest(TKGMSoapHeader TKGMSoapHeader, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.alacakli = alacakli;
            this.hacizTip = hacizTip;
            this.basvuran = basvuran;
            this.kurumID = kurumID;
            this.basvuranAdres = basvuranAdres;
            this.basvuranTel = basvuranTel;
            this.belgeAd = belgeAd;
            this.belgeDuzenleyen = belgeDuzenleyen;
            this.belgeTarih = belgeTarih;
            this.belgeAciklama = belgeAciklama;
            this.belgeSayi = belgeSayi;
            this.belgeKonu = belgeKonu;
            this.hacizBilgiler = hacizBilgiler;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAdaNumaralari", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirAdaNumaralariRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        public GetirAdaNumaralariRequest()
        {
        }
        
        public GetirAdaNumaralariRequest(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleID = mahalleID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselNumaralari", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirParselNumaralariRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        public GetirParselNumaralariRequest()
        {
        }
        
        public GetirParselNumaralariRequest(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, string adaNo)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleID = mahalleID;
            this.adaNo = adaNo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBasvuruIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazBasvuruIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal basvuruId;
        
        public GetirTasinmazBasvuruIDDenRequest()
        {
        }
        
        public GetirTasinmazBasvuruIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal basvuruId)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.basvuruId = basvuruId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemBasvuruIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirIslemBasvuruIDDenRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal basvuruId;
        
        public GetirIslemBasvuruIDDenRequest()
        {
        }
        
        public GetirIslemBasvuruIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal basvuruId)
        {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.basvuruId = basvuruId;
        }
    }
}
