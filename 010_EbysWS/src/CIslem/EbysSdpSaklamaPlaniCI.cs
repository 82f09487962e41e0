/*
 * Reads, lists, saves, deletes and steps through rows of the EBYSSDPSAKLAMAPLANI table, passing
 * single rows around as EbysSdpSaklamaPlaniBean objects. gridDoldur builds a filtered listing as a
 * DataSet, OkuId fills a bean from one row, and OkuKey turns a code into an ID and then calls
 * OkuId. OkuSonKod proposes the next free code and KayitKonumlan returns a neighbouring code, so a
 * caller can step through records by KODU. Kayit inserts a row through VtDorlezaId when the bean
 * is not yet stored and then writes its fields with the bean's own update SQL. Iptal stamps the
 * last-change columns, writes a log entry and deletes the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;


using Oracle.DataAccess.Client;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

using BelmeRo.WS;
using BelmeRo.WS.Vt;

using Kent.Common;


namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Stateless: every method builds its own SQL and opens its own connection, so nothing is
    /// shared between calls.
    /// </summary>
    public class EbysSdpSaklamaPlaniCI
    {
        //metodlar-->
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            // Builds the listing query from the search mode: 1 filters by exact ID, 2 filters by a
            // name prefix, and any other value lists every row with ID > 0.
            int intCount = 0;
            DataSet dsSdpSaklamaPlaniBilgileri = new DataSet();

            // DECODE turns the numeric disposal-action and reason codes 1–4 into text labels under
            // the same column names, and the two durations are returned as text columns KURUM and
            // BIRIM.
            string stringSql = "SELECT  A.*,"+
                               "DECODE(A.TASFIYEISLEMKODU,1,'İdari',2,'Mali',3,'Hukuki',4,'Tarihi') AS TASFIYEISLEMKODU," +
                               "DECODE(A.TASFIYEGEREKCE,1,'Sürekli Saklama',2,'Değerlendirme',3,'İmha',4,'Transfer') AS TASFIYEGEREKCE," +
                               "TO_CHAR(KURUMSURESI) AS KURUM,TO_CHAR(BIRIMSURESI) AS BIRIM FROM EBYSSDPSAKLAMAPLANI A WHERE A.ID>0";
          
            if (paramAramaTuru == 1)
            {
                stringSql = stringSql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramAramaTuru == 2)
            {
                // An empty name adds no filter, so mode 2 with "" returns the same rows as an
                // unfiltered listing.
                if (paramAdi.Length > 0)
                {
                    intCount = paramAdi.Length;
                    // Takes the first paramAdi.Length characters of ADI, upper-cases them with the
                    // Turkish sort rule and matches them as a prefix against the upper-cased
                    // input, whose single quotes are doubled for the SQL literal; for "ar" this
                    // gives SubStr(A.ADI, 0, 2) LIKE 'AR%'.
                    stringSql = stringSql + " AND NLS_UPPER(SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(intCount) + "),'NLS_SORT = XTURKISH') LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }

            stringSql = stringSql + "ORDER BY A.ADI";
            DataTable dtSdpSaklamaPlani = new DataTable("EBYSSDPSAKLAMAPLANI");

            // The empty table created above is replaced by the reader's result, so the name is set
            // again afterwards and the DataSet table is always called EBYSSDPSAKLAMAPLANI.
            dtSdpSaklamaPlani = VtIslem.ExecuteReader(stringSql);
            dtSdpSaklamaPlani.TableName = "EBYSSDPSAKLAMAPLANI";
            dsSdpSaklamaPlaniBilgileri.Tables.Add(dtSdpSaklamaPlani);

            return dsSdpSaklamaPlaniBilgileri;
        }

        /// <summary>
        /// Loads the row with the given ID into a new bean; with no match the bean comes back in
        /// its initial state with KayitVarmi not set.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean OkuId(Int64 id)
        {
            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            try
            {
                // Rows with a non-positive ID or KODU are never found by this lookup, even if the
                // ID matches.
                string stringSql = "SELECT * FROM EBYSSDPSAKLAMAPLANI  WHERE ID>0 AND KODU>0 AND " +
                                  "ID= " + SqlVtIslem.SqlKolonEkle(id);

                DataTable dtEbysSdpSaklamaPlani = null;
                dtEbysSdpSaklamaPlani = VtIslem.ExecuteReader(stringSql);

                if (dtEbysSdpSaklamaPlani.Rows.Count > 0)
                {
                    // Each row overwrites the same bean, so if several rows matched, the last
                    // one's values would win.
                    for (int i = 0; i < dtEbysSdpSaklamaPlani.Rows.Count; i++)
                    {
                        retBean.KayitVarmi = true;

                        // Each assignment's value is also passed to SetDegisenler, so every loaded
                        // column goes through the bean's change tracking.
                        retBean.SetDegisenler(retBean.Id = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["ID"]));
                        retBean.SetDegisenler(retBean.Kodu = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["KODU"]));

                        retBean.SetDegisenler(retBean.Adi = ObjeDonustur.KentDbString(dtEbysSdpSaklamaPlani.Rows[i]["ADI"]));
                        retBean.SetDegisenler(retBean.BirimSuresi = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["BIRIMSURESI"]));
                        retBean.SetDegisenler(retBean.KurumSuresi = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["KURUMSURESI"]));
                        retBean.SetDegisenler(retBean.TasfiyeKodu = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["TASFIYEISLEMKODU"]));
                        retBean.SetDegisenler(retBean.TasfiyeGerekcesiKodu = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["TASFIYEGEREKCE"]));
                        retBean.SetDegisenler(retBean.YasalDayanak = ObjeDonustur.KentDbString(dtEbysSdpSaklamaPlani.Rows[i]["YASALDAYANAK"]));

                        retBean.SetDegisenler(retBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["ILKKAYITKULLANICIID"]));
                        retBean.SetDegisenler(retBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["SONKAYITKULLANICIID"]));

                        retBean.SetDegisenler(retBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysSdpSaklamaPlani.Rows[i]["ILKKAYITTARIHI"]));
                        retBean.SetDegisenler(retBean.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysSdpSaklamaPlani.Rows[i]["SONKAYITTARIHI"]));
                        retBean.SetDegisenler(retBean.LinkId = ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["LINKID"]));
                    }
                    // The raw result table is attached as well, for callers that need the columns
                    // directly.
                    retBean.DtEbysSdpSaklamaPlani = dtEbysSdpSaklamaPlani;
                }
                return retBean;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Finds the record by its code rather than its ID and returns whatever OkuId builds for
        /// the matching ID; with no match an empty bean is returned.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean OkuKey(Int64 kodu)
        {
            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            try
            {

                string stringSql = "SELECT * FROM EBYSSDPSAKLAMAPLANI WHERE ID>0 AND KODU>0 AND " +
                                  "KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

                DataTable dtEbysSdpSaklamaPlani = null;

                dtEbysSdpSaklamaPlani = VtIslem.ExecuteReader(stringSql);
                if (dtEbysSdpSaklamaPlani.Rows.Count > 0)
                {
                    for (int i = 0; i < dtEbysSdpSaklamaPlani.Rows.Count; i++)
                    {
                          // Reloading through OkuId keeps the mapping from columns to bean fields
                          // in one place; with several matching codes the last row's ID decides
                          // the result.
                          retBean = OkuId(ObjeDonustur.KentDbLong(dtEbysSdpSaklamaPlani.Rows[i]["ID"]));
                  
                    }
                }

                return retBean;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Proposes the next code as the current highest KODU plus one; for a highest code of 17 it
        /// returns Kodu 18.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean OkuSonKod(string paramIslemTuru)
        {
            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            try
            {
                string stringSql = "";

                // Only the operation type "SONKOD" builds a query.
                if (paramIslemTuru == "SONKOD")
                    stringSql = "Select MAX(KODU) AS KODU FROM EBYSSDPSAKLAMAPLANI WHERE ID > 0 AND KODU > 0 ";
             

                vtBaglan.CmdIslem.CommandText = stringSql;
                OracleDataReader drSonuc = vtBaglan.CmdIslem.ExecuteReader();

                // An aggregate without GROUP BY returns one row even when the table is empty, so a
                // row is normally present here.
                if (drSonuc.HasRows == true)
                {
                    if (drSonuc.Read())
                    {
                        retBean.Kodu = ObjeDonustur.KentDbLong(drSonuc["KODU"]) + 1;
                        // KayitVarmi is set only when the computed code is positive.
                        if (retBean.Kodu > 0) retBean.KayitVarmi = true;
                    }
                }

                drSonuc.Dispose();
                drSonuc.Close();
                vtBaglan.Close();
                return retBean;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Saves a bean: a bean not yet stored (KayitVarmi false, Id 0) first gets a new row with
        /// generated ID and code, and then every bean has its fields written by the update SQL it
        /// builds itself.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean Kayit(Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean paramDefter, ServisIstek paramIstek)
        {
            string stringSql = "";
            string logOncesi = "";
            string logSonrasi = "";

            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            int intIslemTuru = 2;
            // For an existing record the stored version is read first, so its log text can be
            // taken before the changes are written.
            if (paramDefter.KayitVarmi == true && paramDefter.Id > 0)
            {
                retBean = OkuId(paramDefter.Id);
                logOncesi = retBean.GetLog();
            }

            retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            // From here on the caller's bean is the one that gets stamped, saved and returned.
            retBean = paramDefter;
            // Link number, user and system time of this request go into the last-change fields on
            // each save.
            retBean.SetDegisenler(retBean.LinkId = paramIstek.LinkNo);
            retBean.SetDegisenler(retBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            retBean.SetDegisenler(retBean.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are passed to SetDegisenlerBosalt by name; for new rows the
            // insert below sets them directly from the request.
            retBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            retBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
      

            retBean.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            try
            {
                // KentLong is applied to Id so the test uses its numeric value; both conditions
                // must hold to take the insert path.
                if (retBean.KayitVarmi == false && ObjeDonustur.KentLong(retBean.Id) == 0)
                {
                    KentIdReturn kidReturn = new KentIdReturn();
                    //ID alanı IdArttirKeyArttir değeri alacak
                    kidReturn = VtIslem.VtDorlezaId("EBYSSDPSAKLAMAPLANI", new KentColumn { ColAd = "ID", ColValue = 0}, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>() 
                    { 
                        new KentColumn { ColAd = "KODU", ColValue = retBean.Kodu}   
                    },
                    new List<KentColumn>() 
                    { 
                                                
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = (paramIstek.KullaniciId) },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = (paramIstek.SistemTarih) }, 
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = (paramIstek.KullaniciId) },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = (paramIstek.SistemTarih) }
                 
                    }
                    );

                    // The generated primary key and code returned by VtDorlezaId replace whatever
                    // the caller's bean held, so the update below targets the new row.
                    retBean.SetDegisenler(retBean.Id = kidReturn.PkValue);
                    retBean.SetDegisenler(retBean.Kodu = ObjeDonustur.KentLong(kidReturn.UiValue));


                    //log a kayit  standart log metodları --> 
                    EbysLogCI.Kayit(1, 82, kidReturn.PkValue, "EBYSSDPSAKLAMAPLANI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Saklama Planı Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
                }


                // The update runs for new and existing records alike, and on the same connection
                // opened above.
                stringSql = retBean.GetUpdate();

                vtBaglan.CmdIslem.CommandText = stringSql;
                vtBaglan.CmdIslem.ExecuteNonQuery();

                logSonrasi = retBean.GetLog();
                // KayitEdildimi, cleared before the database work, becomes true only after the
                // update has run.
                retBean.KayitEdildimi = true;
                vtBaglan.Close();


                return retBean;
            }

            finally
            {
            }
        }

        
        /// <summary>
        /// Deletes the record with the bean's ID: it first stamps the last-change user and time,
        /// then writes a log entry, then deletes the row; with a non-positive ID nothing is done
        /// and a fresh bean is returned.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean Iptal(Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean paramDefter, ServisIstek paramIstek)
        {
            string stringSql = "";
            string logOncesi = "";

            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
           
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0 )
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                ///Eğer kayıt sonrasında logda problem olursa diğer tablolarda iptal edilmesin
                try
                {

                    // The user and system time from the request are written first, so the row
                    // shows who removed it at the moment it is deleted.
                    stringSql = string.Format(@"UPDATE EBYSSDPSAKLAMAPLANI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                           SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(stringSql);

                }
                catch (OracleException ex)
                {
                    // If this stamp fails, the caller's own bean comes back carrying the Oracle
                    // message and nothing is logged or deleted.
                    paramDefter.SonucAciklama = ex.Message;
                    return (paramDefter);
                }

                try
                {
                   
                    //log a kayit  standart log metodları --> 
                    EbysLogCI.Kayit(2, 82, paramDefter.Id, "EBYSSDPSAKLAMAPLANI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Saklama Planı Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);


                    stringSql = "DELETE FROM EBYSSDPSAKLAMAPLANI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vtBaglan.CmdIslem.CommandText = stringSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // If logging or deleting fails, a fresh bean carries the mapped error text, or
                    // the fixed fallback when KentHata returns null for the error number.
                    retBean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return (retBean);
                }

                // On success a new, empty bean is returned with only IptalEdildimi set.
                retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
                retBean.IptalEdildimi = true;
                vtBaglan.Close();
            }
            return (retBean);
        }


        /// <summary>
        /// Returns the code of the first, previous, next or last record for record-by-record
        /// stepping; only Kodu and KayitVarmi are filled.
        /// </summary>
        public Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean KayitKonumlan(string paramIslemTuru, Int64 paramKodu)
        {
            Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean retBean = new Ebys.Lib.CLib.EbysSdpSaklamaPlaniBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            try
            {

                string stringSql = "";

                if (paramIslemTuru == "KAYITILK")
                    stringSql = "Select MIN(KODU) AS KODU FROM EBYSSDPSAKLAMAPLANI WHERE ID > 0 AND KODU > 0 ";

                // Previous and next are relative to paramKodu: with codes 3, 7 and 12 and
                // paramKodu 7, KAYITONCEKI gives 3 and KAYITSONRAKI gives 12.
                if (paramIslemTuru == "KAYITONCEKI")
                    stringSql = "Select MAX(KODU) AS KODU FROM EBYSSDPSAKLAMAPLANI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

                if (paramIslemTuru == "KAYITSONRAKI")
                    stringSql = "Select MIN(KODU) AS KODU FROM EBYSSDPSAKLAMAPLANI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

                if (paramIslemTuru == "KAYITSON")
                    stringSql = "Select MAX(KODU) AS KODU FROM EBYSSDPSAKLAMAPLANI WHERE ID > 0 AND KODU > 0 ";

                vtBaglan.CmdIslem.CommandText = stringSql;
                OracleDataReader drSonuc = vtBaglan.CmdIslem.ExecuteReader();

                if (drSonuc.HasRows == true)
                {
                    if (drSonuc.Read())
                    {
                        retBean.Kodu = ObjeDonustur.KentDbLong(drSonuc["KODU"]);
                        // Only a positive code counts as found, so a code of zero or below leaves
                        // KayitVarmi unset.
                        if (retBean.Kodu > 0) retBean.KayitVarmi = true;

                      
                    }
                }

                drSonuc.Dispose();
                drSonuc.Close();

                vtBaglan.Close();
                return retBean;
            }
            finally
            {
            }
        }
    }
}
