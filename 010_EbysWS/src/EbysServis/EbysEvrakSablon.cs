/*
 * Handles document templates. Islem reads, saves or cancels one template through EbysEvrakSablonCI
 * and returns the updated request, or null for any other command. GridListe returns templates
 * filtered by aramaBirimID, aramaEvrakTipi and aramaKullaniciId. Both methods run the
 * ServisKontrol check first.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysEvrakSablon : IEbysEvrakSablon
    {
        public EbysEvrakSablonType Islem(string komut, EbysEvrakSablonType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakSablonBilgisi = new EbysEvrakSablonCI().OkuId(paramIslem.EbysEvrakSablonBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakSablonBilgisi = new EbysEvrakSablonCI().Kayit(paramIslem.EbysEvrakSablonBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakSablonBilgisi = new EbysEvrakSablonCI().Iptal(paramIslem.EbysEvrakSablonBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama marks the request successful and copies the text;
                // empty text leaves IslemSonuc as it came in.
                if (paramIslem.EbysEvrakSablonBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakSablonBilgisi.SonucAciklama;
                }
                return paramIslem;
            }

            return null;
        }

        public DataSet GridListe(EbysEvrakSablonType paramIslem)
        {
            EbysEvrakSablonType per = new EbysEvrakSablonType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The filters go to gridDoldur in this order, so swapping the arguments changes the
            // query.
            per.gridListe = new EbysEvrakSablonCI().gridDoldur(paramIslem.aramaBirimID, paramIslem.aramaEvrakTipi, paramIslem.aramaKullaniciId);
            return per.gridListe;
        }
    }
}
