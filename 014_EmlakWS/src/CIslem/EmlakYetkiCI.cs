/*
 * Reads and rewrites the EMLAKYETKI table, which holds one row of flag columns per service user
 * keyed by SERVISKULLANICIID. It also lists users together with those rows. OkuId loads a single
 * row into an EmlakYetkiCL, and OkuKey finds a user's row and reloads it through OkuId. Kayit
 * replaces the table content: it stamps and deletes every existing row one at a time, then inserts
 * a row for each list entry with a positive user id and finishes it with an update built from an
 * EmlakYetkiCL. BeyanTipiOku returns a DataTable of qualifying service users left-joined to their
 * rows. All database access goes through VtIslem, with SQL assembled by string concatenation
 * around SqlKolonEkle.
 */
namespace Emlak.WS.CIslem
{
    using BelmeRo.WS.Vt;
    using Emlak.Lib.CInterface;
    using Emlak.Lib.CLib;
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class EmlakYetkiCI
    {
        /// <summary>
        /// Only rows with a positive ID and a positive SERVISKULLANICIID qualify, so an id of zero
        /// or less always yields an empty result. With no match, a fresh EmlakYetkiCL is returned
        /// and KayitVarmi is not set to true here, which lets callers tell a miss from a hit.
        /// </summary>
        public EmlakYetkiCL OkuId(long id)
        {
            EmlakYetkiCL item = new EmlakYetkiCL();
            string pSQL = "Select * FROM EMLAKYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable table = null;
            table = VtIslem.ExecuteReader(pSQL);
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Each matched row overwrites every property, so if several rows matched, the
                    // last one read wins. Each value is assigned to its property, and that same
                    // value is then passed to SetDegisenler.
                    item.KayitVarmi = true;
                    item.SetDegisenler(item.Id = ObjeDonustur.KentLong(table.Rows[i]["ID"]));
                    item.SetDegisenler(item.KullaniciId = ObjeDonustur.KentLong(table.Rows[i]["SERVISKULLANICIID"]));
                    // The column is spelled BEYANDUZETME in the table, and Kayit writes the same
                    // spelling, so both places must change together.
                    item.SetDegisenler(item.Beyanduzeltme = ObjeDonustur.KentInt(table.Rows[i]["BEYANDUZETME"]));
                    item.SetDegisenler(item.FarkTahakkukVarmı = ObjeDonustur.KentInt(table.Rows[i]["FARKTAHAKKUKVARMI"]));
                    item.SetDegisenler(item.TakbisyetkisVarmı = ObjeDonustur.KentInt(table.Rows[i]["TAKBISYETKISIVARMI"]));
                    item.SetDegisenler(item.IkiyilarasiTahakkukVarmı = ObjeDonustur.KentInt(table.Rows[i]["IKIYILARASITAHAKKUKVARMI"]));
                    item.SetDegisenler(item.AktifYilYetkisVarmı = ObjeDonustur.KentInt(table.Rows[i]["AKTIFYILYETKISIVARMI"]));
                    item.SetDegisenler(item.Rayicyetki = ObjeDonustur.KentInt(table.Rows[i]["RAYICYETKI"]));
                    item.SetDegisenler(item.LogIslemNo = ObjeDonustur.KentDbString(table.Rows[i]["LOGISLEMNO"]));
                    item.SetDegisenler(item.IlkKayitKullaniciId = ObjeDonustur.KentLong(table.Rows[i]["ILKKAYITKULLANICIID"]));
                    item.SetDegisenler(item.SonKayitKullaniciId = ObjeDonustur.KentLong(table.Rows[i]["SONKAYITKULLANICIID"]));
                    item.SetDegisenler(item.IlkKayitTarihi = ObjeDonustur.KentDate(table.Rows[i]["ILKKAYITTARIHI"]));
                    item.SetDegisenler(item.SonKayitTarihi = ObjeDonustur.KentDate(table.Rows[i]["SONKAYITTARIHI"]));
                    item.SetDegisenler(item.LinkId = ObjeDonustur.KentLong(table.Rows[i]["LINKID"]));
                }
            }
            return item;
        }

        /// <summary>
        /// Runs one query to find the user's row ids, then a second query per id through OkuId, so
        /// the result carries the full column set and KayitVarmi. With several rows the last one
        /// returned wins; with none, the empty object created on the first line comes back.
        /// </summary>
        public EmlakYetkiCL OkuKey(long KullaniciId)
        {
            EmlakYetkiCL item = new EmlakYetkiCL();
            string pSQL = "Select * FROM EMLAKYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND SERVISKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(KullaniciId);
            DataTable table = null;
            table = VtIslem.ExecuteReader(pSQL);
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    item = this.OkuId(ObjeDonustur.KentLong(table.Rows[i]["ID"]));
                }
            }
            return item;
        }

		/// <summary>
		/// Replaces the stored rows with pType.Liste in two phases: every existing row is removed
		/// first, then each list entry is inserted. Each existing row is handled in its own
		/// TransactionScope, so a throw on a later row does not undo scopes that were already
		/// completed.
		/// </summary>
		public void Kayit(EmlakYetiType pType) {
            string sql = "";
            string logIslemNo = pType.LogIslemNo;
            EmlakYetkiCL emlakYetkiCL = new EmlakYetkiCL();
            // Selects all ids without filtering by user, so rows of users missing from pType.Liste
            // are removed as well.
            sql = "Select ID FROM EMLAKYETKI WHERE ID > 0 ";
            DataTable theRow = null;
            theRow = VtIslem.ExecuteReader(sql);
            if (theRow.Rows.Count > 0) {
                for (int i = 0; i < theRow.Rows.Count; i++) {
                    emlakYetkiCL.Id = ObjeDonustur.KentLong(theRow.Rows[i]["ID"]);
                    // OkuId reloads the row into emlakYetkiCL, replacing the instance created
                    // above; only its Id is used by the statements that follow.
                    emlakYetkiCL = OkuId(emlakYetkiCL.Id);
                    using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope()) {
                        try {
                            // The row is first stamped with this call's log number, user and
                            // system time, then deleted. Both statements sit inside the scope, and
                            // scope.Complete is reached only if neither of them throws.
                            sql = string.Format(@"UPDATE EMLAKYETKI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(emlakYetkiCL.Id), new object[] {
                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)});
                            VtIslem.ExecuteNonQuery(sql);
                        } catch (Oracle.DataAccess.Client.OracleException) {
                            throw;
                        }
                        sql = "Delete FROM EMLAKYETKI WHERE ID > 0 AND ID = " + ObjeDonustur.KentLong(emlakYetkiCL.Id).ToString();
                        try {
                            VtIslem.ExecuteNonQuery(sql);
                        } catch (Exception) {
                            throw;
                        }
                        scope.Complete();
                    }
                }
            }
            // Entries whose KullaniciId is zero or negative are skipped. TakbisyetkisVarmı,
            // AktifYilYetkisVarmı, Rayicyetki and LinkId are not in the insert column list; they
            // are assigned only in the block below, before GetUpdate builds the statement that is
            // run.
            foreach (EmlakYetkiCL row in pType.Liste) {
                if (ObjeDonustur.KentLong(row.KullaniciId) > 0L) {
                    KentIdReturn kentIdReturn = new KentIdReturn();
                    // The new row is created with the next ID (or the existing row's ID), keyed
                    // by SERVISKULLANICIID. Only the columns listed here are written at insert
                    // time.
                    kentIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EMLAKYETKI", new KentColumn() {
                        ColAd = "ID", ColValue = 0
                    }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() {
                        new KentColumn() {ColAd = "SERVISKULLANICIID", ColValue = row.KullaniciId}
                    }, new List<KentColumn>() {
                        new KentColumn() {ColAd = "BEYANDUZETME", ColValue = row.Beyanduzeltme},
                        new KentColumn() {ColAd = "FARKTAHAKKUKVARMI", ColValue = row.FarkTahakkukVarmı},
                        new KentColumn() {ColAd = "IKIYILARASITAHAKKUKVARMI", ColValue = row.IkiyilarasiTahakkukVarmı},
                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn() {ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn() {ColAd = "LOGISLEMNO", ColValue = logIslemNo}
                    });
                    // The same emlakYetkiCL instance is reused for every entry. It still holds
                    // whatever the last OkuId call in the delete phase loaded, or defaults if the
                    // table was empty. Properties not assigned in this block, such as
                    // IlkKayitKullaniciId and IlkKayitTarihi, keep those earlier values.
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.Id = kentIdReturn.PkValue);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.Id = kentIdReturn.PkValue);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.KullaniciId = row.KullaniciId);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.Beyanduzeltme = row.Beyanduzeltme);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.FarkTahakkukVarmı = row.FarkTahakkukVarmı);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.TakbisyetkisVarmı = row.TakbisyetkisVarmı);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.IkiyilarasiTahakkukVarmı = row.IkiyilarasiTahakkukVarmı);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.AktifYilYetkisVarmı = row.AktifYilYetkisVarmı);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.Rayicyetki = row.Rayicyetki);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.LogIslemNo = logIslemNo);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.LinkId = pType.ServisKontrol.LinkNo);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    emlakYetkiCL.SetDegisenler(emlakYetkiCL.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    // GetUpdate is called only after every assignment above, and the statement
                    // runs outside any transaction scope, unlike the delete phase.
                    sql = emlakYetkiCL.GetUpdate();
                    VtIslem.ExecuteNonQuery(sql);
                }
            }
        }

        /// <summary>
        /// Lists each service user for which FN_SERVISKULLANICIYETKI(K.ID, 1, 107) returns 1. The
        /// LEFT JOIN keeps users that have no EMLAKYETKI row, and their Y columns come back as
        /// DBNull. K.ID is aliased KULLANICIID so it stays separate from the joined Y.ID column.
        /// </summary>
        public DataTable BeyanTipiOku() {
            string pSQL = @" SELECT K.ID KULLANICIID , K.KODU, K.ADI,Y.* FROM SERVISKULLANICI K
                            LEFT JOIN EMLAKYETKI Y ON K.ID=Y.SERVISKULLANICIID 
                            WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 107 ) = 1";
            DataTable DorlezaYetkiKullanicileri = VtIslem.ExecuteReader(pSQL);
            // Gives the returned DataTable the name EMLAKYETKI, which is the name callers see on
            // the table.
            DorlezaYetkiKullanicileri.TableName = "EMLAKYETKI";
            return DorlezaYetkiKullanicileri;
        }
    }
}
