/*
 * Reads, lists, saves and deletes rows of the BVKMOBILVERGIKALEMI table as BvkMobilVergiGrubuCL
 * objects. OkuId fills one object from a row by ID; OkuKey and Liste first select matching IDs and
 * then call OkuId for each one. Kayit stamps the request's link, user and date onto the passed
 * object. When its Id is 0, Kayit also takes the next SIRA from SonSira for the same region, year
 * and tax group and gets a key from VtIslem.VtDorlezaId. It then runs the statement from
 * GetUpdate. Iptal writes audit columns and deletes the row inside one TransactionScope.
 */
namespace BireyKurum.WS.CIslem
{
    using BireyKurum.Lib.CLib;
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using Kent.Common;
    using Oracle.DataAccess.Client;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Transactions;

    public class BvkMobilVergiGrubuCI
    {
        /// <summary>
        /// Tabloda ID ile okur
        /// </summary>
        /// <param name="pId">ID</param>
        /// <returns>BvkMobilVergiGrubuCL</returns>
        public BvkMobilVergiGrubuCL OkuId(long pId)
        {
            // Returned unchanged when no row has this ID; KayitVarmi is set only inside the loop,
            // so a miss leaves it at its constructor value.
            BvkMobilVergiGrubuCL vAlan = new BvkMobilVergiGrubuCL();
            // All columns are selected, but DURUM is not copied below, so Durum keeps its initial
            // value after a read.
            string vSql = "Select * FROM BVKMOBILVERGIKALEMI WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);

            if (vDt.Rows.Count > 0)
            {

                // Each row overwrites the same object, so with more than one row the last one
                // wins.
                for (int i = 0; i < vDt.Rows.Count; i++)
                {
                    vAlan.KayitVarmi = true;
                    vAlan.SetDegisenler(vAlan.Id = ObjeDonustur.KentDbLong(vDt.Rows[i]["ID"]));
                    // SBTBOLGEID maps to BolgeId, while SBTVERGIKALEMIID keeps its prefix as
                    // SbtVergiKalemiId. YILI is read as a long, which Kayit later narrows with
                    // KentInt.
                    vAlan.SetDegisenler(vAlan.BolgeId = ObjeDonustur.KentDbLong(vDt.Rows[i]["SBTBOLGEID"]));
                    vAlan.SetDegisenler(vAlan.Yili = ObjeDonustur.KentDbLong(vDt.Rows[i]["YILI"]));
                    vAlan.SetDegisenler(vAlan.VergiGrubu = ObjeDonustur.KentDbLong(vDt.Rows[i]["VERGIGRUBU"]));
                    vAlan.SetDegisenler(vAlan.SbtVergiKalemiId = ObjeDonustur.KentDbLong(vDt.Rows[i]["SBTVERGIKALEMIID"]));
                    vAlan.SetDegisenler(vAlan.Sira = ObjeDonustur.KentDbLong(vDt.Rows[i]["SIRA"]));
                    vAlan.SetDegisenler(vAlan.Fiyat = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["FIYAT"]));
                    vAlan.SetDegisenler(vAlan.LogIslemNo = ObjeDonustur.KentDbString(vDt.Rows[i]["LOGISLEMNO"]));
                    vAlan.SetDegisenler(vAlan.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[i]["ILKKAYITKULLANICIID"]));
                    vAlan.SetDegisenler(vAlan.SonKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[i]["SONKAYITKULLANICIID"]));
                    vAlan.SetDegisenler(vAlan.IlkKayitTarihi = ObjeDonustur.KentDbDate(vDt.Rows[i]["ILKKAYITTARIHI"]));
                    vAlan.SetDegisenler(vAlan.SonKayitTarihi = ObjeDonustur.KentDbDate(vDt.Rows[i]["SONKAYITTARIHI"]));
                    vAlan.SetDegisenler(vAlan.LinkId = ObjeDonustur.KentDbLong(vDt.Rows[i]["LINKID"]));
                }
            }
            return vAlan;
        }

        /// <summary>
        /// Tabloda KEY ile okur
        /// </summary>
        /// <param name="pBolgeId">BolgeId</param>
        /// <param name="pYili">Yili</param>
        /// <param name="pVergiGrubu">VergiGrubu</param>
        /// <param name="pVergiKalemiId">VergiKalemiId</param>
        /// <returns>BvkMobilVergiGrubuCL</returns>
        public BvkMobilVergiGrubuCL OkuKey(long pBolgeId, int pYili, long pVergiGrubu, long pVergiKalemiId)
        {
            // Left as an empty object when no row has all four key values.
            BvkMobilVergiGrubuCL vAlan = new BvkMobilVergiGrubuCL();
            // Region, year, tax group and tax item must all match. Only IDs are selected, and each
            // is read in full by OkuId.
            string vSql = "Select ID FROM BVKMOBILVERGIKALEMI WHERE ID > 0 " +
"\r\n                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);

            vSql += "  AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            vSql += "  AND VERGIGRUBU = " + SqlVtIslem.SqlKolonEkle(pVergiGrubu);
            vSql += "  AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId);
            DataTable vDt = VtIslem.ExecuteReader(vSql);

            if (vDt.Rows.Count > 0)
            {
                for (int i = 0; i < vDt.Rows.Count; i++)
                {
                    // With several matches, the last ID read replaces the earlier ones in vAlan.
                    vAlan = OkuId(ObjeDonustur.KentLong(vDt.Rows[i]["ID"]));
                }
            }
            return vAlan;
        }

        /// <summary>
        /// Tabloda KEY ile sira okur
        /// </summary>
        /// <param name="pBolgeId">BolgeId</param>
        /// <param name="pYili">Yili</param>
        /// <param name="pVergiGrubu">VergiGrubu</param>
        /// <returns>Son sira</returns>
        public long SonSira(long pBolgeId, int pYili, long pVergiGrubu)
        {
            long vSira = 0L;
            // NVL turns a NULL SIRA into 0 before MAX, so SIRA values 1, 2 and NULL give 2. An
            // aggregate without GROUP BY returns one row even when nothing matches, so Rows[0]
            // exists. With no matching rows its cell is NULL, and the result is whatever KentLong
            // gives for that.
            string vSql = "Select  MAX(NVL(SIRA,0)) SIRA  FROM BVKMOBILVERGIKALEMI WHERE ID > 0 " +
"\r\n                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);

            // Filters on region, year and tax group only, so numbering runs across all tax items
            // of that group and year.
            vSql += "  AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            vSql += "  AND VERGIGRUBU = " + SqlVtIslem.SqlKolonEkle(pVergiGrubu);
            DataTable vDt = VtIslem.ExecuteReader(vSql);
            vSira = ObjeDonustur.KentLong(vDt.Rows[0]["SIRA"]);
            return vSira;
        }

        /// <summary>
        /// Değişenleri tabloya kayıt eder
        /// </summary>
        /// <param name="pIslem">BvkMobilVergiGrubuCL</param>
        /// <param name="pIstek">ServisIstek</param>
        /// <returns>BvkMobilVergiGrubuCL</returns>
        public BvkMobilVergiGrubuCL Kayit(BvkMobilVergiGrubuCL pIslem, ServisIstek pIstek)
        {
            BvkMobilVergiGrubuCL vAlan = new BvkMobilVergiGrubuCL();
            string vSql = "";
            // True for a positive Id. With the check below, only an Id of exactly 0 takes the
            // insert path; positive and negative Ids go straight to the update.
            bool vYeniKayit = pIslem.Id > 0L;
            long vPkEskiId = pIslem.Id;
            vAlan = new BvkMobilVergiGrubuCL();
            // From here vAlan is the caller's own object, so the stamps and KayitEdildimi are
            // visible through pIslem as well.
            vAlan = pIslem;

            vAlan.SetDegisenler(vAlan.LogIslemNo = pIslem.LogIslemNo);
            vAlan.SetDegisenler(vAlan.LinkId = pIstek.LinkNo);
            vAlan.SetDegisenler(vAlan.SonKayitKullaniciId = pIstek.KullaniciId);
            vAlan.SetDegisenler(vAlan.SonKayitTarihi = pIstek.SistemTarih);
            vAlan.KayitEdildimi = false;
            // The first-save user and date are passed to SetDegisenlerBosalt before GetUpdate. On
            // a new row they are set only in the VtDorlezaId column list.
            vAlan.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vAlan.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (!vYeniKayit && vPkEskiId == 0L)
            {
                // SonSira reads no instance state, so the fresh instance changes nothing. Yili is
                // a long, narrowed to int with KentInt to fit the parameter. Example: if the
                // largest SIRA for the region, year and group is 4, the new row gets 5.
                long vSonSira = new BvkMobilVergiGrubuCI().SonSira(pIslem.BolgeId, ObjeDonustur.KentInt(pIslem.Yili), pIslem.VergiGrubu);
                // SIRA is not in either column list of VtDorlezaId; it reaches the row through the
                // GetUpdate that follows.
                vAlan.SetDegisenler(vAlan.Sira = vSonSira + 1);

                KentIdReturn vIdReturn = new KentIdReturn();
                // The first list holds the four key columns. The second holds price, DURUM and
                // audit values, and its ILKKAYIT entries are the only place the first-save stamp
                // is written.
                vIdReturn = VtIslem.VtDorlezaId("BVKMOBILVERGIKALEMI", 
                    new KentColumn() { ColAd = "ID", ColValue = 0 }, 
                    KentIdIslemTuru.IdArttirKeySabit, 
                    new List<KentColumn>() 
                    {
                        new KentColumn() { ColAd = "SBTBOLGEID", ColValue = vAlan.BolgeId },
                        new KentColumn() { ColAd = "YILI", ColValue = vAlan.Yili },
                        new KentColumn() { ColAd = "VERGIGRUBU", ColValue = vAlan.VergiGrubu },
                        new KentColumn() { ColAd = "SBTVERGIKALEMIID", ColValue = vAlan.SbtVergiKalemiId }
                    }, 
                    new List<KentColumn>() 
                    { 
                        new KentColumn() { ColAd = "FIYAT", ColValue = vAlan.Fiyat },
                        new KentColumn() { ColAd = "DURUM", ColValue = vAlan.Durum },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih  },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                    }
                    );

                // Id is set before GetUpdate is called, so the statement is built with the new key
                // instead of 0.
                vAlan.SetDegisenler(vAlan.Id = vIdReturn.PkValue);
            }
            // Runs on both paths. For an existing Id it is the only write; after an insert it
            // carries SIRA and any other columns given to SetDegisenler.
            vSql = vAlan.GetUpdate();
            VtIslem.ExecuteNonQuery(vSql);
            // Reached only if ExecuteNonQuery did not throw; on an exception the caller's object
            // keeps false.
            vAlan.KayitEdildimi = true;
            return vAlan;
        }

        /// <summary>
        /// Kayıt iptal eder
        /// </summary>
        /// <param name="pId">ID</param>
        /// <param name="pIstek">ServisIstek</param>
        /// <returns>BvkMobilVergiGrubuCL</returns>
        public BvkMobilVergiGrubuCL Iptal(long pId, ServisIstek pIstek)
        {
            string vSql = "";
            BvkMobilVergiGrubuCL vAlan = new BvkMobilVergiGrubuCL();

            // An ID of 0 or less does nothing and returns a fresh object with IptalEdildimi at its
            // default.
            if (pId > 0L)
            {
                // The audit update and the delete share one TransactionScope, and leaving it
                // without Complete means the ambient transaction is not committed.
                using (TransactionScope vScope = new TransactionScope())
                {
                    try
                    {
                        // Before the delete, LOGISLEMNO is set to DateTime.Now.Ticks as a string,
                        // and the last user and date to the request's values.
                        vSql = string.Format("UPDATE BVKMOBILVERGIKALEMI\r\n                                        SET \r\n                                        LOGISLEMNO = {0},\r\n                                        SONKAYITKULLANICIID = {1},\r\n                                        SONKAYITTARIHI = {2}\r\n                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId), SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)), SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException ex)
                    {
                        // Only OracleException is caught, and its message comes from
                        // KentHata.GetHata by error number. Other exception types pass out of the
                        // method.
                        vAlan.SonucAciklama = KentHata.GetHata(ex.Number);
                        // Disposing without Complete drops the transaction, so nothing written in
                        // this scope is committed.
                        vScope.Dispose();
                        return vAlan;
                    }
                    try
                    {
                        // The ID > 0 condition always holds here, because pId was checked above.
                        vSql = "Delete FROM BVKMOBILVERGIKALEMI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException ex)
                    {
                        string Hata = KentHata.GetHata(ex.Number);
                        // Unlike the update failure, this branch falls back to a fixed text when
                        // GetHata returns null.
                        vAlan.SonucAciklama = Hata ?? "İptal edilemiyor";
                        vScope.Dispose();
                        return vAlan;
                    }
                    // Reached only when both statements ran. Complete marks the transaction to
                    // commit when the using block ends.
                    vScope.Complete();
                }
                // On success a new empty object is returned, so the caller gets no row data, only
                // IptalEdildimi set to true.
                vAlan = new BvkMobilVergiGrubuCL();
                vAlan.IptalEdildimi = true;
            }
            return vAlan;
        }

        /// <summary>
        /// Tabloda KEY ile okur
        /// </summary>
        /// <param name="durum">durum</param>
        /// <returns>BvkMobilVergiGrubuCL</returns>       
        public List<BvkMobilVergiGrubuCL> Liste(int durum)
        {

            List<BvkMobilVergiGrubuCL> vAlanListe = new List<BvkMobilVergiGrubuCL>();

            BvkMobilVergiGrubuCL vAlan = new BvkMobilVergiGrubuCL();
            int i = 0;
            string vSql = "Select ID FROM BVKMOBILVERGIKALEMI WHERE ID > 0 ";

            // A durum of 0 or 1 filters on that DURUM value; any other value adds no filter and
            // lists every row.
            if (durum == 0)
            {
                vSql +=  " AND DURUM=0  ";
            }

            if (durum == 1)
            {
                vSql += " AND DURUM=1  ";
            }

            // Sorted by MOBILVERGIADI, a column OkuId does not read, so the order cannot be
            // checked from the returned objects.
            vSql += " ORDER BY MOBILVERGIADI";

            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);

            if (vDt.Rows.Count > 0)
            {

                for (i = 0; i < vDt.Rows.Count; i++)
                {
                    vAlan = new BvkMobilVergiGrubuCL();

                    // Each ID costs one more query through OkuId, and the object made on the line
                    // above is replaced at once.
                    vAlan = OkuId(ObjeDonustur.KentLong(vDt.Rows[i]["ID"]));

                    vAlanListe.Add(vAlan);
                }
            }
            // An empty list when no row passes the filter.
            return vAlanListe; 
        }

    }
}
