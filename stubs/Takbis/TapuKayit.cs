// Stand-in for the land register behind the land-registry (TAKBIS) SOAP services, v1 and v2, and
// the map (MEGSIS WFS) service, which can't be had: an in-memory register that the setup call
// (ITakbisKurulum.Ekle) fills, and the searches that the services' operations run on it. Every
// answer is worked out from what the setup call stored and what the request asks; nothing is
// canned. A TapuBolumDurum, Durum or search text that is left empty (Hepsi, null, "") matches all.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TakbisV1.Lib.Takbis;

namespace Stubs.Takbis
{
    /// <summary>
    /// What the setup call adds to the register. A Parsel is the map shape of a Tasinmaz.
    /// </summary>
    public class TakbisVerisi
    {
        public Il[] Iller;
        public Ilce[] Ilceler;
        public Mahalle[] Mahalleler;
        public Tasinmaz[] Tasinmazlar;
        public GercekKisi[] GercekKisiler;
        public TuzelKisi[] TuzelKisiler;
        public Hisse[] Hisseler;
        public SerhBeyan[] SerhBeyanlar;
        public Rehin[] Rehinler;
        public Alan[] Alanlar;
        public Muhdesat[] Muhdesatlar;
        public Parsel[] Parseller;
    }

    /// <summary>
    /// A parcel on the map: its corners as "x y,x y,..." (closed ring), its registered area and
    /// its map status (3 is a parcel in force).
    /// </summary>
    public class Parsel
    {
        public decimal TasinmazID;
        public string Koordinatlar;
        public decimal TapuAlan;
        public int Durum = 3;
    }

    [ServiceContract(Namespace = "urn:takbis-kurulum")]
    public interface ITakbisKurulum
    {
        [OperationContract, XmlSerializerFormat]
        void Ekle(TakbisVerisi veri);
    }

    public class TakbisKurulum : ITakbisKurulum
    {
        public void Ekle(TakbisVerisi veri)
        {
            TapuKayit.Ekle(veri);
        }
    }

    public static class TapuKayit
    {
        static readonly object kilit = new object();
        static readonly List<Il> iller = new List<Il>();
        static readonly List<Ilce> ilceler = new List<Ilce>();
        static readonly List<Mahalle> mahalleler = new List<Mahalle>();
        static readonly List<Tasinmaz> tasinmazlar = new List<Tasinmaz>();
        static readonly List<GercekKisi> gercekKisiler = new List<GercekKisi>();
        static readonly List<TuzelKisi> tuzelKisiler = new List<TuzelKisi>();
        static readonly List<Hisse> hisseler = new List<Hisse>();
        static readonly List<SerhBeyan> serhBeyanlar = new List<SerhBeyan>();
        static readonly List<Rehin> rehinler = new List<Rehin>();
        static readonly List<Alan> alanlar = new List<Alan>();
        static readonly List<Muhdesat> muhdesatlar = new List<Muhdesat>();
        static readonly List<Parsel> parseller = new List<Parsel>();

        public static void Ekle(TakbisVerisi v)
        {
            lock (kilit)
            {
                iller.AddRange(v.Iller ?? new Il[0]);
                ilceler.AddRange(v.Ilceler ?? new Ilce[0]);
                mahalleler.AddRange(v.Mahalleler ?? new Mahalle[0]);
                tasinmazlar.AddRange(v.Tasinmazlar ?? new Tasinmaz[0]);
                gercekKisiler.AddRange(v.GercekKisiler ?? new GercekKisi[0]);
                tuzelKisiler.AddRange(v.TuzelKisiler ?? new TuzelKisi[0]);
                hisseler.AddRange(v.Hisseler ?? new Hisse[0]);
                serhBeyanlar.AddRange(v.SerhBeyanlar ?? new SerhBeyan[0]);
                rehinler.AddRange(v.Rehinler ?? new Rehin[0]);
                alanlar.AddRange(v.Alanlar ?? new Alan[0]);
                muhdesatlar.AddRange(v.Muhdesatlar ?? new Muhdesat[0]);
                parseller.AddRange(v.Parseller ?? new Parsel[0]);
            }
        }

        static T[] Bul<T>(List<T> liste, Func<T, bool> uyar)
        {
            lock (kilit)
                return liste.Where(uyar).ToArray();
        }

