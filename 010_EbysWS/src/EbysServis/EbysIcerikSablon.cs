using Ebys.WS.CIslem;
using Ebys.Lib.CLib;
using Ebys.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysIcerikSablon kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysIcerikSablon : IEbysIcerikSablon
    {
        /// <summary>
        /// EbysIcerikSablon kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysIcerikSablonType Islem(string komut, EbysIcerikSablonType paramIslem)
        {
            // The request is checked before any command branch, so an invalid request never
            // reaches the data layer.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                // Unlike the other gateways, the Id is passed on without a cast to long.
                paramIslem.EbysIcerikSablonBilgisi = new EbysIcerikSablonCI().OkuId(paramIslem.EbysIcerikSablonBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysIcerikSablonBilgisi = new EbysIcerikSablonCI().Kayit(paramIslem.EbysIcerikSablonBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // After the cancel, a non-empty SonucAciklama is reported back as IslemSonuc true,
                // with the text in IslemSonucAciklama.
                paramIslem.EbysIcerikSablonBilgisi = new EbysIcerikSablonCI().Iptal(paramIslem.EbysIcerikSablonBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysIcerikSablonBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysIcerikSablonBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            // Commands other than OKUID, KAYIT and IPTAL return null.
            return null;
        }

        /// <summary>
        /// EbysIcerikSablon Listesini Çeker
        /// </summary>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public DataSet GridListe(EbysIcerikSablonType paramIslem)
        {
            EbysIcerikSablonType paramGeri = new EbysIcerikSablonType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The list is filtered by user and type taken from the envelope's search fields.
            paramGeri.gridListe = new EbysIcerikSablonCI().gridDoldur(paramIslem.aramaKullaniciId, paramIslem.aramaTur);
            return paramGeri.gridListe;
        }


    }
}
