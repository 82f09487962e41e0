/*
 * Two view definitions are built here, each as a VtView whose Sql holds an Oracle CREATE OR
 * REPLACE VIEW statement and whose ObjeAd holds the view name. VtV_BvkTahsilatMakbuzDetay flattens
 * every BVKTAHSILATMAKBUZDETAY row together with its header, vezne, tahakkuk, beyan, vergi kalemi,
 * bütçe kodu and sicil data, and nets out summed refund amounts. VtV_TahsilatMakbuzOzet produces
 * one row per BVKTAHSILATMAKBUZBASLIK record, with totals split by ODEMESEKLI, ODEMETIPI and
 * IPTALDURUMU. The two classes share no state, and each DorlezaVtObje call returns a fresh object
 * with no required call order.
 */
using System.Transactions;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
     /// <summary>
     /// Implements IVtObje by returning the DDL for V_BVKTAHSILATMAKBUZDETAY; the class has no
     /// fields, so every call yields an identical, independent VtView.
     /// </summary>
     public  class VtV_BvkTahsilatMakbuzDetay: IVtObje
    {
        /// <summary>
        /// Builds the view object in two steps, name first and then SQL text, and returns it
        /// without running any SQL itself.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd must match the name inside the CREATE statement below, or the object name and
            // the created view will disagree.
            var objeSablon = new VtView { ObjeAd = "V_BVKTAHSILATMAKBUZDETAY" };
            // FORCE makes Oracle create the view even if a referenced table or
            // FN_BVKBEYANBOLUMTIPI is missing or invalid. Every join except the refund one is
            // INNER, so a detail row drops out when any linked vezne, tahakkuk detail, tahakkuk
            // header, beyan, vergi kalemi, bütçe kodu or sicil row is absent. Note that S is
            // reached through B.BVKSICILID, while MB.BVKSICILID is output separately. Refunds are
            // summed per detail ID, and NVL applies twice: inside for groups whose values are all
            // null, outside for details with no refund rows at all. Example: TUTAR 100 with
            // refunds of 30 and 20 gives IADETUTAR 50 and TAHSILATTUTAR 50; with no refunds,
            // IADETUTAR is 0 and TAHSILATTUTAR is 100. WHERE MB.ID>0 excludes headers with
            // non-positive IDs.
            objeSablon.Sql =
                @"CREATE OR REPLACE FORCE VIEW V_BVKTAHSILATMAKBUZDETAY
                    AS
                   SELECT       /* + PARALLEL */
                        MB.ID AS BVKTAHSILATMAKBUZBASLIKID,
                        MD.ID AS BVKTAHSILATMAKBUZDETAYID,
                        MAKBUZSATIRNO,
                        MAKBUZSATIRNOSAYAC,
                        VZ.ID AS VEZNEID,
                        VZ.KODU AS VEZNEKODU,
                        VZ.ADI AS VEZNEADI,
                        MB.MAKBUZSERI,
                        MB.MAKBUZNO,
                        MB.ODEMESEKLI,
                        MB.ODEMETIPI,
                        MB.ODEMETARIHI,
                        MB.ODEMENO,
                        MB.MAKBUZTARIHI,
                        MB.BVKSICILID,
                        MB.EKSPRESVEZNEISLEMNO,
                        MB.SBTBANKAID,
                        MB.SICILKODU,
                        MB.SICILADI,
                        MB.SICILSOYADI,
                        MB.SICILYETKILISI AS FIRMAYETKILISI,
                        MB.SICILTCKIMLIKNO,
                        MB.SICILVERGIDAIRESI,
                        MB.SICILVERGINO,
                        MB.IPTALDURUMU,
                        TD.YILI,
                        TD.TAKSITNO,
                        MD.ACIKLAMA,
                        MD.TUTAR,
                        MD.KDV,
                        MD.TOPLAM,
                        MD.GECIKME,
                        MD.SONUCTOPLAM,
                        NVL (TAHSILATIADETABLO.IADETUTAR, 0) AS IADETUTAR,
                        NVL (TAHSILATIADETABLO.IADEKDV, 0) AS IADEKDV,
                        NVL (TAHSILATIADETABLO.IADETOPLAM, 0) AS IADETOPLAM,
                        NVL (TAHSILATIADETABLO.IADEGECIKME, 0) AS IADEGECIKME,
                        NVL (TAHSILATIADETABLO.IADESONUCTOPLAM, 0) AS IADESONUCTOPLAM,
                        MD.TUTAR-NVL (TAHSILATIADETABLO.IADETUTAR, 0) AS TAHSILATTUTAR,
                        MD.KDV-NVL (TAHSILATIADETABLO.IADEKDV, 0) AS TAHSILATKDV,
                        MD.TOPLAM- NVL (TAHSILATIADETABLO.IADETOPLAM, 0) AS TAHSILATTOPLAM,
                        MD.GECIKME-NVL (TAHSILATIADETABLO.IADEGECIKME, 0) AS TAHSILATGECIKME,
                        MD.SONUCTOPLAM- NVL (TAHSILATIADETABLO.IADESONUCTOPLAM, 0) AS TAHSILATSONUCTOPLAM,
                        MD.VADETARIHI AS MAKBUZSONODEMETARIHI,
                        MD.TUTARSEKLI,
                        TD.VADETARIHI,
                        TB.TAHAKKUKTARIHI,
                        TD.ID AS BVKTAHAKKUKDETAYID,
                        TD.BEYANALTSIRA,
                        TD.SUENDEXID,
                        B.SBTBOLGEID,
                        B.BEYANTIPI,
                        B.ID AS BVKBEYANID,
                        FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) AS BOLUMTIPI,
                        B.ACIKLAMA AS BEYANACIKLAMA,
                        B.SICILBEYANSIRA,B.DETAYKOD,
                        V.ID AS SBTVERGIKALEMIID,
                        V.KODU AS VERGIKODU,
                        V.ADI AS VERGIADI,
                        V.SBTVERGIGRUBUID,
                        V.VERGITURU,
                        BK.ID AS BUTCEKODUID,
                        BK.KODU AS BUTCEKODU,
                        BK.ADI AS BUTCEADI,
                        S.ID AS SICILID,
                        S.SBTSICILGRUPID AS SBTSICILGRUPID,
                        S.KODU AS BVKSICILKODU,
                        S.ADI AS BVKSICILADI,
                          S.SOYADI AS BVKSICILSOYADI
                     FROM BVKTAHSILATMAKBUZBASLIK MB
                          INNER JOIN (SELECT ID,BVKTAHSILATMAKBUZBASLIKID,ACIKLAMA, MAKBUZSATIRNO,MAKBUZSATIRNOSAYAC,BVKTAHAKKUKDETAYID,VADETARIHI,TUTARSEKLI,
                          TUTAR,KDV,TOPLAM,GECIKME,SONUCTOPLAM FROM BVKTAHSILATMAKBUZDETAY) MD ON MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                          INNER JOIN (SELECT ID,KODU,ADI  FROM TAHSVEZNE) VZ  ON MB.TAHSVEZNEID = VZ.ID
                          INNER JOIN (SELECT ID ,BVKTAHAKKUKBASLIKID,  YILI,
                            TAKSITNO,VADETARIHI, BEYANALTSIRA,SUENDEXID  ,SBTVERGIKALEMIID                        
                            FROM BVKTAHAKKUKDETAY) TD  ON MD.BVKTAHAKKUKDETAYID = TD.ID
                          INNER JOIN (SELECT ID,BVKBEYANID,TAHAKKUKTARIHI FROM BVKTAHAKKUKBASLIK) TB ON TD.BVKTAHAKKUKBASLIKID = TB.ID
                          INNER JOIN (SELECT ID,SBTBOLGEID,BVKSICILID,BEYANTIPI,ACIKLAMA,SICILBEYANSIRA,DETAYKOD FROM BVKBEYAN) B ON   TB.BVKBEYANID = B.ID
                          INNER JOIN (SELECT ID,KODU,ADI,SBTVERGIGRUBUID,SBTBUTCEKODUID,VERGITURU FROM SBTVERGIKALEMI) V  ON TD.SBTVERGIKALEMIID = V.ID
                          INNER JOIN (SELECT ID,KODU,ADI FROM SBTBUTCEKODU) BK ON V.SBTBUTCEKODUID = BK.ID
                          INNER JOIN (SELECT ID,SBTSICILGRUPID,KODU,ADI,SOYADI FROM BVKSICIL) S ON B.BVKSICILID = S.ID
                           LEFT JOIN
                          (  SELECT TMID.BVKTAHSILATMAKBUZDETAYID,
                                    NVL (SUM (TMID.IADETUTAR), 0) AS IADETUTAR,
                                    NVL (SUM (TMID.IADEKDV), 0) AS IADEKDV,
                                    NVL (SUM (TMID.IADETOPLAM), 0) AS IADETOPLAM,
                                    NVL (SUM (TMID.IADEGECIKME), 0) AS IADEGECIKME,
                                    NVL (SUM (TMID.IADESONUCTOPLAM), 0) AS IADESONUCTOPLAM
                               FROM BVKTAHSILATIADEDETAY TMID 
                           GROUP BY  TMID.BVKTAHSILATMAKBUZDETAYID) TAHSILATIADETABLO
                             ON TAHSILATIADETABLO.BVKTAHSILATMAKBUZDETAYID = MD.ID
                    WHERE MB.ID>0 ";

            // The caller receives the VtView through its VtObje base type.
            return objeSablon;
        }
    }

     /// <summary>
     /// Implements IVtObje by returning the DDL for V_TAHSILATMAKBUZOZET, a per-header summary with
     /// no detail rows.
     /// </summary>
     public class VtV_TahsilatMakbuzOzet : IVtObje
     {
         /// <summary>
         /// Same two-step build as the detail view: set the name, set the SQL, return the object.
         /// </summary>
         public VtObje DorlezaVtObje()
         {
             // Keep this name in step with the view name written in the CREATE statement.
             var objeSablon = new VtView { ObjeAd = "V_TAHSILATMAKBUZOZET" };
             // Without FORCE, Oracle rejects this statement when a referenced object is missing or
             // invalid. Both joins are INNER, so a header without a matching vezne or sicil is
             // left out. TUTAR, GECIKME and TOPLAM call FN_TAHSMAKBUZTOPLAMI with codes 3, 4 and 0
             // and ignore IPTALDURUMU. Each payment column gives the code-0 total only when
             // ODEMESEKLI (and ODEMETIPI for the NAKIT and KREDI columns) match and IPTALDURUMU is
             // 0; otherwise it gives 0. Example: ODEMESEKLI 1, ODEMETIPI 2, IPTALDURUMU 0 and a
             // total T give NORMAL = T, NORMALKREDI = T, and 0 in all other split columns. With
             // IPTALDURUMU 1, every split column is 0 and IPTAL = T. An IPTALDURUMU other than 0
             // or 1 leaves both the splits and IPTAL at 0. An ODEMETIPI other than 1 or 2 fills
             // only the parent column, such as NORMAL. An ODEMESEKLI outside 1–8 fills no payment
             // column. The function is evaluated separately in each of these columns for every
             // row.
             objeSablon.Sql =
                 @"CREATE OR REPLACE VIEW V_TAHSILATMAKBUZOZET
                      AS
                    SELECT /* + PARALLEL */
                       M.ID AS MAKBUZID, M.YILI MAKBUZYILI, M.MAKBUZSERI, M.MAKBUZNO, M.ODEMESEKLI, M.ODEMETARIHI, M.MAKBUZTARIHI,           
                       M.SAAT, M.DAKIKA, M.SANIYE, M.EKSPRESVEZNEISLEMNO,  
                       M.SICILKODU AS MAKBUZSICILKODU, M.SICILTCKIMLIKNO AS MAKBUZSICILTCKIMLIKNO, 
                       M.SICILVERGIDAIRESI AS MAKBUZSICILVERGIDAIRESI, M.SICILVERGINO AS MAKBUZSICILVERGINO, 
                       M.SICILADI AS MAKBUZSICILADI, M.SICILSOYADI AS MAKBUZSICILSOYADI,   
                       M.IPTALDURUMU, M.IPTALACIKLAMA, M.IPTALSAAT, M.IPTALDAKIKA, M.IPTALSANIYE,
                       M.TAHSVEZNEID AS VEZNEID, V.KODU AS VEZNEKODU, V.ADI AS VEZNEADI,
                       S.ID AS BVKSICILID, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, S.TCKIMLIKNO AS TCKIMLIKNO,
                       FN_TAHSMAKBUZTOPLAMI( M.ID, 3) AS TUTAR, 
                       FN_TAHSMAKBUZTOPLAMI( M.ID, 4) AS GECIKME,
                       FN_TAHSMAKBUZTOPLAMI( M.ID, 0) AS TOPLAM,
                       CASE M.ODEMESEKLI WHEN 1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS NORMAL,        
                       CASE WHEN M.ODEMESEKLI =1 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS NORMALNAKIT,     
                       CASE WHEN M.ODEMESEKLI =1 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS NORMALKREDI,   
                       CASE M.ODEMESEKLI WHEN 2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS POSTACEKI,
                       CASE WHEN M.ODEMESEKLI =2 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS POSTACEKINAKIT,     
                       CASE WHEN M.ODEMESEKLI =2 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS POSTACEKIKREDI,   
                       CASE M.ODEMESEKLI WHEN 3 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ELMAKBUZU,
                       CASE WHEN M.ODEMESEKLI =3 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ELMAKBUZUNAKIT,     
                       CASE WHEN M.ODEMESEKLI =3 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ELMAKBUZUKREDI,   
                       CASE M.ODEMESEKLI WHEN 4 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS MAHSUP,
                       CASE WHEN M.ODEMESEKLI =4 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS MAHSUPNAKIT,     
                       CASE WHEN M.ODEMESEKLI =4 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS MAHSUPKREDI,   
                       CASE M.ODEMESEKLI WHEN 5 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ICRAMAHSUP,
                       CASE WHEN M.ODEMESEKLI =5 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ICRAMAHSUPNAKIT,     
                       CASE WHEN M.ODEMESEKLI =5 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS ICRAMAHSUPKREDI,   
                       CASE M.ODEMESEKLI WHEN 6 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS KREDIKARTI,
                       CASE WHEN M.ODEMESEKLI =6 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS KREDIKARTINAKIT,     
                       CASE WHEN M.ODEMESEKLI =6 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS KREDIKARTIKREDI,   
                       CASE M.ODEMESEKLI WHEN 7 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS YEVMIYE,
                       CASE WHEN M.ODEMESEKLI =7 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS YEVMIYENAKIT,     
                       CASE WHEN M.ODEMESEKLI =7 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS YEVMIYEKREDI,   
                       CASE M.ODEMESEKLI WHEN 8 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS BANKA, 
                       CASE WHEN M.ODEMESEKLI =8 AND M.ODEMETIPI=1 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS BANKANAKIT,     
                       CASE WHEN M.ODEMESEKLI =8 AND M.ODEMETIPI=2 THEN CASE M.IPTALDURUMU WHEN 0 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END ELSE 0 END AS BANKAKREDI,                                                      
                       CASE M.IPTALDURUMU WHEN 1 THEN FN_TAHSMAKBUZTOPLAMI( M.ID, 0) ELSE 0 END AS IPTAL 
                       FROM BVKTAHSILATMAKBUZBASLIK M 
                       INNER JOIN TAHSVEZNE V ON M.TAHSVEZNEID = V.ID
                       INNER JOIN  BVKSICIL S ON M.BVKSICILID = S.ID
                     ";

             // Only the object is returned; creating the view in the database is left to whoever
             // receives it.
             return objeSablon;
         }
     }
}
