/*
 * Routes requests for RhAracUygunluk records to data-layer classes. Islem picks a read, save,
 * cancel, navigation or last-code operation from a command string. The other methods return
 * TntRhVerilisNeden rows, earlier records for a sicil id, a BvkSicil record or the RhSabitlerCL
 * record. Each method that takes a request first passes its ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol and only then calls the data layer. The class holds no fields,
 * and every call builds a fresh CI object, so no state is carried between requests.
 */
using System.Data;
using System.Data.Objects;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;


namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhAracUygunlukSV : IRhAracUygunlukSV
    {

        /// <summary>
        /// Compares komut against fixed command words with case-sensitive string equality and
        /// returns at the first match. For example, "OKUKEY" reads by Yili and Kodu, while "okukey"
        /// or any unknown word falls through to return null after the service check has already
        /// run.
        /// </summary>
        public RhAracUygunlukType Islem(string komut, RhAracUygunlukType pType)
        {

            // Fresh wrapper; only the field a branch sets is filled, and the rest keep their
            // constructor defaults.
            RhAracUygunlukType returnT = new RhAracUygunlukType();//metod sonucu döndürülecek


            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?


            if (komut == "OKUID")
            {
                returnT.AracUygunlukBilgisi = new RhAracUygunlukCI().OkuId(pType.AracUygunlukBilgisi.Id);
                return returnT;
            }
            if (komut == "OKUKEY")
            {
                returnT.AracUygunlukBilgisi = new RhAracUygunlukCI().OkuKey(pType.AracUygunlukBilgisi.Yili, pType.AracUygunlukBilgisi.Kodu);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                // Save and cancel get the caller's ServisKontrol alongside the record, unlike the
                // read branches, which pass only key fields.
                returnT.AracUygunlukBilgisi = new RhAracUygunlukCI().Kayit(pType.AracUygunlukBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.AracUygunlukBilgisi = new RhAracUygunlukCI().Iptal(pType.AracUygunlukBilgisi, pType.ServisKontrol);
                return returnT;
            }
            // The four navigation words share one branch, and the word itself is handed to
            // KayitKonumlan, which moves relative to the given Yili and Kodu.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                returnT.AracUygunlukBilgisi = new RhAracUygunlukCI().KayitKonumlan(komut,
                    pType.AracUygunlukBilgisi.Yili,
                    pType.AracUygunlukBilgisi.Kodu);
                return returnT;
            }
            if (komut == "SONKOD")
            {
                // Only Kodu on the returned record is set here, from OkuSonKod for the requested
                // Yili.
                returnT.AracUygunlukBilgisi.Kodu = new RhAracUygunlukCI().OkuSonKod(pType.AracUygunlukBilgisi.Yili);
                return returnT;
            }
            return null;
        }


        /// <summary>
        /// Reads a BvkSicil record by code alone; pType supplies only the ServisKontrol for the
        /// check.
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

        public DataSet VerilisNedeniListe(RhAracUygunlukType paramIslem)
        {
            DataSet dsVerilisNedeniListe = new DataSet();
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // The DataSet from gridDoldur replaces the empty one created above and is returned as
            // is. The search type, code and name come straight from the request.
            dsVerilisNedeniListe = new TntRhVerilisNedenCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dsVerilisNedeniListe;
        }


        public DataSet SicileAitOncekiRuhsatListesi(RhAracUygunlukType paramIslem)
        {
            #region Servis Kontrol
            // The wrapper only carries the list; the caller receives the DataSet itself, not the
            // wrapper.
            RhAracUygunlukType returnT = new RhAracUygunlukType();
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // Earlier records are selected by the request's paramSicilId.
            returnT.dsListe = new  RhAracUygunlukCI().OncekiRuhsatListesi(paramIslem.paramSicilId);

            return returnT.dsListe;
        }

        /// <summary>
        /// Takes no request, so no IstekKontrol call is made; returns the RhSabitlerCI record whose
        /// id is 1.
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
