/*
 * Reads, lists, saves and deletes rows of the Oracle table EBYSARSIVKLASOR, building each
 * statement as a string with values passed through SqlVtIslem.SqlKolonEkle.
 * FizikiArsivKlasorDoldur returns one unit's folders as a flat parent-linked list. OkuId loads one
 * row into an EbysArsivKlasorBean, and OkuKey and Iptal reuse it. Kayit inserts a minimal row for
 * a new bean, with an id taken from OkuSoID, and then writes the bean's changed columns with its
 * own UPDATE. Iptal stamps the last-edit user and time, writes a log entry, then deletes the row.
 */
using System.Data;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using Ebys.Lib.CLib;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so calls share no state; each method opens its own VtBaglan or goes through
    /// VtIslem.
    /// </summary>
    public class EbysArsivKlasorCI
    {

        /// <summary>
        /// Returns one table with three UNION ALL parts linked by PARENTID. The first is a fixed
        /// root row (ID 900, TIP 100). The second is the unit row (PARENTID 900, SEVIYE 1, TIP 99).
        /// The third holds that unit's folders. A client can nest the rows by matching each
        /// PARENTID to an ID.
        /// </summary>
        public DataSet FizikiArsivKlasorDoldur(long paramBirimID)
        {
            DataSet _ds = new DataSet();
            string _sql = "SELECT 900 AS ID,'Fiziksel Arşiv' AS ADI,0 AS PARENTID,0 AS SEVIYE,0 AS ARSIVID,'' AS ACIKLAMA,100 AS TIP,0 AS EBYSARSIVKONUMID,'' as HIYARASIADI,NULL AS DJAEVRAKSAYISI\r\n" +
            "            FROM DUAL\r\n" +
            "            UNION ALL\r\n" +
            "            SELECT A.ID,A.ADI,900 AS PARENTID,1 AS SEVIYE,A.ID AS ARSIVID,A.ADI AS ACIKLAMA,99 AS TIP,0 AS EBYSARSIVKONUMID,'' as HIYARASIADI,NULL AS DJAEVRAKSAYISI\r\n" +
            "            FROM EBYSBIRIM A\r\n" +
            "            WHERE A.ID>0";
            _sql += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);

            _sql += " UNION ALL";
            // NULLIF turns a zero count into NULL, so folders without documents match the NULL in
            // the first two parts. A folder with 3 EBYSDJAEVRAK rows shows 3, and one with none
            // shows NULL.
            _sql += " SELECT A.ID,A.ADI,A.PARENTID,A.SEVIYE,A.EBYSBIRIMID AS ARSIVID,A.ACIKLAMA,A.TIP,A.EBYSARSIVKONUMID,'' as HIYARASIADI,"
                  + "NULLIF((SELECT COUNT(*) FROM EBYSDJAEVRAK WHERE EBYSARSIVKLASORID=A.ID),0) AS DJAEVRAKSAYISI\r\n" +
            "            FROM EBYSARSIVKLASOR A\r\n" +
            "            WHERE A.PARENTID>0 ";
            // Limits the folders to the same unit as the unit row. Together with PARENTID>0 above,
            // folders whose PARENTID is 0 or less are left out.
            _sql += " AND A.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);



            DataTable _dt = new DataTable("EBYSARSIVKLASOR");
            _dt = VtIslem.ExecuteReader(_sql);
            // ExecuteReader returns a new table that replaces the one created above, so the name
            // has to be set again before the table is added.
            _dt.TableName = "EBYSARSIVKLASOR";
            _ds.Tables.Add(_dt);
            return _ds;
        }

        /// <summary>
        /// Returns a new bean on which KayitVarmi was never set when no row matches. Each value
        /// goes through SetDegisenler as it is assigned.
        /// </summary>
        public EbysArsivKlasorBean OkuId(long id)
        {
            EbysArsivKlasorBean _bean = new EbysArsivKlasorBean();
            // DECODE maps SAKLAMAORTAMI 1 to 'Fiziki' and 2 to 'Elektronik'; any other value gives
            // NULL.
            string _sql = "SELECT A.*,DECODE(A.SAKLAMAORTAMI,1,'Fiziki',2,'Elektronik') AS SAKLAMAORTAMIACIKLAMA,REPLACE(FN_SDPHIYARASI(A.ID),'           ','') AS HIYARASI,\r\n"+
            "            (SELECT ADI FROM EBYSKLASORTIP WHERE ID=A.EBYSKLASORTIPID) AS KLASORTIP FROM EBYSARSIVKLASOR A WHERE A.ID>0 AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            // An id of 0 or below can never pass the A.ID>0 filter, so it always yields the empty
            // bean.
            if(_dt.Rows.Count>0)
            {
                for(int i=0; i<_dt.Rows.Count;i++)
                {
                    _bean.KayitVarmi = true;
                    _bean.SetDegisenler(_bean.Id = ObjeDonustur.KentDbLong(_dt.Rows[i]["ID"]));
                    _bean.SetDegisenler(_bean.ParetnId = ObjeDonustur.KentDbLong(_dt.Rows[i]["PARENTID"]));
                    _bean.SetDegisenler(_bean.EbysArsivId = ObjeDonustur.KentDbLong(_dt.Rows[i]["EBYSARSIVID"]));
                    _bean.SetDegisenler(_bean.EbysBirimId = ObjeDonustur.KentDbLong(_dt.Rows[i]["EBYSBIRIMID"]));
                    _bean.SetDegisenler(_bean.KlasorTipId = ObjeDonustur.KentDbLong(_dt.Rows[i]["EBYSKLASORTIPID"]));
                    _bean.SetDegisenler(_bean.EbysArsivKonumId = ObjeDonustur.KentDbLong(_dt.Rows[i]["EBYSARSIVKONUMID"]));
                    _bean.SetDegisenler(_bean.Adi = ObjeDonustur.KentDbString(_dt.Rows[i]["ADI"]));
                    _bean.SetDegisenler(_bean.Aciklama = ObjeDonustur.KentDbString(_dt.Rows[i]["ACIKLAMA"]));
                    _bean.SetDegisenler(_bean.Seviye = ObjeDonustur.KentDbInt(_dt.Rows[i]["SEVIYE"]));
                    _bean.SetDegisenler(_bean.Tip = ObjeDonustur.KentDbInt(_dt.Rows[i]["TIP"]));
                    _bean.SetDegisenler(_bean.SaklamaOrtamiAciklama = ObjeDonustur.KentDbString(_dt.Rows[i]["SAKLAMAORTAMIACIKLAMA"]));
                    _bean.SetDegisenler(_bean.KlasorTipAciklama = ObjeDonustur.KentDbString(_dt.Rows[i]["KLASORTIP"]));
                    // The hierarchy text comes from EbysArsivKonumCI using this row's location id,
                    // which is one extra lookup per row read.
                    _bean.SetDegisenler(_bean.Hiyarasi = new EbysArsivKonumCI().HiyaresiGetirId(ObjeDonustur.KentDbLong(_dt.Rows[i]["EBYSARSIVKONUMID"])));
                    _bean.SetDegisenler(_bean.AcilisTarihi = ObjeDonustur.KentDbDate(_dt.Rows[i]["ACILISTARIHI"]));
                    _bean.SetDegisenler(_bean.KapanisTarihi = ObjeDonustur.KentDbDate(_dt.Rows[i]["KAPANISTARIHI"]));
                    _bean.SetDegisenler(_bean.TasfiyeTarihi = ObjeDonustur.KentDbDate(_dt.Rows[i]["TASFIYETARIHI"]));
                    _bean.SetDegisenler(_bean.SaklamaOrtami = ObjeDonustur.KentDbInt(_dt.Rows[i]["SAKLAMAORTAMI"]));
                    _bean.SetDegisenler(_bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(_dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    _bean.SetDegisenler(_bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(_dt.Rows[i]["SONKAYITKULLANICIID"]));
                    _bean.SetDegisenler(_bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(_dt.Rows[i]["ILKKAYITTARIHI"]));
                    _bean.SetDegisenler(_bean.SonKayitTarihi = ObjeDonustur.KentDbDate(_dt.Rows[i]["SONKAYITTARIHI"]));

                    _bean.SetDegisenler(_bean.LinkId = ObjeDonustur.KentDbLong(_dt.Rows[i]["LINKID"]));
                }
                // The raw result table is kept on the bean next to the mapped fields.
                _bean.DtEbysArsivKlasor = _dt;
            }
            return _bean;
        }
        /// <summary>
        /// Looks up by KODU and then reloads the full bean through OkuId. A kodu of 0 or below
        /// returns an empty bean. If several rows share the code, the bean of the last row read is
        /// returned.
        /// </summary>
        public EbysArsivKlasorBean OkuKey(long kodu)
        {
            EbysArsivKlasorBean _bean = new EbysArsivKlasorBean();
            string _sql = "SELECT * FROM EBYSARSIVKLASOR WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable _dt = null;
            _dt = VtIslem.ExecuteReader(_sql);
            if (_dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    _bean=OkuId(ObjeDonustur.KentDbLong(_dt.Rows[i]["ID"]));
                }
            }
            return _bean;
        }

        public long OkuSoID()
        {
            VtBaglan _baglan = new VtBaglan();
            _baglan.Open();
            string _sql = ""; 

            // An aggregate without GROUP BY always returns exactly one row, so Read succeeds even
            // on an empty table; MAX is then NULL.
            _sql = "Select MAX(NVL(ID,0)) AS ID FROM EBYSARSIVKLASOR ";

            _baglan.CmdIslem.CommandText = _sql;

            OracleDataReader _dr = _baglan.CmdIslem.ExecuteReader();
            long _dialogReferansId = 0;
            if (_dr.HasRows)
            {
                if (_dr.Read())
                {
                    // The next id is the highest stored id plus one, so a highest id of 41 gives
                    // 42.
                    _dialogReferansId = ObjeDonustur.KentDbLong(_dr["ID"]) + 1;
                }
            }
            _dr.Dispose();
            _dr.Close();
            _baglan.Close();
            return _dialogReferansId;
        }

        /// <summary>
        /// Saves a folder bean for both new and existing rows. New rows are first inserted with key
        /// columns and audit data, then every path ends with the bean's UPDATE. KayitEdildimi tells
        /// the caller whether that UPDATE ran.
        /// </summary>
        public EbysArsivKlasorBean Kayit(EbysArsivKlasorBean paramDefter, ServisIstek paramIstek)
        {   
            string _logEski = "";
            string _sql = "";
            EbysArsivKlasorBean _gelenBean = new EbysArsivKlasorBean();

            // Deðiþikliðin eskisini çekeceðiz
            if (paramDefter.KayitVarmi && paramDefter.Id>0)
            {
                // When the bean claims an existing row, the stored version is read first and its
                // log text taken.
                _gelenBean = OkuId(paramDefter.Id);
                _logEski = _gelenBean.GetLog();
            }
            _gelenBean = new EbysArsivKlasorBean();
            // From here _gelenBean is the caller's own object, so the stamps below also change
            // paramDefter.
            _gelenBean = paramDefter;
            _gelenBean.SetDegisenler(_gelenBean.LinkId = paramIstek.LinkNo);
            _gelenBean.SetDegisenler(_gelenBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            _gelenBean.SetDegisenler(_gelenBean.SonKayitTarihi = paramIstek.SistemTarih);
            // A zero folder type is taken out of the changed set. The first-record user and date
            // are always taken out, because only the insert below writes them.
            if (_gelenBean.KlasorTipId == 0) _gelenBean.SetDegisenlerBosalt("EBYSKLASORTIPID");
            _gelenBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _gelenBean.SetDegisenlerBosalt("ILKKAYITTARIHI");

            _gelenBean.KayitEdildimi = false;
            VtBaglan _baglan = new VtBaglan();
            _baglan.Open();
            // A row counts as new only when KayitVarmi is false and Id is 0. An unsaved bean with
            // a nonzero Id skips the insert and goes straight to the UPDATE.
            if (_gelenBean.KayitVarmi == false && ObjeDonustur.KentLong(_gelenBean.Id) == 0)
            {
                long _militId = OkuSoID();
                // When the next id works out to 1 (highest stored id 0), numbering starts at 1000
                // instead, so the first folder gets 1000.
                if(_militId==1)
                {
                    _militId = 1000;
                }
                KentIdReturn _idReturn = new KentIdReturn();
                // The first column list carries the parent, unit, archive and type values. The
                // second carries the name plus the creating and last-edit user and date from the
                // request.
                _idReturn = VtIslem.VtDorlezaId("EBYSARSIVKLASOR", new KentColumn { ColAd = "ID", ColValue = _militId }, KentIdIslemTuru.IdSabitKeyYok, new List<KentColumn> { new KentColumn { ColAd = "PARENTID", ColValue = _gelenBean.ParetnId }, new KentColumn { ColAd = "EBYSBIRIMID", ColValue = _gelenBean.EbysBirimId }, new KentColumn { ColAd ="EBYSARSIVID", ColValue = _gelenBean.EbysArsivId }, new KentColumn { ColAd = "TIP", ColValue = _gelenBean.Tip } }, new List<KentColumn> { new KentColumn { ColAd ="ADI", ColValue = _gelenBean.Adi }, new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } });
                // Putting the returned key on the bean lets the UPDATE below target the row just
                // inserted.
                _gelenBean.SetDegisenler(_gelenBean.Id = _idReturn.PkValue);

                //Log Kayýt
                EbysLogCI.Kayit(1, 30, _idReturn.PkValue, "EBYSARSIVKLASOR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Klasör", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            _sql = _gelenBean.GetUpdate();
            _baglan.CmdIslem.CommandText = _sql;
            _baglan.CmdIslem.ExecuteNonQuery();

            // Set only when the UPDATE completed without throwing.
            _gelenBean.KayitEdildimi = true;
            _baglan.Close();
            return _gelenBean;
        }

        /// <summary>
        /// Works only when paramDefter.Id is above zero; otherwise a new empty bean is returned.
        /// Success returns a fresh bean with IptalEdildimi set. A failure returns a bean whose
        /// SonucAciklama holds the error text.
        /// </summary>
        public EbysArsivKlasorBean Iptal(EbysArsivKlasorBean paramDefter, ServisIstek paramIstek)
        {
            string _sql = "";
            string _log = "";
            EbysArsivKlasorBean _gelenBean = new EbysArsivKlasorBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                //Kaydý bul
                _gelenBean = OkuId(paramDefter.Id);
                if (_gelenBean.KayitVarmi) _log = _gelenBean.GetLog();

                VtBaglan _baglan = new VtBaglan();
                _baglan.Open();
                try
                {
                    // Stamps the deleting user and time on the row before it is deleted, through
                    // VtIslem rather than the connection opened above.
                    _sql = string.Format("UPDATE EBYSARSIVKLASOR\r\n" +
                                        "                                        SET                                        \r\n" +
                                        "                                        SONKAYITKULLANICIID = {0},\r\n" +
                                        "                                        SONKAYITTARIHI = {1}                                        \r\n" +
                                        "                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(_sql);
                }
                catch (OracleException _ex)
                {
                    // A failure at this step reports the Oracle message on the caller's bean and
                    // stops before logging or deleting.
                    paramDefter.SonucAciklama = _ex.Message;
                    return paramDefter;
                    
                }
                try
                {
                    //Log Kayýt
                    EbysLogCI.Kayit(2, 30, paramDefter.Id, "EBYSARSIVKLASOR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Arşiv Klasör", paramIstek.KullaniciId, paramIstek.LinkNo);
                    
                    // Kayýtlý olan kaydý silinecek :)
                     _sql = "DELETE FROM EBYSARSIVKLASOR WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    _baglan.CmdIslem.CommandText = _sql;
                    _baglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException _exx)
                {
                    // Maps the Oracle error number through KentHata.GetHata and falls back to the
                    // fixed text when it gives null.
                    _gelenBean.SonucAciklama =  KentHata.GetHata(_exx.Number) ?? "İptal edilemiyor";
                    _baglan.Close();
                    return _gelenBean;
                }
                // On success a fresh bean is returned with IptalEdildimi set, rather than the bean
                // read before deletion.
                _gelenBean = new EbysArsivKlasorBean();
                _gelenBean.IptalEdildimi = true;
                _baglan.Close();
            }
            return _gelenBean;
        }
    }
}
