/*
 * Reads, numbers, saves and cancels rows of the BVKTEBIHBARNAMEBASLIK table by building SQL text
 * and running it through VtIslem. OkuId turns one row into a BvkTebligatIhtarnameBaslikCL and
 * loads the linked sicil and address objects through other service classes. OkuKey and
 * KayitKonumlan locate rows by year and TEBLIGATNO. Kayit inserts a new row through
 * VtIslem.VtDorlezaId when the object has no Id, optionally writes a fixed charge through
 * TahakkukYaz, and then runs the object's generated update. Iptal deletes linked
 * BVKTEBIDARICEZAYAZI rows before marking the header cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using Tebligat.Lib.CLib;
using Numarataj.WS.CIslem;

using System.Transactions;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// Holds no fields; each method runs its own queries, so calls share no state beyond the
    /// database.
    /// </summary>
    public class BvkTebligatIhtarnameBaslikCI
    {
       

        public DataSet RuhsatYazdir(long paramRaporID)
        {

            DataSet dsRuhsat = new DataSet();
            string strSQL = "";
            strSQL = "SELECT A.* FROM BVKTEBIHBARNAMEBASLIK A";
            strSQL = strSQL
                     + "  WHERE A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID)
                ;

            DataTable dt = VtIslem.ExecuteReader(strSQL);
            // The table is renamed after the source table so that report code reading the DataSet
            // can address it by that name.
            dt.TableName = "BVKTEBIHBARNAMEBASLIK";
            dsRuhsat.Tables.Add(dt);

            return dsRuhsat;
        }
        /// <summary>
        /// Builds the object for one header ID. When no row matches, a fresh object comes back with
        /// KayitVarmi left at its default, which callers can test.
        /// </summary>
        public BvkTebligatIhtarnameBaslikCL OkuId(long id)
        {
            BvkTebligatIhtarnameBaslikCL paramSicil = new BvkTebligatIhtarnameBaslikCL();

            // DUZENLEYENBILGISI falls back to the ADI of the SERVISKULLANICI row of the first
            // saver when DUZENLEYEN is null. ODEMEKONTROL is the highest BVKTEBODEMEBASLIKID among
            // BVKTEBODEME rows pointing at this header, or null when there are none.
            string strSql = "Select A.*,CASE WHEN A.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) ELSE A.DUZENLEYEN END DUZENLEYENBILGISI,\r\n                                (SELECT MAX(BVKTEBODEMEBASLIKID) FROM BVKTEBODEME WHERE BVKTEBIHBARNAMEBASLIKID=A.ID) AS ODEMEKONTROL  \r\n                                FROM BVKTEBIHBARNAMEBASLIK A WHERE A.ID > 0 "
                + " AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // Each row overwrites every field of the same object, so if more than one row came
                // back only the last one's values remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    #region Kod Alanları...
                    paramSicil.KayitVarmi = true;

                    long randevuId = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    // Each SetDegisenler call receives the value of the assignment inside it, so
                    // the property is set first and that same value is then passed on.
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    
                    paramSicil.SetDegisenler(paramSicil.Yil = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));

                    paramSicil.SetDegisenler(paramSicil.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));

                    // Loads the whole sicil through BvkSicilCI.OkuId, so every OkuId call here
                    // issues at least one more query.
                    paramSicil.SetDegisenler(paramSicil.SicilBilgi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));

                    paramSicil.SetDegisenler(paramSicil.TebligatNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TEBLIGATNO"]));
                    
                    paramSicil.SetDegisenler(paramSicil.BelgeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BELGETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.DuzenlemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMETARIHI"]));
                    // Some column and property names differ: TEBLIGTARIHI fills TebligatTarihi,
                    // VTTARIHI fills VeritabaniTarihi, FIRMAYETSOYADI fills FirmaYekilisiSoyadi
                    // and BVKTEBLIGSEKLIID fills TebligSekli. Keep this mapping in step when
                    // renaming either side.
                    paramSicil.SetDegisenler(paramSicil.TebligatTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.VeritabaniTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VTTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.BolumTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BOLUMTIPI"]));
                    paramSicil.SetDegisenler(paramSicil.PostaUcretiBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTAUCRETIBEYANID"]));
                    paramSicil.SetDegisenler(paramSicil.SicilKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]));

                    paramSicil.SetDegisenler(paramSicil.TcKimlikNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TCKIMLIKNO"]));

                    paramSicil.SetDegisenler(paramSicil.VergiDairesi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIDAIRESI"]));
                    paramSicil.SetDegisenler(paramSicil.VergiNo = ObjeDonustur.KentDbString(dt.Rows[i]["VERGINO"]));
                    paramSicil.SetDegisenler(paramSicil.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    paramSicil.SetDegisenler(paramSicil.Soyadi = ObjeDonustur.KentDbString(dt.Rows[i]["SOYADI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYekilisi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETKILISI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYekilisiSoyadi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETSOYADI"]));
                    paramSicil.SetDegisenler(paramSicil.BabaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["BABAADI"]));
                    paramSicil.SetDegisenler(paramSicil.AnaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ANAADI"]));
                    paramSicil.SetDegisenler(paramSicil.DogumYeri = ObjeDonustur.KentDbString(dt.Rows[i]["DOGUMYERI"]));
                    paramSicil.SetDegisenler(paramSicil.DogumTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DOGUMTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.FirYetkiliYollandiiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["FIRMAYETYOLLANDIMI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYetTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["FIRMAYETTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.ETebligatMi = ObjeDonustur.KentDbInt(dt.Rows[i]["ETEBLIGATMI"]));
                    paramSicil.SetDegisenler(paramSicil.BarkodNo = ObjeDonustur.KentDbString(dt.Rows[i]["BARKODNO"]));
                    paramSicil.SetDegisenler(paramSicil.GonderildigiAdres = ObjeDonustur.KentDbString(dt.Rows[i]["GONDERILDIGIADRES"]));
                    paramSicil.SetDegisenler(paramSicil.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // The address object is loaded only for a positive NUMBAGIMSIZBOLUMID.
                    // Otherwise TebligatAdresi keeps whatever the new object started with.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {
                        paramSicil.SetDegisenler(paramSicil.TebligatAdresi = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    }
                    // Reads the computed DUZENLEYENBILGISI alias rather than the raw DUZENLEYEN
                    // column, so the fallback user name from the query lands in Duzenleyen.
                    paramSicil.SetDegisenler(paramSicil.Duzenleyen = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYENBILGISI"]));
                    paramSicil.SetDegisenler(paramSicil.DuzenleyenUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYENUNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Onaylayan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYAN"]));
                    paramSicil.SetDegisenler(paramSicil.OnaylayanUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYANUNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligAlan = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGALAN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligEden = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGEDEN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligEdenUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGEDENUNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGACIKLAMA"]));
                    // KontrolOdemeId is filled from the ODEMEKONTROL subquery, not from a stored
                    // column of the header.
                    paramSicil.SetDegisenler(paramSicil.KontrolOdemeId = ObjeDonustur.KentDbLong(dt.Rows[i]["ODEMEKONTROL"]));
                    paramSicil.SetDegisenler(paramSicil.IptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDURUMU"])); 
                    paramSicil.SetDegisenler(paramSicil.IptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALACIKLAMA"]));
                    paramSicil.SetDegisenler(paramSicil.IptalTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IPTALTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.TebligDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGDURUMU"]));
                    paramSicil.SetDegisenler(paramSicil.TebligSekli = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"]));
                    paramSicil.SetDegisenler(paramSicil.IadeTebligatGonderilmeyecek = ObjeDonustur.KentDbInt(dt.Rows[i]["IADETEBLIGATGONDERILMEYECEK"]));
                    paramSicil.SetDegisenler(paramSicil.IadeEden = ObjeDonustur.KentDbString(dt.Rows[i]["IADEEDEN"]));
                    paramSicil.SetDegisenler(paramSicil.IadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IADETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.Dayanaklar = ObjeDonustur.KentDbString(dt.Rows[i]["DAYANAKLAR"]));
                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                    #endregion

                }
            }
            return paramSicil;
        }
        /// <summary>
        /// Finds a header by its year and TEBLIGATNO, loads it with OkuId, then adds ReklamDosyaNo,
        /// which OkuId does not set.
        /// </summary>
        public BvkTebligatIhtarnameBaslikCL OkuKey(long yili,long kodu)
        {
            BvkTebligatIhtarnameBaslikCL paramSicil = new BvkTebligatIhtarnameBaslikCL();

            string strSql = "Select ID FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND  YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            strSql += " AND TEBLIGATNO= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // If several IDs matched, each one is loaded in turn and the last one loaded
                    // is kept.
                    paramSicil = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            // Looks up DOSYANO for the loaded sicil with BOLUMTIPI fixed to 4. When no header
            // matched, this still runs, using the BvkSicilId of the empty object created above.
            strSql = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramSicil.BvkSicilId);
            paramSicil.ReklamDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            return paramSicil;
        }
        /// <summary>
        /// Returns the next TEBLIGATNO for a year: one more than the highest positive number
        /// already used. A year whose highest is 41 gets 42, and a year with no positive numbers
        /// gets NVL(NULL,0)+1 = 1.
        /// </summary>
        public long OkuSonKod(long yil)
        {
            BvkTebligatIhtarnameBaslikCL paramTebligatIhtarname = new BvkTebligatIhtarnameBaslikCL();
            long sonKod = 0;

            string strSql = "Select NVL(MAX(TEBLIGATNO),0)+1 AS SONKODU FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND TEBLIGATNO > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil);

            sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

            return sonKod;
        }
        /// <summary>
        /// Treats the object as new only when KayitVarmi is false and Id is 0. If a caller sets
        /// either one, the call becomes an update of the existing ID.
        /// </summary>
        public BvkTebligatIhtarnameBaslikCL Kayit(BvkTebligatIhtarnameBaslikCL paramSicil , ServisIstek paramIstek)

        {
            string strSql = "";

            BvkTebligatIhtarnameBaslikCL paramTebligatIhtarnameBaslik = new BvkTebligatIhtarnameBaslikCL();
            // The instance created above is replaced at once, so the audit fields below are set on
            // paramSicil itself, and that object is what is returned.
            paramTebligatIhtarnameBaslik = paramSicil;

            paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.LogIslemNo = paramSicil.LogIslemNo);
            paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.LinkId = paramIstek.LinkNo);
            paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.SonKayitTarihi = paramIstek.SistemTarih);
            // ILKKAYITKULLANICIID and ILKKAYITTARIHI are handed to SetDegisenlerBosalt before
            // GetUpdate runs. On a new row those two columns are set from paramIstek by the
            // VtDorlezaId call below.
            paramTebligatIhtarnameBaslik.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramTebligatIhtarnameBaslik.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // The address and sicil ids are passed to SetDegisenlerBosalt in the same way, but
            // only when they are zero.
            if (paramTebligatIhtarnameBaslik.NumBagimsizBolumId == 0)
                paramTebligatIhtarnameBaslik.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (paramTebligatIhtarnameBaslik.BvkSicilId == 0)
                paramTebligatIhtarnameBaslik.SetDegisenlerBosalt("BVKSICILID");
            // KayitEdildimi stays false until the final update has run. If any step below throws,
            // the object is left with false.
            paramTebligatIhtarnameBaslik.KayitEdildimi = false;

            if (!paramTebligatIhtarnameBaslik.KayitVarmi && ObjeDonustur.KentLong(paramTebligatIhtarnameBaslik.Id) == 0)
            {
                #region Kayıt İşlemleri...

                KentIdReturn newKentID = new KentIdReturn();
                // Uses IdArttirKeyArttir with YILI and TEBLIGATNO as the key columns. The returned
                // PkValue and UiValue replace Id and TebligatNo, so afterwards both come from this
                // call, not from the caller.
                newKentID = VtIslem.VtDorlezaId(
                    "BVKTEBIHBARNAMEBASLIK", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyArttir,
                new List<KentColumn>() { new KentColumn() {
                ColAd ="YILI",
                ColValue = paramTebligatIhtarnameBaslik.Yil
                },new KentColumn() {
                ColAd ="TEBLIGATNO",
                ColValue = paramTebligatIhtarnameBaslik.TebligatNo
                }},
                new List<KentColumn>() { new KentColumn() {
                ColAd ="BVKSICILID",
                ColValue = paramTebligatIhtarnameBaslik.BvkSicilId
                }, new KentColumn() {
                ColAd = "ILKKAYITKULLANICIID",
                    ColValue = paramIstek.KullaniciId
                }, new KentColumn() {
                ColAd="ILKKAYITTARIHI",
                ColValue = paramIstek.SistemTarih
                },new KentColumn() {
                ColAd = "SONKAYITKULLANICIID",
                    ColValue = paramIstek.KullaniciId
                }, new KentColumn() {
                ColAd="SONKAYITTARIHI",
                ColValue = paramIstek.SistemTarih
                }, new KentColumn() {
                ColAd="LOGISLEMNO",
                ColValue = paramSicil.LogIslemNo
                }

                });
                paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.Id = newKentID.PkValue);
                paramTebligatIhtarnameBaslik.SetDegisenler(paramTebligatIhtarnameBaslik.TebligatNo = ObjeDonustur.KentLong(newKentID.UiValue));
                #endregion


            }

            // A charge is written for BvkSicilId only when OtomatikVergiKalemiEkle is exactly 1.
            // This happens on updates as well as on new rows, and before the header update itself.
            if (paramTebligatIhtarnameBaslik.OtomatikVergiKalemiEkle == 1)
            {
                TahakkukYaz(paramTebligatIhtarnameBaslik.BvkSicilId, paramIstek);
            }

            // GetUpdate builds the SQL from the object's state. It runs for new rows too, after
            // VtDorlezaId has returned the row's Id.
            strSql = paramTebligatIhtarnameBaslik.GetUpdate();

            VtIslem.ExecuteNonQuery(strSql);
            paramTebligatIhtarnameBaslik.KayitEdildimi = true;
            return paramTebligatIhtarnameBaslik;
        }


        /// <summary>
        /// Writes one "Posta Masrafı" charge for a sicil. A beyan is saved first, and its Id then
        /// links a single tahakkuk detail line saved through BvkTahakkukCI.TahakkukKayit.
        /// </summary>
        public void TahakkukYaz(long SicilID, ServisIstek paramIstek)
        {
            // The current tick count becomes a shared LogIslemNo that ties the beyan and every
            // detail line of this call together. Dates below use the local clock, not
            // paramIstek.SistemTarih.
            string LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            GelirBeyanTipleri paramGelirBeyanTipleri = new GelirBeyanTipleri();

            BvkBeyanCL paramBvkBeyanCL = new BvkBeyanCL();

            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BeyanSira = 1);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.Id = 0);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BolgeId = 1);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BeyanTipi = paramGelirBeyanTipleri.BeyanTipi_CesitliGelir);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.SicilId = SicilID);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BeyanTarihi = DateTime.Now);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.KabulTarihi = DateTime.Now);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BeyanSekli = 2);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.BeyanVerilisSekli = 1);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.DosyaNo = 0);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.KayitVarmi = false);
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.Aciklama = "Posta Masrafı");
            paramBvkBeyanCL.SetDegisenler(paramBvkBeyanCL.LogIslemNo = LogIslemNo);
            paramBvkBeyanCL.HedefId = SicilID;
            paramBvkBeyanCL.DetayKod = 0;
            // The saved beyan comes back from BvkBeyanCI.Kayit, and only its Id is used
            // afterwards.
            paramBvkBeyanCL = new BvkBeyanCI().Kayit(paramBvkBeyanCL, paramIstek);
            List<BvkTahakkukDetayCL> bvkTahakkukDetayList = new List<BvkTahakkukDetayCL>();
            BvkTahakkukDetayCL paramBvkTahakkukDetay = new BvkTahakkukDetayCL();
            paramBvkTahakkukDetay = new BvkTahakkukDetayCL();

            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Id = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.TahakkukBaslikId = 0);
            // Every figure on the detail line is fixed in code: VergiKalemiId 303; Matrah,
            // NetMatrah, Vergi, Tutar and Toplam all 9; Muafiyet and Kdv 0; Carpan and Bolen 1.
            // Only Yili and VadeTarihi depend on the current date, and nothing is computed from
            // the header.
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.VergiKalemiId = 303);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.VadeTarihi = DateTime.Now);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.TahakkukSira = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.BeyanAltSira = 1);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Yili = DateTime.Now.Year);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Donem = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.DonemSira = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.TaksitNo = 1);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Carpan = 1);

            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Bolen = 1);

            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Matrah = 9);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Muafiyet = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.NetMatrah = 9);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Vergi = 9);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Tutar = 9);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Kdv = 0);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.Toplam = 9);
            paramBvkTahakkukDetay.SetDegisenler(paramBvkTahakkukDetay.TahakkukTecilBaslikId = 0);

            bvkTahakkukDetayList.Add(paramBvkTahakkukDetay);

            int tahakkukNumarasi = 1;

            string fisNo = "";


            // Copies the shared LogIslemNo onto each line in the list before the list is saved.
            foreach (BvkTahakkukDetayCL bvkTahakkukDetay in bvkTahakkukDetayList)
            {
                bvkTahakkukDetay.SetDegisenler(bvkTahakkukDetay.LogIslemNo = LogIslemNo);
            }

            // Passes tahakkuk number 1, the beyan's Id and the list. The fiş number returned is
            // not passed back to Kayit, since this method returns void.
            fisNo = new BvkTahakkukCI().TahakkukKayit(tahakkukNumarasi, paramBvkBeyanCL.Id, DateTime.Now, bvkTahakkukDetayList, paramIstek);
        }

        /// <summary>
        /// Cancels a header only when its Id is positive. Any other Id gets back a new empty object
        /// with IptalEdildimi left at its default.
        /// </summary>
        public BvkTebligatIhtarnameBaslikCL Iptal(BvkTebligatIhtarnameBaslikCL paramTebligatIhtarnameBaslikCL, ServisIstek paramIstek)
        {
            string strSql = "";
            BvkTebligatIhtarnameBaslikCL paramSicil = new BvkTebligatIhtarnameBaslikCL();
            if (ObjeDonustur.KentLong(paramTebligatIhtarnameBaslikCL.Id) > 0)
            {
                // The current row is read before anything changes, so a failed update can hand it
                // back as it was.
                paramSicil = this.OkuId(paramTebligatIhtarnameBaslikCL.Id);
                // Linked idari yazı rows are deleted before the header update runs, so that delete
                // has already been executed if the update below fails.
                IdariYaziIptal(ObjeDonustur.KentLong(paramTebligatIhtarnameBaslikCL.Id));
                try
                {
                    // Placeholder {2} is used twice, so SONKAYITTARIHI and IPTALTARIHI get the
                    // same SistemTarih. The WHERE value is joined into the format string itself
                    // rather than passed as a format argument.
                    strSql = string.Format(@"UPDATE BVKTEBIHBARNAMEBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1,
                                    IPTALACIKLAMA = {3},
                                    IPTALTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.Id)
                                    , SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.LogIslemNo)
                                    , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                    , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                    , SqlVtIslem.SqlKolonEkle(paramTebligatIhtarnameBaslikCL.IptalAciklama)
                                    );

                    VtIslem.ExecuteNonQuery(strSql);                                                        
                }
                catch (OracleException)
                {
                    // On an OracleException the row read earlier is returned without IptalEdildimi
                    // being set here. Other exception types are not caught.
                    return paramSicil;
                }

                // Success is signalled by a fresh object with only IptalEdildimi set, not by the
                // updated record.
                paramSicil = new BvkTebligatIhtarnameBaslikCL();
                paramSicil.IptalEdildimi = true;
            }

            return paramSicil;

        }
        /// <summary>
        /// Deletes the BVKTEBIDARICEZAYAZI rows whose DETAYTABLOADI is BVKTEBIHBARNAMEBASLIK and
        /// whose BVKTEBIHBARNAMEBASLIKID is ParamID. An ID of zero or less issues no query.
        /// </summary>
        public void IdariYaziIptal(long ParamID)
        {
            string strSql = "";
            if (ObjeDonustur.KentLong(ParamID) > 0)
            {
                strSql = "Delete FROM BVKTEBIDARICEZAYAZI WHERE BVKTEBIHBARNAMEBASLIKID > 0 AND DETAYTABLOADI='BVKTEBIHBARNAMEBASLIK' " +
                    " AND BVKTEBIHBARNAMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(ParamID);
                VtIslem.ExecuteNonQuery(strSql);
            }
        }

        /// <summary>
        /// Steps through one year's headers by TEBLIGATNO for KAYITILK, KAYITONCEKI, KAYITSONRAKI
        /// and KAYITSON. With numbers 3, 5 and 8 stored and paramTebligatNo 5, these give 3, 3, 8
        /// and 8. Only TebligatNo and KayitVarmi are filled, so the full record must be loaded
        /// separately, for example with OkuKey.
        /// </summary>
        public BvkTebligatIhtarnameBaslikCL KayitKonumlan(string paramIslemTuru, long paramYil, long paramTebligatNo)
        {
            BvkTebligatIhtarnameBaslikCL paramTebligatIhtarnameBaslikCL = new BvkTebligatIhtarnameBaslikCL();
            string strSql = "";

            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) +
                    " AND TEBLIGATNO > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) +
                    " AND TEBLIGATNO < " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) +
                " AND TEBLIGATNO > " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBIHBARNAMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) +
                    " AND TEBLIGATNO > 0 ";

            paramTebligatIhtarnameBaslikCL.TebligatNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

            // KayitVarmi is set only for a positive number, so it stays unset whenever the query
            // result converts to zero or less.
            if (paramTebligatIhtarnameBaslikCL.TebligatNo > 0)
                paramTebligatIhtarnameBaslikCL.KayitVarmi = true;

            return paramTebligatIhtarnameBaslikCL;
        }

        /// <summary>
        /// Returns the ID of the BVKTEBIDARICEZAYAZI row linked to ParamID for the given
        /// DETAYTABLOADI, so the same lookup serves any detail table name. NVL only replaces a null
        /// ID inside a matching row; an empty result is converted by ObjeDonustur.KentLong.
        /// </summary>
        public long IdariYaziIDBul(long ParamID,string paramTabloAdi)
        {
            long IdariYaziID = 0;
            string strSql = "Select NVL(ID,0) AS ID FROM BVKTEBIDARICEZAYAZI WHERE ID > 0 AND DETAYTABLOADI=" + SqlVtIslem.SqlKolonEkle(paramTabloAdi) +
            " AND  BVKTEBIHBARNAMEBASLIKID=" + SqlVtIslem.SqlKolonEkle(ParamID);

            IdariYaziID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));

            return IdariYaziID;
        }
    }
}
