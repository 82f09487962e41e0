/*
 * Reads and writes rows of the GENTHKKESECRIMISILDETAY table, the detail lines that sit under a
 * parent record keyed by GENTHKKESECRIMISILID. The two read methods run a SELECT that also
 * computes an INDIRIMTUTARI column through the database function FN_PESINODEMEINDIRIMIHESAP, and
 * copy each column into a GenThkKesinlesmemisEcrimisilDetayCL through SetDegisenler. Kayit walks a
 * list of incoming detail lines and calls OkuId to learn whether a line's Id already exists. When
 * it doesn't, Kayit inserts a skeleton row through VtDorlezaId, then writes the full line with the
 * UPDATE produced by GetUpdate. No state is kept between calls, and each method builds its own
 * result object.
 */
using GenThk.Lib.CLib;
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace GenThk.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so every call starts from a new record object and goes to the
    /// database through VtIslem.
    /// </summary>
    public class GenThkKesinlesmemisEcrimisilDetayCI
    {
        /// <summary>
        /// Returns one record for the parent id, not a list. All detail rows of the parent are read
        /// into the same object, and KayitVarmi tells whether there was any row at all. The row's
        /// own ID column is not copied onto the result.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilDetayCL OkuParentId(long beyanId)
        {
            // When the parent has no detail rows, this object is returned as it is, with
            // KayitVarmi left at its default.
            GenThkKesinlesmemisEcrimisilDetayCL Kayit = new GenThkKesinlesmemisEcrimisilDetayCL();


            // The discount function here receives beyanId, the parent id, as its first
            // argument, and SYSDATE makes the discount depend on the day of reading. beyanId is a
            // long, so its text in the SQL can only be digits.
            string strSql = @"Select D.*, FN_PESINODEMEINDIRIMIHESAP(" + beyanId.ToString() + @",SBTVERGIKALEMIID,SYSDATE,TOPLAM) AS INDIRIMTUTARI 
                                FROM GENTHKKESECRIMISILDETAY D WHERE D.GENTHKKESECRIMISILID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(strSql);


            if (dt.Rows.Count > 0)
            {
                // Each pass overwrites every field, so with rows A then B only B's values survive
                // in the returned object.
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    // Each assignment is wrapped in SetDegisenler, which receives the value just
                    // assigned. GetUpdate in Kayit later builds its statement from an object of
                    // this type.
                    Kayit.KayitVarmi = true;
                    Kayit.SetDegisenler(Kayit.GenTkKesEcrimisilId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["GENTHKKESECRIMISILID"]));
                    Kayit.SetDegisenler(Kayit.BvkTahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    Kayit.SetDegisenler(Kayit.BvkTahakkukBaslikId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    Kayit.SetDegisenler(Kayit.BvkBeyanId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    Kayit.SetDegisenler(Kayit.SbtVergiKalemiId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    Kayit.SetDegisenler(Kayit.BeyanAnaGelirMi = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANANAGELIRMI"]));
                    Kayit.SetDegisenler(Kayit.Sira = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    Kayit.SetDegisenler(Kayit.TahakkukTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    Kayit.SetDegisenler(Kayit.VergiAdi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["VERGIADI"]));
                    Kayit.SetDegisenler(Kayit.TaksitNo = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITNO"]));
                    Kayit.SetDegisenler(Kayit.VadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    Kayit.SetDegisenler(Kayit.Matrah = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    Kayit.SetDegisenler(Kayit.Carpan = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["CARPAN"]));
                    Kayit.SetDegisenler(Kayit.Bolen = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["BOLEN"]));
                    Kayit.SetDegisenler(Kayit.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    Kayit.SetDegisenler(Kayit.KdvOrani = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVORANI"]));
                    Kayit.SetDegisenler(Kayit.KdvTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVTUTARI"]));
                    Kayit.SetDegisenler(Kayit.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    Kayit.SetDegisenler(Kayit.Iptal = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTAL"]));
                    Kayit.SetDegisenler(Kayit.Tahsilat = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILAT"]));
                    Kayit.SetDegisenler(Kayit.KdvDurumu = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["KDVDURUMU"]));
                    Kayit.SetDegisenler(Kayit.TahakkukNo = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["TAHAKKUKNO"]));
                    Kayit.SetDegisenler(Kayit.TahakkukBugunMu = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKBUGUNMU"]));
                    Kayit.SetDegisenler(Kayit.IndirimTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["INDIRIMTUTARI"]));
                    // Only this method fills this field: it is the total minus the discount the
                    // database function returned. For example, TOPLAM 1200 and INDIRIMTUTARI 60
                    // give 1140.
                    Kayit.SetDegisenler(Kayit.IndirimSonrasiToplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]) - Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["INDIRIMTUTARI"]));
                    Kayit.SetDegisenler(Kayit.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    Kayit.SetDegisenler(Kayit.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Kayit.SetDegisenler(Kayit.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Kayit.SetDegisenler(Kayit.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Kayit.SetDegisenler(Kayit.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Kayit.SetDegisenler(Kayit.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }


            return Kayit;
        }

        /// <summary>
        /// Saves every qualifying detail line of pIslem under its parent id, stamping the user and
        /// system date from pIstek, and returns the last line it saved.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilDetayCL Kayit(GenThk.Lib.CInterface.GenThkKesinlesmemisEcrimisilType pIslem,BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            GenThkKesinlesmemisEcrimisilDetayCL Kayit = new GenThkKesinlesmemisEcrimisilDetayCL();

            // Without a parent id nothing is written, and the result carries only the
            // SonucAciklama text while KayitEdildimi stays at its default.
            if (pIslem.GenThkKesinlesmemisEcrimisilId <= 0)
            {
                Kayit.SonucAciklama = "Id tanımlı değil(GenThkHasarBedeliDetayCI_Kayit)";
                return Kayit;
            }

            // An empty list skips the loop and returns the fresh object created above, unsaved.
            for (Int32 i = 0; i < pIslem.GenThkKesinlesmemisEcrimisilDetayList.Count; i++)
            {
                String strSql = "";
                // A line is saved only when its Toplam is above zero, its VadeTarihi is a date and
                // it has a tax item id. Lines that fail any test are skipped without a message.
                // For example, a line with Toplam 0 is never written, even if its row exists in
                // the table.
                if (Kent.Common.ObjeDonustur.KentDecimal(pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].Toplam) > 0 &&
                     Kent.Common.ObjeDonustur.KentIsDate(pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].VadeTarihi) &&
                     pIslem.GenThkKesinlesmemisEcrimisilId > 0 &&
                     pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].SbtVergiKalemiId > 0)
                {
                    // Durum becomes true only when the line carries an Id and OkuId finds that
                    // row; otherwise the line is treated as new.
                    Boolean Durum = false;

                    if (pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].Id > 0)
                    {
                        // This read only tests whether the row exists. The record it returns is
                        // replaced on the next step, and its values are not used.
                        Kayit = OkuId(pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].Id);
                        if (Kayit.KayitVarmi)
                        {
                            Durum = true;
                        }
                    }

                    // From here the incoming line itself is what gets written and returned, so its
                    // own field values decide what the UPDATE writes.
                    Kayit = pIslem.GenThkKesinlesmemisEcrimisilDetayList[i];
                    // Assigns LogIslemNo to itself so that it passes through SetDegisenler like
                    // the other written fields.
                    Kayit.SetDegisenler(Kayit.LogIslemNo = pIslem.GenThkKesinlesmemisEcrimisilDetayList[i].LogIslemNo);
                    // The two first-record columns are handed to SetDegisenlerBosalt before
                    // GetUpdate builds the statement. For a new line, the insert below fills these
                    // columns with the request's user and date.
                    Kayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                    Kayit.SetDegisenlerBosalt("ILKKAYITTARIHI");

                    // Covers a new line and also an Id that was given but not found. A row is
                    // inserted first so that the UPDATE below has a row to target, which means an
                    // unknown Id is replaced by a newly issued one.
                    if (!Durum)
                    {
                        BelmeRo.WS.Vt.KentIdReturn VtId = new BelmeRo.WS.Vt.KentIdReturn();

                        // VtDorlezaId inserts into GENTHKKESECRIMISILDETAY with ID as the key
                        // column and returns the new key in PkValue. The listed columns set the
                        // parent, the tax item, both user and date pairs from pIstek, and the log
                        // number.
                        VtId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("GENTHKKESECRIMISILDETAY", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0, }, 0, null, new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>()
                        {
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "GENTHKKESECRIMISILID", ColValue = pIslem.GenThkKesinlesmemisEcrimisilId},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "SBTVERGIKALEMIID", ColValue = Kayit.SbtVergiKalemiId},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih},
                            new BelmeRo.WS.Vt.KentColumn(){ColAd = "LOGISLEMNO", ColValue = Kayit.LogIslemNo}
                        });

                        // The new key goes onto the line through SetDegisenler, so the following
                        // UPDATE refers to the inserted row. The returned object carries this key
                        // when this is the last saved line.
                        Kayit.SetDegisenler(Kayit.Id = VtId.PkValue);
                    }
                    // This runs for both new and existing lines, and the line's fields are written
                    // by the statement that GetUpdate builds.
                    strSql = Kayit.GetUpdate();
                    VtIslem.ExecuteNonQuery(strSql);
                    // The flag marks only this line; if a later line is also saved, the returned
                    // object is that later one.
                    Kayit.KayitEdildimi = true;
                }
            }

            // Returns the last line that passed the test above. When no line passed, it returns
            // the empty object from the start of the method.
            return Kayit;
        }

        /// <summary>
        /// Reads detail rows by the table's ID column; the parameter, named beyanId, is matched
        /// against ID, not against the parent column. Kayit uses this method to check whether a
        /// line already exists. With no row, KayitVarmi stays at its default, and with several rows
        /// the last one wins, as in OkuParentId.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilDetayCL OkuId(long beyanId)
        {
            GenThkKesinlesmemisEcrimisilDetayCL Kayit = new GenThkKesinlesmemisEcrimisilDetayCL();
            // Unlike OkuParentId, the discount function here receives the row's own
            // GENTHKKESECRIMISILID column rather than the value passed in.
            string strSql = @"Select D.*, FN_PESINODEMEINDIRIMIHESAP(D.GENTHKKESECRIMISILID,SBTVERGIKALEMIID,SYSDATE,TOPLAM) AS INDIRIMTUTARI 
                                FROM GENTHKKESECRIMISILDETAY D WHERE ID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(strSql);


            if (dt.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    Kayit.KayitVarmi = true;
                    Kayit.SetDegisenler(Kayit.GenTkKesEcrimisilId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["GENTHKKESECRIMISILID"]));
                    Kayit.SetDegisenler(Kayit.BvkTahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    Kayit.SetDegisenler(Kayit.BvkTahakkukBaslikId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    Kayit.SetDegisenler(Kayit.BvkBeyanId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    Kayit.SetDegisenler(Kayit.SbtVergiKalemiId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    Kayit.SetDegisenler(Kayit.BeyanAnaGelirMi = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANANAGELIRMI"]));
                    Kayit.SetDegisenler(Kayit.Sira = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    Kayit.SetDegisenler(Kayit.TahakkukTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    Kayit.SetDegisenler(Kayit.VergiAdi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["VERGIADI"]));
                    Kayit.SetDegisenler(Kayit.TaksitNo = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITNO"]));
                    Kayit.SetDegisenler(Kayit.VadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    Kayit.SetDegisenler(Kayit.Matrah = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    Kayit.SetDegisenler(Kayit.Carpan = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["CARPAN"]));
                    Kayit.SetDegisenler(Kayit.Bolen = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["BOLEN"]));
                    Kayit.SetDegisenler(Kayit.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    Kayit.SetDegisenler(Kayit.KdvOrani = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVORANI"]));
                    Kayit.SetDegisenler(Kayit.KdvTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVTUTARI"]));
                    Kayit.SetDegisenler(Kayit.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    Kayit.SetDegisenler(Kayit.Iptal = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTAL"]));
                    Kayit.SetDegisenler(Kayit.Tahsilat = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILAT"]));
                    Kayit.SetDegisenler(Kayit.KdvDurumu = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["KDVDURUMU"]));
                    Kayit.SetDegisenler(Kayit.TahakkukNo = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["TAHAKKUKNO"]));
                    Kayit.SetDegisenler(Kayit.TahakkukBugunMu = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKBUGUNMU"]));
                    // IndirimTutari is filled here but IndirimSonrasiToplam is not computed, so a
                    // record from OkuId carries the discount but not the discounted total.
                    Kayit.SetDegisenler(Kayit.IndirimTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["INDIRIMTUTARI"]));
                    Kayit.SetDegisenler(Kayit.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    Kayit.SetDegisenler(Kayit.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Kayit.SetDegisenler(Kayit.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Kayit.SetDegisenler(Kayit.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Kayit.SetDegisenler(Kayit.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Kayit.SetDegisenler(Kayit.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return Kayit;
        }
    }
}
