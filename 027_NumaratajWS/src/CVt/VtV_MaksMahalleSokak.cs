/*
 * Defines VW_MAKSMAHALESOKAK: the distinct mahalle and road pairs found by joining MAKSMAHALLE to
 * MAKSYOLORTAHATYON, MAKSYOLORTAHAT and MAKSYOL, leaving out rows with a nonzero PASIFMI in any of
 * them.
 */
using BelmeRo.Lib.Vt;
namespace Numarataj.WS.CVt
{
    public class VtV_MaksMahalleSokak: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtView v = new VtView();
            v.ObjeAd = "VW_MAKSMAHALESOKAK";

            vtObje = v;
            // There is no NOT NULL filter, so a mahalle with no road rows still appears once with
            // null road columns, because NVL turns the missing PASIFMI values into 0.
            v.Sql = @"CREATE OR REPLACE VIEW VW_MAKSMAHALESOKAK
                    AS
                SELECT DISTINCT M.KIMLIKNO      MAHALEKODU,
                                M.AD            MAHALLEADI,
                                YY.UAVTKODU     SOKKAKKODU,
                                YT.YOLKIMLIKNO,
                                Y.AD            SOKAKAD,
                                Y.GUID,
                                Y.KAYITTARIH
                  FROM MAKSMAHALLE  M
                       LEFT JOIN MAKSYOLORTAHATYON YY ON M.GUID = YY.MAHALLEID
                       LEFT JOIN MAKSYOLORTAHAT YT ON YT.GUID = YY.YOLORTAHATID
                       LEFT JOIN MAKSYOL Y ON Y.GUID = YT.YOLID 
                       WHERE NVL(M.PASIFMI,0)=0 AND NVL(Y.PASIFMI,0)=0 AND NVL(YT.PASIFMI,0)=0 AND NVL(YY.PASIFMI,0)=0";

            return vtObje;
        }

    }
}
