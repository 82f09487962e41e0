/*
 * Reads, saves, deletes and steps through rows of the Oracle table RHTATILCALISMA, each row tied
 * to a record in RHISYERI and identified both by ID and by a KODU numbered within a year. The
 * class keeps no state: each method opens its own VtBaglan connection or goes through the static
 * VtIslem helpers, and it returns either a DataSet or a RhTatilCalismaCL container. OkuId is the
 * central reader: OkuKey finds IDs and hands them to it, and Kayit and Iptal call it to capture
 * the stored row for the before-change log entry. Where a method takes paramHerYilArtisOlmasin,
 * the value 1 drops the YILI filter so codes are looked up across all years.
 */
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.Vt;
namespace ZabitaRuhsat.WS.CIslem
{
    public class RhTatilCalismaCI
    {
        /// <summary>
        /// Builds one joined row set for printing a single permit, selected by TR.ID. The (+)
        /// markers make BVKSICIL, NUMBAGIMSIZBOLUM and SBTFAALIYETTURU Oracle outer joins, so a
        /// workplace without those links still appears. RHTUR and RHTATILCALISMA are inner joins,
        /// so a workplace with no matching RHTUR row yields no data. Dates come back as DD.MM.YYYY
        /// text.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet ds = new DataSet();
            VtBaglan vtB = new VtBaglan();
            vtB.Open();

            string stSql = @"SELECT  TR.*,TR.HARCTUTARI AS TAT_MAKBUZTUTARTI,TO_CHAR(TR.MAKBUZTARIHI,'DD.MM.YYYY') AS TAT_MAKBUZTARIHI,TR.MAKBUZNO AS TAT_MAKBUZNO,TR.*, A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,(SELECT ADI FROM SBTFAALIYETTURU WHERE ID=A.SBTFAALIYETTURUIDTALI) AS FALIYETTALIADI,T.ADI AS TUR,B.ADI AS SICILADI,B.SOYADI AS SICILSOYADI,B.DOGUMYERI AS SICILDOGUMYER,TO_CHAR(B.DOGUMTARIHI,'DD.MM.YYYY') AS SICILDOGUMTARIH,B.BABAADI AS SICILBABAADI,B.TCKIMLIKNO AS SICILTCKIMLIKNO,TO_CHAR(B.VERGINO) AS SICILVERGINO
                      
            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T,RHTATILCALISMA TR
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID AND TR.RHISYERIID=A.ID";

            stSql += " AND TR.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            stSql += " ORDER BY TR.YILI,TR.KODU DESC";

            vtB.CmdIslem.CommandText = stSql;

