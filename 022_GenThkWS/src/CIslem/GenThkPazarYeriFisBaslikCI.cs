/*
 * Reads, saves, deletes and steps through marketplace slip header rows in
 * GENTHKPAZARYERIFISBASLIK. It builds SQL text with SqlVtIslem.SqlKolonEkle and runs it through
 * VtIslem. OkuId maps a row onto a GenThkPazarYeriFisBaslikCL and loads the linked tax item, and
 * OkuKey and Iptal both read through it. Kayit takes ID and FISNO from VtDorlezaId for a new slip,
 * then writes the changed fields with GetUpdate. KayitKonumlan and OkuSonKod compute only FISNO
 * aggregates.
 */
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.Lib.CIstek;
using static BelmeRo.Lib.Vt.SqlVtIslem;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CIslem
{
    public class GenThkPazarYeriFisBaslikCI
    {
        /// <summary>
        /// When no row has this id, the new object comes back unfilled; KayitVarmi is set true only
        /// on the path that reads a row.
        /// </summary>
        public GenThkPazarYeriFisBaslikCL OkuId(long id)
        {
            GenThkPazarYeriFisBaslikCL rtval = new GenThkPazarYeriFisBaslikCL();

            string sql = @"Select * FROM GENTHKPAZARYERIFISBASLIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // Every column goes into the same object, so if several rows came back the last
                // one read would win.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rtval.KayitVarmi = true;
                    // Each value passes through SetDegisenler, the same call Kayit uses on its
                    // fields before GetUpdate builds the statement.
                    rtval.SetDegisenler(rtval.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    rtval.SetDegisenler(rtval.FisNo = ObjeDonustur.KentLong(dt.Rows[i]["FISNO"]));
                    rtval.SetDegisenler(rtval.FisTarihi = ObjeDonustur.KentDate(dt.Rows[i]["FISTARIHI"]));
                    rtval.SetDegisenler(rtval.TahakkukSekli = ObjeDonustur.KentInt(dt.Rows[i]["TAHAKKUKSEKLI"]));
                    rtval.SetDegisenler(rtval.Yil = ObjeDonustur.KentLong(dt.Rows[i]["YIL"]));
                    rtval.SetDegisenler(rtval.Donem = ObjeDonustur.KentLong(dt.Rows[i]["DONEM"]));
                    rtval.SetDegisenler(rtval.GenThkPazarYeriTanitimBaslikId = ObjeDonustur.KentLong(dt.Rows[i]["GENTHKPAZARYERITANBASLIKID"]));
                    rtval.SetDegisenler(rtval.SbtVergiKalemiId = ObjeDonustur.KentLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    // The tax item costs a second query on every read and runs even when
                    // SBTVERGIKALEMIID converts to zero.
                    rtval.SetDegisenler(rtval.VergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(dt.Rows[i]["SBTVERGIKALEMIID"])));
                    rtval.SetDegisenler(rtval.SbtBolgeId = ObjeDonustur.KentLong(dt.Rows[i]["SBTBOLGEID"]));
                    rtval.SetDegisenler(rtval.BirimFiyat = ObjeDonustur.KentDecimal(dt.Rows[i]["BIRIMFIYAT"]));
                    rtval.SetDegisenler(rtval.SabitFiyatMi = ObjeDonustur.KentInt(dt.Rows[i]["SABITFIYATMI"]));
                    rtval.SetDegisenler(rtval.TahakkukTarihi = ObjeDonustur.KentDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    rtval.SetDegisenler(rtval.VadeTarihi = ObjeDonustur.KentDate(dt.Rows[i]["VADETARIHI"]));
                    rtval.SetDegisenler(rtval.TahakkukSekli = ObjeDonustur.KentInt(dt.Rows[i]["TAHAKKUKSEKLI"]));
                    rtval.SetDegisenler(rtval.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    rtval.SetDegisenler(rtval.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    rtval.SetDegisenler(rtval.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    rtval.SetDegisenler(rtval.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    // Log is taken only after every field is filled, so it matches the row as
                    // read.
                    rtval.Log = rtval.GetLog();
                }
            }
            return rtval;
        }

        /// <summary>
        /// Finds slips by FISNO and rereads each match through OkuId. No match returns the empty
        /// object; with several matches, the one read last is returned, and there is no ORDER BY.
        /// </summary>
        public GenThkPazarYeriFisBaslikCL OkuKey(long kodu)
        {
            GenThkPazarYeriFisBaslikCL rtval = new GenThkPazarYeriFisBaslikCL();

            string sql = @"Select * FROM GENTHKPAZARYERIFISBASLIK WHERE FISNO = " + SqlVtIslem.SqlKolonEkle(kodu);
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
        /// Highest FISNO over rows where both ID and FISNO are positive, so zero and negative
        /// numbers never become the maximum.
        /// </summary>
        public long OkuSonKod()
        {
            long rtval = 0;

            string sql = @"Select MAX(FISNO) AS SONKODU FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND FISNO > 0";
            rtval = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sql));
            return rtval;
        }

        public GenThkPazarYeriFisBaslikCL Kayit(GenThkPazarYeriFisBaslikCL paramgenThkPazarYeriFisBaslik, ServisIstek paramIstek)
        {
            string sql = "";
            GenThkPazarYeriFisBaslikCL rtval = new GenThkPazarYeriFisBaslikCL();

            rtval = new GenThkPazarYeriFisBaslikCL();
            rtval = paramgenThkPazarYeriFisBaslik;

            rtval.SetDegisenler(rtval.LogIslemNo = paramgenThkPazarYeriFisBaslik.LogIslemNo);
            rtval.SetDegisenler(rtval.LinkId = paramIstek.LinkNo);
            rtval.SetDegisenler(rtval.SonKayitKullaniciId = paramIstek.KullaniciId);
            rtval.SetDegisenler(rtval.SonKayitTarihi = paramIstek.SistemTarih);
            // The ILKKAYIT columns are cleared by name before GetUpdate runs; for a new row they
            // are written through the VtDorlezaId column list below instead.
            rtval.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            rtval.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi is false through the save and turns true only after ExecuteNonQuery
            // returns without throwing.
            rtval.KayitEdildimi = false;
            // Both conditions must hold: an object read by OkuId has KayitVarmi true and skips
            // creation, and any nonzero Id is taken as an existing row.
            if (rtval.KayitVarmi == false && ObjeDonustur.KentLong(rtval.Id) == 0)
            {
                KentIdReturn vtId;
                // IdArttirKeyArttir with FISNO as the key column makes the database step produce the slip
                // number. The number it hands back in UiValue replaces whatever FisNo the caller
                // sent.
                vtId = VtIslem.VtDorlezaId("GENTHKPAZARYERIFISBASLIK", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, 
                    new List<KentColumn>() { new KentColumn() { ColAd = "FISNO", ColValue = rtval.FisNo } },
                 new List<KentColumn>() {
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramgenThkPazarYeriFisBaslik.LogIslemNo },
                 });

                // Id and FisNo are replaced before GetUpdate runs, so the update targets the row
                // just created.
                rtval.SetDegisenler(rtval.Id = vtId.PkValue);
                rtval.SetDegisenler(rtval.FisNo = ObjeDonustur.KentLong(vtId.UiValue));
            }
            sql = rtval.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sql);
            rtval.KayitEdildimi = true;
            return rtval;
        }

        /// <summary>
        /// Deletes one header by Id inside a TransactionScope. The row is first stamped with the
        /// caller's LogIslemNo and the request's user and date, and then deleted.
        /// </summary>
        public GenThkPazarYeriFisBaslikCL Iptal(GenThkPazarYeriFisBaslikCL paramgenThkPazarYeriFisBaslik, ServisIstek pIstek)
        {
            string sql = "";
            GenThkPazarYeriFisBaslikCL rtval = new GenThkPazarYeriFisBaslikCL();
            // An Id of zero or less skips everything and returns an empty object whose
            // IptalEdildimi is not set.
            if (paramgenThkPazarYeriFisBaslik.Id > 0)
            {
                // The row is read before the transaction, so a failed call returns the stored
                // values together with SonucAciklama.
                rtval = OkuId(paramgenThkPazarYeriFisBaslik.Id);
                using (TransactionScope ts = new TransactionScope())
                {
                    #region rtvalUpdate
                    try
                    {
                        sql = string.Format(@"UPDATE GENTHKPAZARYERIFISBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramgenThkPazarYeriFisBaslik.Id),
                                       SqlVtIslem.SqlKolonEkle(paramgenThkPazarYeriFisBaslik.LogIslemNo),
                                       SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                       SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (OracleException ex)
                    {
                        // This message has no fallback text, and the scope is left without
                        // Complete, so nothing commits.
                        rtval.SonucAciklama = KentHata.GetHata(ex.Number);
                        ts.Dispose();
                        return rtval;
                    }
                    #endregion

                    #region GercekSiliniyor
                    #region GenThkPazarYeriFisBaslik
                    try
                    {
                        sql = @"Delete FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramgenThkPazarYeriFisBaslik.Id);
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (OracleException ex)
                    {
                        // A null message from GetHata falls back to fixed text, and returning
                        // before Complete leaves the earlier stamp uncommitted too.
                        rtval.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return rtval;
                    }
                    #endregion
                    #endregion

                    ts.Complete();
                }

                // On success the values read earlier are dropped, and only a fresh object with
                // IptalEdildimi true is returned.
                rtval = new GenThkPazarYeriFisBaslikCL();
                rtval.IptalEdildimi = true;
            }
            return rtval;
        }

        /// <summary>
        /// Navigates by FISNO: KAYITILK and KAYITSON give the smallest and largest positive number,
        /// KAYITONCEKI the largest below paramKodu, and KAYITSONRAKI the smallest above it. With
        /// numbers 3, 7 and 12, starting from 7, these give 3 and 12.
        /// </summary>
        public GenThkPazarYeriFisBaslikCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            GenThkPazarYeriFisBaslikCL rtval = new GenThkPazarYeriFisBaslikCL();
            string sql = "";

            if (paramIslemTuru == "KAYITILK")
            {
                sql = "Select MIN(FISNO) AS KODU FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND FISNO > 0 ";
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                sql = "Select MAX(FISNO) AS KODU FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND FISNO < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sql = "Select MIN(FISNO) AS KODU FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND FISNO > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                sql = "Select MAX(FISNO) AS KODU FROM GENTHKPAZARYERIFISBASLIK WHERE ID > 0 AND FISNO > 0 ";
            }
            // Only FisNo is filled here. KayitVarmi becomes true only for a converted value above
            // zero, so a step past either end, such as KAYITSONRAKI from 12, leaves it unset.
            rtval.FisNo = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sql));
            if (rtval.FisNo > 0)
            {
                rtval.KayitVarmi = true;
            }

            return rtval;
        }
    }
}
