/*
 * Defines the VW_MAKSBAGIMSIZ view: one row per MAKSBAGIMSIZBOLUM record reached from MAKSMAHALLE
 * through MAKSYOLORTAHATYON and MAKSNUMARATAJ. Each row carries mahalle, road, door, numarataj and
 * MAKSYAPI columns and the registration dates of the numarataj, bagimsiz bolum and yapi rows.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtV_MaksBagimsiz: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtView v = new VtView();
            v.ObjeAd = "VW_MAKSBAGIMSIZ";

            vtObje = v;
            // BB.KIMLIKNO IS NOT NULL drops every row whose chain fails to reach
            // MAKSBAGIMSIZBOLUM, so MAKSYOLORTAHATYON, MAKSNUMARATAJ and BB must all match.
            // MAKSYOLORTAHAT, MAKSYOL and MAKSYAPI may still be missing, giving null columns. For
            // a missing row, NVL turns the null PASIFMI into 0, so the check passes. PASIFMI is
            // not checked on N, BB or YA.
            v.Sql = @"CREATE OR REPLACE VIEW VW_MAKSBAGIMSIZ
                    AS
                    SELECT M.KIMLIKNO        MAHALEKODU,
                           M.AD              MAHALLEADI,
                           YY.UAVTKODU       SOKKAKKODU,
                           YT.YOLKIMLIKNO,
                           Y.AD              SOKAKAD,
                           N.KAPINO,
                           N.KIMLIKNO        BINANO,
                           BB.KIMLIKNO       ICKAPIADRESNO,
                           BB.BAGIMSIZBOLUMNO,
                           BB.AD             BAGIMSIZBOLUMAD,
                           bb.KATNO,
                           YA.AD             YAPIADI,
                           YA.SITEVEYAKOOPERATIFADI,
                           YA.PAFTAADI,
                           YA.PAFTANO,
                           YA.ADANO,
                           ya.PARSELNO,
                           BB.GUID,
                           YY.OBJECTID       YOLORTAHATOBJECTID,
                           N.OBJECTID        NUMARATAJOBJECTID,
                           N.KAYITTARIH      NUMKAYITTARIH,
                           BB.KAYITTARIH     BBKAYITTARIH,
                           YA.KAYITTARIH     YAPIKAYITTARIH
                      FROM MAKSMAHALLE  M
                           LEFT JOIN MAKSYOLORTAHATYON YY ON M.GUID = YY.MAHALLEID
                           LEFT JOIN MAKSYOLORTAHAT YT ON YT.GUID = YY.YOLORTAHATID
                           LEFT JOIN MAKSYOL Y ON Y.GUID = YT.YOLID
                           LEFT JOIN MAKSNUMARATAJ N ON YY.GUID = N.YOLORTAHATYONID
                           LEFT JOIN MAKSBAGIMSIZBOLUM BB ON BB.NUMARATAJID = N.GUID
                           LEFT JOIN MAKSYAPI YA ON YA.GUID = BB.YAPIID
                     WHERE BB.KIMLIKNO IS NOT NULL AND NVL(M.PASIFMI,0)=0 AND NVL(Y.PASIFMI,0)=0 AND NVL(YT.PASIFMI,0)=0 AND NVL(YY.PASIFMI,0)=0";

            return vtObje;
        }

    }
}
