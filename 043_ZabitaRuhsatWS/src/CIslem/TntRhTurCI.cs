/*
 * Manages RHTUR records, each identified by an internal ID and a positive code KODU, and maps them
 * to TntRhTurCL. gridDoldur lists records for a grid. OkuId and OkuKey load one record by ID or by
 * code. OkuSonKod and KayitKonumlan work out codes for a new entry and for
 * first/previous/next/last navigation. HerYilArtisKontrol reads a flag from the row with ID 1.
 * Kayit and Iptal read the current row through OkuId before writing, so its before-image goes into
 * the Log entry written after each change.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;

using Kent.Common;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo;
using BireyKurum.Lib.CLib;
using Oracle.DataAccess.Client;

namespace ZabitaRuhsat.WS.CIslem
{
    public class TntRhTurCI
    {
        /// <summary>
        /// A name filter is added only when paramAramaTuru is 2 and paramAdi is not empty; a null
        /// paramAdi throws at the Length check. The filter compares the first n characters of ADI
        /// against the search text, where n is the length of that text. Oracle treats a SUBSTR
        /// start of 0 as 1, so the comparison starts at the first character. For example, 'kal'
        /// gives n = 3 and the bound value 'KAL%'. Without the filter, every row with a positive ID
        /// and KODU is returned, ordered by KODU.
        /// </summary>
        public System.Data.DataSet gridDoldur(Int32 paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            Int32 AramaTuru = paramAramaTuru;
            string Adi = paramAdi;
            Int32 AdiUz = 0;

            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();
            string Sql;

            Sql = " SELECT  *  FROM RHTUR WHERE ID>0 AND KODU>0 ";

            if (AramaTuru == 2 && Adi.Length > 0)
            {
                AdiUz = Adi.Length;
                Sql = Sql + " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(AdiUz) + ") LIKE :ADI ";
            }

            Sql += "ORDER BY KODU";

            Tx.CmdIslem.CommandText = Sql;
            OracleDataAdapter da = new OracleDataAdapter(Sql, Tx.ConnetionString);
            if (AdiUz > 0)
            {
                // The search text is upper-cased, given a trailing '%' and bound as the ADI
                // parameter. The parameter is added only when the :ADI placeholder was appended
                // (AdiUz > 0), so the placeholder and its binding always appear together.
                da.SelectCommand.Parameters.Add("ADI", Adi.ToString().ToUpper() + "%");
            }
            da.Fill(ds, "RHTUR");
            Tx.Close();
            return ds;
        }// gridDoldur

        /// <summary>
        /// Uses the same loading rule as the entry reader, but a row must also have a positive
        /// KODU. A row with a valid ID and a KODU of 0 or below comes back with KayitVarmi false.
        /// Log is filled from GetLog once all fields are set, and this is the before-image that
        /// Kayit and Iptal store.
        /// </summary>
        public TntRhTurCL OkuId(Int64 id) //sadece id ile çağırıyorum, gerçi içindeki fonksiyonlar da öyle ama boş gönderiyorum
        { 
            TntRhTurCL Tur;
            Tur = new TntRhTurCL();


            string Sql = "Select * FROM RHTUR WHERE ID > 0 " +
                         "AND KODU > 0 " +
                         "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
                        


            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Tur.KayitVarmi = true;
                    Tur.SetDegisenler(Tur.Id = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    Tur.SetDegisenler(Tur.Kodu = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    Tur.SetDegisenler(Tur.Adi = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    Tur.SetDegisenler(Tur.Turu = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["TUR"]));
                    Tur.SetDegisenler(Tur.DetayGoster = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["DETAYGOSTER"]));
                    Tur.SetDegisenler(Tur.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Tur.SetDegisenler(Tur.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Tur.SetDegisenler(Tur.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Tur.SetDegisenler(Tur.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Tur.SetDegisenler(Tur.LinkId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    Tur.Log = Tur.GetLog();
                }
            }
            return Tur;
        }//OkuId

        /// <summary>
        /// Returns HER_YIL_ARTIS_YOK from the row whose ID is 1, converted with KentInt. Because
        /// Rows[0] is read without a row-count check, the call throws when no row has ID 1.
        /// </summary>
        public int HerYilArtisKontrol()
        {
            TntRhTurCL Tur;
            Tur = new TntRhTurCL();
            

            string Sql = "Select * FROM RHTUR WHERE ID=1";
            int veri;

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            veri = Kent.Common.ObjeDonustur.KentInt(dt.Rows[0]["HER_YIL_ARTIS_YOK"]);
            return veri;
        }//HerYilArtisKontrol


        /// <summary>
        /// Looks up the ID for a code, then reloads the full record through OkuId, so two queries
        /// run. When no row has that code, the empty object comes back with KayitVarmi false. When
        /// several rows share the code, the last one read is returned.
        /// </summary>
        public TntRhTurCL OkuKey(Int64 kodu)
        {
            TntRhTurCL Tur;
            Tur = new TntRhTurCL();


            string Sql = "Select * FROM RHTUR WHERE ID > 0 " +
                         "AND KODU > 0 " +                         
                         "AND KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);



            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Tur = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return Tur;
        }//OkuKey

        /// <summary>
        /// Computes the next code as the largest positive KODU plus one. NVL turns the empty-table
        /// case into 0 + 1 = 1. For example, codes 3, 7 and 12 give 13.
        /// </summary>
        public Int64 OkuSonKod()
        {
            TntRhTurCL Tur;
            Tur = new TntRhTurCL();
            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();

            Int64 veri = 0;

            string Sql = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHTUR WHERE ID > 0 " +
                         "AND KODU > 0";

            Tx.CmdIslem.CommandText = Sql;
            OracleDataReader sonucReader = Tx.CmdIslem.ExecuteReader();

            if (sonucReader.HasRows && sonucReader.Read())
            {
                veri = Kent.Common.ObjeDonustur.KentLong(sonucReader["SONKODU"]);

            }
            sonucReader.Dispose();
            sonucReader.Close();

            Tx.Close();
            return veri;
        }//OkuSonKod

        /// <summary>
        /// Follows the same save flow as the entry class: an update for a marked record with a
        /// positive ID, otherwise an insert. A new RHTUR row gets its code as well as its ID from
        /// VtDorlezaId, and Tur.Kodu is replaced with the code it returns.
        /// </summary>
        public TntRhTurCL Kayit(TntRhTurCL paramTur, ServisIstek paramIstek)
        {
            String Sql = "";
            string LogOncekiKayit = "";
            string LogSonrakiKayit = "";

            TntRhTurCL TurEski;
            TurEski = new TntRhTurCL();


            int IslemTuru = 2; //update veya  insert belirtmek için Ekle-1,Güncelle-2

            if (paramTur.KayitVarmi && paramTur.Id > 0)
            {
                TurEski = OkuId(paramTur.Id);
                LogOncekiKayit = TurEski.GetLog();
            }
            TntRhTurCL Tur;
            Tur = new TntRhTurCL();

            // Tur is the caller's own object, not a copy, so the new Id, Kodu and stamp fields set
            // below are seen by the caller.
            Tur = paramTur;



            // The first-entry user and date are passed to SetDegisenlerBosalt before GetUpdate
            // runs. For a new row they are given to VtDorlezaId together with TUR and the
            // last-change stamps.
            Tur.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Tur.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Tur.SetDegisenler(Tur.LinkId = paramIstek.LinkNo);
            Tur.SetDegisenler(Tur.SonKayitKullaniciId = paramIstek.KullaniciId);
            Tur.SetDegisenler(Tur.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            Tur.SetDegisenler(Tur.LinkId = paramIstek.LinkNo);
            Tur.KayitEdildimi = false;

            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();

            BelmeRo.WS.Vt.Log DorlezaLog;
            DorlezaLog = new BelmeRo.WS.Vt.Log();
            DorlezaLog.KentNesneId = paramIstek.KentNesneId;
            DorlezaLog.LinkId = paramIstek.LinkNo;
            DorlezaLog.Tablo = Tur.TabloAdi;

            // The insert path needs both KayitVarmi false and an ID of 0. An object with
            // KayitVarmi false but a non-zero ID skips ID allocation and goes straight to the
            // update.
            if (!paramTur.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramTur.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn re = new BelmeRo.WS.Vt.KentIdReturn();
                // The new ID is issued together with KODU under rule
                // IdArttirKeyArttir; the returned UiValue replaces the requested
                // code, so the saved code may differ from the one the caller sent.
                re = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHTUR", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = Tur.Kodu } }, new List<BelmeRo.WS.Vt.KentColumn>()
                    {new BelmeRo.WS.Vt.KentColumn() { ColAd = "TUR", ColValue = Tur.Turu },
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}});
                Tur.SetDegisenler(Tur.Id = re.PkValue);
                // Id and Kodu are both set through SetDegisenler, so the GetUpdate statement built
                // next can include the allocated values. IslemTuru 1 marks the log entry as an
                // insert.
                Tur.SetDegisenler(Tur.Kodu = Kent.Common.ObjeDonustur.KentLong(re.UiValue));
                IslemTuru = 1;
            }

            Sql = Tur.GetUpdate();
            Tx.CmdIslem.CommandText = Sql;
            Tx.CmdIslem.ExecuteNonQuery();
            LogSonrakiKayit = Tur.GetLog();

            DorlezaLog.TabloKayitId = Tur.Id;
            // The cast relies on 1 and 2 matching VtIslemTur's insert and update values, as the
            // comment on IslemTuru states.
            DorlezaLog.Islem = (BelmeRo.WS.Vt.VtIslemTur)IslemTuru;
            DorlezaLog.VeriOncekiKayit = LogOncekiKayit;
            // The log entry is filled and then written with LogYaz.
            DorlezaLog.VeriSonrakiKayit = LogSonrakiKayit;
            DorlezaLog.LogYaz();

            Tur.KayitEdildimi = true;
            Tx.Close();
            return Tur;
        }//Kaydet

        /// <summary>
        /// Iptal does nothing unless paramTur.Id is positive, and returns an empty object in that
        /// case. Otherwise it stamps the last user and date on the row, deletes it, logs a Delete
        /// with the before-image, and returns a fresh object with IptalEdildimi true.
        /// </summary>
        public TntRhTurCL Iptal(TntRhTurCL paramTur, ServisIstek paramIstek)
        {
            String Sql = "";
            string LogOncekiKayit = "";

            TntRhTurCL TurEski;
            TurEski = new TntRhTurCL();


            if (Kent.Common.ObjeDonustur.KentLong(paramTur.Id) > 0)
            {
                TurEski = OkuId(paramTur.Id);
                if (TurEski.KayitVarmi)
                {
                    LogOncekiKayit = TurEski.GetLog();
                }



                BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
                Tx.Open();

                try
                {
                    // If an OracleException comes from this stamp update, paramTur is returned
                    // with the driver message, before any delete or log entry.
                    Sql = String.Format(@"UPDATE RHTUR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur.Id)
                                         , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                         , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(Sql);

                }
                catch (OracleException t)
                {
                    paramTur.SonucAciklama = t.Message;
                    Tx.Close();
                    return paramTur;
                }

                try
                {
                    Sql = "Delete FROM RHTUR WHERE ID > 0 " +
                          "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur.Id);
                    Tx.CmdIslem.CommandText = Sql;
                    Tx.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException tx)
                {
                    // If the delete fails, the old record is returned with a message looked up
                    // from the Oracle error number, or a fixed text when that lookup gives null.
                    // No log entry is written in this case.
                    TurEski.SonucAciklama = Kent.Common.KentHata.GetHata(tx.Number) ?? "İptal edilemiyor";
                    Tx.Close();
                    return TurEski;
                }

                BelmeRo.WS.Vt.Log DorlezaLog;
                DorlezaLog = new BelmeRo.WS.Vt.Log();
                DorlezaLog.KentNesneId = paramIstek.KentNesneId;
                DorlezaLog.LinkId = paramIstek.LinkNo;
                DorlezaLog.Tablo = TurEski.TabloAdi;
                DorlezaLog.TabloKayitId = TurEski.Id;
                DorlezaLog.Islem = BelmeRo.WS.Vt.VtIslemTur.Delete;
                DorlezaLog.VeriOncekiKayit = LogOncekiKayit;
                DorlezaLog.VeriSonrakiKayit = ""; // Silinince 
                DorlezaLog.LogYaz();

                TurEski = new TntRhTurCL();
                TurEski.IptalEdildimi = true;
                Tx.Close();
            }
            return TurEski;
        }//Iptal

        /// <summary>
        /// Returns an object holding only Kodu and KayitVarmi, for moving between records. KAYITILK
        /// gives the smallest positive code, KAYITSON the largest, KAYITONCEKI the largest code
        /// below paramKodu and KAYITSONRAKI the smallest code above it. For example, with codes 2,
        /// 5 and 9 and paramKodu 5, previous gives 2 and next gives 9.
        /// </summary>
        public TntRhTurCL KayitKonumlan(string paramIslemTuru, Int64 paramKodu)
        {
            TntRhTurCL Baslik;
            Baslik = new TntRhTurCL();
            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();

            string Sql = "";
            if (paramIslemTuru == "KAYITILK")
            {
                Sql = "Select MIN(KODU) AS KODU FROM RHTUR WHERE ID > 0 " +
                            "AND KODU > 0 ";
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                Sql = "Select MAX(KODU) AS KODU FROM RHTUR WHERE ID > 0 " +
                            "AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                Sql = "Select MIN(KODU) AS KODU FROM RHTUR WHERE ID > 0 " +
                            "AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                Sql = "Select MAX(KODU) AS KODU FROM RHTUR WHERE ID > 0 " +
                            "AND KODU > 0 ";
            }

            Tx.CmdIslem.CommandText = Sql;
            OracleDataReader sonucReader = Tx.CmdIslem.ExecuteReader();


            // MIN and MAX return one row even when nothing matches, so HasRows alone does not
            // prove a record was found. KayitVarmi is set only when the converted code is above 0.
            // This also covers KAYITONCEKI, whose query has no KODU > 0 condition.
            if (sonucReader.HasRows && sonucReader.Read())
            {
                Baslik.Kodu = Kent.Common.ObjeDonustur.KentLong(sonucReader["KODU"]);
                if (Baslik.Kodu > 0)
                {
                    Baslik.KayitVarmi = true;
                }
            }
            sonucReader.Dispose();
            sonucReader.Close();

            Tx.Close();
            return Baslik;
        }//KayitKonumlan
    }//sinif
}//ns
