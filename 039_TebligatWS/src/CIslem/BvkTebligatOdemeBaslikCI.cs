/*
 * Reads, numbers, saves, cancels and queries payment-notice header rows in BVKTEBODEMEBASLIK,
 * building SQL text with SqlVtIslem.SqlKolonEkle and running it through VtIslem. OkuId is the
 * central loader: OkuKey turns a year and notice number into an ID and hands it to OkuId, which
 * also loads the linked sicil, unit address, notice header and delivery-type records through other
 * CI classes. Kayit inserts a row through VtDorlezaId only when the object is neither loaded
 * (KayitVarmi) nor carrying an Id, then in every case writes the tracked fields with GetUpdate.
 * OkuSonKod, OkuSonIlanNo and KayitKonumlan give next numbers and first/previous/next/last
 * navigation within a year. TopluIlanenTebligatSorgula and IlanenTebligatKayitOku return DataSets
 * for bulk announcement-based notices.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using System.Data;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BireyKurum.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using Numarataj.WS.CIslem;
using Tebligat.WS.CIslem;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatOdemeBaslikCI
    {
        /// <summary>
        /// Ruhsat Raporu Yazdirmak icin gerekli metod
        /// </summary>
        /// <param name="paramRaporID"></param>
        /// <returns></returns>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            // Returns a DataSet with one table named BVKTEBODEMEBASLIK holding every column of the
            // row with this ID; when no row matches, the table is simply empty.
            DataSet dsReturn = new DataSet();
            string sql = "SELECT A.* FROM BVKTEBODEMEBASLIK A";
            sql = sql + "  WHERE A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            DataTable dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BVKTEBODEMEBASLIK";
            dsReturn.Tables.Add(dt);
            return dsReturn;
        }
        /// <summary>
        /// Id parametresiyle tebligat odeme baslik kaydini okuyup bilgileri atiyor
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikCL OkuId(long id)
        {
            BvkTebligatOdemeBaslikCL result = new BvkTebligatOdemeBaslikCL();
            // DUZENLEYENBILGISI falls back to the SERVISKULLANICI name of the first-save user when
            // DUZENLEYEN is null. The three subqueries give the highest linked haciz header id,
            // the highest notice header id among this header's payment rows, and the highest
            // BVKTEBHACIZ id; each is null when nothing is linked. A.ID > 0 means OkuId(0) or a
            // negative id finds no row.
            string sql = @"SELECT A.*,CASE WHEN A.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) ELSE A.DUZENLEYEN END DUZENLEYENBILGISI,
                                    (SELECT MAX(ID) FROM BVKTEBHACIZBASLIK WHERE BVKTEBODEMEBASLIKID=A.ID) AS HACIZKONTROL,
                                    (SELECT MAX(BVKTEBIHBARNAMEBASLIKID) FROM BVKTEBODEME WHERE BVKTEBODEMEBASLIKID=A.ID) AS IHBARNAMEKONTROL,
                                    (SELECT MAX(ID) FROM BVKTEBHACIZ WHERE BVKTEBODEMEBASLIKID=A.ID) AS HACIZVARMI
                                    FROM BVKTEBODEMEBASLIK A WHERE A.ID > 0  AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            // With no matching row the fresh object is returned as is, with KayitVarmi at its
            // default. The loop writes every row into the same object, so if more than one came
            // back the last row's values would remain.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    result.KayitVarmi = true;
                    // Each field is assigned inside the SetDegisenler call, which receives the
                    // assigned value; this is the same change tracking that Kayit trims with
                    // SetDegisenlerBosalt before GetUpdate builds its UPDATE.
                    result.SetDegisenler(result.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    result.SetDegisenler(result.Yil = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    result.SetDegisenler(result.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    // Loads the full sicil record with the same BVKSICILID, which costs one
                    // further query for every header loaded.
                    result.SetDegisenler(result.SicilBilgi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));
                    result.SetDegisenler(result.TebligatNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TEBLIGATNO"]));
                    // BvkTebIhtarnameId comes from this row's own column, whereas IhbarnameBilgi
                    // below is loaded from IHBARNAMEKONTROL, taken from the payment rows, so the
                    // two ids can differ.
                    result.SetDegisenler(result.BvkTebIhtarnameId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBIHBARNAMEBASLIKID"]));
                    result.SetDegisenler(result.BelgeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BELGETARIHI"]));
                    result.SetDegisenler(result.DuzenlemeTarihi = ObjeDonustur.KentDbDate((dt.Rows[i]["DUZENLEMETARIHI"])));
                    result.SetDegisenler(result.TebligatTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                    result.SetDegisenler(result.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    result.SetDegisenler(result.VeritabaniTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VTTARIHI"]));
                    result.SetDegisenler(result.BolumTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BOLUMTIPI"]));
                    result.SetDegisenler(result.PostaUcretiBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTAUCRETIBEYANID"]));
                    result.SetDegisenler(result.SicilKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]));
                    result.SetDegisenler(result.TcKimlikNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TCKIMLIKNO"]));
                    result.SetDegisenler(result.VergiDairesi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIDAIRESI"]));
                    result.SetDegisenler(result.VergiNo = ObjeDonustur.KentDbString(dt.Rows[i]["VERGINO"]));
                    result.SetDegisenler(result.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    result.SetDegisenler(result.Soyadi = ObjeDonustur.KentDbString(dt.Rows[i]["SOYADI"]));
                    result.SetDegisenler(result.FirmaYekilisi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETKILISI"]));
                    result.SetDegisenler(result.FirmaYekilisiSoyadi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETSOYADI"]));
                    result.SetDegisenler(result.BabaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["BABAADI"]));
                    result.SetDegisenler(result.AnaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ANAADI"]));
                    result.SetDegisenler(result.DogumYeri = ObjeDonustur.KentDbString(dt.Rows[i]["DOGUMYERI"]));
                    result.SetDegisenler(result.DogumTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DOGUMTARIHI"]));
                    result.SetDegisenler(result.GonderildigiAdres = ObjeDonustur.KentDbString(dt.Rows[i]["GONDERILDIGIADRES"]));
                    result.SetDegisenler(result.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // The unit address is only loaded for a positive unit id; otherwise
                    // TebligatAdresi keeps the value the new object started with.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {
                        result.SetDegisenler(result.TebligatAdresi = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    }
                    // Called on every load, including when no payment row exists and
                    // IHBARNAMEKONTROL is null, with whatever KentDbLong returns for that null.
                    result.SetDegisenler(result.IhbarnameBilgi = new BvkTebligatIhtarnameBaslikCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["IHBARNAMEKONTROL"])));
                    result.SetDegisenler(result.Duzenleyen = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYENBILGISI"]));
                    result.SetDegisenler(result.Onaylayan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYAN"]));
                    result.SetDegisenler(result.TebligAlan = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGALAN"]));
                    result.SetDegisenler(result.TebligEden = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGEDEN"]));
                    result.SetDegisenler(result.TebligAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGACIKLAMA"]));
                    // The delivery-type record and its id are both read from BVKTEBLIGSEKLIID;
                    // TebligSekli is assigned again further down with the same value.
                    result.SetDegisenler(result.TebligSekliBilgi = new BvkTebligSekliCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"])));
                    result.SetDegisenler(result.TebligSekli = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"]));
                    // KontrolHacizId and HacizVarMi come from the subqueries in the SELECT, not
                    // from columns stored on the header.
                    result.SetDegisenler(result.KontrolHacizId = ObjeDonustur.KentDbLong(dt.Rows[i]["HACIZKONTROL"]));
                    result.SetDegisenler(result.HacizVarMi = ObjeDonustur.KentDbInt(dt.Rows[i]["HACIZVARMI"]));
                    result.SetDegisenler(result.PostaTahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTATAHAKKUKDETAYID"]));
                    result.SetDegisenler(result.IptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDURUMU"]));
                    result.SetDegisenler(result.IptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALACIKLAMA"]));
                    result.SetDegisenler(result.IptalTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IPTALTARIHI"]));
                    result.SetDegisenler(result.FirYetkiliYollandiiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["FIRMAYETYOLLANDIMI"]));
                    result.SetDegisenler(result.FirmaYetTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["FIRMAYETTARIHI"]));
                    result.SetDegisenler(result.ETebligatMi = ObjeDonustur.KentDbInt(dt.Rows[i]["ETEBLIGATMI"]));
                    result.SetDegisenler(result.IlanNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ILANNO"]));
                    result.SetDegisenler(result.BarkodNo = ObjeDonustur.KentDbString(dt.Rows[i]["BARKODNO"]));
                    result.SetDegisenler(result.TebligSekli = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"]));
                    result.SetDegisenler(result.TebligDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGDURUMU"]));
                    result.SetDegisenler(result.IadeTebligatGonderilmeyecek = ObjeDonustur.KentDbInt(dt.Rows[i]["IADETEBLIGATGONDERILMEYECEK"]));
                    result.SetDegisenler(result.IadeEden = ObjeDonustur.KentDbString(dt.Rows[i]["IADEEDEN"]));
                    result.SetDegisenler(result.IadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IADETARIHI"]));
                    result.SetDegisenler(result.Dayanaklar = ObjeDonustur.KentDbString(dt.Rows[i]["DAYANAKLAR"]));
                    result.SetDegisenler(result.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    result.SetDegisenler(result.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    result.SetDegisenler(result.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    result.SetDegisenler(result.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    result.SetDegisenler(result.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return result;
        }
        /// <summary>
        /// Yil ve Kodu parametreleriyle okuma islemi
        /// </summary>
        /// <param name="yili"></param>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikCL OkuKey(long yili, long kodu)
        {
            // Looks up the ID for the year and notice number, then loads the full record through
            // OkuId. With no match the empty object is returned; if several rows shared the pair,
            // OkuId would run for each and the last one would be returned.
            BvkTebligatOdemeBaslikCL result = new BvkTebligatOdemeBaslikCL();
            string sql = "Select ID FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND " +
                         " YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql = sql + " AND TEBLIGATNO= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    result = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return result;
        }
        /// <summary>
        /// Yil parametresi icerisindeki son deger ile bir fazlasi yani son kodu donderiyor
        /// </summary>
        /// <param name="yil"></param>
        /// <returns></returns>
        public long OkuSonKod(long yil)
        {
            // Next notice number for the year: NVL(MAX,0)+1. Stored numbers 1, 2 and 5 give 6, and
            // a year with no numbered rows gives 1. Gaps are not reused, and cancelled rows still
            // count because IPTALDURUMU is not filtered.
            long sonDonen = 0;

            string komut = "Select NVL(MAX(TEBLIGATNO),0)+1 AS SONKODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND TEBLIGATNO > 0 " +
                         "AND YILI=" + SqlVtIslem.SqlKolonEkle(yil);

            sonDonen = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));

            return sonDonen;
        }
        /// <summary>
        /// Yil icerisindeki son ilan nonun bir fazlasini donderiyor
        /// </summary>
        /// <param name="yil"></param>
        /// <returns></returns>
        public long OkuSonIlanNo(long yil)
        {
            // Same pattern for announcement numbers: rows whose ILANNO is not positive are
            // ignored, so a year whose highest ILANNO is 3 yields 4, and a year without any yields
            // 1.
            long sonDonen = 0;

            string komut = "Select NVL(MAX(ILANNO),0)+1 AS SONKODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND ILANNO > 0 " +
                         "AND YILI=" + SqlVtIslem.SqlKolonEkle(yil);

            sonDonen = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));

            return sonDonen;
        }

        /// <summary>
        /// Kayit/Guncelleme islemlerini buradan yapiyoruz
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikCL Kayit(BvkTebligatOdemeBaslikCL paramSicil, ServisIstek paramIstek)
        {
            string sql = "";
            BvkTebligatOdemeBaslikCL result = new BvkTebligatOdemeBaslikCL();

            // result is the caller's own object, not a copy, so Id, TebligatNo and the flags set
            // below also appear on paramSicil.
            result = paramSicil;
            // Link number, user and system date from the request are stamped as the last-save
            // audit values on every save.
            result.SetDegisenler(result.LogIslemNo = paramSicil.LogIslemNo);
            result.SetDegisenler(result.LinkId = paramIstek.LinkNo);
            result.SetDegisenler(result.SonKayitKullaniciId = paramIstek.KullaniciId);
            result.SetDegisenler(result.SonKayitTarihi = paramIstek.SistemTarih);
            // Taking the first-save columns out of the tracked set keeps an update from
            // overwriting them; they are written only in the insert below.
            result.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            result.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A zero unit or sicil id is dropped from the update instead of being written to the
            // column as 0.
            if (result.NumBagimsizBolumId == 0)
                result.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (result.BvkSicilId == 0)
                result.SetDegisenlerBosalt("BVKSICILID");
            // KayitEdildimi becomes true only after ExecuteNonQuery returns, so it stays false
            // when the insert or the update throws.
            result.KayitEdildimi = false;
            // Insert only when the object was not loaded and has no Id; a loaded record, or one
            // whose Id is already set, goes straight to the update.
            if ((!result.KayitVarmi) && ObjeDonustur.KentLong(result.Id) == 0)
            {
                KentIdReturn retVal = new KentIdReturn();

                // VtDorlezaId adds the row and hands back both the new primary key (PkValue) and
                // the number it assigned (UiValue). YILI and TEBLIGATNO are passed as the key
                // group for that number.
                retVal = VtIslem.VtDorlezaId("BVKTEBODEMEBASLIK", new KentColumn {ColAd = "ID", ColValue = 0},
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                    {
                        new KentColumn
                        {
                            ColAd = "YILI",
                            ColValue = result.Yil
                        },
                        new KentColumn
                        {
                            ColAd = "TEBLIGATNO",
                            ColValue = result.TebligatNo
                        },
                    },
                    new List<KentColumn>
                    {
                        new KentColumn
                        {
                        // Besides the key group, the new row gets BVKSICILID, both first and last
                        // save user and date, and the log number.
                        ColAd = "BVKSICILID",
                        ColValue = result.BvkSicilId
                        },
                        new KentColumn
                        {
                            ColAd = "ILKKAYITKULLANICIID",
                            ColValue = paramIstek.KullaniciId
                        },
                        new KentColumn
                        {
                            ColAd = "ILKKAYITTARIHI",
                            ColValue = paramIstek.SistemTarih
                        },
                        new KentColumn
                        {
                            ColAd = "SONKAYITKULLANICIID",
                            ColValue = paramIstek.KullaniciId
                        },
                        new KentColumn
                        {
                            ColAd = "SONKAYITTARIHI",
                            ColValue = paramIstek.SistemTarih
                        },
                        new KentColumn
                        {
                            ColAd = "LOGISLEMNO",
                            ColValue = paramSicil.LogIslemNo
                        },
                    });

                // The caller's TebligatNo, for example one taken from OkuSonKod, is replaced by
                // the number VtDorlezaId returned, and Id by the new primary key.
                result.SetDegisenler(result.Id = retVal.PkValue);
                result.SetDegisenler(result.TebligatNo = ObjeDonustur.KentLong(retVal.UiValue));
            }
            // The insert writes only the key, sicil and audit columns, so this UPDATE built from
            // the tracked fields fills in the rest of a new row, and for an existing row it writes
            // the changed fields.
            sql = result.GetUpdate();

            VtIslem.ExecuteNonQuery(sql);
            result.KayitEdildimi = true;
            return result;
        }
        /// <summary>
        /// Iptal islemini yapiyoruz
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikCL Iptal(BvkTebligatOdemeBaslikCL paramSicil, ServisIstek paramIstek)
        {
            // Marks the header cancelled without deleting it. On success it returns a new object
            // whose only meaningful field is IptalEdildimi = true; with Id <= 0 or an
            // OracleException it returns a fresh object with IptalEdildimi at its default.
            // paramSicil is not changed.
            string sql = "";
            BvkTebligatOdemeBaslikCL result = new BvkTebligatOdemeBaslikCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                try
                {
                    // Placeholder {2} appears twice, so IPTALTARIHI and SONKAYITTARIHI get the
                    // same system date from the request.
                    sql = string.Format(@"UPDATE BVKTEBODEMEBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1,
                                    IPTALACIKLAMA = {3},
                                    IPTALTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                    SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                                    SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                    SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih),
                                    SqlVtIslem.SqlKolonEkle(paramSicil.IptalAciklama) 
                                    );
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException)
                {
                    // Only OracleException is caught here; any other exception reaches the caller.
                    return result;
                }
                result = new BvkTebligatOdemeBaslikCL();
                result.IptalEdildimi = true;
            }
            return result;
        }
        /// <summary>
        /// Navigation within a year: KAYITILK gives the smallest positive number, KAYITONCEKI the
        /// largest below paramTebligatNo, KAYITSONRAKI the smallest above it, KAYITSON the largest.
        /// With stored numbers 2, 5 and 9 and current 5, KAYITONCEKI gives 2 and KAYITSONRAKI gives
        /// 9. Only TebligatNo and KayitVarmi are filled; the row itself is not loaded, which OkuKey
        /// can do with the year and this number.
        /// </summary>
        public BvkTebligatOdemeBaslikCL KayitKonumlan(string paramIslemTuru, long paramYil, long paramTebligatNo)
        {
            BvkTebligatOdemeBaslikCL result = new BvkTebligatOdemeBaslikCL();
            string sql = "";

            if (paramIslemTuru == "KAYITILK")
                sql = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                sql = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO < " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);

            if (paramIslemTuru == "KAYITSONRAKI")
                sql = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);

            if (paramIslemTuru == "KAYITSON")
                sql = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBODEMEBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";

            result.TebligatNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

            // KAYITONCEKI has no TEBLIGATNO > 0 filter, but a result of zero or less still leaves
            // KayitVarmi false, as does a query that finds no row.
            if (result.TebligatNo > 0)
                result.KayitVarmi = true;
            return result;
        }
        /// <summary>
        /// Toplu ilanen tebligat icin borc listesini sorguluyor
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikType TopluIlanenTebligatSorgula(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // Two-step query over overdue debts of sicils with TEBLIGATGONDERILMEZ = 1 and KODU >
            // 0. The first query sums debts per sicil into table BVKTEBLIGATBASLIK and applies the
            // debt limits. The second lists the individual debt rows of the sicils that passed
            // into BVKTEBLIGATDETAY, and it runs only when the first query found rows.
            BvkTebligatOdemeBaslikType retVal = new BvkTebligatOdemeBaslikType();
            string sql = "";
            string sql2 = "";
            // EK_SEC is a constant 0 column. The sums are grouped inside subquery h so the outer
            // WHERE can filter on the summed GECIKMELITOPLAM.
            sql = @"select * from ( SELECT 0 EK_SEC, V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADSOYAD,S.ID AS SICILID,
                SUM(V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV, SUM(V.BORCTOPLAM) AS BORCTOPLAM,";

            // With GecikmeTipi 1, FN_GECIKMEHESAP computes the late charge per accrual detail as
            // of GecikmeTarihi, passed as DD/MM/YYYY text. Any other value gives a zero late
            // charge, and GECIKMELITOPLAM then equals BORCTOPLAM.
            if (gelenDegiskenler.GecikmeTipi == 1)
            {
                sql = sql + " SUM(FN_GECIKMEHESAP(V.BVKTAHAKKUKDETAYID, TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ", 'DD/MM/YYYY'))) BORCGECIKME," +
                    "SUM(V.BORCTOPLAM+FN_GECIKMEHESAP(V.BVKTAHAKKUKDETAYID, TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ", 'DD/MM/YYYY'))) AS GECIKMELITOPLAM";
            }
            else
            {
                sql += "  SUM(0) BORCGECIKME,SUM(V.BORCTOPLAM) AS GECIKMELITOPLAM";
            }

            // The text after -- on the WHERE line is an SQL line comment, so Oracle ignores those
            // address conditions and only the conditions on the following line apply.
            sql += @"  FROM V_BVKBORC V 
                        LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID
                        LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID 
                
                        WHERE V.VADETARIHI < SYSDATE --and S.NUMBAGIMSIZBOLUMID IS NULL AND S.NUMBAGIMSIZBOLUMID2 IS NULL AND S.NUMBAGIMSIZBOLUMID3 IS NULL AND S.NUMBAGIMSIZBOLUMID4 IS NULL AND S.ILDISIADRESI IS NULL AND S.DUZADRES IS NULL
                        AND S.TEBLIGATGONDERILMEZ=1  AND S.KODU>0";

            // TebligatTekrari 0 excludes accrual details already on a non-cancelled notice whose
            // TEBLIGDURUMU is 0 or 1; any other value lets them appear again.
            if (gelenDegiskenler.TebligatTekrari == 0)
                sql += @"  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) ";

            // Zero in a sicil code bound means that side has no bound; both bounds are inclusive.
            if (gelenDegiskenler.SicilKodu1 != 0)
                sql = sql + "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);

            if (gelenDegiskenler.SicilKodu2 != 0)
                sql = sql + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

            // V_NUMBAGIMSIZ is left-joined, but a filter on its columns drops debts without a
            // matching unit, because a null column fails the comparison.
            if (gelenDegiskenler.MahalleID != 0)
                sql = sql + "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);

            if (gelenDegiskenler.SokakID != 0)
                sql = sql + "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

            sql += @"  GROUP BY V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI,S.ID ) h
                         where h.BVKSICILID>0 ";

            // The limits are formatted with the invariant culture so the decimal separator is a
            // dot whatever the server locale, for example 1500.5 becomes "1500.5". Both limits are
            // inclusive and apply to the late-charge-included total.
            if (ObjeDonustur.KentDbDecimal(gelenDegiskenler.BslBorcLimiti) > 0)
                sql = sql + "  AND h.GECIKMELITOPLAM>=" + ObjeDonustur.KentDbDecimal(gelenDegiskenler.BslBorcLimiti).ToString(CultureInfo.InvariantCulture);

            if (ObjeDonustur.KentDbDecimal(gelenDegiskenler.BtsBorcLimiti) > 0)
                sql = sql + "  AND h.GECIKMELITOPLAM<=" + ObjeDonustur.KentDbDecimal(gelenDegiskenler.BtsBorcLimiti).ToString(CultureInfo.InvariantCulture);

            sql += @"      ORDER BY h.SICILKODU ";

            DataTable dt1 = VtIslem.ExecuteReader(sql);

            // The summary table is added even when empty, so callers always find
            // BVKTEBLIGATBASLIK, while BVKTEBLIGATDETAY is present only when rows were found.
            dt1.TableName = "BVKTEBLIGATBASLIK";
            retVal.Data.Tables.Add(dt1);

            if (dt1.Rows.Count > 0)
            {
                // Builds a comma-separated list of the summary rows' codes: codes 101, 102 and 205
                // give "101,102,205" once the trailing comma is cut off below. The Rows.Count
                // check guarantees at least one code, so the Substring cannot get a negative
                // length.
                string sicilKodu = "";
                foreach (DataRow d in dt1.Rows)
                {
                    sicilKodu = sicilKodu + d["SICILKODU"] + ",";
                }

                sicilKodu = sicilKodu.Substring(0, sicilKodu.Length - 1);

                // One row per overdue accrual detail, with its due year and instalment joined as
                // TAKSITNO text and a file number from FN_BOLUMTIPIDOSYANO.
                sql2 = @"SELECT S.ID AS BVKSICILID, V.NUMBAGIMSIZBOLUMID, V.VERGIADI, V.VADETARIHI,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.VADEYILI,V.TAHAKKUKTARIHI,
                                    V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                                    V.BVKTAHAKKUKDETAYID,V.SICILKODU , V.SBTVERGIKALEMIID, V.BOLUMTIPI,";

                if (gelenDegiskenler.GecikmeTipi == 1)
                {
                    sql2 = sql2 + "  FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID,TO_CHAR(" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY')) BORCGECIKME";
                }
                else
                {
                    sql2 += "  0 BORCGECIKME";
                }

                sql2 = sql2 + @" , FN_BOLUMTIPIDOSYANO(V.BOLUMTIPI,V.BEYANTIPI,V.SBTBOLGEID,V.BVKSICILID) AS DOSYANO
                                     FROM V_BVKBORC V 
                                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID";

                // Here the unit view is joined as an INNER JOIN, and only when a neighbourhood or
                // street filter is set, so without those filters debts without a unit are not
                // dropped.
                if (gelenDegiskenler.MahalleID != 0 || gelenDegiskenler.SokakID != 0)
                    sql2 = sql2 + "  INNER JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID ";

                sql2 = sql2 + "  WHERE V.VADETARIHI < SYSDATE AND S.TEBLIGATGONDERILMEZ=1 AND S.KODU>0";

                if (gelenDegiskenler.TebligatTekrari == 0)
                    sql2 = sql2 + "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEDETAY OD LEFT JOIN BVKTEBODEMEBASLIK X ON X.ID=OD.BVKTEBODEMEBASLIKID WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1) ) ";

                if (gelenDegiskenler.MahalleID != 0)
                    sql2 = sql2 + "  AND N.MAHALLEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);

                if (gelenDegiskenler.SokakID != 0)
                    sql2 = sql2 + "  AND N.CSBMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

                // Restricting the details to the listed codes carries over the summary's filters,
                // including the debt limits, which this query does not repeat.
                sql2 = sql2 + "  AND " + Tebligat.WS.CRapor.BvkTebligatRaporlarCI.InListesi("S.KODU", sicilKodu);

                if (gelenDegiskenler.SicilKodu2 != 0)
                    sql2 = sql2 + "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);

                // Details are ordered by section type, then due date, then the year/instalment
                // text.
                sql2 += @" 
                        ORDER BY V.BOLUMTIPI, V.VADETARIHI, TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) ";
                DataTable dt2 = VtIslem.ExecuteReader(sql2);

                dt2.TableName = "BVKTEBLIGATDETAY";
                retVal.Data.Tables.Add(dt2);
            }
            return retVal;
        }

        /// <summary>
        /// Yil ve ilan no ile ilanen tebligat kayitlarini okuyor
        /// </summary>
        /// <param name="paramType"></param>
        /// <returns></returns>
        public BvkTebligatOdemeBaslikType IlanenTebligatKayitOku(BvkTebligatOdemeBaslikType paramType)
        {
            // Lists the non-cancelled headers with the given year and announcement number, each
            // with its detail totals summed into table TOPLUILANENTEB and ordered by full name.
            // The LEFT JOIN and NVL let a header without detail rows appear with zero totals.
            BvkTebligatOdemeBaslikType retVal = new BvkTebligatOdemeBaslikType();
            string sql = "";

            // Only aramaYil and aramaIlanNo are read from paramType; because of ILANNO > 0, an
            // announcement number of 0 returns no rows.
            sql = string.Format(@"SELECT  0 EK_SEC, B.ID,B.ILANNO,B.BELGETARIHI,B.TEBLIGACIKLAMA,B.TEBLIGTARIHI,B.BVKTEBLIGSEKLIID,B.YILI,B.SICILKODU,B.BVKSICILID AS SICILID,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADSOYAD,SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,
                SUM(NVL(D.BORCGECIKME,0)) AS BORCGECIKME,SUM(NVL(D.BORCTOPLAM,0)+NVL(D.BORCGECIKME,0)) AS GECIKMELITOPLAM FROM BVKTEBODEMEBASLIK B 
                LEFT JOIN BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID
                WHERE B.ILANNO>0 AND B.IPTALDURUMU=0 AND B.YILI={0} AND B.ILANNO={1}
                GROUP BY  B.ID,B.ILANNO,B.BELGETARIHI,B.TEBLIGACIKLAMA,B.TEBLIGTARIHI,B.BVKTEBLIGSEKLIID,B.YILI,B.SICILKODU,B.BVKSICILID,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI
                ORDER BY B.ADI||' '||B.SOYADI",
            SqlVtIslem.SqlKolonEkle(paramType.aramaYil), SqlVtIslem.SqlKolonEkle(paramType.aramaIlanNo));

            DataTable dt = VtIslem.ExecuteReader(sql);

            dt.TableName = "TOPLUILANENTEB";
            retVal.Data.Tables.Add(dt);

            return retVal;
        }
    }
}
