/*
 * Values property-tax declarations year by year and queries related declaration, debt and parcel
 * data from an Oracle database. Results come back as DataTables, or as an
 * EmlakBeyanTahakkukHesaplamaKriteri whose IslemSonuc is set to true with a message in
 * IslemSonucAciklama when a check fails. EmlakBeyanHesaplama turns yearly rate, street-price,
 * building-cost, land-price and depreciation tables into a tax base and a tax amount per year.
 * EmlakBeyanTahakkukHesaplama then splits the stored yearly tax into two-instalment rows for each
 * tax item, and EmlakBeyanTahakkukCezaHesaplama derives penalty rows from the same stored yearly
 * tax. The class has no fields, so calls share nothing but the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;

using BelmeRo;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using Emlak.Lib.CLib;



namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Holds only methods. Each method builds its own lookups and SQL on every call, so an instance
    /// can be created per request and discarded.
    /// </summary>
    public class EmlakBeyanTahakkukCI
    {

        ///<summary>
        /// EMLAK beyanlarında beyan türüunun varmı kontrolu
        /// Beyan türü sınıflandırılma type class içerisninde tuttuk
        /// Input: paremetre1 : beyan türü,
        /// Output: (True:false)
        ///</summary>
        public Boolean EmlakBeyanTipiVarmi(int pBeyanTipi)
        {
            // A fresh GelirBeyanTipleri instance supplies the three accepted codes. Any other
            // value, including 0 or a negative number, makes the method return false.
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri tip = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();

            // The three inequalities are joined with AND, so the method returns false only when
            // the value matches none of the codes. A match on any one code falls through to true.
            if (pBeyanTipi != tip.BeyanTipi_EmlakMeskenBina && pBeyanTipi != tip.BeyanTipi_EmlakArsa && pBeyanTipi != tip.BeyanTipi_EmlakArazi)
            {
                return false;
            }
            return true;
        }

        ///<summary>
        /// EMLAK beyanlarında beyan döneminde mi kontrolu (1986'dan 2026'ya kadar dört yılda bir)
        /// Input: paremetre1 : Yılı
        /// Output: (True:false)
        ///</summary>
        public Boolean EmlakBeyanHesapDonemBasiMi(int pYili)
        {
            // Only these eleven years count as the start of a valuation period, one every four
            // years from 1986 to 2026. For example, 2022 gives true, 2023 gives false, and any
            // year after 2026 gives false. EmlakBeyanHesaplama calls this once per loop year to
            // decide whether the period-start tax base rules apply.
            if (pYili == 1986) return true;
            else if (pYili == 1990) return true;
            else if (pYili == 1994) return true;
            else if (pYili == 1998) return true;
            else if (pYili == 2002) return true;
            else if (pYili == 2006) return true;
            else if (pYili == 2010) return true;
            else if (pYili == 2014) return true;
            else if (pYili == 2018) return true;
            else if (pYili == 2022) return true;
            else if (pYili == 2026) return true;
            return false;
        }

        ///<summary>
        /// EMLAK sabit vergi id degerlerinin tutulduğu parametrelerin getiriyor
        /// Input: 
        /// Output:String
        ///</summary>
        public string EmlakSabitVergiKalemIdleri ()
        {
            // Reads the general parameter record on every call, so a change in the database shows
            // up on the next call without any caching.
            Emlak.Lib.CLib.EmlakGenelParametreCL emlakGenelParametreCL= new EmlakGenelParametreCI().Oku();
            string sTemp = "";
            // Builds a parenthesised, comma-separated list of six item ids in a fixed order:
            // building, plot, land, earthquake, extra tax, cultural asset. For example, ids
            // 5,6,7,8,9,10 give "(5,6,7,8,9,10)". This shape passes the digits, commas, spaces and
            // parentheses check in EmlakBeyanTahakkukDetayOku, so the string can be handed
            // straight to its sVergiler argument as an IN list.
            sTemp = "(" + emlakGenelParametreCL.BinaId.ToString() + "," + emlakGenelParametreCL.ArsaId.ToString() + "," + emlakGenelParametreCL.AraziId.ToString() + "," + emlakGenelParametreCL.Deprem1999Id.ToString() + "," + emlakGenelParametreCL.EkVergi2003Id.ToString() + "," + emlakGenelParametreCL.KulturVarligiId.ToString() + ")";
            return sTemp;
        }

        ///<summary>
        /// Boş arsa alanı; eski programda özel olarak kullanılmış, veritabanına işlenmemiştir
        ///</summary>
        public decimal BosArsaalani(long Numbinaid, long BagimsizBolumId)
        {            
            decimal numAlan = 0;

            string sSql = "";

            // Selects the database function FN_EMLAKBEYANBOSALAN from DUAL, so a single scalar
            // comes back. The building id is written with ToString, while the unit id goes through
            // SqlKolonEkle.
            sSql = "SELECT FN_EMLAKBEYANBOSALAN(" + Numbinaid.ToString() + "," + SqlVtIslem.SqlKolonEkle(BagimsizBolumId) + ") BOSARSAALANI FROM DUAL  ";
            // The scalar is converted with KentDecimal before it is returned. TopluBeyanKopyalama
            // calls the same database function inside its own SQL, both as a column and as a
            // filter.
            numAlan = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(sSql));
            return numAlan;
        }


        ///<summary>
        /// EMLAK sabit ceza-vergi kalemi id degerlerinin tutulduğu parametrelerin getiriyor
        /// Input: 
        /// Output:String
        ///</summary>
        public string EmlakSabitCezaVergiKalemIdleri()
        {
            Emlak.Lib.CLib.EmlakGenelParametreCL emlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
            string sTemp = "";
            // Same shape as EmlakSabitVergiKalemIdleri, but with three penalty item ids in a fixed
            // order. For example, ids 40,41,42 give "(40,41,42)", which can also be used as an IN
            // list.
            sTemp = "(" + emlakGenelParametreCL.UsulsuzlukId.ToString() + "," + emlakGenelParametreCL.Usulsuzluk2Id.ToString() + "," + emlakGenelParametreCL.VergiZayiCezaId.ToString() + ")";
            return sTemp;
        }

        ///<summary>
        /// Eski programda özel olarak kullanılmış ek tahakkuk vergi kalemleri listesi
        ///</summary>
        public DataTable EmlakTahakkukEkleVergiKalemiListe()
        {
            DataTable dt = new DataTable();

            string sTemp;
            // The id list is built here, but the query below does not splice it in. Only the join
            // and the BEYANTIPI filter decide which items come back.
            sTemp = EmlakSabitVergiKalemIdleri();
            string sSql = "";
            // Joins the extra-accrual table to the tax item table on SBTVERGIKALEMIID. Only rows
            // with a positive id and BEYANTIPI 1 are kept, and the result is ordered by item code,
            // so each returned row carries the item's ID, KODU and ADI.
            sSql = " SELECT V.ID, V.KODU, V.ADI \r\n" +
                "                      FROM SBTEKTAKKUKVERGIKALEMI B, SBTVERGIKALEMI V \r\n" +
                "                      WHERE B.ID > 0 \r\n" +
                "                            AND B.SBTVERGIKALEMIID = V.ID \r\n" +
                "                            AND B.BEYANTIPI = 1  \r\n" +
                "                       ORDER BY V.KODU  ";

            dt = VtIslem.ExecuteReader(sSql);
            // The table name is set before returning so that callers and serialisation can
            // identify the result.
            dt.TableName = "EMLAKVERGIGENEL";
            return dt;
        }

        ///<summary>
        /// GIB için hedefid yazıldı ve eski program bu şekilde çalışrıldı
        /// Beyan da bagımsızid Numaratajda barulanbina ve bağımsızid olmadı nedne 
        /// acık olmadı vpar ve kat kolonları kullanıldı tutarsız bir durumdu
        ///</summary>
        public Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri EmlakBeyanHesaplama(Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri pIslem, string _kurumLisans)
        {
            // The result object. Every validation failure returns it early with IslemSonuc = true
            // and a message. On success IslemSonuc is left untouched, TableSonuc holds one row per
            // year, and UyariMesaji collects missing-parameter warnings for each year.
            Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri cls = new Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri();

            // The general parameters drive several later steps: the earliest computable year, the
            // thousand-truncation switch, the period-start mode, and the new-building and land
            // exemption ids.
            Emlak.Lib.CLib.EmlakGenelParametreCL emlakGenelParametreCL = new EmlakGenelParametreCI().Oku();

            Emlak.Lib.CLib.BvkBeyanHesapEmlakCL beyanHesapEmlakGecCL = new Emlak.Lib.CLib.BvkBeyanHesapEmlakCL();

            // The taxpayer record is looked up by SicilKodu. Its Id is needed only by the land
            // exemption query, which sums exemptions already used on this taxpayer's other
            // declarations.
            BireyKurum.Lib.CLib.BvkSicilCL csSicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(ObjeDonustur.KentLong(pIslem.SicilKodu));
            // The declaration is loaded by BeyanId. Its Id is the key for reading the previous
            // year's stored values, and a positive Id makes each year's period value follow the
            // carried tax base.
            BireyKurum.Lib.CLib.BvkBeyanCL csBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(ObjeDonustur.KentLong(pIslem.BeyanId));

            // Start years at or below the configured floor are raised to the floor. For example,
            // with GeriDonukHesapYili 2015, a request from 2010 starts at 2015. If the end year is
            // earlier than the floor, the start/end check further down then rejects the request.
            if (pIslem.BslYili <= emlakGenelParametreCL.GeriDonukHesapYili)
            {
                pIslem.BslYili = emlakGenelParametreCL.GeriDonukHesapYili;
            }


            // In mode "G" the calculation runs from the raw values supplied by the caller rather
            // than from a stored declaration. BtsYili is forced to BslYili, so the loop runs for
            // exactly one year, and RayicBedel is 0, so no declared value can lift the tax base.
            if (pIslem.GecBeyanHesaplama.Equals("G"))
            {
                pIslem.BtsYili = pIslem.BslYili;
                beyanHesapEmlakGecCL.BeyanTuru = pIslem.GecHesapBeyanTuru;
                beyanHesapEmlakGecCL.IktisapTarihi = pIslem.GecHesapIktisapTarihi;
                beyanHesapEmlakGecCL.BinaBitisTarihi = pIslem.BinaBitisTarihi;
                beyanHesapEmlakGecCL.ArsaAlani = pIslem.GecHesapArsaAlani;
                beyanHesapEmlakGecCL.DistandisaAlani = pIslem.GecHesapDistanDisaAlani;
                beyanHesapEmlakGecCL.RayicBedel = 0;
                beyanHesapEmlakGecCL.InsaatMaliyetBedeliTuru = pIslem.GecHesapInsaatMaliyetBedeliTuru;
                // BolgeId and HedefId are overwritten only on the in-memory declaration object
                // loaded above. Nothing here writes them back to the database.
                csBeyan.BolgeId = pIslem.GecHesapBolgeId;
                csBeyan.HedefId = pIslem.GecHesapNumBagimsizId;
                beyanHesapEmlakGecCL.SbtInsaatTuruId = pIslem.SbtInsaatTuruId;
                beyanHesapEmlakGecCL.SbtInsaatSinifiId = pIslem.SbtInsaatSinifiId;
                beyanHesapEmlakGecCL.SbtKullanimTuruId = pIslem.SbtKullanimTuruId;
                beyanHesapEmlakGecCL.SbtAraziTipiId = pIslem.SbtAraziTipiId;
                beyanHesapEmlakGecCL.KisitlilikBaslangicTarihi = pIslem.KisitlilikBaslangicTarihi;
                beyanHesapEmlakGecCL.KisitlilikBitisTarihi = pIslem.KisitlilikBitisTarihi;
                beyanHesapEmlakGecCL.AsansorVarmi = pIslem.AsansorVarmi;
                beyanHesapEmlakGecCL.KaloroferVarmi = pIslem.KaloroferVarmi;
                beyanHesapEmlakGecCL.HazineArazisiMi = pIslem.HazineArazisiMi;
            }

            // Outside mode "G" the caller's stored declaration detail is used as given. Its type
            // must be one of the four building, plot or land types, and its acquisition date must
            // parse, because the acquisition year feeds the period-start rule.
            if (pIslem.GecBeyanHesaplama.Equals("G") == false)
            {
                beyanHesapEmlakGecCL = pIslem.beyanHesapyEmlakCL;
                if (beyanHesapEmlakGecCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina && beyanHesapEmlakGecCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina2 && beyanHesapEmlakGecCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arsa && beyanHesapEmlakGecCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arazi)
                {
                    cls.IslemSonuc = true;
                    cls.IslemSonucAciklama = "Beyan türü(11-12-21-31) tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanHesaplama)";
                    return cls;
                }
                if (beyanHesapEmlakGecCL.IktisapTarihi.KentIsDate() == false)
                {
                    cls.IslemSonuc = true;
                    cls.IslemSonucAciklama = "Emlak beyan iktisap tarihi tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanHesaplama)";
                    return cls;
                }
            }

            // The address unit is read by the caller's BagimsizBolumId. Its BinaBilgi supplies the
            // street id, the plot type and the land type used for pricing.
            Numarataj.Lib.CLib.NumBagimsizBolumCL numBagimsizCL = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(pIslem.BagimsizBolumId);

            if (numBagimsizCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanHesaplama)";
                return cls;
            }
            // The order of checks matters: this runs after the floor adjustment, so a floor above
            // the end year is caught here.
            if (pIslem.BslYili > pIslem.BtsYili)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Başlangıç yılı, Bitiş yılından büyük olamaz";
                return cls;
            }
            // Start years below 1970 are rejected, even though the message text names 1986.
            if (pIslem.BslYili < 1970)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return cls;
            }
            // End years above 2030 are rejected.
            if (pIslem.BtsYili > 2030)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Bitiş yılı 2030 küçük olamaz";
                return cls;
            }
            // The address unit is passed through BagimsizBolumClassDuzenleme, and the returned
            // object replaces the original. All later BinaBilgi reads use the adjusted copy.
            numBagimsizCL = new Numarataj.Lib.CIslem.NumaratajCI().BagimsizBolumClassDuzenleme(numBagimsizCL);

            // The columns form the output schema. Each loop year adds one row, filled from the
            // local values of that year, and callers read these columns by name, so renaming one
            // changes the contract.
            DataTable dtTahakkuk = new DataTable();
            dtTahakkuk.Columns.Add("YILI", typeof(Int32));
            dtTahakkuk.Columns.Add("INSAATMALIYETFIYATI", typeof(Decimal));
            dtTahakkuk.Columns.Add("INSAATMALIYETBEDELI", typeof(Decimal));
            dtTahakkuk.Columns.Add("KALORIFERTUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ASANSORTUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("INSAATTOPLAMMALIYETI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ASINMATUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("BINAINSAATMALIYETBEDELI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ARSAFIYATI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ARSABEDELI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ASGARIBEYANTUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ARAZIFIYATI", typeof(Decimal));
            dtTahakkuk.Columns.Add("ARAZITUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("RAYICBEDEL", typeof(Decimal));
            dtTahakkuk.Columns.Add("HESAPLANANVERGIMATRAHI", typeof(Decimal));
            dtTahakkuk.Columns.Add("HESAPLANANVERGIMUAFIYETI", typeof(Decimal));
            dtTahakkuk.Columns.Add("VERGIMATRAHI", typeof(Decimal));
            dtTahakkuk.Columns.Add("VERGITUTARI", typeof(Decimal));
            dtTahakkuk.Columns.Add("TAKSIT1", typeof(Decimal));
            dtTahakkuk.Columns.Add("TAKSIT2", typeof(Decimal));
            dtTahakkuk.Columns.Add("MUAFKISITLILIK", typeof(Decimal));
            dtTahakkuk.Columns.Add("MUAFEMEKLI", typeof(Decimal));
            dtTahakkuk.Columns.Add("MUAFYENIBINA", typeof(Decimal));
            dtTahakkuk.Columns.Add("MUAFARAZI", typeof(Decimal));
            dtTahakkuk.Columns.Add("MUAFBEYAN", typeof(Decimal));

            dtTahakkuk.TableName = "EMLAKBEYANHESAPLA";

            string sSql = "";
            // When MatrahYuvarlama is 1, tax bases for 2012 and later are cut down to whole
            // thousands before the rate is applied.
            int KatsayiYuvarlama = emlakGenelParametreCL.MatrahYuvarlama;
            long nBeyanId; nBeyanId = csBeyan.Id;
            long nBolgeId; nBolgeId = pIslem.GecHesapBolgeId;
            // The acquisition year matters only under period-start mode 0. In the acquisition year
            // a higher declared value may replace the computed value.
            int nIktisapTarihiYili; nIktisapTarihiYili = beyanHesapEmlakGecCL.IktisapTarihi.KentDateYil();
            Decimal numArsaAlani; numArsaAlani = beyanHesapEmlakGecCL.ArsaAlani.KentDecimal();
            Decimal numDistanDisaAlani; numDistanDisaAlani = beyanHesapEmlakGecCL.DistandisaAlani.KentDecimal();
            // Declared market value. Before the loop this is the caller's value; inside the loop
            // it is overwritten each year with the final tax base, so from the second year on it
            // means the previous year's base.
            Decimal numRayic; numRayic = beyanHesapEmlakGecCL.RayicBedel.KentDecimal();
            int iInsaatMaliyetTuru; iInsaatMaliyetTuru = beyanHesapEmlakGecCL.InsaatMaliyetBedeliTuru.KentInt();
            long nBeyanTuruId; nBeyanTuruId = beyanHesapEmlakGecCL.BeyanTuru;
            long n1KullanimTuruId; n1KullanimTuruId = beyanHesapEmlakGecCL.SbtKullanimTuruId;
            long nInsaatTuruId; nInsaatTuruId = beyanHesapEmlakGecCL.SbtInsaatTuruId;
            long nInsaatSinifiId; nInsaatSinifiId = beyanHesapEmlakGecCL.SbtInsaatSinifiId;
            // Street prices are looked up by the street id stored for valuation. When that id is
            // 0, the unit's ordinary street id is used instead.
            long nCsbmId; nCsbmId = numBagimsizCL.BinaBilgi.NumEmlakFiyatCSBMID;
            if (nCsbmId == 0) { nCsbmId = numBagimsizCL.BinaBilgi.NumCsbmid; }
            long nAraziTipiId; nAraziTipiId = beyanHesapEmlakGecCL.SbtAraziTipiId;
            // For units whose plot type is 2, the land type of the building record overrides the
            // one in the declaration. This decides which land price is read for the year.
            if (numBagimsizCL.BinaBilgi.ArsaTipi == 2) nAraziTipiId = numBagimsizCL.BinaBilgi.SbtAraziTipiId;
            // The construction type is read once. Its AsinmaGrupKodu selects the depreciation
            // table, so all years share the same band values and only the building's age changes.
            SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL cLInsaatTuru = new SabitTanitimlar.WS.CIslem.SbtInsaatTuruCI().OkuId(nInsaatTuruId);
            int iAsinmaGrupKodu; iAsinmaGrupKodu = cLInsaatTuru.AsinmaGrupKodu;
            Int32 iKaloriferVarmi; iKaloriferVarmi = beyanHesapEmlakGecCL.KaloroferVarmi.KentInt();
            Int32 iAsansorVarmi; iAsansorVarmi = beyanHesapEmlakGecCL.AsansorVarmi.KentInt();
            Int32 iHazineArazisiMi; iHazineArazisiMi = beyanHesapEmlakGecCL.HazineArazisiMi;
            // A non-zero RayicdenmiArtacak stops two later steps from pulling the tax base back
            // down to the computed value.
            int iRayicdenmiArtacak; iRayicdenmiArtacak = pIslem.RayicdenmiArtacak;

            // Holds the previous year's final base at the start of each year, but only for a
            // declaration with a positive id. It is used by period-start mode 1.
            Decimal numDonemRayic = 0;
            // With Devir 1, the caller's declared value seeds the carried base. The first year can
            // then be raised from it by the yearly increase rate instead of from the stored
            // previous-year value.
            Decimal numSonrakiYilMatrah = 0; if (pIslem.Devir == 1) numSonrakiYilMatrah = numRayic;
            // The year counter starts one below the first year because the loop increments it
            // before use. The same value is used to read the stored record of the year before the
            // range.
            int iYili = pIslem.BslYili - 1;

            BvkBeyanHesapEmlakCL beyanHesapEmlakESCL = new BvkBeyanHesapEmlakCI().OkuKey(nBeyanId, iYili);
            // The previous year's stored market value. It seeds the carried base only when nothing
            // else did and the year has a positive increase rate.
            Decimal numEskiRayicBedel; numEskiRayicBedel = beyanHesapEmlakESCL.RayicBedel;

            // Runs once per year from BslYili to BtsYili inclusive. For example, 2020 to 2022
            // gives three iterations and three rows; the only exit is the break once the year
            // passes BtsYili.
            while (true)
            {
                iYili += 1;

                if (iYili > pIslem.BtsYili)
                {
                    break;
                }

                // All per-year amounts restart at 0. A lookup that finds no price leaves its part
                // of the value at 0 instead of carrying over the previous year.
                Decimal numInsaatMaliyetFiyati = 0;
                Decimal numInsaatMaliyetBedeli = 0;
                Decimal numKaloroferMaliyetiTutari = 0;
                Decimal numAsansorMaliyetiTutari = 0;
                Decimal numInsaatToplamMaliyeti = 0;
                Decimal numAsinmaTutariY = 0;
                Decimal numBinaYeniDegeri = 0;
                Decimal numArsaFiyati = 0;
                Decimal numArsaBedeli = 0;
                Decimal numAraziFiyati = 0;
                Decimal numAraziBedeli = 0;
                Decimal numBinaArsaRayicBedel = 0;
                Decimal numHesaplananVergiMatrahi = 0;
                Decimal numEsasMatrah = 0;
                Decimal numHesaplananVergiMuafiyeti = 0;
                Decimal numVergiMatrahi = 0;
                Decimal numVergiTutari = 0;

                // Yearly rates are read by year. A missing record only adds a warning further
                // down, and the calculation continues with whatever values the object holds.
                SabitTanitimlar.Lib.CLib.SbtYillikOranlarCL yillikOranlarCL = new SabitTanitimlar.WS.CIslem.SbtYillikOranlarCI().OkuKey(iYili);

                Decimal numVergiOrani = 0;
                // The per-mille rate is chosen by declaration type: 11 housing, 12 other building,
                // 21 plot, 31 land. Any other type keeps a rate of 0, so no tax is computed for
                // that year.
                if (nBeyanTuruId == 11) numVergiOrani = yillikOranlarCL.EmlakVergiMeskenOrani;
                if (nBeyanTuruId == 12) numVergiOrani = yillikOranlarCL.EmlakVergiBinaOrani;
                if (nBeyanTuruId == 21) numVergiOrani = yillikOranlarCL.EmlakVergiArsaOrani;
                if (nBeyanTuruId == 31) numVergiOrani = yillikOranlarCL.EmlakVergiAraziOrani;

                // The street price per square metre is looked up by year and street. It prices the
                // plot share of a building and the whole of a plot declaration.
                SabitTanitimlar.Lib.CLib.SbtMahalleCsbmFiyatlariCL sbtMahalleCsbmFiyatlariCL = new SabitTanitimlar.WS.CIslem.SbtMahalleCsbmFiyatlariCI().OkuKey(iYili, nCsbmId);
                numArsaFiyati = sbtMahalleCsbmFiyatlariCL.Fiyati;

                // The construction cost record is keyed by year, usage type, construction type and
                // construction class. A missing record yields prices that the positive-price check
                // below ignores.
                SabitTanitimlar.Lib.CLib.SbtInsaatMaliyetBedeliCL sbtInsaatMaliyetBedeliCL = new SabitTanitimlar.WS.CIslem.SbtInsaatMaliyetBedeliCI().OkuKey(iYili, n1KullanimTuruId, nInsaatTuruId, nInsaatSinifiId);

                SabitTanitimlar.Lib.CLib.SbtAraziTipiFiyatlariCL sbtAraziTipiFiyatlariCL = new SabitTanitimlar.WS.CIslem.SbtAraziFiyatlariCI().OkuKey(iYili, nAraziTipiId);
                // The land price is looked up by year and land type. It prices land declarations
                // and the plot share of buildings whose plot type is not 1.
                numAraziFiyati = sbtAraziTipiFiyatlariCL.Fiyati;

                // hesaplama periodu yılı asınma payı hesaplanýyor
                SabitTanitimlar.Lib.CLib.SbtAsinmaPayiCL SbtAsinmaPayiCL = new SabitTanitimlar.WS.CIslem.SbtAsinmaPayiCI().OkuKey(iAsinmaGrupKodu);

                // Evaluated once per year and reused by both period-start blocks further down.
                bool bDonemBasiMi = EmlakBeyanHesapDonemBasiMi(iYili);

                // Copies the carried base, which is the previous year's final base after the first
                // iteration, into the period value. This happens only when the declaration has a
                // positive id.
                if (nBeyanId > 0) numDonemRayic = numRayic;
                // Baþlangýç YIL BAZINDA BÝNAARSA HESAPLAMASI
                if (nBeyanTuruId == 11 || nBeyanTuruId == 12)
                {
                    // inþaat maliyet fiyatý
                    if (iInsaatMaliyetTuru == 1) numInsaatMaliyetFiyati = sbtInsaatMaliyetBedeliCL.AsgariBedeli;
                    if (iInsaatMaliyetTuru == 2) numInsaatMaliyetFiyati = sbtInsaatMaliyetBedeliCL.AzamiBedeli;
                    if (iInsaatMaliyetTuru == 3) numInsaatMaliyetFiyati = sbtInsaatMaliyetBedeliCL.OrtalamaBedeli;

                    // The price was chosen above by InsaatMaliyetTuru: 1 minimum, 2 maximum, 3
                    // average. Any other type leaves 0, so the building adds nothing and only the
                    // plot share is valued. Only positive prices are rounded.
                    if(numInsaatMaliyetFiyati>0)numInsaatMaliyetFiyati=KentCommon.KentSayiYuvarla(numInsaatMaliyetFiyati, Kent.Common.YuvarlamaSekli.Arthmetik, 2);

                    // BİNA INSAAT MALİYET BEDELİ
                    numInsaatMaliyetBedeli = numDistanDisaAlani * numInsaatMaliyetFiyati;
                    // Building cost is the outside area times the unit price. For example, 100 m²
                    // at 2,000 gives 200,000.00.
                    numInsaatMaliyetBedeli = KentCommon.KentSayiYuvarla(numInsaatMaliyetBedeli, YuvarlamaSekli.Arthmetik, 2);

                    // BİNA Kalorifer Maliyeti
                    if (numInsaatMaliyetBedeli > 0 && yillikOranlarCL.KaloriferOrani > 0 && iKaloriferVarmi == 1)
                    {
                        // The heating surcharge is added only when cost, rate and the heating flag
                        // are all set. For example, 200,000 at 5% gives 10,000.00.
                        numKaloroferMaliyetiTutari = numInsaatMaliyetBedeli * (yillikOranlarCL.KaloriferOrani / 100);
                        numKaloroferMaliyetiTutari = KentCommon.KentSayiYuvarla(numKaloroferMaliyetiTutari, YuvarlamaSekli.Arthmetik, 2);
                    }

                    // BİNA ASANSOR MALİYETİ
                    if (numInsaatMaliyetBedeli > 0 && yillikOranlarCL.AsansorOrani > 0 && iAsansorVarmi == 1)
                    {
                        // The lift surcharge follows the same rule. For example, 200,000 at 3%
                        // gives 6,000.00.
                        numAsansorMaliyetiTutari = numInsaatMaliyetBedeli * (yillikOranlarCL.AsansorOrani / 100);
                        numAsansorMaliyetiTutari = KentCommon.KentSayiYuvarla(numAsansorMaliyetiTutari, YuvarlamaSekli.Arthmetik, 2);
                    }

                    // toplam maliyet hesaplama
                    numInsaatToplamMaliyeti = numInsaatMaliyetBedeli + numKaloroferMaliyetiTutari + numAsansorMaliyetiTutari;
                    // The total cost is the base cost plus both surcharges. Continuing the
                    // example: 200,000 + 10,000 + 6,000 = 216,000.00.
                    numInsaatToplamMaliyeti = KentCommon.KentSayiYuvarla(numInsaatToplamMaliyeti, YuvarlamaSekli.Arthmetik, 2);

                    // asinma tutarý
                    if (Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.BinaBitisTarihi) > 0)
                    {
                        int binayili;
                        // Building age is the valuation year minus the completion year.
                        // Depreciation is computed only when the completion year is positive, so
                        // an unset completion date means no depreciation.
                        binayili = iYili - Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.BinaBitisTarihi);
                        decimal asinmayili = 0;
                        // The age picks one percentage band. For example, completion in 2000
                        // valued in 2015 gives age 15, which uses Yas1115. A negative age, meaning
                        // the year is before completion, matches no band and gives 0.
                        if (binayili >= 0 && binayili <= 3) asinmayili = SbtAsinmaPayiCL.Yas0003;
                        if (binayili >= 4 && binayili <= 5) asinmayili = SbtAsinmaPayiCL.Yas0405;
                        if (binayili >= 6 && binayili <= 10) asinmayili = SbtAsinmaPayiCL.Yas0610;
                        if (binayili >= 11 && binayili <= 15) asinmayili = SbtAsinmaPayiCL.Yas1115;
                        if (binayili >= 16 && binayili <= 20) asinmayili = SbtAsinmaPayiCL.Yas1620;
                        if (binayili >= 21 && binayili <= 30) asinmayili = SbtAsinmaPayiCL.Yas2130;
                        if (binayili >= 31 && binayili <= 40) asinmayili = SbtAsinmaPayiCL.Yas3140;
                        if (binayili >= 41 && binayili <= 50) asinmayili = SbtAsinmaPayiCL.Yas4150;
                        if (binayili >= 51 && binayili <= 75) asinmayili = SbtAsinmaPayiCL.Yas5175;
                        if (binayili >= 76) asinmayili = SbtAsinmaPayiCL.Yas76;
                        if (numInsaatToplamMaliyeti > 0 && asinmayili > 0)
                        {
                            // Depreciation is a percentage of the total cost. For example, 216,000
                            // at 15% gives 32,400.00.
                            numAsinmaTutariY = numInsaatToplamMaliyeti * (asinmayili / 100);
                            numAsinmaTutariY = KentCommon.KentSayiYuvarla(numAsinmaTutariY, YuvarlamaSekli.Arthmetik, 2);
                        }
                    }

                    // yeni deðer tutarý
                    numBinaYeniDegeri = numInsaatToplamMaliyeti - numAsinmaTutariY;
                    // The depreciated building value is total cost minus depreciation. Continuing
                    // the example: 216,000 − 32,400 = 183,600.00.
                    numBinaYeniDegeri = KentCommon.KentSayiYuvarla(numBinaYeniDegeri, YuvarlamaSekli.Arthmetik, 2);

                    // arsa payý düþmüþ rayiç bedel
                    if (numBagimsizCL.BinaBilgi.ArsaTipi == 1)
                    {
                        // Plot type 1 prices the plot share at the street price; any other plot
                        // type uses the land price. For example, 50 m² at 1,000 gives 50,000.00.
                        numArsaBedeli = numArsaFiyati * numArsaAlani;
                        numArsaBedeli = KentCommon.KentSayiYuvarla(numArsaBedeli, YuvarlamaSekli.Arthmetik, 2); ;
                    }
                    else
                    {
                        numArsaBedeli = numAraziFiyati * numArsaAlani;
                        numArsaBedeli = KentCommon.KentSayiYuvarla(numArsaBedeli, YuvarlamaSekli.Arthmetik, 2); ;
                    }

                    // For treasury land the plot share is dropped, leaving only the building
                    // value.
                    if (iHazineArazisiMi == 1) numArsaBedeli = 0;

                    // The computed market value of a building is its depreciated value plus the
                    // plot share. Continuing the example: 183,600 + 50,000 = 233,600.00.
                    numBinaArsaRayicBedel = numBinaYeniDegeri + numArsaBedeli;
                    numBinaArsaRayicBedel = KentCommon.KentSayiYuvarla(numBinaArsaRayicBedel, YuvarlamaSekli.Arthmetik, 2);

                }
                if (nBeyanTuruId == 21)
                {
                    // A plot declaration is valued as area times the street price, and is also
                    // zeroed for treasury land.
                    numArsaBedeli = numArsaFiyati * numArsaAlani;
                    numArsaBedeli = KentCommon.KentSayiYuvarla(numArsaBedeli, YuvarlamaSekli.Arthmetik, 2);

                    if (iHazineArazisiMi == 1) numArsaBedeli = 0;

                    numBinaArsaRayicBedel = numArsaBedeli;
                }

                if (nBeyanTuruId == 31)
                {
                    // A land declaration is valued as area times the land price. Treasury land
                    // does not zero this value.
                    numAraziBedeli = sbtAraziTipiFiyatlariCL.Fiyati * numArsaAlani;
                    numAraziBedeli = KentCommon.KentSayiYuvarla(numAraziBedeli, YuvarlamaSekli.Arthmetik, 2);
                    numBinaArsaRayicBedel = numAraziBedeli;
                }

                // hesaplanan  vergi matrahý
                numHesaplananVergiMatrahi = numBinaArsaRayicBedel;

                // en az beyan tutarýnýn bulunmasý
                if (numSonrakiYilMatrah == 0 && yillikOranlarCL.EmlakArtisOrani > 0) numSonrakiYilMatrah = numEskiRayicBedel;

                // From here several steps may override the tax base in a fixed order, and each
                // later step wins. Just above, a year with a positive increase rate and no carried
                // base takes the previous year's stored market value as its carried base. Mode 1
                // at a period start keeps the larger of the prior value and the computed value.
                if (bDonemBasiMi && emlakGenelParametreCL.DonemBasiMatrahHesapSekliMi == 1)
                {
                    // A positive period value, meaning the previous final base, replaces the
                    // computed value when it is higher.
                    if (numDonemRayic > 0 && numDonemRayic > numBinaArsaRayicBedel) numHesaplananVergiMatrahi = numDonemRayic;
                    // Without a period value, the carried base replaces the computed value when it
                    // is higher.
                    if (numDonemRayic == 0 && numSonrakiYilMatrah > numBinaArsaRayicBedel) numHesaplananVergiMatrahi = numSonrakiYilMatrah;
                }

                // The declared value, or the previous year's final base after the first year,
                // replaces the computed value when larger. So without an increase rate the base
                // does not fall below last year's.
                if (numRayic > numBinaArsaRayicBedel) numHesaplananVergiMatrahi = numRayic;

                // hesaplama özelliðine göre hesaplama yapma
                if (numSonrakiYilMatrah > 0 && yillikOranlarCL.EmlakArtisOrani > 0)
                {
                    // With a carried base and a positive increase rate, the base becomes the
                    // carried base raised by the rate. This replaces every choice above. For
                    // example, 100,000 at 10% gives 110,000.00.
                    numHesaplananVergiMatrahi = numSonrakiYilMatrah * (1 + (yillikOranlarCL.EmlakArtisOrani / 100));
                    numHesaplananVergiMatrahi = KentCommon.KentSayiYuvarla(numHesaplananVergiMatrahi, YuvarlamaSekli.Arthmetik, 2);

                    if (yillikOranlarCL.EmlakArtisOrani == 0)
                    {
                        if (numHesaplananVergiMatrahi < numBinaArsaRayicBedel && iRayicdenmiArtacak == 0) numHesaplananVergiMatrahi = numBinaArsaRayicBedel;
                    }
                }
                // A year without any carried base adopts its own result as the carried base, so
                // the following year has something to increase.
                if (numSonrakiYilMatrah == 0) numSonrakiYilMatrah = numHesaplananVergiMatrahi;


                // Mode 0 at a period start revalues instead of carrying forward. In the
                // acquisition year a higher declared value wins; in other years the computed value
                // is taken unless RayicdenmiArtacak blocks it.
                if (bDonemBasiMi && emlakGenelParametreCL.DonemBasiMatrahHesapSekliMi == 0)
                {
                    if ((nIktisapTarihiYili == iYili) && numRayic > numBinaArsaRayicBedel) numHesaplananVergiMatrahi = numRayic;
                    if (nIktisapTarihiYili != iYili && iRayicdenmiArtacak == 0) numHesaplananVergiMatrahi = numBinaArsaRayicBedel;

                }

                #region 2026 vergi artýþným sýnýrlandýrýmý

                // In the 2026 rates year the base is capped at three times the carried base. For
                // example, a carried base of 100,000 and a computed 350,000 gives 300,000. Here
                // the carried base is last year's final base, or this year's own value if it had
                // been 0.
                if (numSonrakiYilMatrah > 0 && yillikOranlarCL.Yili.KentInt() == 2026)
                {
                    if (numHesaplananVergiMatrahi > numSonrakiYilMatrah * 3) numHesaplananVergiMatrahi = numSonrakiYilMatrah * 3;
                }

                #endregion

                // The final base becomes next year's carried base and declared value. This is what
                // links the years, so the order of years matters and each row depends on the one
                // before it.
                numSonrakiYilMatrah = numHesaplananVergiMatrahi;
                numRayic = numHesaplananVergiMatrahi;

                #region MUAFÝYET HESAPLAMA TÝPÝ
                // This exemption amount stays 0 in this method, so MUAFEMEKLI is always written as
                // 0.
                decimal numsetirmuafiyet = 0;

                // Exemptions are computed on this base. It normally equals the chosen tax base but
                // may switch to the plot value just below.
                numEsasMatrah = numHesaplananVergiMatrahi;
                long lempmuafiyetid = beyanHesapEmlakGecCL.MuafiyetId;
                // Runs only while the year is less than five years after the completion year. For
                // example, completion in 2018 covers 2018 to 2022. An unset completion year counts
                // as 0, so the check also holds for any year below 5.
                if (Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.BinaBitisTarihi) + 5 > iYili)
                {
                    // If the tax at the current per-mille rate would be below the plot value taxed
                    // at the plot rate, and the land is not treasury land, the plot value and plot
                    // rate are used instead. In that case the new-building exemption is dropped
                    // for the year.
                    if (numHesaplananVergiMatrahi * (numVergiOrani / 1000) < numArsaBedeli * (yillikOranlarCL.EmlakVergiArsaOrani / 1000) && iHazineArazisiMi==0)
                    {
                        numEsasMatrah = numArsaBedeli;
                        numVergiOrani=yillikOranlarCL.EmlakVergiArsaOrani;
                        if (Kent.Common.ObjeDonustur.KentLong(beyanHesapEmlakGecCL.MuafiyetId) == emlakGenelParametreCL.YenibinamuafiyetId && Kent.Common.ObjeDonustur.KentLong(beyanHesapEmlakGecCL.MuafiyetId) > 0)
                        {
                            lempmuafiyetid = 0;
                        }
                    }
                }

                decimal numMuafiyetIndirim = 0;
                // The exemption record is read even when the id is 0; only ids that are positive
                // and differ from the new-building id use it.
                SabitTanitimlar.Lib.CLib.SbtMuafiyetCL sbtMuafiyetCL = new SabitTanitimlar.WS.CIslem.SbtMuafiyetCI().OkuId(lempmuafiyetid);
                if (lempmuafiyetid != emlakGenelParametreCL.YenibinamuafiyetId && lempmuafiyetid > 0)
                {
                    // Percentage exemptions that are not of the village-to-neighbourhood kind
                    // apply within a year window. The window starts from MuafYili, or the
                    // acquisition year when MuafYili is not positive.
                    if (sbtMuafiyetCL.IndirimOrani > 0 && sbtMuafiyetCL.Koydenmahalledonus == 0 && numEsasMatrah > 0)
                    {
                        if (lempmuafiyetid != emlakGenelParametreCL.YenibinamuafiyetId)
                        {
                            int muafyili; muafyili = Kent.Common.ObjeDonustur.KentDbInt(beyanHesapEmlakGecCL.MuafYili);
                            if (muafyili <= 0)
                                muafyili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.IktisapTarihi);
                            int binayili; binayili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.IktisapTarihi);
                            // The window end is start + MuafSure − 1. For example, start 2010 with
                            // MuafSure 5 gives 2010 to 2014, and the window opens at the
                            // acquisition year. MuafSure of 99 or more applies in every year.
                            muafyili = muafyili + Kent.Common.ObjeDonustur.KentInt(beyanHesapEmlakGecCL.MuafSure) - 1;
                            if ((iYili >= binayili && iYili <= muafyili) || Kent.Common.ObjeDonustur.KentInt(beyanHesapEmlakGecCL.MuafSure) >= 99)
                            {
                                // The exemption is a percentage of the base. For example, 200,000
                                // at 50% gives 100,000.00.
                                numMuafiyetIndirim = numEsasMatrah * (sbtMuafiyetCL.IndirimOrani / 100);
                                numMuafiyetIndirim = KentCommon.KentSayiYuvarla(numMuafiyetIndirim, YuvarlamaSekli.Arthmetik, 2);
                            }
                        }
                    }

                    // The village-to-neighbourhood kind has a special rule for one licence value
                    // only, checked by exact string comparison with _kurumLisans.
                    if (sbtMuafiyetCL.Koydenmahalledonus == 1 && numEsasMatrah > 0 && _kurumLisans== "BLD-12462502-01-200412")
                    {
                        if (sbtMuafiyetCL.Id == 14)
                        {
                            // Exemption id 14 applies only from 2015 to 2019 inclusive.
                            if (iYili > 2014 && iYili < 2020)
                            {
                                numMuafiyetIndirim = numEsasMatrah * (sbtMuafiyetCL.IndirimOrani / 100);
                                numMuafiyetIndirim = KentCommon.KentSayiYuvarla(numMuafiyetIndirim, YuvarlamaSekli.Arthmetik, 2);
                            }

                        }
                        if (sbtMuafiyetCL.Id == 11)
                        {
                            // Exemption id 11 applies only from 2015 to 2033 inclusive.
                            if (iYili > 2014 && iYili < 2034)
                            {
                                numMuafiyetIndirim = numEsasMatrah * (sbtMuafiyetCL.IndirimOrani / 100);
                                numMuafiyetIndirim = KentCommon.KentSayiYuvarla(numMuafiyetIndirim, YuvarlamaSekli.Arthmetik, 2);
                            }
                        }
                    }
                    else
                    {
                        // For every other case, the village-to-neighbourhood kind applies in all
                        // years before 2026.
                        if (sbtMuafiyetCL.Koydenmahalledonus == 1 && iYili < 2026)
                        {
                            numMuafiyetIndirim = numEsasMatrah * (sbtMuafiyetCL.IndirimOrani / 100);
                            numMuafiyetIndirim = KentCommon.KentSayiYuvarla(numMuafiyetIndirim, YuvarlamaSekli.Arthmetik, 2);
                        }
                    }

                    // The record's fixed amount is added on top of any percentage, whether or not
                    // a percentage applied this year.
                    numMuafiyetIndirim += sbtMuafiyetCL.IndirimTutari;
                }

                // konut muafiyeti
                decimal numKonutMuafiyeti = 0;
                // The new-building housing exemption is 25% of the base, and only for building
                // types 11 and 12 with a valid completion date.
                if (nBeyanTuruId == 11 || nBeyanTuruId == 12)
                {
                    if (Kent.Common.ObjeDonustur.KentIsDate(beyanHesapEmlakGecCL.BinaBitisTarihi))
                    {
                        if (lempmuafiyetid == emlakGenelParametreCL.YenibinamuafiyetId && lempmuafiyetid > 0)
                        {
                            int baslangicYili = Kent.Common.ObjeDonustur.KentDateYil(pIslem.KabulTarihi);
                            int binaBitYili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.BinaBitisTarihi);
                            // The window starts at the later of the acceptance year and the
                            // completion year, and ends five years after completion. For example,
                            // completion in 2018 with acceptance in 2020 gives 2020 to 2023.
                            if (baslangicYili > binaBitYili) binaBitYili = baslangicYili;
                            int bittigiYili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.BinaBitisTarihi) + 5;
                            if (iYili >= binaBitYili && iYili <= bittigiYili)
                            {
                                // For example, a base of 200,000 gives 50,000.00.
                                numKonutMuafiyeti = numEsasMatrah * 0.25M;
                                numKonutMuafiyeti = KentCommon.KentSayiYuvarla(numKonutMuafiyeti, YuvarlamaSekli.Arthmetik, 2);
                            }
                        }
                    }
                }

                // kondisyon muafiyeti
                decimal numKondisyonMuafiyeti = 0;
                // The restriction exemption needs both dates to be valid. It then covers every
                // year from the start year to the end year inclusive, at 90% of the base.
                if (Kent.Common.ObjeDonustur.KentIsDate(beyanHesapEmlakGecCL.KisitlilikBaslangicTarihi) && Kent.Common.ObjeDonustur.KentIsDate(beyanHesapEmlakGecCL.KisitlilikBitisTarihi))
                {
                    int baslangicYili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.KisitlilikBaslangicTarihi);
                    int bittigiYili = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakGecCL.KisitlilikBitisTarihi);
                    if (iYili >= baslangicYili && iYili <= bittigiYili)
                    {
                        // For example, a base of 200,000 gives 180,000.00.
                        numKondisyonMuafiyeti = numEsasMatrah * 0.9M;
                        numKondisyonMuafiyeti = KentCommon.KentSayiYuvarla(numKondisyonMuafiyeti, YuvarlamaSekli.Arthmetik, 2);
                    }
                }

                // arazi muafiyeti
                decimal numAraziMuafiyeti = 0;
                // The land exemption applies only to land declarations, type 31, whose exemption
                // id matches the configured land exemption id. It shares one yearly cap per
                // taxpayer across declarations.
                if (lempmuafiyetid == emlakGenelParametreCL.AraziistisnaId && lempmuafiyetid > 0)
                {
                    if (nBeyanTuruId == 31)
                    {
                        string ssqlistisna;
                        decimal numayniiyasltm;
                        // Sums the land exemption already recorded for the same taxpayer, type and
                        // year on the taxpayer's other declarations, counting only declarations
                        // that FN_BVKBEYANKAPANMISMI reports as open (0).
                        ssqlistisna = "SELECT SUM(MUAFARAZI)FROM BVKBEYANHESAPEMLAK E\r\n" +
                          "                                   INNER JOIN BVKBEYAN B ON E.BVKBEYANID=B.ID \r\n" +
                          "                                    WHERE e.BVKBEYANID > 0 \r\n" +
                          "                                    AND b.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(csSicil.Id) + "\r\n" +
                          "                                    AND e.BEYANTURU = " + SqlVtIslem.SqlKolonEkle(nBeyanTuruId) + "\r\n" +
                          "                                    AND e.YILI = " + SqlVtIslem.SqlKolonEkle(iYili) + "\r\n" +
                          "                                    AND e.BVKBEYANID <> " + SqlVtIslem.SqlKolonEkle(csBeyan.Id) + "\r\n" +
                          "                                    AND  FN_BVKBEYANKAPANMISMI (B.ID) = 0 ";

                        numayniiyasltm = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(ssqlistisna));
                        // The exemption is limited to whatever room the cap leaves. For example, a
                        // cap of 100,000 with 30,000 used elsewhere and a base of 80,000 gives
                        // 70,000. If the base fits under the cap, the whole base is exempt.
                        if (yillikOranlarCL.AraziMuafTutar <= numayniiyasltm + numEsasMatrah)
                        {
                            numAraziMuafiyeti = yillikOranlarCL.AraziMuafTutar - numayniiyasltm;
                        }
                        else numAraziMuafiyeti = numEsasMatrah;

                        // A cap already exceeded by other declarations would give a negative
                        // amount, so it is floored at 0.
                        if (numAraziMuafiyeti < 0) numAraziMuafiyeti = 0;
                    }
                }

                #endregion

                // All exemption kinds are added together. Each one was computed on the same base,
                // so the total can exceed the base; this is caught by the floor below.
                numHesaplananVergiMuafiyeti = numMuafiyetIndirim + numKonutMuafiyeti + numsetirmuafiyet + numAraziMuafiyeti + numKondisyonMuafiyeti;

                // VERGÝ MATRAHI 
                numVergiMatrahi = numEsasMatrah - numHesaplananVergiMuafiyeti;
                // With truncation switched on, years from 2012 keep only whole thousands of bases
                // above 1,000. For example, 123,456.78 becomes 123,000, while 999 stays 999.
                if (KatsayiYuvarlama == 1 && iYili.KentInt() >= 2012)
                {
                    if (numVergiMatrahi > 1000)
                    {
                        int tutar;
                        // The int cast drops the fraction. A base above roughly 2.1 trillion would
                        // overflow int.
                        tutar = (int)(numVergiMatrahi / 1000);
                        numVergiMatrahi = (tutar * 1000);
                    }
                }

                // A negative tax base, from exemptions larger than the base, becomes 0.
                if (numVergiMatrahi < 0) numVergiMatrahi = 0;

                // vergi tutarý
                if (numVergiOrani > 0 && numVergiMatrahi > 0)
                {
                    // The rate is per mille. For example, a base of 200,000 at 2 gives 400.00, and
                    // no tax is computed when the rate or the base is 0.
                    numVergiTutari = numVergiMatrahi * (numVergiOrani / 1000);
                    numVergiTutari = KentCommon.KentSayiYuvarla(numVergiTutari, YuvarlamaSekli.Arthmetik, 2);
                }

                //***************************************************************
                //********************* HATA DETAY VE MESAJLARI 
                //***************************************************************
                if (nBeyanTuruId == 11 || nBeyanTuruId == 12)
                {
                    // Missing prices add one warning line per year without stopping the
                    // calculation. The affected values are simply 0 for that year.
                    if (numArsaFiyati <= 0)
                    {
                        cls.UyariMesaji = cls.UyariMesaji + iYili.ToString() + " yılında cadde sokak fiyatı tanımlı değil\n";
                    }
                    if (numInsaatMaliyetFiyati <= 0)
                    {
                        cls.UyariMesaji = cls.UyariMesaji + iYili.ToString() + " yılında inşaat maliyet fiyatı tanımlı değil\n";
                    }
                }
                if (nBeyanTuruId == 21)
                {
                    if (numArsaFiyati <= 0)
                    {
                        cls.UyariMesaji = cls.UyariMesaji + iYili.ToString() + " yılında cadde sokak fiyatı tanımlı değil\n";
                    }
                }
                if (nBeyanTuruId == 31)
                {
                    if (sbtAraziTipiFiyatlariCL.Fiyati <= 0)
                    {
                        cls.UyariMesaji = cls.UyariMesaji + iYili.ToString() + " yılında arazi fiyatı tanımlı değil\n";
                    }

                }


                // The rate checks run for every type, so a declaration can collect warnings about
                // rates it never uses.
                if (yillikOranlarCL.KayitVarmi == false)
                {
                    cls.UyariMesaji = cls.UyariMesaji + iYili.KentString() + " yılında oranlar parametresi tanımsız \n";
                }

                if (yillikOranlarCL.EmlakVergiMeskenOrani <= 0)
                {
                    cls.UyariMesaji = cls.UyariMesaji + iYili.KentString() + " yılında mesken oranı tanımsız \n";
                }

                if (yillikOranlarCL.EmlakVergiBinaOrani <= 0)
                {
                    cls.UyariMesaji = cls.UyariMesaji + iYili.KentString() + " yılında bina oranı tanımsız \n";
                }

                if (yillikOranlarCL.EmlakVergiArsaOrani <= 0)
                {
                    cls.UyariMesaji = cls.UyariMesaji + iYili.KentString() + " yılında arsa oranı tanımsız \n";
                }

                if (yillikOranlarCL.EmlakVergiAraziOrani <= 0)
                {
                    cls.UyariMesaji = cls.UyariMesaji + iYili.KentString() + " yılında arazi oranı tanımsız \n";
                }


                //***************************************************************
                //*****************TABLO BODYSÝ***********************************
                //***************************************************************


                DataRow dr = dtTahakkuk.NewRow();

                // One output row is filled per year. Column order in the table does not matter
                // because values are set by name.
                dr["YILI"] = ObjeDonustur.KentInt(iYili);
                dr["INSAATMALIYETFIYATI"] = ObjeDonustur.KentDecimal(numInsaatMaliyetFiyati);
                dr["INSAATMALIYETBEDELI"] = ObjeDonustur.KentDecimal(numInsaatMaliyetBedeli);
                dr["KALORIFERTUTARI"] = ObjeDonustur.KentDecimal(numKaloroferMaliyetiTutari);
                dr["ASANSORTUTARI"] = ObjeDonustur.KentDecimal(numAsansorMaliyetiTutari);
                dr["INSAATTOPLAMMALIYETI"] = ObjeDonustur.KentDecimal(numInsaatToplamMaliyeti);
                dr["ASINMATUTARI"] = ObjeDonustur.KentDecimal(numAsinmaTutariY);
                dr["BINAINSAATMALIYETBEDELI"] = ObjeDonustur.KentDecimal(numBinaYeniDegeri);
                dr["ARSABEDELI"] = ObjeDonustur.KentDecimal(numArsaBedeli);

                // For plot type 2, the shown plot price becomes the land price, matching the price
                // that valued the plot share. This is done after ARSABEDELI is written.
                if (numBagimsizCL.BinaBilgi.ArsaTipi == 2) numArsaFiyati = numAraziFiyati;
                dr["ARSAFIYATI"] = numArsaFiyati;

                // ASGARIBEYANTUTARI holds the computed market value before any carry-forward,
                // increase or cap.
                dr["ASGARIBEYANTUTARI"] = ObjeDonustur.KentDecimal(numBinaArsaRayicBedel);
                // RAYICBEDEL holds the chosen tax base after all overrides, while
                // HESAPLANANVERGIMATRAHI holds the exemption base, which may be the plot value.
                dr["RAYICBEDEL"] = ObjeDonustur.KentDecimal(numHesaplananVergiMatrahi);
                dr["HESAPLANANVERGIMATRAHI"] = numEsasMatrah;
                dr["HESAPLANANVERGIMUAFIYETI"] = numHesaplananVergiMuafiyeti;
                dr["VERGIMATRAHI"] = numVergiMatrahi;
                dr["VERGITUTARI"] = numVergiTutari;
                dr["ARAZIFIYATI"] = numAraziFiyati;
                dr["ARAZITUTARI"] = numAraziBedeli;
                dr["TAKSIT1"] = 0;
                dr["TAKSIT2"] = 0;
                dr["MUAFKISITLILIK"] = numKondisyonMuafiyeti;
                dr["MUAFEMEKLI"] = numsetirmuafiyet;
                dr["MUAFYENIBINA"] = numKonutMuafiyeti;
                dr["MUAFARAZI"] = numAraziMuafiyeti;
                dr["MUAFBEYAN"] = numMuafiyetIndirim;

                // Rows are added in year order, ascending.
                dtTahakkuk.Rows.Add(dr);

            }

            // TableSonuc is set only on the success path; early returns leave it unset.
            cls.TableSonuc = dtTahakkuk;

            return cls;
        }


        ///<summary>
        /// EMLAK beyan detayları
        ///</summary>
        public DataTable EmlakBeyanYilHesapTable(long paramBeyanId)
        {
            DataTable dt = new DataTable();

            // Lists every stored year of one declaration from V_EMLAKBEYANHESAP, newest first
            // because of the ORDER BY added below.
            string sSql = " SELECT * FROM V_EMLAKBEYANHESAP \r\n" +
                "                           WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);

            sSql = sSql + " ORDER BY YILI DESC";

            dt = VtIslem.ExecuteReader(sSql);
            dt.TableName = "EMLAKBEYANHESAPYILI";

            return dt;
        }

        ///<summary>
        /// EMLAK beyan tahakuk varmı ?
        ///</summary>
        public DataTable EmlakBeyanTahakkukDetayOku(long paramBeyanId, string sVergiler, int yili, int turu)
        {
            // For each accrual detail, TECIL sums the deferred debt from deferral lines, counting
            // 0 for any line whose header is cancelled. The subquery is grouped by detail id, so
            // it adds at most one value per detail.
            string sSql = " SELECT 0 SEC, T.TECIL,V.* FROM V_BVKTAHAKKUKTAHSILATDETAY V  \r\n" +
                "                             LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID, SUM(CASE WHEN B.BASVURUIPTAL=1 THEN 0 ELSE NVL(D.BORCTOPLAM,0 ) END)  TECIL FROM BVKTAHAKKUKTECILDETAY D\r\n" +
                "                             LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON D.BVKTAHAKKUKTECILBASLIKID=B.ID\r\n" +
                "                             GROUP BY D.BVKTAHAKKUKDETAYID ) T ON V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID  ";

            sSql = sSql + " WHERE  V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);

            // The item id list is spliced into the SQL only when it is non-empty and consists
            // solely of digits, commas, whitespace and parentheses. A list such as "(5,6,7)" from
            // EmlakSabitVergiKalemIdleri passes. That filter also drops fully cancelled lines.
            if (sVergiler.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(sVergiler, @"^[0-9,\s\(\)]+$")) sSql = sSql + " AND V.TOPLAM<>V.IPTALTOPLAM  AND V.SBTVERGIKALEMIID IN " + sVergiler;

            // A positive year keeps that year and later; 0 or a negative value gives every year.
            if (yili > 0) sSql = sSql + "  AND YILI >= " + yili.ToString();

            // Type 0 keeps only lines that are not fully cancelled or that still carry deferred
            // debt. Any other type keeps all lines.
            if (turu == 0) sSql += "   AND (V.TOPLAM<>V.IPTALTOPLAM OR NVL(T.TECIL,0)>0) ";

            // Sorts by due year descending, then by due date, accrual number and tax code within
            // each year.
            sSql += " ORDER BY TO_NUMBER(TO_CHAR( V.VADETARIHI,'yyyy' ), 9999) DESC,  V.VADETARIHI, V.TAHAKKUKNO,V.VERGIKODU ";

            DataTable dt = VtIslem.ExecuteReader(sSql);
            dt.TableName = "EMLAKTAHAKKUK";
            return dt;
        }


        ///<summary>
        /// EMLAK beyan tahakkuk yapısı 
        ///</summary>
        public Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri EmlakBeyanTahakkukHesaplama(Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri pIslem)
        {
            // The result object. Missing configured tax items or yearly data do not stop the run;
            // they are collected in sT1 and returned with IslemSonuc = true together with whatever
            // rows were built.
            Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri cls = new Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri();
            Boolean bEmlak = false;
            Boolean bDeprem = false;
            Boolean bEk = false;
            Boolean bKultur = false;

            // Type 0 turns on all four tax items, and types 1 to 4 each turn on one. Any other
            // value turns on none, so the result table stays empty.
            if (pIslem.TahakkukTuru == 0)
            {
                bEmlak = true;
                bDeprem = true;
                bEk = true;
                bKultur = true;
            }
            if (pIslem.TahakkukTuru == 1) bEmlak = true;
            if (pIslem.TahakkukTuru == 2) bDeprem = true;
            if (pIslem.TahakkukTuru == 3) bEk = true;
            if (pIslem.TahakkukTuru == 4) bKultur = true;

            // The declaration must exist. Its Id keys every yearly read below, and its HedefId
            // must match the address unit.
            BireyKurum.Lib.CLib.BvkBeyanCL csBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pIslem.BeyanId);

            if (csBeyan.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukHesaplama)";
                return cls;
            }

            // The detail of the latest stored year decides the declaration type, and therefore the
            // main tax item, for every year in the range.
            int iIHesapYili = new BvkBeyanHesapEmlakCI().OkuSonYili(pIslem.BeyanId);

            Emlak.Lib.CLib.BvkBeyanHesapEmlakCL beyanHesapEmlakCL = new BvkBeyanHesapEmlakCI().OkuKey(pIslem.BeyanId, iIHesapYili);
            if (beyanHesapEmlakCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan detay emlak tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukHesaplama)";
                return cls;
            }

            if (beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina2 && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arsa && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arazi)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan türü(1-2-3) tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukHesaplama)";
                return cls;
            }

            Numarataj.Lib.CLib.NumBagimsizBolumCL numBagimsizCL = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(pIslem.BagimsizBolumId);

            if (numBagimsizCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukHesaplama)";
                return cls;
            }
            // Rejects the request when the declaration points to a different address unit than the
            // caller gave.
            if (csBeyan.HedefId != numBagimsizCL.Id)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan-Numarataj bağımsızId, Adres No tanımlı eşleşmedi(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukHesaplama)";
                return cls;
            }
            // This method floors the start year at 1986 and caps the end year at 2030.
            if (pIslem.BslYili < 1986)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return cls;
            }
            if (pIslem.BtsYili > 2030)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Bitiş yılı 2030 küçük olamaz";
                return cls;
            }
            // The address unit is adjusted before its AdresNo is read.
            numBagimsizCL = new Numarataj.Lib.CIslem.NumaratajCI().BagimsizBolumClassDuzenleme(numBagimsizCL);
            // Output schema: each accrual instalment becomes one row with its due date split into
            // year, month and day.
            DataTable dtTahakkuk = new DataTable();
            dtTahakkuk.Columns.Add("YILI", typeof(Int32));
            dtTahakkuk.Columns.Add("VADEYILI", typeof(Int32));
            dtTahakkuk.Columns.Add("VADEAYI", typeof(Int32));
            dtTahakkuk.Columns.Add("VADEGUN", typeof(Int32));
            dtTahakkuk.Columns.Add("VERGIID", typeof(long));
            dtTahakkuk.Columns.Add("VERGIADI", typeof(string));
            dtTahakkuk.Columns.Add("TAKSITNO", typeof(int));
            dtTahakkuk.Columns.Add("MATRAH", typeof(Decimal));
            dtTahakkuk.Columns.Add("VERGI", typeof(Decimal));
            dtTahakkuk.Columns.Add("TUTAR", typeof(Decimal));

            dtTahakkuk.TableName = "EMLAKSABITTAHAKKUKHESAPLA";

            string sSql = "";
            string sT1 = "";

            // Item ids for the main tax, earthquake, extra tax and cultural asset charges come
            // from the general parameters.
            Emlak.Lib.CLib.EmlakGenelParametreCL emlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
            long nKalemId = 0;
            string sAdi = "";
            long DepremKalemId = emlakGenelParametreCL.Deprem1999Id;
            long EkVergiId = emlakGenelParametreCL.EkVergi2003Id;
            long KulturVarligiId = emlakGenelParametreCL.KulturVarligiId;
            string sDeprem = "";
            string sEkVergi = "";
            string sKulturVarligi = "";

            // Types 11 and 12 share the building item; 21 uses the plot item and 31 the land item.
            if (beyanHesapEmlakCL.BeyanTuru == 11) nKalemId = emlakGenelParametreCL.BinaId;
            if (beyanHesapEmlakCL.BeyanTuru == 12) nKalemId = emlakGenelParametreCL.BinaId;
            if (beyanHesapEmlakCL.BeyanTuru == 21) nKalemId = emlakGenelParametreCL.ArsaId;
            if (beyanHesapEmlakCL.BeyanTuru == 31) nKalemId = emlakGenelParametreCL.AraziId;

            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL sbtVergiKalemiCL = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
            // Each item lookup that finds nothing appends a message but still takes the name from
            // the empty record.
            sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(nKalemId);
            if (sbtVergiKalemiCL.KayitVarmi == false)
            {
                sT1 += " Bina/Arsa/Arazi vergi kalemi tanımsız \n";
            }
            sAdi = sbtVergiKalemiCL.Adi;

            sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(DepremKalemId);
            if (sbtVergiKalemiCL.KayitVarmi == false)
            {
                sT1 += " Deprem(1999) vergi kalemi tanımsız \n";
            }
            sDeprem = sbtVergiKalemiCL.Adi;

            sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(EkVergiId);
            if (sbtVergiKalemiCL.KayitVarmi == false)
            {
                sT1 += " Ek vergi(2003) vergi kalemi tanımsız \n";
            }
            sEkVergi = sbtVergiKalemiCL.Adi;

            sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(KulturVarligiId);
            if (sbtVergiKalemiCL.KayitVarmi == false)
            {
                sT1 += " Kültür varlığı vergi kalemi tanımsız \n";
            }
            sKulturVarligi = sbtVergiKalemiCL.Adi;

            // The acquisition year is the first accrual year. When IlkYilTahakkukVarmi is false,
            // that year produces no rows.
            long nBeyanId; nBeyanId = csBeyan.Id;
            int iBeyanTipi; iBeyanTipi = csBeyan.BeyanTipi;
            int iIlkTahakkukYil; iIlkTahakkukYil = Kent.Common.ObjeDonustur.KentDateYil(beyanHesapEmlakCL.IktisapTarihi);
            long nAdresNo; nAdresNo = numBagimsizCL.AdresNo;

            #region Tahakkuk kontrolü
            // Sums total, cancelled and collected amounts for the main item in the first accrual
            // year at the same address number. The values are read into locals inside the block
            // below and are not used afterwards.
            sSql = "SELECT SUM(VT.TOPLAM) AS TOPLAM, SUM(VT.IPTALTOPLAM) AS IPTALTOPLAM, \r\n" +
                "                            SUM(VT.TAHSILATTOPLAM) AS TAHSILATTOPLAM\r\n" +
                "                     FROM V_BVKTAHAKKUKTAHSILATDETAY VT, V_NUMADRES VA\r\n" +
                "                     WHERE VT.HEDEFID = VA.NUMBAGIMSIZBOLUMID\r\n" +
                "                           AND VT.BEYANSEKLI = 1 \r\n" +
                "                           AND VT.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(iBeyanTipi) + " \r\n" +
                "                           AND VT.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(nKalemId) + "\r\n" +
                "                           AND VT.YILI = " + SqlVtIslem.SqlKolonEkle(iIlkTahakkukYil) + "\r\n" +
                "                           AND VA.ADRESNO  = " + SqlVtIslem.SqlKolonEkle(nAdresNo);

            DataTable dtTahakkuk1 = null;
            dtTahakkuk1 = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSql);
            if (dtTahakkuk1.Rows.Count > 0)
            {
                Decimal numToplam = ObjeDonustur.KentDecimal(dtTahakkuk1.Rows[0]["TOPLAM"]);
                Decimal numIptal = ObjeDonustur.KentDecimal(dtTahakkuk1.Rows[0]["IPTALTOPLAM"]);
                Decimal numTahsilat = ObjeDonustur.KentDecimal(dtTahakkuk1.Rows[0]["TAHSILATTOPLAM"]);
            }
            #endregion

            #region EMLAK TAHAKKUK HESAPLAMA SATIRLARI

            // The counter starts one below the first year because it is incremented at the top of
            // the loop, which ends once it passes BtsYili.
            int nBslYili;
            nBslYili = pIslem.BslYili - 1;

            while (true)
            {
                nBslYili += 1;
                if (nBslYili > pIslem.BtsYili)
                {
                    break;
                }

                Decimal numVergiMatrahi = 0;
                Decimal numTaksit1 = 0;
                Decimal numTaksit2 = 0;
                Decimal numVergiTutari = 0;
                Decimal numEkVergi = 0;

                // Each year needs its own stored detail and rate record. A missing one adds a
                // message and that year produces no rows.
                Emlak.Lib.CLib.BvkBeyanHesapEmlakCL beyanHesapEmlakCL1 = new BvkBeyanHesapEmlakCI().OkuKey(nBeyanId, nBslYili);
                if (beyanHesapEmlakCL1.KayitVarmi == false)
                {
                    sT1 = sT1 + nBslYili.KentString() + " yılında beyan iç değerler tanımsız \n";
                }
                else
                {
                    SabitTanitimlar.Lib.CLib.SbtYillikOranlarCL sbtYillikOranlarCL = new SabitTanitimlar.WS.CIslem.SbtYillikOranlarCI().OkuKey(nBslYili);
                    if (sbtYillikOranlarCL.KayitVarmi == false)
                    {
                        sT1 = sT1 + nBslYili.KentString() + " yılında oranlar parametresi tanımsız \n";
                    }
                    else
                    {

                        // The stored yearly tax amount is the base for every instalment computed
                        // for this year.
                        numVergiMatrahi = beyanHesapEmlakCL1.VergiTutari;

                        if (numVergiMatrahi > 0)
                        {
                            // The first instalment is half the yearly tax. For example, 1,000
                            // gives 500.00.
                            numTaksit1 = numVergiMatrahi / 2;
                            numTaksit1 = KentCommon.KentSayiYuvarla(numTaksit1, YuvarlamaSekli.Arthmetik, 2);
                        }

                        if (numVergiMatrahi > 0 && numTaksit1 > 0)
                        {
                            // The second figure is 10% of the yearly tax, rounded, then halved.
                            // For example, 1,000 gives 100.00 and then 50.00, which is used for
                            // the cultural asset item.
                            numTaksit2 = numVergiMatrahi * 0.1M;
                            numTaksit2 = KentCommon.KentSayiYuvarla(numTaksit2, YuvarlamaSekli.Arthmetik, 2);
                            numTaksit2 = numTaksit2 / 2;
                            numTaksit2 = KentCommon.KentSayiYuvarla(numTaksit2, YuvarlamaSekli.Arthmetik, 2);
                        }

                        // In 1999 the earthquake amount equals the first instalment; in 2003 the
                        // extra tax amount does.
                        if (nBslYili == 1999 && numTaksit1 > 0) numVergiTutari = numTaksit1;
                        if (nBslYili == 2003 && numTaksit1 > 0) numEkVergi = numTaksit1;
                        // When the caller says the first year was not accrued, all amounts for the
                        // acquisition year become 0, so no item adds rows for it.
                        if (nBslYili == iIlkTahakkukYil && pIslem.IlkYilTahakkukVarmi == false)
                        {
                            numTaksit1 = 0;
                            numTaksit2 = 0;
                            numVergiTutari = 0;
                            numEkVergi = 0;
                        }
                        if (bEmlak)
                        {
                            if (numTaksit1 > 0)
                            {
                                // Each item needs a payment plan for the year with two valid due
                                // dates. Without them, the year is skipped.
                                SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL sbtVergiKalemiOdemePlaniCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiOdemePlaniCI().OkuKey(nBslYili, nKalemId);
                                if (sbtVergiKalemiOdemePlaniCL.KayitVarmi == false)
                                {
                                    sT1 = sT1 + nBslYili.KentString() + " yılında(vergi) ödeme planı tanımsız \n";
                                    // continue ends the whole year. Any item whose block comes
                                    // later, such as earthquake, extra tax or cultural asset, also
                                    // adds no rows for that year.
                                    continue;
                                }

                                if (sbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentIsDate() == false)
                                {
                                    sT1 = sT1 + nBslYili.KentString() + " yılında(vergi) 1.Taksit tarihi tanımsız \n";
                                    continue;
                                }
                                if (sbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentIsDate() == false)
                                {
                                    sT1 = sT1 + nBslYili.KentString() + " yılında(vergi) 2.Taksit tarihi tanımsız \n";
                                    continue;
                                }

                                // Both due dates are known to parse at this point, because the
                                // checks above already passed.
                                DateTime fIlkTaksit;
                                fIlkTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi1));
                                DateTime fIkiTaksit;
                                fIkiTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi2));

                                // Two rows per item and year: instalment 1 at the first due date
                                // and instalment 2 at the second. MATRAH carries the stored tax
                                // base and VERGI the yearly tax.
                                DataRow dr1 = dtTahakkuk.NewRow();
                                int iVYil = 0;
                                int iVAy = 0;
                                int iVGun = 0;
                                iVYil = ObjeDonustur.KentDateYil(fIlkTaksit);
                                iVAy = ObjeDonustur.KentDateAy(fIlkTaksit);
                                iVGun = ObjeDonustur.KentDateGun(fIlkTaksit);
                                dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                                dr1["VADEYILI"] = iVYil;
                                dr1["VADEAYI"] = iVAy;
                                dr1["VADEGUN"] = iVGun;
                                dr1["VERGIID"] = ObjeDonustur.KentLong(nKalemId);
                                dr1["VERGIADI"] = ObjeDonustur.KentString(sAdi);
                                dr1["TAKSITNO"] = 1;
                                dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                                dr1["VERGI"] = numVergiMatrahi;
                                dr1["TUTAR"] = numTaksit1;
                                dtTahakkuk.Rows.Add(dr1);

                                // The second row repeats the item fields with the second due date
                                // and instalment number 2.
                                dr1 = dtTahakkuk.NewRow();
                                dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                                iVYil = ObjeDonustur.KentDateYil(fIkiTaksit);
                                iVAy = ObjeDonustur.KentDateAy(fIkiTaksit);
                                iVGun = ObjeDonustur.KentDateGun(fIkiTaksit);
                                dr1["VADEYILI"] = iVYil;
                                dr1["VADEAYI"] = iVAy;
                                dr1["VADEGUN"] = iVGun;
                                dr1["VERGIID"] = ObjeDonustur.KentLong(nKalemId);
                                dr1["VERGIADI"] = ObjeDonustur.KentString(sAdi);
                                dr1["TAKSITNO"] = 2;
                                dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                                dr1["VERGI"] = numVergiMatrahi;
                                dr1["TUTAR"] = numTaksit1;
                                dtTahakkuk.Rows.Add(dr1);
                            }
                        }

                        // The earthquake item only ever applies to 1999 and only when the first
                        // instalment was positive.
                        if (bDeprem && nBslYili == 1999 && numVergiTutari > 0)
                        {
                            SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL sbtVergiKalemiOdemePlaniCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiOdemePlaniCI().OkuKey(nBslYili, DepremKalemId);
                            if (sbtVergiKalemiOdemePlaniCL.KayitVarmi == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(deprem-1999) ödeme planı tanımsız \n";
                                continue;
                            }
                            if (sbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentIsDate() == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(deprem-1999) 1.Taksit tarihi tanımsız \n";
                                continue;
                            }
                            if (sbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentIsDate() == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(deprem-1999) 2.Taksit tarihi tanımsız \n";
                                continue;
                            }

                            DateTime fIlkTaksit;
                            fIlkTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi1));
                            DateTime fIkiTaksit;
                            fIkiTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi2));
                            DataRow dr1 = dtTahakkuk.NewRow();
                            int iVYil = 0;
                            int iVAy = 0;
                            int iVGun = 0;
                            iVYil = ObjeDonustur.KentDateYil(fIlkTaksit);
                            iVAy = ObjeDonustur.KentDateAy(fIlkTaksit);
                            iVGun = ObjeDonustur.KentDateGun(fIlkTaksit);
                            dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                            dr1["VADEYILI"] = iVYil;
                            dr1["VADEAYI"] = iVAy;
                            dr1["VADEGUN"] = iVGun;
                            dr1["VERGIID"] = ObjeDonustur.KentLong(DepremKalemId);
                            dr1["VERGIADI"] = ObjeDonustur.KentString(sDeprem);
                            dr1["TAKSITNO"] = 1;
                            dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                            dr1["VERGI"] = numVergiMatrahi;
                            dr1["TUTAR"] = numVergiTutari;
                            dtTahakkuk.Rows.Add(dr1);

                            dr1 = dtTahakkuk.NewRow();
                            dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                            iVYil = ObjeDonustur.KentDateYil(fIkiTaksit);
                            iVAy = ObjeDonustur.KentDateAy(fIkiTaksit);
                            iVGun = ObjeDonustur.KentDateGun(fIkiTaksit);
                            dr1["VADEYILI"] = iVYil;
                            dr1["VADEAYI"] = iVAy;
                            dr1["VADEGUN"] = iVGun;
                            dr1["VERGIID"] = ObjeDonustur.KentLong(DepremKalemId);
                            dr1["VERGIADI"] = ObjeDonustur.KentString(sDeprem);
                            dr1["TAKSITNO"] = 2;
                            dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                            dr1["VERGI"] = numVergiMatrahi;
                            dr1["TUTAR"] = numVergiTutari;
                            dtTahakkuk.Rows.Add(dr1);
                        }

                        // The extra tax item only ever applies to 2003.
                        if (bEk && nBslYili == 2003 && numEkVergi > 0)
                        {
                            SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL sbtVergiKalemiOdemePlaniCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiOdemePlaniCI().OkuKey(nBslYili, EkVergiId);
                            if (sbtVergiKalemiOdemePlaniCL.KayitVarmi == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(ek vergi-2003) ödeme planı tanımsız \n";
                                continue;
                            }
                            if (sbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentIsDate() == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(ek vergi-2003) 1.Taksit tarihi tanımsız \n";
                                continue;
                            }
                            if (sbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentIsDate() == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(ek vergi-2003) 2.Taksit tarihi tanımsız \n";
                                continue;
                            }
                            DateTime fIlkTaksit;
                            fIlkTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi1));
                            DateTime fIkiTaksit;
                            fIkiTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi2));
                            DataRow dr1 = dtTahakkuk.NewRow();
                            int iVYil = 0;
                            int iVAy = 0;
                            int iVGun = 0;
                            iVYil = ObjeDonustur.KentDateYil(fIlkTaksit);
                            iVAy = ObjeDonustur.KentDateAy(fIlkTaksit);
                            iVGun = ObjeDonustur.KentDateGun(fIlkTaksit);
                            dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                            dr1["VADEYILI"] = iVYil;
                            dr1["VADEAYI"] = iVAy;
                            dr1["VADEGUN"] = iVGun;
                            dr1["VERGIID"] = ObjeDonustur.KentLong(EkVergiId);
                            dr1["VERGIADI"] = ObjeDonustur.KentString(sEkVergi);
                            dr1["TAKSITNO"] = 1;
                            dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                            dr1["VERGI"] = numVergiMatrahi;
                            dr1["TUTAR"] = numEkVergi;
                            dtTahakkuk.Rows.Add(dr1);

                            dr1 = dtTahakkuk.NewRow();
                            dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                            iVYil = ObjeDonustur.KentDateYil(fIkiTaksit);
                            iVAy = ObjeDonustur.KentDateAy(fIkiTaksit);
                            iVGun = ObjeDonustur.KentDateGun(fIkiTaksit);
                            dr1["VADEYILI"] = iVYil;
                            dr1["VADEAYI"] = iVAy;
                            dr1["VADEGUN"] = iVGun;
                            dr1["VERGIID"] = ObjeDonustur.KentLong(EkVergiId);
                            dr1["VERGIADI"] = ObjeDonustur.KentString(sEkVergi);
                            dr1["TAKSITNO"] = 2;
                            dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                            dr1["VERGI"] = numVergiMatrahi;
                            dr1["TUTAR"] = numEkVergi;
                            dtTahakkuk.Rows.Add(dr1);
                        }


                        // The cultural asset item applies from 2005 on. Its missing-plan cases use
                        // else branches instead of continue, but nothing follows this block, so
                        // the effect is the same.
                        if (bKultur && nBslYili >= 2005 && numTaksit2 > 0)
                        {
                            SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL sbtVergiKalemiOdemePlaniCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiOdemePlaniCI().OkuKey(nBslYili, KulturVarligiId);
                            if (sbtVergiKalemiOdemePlaniCL.KayitVarmi == false)
                            {
                                sT1 = sT1 + nBslYili.KentString() + " yılında(kültür varlığı) ödeme planı tanımsız \n";
                            }
                            else
                            {

                                if (sbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentIsDate() == false)
                                {
                                    sT1 = sT1 + nBslYili.KentString() + " yılında(kültür varlığı) 1.Taksit tarihi tanımsız \n";
                                }
                                else
                                {
                                    if (sbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentIsDate() == false)
                                    {
                                        sT1 = sT1 + nBslYili.KentString() + " yılında(kültür varlığı) 2.Taksit tarihi tanımsız \n";
                                    }

                                    else
                                    {
                                        DateTime fIlkTaksit;
                                        fIlkTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi1));
                                        DateTime fIkiTaksit;
                                        fIkiTaksit = Convert.ToDateTime(ObjeDonustur.KentDate(sbtVergiKalemiOdemePlaniCL.VadeTarihi2));
                                        DataRow dr1 = dtTahakkuk.NewRow();
                                        int iVYil = 0;
                                        int iVAy = 0;
                                        int iVGun = 0;
                                        iVYil = ObjeDonustur.KentDateYil(fIlkTaksit);
                                        iVAy = ObjeDonustur.KentDateAy(fIlkTaksit);
                                        iVGun = ObjeDonustur.KentDateGun(fIlkTaksit);
                                        dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                                        dr1["VADEYILI"] = iVYil;
                                        dr1["VADEAYI"] = iVAy;
                                        dr1["VADEGUN"] = iVGun;
                                        dr1["VERGIID"] = ObjeDonustur.KentLong(KulturVarligiId);
                                        dr1["VERGIADI"] = ObjeDonustur.KentString(sKulturVarligi);
                                        dr1["TAKSITNO"] = 1;
                                        dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                                        dr1["VERGI"] = numVergiMatrahi;
                                        dr1["TUTAR"] = numTaksit2;
                                        dtTahakkuk.Rows.Add(dr1);

                                        dr1 = dtTahakkuk.NewRow();
                                        dr1["YILI"] = ObjeDonustur.KentInt(nBslYili);
                                        iVYil = ObjeDonustur.KentDateYil(fIkiTaksit);
                                        iVAy = ObjeDonustur.KentDateAy(fIkiTaksit);
                                        iVGun = ObjeDonustur.KentDateGun(fIkiTaksit);
                                        dr1["VADEYILI"] = iVYil;
                                        dr1["VADEAYI"] = iVAy;
                                        dr1["VADEGUN"] = iVGun;
                                        dr1["VERGIID"] = ObjeDonustur.KentLong(KulturVarligiId);
                                        dr1["VERGIADI"] = ObjeDonustur.KentString(sKulturVarligi);
                                        dr1["TAKSITNO"] = 2;
                                        dr1["MATRAH"] = beyanHesapEmlakCL1.VergiMatrahi;
                                        dr1["VERGI"] = numVergiMatrahi;
                                        dr1["TUTAR"] = numTaksit2;
                                        dtTahakkuk.Rows.Add(dr1);
                                    }
                                }
                            }
                        }

                    }
                }
            }

            #endregion

            cls.TableSonuc = dtTahakkuk;

            // A single collected message turns IslemSonuc on, even though TableSonuc still holds
            // the rows that were built.
            if (sT1.Length > 0)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = sT1;
            }

            return cls;
        }




        ///<summary>
        /// EMLAK beyan tahakkuk ceza yapısı
        ///</summary>
        public Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri EmlakBeyanTahakkukCezaHesaplama(Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri pIslem)
        {
            // Penalty rows come from the stored yearly tax of each year in the range, scaled by
            // Carpan/Bolen. There is one row per year with positive tax.
            Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri cls = new Emlak.Lib.CLib.EmlakBeyanTahakkukHesaplamaKriteri();

            BireyKurum.Lib.CLib.BvkBeyanCL csBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pIslem.BeyanId);

            if (csBeyan.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }

            // The penalty item named by VergiId supplies the id and name written on every row.
            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pIslem.VergiId);

            if (sbtVergiKalemiCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Vergi kalemi tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }

            // The existence and type checks use a detail record read with OkuId and the BeyanId
            // value. The yearly loop reads by declaration and year instead.
            Emlak.Lib.CLib.BvkBeyanHesapEmlakCL beyanHesapEmlakCL = new BvkBeyanHesapEmlakCI().OkuId(pIslem.BeyanId);
            if (beyanHesapEmlakCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan detay emlak tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }

            if (beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Bina2 && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arsa && beyanHesapEmlakCL.BeyanTuru != (int)SbtLibTahsilat.GelirBeyanTipleri.Arazi)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan türü(1-2-3) tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }

            Numarataj.Lib.CLib.NumBagimsizBolumCL numBagimsizCL = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(pIslem.BagimsizBolumId);

            if (numBagimsizCL.KayitVarmi == false)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }
            if (csBeyan.HedefId != numBagimsizCL.Id)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Beyan-Numarataj bağımsızId, Adres No tanımlı eşleşmedi(EmlakBeyanTahakkukCI_EmlakBeyanTahakkukCezaHesaplama)";
                return cls;
            }
            if (pIslem.BslYili < 1986)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return cls;
            }
            if (pIslem.BtsYili > 2030)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Bitiş yılı 2030 küçük olamaz";
                return cls;
            }
            // Unlike EmlakBeyanTahakkukHesaplama, this method also rejects a start year after the
            // end year.
            if (pIslem.BslYili > pIslem.BtsYili)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = "Başlangıç yılı, Bitiş yılından büyük olamaz";
                return cls;
            }

            // Output schema: year, penalty item, instalment number, the tax it is based on, and
            // the penalty amount.
            numBagimsizCL = new Numarataj.Lib.CIslem.NumaratajCI().BagimsizBolumClassDuzenleme(numBagimsizCL);
            DataTable dtTahakkuk = new DataTable();
            dtTahakkuk.Columns.Add("YILI", typeof(Int32));
            dtTahakkuk.Columns.Add("VERGIID", typeof(long));
            dtTahakkuk.Columns.Add("VERGIADI", typeof(string));
            dtTahakkuk.Columns.Add("TAKSITNO", typeof(int));
            dtTahakkuk.Columns.Add("MATRAH", typeof(Decimal));
            dtTahakkuk.Columns.Add("VERGI", typeof(Decimal));
            dtTahakkuk.Columns.Add("TUTAR", typeof(Decimal));

            dtTahakkuk.TableName = "EMLAKTAHAKKUKCEZAHESAPLA";

            string sT1 = "";

            Emlak.Lib.CLib.EmlakGenelParametreCL emlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
            long nBeyanId; nBeyanId = csBeyan.Id;
            int iBeyanTipi; iBeyanTipi = csBeyan.BeyanTipi;
            long nAdresNo; nAdresNo = numBagimsizCL.AdresNo;


            // The counter starts one below the first year and is incremented before use, so
            // BslYili through BtsYili are covered.
            int iBslYili;
            iBslYili = pIslem.BslYili - 1;

            while (true)
            {
                iBslYili += 1;
                if (iBslYili > pIslem.BtsYili)
                {
                    break;
                }

                Decimal numVergiTutari = 0;
                Decimal numCeza = 0;

                // A year with no stored detail adds a message and no row.
                Emlak.Lib.CLib.BvkBeyanHesapEmlakCL beyanHesapEmlakCL1 = new BvkBeyanHesapEmlakCI().OkuKey(nBeyanId, iBslYili);
                if (beyanHesapEmlakCL1.KayitVarmi == false)
                {
                    sT1 = sT1 + iBslYili.KentString() + " yılında beyan iç değerler tanımsız \n";
                }
                else
                {
                    // Years with zero or negative tax are skipped silently.
                    if (beyanHesapEmlakCL1.VergiTutari <= 0)
                    {
                        continue;
                    }

                    numVergiTutari = beyanHesapEmlakCL1.VergiTutari;
                    // Factors that are not positive become 1, which also prevents division by
                    // zero. The change is written into the caller's object, so it is visible after
                    // the call.
                    if (pIslem.Carpan <= 0) pIslem.Carpan = 1;
                    if (pIslem.Bolen <= 0) pIslem.Bolen = 1;
                    if (numVergiTutari > 0)
                    {
                        // For example, a tax of 1,000 with Carpan 1 and Bolen 4 gives a penalty of
                        // 250.00.
                        numCeza = numVergiTutari * pIslem.Carpan / pIslem.Bolen;
                        numCeza = KentCommon.KentSayiYuvarla(numCeza, YuvarlamaSekli.Arthmetik, 2);
                    }

                    // MATRAH and VERGI both hold the yearly tax, and TUTAR holds the penalty.
                    DataRow dr = dtTahakkuk.NewRow();
                    dr["YILI"] = ObjeDonustur.KentInt(iBslYili);
                    dr["VERGIID"] = ObjeDonustur.KentLong(sbtVergiKalemiCL.Id);
                    dr["VERGIADI"] = ObjeDonustur.KentString(sbtVergiKalemiCL.Adi);
                    dr["TAKSITNO"] = 1;
                    dr["MATRAH"] = numVergiTutari;
                    dr["VERGI"] = numVergiTutari;
                    dr["TUTAR"] = numCeza;

                    dtTahakkuk.Rows.Add(dr);
                }
            }

            cls.TableSonuc = dtTahakkuk;

            if (sT1.Length > 0)
            {
                cls.IslemSonuc = true;
                cls.IslemSonucAciklama = sT1;
            }

            return cls;
        }

        ///<summary>
        ///Beyanın borcunun varmı öreneğin vadesii gelmiş borcu varmı ?
        ///</summary>
        public DataTable BeyanSicilBorc(long pBvkBeyanId, long pSicilId)
        {
            string sSql = "";
            DataTable dt = new DataTable();

            VtIslem VtIslemSql = new VtIslem();
            string _tDate; _tDate = System.DateTime.Now.ToShortDateString();


            sSql = "Select EMLAKBORCSEKLI FROM TAHSGENELPARAMETRE WHERE ID =1";
            // The general debt setting chooses how late charges are summed. 1 takes GECIKME from
            // V_BVKBORCEX, 2 computes them with FN_GECIKME up to SYSDATE. Any other value leaves
            // the result as an empty table with no columns.
            int _Seklim = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSql));

            DataTable dtFind = new DataTable();
            //gecikmezam hesapla
            if (_Seklim == 1)
            {
                // The first query defines the two result columns. Later totals are appended to it
                // by position as (type, total).
                sSql = " SELECT 1 TIPI, SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);

                // Row type 1 holds the whole taxpayer's debt including late charges.
                dt = VtIslem.ExecuteReader(sSql);

                // Row type 2 is the debt of one declaration. Without a positive declaration id, a
                // constant 0 row is added instead.
                if (pBvkBeyanId > 0)
                    sSql = "SELECT 2 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " AND BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pBvkBeyanId);
                else
                    sSql = "SELECT 2 TIPI,0 FROM DUAL   ";

                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));

                // Row type 3 covers only declaration type 8 for the taxpayer.
                sSql = "SELECT 3 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX WHERE BEYANTIPI=8 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));


                // Row type 4 covers declaration types 1, 2 and 3.
                sSql = "SELECT 4 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX WHERE BEYANTIPI IN(1,2,3) AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));
            }
            //  gecikmezam borç verirken hesap
            if (_Seklim == 2)
            {
                sSql = " SELECT 1 TIPI, SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX \r\n" +
                    "                               WHERE  BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);

                dt = VtIslem.ExecuteReader(sSql);

                if (pBvkBeyanId > 0)
                {
                    // In mode 2, debt is grouped by due date and tax code. Late charges are
                    // computed on each grouped amount from its due date to SYSDATE, and the
                    // declaration and taxpayer ids are written into the SQL as plain numbers.
                    sSql = "    SELECT  2 TIPI, SUM(T.BORCTOPLAM)+SUM(FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI,SYSDATE)) TOPLAM\r\n" +
                    "                                        FROM (SELECT BVKSICILID,BEYANTIPI,  SUM(BORCTOPLAM) AS BORCTOPLAM, VADETARIHI,V.VERGIKODU\r\n" +
                    "                                        FROM  V_BVKBORC V \r\n" +
                    "                                        WHERE V.BEYANTIPI  IN (1,2,3,4,5,6) AND V.BVKSICILID=" + pSicilId.ToString() + "   \r\n" +
                    "                                                AND V.BVKBEYANID =" + pBvkBeyanId.ToString() + "\r\n" +
                    "                                        GROUP BY BVKSICILID,BEYANTIPI, VADETARIHI,V.VERGIKODU\r\n" +
                    "                                        ORDER BY VADETARIHI,  BEYANTIPI ) T ";
                }
                else
                    sSql = "SELECT 2 TIPI,0 FROM DUAL   ";

                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));


                sSql = "SELECT 3 TIPI,SUM(BORCTOPLAM) +SUM(GECIKME) AS TOPLAM FROM V_BVKBORCEX WHERE BEYANTIPI=8 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));


                // Row type 4 here widens to declaration types 1 to 6, unlike mode 1.
                sSql = "    SELECT  4 TIPI, SUM(T.BORCTOPLAM)+SUM(FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI,SYSDATE)) TOPLAM\r\n" +
                    "                                        FROM (SELECT BVKSICILID,BEYANTIPI,  SUM(BORCTOPLAM) AS BORCTOPLAM, VADETARIHI,V.VERGIKODU\r\n" +
                    "                                        FROM  V_BVKBORC V \r\n" +
                    "                                        WHERE V.BEYANTIPI  IN (1,2,3,4,5,6) AND V.BVKSICILID=" + pSicilId.ToString() + "   \r\n" +
                    "                                        GROUP BY BVKSICILID,BEYANTIPI, VADETARIHI,V.VERGIKODU\r\n" +
                    "                                        ORDER BY VADETARIHI,  BEYANTIPI ) T ";

                dtFind = VtIslem.ExecuteReader(sSql);
                if (dtFind.Rows.Count > 0) dt.Rows.Add(ObjeDonustur.KentDbInt(dtFind.Rows[0][0]), ObjeDonustur.KentDbDecimal(dtFind.Rows[0][1]));
            }
            // The table name is set whichever mode ran.
            dt.TableName = "BEYANBORC";
            return dt;
        }

        ///<summary>
        /// EMLAK beyan ile ilgili saiyları geri donderir
        ///</summary>
        public DataTable EmlakSicilAktifSayisi(long pBolgeId, long pSicilId)
        {
            // Builds three rows, MERKEZ, KÖY and PASİF, with building, plot and land counts from
            // FN_EMLAKBEYANSAYI. The third argument is 0 for MERKEZ and 1 for KÖY. PASİF adds both
            // of those with the last argument set to 1.
            string sSql = "  SELECT 'MERKEZ 'TUR,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,1,0) BINA,                     \r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,2,0)  ARSA,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,3,0) ARAZI\r\n" +
            "                         FROM DUAL\r\n" +
            "                         UNION ALL\r\n" +
            "                         SELECT 'KÖY 'TUR,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,1,0) BINA,                     \r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,2,0)  ARSA,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,3,0) ARAZI\r\n" +
            "                         FROM DUAL\r\n" +
            "                         UNION ALL\r\n" +
            "                         SELECT 'PASİF 'TUR,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,1,1)+ \r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,1,1) BINA,                     \r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,2,1) +\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,2,1) ARSA ,\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",0,3,1) +\r\n" +
            "                         FN_EMLAKBEYANSAYI(" + SqlVtIslem.SqlKolonEkle(pBolgeId) + "," + SqlVtIslem.SqlKolonEkle(pSicilId) + ",1,3,1) ARAZI\r\n" +
            "                         FROM DUAL ";

            // Each row is a single DUAL select, so the query always returns exactly three rows.
            DataTable dt = VtIslem.ExecuteReader(sSql);

            int iBina = 0;
            int iArsa = 0;
            int iArazi = 0;

            // Column sums over the three rows include PASİF, so the total counts both active and
            // passive declarations.
            foreach (DataRow dr in dt.Rows)
            {
                iBina += ObjeDonustur.KentDbInt(dr["BINA"]);
                iArsa += ObjeDonustur.KentDbInt(dr["ARSA"]);
                iArazi += ObjeDonustur.KentDbInt(dr["ARAZI"]);

            }
            // The total row is appended by position, so it relies on the column order TUR, BINA,
            // ARSA, ARAZI.
            dt.Rows.Add("TOPLAM", iBina, iArsa, iArazi);


            dt.TableName = "EMLAKBEYANSAYISI";

            return dt;
        }

        ///<summary>
        /// EMLAK Diğer mükellfiyetlerinin listesi getirir
        ///</summary>
        public DataTable DigerBeyanlar(long pSicilId, long pBeyanId)
        {
            string sSql = "";
            DataTable dt = new DataTable();

            // Lists the taxpayer's other declarations, each joined to its latest stored year.
            // Because the WHERE clause requires BH.BVKBEYANID > 0, declarations without a stored
            // year drop out despite the left join.
            sSql = "SELECT FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI,FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI ,DECODE(FN_BVKBEYANKAPANMISMI (B.ID),1,'Pasif',0,'Aktif')AS AKTIF, \r\n" +
                "                     SB.ADI BOLGEADI ,Bh.BVKBEYANID,BB.BAGIMSIZADRESNO,BB.MAHALLEADI ,BB.CSBMADI,BB.BINASITEADI ,BB.BINABLOKADI,BB.BINADISKAPINO,BB.BAGIMSIZICKAPINO,BH.*\r\n" +
                "                    FROM BVKBEYAN B \r\n" +
                "                     LEFT JOIN   V_EMLAKBEYANHESAP BH ON B.ID=BH.BVKBEYANID AND BH.YILI=FN_EMLAKBEYANSONYILI(B.ID)\r\n" +
                "                     INNER  JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID  INNER  JOIN SBTBOLGE SB ON B.SBTBOLGEID=SB.ID WHERE BH.BVKBEYANID > 0  \r\n" +
                "                   AND B.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " AND BH.BVKBEYANID != " + SqlVtIslem.SqlKolonEkle(pBeyanId) + " ORDER BY B.BEYANTIPI,BH.SICILBEYANSIRA";


            dt = VtIslem.ExecuteReader(sSql);
            dt.TableName = "EMLAKDIGERBEYANLAR";

            return dt;
        }

        ///<summary>
        /// EMLAK Adresde bulunan diğer beyanlar
        ///</summary>
        public DataTable DigerAdresnoBeyanlar(long pBagimsizbolumid, long pBeyanId)
        {
            string sSql = "";
            DataTable dt = new DataTable();

            // Same shape as DigerBeyanlar, but it selects by address unit instead of taxpayer and
            // adds the owner's full name. The excluded declaration is again the one passed in.
            sSql = "SELECT  FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI,FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI ,DECODE(FN_BVKBEYANKAPANMISMI (B.ID),1,'Pasif',0,'Aktif')AS AKTIF, \r\n" +
                "                     SB.ADI BOLGEADI, BH.SICILADI||' '||BH.SICILSOYADI AS ADISOYADI, Bh.BVKBEYANID,BB.BAGIMSIZADRESNO,BB.MAHALLEADI ,BB.CSBMADI,BB.BINASITEADI ,\r\n" +
                "                     BB.BINABLOKADI,BB.BINADISKAPINO,BB.BAGIMSIZICKAPINO,BH.*  FROM BVKBEYAN B \r\n" +
                "                     LEFT JOIN   V_EMLAKBEYANHESAP BH ON B.ID=BH.BVKBEYANID AND BH.YILI=FN_EMLAKBEYANSONYILI(B.ID)\r\n" +
                "                     INNER  JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID  INNER  JOIN SBTBOLGE SB ON B.SBTBOLGEID=SB.ID WHERE BH.BVKBEYANID > 0  \r\n" +
                "                   AND BB.BAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(pBagimsizbolumid) + " AND BH.BVKBEYANID != " + SqlVtIslem.SqlKolonEkle(pBeyanId) + " ORDER BY B.BEYANTIPI";

            dt = VtIslem.ExecuteReader(sSql);
            dt.TableName = "EMLAKDIGERADRESNOBEYANLAR";

            return dt;
        }



        ///<summary>
        /// Ada Parsel listesi
        ///</summary>
        public DataTable AdaPaftaListesi(RaporAdaPaftaType gelenDegiskenler)
        {
            List<Oracle.DataAccess.Client.OracleParameter> paramList = new List<Oracle.DataAccess.Client.OracleParameter>();
            // The query is assembled in pieces. Bind placeholders in the text and OracleParameter
            // entries in paramList are added under the same conditions and in the same order, and
            // both must change together.
            string SSql = "SELECT  B.ID, BB.*,S.SICILKODU,s.SICILADI||' '||s.SICILSOYADI ADISOYADI,B.SICILBEYANSIRA,DECODE(FN_BVKBEYANKAPANMISMI(B.ID),1,'Pasif',0,'Aktif')AS AKTIF,";

            // With AdaparselborcVarmi 0, BORC comes from the BO debt subquery joined further down;
            // otherwise it is a literal 0. Both parts key on the same flag because BO exists only
            // when joined.
            if (gelenDegiskenler.raporDegisken.AdaparselborcVarmi == 0) SSql += " NVL(BO.TOPLAM,0) BORC, ";
            else SSql += "0  BORC, ";
            SSql += "       CASE H.BEYANTURU\r\n" +
            "               WHEN 11 THEN 'Mesken'\r\n" +
            "               WHEN 12 THEN 'İsYeri'\r\n" +
            "               WHEN 21 THEN 'Arsa'\r\n" +
            "               WHEN 31 THEN 'Arazi'\r\n" +
            "               ELSE 'Tanimsiz'\r\n" +
            "           END\r\n" +
            "               AS BEYANTURUADI,\r\n" +
            "                         TAPUMUDPAFTA, TAPUMUDADA, TAPUMUDPARSEL, TAPUCILTNO, TAPUSAYFANO, BINAARSAALANI, BAGIMSIZBOLUMARSAPAY, BAGIMSIZBOLUMARSAPAYDA, BAGIMSIZBOLUMARSAALANI, \r\n" +
            "                           ARSAPAY, ARSAPAYDA, ARSAALANI, BINADISTANDISAALAN, DISTANDISAPAY, DISTANDISAPAYDA ,H.DISTANDISAALANI,TAPUBAGIMSIZBOLUMNO\r\n" +
            "                            FROM  BVKBEYAN B ";

            // A positive IslemYili joins the stored year given by the pYILI bind value; otherwise
            // each declaration's latest year is used.
            if (gelenDegiskenler.IslemYili > 0)
                SSql += " \r\n" + "                            INNER JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=:pYILI";
            else
                SSql += "         \r\n" + "                            INNER JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=FN_EMLAKBEYANSONYILI(B.ID)";

            // Joins the taxpayer fields and the address unit fields needed for the listing and for
            // the neighbourhood and street filters.
            SSql += "        INNER JOIN          (SELECT ID,\r\n" +
            "                                       KODU           AS SICILKODU,\r\n" +
            "                                       ADI            AS SICILADI,\r\n" +
            "                                       SOYADI         AS SICILSOYADI,\r\n" +
            "                                       TCKIMLIKNO     AS SICILTCKIMLIKNO,\r\n" +
            "                                       VERGINO        AS SICILVERGINO\r\n" +
            "                                  FROM BVKSICIL) S ON B.BVKSICILID = S.ID\r\n" +
            "                            INNER  JOIN\r\n" +
            "                       (SELECT BAGIMSIZBOLUMID,MAHALLEADI,MAHALLEID,CSBMADI,CSBMID,BINADISKAPINO,BAGIMSIZADRESNO,BAGIMSIZICKAPINO FROM V_NUMBAGIMSIZ) BB ON \r\n" +
            "                     B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID";
            // Debt including late charges is summed per declaration. Declarations without debt get
            // NULL, which NVL in the select list turns into 0.
            if (gelenDegiskenler.raporDegisken.AdaparselborcVarmi == 0) SSql += " LEFT JOIN (SELECT BVKBEYANID, SUM(BORCTOPLAM+GECIKME)AS TOPLAM FROM V_BVKBORCEX GROUP BY  BVKBEYANID)  BO ON B.ID=BO.BVKBEYANID ";
            SSql += "    WHERE B.ID>0 ";

            // A positive taxpayer id restricts the list to that taxpayer and turns off the block
            // and parcel range filters below.
            if (gelenDegiskenler.raporDegisken.sicilid > 0)
            {
                SSql = SSql + " AND B.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.sicilid);
            }

            if (gelenDegiskenler.raporDegisken.sicilid == 0)
            {
                // Block bounds apply when they are 0 or more, so a caller passes a negative value
                // to disable them. Parcel bounds apply when their text is non-empty.
                if (gelenDegiskenler.raporDegisken.Ada1 >= 0) SSql += " AND H.TAPUMUDADA>=:pTAPUMUDADA1";
                if (gelenDegiskenler.raporDegisken.Ada2 >= 0) SSql += " AND H.TAPUMUDADA<=:pTAPUMUDADA2";
                if (gelenDegiskenler.raporDegisken.Parsel1.Length > 0) SSql += " AND H.TAPUMUDPARSEL>=:pTAPUMUDPARSEL1";
                if (gelenDegiskenler.raporDegisken.Parsel2.Length > 0) SSql += " AND H.TAPUMUDPARSEL<=:pTAPUMUDPARSEL2";
            }


            // Sheet, volume and page filters are substring matches through LIKE with bound values.
            // Any non-empty text enables them.
            if (gelenDegiskenler.raporDegisken.Pafta != "")
            {
                SSql = SSql + " AND H.TAPUMUDPAFTA LIKE '%' || :pTAPUMUDPAFTA || '%'";
            }
            if (gelenDegiskenler.raporDegisken.Cilt != "")
            {
                SSql = SSql + " AND H.TAPUCILTNO LIKE '%' || :pTAPUCILTNO || '%'";
            }
            if (gelenDegiskenler.raporDegisken.Sahifa != "")
            {
                SSql = SSql + " AND H.TAPUSAYFANO LIKE '%' || :pTAPUSAYFANO || '%'";
            }
            if (gelenDegiskenler.raporDegisken.MahalleId > 0)
            {
                SSql = SSql + " AND BB.MAHALLEID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MahalleId);
            }
            if (gelenDegiskenler.raporDegisken.CsbmId > 0)
            {
                SSql = SSql + " AND BB.CSBMID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.CsbmId);
            }
            if (gelenDegiskenler.raporDegisken.Beyantipi > 0)
            {
                SSql = SSql + " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Beyantipi);
            }
            // Aktifliktipi −1 keeps all declarations, 0 keeps open ones, and any other value keeps
            // closed ones, as reported by FN_BVKBEYANKAPANMISMI.
            if (gelenDegiskenler.raporDegisken.Aktifliktipi > -1)
            {
                if (gelenDegiskenler.raporDegisken.Aktifliktipi == 0)
                {
                    SSql = SSql + " AND FN_BVKBEYANKAPANMISMI(B.ID) = 0";
                }
                else
                {
                    SSql = SSql + " AND FN_BVKBEYANKAPANMISMI(B.ID) > 0";
                }
            }

            // Sorted by sheet, block and parcel.
            SSql += " ORDER BY H.TAPUMUDPAFTA, H.TAPUMUDADA,H.TAPUMUDPARSEL";

            // The list is rebuilt from scratch, here in the same order as the placeholders above:
            // year, block bounds, parcel bounds, sheet, volume, page.
            paramList = new List<Oracle.DataAccess.Client.OracleParameter>();
            if (gelenDegiskenler.IslemYili > 0)
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pYILI", Oracle.DataAccess.Client.OracleDbType.Int32) { Value = gelenDegiskenler.IslemYili });
            if (gelenDegiskenler.raporDegisken.sicilid == 0)
            {
                if (gelenDegiskenler.raporDegisken.Ada1 >= 0) paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDADA1", Oracle.DataAccess.Client.OracleDbType.Long) { Value = gelenDegiskenler.raporDegisken.Ada1 });
                if (gelenDegiskenler.raporDegisken.Ada2 >= 0) paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDADA2", Oracle.DataAccess.Client.OracleDbType.Long) { Value = gelenDegiskenler.raporDegisken.Ada2 });
                if (gelenDegiskenler.raporDegisken.Parsel1.Length > 0) paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDPARSEL1", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Parsel1 });
                if (gelenDegiskenler.raporDegisken.Parsel2.Length > 0) paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDPARSEL2", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Parsel2 });
            }
            if (gelenDegiskenler.raporDegisken.Pafta != "") paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDPAFTA", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Pafta ?? "" });
            if (gelenDegiskenler.raporDegisken.Cilt != "") paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUCILTNO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Cilt ?? "" });
            if (gelenDegiskenler.raporDegisken.Sahifa != "") paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUSAYFANO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Sahifa ?? "" });

            // The query runs with the bound parameters.
            DataTable dt = VtIslem.ExecuteReader(SSql, paramList);
            dt.TableName = "EMLAKADAPARSEL";
            return dt;
        }

        ///<summary>
        /// Toplu beyan kopyalama
        ///</summary>
        public DataTable TopluBeyanKopyalama(RaporAdaPaftaType gelenDegiskenler)
        {
            List<Oracle.DataAccess.Client.OracleParameter> paramList = new List<Oracle.DataAccess.Client.OracleParameter>();
            // Starts from the address units and left joins each unit's declarations at their
            // latest stored year. Only units with a positive plot share area and a positive free
            // plot area from FN_EMLAKBEYANBOSALAN are kept.
            string sSql = "SELECT 0 SEC,BVKBEYANID,BB.BAGIMSIZBOLUMID, B.TAPUMUDPAFTA,B.TAPUMUDADA,B.TAPUMUDPARSEL,DECODE(FN_BVKBEYANKAPANMISMI(B.BVKBEYANID),1,'Pasif',0,'Aktif')AS AKTIF ,B.BEYANTURUADI,B.SICILKODU,\r\n" +
 "                        B.SICILADI||' '||B.SICILSOYADI ADISOYADI,BB.MAHALLEADI,BB.CSBMADI,BB.BINASITEADI,BB.BINABLOKADI,BINADISKAPINO,BAGIMSIZICKAPINO,BAGIMSIZADRESNO,B.BINAARSAALANI,\r\n" +
 "                        B.BAGIMSIZBOLUMARSAPAY,B.BAGIMSIZBOLUMARSAPAYDA,bb.BAGIMSIZBOLUMARSAALANI,B.TAPUBAGIMSIZBOLUMNO BAGIMSIZTAPUBAGIMSIZBOLUMNO ,ARSAPAY,ARSAPAYDA,ARSAALANI,\r\n" +
 "                        FN_EMLAKBEYANBOSALAN(BB.BINAID,BB.BAGIMSIZBOLUMID) BOSARSAALANI, bb.BAGIMSIZDISTANDISAALAN,SBTBOLGEID,BEYANTIPI,B.BEYANSEKLI,TAPUCILTNO,TAPUSAYFANO,\r\n" +
 "                        DISTANDISAPAYDA,DISTANDISAPAY,BAGIMSIZEMLAKBEYANTURU,B.SICILBEYANSIRA\r\n" +
 "                        FROM V_NUMBAGIMSIZ BB \r\n" +
 "                        LEFT JOIN (SELECT H.*,A.BEYANSEKLI  FROM  BVKBEYAN A\r\n" +
 "                        LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=A.ID AND H.YILI=FN_EMLAKBEYANSONYILI(A.ID)) B  ON BB.BAGIMSIZBOLUMID = B.NUMBAGIMSIZBOLUMID \r\n" +
 "                         WHERE BB.BAGIMSIZBOLUMID>0 \r\n" +
 "                        AND BB.BAGIMSIZBOLUMARSAALANI>0 AND  FN_EMLAKBEYANBOSALAN(BB.BINAID,BB.BAGIMSIZBOLUMID)>0";

            // Here a block bound of 0 disables the filter. Block and parcel values are spliced in
            // through SqlKolonEkle rather than bound.
            if (gelenDegiskenler.raporDegisken.Ada1 > 0)
                sSql = sSql + " AND B.TAPUMUDADA>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Ada1);
            if (gelenDegiskenler.raporDegisken.Ada2 > 0)
                sSql = sSql + " AND B.TAPUMUDADA<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Ada2);
            if (gelenDegiskenler.raporDegisken.Parsel1.Length > 0)
                sSql = sSql + " AND B.TAPUMUDPARSEL>=" + SqlVtIslem.SqlKolonEkle((gelenDegiskenler.raporDegisken.Parsel1).ToString());
            if (gelenDegiskenler.raporDegisken.Parsel2.Length > 0)
                sSql = sSql + " AND B.TAPUMUDPARSEL<=" + SqlVtIslem.SqlKolonEkle((gelenDegiskenler.raporDegisken.Parsel2).ToString());
            // Text filters are bound parameters, added to paramList right next to their
            // placeholders, so the order always matches.
            if (gelenDegiskenler.raporDegisken.Pafta != "")
            {
                sSql = sSql + " AND B.TAPUMUDPAFTA LIKE '%' || :pTAPUMUDPAFTA || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDPAFTA", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Pafta ?? "" });
            }
            if (gelenDegiskenler.raporDegisken.Cilt != "")
            {
                sSql = sSql + " AND B.TAPUCILTNO LIKE '%' || :pTAPUCILTNO || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUCILTNO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Cilt ?? "" });
            }
            if (gelenDegiskenler.raporDegisken.Sahifa != "")
            {
                sSql = sSql + " AND B.TAPUSAYFANO LIKE '%' || :pTAPUSAYFANO || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUSAYFANO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Sahifa ?? "" });
            }
            // The taxpayer filter is an extra condition here; it does not switch off the block and
            // parcel filters.
            if (gelenDegiskenler.raporDegisken.sicilid > 0)
            {
                sSql = sSql + " AND B.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.sicilid);
            }
            if (gelenDegiskenler.raporDegisken.Beyantipi > 0)
            {
                sSql = sSql + " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Beyantipi);
            }
            if (gelenDegiskenler.raporDegisken.MahalleId > 0)
            {
                sSql = sSql + " AND BB.MAHALLEID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MahalleId);
            }
            if (gelenDegiskenler.raporDegisken.CsbmId > 0)
            {
                sSql = sSql + " AND BB.CSBMID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.CsbmId);
            }
            // The active filter reads BEYANKAPANMISMI from the joined declaration view instead of
            // calling the function again.
            if (gelenDegiskenler.raporDegisken.Aktifliktipi > -1)
            {
                if (gelenDegiskenler.raporDegisken.Aktifliktipi == 0)
                {
                    sSql = sSql + " AND B.BEYANKAPANMISMI = 0";
                }
                else
                {
                    sSql = sSql + " AND B.BEYANKAPANMISMI > 0";
                }
            }

            sSql += " ORDER BY TAPUMUDPAFTA,TAPUMUDADA,TAPUMUDPARSEL";


            // Filters on the declaration alias B drop units that have no declaration, because
            // their B columns are NULL and fail the comparisons.
            DataTable dt = VtIslem.ExecuteReader(sSql, paramList);
            dt.TableName = "EMLAKBEYANKOPYALAMA";
            return dt;
        }

        ///<summary>
        /// Toplu beyan kapama
        ///</summary>
        public DataTable TopluBeyanKapatma(RaporAdaPaftaType gelenDegiskenler)
        {
            List<Oracle.DataAccess.Client.OracleParameter> paramList = new List<Oracle.DataAccess.Client.OracleParameter>();
            // Lists declarations with their latest stored year, address unit, closing header id
            // (NULL when none) and total debt without late charges. A declaration with several
            // closing headers appears once per header.
            string sSql = "SELECT  0 SEC,B.*,BB.*,B.SICILADI||' '||B.SICILSOYADI ADISOYADI,DECODE(FN_BVKBEYANKAPANMISMI(B.BVKBEYANıD),1,'Pasif',0,'Aktif')AS AKTIF ,K.ID BVKBEYANKAPANISBASLIKID \r\n" +
                "                          ,nvl((SELECT SUM(BORCTOPLAM)  FROM V_BVKBORCEX WHERE BVKBEYANID=B.BVKBEYANID ),0) BORCTOPLAM  FROM  (SELECT H.*,A.BEYANSEKLI  FROM  BVKBEYAN A\r\n" +
                "                          LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=A.ID AND H.YILI=FN_EMLAKBEYANSONYILI(A.ID)) B INNER  JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID\r\n" +
                "                          LEFT JOIN BVKBEYANKAPANISBASLIK K ON B.BVKBEYANID=K.BVKBEYANID where B.BVKBEYANID>0 ";

            // Filters follow the same rules as TopluBeyanKopyalama: 0 disables a block bound, and
            // text filters are bound together with their parameters.
            if (gelenDegiskenler.raporDegisken.Ada1 > 0)
                sSql = sSql + " AND B.TAPUMUDADA>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Ada1);
            if (gelenDegiskenler.raporDegisken.Ada2 > 0)
                sSql = sSql + " AND B.TAPUMUDADA<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Ada2);
            if (gelenDegiskenler.raporDegisken.Parsel1.Length > 0)
                sSql = sSql + " AND B.TAPUMUDPARSEL>=" + SqlVtIslem.SqlKolonEkle((gelenDegiskenler.raporDegisken.Parsel1).ToString());
            if (gelenDegiskenler.raporDegisken.Parsel2.Length > 0)
                sSql = sSql + " AND B.TAPUMUDPARSEL<=" + SqlVtIslem.SqlKolonEkle((gelenDegiskenler.raporDegisken.Parsel2).ToString());
            if (gelenDegiskenler.raporDegisken.Pafta != "")
            {
                sSql = sSql + " AND B.TAPUMUDPAFTA LIKE '%' || :pTAPUMUDPAFTA || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUMUDPAFTA", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Pafta ?? "" });
            }
            if (gelenDegiskenler.raporDegisken.Cilt != "")
            {
                sSql = sSql + " AND B.TAPUCILTNO LIKE '%' || :pTAPUCILTNO || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUCILTNO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Cilt ?? "" });
            }
            if (gelenDegiskenler.raporDegisken.Sahifa != "")
            {
                sSql = sSql + " AND B.TAPUSAYFANO LIKE '%' || :pTAPUSAYFANO || '%'";
                paramList.Add(new Oracle.DataAccess.Client.OracleParameter("pTAPUSAYFANO", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = gelenDegiskenler.raporDegisken.Sahifa ?? "" });
            }
            if (gelenDegiskenler.raporDegisken.sicilid > 0)
            {
                sSql = sSql + " AND B.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.sicilid);
            }
            if (gelenDegiskenler.raporDegisken.Beyantipi > 0)
            {
                sSql = sSql + " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Beyantipi);
            }
            if (gelenDegiskenler.raporDegisken.MahalleId > 0)
            {
                sSql = sSql + " AND BB.MAHALLEID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MahalleId);
            }
            if (gelenDegiskenler.raporDegisken.CsbmId > 0)
            {
                sSql = sSql + " AND BB.CSBMID = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.CsbmId);
            }
            // −1 keeps all, 0 keeps open declarations, and any other value keeps closed ones,
            // using the view column BEYANKAPANMISMI.
            if (gelenDegiskenler.raporDegisken.Aktifliktipi > -1)
            {
                if (gelenDegiskenler.raporDegisken.Aktifliktipi == 0)
                {
                    sSql = sSql + " AND B.BEYANKAPANMISMI = 0";
                }
                else
                {
                    sSql = sSql + " AND B.BEYANKAPANMISMI > 0";
                }
            }
            sSql += " ORDER BY B.TAPUMUDPAFTA, B.TAPUMUDADA,B.TAPUMUDPARSEL";


            // The result reuses the table name EMLAKADAPARSEL, the same name AdaPaftaListesi
            // returns.
            DataTable dt = VtIslem.ExecuteReader(sSql, paramList);
            dt.TableName = "EMLAKADAPARSEL";
            return dt;
        }

    }
}
