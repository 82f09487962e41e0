/*
 * Serves message records through EbysMesajCI. Each call first runs the request check on
 * ServisKontrol. Islem handles OKUID, KAYIT and IPTAL, writes the result into the request's record
 * field and returns the request, or null for other commands. PersonelListe returns a staff DataSet
 * for the given search fields.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysMesaj kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysMesaj : IEbysMesaj
    {
        /// <summary>
        /// EbysMesaj kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysMesajType Islem(string komut, EbysMesajType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysMesajBilgisi = new EbysMesajCI().OkuId(paramIslem.EbysMesajBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysMesajBilgisi = new EbysMesajCI().Kayit(paramIslem.EbysMesajBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // After cancelling, a non-empty SonucAciklama sets IslemSonuc and copies the text.
                // An empty one changes neither field.
                paramIslem.EbysMesajBilgisi = new EbysMesajCI().Iptal(paramIslem.EbysMesajBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysMesajBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysMesajBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }
        public DataSet PersonelListe(EbysMesajType paramIslem)
        {
            EbysMesajType paramGeri = new EbysMesajType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Staff listing passes the search type, unit id and name, in that order.
            paramGeri.gridListe = new EbysMesajCI().PersonelDoldur(paramIslem.aramaTuru,paramIslem.aramaBirimID,paramIslem.aramaAdi);
            return paramGeri.gridListe;
        }
    }
}
