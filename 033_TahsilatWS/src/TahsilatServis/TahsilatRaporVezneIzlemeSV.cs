/*
 * Serves a monitoring view of receipts from V_TAHSILATMAKBUZOZET. It checks the request, builds
 * one SQL string that groups receipt sums by vezne and date, runs it with VtIslem.ExecuteReader,
 * and returns the rows as TAHSILATIZLEMEVEZNEICMAL. Unlike the other summary services, this one
 * applies no vezne filter and no end date.
 */
using System;
using Tahsilat.Lib.CInterface;
using System.ServiceModel;
using Tahsilat.WS.CIslem;
using System.Data;
using Tahsilat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using Kent.Common;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatRaporVezneIzlemeSV : ITahsilatRaporVezneIzlemeSV
    {



        public VezneIzleType VezneIzleme(VezneIzleType pKriter)
        {
            VezneIzleType d_isl = new VezneIzleType();
            ServisIstekIslemCI.IstekKontrol(pKriter.ServisKontrol);

            String sQueryMakbuz = "";

            // Same sum columns as the other summaries. TOPLAM leaves out IPTAL and the NAKIT/KREDI
            // splits. There is no WHERE 1=1, so the single optional filter below opens with WHERE.
            sQueryMakbuz = @" SELECT VEZNEID,VEZNEKODU,VEZNEADI,MAKBUZTARIHI,SUM(NORMAL)NORMAL,SUM(NORMALNAKIT)NORMALNAKIT,SUM(NORMALKREDI)NORMALKREDI,
                 SUM(POSTACEKI)POSTACEKI,SUM(POSTACEKINAKIT)POSTACEKINAKIT,SUM(POSTACEKIKREDI)POSTACEKIKREDI,
                 SUM(ELMAKBUZU)ELMAKBUZU, SUM(ELMAKBUZUNAKIT)ELMAKBUZUNAKIT, SUM(ELMAKBUZUKREDI)ELMAKBUZUKREDI,
                 SUM(MAHSUP) MAHSUP, SUM(MAHSUPNAKIT)MAHSUPNAKIT, SUM(MAHSUPKREDI)MAHSUPKREDI,
                 SUM(ICRAMAHSUP) ICRAMAHSUP, SUM(ICRAMAHSUPNAKIT)ICRAMAHSUPNAKIT, SUM(ICRAMAHSUPKREDI)ICRAMAHSUPKREDI,
                 SUM(KREDIKARTI) KREDIKARTI, SUM(KREDIKARTINAKIT)KREDIKARTINAKIT, SUM(KREDIKARTIKREDI)KREDIKARTIKREDI,
                 SUM(YEVMIYE) YEVMIYE, SUM(YEVMIYENAKIT)YEVMIYENAKIT, SUM(YEVMIYEKREDI)YEVMIYEKREDI,
                 SUM(BANKA) BANKA,  SUM(BANKANAKIT)BANKANAKIT, SUM(BANKAKREDI)BANKAKREDI,
                 SUM(IPTAL) IPTAL ,SUM(NORMAL)+SUM(POSTACEKI)+SUM(ELMAKBUZU)+SUM(MAHSUP)+SUM(ICRAMAHSUP)+SUM(KREDIKARTI) +SUM(YEVMIYE) +SUM(BANKA) TOPLAM  FROM V_TAHSILATMAKBUZOZET ";

            // Matches a single day by equality. With no valid start date the query covers every
            // date. BtsMakbuzTarihi and VezneId are never read, so all veznes appear.
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi))
                sQueryMakbuz = sQueryMakbuz + " WHERE MAKBUZTARIHI = " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            // One row per vezne and date, ordered by VEZNEKODU and then by date.
            sQueryMakbuz += " GROUP BY VEZNEID,VEZNEKODU,VEZNEADI,MAKBUZTARIHI ";
            sQueryMakbuz += " ORDER BY VEZNEKODU,MAKBUZTARIHI ";

            DataTable tableMakbuz = new DataTable();
            tableMakbuz = VtIslem.ExecuteReader(sQueryMakbuz);
            tableMakbuz.TableName = "TAHSILATIZLEMEVEZNEICMAL";
            d_isl.Data.Tables.Add(tableMakbuz);

            return d_isl;
        }

    }
}
