/*
 * Reads and writes rows of the ZABITACEZA table, which are identified either by ID or by the key
 * TUR, YILI and KODU. It can list one sicil's earlier records as a DataSet, load a single record
 * into a ZabitaCezaCL with its linked bağımsız bölüm and sicil objects, find the next free KODU,
 * save, delete, and step through codes. OkuKey and Kayit both depend on OkuId: OkuKey uses it to
 * load the full record after finding the ID, and Kayit uses it to capture the before-snapshot for
 * the audit log. Each method opens and closes its own VtBaglan connection or goes through the
 * static VtIslem helpers, so the class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

using Kent.Common;
using NumaBagimsizBolum = Numarataj.WS.CIslem.NumBagimsizBolumCI;
using NumaBagimsizBolumL = Numarataj.Lib.CLib.NumBagimsizBolumCL;
using Sic = BireyKurum.WS.CIslem.BvkSicilCI;
using SbtFaaliyetTuru = SabitTanitimlar.WS.CIslem.SbtFaaliyetTuruCI;
using LibFaaliyetTuru = SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL;
using CBv = ZabitaCeza.WS.CLib;

namespace ZabitaRuhsat.WS.CIslem
{
    public class ZabitaCezaCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named "ZABITACEZA" with every record whose
        /// BVKSICILID equals paramSicilID. The faaliyet türü join is outer, so a record with no
        /// matching activity type is still listed, with a null FALIYETTUR. DECODE turns TUR 1, 2
        /// and 3 into readable labels, and any other TUR comes back null. Rows are sorted by YILI
        /// ascending and then KODU descending.
        /// </summary>
        public DataSet OncekiCezaListesi(long paramSicilID)
        {
            DataSet ds = new DataSet();
            VtBaglan VB = new VtBaglan();
            VB.Open();


            string SqlStr =@" SELECT A.ID,A.KODU,A.VERILISTARIH,A.YILI,B.TCKIMLIKNO,B.YETKILISI,A.ADI AS ADISOYADI,C.ADI AS FALIYETTUR,A.MAKBUZTUTARI,A.MAKBUZNO,DECODE(A.TUR,1,'Ceza',2,'Tutanak',3,'İhtar') AS TUR,A.SONUCACIKLAMA,A.ZABITNO
                      FROM ZABITACEZA A,BVKSICIL B,SBTFAALIYETTURU C
             WHERE A.BVKSICILID=B.ID(+)  AND A.SBTFAALIYETTURUID=C.ID(+) ";
            SqlStr += "  AND A.BVKSICILID="+ SqlVtIslem.SqlKolonEkle(paramSicilID);
         
            SqlStr += "ORDER BY A.YILI,A.KODU DESC";
            VB.CmdIslem.CommandText = SqlStr;
            // The fill runs through its own adapter built from the connection string, not through
            // VB's command, so the CommandText set above has no effect on the result.
            OracleDataAdapter DA = new OracleDataAdapter(SqlStr, VB.ConnetionString);
            DA.Fill(ds, "ZABITACEZA");
            VB.Close();

            return ds;
        }

        /// <summary>
        /// Loads one record by ID. If no row matches, it returns the freshly constructed object
        /// with KayitVarmi never set. Each value is assigned inside the SetDegisenler call, so
        /// SetDegisenler receives the same value the property was just given. The loop copies every
        /// row it gets, so if more than one row came back, the last one would win.
        /// </summary>
        public CBv.ZabitaCezaCL OkuId(long id)
        {
            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();
            string SqlStr = "Select A.* FROM ZABITACEZA A WHERE A.ID > 0  AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);
        
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    zCB.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    zCB.SetDegisenler(zCB.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    zCB.SetDegisenler(zCB.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    zCB.SetDegisenler(zCB.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    zCB.SetDegisenler(zCB.Tur = ObjeDonustur.KentDbLong(dt.Rows[i]["TUR"]));
                    zCB.SetDegisenler(zCB.VerilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VERILISTARIH"]));
                    zCB.SetDegisenler(zCB.Adi= ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));

                    zCB.SetDegisenler(zCB.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // The linked bağımsız bölüm is read through its own service. A null result is
                    // replaced with an empty NumaBagimsizBolumL so that callers always get an
                    // object. That replacement is not passed to SetDegisenler.
                    zCB.SetDegisenler(zCB.BagimsizBolumBilgisi = new NumaBagimsizBolum().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    if (zCB.BagimsizBolumBilgisi == null)
                    {
                        zCB.BagimsizBolumBilgisi = new NumaBagimsizBolumL();
                    }
                    zCB.SetDegisenler(zCB.IsyeriSahibininAdresi = ObjeDonustur.KentDbString(dt.Rows[i]["ISYERISAHIPADRES"]));
                    zCB.SetDegisenler(zCB.Alani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ALANI"]));
                    zCB.SetDegisenler(zCB.Parsel = ObjeDonustur.KentDbString(dt.Rows[i]["PARSEL"]));
                    zCB.SetDegisenler(zCB.Ada = ObjeDonustur.KentDbString(dt.Rows[i]["ADA"]));
                    zCB.SetDegisenler(zCB.Pafta = ObjeDonustur.KentDbString(dt.Rows[i]["PAFTA"]));
                    zCB.SetDegisenler(zCB.Blok = ObjeDonustur.KentDbString(dt.Rows[i]["BLOK"]));
                    zCB.SetDegisenler(zCB.EvTelefonu = ObjeDonustur.KentDbString(dt.Rows[i]["EVTEL"]));
                    zCB.SetDegisenler(zCB.IsTelefonu = ObjeDonustur.KentDbString(dt.Rows[i]["ISTEL"]));
                    zCB.SetDegisenler(zCB.Faxs = ObjeDonustur.KentDbString(dt.Rows[i]["FAKS"]));
                    zCB.SetDegisenler(zCB.EPosta = ObjeDonustur.KentDbString(dt.Rows[i]["EPOSTA"]));
                    zCB.SetDegisenler(zCB.GsmTelefon = ObjeDonustur.KentDbString(dt.Rows[i]["GSM"]));
                    zCB.SetDegisenler(zCB.WebAdresi = ObjeDonustur.KentDbString(dt.Rows[i]["WEB"]));
                    zCB.SetDegisenler(zCB.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    // Both the owner's sicil and the issuing officer's sicil are loaded with a
                    // separate OkuId call each. Unlike the bağımsız bölüm above, there is no
                    // fallback here if either lookup returns nothing.
                    zCB.SetDegisenler(zCB.SicilBilgisi = new Sic().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));

                    zCB.SetDegisenler(zCB.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]));
                    zCB.SetDegisenler(zCB.SicilDuzenleyenMemurBilgisi = new Sic().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));

                    zCB.SetDegisenler(zCB.MakbuzTutari = ObjeDonustur.KentDecimal(dt.Rows[i]["MAKBUZTUTARI"]));
                    zCB.SetDegisenler(zCB.MakbuzTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MAKBUZTARIHI"]));
                    zCB.SetDegisenler(zCB.MakbuzNo = ObjeDonustur.KentString(dt.Rows[i]["MAKBUZNO"]));
                    zCB.SetDegisenler(zCB.EncumeneSunusTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCSUNUSTARIH"]));
                    zCB.SetDegisenler(zCB.EncumenDonusTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCDONUSTARIH"]));
                    zCB.SetDegisenler(zCB.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIH"]));
                    zCB.SetDegisenler(zCB.EncumenNo = ObjeDonustur.KentDbString(dt.Rows[i]["ENCUMENNO"]));
                    zCB.SetDegisenler(zCB.BaskanlikOlurTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BASKANLIKOLURTARIH"]));
                    zCB.SetDegisenler(zCB.BaskanlikNo = ObjeDonustur.KentDbString(dt.Rows[i]["BASKANLIKNO"]));

                    zCB.SetDegisenler(zCB.EncumenTutari = ObjeDonustur.KentDecimal(dt.Rows[i]["ENCUMENTUTAR"]));
                    zCB.SetDegisenler(zCB.EncumenAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ENCUMENACIKLAMA"]));

                    zCB.SetDegisenler(zCB.SucAdresi = ObjeDonustur.KentDbString(dt.Rows[i]["SUCADRES"]));
                    zCB.SetDegisenler(zCB.SucAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["SUCACIKLAMA"]));
                 
                    zCB.SetDegisenler(zCB.DefterBilgisi = ObjeDonustur.KentDbString(dt.Rows[i]["DEFTERBILGISI"]));
                    zCB.SetDegisenler(zCB.SbtFaliyetTuruId = ObjeDonustur.KentLong(dt.Rows[i]["SBTFAALIYETTURUID"]));

                    zCB.SetDegisenler(zCB.ZabitNo = ObjeDonustur.KentDbString(dt.Rows[i]["ZABITNO"]));

                    zCB.SetDegisenler(zCB.CezaKonusu = ObjeDonustur.KentDbString(dt.Rows[i]["CEZAKONUSU"]));
                    zCB.SetDegisenler(zCB.SbtCezaMaddesiId = ObjeDonustur.KentLong(dt.Rows[i]["SBTCEZAMADDEID"]));
                    
                    zCB.SetDegisenler(zCB.IzahatAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["IZAHATACIKLAMA"]));
                    zCB.SetDegisenler(zCB.SonucAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["SONUCACIKLAMA"]));
                    zCB.SetDegisenler(zCB.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    zCB.SetDegisenler(zCB.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    zCB.SetDegisenler(zCB.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    zCB.SetDegisenler(zCB.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    zCB.SetDegisenler(zCB.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return zCB;
        }

        /// <summary>
        /// Finds the ID for the key TUR, YILI and KODU, then hands it to OkuId so the result
        /// carries all columns and linked objects. With no match, it returns an empty object whose
        /// KayitVarmi was never set. If several IDs matched, only the last one's record is kept.
        /// </summary>
        public CBv.ZabitaCezaCL OkuKey(long tur, long yil, long kodu)
        {
            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();
            string SqlStr = "Select ID FROM ZABITACEZA WHERE ID > 0 AND " +
                            " TUR = " + SqlVtIslem.SqlKolonEkle(tur) +
                            " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil) +
                            " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    zCB = OkuId((ObjeDonustur.KentLong(dt.Rows[i]["ID"])));
                }
            }

            return zCB;
        }

        /// <summary>
        /// Proposes the next KODU for one TUR and YILI as the highest positive KODU plus 1, with
        /// NVL turning an empty set into 0 first. For example, existing codes 1, 4 and 7 give 8,
        /// and no codes at all give 1. Because an aggregate without GROUP BY always returns exactly
        /// one row, the 0 default is only kept if the reader yields nothing. Kayit does not use
        /// this value; it takes its code from VtDorlezaId instead.
        /// </summary>
        public long OkuSonKod(long paramTur,long Yil)
        {
            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();
            VtBaglan VB = new VtBaglan();
            VB.Open();
            long Sonkodu = 0;
            string SqlStr = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM ZABITACEZA WHERE ID > 0 AND KODU > 0 AND TUR=" 
                            +SqlVtIslem.SqlKolonEkle(paramTur)
                            + " AND YILI="+SqlVtIslem.SqlKolonEkle(Yil);
          
            VB.CmdIslem.CommandText=SqlStr;
            OracleDataReader DataOku = VB.CmdIslem.ExecuteReader();
            if (DataOku.HasRows)
            {
                if (DataOku.Read())
                {
                    Sonkodu = ObjeDonustur.KentLong(DataOku["SONKODU"]);
                }
            }
            DataOku.Dispose();
            DataOku.Close();
            VB.Close();
            return Sonkodu ;
        }
        
        /// <summary>
        /// Saves paramSicil, inserting it when it is new and updating it otherwise, and writes an
        /// audit log with before and after snapshots. For an existing record, the stored version is
        /// read first so that the old state is captured before anything is written.
        /// </summary>
        public CBv.ZabitaCezaCL Kayit(CBv.ZabitaCezaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string AraSorgu = "";
            string EskiSicilLog = "";
            string YeniSicilLog = "";
            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();

           VtIslemTur SonIslem = VtIslemTur.Update;

            if (paramSicil.KayitVarmi)
            {
                if (paramSicil.Id > 0)
                {
                    zCB = OkuId(paramSicil.Id);
                    EskiSicilLog = zCB.GetLog();
                }
            }

            // zCB ends up as the same reference as paramSicil. Every SetDegisenler,
            // SetDegisenlerBosalt and Id or Kodu change below therefore also changes the caller's
            // object, and that same object is returned.
            zCB = new CBv.ZabitaCezaCL();
            zCB = paramSicil;

            // Boş kolonları çıkarıyorum
            zCB.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            zCB.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // The link number, user and system date from the request are stamped as the
            // last-change fields on every save, for both new and existing records.
            zCB.SetDegisenler(zCB.LinkId = paramIstek.LinkNo);
            zCB.SetDegisenler(zCB.SonKayitKullaniciId = paramIstek.KullaniciId);
            zCB.SetDegisenler(zCB.SonKayitTarihi = paramIstek.SistemTarih);
          
            // An id of 0 here means there is no link. Like the first-record audit columns above,
            // these column names are passed to SetDegisenlerBosalt, so a 0 is not saved as a real
            // foreign key.
            if (zCB.BvkSicilId == 0)
            {
                zCB.SetDegisenlerBosalt("BVKSICILID");
            }
            if (zCB.NumBagimsizBolumId == 0)
            {
                zCB.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            }
            if (zCB.BvkSicilIdDuzenleyenMemur == 0)
            {
                zCB.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }

            // KayitEdildimi stays false until the statement and the log have both gone through. If
            // anything throws in between, the caller sees false.
            zCB.KayitEdildimi = false;

            
            VtBaglan VB = new VtBaglan();
            VB.Open();

            Log VtLOG = new Log();
            VtLOG.KentNesneId = paramIstek.KentNesneId;
            VtLOG.LinkId = paramIstek.LinkNo;
            VtLOG.Tablo = zCB.TabloAdi;


            // A record counts as new only when KayitVarmi is false and Id is 0. An object read
            // from the database has KayitVarmi true, so it always takes the update path, even if
            // its Id were 0.
            if (!(zCB.KayitVarmi) && ObjeDonustur.KentLong(zCB.Id) == 0)
            {
                
                KentIdReturn kId = new KentIdReturn();

                // VtDorlezaId is given the key columns TUR, YILI and KODU together with the
                // initial owner and audit values. The PkValue it returns becomes Id, and its
                // UiValue becomes Kodu, replacing whatever Kodu the caller had set.
                kId = VtIslem.VtDorlezaId("ZABITACEZA", new KentColumn() {ColAd="ID",ColValue=0} ,KentIdIslemTuru.IdArttirKeyArttir,
                                     new List<KentColumn> { new KentColumn() { ColAd = "TUR", ColValue = zCB.Tur },
                                                            new KentColumn() { ColAd = "YILI", ColValue = zCB.Yili }, 
                                                            new KentColumn() { ColAd = "KODU", ColValue = zCB.Kodu } 
                                                          },
                                     new List<KentColumn> { new KentColumn() { ColAd = "BVKSICILID", ColValue = zCB.BvkSicilId },
                                                          new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                          new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                                          }
                                     );

                zCB.SetDegisenler(zCB.Id = kId.PkValue);
                zCB.SetDegisenler(zCB.Kodu = ObjeDonustur.KentLong(kId.UiValue));

                // SonIslem starts as Update and is switched to Insert only on this path, so the
                // log records which of the two kinds of save happened.
                SonIslem = VtIslemTur.Insert;
            }

            // New and existing records both finish with the statement that GetUpdate builds from
            // the changed columns. On the insert path, this runs after VtDorlezaId has produced
            // the Id.
            AraSorgu = zCB.GetUpdate();
            VB.CmdIslem.CommandText = AraSorgu;
            VB.CmdIslem.ExecuteNonQuery();

            // The after-snapshot is taken once the write has completed. On an insert, EskiSicilLog
            // is still empty, so the log shows only the new state.
            YeniSicilLog = zCB.GetLog();
            VtLOG.TabloKayitId = zCB.Id;
            VtLOG.Islem = SonIslem;
            VtLOG.VeriOncekiKayit = EskiSicilLog;
            VtLOG.VeriSonrakiKayit = YeniSicilLog;
            VtLOG.LogYaz();

            zCB.KayitEdildimi = true;
            VB.Close();
            

            return zCB;

        }

        /// <summary>
        /// Deletes the record with paramSicil.Id and logs the deletion. If the Id is 0 or less,
        /// nothing is touched and a fresh empty object is returned. On success it returns a new
        /// object with IptalEdildimi set, not the deleted data.
        /// </summary>
        public CBv.ZabitaCezaCL Iptal(CBv.ZabitaCezaCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string EskiSicilLog = "";
            string SilmeSorgu = "";

            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // The stored record is read before the delete so that its snapshot can go into the
                // log. If no row is found, the before-snapshot stays empty and the log uses the
                // unfilled object's Id.
                zCB = OkuId(paramSicil.Id);

                if (zCB.KayitVarmi)
                {
                    EskiSicilLog = zCB.GetLog();
                }

                VtBaglan VB = new VtBaglan();
                VB.Open();

                try
                {
                    // Before the delete, the last-change user and date of the row are set from the
                    // request. The record Id is concatenated straight into the format text, while
                    // {0} and {1} are filled from the formatted user id and system date.
                    SilmeSorgu = string.Format(@"UPDATE ZABITACEZA
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                                                                   , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        
                                        );
                    

                    VtIslem.ExecuteNonQuery(SilmeSorgu);
                }
                catch (OracleException SqlExc)
                {
                    // If that update fails with an OracleException, the message is put into the
                    // caller's SonucAciklama and the caller's own object is returned. In that case
                    // the delete and the log are both skipped.
                    paramSicil.SonucAciklama = SqlExc.Message;
                    return paramSicil;
                }


                // The delete runs on this method's VB connection, whereas the update above went
                // through the static VtIslem helper.
                SilmeSorgu = "Delete FROM ZABITACEZA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                VB.CmdIslem.CommandText = SilmeSorgu;
                VB.CmdIslem.ExecuteNonQuery();

                Log VtLOG = new Log();
                VtLOG.KentNesneId = paramIstek.KentNesneId;
                VtLOG.LinkId = paramIstek.LinkNo;
                VtLOG.Tablo = zCB.TabloAdi;
                VtLOG.TabloKayitId = zCB.Id;
                VtLOG.Islem = VtIslemTur.Delete;
                VtLOG.VeriOncekiKayit = EskiSicilLog;
                // A deletion has no after-state, so the after-snapshot is written as an empty
                // string.
                VtLOG.VeriSonrakiKayit = "";
                VtLOG.LogYaz();

                zCB = new CBv.ZabitaCezaCL();
                zCB.IptalEdildimi = true;
                VB.Close();
            }
            return zCB;
        }

        /// <summary>
        /// Moves between records of one TUR and YILI by KODU and returns an object that carries
        /// only Kodu, not the rest of the record. The four actions are matched exactly and
        /// case-sensitively: KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON. Any other value
        /// leaves SqlStr empty.
        /// </summary>
        public CBv.ZabitaCezaCL KayitKonumlan(string paramIslemTuru, long paramTuru, long paramYili, long paramKodu)
        {
            CBv.ZabitaCezaCL zCB = new CBv.ZabitaCezaCL();

            VtBaglan VB = new VtBaglan();
            VB.Open();
            string SqlStr = "";
            if (paramIslemTuru=="KAYITILK")
            {
                SqlStr = "Select MIN(KODU) AS KODU FROM ZABITACEZA WHERE ID > 0 AND " +
                           " KODU > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                                           " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            // With existing codes 3, 5 and 9 and paramKodu 5, KAYITONCEKI returns 3 and
            // KAYITSONRAKI returns 9. Only KAYITONCEKI and KAYITSONRAKI use paramKodu. KAYITILK
            // and KAYITSON look only at positive codes.
            if (paramIslemTuru == "KAYITONCEKI")
            {
                SqlStr = "Select MAX(KODU) AS KODU FROM ZABITACEZA WHERE ID > 0 AND " +
                            " KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) +
                            " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                            " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SqlStr = "Select MIN(KODU) AS KODU FROM ZABITACEZA WHERE ID > 0 AND " +
                            " KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) +
                            " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                            " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                SqlStr = "Select MAX(KODU) AS KODU FROM ZABITACEZA WHERE ID > 0 AND " +
                            " KODU > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) +
                             " AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
         

            VB.CmdIslem.CommandText = SqlStr;
            OracleDataReader DataOku = VB.CmdIslem.ExecuteReader();
            // MIN and MAX always return one row. When no code qualifies, for example KAYITSONRAKI
            // from 9 in the example above, that row holds NULL.
            if (DataOku.HasRows)
            {
                if (DataOku.Read())
                {
                   
                    zCB.Kodu = ObjeDonustur.KentLong(DataOku["KODU"]);
                    // KayitVarmi is set only for a positive code, which is how the caller can tell
                    // that there is no previous or next record to move to.
                    if (zCB.Kodu > 0)
                    {
                        zCB.KayitVarmi = true;
                    }
                }
            }
            DataOku.Dispose();
            DataOku.Close();
            VB.Close();
            return zCB;
        }
    }

}
