/*
 * Stores and reads rows of the EBYSIMZABLACKLISTSERTIFIKA table, each holding a name and a
 * certificate blob. gridDoldur returns the whole table in a DataSet, and OkuId maps one row onto a
 * bean, passing each value to SetDegisenler. Kayit inserts a new row through VtDorlezaId when the
 * bean is new, runs the bean's generated UPDATE, and then writes the certificate bytes separately
 * through SertifikaYaz. Iptal stamps the last-change user and date on the row, writes a log entry
 * through EbysLogCI and deletes the row. The methods that need a connection open their own
 * VtBaglan and close it before returning normally.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;

namespace Ebys.WS.CIslem
{
    public class EbysImzaBlackListSertifikaCI
    {
        /// <summary>
        /// Reads the whole table with no filter and no ORDER BY, so row order is whatever the
        /// database returns. The DataTable built above is replaced by the one ExecuteReader
        /// returns, which is why the table name is set again before it is added to the DataSet.
        /// </summary>
        public DataSet gridDoldur()
        {
            int i = 0;
            DataSet ds = new DataSet();
                string sSql = "SELECT  * FROM EBYSIMZABLACKLISTSERTIFIKA ";

                DataTable dt = new DataTable("EBYSIMZABLACKLISTSERTIFIKA");
                dt = VtIslem.ExecuteReader(sSql);
                dt.TableName = "EBYSIMZABLACKLISTSERTIFIKA";
                ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// When no row matches, the bean comes back with KayitVarmi false and no
        /// DtEbysImzaBlackListSertifika, and callers can test KayitVarmi for that. Because of the
        /// ID&gt;0 condition, an id of 0 or below never finds a row, even if such a key exists.
        /// </summary>
        public EbysImzaBlackListSertifikaBean OkuId(long id)
        {
            EbysImzaBlackListSertifikaBean dEbysImzaBlackListSertifika = new EbysImzaBlackListSertifikaBean();
                string sSql = "SELECT * FROM EBYSIMZABLACKLISTSERTIFIKA " +
                              " WHERE ID>0 " +
                              " AND ID= " + SqlVtIslem.SqlKolonEkle(id);

                DataTable dt = null;
                dt = VtIslem.ExecuteReader(sSql);
                if (dt.Rows.Count > 0)
                {
                    // With a match on ID the loop normally runs once. If several rows came back,
                    // each pass would overwrite the same bean, and the last row's values would
                    // remain.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        dEbysImzaBlackListSertifika.KayitVarmi = true;

                        dEbysImzaBlackListSertifika.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.Id);

                        dEbysImzaBlackListSertifika.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.Adi);

                        // The blob is cast straight to byte[] only when the column is not DBNull,
                        // because casting DBNull.Value to byte[] throws InvalidCastException.
                        // Otherwise Sertifika is set to null, and that null is what SetDegisenler
                        // receives.
                        if (!Convert.IsDBNull(dt.Rows[i]["SERTIFIKA"]))
                        {
                            dEbysImzaBlackListSertifika.Sertifika = (byte[])dt.Rows[i]["SERTIFIKA"];
                            dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.Sertifika);
                        }
                        else
                        {
                            dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.Sertifika = null);
                        }


                        dEbysImzaBlackListSertifika.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.IlkKayitKullaniciId);

                        dEbysImzaBlackListSertifika.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.SonKayitKullaniciId);

                        dEbysImzaBlackListSertifika.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.IlkKayitTarihi);

                        dEbysImzaBlackListSertifika.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.SonKayitTarihi);


                        dEbysImzaBlackListSertifika.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
                        dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.LinkId);

                    }
                    // The raw DataTable is kept on the bean next to the mapped fields.
                    dEbysImzaBlackListSertifika.DtEbysImzaBlackListSertifika = dt;
                }
            return dEbysImzaBlackListSertifika;
        }        
        /// <summary>
        /// When the bean claims a stored row (KayitVarmi true and Id &gt; 0), that row is read
        /// first. The variable is then pointed at paramDefter, so the caller's own object is the
        /// one modified and returned.
        /// </summary>
        public EbysImzaBlackListSertifikaBean Kayit(EbysImzaBlackListSertifikaBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string log = "";
            string logAfter = "";
            EbysImzaBlackListSertifikaBean dEbysImzaBlackListSertifika = new EbysImzaBlackListSertifikaBean();
            int islemTuru = 2; // 1 Insert 2 Update <--- Defaultu update'tir. tüm kayýt methodlarýnda. 
            if (paramDefter.KayitVarmi & paramDefter.Id > 0)
            {
                dEbysImzaBlackListSertifika = this.OkuId(paramDefter.Id);
                log = dEbysImzaBlackListSertifika.GetLog();
            }

            dEbysImzaBlackListSertifika = new EbysImzaBlackListSertifikaBean();
            dEbysImzaBlackListSertifika = paramDefter;

            // The link, last-change user and last-change date always come from the request,
            // overwriting whatever the caller put on the bean.
            dEbysImzaBlackListSertifika.LinkId = paramIstek.LinkNo;
            dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.LinkId);

            dEbysImzaBlackListSertifika.SonKayitKullaniciId = paramIstek.KullaniciId;
            dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.SonKayitKullaniciId);

            dEbysImzaBlackListSertifika.SonKayitTarihi = paramIstek.SistemTarih;
            dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.SonKayitTarihi);

            // SetDegisenlerBosalt is called for the two creation columns. On insert, those columns
            // are supplied to VtDorlezaId below rather than taken from the bean.
            dEbysImzaBlackListSertifika.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            dEbysImzaBlackListSertifika.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // KayitEdildimi becomes true only after both the UPDATE and SertifikaYaz return. If
            // either throws, the exception propagates and the flag stays false.
            dEbysImzaBlackListSertifika.KayitEdildimi = false;

            VtBaglan Vb = new VtBaglan();
            Vb.Open();

            // Insert path. It applies only when there is no stored row and Id is 0. VtDorlezaId
            // creates the row with the creator and last-change columns and returns the key.
            if (!dEbysImzaBlackListSertifika.KayitVarmi && ObjeDonustur.KentLong(dEbysImzaBlackListSertifika.Id) == 0)
            {
                KentIdReturn ret = new KentIdReturn();
                ret = VtIslem.VtDorlezaId("EBYSIMZABLACKLISTSERTIFIKA",
                  new KentColumn
                  {
                      ColAd = "ID",
                      ColValue = 0
                  },
                        default(KentIdIslemTuru),
                    null,
                  new List<KentColumn>
                        {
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
                        }
                    );

                // The generated key is written back onto the bean so that GetUpdate and
                // SertifikaYaz below address the new row. The same key goes into the log entry.
                dEbysImzaBlackListSertifika.Id = ret.PkValue;
                dEbysImzaBlackListSertifika.SetDegisenler(dEbysImzaBlackListSertifika.Id);
                EbysLogCI.Kayit(1, 430, ret.PkValue, "EBYSIMZABLACKLISTSERTIFIKA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Sertifika", paramIstek.KullaniciId, paramIstek.LinkNo);

            }

            // This runs for new and existing rows alike. For a new row, it fills the columns
            // VtDorlezaId did not set.
            sql = dEbysImzaBlackListSertifika.GetUpdate();
            
            
                      
            Vb.CmdIslem.CommandText = sql;
            Vb.CmdIslem.ExecuteNonQuery();

            log=dEbysImzaBlackListSertifika.GetLog();
            // The certificate bytes are written after the UPDATE, once Id is known for both paths.
            // They use their own parameterised command and connection, so the binary value is
            // bound as a parameter rather than placed in the SQL text.
            SertifikaYaz(dEbysImzaBlackListSertifika.Id, dEbysImzaBlackListSertifika.Sertifika);      
            dEbysImzaBlackListSertifika.KayitEdildimi = true;
            Vb.Close();

            return dEbysImzaBlackListSertifika;
        }

        /// <summary>
        /// Writes blob into the SERTIFIKA column of row TabloId by binding it as an Oracle Blob
        /// parameter whose name matches the :BlobParameter placeholder. It opens a separate
        /// OracleConnection from the VtBaglan connection string. The finally block closes both that
        /// connection and Vb, whether or not ExecuteNonQuery throws.
        /// </summary>
        public static void SertifikaYaz(long TabloId,byte[] blob)
        {
            VtBaglan Vb =new VtBaglan();
            Vb.Open();

            string sql = "";
            if (TabloId > 0)
            {
                sql = "UPDATE EBYSIMZABLACKLISTSERTIFIKA SET SERTIFIKA =:BlobParameter";
                sql = sql + " WHERE ID=" + TabloId.ToString();
            }
            Oracle.DataAccess.Client.OracleParameter blob_param = new Oracle.DataAccess.Client.OracleParameter();
            blob_param.OracleDbType = Oracle.DataAccess.Client.OracleDbType.Blob;
            blob_param.ParameterName = "BlobParameter";
            blob_param.Value = blob;
            string strConstring = Vb.ConnetionString;
            Oracle.DataAccess.Client.OracleConnection objConnection =
                  new Oracle.DataAccess.Client.OracleConnection(strConstring);
            Oracle.DataAccess.Client.OracleCommand objCommand =
                  new Oracle.DataAccess.Client.OracleCommand(sql, objConnection);
            objCommand.Parameters.Add(blob_param);
            objConnection.Open();
            try
            {
                objCommand.ExecuteNonQuery();
            }
            finally
            {
                objConnection.Close();
                Vb.Close();
            }
        }

        /// <summary>
        /// An Id of 0 or less does nothing and returns a fresh bean with IptalEdildimi false.
        /// Otherwise the row gets the request's user and date as its last change, a log entry is
        /// written, and the row is deleted. Success is reported by a new bean with IptalEdildimi
        /// true.
        /// </summary>
        public EbysImzaBlackListSertifikaBean Iptal(EbysImzaBlackListSertifikaBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string log = "";
            EbysImzaBlackListSertifikaBean dEbysImzaBlackListSertifika = new EbysImzaBlackListSertifikaBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                VtBaglan Vb = new VtBaglan();
                Vb.Open();

                #region Ana Master Tablosu Guncelleniyor

                try
                {
                    // This stamp runs through VtIslem rather than Vb's command. If it fails, the
                    // Oracle message is put on paramDefter itself, and that object is returned
                    // instead of a new bean.
                    sql = String.Format("UPDATE EBYSIMZABLACKLISTSERTIFIKA " +
                                        " SET " +
                                        " SONKAYITKULLANICIID = {0}," +
                                        " SONKAYITTARIHI = {1} " +
                                        " WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    Vb.Close();
                    return paramDefter;
                }
                #endregion

                #region Veriyi Sil
                try
                {
                    // The log entry is written before the DELETE runs. If the delete throws an
                    // OracleException, the catch returns a bean whose SonucAciklama is the
                    // KentHata text for the error number, or "İptal edilemiyor" when GetHata
                    // returns null.
                    EbysLogCI.Kayit(1, 430, paramDefter.Id, "EBYSIMZABLACKLISTSERTIFIKA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Sertifika", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSIMZABLACKLISTSERTIFIKA WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    Vb.CmdIslem.CommandText = sql;
                    Vb.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    dEbysImzaBlackListSertifika.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    Vb.Close();
                    return dEbysImzaBlackListSertifika;
                }
                #endregion

                // A fresh bean replaces the working one, so the success result carries only
                // IptalEdildimi and no row values.
                dEbysImzaBlackListSertifika = new EbysImzaBlackListSertifikaBean();
                dEbysImzaBlackListSertifika.IptalEdildimi = true;

                Vb.Close();

            }

            return dEbysImzaBlackListSertifika;
        }
                
    }
}
