/*
 * Serves RhMesulMudur records. Islem maps a command string to RhMesulMudurCI, and the other
 * methods return TntRhTur rows, RhIsyeri records by key or id, a BvkSicil record, the RhSabitlerCL
 * record, a RuhsatYazdir data set and a TahakkukListesi. The request's aramaHerYilArtisOlmasin
 * flag is carried into key reads, navigation and last-code lookups, while RuhsatKeyOku asks
 * TntRhTurCI.HerYilArtisKontrol for its value instead. Every method given a request calls
 * IstekKontrol first, and no state lives on the instance.
 */
using System.Data;
using System.Data.Objects;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhMesulMudurSV : IRhMesulMudurSV
    {

        /// <summary>
        /// Commands are compared exactly and in order, and an unknown word returns null after the
        /// service check. KAYIT and IPTAL send the record and ServisKontrol but not
        /// aramaHerYilArtisOlmasin.
        /// </summary>
        public RhMesulMudurType Islem(string komut, RhMesulMudurType pType)
        {
            RhMesulMudurType returnT = new RhMesulMudurType();//metod sonucu döndürülecek


            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?


            if (komut == "OKUID")
            {
                returnT.MesulMudurBilgisi = new RhMesulMudurCI().OkuId(pType.MesulMudurBilgisi.Id);
                return returnT;
            }
            if (komut == "OKUKEY")
            {
                // The request's aramaHerYilArtisOlmasin goes in as the first argument, ahead of
                // Yili and Kodu.
                returnT.MesulMudurBilgisi = new RhMesulMudurCI().OkuKey(pType.aramaHerYilArtisOlmasin, pType.MesulMudurBilgisi.Yili, pType.MesulMudurBilgisi.Kodu);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                returnT.MesulMudurBilgisi = new RhMesulMudurCI().Kayit(pType.MesulMudurBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.MesulMudurBilgisi = new RhMesulMudurCI().Iptal(pType.MesulMudurBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Here the flag precedes the command word, an argument order that differs from the
                // KayitKonumlan calls in the other services, where komut comes first.
                returnT.MesulMudurBilgisi = new RhMesulMudurCI().KayitKonumlan(pType.aramaHerYilArtisOlmasin,
                    komut,
                    pType.MesulMudurBilgisi.Yili,
                    pType.MesulMudurBilgisi.Kodu);
                return returnT;
            }
            if (komut == "SONKOD")
            {
                // Sets only Kodu on the returned record, from OkuSonKod for the flag and Yili.
                returnT.MesulMudurBilgisi.Kodu = new RhMesulMudurCI().OkuSonKod(pType.aramaHerYilArtisOlmasin, pType.MesulMudurBilgisi.Yili);
                return returnT;
            }
            return null;
        }



        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsRuhsatTurListe = new DataSet();
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?

            // The result of gridDoldur, filtered by aramaTuru, aramaKodu and aramaAdi, replaces
            // the empty DataSet and goes back to the caller.
            dsRuhsatTurListe = new TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dsRuhsatTurListe;
        }

        public RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType)
        {
            RhIsyeriType returnT = new RhIsyeriType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            }
            #endregion
            // HerYilArtisKontrol is queried on each call, and its int result, the fixed 1, then
            // yili and kodu go to RhIsyeriCI.OkuKey. This differs from Islem, which takes the flag
            // from the request.
            int herYilArtisDeger = new TntRhTurCI().HerYilArtisKontrol();
            returnT.IsyeriRuhsatiBilgisi = new RhIsyeriCI().OkuKey(herYilArtisDeger, 1, yili, kodu);

            return returnT;
        }

        public RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType)
        {
            RhIsyeriType returnT = new RhIsyeriType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            }
            #endregion

            // Reads an RhIsyeri record by id alone.
            returnT.IsyeriRuhsatiBilgisi = new RhIsyeriCI().OkuId(id);

            return returnT;
        }

        /// <summary>
        /// pType is used only for its ServisKontrol; the sicil is read by code.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType returnT = new BireyKurum.Lib.CInterface.BvkSicilType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            }
            #endregion

            returnT.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return returnT;
        }

        /// <summary>
        /// No request, so no service check; reads the RhSabitlerCI record with id 1.
        /// </summary>
        public RhSabitlerCL RuhsatParametreGetir()
        {
            RhSabitlerCL rSonuc;
            RhSabitlerCI rhClass = new RhSabitlerCI();
            rSonuc = rhClass.OkuId(1);
            return rSonuc;
        }

        public DataSet RuhsatYazdir(RhMesulMudurType paramIslem)
        {
            RhMesulMudurType returnT = new RhMesulMudurType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            }
            #endregion

            // aramaKodu selects the print data from RhMesulMudurCI.RuhsatYazdir.
            returnT.dsListe = new RhMesulMudurCI().RuhsatYazdir(paramIslem.aramaKodu);

            return returnT.dsListe;
        }


        public DataSet TahakkukDoldur(RhMesulMudurType paramIslem)
        {
            RhMesulMudurType returnT = new RhMesulMudurType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            }
            #endregion
            // The list is read from RhIsyeriCI by aramaKodu, not from RhMesulMudurCI.
            returnT.dsListe = new RhIsyeriCI().TahakkukListesi(paramIslem.aramaKodu);

            return returnT.dsListe;
        }



    }
}
