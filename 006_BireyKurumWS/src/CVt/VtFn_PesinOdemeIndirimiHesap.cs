/*
 * Defines an Oracle function that computes the early-payment discount on one amount. It returns a
 * percentage of pTutar when the tax item allows the discount and the due date falls within the
 * item's option days, and 0 otherwise. The rate comes from SBTVERGIKALEMI, unless
 * GENTHKKESECRIMISIL holds a positive rate for the declaration, which then replaces it.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_PesinOdemeIndirimiHesap : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The descriptor carries only the object name and the CREATE OR REPLACE script, so
            // running the script again replaces an existing function of that name.
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_PESINODEMEINDIRIMIHESAP";
            // A zero tax item id, declaration id or amount sets xKontrol, skips every query and
            // returns 0. An unknown tax item id raises NO_DATA_FOUND out of the function, because
            // the inner block has no handler. The COUNT guards the rate select against zero rows,
            // but two rows for one declaration would raise TOO_MANY_ROWS. The day difference is
            // today minus the due date. Paying 10 days early gives -10, and with 0 option days -10
            // < 0 applies the rate: 1000 at 5 gives 50.
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_PESINODEMEINDIRIMIHESAP
                     ( pBVKBEYANID Number, pSbtVergiKalemiId Number, pVadeTarihi Date, pTutar Number )
                    RETURN NUMBER AS
                    nIndirimTutari NUMBER(18,2);
                    xKontrol Number;
                    xPesinOdemeIndirimiUygulanir Number;
                    xPesinOdemeIndirimiOpsiyonGun Number;
                    xPesinOdemeIndirimOrani Number;
                    xPesinOdemeIndirimOrani1 Number;
                    xTarihlerArasiGunFarki Number;

                    BEGIN
                    
                    nIndirimTutari := 0;
                    xKontrol := 0;
                    xPesinOdemeIndirimiUygulanir := 0;
                    xPesinOdemeIndirimiOpsiyonGun := 0;
                    xPesinOdemeIndirimOrani := 0;
                    xPesinOdemeIndirimOrani1 := 0;
           
                    if pSbtVergiKalemiId = 0 then xKontrol:=1; END IF;
                    if pTutar = 0 then xKontrol:=1; END IF;

                    if pBVKBEYANID = 0 then xKontrol:=1; END IF;
                    if pTutar = 0 then xKontrol:=1; END IF; 
                    
                    BEGIN
                    
                    if xKontrol=0 
                    then 
                            select PESINODEMEINDIRIMIUYGULANIR, PESINODEMEINDIRIMIOPSIYONGUN, PESINODEMEINDIRIMORANI 
                            into 
                            xPesinOdemeIndirimiUygulanir, xPesinOdemeIndirimiOpsiyonGun, xPesinOdemeIndirimOrani
                            from sbtvergikalemi where id = pSbtVergiKalemiId;
                    
                        if xPesinOdemeIndirimiUygulanir = 1
                        then
                            SELECT COUNT(*) INTO xPesinOdemeIndirimOrani1 FROM GENTHKKESECRIMISIL WHERE BVKBEYANID = pBVKBEYANID; 
                            if xPesinOdemeIndirimOrani1 >0
                            then
                               SELECT PESINODEMEINDIRIMORANI INTO xPesinOdemeIndirimOrani1 FROM GENTHKKESECRIMISIL WHERE BVKBEYANID = pBVKBEYANID;
                               if xPesinOdemeIndirimOrani1>0 then xPesinOdemeIndirimOrani:=xPesinOdemeIndirimOrani1; end if;
                            end if;

                            select trunc(sysdate) - pVadeTarihi into xTarihlerArasiGunFarki from dual;
                          
                            if xTarihlerArasiGunFarki < xPesinOdemeIndirimiOpsiyonGun
                            then
                            select (pTutar*xPesinOdemeIndirimOrani)/100 into nIndirimTutari from dual;
                            end if;
                        end if;                
                    end if;
                    END;
                    
                    Return nIndirimTutari;
                             
                    END;";
            return vtFonk;
        }
    }
}
