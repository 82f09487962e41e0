/*
 * Reads, lists, navigates, saves and deletes rows of the BVKTEBLIGSEKLI table, and most reads
 * count only rows whose ID and KODU are both above zero. gridDoldur and Liste share one filter
 * that keeps names starting with given text. Liste and OkuKey load full records through OkuId,
 * which fills a BvkTebligSekliCL and registers each loaded value with SetDegisenler. Kayit creates
 * a row when the record has no ID and then runs the statement from GetUpdate. Iptal stamps audit
 * columns and deletes the row inside one transaction, while OkuSonKod and KayitKonumlan return
 * only a KODU.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CIstek;


namespace Tebligat.WS.CIslem
{
    public class BvkTebligSekliCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named BVKTEBLIGSEKLI with ID, KODU and ADI of the
        /// rows whose ID and KODU are positive. When paramAramaTuru is 2 and paramAdi is not empty,
        /// only names starting with paramAdi are kept. For "ab" the length 2 is spliced in and the
        /// clause becomes SubStr(ADI, 0, 2) LIKE 'AB%', and Oracle reads start position 0 as 1.
        /// paramAdi must not be null under search type 2, since its Length is read there.
        /// </summary>
        public System.Data.DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dttablo = new DataSet();

            int aramaTuru = paramAramaTuru;        //1 numara, 2 adı


            long kodu = paramKodu;
            string icadi = paramAdi;

            int aramaLen = 0;

            // Tüm kayıtlar
            string strSql = " SELECT ID,KODU,ADI " +
             " FROM BVKTEBLIGSEKLI WHERE ID>0 AND KODU>0 ";


            if (aramaTuru == 2)
            {
                if (icadi.Length > 0)
                {
                    aramaLen = icadi.Length;
                    // The search text is upper-cased and each single quote doubled so it stays
                    // inside the SQL literal; ADI itself is compared as stored.
                    strSql = strSql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(aramaLen) + ") LIKE '" + icadi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
            }
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "BVKTEBLIGSEKLI";
            dttablo.Tables.Add(dt);
            return dttablo;
        }

        /// <summary>
        /// Loads the row with the given ID, converting each column through ObjeDonustur and
        /// registering it as a change. With no match the object is returned as constructed, with
        /// KayitVarmi not set and no DttebligSekli attached.
        /// </summary>
        public BvkTebligSekliCL OkuId(long id)
        {
            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();
            string strSql = "SELECT * FROM BVKTEBLIGSEKLI " +
                                        " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dttablo = null;
            dttablo = VtIslem.ExecuteReader(strSql);


            if (dttablo.Rows.Count > 0)
            {
                // Each pass overwrites the fields, so if several rows matched, the last one's
                // values remain.
                for (int count = 0; count < dttablo.Rows.Count; count++)
                {

                    Sicil.KayitVarmi = true;

                    Sicil.Id = ObjeDonustur.KentDbLong(dttablo.Rows[count]["ID"]); Sicil.SetDegisenler(Sicil.Id);
                    Sicil.Kodu = ObjeDonustur.KentDbLong(dttablo.Rows[count]["KODU"]); Sicil.SetDegisenler(Sicil.Kodu);
                    Sicil.Adi = ObjeDonustur.KentDbString(dttablo.Rows[count]["ADI"]); Sicil.SetDegisenler(Sicil.Adi);
                    Sicil.LogIslemNo = ObjeDonustur.KentDbString(dttablo.Rows[count]["LOGISLEMNO"]); Sicil.SetDegisenler(Sicil.LogIslemNo);
                    Sicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["ILKKAYITKULLANICIID"]); Sicil.SetDegisenler(Sicil.IlkKayitKullaniciId);
                    Sicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["SONKAYITKULLANICIID"]); Sicil.SetDegisenler(Sicil.SonKayitKullaniciId);
                    Sicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dttablo.Rows[count]["ILKKAYITTARIHI"]); Sicil.SetDegisenler(Sicil.IlkKayitTarihi);
                    Sicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dttablo.Rows[count]["SONKAYITTARIHI"]); Sicil.SetDegisenler(Sicil.SonKayitTarihi);
                    Sicil.LinkId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["LINKID"]); Sicil.SetDegisenler(Sicil.LinkId);
                }
                Sicil.DttebligSekli = dttablo;

            }

            return Sicil;
        }

        /// <summary>
        /// Finds the row by KODU and then loads it by ID through OkuId, a second query. If several
        /// rows share the code, the last ID read wins; with none, an empty record is returned.
        /// </summary>
        public BvkTebligSekliCL OkuKey(long kodu)
        {
            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();
            string strSql = "SELECT * FROM BVKTEBLIGSEKLI" +
                                        " WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dttablo = null;
            dttablo = VtIslem.ExecuteReader(strSql);
            if (dttablo.Rows.Count > 0)
            {
                for (int count = 0; count < dttablo.Rows.Count; count++)
                {
                    Sicil = OkuId(ObjeDonustur.KentDbLong(dttablo.Rows[count]["ID"]));
                }

            }
            return Sicil;
        }

        /// <summary>
        /// For "SONKOD" returns a record carrying only the highest positive KODU, with KayitVarmi
        /// set when that value is above zero.
        /// </summary>
        public BvkTebligSekliCL OkuSonKod(string paramIslemTuru)
        {
            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();
            string strSql = "";

            if (paramIslemTuru == "SONKOD")
                strSql = "Select MAX(KODU) AS KODU FROM BVKTEBLIGSEKLI WHERE ID > 0 AND KODU > 0 ";

            Sicil.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

            if (Sicil.Kodu > 0)
                Sicil.KayitVarmi = true;

            return Sicil;
        }

        /// <summary>
        /// Saves paramDefter and returns that same object, changed in place. Audit fields from
        /// paramIstek are set and registered as changes, while the first-record user and date are
        /// removed from the recorded changes. On a new record those two values go to the insert
        /// instead. A record with KayitVarmi false and Id 0 is first created through VtDorlezaId.
        /// KayitEdildimi turns true only after the update has executed, so an exception leaves it
        /// false.
        /// </summary>
        public BvkTebligSekliCL Kayit(BvkTebligSekliCL paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";

            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();

            Sicil = paramDefter;
            Sicil.SetDegisenler(Sicil.LogIslemNo = paramDefter.LogIslemNo);
            Sicil.SetDegisenler(Sicil.LinkId = paramIstek.LinkNo);
            Sicil.SetDegisenler(Sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            Sicil.SetDegisenler(Sicil.SonKayitTarihi = paramIstek.SistemTarih);

            Sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");

            Sicil.KayitEdildimi = false;

            if (Sicil.KayitVarmi == false && ObjeDonustur.KentLong(Sicil.Id) == 0)
            {
                KentIdReturn rtn = new KentIdReturn();

                // IdArttirKeyArttir generates the ID and takes KODU as the numbering column. The
                // stored code comes back in UiValue and replaces the caller's Kodu.
                rtn = VtIslem.VtDorlezaId("BVKTEBLIGSEKLI", new KentColumn
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                                    KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = Sicil.Kodu } },
                                    new List<KentColumn> { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                          new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                          new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                          new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                          new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramDefter.LogIslemNo} });

                Sicil.SetDegisenler(Sicil.Id = rtn.PkValue);
                Sicil.SetDegisenler(Sicil.Kodu = ObjeDonustur.KentLong(rtn.UiValue));
            }

            // Runs for new and existing records alike, after any insert has set Id and Kodu.
            strSql = Sicil.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            Sicil.KayitEdildimi = true;

            return Sicil;
        }

        /// <summary>
        /// Deletes a record whose Id is above zero. The stored row is reloaded into restu first, so
        /// a failure returns that row with SonucAciklama set to KentHata.GetHata's text for the
        /// Oracle error number, or "İptal edilemiyor" when that is null. Success returns a fresh
        /// object with only IptalEdildimi set. An Id of zero or less returns an empty object and
        /// runs nothing.
        /// </summary>
        public BvkTebligSekliCL Iptal(BvkTebligSekliCL paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";

            BvkTebligSekliCL restu = new BvkTebligSekliCL();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                restu = OkuId(paramDefter.Id);

                // Only scope.Complete commits; each early return disposes the scope first, which
                // rolls back the audit update already made.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        strSql = string.Format(@"UPDATE BVKTEBLIGSEKLI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramDefter.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(strSql);

                    }
                    catch (OracleException exp)
                    {
                        restu.SonucAciklama = KentHata.GetHata(exp.Number) ?? "İptal edilemiyor";
                        scope.Dispose();

                        return restu;
                    }

                    try
                    {
                        strSql = @"DELETE FROM BVKTEBLIGSEKLI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException exp)
                    {
                        restu.SonucAciklama = KentHata.GetHata(exp.Number) ?? "İptal edilemiyor";

                        scope.Dispose();

                        return restu;
                    }

                    scope.Complete();

                }

                restu = new BvkTebligSekliCL();

                restu.IptalEdildimi = true;

            }

            return restu;

        }

        /// <summary>
        /// Moves through records by KODU and returns a record holding only the code found. KAYITILK
        /// gives the lowest positive code, KAYITSON the highest, KAYITONCEKI the highest below
        /// paramKodu and KAYITSONRAKI the lowest above it. With codes 3, 7 and 12 and paramKodu 7,
        /// KAYITONCEKI gives 3 and KAYITSONRAKI gives 12. KayitVarmi is set only for a result above
        /// zero.
        /// </summary>
        public BvkTebligSekliCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();
            string strSql = "";

            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(KODU) AS KODU FROM BVKTEBLIGSEKLI WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(KODU) AS KODU FROM BVKTEBLIGSEKLI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(KODU) AS KODU FROM BVKTEBLIGSEKLI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(KODU) AS KODU FROM BVKTEBLIGSEKLI WHERE ID > 0 AND KODU > 0 ";

            Sicil.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

            if (Sicil.Kodu > 0)
                Sicil.KayitVarmi = true;

            return Sicil;

        }

        /// <summary>
        /// Returns full records through one OkuId query per row found, using the same name filter
        /// as gridDoldur. Rows are ordered by ADI only under search type 2.
        /// </summary>
        public List<BvkTebligSekliCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<BvkTebligSekliCL> gelen = new List<BvkTebligSekliCL>();

            BvkTebligSekliCL Sicil = new BvkTebligSekliCL();

            int aramaTuru = paramAramaTuru;        //1 numara, 2 adı


            long kodu = paramKodu;
            string icadi = paramAdi;

            int aramaLen = 0;

            string strSql = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM BVKTEBLIGSEKLI WHERE ID>0 AND KODU>0 ";


            if (aramaTuru == 2)
            {
                if (icadi.Length > 0)
                {
                    aramaLen = icadi.Length;
                    strSql = strSql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(aramaLen) + ") LIKE '" + icadi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                strSql = strSql + "ORDER BY ADI";
            }

            DataTable dttablo = VtIslem.ExecuteReader(strSql);

            int sirano = 1;

            if (dttablo.Rows.Count > 0)
            {
                foreach (DataRow drow in dttablo.Rows)
                {
                    Sicil = new BvkTebligSekliCL();

                    Sicil = OkuId(ObjeDonustur.KentDbLong(drow["ID"]));

                    // SiraNo is counted here from 1 in list order rather than taken from SIRA,
                    // because Oracle assigns ROWNUM before ORDER BY is applied.
                    Sicil.SiraNo = (sirano++).ToString();

                    gelen.Add(Sicil);
                }

            }
            return gelen;
        }
    }
}
