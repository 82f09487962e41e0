/*
 * Reads, lists, saves and deletes rows of the YAZIENCUMENPERSONELTANIM table over Oracle, and maps
 * each row to an EncumenPersonelTanimCL object. OkuId is the one place that copies columns into
 * fields. OkuKey, OkuBvkSicilID and Liste first find row ids and then call OkuId for each id.
 * Kayit and Iptal load the stored row through OkuId before they change anything, so the log they
 * write holds the state before and after the change. OkuSonKod and KayitKonumlan return only a
 * KODU value, which is used to pick the next code or to move through records in code order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using EncumenMeclis.Lib.CLib;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace EncumenMeclis.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so every call builds its own objects and connections and keeps no
    /// state between calls.
    /// </summary>
    public class EncumenPersonelTanimCI
    {
        /// <summary>
        /// Grid doldurur #KODU,#AÇIKLAMA
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet tbl = new DataSet();                                                                                                                                                           
            VtBaglan vtBaglan = new VtBaglan();                                                                                                                                                    
            vtBaglan.Open();
            string SSQL;
            // DECODE turns TIP 1 into 'Üye' and TIP 2 into 'Onay', and any other TIP into NULL.
            // ADI repeats ADISOYADI under a second name for the grid.
            SSQL = " SELECT A.*,A.ADISOYADI AS ADI,DECODE(A.TIP,1,'Üye',2,'Onay') AS TIPADI FROM YAZIENCUMENPERSONELTANIM A WHERE ID>0";

            // Search type 2 keeps only active rows that are not yet linked to encümen paramKodu.
            // For example, with paramKodu 15, a person who has a YAZIENCUMENPERSONEL row with
            // YAZIENCUMENID 15 is left out. Any other search type returns every row with ID>0.
            if (paramAramaTuru == 2)      // Aktif Olanlar 
            {
                SSQL = SSQL + "  AND A.AKTIF=1 AND NOT  EXISTS(SELECT * FROM YAZIENCUMENPERSONEL T WHERE A.ID=T.YAZIENCUMENPERSONELTANIMID AND T.YAZIENCUMENID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";
            }

            vtBaglan.CmdIslem.CommandText = SSQL;
            // This OracleDataAdapter constructor takes a connection string, so the adapter runs
            // the query over a connection of its own. It fills a DataSet table named after the
            // database table.
            OracleDataAdapter oda = new OracleDataAdapter(SSQL, vtBaglan.ConnetionString);
            oda.Fill(tbl, "YAZIENCUMENPERSONELTANIM");
            vtBaglan.Close();
            return tbl;
        }

        /// <summary>
        /// Oku Id
        /// </summary>
        public EncumenPersonelTanimCL OkuId(long id)
        {

            // When no row matches, the caller gets a fresh object with KayitVarmi false. The ID>0
            // and KODU>0 conditions also leave rows with non-positive values unread.
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();
            string SSQL;
            SSQL = "SELECT * FROM YAZIENCUMENPERSONELTANIM " +
                     " WHERE ID>0" +
                     " AND KODU>0" +
                     " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SSQL);
            if (dt.Rows.Count > 0)
            {
                // If more than one row matched, each pass overwrites the fields, so the values of
                // the last row read would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Nesne.KayitVarmi = true;

                    // Each property is assigned inside the SetDegisenler argument, so the value
                    // passed to SetDegisenler is the one just stored on the object.
                    Nesne.SetDegisenler(Nesne.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    Nesne.SetDegisenler(Nesne.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    Nesne.SetDegisenler(Nesne.AdiSoyadi = ObjeDonustur.KentDbString(dt.Rows[i]["ADISOYADI"]));
                    Nesne.SetDegisenler(Nesne.Unvani = ObjeDonustur.KentDbString(dt.Rows[i]["UNVANI"]));                    
                    Nesne.SetDegisenler(Nesne.Tip = ObjeDonustur.KentDbLong(dt.Rows[i]["TIP"]));
                    Nesne.SetDegisenler(Nesne.Aktif = ObjeDonustur.KentDbLong(dt.Rows[i]["AKTIF"]));
                    Nesne.SetDegisenler(Nesne.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Nesne.SetDegisenler(Nesne.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Nesne.SetDegisenler(Nesne.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Nesne.SetDegisenler(Nesne.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Nesne.SetDegisenler(Nesne.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));                    
                }
            }
            return Nesne;
        }

        /// <summary>
        /// OkuKey
        /// </summary>
        public EncumenPersonelTanimCL OkuKey(long kodu)
        {
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();
            string SSQL;
            SSQL = "SELECT * FROM YAZIENCUMENPERSONELTANIM WHERE ID>0 AND KODU>0" +
                " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The row is loaded again by its ID so that the column mapping stays only in
                    // OkuId. If several rows share the same KODU, the ID of the last row read
                    // wins.
                    Nesne = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));                   
                }
            }
            return Nesne;
        }


        /// <summary>
        /// OkuBvkSicilID
        /// </summary>
        public EncumenPersonelTanimCL OkuBvkSicilID(long kodu)
        {
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();
            string SSQL;
            // MAX(ID) picks the highest id among the rows with this BVKSICILID. An aggregate with
            // no GROUP BY returns one row even when nothing matches, and its ID is then NULL. What
            // follows depends on how KentDbLong converts NULL and on the ID>0 filter in OkuId.
            SSQL = "SELECT MAX(ID) AS ID FROM YAZIENCUMENPERSONELTANIM WHERE ID>0 AND KODU>0" +
                " AND BVKSICILID= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Nesne = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return Nesne;
        }

        public EncumenPersonelTanimCL OkuSonKod(string paramIslemTuru)
        {           
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string SSQL = "";
            // Only "SONKOD" builds a query here.
            if (paramIslemTuru == "SONKOD")
            {
                SSQL = "Select MAX(KODU) AS KODU FROM YAZIENCUMENPERSONELTANIM WHERE ID > 0 AND KODU > 0 ";
            }

            vtBaglan.CmdIslem.CommandText = SSQL;

            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                // The next free code is the highest positive KODU plus one. For example, if the
                // highest KODU is 41, the result is 42.
                Nesne.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                if (Nesne.Kodu > 0)
                {
                    // Here KayitVarmi means that a code was produced, not that a row with this
                    // code exists.
                    Nesne.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return Nesne;
        }

        /// <summary>
        /// Kayıt
        /// </summary>
        public EncumenPersonelTanimCL Kayit(EncumenPersonelTanimCL paramDefter, ServisIstek paramIstek)
        {
            string SSQL;
            string LOGONCEKI = "";
            string LOGSONRAKI = "";
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();

            // The log records an update unless the insert branch below changes this.
            VtIslemTur tur = VtIslemTur.Update;

            // The stored state is read for the log only when the caller marks the entry as
            // existing and gives a positive Id.
            if (paramDefter.KayitVarmi == true && paramDefter.Id > 0)
            {
                Nesne=OkuId(paramDefter.Id);
                LOGONCEKI = Nesne.GetLog();
            }
            Nesne = new EncumenPersonelTanimCL();
            // Nesne now points to the caller's own object, so every value set below, including the
            // new Id and Kodu, is also visible through paramDefter.
            Nesne = paramDefter;
            // The first-record user and date are written only by the insert call below, where they
            // come from the request's user and date.
            Nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Nesne.SetDegisenler(Nesne.LinkId = paramIstek.LinkNo);
            Nesne.SetDegisenler(Nesne.SonKayitKullaniciId = paramIstek.KullaniciId);
            Nesne.SetDegisenler(Nesne.SonKayitTarihi = paramIstek.SistemTarih);
            Nesne.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            Log log = new Log();
            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = Nesne.TabloAdi;
            // A new entry is one with KayitVarmi false and Id 0. Only then is a row inserted.
            // Otherwise tur stays Update and the row is only updated.
            if (Nesne.KayitVarmi == false && ObjeDonustur.KentLong(Nesne.Id) == 0)
            {
                KentIdReturn kent = new KentIdReturn();
                // With IdArttirKeyArttir, the id and the KODU key are both handled inside
                // VtDorlezaId. The PkValue and UiValue it returns replace Id and Kodu, so the
                // statement built next targets the new row.
                kent = VtIslem.VtDorlezaId("YAZIENCUMENPERSONELTANIM",
                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = Nesne.Kodu } },
                     new List<KentColumn>(){         new KentColumn() {ColAd="ADISOYADI", ColValue=Nesne.AdiSoyadi},
                                                     new KentColumn() {ColAd="UNVANI", ColValue=Nesne.Unvani},                                                     
                                                     new KentColumn() {ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                                                     new KentColumn() {ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                                                     new KentColumn() {ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                                                     new KentColumn() {ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih}
                     });

                Nesne.SetDegisenler(Nesne.Id = kent.PkValue);
                Nesne.SetDegisenler(Nesne.Kodu = ObjeDonustur.KentLong(kent.UiValue));
                tur = VtIslemTur.Insert;
            }
            // This runs for both new and existing entries. The insert column list above holds no
            // TIP, AKTIF or LINKID, so for a new entry these values depend on this statement.
            SSQL = Nesne.GetUpdate();            

            vtBaglan.CmdIslem.CommandText = SSQL;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            // For an insert, LOGONCEKI is still the empty string, so only the after-state is
            // logged.
            LOGSONRAKI = Nesne.GetLog();

            log.TabloKayitId = Nesne.Id;
            log.Islem = tur;
            log.VeriOncekiKayit = LOGONCEKI;
            log.VeriSonrakiKayit = LOGSONRAKI;
            log.LogYaz();
            Nesne.KayitEdildimi = true;
            vtBaglan.Close();

            return Nesne;

        }

        /// <summary>
        /// İptal
        /// </summary>
        public EncumenPersonelTanimCL Iptal(EncumenPersonelTanimCL paramDefter, ServisIstek paramIstek)
        {
            string SSQL;
            string LOGONCEKI = "";
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();
            // An Id of zero or below returns an empty object and leaves the database unchanged.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                Nesne = OkuId(paramDefter.Id);
                if (Nesne.KayitVarmi)
                {
                    LOGONCEKI = Nesne.GetLog();
                }

                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                try
                {
                    // The last-change user and date are set to this request's values before the
                    // row is deleted. If this update throws an OracleException, paramDefter is
                    // returned as it is and the DELETE is never run.
                    SSQL = string.Format(@"UPDATE YAZIENCUMENPERSONELTANIM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                                                 SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(SSQL);
                }
                catch (OracleException)
                {
                    return paramDefter;
                }
                SSQL = "DELETE FROM YAZIENCUMENPERSONELTANIM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                vtBaglan.CmdIslem.CommandText = SSQL;
                vtBaglan.CmdIslem.ExecuteNonQuery();

                Log log = new Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = "YAZIENCUMENPERSONELTANIM";
                // The logged id comes from the object read by OkuId before the delete, not from
                // paramDefter.
                log.TabloKayitId = Nesne.Id;
                log.Islem = VtIslemTur.Delete;
                log.VeriOncekiKayit = LOGONCEKI;
                // The after-state is empty because the row no longer exists.
                log.VeriSonrakiKayit = "";
                log.LogYaz();

                // The caller gets a fresh object with only IptalEdildimi set, so none of the
                // deleted values can be read from the return value.
                Nesne = new EncumenPersonelTanimCL();
                Nesne.IptalEdildimi = true;

                vtBaglan.Close();
            }
            return Nesne;
        }

        /// <summary>
        /// KayitKonumlan
        /// </summary>
        public EncumenPersonelTanimCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string SSQL = "";
            // KAYITILK gives the smallest code and KAYITSON the largest. KAYITONCEKI gives the
            // largest code below paramKodu, and KAYITSONRAKI the smallest code above it. For
            // example, with codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI gives 3 and
            // KAYITSONRAKI gives 12.
            if (paramIslemTuru == "KAYITILK")
            {
                SSQL = "Select MIN(KODU) AS KODU FROM YAZIENCUMENPERSONELTANIM WHERE ID > 0 AND KODU > 0 ";
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                // This query has no KODU>0 lower bound, but a code of zero or below still leaves
                // KayitVarmi false further down.
                SSQL = "Select MAX(KODU) AS KODU FROM YAZIENCUMENPERSONELTANIM WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SSQL = "Select MIN(KODU) AS KODU FROM YAZIENCUMENPERSONELTANIM WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                SSQL = "Select MAX(KODU) AS KODU FROM YAZIENCUMENPERSONELTANIM WHERE ID > 0 AND KODU > 0 ";
            }

            vtBaglan.CmdIslem.CommandText = SSQL;

            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                // Going past either end makes MIN or MAX return NULL. Only the code is returned,
                // and OkuKey can then load the full row for that code.
                Nesne.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                if (Nesne.Kodu > 0)
                {
                    Nesne.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return Nesne;
        }                

        /// <summary>
        /// Liste
        /// </summary>
        public List<EncumenPersonelTanimCL> Liste(int paramAramaTuru, long paramKodu,string paramAdi)
        {
            List<EncumenPersonelTanimCL> Liste = new List<EncumenPersonelTanimCL>();
            EncumenPersonelTanimCL Nesne = new EncumenPersonelTanimCL();
            int AramaTuru = paramAramaTuru;
            string Aciklama = paramAdi;
            int Karakter = 0;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string SSQL;
            // ROWNUM is assigned before ORDER BY is applied, and only ID is read from the result.
            // The order numbers come from the Sira counter instead.
            SSQL = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM YAZIENCUMENPERSONELTANIM WHERE ID>0 AND KODU>0 ";

            // For search type 2, paramAdi must not be null. Rows are filtered by name prefix and
            // sorted by ADI. Any other search type returns all rows, unfiltered and in no set
            // order.
            if (AramaTuru == 2)
            {
                if (Aciklama.Length > 0)
                {
                    Karakter = Aciklama.Length;
                    // Oracle treats a SubStr start of 0 as 1, so this takes the first Karakter
                    // characters of ADI. For example, "ali" gives SubStr(ADI,0,3) LIKE 'ALI%'.
                    // Single quotes in the input are doubled so they stay inside the literal.
                    SSQL = SSQL + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(Karakter) + ") LIKE '" + Aciklama.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                SSQL += "ORDER BY ADI";
            }            

            vtBaglan.CmdIslem.CommandText = SSQL;
            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            int Sira = 1;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    Nesne = new EncumenPersonelTanimCL();
                    // Each id is loaded again through OkuId, which costs one more query per row.
                    Nesne = OkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    // SiraNo counts from 1 in the order the reader returns rows.
                    Nesne.SiraNo = Sira++.ToString();
                    Liste.Add(Nesne);
                }

            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return Liste;
        }
    }

}
