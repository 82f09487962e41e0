/*
 * Reads and writes rows of the EMLAKMUSTEREKLER table, each holding one person's identity details
 * and a PAY/PAYDA share under a declaration id (BVKBEYANID). The lookup methods build SQL text and
 * run it through VtIslem.ExecuteReader. Except for OkuId, they only collect matching IDs and then
 * call OkuId to load each full record into an EmlakMustereklerCL. Kayit walks the list carried by
 * an EmlakBeyanTahakkukType and, for each item, deletes, updates or creates a row depending on
 * whether a matching row exists and on the item's IptalOnayi flag. Audit columns are filled from
 * the request's ServisKontrol user, system date and link number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Emlak.Lib.CLib;
using System.Transactions;
using Emlak.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;


namespace Emlak.WS.CIslem
{
    public class EmlakMustereklerCI
    {
        /// <summary>
        /// Loads one row by primary key. Rows whose ID or BVKBEYANID is not above zero are never
        /// matched, so an id of 0, or a row without a declaration, yields the blank object built by
        /// the constructor. Callers such as Kayit tell found from not found by checking whether Id
        /// is above zero.
        /// </summary>
        public EmlakMustereklerCL OkuId(long id)
        {
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            string _sql = "Select * FROM EMLAKMUSTEREKLER WHERE ID > 0 AND BVKBEYANID > 0 AND ID = "+SqlVtIslem.SqlKolonEkle(id);
            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _sinif.KayitVarmi = true;
                    // Each assignment's value is also passed to SetDegisenler. If several rows
                    // matched, later rows overwrite earlier ones, so the last row read is
                    // returned.
                    _sinif.SetDegisenler(_sinif.Id = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ID"]));
                    _sinif.SetDegisenler(_sinif.BeyanId = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["BVKBEYANID"]));
                    _sinif.SetDegisenler(_sinif.Tc = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["TCKIMLIKNO"]));
                    _sinif.SetDegisenler(_sinif.Adi = Kent.Common.ObjeDonustur.KentString(_dt.Rows[i]["ADI"]));
                    _sinif.SetDegisenler(_sinif.Soyadi = Kent.Common.ObjeDonustur.KentString(_dt.Rows[i]["SOYADI"]));
                    _sinif.SetDegisenler(_sinif.Babaadi = Kent.Common.ObjeDonustur.KentString(_dt.Rows[i]["BABAADI"]));
                    _sinif.SetDegisenler(_sinif.Anaadi = Kent.Common.ObjeDonustur.KentString(_dt.Rows[i]["ANAADI"]));
                    _sinif.SetDegisenler(_sinif.Dogumyeri = Kent.Common.ObjeDonustur.KentString(_dt.Rows[i]["DOGUMYERI"]));
                    _sinif.SetDegisenler(_sinif.Dogumtarihi = Kent.Common.ObjeDonustur.KentDate(_dt.Rows[i]["DOGUMTARIHI"]));
                    _sinif.SetDegisenler(_sinif.Pay = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["PAY"]));
                    _sinif.SetDegisenler(_sinif.Payda = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["PAYDA"]));
                    _sinif.SetDegisenler(_sinif.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(_dt.Rows[i]["LOGISLEMNO"]));
                    _sinif.SetDegisenler(_sinif.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    _sinif.SetDegisenler(_sinif.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["SONKAYITKULLANICIID"]));
                    _sinif.SetDegisenler(_sinif.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(_dt.Rows[i]["ILKKAYITTARIHI"]));
                    _sinif.SetDegisenler(_sinif.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(_dt.Rows[i]["SONKAYITTARIHI"]));
                    _sinif.SetDegisenler(_sinif.LinkId = Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["LINKID"]));
                }
            }
            return _sinif;

        }
        /// <summary>
        /// Returns one full row of the declaration. The query has no ORDER BY, so when the
        /// declaration has several rows, the one returned is whichever the database lists last.
        /// Because OkuId also requires BVKBEYANID &gt; 0, a BeyanId of 0 or less always gives a
        /// blank object.
        /// </summary>
        public EmlakMustereklerCL OkuKey(long BeyanId)
        {
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            string _sql = "Select * FROM EMLAKMUSTEREKLER WHERE ID > 0 AND "+
                " BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BeyanId);
            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _sinif = OkuId(Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ID"]));
                }
            }
            return _sinif;
        }
        /// <summary>
        /// Finds the row matching a declaration, an identity number and an exact share. Kayit uses
        /// it to decide whether an incoming item already exists.
        /// </summary>
        public EmlakMustereklerCL OkuTcPayPayPaKey(long BeyanId, long tc,long Pay,long Payda)
        {
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            string _sql = "Select * FROM EMLAKMUSTEREKLER WHERE ID > 0 AND " +
                " BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BeyanId)+ " AND TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(tc);
            // Pay and Payda are appended with ToString, so Pay 1 and Payda 4 add " AND PAY=1 AND
            // PAYDA=4". A share sent as 2/8 therefore does not match a stored 1/4.
            _sql = _sql + " AND PAY=" + Pay.ToString() + " AND PAYDA=" + Payda.ToString();
            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _sinif = OkuId(Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ID"]));
                }
            }
            return _sinif;
        }
        /// <summary>
        /// Works like OkuTcPayPayPaKey without the share filter. If the same person holds several
        /// shares under one declaration, the last row read is returned.
        /// </summary>
        public EmlakMustereklerCL OkuTcKey(long BeyanId, long tc)
        {
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            string _sql = "Select * FROM EMLAKMUSTEREKLER WHERE ID > 0 AND " +
                " BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BeyanId) + " AND TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(tc);
            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _sinif = OkuId(Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ID"]));
                }
            }
            return _sinif;
        }
        /// <summary>
        /// Handles each item on its own: _sinif is reloaded for every item, so nothing carries over
        /// from the previous one. For example, a match with IptalOnayi set is deleted, a match
        /// without it is updated, and a missing row without it is created.
        /// </summary>
        public void Kayit(EmlakBeyanTahakkukType pType)
        {
            string _sql = "";
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            foreach (EmlakMustereklerCL item in pType.EmlakMustereklerListe)
            {
                // An Id above zero means a row with this declaration, identity number and share
                // already exists. Any BeyanId of 0 or less gives Id 0, since OkuId filters on
                // BVKBEYANID > 0.
                _sinif = OkuTcPayPayPaKey(item.BeyanId,item.Tc,item.Pay,item.Payda);
                #region iptal update
                if (_sinif.Id.KentLong() > 0 && item.IptalOnayi && item.BeyanId.KentLong() > 0)
                {
                    _sinif = OkuId(_sinif.Id.KentLong());

                    try
                    {
                        // The audit columns are stamped with this request's log number, user and
                        // date before the row is deleted. An OracleException from this update is
                        // ignored, so the delete is still attempted.
                        _sql = string.Format(@"UPDATE EMLAKMUSTEREKLER
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(_sinif.Id), SqlVtIslem.SqlKolonEkle(item.LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                        VtIslem.ExecuteNonQuery(_sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                    }
                    // Any exception from the delete is swallowed, so a cancellation never stops
                    // the loop over the remaining items.
                    _sql = "Delete FROM EMLAKMUSTEREKLER WHERE ID > 0 AND ID = " + _sinif.Id.KentLong();
                    try
                    {
                        VtIslem.ExecuteNonQuery(_sql);
                    }
                    catch (Exception)
                    {
                        //mükerrer kaydı silmeye çalıştık kabul ediyoruz
                    }

                }
                #endregion
                // After a cancellation, _sinif still carries the deleted row's Id and IptalOnayi
                // is set. Neither this branch nor the create branch runs, and control reaches the
                // empty else.
                if (_sinif.Id.KentLong() > 0 && !item.IptalOnayi && item.BeyanId.KentLong() > 0)
                {
                    long _Id = _sinif.Id;
                    _sinif = OkuId(_Id);
                    // OkuId marked every field through its own SetDegisenler calls; clearing here
                    // drops those marks, leaving only the ones set below.
                    _sinif.SetDegisenlerBosalt();
                    // item.Id takes the existing row's id; _sinif.Id already holds the same value
                    // from OkuId.
                    _sinif.SetDegisenler(item.Id = _Id);
                    _sinif.SetDegisenler(_sinif.BeyanId = item.BeyanId);
                    _sinif.SetDegisenler(_sinif.Tc = item.Tc);
                    _sinif.SetDegisenler(_sinif.Adi = item.Adi);
                    _sinif.SetDegisenler(_sinif.Soyadi = item.Soyadi);
                    _sinif.SetDegisenler(_sinif.Babaadi = item.Babaadi);
                    _sinif.SetDegisenler(_sinif.Anaadi = item.Anaadi);
                    _sinif.SetDegisenler(_sinif.Dogumyeri = item.Dogumyeri);
                    _sinif.SetDegisenler(_sinif.Dogumtarihi = item.Dogumtarihi);
                    _sinif.SetDegisenler(_sinif.Pay = item.Pay);
                    _sinif.SetDegisenler(_sinif.Payda = item.Payda);
                    _sinif.SetDegisenler(_sinif.LogIslemNo = item.LogIslemNo);
                    // LinkId and the last-record user and date come from the request's
                    // ServisKontrol, not from the item. The first-record user and date keep the
                    // values OkuId read.
                    _sinif.SetDegisenler(_sinif.LinkId = pType.ServisKontrol.LinkNo);
                    _sinif.SetDegisenler(_sinif.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    _sinif.SetDegisenler(_sinif.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    _sql = _sinif.GetUpdate();
                    VtIslem.ExecuteNonQuery(_sql);
                }
                else if (_sinif.Id.KentLong() == 0 && !item.IptalOnayi && item.BeyanId.KentLong() > 0)
                {
                    // _sinif is replaced by some existing row of the same declaration, or by a
                    // blank one. Its change marks are cleared below and every item field is
                    // reassigned, so only fields such as IlkKayitKullaniciId keep the values read
                    // here.
                    _sinif = OkuKey(item.BeyanId);
                    KentIdReturn _dr = new KentIdReturn();
                    // VtDorlezaId is given ID = 0 with the declaration and identity number as key
                    // columns, and the names and audit fields as values. The id it returns is
                    // the highest existing ID plus one (1 for an empty table).
                    _dr = VtIslem.VtDorlezaId("EMLAKMUSTEREKLER", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                        new List<KentColumn>() { 
                new KentColumn(){ColAd = "BVKBEYANID",ColValue = item.BeyanId},
                new KentColumn(){ColAd = "TCKIMLIKNO",ColValue =item.Tc}},
                        new List<KentColumn>() { 
                new KentColumn(){ColAd = "ADI",ColValue = item.Adi},
                new KentColumn(){ColAd = "SOYADI",ColValue = item.Soyadi},
                new KentColumn(){ColAd = "ILKKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                new KentColumn(){ColAd = "ILKKAYITTARIHI",ColValue = pType.ServisKontrol.SistemTarih},
                new KentColumn(){ColAd = "SONKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                new KentColumn(){ColAd = "SONKAYITTARIHI",ColValue = pType.ServisKontrol.SistemTarih},
                new KentColumn(){ColAd = "LOGISLEMNO",ColValue = item.LogIslemNo}});
                    _sinif.SetDegisenlerBosalt();
                    // The new row's id comes from _dr.PkValue. Columns not given to VtDorlezaId,
                    // such as BABAADI, PAY, PAYDA and LINKID, are sent only through the GetUpdate
                    // statement built from these assignments.
                    _sinif.SetDegisenler(_sinif.Id = _dr.PkValue);
                    _sinif.SetDegisenler(_sinif.BeyanId = item.BeyanId);
                    _sinif.SetDegisenler(_sinif.Tc = item.Tc);
                    _sinif.SetDegisenler(_sinif.Adi = item.Adi);
                    _sinif.SetDegisenler(_sinif.Soyadi = item.Soyadi);
                    _sinif.SetDegisenler(_sinif.Babaadi = item.Babaadi);
                    _sinif.SetDegisenler(_sinif.Anaadi = item.Anaadi);
                    _sinif.SetDegisenler(_sinif.Dogumyeri = item.Dogumyeri);
                    _sinif.SetDegisenler(_sinif.Dogumtarihi = item.Dogumtarihi);
                    _sinif.SetDegisenler(_sinif.Pay = item.Pay);
                    _sinif.SetDegisenler(_sinif.Payda = item.Payda);
                    _sinif.SetDegisenler(_sinif.LogIslemNo = item.LogIslemNo);
                    _sinif.SetDegisenler(_sinif.LinkId = pType.ServisKontrol.LinkNo);
                    _sinif.SetDegisenler(_sinif.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    _sinif.SetDegisenler(_sinif.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    _sql = _sinif.GetUpdate();
                    VtIslem.ExecuteNonQuery(_sql);
                }
                else
                {
                    // iptal onaylanan satır zaten kayıtlı değil 
                }
            }

        }
        /// <summary>
        /// Loads every row of a declaration with one OkuId call per ID, and returns an empty list
        /// when none match. Rows whose BVKBEYANID is 0 or less pass this query but are rejected by
        /// OkuId, so a call with such an id adds blank objects to the list.
        /// </summary>
        public List<EmlakMustereklerCL> BeyanIdOku(long parambeyanId)
        {
            List<EmlakMustereklerCL> _liste = new List<EmlakMustereklerCL>();
            EmlakMustereklerCL _sinif = new EmlakMustereklerCL();
            string _sql = "Select B.ID FROM EMLAKMUSTEREKLER B "+
                 " WHERE B.ID > 0 AND B.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(parambeyanId);

            // Ordering by ID gives a stable list order, unlike OkuKey, whose query has no ORDER
            // BY.
            _sql += " ORDER BY B.ID";
            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _sinif = new EmlakMustereklerCL();
                    _sinif = OkuId(Kent.Common.ObjeDonustur.KentLong(_dt.Rows[i]["ID"]));
                    _liste.Add(_sinif);
                }
            }
            return _liste;
        }

    }
}
