using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_PESINODEMEINDIRIMIORAN, the early-payment discount rate that
    /// FN_PESINODEMEINDIRIMIHESAP applies: 0 when the tax item grants no discount, otherwise the
    /// declaration's rate in GENTHKKESECRIMISIL when above 0, else the item's own rate.
    /// </summary>
    public class VtFn_PesinOdemeIndirimiOran : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_PESINODEMEINDIRIMIORAN";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_PESINODEMEINDIRIMIORAN
                     ( pBVKBEYANID Number, pSbtVergiKalemiId Number )
                    RETURN NUMBER AS
                    xUygulanir Number;
                    xOran Number;
                    xOranBeyan Number;

                    BEGIN
                    xUygulanir := 0;
                    xOran := 0;
                    xOranBeyan := 0;
                    BEGIN
                        select PESINODEMEINDIRIMIUYGULANIR, PESINODEMEINDIRIMORANI into xUygulanir, xOran
                          from sbtvergikalemi where id = pSbtVergiKalemiId;
                    EXCEPTION WHEN OTHERS THEN xUygulanir := 0;
                    END;
                    if NVL(xUygulanir,0) <> 1 then Return 0; end if;

                    SELECT COUNT(*) INTO xOranBeyan FROM GENTHKKESECRIMISIL WHERE BVKBEYANID = pBVKBEYANID;
                    if xOranBeyan > 0 then
                       SELECT MAX(PESINODEMEINDIRIMORANI) INTO xOranBeyan FROM GENTHKKESECRIMISIL WHERE BVKBEYANID = pBVKBEYANID;
                       if xOranBeyan > 0 then xOran := xOranBeyan; end if;
                    end if;

                    Return NVL(xOran, 0);
                    END;";
            return vtFonk;
        }
    }
}
