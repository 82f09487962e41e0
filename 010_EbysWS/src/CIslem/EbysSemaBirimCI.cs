/*
 * Reads and writes rows of the EBYSSEMABIRIM table, which ties EBYSBIRIM units to a schema through
 * EBYSBIRIMID, EBYSSEMAID and PARENTID. The list methods return DataSets whose table is named
 * EBYSSEMABIRIM: all units, units not yet placed in any schema, and units placed under a given
 * parent. OkuId fills an EbysSemaBirimBean from one row, and OkuKey, Kayit and Iptal build on it.
 * Kayit inserts through VtDorlezaId when the bean has no Id, then runs the bean's own update SQL
 * in both cases. Iptal stamps the last user and date on the row before deleting it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CIslem
{
    public class EbysSemaBirimCI
    {
        /// <summary>
        /// Lists every EBYSBIRIM row with ID above zero, ordered by ADI. Only search type 2 adds a
        /// name filter, and paramKodu does not shape the query.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int paramAdiUzunluk = 0;

            DataSet dstDefter = new DataSet();
            DataTable dt = new DataTable("EBYSSEMABIRIM");

            string query = "SELECT B.*  FROM EBYSBIRIM B WHERE B.ID>0 ";

            if (paramAramaTuru == 2)
            {
                // paramAdi must not be null when the search type is 2, because its Length is read
                // here.
                if (paramAdi.Length > 0)
                {
                    paramAdiUzunluk = paramAdi.Length;
                    // For example, paramAdi "ab" gives a length of 2, and the filter compares the
                    // first two characters of ADI with 'AB%'. Single quotes are doubled so the
                    // value stays inside the SQL literal.
                    query += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";

                }

            }
            
            query += " ORDER BY B.ADI";

            dt = VtIslem.ExecuteReader(query);
            // dt is replaced by the table from ExecuteReader, so the name is set again here to
            // keep the "EBYSSEMABIRIM" name that callers look up.
            dt.TableName = "EBYSSEMABIRIM";
            dstDefter.Tables.Add(dt);

            return dstDefter;

        }

        /// <summary>
        /// Semayı henüz eklenmemiş birimleri getirir
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet SemaBirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dst = new DataSet();
            int tipi = paramAramaTuru; // birim kodu - birim adı - 
            long aramaKodu = paramKodu;
            string aramaAdi = paramAdi;
            int aramaAdiUzunluk = 0;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            string query = "SELECT * FROM EBYSBIRIM A WHERE A.ID>0";
            // NOT EXISTS keeps only units that no EBYSSEMABIRIM row points at. A unit already
            // placed in any schema therefore drops out of this list.
            query += "  AND NOT  EXISTS(SELECT * FROM EBYSSEMABIRIM T  WHERE A.ID=T.EBYSBIRIMID)";
            query += " ORDER BY A.ADI";

            vt.CmdIslem.CommandText = query;
            OracleDataAdapter adapter = new OracleDataAdapter(query, vt.ConnetionString);
            // Fill runs the query on a connection built from vt's connection string and puts the
            // rows in a table named EBYSSEMABIRIM.
            adapter.Fill(dst, "EBYSSEMABIRIM");
            vt.Close();

            return dst;
        }

        /// <summary>
        /// Semaya eklenmiş birimleri getirir
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet SemaEkliBirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dst = new DataSet();
            int tipi = paramAramaTuru; // birim kodu - birim adı - 
            long aramaKodu = paramKodu;
            string aramaAdi = paramAdi;
            int aramaAdiUzunluk = 0;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            string query = "SELECT A.ID,B.KODU,B.ADI FROM EBYSSEMABIRIM A,EBYSBIRIM B WHERE  A.EBYSBIRIMID=B.ID AND A.ID>0";
            // paramKodu is used as the parent id here. Passing a node's ID lists its direct
            // children with their unit KODU and ADI, ordered by their own ID.
            query = query + "  AND A.PARENTID=" + paramKodu.ToString();
            query += "  ORDER BY A.ID";

            vt.CmdIslem.CommandText = query;
            OracleDataAdapter adapter = new OracleDataAdapter(query, vt.ConnetionString);
            adapter.Fill(dst, "EBYSSEMABIRIM");
            vt.Close();

            return dst;
        }

        /// <summary>
        /// id ile bilgilerini çeker
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EbysSemaBirimBean OkuId(long id)
        {
            EbysSemaBirimBean bean = new EbysSemaBirimBean();

            string sqlTxt = "SELECT * FROM EBYSSEMABIRIM  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlTxt);
            // When no row matches, the bean comes back with KayitVarmi and DtEbysSemaBirim left as
            // a new bean has them.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bean.KayitVarmi = true;

                    // Each assignment is also passed to SetDegisenler, so the column is recorded
                    // among the bean's changed values. If several rows came back, the last one's
                    // values remain.
                    bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    bean.SetDegisenler(bean.EbysBirimId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]));
                    bean.SetDegisenler(bean.EbysSemaId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSSEMAID"]));
                    bean.SetDegisenler(bean.ParetnId = ObjeDonustur.KentDbLong(dt.Rows[i]["PARENTID"]));
                    bean.SetDegisenler(bean.SeviyeKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SEVIYEKODU"]));
                    bean.SetDegisenler(bean.IlkKayitKullaniciId= ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.SonKayitKullaniciId= ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    bean.SetDegisenler(bean.LinkId= ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                    
                }
                // The raw table is kept on the bean next to the copied fields.
                bean.DtEbysSemaBirim = dt;
            }
            return bean;
        }


        /// <summary>
        /// Kod ile bilgilerini çeker
        /// </summary>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public EbysSemaBirimBean OkuKey(long kodu)
        {
            EbysSemaBirimBean bean = new EbysSemaBirimBean();

            // Matches on KODU, then reloads each hit through OkuId by ID so the bean is filled the
            // same way. With several matches the last one wins, and with none an empty bean is
            // returned.
            string sqlTxt = "SELECT * FROM EBYSSEMABIRIM WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlTxt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bean = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }

            }
            return bean;
        }

        /// <summary>
        /// son kodu sorgular
        /// </summary>
        /// <param name="paramIslemTuru"> "SONKOD" </param>
        /// <returns></returns>
        public EbysSemaBirimBean OkuSonKod(string paramIslemTuru)
        {
            EbysSemaBirimBean bean = new EbysSemaBirimBean();

            VtBaglan vt = new VtBaglan();
            vt.Open();
            string query = "";
            // Only "SONKOD" sets a query: the largest KODU among rows whose ID and KODU are both
            // positive.
            if (paramIslemTuru == "SONKOD")
                query = "Select MAX(KODU) AS KODU FROM EBYSSEMABIRIM WHERE ID > 0 AND KODU > 0 ";

            vt.CmdIslem.CommandText = query;
            OracleDataReader oReader = vt.CmdIslem.ExecuteReader();
            if (oReader.HasRows)
            {
                if (oReader.Read())
                {
                }
            }
            oReader.Dispose();
            oReader.Close();
            vt.Close();

            return bean;
        }

        /// <summary>
        /// Ekleme güncelleme, Id sıfır ise ekleme
        /// </summary>
        /// <param name="paramDefter"></param>
        public EbysSemaBirimBean Kayit(EbysSemaBirimBean paramDefter, ServisIstek paramIstek)
        {
            string logYeni = "";
            string logEski = "";
            string UpdateSql = "";
            EbysSemaBirimBean eskiBean = new EbysSemaBirimBean();
            EbysSemaBirimBean bean = new EbysSemaBirimBean();

            int paramIslemTuru = 2; // 1 ekleme , 2 güncelleme

            //log ve versiyon için gerekli
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                eskiBean = OkuId(paramDefter.Id);
                logEski = eskiBean.GetLog();
            }

            bean = new EbysSemaBirimBean();
            bean = paramDefter;

            // Link, last user and last date are stamped from the request on both insert and
            // update.
            bean.SetDegisenler(bean.LinkId = paramIstek.LinkNo);
            bean.SetDegisenler(bean.SonKayitKullaniciId = paramIstek.KullaniciId);
            bean.SetDegisenler(bean.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save user and date are taken out of the changed list so that updating
            // never overwrites them; on insert they are written by VtDorlezaId instead.
            bean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            bean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            bean.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();

            // An insert happens only when KayitVarmi is false and Id is 0. A bean with Id 0 but
            // KayitVarmi true goes straight to the update below.
            if ((paramDefter.KayitVarmi == false && bean.Id == 0))
            {

                KentIdReturn kY = new KentIdReturn();
                // Writes the starting columns, including the first-save user and date, for table
                // EBYSSEMABIRIM with ID as its key column. The returned PkValue becomes the bean's
                // Id.
                kY = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EBYSSEMABIRIM", // TABLO ADI
                    new KentColumn() { ColAd = "ID", ColValue = 0 },    // PK
                        KentIdIslemTuru.IdArttirKeyYok,
                        null, // tranactional olmadığı için nullde yapabilirim.
                    new List<KentColumn>()
                    {
                        new KentColumn()    {ColAd = "EBYSBIRIMID", ColValue = bean.EbysBirimId},
                        new KentColumn()    {ColAd = "EBYSSEMAID", ColValue = bean.EbysSemaId},
                        new KentColumn()    {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn()    {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn()    {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn()    {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    }

                    );
                // The new key is stored on the bean before GetUpdate is called, so the update
                // below is generated with this Id.
                bean.SetDegisenler(bean.Id = kY.PkValue);
                

                paramIslemTuru = 1;
            }

            // Runs for both paths. After an insert it writes the bean's remaining changed columns;
            // for an existing record it is the whole save.
            UpdateSql = bean.GetUpdate();
            vt.CmdIslem.CommandText = UpdateSql;
            vt.CmdIslem.ExecuteNonQuery();

            logYeni = bean.GetLog();
            // KayitEdildimi becomes true only after the update command has run without throwing.
            bean.KayitEdildimi = true;
            vt.Close();
            return bean;
        }

        /// <summary>
        /// Satırı iptal eder.
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysSemaBirimBean Iptal(EbysSemaBirimBean paramDefter, ServisIstek paramIstek)
        {
            string logYeni = "";
            string logEski = "";
            EbysSemaBirimBean eskiBean = new EbysSemaBirimBean();
            EbysSemaBirimBean bean = new EbysSemaBirimBean();

            // An Id of zero or below skips all database work and returns a new bean without
            // IptalEdildimi set.
            if (paramDefter.Id.KentDbLong() > 0)
            {
                eskiBean = OkuId(paramDefter.Id);
                // The old log is taken only when the row was actually found.
                if (eskiBean.KayitVarmi) // eski kaydı okur sorun olursa ekler
                    logEski = eskiBean.GetLog();

                VtBaglan vt = new VtBaglan();
                vt.Open();
                string SqlText;

                try
                {
                    /**** Sildiğim kaydın tarihini ve bilgilerini kaydediyorum *****/
                    SqlText = string.Format(@"UPDATE EBYSSEMABIRIM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SqlText);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }

                try
                {
                    // The delete runs on this method's own vt connection, while the update above
                    // went through VtIslem.
                    SqlText = "DELETE FROM EBYSSEMABIRIM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = SqlText;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message, and "İptal
                    // edilemiyor" is used when it returns null. The bean read before deletion is
                    // returned, not the caller's.
                    eskiBean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return eskiBean;
                }
                // On success the caller gets a new bean that carries only IptalEdildimi = true,
                // not the deleted row's data.
                bean = new EbysSemaBirimBean();
                bean.IptalEdildimi = true;
                vt.Close();
            }

            return bean;
        }

    }
}
