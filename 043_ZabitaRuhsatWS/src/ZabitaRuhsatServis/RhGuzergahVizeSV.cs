/*
 * Handles RhGuzergahVize records through RhGuzergahVizeCI. Islem supports reading by id, saving
 * and cancelling; VizeListesi lists the records for a paramRuhsatId; and SicilKeyOku reads a
 * BvkSicil record. Every method runs IstekKontrol on the request's ServisKontrol before any data
 * call, and no fields are shared between calls.
 */
using System.Data;
using System.Data.Objects;
using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.Lib.CInterface;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhGuzergahVizeSV : IRhGuzergahVizeSV
    {

        /// <summary>
        /// Only OKUID, KAYIT and IPTAL are matched, exactly and case-sensitively. There is no key
        /// read, navigation or SONKOD branch, so those words, like any other, return null.
        /// </summary>
        public RhGuzergahVizeType Islem(string komut, RhGuzergahVizeType pType)
        {
            RhGuzergahVizeType returnT = new RhGuzergahVizeType();//metod sonucu döndürülecek
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            if (komut == "OKUID")
            {
                returnT.VizeBilgisi = new RhGuzergahVizeCI().OkuId(pType.VizeBilgisi.Id);
                return returnT;
            }
            if (komut == "KAYIT")
            {
                // Save and cancel also pass the caller's ServisKontrol with the record.
                returnT.VizeBilgisi = new RhGuzergahVizeCI().Kayit(pType.VizeBilgisi, pType.ServisKontrol);
                return returnT;
            }
            if (komut == "IPTAL")
            {
                returnT.VizeBilgisi = new RhGuzergahVizeCI().Iptal(pType.VizeBilgisi, pType.ServisKontrol);
                return returnT;
            }
            return null;
        }


        public DataSet VizeListesi(RhGuzergahVizeType paramIslem)
        {
            RhGuzergahVizeType returnT = new RhGuzergahVizeType();//metod sonucu döndürülecek
            #region Servis Kontrol

            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?
            // Lists by paramRuhsatId; only the DataSet is returned, and the wrapper serves as a
            // holder.
            returnT.dsListe = new RhGuzergahVizeCI().VizeListesi(paramIslem.paramRuhsatId);
            return returnT.dsListe;
        }

        /// <summary>
        /// pType supplies just ServisKontrol; the sicil is read by code through BvkSicilCI.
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
