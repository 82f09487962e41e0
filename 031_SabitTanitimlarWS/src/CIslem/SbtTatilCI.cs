/*
 * Keeps holiday periods in SBTTATIL, where the start date BSLTARIH serves as the lookup key. OkuId
 * fills an SbtTatilCL from a row by ID. OkuKey finds the row for a start date and hands off to
 * OkuId, and Yukle lists one year's rows through OkuId in start-date order. Kayit processes a
 * batch: for each item it checks the start date with OkuKey, creates a row through the id
 * generator if none exists, and then runs an update built from a freshly made object. Iptal writes
 * audit columns and deletes one row inside a TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtTatilCI
    {
        /// <summary>
        /// Every matching row is written into the same object, so the last row read is the one
        /// kept. With no match, the object is returned with KayitVarmi not set.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtTatilCL OkuId(long id)
        {
            SabitTanitimlar.Lib.CLib.SbtTatilCL sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();

            String Sorgu = "Select * FROM SBTTATIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt1 = null;
            dt1 = VtIslem.ExecuteReader(Sorgu);
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    sbtTatilCL.KayitVarmi = true;
                    sbtTatilCL.SetDegisenler(sbtTatilCL.Id = ObjeDonustur.KentDbLong(dt1.Rows[i]["ID"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.BslTarih = ObjeDonustur.KentDbDate(dt1.Rows[i]["BSLTARIH"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.BtsTarih = ObjeDonustur.KentDate(dt1.Rows[i]["BTSTARIH"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.Aciklama = ObjeDonustur.KentString(dt1.Rows[i]["ACIKLAMA"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.LogIslemNo = ObjeDonustur.KentString(dt1.Rows[i]["LOGISLEMNO"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt1.Rows[i]["ILKKAYITKULLANICIID"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt1.Rows[i]["SONKAYITKULLANICIID"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt1.Rows[i]["ILKKAYITTARIHI"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.SonKayitTarihi = ObjeDonustur.KentDate(dt1.Rows[i]["SONKAYITTARIHI"]));
                    sbtTatilCL.SetDegisenler(sbtTatilCL.LinkId = ObjeDonustur.KentLong(dt1.Rows[i]["LINKID"]));
                    sbtTatilCL.Log = sbtTatilCL.GetLog();
                }
            }

            return sbtTatilCL;
        }
        

        /// <summary>
        /// A row matches only when BSLTARIH equals the given value exactly. For every match, the
        /// object is replaced by a full OkuId read, so the last matching row wins.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtTatilCL OkuKey(DateTime? tarih)
        {
            SabitTanitimlar.Lib.CLib.SbtTatilCL sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
            int paramYili = ObjeDonustur.KentDateYil(tarih);
            String Sorgu = "Select ID FROM SBTTATIL WHERE ID > 0 "
                           + " AND BSLTARIH = " + SqlVtIslem.SqlKolonEkle(tarih);
            DataTable dt1 = null;
            dt1 = VtIslem.ExecuteReader(Sorgu);
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    sbtTatilCL.Id = ObjeDonustur.KentLong(dt1.Rows[i]["ID"]);
                    if (sbtTatilCL.Id > 0)
                        sbtTatilCL = this.OkuId(sbtTatilCL.Id);
                }
            }

            return sbtTatilCL;
        }

        /// <summary>
        /// Each item in pType.Liste is treated as insert-or-update keyed by its start date. If a
        /// row with that start date exists, its ID is reused and its end date and description are
        /// overwritten. Otherwise a new row is generated first. The log number, user, date and link
        /// come from pType for every item. The loop runs outside any transaction, so items written
        /// before a failure stay written.
        /// </summary>
        public void Kayit(SabitTanitimlar.Lib.CInterface.SbtTatilType pType)
        {
            string Sorgu = "";
            SabitTanitimlar.Lib.CLib.SbtTatilCL sbtTatilCLOku = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
            foreach (SabitTanitimlar.Lib.CLib.SbtTatilCL item in pType.Liste)
            {
                DateTime? bslTarih = ObjeDonustur.KentDate(item.BslTarih);
                DateTime? btsTarih = ObjeDonustur.KentDate(item.BtsTarih);
                string aciklama = ObjeDonustur.KentString(item.Aciklama);

                long pkValue = 0;
                // The start date is matched exactly, so two items with the same start date end up
                // in one row, and the later item overwrites the earlier.
                sbtTatilCLOku = OkuKey(bslTarih);
                bool kayitVarmi = sbtTatilCLOku.KayitVarmi;
                if (kayitVarmi)
                {
                    pkValue = sbtTatilCLOku.Id;
                }
                if (!kayitVarmi)
                {
                    KentIdReturn kentIdReturn = new KentIdReturn();
                    // When no row exists, VtDorlezaId is called in IdArttirKeySabit mode with BSLTARIH as
                    // the key and the audit columns as extra values. Only PkValue is used from the
                    // result.
                    kentIdReturn = VtIslem.VtDorlezaId("SBTTATIL",
                                                                    new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                                                                    new List<KentColumn> {
                                                  new KentColumn { ColAd = "BSLTARIH", ColValue = bslTarih }},
                                                                    new List<KentColumn> {
                                                  new KentColumn { ColAd = "BTSTARIH", ColValue = btsTarih },
                                                  new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                  new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                  new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                  new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                  new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }
                                                                });
                    pkValue = kentIdReturn.PkValue;
                }

                // A new object is built, and SetDegisenlerBosalt is called before any
                // SetDegisenler. Values read by OkuKey therefore do not carry into the update;
                // only the fields listed below are passed, and the first-save user and date are
                // not among them.
                sbtTatilCLOku = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
                sbtTatilCLOku.SetDegisenlerBosalt();
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.Id = pkValue);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.BslTarih = bslTarih);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.BtsTarih = btsTarih);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.Aciklama = aciklama);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.LogIslemNo = pType.LogIslemNo);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.LinkId = pType.ServisKontrol.LinkNo);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                sbtTatilCLOku.SetDegisenler(sbtTatilCLOku.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                Sorgu = sbtTatilCLOku.GetUpdate();
                VtIslem.ExecuteNonQuery(Sorgu);

            }
        }

        /// <summary>
        /// Follows the same order as the region cancel: read, audit stamp, delete, then Complete.
        /// The stamp here leaves out LINKID. The results are the same: a fresh object with
        /// IptalEdildimi true, the previously read row with SonucAciklama on an Oracle error, or an
        /// empty object when _Id is not positive.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtTatilCL Iptal(SabitTanitimlar.Lib.CInterface.SbtTatilType pType)
        {
            string Sorgu = "";
            SabitTanitimlar.Lib.CLib.SbtTatilCL sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
            if (ObjeDonustur.KentLong(pType._Id) > 0)
            {
                sbtTatilCL = OkuId(pType._Id);
                using (TransactionScope TScope = new TransactionScope())
                {
                    try
                    {
                        // The update uses the Id that OkuId read, while the delete below uses
                        // pType._Id. The two are equal when the row exists.
                        Sorgu = string.Format(@"UPDATE SBTTATIL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(sbtTatilCL.Id)
                                            , SqlVtIslem.SqlKolonEkle(pType.LogIslemNo)
                                            , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                            , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException oEx)
                    {
                        sbtTatilCL.SonucAciklama = oEx.Message;
                        TScope.Dispose();
                        return sbtTatilCL;
                    }

                    try
                    {
                        Sorgu = "Delete FROM SBTTATIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pType._Id);
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException oEx)
                    {
                        // Uses the KentHata text for the Oracle error number, and falls back to
                        // the fixed text when that lookup returns null.
                        sbtTatilCL.SonucAciklama = KentHata.GetHata(oEx.Number) ?? "İptal edilemiyor";
                        TScope.Dispose();
                        return sbtTatilCL;
                    }

                    // Reached only when both statements succeeded, so the stamp and the delete are
                    // committed together.
                    TScope.Complete();
                }
                sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
                sbtTatilCL.IptalEdildimi = true;
            }

            return sbtTatilCL;
        }

        /// <summary>
        /// Selects rows by the four-digit year of BSLTARIH. A period that starts in one year and
        /// ends in the next is therefore listed only under its start year. Each ID is then reread
        /// through OkuId, one query per row, in start-date order.
        /// </summary>
        public SabitTanitimlar.Lib.CInterface.SbtTatilType Yukle(int paramYili)
        {
            SabitTanitimlar.Lib.CInterface.SbtTatilType sbtTatilType = new SabitTanitimlar.Lib.CInterface.SbtTatilType();
            SabitTanitimlar.Lib.CLib.SbtTatilCL sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();

            String Sorgu = "Select ID FROM SBTTATIL WHERE ID > 0 "
                            + "AND TO_CHAR(BSLTARIH,'YYYY') = " + SqlVtIslem.SqlKolonEkle(paramYili);
            Sorgu += " ORDER BY BSLTARIH";

            DataTable dt1 = VtIslem.ExecuteReader(Sorgu);
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {

                    sbtTatilCL = new SabitTanitimlar.Lib.CLib.SbtTatilCL();
                    sbtTatilCL = OkuId(ObjeDonustur.KentLong(dt1.Rows[i]["ID"]));
                    sbtTatilType.Liste.Add(sbtTatilCL);

                }
            }

            return sbtTatilType;
           
        }
    }
}
