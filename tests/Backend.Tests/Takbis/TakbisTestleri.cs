using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Backend.Tests.BelmeRoWS;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.BelmeRoServis;
using BelmeRo.WS.Vt;
using Stubs.Takbis;
using TakbisV1.Lib.CLib;
using V1 = TakbisV1.Lib.Takbis;

namespace Backend.Tests.Takbis
{
    /// <summary>
    /// Creates 002's objects (through its fixture), then the land-registry tables through 035's own
    /// VtOlustur, and starts the land-registry and map stand-in (stubs/Takbis) at the addresses
    /// Host/App.config names.
    /// </summary>
    public class TakbisVt
    {
        public TakbisVt()
        {
            new BelmeRoVt();
            new TakbisV1.WS.CVt.VtOlustur().GetVtOlustur();
            BelmeRoVt.AyriThreaddeAc(TakbisSunucu.Baslat);
        }
    }

    /// <summary>
    /// A small land register, written into the stand-in through its setup call: one province,
    /// district and neighbourhood, a main property with one independent section, an owner with a
    /// share in the main property and a parcel shape. Every id is new, so runs do not meet.
    /// </summary>
    public class TapuOrnek
    {
        static readonly Random Rnd = new Random();
        public readonly decimal IlId, IlceId, MahalleId, AnaId, BolumId, KisiId, HisseId;
        public readonly string Ada, Tckn;
        public readonly double X;

        public TapuOrnek()
        {
            decimal taban = Rnd.Next(1000000, 9000000) * 100m;
            IlId = taban + 1; IlceId = taban + 2; MahalleId = taban + 3; AnaId = taban + 4; BolumId = taban + 5;
            KisiId = taban + 6; HisseId = taban + 7;
            Ada = Rnd.Next(100, 999).ToString();
            Tckn = Rnd.Next(100000000, 999999999) + "46";
            X = Rnd.Next(1000, 9000);
            Kur(new TakbisVerisi
            {
                Iller = new[] { new V1.Il { ID = IlId, Ad = "IL" + IlId } },
                Ilceler = new[] { new V1.Ilce { ID = IlceId, IlID = IlId, Ad = "ILCE" + IlceId } },
                Mahalleler = new[] { new V1.Mahalle { ID = MahalleId, IlceID = IlceId, Ad = "MAH" + MahalleId, Durum = V1.Durum.Pasif } },
                Tasinmazlar = new[]
                {
                    new V1.Tasinmaz { ID = AnaId, MahalleID = MahalleId, AdaNo = Ada, ParselNo = "7", Nitelik = "ARSA", TapuBolumDurum = V1.TapuBolumDurum.Aktif },
                    new V1.Tasinmaz { ID = BolumId, MahalleID = MahalleId, AdaNo = Ada, ParselNo = "7", BagimsizBolumNo = "3", Kat = "1", TapuBolumDurum = V1.TapuBolumDurum.Aktif }
                },
                GercekKisiler = new[] { new V1.GercekKisi { ID = KisiId, Ad = "AYSE", SoyAd = "YILMAZ", TCKN = Tckn } },
                Hisseler = new[] { new V1.Hisse { ID = HisseId, TasinmazID = AnaId, Pay = "1", Payda = "2", TapuBolumDurum = V1.TapuBolumDurum.Aktif,
                    Malik = new V1.Malik { ID = KisiId, MalikTip = V1.MalikTip.GercekKisi } } },
                Parseller = new[] { new Parsel { TasinmazID = AnaId, TapuAlan = 512.5m,
                    Koordinatlar = X + " 100," + (X + 10) + " 100," + (X + 10) + " 110," + X + " 110," + X + " 100" } }
            });
        }

        static void Kur(TakbisVerisi veri)
        {
            ChannelFactory<ITakbisKurulum> f = new ChannelFactory<ITakbisKurulum>(new BasicHttpBinding(), new EndpointAddress(TakbisSunucu.KurulumAdresi));
            f.CreateChannel().Ekle(veri);
            f.Close();
        }
    }

    static class Ortak
    {
        static readonly Random Rnd = new Random();

        // The link a client gets when user 1 signs in through 002's own call; the query log reads
        // the user's name, IP and MAC from it.
        static readonly Lazy<long> LinkNo = new Lazy<long>(() => new SrvGenelSV().LinkUret(new Link { KullaniciId = 1, Tarih = DateTime.Now,
            IpNo = "127.0.0.1", MacId = "TAKBIS", KullaniciSifre = VtIslem.ExecuteScalar("SELECT SIFRE FROM SERVISKULLANICI WHERE ID = 1").ToString() }).LinkNo);

        // A request built as a client builds it: its link, one hash a request, the host's licence value.
        public static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = LinkNo.Value, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = ConfigWebCL.LisansKodu }.YeniServisIstek();
        }

        // A neighbourhood code or property id that no earlier run has used.
        public static long Kod()
        {
            return Rnd.Next(100000000, 999999999);
        }

        public static TakbisMahalleCL YeniMahalle(long kodu, string adi)
        {
            TakbisMahalleCL m = new TakbisMahalleCL();
            m.SetDegisenler(m.Kodu = kodu);
            m.SetDegisenler(m.Adi = adi);
            return m;
        }

        public static TakbisAdaParselBilgiCL YeniParsel(long tasinmazId, long mahalleId, string nitelik)
        {
            TakbisAdaParselBilgiCL p = new TakbisAdaParselBilgiCL();
            p.SetDegisenler(p.Tasinmazid = tasinmazId);
            p.SetDegisenler(p.TakbsisMahalleId = mahalleId);
            p.SetDegisenler(p.Nitelik = nitelik);
            return p;
        }

        public static TakbisParametreCL Parametre(string ilAdi)
        {
            TakbisParametreCL p = new TakbisParametreCL();
            p.SetDegisenler(p.IlAdi = ilAdi);
            p.SetDegisenler(p.IlceId = 34);
            return p;
        }

        public static long Sayi(string sql)
        {
            return Convert.ToInt64(VtIslem.ExecuteScalar(sql));
        }

        // The log rows that the land-registry queries wrote for this service name and query text.
        public static long LogSayisi(string servis, string gType)
        {
            return Sayi("SELECT COUNT(*) FROM DORLEZALOG.SERVISTAKBISLOG WHERE SORGULANANSERVISADI = '" + servis + "' AND SORGUGTYPE = '" + gType + "'");
        }
    }
}
