/*
 * Provides search, read, next-code, save, delete and record-navigation operations on the
 * RHVERILISNEDEN table, returning rows either as a DataSet for a grid or as TntRhVerilisNedenCL
 * objects. Reads by code go through OkuKey, which resolves the code to an Id and reloads the row
 * through OkuId, so both paths fill the object the same way. Kayit and Iptal first call OkuId to
 * capture the stored row's GetLog text as a before-image, then write to the table and record a Log
 * entry with the before and after images. Methods that open a VtBaglan close it before each of
 * their return statements.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;
#endregion
namespace ZabitaRuhsat.WS.CIslem
{
    public class TntRhVerilisNedenCI
    {
        /// <summary>
        /// Returns every row sorted by ADI unless paramAramaTuru is 2 and paramAdi is non-empty, in
        /// which case only rows whose leading ADI characters match the upper-cased input are kept;
        /// paramKodu does not affect the query.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru,long paramKodu,string paramAdi)
        {
            DataSet adsTable = new DataSet();
            int iAramaTuru = paramAramaTuru;
            string sAdi = paramAdi;
            int iL = 0;

            VtBaglan connection = new VtBaglan();
            connection.Open();

            // bütün kayıtları getir
            string sSql = @" SELECT ID,KODU,ADI " +
                           " FROM RHVERILISNEDEN WHERE ID>0 AND KODU>0 ";

            // Adı ile aramaya göre getir
            if (iAramaTuru==2 && sAdi.Length>0)
            {
                iL = sAdi.Length;
                // The input length becomes the substring length and the bound value is the input
                // upper-cased plus "%", so "ab" compares the first two characters of ADI with
                // "AB%"; Oracle treats substring position 0 as 1.
                sSql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(iL) + ") LIKE :pAdi ";

            }

            sSql += "ORDER BY ADI";
            
            connection.CmdIslem.CommandText = sSql;

            // The adapter is built from the connection string, and Fill opens and closes that
            // connection itself.
            OracleDataAdapter oraP = new OracleDataAdapter(sSql, connection.ConnetionString);
            // This condition must stay identical to the one above, otherwise the :pAdi placeholder
            // and its bound parameter would not match.
            if (iAramaTuru==2 && sAdi.Length>0)
            {
                oraP.SelectCommand.Parameters.Add("pAdi", sAdi.ToString().ToUpper() + "%");
            }
            // The rows are placed in a table named RHVERILISNEDEN inside the returned DataSet.
            oraP.Fill(adsTable, "RHVERILISNEDEN");
            connection.Close();
            return adsTable;
        }
        /// <summary>
        /// Loads one row by Id. When nothing matches, a fresh object with KayitVarmi unset is
        /// returned. Each column is routed through SetDegisenler, and Log is captured from GetLog
        /// after loading; Kayit and Iptal use that text as the pre-change image.
        /// </summary>
        public TntRhVerilisNedenCL OkuId(Int64 id)
        {
            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            // WHERE deyimi 
            string sSql = "Select * FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            // VT den okuma
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sSql);

            if (dt.Rows.Count > 0)
            {
                // If several rows matched, every pass overwrites the same object, so the last
                // row's values remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sinif.KayitVarmi = true;

                    //  degerleri class a set ediyorum
                    sinif.SetDegisenler(sinif.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    sinif.SetDegisenler(sinif.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    sinif.SetDegisenler(sinif.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    sinif.SetDegisenler(sinif.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    sinif.SetDegisenler(sinif.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    sinif.SetDegisenler(sinif.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    sinif.SetDegisenler(sinif.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    sinif.SetDegisenler(sinif.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    sinif.Log = sinif.GetLog();
                }
            }
            return sinif;
        }
        /// <summary>
        /// Finds rows with the given KODU and reloads each through OkuId by its ID; with no match
        /// an empty object is returned, and with duplicate codes the last row read wins.
        /// </summary>
        public TntRhVerilisNedenCL OkuKey(Int64 kodu)
        {
            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            // WHERE deyimi 
            string sSql = "Select * FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            // VT den okuma
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sSql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sinif = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return sinif;
        }
        /// <summary>
        /// Suggests the next free code: NVL(MAX(KODU),0)+1 gives 1 on an empty table and 8 when the
        /// highest code is 7.
        /// </summary>
        public Int64 OkuSonKod()
        {
            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            VtBaglan connection = new VtBaglan();
            connection.Open();

            Int64 iSonKodu = 0;

            // 0 kayıt için
            string sSql = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > 0";
            connection.CmdIslem.CommandText = sSql;

            OracleDataReader sqlDr = connection.CmdIslem.ExecuteReader();

            // An aggregate without GROUP BY yields one row even when no rows qualify, so the read
            // normally succeeds.
            if (sqlDr.HasRows && sqlDr.Read())
            {
                iSonKodu = ObjeDonustur.KentLong(sqlDr["SONKODU"]);

            }
            sqlDr.Dispose();
            sqlDr.Close();
            connection.Close();

            return iSonKodu;
        }
        public TntRhVerilisNedenCL Kayit(TntRhVerilisNedenCL paramIsyeriSinifi, ServisIstek paramIstek)
        {
            string sSqlOnce = "";
            string sLogText = "";
            string sLog = "";

            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            int iUpdateOrInsert = 2; // 1 insert ,2 update

            if (paramIsyeriSinifi.KayitVarmi && paramIsyeriSinifi.Id > 0)
            {
                sinif = OkuId(paramIsyeriSinifi.Id);
                sLogText = sinif.GetLog();
            }

            sinif = new TntRhVerilisNedenCL();
            sinif = paramIsyeriSinifi;
            // The first-save user and date are handed to SetDegisenlerBosalt before the audit
            // fields are set; on insert those columns are instead supplied directly to
            // VtDorlezaId.
            sinif.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sinif.SetDegisenlerBosalt("ILKKAYITTARIHI");
            sinif.SetDegisenler(sinif.LinkId = paramIstek.LinkNo);
            sinif.SetDegisenler(sinif.SonKayitKullaniciId = paramIstek.KullaniciId);
            sinif.SetDegisenler(sinif.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            sinif.SetDegisenler(sinif.LinkId = paramIstek.LinkNo);

            sinif.KayitEdildimi = false;

            VtBaglan connection = new VtBaglan();
            connection.Open();

            Log logLogla = new Log();
            logLogla.KentNesneId = paramIstek.KentNesneId;
            logLogla.LinkId = paramIstek.LinkNo;
            logLogla.Tablo = sinif.TabloAdi;

            // This is the insert path: the record is not marked as existing and has no Id.
            // VtDorlezaId creates the row and returns its Id and code.
            if (!paramIsyeriSinifi.KayitVarmi && ObjeDonustur.KentLong(paramIsyeriSinifi.Id) == 0)
            {
                // ID dolduruluyor
                KentIdReturn sRtnSql = new KentIdReturn();

                // The row is created here with ID and KODU generated by VtDorlezaId; Kodu is then
                // replaced by the returned UiValue, so the stored code can differ from the one the
                // caller sent.
                sRtnSql = VtIslem.VtDorlezaId(
                            "RHVERILISNEDEN",
                            new KentColumn() { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeyArttir,
                            new List<KentColumn>() 
                            { 
                               new KentColumn() { ColAd = "KODU", ColValue = sinif.Kodu },
                            },
                            new List<KentColumn>() {
                                 new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                 new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                 new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                 new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                            }
                    );

                sinif.SetDegisenler(sinif.Id = sRtnSql.PkValue);
                sinif.SetDegisenler(sinif.Kodu = ObjeDonustur.KentLong(sRtnSql.UiValue));

                // This flag decides whether the log entry is recorded as Insert or Update.
                iUpdateOrInsert = 1; // 1 insert ,2 update
            }

            // insert,update
            sSqlOnce = sinif.GetUpdate();

            // On insert this runs after VtDorlezaId, so the row already exists with its new Id
            // when the remaining changed columns are written.
            connection.CmdIslem.CommandText = sSqlOnce;
            connection.CmdIslem.ExecuteNonQuery();

            // The after-image is taken once the write has succeeded, for comparison with the
            // earlier text.
            sLog = sinif.GetLog();

            logLogla.TabloKayitId = sinif.Id;
            logLogla.Islem = iUpdateOrInsert == 1 ? VtIslemTur.Insert : VtIslemTur.Update;
            logLogla.VeriOncekiKayit = sLogText;
            logLogla.VeriSonrakiKayit = sLog;
            logLogla.LogYaz();

            sinif.KayitEdildimi = true;

            connection.Close();

            return sinif;
        }
        /// <summary>
        /// Deletes by Id in three steps: stamp the last-save user and date, delete the row, then
        /// log a Delete with the before-image. An Id of 0 or less returns an empty object with
        /// nothing changed.
        /// </summary>
        public TntRhVerilisNedenCL Iptal(TntRhVerilisNedenCL paramIsyeriSinifi, ServisIstek paramIstek)
        {
            string sSqlOnce = "";
            string sLogText = "";

            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            // kayıt varı ise içerisinden okunuyor
            if (ObjeDonustur.KentLong(paramIsyeriSinifi.Id) > 0)
            {
                sinif = OkuId(paramIsyeriSinifi.Id);

                // Log
                if (sinif.KayitVarmi)
                {
                    sLogText = sinif.GetLog();
                }

                VtBaglan connection = new VtBaglan();
                connection.Open();

                //sonKayit bilgisi
                try
                {
                    // Stamping the last-save fields before the delete ties the operation to the
                    // requesting user in the row itself.
                    sSqlOnce = String.Format(
                                    @"UPDATE RHVERILISNEDEN
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIsyeriSinifi.Id),
                                SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(sSqlOnce);
                }
                catch (OracleException SqlException)
                {
                    // If the stamp fails, the caller's object is returned with the Oracle message
                    // and the delete is not attempted.
                    paramIsyeriSinifi.SonucAciklama = SqlException.Message;

                    connection.Close();

                    return paramIsyeriSinifi;
                }

                // delete
                try
                {
                    sSqlOnce = "Delete FROM RHVERILISNEDEN WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIsyeriSinifi.Id);
                    connection.CmdIslem.CommandText = sSqlOnce;
                    connection.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException SqlException)
                {
                    // A failed delete returns the object read by OkuId with a message looked up by
                    // Oracle error number, falling back to "İptal edilemiyor" when the lookup
                    // gives null.
                    sinif.SonucAciklama = KentHata.GetHata(SqlException.Number) ?? "İptal edilemiyor";

                    connection.Close();

                    return sinif;
                }

                Log logLogla = new Log();
                logLogla.KentNesneId = paramIstek.KentNesneId;
                logLogla.LinkId = paramIstek.LinkNo;
                logLogla.Tablo = sinif.TabloAdi;
                logLogla.TabloKayitId = sinif.Id;
                logLogla.Islem = VtIslemTur.Delete;
                logLogla.VeriOncekiKayit = sLogText;
                logLogla.VeriSonrakiKayit = "";
                logLogla.LogYaz();

                // On success a fresh object with only IptalEdildimi set is returned, carrying
                // nothing from the deleted row.
                sinif = new TntRhVerilisNedenCL();
                sinif.IptalEdildimi = true;

                connection.Close();
            }
            return sinif;
        }
        /// <summary>
        /// Returns the code of the first, previous, next or last record relative to paramKodu. With
        /// codes 3, 5 and 9 and paramKodu 5, KAYITONCEKI gives 3, KAYITSONRAKI gives 9, KAYITILK
        /// gives 3 and KAYITSON gives 9.
        /// </summary>
        public TntRhVerilisNedenCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            TntRhVerilisNedenCL sinif = new TntRhVerilisNedenCL();

            VtBaglan connection = new VtBaglan();
            connection.Open();

            string sSql = "";

            // 0 kayıt için
            if (paramIslemTuru == "KAYITILK")
            {
                sSql = "Select MIN(KODU) AS KODU FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > 0 ";
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                sSql = "Select MAX(KODU) AS KODU FROM RHVERILISNEDEN WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sSql = "Select MIN(KODU) AS KODU FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                sSql = "Select MAX(KODU) AS KODU FROM RHVERILISNEDEN WHERE ID > 0 AND KODU > 0 ";
            }

            connection.CmdIslem.CommandText = sSql;

            OracleDataReader sqlDr = connection.CmdIslem.ExecuteReader();

            if (sqlDr.HasRows && sqlDr.Read())
            {
                sinif.Kodu = ObjeDonustur.KentLong(sqlDr["KODU"]);

                // Past either end MIN or MAX finds nothing, and KayitVarmi is set only for a
                // converted code above 0; only Kodu is filled, and OkuKey can load the full
                // record.
                if (sinif.Kodu > 0)
                {
                    sinif.KayitVarmi = true;
                }
            }
            sqlDr.Dispose();
            sqlDr.Close();
            connection.Close();

            return sinif;
        }
    }
}
