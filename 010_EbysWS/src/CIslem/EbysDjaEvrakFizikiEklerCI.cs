/*
 * Reads, saves and deletes rows of the EBYSDJAEVRAKFIZIKIEKLER table by building SQL text and
 * running it through VtIslem or a VtBaglan connection. gridDoldur returns the rows, optionally
 * narrowed by a name prefix, inside a DataSet, and OkuId loads one row by ID into an
 * EbysDjaEvrakFizikiEklerBean. Kayit stamps the bean with the request's user, date and link, gets
 * a new ID through VtIslem.VtDorlezaId when the record is new, then runs the bean's own update
 * statement. Iptal reads the row first, then deletes it by ID and reports the outcome on a bean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using Oracle.DataAccess;
using Oracle.DataAccess.Client;
using Kent.Common;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.SessionState;
using Ebys.Lib.CLib;


using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;




namespace Ebys.WS.CIslem
{
    public class EbysDjaEvrakFizikiEklerCI
    {

        #region okuma

        /// <summary>
        /// Grid doldurma. Gridview doldur
        /// </summary>
        /// <returns>Dataset</returns>
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            int AdLength = 0;
            DataSet DsReturn = new DataSet();
            string SqlQuery = null;
            SqlQuery = "SELECT  * FROM EBYSDJAEVRAKFIZIKIEKLER ";

            // Only search type 2 applies a filter; any other value returns every row, ordered by
            // ADI.
            if (paramAramaTuru == 2)
            {
                // An empty name skips the filter even for type 2. A null paramAdi with type 2
                // throws here.
                if (paramAdi.Length > 0)
                {
                    AdLength = paramAdi.Length;
                    // Compares as many leading characters of ADI as the search text has against
                    // the upper-cased text with single quotes doubled; for example "ab" gives LIKE
                    // 'AB%'.
                    SqlQuery = SqlQuery
                      + " WHERE SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(AdLength) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
                SqlQuery = SqlQuery
                  + " ORDER BY ADI";

                DataTable dtDefter = new DataTable("EBYSDJAEVRAKFIZIKIEKLER");
                // The reader's result replaces the table created above, so the table name is set
                // again before it is added to the DataSet.
                dtDefter = VtIslem.ExecuteReader(SqlQuery);
                dtDefter.TableName = "EBYSDJAEVRAKFIZIKIEKLER";
                DsReturn.Tables.Add(dtDefter);

                return DsReturn;
        }
        #endregion okuma

        #region id okuma



        /// <summary>
        /// KayitVarmi is set true only when a row matches. The ID&gt;0 condition means an id of
        /// zero or below never matches.
        /// </summary>
        public EbysDjaEvrakFizikiEklerBean OkuId(Int64 id)
        {
            EbysDjaEvrakFizikiEklerBean paramDoldurulacakOrnek = new EbysDjaEvrakFizikiEklerBean();
            String SqlQuery = ""
               + "SELECT * FROM EBYSDJAEVRAKFIZIKIEKLER "
               + " WHERE ID>0 "
                             + " AND  ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlQuery);
            if (dt.Rows.Count > 0)
            {
                // Each row overwrites the same fields, so with several rows the last one wins.
                // Every value is passed to SetDegisenler as it is assigned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramDoldurulacakOrnek.KayitVarmi = true;
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSDJAEVRAKID"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                // The raw query result is kept on the bean along with the mapped fields.
                paramDoldurulacakOrnek.DtEbysEvrakFizikiEkler = dt;
            }
            return paramDoldurulacakOrnek;
        }
        #endregion id okuma


        #region kayit

        public EbysDjaEvrakFizikiEklerBean Kayit(EbysDjaEvrakFizikiEklerBean paramDefter, ServisIstek paramIstek)
        {

            String SqlQuery = "";
            String Log = "";
            String strWhere = "";
            EbysDjaEvrakFizikiEklerBean paramDoldurulacakOrnek = new EbysDjaEvrakFizikiEklerBean();
            int KayitTuru = 2;

            paramDoldurulacakOrnek= new EbysDjaEvrakFizikiEklerBean();
            // The caller's own bean is modified and returned, so the instances created above are
            // discarded.
            paramDoldurulacakOrnek = paramDefter;
            paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.LinkId = paramIstek.LinkNo);
            paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save user and date columns are handed to SetDegisenlerBosalt here, while
            // the new-record path below supplies them itself from the request.
            paramDoldurulacakOrnek.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramDoldurulacakOrnek.SetDegisenlerBosalt("ILKKAYITTARIHI");
            paramDoldurulacakOrnek.KayitEdildimi = false;


            VtBaglan vtIslemi = new VtBaglan();
            vtIslemi.Open();
            try
            {

            // A new ID is fetched only when KayitVarmi is false and Id converts to 0. Otherwise
            // the existing Id is used by the update.
            if (paramDoldurulacakOrnek.KayitVarmi == false)
            {

                if (ObjeDonustur.KentLong(paramDoldurulacakOrnek.Id) == 0)
                {
                    KentIdReturn KentIdRet = new KentIdReturn();

                    // The initial column list uses the request's user and date for both the
                    // first-save and last-save fields.
                    KentIdRet = VtIslem.VtDorlezaId("EBYSDJAEVRAKFIZIKIEKLER", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                        new List<KentColumn>() {
                            new KentColumn() { ColAd = "EBYSDJAEVRAKID", ColValue = paramDoldurulacakOrnek.EbysEvrakId },
                            new KentColumn(){ ColAd = "ILKKAYITKULLANICIID", ColValue=  paramIstek.KullaniciId },
                            new KentColumn(){ ColAd = "ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih },
                            new KentColumn(){ ColAd = "SONKAYITKULLANICIID", ColValue=  paramIstek.KullaniciId },
                            new KentColumn(){ ColAd = "SONKAYITTARIHI", ColValue= paramIstek.SistemTarih }
                            });


                    paramDoldurulacakOrnek.SetDegisenler(paramDoldurulacakOrnek.Id = KentIdRet.PkValue);
                    KayitTuru = 1;

                }

            }

            // The update runs on both paths, so a new record's remaining fields are written by the
            // same statement used for existing ones.
            SqlQuery = paramDoldurulacakOrnek.GetUpdate();
            vtIslemi.CmdIslem.CommandText = SqlQuery;
            vtIslemi.CmdIslem.ExecuteNonQuery();
            // KayitEdildimi becomes true only after the update finishes without an exception. Any
            // exception propagates after the finally block closes the connection.
            paramDoldurulacakOrnek.KayitEdildimi = true;
            }
            finally
            {
                vtIslemi.Close();
            }
            return paramDoldurulacakOrnek;
        }
        #endregion kayitma

        #region iptal
        /// <summary>
        /// An Id of zero or less skips all work and returns a fresh bean.
        /// </summary>
        public EbysDjaEvrakFizikiEklerBean Iptal(EbysDjaEvrakFizikiEklerBean paramDefter, ServisIstek paramIstek)
        {
            String SqlQuery = "";
            String Log = "";
            EbysDjaEvrakFizikiEklerBean doldurulacakOrnek = new EbysDjaEvrakFizikiEklerBean();
            if (paramDefter.Id > 0)
            {

                // The row is read before deleting so that its log text can be taken from the
                // stored values.
                doldurulacakOrnek = OkuId(paramDefter.Id);

                if (doldurulacakOrnek.KayitVarmi == true) Log = doldurulacakOrnek.GetLog();

                VtBaglan vtIslemi = new VtBaglan();
                vtIslemi.Open();

                try
                {
                    SqlQuery = ""
                    + "DELETE FROM EBYSDJAEVRAKFIZIKIEKLER "
                    + " WHERE "
                    + " ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id) + "";

                    vtIslemi.CmdIslem.CommandText = SqlQuery;
                    vtIslemi.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // The message comes from KentHata.GetHata for the Oracle error number, with a
                    // fixed text when that returns null. The bean read above is returned after the
                    // connection is closed.
                    doldurulacakOrnek.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtIslemi.Close();
                    return doldurulacakOrnek;
                }


                // On success a new bean is returned with only IptalEdildimi set.
                doldurulacakOrnek = new EbysDjaEvrakFizikiEklerBean();
                doldurulacakOrnek.IptalEdildimi = true;

                vtIslemi.Close();
            }
           
            return doldurulacakOrnek;
           
        }
        #endregion iptal
    }


}
