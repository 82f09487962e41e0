/*
 * Reads, saves and deletes GENTHKPAZARYERITANDETAY rows, each tied to a marketplace header by
 * GENTHKPAZARYERITANBASLIKID and holding group code, area code, square metres and BVKSICILID.
 * OkuId maps a row through SetDegisenler and loads its BvkSicil record, and OkuKey rereads header
 * matches through OkuId. Kayit creates an id keyed on header, group and area code before GetUpdate
 * writes the fields. Iptal works on a whole header: it stamps and then deletes every row of that
 * header inside one TransactionScope.
 */
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib.CIstek;
using static BelmeRo.Lib.Vt.SqlVtIslem;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CIslem
{
    public class GenThkPazarYeriTanitimiDetayCI
    {
        /// <summary>
        /// With no row for the id, the new object is returned unfilled, and KayitVarmi stays as
        /// constructed.
        /// </summary>
        public GenThkPazarYeriTanitimDetayCL OkuId(long id)
        {
            GenThkPazarYeriTanitimDetayCL rtval = new GenThkPazarYeriTanitimDetayCL();

            string sql = @"Select * FROM GENTHKPAZARYERITANDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtval.KayitVarmi = true;
                    rtval.SetDegisenler(rtval.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    rtval.SetDegisenler(rtval.GenThkPazarYeriBaslikId = ObjeDonustur.KentLong(dt.Rows[i]["GENTHKPAZARYERITANBASLIKID"]));
                    rtval.SetDegisenler(rtval.GrupKodu = ObjeDonustur.KentString(dt.Rows[i]["GRUPKODU"]));
                    rtval.SetDegisenler(rtval.AlanKodu = ObjeDonustur.KentLong(dt.Rows[i]["ALANKODU"]));
                    rtval.SetDegisenler(rtval.AlanM2 = ObjeDonustur.KentDecimal(dt.Rows[i]["ALANM2"]));
                    rtval.SetDegisenler(rtval.BvkSicilId = ObjeDonustur.KentLong(dt.Rows[i]["BVKSICILID"]));
                    // BvkSicil is fetched by a second query using the id assigned on the line
                    // above, so these two lines must stay in this order.
                    rtval.SetDegisenler(rtval.BvkSicil = new BvkSicilCI().OkuId(rtval.BvkSicilId));                    
                    rtval.SetDegisenler(rtval.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    rtval.SetDegisenler(rtval.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    // Log is computed after all fields, including BvkSicil, are set.
                    rtval.Log = rtval.GetLog();
                }
            }
            return rtval;
        }

        /// <summary>
        /// kodu is a header id. Every matching row is reread through OkuId, but only the last one
        /// read is returned, with no ORDER BY, so a header with many rows yields just one.
        /// </summary>
        public GenThkPazarYeriTanitimDetayCL OkuKey(long kodu)
        {
            GenThkPazarYeriTanitimDetayCL rtval = new GenThkPazarYeriTanitimDetayCL();

            string sql = @"Select * FROM GENTHKPAZARYERITANDETAY WHERE GENTHKPAZARYERITANBASLIKID = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtval = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return rtval;
        }

        /// <summary>
        /// Highest KODU over rows where both ID and KODU are positive; zero and negative values are
        /// kept out of the maximum.
        /// </summary>
        public long OkuSonKod()
        {
            long rtval = 0;

            string sql = @"Select MAX(KODU) AS SONKODU FROM GENTHKPAZARYERITANDETAY WHERE ID > 0 AND KODU > 0";
            rtval = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sql));
            return rtval;
        }

        /// <summary>
        /// Request link, user and date are set first. An object that was not read and has a zero Id
        /// gets a new id. GetUpdate's statement then writes the changed fields.
        /// </summary>
        public GenThkPazarYeriTanitimDetayCL Kayit(GenThkPazarYeriTanitimDetayCL paramgenThkPazarYeriTanitimDetay, ServisIstek paramIstek)
        {
            string sql = "";
            GenThkPazarYeriTanitimDetayCL rtval = new GenThkPazarYeriTanitimDetayCL();

            rtval = new GenThkPazarYeriTanitimDetayCL();
            rtval = paramgenThkPazarYeriTanitimDetay;

            rtval.SetDegisenler(rtval.LogIslemNo = paramgenThkPazarYeriTanitimDetay.LogIslemNo);
            rtval.SetDegisenler(rtval.LinkId = paramIstek.LinkNo);
            rtval.SetDegisenler(rtval.SonKayitKullaniciId = paramIstek.KullaniciId);
            rtval.SetDegisenler(rtval.SonKayitTarihi = paramIstek.SistemTarih);
            // For a new row, the ILKKAYIT values go in through the VtDorlezaId column list below
            // rather than through GetUpdate.
            rtval.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rtval.SetDegisenlerBosalt("ILKKAYITTARIHI");
            rtval.KayitEdildimi = false;
            // Both conditions must hold: an object loaded by OkuId, or one with a nonzero Id,
            // skips creation.
            if (rtval.KayitVarmi == false && ObjeDonustur.KentLong(rtval.Id) == 0)
            {
                KentIdReturn vtId;
                // IdArttirKeySabit is passed the header, group code and area code as key columns,
                // so a stall is identified by those three values within its marketplace.
                vtId = VtIslem.VtDorlezaId("GENTHKPAZARYERITANDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn>() {
                            new KentColumn() { ColAd = "GENTHKPAZARYERITANBASLIKID", ColValue = rtval.GenThkPazarYeriBaslikId },
                            new KentColumn() { ColAd = "GRUPKODU", ColValue =  rtval.GrupKodu},
                            new KentColumn() { ColAd = "ALANKODU", ColValue = rtval.AlanKodu},
                    },
                 new List<KentColumn>() {
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramgenThkPazarYeriTanitimDetay.LogIslemNo },
                 });

                // Only Id is taken from VtDorlezaId; the key values stay as the caller set them.
                rtval.SetDegisenler(rtval.Id = vtId.PkValue);
            }
            sql = rtval.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sql);
            rtval.KayitEdildimi = true;
            return rtval;
        }
        /// <summary>
        /// pId is a header id, not a row id: both statements match on GENTHKPAZARYERITANBASLIKID,
        /// so a header with 40 rows loses all 40 in one call. Complete runs only after both
        /// statements succeed.
        /// </summary>
        public GenThkPazarYeriTanitimDetayCL Iptal(long pId, ServisIstek pIstek)
        {
            string sql = "";
            GenThkPazarYeriTanitimDetayCL rtval = new GenThkPazarYeriTanitimDetayCL();
            // A pId of zero or less returns an empty object whose IptalEdildimi is not set.
            if (pId > 0)
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    #region rtvalUpdate
                    try
                    {
                        // LOGISLEMNO is taken from DateTime.Now.Ticks as text rather than from the
                        // caller, so each call writes its own tick count.
                        sql = string.Format(@"UPDATE GENTHKPAZARYERITANDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE GENTHKPAZARYERITANBASLIKID = " + SqlVtIslem.SqlKolonEkle(pId),
                                       SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(System.DateTime.Now.Ticks)),
                                       SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                       SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (OracleException ex)
                    {
                        // This message has no fallback text, and leaving without Complete means
                        // nothing commits.
                        rtval.SonucAciklama = KentHata.GetHata(ex.Number);
                        ts.Dispose();
                        return rtval;
                    }
                    #endregion

                    #region GercekSiliniyor
                    #region GenThkPazarYeriTanitimDetay
                    try
                    {
                        sql = @"Delete FROM GENTHKPAZARYERITANDETAY WHERE GENTHKPAZARYERITANBASLIKID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (OracleException ex)
                    {
                        // A null message from GetHata falls back to fixed text, and returning
                        // before Complete leaves the stamp update uncommitted as well.
                        rtval.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal Edilemiyor";
                        ts.Dispose();
                        return rtval;
                    }
                    #endregion
                    #endregion

                    ts.Complete();
                }

                // A fresh object with only IptalEdildimi true is returned, since no row was read
                // before the delete.
                rtval = new GenThkPazarYeriTanitimDetayCL();
                rtval.IptalEdildimi = true;
            }
            return rtval;
        }

    }
}
