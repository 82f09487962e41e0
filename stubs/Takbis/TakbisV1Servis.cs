// Stand-in for the land-registry SOAP service v1 (the national registry's "Service.asmx", SOAP 1.1),
// which can't be had: the operations 035_TakbisV1WS calls, with the message contracts of
// 034_TakbisV1Lib, answered from the in-memory register (TapuKayit).
using System.ServiceModel;
using TakbisV1.Lib.Takbis;

namespace Stubs.Takbis
{
    /// <summary>
    /// Exposes the land-registry operations as a WCF service contract whose methods each forward to
    /// the static TapuKayit register and hold no state of their own. Every operation's SOAP action
    /// is the contract namespace, a slash and the operation name, and every one is serialized with
    /// XmlSerializer rather than the default DataContractSerializer. Each implementation pulls the
    /// needed fields out of its request message, passes them to the TapuKayit method of the same
    /// name without the Getir prefix, and puts what that method returns into the response's Result
    /// member.
    /// </summary>
    [ServiceContract(Namespace = TakbisV1Servis.Ns)]
    public interface ITakbisV1
    {
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirIlTum"), XmlSerializerFormat]
        GetirIlTumResponse GetirIlTum(GetirIlTumRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirIlceIlIDDen"), XmlSerializerFormat]
        GetirIlceIlIDDenResponse GetirIlceIlIDDen(GetirIlceIlIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirMahalleIlceIDDen"), XmlSerializerFormat]
        GetirMahalleIlceIDDenResponse GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirAdaNumaralari"), XmlSerializerFormat]
        GetirAdaNumaralariResponse GetirAdaNumaralari(GetirAdaNumaralariRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirParselNumaralari"), XmlSerializerFormat]
        GetirParselNumaralariResponse GetirParselNumaralari(GetirParselNumaralariRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirAnaTasinmaz"), XmlSerializerFormat]
        GetirAnaTasinmazResponse GetirAnaTasinmaz(GetirAnaTasinmazRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirBagimsizBolum"), XmlSerializerFormat]
        GetirBagimsizBolumResponse GetirBagimsizBolum(GetirBagimsizBolumRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirGercekKisi"), XmlSerializerFormat]
        GetirGercekKisiResponse GetirGercekKisi(GetirGercekKisiRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirGercekKisiIDDen"), XmlSerializerFormat]
        GetirGercekKisiIDDenResponse GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirTasinmazMalikBilgisinden"), XmlSerializerFormat]
        GetirTasinmazMalikBilgisindenResponse GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirTasinmazIDDen"), XmlSerializerFormat]
        GetirTasinmazIDDenResponse GetirTasinmazIDDen(GetirTasinmazIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirHisseMalikIDDen"), XmlSerializerFormat]
        GetirHisseMalikIDDenResponse GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirHisseTasinmazIDDen"), XmlSerializerFormat]
        GetirHisseTasinmazIDDenResponse GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirSerhBeyan"), XmlSerializerFormat]
        GetirSerhBeyanResponse GetirSerhBeyan(GetirSerhBeyanRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirSerhBeyanLehtarIDDen"), XmlSerializerFormat]
        GetirSerhBeyanLehtarIDDenResponse GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirRehinHisseIDDen"), XmlSerializerFormat]
        GetirRehinHisseIDDenResponse GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirHisseIslemTarihDen"), XmlSerializerFormat]
        GetirHisseIslemTarihDenResponse GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirAlanTasinmazIDDen"), XmlSerializerFormat]
        GetirAlanTasinmazIDDenResponse GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirMuhdesat"), XmlSerializerFormat]
        GetirMuhdesatResponse GetirMuhdesat(GetirMuhdesatRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirTuzelKisi"), XmlSerializerFormat]
        GetirTuzelKisiResponse GetirTuzelKisi(GetirTuzelKisiRequest r);
        [OperationContract(Action = TakbisV1Servis.Ns + "/GetirTuzelKisiIDDen"), XmlSerializerFormat]
        GetirTuzelKisiIDDenResponse GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest r);
    }

    public class TakbisV1Servis : ITakbisV1
    {
        public const string Ns = "https://services.tkgm.gov.tr/tsuy/service";

        public GetirIlTumResponse GetirIlTum(GetirIlTumRequest r)
        { return new GetirIlTumResponse { GetirIlTumResult = TapuKayit.IlTum() }; }

        public GetirIlceIlIDDenResponse GetirIlceIlIDDen(GetirIlceIlIDDenRequest r)
        { return new GetirIlceIlIDDenResponse { GetirIlceIlIDDenResult = TapuKayit.IlceIlIDDen(r.ilID) }; }

        public GetirMahalleIlceIDDenResponse GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest r)
        { return new GetirMahalleIlceIDDenResponse { GetirMahalleIlceIDDenResult = TapuKayit.MahalleIlceIDDen(r.ilceID, r.durum) }; }

        public GetirAdaNumaralariResponse GetirAdaNumaralari(GetirAdaNumaralariRequest r)
        { return new GetirAdaNumaralariResponse { GetirAdaNumaralariResult = TapuKayit.AdaNumaralari(r.mahalleID) }; }

        public GetirParselNumaralariResponse GetirParselNumaralari(GetirParselNumaralariRequest r)
        { return new GetirParselNumaralariResponse { GetirParselNumaralariResult = TapuKayit.ParselNumaralari(r.mahalleID, r.adaNo) }; }

        public GetirAnaTasinmazResponse GetirAnaTasinmaz(GetirAnaTasinmazRequest r)
        { return new GetirAnaTasinmazResponse { GetirAnaTasinmazResult = TapuKayit.AnaTasinmaz(r.mahalleIds, r.adaNo, r.parselNo, r.tapuBolumDurum) }; }

        public GetirBagimsizBolumResponse GetirBagimsizBolum(GetirBagimsizBolumRequest r)
        { return new GetirBagimsizBolumResponse { GetirBagimsizBolumResult = TapuKayit.BagimsizBolum(r.mahalleIds, r.adaNo, r.parselNo, r.tapuBolumDurum, r.bbno, r.kat, r.blok, r.giris) }; }

        public GetirGercekKisiResponse GetirGercekKisi(GetirGercekKisiRequest r)
        { return new GetirGercekKisiResponse { GetirGercekKisiResult = TapuKayit.GercekKisi(r.ad, r.soyAd, r.tckn, r.babaAd, r.anaAd) }; }

        public GetirGercekKisiIDDenResponse GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest r)
        { return new GetirGercekKisiIDDenResponse { GetirGercekKisiIDDenResult = TapuKayit.GercekKisiIDDen(r.id) }; }

        public GetirTasinmazMalikBilgisindenResponse GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest r)
        { return new GetirTasinmazMalikBilgisindenResponse { GetirTasinmazMalikBilgisindenResult = TapuKayit.TasinmazMalikBilgisinden(r.mahalleIds, r.malikID, r.malikTip, r.tapuBolumDurum) }; }

        public GetirTasinmazIDDenResponse GetirTasinmazIDDen(GetirTasinmazIDDenRequest r)
        { return new GetirTasinmazIDDenResponse { GetirTasinmazIDDenResult = TapuKayit.TasinmazIDDen(r.tasinmazID) }; }

        public GetirHisseMalikIDDenResponse GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest r)
        { return new GetirHisseMalikIDDenResponse { GetirHisseMalikIDDenResult = TapuKayit.HisseMalikIDDen(r.mahalleIds, r.malikID, r.malikTip, r.tapuBolumDurum) }; }

        public GetirHisseTasinmazIDDenResponse GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest r)
        { return new GetirHisseTasinmazIDDenResponse { GetirHisseTasinmazIDDenResult = TapuKayit.HisseTasinmazIDDen(r.tasinmazID, r.tapuBolumDurum) }; }

        public GetirSerhBeyanResponse GetirSerhBeyan(GetirSerhBeyanRequest r)
        { return new GetirSerhBeyanResponse { GetirSerhBeyanResult = TapuKayit.SerhBeyan(r.tapuBolum, r.referans, r.tapuBolumDurum) }; }

        public GetirSerhBeyanLehtarIDDenResponse GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest r)
        { return new GetirSerhBeyanLehtarIDDenResponse { GetirSerhBeyanLehtarIDDenResult = TapuKayit.SerhBeyanLehtarIDDen(r.mahalleIds, r.malikTip, r.malikID) }; }

        public GetirRehinHisseIDDenResponse GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest r)
        { return new GetirRehinHisseIDDenResponse { GetirRehinHisseIDDenResult = TapuKayit.RehinHisseIDDen(r.hisseID, r.tapuBolumDurum) }; }

        public GetirHisseIslemTarihDenResponse GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest r)
        { return new GetirHisseIslemTarihDenResponse { GetirHisseIslemTarihDenResult = TapuKayit.HisseIslemTarihDen(r.mahalleIds, r.tarih) }; }

        public GetirAlanTasinmazIDDenResponse GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest r)
        { return new GetirAlanTasinmazIDDenResponse { GetirAlanTasinmazIDDenResult = TapuKayit.AlanTasinmazIDDen(r.tasinmazID, r.tapuBolumDurum) }; }

        public GetirMuhdesatResponse GetirMuhdesat(GetirMuhdesatRequest r)
        { return new GetirMuhdesatResponse { GetirMuhdesatResult = TapuKayit.Muhdesat(r.tasinmazID, r.tapuBolumDurum) }; }

        public GetirTuzelKisiResponse GetirTuzelKisi(GetirTuzelKisiRequest r)
        { return new GetirTuzelKisiResponse { GetirTuzelKisiResult = TapuKayit.TuzelKisi(r.ad, r.vergiNo) }; }

        public GetirTuzelKisiIDDenResponse GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest r)
        { return new GetirTuzelKisiIDDenResponse { GetirTuzelKisiIDDenResult = TapuKayit.TuzelKisiIDDen(r.id) }; }
    }
}
