/*
 * Keeps staff template rows in YAZIENCUMENPERSONELSABLON, where each row carries a TIP and a KODU
 * numbered within that type. OkuId maps one row onto an EncumenPersonelSablonCL, and the key
 * lookup, the list and the save and delete paths reuse it. OkuSonKod and KayitKonumlan return only
 * a code: one proposes the next code for a type, the other moves to the first, previous, next or
 * last record. Kayit inserts a bare row through VtIslem.VtDorlezaId when the object is new, then
 * writes every field with the object's own UPDATE text. Kayit and Iptal both log a before and
 * after image through Log.
 */
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using EncumenMeclis.Lib.CLib;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CIslem
{
    public class EncumenPersonelSablonCI
    {
        /// <summary>
        /// paramAramaTuru is used as the TIP value, so the grid shows templates of one type only.
        /// Only rows with ID and KODU above zero are returned.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet result = new DataSet();
            int vAramaturu = paramAramaTuru;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string vSorgu = @" SELECT * FROM YAZIENCUMENPERSONELSABLON " +
                                                   @" WHERE ID>0 " +
                                                       @"AND KODU>0";
            vSorgu = vSorgu + @"  AND TIP=" + SqlVtIslem.SqlKolonEkle(vAramaturu);
            vt.CmdIslem.CommandText = vSorgu;
            OracleDataAdapter adapter = new OracleDataAdapter(vSorgu, vt.ConnetionString);
            adapter.Fill(result, "YAZIENCUMENPERSONELSABLON");
            vt.Close();
            return result;
        }

        /// <summary>
        /// Both ID&gt;0 and KODU&gt;0 must hold, so a row whose KODU is zero or less reads as
        /// missing, with KayitVarmi left unset.
        /// </summary>
        public EncumenPersonelSablonCL OkuId(long id)
        {
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();

            string vSorgu = @"SELECT * FROM YAZIENCUMENPERSONELSABLON " +
                              @" WHERE ID>0 AND KODU>0" +
                                    @" AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vSorgu);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    defter.SetDegisenler(defter.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    defter.SetDegisenler(defter.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    defter.SetDegisenler(defter.Tip = ObjeDonustur.KentDbLong(dt.Rows[i]["TIP"]));
                    defter.SetDegisenler(defter.EncumenId = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENID"]));
                    // ADI is read through KentDbString, while the other columns use the numeric
                    // and date converters.
                    defter.SetDegisenler(defter.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    defter.SetDegisenler(defter.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    defter.SetDegisenler(defter.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    defter.SetDegisenler(defter.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return defter;
        }

        /// <summary>
        /// Matches on code and type together. If several rows match, the loop keeps the object read
        /// for the last one; no match gives an empty object.
        /// </summary>
        public EncumenPersonelSablonCL OkuKey(long kodu, long tip)
        {
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();

            string vSorgu = @"SELECT * FROM YAZIENCUMENPERSONELSABLON " +
                                @"WHERE ID>0 AND KODU>0" +
                                    @" AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu) +
                                    @" AND TIP=" + SqlVtIslem.SqlKolonEkle(tip);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vSorgu);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }

            return defter;
        }

        /// <summary>
        /// Proposes the next code for a type as the highest KODU of that type plus one. For
        /// example, with codes 1, 4 and 7 under the type, it returns Kodu 8. Only the "SONKOD"
        /// value builds a query.
        /// </summary>
        public EncumenPersonelSablonCL OkuSonKod(string paramIslemTuru, long tip)
        {
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();
            VtBaglan vt = new VtBaglan();
            vt.Open();

            string vSorgu = "";

            if (paramIslemTuru == "SONKOD")
            {
                // MAX over no matching rows still returns one row holding NULL, so the Read below
                // succeeds even for a type with no templates yet.
                vSorgu = "Select MAX(KODU) AS KODU " +
                             "FROM YAZIENCUMENPERSONELSABLON WHERE ID > 0 AND KODU > 0" +
                                " AND TIP=" + SqlVtIslem.SqlKolonEkle(tip);

            }
            vt.CmdIslem.CommandText = vSorgu;
            OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    defter.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;

                    // Here KayitVarmi means a code above zero was produced, not that a record with
                    // that code exists.
                    if (defter.Kodu > 0)
                    {
                        defter.KayitVarmi = true;
                    }

                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return defter;
        }

        /// <summary>
        /// Saves paramDefter and returns that same instance with KayitEdildimi true. For a new
        /// record, the Kodu and Id on the returned object are the ones fixed at insert.
        /// </summary>
        public EncumenPersonelSablonCL Kayit(EncumenPersonelSablonCL paramDefter, ServisIstek paramIstek)
        {
            string vKomut = "";
            string vOncekiVeri = "";
            string vSonrakiVeri = "";
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();
            byte vBIslemTuru = (byte)VtIslemTur.Update;
            // The stored row is read before anything changes so the log can hold its earlier
            // state. For a new record, vOncekiVeri stays empty.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                defter = OkuId(paramDefter.Id);
                vOncekiVeri = defter.GetLog();
            }
            defter = new EncumenPersonelSablonCL();
            // From here on, defter is the caller's object, so every change below is visible to the
            // caller.
            defter = paramDefter;
            // The first-record user and date are dropped from the changed columns so an update
            // never overwrites them. On insert, VtDorlezaId writes them itself.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            defter.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();

            Log log = new Log();
            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = defter.TabloAdi;

            // KentIdIslemTuru.IdArttirKeyArttir, with TIP and KODU passed as key columns, hands out the code per
            // type; the code that comes back replaces the one the caller sent.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn vKentIdReturn = new KentIdReturn();
                vKentIdReturn = VtIslem.VtDorlezaId(
                                            "YAZIENCUMENPERSONELSABLON",
                                            new KentColumn()
                                            {
                                                ColAd = "ID",
                                                ColValue = 0
                                            },
                                            KentIdIslemTuru.IdArttirKeyArttir, 
                                            new List<KentColumn>()
                                            {
                                                new KentColumn() { ColAd="TIP", ColValue=defter.Tip },
                                                new KentColumn() { ColAd="KODU", ColValue=defter.Kodu }
                                            },
                                              new List<KentColumn>{
                                new KentColumn(){ColAd="ENCUMENID",ColValue=defter.EncumenId},
                                new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                                new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                                });

                defter.SetDegisenler(defter.Id = vKentIdReturn.PkValue);
                defter.SetDegisenler(defter.Kodu = ObjeDonustur.KentLong(vKentIdReturn.UiValue));
                vBIslemTuru = (byte)VtIslemTur.Insert;
            }

            // Runs for inserts and updates alike. After an insert, this UPDATE fills the remaining
            // fields, such as ADI, on the row just created.
            vKomut = defter.GetUpdate();
            vt.CmdIslem.CommandText = vKomut;
            vt.CmdIslem.ExecuteNonQuery();

            vSonrakiVeri = defter.GetLog();
            log.TabloKayitId = defter.Id;
            log.Islem = (VtIslemTur)vBIslemTuru;
            log.VeriOncekiKayit = vOncekiVeri;
            log.VeriSonrakiKayit = vSonrakiVeri;
            log.LogYaz();
            defter.KayitEdildimi = true;
            vt.Close();
            return defter;
        }

        /// <summary>
        /// Deletes the row with paramDefter.Id and returns a new empty object marked IptalEdildimi.
        /// An id of zero or less does nothing and returns an empty object without that mark.
        /// </summary>
        public EncumenPersonelSablonCL Iptal(EncumenPersonelSablonCL paramDefter, ServisIstek paramIstek)
        {
            string vKomut = "";
            string vOncekiVeri = "";
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                defter = OkuId(paramDefter.Id);
                if (defter.KayitVarmi)
                {
                    vOncekiVeri = defter.GetLog();
                }
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // The row is first stamped with the deleting user and time. If Oracle rejects
                    // this, the call returns the caller's object as it came and nothing is
                    // deleted.
                    vKomut = string.Format(@"UPDATE YAZIENCUMENPERSONELSABLON
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(vKomut);
                }
                catch (OracleException)
                {
                    return paramDefter;
                }

                vKomut = @"DELETE FROM YAZIENCUMENPERSONELSABLON " +
                             "WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                vt.CmdIslem.CommandText = vKomut;
                vt.CmdIslem.ExecuteNonQuery();


                Log log = new Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = "YAZIENCUMENPERSONELSABLON";
                // The logged id is the one OkuId read back, while the DELETE uses the caller's id.
                log.TabloKayitId = defter.Id;
                log.Islem = VtIslemTur.Delete;
                log.VeriOncekiKayit = vOncekiVeri;
                log.VeriSonrakiKayit = "";
                log.LogYaz();
                // Kayıtdan alınan bilgiler boşaltılıyor
                defter = new EncumenPersonelSablonCL();
                defter.IptalEdildimi = true;
                vt.Close();
            }
            return defter;
        }

        /// <summary>
        /// Moves through codes across all types, since no TIP filter is applied. With codes 3, 5
        /// and 9: KAYITILK gives 3, KAYITONCEKI from 5 gives 3, KAYITSONRAKI from 5 gives 9, and
        /// KAYITSON gives 9. Only the code is returned, with KayitVarmi true when it is above zero.
        /// </summary>
        public EncumenPersonelSablonCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();
            VtBaglan vt = new VtBaglan();
            vt.Open();

            string vSorgu = "";

            if (paramIslemTuru == "KAYITILK")
            {
                vSorgu = "Select MIN(KODU) AS KODU FROM YAZIENCUMENPERSONELSABLON WHERE ID > 0 AND KODU > 0 ";

            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                vSorgu = "Select MAX(KODU) AS KODU FROM YAZIENCUMENPERSONELSABLON WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                // When nothing lies beyond paramKodu, MIN or MAX still yields a single row holding
                // NULL, so Read succeeds and Kodu comes from converting that NULL.
                vSorgu = "Select MIN(KODU) AS KODU FROM YAZIENCUMENPERSONELSABLON WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            }
            if (paramIslemTuru == "KAYITSON")
            {
                vSorgu = "Select MAX(KODU) AS KODU FROM YAZIENCUMENPERSONELSABLON WHERE ID > 0 AND KODU > 0 ";

            }
            vt.CmdIslem.CommandText = vSorgu;
            OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    defter.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    if (defter.Kodu > 0)
                    {
                        defter.KayitVarmi = true;
                    }

                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return defter;
        }


        /// <summary>
        /// Builds a list of full template objects with a running SiraNo. Type 2 narrows the list by
        /// a name prefix and sorts it by name.
        /// </summary>
        public List<EncumenPersonelSablonCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<EncumenPersonelSablonCL> result = new List<EncumenPersonelSablonCL>();
            EncumenPersonelSablonCL defter = new EncumenPersonelSablonCL();

            int vAramaturu = paramAramaTuru;
            string vAraAdi = paramAdi;
            int vLength = 0;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            string vSorgu = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM YAZIENCUMENPERSONELSABLON " +
                                                    "WHERE ID>0 AND KODU>0 ";
            // Only search type 2 filters and sorts by name. Any other type returns every template
            // with ID and KODU above zero, in the order the database gives.
            if (vAramaturu == 2)
            {
                if (vAraAdi.Length > 0)
                {
                    vLength = vAraAdi.Length;
                    // Prefix match: with paramAdi "ak", the first 2 characters of ADI are compared
                    // against the parameter "AK%". Only the search text is uppercased, so ADI
                    // matches only where it is stored in capitals. Oracle SUBSTR treats a start of
                    // 0 as 1.
                    vSorgu = vSorgu + @" AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(vLength) + ") LIKE :ARAADI ";
                    vt.CmdIslem.Parameters.Add(new OracleParameter("ARAADI", vAraAdi.ToString().ToUpper() + "%"));
                }
                vSorgu += @"ORDER BY ADI";
            }
            vt.CmdIslem.CommandText = vSorgu;
            OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            int vSayi = 1;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    defter = new EncumenPersonelSablonCL();
                    // Each row is reloaded in full through OkuId, one extra query per row read.
                    defter = OkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    // SiraNo counts up from 1 in the order rows are read. Oracle assigns ROWNUM
                    // before ORDER BY, so the selected SIRA column need not follow the name sort,
                    // while this counter does.
                    defter.SiraNo = (vSayi++).ToString();
                    result.Add(defter);
                }

            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return result;
        }
    }
}
