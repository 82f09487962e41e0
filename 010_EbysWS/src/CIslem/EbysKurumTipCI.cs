/*
 * Maintains the EBYSKURUMTIP table of institution types, where each row has an internal ID and a
 * positive, user-facing KODU. gridDoldur lists types by name, optionally filtered by a name
 * prefix. OkuId and OkuKey load one row, and OkuSonKod and KayitKonumlan compute codes for
 * proposing a new entry and for first, previous, next and last navigation. Kayit inserts through
 * VtDorlezaId when the bean is new, records log type 1 and then runs the bean's update. Iptal
 * stamps the audit columns, records log type 2 and deletes the row.
 */
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CIslem
{
    public class EbysKurumTipCI
    {
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int i = 0;
            DataSet DsEbysKurumTip = new DataSet();
            var sSQL = "SELECT  * FROM EBYSKURUMTIP WHERE 1=1 ";
            // Only search type 2 with a non-empty name filters. Any other type, or an empty name,
            // lists every row. In the type 2 case paramAdi must not be null, because its Length is
            // read.
            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    i = paramAdi.Length;
                    // The input is upper-cased and single quotes are doubled, so it stays inside
                    // the literal. For example, "abc" gives SubStr(ADI, 0, 3) LIKE 'ABC%'. Oracle
                    // treats position 0 as 1, so this compares the first three characters of ADI.
                    // ADI itself is not upper-cased, so the match is case-sensitive against the
                    // stored value.
                    sSQL = sSQL + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(i) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            // Each earlier fragment ends with a space, which lets ORDER BY be appended directly.
            sSQL = sSQL + "ORDER BY ADI";
            var dtEbysKurumTip = new DataTable("EBYSKURUMTIP");
            dtEbysKurumTip = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSQL);
            dtEbysKurumTip.TableName = "EBYSKURUMTIP";
            DsEbysKurumTip.Tables.Add(dtEbysKurumTip);
            return DsEbysKurumTip;
        }
        public EbysKurumTipBean OkuId(long id)
        {
            var aEbysKurumTip = new EbysKurumTipBean();
            // Unlike a plain ID lookup, this also requires KODU > 0, so a row with a non-positive
            // code is not found even by its ID.
            var sSQL = "SELECT * FROM EBYSKURUMTIP " +
                " WHERE ID>0 AND KODU>0" +
                " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtEbysKurumTip = null;
            dtEbysKurumTip = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSQL);
            if (dtEbysKurumTip.Rows.Count > 0)
            {
                for (var i = 0; i < dtEbysKurumTip.Rows.Count; i++)
                {
                    aEbysKurumTip.KayitVarmi = true;
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.Id = ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["ID"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.Kodu = ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["KODU"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.Adi = ObjeDonustur.KentDbString(dtEbysKurumTip.Rows[i]["ADI"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["ILKKAYITKULLANICIID"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["SONKAYITKULLANICIID"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysKurumTip.Rows[i]["ILKKAYITTARIHI"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysKurumTip.Rows[i]["SONKAYITTARIHI"]));
                    aEbysKurumTip.SetDegisenler(aEbysKurumTip.LinkId = ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["LINKID"]));
                }
                aEbysKurumTip.DtEbysKurumTip = dtEbysKurumTip;
            }
            return aEbysKurumTip;
        }
        /// <summary>
        /// Selects the IDs for the given code and reloads each through OkuId; the last match wins,
        /// and kodu &lt;= 0 returns an empty bean.
        /// </summary>
        public EbysKurumTipBean OkuKey(long kodu)
        {
            var aEbysKurumTip = new EbysKurumTipBean();
            var sSQL = "SELECT * FROM EBYSKURUMTIP " +
                "WHERE ID>0 AND KODU>0" +
                " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtEbysKurumTip = null;
            dtEbysKurumTip = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSQL);
            if (dtEbysKurumTip.Rows.Count > 0)
            {
                for (var i = 0; i < dtEbysKurumTip.Rows.Count; i++)
                {
                    aEbysKurumTip = OkuId(ObjeDonustur.KentDbLong(dtEbysKurumTip.Rows[i]["ID"]));
                }
            }
            return aEbysKurumTip;
        }
        public EbysKurumTipBean OkuSonKod(string paramIslemTuru)
        {
            var aEbysKurumTip = new EbysKurumTipBean();
            var vt = new VtBaglan();
            vt.Open();
            var sSQL = "";
            // SQL is built only for "SONKOD", and no other value of paramIslemTuru produces a
            // query.
            if (paramIslemTuru == "SONKOD")
                sSQL = "Select MAX(KODU) AS KODU FROM EBYSKURUMTIP " +
                    "WHERE ID > 0 AND KODU > 0 ";

            vt.CmdIslem.CommandText = sSQL;
            OracleDataReader oReader = vt.CmdIslem.ExecuteReader();
            if (oReader.HasRows && oReader.Read())
            {
                // The next free code is the highest positive code plus one. For example, with
                // stored codes 1, 2 and 5, the proposal is 6.
                aEbysKurumTip.Kodu = ObjeDonustur.KentDbLong(oReader["KODU"]) + 1;
                if (aEbysKurumTip.Kodu > 0)
                    aEbysKurumTip.KayitVarmi = true;
            }
            oReader.Dispose();
            oReader.Close();
            vt.Close();
            return aEbysKurumTip;
        }
        public EbysKurumTipBean Kayit(EbysKurumTipBean paramDefter, ServisIstek paramIstek)
        {
            var sSQL = "";
            var aLogOnceUi = "";
            var aLogSonrakiUi = "";
            var aEbysKurumTip = new EbysKurumTipBean();
            var dmlIslemi = 2;
            // For an existing row, the stored version is read and its log text captured before the
            // caller's values overwrite it.
            if (paramDefter.KayitVarmi & paramDefter.Id > 0)
            {
                aEbysKurumTip = OkuId(paramDefter.Id);
                aLogOnceUi = aEbysKurumTip.GetLog();
            }
            aEbysKurumTip = new EbysKurumTipBean();
            aEbysKurumTip = paramDefter;
            aEbysKurumTip.SetDegisenler(aEbysKurumTip.LinkId = paramIstek.LinkNo);
            aEbysKurumTip.SetDegisenler(aEbysKurumTip.SonKayitKullaniciId = paramIstek.KullaniciId);
            aEbysKurumTip.SetDegisenler(aEbysKurumTip.SonKayitTarihi = paramIstek.SistemTarih);
            aEbysKurumTip.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            aEbysKurumTip.SetDegisenlerBosalt("ILKKAYITTARIHI");
            aEbysKurumTip.KayitEdildimi = false;
            var vt = new VtBaglan();
            vt.Open();
            // A row is inserted only when it is both marked as not existing and has no Id;
            // otherwise only the update below runs.
            if (aEbysKurumTip.KayitVarmi == false & ObjeDonustur.KentLong(aEbysKurumTip.Id) == 0)
            {
                KentIdReturn kentReturn = new KentIdReturn();
                // VtDorlezaId allocates the primary key with IdArttirKeyArttir, passing KODU as a key
                // column and the audit columns as initial values.
                kentReturn = VtIslem.VtDorlezaId("EBYSKURUMTIP"
                   , new KentColumn { ColAd = "ID", ColValue = 0 }
                   , KentIdIslemTuru.IdArttirKeyArttir
                   , new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = aEbysKurumTip.Kodu } }
                   , new List<KentColumn> {
                       new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                       new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                   });
                aEbysKurumTip.SetDegisenler(aEbysKurumTip.Id = kentReturn.PkValue);
                // The code is taken back from the allocator's UiValue, so it can differ from the
                // Kodu the caller proposed.
                aEbysKurumTip.SetDegisenler(aEbysKurumTip.Kodu = ObjeDonustur.KentLong(kentReturn.UiValue));
                // Log type 1 is written with the new key. Iptal logs with type 2, using the same
                // 590 and screen title.
                EbysLogCI.Kayit(
                        1, 590, kentReturn.PkValue, "EBYSKURUMTIP",
                        paramIstek.KentNesneId,
                        paramIstek.IpNo, paramIstek.MacId, "Kurum Tipi Tanımlama", paramIstek.KullaniciId,
                        paramIstek.LinkNo);
            }
            // Runs for both new and existing rows. KayitEdildimi becomes true only after the
            // statement returns.
            sSQL = aEbysKurumTip.GetUpdate();
            vt.CmdIslem.CommandText = sSQL;
            vt.CmdIslem.ExecuteNonQuery();
            aLogSonrakiUi = aEbysKurumTip.GetLog();
            aEbysKurumTip.KayitEdildimi = true;
            vt.Close();
            return aEbysKurumTip;
        }
        public EbysKurumTipBean Iptal(EbysKurumTipBean paramDefter, ServisIstek paramIstek)
        {
            var sSQL = "";
            var aLogOncekiUi = "";
            var aEbysKurumTip = new EbysKurumTipBean();
            // Ids <= 0 are ignored, and an empty bean is returned without any database work.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                var vt = new VtBaglan();
                vt.Open();
                try
                {
                    sSQL = string.Format(@"UPDATE EBYSKURUMTIP
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException oe)
                {
                    // A failed audit update returns the caller's bean carrying the Oracle message,
                    // and no log entry or delete follows.
                    paramDefter.SonucAciklama = oe.Message;
                    return paramDefter;
                }
                try
                {
                    // The delete log entry is written before the DELETE, within the same try
                    // block.
                    EbysLogCI.Kayit(
                        2, 590, paramDefter.Id, "EBYSKURUMTIP",
                        paramIstek.KentNesneId,
                        paramIstek.IpNo, paramIstek.MacId, "Kurum Tipi Tanımlama", paramIstek.KullaniciId,
                        paramIstek.LinkNo);
                    sSQL = "DELETE FROM EBYSKURUMTIP WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sSQL;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oe)
                {
                    // GetHata maps the Oracle error number to a message, with "İptal edilemiyor"
                    // when it returns null.
                    aEbysKurumTip.SonucAciklama = KentHata.GetHata(oe.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return aEbysKurumTip;
                }
                aEbysKurumTip = new EbysKurumTipBean();
                aEbysKurumTip.IptalEdildimi = true;
                vt.Close();
            }
            return aEbysKurumTip;
        }
        /// <summary>
        /// Finds the neighbouring code for record navigation. For example, with codes 3, 7 and 9
        /// and paramKodu 7, KAYITILK and KAYITONCEKI give 3, while KAYITSONRAKI and KAYITSON give
        /// 9.
        /// </summary>
        public EbysKurumTipBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            var aEbysKurumTip = new EbysKurumTipBean();
            var vt = new VtBaglan();
            vt.Open();
            var sSQL = "";
            if (paramIslemTuru == "KAYITILK")
                sSQL = "Select MIN(KODU) AS KODU FROM EBYSKURUMTIP " +
                      "WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                sSQL = "Select MAX(KODU) AS KODU FROM EBYSKURUMTIP " +
                       "WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                sSQL = "Select MIN(KODU) AS KODU FROM EBYSKURUMTIP " +
                       "WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                sSQL = "Select MAX(KODU) AS KODU FROM EBYSKURUMTIP " +
                     "WHERE ID > 0 AND KODU > 0 ";

            vt.CmdIslem.CommandText = sSQL;
            OracleDataReader oReader = vt.CmdIslem.ExecuteReader();
            if (oReader.HasRows && oReader.Read())
            {
                // MIN and MAX return a row even when nothing matches. KayitVarmi is set only when
                // the resulting code is above 0, which lets callers tell whether a neighbour
                // exists.
                aEbysKurumTip.Kodu = ObjeDonustur.KentDbLong(oReader["KODU"]);
                if (aEbysKurumTip.Kodu > 0)
                    aEbysKurumTip.KayitVarmi = true;
            }
            oReader.Dispose();
            oReader.Close();
            vt.Close();
            return aEbysKurumTip;
        }
    }
}
