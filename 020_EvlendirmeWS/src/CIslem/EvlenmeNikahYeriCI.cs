/*
 * Manages the wedding place list in the EVLENDIRMENIKAHYERI table, where every query only
 * considers rows with ID > 0 and KODU > 0. gridDoldur and Liste search by a name prefix: one
 * returns a DataSet, the other returns a numbered list of beans reloaded through OkuId. OkuId and
 * OkuKey read one record, OkuSonKod proposes the next code, and KayitKonumlan moves to the first,
 * previous, next or last code. Kayit creates the row with VtDorlezaId, which also returns the code
 * to store, and then runs the bean's update. Iptal stamps the row, deletes it and writes a delete
 * entry to Log.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Evlendirme.WS.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Evlendirme.WS.CIslem
{
    public class EvlenmeNikahYeriCI
    {
        /// <summary>
        /// Search type 2 with a non-empty name filters by name prefix. Any other search type
        /// returns every place, unsorted. paramAdi must not be null when the search type is 2,
        /// because its Length is read.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet sVeriler = new DataSet();

            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int adisayisi = 0;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            string SqlKomut = "";
            SqlKomut = " SELECT ID,KODU,ADI "
                     + " FROM EVLENDIRMENIKAHYERI "
                     + " WHERE ID>0 AND KODU>0 ";

            if (aramaTuru == 2)//Secilen Arama Kodu Ada Göre ise
            {
                if (adi.Length > 0)
                {
                    adisayisi = adi.Length;
                    // The name is upper-cased and any single quote is doubled inside the literal.
                    // For example "salon" gives SubStr(ADI, 0, 5) LIKE 'SALON%', comparing only
                    // the first five characters of ADI.
                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adisayisi) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
            }
            vtBaglan.CmdIslem.CommandText = SqlKomut;

            // The grid is filled by its own adapter from the connection string rather than through
            // CmdIslem, and the table in the DataSet is named EVLENDIRMENIKAHYERI.
            OracleDataAdapter dap = new OracleDataAdapter(SqlKomut, vtBaglan.ConnetionString);
            dap.Fill(sVeriler, "EVLENDIRMENIKAHYERI");

            vtBaglan.Close();
            return sVeriler;
        }


        /// <summary>
        /// Returns an empty bean with KayitVarmi false when the ID is not found or the row has KODU
        /// 0 or less.
        /// </summary>
        public EvlendirmeNikahYeriBean OkuId(Int64 id)
        {
            EvlendirmeNikahYeriBean v = new EvlendirmeNikahYeriBean();

            string sql = "SELECT * "
                       + " FROM EVLENDIRMENIKAHYERI "
                       + " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    v.KayitVarmi = true;
                    v.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    v.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]);
                    v.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]);
                    v.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    v.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    v.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    v.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    v.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);

                    v.Log = v.GetLog();
                }
            }
            return v;
        }
        /// <summary>
        /// Looks up by code and then loads the full record through OkuId. If several rows share the
        /// code, the last one read wins.
        /// </summary>
        public EvlendirmeNikahYeriBean OkuKey(Int64 kodu)
        {
            EvlendirmeNikahYeriBean rv = new EvlendirmeNikahYeriBean();
            string sql = "SELECT * "
                         + " FROM EVLENDIRMENIKAHYERI "
                         + " WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rv = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return rv;
        }

        /// <summary>
        /// Only "SONKOD" sets a query. The next free code is the highest existing code plus one,
        /// for example 8 when the highest is 7. KayitVarmi is set only when that result is
        /// positive.
        /// </summary>
        public EvlendirmeNikahYeriBean OkuSonKod(string paramIslemTuru)
        {
            EvlendirmeNikahYeriBean rv = new EvlendirmeNikahYeriBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string Komut = "";
            if (paramIslemTuru == "SONKOD")
                Komut = "Select MAX(KODU) AS KODU FROM EVLENDIRMENIKAHYERI WHERE ID > 0 AND KODU > 0 ";

            vtBaglan.CmdIslem.CommandText = Komut;
            OracleDataReader dr;
            dr = vtBaglan.CmdIslem.ExecuteReader();

            // A MAX query with no GROUP BY always returns exactly one row in Oracle, so this
            // branch runs even when the table has no matching rows.
            if (dr.HasRows)
                if (dr.Read())
                {
                    rv.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                    if (rv.Kodu > 0)
                        rv.KayitVarmi = true;
                }
            dr.Dispose();
            dr.Close();

            vtBaglan.Close();
            return rv;
        }
        /// <summary>
        /// Unlike the slot class, this method does not read the stored record before saving. The
        /// caller's bean is updated and returned.
        /// </summary>
        public EvlendirmeNikahYeriBean Kayit(EvlendirmeNikahYeriBean paramDefter, ServisIstek paramIstek)
        {
            String Sql = "";
            String Log = "";
            EvlendirmeNikahYeriBean rv = new EvlendirmeNikahYeriBean();
            rv = new EvlendirmeNikahYeriBean();
            rv = paramDefter;

            rv.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rv.SetDegisenlerBosalt("ILKKAYITTARIHI");

            rv.SetDegisenler(rv.LinkId = paramIstek.LinkNo);
            rv.SetDegisenler(rv.SonKayitKullaniciId = paramIstek.KullaniciId);
            rv.SetDegisenler(rv.SonKayitTarihi = paramIstek.SistemTarih);

            rv.KayitEdildimi = false;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            // A new row is created only when KayitVarmi is false and Id is 0. Otherwise only the
            // update below runs.
            if ((rv.KayitVarmi == false & ObjeDonustur.KentLong(rv.Id) == 0))
            {
                KentIdReturn dRet = new KentIdReturn();
                // IdArttirKeyArttir is given KODU as a key column with the bean's code, so
                // VtDorlezaId works out both a new ID and a code value.
                dRet = VtIslem.VtDorlezaId("EVLENDIRMENIKAHYERI", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyArttir,
                  new List<KentColumn>
                  {

                      new KentColumn()
                      {
                          ColAd="KODU",
                          ColValue= rv.Kodu
                      }

                  },
                 new List<KentColumn>
                 {
                     new KentColumn()
                     {
                         ColAd="ILKKAYITKULLANICIID",
                         ColValue=paramIstek.KullaniciId
                     },
                     new KentColumn()
                     {
                         ColAd="ILKKAYITTARIHI",
                         ColValue=paramIstek.SistemTarih
                     },
                     new KentColumn()
                     {
                         ColAd="SONKAYITKULLANICIID",
                         ColValue=paramIstek.KullaniciId
                     },
                     new KentColumn()
                     {
                         ColAd="SONKAYITTARIHI",
                         ColValue=paramIstek.SistemTarih
                     }
                 });

                rv.SetDegisenler(rv.Id = dRet.PkValue);
                // The code returned in UiValue replaces the code the caller sent, so the bean
                // always carries the value VtDorlezaId chose.
                rv.SetDegisenler(rv.Kodu = ObjeDonustur.KentLong(dRet.UiValue));
            }

            Sql = rv.GetUpdate();
            vtBaglan.CmdIslem.CommandText = Sql;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            Log = rv.GetLog();
            rv.KayitEdildimi = true;
            vtBaglan.Close();
            return rv;
        }

        /// <summary>
        /// When Id is 0 or less, nothing runs and an empty bean with IptalEdildimi false is
        /// returned.
        /// </summary>
        public EvlendirmeNikahYeriBean Iptal(EvlendirmeNikahYeriBean paramDefter, ServisIstek paramIstek)
        {
            String Sql = "";
            String sLog = "";
            EvlendirmeNikahYeriBean rv = new EvlendirmeNikahYeriBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                rv = OkuId(paramDefter.Id);
                // The log text taken before the delete becomes the "before" state in the delete
                // log. If no row was found, it stays empty.
                if (rv.KayitVarmi)
                    sLog = rv.GetLog();

                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                try
                {
                    Sql = String.Format(@"UPDATE EVLENDIRMENIKAHYERI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                               );
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (OracleException) { return paramDefter; }
                Sql = "DELETE FROM EVLENDIRMENIKAHYERI "
                       + " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                vtBaglan.CmdIslem.CommandText = Sql;
                vtBaglan.CmdIslem.ExecuteNonQuery();
                // Writes a Delete log entry for this table with the old record text and an empty
                // "after" value. TabloKayitId comes from the OkuId result, so it is 0 when the row
                // was not found.
                Log Lo = new Log();
                Lo.KentNesneId = paramIstek.KentNesneId;
                Lo.LinkId = paramIstek.LinkNo;
                Lo.Tablo = "EVLENDIRMENIKAHYERI";
                Lo.TabloKayitId = rv.Id;
                Lo.Islem = VtIslemTur.Delete;
                Lo.VeriOncekiKayit = sLog;
                Lo.VeriSonrakiKayit = "";
                Lo.LogYaz();
                rv = new EvlendirmeNikahYeriBean();
                rv.IptalEdildimi = true;
                vtBaglan.Close();
            }
            return rv;
        }
        /// <summary>
        /// Returns a bean holding only the code of the record to move to, and the caller then loads
        /// that record by code. For codes 3, 5 and 9 with paramKodu 5, KAYITONCEKI gives 3 and
        /// KAYITSONRAKI gives 9. KAYITILK and KAYITSON ignore paramKodu and give 3 and 9.
        /// </summary>
        public EvlendirmeNikahYeriBean KayitKonumlan(string paramIslemTuru, Int64 paramKodu)
        {
            EvlendirmeNikahYeriBean rv = new EvlendirmeNikahYeriBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string Komut = "";
            if (paramIslemTuru == "KAYITILK")
                Komut = "Select MIN(KODU) AS KODU FROM EVLENDIRMENIKAHYERI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                Komut = "Select MAX(KODU) AS KODU FROM EVLENDIRMENIKAHYERI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                Komut = "Select MIN(KODU) AS KODU FROM EVLENDIRMENIKAHYERI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                Komut = "Select MAX(KODU) AS KODU FROM EVLENDIRMENIKAHYERI WHERE ID > 0 AND KODU > 0 ";

            vtBaglan.CmdIslem.CommandText = Komut;
            OracleDataReader dr;
            dr = vtBaglan.CmdIslem.ExecuteReader();

            if (dr.HasRows)
                if (dr.Read())
                {
                    rv.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    // KayitVarmi is true only for a positive code, so a move past either end can
                    // be seen by the caller.
                    if (rv.Kodu > 0)
                        rv.KayitVarmi = true;
                }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return rv;
        }
        /// <summary>
        /// Uses the same name-prefix filter as gridDoldur. Results are sorted by name only for
        /// search type 2, and each row is loaded again through OkuId.
        /// </summary>
        public List<EvlendirmeNikahYeriBean> Liste(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            List<EvlendirmeNikahYeriBean> dList = new List<EvlendirmeNikahYeriBean>();
            EvlendirmeNikahYeriBean d = new EvlendirmeNikahYeriBean();
            int aramaTuru = paramAramaTuru;
            Int64 kodu = paramKodu;
            string adi = paramAdi;
            int adisayisi = 0;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            String SqlKomut = "";
            SqlKomut = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI "
                     + " FROM EVLENDIRMENIKAHYERI "
                     + " WHERE ID>0 AND KODU>0 ";

            if (aramaTuru == 2)//Secilen Arama Kodu Ada Göre ise
            {
                if (adi.Length > 0)
                {
                    adisayisi = adi.Length;
                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adisayisi) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                SqlKomut += "ORDER BY ADI";
            }
            vtBaglan.CmdIslem.CommandText = SqlKomut;

            OracleDataReader dr;
            dr = vtBaglan.CmdIslem.ExecuteReader();
            int sira = 1;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    d = new EvlendirmeNikahYeriBean();
                    d = OkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    // SiraNo is the position in the result, counted from 1 as text, and is
                    // separate from the SIRA column in the query.
                    d.SiraNo = (sira++).ToString();
                    dList.Add(d);
                }

            }
            dr.Dispose();
            dr.Close();

            vtBaglan.Close();
            return dList;
        }
    }
}
