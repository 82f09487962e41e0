/*
 * Collects the data for a property-tax declaration printout for one registry record. SicilDoldur
 * copies the registry record, its population-register province and district, its nationality and
 * its residence and workplace address chains onto the criteria object it was given. GridDoldur
 * lists that record's declarations of one type for one tax year. MeskenRaporDoldur builds one
 * report row per declaration id from the year's account record, the declaration and its
 * independent unit. The methods share no state: each one creates its own readers and returns its
 * own result.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using Kent;
using Kent.Common;
using Numarataj.Lib.CIslem;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class EmlakBeyanDokumuSV : IEmlakBeyanDokumuSV
    {
        #region SicilDoldur

        /// <summary>
        /// Looks up the registry record by kriter.SicilKodu, writes into the same kriter instance
        /// and returns it, so the caller's object is changed too. Every address field below walks a
        /// chain of members with no null checks, so both address records must be loaded down to
        /// IlBilgi.
        /// </summary>
        public BeyanDokumuBilgileri SicilDoldur(BeyanDokumuBilgileri kriter)
        {
            BvkSicilCL sicil = new BvkSicilCI().OkuKey(kriter.SicilKodu);
            // Province, district and nationality are read separately by the ids stored on the
            // registry record; only their Adi values are copied.
            NumIlCL nufussIl = new NumIlCI().OkuId(sicil.NumIlIdKimlikNufusKayit);
            NumIlceCL nufussIlce = new NumIlceCI().OkuId(sicil.NumIlceIdKimlikNufusKayit);
            SbtUyrukCL uyruk = new SbtUyrukCI().OkuId(sicil.SbtUyrukId);

            // Both MukellefSicilNo and SicilKodu get the stored record's Kodu, replacing the code
            // the caller passed in.
            kriter.MukellefSicilNo = sicil.Kodu;
            kriter.SicilKodu = sicil.Kodu;
            kriter.SicilTc = sicil.TcKimlikNo;
            kriter.SicilSoyad = sicil.Soyadi;
            kriter.SicilAd = sicil.Adi;
            kriter.SicilBabaAdi = sicil.BabaAdi;
            kriter.SicilAnaAdi = sicil.AnaAdi;
            kriter.SicilDogumYeri = sicil.DogumYeri;
            kriter.SicilAdres = sicil.SicilAdres;
            kriter.SicilDogumTarihi = sicil.DogumTarihi;
            kriter.NufusaKayitliOlduguIl = nufussIl.Adi;
            kriter.NufusaKayitliOlduguIlce = nufussIlce.Adi;
            kriter.Uyruk = uyruk.Adi;
            kriter.KimlikCiltNo = sicil.KimlikCiltNo;
            kriter.KimlikAileSiraNo = sicil.KimlikAileSiraNo;
            kriter.KimlikSiraNo = sicil.KimlikSiraNo;
            kriter.Cinsiyet = sicil.Cinsiyet;

            // Residence fields come from SicilAdresBilgisi: the IckapiNo is on the address itself,
            // while the street, neighbourhood, district and province names are reached through
            // BinaBilgi, CsbmBilgi, MahalleBilgi, KoyBilgi, BucakBilgi, IlceBilgi and IlBilgi.
            kriter.IkametgahMahalleAdi = sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.Adi;
            kriter.IkametgahCaddeSokakAdi = sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.Adi;
            kriter.IkametgahDaireNo = sicil.SicilAdresBilgisi.IckapiNo;
            kriter.IkametgahIl = sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi.Adi;
            kriter.IkametgahIlce = sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.Adi;
            kriter.IkametgahTelefon = sicil.EvTelefonu;

            // Workplace fields follow the same chain, starting from FirmaAdresBilgisi instead.
            kriter.IsyeriMahalleAdi = sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.Adi;
            kriter.IsyeriCaddeSokakAdi = sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.Adi;
            kriter.IsyeriDaireNo = sicil.FirmaAdresBilgisi.IckapiNo;
            kriter.IsyeriIl = sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi.Adi;
            kriter.IsyeriIlce = sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.Adi;
            kriter.IsyeriTelefon = sicil.IsTelefonu;

            // Elden and Posta are reset to empty strings whatever the caller sent.
            kriter.Elden = "";
            kriter.Posta = "";

            return kriter;
        }

        #endregion

        #region GridDoldur

        /// <summary>
        /// secim chooses the declaration type: 1 gives Mesken, 2 gives Arsa, and any other value,
        /// including 0 or 3, gives Arazi. Each branch turns the type into a unit type with
        /// GelirBeyanTipiToBolumTipi, and the query filters on both the unit type and the type
        /// name.
        /// </summary>
        public DataTable GridDoldur(BeyanDokumuBilgileri kriter, int secim)
        {
            int bolumtipi = 0;
            string beyantipi = "";
            if (secim == 1)
            {
                GelirBeyanTipleri gelirBeyanTipleri31 = new GelirBeyanTipleri();
                int beyantipi1 = gelirBeyanTipleri31.BeyanTipi_EmlakMeskenBina;
                bolumtipi = gelirBeyanTipleri31.GelirBeyanTipiToBolumTipi(beyantipi1);
                beyantipi = "Mesken";
            }
            else if (secim == 2)
            {
                GelirBeyanTipleri gelirBeyanTipleri31 = new GelirBeyanTipleri();
                int beyantipi1 = gelirBeyanTipleri31.BeyanTipi_EmlakArsa;
                bolumtipi = gelirBeyanTipleri31.GelirBeyanTipiToBolumTipi(beyantipi1);
                beyantipi = "Arsa";
            }
            else
            {
                GelirBeyanTipleri gelirBeyanTipleri31 = new GelirBeyanTipleri();
                int beyantipi1 = gelirBeyanTipleri31.BeyanTipi_EmlakArazi;
                bolumtipi = gelirBeyanTipleri31.GelirBeyanTipiToBolumTipi(beyantipi1);
                beyantipi = "Arazi";
            }

            // BORC is accrual minus collection minus cancellation; for example, 1000 - 600 - 100
            // gives 300. PAFTA joins pafta, ada and parsel with dashes, such as "12-345-6". The
            // LEFT JOIN to the account view is narrowed by the WHERE match on BVKBEYANID, so only
            // declarations with an account row for the requested year come back. SIRA numbers rows
            // by BEYANSIRA after grouping, while the rows themselves are ordered by BVKBEYANID.
            // SECIM is always 0. bolumtipi is put straight into the text, while the other values
            // go through SqlVtIslem.SqlKolonEkle.
            string strSQLCumle = @"SELECT ROW_NUMBER() OVER (ORDER BY B.BEYANSIRA) SIRA,B.BVKBEYANID, B.BEYANTURUADI, B.BEYANSIRA ,H.YILI,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,B.TAPUCILTNO,B.TAPUSAYFANO,
            (B.TAPUMUDPAFTA || '-' || B.TAPUMUDADA || '-' || B.TAPUMUDPARSEL ) AS PAFTA, B.BEYANKAPANMISMI,B.BEYANADRES,
            H.MUAFIYETTUTARI,(H.TAHAKKUK - H.TAHSILAT - H.IPTAL) BORC,0 SECIM,N.KPSKODU
            FROM V_EMLAKBEYAN B
            LEFT JOIN V_EMLAKBEYANHESAP H ON B.SICILKODU=H.SICILKODU
            LEFT JOIN NUMBAGIMSIZBOLUM N ON B.NUMBAGIMSIZBOLUMID=N.ID
            WHERE B.BVKBEYANID=H.BVKBEYANID
            AND B.BOLUMTIPI=" + bolumtipi + @"
            AND B.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu) + @"
            AND H.YILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + @"
            AND B.BEYANTURUADI=" + SqlVtIslem.SqlKolonEkle(beyantipi) + @"
            GROUP BY B.BVKBEYANID, B.BEYANTURUADI, B.BEYANSIRA ,H.YILI,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,B.TAPUCILTNO,B.TAPUSAYFANO,
            (B.TAPUMUDPAFTA || '-' || B.TAPUMUDADA || '-' || B.TAPUMUDPARSEL ) , B.BEYANKAPANMISMI,B.BEYANADRES,
            H.MUAFIYETTUTARI,(H.TAHAKKUK - H.TAHSILAT - H.IPTAL) ,N.KPSKODU
            ORDER BY B.BVKBEYANID";

            // The empty table is replaced by the one ExecuteReader returns.
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(strSQLCumle);

            dt.TableName = "BEYANBILGILERI";
            return dt;
        }

        #endregion

        #region MeskenRaporDoldur

        /// <summary>
        /// Returns one row per entry of beyanId, in list order, and yili selects the account year;
        /// an empty list gives a table with the columns but no rows. Every declaration id must have
        /// an account record for that year, a declaration and an independent unit with loaded
        /// building data.
        /// </summary>
        public DataTable MeskenRaporDoldur(BeyanDokumuBilgileri kriter, List<long> beyanId, int yili, List<long> kpsKodu)
        {
            DataTable dt = new DataTable();
            // Sira is int and AdaNo and BinaArsaAlani are long, so the values stored in them must
            // convert to those types; all other columns hold strings.
            dt.Columns.Add("Sira", typeof(int));
            dt.Columns.Add("BelediyeAdi", typeof(string));
            dt.Columns.Add("BulunduguKoyMah", typeof(string));
            dt.Columns.Add("CaddeSokak", typeof(string));
            dt.Columns.Add("KapiNo", typeof(string));
            dt.Columns.Add("DaireNo", typeof(string));
            dt.Columns.Add("PaftaNo", typeof(string));
            dt.Columns.Add("AdaNo", typeof(long));
            dt.Columns.Add("ParselNo", typeof(string));
            dt.Columns.Add("CiltNo", typeof(string));
            dt.Columns.Add("SahifeNo", typeof(string));
            dt.Columns.Add("BagimsizBolumNo", typeof(string));
            dt.Columns.Add("BinaArsaAlani", typeof(long));
            dt.Columns.Add("ArsaPayiOrani", typeof(string));
            dt.Columns.Add("InsaatinTuru", typeof(string));
            dt.Columns.Add("InsaatinSinifi", typeof(string));
            dt.Columns.Add("KullanisSekli", typeof(string));
            dt.Columns.Add("InsaatinBitimTarihi", typeof(string));
            dt.Columns.Add("IktisapTarihi", typeof(string));
            dt.Columns.Add("KisitlilikBasTarihi", typeof(string));
            dt.Columns.Add("MuafiyetBasYili", typeof(string));
            dt.Columns.Add("BianaHisseNispeti", typeof(string));
            dt.Columns.Add("BeyanTarRayicBedeli", typeof(string));
            dt.Columns.Add("VergidenMuafOlanMiktar", typeof(string));
            dt.Columns.Add("VergiyeTabiRayicBedel", typeof(string));
            dt.Columns.Add("InsaatM2BirimMaliyeti", typeof(string));
            dt.Columns.Add("BinaninYuzolcumu", typeof(string));
            dt.Columns.Add("BinaInsaatMaliyetBedeli", typeof(string));
            dt.Columns.Add("KaloriferFarki", typeof(string));
            dt.Columns.Add("AsansorFarki", typeof(string));
            dt.Columns.Add("InsaatMaliyetBedeli", typeof(string));
            dt.Columns.Add("AsinmaPayi", typeof(string));
            dt.Columns.Add("AsgariInsaatMaliyetBedeli", typeof(string));
            dt.Columns.Add("AsgariArsaDegeri", typeof(string));
            dt.Columns.Add("AsgariBeyanDegeri", typeof(string));

            // Each pass reads the declaration's account of the year, the declaration and its
            // independent unit for a single declaration id.
            for (int i = 0; i < beyanId.Count; i++)
            {
                // The account record is read by declaration id and year; tapu and emlak both refer
                // to this same object, so the title-deed and valuation fields come from one
                // record.
                BvkBeyanHesapEmlakCL tapu = new BvkBeyanHesapEmlakCI().OkuKey(beyanId[i], yili);
                BvkBeyanHesapEmlakCL emlak = tapu;
                BvkBeyanCL beyan = new BvkBeyanCI().OkuId(beyanId[i]);
                // The unit is read by the declaration's BagimsizBolumId, and the object returned
                // by BagimsizBolumClassDuzenleme replaces it, so the nested BinaBilgi,
                // InsaatTuruBilgi and InsaatSinifiBilgi chains used below are read from that
                // returned object.
                NumBagimsizBolumCL bagimsiz = new NumBagimsizBolumCI().OkuId(beyan.BagimsizBolumId);
                bagimsiz = new NumaratajCI().BagimsizBolumClassDuzenleme(bagimsiz);

                DataRow tprow = dt.NewRow();
                // Sira is the zero-based loop index: the first declaration gets 0, not 1.
                tprow["Sira"] = i;
                tprow["BelediyeAdi"] = "";
                tprow["BulunduguKoyMah"] = bagimsiz.BinaBilgi.CsbmBilgi.MahalleBilgi.Adi;
                tprow["CaddeSokak"] = "";
                // Values for string columns pass through ObjeDonustur.KentString before they are
                // stored.
                tprow["KapiNo"] = ObjeDonustur.KentString(bagimsiz.BinaBilgi.DiskapiNo);
                tprow["DaireNo"] = ObjeDonustur.KentString(bagimsiz.IckapiNo);
                tprow["PaftaNo"] = ObjeDonustur.KentString(tapu.TapuMudPafta);
                // AdaNo and ParselNo are stored without KentString; AdaNo goes into a long column.
                tprow["AdaNo"] = tapu.TapuMudAda;
                tprow["ParselNo"] = tapu.TapuMudParsel;
                tprow["CiltNo"] = ObjeDonustur.KentString(tapu.TapuCiltNo);
                tprow["SahifeNo"] = ObjeDonustur.KentString(tapu.TapuSayfaNo);
                tprow["BagimsizBolumNo"] = ObjeDonustur.KentString(bagimsiz.KatNo);
                tprow["BinaArsaAlani"] = bagimsiz.BinaBilgi.BinaArsaAlani;
                // Formatted as "pay/payda-arsa alanı"; for example, BinaPayi 3, BinaPaydasi 24 and
                // ArsaAlani 600 give "3/24-600".
                tprow["ArsaPayiOrani"] = ObjeDonustur.KentString(bagimsiz.BinaBilgi.BinaPayi) + "/" + ObjeDonustur.KentString(bagimsiz.BinaBilgi.BinaPaydasi) + "-" + ObjeDonustur.KentString(bagimsiz.BinaBilgi.ArsaAlani);
                tprow["InsaatinTuru"] = ObjeDonustur.KentString(bagimsiz.InsaatTuruBilgi.Adi);
                tprow["InsaatinSinifi"] = ObjeDonustur.KentString(bagimsiz.InsaatSinifiBilgi.Adi);
                tprow["KullanisSekli"] = ObjeDonustur.KentString(bagimsiz.BinaBilgi.KullanimTuruBilgi.Adi);
                tprow["InsaatinBitimTarihi"] = ObjeDonustur.KentString(bagimsiz.BinaBilgi.BinaBitisTarihi);
                tprow["IktisapTarihi"] = ObjeDonustur.KentString(tapu.IktisapTarihi);
                tprow["KisitlilikBasTarihi"] = ObjeDonustur.KentString(bagimsiz.BinaBilgi.KisitlilikBaslangicTarihi);
                tprow["MuafiyetBasYili"] = "";
                // Share ratio taken from the account record, for example ArsaPay 1 and ArsaPayda 2
                // give "1/2".
                tprow["BianaHisseNispeti"] = ObjeDonustur.KentString(tapu.ArsaPay) + "/" + ObjeDonustur.KentString(tapu.ArsaPayda);
                tprow["BeyanTarRayicBedeli"] = "";
                tprow["VergiyeTabiRayicBedel"] = ObjeDonustur.KentString(emlak.RayicBedel);
                tprow["InsaatM2BirimMaliyeti"] = "";
                tprow["BinaninYuzolcumu"] = ObjeDonustur.KentString(emlak.BinadistandisaAlani);
                tprow["BinaInsaatMaliyetBedeli"] = ObjeDonustur.KentString(emlak.BinaInsaatMaliyetBedeli);
                tprow["KaloriferFarki"] = ObjeDonustur.KentString(emlak.Kalorifer);
                tprow["AsansorFarki"] = ObjeDonustur.KentString(emlak.Asansor);
                tprow["InsaatMaliyetBedeli"] = ObjeDonustur.KentString(emlak.InsaatMaliyetBedeli);
                tprow["AsinmaPayi"] = ObjeDonustur.KentString(emlak.AsinmaTutari);
                tprow["AsgariInsaatMaliyetBedeli"] = ObjeDonustur.KentString(emlak.InsaatMaliyetFiyati);
                tprow["AsgariArsaDegeri"] = ObjeDonustur.KentString(emlak.ArsaFiyati);
                tprow["AsgariBeyanDegeri"] = ObjeDonustur.KentString(emlak.AsgariBeyanTutari);
                dt.Rows.Add(tprow);
            }


            // The table is returned under this fixed name.
            dt.TableName = "MESKENRAPORBILGILERI";
            return dt;
        }

        #endregion
    }
}
