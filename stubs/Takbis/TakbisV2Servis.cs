// Stand-in for the land-registry SOAP service v2 (reached through the interior ministry's gateway,
// SOAP 1.2 with a headerInput header), which can't be had: the operations 037_TakbisV2WS calls, with
// the message contracts of 036_TakbisV2LibTakbis, answered from the same in-memory register
// (TapuKayit) as v1; the records, whose v1 and v2 types have one XML form, are carried over through
// that form.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using TakbisV2.Lib.Takbis;
using V1 = TakbisV1.Lib.Takbis;

namespace Stubs.Takbis
{
    /// <summary>
    /// Each operation renames the request's v2 enum arguments into the v1 enums with the same
    /// member name, asks TapuKayit, and passes on unchanged any result that needs no conversion.
    /// Record results go through V2, which serializes them from their runtime v1 type and reads
    /// them back as the v2 type, both under one Kayit root; a null record gives null. Enum.Parse
    /// throws ArgumentException for a v2 member that has no v1 member of the same name. Serializers
    /// are cached per type under a lock, because an XmlSerializer built with a root override is
    /// generated anew on each construction.
    /// </summary>
    [ServiceContract(Namespace = TakbisV1Servis.Ns)]
    public interface ITakbisV2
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

    public class TakbisV2Servis : ITakbisV2
    {
        static readonly Dictionary<Type, XmlSerializer> serilestiriciler = new Dictionary<Type, XmlSerializer>();

        static XmlSerializer Serilestirici(Type tip)
        {
            lock (serilestiriciler)
            {
                if (!serilestiriciler.ContainsKey(tip))
                    serilestiriciler[tip] = new XmlSerializer(tip, new XmlRootAttribute("Kayit"));
                return serilestiriciler[tip];
            }
        }

        /// <summary>
        /// A register record (v1 type) in its v2 type, through their common XML form.
        /// </summary>
        static T V2<T>(object kayit)
        {
            if (kayit == null)
                return default(T);
            StringWriter yazi = new StringWriter();
            Serilestirici(kayit.GetType()).Serialize(yazi, kayit);
            return (T)Serilestirici(typeof(T)).Deserialize(new StringReader(yazi.ToString()));
        }

        static T AdiylaCevir<T>(Enum deger)
        {
            return (T)Enum.Parse(typeof(T), deger.ToString());
        }

        public GetirIlTumResponse GetirIlTum(GetirIlTumRequest r)
        { return new GetirIlTumResponse { GetirIlTumResult = V2<Il[]>(TapuKayit.IlTum()) }; }

        public GetirIlceIlIDDenResponse GetirIlceIlIDDen(GetirIlceIlIDDenRequest r)
        { return new GetirIlceIlIDDenResponse { GetirIlceIlIDDenResult = V2<Ilce[]>(TapuKayit.IlceIlIDDen(r.ilID)) }; }

        public GetirMahalleIlceIDDenResponse GetirMahalleIlceIDDen(GetirMahalleIlceIDDenRequest r)
        { return new GetirMahalleIlceIDDenResponse { GetirMahalleIlceIDDenResult = V2<Mahalle[]>(TapuKayit.MahalleIlceIDDen(r.ilceID, AdiylaCevir<V1.Durum>(r.durum))) }; }

        public GetirAdaNumaralariResponse GetirAdaNumaralari(GetirAdaNumaralariRequest r)
        { return new GetirAdaNumaralariResponse { GetirAdaNumaralariResult = TapuKayit.AdaNumaralari(r.mahalleID) }; }

        public GetirParselNumaralariResponse GetirParselNumaralari(GetirParselNumaralariRequest r)
        { return new GetirParselNumaralariResponse { GetirParselNumaralariResult = TapuKayit.ParselNumaralari(r.mahalleID, r.adaNo) }; }

        public GetirAnaTasinmazResponse GetirAnaTasinmaz(GetirAnaTasinmazRequest r)
        { return new GetirAnaTasinmazResponse { GetirAnaTasinmazResult = V2<Tasinmaz[]>(TapuKayit.AnaTasinmaz(r.mahalleIds, r.adaNo, r.parselNo, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum))) }; }

