/*
 * Reads, numbers, saves and deletes food registry rows in RHGIDASICIL, and builds a joined dataset
 * of one row for printing. OkuId turns a row into an RhGidaSicilCL, passing each assigned value to
 * SetDegisenler and loading the linked workplace and staff records through their own CI classes.
 * OkuKey, Kayit and Iptal all go through OkuId, which keeps the mapping in one place and gives
 * Kayit and Iptal the prior row as a log string. OkuSonKod and KayitKonumlan work only inside one
 * YILI, handing out the next KODU or moving first, previous, next or last by KODU. Each write ends
 * with a Log entry holding the row's before and after data.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Data.SqlClient;
using Oracle.DataAccess.Client;
using CLib = ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.WS.CIslem
{
    public class RhGidaSicilCI
    {
        /// <summary>
        /// Returns a DataSet with one table named RHMESULMUDUR, which joins the registry row to its
        /// workplace, type, activity type, BVKSICIL and independent-unit rows. The (+) outer joins
        /// keep the workplace row when its BVKSICIL, independent-unit or activity-type link is
        /// missing. RHTUR and RHGIDASICIL are inner joins, so a workplace without a type yields no
        /// rows.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet Ds = new DataSet();
            VtBaglan ObjVtBaglan = new VtBaglan(); ObjVtBaglan.Open();
            
            string SqlStr = @"SELECT  TR.*, A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,T.ADI AS TUR
                            
            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T,RHGIDASICIL TR
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID AND TR.RHISYERIID=A.ID";

            // paramRaporID is a RHGIDASICIL ID, so this filter narrows the result to the rows of
            // that one registry record.
            SqlStr += "  AND TR.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRaporID);
            SqlStr += @"ORDER BY TR.YILI,TR.KODU DESC";

            ObjVtBaglan.CmdIslem.CommandText = SqlStr;

            // The adapter builds its own connection from ConnetionString, and Fill opens and
            // closes that connection while it runs the query.
            OracleDataAdapter AdapterAdres = new OracleDataAdapter(SqlStr, ObjVtBaglan.ConnetionString);
            // Callers must read the result by the table name RHMESULMUDUR.
            AdapterAdres.Fill(Ds, "RHMESULMUDUR");

            ObjVtBaglan.Close();
            return Ds;
        }
        /// <summary>
        /// id ye gore gidasicil okur
        /// </summary>
        public CLib.RhGidaSicilCL OkuId(long id)
        {
            // If no row matches, this fresh object is returned unchanged and KayitVarmi is never
            // set to true here.
            CLib.RhGidaSicilCL ObjIR = new CLib.RhGidaSicilCL();

            // The ID > 0 condition means an id of 0 or less matches nothing and gives back the
            // empty object.
            string SqlStr = "Select * FROM RHGIDASICIL WHERE ID > 0 " +
            " AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            DataTable LSeciliTab = null;
            LSeciliTab = VtIslem.ExecuteReader(SqlStr);

            if (LSeciliTab.Rows.Count > 0)
            {
                // If more than one row ever came back, each pass overwrites the same object, so
                // the last row's values win.
                for (int i = 0; i < LSeciliTab.Rows.Count; i++)
                {
                    ObjIR.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["ID"]);
                    // Each field is assigned inside the SetDegisenler call, so the value is stored
                    // on ObjIR and also passed to SetDegisenler.
                    ObjIR.SetDegisenler(ObjIR.Id = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["ID"]));
                    ObjIR.SetDegisenler(ObjIR.Yili = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["YILI"]));
                    ObjIR.SetDegisenler(ObjIR.Kodu = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["KODU"]));
                    ObjIR.SetDegisenler(ObjIR.VerilisTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["VERILISTARIH"]));
                    ObjIR.SetDegisenler(ObjIR.IlkVerilisTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["ILKVERILISTARIH"]));
                    ObjIR.SetDegisenler(ObjIR.GidaSicilNo = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["GIDASICILNO"]));
                    ObjIR.SetDegisenler(ObjIR.RuhsatIptal = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["RUHSATIPTAL"]));
                    ObjIR.SetDegisenler(ObjIR.IptalNedeni = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["IPTALNEDENI"]));
                    ObjIR.SetDegisenler(ObjIR.DilekceTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["DILEKCETARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.KararTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["KARARTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.KararNo = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["KARARNO"]));
                    ObjIR.SetDegisenler(ObjIR.HarcTutari = ObjeDonustur.KentDbDecimal(LSeciliTab.Rows[i]["HARCTUTARI"]));
                    ObjIR.SetDegisenler(ObjIR.MakbuzTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["MAKBUZTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.MakbuzNo = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["MAKBUZNO"]));
                    
                     // Loads the whole workplace record through RhIsyeriCI.OkuId, which adds a
                     // separate query to every read.
                     ObjIR.SetDegisenler(ObjIR.IsyeriRuhsatBilgisi = new RhIsyeriCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["RHISYERIID"])));


                    ObjIR.SetDegisenler(ObjIR.FaliyetAciklama = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["FALIYETACIKLAMA"]));


                    ObjIR.SetDegisenler(ObjIR.BvkBeyanId = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKBEYANID"]));
                    // Each of the four staff columns is looked up through BvkSicilCI.OkuId even
                    // when the stored id is 0, so every read makes four more lookups.
                    ObjIR.SetDegisenler(ObjIR.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                    ObjIR.SetDegisenler(ObjIR.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                    ObjIR.SetDegisenler(ObjIR.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    ObjIR.SetDegisenler(ObjIR.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));

                    ObjIR.SetDegisenler(ObjIR.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["ILKKAYITKULLANICIID"]));
                    ObjIR.SetDegisenler(ObjIR.SonKayitKullaniciId = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["SONKAYITKULLANICIID"]));
                    ObjIR.SetDegisenler(ObjIR.IlkKayitTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["ILKKAYITTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.SonKayitTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["SONKAYITTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.LinkId = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["LINKID"]));


                }
            }

            return ObjIR;
        }
        /// <summary>
        /// Yil kod ile okuma
        /// </summary>
        public CLib.RhGidaSicilCL OkuKey(long yil , long kodu)
        {
            CLib.RhGidaSicilCL ObjIR = new CLib.RhGidaSicilCL();

            // Only ID is selected here, because OkuId fills every other field.
            string SqlStr = "Select ID FROM RHGIDASICIL WHERE ID > 0 " +
             " AND YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) + 
            " AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable LSeciliTab = null;
            LSeciliTab = VtIslem.ExecuteReader(SqlStr);

            if (LSeciliTab.Rows.Count > 0)
            {
                for (int i = 0; i < LSeciliTab.Rows.Count; i++)
                {
                    ObjIR = OkuId(ObjeDonustur.KentLong(LSeciliTab.Rows[i]["ID"]));
                }
            }


            return ObjIR;
        }
        /// <summary>
        /// yil bazli siradaki sicil no verir
        /// </summary>
        public long OkuSonKod(long Yil )
        {
            CLib.RhGidaSicilCL ObjIR = new CLib.RhGidaSicilCL();

            VtBaglan ObjVT = new VtBaglan();
            ObjVT.Open();

            // The value stays 0 only when the reader yields no row.
            long sonkodu = 0;
           string SqlStr = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHGIDASICIL WHERE ID > 0 AND KODU > 0 " +
           " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil);

            ObjVT.CmdIslem.CommandText = SqlStr;
            OracleDataReader LSeciliTab = ObjVT.CmdIslem.ExecuteReader();

            // The aggregate query returns a single row, so one Read is enough.
            if (LSeciliTab.HasRows && LSeciliTab.Read())
            {
                sonkodu = ObjeDonustur.KentLong(LSeciliTab["SONKODU"]);
            }

            // The reader is released before the connection is closed, because it depends on that
            // connection.
            LSeciliTab.Dispose(); LSeciliTab.Close();

            ObjVT.Close();

            return sonkodu;
        }
        /// <summary>
        /// ilgili satiri tablodaki update
        /// </summary>
        public CLib.RhGidaSicilCL Kayit(CLib.RhGidaSicilCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlStr = "";
            string EskiLog = "";
            string YeniLog = "";
            CLib.RhGidaSicilCL ObjEski = new CLib.RhGidaSicilCL();
            // The operation type defaults to 2 and becomes 1 only on the insert path. It is cast
            // to VtIslemTur when the log entry is written.
            int ObjIslemTur = 2;

            // The before image is read from the database only when the caller marks the record as
            // existing and gives a positive Id. Otherwise EskiLog stays empty in the log.
            if (paramSicil.KayitVarmi)
            {
                if (paramSicil.Id > 0)
                {
                    //hali hazirdaki veritaninda olup olmadigini kontrol edelim
                    ObjEski = OkuId(paramSicil.Id);
                    EskiLog = ObjEski.GetLog();
                }
            }

            //Degerleri atayalim
            ObjEski = new CLib.RhGidaSicilCL();
            // From here on, ObjEski is the posted object, so the data that is saved and logged is
            // the caller's data and not the row read above.
            ObjEski = paramSicil;
            //Degisen bolumunu temizleyelim
            ObjEski.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ObjEski.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A staff id of 0 is removed from the changed set, so the UPDATE leaves that column as
            // it is instead of writing 0. The same rule is applied to each of the four staff ids
            // below.
            if (ObjEski.BvkSicilIdIlgiliMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
            }
            if (ObjEski.BvkSicilIdDaireMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
            }
            if (ObjEski.BvkSicilIdDuzenleyenMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }
            if (ObjEski.BvkSicilIdOnaylayanMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            }
            //Post Edilmeyendeger
            ObjEski.SetDegisenler(ObjEski.LinkId = paramIstek.LinkNo);
            ObjEski.SetDegisenler(ObjEski.SonKayitKullaniciId = paramIstek.KullaniciId);
            ObjEski.SetDegisenler(ObjEski.SonKayitTarihi = paramIstek.SistemTarih);

            // KayitEdildimi stays false until both the UPDATE and the log write have run, and it
            // is set to true only after them.
            ObjEski.KayitEdildimi = false;
            
            //Update Ifadesi
            VtBaglan ObjVT = new VtBaglan();
            ObjVT.Open();


            BelmeRo.WS.Vt.Log ObjLogla = new BelmeRo.WS.Vt.Log
            {
                KentNesneId = paramIstek.KentNesneId,
                LinkId = paramIstek.LinkNo,
                Tablo = ObjEski.TabloAdi
            };


            //kayit edilmemis Id 0 dir.
            if (ObjEski.KayitVarmi == false)
            {
                if (ObjeDonustur.KentLong(ObjEski.Id) == 0)
                {

                     // The helper returns PkValue as the new ID and UiValue as the code, and both
                     // are read back right below.
                     KentIdReturn storedObj = new KentIdReturn();
                    // IdArttirKeyArttir with YILI and KODU as key columns lets the helper assign the
                    // code within the year; the code it returns replaces the posted one.
                    storedObj = VtIslem.VtDorlezaId("RHGIDASICIL", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                    {
                        new KentColumn {ColAd = "YILI", ColValue = ObjEski.Yili},
                        new KentColumn {ColAd = "KODU", ColValue = ObjEski.Kodu }
                    },
                    new List<KentColumn>
                    {
                        new KentColumn {ColAd = "RHISYERIID", ColValue = ObjEski.RhIsyeriId },
                        new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    });

                     // The new ID and code go into the changed set, so the UPDATE below also
                     // writes them and the returned object carries them.
                     ObjEski.SetDegisenler(ObjEski.Id = storedObj.PkValue);
                     ObjEski.SetDegisenler(ObjEski.Kodu = ObjeDonustur.KentLong(storedObj.UiValue));
                    ObjIslemTur = 1;
                }                

            }
           
            // On the insert path, this UPDATE fills in the remaining columns of the row just
            // created. On the update path, it writes only the fields that were marked as changed.
            SqlStr = ObjEski.GetUpdate();

            ObjVT.CmdIslem.CommandText = SqlStr;
            ObjVT.CmdIslem.ExecuteNonQuery();


            // The after image is taken once the UPDATE has run, and TabloKayitId uses the ID that
            // may have just been assigned.
            YeniLog = ObjEski.GetLog();
            ObjLogla.TabloKayitId = ObjEski.Id;
            ObjLogla.Islem = (BelmeRo.WS.Vt.VtIslemTur)ObjIslemTur;
            ObjLogla.VeriOncekiKayit = EskiLog;
            ObjLogla.VeriSonrakiKayit = YeniLog;
            ObjLogla.LogYaz();

            ObjEski.KayitEdildimi = true;


            ObjVT.Close();

            return ObjEski;
        }
        /// <summary>
        /// Gida sicil kaydini son kayit bilgilerini guncelledikten sonra siler
        /// </summary>
        public CLib.RhGidaSicilCL Iptal(CLib.RhGidaSicilCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlStr = "";
            string EskiLog = "";
            CLib.RhGidaSicilCL ObjEski = new CLib.RhGidaSicilCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                //hali hazirdaki veritaninda olup olmadigini kontrol edelim
                ObjEski = OkuId(paramSicil.Id);
                // The before image is logged only when the row was actually found.
                if (ObjEski.KayitVarmi)
                {
                    EskiLog = ObjEski.GetLog();
                }

                VtBaglan ObjVT = new VtBaglan();
                ObjVT.Open();
                try
                {

                    // The last-record user and date are written to the row right before it is
                    // deleted.
                    SqlStr = string.Format(@"UPDATE RHGIDASICIL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SqlStr);
                }

                catch (OracleException ex)
                {
                    paramSicil.SonucAciklama = ex.Message;
                    return paramSicil;
                }

                SqlStr = "Delete FROM RHGIDASICIL WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                ObjVT.CmdIslem.CommandText = SqlStr;
                ObjVT.CmdIslem.ExecuteNonQuery();



                // The log entry records a Delete with the prior data and an empty after image.
                BelmeRo.WS.Vt.Log ObjLogla = new BelmeRo.WS.Vt.Log
                {
                    KentNesneId = paramIstek.KentNesneId,
                    LinkId = paramIstek.LinkNo,
                    Tablo = ObjEski.TabloAdi,
                    TabloKayitId = ObjEski.Id,
                    Islem = BelmeRo.WS.Vt.VtIslemTur.Delete,
                    VeriOncekiKayit = EskiLog,
                    VeriSonrakiKayit = ""
                };
                ObjLogla.LogYaz();


                // The caller gets a fresh object flagged IptalEdildimi instead of the deleted
                // data.
                ObjEski = new CLib.RhGidaSicilCL();
                ObjEski.IptalEdildimi = true;


                ObjVT.Close();
            }

            return ObjEski;
        }
        /// <summary>
        /// Verilen kayda gore onceki ve sonraki sicillerin bilgilerini alir.
        /// eger kayit yoksa bos del doner
        /// </summary>
        public CLib.RhGidaSicilCL KayitKonumlan(string paramIslemTuru, long paramYili, long paramKodu)
        {
            CLib.RhGidaSicilCL ObjR = new CLib.RhGidaSicilCL();

            VtBaglan ObjVT = new VtBaglan();
            ObjVT.Open();

            string SqlStr = "";
            if (paramIslemTuru == "KAYITILK") { SqlStr = "Select MIN(KODU) AS KODU FROM RHGIDASICIL WHERE ID > 0 AND  KODU > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili); }
            // Unlike the other three modes, KAYITONCEKI has no KODU > 0 condition, so the code it
            // finds can be 0 or lower.
            if (paramIslemTuru == "KAYITONCEKI") { SqlStr = "Select MAX(KODU) AS KODU FROM RHGIDASICIL WHERE ID > 0 AND  KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili); }
            if (paramIslemTuru == "KAYITSONRAKI") { SqlStr = "Select MIN(KODU) AS KODU FROM RHGIDASICIL WHERE ID > 0 AND  KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili); }
            if (paramIslemTuru == "KAYITSON") { SqlStr = "Select MAX(KODU) AS KODU FROM RHGIDASICIL WHERE ID > 0 AND  KODU > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili); }

            ObjVT.CmdIslem.CommandText = SqlStr;
            OracleDataReader LSeciliTab = ObjVT.CmdIslem.ExecuteReader();

            if (LSeciliTab.HasRows && LSeciliTab.Read())
            {
                ObjR.Kodu = ObjeDonustur.KentLong(LSeciliTab["KODU"]);
                // KayitVarmi is set to true only for a positive code, so a code of 0 or lower
                // leaves it false.
                if (ObjR.Kodu > 0)
                {
                    ObjR.KayitVarmi = true;
                }
            }

            LSeciliTab.Dispose(); LSeciliTab.Close();

            ObjVT.Close();

            return ObjR;
        }

    }
}
