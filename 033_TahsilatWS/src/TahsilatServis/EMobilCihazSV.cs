/*
 * Serves mobile collection devices. Each public method first authenticates the calling kurum
 * through its license number, code and password. It then reads that kurum's vezne and service user
 * and either returns data (regions, debts, prices, reports, market places) or writes accruals and
 * collections. Every method returns a response object whose HataCLib carries a numeric code and
 * its text from the HataAciklama helpers, so callers must check HataKodu instead of expecting
 * exceptions from the guarded sections. Debt reads tag their EMOBSICILBORCSORGU rows with a
 * tick-based process number, and TahsilatYap validates submitted debts against exactly those rows,
 * so a debt read must come before a collection.
 */
using System;
using System.Collections.Generic;
using Tahsilat.Lib.CInterface;
using SabitTanitimlar.Lib.EMobil.Type;
using Tahsilat.Lib.EMobil.Type;
using BireyKurum.Lib.CLib;
using Tahsilat.Lib.CLib;
using BelmeRo.WS.Vt;
using System.Data;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.Lib.EMobil.Type;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.EMobil.Lib;
using Tahsilat.WS.CIslem;
using GenThk.Lib.EMobil.Type;
using SabitTanitimlar.Lib.CLib;
using GenThk.Lib.CLib;
using GenThk.WS.CIslem;
using Kent.Common;
using System.Transactions;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CLisans;
using GenThk.Lib.EMobil.Lib;
using System.Configuration;
using BelmeRo.Lib.CIstek;

namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// Holds no fields. Each call creates its own CI helper objects and keeps its working state in
    /// locals and in the database, so one call never sees another call's state through this class.
    /// </summary>
    public class EMobilCihazSV : IEMobilCihazSV
    {
        #region EMobil servis kodları
        /// <summary>
        /// Bölge Listesi
        /// </summary>
        /// <param name="pType">EMobilSabitTanitimlarBolgeListeGType</param>
        /// <returns>EMobilSabitTanitimlarBolgeListeCType</returns>
        public EMobilSabitTanitimlarBolgeListeCType BolgeList(EMobilSabitTanitimlarBolgeListeGType pType)
        {
            // The response is created before the try so that the catch block and every early
            // return write into the same object and the caller always gets a HataCLib back.
            EMobilSabitTanitimlarBolgeListeCType lClass = new EMobilSabitTanitimlarBolgeListeCType();
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            try
            {
                // KurumSorgu checks license number, kurum code and password together and returns
                // the error holder that becomes the response's HataCLib. Any HataKodu above zero
                // means the kurum was rejected, and that code and text go back to the device
                // unchanged.
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                // Reads the full region list. The check below treats an empty list as an error, so
                // a device never receives a success with zero regions.
                lClass.BolgeListCLib = new EMobilSabitTanitimlerCI().BolgeList();
                if (lClass.BolgeListCLib.Count == 0)
                {
                    // 10111 is explained through EMobilSabitTanitimlerCI. The three accrual
                    // methods report a missing region with the same code and text source, so this
                    // code must stay defined there.
                    lClass.HataCLib.HataKodu = 10111;
                    lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                // Any exception, whether from authentication, the kurum read or the region read,
                // collapses into 10101. The exception itself is discarded, so the response alone
                // cannot show which step failed.
                lClass.HataCLib.HataKodu = 10101;
                lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region SicilBorcOku
        /// <summary>
        /// Sicil Borç Oku
        /// </summary>
        /// <param name="pType">EMobilTahsilatBorcOkuGType</param>
        /// <returns>EMobilTahsilatBorcOkuCType</returns>
        public EMobilTahsilatBorcOkuCType SicilBorcOku(EMobilTahsilatBorcOkuGType pType)
        {
            // Builds the debt summary a device shows before collecting. The kurum, sicil, vezne
            // and service user are checked in that order and each failure returns its own code. A
            // fresh debt query is then run, stored under a new process number, read back and
            // aggregated per section.
            EMobilTahsilatBorcOkuCType lClass = new EMobilTahsilatBorcOkuCType();
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            // EMobilSicilCL is the mobile view of the sicil. Existence is decided by its
            // SicilVarMi flag rather than by a null check, and the same object is returned to the
            // device in SicilCLib at the end.
            EMobilSicilCL lClassSicil = new EMobilSicilCL();

            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();

            KullaniciCL lClassKullanici = new KullaniciCL();

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                // OkuKey is not followed by a KayitVarmi check. The method relies on KurumSorgu
                // having accepted the same code, and the record's TahsVezneId and ServisKulaniciId
                // drive the next two checks.
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Sicil kontrol ediliyor
                lClassSicil = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                // The sicil is looked up by the code the device sent. An unknown code stops the
                // request with 15011 before any debt query is written.
                if (!lClassSicil.SicilVarMi)
                {
                    lClass.HataCLib.HataKodu = 15011;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }


                //Tahsilat vezne tanımı kontrol ediliyor
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                // The vezne comes from the kurum's TahsVezneId, never from the request, so a
                // device can only query through the vezne assigned to its kurum. A missing vezne
                // record gives 15012.
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Kullanıcı kontrol ediliyor
                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                // The service user assigned to the kurum must exist. It is only checked here and
                // not used further in this method, but a kurum without one cannot read debts.
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                // One catch covers all four lookups and returns 15001. A separate catch around the
                // debt query returns 15002, so the code tells the device which phase failed.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }

            // Today's date without time is the query date and is returned as TahsilatTarihi.
            // TahsilatYap compares each selected debt's stored SorguTarihi with the date it
            // receives, so the device should send this value back unchanged.
            DateTime lTarih = DateTime.Now.Date;

            // The current time's tick count, as text, becomes the process number. It is passed to
            // BelSoftSicilBorcOku, filters the read-back below and is returned as IslemNo, and
            // TahsilatYap requires every selected debt to carry it.
            string lIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            //Borç sorgula
            try
            {
                // BelSoftSicilBorcOku fills EMOBSICILBORCSORGU for this sicil, vezne, kurum and
                // process number on the given date. It reports failure as a non-empty message
                // rather than a code, and that text is passed through verbatim under 15099.
                string lHataAciklama = new EMobilTahsilatCI().BelSoftSicilBorcOku(lClassSicil.SicilKodu, lClassSicil.Id, 0, lClassVezne.Id,
                    lClassKurum.Kodu, lIslemNo, lTarih);
                if (lHataAciklama.Length > 0)
                {
                    lClass.HataCLib.HataKodu = 15099;
                    lClass.HataCLib.HataAciklama = lHataAciklama;
                    return lClass;
                }

                string lSQL = "";
                // Reads back only this request's rows by sicil id, kurum code and process number,
                // so earlier queries for the same sicil do not mix in. ORDER BY ID keeps the
                // detail list in row-id order.
                lSQL = @"SELECT * FROM EMOBSICILBORCSORGU
                         WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lClassSicil.Id) + @"
                               AND KURUMKODU = " + SqlVtIslem.SqlKolonEkle(lClassKurum.Kodu) + @"
                               AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(lIslemNo) + @"
                         ORDER BY ID";

                // Seven groups of three running totals, one group per EBorcBolumTipi member. Each
                // group holds the summed TOPLAM, GECIKME and SONUCTOPLAM of its rows, and all
                // start at zero so a section without rows reports 0.
                decimal lEmlakBorc = 0;
                decimal lEmlakGecikme = 0;
                decimal lEmlakToplam = 0;

                decimal lSuBorc = 0;
                decimal lSuGecikme = 0;
                decimal lSuToplam = 0;

                decimal lCtvBorc = 0;
                decimal lCtvGecikme = 0;
                decimal lCtvToplam = 0;

                decimal lReklamBorc = 0;
                decimal lReklamGecikme = 0;
                decimal lReklamToplam = 0;

                decimal lGenThkBorc = 0;
                decimal lGenThkGecikme = 0;
                decimal lGenThkToplam = 0;

                decimal lKiraBorc = 0;
                decimal lKiraGecikme = 0;
                decimal lKiraToplam = 0;

                decimal lAracCalismaRuhsatBorc = 0;
                decimal lAracCalismaRuhsatGecikme = 0;
                decimal lAracCalismaRuhsatToplam = 0;

                // ExecuteReader returns a filled DataTable, so the loop below works on an
                // in-memory snapshot of the query rows.
                DataTable lTable = VtIslem.ExecuteReader(lSQL);
                foreach (DataRow lRow in lTable.Rows)
                {
                    // BOLUMTIPI decides which group a row feeds. The independent ifs each compare
                    // against a different enum member, and a row whose type matches none still
                    // gets a detail entry but adds nothing to any total or to GenelBorc.
                    int lBorcBolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                    // TOPLAM is treated as the debt amount before GECIKME. SONUCTOPLAM is taken as
                    // stored rather than recomputed from the other two.
                    decimal lBorcTutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);
                    decimal lBorcGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                    decimal lBorcSonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["SONUCTOPLAM"]);

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Emlak)
                    {
                        lEmlakBorc = lEmlakBorc + lBorcTutar;
                        lEmlakGecikme = lEmlakGecikme + lBorcGecikme;
                        lEmlakToplam = lEmlakToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Su)
                    {
                        lSuBorc = lSuBorc + lBorcTutar;
                        lSuGecikme = lSuGecikme + lBorcGecikme;
                        lSuToplam = lSuToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Ctv)
                    {
                        lCtvBorc = lCtvBorc + lBorcTutar;
                        lCtvGecikme = lCtvGecikme + lBorcGecikme;
                        lCtvToplam = lCtvToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Reklam)
                    {
                        lReklamBorc = lReklamBorc + lBorcTutar;
                        lReklamGecikme = lReklamGecikme + lBorcGecikme;
                        lReklamToplam = lReklamToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.GenThk)
                    {
                        lGenThkBorc = lGenThkBorc + lBorcTutar;
                        lGenThkGecikme = lGenThkGecikme + lBorcGecikme;
                        lGenThkToplam = lGenThkToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Kira)
                    {
                        lKiraBorc = lKiraBorc + lBorcTutar;
                        lKiraGecikme = lKiraGecikme + lBorcGecikme;
                        lKiraToplam = lKiraToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.ABKM)
                    {
                        lAracCalismaRuhsatBorc = lAracCalismaRuhsatBorc + lBorcTutar;
                        lAracCalismaRuhsatGecikme = lAracCalismaRuhsatGecikme + lBorcGecikme;
                        lAracCalismaRuhsatToplam = lAracCalismaRuhsatToplam + lBorcSonucToplam;
                    }

                    // Every row gets a detail entry regardless of BOLUMTIPI. The entry carries
                    // what TahsilatYap needs the device to echo back: BorcId, TahakkukDetayId and
                    // the three amounts.
                    EMobilSicilBorcDetayCL lClassDetayBorc = new EMobilSicilBorcDetayCL();

                    lClassDetayBorc.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BEYANID"]);
                    lClassDetayBorc.BeyanSira = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANSIRA"]);
                    lClassDetayBorc.SicilBeyanSira = Kent.Common.ObjeDonustur.KentDbInt(lRow["SICILBEYANSIRA"]);

                    // BorcId is the EMOBSICILBORCSORGU row's own ID, not a tahakkuk id.
                    // TahsilatYap rereads the stored row by this value and compares
                    // TahakkukDetayId separately.
                    lClassDetayBorc.BorcId = Kent.Common.ObjeDonustur.KentDbLong(lRow["ID"]);
                    lClassDetayBorc.TahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BVKTAHAKKUKDETAYID"]);

                    lClassDetayBorc.BorcBolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                    lClassDetayBorc.BeyanTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]);
                    lClassDetayBorc.BeyanTipiAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANTIPIADI"]);
                    lClassDetayBorc.DonemBorcYili = Kent.Common.ObjeDonustur.KentDbInt(lRow["VADEYILI"]);
                    lClassDetayBorc.DonemBorcTaksit = Kent.Common.ObjeDonustur.KentDbInt(lRow["TAKSITNO"]);
                    lClassDetayBorc.Aciklama = Kent.Common.ObjeDonustur.KentDbString(lRow["ACIKLAMA"]);
                    lClassDetayBorc.VergiId = Kent.Common.ObjeDonustur.KentDbLong(lRow["SBTVERGIKALEMIID"]);
                    lClassDetayBorc.VergiAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIADI"]);
                    // KentDate yields a nullable date. Convert.ToDateTime turns a null into
                    // DateTime.MinValue, so a row without VADETARIHI shows that minimum instead of
                    // failing.
                    lClassDetayBorc.SonOdemeTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(lRow["VADETARIHI"]));

                    // The same three amounts used for the totals are copied per row. TahsilatYap
                    // returns 15040 if any of them differs from the stored row, so the device must
                    // submit them unchanged.
                    lClassDetayBorc.Borc = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);
                    lClassDetayBorc.Gecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                    lClassDetayBorc.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["SONUCTOPLAM"]);

                    lClassDetayBorc.BorcunAdresi = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANADRESI"]);
                    lClassDetayBorc.BorcunMahDisIcKapiAdres = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANMAHDISICKAPIADRES"]);

                    lClass.BorcListCLib.Add(lClassDetayBorc);
                }

                // IslemNo and TahsilatTarihi are the two keys TahsilatYap needs to find and
                // validate these rows later.
                lClass.IslemNo = lIslemNo;
                lClass.TahsilatTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(lTarih));
                lClass.EmlakBorc = lEmlakBorc;
                lClass.EmlakGecikme = lEmlakGecikme;
                lClass.EmlakToplam = lEmlakToplam;
                lClass.SuBorc = lSuBorc;
                lClass.SuGecikme = lSuGecikme;
                lClass.SuToplam = lSuToplam;
                lClass.CtvBorc = lCtvBorc;
                lClass.CtvGecikme = lCtvGecikme;
                lClass.CtvToplam = lCtvToplam;
                lClass.ReklamBorc = lReklamBorc;
                lClass.ReklamGecikme = lReklamGecikme;
                lClass.ReklamToplam = lReklamToplam;
                lClass.GenThkBorc = lGenThkBorc;
                lClass.GenThkGecikme = lGenThkGecikme;
                lClass.GenThkToplam = lGenThkToplam;
                lClass.KiraBorc = lKiraBorc;
                lClass.KiraGecikme = lKiraGecikme;
                lClass.KiraToplam = lKiraToplam;
                lClass.AracCalismaRuhsatBorc = lAracCalismaRuhsatBorc;
                lClass.AracCalismaRuhsatGecikme = lAracCalismaRuhsatGecikme;
                lClass.AracCalismaRuhsatToplam = lAracCalismaRuhsatToplam;
                // GenelBorc is the sum of the seven section TOPLAM totals, so debts of a BOLUMTIPI
                // outside the seven are left out. GenelGecikme is formed the same way from the
                // GECIKME totals.
                lClass.GenelBorc = lEmlakBorc + lSuBorc + lCtvBorc + lReklamBorc + lGenThkBorc + lKiraBorc + lAracCalismaRuhsatBorc;
                lClass.GenelGecikme = lEmlakGecikme + lSuGecikme + lCtvGecikme + lReklamGecikme + lGenThkGecikme + lKiraGecikme + lAracCalismaRuhsatGecikme;
                // GenelToplam is GenelBorc plus GenelGecikme, not the sum of the SONUCTOPLAM
                // totals, so the two agree only when each row's SONUCTOPLAM equals TOPLAM plus
                // GECIKME. Example: Emlak 100 with 5 and Su 50 with 0 give 150, 5 and 155.
                lClass.GenelToplam = lClass.GenelBorc + lClass.GenelGecikme;

                lClass.SicilCLib = lClassSicil;

                return lClass;
            }
            catch (Exception)
            {
                // Any failure while querying or mapping rows returns 15002. Entries already added
                // to BorcListCLib before the failure stay in the response, so the list may be
                // partial when this code is set.
                lClass.HataCLib.HataKodu = 15002;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
        }
        #endregion

        #region TahsilatYap
        /// <summary>
        /// Tahsilat Yap
        /// </summary>
        /// <param name="pType">EMobilTahsilatYapGType</param>
        /// <returns>EMobilTahsilatYapCType</returns>
        public EMobilTahsilatYapCType TahsilatYap(EMobilTahsilatYapGType pType)
        {
            // Records a collection for debts chosen from an earlier debt read. It authenticates
            // and, in one of three E-Belediye modes, rewrites parts of the request. It then
            // validates kurum, vezne, user and permissions, checks every selected debt against its
            // stored query row, and hands a receipt header and lines to TahsilatKayit inside a
            // transaction.
            EMobilTahsilatYapCType lClass = new EMobilTahsilatYapCType();
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            BvkSicilCL lClassSicil = new BvkSicilCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();

            // Filled only in E-Belediye collect mode, with a new GUID that links the stamped query
            // rows, the pending EMOBBANKASONUC row and the EBelediyeReferansNo returned to the
            // caller.
            string lTahsilatReferansNo = "";
            // Readable sicil summary built in collect mode and returned as EBelediyeDetayAciklama.
            string lSicilGelen = "";
            string lSQL = "";
            DateTime lTarih;
            TahsilatKayitMakbuzBaslik lMakbuzBaslik;
            DateTime lTahsilatTarihi2;
            List<TahsilatBorcSecilenler> lBorcSecilenler;
            TahsilatBorcSecilenler lBorcSecilen;
            ServisIstek lServisIstek;

            //Kurum bilgileri doğrulanıyor
            try
            {
                // Only authentication runs in this first guarded block. The kurum record itself is
                // read later, after the E-Belediye branches may have replaced SicilKodu and
                // IslemNo.
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
            }
            catch (Exception)
            {
                // An exception during authentication returns 15001 before any E-Belediye table is
                // touched.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }

            #region Emobil referans kontrolu
            // Collect mode does not take a reference from the device. It generates one, stamps it
            // on the selected query rows and takes the collection date from those rows, so the
            // device cannot choose either value.
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatYap)
            {
                // BvkSicilCI supplies the full record whose Kodu, Adi, Soyadi, TcKimlikNo and
                // DuzAdres go into lSicilGelen. The later validation rereads the sicil through the
                // same class.
                lClassSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!lClassSicil.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15011;
                    // The E-Belediye prefix with the mode number is put before the text, so the
                    // three modes' sicil failures can be told apart although they share 15011.
                    lClass.HataCLib.HataAciklama = "EBelediye(1):" + EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
                lSicilGelen = "SicilKodu: " + ObjeDonustur.KentString(lClassSicil.Kodu) +
                    "; AdıSoyadı: " + lClassSicil.Adi + " " + lClassSicil.Soyadi +
                    "; TCKimlik: " + ObjeDonustur.KentString(lClassSicil.TcKimlikNo) +
                    "; Adres: " + lClassSicil.DuzAdres;

                // A new GUID is generated on every call. Retrying collect mode for the same
                // process number therefore produces a new reference, and the clear step below
                // detaches the rows from any older one.
                lTahsilatReferansNo = Guid.NewGuid().ToString();

                // Clears DORLEZAREFERANSNO on every row of this sicil and process number before
                // stamping. Each process number's rows then carry at most one reference, the
                // latest, and a reference stamped by an earlier attempt no longer matches any row
                // in bank mode.
                lSQL = "UPDATE EMOBSICILBORCSORGU SET\r\n                                DORLEZAREFERANSNO = null\r\n                         " +
                    "WHERE ID > 0\r\n                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lClassSicil.Id) +
                    "\r\n                               AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);
                VtIslem.ExecuteNonQuery(lSQL);

                // Each selected BorcId is stamped only if that row also belongs to this sicil and
                // process number. An ID from another query matches no row and is skipped without
                // error, so it can never be collected through this reference.
                foreach (EMobilSicilBorcSecilenCL lBorcSecilen2 in pType.BorcSecilenListCLib)
                {
                    lSQL = "UPDATE EMOBSICILBORCSORGU SET\r\n                                    DORLEZAREFERANSNO = " + 
                        SqlVtIslem.SqlKolonEkle(lTahsilatReferansNo) + 
                        "\r\n                             WHERE ID = " + SqlVtIslem.SqlKolonEkle(lBorcSecilen2.BorcId) + 
                        " \r\n                                   AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lClassSicil.Id) +
                        "\r\n                                   AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);
                    VtIslem.ExecuteNonQuery(lSQL);
                }

                // Reads back the rows that received the new reference. If none did, the table is
                // empty, lTarih2 stays null and the request ends with 15033.
                lSQL = "Select * FROM EMOBSICILBORCSORGU \r\n                         " +
                    "WHERE ID > 0 \r\n                               AND BVKSICILID = " + 
                    SqlVtIslem.SqlKolonEkle(lClassSicil.Id) + "\r\n                               AND ISLEMNO = " + 
                    SqlVtIslem.SqlKolonEkle(pType.IslemNo) + " \r\n                               AND DORLEZAREFERANSNO = " + 
                    SqlVtIslem.SqlKolonEkle(lTahsilatReferansNo);
                DataTable lTable = VtIslem.ExecuteReader(lSQL);
                DateTime? lTarih2 = null;
                if (lTable.Rows.Count > 0)
                {
                    // The first stamped row's SORGUTARIHI becomes the collection date for the
                    // whole request. The per-debt check later requires every selected debt to
                    // carry that same date.
                    lTarih2 = Kent.Common.ObjeDonustur.KentDate(lTable.Rows[0]["SORGUTARIHI"]);
                }
                if (!Kent.Common.ObjeDonustur.KentIsDate(lTarih2))
                {
                    lClass.HataCLib.HataKodu = 15033;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // These overwrite whatever the device sent, so in collect mode the reference and
                // the date always come from the stored query rows.
                pType.TahsilatReferansNo = lTahsilatReferansNo;
                pType.TahsilatTarihi = System.Convert.ToDateTime(lTarih2);
            }
            
            // Cancel mode marks the bank result row for the given reference as EIptalDurumu.Iptal
            // and returns at once. No kurum, vezne or debt checks run, and the response carries
            // only the HataCLib from KurumSorgu.
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatIptalEt)
            {
                lSQL = "UPDATE EMOBBANKASONUC SET SONUC = " + (int)EIptalDurumu.Iptal +
                    "\r\n                         WHERE ID > 0                               \r\n                               AND DORLEZAREFERANSNO = " + 
                    SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                VtIslem.ExecuteNonQuery(lSQL);
                return lClass;
            }

            // Bank payment mode confirms a reference created earlier in collect mode. The request
            // is rebuilt from the stored bank row and the rows stamped with that reference, and
            // any debts the device sent are discarded.
            if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatBankaOdemesi)
            {
                // Defaults kept when no EMOBBANKASONUC row carries the reference: sicil id 0 and
                // an empty process number, which the checks below then have to reject.
                long lSicilId = 0;
                string lIslemNo1 = "";
                lSQL = "SELECT *  FROM EMOBBANKASONUC                                \r\n                         WHERE ID > 0                               \r\n                               AND DORLEZAREFERANSNO = " + 
                    SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                DataTable lTable = VtIslem.ExecuteReader(lSQL);

                if (lTable.Rows.Count > 0)
                {
                    lSicilId = Kent.Common.ObjeDonustur.KentLong(lTable.Rows[0]["BVKSICILID"]);
                    lIslemNo1 = Kent.Common.ObjeDonustur.KentString(lTable.Rows[0]["ISLEMNO"]);
                    // A reference already marked Odendi is refused with 15099, so one bank
                    // confirmation cannot post the same collection twice. A reference still
                    // waiting or cancelled passes this check.
                    if (ObjeDonustur.KentInt(lTable.Rows[0]["SONUC"]) == (int)EIptalDurumu.Odendi)
                    {
                        lClass.HataCLib.HataKodu = 15099;
                        lClass.HataCLib.HataAciklama = "EBelediye(3):Banka referans numarası sistemde işlem görmüş";
                        return lClass;
                    }
                }


                // When no bank row was found, the sicil is looked up with id 0, and the request
                // stops with 15011 unless OkuId reports a record for it.
                lClassSicil = new BvkSicilCI().OkuId(lSicilId);
                if (!lClassSicil.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15011;
                    lClass.HataCLib.HataAciklama = "EBelediye(3):" + EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // SicilKodu and IslemNo are copied from the bank row, so the kurum, sicil and debt
                // checks below use the values stored at collect time rather than anything the
                // device sent.
                pType.SicilKodu = lClassSicil.Kodu;
                pType.IslemNo = lIslemNo1;
                // Cleared so that, if no query row carries the reference, the later 15032 check
                // rejects the request. The loop below restores it only when at least one row is
                // found.
                pType.TahsilatReferansNo = "";

                lSQL = "Select * FROM EMOBSICILBORCSORGU \r\n                         WHERE ID > 0 \r\n" +
                    "                             AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lSicilId) + "\r\n                             AND ISLEMNO = " + 
                    SqlVtIslem.SqlKolonEkle(lIslemNo1) + "\r\n                             AND DORLEZAREFERANSNO = " + 
                    SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                // The device's selection is replaced by the stamped rows with their stored
                // amounts, so the amount checks further down compare these rows with themselves
                // and pass by construction.
                pType.BorcSecilenListCLib = new List<EMobilSicilBorcSecilenCL>();
                DataTable lTable2 = VtIslem.ExecuteReader(lSQL);
                foreach (DataRow lRow3 in lTable2.Rows)
                {
                    // Each row overwrites TahsilatTarihi with its own SORGUTARIHI, so the last
                    // row's date wins. If the rows' dates differ, the per-debt date check later
                    // fails with 15041.
                    pType.TahsilatTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(lRow3["SORGUTARIHI"]));
                    pType.TahsilatReferansNo = pType.EBelediyeReferansNo;

                    EMobilSicilBorcSecilenCL lBorcSecilen2 = new EMobilSicilBorcSecilenCL();
                    lBorcSecilen2.BorcId = Kent.Common.ObjeDonustur.KentLong(lRow3["ID"]);
                    // TahakukDetayId is the spelling the selection class uses. It is compared with
                    // the stored TahakkukDetayId in the validation loop.
                    lBorcSecilen2.TahakukDetayId = Kent.Common.ObjeDonustur.KentLong(lRow3["BVKTAHAKKUKDETAYID"]);
                    lBorcSecilen2.Borc = Kent.Common.ObjeDonustur.KentDecimal(lRow3["TOPLAM"]);
                    lBorcSecilen2.Gecikme = Kent.Common.ObjeDonustur.KentDecimal(lRow3["GECIKME"]);
                    lBorcSecilen2.Toplam = Kent.Common.ObjeDonustur.KentDecimal(lRow3["SONUCTOPLAM"]);
                    pType.BorcSecilenListCLib.Add(lBorcSecilen2);
                }
            }
            #endregion

            #region Kullanıcı doğrulama ve yetki kontrolleri
            //Kurum ile bilgilerine bakılıyor
            try
            {
                // The kurum is read by code. Its TahsVezneId, ServisKulaniciId and
                // TahsilatYetkisiVarMi drive all remaining checks and the receipt header.
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Sicil kontrol ediliyor
                lClassSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
                // The sicil is read again by SicilKodu, which bank mode may just have replaced.
                // This record is the one attached to the receipt header and its Id goes into
                // SicilId.
                if (!lClassSicil.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15011;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Tahsilat vezne tanımı kontrol ediliyor
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                // The vezne is taken from the kurum, not from the request. Its MakbuzSeri and
                // Odemeonceliksekli feed the receipt header, so both are checked right after it.
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Kullanıcı kontrol ediliyor
                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                // A missing service user gives 15013. Its id is what ServisIstek later passes to
                // TahsilatKayit as KullaniciId.
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // MakbuzSeri becomes KesilecekSeri on the receipt, so an empty series is refused
                // with 15021. A null series throws on Length and ends in 15001 through the catch.
                if (lClassVezne.MakbuzSeri.Length <= 0 || lClassVezne.MakbuzSeri == "")
                {
                    lClass.HataCLib.HataKodu = 15021;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // Odemeonceliksekli becomes the header's OdemeSekli. Zero or a negative value is
                // refused with 15022.
                if (lClassVezne.Odemeonceliksekli <= 0)
                {
                    lClass.HataCLib.HataKodu = 15022;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // Only the exact ENumEvet.Evet value passes. Any other stored value counts as
                // having no collection permission and gives 15023.
                if (lClassKurum.TahsilatYetkisiVarMi != (int)ENumEvet.Evet)
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                // Any exception from the kurum, sicil, vezne or user reads returns 15001 before
                // any debt is examined.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            #region Genel tahsilat bilgilerini kontrol eder
            // From here on, both ordinary and E-Belediye requests must carry a process number, a
            // reference, a valid date and at least one selected debt.
            try
            {
                // Without the process number, the selected debts cannot be tied to their query
                // rows, so an empty value stops the request with 15031.
                if (ObjeDonustur.KentString(pType.IslemNo).Length == 0)
                {
                    lClass.HataCLib.HataKodu = 15031;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // In collect and bank modes the reference was set above. This check therefore
                // stops plain requests without a reference, and bank requests whose reference
                // matched no stamped row.
                if (ObjeDonustur.KentString(pType.TahsilatReferansNo).Length == 0)
                {
                    lClass.HataCLib.HataKodu = 15032;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // A date that KentIsDate rejects stops the request with 15033. Collect mode can
                // reach this code from both places.
                if (!ObjeDonustur.KentIsDate(pType.TahsilatTarihi))
                {
                    lClass.HataCLib.HataKodu = 15033;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
                // lTarih is the date every selected debt's SorguTarihi must equal. It also becomes
                // the receipt's OdemeTarihi and the ServisIstek SistemTarih.
                lTarih = pType.TahsilatTarihi;

                // An empty selection is refused with 15034. A null list throws here and returns
                // 15001 through the catch.
                if (pType.BorcSecilenListCLib.Count <= 0)
                {
                    lClass.HataCLib.HataKodu = 15034;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            #region Borç listesini kontrol eder
            //Borç sorgusuna bakar
            try
            {
                // Each selected debt is reread by BorcId and must match the request on kurum code,
                // process number, sicil code, tahakkuk detail and all three amounts. A device
                // therefore cannot collect a row from another kurum's or another query's result,
                // or with changed amounts.
                EMobilSicilBorcSorguCL lClassBorc;
                foreach (EMobilSicilBorcSecilenCL lBorcSecilen2 in pType.BorcSecilenListCLib)
                {
                    lClassBorc = new EMobilSicilBorcSorguCL();
                    lClassBorc = new EMobilTahsilatCI().SicilBorcSorguOkuId(lBorcSecilen2.BorcId);
                    // A BorcId with no stored query row stops the whole request with 15035.
                    // Nothing has been written yet, so no cleanup is needed.
                    if (!lClassBorc.KayitVarMi)
                    {
                        lClass.HataCLib.HataKodu = 15035;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // The stored row's KurumKodu must equal the authenticated kurum code, so one
                    // kurum cannot collect against rows another kurum queried.
                    if (lClassBorc.KurumKodu != pType.KurumSorguCLib.Kodu)
                    {
                        lClass.HataCLib.HataKodu = 15036;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // The row must come from the same debt read as the request. A debt selected
                    // from an older query fails with 15037 even if it is the same tahakkuk.
                    if (lClassBorc.IslemNo != pType.IslemNo)
                    {
                        lClass.HataCLib.HataKodu = 15037;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // The row's SicilKodu must equal the request's sicil code, which bank mode set
                    // from the stored bank row.
                    if (lClassBorc.SicilKodu != pType.SicilKodu)
                    {
                        lClass.HataCLib.HataKodu = 15038;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // The tahakkuk detail id the device echoed must match the stored one, so
                    // BorcId and TahakukDetayId cannot be mixed from different rows.
                    if (lClassBorc.TahakkukDetayId != lBorcSecilen2.TahakukDetayId)
                    {
                        lClass.HataCLib.HataKodu = 15039;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // Borc is compared with the stored Toplam, Gecikme with Gecikme and Toplam
                    // with SonucToplam, and all three mismatches share 15040. Example: stored 100,
                    // 5 and 105 against sent 100, 4 and 105 fails on Gecikme.
                    if (lClassBorc.Toplam != lBorcSecilen2.Borc)
                    {
                        lClass.HataCLib.HataKodu = 15040;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    if (lClassBorc.Gecikme != lBorcSecilen2.Gecikme)
                    {
                        lClass.HataCLib.HataKodu = 15040;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    if (lClassBorc.SonucToplam != lBorcSecilen2.Toplam)
                    {
                        lClass.HataCLib.HataKodu = 15040;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }

                    // The stored query date must exist and equal the request date exactly. A row
                    // queried the day before a request dated today fails with 15041, so the debts
                    // must be read again before collecting.
                    DateTime? lTarih2 = Kent.Common.ObjeDonustur.KentDate(lClassBorc.SorguTarihi);
                    DateTime lTarih3 = lTarih;
                    if (lTarih2.HasValue == false || lTarih2.HasValue && (lTarih2 != lTarih3))
                    {
                        lClass.HataCLib.HataKodu = 15041;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        return lClass;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while rereading the selection returns 15001 before anything is
                // written.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            // The receipt date is today and the payment date is the validated request date.
            // Numbering follows the VEZNEMAKBUZBASLIKSON value with the vezne's series.
            lMakbuzBaslik = new TahsilatKayitMakbuzBaslik();

            // Today's date, not the request date, determines TahsilatYili and MakbuzTarihi. A
            // request dated the previous day still gets today's receipt year and receipt date.
            lTahsilatTarihi2 = System.DateTime.Now.Date;

            lMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(lTahsilatTarihi2);
            // H is passed for MakbuzKesilirmi here and in the occupation and livestock market
            // methods. SahaIsgaliyeThkThs is the only method in this class that passes E.
            lMakbuzBaslik.MakbuzKesilirmi = "H";
            lMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";

            lMakbuzBaslik.OdemeSekli = lClassVezne.Odemeonceliksekli;
            lMakbuzBaslik.KesilecekSeri = lClassVezne.MakbuzSeri;
            lMakbuzBaslik.MakbuzTarihi = lTahsilatTarihi2;
            lMakbuzBaslik.OdemeTarihi = System.Convert.ToDateTime(lTarih);
            // Outside E-Belediye, OdemeNo carries the device's reference and BankaTahsilatIslemNo
            // the process number. The two E-Belediye collect modes swap them, and
            // TahsilatRaporDetay reports ODEMENO as the reference and BANKATAHSILATISLEMNO as the
            // process number.
            lMakbuzBaslik.OdemeNo = pType.TahsilatReferansNo;
            lMakbuzBaslik.BankaTahsilatIslemNo = pType.IslemNo;
            if (pType.EBelediyeTahsilatVarMi && (pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatYap || 
                pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatBankaOdemesi))
            {
                lMakbuzBaslik.BankaTahsilatIslemNo = pType.TahsilatReferansNo;
                lMakbuzBaslik.OdemeNo = pType.IslemNo;
            }
            // Zeros mean no express vezne link. Only SahaIsgaliyeThkThs fills these two fields.
            lMakbuzBaslik.EkspresVezneIslemNosu = 0;
            lMakbuzBaslik.EkspresVezneBeyanId = 0;
            lMakbuzBaslik.SicilId = lClassSicil.Id;
            lMakbuzBaslik.VezneId = lClassKurum.TahsVezneId;
            lMakbuzBaslik.Sicil = lClassSicil;

            // Receipt lines are built from the stored query rows, not from the device's amounts.
            // The validation loop has already shown the two agree.
            lBorcSecilenler = new List<TahsilatBorcSecilenler>();

            lBorcSecilen = new TahsilatBorcSecilenler();
            foreach (EMobilSicilBorcSecilenCL lBorcSecilen2 in pType.BorcSecilenListCLib)
            {
                EMobilSicilBorcSorguCL lClassBorc = new EMobilSicilBorcSorguCL();
                // Each row is read a second time because the validation loop kept no copy. This
                // read supplies fields the receipt line needs beyond the checked amounts, such as
                // Tutar, Kdv, VadeTarihi and the discount values.
                lClassBorc = new EMobilTahsilatCI().SicilBorcSorguOkuId(lBorcSecilen2.BorcId);

                lBorcSecilen = new TahsilatBorcSecilenler();
                lBorcSecilen.TahakkukDetayId = lBorcSecilen2.TahakukDetayId;
                lBorcSecilen.Tutar = lClassBorc.Tutar;
                lBorcSecilen.Kdv = lClassBorc.Kdv;
                lBorcSecilen.Toplam = lClassBorc.Toplam;
                lBorcSecilen.Gecikme = lClassBorc.Gecikme;
                // HesaplananGecikme receives the stored Gecikme too, so the line records the
                // query's late amount both as computed and as applied.
                lBorcSecilen.HesaplananGecikme = lClassBorc.Gecikme;
                lBorcSecilen.SonucToplam = lClassBorc.SonucToplam;
                lBorcSecilen.VadeTarihi = System.Convert.ToDateTime(lClassBorc.VadeTarihi);
                lBorcSecilen.Aciklama = lClassBorc.Aciklama;
                lBorcSecilen.BolumTipi = lClassBorc.BolumTipi;
                lBorcSecilen.BeyanTipi = lClassBorc.BeyanTipi;
                lBorcSecilen.TaksitNo = lClassBorc.TaksitNo;
                lBorcSecilen.EmlakBorcSekli = lClassBorc.EmlakBorcSekli;
                lBorcSecilen.VergiKalemiId = lClassBorc.VergiKalemiId;
                lBorcSecilen.IndirimVar = lClassBorc.IndirimVarmi;
                lBorcSecilen.IndirimOncesiTutar = lClassBorc.IndirimOncesiTutar;
                lBorcSecilen.IndirimOncesiKdv = lClassBorc.IndirimOncesiKdv;
                lBorcSecilen.IndirimOncesiToplam = lClassBorc.IndirimOncesiToplam;

                lBorcSecilenler.Add(lBorcSecilen);
            }

            // ServisIstek passes the validated request date as system date and the kurum's service
            // user to TahsilatKayit.
            lServisIstek = new ServisIstek();
            lServisIstek.SistemTarih = lTarih;
            lServisIstek.KullaniciId = lClassKurum.ServisKulaniciId;
            #region Tahsilat kayıt işlemini gerçekleştirir
            try
            {
                TahsilatKayitSonuc lKayitSonuc = new TahsilatKayitSonuc();
                // Inside this scope the receipt write and, in bank mode, the EMOBBANKASONUC update
                // commit together. Leaving the scope without Complete, including by an exception,
                // rolls both back.
                using (TransactionScope lTran = new TransactionScope())
                {
                    // TahsilatKayit reports failure through a HataKodu above zero. That code is
                    // replaced by 15049, and disposing the scope uncompleted discards whatever it
                    // wrote.
                    lKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(lMakbuzBaslik, lBorcSecilenler, lServisIstek);
                    if (lKayitSonuc.HataKodu > 0)
                    {
                        lClass.HataCLib.HataKodu = 15049;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }

                    // Collect mode runs TahsilatKayit fully but does not complete the scope. It
                    // returns totals and the new reference, and records the collection as waiting
                    // for the bank.
                    if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatYap)
                    {
                        // MakbuzToplami is summed from the lines' SonucToplam. Lines of 100 and
                        // 25.50 give 125.50.
                        lClass.MakbuzToplami = 0;
                        foreach (TahsilatBorcSecilenler lBorcSecilen2 in lBorcSecilenler)
                        {
                            lClass.MakbuzToplami = lClass.MakbuzToplami + lBorcSecilen2.SonucToplam;
                        }

                        lClass.MakbuzNo = 5716321071;
                        lClass.EBelediyeReferansNo = lTahsilatReferansNo;
                        lClass.EBelediyeDetayAciklama = lSicilGelen;

                        // Disposing without Complete rolls back what TahsilatKayit wrote, so in
                        // collect mode no receipt is posted yet. The EMOBBANKASONUC row below is
                        // written after the scope ended and is not part of that rollback.
                        lTran.Dispose();

                        #region EBelediye tarihçe kaydı
                        // The pending bank row stores sicil, process number and the new reference
                        // with SONUC set to BankaBekliyor. Bank mode later finds it by that
                        // reference, cancel mode sets it to Iptal, and bank mode refuses it once
                        // it is Odendi.
                        string lSQL22 = "EMOBBANKASONUC";
                        KentColumn lKlmn = new KentColumn();
                        lKlmn.ColAd = "ID";
                        lKlmn.ColValue = 0;

                        KentIdIslemTuru lIslemTuru = KentIdIslemTuru.IdArttirKeySabit;

                        List<KentColumn> lListeWhere = new List<KentColumn>();
                        lListeWhere.Add(new KentColumn() { ColAd = "DORLEZAREFERANSNO", ColValue = lTahsilatReferansNo });

                        // KARTNO starts empty and bank mode fills it from EBelediyeBankaKartNo.
                        // ISLEMTARIHI, SAAT, DAKIKA and SANIYE store when the collection was
                        // prepared.
                        List<KentColumn> lListeDegerler = new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BVKSICILID", ColValue = lClassSicil.Id },
                            new KentColumn() { ColAd = "ISLEMNO", ColValue = pType.IslemNo },
                            new KentColumn() { ColAd = "SONUC", ColValue = (int)EIptalDurumu.BankaBekliyor }, //-- 3 BANKA TAHSILAT ONAYI BEKLIYOR
                            new KentColumn() { ColAd = "KARTNO", ColValue = "" },
                            new KentColumn() { ColAd = "ISLEMTARIHI", ColValue = DateTime.Now.Date },
                            new KentColumn() { ColAd = "SAAT", ColValue = DateTime.Now.Hour },
                            new KentColumn() { ColAd = "DAKIKA", ColValue = DateTime.Now.Minute },
                            new KentColumn() { ColAd = "SANIYE", ColValue = DateTime.Now.Second }
                        };
                        // VtDorlezaId receives the table name, the ID column starting at 0, the id
                        // mode, the reference as the match column and the values to store.
                        VtIslem.VtDorlezaId(lSQL22, lKlmn, lIslemTuru, lListeWhere, lListeDegerler);

                        return lClass;
                        #endregion
                    }
                    // Bank mode marks the bank row Odendi and stores the card number inside the
                    // same scope as the receipt. A failed receipt therefore never leaves the
                    // reference marked as paid.
                    if (pType.EBelediyeTahsilatVarMi && pType.EBelediyeIslemTuru == (int)EEBelediyeIslemTuru.EBelediyeTahsilatBankaOdemesi)
                    {
                        lSQL = "UPDATE EMOBBANKASONUC SET\r\n                                    " + 
                            "SONUC = " + (int)EIptalDurumu.Odendi + @",
                                    KARTNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeBankaKartNo) + @"
                                 WHERE ID > 0
                                       AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);
                        VtIslem.ExecuteNonQuery(lSQL);
                    }
                    // Complete is reached only on the ordinary path and in bank mode. The response
                    // fields below are filled from TahsilatKayit's result after the scope has
                    // committed.
                    lTran.Complete();
                }
                // MakbuzId, MakbuzNo and MakbuzToplami come from TahsilatKayit's result, while the
                // year comes from the header built from today's date.
                lClass.MakbuzId = lKayitSonuc.MakbuzBaslikId;
                lClass.MakbuzYili = lMakbuzBaslik.TahsilatYili;
                lClass.MakbuzNo = lKayitSonuc.SonMakbuzNo;
                lClass.MakbuzToplami = lKayitSonuc.MakbuzlarinToplami;
            }
            catch (Exception)
            {
                // An exception inside the scope, including one from the EMOBBANKASONUC update,
                // leaves it uncompleted, so the receipt is rolled back before 15003 is returned.
                lClass.HataCLib.HataKodu = 15003;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            return lClass;
        }
        #endregion

        #region IsgaliyeThkThs
        /// <summary>
        /// Ecihaz Servisi
        /// </summary>
        /// <param name="pType">ECihazGenThIsgaliyeThkThsGType</param>
        /// <returns>ECihazGenThIsgaliyeThkThsCType</returns>
        public ECihazGenThIsgaliyeThkThsCType IsgaliyeThkThs(ECihazGenThIsgaliyeThkThsGType pType)
        {
            // Creates an occupation accrual and collects it in the same call. After authentication
            // and checks, one transaction writes a beyan, its occupation detail, a Kesinlestirme
            // tahakkuk, a mobile beyan and a mobile tahakkuk. It then collects every debt the
            // tahakkuk produced for that beyan and tax item.
            ECihazGenThIsgaliyeThkThsCType lClass = new ECihazGenThIsgaliyeThkThsCType();
            // One tick-based number is written as LogIslemNo on every record created below, tying
            // this call's beyan, detail, tahakkuk and mobile rows together.
            string lIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                ServisIstek lServisIstek = new ServisIstek();
                // The request's ThkThsTarihi is both SistemTarih and Tarih for every write in this
                // call, including the sicil registration if one happens.
                lServisIstek.SistemTarih = pType.ThkThsTarihi;
                lServisIstek.Tarih = pType.ThkThsTarihi;
                lServisIstek.KullaniciId = lClassKurum.ServisKulaniciId;

                // Both accrual and collection permissions are required and are read with KentBool.
                // Here 15023 reports missing accrual permission and 15024 missing collection
                // permission, while TahsilatYap and the reports use 15023 for the collection
                // permission.
                if (!ObjeDonustur.KentBool(lClassKurum.TahakkukYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentBool(lClassKurum.TahsilatYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15024;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Bölgeyi kontrol ediyor
                SbtBolgeCL lClassBolge = new SbtBolgeCI().OkuId(pType.BolgeId);
                // The region must exist. A missing one gives 10111 with the
                // EMobilSabitTanitimlerCI text, the same code BolgeList uses.
                if (!lClassBolge.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 10111;
                    lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Vergi Kalemini kontrol ediyor
                BvkMobilVergiGrubuCL lClassMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.IsgaliyeThkThsCLib.Yili, (long)GelirTuru_BeyanSubeTipi.Harclar,
                    pType.IsgaliyeThkThsCLib.VergiKalemiId);
                // The tax item must be defined in the mobile tax group table for this region, year
                // and the Harclar group, otherwise 11312 with the EMobilGenThkCI text. This ties a
                // device to the items configured for its region and year.
                if (!lClassMobilVergiGrubu.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 11312;
                    lClass.HataCLib.HataAciklama = EMobilGenThkCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Sicil kayıt
                BvkSicilCL lClassSicil = new BvkSicilCL();
                // An existing sicil is used by id. When none exists, ECihazCI.SicilKayit registers
                // one from the request data, and the returned record's Id is used for the beyan
                // and the receipt.
                lClassSicil = new BvkSicilCI().OkuId(pType.SicilClib.Id);
                if (!lClassSicil.KayitVarmi)
                {
                    lClassSicil = new ECihazCI().SicilKayit(pType.SicilClib, lServisIstek);
                }

                //Tahsilat vezne tanımı kontrol ediliyor
                TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
                // Only the vezne's existence is checked here. Its MakbuzSeri and Odemeonceliksekli
                // are passed to the receipt header without the extra checks TahsilatYap makes.
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Beyan kaydı            
                SabitTanitimlar.Lib.CLib.GelirBeyanTipleri lBeyanTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                // The beyan type comes from a GelirBeyanTipleri instance. Its Isgaliye value is
                // both stored on the beyan and used to pick the detail record below.
                int lNumBeyanTipi = lBeyanTipi.BeyanTipi_Isgaliye;

                // Every write from here to Complete shares one transaction. Each failed step
                // disposes the scope and returns, and an exception also leaves through using
                // without Complete, so no half-built beyan remains.
                using (TransactionScope lTran = new TransactionScope())
                {
                    #region Beyan ekleme
                    BvkBeyanCL lClassBeyan = new BvkBeyanCL();
                    // Each assignment is passed to SetDegisenler. BeyanSira 1 and Id 0 are set for
                    // a new beyan, and SicilId and HedefId both point to the sicil resolved above.
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSira = 1);                    
                    lClassBeyan.SetDegisenler(lClassBeyan.Id = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BolgeId = pType.BolgeId);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTipi = lNumBeyanTipi);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.HedefId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilBeyanSira = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    lClassBeyan.SetDegisenler(lClassBeyan.KabulTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    // BeyanSekli 2 and BeyanVerilisSekli 1 are fixed values, the same in all three
                    // accrual methods of this class.
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSekli = 2);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanVerilisSekli = 1);
                    lClassBeyan.SetDegisenler(lClassBeyan.DosyaNo = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.KayitVarmi = false);
                    lClassBeyan.LogIslemNo = lIslemNo;
                    // Kayit returns a new object whose Id is the beyan id the detail, tahakkuk,
                    // mobile beyan and debt queries refer to. KayitEdildimi tells whether the save
                    // succeeded.
                    lClassBeyan = new BvkBeyanCI().Kayit(lClassBeyan, lServisIstek);

                    if (!lClassBeyan.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Beyan detay kayıt (işgaliye)
                    // Always true here because lNumBeyanTipi was just set to the Isgaliye type.
                    // The check keeps the detail kind tied to the beyan type.
                    if (lNumBeyanTipi == lBeyanTipi.BeyanTipi_Isgaliye)
                    {
                        GenThk.Lib.CLib.BvkBeyanDetayIsgaliyeCL lClassBeyanDetayIsgaliye = new GenThk.Lib.CLib.BvkBeyanDetayIsgaliyeCL();
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.BeyanId = lClassBeyan.Id);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.LogIslemNo = lIslemNo);
                        // CalsmaSekli is the spelling on the request class. Count, unit price,
                        // area, matrah, installments, year, period and price group are copied to
                        // the detail as given.
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.CalismaSekli = pType.IsgaliyeThkThsCLib.CalsmaSekli);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.Sayisi = pType.IsgaliyeThkThsCLib.Sayisi);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.BirimFiyati = pType.IsgaliyeThkThsCLib.BirimFiyat);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.IsgalAlani = pType.IsgaliyeThkThsCLib.IsgalAlani);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.Matrah = pType.IsgaliyeThkThsCLib.Matrah);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.TaksitSayisi = pType.IsgaliyeThkThsCLib.TaksitSayisi);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.Yil = pType.IsgaliyeThkThsCLib.Yili);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.Donem = pType.IsgaliyeThkThsCLib.Donemi);
                        lClassBeyanDetayIsgaliye.SetDegisenler(lClassBeyanDetayIsgaliye.FiyatGrubuId = pType.IsgaliyeThkThsCLib.FiyatGrubuId);
                        lClassBeyanDetayIsgaliye = new BvkBeyanDetayIsgaliyeCI().Kayit(lClassBeyanDetayIsgaliye, lServisIstek);
                        if (!lClassBeyanDetayIsgaliye.KayitEdildimi)
                        {
                            lClass.HataCLib.HataKodu = 15003;
                            lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                            lTran.Dispose();
                            return lClass;
                        }
                    }
                    #endregion

                    #region Tahakkuk işleme
                    // One tahakkuk line with Carpan and Bolen 1 and no exemption, with Matrah
                    // copied into NetMatrah and Vergi. Tutar, Kdv and Toplam come straight from
                    // the request and are not recomputed here.
                    List<BvkTahakkukDetayCL> lListTahakkukDetay = new List<BvkTahakkukDetayCL>();
                    BvkTahakkukDetayCL lClassTahakkukDetay = new BvkTahakkukDetayCL();
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Id = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukBaslikId = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.VergiKalemiId = pType.IsgaliyeThkThsCLib.VergiKalemiId);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.VadeTarihi = pType.IsgaliyeThkThsCLib.VadeTarihi);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukSira = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.BeyanAltSira = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Yili = pType.IsgaliyeThkThsCLib.Yili);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Donem = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.DonemSira = 0);
                    // TaksitNo takes the request's TaksitSayisi, while Donem and DonemSira are
                    // fixed at 0.
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TaksitNo = pType.IsgaliyeThkThsCLib.TaksitSayisi);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Carpan = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Bolen = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Matrah = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Muafiyet = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.NetMatrah = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Vergi = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Tutar = pType.IsgaliyeThkThsCLib.Tutar);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Kdv = pType.IsgaliyeThkThsCLib.Kdv);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Toplam = pType.IsgaliyeThkThsCLib.Toplam);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.LogIslemNo = lIslemNo);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukTecilBaslikId = 0);
                    lListTahakkukDetay.Add(lClassTahakkukDetay);
                    string lHataAciklama = "";
                    int lAdimNo = (int)EAdimNo.Kesinlestirme;
                    // TahakkukKayit runs the Kesinlestirme step for the new beyan on the request's
                    // accrual date. It reports failure as a non-empty message, which is replaced
                    // by 15003.
                    lHataAciklama = new BvkTahakkukCI().TahakkukKayit(
                        lAdimNo, lClassBeyan.Id, pType.ThkThsTarihi, lListTahakkukDetay, lServisIstek);
                    if (lHataAciklama.Length > 0)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Mobil beyan kayıt
                    // The mobile beyan links the beyan to the kurum's mobile user record.
                    // TahakkukRaporOzet later groups mobile tahakkuk rows through it by kurum code
                    // and ISLEMTARIHI.
                    BvkMobilBeyanCL lClassMobilBeyan = new BvkMobilBeyanCL();
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.Id = 0);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.MobilKullaniciId = lClassKurum.Id);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.VergiGrubu = (long)GelirTuru_BeyanSubeTipi.Harclar);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.IslemYili = pType.IsgaliyeThkThsCLib.Yili);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.BvkBeyanId = lClassBeyan.Id);
                    // IslemTarihi is the beyan date from the request. This is the date
                    // TahakkukRaporOzet filters on.
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.IslemTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.LogIslemNo = lIslemNo);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.KayitVarmi = false);
                    lClassMobilBeyan = new BvkMobilBeyanCI().Kayit(lClassMobilBeyan, lServisIstek);
                    if (!lClassMobilBeyan.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region MobilTahakkükü ekle
                    // Reads back the tahakkuk detail id created above for this beyan and tax item.
                    // Rows[0] throws when no detail matches, which ends in 15001 after the scope
                    // is disposed uncompleted.
                    string lSQL = @"SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V 
                                   WHERE BVKBEYANID=" + lClassBeyan.Id + " AND V.SBTVERGIKALEMIID=" + pType.IsgaliyeThkThsCLib.VergiKalemiId;
                    DataTable lTable = VtIslem.ExecuteReader(lSQL);

                    BvkMobilTahakkukCL lClassMobilTahakkuk = new BvkMobilTahakkukCL();
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Id = 0);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.MobilBeyanId = lClassMobilBeyan.Id);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Sira = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.VergiId = pType.IsgaliyeThkThsCLib.VergiKalemiId);
                    // Only the first matching detail id is linked. With one tahakkuk line per
                    // beyan there is one detail for this tax item.
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.TahakkukId = Kent.Common.ObjeDonustur.KentDbLong(lTable.Rows[0]["BVKTAHAKKUKDETAYID"]));

                    // The mobile tahakkuk repeats the request's unit price and amounts with Carpan
                    // and Bolen 1. TahakkukRaporOzet sums its Toplam.
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Fiyati = pType.IsgaliyeThkThsCLib.BirimFiyat);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Carpan = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Bolen = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Tutar = pType.IsgaliyeThkThsCLib.Tutar);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Kdv = pType.IsgaliyeThkThsCLib.Kdv);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Toplam = pType.IsgaliyeThkThsCLib.Toplam);

                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.LogIslemNo = lIslemNo);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.KayitVarmi = false);
                    lClassMobilTahakkuk = new BvkMobilTahakkukCI().Kayit(lClassMobilTahakkuk, lServisIstek);
                    if (!lClassMobilTahakkuk.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region  İlk Borç Oluşturacak şekilde tahsilat yapıyor
                    // TahsilatTarihi is nullable. Its year becomes TahsilatYili, and it serves as
                    // both receipt date and payment date.
                    DateTime? lTarih = pType.TahsilatTarihi;
                    TahsilatKayitMakbuzBaslik lMakbuzBaslik = new TahsilatKayitMakbuzBaslik();
                    lMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(lTarih);
                    lMakbuzBaslik.MakbuzKesilirmi = "H";
                    lMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    lMakbuzBaslik.OdemeSekli = lClassVezne.Odemeonceliksekli;
                    lMakbuzBaslik.KesilecekSeri = lClassVezne.MakbuzSeri;
                    // Convert.ToDateTime turns a null date into DateTime.MinValue, so a request
                    // without TahsilatTarihi produces a receipt with that minimum date rather than
                    // an error.
                    lMakbuzBaslik.MakbuzTarihi = System.Convert.ToDateTime(lTarih);
                    lMakbuzBaslik.OdemeTarihi = System.Convert.ToDateTime(lTarih);
                    lMakbuzBaslik.EkspresVezneIslemNosu = 0;
                    lMakbuzBaslik.EkspresVezneBeyanId = 0;
                    lMakbuzBaslik.SicilId = lClassSicil.Id;
                    lMakbuzBaslik.VezneId = lClassKurum.TahsVezneId;
                    lMakbuzBaslik.Sicil = lClassSicil;

                    List<TahsilatBorcSecilenler> lBorcSecilenler = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler lBorcSecilen = new TahsilatBorcSecilenler();
                    // Reads the debts the accrual produced for this beyan and tax item. Every row
                    // becomes a receipt line, so the whole accrual is collected in this call.
                    string lSQL2 = @"Select * FROM V_BVKBORCEX where BVKBEYANID=" + lClassBeyan.Id + " AND SBTVERGIKALEMIID= " + pType.IsgaliyeThkThsCLib.VergiKalemiId;
                    DataTable lDataTable2 = VtIslem.ExecuteReader(lSQL2);
                    foreach (DataRow lRow in lDataTable2.Rows)
                    {
                        lBorcSecilen = new TahsilatBorcSecilenler();
                        lBorcSecilen.TahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BVKTAHAKKUKDETAYID"]);
                        lBorcSecilen.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTUTAR"]);
                        lBorcSecilen.Kdv = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCKDV"]);
                        lBorcSecilen.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]);
                        lBorcSecilen.Gecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lBorcSecilen.HesaplananGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        // SonucToplam is recomputed as BORCTOPLAM plus GECIKME rather than read
                        // from a stored total. BORCTOPLAM 80 and GECIKME 0 give 80.
                        lBorcSecilen.SonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]) + Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lBorcSecilen.VadeTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDbDate((lRow["VADETARIHI"])));
                        // Aciklama follows the pattern YILI-TAKSITNO VERGIKODU-VERGIADI built from
                        // the debt row.
                        lBorcSecilen.Aciklama = Kent.Common.ObjeDonustur.KentDbString((lRow["YILI"])) + "-" + Kent.Common.ObjeDonustur.KentDbString((lRow["TAKSITNO"])) + " " + Kent.Common.ObjeDonustur.KentDbString((lRow["VERGIKODU"])) + "-" + Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIADI"]);
                        lBorcSecilen.BolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                        lBorcSecilen.BeyanTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]);
                        lBorcSecilen.TaksitNo = Kent.Common.ObjeDonustur.KentDbInt(lRow["TAKSITNO"]);
                        // Every line is marked EEmlakBorcSekli.Normal since these debts are not
                        // property debts.
                        lBorcSecilen.EmlakBorcSekli = (int)EEmlakBorcSekli.Normal;
                        lBorcSecilen.VergiKalemiId = lRow["SBTVERGIKALEMIID"].KentDbInt();
                        lBorcSecilenler.Add(lBorcSecilen);
                    }

                    TahsilatKayitSonuc lKayitSonuc = new TahsilatKayitSonuc();
                    // The collection runs inside the same scope as the accrual, so a failed
                    // receipt undoes the beyan and tahakkuk as well and returns 15049.
                    lKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(lMakbuzBaslik, lBorcSecilenler, lServisIstek);
                    if (lKayitSonuc.HataKodu > 0)
                    {
                        lClass.HataCLib.HataKodu = 15049;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion
                    // The response fields are filled before Complete. If Complete throws, the
                    // catch returns 15001 with these receipt fields already set.
                    lClass.MakbuzId = lKayitSonuc.MakbuzBaslikId;
                    lClass.MakbuzYili = lMakbuzBaslik.TahsilatYili;
                    lClass.MakbuzNo = lKayitSonuc.SonMakbuzNo;
                    lClass.MakbuzToplami = lKayitSonuc.MakbuzlarinToplami;
                    lTran.Complete();
                }
            }
            catch (Exception)
            {
                // The method-wide catch takes the 15001 text from EMobilBireyKurumCI, while other
                // methods take the same code's text from EMobilTahsilatCI.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region SahaIsgaliyeThkThs
        /// <summary>
        /// Ecihaz Servisi Saha Işgaliye Thk Ths
        /// </summary>
        /// <param name="pType">ECihazGenThSahaIsgaliyeThkThsGType</param>
        /// <returns>ECihazGenThSahaIsgaliyeThkThsCType</returns>
        public ECihazGenThSahaIsgaliyeThkThsCType SahaIsgaliyeThkThs(ECihazGenThSahaIsgaliyeThkThsGType pType)
        {
            // Same accrual-and-collect sequence as IsgaliyeThkThs, with these differences. The tax
            // item is found by code and checked against the Alanlar group, and the beyan is of the
            // express vezne type with an express vezne detail. Carpan and Bolen come from the
            // request, no late amount is collected, and the receipt uses the device's receipt
            // number. Each write step has its own error code.
            ECihazGenThSahaIsgaliyeThkThsCType lClass = new ECihazGenThSahaIsgaliyeThkThsCType();

            string lIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                ServisIstek lServisIstek = new ServisIstek();
                // The write context uses today's date, while the request's ThkThsTarihi still
                // dates the tahakkuk below.
                lServisIstek.SistemTarih = DateTime.Now.Date;
                lServisIstek.Tarih = DateTime.Now.Date;
                lServisIstek.KullaniciId = lClassKurum.ServisKulaniciId;

                if (!ObjeDonustur.KentBool(lClassKurum.TahakkukYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentBool(lClassKurum.TahsilatYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15024;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Bölgeyi kontrol ediyor
                SbtBolgeCL lClassBolge = new SbtBolgeCI().OkuId(pType.BolgeId);
                if (!lClassBolge.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 10111;
                    lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Vergi Kalemini kontrol ediyor
                SbtVergiKalemiCL lClassSbtVergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKodu);
                // The tax item is found by VergiKodu. Its Id then serves the group check, the
                // tahakkuk line, the mobile tahakkuk and the debt read. A missing item is reported
                // with 15013.
                if (!lClassSbtVergiKalemi.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
                //Vergi Kalemini kontrol ediyor
                BvkMobilVergiGrubuCL lClassMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.IsgaliyeThkThsCLib.Yili, (long)GelirTuru_BeyanSubeTipi.Alanlar, 
                    lClassSbtVergiKalemi.Id);
                // The mobile tax group check uses the Alanlar group for this region and year.
                if (!lClassMobilVergiGrubu.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 11312;
                    lClass.HataCLib.HataAciklama = EMobilGenThkCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Sicil kayıt
                BvkSicilCL lClassSicil = new BvkSicilCL();
                // The sicil is read with id 1. Only when that record is missing is a sicil
                // registered from the request data.
                lClassSicil = new BvkSicilCI().OkuId(1);
                if (!lClassSicil.KayitVarmi)
                {
                    lClassSicil = new ECihazCI().SicilKayit(pType.SicilClib, lServisIstek);
                }
                // The request's TC number, name and surname are applied to the in-memory sicil
                // through SetDegisenler. That object goes to the receipt header as Sicil.
                lClassSicil.SetDegisenler(lClassSicil.TcKimlikNo = pType.SicilClib.TcKimlikNo);
                lClassSicil.SetDegisenler(lClassSicil.Adi = pType.SicilClib.Adi);
                lClassSicil.SetDegisenler(lClassSicil.Soyadi = pType.SicilClib.Soyadi);

                //Tahsilat vezne tanımı kontrol ediliyor
                TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Beyan kaydı            
                SabitTanitimlar.Lib.CLib.GelirBeyanTipleri lBeyanTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                // The express vezne beyan type drives both the beyan record and the detail written
                // below.
                int lNumBeyanTipi = lBeyanTipi.BeyanTipi_EksprezVezne;

                using (TransactionScope lTran = new TransactionScope())
                {
                    #region Beyan ekleme
                    BvkBeyanCL lClassBeyan = new BvkBeyanCL();
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSira = 1);
                    lClassBeyan.SetDegisenler(lClassBeyan.Id = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BolgeId = pType.BolgeId);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTipi = lNumBeyanTipi);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.HedefId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilBeyanSira = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    lClassBeyan.SetDegisenler(lClassBeyan.KabulTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSekli = 2);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanVerilisSekli = 1);
                    lClassBeyan.SetDegisenler(lClassBeyan.DosyaNo = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.KayitVarmi = false);
                    lClassBeyan.LogIslemNo = lIslemNo;
                    lClassBeyan = new BvkBeyanCI().Kayit(lClassBeyan, lServisIstek);

                    if (!lClassBeyan.KayitEdildimi)
                    {
                        // Each step here has its own code (15009 beyan, 15005 detail, 15006
                        // tahakkuk, 15007 mobile beyan, 15008 mobile tahakkuk), unlike the shared
                        // 15003 in the other accrual methods.
                        lClass.HataCLib.HataKodu = 15009;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Beyan detay kayıt (eksprezvezne)
                    // Declared outside the if so that its BeyanId can fill EkspresVezneBeyanId on
                    // the receipt header later.
                    BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL lClassBeyanDetayEkspresVezne = new BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL();
                    if (lNumBeyanTipi == lBeyanTipi.BeyanTipi_EksprezVezne)
                    {
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.BeyanId = lClassBeyan.Id);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.LogIslemNo = lIslemNo);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.Tarih = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                        // MukellefTipi 1 and KamuSicilimi 0 are fixed. The identity fields come
                        // from the request's SicilClib, not from the sicil record read above.
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.MukellefTipi = 1);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.KamuSicilimi = 0);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.TcKimlikNo = pType.SicilClib.TcKimlikNo);
                        // VergiNosu is turned into text with ToString for the detail's VergiNo.
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.VergiNo = pType.SicilClib.VergiNosu.ToString());
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.Adi = pType.SicilClib.Adi);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.Soyadi = pType.SicilClib.Soyadi);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.BabaAdi = pType.SicilClib.BabaAdi);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.AnaAdi = pType.SicilClib.AnneAdi);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.Adres = pType.SicilClib.Adres);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.DogumYeri = pType.SicilClib.DogumYeri);
                        lClassBeyanDetayEkspresVezne.SetDegisenler(lClassBeyanDetayEkspresVezne.DogumTarihi = pType.SicilClib.DogumTarihi);
                        lClassBeyanDetayEkspresVezne = new BvkBeyanDetayEkspresVezneCI().Kayit(lClassBeyanDetayEkspresVezne, lServisIstek);
                        if (!lClassBeyanDetayEkspresVezne.KayitEdildimi)
                        {
                            lClass.HataCLib.HataKodu = 15005;
                            lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                            lTran.Dispose();
                            return lClass;
                        }
                    }
                    #endregion

                    #region Tahakkuk işleme
                    List<BvkTahakkukDetayCL> lListTahakkukDetay = new List<BvkTahakkukDetayCL>();
                    BvkTahakkukDetayCL lClassTahakkukDetay = new BvkTahakkukDetayCL();
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Id = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukBaslikId = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.VergiKalemiId = lClassSbtVergiKalemi.Id);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.VadeTarihi = pType.IsgaliyeThkThsCLib.VadeTarihi);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukSira = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.BeyanAltSira = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Yili = pType.IsgaliyeThkThsCLib.Yili);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Donem = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.DonemSira = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TaksitNo = pType.IsgaliyeThkThsCLib.TaksitSayisi);
                    // Carpan and Bolen come from the request here, while the other two accrual
                    // methods fix both at 1.
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Carpan = pType.IsgaliyeThkThsCLib.Carpan);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Bolen = pType.IsgaliyeThkThsCLib.Bolen);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Matrah = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Muafiyet = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.NetMatrah = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Vergi = pType.IsgaliyeThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Tutar = pType.IsgaliyeThkThsCLib.Tutar);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Kdv = pType.IsgaliyeThkThsCLib.Kdv);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Toplam = pType.IsgaliyeThkThsCLib.Toplam);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.LogIslemNo = lIslemNo);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukTecilBaslikId = 0);
                    lListTahakkukDetay.Add(lClassTahakkukDetay);
                    string lHataAciklama = "";
                    int lAdimNo = (int)EAdimNo.Kesinlestirme;
                    lHataAciklama = new BvkTahakkukCI().TahakkukKayit(
                        lAdimNo, lClassBeyan.Id, pType.ThkThsTarihi, lListTahakkukDetay, lServisIstek);
                    if (lHataAciklama.Length > 0)
                    {
                        lClass.HataCLib.HataKodu = 15006;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Mobil beyan kayıt
                    BvkMobilBeyanCL lClassMobilBeyan = new BvkMobilBeyanCL();
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.Id = 0);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.MobilKullaniciId = lClassKurum.Id);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.VergiGrubu = (long)GelirTuru_BeyanSubeTipi.Harclar);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.IslemYili = pType.IsgaliyeThkThsCLib.Yili);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.BvkBeyanId = lClassBeyan.Id);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.IslemTarihi = pType.IsgaliyeThkThsCLib.BeyanTarihi);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.LogIslemNo = lIslemNo);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.KayitVarmi = false);
                    lClassMobilBeyan = new BvkMobilBeyanCI().Kayit(lClassMobilBeyan, lServisIstek);
                    if (!lClassMobilBeyan.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15007;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region MobilTahakkükü ekle
                    string lSQL = @"SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V 
                                   WHERE BVKBEYANID=" + lClassBeyan.Id + " AND V.SBTVERGIKALEMIID=" + lClassSbtVergiKalemi.Id;
                    DataTable lTable = VtIslem.ExecuteReader(lSQL);

                    BvkMobilTahakkukCL lClassMobilTahakkuk = new BvkMobilTahakkukCL();
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Id = 0);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.MobilBeyanId = lClassMobilBeyan.Id);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Sira = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.VergiId = lClassSbtVergiKalemi.Id);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.TahakkukId = Kent.Common.ObjeDonustur.KentDbLong(lTable.Rows[0]["BVKTAHAKKUKDETAYID"]));

                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Fiyati = pType.IsgaliyeThkThsCLib.BirimFiyat);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Carpan = pType.IsgaliyeThkThsCLib.Carpan);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Bolen = pType.IsgaliyeThkThsCLib.Bolen);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Tutar = pType.IsgaliyeThkThsCLib.Tutar);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Kdv = pType.IsgaliyeThkThsCLib.Kdv);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Toplam = pType.IsgaliyeThkThsCLib.Toplam);

                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.LogIslemNo = lIslemNo);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.KayitVarmi = false);
                    lClassMobilTahakkuk = new BvkMobilTahakkukCI().Kayit(lClassMobilTahakkuk, lServisIstek);
                    if (!lClassMobilTahakkuk.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15008;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region  İlk Borç Oluşturacak şekilde tahsilat yapıyor
                    DateTime? lTarih = pType.TahsilatTarihi;
                    TahsilatKayitMakbuzBaslik lMakbuzBaslik = new TahsilatKayitMakbuzBaslik();
                    lMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(lTarih);
                    // E is passed for MakbuzKesilirmi together with a nakit payment type and the
                    // device-supplied KesilecekMakbuzNo, unlike the H headers elsewhere in this
                    // class.
                    lMakbuzBaslik.MakbuzKesilirmi = "E";
                    lMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    lMakbuzBaslik.OdemeSekli = lClassVezne.Odemeonceliksekli;
                    lMakbuzBaslik.OdemeTipi = (int)EOdemeTipi.Nakit;
                    lMakbuzBaslik.KesilecekSeri = lClassVezne.MakbuzSeri;
                    lMakbuzBaslik.KesilecekMakbuzNo = pType.MakbuzNo;
                    lMakbuzBaslik.MakbuzTarihi = System.Convert.ToDateTime(lTarih);
                    lMakbuzBaslik.OdemeTarihi = System.Convert.ToDateTime(lTarih);
                    // EkspresVezneIslemNosu is read from the SicilBeyanSira on the object Kayit
                    // returned. It was set to 0 before saving.
                    lMakbuzBaslik.EkspresVezneIslemNosu = lClassBeyan.SicilBeyanSira;
                    lMakbuzBaslik.EkspresVezneBeyanId = lClassBeyanDetayEkspresVezne.BeyanId;
                    lMakbuzBaslik.SicilId = lClassSicil.Id;
                    lMakbuzBaslik.VezneId = lClassKurum.TahsVezneId;
                    lMakbuzBaslik.Sicil = lClassSicil;

                    List<TahsilatBorcSecilenler> lBorcSecilenler = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler lBorcSecilen = new TahsilatBorcSecilenler();
                    string lSQL2 = @"Select * FROM V_BVKBORCEX where BVKBEYANID=" + lClassBeyan.Id + " AND SBTVERGIKALEMIID= " + lClassSbtVergiKalemi.Id;
                    DataTable lDataTable2 = VtIslem.ExecuteReader(lSQL2);
                    foreach (DataRow lRow in lDataTable2.Rows)
                    {
                        lBorcSecilen = new TahsilatBorcSecilenler();
                        lBorcSecilen.TahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BVKTAHAKKUKDETAYID"]);
                        lBorcSecilen.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTUTAR"]);
                        lBorcSecilen.Kdv = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCKDV"]);
                        lBorcSecilen.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]);
                        // Gecikme and HesaplananGecikme are forced to 0 and SonucToplam equals
                        // BORCTOPLAM, so any late amount on the new debt is not collected here.
                        lBorcSecilen.Gecikme = 0;
                        lBorcSecilen.HesaplananGecikme = 0;
                        lBorcSecilen.SonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]);
                        lBorcSecilen.VadeTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDbDate((lRow["VADETARIHI"])));
                        lBorcSecilen.Aciklama = Kent.Common.ObjeDonustur.KentDbString((lRow["YILI"])) + "-" + Kent.Common.ObjeDonustur.KentDbString((lRow["TAKSITNO"])) + " " + Kent.Common.ObjeDonustur.KentDbString((lRow["VERGIKODU"])) + "-" + Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIADI"]);
                        lBorcSecilen.BolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                        lBorcSecilen.BeyanTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]);
                        lBorcSecilen.TaksitNo = Kent.Common.ObjeDonustur.KentDbInt(lRow["TAKSITNO"]);
                        lBorcSecilen.EmlakBorcSekli = (int)EEmlakBorcSekli.Normal;
                        lBorcSecilen.VergiKalemiId = lRow["SBTVERGIKALEMIID"].KentDbInt();
                        lBorcSecilenler.Add(lBorcSecilen);
                    }

                    TahsilatKayitSonuc lKayitSonuc = new TahsilatKayitSonuc();
                    lKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(lMakbuzBaslik, lBorcSecilenler, lServisIstek);
                    if (lKayitSonuc.HataKodu > 0)
                    {
                        lClass.HataCLib.HataKodu = 15049;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion
                    lClass.MakbuzId = lKayitSonuc.MakbuzBaslikId;
                    lClass.MakbuzYili = lMakbuzBaslik.TahsilatYili;
                    lClass.MakbuzNo = lKayitSonuc.SonMakbuzNo;
                    lClass.MakbuzToplami = lKayitSonuc.MakbuzlarinToplami;
                    lTran.Complete();
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region HayvanPazariThkThs
        /// <summary>
        /// Hayvan Pazari ThkThs
        /// </summary>
        /// <param name="pType">ECihazGenThkHayvanPazariThkThsGType</param>
        /// <returns>ECihazGenThkHayvanPazariThkThsCType</returns>
        public ECihazGenThkHayvanPazariThkThsCType HayvanPazariThkThs(ECihazGenThkHayvanPazariThkThsGType pType)
        {
            // Same accrual-and-collect sequence as IsgaliyeThkThs, with these differences. The
            // beyan is of the miscellaneous income type and its detail has a single installment.
            // The tax group check uses SatisVergileri from Mobil_TahakkukVergiGrubuTipi, and the
            // mobile beyan is filed under Hayvan_Pazari.
            ECihazGenThkHayvanPazariThkThsCType lClass = new ECihazGenThkHayvanPazariThkThsCType();

            string lIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                ServisIstek lServisIstek = new ServisIstek();
                lServisIstek.SistemTarih = pType.ThkThsTarihi;
                lServisIstek.Tarih = pType.ThkThsTarihi;
                lServisIstek.KullaniciId = lClassKurum.ServisKulaniciId;

                if (!ObjeDonustur.KentBool(lClassKurum.TahakkukYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentBool(lClassKurum.TahsilatYetkisiVarMi))
                {
                    lClass.HataCLib.HataKodu = 15024;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Bölgeyi kontrol ediyor
                SbtBolgeCL lClassBolge = new SbtBolgeCI().OkuId(pType.BolgeId);
                if (!lClassBolge.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 10111;
                    lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Vergi Kalemini kontrol ediyor                
                BvkMobilVergiGrubuCL lClassMobilVergiGrubu = new BvkMobilVergiGrubuCI().OkuKey(pType.BolgeId, pType.HayvanPazariThkThsCLib.Yili, (long)Mobil_TahakkukVergiGrubuTipi.SatisVergileri,
                    pType.HayvanPazariThkThsCLib.VergiKalemiId);
                // The group is SatisVergileri from Mobil_TahakkukVergiGrubuTipi, a different enum
                // from the GelirTuru_BeyanSubeTipi groups the other accrual methods check.
                if (!lClassMobilVergiGrubu.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 11312;
                    lClass.HataCLib.HataAciklama = EMobilGenThkCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Sicil kayıt
                BvkSicilCL lClassSicil = new BvkSicilCL();
                lClassSicil = new BvkSicilCI().OkuId(pType.SicilClib.Id);
                if (!lClassSicil.KayitVarmi)
                {
                    lClassSicil = new ECihazCI().SicilKayit(pType.SicilClib, lServisIstek);
                }

                //Tahsilat vezne tanımı kontrol ediliyor
                TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Beyan kaydı            
                SabitTanitimlar.Lib.CLib.GelirBeyanTipleri lBeyanTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                // The miscellaneous income beyan type selects the GenThk cesitli detail record
                // below.
                int lNumBeyanTipi = lBeyanTipi.BeyanTipi_CesitliGelir;

                using (TransactionScope lTran = new TransactionScope())
                {
                    #region Beyan ekleme
                    BvkBeyanCL lClassBeyan = new BvkBeyanCL();
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSira = 1);
                    lClassBeyan.SetDegisenler(lClassBeyan.Id = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BolgeId = pType.BolgeId);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTipi = lNumBeyanTipi);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.HedefId = lClassSicil.Id);
                    lClassBeyan.SetDegisenler(lClassBeyan.SicilBeyanSira = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi);
                    lClassBeyan.SetDegisenler(lClassBeyan.KabulTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanSekli = 2);
                    lClassBeyan.SetDegisenler(lClassBeyan.BeyanVerilisSekli = 1);
                    lClassBeyan.SetDegisenler(lClassBeyan.DosyaNo = 0);
                    lClassBeyan.SetDegisenler(lClassBeyan.KayitVarmi = false);
                    lClassBeyan.LogIslemNo = lIslemNo;
                    lClassBeyan = new BvkBeyanCI().Kayit(lClassBeyan, lServisIstek);

                    if (!lClassBeyan.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15009;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Beyan detay kayıt (diğer)
                    if (lNumBeyanTipi == lBeyanTipi.BeyanTipi_CesitliGelir)
                    {
                        GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL lClassBeyanDetayGenThkCesitli = new GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL();
                        lClassBeyanDetayGenThkCesitli.SetDegisenler(
                            lClassBeyanDetayGenThkCesitli.BeyanId = lClassBeyan.Id);
                        lClassBeyanDetayGenThkCesitli.SetDegisenler(
                            lClassBeyanDetayGenThkCesitli.LogIslemNo = lIslemNo);
                        lClassBeyanDetayGenThkCesitli.SetDegisenler(
                            lClassBeyanDetayGenThkCesitli.Matrah = pType.HayvanPazariThkThsCLib.Matrah);
                        // TaksitSayisi is fixed at 1 and matches the TaksitNo of 1 on the tahakkuk
                        // line, so this accrual always has a single installment.
                        lClassBeyanDetayGenThkCesitli.SetDegisenler(lClassBeyanDetayGenThkCesitli.TaksitSayisi = 1);
                        lClassBeyanDetayGenThkCesitli = new BvkBeyanDetayGenThkCesitliCI().Kayit(
                            lClassBeyanDetayGenThkCesitli, lServisIstek);
                        if (!lClassBeyanDetayGenThkCesitli.KayitEdildimi)
                        {
                            lClass.HataCLib.HataKodu = 15003;
                            lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                            lTran.Dispose();
                            return lClass;
                        }
                    }
                    #endregion

                    #region Tahakkuk işleme
                    List<BvkTahakkukDetayCL> lListTahakkukDetay = new List<BvkTahakkukDetayCL>();
                    BvkTahakkukDetayCL lClassTahakkukDetay = new BvkTahakkukDetayCL();
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Id = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukBaslikId = 0);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.VergiKalemiId = pType.HayvanPazariThkThsCLib.VergiKalemiId);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.VadeTarihi = pType.HayvanPazariThkThsCLib.VadeTarihi);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukSira = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.BeyanAltSira = 1);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Yili = pType.HayvanPazariThkThsCLib.Yili);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Donem = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.DonemSira = 0);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TaksitNo = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Carpan = 1);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Bolen = 1);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Matrah = pType.HayvanPazariThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.Muafiyet = 0);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.NetMatrah = pType.HayvanPazariThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Vergi = pType.HayvanPazariThkThsCLib.Matrah);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Tutar = pType.HayvanPazariThkThsCLib.Tutar);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Kdv = pType.HayvanPazariThkThsCLib.Kdv);
                    lClassTahakkukDetay.SetDegisenler(
                        lClassTahakkukDetay.Toplam = pType.HayvanPazariThkThsCLib.Toplam);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.LogIslemNo = lIslemNo);
                    lClassTahakkukDetay.SetDegisenler(lClassTahakkukDetay.TahakkukTecilBaslikId = 0);
                    lListTahakkukDetay.Add(lClassTahakkukDetay);
                    string lHataAciklama = "";
                    int lAdimNo = (int)EAdimNo.Kesinlestirme;
                    lHataAciklama = new BvkTahakkukCI().TahakkukKayit(
                        lAdimNo, lClassBeyan.Id, pType.ThkThsTarihi, lListTahakkukDetay, lServisIstek);
                    if (lHataAciklama.Length > 0)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region Mobil beyan kayıt
                    BvkMobilBeyanCL lClassMobilBeyan = new BvkMobilBeyanCL();
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.Id = 0);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.MobilKullaniciId = lClassKurum.Id);
                    // The mobile beyan is filed under the Hayvan_Pazari group.
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.VergiGrubu = (long)GelirTuru_BeyanSubeTipi.Hayvan_Pazari);
                    lClassMobilBeyan.SetDegisenler(
                        lClassMobilBeyan.IslemYili = pType.HayvanPazariThkThsCLib.Yili);
                    lClassMobilBeyan.SetDegisenler(
                        lClassMobilBeyan.BvkBeyanId = lClassBeyan.Id);
                    lClassMobilBeyan.SetDegisenler(
                        lClassMobilBeyan.IslemTarihi = pType.HayvanPazariThkThsCLib.BeyanTarihi);
                    lClassMobilBeyan.SetDegisenler(
                        lClassMobilBeyan.LogIslemNo = lIslemNo);
                    lClassMobilBeyan.SetDegisenler(lClassMobilBeyan.KayitVarmi = false);
                    lClassMobilBeyan = new BvkMobilBeyanCI().Kayit(lClassMobilBeyan, lServisIstek);
                    if (!lClassMobilBeyan.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region MobilTahakkükü ekle
                    string lSQL = @"SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY V 
                                   WHERE BVKBEYANID=" + lClassBeyan.Id + " AND V.SBTVERGIKALEMIID=" + pType.HayvanPazariThkThsCLib.VergiKalemiId;
                    DataTable lTable = VtIslem.ExecuteReader(lSQL);

                    BvkMobilTahakkukCL lClassMobilTahakkuk = new BvkMobilTahakkukCL();
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Id = 0);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.MobilBeyanId = lClassMobilBeyan.Id);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Sira = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.VergiId = pType.HayvanPazariThkThsCLib.VergiKalemiId);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.TahakkukId = Kent.Common.ObjeDonustur.KentDbLong(lTable.Rows[0]["BVKTAHAKKUKDETAYID"]));

                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Fiyati = pType.HayvanPazariThkThsCLib.BirimFiyat);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Carpan = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Bolen = 1);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Tutar = pType.HayvanPazariThkThsCLib.Tutar);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Kdv = pType.HayvanPazariThkThsCLib.Kdv);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.Toplam = pType.HayvanPazariThkThsCLib.Toplam);

                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.LogIslemNo = lIslemNo);
                    lClassMobilTahakkuk.SetDegisenler(lClassMobilTahakkuk.KayitVarmi = false);
                    lClassMobilTahakkuk = new BvkMobilTahakkukCI().Kayit(lClassMobilTahakkuk, lServisIstek);
                    if (!lClassMobilTahakkuk.KayitEdildimi)
                    {
                        lClass.HataCLib.HataKodu = 15003;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion

                    #region  İlk Borç Oluşturacak şekilde tahsilat yapıyor
                    DateTime? lTarih = pType.TahsilatTarihi;
                    TahsilatKayitMakbuzBaslik lMakbuzBaslik = new TahsilatKayitMakbuzBaslik();
                    lMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(lTarih);
                    lMakbuzBaslik.MakbuzKesilirmi = "H";
                    lMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
                    lMakbuzBaslik.OdemeSekli = lClassVezne.Odemeonceliksekli;
                    lMakbuzBaslik.KesilecekSeri = lClassVezne.MakbuzSeri;
                    lMakbuzBaslik.MakbuzTarihi = System.Convert.ToDateTime(lTarih);
                    lMakbuzBaslik.OdemeTarihi = System.Convert.ToDateTime(lTarih);
                    lMakbuzBaslik.EkspresVezneIslemNosu = 0;
                    lMakbuzBaslik.EkspresVezneBeyanId = 0;
                    lMakbuzBaslik.SicilId = lClassSicil.Id;
                    lMakbuzBaslik.VezneId = lClassKurum.TahsVezneId;
                    lMakbuzBaslik.Sicil = lClassSicil;

                    List<TahsilatBorcSecilenler> lBorcSecilenler = new List<TahsilatBorcSecilenler>();
                    TahsilatBorcSecilenler lBorcSecilen = new TahsilatBorcSecilenler();
                    string lSQL2 = @"Select * FROM V_BVKBORCEX where BVKBEYANID=" + lClassBeyan.Id + " AND SBTVERGIKALEMIID= " + pType.HayvanPazariThkThsCLib.VergiKalemiId;
                    DataTable lDataTable2 = VtIslem.ExecuteReader(lSQL2);
                    foreach (DataRow lRow in lDataTable2.Rows)
                    {
                        lBorcSecilen = new TahsilatBorcSecilenler();
                        lBorcSecilen.TahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BVKTAHAKKUKDETAYID"]);
                        lBorcSecilen.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTUTAR"]);
                        lBorcSecilen.Kdv = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCKDV"]);
                        lBorcSecilen.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]);
                        lBorcSecilen.Gecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lBorcSecilen.HesaplananGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lBorcSecilen.SonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["BORCTOPLAM"]) + Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lBorcSecilen.VadeTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDbDate((lRow["VADETARIHI"])));
                        lBorcSecilen.Aciklama = Kent.Common.ObjeDonustur.KentDbString((lRow["YILI"])) + "-" + Kent.Common.ObjeDonustur.KentDbString((lRow["TAKSITNO"])) + " " + Kent.Common.ObjeDonustur.KentDbString((lRow["VERGIKODU"])) + "-" + Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIADI"]);
                        lBorcSecilen.BolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                        lBorcSecilen.BeyanTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]);
                        lBorcSecilen.TaksitNo = Kent.Common.ObjeDonustur.KentDbInt(lRow["TAKSITNO"]);
                        lBorcSecilen.EmlakBorcSekli = (int)EEmlakBorcSekli.Normal;
                        lBorcSecilen.VergiKalemiId = lRow["SBTVERGIKALEMIID"].KentDbInt();
                        lBorcSecilenler.Add(lBorcSecilen);
                    }

                    TahsilatKayitSonuc lKayitSonuc = new TahsilatKayitSonuc();
                    lKayitSonuc = new TahsilatIslemiCI().TahsilatKayit(lMakbuzBaslik, lBorcSecilenler, lServisIstek);
                    if (lKayitSonuc.HataKodu > 0)
                    {
                        lClass.HataCLib.HataKodu = 15049;
                        lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                        lTran.Dispose();
                        return lClass;
                    }
                    #endregion
                    lClass.MakbuzId = lKayitSonuc.MakbuzBaslikId;
                    lClass.MakbuzYili = lMakbuzBaslik.TahsilatYili;
                    lClass.MakbuzNo = lKayitSonuc.SonMakbuzNo;
                    lClass.MakbuzToplami = lKayitSonuc.MakbuzlarinToplami;
                    lTran.Complete();
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region SicilOku
        /// <summary>
        /// Sicil Oku
        /// </summary>
        /// <param name="pType">EMobilBireyKurumSicilOkuGType</param>
        /// <returns>EMobilBireyKurumSicilOkuCType</returns>
        public EMobilBireyKurumSicilOkuCType SicilOku(EMobilBireyKurumSicilOkuGType pType)
        {
            // Returns a sicil by code, creating it when missing. After authentication and a
            // service user check, the sicil is read through the mobile view. If it is absent,
            // ECihazCI.KpsSicilKayit opens one and it is read again, so the device gets the mobile
            // shape in either case.
            EMobilBireyKurumSicilOkuCType lClass = new EMobilBireyKurumSicilOkuCType();
            KullaniciCL lClassKullanici = new KullaniciCL();
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);
                //Kullanıcı kontrol ediliyor
                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                // The service user must exist before any sicil is created, because its id and KODU
                // go into the ServisIstek used for the registration.
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // SicilVarMi, not null, decides whether the registration branch runs.
                lClass.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                if (!lClass.SicilCLib.SicilVarMi)
                {
                    ServisIstek lServisIstek = new ServisIstek();
                    // ToShortDateString followed by Convert.ToDateTime yields today at midnight,
                    // formatted and parsed with the current culture.
                    lServisIstek.SistemTarih = System.Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                    lServisIstek.Tarih = System.Convert.ToDateTime(System.DateTime.Now.ToShortDateString()); 
                    lServisIstek.KullaniciId = lClassKurum.ServisKulaniciId;
                    lServisIstek.KullaniciKod = lClassKullanici.KODU;
                    lServisIstek.LinkNo = 0;

                    //Sicil bulunamadı, kimlik bilgilerinden sicil açılıyor
                    BvkSicilCL lClassSicil = new ECihazCI().KpsSicilKayit(pType.SicilKodu, lServisIstek);

                    // The new record is read again by its Kodu through the mobile view, so the
                    // response has the same shape as for a sicil that already existed.
                    lClass.SicilCLib = new EMobilBireyKurumCI().SicilOkuKey(lClassSicil.Kodu);
                }
            }
            catch (Exception)
            {
                // Failures in the lookup or the registration return 15001 with the
                // EMobilBireyKurumCI text.
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilBireyKurumCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region VergiKalemiFiyatlariListe
        /// <summary>
        /// Vergi Kalemi Fiyatları Liste
        /// </summary>
        /// <param name="pType">EMobilGenThkVergiFiyatListeGType</param>
        /// <returns>EMobilGenThkVergiFiyatListeCType</returns>
        public EMobilGenThkVergiFiyatListeCType VergiKalemiFiyatlari(EMobilGenThkVergiFiyatListeGType pType)
        {
            // Returns the price list for a region, year and tax group. Only authentication is
            // checked, and an empty list is reported as 10114.
            EMobilGenThkVergiFiyatListeCType lClass = new EMobilGenThkVergiFiyatListeCType();
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClass.VergiKalemiFiyatlariListeCLib = new EMobilGenThkCI().VergiKalemiFiyatlariList(pType.BolgeId, pType.Yili, pType.VergiGrubuId);
                if (lClass.VergiKalemiFiyatlariListeCLib.Count == 0)
                {
                    lClass.HataCLib.HataKodu = 10114;
                    lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                // Any exception returns 10101 with the EMobilSabitTanitimlerCI text, the same code
                // BolgeList uses.
                lClass.HataCLib.HataKodu = 10101;
                lClass.HataCLib.HataAciklama = EMobilSabitTanitimlerCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region KulaniciOku
        /// <summary>
        /// Ecihaz Kullanıcı Oku
        /// </summary>
        /// <param name="pType">ECihazKulaniciGType</param>
        /// <returns>ECihazKulaniciCType</returns>
        public ECihazKulaniciCType KulaniciOku(ECihazKulaniciGType pType)
        {
            // Returns the data a device needs at sign-in. The kurum is authenticated, its record
            // is read and its password compared again, and the vezne is checked. The receipt line
            // count, the municipality name, the vezne's series and last receipt number, and the
            // service user's name are then returned.
            ECihazKulaniciCType lClass = new ECihazKulaniciCType();
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClass.KurumCLib = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);
                // A missing kurum record gives 15300 even after KurumSorgu accepted the code.
                if (!lClass.KurumCLib.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15300;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // The stored password is compared with the sent one by plain string equality, so
                // case matters and a mismatch gives 15301.
                if (lClass.KurumCLib.Sifre != pType.KurumSorguCLib.Sifre)
                {
                    lClass.HataCLib.HataKodu = 15301;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
                lClassVezne = new TahsilatVezneCI().OkuId(lClass.KurumCLib.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // MAKBUZSATIRSAYISI is read from the TAHSGENELPARAMETRE row with ID 1.
                lClass.MakbuzSatirSayisi = Kent.Common.ObjeDonustur.KentInt(VtIslem.ExecuteScalar("SELECT MAKBUZSATIRSAYISI FROM TAHSGENELPARAMETRE WHERE ID=1"));
                // The municipality name comes from the license in the LisansNo application
                // setting, not from the license number in the request.
                lClass.BelediyeAdi = LisansIslem.BelediyeOku(ObjeDonustur.KentString(ConfigurationSettings.AppSettings["LisansNo"])).Adi;
                lClass.MakbuzSeri = lClassVezne.MakbuzSeri;
                // SonMakbuzNo is the vezne's last receipt number as stored.
                lClass.MakbuzNosu = lClassVezne.SonMakbuzNo;
                // KullaniciAdi first takes the vezne name and is overwritten two lines below with
                // ADI from SERVISKULLANICI for the kurum's service user.
                lClass.KullaniciAdi = lClassVezne.Adi;
                lClass.VezneAdi = lClassVezne.Adi;

                // ExecuteScalar returns the service user's ADI. If no row matches, KullaniciAdi is
                // whatever KentDbString makes of the empty result.
                lClass.KullaniciAdi = Kent.Common.ObjeDonustur.KentDbString(VtIslem.ExecuteScalar("SELECT ADI FROM SERVISKULLANICI WHERE ID=" + lClass.KurumCLib.ServisKulaniciId.ToString()));
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            return lClass;
        }
        #endregion

        #region TahakkukRaporOzet
        /// <summary>
        /// Tahakkuk Rapor Ozet
        /// </summary>
        /// <param name="pType">ECihazTahakkukRaporGType</param>
        /// <returns>ECihazTahakkukRaporCType</returns>
        public ECihazTahakkukRaporCType TahakkukRaporOzet(ECihazTahakkukRaporGType pType)
        {
            // Summarises mobile accruals by tax item for the authenticated kurum between two
            // dates. The kurum, vezne, user, series, permission and both dates are checked before
            // the query.
            ECihazTahakkukRaporCType lClass = new ECihazTahakkukRaporCType();

            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();
            DateTime lBeyanBaslangicTarihi, lBeyanBitisTarihi;

            //Mobil kurum ve vezne belilerini getirir ve kontrol eder
            #region Bilgileri kontrol eder
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // The series check mirrors TahsilatYap, although this report does not filter by
                // series.
                if (lClassVezne.MakbuzSeri.Length <= 0 || lClassVezne.MakbuzSeri == "")
                {
                    lClass.HataCLib.HataKodu = 15021;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassKurum.TahsilatYetkisiVarMi != (int)ENumEvet.Evet)
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                // Both dates share 15061, so the response does not show which one was invalid.
                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lBeyanBaslangicTarihi = pType.TahsilatBslTarihi;
                lBeyanBitisTarihi = pType.TahsilatBtsTarihi;
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            //Tahakkuk Özet Bilgi
            #region Dorleza Beyanları getirir
            try
            {
                string lSQL = "";
                // Counts and sums mobile tahakkuk rows per tax item for beyans of this kurum whose
                // ISLEMTARIHI lies in the closed range. NVL turns a null Toplam into 0, so three
                // rows of 10 on one item give count 3 and total 30.
                lSQL = @"SELECT COUNT(*) AS TAHAKKUKSAYISI,SBT.ADI VERGIKALEMIADI,SUM(NVL(T.TOPLAM,0)) AS TOPLAM FROM BVKMOBILTAHAKKUK T 
                         INNER JOIN BVKMOBILBEYAN B ON T.BVKMOBILBEYANID=B.ID
                         INNER JOIN BVKMOBILKULLANICI K ON K.ID=B.BVKMOBILKULLANICIID
                         INNER JOIN SBTVERGIKALEMI SBT ON SBT.ID=T.SBTVERGIKALEMIID
                         WHERE K.KODU=" + SqlVtIslem.SqlKolonEkle(pType.KurumSorguCLib.Kodu) + @"
                         AND B.ISLEMTARIHI>= " + SqlVtIslem.SqlKolonEkle(lBeyanBaslangicTarihi) + @"
                         AND B.ISLEMTARIHI<= " + SqlVtIslem.SqlKolonEkle(lBeyanBitisTarihi) + @"
                         GROUP BY T.SBTVERGIKALEMIID,SBT.ADI ";
                DataTable lTable = VtIslem.ExecuteReader(lSQL);

                decimal lToplam = 0;

                foreach (DataRow lRow in lTable.Rows)
                {
                    GenThk.Lib.EMobil.Lib.ECihazTahakkukRaporCL lClassDetail = new GenThk.Lib.EMobil.Lib.ECihazTahakkukRaporCL();

                    lClassDetail.TahakkukSayisi = Kent.Common.ObjeDonustur.KentDbLong(lRow["TAHAKKUKSAYISI"]);
                    lClassDetail.VergiKalemiAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIKALEMIADI"]);
                    lClassDetail.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);

                    // TahakkukToplam is the sum of the per-item totals. Items of 30 and 12.50 give
                    // 42.50.
                    lToplam = lToplam + Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);

                    lClass.TahakkukOzetListCLib.Add(lClassDetail);
                }

                lClass.TahakkukToplam = lToplam;
            }
            catch (Exception)
            {
                // A query or mapping failure returns 15062. Rows already added stay in
                // TahakkukOzetListCLib.
                lClass.HataCLib.HataKodu = 15062;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            return lClass;
        }
        #endregion

        #region TahsilatRaporOzet
        /// <summary>
        /// Tahsilat Rapor Ozet
        /// </summary>
        /// <param name="pType">EMobilTahsilatRaporGType</param>
        /// <returns>EMobilTahsilatRaporCType</returns>
        public EMobilTahsilatRaporCType TahsilatRaporOzet(EMobilTahsilatRaporGType pType)
        {
            // Returns the total of the vezne's receipts in its own series between two dates, after
            // the same kurum, vezne, user, series, permission and date checks as the other
            // reports.
            EMobilTahsilatRaporCType lClass = new EMobilTahsilatRaporCType();

            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();
            DateTime lBeyanBaslangicTarihi, lBeyanBitisTarihi;

            //Mobil kurum ve vezne belilerini getirir ve kontrol eder
            #region Bilgileri kontrol eder
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassVezne.MakbuzSeri.Length <= 0 || lClassVezne.MakbuzSeri == "")
                {
                    lClass.HataCLib.HataKodu = 15021;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassKurum.TahsilatYetkisiVarMi != (int)ENumEvet.Evet)
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
                
                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lBeyanBaslangicTarihi = pType.TahsilatBslTarihi;
                lBeyanBitisTarihi = pType.TahsilatBtsTarihi;
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            //Tahsilat özet bilgi
            #region Dorleza Beyanları getirir
            try
            {
                string lSQL = "";                
                // Sums FN_TAHSMAKBUZTOPLAMI with argument 0 over receipts that are not cancelled
                // (IPTALDURUMU 0), belong to the kurum's vezne and series, and have a MAKBUZTARIHI
                // within the range built by SqlKolonBetween.
                lSQL = @" SELECT SUM(FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 )) AS TOPLAM FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB 
                        WHERE MB.TAHSVEZNEID = VZ.ID
                            AND MB.IPTALDURUMU = 0 
                            AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(lClassVezne.Id) + @"
                            AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(lClassVezne.MakbuzSeri) + @"
                            AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween( lBeyanBaslangicTarihi, lBeyanBitisTarihi) + @"
                            AND MB.IPTALDURUMU = 0 ";
                // The single scalar is converted with KentDecimal and returned as MakbuzToplam.
                decimal lToplam = Kent.Common.ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(lSQL));

                lClass.MakbuzToplam = lToplam;
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15062;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            return lClass;
        }
        #endregion

        #region TahsilatRaporDetay
        /// <summary>
        /// Tahsilat Rapor Detay
        /// </summary>
        /// <param name="pType">EMobilTahsilatRaporGType</param>
        /// <returns>EMobilTahsilatRaporCType</returns>
        public EMobilTahsilatRaporCType TahsilatRaporDetay(EMobilTahsilatRaporGType pType)
        {
            // Lists each receipt of the vezne's series between two dates, cancelled ones included,
            // and totals only those not cancelled. It runs the same kurum, vezne, user, series,
            // permission and date checks as the other reports.
            EMobilTahsilatRaporCType lClass = new EMobilTahsilatRaporCType();

            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();
            DateTime lBeyanBaslangicTarihi, lBeyanBitisTarihi;

            //Mobil kurum ve vezne belilerini getirir ve kontrol eder
            #region Bilgileri kontrol eder
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassVezne.MakbuzSeri.Length <= 0 || lClassVezne.MakbuzSeri == "")
                {
                    lClass.HataCLib.HataKodu = 15021;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassKurum.TahsilatYetkisiVarMi != (int)ENumEvet.Evet)
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (!ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi))
                {
                    lClass.HataCLib.HataKodu = 15061;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lBeyanBaslangicTarihi = pType.TahsilatBslTarihi;
                lBeyanBitisTarihi = pType.TahsilatBtsTarihi;
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            //Makbuz detay bilgi
            #region Dorleza Beyanları getirir
            try
            {
                string lSQL = "";
                // Three FN_TAHSMAKBUZTOPLAMI calls per receipt with arguments 0, 3 and 4 give
                // MAKBUZTOPLAMI, TOPLAM and GECIKME. There is no IPTALDURUMU filter, and rows are
                // ordered by receipt date, then receipt number.
                lSQL = @"SELECT VZ.ADI AS VEZNEADI, MB.ID, MB.YILI, MB.MAKBUZNO, MB.MAKBUZSERI, (MB.SICILADI || ' ' || MB.SICILSOYADI) AS ADSOYAD, 
                            MB.MAKBUZTARIHI, MB.IPTALDURUMU, 
                            MB.ODEMENO, MB.BANKATAHSILATISLEMNO, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 ) AS MAKBUZTOPLAMI, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 3 ) AS TOPLAM, 
                            FN_TAHSMAKBUZTOPLAMI( MB.ID, 4 ) AS GECIKME 
                    FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB 
                    WHERE MB.TAHSVEZNEID = VZ.ID 
                        AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(lClassVezne.Id) + @"
                        AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(lClassVezne.MakbuzSeri) + @"
                        AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween(lBeyanBaslangicTarihi, lBeyanBitisTarihi) + @"
                    ORDER BY MB.MAKBUZTARIHI, MB.MAKBUZNO ";
                DataTable lTable = VtIslem.ExecuteReader(lSQL);

                string lVezneAdi; 
                long lMakbuzId;
                int lMakbuzYili;
                long lMakbuzNo;
                string lMakbuzSeri;
                string lAdSoyad;
                DateTime? lTahsilatTarihi;
                int lIptalDurumu;
                decimal lTutar;
                decimal lGecikme;
                decimal lMakuzToplamlari;
                string lTahsilatReferansNo;
                string lIslemNo;

                decimal lToplam = 0;
                foreach (DataRow lRow in lTable.Rows)
                {
                    lVezneAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["VEZNEADI"]);
                    lMakbuzId = Kent.Common.ObjeDonustur.KentDbLong(lRow["ID"]);
                    lMakbuzYili = Kent.Common.ObjeDonustur.KentDbInt(lRow["YILI"]);
                    lMakbuzNo = Kent.Common.ObjeDonustur.KentDbLong(lRow["MAKBUZNO"]);
                    lMakbuzSeri = Kent.Common.ObjeDonustur.KentDbString(lRow["MAKBUZSERI"]);
                    lAdSoyad = Kent.Common.ObjeDonustur.KentDbString(lRow["ADSOYAD"]);
                    lTahsilatTarihi = Kent.Common.ObjeDonustur.KentDbDate(lRow["MAKBUZTARIHI"]);
                    lIptalDurumu = Kent.Common.ObjeDonustur.KentDbInt(lRow["IPTALDURUMU"]);
                    // Tutar takes the TOPLAM column and the per-receipt Toplam below takes
                    // MAKBUZTOPLAMI, so the response's Tutar and Toplam come from different
                    // function arguments.
                    lTutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);
                    lGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                    lMakuzToplamlari = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["MAKBUZTOPLAMI"]);
                    // ODEMENO is reported as the reference and BANKATAHSILATISLEMNO as the process
                    // number, which matches the ordinary TahsilatYap header and is swapped for
                    // E-Belediye receipts.
                    lTahsilatReferansNo = Kent.Common.ObjeDonustur.KentDbString(lRow["ODEMENO"]);
                    lIslemNo = Kent.Common.ObjeDonustur.KentDbString(lRow["BANKATAHSILATISLEMNO"]);
                    // A value KentIsDate rejects is sent as null, so the device gets either a real
                    // date or nothing.
                    if (!ObjeDonustur.KentIsDate(lTahsilatTarihi))
                    {
                        lTahsilatTarihi = null;
                    }

                    EMobilMakbuzOzetCL lClassMakbuzOzet = new EMobilMakbuzOzetCL();
                    lClassMakbuzOzet.VezneAdi = lVezneAdi;
                    lClassMakbuzOzet.MakbuzId = lMakbuzId;
                    lClassMakbuzOzet.MakbuzYili = lMakbuzYili;
                    lClassMakbuzOzet.MakbuzNo = lMakbuzNo;
                    lClassMakbuzOzet.MakbuzSeri = lMakbuzSeri;
                    lClassMakbuzOzet.AdSoyad = lAdSoyad;
                    lClassMakbuzOzet.IslemNo = lIslemNo;
                    lClassMakbuzOzet.TahsilatReferansNo = lTahsilatReferansNo;
                    lClassMakbuzOzet.TahsilatTarihi = lTahsilatTarihi;
                    lClassMakbuzOzet.Tutar = lTutar;
                    lClassMakbuzOzet.Gecikme = lGecikme;
                    lClassMakbuzOzet.Toplam = lMakuzToplamlari;

                    // Only receipts whose IPTALDURUMU equals ENumEvet.Hayir add to the total.
                    // Receipts of 100 (not cancelled) and 40 (cancelled) are both listed, the
                    // total is 100 and only the second has IptalEdildiMi true.
                    if (lIptalDurumu == (int)ENumEvet.Hayir)
                        lToplam = lToplam + lMakuzToplamlari;   

                    // Any IPTALDURUMU other than Evet or Hayir leaves IptalEdildiMi false and also
                    // stays out of the total.
                    lClassMakbuzOzet.IptalEdildiMi = false;
                    if (lIptalDurumu == (int)ENumEvet.Evet)
                        lClassMakbuzOzet.IptalEdildiMi = true;
                    lClass.MakbuzOzetListCLib.Add(lClassMakbuzOzet);
                }

                lClass.MakbuzToplam = lToplam;
            }
            catch (Exception)
            {
                // A query or mapping failure returns 15062. Receipts already added stay in
                // MakbuzOzetListCLib.
                lClass.HataCLib.HataKodu = 15062;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion            

            return lClass;
        }
        #endregion

        #region PazarYerleri Tanımlarını getirir
        /// <summary>
        /// Pazar Yerleri Tanımlarını getirir
        /// </summary>
        /// <param name="pType">ECihazPazarYeriTahsilatType</param>
        /// <returns>ECihazPazarYeriTahsilatType</returns>
        public ECihazPazarYeriTahsilatType PazarYerleriDoldur(ECihazPazarYeriTahsilatType pType)
        {
            // Returns every market place definition. The request type is also the response type,
            // but a new object is returned and only its HataCLib and PazarYerleri are filled.
            ECihazPazarYeriTahsilatType lClass = new ECihazPazarYeriTahsilatType();

            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();

            //Mobil kurum ve vezne belilerini getirir ve kontrol eder
            #region Bilgileri kontrol eder
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassVezne.MakbuzSeri.Length <= 0 || lClassVezne.MakbuzSeri == "")
                {
                    lClass.HataCLib.HataKodu = 15021;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                if (lClassKurum.TahsilatYetkisiVarMi != (int)ENumEvet.Evet)
                {
                    lClass.HataCLib.HataKodu = 15023;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion

            //Pazar Yeri tanimlarini getirir
            string lSQL = "SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK ORDER BY ID";
            // The read runs after the guarded checks and outside any try, so a database error here
            // reaches the caller instead of a HataKodu.
            DataTable lTable = VtIslem.ExecuteReader(lSQL);
            List<ECihazPazarYeriCL> lPazarYerList = new List<ECihazPazarYeriCL>();
            ECihazPazarYeriCL lPazarYer = new ECihazPazarYeriCL();
            // Each GENTHKPAZARYERITANBASLIK row becomes one entry in ID order. No rows give an
            // empty list with no error code.
            for (int i = 0; i < lTable.Rows.Count; i++)
            {
                lPazarYer = new ECihazPazarYeriCL();
                lPazarYer.PazarYeriId = Kent.Common.ObjeDonustur.KentLong(lTable.Rows[i]["ID"]);
                lPazarYer.PazarYeriAdi = Kent.Common.ObjeDonustur.KentString(lTable.Rows[i]["ADI"]);
                lPazarYerList.Add(lPazarYer);
            }
            lClass.PazarYerleri = lPazarYerList;

            return lClass;
        }
        #endregion

        /// <summary>
        /// PazarYer Grubunu doldurur
        /// </summary>
        /// <param name="pType">ECihazPazarGrupTahsilatGType</param>
        /// <returns>ECihazPazarGrupTahsilatCType</returns>
        public ECihazPazarGrupTahsilatCType PazarYerGrubuDoldur(ECihazPazarGrupTahsilatGType pType)
        {
            // Returns the distinct group codes of one market place. Kurum, vezne and service user
            // are checked, but neither the receipt series nor the collection permission, unlike
            // PazarYerleriDoldur.
            ECihazPazarGrupTahsilatCType lClass = new ECihazPazarGrupTahsilatCType();

            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();
            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();
            KullaniciCL lClassKullanici = new KullaniciCL();

            //Mobil kurum ve vezne belilerini getirir ve kontrol eder
            #region Bilgileri kontrol eder
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;

                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
            #endregion            
            
            //Pazar yeri grup kodlarini getirir
            string lSQL = "SELECT DISTINCT GRUPKODU FROM GENTHKPAZARYERITANDETAY D WHERE D.GENTHKPAZARYERITANBASLIKID=" + pType.PazarYeriId;
            // PazarYeriId is concatenated into the SQL as is. No matching rows give an empty list
            // with no error code.
            DataTable lTable = VtIslem.ExecuteReader(lSQL);
            List<ECihazPazarGrupCL> lPazarGrup = new List<ECihazPazarGrupCL>();
            for (int i = 0; i < lTable.Rows.Count; i++)
            {
                ECihazPazarGrupCL lPazaGrubu = new ECihazPazarGrupCL();
                lPazaGrubu.PazarGrupKodu = Kent.Common.ObjeDonustur.KentString(lTable.Rows[i]["GRUPKODU"]);
                lPazarGrup.Add(lPazaGrubu);
            }
            lClass.PazarGrub = lPazarGrup;

            return lClass;
        }

        #region PazarYeriBorcOku
        /// <summary>
        /// Pazar Yeri Borç Oku
        /// </summary>
        /// <param name="pType">ECihazPazarYeriTahsilatType</param>
        /// <returns>ECihazKDBorcOkuCType</returns>
        public ECihazKDBorcOkuCType PazarYeriBorcOku(ECihazPazarYeriTahsilatType pType)
        {
            // Same debt read and aggregation as SicilBorcOku, except that the sicil is found from
            // a market stall given by place, group and area. The totals cover all of the sicil's
            // debts, while the detail list holds only rows whose BEYANTIPI is 59.
            ECihazKDBorcOkuCType lClass = new ECihazKDBorcOkuCType();
            BvkMobilKullaniciCL lClassKurum = new BvkMobilKullaniciCL();

            EMobilSicilCL lClassSicil = new EMobilSicilCL();


            TahsilatVezneCL lClassVezne = new TahsilatVezneCL();

            KullaniciCL lClassKullanici = new KullaniciCL();

            string lSQL1 = "";

            //Kurum ile bilgilerine bakılıyor
            try
            {
                lClass.HataCLib = new BvkMobilKullaniciCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (lClass.HataCLib.HataKodu > 0) return lClass;
                lClassKurum = new BvkMobilKullaniciCI().OkuKey(pType.KurumSorguCLib.Kodu);

                //Pazar yeri alanının sicili bulunuyor
                lSQL1 = @"SELECT S.KODU 
                             FROM GENTHKPAZARYERITANDETAY PD 
                             LEFT JOIN BVKSICIL S ON S.ID=PD.BVKSICILID

                             WHERE PD.GENTHKPAZARYERITANBASLIKID=" + SqlVtIslem.SqlKolonEkle(pType.PazarYeriId) 
                                 + " AND PD.GRUPKODU=" + SqlVtIslem.SqlKolonEkle(pType.GrupKodu) +
                                 " AND PD.ALANKODU=" + SqlVtIslem.SqlKolonEkle(pType.AlanKodu);
                // The scalar is S.KODU, the sicil's code, held in lSicilId and then looked up by
                // key. The LEFT JOIN means a stall without a sicil yields a null code, and the
                // sicil check that follows decides the result.
                long lSicilId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(lSQL1));
                lClassSicil = new EMobilBireyKurumCI().SicilOkuKey(lSicilId);
                if (!lClassSicil.SicilVarMi)
                {
                    lClass.HataCLib.HataKodu = 15011;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Tahsilat vezne tanımı kontrol ediliyor
                lClassVezne = new TahsilatVezneCI().OkuId(lClassKurum.TahsVezneId);
                if (!lClassVezne.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15012;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }

                //Kullanıcı kontrol ediliyor
                lClassKullanici = KullaniciIslemleriCI.OkuId(lClassKurum.ServisKulaniciId);
                if (!lClassKullanici.KayitVarmi)
                {
                    lClass.HataCLib.HataKodu = 15013;
                    lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                    return lClass;
                }
            }
            catch (Exception)
            {
                lClass.HataCLib.HataKodu = 15001;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }

            // Today's date and a tick-based process number, as in SicilBorcOku. The process number
            // is returned as IslemNo for a later TahsilatYap.
            DateTime lTarih = DateTime.Now.Date;

            string lIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            //Borç sorgula
            string lHataAciklama = new EMobilTahsilatCI().BelSoftSicilBorcOku(lClassSicil.SicilKodu, lClassSicil.Id, 0, lClassVezne.Id,
                lClassKurum.Kodu, lIslemNo, lTarih);
            // The query call and this check run outside any try, so an exception from
            // BelSoftSicilBorcOku reaches the caller, while a returned message comes back verbatim
            // under 15099.
            if (lHataAciklama.Length > 0)
            {
                lClass.HataCLib.HataKodu = 15099;
                lClass.HataCLib.HataAciklama = lHataAciklama;
                return lClass;
            }

            string lSQL = "";
            lSQL = @"SELECT * FROM EMOBSICILBORCSORGU
                         WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lClassSicil.Id) + @"
                               AND KURUMKODU = " + SqlVtIslem.SqlKolonEkle(lClassKurum.Kodu) + @"
                               AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(lIslemNo) + @"
                         ORDER BY ID";

            decimal lEmlakBorc = 0;
            decimal lEmlakGecikme = 0;
            decimal lEmlakToplam = 0;

            decimal lSuBorc = 0;
            decimal lSuGecikme = 0;
            decimal lSuToplam = 0;

            decimal lCtvBorc = 0;
            decimal lCtvGecikme = 0;
            decimal lCtvToplam = 0;

            decimal lReklamBorc = 0;
            decimal lReklamGecikme = 0;
            decimal lReklamToplam = 0;

            decimal lGenThkBorc = 0;
            decimal lGenThkGecikme = 0;
            decimal lGenThkToplam = 0;

            decimal lKiraBorc = 0;
            decimal lKiraGecikme = 0;
            decimal lKiraToplam = 0;

            decimal lAracCalismaRuhsatBorc = 0;
            decimal lAracCalismaRuhsatGecikme = 0;
            decimal lAracCalismaRuhsatToplam = 0;

            try
            {
                // Every row of this query feeds the section totals, including rows that never
                // reach the detail list.
                DataTable lTable = VtIslem.ExecuteReader(lSQL);
                foreach (DataRow lRow in lTable.Rows)
                {
                    int lBorcBolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                    decimal lBorcTutar = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);
                    decimal lBorcGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                    decimal lBorcSonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["SONUCTOPLAM"]);

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Emlak)
                    {
                        lEmlakBorc = lEmlakBorc + lBorcTutar;
                        lEmlakGecikme = lEmlakGecikme + lBorcGecikme;
                        lEmlakToplam = lEmlakToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Su)
                    {
                        lSuBorc = lSuBorc + lBorcTutar;
                        lSuGecikme = lSuGecikme + lBorcGecikme;
                        lSuToplam = lSuToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Ctv)
                    {
                        lCtvBorc = lCtvBorc + lBorcTutar;
                        lCtvGecikme = lCtvGecikme + lBorcGecikme;
                        lCtvToplam = lCtvToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Reklam)
                    {
                        lReklamBorc = lReklamBorc + lBorcTutar;
                        lReklamGecikme = lReklamGecikme + lBorcGecikme;
                        lReklamToplam = lReklamToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.GenThk)
                    {
                        lGenThkBorc = lGenThkBorc + lBorcTutar;
                        lGenThkGecikme = lGenThkGecikme + lBorcGecikme;
                        lGenThkToplam = lGenThkToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.Kira)
                    {
                        lKiraBorc = lKiraBorc + lBorcTutar;
                        lKiraGecikme = lKiraGecikme + lBorcGecikme;
                        lKiraToplam = lKiraToplam + lBorcSonucToplam;
                    }

                    if (lBorcBolumTipi == (int)EBorcBolumTipi.ABKM)
                    {
                        lAracCalismaRuhsatBorc = lAracCalismaRuhsatBorc + lBorcTutar;
                        lAracCalismaRuhsatGecikme = lAracCalismaRuhsatGecikme + lBorcGecikme;
                        lAracCalismaRuhsatToplam = lAracCalismaRuhsatToplam + lBorcSonucToplam;
                    }

                    //Detayda yalnız pazar yeri borçları listelenir
                    if (Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]) == 59)
                    {
                        // Only rows with BEYANTIPI 59 get a detail entry, while the totals include
                        // every row. A sicil with 100 of type 59 and 40 of another type therefore
                        // shows GenelBorc 140 but a single detail of 100.
                        EMobilSicilBorcDetayCL lClassDetayBorc = new EMobilSicilBorcDetayCL();

                        lClassDetayBorc.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BEYANID"]);
                        lClassDetayBorc.BeyanSira = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANSIRA"]);
                        lClassDetayBorc.SicilBeyanSira = Kent.Common.ObjeDonustur.KentDbInt(lRow["SICILBEYANSIRA"]);

                        lClassDetayBorc.BorcId = Kent.Common.ObjeDonustur.KentDbLong(lRow["ID"]);
                        lClassDetayBorc.TahakkukDetayId = Kent.Common.ObjeDonustur.KentDbLong(lRow["BVKTAHAKKUKDETAYID"]);

                        lClassDetayBorc.BorcBolumTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BOLUMTIPI"]);
                        lClassDetayBorc.BeyanTipi = Kent.Common.ObjeDonustur.KentDbInt(lRow["BEYANTIPI"]);
                        lClassDetayBorc.BeyanTipiAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANTIPIADI"]);
                        lClassDetayBorc.DonemBorcYili = Kent.Common.ObjeDonustur.KentDbInt(lRow["VADEYILI"]);
                        lClassDetayBorc.DonemBorcTaksit = Kent.Common.ObjeDonustur.KentDbInt(lRow["TAKSITNO"]);
                        lClassDetayBorc.Aciklama = Kent.Common.ObjeDonustur.KentDbString(lRow["ACIKLAMA"]);
                        lClassDetayBorc.VergiId = Kent.Common.ObjeDonustur.KentDbLong(lRow["SBTVERGIKALEMIID"]);
                        lClassDetayBorc.VergiAdi = Kent.Common.ObjeDonustur.KentDbString(lRow["VERGIADI"]);
                        lClassDetayBorc.SonOdemeTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(lRow["VADETARIHI"]));

                        lClassDetayBorc.Borc = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["TOPLAM"]);
                        lClassDetayBorc.Gecikme = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["GECIKME"]);
                        lClassDetayBorc.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(lRow["SONUCTOPLAM"]);

                        lClassDetayBorc.BorcunAdresi = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANADRESI"]);
                        lClassDetayBorc.BorcunMahDisIcKapiAdres = Kent.Common.ObjeDonustur.KentDbString(lRow["BEYANMAHDISICKAPIADRES"]);

                        lClass.BorcListCLib.Add(lClassDetayBorc);
                    }
                }

                lClass.IslemNo = lIslemNo;
                lClass.TahsilatTarihi = System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(lTarih));
                lClass.EmlakBorc = lEmlakBorc;
                lClass.EmlakGecikme = lEmlakGecikme;
                lClass.EmlakToplam = lEmlakToplam;
                lClass.SuBorc = lSuBorc;
                lClass.SuGecikme = lSuGecikme;
                lClass.SuToplam = lSuToplam;
                lClass.CtvBorc = lCtvBorc;
                lClass.CtvGecikme = lCtvGecikme;
                lClass.CtvToplam = lCtvToplam;
                lClass.ReklamBorc = lReklamBorc;
                lClass.ReklamGecikme = lReklamGecikme;
                lClass.ReklamToplam = lReklamToplam;
                lClass.GenThkBorc = lGenThkBorc;
                lClass.GenThkGecikme = lGenThkGecikme;
                lClass.GenThkToplam = lGenThkToplam;
                lClass.KiraBorc = lKiraBorc;
                lClass.KiraGecikme = lKiraGecikme;
                lClass.KiraToplam = lKiraToplam;
                lClass.AracCalismaRuhsatBorc = lAracCalismaRuhsatBorc;
                lClass.AracCalismaRuhsatGecikme = lAracCalismaRuhsatGecikme;
                lClass.AracCalismaRuhsatToplam = lAracCalismaRuhsatToplam;
                lClass.GenelBorc = lEmlakBorc + lSuBorc + lCtvBorc + lReklamBorc + lGenThkBorc + lKiraBorc + lAracCalismaRuhsatBorc;
                lClass.GenelGecikme = lEmlakGecikme + lSuGecikme + lCtvGecikme + lReklamGecikme + lGenThkGecikme + lKiraGecikme + lAracCalismaRuhsatGecikme;
                // GenelToplam is GenelBorc plus GenelGecikme, as in SicilBorcOku, and so can
                // exceed the sum of the detail rows shown.
                lClass.GenelToplam = lClass.GenelBorc + lClass.GenelGecikme;

                lClass.SicilCLib = lClassSicil;

                return lClass;
            }
            catch (Exception)
            {
                // A failure while reading or mapping rows returns 15002. Detail entries added
                // before it stay in BorcListCLib.
                lClass.HataCLib.HataKodu = 15002;
                lClass.HataCLib.HataAciklama = EMobilTahsilatCI.HataAciklama(lClass.HataCLib.HataKodu);
                return lClass;
            }
        }

        #endregion
    }
}
