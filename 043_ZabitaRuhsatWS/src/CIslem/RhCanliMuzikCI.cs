/*
 * Reads, saves, deletes and steps through RHCANLIMUZIK records using the shared database helpers.
 * OkuId builds a full RhCanliMuzikCL from one row and also loads the linked workplace record and
 * four officer records. OkuKey and Iptal look records up through OkuId, and Kayit uses it to
 * capture the before-image for the audit log. Kayit inserts a bare row through VtDorlezaId when
 * the record is new and then writes the object's generated UPDATE, so the columns marked through
 * SetDegisenler decide what is written. OkuSonKod and KayitKonumlan work only on KODU, optionally
 * limited to one YILI.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;


namespace ZabitaRuhsat.WS.CIslem
{
    public class RhCanliMuzikCI
    {
        /// <summary>
        /// Returns the joined row for one record as a DataSet table named RHCANLIMUZIK. The
        /// workplace and its type are inner joins, so a record whose workplace has no matching
        /// RHTUR row yields no row at all. The registry, activity-type and unit joins are Oracle
        /// outer joins marked (+), so a missing link there only leaves those columns null.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet ds = new DataSet();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            string Select = "SELECT  TR.*, A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,T.ADI AS TUR \n" +
                            "            \n" +
                            "            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T,RHCANLIMUZIK TR\n" +
                            "            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID AND TR.RHISYERIID=A.ID";


            Select += "  AND TR.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);

            Select += "ORDER BY TR.YILI,TR.KODU DESC";
            vtBaglan.CmdIslem.CommandText = Select;
            OracleDataAdapter adapter = new OracleDataAdapter(Select, vtBaglan.ConnetionString);
            adapter.Fill(ds, "RHCANLIMUZIK");
            vtBaglan.Close();

            return ds;

        }

        /// <summary>
        /// Loads one record by primary key. With no matching row, the returned object is fresh and
        /// KayitVarmi is not set to true here, and Kayit and Iptal test that flag. If several rows
        /// came back, the last one's values would win. Each value is assigned inside SetDegisenler,
        /// so the object marks it as changed. The workplace and each of the four officer records
        /// are fetched by their own OkuId calls, so one read issues several further queries.
        /// </summary>
        public RhCanliMuzikCL OkuId(long id)
        {
            RhCanliMuzikCL kayitsicil = new RhCanliMuzikCL();

            string Select = "Select * FROM RHCANLIMUZIK WHERE ID > 0 ";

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
                    kayitsicil.SetDegisenler(kayitsicil.Yili = ObjeDonustur.KentDbLong(tbl.Rows[index]["YILI"]));
                    kayitsicil.SetDegisenler(kayitsicil.Kodu = ObjeDonustur.KentDbLong(tbl.Rows[index]["KODU"]));
                    kayitsicil.SetDegisenler(kayitsicil.VerilisTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["VERILISTARIH"]));
                    kayitsicil.SetDegisenler(kayitsicil.GecerlilikTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["GECERLILIKTARIH"]));
                    kayitsicil.SetDegisenler(kayitsicil.KapanmaSaati = ObjeDonustur.KentDbString(tbl.Rows[index]["KAPANMASAAT"]));
                    kayitsicil.SetDegisenler(kayitsicil.AcilisSaati = ObjeDonustur.KentDbString(tbl.Rows[index]["ACILISSAAT"]));
                    kayitsicil.SetDegisenler(kayitsicil.IsyeriRuhsatBilgisi = new RhIsyeriCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["RHISYERIID"])));
                    kayitsicil.SetDegisenler(kayitsicil.RuhsatIptal = ObjeDonustur.KentDbLong(tbl.Rows[index]["RUHSATIPTAL"]));
                    kayitsicil.SetDegisenler(kayitsicil.IptalNedeni = ObjeDonustur.KentDbString(tbl.Rows[index]["IPTALNEDENI"]));
                    kayitsicil.SetDegisenler(kayitsicil.DilekceTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["DILEKCETARIHI"]));
                    kayitsicil.SetDegisenler(kayitsicil.KararTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["KARARTARIHI"]));
                    kayitsicil.SetDegisenler(kayitsicil.KararNo = ObjeDonustur.KentDbString(tbl.Rows[index]["KARARNO"]));
                    kayitsicil.SetDegisenler(kayitsicil.HarcTutari = ObjeDonustur.KentDbDecimal(tbl.Rows[index]["HARCTUTARI"]));
                    kayitsicil.SetDegisenler(kayitsicil.MakbuzTarihi = ObjeDonustur.KentDbDate(tbl.Rows[index]["MAKBUZTARIHI"]));
                    kayitsicil.SetDegisenler(kayitsicil.MakbuzNo = ObjeDonustur.KentDbString(tbl.Rows[index]["MAKBUZNO"]));
                    kayitsicil.SetDegisenler(kayitsicil.Aciklama = ObjeDonustur.KentDbString(tbl.Rows[index]["ACIKLAMA"]));
                    kayitsicil.SetDegisenler(kayitsicil.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["BVKSICILIDILGILIMEMUR"])));
                    kayitsicil.SetDegisenler(kayitsicil.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["BVKSICILIDDAIREMEMUR"])));
                    kayitsicil.SetDegisenler(kayitsicil.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["BVKSICILIDDUZENLEYENMEMUR"])));
                    kayitsicil.SetDegisenler(kayitsicil.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(tbl.Rows[index]["BVKSICILIDONAYLAYANMEMUR"])));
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
        /// Finds a record by its key: KODU always, plus YILI unless paramHerYilArtisOlmasin is 1,
        /// in which case the year is ignored. Only the ID is selected, and the full object is then
        /// loaded through OkuId. If several rows match, each is loaded and the last one is
        /// returned; with no match an empty object comes back.
        /// </summary>
        public RhCanliMuzikCL OkuKey(int paramHerYilArtisOlmasin, long yil, long kodu)
        {
            RhCanliMuzikCL kayitsicil = new RhCanliMuzikCL();

            string Select = "Select ID FROM RHCANLIMUZIK WHERE ID > 0 ";

            if (paramHerYilArtisOlmasin != 1)
            {
                Select += " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil);
            }

            Select += " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(Select);

            if (tbl.Rows.Count > 0)
            {
                for (int index = 0; index < tbl.Rows.Count; index++)
                {
                    kayitsicil = OkuId(ObjeDonustur.KentLong(tbl.Rows[index]["ID"]));
                }
            }

            return kayitsicil;
        }

        /// <summary>
        /// Returns the next code as the highest positive KODU plus one, and NVL makes the first
        /// code 1 when none exist. Example: with codes 3 and 7 in the given year and the flag not
        /// 1, it returns 8. With the flag set to 1, the maximum is taken across all years.
        /// </summary>
        public long OkuSonKod(int paramHerYilArtisOlmasin, long yil)
        {

            RhCanliMuzikCL kayitsicil = new RhCanliMuzikCL();

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            long sonKod = 0;

            string Select = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHCANLIMUZIK WHERE ID > 0 AND KODU > 0 ";

            if (paramHerYilArtisOlmasin != 1)
            {
                Select += " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil);
            }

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
        /// Saves a record, writes an audit entry and returns the saved object. For an existing
        /// record (KayitVarmi true and Id above zero), the stored state is read first so the log
        /// has a before-image, and the entry is logged as an update. Both new and existing records
        /// end with the same generated UPDATE.
        /// </summary>
        public RhCanliMuzikCL Kayit(RhCanliMuzikCL paramSicil, ServisIstek paramIstek)
        {

            String update = "";
            String veriOncekiKayit = "";

            String veriSonrakiKayit = "";

            RhCanliMuzikCL eskiData = new RhCanliMuzikCL();


            int logIslem = (int)VtIslemTur.Update;

            if (paramSicil.KayitVarmi == true && paramSicil.Id > 0)
            {

                eskiData = OkuId(paramSicil.Id);
                veriOncekiKayit = eskiData.GetLog();

            }

            eskiData = new RhCanliMuzikCL();

            eskiData = paramSicil;
            // Dropping the first-record user and date from the changed set keeps GetUpdate from
            // rewriting them. A new row gets these values from the insert's column list instead.
            eskiData.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiData.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A zero officer id is left out of the changed set, so the update does not write 0
            // into that column.
            if (eskiData.BvkSicilIdIlgiliMemur == 0)
                eskiData.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");

            if (eskiData.BvkSicilIdDaireMemur == 0)
                eskiData.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");

            if (eskiData.BvkSicilIdDuzenleyenMemur == 0)
                eskiData.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");

            if (eskiData.BvkSicilIdOnaylayanMemur == 0)
                eskiData.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");


            // The request's link number, user and system time are stamped on every save.
            eskiData.SetDegisenler(eskiData.LinkId = paramIstek.LinkNo);
            eskiData.SetDegisenler(eskiData.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiData.SetDegisenler(eskiData.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi stays false until both the update and the log entry have run.
            eskiData.KayitEdildimi = false;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            Log loglama = new Log();
            loglama.KentNesneId = paramIstek.KentNesneId;
            loglama.LinkId = paramIstek.LinkNo;
            loglama.Tablo = eskiData.TabloAdi;

            // A record counts as new only when KayitVarmi is false and Id is 0. VtDorlezaId then
            // inserts the row with RHISYERIID and the first and last user and date, using
            // IdArttirKeyArttir with YILI and KODU as the distinct columns. The returned PkValue
            // becomes Id and UiValue becomes Kodu, so any Kodu sent by the caller is replaced.
            if (eskiData.KayitVarmi == false && ObjeDonustur.KentLong(eskiData.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                KentColumn bagSiniri = new KentColumn();
                bagSiniri.ColAd = "ID";
                bagSiniri.ColValue = 0;

                List<KentColumn> distinctCols = new List<KentColumn>
                {
                    new KentColumn{ColAd="YILI", ColValue = paramSicil.Yili},
                    new KentColumn{ColAd="KODU", ColValue = paramSicil.Kodu},
                    
                };

                List<KentColumn> columnList = new List<KentColumn>
                {
                    new KentColumn{ColAd="RHISYERIID", ColValue = paramSicil.RhIsyeriId},
                    new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn{ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih},

                };

                kentIdReturn = VtIslem.VtDorlezaId("RHCANLIMUZIK", bagSiniri, KentIdIslemTuru.IdArttirKeyArttir, distinctCols, columnList);
                eskiData.SetDegisenler(eskiData.Id = kentIdReturn.PkValue);
                eskiData.SetDegisenler(eskiData.Kodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));

                logIslem = (int)VtIslemTur.Insert;

            }

            // GetUpdate builds the statement from the columns marked through SetDegisenler. It
            // also runs for new rows, writing the remaining fields onto the row just inserted.
            update = eskiData.GetUpdate();

            vtBaglan.CmdIslem.CommandText = update;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            veriSonrakiKayit = eskiData.GetLog();

            // The log entry is filled in and written with LogYaz.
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
        /// Deletes a record by Id and logs the deletion with the stored before-image and an empty
        /// after-image. An Id of 0 or below does nothing and returns an empty object. The row is
        /// first stamped with the cancelling user and time, then deleted. If the stamping throws an
        /// OracleException, its message goes into paramSicil.SonucAciklama and paramSicil is
        /// returned, so nothing is deleted or logged. On success, a fresh object with IptalEdildimi
        /// true is returned.
        /// </summary>
        public RhCanliMuzikCL Iptal(RhCanliMuzikCL paramSicil, ServisIstek paramIstek)
        {
            String update = "";

            String veriOncekiKayit = "";

            RhCanliMuzikCL kayitsicil = new RhCanliMuzikCL();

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
                    update = "UPDATE RHCANLIMUZIK\r\n" +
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


                // The stamping update went through VtIslem, while this delete runs on the
                // connection opened above.
                update = "Delete FROM RHCANLIMUZIK WHERE ID > 0 ";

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

                kayitsicil = new RhCanliMuzikCL();
                kayitsicil.IptalEdildimi = true;


                vtBaglan.Close();
            }
            return kayitsicil;
        }

        /// <summary>
        /// Steps through records by KODU and returns an object holding only the code found.
        /// KAYITILK and KAYITSON take the smallest and largest positive code. KAYITONCEKI takes the
        /// largest code below paramKodu, and KAYITSONRAKI the smallest above it. The year filter
        /// applies unless paramHerYilArtisOlmasin is 1. Example: with codes 5, 9 and 12 and
        /// paramKodu 9, KAYITONCEKI gives 5 and KAYITSONRAKI gives 12.
        /// </summary>
        public RhCanliMuzikCL KayitKonumlan(int paramHerYilArtisOlmasin, String paramIslemTuru, long paramYili, long paramKodu)
        {
            RhCanliMuzikCL kayitsicil = new RhCanliMuzikCL();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            String select = "";

            if (paramIslemTuru == "KAYITILK")
                select = "Select MIN(KODU) AS KODU FROM RHCANLIMUZIK WHERE ID > 0 AND  KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                select = "Select MAX(KODU) AS KODU FROM RHCANLIMUZIK WHERE ID > 0 AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                select = "Select MIN(KODU) AS KODU FROM RHCANLIMUZIK WHERE ID > 0 AND  KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                select = "Select MAX(KODU) AS KODU FROM RHCANLIMUZIK WHERE ID > 0 AND  KODU > 0 ";

            if (paramHerYilArtisOlmasin != 1)
            {
                select += " AND YILI= " + SqlVtIslem.SqlKolonEkle(paramYili);
            }


            vtBaglan.CmdIslem.CommandText = select;
            OracleDataReader rd = vtBaglan.CmdIslem.ExecuteReader();
            if (rd.HasRows)
            {
                if (rd.Read())
                {
                    kayitsicil.Kodu = ObjeDonustur.KentLong(rd["KODU"]);
                    // An aggregate over no matching rows still returns one row with a NULL code,
                    // so HasRows alone does not signal a miss. KayitVarmi is set only when the
                    // converted code is above zero.
                    if (kayitsicil.Kodu > 0)
                    {
                        kayitsicil.KayitVarmi = true;
                    }
                }
            }
            rd.Dispose();
            rd.Close();

            vtBaglan.Close();


            return kayitsicil;
        }


    }
}
