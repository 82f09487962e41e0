/*
 * Reads, saves and deletes rows of EVLENDIRMERANDEVUSAATAYAR, mapping each row to an
 * EvlendirmeRandevuSaatAyarBean. SaatAyarDoldur returns the table ordered by SAAT. OkuId fills a
 * bean from one ID, and OkuKey finds IDs by HH:mm text and rereads each through OkuId. Kayit
 * reserves a new ID through VtIslem.VtDorlezaId when needed and then runs the bean's own UPDATE
 * text. Iptal stamps the last-editor columns before deleting the row.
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
	public class EvlendirmeRandevuSaatAyarCI
	{
        /// <summary>
        /// Returns a new DataSet holding the rows with ID above zero, in a table named
        /// EVLENDIRMERANDEVUSAATAYAR. The adapter fills through its own connection built from the
        /// string that VtBaglan supplies, and VtBaglan is closed once the fill returns.
        /// </summary>
        public DataSet SaatAyarDoldur()
        {
            DataSet ds = new DataSet();
            VtBaglan v = new VtBaglan();
            v.Open();		
            string s;
            s = " SELECT *  FROM EVLENDIRMERANDEVUSAATAYAR WHERE ID>0" ;
            s +="ORDER BY SAAT";

            v.CmdIslem.CommandText = s;
            OracleDataAdapter da = new OracleDataAdapter(s, v.ConnetionString);
            da.Fill(ds, "EVLENDIRMERANDEVUSAATAYAR");
            v.Close();
            return ds;
        }

        /// <summary>
        /// With no match, or with an id of zero or below because of ID&gt;0, the bean comes back
        /// with KayitVarmi false and default fields, so callers test KayitVarmi rather than null.
        /// </summary>
        public EvlendirmeRandevuSaatAyarBean OkuId(long id)
        {
            EvlendirmeRandevuSaatAyarBean Defter = new EvlendirmeRandevuSaatAyarBean();
            string s;
            s = "SELECT * FROM EVLENDIRMERANDEVUSAATAYAR  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);
            if (dt.Rows.Count > 0) {
                // Every matching row overwrites the same bean, so the last row read would win. Log
                // is taken from GetLog after the columns are copied, so it reflects the row as
                // read.
                for (int n = 0; n < dt.Rows.Count; n++) {
                    Defter.KayitVarmi = true;
                    Defter.Id = ObjeDonustur.KentDbLong(dt.Rows[n]["ID"]);
                    Defter.Saat = ObjeDonustur.KentDbString(dt.Rows[n]["SAAT"]);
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
        /// Looks up a row by the date's hour (SAAT as HH:mm) and rereads it through OkuId. With
        /// several matches, the last row read wins.
        /// </summary>
        public EvlendirmeRandevuSaatAyarBean OkuKey(DateTime tarih)
        {
            EvlendirmeRandevuSaatAyarBean Defter = new EvlendirmeRandevuSaatAyarBean();
            string s;
            // Only hour and minute reach the query: 14:30:59 on any day becomes 14:30.
            // InvariantCulture keeps the separator a colon whatever the server culture.
            s = "SELECT * FROM EVLENDIRMERANDEVUSAATAYAR WHERE ID>0 AND SAAT= " + SqlVtIslem.SqlKolonEkle(tarih.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture));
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
        public EvlendirmeRandevuSaatAyarBean Kayit(EvlendirmeRandevuSaatAyarBean paramDefter, ServisIstek paramIstek) {
            string sonuc = "";
            string ekLog = "";
            EvlendirmeRandevuSaatAyarBean eskiDefter = new EvlendirmeRandevuSaatAyarBean();
            int sorguTur = 2;
            if (paramDefter.KayitVarmi & paramDefter.Id > 0) {
                eskiDefter = OkuId(paramDefter.Id);
                ekLog = eskiDefter.GetLog();
            }
            eskiDefter = new EvlendirmeRandevuSaatAyarBean();
            // eskiDefter now refers to paramDefter, not a copy, so every stamp set below is also
            // visible on the caller's object.
            eskiDefter = paramDefter;
            // The two first-save columns go to SetDegisenlerBosalt instead of SetDegisenler. In
            // this method their values reach the database only through the column list given to
            // VtDorlezaId for a new row.
            eskiDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Each assignment yields the value it stores, and that value is what SetDegisenler
            // receives. LinkId and the last-save user and time come from the request, replacing
            // whatever the caller set.
            eskiDefter.SetDegisenler(eskiDefter.LinkId = paramIstek.LinkNo);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitTarihi = paramIstek.SistemTarih);
            eskiDefter.KayitEdildimi = false;
            VtBaglan v = new VtBaglan();
            v.Open();
            if (eskiDefter.KayitVarmi == false & ObjeDonustur.KentLong(eskiDefter.Id) == 0)
            {
                KentIdReturn kid = new KentIdReturn();
                // The PkValue returned for the ID column becomes the bean's Id. It is set before
                // GetUpdate is called, because the statement text is built from the bean at that
                // point.
                kid = VtIslem.VtDorlezaId("EVLENDIRMERANDEVUSAATAYAR", new KentColumn() { ColAd = "ID", ColValue = 0 },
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


        public EvlendirmeRandevuSaatAyarBean Iptal(EvlendirmeRandevuSaatAyarBean paramDefter, ServisIstek paramIstek)
        {
            string s = "";
            string ekLog = "";
            EvlendirmeRandevuSaatAyarBean eskiDefter = new EvlendirmeRandevuSaatAyarBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                eskiDefter = OkuId(paramDefter.Id);
                if (eskiDefter.KayitVarmi)  ekLog = eskiDefter.GetLog();

                VtBaglan v = new VtBaglan();
                v.Open();
                try
                {
                    // The ID is joined into the format string itself, so only the user id {0} and
                    // request time {1} are placeholders. This update runs through VtIslem, apart
                    // from the VtBaglan command that runs the DELETE.
                    s = string.Format(@"UPDATE EVLENDIRMERANDEVUSAATAYAR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(s);

                }
                catch (OracleException)
                {
                    // If the stamp update throws an OracleException, the caller's own bean is
                    // returned unchanged and no DELETE is attempted.
                    return paramDefter;
                }

                s = "DELETE FROM EVLENDIRMERANDEVUSAATAYAR WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                v.CmdIslem.CommandText = s;
                v.CmdIslem.ExecuteNonQuery();
                             
                // The fresh bean has default fields, so IptalEdildimi is the caller's only sign
                // that the DELETE ran. When Id is not above zero, none of this runs and
                // IptalEdildimi stays at its default.
                eskiDefter = new EvlendirmeRandevuSaatAyarBean();
                eskiDefter.IptalEdildimi = true;
                v.Close();
            }
            return eskiDefter;
        }



    }
}
