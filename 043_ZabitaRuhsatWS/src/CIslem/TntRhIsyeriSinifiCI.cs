/*
 * Reads, searches, numbers, saves and deletes rows of RHISYERISINIFI, returning them as
 * TntRhIsyeriSinifiCL objects or, for a grid, as a DataSet. OkuId is the single-row loader. OkuKey
 * turns a code into an ID and hands off to it, Kayit calls it to capture the row's log text before
 * a change, and Iptal calls it before deleting. Kayit and Iptal both end by writing a Log entry
 * with the before and after log texts of the object. KayitKonumlan and OkuSonKod work on KODU
 * alone, for stepping through codes and for proposing the next one.
 */
using Kent.Common;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;

namespace ZabitaRuhsat.WS.CIslem
{
    public class TntRhIsyeriSinifiCI
    {
        /// <summary>
        /// Fills a table named RHISYERISINIFI with ID, KODU and ADI, sorted by ADI. A name filter
        /// is added only when aramaTuru is 2 and the name is not empty; any other search type
        /// returns every matching row.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dt = new DataSet();

            int aramaTuru = paramAramaTuru;

            string paramAd = paramAdi;
            int tmpLenght = 0;
            bool adParametresi = false;

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string sqlSelect = " SELECT ID,KODU,ADI  FROM RHISYERISINIFI WHERE ID>0 AND KODU>0 ";
            // A null paramAdi throws at Length here. For "ab" (length 2), the first 2 characters
            // of ADI are compared with the bound value "AB%"; Oracle treats a SubStr start of 0 as
            // 1.
            if (aramaTuru == 2 && paramAd.Length > 0)
            {
                tmpLenght = paramAd.Length;
                sqlSelect += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(tmpLenght) + ") LIKE :ADI ";
                adParametresi = true;
            }

            sqlSelect += "ORDER BY ADI";


            baglan.CmdIslem.CommandText = sqlSelect;
            // This adapter builds its own connection from the connection string and opens it for
            // Fill, so the bind variable :ADI must be attached to its SelectCommand.
            OracleDataAdapter da = new OracleDataAdapter(sqlSelect, baglan.ConnetionString);
            if (adParametresi)
            {
                // The search text is upper-cased, so it matches ADI values stored in upper case;
                // the trailing % lets LIKE accept any remainder.
                da.SelectCommand.Parameters.Add(new OracleParameter("ADI", paramAd.ToString().ToUpper() + "%"));
            }

            da.Fill(dt, "RHISYERISINIFI");
            baglan.Close();

            return dt;
        }


        /// <summary>
        /// Loads one row by ID into a new object. If no row matches, the object keeps its defaults
        /// and KayitVarmi is not set to true. Each field is assigned inside the SetDegisenler call,
        /// so the property is set and the value is passed on in one step.
        /// </summary>
        public TntRhIsyeriSinifiCL OkuId(long id)
        {
            TntRhIsyeriSinifiCL isyeriSinifi = new TntRhIsyeriSinifiCL();
            string sqlSelect;

            //ARAMA KRITERLERI
            sqlSelect = "Select * FROM RHISYERISINIFI " +
              "WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSelect);

            if (dt.Rows.Count > 0)
            {
                // If several rows came back, later rows overwrite earlier ones, so the last row
                // wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    isyeriSinifi.KayitVarmi = true;
                    isyeriSinifi.SetDegisenler(isyeriSinifi.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));

                    isyeriSinifi.SetDegisenler(isyeriSinifi.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    isyeriSinifi.SetDegisenler(isyeriSinifi.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    // Log is taken after all fields are set, so it reflects the loaded values.
                    isyeriSinifi.Log = isyeriSinifi.GetLog();

                }
            }
            return isyeriSinifi;
        }

        /// <summary>
        /// Looks up the ID for a code and then loads the full record through OkuId, which runs a
        /// second query. With no match, an empty object is returned.
        /// </summary>
        public TntRhIsyeriSinifiCL OkuKey(long kodu)
        {
            TntRhIsyeriSinifiCL isyeriSinifi = new TntRhIsyeriSinifiCL();
            string sqlSelect;

            //ARAMA KRITERLERI
            sqlSelect = "Select * FROM RHISYERISINIFI " +
              "WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSelect);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // If several rows share the code, the last row's ID decides the result.
                    isyeriSinifi = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return isyeriSinifi;
        }

        /// <summary>
        /// Returns the next code to use, not a reserved one.
        /// </summary>
        public Int64 OkuSonKod()
        {
            //BILGILERI TOPLAYACAGIMIZ NESNE
            TntRhIsyeriSinifiCL isyeriSinifi = new TntRhIsyeriSinifiCL();

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            Int64 sonKodu = 0;
            string sqlSelect;

            // NVL turns the null MAX of an empty set into 0, so with no rows the result is 1; with
            // codes 3 and 7 it is 8.
            sqlSelect = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHISYERISINIFI " +
                         "WHERE ID > 0 AND KODU > 0";
            baglan.CmdIslem.CommandText = sqlSelect;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
               sonKodu = ObjeDonustur.KentLong(dr["SONKODU"]);
            }
            dr.Dispose();
            dr.Close();
            baglan.Close();

