/*
 * Serves the user group table EBYSKULLANICIGRUP: listing, change-log queries, reading one group by
 * ID or by code, proposing the next code, saving, deleting and stepping between groups by code.
 * Each method builds its SQL by string concatenation, using SqlKolonEkle for values, and runs it
 * either through the static VtIslem helpers or through its own VtBaglan connection, which it opens
 * and closes itself. No state is kept between calls. Kayit reads the stored row through OkuId
 * before saving, and OkuKey resolves a code to an ID and then reads the full row through OkuId.
 */
using Ebys.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CIslem
{
    public class EbysKullaniciGrupCI
    {
        /// <summary>
        /// Returns every row with ID&gt;0, sorted by ADI, as the only table of a new DataSet; the
        /// query is fixed and takes none of the three arguments.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            var dt = new DataSet();
            var Sql = " SELECT  A.* FROM EBYSKULLANICIGRUP A WHERE A.ID>0 ";
            Sql += "ORDER BY A.ADI";
            DataTable dtGrid = new DataTable("EBYSKULLANICIGRUP");
            dtGrid = VtIslem.ExecuteReader(Sql);
            // The table built on the line above is replaced by the one ExecuteReader returns, so
            // its name must be set again here for callers that look the table up by name.
            dtGrid.TableName = "EBYSKULLANICIGRUP";
            dt.Tables.Add(dtGrid);

            return dt;
        }

        /// <summary>
        /// Reads the change history of groups from the DORLEZALOG schema. Each filter is applied
        /// only when given: an id or user id of 0 or less, or a null date, leaves that filter out.
        /// </summary>
        public DataSet KullaniciGrupLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int SqlSayac = 0;
            var dt = new DataSet();
            // DECODE turns operation types 1, 2 and 3 into text labels and gives null for any
            // other value. The KULLANICI column is filled from SERVISKULLANICI by a subquery on
            // the logging user, and the log time is returned as formatted text ahead of the raw
            // columns.
            var Sql = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSKULLANICIGRUP A WHERE A.ID>0" ;

            if (paramID.KentLong() > 0)
            {
                Sql += " AND A.ID=" + paramID.SqlKolonEkle();
            }

            if (paramTarih1.KentDate().HasValue)
            {
                // TRUNC drops the time of day from the stored value, so a day given without a time
                // is inclusive: with both bounds on the same day, every entry made at any hour of
                // that day matches.
                Sql += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }

            if (paramTarih2.KentDate().HasValue)
            {
                Sql += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }

            if (paramKullaniciID.KentLong() > 0)
            {
                Sql += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }

            // Oldest entries come first.
            Sql += " ORDER BY A.LOGISLEMTARIHI";

            DataTable dtGrid = new DataTable("LOG");
            dtGrid = VtIslem.ExecuteReader(Sql);
            dtGrid.TableName = "LOG";
            dt.Tables.Add(dtGrid);

            return dt;
        }


        /// <summary>
        /// Reads one group by primary key. The filter also needs KODU&gt;0, so a row with a
        /// non-positive code is not found and KayitVarmi stays false on the empty bean returned.
        /// </summary>
        public EbysKullaniciGrupBean OkuId(long id)
        {
            var beanDefter = new EbysKullaniciGrupBean();
            var Sql = "SELECT * FROM EBYSKULLANICIGRUP  WHERE ID>0 AND KODU>0 AND ID= " + id.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    beanDefter.KayitVarmi = true;
                    beanDefter.SetDegisenler(beanDefter.Id = dt.Rows[i]["ID"].KentDbLong());
                    beanDefter.SetDegisenler(beanDefter.Kodu = dt.Rows[i]["KODU"].KentDbLong());
                    beanDefter.SetDegisenler(beanDefter.Adi = dt.Rows[i]["ADI"].KentDbString());
                    beanDefter.SetDegisenler(beanDefter.GecerlilikTarihi = dt.Rows[i]["GECERLILIKTARIHI"].KentDbDate());
                    beanDefter.SetDegisenler(beanDefter.Aciklama = dt.Rows[i]["ACIKLAMA"].KentDbString());
                    beanDefter.SetDegisenler(beanDefter.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    beanDefter.SetDegisenler(beanDefter.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    beanDefter.SetDegisenler(beanDefter.IlkKayitTarihi = dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    beanDefter.SetDegisenler(beanDefter.SonKayitTarihi = dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    beanDefter.SetDegisenler(beanDefter.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
                }
                // The raw result table is kept on the bean as well as the mapped fields.
                beanDefter.DtEbysKullaniciGrup = dt;
            }
            return beanDefter;
        }


        /// <summary>
        /// Resolves a code to an ID and then reloads the full bean through OkuId. If several rows
        /// share the code, the ID of the last row read wins. If no row matches, an empty bean with
        /// KayitVarmi false comes back.
        /// </summary>
        public EbysKullaniciGrupBean OkuKey(long kodu)
        {
            var beanDefter = new EbysKullaniciGrupBean();
            var Sql = "SELECT * FROM EBYSKULLANICIGRUP WHERE ID>0 AND KODU>0 AND KODU= " + kodu.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    beanDefter = OkuId(dt.Rows[i]["ID"].KentDbLong());
                }
            }
            return beanDefter;
        }

        /// <summary>
        /// Proposes the next free code as the highest KODU plus one: with codes 1, 2 and 5 stored,
        /// Kodu becomes 6. Only "SONKOD" builds a query. KayitVarmi here means a positive code was
        /// produced, not that a row exists.
        /// </summary>
        public EbysKullaniciGrupBean OkuSonKod(string paramIslemTuru)
        {
            EbysKullaniciGrupBean beanDefter = new EbysKullaniciGrupBean();
            var dbIslem = new VtBaglan();
            dbIslem.Open();
            var Sql = "";

            if (paramIslemTuru == "SONKOD") Sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIGRUP WHERE ID > 0 AND KODU > 0 ";

            dbIslem.CmdIslem.CommandText = Sql;
            var oraReader = dbIslem.CmdIslem.ExecuteReader();
            if (oraReader.HasRows)
            {
                if (oraReader.Read())
                {
                    beanDefter.Kodu = oraReader["KODU"].KentDbLong() + 1;
                    if (beanDefter.Kodu > 0) beanDefter.KayitVarmi = true;
                }
            }
            oraReader.Dispose();
            oraReader.Close();
            dbIslem.Close();
            return beanDefter;
        }


        /// <summary>
        /// Saves a group. A new record (KayitVarmi false and Id 0) is first inserted with allocated
        /// ID and code and then logged. On both paths the bean's update statement is then run on
        /// this method's connection.
        /// </summary>
        public EbysKullaniciGrupBean Kayit(EbysKullaniciGrupBean paramDefter, ServisIstek paramIstek)
        {
            string Sql = "";
            string SqlLog = "";
            string SqlLogEski = "";
            var beanDefter = new EbysKullaniciGrupBean();

            // For an existing record, the stored row is read before the incoming values take over,
            // so its log text reflects the state before the save.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                beanDefter = OkuId(paramDefter.Id);
                SqlLogEski = beanDefter.GetLog();
            }

            beanDefter = new EbysKullaniciGrupBean();
            beanDefter = paramDefter;

            // The incoming bean is stamped with the request's link, user and system date as the
            // last saver. The first-record columns are removed from its change set, so only the
            // insert below writes them.
            beanDefter.SetDegisenler(beanDefter.LinkId = paramIstek.LinkNo);
            beanDefter.SetDegisenler(beanDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            beanDefter.SetDegisenler(beanDefter.SonKayitTarihi = paramIstek.SistemTarih);
            beanDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            beanDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Stays false unless the update below completes. If a database call throws, the
            // finally block still closes the connection and the exception reaches the caller.
            beanDefter.KayitEdildimi = false;

            var dbIslem = new VtBaglan();
            dbIslem.Open();
            try
            {

            //İlk Kayıt
            if (!beanDefter.KayitVarmi && beanDefter.Id.KentLong() == 0)
            {
                // Inserts the row with ID and KODU allocated in IdArttirKeyArttir mode. The PK and UI values
                // it returns are copied back so the following GetUpdate targets the new row and
                // the caller sees the assigned code.
                KentIdReturn kentId = VtIslem.VtDorlezaId("EBYSKULLANICIGRUP",
                    new KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = "KODU", ColValue = beanDefter.Kodu }
                    },
                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = "GECERLILIKTARIHI", ColValue = beanDefter.GecerlilikTarihi },
                        new KentColumn { ColAd = "ADI", ColValue = beanDefter.Adi },
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    });

                beanDefter.SetDegisenler(beanDefter.Id = kentId.PkValue);
                beanDefter.SetDegisenler(beanDefter.Kodu = kentId.UiValue.KentLong());

                // A log entry with the new primary key is written only for inserts.
                EbysLogCI.Kayit(1, 510, kentId.PkValue, "EBYSKULLANICIGRUP",
                    paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Grup", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            // The update runs for new rows too, after the insert, so columns not passed to the
            // insert are written by this statement.
            Sql = beanDefter.GetUpdate();
            dbIslem.CmdIslem.CommandText = Sql;
            dbIslem.CmdIslem.ExecuteNonQuery();
            SqlLog = beanDefter.GetLog();

            beanDefter.KayitEdildimi = true;
            }
            finally
            {
                dbIslem.Close();
            }

            return beanDefter;
        }

        /// <summary>
        /// Deletes a group in two steps. First the last-saver columns are stamped with a separate
        /// VtIslem call; on failure the caller's bean comes back with the error message. Then a log
        /// entry is written and the DELETE runs on this connection. An Id of 0 or less touches no
        /// data and returns an empty bean with IptalEdildimi false.
        /// </summary>
        public EbysKullaniciGrupBean Iptal(EbysKullaniciGrupBean paramDefter, ServisIstek paramIstek)
        {
            string Sql = "";
            string SqlLog = "";
            var beanDefter = new EbysKullaniciGrupBean();

            if (paramDefter.Id.KentDbLong() > 0)
            {
                var dbIslem = new VtBaglan();

                dbIslem.Open();

                try
                {
                    Sql = string.Format(@"UPDATE EBYSKULLANICIGRUP
                                        SET
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}
                                        WHERE ID = " + paramDefter.Id.SqlKolonEkle(),
                        paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    dbIslem.Close();
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the DELETE, so it is already stored when the
                    // DELETE then fails.
                    EbysLogCI.Kayit(2, 510, paramDefter.Id, "EBYSKULLANICIGRUP",
                        paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Grup", paramIstek.KullaniciId, paramIstek.LinkNo);


                    Sql = "DELETE FROM EBYSKULLANICIGRUP WHERE ID= " + paramDefter.Id.SqlKolonEkle();

                    dbIslem.CmdIslem.CommandText = Sql;
                    dbIslem.CmdIslem.ExecuteNonQuery();

                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // The error text comes from KentHata for the Oracle error number, with a fixed
                    // message when it has none; a new bean carries it, not the caller's.
                    beanDefter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    dbIslem.Close();
                    return beanDefter;
                }

                // Success is reported on a new, empty bean with only IptalEdildimi set.
                beanDefter = new EbysKullaniciGrupBean();
                beanDefter.IptalEdildimi = true;
                dbIslem.Close();
            }
            return beanDefter;
        }

        /// <summary>
        /// Returns only the code of the first, previous, next or last group; the full row can then
        /// be read with OkuKey. Example: with codes 3, 7 and 9 and paramKodu 7, KAYITONCEKI gives
        /// 3, KAYITSONRAKI gives 9, KAYITILK gives 3 and KAYITSON gives 9.
        /// </summary>
        public EbysKullaniciGrupBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            var beanDefter = new EbysKullaniciGrupBean();

            var dbIslem = new VtBaglan();
            dbIslem.Open();
            var Sql = "";

            if (paramIslemTuru == "KAYITILK") Sql = "Select MIN(KODU) AS KODU FROM EBYSKULLANICIGRUP WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") Sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIGRUP WHERE ID > 0 AND KODU < " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSONRAKI") Sql = "Select MIN(KODU) AS KODU FROM EBYSKULLANICIGRUP WHERE ID > 0 AND KODU > " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSON") Sql = "Select MAX(KODU) AS KODU FROM EBYSKULLANICIGRUP WHERE ID > 0 AND KODU > 0 ";

            dbIslem.CmdIslem.CommandText = Sql;
            var oraReader = dbIslem.CmdIslem.ExecuteReader();
            // MIN and MAX always return one row, so when no neighbour exists (KAYITSONRAKI from 9)
            // the row holds a null KODU. KayitVarmi is then set only if KentDbLong turns that
            // value into a positive code.
            if (oraReader.HasRows)
            {
                if (oraReader.Read())
                {
                    beanDefter.Kodu = oraReader["KODU"].KentDbLong();
                    if (beanDefter.Kodu > 0) beanDefter.KayitVarmi = true;
                }
            }
            oraReader.Dispose();
            oraReader.Close();
            dbIslem.Close();
            return beanDefter;
        }

    }
}
