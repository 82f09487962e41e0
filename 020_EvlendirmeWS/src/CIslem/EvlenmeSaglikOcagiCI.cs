/*
 * Runs the database work for the health-centre list kept in table EVLENDIRMESAGLIKOCAK: filtered
 * listings, single-record reads by ID or KODU, code navigation, save and delete. Every query skips
 * rows whose ID or KODU is not positive, so a bean with ID 0 and KayitVarmi unset stands for an
 * unsaved record. OkuId is the only place that maps a row onto EvlendirmeSaglikOcagiBean; OkuKey
 * and Liste find IDs and then call it. Kayit and Iptal take the record's GetLog text before and
 * after the write and pass both to Log.LogYaz, so each save or delete leaves a log entry.
 */
using Evlendirme.WS.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Data;

namespace Evlendirme.WS.CIslem
{
    public class EvlenmeSaglikOcagiCI
    {
        // GRİDVIEW FULL DOLDURUR
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dsDoldur = new DataSet();
            int aramaTurAd = paramAramaTuru;
            long aramaTurKod = paramKodu;
            string aramaTurAd2 = paramAdi;
            int aramaAdMax = 0;
            VtBaglan vb = new VtBaglan();
            vb.Open();
            // The first row is a placeholder with ID 0, KODU 0 and ADI '[Seçiniz]', added with
            // UNION ALL from DUAL. Real rows all have positive ID and KODU, so the placeholder
            // never matches one of them.
            string sqlKomut = "SELECT 0 AS ID,0 AS KODU,'[Seçiniz]' AS ADI FROM DUAL ";
            sqlKomut += "UNION ALL ";
            sqlKomut += " SELECT ID,KODU,ADI  FROM EVLENDIRMESAGLIKOCAK WHERE ID>0 AND KODU>0 ";
            //ARA
            if (aramaTurAd == 2)
            {
                // The name filter applies only when paramAramaTuru is 2 and paramAdi is not empty,
                // and paramKodu takes no part in the query. Any other search type, or an empty
                // name, returns every row. paramAdi must not be null for type 2, since its Length
                // is read.
                if (aramaTurAd2.Length > 0)
                {
                    aramaAdMax = aramaTurAd2.Length;
                    // Oracle treats a SUBSTR start of 0 as 1, so the first N characters of ADI are
                    // compared with the upper-cased input plus %, where N is the input length.
                    // Single quotes are doubled to keep the literal closed. Example: "Mer" gives
                    // SubStr(ADI,0,3) LIKE 'MER%'.
                    sqlKomut = sqlKomut + " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(aramaAdMax) + ") LIKE '" + aramaTurAd2.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
            }
            vb.CmdIslem.CommandText = sqlKomut;
            // The adapter runs sqlKomut on its own connection, built from vb.ConnetionString, and
            // fills a table named EVLENDIRMESAGLIKOCAK. vb is opened before the fill and closed
            // after it.
            Oracle.DataAccess.Client.OracleDataAdapter adapter = new Oracle.DataAccess.Client.OracleDataAdapter(sqlKomut, vb.ConnetionString);
            adapter.Fill(dsDoldur, "EVLENDIRMESAGLIKOCAK");
            vb.Close();
            return dsDoldur;
        }
        // LİSTVİEW GRİDVİEW FULL DOLDURUR
        public DataSet GridListe1(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dsDoldur = new DataSet();
            int aramaTurAd = paramAramaTuru;
            long aramaTurKod = paramKodu;
            string aramaTurAd2 = paramAdi;
            int aramaAdMax = 0;
            VtBaglan vb = new VtBaglan();
            vb.Open();
            // This is the same query as gridDoldur without the '[Seçiniz]' placeholder row, so
            // only real records come back. The name filter works the same way.
            string sqlKomut = " SELECT ID,KODU,ADI  FROM EVLENDIRMESAGLIKOCAK WHERE ID>0 AND KODU>0 ";

            //ARA
            if (aramaTurAd == 2)
            {
                if (aramaTurAd2.Length > 0)
                {
                    aramaAdMax = aramaTurAd2.Length;
                    sqlKomut = sqlKomut +
                               " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(aramaAdMax) +
                               ") LIKE '" + aramaTurAd2.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
            }

            vb.CmdIslem.CommandText = sqlKomut;
            Oracle.DataAccess.Client.OracleDataAdapter adapter = new Oracle.DataAccess.Client.OracleDataAdapter(sqlKomut, vb.ConnetionString);
            adapter.Fill(dsDoldur, "EVLENDIRMESAGLIKOCAK");
            vb.Close();
            return dsDoldur;
        }
        // OKU
        public EvlendirmeSaglikOcagiBean OkuId(long id)
        {
            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            //** SQL KOMUT OLUŞTUR
            string strSqlKomut = "SELECT * FROM EVLENDIRMESAGLIKOCAK " +
                                  " WHERE ID>0 AND KODU>0 AND ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            DataTable dtbl = null;
            //** DB KAYIT GETİR
            dtbl = VtIslem.ExecuteReader(strSqlKomut);
            //** BIND KAYIT
            if (dtbl.Rows.Count > 0)
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // KayitVarmi becomes true only when a row matches, and callers test it to tell
                    // a hit from a miss. Each pass overwrites the same fields, so if several rows
                    // matched, the last one would win.
                    Defter.KayitVarmi = true;
                    Defter.Id = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]);
                    Defter.Kodu = ObjeDonustur.KentDbLong(dtbl.Rows[i]["KODU"]);
                    Defter.Adi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ADI"]);
                    Defter.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]);
                    Defter.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]);
                    Defter.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ILKKAYITTARIHI"]);
                    Defter.SonKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["SONKAYITTARIHI"]);
                    Defter.LinkId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LINKID"]);
                    // Log is filled from GetLog only after every field is set, so it reflects the
                    // values just read.
                    Defter.Log = Defter.GetLog();
                }
            return Defter;
        }
        // OKU
        public EvlendirmeSaglikOcagiBean OkuKey(long kodu)
        {

            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            //** SQL KOMUT OLUŞTUR
            string strSqlKomut = "SELECT * FROM EVLENDIRMESAGLIKOCAK WHERE ID>0 AND KODU>0 AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dtbl = null;
            //** DB KAYIT GETİR
            dtbl = VtIslem.ExecuteReader(strSqlKomut);
            //** BIND KAYIT    
            if (dtbl.Rows.Count > 0)
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // The row found by KODU is reloaded through OkuId, so mapping stays in one
                    // place. With several matches the last is returned; with none, the empty bean
                    // comes back with KayitVarmi unset.
                    Defter = OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]));
                }
            return Defter;
        }
        

        /// <summary>
        /// Proposes the next code as MAX(KODU)+1 over valid rows; for example, a highest code of 41
        /// gives Kodu 42 and KayitVarmi true. Only "SONKOD" builds a query, and any other value
        /// leaves the command text empty.
        /// </summary>
        public EvlendirmeSaglikOcagiBean OkuSonKod(string paramIslemTuru)
        {

            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            VtBaglan vb = new VtBaglan();
            vb.Open();
            string sqlKomut = "";
            //** SON KOD
            if (paramIslemTuru == "SONKOD")
                sqlKomut = "Select MAX(KODU) AS KODU FROM EVLENDIRMESAGLIKOCAK WHERE ID > 0 AND KODU > 0 ";
            vb.CmdIslem.CommandText = sqlKomut;
            Oracle.DataAccess.Client.OracleDataReader rdr = vb.CmdIslem.ExecuteReader();
            if (rdr.HasRows)
            {
                //** GRIDE ESKI BIND EDİLİYOR
                if (rdr.Read())
                {
                    // MAX over no matching rows still returns one row holding NULL, so HasRows and
                    // Read both succeed. The result then depends on how KentDbLong converts that
                    // NULL.
                    Defter.Kodu = ((ObjeDonustur.KentDbLong(rdr["KODU"]) + 1));
                    if (Defter.Kodu > 0) Defter.KayitVarmi = true;
                }
            }
            rdr.Dispose();
            rdr.Close();
            vb.Close();
            return Defter;
        }

        // KAYIT
        public EvlendirmeSaglikOcagiBean Kayit(EvlendirmeSaglikOcagiBean paramDefter, ServisIstek paramIstek)
        {
            string sqlKomut = "";
            string oncekiKayit = "";
            string sonrakiKayit = "";
            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            // The operation type starts as Update and becomes Insert only when the new-record
            // branch below runs. The log entry records whichever was chosen.
            int iptid = (int)VtIslemTur.Update;
            //** ONCEKI KAYIT LOG
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                Defter = OkuId(paramDefter.Id);
                oncekiKayit = Defter.GetLog();
            }
            Defter = new EvlendirmeSaglikOcagiBean();
            // Defter now refers to the caller's own paramDefter object, so every change below,
            // including the new Id and Kodu, is visible to the caller. The bean created on the
            // line above is dropped.
            Defter = paramDefter;
            //** EGER İLK KAYIT NESNESI GELMİS İSE TEMİZLİYORUZ
            Defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            //** EZBER İÇİN DEĞİŞENLER OTOMATİK GÜNCELLENİYOR BUNDA
            Defter.SetDegisenler(Defter.LinkId = paramIstek.LinkNo);
            Defter.SetDegisenler(Defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            Defter.SetDegisenler(Defter.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi stays false unless both the update and the log finish. An exception on
            // the way leaves it false.
            Defter.KayitEdildimi = false;

            //** DB BAĞLANTI
            VtBaglan vb = new VtBaglan();
            vb.Open();
            //** LOG
            Log logg = new Log();
            logg.KentNesneId = paramIstek.KentNesneId;
            logg.LinkId = paramIstek.LinkNo;
            logg.Tablo = Defter.TabloAdi;
            // A record counts as new only when KayitVarmi is false and Id converts to 0.
            // VtDorlezaId then creates the row, using IdArttirKeyArttir for ID and KODU, and
            // stamps the creation and last-change columns with the request's user and system date.
            if (!Defter.KayitVarmi && (ObjeDonustur.KentLong(Defter.Id) == 0))
            {
                KentIdReturn kImr = new KentIdReturn();
                kImr = VtIslem.VtDorlezaId("EVLENDIRMESAGLIKOCAK", new KentColumn() { ColAd = "ID", ColValue = 0 },
                                        KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new KentColumn() { ColAd = "KODU", ColValue = Defter.Kodu } },
                                        new List<KentColumn>{
                                                   new KentColumn(){ColAd="ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                   new KentColumn(){ColAd="ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},

                                                   new KentColumn(){ColAd="SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                   new KentColumn(){ColAd="SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                                                               }
                    );
                // The allocated key is copied back, and Kodu is taken from kImr.UiValue rather
                // than from the value the caller sent.
                Defter.SetDegisenler(Defter.Id = kImr.PkValue);
                Defter.SetDegisenler(Defter.Kodu = ObjeDonustur.KentLong(kImr.UiValue));
                iptid = (int)VtIslemTur.Insert;
            }
            //** UPDATE SQL KOMUT OLUŞTUR
            sqlKomut = Defter.GetUpdate();
            // GetUpdate runs for new and existing records alike, after the insert branch. For a
            // new record, Defter.Id therefore already holds the allocated key when the statement
            // is built.
            vb.CmdIslem.CommandText = sqlKomut;
            vb.CmdIslem.ExecuteNonQuery();
            //** SONRAKI KAYIT LOG
            sonrakiKayit = Defter.GetLog();
            // The after-image is taken after the write, so the log pairs the old and new states
            // with the record's Id and the Insert or Update type.
            logg.TabloKayitId = Defter.Id;
            logg.Islem = (VtIslemTur)iptid;
            logg.VeriOncekiKayit = oncekiKayit;
            logg.VeriSonrakiKayit = sonrakiKayit;
            logg.LogYaz();
            Defter.KayitEdildimi = true;
            vb.Close();
            return Defter;
        }

        // İPTAL
        public EvlendirmeSaglikOcagiBean Iptal(EvlendirmeSaglikOcagiBean paramDefter, ServisIstek paramIstek)
        {
            string sqlKomut = "";
            string oncekiKayit = "";
            //** Defter
            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            // Nothing is done for an Id that is not positive. The freshly constructed bean comes
            // back without IptalEdildimi being set.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                Defter = OkuId(paramDefter.Id);
                if (Defter.KayitVarmi) oncekiKayit = Defter.GetLog();
                //** DB BAĞLANTI
                VtBaglan vb = new VtBaglan();
                vb.Open();
                //** SİL
                try {
                    // Before the row is removed, its last-change user and date are stamped with
                    // the request's values. An OracleException here returns paramDefter untouched
                    // and skips both the delete and the log.
                    sqlKomut = string.Format(@"UPDATE EVLENDIRMESAGLIKOCAK
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                       , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                       , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(sqlKomut);
                }
                catch (Oracle.DataAccess.Client.OracleException) {
                    return paramDefter;
                }

                // The DELETE runs on vb's command rather than through VtIslem. Only an
                // OracleException from the update above is caught, so an error here propagates to
                // the caller.
                sqlKomut = "DELETE FROM EVLENDIRMESAGLIKOCAK WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                vb.CmdIslem.CommandText = sqlKomut;
                vb.CmdIslem.ExecuteNonQuery();
                //** LOG
                Log logg = new Log();
                logg.KentNesneId = paramIstek.KentNesneId;
                logg.LinkId = paramIstek.LinkNo;
                logg.Tablo = "EVLENDIRMESAGLIKOCAK";
                // The entry is logged as Delete, with the before-image read by OkuId and an empty
                // after-image. If the row was not found, oncekiKayit stays empty.
                logg.TabloKayitId = Defter.Id;
                logg.Islem = VtIslemTur.Delete;
                logg.VeriOncekiKayit = oncekiKayit;
                logg.VeriSonrakiKayit = "";
                logg.LogYaz();
                //** IPTAL OLAN NESNEYİ BASLIYORUZ 
                Defter = new EvlendirmeSaglikOcagiBean();
                Defter.IptalEdildimi = true;
                vb.Close();
            }
            return Defter;
        }
        // KAYIT KONUMLAN
        public EvlendirmeSaglikOcagiBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {

            // KAYITILK and KAYITSON take the lowest and highest positive KODU. KAYITONCEKI takes
            // the largest KODU below paramKodu, and KAYITSONRAKI the smallest above it. Example:
            // with codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI gives 3 and KAYITSONRAKI gives
            // 12. Only Kodu and KayitVarmi are filled.
            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            VtBaglan vb = new VtBaglan();
            vb.Open();
            string sqlKomut = "";
            //** GRİD İLK KOD
            if (paramIslemTuru == "KAYITILK")
                sqlKomut = "Select MIN(KODU) AS KODU FROM EVLENDIRMESAGLIKOCAK WHERE ID > 0 AND KODU > 0 ";
            //** ÖNCEKİ
            if (paramIslemTuru == "KAYITONCEKI")
                sqlKomut =
                    "Select MAX(KODU) AS KODU FROM EVLENDIRMESAGLIKOCAK WHERE ID > 0 AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            //** SONRAKİ
            if (paramIslemTuru == "KAYITSONRAKI")
                sqlKomut =
                    "Select MIN(KODU) AS KODU FROM EVLENDIRMESAGLIKOCAK WHERE ID > 0 AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            //** GRİDIN SONUNU GETİRİ $$ SON KAYIT
            if (paramIslemTuru == "KAYITSON")
                sqlKomut = "Select MAX(KODU) AS KODU FROM EVLENDIRMESAGLIKOCAK WHERE ID > 0 AND KODU > 0 ";
            vb.CmdIslem.CommandText = sqlKomut;
            Oracle.DataAccess.Client.OracleDataReader rdr = vb.CmdIslem.ExecuteReader();
            if (rdr.HasRows)
            {
                //** GRIDE ESKI BIND EDİLİYOR
                if (rdr.Read())
                {
                    // At either end, MIN or MAX finds no row and yields NULL. KayitVarmi is
                    // therefore set only when the converted code is above zero.
                    Defter.Kodu = ObjeDonustur.KentDbLong(rdr["KODU"]);
                    if (Defter.Kodu > 0) Defter.KayitVarmi = true;
                }
            }
            rdr.Dispose();
            rdr.Close();
            vb.Close();
            return Defter;
        }

        // LISTE
        public List<EvlendirmeSaglikOcagiBean> Liste(int paramAramaTuru, long paramKodu, string paramAdi) 
        {
            List<EvlendirmeSaglikOcagiBean> lst = new List<EvlendirmeSaglikOcagiBean>();
            EvlendirmeSaglikOcagiBean Defter = new EvlendirmeSaglikOcagiBean();
            int aramaTurAd = paramAramaTuru;
            long aramaTurKod = paramKodu;
            string aramaTurAd2 = paramAdi;
            int aramaAdMax = 0;
            VtBaglan vb = new VtBaglan();
            vb.Open();
            string sqlKomut = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM EVLENDIRMESAGLIKOCAK WHERE ID>0 AND KODU>0 ";
             //ARA
             if (aramaTurAd == 2)
                {
                if (aramaTurAd2.Length > 0)
                    {
                    aramaAdMax = aramaTurAd2.Length;
                    sqlKomut = sqlKomut + " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(aramaAdMax) + ") LIKE '" + aramaTurAd2.ToString().ToUpper().Replace("'", "''") + "%' ";
                    }
                // Ordering by ADI is added only inside the search-type-2 branch. For other types,
                // rows come back in whatever order the database returns them.
                sqlKomut = sqlKomut + "ORDER BY ADI";
                }
            vb.CmdIslem.CommandText = sqlKomut;
            Oracle.DataAccess.Client.OracleDataReader rdr = vb.CmdIslem.ExecuteReader();
            if (rdr.HasRows)
                {
                 int sıraNo=1;
                 //** GRIDE ESKI BIND EDİLİYOR
                 while (rdr.Read()) {
		                Defter = new EvlendirmeSaglikOcagiBean();
		                // Each ID read is reloaded in full through OkuId, one extra query per row.
		                // SiraNo numbers the beans from 1, as a string, in read order.
		                Defter = OkuId(ObjeDonustur.KentDbLong(rdr["ID"]));
                        Defter.SiraNo = (sıraNo++).ToString();
		                lst.Add(Defter);
                    }
               }
            rdr.Dispose();
            rdr.Close();
            vb.Close();
            return lst;
        }
    }
}
