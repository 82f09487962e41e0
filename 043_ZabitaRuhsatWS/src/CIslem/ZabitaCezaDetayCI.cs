/*
 * Reads, saves and deletes ZABITADETAY rows, the dated entries that belong to one ZABITACEZAID
 * record. DetayListesi returns them as a DataSet for listing, and OkuId builds one
 * ZabitaCezaDetayCL and attaches its parent record. Kayit and Iptal reuse OkuId to capture the
 * before-image written to the audit log. For a new entry, Kayit inserts a bare row through
 * VtDorlezaId and then applies the object's generated UPDATE, so the columns marked through
 * SetDegisenler decide what reaches the table. OkuSonKod numbers codes separately for each TUR and
 * YILI.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.Vt;


namespace ZabitaRuhsat.WS.CIslem
{
    public class ZabitaCezaDetayCI
    {
        /// <summary>
        /// Lists all entries of one parent record, newest TARIH first. DECODE turns TUR values 1, 2
        /// and 3 into text labels in TURU and yields NULL for any other value. The raw TUR column
        /// is returned alongside it.
        /// </summary>
        public DataSet DetayListesi(long paramZabitaCezaID)
        {
            DataSet ds = new DataSet();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            string Select = "SELECT  ID,DECODE(TUR,1,'Açma',2,'Kapama',3,'Uyarı') AS TURU,TARIH,ISLEMYAPANPERSONEL,SONUCACIKLAMA,TUR\n";

            Select += "FROM ZABITADETAY\n";


            Select += "            WHERE ZABITACEZAID=" + SqlVtIslem.SqlKolonEkle(paramZabitaCezaID);
            Select += "ORDER BY TARIH DESC";


            vtBaglan.CmdIslem.CommandText = Select;
            OracleDataAdapter adapter = new OracleDataAdapter(Select, vtBaglan.ConnetionString);
            adapter.Fill(ds, "ZABITADETAY");
            vtBaglan.Close();

            return ds;

        }

        /// <summary>
        /// Loads one entry by ID; with no matching row, an empty object is returned and KayitVarmi
        /// is not set here. The parent record is loaded through ZabitaCezaCI.OkuId, and the
        /// SONUCACIKLAMA column is mapped to Aciklama.
        /// </summary>
        public ZabitaCezaDetayCL OkuId(long id)
        {
            ZabitaCezaDetayCL kayitsicil = new ZabitaCezaDetayCL();

            string Select = "Select * FROM ZABITADETAY WHERE ";

            Select += "  ID > 0 ";

            Select += "  AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(Select);

            if (tbl.Rows.Count > 0)
            {
                for (int index = 0; index < tbl.Rows.Count; index++)
                {

                    kayitsicil.KayitVarmi = true;

                    long sdsdsd = ObjeDonustur.KentDbLong(tbl.Rows[index]["ID"]);

                    kayitsicil.SetDegisenler(kayitsicil.Id = ObjeDonustur.KentDbLong(tbl.Rows[index]["ID"]));
                    kayitsicil.SetDegisenler(kayitsicil.ZabitaCezaId = ObjeDonustur.KentDbLong(tbl.Rows[index]["ZABITACEZAID"]));
                    kayitsicil.SetDegisenler(kayitsicil.ZabitaCezaBilgisi = new ZabitaCezaCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["ZABITACEZAID"])));
                    // If the parent lookup yields null, an empty parent object takes its place, so
                    // ZabitaCezaBilgisi is non-null after a read. This replacement is not passed
                    // through SetDegisenler.
                    if (kayitsicil.ZabitaCezaBilgisi == null)
                    {
                        kayitsicil.ZabitaCezaBilgisi = new ZabitaCeza.WS.CLib.ZabitaCezaCL();
                    }
                    kayitsicil.SetDegisenler(kayitsicil.Tur = ObjeDonustur.KentDbLong(tbl.Rows[index]["TUR"]));
                    kayitsicil.SetDegisenler(kayitsicil.Tarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["TARIH"]));
                    kayitsicil.SetDegisenler(kayitsicil.IslemYapanPersonel = ObjeDonustur.KentDbString(tbl.Rows[index]["ISLEMYAPANPERSONEL"]));
                    kayitsicil.SetDegisenler(kayitsicil.Aciklama = ObjeDonustur.KentDbString(tbl.Rows[index]["SONUCACIKLAMA"]));
                    kayitsicil.SetDegisenler((kayitsicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[index]["ILKKAYITKULLANICIID"])));
                    kayitsicil.SetDegisenler(kayitsicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[index]["SONKAYITKULLANICIID"]));
                    kayitsicil.SetDegisenler(kayitsicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["ILKKAYITTARIHI"]));
                    kayitsicil.SetDegisenler(kayitsicil.SonKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["SONKAYITTARIHI"]));
                    kayitsicil.SetDegisenler(kayitsicil.LinkId = ObjeDonustur.KentDbLong(tbl.Rows[index]["LINKID"]));
                }
            }

            return kayitsicil;
        }

        /// <summary>
        /// Returns the next code for one TUR within one year, as the highest positive KODU plus
        /// one, with NVL giving 1 when none exist. Example: TUR 2 with codes 1 and 4 in that year
        /// gives 5, whatever codes other TUR values hold. Both filters always apply; there is no
        /// all-years option here.
        /// </summary>
        public long OkuSonKod(long paramTur, long Yil)
        {

            ZabitaCezaDetayCL kayitsicil = new ZabitaCezaDetayCL();

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            long sonKod = 0;

            string Select = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM ZABITADETAY WHERE ID > 0 AND KODU > 0  AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTur) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yil);

            vtBaglan.CmdIslem.CommandText = Select;
            OracleDataReader rd = vtBaglan.CmdIslem.ExecuteReader();
            if (rd.HasRows)
            {
                if (rd.Read())
                {
                    sonKod = ObjeDonustur.KentLong(rd["SONKODU"]);
                }
            }
            rd.Dispose();
            rd.Close();

            vtBaglan.Close();

            return sonKod;
        }

        /// <summary>
        /// Saves an entry, logs it and returns the saved object with KayitEdildimi true. An
        /// existing entry (KayitVarmi true, Id above zero) is read first for the log's before-image
        /// and is logged as an update. A new one (KayitVarmi false, Id 0) is logged as an insert.
        /// </summary>
        public ZabitaCezaDetayCL Kayit(ZabitaCezaDetayCL paramSicil, ServisIstek paramIstek)
        {

            String update = "";
            String veriOncekiKayit = "";

            String veriSonrakiKayit = "";

            ZabitaCezaDetayCL eskiData = new ZabitaCezaDetayCL();


            int logIslem = (int)VtIslemTur.Update;

            if (paramSicil.KayitVarmi == true && paramSicil.Id > 0)
            {

                eskiData = OkuId(paramSicil.Id);
                veriOncekiKayit = eskiData.GetLog();

            }


            eskiData = new ZabitaCezaDetayCL();

            eskiData = paramSicil;
            // The first-record user and date are dropped from the changed set so GetUpdate does
            // not rewrite them. A new row gets them from the insert's column list.
            eskiData.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiData.SetDegisenlerBosalt("ILKKAYITTARIHI");

            eskiData.SetDegisenler(eskiData.LinkId = paramIstek.LinkNo);
            eskiData.SetDegisenler(eskiData.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiData.SetDegisenler(eskiData.SonKayitTarihi = paramIstek.SistemTarih);
            eskiData.KayitEdildimi = false;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            Log loglama = new Log();
            loglama.KentNesneId = paramIstek.KentNesneId;
            loglama.LinkId = paramIstek.LinkNo;
            loglama.Tablo = eskiData.TabloAdi;

            if (eskiData.KayitVarmi == false && ObjeDonustur.KentLong(eskiData.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                KentColumn bagSiniri = new KentColumn();
                bagSiniri.ColAd = "ID";
                bagSiniri.ColValue = 0;

                // With IdArttirKeyYok and null distinct columns, only PkValue is taken from the
                // result. Unlike the RHCANLIMUZIK save, no code is assigned here. The insert
                // writes just the parent ID, TUR and the user and date columns.
                KentIdIslemTuru kentTur = KentIdIslemTuru.IdArttirKeyYok;

                List<KentColumn> columnList = new List<KentColumn>
                {
                    new KentColumn{ColAd="ZABITACEZAID", ColValue = paramSicil.ZabitaCezaId},
                    new KentColumn{ColAd="TUR", ColValue = paramSicil.Tur},
    
                    new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn{ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih},

                };

                kentIdReturn = VtIslem.VtDorlezaId("ZABITADETAY", bagSiniri, kentTur, null, columnList);
                eskiData.SetDegisenler(eskiData.Id = kentIdReturn.PkValue);


                logIslem = (int)VtIslemTur.Insert;

            }

            // The generated UPDATE runs on both paths; for a new row it writes the remaining
            // fields onto the row just inserted.
            update = eskiData.GetUpdate();

            vtBaglan.CmdIslem.CommandText = update;
            vtBaglan.CmdIslem.ExecuteNonQuery();



            veriSonrakiKayit = eskiData.GetLog();

            loglama.TabloKayitId = eskiData.Id;
            loglama.Islem = (VtIslemTur)logIslem;
            loglama.VeriOncekiKayit = veriOncekiKayit;
            loglama.VeriSonrakiKayit = veriSonrakiKayit;
            loglama.LogYaz();

            eskiData.KayitEdildimi = true;

            vtBaglan.Close();

            return eskiData;
        }

        /// <summary>
        /// Deletes an entry after stamping it with the cancelling user and time, and logs the
        /// deletion with the stored before-image and an empty after-image. An Id of 0 or below
        /// skips everything. An OracleException during the stamping is reported through
        /// paramSicil.SonucAciklama and returns before the delete. On success, a new object with
        /// IptalEdildimi true is returned.
        /// </summary>
        public ZabitaCezaDetayCL Iptal(ZabitaCezaDetayCL paramSicil, ServisIstek paramIstek)
        {
            String update = "";

            String veriOncekiKayit = "";

            ZabitaCezaDetayCL kayitsicil = new ZabitaCezaDetayCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                kayitsicil = OkuId(paramSicil.Id);

                if (kayitsicil.KayitVarmi == true)
                {
                    veriOncekiKayit = kayitsicil.GetLog();
                }

                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                try
                {
                    update = "UPDATE ZABITADETAY\r\n" +
                            "                                        SET                                        \r\n" +
                            "                                        SONKAYITKULLANICIID = {0},\r\n" +
                            "                                        SONKAYITTARIHI = {1}                                        \r\n" +
                            "                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                    update = String.Format(update,
                          SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));


                    VtIslem.ExecuteNonQuery(update);

                }
                catch (OracleException error)
                {
                    paramSicil.SonucAciklama = error.Message;
                    return paramSicil;
                }


                update = "Delete FROM ZABITADETAY WHERE ID > 0 ";

                update += "  AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                vtBaglan.CmdIslem.CommandText = update;
                vtBaglan.CmdIslem.ExecuteNonQuery();


                Log loglama = new Log();
                loglama.KentNesneId = paramIstek.KentNesneId;
                loglama.LinkId = paramIstek.LinkNo;
                loglama.Tablo = kayitsicil.TabloAdi;
                loglama.TabloKayitId = kayitsicil.Id;
                loglama.Islem = VtIslemTur.Delete;
                loglama.VeriOncekiKayit = veriOncekiKayit;
                loglama.VeriSonrakiKayit = "";
                loglama.LogYaz();

                kayitsicil = new ZabitaCezaDetayCL();
                kayitsicil.IptalEdildimi = true;


                vtBaglan.Close();
            }
            return kayitsicil;
        }


    }
}
