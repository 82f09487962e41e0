/*
 * Serves the OKUID, KAYIT and IPTAL commands and several list queries for EbysEvrakHavalePersonel
 * records through EbysEvrakHavalePersonelCI. Each method runs ServisIstekIslemCI.IstekKontrol on
 * ServisKontrol before anything else. In Islem only the save path runs inside a TransactionScope,
 * so the work Kayit enlists is committed only when Kayit returns no SonucAciklama text. The list
 * methods copy the request's search fields into a CI call and return its DataSet.
 */
using Ebys.Lib.CInterface;
using System.Data;
using BelmeRo.WS.CIslem;
using Ebys.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysEvrakHavalePersonel
    /// </summary>
    public class EbysEvrakHavalePersonel : IEbysEvrakHavalePersonel
    {
        /// <summary>
        /// ISlem
        /// EbysEvrakHavalePersonel
        /// OKUID
        /// KAYIT
        /// IPTAL
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysEvrakHavalePersonelType Islem(string komut, EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Commands are matched exactly, and an unknown one reaches the null return at the end.
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelCI().OkuId(paramIslem.EbysEvrakHavalePersonelBilgisi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                // The scope is opened after IstekKontrol, so only the work inside Kayit is covered
                // by the transaction.
                using (TransactionScope ts = new TransactionScope())
                {
                    paramIslem.EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelCI().Kayit(paramIslem.EbysEvrakHavalePersonelBilgisi, paramIslem.ServisKontrol);

                    // A non-empty SonucAciklama sets the result flags and disposes the scope
                    // without Complete, which rolls back what Kayit did inside it. IslemSonuc is
                    // then true alongside the rollback.
                    if (paramIslem.EbysEvrakHavalePersonelBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakHavalePersonelBilgisi.SonucAciklama;
                        ts.Dispose();
                        return paramIslem;
                    }

                    // Complete marks the work to be committed when the using block disposes the
                    // scope. If Kayit throws, this line is skipped, the using block rolls the
                    // transaction back and the exception propagates.
                    ts.Complete();
                }
                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                // Unlike KAYIT, cancelling runs without a transaction scope, and a non-empty
                // SonucAciklama only sets the result flags. The text must not be null.
                paramIslem.EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelCI().Iptal(paramIslem.EbysEvrakHavalePersonelBilgisi, paramIslem.ServisKontrol);

                if (paramIslem.EbysEvrakHavalePersonelBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakHavalePersonelBilgisi.SonucAciklama;
                }

                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// EvrakHavaleDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet PersonelHavaleListe(EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakHavalePersonelType rIslem = new EbysEvrakHavalePersonelType();

            // The search type, code and name go to HavaleDoldur unchanged; the temporary object
            // only carries the DataSet back.
            rIslem.gridListe = new EbysEvrakHavalePersonelCI().HavaleDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        /// <summary>
        /// PersonelDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet PersonelListe(EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakHavalePersonelType rIslem = new EbysEvrakHavalePersonelType();

            // PersonelListe, PersonelVekaletVerenleriDoldur and ZimmetPersonelListesi also pass
            // aramaAktif, while ZimmeteGonderilenPersonleListesi does not.
            rIslem.gridListe = new EbysEvrakHavalePersonelCI().PersonelDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return rIslem.gridListe;
        }
        /// <summary>
        /// PersonelVekaletVerenleriDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet PersonelVekaletVerenleriDoldur(EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakHavalePersonelType rIslem = new EbysEvrakHavalePersonelType();

            // Takes the same inputs as PersonelListe; only the CI method differs.
            rIslem.gridListe = new EbysEvrakHavalePersonelCI().PersonelVekaletVerenleriDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return rIslem.gridListe;
        }

        /// <summary>
        /// ZimmeteGonderilenPersonleListesi
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet ZimmeteGonderilenPersonleListesi(EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakHavalePersonelType rIslem = new EbysEvrakHavalePersonelType();
            // Only type, code and name are passed here.
            rIslem.gridListe = new EbysEvrakHavalePersonelCI().ZimmetGonderilenPersonle(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        /// <summary>
        /// ZimmetPersonelListesi
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet ZimmetPersonelListesi(EbysEvrakHavalePersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakHavalePersonelType rIslem = new EbysEvrakHavalePersonelType();
            // Uses the same four search fields as PersonelListe, sent to ZimmetPersonelListesi on
            // the CI.
            rIslem.gridListe = new EbysEvrakHavalePersonelCI().ZimmetPersonelListesi(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return rIslem.gridListe;
        }
    }
}
