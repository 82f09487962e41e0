namespace TakbisV2.Lib.Takbis {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemTarafMakbuzNoDanResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemTarafMakbuzNoDanResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemTaraf[] GetirIslemTarafMakbuzNoDanResult;
        
        public GetirIslemTarafMakbuzNoDanResponse() {
        }
        
        public GetirIslemTarafMakbuzNoDanResponse(headerOutput headerOutput, TakbisV2.Lib.Takbis.IslemTaraf[] GetirIslemTarafMakbuzNoDanResult) {
            this.headerOutput = headerOutput;
            this.GetirIslemTarafMakbuzNoDanResult = GetirIslemTarafMakbuzNoDanResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsama", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int islemAsamaTanimId;
        
        public GetirIslemAsamaRequest() {
        }
        
        public GetirIslemAsamaRequest(headerInput headerInput, decimal islemId, int islemAsamaTanimId) {
            this.headerInput = headerInput;
            this.islemId = islemId;
            this.islemAsamaTanimId = islemAsamaTanimId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public IslemAsama GetirIslemAsamaResult;
        
        public GetirIslemAsamaResponse() {
        }
        
        public GetirIslemAsamaResponse(headerOutput headerOutput, TakbisV2.Lib.Takbis.IslemAsama GetirIslemAsamaResult) {
            this.headerOutput = headerOutput;
            this.GetirIslemAsamaResult = GetirIslemAsamaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslem", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemID;
        
        public GetirIslemRequest() {
        }
        
        public GetirIslemRequest(headerInput headerInput, decimal islemID) {
            this.headerInput = headerInput;
            this.islemID = islemID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.Islem GetirIslemResult;
        
        public GetirIslemResponse() {
        }
        
        public GetirIslemResponse(headerOutput headerOutput, TakbisV1.Lib.Takbis.Islem GetirIslemResult) {
            this.headerOutput = headerOutput;
            this.GetirIslemResult = GetirIslemResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemID;
        
        public GetirTasinmazIslemIDDenRequest() {
        }
        
        public GetirTasinmazIslemIDDenRequest(headerInput headerInput, decimal islemID) {
            this.headerInput = headerInput;
            this.islemID = islemID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Tasinmaz[] GetirTasinmazIslemIDDenResult;
        
        public GetirTasinmazIslemIDDenResponse() {
        }
        
        public GetirTasinmazIslemIDDenResponse(headerOutput headerOutput, TakbisV2.Lib.Takbis.Tasinmaz[] GetirTasinmazIslemIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmazIslemIDDenResult = GetirTasinmazIslemIDDenResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmaz6183SayiliYasa", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmaz6183SayiliYasaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal malikId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string aciklama;
        
        public GetirTasinmaz6183SayiliYasaRequest() {
        }
        
        public GetirTasinmaz6183SayiliYasaRequest(headerInput headerInput, MalikTip malikTip, decimal malikId, string aciklama) {
            this.headerInput = headerInput;
            this.malikTip = malikTip;
            this.malikId = malikId;
            this.aciklama = aciklama;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmaz6183SayiliYasaResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmaz6183SayiliYasaResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasaResult;
        
        public GetirTasinmaz6183SayiliYasaResponse() {
        }
        
        public GetirTasinmaz6183SayiliYasaResponse(headerOutput headerOutput, TakbisV1.Lib.Takbis.TasinmazBilgi6183[] GetirTasinmaz6183SayiliYasaResult) {
            this.headerOutput = headerOutput;
            this.GetirTasinmaz6183SayiliYasaResult = GetirTasinmaz6183SayiliYasaResult;
        }
    }
}
