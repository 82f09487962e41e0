/*
 * Builds SQL text for Oracle-style queries, runs each with VtIslem.ExecuteReader, and returns the
 * result as a named DataTable. AboneListe lists subscribers. For each subscriber it joins the
 * latest register, tariff and meter rows, then adds one condition for each filter that is set.
 * AboneBorcOku reads debts for one register code and one subscriber code. Before building that
 * query it checks which parameter tables and database functions exist. It may append a second,
 * aggregated UNION ALL part, then fills extra EK_ columns row by row.
 */
using System;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.WS.CIslem
{
    public class AboneListeCI
    {
        /// <summary>
        /// Filters are read from gelenDegiskenler.raporDegisken. Numeric filters are skipped at
        /// zero or below, and text filters are skipped when empty, so all-default filters list
        /// every subscriber with ABONEKODU above zero. Text filters are read through .Length, so
        /// they must not be null.
        /// </summary>
        public DataTable AboneListe(RaporBvkAboneType gelenDegiskenler)
        {
            // Each joined movement row is the one whose id the matching FN_ function returns for
            // the subscriber. The LEFT JOINs keep subscribers with no register row; their S
            // columns are then null. The INNER JOINs drop subscribers lacking a tariff, book or
            // meter row. S.* appends every BVKSICIL column after the named ones.
            string SqlCumle = "SELECT AB.ABONEKODU,SUDEFTERTANITIMIID,DT.KODU DEFTERNO,AB.DEFTERSAYFA,AB.DEFTERSIRA,AB.DEFTERSIRAEK,SUABSYH.SAYACNOSU,AH.BEYANSIRA,TF.ADI AS TARIFEADI,FN_NUMADRES(ab.NUMBAGIMSIZBOLUMID) ABONEADRES,AH.ACIKLAMA,\r\n                            S.*  FROM SUABONETANITIMI AB \r\n                            LEFT JOIN SUABONESICILHAREKET AH  ON FN_SUABONESICILSONHAREKETID (AB.ID) = AH.ID\r\n                            LEFT JOIN BVKSICIL S ON AH.BVKSICILID = S.ID\r\n                            INNER JOIN SUABONETARIFEHAREKET SUABTRH  ON FN_SUABONETARIFESONHAREKETID (AB.ID) = SUABTRH.ID\r\n                            INNER JOIN SUTARIFETANITIMI TF ON SUABTRH.SUTARIFETANITIMIID = TF.ID\r\n                            INNER JOIN SUDEFTERTANITIMI DT ON AB.SUDEFTERTANITIMIID=DT.ID\r\n                            INNER JOIN SUABONESAYACHAREKETBASLIK SUABSYHB ON FN_SUABONESAYACSONHAREKETBASID(AB.ID) = SUABSYHB.ID \r\n                            INNER JOIN SUABONESAYACHAREKETDETAY SUABSYH ON  FN_SUABONESAYACSONHAREKETID(SUABSYHB.ID) = SUABSYH.ID ";


            // This join must be added before the WHERE text. Totals are summed per ABONEKODU and
            // SICILKODU, so each subscriber matches at most one row and is not duplicated.
            // Matching on S.KODU also drops subscribers whose register columns are null.
            if (gelenDegiskenler.raporDegisken.borcvarmı == 1)
            {
                SqlCumle = SqlCumle+" INNER JOIN (SELECT ABONEKODU,SICILKODU, SUM(BORCTOPLAM) BORCTOPLAM FROM V_SUBORC GROUP BY ABONEKODU,SICILKODU )BO ON\r\n                        BO.ABONEKODU=AB.ABONEKODU AND BO.SICILKODU=S.KODU ";
            }


               // Gives the WHERE clause a first condition, so every optional filter below can
               // start with AND whatever subset is set. It also excludes subscribers whose code is
               // zero or below.
               SqlCumle+=" WHERE AB.ABONEKODU>0";


               // Each numeric filter from here on adds an equality test only when its value is
               // above zero. Zero therefore means no filter, not a search for zero.
               if (gelenDegiskenler.raporDegisken.AboneNo  > 0)
                {
                    SqlCumle = SqlCumle + " AND AB.ABONEKODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.AboneNo);
                }
                   


                if (gelenDegiskenler.raporDegisken.Kodu > 0)
                {
                    SqlCumle = SqlCumle + " AND S.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu);
                }
                

                if (gelenDegiskenler.raporDegisken.MukellefTipi > 0)
                {
                    SqlCumle = SqlCumle + " AND S.MUKELLEFTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MukellefTipi);
                }
                   
 
                if (gelenDegiskenler.raporDegisken.TckimlikNo > 0)
                {
                    SqlCumle = SqlCumle + " AND S.TCKIMLIKNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.TckimlikNo);
                }
                  

                if (gelenDegiskenler.raporDegisken.VergiNo > 0)
                {
                    SqlCumle = SqlCumle + " AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.VergiNo);
                }
                    


                // Text filters match anywhere in the column through LIKE '%...%'. Single quotes
                // are doubled before concatenation, so an input of O'Neil is written as O''Neil
                // inside the literal.
                if (gelenDegiskenler.raporDegisken.Adi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Adi).Replace("'", "''") + "%'";
                }
                   

              
                if (gelenDegiskenler.raporDegisken.Soyadi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Soyadi).Replace("'", "''") + "%'";
                }
                    


                if (gelenDegiskenler.raporDegisken.Unvani.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.UNVANI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Unvani).Replace("'", "''") + "%'";
                }
                   


                if (gelenDegiskenler.raporDegisken.Yetkilisi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Yetkilisi).Replace("'", "''") + "%' ";
                }
                   


                if (gelenDegiskenler.raporDegisken.BabaAdi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.BabaAdi).Replace("'", "''") + "%'";
                }
                   


                if (gelenDegiskenler.raporDegisken.AnaAdi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.AnaAdi).Replace("'", "''") + "%'";
                }
                    


               // DefterNo also selects the ORDER BY below. When it is set, rows come in book, page
               // and sequence order instead of name order.
               if (gelenDegiskenler.raporDegisken.DefterNo > 0)
                {
                    SqlCumle = SqlCumle + " AND DT.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DefterNo);
                }
                  

                if (gelenDegiskenler.raporDegisken.DefterSayfa > 0)
                {
                    SqlCumle = SqlCumle + " AND AB.DEFTERSAYFA =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DefterSayfa);
                }
                   

              
                if (gelenDegiskenler.raporDegisken.DefterSira > 0)
                {
                    SqlCumle = SqlCumle + " AND AB.DEFTERSIRA =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DefterSira);
                }
                   

               
                if (gelenDegiskenler.raporDegisken.DefterSiraEk > 0)
                {
                    SqlCumle = SqlCumle + " AND AB.DEFTERSIRAEK =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DefterSiraEk);
                }
                   


              
                if (gelenDegiskenler.raporDegisken.DogumYeri.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.DOGUMYERI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.DogumYeri).Replace("'", "''") + "%' ";
                }
                    



                // DogumTarih is nullable, and only a value that is present adds a condition. The
                // condition is exact equality, not a range.
                if (gelenDegiskenler.raporDegisken.DogumTarih.HasValue)
                {
                    SqlCumle = SqlCumle + " AND S.DOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DogumTarih);
                }
                  
               if (gelenDegiskenler.raporDegisken.Cinsiyet > 0)
                {
                    SqlCumle = SqlCumle + " AND S.CINSIYETI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Cinsiyet);
                }
                    


                if (gelenDegiskenler.raporDegisken.SbtSicilGrupId > 0)
                {
                    SqlCumle = SqlCumle + " AND S.SBTSICILGRUPID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.SbtSicilGrupId);
                }
                   

                if (gelenDegiskenler.raporDegisken.SubeAdi.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND S.SUBEADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.SubeAdi).Replace("'", "''") + "%' ";
                }
                   

               
                // Matches against the meter number on the latest meter detail row chosen in the
                // base query, not on earlier meter rows.
                if (gelenDegiskenler.raporDegisken.SayacNo.Length > 0)
                {
                    SqlCumle = SqlCumle + " AND SUABSYH.SAYACNOSU LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.SayacNo).Replace("'", "''") + "%' ";
                }
                   
               
                // Applied only when the value has exactly 10 characters. Any other length,
                // including an 11-character value, is ignored rather than rejected, and the query
                // then runs without a phone condition.
                if (gelenDegiskenler.raporDegisken.CepTelefonu.Length == 10)
                {
                    SqlCumle = SqlCumle + " AND s.CEPTEL = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.CepTelefonu);
                }


            // ORDER BY is appended last, after every optional condition, so it always closes the
            // statement.
            if (gelenDegiskenler.raporDegisken.DefterNo > 0)
            {
                SqlCumle += " ORDER BY  DT.KODU,AB.DEFTERSAYFA,AB.DEFTERSIRA,AB.DEFTERSIRAEK";
            }
            else
            {

                SqlCumle += " ORDER BY S.ADI,S.SOYADI";
            }



            // Callers receive the table named BVKABONE. The columns are the named ones followed by
            // every BVKSICIL column.
            DataTable dt = VtIslem.ExecuteReader(SqlCumle);

            dt.TableName = "BVKABONE";

            return dt;
        }


        /// <summary>
        /// Returns debt rows for register code pType.aramaKodu and subscriber code
        /// pType.aramaAboneKodu. Each row's GECIKME is computed as of pType.aramaSonOdemeTarihi.
        /// Nine EK_ columns are then added and filled per row, in query order.
        /// </summary>
        public DataTable AboneBorcOku(BvkAboneType pType)
        {


            DataTable retTablo = new DataTable();

            // Stays 0 when TAHSGENELPARAMETRE is missing; otherwise it is read from the row with
            // ID 1. Its only use is deciding whether ADAPARSEL joins the row description.
            int emlakBorcSekli = 0;
            string sql = "";
            VtIslem rd = new VtIslem();
            if (rd.VtTabloVarmi("", "TAHSGENELPARAMETRE"))
            {
                sql = "Select EMLAKBORCSEKLI FROM TAHSGENELPARAMETRE WHERE ID =1";
                emlakBorcSekli = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sql));
            }
            bool hacizBorcu = false;
            // Both branches below produce a column named HACIZ, so the result has the same columns
            // whether or not FN_HACIZVARMI exists. Without the function, every row gets 0.
            if (rd.VtObjeVarmi("FN_HACIZVARMI"))
            {
                hacizBorcu = true;
            }
            SabitTanitimlar.Lib.CLib.GelirBolumleri gelirBolumleri = new SabitTanitimlar.Lib.CLib.GelirBolumleri();
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri gelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            BvkSicilCL bilgiler = new BvkSicilCL();
            bilgiler = new BvkSicilCI().OkuId(pType.Sicil.Id);
            bool mikroBorcVarmı = false;

            // Controls whether the second, aggregated UNION ALL part is appended. Without it, only
            // the first part runs.
            if (rd.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                mikroBorcVarmı = true;
            }
            // Converted once and used in both FN_GECIKMEHESAP and FN_GECIKME, so both parts
            // compute lateness as of the same date.
            string aramaSonOdemeTarihi = ObjeDonustur.KentDateString(pType.aramaSonOdemeTarihi);
            // UNION ALL pairs columns by position, and the names come from this first part. Any
            // column added or moved here must be added or moved at the same position in the second
            // part.
            sql = " SELECT V.VERGIKODU, V.VERGIADI, V.VADETARIHI, V.VADEYILI, V.TAKSITNO, V.DONEMSIRA, V.YILI,";
            sql += "   V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, ";
            sql += "   FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(aramaSonOdemeTarihi) + " ) AS GECIKME, ";
            sql += "   V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID, V.BEYANTIPI, V.BOLUMTIPI, ";
            sql += "   FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES, ";
            sql += "    V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI,V.BEYANACIKLAMA ,";
            sql += "   V.VERGITURU,  V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, ";
            // OKUMATARIHI is null in this part and is filled only by the second part.
            // SICILBEYANSIRA is selected twice, once as BEYANSIRA. SEC is always 1.
            sql += "  NULL OKUMATARIHI, V.TAHAKKUKTARIHI, V.TAHAKKUKNO, V.SICILBEYANSIRA BEYANSIRA, V.SICILBEYANSIRA, 1 AS SEC , ";
            if (hacizBorcu)
                sql += " FN_HACIZVARMI(V.BVKTAHAKKUKDETAYID) AS HACIZ,  ";
            else
                sql += " 0 AS HACIZ ,";
            sql += " '' ADAPARSEL,";
            // Yields ' Abone No:' followed by the subscriber code when FN_SUBEYANABONENO returns a
            // positive value for the row. Otherwise the CASE has no ELSE and returns NULL.
            sql += " CASE WHEN  nvl(FN_SUBEYANABONENO(V.DETAYKOD),0)>0 THEN ' Abone No:'|| FN_SUBEYANABONENO(V.DETAYKOD) END  SUACIKLAMA ";
            sql += " FROM V_BVKBORC V, BVKSICIL S ";
            // BEYANTIPI 21 rows are excluded here because the second part selects only BEYANTIPI
            // 21. This keeps a debt from appearing in both parts.
            sql += " WHERE V.BVKSICILID = S.ID AND V.BEYANTIPI != 21 ";
            sql += "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
            sql += "  AND FN_SUBEYANABONENO(V.DETAYKOD)= " + SqlVtIslem.SqlKolonEkle(pType.aramaAboneKodu);
            // Each range filter applies only when its value is above zero. aramaBsl* values give
            // inclusive lower bounds and aramaBts* values inclusive upper bounds, so either end
            // can be left open. For example, aramaBslVadeYili 0 with aramaBtsVadeYili set keeps
            // only the upper bound.
            if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                sql += "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
            if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                sql += "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
            if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                sql += "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
            if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                sql += "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
            if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                sql += "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
            if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                sql += "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
            if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                sql += "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
            if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                sql += "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
            // Applied only when KentDateYil returns a year above 1, so an unset date adds nothing.
            // The comparison is strict: debts due exactly on that date are excluded.
            if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                sql += "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);

            if (mikroBorcVarmı)
            {
                // The inner query walks SUENDEX, then SUABONESICILHAREKET, then SUABONETANITIMI to
                // reach the subscriber code. It sums BEYANTIPI 21 amounts per reading and lateness
                // is computed on that summed total. Constants fill positions this part lacks: 0
                // for BVKTAHAKKUKDETAYID, 30 for SBTVERGIKALEMIID, 0 for HACIZ, and T.YILI in the
                // VADEYILI slot. SUACIKLAMA shows ILKENDEX/SONENDEX=SARFIYAT and the subscriber
                // code.
                sql += "  UNION ALL" + @"
                        SELECT VK.KODU VERGIKODU, 
                        VK.ADI AS VERGIADI, T.VADETARIHI, T.YILI, T.TAKSITNO, T.DONEMSIRA,T.YILI,
                        T.BORCTUTAR, T.BORCKDV, T.BORCTOPLAM,FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI," + SqlVtIslem.SqlKolonEkle(aramaSonOdemeTarihi) + @") GECIKME, 0 BVKTAHAKKUKDETAYID, 
                        30, T.BEYANTIPI, T.BOLUMTIPI,FN_NUMADRES(NUMBAGIMSIZBOLUMID),  BVKBEYANID,  NUMBAGIMSIZBOLUMID, 0 GUZERGAHPLAKAID, VK.GECIKMEALINIRMI VERGIGECIKMEALINIRMI, 
                        '' BEYANACIKLAMA, VK.VERGITURU,VK.PESINODEMEINDIRIMIUYGULANIR,  VK.PESINODEMEINDIRIMIOPSIYONGUN, VK.PESINODEMEINDIRIMORANI, 
                       T.OKUMATARIHI, T.TAHAKKUKTARIHI, 0 TAHAKKUKNO, 0 BEYANSIRA,  SICILBEYANSIRA, 1 AS SEC ,  0 AS HACIZ,  '' ADAPARSEL,
                       '('||T.ILKENDEX||'/'||T.SONENDEX||'='||T.SARFIYAT||') Abone Kodu:'||ABONEKODU SUACIKLAMA 
                                               
                        FROM (SELECT BEYANTIPI, BOLUMTIPI, OKUMATARIHI, VADETARIHI,TAHAKKUKTARIHI,V.YILI, TAKSITNO,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,BVKBEYANID,SICILBEYANSIRA,
                        COUNT(BVKBEYANID) AS SAYISI,v.NUMBAGIMSIZBOLUMID,
                        SUM(BORCTUTAR) AS BORCTUTAR,  SUM(BORCKDV) AS BORCKDV, SUM(BORCTOPLAM) AS BORCTOPLAM      FROM  V_BVKBORC V 
                        INNER JOIN BVKSICIL S ON V.BVKSICILID = S.ID  
                        INNER JOIN SUENDEX ENX ON  V.SUENDEXID= ENX.ID
                        INNER JOIN SUABONESICILHAREKET ASH ON ENX.SUABONESICILHAREKETID=ASH.ID
                        INNER JOIN SUABONETANITIMI ABO ON ASH.SUABONETANITIMIID=ABO.ID
                        WHERE ABO.ABONEKODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaAboneKodu);

                // Repeats the first part's filters inside the aggregated subquery, so both halves
                // honour the same search. A change to one filter list must be mirrored in the
                // other.
                sql += "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                    sql += "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                    sql += "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                    sql += "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                    sql += "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                    sql += "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                    sql += "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                    sql += "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                    sql += "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                    sql += "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);

                // The GROUP BY lists every non-summed column of the inner select. The join to
                // SBTVERGIKALEMI row 30 supplies the tax code and name for every aggregated row.
                // The final ORDER BY sorts the whole union.
                sql += @" AND V.BEYANTIPI = 21
                         GROUP BY BEYANTIPI, BOLUMTIPI, OKUMATARIHI,VADETARIHI, TAHAKKUKTARIHI,V.YILI,TAKSITNO ,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,BVKBEYANID,SICILBEYANSIRA,v.NUMBAGIMSIZBOLUMID
                        ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI ) T
                        LEFT JOIN SBTVERGIKALEMI VK ON VK.ID=30
                        ORDER BY  VADETARIHI,BEYANTIPI, SICILBEYANSIRA, TAKSITNO";
            }
            retTablo = VtIslem.ExecuteReader(sql);
            retTablo.TableName = "BORC";
            // The EK_ columns start as DBNull and are filled by the loop below. The plate columns
            // stay DBNull on rows where no plate is found.
            retTablo.Columns.Add("EK_SIRA", typeof(Int32));
            retTablo.Columns.Add("EK_ACIKLAMA", typeof(String));
            retTablo.Columns.Add("EK_ACIKLAMA2", typeof(String));
            retTablo.Columns.Add("EK_BOLUMTIPIADI", typeof(String));
            retTablo.Columns.Add("EK_BEYANTIPIADI", typeof(String));
            retTablo.Columns.Add("EK_HESAPLANANGECIKME", typeof(Decimal));
            retTablo.Columns.Add("EK_SONUCTOPLAM", typeof(Decimal));
            retTablo.Columns.Add("EK_PLAKAKODU", typeof(String));
            retTablo.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(String));

            string statusKontrol = "";
            long guzergahPlakaId = 0;
            string neyeAitBorc = "";
            int ekSira = 1;
            foreach (DataRow r in retTablo.Rows)
            {
                // Both texts are reset for each row, so text built for one row never carries into
                // the next.
                neyeAitBorc = "";
                statusKontrol = "";
                // For BOLUMTIPI 2 the description is YILI-TAKSITNO, with -DONEMSIRA appended only
                // when it is above zero, then a space and SUACIKLAMA. For example, TAKSITNO 3 with
                // DONEMSIRA 2 gives year-3-2 followed by SUACIKLAMA.
                if (ObjeDonustur.KentInt(r["BOLUMTIPI"]) == 2)
                {
                    neyeAitBorc += ObjeDonustur.KentInt(r["YILI"]).ToString() + "-" + ObjeDonustur.KentInt(r["TAKSITNO"]).ToString();
                    if (ObjeDonustur.KentInt(r["DONEMSIRA"]) > 0)
                        neyeAitBorc += "-" + ObjeDonustur.KentInt(r["DONEMSIRA"]).ToString();
                    neyeAitBorc += " " + ObjeDonustur.KentString(r["SUACIKLAMA"]);
                }
                else
                {
                    // Other rows use VERGIKODU-VERGIADI-YILI-TAKSITNO. Their BEYANACIKLAMA goes to
                    // EK_ACIKLAMA2, which stays empty for BOLUMTIPI 2 rows.
                    neyeAitBorc += ObjeDonustur.KentString(r["VERGIKODU"]) + "-" + ObjeDonustur.KentString(r["VERGIADI"]) + "-" + ObjeDonustur.KentInt(r["YILI"]).ToString() + "-" + ObjeDonustur.KentInt(r["TAKSITNO"]).ToString();
                    if (emlakBorcSekli != 2)
                    {
                        if (ObjeDonustur.KentString(r["ADAPARSEL"]) != "")
                            neyeAitBorc += " " + ObjeDonustur.KentString(r["ADAPARSEL"]);
                    }
                    statusKontrol = ObjeDonustur.KentString(r["BEYANACIKLAMA"]);

                }
                // Reset before the check, so a row that fails the check never reuses the previous
                // row's plate id.
                guzergahPlakaId = 0;
                // Runs one extra query per matching row to fetch the plate parts and the
                // cooperative name. EK_PLAKAKODU is built as PLAKAKODU1.PLAKAKODU2.PLAKAKODU3 from
                // the first row returned.
                if (ObjeDonustur.KentInt(r["BOLUMTIPI"]) == gelirBolumleri.BolumTipi_AracCalismaRuhsati)
                {
                    guzergahPlakaId = ObjeDonustur.KentLong(r["GUZERGAHPLAKAID"]);
                    //Plaka ve Güzergah varmı
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(guzergahPlakaId) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable t = null;
                    t = VtIslem.ExecuteReader(sql);
                    if (t.Rows.Count > 0)
                    {
                        r["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(t.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(t.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(t.Rows[0]["PLAKAKODU3"]).ToString();
                        r["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(t.Rows[0]["ADI"]);
                    }
                }
                // EK_SIRA numbers rows from 1 in the order the query returned them, counting rows
                // from both union parts.
                r["EK_SIRA"] = ekSira;
                r["EK_ACIKLAMA"] = neyeAitBorc;
                r["EK_ACIKLAMA2"] = statusKontrol;
                r["EK_BOLUMTIPIADI"] = gelirBolumleri.GelirBolumTipiAdi(ObjeDonustur.KentInt(r["BOLUMTIPI"]));
                r["EK_BEYANTIPIADI"] = gelirBeyanTipleri.GelirBeyanTipiAdi(ObjeDonustur.KentInt(r["BEYANTIPI"]));

                // The override happens before the totals are computed, so EK_SONUCTOPLAM follows
                // it. With BORCTOPLAM 100 and GECIKME 7.5, the total is 107.5 when
                // VERGIGECIKMEALINIRMI is non-zero and 100 when it is 0.
                if (ObjeDonustur.KentInt(r["VERGIGECIKMEALINIRMI"]) == 0)
                    r["GECIKME"] = 0;

                r["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(r["GECIKME"]);
                r["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(r["GECIKME"]) + ObjeDonustur.KentDecimal(r["BORCTOPLAM"]);
                ekSira++;
            }
            return retTablo;
        }
    }

}
