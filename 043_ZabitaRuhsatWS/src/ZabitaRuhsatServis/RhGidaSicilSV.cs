/*
 * Serves RhGidaSicil records. Islem maps a command string to RhGidaSicilCI reads, save, cancel,
 * navigation or a last-code lookup. The remaining methods read TntRhTur rows, RhIsyeri records by
 * key or id, a BvkSicil record, the RhSabitlerCL record, a RuhsatYazdir data set and a
 * TahakkukListesi. Every method given a request calls IstekKontrol with its ServisKontrol before
 * touching the data layer. RuhsatKeyOku, RuhsatIDOku and TahakkukDoldur go through RhIsyeriCI
 * rather than RhGidaSicilCI, and no state is kept between calls.
 */
using System.Data;
using System.Data.Objects;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhGidaSicilSV : IRhGidaSicilSV
    {

        /// <summary>
        /// Command words are matched exactly and in order, and the first match returns. A word such
        /// as "SIL" matches none and yields null, though the service check has still been made.
        /// </summary>
        public RhGidaSicilType Islem(string komut, RhGidaSicilType pType)
        {
            RhGidaSicilType returnT = new RhGidaSicilType();//metod sonucu döndürülecek


            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?


            if (komut == "OKUID")
            {
                returnT.GidaSicilBilgisi = new RhGidaSicilCI().OkuId(pType.GidaSicilBilgisi.Id);
                return returnT;
            }
            if (komut == "OKUKEY")
            {
                returnT.GidaSicilBilgisi = new RhGidaSicilCI().OkuKey(pType.GidaSicilBilgisi.Yili, pType.GidaSicilBilgisi.Kodu);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                // KAYIT and IPTAL forward the caller's ServisKontrol to the data layer together
                // with the record.
                returnT.GidaSicilBilgisi = new RhGidaSicilCI().Kayit(pType.GidaSicilBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.GidaSicilBilgisi = new RhGidaSicilCI().Iptal(pType.GidaSicilBilgisi, pType.ServisKontrol);
                return returnT;
            }
            // Navigation commands pass the command word through unchanged, with the current Yili
            // and Kodu as the starting point.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                returnT.GidaSicilBilgisi = new RhGidaSicilCI().KayitKonumlan(komut,
                    pType.GidaSicilBilgisi.Yili,
                    pType.GidaSicilBilgisi.Kodu);
                return returnT;
            }
            if (komut == "SONKOD")
            {
                // Only Kodu is filled on the returned record, taken from OkuSonKod for the given
                // Yili.
                returnT.GidaSicilBilgisi.Kodu = new RhGidaSicilCI().OkuSonKod(pType.GidaSicilBilgisi.Yili);
                return returnT;
            }
            return null;
        }



        /// <summary>
        /// Lists TntRhTur rows filtered by the request's aramaTuru, aramaKodu and aramaAdi. The
        /// gridDoldur result replaces the empty DataSet made first and is returned as is.
        /// </summary>
        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsRuhsatTurListe = new DataSet();
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?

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
            // The value from HerYilArtisKontrol is read on every call and passed first to OkuKey,
            // followed by the fixed 1 and then the year and code given by the caller.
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

            // Reads an RhIsyeri record by id only; no HerYilArtisKontrol value is involved on this
            // path.
            returnT.IsyeriRuhsatiBilgisi = new RhIsyeriCI().OkuId(id);

            return returnT;
        }

        /// <summary>
        /// Looks up BvkSicil by code through the BireyKurum layer; pType is used only for its
        /// ServisKontrol.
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
        /// No request is taken, so there is no service check; reads the RhSabitlerCI record with id
        /// 1.
        /// </summary>
        public RhSabitlerCL RuhsatParametreGetir()
        {
            RhSabitlerCL rSonuc;
            RhSabitlerCI rhClass = new RhSabitlerCI();
            rSonuc = rhClass.OkuId(1);
            return rSonuc;
        }

        public DataSet RuhsatYazdir(RhGidaSicilType paramIslem)
        {
            RhGidaSicilType returnT = new RhGidaSicilType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            }
            #endregion

            // The request's aramaKodu selects what RhGidaSicilCI.RuhsatYazdir returns; the new
            // wrapper only carries the DataSet back.
            returnT.dsListe = new RhGidaSicilCI().RuhsatYazdir(paramIslem.aramaKodu);

            return returnT.dsListe;
        }

        public DataSet TahakkukDoldur(RhGidaSicilType paramIslem)
        {
            RhGidaSicilType returnT = new RhGidaSicilType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            }
            #endregion
            // The list comes from RhIsyeriCI.TahakkukListesi, keyed by the request's aramaKodu.
            returnT.dsListe = new RhIsyeriCI().TahakkukListesi(paramIslem.aramaKodu);

            return returnT.dsListe;
        }



    }
}
