#pragma warning disable 1591

namespace TakbisV2.Lib.Takbis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirHisseTasinmazIDDenRequest() {
        }
        
        public GetirHisseTasinmazIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenResult;
        
        public GetirHisseTasinmazIDDenResponse() {
        }
        
        public GetirHisseTasinmazIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirHisseTasinmazIDDenResult = GetirHisseTasinmazIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesat", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirMuhdesatRequest() {
        }
        
        public GetirMuhdesatRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Muhdesat[] GetirMuhdesatResult;
        
        public GetirMuhdesatResponse() {
        }
        
        public GetirMuhdesatResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Muhdesat[] GetirMuhdesatResult) {
            this.headerOutput = headerOutput;
            this.GetirMuhdesatResult = GetirMuhdesatResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatMalikIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatMalikIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal malikID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirMuhdesatMalikIDDenRequest() {
        }
        
        public GetirMuhdesatMalikIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, TakbisV2.Lib.Takbis.MalikTip malikTip, decimal malikID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.malikID = malikID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMuhdesatMalikIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMuhdesatMalikIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Muhdesat[] GetirMuhdesatMalikIDDenResult;
        
        public GetirMuhdesatMalikIDDenResponse() {
        }
        
        public GetirMuhdesatMalikIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Muhdesat[] GetirMuhdesatMalikIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirMuhdesatMalikIDDenResult = GetirMuhdesatMalikIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinHisseIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinHisseIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal hisseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirRehinHisseIDDenRequest() {
        }
        
        public GetirRehinHisseIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal hisseID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.hisseID = hisseID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinHisseIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinHisseIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDenResult;
        
        public GetirRehinHisseIDDenResponse() {
        }
        
        public GetirRehinHisseIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirRehinHisseIDDenResult = GetirRehinHisseIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinLehtarIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinLehtarIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal lehtarID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirRehinLehtarIDDenRequest() {
        }
        
        public GetirRehinLehtarIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, TakbisV2.Lib.Takbis.MalikTip malikTip, decimal lehtarID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.lehtarID = lehtarID;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirRehinLehtarIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirRehinLehtarIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Rehin[] GetirRehinLehtarIDDenResult;
        
        public GetirRehinLehtarIDDenResponse() {
        }
        
        public GetirRehinLehtarIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.Rehin[] GetirRehinLehtarIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirRehinLehtarIDDenResult = GetirRehinLehtarIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.TapuBolum tapuBolum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal referans;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirSerhBeyanRequest() {
        }
        
        public GetirSerhBeyanRequest(TakbisV2.Lib.Takbis.headerInput headerInput, TakbisV2.Lib.Takbis.TapuBolum tapuBolum, decimal referans, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tapuBolum = tapuBolum;
            this.referans = referans;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanResult;
        
        public GetirSerhBeyanResponse() {
        }
        
        public GetirSerhBeyanResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanResult) {
            this.headerOutput = headerOutput;
            this.GetirSerhBeyanResult = GetirSerhBeyanResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanUstSerhBeyanli", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanUstSerhBeyanliRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.TapuBolum tapuBolum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal referans;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirSerhBeyanUstSerhBeyanliRequest() {
        }
        
        public GetirSerhBeyanUstSerhBeyanliRequest(TakbisV2.Lib.Takbis.headerInput headerInput, TakbisV2.Lib.Takbis.TapuBolum tapuBolum, decimal referans, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.tapuBolum = tapuBolum;
            this.referans = referans;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanUstSerhBeyanliResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanUstSerhBeyanliResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanUstSerhBeyanliResult;
        
        public GetirSerhBeyanUstSerhBeyanliResponse() {
        }
        
        public GetirSerhBeyanUstSerhBeyanliResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanUstSerhBeyanliResult) {
            this.headerOutput = headerOutput;
            this.GetirSerhBeyanUstSerhBeyanliResult = GetirSerhBeyanUstSerhBeyanliResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal mahalleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int serhBeyanTanimID;
        
        public GetirSerhBeyanTanimIDDenRequest() {
        }
        
        public GetirSerhBeyanTanimIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal mahalleID, int serhBeyanTanimID) {
            this.headerInput = headerInput;
            this.mahalleID = mahalleID;
            this.serhBeyanTanimID = serhBeyanTanimID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanTanimIDDenResult;
        
        public GetirSerhBeyanTanimIDDenResponse() {
        }
        
        public GetirSerhBeyanTanimIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanTanimIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirSerhBeyanTanimIDDenResult = GetirSerhBeyanTanimIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanLehtarIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanLehtarIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public decimal malikID;
        
        public GetirSerhBeyanLehtarIDDenRequest() {
        }
        
        public GetirSerhBeyanLehtarIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, TakbisV2.Lib.Takbis.MalikTip malikTip, decimal malikID) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.malikTip = malikTip;
            this.malikID = malikID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanLehtarIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanLehtarIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDenResult;
        
        public GetirSerhBeyanLehtarIDDenResponse() {
        }
        
        public GetirSerhBeyanLehtarIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirSerhBeyanLehtarIDDenResult = GetirSerhBeyanLehtarIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCiltSayfaDan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazCiltSayfaDanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public TakbisV2.Lib.Takbis.KutukTip kutukTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string ciltNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=3)]
        public string sayfaNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=4)]
        public TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum;
        
        public GetirTasinmazCiltSayfaDanRequest() {
        }
        
        public GetirTasinmazCiltSayfaDanRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal[] mahalleIds, TakbisV2.Lib.Takbis.KutukTip kutukTip, string ciltNo, string sayfaNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum) {
            this.headerInput = headerInput;
            this.mahalleIds = mahalleIds;
            this.kutukTip = kutukTip;
            this.ciltNo = ciltNo;
            this.sayfaNo = sayfaNo;
            this.tapuBolumDurum = tapuBolumDurum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazCiltSayfaDanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazCiltSayfaDanResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirTasinmazCiltSayfaDanResult;
        
        public GetirTasinmazCiltSayfaDanResponse() {
        }
        
        public GetirTasinmazCiltSayfaDanResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz[] GetirTasinmazCiltSayfaDanResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazCiltSayfaDanResult = GetirTasinmazCiltSayfaDanResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal tasinmazID;
        
        public GetirTasinmazIDDenRequest() {
        }
        
        public GetirTasinmazIDDenRequest(TakbisV2.Lib.Takbis.headerInput headerInput, decimal tasinmazID) {
            this.headerInput = headerInput;
            this.tasinmazID = tasinmazID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public TakbisV2.Lib.Takbis.headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV2.Lib.Takbis.Tasinmaz GetirTasinmazIDDenResult;
        
        public GetirTasinmazIDDenResponse() {
        }
        
        public GetirTasinmazIDDenResponse(TakbisV2.Lib.Takbis.headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz GetirTasinmazIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazIDDenResult = GetirTasinmazIDDenResult;
        }
    }
}

#pragma warning restore 1591
