namespace TakbisV1.Lib.Takbis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCinsIDByZeminCinsID", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazCinsIDByZeminCinsIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public long zeminCinsID;
        
        public GetirTasinmazCinsIDByZeminCinsIDRequest() {
        }
        
        public GetirTasinmazCinsIDByZeminCinsIDRequest(TKGMSoapHeader TKGMSoapHeader, long zeminCinsID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.zeminCinsID = zeminCinsID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBilgi6183SayiliYasaTakyidatli", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal malikId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string aciklama;
        
        public GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest() {
        }
        
        public GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest(TKGMSoapHeader TKGMSoapHeader, TakbisV1.Lib.Takbis.MalikTip malikTip, decimal malikId, string aciklama) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.malikTip = malikTip;
            this.malikId = malikId;
            this.aciklama = aciklama;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTapuPaylas", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTapuPaylasRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.TapuPaylasInput tapuPaylasInput;
        
        public GetirTapuPaylasRequest() {
        }
        
        public GetirTapuPaylasRequest(TKGMSoapHeader TKGMSoapHeader, TakbisV1.Lib.Takbis.TapuPaylasInput tapuPaylasInput) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tapuPaylasInput = tapuPaylasInput;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaArama", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaAramaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string ArananKelime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int AranacakYer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public int IlKodu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public int IlceKodu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public int FirmaTuru;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public int FirmaDurumu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=6)]
        public int AramaSekli;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=7)]
        public int MerkezSubeTumu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=8)]
        public int SayfaBoyutu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=9)]
        public int SayfaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=10)]
        public string JSONString;
        
        public MersisFirmaAramaRequest() {
        }
        
        public MersisFirmaAramaRequest(TKGMSoapHeader TKGMSoapHeader, string ArananKelime, int AranacakYer, int IlKodu, int IlceKodu, int FirmaTuru, int FirmaDurumu, int AramaSekli, int MerkezSubeTumu, int SayfaBoyutu, int SayfaNo, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ArananKelime = ArananKelime;
            this.AranacakYer = AranacakYer;
            this.IlKodu = IlKodu;
            this.IlceKodu = IlceKodu;
            this.FirmaTuru = FirmaTuru;
            this.FirmaDurumu = FirmaDurumu;
            this.AramaSekli = AramaSekli;
            this.MerkezSubeTumu = MerkezSubeTumu;
            this.SayfaBoyutu = SayfaBoyutu;
            this.SayfaNo = SayfaNo;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaAramaResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaAramaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.FirmaAramaInternal[] MersisFirmaAramaResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisFirmaAramaResponse() {
        }
        
        public MersisFirmaAramaResponse(TakbisV1.Lib.Takbis.FirmaAramaInternal[] MersisFirmaAramaResult, string JSONString) {
            this.MersisFirmaAramaResult = MersisFirmaAramaResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaDurumuListesi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaDurumuListesiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string JSONString;
        
        public MersisFirmaDurumuListesiRequest() {
        }
        
        public MersisFirmaDurumuListesiRequest(TKGMSoapHeader TKGMSoapHeader, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaDurumuListesiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaDurumuListesiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.FirmaDurumuInternal[] MersisFirmaDurumuListesiResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisFirmaDurumuListesiResponse() {
        }
        
        public MersisFirmaDurumuListesiResponse(TakbisV1.Lib.Takbis.FirmaDurumuInternal[] MersisFirmaDurumuListesiResult, string JSONString) {
            this.MersisFirmaDurumuListesiResult = MersisFirmaDurumuListesiResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaTemsilciBilgisi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaTemsilciBilgisiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string mersisNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisFirmaTemsilciBilgisiRequest() {
        }
        
        public MersisFirmaTemsilciBilgisiRequest(TKGMSoapHeader TKGMSoapHeader, string mersisNo, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mersisNo = mersisNo;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaTemsilciBilgisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaTemsilciBilgisiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.FirmaTemsilciBilgisiInternal[] MersisFirmaTemsilciBilgisiResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisFirmaTemsilciBilgisiResponse() {
        }
        
        public MersisFirmaTemsilciBilgisiResponse(TakbisV1.Lib.Takbis.FirmaTemsilciBilgisiInternal[] MersisFirmaTemsilciBilgisiResult, string JSONString) {
            this.MersisFirmaTemsilciBilgisiResult = MersisFirmaTemsilciBilgisiResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaTuruListesi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaTuruListesiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string JSONString;
        
        public MersisFirmaTuruListesiRequest() {
        }
        
        public MersisFirmaTuruListesiRequest(TKGMSoapHeader TKGMSoapHeader, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisFirmaTuruListesiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisFirmaTuruListesiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.FirmaTuruInternal[] MersisFirmaTuruListesiResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisFirmaTuruListesiResponse() {
        }
        
        public MersisFirmaTuruListesiResponse(TakbisV1.Lib.Takbis.FirmaTuruInternal[] MersisFirmaTuruListesiResult, string JSONString) {
            this.MersisFirmaTuruListesiResult = MersisFirmaTuruListesiResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisIlceListesi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisIlceListesiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int ilKodu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisIlceListesiRequest() {
        }
        
        public MersisIlceListesiRequest(TKGMSoapHeader TKGMSoapHeader, int ilKodu, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ilKodu = ilKodu;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisIlceListesiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisIlceListesiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.IlceInternal[] MersisIlceListesiResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisIlceListesiResponse() {
        }
        
        public MersisIlceListesiResponse(TakbisV1.Lib.Takbis.IlceInternal[] MersisIlceListesiResult, string JSONString) {
            this.MersisIlceListesiResult = MersisIlceListesiResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisIlListesi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisIlListesiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string JSONString;
        
        public MersisIlListesiRequest() {
        }
        
        public MersisIlListesiRequest(TKGMSoapHeader TKGMSoapHeader, string JSONString) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MersisIlListesiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class MersisIlListesiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.IlInternal[] MersisIlListesiResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string JSONString;
        
        public MersisIlListesiResponse() {
        }
        
        public MersisIlListesiResponse(TakbisV1.Lib.Takbis.IlInternal[] MersisIlListesiResult, string JSONString) {
            this.MersisIlListesiResult = MersisIlListesiResult;
            this.JSONString = JSONString;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="NVIGetirBilesikKutukBilgileriSonucu", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class NVIGetirBilesikKutukBilgileriSonucuRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string kullaniciAdi;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string ip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string aciklama;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public long kimlikNo;
        
        public NVIGetirBilesikKutukBilgileriSonucuRequest() {
        }
        
        public NVIGetirBilesikKutukBilgileriSonucuRequest(TKGMSoapHeader TKGMSoapHeader, string kullaniciAdi, string ip, string aciklama, long kimlikNo) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kullaniciAdi = kullaniciAdi;
            this.ip = ip;
            this.aciklama = aciklama;
            this.kimlikNo = kimlikNo;
        }
    }
}