            return sonKodu;
        }

        /// <summary>
        /// Saves an entry as an insert or an update. An existing entry is read first so its old log
        /// text can be kept. A new entry gets its ID and KODU from VtDorlezaId. Both cases then run
        /// GetUpdate and write a Log row, and the caller's own instance comes back with
        /// KayitEdildimi true.
        /// </summary>
        public TntRhIsyeriSinifiCL Kayit(TntRhIsyeriSinifiCL paramIsyeriSinifi,
            ServisIstek paramIstek)
        {

            string sql = "";
            string sqlLogOncesi = "";
            string sqlLogSonrasi = "";

            //BILGILERI TOPLAYACAGIMIZ NESNE
            TntRhIsyeriSinifiCL _isyeriSinifi = new TntRhIsyeriSinifiCL();


            int enumLogIslemTuru = (int)BelmeRo.WS.Vt.VtIslemTur.Update;

            // OkuId is used here only to fill sqlLogOncesi; the object it returns is replaced
            // right after.
            if (paramIsyeriSinifi.KayitVarmi && paramIsyeriSinifi.Id > 0)
            {
                _isyeriSinifi = OkuId(paramIsyeriSinifi.Id);
                sqlLogOncesi = _isyeriSinifi.GetLog();
            }

            _isyeriSinifi = new TntRhIsyeriSinifiCL();
            // This takes the caller's object itself, not a copy, so every change below is visible
            // to the caller.
            _isyeriSinifi = paramIsyeriSinifi;

            // Creation user and date are cleared from the changed set before the audit fields are
            // stamped. For a new row, these values go in through VtDorlezaId below.
            _isyeriSinifi.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _isyeriSinifi.SetDegisenlerBosalt("ILKKAYITTARIHI");

            _isyeriSinifi.SetDegisenler(_isyeriSinifi.LinkId = paramIstek.LinkNo);
            _isyeriSinifi.SetDegisenler(_isyeriSinifi.SonKayitKullaniciId = paramIstek.KullaniciId);
            _isyeriSinifi.SetDegisenler(_isyeriSinifi.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            _isyeriSinifi.SetDegisenler(_isyeriSinifi.LinkId = paramIstek.LinkNo);

            _isyeriSinifi.KayitEdildimi = false;

            //VERI TABANI BAGLANTISI
            VtBaglan baglan = new VtBaglan();
            baglan.Open();
            Log lg = new Log();
            lg.KentNesneId = paramIstek.KentNesneId;
            lg.LinkId = paramIstek.LinkNo;
            lg.Tablo = _isyeriSinifi.TabloAdi;

            // Only an entry with KayitVarmi false and Id 0 counts as new; the log type then
            // switches from Update to Insert.
            if (!paramIsyeriSinifi.KayitVarmi && ObjeDonustur.KentLong(paramIsyeriSinifi.Id) == 0)
            {
                KentIdReturn kentId = new KentIdReturn();
                // IdArttirKeyArttir produces a new ID (PkValue) and a new code (UiValue). The
                // first list carries KODU, and the second carries the first and last save user and
                // date.
                kentId = VtIslem.VtDorlezaId("RHISYERISINIFI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>()
                {
                    new KentColumn(){ColAd = "KODU", ColValue = _isyeriSinifi.Kodu}},
                new List<KentColumn>()
                {
                    new KentColumn(){ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn(){ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                });

                _isyeriSinifi.SetDegisenler(_isyeriSinifi.Id = kentId.PkValue);
                _isyeriSinifi.SetDegisenler(_isyeriSinifi.Kodu = ObjeDonustur.KentLong(kentId.UiValue));
                enumLogIslemTuru = (int)BelmeRo.WS.Vt.VtIslemTur.Insert;
            }

            // For a new row this runs after VtDorlezaId, so Id and Kodu already hold the newly
            // issued values.
            sql = _isyeriSinifi.GetUpdate();

            baglan.CmdIslem.CommandText = sql;
            var result = baglan.CmdIslem.ExecuteNonQuery();

            // The log text is taken after the update, so it includes a newly issued Id and Kodu.
            sqlLogSonrasi = _isyeriSinifi.GetLog();

            lg.TabloKayitId = _isyeriSinifi.Id;
            // Insert for a new entry; otherwise Update, as set at the start.
            lg.Islem = (VtIslemTur)enumLogIslemTuru; //VERI TABANI ISLEM TURU
            lg.VeriOncekiKayit = sqlLogOncesi;
            lg.VeriSonrakiKayit = sqlLogSonrasi;
            lg.LogYaz();

            _isyeriSinifi.KayitEdildimi = true;

            baglan.Close();

            return _isyeriSinifi;
        }

        /// <summary>
        /// Deletes a row by Id. It first stamps the last-save user and date, then deletes the row,
        /// then writes a Delete log with the old log text. On success it returns a fresh object
        /// with only IptalEdildimi true. With an Id of 0 or less, it returns a blank object and
        /// touches no data.
        /// </summary>
        public TntRhIsyeriSinifiCL Iptal(TntRhIsyeriSinifiCL paramIsyeriSinifi,
                               ServisIstek paramIstek)
        {

            string sql = "";
            string sqlLogOncesi = "";

            //BILGILERI TOPLAYACAGIMIZ NESNE
            TntRhIsyeriSinifiCL _isyeriSinifi = new TntRhIsyeriSinifiCL();

            if (ObjeDonustur.KentLong(paramIsyeriSinifi.Id) > 0)
            {

                _isyeriSinifi = OkuId(paramIsyeriSinifi.Id);

                // When no row exists, the before text stays empty, but the stamp, delete and log
                // still run.
                if (_isyeriSinifi.KayitVarmi)
                {
                    sqlLogOncesi = _isyeriSinifi.GetLog();
                }

                VtBaglan baglan = new VtBaglan();
                baglan.Open();

                try
                {
                    sql = String.Format(@"UPDATE RHISYERISINIFI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIsyeriSinifi.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    // This runs through VtIslem.ExecuteNonQuery, not through the connection opened
                    // above.
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException ex)
                {
                    // On failure, the caller's own object comes back carrying the Oracle message,
                    // and no delete is tried.
                    paramIsyeriSinifi.SonucAciklama = ex.Message;
                    return paramIsyeriSinifi;
                }

                try
                {
                    sql = "Delete FROM RHISYERISINIFI " +
                          "WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIsyeriSinifi.Id);


                    baglan.CmdIslem.CommandText = sql;
                    baglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // The Oracle error number is mapped through KentHata.GetHata, with a fixed
                    // text used when that returns null. The object returned here is the one read
                    // by OkuId.
                    _isyeriSinifi.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    baglan.Close();
                    return _isyeriSinifi;
                }

                //LOG YAZMA
                Log lg = new Log();
                lg.KentNesneId = paramIstek.KentNesneId;
                lg.LinkId = paramIstek.LinkNo;
                lg.Tablo = _isyeriSinifi.TabloAdi;
                lg.TabloKayitId = _isyeriSinifi.Id;
                lg.Islem = VtIslemTur.Delete; //VERI TABANI ISLEM TURU
                lg.VeriOncekiKayit = sqlLogOncesi;
                lg.VeriSonrakiKayit = "";
                lg.LogYaz();

                //islem sonucu donulen nesne
                _isyeriSinifi = new TntRhIsyeriSinifiCL();
                // The caller gets back only this flag, with no field values.
                _isyeriSinifi.IptalEdildimi = true;

                baglan.Close();

            }
            return _isyeriSinifi;
        }

        /// <summary>
        /// Steps to the first, previous, next or last code and returns an object holding only Kodu.
        /// With codes 2, 5 and 9 and paramKodu 5, KAYITONCEKI gives 2 and KAYITSONRAKI gives 9.
        /// </summary>
        public TntRhIsyeriSinifiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            TntRhIsyeriSinifiCL isyeriSinifi = new TntRhIsyeriSinifiCL();

            VtBaglan baglan = new VtBaglan();
            baglan.Open();

            string sqlSelect = "";
            // The four options are exact, case-sensitive string matches; any other value leaves
            // the command text empty.
            if (paramIslemTuru == "KAYITILK")
            {
                sqlSelect = "Select MIN(KODU) AS KODU FROM RHISYERISINIFI WHERE ID > 0 AND KODU > 0 ";
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                sqlSelect = "Select MAX(KODU) AS KODU FROM RHISYERISINIFI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sqlSelect = "Select MIN(KODU) AS KODU FROM RHISYERISINIFI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                sqlSelect = "Select MAX(KODU) AS KODU FROM RHISYERISINIFI WHERE ID > 0 AND KODU > 0 ";
            }

            baglan.CmdIslem.CommandText = sqlSelect;
            OracleDataReader dr = baglan.CmdIslem.ExecuteReader();
            // An aggregate query returns one row even when nothing matches. So the Kodu > 0 test
            // below, not HasRows, tells found from not found, for example when stepping past 9.
            if (dr.HasRows && dr.Read())
            {
                isyeriSinifi.Kodu = ObjeDonustur.KentLong(dr["KODU"]);
                if (isyeriSinifi.Kodu > 0)
                {
                    isyeriSinifi.KayitVarmi = true;
                }
            }

            dr.Dispose();
            dr.Close();

            baglan.Close();

            return isyeriSinifi;
        }
    }
}
