/*
 * Reads and saves the detail rows of the GENTHKHASARBEDELIDETAY table that belong to one parent
 * record, keyed by GENTHKHASARBEDELIID. The two read methods run a SELECT built by string
 * concatenation, then copy each column into a GenThkHasarBedeliDetayCL through SetDegisenler and
 * set KayitVarmi once a row is found. Kayit walks the parent's detail list and uses OkuId to
 * decide whether a row is already stored. Rows that are not stored get a new key from VtDorlezaId,
 * and every accepted item then has the statement from its GetUpdate run. Items are written one at
 * a time, with a separate database call for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GenThk.Lib.CLib;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using GenThk.Lib.CInterface;

namespace GenThk.WS.CIslem
{
    /// <summary>
    /// The class holds no fields, so each call works only from its arguments and the database.
    /// </summary>
    public class GenThkHasarBedeliDetayCI
    {
        /// <summary>
        /// Returns one object for the parent key beyanId, filled from the rows whose
        /// GENTHKHASARBEDELIID matches. With no match, the fresh object comes back with KayitVarmi
        /// at its default and no columns copied. The same object is reused for every row, so if a
        /// parent has three detail rows, the fields end up holding the values of the third row in
        /// the order the DataTable returns them.
        /// </summary>
        public GenThkHasarBedeliDetayCL OkuParentId(Int64 beyanId)
        {
            var GenThkHasarBedeliDetayCL = new GenThkHasarBedeliDetayCL();
            // The key enters the query text through SqlVtIslem.SqlKolonEkle. Every column read
            // below must be among those SELECT * returns, or the DataRow indexer throws for the
            // missing name.
            string SQL = "Select * FROM GENTHKHASARBEDELIDETAY WHERE GENTHKHASARBEDELIID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The flag is set inside the loop, so it turns true as soon as the first row
                    // is seen and stays true for the rest of the rows.
                    GenThkHasarBedeliDetayCL.KayitVarmi = true;
                    // Each assignment sits inside the SetDegisenler call, so the property is set
                    // first and the assigned value is what SetDegisenler receives. The
                    // ObjeDonustur helper picks the target type for each column: long, int,
                    // decimal, string or date.
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.GenThkHasarBedeliId = ObjeDonustur.KentDbLong(dt.Rows[i]["GENTHKHASARBEDELIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkTahakkukBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SbtVergiKalemiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BeyanAnaGelirMi = ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANANAGELIRMI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Sira = ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.VergiAdi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIADI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TaksitNo = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Carpan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["CARPAN"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Bolen = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BOLEN"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Tutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVORANI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVTUTARI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Toplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Iptal = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTAL"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Tahsilat = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILAT"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvDurumu = ObjeDonustur.KentDbString(dt.Rows[i]["KDVDURUMU"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHAKKUKNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukBugunMu = ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKBUGUNMU"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return GenThkHasarBedeliDetayCL;
        }
        /// <summary>
        /// Saves each detail in pIslem.GenThkHasarBedeliDetayList under the parent
        /// pIslem.GenThkHasarBedeliId, taking the user and system date for new rows from pIstek. It
        /// returns the last item that passed the checks, or a fresh object if none did. If the
        /// parent key is missing, it returns at once with only SonucAciklama set.
        /// </summary>
        public GenThkHasarBedeliDetayCL Kayit(GenThkHasarBedeliType pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            var GenThkHasarBedeliDetayCL = new GenThkHasarBedeliDetayCL();
            // A parent key of zero or less stops the call before any item is looked at, so nothing
            // is written and the caller must read SonucAciklama to learn why.
            if (pIslem.GenThkHasarBedeliId <= 0)
            {
                GenThkHasarBedeliDetayCL.SonucAciklama = "Id tanımlı değil(GenThkHasarBedeliDetayCI_Kayit)";
                return GenThkHasarBedeliDetayCL;
            }
            for (int i = 0; i < pIslem.GenThkHasarBedeliDetayList.Count; i++)
            {
                string strSQL = "";
                // An item is skipped silently unless four things hold: Toplam converts to more
                // than zero, VadeTarihi is a valid date, the parent key is positive and
                // SbtVergiKalemiId is positive. For example, an item with Toplam 0 is neither
                // inserted nor updated, and KayitEdildimi is not set on it.
                if (ObjeDonustur.KentDecimal(pIslem.GenThkHasarBedeliDetayList[i].Toplam) > 0 &&
                    ObjeDonustur.KentIsDate(pIslem.GenThkHasarBedeliDetayList[i].VadeTarihi) &&
                    pIslem.GenThkHasarBedeliId > 0 &&pIslem.GenThkHasarBedeliDetayList[i].SbtVergiKalemiId > 0)
                {
                    // Stays false for new items and for items whose Id matches no stored row. Only
                    // a positive Id that OkuId finds in the table marks the item as already
                    // stored.
                    bool trRegisterToDb = false;
                    if (pIslem.GenThkHasarBedeliDetayList[i].Id > 0)
                    {
                        // OkuId is used here only for its KayitVarmi flag; the next line replaces
                        // the object it returns with the incoming item.
                        GenThkHasarBedeliDetayCL = OkuId(pIslem.GenThkHasarBedeliDetayList[i].Id);
                        if (GenThkHasarBedeliDetayCL.KayitVarmi)  
                            trRegisterToDb = true;                         
                    }
                    // From here on, the item from the request is the object being saved, so its
                    // own values, not the stored ones, are the ones GetUpdate works from.
                    GenThkHasarBedeliDetayCL = pIslem.GenThkHasarBedeliDetayList[i];
                    // LogIslemNo is given its own value again so that it passes through
                    // SetDegisenler like the columns set in the read methods.
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.LogIslemNo = pIslem.GenThkHasarBedeliDetayList[i].LogIslemNo);
                    // The first-record user and date columns are passed to SetDegisenlerBosalt
                    // before the statement is built. For new rows, these two columns go to
                    // VtDorlezaId below, taken from pIstek.
                    GenThkHasarBedeliDetayCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                    GenThkHasarBedeliDetayCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

                    // Only items not found in the table get a new key. Items that were found keep
                    // their Id and go straight to the GetUpdate step.
                    if (!trRegisterToDb)
                    {
                        KentIdReturn PkValue = new KentIdReturn();
                        // The key is requested with KentIdIslemTuru.IdArttirKeyYok on column ID. The parent
                        // key, the tax item, the log number and the user and date from pIstek are
                        // passed as column values. Both the first-record and last-record user and
                        // date come from the request.
                        PkValue = VtIslem.VtDorlezaId("GENTHKHASARBEDELIDETAY",
                                 new KentColumn { ColAd = "ID", ColValue = 0 },
                                 KentIdIslemTuru.IdArttirKeyYok, null,
                                 new List<KentColumn>
                         {
                             new KentColumn { ColAd = "GENTHKHASARBEDELIID", ColValue = pIslem.GenThkHasarBedeliId},
                             new KentColumn { ColAd = "SBTVERGIKALEMIID", ColValue = GenThkHasarBedeliDetayCL.SbtVergiKalemiId},
                             new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                             new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                             new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                             new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                             new KentColumn { ColAd = "LOGISLEMNO", ColValue = GenThkHasarBedeliDetayCL.LogIslemNo }
                         });
                        // The key returned in PkValue.PkValue becomes the item's Id, so the item
                        // carries the new key when GetUpdate is called on it next.
                        GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Id = PkValue.PkValue);
                    }
                    // Runs for new and existing items alike, with one ExecuteNonQuery per accepted
                    // item. A new item reaches this line only after VtDorlezaId has returned its
                    // key.
                    strSQL = GenThkHasarBedeliDetayCL.GetUpdate();                    
                    VtIslem.ExecuteNonQuery(strSQL);
                    // Set only after ExecuteNonQuery returns. If that call throws, the flag stays
                    // unset and the items after it in the list are not processed.
                    GenThkHasarBedeliDetayCL.KayitEdildimi = true;
                }
            }
            // The variable holds the last accepted item. For example, if item A passes the checks
            // and the later item B fails them, A is returned with its Id and KayitEdildimi. If no
            // item passes, the object created at the start comes back.
            return GenThkHasarBedeliDetayCL;
        }
        /// <summary>
        /// Reads the detail whose ID column equals beyanId and copies the same columns as
        /// OkuParentId. Kayit relies on the KayitVarmi flag from this method to tell an existing
        /// row from a new one, so a false flag means no row matched.
        /// </summary>
        public GenThkHasarBedeliDetayCL OkuId(Int64 beyanId)
        {
            var GenThkHasarBedeliDetayCL = new GenThkHasarBedeliDetayCL();
            string SQL = "Select * FROM GENTHKHASARBEDELIDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    GenThkHasarBedeliDetayCL.KayitVarmi = true;
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.GenThkHasarBedeliId = ObjeDonustur.KentDbLong(dt.Rows[i]["GENTHKHASARBEDELIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkTahakkukBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BvkBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SbtVergiKalemiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.BeyanAnaGelirMi = ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANANAGELIRMI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Sira = ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.VergiAdi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIADI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TaksitNo = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Carpan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["CARPAN"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Bolen = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BOLEN"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Tutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVORANI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVTUTARI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Toplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Iptal = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTAL"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.Tahsilat = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILAT"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.KdvDurumu = ObjeDonustur.KentDbString(dt.Rows[i]["KDVDURUMU"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHAKKUKNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.TahakkukBugunMu = ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKBUGUNMU"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    GenThkHasarBedeliDetayCL.SetDegisenler(GenThkHasarBedeliDetayCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return GenThkHasarBedeliDetayCL;
        }
    }
}
