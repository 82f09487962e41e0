/*
 * Provides database access for the EBYSUNVAN table and its log table BELSOFTLOG.EBYSUNVAN:
 * listing, reading one row by ID or KODU, code navigation, saving and deleting. Rows are carried
 * in EbysUnvanBean, whose KayitVarmi flag tells callers whether a read found a row. OkuKey
 * resolves a KODU to an ID and then delegates to OkuId, and Kayit uses OkuId to capture the state
 * before a save. Kayit and Iptal take the user, date and link values from the ServisIstek and pass
 * them to EbysLogCI. Queries are built as SQL text, with values formatted by
 * SqlVtIslem.SqlKolonEkle.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

#endregion

namespace Ebys.WS.CIslem
{
    public class EbysUnvanCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named EBYSUNVAN, ordered by ADI. Only when
        /// paramAramaTuru is 2 and paramAdi is non-empty is a prefix filter added. For example,
        /// paramAdi "mü" gives SubStr(ADI, 0, 2) LIKE 'MÜ%'; Oracle treats start position 0 as 1,
        /// so this compares the first two characters of ADI.
        /// </summary>
        public DataSet gridDoldur(
            int paramAramaTuru,
            long paramKodu,
            string paramAdi)
        {
            int uzunluk = 0;
            var dsSonuc = new DataSet();
            var strSql = "SELECT  * FROM EBYSUNVAN ";
            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    uzunluk = paramAdi.Length;
                    // Single quotes in the search text are doubled so that they stay inside the
                    // SQL string literal.
                    strSql = strSql + " WHERE SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(uzunluk) + ") LIKE '" +
                             paramAdi.ToUpper().Replace("'", "''") +
                             "%' ";
                }
            }

            strSql += "ORDER BY ADI";

            var dtbTablo = new DataTable("EBYSUNVAN");
            dtbTablo = VtIslem.ExecuteReader(strSql);
            // The name is set again after ExecuteReader so that callers can look the table up as
            // EBYSUNVAN in the DataSet.
            dtbTablo.TableName = "EBYSUNVAN";
            dsSonuc.Tables.Add(dtbTablo);

            return dsSonuc;
        }

        /// <summary>
        /// Lists log rows for this table, with optional filters that are applied only when given.
        /// An ID or user of 0 and a null date each mean no filter.
        /// </summary>
        public DataSet UnvanLog(
            long paramID,
            DateTime? paramTarih1,
            DateTime? paramTarih2,
            long paramKullaniciID)
        {
            var dsSonuc = new DataSet();
            // DECODE turns LOGISLEMTURU 1, 2 and 3 into labels and yields null for any other
            // value. The fixed condition A.ID>0 lets every optional filter below begin with AND.
            var strSql =
                "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM BELSOFTLOG.EBYSUNVAN A WHERE A.ID>0";
            if (paramID.KentLong() > 0)
            {
                strSql = strSql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }

            if (paramTarih1.KentDate() != null)
            {
                // TRUNC drops the time part, so the date bounds compare calendar days and
                // paramTarih2 takes in log rows from that whole day.
                strSql = strSql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            if (paramTarih2.KentDate() != null)
            {
                strSql = strSql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (paramKullaniciID.KentLong() > 0)
            {
                strSql = strSql + " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }

            strSql += " ORDER BY A.LOGISLEMTARIHI";

            var dtbTablo = new DataTable("LOG");
            dtbTablo = VtIslem.ExecuteReader(strSql);
            dtbTablo.TableName = "LOG";
            dsSonuc.Tables.Add(dtbTablo);

            return dsSonuc;
        }

        /// <summary>
        /// Fills a bean from the row with this ID. KODU must be positive, otherwise the row is
        /// treated as absent. If nothing matches, KayitVarmi keeps its default and the fields stay
        /// empty. Each value read is also passed to SetDegisenler.
        /// </summary>
        public EbysUnvanBean OkuId(long id)
        {
            var dEbysUnvan = new EbysUnvanBean();
            string strSql;
            strSql = "SELECT * FROM EBYSUNVAN  WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtbOku;
            dtbOku = VtIslem.ExecuteReader(strSql);
            if (dtbOku.Rows.Count > 0)
            {
                for (var i = 0; i < dtbOku.Rows.Count; i++)
                {
                    dEbysUnvan.KayitVarmi = true;
                    var nLong = dEbysUnvan.Id = dtbOku.Rows[i]["ID"].KentDbLong();
                    dEbysUnvan.SetDegisenler(nLong);
                    nLong = dEbysUnvan.Kodu = dtbOku.Rows[i]["KODU"].KentDbLong();
                    dEbysUnvan.SetDegisenler(nLong);
                    dEbysUnvan.SetDegisenler(dEbysUnvan.Adi = dtbOku.Rows[i]["ADI"].KentDbString());
                    nLong = dEbysUnvan.IlkKayitKullaniciId = dtbOku.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong();
                    dEbysUnvan.SetDegisenler(nLong);
                    nLong = dEbysUnvan.SonKayitKullaniciId = dtbOku.Rows[i]["SONKAYITKULLANICIID"].KentDbLong();
                    dEbysUnvan.SetDegisenler(nLong);
                    var dt = dEbysUnvan.IlkKayitTarihi = dtbOku.Rows[i]["ILKKAYITTARIHI"].KentDbDate();
                    dEbysUnvan.SetDegisenler(dt);
                    dt = dEbysUnvan.SonKayitTarihi = dtbOku.Rows[i]["SONKAYITTARIHI"].KentDbDate();
                    dEbysUnvan.SetDegisenler(dt);
                    nLong = dEbysUnvan.LinkId = dtbOku.Rows[i]["LINKID"].KentDbLong();
                    dEbysUnvan.SetDegisenler(nLong);
                }

                // The raw result table is kept on the bean alongside the typed fields.
                dEbysUnvan.DtEbysUnvan = dtbOku;
            }

            return dEbysUnvan;
        }

        /// <summary>
        /// Looks up the ID for a KODU and re-reads the row through OkuId, so the bean is filled the
        /// same way in both cases. If several rows share the KODU, the bean for the last row read
        /// is returned.
        /// </summary>
        public EbysUnvanBean OkuKey(long kodu)
        {
            string strSql;
            var dEbysUnvan = new EbysUnvanBean();
            strSql = "SELECT * FROM EBYSUNVAN WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dtbOku;
            dtbOku = VtIslem.ExecuteReader(strSql);
            if (dtbOku.Rows.Count > 0)
            {
                for (var i = 0; i < dtbOku.Rows.Count; i++)
                {
                    dEbysUnvan = OkuId(dtbOku.Rows[i]["ID"].KentDbLong());
                }
            }

            return dEbysUnvan;
        }

        /// <summary>
        /// Proposes the next free code as MAX(KODU) + 1 over rows with positive ID and KODU. For
        /// example, a highest code of 41 gives Kodu 42.
        /// </summary>
        public EbysUnvanBean OkuSonKod(string paramIslemTuru)
        {
            var baglan = new VtBaglan();
            var dEbysUnvan = new EbysUnvanBean();
            baglan.Open();

            var strSql = "";
            if (paramIslemTuru == "SONKOD")
            {
                strSql = "Select MAX(KODU) AS KODU FROM EBYSUNVAN WHERE ID > 0 AND KODU > 0 ";
            }

            baglan.CmdIslem.CommandText = strSql;

            var dalan = baglan.CmdIslem.ExecuteReader();
            // An aggregate query returns a single row, so only that one row is read.
            if (dalan.HasRows)
            {
                if (dalan.Read())
                {
                    dEbysUnvan.Kodu = dalan["KODU"].KentDbLong() + 1;
                    if (dEbysUnvan.Kodu > 0)
                        dEbysUnvan.KayitVarmi = true;
                }
            }

            dalan.Dispose();
            dalan.Close();
            baglan.Close();
            return dEbysUnvan;
        }

        /// <summary>
        /// Saves a bean. A row that does not exist yet is first inserted through VtDorlezaId, then
        /// every save ends with the UPDATE built by GetUpdate. The bean passed in is the same
        /// object that gets modified and returned.
        /// </summary>
        public EbysUnvanBean Kayit(EbysUnvanBean paramDefter, ServisIstek paramIstek)
        {
            var sql = "";
            var sEskiLog = "";
            var sYeniLog = "";
            var efsn = new EbysUnvanBean();
            // For an existing row, the stored state is read before any change so that GetLog can
            // capture the old values.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                efsn = OkuId(paramDefter.Id);
                sEskiLog = efsn.GetLog();
            }

            efsn = new EbysUnvanBean();
            // From here on efsn refers to the caller's object, so the changes below are visible to
            // the caller as well.
            efsn = paramDefter;

            efsn.SetDegisenler(efsn.LinkId = paramIstek.LinkNo);
            efsn.SetDegisenler(efsn.SonKayitKullaniciId = paramIstek.KullaniciId);
            efsn.SetDegisenler(efsn.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are named in SetDegisenlerBosalt, while the
            // last-record fields are set from the request. On insert, the first-record values are
            // supplied to VtDorlezaId instead.
            efsn.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            efsn.SetDegisenlerBosalt("ILKKAYITTARIHI");
            efsn.KayitEdildimi = false;

            var baglan = new VtBaglan();
            baglan.Open();
            // The insert path is taken only when the bean is not marked as existing and has no ID.
            if (!efsn.KayitVarmi && efsn.Id.KentLong() == 0)
            {
                var returnId = new KentIdReturn();
                returnId =
                    VtIslem.VtDorlezaId(
                        "EBYSUNVAN",
                        new KentColumn()
                        {
                            ColAd = "ID",
                            ColValue = 0
                        },
                        KentIdIslemTuru.IdArttirKeyArttir,
                        new List<KentColumn>()
                        {
                            new KentColumn()
                                {ColAd = "KODU", ColValue = efsn.Kodu}
                        },
                        new List<KentColumn>()
                        {
                            new KentColumn()
                                {ColAd = "ADI", ColValue = efsn.Adi},
                            new KentColumn()
                                {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn()
                                {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                            new KentColumn()
                                {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn()
                                {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                        });

                // The generated primary key and the KODU value returned by VtDorlezaId replace the
                // bean's values, so the UPDATE below targets the new row.
                var nLong = efsn.Id = returnId.PkValue;
                efsn.SetDegisenler(nLong);
                nLong = efsn.Kodu = returnId.UiValue.KentLong();
                efsn.SetDegisenler(nLong);
                EbysLogCI.Kayit(
                    1,
                    800,
                    returnId.PkValue,
                    "EBYSUNVAN",
                    paramIstek.KentNesneId,
                    paramIstek.IpNo,
                    paramIstek.MacId,
                    "Ünvan Tanımlama",
                    paramIstek.KullaniciId,
                    paramIstek.LinkNo);
            }

            // This runs for both new and existing rows. For a new row it writes the bean's changed
            // fields onto the row that was just inserted.
            sql = efsn.GetUpdate();
            baglan.CmdIslem.CommandText = sql;
            baglan.CmdIslem.ExecuteNonQuery();

            sYeniLog = efsn.GetLog();

            // KayitEdildimi becomes true only after the UPDATE has run without throwing.
            efsn.KayitEdildimi = true;
            baglan.Close();
            return efsn;
        }

        /// <summary>
        /// Deletes the row in three steps: stamp the last user and date, write a type-2 entry
        /// through EbysLogCI, then DELETE. If the ID is not positive, an empty bean is returned and
        /// the database is not touched.
        /// </summary>
        public EbysUnvanBean Iptal(EbysUnvanBean paramDefter, ServisIstek paramIstek)
        {
            var sql = "";
            var efsn = new EbysUnvanBean();
            if (paramDefter.Id.KentDbLong() > 0)
            {
                var baglan = new VtBaglan();
                baglan.Open();
                try
                {
                    sql =
                        $@"UPDATE EBYSUNVAN
                                        SET                                        
                                        SONKAYITKULLANICIID = {SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)},
                                        SONKAYITTARIHI = {SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    // This UPDATE goes through VtIslem rather than through the baglan connection
                    // used for the DELETE.
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException oe)
                {
                    // If the stamping step fails, the caller's own bean is returned with the
                    // Oracle message, and no log entry or delete follows.
                    paramDefter.SonucAciklama = oe.Message;
                    baglan.Close();
                    return paramDefter;
                }

                try
                {
                    EbysLogCI.Kayit(
                        2,
                        800,
                        paramDefter.Id,
                        "EBYSUNVAN",
                        paramIstek.KentNesneId,
                        paramIstek.IpNo,
                        paramIstek.MacId,
                        "Ünvan Tanımlama",
                        paramIstek.KullaniciId,
                        paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSUNVAN WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    baglan.CmdIslem.CommandText = sql;
                    baglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oe)
                {
                    // KentHata.GetHata maps the Oracle error number to a message. When it yields
                    // null, the fixed text is used. A fresh bean is returned, so IptalEdildimi
                    // stays at its default.
                    efsn.SonucAciklama = KentHata.GetHata(oe.Number) ?? "İptal edilemiyor";
                    baglan.Close();
                    return efsn;
                }

                // On success a new, empty bean is returned with only IptalEdildimi set.
                efsn = new EbysUnvanBean();
                efsn.IptalEdildimi = true;
                baglan.Close();
            }

            return efsn;
        }

        /// <summary>
        /// Finds the neighbouring code for record navigation: first, previous, next or last, by
        /// KODU. For example, with codes 3, 7 and 12 and paramKodu 10, KAYITONCEKI gives 7 and
        /// KAYITSONRAKI gives 12. Only Kodu is filled in.
        /// </summary>
        public EbysUnvanBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            var bean = new EbysUnvanBean();
            var baglan = new VtBaglan();
            baglan.Open();

            var strSql = "";
            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(KODU) AS KODU FROM EBYSUNVAN WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(KODU) AS KODU FROM EBYSUNVAN WHERE ID > 0 AND KODU < " +
                         SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(KODU) AS KODU FROM EBYSUNVAN WHERE ID > 0 AND KODU > " +
                         SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(KODU) AS KODU FROM EBYSUNVAN WHERE ID > 0 AND KODU > 0 ";

            baglan.CmdIslem.CommandText = strSql;

            var dalan = baglan.CmdIslem.ExecuteReader();
            if (dalan.HasRows)
            {
                if (dalan.Read())
                {
                    bean.Kodu = dalan["KODU"].KentDbLong();
                    // KayitVarmi is set only for a positive code, so callers can tell when no
                    // neighbouring row was found.
                    if (bean.Kodu > 0)
                        bean.KayitVarmi = true;
                }
            }

            dalan.Dispose();
            dalan.Close();
            baglan.Close();
            return bean;
        }
    }
}
