/*
 * Reads, saves and deletes appointment hour slots in the EVLENDIRMERANDEVUSAAT table using SQL
 * text built by concatenation, with each value formatted by SqlVtIslem.SqlKolonEkle. SaatDoldur
 * returns a DataSet with two named tables: the slots matching the filters, and the distinct hour
 * prefixes for a date. OkuId turns one row into an EvlendirmeRandevuSaatBean and also loads the
 * linked wedding place through EvlenmeNikahYeriCI.OkuId, and OkuKey reuses OkuId for rows found by
 * date. Kayit gets a new ID from VtDorlezaId when the bean is not yet stored and then runs the
 * bean's own update statement; Iptal stamps the last-change columns and then deletes the row.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Evlendirme.WS.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Evlendirme.WS.CIslem
{
    public class EvlendirmeRandevuSaatCI
    {
        /// <summary>
        /// Builds two queries on one open connection and returns both result tables together, so a
        /// caller can show the slots beside the list of distinct hours.
        /// </summary>
        public DataSet SaatDoldur(Int64 paramYil, Int64 paramAy, Int64 paramNikahYeri, DateTime? paramTarih)
        {
            DataSet sVeriler = new DataSet();

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            string SqlKomut = "";
            // In Oracle, SUBSTR with start 0 acts like start 1, so SAATBAS is the first two
            // characters of SAAT, for example "09:30" gives "09". RANDEVUID is a scalar subquery:
            // it is NULL when no appointment points at the slot, and Oracle raises an error if
            // more than one does.
            SqlKomut = " SELECT A.*,SUBSTR(SAAT,0,2) AS SAATBAS,(SELECT ID FROM EVLENDIRMERANDEVU WHERE EVLENDIRMERANDEVUSAATID=A.ID) AS RANDEVUID " +
                    " FROM EVLENDIRMERANDEVUSAAT A WHERE A.ID>0 ";

            // A year or month of zero or less adds no filter, so passing 0 for both returns every
            // month.
            if (paramYil > 0)
            {
                SqlKomut += " AND A.YIL=" + SqlVtIslem.SqlKolonEkle(paramYil);
            }
            if (paramAy > 0)
            {
                SqlKomut += " AND A.AY=" + SqlVtIslem.SqlKolonEkle(paramAy);
            }
            // A null date leaves the date filter off, so the query covers the whole year and month
            // range.
            if (paramTarih != null)
            {
                SqlKomut += " AND A.TARIH=" + SqlVtIslem.SqlKolonEkle(paramTarih);
            }


            // The place filter is always added, even when paramNikahYeri is 0, so a place must
            // always be supplied.
            SqlKomut += " AND EVLENDIRMENIKAHYERIID=" + SqlVtIslem.SqlKolonEkle(paramNikahYeri);

            SqlKomut += "ORDER BY A.TARIH";

            DataTable dt = new DataTable("EVLENDIRMERANDEVUSAAT");
            // ExecuteReader returns its own table, which replaces the one created above, so the
            // name is set again before the table is added to the DataSet.
            dt = VtIslem.ExecuteReader(SqlKomut);
            dt.TableName = "EVLENDIRMERANDEVUSAAT";
            sVeriler.Tables.Add(dt);
            // This second query filters by date only and ignores year, month and place. It groups
            // by the two-character hour prefix, so slots "09:00", "09:30" and "10:00" give two
            // rows, "09" and "10", sorted as text.
            SqlKomut = " SELECT * FROM (SELECT SUBSTR(SAAT,0,2) AS SAAT  " +
            @"FROM EVLENDIRMERANDEVUSAAT WHERE ID>0 ";
            if (paramTarih != null)
            {
                SqlKomut += " AND TARIH=" + SqlVtIslem.SqlKolonEkle(paramTarih);
            }

            SqlKomut += "GROUP  BY SUBSTR(SAAT,0,2)) ORDER BY SAAT";
            DataTable dt2 = new DataTable("EVLENDIRMERANDEVUSAATGROUP");
            dt2 = VtIslem.ExecuteReader(SqlKomut);
            dt2.TableName = "EVLENDIRMERANDEVUSAATGROUP";
            sVeriler.Tables.Add(dt2);
            vtBaglan.Close();
            return sVeriler;
        }
        /// <summary>
        /// Returns a new, empty bean with KayitVarmi false when no row has this ID. Rows with ID 0
        /// or less are never matched.
        /// </summary>
        public EvlendirmeRandevuSaatBean OkuId(Int64 id)
        {
            EvlendirmeRandevuSaatBean v = new EvlendirmeRandevuSaatBean();

            string sql = "SELECT * "
                       + " FROM EVLENDIRMERANDEVUSAAT "
                       + " WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    v.KayitVarmi = true;
                    v.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    v.EvlendirmeRandevuYilAyOlusturId = ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMERANDEVUYILAYID"]);
                    v.EvlenmeNikahYeriId = ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMENIKAHYERIID"]);
                    // Each read also runs a second query for the wedding place, so
                    // NikahYeriBilgisi is filled whenever a slot is found.
                    EvlenmeNikahYeriCI nikahyeri = new EvlenmeNikahYeriCI();
                    v.NikahYeriBilgisi = nikahyeri.OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMENIKAHYERIID"]));
                    v.Tarih = ObjeDonustur.KentDbDate(dt.Rows[i]["TARIH"]);
                    v.Saat = ObjeDonustur.KentDbString(dt.Rows[i]["SAAT"]);
                    v.Yil = ObjeDonustur.KentDbLong(dt.Rows[i]["YIL"]);
                    v.Ay = ObjeDonustur.KentDbLong(dt.Rows[i]["AY"]);
                    v.GunAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["GUNACIKLAMA"]);
                    v.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    v.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    v.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    v.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    v.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);

                    // Keeps a snapshot of the loaded values in Log.
                    v.Log = v.GetLog();
                }
            }
            return v;
        }
        /// <summary>
        /// Every slot with this exact date is loaded again in full through OkuId. When several
        /// slots share the date, the bean of the last row read is returned. When none match, an
        /// empty bean comes back.
        /// </summary>
        public EvlendirmeRandevuSaatBean OkuKey(DateTime tarih)
        {
            EvlendirmeRandevuSaatBean rv = new EvlendirmeRandevuSaatBean();
            string sql = "SELECT * "
                         + " FROM EVLENDIRMERANDEVUSAAT "
                         + " WHERE ID>0 AND TARIH= " + SqlVtIslem.SqlKolonEkle(tarih);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rv = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return rv;
        }
        /// <summary>
        /// Saves the bean passed in and returns that same bean object with its ID, audit fields and
        /// KayitEdildimi set.
        /// </summary>
        public EvlendirmeRandevuSaatBean Kayit(EvlendirmeRandevuSaatBean paramDefter, ServisIstek paramIstek)
        {
            String Sql = "";
            String Log = "";
            EvlendirmeRandevuSaatBean rv = new EvlendirmeRandevuSaatBean();
            // The stored record is read first only to take its log text. rv is then pointed at
            // paramDefter, so the returned and updated object is the caller's bean.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                rv = OkuId(paramDefter.Id);
                Log = rv.GetLog();
            }

            rv = new EvlendirmeRandevuSaatBean();
            rv = paramDefter;

            // Takes the first-entry user and date out of the change list, so GetUpdate never
            // overwrites the values set when the row was created.
            rv.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rv.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Each assignment expression yields the assigned value, which SetDegisenler then
            // records as a changed column for GetUpdate.
            rv.SetDegisenler(rv.LinkId = paramIstek.LinkNo);
            rv.SetDegisenler(rv.SonKayitKullaniciId = paramIstek.KullaniciId);
            rv.SetDegisenler(rv.SonKayitTarihi = paramIstek.SistemTarih);

            rv.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // A row counts as new only when KayitVarmi is false and Id is 0. A bean with an Id but
            // KayitVarmi false skips the insert and goes straight to the update.
            if ((rv.KayitVarmi == false & ObjeDonustur.KentLong(rv.Id) == 0))
            {
                KentIdReturn dRet = new KentIdReturn();
                // Asks VtDorlezaId for a new ID with IdArttirKeyYok and no key columns. It passes
                // the place, the year-month link and the four audit columns as the other column
                // values for the new row.
                dRet = VtIslem.VtDorlezaId("EVLENDIRMERANDEVUSAAT", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyYok,
                   null,
                 new List<KentColumn>
                 {
                     new KentColumn()
                     {
                         ColAd="EVLENDIRMENIKAHYERIID",
                         ColValue=rv.EvlenmeNikahYeriId
                     },
                     new KentColumn()
                     {
                         ColAd="EVLENDIRMERANDEVUYILAYID",
                         ColValue=rv.EvlendirmeRandevuYilAyOlusturId
                     },
                     new KentColumn()
                     {
                         ColAd="ILKKAYITKULLANICIID",
                         ColValue=paramIstek.KullaniciId
                     },
                     new KentColumn()
                     {
                         ColAd="ILKKAYITTARIHI",
                         ColValue=paramIstek.SistemTarih
                     },
                     new KentColumn()
                     {
                         ColAd="SONKAYITKULLANICIID",
                         ColValue=paramIstek.KullaniciId
                     },
                     new KentColumn()
                     {
                         ColAd="SONKAYITTARIHI",
                         ColValue=paramIstek.SistemTarih
                     }
                 });

                // Recording the new ID as changed lets the update below target the row just
                // created.
                rv.SetDegisenler(rv.Id = dRet.PkValue);
            }

            // The update runs for both new and existing records, writing every column marked as
            // changed.
            Sql = rv.GetUpdate();
            vtBaglan.CmdIslem.CommandText = Sql;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            Log = rv.GetLog();
            rv.KayitEdildimi = true;
            vtBaglan.Close();
            return rv;
        }
        /// <summary>
        /// When paramDefter.Id is 0 or less, nothing runs and an empty bean with IptalEdildimi
        /// false is returned.
        /// </summary>
        public EvlendirmeRandevuSaatBean Iptal(EvlendirmeRandevuSaatBean paramDefter, ServisIstek paramIstek)
        {
            String Sql = "";
            String Log = "";
            EvlendirmeRandevuSaatBean rv = new EvlendirmeRandevuSaatBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                rv = OkuId(paramDefter.Id);
                if (rv.KayitVarmi)
                    Log = rv.GetLog();

                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                try
                {
                    // The last-change user and date are written before the delete, so that
                    // statement runs on the row that is about to be removed.
                    Sql = String.Format(@"UPDATE EVLENDIRMERANDEVUSAAT
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                               );
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (OracleException) { return paramDefter; }
                Sql = "DELETE FROM EVLENDIRMERANDEVUSAAT "
                       + " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                vtBaglan.CmdIslem.CommandText = Sql;
                vtBaglan.CmdIslem.ExecuteNonQuery();
                // After the delete, a fresh bean with only IptalEdildimi set to true is returned.
                rv = new EvlendirmeRandevuSaatBean();
                rv.IptalEdildimi = true;
                vtBaglan.Close();
            }
            return rv;
        }

    }
}
