/*
 * Serves the analysis and lookup calls of the service interface. Each public method passes the
 * caller's ServisKontrol to ServisIstekIslemCI.IstekKontrol, then builds a new AnalizType for the
 * response. Most report methods build Oracle SQL over the declaration views and append optional
 * filter clauses from request fields. They run the SQL through VtIslem.ExecuteReader, name the
 * resulting DataTable and add it to the response's Data set. The location methods return il, ilçe,
 * bucak and köy lists, and each child list is keyed by the parent id the caller selected.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using Ctv.Lib.CInterface;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Data;
using System.Linq;

namespace Ctv.WS.CtvServis {
    public class CtvAnalizlerSV : ICtvAnalizlerSV {
        /// <summary>
        /// Runs the request check before looking at komut. "OKUID" reads the register by
        /// pType.Sicil.Id, "OKUKEY" reads it by pType.Sicil.Kodu, and any other command returns
        /// null rather than an empty result.
        /// </summary>
        public SicilAnalizType Islem(string komut, SicilAnalizType pType) {
            SicilAnalizType pTip = new SicilAnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if(komut=="OKUID") {
                pTip.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);
                return pTip;
            }
            else if(komut=="OKUKEY") {
                pTip.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
                return pTip;
            }
            else
                return null;
        }

        /// <summary>
        /// Counts declarations per GRUP/DERECE pair, split into open (BEYANKAPANMISMI=0) and closed
        /// (BEYANKAPANMISMI=1) counts.
        /// </summary>
        public AnalizType GrupDereceAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();
            string strFiltre = "";
            string strSql = "";

            // Each bound is added only when it is above zero, so zero means the bound is unset.
            // With BolgeId=3 and BslGrupNo=2, strFiltre becomes " AND SBTBOLGEID=… AND GRUP>=…",
            // with each value formatted by SqlKolonEkle.
            if(pType.BolgeId>0)
                strFiltre += " AND SBTBOLGEID="+ SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if(pType.BslSicilNo>0)
                strFiltre += " AND SICILKODU>="+ SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if(pType.BtsSicilNo>0)
                strFiltre += " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);
            if(pType.BslBeyanId>0)
                strFiltre += " AND BEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.BslBeyanId);
            if(pType.BtsBeyanId > 0)
                strFiltre += " AND BEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanId);
            if(pType.BslGrupNo>0)
                strFiltre += " AND GRUP>=" + SqlVtIslem.SqlKolonEkle(pType.BslGrupNo);
            if(pType.BtsGrupNo > 0)
                strFiltre += " AND GRUP<=" + SqlVtIslem.SqlKolonEkle(pType.BtsGrupNo);
            if(pType.BslDereceNo > 0)
                strFiltre += " AND DERECE>=" + SqlVtIslem.SqlKolonEkle(pType.BslDereceNo);
            if(pType.BtsDereceNo > 0)
                strFiltre += " AND DERECE<=" + SqlVtIslem.SqlKolonEkle(pType.BtsDereceNo);
            // The comma-separated codes are each trimmed of spaces and then of single quotes
            // before formatting. For example, "'A1', B2" yields the values A1 and B2, which are
            // joined back with commas inside IN (...).
            if(pType.FaaliyetKodu != "")
                strFiltre += " AND  FAALIYETKODU IN ("+ string.Join(",", pType.FaaliyetKodu.Split(',').Select(kod => SqlVtIslem.SqlKolonEkle(kod.Trim().Trim('\'')))) +")";

            strSql = "";
            // The same strFiltre is appended to the AKTIF, PASIF and TABLO subqueries, so all
            // three count the same subset. Each subquery is keyed by the string GRUP||'/'||DERECE,
            // so grup 2 derece 5 becomes "2/5".
            strSql = "WITH AKTIF AS(SELECT GRUP||'/'||DERECE GRUPDERECE,COUNT(*) AKTIFADET\r\n" +
                "                        FROM V_CTVBEYAN\r\n                        WHERE BEYANKAPANMISMI=0" + strFiltre;
            strSql += " GROUP BY GRUP,DERECE),\r\n                    \r\n" +
                "                    PASIF AS(SELECT GRUP||'/'||DERECE GRUPDERECE,COUNT(*) PASIFADET\r\n" +
                    "                        FROM V_CTVBEYAN\r\n                        WHERE BEYANKAPANMISMI=1"+ 
                    strFiltre;
            // TABLO lists only pairs with GRUP>0 and DERECE>0. NVL turns a pair missing from AKTIF
            // or PASIF into 0. For example, 4 open and 1 closed declarations give AKTIF 4, PASIF 1
            // and TOPLAM 5.
            strSql += " GROUP BY GRUP,DERECE),\r\n\r\n" +
                    "                    TABLO AS(\r\n                        SELECT GRUP||'/'||DERECE GRUPDERECE,\r\n" +
                    "                        NVL((SELECT AKTIFADET FROM AKTIF WHERE GRUPDERECE=GRUP||'/'||DERECE),0) AKTIF,\r\n" +
                    "                        NVL((SELECT PASIFADET FROM PASIF WHERE GRUPDERECE=GRUP||'/'||DERECE),0) PASIF\r\n" +
                    "                        FROM V_CTVBEYAN\r\n                        WHERE GRUP>0\r\n                        AND DERECE>0" + strFiltre;
            strSql += " GROUP BY GRUP,DERECE\r\n" +
                "                        ORDER BY GRUP,DERECE)\r\n\r\n" +
                    "                    SELECT GRUPDERECE,AKTIF,PASIF,AKTIF+PASIF TOPLAM\r\n                        FROM TABLO";
            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "GRUPDERECEANALIZI";
            pTip.Data.Tables.Add(dtTablo);

            return pTip;
        }

        /// <summary>
        /// Returns the two fixed lists used to fill the analysis screens: activity types and
        /// regions. No table is added to Data here.
        /// </summary>
        public AnalizType SabitYukleme(AnalizType pType) {
            AnalizType pTipi = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            pTipi.FaaliyetTuruListe = new SbtFaaliyetTuruCI().Liste(1, 0L, "");
            pTipi.BolgeListe = new SbtBolgeCI().Liste(1, 0L, "");
             
            return pTipi;
        }

        public AnalizType SabitYuklemeMahalle(AnalizType pType) {
            AnalizType pTipi = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtableIl = new DataTable();
            DataTable dtableIlce = new DataTable();
            DataTable dtableBucak = new DataTable();
            DataTable dtableKoy = new DataTable();

            String strSql = "";

            // Each of the four preset location ids is read with its own scalar query from
            // NUMGENELPARAMETRE and converted with KentLong.
            strSql = "SELECT N.NUMILID FROM NUMGENELPARAMETRE N";
            pTipi.SeciliIlId = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));

            strSql = "SELECT N.NUMILCEID FROM NUMGENELPARAMETRE N";
            pTipi.SeciliIlceId = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));

            strSql = "SELECT N.NUMBUCAKID FROM NUMGENELPARAMETRE N";
            pTipi.SeciliBucakId = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));

            strSql = "SELECT N.NUMKOYID FROM NUMGENELPARAMETRE N";
            pTipi.SeciliKoyId = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));
            
            // Each list is loaded only when its parent id is above zero, and the ilçe list is
            // filtered by the il id. A list that is not loaded stays an empty DataTable. It is
            // still named and added, so the response always carries the four tables in the same
            // order.
            if(pTipi.SeciliIlId>0)
                dtableIl = new NumIlCI().IlDoldur(0L, "");
            if(pTipi.SeciliIlId>0)
                dtableIlce = new NumIlceCI().IlceDoldur(0, 0, "", pTipi.SeciliIlId);
            if(pTipi.SeciliIlceId>0)
                dtableBucak = new NumBucakCI().BucakDoldur(0L, "", pTipi.SeciliIlceId, "");
            if(pTipi.SeciliBucakId>0)
                dtableKoy = new NumKoyCI().KoyDoldur(0, "", pTipi.SeciliBucakId, "");

            dtableIl.TableName = "ILBILGILERI";
            dtableIlce.TableName = "ILCEBILGILERI";
            dtableBucak.TableName = "BUCAKBILGILERI";
            dtableKoy .TableName = "KOYBILGILERI";

            pTipi.Data.Tables.Add(dtableIl);
            pTipi.Data.Tables.Add(dtableIlce);
            pTipi.Data.Tables.Add(dtableBucak);
            pTipi.Data.Tables.Add(dtableKoy);

            return pTipi;
        }

        /// <summary>
        /// Counts open declarations with GRUP&gt;0 and DERECE&gt;0 per year of
        /// KULLANIMABASLAMATARIHI, taken as TO_CHAR 'YYYY'.
        /// </summary>
        public AnalizType YeniBeyanAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();
            string strFiltre = "";
            string strSql = "";

            if(pType.BolgeId>0)
                strFiltre += " AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // A date bound is applied only when KentDate converts it to a non-null value.
            if (ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                strFiltre += " AND KULLANIMABASLAMATARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);
            if (ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                strFiltre += " AND KULLANIMABASLAMATARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);
            strSql = "";
            strSql = "WITH TABLO AS(SELECT TO_CHAR(KULLANIMABASLAMATARIHI,'YYYY') YILI\r\n                        FROM V_CTVBEYAN \r\n" +
                    "                        WHERE GRUP>0\r\n                        AND DERECE>0 AND BEYANKAPANMISMI = 0" + strFiltre;
            strSql += " )\r\n" +
                "                    SELECT YILI, COUNT(*) ADET\r\n                        FROM TABLO\r\n                        GROUP BY YILI\r\n                        ORDER BY YILI";
            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "YENIBEYANANALIZI";
            pTip.Data.Tables.Add(dtTablo);
            
            return pTip;
        }

        /// <summary>
        /// Returns the il list under the table name ILBILGILERI, the same name SabitYuklemeMahalle
        /// uses.
        /// </summary>
        public AnalizType IlDoldur(AnalizType pType) {
            AnalizType anlzType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable _Table = new DataTable();

            _Table = new NumIlCI().IlDoldur(0L, "");

            _Table.TableName = "ILBILGILERI";
            anlzType.Data.Tables.Add(_Table);
            
            return anlzType;
        }

        /// <summary>
        /// Returns the ilçe list for pType.SeciliIlId as ILCEBILGILERI. The caller picks the il
        /// first, then asks for its ilçe.
        /// </summary>
        public AnalizType IlceDoldur(AnalizType pType) {
            AnalizType anlzType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable _Table = new DataTable();

            _Table = new NumIlceCI().IlceDoldur(0L, 0, "", pType.SeciliIlId);

            _Table.TableName = "ILCEBILGILERI";
            anlzType.Data.Tables.Add(_Table);

            return anlzType;
        }

        /// <summary>
        /// Returns the bucak list for pType.SeciliIlceId as BUCAKBILGILERI.
        /// </summary>
        public AnalizType BucakDoldur(AnalizType pType) {
            AnalizType anlzType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable _Table = new DataTable();

            _Table = new NumBucakCI().BucakDoldur(0L, "", pType.SeciliIlceId, "");

            _Table.TableName = "BUCAKBILGILERI";
            anlzType.Data.Tables.Add(_Table);

            return anlzType;
        }

        /// <summary>
        /// Returns the köy list for pType.SeciliBucakId as KOYBILGILERI, the last step of the
        /// cascade.
        /// </summary>
        public AnalizType KoyDoldur(AnalizType pType) {
            AnalizType anlzType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable _Table = new DataTable();

            _Table = new NumKoyCI().KoyDoldur(0L, "", pType.SeciliBucakId, "");

            _Table.TableName = "KOYBILGILERI";
            anlzType.Data.Tables.Add(_Table);

            return anlzType;
        }

        /// <summary>
        /// Counts open BEYANTIPI=8 declarations per mahalle within the selected köy. Because the
        /// WHERE clause tests columns of V, address rows without a matching declaration are dropped
        /// despite the LEFT JOIN.
        /// </summary>
        public AnalizType MahalleDagiliAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();
            string strSql = "";
            int i;

            strSql = "SELECT N.MAHALLEKPSKODU KODU,M.ADI,COUNT(*) ADET\r\n"
                    + "                        FROM V_NUMADRES N\r\n"
                    + "                        LEFT JOIN V_BVKBEYAN V ON V.NUMBAGIMSIZBOLUMID=N.NUMBAGIMSIZBOLUMID\r\n"
                    + "                        LEFT JOIN NUMMAHALLE M ON N.NUMMAHALLEID=M.ID\r\n"
                    + "                        WHERE V.BEYANTIPI=8 AND V.BEYANKAPANMISMI = 0\r\n"
                    + "                        AND N.NUMKOYID=" + SqlVtIslem.SqlKolonEkle(pType.SeciliKoyId) +"\r\n"
                    + "                        GROUP BY N.MAHALLEKPSKODU,M.ADI\r\n"
                    + "                        ORDER BY N.MAHALLEKPSKODU";

            DataTable dtableIslem = VtIslem.ExecuteReader(strSql);
            // YUZDE is added as a new decimal column and filled in code, not in SQL.
            dtableIslem.Columns.Add("YUZDE",typeof(decimal));
            // The first pass sums ADET into ToplamBeyan. The second pass needs that total, so the
            // loops cannot be merged. On an empty result neither loop runs.
            for(i=0;i<dtableIslem.Rows.Count;i++) {
                pTip.ToplamBeyan += ObjeDonustur.KentLong(dtableIslem.Rows[i]["ADET"]);
            }
            
            for(i=0;i<dtableIslem.Rows.Count;i++) {
                // YUZDE is 100 × ADET divided by the total. For example, counts 3 and 1 give a
                // total of 4 and percentages of 75 and 25.
                dtableIslem.Rows[i]["YUZDE"] =
                    ObjeDonustur.KentDecimal(ObjeDonustur.KentDecimal(100 * ObjeDonustur.KentLong(dtableIslem.Rows[i]["ADET"])) / ObjeDonustur.KentDecimal(pTip.ToplamBeyan));
            }

            dtableIslem.TableName = "MAHALLEDAGILIMANALIZI";
            pTip.Data.Tables.Add(dtableIslem);

            return pTip;
        }

        public AnalizType MukellefAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();
            string strFiltre = "";
            string strSql = "";

            // BeyanDurumu 1 keeps only open declarations and 2 keeps only closed ones; any other
            // value keeps both. These filters feed only report type 1.
            if(pType.BolgeId > 0)
                strFiltre += " AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if(ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                strFiltre += " AND KULLANIMABASLAMATARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);
            if(ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                strFiltre += " AND KULLANIMABASLAMATARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);
            if(pType.BeyanDurumu==1)
                strFiltre += " AND  BEYANKAPANMISMI=0";
            if(pType.BeyanDurumu == 2)
                strFiltre += " AND  BEYANKAPANMISMI=1";
            strSql = "";


            // Report type 1 groups by SICILKODU and year first, then counts rows per year. A
            // register with several declarations in one year is therefore counted once for that
            // year.
            if(pType.RaporTipi==1) {
                // Everything after the -- in this line is an SQL comment that runs to the \r\n.
                // The line break before strFiltre is what keeps the appended filter active.
                strSql = "WITH MUKELLEFSAYISI AS(SELECT TO_CHAR(KULLANIMABASLAMATARIHI,'YYYY') YILI,SICILKODU\r\n" +
                    "                        FROM V_CTVBEYAN\r\n                        WHERE bvkbeyanid>=0 --KULLANIMABASLAMATARIHI IS NOT NULL \r\n                        " +
                    strFiltre;
                strSql += "\r\n"+
                    "                        GROUP BY SICILKODU,TO_CHAR(KULLANIMABASLAMATARIHI,'YYYY') )\r\n" +
                    "                        SELECT  YILI, COUNT(*) ADET\r\n                        FROM MUKELLEFSAYISI\r\n                        GROUP BY YILI\r\n" +
                    "                        ORDER BY YILI";
            }

            string strFiltre1 = "";
            string strFiltre2 = "";

            // Two forms of the region filter are built: strFiltre1 starts with AND because
            // AKTIFLER already has a WHERE clause, and strFiltre2 supplies the WHERE that TOPLAM
            // lacks. Report type 2 uses only this region filter.
            if(pType.BolgeId>0) {
                strFiltre1 += " AND SBTBOLGEID ="+ SqlVtIslem.SqlKolonEkle(pType.BolgeId);
                strFiltre2 += " WHERE SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            }
            if(pType.RaporTipi==2) {
                // BOLUMLER is a single fixed row with BOLUMTIPI 3. Active and total counts are
                // distinct BVKSICILID values per BOLUMTIPI, and the passive count is total minus
                // active. For example, 10 distinct registers with 7 active give PASIFBEYANSAYISI
                // 3.
                strSql = $@"WITH BOLUMLER AS (SELECT 3 BOLUMTIPI,'ÇTV' BOLUMADI FROM DUAL),
                                AKTIFLER AS (SELECT BOLUMTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BOLUMTIPI FROM V_BVKBEYAN WHERE  BEYANKAPANMISMI=0  {strFiltre1}  ) GROUP BY BOLUMTIPI),
                                TOPLAM AS (SELECT BOLUMTIPI,COUNT(BVKSICILID) ADET FROM (SELECT DISTINCT(BVKSICILID),BOLUMTIPI FROM V_BVKBEYAN {strFiltre2} ) GROUP BY BOLUMTIPI)

                                SELECT B.BOLUMTIPI,B.BOLUMADI,NVL(A.ADET,0) AS AKTIFBEYANSAYISI,NVL(T.ADET,0)-NVL(A.ADET,0) AS PASIFBEYANSAYISI,NVL(T.ADET,0) AS TOPLAMSICILSAYISI

                                FROM BOLUMLER B
                                LEFT JOIN AKTIFLER A ON A.BOLUMTIPI=B.BOLUMTIPI
                                LEFT JOIN TOPLAM T ON T.BOLUMTIPI=B.BOLUMTIPI

                                ORDER BY B.BOLUMTIPI";
            }

            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "MUKELLEFANALIZI";
            pTip.Data.Tables.Add(dtTablo);

            return pTip;
        }

        public AnalizType SicilBeyanAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();
            string strFiltre = "";
            string strSql = "";

            // The sicil range is applied only to the outer query. Each register's AKTİF, PASİF and
            // TOPLAM subqueries still count all of its BEYANTIPI=8 declarations.
            if(pType.BslSicilNo>0)
                strFiltre += " AND  B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if(pType.BtsSicilNo>0)
                strFiltre += " AND  B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);

            strSql = "";
            if(pType.RaporTipi==1) {
                // The GROUP BY includes BEYANKAPANMISMI, so a register holding both open and
                // closed declarations forms two groups. BEYANKAPANMISMI is not selected, so
                // DISTINCT folds those two groups back into one output row.
                strSql += string.Format (@"SELECT DISTINCT(SICILKODU),SICILADI|| ' ' ||SICILSOYADI AS ADSOYAD,
                        (SELECT COUNT(*) FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0 AND BEYANTIPI=8 AND SICILKODU=B.SICILKODU)AS AKTİF ,
                        (SELECT COUNT(*) FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=1 AND BEYANTIPI=8 AND SICILKODU=B.SICILKODU)AS PASİF ,
                        (SELECT COUNT(*) FROM V_BVKBEYAN WHERE BEYANTIPI=8 AND SICILKODU=B.SICILKODU)AS TOPLAM
 
                        FROM V_BVKBEYAN B
 
                        WHERE BEYANTIPI=8 {0}

                        GROUP BY SICILKODU,SICILADI,SICILSOYADI,BEYANKAPANMISMI
                        ORDER BY SICILKODU", strFiltre);
            }

            if(pType.RaporTipi==2) {
                // The three counts are global and do not depend on the row. DISTINCT folds the one
                // row per V_BVKBEYAN record into a single totals row, with BOLUMIPI carrying the
                // fixed name.
                strSql = 
                       @"SELECT DISTINCT((select COUNT(*) FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=0 AND BEYANTIPI=8))AS AKTIF,
                        (SELECT COUNT(*)  FROM V_BVKBEYAN WHERE BEYANKAPANMISMI=1 AND BEYANTIPI=8) AS PASIF,
                        (SELECT COUNT(*)  FROM V_BVKBEYAN WHERE BEYANTIPI=8) AS TOPLAM,
                        (SELECT 'ÇTV' BOLUMADI FROM DUAL) AS BOLUMIPI
                         FROM V_BVKBEYAN ";

                
            }
            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "LISTE";
            pTip.Data.Tables.Add(dtTablo);

            return pTip;
        }

        /// <summary>
        /// Counts open declarations per FAALIYETADI. In Oracle '' is NULL and DECODE matches NULL
        /// to NULL, so declarations without an activity name are reported as TANIMSIZ.
        /// </summary>
        public AnalizType FaaliyetTuruAnalizi(AnalizType pType) {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();

            string strSql = "";

            strSql = "SELECT DECODE (FAALIYETADI ,'' ,'TANIMSIZ',FAALIYETADI) FAALIYETADI ,\r\n" +
                    "                        COUNT (*) ADET FROM V_CTVBEYAN\r\n                        WHERE BEYANKAPANMISMI = 0\r\n" +
                    "                        GROUP BY FAALIYETADI\r\n                        ORDER BY FAALIYETADI";

            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "LISTE";
            pTip.Data.Tables.Add(dtTablo);

            return pTip;
        }

        /// <summary>
        /// Produces per-month totals for the receipts of pType.IslemYili, which is written into the
        /// SQL with ToString.
        /// </summary>
        public AnalizType CtvBuyukSehirPayi(AnalizType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType pTip = new AnalizType();

            // The first branch sums direct receipts with VERGIKODU=50 whose accrual date is on or
            // after a fixed cutoff. The second branch takes VERGIKODU=90 receipts linked to
            // installment details whose original debt is tax item 50. It scales each receipt's
            // late fee by the installment total over the receipt total: TOPLAM 200, GECIKME 10 and
            // an installment total of 50 give GECIKME 2.5.
            string strSql = $@"WITH TABLO AS (
                            SELECT EXTRACT(MONTH FROM V.MAKBUZTARIHI) AY, SUM(V.TOPLAM) TOPLAM,SUM(V.GECIKME) GECIKME FROM V_BVKTAHSILATMAKBUZDETAY V 
                             WHERE  VERGIKODU=50 AND IPTALDURUMU=0  AND TAHAKKUKTARIHI>=TO_DATE('01.04.2014', 'DD/MM/YYYY') AND EXTRACT(YEAR FROM V.MAKBUZTARIHI)={pType.IslemYili.ToString()}
                            GROUP BY   EXTRACT(MONTH FROM V.MAKBUZTARIHI) 
                            UNION ALL
                            SELECT EXTRACT(MONTH FROM V.MAKBUZTARIHI) AY,  (T.TOPLAM) TOPLAM ,ROUND((V.GECIKME) *(T.TOPLAM/V.TOPLAM),2) GECIKME  FROM V_BVKTAHSILATMAKBUZDETAY V  
                            INNER JOIN (SELECT TT.BVKTAHAKKUKDETAYID, SUM(TT.TOPLAM) TOPLAM FROM  BVKTAHAKKUKTECILTAKSITDETAY TT
                            INNER JOIN (SELECT ID,BVKTAHAKKUKBASLIKID FROM BVKTAHAKKUKDETAY WHERE SBTVERGIKALEMIID=50 ) T ON TT.BVKTAHAKKUKDETAYESKIBORCID=T.ID  
                            INNER JOIN (SELECT ID,TAHAKKUKTARIHI FROM BVKTAHAKKUKBASLIK) TB ON T.BVKTAHAKKUKBASLIKID=TB.ID AND TB.TAHAKKUKTARIHI>=TO_DATE('01.04.2014', 'DD/MM/YYYY')
                            GROUP BY TT.BVKTAHAKKUKDETAYID ) T ON V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID
                            WHERE  VERGIKODU=90 AND IPTALDURUMU=0  AND EXTRACT(YEAR FROM V.MAKBUZTARIHI)={pType.IslemYili.ToString()}) 
                            SELECT AY,SUM(TOPLAM)TOPLAM,SUM(GECIKME) GECIKME,ROUND((SUM(TOPLAM)+SUM(GECIKME))*.20,2) PAYI FROM TABLO
                            GROUP BY AY
                            ORDER BY AY";

            // Months with no matching receipts produce no row. PAYI is 20% of TOPLAM plus GECIKME,
            // rounded to two places, so 1000 and 50 give 210.
            DataTable dtTablo = VtIslem.ExecuteReader(strSql);
            dtTablo.TableName = "LISTE";
            pTip.Data.Tables.Add(dtTablo);

            return pTip;

        }
    }
}
