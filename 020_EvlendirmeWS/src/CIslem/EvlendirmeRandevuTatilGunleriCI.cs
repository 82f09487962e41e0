/*
 * Reads, saves and deletes rows of EVLENDIRMERANDEVUTATIL as EvlendirmeRandevuTatilGunleriBean
 * objects. gridDoldur returns rows ordered by TATILTARIHI, optionally narrowed by the start of
 * ADI. OkuId maps one row by ID, and OkuKey finds IDs by an exact TATILTARIHI value and rereads
 * each through OkuId. Kayit reserves an ID through VtIslem.VtDorlezaId for a new bean and then
 * runs the bean's UPDATE text. Iptal stamps the last-editor columns, deletes the row and writes a
 * Delete log entry holding the row's text from before the delete.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Evlendirme.WS.CLib;
using Kent.Common;
namespace Evlendirme.WS.CIslem
{
    public class EvlendirmeRandevuTatilGunleriCI
    {
        /// <summary>
        /// Only paramAramaTuru 2 with a non-empty paramAdi adds a filter. Any other combination
        /// returns every row with ID above zero, in a table named EVLENDIRMERANDEVUTATIL.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            string adiParametre = null;

            int adiUzunluk = 0;
            VtBaglan v = new VtBaglan();
            v.Open();		
            string s;
            s = " SELECT *  FROM EVLENDIRMERANDEVUTATIL WHERE ID>0";
            
            if (aramaTuru == 2)
            {
                if (adi.Length > 0)
            {
                adiUzunluk = adi.Length;
                // The first adi.Length characters of ADI are compared with the bound :ADI value.
                // That value is the upper-cased input plus %, so "yil" gives SubStr(ADI, 0, 3)
                // LIKE 'YIL%'. Oracle reads start position 0 as 1. Only the input is upper-cased;
                // the column is compared as stored.
                s = s + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiUzunluk) + ") LIKE :ADI ";
                adiParametre = adi.ToString().ToUpper() + "%";
            }
                             
            }
            s +="ORDER BY TATILTARIHI";

            v.CmdIslem.CommandText = s;
            OracleDataAdapter da = new OracleDataAdapter(s, v.ConnetionString);
            // adiParametre is non-null exactly when the :ADI placeholder was appended, so the
            // placeholder and its value always go in together.
            if (adiParametre != null) da.SelectCommand.Parameters.Add("ADI", adiParametre);
            da.Fill(ds, "EVLENDIRMERANDEVUTATIL");
            v.Close();
            return ds;
        }

        /// <summary>
        /// Returns a bean with KayitVarmi false and default fields when no row has this ID, or when
        /// id is zero or below because of ID&gt;0.
        /// </summary>
        public EvlendirmeRandevuTatilGunleriBean OkuId(long id)
        {
            EvlendirmeRandevuTatilGunleriBean Defter = new EvlendirmeRandevuTatilGunleriBean();
            string s;
            s = "SELECT * FROM EVLENDIRMERANDEVUTATIL  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);
            if (dt.Rows.Count > 0) {
                // Each matching row overwrites the same bean, so the last row read would win. Log
                // is filled from GetLog only after the columns are copied.
                for (int n = 0; n < dt.Rows.Count; n++) {
                    Defter.KayitVarmi = true;
                    Defter.Id =ObjeDonustur.KentDbLong(dt.Rows[n]["ID"]);
                    Defter.Tarih = ObjeDonustur.KentDbDate(dt.Rows[n]["TATILTARIHI"]);
                    Defter.Adi = ObjeDonustur.KentDbString(dt.Rows[n]["ADI"]);
                    Defter.HerYilTekrar = ObjeDonustur.KentDbInt(dt.Rows[n]["HERYILTEKRAR"]);
                    Defter.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[n]["ILKKAYITKULLANICIID"]);
                    Defter.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[n]["SONKAYITKULLANICIID"]);
                    Defter.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[n]["ILKKAYITTARIHI"]);
                    Defter.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[n]["SONKAYITTARIHI"]);
                    Defter.LinkId = ObjeDonustur.KentDbLong(dt.Rows[n]["LINKID"]);
                    Defter.Log = Defter.GetLog();

                }
            }
            return Defter;
        }

        /// <summary>
        /// The date is rendered by SqlVtIslem.SqlKolonEkle and matched exactly against TATILTARIHI.
        /// Each match is reread through OkuId and the last one wins. With none, the empty bean
        /// returns with KayitVarmi false.
        /// </summary>
        public EvlendirmeRandevuTatilGunleriBean OkuKey(DateTime tarih)
        {
            EvlendirmeRandevuTatilGunleriBean Defter = new EvlendirmeRandevuTatilGunleriBean();
            string s;
            s = "SELECT * FROM EVLENDIRMERANDEVUTATIL WHERE ID>0 AND TATILTARIHI= " + SqlVtIslem.SqlKolonEkle(tarih);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);
            if (dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    Defter =OkuId(ObjeDonustur.KentDbLong(dt.Rows[n]["ID"]));
                }
            }
            return Defter;
        }

        /// <summary>
        /// Saves the caller's bean and returns that same object. A bean with KayitVarmi false and
        /// Id 0 gets a new row first; any other bean is written only by its GetUpdate text.
        /// </summary>
        public EvlendirmeRandevuTatilGunleriBean Kayit(EvlendirmeRandevuTatilGunleriBean paramDefter, ServisIstek paramIstek) {
            string sonuc = "";
            string ekLog = "";
            string filters = "";
            EvlendirmeRandevuTatilGunleriBean eskiDefter = new EvlendirmeRandevuTatilGunleriBean();
            int sorguTur = 2;
            if (paramDefter.KayitVarmi & paramDefter.Id > 0) {
                eskiDefter = OkuId(paramDefter.Id);
                ekLog = eskiDefter.GetLog();
            }
            eskiDefter = new EvlendirmeRandevuTatilGunleriBean();
            // From here eskiDefter is the caller's object itself, so the stamps set below change
            // paramDefter too.
            eskiDefter = paramDefter;
            // The first-save columns go to SetDegisenlerBosalt instead of SetDegisenler. Here
            // their values reach the database only through the VtDorlezaId column list for a new
            // row.
            eskiDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Each assignment yields the stored value that SetDegisenler receives. LinkId,
            // SonKayitKullaniciId and SonKayitTarihi always come from the request, not from the
            // caller's bean.
            eskiDefter.SetDegisenler(eskiDefter.LinkId = paramIstek.LinkNo);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi becomes true only after the UPDATE runs, so a throw below leaves it
            // false on the caller's bean.
            eskiDefter.KayitEdildimi = false;
            VtBaglan v = new VtBaglan();
            v.Open();
            if (eskiDefter.KayitVarmi == false & ObjeDonustur.KentLong(eskiDefter.Id) == 0)
            {
                KentIdReturn kid = new KentIdReturn();
                // The PkValue returned for the ID column becomes the bean's Id. It is set before
                // GetUpdate, which builds the statement text from the bean.
                kid = VtIslem.VtDorlezaId("EVLENDIRMERANDEVUTATIL", new KentColumn() { ColAd = "ID", ColValue = 0 },
                     KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn> {
                        new KentColumn{ ColAd="ILKKAYITKULLANICIID" ,ColValue=paramIstek.KullaniciId},
                        new KentColumn{ ColAd="ILKKAYITTARIHI" ,ColValue=paramIstek.SistemTarih},
                        new KentColumn{ ColAd="SONKAYITKULLANICIID" ,ColValue=paramIstek.KullaniciId},
                        new KentColumn{ ColAd="SONKAYITTARIHI" ,ColValue=paramIstek.SistemTarih},
                    });
                eskiDefter.SetDegisenler(eskiDefter.Id=kid.PkValue);
            }
            sonuc = eskiDefter.GetUpdate();
            v.CmdIslem.CommandText = sonuc;
            v.CmdIslem.ExecuteNonQuery();
            ekLog = eskiDefter.GetLog( );
            eskiDefter.KayitEdildimi = true;
            v.Close();
            return eskiDefter;
        }


        /// <summary>
        /// Deletes the row with paramDefter.Id and returns a fresh bean with IptalEdildimi true.
        /// When Id is not above zero, nothing runs and IptalEdildimi stays at its default.
        /// </summary>
        public EvlendirmeRandevuTatilGunleriBean Iptal(EvlendirmeRandevuTatilGunleriBean paramDefter, ServisIstek paramIstek)
        {
            string s = "";
            string ekLog = "";
            EvlendirmeRandevuTatilGunleriBean eskiDefter = new EvlendirmeRandevuTatilGunleriBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The row is read before anything changes so that its GetLog text can go into the
                // delete log entry. If OkuId finds nothing, ekLog stays empty.
                eskiDefter = OkuId(paramDefter.Id);
                if (eskiDefter.KayitVarmi)  ekLog = eskiDefter.GetLog();

                VtBaglan v = new VtBaglan();
                v.Open();
                try
                {
                    // Only {0} and {1} are placeholders, since the ID is joined into the format
                    // string itself. This update runs through VtIslem, separately from the
                    // VtBaglan command used for the DELETE.
                    s = string.Format(@"UPDATE EVLENDIRMERANDEVUTATIL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(s);

                }
                catch (OracleException)
                {
                    // If the stamp update throws an OracleException, the caller's bean is returned
                    // untouched, and neither the DELETE nor the log entry happens.
                    return paramDefter;
                }

                s = "DELETE FROM EVLENDIRMERANDEVUTATIL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                v.CmdIslem.CommandText = s;
                v.CmdIslem.ExecuteNonQuery();

                // The entry is written only after the DELETE has run. VeriOncekiKayit holds the
                // text captured before it, and VeriSonrakiKayit is empty. TabloKayitId is the Id
                // from OkuId, left at its default when no row matched.
                Log log = new Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = "EVLENDIRMERANDEVUTATIL";
                log.TabloKayitId = eskiDefter.Id;
                log.Islem = VtIslemTur.Delete;
                log.VeriOncekiKayit = ekLog;
                log.VeriSonrakiKayit = "";
                log.LogYaz();
                // The fresh bean has default fields; IptalEdildimi is what tells the caller the
                // row was removed.
                eskiDefter = new EvlendirmeRandevuTatilGunleriBean();
                eskiDefter.IptalEdildimi = true;
                v.Close();
            }
            return eskiDefter;
        }



    }
}
