// Message contracts that ServiceSoap answers with; each holds the result that ServiceSoapClient reads back.
namespace TakbisV1.Lib.Takbis {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlceIlIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlceIlIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Ilce[] GetirIlceIlIDDenResult;
        
        public GetirIlceIlIDDenResponse() {
        }
        
        public GetirIlceIlIDDenResponse(Ilce[] GetirIlceIlIDDenResult) {
            this.GetirIlceIlIDDenResult = GetirIlceIlIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlTumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlTumResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Il[] GetirIlTumResult;
        
        public GetirIlTumResponse() {
        }
        
        public GetirIlTumResponse(Il[] GetirIlTumResult) {
            this.GetirIlTumResult = GetirIlTumResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlceIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlceIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Kurum[] GetirKurumIlceIDDenResult;
        
        public GetirKurumIlceIDDenResponse() {
        }
        
        public GetirKurumIlceIDDenResponse(Kurum[] GetirKurumIlceIDDenResult) {
            this.GetirKurumIlceIDDenResult = GetirKurumIlceIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumKurumAdindanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumKurumAdindanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Kurum[] GetirKurumKurumAdindanResult;
        
        public GetirKurumKurumAdindanResponse() {
        }
        
        public GetirKurumKurumAdindanResponse(Kurum[] GetirKurumKurumAdindanResult) {
            this.GetirKurumKurumAdindanResult = GetirKurumKurumAdindanResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Kurum[] GetirKurumIlIDDenResult;
        
        public GetirKurumIlIDDenResponse() {
        }
        
        public GetirKurumIlIDDenResponse(Kurum[] GetirKurumIlIDDenResult) {
            this.GetirKurumIlIDDenResult = GetirKurumIlIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIlceIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleIlceIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle[] GetirMahalleIlceIDDenResult;
        
        public GetirMahalleIlceIDDenResponse() {
        }
        
        public GetirMahalleIlceIDDenResponse(Mahalle[] GetirMahalleIlceIDDenResult) {
            this.GetirMahalleIlceIDDenResult = GetirMahalleIlceIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleKurumIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleKurumIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle[] GetirMahalleKurumIDDenResult;
        
        public GetirMahalleKurumIDDenResponse() {
        }
        
        public GetirMahalleKurumIDDenResponse(Mahalle[] GetirMahalleKurumIDDenResult) {
            this.GetirMahalleKurumIDDenResult = GetirMahalleKurumIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirOrganizasyonResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirOrganizasyonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Organizasyon[] GetirOrganizasyonResult;
        
        public GetirOrganizasyonResponse() {
        }
        
        public GetirOrganizasyonResponse(Organizasyon[] GetirOrganizasyonResult) {
            this.GetirOrganizasyonResult = GetirOrganizasyonResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyanTanim[] GetirSerhBeyanTanimResult;
        
        public GetirSerhBeyanTanimResponse() {
        }
        
        public GetirSerhBeyanTanimResponse(SerhBeyanTanim[] GetirSerhBeyanTanimResult) {
            this.GetirSerhBeyanTanimResult = GetirSerhBeyanTanimResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUlkeTumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirUlkeTumResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Ulke[] GetirUlkeTumResult;
        
        public GetirUlkeTumResponse() {
        }
        
        public GetirUlkeTumResponse(Ulke[] GetirUlkeTumResult) {
            this.GetirUlkeTumResult = GetirUlkeTumResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle GetirMahalleIDDenResult;
        
        public GetirMahalleIDDenResponse() {
        }
        
        public GetirMahalleIDDenResponse(Mahalle GetirMahalleIDDenResult) {
            this.GetirMahalleIDDenResult = GetirMahalleIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTesisResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class HacizTesisResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizTesisResult;
        
        public HacizTesisResponse() {
        }
        
        public HacizTesisResponse(Sonuc HacizTesisResult) {
            this.HacizTesisResult = HacizTesisResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizDegisiklikResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class HacizDegisiklikResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizDegisiklikResult;
        
        public HacizDegisiklikResponse() {
        }
        
        public HacizDegisiklikResponse(Sonuc HacizDegisiklikResult) {
            this.HacizDegisiklikResult = HacizDegisiklikResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HacizTerkinResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class HacizTerkinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Sonuc HacizTerkinResult;
        
        public HacizTerkinResponse() {
        }
        
        public HacizTerkinResponse(Sonuc HacizTerkinResult) {
            this.HacizTerkinResult = HacizTerkinResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAdaNumaralariResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAdaNumaralariResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string[] GetirAdaNumaralariResult;
        
        public GetirAdaNumaralariResponse() {
        }
        
        public GetirAdaNumaralariResponse(string[] GetirAdaNumaralariResult) {
            this.GetirAdaNumaralariResult = GetirAdaNumaralariResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselNumaralariResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirParselNumaralariResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string[] GetirParselNumaralariResult;
        
        public GetirParselNumaralariResponse() {
        }
        
        public GetirParselNumaralariResponse(string[] GetirParselNumaralariResult) {
            this.GetirParselNumaralariResult = GetirParselNumaralariResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBasvuruIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazBasvuruIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazBasvuruIDDenResult;
        
        public GetirTasinmazBasvuruIDDenResponse() {
        }
        
        public GetirTasinmazBasvuruIDDenResponse(Tasinmaz[] GetirTasinmazBasvuruIDDenResult) {
            this.GetirTasinmazBasvuruIDDenResult = GetirTasinmazBasvuruIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemBasvuruIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemBasvuruIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Islem[] GetirIslemBasvuruIDDenResult;
        
        public GetirIslemBasvuruIDDenResponse() {
        }
        
        public GetirIslemBasvuruIDDenResponse(Islem[] GetirIslemBasvuruIDDenResult) {
            this.GetirIslemBasvuruIDDenResult = GetirIslemBasvuruIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMakbuzIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMakbuzIslemIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Makbuz[] GetirMakbuzIslemIDDenResult;
        
        public GetirMakbuzIslemIDDenResponse() {
        }
        
        public GetirMakbuzIslemIDDenResponse(Makbuz[] GetirMakbuzIslemIDDenResult) {
            this.GetirMakbuzIslemIDDenResult = GetirMakbuzIslemIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAlanTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAlanTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Alan[] GetirAlanTasinmazIDDenResult;
        
        public GetirAlanTasinmazIDDenResponse() {
        }
        
        public GetirAlanTasinmazIDDenResponse(Alan[] GetirAlanTasinmazIDDenResult) {
            this.GetirAlanTasinmazIDDenResult = GetirAlanTasinmazIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAnaTasinmazResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAnaTasinmazResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirAnaTasinmazResult;
        
        public GetirAnaTasinmazResponse() {
        }
        
        public GetirAnaTasinmazResponse(Tasinmaz[] GetirAnaTasinmazResult) {
            this.GetirAnaTasinmazResult = GetirAnaTasinmazResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBagimsizBolumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBagimsizBolumResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirBagimsizBolumResult;
        
        public GetirBagimsizBolumResponse() {
        }
        
        public GetirBagimsizBolumResponse(Tasinmaz[] GetirBagimsizBolumResult) {
            this.GetirBagimsizBolumResult = GetirBagimsizBolumResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBirNoluBilgiFormListeResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBirNoluBilgiFormListeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public BirNoluBilgiForm[] GetirBirNoluBilgiFormListeResult;
        
        public GetirBirNoluBilgiFormListeResponse() {
        }
        
        public GetirBirNoluBilgiFormListeResponse(BirNoluBilgiForm[] GetirBirNoluBilgiFormListeResult) {
            this.GetirBirNoluBilgiFormListeResult = GetirBirNoluBilgiFormListeResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirCinsTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirCinsTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Cins[] GetirCinsTasinmazIDDenResult;
        
        public GetirCinsTasinmazIDDenResponse() {
        }
        
        public GetirCinsTasinmazIDDenResponse(Cins[] GetirCinsTasinmazIDDenResult) {
            this.GetirCinsTasinmazIDDenResult = GetirCinsTasinmazIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirDMHResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirDMHResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirDMHResult;
        
        public GetirDMHResponse() {
        }
        
        public GetirDMHResponse(Tasinmaz[] GetirDMHResult) {
            this.GetirDMHResult = GetirDMHResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirEklentiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirEklentiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Eklenti[] GetirEklentiResult;
        
        public GetirEklentiResponse() {
        }
        
        public GetirEklentiResponse(Eklenti[] GetirEklentiResult) {
            this.GetirEklentiResult = GetirEklentiResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIletisimKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIletisimKisiIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDenResult;
        
        public GetirGercekKisiIletisimKisiIDDenResponse() {
        }
        
        public GetirGercekKisiIletisimKisiIDDenResponse(GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDenResult) {
            this.GetirGercekKisiIletisimKisiIDDenResult = GetirGercekKisiIletisimKisiIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public GercekKisi[] GetirGercekKisiResult;
        
        public GetirGercekKisiResponse() {
        }
        
        public GetirGercekKisiResponse(GercekKisi[] GetirGercekKisiResult) {
            this.GetirGercekKisiResult = GetirGercekKisiResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public GercekKisi GetirGercekKisiIDDenResult;
        
        public GetirGercekKisiIDDenResponse() {
        }
        
        public GetirGercekKisiIDDenResponse(GercekKisi GetirGercekKisiIDDenResult) {
            this.GetirGercekKisiIDDenResult = GetirGercekKisiIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiVergiNoGercekKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiVergiNoGercekKisiIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string GetirGercekKisiVergiNoGercekKisiIDDenResult;
        
        public GetirGercekKisiVergiNoGercekKisiIDDenResponse() {
        }
        
        public GetirGercekKisiVergiNoGercekKisiIDDenResponse(string GetirGercekKisiVergiNoGercekKisiIDDenResult) {
            this.GetirGercekKisiVergiNoGercekKisiIDDenResult = GetirGercekKisiVergiNoGercekKisiIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseMalikIDDenResult;
        
        public GetirHisseMalikIDDenResponse() {
        }
        
        public GetirHisseMalikIDDenResponse(Hisse[] GetirHisseMalikIDDenResult) {
            this.GetirHisseMalikIDDenResult = GetirHisseMalikIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikBilgisindenWithPagingResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikBilgisindenWithPagingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseMalikBilgisindenWithPagingResult;
        
        public GetirHisseMalikBilgisindenWithPagingResponse() {
        }
        
        public GetirHisseMalikBilgisindenWithPagingResponse(Hisse[] GetirHisseMalikBilgisindenWithPagingResult) {
            this.GetirHisseMalikBilgisindenWithPagingResult = GetirHisseMalikBilgisindenWithPagingResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseTasinmazIDDenResult;
        
        public GetirHisseTasinmazIDDenResponse() {
        }
        
        public GetirHisseTasinmazIDDenResponse(Hisse[] GetirHisseTasinmazIDDenResult) {
            this.GetirHisseTasinmazIDDenResult = GetirHisseTasinmazIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse GetirHisseIDDenResult;
        
        public GetirHisseIDDenResponse() {
        }
        
        public GetirHisseIDDenResponse(Hisse GetirHisseIDDenResult) {
            this.GetirHisseIDDenResult = GetirHisseIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Muhdesat[] GetirMuhdesatResult;
        
        public GetirMuhdesatResponse() {
        }
        
        public GetirMuhdesatResponse(Muhdesat[] GetirMuhdesatResult) {
            this.GetirMuhdesatResult = GetirMuhdesatResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatMalikIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatMalikIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Muhdesat[] GetirMuhdesatMalikIDDenResult;
        
        public GetirMuhdesatMalikIDDenResponse() {
        }
        
        public GetirMuhdesatMalikIDDenResponse(Muhdesat[] GetirMuhdesatMalikIDDenResult) {
            this.GetirMuhdesatMalikIDDenResult = GetirMuhdesatMalikIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinHisseIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinHisseIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Rehin[] GetirRehinHisseIDDenResult;
        
        public GetirRehinHisseIDDenResponse() {
        }
        
        public GetirRehinHisseIDDenResponse(Rehin[] GetirRehinHisseIDDenResult) {
            this.GetirRehinHisseIDDenResult = GetirRehinHisseIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinLehtarIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinLehtarIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Rehin[] GetirRehinLehtarIDDenResult;
        
        public GetirRehinLehtarIDDenResponse() {
        }
        
        public GetirRehinLehtarIDDenResponse(Rehin[] GetirRehinLehtarIDDenResult) {
            this.GetirRehinLehtarIDDenResult = GetirRehinLehtarIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyan[] GetirSerhBeyanResult;
        
        public GetirSerhBeyanResponse() {
        }
        
        public GetirSerhBeyanResponse(SerhBeyan[] GetirSerhBeyanResult) {
            this.GetirSerhBeyanResult = GetirSerhBeyanResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanUstSerhBeyanliResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanUstSerhBeyanliResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyan[] GetirSerhBeyanUstSerhBeyanliResult;
        
        public GetirSerhBeyanUstSerhBeyanliResponse() {
        }
        
        public GetirSerhBeyanUstSerhBeyanliResponse(SerhBeyan[] GetirSerhBeyanUstSerhBeyanliResult) {
            this.GetirSerhBeyanUstSerhBeyanliResult = GetirSerhBeyanUstSerhBeyanliResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyan[] GetirSerhBeyanTanimIDDenResult;
        
        public GetirSerhBeyanTanimIDDenResponse() {
        }
        
        public GetirSerhBeyanTanimIDDenResponse(SerhBeyan[] GetirSerhBeyanTanimIDDenResult) {
            this.GetirSerhBeyanTanimIDDenResult = GetirSerhBeyanTanimIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanArananKelimeDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanArananKelimeDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyan[] GetirSerhBeyanArananKelimeDenResult;
        
        public GetirSerhBeyanArananKelimeDenResponse() {
        }
        
        public GetirSerhBeyanArananKelimeDenResponse(SerhBeyan[] GetirSerhBeyanArananKelimeDenResult) {
            this.GetirSerhBeyanArananKelimeDenResult = GetirSerhBeyanArananKelimeDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanLehtarIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanLehtarIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyan[] GetirSerhBeyanLehtarIDDenResult;
        
        public GetirSerhBeyanLehtarIDDenResponse() {
        }
        
        public GetirSerhBeyanLehtarIDDenResponse(SerhBeyan[] GetirSerhBeyanLehtarIDDenResult) {
            this.GetirSerhBeyanLehtarIDDenResult = GetirSerhBeyanLehtarIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCiltSayfaDanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazCiltSayfaDanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazCiltSayfaDanResult;
        
        public GetirTasinmazCiltSayfaDanResponse() {
        }
        
        public GetirTasinmazCiltSayfaDanResponse(Tasinmaz[] GetirTasinmazCiltSayfaDanResult) {
            this.GetirTasinmazCiltSayfaDanResult = GetirTasinmazCiltSayfaDanResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz GetirTasinmazIDDenResult;
        
        public GetirTasinmazIDDenResponse() {
        }
        
        public GetirTasinmazIDDenResponse(Tasinmaz GetirTasinmazIDDenResult) {
            this.GetirTasinmazIDDenResult = GetirTasinmazIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazMalikBilgisindenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazMalikBilgisindenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazMalikBilgisindenResult;
        
        public GetirTasinmazMalikBilgisindenResponse() {
        }
        
        public GetirTasinmazMalikBilgisindenResponse(Tasinmaz[] GetirTasinmazMalikBilgisindenResult) {
            this.GetirTasinmazMalikBilgisindenResult = GetirTasinmazMalikBilgisindenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazMalikBilgisindenWithPagingResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazMalikBilgisindenWithPagingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazMalikBilgisindenWithPagingResult;
        
        public GetirTasinmazMalikBilgisindenWithPagingResponse() {
        }
        
        public GetirTasinmazMalikBilgisindenWithPagingResponse(Tasinmaz[] GetirTasinmazMalikBilgisindenWithPagingResult) {
            this.GetirTasinmazMalikBilgisindenWithPagingResult = GetirTasinmazMalikBilgisindenWithPagingResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTeferruatResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTeferruatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Teferruat[] GetirTeferruatResult;
        
        public GetirTeferruatResponse() {
        }
        
        public GetirTeferruatResponse(Teferruat[] GetirTeferruatResult) {
            this.GetirTeferruatResult = GetirTeferruatResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuikIstatistikResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTuikIstatistikResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TuikIstatistik[] GetirTuikIstatistikResult;
        
        public GetirTuikIstatistikResponse() {
        }
        
        public GetirTuikIstatistikResponse(TuikIstatistik[] GetirTuikIstatistikResult) {
            this.GetirTuikIstatistikResult = GetirTuikIstatistikResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTuzelKisiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TuzelKisi[] GetirTuzelKisiResult;
        
        public GetirTuzelKisiResponse() {
        }
        
        public GetirTuzelKisiResponse(TuzelKisi[] GetirTuzelKisiResult) {
            this.GetirTuzelKisiResult = GetirTuzelKisiResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTuzelKisiIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TuzelKisi GetirTuzelKisiIDDenResult;
        
        public GetirTuzelKisiIDDenResponse() {
        }
        
        public GetirTuzelKisiIDDenResponse(TuzelKisi GetirTuzelKisiIDDenResult) {
            this.GetirTuzelKisiIDDenResult = GetirTuzelKisiIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUstTasinmazSayisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirUstTasinmazSayisiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int GetirUstTasinmazSayisiResult;
        
        public GetirUstTasinmazSayisiResponse() {
        }
        
        public GetirUstTasinmazSayisiResponse(int GetirUstTasinmazSayisiResult) {
            this.GetirUstTasinmazSayisiResult = GetirUstTasinmazSayisiResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHaraketResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazHaraketResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazHaraketResult;
        
        public GetirTasinmazHaraketResponse() {
        }
        
        public GetirTasinmazHaraketResponse(Tasinmaz[] GetirTasinmazHaraketResult) {
            this.GetirTasinmazHaraketResult = GetirTasinmazHaraketResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHarcIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHarcIslemIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Harc[] GetirHarcIslemIDDenResult;
        
        public GetirHarcIslemIDDenResponse() {
        }
        
        public GetirHarcIslemIDDenResponse(Harc[] GetirHarcIslemIDDenResult) {
            this.GetirHarcIslemIDDenResult = GetirHarcIslemIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseHaraketResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseHaraketResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseHaraketResult;
        
        public GetirHisseHaraketResponse() {
        }
        
        public GetirHisseHaraketResponse(Hisse[] GetirHisseHaraketResult) {
            this.GetirHisseHaraketResult = GetirHisseHaraketResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIslemTarihDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseIslemTarihDenResult;
        
        public GetirHisseIslemTarihDenResponse() {
        }
        
        public GetirHisseIslemTarihDenResponse(Hisse[] GetirHisseIslemTarihDenResult) {
            this.GetirHisseIslemTarihDenResult = GetirHisseIslemTarihDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihVeMalikDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIslemTarihVeMalikDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Hisse[] GetirHisseIslemTarihVeMalikDenResult;
        
        public GetirHisseIslemTarihVeMalikDenResponse() {
        }
        
        public GetirHisseIslemTarihVeMalikDenResponse(Hisse[] GetirHisseIslemTarihVeMalikDenResult) {
            this.GetirHisseIslemTarihVeMalikDenResult = GetirHisseIslemTarihVeMalikDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemTarihDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemTarihDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazIslemTarihDenResult;
        
        public GetirTasinmazIslemTarihDenResponse() {
        }
        
        public GetirTasinmazIslemTarihDenResponse(Tasinmaz[] GetirTasinmazIslemTarihDenResult) {
            this.GetirTasinmazIslemTarihDenResult = GetirTasinmazIslemTarihDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaIslemIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemAsama[] GetirIslemAsamaIslemIDDenResult;
        
        public GetirIslemAsamaIslemIDDenResponse() {
        }
        
        public GetirIslemAsamaIslemIDDenResponse(IslemAsama[] GetirIslemAsamaIslemIDDenResult) {
            this.GetirIslemAsamaIslemIDDenResult = GetirIslemAsamaIslemIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemTarafMakbuzNoDanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemTarafMakbuzNoDanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemTaraf[] GetirIslemTarafMakbuzNoDanResult;
        
        public GetirIslemTarafMakbuzNoDanResponse() {
        }
        
        public GetirIslemTarafMakbuzNoDanResponse(IslemTaraf[] GetirIslemTarafMakbuzNoDanResult) {
            this.GetirIslemTarafMakbuzNoDanResult = GetirIslemTarafMakbuzNoDanResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemAsama GetirIslemAsamaResult;
        
        public GetirIslemAsamaResponse() {
        }
        
        public GetirIslemAsamaResponse(IslemAsama GetirIslemAsamaResult) {
            this.GetirIslemAsamaResult = GetirIslemAsamaResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Islem GetirIslemResult;
        
        public GetirIslemResponse() {
        }
        
        public GetirIslemResponse(Islem GetirIslemResult) {
            this.GetirIslemResult = GetirIslemResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHisseListResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazHisseListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TasinmazHisse[] GetirTasinmazHisseListResult;
        
        public GetirTasinmazHisseListResponse() {
        }
        
        public GetirTasinmazHisseListResponse(TasinmazHisse[] GetirTasinmazHisseListResult) {
            this.GetirTasinmazHisseListResult = GetirTasinmazHisseListResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazIslemIDDenResult;
        
        public GetirTasinmazIslemIDDenResponse() {
        }
        
        public GetirTasinmazIslemIDDenResponse(Tasinmaz[] GetirTasinmazIslemIDDenResult) {
            this.GetirTasinmazIslemIDDenResult = GetirTasinmazIslemIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmaz6183SayiliYasaResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmaz6183SayiliYasaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasaResult;
        
        public GetirTasinmaz6183SayiliYasaResponse() {
        }
        
        public GetirTasinmaz6183SayiliYasaResponse(TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasaResult) {
            this.GetirTasinmaz6183SayiliYasaResult = GetirTasinmaz6183SayiliYasaResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIDParselIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIDParselIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TasinmazParsel[] GetirTasinmazIDParselIDDenResult;
        
        public GetirTasinmazIDParselIDDenResponse() {
        }
        
        public GetirTasinmazIDParselIDDenResponse(TasinmazParsel[] GetirTasinmazIDParselIDDenResult) {
            this.GetirTasinmazIDParselIDDenResult = GetirTasinmazIDParselIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselIDTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirParselIDTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TasinmazParsel[] GetirParselIDTasinmazIDDenResult;
        
        public GetirParselIDTasinmazIDDenResponse() {
        }
        
        public GetirParselIDTasinmazIDDenResponse(TasinmazParsel[] GetirParselIDTasinmazIDDenResult) {
            this.GetirParselIDTasinmazIDDenResult = GetirParselIDTasinmazIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCinsIDByZeminCinsIDResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazCinsIDByZeminCinsIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public long GetirTasinmazCinsIDByZeminCinsIDResult;
        
        public GetirTasinmazCinsIDByZeminCinsIDResponse() {
        }
        
        public GetirTasinmazCinsIDByZeminCinsIDResponse(long GetirTasinmazCinsIDByZeminCinsIDResult) {
            this.GetirTasinmazCinsIDByZeminCinsIDResult = GetirTasinmazCinsIDByZeminCinsIDResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TasinmazBilgi6183Takyidatli[] GetirTasinmazBilgi6183SayiliYasaTakyidatliResult;
        
        public GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse() {
        }
        
        public GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse(TasinmazBilgi6183Takyidatli[] GetirTasinmazBilgi6183SayiliYasaTakyidatliResult) {
            this.GetirTasinmazBilgi6183SayiliYasaTakyidatliResult = GetirTasinmazBilgi6183SayiliYasaTakyidatliResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTapuPaylasResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTapuPaylasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TapuPaylasOutput GetirTapuPaylasResult;
        
        public GetirTapuPaylasResponse() {
        }
        
        public GetirTapuPaylasResponse(TapuPaylasOutput GetirTapuPaylasResult) {
            this.GetirTapuPaylasResult = GetirTapuPaylasResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="NVIGetirBilesikKutukBilgileriSonucuResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class NVIGetirBilesikKutukBilgileriSonucuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public BilesikKutukBilgileriSonucu NVIGetirBilesikKutukBilgileriSonucuResult;
        
        public NVIGetirBilesikKutukBilgileriSonucuResponse() {
        }
        
        public NVIGetirBilesikKutukBilgileriSonucuResponse(BilesikKutukBilgileriSonucu NVIGetirBilesikKutukBilgileriSonucuResult) {
            this.NVIGetirBilesikKutukBilgileriSonucuResult = NVIGetirBilesikKutukBilgileriSonucuResult;
        }
    }
}
