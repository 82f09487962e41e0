namespace TakbisV2.Lib.Takbis {
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAlanTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAlanTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirAlanTasinmazIDDenRequest() {
        }
        
        public GetirAlanTasinmazIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAlanTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAlanTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Alan[] GetirAlanTasinmazIDDenResult;
        
        public GetirAlanTasinmazIDDenResponse() {
        }
        
        public GetirAlanTasinmazIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Alan[] GetirAlanTasinmazIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirAlanTasinmazIDDenResult = GetirAlanTasinmazIDDenResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAnaTasinmaz", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAnaTasinmazRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirAnaTasinmazRequest() {
        }
        
        public GetirAnaTasinmazRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.adaNo = adaNo;
            this.parselNo = parselNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirAnaTasinmazResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirAnaTasinmazResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirAnaTasinmazResult;
        
        public GetirAnaTasinmazResponse() {
        }
        
        public GetirAnaTasinmazResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz[] GetirAnaTasinmazResult) {
            this.headerOutput = headerOutput;
            this.GetirAnaTasinmazResult = GetirAnaTasinmazResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBagimsizBolum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBagimsizBolumRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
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
        
        public GetirBagimsizBolumRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris) {
            this.headerInput = headerInput;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBagimsizBolumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBagimsizBolumResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirBagimsizBolumResult;
        
        public GetirBagimsizBolumResponse() {
        }
        
        public GetirBagimsizBolumResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz[] GetirBagimsizBolumResult) {
            this.headerOutput = headerOutput;
            this.GetirBagimsizBolumResult = GetirBagimsizBolumResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBirNoluBilgiFormListe", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBirNoluBilgiFormListeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime yevmiyeTarihBaslangic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public System.DateTime yevmiyeTarihBitis;
        
        public GetirBirNoluBilgiFormListeRequest() {
        }
        
        public GetirBirNoluBilgiFormListeRequest(TakbisV2.Lib.Takbis.headerInput headerInput, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            this.headerInput = headerInput;
            this.kurumID = kurumID;
            this.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            this.yevmiyeTarihBitis = yevmiyeTarihBitis;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirBirNoluBilgiFormListeResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirBirNoluBilgiFormListeResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.BirNoluBilgiForm[] GetirBirNoluBilgiFormListeResult;
        
        public GetirBirNoluBilgiFormListeResponse() {
        }
        
        public GetirBirNoluBilgiFormListeResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.BirNoluBilgiForm[] GetirBirNoluBilgiFormListeResult) {
            this.headerOutput = headerOutput;
            this.GetirBirNoluBilgiFormListeResult = GetirBirNoluBilgiFormListeResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirCinsTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirCinsTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirCinsTasinmazIDDenRequest() {
        }
        
        public GetirCinsTasinmazIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirCinsTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirCinsTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Cins[] GetirCinsTasinmazIDDenResult;
        
        public GetirCinsTasinmazIDDenResponse() {
        }
        
        public GetirCinsTasinmazIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Cins[] GetirCinsTasinmazIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirCinsTasinmazIDDenResult = GetirCinsTasinmazIDDenResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirDMH", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirDMHRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string adaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string parselNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirDMHRequest() {
        }
        
        public GetirDMHRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, string adaNo, string parselNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.adaNo = adaNo;
            this.parselNo = parselNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirDMHResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirDMHResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirDMHResult;
        
        public GetirDMHResponse() {
        }
        
        public GetirDMHResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz[] GetirDMHResult) {
            this.headerOutput = headerOutput;
            this.GetirDMHResult = GetirDMHResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirEklenti", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirEklentiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirEklentiRequest() {
        }
        
        public GetirEklentiRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirEklentiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirEklentiResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Eklenti[] GetirEklentiResult;
        
        public GetirEklentiResponse() {
        }
        
        public GetirEklentiResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Eklenti[] GetirEklentiResult) {
            this.headerOutput = headerOutput;
            this.GetirEklentiResult = GetirEklentiResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIletisimKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIletisimKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal kisiId;
        
        public GetirGercekKisiIletisimKisiIDDenRequest() {
        }
        
        public GetirGercekKisiIletisimKisiIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal kisiId) {
            this.headerInput = headerInput;
            this.kisiId = kisiId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIletisimKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIletisimKisiIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDenResult;
        
        public GetirGercekKisiIletisimKisiIDDenResponse() {
        }
        
        public GetirGercekKisiIletisimKisiIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.GercekKisiIletisim[] GetirGercekKisiIletisimKisiIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirGercekKisiIletisimKisiIDDenResult = GetirGercekKisiIletisimKisiIDDenResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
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
        
        public GetirGercekKisiRequest(TakbisV2.Lib.Takbis.headerInput headerInput, string ad, string soyAd, string tckn, string babaAd, string anaAd) {
            this.headerInput = headerInput;
            this.ad = ad;
            this.soyAd = soyAd;
            this.tckn = tckn;
            this.babaAd = babaAd;
            this.anaAd = anaAd;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.GercekKisi[] GetirGercekKisiResult;
        
        public GetirGercekKisiResponse() {
        }
        
        public GetirGercekKisiResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.GercekKisi[] GetirGercekKisiResult) {
            this.headerOutput = headerOutput;
            this.GetirGercekKisiResult = GetirGercekKisiResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal id;
        
        public GetirGercekKisiIDDenRequest() {
        }
        
        public GetirGercekKisiIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal id) {
            this.headerInput = headerInput;
            this.id = id;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirGercekKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirGercekKisiIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.GercekKisi GetirGercekKisiIDDenResult;
        
        public GetirGercekKisiIDDenResponse() {
        }
        
        public GetirGercekKisiIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.GercekKisi GetirGercekKisiIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirGercekKisiIDDenResult = GetirGercekKisiIDDenResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal malikID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public TakbisV2.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirHisseMalikIDDenRequest() {
        }
        
        public GetirHisseMalikIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, decimal malikID, TakbisV2.Lib.Takbis.MalikTip malikTip, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.malikID = malikID;
            this.malikTip = malikTip;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseMalikIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseMalikIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenResult;
        
        public GetirHisseMalikIDDenResponse() {
        }
        
        public GetirHisseMalikIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirHisseMalikIDDenResult = GetirHisseMalikIDDenResult;
        }
    }
}
