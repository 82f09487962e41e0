/*
 * Reads, saves and deletes rows of EVLENDIRMERANDEVUYILAYOLUSTUR, each holding an
 * EVLENDIRMENIKAHYERIID, a YIL and an AY, mapped to EvlendirmeRandevuYilAyOlusturBean. YilAyDoldur
 * returns the rows of one year and one EVLENDIRMENIKAHYERIID ordered by AY. OkuId maps one row by
 * ID, and OkuKey rereads matching IDs through OkuId. Kayit reserves an ID for a new bean with its
 * YIL, AY and EVLENDIRMENIKAHYERIID already filled, then runs the bean's UPDATE text. Iptal stamps
 * the last-editor columns and deletes the row.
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
	public class EvlendirmeRandevuYilAyOlusturCI
	{
        /// <summary>
        /// Both filters are rendered by SqlVtIslem.SqlKolonEkle, so year 2024 and place 7 select
        /// only rows with YIL 2024 and EVLENDIRMENIKAHYERIID 7. The method returns the single table
        /// Fill adds, rather than the DataSet.
        /// </summary>
        public DataTable YilAyDoldur
            (long paramYil,long paramNikahYerID)
        {
            DataSet ds = new DataSet();
            int i = 0;
            VtBaglan v = new VtBaglan();
            v.Open();		
            string s;
            s = " SELECT *  FROM EVLENDIRMERANDEVUYILAYOLUSTUR WHERE ID>0 AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYil);
            s += " AND EVLENDIRMENIKAHYERIID=" + SqlVtIslem.SqlKolonEkle(paramNikahYerID); 
            s += "ORDER BY AY";

            v.CmdIslem.CommandText = s;
            OracleDataAdapter da = new OracleDataAdapter(s, v.ConnetionString);
            da.Fill(ds, "EVLENDIRMERANDEVUYILAYOLUSTUR");
            v.Close();
            return ds.Tables[0];
        }

        /// <summary>
        /// With no matching row, or with an id of zero or below because of ID&gt;0, the bean keeps
        /// KayitVarmi false and default fields.
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturBean OkuId(long id)
        {
            EvlendirmeRandevuYilAyOlusturBean Defter = new EvlendirmeRandevuYilAyOlusturBean();
            string s;
            s = "SELECT * FROM EVLENDIRMERANDEVUYILAYOLUSTUR  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);
            if (dt.Rows.Count > 0) {
                // Every matching row is copied over the same bean, so the last one read would win.
                // Log is taken from GetLog after all columns are set.
                for (int n = 0; n < dt.Rows.Count; n++) {
                    Defter.KayitVarmi = true;
                    Defter.Id =ObjeDonustur.KentDbLong(dt.Rows[n]["ID"]);
                    Defter.EvlenmeNikahYeriId = ObjeDonustur.KentDbLong(dt.Rows[n]["EVLENDIRMENIKAHYERIID"]);
                    Defter.Yil = ObjeDonustur.KentDbLong(dt.Rows[n]["YIL"]);
                    Defter.Ay = ObjeDonustur.KentDbLong(dt.Rows[n]["AY"]);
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
        /// The date is rendered by SqlVtIslem.SqlKolonEkle and compared with a TATILTARIHI column.
        /// Each matching ID is reread through OkuId, the last wins, and with no match the empty
        /// bean is returned.
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturBean OkuKey(DateTime tarih)
        {
            EvlendirmeRandevuYilAyOlusturBean Defter = new EvlendirmeRandevuYilAyOlusturBean();
            string s;
            s = "SELECT * FROM EVLENDIRMERANDEVUYILAYOLUSTUR WHERE ID>0 AND TATILTARIHI= " + SqlVtIslem.SqlKolonEkle(tarih);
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
        /// Id 0 gets a new row first; otherwise only the GetUpdate text is run.
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturBean Kayit(EvlendirmeRandevuYilAyOlusturBean paramDefter, ServisIstek paramIstek) {
            string sonuc = "";
            string ekLog = "";
            string filters = "";
            EvlendirmeRandevuYilAyOlusturBean eskiDefter = new EvlendirmeRandevuYilAyOlusturBean();
            int sorguTur = 2;
            if (paramDefter.KayitVarmi & paramDefter.Id > 0) {
                eskiDefter = OkuId(paramDefter.Id);
                ekLog = eskiDefter.GetLog();
            }
            eskiDefter = new EvlendirmeRandevuYilAyOlusturBean();
            // eskiDefter now points at paramDefter, so the caller sees every stamp set below.
            eskiDefter = paramDefter;
            // The first-save columns go to SetDegisenlerBosalt, not SetDegisenler. Their values
            // reach the table in this method only through the VtDorlezaId column list.
            eskiDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // SetDegisenler receives the value each assignment stores. The link and last-save
            // stamps come from the request and replace the caller's values.
            eskiDefter.SetDegisenler(eskiDefter.LinkId = paramIstek.LinkNo);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitTarihi = paramIstek.SistemTarih);
            eskiDefter.KayitEdildimi = false;
            VtBaglan v = new VtBaglan();
            v.Open();
            if (eskiDefter.KayitVarmi == false & ObjeDonustur.KentLong(eskiDefter.Id) == 0)
            {
                KentIdReturn kid = new KentIdReturn();
                // Unlike the insert calls for the other two tables, this one also passes
                // EVLENDIRMENIKAHYERIID, YIL and AY from the bean. A new row therefore carries
                // those values from its first write, before the UPDATE runs.
                kid = VtIslem.VtDorlezaId("EVLENDIRMERANDEVUYILAYOLUSTUR", new KentColumn() { ColAd = "ID", ColValue = 0 },
                     KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn> {
                        new KentColumn{ ColAd="EVLENDIRMENIKAHYERIID" ,ColValue=eskiDefter.EvlenmeNikahYeriId },
                        new KentColumn{ ColAd="YIL" ,ColValue=eskiDefter.Yil },
                        new KentColumn{ ColAd="AY" ,ColValue=eskiDefter.Ay },
                        new KentColumn{ ColAd="ILKKAYITKULLANICIID" ,ColValue=paramIstek.KullaniciId},
                        new KentColumn{ ColAd="ILKKAYITTARIHI" ,ColValue=paramIstek.SistemTarih},
                        new KentColumn{ ColAd="SONKAYITKULLANICIID" ,ColValue=paramIstek.KullaniciId},
                        new KentColumn{ ColAd="SONKAYITTARIHI" ,ColValue=paramIstek.SistemTarih},
                    });
                // The returned PkValue becomes the bean's Id before GetUpdate builds the statement
                // from the bean.
                eskiDefter.SetDegisenler(eskiDefter.Id=kid.PkValue);
            }
            sonuc = eskiDefter.GetUpdate();
            v.CmdIslem.CommandText = sonuc;
            v.CmdIslem.ExecuteNonQuery();
            ekLog = eskiDefter.GetLog( );
            // KayitEdildimi turns true only once the UPDATE has run without throwing.
            eskiDefter.KayitEdildimi = true;
            v.Close();
            return eskiDefter;
        }


        /// <summary>
        /// Deletes the row with paramDefter.Id and returns a fresh bean with IptalEdildimi true. An
        /// Id that is not above zero skips everything and returns a fresh bean with IptalEdildimi
        /// at its default.
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturBean Iptal(EvlendirmeRandevuYilAyOlusturBean paramDefter, ServisIstek paramIstek)
        {
            string s = "";
            string ekLog = "";
            EvlendirmeRandevuYilAyOlusturBean eskiDefter = new EvlendirmeRandevuYilAyOlusturBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                eskiDefter = OkuId(paramDefter.Id);
                if (eskiDefter.KayitVarmi)  ekLog = eskiDefter.GetLog();

                VtBaglan v = new VtBaglan();
                v.Open();
                try
                {
                    // The ID is joined into the format string, leaving {0} for the user id and {1}
                    // for the request time. The update runs through VtIslem, not the VtBaglan
                    // command used for the DELETE.
                    s = string.Format(@"UPDATE EVLENDIRMERANDEVUYILAYOLUSTUR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(s);

                }
                catch (OracleException)
                {
                    // An OracleException from the stamp update returns the caller's bean
                    // unchanged, and the DELETE is skipped.
                    return paramDefter;
                }

                s = "DELETE FROM EVLENDIRMERANDEVUYILAYOLUSTUR WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                v.CmdIslem.CommandText = s;
                v.CmdIslem.ExecuteNonQuery();
                // The fresh bean carries only default fields besides IptalEdildimi.
                eskiDefter = new EvlendirmeRandevuYilAyOlusturBean();
                eskiDefter.IptalEdildimi = true;
                v.Close();
            }
            return eskiDefter;
        }



    }
}
