/*
 * Defines the Oracle function FN_HACIZVARAKASIYILNO, which builds a display label for the haciz
 * document behind a tahakkuk detail row, and hands it to VtOlustur as a VtFunction.
 */
namespace Tebligat.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtFn_HacizVarakasiYilNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var altyapiVeriTablosu = new VtFunction { ObjeAd = "FN_HACIZVARAKASIYILNO" };

            // It picks the highest header id among the detail row's entries, the same lookup
            // FN_HACIZTAHSILATKONTROL uses, without filtering out cancelled headers. It then joins
            // YILI and TEBLIGATNO, so YILI Y with TEBLIGATNO N gives 'Y YILI N NOLU HACIZ
            // VARAKASI'. With no header, or on any query error, the result stays at its initial
            // empty value.
            altyapiVeriTablosu.Sql = altyapiVeriTablosu.Sql + @"CREATE OR REPLACE FUNCTION FN_HACIZVARAKASIYILNO
                     ( pBvkTahakkukDetayId Number)
                    RETURN VARCHAR2 AS
                    sSonuc VARCHAR2(100);
                    nBaslikId NUMBER;
                    
                    BEGIN
                    nBaslikId:=0;
                    sSonuc:='';
                    
                    BEGIN 
                        SELECT DISTINCT(BVKTEBHACIZBASLIKID) INTO nBaslikId
                            FROM (SELECT MAX(BVKTEBHACIZBASLIKID) AS BVKTEBHACIZBASLIKID,BVKTAHAKKUKDETAYID FROM BVKTEBHACIZDETAY GROUP BY BVKTAHAKKUKDETAYID) D
                            INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId;
                        EXCEPTION WHEN OTHERS THEN nBaslikId:=0;
                    END;
                    if nBaslikId>0 
                        then 
                            BEGIN 
                                SELECT B.YILI||' YILI '||B.TEBLIGATNO||' NOLU HACIZ VARAKASI' INTO sSonuc
                                    FROM BVKTEBHACIZBASLIK B
                                    WHERE B.ID = nBaslikId;
                                EXCEPTION WHEN OTHERS THEN sSonuc:='';
                            END;
                    end if;
                    Return sSonuc;                             
                    END;";

            return altyapiVeriTablosu;
        }

    }
}
