// Message contracts of the registry service that ServiceSoapClient sends and reads; written from its calls.
namespace TakbisV2.Lib.Takbis {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlceIlIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlceIlIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilID;
        
        public GetirIlceIlIDDenRequest() {
        }
        
        public GetirIlceIlIDDenRequest(headerInput headerInput, decimal ilID) {
            this.headerInput = headerInput;
            this.ilID = ilID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlTum", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlTumRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        public GetirIlTumRequest() {
        }
        
        public GetirIlTumRequest(headerInput headerInput) {
            this.headerInput = headerInput;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlceIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlceIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KurumTip kurumTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public Durum durum;
        
        public GetirKurumIlceIDDenRequest() {
        }
        
        public GetirKurumIlceIDDenRequest(headerInput headerInput, decimal ilceID, KurumTip kurumTip, Durum durum) {
            this.headerInput = headerInput;
            this.ilceID = ilceID;
            this.kurumTip = kurumTip;
            this.durum = durum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public KurumTip kurumTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public Durum durum;
        
        public GetirKurumIlIDDenRequest() {
        }
        
        public GetirKurumIlIDDenRequest(headerInput headerInput, decimal ilID, KurumTip kurumTip, Durum durum) {
            this.headerInput = headerInput;
            this.ilID = ilID;
            this.kurumTip = kurumTip;
            this.durum = durum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIlceIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleIlceIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal ilceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public Durum durum;
        
        public GetirMahalleIlceIDDenRequest() {
        }
        
        public GetirMahalleIlceIDDenRequest(headerInput headerInput, decimal ilceID, Durum durum) {
            this.headerInput = headerInput;
            this.ilceID = ilceID;
            this.durum = durum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleKurumIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleKurumIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        public GetirMahalleKurumIDDenRequest() {
        }
        
        public GetirMahalleKurumIDDenRequest(headerInput headerInput, int kurumID) {
            this.headerInput = headerInput;
            this.kurumID = kurumID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirOrganizasyon", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirOrganizasyonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        public GetirOrganizasyonRequest() {
        }
        
        public GetirOrganizasyonRequest(headerInput headerInput) {
            this.headerInput = headerInput;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanim", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerInput headerInput;
        
        public GetirSerhBeyanTanimRequest() {
        }
        
        public GetirSerhBeyanTanimRequest(headerInput headerInput) {
            this.headerInput = headerInput;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlceIlIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlceIlIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Ilce[] GetirIlceIlIDDenResult;
        
        public GetirIlceIlIDDenResponse() {
        }
        
        public GetirIlceIlIDDenResponse(headerOutput headerOutput, Ilce[] GetirIlceIlIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirIlceIlIDDenResult = GetirIlceIlIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIlTumResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIlTumResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Il[] GetirIlTumResult;
        
        public GetirIlTumResponse() {
        }
        
        public GetirIlTumResponse(headerOutput headerOutput, Il[] GetirIlTumResult) {
            this.headerOutput = headerOutput;
            this.GetirIlTumResult = GetirIlTumResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlceIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlceIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Kurum[] GetirKurumIlceIDDenResult;
        
        public GetirKurumIlceIDDenResponse() {
        }
        
        public GetirKurumIlceIDDenResponse(headerOutput headerOutput, Kurum[] GetirKurumIlceIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirKurumIlceIDDenResult = GetirKurumIlceIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirKurumIlIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirKurumIlIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Kurum[] GetirKurumIlIDDenResult;
        
        public GetirKurumIlIDDenResponse() {
        }
        
        public GetirKurumIlIDDenResponse(headerOutput headerOutput, Kurum[] GetirKurumIlIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirKurumIlIDDenResult = GetirKurumIlIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleIlceIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleIlceIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle[] GetirMahalleIlceIDDenResult;
        
        public GetirMahalleIlceIDDenResponse() {
        }
        
        public GetirMahalleIlceIDDenResponse(headerOutput headerOutput, Mahalle[] GetirMahalleIlceIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirMahalleIlceIDDenResult = GetirMahalleIlceIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirMahalleKurumIDDenResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirMahalleKurumIDDenResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Mahalle[] GetirMahalleKurumIDDenResult;
        
        public GetirMahalleKurumIDDenResponse() {
        }
        
        public GetirMahalleKurumIDDenResponse(headerOutput headerOutput, Mahalle[] GetirMahalleKurumIDDenResult) {
            this.headerOutput = headerOutput;
            this.GetirMahalleKurumIDDenResult = GetirMahalleKurumIDDenResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirOrganizasyonResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirOrganizasyonResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public Organizasyon[] GetirOrganizasyonResult;
        
        public GetirOrganizasyonResponse() {
        }
        
        public GetirOrganizasyonResponse(headerOutput headerOutput, Organizasyon[] GetirOrganizasyonResult) {
            this.headerOutput = headerOutput;
            this.GetirOrganizasyonResult = GetirOrganizasyonResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirSerhBeyanTanimResponse", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirSerhBeyanTanimResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
        public headerOutput headerOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public SerhBeyanTanim[] GetirSerhBeyanTanimResult;
        
        public GetirSerhBeyanTanimResponse() {
        }
        
        public GetirSerhBeyanTanimResponse(headerOutput headerOutput, SerhBeyanTanim[] GetirSerhBeyanTanimResult) {
            this.headerOutput = headerOutput;
            this.GetirSerhBeyanTanimResult = GetirSerhBeyanTanimResult;
        }
    }
}
