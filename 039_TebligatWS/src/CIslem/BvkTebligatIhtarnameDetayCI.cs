/*
 * Reads, saves, cancels and steps through rows of the BVKTEBIHBARNAMEDETAY table, moving data in
 * and out of BvkTebligatIhtarnameDetayCL objects through VtIslem. OkuId fills a full record from
 * one ID, and OkuKey finds IDs by DETAYSIRA and hands each to OkuId. KayitKonumlan and OkuSonKod
 * work only on DETAYSIRA values, and OkuKey can turn such a value into a full record. Kayit first
 * creates a row when the record has no ID, then runs the SQL built by GetUpdate. Iptal flags every
 * detail row of one header as cancelled.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using System.Data;
using Kent.Common;
using Oracle.DataAccess.Client;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatIhtarnameDetayCI
    {
        #region "Okuma"

        public BvkTebligatIhtarnameDetayCL OkuId(long id)
        {
            // When no row matches, this fresh object is returned with KayitVarmi left unset by
            // this method, so callers can test KayitVarmi to tell a hit from a miss.
            BvkTebligatIhtarnameDetayCL paramSicil = new BvkTebligatIhtarnameDetayCL();
            string cmdSql = "Select * FROM BVKTEBIHBARNAMEDETAY WHERE ID > 0 "
                + " AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable tbl = null;
            tbl = VtIslem.ExecuteReader(cmdSql);

            if (tbl.Rows.Count > 0)
            {
                // If several rows match, each pass overwrites the same object, so the last row's
                // values remain.
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    // Each value is assigned inside the SetDegisenler call, so the property is set
                    // and the same value is also passed to SetDegisenler in one step.
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(tbl.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebligatIhtarnameBaslikId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTEBIHBARNAMEBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.DetaySira = ObjeDonustur.KentDbLong(tbl.Rows[i]["DETAYSIRA"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    paramSicil.SetDegisenler(paramSicil.BorcTutar = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["BORCTUTAR"]));
                    paramSicil.SetDegisenler(paramSicil.BorcKdv = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["BORCKDV"]));
                    paramSicil.SetDegisenler(paramSicil.BorcToplam = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["BORCTOPLAM"]));
                    paramSicil.SetDegisenler(paramSicil.BorcGecikme = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["BORCGECIKME"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama = ObjeDonustur.KentDbString(tbl.Rows[i]["ACIKLAMA"]));
                    paramSicil.SetDegisenler(paramSicil.YilTaksit = ObjeDonustur.KentDbString(tbl.Rows[i]["YILTAKSIT"]));
                    paramSicil.SetDegisenler(paramSicil.VadeTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["VADETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.TahakkuTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["TAHAKKUKTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.IptalDurumu = ObjeDonustur.KentDbInt(tbl.Rows[i]["IPTALDURUMU"]));

                    paramSicil.SetDegisenler(paramSicil.DosyaNo = ObjeDonustur.KentDbLong(tbl.Rows[i]["DOSYANO"]));
                    paramSicil.SetDegisenler(paramSicil.TahakkukNo = ObjeDonustur.KentDbLong(tbl.Rows[i]["TAHAKKUKNO"]));

                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(tbl.Rows[i]["LOGISLEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(tbl.Rows[i]["LINKID"]));
                }
            }

            return paramSicil;
        }

        public BvkTebligatIhtarnameDetayCL OkuKey(long kodu)
        {
            // Looks up rows by DETAYSIRA, not by ID, and then loads each matching row in full
            // through OkuId.
            BvkTebligatIhtarnameDetayCL paramSicil = new BvkTebligatIhtarnameDetayCL();

            string cmdSql = "Select ID FROM BVKTEBIHBARNAMEDETAY WHERE ID > 0 "
                + " AND  DETAYSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable tbl = null;
            tbl = VtIslem.ExecuteReader(cmdSql);

            if (tbl.Rows.Count > 0)
            {
                // Each match replaces paramSicil, so with duplicate DETAYSIRA values only the last
                // row read is returned.
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    paramSicil = OkuId((ObjeDonustur.KentLong(tbl.Rows[i]["ID"])));
                }
            }
            return paramSicil;
        }

        public long OkuSonKod()
        {
            long sonKod = 0;

            // Rows with DETAYSIRA of zero or less are left out, so the result is the highest
            // positive sequence.
            string cmdSql = "Select MAX(DETAYSIRA) AS SONKODU FROM BVKTEBIHBARNAMEDETAY "
                + " WHERE ID > 0 AND DETAYSIRA > 0";

            sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cmdSql));
            return sonKod;
        }

        #endregion

        #region "İşlem"

        public BvkTebligatIhtarnameDetayCL Kayit(BvkTebligatIhtarnameDetayCL paramSicil, ServisIstek paramIstek)
        {
            string cmdSql = "";
            // This new object is replaced at once on the next line, so paramReturn is the caller's
            // own object and every change below also shows in paramSicil.
            BvkTebligatIhtarnameDetayCL paramReturn = new BvkTebligatIhtarnameDetayCL();

            paramReturn = paramSicil;
            paramReturn.SetDegisenler(paramReturn.LogIslemNo = paramSicil.LogIslemNo);
            paramReturn.SetDegisenler(paramReturn.LinkId = paramIstek.LinkNo);

            // The last-change user and date always come from the request, never from the incoming
            // record.
            paramReturn.SetDegisenler(paramReturn.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramReturn.SetDegisenler(paramReturn.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record user and date are passed to SetDegisenlerBosalt; on a new row these
            // two columns are instead filled by the VtDorlezaId call below.
            paramReturn.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramReturn.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A zero header or accrual detail ID is treated as "no value", so these columns are
            // also passed to SetDegisenlerBosalt.
            if (paramReturn.BvkTebligatIhtarnameBaslikId == 0) paramReturn.SetDegisenlerBosalt("BVKTEBIHBARNAMEBASLIKID");
            if (paramReturn.BvkTahakkukDetayId == 0) paramReturn.SetDegisenlerBosalt("BVKTAHAKKUKDETAYID");

            paramReturn.KayitEdildimi = false;
            // A new row is assumed only when KayitVarmi is false and Id is zero; for example, a
            // record read by OkuId keeps its Id and skips this block.
            if (paramReturn.KayitVarmi == false && ObjeDonustur.KentLong(paramReturn.Id) == 0)
            {
                KentIdReturn paramIdReturn = new KentIdReturn();
                // Creates the row with the header, sequence, accrual detail, audit and log
                // columns, and returns its key in PkValue; with PkValue 123 the record's Id
                // becomes 123 before the update step runs.
                paramIdReturn = VtIslem.VtDorlezaId("BVKTEBIHBARNAMEDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, 0, null, new System.Collections.Generic.List<KentColumn>() {
                    new KentColumn(){ ColAd = "BVKTEBIHBARNAMEBASLIKID", ColValue = paramReturn.BvkTebligatIhtarnameBaslikId},
                    new KentColumn(){ ColAd = "DETAYSIRA", ColValue = paramReturn.DetaySira},
                    new KentColumn(){ ColAd = "BVKTAHAKKUKDETAYID", ColValue = paramReturn.BvkTahakkukDetayId},

                    new KentColumn(){ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn(){ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn(){ ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo},
                });

                paramReturn.SetDegisenler(paramReturn.Id = paramIdReturn.PkValue);
            }

            // Runs for both new and existing records, so the remaining changed fields of a new row
            // are written by this second statement.
            cmdSql = paramReturn.GetUpdate();
            VtIslem.ExecuteNonQuery(cmdSql);

            paramReturn.KayitEdildimi = true;
            return paramReturn;
        }

        public BvkTebligatIhtarnameDetayCL Iptal(BvkTebligatIhtarnameDetayCL paramSicil, ServisIstek paramIstek)
        {
            string cmdSql = "";
            BvkTebligatIhtarnameDetayCL paramReturn = new BvkTebligatIhtarnameDetayCL();

            // Nothing is changed when the header ID is zero or less; the caller then gets an
            // object with IptalEdildimi not set.
            if (ObjeDonustur.KentLong(paramSicil.BvkTebligatIhtarnameBaslikId) > 0)
            {
                try
                {
                    // The WHERE clause selects by header ID, so all detail rows of that header are
                    // marked with IPTALDURUMU = 1, not only the row in paramSicil.
                    cmdSql = @"UPDATE BVKTEBIHBARNAMEDETAY
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1
                                    WHERE BVKTEBIHBARNAMEBASLIKID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.BvkTebligatIhtarnameBaslikId);

                    // Fills placeholders {0} to {2} with the log number from the record and the
                    // user and date from the request.
                    cmdSql = string.Format(cmdSql,
                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );

                    VtIslem.ExecuteNonQuery(cmdSql);
                }
                catch (OracleException)
                {
                    // An Oracle error is swallowed and reported only through the returned object,
                    // whose IptalEdildimi this method leaves unset.
                    return paramReturn;
                }

                paramReturn = new BvkTebligatIhtarnameDetayCL();
                paramReturn.IptalEdildimi = true;
            }

            return paramReturn;
        }

        /// <summary>
        /// Finds a neighbouring DETAYSIRA for record navigation: KAYITILK gives the lowest,
        /// KAYITSON the highest, and KAYITONCEKI or KAYITSONRAKI the nearest value below or above
        /// paramKodu. With sequences 3, 7 and 9 and paramKodu 7, KAYITONCEKI gives 3 and
        /// KAYITSONRAKI gives 9.
        /// </summary>
        public BvkTebligatIhtarnameDetayCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            BvkTebligatIhtarnameDetayCL paramSicil = new BvkTebligatIhtarnameDetayCL();

            string cmdSql = "";

            if (paramIslemTuru == "KAYITILK")
                cmdSql = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBIHBARNAMEDETAY "
                      + " WHERE ID > 0 AND  DETAYSIRA > 0 ";
                        
            if (paramIslemTuru == "KAYITONCEKI")
                cmdSql = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBIHBARNAMEDETAY "
                            + " WHERE ID > 0 AND  DETAYSIRA < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                cmdSql = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBIHBARNAMEDETAY "
                        + " WHERE ID > 0 AND  DETAYSIRA > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                cmdSql = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBIHBARNAMEDETAY "
                            + " WHERE ID > 0 AND  DETAYSIRA > 0 ";

            // Only DetaySira is filled here; the rest of the record is not loaded.
            paramSicil.DetaySira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cmdSql));

            // A positive result counts as found; a result of zero or less leaves KayitVarmi unset
            // by this method.
            if (paramSicil.DetaySira > 0)
                paramSicil.KayitVarmi = true;

            return paramSicil;
        }

        #endregion
    }
}
