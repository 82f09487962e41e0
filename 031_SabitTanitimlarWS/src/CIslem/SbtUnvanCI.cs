/*
 * Reads, saves, deletes and lists rows of the SBTUNVAN table, turning each row into an SbtUnvanCL.
 * Every query limits itself to rows with ID > 0, and all but the delete also require KODU > 0.
 * OkuId is the only method that maps columns onto fields; OkuKey and Liste first find matching IDs
 * and then call OkuId per row, so every returned record costs one extra query. Kayit gets ID and
 * KODU from VtDorlezaId for a new record and then writes the changed fields with one update, while
 * Iptal stamps the audit columns and deletes the row inside one transaction scope.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;

#endregion

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtUnvanCI
    {       
        /// <summary>
        /// When no row matches, the result is a fresh SbtUnvanCL with KayitVarmi left false;
        /// otherwise each column is assigned through SetDegisenler so the object records which
        /// fields were set.
        /// </summary>
        public SbtUnvanCL OkuId(long id)
        {
            SbtUnvanCL Unvan = new SbtUnvanCL();

            string strSQL = "Select * FROM SBTUNVAN";
            strSQL += " WHERE ID > 0 AND KODU > 0";
            strSQL += " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable DataTableSonuc = VtIslem.ExecuteReader(strSQL);

            if (DataTableSonuc.Rows.Count > 0)
            {
                // Every pass writes into the same object, so if several rows came back the last
                // one wins.
                for (int i = 0; i < DataTableSonuc.Rows.Count; i++)
                {
                    Unvan.KayitVarmi = true;
                    Unvan.SetDegisenler(Unvan.Id = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["ID"]));
                    Unvan.SetDegisenler(Unvan.Kodu = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["KODU"]));
                    Unvan.SetDegisenler(Unvan.Adi = Kent.Common.ObjeDonustur.KentString(DataTableSonuc.Rows[i]["ADI"]));
                    Unvan.SetDegisenler(Unvan.LogIslemNo = Kent.Common.ObjeDonustur.KentString(DataTableSonuc.Rows[i]["LOGISLEMNO"]));
                    Unvan.SetDegisenler(Unvan.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["ILKKAYITKULLANICIID"]));
                    Unvan.SetDegisenler(Unvan.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["SONKAYITKULLANICIID"]));
                    Unvan.SetDegisenler(Unvan.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(DataTableSonuc.Rows[i]["ILKKAYITTARIHI"]));
                    Unvan.SetDegisenler(Unvan.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(DataTableSonuc.Rows[i]["SONKAYITTARIHI"]));
                    Unvan.SetDegisenler(Unvan.LinkId = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["LINKID"]));
                    // Log is taken from GetLog only after all nine columns are assigned.
                    Unvan.Log = Unvan.GetLog();
                }
            }
            return Unvan;
        }

        /// <summary>
        /// Finds the row by KODU, then reloads it by ID through OkuId so it is mapped exactly as
        /// OkuId maps it; with no match an empty object is returned, with several the last one.
        /// </summary>
        public SbtUnvanCL OkuKey(long kodu)
        {
            SbtUnvanCL Unvan = new SbtUnvanCL();

            string strSQL = "Select * FROM SBTUNVAN";
            strSQL += " WHERE ID > 0 AND KODU > 0";
            strSQL += " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable DataTableSonuc = null;
            
                DataTableSonuc = VtIslem.ExecuteReader(strSQL);

            if (DataTableSonuc.Rows.Count > 0)
            {
                for (int i = 0; i < DataTableSonuc.Rows.Count; i++)
                {
                    Unvan = OkuId(Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[i]["ID"]));
                }
            }
            return Unvan;
        }

        /// <summary>
        /// An aggregate without GROUP BY returns one row even on an empty table, with a NULL value;
        /// the result is then whatever KentLong makes of that NULL.
        /// </summary>
        public long OkuSonKod()
        {
            SbtUnvanCL Unvan = new SbtUnvanCL();
            long Sonuc = 0;
            string strSQL = "Select MAX(KODU) AS SONKODU FROM SBTUNVAN";
            strSQL += " WHERE ID > 0 AND KODU > 0";
            DataTable DataTableSonuc = VtIslem.ExecuteReader(strSQL);

            if (DataTableSonuc.Rows.Count > 0)
                Sonuc = Kent.Common.ObjeDonustur.KentLong(DataTableSonuc.Rows[0]["SONKODU"]);
            return Sonuc;
        }

        public SbtUnvanCL Kayit(SbtUnvanCL paramUnvan, ServisIstek paramIstek)
        {
            string sqlVarmi;
            SbtUnvanCL ByUnvan = new SbtUnvanCL();

            ByUnvan = new SbtUnvanCL();
            // From here ByUnvan and paramUnvan are the same object, so the caller's instance is
            // changed by everything below.
            ByUnvan = paramUnvan;
            ByUnvan.SetDegisenler(ByUnvan.LogIslemNo = paramUnvan.LogIslemNo);
            ByUnvan.SetDegisenler(ByUnvan.LinkId = paramIstek.LinkNo);
            ByUnvan.SetDegisenler(ByUnvan.SonKayitKullaniciId = paramIstek.KullaniciId);
            ByUnvan.SetDegisenler(ByUnvan.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));

            ByUnvan.SetDegisenler(ByUnvan.LinkId = paramIstek.LinkNo);
            // The first-record user and date are handed to SetDegisenlerBosalt before the update
            // is built; for a new record they are supplied to VtDorlezaId instead.
            ByUnvan.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ByUnvan.SetDegisenlerBosalt("ILKKAYITTARIHI");

            ByUnvan.KayitEdildimi = false;
            // A record is treated as new only when KayitVarmi is false and Id converts to 0; an
            // existing record goes straight to the update.
            if (!paramUnvan.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramUnvan.Id) == 0)
            {
                KentIdReturn returnValue = new KentIdReturn();
                // IdArttirKeyArttir is given ID 0, the requested KODU and the five audit columns;
                // the returned PkValue and UiValue become the object's Id and Kodu.
                returnValue = VtIslem.VtDorlezaId("SBTUNVAN", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                     new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = ByUnvan.Kodu } },
                                     new List<KentColumn> { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramUnvan.LogIslemNo } });
                ByUnvan.SetDegisenler(ByUnvan.Id = returnValue.PkValue);
                ByUnvan.SetDegisenler(ByUnvan.Kodu = Kent.Common.ObjeDonustur.KentLong(returnValue.UiValue));
            }

            // For a new record this update runs after VtDorlezaId has created the row, writing the
            // remaining changed fields onto it.
            sqlVarmi = ByUnvan.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlVarmi);
            // Reached only if ExecuteNonQuery returns; an exception leaves KayitEdildimi false and
            // propagates to the caller.
            ByUnvan.KayitEdildimi = true;

            return ByUnvan;
        }

        public SbtUnvanCL Iptal(SbtUnvanCL paramUnvan, ServisIstek paramIstek)
        {
            string strSQL;
            SbtUnvanCL ByUnvan = new SbtUnvanCL();
            // A non-positive Id skips all work and returns an empty object with IptalEdildimi
            // false.
            if (Kent.Common.ObjeDonustur.KentLong(paramUnvan.Id) > 0)
            {
                // The stored record is loaded first so a failure can be reported on it through
                // SonucAciklama.
                ByUnvan = OkuId(paramUnvan.Id);

                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        // The audit columns are stamped before the delete, within the same scope
                        // as the delete.
                        strSQL = string.Format(@"UPDATE SBTUNVAN
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramUnvan.Id)
                                , SqlVtIslem.SqlKolonEkle(paramUnvan.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        ByUnvan.SonucAciklama = e.Message;
                        // Disposing the scope without Complete rolls back, and the Oracle message
                        // is returned in SonucAciklama.
                        scope.Dispose();
                        return ByUnvan;
                    }

                    try
                    {
                        strSQL = "Delete FROM SBTUNVAN WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramUnvan.Id);
                        VtIslem.ExecuteNonQuery(strSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        // A delete error number is mapped through KentHata.GetHata, falling back
                        // to a fixed message when that returns null.
                        ByUnvan.SonucAciklama = Kent.Common.KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return ByUnvan;
                    }

                    // Complete is reached only when both statements succeed, so the update and
                    // delete commit together.
                    scope.Complete();
                }

                // On success a fresh object is returned whose only signal is IptalEdildimi.
                ByUnvan = new SbtUnvanCL();
                ByUnvan.IptalEdildimi = true;
            }

            return ByUnvan;
        }

        /// <summary>
        /// Navigation returns only a code: with codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI
        /// gives 3, KAYITSONRAKI gives 12, KAYITILK 3 and KAYITSON 12.
        /// </summary>
        public SbtUnvanCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtUnvanCL Unvan = new SbtUnvanCL();

            string strSQL = "";
            if (paramIslemTuru == "KAYITILK")
                strSQL = "Select MIN(KODU) AS KODU FROM SBTUNVAN WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                strSQL = "Select MAX(KODU) AS KODU FROM SBTUNVAN WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                strSQL = "Select MIN(KODU) AS KODU FROM SBTUNVAN WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                strSQL = "Select MAX(KODU) AS KODU FROM SBTUNVAN WHERE ID > 0 AND KODU > 0 ";


            DataTable dataTableSonuc = VtIslem.ExecuteReader(strSQL);

            if (dataTableSonuc.Rows.Count > 0)
            {
                Unvan.Kodu = Kent.Common.ObjeDonustur.KentLong(dataTableSonuc.Rows[0]["KODU"]);
                // KayitVarmi becomes true only when the converted code is positive, which tells
                // the caller whether a neighbour exists.
                if (Unvan.Kodu > 0)
                    Unvan.KayitVarmi = true;
            }
            return Unvan;
        }

        /// <summary>
        /// Search type 1 lists codes from kodu upward, 2 matches a name prefix, 3 matches a name
        /// anywhere; any other value adds no filter and no ORDER BY.
        /// </summary>
        public List<SbtUnvanCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtUnvanCL> Liste = new List<SbtUnvanCL>();
            SbtUnvanCL Unvan = new SbtUnvanCL();

            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int adiLength = 0;

            //...Ana query...
            string strSQL = "Select ID FROM SBTUNVAN";
            strSQL += " WHERE ID > 0 AND KODU > 0 ";

            //...KODU...
            if (aramaTuru == 1)
            {
                // A kodu of 0 or less lists every code in order.
                if (kodu > 0)
                    strSQL += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                strSQL += " ORDER BY KODU";
            }

            //...Adı...
            if (aramaTuru == 2)
            {
                if (adi.Length > 0)
                {
                    adiLength = adi.Length;
                    // For adi "ab" the length 2 gives UPPER(SubStr(ADI, 0, 2)) = 'AB'; Oracle
                    // reads start position 0 as 1, so this compares the first two characters
                    // case-insensitively.
                    strSQL += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiLength) + ")) = " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                }
                strSQL += " ORDER BY ADI";
            }

            //...Adı wildcard...
            if (aramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    // "ab" becomes "%AB%" after upper-casing, matching names that contain it
                    // anywhere.
                    adi = "%" + adi + "%";
                    strSQL += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                }
                strSQL += " ORDER BY ADI";
            }



            DataTable dataTableSonuc = VtIslem.ExecuteReader(strSQL);

            if (dataTableSonuc.Rows.Count > 0)
            {
                foreach (DataRow dr in dataTableSonuc.Rows)
                {
                    Unvan = new SbtUnvanCL();
                    // Each ID from the search is reloaded through OkuId, so list entries are
                    // filled the same way as single reads.
                    Unvan = OkuId(Kent.Common.ObjeDonustur.KentLong(dr["ID"]));
                    Liste.Add(Unvan);
                }
            }

            return Liste;
        }
    }
}
