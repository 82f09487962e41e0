namespace TakbisV2.Lib.Takbis {
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", ConfigurationName="Takbis.ServiceSoap")]
    public interface ServiceSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIlceIlIDDenRequest) of message GetirIlceIlIDDenRequest does not match the default value (GetirIlceIlIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIlceIlIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIlceIlIDDenResponse GetirIlceIlIDDen(TakbisV2.Lib.Takbis.GetirIlceIlIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIlTumRequest) of message GetirIlTumRequest does not match the default value (GetirIlTum)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIlTum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIlTumResponse GetirIlTum(TakbisV2.Lib.Takbis.GetirIlTumRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirKurumIlceIDDenRequest) of message GetirKurumIlceIDDenRequest does not match the default value (GetirKurumIlceIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirKurumIlceIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirKurumIlceIDDenResponse GetirKurumIlceIDDen(TakbisV2.Lib.Takbis.GetirKurumIlceIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirKurumIlIDDenRequest) of message GetirKurumIlIDDenRequest does not match the default value (GetirKurumIlIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirKurumIlIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirKurumIlIDDenResponse GetirKurumIlIDDen(TakbisV2.Lib.Takbis.GetirKurumIlIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMahalleIlceIDDenRequest) of message GetirMahalleIlceIDDenRequest does not match the default value (GetirMahalleIlceIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleIlceIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMahalleIlceIDDenResponse GetirMahalleIlceIDDen(TakbisV2.Lib.Takbis.GetirMahalleIlceIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMahalleKurumIDDenRequest) of message GetirMahalleKurumIDDenRequest does not match the default value (GetirMahalleKurumIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleKurumIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMahalleKurumIDDenResponse GetirMahalleKurumIDDen(TakbisV2.Lib.Takbis.GetirMahalleKurumIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirOrganizasyonRequest) of message GetirOrganizasyonRequest does not match the default value (GetirOrganizasyon)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirOrganizasyon", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirOrganizasyonResponse GetirOrganizasyon(TakbisV2.Lib.Takbis.GetirOrganizasyonRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirSerhBeyanTanimRequest) of message GetirSerhBeyanTanimRequest does not match the default value (GetirSerhBeyanTanim)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanTanim", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirSerhBeyanTanimResponse GetirSerhBeyanTanim(TakbisV2.Lib.Takbis.GetirSerhBeyanTanimRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirUlkeTumRequest) of message GetirUlkeTumRequest does not match the default value (GetirUlkeTum)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirUlkeTum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirUlkeTumResponse GetirUlkeTum(TakbisV2.Lib.Takbis.GetirUlkeTumRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMahalleIDDenRequest) of message GetirMahalleIDDenRequest does not match the default value (GetirMahalleIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMahalleIDDenResponse GetirMahalleIDDen(TakbisV2.Lib.Takbis.GetirMahalleIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (HacizTesisRequest) of message HacizTesisRequest does not match the default value (HacizTesis)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizTesis", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.HacizTesisResponse HacizTesis(TakbisV2.Lib.Takbis.HacizTesisRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (HacizDegisiklikRequest) of message HacizDegisiklikRequest does not match the default value (HacizDegisiklik)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizDegisiklik", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.HacizDegisiklikResponse HacizDegisiklik(TakbisV2.Lib.Takbis.HacizDegisiklikRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (HacizTerkinRequest) of message HacizTerkinRequest does not match the default value (HacizTerkin)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizTerkin", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.HacizTerkinResponse HacizTerkin(TakbisV2.Lib.Takbis.HacizTerkinRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirAdaNumaralariRequest) of message GetirAdaNumaralariRequest does not match the default value (GetirAdaNumaralari)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAdaNumaralari", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirAdaNumaralariResponse GetirAdaNumaralari(TakbisV2.Lib.Takbis.GetirAdaNumaralariRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirParselNumaralariRequest) of message GetirParselNumaralariRequest does not match the default value (GetirParselNumaralari)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirParselNumaralari", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirParselNumaralariResponse GetirParselNumaralari(TakbisV2.Lib.Takbis.GetirParselNumaralariRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazBasvuruIDDenRequest) of message GetirTasinmazBasvuruIDDenRequest does not match the default value (GetirTasinmazBasvuruIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazBasvuruIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazBasvuruIDDenResponse GetirTasinmazBasvuruIDDen(TakbisV2.Lib.Takbis.GetirTasinmazBasvuruIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIslemBasvuruIDDenRequest) of message GetirIslemBasvuruIDDenRequest does not match the default value (GetirIslemBasvuruIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemBasvuruIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIslemBasvuruIDDenResponse GetirIslemBasvuruIDDen(TakbisV2.Lib.Takbis.GetirIslemBasvuruIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMakbuzIslemIDDenRequest) of message GetirMakbuzIslemIDDenRequest does not match the default value (GetirMakbuzIslemIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMakbuzIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMakbuzIslemIDDenResponse GetirMakbuzIslemIDDen(TakbisV2.Lib.Takbis.GetirMakbuzIslemIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirAlanTasinmazIDDenRequest) of message GetirAlanTasinmazIDDenRequest does not match the default value (GetirAlanTasinmazIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAlanTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirAlanTasinmazIDDenResponse GetirAlanTasinmazIDDen(TakbisV2.Lib.Takbis.GetirAlanTasinmazIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirAnaTasinmazRequest) of message GetirAnaTasinmazRequest does not match the default value (GetirAnaTasinmaz)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAnaTasinmaz", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirAnaTasinmazResponse GetirAnaTasinmaz(TakbisV2.Lib.Takbis.GetirAnaTasinmazRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirBagimsizBolumRequest) of message GetirBagimsizBolumRequest does not match the default value (GetirBagimsizBolum)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirBagimsizBolum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirBagimsizBolumResponse GetirBagimsizBolum(TakbisV2.Lib.Takbis.GetirBagimsizBolumRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirBirNoluBilgiFormListeRequest) of message GetirBirNoluBilgiFormListeRequest does not match the default value (GetirBirNoluBilgiFormListe)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirBirNoluBilgiFormListe", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirBirNoluBilgiFormListeResponse GetirBirNoluBilgiFormListe(TakbisV2.Lib.Takbis.GetirBirNoluBilgiFormListeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirCinsTasinmazIDDenRequest) of message GetirCinsTasinmazIDDenRequest does not match the default value (GetirCinsTasinmazIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirCinsTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirCinsTasinmazIDDenResponse GetirCinsTasinmazIDDen(TakbisV2.Lib.Takbis.GetirCinsTasinmazIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirDMHRequest) of message GetirDMHRequest does not match the default value (GetirDMH)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirDMH", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirDMHResponse GetirDMH(TakbisV2.Lib.Takbis.GetirDMHRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirEklentiRequest) of message GetirEklentiRequest does not match the default value (GetirEklenti)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirEklenti", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirEklentiResponse GetirEklenti(TakbisV2.Lib.Takbis.GetirEklentiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirGercekKisiIletisimKisiIDDenRequest) of message GetirGercekKisiIletisimKisiIDDenRequest does not match the default value (GetirGercekKisiIletisimKisiIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisiIletisimKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirGercekKisiIletisimKisiIDDenResponse GetirGercekKisiIletisimKisiIDDen(TakbisV2.Lib.Takbis.GetirGercekKisiIletisimKisiIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirGercekKisiRequest) of message GetirGercekKisiRequest does not match the default value (GetirGercekKisi)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirGercekKisiResponse GetirGercekKisi(TakbisV2.Lib.Takbis.GetirGercekKisiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirGercekKisiIDDenRequest) of message GetirGercekKisiIDDenRequest does not match the default value (GetirGercekKisiIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirGercekKisiIDDenResponse GetirGercekKisiIDDen(TakbisV2.Lib.Takbis.GetirGercekKisiIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirHisseMalikIDDenRequest) of message GetirHisseMalikIDDenRequest does not match the default value (GetirHisseMalikIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseMalikIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirHisseMalikIDDenResponse GetirHisseMalikIDDen(TakbisV2.Lib.Takbis.GetirHisseMalikIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirHisseTasinmazIDDenRequest) of message GetirHisseTasinmazIDDenRequest does not match the default value (GetirHisseTasinmazIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirHisseTasinmazIDDenResponse GetirHisseTasinmazIDDen(TakbisV2.Lib.Takbis.GetirHisseTasinmazIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMuhdesatRequest) of message GetirMuhdesatRequest does not match the default value (GetirMuhdesat)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMuhdesat", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMuhdesatResponse GetirMuhdesat(TakbisV2.Lib.Takbis.GetirMuhdesatRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirMuhdesatMalikIDDenRequest) of message GetirMuhdesatMalikIDDenRequest does not match the default value (GetirMuhdesatMalikIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMuhdesatMalikIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirMuhdesatMalikIDDenResponse GetirMuhdesatMalikIDDen(TakbisV2.Lib.Takbis.GetirMuhdesatMalikIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirRehinHisseIDDenRequest) of message GetirRehinHisseIDDenRequest does not match the default value (GetirRehinHisseIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirRehinHisseIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirRehinHisseIDDenResponse GetirRehinHisseIDDen(TakbisV2.Lib.Takbis.GetirRehinHisseIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirRehinLehtarIDDenRequest) of message GetirRehinLehtarIDDenRequest does not match the default value (GetirRehinLehtarIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirRehinLehtarIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirRehinLehtarIDDenResponse GetirRehinLehtarIDDen(TakbisV2.Lib.Takbis.GetirRehinLehtarIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirSerhBeyanRequest) of message GetirSerhBeyanRequest does not match the default value (GetirSerhBeyan)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirSerhBeyanResponse GetirSerhBeyan(TakbisV2.Lib.Takbis.GetirSerhBeyanRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirSerhBeyanUstSerhBeyanliRequest) of message GetirSerhBeyanUstSerhBeyanliRequest does not match the default value (GetirSerhBeyanUstSerhBeyanli)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanUstSerhBeyanli", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirSerhBeyanUstSerhBeyanliResponse GetirSerhBeyanUstSerhBeyanli(TakbisV2.Lib.Takbis.GetirSerhBeyanUstSerhBeyanliRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirSerhBeyanTanimIDDenRequest) of message GetirSerhBeyanTanimIDDenRequest does not match the default value (GetirSerhBeyanTanimIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanTanimIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirSerhBeyanTanimIDDenResponse GetirSerhBeyanTanimIDDen(TakbisV2.Lib.Takbis.GetirSerhBeyanTanimIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirSerhBeyanLehtarIDDenRequest) of message GetirSerhBeyanLehtarIDDenRequest does not match the default value (GetirSerhBeyanLehtarIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanLehtarIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirSerhBeyanLehtarIDDenResponse GetirSerhBeyanLehtarIDDen(TakbisV2.Lib.Takbis.GetirSerhBeyanLehtarIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazCiltSayfaDanRequest) of message GetirTasinmazCiltSayfaDanRequest does not match the default value (GetirTasinmazCiltSayfaDan)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazCiltSayfaDan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazCiltSayfaDanResponse GetirTasinmazCiltSayfaDan(TakbisV2.Lib.Takbis.GetirTasinmazCiltSayfaDanRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazIDDenRequest) of message GetirTasinmazIDDenRequest does not match the default value (GetirTasinmazIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazIDDenResponse GetirTasinmazIDDen(TakbisV2.Lib.Takbis.GetirTasinmazIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazMalikBilgisindenRequest) of message GetirTasinmazMalikBilgisindenRequest does not match the default value (GetirTasinmazMalikBilgisinden)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazMalikBilgisinden", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazMalikBilgisindenResponse GetirTasinmazMalikBilgisinden(TakbisV2.Lib.Takbis.GetirTasinmazMalikBilgisindenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTeferruatRequest) of message GetirTeferruatRequest does not match the default value (GetirTeferruat)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTeferruat", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTeferruatResponse GetirTeferruat(TakbisV2.Lib.Takbis.GetirTeferruatRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTuikIstatistikRequest) of message GetirTuikIstatistikRequest does not match the default value (GetirTuikIstatistik)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuikIstatistik", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTuikIstatistikResponse GetirTuikIstatistik(TakbisV2.Lib.Takbis.GetirTuikIstatistikRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTuzelKisiRequest) of message GetirTuzelKisiRequest does not match the default value (GetirTuzelKisi)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuzelKisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTuzelKisiResponse GetirTuzelKisi(TakbisV2.Lib.Takbis.GetirTuzelKisiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTuzelKisiIDDenRequest) of message GetirTuzelKisiIDDenRequest does not match the default value (GetirTuzelKisiIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuzelKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTuzelKisiIDDenResponse GetirTuzelKisiIDDen(TakbisV2.Lib.Takbis.GetirTuzelKisiIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirUstTasinmazSayisiRequest) of message GetirUstTasinmazSayisiRequest does not match the default value (GetirUstTasinmazSayisi)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirUstTasinmazSayisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirUstTasinmazSayisiResponse GetirUstTasinmazSayisi(TakbisV2.Lib.Takbis.GetirUstTasinmazSayisiRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazHaraketRequest) of message GetirTasinmazHaraketRequest does not match the default value (GetirTasinmazHaraket)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazHaraket", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazHaraketResponse GetirTasinmazHaraket(TakbisV2.Lib.Takbis.GetirTasinmazHaraketRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirHarcIslemIDDenRequest) of message GetirHarcIslemIDDenRequest does not match the default value (GetirHarcIslemIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHarcIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirHarcIslemIDDenResponse GetirHarcIslemIDDen(TakbisV2.Lib.Takbis.GetirHarcIslemIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirHisseHaraketRequest) of message GetirHisseHaraketRequest does not match the default value (GetirHisseHaraket)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseHaraket", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirHisseHaraketResponse GetirHisseHaraket(TakbisV2.Lib.Takbis.GetirHisseHaraketRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirHisseIslemTarihDenRequest) of message GetirHisseIslemTarihDenRequest does not match the default value (GetirHisseIslemTarihDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseIslemTarihDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirHisseIslemTarihDenResponse GetirHisseIslemTarihDen(TakbisV2.Lib.Takbis.GetirHisseIslemTarihDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazIslemTarihDenRequest) of message GetirTasinmazIslemTarihDenRequest does not match the default value (GetirTasinmazIslemTarihDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIslemTarihDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazIslemTarihDenResponse GetirTasinmazIslemTarihDen(TakbisV2.Lib.Takbis.GetirTasinmazIslemTarihDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIslemAsamaIslemIDDenRequest) of message GetirIslemAsamaIslemIDDenRequest does not match the default value (GetirIslemAsamaIslemIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemAsamaIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIslemAsamaIslemIDDenResponse GetirIslemAsamaIslemIDDen(TakbisV2.Lib.Takbis.GetirIslemAsamaIslemIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIslemTarafMakbuzNoDanRequest) of message GetirIslemTarafMakbuzNoDanRequest does not match the default value (GetirIslemTarafMakbuzNoDan)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemTarafMakbuzNoDan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIslemTarafMakbuzNoDanResponse GetirIslemTarafMakbuzNoDan(TakbisV2.Lib.Takbis.GetirIslemTarafMakbuzNoDanRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIslemAsamaRequest) of message GetirIslemAsamaRequest does not match the default value (GetirIslemAsama)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemAsama", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIslemAsamaResponse GetirIslemAsama(TakbisV2.Lib.Takbis.GetirIslemAsamaRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirIslemRequest) of message GetirIslemRequest does not match the default value (GetirIslem)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslem", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirIslemResponse GetirIslem(TakbisV2.Lib.Takbis.GetirIslemRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmazIslemIDDenRequest) of message GetirTasinmazIslemIDDenRequest does not match the default value (GetirTasinmazIslemIDDen)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmazIslemIDDenResponse GetirTasinmazIslemIDDen(TakbisV2.Lib.Takbis.GetirTasinmazIslemIDDenRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetirTasinmaz6183SayiliYasaRequest) of message GetirTasinmaz6183SayiliYasaRequest does not match the default value (GetirTasinmaz6183SayiliYasa)
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmaz6183SayiliYasa", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt32))]
        [ServiceKnownTypeAttribute(typeof(TKGMSoapHeader))]
        TakbisV2.Lib.Takbis.GetirTasinmaz6183SayiliYasaResponse GetirTasinmaz6183SayiliYasa(TakbisV2.Lib.Takbis.GetirTasinmaz6183SayiliYasaRequest request);
    }
}
