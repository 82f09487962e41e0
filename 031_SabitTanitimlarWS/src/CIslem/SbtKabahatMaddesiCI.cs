/*
 * Does the same reading, saving, deleting and navigating for the SBTKABAHATLERMADDESI table,
 * mapping rows onto SbtKabahatMaddesiCL records. Most reads filter on ID > 0 AND KODU > 0. OkuKey
 * and Liste find IDs and reload them with OkuId. Kayit stamps audit fields from the ServisIstek,
 * asks VtIslem.VtDorlezaId for ID and KODU on a new record, then runs the record's GetUpdate
 * statement. Iptal stamps and deletes the row in one TransactionScope.
 */
using System;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtKabahatMaddesiCI
    {
        /// <summary>
        /// Every matching row is mapped in turn onto the same object, so if several rows matched,
        /// the last row's values and Log remain. When nothing matches, KayitVarmi is not set to
        /// true.
        /// </summary>
        public SbtKabahatMaddesiCL OkuId(long id)
        {
            SbtKabahatMaddesiCL oKayit = new SbtKabahatMaddesiCL();
            string query = "Select * FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oKayit.KayitVarmi = true;
                    oKayit.SetDegisenler(oKayit.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    oKayit.SetDegisenler(oKayit.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    oKayit.SetDegisenler(oKayit.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));

                    oKayit.SetDegisenler(oKayit.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));

                    oKayit.SetDegisenler(oKayit.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    oKayit.SetDegisenler(oKayit.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    oKayit.SetDegisenler(oKayit.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    oKayit.SetDegisenler(oKayit.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    oKayit.SetDegisenler(oKayit.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    oKayit.Log = oKayit.GetLog();
                }
            }
            return oKayit;
        }

        /// <summary>
        /// Each row with this code is reloaded through OkuId in turn, and only the last one is
        /// returned. With no match, the empty record is returned.
        /// </summary>
        public SbtKabahatMaddesiCL OkuKey(long kodu)
        {
            SbtKabahatMaddesiCL oKayit = new SbtKabahatMaddesiCL();
            string query = "Select * FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oKayit = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return oKayit;
        }
        /// <summary>
        /// Returns the highest positive KODU. When no rows match, MAX yields a null value, and the
        /// result is what KentLong makes of it.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;

            string query = "Select MAX(KODU) AS SONKODU FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0) sonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return sonKod;
        }
        /// <summary>
        /// The caller's object is changed in place and returned.
        /// </summary>
        public SbtKabahatMaddesiCL Kayit(SbtKabahatMaddesiCL paramKabahatMaddesi, ServisIstek paramIstek)
        {
            string query = "";
            SbtKabahatMaddesiCL oKayit = new SbtKabahatMaddesiCL();

            oKayit = new SbtKabahatMaddesiCL();
            oKayit = paramKabahatMaddesi;
            // Assigning LogIslemNo to itself passes it through SetDegisenler along with the audit
            // fields below.
            oKayit.SetDegisenler(oKayit.LogIslemNo = paramKabahatMaddesi.LogIslemNo);
            oKayit.SetDegisenler(oKayit.LinkId = paramIstek.LinkNo);
            oKayit.SetDegisenler(oKayit.SonKayitKullaniciId = paramIstek.KullaniciId);
            oKayit.SetDegisenler(oKayit.SonKayitTarihi = paramIstek.SistemTarih);
            oKayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            oKayit.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi becomes true only after the write succeeds.
            oKayit.KayitEdildimi = false;
            // Only a record that was not loaded and has Id 0 gets new keys. One read through OkuId
            // goes straight to the update.
            if (!oKayit.KayitVarmi && ObjeDonustur.KentLong(oKayit.Id) == 0)
            {
                KentIdReturn kn = new KentIdReturn();
                // Gets the new ID, and a KODU starting from the caller's value, in
                // IdArttirKeyArttir mode, and fills the audit and LOGISLEMNO columns. PkValue and
                // UiValue become Id and Kodu below.
                kn = VtIslem.VtDorlezaId("SBTKABAHATLERMADDESI",
                                  new KentColumn { ColAd = "ID", ColValue = 0 },
                                  KentIdIslemTuru.IdArttirKeyArttir,
                                  new List<KentColumn> { 
                                                         new KentColumn { ColAd = "KODU", ColValue = oKayit.Kodu}
                                                        }, 
                                  new List<KentColumn> { 
                                                         new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                         new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                                                         new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                         new KentColumn { ColAd = "SONKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                                                         new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramKabahatMaddesi.LogIslemNo},
                                                        }
                                                    );
                oKayit.SetDegisenler(oKayit.Id = kn.PkValue);
                // The stored code comes from UiValue and may differ from the code the caller sent.
                oKayit.SetDegisenler(oKayit.Kodu = ObjeDonustur.KentLong(kn.UiValue));
            }
            // New and existing records both finish with the statement built by GetUpdate, once Id
            // is known.
            query = oKayit.GetUpdate();
            VtIslem.ExecuteNonQuery(query);
            oKayit.KayitEdildimi = true;
            return oKayit;
        }

        /// <summary>
        /// An Id of 0 or less does nothing and returns an empty record. Success returns a fresh
        /// record with IptalEdildimi true. Failure returns the record read beforehand, with
        /// SonucAciklama set.
        /// </summary>
        public SbtKabahatMaddesiCL Iptal(SbtKabahatMaddesiCL paramKabahatMaddesi, ServisIstek paramIstek)
        {
            string query = "";
            SbtKabahatMaddesiCL oReturn = new SbtKabahatMaddesiCL();
            if (ObjeDonustur.KentLong(paramKabahatMaddesi.Id) > 0)
            {
                oReturn = OkuId(paramKabahatMaddesi.Id);
                // The stamp UPDATE and the DELETE share one scope, and Complete is reached only if
                // both succeed; otherwise the stamp is not committed.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The ID is concatenated into the format text, while {0} to {2} take the
                        // log number, user and date.
                        query = string.Format(@"UPDATE SBTKABAHATLERMADDESI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramKabahatMaddesi.Id), SqlVtIslem.SqlKolonEkle(paramKabahatMaddesi.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        oReturn.SonucAciklama = ex.Message;
                        ts.Dispose();
                        return oReturn;
                    }

                    try
                    {
                        query = "Delete FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramKabahatMaddesi.Id);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        // The Oracle error number is mapped by KentHata.GetHata, with the fixed
                        // text used when it returns null.
                        oReturn.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return oReturn;
                    }
                    ts.Complete();
                }
                // The record read earlier is replaced, so on success only IptalEdildimi is set.
                oReturn = new SbtKabahatMaddesiCL();
                oReturn.IptalEdildimi = true;
            }
            return oReturn;
        }

        /// <summary>
        /// KAYITILK and KAYITSON give the smallest and largest code. KAYITONCEKI and KAYITSONRAKI
        /// give the nearest code below or above paramKodu. For example, with codes 2, 5 and 8 and
        /// paramKodu 5, they give 2 and 8. KayitVarmi is set only for a positive result, so
        /// stepping past either end leaves it unset.
        /// </summary>
        public SbtKabahatMaddesiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtKabahatMaddesiCL oReturn = new SbtKabahatMaddesiCL();
            string query = "";
            if (paramIslemTuru == "KAYITILK") query = "Select MIN(KODU) AS KODU FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") query = "Select MAX(KODU) AS KODU FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") query = "Select MIN(KODU) AS KODU FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") query = "Select MAX(KODU) AS KODU FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0 ";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                oReturn.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                if (oReturn.Kodu > 0) oReturn.KayitVarmi = true;
            }
            return oReturn;
        }

        /// <summary>
        /// Type 1 filters codes from paramKodu upward, ordered by KODU. Types 2 and 3 match a name
        /// prefix or a substring, ignoring case, ordered by ADI. Other values return all rows
        /// unordered. paramAdi must be non-null for types 2 and 3.
        /// </summary>
        public List<SbtKabahatMaddesiCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtKabahatMaddesiCL> oReturn = new List<SbtKabahatMaddesiCL>();
            SbtKabahatMaddesiCL oItem = new SbtKabahatMaddesiCL();

            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi; int length = 0;
            string query = "Select ID FROM SBTKABAHATLERMADDESI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                if (pKodu > 0) query = query + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);
                query = query + " ORDER BY KODU";
            }
            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    length = pAdi.Length;
                    // For example, "kab" gives length 3, and the upper-cased first three
                    // characters of ADI must equal "KAB". Oracle treats a SUBSTR start of 0 as 1.
                    query = query + " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(length) + ")) = " + SqlVtIslem.SqlKolonEkle(pAdi.ToUpper());
                }
                query = query + " ORDER BY ADI";
            }
            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    // The % on both sides lets the text appear anywhere in the name.
                    pAdi = "%" + pAdi + "%";
                    query = query + " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(pAdi.ToUpper());
                }
                query = query + " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                // Each ID is fully reloaded with OkuId, one query per row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oItem = new SbtKabahatMaddesiCL();
                    oItem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    oReturn.Add(oItem);
                }
            }
            return oReturn;
        }
    }
}