        public GetirBagimsizBolumResponse GetirBagimsizBolum(GetirBagimsizBolumRequest r)
        { return new GetirBagimsizBolumResponse { GetirBagimsizBolumResult = V2<Tasinmaz[]>(TapuKayit.BagimsizBolum(r.mahalleIds, r.adaNo, r.parselNo, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum), r.bbno, r.kat, r.blok, r.giris)) }; }

        public GetirGercekKisiResponse GetirGercekKisi(GetirGercekKisiRequest r)
        { return new GetirGercekKisiResponse { GetirGercekKisiResult = V2<GercekKisi[]>(TapuKayit.GercekKisi(r.ad, r.soyAd, r.tckn, r.babaAd, r.anaAd)) }; }

        public GetirGercekKisiIDDenResponse GetirGercekKisiIDDen(GetirGercekKisiIDDenRequest r)
        { return new GetirGercekKisiIDDenResponse { GetirGercekKisiIDDenResult = V2<GercekKisi>(TapuKayit.GercekKisiIDDen(r.id)) }; }

        public GetirTasinmazMalikBilgisindenResponse GetirTasinmazMalikBilgisinden(GetirTasinmazMalikBilgisindenRequest r)
        { return new GetirTasinmazMalikBilgisindenResponse { GetirTasinmazMalikBilgisindenResult = V2<Tasinmaz[]>(TapuKayit.TasinmazMalikBilgisinden(r.mahalleIds, r.malikID, AdiylaCevir<V1.MalikTip>(r.malikTip), AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum))) }; }

        public GetirTasinmazIDDenResponse GetirTasinmazIDDen(GetirTasinmazIDDenRequest r)
        { return new GetirTasinmazIDDenResponse { GetirTasinmazIDDenResult = V2<Tasinmaz>(TapuKayit.TasinmazIDDen(r.tasinmazID)) }; }

        public GetirHisseMalikIDDenResponse GetirHisseMalikIDDen(GetirHisseMalikIDDenRequest r)
        { return new GetirHisseMalikIDDenResponse { GetirHisseMalikIDDenResult = TapuKayit.HisseMalikIDDen(r.mahalleIds, r.malikID, AdiylaCevir<V1.MalikTip>(r.malikTip), AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum)) }; }

        public GetirHisseTasinmazIDDenResponse GetirHisseTasinmazIDDen(GetirHisseTasinmazIDDenRequest r)
        { return new GetirHisseTasinmazIDDenResponse { GetirHisseTasinmazIDDenResult = TapuKayit.HisseTasinmazIDDen(r.tasinmazID, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum)) }; }

        public GetirSerhBeyanResponse GetirSerhBeyan(GetirSerhBeyanRequest r)
        { return new GetirSerhBeyanResponse { GetirSerhBeyanResult = TapuKayit.SerhBeyan(AdiylaCevir<V1.TapuBolum>(r.tapuBolum), r.referans, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum)) }; }

        public GetirSerhBeyanLehtarIDDenResponse GetirSerhBeyanLehtarIDDen(GetirSerhBeyanLehtarIDDenRequest r)
        { return new GetirSerhBeyanLehtarIDDenResponse { GetirSerhBeyanLehtarIDDenResult = TapuKayit.SerhBeyanLehtarIDDen(r.mahalleIds, AdiylaCevir<V1.MalikTip>(r.malikTip), r.malikID) }; }

        public GetirRehinHisseIDDenResponse GetirRehinHisseIDDen(GetirRehinHisseIDDenRequest r)
        { return new GetirRehinHisseIDDenResponse { GetirRehinHisseIDDenResult = TapuKayit.RehinHisseIDDen(r.hisseID, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum)) }; }

        public GetirHisseIslemTarihDenResponse GetirHisseIslemTarihDen(GetirHisseIslemTarihDenRequest r)
        { return new GetirHisseIslemTarihDenResponse { GetirHisseIslemTarihDenResult = TapuKayit.HisseIslemTarihDen(r.mahalleIds, r.tarih) }; }

        public GetirAlanTasinmazIDDenResponse GetirAlanTasinmazIDDen(GetirAlanTasinmazIDDenRequest r)
        { return new GetirAlanTasinmazIDDenResponse { GetirAlanTasinmazIDDenResult = V2<Alan[]>(TapuKayit.AlanTasinmazIDDen(r.tasinmazID, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum))) }; }

        public GetirMuhdesatResponse GetirMuhdesat(GetirMuhdesatRequest r)
        { return new GetirMuhdesatResponse { GetirMuhdesatResult = V2<Muhdesat[]>(TapuKayit.Muhdesat(r.tasinmazID, AdiylaCevir<V1.TapuBolumDurum>(r.tapuBolumDurum))) }; }

        public GetirTuzelKisiResponse GetirTuzelKisi(GetirTuzelKisiRequest r)
        { return new GetirTuzelKisiResponse { GetirTuzelKisiResult = V2<TuzelKisi[]>(TapuKayit.TuzelKisi(r.ad, r.vergiNo)) }; }

        public GetirTuzelKisiIDDenResponse GetirTuzelKisiIDDen(GetirTuzelKisiIDDenRequest r)
        { return new GetirTuzelKisiIDDenResponse { GetirTuzelKisiIDDenResult = V2<TuzelKisi>(TapuKayit.TuzelKisiIDDen(r.id)) }; }
    }
}
