/*
 * Reads and rewrites CTVYETKI rows, each holding three integer flags for one service user, through
 * VtIslem. OkuId fills a CtvYetkiCL from the row with a given ID and passes each column through
 * SetDegisenler. OkuKey finds the rows of one SERVISKULLANICIID and rereads each through OkuId.
 * Kayit stamps and deletes every existing row, then writes a row for each listed user with a
 * positive KullaniciId, all inside one outer TransactionScope. BeyanTipiOku lists the users
 * accepted by FN_SERVISKULLANICIYETKI, with any CTVYETKI columns they have.
 */
using Ctv.Lib.CInterface;
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt; 
using BelmeRo.WS.Vt;
using System.Data;
using Kent.Common;

namespace Ctv.WS.CIslem
{
    public class CtvYetkiCI
    {
        /// <summary>
        /// Returns a new CtvYetkiCL even when nothing matches, and KayitVarmi is set to true only
        /// when a row is found. Because the query also requires ID and SERVISKULLANICIID above
        /// zero, an id of 0 or less, or a row without a positive user, yields the unfilled object.
        /// </summary>
        public Ctv.Lib.CLib.CtvYetkiCL OkuId(Int64 id)
        {
            Ctv.Lib.CLib.CtvYetkiCL pLibC = new Ctv.Lib.CLib.CtvYetkiCL();
            string SqlKomut = "Select * ";
            SqlKomut += "FROM CTVYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(SqlKomut);
            if (dt.Rows.Count > 0)
            {
                // Every pass writes into the same object, so if several rows came back the last
                // row's values are the ones returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pLibC.KayitVarmi = true;
                    // The assignment runs first and its value is then passed to SetDegisenler, so
                    // the property and that call see the same converted value.
                    pLibC.SetDegisenler(pLibC.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    pLibC.SetDegisenler(pLibC.KullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SERVISKULLANICIID"])); 
                    pLibC.SetDegisenler(pLibC.Beyanduzeltme = ObjeDonustur.KentInt(dt.Rows[i]["BEYANDUZETME"]));
                    pLibC.SetDegisenler(pLibC.FarkTahakkukVarmı = ObjeDonustur.KentInt(dt.Rows[i]["FARKTAHAKKUKVARMI"]));
                    pLibC.SetDegisenler(pLibC.IkiyilarasiTahakkukVarmı = ObjeDonustur.KentInt(dt.Rows[i]["IKIYILARASITAHAKKUKVARMI"]));

                    pLibC.SetDegisenler(pLibC.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    pLibC.SetDegisenler(pLibC.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pLibC.SetDegisenler(pLibC.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pLibC.SetDegisenler(pLibC.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pLibC.SetDegisenler(pLibC.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pLibC.SetDegisenler(pLibC.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                }
            }

            return pLibC;
        }
        /// <summary>
        /// Each matching ID is reread through OkuId, so the result is filled the same way as there.
        /// With several rows the last one read is returned, and with none a new unfilled object. A
        /// KullaniciId of 0 or less never matches because of the SERVISKULLANICIID &gt; 0 filter.
        /// </summary>
        public Ctv.Lib.CLib.CtvYetkiCL OkuKey(Int64 KullaniciId)
        {
            Ctv.Lib.CLib.CtvYetkiCL pLibC = new Ctv.Lib.CLib.CtvYetkiCL();
            string SqlKomut = "Select * ";
            SqlKomut += "FROM CTVYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND SERVISKULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId);
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(SqlKomut);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                    pLibC = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
            }
            return pLibC;
        }
        /// <summary>
        /// Replaces the whole permission table with pType.Liste. Every existing row is deleted
        /// first, then one row is inserted for each listed user, all in one transaction, so a
        /// failed write leaves the old rows in place.
        /// </summary>
        public void Kayit(CtvYetiType pType)
        {
            // Read once, so every stamped and every written row of this call carries the same log
            // number.
            string LogIslemNo = pType.LogIslemNo;
            string SqlKomut = "";
            Ctv.Lib.CLib.CtvYetkiCL pLibC = new Ctv.Lib.CLib.CtvYetkiCL();
            using System.Transactions.TransactionScope pKayitScope = new System.Transactions.TransactionScope();

            // Only IDs above zero are selected, so rows with ID 0 or less are neither stamped nor
            // deleted.
            SqlKomut = "Select ID FROM CTVYETKI WHERE ID > 0 ";
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(SqlKomut);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Here pLibC only carries the current ID into the UPDATE and DELETE text
                    // below.
                    pLibC.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    // Each existing row's stamp and delete run in a scope that joins the call's
                    // transaction, so they commit together with the new rows.
                    using (System.Transactions.TransactionScope pScope = new System.Transactions.TransactionScope())
                    {
                        try
                        {
                            // Before its delete, each row is stamped with this call's log number,
                            // user and system date.
                            SqlKomut = "UPDATE CTVYETKI " +
                                        "SET " +
                                        "LOGISLEMNO = " + "{0}," +
                                        "SONKAYITKULLANICIID = " + "{1}," +
                                        "SONKAYITTARIHI = " + "{2} " +
                                        "WHERE ID = " + SqlVtIslem.SqlKolonEkle(pLibC.Id);
                            // string.Format fills {0} to {2} with SqlKolonEkle-rendered values;
                            // the ID was already appended to the text.
                            SqlKomut = string.Format(SqlKomut, SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(SqlKomut);
                        }
                        catch (global::Oracle.DataAccess.Client.OracleException ex)
                        {
                            // The message is kept and the exception rethrown, which ends Kayit,
                            // and the scopes are left without Complete.
                            pLibC.SonucAciklama = ex.Message;
                            pScope.Dispose();
                            throw;
                        }
                        try
                        {
                            // This statement appends the ID with ToString rather than
                            // SqlKolonEkle.
                            SqlKomut = "Delete FROM CTVYETKI WHERE ID > 0 AND ID = " + ObjeDonustur.KentLong(pLibC.Id).ToString();
                            VtIslem.ExecuteNonQuery(SqlKomut);
                        }
                        catch (global::Oracle.DataAccess.Client.OracleException ex)
                        {
                            // GetHata maps the Oracle error number to text; when it returns null,
                            // the fixed message "İptal edilemiyor" is stored instead.
                            pLibC.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                            pScope.Dispose();
                            throw;
                        }
                        // This only completes the inner scope; nothing is committed until
                        // pKayitScope.Complete at the end of the method.
                        pScope.Complete();
                    }
                }
            }

            // Entries whose KullaniciId converts to 0 or less are skipped, so after the deletes
            // above they have no row.
            foreach (Ctv.Lib.CLib.CtvYetkiCL pInLibC in pType.Liste)
            {
                if (ObjeDonustur.KentLong(pInLibC.KullaniciId) > 0)
                {
                    KentIdReturn pRet = new KentIdReturn();
                    // ID is given as 0 together with KentIdIslemTuru.IdArttirKeySabit, so VtDorlezaId
                    // allocates the new key, or returns the existing one for the user. The row is keyed by SERVISKULLANICIID.
                    pRet = VtIslem.VtDorlezaId("CTVYETKI",
                        new KentColumn() { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>() { 
                            new KentColumn() { ColAd = "SERVISKULLANICIID", ColValue = pInLibC.KullaniciId } 
                        },
                        new List<KentColumn>() { 
                            new KentColumn() { ColAd = "BEYANDUZETME", ColValue = pInLibC.Beyanduzeltme },
                            new KentColumn() { ColAd = "FARKTAHAKKUKVARMI", ColValue = pInLibC.FarkTahakkukVarmı },
                            new KentColumn() { ColAd = "IKIYILARASITAHAKKUKVARMI", ColValue = pInLibC.IkiyilarasiTahakkukVarmı },
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = LogIslemNo }
                        });
                    // pLibC is refilled from the key returned by VtDorlezaId and from the incoming
                    // entry, then written again through GetUpdate. LinkId is set only in this step
                    // and does not appear in the VtDorlezaId column list.
                    pLibC.SetDegisenler(pLibC.Id = pRet.PkValue);
                    pLibC.SetDegisenler(pLibC.Id = pRet.PkValue);

                    pLibC.SetDegisenler(pLibC.KullaniciId = pInLibC.KullaniciId);
                    pLibC.SetDegisenler(pLibC.Beyanduzeltme = pInLibC.Beyanduzeltme);
                    pLibC.SetDegisenler(pLibC.FarkTahakkukVarmı = pInLibC.FarkTahakkukVarmı);
                    pLibC.SetDegisenler(pLibC.IkiyilarasiTahakkukVarmı = pInLibC.IkiyilarasiTahakkukVarmı);
                    
                    pLibC.SetDegisenler(pLibC.LogIslemNo = LogIslemNo);
                    pLibC.SetDegisenler(pLibC.LinkId = pType.ServisKontrol.LinkNo);
                    pLibC.SetDegisenler(pLibC.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    pLibC.SetDegisenler(pLibC.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    SqlKomut = pLibC.GetUpdate();
                    VtIslem.ExecuteNonQuery(SqlKomut);

                }
            }
            // This is reached only when no exception escaped. Without it, leaving the using rolls
            // back the deletes and the new rows together.
            pKayitScope.Complete();
        }

        /// <summary>
        /// The function FN_SERVISKULLANICIYETKI(K.ID, 1, 109) must return 1 for a user to be
        /// listed. Because of the left join, users without a CTVYETKI row still appear, with null Y
        /// columns.
        /// </summary>
        public DataTable BeyanTipiOku()
        {
            string SqlKomut = @" SELECT K.ID KULLANICIID , K.KODU, K.ADI,Y.* FROM SERVISKULLANICI K
                            LEFT JOIN CTVYETKI Y ON K.ID=Y.SERVISKULLANICIID 
                            WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 109 ) = 1";

            DataTable ldtTablo = VtIslem.ExecuteReader(SqlKomut);
            // The result table is named CTVYETKI, although it also carries the SERVISKULLANICI
            // columns.
            ldtTablo.TableName = "CTVYETKI";

            return ldtTablo;
        }
    }
}
