/*
 * Reads and saves the detail lines of a record in GENTHKKESPARACEZALARIDETAY, each line tied to a
 * parent through GENTHKKESPARACEZALARIID. OkuParentId and OkuId run a SELECT that also evaluates
 * the database function FN_PESINODEMEINDIRIMIHESAP for each row, and they map every column plus
 * that computed INDIRIMTUTARI onto one detail object. Kayit walks the detail list of a
 * GenThkKesinlesmemisParaCezalariType and skips lines that fail its checks. For each remaining
 * line it uses OkuId to tell an existing line from a new one, creates new rows through
 * VtIslem.VtDorlezaId to obtain an ID, then sends an UPDATE. Every method returns a single detail
 * object, not a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting.Messaging;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace GenThk.WS.CIslem
{
    public class GenThkKesinlesmemisParaCezalariDetayCI
    {
        #region ARAMA METODLARI
        /// <summary>
        /// Loads detail rows by parent. The value beyanId is matched against
        /// GENTHKKESPARACEZALARIID and is also passed as the first argument of
        /// FN_PESINODEMEINDIRIMIHESAP.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariDetayCL OkuParentId(long beyanId)
        {
            GenThkKesinlesmemisParaCezalariDetayCL _GenThkKesinlesmemisParaCezalariDetayCL = new GenThkKesinlesmemisParaCezalariDetayCL();

            // FN_PESINODEMEINDIRIMIHESAP is evaluated in the database for each row with four
            // arguments: the parent id, the row's SBTVERGIKALEMIID, SYSDATE and the row's TOPLAM.
            // Its result comes back as the INDIRIMTUTARI column read below.
            string SqlSelect = @"Select D.*, FN_PESINODEMEINDIRIMIHESAP(" + beyanId.ToString() + @",SBTVERGIKALEMIID,SYSDATE,TOPLAM) AS INDIRIMTUTARI 
                                FROM GENTHKKESPARACEZALARIDETAY D WHERE D.GENTHKKESPARACEZALARIID = " + SqlVtIslem.SqlKolonEkle(beyanId);

            System.Data.DataTable dtOku = null;
            dtOku = VtIslem.ExecuteReader(SqlSelect);

            if (dtOku.Rows.Count > 0)
            {
                // All matching rows are written into the same object one after another, so the
                // returned object holds the values of the last row in the result. The query has no
                // ORDER BY. KayitVarmi true only says that at least one row matched.
                for (int i = 0; i < dtOku.Rows.Count; i++)
                {
                    _GenThkKesinlesmemisParaCezalariDetayCL.KayitVarmi = true;
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.GenTkKesParaCezalariId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["GENTHKKESPARACEZALARIID"])); //NMERIC(15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKTAHAKKUKDETAYID"])); //NUMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkTahakkukBaslikId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKTAHAKKUKBASLIKID"])); //NUMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkBeyanId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKBEYANID"])); //UMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SbtVergiKalemiId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SBTVERGIKALEMIID"])); //NUMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BeyanAnaGelirMi = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BEYANANAGELIRMI"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Sira = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SIRA"])); //NUMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["TAHAKKUKTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.VergiAdi = ObjeDonustur.KentDbString(dtOku.Rows[i]["VERGIADI"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TaksitNo = ObjeDonustur.KentDbInt(dtOku.Rows[i]["TAKSITNO"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.VadeTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["VADETARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Matrah = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["MATRAH"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Carpan = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["CARPAN"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Bolen = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["BOLEN"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Tutar = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TUTAR"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvOrani = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["KDVORANI"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvTutari = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["KDVTUTARI"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Toplam = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TOPLAM"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Iptal = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["IPTAL"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Tahsilat = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TAHSILAT"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvDurumu = ObjeDonustur.KentDbString(dtOku.Rows[i]["KDVDURUMU"])); //CHAR(1)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukNo = ObjeDonustur.KentDbLong(dtOku.Rows[i]["TAHAKKUKNO"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukBugunMu = ObjeDonustur.KentDbInt(dtOku.Rows[i]["TAHAKKUKBUGUNMU"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IndirimTutari = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["INDIRIMTUTARI"])); //NUMBER (10)
                    // IndirimSonrasiToplam is derived rather than read: it is TOPLAM minus
                    // INDIRIMTUTARI, both converted with KentDbDecimal. Example: TOPLAM 1200.00
                    // and INDIRIMTUTARI 300.00 give 900.00.
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IndirimSonrasiToplam = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TOPLAM"]) - ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["INDIRIMTUTARI"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.LogIslemNo = ObjeDonustur.KentDbString(dtOku.Rows[i]["LOGISLEMNO"])); //VARCHAR2 (20 Byte)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ILKKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SONKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["ILKKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["SONKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.LinkId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["LINKID"])); //NUMBER (20)
                }
            }
            return _GenThkKesinlesmemisParaCezalariDetayCL;
        }
        #endregion

        #region KAYIT METODU
        /// <summary>
        /// Saves each line of pIslem.GenThkKesinlesmemisParaCezalariDetayList under the parent id
        /// pIslem.GenThkKesinlesmemisParaCezalariId. The returned object is the last line that
        /// passed the checks. If no line passes, it is the new empty object created at the start.
        /// If the parent id is missing, it carries only SonucAciklama.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariDetayCL Kayit(GenThkKesinlesmemisParaCezalariType pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            GenThkKesinlesmemisParaCezalariDetayCL _GenThkKesinlesmemisParaCezalariDetayCL = new GenThkKesinlesmemisParaCezalariDetayCL();

            // Guard for a parent id of zero or below: nothing is read or written. The caller gets
            // an object whose SonucAciklama holds the message, while KayitEdildimi is left as
            // constructed.
            if (pIslem.GenThkKesinlesmemisParaCezalariId <= 0)
            {
                _GenThkKesinlesmemisParaCezalariDetayCL.SonucAciklama = "Id tanımlı değil(GenThkHasarBedeliDetayCI_Kayit)";
                return _GenThkKesinlesmemisParaCezalariDetayCL;
            }

            // An empty list skips the loop, so the fresh object from above is returned and no SQL
            // runs.
            for (int i = 0; i < pIslem.GenThkKesinlesmemisParaCezalariDetayList.Count; i++)
            {
                string SqlKomut = "";
                //Boş kayıt kaydetmemesi için.
                if (ObjeDonustur.KentDecimal(pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].Toplam) > 0 && ObjeDonustur.KentIsDate(pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].VadeTarihi) && pIslem.GenThkKesinlesmemisParaCezalariId > 0 && pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].SbtVergiKalemiId > 0)
                {
                    // Reaching here means the line passed four checks: Toplam converts to a value
                    // above zero, VadeTarihi is a date, the parent id is positive and
                    // SbtVergiKalemiId is positive. A failing line is skipped with no message; for
                    // example, Toplam 0 or SbtVergiKalemiId 0 means the line is neither inserted
                    // nor updated.
                    bool Update = false;
                    // Only a line that already carries a positive Id is looked up, and Update
                    // becomes true only if OkuId finds that row. A line whose Id is not in the
                    // table is therefore treated as new, and its Id is replaced by the one
                    // VtDorlezaId returns.
                    if (pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].Id > 0)
                    {
                        _GenThkKesinlesmemisParaCezalariDetayCL = OkuId(pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].Id);
                        if (_GenThkKesinlesmemisParaCezalariDetayCL.KayitVarmi == true) Update = true;
                    }
                    // From here on, the list item itself is the object that is modified and saved.
                    // The result of OkuId above was used only for its KayitVarmi flag.
                    _GenThkKesinlesmemisParaCezalariDetayCL = pIslem.GenThkKesinlesmemisParaCezalariDetayList[i];
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.LogIslemNo = pIslem.GenThkKesinlesmemisParaCezalariDetayList[i].LogIslemNo); //VARCHAR2 (20 Byte)
                    // ILKKAYITKULLANICIID and ILKKAYITTARIHI are passed to SetDegisenlerBosalt
                    // before the UPDATE is generated. For new lines those two columns are written
                    // instead by the VtDorlezaId call below.
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

                    if (Update == false)
                    {
                        // New line: VtDorlezaId receives the table name, the ID column with value
                        // 0, KentIdIslemTuru.IdArttirKeyYok and the starting column values. Its
                        // PkValue is stored as the line's Id, so the UPDATE that follows is
                        // generated from an object carrying that Id.
                        KentIdReturn lastInsert = new KentIdReturn();
                        // The parent id comes from pIslem, not from the line, so a new line is
                        // always created under the parent being saved. The creation and
                        // last-change audit columns both take the same request user and system
                        // date.
                        lastInsert = VtIslem.VtDorlezaId("GENTHKKESPARACEZALARIDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                        {
                            new KentColumn {ColAd="GENTHKKESPARACEZALARIID",         ColValue= pIslem.GenThkKesinlesmemisParaCezalariId},
                            new KentColumn {ColAd="SBTVERGIKALEMIID",                ColValue= _GenThkKesinlesmemisParaCezalariDetayCL.SbtVergiKalemiId},
                            new KentColumn {ColAd="SONKAYITKULLANICIID",             ColValue= pIstek.KullaniciId},
                            new KentColumn {ColAd="SONKAYITTARIHI",                  ColValue= pIstek.SistemTarih},
                            new KentColumn {ColAd="ILKKAYITKULLANICIID",             ColValue= pIstek.KullaniciId},
                            new KentColumn {ColAd="ILKKAYITTARIHI",                  ColValue= pIstek.SistemTarih},
                            new KentColumn {ColAd="LOGISLEMNO",                      ColValue= _GenThkKesinlesmemisParaCezalariDetayCL.LogIslemNo},
                        });

                        _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Id = lastInsert.PkValue);
                    }
                    // The UPDATE runs for new and existing lines alike; for a new line it comes
                    // after the row is created above. Any value that is not in the creation column
                    // list can only be written here.
                    SqlKomut = _GenThkKesinlesmemisParaCezalariDetayCL.GetUpdate();
                    VtIslem.ExecuteNonQuery(SqlKomut);
                    // KayitEdildimi is set on the list item only after its UPDATE has executed.
                    // Lines skipped by the checks keep whatever flag they already had.
                    _GenThkKesinlesmemisParaCezalariDetayCL.KayitEdildimi = true;
                }
            }
            return _GenThkKesinlesmemisParaCezalariDetayCL;
        }
        #endregion
        /// <summary>
        /// Loads one detail row by its own ID column; the parameter named beyanId is that row id.
        /// Kayit calls this only to check KayitVarmi before choosing between creating and updating
        /// a line.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariDetayCL OkuId(long beyanId)
        {
            GenThkKesinlesmemisParaCezalariDetayCL _GenThkKesinlesmemisParaCezalariDetayCL = new GenThkKesinlesmemisParaCezalariDetayCL();

            // Unlike OkuParentId, the discount function receives the row's own
            // GENTHKKESPARACEZALARIID column as its first argument, since no parent id is passed
            // in. The other arguments are the same.
            string SqlSelect = @"Select D.*, FN_PESINODEMEINDIRIMIHESAP(D.GENTHKKESPARACEZALARIID,SBTVERGIKALEMIID,SYSDATE,TOPLAM) AS INDIRIMTUTARI 
                                FROM GENTHKKESPARACEZALARIDETAY D WHERE ID = " + SqlVtIslem.SqlKolonEkle(beyanId);

            System.Data.DataTable dtOku = null;
            dtOku = VtIslem.ExecuteReader(SqlSelect);

            if (dtOku.Rows.Count > 0)
            {
                // As in OkuParentId, each row overwrites the same object. When no row matches,
                // KayitVarmi is never set to true, and Kayit reads that as a new line.
                for (int i = 0; i < dtOku.Rows.Count; i++)
                {
                    _GenThkKesinlesmemisParaCezalariDetayCL.KayitVarmi = true;
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.GenTkKesParaCezalariId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["GENTHKKESPARACEZALARIID"])); //NMERIC(15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKTAHAKKUKDETAYID"])); //NUMBER (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkTahakkukBaslikId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKTAHAKKUKBASLIKID"])); //NUMBER (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BvkBeyanId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BVKBEYANID"])); //UMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SbtVergiKalemiId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SBTVERGIKALEMIID"])); //NUMBER (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.BeyanAnaGelirMi = ObjeDonustur.KentDbLong(dtOku.Rows[i]["BEYANANAGELIRMI"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Sira = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SIRA"])); //NUMERIC (15)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["TAHAKKUKTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.VergiAdi = ObjeDonustur.KentDbString(dtOku.Rows[i]["VERGIADI"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TaksitNo = ObjeDonustur.KentDbInt(dtOku.Rows[i]["TAKSITNO"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.VadeTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["VADETARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Matrah = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["MATRAH"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Carpan = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["CARPAN"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Bolen = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["BOLEN"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Tutar = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TUTAR"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvOrani = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["KDVORANI"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvTutari = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["KDVTUTARI"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Toplam = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TOPLAM"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Iptal = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["IPTAL"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.Tahsilat = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["TAHSILAT"])); //NUMBER (15,2)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.KdvDurumu = ObjeDonustur.KentDbString(dtOku.Rows[i]["KDVDURUMU"])); //CHAR(1)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukNo = ObjeDonustur.KentDbLong(dtOku.Rows[i]["TAHAKKUKNO"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.TahakkukBugunMu = ObjeDonustur.KentDbInt(dtOku.Rows[i]["TAHAKKUKBUGUNMU"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IndirimTutari = ObjeDonustur.KentDbDecimal(dtOku.Rows[i]["INDIRIMTUTARI"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.LogIslemNo = ObjeDonustur.KentDbString(dtOku.Rows[i]["LOGISLEMNO"])); //VARCHAR2 (20 Byte)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ILKKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SONKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["ILKKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["SONKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariDetayCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariDetayCL.LinkId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["LINKID"])); //NUMBER (20)
                }
            }
            return _GenThkKesinlesmemisParaCezalariDetayCL;
        }
    }
}
