namespace TakbisV1.Lib.Takbis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHarcIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHarcIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirHarcIslemIDDenRequest() {
        }
        
        public GetirHarcIslemIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemId = islemId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseHaraket", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseHaraketRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal hisseId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public bool geldi;
        
        public GetirHisseHaraketRequest() {
        }
        
        public GetirHisseHaraketRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal hisseId, bool geldi) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.hisseId = hisseId;
            this.geldi = geldi;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIslemTarihDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirHisseIslemTarihDenRequest() {
        }
        
        public GetirHisseIslemTarihDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.tarih = tarih;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirHisseIslemTarihVeMalikDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirHisseIslemTarihVeMalikDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirHisseIslemTarihVeMalikDenRequest() {
        }
        
        public GetirHisseIslemTarihVeMalikDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.tarih = tarih;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemTarihDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemTarihDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal[] mahalleIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirTasinmazIslemTarihDenRequest() {
        }
        
        public GetirTasinmazIslemTarihDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal[] mahalleIds, System.DateTime tarih) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.mahalleIds = mahalleIds;
            this.tarih = tarih;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsamaIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        public GetirIslemAsamaIslemIDDenRequest() {
        }
        
        public GetirIslemAsamaIslemIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal islemId) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemId = islemId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemTarafMakbuzNoDan", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemTarafMakbuzNoDanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public string makbuzNo;
        
        public GetirIslemTarafMakbuzNoDanRequest() {
        }
        
        public GetirIslemTarafMakbuzNoDanRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, string makbuzNo) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.makbuzNo = makbuzNo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslemAsama", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemAsamaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public int islemAsamaTanimId;
        
        public GetirIslemAsamaRequest() {
        }
        
        public GetirIslemAsamaRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal islemId, int islemAsamaTanimId) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemId = islemId;
            this.islemAsamaTanimId = islemAsamaTanimId;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirIslem", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirIslemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemID;
        
        public GetirIslemRequest() {
        }
        
        public GetirIslemRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal islemID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemID = islemID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazHisseList", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazHisseListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public int kurumID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public System.DateTime tarih;
        
        public GetirTasinmazHisseListRequest() {
        }
        
        public GetirTasinmazHisseListRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, int kurumID, System.DateTime tarih) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.kurumID = kurumID;
            this.tarih = tarih;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIslemIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIslemIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public decimal islemID;
        
        public GetirTasinmazIslemIDDenRequest() {
        }
        
        public GetirTasinmazIslemIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, decimal islemID) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.islemID = islemID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmaz6183SayiliYasa", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmaz6183SayiliYasaRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public TakbisV1.Lib.Takbis.MalikTip malikTip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=1)]
        public decimal malikId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=2)]
        public string aciklama;
        
        public GetirTasinmaz6183SayiliYasaRequest() {
        }
        
        public GetirTasinmaz6183SayiliYasaRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, TakbisV1.Lib.Takbis.MalikTip malikTip, decimal malikId, string aciklama) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.malikTip = malikTip;
            this.malikId = malikId;
            this.aciklama = aciklama;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirTasinmazIDParselIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirTasinmazIDParselIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public long[] parselIDList;
        
        public GetirTasinmazIDParselIDDenRequest() {
        }
        
        public GetirTasinmazIDParselIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, long[] parselIDList) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.parselIDList = parselIDList;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetirParselIDTasinmazIDDen", WrapperNamespace="https://services.tkgm.gov.tr/tsuy/service", IsWrapped=true)]
    public class GetirParselIDTasinmazIDDenRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
        public TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", Order=0)]
        public long[] zeminIDList;
        
        public GetirParselIDTasinmazIDDenRequest() {
        }
        
        public GetirParselIDTasinmazIDDenRequest(TakbisV1.Lib.Takbis.TKGMSoapHeader TKGMSoapHeader, long[] zeminIDList) {
            this.TKGMSoapHeader = TKGMSoapHeader;
            this.zeminIDList = zeminIDList;
        }
    }
}
