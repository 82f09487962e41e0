using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_BVKODEMEEMRIBILGI, which returns 'BELGE TARİHİ:' followed by the latest date
    /// of an uncancelled payment order (BVKTEBODEMEBASLIK) that holds the accrual detail, as
    /// FN_HACIZVARAKASIBILGISI does for seizure notices; an empty string when there is none.
    /// </summary>
    public class VtFn_BvkOdemeEmriBilgi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_BVKODEMEEMRIBILGI";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKODEMEEMRIBILGI( xBVKTAHAKKUKDETAYID number)
                        RETURN varchar2
                        AS  nODEMEEMRIBILGI Varchar2(50);
                        BEGIN
                            nODEMEEMRIBILGI := '';
                            BEGIN
                            SELECT 'BELGE TARİHİ:'|| TO_CHAR(MAX(B.BELGETARIHI), 'DD.MM.YYYY') INTO nODEMEEMRIBILGI FROM BVKTEBODEMEDETAY D
                            INNER JOIN BVKTEBODEMEBASLIK B ON D.BVKTEBODEMEBASLIKID=B.ID
                            WHERE B.IPTALDURUMU=0 AND D.BVKTAHAKKUKDETAYID=xBVKTAHAKKUKDETAYID
                            HAVING COUNT(*) > 0;
                            EXCEPTION WHEN OTHERS THEN nODEMEEMRIBILGI := '';
                            END;
                           RETURN nODEMEEMRIBILGI ;
                        END;";
            return vtFonk;
        }
    }
}
