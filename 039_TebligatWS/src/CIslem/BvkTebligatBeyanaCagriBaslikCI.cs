/*
 * Reads, numbers, saves, cancels and steps through records of the BVKTEBBEYANACAGRIBASLIK table,
 * each keyed by an ID and by a year plus a TEBLIGATNO. OkuId is the central reader: it fills a
 * BvkTebligatBeyanaCagriBaslikCL column by column and pulls linked objects from other services,
 * and OkuKey funnels into it. OkuSonKod and KayitKonumlan only query TEBLIGATNO values within one
 * year. Kayit inserts a row through VtDorlezaId when the object has no ID yet, then writes the
 * object's changes with an update. Iptal marks a row cancelled with a direct UPDATE.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatBeyanaCagriBaslikCI
    {

        /// <summary>
        /// Returns a DataSet holding one table named BVKTEBBEYANACAGRIBASLIK with every column of
        /// the row whose ID matches paramRaporID. The table is empty when nothing matches.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet myDataSet = new DataSet();
            string sqlTxt;
            sqlTxt = @"SELECT A.* FROM BVKTEBBEYANACAGRIBASLIK A";
            sqlTxt += "  WHERE A.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRaporID);
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlTxt);
            // Consumers of the DataSet find the table by this name, so changing it changes what
            // they look up.
            dt.TableName = "BVKTEBBEYANACAGRIBASLIK";
            myDataSet.Tables.Add(dt);
            return myDataSet;
        }

        /// <summary>
        /// Builds the full object for one ID. KayitVarmi is set true only when a row comes back.
        /// With no row, the freshly constructed object is returned unchanged. Each field is paired
        /// with SetDegisenler so the object records it for a later GetUpdate in Kayit.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL OkuId(long id)
        {
            BvkTebligatBeyanaCagriBaslikCL mySet = new BvkTebligatBeyanaCagriBaslikCL();

            // DUZENLEYENBILGISI takes the stored DUZENLEYEN when present. Otherwise it takes ADI
            // from SERVISKULLANICI for the user who first created the row. The A.ID > 0 filter
            // means an id of zero or below never returns a row.
            string sqlTxt = @"Select A.*,CASE WHEN A.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) ELSE A.DUZENLEYEN END DUZENLEYENBILGISI
                                FROM BVKTEBBEYANACAGRIBASLIK A WHERE A.ID > 0  AND A.ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);


            DataTable myTable = null;
            myTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlTxt);

            if (myTable.Rows.Count > 0)
            {
                // Every row writes into the same object, so if more than one row came back, the
                // last row's values would be the ones kept.
                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    mySet.KayitVarmi = true;
                    mySet.Id = ObjeDonustur.KentDbLong(myTable.Rows[i]["ID"]); mySet.SetDegisenler(mySet.Id);
                    mySet.Yil = ObjeDonustur.KentDbLong(myTable.Rows[i]["YILI"]); mySet.SetDegisenler(mySet.Yil);
                    mySet.BvkSicilId = ObjeDonustur.KentDbLong(myTable.Rows[i]["BVKSICILID"]); mySet.SetDegisenler(mySet.BvkSicilId);
                    // SicilBilgi is filled by a separate BvkSicilCI read, so each call to this
                    // method also runs that lookup.
                    mySet.SicilBilgi = (new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(myTable.Rows[i]["BVKSICILID"]))); mySet.SetDegisenler(mySet.SicilBilgi);
                    mySet.TebligatNo = ObjeDonustur.KentDbLong(myTable.Rows[i]["TEBLIGATNO"]); mySet.SetDegisenler(mySet.TebligatNo);
                    mySet.BelgeTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["BELGETARIHI"]); mySet.SetDegisenler(mySet.BelgeTarihi);
                    mySet.DuzenlemeTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["DUZENLEMETARIHI"]); mySet.SetDegisenler(mySet.DuzenlemeTarihi);
                    // The column is TEBLIGTARIHI, not TEBLIGATTARIHI. VeritabaniTarihi below
                    // likewise reads VTTARIHI.
                    mySet.TebligatTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["TEBLIGTARIHI"]); mySet.SetDegisenler(mySet.TebligatTarihi);
                    mySet.IslemTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["ISLEMTARIHI"]); mySet.SetDegisenler(mySet.IslemTarihi);
                    mySet.VeritabaniTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["VTTARIHI"]); mySet.SetDegisenler(mySet.VeritabaniTarihi);
                    mySet.BolumTipi = ObjeDonustur.KentDbLong(myTable.Rows[i]["BOLUMTIPI"]); mySet.SetDegisenler(mySet.BolumTipi);

                    mySet.PostaUcretiBeyanId = ObjeDonustur.KentDbLong(myTable.Rows[i]["POSTAUCRETIBEYANID"]); mySet.SetDegisenler(mySet.PostaUcretiBeyanId);
                    mySet.SicilKodu = ObjeDonustur.KentDbLong(myTable.Rows[i]["SICILKODU"]); mySet.SetDegisenler(mySet.SicilKodu);
                    mySet.TcKimlikNo = ObjeDonustur.KentDbLong(myTable.Rows[i]["TCKIMLIKNO"]); mySet.SetDegisenler(mySet.TcKimlikNo);


                    mySet.VergiDairesi = ObjeDonustur.KentDbString(myTable.Rows[i]["VERGIDAIRESI"]); mySet.SetDegisenler(mySet.VergiDairesi);
                    mySet.VergiNo = ObjeDonustur.KentDbString(myTable.Rows[i]["VERGINO"]); mySet.SetDegisenler(mySet.VergiNo);
                    mySet.Adi = ObjeDonustur.KentDbString(myTable.Rows[i]["ADI"]); mySet.SetDegisenler(mySet.Adi);
                    mySet.Soyadi = ObjeDonustur.KentDbString(myTable.Rows[i]["SOYADI"]); mySet.SetDegisenler(mySet.Soyadi);
                    mySet.FirmaYekilisi = ObjeDonustur.KentDbString(myTable.Rows[i]["FIRMAYETKILISI"]); mySet.SetDegisenler(mySet.FirmaYekilisi);
                    mySet.BabaAdi = ObjeDonustur.KentDbString(myTable.Rows[i]["BABAADI"]); mySet.SetDegisenler(mySet.BabaAdi);
                    mySet.AnaAdi = ObjeDonustur.KentDbString(myTable.Rows[i]["ANAADI"]); mySet.SetDegisenler(mySet.AnaAdi);
                    mySet.DogumYeri = ObjeDonustur.KentDbString(myTable.Rows[i]["DOGUMYERI"]); mySet.SetDegisenler(mySet.DogumYeri);
                    mySet.DogumTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["DOGUMTARIHI"]); mySet.SetDegisenler(mySet.DogumTarihi);
                    mySet.GonderildigiAdres = ObjeDonustur.KentDbString(myTable.Rows[i]["GONDERILDIGIADRES"]); mySet.SetDegisenler(mySet.GonderildigiAdres);
                    mySet.NumBagimsizBolumId = ObjeDonustur.KentDbLong(myTable.Rows[i]["NUMBAGIMSIZBOLUMID"]); mySet.SetDegisenler(mySet.NumBagimsizBolumId);
                    // The address lookup runs only for a positive NUMBAGIMSIZBOLUMID. For 0 or a
                    // missing value, TebligatAdresi keeps whatever the new object started with.
                    if (ObjeDonustur.KentDbLong(myTable.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {
                        mySet.TebligatAdresi = (new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(myTable.Rows[i]["NUMBAGIMSIZBOLUMID"]))); mySet.SetDegisenler(mySet.TebligatAdresi);
                    }
                    // Duzenleyen is read from the computed DUZENLEYENBILGISI column, not from
                    // DUZENLEYEN directly, so it can hold the creating user's name.
                    mySet.Duzenleyen = ObjeDonustur.KentDbString(myTable.Rows[i]["DUZENLEYENBILGISI"]); mySet.SetDegisenler(mySet.Duzenleyen);
                    mySet.Onaylayan = ObjeDonustur.KentDbString(myTable.Rows[i]["ONAYLAYAN"]); mySet.SetDegisenler(mySet.Onaylayan);
                    mySet.TebligAlan = ObjeDonustur.KentDbString(myTable.Rows[i]["TEBLIGALAN"]); mySet.SetDegisenler(mySet.TebligAlan);
                    mySet.TebligEden = ObjeDonustur.KentDbString(myTable.Rows[i]["TEBLIGEDEN"]); mySet.SetDegisenler(mySet.TebligEden);
                    mySet.TebligAciklama = ObjeDonustur.KentDbString(myTable.Rows[i]["TEBLIGACIKLAMA"]); mySet.SetDegisenler(mySet.TebligAciklama);
                    // TebligSekliBilgi is fetched for every row without a positive-id check. The
                    // raw BVKTEBLIGSEKLIID is also kept in TebligSekli.
                    mySet.TebligSekliBilgi = new BvkTebligSekliCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(myTable.Rows[i]["BVKTEBLIGSEKLIID"])); mySet.SetDegisenler(mySet.TebligSekliBilgi);
                    mySet.TebligSekli = ObjeDonustur.KentDbLong(myTable.Rows[i]["BVKTEBLIGSEKLIID"]); mySet.SetDegisenler(mySet.TebligSekli);

                    mySet.IptalDurumu = ObjeDonustur.KentDbInt(myTable.Rows[i]["IPTALDURUMU"]); mySet.SetDegisenler(mySet.IptalDurumu);
                    mySet.IptalAciklama = ObjeDonustur.KentDbString(myTable.Rows[i]["IPTALACIKLAMA"]); mySet.SetDegisenler(mySet.IptalAciklama);
                    mySet.IptalTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["IPTALTARIHI"]); mySet.SetDegisenler(mySet.IptalTarihi);
                    mySet.TebligDurumu = ObjeDonustur.KentDbInt(myTable.Rows[i]["TEBLIGDURUMU"]); mySet.SetDegisenler(mySet.TebligDurumu);
                    mySet.TebligSekli = ObjeDonustur.KentDbLong(myTable.Rows[i]["BVKTEBLIGSEKLIID"]); mySet.SetDegisenler(mySet.TebligSekli);
                    mySet.IadeTebligatGonderilmeyecek = ObjeDonustur.KentDbInt(myTable.Rows[i]["IADETEBLIGATGONDERILMEYECEK"]); mySet.SetDegisenler(mySet.IadeTebligatGonderilmeyecek);
                    mySet.IadeEden = ObjeDonustur.KentDbString(myTable.Rows[i]["IADEEDEN"]); mySet.SetDegisenler(mySet.IadeEden);
                    mySet.IadeTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["IADETARIHI"]); mySet.SetDegisenler(mySet.IadeTarihi);
                    mySet.LogIslemNo = ObjeDonustur.KentDbString(myTable.Rows[i]["LOGISLEMNO"]); mySet.SetDegisenler(mySet.LogIslemNo);
                    mySet.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(myTable.Rows[i]["ILKKAYITKULLANICIID"]); mySet.SetDegisenler(mySet.IlkKayitKullaniciId);
                    mySet.SonKayitKullaniciId = ObjeDonustur.KentDbLong(myTable.Rows[i]["SONKAYITKULLANICIID"]); mySet.SetDegisenler(mySet.SonKayitKullaniciId);
                    mySet.IlkKayitTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["ILKKAYITTARIHI"]); mySet.SetDegisenler(mySet.IlkKayitTarihi);
                    mySet.SonKayitTarihi = ObjeDonustur.KentDbDate(myTable.Rows[i]["SONKAYITTARIHI"]); mySet.SetDegisenler(mySet.SonKayitTarihi);

                    mySet.LinkId = ObjeDonustur.KentDbLong(myTable.Rows[i]["LINKID"]); mySet.SetDegisenler(mySet.LinkId);

                }
            }
            return mySet;
        }

        /// <summary>
        /// Finds a record by its year and TEBLIGATNO, then reloads it in full through OkuId. If no
        /// row matches, an empty object comes back, whose KayitVarmi was never set by this method.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL OkuKey(long yili, long kodu)
        {
            BvkTebligatBeyanaCagriBaslikCL mySet = new BvkTebligatBeyanaCagriBaslikCL();

            string sqlTxt = @"Select ID FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND  YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yili);
            sqlTxt += " AND TEBLIGATNO= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable myTable = null;
            myTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlTxt);

            if (myTable.Rows.Count > 0)
            {
                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    // Only the ID is selected here, so every other field, including the linked
                    // objects, comes from OkuId.
                    mySet = OkuId(Kent.Common.ObjeDonustur.KentLong(myTable.Rows[i]["ID"]));
                }
            }
            return mySet;
        }

        /// <summary>
        /// Returns the next free TEBLIGATNO for a year. It takes the largest positive number
        /// already used and adds one. For example, with 3, 7 and 41 in use it returns 42, and for a
        /// year with no positive numbers NVL turns the missing maximum into 0, giving 1.
        /// </summary>
        public long OkuSonKod(long yil)
        {

            long kodu = 0;
            string sqlTxt = @"Select NVL(MAX(TEBLIGATNO),0)+1 AS SONKODU FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND TEBLIGATNO > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil);
            kodu = Kent.Common.ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sqlTxt));
            return kodu;
        }
        /// <summary>
        /// Saves one record and reports the outcome in KayitEdildimi and SonucAciklama. A new
        /// object (KayitVarmi false and Id 0) is first inserted through VtDorlezaId. After that,
        /// every save, new or existing, runs the update built by GetUpdate.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL Kayit(BvkTebligatBeyanaCagriBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlTxt = "";
            BvkTebligatBeyanaCagriBaslikCL myset = new BvkTebligatBeyanaCagriBaslikCL();
            myset = paramSicil;

            myset.LogIslemNo = paramSicil.LogIslemNo; myset.SetDegisenler(myset.LogIslemNo);
            // LinkId, SonKayitKullaniciId and SonKayitTarihi always come from the request,
            // overriding whatever the caller put in the object.
            myset.LinkId = paramIstek.LinkNo; myset.SetDegisenler(myset.LinkId);
            myset.SonKayitKullaniciId = paramIstek.KullaniciId; myset.SetDegisenler(myset.SonKayitKullaniciId);
            myset.SonKayitTarihi = paramIstek.SistemTarih; myset.SetDegisenler(myset.SonKayitTarihi);
            // The first-save columns are passed to SetDegisenlerBosalt here. For new rows, the
            // insert below supplies ILKKAYITKULLANICIID and ILKKAYITTARIHI directly.
            myset.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            myset.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A zero NumBagimsizBolumId or BvkSicilId is also passed to SetDegisenlerBosalt, by
            // column name, before the update is built.
            if (myset.NumBagimsizBolumId == 0) myset.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (myset.BvkSicilId == 0) myset.SetDegisenlerBosalt("BVKSICILID");

            myset.KayitEdildimi = false;
            // Both conditions must hold. An object loaded by OkuId has KayitVarmi true, so it
            // skips the insert even if its Id is later cleared.
            if (!myset.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(myset.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn myReturn = new BelmeRo.WS.Vt.KentIdReturn();

                // IdArttirKeyArttir is passed with YILI and TEBLIGATNO as the key columns. The
                // second list gives the columns written with the new row, including both first and
                // last save user and time. This call is outside the try block below, so an
                // exception here reaches the caller instead of setting SonucAciklama.
                myReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKTEBBEYANACAGRIBASLIK",
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                                                                    BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                                                                    new List<BelmeRo.WS.Vt.KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = myset.Yil }, 
                                                                        new BelmeRo.WS.Vt.KentColumn { ColAd = "TEBLIGATNO", ColValue = myset.TebligatNo }}, 
                                                                    new List<BelmeRo.WS.Vt.KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKSICILID", ColValue = myset.BvkSicilId }, 
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo } });


                // PkValue becomes the new ID and UiValue the TEBLIGATNO. The caller's TebligatNo
                // can therefore differ from the number actually stored.
                myset.Id = myReturn.PkValue; myset.SetDegisenler(myset.Id);
                myset.TebligatNo = Kent.Common.ObjeDonustur.KentLong( myReturn.UiValue); myset.SetDegisenler(myset.TebligatNo);
            }
            // GetUpdate builds its SQL from the values recorded through SetDegisenler, including
            // the Id and TebligatNo just set for a new row.
            sqlTxt = myset.GetUpdate();
            try
            {
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlTxt);
            }
            catch (Exception ex)
            {
                myset.KayitEdildimi = false;
                myset.SonucAciklama = ex.Message;
                return myset;
            }
            myset.KayitEdildimi = true;
            return myset;
        }

        /// <summary>
        /// Marks a record cancelled. It sets IPTALDURUMU to 1 and stores the caller's
        /// IptalAciklama, the request user and the request time. With an Id of 0 or less nothing is
        /// run, and a new empty object is returned.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL Iptal(BvkTebligatBeyanaCagriBaslikCL paramTebligatIhtarnameBaslikCL, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            BvkTebligatBeyanaCagriBaslikCL myset = new BvkTebligatBeyanaCagriBaslikCL();
            if (Kent.Common.ObjeDonustur.KentLong(paramTebligatIhtarnameBaslikCL.Id) > 0)
            {

                // The stored record is read first, so a failed cancel returns it with
                // IptalEdildimi false and the error text.
                myset = OkuId(paramTebligatIhtarnameBaslikCL.Id);
                string sqlTxt = "";
                try
                {
                    // Only the cancel and last-save columns are changed. IPTALTARIHI and
                    // SONKAYITTARIHI both take the request's SistemTarih.
                    sqlTxt = $@"UPDATE BVKTEBBEYANACAGRIBASLIK
                                    SET 
                                    LOGISLEMNO = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.LogIslemNo)},
                                    SONKAYITKULLANICIID = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)},
                                    SONKAYITTARIHI = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)},
                                    IPTALDURUMU = 1,
                                    IPTALACIKLAMA = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.IptalAciklama)},
                                    IPTALTARIHI = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)}
                                    WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.Id);

                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery( sqlTxt);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    myset.IptalEdildimi = false;
                    myset.SonucAciklama = ex.Message;
                    return myset;
                }
                // On success the loaded record is discarded. The caller gets a blank object whose
                // only meaningful field is IptalEdildimi true.
                myset = new BvkTebligatBeyanaCagriBaslikCL();
                myset.IptalEdildimi = true;

            }

            return myset;
        }
        /// <summary>
        /// Steps through records of one year by TEBLIGATNO. KAYITILK gives the smallest positive
        /// number, KAYITSON the largest, KAYITONCEKI the largest below paramTebligatNo, and
        /// KAYITSONRAKI the smallest above it. Only TebligatNo and KayitVarmi are filled, so
        /// callers load the full record with OkuKey.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL KayitKonumlan(string paramIslemTuru, long paramYil, long paramTebligatNo)
        {
            BvkTebligatBeyanaCagriBaslikCL mySet = new BvkTebligatBeyanaCagriBaslikCL();
            string sqlTxt = "";
            if (paramIslemTuru == "KAYITILK") sqlTxt = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            // Example: with numbers 3, 5 and 9 in the year and paramTebligatNo 5, this query gives
            // 3, while KAYITSONRAKI below gives 9.
            if (paramIslemTuru == "KAYITONCEKI") sqlTxt = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSONRAKI") sqlTxt = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSON") sqlTxt = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBBEYANACAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            mySet.TebligatNo = Kent.Common.ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sqlTxt));
            // A positive number is taken to mean a neighbouring record exists. Otherwise
            // KayitVarmi is left as the new object set it.
            if (mySet.TebligatNo > 0) mySet.KayitVarmi = true;

            return mySet;
        }
    }
}
