using Ebys.Lib.CInterface;        
using Ebys.WS.CIslem;    
using Ebys.Lib.CLib;
using System.Data;
using BelmeRo.WS.CIslem;
using EbysEvrakPostaType = Ebys.Lib.CInterface.EbysEvrakPostaType;

namespace Ebys.WS.EbysServis
{ 
    /// <summary>
    /// EbysEvrakPosta kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysEvrakPosta : IEbysEvrakPosta
    {

        /// <summary>
        /// EbysEvrakPosta kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysEvrakPostaType Islem(string komut, EbysEvrakPostaType paramIslem)
        {
            // Every command begins with the request check.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().OkuId(paramIslem.EbysEvrakPostaBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().Kayit(paramIslem.EbysEvrakPostaBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // A non-empty SonucAciklama from the cancel becomes IslemSonuc true, with the text
                // in IslemSonucAciklama.
                paramIslem.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().Iptal(paramIslem.EbysEvrakPostaBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysEvrakPostaBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakPostaBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            // Unknown commands return null.
            return null;
        }

        /// <summary>
        /// EbysEvrakPostaDetay Listesini Çeker
        /// </summary>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public DataSet PostaDetayDoldur(EbysEvrakPostaDetayType paramIslem)
        {
            EbysEvrakPostaDetayType paramGeri = new EbysEvrakPostaDetayType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // aramaKodu is the only filter used for the mail detail list.
            paramGeri.gridListe = new EbysEvrakPostaDetayCI().PostaDetayDoldur(paramIslem.aramaKodu);
            return paramGeri.gridListe;
        }


        /// <summary>
        /// EbysEvrakPostaDetay kaydını ekler veya gonderildi günceller.
        /// </summary>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysEvrakPostaDetayType PostaDetayKayit(EbysEvrakPostaDetayType paramIslem)
        { 
                // A fresh envelope is returned, so the caller gets back only the saved detail and
                // none of the fields it sent.
                EbysEvrakPostaDetayType paramGeri = new EbysEvrakPostaDetayType();
                ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

                // Per the summary, this either adds the detail or marks it as sent; the data layer
                // chooses which from the record.
                paramGeri.EbysEvrakPostaDetayBilgisi = new EbysEvrakPostaDetayCI().Kayit(paramIslem.EbysEvrakPostaDetayBilgisi, paramIslem.ServisKontrol);
                return paramGeri;
        }

        /// <summary>
        /// EbysEvrakPostaDetay kaydını Okur.
        /// </summary>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysEvrakPostaDetayType PostaDetayIDOku(EbysEvrakPostaDetayType paramIslem)
        {
            EbysEvrakPostaDetayType paramGeri = new EbysEvrakPostaDetayType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The detail is read by aramaKodu, not by a record Id, and returned in a new envelope.
            paramGeri.EbysEvrakPostaDetayBilgisi = new EbysEvrakPostaDetayCI().OkuId(paramIslem.aramaKodu);
            return paramGeri;
        }
    }
}
