/*
 * Manages the KIRAYETKI rows that hold per-user settings for service users: reading one by ID or
 * by user, replacing the whole set, and listing eligible users. OkuKey finds a row by
 * SERVISKULLANICIID and reloads it through OkuId. Kayit first stamps and deletes every existing
 * row, each in its own TransactionScope, then inserts one row for each list entry with a positive
 * user id. BeyanTipiOku joins SERVISKULLANICI to KIRAYETKI.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Kira.Lib.CLib;
using Kira.Lib.CInterface;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace Kira.WS.CIslem
{
    public class KiraYetkiCI
    {
        /// <summary>
        /// Copies every matching row into the same object, so with several rows the last one read
        /// wins. With none, an empty object with KayitVarmi unset is returned.
        /// </summary>
        public KiraYetkiCL OkuId(long id)
        {
            var rtn = new KiraYetkiCL();
            var strSql = "Select * FROM KIRAYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtn.KayitVarmi = true;
                    rtn.SetDegisenler(rtn.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    rtn.SetDegisenler(rtn.KullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SERVISKULLANICIID"]));
                    rtn.SetDegisenler(rtn.Beyanduzeltme = ObjeDonustur.KentInt(dt.Rows[i]["BEYANDUZETME"]));
                    rtn.SetDegisenler(rtn.FarkTahakkukVarmı = ObjeDonustur.KentInt(dt.Rows[i]["FARKTAHAKKUKVARMI"]));
                    rtn.SetDegisenler(rtn.IkiyilarasiTahakkukVarmı = ObjeDonustur.KentInt(dt.Rows[i]["IKIYILARASITAHAKKUKVARMI"]));
                    rtn.SetDegisenler(rtn.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    rtn.SetDegisenler(rtn.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    rtn.SetDegisenler(rtn.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    rtn.SetDegisenler(rtn.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    rtn.SetDegisenler(rtn.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    rtn.SetDegisenler(rtn.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                }
            }
            return rtn;
        }

        /// <summary>
        /// When one user has several rows, each ID is loaded through OkuId in turn, and the record
        /// for the last ID is the one returned.
        /// </summary>
        public KiraYetkiCL OkuKey(long KullaniciId)
        {
            var rtn = new KiraYetkiCL();
            var strSql = "Select * FROM KIRAYETKI WHERE ID > 0 AND SERVISKULLANICIID > 0 AND SERVISKULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtn = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return rtn;
        }

        /// <summary>
        /// Replaces the table contents with pType.Liste: every row with ID &gt; 0 is stamped and
        /// deleted, then each entry with a positive KullaniciId is inserted. The deletes are
        /// committed row by row before any insert runs, so an exception during the inserts leaves
        /// the earlier deletes in place, with only the entries before it written.
        /// </summary>
        public void Kayit(KiraYetiType pType)
        {
            string strSql = "";
            var rtn = new KiraYetkiCL();

            strSql = "Select ID FROM KIRAYETKI WHERE ID > 0 ";
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtn.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    // The row is reloaded so that rtn holds its full state; this same object is
                    // reused below for the inserts.
                    rtn = OkuId(rtn.Id);
                    // Each row gets its own transaction. When a step throws, the exception is
                    // passed on to the caller and the scope is disposed without Complete.
                    using (TransactionScope tran = new TransactionScope())
                    {
                        try
                        {
                            // Sets the audit columns to the caller's log number, user and system
                            // date just before the delete, inside the same scope.
                            strSql = string.Format(@"UPDATE KIRAYETKI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(rtn.Id), SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                             SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(strSql);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }

                        try
                        {
                            strSql = "Delete FROM KIRAYETKI WHERE ID > 0 AND ID = " + ObjeDonustur.KentLong(rtn.Id);
                            VtIslem.ExecuteNonQuery(strSql);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }
                        tran.Complete();
                    }
                }
            }

            foreach (var item in pType.Liste)
            {
                if (ObjeDonustur.KentLong(item.KullaniciId) > 0)
                {
                    KentIdReturn Donen = new KentIdReturn();
                    // Uses IdArttirKeySabit with SERVISKULLANICIID as the key. Only PkValue is
                    // taken from the result; the user id is set from the list entry itself.
                    Donen = VtIslem.VtDorlezaId("KIRAYETKI",
                    new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 0
                    },
                    KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn> {
                    new KentColumn{
                        ColAd = "SERVISKULLANICIID",
                        ColValue = item.KullaniciId }
                    },
                    new List<KentColumn> {
                    new KentColumn{
                        ColAd = "BEYANDUZETME",
                        ColValue = item.Beyanduzeltme },
                    new KentColumn{
                        ColAd = "FARKTAHAKKUKVARMI",
                        ColValue = item.FarkTahakkukVarmı},
                    new KentColumn{
                        ColAd = "IKIYILARASITAHAKKUKVARMI",
                        ColValue = item.IkiyilarasiTahakkukVarmı },
                    new KentColumn{
                        ColAd = "ILKKAYITKULLANICIID",
                        ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn{
                        ColAd = "ILKKAYITTARIHI",
                        ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn{
                        ColAd = "SONKAYITKULLANICIID",
                        ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn{
                        ColAd = "SONKAYITTARIHI",
                        ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn{
                        ColAd = "LOGISLEMNO",
                        ColValue = item.LogIslemNo }
                    });
                    // The inserted row's values and the caller's link, user and date are set on
                    // rtn, and the UPDATE from GetUpdate writes them back.
                    rtn.SetDegisenler(rtn.Id = Donen.PkValue);
                    rtn.SetDegisenler(rtn.Id = Donen.PkValue);
                    rtn.SetDegisenler(rtn.KullaniciId = item.KullaniciId);
                    rtn.SetDegisenler(rtn.Beyanduzeltme = item.Beyanduzeltme);
                    rtn.SetDegisenler(rtn.FarkTahakkukVarmı = item.FarkTahakkukVarmı);
                    rtn.SetDegisenler(rtn.IkiyilarasiTahakkukVarmı = item.IkiyilarasiTahakkukVarmı);
                    rtn.SetDegisenler(rtn.LinkId = pType.ServisKontrol.LinkNo);
                    rtn.SetDegisenler(rtn.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    rtn.SetDegisenler(rtn.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    strSql = rtn.GetUpdate();
                    VtIslem.ExecuteNonQuery(strSql);

                }
            }
        }

        /// <summary>
        /// The LEFT JOIN keeps users that have no KIRAYETKI row, with their Y columns coming back
        /// null. The list is limited to users for whom FN_SERVISKULLANICIYETKI with 1 and 111
        /// returns 1, and the user id is exposed as KULLANICIID.
        /// </summary>
        public DataTable BeyanTipiOku()
        {
            var strSql = @" SELECT K.ID KULLANICIID , K.KODU, K.ADI,Y.* FROM SERVISKULLANICI K
                            LEFT JOIN KIRAYETKI Y ON K.ID=Y.SERVISKULLANICIID 
                            WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 111 ) = 1";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "KIRAYETKI";
            return dt;
        }
    }
}
