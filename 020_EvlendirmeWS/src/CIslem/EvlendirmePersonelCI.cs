/*
 * Reads, navigates, saves and deletes rows of the EVLENDIRMEPERSONEL table, and returns them as
 * EvlendirmePersonelBean objects or as a DataSet. OkuId fills a bean one column at a time and also
 * loads the linked BVKSICIL record. OkuKey and Liste find row IDs by other criteria and then call
 * OkuId for each one. OkuSonKod and KayitKonumlan run MIN or MAX queries on KODU to suggest the
 * next code and to move to the first, previous, next or last record. Kayit and Iptal change the
 * table and then write a Log entry holding the row's before and after images.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;
using Evlendirme.WS.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Evlendirme.WS.CIslem
{
    public class EvlendirmePersonelCI
    {
        /// <summary>
        /// Fills a DataSet table named EVLENDIRMEPERSONEL with every personnel row joined to
        /// BVKSICIL. The first name and surname are joined with a space into an ADI column.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();

            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;

            int pAdiUzunlugu = 0;

            BelmeRo.WS.Vt.VtBaglan vb = new VtBaglan();
            vb.Open();
            string strSql = " SELECT A.*,S.ADI||' '||S.SOYADI AS ADI FROM EVLENDIRMEPERSONEL A,BVKSICIL S WHERE A.BVKSICILID=S.ID ";

            vb.CmdIslem.CommandText = strSql;
            // This adapter builds its own command and connection from the SQL text and the
            // connection string, and Fill opens and closes that connection itself.
            OracleDataAdapter adtDefter = new OracleDataAdapter(strSql, vb.ConnetionString);
            adtDefter.Fill(ds, "EVLENDIRMEPERSONEL");
            vb.Close();


            return ds;
        }

        #region "OKU"
        /// <summary>
        /// If no row matches, the result is an empty bean with KayitVarmi false. If several rows
        /// matched, the last row read would win. Each assignment stores the value and passes the
        /// same value to SetDegisenler, so the bean marks that column as set.
        /// </summary>
        public EvlendirmePersonelBean OkuId(long id)
        {
            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();
            // The ID>0 and KODU>0 conditions mean a row with a zero or negative ID or code is
            // never read, so OkuId(0) always returns an empty bean.
            string strSql = "SELECT * FROM EVLENDIRMEPERSONEL " + " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger.KayitVarmi = true;
                    deger.SetDegisenler(deger.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    deger.SetDegisenler(deger.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    deger.SetDegisenler(deger.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    deger.SetDegisenler(deger.Unvani = ObjeDonustur.KentDbString(dt.Rows[i]["UNVANI"]));
                    // SicilBilgisi is loaded through a separate BvkSicilCI lookup for each row
                    // read.
                    deger.SicilBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    deger.SetDegisenler(deger.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    deger.SetDegisenler(deger.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    deger.SetDegisenler(deger.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    deger.SetDegisenler(deger.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    deger.SetDegisenler(deger.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return deger;
        }

        /// <summary>
        /// Finds the ID for a code and reads the full row again through OkuId, so the result
        /// matches OkuId field for field. If the code does not exist, the empty bean is returned.
        /// </summary>
        public EvlendirmePersonelBean OkuKey(long kodu)
        {
            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();
            string strSql = "SELECT * FROM EVLENDIRMEPERSONEL WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return deger;
        }

        /// <summary>
        /// With "SONKOD" this returns MAX(KODU)+1 as the next code to hand out. For example, if the
        /// highest code is 41, Kodu is 42.
        /// </summary>
        public EvlendirmePersonelBean OkuSonKod(string paramIslemTuru)
        {
            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();

            VtBaglan vbTolomanKimlik = new VtBaglan();
            vbTolomanKimlik.Open();
            string strSql = "";

            if (paramIslemTuru == "SONKOD")
                strSql = "Select MAX(KODU) AS KODU FROM EVLENDIRMEPERSONEL WHERE ID > 0 AND KODU > 0 ";

            vbTolomanKimlik.CmdIslem.CommandText = strSql;
            OracleDataReader dr = vbTolomanKimlik.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                deger.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                // KayitVarmi here only means that a positive code was produced, not that a row
                // with that code exists.
                if (deger.Kodu > 0) deger.KayitVarmi = true;
            }

            dr.Dispose();
            dr.Close();
            vbTolomanKimlik.Close();

            return deger;
        }

        /// <summary>
        /// Returns only a code. KAYITILK gives the smallest code and KAYITSON the largest.
        /// KAYITONCEKI gives the largest code below paramKodu, and KAYITSONRAKI the smallest code
        /// above it. With codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI gives 3 and KAYITSONRAKI
        /// gives 12. The full row can then be loaded with OkuKey.
        /// </summary>
        public EvlendirmePersonelBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();

            VtBaglan vbTolomanKimlik = new VtBaglan();
            vbTolomanKimlik.Open();

            string strSql = "";

            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(KODU) AS KODU FROM EVLENDIRMEPERSONEL WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(KODU) AS KODU FROM EVLENDIRMEPERSONEL WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(KODU) AS KODU FROM EVLENDIRMEPERSONEL WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(KODU) AS KODU FROM EVLENDIRMEPERSONEL WHERE ID > 0 AND KODU > 0 ";

            vbTolomanKimlik.CmdIslem.CommandText = strSql;
            OracleDataReader dr = vbTolomanKimlik.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                deger.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                // KayitVarmi is set only for a positive code, so a non-positive result from
                // KAYITONCEKI is not reported as a record.
                if (deger.Kodu > 0) deger.KayitVarmi = true;
            }

            dr.Dispose();
            dr.Close();
            vbTolomanKimlik.Close();


            return deger;
        }

        /// <summary>
        /// Each item's SiraNo comes from the counter i, which starts at 1 and follows read order.
        /// The query's SIRA column is not used, so the third row read gets SiraNo "3".
        /// </summary>
        public List<EvlendirmePersonelBean> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<EvlendirmePersonelBean> deger = new List<EvlendirmePersonelBean>();

            EvlendirmePersonelBean deger1Bean = new EvlendirmePersonelBean();

            int aramaturu = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;

            int pAdiUzunlugu = 0;

            BelmeRo.WS.Vt.VtBaglan vb = new VtBaglan();
            vb.Open();
            string strSql = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM EVLENDIRMEPERSONEL WHERE ID>0 AND KODU>0 ";
            // The name filter and the ORDER BY are added only for search type 2 (by name).
            // Otherwise every row is returned in database order.
            if (aramaturu == 2)
            {
                if (adi.Length > 0)
                {
                    pAdiUzunlugu = adi.Length;
                    // Compares the first n characters of ADI with the uppercased input followed by
                    // %, where n is the input length. For "ali" this gives SubStr(ADI, 0, 3) LIKE
                    // 'ALI%', and Oracle treats a start position of 0 as 1. The text is sent as
                    // the bind parameter :pAdi.
                    strSql = strSql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(pAdiUzunlugu) + ") LIKE :pAdi ";
                    vb.CmdIslem.Parameters.Add(new OracleParameter("pAdi", adi.ToString().ToUpper() + "%"));
                }
                strSql += "ORDER BY ADI";
            }

            vb.CmdIslem.CommandText = strSql;

            OracleDataReader dr = vb.CmdIslem.ExecuteReader();

            int i = 1;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    
                    deger1Bean = new EvlendirmePersonelBean();
                    // Each listed row is read again through OkuId, so list items carry all columns
                    // and SicilBilgisi.
                    deger1Bean = OkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    deger1Bean.SiraNo = (i++).ToString();
                    
                    deger.Add(deger1Bean);
                }
            }

            dr.Dispose();
            dr.Close();
            vb.Close();

            return deger;
        }
        #endregion"OKU"

        #region "KAYIT IPTAL"

        /// <summary>
        /// When the bean marks an existing record (KayitVarmi and Id&gt;0), the stored row is read
        /// first so that its log text becomes the before image. New rows are inserted first and
        /// then go through the same update path.
        /// </summary>
        public EvlendirmePersonelBean Kayit(EvlendirmePersonelBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "", oncekiKayit = "", sonrakiKayit = "";

            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();

            int islem = ((int)VtIslemTur.Update);
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                deger = OkuId(paramDefter.Id);
                oncekiKayit = deger.GetLog();
            }

            deger = new EvlendirmePersonelBean();
            // From here deger refers to the caller's own bean. The audit stamps and any new Id or
            // Kodu set below therefore also show up on paramDefter.
            deger = paramDefter;
            // The first-record audit columns go to SetDegisenlerBosalt, while LinkId and the
            // last-record columns below go to SetDegisenler, before GetUpdate builds the
            // statement.
            deger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            deger.SetDegisenlerBosalt("ILKKAYITTARIHI");

            deger.SetDegisenler(deger.LinkId = paramIstek.LinkNo);
            deger.SetDegisenler(deger.SonKayitKullaniciId = paramIstek.KullaniciId);
            deger.SetDegisenler(deger.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi stays false until the update and the log write have both finished.
            deger.KayitEdildimi = false;

            VtBaglan vb = new VtBaglan();
            vb.Open();

            Log logBilgi = new Log();

            logBilgi.KentNesneId = paramIstek.KentNesneId;
            logBilgi.LinkId = paramIstek.LinkNo;
            logBilgi.Tablo = deger.TabloAdi;

            // A row counts as new only when KayitVarmi is false and Id is 0. VtDorlezaId inserts
            // it with KODU and the first and last audit columns, and returns the new key and code.
            // Both are copied back, and the log action changes to insert.
            if (!deger.KayitVarmi && ObjeDonustur.KentLong(deger.Id) == 0)
            {
                KentIdReturn iddegeri = new KentIdReturn();
                iddegeri = VtIslem.VtDorlezaId("EVLENDIRMEPERSONEL", new KentColumn() { ColAd = "ID", ColValue = 0 }, (KentIdIslemTuru)(islem)
                    , new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = deger.Kodu } },
                    new List<KentColumn>()
                    {
                        new KentColumn(){ColAd="BVKSICILID",ColValue=deger.BvkSicilId},
                        new KentColumn(){ColAd="UNVANI",ColValue=deger.Unvani},
                        new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    });
                deger.SetDegisenler(deger.Id = iddegeri.PkValue);
                deger.SetDegisenler(deger.Kodu = ObjeDonustur.KentLong(iddegeri.UiValue));
                // islem starts as Update and changes to Insert only here, so the log records the
                // true action.
                islem = ((int)VtIslemTur.Insert);
            }

            // GetUpdate runs for both new and existing rows. For a new row it runs right after the
            // insert, using the returned Id.
            strSql = deger.GetUpdate();

            vb.CmdIslem.CommandText = strSql;
            vb.CmdIslem.ExecuteNonQuery();

            // The after image is taken after stamping and saving, so it includes the new Id and
            // the audit values.
            sonrakiKayit = deger.GetLog();

            logBilgi.TabloKayitId = deger.Id;
            logBilgi.Islem = ((VtIslemTur)(islem));
            logBilgi.VeriOncekiKayit = oncekiKayit;
            logBilgi.VeriSonrakiKayit = sonrakiKayit;
            logBilgi.LogYaz();
            deger.KayitEdildimi = true;
            vb.Close();

            return deger;
        }

        /// <summary>
        /// Does nothing and returns an empty bean when Id is not positive. Otherwise it reads the
        /// before image, stamps the last user and date, deletes the row, and logs a Delete with an
        /// empty after image.
        /// </summary>
        public EvlendirmePersonelBean Iptal(EvlendirmePersonelBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "", oncekiKayit = "";
            EvlendirmePersonelBean deger = new EvlendirmePersonelBean();

            if (
                ObjeDonustur.KentDbLong(paramDefter.Id) > 0
                )
            {
                deger = OkuId(paramDefter.Id);
                // If no row is found, the before image stays empty, but the stamp and the delete
                // still run.
                if (deger.KayitVarmi)
                    oncekiKayit = deger.GetLog();

                VtBaglan vb = new VtBaglan();
                vb.Open();

                try
                {
                    // The last-user stamp is written before the DELETE. If this UPDATE throws an
                    // OracleException, the passed bean is returned unchanged, and neither the
                    // delete nor the log happens.
                    strSql = string.Format("UPDATE EVLENDIRMEPERSONEL " +
                                            "SET " +
                                            "SONKAYITKULLANICIID = {0}," +
                                            "SONKAYITTARIHI = {1} " +
                                            "WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException)
                {
                    return paramDefter;
                }

                strSql = "DELETE FROM EVLENDIRMEPERSONEL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                vb.CmdIslem.CommandText = strSql;
                vb.CmdIslem.ExecuteNonQuery();

                Log lg = new Log();
                lg.KentNesneId = paramIstek.KentNesneId;
                lg.LinkId = paramIstek.LinkNo;
                lg.Tablo = "EVLENDIRMEPERSONEL";
                lg.TabloKayitId = deger.Id;
                lg.Islem = VtIslemTur.Delete;
                lg.VeriOncekiKayit = oncekiKayit;
                lg.VeriSonrakiKayit = "";
                lg.LogYaz();

                // The returned bean is new and has only IptalEdildimi set, so it carries no field
                // values from the deleted row.
                deger = new EvlendirmePersonelBean();
                deger.IptalEdildimi = true;

                vb.Close();
            }
            return deger;
        }

        #endregion"KAYIT IPTAL"
    }
}
