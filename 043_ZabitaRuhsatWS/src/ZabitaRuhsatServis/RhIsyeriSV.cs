/*
 * Exposes the business-licence service. Islem dispatches a command string to read, save, cancel or
 * navigate a licence record, or to fetch its last code. The other operations serve lookup lists,
 * print data, address checks, accrual lists and SMS records. Every operation that receives a
 * request object passes its ServisKontrol to IstekKontrol before doing any work.
 * RuhsatParametreGetir takes no request. Each call creates new CI instances, and the four
 * lookup-list operations forward the request's aramaTuru, aramaKodu and aramaAdi unchanged.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using ZabitaRuhsat.Lib.CInterface;
using System.Data;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhIsyeriSV : ZabitaRuhsat.Lib.CInterface.IRhIsyeriSV
    {
        /// <summary>
        /// Unrecognised commands fall through to null, so callers must check for it. The comparison
        /// is case-sensitive.
        /// </summary>
        public RhIsyeriType Islem(string komut, RhIsyeriType pType)
        {
            RhIsyeriType cType = new RhIsyeriType();

            // Runs before the command is examined, so even an unknown command is checked.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OkuId(pType.IsyeriRuhsatiBilgisi.Id);
                return cType;
            }

            else if (komut == "OKUKEY")
            {
                // Looks up a licence by type, year and code, plus the aramaHerYilArtisOlmasin
                // flag. OkuKey takes the flag first, but KayitKonumlan below takes it last. Keep
                // these orders in mind when editing.
                cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OkuKey(pType.aramaHerYilArtisOlmasin, pType.IsyeriRuhsatiBilgisi.Tur, pType.IsyeriRuhsatiBilgisi.Yili,pType.IsyeriRuhsatiBilgisi.Kodu);
                return cType;
            }

            else if (komut == "KAYIT")
            {
                cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().Kayit(pType.IsyeriRuhsatiBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "IPTAL")
            {
                cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().Iptal(pType.IsyeriRuhsatiBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // All four navigation commands share one call. The command text itself is passed
                // on, so KayitKonumlan decides which record to return relative to the given type,
                // year and code.
                cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().KayitKonumlan(komut, pType.IsyeriRuhsatiBilgisi.Tur, pType.IsyeriRuhsatiBilgisi.Yili, pType.IsyeriRuhsatiBilgisi.Kodu, pType.aramaHerYilArtisOlmasin);
                return cType;
            }

            else if (komut == "SONKOD")
            {
                // Only Kodu is written into the licence object of the fresh response, and the
                // other fields stay as a new RhIsyeriType leaves them. The last code is looked up
                // by type and year, with the same flag as OKUKEY.
                cType.IsyeriRuhsatiBilgisi.Kodu = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OkuSonKod(pType.aramaHerYilArtisOlmasin, pType.IsyeriRuhsatiBilgisi.Tur, pType.IsyeriRuhsatiBilgisi.Yili);
                return cType;
            }

            return null;
        }

        /// <summary>
        /// Reads a registry record from the BireyKurum module by its code alone. pType supplies
        /// only the ServisKontrol for the check.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType cType = new BireyKurum.Lib.CInterface.BvkSicilType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return cType;
        }

        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsSonuc = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            dsSonuc = new ZabitaRuhsat.WS.CIslem.TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSonuc;
        }

        /// <summary>
        /// Returns a DataTable, while the other lookup lists return DataSets. Its rows come from
        /// the SabitTanitimlar module.
        /// </summary>
        public System.Data.DataTable FaliyeTuruListe(RhIsyeriType paramIslem)
        {
            DataTable dtSonuc = new DataTable("A");

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            dtSonuc = new SabitTanitimlar.WS.CIslem.SbtFaaliyetTuruCI().FaliyetTuruDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dtSonuc;
        }

        public DataSet IsyeriSinifiListe(RhIsyeriType paramIslem)
        {
            DataSet dsSonuc = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            dsSonuc = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSonuc;
        }

        public DataSet VerilisNedeniListe(RhIsyeriType paramIslem)
        {
            DataSet dsSonuc = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            dsSonuc = new ZabitaRuhsat.WS.CIslem.TntRhVerilisNedenCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSonuc;
        }

        public DataSet SicileAitOncekiRuhsatListesi(RhIsyeriType paramIslem)
        {
            RhIsyeriType cType = new RhIsyeriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsListe = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OncekiRuhsatListesi(paramIslem.paramSicilId);
            return cType.dsListe;
        }

        /// <summary>
        /// Uses only aramaKodu from the request, as does TahakkukDoldur; the other search fields
        /// are ignored.
        /// </summary>
        public DataSet RuhsatYazdir(RhIsyeriType paramIslem)
        {
            RhIsyeriType cType = new RhIsyeriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsListe = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().RuhsatYazdir(paramIslem.aramaKodu);
            return cType.dsListe;
        }

        public DataTable AdresRuhsatKontrol(RhIsyeriType paramIslem)
        {
            RhIsyeriType cType = new RhIsyeriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // paramid adres idir. aramaKodu=Bina Id ye denk geliyor. 
            DataTable dtResult = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().AdresRuhsatKontrol(paramIslem.paramId, paramIslem.aramaKodu);
            
            return dtResult;
        }        

        /// <summary>
        /// Takes no request and reads the constants record whose Id is 1.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir()
        {
            ZabitaRuhsat.Lib.CLib.RhSabitlerCL cType = new ZabitaRuhsat.Lib.CLib.RhSabitlerCL();
            cType = new ZabitaRuhsat.WS.CIslem.RhSabitlerCI().OkuId(1);

            return cType;
        }

        public DataSet TahakkukDoldur(RhIsyeriType paramIslem)
        {
            RhIsyeriType cType = new RhIsyeriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsListe = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().TahakkukListesi(paramIslem.aramaKodu);
            return cType.dsListe;
        }

        /// <summary>
        /// The caller's ServisKontrol goes both to the request check and to SmsKayit, together with
        /// the SMS data.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhSmsType SmsKayit(ZabitaRuhsat.Lib.CLib.RhSmsType paramSms)
        {
            ZabitaRuhsat.Lib.CLib.RhSmsType cType = new ZabitaRuhsat.Lib.CLib.RhSmsType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramSms.ServisKontrol);
            cType.SmsBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().SmsKayit(paramSms.SmsBilgisi, paramSms.ServisKontrol);
            return cType;
        }

        /// <summary>
        /// Filters with aramaTuru and aramaKodu and returns RhIsyeriCI's DataTable unchanged.
        /// </summary>
        public DataTable RuhsatSmsListesi(ZabitaRuhsat.Lib.CLib.RhSmsType paramSms)
        {
            ZabitaRuhsat.Lib.CLib.RhSmsType cType = new ZabitaRuhsat.Lib.CLib.RhSmsType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramSms.ServisKontrol);
            DataTable dtResult = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().RuhsatSmsListesi(paramSms.aramaTuru, paramSms.aramaKodu);
            return dtResult;
        }
    }
}
