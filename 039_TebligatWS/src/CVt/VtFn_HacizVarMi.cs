/*
 * Defines the Oracle function FN_HACIZVARMI, which reports 1 when a tahakkuk detail row is linked
 * to at least one active haciz header and 0 otherwise, and hands it to VtOlustur as a VtFunction.
 */
namespace Tebligat.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtFn_HacizVarMi : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            var altyapiVeriTablosu = new VtFunction { ObjeAd = "FN_HACIZVARMI" };

            // Active means IPTALDURUMU=0 and TEBLIGDURUMU other than 2. The count is clamped to 0
            // or 1, so three matching detail rows still return 1, and any query error yields 0.
            altyapiVeriTablosu.Sql = altyapiVeriTablosu.Sql + @"CREATE OR REPLACE FUNCTION FN_HACIZVARMI
                     ( nTahakkukDetayId Number )                    
                     /* 0. Yok  */
                     /* 1. Var  */  
                     RETURN NUMBER AS
                     nAdet Number; 
                     BEGIN

                     nAdet := 0;
                     BEGIN                     
                     SELECT NVL(COUNT(*),0) INTO nAdet 
                     FROM BVKTEBHACIZDETAY D
                     INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                     WHERE B.IPTALDURUMU=0 AND B.TEBLIGDURUMU!=2 AND BVKTAHAKKUKDETAYID = nTahakkukDetayId;
                     EXCEPTION WHEN OTHERS THEN nAdet := 0;
                     END;
                     If nAdet IS NULL THEN nAdet:=0;END IF;
                     If nAdet < 0 THEN nAdet:=0;END IF;
                     If nAdet > 0 THEN nAdet:=1;END IF;
                     Return nAdet;
                     END;";

            return altyapiVeriTablosu;
        }
    }
}
