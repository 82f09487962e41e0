namespace TakbisV2.Lib.Takbis {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazMalikBilgisinden", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazMalikBilgisindenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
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
        
        public GetirTasinmazMalikBilgisindenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.malikID = malikID;
            this.malikTip = malikTip;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazMalikBilgisindenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazMalikBilgisindenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazMalikBilgisindenResult;
        
        public GetirTasinmazMalikBilgisindenResponse() {
        }
        
        public GetirTasinmazMalikBilgisindenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, Tasinmaz[] GetirTasinmazMalikBilgisindenResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazMalikBilgisindenResult = GetirTasinmazMalikBilgisindenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTeferruat", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTeferruatRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TapuBolumDurum tapuBolumDurum;
        
        public GetirTeferruatRequest() {
        }
        
        public GetirTeferruatRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTeferruatResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTeferruatResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Teferruat[] GetirTeferruatResult;
        
        public GetirTeferruatResponse() {
        }
        
        public GetirTeferruatResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, Teferruat[] GetirTeferruatResult) {
            this.headerOutput = headerOutput;
            this.GetirTeferruatResult = GetirTeferruatResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuikIstatistik", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuikIstatistikRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime yevmiyeTarihBaslangic;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public System.DateTime yevmiyeTarihBitis;
        
        public GetirTuikIstatistikRequest() {
        }
        
        public GetirTuikIstatistikRequest(TakbisV2.Lib.Takbis.headerInput headerInput, int kurumID, System.DateTime yevmiyeTarihBaslangic, System.DateTime yevmiyeTarihBitis) {
            this.headerInput = headerInput;
            this.kurumID = kurumID;
            this.yevmiyeTarihBaslangic = yevmiyeTarihBaslangic;
            this.yevmiyeTarihBitis = yevmiyeTarihBitis;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuikIstatistikResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuikIstatistikResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.TuikIstatistik[] GetirTuikIstatistikResult;
        
        public GetirTuikIstatistikResponse() {
        }
        
        public GetirTuikIstatistikResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.TuikIstatistik[] GetirTuikIstatistikResult) {
            this.headerOutput = headerOutput;
            this.GetirTuikIstatistikResult = GetirTuikIstatistikResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuzelKisiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string ad;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public string vergiNo;
        
        public GetirTuzelKisiRequest() {
        }
        
        public GetirTuzelKisiRequest(TakbisV2.Lib.Takbis.headerInput headerInput, string ad, string vergiNo) {
            this.headerInput = headerInput;
            this.ad = ad;
            this.vergiNo = vergiNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuzelKisiResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TuzelKisi[] GetirTuzelKisiResult;
        
        public GetirTuzelKisiResponse() {
        }
        
        public GetirTuzelKisiResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TuzelKisi[] GetirTuzelKisiResult) {
            this.headerOutput = headerOutput;
            this.GetirTuzelKisiResult = GetirTuzelKisiResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisiIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuzelKisiIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal id;
        
        public GetirTuzelKisiIDDenRequest() {
        }
        
        public GetirTuzelKisiIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal id) {
            this.headerInput = headerInput;
            this.id = id;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTuzelKisiIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTuzelKisiIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TuzelKisi GetirTuzelKisiIDDenResult;
        
        public GetirTuzelKisiIDDenResponse() {
        }
        
        public GetirTuzelKisiIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TuzelKisi GetirTuzelKisiIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirTuzelKisiIDDenResult = GetirTuzelKisiIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUstTasinmazSayisi", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirUstTasinmazSayisiRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TasinmazTip tip;
        
        public GetirUstTasinmazSayisiRequest() {
        }
        
        public GetirUstTasinmazSayisiRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazId, TasinmazTip tip) {
            this.headerInput = headerInput;
            this.tasinmazId = tasinmazId;
            this.tip = tip;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirUstTasinmazSayisiResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirUstTasinmazSayisiResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int GetirUstTasinmazSayisiResult;
        
        public GetirUstTasinmazSayisiResponse() {
        }
        
        public GetirUstTasinmazSayisiResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, int GetirUstTasinmazSayisiResult) {
            this.headerOutput = headerOutput;
            this.GetirUstTasinmazSayisiResult = GetirUstTasinmazSayisiResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHaraket", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazHaraketRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public bool geldi;
        
        public GetirTasinmazHaraketRequest() {
        }
        
        public GetirTasinmazHaraketRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazId, bool geldi) {
            this.headerInput = headerInput;
            this.tasinmazId = tasinmazId;
            this.geldi = geldi;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHaraketResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazHaraketResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazHaraketResult;
        
        public GetirTasinmazHaraketResponse() {
        }
        
        public GetirTasinmazHaraketResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, Tasinmaz[] GetirTasinmazHaraketResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazHaraketResult = GetirTasinmazHaraketResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHarcIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHarcIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirHarcIslemIDDenRequest() {
        }
        
        public GetirHarcIslemIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal islemId) {
            this.headerInput = headerInput;
            this.islemId = islemId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHarcIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHarcIslemIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Harc[] GetirHarcIslemIDDenResult;
        
        public GetirHarcIslemIDDenResponse() {
        }
        
        public GetirHarcIslemIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, Harc[] GetirHarcIslemIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirHarcIslemIDDenResult = GetirHarcIslemIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseHaraket", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHisseHaraketRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal hisseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public bool geldi;
        
        public GetirHisseHaraketRequest() {
        }
        
        public GetirHisseHaraketRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal hisseId, bool geldi) {
            this.headerInput = headerInput;
            this.hisseId = hisseId;
            this.geldi = geldi;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseHaraketResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHisseHaraketResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseHaraketResult;
        
        public GetirHisseHaraketResponse() {
        }
        
        public GetirHisseHaraketResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Hisse[] GetirHisseHaraketResult) {
            this.headerOutput = headerOutput;
            this.GetirHisseHaraketResult = GetirHisseHaraketResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHisseIslemTarihDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirHisseIslemTarihDenRequest() {
        }
        
        public GetirHisseIslemTarihDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, System.DateTime tarih) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.tarih = tarih;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirHisseIslemTarihDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDenResult;
        
        public GetirHisseIslemTarihDenResponse() {
        }
        
        public GetirHisseIslemTarihDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDenResult) {
            this.headerOutput = headerOutput;
            this.GetirHisseIslemTarihDenResult = GetirHisseIslemTarihDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemTarihDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazIslemTarihDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirTasinmazIslemTarihDenRequest() {
        }
        
        public GetirTasinmazIslemTarihDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, System.DateTime tarih) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.tarih = tarih;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemTarihDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirTasinmazIslemTarihDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazIslemTarihDenResult;
        
        public GetirTasinmazIslemTarihDenResponse() {
        }
        
        public GetirTasinmazIslemTarihDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, Tasinmaz[] GetirTasinmazIslemTarihDenResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazIslemTarihDenResult = GetirTasinmazIslemTarihDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirIslemAsamaIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirIslemAsamaIslemIDDenRequest() {
        }
        
        public GetirIslemAsamaIslemIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal islemId) {
            this.headerInput = headerInput;
            this.islemId = islemId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public partial class GetirIslemAsamaIslemIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemAsama[] GetirIslemAsamaIslemIDDenResult;
        
        public GetirIslemAsamaIslemIDDenResponse() {
        }
        
        public GetirIslemAsamaIslemIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, IslemAsama[] GetirIslemAsamaIslemIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirIslemAsamaIslemIDDenResult = GetirIslemAsamaIslemIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetirIslemTarafMakbuzNoDan", WrapperNamespace = "https://services.tkgm.gov.tr/tsuy/service", IsWrapped = true)]
    public partial class GetirIslemTarafMakbuzNoDanRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://services.tkgm.gov.tr/tsuy/service", Order = 0)]
        public string makbuzNo;

        public GetirIslemTarafMakbuzNoDanRequest()
        {
        }

        public GetirIslemTarafMakbuzNoDanRequest(TakbisV2.Lib.Takbis.headerInput headerInput, string makbuzNo)
        {
            this.headerInput = headerInput;
            this.makbuzNo = makbuzNo;
        }
    }
}
