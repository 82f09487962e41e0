// Message contracts of the TKGM registry service (ServiceSoap) that ServiceSoapClient and the WS part send; written from their calls.
namespace TakbisV1.Lib.Takbis {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlTum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlTumRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        public GetirIlTumRequest() {
        }
        
        public GetirIlTumRequest(TKGMSoapHeader TKGMSoapHeader) {
            this.TKGMSoapHeader = TKGMSoapHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirOrganizasyon", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirOrganizasyonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        public GetirOrganizasyonRequest() {
        }
        
        public GetirOrganizasyonRequest(TKGMSoapHeader TKGMSoapHeader) {
            this.TKGMSoapHeader = TKGMSoapHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanim", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        public GetirSerhBeyanTanimRequest() {
        }
        
        public GetirSerhBeyanTanimRequest(TKGMSoapHeader TKGMSoapHeader) {
            this.TKGMSoapHeader = TKGMSoapHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUlkeTum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirUlkeTumRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        public GetirUlkeTumRequest() {
        }
        
        public GetirUlkeTumRequest(TKGMSoapHeader TKGMSoapHeader) {
            this.TKGMSoapHeader = TKGMSoapHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMakbuzIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMakbuzIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirMakbuzIslemIDDenRequest() {
        }
        
        public GetirMakbuzIslemIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemId = islemId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAlanTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAlanTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirAlanTasinmazIDDenRequest() {
        }
        
        public GetirAlanTasinmazIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAnaTasinmaz", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAnaTasinmazRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirAnaTasinmazRequest() {
        }
        
        public GetirAnaTasinmazRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.adaNo = adaNo;
            this.parselNo = parselNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBagimsizBolum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBagimsizBolumRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public string bbno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public string kat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=6)]
        public string blok;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=7)]
        public string giris;
        
        public GetirBagimsizBolumRequest() {
        }
        
        public GetirBagimsizBolumRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.adaNo = adaNo;
            this.parselNo = parselNo;
            this.tapuBolumDurum = tapuBolumDurum;
            this.bbno = bbno;
            this.kat = kat;
            this.blok = blok;
            this.giris = giris;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBirNoluBilgiFormListe", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBirNoluBilgiFormListeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime yevmiyeTarihBaslangic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public System.DateTime yevmiyeTarihBitis;
        
        public GetirBirNoluBilgiFormListeRequest() {
        }
        
        public GetirBirNoluBilgiFormListeRequest(TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kurumID = kurumID;
            this.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            this.yevmiyeTarihBitis = yevmiyeTarihBitis;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirCinsTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirCinsTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirCinsTasinmazIDDenRequest() {
        }
        
        public GetirCinsTasinmazIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirDMH", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirDMHRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirDMHRequest() {
        }
        
        public GetirDMHRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.adaNo = adaNo;
            this.parselNo = parselNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirEklenti", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirEklentiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirEklentiRequest() {
        }
        
        public GetirEklentiRequest(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIletisimKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIletisimKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal kisiId;
        
        public GetirGercekKisiIletisimKisiIDDenRequest() {
        }
        
        public GetirGercekKisiIletisimKisiIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal kisiId) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kisiId = kisiId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string ad;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string soyAd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string tckn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public string babaAd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public string anaAd;
        
        public GetirGercekKisiRequest() {
        }
        
        public GetirGercekKisiRequest(TKGMSoapHeader TKGMSoapHeader, string ad, string soyAd, string tckn, string babaAd, string anaAd) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.ad = ad;
            this.soyAd = soyAd;
            this.tckn = tckn;
            this.babaAd = babaAd;
            this.anaAd = anaAd;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal id;
        
        public GetirGercekKisiIDDenRequest() {
        }
        
        public GetirGercekKisiIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal id) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.id = id;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiVergiNoGercekKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiVergiNoGercekKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal gercekKisiID;
        
        public GetirGercekKisiVergiNoGercekKisiIDDenRequest() {
        }
        
        public GetirGercekKisiVergiNoGercekKisiIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal gercekKisiID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.gercekKisiID = gercekKisiID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikIDDenRequest {
        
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
        
        public GetirHisseMalikIDDenRequest() {
        }
        
        public GetirHisseMalikIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.malikID = malikID;
            this.malikTip = malikTip;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikBilgisindenWithPaging", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikBilgisindenWithPagingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int sayfaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int sayfaBoyutu;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public decimal malikID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=5)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirHisseMalikBilgisindenWithPagingRequest() {
        }
        
        public GetirHisseMalikBilgisindenWithPagingRequest(TKGMSoapHeader TKGMSoapHeader, int sayfaNo, int sayfaBoyutu, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.sayfaNo = sayfaNo;
            this.sayfaBoyutu = sayfaBoyutu;
            this.mahalleIds = mahalleIds;
            this.malikID = malikID;
            this.malikTip = malikTip;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirHisseTasinmazIDDenRequest() {
        }
        
        public GetirHisseTasinmazIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal hisseID;
        
        public GetirHisseIDDenRequest() {
        }
        
        public GetirHisseIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal hisseID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.hisseID = hisseID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesat", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirMuhdesatRequest() {
        }
        
        public GetirMuhdesatRequest(TKGMSoapHeader TKGMSoapHeader, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatMalikIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatMalikIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal malikID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirMuhdesatMalikIDDenRequest() {
        }
        
        public GetirMuhdesatMalikIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal malikID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.malikID = malikID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinHisseIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinHisseIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal hisseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirRehinHisseIDDenRequest() {
        }
        
        public GetirRehinHisseIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal hisseID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.hisseID = hisseID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinLehtarIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinLehtarIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal lehtarID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirRehinLehtarIDDenRequest() {
        }
        
        public GetirRehinLehtarIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, MalikTip malikTip, decimal lehtarID, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.lehtarID = lehtarID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TapuBolum tapuBolum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal referans;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirSerhBeyanRequest() {
        }
        
        public GetirSerhBeyanRequest(TKGMSoapHeader TKGMSoapHeader, TapuBolum tapuBolum, decimal referans, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tapuBolum = tapuBolum;
            this.referans = referans;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanUstSerhBeyanli", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanUstSerhBeyanliRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TapuBolum tapuBolum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal referans;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirSerhBeyanUstSerhBeyanliRequest() {
        }
        
        public GetirSerhBeyanUstSerhBeyanliRequest(TKGMSoapHeader TKGMSoapHeader, TapuBolum tapuBolum, decimal referans, TapuBolumDurum tapuBolumDurum) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.tapuBolum = tapuBolum;
            this.referans = referans;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int serhBeyanTanimID;
        
        public GetirSerhBeyanTanimIDDenRequest() {
        }
        
        public GetirSerhBeyanTanimIDDenRequest(TKGMSoapHeader TKGMSoapHeader, decimal mahalleID, int serhBeyanTanimID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleID = mahalleID;
            this.serhBeyanTanimID = serhBeyanTanimID;
        }
    }
}
