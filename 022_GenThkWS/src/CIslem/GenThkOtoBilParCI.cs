/*
 * Maintains GENTHKOTOBILPAR parameter rows, each keyed by year and tax item and holding a name,
 * series, booklet count, volume, starting ticket number and amount. OkuId loads one row into a
 * GenThkOtoBilParCL and also loads its tax item through SbtVergiKalemiCI. OkuKey and Yili only
 * look up IDs and hand each one to OkuId. Kayit walks a list and deletes, updates or inserts per
 * entry, while KayitYaz saves a single object; both allocate new IDs with VtIslem.VtDorlezaId and
 * write fields with the object's GetUpdate. OtobusBiletListe returns raw rows for searching.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Common = Kent.Common;

namespace GenThk.WS.CIslem
{
    public class GenThkOtoBilParCI
    {
        /// <summary>
        /// KayitVarmi is set true only when a row with this ID is found. Otherwise the caller gets
        /// the object as its constructor left it, which Kayit checks through OkuKey.
        /// </summary>
        public GenThkOtoBilParCL OkuId(Int64 id)
        {
            GenThkOtoBilParCL OtoBil = new GenThkOtoBilParCL();

            // The ID > 0 condition means an id of 0 or less never matches, so such a call returns
            // the unfilled object.
            string sqlString = "Select * FROM GENTHKOTOBILPAR WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl = null;
            dtbl = VtIslem.ExecuteReader(sqlString);

            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    OtoBil.KayitVarmi = true;
                    // An assignment expression yields the value it stored, so each line sets the
                    // field and passes the same value to SetDegisenler. Every row is written into
                    // the same object, so with several rows the last one remains.
                    OtoBil.SetDegisenler(OtoBil.Id = Kent.Common.ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                    OtoBil.SetDegisenler(OtoBil.Yili = Kent.Common.ObjeDonustur.KentDbInt(dtbl.Rows[i]["YILI"]));
                    OtoBil.SetDegisenler(OtoBil.SbtVergiKalemiId = Kent.Common.ObjeDonustur.KentLong(dtbl.Rows[i]["SBTVERGIKALEMIID"]));
                    // The tax item is loaded with a separate query using the ID read just above,
                    // so this line must stay after SbtVergiKalemiId is set.
                    OtoBil.SetDegisenler(OtoBil.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(Kent.Common.ObjeDonustur.KentLong(OtoBil.SbtVergiKalemiId)));
                    OtoBil.SetDegisenler(OtoBil.Adi = Common.ObjeDonustur.KentString(dtbl.Rows[i]["ADI"]));
                    OtoBil.SetDegisenler(OtoBil.Seri = Common.ObjeDonustur.KentDbString(dtbl.Rows[i]["SERI"]));
                    OtoBil.SetDegisenler(OtoBil.KocandakiAdet = Common.ObjeDonustur.KentDbLong(dtbl.Rows[i]["KOCANDAKIADET"]));
                    OtoBil.SetDegisenler(OtoBil.Cilt = Common.ObjeDonustur.KentDbLong(dtbl.Rows[i]["CILT"]));
                    OtoBil.SetDegisenler(OtoBil.BslBiletNo = Common.ObjeDonustur.KentDbLong(dtbl.Rows[i]["BSLBILETNO"]));
                    OtoBil.SetDegisenler(OtoBil.Tutari = Common.ObjeDonustur.KentDecimal(dtbl.Rows[i]["TUTARI"]));
                    OtoBil.SetDegisenler(OtoBil.LogIslemNo = Common.ObjeDonustur.KentString(dtbl.Rows[i]["LOGISLEMNO"]));
                    OtoBil.SetDegisenler(OtoBil.IlkKayitKullaniciId = Common.ObjeDonustur.KentLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    OtoBil.SetDegisenler(OtoBil.SonKayitKullaniciId = Common.ObjeDonustur.KentLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    OtoBil.SetDegisenler(OtoBil.IlkKayitTarihi = Common.ObjeDonustur.KentDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    OtoBil.SetDegisenler(OtoBil.SonKayitTarihi = Common.ObjeDonustur.KentDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    OtoBil.SetDegisenler(OtoBil.LinkId = Common.ObjeDonustur.KentLong(dtbl.Rows[i]["LINKID"]));
                }

            }

            return OtoBil;
        }

        public GenThkOtoBilParCL OkuKey(int Yili, Int64 SbtVergiKalemiId)
        {
            GenThkOtoBilParCL OtoBil = new GenThkOtoBilParCL();
            // Rows are looked up by tax item and year, and each found ID is reloaded through
            // OkuId, so the result is filled exactly as OkuId fills it. With no match, the
            // unfilled object is returned and its KayitVarmi tells Kayit that an insert is
            // allowed.
            string sqlString = "Select * FROM GENTHKOTOBILPAR WHERE ID > 0 AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiId);
            sqlString = sqlString + " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yili);

            DataTable dtbl = null;
            dtbl = VtIslem.ExecuteReader(sqlString);

            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // If more than one row matched, each OkuId call replaces the previous object
                    // and the last row read is returned.
                    OtoBil = OkuId(Kent.Common.ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }

            return OtoBil;
        }

        /// <summary>
        /// Returns all parameters of one year ordered by tax item, or an empty list for a year with
        /// no rows. Each ID costs one OkuId query plus the tax-item query inside it.
        /// </summary>
        public List<GenThkOtoBilParCL> Yili(int Yili)
        {
            List<GenThkOtoBilParCL> GenThkOtoBilLst = new List<GenThkOtoBilParCL>();
            GenThkOtoBilParCL OtoBil = new GenThkOtoBilParCL();

            string sqlString = "Select B.ID FROM GENTHKOTOBILPAR B " +
                " WHERE B.ID > 0 AND B.YILI = " + SqlVtIslem.SqlKolonEkle(Yili);
            sqlString = sqlString + " ORDER BY SBTVERGIKALEMIID";

            DataTable dtbl = null;
            dtbl = VtIslem.ExecuteReader(sqlString);

            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    OtoBil = new GenThkOtoBilParCL();
                    OtoBil = OkuId(Kent.Common.ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                    GenThkOtoBilLst.Add(OtoBil);
                }
            }

            return GenThkOtoBilLst;
        }

        /// <summary>
        /// Each entry is handled by its Id, IptalOnayi and SbtVergiKalemiId. Id &gt; 0 with
        /// IptalOnayi deletes the row, and Id &gt; 0 without it updates the row. Id 0 without
        /// IptalOnayi inserts a row unless one already exists for the same year and tax item.
        /// Entries with SbtVergiKalemiId of 0 or less, a negative Id, or Id 0 with IptalOnayi set
        /// are skipped. Audit values come from pType.LogIslemNo and pType.ServisKontrol.
        /// </summary>
        public void Kayit(GenThkOtoBilParType pType)
        {
            string sqlString = "";
            GenThkOtoBilParCL pOtobuspar = new GenThkOtoBilParCL();
            foreach (GenThkOtoBilParCL _Par in pType.Liste)
            {
                if (Common.ObjeDonustur.KentLong(_Par.Id) > 0 && _Par.IptalOnayi && Common.ObjeDonustur.KentLong(_Par.SbtVergiKalemiId) > 0)
                {
                    pOtobuspar = OkuId(Common.ObjeDonustur.KentLong(_Par.Id));
                    // The audit UPDATE and the DELETE share one TransactionScope. Complete is
                    // reached only when both statements succeed, and leaving the using block
                    // without it aborts the scope.
                    using (TransactionScope kentScope = new TransactionScope())
                    {
                        try
                        {
                            // This operation's log number, user and system date are written to the
                            // row just before it is deleted, inside the same scope.
                            sqlString = @"UPDATE GENTHKOTOBILPAR
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pOtobuspar.Id);
                            sqlString = string.Format(sqlString, SqlVtIslem.SqlKolonEkle(pType.LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(sqlString);
                        }
                        catch (OracleException)
                        {
                            // throw; rethrows the OracleException with its original stack trace,
                            // so control leaves the scope before Complete and the loop stops at
                            // this entry.
                            throw;
                        }

                        try
                        {
                            sqlString = "Delete FROM GENTHKOTOBILPAR WHERE ID > 0 AND ID = " + Common.ObjeDonustur.KentLong(_Par.Id);
                            VtIslem.ExecuteNonQuery(sqlString);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }
                        kentScope.Complete();
                    }

                }

                if (Common.ObjeDonustur.KentLong(_Par.Id) > 0 && !_Par.IptalOnayi && Common.ObjeDonustur.KentLong(_Par.SbtVergiKalemiId) > 0)
                {
                    Int64 OtoBilParId = _Par.Id;
                    // The stored row is loaded first. SetDegisenlerBosalt is then called, and each
                    // field copied from the entry goes through SetDegisenler before GetUpdate
                    // builds the statement.
                    pOtobuspar = OkuId(OtoBilParId);
                    pOtobuspar.SetDegisenlerBosalt();
                    pOtobuspar.SetDegisenler(_Par.Id = OtoBilParId);
                    pOtobuspar.SetDegisenler(pOtobuspar.Yili = _Par.Yili);
                    pOtobuspar.SetDegisenler(pOtobuspar.SbtVergiKalemiId = _Par.SbtVergiKalemiId);
                    pOtobuspar.SetDegisenler(pOtobuspar.Adi = _Par.Adi);
                    pOtobuspar.SetDegisenler(pOtobuspar.KocandakiAdet = _Par.KocandakiAdet);
                    pOtobuspar.SetDegisenler(pOtobuspar.Seri = _Par.Seri);
                    pOtobuspar.SetDegisenler(pOtobuspar.Cilt = _Par.Cilt);
                    pOtobuspar.SetDegisenler(pOtobuspar.BslBiletNo = _Par.BslBiletNo);
                    pOtobuspar.SetDegisenler(pOtobuspar.Tutari = _Par.Tutari);
                    // Audit values come from the request, not from the entry. The ILKKAYIT columns
                    // are not passed to SetDegisenler on this path.
                    pOtobuspar.SetDegisenler(pOtobuspar.LogIslemNo = pType.LogIslemNo);
                    pOtobuspar.SetDegisenler(pOtobuspar.LinkId = pType.ServisKontrol.LinkNo);
                    pOtobuspar.SetDegisenler(pOtobuspar.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    pOtobuspar.SetDegisenler(pOtobuspar.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    sqlString = pOtobuspar.GetUpdate();
                    VtIslem.ExecuteNonQuery(sqlString);

                }
                else if (Common.ObjeDonustur.KentLong(_Par.Id) == 0 && !_Par.IptalOnayi && Common.ObjeDonustur.KentLong(_Par.SbtVergiKalemiId) > 0)
                {
                    // Year and tax item together form the lookup key. If a row already exists for
                    // them, the entry is skipped without an error instead of updating that row.
                    pOtobuspar = OkuKey(_Par.Yili, _Par.SbtVergiKalemiId);
                    if (!pOtobuspar.KayitVarmi)
                    {

                        BelmeRo.WS.Vt.KentIdReturn pKeyOtobuspar = new BelmeRo.WS.Vt.KentIdReturn();
                        // VtDorlezaId creates the key row with year, tax item and audit columns.
                        // The remaining fields are then written with an UPDATE on the new ID.
                        pKeyOtobuspar = VtIslem.VtDorlezaId("GENTHKOTOBILPAR", new KentColumn() { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() {
                                                                                     new KentColumn() { ColAd = "YILI", ColValue = _Par.Yili },
                                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SBTVERGIKALEMIID",ColValue = _Par.SbtVergiKalemiId}
                                                                                        },
                            new List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                    new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = pType.ServisKontrol.SistemTarih},
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "LOGISLEMNO",ColValue = pType.LogIslemNo} }
                          );
                        pOtobuspar.SetDegisenlerBosalt();
                        // The PkValue returned by VtDorlezaId becomes the target of the UPDATE,
                        // which fills the fields the key row did not get.
                        pOtobuspar.SetDegisenler(pOtobuspar.Id = pKeyOtobuspar.PkValue);
                        pOtobuspar.SetDegisenler(pOtobuspar.Yili = _Par.Yili);
                        pOtobuspar.SetDegisenler(pOtobuspar.SbtVergiKalemiId = _Par.SbtVergiKalemiId);
                        pOtobuspar.SetDegisenler(pOtobuspar.Adi = _Par.Adi);
                        pOtobuspar.SetDegisenler(pOtobuspar.KocandakiAdet = _Par.KocandakiAdet);
                        pOtobuspar.SetDegisenler(pOtobuspar.Seri = _Par.Seri);
                        pOtobuspar.SetDegisenler(pOtobuspar.Cilt = _Par.Cilt);
                        pOtobuspar.SetDegisenler(pOtobuspar.BslBiletNo = _Par.BslBiletNo);
                        pOtobuspar.SetDegisenler(pOtobuspar.Tutari = _Par.Tutari);
                        pOtobuspar.SetDegisenler(pOtobuspar.LogIslemNo = pType.LogIslemNo);
                        pOtobuspar.SetDegisenler(pOtobuspar.LinkId = pType.ServisKontrol.LinkNo);
                        pOtobuspar.SetDegisenler(pOtobuspar.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                        pOtobuspar.SetDegisenler(pOtobuspar.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                        sqlString = pOtobuspar.GetUpdate();
                        VtIslem.ExecuteNonQuery(sqlString);
                    }
                }
            }
        }

        /// <summary>
        /// Saves a single record. A new record is one whose ID is 0 or lower, and it gets its ID
        /// from VtDorlezaId first. The same UPDATE then writes the fields for both new and existing
        /// records.
        /// </summary>
        public GenThkOtoBilParCL KayitYaz(GenThkOtoBilParCL pIslem, ServisIstek pIstek)
        {
            string sqlString = "";
            GenThkOtoBilParCL pOtoBilPar = new GenThkOtoBilParCL();

            // Any Id of 0 or less counts as new.
            bool yeniKayit = pIslem.Id > 0 ? false : true;

            // From here on pOtoBilPar is set from pIslem, and it is the value returned at the end.
            pOtoBilPar = pIslem;
            pOtoBilPar.SetDegisenler(pOtoBilPar.LogIslemNo = pIslem.LogIslemNo);
            pOtoBilPar.SetDegisenler(pOtoBilPar.LinkId = pIstek.LinkNo);
            pOtoBilPar.SetDegisenler(pOtoBilPar.SonKayitKullaniciId = pIstek.KullaniciId);
            pOtoBilPar.SetDegisenler(pOtoBilPar.SonKayitTarihi = pIstek.SistemTarih);
            // KayitEdildimi stays false until the final UPDATE has run. If ExecuteNonQuery throws,
            // the method exits with the exception and never sets it true.
            pOtoBilPar.KayitEdildimi = false;

            //Kullanici degistirmemeli.
            pOtoBilPar.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            pOtoBilPar.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Only an Id of exactly 0 gets a new ID. With Id -1, yeniKayit is true but nothing is
            // allocated, so the UPDATE below is built with Id -1.
            if (yeniKayit && pIslem.Id == 0)
            {
                KentIdReturn kentId = new KentIdReturn();

                kentId = VtIslem.VtDorlezaId("GENTHKOTOBILPAR", new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() {
                                                                                     new KentColumn() { ColAd = "YILI", ColValue = pIslem.Yili },
                                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SBTVERGIKALEMIID",ColValue = pIslem.SbtVergiKalemiId}
                                                                                        },
                    new List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                    new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = pIstek.SistemTarih},
                                                    new BelmeRo.WS.Vt.KentColumn() {ColAd = "LOGISLEMNO",ColValue = pIslem.LogIslemNo} }
                  );

                // The allocated key becomes the object's Id, so GetUpdate writes the remaining
                // fields onto the row VtDorlezaId created.
                pOtoBilPar.SetDegisenler(pOtoBilPar.Id = kentId.PkValue);
            }

           sqlString = pOtoBilPar.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlString);
            pOtoBilPar.KayitEdildimi = true;
            return pOtoBilPar;
        }
        /// <summary>
        /// paramAramaTuru chooses the filter and order. Type 1 filters KODU from paramKodu upward,
        /// type 2 filters by year, type 3 matches names beginning with paramAdi and type 4 names
        /// containing it. Any other value returns every row with ID &gt; 0, unsorted. paramAdi is
        /// read through Length for types 3 and 4, so it must not be null there.
        /// </summary>
        public DataTable OtobusBiletListe(int paramAramaTuru, Int64 paramKodu, int Yili, string paramAdi)
        {
            int _guncelAramaTuru = paramAramaTuru;
            Int64 _ilkKodu = paramKodu;
            string _ilkAdi = paramAdi;
            int _uzunluk = 0;

            string sqlstring = "Select *  " +
                " FROM GENTHKOTOBILPAR " +
                " WHERE ID > 0  ";

            if (_guncelAramaTuru == 1)
            {
                if (_ilkKodu > 0)
                {
                    sqlstring = sqlstring + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(_ilkKodu);
                }
                sqlstring = sqlstring + " ORDER BY SBTVERGIKALEMIID";
            }
            if (_guncelAramaTuru == 2)
            {
                if (Yili > 0)
                {
                    // For type 2, the year filter is added when a year is given. A year of 0 lists
                    // all years.
                    sqlstring = sqlstring + " AND YILI = " + SqlVtIslem.SqlKolonEkle(Yili);
                }
                sqlstring = sqlstring + " ORDER BY SBTVERGIKALEMIID";
            }
            if (_guncelAramaTuru == 3)
            {
                if (_ilkAdi.Length > 0)
                {
                    _uzunluk = _ilkAdi.Length;
                    // Oracle treats a SUBSTR start position of 0 as 1, so this compares the first
                    // N characters of ADI with the search text. For 'ABC', N is 3 and an ADI of
                    // 'ABCDE' matches.
                    sqlstring = sqlstring + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(_uzunluk) + ") = " + SqlVtIslem.SqlKolonEkle(_ilkAdi);
                }
                sqlstring = sqlstring + " ORDER BY ADI";
            }
            if (_guncelAramaTuru == 4)
            {
                if (_ilkAdi.Length > 0)
                {
                    // The % wildcards on both sides make LIKE match the text anywhere in ADI; for
                    // example, 'BIL' becomes '%BIL%'.
                    _ilkAdi = "%" + _ilkAdi + "%";
                    sqlstring = sqlstring + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(_ilkAdi);
                }
                sqlstring = sqlstring + " ORDER BY ADI";
            }
            DataTable dtbl = VtIslem.ExecuteReader(sqlstring);
            // A DataTable needs a TableName to be serialized, so the result is named after the
            // table it was read from.
            dtbl.TableName = "GENTHKOTOBILPAR";
            return dtbl;

        }

    }
}
