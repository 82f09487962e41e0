/*
 * Reads, saves, deletes, steps through and lists rows of the SBTMESLEK table, copying each row
 * into an SbtMeslekCL through SetDegisenler calls. Every read filters on ID > 0 and KODU > 0, so
 * rows with a non-positive id or code never reach lookups, navigation or lists. OkuKey and Liste
 * only find IDs and then load each full record through OkuId, which keeps the column-to-property
 * mapping in one place. Kayit gets an id and code from VtIslem.VtDorlezaId only for a new record
 * and then writes the changed fields with GetUpdate. Iptal stamps the audit columns and deletes
 * the row inside one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using Oracle.DataAccess.Client;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtMeslekCI
    {

        /// <summary>
        /// Loads one record by primary key. When no row matches, a new SbtMeslekCL is returned on
        /// which this method never sets KayitVarmi to true, so callers check KayitVarmi rather than
        /// null.
        /// </summary>
        public SbtMeslekCL OkuId(long id)
        {
            SbtMeslekCL meslek = new SbtMeslekCL();
            string query = "Select * FROM SBTMESLEK WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                meslek.KayitVarmi = true;
                // An assignment expression yields the assigned value, so each line sets the
                // property and hands the same value to SetDegisenler in one step.
                meslek.SetDegisenler(meslek.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                meslek.SetDegisenler(meslek.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                meslek.SetDegisenler(meslek.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                meslek.SetDegisenler(meslek.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                meslek.SetDegisenler(meslek.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                meslek.SetDegisenler(meslek.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                meslek.SetDegisenler(meslek.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                meslek.SetDegisenler(meslek.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                meslek.SetDegisenler(meslek.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // Log is built only after every column has been copied, so GetLog sees the fully
                // loaded state.
                meslek.Log = meslek.GetLog();
            }
            return meslek;
        }

        /// <summary>
        /// Only the ID is taken from the code lookup; the record is then reloaded through OkuId so
        /// it is filled exactly as an ID lookup would fill it. If the code is not found, the empty
        /// object from the first line is returned.
        /// </summary>
        public SbtMeslekCL OkuKey(long kodu)
        {
            SbtMeslekCL meslek = new SbtMeslekCL();
            string query = "Select * FROM SBTMESLEK WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                meslek = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return meslek;
        }

        /// <summary>
        /// MAX over no matching rows still yields one row holding NULL, so Rows.Count is 1 and the
        /// result depends on how KentLong converts that NULL.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKodu = 0;
            string query = "Select MAX(KODU) AS SONKODU FROM SBTMESLEK WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
                sonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return sonKodu;
        }

        /// <summary>
        /// Saves the record passed in. Because sonuc is assigned the caller's instance, the
        /// caller's own object receives the new Id, Kodu and audit values. An id and code are
        /// allocated only for a record that is not flagged as existing and whose Id converts to 0.
        /// After that, every path runs the same update.
        /// </summary>
        public SbtMeslekCL Kayit(SbtMeslekCL paramMeslek, ServisIstek paramIstek)
        {
            string sqlText = "";

            #region PACKAGE

            SbtMeslekCL sonuc = new SbtMeslekCL();
            sonuc = new SbtMeslekCL();
            // From here on, sonuc and paramMeslek are the same object, so the SetDegisenler calls
            // below mark fields on the caller's instance.
            sonuc = paramMeslek;
            sonuc.SetDegisenler(sonuc.LogIslemNo = paramMeslek.LogIslemNo);
            sonuc.SetDegisenler(sonuc.LinkId = paramIstek.LinkNo);
            sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            sonuc.SetDegisenler(sonuc.SonKayitTarihi = paramIstek.SistemTarih);
            // The two first-record columns are passed to SetDegisenlerBosalt before GetUpdate
            // runs. For a new record, these columns are written through the VtDorlezaId column
            // list instead.
            sonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");
            sonuc.KayitEdildimi = false;

            // Example: Id 0 with KayitVarmi false allocates a new row. Id 0 with KayitVarmi true,
            // or any non-zero Id, skips allocation and goes straight to the update.
            if (!sonuc.KayitVarmi && ObjeDonustur.KentLong(sonuc.Id) == 0)
            {
                KentIdReturn kayitId = new KentIdReturn();
                // The ID column is seeded with 0 and KODU is taken from the object. Both first and
                // last audit columns plus LOGISLEMNO are handed over for the new row, and PkValue
                // and UiValue come back.
                kayitId = VtIslem.VtDorlezaId("SBTMESLEK", 
                                              new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                              new List<KentColumn> { new KentColumn {ColAd = "KODU", ColValue = sonuc.Kodu} },
                                              new List<KentColumn>
                                                  {
                                                      new KentColumn
                                                          {
                                                          ColAd = "ILKKAYITKULLANICIID",
                                                          ColValue = paramIstek.KullaniciId
                                                      }, 
                                                      new KentColumn
                                                          {
                                                          ColAd = "ILKKAYITTARIHI",
                                                          ColValue = paramIstek.SistemTarih
                                                      },  
                                                      new KentColumn
                                                          {
                                                          ColAd = "SONKAYITKULLANICIID",
                                                          ColValue = paramIstek.KullaniciId
                                                      }, 
                                                      new KentColumn
                                                          {
                                                          ColAd = "SONKAYITTARIHI",
                                                          ColValue = paramIstek.SistemTarih
                                                      },
                                                      new KentColumn
                                                          {
                                                              ColAd = "LOGISLEMNO",
                                                              ColValue = sonuc.LogIslemNo
                                                          }
                                                  });
                // The generated key and code are copied back and marked as changed, so the
                // following GetUpdate targets the new row and the caller sees the assigned code.
                sonuc.SetDegisenler(sonuc.Id = kayitId.PkValue);
                sonuc.SetDegisenler(sonuc.Kodu = ObjeDonustur.KentLong(kayitId.UiValue));
            }

            // No exception is caught here, so KayitEdildimi becomes true only if ExecuteNonQuery
            // returns normally.
            sqlText = sonuc.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlText);
            sonuc.KayitEdildimi = true;
            return sonuc;
            #endregion PACKAGE
        }

        /// <summary>
        /// Deletes by Id only when Id is positive; otherwise it returns a new object with
        /// IptalEdildimi never set. The audit columns are updated first, so the row carries the
        /// cancelling user, date and log number when the delete runs. On failure, the record read
        /// before the transaction is returned with SonucAciklama filled in. On success, a fresh
        /// object with IptalEdildimi true is returned.
        /// </summary>
        public SbtMeslekCL Iptal(SbtMeslekCL paramMeslek, ServisIstek paramIstek)
        {
            string sqlText = "";
            SbtMeslekCL meslekDB = new SbtMeslekCL();
            if (ObjeDonustur.KentLong(paramMeslek.Id) > 0)
            {
                // The record is read before the transaction so that a failure result can carry its
                // data back to the caller.
                meslekDB = OkuId(paramMeslek.Id);
                // The update and the delete share this scope. Leaving the using block without
                // Complete disposes the scope uncommitted, so neither statement is kept.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        sqlText =
                            string.Format(@"UPDATE SBTMESLEK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramMeslek.Id),
                                          SqlVtIslem.SqlKolonEkle(paramMeslek.LogIslemNo),
                                          SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                          SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException oex)
                    {
                        // An update failure returns Oracle's message text as is. Returning here
                        // leaves the using block before Complete.
                        meslekDB.SonucAciklama = oex.Message; return meslekDB;
                    }

                    try
                    {
                        sqlText = "Delete FROM SBTMESLEK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramMeslek.Id);
                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException oex)
                    {
                        // A delete failure is turned into a message by KentHata.GetHata using the
                        // Oracle error number. When that call returns null, the fixed text is used
                        // instead.
                        meslekDB.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return meslekDB;
                    }
                    // Complete is reached only when both statements succeeded, so the commit
                    // happens when the using block disposes the scope.
                    ts.Complete();
                }
                meslekDB = new SbtMeslekCL();
                meslekDB.IptalEdildimi = true;
            }
            return meslekDB;
        }

        /// <summary>
        /// Finds the code of the first, previous, next or last record and returns only Kodu and
        /// KayitVarmi. Example with codes 3, 7 and 12 and paramKodu 7: KAYITONCEKI gives 3 and
        /// KAYITSONRAKI gives 12. KAYITSONRAKI from 12 finds no row, so MAX/MIN yields NULL. The
        /// previous-record query filters only on ID &gt; 0 and KODU below paramKodu.
        /// </summary>
        public SbtMeslekCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtMeslekCL sonuc = new SbtMeslekCL();
            string sqlText = "";

            //KAYIT ARA
            if (paramIslemTuru == "KAYITILK")
                sqlText = "Select MIN(KODU) AS KODU FROM SBTMESLEK WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                sqlText =
                    "Select MAX(KODU) AS KODU FROM SBTMESLEK WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                sqlText =
                    "Select MIN(KODU) AS KODU FROM SBTMESLEK WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                sqlText = "Select MAX(KODU) AS KODU FROM SBTMESLEK WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(sqlText);

            if (dt.Rows.Count > 0)
            {
                sonuc.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // KayitVarmi is the only "found" signal. A NULL or non-positive code leaves it
                // unset, for example when stepping past either end.
                if (sonuc.Kodu > 0)
                    sonuc.KayitVarmi = true;
            }
            return sonuc;
        }

        /// <summary>
        /// Builds an ID query for search type 1 (codes from paramKodu upward, ordered by KODU),
        /// type 2 (names starting with paramAdi, ignoring case) or type 3 (names containing
        /// paramAdi). Any other type adds no filter and no ORDER BY. Each ID is then loaded through
        /// OkuId, so there is one extra query per row. For types 2 and 3, paramAdi must not be
        /// null, because its Length is read.
        /// </summary>
        public List<SbtMeslekCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtMeslekCL> Liste = new List<SbtMeslekCL>();
            SbtMeslekCL meslek = new SbtMeslekCL();

            #region TABLOYU DOLDUR

            int paramAramaTurux = paramAramaTuru;
            long paramKodux = paramKodu;
            string paramAdix = paramAdi;

            int adiUzunluk = 0;
            string querySelect = "Select ID FROM SBTMESLEK WHERE ID > 0 AND KODU > 0 ";

            if (paramAramaTurux == 1) //KODU
            {
                if (paramKodux > 0)
                    querySelect += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(paramKodux);
                querySelect += " ORDER BY KODU";
            }

            if (paramAramaTurux == 2) //MESLEK
            {
                if (paramAdix.Length > 0)
                {
                    // Example: "ka" gives length 2, and UPPER(SubStr(ADI, 0, 2)) is compared with
                    // 'KA'. Oracle treats start position 0 as 1, so the first two characters are
                    // compared.
                    adiUzunluk = paramAdix.Length;
                    querySelect +=
                        " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiUzunluk) + ")) = " +
                        SqlVtIslem.SqlKolonEkle(paramAdix.ToUpper());
                }
                querySelect += " ORDER BY ADI";
            }

            if (paramAramaTurux == 3) //MESLEK
            {
                if (paramAdix.Length > 0)
                {
                    // Wrapping the text in % makes LIKE match the text anywhere in the name. An
                    // empty paramAdi adds no filter and lists every row.
                    paramAdix = "%" + paramAdix + "%";
                    querySelect += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(paramAdix.ToUpper());
                }
                querySelect += " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(querySelect);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    meslek = new SbtMeslekCL();
                    // Rows are reloaded in query order, so the list keeps the KODU or ADI
                    // ordering.
                    meslek = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    Liste.Add(meslek);
                }
            }
            #endregion TABLOYU DOLDUR
            return Liste;
        }
    }
}
