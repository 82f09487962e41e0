/*
 * Reads, saves, deletes and steps through GENTHKHASARBEDELI records keyed by their own ID. OkuId
 * maps a row onto a GenThkHasarBedeliCL, including its sicil, region, year and per-sicil sequence
 * columns, and loads its CezaMaddesi. Kayit writes the caller's object back. If the object has no
 * ID yet, Kayit first obtains a new ID and SICILBEYANSIRA from VtDorlezaId. Iptal stamps a row and
 * then deletes it inside one TransactionScope. KayitKonumlan returns the ID of a neighbouring
 * record for previous and next navigation, ordered by sicil KODU and SICILBEYANSIRA. OkuSonSira
 * reports the highest SIRA in a region, sicil, tax item and year group.
 */
#region
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.WS.CIslem;
using GenThk.Lib.CLib;
using System.Transactions;
using BelmeRo.Lib.CIstek;
#endregion
namespace GenThk.WS.CIslem
{
    public class GenThkHasarBedeliCI
    {
        /// <summary>
        /// Despite its name, beyanId is matched against the ID column, not BVKBEYANID. BVKBEYANID
        /// is read into BeyanId below.
        /// </summary>
        public GenThkHasarBedeliCL OkuId(long beyanId)
        {
            var l = new GenThkHasarBedeliCL();

            var sqlText = @"Select * FROM GENTHKHASARBEDELI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;
            // KayitVarmi starts as false so a missing row is reported explicitly, and it becomes
            // true once any row is read.
            l.KayitVarmi = false;
            dt = VtIslem.ExecuteReader(sqlText);
            if (dt.Rows.Count > 0)
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    l.KayitVarmi = true;
                    l.SetDegisenler(l.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    l.SetDegisenler(l.TutanakNo = ObjeDonustur.KentDbString(dt.Rows[i]["TUTANAKNO"]));
                    l.SetDegisenler(l.CezaMaddesiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTCEZAMADDESIID"]));
                    l.SetDegisenler(l.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"]));
                    l.SetDegisenler(l.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"]));
                    l.SetDegisenler(l.TebligTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                    l.SetDegisenler(l.DosyaNo = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYANO"]));
                    l.SetDegisenler(l.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    l.SetDegisenler(l.TaksitSayisi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITSAYISI"]));
                    l.SetDegisenler(l.TebligEdildiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGEDILDIMI"]));
                    l.SetDegisenler(l.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    l.SetDegisenler(l.BeyanTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]));

                    l.SetDegisenler(l.KabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIHI"]));
                    l.SetDegisenler(l.HasarTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["HASARTARIHI"]));
                    l.SetDegisenler(l.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                    l.SetDegisenler(l.Plaka = ObjeDonustur.KentString(dt.Rows[i]["PLAKA"]));
                    l.SetDegisenler(l.HasarAdresi = ObjeDonustur.KentString(dt.Rows[i]["HASARADRESI"]));

                    l.SetDegisenler(l.BolgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBOLGEID"]));
                    l.SetDegisenler(l.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    l.SetDegisenler(l.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));

                    l.SetDegisenler(l.BeyanSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANSEKLI"]));
                    l.SetDegisenler(l.SicilBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILBEYANSIRA"]));
                    l.SetDegisenler(l.BagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));

                    // This lookup uses the CezaMaddesiId read earlier in the loop, so that
                    // assignment has to stay above it.
                    l.SetDegisenler(l.CezaMaddesi = new SbtCezaMaddesiCI().OkuId(l.CezaMaddesiId));
                    l.SetDegisenler(l.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    l.SetDegisenler(l.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    l.SetDegisenler(l.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    l.SetDegisenler(l.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    l.SetDegisenler(l.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    l.SetDegisenler(l.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            return l;
        }

        /// <summary>
        /// Saves pIslem in place. Because l is the same reference, the caller's object receives the
        /// new Id, SicilBeyanSira and audit fields, and it is also the return value.
        /// </summary>
        public GenThkHasarBedeliCL Kayit(GenThkHasarBedeliCL pIslem, ServisIstek pIstek)
        {
            var l = new GenThkHasarBedeliCL();
            string sqlText = "";

            // An Id of 0 or below marks a new record. For example, Id 0 takes the VtDorlezaId
            // path, while Id 57 goes straight to the update.
            var yeniKayit = pIslem.Id > 0 ? false : true;
            l = pIslem;

            l.SetDegisenler(l.LogIslemNo = pIslem.LogIslemNo);
            l.SetDegisenler(l.LinkId = pIstek.LinkNo);
            l.SetDegisenler(l.SonKayitKullaniciId = pIstek.KullaniciId);
            l.SetDegisenler(l.SonKayitTarihi = pIstek.SistemTarih);

            // The first-record columns are passed to SetDegisenlerBosalt before any SQL is built.
            // A new record gets them instead from VtDorlezaId's value list, using the request's
            // user and date.
            l.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            l.SetDegisenlerBosalt("ILKKAYITTARIHI");


            #region DB Kaydet
            // A new record is created in two steps. VtDorlezaId first inserts the key columns,
            // then GetUpdate below writes all remaining changed fields to that row.
            if (yeniKayit)
            {
                // VtDorlezaId gets the four key columns and the audit values. Its PkValue becomes
                // Id and its UiValue becomes SicilBeyanSira, replacing whatever the caller sent in
                // that field.
                KentIdReturn idReturn = new KentIdReturn();
                //Yeni Kayıt Aşaması
                idReturn = VtIslem.VtDorlezaId(
                       "GENTHKHASARBEDELI",
                       new KentColumn() { ColAd = "ID", ColValue = 0 },
                       KentIdIslemTuru.IdArttirKeyArttir,
                       new System.Collections.Generic.List<KentColumn>()
                       {
                             new KentColumn(){ColAd = "BVKSICILID",ColValue=l.SicilId},
                            new KentColumn(){ColAd = "YILI",ColValue=l.Yili},
                            new KentColumn(){ColAd = "SBTBOLGEID",ColValue=l.BolgeId},
                            new KentColumn(){ColAd = "SICILBEYANSIRA",ColValue=l.SicilBeyanSira},
                       },
                       new System.Collections.Generic.List<KentColumn>()
                       {
                            new KentColumn(){ColAd = "SBTCEZAMADDESIID",ColValue=l.CezaMaddesiId},
                            new KentColumn(){ColAd = "ILKKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                            new KentColumn(){ColAd = "ILKKAYITTARIHI",ColValue=pIstek.SistemTarih},
                            new KentColumn(){ColAd = "SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                            new KentColumn(){ColAd = "SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                            new KentColumn(){ColAd = "LOGISLEMNO",ColValue=pIslem.LogIslemNo},
                       }
                       );
                l.SetDegisenler(l.Id = idReturn.PkValue);
                l.SetDegisenler(l.SicilBeyanSira = ObjeDonustur.KentLong(idReturn.UiValue));
            }
            // This runs for both new and existing records. There is no catch here, so an exception
            // from either database call leaves the method, and KayitEdildimi is set only after
            // both calls have returned.
            sqlText = l.GetUpdate();

            VtIslem.ExecuteNonQuery(sqlText);
            l.KayitEdildimi = true;
            #endregion

            return l;
        }

        /// <summary>
        /// NVL turns an empty group into 0, and an aggregate with no GROUP BY yields one row, so
        /// the loop runs once. For example, stored SIRA values 1, 2 and 5 give 5, and no matching
        /// rows give 0.
        /// </summary>
        public long OkuSonSira(long pBolgeId, long pSicilId, long pVergiKalemiId, int pYili)
        {
            long sira = 0;

            var sqlText = @"Select NVL(MAX(SIRA),0) AS SONSIRA FROM GENTHKHASARBEDELI WHERE ID > 0 
                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                                   AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                                   AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @"
                                   AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlText);
            if (dt.Rows.Count > 0)
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }

            return sira;
        }

        /// <summary>
        /// Cancels a record by id. A pId of 0 or below returns an empty object with IptalEdildimi
        /// left unset, and no database call is made.
        /// </summary>
        public GenThkHasarBedeliCL Iptal(long pId, ServisIstek pIstek)
        {
            string sqlText = "";
            GenThkHasarBedeliCL l = new GenThkHasarBedeliCL();

            if (pId > 0)
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    try
                    {
                        // Before the delete, the row is stamped with a new LOGISLEMNO built from
                        // DateTime.Now.Ticks as a string, plus the requesting user and the system
                        // date.
                        sqlText = string.Format(@"UPDATE GENTHKHASARBEDELI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId),
                                SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(System.DateTime.Now.Ticks)),
                                SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException ex)
                    {
                        // An Oracle error is translated by its error number into SonucAciklama.
                        // The method then returns without calling Complete, so the scope ends with
                        // the transaction aborted.
                        l.SonucAciklama = KentHata.GetHata(ex.Number);
                        transaction.Dispose();
                        return l;
                    }

                    try
                    {
                        sqlText = @"Delete FROM GENTHKHASARBEDELI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);

                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException ex)
                    {
                        // If GetHata gives null for this error number, a fixed message is used
                        // instead.
                        l.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return l;
                    }
                    // This is reached only when both statements succeeded. Exceptions of other
                    // types are not caught and propagate out of the using block.
                    transaction.Complete();
                }
                // On success a fresh object is returned, carrying only IptalEdildimi set to true.
                l = new GenThkHasarBedeliCL();
                l.IptalEdildimi = true;
            }
            return l;
        }

        /// <summary>
        /// Returns the ID of the record next to a position given by region, year, sicil KODU and
        /// sequence, in the direction chosen by pIslemTuru.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBolgeId, long pSicilKodu, int pYili, long pSira)
        {
            long s = 0;
            string sqlText = "";
            long id = 0;
            // Finds the previous record in the same region and year: rows are sorted by KODU and
            // then SICILBEYANSIRA descending, and the first is taken. For example, with pSicilKodu
            // 100 and pSira 3, KODU 100 with sequence 2 wins if it exists; otherwise the highest
            // sequence under the largest KODU below 100 wins.
            if (pIslemTuru == "KAYITONCEKI")
            {
                sqlText = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKHASARBEDELI CP, BVKSICIL S
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SICILBEYANSIRA < " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU < " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU DESC, CP.SICILBEYANSIRA DESC
                            ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // Mirror of the case above: returns the smallest KODU and SICILBEYANSIRA pair after
            // the given one, sorted ascending.
            if (pIslemTuru == "KAYITSONRAKI")
            {
                sqlText = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKHASARBEDELI CP, BVKSICIL S
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SICILBEYANSIRA > " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU > " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU, CP.SICILBEYANSIRA
                            ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // Works in two steps. First it finds the largest KODU below pSicilKodu across all
            // regions and years and holds it in id. Then it takes the first record of that KODU,
            // ordered by region, sicil id, year and sequence.
            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                sqlText = @"SELECT MAX(KODU) AS KODU FROM GENTHKHASARBEDELI H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0    
                        AND KODU <" + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                id = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlText));
                sqlText = @"WITH SORGU AS(SELECT H.ID FROM GENTHKHASARBEDELI H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(id) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.YILI,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1  ";
            }
            // Uses the same two steps toward the next sicil: the smallest KODU above pSicilKodu,
            // then its first record in the same ordering.
            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                sqlText = @"SELECT MIN(KODU) AS KODU FROM GENTHKHASARBEDELI H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0   
                        AND S.KODU >" + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                id = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlText));
                sqlText = @"WITH SORGU AS(SELECT H.ID FROM GENTHKHASARBEDELI H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(id) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.YILI,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1 ";
            }
            // Whichever query was chosen runs here. For the SICIL cases this is the second query,
            // because the first one was already run into id.
            s = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlText.ToString()));
            return s;
        }

    }
}
