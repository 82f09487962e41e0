/*
 * Loads and saves rows of TAKBISADAPARSELBILGILER, the parcel record tied to a tasinmaz ID. OkuId
 * fills a TakbisAdaParselBilgiCL from one row and flags it KayitVarmi, and OkuKey finds rows by
 * TASINMAZID and hands each ID to OkuId. Kayit stamps the object with the request's link, user and
 * date. When the object is new it first creates the row through VtIslem.VtDorlezaId. It then
 * writes the changed columns with the SQL that GetUpdate builds, so the returned object's Id
 * points at the stored row.
 */
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using TakbisV1.Lib.CLib;
using BelmeRo.WS.Vt;


namespace TakbisV1.WS.CIslem
{
    public class TakbisAdaParselBilgiCI
    {
        /// <summary>
        /// Always returns a new object, never null. When no row has this ID the object keeps its
        /// defaults and KayitVarmi stays false, so callers must test KayitVarmi.
        /// </summary>
        public TakbisAdaParselBilgiCL OkuId(long id)
        {
            TakbisAdaParselBilgiCL _takbisAdaParsel = new TakbisAdaParselBilgiCL();
            string vSQL;
            // The ID value passes through SqlVtIslem.SqlKolonEkle before it is joined into the SQL
            // text. The extra ID > 0 condition keeps rows with zero or negative IDs out of every
            // read.
            vSQL = "Select * FROM TAKBISADAPARSELBILGILER WHERE ID > 0 " + 
                        " AND ID = " + SqlVtIslem.SqlKolonEkle(id) ;
            DataTable vDt = null;

            vDt = VtIslem.ExecuteReader(vSQL);

            if (vDt.Rows.Count > 0)
            {
                // Each pass writes into the same object, so if several rows came back, the last
                // one's values are kept.
                for (int a = 0; a < vDt.Rows.Count; a++)
                {
                    _takbisAdaParsel.KayitVarmi = true;
                    // Each property is assigned inside the SetDegisenler call, so the value is
                    // both stored and passed on as a change. The ALAN column lands in Alani.
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Id = ObjeDonustur.KentLong(vDt.Rows[a]["ID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Tasinmazid = ObjeDonustur.KentLong(vDt.Rows[a]["TASINMAZID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.TakbsisMahalleId = ObjeDonustur.KentDbLong(vDt.Rows[a]["TAKBISMAHALLEID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.NumcsbmId = ObjeDonustur.KentDbLong(vDt.Rows[a]["NUMCSBMID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Nitelik = ObjeDonustur.KentDbString(vDt.Rows[a]["NITELIK"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Mevkii = ObjeDonustur.KentDbString(vDt.Rows[a]["MEVKII"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Pafta = ObjeDonustur.KentDbString(vDt.Rows[a]["PAFTA"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Ada = ObjeDonustur.KentDbLong(vDt.Rows[a]["ADA"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Parsel = ObjeDonustur.KentDbString(vDt.Rows[a]["PARSEL"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Alani = ObjeDonustur.KentDbDecimal(vDt.Rows[a]["ALAN"]));
                    
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.Durum = ObjeDonustur.KentDbString(vDt.Rows[a]["DURUM"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.IlkKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[a]["ILKKAYITKULLANICIID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.SonKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[a]["SONKAYITKULLANICIID"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.IlkKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["ILKKAYITTARIHI"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.SonKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["SONKAYITTARIHI"]));
                    _takbisAdaParsel.SetDegisenler(_takbisAdaParsel.LinkId = ObjeDonustur.KentLong(vDt.Rows[a]["LINKID"]));

                    // Log keeps the GetLog text of the state just loaded, taken after every column
                    // has been set.
                    _takbisAdaParsel.Log = _takbisAdaParsel.GetLog();
                }
            }
            return _takbisAdaParsel;
        }

        /// <summary>
        /// Finds rows by tasinmaz ID, then reloads each one through OkuId, so the result is built
        /// the same way as a read by ID. With no match the empty object is returned, and with
        /// several matches the last ID read wins.
        /// </summary>
        public TakbisAdaParselBilgiCL OkuKey(long Tasinmazid)
        {
            TakbisAdaParselBilgiCL _takbisAdaParsel = new TakbisAdaParselBilgiCL();
            string vSQL;
            vSQL = "Select * FROM TAKBISADAPARSELBILGILER WHERE ID > 0 AND TASINMAZID = " + SqlVtIslem.SqlKolonEkle(Tasinmazid);
            DataTable vDt = null;

            vDt = VtIslem.ExecuteReader(vSQL);

            if (vDt.Rows.Count > 0)
            {
                for (int a = 0; a < vDt.Rows.Count; a++)
                {
                    _takbisAdaParsel = this.OkuId(ObjeDonustur.KentLong(vDt.Rows[a]["ID"]));
                }
            }
            return _takbisAdaParsel;
        }

        public TakbisAdaParselBilgiCL Kayit(TakbisAdaParselBilgiCL paramdaParsel,ServisIstek paramIstek)
        {
            string _vSQL = "";
            TakbisAdaParselBilgiCL _takbisAdaParselbilgi = new TakbisAdaParselBilgiCL();

            int _islemTuru = (int)VtIslemTur.Update;

            if (paramdaParsel.KayitVarmi && paramdaParsel.Id > 0)
            {
                _takbisAdaParselbilgi = this.OkuId(paramdaParsel.Id);
            }


            _takbisAdaParselbilgi = new TakbisAdaParselBilgiCL();
            // From here on the incoming object itself is stamped and saved, so its own changed
            // fields are what GetUpdate writes.
            _takbisAdaParselbilgi = paramdaParsel;



            // Link, last-save user and last-save date come from the request on every save, whether
            // the row is new or existing.
            _takbisAdaParselbilgi.SetDegisenler(_takbisAdaParselbilgi.LinkId = paramIstek.LinkNo);


            _takbisAdaParselbilgi.SetDegisenler(_takbisAdaParselbilgi.SonKayitKullaniciId = paramIstek.KullaniciId);

            _takbisAdaParselbilgi.SetDegisenler(_takbisAdaParselbilgi.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            _takbisAdaParselbilgi.SetDegisenler(_takbisAdaParselbilgi.LogIslemNo = paramdaParsel.LogIslemNo);


            // First-save user and date are taken out of the changed set so an update never
            // overwrites who created the row; on insert they are supplied to VtDorlezaId instead.
            _takbisAdaParselbilgi.SetDegisenlerBosalt(DBBilgileri.TAKBISADAPARSELBILGILER_ILKKAYITKULLANICIID_COLUMN);
            _takbisAdaParselbilgi.SetDegisenlerBosalt(DBBilgileri.TAKBISADAPARSELBILGILER_ILKKAYITTARIHI_COLUMN);



            _takbisAdaParselbilgi.KayitEdildimi = false;

            //LOG BİLGİLERİ
            Log _log = new Log();
            _log.KentNesneId = paramIstek.KentNesneId;
            _log.LinkId = paramIstek.LinkNo;
            _log.Tablo = _takbisAdaParselbilgi.TabloAdi;


            //KAYIT İŞLEMLERİ
            if (!paramdaParsel.KayitVarmi && ObjeDonustur.KentLong(paramdaParsel.Id) == 0)
            {
                // Only an object with KayitVarmi false and Id 0 counts as new. An object with
                // KayitVarmi false but a nonzero Id skips this branch and goes straight to the
                // update.
                KentIdReturn _b = new KentIdReturn();

                KentColumn _kcId = new KentColumn();
                _kcId.ColAd = DBBilgileri.TAKBISADAPARSELBILGILER_ID_COLUMN;
                _kcId.ColValue = 0;

                // TASINMAZID goes in the match list. The neighbourhood ID and the first-save
                // stamps go in the second list, with the same key mode TakbisMahalleCI.Kayit uses
                // for KODU.
                List<KentColumn> _ls_w = new List<KentColumn>();

                KentColumn _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISADAPARSELBILGILER_TASINMAZID_COLUMN;
                _kc.ColValue = _takbisAdaParselbilgi.Tasinmazid;
                _ls_w.Add(_kc);

                List<KentColumn> _ls_u = new List<KentColumn>();

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISADAPARSELBILGILER_TAKBISMAHALLEID_COLUMN;
                _kc.ColValue = _takbisAdaParselbilgi.TakbsisMahalleId;
                _ls_u.Add(_kc);

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISADAPARSELBILGILER_ILKKAYITKULLANICIID_COLUMN;
                _kc.ColValue = paramIstek.KullaniciId;
                _ls_u.Add(_kc);

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISADAPARSELBILGILER_ILKKAYITTARIHI_COLUMN;
                _kc.ColValue = paramIstek.SistemTarih;
                _ls_u.Add(_kc);

                _b = VtIslem.VtDorlezaId("TAKBISADAPARSELBILGILER", _kcId, KentIdIslemTuru.IdArttirKeySabit, _ls_w, _ls_u);

                // The key VtDorlezaId returns becomes Id, so the update built below targets that
                // row.
                _takbisAdaParselbilgi.SetDegisenler(
                _takbisAdaParselbilgi.Id = _b.PkValue);

                _islemTuru = (int)VtIslemTur.Insert;
            }



            // Runs on both paths. After an insert it fills the remaining changed columns on the
            // new row; otherwise it updates the existing row.
            _vSQL = _takbisAdaParselbilgi.GetUpdate();

            VtIslem.ExecuteNonQuery(_vSQL);

            return _takbisAdaParselbilgi;
        }
    }
}
