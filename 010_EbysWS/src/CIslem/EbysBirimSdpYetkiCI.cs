/*
 * Reads and writes the links between rows of EBYSBIRIM and EBYSSDP kept in EBYSBIRIMSDPYETKI, and
 * a user's entries in EBYSSDPSIKKULLANILANLAR. The read methods build Oracle SQL by concatenation,
 * run it through VtIslem.ExecuteReader and wrap each result table in a DataSet under a fixed table
 * name. Kontrol and OkuId turn EBYSBIRIMSDPYETKI rows into an EbysBirimSdpYetkiBean. Kayit depends
 * on Kontrol to find an existing link before it inserts. Kayit and Iptal, and their
 * EbysSdpSikKullanimlaraBean counterparts, stamp the request's user, date and link number, write a
 * log entry through EbysLogCI.Kayit, and run their statements on a VtBaglan connection opened for
 * that call.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Has no fields, so every method builds its own DataSet or bean and, where it writes, opens
    /// and closes its own VtBaglan.
    /// </summary>
    public class EbysBirimSdpYetkiCI
    {
        /// <summary>
        /// Returns every row of EBYSBIRIM in a DataSet whose only table is named EBYSBIRIM; the
        /// query has no WHERE clause.
        /// </summary>
        public DataSet BirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string durum = " SELECT  * FROM EBYSBIRIM"
                         ;
            DataTable dt = new DataTable("EBYSBIRIM");
            // ExecuteReader returns its own DataTable, which replaces the one built on the line
            // before, so the name has to be set again below before the table is added.
            dt = VtIslem.ExecuteReader(durum);
            dt.TableName = "EBYSBIRIM";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Lists the EBYSSDP rows linked to the unit given in paramKodu, one row per
        /// EBYSBIRIMSDPYETKI link, with the link's ID as YETKIID and a constant SEC column of '0'.
        /// </summary>
        public DataSet BirimSdpYetkiDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            // TAMADIKODU joins code and name: TAMKODU "A.1" and ADI "X" give "A.1 - X".
            string durum = "SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,S.ANAISLEM,'0' AS SEC,Y.ID AS YETKIID\r\n" +
                           "            FROM EBYSSDP S,EBYSBIRIMSDPYETKI Y WHERE S.ID=Y.EBYSSDPID  AND Y.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + "";

            durum = durum + "ORDER BY S.TAMKODU";
            DataTable dt = new DataTable("EBYSBIRIM");
            dt = VtIslem.ExecuteReader(durum);
            dt.TableName = "EBYSBIRIM";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Lists EBYSSDP rows with ID above zero that have no KAYITTIP 2 link to the unit in
        /// paramKodu; rows whose only links have another KAYITTIP still appear.
        /// </summary>
        public DataSet SdpDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string durum = "SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP S WHERE S.ID>0";

            durum = durum + "AND NOT  EXISTS(SELECT * FROM EBYSBIRIMSDPYETKI T  WHERE T.EBYSSDPID=S.ID AND T.KAYITTIP=2 AND T.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";
            durum = durum + "ORDER BY TAMKODU";
            DataTable dt = new DataTable("EBYSSDP");
            dt = VtIslem.ExecuteReader(durum);
            dt.TableName = "EBYSSDP";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Returns three tables built from EBYSSDP: EBYSSDP, filtered by the search text;
        /// EBYSSDP_ON_KAYIT, from the records the user entered most recently;
        /// EBYSSDP_SIKKULLANILANLAR, from the user's saved entries. All three keep only rows whose
        /// AKTIFSIRA matches the highest AKTIFSIRA in EBYSSDP.
        /// </summary>
        public DataSet BirimDosyaTasnifPlaniDoldur(long paramKullaniciID, long paramBirimID, int paramAramaTuru, long paramKodu, string paramTamKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string durum = "SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TUR,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP S WHERE S.ID>0";
            // The S.TUR=2 condition is added only when a search text is given, so with both texts
            // empty rows of every TUR are returned.
            if (ObjeDonustur.KentString(paramTamKodu).Length > 0)
            {
                // Quotes in the text are doubled so that it stays inside the SQL string literal;
                // the match is a substring match on TAMKODU.
                durum = durum + " AND S.TAMKODU LIKE '%" + paramTamKodu.ToUpper().Replace("'", "''") + "%' AND S.TUR=2";
            }
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                // This filter matches the uppercased text against TAMKODU and ADI joined and
                // uppercased under Turkish sorting rules. If both texts are given, both conditions
                // apply together.
                durum = durum + " AND NLS_UPPER(S.TAMKODU||S.ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%' AND S.TUR=2";
            }
            // NVL counts a missing AKTIFSIRA as 0. If the highest value is 3, only rows with 3
            // pass; if every row is null, rows with null or 0 pass.
            durum = durum + " AND NVL(S.AKTIFSIRA,0)=(SELECT NVL(MAX(AKTIFSIRA),0) FROM EBYSSDP)";
            durum = durum + " ORDER BY S.TAMKODU";
            DataTable dt = new DataTable("EBYSSDP");
            dt = VtIslem.ExecuteReader(durum);
            dt.TableName = "EBYSSDP";
            ds.Tables.Add(dt);


            string durumOnKayit = "SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TUR,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP S WHERE S.ID>0";
			// The inner query sorts the user's EBYSEVRAK rows by descending ID before ROWNUM is
			// applied, so it takes the EBYSSDPID of the ten newest records. IN collapses repeated
			// IDs, which means the table can hold fewer than ten rows.
			durumOnKayit = durumOnKayit +
						   " AND S.ID IN(SELECT * FROM(SELECT EBYSSDPID FROM EBYSEVRAK WHERE ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID) + " ORDER BY ID DESC) WHERE ROWNUM <= 10)";
			durumOnKayit = durumOnKayit + " AND NVL(S.AKTIFSIRA,0)=(SELECT NVL(MAX(AKTIFSIRA),0) FROM EBYSSDP)";
            durumOnKayit = durumOnKayit + " ORDER BY S.TAMKODU";
            DataTable dtOnKayit = new DataTable("EBYSSDP_ON_KAYIT");
            dtOnKayit = VtIslem.ExecuteReader(durumOnKayit);
            dtOnKayit.TableName = "EBYSSDP_ON_KAYIT";
            ds.Tables.Add(dtOnKayit);

            // Here ID is the EBYSSDPSIKKULLANILANLAR row ID, which SikKullanilanIptal needs; the
            // EBYSSDP ID moves to SDPID.
            string durumSIKKULLANILANLAR = "SELECT  SK.ID, S.ID AS SDPID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TUR,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP S,EBYSSDPSIKKULLANILANLAR SK WHERE S.ID=SK.EBYSSDPID AND S.ID>0";
            durumSIKKULLANILANLAR = durumSIKKULLANILANLAR + " AND SK.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            durumSIKKULLANILANLAR = durumSIKKULLANILANLAR + " AND NVL(S.AKTIFSIRA,0)=(SELECT NVL(MAX(AKTIFSIRA),0) FROM EBYSSDP)";
            durumSIKKULLANILANLAR = durumSIKKULLANILANLAR + " ORDER BY S.TAMKODU";

            DataTable dtSIKKULLANILANLAR = new DataTable("EBYSSDP_SIKKULLANILANLAR");
            dtSIKKULLANILANLAR = VtIslem.ExecuteReader(durumSIKKULLANILANLAR);
            dtSIKKULLANILANLAR.TableName = "EBYSSDP_SIKKULLANILANLAR";
            ds.Tables.Add(dtSIKKULLANILANLAR);
            return ds;
        }

        /// <summary>
        /// Loads the EBYSBIRIMSDPYETKI link between one EBYSSDP row and one unit. Kayit uses it to
        /// tell whether the pair is already stored.
        /// </summary>
        public EbysBirimSdpYetkiBean Kontrol(long paramSdpId, long paramBirimId)
        {
            EbysBirimSdpYetkiBean objDefterTip = new EbysBirimSdpYetkiBean();
            string sql =
                        "SELECT * FROM EBYSBIRIMSDPYETKI  WHERE ID>0 AND  EBYSSDPID= " + SqlVtIslem.SqlKolonEkle(paramSdpId);
            sql = sql + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimId);
            DataTable dtKontrol = null;
            dtKontrol = VtIslem.ExecuteReader(sql);
            // With no row, the new bean comes back as its constructor left it, and KayitVarmi is
            // not set here.
            if (dtKontrol.Rows.Count > 0)
            {
                // Each row overwrites the same bean, so if several links match, the last row read
                // supplies the values.
                for (int i = 0; i < dtKontrol.Rows.Count; i++)
                {
                    objDefterTip.KayitVarmi = true;
                    long alan;
                    // Each assigned value is also handed to SetDegisenler; alan only receives a
                    // copy of it.
                    objDefterTip.SetDegisenler(alan = objDefterTip.Id = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["ID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.EbysBirimId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["EBYSBIRIMID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.EbysSdpId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["EBYSSDPID"]));
                    // KayitTip is set to 2 whatever the stored KAYITTIP holds.
                    objDefterTip.SetDegisenler(alan = objDefterTip.KayitTip = 2);
                }
                // The whole result table, with every matching row, stays on the bean.
                objDefterTip.DtEbysBirimSdpYetki = dtKontrol;
            }

            return objDefterTip;
        }
        /// <summary>
        /// Loads a single EBYSBIRIMSDPYETKI row by its ID, this time with every stored column,
        /// KAYITTIP included. It fills the bean the same way Kontrol does.
        /// </summary>
        public EbysBirimSdpYetkiBean OkuId(long id)
        {
            EbysBirimSdpYetkiBean objDefterTip = new EbysBirimSdpYetkiBean();
            string sql =
                        "SELECT * FROM EBYSBIRIMSDPYETKI  WHERE ID>0 AND  ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtKontrol = null;
            dtKontrol = VtIslem.ExecuteReader(sql);
            if (dtKontrol.Rows.Count > 0)
            {
                for (int i = 0; i < dtKontrol.Rows.Count; i++)
                {
                    objDefterTip.KayitVarmi = true;
                    long alan;
                    objDefterTip.SetDegisenler(alan = objDefterTip.Id = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["ID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.EbysBirimId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["EBYSBIRIMID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.EbysSdpId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["EBYSSDPID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.KayitTip = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["KAYITTIP"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["ILKKAYITKULLANICIID"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["SONKAYITKULLANICIID"]));
                    objDefterTip.SetDegisenler(objDefterTip.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtKontrol.Rows[i]["ILKKAYITTARIHI"]));
                    objDefterTip.SetDegisenler(objDefterTip.SonKayitTarihi = ObjeDonustur.KentDbDate(dtKontrol.Rows[i]["SONKAYITTARIHI"]));
                    objDefterTip.SetDegisenler(alan = objDefterTip.LinkId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["LINKID"]));
                }
                objDefterTip.DtEbysBirimSdpYetki = dtKontrol;
            }

            return objDefterTip;
        }

        /// <summary>
        /// Saves a unit–EBYSSDP link. If the pair is new, a row is inserted and its ID logged. The
        /// change list on the bean then becomes an UPDATE, which is run on a connection opened
        /// here.
        /// </summary>
        public EbysBirimSdpYetkiBean Kayit(EbysBirimSdpYetkiBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string cmLogSql = "";
            EbysBirimSdpYetkiBean objDefterTip = new EbysBirimSdpYetkiBean();
            objDefterTip = paramDefter;
            // For KayitTip 2 an existing link for the same pair is used in place of the caller's
            // bean, so the caller's other field values are dropped. Kontrol forces KayitTip back
            // to 2, and the extra assignment repeats that.
            if (paramDefter.KayitTip == 2)
            {
                objDefterTip = Kontrol(paramDefter.EbysSdpId, paramDefter.EbysBirimId);
                if (objDefterTip.Id > 0)
                {
                    objDefterTip.KayitTip = 2;
                }
                else
                {
                    objDefterTip = paramDefter;
                }
            }
            // The last-change stamp comes from the request. The first-entry columns are removed
            // through SetDegisenlerBosalt before GetUpdate builds the statement below.
            objDefterTip.SetDegisenler(objDefterTip.LinkId = paramIstek.LinkNo);
            objDefterTip.SetDegisenler(objDefterTip.SonKayitKullaniciId = paramIstek.KullaniciId);
            objDefterTip.SetDegisenler(objDefterTip.SonKayitTarihi = paramIstek.SistemTarih);
            objDefterTip.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            objDefterTip.SetDegisenlerBosalt("ILKKAYITTARIHI");
            objDefterTip.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            // The insert branch runs only when no existing row was loaded and the bean has no ID.
            // A row found by Kontrol has KayitVarmi true, so it goes straight to the update.
            if (objDefterTip.KayitVarmi == false && ObjeDonustur.KentLong(objDefterTip.Id) == 0)
            {
                KentIdReturn kentEntityReturn = new KentIdReturn();
                // EBYSBIRIMID and EBYSSDPID form the key list, and the first-entry and last-change
                // columns go in the second list. The ID comes back as PkValue.
                kentEntityReturn = VtIslem.VtDorlezaId("EBYSBIRIMSDPYETKI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit
                    , new List<KentColumn>()
                {
                    new KentColumn { ColAd = "EBYSBIRIMID", ColValue=objDefterTip.EbysBirimId},
                    new KentColumn { ColAd = "EBYSSDPID", ColValue=objDefterTip.EbysSdpId},
                }
                    , new List<KentColumn>()
                {
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                }
                    );
                objDefterTip.SetDegisenler(objDefterTip.Id = kentEntityReturn.PkValue);
                // veri guvenliği kaydı
                EbysLogCI.Kayit(1, 130, kentEntityReturn.PkValue, "EBYSBIRIMSDPYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId
                    , "Birim Sdp Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // This runs for new and existing rows alike, and KayitEdildimi only turns true once
            // ExecuteNonQuery returns.
            cmLogSql = objDefterTip.GetUpdate();
            vt.CmdIslem.CommandText = cmLogSql;
            vt.CmdIslem.ExecuteNonQuery();
            objDefterTip.KayitEdildimi = true;
            vt.Close();
            return objDefterTip;
        }

        /// <summary>
        /// Withdraws a link with a positive ID and returns a bean with IptalEdildimi set. If the ID
        /// is not positive, nothing runs and a new bean comes back as its constructor left it.
        /// </summary>
        public EbysBirimSdpYetkiBean Iptal(EbysBirimSdpYetkiBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string cmLogSql = "";
            string sql = "";
            EbysBirimSdpYetkiBean objIptal = new EbysBirimSdpYetkiBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // The stamp of who changed the row, and when, is written first, through
                    // VtIslem rather than the vt connection.
                    sql = string.Format(@"UPDATE EBYSBIRIMSDPYETKI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                    , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                    , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                    );
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (OracleException ex)
                {
                    // A failure here returns the caller's own bean with the Oracle message, not
                    // objIptal.
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }
                try
                {
                    // KayitTip 2 removes the row. The log entry is written before the DELETE, so
                    // it exists even if the delete then fails.
                    if (paramDefter.KayitTip == 2)
                    {
                        // veri guvenliği kaydı
                        EbysLogCI.Kayit(2, 130, paramDefter.Id, "EBYSBIRIMSDPYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId
                            , "Birim Sdp Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
                        sql = "DELETE FROM EBYSBIRIMSDPYETKI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                        vt.CmdIslem.CommandText = sql;
                        vt.CmdIslem.ExecuteNonQuery();
                    }
                    // KayitTip 1 keeps the row and sets KAYITTIP to 1. A KayitTip other than 1 or
                    // 2 only gets the stamp update above.
                    if (paramDefter.KayitTip == 1)
                    {
                        sql = "UPDATE EBYSBIRIMSDPYETKI  SET KAYITTIP=1 WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                        vt.CmdIslem.CommandText = sql;
                        vt.CmdIslem.ExecuteNonQuery();
                    }
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message; when it returns
                    // null, the fixed text is used.
                    objIptal.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return objIptal;
                }
                // A fresh bean is returned, so the caller's bean and its fields are not carried
                // back.
                objIptal = new EbysBirimSdpYetkiBean();
                objIptal.IptalEdildimi = true;
                vt.Close();

            }
            return objIptal;
        }

        /// <summary>
        /// Saves a user's EBYSSDPSIKKULLANILANLAR entry the way Kayit saves a link, but without
        /// first looking up an existing row. Whether a row is new is decided only by KayitVarmi and
        /// Id on the caller's bean.
        /// </summary>
        public EbysSdpSikKullanimlaraBean SikKullanilanKayit(EbysSdpSikKullanimlaraBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string cmLogSql = "";
            EbysSdpSikKullanimlaraBean objDefterTip = new EbysSdpSikKullanimlaraBean();
            objDefterTip = paramDefter;

            objDefterTip.SetDegisenler(objDefterTip.LinkId = paramIstek.LinkNo);
            objDefterTip.SetDegisenler(objDefterTip.SonKayitKullaniciId = paramIstek.KullaniciId);
            objDefterTip.SetDegisenler(objDefterTip.SonKayitTarihi = paramIstek.SistemTarih);
            objDefterTip.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            objDefterTip.SetDegisenlerBosalt("ILKKAYITTARIHI");
            objDefterTip.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            if (objDefterTip.KayitVarmi == false && ObjeDonustur.KentLong(objDefterTip.Id) == 0)
            {
                KentIdReturn kentEntityReturn = new KentIdReturn();
                // Only EBYSSDPID is in the key list. TUR is written as 1, and the user goes into
                // the first-entry columns, which the third table of BirimDosyaTasnifPlaniDoldur
                // filters on.
                kentEntityReturn = VtIslem.VtDorlezaId("EBYSSDPSIKKULLANILANLAR", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok
                    , new List<KentColumn>()
                {
                    new KentColumn { ColAd = "EBYSSDPID", ColValue=objDefterTip.SdpID},
                }
                    , new List<KentColumn>()
                {
                   new KentColumn { ColAd = "TUR", ColValue=1},
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                }
                    );
                objDefterTip.SetDegisenler(objDefterTip.Id = kentEntityReturn.PkValue);
                // veri guvenliği kaydı
                EbysLogCI.Kayit(1, 780, kentEntityReturn.PkValue, "EBYSSDPSIKKULLANILANLAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId
                    , "Sdp Sık Kulanılanlar", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // As in Kayit, the update runs after any insert, and it writes the last-change stamp
            // together with whatever else the bean has recorded as changed.
            cmLogSql = objDefterTip.GetUpdate();
            vt.CmdIslem.CommandText = cmLogSql;
            vt.CmdIslem.ExecuteNonQuery();
            objDefterTip.KayitEdildimi = true;
            vt.Close();
            return objDefterTip;
        }

        /// <summary>
        /// Deletes an EBYSSDPSIKKULLANILANLAR row by ID after logging it. An ID that is not
        /// positive leaves the table untouched and returns a new bean.
        /// </summary>
        public EbysSdpSikKullanimlaraBean SikKullanilanIptal(EbysSdpSikKullanimlaraBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string cmLogSql = "";
            string sql = "";
            EbysSdpSikKullanimlaraBean objIptal = new EbysSdpSikKullanimlaraBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // veri guvenliği kaydı
                    EbysLogCI.Kayit(2, 780, paramDefter.Id, "EBYSSDPSIKKULLANILANLAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId
                        , "Sdp Sık Kulanılanlar", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSSDPSIKKULLANILANLAR WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sql;
                    vt.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // The log call and the DELETE share this try block, so an Oracle error from
                    // either ends up here.
                    objIptal.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return objIptal;
                }
                objIptal = new EbysSdpSikKullanimlaraBean();
                objIptal.IptalEdildimi = true;
                vt.Close();

            }
            return objIptal;
        }
    }
}
