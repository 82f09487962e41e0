/*
 * Answers property declaration queries by building a fresh response object per call, filling its
 * Data with DataTables returned by EmlakBeyanTahakkukCI queries. SicilOkuKey and
 * TopluBeyanKopyalama run ServisKontrol through ServisIstekIslemCI.IstekKontrol before querying.
 */
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using System.Data;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// Emlak beyan arama servisi
    /// </summary>
    public class EmlakBeyanAramaSV: IEmlakBeyanAramaSV
    {
        /// <summary>
        /// Sicil oku key
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public EmlakBeyanTahakkukType SicilOkuKey(EmlakBeyanTahakkukType pType)
        {
            EmlakBeyanTahakkukType iType = new EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The sicil read by SicilKodu supplies the Id that both following queries use.
            iType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            DataTable dtAktif = new EmlakBeyanTahakkukCI().EmlakSicilAktifSayisi(pType.BolgeId, iType.Sicil.Id);
            // Added first, so callers find the active count at table index 0 and the debt table at
            // index 1.
            iType.Data.Tables.Add(dtAktif);

            DataTable dt = new EmlakBeyanTahakkukCI().BeyanSicilBorc(0, iType.Sicil.Id);
            iType.Data.Tables.Add(dt);

            return iType;
        }

        public RaporAdaPaftaType AdaPaftaListesi(RaporAdaPaftaType paramIslem)
        {
            RaporAdaPaftaType iType = new RaporAdaPaftaType();

             // The whole request object is passed on as the query's parameters.
             DataTable datatable = new EmlakBeyanTahakkukCI().AdaPaftaListesi(paramIslem);
             iType.Data.Tables.Add(datatable);
            return iType;

        }

        public RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType paramIslem)
        {
            RaporAdaPaftaType iType = new RaporAdaPaftaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The request goes on unchanged, and its single result table is returned.
            DataTable datatable = new EmlakBeyanTahakkukCI().TopluBeyanKopyalama(paramIslem);
            iType.Data.Tables.Add(datatable);
            return iType;

        }
    }
}
