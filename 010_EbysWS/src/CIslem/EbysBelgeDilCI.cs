/*
 * Reads, creates, updates and deletes rows of the EBYSBELGEDIL table by building SQL text. It runs
 * that text either through the VtIslem helpers or through a VtBaglan connection that each method
 * opens and closes itself. gridDoldur and DilLog return DataSets for listing rows and for the
 * audit rows in DORLEZALOG.EBYSBELGEDIL. OkuId fills an EbysBelgeDilBean from one row, and OkuKey
 * resolves a KODU to its ID and hands off to OkuId. Kayit inserts a key row through
 * VtIslem.VtDorlezaId when the bean has no record yet, then writes the bean through GetUpdate;
 * Iptal stamps the row and deletes it, while OkuSonKod and KayitKonumlan return codes for
 * numbering and moving between records.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace Ebys.WS.CIslem
{
    public class EbysBelgeDilCI
    {
        /// <summary>
        /// Only paramAramaTuru 2 with a non-empty paramAdi adds a filter; any other call returns
        /// every row ordered by ID. With paramAramaTuru 2, paramAdi must not be null, because its
        /// Length is read before anything else.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int adaa = 0;
            DataSet dsEbysBelgeDil = new DataSet();
            string SqlCumle = "SELECT  * FROM EBYSBELGEDIL WHERE 1=1 ";
            if (paramAramaTuru == 2)//Ad
            {
                if (paramAdi.Length > 0)
                {
                    adaa = paramAdi.Length;
                    // Matches ADI by prefix: the first adaa characters of ADI are compared with
                    // the upper-cased text followed by %. For example, paramAdi "tr" gives adaa 2
                    // and the pattern 'TR%'. Single quotes are doubled so the text stays inside
                    // the SQL literal.
                    SqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adaa) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            SqlCumle += "ORDER BY ID";
            DataTable dtbl = new DataTable("EBYSBELGEDIL");
            dtbl = VtIslem.ExecuteReader(SqlCumle);
            // The DataTable created above is replaced by the one ExecuteReader returns, so the
            // name has to be set again here; callers find the table in the DataSet by this name.
            dtbl.TableName = "EBYSBELGEDIL";
            dsEbysBelgeDil.Tables.Add(dtbl);
            return dsEbysBelgeDil;
        }

        /// <summary>
        /// Each filter is added only when its argument is set, meaning a positive ID or user ID or
        /// a non-null date. Both dates compare against TRUNC of the log time, so the bounds are
        /// whole days and inclusive: giving the same day for both returns every entry of that day.
        /// Rows come back oldest first.
        /// </summary>
        public DataSet DilLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int adaa = 0;
            DataSet dsLog = new DataSet();
            // TUR turns LOGISLEMTURU 1, 2 or 3 into text, KULLANICI looks up the user's name from
            // SERVISKULLANICI, and all log columns follow.
            string SqlCumle = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSBELGEDIL A WHERE A.ID>0";
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                SqlCumle += " AND A.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramID);
            }
            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                SqlCumle += " AND TRUNC(A.LOGISLEMTARIHI)>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                SqlCumle += " AND TRUNC(A.LOGISLEMTARIHI)<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih2);
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                SqlCumle += " AND A.LOGKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            SqlCumle += " ORDER BY A.LOGISLEMTARIHI";
            DataTable dtbl = new DataTable("LOG");
            dtbl = VtIslem.ExecuteReader(SqlCumle);
            dtbl.TableName = "LOG";
            dsLog.Tables.Add(dtbl);
            return dsLog;
        }

        /// <summary>
        /// Returns an empty bean with KayitVarmi false when no row matches; rows whose ID or KODU
        /// is not above zero never match. Each pass of the loop overwrites the same bean, so if
        /// several rows matched, the last one would win.
        /// </summary>
        public EbysBelgeDilBean OkuId(long id)
        {
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            string SqlCumle = "SELECT * FROM EBYSBELGEDIL " +
                            " WHERE ID>0" +
                            " AND KODU>0" +
                            " AND ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id) + ""; 
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlCumle);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Sonuc.KayitVarmi = true;
                    Sonuc.SetDegisenler(Sonuc.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    Sonuc.SetDegisenler(Sonuc.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    Sonuc.SetDegisenler(Sonuc.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    Sonuc.SetDegisenler(Sonuc.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Sonuc.SetDegisenler(Sonuc.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Sonuc.SetDegisenler(Sonuc.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                // The raw result table is kept on the bean next to the parsed fields, only when a
                // row was found.
                Sonuc.DtEbysBelgeDil = dt;
            }
            return Sonuc;
        }

        /// <summary>
        /// Looks the row up by KODU, then rereads it through OkuId by its ID, so the bean is filled
        /// exactly as OkuId fills it. With no match, an empty bean with KayitVarmi false comes
        /// back.
        /// </summary>
        public EbysBelgeDilBean OkuKey(long kodu)
        {
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            string SqlCumle = "SELECT * FROM EBYSBELGEDIL" +
                            " WHERE ID>0" +
                            " AND KODU>0" +
                            " AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu) + ""; 
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlCumle);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Sonuc = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return Sonuc;
        }

        /// <summary>
        /// Gives the next code as MAX(KODU) + 1 in Kodu; a highest code of 14, for example, gives
        /// 15. Only paramIslemTuru "SONKOD" builds a query.
        /// </summary>
        public EbysBelgeDilBean OkuSonKod(string paramIslemTuru)
        {
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string SqlCumle = "";
            if (paramIslemTuru == "SONKOD")
                SqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGEDIL WHERE ID > 0 AND KODU > 0 ";
            vt.CmdIslem.CommandText = SqlCumle;
            Oracle.DataAccess.Client.OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                Sonuc.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]) + 1;
                if (Sonuc.Kodu > 0) Sonuc.KayitVarmi = true;
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return Sonuc;
        }

        /// <summary>
        /// For an existing record (KayitVarmi true and Id above zero), the stored row is read
        /// first. The caller's bean is then stamped with LinkId and the last-save user and date
        /// from paramIstek. The first-save columns are passed to SetDegisenlerBosalt before
        /// GetUpdate runs; they are written only by the insert below.
        /// </summary>
        public EbysBelgeDilBean Kayit(EbysBelgeDilBean paramDefter, ServisIstek paramIstek)
        {
            string SqlCumle = "";
            string paramEskiLog = "";
            string paramYeniLog = "";
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            int logislemturu = 2; //Güncelleme      
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                Sonuc = OkuId(paramDefter.Id);
                paramEskiLog = Sonuc.GetLog();
            }
            Sonuc = new EbysBelgeDilBean();
            Sonuc = paramDefter;
            Sonuc.SetDegisenler(Sonuc.LinkId = paramIstek.LinkNo);
            Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = paramIstek.SistemTarih);
            Sonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Sonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Sonuc.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();

            // A bean counts as new when KayitVarmi is false and Id is 0. VtDorlezaId inserts the
            // row with ID and KODU assigned under IdArttirKeyArttir, together with ADI and both
            // save stamps. The returned PkValue and UiValue become the bean's Id and Kodu, and a
            // log entry is written with 1L.
            if (!Sonuc.KayitVarmi && ObjeDonustur.KentLong(Sonuc.Id) == 0)
            {
                KentIdReturn paramReturn = new KentIdReturn();
                paramReturn = VtIslem.VtDorlezaId("EBYSBELGEDIL", new KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = Sonuc.Kodu } }, new List<KentColumn> { new KentColumn { ColAd = "ADI", ColValue = Sonuc.Adi }, new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } });
                Sonuc.SetDegisenler(Sonuc.Id = paramReturn.PkValue);
                Sonuc.SetDegisenler(Sonuc.Kodu = ObjeDonustur.KentLong(paramReturn.UiValue));
                EbysLogCI.Kayit(1L, 60L, paramReturn.PkValue, "EBYSBELGEDIL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Dil", paramIstek.KullaniciId, paramIstek.LinkNo);

            }
            // Runs for new and existing records alike, so a new row is written twice: first by the
            // insert, then by this update built from the bean.
            SqlCumle = Sonuc.GetUpdate();
            vt.CmdIslem.CommandText = SqlCumle;
            vt.CmdIslem.ExecuteNonQuery();
            Sonuc.KayitEdildimi = true;
            vt.Close();
            return Sonuc;
        }

        /// <summary>
        /// Acts only when Id is positive; otherwise it returns an empty bean with IptalEdildimi
        /// false. The last-save user and date are written first in a separate statement. After
        /// that, the log entry is written with 2L and the row is deleted on vt's connection.
        /// </summary>
        public EbysBelgeDilBean Iptal(EbysBelgeDilBean paramDefter, ServisIstek paramIstek)
        {
            string SqlCumle = "";
            string paramEskiLog = "";
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    SqlCumle = string.Format(@"UPDATE EBYSBELGEDIL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SqlCumle);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // When the stamping update fails, the caller's own bean comes back carrying
                    // the Oracle message, and nothing is deleted.
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }
                try
                {
                    EbysLogCI.Kayit(2L, 60L, paramDefter.Id, "EBYSBELGEDIL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Dil", paramIstek.KullaniciId, paramIstek.LinkNo);
                    SqlCumle = "DELETE FROM EBYSBELGEDIL WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = SqlCumle;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // When the delete fails, SonucAciklama holds KentHata's text for the Oracle
                    // error number, or "İptal edilemiyor" when there is none.
                    Sonuc.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return Sonuc;
                }
                // Success is shown only by IptalEdildimi on a fresh, otherwise empty bean.
                Sonuc = new EbysBelgeDilBean();
                Sonuc.IptalEdildimi = true;
                vt.Close();
            }
            return Sonuc;
        }

        /// <summary>
        /// Finds the code to move to. KAYITILK gives the smallest code and KAYITSON the largest;
        /// KAYITONCEKI gives the largest below paramKodu and KAYITSONRAKI the smallest above it.
        /// With codes 3, 7 and 9 and paramKodu 7, for example, the previous is 3 and the next is 9.
        /// </summary>
        public EbysBelgeDilBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysBelgeDilBean Sonuc = new EbysBelgeDilBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string SqlCumle = "";
            if (paramIslemTuru == "KAYITILK")
                SqlCumle = "Select MIN(KODU) AS KODU FROM EBYSBELGEDIL WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                SqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGEDIL WHERE ID > 0 AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                SqlCumle = "Select MIN(KODU) AS KODU FROM EBYSBELGEDIL WHERE ID > 0 AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                SqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGEDIL WHERE ID > 0 AND KODU > 0 ";
            vt.CmdIslem.CommandText = SqlCumle;
            Oracle.DataAccess.Client.OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                Sonuc.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                // KayitVarmi is set only when a positive code is read, so a caller can tell
                // whether there is a record to move to.
                if (Sonuc.Kodu > 0)
                    Sonuc.KayitVarmi = true;
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return Sonuc;
        }
    }
}
