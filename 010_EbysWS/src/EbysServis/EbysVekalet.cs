/*
 * Serves delegation records through EbysVekaletCI. Each call first runs the request check on
 * ServisKontrol. Islem reads by Id or by the delegating unit, saves or cancels, and returns the
 * request with the record field replaced, or null for other commands. Two list methods return a
 * DataSet of delegations and of delegation log entries.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysVekalet kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysVekalet : IEbysVekalet
    {
        /// <summary>
        /// EbysVekalet kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysVekaletType Islem(string komut, EbysVekaletType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysVekaletBilgisi = new EbysVekaletCI().OkuId(paramIslem.EbysVekaletBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY looks up the delegation by the record's VerenBirimId.
                paramIslem.EbysVekaletBilgisi = new EbysVekaletCI().OkuKey(paramIslem.EbysVekaletBilgisi.VerenBirimId);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysVekaletBilgisi = new EbysVekaletCI().Kayit(paramIslem.EbysVekaletBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // A non-empty SonucAciklama on the cancelled record sets IslemSonuc and copies the
                // text. An empty one leaves both fields as the caller sent them.
                paramIslem.EbysVekaletBilgisi = new EbysVekaletCI().Iptal(paramIslem.EbysVekaletBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysVekaletBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysVekaletBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        public DataSet GridListe(EbysVekaletType paramIslem)
        {
            EbysVekaletType paramGeri = new EbysVekaletType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Five search fields go to the grid query: type, code, name, user and the delegating
            // staff member.
            paramGeri.gridListe = new EbysVekaletCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaKullaniciId, paramIslem.aramaVerenPersonelId);
            return paramGeri.gridListe;
        }

        public DataSet VekaletLogListe(EbysVekaletType paramIslem)
        {
            EbysVekaletType paramGeri = new EbysVekaletType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The log query takes a log id, a staff id, two dates, with aramaLogTarih1 passed
            // before aramaLogTarih2, and a user id. All are forwarded from the request without
            // change.
            paramGeri.gridListe = new EbysVekaletCI().VekaletLog(paramIslem.aramalogID, paramIslem.aramaLogPersonelID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return paramGeri.gridListe;
        }
    }
}
