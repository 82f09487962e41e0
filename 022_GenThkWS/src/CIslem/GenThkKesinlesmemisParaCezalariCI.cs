/*
 * Reads, saves, deletes and navigates rows of the GENTHKKESPARACEZALARI table through the VtIslem
 * database helper, converting columns with ObjeDonustur. Kayit uses the record object's change
 * tracking, SetDegisenler and SetDegisenlerBosalt, so that GetUpdate builds one statement. For a
 * new row it first obtains the ID and the per-sicil sequence from VtDorlezaId. Iptal stamps the
 * audit columns and then deletes the row inside one transaction. KayitKonumlan returns the ID of
 * the neighbouring record, ordered by sicil code and sequence, for previous/next browsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using System.Transactions;

using GenThk.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using Numarataj.WS.CIslem;

namespace GenThk.WS.CIslem
{
    /// <summary>
    /// Genel Tahakkuk İşlemleri Kesinleşmemiş Ceza Kayıtları
    /// </summary>
    public class GenThkKesinlesmemisParaCezalariCI
    {
        #region Oku

        /// <summary>
        /// Loads one record by primary key into a new object, together with its ceza maddesi and
        /// bagimsiz bolum objects. KayitVarmi stays false when nothing matches, so callers test
        /// that flag rather than null.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariCL OkuId(long beyanId)
        {
            GenThkKesinlesmemisParaCezalariCL cl = new GenThkKesinlesmemisParaCezalariCL();
            // The ID > 0 condition means a zero or negative argument never matches, and the method
            // returns an empty object.
            string query = "Select * FROM GENTHKKESPARACEZALARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(beyanId);

            DataTable dt = null;
            // The flag is cleared before the read, so the only way it becomes true is for a row to
            // be found.
            cl.KayitVarmi = false;
            dt = VtIslem.ExecuteReader(query);

            if (dt.Rows.Count > 0)
            {
                // ID is matched exactly, so normally one row comes back; if several did, each
                // assignment would be overwritten and the last row would win.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cl.KayitVarmi = true;

                    cl.SetDegisenler(cl.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    cl.SetDegisenler(cl.BolgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBOLGEID"]));
                    cl.SetDegisenler(cl.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    cl.SetDegisenler(cl.SicilBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILBEYANSIRA"]));
                    cl.SetDegisenler(cl.BeyanSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANSEKLI"]));
                    cl.SetDegisenler(cl.BeyanTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]));
                    cl.SetDegisenler(cl.KabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIHI"]));
                    cl.SetDegisenler(cl.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"]));
                    cl.SetDegisenler(cl.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"]));
                    cl.SetDegisenler(cl.TutanakNo = ObjeDonustur.KentDbString(dt.Rows[i]["TUTANAKNO"]));
                    cl.SetDegisenler(cl.TaksitSayisi = ObjeDonustur.KentDbLong(dt.Rows[i]["TAKSITSAYISI"]));
                    cl.SetDegisenler(cl.CezaTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["CEZATUTARI"]));
                    cl.SetDegisenler(cl.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    cl.SetDegisenler(cl.DosyaNo = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYANO"]));
                    cl.SetDegisenler(cl.CezaMaddesiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTCEZAMADDESIID"]));
                    // This line runs a separate read through SbtCezaMaddesiCI using the ID
                    // assigned just above, so the field order matters here: CezaMaddesiId must be
                    // set before this call.
                    cl.SetDegisenler(cl.SbtCezaMaddesiCl = new SabitTanitimlar.WS.CIslem.SbtCezaMaddesiCI().OkuId(cl.CezaMaddesiId));
                    cl.SetDegisenler(cl.BagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // Like the ceza maddesi lookup, this depends on BagimsizBolumId being assigned
                    // on the previous line and costs one more database read per load.
                    cl.SetDegisenler(cl.NumBagimsizBolumCl = new NumBagimsizBolumCI().OkuId(cl.BagimsizBolumId));
                    cl.SetDegisenler(cl.TebligEdildiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGEDILDIMI"]));
                    cl.SetDegisenler(cl.TebligTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                    cl.SetDegisenler(cl.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    cl.SetDegisenler(cl.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));

                }
            }

            return cl;
        }

        #endregion

        #region Düzenle

        /// <summary>
        /// Genel Tahakkuk Kesinleşmemiş Ceza Ökaydı İşlemleri
        /// </summary>
        /// <param name="pIslem">Gelen Parametreler</param>
        /// <param name="pIstek">İstek Bilgileri</param>
        /// <returns></returns>
        public GenThkKesinlesmemisParaCezalariCL Kayit(GenThkKesinlesmemisParaCezalariCL pIslem, ServisIstek pIstek)
        {
            GenThkKesinlesmemisParaCezalariCL cl = new GenThkKesinlesmemisParaCezalariCL();
            string query = "";

            // An ID above zero marks an existing row. Zero or less means a new record that needs
            // an ID before the update can run.
            bool kayitVarmi = pIslem.Id > 0;

            // The incoming object is used directly, so the caller's instance is the one that gets
            // modified and returned.
            cl = pIslem;
            // When there is no bagimsiz bolum (ID 0 or below), its column is dropped from the
            // tracked changes, so the update does not write that non-positive value into
            // NUMBAGIMSIZBOLUMID.
            if (cl.BagimsizBolumId <= 0) { cl.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID"); }

            // Every save restamps the link number, the last user and the system date from the
            // request, so these values always come from pIstek and not from the client's object.
            cl.SetDegisenler(cl.LogIslemNo = pIslem.LogIslemNo);
            cl.SetDegisenler(cl.LinkId = pIstek.LinkNo);
            cl.SetDegisenler(cl.SonKayitKullaniciId = pIstek.KullaniciId);
            cl.SetDegisenler(cl.SonKayitTarihi = pIstek.SistemTarih);

            // The creation-audit columns are removed from the change set so that updating an
            // existing row never overwrites who created it and when. For new rows these values go
            // in through the VtDorlezaId column list below.
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (kayitVarmi == false)
            {
                // ID alınıyor...............
                KentIdReturn dbId = new KentIdReturn();
                // Asks for a new ID using region, sicil and sicil sequence as key columns with
                // IdArttirKeyArttir, passing the ceza maddesi, audit and log values as extra
                // columns.
                dbId = VtIslem.VtDorlezaId("GENTHKKESPARACEZALARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                                                    new List<KentColumn>() {new KentColumn() { ColAd = "SBTBOLGEID", ColValue = cl.BolgeId },
                                                                                            new KentColumn() { ColAd = "BVKSICILID", ColValue = cl.SicilId },
                                                                                            new KentColumn() { ColAd = "SICILBEYANSIRA", ColValue = cl.SicilBeyanSira }},
                                                                    new List<KentColumn>() { new KentColumn() { ColAd = "SBTCEZAMADDESIID", ColValue = cl.CezaMaddesiId },
                                                                                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo}});
                // PkValue becomes the record ID and UiValue becomes SicilBeyanSira, so the
                // sequence the caller sent is replaced by the one the helper returns.
                cl.SetDegisenler(cl.Id = dbId.PkValue);
                cl.SetDegisenler(cl.SicilBeyanSira = ObjeDonustur.KentLong(dbId.UiValue));
            }

            // The same update path serves new and existing records; for a new record it runs after
            // the ID call above.
            query = cl.GetUpdate();
            VtIslem.ExecuteNonQuery(query);
            cl.KayitEdildimi = true;

            return cl;
        }

        #endregion

        #region Oku Son Sıra

        /// <summary>
        /// Bölge, Sicil, Yıl Bazında Son Sıranın Alınması
        /// </summary>
        /// <param name="pBolgeId"></param>
        /// <param name="pSicilId"></param>
        /// <param name="pYili"></param>
        /// <returns></returns>
        public long OkuSonSira(long pBolgeId, long pSicilId, long pVergiKalemiId, int pYili)
        {
            long sonSira = 0;
            // An aggregate always yields a single row, and NVL turns the empty-set NULL into 0.
            // For example, matching SIRA values 3 and 7 give 7, and no matches give 0.
            string query = "Select NVL(MAX(SIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0 " +
                           " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) +
                           " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) +
                           " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) +
                           " AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Because MAX returns exactly one row, this loop runs once.
                    sonSira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);

                }
            }

            return sonSira;
        }

        #endregion

        #region İptal

        /// <summary>
        /// Beyana ait kayıtları Sil
        /// </summary>
        /// <param name="pId">Beyan ID</param>
        /// <param name="pIstek">İptal Edecek Kullanıcı Bilgisi</param>
        /// <returns></returns>
        public GenThkKesinlesmemisParaCezalariCL Iptal(long pId, ServisIstek pIstek)
        {
            string query = "";
            var cl = new GenThkKesinlesmemisParaCezalariCL();
            // A zero or negative ID skips all database work and returns an empty object whose
            // IptalEdildimi flag has not been set.
            if (pId > 0)
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // Before deleting, the row gets a log number made from the current clock
                        // ticks as a string, plus the last user and system date, written in the
                        // same transaction as the delete.
                        query = string.Format(@"UPDATE GENTHKKESPARACEZALARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId),
                                        SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)),
                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        // Only OracleException is caught: its error number is mapped to a message
                        // for the caller and the scope is disposed without Complete, so nothing is
                        // committed. Any other exception propagates.
                        cl.SonucAciklama = KentHata.GetHata(ex.Number);
                        ts.Dispose();
                        return cl;
                    }

                    try
                    {
                        query = "Delete FROM GENTHKKESPARACEZALARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        // If the error number has no mapped message, a generic cannot-cancel text
                        // is returned instead.
                        cl.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return cl;
                    }

                    // Complete is reached only after both statements succeed. Only then is the
                    // stamped-and-deleted change committed when the scope is disposed.
                    ts.Complete();
                }

                // A fresh object is returned on success, so the caller gets only the IptalEdildimi
                // flag and none of the deleted row's data.
                cl = new GenThkKesinlesmemisParaCezalariCL();
                cl.IptalEdildimi = true;
            }
            return cl;
        }

        #endregion

        #region Kayıt Konumlan

        /// <summary>
        /// Chooses one of four navigation queries by the operation text and returns the ID of the
        /// first row as a long.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBolgeId, long pSicilKodu, int pYili, long pSira)
        {
            long id = 0;
            string query = "";
            long tempId = 0;

            if (pIslemTuru == "KAYITONCEKI")
            {
                // Previous record within the region: a lower sequence under the same sicil code,
                // or any lower code. It sorts descending so the nearest one comes first. ROWNUM is
                // applied outside the ordered subquery, so the limit comes after sorting. Example:
                // code 100, sequence 3, with sequences 1 and 2 present gives sequence 2 of code
                // 100.
                query = " WITH X(ID) AS ( " +
                          @" SELECT CP.ID 
                          FROM GENTHKKESPARACEZALARI CP, BVKSICIL S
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

            if (pIslemTuru == "KAYITSONRAKI")
            {
                // Mirror of the previous case: a higher sequence under the same code, or any
                // higher code, sorted ascending. Code 100, sequence 3 with sequences 4 and 5
                // present gives sequence 4.
                query = " WITH X(ID) AS ( " +
                          @" SELECT CP.ID 
                          FROM GENTHKKESPARACEZALARI CP, BVKSICIL S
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

            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                // Jumps to the previous sicil rather than the previous record. It first finds the
                // largest sicil code below the given one, with no region filter in this query.
                query = @"SELECT MAX(KODU) AS KODU FROM GENTHKKESPARACEZALARI H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0    
                        AND KODU <" + SqlVtIslem.SqlKolonEkle(pSicilKodu);

                tempId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(query));
                // Then it takes the first record of that sicil code ordered by region, sicil ID
                // and sequence, numbering the rows after sorting so that R=1 is the lowest.
                query = @"WITH SORGU AS(SELECT H.ID FROM GENTHKKESPARACEZALARI H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(tempId) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1  ";
            }

            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                // The next-sicil case uses MIN over higher codes, then picks the first record of
                // that code in the same way.
                query = @"SELECT MIN(KODU) AS KODU FROM GENTHKKESPARACEZALARI H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0   
                        AND S.KODU >" + SqlVtIslem.SqlKolonEkle(pSicilKodu);

                tempId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(query));
                query = @"WITH SORGU AS(SELECT H.ID FROM GENTHKKESPARACEZALARI H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(tempId) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1 ";
            }


            // ExecuteScalar reads the first column of the first row, which is the ID selected by
            // whichever query the operation text chose.
            id = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(query));

            return id;
        }

        #endregion

    }
}
