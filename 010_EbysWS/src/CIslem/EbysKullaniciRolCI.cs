/*
 * Reads, saves and deletes rows of the EBYSKULLANICIROL role table and lists its audit rows in
 * BELSOFTLOG.EBYSKULLANICIROL. It builds SQL strings with values passed through
 * SqlVtIslem.SqlKolonEkle and runs them through VtIslem or a VtBaglan command. OkuId fills an
 * EbysKullaniciRolBean and hands each loaded value to SetDegisenler, while Kayit sets its own
 * fields the same way before writing with GetUpdate. A new row first gets its ID and KODU from
 * VtIslem.VtDorlezaId. Both insert and delete are recorded with EbysLogCI.Kayit. KayitKonumlan and
 * OkuSonKod return only a KODU, which OkuKey can turn into a full record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so nothing is kept between calls; methods that need a command object open
    /// their own VtBaglan and close it before returning.
    /// </summary>
    public class EbysKullaniciRolCI
    {
        /// <summary>
        /// Returns every row with a positive ID, sorted by ADI, as the only table of a new DataSet.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
           
            DataSet gridDataSet = new DataSet();
            string sql = " SELECT  A.* FROM EBYSKULLANICIROL A WHERE A.ID>0 ";
            sql += "ORDER BY A.ADI";

            DataTable dt = new DataTable("EBYSKULLANICIROL");
            dt = VtIslem.ExecuteReader(sql);
            // ExecuteReader returns a new table that replaces the one built above, so the name has
            // to be set again here.
            dt.TableName= "EBYSKULLANICIROL";

            gridDataSet.Tables.Add(dt);
            return gridDataSet;
        }

        /// <summary>
        /// Each filter is appended only when its argument is present: a positive ID or user ID, or
        /// a date that KentDate resolves. For example, ID 5 with only paramTarih1 set adds "AND
        /// A.ID=5" and the lower date bound. DECODE turns LOGISLEMTURU 1, 2 and 3 into the new,
        /// update and delete labels, and KULLANICI is looked up from SERVISKULLANICI.
        /// </summary>
        public DataSet KullaniciRolLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int i = 0;

            DataSet gridDataSet = new DataSet();

            string sql = "SELECT" +
                        "  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR," +
                        "(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI," +
                        "TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM BELSOFTLOG.EBYSKULLANICIROL A WHERE A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                sql += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            if (ObjeDonustur.KentDate(paramTarih1).HasValue)
            {
                // TRUNC drops the time of the log entry so both bounds compare whole days; an
                // entry at 23:59 on the end date still matches.
                sql += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2).HasValue)
            {
                sql += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                sql += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            // Oldest entries come first.
            sql += " ORDER BY A.LOGISLEMTARIHI";


            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "LOG";

            gridDataSet.Tables.Add(dt);
            return gridDataSet;
        }

        /// <summary>
        /// Besides the ID, the row must have a positive KODU. With no match, an empty bean is
        /// returned and KayitVarmi is not set here.
        /// </summary>
        public EbysKullaniciRolBean OkuId(long id)
        {
            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();

            string sql = "SELECT * FROM EBYSKULLANICIROL " +
                " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    kayit.KayitVarmi = true;

                    // Each line assigns the property and passes the assigned value to
                    // SetDegisenler in one expression.
                    kayit.SetDegisenler(kayit.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    kayit.SetDegisenler(kayit.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    kayit.SetDegisenler(kayit.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    kayit.SetDegisenler(kayit.GecerlilikTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["GECERLILIKTARIHI"]));
                    kayit.SetDegisenler(kayit.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    kayit.SetDegisenler(kayit.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    kayit.SetDegisenler(kayit.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    kayit.SetDegisenler(kayit.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    kayit.SetDegisenler(kayit.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    kayit.SetDegisenler(kayit.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));

                }
                // The raw result table is kept on the bean along with the mapped fields.
                kayit.DtEbysKullaniciRol = dt;
            }

            return kayit;
        }
        
        /// <summary>
        /// Finds the row by KODU and then reloads it through OkuId, so the bean is filled and
        /// tracked exactly as for an ID lookup. If several rows share the code, the last one read
        /// wins. With none, an empty bean is returned.
        /// </summary>
        public EbysKullaniciRolBean OkuKey(long kodu)
        {
            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();

            string sql = "SELECT * FROM EBYSKULLANICIROL " +
                "WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    kayit = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }

            return kayit;
        }
        
        /// <summary>
        /// Proposes the next KODU as the current maximum plus one; for example, a maximum of 14
        /// gives 15. Only the SONKOD mode builds a query.
        /// </summary>
        public EbysKullaniciRolBean OkuSonKod(string paramIslemTuru)
        {
            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();
            VtBaglan baglan = new VtBaglan();
            baglan.Open();
            string sql = "";

            if(paramIslemTuru=="SONKOD")
                
                sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIROL WHERE ID > 0 AND KODU > 0 ";

            baglan.CmdIslem.CommandText = sql;
            OracleDataReader reader = baglan.CmdIslem.ExecuteReader();

            if (reader.HasRows && reader.Read())
            {
                kayit.Kodu = ObjeDonustur.KentDbLong(reader["KODU"])+1;
                // Here KayitVarmi means a code was produced, not that a row with that code exists.
                if (kayit.Kodu > 0) kayit.KayitVarmi = true;
            }
            reader.Dispose();
            reader.Close();
            baglan.Close();

            return kayit;
        }

        /// <summary>
        /// Saves the bean by inserting a new row when needed and then running its update statement.
        /// A bean counts as existing when KayitVarmi is set and its ID is positive; only then is
        /// the stored row read and its log text taken.
        /// </summary>
        public EbysKullaniciRolBean Kayit(EbysKullaniciRolBean paramDefter, ServisIstek paramIstek)
        {
            string SqlSorgusu = "";
            string logOnce = "";
            string logSonra = "";

            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();
            int logIslemTuru = 2;
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                kayit = OkuId(paramDefter.Id);
                logOnce = kayit.GetLog();
            }
            kayit = new EbysKullaniciRolBean();
            // From here kayit is the caller's own bean, so every change below is made on the
            // object that was passed in and is then returned.
            kayit = paramDefter;
            kayit.SetDegisenler(kayit.LinkId = paramIstek.LinkNo);

            kayit.SetDegisenler(kayit.SonKayitKullaniciId = paramIstek.KullaniciId);
            kayit.SetDegisenler(kayit.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record columns go to SetDegisenlerBosalt right after the last-record
            // fields are set. They are written only by the insert below, with the caller's user
            // and system date.
            kayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            kayit.SetDegisenlerBosalt("ILKKAYITTARIHI");

            kayit.KayitEdildimi = false;
            VtBaglan baglan = new VtBaglan();
            baglan.Open();
            //Id
            if (!kayit.KayitVarmi && ObjeDonustur.KentLong(kayit.Id) == 0)
            {
                // An insert happens only when the bean is not marked existing and its ID is zero.
                // VtDorlezaId gets ID with value 0, KODU from the bean and the six initial
                // columns.
                KentIdReturn kentReturn = new KentIdReturn();
                kentReturn = VtIslem.VtDorlezaId("EBYSKULLANICIROL",
                        new KentColumn()
                        {
                            ColAd = "ID",
                            ColValue = 0
                        },
                        KentIdIslemTuru.IdArttirKeyArttir,
                        new List<KentColumn>(){
                        new KentColumn()
                        {
                            ColAd = "KODU",
                            ColValue = kayit.Kodu
                        }
                    },
                    new List<KentColumn>(){
                        new KentColumn()
                        {
                            ColAd = "GECERLILIKTARIHI",
                            ColValue = kayit.GecerlilikTarihi
                        },
                      new KentColumn()
                        {
                            ColAd = "ADI",
                            ColValue = kayit.Adi
                        },
                        new KentColumn()
                        {
                            ColAd = "ILKKAYITKULLANICIID",
                            ColValue = paramIstek.KullaniciId
                        },
                        new KentColumn()
                        {
                            ColAd = "ILKKAYITTARIHI",
                            ColValue = paramIstek.SistemTarih
                        },
                        new KentColumn()
                        {
                            ColAd = "SONKAYITKULLANICIID",
                            ColValue = paramIstek.KullaniciId
                        },
                        new KentColumn()
                        {
                            ColAd = "SONKAYITTARIHI",
                            ColValue = paramIstek.SistemTarih
                        }
                        });
                // PkValue becomes the bean's ID and UiValue replaces its KODU, so the caller sees
                // the code actually stored.
                kayit.SetDegisenler(kayit.Id = kentReturn.PkValue);
                kayit.SetDegisenler(kayit.Kodu = ObjeDonustur.KentLong(kentReturn.UiValue));
                // Log type 1 records the insert. Iptal uses type 2 with the same table name and
                // label.
                EbysLogCI.Kayit(1, 520, kentReturn.PkValue, "EBYSKULLANICIROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Rol", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            // The GetUpdate statement runs for new and existing rows alike. For a new row it comes
            // after the insert, once the ID has been set from PkValue.
            SqlSorgusu = kayit.GetUpdate();
            baglan.CmdIslem.CommandText = SqlSorgusu;
            baglan.CmdIslem.ExecuteNonQuery();

            logSonra = kayit.GetLog();

            // Set only after ExecuteNonQuery returns; if it throws, the flag stays false as set
            // above.
            kayit.KayitEdildimi = true;

            baglan.Close();

            return kayit;
        }

        /// <summary>
        /// Does nothing and returns an empty bean unless the ID is positive. The row is first
        /// stamped with the caller's user and system date, then the delete is logged and the row
        /// removed. If the stamp fails, the caller's bean comes back with the Oracle message. If
        /// the log or delete fails, a fresh bean comes back with a mapped message. On success, a
        /// fresh bean with IptalEdildimi set is returned.
        /// </summary>
        public EbysKullaniciRolBean Iptal(EbysKullaniciRolBean paramDefter, ServisIstek paramIstek)
        {
            string SqlSorgusu = "";
            string logOnce = "";
            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan baglan = new VtBaglan();
                baglan.Open();

                try
                {
                    // The ID is joined into the format string itself, while user and date fill {0}
                    // and {1}.
                    SqlSorgusu = string.Format(@"UPDATE EBYSKULLANICIROL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    // This update runs through VtIslem, not through the command of the connection
                    // opened above.
                    VtIslem.ExecuteNonQuery(SqlSorgusu);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    baglan.Close();
                    return paramDefter;
                }


                try
                {
                    // The log call comes before the DELETE, so the entry is made while the row
                    // still exists.
                    EbysLogCI.Kayit(2, 520, paramDefter.Id, "EBYSKULLANICIROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Rol", paramIstek.KullaniciId, paramIstek.LinkNo);

                    SqlSorgusu = "DELETE FROM EBYSKULLANICIROL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    baglan.CmdIslem.CommandText = SqlSorgusu;
                    baglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message, and a null
                    // result falls back to the fixed text.
                    kayit.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    baglan.Close();
                    return kayit;
                }
                kayit = new EbysKullaniciRolBean();
                kayit.IptalEdildimi = true;
                baglan.Close();
            }

            return kayit;
        }
        
        /// <summary>
        /// Moves through records by KODU. KAYITILK takes the smallest code, KAYITONCEKI the largest
        /// below paramKodu, KAYITSONRAKI the smallest above it and KAYITSON the largest. With codes
        /// 3, 7 and 12 and paramKodu 7, the previous code is 3 and the next is 12. Past either end,
        /// MIN or MAX still returns one row holding NULL.
        /// </summary>
        public EbysKullaniciRolBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysKullaniciRolBean kayit = new EbysKullaniciRolBean();
            VtBaglan baglan = new VtBaglan();
            baglan.Open();
            string sql = "";

            if (paramIslemTuru == "KAYITILK") 
                sql = "Select MIN(KODU) AS KODU FROM EBYSKULLANICIROL WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI") 
                sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIROL WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI") 
                sql = "Select MIN(KODU) AS KODU FROM EBYSKULLANICIROL WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON") 
                sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIROL WHERE ID > 0 AND KODU > 0 ";


            baglan.CmdIslem.CommandText = sql;
            OracleDataReader reader = baglan.CmdIslem.ExecuteReader();

            if (reader.HasRows && reader.Read())
            {
                // Unlike OkuSonKod, the code is returned as found, and KayitVarmi is set only when
                // it is above zero.
                kayit.Kodu = ObjeDonustur.KentDbLong(reader["KODU"]);
                if (kayit.Kodu > 0) kayit.KayitVarmi = true;
            }
            reader.Dispose();
            reader.Close();
            baglan.Close();
            return kayit;
        }


    }
}
