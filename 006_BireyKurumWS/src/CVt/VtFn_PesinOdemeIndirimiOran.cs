using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_PESINODEMEINDIRIMORAN, the early-payment discount rate of a declaration's tax
    /// item that the accrual views show beside PESINODEMEINDIRIMIUYGULANIR: the declaration's rate
    /// in GENTHKKESECRIMISIL when above 0, as FN_PESINODEMEINDIRIMIHESAP takes it, else the item's
    /// own rate.
    /// </summary>
    public class VtFn_PesinOdemeIndirimiOran : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_PESINODEMEINDIRIMORAN";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_PESINODEMEINDIRIMORAN
                     ( pBVKBEYANID Number, pSbtVergiKalemiId Number )
                    RETURN NUMBER AS
                    xOran Number;
                    xOranBeyan Number;

                    BEGIN
                    xOran := 0;
                    xOranBeyan := 0;
                    BEGIN
                        select PESINODEMEINDIRIMORANI into xOran from sbtvergikalemi where id = pSbtVergiKalemiId;
                    EXCEPTION WHEN OTHERS THEN xOran := 0;
                    END;

                    BEGIN
                        SELECT MAX(PESINODEMEINDIRIMORANI) INTO xOranBeyan FROM GENTHKKESECRIMISIL WHERE BVKBEYANID = pBVKBEYANID;
                    EXCEPTION WHEN OTHERS THEN xOranBeyan := 0;
                    END;
                    if NVL(xOranBeyan,0) > 0 then xOran := xOranBeyan; end if;

                    Return NVL(xOran, 0);
                    END;";
            return vtFonk;
        }
    }
}
