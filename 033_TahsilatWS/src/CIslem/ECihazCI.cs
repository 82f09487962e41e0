/*
 * Builds taxpayer registry records (BvkSicilCL) and saves them through BvkSicilCI.Kayit, returning
 * whatever that save returns. KpsSicilKayit fills the record from two identity service queries
 * keyed by one ID number: a composite person registry query and an address query. It then resolves
 * place names to local ids through NumIlceCI and the residence address through NumBagimsizBolumCI.
 * SicilKayit instead copies a few fields from a mobile registry object. In both, every field
 * assignment is paired with a SetDegisenler call carrying the same value, and both fix the
 * taxpayer type to 1 and the registry group to 3; they differ in the KPS-current flag, 1 versus 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kent.Common;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.EMobil.Lib;
using BireyKurum.Lib.CLib;
using ElbeDor.WS.CIslem;
using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
using Numarataj.WS.CIslem;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;
using ElbeDor.Lib;
using BelmeRo.Lib.CIstek;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;


namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// E_Cihaz işlemleri class
    /// </summary>
    public class ECihazCI
    {

        #region MÜkellef (Mükellef Sicil) İşlemleri

        /// <summary>
        /// Tc Kimlik No ile kimlik bilgilerini getirir
        /// </summary>
        /// <param name="TcKimlikNo">Tc Kimlik No</param>
        public BvkSicilCL KpsSicilKayit(long TcKimlikNo, ServisIstek pKontrol)
        {
            // gen only serves as a holder: the query results are copied into gen.kpsSorgu and
            // every later step reads them from there.
            KpsSorguType gen = new KpsSorguType();
            BvkSicilCL lib = new BvkSicilCL();

            BilesikKutukBilgileriSonucu sonuc = new BilesikKutukBilgileriSonucu();
            // The service takes a list of criteria; here the list always holds one criterion
            // carrying the given ID number.
            List<BilesikKutukSorgulaKimlikNoSorguKriteri> kriter = new List<BilesikKutukSorgulaKimlikNoSorguKriteri>();
            BilesikKutukSorgulaKimlikNoSorguKriteri kr = new BilesikKutukSorgulaKimlikNoSorguKriteri();

            kr.KimlikNo = TcKimlikNo;

            kriter.Add(kr);


            sonuc = KpsIslemleriCI.BilesikKutukSorgulaKimlikNoServis(kriter, pKontrol);
            BilesikKutukBilgileri bilgiler = new BilesikKutukBilgileri();
            // When HataBilgisi is set, the result is not read and bilgiler stays a freshly
            // constructed object, so the copies below read from that object instead of
            // SorguSonucu. With no error only the first result is used.
            if (sonuc.HataBilgisi == null)
            {
                bilgiler = sonuc.SorguSonucu[0];
            }
            // The citizen sections (person, ID wallet, TCKK card, temporary ID) and the foreign
            // person section are copied side by side. Which of the two name branches below runs
            // depends on which section has a first name.
            gen.kpsSorgu.KisiBilgisi = bilgiler.TCVatandasiKisiKutukleri.KisiBilgisi;
            gen.kpsSorgu.CuzdanBilgisi = bilgiler.TCVatandasiKisiKutukleri.NufusCuzdaniBilgisi;
            gen.kpsSorgu.TCKKBilgisi = bilgiler.TCVatandasiKisiKutukleri.TCKKBilgisi;
            gen.kpsSorgu.TCGecici = bilgiler.TCVatandasiKisiKutukleri.GeciciKimlikBilgisi;

            gen.kpsSorgu.YabanciKisiBilgisi = bilgiler.YabanciKisiKutukleri.KisiBilgisi;

            KimlikNoileKisiAdresBilgileriSonucu sonuc2 = new KimlikNoileKisiAdresBilgileriSonucu();
            List<KimlikNoileAdresSorguKriteri> kriter2 = new List<KimlikNoileAdresSorguKriteri>();
            // The address query uses the same single-criterion list as the composite query, with
            // the same ID number.
            KimlikNoileAdresSorguKriteri kr2 = new KimlikNoileAdresSorguKriteri();

            kr2.KimlikNo = TcKimlikNo;
            kriter2.Add(kr2);

            // The address query's first result is taken only when a result exists; otherwise the
            // empty record is kept. The address data is used at the end to link the record to a local independent unit.
            sonuc2 = KpsIslemleriCI.KimlikNoSorgulaAdresServis(kriter2, pKontrol);
            KimlikNoileKisiAdresBilgileri adres = new KimlikNoileKisiAdresBilgileri();
            adres = (sonuc2 != null && sonuc2.SorguSonucu != null ? sonuc2.SorguSonucu.FirstOrDefault() : null) ?? adres;
            gen.kpsSorgu.AdresBilgisi = adres;

            // ilce is one holder reused for every place lookup below; each lookup overwrites its
            // İlceBilgi.
            NumIlceType ilce = new NumIlceType();

            // The universal* locals let each value be converted once, then assigned to the record
            // and passed to SetDegisenler in one chained statement.
            long universalint;
            int universalsayi;
            string universalstring;
            DateTime? universaldate;
            // Card data is written first, and later blocks may overwrite some of these fields, so
            // the last source that has a value wins. Kodu and TcKimlikNo are both taken from the
            // card's ID number, not from the TcKimlikNo argument, and only when card data is
            // present.
            if (gen.kpsSorgu.TCKKBilgisi != null)
            {
                lib.Kodu = universalint = ObjeDonustur.KentLong(gen.kpsSorgu.TCKKBilgisi.TCKimlikNo);
                lib.SetDegisenler(universalint);
                lib.TcKimlikNo = universalint = ObjeDonustur.KentLong(gen.kpsSorgu.TCKKBilgisi.TCKimlikNo);
                lib.SetDegisenler(universalint);
                lib.KimlikSeriNo = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.TCKKBilgisi.SeriNo);
                lib.SetDegisenler(universalstring);
                if (gen.kpsSorgu.TCKKBilgisi.SonGecerlilikTarih != null)
                {
                    // Dates are assembled from separate day, month and year parts, each converted
                    // with KentInt and passed in that order to KentTarihOlustur.
                    lib.SonGecerlilikTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.TCKKBilgisi.SonGecerlilikTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.TCKKBilgisi.SonGecerlilikTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.TCKKBilgisi.SonGecerlilikTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }
                if (gen.kpsSorgu.TCKKBilgisi.VerenMakam != null)
                {
                    lib.VerenMakam = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.TCKKBilgisi.VerenMakam);
                    lib.SetDegisenler(universalstring);
                }
            }
            if (gen.kpsSorgu.TCGecici.DuzenlenmeTarih != null)
            {
                lib.KimlikKayitNo = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.TCGecici.BelgeNo);
                lib.SetDegisenler(universalstring);
                lib.KimlikKayitTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.DuzenlenmeTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.DuzenlenmeTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.DuzenlenmeTarih.Yil));
                lib.SetDegisenler(universaldate);
            }
            // A temporary ID expiry date replaces the card's expiry. For example, if both the card
            // and the temporary ID carry an expiry, the record keeps the temporary one.
            if (gen.kpsSorgu.TCGecici.SonGecerlilikTarih != null)
            {
                lib.SonGecerlilikTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.SonGecerlilikTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.SonGecerlilikTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.TCGecici.SonGecerlilikTarih.Yil));
                lib.SetDegisenler(universaldate);
            }
            // A wallet number above zero sets the series and replaces the series number taken from
            // the card with the wallet number. At zero the card's series number stays.
            if (gen.kpsSorgu.CuzdanBilgisi.No > 0)
            {
                lib.KimlikSeri = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.CuzdanBilgisi.Seri);
                lib.SetDegisenler(universalstring);
                lib.KimlikSeriNo = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.CuzdanBilgisi.No);
                lib.SetDegisenler(universalstring);
            }
            // This citizen branch runs only when the citizen record has a first name and the
            // foreign record has none. When both have one, or neither does, neither name branch
            // runs, and only the card, temporary ID, wallet and address data reach the record.
            if (gen.kpsSorgu.KisiBilgisi.TemelBilgisi.Ad != null && gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.Ad == null)
            {
                lib.Adi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.Ad);
                lib.SetDegisenler(universalstring);
                lib.Soyadi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.Soyad);
                lib.SetDegisenler(universalstring);
                lib.BabaAdi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.BabaAd);
                lib.SetDegisenler(universalstring);
                lib.AnaAdi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.AnneAd);
                lib.SetDegisenler(universalstring);
                if (gen.kpsSorgu.KisiBilgisi.TemelBilgisi != null)
                {
                    lib.Cinsiyet = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.Cinsiyet.Kod);
                    lib.SetDegisenler(universalint);
                }
                if (gen.kpsSorgu.KisiBilgisi.DurumBilgisi.MedeniHal != null)
                {
                    lib.MedeniHali = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.DurumBilgisi.MedeniHal.Kod);
                    lib.SetDegisenler(universalint);
                }
                // A status code of 3 sets the death flag to 1; any other code sets it to 0.
                if (gen.kpsSorgu.KisiBilgisi.DurumBilgisi.Durum.Kod == 3)
                {
                    lib.OlumDurumu = universalsayi = 1;
                    lib.SetDegisenler(universalsayi);
                }
                else
                {
                    lib.OlumDurumu = universalsayi = 0;
                    lib.SetDegisenler(universalsayi);

                }
                // dogumyeri
                lib.DogumYeriId = universalint = 0;
                lib.SetDegisenler(universalint);
                lib.DogumYeriTabloKodu = universalint = 0;
                lib.SetDegisenler(universalint);
                // The birth place id and table code are first reset to 0. The birth place name is
                // then looked up with il_il_ulke_OkuKey, and the found record's id and table code
                // replace the zeros.
                lib.DogumYeri = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.DogumYer);
                lib.SetDegisenler(universalstring);
                NumIlceCI numilceci = new NumIlceCI();
                ilce.İlceBilgi = numilceci.il_il_ulke_OkuKey(0, lib.DogumYeri);
                if (ilce != null)
                {
                    lib.DogumYeriId = universalint = ilce.İlceBilgi.Id;
                    lib.SetDegisenler(universalint);
                    lib.DogumYeriTabloKodu = universalint = ilce.İlceBilgi.TabloKodu;
                    lib.SetDegisenler(universalint);
                }

                // The death date is set only when its year part is present; day and month are
                // converted as they come.
                if (gen.kpsSorgu.KisiBilgisi.DurumBilgisi.OlumTarih.Yil != null)
                {
                    lib.OlumTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.DurumBilgisi.OlumTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.DurumBilgisi.OlumTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.DurumBilgisi.OlumTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }
                // The guard and the value both use the person's basic birth date fields.
                if (gen.kpsSorgu.KisiBilgisi.TemelBilgisi.DogumTarih != null)
                {
                    lib.DogumTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.DogumTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.DogumTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.KisiBilgisi.TemelBilgisi.DogumTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }

                // The wallet registration number and issue date override the temporary ID's
                // document number and issue date set earlier, each only when present.
                if (gen.kpsSorgu.CuzdanBilgisi.CuzdanKayitNo != null)
                {
                    lib.KimlikKayitNo = universalstring = gen.kpsSorgu.CuzdanBilgisi.CuzdanKayitNo.ToString();
                    lib.SetDegisenler(universalstring);
                }
                if (gen.kpsSorgu.CuzdanBilgisi.VerilmeTarih.Yil != null)
                {
                    lib.KimlikKayitTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.CuzdanBilgisi.VerilmeTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.CuzdanBilgisi.VerilmeTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.CuzdanBilgisi.VerilmeTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }
                if (gen.kpsSorgu.CuzdanBilgisi.VerildigiIlce != null)
                {
                    // The issuing district's description is upper-cased before the lookup, while
                    // the birth place name is passed as converted. The found record supplies the
                    // id, the name and the table code.
                    ilce.İlceBilgi = numilceci.il_il_ulke_OkuKey(0, ObjeDonustur.KentString(gen.kpsSorgu.CuzdanBilgisi.VerildigiIlce.Aciklama.ToUpper()));
                    if (ilce != null)
                    {
                        lib.KimlikVerildigiYerId = universalint = ilce.İlceBilgi.Id;
                        lib.SetDegisenler(universalint);
                        lib.KimlikVerildigiYer = universalstring = ilce.İlceBilgi.Adi;
                        lib.SetDegisenler(universalstring);
                        lib.KimlikVerildigiYeTablorKodu = universalint = ilce.İlceBilgi.TabloKodu;
                        lib.SetDegisenler(universalint);
                    }
                }
                // Citizens always get this fixed nationality id; the foreign branch takes it from
                // the record's own nationality code instead.
                lib.SbtUyrukId = universalint = 9980;
                lib.SetDegisenler(universalint);
                if (gen.kpsSorgu.CuzdanBilgisi.CuzdanVerilmeNeden != null)
                {
                    lib.KimlikVerililisNedeni = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.CuzdanBilgisi.CuzdanVerilmeNeden.Kod);
                    lib.SetDegisenler(universalint);
                }
            }

            // eger tc kimliklide yok yabanci kişi bilgileri var ise.. onu set ediyoruz...
            if (gen.kpsSorgu.KisiBilgisi.TemelBilgisi.Ad == null && gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.Ad != null)
            {
                // The foreign branch mirrors the citizen branch for name, surname, parents' names,
                // gender, marital state, death flag and birth place, reading from the foreign
                // person record.
                lib.Adi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.Ad);
                lib.SetDegisenler(universalstring);
                lib.Soyadi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.Soyad);
                lib.SetDegisenler(universalstring);
                lib.BabaAdi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.BabaAd);
                lib.SetDegisenler(universalstring);
                lib.AnaAdi = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.AnneAd);
                lib.SetDegisenler(universalstring);
                if (gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi != null)
                {
                    lib.Cinsiyet = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.Cinsiyet.Kod);
                    lib.SetDegisenler(universalint);
                }
                if (gen.kpsSorgu.YabanciKisiBilgisi.DurumBilgisi.MedeniHal != null)
                {
                    lib.MedeniHali = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.DurumBilgisi.MedeniHal.Kod);
                    lib.SetDegisenler(universalint);
                }
                if (gen.kpsSorgu.YabanciKisiBilgisi.DurumBilgisi.Durum.Kod == 3)
                {
                    lib.OlumDurumu = universalsayi = 1;
                    lib.SetDegisenler(universalsayi);
                }
                else
                {
                    lib.OlumDurumu = universalsayi = 0;
                    lib.SetDegisenler(universalsayi);

                }
                // dogumyeri
                lib.DogumYeriId = universalint = 0;
                lib.SetDegisenler(universalint);
                lib.DogumYeriTabloKodu = universalint = 0;
                lib.SetDegisenler(universalint);
                lib.DogumYeri = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.TemelBilgisi.DogumYer);
                lib.SetDegisenler(universalstring);
                NumIlceCI numilceci = new NumIlceCI();
                ilce.İlceBilgi = numilceci.il_il_ulke_OkuKey(0, lib.DogumYeri);
                if (ilce != null)
                {
                    lib.DogumYeriId = universalint = ilce.İlceBilgi.Id;
                    lib.SetDegisenler(universalint);
                    lib.DogumYeriTabloKodu = universalint = ilce.İlceBilgi.TabloKodu;
                    lib.SetDegisenler(universalint);
                }
                // Unlike the citizen branch, the death date is read directly on the foreign record
                // rather than under its status information.
                if (gen.kpsSorgu.YabanciKisiBilgisi.OlumTarih.Yil != null)
                {
                    lib.OlumTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.OlumTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.OlumTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.OlumTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }
                // As in the citizen branch, the guard and the value both use the foreign
                // record's own birth date.
                if (gen.kpsSorgu.YabanciKisiBilgisi.DogumTarih != null)
                {
                    lib.DogumTarihi = universaldate = KentCommon.KentTarihOlustur(ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.DogumTarih.Gun), ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.DogumTarih.Ay), ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.DogumTarih.Yil));
                    lib.SetDegisenler(universaldate);
                }
                // yabancı sicillerinde uyruk bilgisi oradan geliyor.. onu set ediyoruz..
                lib.SbtUyrukId = universalint = ObjeDonustur.KentInt(gen.kpsSorgu.YabanciKisiBilgisi.Uyruk.Kod);
                lib.SetDegisenler(universalint);
                // Residence permit start and end dates become the registration and expiry dates,
                // each converted whole with KentDate. They replace any card or temporary ID dates
                // written earlier, and the source unit's description becomes the issuing
                // authority.
                lib.KimlikKayitTarihi = universaldate = ObjeDonustur.KentDate(gen.kpsSorgu.YabanciKisiBilgisi.IzinBaslangicTarih);
                lib.SetDegisenler(universaldate);
                lib.SonGecerlilikTarihi = universaldate = ObjeDonustur.KentDate(gen.kpsSorgu.YabanciKisiBilgisi.IzinBitisTarih);
                lib.SetDegisenler(universaldate);
                lib.VerenMakam = universalstring = ObjeDonustur.KentString(gen.kpsSorgu.YabanciKisiBilgisi.KaynakBirim.Aciklama);
                lib.SetDegisenler(universalstring);
            }
            // The address number is looked up as a local independent unit only when the address
            // result carries a residence address. The unit is linked only if the returned Id is
            // positive.
            if (gen.kpsSorgu.AdresBilgisi.YerlesimYeriAdresi != null)
            {
                NumBagimsizBolumCL numlib = new NumBagimsizBolumCI().AdresNoOku(ObjeDonustur.KentLong(gen.kpsSorgu.AdresBilgisi.YerlesimYeriAdresi.AdresNo));
                if (numlib.Id > 0)
                {
                    lib.NumBagimsizBolumIdSicil = universalint = numlib.Id;
                    lib.SetDegisenler(universalint);
                }
            }
            // These three values are set on every path, after all lookups and right before the
            // save.
            lib.KpsBilgileriGuncelmi = universalsayi = 1;
            lib.SetDegisenler(universalsayi);
            lib.MukelefTipi = universalint = 1;
            lib.SetDegisenler(universalint);
            lib.SbtSicilGrupId = universalint = 3;
            lib.SetDegisenler(universalint);
            // The record returned by Kayit replaces lib, so the caller receives the saved result
            // rather than the object built here.
            lib = new BvkSicilCI().Kayit(lib,pKontrol);



            return lib;
        }

        /// <summary>
        /// Mükellef Sicil ekler
        /// </summary>
        public BvkSicilCL SicilKayit(EMobilSicilCL SicilClib, ServisIstek pKontrol)
        {
            // Builds a minimal record without any identity service call; only type, group, code,
            // ID number, name and surname are set before saving.
            BvkSicilCL lib = new BvkSicilCL();
            // gTipi serves long values and gAdi serves strings, in the same way as the universal*
            // locals above, so each converted value is assigned and passed to SetDegisenler once.
            long gTipi;
            lib.MukelefTipi = gTipi = 1;
            lib.SetDegisenler(gTipi);
            lib.SbtSicilGrupId = gTipi = 3;
            lib.SetDegisenler(gTipi);
            lib.Kodu = gTipi = ObjeDonustur.KentLong(SicilClib.SicilKodu);
            lib.SetDegisenler(gTipi);
            lib.TcKimlikNo = gTipi = ObjeDonustur.KentLong(SicilClib.TcKimlikNo);
            lib.SetDegisenler(gTipi);
            string gAdi;
            lib.Adi = gAdi = ObjeDonustur.KentString(SicilClib.Adi);
            lib.SetDegisenler(gAdi);
            lib.Soyadi = gAdi = ObjeDonustur.KentString(SicilClib.Soyadi);
            lib.SetDegisenler(gAdi);
            // The KPS-current flag is 0 here, unlike the 1 that KpsSicilKayit sets after filling
            // from the identity services.
            lib.KpsBilgileriGuncelmi = 0;
            lib.SetDegisenler(0);
            lib = new BvkSicilCI().Kayit(lib, pKontrol);
            return lib;
        }

        #endregion
    }
}
