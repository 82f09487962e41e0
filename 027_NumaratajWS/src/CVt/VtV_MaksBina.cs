/*
 * Defines VW_MAKSBINA, which follows the same join path as VW_MAKSBAGIMSIZ but stops at
 * MAKSNUMARATAJ. It joins MAKSYAPI on N.YAPIID instead of through a bagimsiz bolum row, and also
 * exposes N.GEOM.
 */
using BelmeRo.Lib.Vt;
namespace Numarataj.WS.CVt
{
    public class VtV_MaksBina: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtView v = new VtView();
            v.ObjeAd = "VW_MAKSBINA";

            vtObje = v;
            // N.KIMLIKNO IS NOT NULL keeps only rows with a numarataj match, while MAKSYOL,
            // MAKSYOLORTAHAT and MAKSYAPI stay optional. A yön row with three numarataj rows
            // yields three view rows. Only M, Y, YT and YY are filtered on PASIFMI.
            v.Sql = @"CREATE OR REPLACE VIEW VW_MAKSBINA
                    AS
                     SELECT M.KIMLIKNO        MAHALEKODU,
                           M.AD              MAHALLEADI,
                           YY.UAVTKODU       SOKKAKKODU,
                           YT.YOLKIMLIKNO,
                           Y.AD              SOKAKAD,
                           N.KAPINO,
                           N.KIMLIKNO        BINANO,
                           YA.AD             YAPIADI,
                           YA.SITEVEYAKOOPERATIFADI,
                           YA.PAFTAADI,
                           YA.PAFTANO,
                           YA.ADANO,
                           ya.PARSELNO,
                           N.GUID,
                           N.GEOM,
                           YY.OBJECTID       YOLORTAHATOBJECTID,
                           N.OBJECTID        NUMARATAJOBJECTID,
                           N.KAYITTARIH      NUMKAYITTARIH,
                           YA.KAYITTARIH     YAPIKAYITTARIH
                      FROM MAKSMAHALLE  M
                           LEFT JOIN MAKSYOLORTAHATYON YY ON M.GUID = YY.MAHALLEID
                           LEFT JOIN MAKSYOLORTAHAT YT ON YT.GUID = YY.YOLORTAHATID
                           LEFT JOIN MAKSYOL Y ON Y.GUID = YT.YOLID
                           LEFT JOIN MAKSNUMARATAJ N ON YY.GUID = N.YOLORTAHATYONID
                           LEFT JOIN MAKSYAPI YA ON YA.GUID = N.YAPIID
                                WHERE N.KIMLIKNO IS NOT NULL AND NVL(M.PASIFMI,0)=0 AND NVL(Y.PASIFMI,0)=0 AND NVL(YT.PASIFMI,0)=0 AND NVL(YY.PASIFMI,0)=0";

            return vtObje;
        }

    }
}
