/*
 * Lists rent declarations that are still open and had net accruals in the year before IslemYili
 * but none in IslemYili, limited to contracts spanning more than 366 days. The rows are returned
 * as a DataTable named RAPOR.
 */
using Kira.Lib.CInterface;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Kent.Common;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Data;

namespace Kira.WS.KiraServis
{
    public class KiraAnalizlerSV:IKiraAnalizlerSV
    {
      /// <summary>
      /// 3. Yıl Tahakkuku Girilecek Takip Eden Kontrolü
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public AnalizlerType TahakkukKontrol(AnalizlerType pType)
        {
            AnalizlerType analizC = new AnalizlerType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // T1 and T2 sum TOPLAM minus IPTALTOPLAM per declaration, for IslemYili N and for N-1.
            // NVL turns a missing sum into 0, so a row qualifies when year N-1 nets above zero and
            // year N nets exactly zero or has no accrual rows.
            string komut = "SELECT B.SICILKODU,B.SICILADI,SICILSOYADI,FN_BVKBEYANBOLUMTIPIADI(B.BEYANTIPI) BOLUMTIPIADI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) BEYANTIPIADI,B.SICILBEYANSIRA,T1.TOPLAM1,T2.TOPLAM2 FROM V_BVKBEYAN B " +
            "LEFT JOIN(SELECT BVKBEYANID, SUM(TOPLAM-IPTALTOPLAM) TOPLAM1 FROM  V_BVKTAHAKKUKDETAY WHERE YILI = " + ObjeDonustur.KentLong(pType.IslemYili) + " GROUP BY BVKBEYANID )  T1 ON B.BVKBEYANID = T1.BVKBEYANID "+
            "LEFT JOIN(SELECT BVKBEYANID, SUM(TOPLAM-IPTALTOPLAM) TOPLAM2 FROM  V_BVKTAHAKKUKDETAY WHERE YILI = " + ObjeDonustur.KentLong(pType.IslemYili-1) + " GROUP BY BVKBEYANID )  T2 ON B.BVKBEYANID = T2.BVKBEYANID "+
            "INNER JOIN BVKBEYANDETAYKIRA KD ON  B.BVKBEYANID = KD.BVKBEYANID           "+
            "WHERE B.BEYANKAPANMISMI = 0 AND NVL(T2.TOPLAM2,0)> 0  AND NVL(T1.TOPLAM1,0)= 0 " +
              "AND KD.SOZLESMEBITISTARIHI-KD.SOZLESMEBASLAMATARIHI>366";
            // Sicil code bounds are applied only when they are above 1, so a value of 0 or 1
            // leaves that end of the range open.
            if (pType.BslSicilKodu > 1)
            {
                komut += " AND  B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 1)
            {
                komut += " AND  B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            komut += " ORDER BY B.SICILKODU,B.BEYANTIPI,B.SICILBEYANSIRA";
            DataTable dt = VtIslem.ExecuteReader(komut);
            // The table is renamed before it is added, so callers can look it up in Data.Tables by
            // the name RAPOR.
            dt.TableName = "RAPOR";
            analizC.Data.Tables.Add(dt);
            return analizC;
        }
    }
}
