/*
 * Stores and reads the header rows of TOPLUHACIZBILDIRISIBASLIK, each numbered by BILDIRINO. Kayit
 * inserts a row through VtDorlezaId only when the object is neither loaded nor given an Id. It
 * then always writes the object's own update SQL. A caller can find a BILDIRINO with
 * KayitKonumlan, turn it into a row Id with OkuKey, and fill the object from that row with OkuId.
 * OkuSonKodu reports the highest number in use and the one after it, and every method reaches the
 * database through the static VtIslem without keeping state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class TopluHacizBildiriBaslikCI
    {
        #region Yasaklı İşlemler

        /// <summary>
        /// Both values come from MAX over the whole table, not per KURUMID, with NVL turning an
        /// empty table into 0. With a highest BILDIRINO of 41 it returns sonrakiIslemNo 42 and
        /// sonIslemNo 41, and with no rows it returns 1 and 0. The two figures come from two
        /// separate queries.
        /// </summary>
        public TopluHacizBildirisiBaslikType OkuSonKodu()
        {
            TopluHacizBildirisiBaslikType lObje = new TopluHacizBildirisiBaslikType();
            string lSql = "";

            lSql = "Select NVL(MAX(BILDIRINO),0)+1 AS SONRAKIISLEMNO FROM TOPLUHACIZBILDIRISIBASLIK ";
            lObje.sonrakiIslemNo = Kent.Common.ObjeDonustur.KentDbLong(VtIslem.ExecuteScalar(lSql));

            lSql = "Select NVL(MAX(BILDIRINO),0) AS SONISLEMNO FROM TOPLUHACIZBILDIRISIBASLIK ";
            lObje.sonIslemNo = Kent.Common.ObjeDonustur.KentDbLong(VtIslem.ExecuteScalar(lSql));

            return lObje;
        }
        #endregion
        /// <summary>
        /// Returns the very instance it was given, since lObje is pointed at paramSicil, with its
        /// audit fields filled from the request. The caller learns of an update failure from
        /// KayitEdildimi and SonucAciklama, not from an exception.
        /// </summary>
        public TopluHacizBildirisiBaslikCL Kayit(TopluHacizBildirisiBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string lSql = "";
            TopluHacizBildirisiBaslikCL lObje = new TopluHacizBildirisiBaslikCL();

            lObje = paramSicil;
            lObje.SetDegisenler(lObje.LogIslemNo = paramSicil.LogIslemNo);
            lObje.SetDegisenler(lObje.LinkId = paramIstek.LinkNo);
            lObje.SetDegisenler(lObje.SonKayitKullaniciId = paramIstek.KullaniciId);
            lObje.SetDegisenler(lObje.SonKayitTarihi = paramIstek.SistemTarih);

            // The ILKKAYIT columns go through SetDegisenlerBosalt here, apart from the Set calls
            // above, and are given values only in the insert column list below.
            lObje.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            lObje.SetDegisenlerBosalt("ILKKAYITTARIHI");

            lObje.KayitEdildimi = false;
            // The insert runs only for an object that was not read from the table and carries no
            // Id. An object from OkuId (KayitVarmi true), or one with an Id, goes straight to the
            // update.
            if (lObje.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(lObje.Id) == 0)
            {
                KentIdReturn lReturn = new KentIdReturn();
                // New row: KURUMID and BILDIRINO are passed in a separate list from the other
                // initial columns, with the IdArttirKeyArttir mode, so BILDIRINO is the key
                // numbered within the institution. An exception here is
                // not caught and reaches the caller.
                lReturn = VtIslem.VtDorlezaId("TOPLUHACIZBILDIRISIBASLIK", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn() {ColAd = "KURUMID",ColValue = lObje.KurumId},
                        new KentColumn() {ColAd = "BILDIRINO",ColValue = lObje.BildiriNo}
                    },
                    new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn() {ColAd = "KURUMTIPIID",ColValue = lObje.KurumTipiId},
                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo}
                    });

                lObje.SetDegisenler(lObje.Id = lReturn.PkValue);
                // BildiriNo is taken back from lReturn.UiValue, so it may differ from the value the
                // caller sent.
                lObje.SetDegisenler(lObje.BildiriNo = Kent.Common.ObjeDonustur.KentLong(lReturn.UiValue));
            }

            // The update runs in both cases, so a new row first gets its key and initial columns
            // from the insert and then the rest of its fields from this statement.
            lSql = lObje.GetUpdate();
            try
            {
                VtIslem.ExecuteNonQuery(lSql);
                lObje.KayitEdildimi = true;
            }
            catch (Exception lEx)
            {
                lObje.KayitEdildimi = false;
                lObje.SonucAciklama = lEx.Message;
            }

            return lObje;
        }

        /// <summary>
        /// Moves through headers by BILDIRINO for first, previous, next and last, skipping rows
        /// whose ID or BILDIRINO is not above zero. With numbers 3, 5 and 9 and pBildiriNo 5,
        /// KAYITONCEKI gives 3 and KAYITSONRAKI gives 9. Only BildiriNo is filled, KayitVarmi is
        /// set only when the number found is above zero, and the caller loads the full row with
        /// OkuKey.
        /// </summary>
        public TopluHacizBildirisiBaslikCL KayitKonumlan(string Komut, long pBildiriNo)
        {
            TopluHacizBildirisiBaslikCL lSicil = new TopluHacizBildirisiBaslikCL();
            string lSql = "";

            if (Komut == "KAYITILK") lSql = "Select MIN(BILDIRINO) AS BILDIRINO FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID > 0 AND BILDIRINO > 0 ";
            if (Komut == "KAYITONCEKI") lSql = "Select MAX(BILDIRINO) AS BILDIRINO FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID > 0 AND BILDIRINO < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBildiriNo);
            if (Komut == "KAYITSONRAKI") lSql = "Select MIN(BILDIRINO) AS BILDIRINO FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID > 0 AND BILDIRINO > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBildiriNo);
            if (Komut == "KAYITSON") lSql = "Select MAX(BILDIRINO) AS BILDIRINO FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID > 0AND BILDIRINO > 0 ";

            lSicil.BildiriNo = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(lSql));
            if (lSicil.BildiriNo > 0) lSicil.KayitVarmi = true;

            return lSicil;
        }

        /// <summary>
        /// Looks up the IDs for one BILDIRINO and loads each through OkuId, keeping the last one.
        /// The query has no ORDER BY and no KURUMID filter, so when several rows share the number,
        /// which one is returned is not fixed. With no match, the fresh unfilled object comes back.
        /// </summary>
        public TopluHacizBildirisiBaslikCL OkuKey(long bildiriNo)
        {
            TopluHacizBildirisiBaslikCL lSicil = new TopluHacizBildirisiBaslikCL();
            string lSql = "Select ID FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID > 0 AND  BILDIRINO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bildiriNo);

            DataTable lTablo = null;
            lTablo = VtIslem.ExecuteReader(lSql);
            if (lTablo.Rows.Count > 0)
            {
                for (int i = 0; i < lTablo.Rows.Count; i++)
                {
                    lSicil = OkuId(Kent.Common.ObjeDonustur.KentLong(lTablo.Rows[i]["ID"]));
                }
            }
            return lSicil;
        }

        /// <summary>
        /// Reads one row by ID, using only the first row returned and setting KayitVarmi to true.
        /// Each column passes through a KentDb converter matched to its type: long, date or string.
        /// </summary>
        public TopluHacizBildirisiBaslikCL OkuId(long id)
        {
            TopluHacizBildirisiBaslikCL lSicil = new TopluHacizBildirisiBaslikCL();
            string lSql = "SELECT * FROM TOPLUHACIZBILDIRISIBASLIK WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            DataTable lTablo = null;
            lTablo = VtIslem.ExecuteReader(lSql);
            if (lTablo.Rows.Count > 0)
            {
                lSicil.KayitVarmi = true;

                lSicil.SetDegisenler(lSicil.Id = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["ID"]));
                lSicil.SetDegisenler(lSicil.BildiriNo = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["BILDIRINO"]));
                lSicil.SetDegisenler(lSicil.KurumTipiId = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["KURUMTIPIID"]));
                lSicil.SetDegisenler(lSicil.KurumId = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["KURUMID"]));
                lSicil.SetDegisenler(lSicil.IslemTarihi = Kent.Common.ObjeDonustur.KentDbDate(lTablo.Rows[0]["ISLEMTARIHI"]));
                lSicil.SetDegisenler(lSicil.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(lTablo.Rows[0]["LOGISLEMNO"]));
                lSicil.SetDegisenler(lSicil.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["ILKKAYITKULLANICIID"]));
                lSicil.SetDegisenler(lSicil.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["SONKAYITKULLANICIID"]));
                lSicil.SetDegisenler(lSicil.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(lTablo.Rows[0]["ILKKAYITTARIHI"]));
                lSicil.SetDegisenler(lSicil.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(lTablo.Rows[0]["SONKAYITTARIHI"]));
                lSicil.SetDegisenler(lSicil.LinkId = Kent.Common.ObjeDonustur.KentDbLong(lTablo.Rows[0]["LINKID"]));
            }
            return lSicil;
        }
    }
}
