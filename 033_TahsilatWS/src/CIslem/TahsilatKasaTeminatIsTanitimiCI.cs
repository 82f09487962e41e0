/*
 * Reads, lists, saves and deletes rows of the TAHSKASATEMINATISTANITIMI table and maps them to
 * TahsilatKasaTeminatIsTanitimiCL objects. Queries are built as SQL text with values formatted by
 * SqlVtIslem.SqlKolonEkle and run through VtIslem. Every reader filters on ID > 0 and KODU > 0,
 * and most lookups find IDs first and then load each full record through OkuId. As a result,
 * OkuKey, KayitKonumlan and Liste all return the same shape of object that OkuId builds. Kayit and
 * Iptal stamp the last-save user, date and log number taken from the ServisIstek before writing.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tahsilat.Lib.CLib;
using System.Transactions;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;

namespace Tahsilat.WS.CIslem
{

    public class TahsilatKasaTeminatIsTanitimiCI
    {
        /// <summary>
        /// Loads one record by primary key. KayitVarmi stays at its default when no row has this ID
        /// with a positive KODU, so callers must check that flag rather than null. If several rows
        /// came back, the last row's values would win, because each pass overwrites the same
        /// object.
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiCL OkuId(long id)
        {
            TahsilatKasaTeminatIsTanitimiCL deger = new TahsilatKasaTeminatIsTanitimiCL();
            string query = "Select * FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger.KayitVarmi = true;
                    // Each column is converted with ObjeDonustur and the assigned value is also
                    // passed to SetDegisenler.
                    deger.SetDegisenler(deger.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"])); // Otomasyon
                    deger.SetDegisenler(deger.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"])); // Otomasyon
                    deger.SetDegisenler(deger.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"])); // Otomasyon
                    deger.SetDegisenler(deger.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"])); // Otomasyon
                    deger.SetDegisenler(deger.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"])); // Otomasyon
                    deger.SetDegisenler(deger.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"])); // Otomasyon
                    deger.SetDegisenler(deger.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"])); // Otomasyon
                    deger.SetDegisenler(deger.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"])); // Otomasyon
                    deger.SetDegisenler(deger.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"])); // Otomasyon
                }
            }
            return deger;
        }

        /// <summary>
        /// Finds the ID for a code and delegates to OkuId. For example, kodu 5 selects the ID of
        /// the row whose KODU is 5 and returns that full record. With no match it returns an empty
        /// object whose KayitVarmi is unset.
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiCL OkuKey(long kodu)
        {
            TahsilatKasaTeminatIsTanitimiCL deger = new TahsilatKasaTeminatIsTanitimiCL();
            string query = "Select ID FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return deger;
        }

        /// <summary>
        /// Returns the highest positive KODU among rows with a positive ID, as converted by
        /// ObjeDonustur.KentLong.
        /// </summary>
        public Int64 OkuSonKod()
        {
            Int64 deger = 0;
            string query = "Select MAX(KODU) AS SONKODU FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0";
            deger = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(query));
            return deger;
        }

        /// <summary>
        /// Inserts or updates a record and returns it with KayitEdildimi set. A positive Id counts
        /// as an update only if OkuId actually finds the row; otherwise a new row is created first.
        /// The record read here is used only for its KayitVarmi flag.
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiCL Kayit(TahsilatKasaTeminatIsTanitimiCL pIslem, ServisIstek paramIstek)
        {
            string query = "";
            TahsilatKasaTeminatIsTanitimiCL deger = new TahsilatKasaTeminatIsTanitimiCL();
            bool guncelle = false;
            if (pIslem.Id > 0)
            {
                deger = OkuId(pIslem.Id);
                guncelle = deger.KayitVarmi;
            }
            deger = new TahsilatKasaTeminatIsTanitimiCL();
            // From here on, the returned record is the caller's pIslem with the audit fields
            // overwritten from paramIstek.
            deger = pIslem;
            deger.SetDegisenler(deger.LogIslemNo = pIslem.LogIslemNo); // Otomasyon
            deger.SetDegisenler(deger.SonKayitKullaniciId = paramIstek.KullaniciId); // Otomasyon
            deger.SetDegisenler(deger.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih)); // Otomasyon
            deger.SetDegisenler(deger.LinkId = paramIstek.LinkNo); // Otomasyon
            // The first-record user and date are cleared by column name, so the update built below
            // handles them separately from the last-save fields. On insert, these two values are
            // supplied through VtDorlezaId instead.
            deger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            deger.SetDegisenlerBosalt("ILKKAYITTARIHI");
            deger.KayitEdildimi = false;
            if (!guncelle)
            {
                KentIdReturn islem = new KentIdReturn();
                // The ID column is passed with value 0 and the IdArttirKeyArttir mode, together
                // with the record's KODU and the initial audit columns. The returned PkValue and
                // UiValue become the record's Id and Kodu.
                islem = VtIslem.VtDorlezaId("TAHSKASATEMINATISTANITIMI", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                            new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = deger.Kodu }, },
                            new List<KentColumn> { 
                                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }, 
                                        });
                deger.SetDegisenler(deger.Id = islem.PkValue);
                deger.SetDegisenler(deger.Kodu = ObjeDonustur.KentLong(islem.UiValue));
            }
            // Both paths end with the same UPDATE from GetUpdate, which writes the remaining
            // fields onto the row that now exists.
            query = deger.GetUpdate();
            VtIslem.ExecuteNonQuery(query);
            deger.KayitEdildimi = true;
            return deger;
        }

        /// <summary>
        /// Deletes a record and reports the outcome on the returned object. A non-positive Id
        /// returns an empty object with IptalEdildimi unset. An Oracle error returns the record
        /// read at the start, with SonucAciklama holding the mapped message or "İptal edilemiyor".
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiCL Iptal(TahsilatKasaTeminatIsTanitimiCL pIslem, ServisIstek paramIstek)
        {
            string query = "";
            TahsilatKasaTeminatIsTanitimiCL deger = new TahsilatKasaTeminatIsTanitimiCL();
            if (ObjeDonustur.KentLong(pIslem.Id) > 0)
            {
                deger = OkuId(pIslem.Id);
                // The audit update and the delete share one TransactionScope. An early return
                // leaves the scope without calling Complete, so neither change is committed.
                using (TransactionScope tr = new TransactionScope())
                {
                    try
                    {
                        // The log number and the last-save user and date are written onto the row
                        // before it is deleted.
                        query = string.Format(@"UPDATE TAHSKASATEMINATISTANITIMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id), SqlVtIslem.SqlKolonEkle(pIslem.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        deger.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        tr.Dispose();
                        return deger;
                    }

                    try
                    {
                        query = "Delete FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        deger.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        tr.Dispose();
                        return deger;
                    }

                    // This line is reached only if both statements succeeded. On success the
                    // caller then gets a fresh object flagged IptalEdildimi.
                    tr.Complete();
                }
                deger = new TahsilatKasaTeminatIsTanitimiCL();
                deger.IptalEdildimi = true;
            }
            return deger;
        }

        /// <summary>
        /// Moves to the first, previous, next or last record by code and loads it through OkuKey.
        /// For example, with codes 3, 7 and 12, KAYITONCEKI with 7 picks 3, and KAYITSONRAKI with 7
        /// picks 12. When no neighbour exists, the result's KayitVarmi is left unset.
        /// </summary>
        public TahsilatKasaTeminatIsTanitimiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            TahsilatKasaTeminatIsTanitimiCL deger = new TahsilatKasaTeminatIsTanitimiCL();
            string query = "";
            if (paramIslemTuru == "KAYITILK")
                query = "Select MIN(KODU) AS KODU FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 ";
            // This branch has no KODU > 0 lower bound. OkuId, however, only loads rows with a
            // positive KODU.
            if (paramIslemTuru == "KAYITONCEKI")
                query = "Select MAX(KODU) AS KODU FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                query = "Select MIN(KODU) AS KODU FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                query = "Select MAX(KODU) AS KODU FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 ";
            long kod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(query));
            deger = OkuKey(kod);
            if (deger.KayitVarmi)
                deger.KayitVarmi = true;
            return deger;
        }

        /// <summary>
        /// Builds a filtered ID list and then loads each row separately through OkuId, so one list
        /// costs one query per row. Type 1 starts at a code, type 2 matches a name prefix and type
        /// 3 matches a name substring. Any other type returns all rows without an ORDER BY.
        /// paramAdi must not be null for types 2 or 3, because its Length is read.
        /// </summary>
        public List<TahsilatKasaTeminatIsTanitimiCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<TahsilatKasaTeminatIsTanitimiCL> deger = new List<TahsilatKasaTeminatIsTanitimiCL>();
            TahsilatKasaTeminatIsTanitimiCL pIslem = new TahsilatKasaTeminatIsTanitimiCL();
            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi;
            int iAdi = 0;
            string query = "Select ID FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                if(pKodu > 0)
                    query = query + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);
                query = query + " ORDER BY KODU";
            }
          
            if(pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    iAdi = pAdi.Length;
                    // Oracle treats a SUBSTR start of 0 as 1. For example, "KAS" compares the
                    // first 3 characters of ADI with "KAS".
                    query = query + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(iAdi) + ") = " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }
            if(pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    // For example, "KAS" becomes "%KAS%" and matches names that contain it
                    // anywhere.
                    pAdi = "%" + pAdi + "%";
                    query = query + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(query);
            foreach (DataRow dr in dt.Rows)
            {
                long id = ObjeDonustur.KentLong(dr["ID"]);
                pIslem = new TahsilatKasaTeminatIsTanitimiCL();
                pIslem = OkuId(id);
                deger.Add(pIslem);
            }
            return deger;
        }

        /// <summary>
        /// Applies the same search types as Liste but returns all columns in a single query,
        /// without building objects.
        /// </summary>
        public DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi;
            int iAdi = 0;
            string query = "Select * FROM TAHSKASATEMINATISTANITIMI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                if (pKodu > 0)
                    query = query + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);
                query = query + " ORDER BY KODU";
            }

            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    iAdi = pAdi.Length;
                    query = query + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(iAdi) + ") = " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }
            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    pAdi = "%" + pAdi + "%";
                    query = query + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(query);
            // The table name is set so that consumers of the DataTable see it under this name.
            dt.TableName = "KASATEMINATISTANITIMI";
            return dt;
        }
    }
}
