/*
 * Manages EBYSEVRAKSDP rows, which tie an EBYSEVRAKID to an EBYSSDP entry together with personnel,
 * unit and EBYSEVRAKHAVALEBIRIMID values. EvrakSdpDoldur lists an evrak's linked EBYSSDP entries
 * with their FN_SDPHIYARASI text and creator. OkuId and OkuKey load one row into an
 * EbysEvrakSdpBean. Kayit inserts a new row through VtIslem.VtDorlezaId and then writes the bean
 * through GetUpdate. Iptal stamps the row, writes a log entry with 360L and deletes it, and each
 * write opens and closes its own VtBaglan.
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
    public class EbysEvrakSdpCI
    {
        /// <summary>
        /// Returns one row per EBYSEVRAKSDP link of paramEvrakID, ordered by link ID. A positive
        /// paramBirimHavaleID narrows the list to links with that EBYSEVRAKHAVALEBIRIMID. OLUSTURAN
        /// puts the creator's name and the first-save date on two lines, and TUR is returned as
        /// text.
        /// </summary>
        public DataTable EvrakSdpDoldur(long paramEvrakID, long paramBirimHavaleID)
        {
            DataSet dsEvrak = new DataSet();
            string SqlCumle = @" SELECT S.ID,S.ADI,S.PARENTID,S.TAMKODU,TO_CHAR(S.TUR) AS TUR,ES.ID AS EBYSEVRAKSDPID,FN_SDPHIYARASI(ES.EBYSSDPID) AS HIYARESI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=ES.ILKKAYITKULLANICIID)||' 
Tarih:'||TO_CHAR(ES.ILKKAYITTARIHI,'DD.MM.YYYY') AS OLUSTURAN 
            FROM EBYSSDP S,EBYSEVRAKSDP ES WHERE S.ID=ES.EBYSSDPID AND ES.EBYSEVRAKID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramEvrakID);

            if (paramBirimHavaleID > 0)
            {
                SqlCumle += " AND ES.EBYSEVRAKHAVALEBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBirimHavaleID);
            }
            SqlCumle += "ORDER  BY ES.ID";
            DataTable dtbl = new DataTable("EBYSSDP");
            dtbl = VtIslem.ExecuteReader(SqlCumle);
            dtbl.TableName = "EBYSSDP";
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Strips only trailing '»' characters from the hierarchy text; "A»B»" becomes
                    // "A»B", while a '»' inside the text is kept.
                    dtbl.Rows[i]["HIYARESI"] = dtbl.Rows[i]["HIYARESI"].ToString().TrimEnd('»');

                }
            }
            dsEvrak.Tables.Add(dtbl);
            // The table itself is returned, even though it is also added to dsEvrak.
            return dtbl;
        }

        /// <summary>
        /// Loads the row by ID. With no match, KayitVarmi stays false and every field keeps its
        /// default; if several rows matched, the last would overwrite the rest.
        /// </summary>
        public EbysEvrakSdpBean OkuId(long id)
        {
            EbysEvrakSdpBean Sonuc = new EbysEvrakSdpBean();
            string SqlCumle = "SELECT * FROM EBYSEVRAKSDP " +
                            " WHERE ID>0 " +
                            " AND ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id) + ""; 
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SqlCumle);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Sonuc.KayitVarmi = true;
                    Sonuc.SetDegisenler(Sonuc.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysPersonelId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysBirimId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysSdpId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSSDPID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysEvrakBirimHavaleID = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKHAVALEBIRIMID"]));
                    Sonuc.SetDegisenler(Sonuc.EbysEvrakZimmetPersonelID = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKZIMMETPERSONELID"]));
                    Sonuc.SetDegisenler(Sonuc.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Sonuc.SetDegisenler(Sonuc.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Sonuc.SetDegisenler(Sonuc.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return Sonuc;
        }

        /// <summary>
        /// Looks up the row matching kodu and rereads it through OkuId by its ID. The last match
        /// wins, and no match returns an empty bean.
        /// </summary>
        public EbysEvrakSdpBean OkuKey(long kodu)
        {
            EbysEvrakSdpBean Sonuc = new EbysEvrakSdpBean();
            string SqlCumle = "SELECT * FROM EBYSEVRAKSDP" +
                            " WHERE ID>0" +
                            " AND EVRAKNO>0" +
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
        /// For an existing row (KayitVarmi true and Id above zero), the stored row is read first.
        /// The caller's bean is then stamped with LinkId and the last-save user and date from
        /// paramIstek. The first-save columns go to SetDegisenlerBosalt, since only the insert
        /// below sets them.
        /// </summary>
        public EbysEvrakSdpBean Kayit(EbysEvrakSdpBean paramDefter, ServisIstek paramIstek)
        {
            string SqlCumle = "";
            string paramEskiLog = "";
            string paramYeniLog = "";
            EbysEvrakSdpBean Sonuc = new EbysEvrakSdpBean();
            int logislemturu = 2; //Güncelleme      
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                Sonuc = OkuId(paramDefter.Id);
                paramEskiLog = Sonuc.GetLog();
            }
            Sonuc = new EbysEvrakSdpBean();
            Sonuc = paramDefter;
            Sonuc.SetDegisenler(Sonuc.LinkId = paramIstek.LinkNo);
            Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = paramIstek.SistemTarih);
            // A zero EbysEvrakBirimHavaleID is treated as unset, and its column is sent to
            // SetDegisenlerBosalt the same way as the first-save columns.
            if (Sonuc.EbysEvrakBirimHavaleID == 0) Sonuc.SetDegisenlerBosalt("EBYSEVRAKHAVALEBIRIMID");
            Sonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Sonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Sonuc.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();

            // A bean counts as new when KayitVarmi is false and Id is 0. Under IdArttirKeyYok,
            // VtDorlezaId assigns only the ID. The personnel, evrak, unit and EBYSSDP IDs,
            // ISLEMSAATI (the server's current time as long-time text) and both save stamps go in
            // with the row. The new ID is logged with 1L and logislemturu becomes 1.
            if (!Sonuc.KayitVarmi && ObjeDonustur.KentLong(Sonuc.Id) == 0)
            {
                KentIdReturn paramReturn = new KentIdReturn();
                paramReturn = VtIslem.VtDorlezaId("EBYSEVRAKSDP", new KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok, new List<KentColumn> { new KentColumn { ColAd = "EBYSPERSONELID", ColValue = Sonuc.EbysPersonelId }, new KentColumn { ColAd = "EBYSEVRAKID", ColValue = Sonuc.EbysEvrakId }, new KentColumn { ColAd = "EBYSBIRIMID", ColValue = Sonuc.EbysBirimId }, new KentColumn { ColAd = "EBYSSDPID", ColValue = Sonuc.EbysSdpId }, new KentColumn { ColAd = "ISLEMSAATI", ColValue = DateTime.Now.ToLongTimeString() } }, new List<KentColumn> { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } });
                Sonuc.SetDegisenler(Sonuc.Id = paramReturn.PkValue);
                EbysLogCI.Kayit(1L, 360L, paramReturn.PkValue, "EBYSEVRAKSDP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Dosya Tasnif Planı", paramIstek.KullaniciId, paramIstek.LinkNo);
                logislemturu = 1; //Yeni
            }
            // Runs for new and existing rows alike. EBYSEVRAKHAVALEBIRIMID and
            // EBYSEVRAKZIMMETPERSONELID reach a new row only through this update, because the
            // insert does not set them.
            SqlCumle = Sonuc.GetUpdate();
            vt.CmdIslem.CommandText = SqlCumle;
            vt.CmdIslem.ExecuteNonQuery();
            paramYeniLog = Sonuc.GetLog();
            Sonuc.KayitEdildimi = true;
            vt.Close();
            return Sonuc;
        }

        /// <summary>
        /// Acts only when Id is positive; otherwise it returns an empty bean with IptalEdildimi
        /// false. The stored row is read first, and its GetLog text is taken when the row exists.
        /// Then the last-save user and date are written, a log entry is written with 2L, and the
        /// row is deleted.
        /// </summary>
        public EbysEvrakSdpBean Iptal(EbysEvrakSdpBean paramDefter, ServisIstek paramIstek)
        {
            string SqlCumle = "";
            string paramEskiLog = "";
            EbysEvrakSdpBean Sonuc = new EbysEvrakSdpBean();
            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                Sonuc = OkuId(paramDefter.Id);
                if (Sonuc.KayitVarmi) paramEskiLog = Sonuc.GetLog();
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    SqlCumle = string.Format(@"UPDATE EBYSEVRAKSDP
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SqlCumle);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // When the stamping update fails, the caller's bean comes back with the Oracle
                    // message, and nothing is deleted.
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }
                try
                {
                    EbysLogCI.Kayit(2L, 360L, paramDefter.Id, "EBYSEVRAKSDP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Dosya Tasnif Planı", paramIstek.KullaniciId, paramIstek.LinkNo);
                    SqlCumle = "DELETE FROM EBYSEVRAKSDP WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = SqlCumle;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // When the delete fails, the bean read above is returned with KentHata's text
                    // for the error number, or "İptal edilemiyor" when there is none.
                    Sonuc.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return Sonuc;
                }
                // Success is shown only by IptalEdildimi on a fresh, otherwise empty bean; the row
                // read above is not returned.
                Sonuc = new EbysEvrakSdpBean();
                Sonuc.IptalEdildimi = true;
                vt.Close();
            }
            return Sonuc;
        }
    }
}