        static bool Esit(string aranan, string deger)
        {
            return string.IsNullOrEmpty(aranan) || string.Equals(aranan, deger, StringComparison.OrdinalIgnoreCase);
        }

        static bool Durumda(TapuBolumDurum aranan, TapuBolumDurum deger)
        {
            return aranan == TapuBolumDurum.Hepsi || aranan == deger;
        }

        static bool Malikte(Malik malik, decimal malikID, MalikTip malikTip)
        {
            return malik != null && malik.ID == malikID && malik.MalikTip == malikTip;
        }

        /// <summary>
        /// Whether the Tasinmaz lies in one of the neighbourhoods asked for (none asked: all).
        /// </summary>
        static bool Mahallede(decimal[] mahalleIds, decimal tasinmazID)
        {
            if (mahalleIds == null || mahalleIds.Length == 0)
                return true;
            Tasinmaz t = TasinmazIDDen(tasinmazID);
            return t != null && mahalleIds.Contains(t.MahalleID);
        }

        static decimal HisseninTasinmazi(decimal hisseID)
        {
            Hisse h = Bul(hisseler, x => x.ID == hisseID).FirstOrDefault();
            return h == null ? 0 : h.TasinmazID;
        }

        /// <summary>
        /// The Tasinmaz that an annotation is written on, through its share or its mortgage.
        /// </summary>
        static decimal SerhinTasinmazi(SerhBeyan s)
        {
            if (s.TapuBolum == TapuBolum.Hisse)
                return HisseninTasinmazi(s.TapuBolumReferans);
            if (s.TapuBolum == TapuBolum.Rehin)
            {
                Rehin r = Bul(rehinler, x => x.ID == s.TapuBolumReferans).FirstOrDefault();
                return r == null ? 0 : HisseninTasinmazi(r.HisseID);
            }
            return s.TapuBolumReferans;
        }

        static bool IslemGunu(Islem islem, DateTime tarih)
        {
            return islem != null && islem.Yevmiye != null && islem.Yevmiye.Tarih.Date == tarih.Date;
        }

        public static Il[] IlTum() { return Bul(iller, x => true); }

        public static Ilce[] IlceIlIDDen(decimal ilID) { return Bul(ilceler, x => x.IlID == ilID); }

        public static Mahalle[] MahalleIlceIDDen(decimal ilceID, Durum durum)
        {
            return Bul(mahalleler, x => x.IlceID == ilceID && (durum == Durum.Hepsi || x.Durum == durum));
        }

        public static string[] AdaNumaralari(decimal mahalleID)
        {
            return Bul(tasinmazlar, x => x.MahalleID == mahalleID).Select(x => x.AdaNo).Distinct().OrderBy(x => x).ToArray();
        }

