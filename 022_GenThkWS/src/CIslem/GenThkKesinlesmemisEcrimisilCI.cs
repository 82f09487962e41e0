/*
 * Reads, saves, numbers, removes and steps through records of GENTHKKESECRIMISIL. OkuId maps one
 * row into a GenThkKesinlesmemisEcrimisilCL, together with the linked independent unit loaded
 * through NumBagimsizBolumCI. Kayit obtains a new Id and SicilBeyanSira from VtDorlezaId when the
 * object has no Id yet, and then always runs the object's update SQL. Iptal stamps the audit
 * columns and deletes the row inside one TransactionScope. KayitKonumlan returns the Id of the
 * record before or after a given position, ordered by sicil code and declaration sequence. Most
 * queries skip rows whose ID is not positive.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

using GenThk.Lib.CLib;

namespace GenThk.WS.CIslem
{
    public class GenThkKesinlesmemisEcrimisilCI
    {
        /// <summary>
        /// Because the query also requires ID &gt; 0, a beyanId of zero or below finds nothing, and
        /// the result comes back with KayitVarmi false and no fields set.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilCL OkuId(long beyanId)
        {
            GenThkKesinlesmemisEcrimisilCL clGenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCL();
            string strSql = "Select * FROM GENTHKKESECRIMISIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;

            // KayitVarmi is cleared before the read, so an empty result is unambiguous to the
            // caller.
            clGenThkKesinlesmemisEcrimisil.KayitVarmi = false;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clGenThkKesinlesmemisEcrimisil.KayitVarmi = true;
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BolgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBOLGEID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.SicilBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILBEYANSIRA"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.DuzeltmeBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["DUZELTMEBEYANSIRA"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BeyanSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANSEKLI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BeyanTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.KabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.TaksitSayisi = ObjeDonustur.KentDbLong(dt.Rows[i]["TAKSITSAYISI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BslTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["BSLTARIH"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BtsTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["BTSTARIH"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.ToplamSure = ObjeDonustur.KentDbString(dt.Rows[i]["TOPLAMSURE"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.EcrimisilTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ECRIMISILTUTARI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.DosyaNo = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYANO"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    // The linked independent unit is read with a separate call for each row, using
                    // the BagimsizBolumId assigned on the line above, so that field must be set
                    // first.
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.NumBagimsizBolumCl = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(clGenThkKesinlesmemisEcrimisil.BagimsizBolumId)));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.TebligEdildiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGEDILDIMI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.TebligTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.ToplamAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAMALAN"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.IsgalEdilenAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ISGALEDILENALAN"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.DuzelmeBeyanMi = ObjeDonustur.KentDbInt(dt.Rows[i]["DUZELTMEBEYANMI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.DuzelmeAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["DUZELTMEACIKLAMA"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.PesinOdemeIndirimOrani = ObjeDonustur.KentDbLong(dt.Rows[i]["PESINODEMEINDIRIMORANI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.FaaliyetTuruId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTFAALIYETTURUID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"])));
                    clGenThkKesinlesmemisEcrimisil.SetDegisenler((clGenThkKesinlesmemisEcrimisil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"])));
                }
            }
            return clGenThkKesinlesmemisEcrimisil;
        }

        public GenThkKesinlesmemisEcrimisilCL Kayit(GenThkKesinlesmemisEcrimisilCL pIslem, ServisIstek pIstek)
        {
            GenThkKesinlesmemisEcrimisilCL pDonen = new GenThkKesinlesmemisEcrimisilCL();
            string strSql = "";
            // An Id of zero or below marks a new record; any positive Id is treated as existing
            // and goes straight to the update.
            bool blnEkle = pIslem.Id <= 0;
            // pDonen refers to the caller's own object, so every field set below is also visible
            // on pIslem after the call.
            pDonen = pIslem;
            pDonen.SetDegisenler((pDonen.LogIslemNo = pIslem.LogIslemNo));
            pDonen.SetDegisenler((pDonen.LinkId = pIstek.LinkNo));
            pDonen.SetDegisenler((pDonen.SonKayitKullaniciId = pIstek.KullaniciId));
            pDonen.SetDegisenler((pDonen.SonKayitTarihi = pIstek.SistemTarih));

            // The two first-record columns are passed to SetDegisenlerBosalt before the update SQL
            // is built; on a new record their values are supplied in the column list given to
            // VtDorlezaId.
            pDonen.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            pDonen.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (blnEkle)
            {
                KentIdReturn ret = new KentIdReturn();
                // VtDorlezaId is given the table, the ID column and the IdArttirKeyArttir mode.
                // Its first list holds the region, sicil and declaration-sequence columns, and its
                // second holds the unit and audit columns. Its PkValue becomes the new Id and its
                // UiValue the new SicilBeyanSira.
                ret = VtIslem.VtDorlezaId("GENTHKKESECRIMISIL",
                                            new KentColumn { ColAd = "ID", ColValue = 0 },
                                            KentIdIslemTuru.IdArttirKeyArttir,
                                            new List<KentColumn> {
                                                new KentColumn { ColAd = "SBTBOLGEID", ColValue = pDonen.BolgeId },
                                                new KentColumn { ColAd = "BVKSICILID", ColValue = pDonen.SicilId },
                                                new KentColumn { ColAd = "SICILBEYANSIRA", ColValue = pDonen.SicilBeyanSira }
                                            },
                                            new List<KentColumn> {
                                                new KentColumn { ColAd = "NUMBAGIMSIZBOLUMID", ColValue = pDonen.BagimsizBolumId },
                                                new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                new KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                                            });
                pDonen.SetDegisenler((pDonen.Id = ret.PkValue));
                pDonen.SetDegisenler((pDonen.SicilBeyanSira = ObjeDonustur.KentLong(ret.UiValue)));
            }

            // The update runs for both new and existing records, so a new record reaches it right
            // after Id and SicilBeyanSira have been set from the VtDorlezaId result.
            strSql = pDonen.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);

            pDonen.KayitEdildimi = true;
            return pDonen;
        }

        /// <summary>
        /// Returns the highest SIRA among rows matching the region, sicil, tax item and year. NVL
        /// makes it 0 when none match: rows with SIRA 1, 2 and 5 give 5, and no rows give 0. The
        /// aggregate yields one row, so the loop reads it once.
        /// </summary>
        public long OkuSonSira(long pBolgeId, long pSicilId, long pVergiKalemiId, int pYili)
        {
            long lngDeger = 0;
            string strSql = @"Select NVL(MAX(SIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL WHERE ID > 0 
                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                                   AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                                   AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @"
                                   AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lngDeger = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }
            }
            return lngDeger;
        }

        /// <summary>
        /// Returns an object with IptalEdildimi true only when both statements ran without an
        /// OracleException. A pId of zero or below returns an empty object untouched, and on
        /// failure the object carries the message in SonucAciklama instead. Affected row counts are
        /// not checked.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilCL Iptal(long pId, ServisIstek pIstek)
        {
            string strSql = "";
            GenThkKesinlesmemisEcrimisilCL clTmp = new GenThkKesinlesmemisEcrimisilCL();

            if (pId > 0)
            {
                using (var scope = new System.Transactions.TransactionScope())
                {
                    try
                    {
                        // The row is stamped with a new log number from the current tick count and
                        // with the requesting user and date before it is deleted, inside the same
                        // scope as the delete.
                        strSql = $@"UPDATE GENTHKKESECRIMISIL
                                        SET 
                                        LOGISLEMNO = {SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(System.DateTime.Now.Ticks))},
                                        SONKAYITKULLANICIID = {SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId)},
                                        SONKAYITTARIHI = {SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih)}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException ex)
                    {
                        clTmp.SonucAciklama = KentHata.GetHata(ex.Number);
                        // Disposing the scope without calling Complete leaves the transaction
                        // uncommitted, and the method returns at once with the error text.
                        scope.Dispose();
                        return clTmp;
                    }

                    try
                    {
                        strSql = "Delete FROM GENTHKKESECRIMISIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException ex)
                    {
                        // When GetHata gives null for the error number, the fixed message is used
                        // instead.
                        clTmp.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return clTmp;
                    }

                    // Complete is reached only when both the stamp and the delete succeeded.
                    scope.Complete();
                }

                // A fresh object is returned on success, so no fields of the deleted row come
                // back.
                clTmp = new GenThkKesinlesmemisEcrimisilCL();
                clTmp.IptalEdildimi = true;
            }

            return clTmp;
        }

        /// <summary>
        /// Returns the Id of a neighbouring record for browsing. pIslemTuru picks one of four
        /// lookups: two step by single record within a region, and two step by whole sicil code.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBolgeId, long pSicilKodu, int pYili, long pSira)
        {
            long lngDeger = 0;
            string strSql = "";
            long lngKodu = 0;
            if (pIslemTuru == "KAYITONCEKI")//Sicilin İçindeki Önceki Beyan
            {
                // The ordered query is wrapped in a WITH block because Oracle assigns ROWNUM
                // before ORDER BY within one query block; filtering in the outer query keeps the
                // nearest row. Example: at sicil code 100, sequence 3, the candidates (100,2),
                // (100,1) and (99,7) sort descending as (100,2), (100,1), (99,7), so the Id of
                // (100,2) is returned.
                strSql = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKKESECRIMISIL CP, BVKSICIL S
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SICILBEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU < " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU DESC, CP.SICILBEYANSIRA DESC
                            ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            else if (pIslemTuru == "KAYITSONRAKI")//Sicilin İçindeki Sonraki Beyan
            {
                // Mirror of the previous branch: it takes a larger sequence within the same sicil
                // code or any larger code, sorted ascending. From (100,3), the candidates (100,4)
                // and (101,1) yield (100,4).
                strSql = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKKESECRIMISIL CP, BVKSICIL S
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SICILBEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU > " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU, CP.SICILBEYANSIRA
                            ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            else if (pIslemTuru == "SICILKAYITONCEKI")
            {
                // This branch moves a whole sicil code at a time and has no region filter. It
                // finds the largest sicil code below pSicilKodu, then returns the first record of
                // that code ordered by region, sicil Id and declaration sequence.
                strSql = @"SELECT MAX(KODU) AS KODU FROM GENTHKKESECRIMISIL H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0    
                        AND KODU <" + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                lngKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

                // The ordering sits inside SORGU and ROWNUM is taken in SIRA, so R = 1 is the
                // first row after sorting rather than an arbitrary one.
                strSql = @"WITH SORGU AS(SELECT H.ID FROM GENTHKKESECRIMISIL H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(lngKodu) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1  ";
            }
            else if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                // Same two-step lookup as the branch above, but with the smallest sicil code above
                // pSicilKodu. For stored codes 98, 100 and 103 and a pSicilKodu of 100, lngKodu
                // becomes 103.
                strSql = @"SELECT MIN(KODU) AS KODU FROM GENTHKKESECRIMISIL H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0   
                        AND S.KODU >" + SqlVtIslem.SqlKolonEkle(pSicilKodu);

                lngKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

                strSql = @"WITH SORGU AS(SELECT H.ID FROM GENTHKKESECRIMISIL H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(lngKodu) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1 ";
            }

            // Every branch ends here: ExecuteScalar reads the single Id column of the query left
            // in strSql, and KentLong converts it to the returned long.
            lngDeger = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            return lngDeger;
        }
    }
}
