/*
 * Serves OKUID, KAYIT and IPTAL commands and two list queries for EbysEvrakZimmetPersonel records.
 * Each one goes to EbysEvrakZimmetPersonelCI after ServisIstekIslemCI.IstekKontrol has seen the
 * request's ServisKontrol. Islem returns the object it received with the record swapped for the CI
 * result, or null for an unknown command.
 */
using Ebys.Lib.CInterface;
using System.Data;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysEvrakZimmetPersonel
    /// </summary>
    public class EbysEvrakZimmetPersonel : IEbysEvrakZimmetPersonel
    {
        /// <summary>
        /// ISlem
        /// EbysEvrakZimmetPersonel
        /// OKUID
        /// KAYIT
        /// IPTAL
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysEvrakZimmetPersonelType Islem(string komut, EbysEvrakZimmetPersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                // Reads by the incoming record's Id and replaces the whole record.
                paramIslem.EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelCI().OkuId(paramIslem.EbysEvrakZimmetPersonelBilgisi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                // Saving here runs without a transaction scope and sets no result flags.
                paramIslem.EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelCI().Kayit(paramIslem.EbysEvrakZimmetPersonelBilgisi, paramIslem.ServisKontrol);

                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelCI().Iptal(paramIslem.EbysEvrakZimmetPersonelBilgisi, paramIslem.ServisKontrol);

                // Only a non-empty SonucAciklama sets IslemSonuc true and copies the text. An
                // empty one leaves both as sent, and the text must not be null.
                if (paramIslem.EbysEvrakZimmetPersonelBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakZimmetPersonelBilgisi.SonucAciklama;
                }

                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// ZimmeteGonderilenPersonleListesi
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet ZimmeteGonderilenPersonleListesi(EbysEvrakZimmetPersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakZimmetPersonelType rIslem = new EbysEvrakZimmetPersonelType();
            // The list query takes type, unit id, document id and name, plus
            // aramaHavaleEdilenBirimiGetir, all passed as they arrive.
            rIslem.gridListe = new EbysEvrakZimmetPersonelCI().ZimmetGonderilenPersonle(paramIslem.aramaTuru, paramIslem.aramaBirimID, paramIslem.aramaEvrakID, paramIslem.aramaAdi, paramIslem.aramaHavaleEdilenBirimiGetir);
            return rIslem.gridListe;
        }

        /// <summary>
        /// ZimmetPersonelListesi
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet ZimmetPersonelListesi(EbysEvrakZimmetPersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysEvrakZimmetPersonelType rIslem = new EbysEvrakZimmetPersonelType();
            // Besides the shared search fields, this list also passes aramaPersonelID and
            // aramaVekaletAlanPersonelID.
            rIslem.gridListe = new EbysEvrakZimmetPersonelCI().ZimmetPersonelListesi(paramIslem.aramaTuru, paramIslem.aramaBirimID, paramIslem.aramaEvrakID, paramIslem.aramaAdi, paramIslem.aramaPersonelID, paramIslem.aramaVekaletAlanPersonelID);
            return rIslem.gridListe;
        }

    }
}
