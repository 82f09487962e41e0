/*
 * Records and reads EBYSTASIMALOG rows, each holding ESKIID, YENIID, a TABLO name and an ACIKLAMA
 * text. TasimaLoguKayit inserts a row in one statement, using the next MAX(ID)+1 and database
 * time. Kayit follows the bean path: it inserts through VtIslem.VtDorlezaId when the bean is new,
 * then runs GetUpdate, and for two table names it also writes an EbysLogCI entry. gridDoldur
 * searches by name prefix, OkuId loads one row, and TasimaLogLog reads the DORLEZALOG copy of the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;

using Ebys.Lib;
using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    //Tablo: EbysTasimaLog
    public class EbysTasimaLogCI
    {

        /// <summary>
        /// Lists rows sorted by ADI. Only paramAramaTuru 2 with a non-empty paramAdi adds a filter;
        /// any other type, or an empty name, returns every row. paramAdi must be non-null when the
        /// type is 2, since its Length is read.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKodu, String paramAdi)
        {
            int intparamInt = 0;

            DataSet dstEbysTasimaLog = new DataSet();
            string stringSql = "SELECT  * FROM EBYSTASIMALOG ";

            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    intparamInt = paramAdi.Length;
                    // Compares the first n characters of ADI with the upper-cased input, with
                    // single quotes doubled inside the literal. Example: paramAdi 'ab' gives n = 2
                    // and SubStr(ADI, 0, 2) LIKE 'AB%'; Oracle treats start position 0 as 1. ADI
                    // itself is not upper-cased, so stored lower-case names do not match.
                    stringSql = stringSql + " WHERE SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(intparamInt) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }

            stringSql += "ORDER BY ADI"; ;

            DataTable dtEbysTasimaLog = new DataTable("EBYSTASIMALOG");
            dtEbysTasimaLog = VtIslem.ExecuteReader(stringSql);
            dtEbysTasimaLog.TableName = "EBYSTASIMALOG";
            dstEbysTasimaLog.Tables.Add(dtEbysTasimaLog);

            return dstEbysTasimaLog;
        }

        
        /// <summary>
        /// Reads the change history of transfer logs from the DORLEZALOG schema, with the operation
        /// code shown as text and the user's name looked up. Every filter is optional and is
        /// skipped when its value is zero or null.
        /// </summary>
        public DataSet TasimaLogLog(Int64 paramID, DateTime? paramTarih1, DateTime? paramTarih2, Int64 paramKullaniciID)
        {
            DataSet dstLog = new DataSet();
            // The user name is read per row by a scalar subquery on SERVISKULLANICI. A log user
            // with no match yields a null KULLANICI rather than dropping the row. The log date is
            // also returned as text in DD-MM-YYYY HH24:MI:SS form.
            string stringSql = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSTASIMALOG A";
            stringSql += " WHERE A.ID>0";
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                stringSql = stringSql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                // TRUNC drops the time of each log entry, so a paramTarih2 on a given day takes in
                // that whole day. paramTarih1 includes its own day only when it carries no time
                // part, since the truncated midnight must be at or after it.
                stringSql = stringSql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                stringSql = stringSql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                stringSql = stringSql + " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            stringSql += " ORDER BY A.LOGISLEMTARIHI";

            DataTable dtLog = new DataTable("LOG");

            dtLog = VtIslem.ExecuteReader(stringSql);
            dtLog.TableName = "LOG";
            dstLog.Tables.Add(dtLog);

            return dstLog;
        }

        /// <summary>
        /// Reads one transfer log by id; a missing row leaves KayitVarmi false.
        /// </summary>
        public EbysTasimaLogBean OkuId(Int64 id)
        {
            EbysTasimaLogBean ebysTasimaLogBean = new EbysTasimaLogBean();


            string stringSql = "SELECT * FROM EBYSTASIMALOG ";
            stringSql += " WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtEbysTasimaLog = null;

            dtEbysTasimaLog = VtIslem.ExecuteReader(stringSql);

            if (dtEbysTasimaLog.Rows.Count > 0)
            {
                // If several rows came back, each pass overwrites the last, so the final row wins.
                // Column TABLO fills Tasinacaktablo and ACIKLAMA fills TasimaAciklama.
                for (int i = 0; i < dtEbysTasimaLog.Rows.Count; i++)
                {
                    ebysTasimaLogBean.KayitVarmi = true;
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.Id = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["ID"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.EskiId = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["ESKIID"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.YeniId = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["YENIID"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.Tasinacaktablo = ObjeDonustur.KentDbString(dtEbysTasimaLog.Rows[i]["TABLO"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.TasimaAciklama = ObjeDonustur.KentDbString(dtEbysTasimaLog.Rows[i]["ACIKLAMA"]));

                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["SONKAYITKULLANICIID"]));

                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysTasimaLog.Rows[i]["ILKKAYITTARIHI"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysTasimaLog.Rows[i]["SONKAYITTARIHI"]));
                    ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.LinkId = ObjeDonustur.KentDbLong(dtEbysTasimaLog.Rows[i]["LINKID"]));
                }
                ebysTasimaLogBean.DtEbysTasimaLog = dtEbysTasimaLog;
            }

            return ebysTasimaLogBean;
        }

        /// <summary>
        /// Writes one log row directly, without a bean and without VtDorlezaId. Both user columns
        /// get paramKullaniciID, and both dates are SYSDATE, the database server's clock rather
        /// than the request's date.
        /// </summary>
        public void TasimaLoguKayit(Int64 paramEskiID, Int64 paramYeniID, String paramParamTablo, String paramAciklama, Int64 paramKullaniciID)
        {
            string stringGetUpdate = "";

            VtBaglan vtb = new VtBaglan();
            vtb.Open();

            stringGetUpdate = "INSERT INTO  EBYSTASIMALOG(ID,ESKIID,YENIID,TABLO,ACIKLAMA,ILKKAYITTARIHI,SONKAYITTARIHI,ILKKAYITKULLANICIID,SONKAYITKULLANICIID)";
            // The id is computed inside the INSERT as the largest existing ID plus one, with NVL
            // making an empty table start at 1; if the largest id is 41, the new row gets 42. The
            // two ids are written with ToString and the texts through SqlKolonEkle.
            stringGetUpdate = stringGetUpdate + "VALUES((SELECT NVL(MAX(ID),0)+1 FROM EBYSTASIMALOG)," + paramEskiID.ToString() + "," + paramYeniID.ToString() + "," + SqlVtIslem.SqlKolonEkle(paramParamTablo) + "," + SqlVtIslem.SqlKolonEkle(paramAciklama) + ",SYSDATE,SYSDATE," + SqlVtIslem.SqlKolonEkle(paramKullaniciID) + "," + SqlVtIslem.SqlKolonEkle(paramKullaniciID) + ")";

            vtb.CmdIslem.CommandText = stringGetUpdate;
            vtb.CmdIslem.ExecuteNonQuery();
            vtb.Close();
        }




        /// <summary>
        /// Saves a log bean like EbysEvrakSablonCI.Kayit. The request sets the last link, user and
        /// date, and a new bean (KayitVarmi false, Id 0) is first inserted with VtDorlezaId.
        /// GetUpdate then runs on the open connection and KayitEdildimi becomes true.
        /// </summary>
        public EbysTasimaLogBean Kayit(EbysTasimaLogBean paramDefter, ServisIstek paramIstek)
        {
            string stringGetUpdate = "";
            string stringEskiLog = "";
            string stringLog = "";

            EbysTasimaLogBean ebysTasimaLogBean = new EbysTasimaLogBean();

            if (paramDefter.KayitVarmi && (paramDefter.Id > 0))
            {
                ebysTasimaLogBean = OkuId(paramDefter.Id);
                stringEskiLog = ebysTasimaLogBean.GetLog();
            }

            ebysTasimaLogBean = new EbysTasimaLogBean();
            ebysTasimaLogBean = paramDefter;
            ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.LinkId = paramIstek.LinkNo);
            ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.SonKayitTarihi = paramIstek.SistemTarih);

            // The two first-record column names go to SetDegisenlerBosalt before GetUpdate is
            // built; on new rows these columns are written only through the insert's column list.
            ebysTasimaLogBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ebysTasimaLogBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ebysTasimaLogBean.KayitEdildimi = false;

            VtBaglan vtb = new VtBaglan();
            vtb.Open();

            //Islem türü
            if ((ebysTasimaLogBean.KayitVarmi == false) && (ObjeDonustur.KentLong(ebysTasimaLogBean.Id) == 0))
            {
                KentIdReturn kir = new KentIdReturn();

                kir = VtIslem.VtDorlezaId("EBYSTASIMALOG", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>(){
                                                            new KentColumn(){ ColAd = "ESKIID", ColValue = ebysTasimaLogBean.EskiId},
                                                            new KentColumn(){ ColAd = "YENIID", ColValue = ebysTasimaLogBean.YeniId},
                                                            new KentColumn(){ ColAd = "TABLO", ColValue = ebysTasimaLogBean.Tasinacaktablo },
                                                            new KentColumn(){ ColAd = "ACIKLAMA", ColValue = ebysTasimaLogBean.TasimaAciklama},
                                                            new KentColumn(){ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                            new KentColumn(){ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                                            new KentColumn(){ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                            new KentColumn(){ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                                                        });

                // The EbysLogCI entries below are written only in this new-row branch, after the
                // key is known, so saving an existing row adds none.
                ebysTasimaLogBean.SetDegisenler(ebysTasimaLogBean.Id = kir.PkValue);

                //EBYSARSIVKONUM - Birim Klasör Belge
                if (ebysTasimaLogBean.Tasinacaktablo == "EBYSARSIVKONUM")
                {
                    EbysLogCI.Kayit(1, 41, kir.PkValue, "EBYSTASIMALOG", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Klasör Belge  Taşıma", paramIstek.KullaniciId, paramIstek.LinkNo);
                }
                if (ebysTasimaLogBean.Tasinacaktablo == "EBYSSDP")  //Dosya Tasnif Plani Belge
                {
                    EbysLogCI.Kayit(1, 761, kir.PkValue, "EBYSTASIMALOG", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Dosya Tasnif Planı Belge Taşıma", paramIstek.KullaniciId, paramIstek.LinkNo);
                }

            }

            // Runs for both new and existing rows once Id holds the final key.
            stringGetUpdate = ebysTasimaLogBean.GetUpdate();

            vtb.CmdIslem.CommandText = stringGetUpdate;
            vtb.CmdIslem.ExecuteNonQuery();
            stringLog = ebysTasimaLogBean.GetLog();

            ebysTasimaLogBean.KayitEdildimi = true;

            vtb.Close();

            return ebysTasimaLogBean;
        }




    }
}
