/*
 * Reads and writes EBYSBIRIMARSIV rows, each of which pairs a unit id (EBYSBIRIMID) with an
 * archive id (EBYSARSIVID). ArsiviDoldur lists the units that could still be linked to an archive,
 * and OkuId loads one row into an EbysBirimArsivBean. Kayit saves a bean: a new one first gets a
 * row from VtDorlezaId, then every save runs the UPDATE built by the bean's GetUpdate. Iptal
 * stamps the last-modifier columns, writes a log entry and deletes the row. Every SQL statement is
 * built by string concatenation, with SqlKolonEkle formatting each value.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
namespace Ebys.WS.CIslem
{
    public class EbysBirimArsivCI
    {
        /// <summary>
        /// Returns one table, EBYSBIRIMARSIV, holding ID and ADI for every unit with ID &gt; 0 that
        /// has no link row for paramArsivID, sorted by name. For example, with archive id 5, units
        /// already linked to archive 5 are left out, so only candidates for a new link remain.
        /// </summary>
        public DataSet ArsiviDoldur(long paramArsivID)
        {
            DataSet DsSonuc = new DataSet();
            string SqlString = "SELECT  A.ID,A.ADI FROM EBYSBIRIM A WHERE A.ID>0";
            SqlString += "  AND NOT EXISTS(SELECT * FROM EBYSBIRIMARSIV T WHERE T.EBYSBIRIMID=A.ID AND T.EBYSARSIVID=" + paramArsivID.SqlKolonEkle() + ")";
            SqlString += "ORDER BY A.ADI";
            DataTable DtBirim = new DataTable("EBYSBIRIMARSIV");
            DtBirim = VtIslem.ExecuteReader(SqlString);
            // ExecuteReader returns a new DataTable that replaces the one created above, so the
            // name is set again here; callers look the table up as EBYSBIRIMARSIV.
            DtBirim.TableName = "EBYSBIRIMARSIV";
            DsSonuc.Tables.Add(DtBirim);
            return DsSonuc;
        }

        /// <summary>
        /// Looks up a row by ID. When nothing matches, the bean keeps its defaults: KayitVarmi
        /// stays false and DtEbysBirimArsiv is not set, and callers use KayitVarmi to tell the two
        /// cases apart. Each column is assigned inside SetDegisenler so that the bean records the
        /// value. If several rows were returned, the loop would leave the last row's values.
        /// </summary>
        public EbysBirimArsivBean OkuId(long id)
        {
            EbysBirimArsivBean BNesne = new EbysBirimArsivBean();
            string SqlString = "SELECT * FROM EBYSBIRIMARSIV  WHERE ID= " + id.SqlKolonEkle();
            DataTable DtOku = null;
            DtOku = VtIslem.ExecuteReader(SqlString);
            if (DtOku.Rows.Count > 0)
            {
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    BNesne.KayitVarmi = true;
                    BNesne.SetDegisenler(BNesne.Id = DtOku.Rows[i]["ID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.EbysBirimId = DtOku.Rows[i]["EBYSBIRIMID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.EbysArsivId = DtOku.Rows[i]["EBYSARSIVID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.IlkKayitKullaniciId = DtOku.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.SonKayitKullaniciId = DtOku.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.IlkKayitTarihi = DtOku.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    BNesne.SetDegisenler(BNesne.SonKayitTarihi = DtOku.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    BNesne.SetDegisenler(BNesne.LinkId = DtOku.Rows[i]["LINKID"].KentDbLong());
                }
                // Besides the copied fields, the bean also keeps the raw result table.
                BNesne.DtEbysBirimArsiv = DtOku;
            }
            return BNesne;
        }

        /// <summary>
        /// Saves paramDefter and returns the saved bean. A bean with KayitVarmi true and Id &gt; 0
        /// is read back first, to take its GetLog text. A bean with KayitVarmi false and Id 0 is
        /// inserted first. In both cases the bean's UPDATE then runs on a connection that this
        /// method opens itself.
        /// </summary>
        public EbysBirimArsivBean Kayit(EbysBirimArsivBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlString = "";
            string EskiLog = "";
            string YeniLog = "";
            EbysBirimArsivBean BNesne = new EbysBirimArsivBean();
            int LogTur = 2; //Log işlem türü 1:Yeni kayıt 2:Update 3:Delete
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                BNesne = OkuId(paramDefter.Id);
                EskiLog = BNesne.GetLog();
            }

            BNesne = new EbysBirimArsivBean();
            BNesne = paramDefter;
            // Every save stamps the request's link number, user and system date as the
            // last-modification values.
            BNesne.SetDegisenler(BNesne.LinkId = paramIstek.LinkNo);
            BNesne.SetDegisenler(BNesne.SonKayitKullaniciId = paramIstek.KullaniciId);
            BNesne.SetDegisenler(BNesne.SonKayitTarihi = paramIstek.SistemTarih);
            // Both ILKKAYIT columns are passed to SetDegisenlerBosalt. Their values are written
            // only by the insert step below.
            BNesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            BNesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi is reset here and set to true only after ExecuteNonQuery returns.
            BNesne.KayitEdildimi = false;

            VtBaglan Vb = new VtBaglan();
            Vb.Open();
            // The insert runs only when both conditions hold. A bean with KayitVarmi false but Id
            // 7 skips the insert and goes straight to the UPDATE for ID 7.
            if (!BNesne.KayitVarmi && BNesne.Id.KentLong() == 0)
            {
                KentIdReturn PkObj = new KentIdReturn();
                // A new row gets its key as MAX(ID)+1 (IdArttirKeyYok); the required columns are written in the
                // same step so the UPDATE below has a row to hit.
                PkObj = VtIslem.VtDorlezaId("EBYSBIRIMARSIV", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>() {
                new KentColumn(){ColAd="EBYSBIRIMID",ColValue=BNesne.EbysBirimId},
                new KentColumn(){ColAd="EBYSARSIVID",ColValue=BNesne.EbysArsivId},
                new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}});
                // The new key is stored in Id, so the GetUpdate below targets the row that was
                // just created.
                BNesne.SetDegisenler(BNesne.Id = PkObj.PkValue);
                EbysLogCI.Kayit(1, 100, PkObj.PkValue, "EBYSBIRIMARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Arşiv", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The UPDATE runs for new and existing rows alike, on the command of the connection
            // opened above.
            SqlString = BNesne.GetUpdate();
            Vb.CmdIslem.CommandText = SqlString;
            Vb.CmdIslem.ExecuteNonQuery();
            BNesne.KayitEdildimi = true;
            Vb.Close();
            return BNesne;
        }

        /// <summary>
        /// Removes the row whose ID is paramDefter.Id; an Id of 0 or less returns a fresh bean with
        /// IptalEdildimi false. The steps run in order: the last-modifier stamp, then the log
        /// entry, then the DELETE. An OracleException in the stamp puts its message on paramDefter
        /// and returns paramDefter. An OracleException in the log or delete step returns the
        /// read-back bean carrying the mapped error text. Success returns a fresh bean with only
        /// IptalEdildimi set.
        /// </summary>
        public EbysBirimArsivBean Iptal(EbysBirimArsivBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlString = "";
            string EskiLog = "";
            EbysBirimArsivBean BNesne = new EbysBirimArsivBean();
            if (paramDefter.Id.KentDbLong() > 0)
            {
                BNesne = OkuId(paramDefter.Id);
                if (BNesne.KayitVarmi) EskiLog = BNesne.GetLog();
                VtBaglan Vb = new VtBaglan();
                Vb.Open();
                try
                {
                    SqlString = string.Format(@"UPDATE EBYSBIRIMARSIV
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + paramDefter.Id.SqlKolonEkle(), paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                    // This statement goes through VtIslem.ExecuteNonQuery, while the DELETE below
                    // uses the command of Vb.
                    VtIslem.ExecuteNonQuery(SqlString);
                }
                catch (Oracle.DataAccess.Client.OracleException err)
                {
                    paramDefter.SonucAciklama = err.Message;
                    Vb.Close();
                    return paramDefter;
                }
                try
                {
                    // The log call and the DELETE share one try block, so an OracleException from
                    // either of them lands in the same error branch.
                    EbysLogCI.Kayit(2, 100, paramDefter.Id, "EBYSBIRIMARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Arşiv", paramIstek.KullaniciId, paramIstek.LinkNo);
                    SqlString = @"DELETE FROM EBYSBIRIMARSIV WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vb.CmdIslem.CommandText = SqlString;
                    Vb.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException err2)
                {
                    // When KentHata.GetHata returns null for the Oracle error number, the fixed
                    // text "İptal edilemiyor" is used instead.
                    BNesne.SonucAciklama = KentHata.GetHata(err2.Number) ?? "İptal edilemiyor";
                    Vb.Close();
                    return BNesne;
                }
                BNesne = new EbysBirimArsivBean();
                BNesne.IptalEdildimi = true;
                Vb.Close();
            }
            return BNesne;
        }
    }
}
