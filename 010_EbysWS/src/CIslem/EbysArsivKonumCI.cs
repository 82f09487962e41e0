/*
 * Reads, checks, saves and deletes archive location rows in the Oracle table EBYSARSIVKONUM,
 * building each SQL string by concatenating values passed through SqlVtIslem.SqlKolonEkle.
 * FizikiArsivKonumDoldur returns the locations of one unit as a CONNECT BY tree, and ArsivKonumLog
 * reads their change history. OkuId maps one row onto an EbysArsivKonumBean; OkuKey, Kayit and
 * Iptal all read through it. Kayit inserts a skeleton row when the bean is new, with an ID from
 * OkuSoID, and then applies the bean's own update SQL. Iptal stamps the last-modifier columns,
 * writes a log entry and then deletes the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using VtIslem = BelmeRo.WS.Vt.VtIslem;

namespace Ebys.WS.CIslem
{
    public class EbysArsivKonumCI
    {
        /// <summary>
        /// Returns one table named EBYSARSIVKONUM whose rows form a tree. A synthetic root with ID
        /// 900 sits at the top, the unit row hangs under it, and the unit's locations come below,
        /// each with a SONVERI leaf flag.
        /// </summary>
        public DataSet FizikiArsivKonumDoldur(int paramAramaTuru, long paramID, int paramKlasorTipi,long paramBirimID, string paramAdi, int paramKontrol)
        {
            var data = new DataSet();
            // The CTE adds two fixed rows ahead of the real locations. The root has ID 900,
            // PARENTID 0 and TIP 100. The unit row from EBYSBIRIM has PARENTID 900, SEVIYE 1 and
            // TIP 99, and its ID is the unit ID, so a location joins the tree only through a
            // PARENTID chain that reaches that ID or 0.
            var sql =
                " WITH XXX AS ( SELECT 900 AS ID,'Fiziksel Arşiv' AS ADI,0 AS PARENTID,0 AS SEVIYE,0 AS ARSIVID,'' AS ACIKLAMA,100 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF,null AS DURUMU,NULL AS TIPADI\r\n            FROM DUAL\r\n            UNION ALL\r\n            SELECT A.ID,A.ADI,900 AS PARENTID,1 AS SEVIYE,A.ID AS ARSIVID,NULL AS ACIKLAMA,99 AS TIP,NULL AS SAYI,null AS ACILISTARIHI,null AS KAPANISTARIHI,null AS PASIF,null AS DURUMU,NULL AS TIPADI\r\n            FROM EBYSBIRIM A\r\n            WHERE A.ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            sql += "  UNION ALL";
            // ADI is shown with the SIRA value in front, so SIRA 3 and ADI "Dolap A" become "( 3 )
            // Dolap A". SAYI counts the linked documents whose own SAYI is above zero. A TIP
            // outside 1 to 4 gives a null TIPADI.
            sql +=
                @" SELECT A.ID,'( '||A.SIRA||' ) '||A.ADI AS ADI,A.PARENTID,A.SEVIYE,A.EBYSBIRIMID AS ARSIVID,A.ACIKLAMA,A.TIP,(SELECT COUNT(*) FROM EBYSEVRAKARSIV T,EBYSEVRAK E WHERE T.EBYSEVRAKID=E.ID AND T.EBYSARSIVKONUMID=A.ID AND E.SAYI>0) AS SAYI,ACILISTARIHI AS ACILISTARIHI,KAPANISTARIHI AS KAPANISTARIHI,TO_CHAR(PASIF) AS PASIF,DECODE(nvl(PASIF,0),1,'Pasif',0,'Aktif') AS DURUMU,DECODE(TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') AS TIPADI";
            sql += " FROM EBYSARSIVKONUM A\r\n            WHERE A.ID>0  ";            
            sql += " AND A.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            // Mode 1 drops the location paramID, any location of a higher type than
            // paramKlasorTipi, and any location that has a child of TIP 5. A dropped row no longer
            // links its children, so its whole subtree also disappears from the hierarchy.
            if (paramAramaTuru == 1)
            {
                sql += " AND A.ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
                sql += " AND A.TIP<=" + SqlVtIslem.SqlKolonEkle(paramKlasorTipi);
                sql += " AND (SELECT COUNT(*) FROM EBYSARSIVKONUM WHERE PARENTID=A.ID AND TIP=5)=0";
            }
            // Mode 2 keeps only locations that are not passive and are open today. A null opening
            // date counts as today and a null closing date counts as tomorrow, so a row with
            // neither date always passes.
            if (paramAramaTuru == 2)
            {
                sql += " AND NVL(A.PASIF,0)!=1";
                sql += " AND NVL(TRUNC(ACILISTARIHI),TRUNC(SYSDATE))<=TRUNC(SYSDATE)";
                sql += " AND NVL(TRUNC(KAPANISTARIHI),TRUNC(SYSDATE+1))>=TRUNC(SYSDATE)";
            }            
            // CONNECT_BY_ISLEAF is computed on the filtered set, so SONVERI is 1 for a row that
            // has no children left after the filters above, even if it has children in the table.
            sql += " )SELECT A.*,CONNECT_BY_ISLEAF AS SONVERI FROM XXX A ";         
            sql += " start with A.PARENTID=0           \r\n            connect  by prior A.ID = A.PARENTID";
            var table = new DataTable("EBYSARSIVKONUM");            
            // The DataTable created on the line above is replaced by the reader's result, which is
            // why the name is set again afterwards.
            table = VtIslem.ExecuteReader(sql);            
            table.TableName = "EBYSARSIVKONUM";            
            data.Tables.Add(table);
            return data;
        }

        /// <summary>
        /// The change history is read from the DORLEZALOG copy of the table, oldest entries first.
        /// Every filter is optional, and an ID or user ID of 0 or less is ignored.
        /// </summary>
        public DataSet ArsivKonumLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            var data = new DataSet();
            // LOGISLEMTURU 1, 2 and 3 become "Yeni Kayıt", "Güncelleme" and "Silme". KULLANICI is
            // looked up per row from SERVISKULLANICI, and LOGISLEMTARIHI is replaced by a
            // formatted string, which sits next to the raw column from A.*.
            var sql =
                "SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(A.TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') AS TIPADI,DECODE(nvl(A.PASIF,0),1,'Pasif',0,'Aktif') AS DURUMU,DECODE(nvl(A.SAKLAMAORTAMI,0),1,'Fiziki',2,'Elektronik') AS SAKLAMAORTAMIADI\r\n            FROM DORLEZALOG.EBYSARSIVKONUM  A WHERE A.ID>0";
            if (paramID.KentLong() > 0) sql += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            // Log dates are compared at day precision through TRUNC, so
            // both date limits include their whole day.
            if (paramTarih1.KentDate() != null) sql += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            if (paramTarih2.KentDate() != null) sql += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            if (paramKullaniciID.KentLong() > 0) sql += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            sql += " ORDER BY A.LOGISLEMTARIHI";
            var table = new DataTable("LOG");
            table = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
            table.TableName = "LOG";
            data.Tables.Add(table);
            return data;
        }

        /// <summary>
        /// Returns the text that the database function FN_EBYSARSIVKONUMHIYARASI produces for the
        /// given ID. The ID is inlined as a number, and the result is the first column of the first
        /// row, or an empty string when no row comes back.
        /// </summary>
        public string HiyaresiGetirId(long id)
        {
            var hiyerarsi = "";
            var sql = "SELECT FN_EBYSARSIVKONUMHIYARASI(" + id + ") FROM DUAL";
            DataTable table = null;
            table = VtIslem.ExecuteReader(sql);
            if (table.Rows.Count > 0)
            {
                hiyerarsi = table.Rows[0].ItemArray[0].KentString();
            }
            return hiyerarsi;
        }

        /// <summary>
        /// Counts the other locations in the same unit that already use the given SIRA and TIP, so
        /// any result above zero means the number is taken. Because the query excludes ID paramID,
        /// an ID of 0 for a new record makes every matching row count. For example, unit 5, TIP 4
        /// and SIRA "12" returns 1 when one folder 12 already exists.
        /// </summary>
        public long KlasorKayitKontrol(long paramBirimID, long paramID, long paramTip, string paramSira)
        {            
            var sql = "SELECT  * FROM EBYSARSIVKONUM  WHERE ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
                sql += " AND SIRA=" + SqlVtIslem.SqlKolonEkle(paramSira);
                sql += " AND TIP=" + SqlVtIslem.SqlKolonEkle(paramTip);
                sql += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            var table = new DataTable("EBYSSDP");
            table = VtIslem.ExecuteReader(sql);
            table.TableName = "EBYSSDP";            
            return table.Rows.Count;
        }

        /// <summary>
        /// Returns a bean with KayitVarmi left unset when no row matches. Each assignment's value
        /// is also handed to SetDegisenler, and if several rows came back, the last row's values
        /// stay in the bean. The raw table is kept in DtEbysArsivKonum.
        /// </summary>
        public EbysArsivKonumBean OkuId(long id)
        {
            var defter = new EbysArsivKonumBean();
            var sql =
                "SELECT A.*,DECODE(A.TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') AS TIPADI,DECODE(nvl(A.PASIF,0),1,'Pasif',0,'Aktif') AS DURUMU,DECODE(nvl(A.SAKLAMAORTAMI,0),1,'Fiziki',2,'Elektronik') AS SAKLAMAORTAMIADI\r\n            FROM EBYSARSIVKONUM  A\r\n            WHERE A.ID>0  AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable table = null;
            table = VtIslem.ExecuteReader(sql);
            if (table.Rows.Count > 0)
            {
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    defter.SetDegisenler(defter.Id = table.Rows[i]["ID"].KentDbLong());
                    defter.SetDegisenler(defter.ParetnId = table.Rows[i]["PARENTID"].KentDbLong());
                    defter.SetDegisenler(defter.EbysBirimId = table.Rows[i]["EBYSBIRIMID"].KentDbLong());
                    defter.SetDegisenler(defter.Sira = table.Rows[i]["SIRA"].KentDbString());
                    defter.SetDegisenler(defter.Adi = table.Rows[i]["ADI"].KentDbString());
                    defter.SetDegisenler(defter.Aciklama = table.Rows[i]["ACIKLAMA"].KentDbString());
                    defter.SetDegisenler(defter.Seviye = table.Rows[i]["SEVIYE"].KentDbInt());
                    defter.SetDegisenler(defter.Tip = table.Rows[i]["TIP"].KentDbInt());                    
                    defter.SetDegisenler(defter.TipAdi = table.Rows[i]["TIPADI"].KentDbString());
                    defter.SetDegisenler(defter.KlasorTipId = table.Rows[i]["EBYSKLASORTIPID"].KentDbLong());
                    defter.SetDegisenler(defter.AcilisTarihi = table.Rows[i]["ACILISTARIHI"].KentDbDate());
                    defter.SetDegisenler(defter.KapanisTarihi = table.Rows[i]["KAPANISTARIHI"].KentDbDate());
                    defter.SetDegisenler(defter.TasfiyeTarihi = table.Rows[i]["TASFIYETARIHI"].KentDbDate());
                    defter.SetDegisenler(defter.SaklamaOrtami = table.Rows[i]["SAKLAMAORTAMI"].KentDbInt());
                    defter.SetDegisenler(defter.Pasif = table.Rows[i]["PASIF"].KentDbInt());
                    defter.SetDegisenler(defter.IlkKayitKullaniciId = table.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    defter.SetDegisenler(defter.SonKayitKullaniciId = table.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    defter.SetDegisenler(defter.IlkKayitTarihi = table.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    defter.SetDegisenler(defter.SonKayitTarihi = table.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    defter.SetDegisenler(defter.LinkId = table.Rows[i]["LINKID"].KentDbLong());
                }
                defter.DtEbysArsivKonum = table;
            }
            return defter;
        }

        /// <summary>
        /// Checks with a bare query that the row exists and then loads it through OkuId, so a found
        /// ID costs two queries. A missing ID returns a new empty bean.
        /// </summary>
        public EbysArsivKonumBean OkuKey(long kodu)
        {
            var defter = new EbysArsivKonumBean();
            var sql =
                @"SELECT * FROM EBYSARSIVKONUM WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable table = null;
            table = VtIslem.ExecuteReader(sql);
            if (table.Rows.Count > 0)
            {
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    defter = OkuId(table.Rows[i]["ID"].KentDbLong());
                }
            }
            return defter;
        }

        /// <summary>
        /// Computes the next ID as MAX(ID)+1 on its own connection, separate from the caller's, so
        /// a table whose highest ID is 150 yields 151.
        /// </summary>
        public long OkuSoID()
        {
            var vt = new VtBaglan();
            vt.Open();
            var temp = "";
            temp = "Select MAX(NVL(ID,0)) AS ID FROM EBYSARSIVKONUM ";
            vt.CmdIslem.CommandText = temp;
            var drTemp = vt.CmdIslem.ExecuteReader();
            long id = 0;
            if (drTemp.HasRows && drTemp.Read())
            {
                id = drTemp["ID"].KentDbLong() + 1;                
            }
            drTemp.Dispose();
            drTemp.Close();
            vt.Close();            
            return id;
        }

        /// <summary>
        /// Saves the bean that the caller passes in. A new record, with KayitVarmi false and Id 0,
        /// first gets a skeleton row, and then both new and existing records are written by the
        /// bean's GetUpdate SQL.
        /// </summary>
        public EbysArsivKonumBean Kayit(EbysArsivKonumBean paramDefter, ServisIstek paramIstek)
        {
            var sql = "";
            var oldLog = "";
            var defter = new EbysArsivKonumBean();
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                defter = OkuId(paramDefter.Id);
                oldLog = defter.GetLog();
            }
            defter = new EbysArsivKonumBean();
            // defter now refers to the caller's own object, so the stamps and the new Id set below
            // are also seen through paramDefter.
            defter = paramDefter;
            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);                        
            // The first-save user and date are written only by the insert below and are handed to
            // SetDegisenlerBosalt here. EBYSKLASORTIPID is handed over in the same way when no
            // folder type is set, that is, when it is 0.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            if (paramDefter.KlasorTipId == 0)
            {
                defter.SetDegisenlerBosalt("EBYSKLASORTIPID");
            }
            defter.KayitEdildimi = false;
            var vt = new VtBaglan();
            vt.Open();
            if (!defter.KayitVarmi && defter.Id.KentLong() == 0)
            {
                // An OkuSoID result of 1 is raised to 100, while a highest ID of 150 simply gives
                // 151. The skeleton row carries PARENTID, EBYSBIRIMID, TIP, ADI and both pairs of
                // save stamps, and the rest of the columns come from the update that follows.
                var id = OkuSoID();
                if (id == 1) id = 100;
                var deger = new KentIdReturn();
                deger = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EBYSARSIVKONUM", new KentColumn { ColAd = "ID", ColValue = id },
                    KentIdIslemTuru.IdSabitKeyYok,
                    new List<KentColumn>
                    {
                        new KentColumn{ColAd="PARENTID",ColValue=defter.ParetnId},
                        new KentColumn{ColAd="EBYSBIRIMID",ColValue=defter.EbysBirimId},
                        new KentColumn{ColAd="TIP",ColValue=defter.Tip},
                    }, new List<KentColumn>
                    {
                        new KentColumn{ColAd="ADI",ColValue=defter.Adi},
                        new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                    }
                    );
                // The key that VtDorlezaId reports back becomes the bean's Id before the log entry
                // (type 1, code 40) and before GetUpdate builds its WHERE clause.
                defter.SetDegisenler(defter.Id = deger.PkValue);
                EbysLogCI.Kayit(1, 40, deger.PkValue, "EBYSARSIVKONUM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Konum", paramIstek.KullaniciId,
                    paramIstek.LinkNo);
            }
            sql = defter.GetUpdate();
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.ExecuteNonQuery();
            // When Tasima is 1, the move is recorded twice: once in the move timeline through
            // EbysTasimaLogCI, and once as a general log entry with code 41 that carries the old
            // and new parent IDs.
            if (defter.Tasima.KentLong() == 1)
            {
                var tasimaTimelineCI = new EbysTasimaLogCI();
                tasimaTimelineCI.TasimaLoguKayit(defter.TasimaYeniId, defter.ParetnId, "EBYSARSIVKONUM",
                    defter.TasimaAciklamasi, paramIstek.KullaniciId);
                EbysLogCI.ArsivKonumTasimaKayit(1, 41, defter.TasimaEskiParentId, defter.TasimaYeniParentId, defter.TasimaEskiParentId, "EBYSARSIVKONUM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Klasöre Taşıma", paramIstek.KullaniciId,
                paramIstek.LinkNo);
            }
            defter.KayitEdildimi = true;
            vt.Close();                        
            return defter;
        }

        /// <summary>
        /// Deletes the location given by paramDefter.Id. An Id of 0 or less does nothing and
        /// returns an empty bean with IptalEdildimi unset.
        /// </summary>
        public EbysArsivKonumBean Iptal(EbysArsivKonumBean paramDefter, ServisIstek paramIstek)
        {
            var sql = "";
            var log = "";            
            var defter = new EbysArsivKonumBean();                        
            if (paramDefter.Id.KentDbLong() > 0)
            {
                defter = OkuId(paramDefter.Id);
                if (defter.KayitVarmi) log = defter.GetLog();
                var vt = new VtBaglan();
                vt.Open();
                try
                {
                    // Before the delete, the row is updated with the cancelling user and the
                    // system date, so those two columns hold this request's values at the moment
                    // of deletion.
                    sql = string.Format(@"UPDATE EBYSARSIVKONUM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));                    
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException e)
                {
                    // A failed stamp update returns the caller's own bean with the Oracle message,
                    // and nothing is deleted.
                    paramDefter.SonucAciklama = e.Message;
                    return paramDefter;
                }
                try
                {
                    // The log entry (type 2, code 40) is written before the DELETE, so it exists
                    // even when the delete then fails.
                    EbysLogCI.Kayit(2, 40, paramDefter.Id, "EBYSARSIVKONUM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Konum", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSARSIVKONUM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sql;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    // The Oracle error number is turned into a message through KentHata.GetHata,
                    // with "İptal edilemiyor" used when that returns null. The bean returned is
                    // the one read by OkuId, not the caller's.
                    defter.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return defter;
                }
                // On success a fresh bean is returned that carries only IptalEdildimi set to true.
                defter = new EbysArsivKonumBean();
                defter.IptalEdildimi = true;                
                vt.Close();
            }
            return defter;
        }
    }
}
