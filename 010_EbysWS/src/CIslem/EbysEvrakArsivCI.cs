/*
 * Stores documents in physical archive locations and reads them back from the EBYSEVRAKARSIV
 * table. Every query is an SQL string built by concatenation, with values formatted by
 * SqlVtIslem.SqlKolonEkle and run through VtIslem or a VtBaglan connection. The three Doldur
 * methods return DataSets for display: a document's placements, and the chain of locations above
 * one location or above every location that holds a document. The location-chain queries add a
 * fixed root row and a unit row so the upward walk has a top. OkuId maps one row to a bean, Kayit
 * inserts or updates and writes logs, and Iptal stamps the row, logs the action and deletes it.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using Ebys.Lib.CLib;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;

namespace Ebys.WS.CIslem
{
    #region KLASOR

    public class EbysEvrakArsivCI
    {
        #region FİZİKSEL ARŞİV
        /// <summary>
        /// Lists where a document is filed. The unit-transfer filter applies when
        /// paramBirimHavaleID &gt; 0. The sending-unit filter applies only when the transfer id is
        /// exactly 0. For example, (5, 0, 12) keeps the rows of document 5 in unit 12, while (5,
        /// -1, 12) applies neither filter and returns every placement of document 5.
        /// </summary>
        public DataSet EvrakFizkiArsivDoldur(long paramEvrakID, long paramBirimHavaleID, long paramGidenBirimID)
        {
            DataSet DtAnaSet = new DataSet();

            #region VERİ OKUMA

            // Each row carries the location's path from FN_EBYSARSIVKONUMHIYARASI and a creator
            // text made of the first-save user's name, a line break and the date as DD.MM.YYYY.
            string SbSql = " SELECT K.ID,'('||K.SIRA||') '||K.ADI AS ADI,K.PARENTID,A.ID AS EBYSARSIVID,FN_EBYSARSIVKONUMHIYARASI(A.EBYSARSIVKONUMID) AS HIYARESI,B.ADI AS BIRIMADI,\n" +
                       "            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)||' \r\nTarih:'||TO_CHAR(A.ILKKAYITTARIHI,'DD.MM.YYYY') AS OLUSTURAN \n " +
                       "             FROM EBYSARSIVKONUM K,EBYSEVRAKARSIV A,EBYSBIRIM B \n" +
                       "             WHERE K.ID=A.EBYSARSIVKONUMID AND A.EBYSBIRIMID=B.ID AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            if (paramBirimHavaleID > 0)
            {
                SbSql = SbSql + " AND A.EBYSEVRAKHAVALEBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimHavaleID);
            }

            if (paramBirimHavaleID == 0)
            {

                if (paramGidenBirimID > 0)
                {
                    SbSql = SbSql + " AND A.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramGidenBirimID);
                }
            }

            SbSql = SbSql + "ORDER  BY A.ID";

            DataTable DtOku = new DataTable("EBYSEVRAKARSIV");
            DtOku = VtIslem.ExecuteReader(SbSql);
            // ExecuteReader returns a new table that replaces the one created above, so the name
            // has to be set again here. Callers look the table up by this name.
            DtOku.TableName = "EBYSEVRAKARSIV";

            if (DtOku.Rows.Count > 0)
            {
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    // TrimEnd removes every trailing '»', so a path such as "X»Y»" is shown as
                    // "X»Y".
                    DtOku.Rows[i]["HIYARESI"] = DtOku.Rows[i]["HIYARESI"].ToString().TrimEnd('»');
                }
            }

            DtAnaSet.Tables.Add(DtOku);

            #endregion VERİ OKUMA


            return DtAnaSet;
        }

        /// <summary>
        /// Returns the chain of locations from paramArsivKonumID up to a synthetic "Fiziksel Arşiv"
        /// row. The chain is a single table with CONNECT_BY_ISLEAF as SONVERI.
        /// </summary>
        public DataSet ArsivHiyaresiDoldur(long paramBirimID, long paramArsivKonumID)
        {
            DataSet DtAnaSet = new DataSet();

            #region VERİ OKUMA

            // The working set XXX joins three sources with UNION ALL. The first is a fixed row
            // with ID 900 and PARENTID 0 (TIP 100). The second is the unit paramBirimID, placed
            // under 900 (TIP 99). The third is every archive location, with SAYI giving how many
            // placements point at it.
            string SbSql = " WITH XXX AS ( SELECT 900 AS ID,'Fiziksel Arşiv' AS ADI,0 AS PARENTID,0 AS SEVIYE,0 AS ARSIVID,'' AS ACIKLAMA,100 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF\n" +
                       "            FROM DUAL\n" +
                       "            UNION ALL\n" +
                       "            SELECT A.ID,A.ADI,900 AS PARENTID,1 AS SEVIYE,A.ID AS ARSIVID,NULL AS ACIKLAMA,99 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF\n" +
                       "            FROM EBYSBIRIM A\n" +
                       "            WHERE A.ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            SbSql = SbSql + "  UNION ALL";

            SbSql += " SELECT A.ID,'('||A.SIRA||') '||A.ADI,A.PARENTID,A.SEVIYE,A.EBYSBIRIMID AS ARSIVID,A.ACIKLAMA,A.TIP,(SELECT COUNT(*) FROM EBYSEVRAKARSIV WHERE EBYSARSIVKONUMID=A.ID ) AS SAYI,ACILISTARIHI AS ACILISTARIHI,KAPANISTARIHI AS KAPANISTARIHI,TO_CHAR(PASIF) AS PASIF\n" +
                     "            FROM EBYSARSIVKONUM A\n" +
                     "            WHERE A.ID>0";
            SbSql += " )SELECT A.*,CONNECT_BY_ISLEAF AS SONVERI FROM XXX A ";

            // The walk starts at the requested location. Because of "prior PARENTID = ID", each
            // step moves to the current row's parent, so the walk goes upward. For example, take
            // location 45 with parent 30, where 30's PARENTID equals unit 7. The walk yields 45,
            // 30, 7 and 900. It stops at 900 because no row has ID 0, so only 900 gets SONVERI =
            // 1.
            SbSql = SbSql + " start with A.ID=" + SqlVtIslem.SqlKolonEkle(paramArsivKonumID);
            SbSql += " connect  by prior  A.PARENTID=A.ID";

            DataTable DtOku = new DataTable("EBYSARSIVKONUM");
            DtOku = VtIslem.ExecuteReader(SbSql);
            DtOku.TableName = "EBYSARSIVKONUM";
            DtAnaSet.Tables.Add(DtOku);

            #endregion VERİ OKUMA

            return DtAnaSet;
        }

        /// <summary>
        /// Works like ArsivHiyaresiDoldur, but the upward walk starts from every location that
        /// holds paramEvrakID. Location names are formatted as "( n ) name", with spaces inside the
        /// brackets.
        /// </summary>
        public DataSet EvrakArsivHiyaresiDoldur(long paramBirimID, long paramEvrakID)
        {
            DataSet DtAnaSet = new DataSet();

            #region VERİ OKUMA

            string SbSql = " WITH XXX AS ( SELECT 900 AS ID,'Fiziksel Arşiv' AS ADI,0 AS PARENTID,0 AS SEVIYE,0 AS ARSIVID,'' AS ACIKLAMA,100 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF\n" +
                       "            FROM DUAL\n" +
                       "            UNION ALL\n" +
                       "            SELECT A.ID,A.ADI,900 AS PARENTID,1 AS SEVIYE,A.ID AS ARSIVID,NULL AS ACIKLAMA,99 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF\n" +
                       "            FROM EBYSBIRIM A\n" +
                       "            WHERE A.ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            SbSql = SbSql + "  UNION ALL";

            SbSql += " SELECT A.ID,'( '||A.SIRA||' ) '||A.ADI AS ADI,A.PARENTID,A.SEVIYE,A.EBYSBIRIMID AS ARSIVID,A.ACIKLAMA,A.TIP,(SELECT COUNT(*) FROM EBYSEVRAKARSIV WHERE EBYSARSIVKONUMID=A.ID ) AS SAYI,ACILISTARIHI AS ACILISTARIHI,KAPANISTARIHI AS KAPANISTARIHI,TO_CHAR(PASIF) AS PASIF\n" +
                     "            FROM EBYSARSIVKONUM A\n" +
                     "            WHERE A.ID>0";
            SbSql += " )SELECT A.*,CONNECT_BY_ISLEAF AS SONVERI FROM XXX A ";

            // GROUP BY reduces duplicate placements in the same location to one value. If the
            // document sits in two different locations, the walk starts from each of them. If the
            // document has no placement, nothing matches
            // and the result is empty.
            SbSql = SbSql + " start with A.ID IN (SELECT EBYSARSIVKONUMID FROM EBYSEVRAKARSIV WHERE EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + " GROUP BY EBYSARSIVKONUMID)";

            // Each start location produces its own upward chain. Ancestors shared by two start
            // locations, such as the unit row and row 900, therefore appear once per chain.
            SbSql += " connect  by prior  A.PARENTID=A.ID";

            DataTable DtOku = new DataTable("EBYSARSIVKONUM");
            DtOku = VtIslem.ExecuteReader(SbSql);
            DtOku.TableName = "EBYSARSIVKONUM";
            DtAnaSet.Tables.Add(DtOku);

            #endregion VERİ OKUMA

            return DtAnaSet;
        }
        #endregion FİZİKSEL ARŞİV

        #region OKU

        /// <summary>
        /// Returns a new bean whose KayitVarmi stays unset when no row matches. Each column goes
        /// through KentDbLong or KentDbDate, and the assignment's value is passed to SetDegisenler,
        /// which is the same pattern Kayit relies on before GetUpdate.
        /// </summary>
        public EbysEvrakArsivBean OkuId(long id)
        {
            EbysEvrakArsivBean DonenBean = new EbysEvrakArsivBean();

            string SbSql = "SELECT * FROM EBYSEVRAKARSIV " +
                        " WHERE ID>0 " +
                        " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable DtOku = null;
            DtOku = VtIslem.ExecuteReader(SbSql);
            if (DtOku.Rows.Count > 0)
            {
                // The loop overwrites the bean for every row returned, so if several rows come
                // back, the last row's values remain.
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    DonenBean.KayitVarmi = true;
                    DonenBean.SetDegisenler(DonenBean.Id = ObjeDonustur.KentDbLong(DtOku.Rows[i]["ID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysPersonelId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSPERSONELID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysEvrakId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSEVRAKID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysBirimId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSBIRIMID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysArsivKonumId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSARSIVKONUMID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysEvrakBirimHavaleID = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSEVRAKHAVALEBIRIMID"]));
                    DonenBean.SetDegisenler(DonenBean.EbysEvrakZimmetPersonelID = ObjeDonustur.KentDbLong(DtOku.Rows[i]["EBYSEVRAKZIMMETPERSONELID"]));
                    DonenBean.SetDegisenler(DonenBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["ILKKAYITKULLANICIID"]));
                    DonenBean.SetDegisenler(DonenBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["SONKAYITKULLANICIID"]));
                    DonenBean.SetDegisenler(DonenBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(DtOku.Rows[i]["ILKKAYITTARIHI"]));
                    DonenBean.SetDegisenler(DonenBean.SonKayitTarihi = ObjeDonustur.KentDbDate(DtOku.Rows[i]["SONKAYITTARIHI"]));
                    DonenBean.SetDegisenler(DonenBean.LinkId = ObjeDonustur.KentDbLong(DtOku.Rows[i]["LINKID"]));

                }
            }
            return DonenBean;
        }
        /// <summary>
        /// Finds rows by KODU where EVRAKNO &gt; 0 and reloads each one through OkuId. The last
        /// match wins. With no match, an empty bean is returned.
        /// </summary>
        public EbysEvrakArsivBean OkuKey(long kodu)
        {
            EbysEvrakArsivBean DonenBean = new EbysEvrakArsivBean();

            string SbSql = "SELECT * FROM EBYSEVRAKARSIV" +
                        " WHERE ID>0 AND EVRAKNO>0 " +
                        " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable DtOku = null;
            DtOku = VtIslem.ExecuteReader(SbSql);
            if (DtOku.Rows.Count > 0)
            {
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    DonenBean = OkuId(ObjeDonustur.KentDbLong(DtOku.Rows[i]["ID"]));
                }
            }
            return DonenBean;
        }

        #endregion OKU

        #region KAYIT - Iptal


        /// <summary>
        /// Saves a placement. A bean that is new (KayitVarmi false and Id 0) is first inserted.
        /// Then the bean's GetUpdate statement is always run for it. Finally, a move log is written
        /// when Tasima is 1.
        /// </summary>
        public EbysEvrakArsivBean Kayit(EbysEvrakArsivBean paramDefter, ServisIstek paramIstek)
        {
            string SorguSonuc = "";
            string EskiLog = "";
            string YeniLog = "";

            EbysEvrakArsivBean DonenBean = new EbysEvrakArsivBean();
            int IslemTuru = (int)Kent.Common.EbysIslemTurleri.Guncelleme;
            // For an existing record, the stored version is read first and its log text is taken
            // before the bean is overwritten.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                //Başlangıçtaki değerleri alıyoruz
                DonenBean = OkuId(paramDefter.Id);
                EskiLog = DonenBean.GetLog();
            }

            DonenBean = new EbysEvrakArsivBean();
            // This is a reference assignment, so the caller's bean is changed by the stamping
            // below and is the object that gets returned.
            DonenBean = paramDefter;

            DonenBean.SetDegisenler(DonenBean.LinkId = paramIstek.LinkNo);
            DonenBean.SetDegisenler(DonenBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            DonenBean.SetDegisenler(DonenBean.SonKayitTarihi = paramIstek.SistemTarih);
            // A zero transfer id and the two first-save columns are passed to SetDegisenlerBosalt
            // on every save. The first-save user and date are written only in the insert column
            // list.
            if (DonenBean.EbysEvrakBirimHavaleID == 0) { DonenBean.SetDegisenlerBosalt("EBYSEVRAKHAVALEBIRIMID"); }
            DonenBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            DonenBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            DonenBean.KayitEdildimi = false;

            VtBaglan VtBaglanti = new VtBaglan();
            VtBaglanti.Open();

            #region KAYIT
            // The insert branch runs only when the bean is not marked as existing and its Id
            // converts to 0.
            if (DonenBean.KayitVarmi == false && ObjeDonustur.KentLong(DonenBean.Id) == 0)
            {
                KentIdReturn retVal = new KentIdReturn();

                #region INSERT
                // VtDorlezaId inserts into EBYSEVRAKARSIV with IdArttirKeyYok. It takes the data
                // columns in one list and the audit columns, with the request's user and system
                // date, in another.
                retVal = VtIslem.VtDorlezaId("EBYSEVRAKARSIV",
                            new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok,
                            new List<KentColumn>() {
                            new KentColumn(){ColAd="EBYSPERSONELID",ColValue = DonenBean.EbysPersonelId },
                            new KentColumn(){ColAd="EBYSEVRAKID",ColValue = DonenBean.EbysEvrakId},
                            new KentColumn(){ColAd="EBYSBIRIMID",ColValue = DonenBean.EbysBirimId},
                            new KentColumn(){ColAd="EBYSARSIVKONUMID",ColValue = DonenBean.EbysArsivKonumId},
                            new KentColumn(){ColAd="ISLEMSAATI",ColValue=DateTime.Now.ToLongTimeString()},
                }, new List<KentColumn>() {
                    new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd="SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                });
                // The new key is written back to Id so that the GetUpdate statement below and the
                // log both refer to the inserted row.
                DonenBean.SetDegisenler(DonenBean.Id = retVal.PkValue);
                #endregion INSERT

                EbysLogCI.Kayit((int)Kent.Common.EbysLogIslemTurleri.KayitSilmeVeGuncelleme, (int)Kent.Common.EbysMenuGrupKodlari.EvrakArsivIslemleri, retVal.PkValue,
                    "EBYSEVRAKARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Arşive Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);
                IslemTuru = (int)Kent.Common.EbysIslemTurleri.Ekleme;
            }
            #endregion KAYIT

            #region UPDATE

            // This runs for both inserted and existing rows. It goes through the VtBaglan
            // connection opened above, while the insert went through VtIslem.
            SorguSonuc = DonenBean.GetUpdate();
            VtBaglanti.CmdIslem.CommandText = SorguSonuc;
            VtBaglanti.CmdIslem.ExecuteNonQuery();

            #endregion UPDATE


            YeniLog = DonenBean.GetLog();

            DonenBean.KayitEdildimi = true;

            // When Tasima is 1, the placement was a move. The old location id, the new location
            // and the explanation go to the move log, and a separate document-move entry is
            // written to EbysLogCI.
            if (ObjeDonustur.KentLong(DonenBean.Tasima) == 1)
            {
                EbysTasimaLogCI EbysTasimaLogCI = new EbysTasimaLogCI();
                EbysTasimaLogCI.TasimaLoguKayit(DonenBean.TasimaEskiKonumId,
                    DonenBean.EbysArsivKonumId, "EBYSEVRAKARSIV", DonenBean.TasimaAciklamasi, paramIstek.KullaniciId);


                EbysLogCI.BelgeTasimaKayit((int)Kent.Common.EbysLogIslemTurleri.KayitSilmeVeGuncelleme, (int)Kent.Common.EbysMenuGrupKodlari.EvrakArsivTasimaIslemleri, DonenBean.Id, DonenBean.EbysArsivKonumId,
                    "EBYSEVRAKARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Klasöre Taşıma", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            VtBaglanti.Close();

            return DonenBean;
        }


        /// <summary>
        /// Deletes a placement. When Id is not positive, nothing runs and an empty bean is
        /// returned. On success, a fresh bean with only IptalEdildimi set is returned. On an Oracle
        /// error, SonucAciklama carries the message.
        /// </summary>
        public EbysEvrakArsivBean Iptal(EbysEvrakArsivBean paramDefter, ServisIstek paramIstek)
        {
            string SorguSonuc = "";
            string YeniLog = "";
            EbysEvrakArsivBean DonenBean = new EbysEvrakArsivBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The current row is read so its log text is taken before the row disappears.
                DonenBean = OkuId(paramDefter.Id);
                if (DonenBean.KayitVarmi) { YeniLog = DonenBean.GetLog(); }
                VtBaglan VtBaglanti = new VtBaglan();
                VtBaglanti.Open();
                try
                {
                    // Before the delete, the row is stamped with the cancelling user and date.
                    // Placeholders {0} and {1} receive those two values, while the id is
                    // concatenated directly into the WHERE clause.
                    SorguSonuc = string.Format("UPDATE EBYSEVRAKARSIV " +
                                            "SET " +
                                            "SONKAYITKULLANICIID = {0}," +
                                            "SONKAYITTARIHI = {1} " +
                                            "WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SorguSonuc);
                }
                catch (OracleException ex)
                {
                    // If stamping fails, the caller's own bean is returned with the raw Oracle
                    // message, and the delete is not attempted.
                    paramDefter.SonucAciklama = ex.Message;
                    VtBaglanti.Close();
                    return paramDefter;
                }

                try
                {


                    // The deletion log entry is written before the DELETE runs. It is written
                    // under the Silme type but uses the same text as an insertion.
                    EbysLogCI.Kayit((int)Kent.Common.EbysLogIslemTurleri.Silme, (int)Kent.Common.EbysMenuGrupKodlari.EvrakArsivIslemleri, paramDefter.Id,
                       "EBYSEVRAKARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Arşive Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);

                    SorguSonuc = "DELETE FROM EBYSEVRAKARSIV WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    VtBaglanti.CmdIslem.CommandText = SorguSonuc;
                    VtBaglanti.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message. When it returns
                    // null, the fixed text "İptal edilemiyor" is used instead.
                    DonenBean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    VtBaglanti.Close();
                    return DonenBean;
                }
                // A new bean replaces the one that was read, so a successful delete returns no
                // column values, only IptalEdildimi = true.
                DonenBean = new EbysEvrakArsivBean();
                DonenBean.IptalEdildimi = true;

                VtBaglanti.Close();
            }
            return DonenBean;
        }
        #endregion KAYIT - Iptal

    }
    #endregion KLASOR
}
