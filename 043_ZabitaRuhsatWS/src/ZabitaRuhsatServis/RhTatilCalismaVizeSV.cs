/*
 * Handles RhTatilCalismaVize records through RhTatilCalismaVizeCI. Islem reads by id, saves or
 * cancels; VizeListesi lists records for a paramRuhsatId; and SicilKeyOku reads a BvkSicil record
 * by code. IstekKontrol runs on the request's ServisKontrol before each data call, and no fields
 * are shared between calls.
 */
using System.Data;
using System.Data.Objects;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CInterface;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhTatilCalismaVizeSV : IRhTatilCalismaVizeSV
    {

        /// <summary>
        /// Three command words are recognised and matched exactly. Any other word, including OKUKEY
        /// or the navigation words, returns null once the check has run.
        /// </summary>
        public RhTatilCalismaVizeType Islem(string komut, RhTatilCalismaVizeType pType)
        {
            RhTatilCalismaVizeType returnT = new RhTatilCalismaVizeType();//metod sonucu döndürülecek
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            if (komut == "OKUID")
            {
                returnT.VizeBilgisi = new RhTatilCalismaVizeCI().OkuId(pType.VizeBilgisi.Id);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                // The caller's ServisKontrol is passed with the record on save and cancel.
                returnT.VizeBilgisi = new RhTatilCalismaVizeCI().Kayit(pType.VizeBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.VizeBilgisi = new RhTatilCalismaVizeCI().Iptal(pType.VizeBilgisi, pType.ServisKontrol);
                return returnT;
            }
            return null;
        }


        public DataSet VizeListesi(RhTatilCalismaVizeType paramIslem)
        {
            RhTatilCalismaVizeType returnT = new RhTatilCalismaVizeType();//metod sonucu döndürülecek
            #region Servis Kontrol

            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // Selected by paramRuhsatId; only the DataSet leaves the method, not the wrapper.
            returnT.dsListe = new RhTatilCalismaVizeCI().VizeListesi(paramIslem.paramRuhsatId);
            return returnT.dsListe;
        }

        /// <summary>
        /// pType contributes just its ServisKontrol; the sicil is read by code through BvkSicilCI.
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


    }
}
