using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CRapor;
using System.Data;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// Every report method runs the access check first and only then builds its list, so a rejected
    /// request never reaches the database.
    /// </summary>
    public class SrvRapor : ISrvRapor
    {
        public DataTable UnvanListesi(UnvanListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            // Each report receives the whole request type, filters included, and returns the table
            // unchanged.
            return Raporlar.UnvanListesi(gType);
        }

        public DataTable GorevListesi(GorevListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.GorevListesi(gType);
        }

        public DataTable GorevYeriListesi(GorevYeriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.GorevYeriListesi(gType);
        }

        public DataTable GorevSinifListesi(GorevSinifListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.GorevSinifListesi(gType);
        }

        public DataTable FaaliyetTuruListesi(FaaliyetTuruListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.FaaliyetTuruListesi(gType);
        }

        public DataTable MeslekListesi(MeslekListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.MeslekListesi(gType);
        }

        public DataTable SicilGrupListesi(SicilGrupListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.SicilGrupListesi(gType);
        }

        public DataTable SikayetTuruListesi(SikayetTuruListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.SikayetTuruListesi(gType);
        }

        public DataTable UyrukListesi(UyrukListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.UyrukListesi(gType);
        }

        public DataTable CezaMaddesiListesi(CezaMaddesiListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.CezaMaddesiListesi(gType);
        }

        public DataTable KabahatlerMaddesiListesi(KabahatlerMaddesiListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.KabahatlerMaddesiListesi(gType);
        }

        public DataTable AracMarkaListesi(AracMarkaListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.AracMarkaListesi(gType);
        }

        public DataTable MeslekOdaListesi(MeslekOdaListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.MeslekOdaListesi(gType);
        }

        public DataTable ResmiTatilListesi(ResmiTatilListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.ResmiTatilListesi(gType);
        }

        public DataTable BolgeListesi(BolgeListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.BolgeListesi(gType);
        }

        public DataTable BankaListesi(BankaListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.BankaListesi(gType);
        }

        public DataTable FiyatGrubuListesi(FiyatGrubuListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.FiyatGrubuListesi(gType);
        }
        public DataTable VergiKalemiListesi(VergiKalemiListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.VergiKalemiListesi(gType);
        }

        /// <summary>
        /// Takes the same request type as VergiKalemiFiyatlariListesi further down, though each
        /// calls a different report.
        /// </summary>
        public DataTable BeyanTipiVergiKalemiListesi(BeyanTipiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.BeyanTipiVergiKalemiListesi(gType);
        }
        public DataTable InsaatTuruSabitleriListesi(InsaatTuruSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.InsaatTuruSabitleriListesi(gType);
        }
        public DataTable InsaatSinifiSabitleriListesi(InsaatSinifiSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.InsaatSinifiSabitleriListesi(gType);
        }
        public DataTable KullanimTuruSabitleriListesi(KullanimTuruSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.KullanimTuruSabitleriListesi(gType);
        }
        public DataTable AsinmaPayiCetveliSabitleriListesi(AsinmaPayiCetveliSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.AsinmaPayiCetveliSabitleriListesi(gType);
        }
        public DataTable AraziTipiSabitleriListesi(AraziTipiSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.AraziTipiSabitleriListesi(gType);
        }
        public DataTable YapiSinifiSabitleriListesi(YapiSinifiSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.YapiSinifiSabitleriListesi(gType);
        }
        public DataTable YapiGrubuSabitleriListesi(YapiGrubuSabitleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.YapiGrubuSabitleriListesi(gType);
        }
        public DataTable InsaatMaliyetBedelleriListesi(InsaatMaliyetBedelleriListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.InsaatMaliyetBedelleriListesi(gType);
        }
        public DataTable YapiSinifiGrubuFiyatListesi(YapiSinifiGrubuFiyatListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.YapiSinifiGrubuFiyatListesi(gType);
        }
        public DataTable GecikmeOranlariListesi(GecikmeOranlariListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.GecikmeOranlariListesi(gType);
        }
        /// <summary>
        /// Shares BeyanTipiType with the declaration type report above.
        /// </summary>
        public DataTable VergiKalemiFiyatlariListesi(BeyanTipiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.VergiKalemiFiyatlariListesi(gType);
        }
        public DataTable VergiKalemiOdemePlaniListesi(VergiKalemiOdemePlaniListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.VergiKalemiOdemePlaniListesi(gType);
        }
        public DataTable YillikOranListesi(YillikOranListesiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            return Raporlar.YillikOranListesi(gType);
        }
        /// <summary>
        /// Unlike the other report methods this returns a filled type, holding both a region list
        /// and a declaration type table.
        /// </summary>
        public BeyanTipiType BeyanTipi(BeyanTipiType gType)
        {
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            BeyanTipiType tmp = new BeyanTipiType(); 

            // Regions are loaded with fixed filter values, whatever the request holds.
            tmp.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");

            string str = "";
            // Declaration types are the SBTDEGERLER rows in section 1, with name and code aliased
            // to AD and ID for the caller.
            str = @"SELECT ADI AD,KODU ID
                    FROM SBTDEGERLER
                    WHERE BOLUM = 1";
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(str);
            // The table is named so the client can find it by name in the data set.
            dt.TableName = "BEYANTIPI";
            tmp.Data.Tables.Add(dt);

            return tmp;
        }
    }
}
