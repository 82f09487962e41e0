/*
 * Serves RhGuzergah records, whose key has three parts: Tur, Yili and Kodu. Islem turns a command
 * string into an RhGuzergahCI call. The other methods return a BvkSicil record, TntRhVerilisNeden
 * rows, earlier records for a sicil id, an RhGuzergahVize list and the RhSabitlerCL record. Each
 * method given a request runs IstekKontrol on its ServisKontrol before the data call, and nothing
 * is stored on the instance.
 */
using System.Data;
using System.Data.Objects;



using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CLib;


namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhGuzergahSV : IRhGuzergahSV
    {

        /// <summary>
        /// Exact, case-sensitive matches are tried in order, and an unknown word returns null after
        /// the check. OKUKEY, the navigation words and SONKOD all pass Tur as well as Yili and
        /// Kodu, so the key sent to RhGuzergahCI has three parts here.
        /// </summary>
        public RhGuzergahType Islem(string komut, RhGuzergahType pType)
        {

            RhGuzergahType returnT = new RhGuzergahType();//metod sonucu döndürülecek


            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?


            if (komut == "OKUID")
            {
                returnT.GuzergahBilgisi = new RhGuzergahCI().OkuId(pType.GuzergahBilgisi.Id);
                return returnT;
            }
            if (komut == "OKUKEY")
            {
                returnT.GuzergahBilgisi = new RhGuzergahCI().OkuKey(pType.GuzergahBilgisi.Tur,
                                                                     pType.GuzergahBilgisi.Yili,
                                                                     pType.GuzergahBilgisi.Kodu);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                // Save and cancel pass the caller's ServisKontrol along with the record.
                returnT.GuzergahBilgisi = new RhGuzergahCI().Kayit(pType.GuzergahBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.GuzergahBilgisi = new RhGuzergahCI().Iptal(pType.GuzergahBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command word tells KayitKonumlan which way to move from the record
                // identified by Tur, Yili and Kodu.
                returnT.GuzergahBilgisi = new RhGuzergahCI().KayitKonumlan(komut,
                    pType.GuzergahBilgisi.Tur,
                    pType.GuzergahBilgisi.Yili,
                    pType.GuzergahBilgisi.Kodu);
                return returnT;
            }
            if (komut == "SONKOD")
            {
                // Fills only Kodu on the returned record, from the last code for the given Tur and
                // Yili.
                returnT.GuzergahBilgisi.Kodu = new RhGuzergahCI().OkuSonKod(pType.GuzergahBilgisi.Tur,
                    pType.GuzergahBilgisi.Yili);
                return returnT;
            }
            return null;
        }


        /// <summary>
        /// Reads BvkSicil by code; pType serves only the service check.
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

        public DataSet VerilisNedeniListe(RhGuzergahType paramIslem)
        {
            DataSet dsVerilisNedeniListe = new DataSet();
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // The result of gridDoldur, driven by aramaTuru, aramaKodu and aramaAdi, replaces the
            // empty DataSet and is returned.
            dsVerilisNedeniListe = new TntRhVerilisNedenCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dsVerilisNedeniListe;
        }

        public DataSet SicileAitOncekiRuhsatListesi(RhGuzergahType paramIslem)
        {
            #region Servis Kontrol
            RhGuzergahType returnT = new RhGuzergahType();
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // Earlier records are found by paramSicilId; the wrapper holds the DataSet only until
            // it is returned.
            returnT.dsListe = new RhGuzergahCI().OncekiRuhsatListesi(paramIslem.paramSicilId);

            return returnT.dsListe;
        }

        /// <summary>
        /// The list is read through RhGuzergahVizeCI.VizeListesi using the request's aramaKodu,
        /// while RhGuzergahVizeSV.VizeListesi passes paramRuhsatId to the same method. The wrapper
        /// built here is not part of the result.
        /// </summary>
        public DataSet VizeDoldur(RhGuzergahType pType)
        {
            RhGuzergahType returnT = new RhGuzergahType();
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            }
            #endregion

            return new RhGuzergahVizeCI().VizeListesi(pType.aramaKodu);
        }

        /// <summary>
        /// No request parameter, hence no IstekKontrol call; returns the RhSabitlerCI record with
        /// id 1.
        /// </summary>
        public RhSabitlerCL RuhsatParametreGetir()
        {
            RhSabitlerCL rSonuc;
            RhSabitlerCI rhClass = new RhSabitlerCI();
            rSonuc = rhClass.OkuId(1);
            return rSonuc;
        }


    }
}
