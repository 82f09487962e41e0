/*
 * Keeps one row of yearly rate and amount values per year in SBTYILLIKORANLAR, with reading,
 * saving, deleting and a full listing. OkuKey maps a year to an id and loads the record through
 * OkuId. Kayit inserts a key row through VtDorlezaId when the object is new, then writes the
 * fields with the UPDATE built by GetUpdate. Iptal stamps the audit columns and deletes in one
 * transaction, and it reports Oracle errors in SonucAciklama instead of throwing.
 */
using System.Data;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtYillikOranlarCI 
    {
        /// <summary>
        /// Loads the record with the given ID; because of ID &gt; 0, an id of 0 or less matches
        /// nothing. The nine rate and amount columns are read as decimals, and the audit columns as
        /// long and date values. If no row matches, the returned object does not get KayitVarmi set
        /// to true.
        /// </summary>
        public SbtYillikOranlarCL OkuId(long id)
        {
            SbtYillikOranlarCL snc_out = new SbtYillikOranlarCL();
            string vSql = "Select * FROM SBTYILLIKORANLAR WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);
            if (vDt.Rows.Count > 0) {
                for (int vRow = 0; vRow < vDt.Rows.Count; vRow++) {
                    snc_out.KayitVarmi = true;
                    snc_out.SetDegisenler(snc_out.Id = ObjeDonustur.KentLong(vDt.Rows[vRow]["ID"]));
                    snc_out.SetDegisenler(snc_out.Yili = ObjeDonustur.KentInt(vDt.Rows[vRow]["YILI"]));
                    snc_out.SetDegisenler(snc_out.EmlakVergiMeskenOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["EMLAKVERGIMESKENORANI"]));
                    snc_out.SetDegisenler(snc_out.EmlakVergiBinaOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["EMLAKVERGIBINAORANI"]));
                    snc_out.SetDegisenler(snc_out.EmlakVergiArsaOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["EMLAKVERGIARSAORANI"]));
                    snc_out.SetDegisenler(snc_out.EmlakVergiAraziOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["EMLAKVERGIARAZIORANI"]));
                    snc_out.SetDegisenler(snc_out.EmlakArtisOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["EMLAKARTISORANI"]));
                    snc_out.SetDegisenler(snc_out.YenidenDegerlendirmeOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["YENIDENDEGERLENDIRMEORANI"]));
                    snc_out.SetDegisenler(snc_out.KaloriferOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["KALORIFERORANI"]));
                    snc_out.SetDegisenler(snc_out.AsansorOrani = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["ASANSORORANI"]));
                    snc_out.SetDegisenler(snc_out.AraziMuafTutar = ObjeDonustur.KentDecimal(vDt.Rows[vRow]["ARAZIMUAFTUTAR"]));
                    snc_out.SetDegisenler(snc_out.LogIslemNo = ObjeDonustur.KentString(vDt.Rows[vRow]["LOGISLEMNO"]));
                    snc_out.SetDegisenler(snc_out.IlkKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[vRow]["ILKKAYITKULLANICIID"]));
                    snc_out.SetDegisenler(snc_out.SonKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[vRow]["SONKAYITKULLANICIID"]));
                    snc_out.SetDegisenler(snc_out.IlkKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[vRow]["ILKKAYITTARIHI"]));
                    snc_out.SetDegisenler(snc_out.SonKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[vRow]["SONKAYITTARIHI"]));
                    snc_out.SetDegisenler(snc_out.LinkId = ObjeDonustur.KentLong(vDt.Rows[vRow]["LINKID"]));
                    snc_out.Log = snc_out.GetLog();
                }
            }
            return snc_out;
        }

        /// <summary>
        /// Finds the record for a year by selecting only its ID and passing it to OkuId. If several
        /// rows share the year, each is loaded and the last one read is returned. With no match,
        /// the bare new object is returned.
        /// </summary>
        public SbtYillikOranlarCL OkuKey(int yili)
        {
            SbtYillikOranlarCL snc_out = new SbtYillikOranlarCL();
            string vSql = "Select ID FROM SBTYILLIKORANLAR WHERE ID > 0 "
                        + " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);

            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);
            if (vDt.Rows.Count > 0) {
                for (int vRow = 0; vRow < vDt.Rows.Count; vRow++) {
                    snc_out.Id = ObjeDonustur.KentLong(vDt.Rows[vRow]["ID"]);
                    if (snc_out.Id > 0)
                        snc_out = OkuId(snc_out.Id);
                }
            }
            return snc_out;
        }

        /// <summary>
        /// Saves paramIslem and returns that same object. vSnc is assigned paramIslem itself, so
        /// the caller's instance receives the audit fields and flags set here. The insert branch
        /// runs only when KayitVarmi is false and Id converts to 0. A record loaded by OkuId, or
        /// one whose id is already set, goes straight to the UPDATE.
        /// </summary>
        public SbtYillikOranlarCL Kayit(SbtYillikOranlarCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string vSql = "";

            SbtYillikOranlarCL vSnc = new SbtYillikOranlarCL();
            vSnc = new SbtYillikOranlarCL();
            vSnc = paramIslem;
            vSnc.SetDegisenler(vSnc.LogIslemNo = paramIslem.LogIslemNo);
            vSnc.SetDegisenler(vSnc.LinkId = paramIstek.LinkNo);
            vSnc.SetDegisenler(vSnc.SonKayitKullaniciId = paramIstek.KullaniciId);
            vSnc.SetDegisenler(vSnc.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            vSnc.SetDegisenler(vSnc.LinkId = paramIstek.LinkNo);
            // The two creation audit columns are handed to SetDegisenlerBosalt before any SQL is
            // built. For a new record, they are written by VtDorlezaId instead.
            vSnc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vSnc.SetDegisenlerBosalt("ILKKAYITTARIHI");
            
            // KayitEdildimi turns true only after ExecuteNonQuery returns. An exception from
            // either database call leaves it false and propagates to the caller.
            vSnc.KayitEdildimi = false;
            if (vSnc.KayitVarmi == false && ObjeDonustur.KentLong(vSnc.Id) == 0)
            {
                KentIdReturn vKen = new KentIdReturn();
                // VtDorlezaId gets the id keyed on YILI and fills the creation and last-change
                // audit columns in the same step.
                vKen = VtIslem.VtDorlezaId("SBTYILLIKORANLAR", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new System.Collections.Generic.List<KentColumn>()
                {
                    new KentColumn() { ColAd = "YILI",ColValue = vSnc.Yili},
                }, new System.Collections.Generic.List<KentColumn>()
                {
                    new KentColumn() { ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn() { ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn() { ColAd = "LOGISLEMNO",ColValue = paramIslem.LogIslemNo},
                });

                // The id from PkValue replaces 0 before GetUpdate builds the statement.
                vSnc.SetDegisenler(vSnc.Id = vKen.PkValue);
            }

            vSql = vSnc.GetUpdate();
            VtIslem.ExecuteNonQuery(vSql);
            vSnc.KayitEdildimi = true;
            return vSnc;
        }

        /// <summary>
        /// Deletes the record whose Id is above 0 inside one TransactionScope, after stamping
        /// LOGISLEMNO and the last-change audit columns. The record is read first, so on failure
        /// the returned object still holds it, together with the error in SonucAciklama. On success
        /// a new empty object with IptalEdildimi set is returned. With an Id of 0 or less nothing
        /// runs, and a new empty object comes back without IptalEdildimi set.
        /// </summary>
        public SbtYillikOranlarCL Iptal(SbtYillikOranlarCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string vSql = "";
            SbtYillikOranlarCL vSnc = new SbtYillikOranlarCL();

            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                
                vSnc = OkuId(paramIslem.Id);
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        vSql = string.Format(@"UPDATE SBTYILLIKORANLAR
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException e)
                    {
                        vSnc.SonucAciklama = e.Message;
                        ts.Dispose();
                        return vSnc;
                    }

                    try
                    {
                        vSql = "Delete FROM SBTYILLIKORANLAR WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException e)
                    {
                        vSnc.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return vSnc;
                    }
                    ts.Complete();

                }
                vSnc = new SbtYillikOranlarCL();
                vSnc.IptalEdildimi = true;
            }
            return vSnc;
        }


        /// <summary>
        /// Returns all rows with an ID above 0, newest year first, in a DataTable named after the
        /// database table.
        /// </summary>
        public DataTable DataYukle()
        {
            string vSql = "Select * FROM SBTYILLIKORANLAR WHERE ID >0 ORDER BY YILI  DESC";
            DataTable dtLog = VtIslem.ExecuteReader(vSql);
            dtLog.TableName = "SBTYILLIKORANLAR";
            return dtLog;
        }
    }
}
