/*
 * Serves KEP records through EbysKepKayitCI. Each call first runs the request check on
 * ServisKontrol. Islem branches on five commands, writes the result into the request's record
 * field and returns the request, or null for any other command. KepKontrol returns a DataSet for a
 * KEP id.
 */
using System.Data;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysKepKayit kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysKepKayit : IEbysKepKayit
    {
        /// <summary>
        /// EbysKepKayit kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysKepKayitType Islem(string komut, EbysKepKayitType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysKepKayitBilgisi = new EbysKepKayitCI().OkuId(paramIslem.EbysKepKayitBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY takes its lookup values from the request's aramaTuru and aramaKepID, not
                // from the record field.
                paramIslem.EbysKepKayitBilgisi = new EbysKepKayitCI().KepOku(paramIslem.aramaTuru, paramIslem.aramaKepID);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKepKayitBilgisi = new EbysKepKayitCI().Kayit(paramIslem.EbysKepKayitBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "KAYITACIKLAMAGUNCELE")
            {
                // The description update sends only the record's Id and AciklamaYaz, and does not
                // pass ServisKontrol to the business call.
                paramIslem.EbysKepKayitBilgisi = new EbysKepKayitCI().AciklamaGuncele(paramIslem.EbysKepKayitBilgisi.Id, paramIslem.EbysKepKayitBilgisi.AciklamaYaz);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // A non-empty SonucAciklama after cancelling sets IslemSonuc and copies the
                // message. An empty one leaves the caller's values unchanged.
                paramIslem.EbysKepKayitBilgisi = new EbysKepKayitCI().Iptal(paramIslem.EbysKepKayitBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysKepKayitBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKepKayitBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// EbysKepKayit kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public DataSet KepKontrol(EbysKepKayitType paramIslem)
        {
            EbysKepKayitType paramGeri = new EbysKepKayitType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The DataSet comes from KepKontrol using only aramaKepID and is returned as is.
            paramGeri.gridListe = new EbysKepKayitCI().KepKontrol(paramIslem.aramaKepID);
            return paramGeri.gridListe;
        }
    }
}
