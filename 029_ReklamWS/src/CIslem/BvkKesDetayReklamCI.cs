/*
 * Reads, numbers, saves and steps through rows of table BVKKESDETAYREKLAM by building SQL strings
 * with SqlKolonEkle and running them through VtIslem. OkuId maps one row into a
 * BvkKesDetayReklamCL, passing every assigned value through SetDegisenler, and
 * SicilBeyanTipiOkuKey looks up an ID by region, registry and sequence before handing it to OkuId.
 * Kayit validates the incoming object, creates a new key through VtDorlezaId when the record is
 * new, and then always writes with GetUpdate. OkuSonSira returns the highest sequence for a region
 * and registry, and KayitKonumlan returns the ID of a neighbouring record in registry-code order.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using Kent;
using Kent.Common;
using Reklam.Lib.CLib;

namespace Reklam.WS.CIslem;

public class BvkKesDetayReklamCI
{
    /// <summary>
    /// Returns a fresh object each call; when no row matches, KayitVarmi is never set to true,
    /// which is how callers such as Kayit tell a missing record apart. The ID &gt; 0 condition
    /// means an Id of 0 or below never matches. If several rows came back, each would overwrite the
    /// fields and the last one would be kept.
    /// </summary>
    public BvkKesDetayReklamCL OkuId(long Id)
    {
        var islem = new BvkKesDetayReklamCL();
        var sql = @"Select * FROM BVKKESDETAYREKLAM WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Id);

        var dt = VtIslem.ExecuteReader(sql);
        if (dt.Rows.Count > 0)
        {
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                islem.KayitVarmi = true;
                // Each value is assigned inside the SetDegisenler call, the same marking that
                // Kayit relies on before it calls GetUpdate.
                islem.SetDegisenler(islem.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                islem.SetDegisenler(islem.BolgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBOLGEID"]));
                islem.SetDegisenler(islem.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                islem.SetDegisenler(islem.SicilBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILBEYANSIRA"]));
                islem.SetDegisenler(islem.DuzeltmeBeyanSira = ObjeDonustur.KentDbLong(dt.Rows[i]["DUZELTMEBEYANSIRA"]));
                islem.SetDegisenler(islem.BeyanSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANSEKLI"]));
                islem.SetDegisenler(islem.BeyanVerilisSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANVERILISSEKLI"]));
                islem.SetDegisenler(islem.BeyanTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]));
                islem.SetDegisenler(islem.KabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIHI"]));
                islem.SetDegisenler(islem.TebligTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                islem.SetDegisenler(islem.TebligEdildiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGEDILDIMI"]));
                islem.SetDegisenler(islem.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                islem.SetDegisenler(islem.BagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                // The property name contains a dotless Turkish letter and must be spelled exactly
                // so; it maps to column NUMARASINOSU.
                islem.SetDegisenler(islem.NumarasıNosu = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMARASINOSU"]));
                islem.SetDegisenler(islem.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                islem.SetDegisenler(islem.UygunlukBelgesiTarihi =
                    ObjeDonustur.KentDbDate(dt.Rows[i]["UYGUNLUKBELGESITARIHI"]));
                islem.SetDegisenler(islem.UygunlukBelgesiNo = ObjeDonustur.KentDbLong(dt.Rows[i]["UYGUNLUKBELGESINO"]));
                islem.SetDegisenler(islem.TutanakTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TUTANAKTARIHI"]));
                islem.SetDegisenler(islem.TutanakNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TUTANAKNO"]));
                islem.SetDegisenler(islem.BeyanYerindeKontrolEdildimi =
                    ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANYERINDEKONTROLEDILDIMI"]));
                islem.SetDegisenler(islem.YerindeKontrolTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["YERINDEKONTROLTARIHI"]));
                islem.SetDegisenler(islem.YerindeKontrolAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["YERINDEKONTROLACIKLAMA"]));
                islem.SetDegisenler(islem.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                islem.SetDegisenler(islem.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                islem.SetDegisenler(islem.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                islem.SetDegisenler(islem.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                islem.SetDegisenler(islem.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                islem.SetDegisenler(islem.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
            }
        }
        return islem;
    }

    /// <summary>
    /// NVL(MAX(...),0) always yields one row, so the result is 0 when the region and registry have
    /// no records; with sequences 1, 2 and 5 stored it returns 5.
    /// </summary>
    public long OkuSonSira(long pBolgeId, long pSicilId)
    {
        long sonSira = 0;
        var sql = @"Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM BVKKESDETAYREKLAM WHERE ID > 0 
                                   AND SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                                   AND BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilId);

        DataTable dt = null;
        dt = VtIslem.ExecuteReader(sql);
        if (dt.Rows.Count > 0)
            for (var i = 0; i < dt.Rows.Count; i++)
                sonSira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);

        return sonSira;
    }

    /// <summary>
    /// Only ID is selected here and the full row is then read through OkuId, so a match costs two
    /// queries. With no match the empty object is returned with KayitVarmi unset; with several
    /// matches the last ID read wins.
    /// </summary>
    public BvkKesDetayReklamCL SicilBeyanTipiOkuKey(long pBolgeId, long pSicilId, long pSicilBeyanSira)
    {
        var islem = new BvkKesDetayReklamCL();
        var sql =
            "Select ID FROM BVKKESDETAYREKLAM WHERE ID > 0 " +
            "and SBTBOLGEID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBolgeId) +
            " AND BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilId) +
            " AND SICILBEYANSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilBeyanSira);

        DataTable dt = null;
        dt = VtIslem.ExecuteReader(sql);
        if (dt.Rows.Count > 0)
            for (var i = 0; i < dt.Rows.Count; i++)
                islem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

        return islem;
    }

    /// <summary>
    /// Checks run in a fixed order (region, registry, declaration date, acceptance date), and the
    /// first failure returns a new object carrying only SonucAciklama, without touching the
    /// database.
    /// </summary>
    public BvkKesDetayReklamCL Kayit(BvkKesDetayReklamCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
    {
        var islem = new BvkKesDetayReklamCL();
        var pSbtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pIslem.BolgeId);

        if (!pSbtBolge.KayitVarmi)
        {
            islem.SonucAciklama = "Bölge tanımlı değil(BvkBeyanCI_Kayit)";
            return islem;
        }

        if (new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pIslem.SicilId) == false)
        {
            islem.SonucAciklama = "Sicil kodu tanımlı değil(BvkBeyanCI_Kayit)";
            return islem;
        }

        if (ObjeDonustur.KentIsDate(pIslem.BeyanTarihi) == false)
        {
            islem.SonucAciklama = "Beyan tarihi tanımlı değil(BvkBeyanCI_Kayit)";
            return islem;
        }

        if (ObjeDonustur.KentIsDate(pIslem.KabulTarihi) == false)
        {
            islem.SonucAciklama = "Beyan kabul tanımlı değil(BvkBeyanCI_Kayit)";
            return islem;
        }

        // Assigns LogIslemNo to itself so the value is marked through SetDegisenler without
        // changing it.
        pIslem.SetDegisenler(pIslem.LogIslemNo = pIslem.LogIslemNo);

        var sql = "";
        islem = new BvkKesDetayReklamCL();
        var varmi = false;
        var Id = pIslem.Id;
        // The existence check runs only for a positive Id; its result, together with Id, decides
        // below whether a new key is created.
        if (Id > 0)
        {
            islem = new BvkKesDetayReklamCI().OkuId(Id);
            varmi = islem.KayitVarmi;
        }

        islem = new BvkKesDetayReklamCL();
        // From here islem is the caller's own object, so every following assignment, including Id
        // and KayitEdildimi, is also visible through pIslem.
        islem = pIslem;
        islem.SetDegisenler(islem.LogIslemNo = pIslem.LogIslemNo);
        islem.SetDegisenler(islem.LinkId = pIstek.LinkNo);
        islem.SetDegisenler(islem.SonKayitKullaniciId = pIstek.KullaniciId);
        islem.SetDegisenler(islem.SonKayitTarihi = pIstek.SistemTarih);

        islem.KayitEdildimi = false;

        // Non-positive BagimsizBolumId and BeyanId are passed to SetDegisenlerBosalt by column
        // name, as are the first-record user and date columns, which a new record receives only
        // through the VtDorlezaId call below.
        if (islem.BagimsizBolumId <= 0) islem.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
        if (islem.BeyanId <= 0) islem.SetDegisenlerBosalt("BVKBEYANID");

        islem.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
        islem.SetDegisenlerBosalt("ILKKAYITTARIHI");

        // The create branch runs only when Id is exactly 0 and no row was found; an Id of 42 with
        // no stored row skips it and goes straight to the update, as does a negative Id.
        if (varmi == false && Id == 0)
        {
            // The next number is table-wide, not per region or registry: with a current maximum of
            // 120 the new record gets 121. The query reads Rows[0] without a count check because
            // an aggregate without GROUP BY returns one row.
            sql = "SELECT MAX(NUMARASINOSU) NUMARASINOSU " +
                  " FROM BVKKESDETAYREKLAM";
            var dt1 = VtIslem.ExecuteReader(sql);

            islem.SetDegisenler(islem.NumarasıNosu =
                ObjeDonustur.KentDbLong(dt1.Rows[0][0]) + 1);

            KentIdReturn kentIdReturn = new();
            // VtDorlezaId receives the table, the ID column, the IdArttirKeyYok mode, the
            // region/registry/sequence key columns and the initial values, including the first and
            // last user and date from the request; its PkValue becomes the record's Id for the
            // update that follows.
            kentIdReturn = VtIslem.VtDorlezaId("BVKKESDETAYREKLAM",
                new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok,
                new List<KentColumn>
                {
                    new()
                        { ColAd = "SBTBOLGEID", ColValue = islem.BolgeId },
                    new()
                        { ColAd = "BVKSICILID", ColValue = islem.SicilId },
                    new()
                        { ColAd = "SICILBEYANSIRA", ColValue = islem.SicilBeyanSira }
                },
                new List<KentColumn>
                {
                    new()
                        { ColAd = "BEYANSEKLI", ColValue = islem.BeyanSekli },
                    new()
                        { ColAd = "NUMBAGIMSIZBOLUMID", ColValue = islem.BagimsizBolumId },
                    new()
                        { ColAd = "NUMARASINOSU", ColValue = islem.NumarasıNosu },
                    new()
                        { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new()
                        { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new()
                        { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new()
                        { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new()
                        { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }


                });

            islem.SetDegisenler(islem.Id = kentIdReturn.PkValue);
        }

        // Both new and existing records end with the statement built by GetUpdate, and
        // KayitEdildimi becomes true only after ExecuteNonQuery has returned.
        sql = islem.GetUpdate();
        VtIslem.ExecuteNonQuery(sql);
        islem.KayitEdildimi = true;

        return islem;
    }

    /// <summary>
    /// pIslemTuru picks one of four queries; each ends in a single ID that is read by the shared
    /// ExecuteScalar call at the end.
    /// </summary>
    public long KayitKonumlan(string pIslemTuru, long pBolgeId, long pSicilKodu, long pSira)
    {
        long gelenId = 0;
        var sql = "";
        long dikKebirSicilKodu = 0;
        switch (pIslemTuru)
        {
            case "KAYITONCEKI":
                // The previous record in (registry KODU, SICILBEYANSIRA) order within one region:
                // same code with a smaller sequence, or any smaller code. The descending sort
                // inside the WITH block makes ROWNUM = 1 the nearest one; from code 50 sequence 3,
                // rows 50/2 and 49/7 qualify and 50/2 is returned.
                sql = " WITH X(ID) AS ( \r\n" +
                      "                          SELECT CP.ID \r\n" +
                      "                          FROM BVKKESDETAYREKLAM CP, BVKSICIL S\r\n" +
                      "                          WHERE CP.ID > 0\r\n" +
                      "                           AND CP.BVKSICILID = S.ID\r\n" +
                      "                           AND CP.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                      "                           AND ( \r\n" +
                      "                                    ( S.KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu) + "                                      \r\n" +
                      "                                      AND CP.SICILBEYANSIRA < " +
                      BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSira) + ") \r\n" +
                      "                                    OR\r\n" +
                      "                                    ( S.KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu) + ")\r\n" +
                      "                               ) \r\n" +
                      "                            ORDER BY S.KODU DESC, CP.SICILBEYANSIRA DESC\r\n" +
                      "                            ) SELECT * FROM X WHERE ROWNUM = 1";
                break;

            case "KAYITSONRAKI":
                // Mirror of the previous case: larger sequence or larger code, ascending sort, so
                // from 50/3 the rows 50/4 and 51/1 qualify and 50/4 comes first.
                sql = " WITH X(ID) AS ( \r\n" +
                      "                          SELECT CP.ID \r\n" +
                      "                          FROM BVKKESDETAYREKLAM CP, BVKSICIL S\r\n" +
                      "                          WHERE CP.ID > 0\r\n" +
                      "                           AND CP.BVKSICILID = S.ID\r\n" +
                      "                           AND CP.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBolgeId) + "\r\n" +
                      "                           AND ( \r\n" +
                      "                                    ( S.KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu) + "                                      \r\n" +
                      "                                      AND CP.SICILBEYANSIRA > " +
                      BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSira) + ") \r\n" +
                      "                                    OR\r\n" +
                      "                                    ( S.KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu) + ")\r\n" +
                      "                               ) \r\n" +
                      "                            ORDER BY S.KODU, CP.SICILBEYANSIRA\r\n" +
                      "                            ) SELECT * FROM X WHERE ROWNUM = 1";
                break;

            case "SICILKAYITONCEKI":
                // Jumps to the nearest smaller registry code across all regions, since no region
                // filter is applied; with codes 30, 45 and 50 stored and pSicilKodu 50, the code
                // found is 45.
                sql = @"SELECT MAX(KODU) AS KODU FROM BVKKESDETAYREKLAM H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0    
                        AND KODU <" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu);
                dikKebirSicilKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
                
                // The first record of that code is chosen by region, registry ID and sequence;
                // ROWNUM is taken in a second WITH step so it is numbered after the ordering.
                sql = "WITH SORGU AS(SELECT H.ID FROM BVKKESDETAYREKLAM H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID\r\n" +
                      "                    WHERE KODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(dikKebirSicilKodu) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1  ";
                break;

            case "SICILKAYITSONRAKI":
                // Mirror of the previous case using MIN and a larger code, so from 30 the next
                // code is 45, again across all regions.
                sql = @"SELECT MIN(KODU) AS KODU FROM BVKKESDETAYREKLAM H
                        INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID WHERE H.ID > 0   
                        AND S.KODU >" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSicilKodu);
                dikKebirSicilKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
                
                sql = "WITH SORGU AS(SELECT H.ID FROM BVKKESDETAYREKLAM H INNER JOIN BVKSICIL S ON H.BVKSICILID=S.ID\r\n" +
                      "                    WHERE KODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(dikKebirSicilKodu) + @"
                    ORDER BY  H.SBTBOLGEID,H.BVKSICILID,H.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1 ";
                break;
        }

        // The ID of the first column of the first row is converted with KentLong and returned.
        gelenId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

        return gelenId;
    }
}
