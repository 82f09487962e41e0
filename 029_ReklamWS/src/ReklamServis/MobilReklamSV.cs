/*
 * Exposes the IMobilReklamSV operations, each a thin guard in front of MobilReklamCI. Every method
 * copies the caller's KullaniciKodu and KullaniciSifre into a KullaniciGType and checks them
 * through MobilReklamCI.KullaniciDogrula. On a positive HataKodu, it copies that code and text
 * into an otherwise empty response of its own type. Only when the check passes is the request
 * handed unchanged to the matching MobilReklamCI method, whose result replaces the response. No
 * session is kept, so credentials travel with and are checked on every call, and SicilKayit alone
 * adds a permission check.
 */
using Reklam.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// A new MobilReklamCI is created for the check and again for the work, so nothing is held
    /// between the two calls within one request.
    /// </summary>
    public class MobilReklamSV : IMobilReklamSV
    {
        // Kullanıcı Dogrula
        public KullaniciCType KullaniciOku(KullaniciGType pType)
        {
            KullaniciCType nRetVal = new KullaniciCType();

            nRetVal = new MobilReklamCI().KullaniciDogrula(pType);

            return nRetVal;

        }

        // Sicil Acılıs Yükleme
        public SicilAcilisYuklemeCType SicilAcilisYukleme(SicilAcilisYuklemeGType pType)
        {

            SicilAcilisYuklemeCType nRetVal = new SicilAcilisYuklemeCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            // Only code and password are copied, so no other field of the request affects the
            // login check.
            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            // HataKodu 0 lets the call go on, while any positive code stops it before
            // MobilReklamCI.SicilAcilisYukleme runs.
            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().SicilAcilisYukleme(pType);

            return nRetVal;
        }

        // Sicil Oku
        public SicilCType SicilOku(SicilGType pType)
        {

            SicilCType nRetVal = new SicilCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }
;

            nRetVal = new MobilReklamCI().SicilOku(pType);
            
            return nRetVal;
        }

        // Sicil Kayıt - Ekleme - Guncelleme
        public SicilCType SicilKayit(SicilGType pType)
        {

            SicilCType nRetVal = new SicilCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            // A user who passes the login check but whose SicilTanitimYetkisiVarmi is 0 gets code
            // 13 with a fixed message, and any non-zero value lets the save through. Example:
            // KullaniciDogrula returns HataKodu 0 with the flag 0, so the response carries 13 and
            // MobilReklamCI.SicilKayit is never called.
            if (nKullanici.SicilTanitimYetkisiVarmi == 0)
            {
                nRetVal.HataKodu = 13;
                nRetVal.HataAciklama = "Kullanıcının sicil tanıtım veya güncelleme yetkisi bulunmamaktadır!";
                return nRetVal;
            }

            // The save is handed over whole, and the response from MobilReklamCI replaces the
            // local one, error fields included.
            nRetVal = new MobilReklamCI().SicilKayit(pType);
            
            return nRetVal;
        }

        // Beyan Acılıs Yükleme
        public BeyanAcilisYuklemeCType BeyanAcilisYukleme(BeyanAcilisYuklemeGType pType)
        {

            BeyanAcilisYuklemeCType nRetVal = new BeyanAcilisYuklemeCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().BeyanAcilisYukleme(pType);

            return nRetVal;
        }

        // Beyan Sıra No Oku
        public OkuBeyanSiraCType OkuBeyanSira(OkuBeyanSiraGType pType)
        {

            OkuBeyanSiraCType nRetVal = new OkuBeyanSiraCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().OkuBeyanSira(pType);

            return nRetVal;
        }


        // Beyan Oku
        public BeyanCType BeyanOku(BeyanGType pType)
        {

            BeyanCType nRetVal = new BeyanCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().BeyanOku(pType);

            return nRetVal;
        }


        // Beyan Kayıt - Ekleme - Guncelleme
        public BeyanCType BeyanKayit(BeyanGType pType)
        {

            BeyanCType nRetVal = new BeyanCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().BeyanKayit(pType);

            return nRetVal;
        }

        // Reklam Acilis Yükleme
        public ReklamAcilisYuklemeCType ReklamAcilisYukleme(ReklamAcilisYuklemeGType pType)
        {

            ReklamAcilisYuklemeCType nRetVal = new ReklamAcilisYuklemeCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().ReklamAcilisYukleme(pType);

            return nRetVal;
        }


        // Reklam Oku
        public ReklamCType ReklamOku(ReklamGType pType)
        {

            ReklamCType nRetVal = new ReklamCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().ReklamOku(pType);

            return nRetVal;
        }

        // Reklam Kayıt - Ekleme - Guncelleme
        public ReklamCType ReklamKayit(ReklamGType pType)
        {

            ReklamCType nRetVal = new ReklamCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().ReklamKayit(pType);

            return nRetVal;
        }

        /// <summary>
        /// This service method calls a MobilReklamCI method with a different name,
        /// ReklamAlaniHesaplama, so tracing needs both names.
        /// </summary>
        public AlanHesaplamaCType ReklamAlanHesapla(AlanHesaplamaGType pType)
        {

            AlanHesaplamaCType nRetVal = new AlanHesaplamaCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().ReklamAlaniHesaplama(pType);

            return nRetVal;
        }

        /// <summary>
        /// The calculation is done by MobilReklamCI.TahakkukHesaplama, and this layer only guards
        /// it with the login check.
        /// </summary>
        public TahakkukHesaplamaCType TahakkukHesapla(TahakkukHesaplamaGType pType)
        {
            TahakkukHesaplamaCType nRetVal = new TahakkukHesaplamaCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().TahakkukHesaplama(pType);

            return nRetVal;
        }

        // Adress Ara
        public AdresAramaCType AdresArama(AdresAramaGType pType)
        {

            AdresAramaCType nRetVal = new AdresAramaCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().AdresArama(pType);

            return nRetVal;
        }

        // Adress Oku
        public AdresOkuCType AdresOku(AdresOkuGType pType)
        {

            AdresOkuCType nRetVal = new AdresOkuCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }
            
            nRetVal = new MobilReklamCI().AdresOku(pType);

            return nRetVal;
        }

        // Reklam Tahakkuk Oku
        public TahakkukOkuCType TahakkukOku(TahakkukOkuGType pType)
        {

            TahakkukOkuCType nRetVal = new TahakkukOkuCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }
            
            nRetVal = new MobilReklamCI().TahakkukOku(pType);

            return nRetVal;
        }

        // Tahakkuk Kayıt - Ekleme - Guncelleme
        public TahakkukOkuCType TahakkukKayit(TahakkukKayitGType pType)
        {

            TahakkukOkuCType nRetVal = new TahakkukOkuCType();
            KullaniciCType nKullanici = new KullaniciCType();
            KullaniciGType nType = new KullaniciGType();

            nType.Kodu = pType.KullaniciKodu;
            nType.Sifre = pType.KullaniciSifre;
            nKullanici = new MobilReklamCI().KullaniciDogrula(nType);

            if (nKullanici.HataKodu > 0)
            {
                nRetVal.HataKodu = nKullanici.HataKodu;
                nRetVal.HataAciklama = nKullanici.HataAciklama;
                return nRetVal;
            }

            nRetVal = new MobilReklamCI().TahakkukKayit(pType);

            return nRetVal;
        }
    }
}
