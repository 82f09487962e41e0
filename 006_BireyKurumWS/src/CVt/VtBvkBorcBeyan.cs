/*
 * Supplies the database definitions of two Oracle views and one PL/SQL function as VtObje objects.
 * Each class implements IVtObje, and its DorlezaVtObje builds a VtView or VtFunction holding an
 * object name and a CREATE OR REPLACE statement, so running the text again replaces an existing
 * object. V_BVKBORC reads accrual, declaration, registry, tax item and receipt tables, and
 * V_BVKBEYAN reads declarations. FN_GECIKMEHESAP reads V_BVKTAHAKKUKTAHSILATDETAY, not V_BVKBORC.
 * The SQL calls database functions such as FN_BVKBEYANBOLUMTIPI and FN_GECIKME by name, so those
 * must exist before the views and the function can be queried.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Registers the view of open accruals. Each row is one accrual detail that still has an unpaid
    /// total after cancellations, payments and refunds.
    /// </summary>
    public class VtV_BvkBorc : IVtObje
    {
        /// <summary>
        /// Besides the debt figures, the view passes through TAHSILATGECIKME and
        /// TAHSILATSONUCTOPLAM from receipts and IADEGECIKME and IADESONUCTOPLAM from refunds; none
        /// of these enter the BORC formulas. Only BORCTOPLAM is filtered, so a kept row may still
        /// show BORCTUTAR or BORCKDV at or below zero. In the refund subquery, the left join to
        /// BVKTAHSILATIADEDETAY keeps receipt lines with no refund; their sums are null, and NVL
        /// makes them 0. VADEYILI is the four-digit year of VADETARIHI read back as a number.
        /// PESINODEMEINDIRIMORANI comes from FN_PESINODEMEINDIRIMORAN for each declaration and tax
        /// item.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Remaining debt for each of amount, VAT and total is accrued - (approved
            // cancellations + collections - refunds). For example, TOPLAM 100, cancelled 10,
            // collected 60 and refunded 20 gives 100 - (10 + 60 - 20) = 50. The three aggregate
            // subqueries are grouped by accrual detail, so the left joins add at most one row per
            // detail and never multiply it. NVL turns a missing match into 0. Cancellations count
            // only when their header has ONAYDURUMU = 1. Collections count only from receipts with
            // IPTALDURUMU = 0. Refunds likewise count only from receipts with IPTALDURUMU = 0.
            // The WHERE clause repeats the BORCTOPLAM formula and
            // keeps only rows where it is above zero. A detail that is settled or over-settled
            // therefore drops out. Keep the WHERE clause in step with the select list if either
            // changes. The inner joins drop any detail that lacks a declaration, registry record,
            // tax item or budget code.
            VtView _vt = new VtView
                {
                    ObjeAd = "V_BVKBORC",
                    Sql = @"CREATE OR REPLACE VIEW V_BVKBORC
                 AS
                       SELECT                                                    /* + PARALLEL */
           B.ID
               AS BVKBEYANID,
           B.SBTBOLGEID,
           B.BEYANSEKLI,
           B.HEDEFID,
           B.DETAYKOD,
           B.BEYANTIPI,
           B.BEYANSIRA,
           B.SICILBEYANSIRA,
           FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI)
               AS BOLUMTIPI,
           B.NUMBAGIMSIZBOLUMID,
           B.BVKSICILID,
           B.GUZERGAHPLAKAID,
           B.HALDUKKANID,
           B.ACIKLAMA
               AS BEYANACIKLAMA,
           B.BVKSICILSUBEID,
           --CASE  WHEN  B.BEYANTIPI=9 THEN FN_REKLAMACIKLAMA (B.ID, TD.BEYANALTSIRA) ELSE '' END  AS REKLAMACIKLAMA,
           S.ID
               AS SICILID,
           S.KODU
               AS SICILKODU,
           S.ADI
               AS SICILADI,
           S.SOYADI
               AS SICILSOYADI,
           S.TCKIMLIKNO
               AS SICILTCKIMLIKNO,
           S.VERGINO
               AS SICILVERGINO,
           S.SBTSICILGRUPID
               AS SBTSICILGRUPID,
           TB.TAHAKKUKTARIHI,
           TB.ID
               AS BVKTAHAKKUKBASLIKID,
           TN.TAHAKKUKNO,
           V.ID
               AS SBTVERGIKALEMIID,
           V.BEYANANAGELIRIMI,
           V.KODU
               AS VERGIKODU,
           V.ADI
               AS VERGIADI,
           V.CARPAN
               AS VERGICARPAN,
           V.BOLEN
               AS VERGIBOLEN,
           V.KDVDURUMU,
           V.KDVORANI,
           V.VERGITURU,
           V.PESINODEMEINDIRIMIUYGULANIR,
           V.PESINODEMEINDIRIMIOPSIYONGUN,
           FN_PESINODEMEINDIRIMORAN (B.ID, V.ID)
               PESINODEMEINDIRIMORANI,
           V.GECIKMEALINIRMI
               AS VERGIGECIKMEALINIRMI,
           V.GECIKMETIPI
               AS VERGIGECIKMETIPI,
           V.YENIYILAARTISIYAPILIRMI
               AS VERGIYENIYILAARTISIYAPILIRMI,
           V.SBTVERGIGRUBUID,
           BK.ID
               AS BUTCEKODUID,
           BK.KODU
               AS BUTCEKODU,
           BK.ADI
               AS BUTCEADI,
           TD.ID
               AS BVKTAHAKKUKDETAYID,
           TD.BEYANALTSIRA,
           TD.SUENDEXID,
           TD.YILI,
           TD.DONEM,
           TD.DONEMSIRA,
           TD.TAKSITNO,
           TD.VADETARIHI,
           TO_NUMBER (TO_CHAR (TD.VADETARIHI, 'yyyy'), 9999)
               AS VADEYILI,
           TD.MATRAH,
           TD.CARPAN
               AS TAHAKKUKCARPAN,
           TD.BOLEN
               AS TAHAKKUKBOLEN,
           TD.VERGI,
           TD.TUTAR,
           TD.KDV,
           TD.TOPLAM,
           TD.ILKKAYITKULLANICIID
               AS BVKTAHAKKUKILKKULLANICIID,
           TD.SONKAYITKULLANICIID
               AS BVKTAHAKKUKSONKULLANICIID,
           NVL (IPTALTABLO.IPTALTUTAR, 0)
               AS IPTALTUTAR,
           NVL (IPTALTABLO.IPTALKDV, 0)
               AS IPTALKDV,
           NVL (IPTALTABLO.IPTALTOPLAM, 0)
               AS IPTALTOPLAM,
           NVL (TAHSILATTABLO.TAHSILATTUTAR, 0)
               AS TAHSILATTUTAR,
           NVL (TAHSILATTABLO.TAHSILATKDV, 0)
               AS TAHSILATKDV,
           NVL (TAHSILATTABLO.TAHSILATTOPLAM, 0)
               AS TAHSILATTOPLAM,
           NVL (TAHSILATTABLO.TAHSILATGECIKME, 0)
               AS TAHSILATGECIKME,
           NVL (TAHSILATTABLO.TAHSILATSONUCTOPLAM, 0)
               AS TAHSILATSONUCTOPLAM,
           NVL (TAHSILATIADETABLO.IADETUTAR, 0)
               AS IADETUTAR,
           NVL (TAHSILATIADETABLO.IADEKDV, 0)
               AS IADEKDV,
           NVL (TAHSILATIADETABLO.IADETOPLAM, 0)
               AS IADETOPLAM,
           NVL (TAHSILATIADETABLO.IADEGECIKME, 0)
               AS IADEGECIKME,
           NVL (TAHSILATIADETABLO.IADESONUCTOPLAM, 0)
               AS IADESONUCTOPLAM,
             NVL (TD.TUTAR, 0)
           - (  NVL (IPTALTABLO.IPTALTUTAR, 0)
              + NVL (TAHSILATTABLO.TAHSILATTUTAR, 0)
              - NVL (TAHSILATIADETABLO.IADETUTAR, 0))
               AS BORCTUTAR,
             NVL (TD.KDV, 0)
           - (  NVL (IPTALTABLO.IPTALKDV, 0)
              + NVL (TAHSILATTABLO.TAHSILATKDV, 0)
              - NVL (TAHSILATIADETABLO.IADEKDV, 0))
               AS BORCKDV,
             NVL (TD.TOPLAM, 0)
           - (  NVL (IPTALTABLO.IPTALTOPLAM, 0)
              + NVL (TAHSILATTABLO.TAHSILATTOPLAM, 0)
              - NVL (TAHSILATIADETABLO.IADETOPLAM, 0))
               AS BORCTOPLAM
      FROM BVKTAHAKKUKNO      TN
           INNER JOIN BVKTAHAKKUKBASLIK  TB ON TB.BVKTAHAKKUKNOID = TN.ID 
           INNER JOIN (SELECT ID, BEYANALTSIRA,
           SUENDEXID, YILI,DONEM,  DONEMSIRA,BVKTAHAKKUKBASLIKID,
           TAKSITNO, VADETARIHI,SBTVERGIKALEMIID, MATRAH,CARPAN,
           BOLEN,VERGI,TUTAR,KDV,TOPLAM,
           ILKKAYITKULLANICIID, SONKAYITKULLANICIID FROM BVKTAHAKKUKDETAY) TD  ON TD.BVKTAHAKKUKBASLIKID = TB.ID
           INNER JOIN (SELECT  ID,SBTBOLGEID, BEYANSEKLI, HEDEFID,DETAYKOD,
           BEYANTIPI,  BEYANSIRA, SICILBEYANSIRA, NUMBAGIMSIZBOLUMID,
           BVKSICILID, GUZERGAHPLAKAID, HALDUKKANID, ACIKLAMA, BVKSICILSUBEID          
            FROM BVKBEYAN) B ON TB.BVKBEYANID = B.ID
            JOIN (SELECT ID,KODU,ADI,SOYADI,
           TCKIMLIKNO, VERGINO,SBTSICILGRUPID FROM  BVKSICIL) S ON B.BVKSICILID = S.ID
            JOIN (SELECT ID, BEYANANAGELIRIMI,
                   KODU,
                   ADI,
                   CARPAN,
                   BOLEN ,
                   SBTBUTCEKODUID,
                   KDVDURUMU,
                   KDVORANI,
                   VERGITURU,
                   PESINODEMEINDIRIMIUYGULANIR,
                   PESINODEMEINDIRIMIOPSIYONGUN,
                   GECIKMEALINIRMI,
                   GECIKMETIPI,
                   YENIYILAARTISIYAPILIRMI,
                   SBTVERGIGRUBUID FROM  SBTVERGIKALEMI) V ON TD.SBTVERGIKALEMIID = V.ID
           INNER JOIN (SELECT ID,KODU,ADI FROM SBTBUTCEKODU) BK ON V.SBTBUTCEKODUID = BK.ID
           LEFT JOIN
           (  SELECT TID.BVKTAHAKKUKDETAYID             AS IPTALTAHAKKUKDETAYID,
                     NVL (SUM (TID.IPTALTOPLAM), 0)     AS IPTALTOPLAM,
                     NVL (SUM (TID.IPTALTUTAR), 0)      AS IPTALTUTAR,
                     NVL (SUM (TID.IPTALKDV), 0)        AS IPTALKDV
                FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKIPTALBASLIK TIB
               WHERE     TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                     AND TIB.ONAYDURUMU = 1
            GROUP BY TID.BVKTAHAKKUKDETAYID) IPTALTABLO
               ON IPTALTABLO.IPTALTAHAKKUKDETAYID = TD.ID
           LEFT JOIN
           (  SELECT TMD.BVKTAHAKKUKDETAYID
                         AS MAKBUZTAHAKKUKDETAYID,
                     NVL (SUM (TMD.TUTAR), 0)
                         AS TAHSILATTUTAR,
                     NVL (SUM (TMD.KDV), 0)
                         AS TAHSILATKDV,
                     NVL (SUM (TMD.TOPLAM), 0)
                         AS TAHSILATTOPLAM,
                     NVL (SUM (TMD.HESAPLANANGECIKME), 0)
                         AS TAHSILATGECIKME,
                     NVL (SUM (TMD.SONUCTOPLAM), 0)
                         AS TAHSILATSONUCTOPLAM
                FROM BVKTAHSILATMAKBUZDETAY TMD, BVKTAHSILATMAKBUZBASLIK TMB
               WHERE     TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID
                     AND TMB.IPTALDURUMU = 0
            GROUP BY TMD.BVKTAHAKKUKDETAYID) TAHSILATTABLO
               ON TAHSILATTABLO.MAKBUZTAHAKKUKDETAYID = TD.ID
           LEFT JOIN
           (  SELECT TMD.BVKTAHAKKUKDETAYID                  AS MAKBUZTAHAKKUKDETAYID,
                     NVL (SUM (TMID.IADETUTAR), 0)           AS IADETUTAR,
                     NVL (SUM (TMID.IADEKDV), 0)             AS IADEKDV,
                     NVL (SUM (TMID.IADETOPLAM), 0)          AS IADETOPLAM,
                     NVL (SUM (TMID.IADEGECIKME), 0)         AS IADEGECIKME,
                     NVL (SUM (TMID.IADESONUCTOPLAM), 0)     AS IADESONUCTOPLAM
                FROM BVKTAHSILATMAKBUZDETAY TMD
                     INNER JOIN BVKTAHSILATMAKBUZBASLIK TMB
                         ON TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID
                            AND TMB.IPTALDURUMU = 0
                     LEFT JOIN BVKTAHSILATIADEDETAY TMID
                         ON TMID.BVKTAHSILATMAKBUZDETAYID = TMD.ID
            GROUP BY TMD.BVKTAHAKKUKDETAYID) TAHSILATIADETABLO
               ON TAHSILATIADETABLO.MAKBUZTAHAKKUKDETAYID = TD.ID
     WHERE   (  NVL (TD.TOPLAM, 0)
                - (  NVL (IPTALTABLO.IPTALTOPLAM, 0)
                   + NVL (TAHSILATTABLO.TAHSILATTOPLAM, 0)
                   - NVL (TAHSILATIADETABLO.IADETOPLAM, 0))) >
               0
                    "
                };
            // The caller receives the definition only; this method does not run the SQL.
            return _vt;
        }
    }



    /// <summary>
    /// Registers the declaration view: one row per declaration that has a registry record, with
    /// closure state and address.
    /// </summary>
    public class VtV_BvkBeyan : IVtObje
    {
        /// <summary>
        /// This view applies no filter beyond its joins, so every declaration with a registry row
        /// appears whatever its amounts. BEYANKAPANMISMI, BEYANKAPANISTARIHI, SICILDOSYANO and
        /// BEYANADRES come from database functions called for every row. The first two take the
        /// declaration ID, and FN_BVKSICILDOSYANO takes region, declaration type and registry ID.
        /// FN_NUMADRES takes the independent unit ID, which is null for declarations without one.
        /// The registry's CEPTEL and the declaration's first and last recording user IDs are
        /// carried too, the latter under BVKBEYAN-prefixed names.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The inner join to BVKSICIL drops declarations whose registry is missing. The left
            // join to NUMBAGIMSIZBOLUM keeps declarations without an independent unit, and ADRESNO
            // is then null. KAPANISNEDENI is a scalar subquery, so each declaration may have at
            // most one closure header with ISLEMNO = 1. A second such header makes Oracle raise an
            // error when the view is queried. With no such header the column is null.
            VtView _vt = new VtView
            {
                ObjeAd = "V_BVKBEYAN",
                Sql = @"CREATE OR REPLACE VIEW V_BVKBEYAN
            AS
            SELECT /* + PARALLEL */ 
                   B.ID AS BVKBEYANID, B.SBTBOLGEID, B.BEYANSEKLI, B.HEDEFID, B.DETAYKOD,
                   B.BEYANTIPI, B.BEYANSIRA,B.SICILBEYANSIRA, 
                   FN_BVKBEYANBOLUMTIPI( B.BEYANTIPI ) AS BOLUMTIPI, 
                   B.NUMBAGIMSIZBOLUMID,  NB.ADRESNO, B.BVKSICILID, B.GUZERGAHPLAKAID,
                   S.ID AS SICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI,
                   S.TCKIMLIKNO AS SICILTCKIMLIKNO,
                   S.VERGINO AS SICILVERGINO,
                   B.ACIKLAMA AS BEYANACIKLAMA,
                   B.BEYANTARIHI, B.KABULTARIHI, B.BEYANVERILISSEKLI,    
               
                   FN_BVKBEYANKAPANMISMI( B.ID ) AS BEYANKAPANMISMI, 
                   FN_BVKBEYANKAPANISTARIHI( B.ID) AS BEYANKAPANISTARIHI,
                   (SELECT KAPANISNEDENI FROM BVKBEYANKAPANISBASLIK 
                           WHERE B.ID = BVKBEYANKAPANISBASLIK.BVKBEYANID 
                                 AND BVKBEYANKAPANISBASLIK.ISLEMNO = 1 ) AS KAPANISNEDENI,  

                   FN_BVKSICILDOSYANO( B.SBTBOLGEID, B.BEYANTIPI, B.BVKSICILID ) AS SICILDOSYANO,  S.CEPTEL,
                   FN_NUMADRES( B.NUMBAGIMSIZBOLUMID ) AS BEYANADRES,
                   B.BVKSICILSUBEID,
                   B.ILKKAYITKULLANICIID AS BVKBEYANILKKULLANICIID, 
                   B.SONKAYITKULLANICIID AS BVKBEYANSONKULLANICIID
            FROM BVKBEYAN B 
           INNER JOIN  BVKSICIL S ON  B.BVKSICILID = S.ID
           LEFT JOIN (SELECT ID,ADRESNO FROM NUMBAGIMSIZBOLUM) NB ON B.NUMBAGIMSIZBOLUMID=NB.ID "
            };
            // A new VtView is built on every call, so each caller gets its own object, and changes
            // to its ObjeAd or Sql do not reach other callers.
            return _vt;
        }
    }


    /// <summary>
    /// Registers FN_GECIKMEHESAP. It returns the late charge on one accrual detail's unpaid total
    /// for a given payment date, and returns 0 whenever no charge applies.
    /// </summary>
    public class VtFn_GecikmeHesap : IVtObje
    {
        /// <summary>
        /// The function first reads the detail's due date, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM,
        /// late-charge flag and type, and declaration data from V_BVKTAHAKKUKTAHSILATDETAY, but
        /// only when TOPLAM - IPTALTOPLAM &gt; TAHSILATTOPLAM. If no row matches, or the lookup
        /// fails for any reason including more than one row, WHEN OTHERS absorbs the error. The
        /// flag then stays null, becomes 0, and the function returns 0. A flag of 0 also returns 0
        /// at once. A type that is null or outside 1 to 4 becomes 1, so type 7 is computed as type
        /// 1.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // By default the charge uses code 1 and the tax item's type. For declaration type 9,
            // when FN_SERVISTABLOVARMI('BVKBEYANKAPSAMREKLAM') returns 1, an earlier due date is
            // raised to the row's BASLAMATARIHI, or to BEYANTARIHI when that is null. If that
            // lookup fails, both dates are null and the due date stays. For type 10, when the
            // matching check on BVKBEYANDETAYKIRA returns 1 and GECIKMEHESAPTURU is 1, the call
            // switches to code 2, type 0 and the declaration's GECIKMEORANI. The unpaid base is
            // TOPLAM - IPTALTOPLAM - TAHSILATTOPLAM floored at 0, so 100 - 10 - 60 gives 30.
            // FN_GECIKME runs only with a due date and a positive base.
            VtFunction _vt = new VtFunction
            {
                ObjeAd = "FN_GECIKMEHESAP",
                Sql = @"CREATE OR REPLACE FUNCTION FN_GECIKMEHESAP 
                      ( xSorgu_TahakkukId Number,  xSorgu_OdemeTarihi Varchar2 )  
       
                    RETURN Number As 
    
                    xSonOdeme Date; xSistemTarihi Date; sSql_Command Varchar2(200); 
                    xTutar Number(18,2); xIptalTutar Number(18,2); xTahsilatTutar Number(18,2);
                    xGecikmeAlinirmi Number; xGecikmeHesapTipi Number;   
                    xGecikme_Toplam Number(18,2); xGecikme_Hesap Number(18,2);
                    xBeyanTipi Number; xBeyanID Number; xBeyanAltSira Number; 
                    xAsilisTarihi Date; xBeyanTarihi Date; xBaslamaTarihi Date;
                    xKiraGecikmeHesapTuru Number; xKiraGecikmeOrani Number(18,2);
                    xGecikmeIslemKodu Number; xGecikmeIslemHesapTipi Number; xGecikmeIslemHesapOrani Number(18,2); 
                    

                    --xGecikmeIslemKodu = 1 6183 gecikme oranlarina gore hesaplanacak
                    --xGecikmeIslemKodu = 2 Kira Beyan icindeki gecikme oranindan hesaplar                    
                    --xGecikmeIslemHesapTipi = 1 sbtGecikmeOranlari tablosundaki gecikmetipi         6183 ve digerleri                    
                    --xGecikmeIslemHesapOrani,  xGecikmeIslemTipi=2 ise kira beyandaki orandir  
                    

                    BEGIN 
 
                    Begin 
                    SELECT T.VADETARIHI, T.TOPLAM, T.IPTALTOPLAM, T.TAHSILATTOPLAM, 
                                T.VERGIGECIKMETIPI, T.BVKBEYANID, T.BEYANTIPI, T.BEYANALTSIRA,
                                T.VERGIGECIKMEALINIRMI
                    INTO    xSonOdeme, xTutar, xIptalTutar, xTahsilatTutar, xGecikmeHesapTipi,
                               xBeyanID, xBeyanTipi, xBeyanAltSira,
                               xGecikmeAlinirmi
                    FROM V_BVKTAHAKKUKTAHSILATDETAY T 
                    WHERE T.BVKTAHAKKUKDETAYID = xSorgu_TahakkukId                                      
                                AND T.TOPLAM - T.IPTALTOPLAM > T.TAHSILATTOPLAM;    
                    EXCEPTION WHEN OTHERS THEN xGecikmeHesapTipi := 0;  
                    End; 

                    If xGecikmeAlinirmi is null THEN xGecikmeAlinirmi := 0; END IF;
                    If xGecikmeAlinirmi = 0 THEN Return 0; END IF; 

                    If xGecikmeHesapTipi IS Null Then xGecikmeHesapTipi := 0; END IF;    
                    If xGecikmeHesapTipi != 1 AND xGecikmeHesapTipi != 2 AND xGecikmeHesapTipi != 3  AND xGecikmeHesapTipi != 4  Then xGecikmeHesapTipi := 1; END IF;  
                    
                    --Hesaplamada kullanilacak
                    xGecikmeIslemKodu := 1;
                    xGecikmeIslemHesapTipi := xGecikmeHesapTipi;
                    xGecikmeIslemHesapOrani := 0;
                    
                                        

                    --Reklam
                    If ( xBeyanTipi = 9 AND FN_SERVISTABLOVARMI('BVKBEYANKAPSAMREKLAM') = 1 ) THEN
                        BEGIN
                            
                            SELECT BASLAMATARIHI, ASILISTARIHI, BEYANTARIHI into xBaslamaTarihi, xAsilisTarihi, xBeyanTarihi
                                                       FROM BVKBEYANKAPSAMREKLAM
                                                       WHERE BVKBEYANID = xBeyanID AND REKLAMSIRA = xBeyanAltSira;
                            EXCEPTION WHEN OTHERS THEN xBaslamaTarihi:=null; xAsilisTarihi := Null; xBeyanTarihi := Null; END; 
                            If xBaslamaTarihi is Null THEN xBaslamaTarihi := xBeyanTarihi; END IF;
                            IF xSonOdeme < xBaslamaTarihi THEN xSonOdeme := xBaslamaTarihi; END IF;
                    END IF;
                    
                    --Kira
                     If ( xBeyanTipi = 10 AND FN_SERVISTABLOVARMI('BVKBEYANDETAYKIRA') = 1 ) THEN
                        BEGIN
                            SELECT GECIKMEHESAPTURU, GECIKMEORANI into xKiraGecikmeHesapTuru, xKiraGecikmeOrani
                                                       FROM BVKBEYANDETAYKIRA
                                                       WHERE BVKBEYANID = xBeyanID;                              
                            EXCEPTION WHEN OTHERS THEN xKiraGecikmeHesapTuru:=0; xKiraGecikmeOrani := 0; END; 
                            If xKiraGecikmeHesapTuru is Null THEN xKiraGecikmeHesapTuru := 0; END IF;
                            If xKiraGecikmeOrani is Null THEN xKiraGecikmeOrani := 0; END IF;          
                            If xKiraGecikmeHesapTuru = 1 
                                        THEN 
                                                xGecikmeIslemKodu := 2;
                                                xGecikmeIslemHesapTipi := 0;
                                                xGecikmeIslemHesapOrani := xKiraGecikmeOrani; 
                                         END IF;                                              
                    END IF;
                    
                     
                   
  
                    --
                    If xTutar IS Null Then xTutar := 0; END IF;    
                    If xIptalTutar IS Null Then xIptalTutar := 0; END IF;    
                    If xTahsilatTutar IS Null Then xTahsilatTutar := 0; END IF;    
   
                    xTutar := xTutar - xIptalTutar - xTahsilatTutar;    
                    If xTutar < 0 Then xTutar := 0; END IF;  
  
                    xGecikme_Toplam:=0;
                    xGecikme_Hesap:=0;
      
                    If NOT xSonOdeme IS Null AND xTutar > 0 
                        THEN      
                            xGecikme_Toplam := xTutar; 
                            Select FN_GECIKME( xGecikmeIslemKodu, xGecikmeIslemHesapTipi, xGecikmeIslemHesapOrani, xGecikme_Toplam, xSonOdeme, xSorgu_OdemeTarihi ) INTO xGecikme_Hesap From Dual;                                
                        END IF; 
       
                    RETURN xGecikme_Hesap;     
                    END; "
            };
            // The caller receives the definition only; the function is created when this SQL is
            // executed elsewhere.
            return _vt;
        }
    }


}
