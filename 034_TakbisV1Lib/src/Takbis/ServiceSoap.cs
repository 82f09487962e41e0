// Contract of the TKGM registry service, as ServiceSoapClient implements it and the WS part calls it through ChannelFactory.
namespace TakbisV1.Lib.Takbis {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service", ConfigurationName="Takbis.ServiceSoap")]
    public interface ServiceSoap {
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIlceIlIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIlceIlIDDenResponse GetirIlceIlIDDen(GetirIlceIlIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIlTum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIlTumResponse GetirIlTum(GetirIlTumRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirKurumIlceIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirKurumIlceIDDenResponse GetirKurumIlceIDDen(GetirKurumIlceIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirKurumKurumAdindan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirKurumKurumAdindanResponse GetirKurumKurumAdindan(GetirKurumKurumAdindanRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirKurumIlIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirKurumIlIDDenResponse GetirKurumIlIDDen(GetirKurumIlIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleIlceIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMahalleIlceIDDenResponse GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleKurumIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMahalleKurumIDDenResponse GetirMahalleKurumIDDen(GetirMahalleKurumIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirOrganizasyon", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirOrganizasyonResponse GetirOrganizasyon(GetirOrganizasyonRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanTanim", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanTanimResponse GetirSerhBeyanTanim(GetirSerhBeyanTanimRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirUlkeTum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirUlkeTumResponse GetirUlkeTum(GetirUlkeTumRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMahalleIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMahalleIDDenResponse GetirMahalleIDDen(GetirMahalleIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizTesis", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        HacizTesisResponse HacizTesis(HacizTesisRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizDegisiklik", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        HacizDegisiklikResponse HacizDegisiklik(HacizDegisiklikRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/HacizTerkin", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        HacizTerkinResponse HacizTerkin(HacizTerkinRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAdaNumaralari", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirAdaNumaralariResponse GetirAdaNumaralari(GetirAdaNumaralariRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirParselNumaralari", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirParselNumaralariResponse GetirParselNumaralari(GetirParselNumaralariRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazBasvuruIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazBasvuruIDDenResponse GetirTasinmazBasvuruIDDen(GetirTasinmazBasvuruIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemBasvuruIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIslemBasvuruIDDenResponse GetirIslemBasvuruIDDen(GetirIslemBasvuruIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMakbuzIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMakbuzIslemIDDenResponse GetirMakbuzIslemIDDen(GetirMakbuzIslemIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAlanTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirAlanTasinmazIDDenResponse GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirAnaTasinmaz", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirAnaTasinmazResponse GetirAnaTasinmaz(GetirAnaTasinmazRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirBagimsizBolum", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirBagimsizBolumResponse GetirBagimsizBolum(GetirBagimsizBolumRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirBirNoluBilgiFormListe", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirBirNoluBilgiFormListeResponse GetirBirNoluBilgiFormListe(GetirBirNoluBilgiFormListeRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirCinsTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirCinsTasinmazIDDenResponse GetirCinsTasinmazIDDen(GetirCinsTasinmazIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirDMH", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirDMHResponse GetirDMH(GetirDMHRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirEklenti", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirEklentiResponse GetirEklenti(GetirEklentiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisiIletisimKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirGercekKisiIletisimKisiIDDenResponse GetirGercekKisiIletisimKisiIDDen(GetirGercekKisiIletisimKisiIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirGercekKisiResponse GetirGercekKisi(GetirGercekKisiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirGercekKisiIDDenResponse GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirGercekKisiVergiNoGercekKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirGercekKisiVergiNoGercekKisiIDDenResponse GetirGercekKisiVergiNoGercekKisiIDDen(GetirGercekKisiVergiNoGercekKisiIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseMalikIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseMalikIDDenResponse GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseMalikBilgisindenWithPaging", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseMalikBilgisindenWithPagingResponse GetirHisseMalikBilgisindenWithPaging(GetirHisseMalikBilgisindenWithPagingRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseTasinmazIDDenResponse GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseIDDenResponse GetirHisseIDDen(GetirHisseIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMuhdesat", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMuhdesatResponse GetirMuhdesat(GetirMuhdesatRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirMuhdesatMalikIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirMuhdesatMalikIDDenResponse GetirMuhdesatMalikIDDen(GetirMuhdesatMalikIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirRehinHisseIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirRehinHisseIDDenResponse GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirRehinLehtarIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirRehinLehtarIDDenResponse GetirRehinLehtarIDDen(GetirRehinLehtarIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanResponse GetirSerhBeyan(GetirSerhBeyanRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanUstSerhBeyanli", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanUstSerhBeyanliResponse GetirSerhBeyanUstSerhBeyanli(GetirSerhBeyanUstSerhBeyanliRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanTanimIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanTanimIDDenResponse GetirSerhBeyanTanimIDDen(GetirSerhBeyanTanimIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanArananKelimeDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanArananKelimeDenResponse GetirSerhBeyanArananKelimeDen(GetirSerhBeyanArananKelimeDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirSerhBeyanLehtarIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirSerhBeyanLehtarIDDenResponse GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazCiltSayfaDan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazCiltSayfaDanResponse GetirTasinmazCiltSayfaDan(GetirTasinmazCiltSayfaDanRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazIDDenResponse GetirTasinmazIDDen(GetirTasinmazIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazMalikBilgisinden", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazMalikBilgisindenResponse GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazMalikBilgisindenWithPaging", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazMalikBilgisindenWithPagingResponse GetirTasinmazMalikBilgisindenWithPaging(GetirTasinmazMalikBilgisindenWithPagingRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTeferruat", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTeferruatResponse GetirTeferruat(GetirTeferruatRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuikIstatistik", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTuikIstatistikResponse GetirTuikIstatistik(GetirTuikIstatistikRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuzelKisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTuzelKisiResponse GetirTuzelKisi(GetirTuzelKisiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTuzelKisiIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTuzelKisiIDDenResponse GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirUstTasinmazSayisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirUstTasinmazSayisiResponse GetirUstTasinmazSayisi(GetirUstTasinmazSayisiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazHaraket", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazHaraketResponse GetirTasinmazHaraket(GetirTasinmazHaraketRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHarcIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHarcIslemIDDenResponse GetirHarcIslemIDDen(GetirHarcIslemIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseHaraket", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseHaraketResponse GetirHisseHaraket(GetirHisseHaraketRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseIslemTarihDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseIslemTarihDenResponse GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirHisseIslemTarihVeMalikDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirHisseIslemTarihVeMalikDenResponse GetirHisseIslemTarihVeMalikDen(GetirHisseIslemTarihVeMalikDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIslemTarihDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazIslemTarihDenResponse GetirTasinmazIslemTarihDen(GetirTasinmazIslemTarihDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemAsamaIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIslemAsamaIslemIDDenResponse GetirIslemAsamaIslemIDDen(GetirIslemAsamaIslemIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemTarafMakbuzNoDan", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIslemTarafMakbuzNoDanResponse GetirIslemTarafMakbuzNoDan(GetirIslemTarafMakbuzNoDanRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslemAsama", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIslemAsamaResponse GetirIslemAsama(GetirIslemAsamaRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirIslem", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirIslemResponse GetirIslem(GetirIslemRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazHisseList", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazHisseListResponse GetirTasinmazHisseList(GetirTasinmazHisseListRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIslemIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazIslemIDDenResponse GetirTasinmazIslemIDDen(GetirTasinmazIslemIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmaz6183SayiliYasa", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmaz6183SayiliYasaResponse GetirTasinmaz6183SayiliYasa(GetirTasinmaz6183SayiliYasaRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazIDParselIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazIDParselIDDenResponse GetirTasinmazIDParselIDDen(GetirTasinmazIDParselIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirParselIDTasinmazIDDen", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirParselIDTasinmazIDDenResponse GetirParselIDTasinmazIDDen(GetirParselIDTasinmazIDDenRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazCinsIDByZeminCinsID", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazCinsIDByZeminCinsIDResponse GetirTasinmazCinsIDByZeminCinsID(GetirTasinmazCinsIDByZeminCinsIDRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTasinmazBilgi6183SayiliYasaTakyidatli", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTasinmazBilgi6183SayiliYasaTakyidatliResponse GetirTasinmazBilgi6183SayiliYasaTakyidatli(GetirTasinmazBilgi6183SayiliYasaTakyidatliRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/GetirTapuPaylas", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        GetirTapuPaylasResponse GetirTapuPaylas(GetirTapuPaylasRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisFirmaArama", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisFirmaAramaResponse MersisFirmaArama(MersisFirmaAramaRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisFirmaDurumuListesi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisFirmaDurumuListesiResponse MersisFirmaDurumuListesi(MersisFirmaDurumuListesiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisFirmaTemsilciBilgisi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisFirmaTemsilciBilgisiResponse MersisFirmaTemsilciBilgisi(MersisFirmaTemsilciBilgisiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisFirmaTuruListesi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisFirmaTuruListesiResponse MersisFirmaTuruListesi(MersisFirmaTuruListesiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisIlceListesi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisIlceListesiResponse MersisIlceListesi(MersisIlceListesiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/MersisIlListesi", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        MersisIlListesiResponse MersisIlListesi(MersisIlListesiRequest request);
        
        [OperationContractAttribute(Action="https://services.tkgm.gov.tr/tsuy/service/NVIGetirBilesikKutukBilgileriSonucu", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(EntityOfInt64))]
        NVIGetirBilesikKutukBilgileriSonucuResponse NVIGetirBilesikKutukBilgileriSonucu(NVIGetirBilesikKutukBilgileriSonucuRequest request);
    }
}
