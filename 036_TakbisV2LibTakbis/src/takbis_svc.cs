namespace TakbisV2.Lib.Takbis {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUlkeTum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirUlkeTumRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;

        public GetirUlkeTumRequest() {
        }

        public GetirUlkeTumRequest(headerInput headerInput) {
            this.headerInput = headerInput;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUlkeTumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirUlkeTumResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Ulke[] GetirUlkeTumResult;
        
        public GetirUlkeTumResponse() {
        }
        
        public GetirUlkeTumResponse(headerOutput headerOutput, Ulke[] GetirUlkeTumResult) {
            this.headerOutput = headerOutput;
            this.GetirUlkeTumResult = GetirUlkeTumResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMahalleIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleId;
        
        public GetirMahalleIDDenRequest() {
        }
        
        public GetirMahalleIDDenRequest(headerInput headerInput, decimal mahalleId) {
            this.headerInput = headerInput;
            this.mahalleId = mahalleId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMahalleIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle GetirMahalleIDDenResult;
        
        public GetirMahalleIDDenResponse() {
        }
        
        public GetirMahalleIDDenResponse(headerOutput headerOutput, Mahalle GetirMahalleIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirMahalleIDDenResult = GetirMahalleIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTesis", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTesisRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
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
        
        public HacizTesisRequest() {
        }
        
        public HacizTesisRequest(headerInput headerInput, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            this.headerInput = headerInput;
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTesisResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTesisResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizTesisResult;
        
        public HacizTesisResponse() {
        }
        
        public HacizTesisResponse(headerOutput headerOutput, Sonuc HacizTesisResult) {
            this.headerOutput = headerOutput;
            this.HacizTesisResult = HacizTesisResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizDegisiklik", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizDegisiklikRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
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
        
        public HacizDegisiklikRequest() {
        }
        
        public HacizDegisiklikRequest(headerInput headerInput, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            this.headerInput = headerInput;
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizDegisiklikResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizDegisiklikResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizDegisiklikResult;
        
        public HacizDegisiklikResponse() {
        }
        
        public HacizDegisiklikResponse(headerOutput headerOutput, Sonuc HacizDegisiklikResult) {
            this.headerOutput = headerOutput;
            this.HacizDegisiklikResult = HacizDegisiklikResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTerkin", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTerkinRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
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
        
        public HacizTerkinRequest() {
        }
        
        public HacizTerkinRequest(headerInput headerInput, string alacakli, HacizTip hacizTip, string basvuran, int kurumID, string basvuranAdres, string basvuranTel, string belgeAd, string belgeDuzenleyen, System.DateTime belgeTarih, string belgeAciklama, string belgeSayi, string belgeKonu, HacizBilgi[] hacizBilgiler) {
            this.headerInput = headerInput;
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTerkinResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class HacizTerkinResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizTerkinResult;
        
        public HacizTerkinResponse() {
        }
        
        public HacizTerkinResponse(headerOutput headerOutput, Sonuc HacizTerkinResult) {
            this.headerOutput = headerOutput;
            this.HacizTerkinResult = HacizTerkinResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAdaNumaralari", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirAdaNumaralariRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        public GetirAdaNumaralariRequest() {
        }
        
        public GetirAdaNumaralariRequest(headerInput headerInput, decimal mahalleID) {
            this.headerInput = headerInput;
            this.mahalleID = mahalleID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAdaNumaralariResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirAdaNumaralariResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string[] GetirAdaNumaralariResult;
        
        public GetirAdaNumaralariResponse() {
        }
        
        public GetirAdaNumaralariResponse(headerOutput headerOutput, string[] GetirAdaNumaralariResult) {
            this.headerOutput = headerOutput;
            this.GetirAdaNumaralariResult = GetirAdaNumaralariResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselNumaralari", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirParselNumaralariRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        public GetirParselNumaralariRequest() {
        }
        
        public GetirParselNumaralariRequest(headerInput headerInput, decimal mahalleID, string adaNo) {
            this.headerInput = headerInput;
            this.mahalleID = mahalleID;
            this.adaNo = adaNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselNumaralariResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirParselNumaralariResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string[] GetirParselNumaralariResult;
        
        public GetirParselNumaralariResponse() {
        }
        
        public GetirParselNumaralariResponse(headerOutput headerOutput, string[] GetirParselNumaralariResult) {
            this.headerOutput = headerOutput;
            this.GetirParselNumaralariResult = GetirParselNumaralariResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBasvuruIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazBasvuruIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal basvuruId;
        
        public GetirTasinmazBasvuruIDDenRequest() {
        }
        
        public GetirTasinmazBasvuruIDDenRequest(headerInput headerInput, decimal basvuruId) {
            this.headerInput = headerInput;
            this.basvuruId = basvuruId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBasvuruIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazBasvuruIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazBasvuruIDDenResult;
        
        public GetirTasinmazBasvuruIDDenResponse() {
        }
        
        public GetirTasinmazBasvuruIDDenResponse(headerOutput headerOutput, Tasinmaz[] GetirTasinmazBasvuruIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazBasvuruIDDenResult = GetirTasinmazBasvuruIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemBasvuruIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirIslemBasvuruIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal basvuruId;
        
        public GetirIslemBasvuruIDDenRequest() {
        }
        
        public GetirIslemBasvuruIDDenRequest(headerInput headerInput, decimal basvuruId) {
            this.headerInput = headerInput;
            this.basvuruId = basvuruId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemBasvuruIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirIslemBasvuruIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Islem[] GetirIslemBasvuruIDDenResult;
        
        public GetirIslemBasvuruIDDenResponse() {
        }
        
        public GetirIslemBasvuruIDDenResponse(headerOutput headerOutput, TakbisV1.Lib.Takbis.Islem[] GetirIslemBasvuruIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirIslemBasvuruIDDenResult = GetirIslemBasvuruIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMakbuzIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMakbuzIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirMakbuzIslemIDDenRequest() {
        }
        
        public GetirMakbuzIslemIDDenRequest(headerInput headerInput, decimal islemId) {
            this.headerInput = headerInput;
            this.islemId = islemId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMakbuzIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirMakbuzIslemIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Makbuz[] GetirMakbuzIslemIDDenResult;
        
        public GetirMakbuzIslemIDDenResponse() {
        }
        
        public GetirMakbuzIslemIDDenResponse(headerOutput headerOutput, Makbuz[] GetirMakbuzIslemIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirMakbuzIslemIDDenResult = GetirMakbuzIslemIDDenResult;
        }
    }
}
