/*
 * Reads, saves, deletes and browses BVKSICILPLAKA rows, which are linked to a sicil through
 * BVKSICILID. OkuId is where a row becomes a BvkSicilPlakaCL; OkuKey and Liste select matching IDs
 * and then call OkuId for each one. Kayit inserts through VtDorlezaId when the object has no
 * record and no Id, then writes the tracked changes with GetUpdate. Iptal stamps the row with the
 * caller's log number and user before deleting it in a transaction. KayitKonumlan finds the first,
 * last, previous or next ID for record-by-record navigation.
 */
using BelmeRo.WS.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;
using System.Transactions;

namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// BireyKurum.WS.CIslem.BvkSicilPlakaCI
    /// </summary> 
    public class BvkSicilPlakaCI
    {
        #region "SicilPlakaDoldur"

        /// <summary>
        /// Returns all rows of one sicil, plus an extra PLAKA column built from PLAKA1, PLAKA2 and
        /// PLAKA3 joined by single spaces. The table is named BVKSICILPLAKA for the caller.
        /// </summary>
        public DataTable SicilPlakaDoldur(long paramBvkSicilID)
        {
            String strSql = " SELECT A.*,PLAKA1||' '||PLAKA2||' '||PLAKA3 AS PLAKA FROM BVKSICILPLAKA  A WHERE ID>0 AND BVKSICILID=" + paramBvkSicilID.SqlKolonEkle() + "";
            DataTable DtData = VtIslem.ExecuteReader(strSql);
            DtData.TableName = "BVKSICILPLAKA";
            return DtData;
        }
        #endregion

        #region "OkuId"
        /// <summary>
        /// Fills a BvkSicilPlakaCL from the row with this ID. Every field goes through
        /// SetDegisenler, so it is tracked for a later GetUpdate. If no row matches, the object is
        /// returned as constructed, and KayitVarmi is not set here.
        /// </summary>
        public BvkSicilPlakaCL OkuId(long id)
        {
            BvkSicilPlakaCL varBvkSicilPlakaCL = new BvkSicilPlakaCL();
            String strSql = "Select * FROM BVKSICILPLAKA WHERE ID > 0 AND ID = " + id.SqlKolonEkle() + "";
            DataTable DtData = null;
            DtData = VtIslem.ExecuteReader(strSql);
            if (DtData.Rows.Count > 0)
            {
                // Every pass assigns into the same object, so if more than one row came back, the
                // last row's values remain.
                for (int i = 0; i < DtData.Rows.Count; i++)
                {
                    varBvkSicilPlakaCL.KayitVarmi = true;
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Id = ObjeDonustur.KentDbLong(DtData.Rows[i]["ID"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Plaka1 = ObjeDonustur.KentInt(DtData.Rows[i]["PLAKA1"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Plaka2 = ObjeDonustur.KentString(DtData.Rows[i]["PLAKA2"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Plaka3 = ObjeDonustur.KentString(DtData.Rows[i]["PLAKA3"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.BvkScilId = ObjeDonustur.KentDbLong(DtData.Rows[i]["BVKSICILID"]));                    
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Kooperatifadi = ObjeDonustur.KentString(DtData.Rows[i]["KOOPERATIFADI"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.LogIslemNo = ObjeDonustur.KentString(DtData.Rows[i]["LOGISLEMNO"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(DtData.Rows[i]["ILKKAYITKULLANICIID"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(DtData.Rows[i]["SONKAYITKULLANICIID"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(DtData.Rows[i]["ILKKAYITTARIHI"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.SonKayitTarihi = ObjeDonustur.KentDbDate(DtData.Rows[i]["SONKAYITTARIHI"]));
                    varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.LinkId = ObjeDonustur.KentDbLong(DtData.Rows[i]["LINKID"]));
                }
            }
            return varBvkSicilPlakaCL;
        }
        #endregion

        #region "OkuKey"
        /// <summary>
        /// Looks up a row by sicil id and PLAKA1 to PLAKA3, then loads it through OkuId. With
        /// several matches the object from the last ID wins; with none, a new BvkSicilPlakaCL is
        /// returned.
        /// </summary>
        public BvkSicilPlakaCL OkuKey(long bvkSicilId, long plaka1, string plaka2, string plaka3)
        {
            BvkSicilPlakaCL varBvkSicilPlakaCL = new BvkSicilPlakaCL();            
            String strSql = "Select ID FROM BVKSICILPLAKA WHERE ID > 0  AND PLAKA1 = " + plaka1.SqlKolonEkle() + "";
            strSql = strSql + " AND PLAKA2 = " + plaka2.SqlKolonEkle() + "";
            strSql = strSql + " AND PLAKA3 = " + plaka3.SqlKolonEkle() + "";
            strSql = strSql + " AND BVKSICILID = " + bvkSicilId.SqlKolonEkle() + "";
            DataTable DtData = VtIslem.ExecuteReader(strSql);
            if (DtData.Rows.Count > 0)
            {
                for (int i = 0; i < DtData.Rows.Count; i++)
                {
                    varBvkSicilPlakaCL = OkuId(ObjeDonustur.KentLong(DtData.Rows[i]["ID"]));
                }
            }
            return varBvkSicilPlakaCL;
        }
        #endregion

        #region "Kayit"
        /// <summary>
        /// Saves paramSicil: it inserts a row first if none exists yet, then writes the tracked
        /// changes. KayitEdildimi stays false until the update finishes, so it remains false if
        /// either database call throws.
        /// </summary>
        public BvkSicilPlakaCL Kayit(BvkSicilPlakaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            String strSql = "";
            BvkSicilPlakaCL varBvkSicilPlakaCL = new BvkSicilPlakaCL();
            varBvkSicilPlakaCL = new BvkSicilPlakaCL();
            // From here on, the method works with paramSicil's value and returns it with the audit
            // fields set below.
            varBvkSicilPlakaCL = paramSicil;
            varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.LogIslemNo = paramSicil.LogIslemNo);
            varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.LinkId = paramIstek.LinkNo);
            varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are dropped from the tracked changes so the update
            // never overwrites them. On insert they are written once by VtDorlezaId below.
            varBvkSicilPlakaCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            varBvkSicilPlakaCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
            varBvkSicilPlakaCL.KayitEdildimi = false;
            // Insertion happens only when KayitVarmi is false and Id is 0. An object loaded by
            // OkuId has KayitVarmi true and goes straight to the update.
            if (varBvkSicilPlakaCL.KayitVarmi == false && ObjeDonustur.KentLong(varBvkSicilPlakaCL.Id) == 0)
            {
                KentIdReturn varPkDonus = new KentIdReturn();
                // VtDorlezaId gets ID 0 with IdArttirKeyYok and no key list. Its value list holds
                // the sicil id, PLAKA1 to PLAKA3, both user and date pairs and the log number.
                varPkDonus = VtIslem.VtDorlezaId("BVKSICILPLAKA", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>() { new KentColumn{ColAd = "BVKSICILID", ColValue = varBvkSicilPlakaCL.BvkScilId }, new KentColumn { ColAd = "PLAKA1", ColValue = varBvkSicilPlakaCL.Plaka1 }, new KentColumn { ColAd = "PLAKA2", ColValue = varBvkSicilPlakaCL.Plaka2 }, new KentColumn { ColAd = "PLAKA3", ColValue = varBvkSicilPlakaCL.Plaka3 }, new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo } });
                // The returned PkValue becomes Id before GetUpdate builds its statement.
                varBvkSicilPlakaCL.SetDegisenler(varBvkSicilPlakaCL.Id = varPkDonus.PkValue);
            }
            // The update runs on both paths, so a newly inserted row has its tracked fields
            // written right after insertion.
            strSql = varBvkSicilPlakaCL.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            varBvkSicilPlakaCL.KayitEdildimi = true;
            return varBvkSicilPlakaCL;
        }
        #endregion

        #region "Iptal"
        /// <summary>
        /// Deletes the row identified by paramSicil.Id. On success it returns a new object with
        /// IptalEdildimi true. On an Oracle error it returns the row as OkuId read it before the
        /// attempt. When Id is 0 or less, it returns a new empty object without touching the table.
        /// </summary>
        public BvkSicilPlakaCL Iptal(BvkSicilPlakaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            String strSql = "";
            BvkSicilPlakaCL varBvkSicilPlakaCL = new BvkSicilPlakaCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // The row is read before the transaction so it can be handed back if a statement
                // fails.
                varBvkSicilPlakaCL = OkuId(paramSicil.Id);
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // Just before deletion, the row gets paramSicil's log number and the
                        // caller's user id and system date.
                        strSql = String.Format(@"UPDATE BVKSICILPLAKA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + paramSicil.Id.SqlKolonEkle() + "", paramSicil.LogIslemNo.SqlKolonEkle(), paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException)
                    {
                        // Disposing without Complete aborts the transaction, so a failure in
                        // either statement also undoes the update. The exception is not passed on
                        // to the caller.
                        ts.Dispose();
                        return varBvkSicilPlakaCL;
                    }
                    try
                    {
                        strSql = "Delete FROM BVKSICILPLAKA WHERE ID > 0 AND ID = " + paramSicil.Id.SqlKolonEkle() + "";
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException)
                    {
                        ts.Dispose();
                        return varBvkSicilPlakaCL;
                    }

                    ts.Complete();

                }
                // A fresh object replaces the one read earlier, so on success only IptalEdildimi
                // is set on what is returned.
                varBvkSicilPlakaCL = new BvkSicilPlakaCL();
                varBvkSicilPlakaCL.IptalEdildimi = true;
            }
            return varBvkSicilPlakaCL;
        }
        #endregion

        #region "KayitKonumlan"
        /// <summary>
        /// Returns only the target ID and KayitVarmi, not the full row. Example: KAYITONCEKI with
        /// paramKodu 50 selects MAX(ID) below 50, and KAYITSONRAKI selects MIN(ID) above 50. The
        /// four recognised values are KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON.
        /// </summary>
        public BvkSicilPlakaCL KayitKonumlan(string paramIslemTuru, long paramKodu, long paramAramaTur)
        {
            BvkSicilPlakaCL varBvkSicilPLakaCL = new BvkSicilPlakaCL();
            String strSql = "";
            if (paramIslemTuru == "KAYITILK") { strSql = "Select MIN(ID) AS KODU FROM BVKSICILPLAKA WHERE ID > 0 "; }
            if (paramIslemTuru == "KAYITONCEKI") { strSql = "Select MAX(ID) AS KODU FROM BVKSICILPLAKA WHERE ID > 0 AND ID < " + paramKodu.SqlKolonEkle() + ""; }
            if (paramIslemTuru == "KAYITSONRAKI") { strSql = "Select MIN(ID) AS KODU FROM BVKSICILPLAKA WHERE ID > " + paramKodu.SqlKolonEkle() + ""; }
            if (paramIslemTuru == "KAYITSON") { strSql = "Select MAX(ID) AS KODU FROM BVKSICILPLAKA WHERE ID > 0  "; }   
            DataTable DtData = VtIslem.ExecuteReader(strSql);
            if (DtData.Rows.Count > 0)
            {
                // MIN and MAX return one row even when no ID qualifies, so this branch runs with a
                // NULL KODU. KayitVarmi is set only when the converted ID is above 0.
                varBvkSicilPLakaCL.Id = ObjeDonustur.KentLong(DtData.Rows[0]["KODU"]);
                if (varBvkSicilPLakaCL.Id > 0) varBvkSicilPLakaCL.KayitVarmi = true;
            }
            return varBvkSicilPLakaCL;
        }
        #endregion

        #region "Liste"
        /// <summary>
        /// Lists rows whose sicil exists in BVKSICIL with a positive ID and KODU. paramAramaTuru
        /// chooses the filter and order: 1 filters and orders by KODU, 2 by ADI prefix, 3 by ADI
        /// substring. Any other value returns the join unfiltered and unordered. Each ID is then
        /// loaded by its own OkuId query.
        /// </summary>
        public List<BvkSicilPlakaCL> Liste(int paramAramaTuru, long paramKodu, String paramAdi)
        {
            List<BvkSicilPlakaCL> varListe = new List<BvkSicilPlakaCL>();
            BvkSicilPlakaCL varBvkSicilPlakaCL = new BvkSicilPlakaCL();
            int intAramaTuru = paramAramaTuru;
            Int64 longKodu = paramKodu;
            String strAdi = paramAdi;
            Int32 intAdedi = 0;
            String strSql = "Select P.ID FROM BVKSICILPLAKA P, BVKSICIL S WHERE P.BVKSICILID = S.ID AND P.ID > 0 AND S.ID > 0 AND S.KODU > 0 ";
            if (intAramaTuru == 1)
            {
                // A paramKodu of 0 or less lists everything. For example, 100 keeps rows with KODU
                // 100 and above.
                if (longKodu > 0) { strSql = strSql + " AND KODU >= " + longKodu.SqlKolonEkle() + ""; }
                strSql = strSql + " ORDER BY KODU";
            }
            if (intAramaTuru == 2)
            {
                // paramAdi must not be null for types 2 and 3, because its Length is read. An
                // empty string applies no filter but still orders by ADI.
                if (strAdi.Length > 0)
                {
                    intAdedi = strAdi.Length;
                    // Oracle treats a SUBSTR start of 0 as 1. For "AB", this compares the first
                    // two characters of ADI with 'AB'.
                    strSql = strSql + " AND SubStr ( ADI, 0, " + intAdedi.SqlKolonEkle() + ") = " + strAdi.SqlKolonEkle() + "";
                }
                strSql = strSql + " ORDER BY ADI";
            }
            if (intAramaTuru == 3)
            {
                if (strAdi.Length > 0)
                {
                    // The value is wrapped in percent signs so LIKE matches ADI containing it
                    // anywhere. For "AB" the pattern is %AB%.
                    strAdi = "%" + strAdi + "%";
                    strSql = strSql + " AND ADI LIKE " + strAdi.SqlKolonEkle() + "";
                }
                strSql = strSql + " ORDER BY ADI";
            }
            DataTable DtListe = VtIslem.ExecuteReader(strSql);
            if (DtListe.Rows.Count > 0)
            {
                for (int i = 0; i < DtListe.Rows.Count; i++)
                {
                    varBvkSicilPlakaCL = new BvkSicilPlakaCL();
                    varBvkSicilPlakaCL = OkuId(ObjeDonustur.KentLong(DtListe.Rows[i]["ID"]));
                    varListe.Add(varBvkSicilPlakaCL);
                }
            }
            return varListe;
        }
        #endregion
    }
}
