/*
 * Reads, lists, saves and deletes rows of EBYSEVRAKHAVALEKURUM, which links a document
 * (EBYSEVRAKID) to an institution (EBYSKURUMID). HavaleDoldur merges the document's institution,
 * unit and personnel recipients into one table, and KurumDoldur lists institutions not linked to
 * any document. OkuId turns a row into a bean; OkuKey finds rows by KODU and reloads them through
 * OkuId. Kayit inserts a row when the bean has no record yet, then writes its changed fields as an
 * UPDATE. Iptal first stamps the last-modifier columns, then logs and deletes the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.CIslem
{
    public class EbysEvrakHavaleKurumCI
    {

        /// <summary>
        /// Builds one UNION ALL query over three branches: institutions (KAYITTUR 1), then units
        /// and personnel with DAGITIM=1 (both KAYITTUR 2). The branches are matched by column
        /// position, so a column added to one branch must be added to all three, in the same place
        /// and with a compatible type. Each branch is wrapped in SELECT * FROM (...) so that it can
        /// carry its own ORDER BY A.ID.
        /// </summary>
        public DataSet HavaleDoldur(long paramAramaEvrakID)
        {
            DataSet ds = new DataSet();            
            String PQuery = "SELECT * FROM(SELECT A.ID,DECODE(B.TIP,1,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE'),2,'Sayın '||B.ADI) AS ADI,A.GEREGIBILGI,A.HAVALEADRES,B.USTBASLIK||'\r\n'||DECODE(B.TIP,1,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE'),2,'Sayın '||B.ADI) AS KURUMADI,'' AS KURUMADIEKLI,\r\n          DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,1 AS KAYITTUR,B.ID AS EBYSKURUMID,B.DETSISNO,B.KEPADRES1,NULL AS DURUMTARIHISAAT " +
                             "\r\n           FROM EBYSEVRAKHAVALEKURUM A,EBYSKURUM B WHERE A.ID>0 AND A.EBYSKURUMID=B.ID";
            // The document id goes into the SQL text through SqlKolonEkle. The same value is
            // repeated in the other two branches.
            PQuery += "  AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            PQuery += " ORDER BY A.ID)";
            PQuery += " UNION ALL";
            // Unit branch: there are no address, KEP or institution-id values here, so constant
            // placeholders fill those positions to keep the column count equal to the first
            // branch.
            PQuery += " SELECT * FROM(SELECT A.ID,B.ADI,A.GEREGIBILGI,'' AS HAVALEADRES,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS KURUMADI,'' AS KURUMADIEKLI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,2 AS KAYITTUR,0 AS EBYSKURUMID,B.DETSISNO,'' AS KEPADRES1,  ";
            // Joins the status user's name, the date as DD.MM.YYYY and DURUMSAAT with line breaks.
            // A missing user or time concatenates as empty instead of nulling the whole value.
            PQuery += " (SELECT ADI\r\n                FROM SERVISKULLANICI\r\n               WHERE ID = A.DURUMUKULLANICIID)\r\n          || ' \r\n'\r\n          || TO_CHAR (A.DURUMTARIH, 'DD.MM.YYYY')\r\n          || ' \r\n'\r\n          || A.DURUMSAAT\r\n             AS DURUMTARIHISAAT";
            PQuery += " FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID  ";
           PQuery += "  AND A.DAGITIM=1 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            PQuery += " ORDER BY A.ID)";
            PQuery += " UNION ALL";
            // Personnel branch: KURUMADI is name plus surname. TCKIMLIKNO sits in the tenth
            // position, so it comes out under the first branch's column name DETSISNO.
            PQuery += " SELECT * FROM(SELECT A.ID,B.ADI,A.GEREGIBILGI,'' AS HAVALEADRES,B.ADI||' '||B.SOYADI AS KURUMADI,'' AS KURUMADIEKLI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,2 AS KAYITTUR,0 AS EBYSKURUMID,B.TCKIMLIKNO,'' AS KEPADRES1, ";
            PQuery += " (SELECT ADI\r\n                FROM SERVISKULLANICI\r\n               WHERE ID = A.DURUMUKULLANICIID)\r\n          || ' \r\n'\r\n          || TO_CHAR (A.DURUMTARIH, 'DD.MM.YYYY')\r\n          || ' \r\n'\r\n          || A.DURUMSAAT\r\n             AS DURUMTARIHISAAT";
            PQuery += " FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID";
           PQuery += "  AND A.DAGITIM=1 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            PQuery += " ORDER BY A.ID)";
            DataTable res = new DataTable("EBYSEVRAKHAVALEKURUM");
            // The result of ExecuteReader replaces the table created on the line above. The name
            // is set again afterwards so that callers find the table as EBYSEVRAKHAVALEKURUM.
            res = VtIslem.ExecuteReader(PQuery);
            res.TableName = "EBYSEVRAKHAVALEKURUM";
            ds.Tables.Add(res);

            return ds;
        }

        /// <summary>
        /// Returns EBYSKURUM rows ordered by ADI whose ID appears in no EBYSEVRAKHAVALEKURUM row of
        /// any document, so an institution linked to one document is left out for every document.
        /// </summary>
        public DataSet KurumDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            VtBaglan vr = new VtBaglan();
            vr.Open();
            String sorgu = "SELECT  * FROM EBYSKURUM A WHERE A.ID>0";
            sorgu += "  AND NOT  EXISTS(SELECT * FROM EBYSEVRAKHAVALEKURUM T  WHERE A.ID=T.EBYSKURUMID)";
            sorgu += " ORDER BY A.ADI";
            vr.CmdIslem.CommandText = sorgu;
            // The adapter runs the query over the connection string, and Fill puts the rows under
            // the table name EBYSEVRAKHAVALEKURUM.
            OracleDataAdapter da = new OracleDataAdapter(sorgu, vr.ConnetionString);

            da.Fill(ds, "EBYSEVRAKHAVALEKURUM");
            vr.Close();

            return ds;
        }

        #region OKUMA

        /// <summary>
        /// When no row matches, the bean comes back as constructed, and DtEbysEvrakHavaleKurum is
        /// not set. Otherwise each column is converted with the KentDb helpers and passed through
        /// SetDegisenler, and the raw table is kept on the bean. If several rows matched, the last
        /// row's values would remain.
        /// </summary>
        public EbysEvrakHavaleKurumBean OkuId(long id)
        {
            EbysEvrakHavaleKurumBean bean = new EbysEvrakHavaleKurumBean();

            string PQuery = "SELECT * FROM EBYSEVRAKHAVALEKURUM  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtRes = null;
            dtRes = VtIslem.ExecuteReader(PQuery);
            if (dtRes.Rows.Count > 0)
            {
                for (int i = 0; i < dtRes.Rows.Count; i++)
                {
                    bean.KayitVarmi = true;
                    bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dtRes.Rows[i]["ID"]));
                    bean.SetDegisenler(bean.EbysEvrakId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["EBYSEVRAKID"]));
                    bean.SetDegisenler(bean.HavaleEdeneBirimId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["HAVALEEDENBIRIMID"]));
                    bean.SetDegisenler(bean.EbysKurumId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["EBYSKURUMID"]));                   
                    bean.SetDegisenler(bean.GeregiBilgi = ObjeDonustur.KentDbLong(dtRes.Rows[i]["GEREGIBILGI"]));
                    bean.SetDegisenler(bean.HavaleTarihi = ObjeDonustur.KentDbDate(dtRes.Rows[i]["HAVALETARIHI"]));
                    bean.SetDegisenler(bean.HavaleAciklamasi = ObjeDonustur.KentDbString(dtRes.Rows[i]["HAVALEACIKLAMASI"]));
                    bean.SetDegisenler(bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["ILKKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["SONKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtRes.Rows[i]["ILKKAYITTARIHI"]));
                    bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dtRes.Rows[i]["SONKAYITTARIHI"]));
                    bean.SetDegisenler(bean.LinkId = ObjeDonustur.KentDbLong(dtRes.Rows[i]["LINKID"]));
                }
                bean.DtEbysEvrakHavaleKurum = dtRes;
            }
            return bean;
        }

        public EbysEvrakHavaleKurumBean OkuKey(long kodu)
        {
            EbysEvrakHavaleKurumBean bean = new EbysEvrakHavaleKurumBean();

            // KODU>0 means a kodu of zero or less never matches and an empty bean is returned.
            // Each match is reloaded through OkuId, so with several matches the last one is
            // returned.
            string PQuery = "SELECT * FROM EBYSEVRAKHAVALEKURUM WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtRes = null;
            dtRes = VtIslem.ExecuteReader(PQuery);
            if (dtRes.Rows.Count > 0)
            {
                for (int i = 0; i < dtRes.Rows.Count; i++)
                {
                    bean = OkuId(ObjeDonustur.KentDbLong(dtRes.Rows[i]["ID"]));
                }
            }
            return bean;
        }

        #endregion

        #region KAYIT VE IPTAL
        public EbysEvrakHavaleKurumBean Kayit(EbysEvrakHavaleKurumBean paramDefter, ServisIstek paramIstek)
        {
            string Query = "";
            string Log = "";
            string LogAdi = "";
            EbysEvrakHavaleKurumBean oykiBean = new EbysEvrakHavaleKurumBean();
            int logKodu = 2;
            // For an existing record, the stored row is read and its log text is taken before the
            // bean's fields are overwritten.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                oykiBean = OkuId(paramDefter.Id);
                Log = oykiBean.GetLog();
            }
            oykiBean = new EbysEvrakHavaleKurumBean();
            // From here on oykiBean is the caller's own object, so the audit stamps and the new Id
            // are applied to paramDefter and it is what gets returned.
            oykiBean = paramDefter;
            oykiBean.SetDegisenler(oykiBean.LinkId = paramIstek.LinkNo);
            oykiBean.SetDegisenler(oykiBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            oykiBean.SetDegisenler(oykiBean.SonKayitTarihi = paramIstek.SistemTarih);
            // Taking the first-record columns out of the changed set keeps the UPDATE below from
            // overwriting who created the row and when.
            oykiBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            oykiBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            oykiBean.KayitEdildimi = false;


            VtBaglan vr = new VtBaglan();
            vr.Open();

            // Only a bean with no record flag and a zero Id inserts a new row. VtDorlezaId
            // supplies the key, and the UPDATE below then writes the remaining changed fields.
            if (!oykiBean.KayitVarmi && ObjeDonustur.KentLong(oykiBean.Id) == 0)
            {
                KentIdReturn Id = new KentIdReturn();

                // HAVALETARIHI and HAVALESAAT come from the server clock rather than SistemTarih.
                // The time text follows the current culture's short time format. GeregiBilgi and
                // HavaleAciklamasi are not in this list and reach the row only through the UPDATE.
                Id = VtIslem.VtDorlezaId("EBYSEVRAKHAVALEKURUM", new KentColumn{ ColAd = "ID", ColValue = 0},KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>{
                   new KentColumn{ ColAd = "EBYSEVRAKID", ColValue = oykiBean.EbysEvrakId },
                   new KentColumn{ ColAd = "HAVALEEDENBIRIMID", ColValue = oykiBean.HavaleEdeneBirimId },
                   new KentColumn{ ColAd = "EBYSKURUMID", ColValue = oykiBean.EbysKurumId },
                   new KentColumn{ ColAd = "HAVALETARIHI", ColValue = DateTime.Now },
                   new KentColumn{ ColAd = "HAVALESAAT", ColValue = DateTime.Now.ToShortTimeString() },
                   new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                   new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                   new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                   new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                });
                oykiBean.SetDegisenler(oykiBean.Id = Id.PkValue);
                logKodu = 1;
                // Records a log entry with action 1 for the new key. An update of an existing row
                // writes no entry here.
                EbysLogCI.Kayit(1, 280, Id.PkValue, "EBYSEVRAKHAVALEKURUM",  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Havale Kurum", paramIstek.KullaniciId, paramIstek.LinkNo);

            }

            // GetUpdate builds the statement from the fields marked by SetDegisenler. It runs on
            // both the insert and the update path, over the connection opened before the insert.
            Query = oykiBean.GetUpdate();
            vr.CmdIslem.CommandText = Query;
            vr.CmdIslem.ExecuteNonQuery();
            Log = oykiBean.GetLog();
            vr.Close();
            // Set only after the UPDATE has run without throwing.
            oykiBean.KayitEdildimi = true;
            return oykiBean;
        }


        public EbysEvrakHavaleKurumBean Iptal(EbysEvrakHavaleKurumBean paramDefter, ServisIstek paramIstek)
        {
            string Query = "";
            string Log = "";
            EbysEvrakHavaleKurumBean oykiBean = new EbysEvrakHavaleKurumBean();
            // With an Id of zero or less, nothing is touched and a fresh bean with IptalEdildimi
            // unset is returned.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                oykiBean = OkuId(paramDefter.Id);

                VtBaglan vr = new VtBaglan();
                vr.Open();

                try
                {
                    // Stamps the deleting user and time on the row before the log entry and the
                    // delete. The id is concatenated into the format string, while the user and
                    // date fill {0} and {1}.
                    Query = string.Format(@"UPDATE EBYSEVRAKHAVALEKURUM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(Query);

                }
                catch (OracleException exp)
                {
                    // If the stamp fails, the caller's own bean is returned with the Oracle
                    // message, and no log or delete happens.
                    paramDefter.SonucAciklama = exp.Message;
                    vr.Close();
                    return paramDefter;
                }

                try
                {
                    // The log entry with action 2 is written before the DELETE. If the delete then
                    // fails, that entry still stands.
                    EbysLogCI.Kayit(2, 280, paramDefter.Id, "EBYSEVRAKHAVALEKURUM",  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Havale Kurum", paramIstek.KullaniciId, paramIstek.LinkNo);

                    Query = "DELETE FROM EBYSEVRAKHAVALEKURUM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id); ;
                    vr.CmdIslem.CommandText = Query;
                    vr.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException exp)
                {
                    // Falls back to the fixed message when KentHata has no text for the Oracle
                    // error number. The bean returned is the one read before deletion.
                    oykiBean.SonucAciklama = KentHata.GetHata(exp.Number) ?? "İptal edilemiyor";
                    vr.Close();
                    return oykiBean;
                }

                // On success a blank bean is returned with only IptalEdildimi set.
                oykiBean = new EbysEvrakHavaleKurumBean();
                oykiBean.IptalEdildimi = true;
                vr.Close();
            }
            return oykiBean;
        }

        #endregion

    }
}
