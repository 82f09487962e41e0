/*
 * Handles EbysTasimaLog records. Islem supports only OKUID and KAYIT, with no IPTAL, and returns
 * null for anything else. GridListe lists records by aramaTuru, aramaKodu and aramaAdi. Each call
 * checks ServisKontrol before creating EbysTasimaLogCI.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysTasimaLog : IEbysTasimaLog
    {
        public EbysTasimaLogType Islem(string komut, EbysTasimaLogType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysTasimaLogBilgisi = new EbysTasimaLogCI().OkuId(paramIslem.EbysTasimaLogBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // KAYIT passes ServisKontrol on with the record, unlike OKUID.
                paramIslem.EbysTasimaLogBilgisi = new EbysTasimaLogCI().Kayit(paramIslem.EbysTasimaLogBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }

            return null;
        }

        public DataSet GridListe(EbysTasimaLogType paramIslem)
        {
            EbysTasimaLogType per = new EbysTasimaLogType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysTasimaLogCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return per.gridListe;
        }
    }
}
