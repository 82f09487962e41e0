/*
 * Serves a mobile collection device. Every public operation first checks the institution
 * credentials with KurumSorgu, then loads the mobile user, its cash desk and its service user.
 * Every outcome is reported through HataKodu and HataAciklama on the returned object instead of an
 * exception. SicilBorcOku and PazarYeriBorcOku load a taxpayer's debts into the EMOBSICILBORCSORGU
 * staging table under a tick-based IslemNo. TahsilatYap must then be called with that IslemNo and
 * the chosen row IDs; it rechecks them against the table before posting a receipt inside a
 * TransactionScope. The three ThkThs operations create a declaration, its accrual and its mobile
 * records and collect it, all in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;

using Tahsilat.WS.CIslem;
using Tahsilat.Lib.CLib;
using Tahsilat.Lib.EMobil.Type;
using Tahsilat.Lib.EMobil.Lib;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLisans;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

using BireyKurum.Lib.CLib;
using BireyKurum.Lib.EMobil.Type;
using BireyKurum.Lib.EMobil.Lib;
using BireyKurum.WS.CIslem;

using GenThk.Lib.EMobil.Type;
using GenThk.WS.CIslem;
using GenThk.Lib.EMobil.Lib;
using GenThk.Lib.CLib;

using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.EMobil.Type;
using SabitTanitimlar.Lib.EMobil.Lib;
using SabitTanitimlar.WS.CIslem;

using ElbeDor.WS.CIslem;

using Kent.Common;
using Tahsilat.Lib.CInterface;


namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// The class has no fields, so every call builds its own helper objects (the ...CI classes) and
    /// nothing carries over between requests. Whatever links two calls travels through the database
    /// and through the client. The main example is the IslemNo that a debt query returns and
    /// TahsilatYap later expects back.
    /// </summary>
    public class ECihazSV : IECihazSV
    {

        /// <summary>
        /// Authenticates the caller and returns the region list from EMobilSabitTanitimlerCI. An
        /// empty list is reported as error 10111 and any exception as 10101. Both descriptions come
        /// from the same EMobilSabitTanitimlerCI lookup.
        /// </summary>
        public EMobilSabitTanitimlarBolgeListeCType BolgeList(EMobilSabitTanitimlarBolgeListeGType pType)
        {
            EMobilSabitTanitimlarBolgeListeCType vDonenDeger = new EMobilSabitTanitimlarBolgeListeCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();

            try
            {
                // KurumSorgu checks the licence number, institution code and password and returns
                // a new error object. That object replaces HataCLib, so every later error code in
                // this method is written into it. A HataKodu above zero means the credentials were
                // refused, and the method returns with that code as it is.
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);
                // Mobil kullanıcı bilgisine göre, yönetim merkezine ait et_mobil_bolge listesi; EMobilSabitTanitimlerCI.BolgeList()

                vDonenDeger.BolgeListCLib = new EMobilSabitTanitimlerCI().BolgeList();

                // A call that succeeds but finds no regions is still a failure: code 10111 goes
                // back together with the empty BolgeListCLib. The client must therefore check
                // HataKodu, not only the list length.
                if (vDonenDeger.BolgeListCLib.Count == 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 10111;
                    vDonenDeger.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


            }
            catch (Exception)
            {
                // Any exception ends here with 10101, including one raised inside KurumSorgu
                // itself. Its description comes from the same table as 10111.
                vDonenDeger.HataCLib.HataKodu = 10101;
                vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }


        /// <summary>
        /// Loads a taxpayer's current debts into the staging table under a new IslemNo and returns
        /// them row by row, with totals per section. Validation failures return 15011, 15012 or
        /// 15013, and an exception during validation returns 15001. A loader message returns 15099,
        /// and an exception while reading or summing returns 15002. TahsilatYap later expects back
        /// the IslemNo and TahsilatTarihi returned here.
        /// </summary>
        public EMobilTahsilatBorcOkuCType SicilBorcOku(EMobilTahsilatBorcOkuGType pType)
        {
            EMobilTahsilatBorcOkuCType vDonenDeger = new EMobilTahsilatBorcOkuCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            EMobilSicilCL vEMobilSicilCLib = new EMobilSicilCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);
                // The taxpayer is looked up through EMobilBireyKurumCI by the code the client
                // sent. The staging rows read further down are keyed by this record's Id, not by
                // the code.
                vEMobilSicilCLib = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                if (!vEMobilSicilCLib.SicilVarMi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15011;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // İlgili tahsilatın veznesi okunuyor.
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                // The cash desk comes from the mobile user's TahsVezneId, not from the request, so
                // the user record fixes which desk the debts are loaded against. A missing desk
                // stops the query with 15012.
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // The service user is only checked for existence here. A missing one stops the
                // query with 15013 before any debt is loaded.
                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

            }
            catch (Exception)
            {
                // This catch covers only the validation steps above. A failure in the query phase
                // below has its own catch and returns 15002, so the client can tell which phase
                // broke.
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }


            // Operasyon(Borç Sorgu)
            DateTime vTarih = DateTime.Now.Date;
            // The current tick count, as a string, becomes the operation number. It tags every
            // staging row the loader writes for this call and is returned to the client. A later
            // query for the same taxpayer therefore writes its rows under another number, and the
            // read below sees only this call's rows.
            string vIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            try
            {
                // Borçlar Dorleza'taki ortak havuza çekiliyor
                string vHataMesaj = new EMobilTahsilatCI().BelSoftSicilBorcOku(vEMobilSicilCLib.SicilKodu, vEMobilSicilCLib.Id, 0, vTahsVezneCLib.Id, vBvkMobilKullaniciCLib.Kodu, vIslemNo, vTarih);
                // The loader returns an empty string on success. Any other text goes to the client
                // verbatim as the description under code 15099, instead of being looked up in the
                // error table.
                if (vHataMesaj.Length > 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 15099;
                    vDonenDeger.HataCLib.HataAciklama = vHataMesaj;
                    return vDonenDeger;
                }
 
                // Borçlar ekrana basılıyor
                string vSQL = "";
                // Reads back only the rows written for this taxpayer Id, this institution code and
                // this IslemNo, ordered by ID. Each value passes through SqlKolonEkle before it is
                // placed into the statement text. Rows from earlier queries of the same taxpayer
                // carry another IslemNo and stay out.
                vSQL = @"SELECT * FROM EMOBSICILBORCSORGU
                         WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vEMobilSicilCLib.Id) +
                               @" AND KURUMKODU = " + SqlVtIslem.SqlKolonEkle(vBvkMobilKullaniciCLib.Kodu) +
                               @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(vIslemNo) +
                         @" ORDER BY ID";

                // Each BOLUMTIPI gets one triple of accumulators: principal, delay charge and
                // final total. Only types 1 to 6 and 8 have a bucket. A row of any other type
                // still appears in BorcListCLib, but it adds to no bucket and so to none of the
                // Genel totals.
                decimal vEmlakBorc = 0, vEmlakGecikme = 0, vEmlakToplam = 0;
                decimal vSuBorc = 0, vSuGecikme = 0, vSuToplam = 0;
                decimal vCtvBorc = 0, vCtvGecikme = 0, vCtvToplam = 0;
                decimal vIlanBorc = 0, vIlanGecikme = 0, vIlanToplam = 0;
                decimal vGenthkBorc = 0, vGenthkGecikme = 0, vGenthkToplam = 0;
                decimal vKiraBorc = 0, vKiraGecikme = 0, vKiraToplam = 0;
                decimal vAracCalRuhBorc = 0, vAracCalRuhGecikme = 0, vAracCalRuhToplam = 0;

                DataTable vDTableDTableOku = new DataTable();
                vDTableDTableOku = VtIslem.ExecuteReader(vSQL);
                foreach (System.Data.DataRow vDRow in vDTableDTableOku.Rows)
                {
                    // The column names shift meaning here. TOPLAM is read as the principal
                    // (vBorc), GECIKME as the delay charge and SONUCTOPLAM as the final amount.
                    // The detail object below uses the same mapping.
                    int vBolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                    decimal vBorc = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                    decimal vGecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                    decimal vToplam = ObjeDonustur.KentDbDecimal(vDRow["SONUCTOPLAM"]);
                    //
                    //Belediyecilik (1)
                    if (vBolumTipi == 1)
                    {
                        // Example: two BOLUMTIPI 1 rows with TOPLAM 100 and 50 and GECIKME 5 and 2
                        // leave vEmlakBorc at 150 and vEmlakGecikme at 7. vEmlakToplam becomes the
                        // sum of their two SONUCTOPLAM values.
                        vEmlakBorc = vEmlakBorc + vBorc;
                        vEmlakGecikme = vEmlakGecikme + vGecikme;
                        vEmlakToplam = vEmlakToplam + vToplam;
                    }
                    //Su (2)
                    if (vBolumTipi == 2)
                    {
                        // These are separate ifs rather than else-ifs. Each one compares the same
                        // value with a different constant, so a row can land in at most one
                        // bucket.
                        vSuBorc = vSuBorc + vBorc;
                        vSuGecikme = vSuGecikme + vGecikme;
                        vSuToplam = vSuToplam + vToplam;
                    }
                    //Çevre Temizlik (3)
                    if (vBolumTipi == 3)
                    {
                        vCtvBorc = vCtvBorc + vBorc;
                        vCtvGecikme = vCtvGecikme + vGecikme;
                        vCtvToplam = vCtvToplam + vToplam;
                    }
                    //Reklam İlan (4)
                    if (vBolumTipi == 4)
                    {
                        vIlanBorc = vIlanBorc + vBorc;
                        vIlanGecikme = vIlanGecikme + vGecikme;
                        vIlanToplam = vIlanToplam + vToplam;
                    }
                    //Genel Takip (5)
                    if (vBolumTipi == 5)
                    {
                        vGenthkBorc = vGenthkBorc + vBorc;
                        vGenthkGecikme = vGenthkGecikme + vGecikme;
                        vGenthkToplam = vGenthkToplam + vToplam;
                    }
                    // Kira (6)
                    if (vBolumTipi == 6)
                    {
                        vKiraBorc = vKiraBorc + vBorc;
                        vKiraGecikme = vKiraGecikme + vGecikme;
                        vKiraToplam = vKiraToplam + vToplam;
                    }
                    //Araç çalışma ruhsat (8)
                    if (vBolumTipi == 8)
                    {
                        vAracCalRuhBorc = vAracCalRuhBorc + vBorc;
                        vAracCalRuhGecikme = vAracCalRuhGecikme + vGecikme;
                        vAracCalRuhToplam = vAracCalRuhToplam + vToplam;
                    }


                    // Every row becomes a detail item, whatever its type. BorcId is the staging
                    // row's ID and TahakkukDetayId is its accrual detail. TahsilatYap re-reads the
                    // row by BorcId and requires the TahakkukDetayId sent back with it to match.
                    EMobilSicilBorcDetayCL vEMobilSicilBorcDetayCLib = new EMobilSicilBorcDetayCL();
                    vEMobilSicilBorcDetayCLib.BeyanId = ObjeDonustur.KentDbLong(vDRow["BEYANID"]);
                    vEMobilSicilBorcDetayCLib.BeyanSira = ObjeDonustur.KentDbInt(vDRow["BEYANSIRA"]);
                    vEMobilSicilBorcDetayCLib.SicilBeyanSira = ObjeDonustur.KentDbInt(vDRow["SICILBEYANSIRA"]);
                    vEMobilSicilBorcDetayCLib.BorcId = ObjeDonustur.KentDbLong(vDRow["ID"]);
                    vEMobilSicilBorcDetayCLib.TahakkukDetayId = ObjeDonustur.KentDbLong(vDRow["BVKTAHAKKUKDETAYID"]);
                    vEMobilSicilBorcDetayCLib.BorcBolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                    vEMobilSicilBorcDetayCLib.BeyanTipi = ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]);
                    vEMobilSicilBorcDetayCLib.BeyanTipiAdi = ObjeDonustur.KentDbString(vDRow["BEYANTIPIADI"]);
                    vEMobilSicilBorcDetayCLib.DonemBorcYili = ObjeDonustur.KentDbInt(vDRow["VADEYILI"]);
                    vEMobilSicilBorcDetayCLib.DonemBorcTaksit = ObjeDonustur.KentDbInt(vDRow["TAKSITNO"]);
                    vEMobilSicilBorcDetayCLib.Aciklama = ObjeDonustur.KentDbString(vDRow["ACIKLAMA"]);
                    vEMobilSicilBorcDetayCLib.VergiId = ObjeDonustur.KentDbLong(vDRow["SBTVERGIKALEMIID"]);
                    vEMobilSicilBorcDetayCLib.VergiAdi = ObjeDonustur.KentDbString(vDRow["VERGIADI"]);
                    vEMobilSicilBorcDetayCLib.SonOdemeTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(vDRow["VADETARIHI"]));
                    //
                    vEMobilSicilBorcDetayCLib.Borc = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                    // Borc, Gecikme and Toplam here are exactly what TahsilatYap compares, when
                    // OdemeTutari is 0, with the selected item's Borc, Gecikme and Toplam. The
                    // client should therefore send them back unchanged.
                    vEMobilSicilBorcDetayCLib.Gecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                    vEMobilSicilBorcDetayCLib.Toplam = ObjeDonustur.KentDbDecimal(vDRow["SONUCTOPLAM"]);
                    //
                    vEMobilSicilBorcDetayCLib.BorcunAdresi = ObjeDonustur.KentDbString(vDRow["BEYANADRESI"]);
                    //
                    vEMobilSicilBorcDetayCLib.BorcunMahDisIcKapiAdres = ObjeDonustur.KentDbString(vDRow["BEYANMAHDISICKAPIADRES"]);
                    //
                    vDonenDeger.BorcListCLib.Add(vEMobilSicilBorcDetayCLib);
                }
                // The IslemNo and the query date go back with the result. TahsilatYap rejects a
                // payment whose IslemNo differs from the staging rows' (15037) or whose date
                // differs from their SORGUTARIHI (15041), so the client has to keep both.
                vDonenDeger.IslemNo = vIslemNo;
                vDonenDeger.TahsilatTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(vTarih));
                vDonenDeger.EmlakBorc = vEmlakBorc;
                vDonenDeger.EmlakGecikme = vEmlakGecikme;
                vDonenDeger.EmlakToplam = vEmlakToplam;
                vDonenDeger.SuBorc = vSuBorc;
                vDonenDeger.SuGecikme = vSuGecikme;
                vDonenDeger.SuToplam = vSuToplam;
                vDonenDeger.CtvBorc = vCtvBorc;
                vDonenDeger.CtvGecikme = vCtvGecikme;
                vDonenDeger.CtvToplam = vCtvToplam;
                vDonenDeger.ReklamBorc = vIlanBorc;
                vDonenDeger.ReklamGecikme = vIlanGecikme;
                vDonenDeger.ReklamToplam = vIlanToplam;
                vDonenDeger.GenThkBorc = vGenthkBorc;
                vDonenDeger.GenThkGecikme = vGenthkGecikme;
                vDonenDeger.GenThkToplam = vGenthkToplam;
                vDonenDeger.KiraBorc = vKiraBorc;
                vDonenDeger.KiraGecikme = vKiraGecikme;
                vDonenDeger.KiraToplam = vKiraToplam;
                vDonenDeger.AracCalismaRuhsatBorc = vAracCalRuhBorc;
                vDonenDeger.AracCalismaRuhsatGecikme = vAracCalRuhGecikme;
                vDonenDeger.AracCalismaRuhsatToplam = vAracCalRuhToplam;
                // The grand figures add up the seven buckets. Example: with Emlak at 150 and 7 and
                // Su at 40 and 0, GenelBorc is 190 and GenelGecikme is 7.
                vDonenDeger.GenelBorc = vEmlakBorc + vSuBorc + vCtvBorc + vIlanBorc + vGenthkBorc + vKiraBorc + vAracCalRuhBorc;
                vDonenDeger.GenelGecikme = vEmlakGecikme + vSuGecikme + vCtvGecikme + vIlanGecikme + vGenthkGecikme + vKiraGecikme + vAracCalRuhGecikme;
                // GenelToplam is GenelBorc plus GenelGecikme, not the sum of the bucket Toplam
                // values; in the example above it is 197.
                vDonenDeger.GenelToplam = vDonenDeger.GenelBorc + vDonenDeger.GenelGecikme;
                vDonenDeger.SicilCLib = vEMobilSicilCLib;

                return vDonenDeger;

            }
            catch (Exception)
            {
                // Any exception while reading rows or filling totals returns 15002. Nothing in
                // this method removes the staging rows that the loader already wrote for this
                // IslemNo.
                vDonenDeger.HataCLib.HataKodu = 15002;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }
        }


        /// <summary>
        /// Posts a payment for debts picked from an earlier query. The e-belediye branches first
        /// rewrite parts of pType. Type 571 stamps the chosen rows with a new GUID reference, 622
        /// marks a bank result as failed and stops, and 632 rebuilds the selection from a bank
        /// reference. Next, the caller and the request are validated and every selected row is
        /// checked against the staging table. TahsilatIslemiCI.TahsilatKayit then posts the receipt
        /// inside a TransactionScope. For 571 that posting is rolled back, and only a bank result
        /// row with the computed total is kept.
        /// </summary>
        public EMobilTahsilatYapCType TahsilatYap(EMobilTahsilatYapGType pType)
        {

            EMobilTahsilatYapCType vDonenDeger = new EMobilTahsilatYapCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            BvkSicilCL vBvkSicilCLib = new BvkSicilCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            // Only the 571 branch fills these two values, and they are echoed back only in the 571
            // response. Every other path leaves them empty.
            string vEBelediyeReferansNo = "";
            string vEBelediyeDetayAciklama = "";
            string vSQL = "";
            DateTime vOdemeTarihi;

            try
            {
                // Authentication runs before any e-belediye branch, so none of their UPDATE
                // statements run for refused credentials. It runs a second time further down,
                // after those branches may have rewritten pType.
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // E-Belediye (571): Seçilen borçlar yeni bir referans numarası ile işaretleniyor
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == 571)
            {
                // This branch reads the taxpayer through BvkSicilCI by the client's SicilKodu,
                // while SicilBorcOku read it through EMobilBireyKurumCI. The Id of this record is
                // what the UPDATEs below match against BVKSICILID. A failed read returns 15011
                // with an "EBelediye(1):" prefix that marks which step failed.
                vBvkSicilCLib = new BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15011;
                    vDonenDeger.HataCLib.HataAciklama = "EBelediye(1):" + EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // Builds a one-line description of the taxpayer from code, name, identity number
                // and address, joined with "; " separators. It is returned only in the 571
                // response, as EBelediyeDetayAciklama.
                vEBelediyeDetayAciklama = "SicilKodu: " + ObjeDonustur.KentString(vBvkSicilCLib.Kodu)
                                        + "; AdıSoyadı: " + vBvkSicilCLib.Adi + " " + vBvkSicilCLib.Soyadi
                                        + "; TCKimlik: " + ObjeDonustur.KentString(vBvkSicilCLib.TcKimlikNo)
                                        + "; Adres: " + vBvkSicilCLib.DuzAdres;
                // Each call creates a new GUID string. This reference links the selected staging
                // rows, the bank result row written later and the 632 call that completes the
                // payment.
                vEBelediyeReferansNo = Guid.NewGuid().ToString();

                // Clears the reference on every row of this taxpayer and IslemNo before stamping.
                // Repeating a 571 call for the same query therefore leaves only the newest
                // selection marked, and older GUIDs match no row.
                vSQL = @"UPDATE EMOBSICILBORCSORGU SET
                                DORLEZAREFERANSNO = null
                         WHERE ID > 0
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vBvkSicilCLib.Id) +
                       @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);
                VtIslem.ExecuteNonQuery(vSQL);

                // Each selected BorcId is stamped only if it also belongs to this taxpayer and
                // IslemNo. An ID from another query updates nothing and simply is not among the
                // rows read back below.
                foreach (EMobilSicilBorcSecilenCL vEMobilSicilBorcSecilenCLib in pType.BorcSecilenListCLib)
                {
                    vSQL = @"UPDATE EMOBSICILBORCSORGU SET
                                    DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(vEBelediyeReferansNo) +
                           @" WHERE ID = " + SqlVtIslem.SqlKolonEkle(vEMobilSicilBorcSecilenCLib.BorcId) +
                           @" AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vBvkSicilCLib.Id) +
                           @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);
                    VtIslem.ExecuteNonQuery(vSQL);
                }

                // Reads back the rows that now carry the new reference; their SORGUTARIHI becomes
                // the payment date. If no row was stamped, vSorguTarihi stays null, KentIsDate
                // rejects it and the call ends with 15033.
                vSQL = @"Select * FROM EMOBSICILBORCSORGU
                         WHERE ID > 0
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vBvkSicilCLib.Id) +
                       @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo) +
                       @" AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(vEBelediyeReferansNo);
                DataTable vdtSecilenBorc = VtIslem.ExecuteReader(vSQL);
                DateTime? vSorguTarihi = null;
                if (vdtSecilenBorc.Rows.Count > 0)
                {
                    // Only the first row's query date is used; all stamped rows share one IslemNo.
                    vSorguTarihi = ObjeDonustur.KentDate(vdtSecilenBorc.Rows[0]["SORGUTARIHI"]);
                }

                if (!ObjeDonustur.KentIsDate(vSorguTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15033;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // Writing the GUID and the query date into pType lets the general checks below
                // (15032 and 15033) pass. It also puts these values into the receipt header in
                // place of whatever the client sent.
                pType.TahsilatReferansNo = vEBelediyeReferansNo;
                pType.TahsilatTarihi = Convert.ToDateTime(vSorguTarihi);
            }

            // E-Belediye (622): Banka sonucu başarısız olarak işaretleniyor
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == 622)
            {
                // A 622 call only sets SONUC to 2 on the bank result rows with the client's
                // reference, then returns at once. There is no sicil check and no posting, and the
                // response carries only the authentication result. With 3 written after 571 and 1
                // written on 632, SONUC records the state of each reference.
                vSQL = @"UPDATE EMOBBANKASONUC SET SONUC = 2
                         WHERE ID > 0
                               AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                VtIslem.ExecuteNonQuery(vSQL);
                return vDonenDeger;
            }

            // E-Belediye (632): Banka referansına ait borçlar tahsilat için hazırlanıyor
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == 632)
            {
                // Starts from the bank result row for the client's reference. SONUC 1 means an
                // earlier 632 call succeeded for it, so a second completion is refused with 15099.
                // When no row matches, vBankaSicilId stays 0 and the sicil lookup below is made
                // with 0.
                long vBankaSicilId = 0;
                string vBankaIslemNo = "";
                vSQL = @"SELECT * FROM EMOBBANKASONUC
                         WHERE ID > 0
                               AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                DataTable vdtBankaSonuc = VtIslem.ExecuteReader(vSQL);
                if (vdtBankaSonuc.Rows.Count > 0)
                {
                    vBankaSicilId = ObjeDonustur.KentLong(vdtBankaSonuc.Rows[0]["BVKSICILID"]);
                    vBankaIslemNo = ObjeDonustur.KentString(vdtBankaSonuc.Rows[0]["ISLEMNO"]);
                    if (ObjeDonustur.KentInt(vdtBankaSonuc.Rows[0]["SONUC"]) == 1)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15099;
                        vDonenDeger.HataCLib.HataAciklama = "EBelediye(3):Banka referans numarası sistemde işlem görmüş";
                        return vDonenDeger;
                    }
                }

                // The taxpayer comes from the Id stored on the bank result row, not from the
                // request. A failed read returns 15011 with an "EBelediye(3):" prefix.
                vBvkSicilCLib = new BvkSicilCI().OkuId(vBankaSicilId);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15011;
                    vDonenDeger.HataCLib.HataAciklama = "EBelediye(3):" + EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // The request is rewritten from stored data: SicilKodu and IslemNo come from the
                // bank result, so the later row checks compare the staging rows with their own
                // values. The reference is cleared here and is set again only inside the loop
                // below. If no stamped row is found it stays empty, and the call fails with 15032.
                pType.SicilKodu = vBvkSicilCLib.Kodu;
                pType.IslemNo = vBankaIslemNo;
                pType.TahsilatReferansNo = "";

                vSQL = @"Select * FROM EMOBSICILBORCSORGU
                         WHERE ID > 0
                             AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vBankaSicilId) +
                       @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(vBankaIslemNo) +
                       @" AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                // Rebuilds the selection from the staging rows stamped with the reference and
                // drops anything the client sent. Each row overwrites TahsilatTarihi with its
                // SORGUTARIHI, so the last row's date wins. Borc, Gecikme and Toplam are taken
                // from TOPLAM, GECIKME and SONUCTOPLAM, exactly the values the 15040 checks
                // compare.
                pType.BorcSecilenListCLib = new List<EMobilSicilBorcSecilenCL>();
                DataTable vdtBankaBorc = VtIslem.ExecuteReader(vSQL);
                foreach (System.Data.DataRow vDRow in vdtBankaBorc.Rows)
                {
                    pType.TahsilatTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(vDRow["SORGUTARIHI"]));
                    pType.TahsilatReferansNo = pType.EBelediyeReferansNo;
                    EMobilSicilBorcSecilenCL vBorcSecilenCLib = new EMobilSicilBorcSecilenCL();
                    vBorcSecilenCLib.BorcId = ObjeDonustur.KentLong(vDRow["ID"]);
                    vBorcSecilenCLib.TahakukDetayId = ObjeDonustur.KentLong(vDRow["BVKTAHAKKUKDETAYID"]);
                    vBorcSecilenCLib.Borc = ObjeDonustur.KentDecimal(vDRow["TOPLAM"]);
                    vBorcSecilenCLib.Gecikme = ObjeDonustur.KentDecimal(vDRow["GECIKME"]);
                    vBorcSecilenCLib.Toplam = ObjeDonustur.KentDecimal(vDRow["SONUCTOPLAM"]);
                    pType.BorcSecilenListCLib.Add(vBorcSecilenCLib);
                }
            }

            try
            {
                // The second authentication runs on every path that reaches this point, and its
                // result again replaces HataCLib before the caller, desk and request checks.
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;


                // From here on, pType.SicilKodu is either the client's value or the one set by the
                // 632 branch. The desk and the service user again come from the mobile user
                // record.
                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                vBvkSicilCLib = new BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15011;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // A desk with an empty receipt series stops with 15021. A desk whose
                // payment-method preference is not positive stops with 15022, and a user whose
                // TahsilatYetkisiVarMi is anything other than exactly 1 stops with 15023.
                if (vTahsVezneCLib.MakbuzSeri.Length <= 0 || vTahsVezneCLib.MakbuzSeri == "")
                {
                    vDonenDeger.HataCLib.HataKodu = 15021;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vTahsVezneCLib.Odemeonceliksekli <= 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 15022;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // Here the permission must equal 1 exactly. The ThkThs operations instead test it
                // through KentBool and use 15023 for the accrual permission.
                if (vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi != 1)
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

            }
            catch (Exception)
            {
                // Any exception in the caller or desk checks becomes 15001. The request checks and
                // the row checks that follow use the same code, so 15001 alone does not show which
                // block failed.
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }


            try
            {
                // The request checks run in a fixed order: empty IslemNo 15031, empty reference
                // 15032, invalid payment date 15033, empty selection 15034. KentString is applied
                // first, so a null IslemNo or a null reference is treated as empty.
                if (ObjeDonustur.KentString(pType.IslemNo).Length == 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 15031;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (ObjeDonustur.KentString(pType.TahsilatReferansNo).Length == 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 15032;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15033;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
                // The payment date taken here is used three times below. It becomes OdemeTarihi on
                // the receipt header and SistemTarih on the ServisIstek, and every staging row's
                // SORGUTARIHI must equal it.
                vOdemeTarihi = pType.TahsilatTarihi;

                if (pType.BorcSecilenListCLib.Count <= 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 15034;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }



            // İstenilen borçlanla eldeki borçlar uyuşuyor mu
            if (pType.BorcSecilenListCLib.Count > 0)
            {

                try
                {

                    foreach (EMobilSicilBorcSecilenCL vEMobilSicilBorcSecilenCLib in pType.BorcSecilenListCLib)
                    {
                        EMobilSicilBorcSorguCL oEMobilSicilBorcSorguCLib = new EMobilSicilBorcSorguCL();
                        // Each selected item is re-read from the staging table by BorcId. A row
                        // that no longer exists stops the whole payment with 15035 before anything
                        // is posted.
                        oEMobilSicilBorcSorguCLib = new EMobilTahsilatCI().SicilBorcSorguOkuId(vEMobilSicilBorcSecilenCLib.BorcId);

                        if (!oEMobilSicilBorcSorguCLib.KayitVarMi)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15035;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }

                        // Bakılan borcun dorleza da sorgu tablosuna atılan kurum kodu ile
                        // Mobilden mobil sunucuya sorgu yapılan kurum kodu farklıysa
                        // Yani bir kurumdan alınan borç listesindeki ödemeyi diger kurumdan ödetmeye çalışıyorsa hata veriyor
                        if (oEMobilSicilBorcSorguCLib.KurumKodu != pType.KurumSorguCLib.Kodu)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15036;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }

                        // Bakılan borcun dorleza da sorgu tablosuna atılan IslemNo su ile
                        // Mobilden mobil sunucuya sorgu yapılan IslemNosu farklıysa  hata veriyor
                        // Yani bir sorgudan alınan borç listesindeki ödemeyi diger sorgudan ödetmeye çalışıyorsa hata veriyor



                        if (oEMobilSicilBorcSorguCLib.IslemNo != pType.IslemNo)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15037;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }

                        // The row's taxpayer code must equal pType.SicilKodu (15038). Its accrual
                        // detail must equal the one sent in the selection (15039), so a BorcId and
                        // an accrual detail taken from different debts are refused.
                        if (oEMobilSicilBorcSorguCLib.SicilKodu != pType.SicilKodu)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15038;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }

                        if (oEMobilSicilBorcSorguCLib.TahakkukDetayId != vEMobilSicilBorcSecilenCLib.TahakukDetayId)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15039;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }

                        // Amounts are compared only when OdemeTutari is 0; any other value skips
                        // all three comparisons. The mapping follows SicilBorcOku: the row's
                        // Toplam against the selection's Borc, Gecikme against Gecikme, and
                        // SonucToplam against Toplam. Example: a row of 100, 5 and 105 passes only
                        // with Borc 100, Gecikme 5 and Toplam 105; any mismatch returns 15040.
                        if (pType.OdemeTutari == 0)
                        {
                            if (oEMobilSicilBorcSorguCLib.Toplam != vEMobilSicilBorcSecilenCLib.Borc)
                            {
                                vDonenDeger.HataCLib.HataKodu = 15040;
                                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                                return vDonenDeger;
                            }

                            if (oEMobilSicilBorcSorguCLib.Gecikme != vEMobilSicilBorcSecilenCLib.Gecikme)
                            {
                                vDonenDeger.HataCLib.HataKodu = 15040;
                                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                                return vDonenDeger;
                            }

                            if (oEMobilSicilBorcSorguCLib.SonucToplam != vEMobilSicilBorcSecilenCLib.Toplam)
                            {
                                vDonenDeger.HataCLib.HataKodu = 15040;
                                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                                return vDonenDeger;
                            }
                        }

                        // The row's query date must equal the payment date exactly, so the payment
                        // has to carry the TahsilatTarihi that the debt query returned; otherwise
                        // the call returns 15041.
                        if (ObjeDonustur.KentDate(oEMobilSicilBorcSorguCLib.SorguTarihi) != vOdemeTarihi)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15041;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            return vDonenDeger;
                        }


                    }
                }
                catch (Exception)
                {
                    // An exception during the row checks, for example a failed staging read,
                    // returns 15001 and posts nothing.
                    vDonenDeger.HataCLib.HataKodu = 15001;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

            }




            //**********************************************************
            // Tahsilatı yap
            TahsilatKayitMakbuzBaslik vTahsilatKayitMakbuzBaslickLib = new TahsilatKayitMakbuzBaslik();
            // The receipt is dated today and its year is taken from today's date. OdemeTarihi
            // below keeps the payment date from the request, so the two differ when a query from
            // an earlier day is paid today.
            DateTime vTarih = DateTime.Now;
            DateTime vTahsilatTarihi = vTarih.Date;
            vTahsilatKayitMakbuzBaslickLib.TahsilatYili = ObjeDonustur.KentDateYil(vTahsilatTarihi);
            // The "H" flag and the numbering mode are passed to TahsilatKayit unchanged.
            // SahaIsgaliyeThkThs passes "E" in the same field and adds an explicit receipt number.
            // The series and the payment method come from the cash desk.
            vTahsilatKayitMakbuzBaslickLib.MakbuzKesilirmi = "H";
            vTahsilatKayitMakbuzBaslickLib.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
            vTahsilatKayitMakbuzBaslickLib.OdemeSekli = vTahsVezneCLib.Odemeonceliksekli;
            vTahsilatKayitMakbuzBaslickLib.KesilecekSeri = vTahsVezneCLib.MakbuzSeri;
            vTahsilatKayitMakbuzBaslickLib.MakbuzTarihi = vTahsilatTarihi;
            vTahsilatKayitMakbuzBaslickLib.OdemeTarihi = Convert.ToDateTime(vOdemeTarihi);
            // On the ordinary path, OdemeNo carries the client's reference and
            // BankaTahsilatIslemNo carries the query's IslemNo.
            vTahsilatKayitMakbuzBaslickLib.OdemeNo = pType.TahsilatReferansNo;
            vTahsilatKayitMakbuzBaslickLib.BankaTahsilatIslemNo = pType.IslemNo;
            // For 571 and 632 the two values are swapped: the GUID reference goes into
            // BankaTahsilatIslemNo and the IslemNo into OdemeNo. TahsilatRaporDetay reads ODEMENO
            // as TahsilatReferansNo and BANKATAHSILATISLEMNO as IslemNo, so for these receipts the
            // two report fields hold the opposite values.
            if (pType.EBelediyeTahsilatVarMi && (pType.EBelediyeIslemTuru == 571 || pType.EBelediyeIslemTuru == 632))
            {
                vTahsilatKayitMakbuzBaslickLib.BankaTahsilatIslemNo = pType.TahsilatReferansNo;
                vTahsilatKayitMakbuzBaslickLib.OdemeNo = pType.IslemNo;
            }
            // Zero in these two fields means the receipt is not linked to an express-desk
            // declaration. Only SahaIsgaliyeThkThs fills them.
            vTahsilatKayitMakbuzBaslickLib.EkspresVezneIslemNosu = 0;
            vTahsilatKayitMakbuzBaslickLib.EkspresVezneBeyanId = 0;
            vTahsilatKayitMakbuzBaslickLib.SicilId = vBvkSicilCLib.Id;
            vTahsilatKayitMakbuzBaslickLib.VezneId = vBvkMobilKullaniciCLib.TahsVezneId;
            vTahsilatKayitMakbuzBaslickLib.Sicil = vBvkSicilCLib;


            // Borç seçimlerinde tablolarına bakalım 
            List<TahsilatBorcSecilenler> vTahsilatBorcSecilenlerCList = new List<TahsilatBorcSecilenler>();
            // Each receipt line takes its amounts from the client's selection. Its other fields
            // come from the staging row, read a second time by BorcId: due date, description,
            // section and declaration types, instalment, tax item and discount data. Gecikme fills
            // both Gecikme and HesaplananGecikme.
            TahsilatBorcSecilenler vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
            foreach (EMobilSicilBorcSecilenCL vEMobilSicilBorcSecilenCLib in pType.BorcSecilenListCLib)
            {
                EMobilSicilBorcSorguCL vEMobilSicilBorcSorguCLib = new EMobilSicilBorcSorguCL();
                vEMobilSicilBorcSorguCLib = new EMobilTahsilatCI().SicilBorcSorguOkuId(vEMobilSicilBorcSecilenCLib.BorcId);
                //
                vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                vTahsilatBorcSecilenlerCLib.TahakkukDetayId = vEMobilSicilBorcSecilenCLib.TahakukDetayId;
                vTahsilatBorcSecilenlerCLib.Tutar = vEMobilSicilBorcSecilenCLib.Tutar;
                vTahsilatBorcSecilenlerCLib.Kdv = vEMobilSicilBorcSecilenCLib.Kdv;
                vTahsilatBorcSecilenlerCLib.Toplam = vEMobilSicilBorcSecilenCLib.Borc;
                vTahsilatBorcSecilenlerCLib.Gecikme = vEMobilSicilBorcSecilenCLib.Gecikme;
                vTahsilatBorcSecilenlerCLib.HesaplananGecikme = vEMobilSicilBorcSecilenCLib.Gecikme;
                vTahsilatBorcSecilenlerCLib.SonucToplam = vEMobilSicilBorcSecilenCLib.Toplam;

                vTahsilatBorcSecilenlerCLib.VadeTarihi = Convert.ToDateTime(vEMobilSicilBorcSorguCLib.VadeTarihi);
                vTahsilatBorcSecilenlerCLib.Aciklama = vEMobilSicilBorcSorguCLib.Aciklama;
                vTahsilatBorcSecilenlerCLib.BolumTipi = vEMobilSicilBorcSorguCLib.BolumTipi;
                vTahsilatBorcSecilenlerCLib.BeyanTipi = vEMobilSicilBorcSorguCLib.BeyanTipi;
                vTahsilatBorcSecilenlerCLib.TaksitNo = vEMobilSicilBorcSorguCLib.TaksitNo;
                vTahsilatBorcSecilenlerCLib.EmlakBorcSekli = vEMobilSicilBorcSorguCLib.EmlakBorcSekli;
                vTahsilatBorcSecilenlerCLib.VergiKalemiId = vEMobilSicilBorcSorguCLib.VergiKalemiId;
                vTahsilatBorcSecilenlerCLib.IndirimVar = vEMobilSicilBorcSorguCLib.IndirimVarmi;
                vTahsilatBorcSecilenlerCLib.IndirimOncesiTutar = vEMobilSicilBorcSorguCLib.IndirimOncesiTutar;
                vTahsilatBorcSecilenlerCLib.IndirimOncesiKdv = vEMobilSicilBorcSorguCLib.IndirimOncesiKdv;
                vTahsilatBorcSecilenlerCLib.IndirimOncesiToplam = vEMobilSicilBorcSorguCLib.IndirimOncesiToplam;
                vTahsilatBorcSecilenlerCList.Add(vTahsilatBorcSecilenlerCLib);
            }

            // The posting runs as the mobile user's service user, with the payment date as the
            // system date.
            ServisIstek vServisIstek = new ServisIstek();
            vServisIstek.SistemTarih = vOdemeTarihi;
            vServisIstek.KullaniciId = vBvkMobilKullaniciCLib.ServisKulaniciId;

            try
            {
                TahsilatKayitSonuc vTahsilatKayitSonuc = new TahsilatKayitSonuc();

                // Everything written in this scope by TahsilatKayit and by the 632 update is
                // committed only at Complete. Each early return disposes the scope first, which
                // rolls the posting back.
                using (TransactionScope vTrans = new TransactionScope())
                {

                    vTahsilatKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(vTahsilatKayitMakbuzBaslickLib, vTahsilatBorcSecilenlerCList, vServisIstek);
                    // A positive HataKodu from TahsilatKayit becomes 15049. Its own code is not
                    // passed on to the client.
                    if (vTahsilatKayitSonuc.HataKodu > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15049;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }

                    // E-Belediye (571): Tahsilat geri alınır, yalnızca toplam hesaplanıp banka sonucu kaydı açılır
                    if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == 571)
                    {
                        // For 571 the scope is disposed without Complete, so the posting above is
                        // rolled back and no receipt remains. The response total is the sum of the
                        // lines' SonucToplam; for example, lines of 105 and 40 give 145. MakbuzNo
                        // is set to a fixed constant rather than taken from a posting.
                        vDonenDeger.MakbuzToplami = 0;
                        foreach (TahsilatBorcSecilenler vBorcSecilen in vTahsilatBorcSecilenlerCList)
                        {
                            vDonenDeger.MakbuzToplami = vDonenDeger.MakbuzToplami + vBorcSecilen.SonucToplam;
                        }
                        vDonenDeger.MakbuzNo = 5716321071;
                        vDonenDeger.EBelediyeReferansNo = vEBelediyeReferansNo;
                        vDonenDeger.EBelediyeDetayAciklama = vEBelediyeDetayAciklama;
                        vTrans.Dispose();

                        // The bank result row is written after the scope has been disposed, so it
                        // is kept although the posting was not. VtDorlezaId receives the ID column
                        // with value 0 and the reference as key column. The other columns are the
                        // sicil Id, the IslemNo, SONUC 3, an empty card number and the current
                        // date, hour, minute and second.
                        KentColumn vIdKolon = new KentColumn();
                        vIdKolon.ColAd = "ID";
                        vIdKolon.ColValue = 0;

                        List<KentColumn> vReferansKolonlar = new List<KentColumn>();
                        vReferansKolonlar.Add(new KentColumn() { ColAd = "DORLEZAREFERANSNO", ColValue = vEBelediyeReferansNo });

                        List<KentColumn> vSonucKolonlar = new List<KentColumn>();
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "BVKSICILID", ColValue = vBvkSicilCLib.Id });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "ISLEMNO", ColValue = pType.IslemNo });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "SONUC", ColValue = 3 });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "KARTNO", ColValue = "" });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "ISLEMTARIHI", ColValue = DateTime.Now.Date });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "SAAT", ColValue = DateTime.Now.Hour });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "DAKIKA", ColValue = DateTime.Now.Minute });
                        vSonucKolonlar.Add(new KentColumn() { ColAd = "SANIYE", ColValue = DateTime.Now.Second });

                        VtIslem.VtDorlezaId("EMOBBANKASONUC", vIdKolon, KentIdIslemTuru.IdArttirKeySabit, vReferansKolonlar, vSonucKolonlar);
                        return vDonenDeger;
                    }

                    // E-Belediye (632): Banka sonucu başarılı olarak işaretleniyor
                    if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == 632)
                    {
                        // For 632 the bank result is marked successful, with the card number,
                        // inside the same scope. The mark and the receipt therefore commit or roll
                        // back together. Once committed, a later 632 call for this reference is
                        // refused by the SONUC 1 check above.
                        vSQL = @"UPDATE EMOBBANKASONUC SET
                                    SONUC = 1,
                                    KARTNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeBankaKartNo) +
                               @" WHERE ID > 0
                                       AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                        VtIslem.ExecuteNonQuery(vSQL);
                    }

                    // Complete is reached only after the posting and, for 632, the bank result
                    // update have both succeeded.
                    vTrans.Complete();
                }

                // The receipt id, last receipt number and total come from the posting result. The
                // year is the one set on the header from today's date.
                vDonenDeger.MakbuzId = vTahsilatKayitSonuc.MakbuzBaslikId;
                vDonenDeger.MakbuzYili = vTahsilatKayitMakbuzBaslickLib.TahsilatYili;
                vDonenDeger.MakbuzNo = vTahsilatKayitSonuc.SonMakbuzNo;
                vDonenDeger.MakbuzToplami = vTahsilatKayitSonuc.MakbuzlarinToplami;
                return vDonenDeger;
            }
            catch (Exception)
            {
                // An exception anywhere in posting returns 15003. The using block disposes the
                // scope without Complete, so nothing from this attempt commits.
                vDonenDeger.HataCLib.HataKodu = 15003;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Tahsilat yapıldı
        }


        /// <summary>
        /// Creates a declaration of the Isgaliye type and collects it in one call. After
        /// authentication it checks both permissions, the region and the region's tax group, reads
        /// or creates the taxpayer, and reads the desk. Then, inside one TransactionScope, it
        /// writes the declaration, its Isgaliye detail, the accrual detail, the mobile declaration
        /// and the mobile accrual. It reads the resulting debt rows and posts them with
        /// TahsilatKayit. A failed step disposes the scope and returns, so no part of the
        /// declaration commits.
        /// </summary>
        public ECihazGenThIsgaliyeThkThsCType IsgaliyeThkThs(ECihazGenThIsgaliyeThkThsGType pType)
        {

            ECihazGenThIsgaliyeThkThsCType vDonenDeger = new ECihazGenThIsgaliyeThkThsCType();
            // This tick-count string tags every record the call creates with the same LogIslemNo:
            // the declaration, its detail, the accrual and both mobile records.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;


                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Servis şablonundaki params kısmından Key geliyor
                ServisIstek vServisIstek = new ServisIstek();
                // Both dates on the ServisIstek are the client's ThkThsTarihi, so what is written
                // under it is dated by the device rather than by the server clock.
                vServisIstek.SistemTarih = pType.ThkThsTarihi;
                vServisIstek.Tarih = pType.ThkThsTarihi;
                vServisIstek.KullaniciId = vBvkMobilKullaniciCLib.ServisKulaniciId;

                // İlgili Sınıfın Yetkisi is taksitlemesi yapılacak borçlar için gerekli
                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahakkukYetkisiVarMi))
                {
                    // Here 15023 means the accrual permission is missing and 15024 the collection
                    // permission; both are read through KentBool. TahsilatYap uses 15023 for the
                    // collection permission instead.
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15024;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // The region must exist; otherwise the call returns 10111, with text from the
                // EMobilSabitTanitimlerCI table.
                SbtBolgeCL vSbtBolgeCLib = new SbtBolgeCI().OkuId(pType.BolgeId);
                if (!vSbtBolgeCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 10111;
                    vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // Ödenecek Vergi Kalemi Kontrolü
                BvkMobilVergiGrubuCL vBvkMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.IsgaliyeThkThsCLib.Yili, 1, pType.IsgaliyeThkThsCLib.VergiKalemiId);
                if (!vBvkMobilVergiGrubu.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 11312;
                    vDonenDeger.HataCLib.HataAciklama = GenThk.WS.CIslem.EMobilGenThkCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // İlgili kaydın var olup olmadığı kontrol edilip yoksa kaydedilecek
                BvkSicilCL vBvkSicilCLib = new BvkSicilCL();
                // The taxpayer is read by the Id the client sends; when none exists, SicilKayit
                // creates one from the sent data. This happens before the transaction starts, so a
                // newly created taxpayer remains even if a later step fails.
                vBvkSicilCLib = new BvkSicilCI().OkuId(pType.SicilClib.Id);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vBvkSicilCLib = new ECihazCI().SicilKayit(pType.SicilClib, vServisIstek);

                }


                // İlgili tahsilatın veznesi okunuyor.
                TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // INSERT Operasyonları tamam
                GelirBeyanTipleri vBeyanTipleri = new GelirBeyanTipleri();
                // The declaration type is fixed to the Isgaliye value from GelirBeyanTipleri, so
                // the type check before step 2 below always holds.
                int vBeyanTipi = vBeyanTipleri.BeyanTipi_Isgaliye;

                using (TransactionScope vTrans = new TransactionScope())
                {

                    // 1-İlgili Bölgeye Ait İşgaliye Tahakkupk(Beyan) datası eklenir
                    BvkBeyanCL vBvkBeyanCLib = new BvkBeyanCL();
                    // A new declaration gets Id 0, BeyanSira 1 and SicilBeyanSira 0; both owner
                    // fields point to the taxpayer, and the declaration date also serves as the
                    // acceptance date. Kayit returns the saved object, and its Id links every
                    // later record. KayitEdildimi false stops the call with 15003.
                    vBvkBeyanCLib.BeyanSira = 1;
                    vBvkBeyanCLib.Id = 0;
                    vBvkBeyanCLib.BolgeId = pType.BolgeId;
                    vBvkBeyanCLib.BeyanTipi = vBeyanTipi;
                    vBvkBeyanCLib.SicilId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.HedefId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.SicilBeyanSira = 0;
                    vBvkBeyanCLib.BeyanTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.KabulTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.BeyanSekli = 2;
                    vBvkBeyanCLib.BeyanVerilisSekli = 1;
                    vBvkBeyanCLib.DosyaNo = 0;
                    vBvkBeyanCLib.KayitVarmi = false;
                    vBvkBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkBeyanCLib = new BvkBeyanCI().Kayit(vBvkBeyanCLib, vServisIstek);
                    if (!vBvkBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 2-İlgili Bölgeye Ait İşgaliye Tahakkupk(Beyan>Detay) datası eklenir

                    if (vBeyanTipi == vBeyanTipleri.BeyanTipi_Isgaliye)
                    {
                        BvkBeyanDetayIsgaliyeCL vBvkBeyanDetayIsgaliyeCLib = new BvkBeyanDetayIsgaliyeCL();
                        // The Isgaliye detail copies the client's working mode, count, unit price,
                        // area, base, instalment count, year and period as sent. None of them is
                        // recalculated here.
                        vBvkBeyanDetayIsgaliyeCLib.BeyanId = vBvkBeyanCLib.Id;
                        vBvkBeyanDetayIsgaliyeCLib.LogIslemNo = vLogIslemNo;
                        vBvkBeyanDetayIsgaliyeCLib.CalismaSekli = pType.IsgaliyeThkThsCLib.CalsmaSekli;
                        vBvkBeyanDetayIsgaliyeCLib.Sayisi = pType.IsgaliyeThkThsCLib.Sayisi;
                        vBvkBeyanDetayIsgaliyeCLib.BirimFiyati = pType.IsgaliyeThkThsCLib.BirimFiyat;
                        vBvkBeyanDetayIsgaliyeCLib.IsgalAlani = pType.IsgaliyeThkThsCLib.IsgalAlani;
                        vBvkBeyanDetayIsgaliyeCLib.Matrah = pType.IsgaliyeThkThsCLib.Matrah;
                        vBvkBeyanDetayIsgaliyeCLib.TaksitSayisi = pType.IsgaliyeThkThsCLib.TaksitSayisi;
                        vBvkBeyanDetayIsgaliyeCLib.Yil = pType.IsgaliyeThkThsCLib.Yili;
                        vBvkBeyanDetayIsgaliyeCLib.Donem = pType.IsgaliyeThkThsCLib.Donemi;
                        vBvkBeyanDetayIsgaliyeCLib.FiyatGrubuId = pType.IsgaliyeThkThsCLib.FiyatGrubuId;
                        vBvkBeyanDetayIsgaliyeCLib = new GenThk.WS.CIslem.BvkBeyanDetayIsgaliyeCI().Kayit(vBvkBeyanDetayIsgaliyeCLib, vServisIstek);
                        if (!vBvkBeyanDetayIsgaliyeCLib.KayitEdildimi)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15003;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            vTrans.Dispose();
                            return vDonenDeger;
                        }


                    }


                    // 3-İlgili İşgaliye TYpe için Beyan(Yani) hesaplanır Vergi kalemi->Bvktahakkukdetay insert
                    List<BvkTahakkukDetayCL> vBvkTahakkukDetayCLib = new List<BvkTahakkukDetayCL>();
                    // One accrual line is built for the chosen tax item, with Carpan and Bolen 1
                    // and no exemption. NetMatrah and Vergi are both set to the client's Matrah,
                    // while Tutar, Kdv and Toplam are taken as sent. TaksitNo receives the
                    // client's instalment count.
                    BvkTahakkukDetayCL vBvkTahakkukDetay = new BvkTahakkukDetayCL();
                    vBvkTahakkukDetay.Id = 0;
                    vBvkTahakkukDetay.TahakkukBaslikId = 0;
                    vBvkTahakkukDetay.VergiKalemiId = pType.IsgaliyeThkThsCLib.VergiKalemiId;
                    vBvkTahakkukDetay.VadeTarihi = pType.IsgaliyeThkThsCLib.VadeTarihi;
                    vBvkTahakkukDetay.TahakkukSira = 0;
                    vBvkTahakkukDetay.BeyanAltSira = 1;
                    vBvkTahakkukDetay.Yili = pType.IsgaliyeThkThsCLib.Yili;
                    vBvkTahakkukDetay.Donem = 0;
                    vBvkTahakkukDetay.DonemSira = 0;
                    vBvkTahakkukDetay.TaksitNo = pType.IsgaliyeThkThsCLib.TaksitSayisi;
                    vBvkTahakkukDetay.Carpan = 1;
                    vBvkTahakkukDetay.Bolen = 1;
                    vBvkTahakkukDetay.Matrah = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Muafiyet = 0;
                    vBvkTahakkukDetay.NetMatrah = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Vergi = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Tutar = pType.IsgaliyeThkThsCLib.Tutar;
                    vBvkTahakkukDetay.Kdv = pType.IsgaliyeThkThsCLib.Kdv;
                    vBvkTahakkukDetay.Toplam = pType.IsgaliyeThkThsCLib.Toplam;
                    vBvkTahakkukDetay.LogIslemNo = vLogIslemNo;
                    vBvkTahakkukDetay.TahakkukTecilBaslikId = 0;

                    vBvkTahakkukDetayCLib.Add(vBvkTahakkukDetay);
                    string vHataMesaji = "";
                    int vTipID = 1;

                    // TahakkukKayit attaches the line to the declaration with type 1 and the
                    // accrual date. It reports failure as non-empty text, which becomes 15003.
                    vHataMesaji = new BvkTahakkukCI().TahakkukKayit(vTipID, vBvkBeyanCLib.Id, pType.ThkThsTarihi, vBvkTahakkukDetayCLib, vServisIstek);
                    if (vHataMesaji.Length > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 4-İlgili İşgaliye TYPe için Mobil Beyan(Beyan) hesaplanır BvkMobilBeyan insert
                    BvkMobilBeyanCL vBvkMobilBeyanCLib = new BvkMobilBeyanCL();
                    // The mobile declaration ties the mobile user to the new declaration under tax
                    // group 1. TahakkukRaporOzet later filters on its ISLEMTARIHI, which is set
                    // here from the declaration date.
                    vBvkMobilBeyanCLib.Id = 0;
                    vBvkMobilBeyanCLib.MobilKullaniciId = vBvkMobilKullaniciCLib.Id;
                    vBvkMobilBeyanCLib.VergiGrubu = 1;
                    vBvkMobilBeyanCLib.IslemYili = pType.IsgaliyeThkThsCLib.Yili;
                    vBvkMobilBeyanCLib.BvkBeyanId = vBvkBeyanCLib.Id;
                    vBvkMobilBeyanCLib.IslemTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkMobilBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilBeyanCLib.KayitVarmi = false;

                    vBvkMobilBeyanCLib = new BvkMobilBeyanCI().Kayit(vBvkMobilBeyanCLib, vServisIstek);
                    if (!vBvkMobilBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 5-İlgili İşgaliye TYPe için Mobil Tahakkukdetay(Detay) hesaplanır BvkMobilTahakkuk insert

                    string vSQL = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V " +
                                  "   WHERE BVKBEYANID=" + vBvkBeyanCLib.Id +
                                  " AND V.SBTVERGIKALEMIID=" + pType.IsgaliyeThkThsCLib.VergiKalemiId;

                    // Looks up the accrual detail written for this declaration and tax item. The
                    // first row's BVKTAHAKKUKDETAYID links the mobile accrual below.
                    DataTable vdtBvkTahakDetay = VtIslem.ExecuteReader(vSQL);

                    BvkMobilTahakkukCL vBvkMobilTahakkukCLib = new BvkMobilTahakkukCL();
                    vBvkMobilTahakkukCLib.Id = 0;
                    // The mobile accrual copies the client's unit price and amounts, with Carpan
                    // and Bolen 1. TahakkukRaporOzet counts these rows and sums their Toplam per
                    // tax item.
                    vBvkMobilTahakkukCLib.MobilBeyanId = vBvkMobilBeyanCLib.Id;
                    vBvkMobilTahakkukCLib.Sira = 1;
                    vBvkMobilTahakkukCLib.VergiId = pType.IsgaliyeThkThsCLib.VergiKalemiId;
                    vBvkMobilTahakkukCLib.TahakkukId = ObjeDonustur.KentDbLong(vdtBvkTahakDetay.Rows[0]["BVKTAHAKKUKDETAYID"]);
                    vBvkMobilTahakkukCLib.Fiyati = pType.IsgaliyeThkThsCLib.BirimFiyat;
                    vBvkMobilTahakkukCLib.Carpan = 1;
                    vBvkMobilTahakkukCLib.Bolen = 1;
                    vBvkMobilTahakkukCLib.Tutar = pType.IsgaliyeThkThsCLib.Tutar;
                    vBvkMobilTahakkukCLib.Kdv = pType.IsgaliyeThkThsCLib.Kdv;
                    vBvkMobilTahakkukCLib.Toplam = pType.IsgaliyeThkThsCLib.Toplam;
                    vBvkMobilTahakkukCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilTahakkukCLib.KayitVarmi = false;

                    vBvkMobilTahakkukCLib = new BvkMobilTahakkukCI().Kayit(vBvkMobilTahakkukCLib, vServisIstek);
                    if (!vBvkMobilTahakkukCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // Tahsilat işlemi
                    DateTime? vTahsilatTarihi = pType.TahsilatTarihi;

                    TahsilatKayitMakbuzBaslik vTahsilatKayitMakbuzBaslickLib = new TahsilatKayitMakbuzBaslik();
                    // Unlike TahsilatYap, this method takes the receipt year, the receipt date and
                    // the payment date all from the client's TahsilatTarihi.
                    vTahsilatKayitMakbuzBaslickLib.TahsilatYili = ObjeDonustur.KentDateYil(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.MakbuzKesilirmi = "H";
                    vTahsilatKayitMakbuzBaslickLib.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    vTahsilatKayitMakbuzBaslickLib.OdemeSekli = vTahsVezneCLib.Odemeonceliksekli;
                    vTahsilatKayitMakbuzBaslickLib.KesilecekSeri = vTahsVezneCLib.MakbuzSeri;
                    vTahsilatKayitMakbuzBaslickLib.MakbuzTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.OdemeTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneIslemNosu = 0;
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneBeyanId = 0;
                    vTahsilatKayitMakbuzBaslickLib.SicilId = vBvkSicilCLib.Id;
                    vTahsilatKayitMakbuzBaslickLib.VezneId = vBvkMobilKullaniciCLib.TahsVezneId;
                    vTahsilatKayitMakbuzBaslickLib.Sicil = vBvkSicilCLib;

                    // Borç seçimlerinde tablolarına bakalım 
                    List<TahsilatBorcSecilenler> vTahsilatBorcSecilenlerCList = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                    // Reads the debt rows that the new accrual produced in V_BVKBORCEX and turns
                    // each one into a receipt line. The declaration filter keeps the taxpayer's
                    // older debts out of this receipt.
                    vSQL = "Select * FROM V_BVKBORCEX where BVKBEYANID=" + vBvkBeyanCLib.Id +
                            " AND SBTVERGIKALEMIID= " + pType.IsgaliyeThkThsCLib.VergiKalemiId;

                    DataTable vdtBorcEx = VtIslem.ExecuteReader(vSQL);
                    foreach (System.Data.DataRow vDRow in vdtBorcEx.Rows)
                    {
                        vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                        vTahsilatBorcSecilenlerCLib.TahakkukDetayId = ObjeDonustur.KentDbLong(vDRow["BVKTAHAKKUKDETAYID"]);
                        vTahsilatBorcSecilenlerCLib.Tutar = ObjeDonustur.KentDbDecimal(vDRow["BORCTUTAR"]);
                        vTahsilatBorcSecilenlerCLib.Kdv = ObjeDonustur.KentDbDecimal(vDRow["BORCKDV"]);
                        vTahsilatBorcSecilenlerCLib.Toplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]);
                        vTahsilatBorcSecilenlerCLib.Gecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                        vTahsilatBorcSecilenlerCLib.HesaplananGecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                        // SonucToplam is BORCTOPLAM plus GECIKME. For a new accrual with
                        // BORCTOPLAM 120 and GECIKME 0, the line total is 120.
                        vTahsilatBorcSecilenlerCLib.SonucToplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]) + ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);

                        vTahsilatBorcSecilenlerCLib.VadeTarihi = Convert.ToDateTime(ObjeDonustur.KentDbDate(vDRow["VADETARIHI"]));
                        // The description has the form "YILI-TAKSITNO VERGIKODU-VERGIADI". For
                        // example, instalment 1 of tax code 305 reads "<year>-1 305-<tax name>".
                        vTahsilatBorcSecilenlerCLib.Aciklama = ObjeDonustur.KentDbString(vDRow["YILI"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["TAKSITNO"])
                                                            + " "
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIKODU"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIADI"]);

                        vTahsilatBorcSecilenlerCLib.BolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                        vTahsilatBorcSecilenlerCLib.BeyanTipi = ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]);
                        vTahsilatBorcSecilenlerCLib.TaksitNo = ObjeDonustur.KentDbInt(vDRow["TAKSITNO"]);
                        // Every line built from the view gets EmlakBorcSekli 1, whatever the row
                        // holds.
                        vTahsilatBorcSecilenlerCLib.EmlakBorcSekli = 1;
                        vTahsilatBorcSecilenlerCLib.VergiKalemiId = ObjeDonustur.KentDbInt(vDRow["SBTVERGIKALEMIID"]);
                        vTahsilatBorcSecilenlerCList.Add(vTahsilatBorcSecilenlerCLib);
                    }

                    TahsilatKayitSonuc vTahsilatKayitSonuc = new TahsilatKayitSonuc();
                    // The collection is posted in the same scope as the declaration, so an accrual
                    // is never committed without its payment, nor a payment without its accrual. A
                    // posting error becomes 15049.
                    vTahsilatKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(vTahsilatKayitMakbuzBaslickLib, vTahsilatBorcSecilenlerCList, vServisIstek);
                    if (vTahsilatKayitSonuc.HataKodu > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15049;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }

                    // The result fields are filled before Complete and returned after the scope
                    // closes.
                    vDonenDeger.MakbuzId = vTahsilatKayitSonuc.MakbuzBaslikId;
                    vDonenDeger.MakbuzYili = vTahsilatKayitMakbuzBaslickLib.TahsilatYili;
                    vDonenDeger.MakbuzNo = vTahsilatKayitSonuc.SonMakbuzNo;
                    vDonenDeger.MakbuzToplami = vTahsilatKayitSonuc.MakbuzlarinToplami;

                    vTrans.Complete();
                }
            }
            catch (Exception)
            {
                // Any exception, whether in validation or inside the scope, returns 15001 with its
                // text from the EMobilBireyKurumCI table. An exception inside the using leaves the
                // scope uncompleted, so its writes roll back, but a taxpayer created earlier
                // stays.
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = BireyKurum.WS.CIslem.EMobilBireyKurumCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }


        /// <summary>
        /// Express-desk variant of the same flow and single TransactionScope as IsgaliyeThkThs. The
        /// tax item is found by its code, the declaration has the express-desk type with the
        /// payer's personal data in its detail, and a receipt is printed with a number supplied by
        /// the client. Each write step has its own error code: 15009, 15005, 15006, 15007 and
        /// 15008. The accrual is collected without a delay charge.
        /// </summary>
        public ECihazGenThSahaIsgaliyeThkThsCType SahaIsgaliyeThkThs(ECihazGenThSahaIsgaliyeThkThsGType pType)
        {

            ECihazGenThSahaIsgaliyeThkThsCType vDonenDeger = new ECihazGenThSahaIsgaliyeThkThsCType();
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Servis şablonundaki params kısmından Key geliyor
                ServisIstek vServisIstek = new ServisIstek();
                // This variant dates its ServisIstek with the server's date rather than
                // ThkThsTarihi. TahakkukKayit below still receives ThkThsTarihi.
                vServisIstek.SistemTarih = DateTime.Now.Date;
                vServisIstek.Tarih = DateTime.Now.Date;
                vServisIstek.KullaniciId = vBvkMobilKullaniciCLib.ServisKulaniciId;

                // İlgili Sınıfın Yetkisi is taksitlemesi yapılacak borçlar için gerekli
                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahakkukYetkisiVarMi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15024;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                SbtBolgeCL vSbtBolgeCLib = new SbtBolgeCI().OkuId(pType.BolgeId);
                if (!vSbtBolgeCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 10111;
                    vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // Ödenecek Vergi Kalemi Kontrolü
                //
                SbtVergiKalemiCL vSbtVergiKalemiCLib = new SbtVergiKalemiCI().OkuKey(pType.VergiKodu);

                // The tax item is resolved from the client's VergiKodu; an unknown code returns
                // 15013. Its Id, rather than an id sent by the client, feeds the group check and
                // every later record.
                if (!vSbtVergiKalemiCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // The tax group checked here is 3, for the region, the requested year and the
                // resolved item; if it is missing the call returns 11312.
                BvkMobilVergiGrubuCL vBvkMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.IsgaliyeThkThsCLib.Yili, 3, vSbtVergiKalemiCLib.Id);
                if (!vBvkMobilVergiGrubu.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 11312;
                    vDonenDeger.HataCLib.HataAciklama = GenThk.WS.CIslem.EMobilGenThkCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // İlgili SahaKisi için şahıs var mı yoksa şahıs kaydı yapılacak
                BvkSicilCL vBvkSicilCLib = new BvkSicilCL();
                // The taxpayer is read by the fixed Id 1, not from the client's data. SicilKayit
                // runs only when that record does not exist, so calls share one taxpayer record.
                int vBlankTCNO = 1;
                vBvkSicilCLib = new BvkSicilCI().OkuId(vBlankTCNO);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vBvkSicilCLib = new ECihazCI().SicilKayit(pType.SicilClib, vServisIstek);
                }


                // The request's identity number and name are copied onto that shared object in
                // memory. It later becomes the receipt header's Sicil, so the header carries the
                // payer from the request while SicilId stays the shared one.
                vBvkSicilCLib.TcKimlikNo = pType.SicilClib.TcKimlikNo;
                vBvkSicilCLib.Adi = pType.SicilClib.Adi;
                vBvkSicilCLib.Soyadi = pType.SicilClib.Soyadi;



                // İlgili tahsilatın veznesi okunuyor.
                TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // Yapılacak Işlemlerin Anlaşılması için gerekli
                GelirBeyanTipleri vBeyanTipleri = new GelirBeyanTipleri();
                // The express-desk type is set here, so the check before the detail step always
                // passes.
                int vBeyanTipi = vBeyanTipleri.BeyanTipi_EksprezVezne;

                // INSERT Operasyonları tamam
                using (TransactionScope vTrans = new TransactionScope())
                {

                    // 1-İlgili Bölgeye Ait İşgaliye Tahakkupk(Beyan) datası eklenir
                    BvkBeyanCL vBvkBeyanCLib = new BvkBeyanCL();
                    vBvkBeyanCLib.BeyanSira = 1;
                    vBvkBeyanCLib.Id = 0;
                    vBvkBeyanCLib.BolgeId = pType.BolgeId;
                    vBvkBeyanCLib.BeyanTipi = vBeyanTipi;
                    vBvkBeyanCLib.SicilId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.HedefId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.SicilBeyanSira = 0;
                    vBvkBeyanCLib.BeyanTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.KabulTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.BeyanSekli = 2;
                    vBvkBeyanCLib.BeyanVerilisSekli = 1;
                    vBvkBeyanCLib.DosyaNo = 0;
                    vBvkBeyanCLib.KayitVarmi = false;
                    vBvkBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkBeyanCLib = new BvkBeyanCI().Kayit(vBvkBeyanCLib, vServisIstek);
                    // A failed declaration save returns 15009 here, where IsgaliyeThkThs uses
                    // 15003.
                    if (!vBvkBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15009;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // Declared before the if because the receipt header later reads its BeyanId as
                    // EkspresVezneBeyanId.
                    BvkBeyanDetayEkspresVezneCL vBvkBeyanDetayEkspresVezneCLib = new BvkBeyanDetayEkspresVezneCL();
                    if (vBeyanTipi == vBeyanTipleri.BeyanTipi_EksprezVezne)
                    {
                        // The detail records the payer as sent, with MukellefTipi 1 and
                        // KamuSicilimi 0: identity and tax numbers, name, parents' names, address
                        // and birth data. A failed save returns 15005.
                        vBvkBeyanDetayEkspresVezneCLib.BeyanId = vBvkBeyanCLib.Id;
                        vBvkBeyanDetayEkspresVezneCLib.LogIslemNo = vLogIslemNo;
                        vBvkBeyanDetayEkspresVezneCLib.Tarih = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                        vBvkBeyanDetayEkspresVezneCLib.MukellefTipi = 1;
                        vBvkBeyanDetayEkspresVezneCLib.KamuSicilimi = 0;
                        vBvkBeyanDetayEkspresVezneCLib.TcKimlikNo = pType.SicilClib.TcKimlikNo;
                        vBvkBeyanDetayEkspresVezneCLib.VergiNo = pType.SicilClib.VergiNosu.ToString();
                        vBvkBeyanDetayEkspresVezneCLib.Adi = pType.SicilClib.Adi;
                        vBvkBeyanDetayEkspresVezneCLib.Soyadi = pType.SicilClib.Soyadi;
                        vBvkBeyanDetayEkspresVezneCLib.BabaAdi = pType.SicilClib.BabaAdi;
                        vBvkBeyanDetayEkspresVezneCLib.AnaAdi = pType.SicilClib.AnneAdi;
                        vBvkBeyanDetayEkspresVezneCLib.Adres = pType.SicilClib.Adres;
                        vBvkBeyanDetayEkspresVezneCLib.DogumYeri = pType.SicilClib.DogumYeri;
                        vBvkBeyanDetayEkspresVezneCLib.DogumTarihi = pType.SicilClib.DogumTarihi;

                        vBvkBeyanDetayEkspresVezneCLib = new BvkBeyanDetayEkspresVezneCI().Kayit(vBvkBeyanDetayEkspresVezneCLib, vServisIstek);
                        if (!vBvkBeyanDetayEkspresVezneCLib.KayitEdildimi)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15005;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            vTrans.Dispose();
                            return vDonenDeger;
                        }
                    }


                    // 3-İlgili İşgaliye TYpe için Beyan(Yani) hesaplanır Vergi kalemi->Bvktahakkukdetay insert
                    List<BvkTahakkukDetayCL> vBvkTahakkukDetayCLib = new List<BvkTahakkukDetayCL>();
                    // Unlike IsgaliyeThkThs, Carpan and Bolen come from the request, here and
                    // again on the mobile accrual. NetMatrah and Vergi still equal the client's
                    // Matrah. A failed accrual save returns 15006.
                    BvkTahakkukDetayCL vBvkTahakkukDetay = new BvkTahakkukDetayCL();
                    vBvkTahakkukDetay.Id = 0;
                    vBvkTahakkukDetay.TahakkukBaslikId = 0;
                    vBvkTahakkukDetay.VergiKalemiId = vSbtVergiKalemiCLib.Id;
                    vBvkTahakkukDetay.VadeTarihi = pType.IsgaliyeThkThsCLib.VadeTarihi;
                    vBvkTahakkukDetay.TahakkukSira = 0;
                    vBvkTahakkukDetay.BeyanAltSira = 1;
                    vBvkTahakkukDetay.Yili = pType.IsgaliyeThkThsCLib.Yili;
                    vBvkTahakkukDetay.Donem = 0;
                    vBvkTahakkukDetay.DonemSira = 0;
                    vBvkTahakkukDetay.TaksitNo = pType.IsgaliyeThkThsCLib.TaksitSayisi;
                    vBvkTahakkukDetay.Carpan = pType.IsgaliyeThkThsCLib.Carpan;
                    vBvkTahakkukDetay.Bolen = pType.IsgaliyeThkThsCLib.Bolen;
                    vBvkTahakkukDetay.Matrah = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Muafiyet = 0;
                    vBvkTahakkukDetay.NetMatrah = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Vergi = pType.IsgaliyeThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Tutar = pType.IsgaliyeThkThsCLib.Tutar;
                    vBvkTahakkukDetay.Kdv = pType.IsgaliyeThkThsCLib.Kdv;
                    vBvkTahakkukDetay.Toplam = pType.IsgaliyeThkThsCLib.Toplam;
                    vBvkTahakkukDetay.LogIslemNo = vLogIslemNo;
                    vBvkTahakkukDetay.TahakkukTecilBaslikId = 0;

                    vBvkTahakkukDetayCLib.Add(vBvkTahakkukDetay);
                    string vHataMesaji = "";
                    int vTipID = 1;

                    vHataMesaji = new BvkTahakkukCI().TahakkukKayit(vTipID, vBvkBeyanCLib.Id, pType.ThkThsTarihi, vBvkTahakkukDetayCLib, vServisIstek);
                    if (vHataMesaji.Length > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15006;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 4-İlgili İşgaliye TYPe için Mobil Beyan(Beyan) hesaplanır BvkMobilBeyan insert
                    BvkMobilBeyanCL vBvkMobilBeyanCLib = new BvkMobilBeyanCL();
                    vBvkMobilBeyanCLib.Id = 0;
                    vBvkMobilBeyanCLib.MobilKullaniciId = vBvkMobilKullaniciCLib.Id;
                    // The mobile declaration is written with VergiGrubu 1, although the group
                    // check above looked for group 3. A failed save returns 15007.
                    vBvkMobilBeyanCLib.VergiGrubu = 1;
                    vBvkMobilBeyanCLib.IslemYili = pType.IsgaliyeThkThsCLib.Yili;
                    vBvkMobilBeyanCLib.BvkBeyanId = vBvkBeyanCLib.Id;
                    vBvkMobilBeyanCLib.IslemTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi;
                    vBvkMobilBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilBeyanCLib.KayitVarmi = false;

                    vBvkMobilBeyanCLib = new BvkMobilBeyanCI().Kayit(vBvkMobilBeyanCLib, vServisIstek);
                    if (!vBvkMobilBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15007;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 5-İlgili İşgaliye TYpe için Mobil Tahakkukdetay(Detay) hesaplanır BvkMobilTahakkuk insert

                    string vSQL = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V " +
                                  "   WHERE BVKBEYANID=" + vBvkBeyanCLib.Id +
                                  " AND V.SBTVERGIKALEMIID=" + vSbtVergiKalemiCLib.Id;

                    // Finds the new accrual detail by declaration and by the resolved tax item id.
                    // The first row's id is stored on the mobile accrual, and a failed save of
                    // that record returns 15008.
                    DataTable vdtBvkTahakDetay = VtIslem.ExecuteReader(vSQL);

                    BvkMobilTahakkukCL vBvkMobilTahakkukCLib = new BvkMobilTahakkukCL();
                    vBvkMobilTahakkukCLib.Id = 0;
                    vBvkMobilTahakkukCLib.MobilBeyanId = vBvkMobilBeyanCLib.Id;
                    vBvkMobilTahakkukCLib.Sira = 1;
                    vBvkMobilTahakkukCLib.VergiId = vSbtVergiKalemiCLib.Id;
                    vBvkMobilTahakkukCLib.TahakkukId = ObjeDonustur.KentDbLong(vdtBvkTahakDetay.Rows[0]["BVKTAHAKKUKDETAYID"]);
                    vBvkMobilTahakkukCLib.Fiyati = pType.IsgaliyeThkThsCLib.BirimFiyat;
                    vBvkMobilTahakkukCLib.Carpan = pType.IsgaliyeThkThsCLib.Carpan;
                    vBvkMobilTahakkukCLib.Bolen = pType.IsgaliyeThkThsCLib.Bolen;
                    vBvkMobilTahakkukCLib.Tutar = pType.IsgaliyeThkThsCLib.Tutar;
                    vBvkMobilTahakkukCLib.Kdv = pType.IsgaliyeThkThsCLib.Kdv;
                    vBvkMobilTahakkukCLib.Toplam = pType.IsgaliyeThkThsCLib.Toplam;
                    vBvkMobilTahakkukCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilTahakkukCLib.KayitVarmi = false;

                    vBvkMobilTahakkukCLib = new BvkMobilTahakkukCI().Kayit(vBvkMobilTahakkukCLib, vServisIstek);
                    if (!vBvkMobilTahakkukCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15008;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }

                    // Tahsilat işlemi
                    DateTime? vTahsilatTarihi = pType.TahsilatTarihi;

                    TahsilatKayitMakbuzBaslik vTahsilatKayitMakbuzBaslickLib = new TahsilatKayitMakbuzBaslik();
                    vTahsilatKayitMakbuzBaslickLib.TahsilatYili = ObjeDonustur.KentDateYil(vTahsilatTarihi);
                    // This receipt uses "E", OdemeTipi 1 and the client's MakbuzNo as
                    // KesilecekMakbuzNo. The other methods use "H" and no explicit number.
                    vTahsilatKayitMakbuzBaslickLib.MakbuzKesilirmi = "E";
                    vTahsilatKayitMakbuzBaslickLib.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    vTahsilatKayitMakbuzBaslickLib.OdemeSekli = vTahsVezneCLib.Odemeonceliksekli;
                    vTahsilatKayitMakbuzBaslickLib.OdemeTipi = 1;
                    vTahsilatKayitMakbuzBaslickLib.KesilecekSeri = vTahsVezneCLib.MakbuzSeri;
                    vTahsilatKayitMakbuzBaslickLib.KesilecekMakbuzNo = pType.MakbuzNo;
                    vTahsilatKayitMakbuzBaslickLib.MakbuzTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.OdemeTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    // EkspresVezneIslemNosu takes the SicilBeyanSira returned by the declaration
                    // save. EkspresVezneBeyanId takes the express detail's declaration id.
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneIslemNosu = vBvkBeyanCLib.SicilBeyanSira;
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneBeyanId = vBvkBeyanDetayEkspresVezneCLib.BeyanId;
                    vTahsilatKayitMakbuzBaslickLib.SicilId = vBvkSicilCLib.Id;
                    vTahsilatKayitMakbuzBaslickLib.VezneId = vBvkMobilKullaniciCLib.TahsVezneId;
                    vTahsilatKayitMakbuzBaslickLib.Sicil = vBvkSicilCLib;

                    // Borç seçimlerinde tablolarına bakalım 
                    List<TahsilatBorcSecilenler> vTahsilatBorcSecilenlerCList = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                    vSQL = "Select * FROM V_BVKBORCEX where BVKBEYANID=" + vBvkBeyanCLib.Id +
                            " AND SBTVERGIKALEMIID= " + vSbtVergiKalemiCLib.Id;

                    DataTable vdtBorcEx = VtIslem.ExecuteReader(vSQL);
                    foreach (System.Data.DataRow vDRow in vdtBorcEx.Rows)
                    {
                        vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                        vTahsilatBorcSecilenlerCLib.TahakkukDetayId = ObjeDonustur.KentDbLong(vDRow["BVKTAHAKKUKDETAYID"]);
                        vTahsilatBorcSecilenlerCLib.Tutar = ObjeDonustur.KentDbDecimal(vDRow["BORCTUTAR"]);
                        vTahsilatBorcSecilenlerCLib.Kdv = ObjeDonustur.KentDbDecimal(vDRow["BORCKDV"]);
                        vTahsilatBorcSecilenlerCLib.Toplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]);
                        // Express-desk lines carry no delay charge: Gecikme and HesaplananGecikme
                        // are 0 and SonucToplam equals BORCTOPLAM. A row of 80 posts as 80
                        // whatever GECIKME the view holds.
                        vTahsilatBorcSecilenlerCLib.Gecikme = 0;
                        vTahsilatBorcSecilenlerCLib.HesaplananGecikme = 0;
                        vTahsilatBorcSecilenlerCLib.SonucToplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]);

                        vTahsilatBorcSecilenlerCLib.VadeTarihi = Convert.ToDateTime(ObjeDonustur.KentDbDate(vDRow["VADETARIHI"]));
                        vTahsilatBorcSecilenlerCLib.Aciklama = ObjeDonustur.KentDbString(vDRow["YILI"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["TAKSITNO"])
                                                            + " "
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIKODU"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIADI"]);

                        vTahsilatBorcSecilenlerCLib.BolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                        vTahsilatBorcSecilenlerCLib.BeyanTipi = ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]);
                        vTahsilatBorcSecilenlerCLib.TaksitNo = ObjeDonustur.KentDbInt(vDRow["TAKSITNO"]);
                        vTahsilatBorcSecilenlerCLib.EmlakBorcSekli = 1;
                        vTahsilatBorcSecilenlerCLib.VergiKalemiId = ObjeDonustur.KentDbInt(vDRow["SBTVERGIKALEMIID"]);
                        vTahsilatBorcSecilenlerCList.Add(vTahsilatBorcSecilenlerCLib);
                    }

                    TahsilatKayitSonuc vTahsilatKayitSonuc = new TahsilatKayitSonuc();
                    // The posting shares the scope with the declaration records. A positive
                    // HataKodu becomes 15049, and disposing the scope discards everything written
                    // since the declaration.
                    vTahsilatKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(vTahsilatKayitMakbuzBaslickLib, vTahsilatBorcSecilenlerCList, vServisIstek);
                    if (vTahsilatKayitSonuc.HataKodu > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15049;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }

                    vDonenDeger.MakbuzId = vTahsilatKayitSonuc.MakbuzBaslikId;
                    vDonenDeger.MakbuzYili = vTahsilatKayitMakbuzBaslickLib.TahsilatYili;
                    vDonenDeger.MakbuzNo = vTahsilatKayitSonuc.SonMakbuzNo;
                    vDonenDeger.MakbuzToplami = vTahsilatKayitSonuc.MakbuzlarinToplami;

                    vTrans.Complete();
                }
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = BireyKurum.WS.CIslem.EMobilBireyKurumCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Same flow as IsgaliyeThkThs for a varied-income declaration. It uses tax group 2 in the
        /// group check and on the mobile declaration, a detail with only the base and one
        /// instalment, and an accrual line with TaksitNo 1. The receipt uses "H" and no explicit
        /// number. A failed declaration save returns 15009, and the later steps return 15003.
        /// </summary>
        public ECihazGenThkHayvanPazariThkThsCType HayvanPazariThkThs(ECihazGenThkHayvanPazariThkThsGType pType)
        {
            ECihazGenThkHayvanPazariThkThsCType vDonenDeger = new ECihazGenThkHayvanPazariThkThsCType();
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;


                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Servis şablonundaki params kısmından Key geliyor
                ServisIstek vServisIstek = new ServisIstek();
                // As in IsgaliyeThkThs, the ServisIstek dates come from ThkThsTarihi rather than
                // from the server clock.
                vServisIstek.SistemTarih = pType.ThkThsTarihi;
                vServisIstek.Tarih = pType.ThkThsTarihi;
                vServisIstek.KullaniciId = vBvkMobilKullaniciCLib.ServisKulaniciId;

                // İlgili Sınıfın Yetkisi is taksitlemesi yapılacak borçlar için gerekli
                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahakkukYetkisiVarMi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentBool(vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15024;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                SbtBolgeCL vSbtBolgeCLib = new SbtBolgeCI().OkuId(pType.BolgeId);
                if (!vSbtBolgeCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 10111;
                    vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // Ödenecek Vergi Kalemi Kontrolü
                BvkMobilVergiGrubuCL vBvkMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.HayvanPazariThkThsCLib.Yili, 2, pType.HayvanPazariThkThsCLib.VergiKalemiId);
                if (!vBvkMobilVergiGrubu.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 11312;
                    vDonenDeger.HataCLib.HataAciklama = GenThk.WS.CIslem.EMobilGenThkCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


                // İlgili kaydın var olup olmadığı kontrol edilip yoksa kaydedilecek
                BvkSicilCL vBvkSicilCLib = new BvkSicilCL();
                // The same read-or-create of the taxpayer by the client's Id as in IsgaliyeThkThs.
                // It happens outside the transaction, so a created taxpayer survives a later
                // rollback.
                vBvkSicilCLib = new BvkSicilCI().OkuId(pType.SicilClib.Id);
                if (!vBvkSicilCLib.KayitVarmi)
                {
                    vBvkSicilCLib = new ECihazCI().SicilKayit(pType.SicilClib, vServisIstek);

                }


                // İlgili tahsilatın veznesi okunuyor.
                TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // INSERT Operasyonları tamam
                GelirBeyanTipleri vBeyanTipleri = new GelirBeyanTipleri();
                int vBeyanTipi = vBeyanTipleri.BeyanTipi_CesitliGelir;

                using (TransactionScope vTrans = new TransactionScope())
                {

                    // 1-İlgili Bölgeye Ait İşgaliye Tahakkupk(Beyan) datası eklenir
                    BvkBeyanCL vBvkBeyanCLib = new BvkBeyanCL();
                    vBvkBeyanCLib.BeyanSira = 1;
                    vBvkBeyanCLib.Id = 0;
                    vBvkBeyanCLib.BolgeId = pType.BolgeId;
                    vBvkBeyanCLib.BeyanTipi = vBeyanTipi;
                    vBvkBeyanCLib.SicilId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.HedefId = vBvkSicilCLib.Id;
                    vBvkBeyanCLib.SicilBeyanSira = 0;
                    vBvkBeyanCLib.BeyanTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.KabulTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi;
                    vBvkBeyanCLib.BeyanSekli = 2;
                    vBvkBeyanCLib.BeyanVerilisSekli = 1;
                    vBvkBeyanCLib.DosyaNo = 0;
                    vBvkBeyanCLib.KayitVarmi = false;
                    vBvkBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkBeyanCLib = new BvkBeyanCI().Kayit(vBvkBeyanCLib, vServisIstek);
                    if (!vBvkBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15009;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 2-Çeşitli gelir beyan detayı eklenir
                    if (vBeyanTipi == vBeyanTipleri.BeyanTipi_CesitliGelir)
                    {
                        // The detail stores only the base and a single instalment. The unit price
                        // is used only on the mobile accrual further down.
                        GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL vBvkBeyanDetayGenThkCesitliCLib = new GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL();
                        vBvkBeyanDetayGenThkCesitliCLib.BeyanId = vBvkBeyanCLib.Id;
                        vBvkBeyanDetayGenThkCesitliCLib.LogIslemNo = vLogIslemNo;
                        vBvkBeyanDetayGenThkCesitliCLib.Matrah = pType.HayvanPazariThkThsCLib.Matrah;
                        vBvkBeyanDetayGenThkCesitliCLib.TaksitSayisi = 1;
                        vBvkBeyanDetayGenThkCesitliCLib = new GenThk.WS.CIslem.BvkBeyanDetayGenThkCesitliCI().Kayit(vBvkBeyanDetayGenThkCesitliCLib, vServisIstek);
                        if (!vBvkBeyanDetayGenThkCesitliCLib.KayitEdildimi)
                        {
                            vDonenDeger.HataCLib.HataKodu = 15003;
                            vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                            vTrans.Dispose();
                            return vDonenDeger;
                        }
                    }


                    // 3-İlgili İşgaliye TYpe için Beyan(Yani) hesaplanır Vergi kalemi->Bvktahakkukdetay insert
                    List<BvkTahakkukDetayCL> vBvkTahakkukDetayCLib = new List<BvkTahakkukDetayCL>();
                    BvkTahakkukDetayCL vBvkTahakkukDetay = new BvkTahakkukDetayCL();
                    vBvkTahakkukDetay.Id = 0;
                    vBvkTahakkukDetay.TahakkukBaslikId = 0;
                    vBvkTahakkukDetay.VergiKalemiId = pType.HayvanPazariThkThsCLib.VergiKalemiId;
                    vBvkTahakkukDetay.VadeTarihi = pType.HayvanPazariThkThsCLib.VadeTarihi;
                    vBvkTahakkukDetay.TahakkukSira = 0;
                    vBvkTahakkukDetay.BeyanAltSira = 1;
                    vBvkTahakkukDetay.Yili = pType.HayvanPazariThkThsCLib.Yili;
                    vBvkTahakkukDetay.Donem = 0;
                    vBvkTahakkukDetay.DonemSira = 0;
                    // A single instalment is set here regardless of the request; IsgaliyeThkThs
                    // takes TaksitSayisi from the client instead.
                    vBvkTahakkukDetay.TaksitNo = 1;
                    vBvkTahakkukDetay.Carpan = 1;
                    vBvkTahakkukDetay.Bolen = 1;
                    vBvkTahakkukDetay.Matrah = pType.HayvanPazariThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Muafiyet = 0;
                    vBvkTahakkukDetay.NetMatrah = pType.HayvanPazariThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Vergi = pType.HayvanPazariThkThsCLib.Matrah;
                    vBvkTahakkukDetay.Tutar = pType.HayvanPazariThkThsCLib.Tutar;
                    vBvkTahakkukDetay.Kdv = pType.HayvanPazariThkThsCLib.Kdv;
                    vBvkTahakkukDetay.Toplam = pType.HayvanPazariThkThsCLib.Toplam;
                    vBvkTahakkukDetay.LogIslemNo = vLogIslemNo;
                    vBvkTahakkukDetay.TahakkukTecilBaslikId = 0;

                    vBvkTahakkukDetayCLib.Add(vBvkTahakkukDetay);
                    string vHataMesaji = "";
                    int vTipID = 1;

                    vHataMesaji = new BvkTahakkukCI().TahakkukKayit(vTipID, vBvkBeyanCLib.Id, pType.ThkThsTarihi, vBvkTahakkukDetayCLib, vServisIstek);
                    if (vHataMesaji.Length > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 4-İlgili İşgaliye TYPe için Mobil Beyan(Beyan) hesaplanır BvkMobilBeyan insert
                    BvkMobilBeyanCL vBvkMobilBeyanCLib = new BvkMobilBeyanCL();
                    vBvkMobilBeyanCLib.Id = 0;
                    vBvkMobilBeyanCLib.MobilKullaniciId = vBvkMobilKullaniciCLib.Id;
                    // Group 2 here matches the group checked before the transaction.
                    vBvkMobilBeyanCLib.VergiGrubu = 2;
                    vBvkMobilBeyanCLib.IslemYili = pType.HayvanPazariThkThsCLib.Yili;
                    vBvkMobilBeyanCLib.BvkBeyanId = vBvkBeyanCLib.Id;
                    vBvkMobilBeyanCLib.IslemTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi;
                    vBvkMobilBeyanCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilBeyanCLib.KayitVarmi = false;

                    vBvkMobilBeyanCLib = new BvkMobilBeyanCI().Kayit(vBvkMobilBeyanCLib, vServisIstek);
                    if (!vBvkMobilBeyanCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // 5-İlgili İşgaliye TYpe için Mobil Tahakkukdetay(Detay) hesaplanır BvkMobilTahakkuk insert

                    string vSQL = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V " +
                                  "   WHERE BVKBEYANID=" + vBvkBeyanCLib.Id +
                                  " AND V.SBTVERGIKALEMIID=" + pType.HayvanPazariThkThsCLib.VergiKalemiId;

                    DataTable vdtBvkTahakDetay = VtIslem.ExecuteReader(vSQL);

                    BvkMobilTahakkukCL vBvkMobilTahakkukCLib = new BvkMobilTahakkukCL();
                    vBvkMobilTahakkukCLib.Id = 0;
                    vBvkMobilTahakkukCLib.MobilBeyanId = vBvkMobilBeyanCLib.Id;
                    vBvkMobilTahakkukCLib.Sira = 1;
                    vBvkMobilTahakkukCLib.VergiId = pType.HayvanPazariThkThsCLib.VergiKalemiId;
                    vBvkMobilTahakkukCLib.TahakkukId = ObjeDonustur.KentDbLong(vdtBvkTahakDetay.Rows[0]["BVKTAHAKKUKDETAYID"]);
                    vBvkMobilTahakkukCLib.Fiyati = pType.HayvanPazariThkThsCLib.BirimFiyat;
                    vBvkMobilTahakkukCLib.Carpan = 1;
                    vBvkMobilTahakkukCLib.Bolen = 1;
                    vBvkMobilTahakkukCLib.Tutar = pType.HayvanPazariThkThsCLib.Tutar;
                    vBvkMobilTahakkukCLib.Kdv = pType.HayvanPazariThkThsCLib.Kdv;
                    vBvkMobilTahakkukCLib.Toplam = pType.HayvanPazariThkThsCLib.Toplam;
                    vBvkMobilTahakkukCLib.LogIslemNo = vLogIslemNo;
                    vBvkMobilTahakkukCLib.KayitVarmi = false;

                    vBvkMobilTahakkukCLib = new BvkMobilTahakkukCI().Kayit(vBvkMobilTahakkukCLib, vServisIstek);
                    if (!vBvkMobilTahakkukCLib.KayitEdildimi)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15003;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }


                    // Tahsilat işlemi
                    DateTime? vTahsilatTarihi = pType.TahsilatTarihi;

                    TahsilatKayitMakbuzBaslik vTahsilatKayitMakbuzBaslickLib = new TahsilatKayitMakbuzBaslik();
                    vTahsilatKayitMakbuzBaslickLib.TahsilatYili = ObjeDonustur.KentDateYil(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.MakbuzKesilirmi = "H";
                    vTahsilatKayitMakbuzBaslickLib.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    vTahsilatKayitMakbuzBaslickLib.OdemeSekli = vTahsVezneCLib.Odemeonceliksekli;
                    vTahsilatKayitMakbuzBaslickLib.KesilecekSeri = vTahsVezneCLib.MakbuzSeri;
                    vTahsilatKayitMakbuzBaslickLib.MakbuzTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.OdemeTarihi = Convert.ToDateTime(vTahsilatTarihi);
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneIslemNosu = 0;
                    vTahsilatKayitMakbuzBaslickLib.EkspresVezneBeyanId = 0;
                    vTahsilatKayitMakbuzBaslickLib.SicilId = vBvkSicilCLib.Id;
                    vTahsilatKayitMakbuzBaslickLib.VezneId = vBvkMobilKullaniciCLib.TahsVezneId;
                    vTahsilatKayitMakbuzBaslickLib.Sicil = vBvkSicilCLib;

                    // Borç seçimlerinde tablolarına bakalım 
                    List<TahsilatBorcSecilenler> vTahsilatBorcSecilenlerCList = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                    vSQL = "Select * FROM V_BVKBORCEX where BVKBEYANID=" + vBvkBeyanCLib.Id +
                            " AND SBTVERGIKALEMIID= " + pType.HayvanPazariThkThsCLib.VergiKalemiId;

                    DataTable vdtBorcEx = VtIslem.ExecuteReader(vSQL);
                    foreach (System.Data.DataRow vDRow in vdtBorcEx.Rows)
                    {
                        vTahsilatBorcSecilenlerCLib = new TahsilatBorcSecilenler();
                        vTahsilatBorcSecilenlerCLib.TahakkukDetayId = ObjeDonustur.KentDbLong(vDRow["BVKTAHAKKUKDETAYID"]);
                        vTahsilatBorcSecilenlerCLib.Tutar = ObjeDonustur.KentDbDecimal(vDRow["BORCTUTAR"]);
                        vTahsilatBorcSecilenlerCLib.Kdv = ObjeDonustur.KentDbDecimal(vDRow["BORCKDV"]);
                        vTahsilatBorcSecilenlerCLib.Toplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]);
                        // Unlike the express-desk variant, these lines keep the view's GECIKME, so
                        // SonucToplam is BORCTOPLAM plus GECIKME.
                        vTahsilatBorcSecilenlerCLib.Gecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                        vTahsilatBorcSecilenlerCLib.HesaplananGecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                        vTahsilatBorcSecilenlerCLib.SonucToplam = ObjeDonustur.KentDbDecimal(vDRow["BORCTOPLAM"]) + ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);

                        vTahsilatBorcSecilenlerCLib.VadeTarihi = Convert.ToDateTime(ObjeDonustur.KentDbDate(vDRow["VADETARIHI"]));
                        vTahsilatBorcSecilenlerCLib.Aciklama = ObjeDonustur.KentDbString(vDRow["YILI"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["TAKSITNO"])
                                                            + " "
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIKODU"])
                                                            + "-"
                                                            + ObjeDonustur.KentDbString(vDRow["VERGIADI"]);

                        vTahsilatBorcSecilenlerCLib.BolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                        vTahsilatBorcSecilenlerCLib.BeyanTipi = ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]);
                        vTahsilatBorcSecilenlerCLib.TaksitNo = ObjeDonustur.KentDbInt(vDRow["TAKSITNO"]);
                        vTahsilatBorcSecilenlerCLib.EmlakBorcSekli = 1;
                        vTahsilatBorcSecilenlerCLib.VergiKalemiId = ObjeDonustur.KentDbInt(vDRow["SBTVERGIKALEMIID"]);
                        vTahsilatBorcSecilenlerCList.Add(vTahsilatBorcSecilenlerCLib);
                    }

                    TahsilatKayitSonuc vTahsilatKayitSonuc = new TahsilatKayitSonuc();
                    // The posting shares the scope with the declaration records; a positive
                    // HataKodu becomes 15049 and rolls everything back.
                    vTahsilatKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(vTahsilatKayitMakbuzBaslickLib, vTahsilatBorcSecilenlerCList, vServisIstek);
                    if (vTahsilatKayitSonuc.HataKodu > 0)
                    {
                        vDonenDeger.HataCLib.HataKodu = 15049;
                        vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                        vTrans.Dispose();
                        return vDonenDeger;
                    }

                    vDonenDeger.MakbuzId = vTahsilatKayitSonuc.MakbuzBaslikId;
                    vDonenDeger.MakbuzYili = vTahsilatKayitMakbuzBaslickLib.TahsilatYili;
                    vDonenDeger.MakbuzNo = vTahsilatKayitSonuc.SonMakbuzNo;
                    vDonenDeger.MakbuzToplami = vTahsilatKayitSonuc.MakbuzlarinToplami;

                    vTrans.Complete();
                }
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = BireyKurum.WS.CIslem.EMobilBireyKurumCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Returns a taxpayer by code and creates it when unknown. After the caller and service
        /// user checks, it reads through EMobilBireyKurumCI. On a miss it calls
        /// ECihazCI.KpsSicilKayit with the code, then reads again using the code of the record that
        /// call returns. If the second read also misses, SicilCLib comes back with SicilVarMi false
        /// and no error code.
        /// </summary>
        public EMobilBireyKurumSicilOkuCType SicilOku(EMobilBireyKurumSicilOkuGType pType)
        {
            EMobilBireyKurumSicilOkuCType vDonenDeger = new EMobilBireyKurumSicilOkuCType();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);
                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vDonenDeger.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                if (!vDonenDeger.SicilCLib.SicilVarMi)
                {
                    //Servis şablonundaki params kısmından Key geliyor
                    ServisIstek oServisIstek = new ServisIstek();
                    // Round-tripping through ToShortDateString and Convert.ToDateTime, both in the
                    // current culture, gives today's date at midnight. KullaniciKod needs the
                    // service user read above, so that read must stay before this block.
                    oServisIstek.SistemTarih = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    oServisIstek.Tarih = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    oServisIstek.KullaniciId = vBvkMobilKullaniciCLib.ServisKulaniciId;
                    oServisIstek.KullaniciKod = vKullaniciCLib.KODU;
                    oServisIstek.LinkNo = 0;

                    BvkSicilCL vBvkSicilCLib = new ECihazCI().KpsSicilKayit(pType.SicilKodu, oServisIstek);

                    // The second read uses the code on the record that KpsSicilKayit returned, not
                    // pType.SicilKodu.
                    vDonenDeger.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(vBvkSicilCLib.Kodu);
                }
            }
            catch (Exception)
            {
                // 15001, with text from EMobilBireyKurumCI, covers both the lookup and the
                // creation.
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = BireyKurum.WS.CIslem.EMobilBireyKurumCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Returns tax item prices for a region, a year and a tax group after authentication. An
        /// exception returns 10101, with text from EMobilSabitTanitimlerCI.
        /// </summary>
        public EMobilGenThkVergiFiyatListeCType VergiKalemiFiyatlari(EMobilGenThkVergiFiyatListeGType pType)
        {
            EMobilGenThkVergiFiyatListeCType vDonenDeger = new EMobilGenThkVergiFiyatListeCType();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;


                vDonenDeger.VergiKalemiFiyatlariListeCLib = new EMobilGenThkCI().VergiKalemiFiyatlariList(pType.BolgeId, pType.Yili, pType.VergiGrubuId);

                // No price rows returns 10114 together with the empty list.
                if (vDonenDeger.VergiKalemiFiyatlariListeCLib.Count == 0)
                {
                    vDonenDeger.HataCLib.HataKodu = 10114;
                    vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 10101;
                vDonenDeger.HataCLib.HataAciklama = SabitTanitimlar.WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Log-in data for the device. After KurumSorgu it reads the mobile user record itself and
        /// returns it as KurumCLib. It checks that the record exists (15300), that its stored
        /// password equals the one sent (15301) and that its cash desk exists (15012). Only then
        /// does it fill the receipt and display settings.
        /// </summary>
        public ECihazKulaniciCType KulaniciOku(ECihazKulaniciGType pType)
        {
            ECihazKulaniciCType vDonenDeger = new ECihazKulaniciCType();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vDonenDeger.KurumCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                if (!vDonenDeger.KurumCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15300;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // The != operator on strings is an ordinal, case-sensitive comparison, made here
                // in addition to KurumSorgu.
                if (vDonenDeger.KurumCLib.Sifre != pType.KurumSorguCLib.Sifre)
                {
                    vDonenDeger.HataCLib.HataKodu = 15301;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // İlgili tahsilatın veznesi okunuyor.
                TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vDonenDeger.KurumCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // Download olarak mobil uygulamaya dönebilecek bilgiler.

                vDonenDeger.MakbuzSatirSayisi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(@"SELECT MAKBUZSATIRSAYISI FROM TAHSGENELPARAMETRE WHERE ID=1"));
                // The municipality name is read for the licence in the LisansNo application
                // setting, not the licence sent in the request. MakbuzSatirSayisi, just before it,
                // comes from the TAHSGENELPARAMETRE row with ID 1.
                vDonenDeger.BelediyeAdi = LisansIslem.BelediyeOku(ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["LisansNo"])).Adi;
                vDonenDeger.MakbuzSeri = vTahsVezneCLib.MakbuzSeri;
                // MakbuzSeri and SonMakbuzNo give the device the series of its desk and the last
                // number that series has reached.
                vDonenDeger.MakbuzNosu = vTahsVezneCLib.SonMakbuzNo;
                vDonenDeger.KullaniciAdi = vTahsVezneCLib.Adi;
                vDonenDeger.VezneAdi = vTahsVezneCLib.Adi;

                // Two lines up, KullaniciAdi was set to the desk name. This query replaces it with
                // the ADI of the service user, so the final value is the service user's name.
                vDonenDeger.KullaniciAdi = ObjeDonustur.KentDbString(VtIslem.ExecuteScalar(@"SELECT ADI FROM SERVISKULLANICI WHERE ID=" + vDonenDeger.KurumCLib.ServisKulaniciId.ToString()));
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Summarises mobile accruals. It runs the usual caller, desk, service user, series and
        /// permission checks, then two date checks (15061). It counts BVKMOBILTAHAKKUK rows and
        /// sums their Toplam per tax item, for mobile declarations of this institution code whose
        /// ISLEMTARIHI lies in the range. The sums are added up into TahakkukToplam, and a query
        /// failure returns 15062.
        /// </summary>
        public ECihazTahakkukRaporCType TahakkukRaporOzet(ECihazTahakkukRaporGType pType)
        {
            // Service Operasyonu başlangıç bilgileri
            ECihazTahakkukRaporCType vDonenDeger = new ECihazTahakkukRaporCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            DateTime vTahsilatBslTarihi, vTahsilatBtsTarihi;

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // An empty receipt series stops the report with 15021, and a TahsilatYetkisiVarMi
                // other than exactly 1 stops it with 15023, as in TahsilatYap.
                if (vTahsVezneCLib.MakbuzSeri.Length <= 0 || vTahsVezneCLib.MakbuzSeri == "")
                {
                    vDonenDeger.HataCLib.HataKodu = 15021;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi != 1)
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
                // Tarihlerin açık şekilde mutlaka geçirildiği bu methodda 
                // prametreleri Ön yüzde Date olarak geçirilmediğinde hata oluyor
                // Serviste ISO formatı yapısı bozuluyor
                // İsim parametresi kullanınca ISO de UTC 3 olursa programlama hoş ama module modul hata veriyor
                vTahsilatBslTarihi = pType.TahsilatBslTarihi;
                vTahsilatBtsTarihi = pType.TahsilatBtsTarihi;

            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Service Operasyonu 
            // Tahakkuk Özeti Rapor Listesi
            try
            {
                string vSQL = "";
                // Joins mobile accrual to mobile declaration, mobile user and tax item. Both ends
                // of the date range are inclusive, and NVL turns a null Toplam into 0 before
                // summing. Rows are grouped by tax item id and name, so two items with the same
                // name still come back as separate entries.
                vSQL = @"SELECT COUNT(*) AS TAHAKKUKSAYISI,SBT.ADI VERGIKALEMIADI,SUM(NVL(T.TOPLAM,0)) AS TOPLAM FROM BVKMOBILTAHAKKUK T 
                         INNER JOIN BVKMOBILBEYAN B ON T.BVKMOBILBEYANID=B.ID
                         INNER JOIN BVKMOBILKULLANICI K ON K.ID=B.BVKMOBILKULLANICIID
                         INNER JOIN SBTVERGIKALEMI SBT ON SBT.ID=T.SBTVERGIKALEMIID
                         WHERE K.KODU=" + SqlVtIslem.SqlKolonEkle(pType.KurumSorguCLib.Kodu) +
                        @"         AND B.ISLEMTARIHI>= " + SqlVtIslem.SqlKolonEkle(vTahsilatBslTarihi) +
                        @"         AND B.ISLEMTARIHI<= " + SqlVtIslem.SqlKolonEkle(vTahsilatBtsTarihi) +
                        @"         GROUP BY T.SBTVERGIKALEMIID,SBT.ADI ";

                DataTable vDTableDTableOku = new DataTable();
                vDTableDTableOku = VtIslem.ExecuteReader(vSQL);
                decimal vToplam = 0;
                foreach (System.Data.DataRow vDRow in vDTableDTableOku.Rows)
                {
                    ECihazTahakkukRaporCL vzETahakBilgi = new ECihazTahakkukRaporCL();
                    vzETahakBilgi.TahakkukSayisi = ObjeDonustur.KentDbLong(vDRow["TAHAKKUKSAYISI"]);
                    vzETahakBilgi.VergiKalemiAdi = ObjeDonustur.KentDbString(vDRow["VERGIKALEMIADI"]);
                    vzETahakBilgi.Toplam = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                    // Example: groups of 3 items totalling 60 and 2 items totalling 40 give
                    // TahakkukToplam 100.
                    vToplam += ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);

                    vDonenDeger.TahakkukOzetListCLib.Add(vzETahakBilgi);
                }

                vDonenDeger.TahakkukToplam = vToplam;
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15062;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            return vDonenDeger;
        }

        /// <summary>
        /// Returns the total of the desk's non-cancelled receipts in its current series within the
        /// date range. It makes the same checks as TahakkukRaporOzet; validation errors return
        /// 15001 or 15061 and a query failure returns 15062.
        /// </summary>
        public EMobilTahsilatRaporCType TahsilatRaporOzet(EMobilTahsilatRaporGType pType)
        {
            // Service Operasyonu başlangıç bilgileri
            EMobilTahsilatRaporCType vDonenDeger = new EMobilTahsilatRaporCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            DateTime vTahsilatBslTarihi, vTahsilatBtsTarihi;

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vTahsVezneCLib.MakbuzSeri.Length <= 0 || vTahsVezneCLib.MakbuzSeri == "")
                {
                    vDonenDeger.HataCLib.HataKodu = 15021;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi != 1)
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
                // Tarihlerin açık şekilde mutlaka geçirildiği bu methodda 
                // prametreleri Ön yüzde Date olarak geçirilmediğinde hata oluyor
                // Serviste ISO formatı yapısı bozuluyor
                // İsim parametresi kullanınca ISO de UTC 3 olursa programlama hoş ama module modul hata veriyor
                vTahsilatBslTarihi = pType.TahsilatBslTarihi;
                vTahsilatBtsTarihi = pType.TahsilatBtsTarihi;

            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Service Operasyonu 
            // Tahsilat Özeti Mobil İşlemler(230-udg) 
            try
            {
                string vSQL = "";
                // Counts only receipts with IPTALDURUMU 0, from the user's desk and its current
                // series, dated within the range as SqlKolonBetween renders it.
                // FN_TAHSMAKBUZTOPLAMI with argument 0 gives the per-receipt figure that is
                // summed. TahsilatRaporDetay uses the same argument for MAKBUZTOPLAMI.
                vSQL = @" SELECT SUM(FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 )) AS TOPLAM FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB 
                        WHERE MB.TAHSVEZNEID = VZ.ID
                            AND MB.IPTALDURUMU = 0 
                            AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(vTahsVezneCLib.Id) +
                        @"  AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(vTahsVezneCLib.MakbuzSeri) +
                        @"  AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween(vTahsilatBslTarihi, vTahsilatBtsTarihi) +
                        @"  AND MB.IPTALDURUMU = 0 ";

                // The single summed value is returned as MakbuzToplam. The query does no grouping,
                // so the result is one value for the whole range.
                decimal vToplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(vSQL));

                vDonenDeger.MakbuzToplam = vToplam;
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15062;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }


            return vDonenDeger;
        }

        /// <summary>
        /// Lists every receipt of the desk's current series in the date range, cancelled ones
        /// included, ordered by date and number. Only non-cancelled receipts count towards the
        /// total. The checks and error codes are those of TahsilatRaporOzet.
        /// </summary>
        public EMobilTahsilatRaporCType TahsilatRaporDetay(EMobilTahsilatRaporGType pType)
        {
            // Service Operasyonu başlangıç bilgileri
            EMobilTahsilatRaporCType vDonenDeger = new EMobilTahsilatRaporCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            DateTime vTahsilatBslTarihi, vTahsilatBtsTarihi;

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vTahsVezneCLib.MakbuzSeri.Length <= 0 || vTahsVezneCLib.MakbuzSeri == "")
                {
                    vDonenDeger.HataCLib.HataKodu = 15021;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi != 1)
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    vDonenDeger.HataCLib.HataKodu = 15061;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }
                // Tarihlerin açık şekilde mutlaka geçirildiği bu methodda 
                // prametreleri Ön yüzde Date olarak geçirilmediğinde hata oluyor
                // Serviste ISO formatı yapısı bozuluyor
                // İsim parametresi kullanınca ISO de UTC 3 olursa programlama hoş ama module modul hata veriyor
                vTahsilatBslTarihi = pType.TahsilatBslTarihi;
                vTahsilatBtsTarihi = pType.TahsilatBtsTarihi;

            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Service Operasyonu 
            // Tahsilat Özeti Mobil Makbuz Listesi(231-udg)
            try
            {
                string vSQL = "";
                // Three calls to FN_TAHSMAKBUZTOPLAMI, with arguments 0, 3 and 4, fill
                // MAKBUZTOPLAMI, TOPLAM and GECIKME. The name is SICILADI and SICILSOYADI joined
                // by a space.
                vSQL = @"SELECT VZ.ADI AS VEZNEADI, MB.ID, MB.YILI, MB.MAKBUZNO, MB.MAKBUZSERI, (MB.SICILADI || ' ' || MB.SICILSOYADI) AS ADSOYAD, 
                            MB.MAKBUZTARIHI, MB.IPTALDURUMU, 
                            MB.ODEMENO, MB.BANKATAHSILATISLEMNO, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 ) AS MAKBUZTOPLAMI, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 3 ) AS TOPLAM, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 4 ) AS GECIKME 
                    FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB 
                    WHERE MB.TAHSVEZNEID = VZ.ID 
                        AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(vTahsVezneCLib.Id) +
                @"      AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(vTahsVezneCLib.MakbuzSeri) +
                @"      AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween(vTahsilatBslTarihi, vTahsilatBtsTarihi) +
                        @"
                    ORDER BY MB.MAKBUZTARIHI, MB.MAKBUZNO ";

                DataTable vDTableDTableOku = new DataTable();
                vDTableDTableOku = VtIslem.ExecuteReader(vSQL);
                decimal vMakbuzToplam = 0;
                foreach (System.Data.DataRow vDRow in vDTableDTableOku.Rows)
                {
                    string VezneAdi = ObjeDonustur.KentDbString(vDRow["VEZNEADI"]);
                    long MakbuzId = ObjeDonustur.KentDbLong(vDRow["ID"]);
                    int MakbuzYili = ObjeDonustur.KentDbInt(vDRow["YILI"]);
                    long MakbuzNo = ObjeDonustur.KentDbLong(vDRow["MAKBUZNO"]);
                    string MakbuzSeri = ObjeDonustur.KentDbString(vDRow["MAKBUZSERI"]);
                    string AdSoyad = ObjeDonustur.KentDbString(vDRow["ADSOYAD"]);
                    DateTime? MakbuzTarihi = ObjeDonustur.KentDbDate(vDRow["MAKBUZTARIHI"]);
                    int IptalDurumu = ObjeDonustur.KentDbInt(vDRow["IPTALDURUMU"]);
                    decimal Tutar = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                    decimal Gecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                    decimal Toplam = ObjeDonustur.KentDbDecimal(vDRow["MAKBUZTOPLAMI"]);
                    string TahsilatReferansNo = ObjeDonustur.KentDbString(vDRow["ODEMENO"]);
                    string IslemNo = ObjeDonustur.KentDbString(vDRow["BANKATAHSILATISLEMNO"]);
                    // A receipt date that KentIsDate rejects is sent as null rather than as
                    // whatever value the conversion produced.
                    if (!ObjeDonustur.KentIsDate(MakbuzTarihi))
                    {
                        MakbuzTarihi = null;
                    }
                        

                    EMobilMakbuzOzetCL zEMobilMakbuzOzetCL = new EMobilMakbuzOzetCL();
                    zEMobilMakbuzOzetCL.VezneAdi = VezneAdi;
                    zEMobilMakbuzOzetCL.MakbuzId = MakbuzId;
                    zEMobilMakbuzOzetCL.MakbuzYili = MakbuzYili;
                    zEMobilMakbuzOzetCL.MakbuzNo = MakbuzNo;
                    zEMobilMakbuzOzetCL.MakbuzSeri = MakbuzSeri;
                    zEMobilMakbuzOzetCL.AdSoyad = AdSoyad;
                    zEMobilMakbuzOzetCL.IslemNo = IslemNo;
                    zEMobilMakbuzOzetCL.TahsilatReferansNo = TahsilatReferansNo;
                    zEMobilMakbuzOzetCL.TahsilatTarihi = MakbuzTarihi;
                    zEMobilMakbuzOzetCL.Tutar = Tutar;
                    zEMobilMakbuzOzetCL.Gecikme = Gecikme;
                    zEMobilMakbuzOzetCL.Toplam = Toplam;
                    // Only IPTALDURUMU 0 adds to the total, and only 1 sets IptalEdildiMi, so any
                    // other value is neither counted nor flagged. Example: receipts of 100 (status
                    // 0), 50 (status 1) and 30 (status 0) are all listed, and MakbuzToplam is 130.
                    if (IptalDurumu == 0) vMakbuzToplam += Toplam;
                    zEMobilMakbuzOzetCL.IptalEdildiMi = false;
                    if (IptalDurumu == 1) zEMobilMakbuzOzetCL.IptalEdildiMi = true;

                    vDonenDeger.MakbuzOzetListCLib.Add(zEMobilMakbuzOzetCL);
                }

                vDonenDeger.MakbuzToplam = vMakbuzToplam;
            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15062;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }


            return vDonenDeger;
        }
// PazarYerleri Type
        public ECihazPazarYeriTahsilatType PazarYerleriDoldur(ECihazPazarYeriTahsilatType pType)
        {
           
            // Returns every market place from GENTHKPAZARYERITANBASLIK, ordered by ID, after the
            // usual caller, desk, service user, series and permission checks. The request type is
            // also the response type, but only its KurumSorguCLib is read, and a new object
            // carries HataCLib and PazarYerleri back.
            ECihazPazarYeriTahsilatType vDonenDeger = new ECihazPazarYeriTahsilatType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vTahsVezneCLib.MakbuzSeri.Length <= 0 || vTahsVezneCLib.MakbuzSeri == "")
                {
                    vDonenDeger.HataCLib.HataKodu = 15021;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                if (vBvkMobilKullaniciCLib.TahsilatYetkisiVarMi != 1)
                {
                    vDonenDeger.HataCLib.HataKodu = 15023;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }


            // The list has no filter, so every device receives all market places regardless of its
            // desk or user.
            string vSQL = "SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK ORDER BY ID";
            DataTable vdtPazarYeri = VtIslem.ExecuteReader(vSQL);
            List<ECihazPazarYeriCL> vECihazPazarYeri = new List<ECihazPazarYeriCL>();
            ECihazPazarYeriCL oECPazarYeriCLib = new ECihazPazarYeriCL();


            for (int i = 0; i < vdtPazarYeri.Rows.Count; i++)
            {
                oECPazarYeriCLib = new ECihazPazarYeriCL();
                oECPazarYeriCLib.PazarYeriId = ObjeDonustur.KentLong(vdtPazarYeri.Rows[i]["ID"]);
                oECPazarYeriCLib.PazarYeriAdi = ObjeDonustur.KentString(vdtPazarYeri.Rows[i]["ADI"]);
                vECihazPazarYeri.Add(oECPazarYeriCLib);
            }
            //
            vDonenDeger.PazarYerleri = vECihazPazarYeri;

            return vDonenDeger;
        }



        /// <summary>
        /// Returns the distinct group codes of one market place after the caller, desk and service
        /// user checks. No series or permission check is made here.
        /// </summary>
        public ECihazPazarGrupTahsilatCType PazarYerGrubuDoldur(ECihazPazarGrupTahsilatGType pType)
        {

            ECihazPazarGrupTahsilatCType vDonenDeger = new ECihazPazarGrupTahsilatCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;

                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);


                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }


            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Only details whose header id equals PazarYeriId are read, and DISTINCT leaves one
            // entry per group code.
            string vSQL = "SELECT DISTINCT GRUPKODU FROM GENTHKPAZARYERITANDETAY D WHERE D.GENTHKPAZARYERITANBASLIKID=" + pType.PazarYeriId.ToString();
            DataTable vdtPazarYeri = VtIslem.ExecuteReader(vSQL);
            List<ECihazPazarGrupCL> vECihazPazarYeri = new List<ECihazPazarGrupCL>();

            for (int i = 0; i < vdtPazarYeri.Rows.Count; i++)
            {
                ECihazPazarGrupCL oECPazarYeriCLib = new ECihazPazarGrupCL();
                oECPazarYeriCLib.PazarGrupKodu = ObjeDonustur.KentString(vdtPazarYeri.Rows[i]["GRUPKODU"]);
                vECihazPazarYeri.Add(oECPazarYeriCLib);
            }
            //
            vDonenDeger.PazarGrub = vECihazPazarYeri;

            return vDonenDeger;
        }

        /// <summary>
        /// Debt query for a market stall. The taxpayer is found from the market place, group and
        /// area codes, then debts are loaded and read as in SicilBorcOku, with the same bucket
        /// totals. The returned detail list keeps only rows of declaration type 59 and also carries
        /// Tutar and Kdv.
        /// </summary>
        public ECihazKDBorcOkuCType PazarYeriBorcOku(ECihazPazarYeriTahsilatType pType)
        {
            ECihazKDBorcOkuCType vDonenDeger = new ECihazKDBorcOkuCType();
            BvkMobilKullaniciCL vBvkMobilKullaniciCLib = new BvkMobilKullaniciCL();
            EMobilSicilCL vEMobilSicilCLib = new EMobilSicilCL();
            TahsilatVezneCL vTahsVezneCLib = new TahsilatVezneCL();
            KullaniciCL vKullaniciCLib = new KullaniciCL();
            string vSQL = "";
            
            //************************************

            try
            {
                vDonenDeger.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (vDonenDeger.HataCLib.HataKodu > 0) return vDonenDeger;
                //
                //Servis şablonundaki params kısmından Key geliyor
                vBvkMobilKullaniciCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                // Maps market place, group and area to the code of the taxpayer linked to that
                // stall. ExecuteScalar reads the first column of the first row, so if several
                // detail rows match, only the first one's code is used.
                vSQL = "SELECT S.KODU " +
                                " FROM GENTHKPAZARYERITANDETAY PD " +
                                " LEFT JOIN BVKSICIL S ON S.ID=PD.BVKSICILID" +
                                "" +
                                " WHERE PD.GENTHKPAZARYERITANBASLIKID=" + SqlVtIslem.SqlKolonEkle(pType.PazarYeriId) +
                                " AND PD.GRUPKODU=" + SqlVtIslem.SqlKolonEkle(pType.GrupKodu) +
                                " AND PD.ALANKODU=" + SqlVtIslem.SqlKolonEkle(pType.AlanKodu);


                long vSicilKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSQL));

                // The resolved code is looked up like a typed code in SicilBorcOku; a taxpayer
                // that cannot be found stops the call with 15011.
                vEMobilSicilCLib = new EMobilBireyKurumCI().SicilOkuKey(vSicilKodu);


                // Sicil okundu mu?

                if (!vEMobilSicilCLib.SicilVarMi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15011;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                // İlgili tahsilatın veznesi okunuyor.
                vTahsVezneCLib = new TahsilatVezneCI().OkuId(vBvkMobilKullaniciCLib.TahsVezneId);
                if (!vTahsVezneCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15012;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

                vKullaniciCLib = KullaniciIslemleriCI.OkuId(vBvkMobilKullaniciCLib.ServisKulaniciId);
                if (!vKullaniciCLib.KayitVarmi)
                {
                    vDonenDeger.HataCLib.HataKodu = 15013;
                    vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                    return vDonenDeger;
                }

            }
            catch (Exception)
            {
                vDonenDeger.HataCLib.HataKodu = 15001;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }

            // Operasyon(Borç Sorgu)
            DateTime vTarih = DateTime.Now.Date;
            // As in SicilBorcOku, a new tick-based IslemNo tags this load, so the read below and a
            // later TahsilatYap see only these rows.
            string vIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Borçlar Dorleza'taki ortak havuza çekiliyor
            string vMesaj = new EMobilTahsilatCI().BelSoftSicilBorcOku(vEMobilSicilCLib.SicilKodu, vEMobilSicilCLib.Id, 0, vTahsVezneCLib.Id, vBvkMobilKullaniciCLib.Kodu, vIslemNo, vTarih);
            // A non-empty loader message becomes 15099, with the text as the description.
            if (vMesaj.Length > 0)
            {
                vDonenDeger.HataCLib.HataKodu = 15099;
                vDonenDeger.HataCLib.HataAciklama = vMesaj;
                return vDonenDeger;
            }

            // Borçlar ekrana basılıyor
            vSQL = "";
            // Reads the staged rows of this taxpayer, institution code and IslemNo, ordered by ID,
            // exactly as SicilBorcOku does.
            vSQL = @"SELECT * FROM EMOBSICILBORCSORGU
                     WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vEMobilSicilCLib.Id) +
                           @" AND KURUMKODU = " + SqlVtIslem.SqlKolonEkle(vBvkMobilKullaniciCLib.Kodu) +
                           @" AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(vIslemNo) +
                     @" ORDER BY ID";

            // Belediyecilik Borç & Ceza & Toplam
            decimal vEmlakBorc = 0, vEmlakGecikme = 0, vEmlakToplam = 0;
            // Su Borç & Ceza & Toplam
            decimal vSuBorc = 0, vSuGecikme = 0, vSuToplam = 0;
            // Çevre Temizlik Borç & Ceza & Toplam
            decimal vCtvBorc = 0, vCtvGecikme = 0, vCtvToplam = 0;
            // Reklam İlan Borç & Ceza & Toplam
            decimal vIlanBorc = 0, vIlanGecikme = 0, vIlanToplam = 0;
            // Genel Takip Borç & Ceza & Toplam
            decimal vGenthkBorc = 0, vGenthkGecikme = 0, vGenthkToplam = 0;
            // Kira Borç & Ceza & Toplam
            decimal vKiraBorc = 0, vKiraGecikme = 0, vKiraToplam = 0;
            // Araç Çal Ruh Borç & Ceza & Toplam
            decimal vAracCalRuhBorc = 0, vAracCalRuhGecikme = 0, vAracCalRuhToplam = 0;

            try
            {
                DataTable vDTableDTableOku = new DataTable();
                vDTableDTableOku = VtIslem.ExecuteReader(vSQL);
                foreach (System.Data.DataRow vDRow in vDTableDTableOku.Rows)
                {
                    int vBolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                    decimal vTutar = ObjeDonustur.KentDbDecimal(vDRow["TUTAR"]);
                    decimal vKdv = ObjeDonustur.KentDbDecimal(vDRow["KDV"]);
                    decimal vBorc = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                    decimal vGecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                    decimal vToplam = ObjeDonustur.KentDbDecimal(vDRow["SONUCTOPLAM"]);
                    //
                    //Belediyecilik (1)
                    if (vBolumTipi == 1)
                    {
                        vEmlakBorc = vEmlakBorc + vBorc;
                        vEmlakGecikme = vEmlakGecikme + vGecikme;
                        vEmlakToplam = vEmlakToplam + vToplam;
                    }
                    //Su (2)
                    if (vBolumTipi == 2)
                    {
                        vSuBorc = vSuBorc + vBorc;
                        vSuGecikme = vSuGecikme + vGecikme;
                        vSuToplam = vSuToplam + vToplam;
                    }
                    //Çevre Temizlik (3)
                    if (vBolumTipi == 3)
                    {
                        vCtvBorc = vCtvBorc + vBorc;
                        vCtvGecikme = vCtvGecikme + vGecikme;
                        vCtvToplam = vCtvToplam + vToplam;
                    }
                    //Reklam İlan (4)
                    if (vBolumTipi == 4)
                    {
                        vIlanBorc = vIlanBorc + vBorc;
                        vIlanGecikme = vIlanGecikme + vGecikme;
                        vIlanToplam = vIlanToplam + vToplam;
                    }
                    //Genel Takip (5)
                    if (vBolumTipi == 5)
                    {
                        vGenthkBorc = vGenthkBorc + vBorc;
                        vGenthkGecikme = vGenthkGecikme + vGecikme;
                        vGenthkToplam = vGenthkToplam + vToplam;
                    }
                    // Kira (6)
                    if (vBolumTipi == 6)
                    {
                        vKiraBorc = vKiraBorc + vBorc;
                        vKiraGecikme = vKiraGecikme + vGecikme;
                        vKiraToplam = vKiraToplam + vToplam;
                    }
                    //Araç çalışma ruhsat (8)
                    if (vBolumTipi == 8)
                    {
                        vAracCalRuhBorc = vAracCalRuhBorc + vBorc;
                        vAracCalRuhGecikme = vAracCalRuhGecikme + vGecikme;
                        vAracCalRuhToplam = vAracCalRuhToplam + vToplam;
                    }


                    // Every row feeds the bucket totals, but only rows of declaration type 59
                    // become list items, so the Genel totals can include debts the client does not
                    // see in BorcListCLib. Example: a BOLUMTIPI 1 row of 100 with another
                    // declaration type raises EmlakBorc to 100 while the list stays empty.
                    if (ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]) == 59)
                    {
                        EMobilSicilBorcDetayCL vEMobilSicilBorcDetayCLib = new EMobilSicilBorcDetayCL();
                        vEMobilSicilBorcDetayCLib.BeyanId = ObjeDonustur.KentDbLong(vDRow["BEYANID"]);
                        vEMobilSicilBorcDetayCLib.BeyanSira = ObjeDonustur.KentDbInt(vDRow["BEYANSIRA"]);
                        vEMobilSicilBorcDetayCLib.SicilBeyanSira = ObjeDonustur.KentDbInt(vDRow["SICILBEYANSIRA"]);
                        vEMobilSicilBorcDetayCLib.BorcId = ObjeDonustur.KentDbLong(vDRow["ID"]);
                        vEMobilSicilBorcDetayCLib.TahakkukDetayId = ObjeDonustur.KentDbLong(vDRow["BVKTAHAKKUKDETAYID"]);
                        vEMobilSicilBorcDetayCLib.BorcBolumTipi = ObjeDonustur.KentDbInt(vDRow["BOLUMTIPI"]);
                        vEMobilSicilBorcDetayCLib.BeyanTipi = ObjeDonustur.KentDbInt(vDRow["BEYANTIPI"]);
                        vEMobilSicilBorcDetayCLib.BeyanTipiAdi = ObjeDonustur.KentDbString(vDRow["BEYANTIPIADI"]);
                        vEMobilSicilBorcDetayCLib.DonemBorcYili = ObjeDonustur.KentDbInt(vDRow["VADEYILI"]);
                        vEMobilSicilBorcDetayCLib.DonemBorcTaksit = ObjeDonustur.KentDbInt(vDRow["TAKSITNO"]);
                        vEMobilSicilBorcDetayCLib.Aciklama = ObjeDonustur.KentDbString(vDRow["ACIKLAMA"]);
                        vEMobilSicilBorcDetayCLib.VergiId = ObjeDonustur.KentDbLong(vDRow["SBTVERGIKALEMIID"]);
                        vEMobilSicilBorcDetayCLib.VergiAdi = ObjeDonustur.KentDbString(vDRow["VERGIADI"]);
                        vEMobilSicilBorcDetayCLib.SonOdemeTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(vDRow["VADETARIHI"]));
                        //
                        vEMobilSicilBorcDetayCLib.Tutar = ObjeDonustur.KentDbDecimal(vDRow["TUTAR"]);
                        vEMobilSicilBorcDetayCLib.Kdv = ObjeDonustur.KentDbDecimal(vDRow["KDV"]);
                        vEMobilSicilBorcDetayCLib.Borc = ObjeDonustur.KentDbDecimal(vDRow["TOPLAM"]);
                        vEMobilSicilBorcDetayCLib.Gecikme = ObjeDonustur.KentDbDecimal(vDRow["GECIKME"]);
                        vEMobilSicilBorcDetayCLib.Toplam = ObjeDonustur.KentDbDecimal(vDRow["SONUCTOPLAM"]);
                        //
                        vEMobilSicilBorcDetayCLib.BorcunAdresi = ObjeDonustur.KentDbString(vDRow["BEYANADRESI"]);
                        //
                        vEMobilSicilBorcDetayCLib.BorcunMahDisIcKapiAdres = ObjeDonustur.KentDbString(vDRow["BEYANMAHDISICKAPIADRES"]);
                        //
                        vDonenDeger.BorcListCLib.Add(vEMobilSicilBorcDetayCLib);
                    }

                }

                // The IslemNo and the date are returned for a later TahsilatYap, as in
                // SicilBorcOku. GenelToplam is again GenelBorc plus GenelGecikme.
                vDonenDeger.IslemNo = vIslemNo;
                vDonenDeger.TahsilatTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(vTarih));
                vDonenDeger.EmlakBorc = vEmlakBorc;
                vDonenDeger.EmlakGecikme = vEmlakGecikme;
                vDonenDeger.EmlakToplam = vEmlakToplam;
                vDonenDeger.SuBorc = vSuBorc;
                vDonenDeger.SuGecikme = vSuGecikme;
                vDonenDeger.SuToplam = vSuToplam;
                vDonenDeger.CtvBorc = vCtvBorc;
                vDonenDeger.CtvGecikme = vCtvGecikme;
                vDonenDeger.CtvToplam = vCtvToplam;
                vDonenDeger.ReklamBorc = vIlanBorc;
                vDonenDeger.ReklamGecikme = vIlanGecikme;
                vDonenDeger.ReklamToplam = vIlanToplam;
                vDonenDeger.GenThkBorc = vGenthkBorc;
                vDonenDeger.GenThkGecikme = vGenthkGecikme;
                vDonenDeger.GenThkToplam = vGenthkToplam;
                vDonenDeger.KiraBorc = vKiraBorc;
                vDonenDeger.KiraGecikme = vKiraGecikme;
                vDonenDeger.KiraToplam = vKiraToplam;
                vDonenDeger.AracCalismaRuhsatBorc = vAracCalRuhBorc;
                vDonenDeger.AracCalismaRuhsatGecikme = vAracCalRuhGecikme;
                vDonenDeger.AracCalismaRuhsatToplam = vAracCalRuhToplam;
                vDonenDeger.GenelBorc = vEmlakBorc + vSuBorc + vCtvBorc + vIlanBorc + vGenthkBorc + vKiraBorc + vAracCalRuhBorc;
                vDonenDeger.GenelGecikme = vEmlakGecikme + vSuGecikme + vCtvGecikme + vIlanGecikme + vGenthkGecikme + vKiraGecikme + vAracCalRuhGecikme;
                vDonenDeger.GenelToplam = vDonenDeger.GenelBorc + vDonenDeger.GenelGecikme;
                vDonenDeger.SicilCLib = vEMobilSicilCLib;


                return vDonenDeger;

            }
            catch (Exception)
            {
                // Any exception while reading rows or summing returns 15002. The rows the loader
                // staged for this IslemNo are left in place.
                vDonenDeger.HataCLib.HataKodu = 15002;
                vDonenDeger.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(vDonenDeger.HataCLib.HataKodu);
                return vDonenDeger;
            }
        }

    }
}
