/*
 * Lists, reads, saves, deletes and steps through rows of the EBYSKLASORTIP table by building SQL
 * text in each method. gridDoldur returns rows in a DataSet for display, OkuId maps one row onto
 * an EbysKlasorTipBean, and OkuKey finds a row's ID by KODU and hands it to OkuId. Kayit decides
 * between insert and update from the bean's KayitVarmi flag and Id, then always finishes with the
 * UPDATE text the bean builds itself from the fields registered through SetDegisenler. Iptal
 * stamps the last-change user and date, writes a log entry and deletes the row. OkuSonKod and
 * KayitKonumlan return a bean that carries only a KODU value, which is used for next-code and
 * first/previous/next/last navigation.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using Ebys.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Data;
using Kent.Common;
using BelmeRo.WS;
using BelmeRo.Lib.CIstek;

namespace Ebys.WS.CIslem
{
    public class EbysKlasorTipCI
    {
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKodu, String paramAdi)
        {
            // Holds the length of the typed name, so ADI is cut to the same length before the
            // prefix comparison.
            int boy = 0;

            DataSet ds = new DataSet();
            string strSql = @"SELECT  * FROM EBYSKLASORTIP ";

            // Only search type 2 with a non-empty name adds a filter; in every other case all rows
            // are returned.
            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    boy = paramAdi.Length;
                    // Example: "ank" gives boy 3 and the condition SubStr(ADI, 0, 3) LIKE 'ANK%'.
                    // The name is upper-cased and each single quote is doubled so it stays inside
                    // the literal; Oracle treats start position 0 as 1.
                    strSql += @" WHERE " + " SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(boy) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            // Appended after the optional WHERE; the trailing spaces in the earlier pieces keep
            // the SQL tokens separated.
            strSql += "ORDER BY ADI";


            DataTable dtEbysKlasorTip = new DataTable("EBYSKLASORTIP");
            dtEbysKlasorTip = VtIslem.ExecuteReader(strSql);
            // The DataTable created above is replaced by the reader's result, so the table name is
            // set again before it is added to the DataSet.
            dtEbysKlasorTip.TableName = "EBYSKLASORTIP";
            ds.Tables.Add(dtEbysKlasorTip);
            return ds;
        }

        /// <summary>
        /// Only rows with positive ID and KODU are accepted; when nothing matches, the returned
        /// bean is new and KayitVarmi stays false.
        /// </summary>
        public EbysKlasorTipBean OkuId(Int64 id)
        {
            EbysKlasorTipBean ebysKlasorTip = new EbysKlasorTipBean();
            string strSql = @"SELECT * FROM EBYSKLASORTIP " +
                    " WHERE ID>0 AND KODU>0 AND ID= "
                    + SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(strSql);
            if (dataTable.Rows.Count > 0)
            {
                // Each row overwrites the bean's fields, so if several rows came back the bean
                // would hold the last one.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ebysKlasorTip.KayitVarmi = true;

                    // The value of each assignment is also passed to SetDegisenler, so every
                    // column is both stored on the bean and registered with it.
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.Id = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.Kodu = ObjeDonustur.KentDbLong(dataTable.Rows[i]["KODU"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.Adi = ObjeDonustur.KentDbString(dataTable.Rows[i]["ADI"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    ebysKlasorTip.SetDegisenler(ebysKlasorTip.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
                }
                // The raw result table is kept on the bean next to the mapped fields.
                ebysKlasorTip.DtEbysKlasorTip = dataTable;
            }
            return ebysKlasorTip;
        }

        /// <summary>
        /// Uses two queries: this one finds the ID for the code, then OkuId reads the full row;
        /// with no match an empty bean is returned.
        /// </summary>
        public EbysKlasorTipBean OkuKey(Int64 kodu)
        {
            EbysKlasorTipBean ebysKlasorTip = new EbysKlasorTipBean();
            string strSql = @"SELECT * FROM EBYSKLASORTIP " +
                    " WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(strSql);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ebysKlasorTip = OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
                }
            }
            return ebysKlasorTip;
        }

        /// <summary>
        /// With "SONKOD", the bean receives the highest positive KODU plus one, e.g. 14 gives 15.
        /// Here KayitVarmi means that a next code was computed, not that a row with that code
        /// exists.
        /// </summary>
        public EbysKlasorTipBean OkuSonKod(String paramIslemTuru)
        {
            EbysKlasorTipBean ebysKlasorTip = new EbysKlasorTipBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string strSql = "";
            if (paramIslemTuru == "SONKOD") strSql = "Select MAX(KODU) AS KODU FROM EBYSKLASORTIP WHERE ID > 0 AND KODU > 0 ";
            vtBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader odr = vtBaglan.CmdIslem.ExecuteReader();
            if (odr.HasRows)
            {
                if (odr.Read())
                {
                    ebysKlasorTip.Kodu = ObjeDonustur.KentDbLong(odr["KODU"]) + 1;
                    if (ebysKlasorTip.Kodu > 0) ebysKlasorTip.KayitVarmi = true;
                }
            }
            // The reader is released before its connection is closed.
            odr.Dispose(); odr.Close();
            vtBaglan.Close();
            return ebysKlasorTip;
        }
        public EbysKlasorTipBean Kayit(EbysKlasorTipBean paramDefter, ServisIstek paramIstek)
        {           
            string strSql = "", strLogOld = "", strLogNew = "";

            EbysKlasorTipBean ebysDefterGeri = new EbysKlasorTipBean();
            Int32 iptali = 2;           

            // For an already stored record, the current database version is read first and its log
            // text is captured as strLogOld.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                ebysDefterGeri = OkuId(paramDefter.Id);
                strLogOld = ebysDefterGeri.GetLog();
            }

            //DEĞİŞEN MEMBER'LAR BURDA DEĞER ALIYOR
            ebysDefterGeri = new EbysKlasorTipBean();
            // From here on the method works on the caller's own bean object, so the changes below
            // are visible to the caller as well.
            ebysDefterGeri = paramDefter;
            // The link number, the last user and the last date always come from the request, not
            // from the client's bean.
            ebysDefterGeri.SetDegisenler(ebysDefterGeri.LinkId = paramIstek.LinkNo);
            ebysDefterGeri.SetDegisenler(ebysDefterGeri.SonKayitKullaniciId = paramIstek.KullaniciId);
            ebysDefterGeri.SetDegisenler(ebysDefterGeri.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are passed to SetDegisenlerBosalt; they are written
            // only by the insert branch below.
            ebysDefterGeri.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ebysDefterGeri.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ebysDefterGeri.KayitEdildimi = false;

            VtBaglan clsBaglanti = new VtBaglan();
            clsBaglanti.Open();

            // A row is inserted only for a bean that is not marked as stored and has Id 0.
            // VtDorlezaId is given ID, KODU and the other columns with IdArttirKeyArttir, and the
            // key and code it returns are copied back onto the bean. A log entry of type 1 is then
            // written.
            if (!ebysDefterGeri.KayitVarmi && ObjeDonustur.KentLong(ebysDefterGeri.Id) == 0)
            {
                KentIdReturn kentId = new KentIdReturn();
                kentId = VtIslem.VtDorlezaId("EBYSKLASORTIP", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                                                    new List<KentColumn>() {  new KentColumn() { ColAd = "KODU", ColValue = ebysDefterGeri.Kodu },},
                                                                    new List<KentColumn>() {  new KentColumn() { ColAd = "ADI", ColValue = ebysDefterGeri.Adi },
                                                                                              new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                                                              new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                                                              new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                                                              new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },});
                ebysDefterGeri.SetDegisenler(ebysDefterGeri.Id = kentId.PkValue);
                ebysDefterGeri.SetDegisenler(ebysDefterGeri.Kodu = ObjeDonustur.KentLong(kentId.UiValue));
                //DENETİM DEFTERİ
                EbysLogCI.Kayit(1, 500, kentId.PkValue, "EBYSKLASORTIP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Klasör Tipi",
                                    paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            // Runs for both new and existing records; for a new row it writes the bean's
            // registered fields onto the row that was just inserted.
            strSql = ebysDefterGeri.GetUpdate();
            clsBaglanti.CmdIslem.CommandText = strSql;
            clsBaglanti.CmdIslem.ExecuteNonQuery();
            // Set only after ExecuteNonQuery returns, so the flag reflects a completed update.
            ebysDefterGeri.KayitEdildimi = true;           
            clsBaglanti.Close();
            return ebysDefterGeri;
        }

        /// <summary>
        /// Beans without a positive Id are not touched, and an empty bean with IptalEdildimi false
        /// is returned.
        /// </summary>
        public EbysKlasorTipBean Iptal(EbysKlasorTipBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string log = "";

            EbysKlasorTipBean ebysKlasorTip = new EbysKlasorTipBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                try
                {
                    // Last user and date are stamped before the delete. If this fails, the
                    // caller's own bean is returned with the Oracle message in SonucAciklama.
                    strSql = string.Format(@"UPDATE EBYSKLASORTIP
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException odbc)
                {
                    paramDefter.SonucAciklama = odbc.Message;
                    return paramDefter;
                }

                try
                {
                    // The type 2 log entry is written before the DELETE, inside the same try, so a
                    // failure of either reaches the catch below.
                    EbysLogCI.Kayit(2, 500, paramDefter.Id, "EBYSKLASORTIP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Klasör Tipi",
                                        paramIstek.KullaniciId, paramIstek.LinkNo);

                    strSql = "DELETE FROM EBYSKLASORTIP WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vtBaglan.CmdIslem.CommandText = strSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException odbc)
                {
                    // The Oracle error number is mapped through KentHata.GetHata, and a fixed text
                    // is used when that returns null.
                    ebysKlasorTip.SonucAciklama = KentHata.GetHata(odbc.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return ebysKlasorTip;
                }

                // On success a fresh bean is returned that carries only IptalEdildimi set to true.
                ebysKlasorTip = new EbysKlasorTipBean();
                ebysKlasorTip.IptalEdildimi = true;
                vtBaglan.Close();
            }
            return ebysKlasorTip;
        }

        /// <summary>
        /// Example with codes 3, 7 and 9 and paramKodu 7: KAYITILK gives 3, KAYITONCEKI gives 3,
        /// KAYITSONRAKI gives 9 and KAYITSON gives 9.
        /// </summary>
        public EbysKlasorTipBean KayitKonumlan(String paramIslemTuru, Int64 paramKodu)
        {
            EbysKlasorTipBean ebysKlasorTip = new EbysKlasorTipBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string strSql = "";

            if (paramIslemTuru == "KAYITILK") strSql = "Select MIN(KODU) AS KODU FROM EBYSKLASORTIP WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") strSql = "Select MAX(KODU) AS KODU FROM EBYSKLASORTIP WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") strSql = "Select MIN(KODU) AS KODU FROM EBYSKLASORTIP WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") strSql = "Select MAX(KODU) AS KODU FROM EBYSKLASORTIP WHERE ID > 0 AND KODU > 0 ";
            vtBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader odr = vtBaglan.CmdIslem.ExecuteReader();
            if (odr.HasRows)
            {
                if (odr.Read())
                {
                    // Unlike OkuSonKod, no one is added. KayitVarmi is set only for a positive
                    // code, so the caller can tell when no neighbouring record was found.
                    ebysKlasorTip.Kodu = ObjeDonustur.KentDbLong(odr["KODU"]);
                    if (ebysKlasorTip.Kodu > 0) ebysKlasorTip.KayitVarmi = true;
                }
            }
            odr.Dispose(); odr.Close();
            vtBaglan.Close();
            return ebysKlasorTip;
        }
    }
}
