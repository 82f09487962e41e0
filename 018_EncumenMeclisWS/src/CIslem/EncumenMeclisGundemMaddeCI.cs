/*
 * Reads, lists, saves and deletes agenda item rows of YAZIGUNDEMMADDE, each tied to a parent
 * agenda row by YAZIENCUMENGUNDEMID. OkuId is the one place that maps a row onto an
 * EncumenMeclisGundemMaddeCL, and OkuKey, Kayit and Iptal reuse it to load current values. Kayit
 * inserts a bare row through VtIslem.VtDorlezaId when the object is new, then writes every field
 * with the object's own UPDATE text. Kayit and Iptal both record a before and after image of the
 * row through Log.
 */
using Oracle.DataAccess.Client;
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
    public class EncumenMeclisGundemMaddeCI
    {
        /// <summary>
        /// The inner join to YAZIENCUMENGUNDEM returns items only while their parent agenda row
        /// exists. paramKodu is the parent agenda id, and rows come back in GUNDEMNO order in a
        /// DataSet table named YAZIGUNDEMMADDE.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {

            DataSet result = new DataSet();

            VtBaglan vt = new VtBaglan();
            vt.Open();
            string vSorgu = @" SELECT A.* FROM YAZIGUNDEMMADDE A,YAZIENCUMENGUNDEM S WHERE A.YAZIENCUMENGUNDEMID=S.ID ";
            vSorgu = vSorgu + @"  AND A.YAZIENCUMENGUNDEMID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            vSorgu += @"  ORDER BY A.GUNDEMNO";
            vt.CmdIslem.CommandText = vSorgu;
            // The adapter is built from the query text and the connection string rather than from
            // vt's command object.
            OracleDataAdapter adapter = new OracleDataAdapter(vSorgu, vt.ConnetionString);
            adapter.Fill(result, "YAZIGUNDEMMADDE");
            vt.Close();
            return result;
        }

        /// <summary>
        /// When no row matches, returns a fresh object with KayitVarmi left unset. The ID&gt;0
        /// filter means an id of zero or less always gives that empty result.
        /// </summary>
        public EncumenMeclisGundemMaddeCL OkuId(long id)
        {
            EncumenMeclisGundemMaddeCL defter = new EncumenMeclisGundemMaddeCL();

            string vSorgu = @"SELECT * FROM YAZIGUNDEMMADDE " +
                              @" WHERE ID>0" +
                                    @" AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vSorgu);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    // Each value is assigned and then handed to SetDegisenler, the same call Kayit
                    // relies on before GetUpdate builds its UPDATE text.
                    defter.SetDegisenler(defter.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    defter.SetDegisenler(defter.GundemId = ObjeDonustur.KentDbLong(dt.Rows[i]["YAZIENCUMENGUNDEMID"]));
                    defter.SetDegisenler(defter.GundemNo = ObjeDonustur.KentDbLong(dt.Rows[i]["GUNDEMNO"]));
                    defter.SetDegisenler(defter.GundemMaddesi = ObjeDonustur.KentString(dt.Rows[i]["GUNDEMMADDESI"]));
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
        /// GUNDEMNO is filtered without the parent agenda id, so when several agendas hold the same
        /// number, the loop leaves the object read for the last row returned. No match gives an
        /// empty object.
        /// </summary>
        public EncumenMeclisGundemMaddeCL OkuKey(long kodu)
        {
            EncumenMeclisGundemMaddeCL defter = new EncumenMeclisGundemMaddeCL();

            string vSorgu = @"SELECT * FROM YAZIGUNDEMMADDE " +
                                @"WHERE ID>0 AND GUNDEMNO>0" +
                                    @" AND GUNDEMNO= " + SqlVtIslem.SqlKolonEkle(kodu);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vSorgu);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Re-reading by id keeps all column mapping in OkuId.
                    defter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }

            return defter;
        }

        /// <summary>
        /// Saves paramDefter and returns that same instance, not a copy, with KayitEdildimi true
        /// after both the write and the log.
        /// </summary>
        public EncumenMeclisGundemMaddeCL Kayit(EncumenMeclisGundemMaddeCL paramDefter, ServisIstek paramIstek)
        {
            string vKomut = "";
            string vOncekiVeri = "";
            string vSonrakiVeri = "";
            EncumenMeclisGundemMaddeCL defter = new EncumenMeclisGundemMaddeCL();
            byte vBIslemTuru = (byte)VtIslemTur.Update;
            // The stored row is read before anything changes so the log can hold its earlier
            // state. For a new record, vOncekiVeri stays empty.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                defter = OkuId(paramDefter.Id);
                vOncekiVeri = defter.GetLog();
            }
            defter = new EncumenMeclisGundemMaddeCL();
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

            // A new row is inserted under the next free id with only the agenda link and audit
            // columns; every other field reaches it through the UPDATE below.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn vKentIdReturn = new KentIdReturn();
                vKentIdReturn = VtIslem.VtDorlezaId(
                                          "YAZIGUNDEMMADDE",
                                          new KentColumn()
                                          {
                                              ColAd = "ID",
                                              ColValue = 0
                                          },
                                          KentIdIslemTuru.IdArttirKeyYok,
                                          null,
                                          new List<KentColumn>{
                                new KentColumn(){ColAd="YAZIENCUMENGUNDEMID",ColValue=defter.GundemId},
                                new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                                new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                                });

                defter.SetDegisenler(defter.Id = vKentIdReturn.PkValue);
                vBIslemTuru = (byte)VtIslemTur.Insert;
            }

            // Runs for inserts and updates alike. After an insert, this UPDATE fills the remaining
            // fields, such as GUNDEMNO and GUNDEMMADDESI, on the row just created.
            vKomut = defter.GetUpdate();
            vt.CmdIslem.CommandText = vKomut;
            vt.CmdIslem.ExecuteNonQuery();

            vSonrakiVeri = defter.GetLog();
            log.TabloKayitId = defter.Id;
            // The log fields are filled here and the entry is written with LogYaz.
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
        public EncumenMeclisGundemMaddeCL Iptal(EncumenMeclisGundemMaddeCL paramDefter, ServisIstek paramIstek)
        {
            string vKomut = "";
            string vOncekiVeri = "";
            EncumenMeclisGundemMaddeCL defter = new EncumenMeclisGundemMaddeCL();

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
                    vKomut = string.Format(@"UPDATE YAZIGUNDEMMADDE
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

                vKomut = @"DELETE FROM YAZIGUNDEMMADDE " +
                             "WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                vt.CmdIslem.CommandText = vKomut;
                vt.CmdIslem.ExecuteNonQuery();


                Log log = new Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = "YAZIGUNDEMMADDE";
                // The logged id is the one OkuId read back, while the DELETE uses the caller's id.
                log.TabloKayitId = defter.Id;
                log.Islem = VtIslemTur.Delete;
                log.VeriOncekiKayit = vOncekiVeri;
                log.VeriSonrakiKayit = "";
                log.LogYaz();
                // Kayıtdan alınan bilgiler boşaltılıyor
                defter = new EncumenMeclisGundemMaddeCL();
                defter.IptalEdildimi = true;
                vt.Close();
            }
            return defter;
        }
    }
}
