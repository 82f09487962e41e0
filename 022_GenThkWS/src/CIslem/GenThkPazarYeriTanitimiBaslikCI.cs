/*
 * Reads, saves and steps through records of GENTHKPAZARYERITANBASLIK, each of which has an ID and
 * a numeric KODU. OkuId maps one row into a GenThkPazarYeriTanitimBaslikCL and ends by building
 * its Log, and OkuKey resolves a KODU to an ID and defers to OkuId. When the object is new, Kayit
 * first obtains an ID and KODU from VtIslem.VtDorlezaId; in every case it then writes the object
 * with the UPDATE text the object builds. OkuSonKod and KayitKonumlan return only codes, which can
 * then be loaded with OkuKey.
 */
using GenThk.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Collections.Generic;

namespace GenThk.WS.CIslem
{
    public class GenThkPazarYeriTanitimiBaslikCI
    {
        public GenThkPazarYeriTanitimBaslikCL OkuId(long id)
        {
            GenThkPazarYeriTanitimBaslikCL pazarYeriTanitimBaslik = new GenThkPazarYeriTanitimBaslikCL();


            // The id is embedded through SqlVtIslem.SqlKolonEkle. The same helper is used for
            // every caller-supplied value placed in SQL text in this class.
            string SQL = "Select * FROM GENTHKPAZARYERITANBASLIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pazarYeriTanitimBaslik.KayitVarmi = true;
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.PazarYeriSayisi = ObjeDonustur.KentLong(dt.Rows[i]["PAZARYERISAYISI"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.TahakkukSekli = ObjeDonustur.KentInt(dt.Rows[i]["TAHAKKUKSEKLI"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pazarYeriTanitimBaslik.SetDegisenler(pazarYeriTanitimBaslik.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    // GetLog is called only after every field has been assigned from the row.
                    pazarYeriTanitimBaslik.Log = pazarYeriTanitimBaslik.GetLog();
                }
            }
            return pazarYeriTanitimBaslik;
        }

        /// <summary>
        /// Looks up by KODU and reloads through OkuId, so the result is filled exactly as OkuId
        /// fills it, Log included. With no match, the new empty object is returned; with several
        /// matches, the last row's ID wins.
        /// </summary>
        public GenThkPazarYeriTanitimBaslikCL OkuKey(long kodu)
        {
            GenThkPazarYeriTanitimBaslikCL pazarYeriTanitimBaslik = new GenThkPazarYeriTanitimBaslikCL();


            string SQL = "Select * FROM GENTHKPAZARYERITANBASLIK WHERE KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pazarYeriTanitimBaslik = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return pazarYeriTanitimBaslik;
        }

        public long OkuSonKod()
        {
            long SonKod = 0;

            // Only rows with a positive ID and a positive KODU are counted, so a row with a zero
            // or negative value in either column never gives the last code.
            string SQL = "Select MAX(KODU) AS SONKODU FROM GENTHKPAZARYERITANBASLIK WHERE ID > 0 AND KODU > 0";
            SonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQL));

            return SonKod;
        }

        /// <summary>
        /// _result becomes the same reference as paramPazarYeriTanitimBaslik. The audit stamps and
        /// any new Id and Kodu therefore also land on the caller's instance.
        /// </summary>
        public GenThkPazarYeriTanitimBaslikCL Kayit(GenThkPazarYeriTanitimBaslikCL paramPazarYeriTanitimBaslik,ServisIstek paramIstek)
        {
            string _islemYoluSql = "";
            GenThkPazarYeriTanitimBaslikCL _result = new GenThkPazarYeriTanitimBaslikCL();

            _result = new GenThkPazarYeriTanitimBaslikCL();

            _result = paramPazarYeriTanitimBaslik;

            //belge log no ekleme  
            _result.SetDegisenler(_result.LogIslemNo = paramPazarYeriTanitimBaslik.LogIslemNo);

            //default alanlar

            _result.SetDegisenler(_result.LinkId = paramIstek.LinkNo);
            _result.SetDegisenler(_result.SonKayitKullaniciId = paramIstek.KullaniciId);
            _result.SetDegisenler(_result.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save columns are passed to SetDegisenlerBosalt on every save. For a new
            // record, they are supplied instead in the column list handed to VtDorlezaId below.
            _result.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _result.SetDegisenlerBosalt("ILKKAYITTARIHI");

            _result.KayitEdildimi = false;

            // A record counts as new only when it was not loaded (KayitVarmi false) and has no Id.
            // An object with an Id but KayitVarmi false skips this block and goes straight to the
            // update.
            if (_result.KayitVarmi == false && ObjeDonustur.KentLong(_result.Id) == 0)
            {
                KentIdReturn _id = new KentIdReturn();

                // VtDorlezaId receives the table, the ID column, the IdArttirKeyArttir mode, KODU
                // as key column and the initial audit and log columns. Its PkValue and UiValue
                // become the record's Id and Kodu.
                _id = VtIslem.VtDorlezaId("GENTHKPAZARYERITANBASLIK", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                    {
                        new KentColumn{ ColAd = "KODU", ColValue =  _result.Kodu}
                    },
                    new List<KentColumn>
                    {

                     new KentColumn{ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new KentColumn{ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new KentColumn{ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new KentColumn{ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new KentColumn{ColAd = "LOGISLEMNO", ColValue = paramPazarYeriTanitimBaslik.LogIslemNo}
                    });

                _result.SetDegisenler(_result.Id = _id.PkValue);
                _result.SetDegisenler(_result.Kodu = ObjeDonustur.KentLong(_id.UiValue));

            }
            // The update runs on both paths. For a new record, this statement writes the remaining
            // fields after VtDorlezaId has returned the Id.
            _islemYoluSql = _result.GetUpdate();

            VtIslem.ExecuteNonQuery(_islemYoluSql);

            _result.KayitEdildimi = true;

            return _result;
        }

        /// <summary>
        /// Returns only a Kodu, for record navigation. KAYITILK and KAYITSON give the smallest and
        /// largest positive code; KAYITONCEKI and KAYITSONRAKI give the nearest code below or above
        /// paramKodu. For codes 3, 7 and 12 and a paramKodu of 7, KAYITONCEKI yields 3 and
        /// KAYITSONRAKI yields 12. No other field is filled.
        /// </summary>
        public GenThkPazarYeriTanitimBaslikCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            GenThkPazarYeriTanitimBaslikCL _result = new GenThkPazarYeriTanitimBaslikCL();

            string SQL = "";

            if (paramIslemTuru == "KAYITILK")
            {
                SQL = "Select MIN(KODU) AS KODU FROM GENTHKPAZARYERITANBASLIK WHERE ID > 0 AND KODU > 0 ";
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                SQL = "Select MAX(KODU) AS KODU FROM GENTHKPAZARYERITANBASLIK WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SQL = "Select MIN(KODU) AS KODU FROM GENTHKPAZARYERITANBASLIK WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                SQL = "Select MAX(KODU) AS KODU FROM GENTHKPAZARYERITANBASLIK WHERE ID > 0 AND KODU > 0 ";
            }

            _result.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQL));

            // KayitVarmi is set only for a positive code. When no neighbour exists, such as
            // KAYITSONRAKI from 12 above, the flag is not set here.
            if (_result.Kodu > 0)
            {
                _result.KayitVarmi = true;
            }

            return _result;

        }
    }
}