            // The adapter works from the connection string rather than the command on vtB, and the
            // result lands in a table named RHTATILCALISMA inside the returned DataSet.
            OracleDataAdapter da = new OracleDataAdapter(stSql, vtB.ConnetionString);
            da.Fill(ds, "RHTATILCALISMA");
            vtB.Close();
            return ds;
        }
        /// <summary>
        /// Returns a container filled from the row with the given ID. For an id of zero or less, or
        /// an unknown id, no row matches and the fresh container comes back with KayitVarmi left as
        /// constructed.
        /// </summary>
        public RhTatilCalismaCL OkuId(long id)
        {

            RhTatilCalismaCL containerRhTatilCalismaCI = new RhTatilCalismaCL();
            string stSql = @"Select * FROM RHTATILCALISMA WHERE ID > 0 " +
            " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(stSql);
            // Every field is set through SetDegisenler, passing the assignment's value. If several
            // rows came back, values from later rows would overwrite earlier ones.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    containerRhTatilCalismaCI.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.VerilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VERILISTARIH"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.GecerlilikTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["GECERLILIKTARIH"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.KapanmaSaati = ObjeDonustur.KentDbString(dt.Rows[i]["KAPANMASAAT"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.AcilisSaati = ObjeDonustur.KentDbString(dt.Rows[i]["ACILISSAAT"]));
                    // Loads the linked workplace record with a separate query through
                    // RhIsyeriCI.OkuId.
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.IsyeriRuhsatBilgisi = new RhIsyeriCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["RHISYERIID"])));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.RuhsatIptal = ObjeDonustur.KentDbLong(dt.Rows[i]["RUHSATIPTAL"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.IptalNedeni = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALNEDENI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.DilekceTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DILEKCETARIHI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.KararTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KARARTARIHI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.KararNo = ObjeDonustur.KentDbString(dt.Rows[i]["KARARNO"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.HarcTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["HARCTUTARI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.MakbuzTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MAKBUZTARIHI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.MakbuzNo = ObjeDonustur.KentDbString(dt.Rows[i]["MAKBUZNO"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));

                    // The four officer references are each resolved by their own BvkSicilCI.OkuId
                    // call, so one OkuId costs up to six queries in total.
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));

                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    containerRhTatilCalismaCI.SetDegisenler(containerRhTatilCalismaCI.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return (containerRhTatilCalismaCI);
        }

        /// <summary>
        /// Finds a record by KODU, and by YILI too unless paramHerYilArtisOlmasin is 1. Only IDs
        /// are selected here, and each is passed to OkuId, so when several match the last one read
        /// is returned. With no match, an empty container is returned.
        /// </summary>
        public RhTatilCalismaCL OkuKey(int paramHerYilArtisOlmasin, long yil, long kodu)
        {
            RhTatilCalismaCL containerRhTatilCalismaCI = new RhTatilCalismaCL();
            string stSql = @"Select ID FROM RHTATILCALISMA WHERE ID > 0 ";
            stSql = stSql + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            if (paramHerYilArtisOlmasin != 1)
            {
                stSql = stSql + " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil);
            }
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(stSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    containerRhTatilCalismaCI = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return (containerRhTatilCalismaCI);
        }

        /// <summary>
        /// Proposes the next code as the highest existing KODU plus one. NVL turns the NULL of an
        /// empty set into 0, so the first code is 1. For example, if a year holds codes 1 to 7, the
        /// result is 8. With paramHerYilArtisOlmasin equal to 1 the maximum is taken over all
        /// years, so numbering continues across year boundaries.
        /// </summary>
        public long OkuSonKod(int paramHerYilArtisOlmasin, long yil)
        {
            RhTatilCalismaCL containerRhTatilCalismaCI = new RhTatilCalismaCL();

            VtBaglan vtB = new VtBaglan();
            vtB.Open();
            long sonKodu = 0;

            string stSql = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHTATILCALISMA" +
                            " WHERE ID > 0 AND KODU > 0  ";
            if (paramHerYilArtisOlmasin != 1)
            {
                stSql = stSql + " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil);
            }
            vtB.CmdIslem.CommandText = stSql;
            OracleDataReader dr1 = vtB.CmdIslem.ExecuteReader();
            // An aggregate query returns one row, so sonKodu stays 0 only if that row cannot be
            // read.
            if (dr1.HasRows && dr1.Read())
            {
                sonKodu = ObjeDonustur.KentLong(dr1["SONKODU"]);
            }
            dr1.Dispose();
            dr1.Close();
            vtB.Close();
            return (sonKodu);
        }

        /// <summary>
        /// Inserts a new permit or updates an existing one. A record counts as new only when
        /// KayitVarmi is false and Id is 0. New rows get their ID and KODU from VtDorlezaId, and
        /// the final field values are then written through GetUpdate.
        /// </summary>
        public RhTatilCalismaCL Kayit(RhTatilCalismaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {

            string stSql = "";
            string stOncekiKayitLog = "", stSonrakiKayitLog = "";
            RhTatilCalismaCL containerSicil = new RhTatilCalismaCL();

            int islemTur = (int)VtIslemTur.Update;
            // For an existing record the stored row is read first, so the log gets the values from
            // before this save.
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                containerSicil = OkuId(paramSicil.Id);
                stOncekiKayitLog = containerSicil.GetLog();
            }



            containerSicil = new RhTatilCalismaCL();
            // From here containerSicil is the caller's own object, so every change below,
            // including the new Id and Kodu, is visible to the caller as well.
            containerSicil = paramSicil;

            // The first-record columns are passed to SetDegisenlerBosalt on every save; for a new
            // row their values are supplied to VtDorlezaId instead.
            containerSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            containerSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // An officer ID of 0 means no officer was chosen, and that column is passed to
            // SetDegisenlerBosalt like the first-record columns.
            if (containerSicil.BvkSicilIdIlgiliMemur == 0)
                containerSicil.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
            if (containerSicil.BvkSicilIdDaireMemur == 0)
                containerSicil.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
            if (containerSicil.BvkSicilIdDuzenleyenMemur == 0)
                containerSicil.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            if (containerSicil.BvkSicilIdOnaylayanMemur == 0)
                containerSicil.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");


            // Link number, last user and last save time always come from the request, not from the
            // incoming record.
            containerSicil.SetDegisenler(containerSicil.LinkId = paramIstek.LinkNo);
            containerSicil.SetDegisenler(containerSicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            containerSicil.SetDegisenler(containerSicil.SonKayitTarihi = paramIstek.SistemTarih);


            // Stays false if any step below throws, so callers can check it to see whether the
            // save finished.
            containerSicil.KayitEdildimi = false;
            VtBaglan vtB = new VtBaglan();
            vtB.Open();
            Log logTablo = new Log();
            logTablo.KentNesneId = paramIstek.KentNesneId;
            logTablo.LinkId = paramIstek.LinkNo;
            logTablo.Tablo = containerSicil.TabloAdi;



            if (!containerSicil.KayitVarmi && ObjeDonustur.KentLong(containerSicil.Id) == 0)
            {
                KentIdReturn dr = new KentIdReturn();
                // IdArttirKeyArttir assigns a new ID and a new KODU within the YILI/KODU key. The
                // row is created with only the workplace link and the first and last user/time
                // values.
                dr = VtIslem.VtDorlezaId("RHTATILCALISMA",
                   new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>() {
                    new KentColumn() { ColAd = "YILI", ColValue = containerSicil.Yili}, 
                    new KentColumn() { ColAd = "KODU", ColValue = containerSicil.Kodu  }  },
                            new List<KentColumn>(){
                            new KentColumn() { ColAd = "RHISYERIID", ColValue = containerSicil.RhIsyeriId  },
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId  },
                            new KentColumn()  { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih  },
                            new KentColumn()  { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId  },
                            new KentColumn()  { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } } );
                // The generated values replace Id and Kodu, so any Kodu the caller sent for a new
                // row is not kept.
                containerSicil.SetDegisenler(containerSicil.Id = dr.PkValue);
                containerSicil.SetDegisenler(containerSicil.Kodu = ObjeDonustur.KentLong(dr.UiValue));
                // islemTur only switches to Insert in this branch, so the log records every other
                // save as Update.
                islemTur = (int)VtIslemTur.Insert;
            }
            // GetUpdate runs for new and existing rows alike. A new row has just been created by
            // VtDorlezaId, so the update fills in its remaining columns.
            stSql = containerSicil.GetUpdate();
            vtB.CmdIslem.CommandText = stSql;
            vtB.CmdIslem.ExecuteNonQuery();
            // The after-change log is taken from the container once the write has run, so it
            // includes the generated Id and Kodu.
            stSonrakiKayitLog = containerSicil.GetLog();

            // The log object is filled here and written with LogYaz.
            logTablo.TabloKayitId = containerSicil.Id;
            logTablo.Islem = (VtIslemTur)islemTur;
            logTablo.VeriOncekiKayit = stOncekiKayitLog;
            logTablo.VeriSonrakiKayit = stSonrakiKayitLog;
            logTablo.LogYaz();
            containerSicil.KayitEdildimi = true;
            vtB.Close();
            return (containerSicil);
        }


        /// <summary>
        /// Deletes the record with the given ID. The last user and time are written first, then the
        /// row is deleted, then a Delete log entry is written holding the before-image. If Id is
        /// not positive nothing happens and an empty container is returned.
        /// </summary>
        public RhTatilCalismaCL Iptal(RhTatilCalismaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {

            string stSql = "";
            string stOncekiKayitLog = "";
            RhTatilCalismaCL containerSicil = new RhTatilCalismaCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                containerSicil = OkuId(paramSicil.Id);
                // If the ID does not exist, the before-log stays empty, but the update, delete and
                // log still run.
                if (containerSicil.KayitVarmi)
                {
                    stOncekiKayitLog = containerSicil.GetLog();
                }

                VtBaglan vtB = new VtBaglan();
                vtB.Open();
                //SONKAYIT GÜNCELLÝ
                try
                {
                    stSql = string.Format(@"UPDATE RHTATILCALISMA
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " +
                                        SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    // This update goes through VtIslem rather than the vtB connection opened
                    // above.
                    VtIslem.ExecuteNonQuery(stSql);
                }
                catch (OracleException e1)
                {
                    // On an Oracle error during the update, the message is set on the caller's
                    // object and that object is returned without deleting the row. IptalEdildimi
                    // is not set.
                    paramSicil.SonucAciklama = e1.Message;
                    vtB.Close();
                    return (paramSicil);
                }

                stSql = @"Delete FROM RHTATILCALISMA WHERE ID > 0 " +
                " AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                vtB.CmdIslem.CommandText = stSql;
                // Errors from the delete are not caught here, so they propagate to the caller.
                vtB.CmdIslem.ExecuteNonQuery();



                Log logTablo = new Log();
                logTablo.KentNesneId = paramIstek.KentNesneId;
                logTablo.LinkId = paramIstek.LinkNo;
                logTablo.Tablo = containerSicil.TabloAdi;
                logTablo.TabloKayitId = containerSicil.Id;
                logTablo.Islem = VtIslemTur.Delete;
                logTablo.VeriOncekiKayit = stOncekiKayitLog;
                logTablo.VeriSonrakiKayit = "";
                logTablo.LogYaz();

                // On success a new empty container is returned with only IptalEdildimi set.
                containerSicil = new RhTatilCalismaCL();
                containerSicil.IptalEdildimi = true;
                vtB.Close();
            }
            return (containerSicil);
        }

        /// <summary>
        /// Finds a neighbouring KODU for first, previous, next or last navigation, selected by the
        /// four strings listed below. For example, with codes 3, 5 and 9 and paramKodu 5,
        /// KAYITONCEKI gives 3 and KAYITSONRAKI gives 9. Only Kodu is filled; OkuKey takes the same
        /// flag, year and code to load the full record.
        /// </summary>
        public RhTatilCalismaCL KayitKonumlan(int paramHerYilArtisOlmasin, string paramIslemTuru, long paramYili, long paramKodu)
        {
            //KAYITILK
            //KAYITONCEKI
            //KAYITSONRAKI
            //KAYITSON
            RhTatilCalismaCL containerSicil = new RhTatilCalismaCL();

            VtBaglan vtB = new VtBaglan();
            vtB.Open();

            string stSql = "";

            if (paramIslemTuru == "KAYITILK")
            {
                stSql = @"Select MIN(KODU) AS KODU FROM RHTATILCALISMA WHERE ID > 0 AND  KODU > 0 ";
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                stSql = @"Select MAX(KODU) AS KODU FROM RHTATILCALISMA WHERE ID > 0 AND  KODU < "
                        + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                stSql = @"Select MIN(KODU) AS KODU FROM RHTATILCALISMA WHERE ID > 0 AND  KODU > "
                        + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                stSql = @"Select MAX(KODU) AS KODU FROM RHTATILCALISMA WHERE ID > 0 AND  KODU > 0";
            }

            // The year filter is appended to whichever query was chosen, so navigation stays
            // within paramYili unless paramHerYilArtisOlmasin is 1.
            if (paramHerYilArtisOlmasin != 1)
            {
                stSql = stSql + " AND YILI= " + SqlVtIslem.SqlKolonEkle(paramYili);
            }

            vtB.CmdIslem.CommandText = stSql;
            OracleDataReader dr1 = vtB.CmdIslem.ExecuteReader();
            if (dr1.HasRows)
            {
                if (dr1.Read())
                {
                    containerSicil.Kodu = ObjeDonustur.KentLong(dr1["KODU"]);
                    // MIN or MAX over no matching rows returns NULL, for example KAYITSONRAKI from
                    // the highest code. Only a positive code marks KayitVarmi, so callers can tell
                    // that the edge has been reached.
                    if (containerSicil.Kodu > 0)
                    {
                        containerSicil.KayitVarmi = true;
                    }
                }
            }
            dr1.Dispose();
            dr1.Close();
            vtB.Close();
            return (containerSicil);
        }

    }
}
