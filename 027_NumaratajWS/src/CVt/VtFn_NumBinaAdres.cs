/*
 * Wraps the Oracle PL/SQL source of FN_NUMBINAADRES in a VtFunction. Given a building id, the
 * function returns a one-line address text of at most 250 characters.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumBinaAdres: IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction()
            {
                ObjeAd = "FN_NUMBINAADRES"
            };
            // A zero or null id returns at once. The single SELECT INTO walks from building to
            // street (NUMCSBM), neighbourhood, village, sub-district, district and province. Any
            // error, such as no matching row or too many rows, is caught and leaves the address
            // empty. The street type code 1–5 adds a suffix, for example 3 gives 'CAD.', and a
            // door number of '0' is blanked. Example: neighbourhood X, street Y of type 3, door
            // number 12, no site or block, district A, province B gives 'X MAH. Y CAD. No : 12
            // A/B', because each trim drops the spaces left by the missing parts.
            function.Sql +=

@"CREATE OR REPLACE FUNCTION FN_NUMBINAADRES 
            (  nBinaID Number ) 
   
            RETURN VARCHAR2 AS   
                             xAdres VARCHAR(250); 
            xMahalleAdi VARCHAR2(50); xCsbmAdi VARCHAR2(50); xIlAdi VARCHAR2(50); xIlceAdi VARCHAR2(50); 
            xDisKapiNo1 VARCHAR2(20);xDiskapiNoTam VARCHAR2(50); 
            xSiteAdi VARCHAR2(20); xBlokAdi VARCHAR2(20); 
            xCsbmTip NUMBER(1,0); 
            xCsbmTipAdi VARCHAR2(10); 
            xEmlakTurAdi VARCHAR2(15); 
            xBulundu NUMBER(1,0); 
 
            BEGIN  
 
            IF nBinaID = 0 OR nBinaID IS NULL THEN Return ''; END IF; 
 
            xBulundu := 1; 
            BEGIN 
             SELECT BN.DISKAPINO,BN.SITEADI, BN.BLOKADI,C.ADI AS CSBMADI, C.TIPI, M.ADI AS MAHALLEADI, I.ADI AS ILCEADI, IL.ADI AS ILADI ,DECODE(BN.EMLAKTURU,1,'Bina',2,'Arsa',3,'Arazi') AS EMLAKTURUADI
             INTO  xDisKapiNo1, xSiteAdi, xBlokAdi,xCsbmAdi, xCsbmTip, xMahalleAdi, xIlceAdi, xIlAdi ,xEmlakTurAdi
               FROM NUMCSBM C,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMIL IL,NUMBINA BN
            WHERE BN.ID = nBinaID             
            AND C.NUMMAHALLEID=M.ID
            AND M.NUMKOYID=K.ID
            AND K.NUMBUCAKID=B.ID
            AND I.NUMILID=IL.ID
            AND B.NUMILCEID=I.ID
            AND C.ID=BN.NUMCSBMID;
           
            EXCEPTION WHEN OTHERS THEN xBulundu := 0;  
            END; 
 
            /*-- Adres Oluşturma  */ 
            xAdres := ''; 
            IF xBulundu = 1 THEN 
                            xCsbmTipAdi := ''; 
                            IF xCsbmTip = 1 THEN xCsbmTipAdi := 'MEYD.'; END IF ; 
                            IF xCsbmTip = 2 THEN xCsbmTipAdi := 'BULV.'; END IF ; 
                            IF xCsbmTip = 3 THEN xCsbmTipAdi := 'CAD.'; END IF ; 
                            IF xCsbmTip = 4 THEN xCsbmTipAdi := 'SOK.'; END IF ; 
                            IF xCsbmTip = 5 THEN xCsbmTipAdi := 'K.EV.'; END IF ; 
                xAdres := TRIM(LTRIM(RTRIM(xMahalleAdi))) || ' MAH. ' || TRIM(LTRIM(RTRIM(xCsbmAdi))) || ' ' || TRIM(LTRIM(RTRIM(xCsbmTipAdi))); 
                            IF xDiskapiNo1 = '0' THEN xDiskapiNo1 := ''; END IF; 
                            xDiskapiNoTam := TRIM(LTRIM(RTRIM(xDisKapino1)));
                            IF xDiskapiNoTam != ' ' THEN xAdres := xAdres || ' No : ' || TRIM(LTRIM(RTRIM(xDiskapiNoTam))); END IF;  
                            xAdres := TRIM(LTRIM(RTRIM(xAdres))) || ' ' || TRIM(LTRIM(RTRIM(xSiteAdi))) || ' ' || TRIM(LTRIM(RTRIM(xBlokAdi))); 
                            xAdres := TRIM(LTRIM(RTRIM(xAdres))) || ' ' ||  TRIM(LTRIM(RTRIM(xIlceAdi))) || '/' || TRIM(LTRIM(RTRIM(xIlAdi)));                  
            END IF; 
 
            xAdres := TRIM(LTRIM( RTRIM( xAdres ))); 
            xAdres := SUBSTR( xAdres, 0, 250 ); 
 
            Return xAdres; 
 
            END;";

            return function;
        }
    }
}