        public static string[] ParselNumaralari(decimal mahalleID, string adaNo)
        {
            return Bul(tasinmazlar, x => x.MahalleID == mahalleID && x.AdaNo == adaNo).Select(x => x.ParselNo).Distinct().OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Main properties (no independent section number) at the block and parcel asked for.
        /// </summary>
        public static Tasinmaz[] AnaTasinmaz(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum durum)
        {
            return Bul(tasinmazlar, x => string.IsNullOrEmpty(x.BagimsizBolumNo) && x.AdaNo == adaNo && x.ParselNo == parselNo
                && Durumda(durum, x.TapuBolumDurum) && Mahallede(mahalleIds, x.ID));
        }

        public static Tasinmaz[] BagimsizBolum(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum durum, string bbno, string kat, string blok, string giris)
        {
            return Bul(tasinmazlar, x => !string.IsNullOrEmpty(x.BagimsizBolumNo) && x.AdaNo == adaNo && x.ParselNo == parselNo
                && Esit(bbno, x.BagimsizBolumNo) && Esit(kat, x.Kat) && Esit(blok, x.Blok) && Esit(giris, x.Giris)
                && Durumda(durum, x.TapuBolumDurum) && Mahallede(mahalleIds, x.ID));
        }

        public static GercekKisi[] GercekKisi(string ad, string soyAd, string tckn, string babaAd, string anaAd)
        {
            return Bul(gercekKisiler, x => Esit(ad, x.Ad) && Esit(soyAd, x.SoyAd) && Esit(tckn, x.TCKN) && Esit(babaAd, x.BabaAd) && Esit(anaAd, x.AnaAd));
        }

        public static GercekKisi GercekKisiIDDen(decimal id) { return Bul(gercekKisiler, x => x.ID == id).FirstOrDefault(); }

        /// <summary>
        /// Name search on any part of the name; the tax number must match whole.
        /// </summary>
        public static TuzelKisi[] TuzelKisi(string ad, string vergiNo)
        {
            return Bul(tuzelKisiler, x => (string.IsNullOrEmpty(ad) || (x.Ad ?? "").IndexOf(ad, StringComparison.OrdinalIgnoreCase) >= 0) && Esit(vergiNo, x.VergiNo));
        }

        public static TuzelKisi TuzelKisiIDDen(decimal id) { return Bul(tuzelKisiler, x => x.ID == id).FirstOrDefault(); }

        public static Tasinmaz TasinmazIDDen(decimal tasinmazID) { return Bul(tasinmazlar, x => x.ID == tasinmazID).FirstOrDefault(); }

        public static Hisse[] HisseMalikIDDen(decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum durum)
        {
            return Bul(hisseler, x => Malikte(x.Malik, malikID, malikTip) && Durumda(durum, x.TapuBolumDurum) && Mahallede(mahalleIds, x.TasinmazID));
        }

        /// <summary>
        /// The properties in which the owner holds a share of the state asked for.
        /// </summary>
        public static Tasinmaz[] TasinmazMalikBilgisinden(decimal[] mahalleIds, decimal malikID, MalikTip malikTip, TapuBolumDurum durum)
        {
            decimal[] ids = HisseMalikIDDen(mahalleIds, malikID, malikTip, durum).Select(x => x.TasinmazID).ToArray();
            return Bul(tasinmazlar, x => ids.Contains(x.ID));
        }

        public static Hisse[] HisseTasinmazIDDen(decimal tasinmazID, TapuBolumDurum durum)
        {
            return Bul(hisseler, x => x.TasinmazID == tasinmazID && Durumda(durum, x.TapuBolumDurum));
        }

        /// <summary>
        /// Shares set up or ended by a transaction journaled on that day.
        /// </summary>
        public static Hisse[] HisseIslemTarihDen(decimal[] mahalleIds, DateTime tarih)
        {
            return Bul(hisseler, x => (IslemGunu(x.TesisIslem, tarih) || IslemGunu(x.TerkinIslem, tarih)) && Mahallede(mahalleIds, x.TasinmazID));
        }

        public static SerhBeyan[] SerhBeyan(TapuBolum tapuBolum, decimal referans, TapuBolumDurum durum)
        {
            return Bul(serhBeyanlar, x => x.TapuBolum == tapuBolum && x.TapuBolumReferans == referans && Durumda(durum, x.TapuBolumDurum));
        }

        /// <summary>
        /// Annotations in favour of the owner: one of its beneficiary shares is the owner's.
        /// </summary>
        public static SerhBeyan[] SerhBeyanLehtarIDDen(decimal[] mahalleIds, MalikTip malikTip, decimal malikID)
        {
            return Bul(serhBeyanlar, x => x.Lehtarlar != null && x.Lehtarlar.Any(h => Malikte(h.Malik, malikID, malikTip)))
                .Where(x => Mahallede(mahalleIds, SerhinTasinmazi(x))).ToArray();
        }

        public static Rehin[] RehinHisseIDDen(decimal hisseID, TapuBolumDurum durum)
        {
            return Bul(rehinler, x => x.HisseID == hisseID && Durumda(durum, x.TapuBolumDurum));
        }

        public static Alan[] AlanTasinmazIDDen(decimal tasinmazID, TapuBolumDurum durum)
        {
            return Bul(alanlar, x => x.TasinmazID == tasinmazID && Durumda(durum, x.TapuBolumDurum));
        }

        public static Muhdesat[] Muhdesat(decimal tasinmazID, TapuBolumDurum durum)
        {
            return Bul(muhdesatlar, x => x.TasinmazID == tasinmazID && Durumda(durum, x.TapuBolumDurum));
        }

        public static Parsel[] Parseller(Func<Parsel, bool> uyar) { return Bul(parseller, uyar); }
    }
}
