/*
 * Reads and saves the single row of TAKBISGENELPARAMETRE, which holds the province and district
 * IDs and names, a MEGSIS flag, the map type and the report type. OkuId reads row 1, and Kayit
 * creates that row when the object is new, then writes the changed columns through GetUpdate.
 * Kayit also writes a log entry with the row's GetLog text before and after the save, marked as an
 * insert or an update.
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
    public class TakbisGenelParametreCI
    {
        /// <summary>
        /// The id argument is not used: the query always asks for ID 1, the key Kayit gives the row
        /// it creates. A missing row yields an empty object with KayitVarmi false.
        /// </summary>
        public TakbisParametreCL OkuId(long id)
        {
            TakbisParametreCL _takbisParametre = new TakbisParametreCL();
            string vSQL;
            vSQL = "Select * FROM TAKBISGENELPARAMETRE WHERE ID > 0 AND ID =" + "1 ";
            DataTable vDt = null;

            vDt = VtIslem.ExecuteReader(vSQL);

            if (vDt.Rows.Count > 0)
            {
                for (int a = 0; a < vDt.Rows.Count; a++)
                {
                    // Columns whose names begin with TAKBIS fill IlId, IlceId, IlAdi and IlceAdi.
                    // Unlike the other readers, this one takes no Log snapshot.
                    _takbisParametre.KayitVarmi = true;
                    _takbisParametre.SetDegisenler(_takbisParametre.Id = ObjeDonustur.KentLong(vDt.Rows[a]["ID"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlId = ObjeDonustur.KentDbLong(vDt.Rows[a]["TAKBISILID"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlceId = ObjeDonustur.KentDbLong(vDt.Rows[a]["TAKBISILCEID"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.Megsisvarmi = ObjeDonustur.KentDbInt(vDt.Rows[a]["MEGSISVARMI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlAdi = ObjeDonustur.KentDbString(vDt.Rows[a]["TAKBISILADI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlceAdi = ObjeDonustur.KentDbString(vDt.Rows[a]["TAKBISILCEADI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.HaritaTuru = ObjeDonustur.KentDbInt(vDt.Rows[a]["HARITATURU"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.RaporTipi = ObjeDonustur.KentDbInt(vDt.Rows[a]["RAPORTIPI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[a]["ILKKAYITKULLANICIID"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.SonKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[a]["SONKAYITKULLANICIID"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.IlkKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["ILKKAYITTARIHI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.SonKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[a]["SONKAYITTARIHI"]));
                    _takbisParametre.SetDegisenler(_takbisParametre.LinkId = ObjeDonustur.KentLong(vDt.Rows[a]["LINKID"]));
                }
            }
            return _takbisParametre;
        }

        public TakbisParametreCL Kayit(TakbisParametreCL paramParametre, ServisIstek paramIstek)
        {
            string _vSQL = "";
            string _logOncekiKayit = "";
            string _logSonrakiKayit = "";

            TakbisParametreCL _takbisParametre = new TakbisParametreCL();

            int _islemTuru = (int)VtIslemTur.Update;

            if (paramParametre.KayitVarmi && paramParametre.Id > 0)
            {
                // For an existing row the stored state is read first, so its GetLog text can serve
                // as the before image in the log.
                _takbisParametre = this.OkuId(paramParametre.Id);
                _logOncekiKayit = _takbisParametre.GetLog();
            }


            _takbisParametre = new TakbisParametreCL();
            _takbisParametre = paramParametre;



            // Link, last-save user and last-save date are taken from the request on every save.
            _takbisParametre.SetDegisenler(_takbisParametre.LinkId = paramIstek.LinkNo);
            _takbisParametre.SetDegisenler(_takbisParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            _takbisParametre.SetDegisenler(_takbisParametre.SonKayitTarihi = paramIstek.SistemTarih);


            // As in the parcel save, the first-save columns are dropped from the changed set here.
            // They are supplied only on insert.
            _takbisParametre.SetDegisenlerBosalt(DBBilgileri.TAKBISGENELPARAMETRE_ILKKAYITKULLANICIID_COLUMN);
            _takbisParametre.SetDegisenlerBosalt(DBBilgileri.TAKBISGENELPARAMETRE_ILKKAYITTARIHI_COLUMN);

            _takbisParametre.KayitEdildimi = false;

            //LOG BİLGİLERİ
            Log _log = new Log();
            _log.KentNesneId = paramIstek.KentNesneId;
            _log.LinkId = paramIstek.LinkNo;
            _log.Tablo = _takbisParametre.TabloAdi;


            //KAYIT İŞLEMLERİ
            if (!paramParametre.KayitVarmi && ObjeDonustur.KentLong(paramParametre.Id) == 0)
            {
                // Reached only when KayitVarmi is false and Id is 0. The match list is null, so
                // only the first-save user and date are sent to VtDorlezaId.
                KentIdReturn _b = new KentIdReturn();

                KentColumn _kcId = new KentColumn();
                _kcId.ColAd = DBBilgileri.TAKBISGENELPARAMETRE_ID_COLUMN;
                // ColValue 1 fixes the key, so IdSabitKeyYok creates row 1 only if it is missing,
                // keeping a single settings row.
                _kcId.ColValue = 1;


                List<KentColumn> _ls = new List<KentColumn>();

                KentColumn _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISGENELPARAMETRE_ILKKAYITKULLANICIID_COLUMN;
                _kc.ColValue = paramIstek.KullaniciId;
                _ls.Add(_kc);

                _kc = new KentColumn();
                _kc.ColAd = DBBilgileri.TAKBISGENELPARAMETRE_ILKKAYITTARIHI_COLUMN;
                _kc.ColValue = paramIstek.SistemTarih;
                _ls.Add(_kc);

                _b = VtIslem.VtDorlezaId("TAKBISGENELPARAMETRE", _kcId, KentIdIslemTuru.IdSabitKeyYok, null, _ls);
                // Id takes the returned key, so the update and the log below point at that row.
                _takbisParametre.SetDegisenler(_takbisParametre.Id = _b.PkValue);

                _islemTuru = (int)VtIslemTur.Insert;
            }





            // Set after the insert branch so that a new row is logged under its new Id rather than
            // 0.
            _log.TabloKayitId = _takbisParametre.Id;



            _vSQL = _takbisParametre.GetUpdate();

            VtIslem.ExecuteNonQuery(_vSQL);

            // The after image is taken once the update has run, so it reflects the values just
            // written.
            _logSonrakiKayit = _takbisParametre.GetLog();


            //LOG İŞLEMLERİ
            _log.Islem = (VtIslemTur)_islemTuru;
            // Islem stays Update unless the insert branch ran. A first save is therefore logged as
            // Insert with an empty before image.
            _log.VeriOncekiKayit = _logOncekiKayit;
            _log.VeriSonrakiKayit = _logSonrakiKayit;
            _log.LogYaz();

            // Reached only when the update and LogYaz return without throwing. The object was
            // flagged false before the save began.
            _takbisParametre.KayitEdildimi = true;



            return _takbisParametre;
        }
    }
}
