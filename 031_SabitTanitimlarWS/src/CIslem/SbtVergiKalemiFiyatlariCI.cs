/*
 * Reads, saves and deletes SBTVERGIKALEMIFIYATLARI rows, which hold a price per year, price group
 * and tax item. OkuKey locates the row for a key and OkuId loads the full row, including the tax
 * item through SbtVergiKalemiCI. Kayit upserts one row per request entry, creating a missing key
 * through VtDorlezaId before writing the price, and Iptal deletes rows by ID, one transaction per
 * row. VergiKalemiFiyatlariListe lists the relevant tax items with their prices for a year and
 * group, filling in items that have no stored price yet.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtVergiKalemiFiyatlariCI
    {
        /// <summary>
        /// On a miss the fresh object comes back with KayitVarmi untouched; on a hit the tax item
        /// is loaded as well, so each hit costs a second query through SbtVergiKalemiCI.
        /// </summary>
        public SbtVergiKalemiFiyatlariCL OkuId(long id)
        {
            SbtVergiKalemiFiyatlariCL result = new SbtVergiKalemiFiyatlariCL();
            string sql = "Select * FROM SBTVERGIKALEMIFIYATLARI WHERE ID > 0 " +
                                     " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable oraDt = null;
            oraDt = VtIslem.ExecuteReader(sql);
            if (oraDt.Rows.Count > 0)
            {
                for (int i = 0; i < oraDt.Rows.Count; i++)
                {
                    result.KayitVarmi = true;
                    result.SetDegisenler(result.Id = ObjeDonustur.KentLong(oraDt.Rows[0]["ID"]));
                    result.SetDegisenler(result.Yili = ObjeDonustur.KentInt(oraDt.Rows[i]["YILI"]));
                    result.SetDegisenler(result.FiyatGrubuId = ObjeDonustur.KentLong(oraDt.Rows[i]["SBTFIYATGRUBUID"]));
                    result.SetDegisenler(result.VergiKalemiId = ObjeDonustur.KentLong(oraDt.Rows[i]["SBTVERGIKALEMIID"]));
                    // The tax item is read by the id assigned on the line above, so this
                    // assignment has to stay after VergiKalemiId.
                    result.SetDegisenler(result.VergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(result.VergiKalemiId)));
                    result.SetDegisenler(result.Fiyati = ObjeDonustur.KentDecimal(oraDt.Rows[i]["VERGIFIYATI"]));
                    result.SetDegisenler(result.LogIslemNo = ObjeDonustur.KentString(oraDt.Rows[i]["LOGISLEMNO"]));
                    result.SetDegisenler(result.IlkKayitKullaniciId = ObjeDonustur.KentLong(oraDt.Rows[i]["ILKKAYITKULLANICIID"]));
                    result.SetDegisenler(result.SonKayitKullaniciId = ObjeDonustur.KentLong(oraDt.Rows[i]["SONKAYITKULLANICIID"]));
                    result.SetDegisenler(result.IlkKayitTarihi = ObjeDonustur.KentDate(oraDt.Rows[i]["ILKKAYITTARIHI"]));
                    result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDate(oraDt.Rows[i]["SONKAYITTARIHI"]));
                    result.SetDegisenler(result.LinkId = ObjeDonustur.KentLong(oraDt.Rows[i]["LINKID"]));
                    result.Log = result.GetLog();
                }
            }
            return result;
        }
        /// <summary>
        /// Only ID is selected here; when it is above 0, OkuId replaces the result with the full
        /// row, and with several matches the last one wins. With no match the fresh object is
        /// returned, which is how Kayit and VergiKalemiFiyatlariListe detect a missing price.
        /// </summary>
        public SbtVergiKalemiFiyatlariCL OkuKey(int yili, long fiyatGrubuId, long vergiKalemiId)
        {
            SbtVergiKalemiFiyatlariCL result = new SbtVergiKalemiFiyatlariCL();
            string sql = "Select ID FROM SBTVERGIKALEMIFIYATLARI WHERE ID > 0 " +
                         " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                         " AND SBTFIYATGRUBUID = " + SqlVtIslem.SqlKolonEkle(fiyatGrubuId) +
                         " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            DataTable oraDt = null;
            oraDt = VtIslem.ExecuteReader(sql);
            if (oraDt.Rows.Count > 0)
            {
                for (int i = 0; i < oraDt.Rows.Count; i++)
                {
                    result.Id = ObjeDonustur.KentLong(oraDt.Rows[i]["ID"]);
                    if (result.Id > 0)
                        result = OkuId(result.Id);
                }
            }
            return result;
        }
        /// <summary>
        /// Year and price group come from pType and are shared by every entry; only the tax item
        /// and price vary, so each entry maps to one row. Each entry is written by its own
        /// statements, so entries handled before a failure stay written.
        /// </summary>
        public void Kayit(SbtVergiKalemiFiyatlariType pType)
        {
            string sql = "";
            SbtVergiKalemiFiyatlariCL dBilgi = new SbtVergiKalemiFiyatlariCL();

            foreach (SbtVergiKalemiFiyatlariTablo t in pType.Tablo)
            {
                long mVergiKalemiId = ObjeDonustur.KentLong(t.VergiKalemiId);
                long mId = 0;
                dBilgi = OkuKey(pType.Yili, pType.FiyatGrubuId, mVergiKalemiId);
                bool yeniKayit = dBilgi.KayitVarmi;
                // An existing row keeps its id. Otherwise VtDorlezaId inserts the key and audit
                // columns and returns the new id.
                if (yeniKayit)
                {
                    mId = dBilgi.Id;
                }
                else
                {
                    KentIdReturn result = new KentIdReturn();
                    // The Ilk* creation audit columns are set only on this insert path; the update
                    // below touches only the Son* columns, so an existing row keeps its original
                    // creator and date.
                    result = VtIslem.VtDorlezaId("SBTVERGIKALEMIFIYATLARI",
                                                new KentColumn()
                                                { ColAd = "ID", ColValue = 0 },
                                                KentIdIslemTuru.IdArttirKeySabit,
                                                new System.Collections.Generic.List<KentColumn>()
                                                {
                                            new KentColumn { ColAd = "YILI", ColValue = pType.Yili},
                                            new KentColumn { ColAd = "SBTFIYATGRUBUID", ColValue = pType.FiyatGrubuId},
                                            new KentColumn { ColAd = "SBTVERGIKALEMIID", ColValue = mVergiKalemiId},
                                                },
                                                new System.Collections.Generic.List<KentColumn>()
                                                {
                                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo}
                                                }
                                                );
                    mId = result.PkValue;
                }
                // A new object is built for the update, carrying the key columns again together
                // with the price, LinkId and last-change audit values.
                dBilgi = new SbtVergiKalemiFiyatlariCL();
                dBilgi.SetDegisenler(dBilgi.Id = mId);
                dBilgi.SetDegisenler(dBilgi.Yili = pType.Yili);
                dBilgi.SetDegisenler(dBilgi.FiyatGrubuId = pType.FiyatGrubuId);
                dBilgi.SetDegisenler(dBilgi.VergiKalemiId = mVergiKalemiId);
                dBilgi.SetDegisenler(dBilgi.Fiyati = ObjeDonustur.KentDecimal(t.Fiyati));
                dBilgi.SetDegisenler(dBilgi.LogIslemNo = pType.LogIslemNo);
                dBilgi.SetDegisenler(dBilgi.LinkId = pType.ServisKontrol.LinkNo);
                dBilgi.SetDegisenler(dBilgi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                dBilgi.SetDegisenler(dBilgi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                sql = dBilgi.GetUpdate();
                VtIslem.ExecuteNonQuery(sql);
            }
        }
        /// <summary>
        /// Deletes by the Id carried in each entry; entries with an Id of 0 or below, such as list
        /// rows built for items without a stored price, are skipped. Each row gets its own
        /// TransactionScope, so rows already deleted stay deleted if a later entry fails.
        /// </summary>
        public void Iptal(SbtVergiKalemiFiyatlariType pType)
        {
            string sql = "";
            SbtVergiKalemiFiyatlariCL dBilgi = new SbtVergiKalemiFiyatlariCL();

            foreach (SbtVergiKalemiFiyatlariTablo t in pType.Tablo)
            {
                long mId = ObjeDonustur.KentLong(t.Id);
                if (mId > 0)
                {
                    using (TransactionScope Tran = new TransactionScope())
                    {
                        try
                        {
                            // Before the delete, the row is stamped with this call's LogIslemNo,
                            // user and date, so its last-change values name this operation at the
                            // moment it is removed.
                            sql = string.Format(@"UPDATE SBTVERGIKALEMIFIYATLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(t.Id),
                                       SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                       SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                       SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }

                        try
                        {
                            sql = "Delete FROM SBTVERGIKALEMIFIYATLARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(mId);
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }
                        // Complete is reached only when both statements succeed; an exception
                        // leaves the scope without it, so the transaction is not committed.
                        Tran.Complete();
                    }
                }
            }
        }
        /// <summary>
        /// Builds one entry per tax item, in KODU order, whether or not a price exists for the year
        /// and group. pBeyanTipi 0 lists all tax items, a positive value only those linked to that
        /// BEYANTIPI through SBTBEYANTIPIVERGIKALEMI, and a negative value matches neither branch,
        /// leaving sql empty.
        /// </summary>
        public List<SbtVergiKalemiFiyatlariTablo> VergiKalemiFiyatlariListe(int yili, long fiyatGrubuId, int pBeyanTipi)
        {
            SbtVergiKalemiFiyatlariType result = new SbtVergiKalemiFiyatlariType();
            SbtVergiKalemiFiyatlariCL dVergiKalemiFiyati = new SbtVergiKalemiFiyatlariCL();
            SbtVergiKalemiCL dVergiKalemi = new SbtVergiKalemiCL();
            string sql = "";
            if (pBeyanTipi == 0)
            {
                sql = @"Select V.ID FROM SBTVERGIKALEMI V WHERE V.ID > 0
                         ORDER BY V.KODU";
            }
            if (pBeyanTipi > 0)
            {
                sql = @"Select V.ID FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V 
                         WHERE B.ID > 0 
                               AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + @"
                               AND B.SBTVERGIKALEMIID = V.ID 
                         ORDER BY V.KODU";
            }

            List<SbtVergiKalemiFiyatlariTablo> r = new List<SbtVergiKalemiFiyatlariTablo>();
            DataTable oraDt = VtIslem.ExecuteReader(sql);
            if (oraDt.Rows.Count > 0)
            {
                foreach (DataRow item in oraDt.Rows)
                {
                    dVergiKalemi = new SbtVergiKalemiCL();
                    // Each listed tax item costs this read plus the queries made by OkuKey.
                    dVergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(item["ID"]));
                    dVergiKalemiFiyati = new SbtVergiKalemiFiyatlariCL();
                    dVergiKalemiFiyati = OkuKey(yili, fiyatGrubuId, dVergiKalemi.Id);
                    // Without a stored price OkuId never ran, so VergiKalemi is taken from the
                    // item read above, which fills the Kodu, Adi and TaksitSayisi columns.
                    if (!dVergiKalemiFiyati.KayitVarmi)
                        dVergiKalemiFiyati.VergiKalemi = dVergiKalemi;
                    SbtVergiKalemiFiyatlariTablo o = new SbtVergiKalemiFiyatlariTablo();
                    // Id, FiyatGrubuId and Fiyati come from the price object, so for an item with
                    // no stored price they are the fresh object's values, while Yili always echoes
                    // the argument.
                    o.Id = dVergiKalemiFiyati.Id;
                    o.Yili = yili;
                    o.FiyatGrubuId = dVergiKalemiFiyati.FiyatGrubuId;
                    o.VergiKalemiId = dVergiKalemiFiyati.VergiKalemi.Id;
                    o.VergiKalemiKodu = dVergiKalemiFiyati.VergiKalemi.Kodu;
                    o.VergiKalemiAdi = dVergiKalemiFiyati.VergiKalemi.Adi;
                    o.VergiKalemiTaksitSayisi = dVergiKalemiFiyati.VergiKalemi.TaksitSayisi;
                    o.Fiyati = dVergiKalemiFiyati.Fiyati;
                    r.Add(o);
                }
            }
            return r;
        }
    }
}
