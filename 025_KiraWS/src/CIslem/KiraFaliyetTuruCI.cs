/*
 * Reads, saves, deletes, pages through and searches KIRAFALIYETTURU rows, each with a numeric ID
 * and a separate numeric code KODU. Queries filter on ID > 0, and most also on KODU > 0, so rows
 * with zero or negative values stay out of lookups and lists. Reads fill a KiraFaliyetTuruCL
 * through SetDegisenler. Kayit inserts through VtDorlezaId when the record is new and then writes
 * the object back with the UPDATE from GetUpdate. Iptal stamps the audit columns and deletes
 * inside one TransactionScope.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Kira.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace Kira.WS.CIslem
{
    public class KiraFaliyetTuruCI
    {
        /// <summary>
        /// With no match, an empty object comes back and KayitVarmi stays unset; otherwise the
        /// first row's columns are copied in.
        /// </summary>
        public KiraFaliyetTuruCL OkuId(long id)
        {
            var rtn = new KiraFaliyetTuruCL();
            var strSql = "Select * FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                rtn.KayitVarmi = true;
                rtn.SetDegisenler(rtn.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]));
                rtn.SetDegisenler(rtn.Kodu = ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]));
                rtn.SetDegisenler(rtn.Adi = ObjeDonustur.KentDbString(dt.Rows[0]["ADI"]));
                rtn.SetDegisenler(rtn.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[0]["LOGISLEMNO"]));
                rtn.SetDegisenler(rtn.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                rtn.SetDegisenler(rtn.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                rtn.SetDegisenler(rtn.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                rtn.SetDegisenler(rtn.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["SONKAYITTARIHI"]));
                rtn.SetDegisenler(rtn.LinkId = ObjeDonustur.KentDbLong(dt.Rows[0]["LINKID"]));
            }
            return rtn;
        }

        /// <summary>
        /// Selects only the ID for the code and lets OkuId load the row, so a missing code gives an
        /// empty object.
        /// </summary>
        public KiraFaliyetTuruCL OkuKey(long kodu)
        {
            var rtn = new KiraFaliyetTuruCL();
            var strSql = "Select ID FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                rtn = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return rtn;
        }

        /// <summary>
        /// For example, codes 3, 7 and 12 give 12.
        /// </summary>
        public long OkuSonKod()
        {
            long rtn = 0;
            var strSql = "Select MAX(KODU) AS SONKODU FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0";
            object sonuc = VtIslem.ExecuteScalar(strSql);
            rtn = ObjeDonustur.KentLong(sonuc);
            return rtn;

        }

        /// <summary>
        /// A record with KayitVarmi false and Id 0 is inserted first. In every case the object is
        /// then written with its GetUpdate statement, and KayitEdildimi becomes true only if that
        /// statement returns without throwing.
        /// </summary>
        public KiraFaliyetTuruCL Kayit(KiraFaliyetTuruCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "";
            var rtn = new KiraFaliyetTuruCL();
            if (paramIslem.KayitVarmi && paramIslem.Id > 0)
            {
                rtn = OkuId(paramIslem.Id);
            }
            rtn = new KiraFaliyetTuruCL();
            // From here rtn is paramIslem itself, so the audit values below are set on the
            // caller's object, and that object is what gets returned.
            rtn = paramIslem;
            rtn.SetDegisenler(rtn.LogIslemNo = paramIslem.LogIslemNo);
            rtn.SetDegisenler(rtn.LinkId = paramIstek.LinkNo);
            rtn.SetDegisenler(rtn.SonKayitKullaniciId = paramIstek.KullaniciId);
            rtn.SetDegisenler(rtn.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            rtn.SetDegisenler(rtn.LinkId = paramIstek.LinkNo);
            // The first-record columns are passed to SetDegisenlerBosalt here, before GetUpdate
            // builds the statement; for a new row, the insert below supplies their values.
            rtn.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rtn.SetDegisenlerBosalt("ILKKAYITTARIHI");
            rtn.KayitEdildimi = false;

            if (!rtn.KayitVarmi && ObjeDonustur.KentLong(rtn.Id) == 0)
            {
                KentIdReturn Donen = new KentIdReturn();
                // Sends ID 0 with IdArttirKeyArttir and KODU as the key column. PkValue and
                // UiValue from the result become the new Id and Kodu, so the Kodu sent by the
                // caller is replaced.
                Donen = VtIslem.VtDorlezaId("KIRAFALIYETTURU",
                new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                KentIdIslemTuru.IdArttirKeyArttir,
                new List<KentColumn> {
                    new KentColumn{
                        ColAd = "KODU",
                        ColValue = rtn.Kodu },
                },
                new List<KentColumn> {
                    new KentColumn{
                        ColAd = "ADI",
                        ColValue = rtn.Adi },
                    new KentColumn{
                        ColAd = "ILKKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId },
                    new KentColumn{
                        ColAd = "ILKKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih },
                    new KentColumn{
                        ColAd = "SONKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId },
                    new KentColumn{
                        ColAd = "SONKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih },
                    new KentColumn{
                        ColAd = "LOGISLEMNO",
                        ColValue = paramIslem.LogIslemNo }
                    });
                rtn.SetDegisenler(rtn.Id = Donen.PkValue);
                rtn.SetDegisenler(rtn.Kodu = ObjeDonustur.KentLong(Donen.UiValue));
            }
            // Also runs after an insert, giving the new row a second write from the object's
            // values.
            strSql = rtn.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            rtn.KayitEdildimi = true;

            return rtn;
        }

        /// <summary>
        /// An Id of zero or less returns an empty object with no flag set. On success, a fresh
        /// object with IptalEdildimi true is returned; on an OracleException, the record read by
        /// OkuId comes back with SonucAciklama filled.
        /// </summary>
        public KiraFaliyetTuruCL Iptal(KiraFaliyetTuruCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "";
            var rtn = new KiraFaliyetTuruCL();
            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                rtn = OkuId(paramIslem.Id);

                // The audit UPDATE and the DELETE share this scope, and Complete is reached only
                // after both succeed. An OracleException in either step disposes the scope without
                // Complete and returns early; other exceptions pass to the caller.
                using (TransactionScope tran = new TransactionScope())
                {
                    try
                    {
                        strSql = string.Format(@"UPDATE KIRAFALIYETTURU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id), SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        rtn.SonucAciklama = ex.Message;
                        tran.Dispose();
                        return rtn;
                    }
                    try
                    {
                        strSql = "Delete FROM KIRAFALIYETTURU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // When GetHata has no text for the Oracle error number, the fixed fallback
                        // message is used.
                        rtn.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        tran.Dispose();
                        return rtn;
                    }
                    tran.Complete();
                }
                rtn = new KiraFaliyetTuruCL();
                rtn.IptalEdildimi = true;
            }
            return rtn;
        }

        /// <summary>
        /// KAYITILK gives the smallest code, KAYITSON the largest, KAYITONCEKI the largest below
        /// paramKodu and KAYITSONRAKI the smallest above it. With codes 3, 7 and 12 and paramKodu
        /// 7, these give 3, 12, 3 and 12. Only Kodu and KayitVarmi are filled.
        /// </summary>
        public KiraFaliyetTuruCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            KiraFaliyetTuruCL rtn = new KiraFaliyetTuruCL();
            string strSql = "";
            if (paramIslemTuru == "KAYITILK") strSql = "Select MIN(KODU) AS KODU FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") strSql = "Select MAX(KODU) AS KODU FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") strSql = "Select MIN(KODU) AS KODU FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") strSql = "Select MAX(KODU) AS KODU FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // Each query is an aggregate giving one row, so the loop runs once. KayitVarmi is
                // set only for a positive code; KAYITONCEKI lacks the KODU > 0 filter, so a code
                // of zero or less that it returns is not marked as found.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtn.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                    if (rtn.Kodu > 0) rtn.KayitVarmi = true;
                }
            }
            return rtn;
        }

        /// <summary>
        /// paramAramaTuru 1 lists codes from paramKodu upward, ordered by code (all rows when
        /// paramKodu is 0 or less). Type 2 lists names starting with paramAdi and type 3 names
        /// containing it, both ordered by name. Any other value lists every row with no ORDER BY.
        /// For types 2 and 3, paramAdi must not be null, because its Length is read.
        /// </summary>
        public DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi;

            int pAdiUzunlugu = 0;
            string strSql = "Select * FROM KIRAFALIYETTURU WHERE ID > 0 AND KODU > 0 ";

            if (pAramaTuru == 1)
            {
                if (pKodu > 0) strSql = strSql + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);

                strSql += " ORDER BY KODU";
            }

            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    pAdiUzunlugu = pAdi.Length;
                    // For paramAdi "Tic", the length 3 becomes the SubStr length, so the first 3
                    // characters of ADI are compared with it; Oracle treats start position 0 as 1.
                    strSql = strSql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(pAdiUzunlugu) + ") = " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                strSql += " ORDER BY ADI";
            }

            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    pAdi = "%" + pAdi + "%";
                    strSql = strSql + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                strSql += " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "FALIYETTURU";
            return dt;
        }
    }
}
