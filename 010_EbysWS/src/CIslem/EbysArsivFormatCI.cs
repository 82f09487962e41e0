/*
 * Reads, saves, deletes and steps through rows of the EBYSARSIVFORMAT table and reads its change
 * history from the BELSOFTLOG log table. Rows are carried in EbysArsivFormatBean objects: OkuId
 * fills a bean column by column, and OkuKey resolves a KODU to an ID and reuses OkuId. Kayit
 * inserts a row through the ID counter when the bean is new and then writes every changed column
 * with the bean's own update statement. Iptal stamps the last user and time, logs, then deletes.
 * OkuSonKod and KayitKonumlan return only a KODU, found with MIN or MAX queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    public class EbysArsivFormatCI
    {
        /// <summary>
        /// Returns every row with ID above zero, sorted by ADI, as the single table of a new
        /// DataSet. The table is renamed after the read so callers can find it by that name.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet lcDsSonuc = new DataSet();
            string cSql = " SELECT  A.* FROM EBYSARSIVFORMAT A WHERE A.ID>0 ";

            cSql = cSql + "ORDER BY A.ADI";

            DataTable lcDtTablo = new DataTable("EBYSARSIVFORMAT");
            lcDtTablo = VtIslem.ExecuteReader(cSql);
            lcDtTablo.TableName = "EBYSARSIVFORMAT";
            lcDsSonuc.Tables.Add(lcDtTablo);
            return lcDsSonuc;
        }
        /// <summary>
        /// Belirtilen tarih aralığındaki Arşiv Format Bilgilerini Log Tablosundan Getirir
        /// </summary>
        public DataSet ArsivFormatLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int i = 0;
            DataSet ds = new DataSet();
            // DECODE turns the log operation code into a label (1 new record, 2 update, 3 delete);
            // any other code yields NULL. The subquery adds the name of the user who made the
            // change.
            String cSql = "SELECT " +
                          " DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR," +
                          "(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI," +
                          "TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI," +
                          "A.* FROM " + "BELSOFTLOG.EBYSARSIVFORMAT" + " A" +
                          " WHERE A.ID>0";

            // Each filter is appended with AND only when it is given, so a zero ID or user ID, or
            // a null date, leaves that condition out. For example, with only paramKullaniciID set,
            // every change by that user is returned.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                cSql = cSql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                // TRUNC drops the time part of the log timestamp, so both date bounds include the
                // whole day they name.
                cSql = cSql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                cSql = cSql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                cSql = cSql + " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }

            // Oldest change first, so the rows read as a timeline of the record.
            cSql = cSql + " ORDER BY A.LOGISLEMTARIHI";


            DataTable lcDtTablo = new DataTable("LOG");
            lcDtTablo = VtIslem.ExecuteReader(cSql);
            lcDtTablo.TableName = "LOG";
            ds.Tables.Add(lcDtTablo);
            return ds;
        }

        /// <summary>
        /// Loads one row by primary key into a new bean. Rows with a KODU of zero or less are not
        /// matched. When nothing is found, the bean comes back with KayitVarmi not set to true and
        /// no fields filled.
        /// </summary>
        public EbysArsivFormatBean OkuId(Int64 id)
        {
            EbysArsivFormatBean oku = new EbysArsivFormatBean();
            string cSql = "SELECT * FROM EBYSARSIVFORMAT " +
                          " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);


            DataTable lcDtDefters = null;
            lcDtDefters = VtIslem.ExecuteReader(cSql);
            if (lcDtDefters.Rows.Count > 0)
            {
                for (Int32 i = 0; i < lcDtDefters.Rows.Count; i++)
                {
                    oku.KayitVarmi = true;
                    // Each value is assigned and also passed to SetDegisenler, so the bean records
                    // it as changed and GetUpdate can include it later.
                    oku.SetDegisenler(oku.Id = ObjeDonustur.KentDbLong(lcDtDefters.Rows[i]["ID"]));
                    oku.SetDegisenler(oku.Kodu = ObjeDonustur.KentDbLong(lcDtDefters.Rows[i]["KODU"]));
                    oku.SetDegisenler(oku.Adi = ObjeDonustur.KentDbString(lcDtDefters.Rows[i]["ADI"]));
                    oku.SetDegisenler(oku.Aciklama = ObjeDonustur.KentDbString(lcDtDefters.Rows[i]["ACIKLAMA"]));

                    oku.SetDegisenler(oku.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(lcDtDefters.Rows[i]["ILKKAYITKULLANICIID"]));
                    oku.SetDegisenler(oku.SonKayitKullaniciId = ObjeDonustur.KentDbLong(lcDtDefters.Rows[i]["SONKAYITKULLANICIID"]));

                    oku.SetDegisenler(oku.IlkKayitTarihi = ObjeDonustur.KentDbDate(lcDtDefters.Rows[i]["ILKKAYITTARIHI"]));
                    oku.SetDegisenler(oku.SonKayitTarihi = ObjeDonustur.KentDbDate(lcDtDefters.Rows[i]["SONKAYITTARIHI"]));

                    oku.SetDegisenler(oku.LinkId = ObjeDonustur.KentDbLong(lcDtDefters.Rows[i]["LINKID"]));

                }
                // The raw DataTable is kept on the bean as well, for callers that need the full
                // row.
                oku.DtEbysArsivFormat = lcDtDefters;
            }
            return oku;
        }
        /// <summary>
        /// Finds the ID for a KODU and then loads the row through OkuId, so both lookups fill the
        /// bean the same way. If several rows share the KODU, the bean from the last row read is
        /// returned.
        /// </summary>
        public EbysArsivFormatBean OkuKey(Int64 kodu)
        {
            EbysArsivFormatBean oku = new EbysArsivFormatBean();
            string cSql = "SELECT * FROM EBYSARSIVFORMAT " +
                          "WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);


            DataTable lcDtTahliller = null;
            lcDtTahliller = VtIslem.ExecuteReader(cSql);
            if (lcDtTahliller.Rows.Count > 0)
            {
                for (Int32 i = 0; i < lcDtTahliller.Rows.Count; i++)
                {
                    oku = OkuId(ObjeDonustur.KentDbLong(lcDtTahliller.Rows[i]["ID"]));
                }
            }
            return oku;
        }
        /// <summary>
        /// Gives the next free code, the highest existing KODU plus one. For example, if the
        /// largest KODU is 41, the bean's Kodu is 42 and KayitVarmi is true. The connection is
        /// opened here and closed before returning.
        /// </summary>
        public EbysArsivFormatBean OkuSonKod(String paramIslemTuru)
        {
            EbysArsivFormatBean oku = new EbysArsivFormatBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            String cSql = "";
            if (paramIslemTuru == "SONKOD") cSql = "Select MAX(KODU) AS KODU FROM EBYSARSIVFORMAT WHERE ID > 0 AND KODU > 0 ";

            vtBaglan.CmdIslem.CommandText = cSql;
            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    oku.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                    if (oku.Kodu > 0) oku.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();

            return oku;
        }
        /// <summary>
        /// Saves the bean for both new and existing rows. The previous state is read first so it
        /// can be taken as log text.
        /// </summary>
        public EbysArsivFormatBean Kayit(EbysArsivFormatBean paramDefter, ServisIstek paramIstek)
        {
            String cSql = "";
            String sonData = "";
            String oncekiData = "";
            EbysArsivFormatBean oku = new EbysArsivFormatBean();

            //İlk önce Önceki bilgilerini alalım.
            Int32 logTuru = (Int32)LogIslemTurleri.GuncellemeKayiti;
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                oku = OkuId(paramDefter.Id);
                oncekiData = oku.GetLog();
            }

            // From here oku is the caller's own bean object, so the link, user and date set below
            // also show up in paramDefter.
            oku = new EbysArsivFormatBean();

            //Ekrandan gelen datayı object içine dolduruyoruz.
            oku = paramDefter;
            oku.SetDegisenler(oku.LinkId = paramIstek.LinkNo);
            oku.SetDegisenler(oku.SonKayitKullaniciId = paramIstek.KullaniciId);
            oku.SetDegisenler(oku.SonKayitTarihi = paramIstek.SistemTarih);

            // The creation user and date are written only through the insert branch's column list.
            // These two names go to SetDegisenlerBosalt before the update statement is built.
            oku.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            oku.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Stays false until the update statement has run without throwing.
            oku.KayitEdildimi = false;

            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // Yoksa Insert İşlemi
            if (!oku.KayitVarmi && ObjeDonustur.KentLong(oku.Id) == 0)
            {
                // Sayaç tablosundan ID'yi al
                KentIdReturn kIdR = new KentIdReturn();
                // For a new bean, VtDorlezaId increments both the ID and the KODU and creates the
                // row with ADI and the creation and last-change stamps. The returned PkValue and
                // UiValue become the bean's Id and Kodu, so the update below targets the new row.
                kIdR = VtIslem.VtDorlezaId("EBYSARSIVFORMAT", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                               new List<KentColumn>()
                                {
                                    new KentColumn() { ColAd = "KODU",ColValue = oku.Kodu }
                                },
                               new List<KentColumn>()
                                {
                                    new KentColumn() { ColAd = "ADI",ColValue = oku.Adi },
                                    new KentColumn() { ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                                    new KentColumn() { ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                                    new KentColumn() { ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId },
                                    new KentColumn() { ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih}
                                }

                          );

                oku.SetDegisenler(oku.Id = kIdR.PkValue);
                oku.SetDegisenler(oku.Kodu = ObjeDonustur.KentLong(kIdR.UiValue));

                // The insert is logged with the new primary key before the full update runs.
                EbysLogCI.Kayit((Int32)LogIslemTurleri.YeniKayit, 20L, kIdR.PkValue, "EBYSARSIVFORMAT",
                                paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Format", paramIstek.KullaniciId, paramIstek.LinkNo);
                logTuru = (Int32)LogIslemTurleri.YeniKayit;
            }

            // Kayit Komutu Alma
            cSql = oku.GetUpdate();

            //VeriTabanına Gönderme
            vtBaglan.CmdIslem.CommandText = cSql;
            // New and existing rows both finish here: GetUpdate writes all columns marked by
            // SetDegisenler, so a new row gets its remaining fields in this step.
            vtBaglan.CmdIslem.ExecuteNonQuery();

            //Sonraki bilgilerini alalım
            sonData = oku.GetLog();

            oku.KayitEdildimi = true;
            vtBaglan.Close();
            return oku;
        }
        /// <summary>
        /// Deletes a row in two steps. First it stamps the last user and time, then it logs and
        /// deletes. Nothing happens for an ID of zero or less, and an empty bean is returned.
        /// </summary>
        public EbysArsivFormatBean Iptal(EbysArsivFormatBean paramDefter, ServisIstek paramIstek)
        {
            String cSql = "";
            String sonData = "";
            EbysArsivFormatBean oku = new EbysArsivFormatBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                try
                {
                    cSql = String.Format("UPDATE EBYSARSIVFORMAT" +
                                        @"
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                            , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                            , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                            );

                    // If this update fails, the caller's own bean comes back with the Oracle
                    // message and no delete is tried.
                    VtIslem.ExecuteNonQuery(cSql);

                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    vtBaglan.Close();
                    return paramDefter;
                }

                try
                {

                    // The change is logged as an update before the DELETE runs. If the DELETE then
                    // fails, that log entry stays.
                    EbysLogCI.Kayit((Int32)LogIslemTurleri.GuncellemeKayiti, 20L, paramDefter.Id,
                                       "EBYSARSIVFORMAT",
                                       paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Format", paramIstek.KullaniciId, paramIstek.LinkNo);

                    cSql = "DELETE FROM EBYSARSIVFORMAT WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    vtBaglan.CmdIslem.CommandText = cSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // KentHata maps the Oracle error number to a message. When it has none, a
                    // fixed Turkish text is used, such as when the row is still referenced
                    // elsewhere.
                    oku.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return oku;
                }

                // On success a fresh bean is returned, with only IptalEdildimi set.
                oku = new EbysArsivFormatBean();
                oku.IptalEdildimi = true;
                vtBaglan.Close();
            }
            return oku;
        }

        /// <param name="paramIslemTuru">
        /// KAYITILK
        /// KAYITONCEKI
        /// KAYITSONRAKI
        /// KAYITSON
        /// </param>
        public EbysArsivFormatBean KayitKonumlan(string paramIslemTuru, Int64 paramKodu)
        {
            // Moves between records by KODU: first is MIN, last is MAX, previous is the largest
            // code below paramKodu, next is the smallest above it. For example, with codes 3, 7
            // and 12 and paramKodu 7, KAYITONCEKI gives 3 and KAYITSONRAKI gives 12.
            EbysArsivFormatBean oku = new EbysArsivFormatBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            String cSql = "";
            if (paramIslemTuru == "KAYITILK") cSql = "Select MIN(KODU) AS KODU FROM EBYSARSIVFORMAT WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") cSql = "Select MAX(KODU) AS KODU FROM EBYSARSIVFORMAT WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") cSql = "Select MIN(KODU) AS KODU FROM EBYSARSIVFORMAT WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") cSql = "Select MAX(KODU) AS KODU FROM EBYSARSIVFORMAT WHERE ID > 0 AND KODU > 0 ";

            vtBaglan.CmdIslem.CommandText = cSql;
            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    // Only the code is returned. KayitVarmi is set only when it is above zero, so
                    // a caller can use it to tell that a neighbour was found before loading the
                    // full row.
                    oku.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    if (oku.Kodu > 0) oku.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();

            return oku;
        }
    }
}
