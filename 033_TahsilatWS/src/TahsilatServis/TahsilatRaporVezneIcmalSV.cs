/*
 * Produces a receipt summary for a date range and a year-to-date total from the
 * V_TAHSILATMAKBUZOZET view. SabitYukleme returns the vezne table to choose from. VezneIcmal runs
 * two queries in order and adds both results to one response. TAHSILATVEZNEICMAL holds one row per
 * vezne for the requested range. TAHSILATVEZNEYILIICMAL holds a single combined TOPLAM from the
 * first of January of the start year to the end date. Both queries use the same vezne filter,
 * built by VezneIdListe.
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
    public class TahsilatRaporVezneIcmalSV : ITahsilatRaporVezneIcmalSV
    {

        public VezneIcmalType SabitYukleme(VezneIcmalType pKriter)
        {
            VezneIcmalType d_isl = new VezneIcmalType();
            ServisIstekIslemCI.IstekKontrol(pKriter.ServisKontrol);
            // The vezne table is returned unchanged.
            DataTable tableVezne = new TahsilatVezneCI().ListeTable(1, 0, "");
            d_isl.Data.Tables.Add(tableVezne);
            return d_isl;
        }

        public VezneIcmalType VezneIcmal(VezneIcmalType pKriter)
        {
            VezneIcmalType d_isl = new VezneIcmalType();
            ServisIstekIslemCI.IstekKontrol(pKriter.ServisKontrol);

            // The requested start and end dates are selected as constant columns BASLANGICTARIHI
            // and BITISTARIHI, so every row carries its range. They are included even when
            // KentIsDate rejects a date and the filters below skip it.
            String sQueryMakbuz = @" SELECT VEZNEID,VEZNEKODU,VEZNEADI," + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi) + " BASLANGICTARIHI, " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            sQueryMakbuz +=
           @"BITISTARIHI, SUM(NORMAL)NORMAL,SUM(NORMALNAKIT)NORMALNAKIT,SUM(NORMALKREDI)NORMALKREDI,
                 SUM(POSTACEKI)POSTACEKI,SUM(POSTACEKINAKIT)POSTACEKINAKIT,SUM(POSTACEKIKREDI)POSTACEKIKREDI,
                 SUM(ELMAKBUZU)ELMAKBUZU, SUM(ELMAKBUZUNAKIT)ELMAKBUZUNAKIT, SUM(ELMAKBUZUKREDI)ELMAKBUZUKREDI,
                 SUM(MAHSUP) MAHSUP, SUM(MAHSUPNAKIT)MAHSUPNAKIT, SUM(MAHSUPKREDI)MAHSUPKREDI,
                 SUM(ICRAMAHSUP) ICRAMAHSUP, SUM(ICRAMAHSUPNAKIT)ICRAMAHSUPNAKIT, SUM(ICRAMAHSUPKREDI)ICRAMAHSUPKREDI,
                 SUM(KREDIKARTI) KREDIKARTI, SUM(KREDIKARTINAKIT)KREDIKARTINAKIT, SUM(KREDIKARTIKREDI)KREDIKARTIKREDI,
                 SUM(YEVMIYE) YEVMIYE, SUM(YEVMIYENAKIT)YEVMIYENAKIT, SUM(YEVMIYEKREDI)YEVMIYEKREDI,
                 SUM(BANKA) BANKA,  SUM(BANKANAKIT)BANKANAKIT, SUM(BANKAKREDI)BANKAKREDI,
                 SUM(IPTAL) IPTAL ,SUM(NORMAL)+SUM(POSTACEKI)+SUM(ELMAKBUZU)+SUM(MAHSUP)+SUM(ICRAMAHSUP)+SUM(KREDIKARTI) +SUM(YEVMIYE) +SUM(BANKA) TOPLAM  FROM V_TAHSILATMAKBUZOZET WHERE 1=1 ";

            // Each bound filters the rows only when KentIsDate accepts it.
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi))
                sQueryMakbuz = sQueryMakbuz + " AND MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(pKriter.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi))
                sQueryMakbuz = sQueryMakbuz + " AND MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);

            // The vezne filter is always added, so VezneId must contain at least one id.
            sQueryMakbuz = sQueryMakbuz + " AND VEZNEID IN (" + VezneIdListe(pKriter.VezneId) + ")";
            // Grouping by vezne alone gives one row per vezne for the whole range.
            sQueryMakbuz += " GROUP BY VEZNEID,VEZNEKODU,VEZNEADI  ";
            sQueryMakbuz += " ORDER BY VEZNEKODU ";

            DataTable tableMakbuz = new DataTable();
            tableMakbuz = VtIslem.ExecuteReader(sQueryMakbuz);
            tableMakbuz.TableName = "TAHSILATVEZNEICMAL";
            d_isl.Data.Tables.Add(tableMakbuz);

            // Without GROUP BY, this query yields one TOPLAM row that adds up all the selected
            // veznes together.
            sQueryMakbuz = " SELECT  SUM(NORMAL)+SUM(POSTACEKI)+SUM(ELMAKBUZU)+SUM(MAHSUP)+SUM(ICRAMAHSUP)+SUM(KREDIKARTI) +SUM(YEVMIYE) +SUM(BANKA) TOPLAM FROM V_TAHSILATMAKBUZOZET WHERE 1=1 ";
            // The start is moved back to the first of January of its year. A start in year Y
            // becomes the string "01.01.Y", which KentDate turns back into a date. The end bound
            // stays as requested.
            if (ObjeDonustur.KentIsDate(pKriter.BslMakbuzTarihi))
                sQueryMakbuz = sQueryMakbuz + " AND MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate("01.01." + ObjeDonustur.KentDateYil(pKriter.BslMakbuzTarihi).ToString()));
            if (ObjeDonustur.KentIsDate(pKriter.BtsMakbuzTarihi))
                sQueryMakbuz = sQueryMakbuz + " AND MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(pKriter.BtsMakbuzTarihi);
            sQueryMakbuz = sQueryMakbuz + " AND VEZNEID IN (" + VezneIdListe(pKriter.VezneId) + ")";
            // Reassigning tableMakbuz leaves the first table untouched, because it is already in
            // d_isl.Data.
            tableMakbuz = VtIslem.ExecuteReader(sQueryMakbuz);
            tableMakbuz.TableName = "TAHSILATVEZNEYILIICMAL";
            d_isl.Data.Tables.Add(tableMakbuz);

            return d_isl;
        }

        /// <summary>
        /// Cleans the id list, so " 4, 07" becomes "4,7". Any piece that is not an Int64, including
        /// an empty one, throws before the SQL runs.
        /// </summary>
        private static String VezneIdListe(object pVezneId)
        {
            String[] parcalar = ObjeDonustur.KentString(pVezneId).Split(',');
            for (int i = 0; i < parcalar.Length; i++)
                parcalar[i] = Int64.Parse(parcalar[i].Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return String.Join(",", parcalar);
        }


    }
}
