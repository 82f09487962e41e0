/*
 * Builds the definition of the Oracle PL/SQL function FN_NUMADRES as a VtFunction object and
 * returns it through the IVtObje method DorlezaVtObje. The function takes a NUMBAGIMSIZBOLUM ID
 * and follows it by ID columns to NUMBINA, NUMCSBM, NUMMAHALLE, NUMKOY, NUMBUCAK, NUMILCE and
 * NUMIL. It joins the names and numbers found there into one address string of at most 500
 * characters.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumAdres : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFunction = new VtFunction();
            vtFunction.ObjeAd = "FN_NUMADRES";
            // An ID of 0 or NULL returns at once. Any error in the single-row SELECT, such as no
            // matching row, sets xBulundu to 0, and the function then returns no address text.
            // CSBM TIPI 1 to 5 picks 'MEYD.', 'BULV.', 'CAD.', 'SOK.' or 'K.EV.' in that order,
            // other values add no abbreviation, and a door number of '0' is blanked. Trace with
            // MAHALLE 'A', CSBM 'B' with TIPI 3, door '12', inner door '4', district 'D', province
            // 'P' and no site or block: the result is 'A MAH. B CAD. No : 12 İçkapı No : 4 D/P',
            // because each step trims the spaces left by the empty parts.
            vtFunction.Sql += @"CREATE OR REPLACE FUNCTION FN_NUMADRES 
            (  nBagimsizBolumID Number ) 
   
            RETURN VARCHAR2 AS   
                             xAdres VARCHAR(500); 
            xMahalleAdi VARCHAR2(100); xCsbmAdi VARCHAR2(100); xIlAdi VARCHAR2(100); xIlceAdi VARCHAR2(50); 
            xIckapiNo VARCHAR2(200); xDisKapiNo1 VARCHAR2(100);xDiskapiNoTam VARCHAR2(100); 
            xSiteAdi VARCHAR2(100); xBlokAdi VARCHAR2(100); 
            xCsbmTip NUMBER(1,0); 
            xCsbmTipAdi VARCHAR2(50); 
            xEmlakTurAdi VARCHAR2(50); 
            xBulundu NUMBER(1,0); 
 
            BEGIN  
 
            IF nBagimsizBolumID = 0 OR nBagimsizBolumID IS NULL THEN Return ''; END IF; 
 
            xBulundu := 1; 
            BEGIN 
             SELECT BB.ICKAPINO,BN.DISKAPINO,BN.SITEADI, BN.BLOKADI,C.ADI AS CSBMADI, C.TIPI, M.ADI AS MAHALLEADI, I.ADI AS ILCEADI, IL.ADI AS ILADI ,DECODE(BN.EMLAKTURU,1,'Bina',2,'Arsa',3,'Arazi') AS EMLAKTURUADI
             INTO  xIckapiNo,xDisKapiNo1, xSiteAdi, xBlokAdi,xCsbmAdi, xCsbmTip, xMahalleAdi, xIlceAdi, xIlAdi ,xEmlakTurAdi
               FROM NUMCSBM C,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMIL IL,NUMBINA BN,NUMBAGIMSIZBOLUM BB
            WHERE BB.ID = nBagimsizBolumID             
            AND C.NUMMAHALLEID=M.ID
            AND M.NUMKOYID=K.ID
            AND K.NUMBUCAKID=B.ID
            AND I.NUMILID=IL.ID
            AND B.NUMILCEID=I.ID
            AND C.ID=BN.NUMCSBMID
            AND BN.ID=BB.NUMBINAID; 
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
                            xAdres := TRIM(LTRIM(RTRIM(xAdres))) || ' ' || 'İçkapı No : ' || TRIM(LTRIM(RTRIM(xIckapiNo))) || ' ' || TRIM(LTRIM(RTRIM(xIlceAdi))) || '/' || TRIM(LTRIM(RTRIM(xIlAdi)));                  
            END IF; 
 
            xAdres := TRIM(LTRIM( RTRIM( xAdres ))); 
            xAdres := SUBSTR( xAdres, 0, 500 ); 
 
            Return xAdres; 
 
            END;";
            // This method only builds the definition; nothing in it runs the SQL.
            return vtFunction;
        }
    }
}
