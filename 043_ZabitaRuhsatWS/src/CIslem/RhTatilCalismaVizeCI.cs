/*
 * Keeps visa rows for holiday work licences in RHTATILCALISMAVIZE: it lists the visas of one
 * licence, maps a single row into an RhTatilCalismaVizeCL, saves and deletes rows. Kayit and Iptal
 * read the prior state through OkuId, then log the operation with the before and after data. New
 * rows get only a generated ID, and the UPDATE built by GetUpdate fills in the rest of the row.
 * The staff lookups in OkuId run only for positive ids, and an empty BvkSicilCL is used otherwise.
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
    public class RhTatilCalismaVizeCI
    {
        /// <summary>
        /// Verilen ruhsat id ye gore calisma viziselerin bilgileri donuyor
        /// </summary>
        public DataSet VizeListesi(long paramRuhsatID)
        {
            DataSet Ds = new DataSet();
            VtBaglan ObjVtBaglan = new VtBaglan();

            ObjVtBaglan.Open();

            // Only the listed columns are selected. The licence id and the staff columns are not
            // part of this result.
            string SqlStr = @"SELECT  ID,ISLEMTARIHI,VIZETARIHI,MAKBUZNO,MAKBUZTARIHI,MAKBUZTUTARI
                     FROM RHTATILCALISMAVIZE  WHERE RHTATILCALISMAID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRuhsatID);
            SqlStr += @"ORDER BY VIZETARIHI DESC";
            ObjVtBaglan.CmdIslem.CommandText = SqlStr;

            // The adapter builds its own connection from ConnetionString, and Fill opens and
            // closes that connection around the query.
            OracleDataAdapter AdapterAdres = new OracleDataAdapter(SqlStr, ObjVtBaglan.ConnetionString);
            AdapterAdres.Fill(Ds, "RHTATILCALISMAVIZE");

            ObjVtBaglan.Close();
            return Ds;
        }
        /// <summary>
        /// id ye gore tatil calisma vizesini okur
        /// </summary>
        public CLib.RhTatilCalismaVizeCL OkuId(long id)
        {
            // If no row matches, this fresh object is returned and KayitVarmi is not set here.
            CLib.RhTatilCalismaVizeCL ObjIR = new CLib.RhTatilCalismaVizeCL();

            // An id of 0 or less matches nothing because of the ID > 0 condition.
            string SqlStr = "Select * FROM RHTATILCALISMAVIZE WHERE  ID > 0 " +
            " AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            DataTable LSeciliTab = null;
            LSeciliTab = VtIslem.ExecuteReader(SqlStr);

            if (LSeciliTab.Rows.Count > 0)
            {
                for (int i = 0; i < LSeciliTab.Rows.Count; i++)
                {
                    ObjIR.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["ID"]);
                    ObjIR.SetDegisenler(ObjIR.Id = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["ID"]));
                    ObjIR.SetDegisenler(ObjIR.RhTatilCalismaId = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["RHTATILCALISMAID"]));
                    ObjIR.SetDegisenler(ObjIR.IslemTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["ISLEMTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.VizeTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["VIZETARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.MakbuzTarihi = ObjeDonustur.KentDbDate(LSeciliTab.Rows[i]["MAKBUZTARIHI"]));
                    ObjIR.SetDegisenler(ObjIR.MakbuzNo = ObjeDonustur.KentDbString(LSeciliTab.Rows[i]["MAKBUZNO"]));
                    ObjIR.SetDegisenler(ObjIR.MakbuzTutari = ObjeDonustur.KentDbDecimal(LSeciliTab.Rows[i]["MAKBUZTUTARI"]));
                    // A staff lookup is made only for a positive id. Otherwise an empty BvkSicilCL
                    // is assigned, so when a row is found, both staff info fields are always set
                    // to an object.
                    if (ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]) > 0)
                    {
                        ObjIR.SetDegisenler(ObjIR.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    }
                    else
                    {
                        ObjIR.SetDegisenler(ObjIR.SicilDuzenleyenMemurBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL());
                    }
                    // Of the two staff ids, only the approver id is copied into its own field
                    // here. The preparer id reaches the object only through the nested info.
                    ObjIR.SetDegisenler(ObjIR.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]));
                    if (ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]) > 0)
                    {
                        ObjIR.SetDegisenler(ObjIR.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(LSeciliTab.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
                    }
                    else
                    {
                        ObjIR.SetDegisenler(ObjIR.SicilOnaylayanMemurBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL());
                    }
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
        /// ilgili satiri tablodaki update
        /// </summary>
        public CLib.RhTatilCalismaVizeCL Kayit(CLib.RhTatilCalismaVizeCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
           
            string SqlStr = "";
            
            string EskiLog = "";
            string YeniLog = "";
            CLib.RhTatilCalismaVizeCL ObjEski = new CLib.RhTatilCalismaVizeCL();
            int ObjIslemTur = 2;

            // The before image is read only for a record the caller marks as existing with a
            // positive Id. Otherwise EskiLog stays empty.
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
            ObjEski = new CLib.RhTatilCalismaVizeCL();
            // From here on, ObjEski is the posted object, so its values, and not the row read
            // above, are saved and logged.
            ObjEski = paramSicil;
            //Degisen bolumunu temizleyelim
            ObjEski.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ObjEski.SetDegisenlerBosalt("ILKKAYITTARIHI");           
            //Post Edilmeyendeger
            ObjEski.SetDegisenler(ObjEski.LinkId = paramIstek.LinkNo);
            ObjEski.SetDegisenler(ObjEski.SonKayitKullaniciId = paramIstek.KullaniciId);
            ObjEski.SetDegisenler(ObjEski.SonKayitTarihi = paramIstek.SistemTarih);
            // A staff id of 0 is dropped from the changed set, so the UPDATE leaves that column
            // untouched instead of writing 0.
            if (ObjEski.BvkSicilIdDuzenleyenMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }
            if (ObjEski.BvkSicilIdOnaylayanMemur == 0)
            {
                ObjEski.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            }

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

                    KentIdReturn storedObj = new KentIdReturn();
                    // IdArttirKeyYok assigns only the ID, since visas have no yearly code; the row is
                    // created with RHTATILCALISMAID set to 1, and the UPDATE below writes the real
                    // value only when it is in the changed set.
                    storedObj = VtIslem.VtDorlezaId("RHTATILCALISMAVIZE", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok,
                    null,
                    new List<KentColumn>
                    {
                        new KentColumn {ColAd = "RHTATILCALISMAID", ColValue = 1},                        
                        new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    });

                    // Only the ID is read back, because this table has no code column that the
                    // helper could assign.
                    ObjEski.SetDegisenler(ObjEski.Id = storedObj.PkValue);
                    ObjIslemTur = 1;
                }

            }

            // On the insert path, this UPDATE completes the starter row. On the update path, it
            // writes only the fields that were marked as changed.
            SqlStr = ObjEski.GetUpdate();

            ObjVT.CmdIslem.CommandText = SqlStr;
            ObjVT.CmdIslem.ExecuteNonQuery();


            // The after image and TabloKayitId are taken after the UPDATE, so they reflect any ID
            // that was just assigned.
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
        /// Tatil calisma vizesini son kayit bilgilerini guncelledikten sonra siler
        /// </summary>
        public CLib.RhTatilCalismaVizeCL Iptal(CLib.RhTatilCalismaVizeCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlStr = "";
            string EskiLog = "";
            CLib.RhTatilCalismaVizeCL ObjEski = new CLib.RhTatilCalismaVizeCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                //hali hazirdaki veritaninda olup olmadigini kontrol edelim
                ObjEski = OkuId(paramSicil.Id);
                if (ObjEski.KayitVarmi)
                {
                    EskiLog = ObjEski.GetLog();
                }

                VtBaglan ObjVT = new VtBaglan();
                ObjVT.Open();
                try
                {

                    // The last-record user and date are written to the row just before it is
                    // deleted.
                    SqlStr = string.Format(@"UPDATE RHTATILCALISMAVIZE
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

                SqlStr = "Delete FROM RHTATILCALISMAVIZE WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id);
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
                ObjEski = new CLib.RhTatilCalismaVizeCL();
                ObjEski.IptalEdildimi = true;


                ObjVT.Close();
            }

            return ObjEski;
        }
       
     

    }
}
