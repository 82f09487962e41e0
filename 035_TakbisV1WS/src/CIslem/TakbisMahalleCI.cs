/*
 * Reads and saves neighbourhood rows in TAKBISMAHALLE, each with a code and a name. OkuId loads
 * one row by ID, OkuKey finds rows by KODU and reloads each through OkuId, and MahalleOku returns
 * the whole table sorted by name. Kayit stamps the object with the request's link, user and date.
 * When the object is new it creates a row keyed on KODU. It then writes the changed columns
 * through GetUpdate and logs the row's GetLog text from before and after the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using TakbisV1.Lib.CLib;
using BelmeRo.WS.Vt;

namespace TakbisV1.WS.CIslem
{
    public class TakbisMahalleCI
    {

        /// <summary>
        /// Returns an empty object with KayitVarmi false when no row has the ID.
        /// </summary>
        public TakbisMahalleCL OkuId(long id)
        {
            TakbisMahalleCL _takbisMahalle = new TakbisMahalleCL();
            string vSQL;
            // The ID passes through SqlVtIslem.SqlKolonEkle before it is joined into the SQL. ID >
            // 0 keeps rows with zero or negative IDs out.
            vSQL = "Select * FROM TAKBISMAHALLE WHERE ID > 0" +
                        " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable vDt = null;

            vDt = VtIslem.ExecuteReader(vSQL);

            if (vDt.Rows.Count > 0)
            {
                // Every matching row writes into the same object, so the last one read is kept.
                // KayitVarmi turns true only inside the loop.
                for (int a = 0; a < vDt.Rows.Count; a++)
                {
                    _takbisMahalle.KayitVarmi = true;
                    _takbisMahalle.SetDegisenler(_takbisMahalle.Id = ObjeDonustur.KentLong(vDt.Rows[a]["ID"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.Kodu = ObjeDonustur.KentDbLong(vDt.Rows[a]["KODU"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.Adi = ObjeDonustur.KentString(vDt.Rows[a]["ADI"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.Durum = ObjeDonustur.KentString(vDt.Rows[a]["DURUM"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.IlkKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[a]["ILKKAYITKULLANICIID"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.SonKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[a]["SONKAYITKULLANICIID"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.IlkKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["ILKKAYITTARIHI"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.SonKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["SONKAYITTARIHI"]));
                    _takbisMahalle.SetDegisenler(_takbisMahalle.LinkId = ObjeDonustur.KentLong(vDt.Rows[a]["LINKID"]));

                    // Log holds the GetLog text of the freshly loaded state.
                    _takbisMahalle.Log = _takbisMahalle.GetLog();
                }
            }
            return _takbisMahalle;
        }

        /// <summary>
        /// Finds the neighbourhood by its code and reuses OkuId for the load. With no match the
        /// empty object comes back, and if several rows share the code the last ID read wins.
        /// </summary>
        public TakbisMahalleCL OkuKey(long kodu)
        {
            TakbisMahalleCL _takbisMahalle = new TakbisMahalleCL();
            string vSQL;
            vSQL = "Select * FROM TAKBISMAHALLE WHERE ID > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable vDt = null;

            vDt = VtIslem.ExecuteReader(vSQL);

            if (vDt.Rows.Count > 0)
            {
                for (int a = 0; a < vDt.Rows.Count; a++)
                {
                    _takbisMahalle = this.OkuId(ObjeDonustur.KentLong(vDt.Rows[a]["ID"]));
                }
            }
            return _takbisMahalle;
        }


        public TakbisMahalleCL Kayit(TakbisMahalleCL parammahalle, ServisIstek paramIstek)
        {
            string _vSQL = "";
            string _logOncekiKayit = "";
            string _logSonrakiKayit = "";

            TakbisMahalleCL _takbisMahalle = new TakbisMahalleCL();

            int _islemTuru = (int)VtIslemTur.Update;

            if (parammahalle.KayitVarmi && parammahalle.Id > 0)
            {
                // The before image for the log is read from the stored row before any stamping.
                _takbisMahalle = this.OkuId(parammahalle.Id);
                _logOncekiKayit = _takbisMahalle.GetLog();
            }


            _takbisMahalle = new TakbisMahalleCL();
            _takbisMahalle = parammahalle;



            // The request supplies the link, last-save user and last-save date each time the row
            // is saved.
            _takbisMahalle.SetDegisenler(_takbisMahalle.LinkId = paramIstek.LinkNo);
            _takbisMahalle.SetDegisenler(_takbisMahalle.SonKayitKullaniciId = paramIstek.KullaniciId);
            _takbisMahalle.SetDegisenler(_takbisMahalle.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            _takbisMahalle.SetDegisenler(_takbisMahalle.LinkId = paramIstek.LinkNo);

            // The first-save columns are left to the insert path only, as in the other Kayit
            // methods.
            _takbisMahalle.SetDegisenlerBosalt(DBBilgileri.TAKBISMAHALLE_ILKKAYITKULLANICIID_COLUMN);
            _takbisMahalle.SetDegisenlerBosalt(DBBilgileri.TAKBISMAHALLE_ILKKAYITTARIHI_COLUMN);

            _takbisMahalle.KayitEdildimi = false;

            //LOG BİLGİLERİ
            Log _log = new Log();
            _log.KentNesneId = paramIstek.KentNesneId;
            _log.LinkId = paramIstek.LinkNo;
            _log.Tablo = _takbisMahalle.TabloAdi;


            //KAYIT İŞLEMLERİ
            if (!parammahalle.KayitVarmi && ObjeDonustur.KentLong(parammahalle.Id) == 0)
            {
                // Reached only when KayitVarmi is false and Id is 0. The code is sent as the match
                // column, and the first-save user and date as values for a created row.
                KentIdReturn _b = new KentIdReturn();

                KentColumn _kcId = new KentColumn();
                _kcId.ColAd = DBBilgileri.TAKBISMAHALLE_ID_COLUMN;
                _kcId.ColValue = 0;

                List<KentColumn> _ls = new List<KentColumn>();

                KentColumn _kc = new KentColumn();
                // KODU is the match column, so IdArttirKeySabit reuses an existing row with the same
                // code instead of adding a duplicate.
                _kc.ColAd = DBBilgileri.TAKBISMAHALLE_KODU_COLUMN;
                _kc.ColValue = _takbisMahalle.Kodu;
                _ls.Add(_kc);

                List<KentColumn> _ls1 = new List<KentColumn>();

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISMAHALLE_ILKKAYITKULLANICIID_COLUMN;
                _kc.ColValue = paramIstek.KullaniciId;
                _ls1.Add(_kc);

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISMAHALLE_ILKKAYITTARIHI_COLUMN;
                _kc.ColValue = paramIstek.SistemTarih;
                _ls1.Add(_kc);

                _b = VtIslem.VtDorlezaId("TAKBISMAHALLE", _kcId, KentIdIslemTuru.IdArttirKeySabit, _ls, _ls1);
                // The returned key becomes Id, so GetUpdate and TabloKayitId refer to that row.
                _takbisMahalle.SetDegisenler(_takbisMahalle.Id = _b.PkValue);

                _islemTuru = (int)VtIslemTur.Insert;
            }



            // On insert, this update fills Adi and the other changed columns on the row
            // VtDorlezaId returned; otherwise it changes the existing row.
            _vSQL = _takbisMahalle.GetUpdate();

            VtIslem.ExecuteNonQuery(_vSQL);

            _logSonrakiKayit = _takbisMahalle.GetLog();


            // Set after the insert branch so that a new row is logged with its real Id.
            _log.TabloKayitId = _takbisMahalle.Id;
            //LOG İŞLEMLERİ
            _log.Islem = (VtIslemTur)_islemTuru;
            _log.VeriOncekiKayit = _logOncekiKayit;
            _log.VeriSonrakiKayit = _logSonrakiKayit;
            _log.LogYaz();

            // Reached only if the update and LogYaz return normally.
            _takbisMahalle.KayitEdildimi = true;



            return _takbisMahalle;
        }

        /// <summary>
        /// Returns every row with a positive ID, sorted by ADI. The table is given a name because
        /// DataTable XML serialization fails when TableName is empty.
        /// </summary>
        public DataTable MahalleOku()
        {
            String _vSQL = "Select * FROM TAKBISMAHALLE WHERE ID >0 " +
                           "ORDER BY ADI ";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(_vSQL);

            dt.TableName = "TAKBISMAHALLE";

            return dt;
        }


    }
}
