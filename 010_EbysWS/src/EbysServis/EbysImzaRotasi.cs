/*
 * Serves signature routes and their detail rows through EbysImzaRotasiCI. Each call first runs the
 * request check on ServisKontrol. Islem reads a route by Id or by unit and saves or cancels it
 * inside a TransactionScope. It commits only when the business call returns an empty
 * SonucAciklama. IslemDetay saves or cancels detail rows without a transaction scope. The two list
 * methods pass search fields from the request to the grid queries and return the DataSet.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;
using System.Transactions;


namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// İmza Rotası için WebService geçid dosyası
    /// </summary>
    public class EbysImzaRotasi : IEbysImzaRotasi
    {

        /// <summary>
        /// İmza Rotasına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysImzaRotasiType Islem(string komut, EbysImzaRotasiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().OkuId(paramIslem.EbysImzaRotasiBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY reads the route by the record's EbysBirimID instead of its Id.
                paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().OkuKey(paramIslem.EbysImzaRotasiBilgisi.EbysBirimID);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // An ambient transaction covers the save, so database work inside Kayit that
                // enlists in it commits or rolls back as a unit.
                using (TransactionScope scope = new TransactionScope())
                {
                    paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().Kayit(paramIslem.EbysImzaRotasiBilgisi, paramIslem.ServisKontrol);
                    if (paramIslem.EbysImzaRotasiBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysImzaRotasiBilgisi.SonucAciklama;
                        // Returning without calling Complete leaves the transaction uncommitted,
                        // so the enlisted work from Kayit is rolled back. The caller still
                        // receives the record with IslemSonuc true and the message.
                        scope.Dispose();
                        return paramIslem;
                    }
                    // Complete is reached only when SonucAciklama is empty, and the commit happens
                    // when the using block disposes the scope.
                    scope.Complete();
                }
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // Cancellation uses the same rule: a non-empty SonucAciklama rolls back, and an
                // empty one commits.
                using (TransactionScope scope = new TransactionScope())
                {
                    paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().Iptal(paramIslem.EbysImzaRotasiBilgisi, paramIslem.ServisKontrol);
                    if (paramIslem.EbysImzaRotasiBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysImzaRotasiBilgisi.SonucAciklama;
                        scope.Dispose();
                        return paramIslem;
                    }
                    scope.Complete();
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Rota Detay Bilgilerini Kaydeder.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysImzaRotasiDetayType IslemDetay(string komut, EbysImzaRotasiDetayType paramIslem)
        {
            // Detail operations accept only KAYIT and IPTAL, with no transaction scope. OKUID or
            // any other command returns null.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "KAYIT")
            {
                paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().KayitDetay(paramIslem.EbysImzaRotasiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysImzaRotasiBilgisi = new EbysImzaRotasiCI().IptalDetay(paramIslem.EbysImzaRotasiBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysImzaRotasiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysImzaRotasiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }



        /// <summary>
        /// Rota Listeleme işlemi yapılır.
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>

        public DataSet GridListe(EbysImzaRotasiType paramIslem)
        {
            EbysImzaRotasiType paramGeri = new EbysImzaRotasiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Five search fields go to the route grid query in this order: type, code, name, user
            // and unit.
            paramGeri.gridListe = new EbysImzaRotasiCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaKullaniciId, paramIslem.aramaBirimId);
            return paramGeri.gridListe;
        }

        /// <summary>
        /// Rota Detayları Listeleme işlemi yapılır.
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet GridDetayListe(EbysImzaRotasiDetayType paramIslem)
        {
            EbysImzaRotasiDetayType paramGeri = new EbysImzaRotasiDetayType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Detail listing forwards only the type, code and name search fields.
            paramGeri.gridListe = new EbysImzaRotasiCI().gridDetayDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return paramGeri.gridListe;
        }
    }
}
