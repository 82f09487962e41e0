/*
 * Reads and maintains EBYSSDP, a file classification plan stored as a tree through PARENTID, with
 * each node's full code in TAMKODU. The list methods build SQL text and run it through the VtIslem
 * helpers, and each returns a table named EBYSSDP or EBYSEVRAKSDP. OkuId and OkuKey load a single
 * node into an EbysSdpBean, recording each field through SetDegisenler so the bean can later
 * produce its own UPDATE and log text. Kayit, Iptal, OkuSonKod and KayitKonumlan open their own
 * VtBaglan connection, and each closes it on every path that returns.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Ebys.WS.CIslem
{
    public class EbysSdpCI
    {
        #region Sdp Tasnif Defteri Dolduruluyor
        /// <summary>
        /// Builds the node list for choosing a plan entry on a document. paramAramaTuru 1 restricts
        /// the list to TUR=2, and a non-empty code or name filter adds the same TUR=2 condition, so
        /// any filtered search returns only those rows. The filter text is upper-cased and single
        /// quotes are doubled before it goes into the LIKE literal; for example a'b becomes A''B.
        /// The name column is upper-cased with Turkish sort rules so that it compares against the
        /// upper-cased input.
        /// </summary>
        public DataSet EvrakIcinSdpDoldur(int paramAramaTuru, string paramTamKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string strSQL = "";
            // NVL turns a missing parent into 0, so top-level nodes report PARENTID 0.
            strSQL = "SELECT " +
              " ID, NVL(PARENTID,0) AS PARENTID, KODU,ADI,SEVIYEKODU,TAMKODU,TAMKODU||' - '||ADI AS TAMADIKODU,ISLEMKODU,TUR FROM EBYSSDP WHERE ID>0";
            if (paramAramaTuru == 1)
            {
                strSQL += " AND TUR=2";
            }
            if (ObjeDonustur.KentString(paramTamKodu).Length > 0)
            {
                strSQL += " AND TAMKODU LIKE '%" + paramTamKodu.ToUpper().Replace("'", "''") + "%' AND TUR=2";
            }
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                strSQL += " AND NLS_UPPER(ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%' AND TUR=2";
            }
            strSQL += " ORDER BY TAMKODU";
            DataTable dtEbysSdp = new DataTable("EBYSSDP");
            dtEbysSdp = VtIslem.ExecuteReader(strSQL);
            // The table returned by ExecuteReader replaces the one created above, so its name is
            // set again here, before it is added to the DataSet.
            dtEbysSdp.TableName = "EBYSSDP";
            ds.Tables.Add(dtEbysSdp);
            return ds;
        }

        /// <summary>
        /// Grid version of the search. A synthetic row with ID 0 is unioned in, and because real
        /// top-level nodes get PARENTID 0, they hang under it as children. The filters use TUR&gt;1
        /// instead of TUR=2. They apply only to the second SELECT, so the ID 0 row always appears.
        /// SAYISI is the number of EBYSEVRAKSDP links that point at each node.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, string paramTamKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string strSQL = "";
            strSQL = "SELECT " +
              " 0 AS ID, NULL AS PARENTID, NULL AS KODU,NULL AS ADI,NULL AS SEVIYEKODU,'Dosya Tasnif Planı' AS TAMKODU,NULL AS TAMADIKODU,999 AS ISLEMKODU,999 as TUR,0 AS SAYISI,null AS ACILISTARIHI,null AS KAPANISTARIHI,0 AS PASIF FROM DUAL" +
            @"
            UNION ALL
            SELECT " +
              " A.ID, NVL(A.PARENTID,0) AS PARENTID,A.KODU,A.ADI,A.SEVIYEKODU,A.TAMKODU,A.TAMKODU||' - '||A.ADI AS TAMADIKODU,A.ISLEMKODU,A.TUR,(SELECT COUNT(*) FROM EBYSEVRAKSDP WHERE EBYSSDPID=A.ID) AS SAYISI,A.ACILISTARIHI,A.KAPANISTARIHI,NVL(A.PASIF,0) AS PASIF FROM EBYSSDP A WHERE A.ID>0";
            if (paramAramaTuru == 1)
            {
                strSQL += " AND A.TUR>1";
            }
            if (ObjeDonustur.KentString(paramTamKodu).Length > 0)
            {
                strSQL += " AND A.TAMKODU LIKE '%" + paramTamKodu.ToUpper().Replace("'", "''") + "%' AND A.TUR>1";
            }
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                strSQL += " AND NLS_UPPER(A.ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%' AND A.TUR>1";
            }
            // Keeps only the rows whose AKTIFSIRA equals the highest AKTIFSIRA in the table, with
            // nulls counted as 0 on both sides. If every row is null, all rows pass.
            strSQL += " AND NVL(A.AKTIFSIRA,0)=(SELECT NVL(MAX(AKTIFSIRA),0) FROM EBYSSDP)";
            strSQL += "ORDER BY TAMKODU";
            DataTable dt = new DataTable("EBYSSDP");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSSDP";
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// Lists the documents filed under one plan node. Only rows with SAYI&gt;0 are returned,
        /// and the joins to EBYSSDP and EBYSBIRIM drop any document whose plan or unit row is
        /// missing. A constant '0' SEC column comes first, and the DECODE expressions turn coded
        /// columns into display labels, giving NULL for codes that are not listed.
        /// </summary>
        public DataTable TasinacakEvrkalariDoldur(long paramSdpID)
        {
            string strsql = "";
            strsql = " SELECT '0' AS SEC,E.*," +
                 @"
                        DECODE(E.IMZATUR,1,'Islak',2,'Elektronik') AS IMZATURU,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Posta',4,'E-Posta',5,'Faks') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.SAYITARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.SAYISAATI AS SAYIBILGISI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,DECODE(E.GONDERIMTIPI,1,'Kurum İçi',2,'Kurum Dışı') AS GONDERIMTIPIADI,(SELECT ADI||' - '||ACIKLAMA AS ARSIV FROM EBYSKISISELARSIV WHERE ID=E.EBYSKISISELARSIVID) AS ARSIV
                        FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B
                        WHERE E.EBYSSDPDOSYATASNIFPLANIID=P.ID AND E.EBYSBIRIMID=B.ID  AND E.SAYI>0 ";
            strsql += " AND E.EBYSSDPDOSYATASNIFPLANIID=" + SqlVtIslem.SqlKolonEkle(paramSdpID);
            DataTable dt = new DataTable("EBYSEVRAKSDP");
            dt = VtIslem.ExecuteReader(strsql);
            dt.TableName = "EBYSEVRAKSDP";
            return dt;
        }
        #endregion

        #region Sonuc Raporlarından Sdp Hiyarasi Getiriliyor.
        /// <summary>
        /// Walks from the given node up through its parents: CONNECT BY PRIOR PARENTID=ID follows
        /// each row's PARENTID to the next row. The result is sorted by ID, not by depth. For
        /// example, node 12 with parent 5, whose parent is 1, yields rows 1, 5, 12.
        /// </summary>
        public DataTable SdpHiyarasiGetir(long paramID)
        {
            DataSet ds = new DataSet();
            string strSQL = "";

            strSQL = "SELECT ID,ADI,PARENTID,TAMKODU,TO_CHAR(TUR) AS TUR FROM " +
                          "  EBYSSDP START WITH ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            strSQL += " CONNECT BY PRIOR PARENTID=ID order by ID";
            DataTable dt = new DataTable("EBYSSDP");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSSDP";
            ds.Tables.Add(dt);
            return dt;
        }

        /// <summary>
        /// Counts the other rows that already use this TAMKODU, so 0 means the code is free. When
        /// the record is new, the ID exclusion removes nothing.
        /// </summary>
        public long SdpKayitKontrol(long paramID, string paramTamKodu)
        {
            string strSQL = "SELECT " +
           " * FROM EBYSSDP " +
         " WHERE ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
            strSQL += " AND TAMKODU=" + SqlVtIslem.SqlKolonEkle(paramTamKodu);
            DataTable dt = new DataTable("EBYSSDP");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSSDP";
            return dt.Rows.Count;
        }

        #endregion

        #region Kayıt Tanıma

        /// <summary>
        /// Loads the node with this ID, but only if both ID and KODU are positive. Each assignment
        /// expression is passed to SetDegisenler, so every field read here is recorded in the bean.
        /// KayitVarmi and DtEbysSdp are set only when a row is found; otherwise the new, empty bean
        /// is returned.
        /// </summary>
        public EbysSdpBean OkuId(long id)
        {
            EbysSdpBean ebysSdpBean = new EbysSdpBean();
            string strSQL = "SELECT * FROM EBYSSDP " +
                " WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ebysSdpBean.KayitVarmi = true;
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.ParetnId = ObjeDonustur.KentDbLong(dt.Rows[i]["PARENTID"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.SeviyeKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SEVIYEKODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.TamKodu = ObjeDonustur.KentDbString(dt.Rows[i]["TAMKODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Tur = ObjeDonustur.KentDbLong(dt.Rows[i]["TUR"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.IslemKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMKODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Pasif = ObjeDonustur.KentInt(dt.Rows[i]["PASIF"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.AcilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ACILISTARIHI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.KapanisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KAPANISTARIHI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.SaklamaKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SAKLAMAKODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.TasfiyeIslemKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["TASFIYEISLEMKODU"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.BirimdeSaklamaSuresi = ObjeDonustur.KentDbLong(dt.Rows[i]["BIRIMDESAKLAMASURESI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.KurumdaSaklamaSuresi = ObjeDonustur.KentDbLong(dt.Rows[i]["KURUMDASAKLAMASURESI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Gerekce = ObjeDonustur.KentDbString(dt.Rows[i]["GEREKCE"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.YasalDayanak = ObjeDonustur.KentDbString(dt.Rows[i]["YASALDAYANAK"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    ebysSdpBean.SetDegisenler(ebysSdpBean.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                ebysSdpBean.DtEbysSdp = dt;
            }
            return ebysSdpBean;
        }

        /// <summary>
        /// Finds the node by KODU, then reloads it through OkuId to fill every field. If several
        /// rows share the KODU, the bean for the last one is returned; if none match, an empty bean
        /// is returned.
        /// </summary>
        public EbysSdpBean OkuKey(long kodu)
        {
            EbysSdpBean tek = new EbysSdpBean();
            string strSQL = "SELECT * FROM EBYSSDP" +
                " WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tek = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return tek;
        }
        /// <summary>
        /// Proposes the next free KODU as the highest existing KODU plus one; for example, with a
        /// maximum of 41 it returns 42. Only "SONKOD" builds a query. KayitVarmi is set when the
        /// proposed code is positive.
        /// </summary>
        public EbysSdpBean OkuSonKod(string paramIslemTuru)
        {
            EbysSdpBean bean = new EbysSdpBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();

            string strSQL = "";
            if (paramIslemTuru == "SONKOD")
                strSQL = "Select MAX(KODU) AS KODU FROM EBYSSDP WHERE ID > 0 AND KODU > 0 ";

            vt.CmdIslem.CommandText = strSQL;

            using (OracleDataReader dr = vt.CmdIslem.ExecuteReader())
                if (dr.HasRows && dr.Read())
                {
                    bean.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                    if (bean.Kodu > 0) bean.KayitVarmi = true;
                }

            vt.Close();
            return bean;
        }

        /// <summary>
        /// Saves a node. For an existing record, the stored version is read first and its log text
        /// captured. After that, temp refers to the caller's own bean, so the audit stamps and any
        /// new Id or Kodu are visible on paramDefter.
        /// </summary>
        public EbysSdpBean Kayit(EbysSdpBean paramDefter, ServisIstek paramIstek)
        {
            const string tableName = "EBYSSDP";
            string pkCol = "ID";
            string uiCol = "KODU";
            string guiCol = "TAMKODU";
            string logText = "Sdp Tanımlama";

            string strSQL = ""; string logStrGozat = ""; string logStr = "";
            EbysSdpBean temp = new EbysSdpBean();
            if (paramDefter.KayitVarmi)
            {
                if (paramDefter.Id > 0)
                {
                    temp = OkuId(paramDefter.Id); logStrGozat = temp.GetLog();
                }
            }
            temp = new EbysSdpBean();
            temp = paramDefter;
            temp.SetDegisenler(temp.LinkId = paramIstek.LinkNo);
            temp.SetDegisenler(temp.SonKayitKullaniciId = paramIstek.KullaniciId);
            temp.SetDegisenler(temp.SonKayitTarihi = paramIstek.SistemTarih);
            // The original creator and creation date are removed from the changed set, so the
            // UPDATE built later never overwrites them.
            temp.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            temp.SetDegisenlerBosalt("ILKKAYITTARIHI");
            temp.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();

            // A new record (KayitVarmi false and Id 0) is inserted first through VtDorlezaId. With
            // IdArttirKeyArttir it generates both the ID and the KODU, and stores the initial
            // columns together with the creator and creation date.
            if (!temp.KayitVarmi && ObjeDonustur.KentLong(temp.Id) == 0)
            {
                KentIdReturn modelTag = new KentIdReturn();
                modelTag = VtIslem.VtDorlezaId(tableName,
                    new KentColumn { ColAd = pkCol, ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,

                    new List<KentColumn> { new KentColumn { ColAd = uiCol, ColValue = temp.Kodu } },

                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = guiCol, ColValue = temp.TamKodu },
                        new KentColumn { ColAd = "TUR", ColValue = temp.Tur },
                        new KentColumn { ColAd = "ADI", ColValue = temp.Adi },
                        new KentColumn { ColAd = "AKTIFSIRA", ColValue = temp.AktifSira },
                        new KentColumn  { ColAd ="ILKKAYITKULLANICIID" , ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd= "ILKKAYITTARIHI" ,ColValue = paramIstek.SistemTarih},
                        new KentColumn {ColAd= "SONKAYITKULLANICIID" ,ColValue = paramIstek.KullaniciId},
                        new KentColumn {ColAd= "SONKAYITTARIHI" ,ColValue = paramIstek.SistemTarih}
                    });
                // The generated keys are copied back, so the UPDATE below targets the row that was
                // just inserted. An insert log entry with type 1 follows.
                temp.SetDegisenler(temp.Id = modelTag.PkValue);
                temp.SetDegisenler(temp.Kodu = ObjeDonustur.KentLong(modelTag.UiValue));
                EbysLogCI.Kayit(1, 760, modelTag.PkValue, tableName, paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, logText, paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // Runs for new and existing records alike: GetUpdate writes every column recorded
            // through SetDegisenler, on this method's own connection.
            strSQL = temp.GetUpdate();
            vt.CmdIslem.CommandText = strSQL;
            vt.CmdIslem.ExecuteNonQuery();
            logStr = temp.GetLog();
            temp.KayitEdildimi = true;
            vt.Close();
            return temp;
        }

        /// <summary>
        /// Deletes a node, but only when it has a positive Id; otherwise an empty bean is returned
        /// with IptalEdildimi unset. First the last user and date are stamped on the row, then a
        /// type 2 log entry is written, then the row is deleted.
        /// </summary>
        public EbysSdpBean Iptal(EbysSdpBean paramDefter, ServisIstek paramIstek)
        {
            string strSQL = "";
            EbysSdpBean tpl = new EbysSdpBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    strSQL = string.Format(@"UPDATE EBYSSDP
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                );
                    VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    vt.Close();
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the DELETE runs. Both steps share the catch
                    // below.
                    EbysLogCI.Kayit(2, 760, paramDefter.Id, "EBYSSDP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Sdp Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
                    strSQL = "DELETE FROM EBYSSDP WHERE ID= " +
                        SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = strSQL;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata maps the Oracle error number to a message; "İptal edilemiyor" is
                    // used when no message is found.
                    tpl.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return tpl;
                }
                tpl = new EbysSdpBean();
                tpl.IptalEdildimi = true;
                vt.Close();
            }
            return tpl;

        }

        /// <summary>
        /// Record navigation over KODU. KAYITILK gives the lowest code, KAYITSON the highest,
        /// KAYITONCEKI the nearest code below paramKodu, and KAYITSONRAKI the nearest code above
        /// it. For example, with codes 3, 7 and 9 and paramKodu 7, the previous code is 3 and the
        /// next is 9. Only Kodu and KayitVarmi are filled, and KayitVarmi is set only when a
        /// positive code is found.
        /// </summary>
        public EbysSdpBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysSdpBean bean = new EbysSdpBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string strSQL = "";
            if (paramIslemTuru == "KAYITILK")
                strSQL = "Select MIN(KODU) AS KODU FROM EBYSSDP WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                strSQL = "Select MAX(KODU) AS KODU FROM EBYSSDP WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                strSQL = "Select MIN(KODU) AS KODU FROM EBYSSDP WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                strSQL = "Select MAX(KODU) AS KODU FROM EBYSSDP WHERE ID > 0 AND KODU > 0 ";
            vt.CmdIslem.CommandText = strSQL;

            using (OracleDataReader dr = vt.CmdIslem.ExecuteReader())
                if (dr.HasRows && dr.Read())
                {
                    bean.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    if (bean.Kodu > 0) bean.KayitVarmi = true;
                }
            vt.Close();
            return bean;
        }
        #endregion
    }
}
