/*
 * Reads and maintains the links between user roles and role parameters stored in
 * EBYSKULLANICIROLYETKI, along with related assignment lists and the change log. The Doldur
 * methods and RolYetkiLog build SQL text, run it through VtIslem.ExecuteReader and return the
 * result table wrapped in a DataSet under a fixed table name. OkuId, OkuIdKontrol and OkuKey read
 * single grants. Kayit calls OkuIdKontrol first, so a role and parameter pair is stored only once,
 * then inserts and updates the row. Iptal stamps the last user and date before it logs and deletes
 * the row, and it reports Oracle errors through SonucAciklama instead of throwing.
 */
using System;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib;
using Ebys.Lib;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Has no fields, so an instance keeps no state between calls.
    /// </summary>
    public class EbysKullaniciRolYetkilendirmeCI
    {
        /// <summary>
        /// Lists every parameter with ID above zero for one role. SAYI counts the grants linking
        /// that parameter to the role, so 0 means not granted. An empty GECERLILIKTARIHI column is
        /// included.
        /// </summary>
        public DataSet RolParametreDoldur(long paramRolID)
        {
            DataSet ds = new DataSet();
            string sql = " SELECT  A.*,NULL AS GECERLILIKTARIHI,(SELECT COUNT(*) FROM EBYSKULLANICIROLYETKI WHERE EBYSKULLANICIPARAMETREROLID=A.ID AND EBYSKULLANICIROLID=" + SqlVtIslem.SqlKolonEkle(paramRolID); 
            sql += " ) AS SAYI FROM EBYSKULLANICIROLPARAMETRE A WHERE A.ID>0";
            sql += " ORDER BY A.ID";
            DataTable dt = new DataTable("EBYSKULLANICIROLPARAMETRE");
            dt = VtIslem.ExecuteReader(sql);
            // The name is set after the call because the table returned by ExecuteReader replaces
            // the one constructed above.
            dt.TableName = "EBYSKULLANICIROLPARAMETRE";            
            ds.Tables.Add(dt);

            return ds;
        }
        /// <summary>
        /// Returns one role's grants joined to their parameter rows, ordered by SIRALAMANO. The
        /// grant's own key comes back as YETKIID because P.* already supplies an ID column for the
        /// parameter.
        /// </summary>
        public DataSet RolYetkiDoldur(long paramRolID)
        {
            DataSet ds = new DataSet();
            string sql = "  SELECT  A.GECERLILIKTARIHI,P.*,A.ID AS YETKIID FROM EBYSKULLANICIROLYETKI A,EBYSKULLANICIROLPARAMETRE P WHERE A.EBYSKULLANICIPARAMETREROLID=P.ID AND  A.EBYSKULLANICIROLID= " + SqlVtIslem.SqlKolonEkle(paramRolID);
            sql += " ORDER BY P.SIRALAMANO";
            DataTable dt = new DataTable("EBYSKULLANICIROLYETKI");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSKULLANICIROLYETKI";
            ds.Tables.Add(dt);

            return ds;
        }
        /// <summary>
        /// Builds one combined list for a personnel record. Parameter rows are flagged through
        /// EBYSPERSONELPARAMETRIKROL and role rows through EBYSPERSONELROL, and each row's SAYI
        /// counts that person's assignments.
        /// </summary>
        public DataSet RolYetkiVeParametreDoldur(long paramPersonelID)
        {
            string sql = "";
            DataSet ds = new DataSet();           
            sql += " SELECT  ID,PARENTID,ADI,ACIKLAMA,TUR,ID AS KAYITID,(SELECT COUNT(*) FROM EBYSPERSONELPARAMETRIKROL WHERE EBYSKULLANICIROLPARAMETREID=A.ID AND EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
            // TO_DATE(NULL) makes the empty GECERLILIKTARIHI a date column in both halves of the
            // UNION ALL, whose column types must line up.
            sql += ") AS SAYI,TO_DATE(NULL) AS GECERLILIKTARIHI FROM EBYSKULLANICIROLPARAMETRE A WHERE A.ID>0";
            sql += " UNION ALL ";
            // Role rows get a generated ID of 9999999+ROWNUM, for example 10000000 for the first
            // role row, plus a null PARENTID and TUR 99. KAYITID keeps the real role ID.
            sql += " SELECT  9999999+ROWNUM,NULL AS PARENTID,ADI,NULL AS ACIKLAMA,99 AS TUR,ID AS KAYITID,(SELECT COUNT(*) FROM EBYSPERSONELROL WHERE EBYSKULLANICIROLID=A.ID AND EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
            // NVL treats a role with no expiry date as valid today, so only roles with no date, or
            // with a date of today or later, are listed.
            sql += ") AS SAYI,TO_DATE(NULL) AS GECERLILIKTARIHI FROM EBYSKULLANICIROL A WHERE A.ID>0 AND  TRUNC(NVL(A.GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";
            DataTable dt = new DataTable("EBYSKULLANICIROLPARAMETRE");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSKULLANICIROLPARAMETRE";
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// Reads the audit rows in BELSOFTLOG.EBYSKULLANICIROLYETKI together with role name,
        /// parameter name, acting user and formatted time. DECODE turns operation codes 1, 2 and 3
        /// into labels and leaves any other code null.
        /// </summary>
        public DataSet RolYetkiLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            DataSet ds = new DataSet();
            string sql = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,B.ADI AS ROLADI,C.ADI AS YETKIADI FROM BELSOFTLOG.EBYSKULLANICIROLYETKI A,EBYSKULLANICIROL B,EBYSKULLANICIROLPARAMETRE C \r\n            WHERE A.EBYSKULLANICIROLID=B.ID AND A.EBYSKULLANICIPARAMETREROLID=C.ID AND A.ID>0";
            // Each filter is added only when given. A zero or negative ID or user, or a null date,
            // leaves that condition out.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                sql += " AND B.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                // The log time is cut to its day before comparing, so an entry counts by its date
                // alone. With bounds given at midnight, passing the same day for both returns all
                // of that day.
                sql += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                sql += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                sql += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            sql += " ORDER BY A.LOGISLEMTARIHI";
            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "LOG";
            ds.Tables.Add(dt);

            return ds;
        }
        /// <summary>
        /// Loads one grant by key into a bean. If no row matches, the bean comes back as
        /// constructed, with KayitVarmi unset and no table attached.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeBean OkuId(long id)
        {
            EbysKullaniciRolYetkilendirmeBean bean = new EbysKullaniciRolYetkilendirmeBean();
            string sql = "SELECT * FROM EBYSKULLANICIROLYETKI  WHERE ID>0 AND  ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bean.KayitVarmi = true;

                    #region kolon aktarim     
                    // Each value goes through SetDegisenler, so every copied column is recorded in
                    // the bean's change set.
                    bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    bean.SetDegisenler(bean.EbysKullaniciRowId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSKULLANICIROLID"]));
                    bean.SetDegisenler(bean.RolParametreRolId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSKULLANICIPARAMETREROLID"]));
                    bean.SetDegisenler(bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    bean.SetDegisenler(bean.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                    #endregion                                        
                }
                // The raw result table is kept on the bean alongside the copied fields.
                bean.DtEbysKullaniciRolYetkilendirme = dt;
            }
            return bean;
        }
        /// <summary>
        /// Returns how many grants already join this role to this parameter. Kayit treats 0 as
        /// permission to save.
        /// </summary>
        public int OkuIdKontrol(long ebysRolID, long paramEbysParametreID)
        {
            string sql = "SELECT * FROM EBYSKULLANICIROLYETKI  WHERE ID>0 AND  EBYSKULLANICIROLID= " + SqlVtIslem.SqlKolonEkle(ebysRolID);
            sql += " AND EBYSKULLANICIPARAMETREROLID= " + SqlVtIslem.SqlKolonEkle(paramEbysParametreID);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            return dt.Rows.Count;
        }
        /// <summary>
        /// Finds grants by KODU and reloads each match through OkuId, so with several matches the
        /// last row's bean is returned. A KODU of zero or less never matches because of KODU&gt;0.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeBean OkuKey(long kodu)
        {
            var bean = new EbysKullaniciRolYetkilendirmeBean();

            string sql = "SELECT * FROM EBYSKULLANICIROLYETKI WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;     
            
            dt = VtIslem.ExecuteReader(sql);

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
        /// Saves a grant only when OkuIdKontrol finds no row for its role and parameter pair.
        /// Otherwise a new empty bean comes back with KayitEdildimi at its default.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeBean Kayit(EbysKullaniciRolYetkilendirmeBean paramDefter, ServisIstek paramIstek)
        {
            string sqlIslem = "";

            var defter = new EbysKullaniciRolYetkilendirmeBean();

            if (OkuIdKontrol(paramDefter.EbysKullaniciRowId, paramDefter.RolParametreRolId) == 0)
            {
                // The caller's bean is used directly, so the stamps below also appear on the
                // object the caller passed in.
                defter = paramDefter;
                defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
                defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
                defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
                // Creation user and date are dropped from the change set, so the statement built
                // by GetUpdate does not rewrite them.
                defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
                defter.KayitEdildimi = false;
                #region gerekli nesneler
                VtBaglan vt = new VtBaglan();
                vt.Open();
                #endregion
                #region ekleme
                // A bean with Id 0 is new: the row is inserted through VtDorlezaId, which returns
                // the generated key, and the insert is logged with operation type 1.
                if (defter.Id == 0)
                {
                    BelmeRo.WS.Vt.KentIdReturn idReturn = new KentIdReturn();
                    // IdArttirKeyYok is passed with ID 0 as the key column. The returned PkValue
                    // becomes the bean's Id, so the update below targets the new row.
                    idReturn = VtIslem.VtDorlezaId("EBYSKULLANICIROLYETKI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn(){ColAd = "EBYSKULLANICIROLID", ColValue = defter.EbysKullaniciRowId},
                        new KentColumn(){ColAd = "EBYSKULLANICIPARAMETREROLID", ColValue = defter.RolParametreRolId},
                        new KentColumn() { ColAd = "GECERLILIKTARIHI",      ColValue = defter.GecerlilikTarihi },
                        new KentColumn(){ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn () {ColAd ="ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih },
                        new KentColumn(){ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd ="SONKAYITTARIHI",ColValue = paramIstek.SistemTarih }

                    });
                    defter.SetDegisenler(defter.Id = idReturn.PkValue);
                    EbysLogCI.Kayit(1, 540, idReturn.PkValue, "EBYSKULLANICIROLYETKI",  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Rol Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
                }
                #endregion                

                // GetUpdate builds its statement from the bean's change set, which now holds the
                // link, last user and date stamps and any fields the caller changed. It runs on
                // the connection opened above, for new and existing rows alike.
                sqlIslem = defter.GetUpdate();
                vt.CmdIslem.CommandText = sqlIslem;
                vt.CmdIslem.ExecuteNonQuery();
                defter.KayitEdildimi = true;

                vt.Close();
            }
            return defter;
        }
        /// <summary>
        /// Deletes a grant in two steps: it stamps last user and date on the row, then writes log
        /// entry type 2 and deletes the row. A bean with an Id of zero or less returns an empty
        /// bean with IptalEdildimi unset.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeBean Iptal(EbysKullaniciRolYetkilendirmeBean paramDefter, ServisIstek paramIstek)
        {
            string sqlIslem = "";

            EbysKullaniciRolYetkilendirmeBean bean = new EbysKullaniciRolYetkilendirmeBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                #region gerekli nesneler                
                VtBaglan vt = new VtBaglan();
                vt.Open();
                #endregion

                try
                {
                    // The ID is concatenated into the format text, while user and date fill {0}
                    // and {1}. This statement runs through VtIslem, not through the vt connection.
                    sqlIslem = string.Format("UPDATE EBYSKULLANICIROLYETKI\r\n                                        SET                                        \r\n                                        SONKAYITKULLANICIID = {0},\r\n                                        SONKAYITTARIHI = {1}                                        \r\n                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sqlIslem);
                }
                catch (OracleException ex)
                {
                    // If the stamp update fails, the caller's own bean is returned carrying the
                    // Oracle message, and no log or delete happens.
                    paramDefter.SonucAciklama = ex.Message;
                    vt.Close();
                    return paramDefter;
                }
                try
                {
                    EbysLogCI.Kayit(2, 540, paramDefter.Id, "EBYSKULLANICIROLYETKI",  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kullanıcı Rol Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sqlIslem = "DELETE FROM EBYSKULLANICIROLYETKI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sqlIslem;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oc)
                {
                    // A failed log or delete returns an empty bean. Its message comes from
                    // KentHata for the Oracle error number, or is the fixed text when KentHata
                    // returns null.
                    bean.SonucAciklama = KentHata.GetHata(oc.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return bean;
                }

                // Success is signalled by a fresh bean with only IptalEdildimi set, not by the
                // caller's bean.
                bean = new EbysKullaniciRolYetkilendirmeBean();
                bean.IptalEdildimi = true;
                vt.Close();
            }
            return bean;
        }
    }
}
