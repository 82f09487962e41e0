/*
 * Lists, reads, navigates, saves and deletes document type records in EBYSEVRAKTUR, each with Id,
 * Kodu, Adi and audit columns. gridDoldur and EvrakTurLog build filtered SELECT text and wrap the
 * resulting DataTable in a DataSet. OkuId fills one bean, and OkuKey turns a code into an Id and
 * then calls OkuId. OkuSonKod and KayitKonumlan return only a Kodu, for suggesting the next code
 * and for first, previous, next and last navigation. Kayit creates the row through
 * VtIslem.VtDorlezaId when needed and then runs the bean's update. Iptal stamps the last-record
 * columns, logs, then deletes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

using Kent.Common;

using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    public class EbysEvrakTurCI
    {
        /// <summary>
        /// Only search type 2 with a nonempty name adds a filter, and any other type lists every
        /// row ordered by ADI.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int iAdiLength = 0;
            DataSet ret = new DataSet();
            string sSqlStr = "SELECT  * FROM EBYSEVRAKTUR WHERE 1=1 ";
            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    iAdiLength = paramAdi.Length;
                    // The input is upper-cased and its single quotes are doubled, so o'k is
                    // compared as the prefix O''K%. Oracle treats SUBSTR position 0 as 1, so the
                    // first n characters of ADI are matched. ADI itself is not upper-cased here.
                    sSqlStr += " AND SubStr ( ADI, 0, " + iAdiLength.SqlKolonEkle() + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            // Both the base text and the name clause end with a space, which keeps ORDER BY
            // separated.
            sSqlStr += "ORDER BY ADI";
            DataTable dt = new DataTable("EBYSEVRAKTUR");
            dt = VtIslem.ExecuteReader(sSqlStr);
            // The table returned by ExecuteReader replaces the one created above, so its name is
            // set again for callers that look it up as EBYSEVRAKTUR.
            dt.TableName = "EBYSEVRAKTUR";
            ret.Tables.Add(dt);
            return ret;
        }
        public DataSet EvrakTurLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int iRecordCount = 0;
            DataSet ret = new DataSet();
            // DECODE turns LOGISLEMTURU 1, 2 and 3 into readable labels, and the subquery adds the
            // user's name from SERVISKULLANICI for each log row.
            string sSqlStr = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM BELSOFTLOG.EBYSEVRAKTUR A WHERE A.ID>0";
            // Each filter is optional: a zero Id or user, or a null date, leaves that condition
            // out.
            if (paramID.KentLong() > 0)
            {
                sSqlStr += " AND A.ID=" + paramID.SqlKolonEkle();
            }
            if (paramTarih1.KentDate() != null)
            {
                // TRUNC removes the time of day from the log timestamp, so the date bounds are
                // compared by calendar day.
                sSqlStr += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (paramTarih2.KentDate() != null)
            {
                sSqlStr += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (paramKullaniciID.KentLong() > 0)
            {
                sSqlStr += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            sSqlStr += " ORDER BY A.LOGISLEMTARIHI";
            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(sSqlStr);
            dt.TableName = "LOG";
            ret.Tables.Add(dt);
            return ret;



        }
        public EbysEvrakTurBean OkuId(long id)
        {

            EbysEvrakTurBean ret = new EbysEvrakTurBean();
            // The KODU>0 condition means a row with a nonpositive code is not found even by its
            // Id.
            string sSqlStr = "SELECT * FROM EBYSEVRAKTUR  WHERE ID>0 AND KODU>0 AND ID= " + id.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sSqlStr);
            if (dt.Rows.Count > 0)
            {
                // If several rows came back, the values of the last one would remain on the bean.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ret.KayitVarmi = true;
                    ret.SetDegisenler(ret.Id = dt.Rows[i]["ID"].KentDbLong());
                    ret.SetDegisenler(ret.Kodu = dt.Rows[i]["KODU"].KentDbLong());
                    ret.SetDegisenler(ret.Adi = dt.Rows[i]["ADI"].KentDbString());
                    ret.SetDegisenler(ret.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    ret.SetDegisenler(ret.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    ret.SetDegisenler(ret.IlkKayitTarihi = dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    ret.SetDegisenler(ret.SonKayitTarihi = dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    ret.SetDegisenler(ret.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
                }
                // The raw table is kept on the bean next to the copied fields.
                ret.DtEbysEvrakTur = dt;
            }
            return ret;
        }

        /// <summary>
        /// Looks up rows by code and rereads the record through OkuId. With no match the empty bean
        /// comes back with KayitVarmi false, and with several matches the last one wins.
        /// </summary>
        public EbysEvrakTurBean OkuKey(long kodu)
        {
            EbysEvrakTurBean ret = new EbysEvrakTurBean();
            string sSqlStr = "SELECT * FROM EBYSEVRAKTUR WHERE ID>0 AND KODU>0 AND KODU= " + kodu.SqlKolonEkle();

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sSqlStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ret = OkuId(dt.Rows[i]["ID"].KentDbLong());
                }
            }

            return ret;
        }

        public EbysEvrakTurBean OkuSonKod(string paramIslemTuru)
        {
            EbysEvrakTurBean ret = new EbysEvrakTurBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            var sSqlStr = "";
            // Only "SONKOD" sets the query text.
            if (paramIslemTuru == "SONKOD") sSqlStr = "Select MAX(KODU) AS KODU FROM EBYSEVRAKTUR WHERE ID > 0 AND KODU > 0 ";
            vtBaglan.CmdIslem.CommandText = sSqlStr;
            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    // The suggested next code is the highest positive code plus one, so a maximum
                    // of 17 gives 18. MAX always returns one row, which is NULL when the table has
                    // no qualifying rows.
                    ret.Kodu = dr["KODU"].KentDbLong() + 1;
                    // Here KayitVarmi means only that a positive code was produced, not that a
                    // record with that code exists.
                    if (ret.Kodu > 0) ret.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return ret;

        }

        public EbysEvrakTurBean Kayit(EbysEvrakTurBean paramDefter, ServisIstek paramIstek)
        {
            string sSqlStr = "";
            string sLogEski = "";
            string sLogYeni = "";
            EbysEvrakTurBean ret = new EbysEvrakTurBean();
            int iLogTur = 2;
            // For an existing record the stored version is read before any of paramDefter's values
            // are applied.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                ret = OkuId(paramDefter.Id);
                sLogEski = ret.GetLog();
            }
            ret = new EbysEvrakTurBean();
            // As in the other save methods, the caller's bean itself is stamped and returned.
            ret = paramDefter;
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            ret.SetDegisenler(ret.SonKayitKullaniciId = paramIstek.KullaniciId);
            ret.SetDegisenler(ret.SonKayitTarihi = paramIstek.SistemTarih);
            ret.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ret.SetDegisenlerBosalt("ILKKAYITTARIHI");

            ret.KayitEdildimi = false;

            VtBaglan modelBaglan = new VtBaglan();
            modelBaglan.Open();
            // The row is created only when the bean is neither marked as existing nor carrying an
            // Id.
            if (!paramDefter.KayitVarmi && ret.Id.KentLong() == 0)
            {
                KentIdReturn uit = new KentIdReturn();
                uit = VtIslem.VtDorlezaId("EBYSEVRAKTUR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>{
                        new KentColumn{ ColAd = "KODU", ColValue = ret.Kodu }
                    },
                    new List<KentColumn>{
						new KentColumn{ ColAd = "ADI", ColValue = ret.Adi },
                        new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    });
                ret.SetDegisenler(ret.Id = uit.PkValue);
                // Kodu is replaced by the UiValue returned from VtDorlezaId, so the code the
                // caller proposed can be superseded.
                ret.SetDegisenler(ret.Kodu = uit.UiValue.KentLong());


                // A log entry is written only on this creation path, and plain updates write none
                // here.
                EbysLogCI.Kayit(1, 810, uit.PkValue, "EBYSEVRAKTUR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Tür Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The update runs for both new and existing records on this method's own connection.
            sSqlStr = ret.GetUpdate();
            modelBaglan.CmdIslem.CommandText = sSqlStr;
            modelBaglan.CmdIslem.ExecuteNonQuery();

            sLogYeni = ret.GetLog();

            // This is set only when the update did not throw.
            ret.KayitEdildimi = true;

            modelBaglan.Close();
            return ret;

        }

        public EbysEvrakTurBean Iptal(EbysEvrakTurBean paramDefter, ServisIstek paramIstek)
        {
            string sSqlStr = "";
            string sLog = "";
            EbysEvrakTurBean ret = new EbysEvrakTurBean();

            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan modelBaglan = new VtBaglan();
                modelBaglan.Open();
                try
                {

                    // The row is first stamped with the requesting user and time, then logged,
                    // then deleted. This stamp goes through VtIslem rather than modelBaglan.
                    sSqlStr = string.Format(@"UPDATE EBYSEVRAKTUR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + paramDefter.Id.SqlKolonEkle(),
                                         paramIstek.KullaniciId.SqlKolonEkle(),
                                         paramIstek.SistemTarih.SqlKolonEkle());
                    VtIslem.ExecuteNonQuery(sSqlStr);
                }
                catch (OracleException Ex)
                {
                    paramDefter.SonucAciklama = Ex.Message;
                    modelBaglan.Close();
                    // On a failed stamp the caller's own bean is returned with the raw Oracle
                    // message, not the fresh ret.
                    return paramDefter;
                }

                try
                {
                    EbysLogCI.Kayit(2, 810, paramDefter.Id, "EBYSEVRAKTUR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Tür Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sSqlStr = "DELETE FROM EBYSEVRAKTUR WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    modelBaglan.CmdIslem.CommandText = sSqlStr;
                    modelBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    // A failed delete returns the mapped error text, or "İptal edilemiyor" when
                    // KentHata has no text for that number.
                    ret.SonucAciklama = KentHata.GetHata(Ex.Number) == null ? "İptal edilemiyor" : KentHata.GetHata(Ex.Number);
                    modelBaglan.Close();
                    return ret;
                }


                // On success a new bean carrying only IptalEdildimi true is returned.
                ret = new EbysEvrakTurBean();
                ret.IptalEdildimi = true;
                modelBaglan.Close();

            }


            return ret;
        }

        /// <summary>
        /// Returns the code of a neighbouring record. With codes 3, 7 and 12 and paramKodu 7,
        /// KAYITONCEKI gives 3 and KAYITSONRAKI gives 12, while KAYITILK and KAYITSON give 3 and
        /// 12.
        /// </summary>
        public EbysEvrakTurBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysEvrakTurBean ret = new EbysEvrakTurBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            var sSqlStr = "";
            if (paramIslemTuru == "KAYITILK") sSqlStr = "Select MIN(KODU) AS KODU FROM EBYSEVRAKTUR WHERE ID > 0 AND KODU > 0 ";
            // This query has no KODU > 0 bound, but a nonpositive result still leaves KayitVarmi
            // false below.
            if (paramIslemTuru == "KAYITONCEKI") sSqlStr = "Select MAX(KODU) AS KODU FROM EBYSEVRAKTUR WHERE ID > 0 AND KODU < " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSONRAKI") sSqlStr = "Select MIN(KODU) AS KODU FROM EBYSEVRAKTUR WHERE ID > 0 AND KODU > " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSON") sSqlStr = "Select MAX(KODU) AS KODU FROM EBYSEVRAKTUR WHERE ID > 0 AND KODU > 0 ";
            vtBaglan.CmdIslem.CommandText = sSqlStr;
            OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    ret.Kodu = dr["KODU"].KentDbLong();
                    // When no neighbour exists, MIN or MAX returns NULL. KayitVarmi is then true
                    // only if the converted value is positive.
                    if (ret.Kodu > 0) ret.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBaglan.Close();
            return ret;

        }
    }
}
