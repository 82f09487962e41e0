/*
 * Supplies the definition of the Oracle function FN_HACIZTAHSILATKONTROL, which decides for one
 * tahakkuk detail row whether collection is allowed (0) or blocked (1). DorlezaVtObje wraps the
 * CREATE OR REPLACE text in a VtFunction named after the function, and VtOlustur collects that
 * object with the other table and function definitions for creation.
 */
namespace Tebligat.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtFn_HacizTahsilatKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var altyapiVeriTablosu = new VtFunction { ObjeAd = "FN_HACIZTAHSILATKONTROL" };

            // The function returns 0 unless ONAYLITAHSILAT in parameter row ID=1 is 1. It then
            // takes the highest haciz header id linked to the detail row and returns 0 if there is
            // none, or if that header is cancelled (IPTALDURUMU=1) or has TEBLIGDURUMU=2.
            // Otherwise, only for TEBLIGDURUMU=1, TAHSILATONAYDURUMU 1 maps to 0 and 0 maps to 1,
            // while any other value gives NULL from the CASE. A missing row or any query error
            // ends in 0. Example: flag 1, header not cancelled, TEBLIGDURUMU 1 and
            // TAHSILATONAYDURUMU 0 returns 1.
            altyapiVeriTablosu.Sql = altyapiVeriTablosu.Sql + @"CREATE OR REPLACE FUNCTION FN_HACIZTAHSILATKONTROL
                     ( pBvkTahakkukDetayId Number)
                    RETURN NUMBER AS
                    nSonuc NUMBER;
                    nParametreKontrol NUMBER;
                    nBaslikId NUMBER;
                    nKontrol NUMBER;
                    -- nSonuc=0 ise tahsil edilebilir nSonuc=1 ise tahsil edilemez. 
                    BEGIN
                    nBaslikId:=0;
                    nParametreKontrol:=0;
                    nKontrol:=0;
                    nSonuc:=0;
                    BEGIN 
                        SELECT ONAYLITAHSILAT INTO nParametreKontrol
                        FROM BVKTEBHACIZPARAMETRE WHERE ID=1;
                        EXCEPTION WHEN OTHERS THEN nParametreKontrol:=0;
                    END;
                    if nParametreKontrol=1 
                        then 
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
                                    SELECT CASE 
                                            WHEN B.IPTALDURUMU=1 THEN 1
                                            WHEN B.TEBLIGDURUMU=2 THEN 1
                                            ELSE 0 
                                            END INTO nKontrol
                                        FROM BVKTEBHACIZBASLIK B
                                        WHERE B.ID = nBaslikId;
                                        EXCEPTION WHEN OTHERS THEN nKontrol:=1;
                                    END;    
                                        if nKontrol=0 
                                            then 
                                                BEGIN
                                                    SELECT CASE B.TAHSILATONAYDURUMU when 1 then 0 when 0 then 1 end into nSonuc
                                                        FROM BVKTEBHACIZBASLIK B
                                                        WHERE B.TEBLIGDURUMU=1 AND B.ID = nBaslikId;
                                                    EXCEPTION WHEN OTHERS THEN nSonuc:=0;
                                                END;
                                        else nSonuc:=0; end if;
                                        
                            else nSonuc:=0; end if;
                    else nSonuc:=0; end if;                    
                    
                    Return nSonuc;                             
                    END;";

            // The returned VtFunction carries only the name and SQL text; nothing is executed
            // against the database here.
            return altyapiVeriTablosu;
        }

    }
}
