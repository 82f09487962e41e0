/*
 * Service operations over TecilTahakkukType requests. Every method except MesaiTarihi first passes
 * pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol, then fills a new response object: tables
 * go into GridListe and single values into named fields, read through the CI helper classes or
 * through SQL text run by VtIslem. The writing operations run inside a TransactionScope. When one
 * of them detects a failure, it sets IslemSonuc to true, puts a message in IslemSonucAciklama and
 * leaves without Complete, so the scope rolls back. One LogIslemNo, built from DateTime.Now.Ticks,
 * stamps every row a write call touches. YapilandirmaKayitIptal and YapilandirmaKayitGeriAl are
 * opposite steps over one tecil header: the first sets its BASVURUIPTAL flag and the second clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Tecil.Lib.CInterface;
using Tecil.Lib.CLib;
using Tecil.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

namespace Tecil.WS.TecilServis
{
    /// <summary>
    /// Holds no fields, so each call stands alone and every helper is constructed fresh where it is
    /// used. Results and failures go back only through the returned object; this class throws
    /// nothing itself, though exceptions from the helpers it calls can still pass through.
    /// </summary>
    public class TecilTahakkukSV : ITecilTahakkukSV
    {
        /// <summary>
        /// Hands the date to VtIslem.KentDateMesai and returns what it gives. This is the only
        /// method here that takes no TecilTahakkukType and skips the request check.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime pMesaiTarihi = new DateTime();
            pMesaiTarihi = BelmeRo.WS.Vt.VtIslem.KentDateMesai(pTarih);
            return pMesaiTarihi;
        }
        /// <summary>
        /// Loads the general parameters into TecilGenelParametre, then adds two tables to GridListe
        /// in a fixed order: the region list at index 0 and the coefficient table for
        /// pType.TecilTipi at index 1. A caller that reads these tables by position depends on that
        /// order, so any new table belongs after these two.
        /// </summary>
        public TecilTahakkukType SabitYukleme(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.TecilGenelParametre = new TecilGenelParametreCI().Oku();
            DataTable bolgeListe = new SbtBolgeCI().BolgeListe(1, 0, "");
            type.GridListe.Tables.Add(bolgeListe);
            // These coefficients come from BvkTahakkukTecilCI.TaksitKatsayisi. This class's own
            // TaksitKatsayisi method returns constants written in its code, so changing one source
            // does not change the other.
            DataTable taksitKatsayisi = new BvkTahakkukTecilCI().TaksitKatsayisi(pType.TecilTipi);
            type.GridListe.Tables.Add(taksitKatsayisi);
            return type;
        }
        /// <summary>
        /// Returns only the general parameter record. It is the same read SabitYukleme performs,
        /// without the region and coefficient tables.
        /// </summary>
        public TecilTahakkukType TecilGenelParametreOku(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.TecilGenelParametre = new TecilGenelParametreCI().Oku();
            return type;
        }
        /// <summary>
        /// Forwards pType.TecilFaizTarihi to TecilTahakkukCI.TecilFaizOrani and returns the rate in
        /// TecilFaizOrani; no other response field is set.
        /// </summary>
        public TecilTahakkukType TecilFaizOrani(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.TecilFaizOrani = new TecilTahakkukCI().TecilFaizOrani(pType.TecilFaizTarihi);
            return type;
        }
        /// <summary>
        /// Maps a type and an installment count to a multiplier held in code. Types 2 and 3 share
        /// one table reaching 42 installments, type 4 has its own reaching 36, and types 5, 6 and 7
        /// share a shorter one ending at 18. A count of 1 gives decimal.One for every listed type.
        /// Any other type, or any count not listed (10, or 24 on type 5), leaves
        /// TecilTaksitKatsayisi at whatever a new TecilTahakkukType holds. Example: type 4 with 24
        /// installments gives 1.194.
        /// </summary>
        public TecilTahakkukType TaksitKatsayisi(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Types 2 and 3 use identical values that rise with the count: 12 installments give
            // 1.1 and 42 give 1.35. The ifs are not chained with else, but each tests a different
            // count, so at most one assigns.
            if (pType.TecilTipi == 2)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.05);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.07);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.1);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
                if (pType.TecilTaksitSayisi == 24)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.2);
                if (pType.TecilTaksitSayisi == 30)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.25);
                if (pType.TecilTaksitSayisi == 36)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.3);
                if (pType.TecilTaksitSayisi == 42)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.35);
            }
            // Type 3 repeats the type 2 table step for step, so a change to one of them has to be
            // made in both.
            if (pType.TecilTipi == 3)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.05);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.07);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.1);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
                if (pType.TecilTaksitSayisi == 24)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.2);
                if (pType.TecilTaksitSayisi == 30)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.25);
                if (pType.TecilTaksitSayisi == 36)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.3);
                if (pType.TecilTaksitSayisi == 42)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.35);
            }
            // Type 4 has its own values and stops at 36 installments, so a type 4 request for 42
            // gets no multiplier.
            if (pType.TecilTipi == 4)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.045);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.083);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.105);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
                if (pType.TecilTaksitSayisi == 24)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.194);
                if (pType.TecilTaksitSayisi == 30)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.238);
                if (pType.TecilTaksitSayisi == 36)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.318);
            }
            // Types 5, 6 and 7 repeat the first five steps of the type 4 table and end at 18
            // installments.
            if (pType.TecilTipi == 5)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.045);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.083);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.105);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
            }
            if (pType.TecilTipi == 6)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.045);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.083);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.105);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
            }
            if (pType.TecilTipi == 7)
            {
                if (pType.TecilTaksitSayisi == 1)
                    type.TecilTaksitKatsayisi = decimal.One;
                if (pType.TecilTaksitSayisi == 6)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.045);
                if (pType.TecilTaksitSayisi == 9)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.083);
                if (pType.TecilTaksitSayisi == 12)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.105);
                if (pType.TecilTaksitSayisi == 18)
                    type.TecilTaksitKatsayisi = ObjeDonustur.KentDecimal(1.15);
            }
            return type;
        }
        /// <summary>
        /// Reads the Sicil by pType.SicilId. Only when that record exists does it ask
        /// BvkTahakkukTecilCI for the last process number stored for the record under
        /// pType.TecilTipi.
        /// </summary>
        public TecilTahakkukType SicilOkuId(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.Sicil = new BvkSicilCI().OkuId(pType.SicilId);
            // When KayitVarmi is false, SonIslemNo keeps its default, but the Sicil object is
            // still returned so the caller can test KayitVarmi itself.
            if (type.Sicil.KayitVarmi)
            {
                type.SonIslemNo = new BvkTahakkukTecilCI().TahakkukTecilSonIslemNo(pType.TecilTipi, type.Sicil.Id);
            }
            return type;
        }
        /// <summary>
        /// Same lookup as SicilOkuId, keyed by pType.SicilKodu instead. When the record exists it
        /// also sets AktifTecilKontrolu from the count query below.
        /// </summary>
        public TecilTahakkukType SicilOkuKey(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (type.Sicil.KayitVarmi)
            {
                type.SonIslemNo = new BvkTahakkukTecilCI().TahakkukTecilSonIslemNo(pType.TecilTipi, type.Sicil.Id);

                // Counts past-due V_BVKBORC rows for this Sicil whose Beyan has a
                // BVKTAHAKKUKTECILBASLIK row of any type other than 1 and 5. The count is limited
                // to the vergi kalemi ids and BEYANTIPI listed in the query. The Sicil id is
                // appended to the text through SqlKolonEkle.
                string cmd = @"SELECT COUNT(*)
                                    FROM V_BVKBORC B
                                    INNER JOIN BVKTAHAKKUKTECILBASLIK T ON B.BVKBEYANID = T.BVKBEYANID AND T.TECILTIPI!=5 AND T.TECILTIPI!=1
                                    WHERE B.SBTVERGIKALEMIID IN (90,91,92)
                                    AND B.BEYANTIPI=60
                                    AND B.VADETARIHI<SYSDATE
                                    AND B.BVKSICILID=" + type.Sicil.Id.SqlKolonEkle();
                // COUNT(*) always yields one value, converted by KentLong. Any count above zero
                // sets the flag, so a single matching row is enough.
                long IptalEdilmeyenTahakkuk = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cmd));
                type.AktifTecilKontrolu = IptalEdilmeyenTahakkuk > 0;
            }
            return type;
        }
        /// <summary>
        /// Returns the debt table for a new tecil at the caller's IslemTarihi. When KentIsDate
        /// rejects that date, the call returns the message below and no table. Otherwise GridListe
        /// holds exactly one table, even if it has no rows.
        /// </summary>
        public TecilTahakkukType BorcOku(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (!pType.IslemTarihi.KentIsDate())
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "İşlem tarihi geçersiz(TecilTahakkuk.Svc-BorcOku)";
                return type;
            }
            // The two PesinOdeme values are passed to TahakkukBorc unchanged; TecilOku passes the
            // same two values in the same positions.
            DataTable taksitlendirilecekBorc = new TecilTahakkukCI().TahakkukBorc(pType.BolgeId, pType.TecilTipi, pType.SicilKodu, pType.AboneKodu, pType.BolumTipi, pType.IslemTarihi, pType.PesinOdemeyeCevirmeIslemiMi, pType.PesinOdemeYapilanTecilBaslikId);
            // Types 2 through 9 pass the table through TefeUfeHesap, and its returned table is the
            // one used from then on. Types 1 and 10, and any other value, keep TahakkukBorc's
            // table as it is. Only one of these tests can match, so TefeUfeHesap runs at most
            // once.
            if (pType.TecilTipi == 2)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 3)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 4)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 5)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 6)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 7)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 8)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            if (pType.TecilTipi == 9)
                taksitlendirilecekBorc = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, taksitlendirilecekBorc);
            type.GridListe.Tables.Add(taksitlendirilecekBorc);
            return type;
        }
        /// <summary>
        /// Opens a tecil header. pKomut "ID" reads it by TecilBaslikId, and "KEY" by type, Sicil id
        /// and process number. Any other value performs no read and leaves TecilBaslik as a new
        /// TecilTahakkukType has it. When no header is found, the method builds the debt table for
        /// a new application. Either way it then adds the installment tables. For a found header it
        /// also loads the Sicil, Beyan, detail rows and last editor's name.
        /// </summary>
        public TecilTahakkukType TecilOku(string pKomut, TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable tablo = new DataTable();
            string cmdTecilEskiKayitlar = "";

            if (pKomut == "ID") // Kayıt Okuma
            {
                type.TecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pType.TecilBaslikId);
            }
            if (pKomut == "KEY") // Tecil Sorgulama
            {
                type.TecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuKey(pType.TecilTipi, pType.SicilId, pType.IslemNo);
            }
            // This branch runs when no header was found. Here GridListe ends up holding the debt
            // table, then the new installments, then, for types 1 and 10, the
            // TahakkukTecilTeminatDetaylari table. On the found-header path the debt table is
            // absent and the detail table comes last, so index-based readers must tell the two
            // paths apart.
            if (!type.TecilBaslik.KayitVarmi)
            {

                #region Parametreler
                // TECIL KONTROLLERI
                // Başvuru sonu tarihinden dolayı eklendi..
                if (ObjeDonustur.KentStringDate("31/5/2011").KentDate() < DateTime.Now.KentDate() && pType.TecilTipi == 2)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Başvuru tarihi 31/05/2011 büyük olamaz";
                    return type;
                }
                if (ObjeDonustur.KentStringDate("01/12/2014").KentDate() < DateTime.Now.KentDate()
                                && pType.TecilTipi == 3)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Başvuru tarihi 01/12/2014 büyük olamaz";
                    return type;
                }
                if (ObjeDonustur.KentStringDate("30/11/2016").KentDate() < DateTime.Now.KentDate()
                                && pType.TecilTipi == 4)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Başvuru tarihi 30/11/2016 büyük olamaz";
                    return type;
                }
                if (ObjeDonustur.KentStringDate("30/06/2017").KentDate() < DateTime.Now.KentDate()
                                && pType.TecilTipi == 5)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Başvuru tarihi 30/06/2017 büyük olamaz";
                    return type;
                }
                // Type 6 also has a cutoff, but passing it does not always block the call. The
                // Sicil may still open a new application if it already has a type 6 header with
                // BASVURUIPTAL = 1; only a count of 0 ends the call.
                if (ObjeDonustur.KentStringDate("27/08/2018").KentDate() < DateTime.Now.KentDate()
                                        && pType.TecilTipi == 6)
                {
                    cmdTecilEskiKayitlar =
                        @"SELECT COUNT(*) SAYI FROM BVKTAHAKKUKTECILBASLIK B 
                            INNER  JOIN BVKSICIL S ON B.BVKSICILID=S.ID WHERE B.BASVURUIPTAL=1 AND B.TECILTIPI=6 AND S.KODU=" +
                                                ObjeDonustur.KentLong(pType.SicilKodu).ToString();
                    DataTable eskiTecilKayitlari = VtIslem.ExecuteReader(cmdTecilEskiKayitlar);
                    // A COUNT query returns exactly one row, so Rows[0] is present. SAYI is the
                    // alias given to the count in the query.
                    if (ObjeDonustur.KentDbLong(eskiTecilKayitlari.Rows[0]["SAYI"]) == 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = "Başvuru tarihi 27/08/2018  büyük olamaz";
                        return type;
                    }
                }
                #endregion
                // The debt is computed as of today's date, whereas BorcOku uses the caller's
                // IslemTarihi.
                DateTime TecilTarihi = DateTime.Now.Date;

                tablo = new TecilTahakkukCI().TahakkukBorc(pType.BolgeId, pType.TecilTipi, pType.SicilKodu, pType.AboneKodu, pType.BolumTipi, TecilTarihi, pType.PesinOdemeyeCevirmeIslemiMi, pType.PesinOdemeYapilanTecilBaslikId);
                // This is the same per-type TefeUfeHesap step as in BorcOku; the two lists of
                // types have to change together.
                if (pType.TecilTipi == 2)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 3)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 4)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 5)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 6)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 7)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 8)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                if (pType.TecilTipi == 9)
                    tablo = new TecilTahakkukCI().TefeUfeHesap(pType.TecilTipi, tablo);
                // Added first on this path, so the debt table sits at index 0.
                type.GridListe.Tables.Add(tablo);
                // Type 6 only: counts the Sicil's BEYANTIPI 60 rows in V_BVKBORC from years before
                // the one in the query. The count is taken from the first column of the single
                // result row and returned in OncekiOdenmemisYapilanma.
                if (pType.TecilTipi == 6)
                {
                    cmdTecilEskiKayitlar = @"SELECT COUNT(*)SAYI  FROM V_BVKBORC WHERE YILI<2018 AND BEYANTIPI=60 AND SICILKODU=" + ObjeDonustur.KentLong(pType.SicilKodu).ToString();
                    DataTable eskiTecilKayitlari = VtIslem.ExecuteReader(cmdTecilEskiKayitlar);
                    type.OncekiOdenmemisYapilanma = ObjeDonustur.KentDbInt(eskiTecilKayitlari.Rows[0][0]);
                }


            }
            // Runs on both paths. On the new-application path TecilBaslik holds no record, so the
            // BeyanId passed is whatever an empty header carries.
            tablo = new TecilTahakkukCI().TahakkukTecilYeniTaksitDetaylari(pType.TecilTipi, type.TecilBaslik.BeyanId);
            type.GridListe.Tables.Add(tablo);

            // Only types 1 and 10 get the TahakkukTecilTeminatDetaylari table. These are the same
            // types for which TecilKayit rewrites BVKTAHAKKUKTECILTEMINAT rows.
            if (pType.TecilTipi==1 || pType.TecilTipi==10)
            {
                tablo = new TecilTahakkukCI().TahakkukTecilTeminatDetaylari(type.TecilBaslik.Id);
                type.GridListe.Tables.Add(tablo);
            }
            //** Eklemek için gerekli bilgiler Son KayitIslem numarası elde ediliyor.. **/
            if (type.TecilBaslik.KayitVarmi)
            {
                // The Sicil is read by the header's own SicilId, not by pType.SicilId, so the
                // response always shows the Sicil the header belongs to.
                type.Sicil = new BvkSicilCI().OkuId(type.TecilBaslik.SicilId);
                type.SonIslemNo = new BvkTahakkukTecilCI().TahakkukTecilSonIslemNo(pType.TecilTipi, type.Sicil.Id);
                type.Beyan = new BvkBeyanCI().OkuId(type.TecilBaslik.BeyanId);
                tablo = new BvkTahakkukTecilCI().TahakkukTecilDetayTable(1, type.TecilBaslik.Id);
                type.GridListe.Tables.Add(tablo);
                // KullanciAdı keeps the fixed text ÇEVİRİ unless the header's SonKayitKullaniciId
                // is above zero. In that case the name is read from SERVISKULLANICI, taken from
                // the first column of the first row.
                type.KullanciAdı = "ÇEVİRİ";
                if (type.TecilBaslik.SonKayitKullaniciId > 0)
                {
                    cmdTecilEskiKayitlar = "SELECT ADI FROM SERVISKULLANICI WHERE ID=" + type.TecilBaslik.SonKayitKullaniciId.ToString();
                    tablo = VtIslem.ExecuteReader(cmdTecilEskiKayitlar);
                    type.KullanciAdı = ObjeDonustur.KentDbString(tablo.Rows[0][0]);
                }
                
            }
            return type;
        }
        /// <summary>
        /// Asks TecilTahakkukCI.KayitKonumlan, in its KAYITONCEKI mode, for a header id relative to
        /// the header identified by type, Sicil code and process number. Only that id is returned;
        /// the caller can then open the header with TecilOku and pKomut "ID".
        /// </summary>
        public TecilTahakkukType KayitKonumlanOnceki(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.TecilBaslikId = new TecilTahakkukCI().KayitKonumlan("KAYITONCEKI", pType.TecilTipi, pType.SicilKodu, pType.IslemNo);
            return type;
        }
        /// <summary>
        /// Same as KayitKonumlanOnceki, but with the KAYITSONRAKI mode string.
        /// </summary>
        public TecilTahakkukType KayitKonumlanSonraki(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            type.TecilBaslikId = new TecilTahakkukCI().KayitKonumlan("KAYITSONRAKI", pType.TecilTipi, pType.SicilKodu, pType.IslemNo);
            return type;
        }
        /// <summary>
        /// Takes a comma-separated id list from TahakkukDetayIdler and reduces it to plain numbers
        /// once with IdListesiTemizle. The cleaned list is reused in two queries whose tables are
        /// named DETAY and BASLIKMAKBUZNO, so the caller can find them by name. If no piece of the
        /// input parses, the IN list is left empty.
        /// </summary>
        public TecilTahakkukType TaksitDetayListe(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string detayIdler = IdListesiTemizle(ObjeDonustur.KentString(pType.TahakkukDetayIdler));
            // Each listed installment detail row is joined back to the debt row it came from
            // through BVKTAHAKKUKDETAYESKIBORCID. The budget, tax and due-date columns therefore
            // describe the original debt, while TOPLAM is the share carried by the installment
            // row.
            string cmd = @"SELECT TD.BUTCEKODU,TD.BUTCEADI,TD.VERGIKODU,TD.VERGIADI,TD.VADETARIHI,TTD.TOPLAM,TTD.BVKTAHAKKUKDETAYID
                                FROM  BVKTAHAKKUKTECILTAKSITDETAY TTD
                                INNER JOIN V_BVKTAHAKKUKDETAY TD ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID
                                WHERE TTD.BVKTAHAKKUKDETAYID IN (" + detayIdler + ")";
            // The name is set after each read, so the two result tables can be told apart in
            // GridListe.
            DataTable tablo = VtIslem.ExecuteReader(cmd);
            tablo.TableName = "DETAY";
            type.GridListe.Tables.Add(tablo);
            // Reads MAKBUZNO values from V_BVKTAHSILATMAKBUZDETAY for the same ids. An id with no
            // row there does not appear, and an id with several rows appears once per row.
            cmd = @"SELECT D.BVKTAHAKKUKDETAYID,D.MAKBUZNO 
                        FROM V_BVKTAHSILATMAKBUZDETAY D
                        WHERE D.BVKTAHAKKUKDETAYID IN (" + detayIdler + ")";
            tablo = VtIslem.ExecuteReader(cmd);
            tablo.TableName = "BASLIKMAKBUZNO";
            type.GridListe.Tables.Add(tablo);

            return type;
        }
        /// <summary>
        /// Returns only the BASLIKMAKBUZNO table of TaksitDetayListe, built from the same cleaned
        /// id list.
        /// </summary>
        public TecilTahakkukType TaksitOzetListe(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string cmd = @"SELECT D.BVKTAHAKKUKDETAYID,D.MAKBUZNO 
                        FROM V_BVKTAHSILATMAKBUZDETAY D
                        WHERE D.BVKTAHAKKUKDETAYID IN (" + IdListesiTemizle(ObjeDonustur.KentString(pType.TahakkukDetayIdler)) + ")";
            DataTable tablo = VtIslem.ExecuteReader(cmd);
            tablo.TableName = "BASLIKMAKBUZNO";
            type.GridListe.Tables.Add(tablo);



            return type;
        }
        /// <summary>
        /// Turns free text into a comma list of whole numbers for an SQL IN clause, treating null
        /// as empty. Each piece is trimmed of spaces, then of single quotes, and is kept only if
        /// long.TryParse accepts it; it is then written back in its ToString form. Example:
        /// "12,'34', x ,5" becomes "12,34,5". Duplicates and negative numbers are kept as given.
        /// </summary>
        private static string IdListesiTemizle(string pIdler)
        {
            List<string> idler = new List<string>();
            foreach (string parca in (pIdler ?? "").Split(','))
            {
                long id;
                if (long.TryParse(parca.Trim().Trim('\''), out id))
                    idler.Add(id.ToString());
            }
            return string.Join(",", idler);
        }
        /// <summary>
        /// Saves an application in two phases: first it checks the request, then it writes in one
        /// transaction. For a new application it writes a Beyan first, then the header, the
        /// EMOBBASVURU ONAYDURUMU flag and the BVKTAHAKKUKTECILTEMINAT rows. Next come the detail
        /// rows, a full Iptal of each old debt row, the new installment rows and the distribution
        /// step. An SMS follows only after the transaction commits.
        /// </summary>
        public TecilTahakkukType TecilKayit(TecilTahakkukType pType)
        {
            // A ten-minute limit for the scope below. RequiresNew makes the scope start its own
            // transaction even if the caller already has one.
            TimeSpan TransactionZamani = new TimeSpan(0, 10, 0);
            #region Parametreler
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TecilGenelParametreCL TecilGenel = new TecilGenelParametreCI().Oku();
            // The tick count at call time, kept as text. The same value is written into LOGISLEMNO
            // of every row this call creates or updates, which ties those rows together.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            #endregion
            // The three vergi kalemi ids in the general parameters must all be positive, because
            // the new installment, TecilFaizi and TecilTefeUfe rows are written under them. A
            // missing parameter record stops the call before any check on the request.
            if (!TecilGenel.KayitVarmi || TecilGenel.VergiKalemiIdTecil <= 0 || TecilGenel.VergiKalemiIdTecilFaizi <= 0 ||
                TecilGenel.VergiKalemiIdTecilTefeUfe <= 0)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil parametre tanımsız(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }
            #region TECIL KONTROLLERI
            // Accepts types 1 through 10 only; every later type test assumes a value in that
            // range.
            if (pType.TecilTipi != 1 && pType.TecilTipi != 2 && pType.TecilTipi != 3 && pType.TecilTipi != 4 &&
                pType.TecilTipi != 5 && pType.TecilTipi != 6 && pType.TecilTipi != 7 && pType.TecilTipi != 8 && pType.TecilTipi != 9 && pType.TecilTipi != 10)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil tipi(1/2/3/4/5/6/7/8/9) olmak zorundadır(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }
            // The application date and the process date must both pass KentIsDate.
            if (!pType.TecilBaslik.BasvuruTarihi.KentIsDate())
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Başvuru tarihi boş geçilemez(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }

            if (!pType.TecilBaslik.IslemTarihi.KentIsDate())
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "İşlem tarihi boş geçilemez(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }
            // Type 1 has a cutoff written in the code. After it, type 1 saves are refused with the
            // message below.
            if (pType.TecilTipi == 1)
            {
                if (ObjeDonustur.KentDate("01/09/2026").KentDate() < DateTime.Now.KentDate())
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "İşlem tarihi ile Sistem Tarihi aynı değil ";
                    return type;
                }
            }
            // The total to be spread over installments must be above zero after KentDecimal; zero
            // or a negative value stops the call.
            if (pType.TecilBaslik.TaksitlendirilecekToplam.KentDecimal() <= 0)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Taksitlendirilecek toplam boş geçilemez(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }
            // The Sicil is read before its existence check and kept, because its CepTelefonu and
            // Id are used for the SMS after the transaction. Existence itself is tested separately
            // with OkuIdVarmi.
            BvkSicilCL Sicil = new BvkSicilCI().OkuId(pType.SicilId);
            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Sicil tanımlı değil(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }

            // A positive TecilBaslikId means an existing header is being saved again. In that case
            // the header and its Beyan must both exist, and no new Beyan is created further down.
            if (pType.TecilBaslikId > 0)  // Ekleme Isleminde Degiistirme Yapti...
            {
                BvkTahakkukTecilBaslikCL TecilBaslikEski = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pType.TecilBaslikId);
                if (!TecilBaslikEski.KayitVarmi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Tecil başlık tanımlı değil(TecilTahakkuk.Svc-Kayıt)";
                    return type;
                }
                /* Tecil Baslik Kontrol */
                BvkBeyanCL BeyanEski = new BvkBeyanCI().OkuId(TecilBaslikEski.BeyanId);
                if (!BeyanEski.KayitVarmi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = "Beyan tanımlı değil(TecilTahakkuk.Svc-Kayıt)";
                    return type;
                }
            }
            // Every TahakkukDetayId in TecilDetayList must exist. The first missing one ends the
            // call before anything is written.
            if (pType.TecilDetayList.Count > 0)
            {
                foreach (BvkTahakkukTecilDetayCL item in pType.TecilDetayList)
                {
                    BvkTahakkukDetayCL Detay = new BvkTahakkukDetayCL();
                    Detay = new BvkTahakkukCI().TahakkukDetayOkuId(item.TahakkukDetayId);
                    if (!Detay.KayitVarmi)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = "TahakkukDetayId tanımlı değil(TecilTahakkuk.Svc-Kayıt)";
                        return type;
                    }
                }
            }
            // A new application needs at least one new installment. An existing header may be
            // saved with none.
            if (pType.TecilBaslikId == 0 && !(pType.TecilYeniTaksitList.Count > 0))
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Yeni Taksitleri oluşturmadınız(TecilTahakkuk.Svc-Kayıt)";
                return type;
            }
            #endregion
            // The header saved is the one sent in pType.TecilBaslik. For a new application, its
            // BeyanId is filled in below from the new Beyan, and TahakkukKayit later reads BeyanId
            // from this same variable.
            BvkTahakkukTecilBaslikCL TecilBaslikCL = new BvkTahakkukTecilBaslikCL();
            TecilBaslikCL = pType.TecilBaslik;
            using (TransactionScope tr = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionZamani))
            {

                // New application: the Beyan is created first so that the header and the new
                // installment rows have a BeyanId to point at.
                if (pType.TecilBaslikId == 0) // Belediye Tecil İşlemi Için
                {
                    BvkBeyanCL BeyanCL = new BvkBeyanCL();
                    // Fields are set through SetDegisenler, with each assignment's value passed
                    // in. HedefId and DetayKod below are the only two fields set without it.
                    BeyanCL.SetDegisenler(BeyanCL.Id = 0);
                    BeyanCL.SetDegisenler(BeyanCL.BeyanTipi = new GelirBeyanTipleri().BeyanTipi_Tecil);
                    BeyanCL.SetDegisenler(BeyanCL.SicilId = pType.SicilId);
                    BeyanCL.SetDegisenler(BeyanCL.BeyanSekli = (int)Kent.Common.Enums.BvkBeyanSekliEnum.Sicilden);
                    BeyanCL.SetDegisenler(BeyanCL.BolgeId = pType.BolgeId);
                    // BeyanSira is the last sequence for the same region, form, Sicil and Beyan
                    // type, plus one; the fourth argument is passed as 0. Example: a last sequence
                    // of 4 gives 5.
                    long BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(BeyanCL.BolgeId, BeyanCL.BeyanSekli, BeyanCL.SicilId, 0, BeyanCL.BeyanTipi) + 1;
                    BeyanCL.SetDegisenler(BeyanCL.BeyanSira = BeyanSira);
                    BeyanCL.SetDegisenler(BeyanCL.BeyanTarihi = pType.TecilBaslik.BasvuruTarihi);
                    BeyanCL.SetDegisenler(BeyanCL.KabulTarihi = pType.TecilBaslik.BasvuruTarihi);
                    BeyanCL.SetDegisenler(BeyanCL.Aciklama = pType.TecilBaslik.Aciklama);
                    BeyanCL.SetDegisenler(BeyanCL.DosyaNo = 0);
                    BeyanCL.SetDegisenler(BeyanCL.BeyanVerilisSekli = (int)KomutVar.GelirBeyanVerilisSekli.Vergileme);
                    BeyanCL.SetDegisenler(BeyanCL.LinkId = pType.ServisKontrol.LinkNo);
                    BeyanCL.SetDegisenler(BeyanCL.IlkKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    BeyanCL.SetDegisenler(BeyanCL.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    BeyanCL.SetDegisenler(BeyanCL.LogIslemNo = LogIslemNo);
                    BeyanCL.HedefId = BeyanCL.SicilId;
                    BeyanCL.DetayKod = 0;
                    // Kayit returns the saved Beyan. If KayitEdildimi is false, the call ends with
                    // its SonucAciklama and nothing written so far is kept.
                    BeyanCL = new BvkBeyanCI().Kayit(BeyanCL, pType.ServisKontrol);
                    if (!BeyanCL.KayitEdildimi)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = BeyanCL.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }
                    TecilBaslikCL.SetDegisenler(TecilBaslikCL.BeyanId = BeyanCL.Id);
                }

                // The log number is set before the header is saved, so the header row carries the
                // same LOGISLEMNO as the rest of this call's rows.
                TecilBaslikCL.SetDegisenler(TecilBaslikCL.LogIslemNo = LogIslemNo);
                // From here on, type.TecilBaslik is the saved header. Its Id is what every later
                // row and SQL statement refers to.
                type.TecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikKayit(TecilBaslikCL, pType.ServisKontrol);
                if (!type.TecilBaslik.KayitEdildimi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                    tr.Dispose();
                    return type;
                }

                // Type 7 sets ONAYDURUMU to 1 on the EMOBBASVURU7256 row with EMobilDilekceId,
                // which drops that row from EMobilDilekceListe. The update runs whatever
                // EMobilDilekceId holds. A database error ends the call, but the message reported
                // is the header's SonucAciklama, not the error text.
                if (pType.TecilTipi == 7)
                {
                    try
                    {
                        string cmd = @"UPDATE EMOBBASVURU7256
                                        SET ONAYDURUMU=1,
                                        LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + @",
                                        SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                                        SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"
                                        WHERE ID = " + pType.EMobilDilekceId.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(cmd);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }
                }
                // Types 8 and above, 10 included, set ONAYDURUMU to 1 in EMOBBASVURU7326 the same
                // way.
                if(pType.TecilTipi >= 8)
                {
                    try
                    {
                        string cmd = @"UPDATE EMOBBASVURU7326
                                        SET ONAYDURUMU=1,
                                        LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + @",
                                        SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                                        SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"
                                        WHERE ID = " + pType.EMobilDilekceId.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(cmd);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }
                }

                string cmdTecilEskiKayit = "";


                #region Teminatlar
                // Types 1 and 10 replace all BVKTAHAKKUKTECILTEMINAT rows of the header. The
                // existing rows are first stamped with this call's log number and user, then
                // deleted, then rebuilt with one row per TecilTeminatList item. Database errors in
                // this block report the exception's own message.
                if (pType.TecilTipi==1 || pType.TecilTipi==10)
                {
                    try
                    {
                        cmdTecilEskiKayit =
                            @"UPDATE BVKTAHAKKUKTECILTEMINAT
                                    SET 
                                    LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + @",
                                    SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                                    SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"
                                    WHERE BVKTAHAKKUKTECILBASLIKID = " + type.TecilBaslik.Id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(cmdTecilEskiKayit);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = ex.Message;
                        tr.Dispose();
                        return type;
                    }
                    /* Teminat Kayıtlarını Silme */
                    try
                    {
                        cmdTecilEskiKayit = "Delete From BVKTAHAKKUKTECILTEMINAT WHERE BVKTAHAKKUKTECILBASLIKID = " + type.TecilBaslik.Id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(cmdTecilEskiKayit);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = ex.Message;
                        tr.Dispose();
                        return type;
                    }

                    /* Teminatları Yaz */
                    int sira = 0;
                    // DETAYSIRA counts from 1 in list order, so the third item gets 3. Together
                    // with the header id, it forms the key columns given to VtDorlezaId, and the
                    // remaining columns are passed as values. An empty TecilTeminatList leaves the
                    // header with no rows.
                    foreach (TecilTahakkukTeminatlar item in pType.TecilTeminatList)
                    {
                        sira++;
                        KentIdReturn IdReturn = new KentIdReturn();
                        IdReturn = VtIslem.VtDorlezaId("BVKTAHAKKUKTECILTEMINAT",
                            new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                            new List<KentColumn>() { new KentColumn() { ColAd = "BVKTAHAKKUKTECILBASLIKID", ColValue = type.TecilBaslik.Id },
                        new KentColumn() { ColAd = "DETAYSIRA", ColValue = sira } 
                        }, new List<KentColumn>() { new KentColumn() { ColAd = "TURUOZELLIK", ColValue = item.TurOzellik },
                        new KentColumn() { ColAd = "TUTAR", ColValue = item.Tutar },
                        new KentColumn() { ColAd = "BULUNDUGUYER", ColValue = item.BulunduguYer },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = LogIslemNo }

                        });
                    }
                }
                #endregion
                string Sonuc = "";
                // Everything from here to the distribution step runs only when TecilDetayList has
                // items, and that includes writing the new installment rows. With an empty list,
                // the transaction commits after the header and BVKTAHAKKUKTECILTEMINAT steps.
                if (pType.TecilDetayList.Count > 0)
                {
                    foreach (BvkTahakkukTecilDetayCL item in pType.TecilDetayList)
                    {
                        // Every detail item gets this call's log number before it is saved.
                        item.SetDegisenler(item.LogIslemNo = LogIslemNo);
                    }

                    // Saves the detail rows under the saved header id. These helpers report
                    // failure as a non-empty string, and any such string ends the call.
                    Sonuc = new BvkTahakkukTecilCI().TahakkukTecilDetayKayit(type.TecilBaslik.Id, pType.TecilDetayList, pType.ServisKontrol); // Tecil Detay Kayıt
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                    Sonuc = "";
                    /* Tecil Baslik Için Kayıt Hareketi Olmusmu Bunu Iptal Hareketi Olarak Kaydediyoruz */
                    foreach (BvkTahakkukTecilDetayCL item in pType.TecilDetayList)
                    {
                        item.SetDegisenler(item.LogIslemNo = LogIslemNo);
                    }

                    // A second pass over the same list, through
                    // TecilTahakkukCI.TahakkukTecilliYapKayit and under the same header id. A
                    // non-empty result ends the call as well.
                    Sonuc = new TecilTahakkukCI().TahakkukTecilliYapKayit(type.TecilBaslik.Id, pType.TecilDetayList, pType.ServisKontrol);
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                    // The year comes from ServisKontrol.SistemTarih, not from the application
                    // date. IslemNo becomes the last number for that year plus one.
                    int Yil = pType.ServisKontrol.SistemTarih.KentDateYil();
                    long IslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yil) + 1; // Iptal Baslik Tablosuna yazarken islemno bulunmali..

                    // Every date on the Iptal header comes from the application date. The header
                    // is created with OnayDurumu 1 and with the requesting user as
                    // OnayKullaniciId.
                    BvkTahakkukIptalBaslikCL IptalBaslik = new BvkTahakkukIptalBaslikCL();
                    IptalBaslik.SetDegisenler(IptalBaslik.Id = 0);
                    IptalBaslik.SetDegisenler(IptalBaslik.Yili = Yil);
                    IptalBaslik.SetDegisenler(IptalBaslik.IslemNo = IslemNo);
                    GelirBolumleri GelirBolumSabit = new GelirBolumleri();
                    IptalBaslik.SetDegisenler(IptalBaslik.BolumTipi = GelirBolumSabit.BolumTipi_GenThk);
                    IptalBaslik.SetDegisenler(IptalBaslik.SicilId = pType.SicilId);
                    IptalBaslik.SetDegisenler(IptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi));
                    IptalBaslik.SetDegisenler(IptalBaslik.IptalAciklama = ObjeDonustur.KentString(pType.TecilBaslik.Aciklama));
                    IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi));
                    IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeVtTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi));
                    IptalBaslik.SetDegisenler(IptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                    IptalBaslik.SetDegisenler(IptalBaslik.KayitVarmi = false);
                    IptalBaslik.SetDegisenler(IptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi));
                    IptalBaslik.SetDegisenler(IptalBaslik.OnayVtTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi));
                    IptalBaslik.SetDegisenler(IptalBaslik.OnayDurumu = 1);
                    IptalBaslik.SetDegisenler(IptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                    IptalBaslik.SetDegisenler(IptalBaslik.LogIslemNo = LogIslemNo);

                    BvkTahakkukIptalBaslikCL IptalReturn = new BvkTahakkukIptalBaslikCL();
                    // TahakkukIptalBaslikKayit returns the saved Iptal header, and its Id links
                    // each Iptal detail built below.
                    IptalReturn = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(IptalBaslik, pType.ServisKontrol);
                    if (!IptalReturn.KayitEdildimi)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = IptalReturn.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }

                    #region IPTAL DETAY

                    // One Iptal detail is built per old debt row, with Iptal amounts equal to the
                    // debt amounts. Example: BorcTutar 100, BorcKdv 18 and BorcToplam 118 give
                    // IptalTutar 100, IptalKdv 18 and IptalToplam 118. Each detail also carries
                    // the tecil header id.
                    List<BvkTahakkukIptalDetayCL> IptalDetayList = new List<BvkTahakkukIptalDetayCL>(); // Iptal Detay Kaydetmeleri..
                    foreach (BvkTahakkukTecilDetayCL item in pType.TecilDetayList)
                    {
                        BvkTahakkukIptalDetayCL IptalDetay = new BvkTahakkukIptalDetayCL();
                        IptalDetay.SetDegisenler(IptalDetay.Id = 0);
                        IptalDetay.SetDegisenler(IptalDetay.Yili = Yil);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukIptalBaslikId = IptalReturn.Id);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukDetayId = item.TahakkukDetayId);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukAciklama = item.Aciklama);
                        IptalDetay.SetDegisenler(IptalDetay.BorcTutar = item.BorcTutar);
                        IptalDetay.SetDegisenler(IptalDetay.BorcKdv = item.BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.BorcToplam = item.BorcToplam);
                        IptalDetay.SetDegisenler(IptalDetay.IptalTutar = item.BorcTutar);
                        IptalDetay.SetDegisenler(IptalDetay.IptalKdv = item.BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.IptalToplam = item.BorcToplam);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukTecilBaslikId = type.TecilBaslik.Id);
                        IptalDetay.SetDegisenler(IptalDetay.LogIslemNo = LogIslemNo);
                        IptalDetayList.Add(IptalDetay);
                    }

                    Sonuc = "";
                    // All Iptal details are saved in one call with the year and the Iptal header
                    // id; a non-empty result ends the call.
                    Sonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(Yil, IptalReturn.Id, IptalDetayList, pType.ServisKontrol);
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                    #endregion

                    /* Tecil Baslik Için Kayıt Hareketi Olmusmu Bunu Iptal Hareketi Olarak Bitisi */
                    if (pType.TecilYeniTaksitList.Count > 0)
                    {
                        List<BvkTahakkukDetayCL> DetayList = new List<BvkTahakkukDetayCL>();
                        BvkTahakkukDetayCL Detay = new BvkTahakkukDetayCL();
                        foreach (TecilTahakkukYeniTaksitler item in pType.TecilYeniTaksitList)
                        {
                            Detay = new BvkTahakkukDetayCL();
                            Detay.SetDegisenler(Detay.Id = 0);
                            Detay.SetDegisenler(Detay.TahakkukBaslikId = 0);
                            Detay.SetDegisenler(Detay.VergiKalemiId = TecilGenel.VergiKalemiIdTecil); // Tecil Idsi
                            Detay.SetDegisenler(Detay.VadeTarihi = item.VadeTarihi);
                            Detay.SetDegisenler(Detay.TahakkukSira = 0);
                            Detay.SetDegisenler(Detay.BeyanAltSira = 1);
                            // Yili is the system year for every installment row, not the year of
                            // its due date.
                            Detay.SetDegisenler(Detay.Yili = Yil);
                            Detay.SetDegisenler(Detay.TaksitNo = item.TaksitNo);
                            Detay.SetDegisenler(Detay.Matrah = item.Tutar);
                            Detay.SetDegisenler(Detay.Muafiyet = 0);
                            Detay.SetDegisenler(Detay.NetMatrah = item.Tutar);
                            Detay.SetDegisenler(Detay.Vergi = item.Tutar);
                            Detay.SetDegisenler(Detay.Tutar = item.Tutar);
                            Detay.SetDegisenler(Detay.Kdv = 0);
                            Detay.SetDegisenler(Detay.Toplam = item.Tutar);
                            Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);
                            DetayList.Add(Detay);
                            #region Teminat Bobum Parası icin eklemek için
                            // Only types 1 and 10 get TecilFaizi rows; a TecilFaizi sent with any
                            // other type is ignored.
                            if ((pType.TecilTipi == 1 || pType.TecilTipi == 10) && item.TecilFaizi > 0)
                            {
                                Detay = new BvkTahakkukDetayCL();
                                Detay.SetDegisenler(Detay.Id = 0);
                                Detay.SetDegisenler(Detay.TahakkukBaslikId = 0);
                                Detay.SetDegisenler(Detay.VergiKalemiId = TecilGenel.VergiKalemiIdTecilFaizi);
                                Detay.SetDegisenler(Detay.VadeTarihi = item.VadeTarihi);
                                Detay.SetDegisenler(Detay.TahakkukSira = 0);
                                Detay.SetDegisenler(Detay.BeyanAltSira = 1);
                                Detay.SetDegisenler(Detay.Yili = Yil);
                                Detay.SetDegisenler(Detay.TaksitNo = item.TaksitNo);
                                Detay.SetDegisenler(Detay.Matrah = item.TecilFaizi);
                                Detay.SetDegisenler(Detay.Muafiyet = 0);
                                Detay.SetDegisenler(Detay.NetMatrah = item.TecilFaizi);
                                Detay.SetDegisenler(Detay.Vergi = item.TecilFaizi);
                                Detay.SetDegisenler(Detay.Tutar = item.TecilFaizi);
                                Detay.SetDegisenler(Detay.Kdv = 0);
                                Detay.SetDegisenler(Detay.Toplam = item.TecilFaizi);
                                Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);
                                DetayList.Add(Detay);
                            }
                            #endregion

                            #region Teminat TEFE UFE icin eklemek için
                            // Only types 2 to 9 get TecilTefeUfe rows; a TecilTefeUfe sent with
                            // type 1 or 10 is ignored.
                            if ((pType.TecilTipi == 2 || pType.TecilTipi == 3 || pType.TecilTipi == 4 ||
                                pType.TecilTipi == 5 || pType.TecilTipi == 6 || pType.TecilTipi == 7 ||
                                pType.TecilTipi == 8 || pType.TecilTipi == 9 ) 
                                && item.TecilTefeUfe > 0)
                            {
                                Detay = new BvkTahakkukDetayCL();
                                Detay.SetDegisenler(Detay.Id = 0);
                                Detay.SetDegisenler(Detay.TahakkukBaslikId = 0);
                                Detay.SetDegisenler(Detay.VergiKalemiId = TecilGenel.VergiKalemiIdTecilTefeUfe);
                                Detay.SetDegisenler(Detay.VadeTarihi = item.VadeTarihi);
                                Detay.SetDegisenler(Detay.TahakkukSira = 0);
                                Detay.SetDegisenler(Detay.BeyanAltSira = 1);
                                Detay.SetDegisenler(Detay.Yili = Yil);
                                Detay.SetDegisenler(Detay.TaksitNo = item.TaksitNo);
                                Detay.SetDegisenler(Detay.Matrah = item.TecilTefeUfe);
                                Detay.SetDegisenler(Detay.Muafiyet = 0);
                                Detay.SetDegisenler(Detay.NetMatrah = item.TecilTefeUfe);
                                Detay.SetDegisenler(Detay.Vergi = item.TecilTefeUfe);
                                Detay.SetDegisenler(Detay.Tutar = item.TecilTefeUfe);
                                Detay.SetDegisenler(Detay.Kdv = 0);
                                Detay.SetDegisenler(Detay.Toplam = item.TecilTefeUfe);
                                Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);
                                DetayList.Add(Detay);
                            }
                            #endregion
                        }
                        Sonuc = "";
                        int IslemTuru = 1; // Ekleme
                        // All rows go to TahakkukKayit in one call, as additions (IslemTuru 1)
                        // under the header's Beyan and dated on the application date.
                        DateTime? TahakkukTarihi = ObjeDonustur.KentDate(pType.TecilBaslik.BasvuruTarihi);

                        Sonuc = new BvkTahakkukCI().TahakkukKayit(IslemTuru, TecilBaslikCL.BeyanId, TahakkukTarihi, DetayList, pType.ServisKontrol);
                        if (Sonuc.Length > 0)
                        {
                            type.IslemSonuc = true;
                            type.IslemSonucAciklama = Sonuc;
                            tr.Dispose();
                            return type;
                        }
                    }

                    /* Hiçbir tahakkuk yoksa yani, yapılandırmanın hepsi yapılmışsa artık orda işlem görmesin.. */
                    Sonuc = new TecilTahakkukCI().TecilTahakkuklarinDagilimIslemi(type.TecilBaslik.Id, pType.TecilDetayList, pType.ServisKontrol, LogIslemNo);
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                }
                // Reached only when no step above returned early. Without this call, disposing the
                // scope discards every write.
                tr.Complete();
            }

            // A positive EMobilDilekceId triggers an SMS with fixed text to the Sicil's
            // CepTelefonu. It runs after the scope has closed, so it is not part of the
            // transaction and its outcome cannot undo the save.
            if(pType.EMobilDilekceId > 0)
            {
                SmsIslemiSonucCL smsSonuc = new SmsIslemiSonucCL();
                string smsIcerik = "E-belediye'den yapmış olduğunuz 7440 sayılı kanun kapsamındaki yapılandırma başvurunuz onaylanmıştır.";
                smsSonuc = new SmsIslemleriCI().SmsGonder(smsIcerik, Sicil.CepTelefonu, Sicil.Id, LogIslemNo, (int)KomutVar.SmsIslemOnayCesidi.Login, pType.ServisKontrol);

            }
            return type;
        }
        /// <summary>
        /// Marks an existing tecil header with PESINODEMEYECEVRILDI and records an Iptal with
        /// amounts supplied by the caller. The header and its Beyan must exist. Unlike the other
        /// writers, this method uses a scope with the default TransactionScope options and timeout.
        /// The request's IptalDetayList is used as sent, with no further checks.
        /// </summary>
        public TecilTahakkukType KayitPesinOdeme(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TecilGenelParametreCL TecilGenel = new TecilGenelParametreCI().Oku();
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The header is read by pType.TecilBaslikId; its IslemNo goes into the Iptal text
            // below.
            BvkTahakkukTecilBaslikCL TahakkukTecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pType.TecilBaslikId);
            if (!TahakkukTecilBaslik.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil başlık tanımlı değil(TecilTahakkuk.Svc-KayitPesinOdeme)";
                return type;
            }
            /* Tecil Baslik Kontrol */
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(TahakkukTecilBaslik.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Beyan tanımlı değil(TecilTahakkuk.Svc-KayitPesinOdeme)";
                return type;
            }

            using (TransactionScope tr = new TransactionScope())
            {
                // BVKTAHAKKUKTECILBASLIK Tablosunu da  yapılandırmayı iptal edilmiş olarak işaretle.

                string cmdTecilEskiKayit = "";
                cmdTecilEskiKayit = "";
                // Sets PESINODEMEYECEVRILDI = 1 on the header by pType.TecilBaslikId. An exception
                // from this statement is not caught here: it leaves the using block, which
                // disposes the scope without Complete.
                cmdTecilEskiKayit += " UPDATE BVKTAHAKKUKTECILBASLIK SET ";
                cmdTecilEskiKayit += " PESINODEMEYECEVRILDI = 1, ";
                cmdTecilEskiKayit += " LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + ",";
                cmdTecilEskiKayit += " SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + ",";
                cmdTecilEskiKayit += " SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle();
                cmdTecilEskiKayit += " WHERE ID = " + pType.TecilBaslikId.SqlKolonEkle();
                VtIslem.ExecuteNonQuery(cmdTecilEskiKayit);

                int Yil = pType.ServisKontrol.SistemTarih.KentDateYil();
                // The Iptal text names the header's IslemNo; a header numbered 15 gives text
                // starting "Sicile ait 15 nolu".
                string Aciklama = "Sicile ait " + ObjeDonustur.KentString(TahakkukTecilBaslik.IslemNo) + " nolu tecil işleminde peşin ödemeye çevirmeden dolayı";
                long IslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yil) + 1; // Iptal Baslik Tablosuna yazarken islemno bulunmali..

                // Dates on this Iptal header come from ServisKontrol.SistemTarih, while TecilKayit
                // takes them from the application date.
                BvkTahakkukIptalBaslikCL IptalBaslik = new BvkTahakkukIptalBaslikCL();
                IptalBaslik.SetDegisenler(IptalBaslik.Id = 0);
                IptalBaslik.SetDegisenler(IptalBaslik.Yili = Yil);
                IptalBaslik.SetDegisenler(IptalBaslik.IslemNo = IslemNo);
                GelirBolumleri GelirBolumSabit = new GelirBolumleri();
                IptalBaslik.SetDegisenler(IptalBaslik.BolumTipi = GelirBolumSabit.BolumTipi_GenThk);
                IptalBaslik.SetDegisenler(IptalBaslik.SicilId = pType.SicilId);
                IptalBaslik.SetDegisenler(IptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.IptalAciklama = (Aciklama));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.KayitVarmi = false);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayDurumu = 1);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.LogIslemNo = LogIslemNo);

                BvkTahakkukIptalBaslikCL IptalReturn = new BvkTahakkukIptalBaslikCL();
                IptalReturn = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(IptalBaslik, pType.ServisKontrol);
                // A failed Iptal header ends the call, and the PESINODEMEYECEVRILDI update made
                // just before is rolled back with it.
                if (!IptalReturn.KayitEdildimi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = IptalReturn.SonucAciklama;
                    tr.Dispose();
                    return type;
                }
                #region IPTAL DETAY

                List<BvkTahakkukIptalDetayCL> IptalDetayList = new List<BvkTahakkukIptalDetayCL>(); // Iptal Detay Kaydetmeleri..
                BvkTahakkukIptalDetayCL IptalDetay;
                // Copies each requested Iptal line with a fixed TahakkukAciklama and the caller's
                // own Iptal amounts. Unlike TecilKayit, a line may therefore cancel less than its
                // debt. An empty list still reaches TahakkukIptalDetayKayit.
                foreach (BvkTahakkukIptalDetayCL item in pType.IptalDetayList)
                {
                    IptalDetay = new BvkTahakkukIptalDetayCL();
                    IptalDetay.SetDegisenler(IptalDetay.Id = 0);
                    IptalDetay.SetDegisenler(IptalDetay.Yili = Yil);
                    IptalDetay.SetDegisenler(IptalDetay.TahakkukIptalBaslikId = IptalReturn.Id);
                    IptalDetay.SetDegisenler(IptalDetay.TahakkukDetayId = item.TahakkukDetayId);
                    IptalDetay.SetDegisenler(IptalDetay.TahakkukAciklama = "Tecil Faizi");
                    IptalDetay.SetDegisenler(IptalDetay.BorcTutar = item.BorcTutar);
                    IptalDetay.SetDegisenler(IptalDetay.BorcKdv = item.BorcKdv);
                    IptalDetay.SetDegisenler(IptalDetay.BorcToplam = item.BorcToplam);
                    IptalDetay.SetDegisenler(IptalDetay.IptalTutar = item.IptalTutar);
                    IptalDetay.SetDegisenler(IptalDetay.IptalKdv = item.IptalKdv);
                    IptalDetay.SetDegisenler(IptalDetay.IptalToplam = item.IptalToplam);
                    IptalDetay.SetDegisenler(IptalDetay.TahakkukTecilBaslikId = pType.TecilBaslikId);
                    IptalDetay.SetDegisenler(IptalDetay.LogIslemNo = LogIslemNo);
                    IptalDetayList.Add(IptalDetay);
                }

                string Sonuc = "";
                Sonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(Yil, IptalReturn.Id, IptalDetayList, pType.ServisKontrol);
                if (Sonuc.Length > 0)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = Sonuc;
                    tr.Dispose();
                    return type;
                }
                #endregion
                tr.Complete();
            }
            return type;
        }
        /// <summary>
        /// Hands a header to TecilTahakkukCI.TecilIptal after setting ONAYDURUMU to 0 on its
        /// EMOBBASVURU7256 row. The header and its Beyan must exist. The reset runs whatever
        /// Emobbasvuru7256Id holds, whereas YapilandirmaKayitIptal runs it only for ids above zero.
        /// </summary>
        public TecilTahakkukType TecilIptal(TecilTahakkukType pType)
        {
            TimeSpan TransactionZamani = new TimeSpan(0, 10, 0);
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            TecilGenelParametreCL TecilGenel = new TecilGenelParametreCI().Oku();

            BvkTahakkukTecilBaslikCL TahakkukTecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pType.TecilBaslikId);
            if (!TahakkukTecilBaslik.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil başlık tanımlı değil(TecilTahakkuk.Svc-TecilIptal)";
                return type;
            }
            /* Tecil Baslik Kontrol */
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(TahakkukTecilBaslik.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Beyan tanımlı değil(TecilTahakkuk.Svc-TecilIptal)";
                return type;
            }
            using (TransactionScope tr = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionZamani))
            {
                string Sonuc;
                try
                {
                    string cmd = $@"UPDATE EMOBBASVURU7256
                                        SET ONAYDURUMU=0,
                                        LOGISLEMNO = {LogIslemNo.SqlKolonEkle()},
                                        SONKAYITKULLANICIID = {pType.ServisKontrol.KullaniciId.SqlKolonEkle()},
                                        SONKAYITTARIHI = {pType.ServisKontrol.SistemTarih.SqlKolonEkle()}
                                        WHERE ID = {TahakkukTecilBaslik.Emobbasvuru7256Id.SqlKolonEkle()}";
                    VtIslem.ExecuteNonQuery(cmd);
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                    tr.Dispose();
                    return type;
                }
                // The header object carries this call's log number into
                // TecilTahakkukCI.TecilIptal. A non-empty result means failure and rolls back the
                // ONAYDURUMU reset as well.
                TahakkukTecilBaslik.SetDegisenler(TahakkukTecilBaslik.LogIslemNo = LogIslemNo);
                Sonuc = new TecilTahakkukCI().TecilIptal(TahakkukTecilBaslik, pType.ServisKontrol);
                if (Sonuc.Length > 0)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = Sonuc;
                    tr.Dispose();
                    return type;
                }
                tr.Complete();
            }
            return type;
        }
        /// <summary>
        /// Builds the YENIDETAY table: one row per old debt that still has an amount outstanding
        /// under the header. The header id is formatted through SqlKolonEkle into the three {0}
        /// places of the query.
        /// </summary>
        public TecilTahakkukType PesinOdemeYeniDetayOku(TecilTahakkukType pType) //Peşin ödemeye çevirme kısmında muhatabın yeni taksit dağılımını oku
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string cmd = "";
            // The query joins two branches with UNION ALL. For old debts whose vergi kalemi is not
            // 100, 101 or 102, KALANTOPLAM sums the installment shares that have no receipt under
            // a header with IPTALDURUMU 0. For those three ids, it is all shares minus half of the
            // shares that do have such a receipt. Example: shares of 300 with 100 receipted give
            // 300 - 100/2 = 250. SIRA numbers the rows in the same order as the final ORDER BY.
            cmd = string.Format(@"SELECT ROW_NUMBER() OVER (ORDER BY BEYANTIPI,SICILBEYANSIRA,VADEYILI,TAKSITNO,VERGIADI) AS SIRA, ACIKLAMA, VADETARIHI,
                        KALANTOPLAM, VERGIADI, SICILBEYANSIRA, VADEYILI, TAKSITNO, BEYANTIPI
                        FROM ( SELECT TD.VERGIADI||'-'||TD.SICILBEYANSIRA||'-'||TD.VADEYILI||'-'||TD.TAKSITNO AS ACIKLAMA, TD.VADETARIHI,
                                TECIL.KALANTOPLAM, TD.VERGIADI, TD.SICILBEYANSIRA, TD.VADEYILI, TD.TAKSITNO, TD.BEYANTIPI
                                FROM (SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,SUM(TTTD.TOPLAM) AS KALANTOPLAM
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                    FROM BVKTAHSILATMAKBUZDETAY D 
                                                    LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                    WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                        WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0} AND TMD.BVKTAHAKKUKDETAYID IS NULL
                                        AND NOT EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                        AND SBTVERGIKALEMIID IN (100,101,102))
                                        GROUP BY BVKTAHAKKUKDETAYESKIBORCID) TECIL
                                INNER JOIN V_BVKTAHAKKUKDETAY TD ON TECIL.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID
                                UNION ALL
                                SELECT TD.VERGIADI||'-'||TD.SICILBEYANSIRA||'-'||TD.VADEYILI||'-'||TD.TAKSITNO AS ACIKLAMA, TD.VADETARIHI,
                                TECIL.KALANTOPLAM, TD.VERGIADI, TD.SICILBEYANSIRA, TD.VADEYILI, TD.TAKSITNO, TD.BEYANTIPI
                                FROM (SELECT BVKTAHAKKUKDETAYESKIBORCID, SUM(KALANTOPLAM)-(SUM(TAHSILAT)/2) AS KALANTOPLAM
                                            FROM (SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,SUM(TTTD.TOPLAM) AS KALANTOPLAM,0 AS TAHSILAT
                                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                                    LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                                FROM BVKTAHSILATMAKBUZDETAY D 
                                                                LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                                WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                                    WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0}
                                                    AND EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                                                    AND SBTVERGIKALEMIID IN (100,101,102))
                                                    GROUP BY BVKTAHAKKUKDETAYESKIBORCID
                                                    UNION ALL 
                                                    SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,0 AS KALANTOPLAM,SUM(TTTD.TOPLAM) AS TAHSILAT
                                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                                    LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                                FROM BVKTAHSILATMAKBUZDETAY D 
                                                                LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                                WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                                    WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0} AND TMD.BVKTAHAKKUKDETAYID IS NOT NULL
                                                    AND EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                                                    AND SBTVERGIKALEMIID IN (100,101,102))
                                                    GROUP BY BVKTAHAKKUKDETAYESKIBORCID)
                                            GROUP BY BVKTAHAKKUKDETAYESKIBORCID) TECIL
                                INNER JOIN V_BVKTAHAKKUKDETAY TD ON TECIL.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID)
                                ORDER BY BEYANTIPI,SICILBEYANSIRA,VADEYILI,TAKSITNO,VERGIADI", pType.TecilBaslikId.SqlKolonEkle());

            // Each row's ACIKLAMA is VERGIADI, SICILBEYANSIRA, VADEYILI and TAKSITNO joined by
            // hyphens, so it names the old debt in one piece of text.
            DataTable tbl = VtIslem.ExecuteReader(cmd);
            tbl.TableName = "YENIDETAY";
            type.GridListe.Tables.Add(tbl);
            return type;
        }
        /// <summary>
        /// Returns a coefficient for pType.Yil and pType.Ay from a type-specific TecilTahakkukCI
        /// method. Types 2 to 7 each have one; any other type, including 1 and 8 to 10, returns
        /// KatSayi 0.
        /// </summary>
        public TecilTahakkukType PesinOdemeKatSayiOku(TecilTahakkukType pType)
        {
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            decimal KatSayi = 0;
            if (pType.TecilTipi == 2)
                KatSayi = new TecilTahakkukCI().Yapilandirma2011Katsayi(pType.Yil, pType.Ay);
            // UFE_2011 ;
            if (pType.TecilTipi == 3)
                KatSayi = new TecilTahakkukCI().Yapilandirma2014Katsayi(pType.Yil, pType.Ay);
            // UFE_2014 ;
            if (pType.TecilTipi == 4)
                KatSayi = new TecilTahakkukCI().Yapilandirma2016Katsayi(pType.Yil, pType.Ay);
            // Yapılandırma 2016 ;
            if (pType.TecilTipi == 5)
                KatSayi = new TecilTahakkukCI().Yapilandirma2017Katsayi(pType.Yil, pType.Ay);
            // Yapılandırma 2017 ;
            if (pType.TecilTipi == 6)
                KatSayi = new TecilTahakkukCI().Yapilandirma2018Katsayi(pType.Yil, pType.Ay);
            // Yapılandırma 2018 ;
            if (pType.TecilTipi == 7)
                KatSayi = new TecilTahakkukCI().Yapilandirma2020Katsayi(pType.Yil, pType.Ay);
            // Yapılandırma 2020 ;
            type.KatSayi = KatSayi;
            return type;
        }
        /// <summary>
        /// Reverses an application and rebuilds the debts it replaced. After its checks, it totals
        /// collections on the installment rows. Then, in one transaction, it resets ONAYDURUMU on
        /// linked EMOBBASVURU rows and cancels in full every V_BVKBORC row of the Beyan. Next it
        /// writes each original debt back under its own Beyan, minus the part already paid through
        /// installments. Last, it sets BASVURUIPTAL on the header. YapilandirmaKayitGeriAl reverses
        /// this.
        /// </summary>
        public TecilTahakkukType YapilandirmaKayitIptal(TecilTahakkukType pType)
        {
            TimeSpan TransactionZamani = new TimeSpan(0, 10, 0);
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            TecilGenelParametreCL TecilGenel = new TecilGenelParametreCI().Oku();
            // These are the ids under which TecilKayit writes installment, TecilFaizi and
            // TecilTefeUfe rows. Rows under them are excluded when the original debts are read
            // back below.
            long TecilVergiKalemiId = TecilGenel.VergiKalemiIdTecil;
            long FaizVergiKalemiId = TecilGenel.VergiKalemiIdTecilFaizi;
            long TefeUfeVergiKalemiId = TecilGenel.VergiKalemiIdTecilTefeUfe;
            string Sql = "";
            #region Tecil Kontroller
            if (pType.TecilTipi != 1 && pType.TecilTipi != 2 && pType.TecilTipi != 3 && pType.TecilTipi != 4 && pType.TecilTipi != 5 && pType.TecilTipi != 6 && pType.TecilTipi != 7 && pType.TecilTipi != 8 && pType.TecilTipi != 9 && pType.TecilTipi != 10)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil tipi(1/2/3/4/5/6/7/8/9) olmak zorundadır(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            BvkSicilCL Sicil = new BvkSicilCI().OkuId(pType.SicilId);
            if (!Sicil.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Sicil tanımlı değil(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            // The header is found by type, Sicil id and process number, but the later queries and
            // the final update use pType.TecilBaslikId. That id must therefore name this same
            // header.
            BvkTahakkukTecilBaslikCL Tecil = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuKey(pType.TecilTipi, pType.SicilId, pType.IslemNo);
            if (!Tecil.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil başlık tanımlı değil(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            if (pType.BeyanId != Tecil.BeyanId) // Farklı beyan ile istek geldiğinde iptal etme.
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil başlık beyan farklı(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            // A header already flagged BASVURUIPTAL = 1 is refused, so the rebuild cannot run
            // twice on one header.
            if (Tecil.BasvuruIptal == 1)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Tecil farklı bir yerde zaten iptal edilmiş!(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            // The Beyan read here is the caller's BeyanId, which the check above has already
            // matched to the header's.
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Beyan tanımlı değil(TecilTahakkukSV.Svc-PesinOdemeyeCevirme)";
                return type;
            }
            #endregion
            // Reads the Beyan's rows under VergiKalemiIdTecil and adds a TAHSILAT column with each
            // row's collected total from V_BVKTAHAKKUKTAHSILATDETAY. This runs before the
            // transaction; the rebuild below uses TAHSILAT to decide which installments count as
            // paid.
            Sql = @" SELECT BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM
                              FROM V_BVKTAHAKKUKDETAY 
                              WHERE BVKBEYANID = " + pType.BeyanId.SqlKolonEkle() + @"
                                    AND SBTVERGIKALEMIID = " + TecilVergiKalemiId.SqlKolonEkle();
            DataTable TecilDetayTablo = VtIslem.ExecuteReader(Sql);

            TecilDetayTablo.Columns.Add("TAHSILAT", typeof(decimal));
            decimal TaksitliTahsilat = 0;
            foreach (DataRow Row in TecilDetayTablo.Rows)
            {
                long DetayEskiId = Row["BVKTAHAKKUKDETAYID"].KentLong();
                Sql = @"SELECT SUM(TAHSILATTOPLAM) AS TAHSILAT
                                 FROM V_BVKTAHAKKUKTAHSILATDETAY
                                 WHERE BVKTAHAKKUKDETAYID = " + DetayEskiId.SqlKolonEkle();
                decimal DetayTahsilat = VtIslem.ExecuteScalar(Sql).KentDecimal();
                Row["TAHSILAT"] = DetayTahsilat;
                TaksitliTahsilat = TaksitliTahsilat + DetayTahsilat;
            }

            using (TransactionScope tr = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionZamani))
            {
                string EskiTecilCmd;
                // ONAYDURUMU goes back to 0 only for EMOBBASVURU ids the header holds above zero,
                // which brings those rows back into EMobilDilekceListe.
                if (Tecil.Emobbasvuru7256Id > 0)
                {
                    try
                    {
                        EskiTecilCmd = $@"UPDATE EMOBBASVURU7256
                                        SET ONAYDURUMU=0,
                                        LOGISLEMNO = {LogIslemNo.SqlKolonEkle()},
                                        SONKAYITKULLANICIID = {pType.ServisKontrol.KullaniciId.SqlKolonEkle()},
                                        SONKAYITTARIHI = {pType.ServisKontrol.SistemTarih.SqlKolonEkle()}
                                        WHERE ID = {Tecil.Emobbasvuru7256Id.SqlKolonEkle()}";
                        VtIslem.ExecuteNonQuery(EskiTecilCmd);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }
                }

                if (Tecil.Emobbasvuru7326Id > 0)
                {
                    try
                    {
                        EskiTecilCmd = $@"UPDATE EMOBBASVURU7326
                                        SET ONAYDURUMU=0,
                                        LOGISLEMNO = {LogIslemNo.SqlKolonEkle()},
                                        SONKAYITKULLANICIID = {pType.ServisKontrol.KullaniciId.SqlKolonEkle()},
                                        SONKAYITTARIHI = {pType.ServisKontrol.SistemTarih.SqlKolonEkle()}
                                        WHERE ID = {Tecil.Emobbasvuru7326Id.SqlKolonEkle()}";
                        VtIslem.ExecuteNonQuery(EskiTecilCmd);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = type.TecilBaslik.SonucAciklama;
                        tr.Dispose();
                        return type;
                    }
                }
                #region BvkTahakkukIptalBaslik Tablosuna kaydet..
                // The text, year and IslemNo of this Iptal header come from the process number and
                // ServisKontrol.SistemTarih.
                string Aciklama = "Sicile ait " + pType.IslemNo.ToString() + " nolu tecil işleminin iptalinden dolayı";
                int Yil = pType.ServisKontrol.SistemTarih.KentDateYil();
                long IslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yil) + 1;
                BvkTahakkukIptalBaslikCL IptalBaslik = new BvkTahakkukIptalBaslikCL();
                IptalBaslik.SetDegisenler(IptalBaslik.Id = 0);
                IptalBaslik.SetDegisenler(IptalBaslik.Yili = Yil);
                IptalBaslik.SetDegisenler(IptalBaslik.IslemNo = IslemNo);
                GelirBolumleri GelirBolumSabit = new GelirBolumleri();
                IptalBaslik.SetDegisenler(IptalBaslik.BolumTipi = GelirBolumSabit.BolumTipi_GenThk);
                IptalBaslik.SetDegisenler(IptalBaslik.SicilId = pType.SicilId);
                IptalBaslik.SetDegisenler(IptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.IptalAciklama = (Aciklama));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.KayitVarmi = false);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayDurumu = 1);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.LogIslemNo = LogIslemNo);

                BvkTahakkukIptalBaslikCL IptalReturn = new BvkTahakkukIptalBaslikCL();
                IptalReturn = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(IptalBaslik, pType.ServisKontrol);
                if (!IptalReturn.KayitEdildimi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = IptalReturn.SonucAciklama;
                    tr.Dispose();
                    return type;
                }
                #endregion
                #region BvkTahakkukIptalDetay Tablosuna kaydet..

                List<BvkTahakkukIptalDetayCL> IptalDetayList = new List<BvkTahakkukIptalDetayCL>(); // Iptal Detay Kaydetmeleri..

                // Every row V_BVKBORC returns for the Beyan is cancelled in full, in installment
                // then vergi kalemi order. Each line is tagged with the header id in
                // TahakkukTecilBaslikTclTksId.
                Sql = @" SELECT V.BVKTAHAKKUKDETAYID, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                             V.VERGIADI, V.TAKSITNO 
                      FROM V_BVKBORC V 
                      WHERE V.BVKBEYANID  = " + pType.BeyanId.SqlKolonEkle() + @"
                      ORDER BY V.TAKSITNO, V.SBTVERGIKALEMIID ";
                DataTable BorcDetayTablo = null;
                BorcDetayTablo = VtIslem.ExecuteReader(Sql);

                if (BorcDetayTablo.Rows.Count > 0)
                {
                    BvkTahakkukIptalDetayCL IptalDetay;
                    for (int i = 0; i < BorcDetayTablo.Rows.Count; i++)
                    {
                        long BorcDetayId = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        decimal BorcTutar = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTUTAR"]);
                        decimal BorcKdv = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCKDV"]);
                        decimal BorcToplam = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTOPLAM"]);
                        string VergiAdi = ObjeDonustur.KentString(BorcDetayTablo.Rows[i]["VERGIADI"]);

                        IptalDetay = new BvkTahakkukIptalDetayCL();
                        IptalDetay.SetDegisenler(IptalDetay.Id = 0);
                        IptalDetay.SetDegisenler(IptalDetay.Yili = Yil);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukIptalBaslikId = IptalReturn.Id);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukDetayId = BorcDetayId);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukAciklama = VergiAdi);
                        IptalDetay.SetDegisenler(IptalDetay.BorcTutar = BorcTutar);
                        IptalDetay.SetDegisenler(IptalDetay.BorcKdv = BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.BorcToplam = BorcToplam);
                        IptalDetay.SetDegisenler(IptalDetay.IptalTutar = BorcTutar);
                        IptalDetay.SetDegisenler(IptalDetay.IptalKdv = BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.IptalToplam = BorcToplam);
                        IptalDetay.SetDegisenler(IptalDetay.LogIslemNo = LogIslemNo);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukTecilBaslikTclTksId = Tecil.Id);
                        IptalDetayList.Add(IptalDetay);
                    }
                }
                string Sonuc = "";
                // TahakkukIptalDetayKayit is called only when at least one line was built.
                if (IptalDetayList.Count > 0)
                {
                    Sonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(Yil, IptalReturn.Id, IptalDetayList, pType.ServisKontrol);
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                }
                #endregion

                #region YAPILANDIRMA Iptali..
                // Reads the original debts recorded in BVKTAHAKKUKTECILDETAY for the header,
                // skipping the three parameter vergi kalemi ids. Each debt comes with its own
                // BVKBEYANID, SUENDEXID and installment number, in due-date order, and becomes one
                // new row below.
                Sql = @"SELECT TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM, TD.BORCGECIKME,
                              TD.TAHAKKUKTARIHI, TD.VADETARIHI, THKB.BVKBEYANID, 
                              TD.BVKTAHAKKUKDETAYID, THKD.SBTVERGIKALEMIID, THKD.TAKSITNO ,THKD.SUENDEXID
                        FROM BVKTAHAKKUKTECILDETAY TD, BVKTAHAKKUKDETAY THKD, BVKTAHAKKUKBASLIK THKB
                        WHERE TD.BVKTAHAKKUKTECILBASLIKID  = " + pType.TecilBaslikId.SqlKolonEkle() + @"
                                AND THKD.SBTVERGIKALEMIID NOT IN ( " + TecilVergiKalemiId + "," +
                                        FaizVergiKalemiId + "," + TefeUfeVergiKalemiId + @")
                                AND TD.BVKTAHAKKUKDETAYID = THKD.ID 
                                AND THKD.BVKTAHAKKUKBASLIKID = THKB.ID 
                        ORDER BY TD.VADETARIHI ";
                BorcDetayTablo = null;
                BorcDetayTablo = VtIslem.ExecuteReader(Sql);
                if (BorcDetayTablo.Rows.Count > 0)
                {
                    for (int i = 0; i < BorcDetayTablo.Rows.Count; i++)
                    {
                        long DetayId = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        // BeyanId here is the original debt's own Beyan, read from
                        // BVKTAHAKKUKBASLIK, and the rebuilt row is saved under it.
                        long BeyanId = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["BVKBEYANID"]);
                        long VergiKalemi = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["SBTVERGIKALEMIID"]);
                        long Endex = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["SUENDEXID"]);
                        DateTime? VadeTarihi = ObjeDonustur.KentDate(BorcDetayTablo.Rows[i]["VADETARIHI"]);
                        // A debt with no valid due date is rebuilt with the system date as its due
                        // date, which also sets its Yili.
                        if (!VadeTarihi.KentIsDate()) VadeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                        int TaksitNo = ObjeDonustur.KentInt(BorcDetayTablo.Rows[i]["TAKSITNO"]);
                        decimal BorcTutar = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTUTAR"]);
                        decimal BorcKdv = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCKDV"]);
                        decimal BorcToplam = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTOPLAM"]);
                        decimal BorcGecikme = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCGECIKME"]);

                        // TecilTutar is the part of this debt covered by paid installments. For
                        // each installment row with TAHSILAT above zero, this debt's whole share
                        // of that installment is added from BVKTAHAKKUKTECILTAKSITDETAY, even if
                        // the installment is only partly collected.
                        decimal TecilTutar = 0;
                        foreach (DataRow Tahsilat in TecilDetayTablo.Rows)
                        {
                            long TecilDetayEskiIsleme = ObjeDonustur.KentLong(Tahsilat["BVKTAHAKKUKDETAYID"]);
                            decimal TahsilatVarmi = ObjeDonustur.KentDecimal(Tahsilat["TAHSILAT"]);
                            if (TahsilatVarmi > 0)
                            {
                                Sql = @"SELECT SUM(TOPLAM) AS TOPLAM
                                     FROM BVKTAHAKKUKTECILTAKSITDETAY
                                     WHERE BVKTAHAKKUKTECILBASLIKID  = " + Tecil.Id.SqlKolonEkle() + @"
                                           AND BVKTAHAKKUKDETAYID = " + TecilDetayEskiIsleme.SqlKolonEkle() + @"
                                           AND BVKTAHAKKUKDETAYESKIBORCID = " + DetayId.SqlKolonEkle();
                                decimal TecilTutar1 = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(Sql));
                                TecilTutar = TecilTutar + TecilTutar1;
                            }
                        }
                        // Iptal Edilen Taksit odennis
                        if (TecilTutar > 0)
                        {
                            decimal TaksitliAnaBorc = BorcTutar;
                            decimal TaksitliKdv = BorcKdv;
                            decimal TaksitliToplam = BorcToplam;
                            decimal TaksitliGecikme = BorcGecikme;
                            // For type 1 the amount compared includes BorcGecikme; every other
                            // type compares BorcToplam alone.
                            decimal Tutar = TaksitliToplam + TaksitliGecikme;
                            if (Tecil.TecilTipi != 1)
                                Tutar = TaksitliToplam;
                            // A debt whose paid shares reach or exceed that amount is not written
                            // back at all.
                            if (Tutar == TecilTutar || TecilTutar > Tutar) // Tamamı taksitlerden ödenmiş borç yeniden yazılmaz
                                continue;
                            // For a partly covered debt, the paid share is spread over principal
                            // and Kdv in proportion. Example: BorcTutar 100, BorcKdv 18 and
                            // BorcToplam 118 on type 2, with TecilTutar 59, give Oran 50. That
                            // makes paid principal 50 and paid Kdv 9, leaving a rebuilt row of 50
                            // + 9 = 59.
                            if (Tutar > 0 && TecilTutar > 0) // Taksitli oranlı borc hesaplaması
                            {
                                decimal Oran = (TecilTutar / Tutar) * 100;
                                if (Oran > 0)
                                {
                                    if (TaksitliAnaBorc > 0)
                                    {
                                        // Principal and Kdv are scaled only when above zero, and
                                        // each is rounded with KentSayiYuvarla using
                                        // YuvarlamaSekli.ToplamaGore.
                                        TaksitliAnaBorc = TaksitliAnaBorc * (Oran / 100);
                                        TaksitliAnaBorc = TaksitliAnaBorc.KentSayiYuvarla(YuvarlamaSekli.ToplamaGore);
                                    }
                                    if (TaksitliKdv > 0)
                                    {
                                        TaksitliKdv = TaksitliKdv * (Oran / 100);
                                        TaksitliKdv = TaksitliKdv.KentSayiYuvarla(YuvarlamaSekli.ToplamaGore);
                                    }
                                    TaksitliToplam = TaksitliAnaBorc + TaksitliKdv;
                                    decimal Fark = 0;
                                    // For types other than 1, any rounding gap between the paid
                                    // total and TecilTutar is moved onto the principal, so the
                                    // paid part equals TecilTutar exactly. Example: if rounding
                                    // gives 33.34 against a TecilTutar of 33.33, the paid
                                    // principal drops by 0.01.
                                    if (Tecil.TecilTipi != 1)
                                    {
                                        if (TaksitliToplam > TecilTutar) // bunda problem var ise çıkan 0.01 TL fark varsa 
                                        {
                                            Fark = TaksitliToplam - TecilTutar;
                                            TaksitliAnaBorc = TaksitliAnaBorc - Fark;
                                            TaksitliToplam = TaksitliAnaBorc + TaksitliKdv;
                                        }
                                        else if (Tecil.TecilTipi != 1 && TaksitliToplam < TecilTutar)
                                        {
                                            Fark = TecilTutar - TaksitliToplam;
                                            TaksitliAnaBorc = TaksitliAnaBorc + Fark;
                                            TaksitliToplam = TaksitliAnaBorc + TaksitliKdv;
                                        }
                                    }
                                    // The rebuilt row keeps only what is left. Its total is
                                    // recomputed as principal plus Kdv, so BorcGecikme is not
                                    // carried into it.
                                    BorcTutar = BorcTutar - TaksitliAnaBorc;
                                    BorcKdv = BorcKdv - TaksitliKdv;
                                    BorcToplam = (BorcTutar + BorcKdv);
                                }
                            }

                        }

                        // Each debt is saved by its own TahakkukKayit call under its original
                        // Beyan, not under pType.BeyanId. Yili comes from the due date,
                        // TahakkukTecilBaslikIdIptGel points at the header, and the system date is
                        // used as the tahakkuk date. A failure on any debt rolls back all earlier
                        // ones.
                        List<BvkTahakkukDetayCL> DetayList = new List<BvkTahakkukDetayCL>();
                        BvkTahakkukDetayCL Detay = new BvkTahakkukDetayCL();
                        Detay.SetDegisenler(Detay.Id = 0);
                        Detay.SetDegisenler(Detay.TahakkukBaslikId = 0);
                        Detay.SetDegisenler(Detay.VergiKalemiId = VergiKalemi);
                        Detay.SetDegisenler(Detay.SuEndexId = Endex);
                        Detay.SetDegisenler(Detay.VadeTarihi = VadeTarihi);
                        Detay.SetDegisenler(Detay.TahakkukSira = 0);
                        Detay.SetDegisenler(Detay.BeyanAltSira = 1);
                        Detay.SetDegisenler(Detay.Yili = VadeTarihi.KentDateYil());
                        Detay.SetDegisenler(Detay.TaksitNo = TaksitNo);
                        Detay.SetDegisenler(Detay.Matrah = BorcTutar);
                        Detay.SetDegisenler(Detay.Muafiyet = 0);
                        Detay.SetDegisenler(Detay.NetMatrah = BorcTutar);
                        Detay.SetDegisenler(Detay.Vergi = BorcTutar);
                        Detay.SetDegisenler(Detay.Tutar = BorcTutar);
                        Detay.SetDegisenler(Detay.Kdv = BorcKdv);
                        Detay.SetDegisenler(Detay.Toplam = BorcToplam);
                        Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);
                        Detay.SetDegisenler(Detay.TahakkukTecilBaslikIdIptGel = Tecil.Id); // Böyle yaptım mecbur
                        DetayList.Add(Detay);

                        int IslemTuru = 1; // Ekleme
                        DateTime? TahakkukTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                        Sonuc = "";
                        Sonuc = new BvkTahakkukCI().TahakkukKayit(IslemTuru, BeyanId, TahakkukTarihi, DetayList, pType.ServisKontrol);
                        if (Sonuc.Length > 0)
                        {
                            type.IslemSonuc = true;
                            type.IslemSonucAciklama = Sonuc;
                            tr.Dispose();
                            return type;
                        }
                    }
                }
                #endregion
                #region Tecil Baslik Tablosunu da işaretle ve Acıklama Ekle
                // Flags the header BASVURUIPTAL = 1 with the system date as BASVURUIPTALTARIHI.
                // The check above refuses flagged headers, and YapilandirmaKayitGeriAl uses this
                // date to find the rebuilt rows.
                Sql = "";
                Sql += " UPDATE BVKTAHAKKUKTECILBASLIK SET ";
                Sql += " BASVURUIPTAL = 1, ";
                Sql += " BASVURUIPTALTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + ",";
                Sql += " LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + ",";
                Sql += " SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + ",";
                Sql += " SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle();
                Sql += " WHERE ID = " + pType.TecilBaslikId.SqlKolonEkle();
                VtIslem.ExecuteNonQuery(Sql);
                #endregion
                tr.Complete();
            }
            return type;
        }
        /// <summary>
        /// Reverses YapilandirmaKayitIptal for one header. It first checks that the rebuilt rows
        /// still add up to the cancelled vergi kalemi 90 rows. It then cancels the rebuilt rows and
        /// writes the cancelled installment rows back. Their BVKTAHAKKUKTECILTAKSITDETAY links are
        /// copied to the new rows, and BASVURUIPTAL is cleared.
        /// </summary>
        public TecilTahakkukType YapilandirmaKayitGeriAl(TecilTahakkukType pType)  //Yapılandırma Ozelden iptal etmiş ama sonra geri almak istiyorsa 
        {
            TimeSpan TransactionZamani = new TimeSpan(0, 10, 0);
            TecilTahakkukType type = new TecilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string Sql = "";
            // Type 6 only: after the cutoff written in the code, the reversal is refused.
            if (ObjeDonustur.KentStringDate("28/02/2019").KentDate() < DateTime.Now.KentDate()
                            && pType.TecilTipi == 6)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Başvuru tarihi 28/02/2019 büyük olamaz";
                return type;
            }
            #region Öncelikle Geri Alabilme Kontrolü Yap
            //**** TAHAKKUK TARIHINDEN IPTAL YAPILMAK ISTENIYORSA KONTROL EDERIZ **//////
            Sql = @" SELECT DISTINCT B.BASVURUIPTALTARIHI,V.BVKBEYANID IPTALBEYAN FROM BVKTAHAKKUKTECILDETAY D
                       INNER JOIN BVKTAHAKKUKTECILBASLIK B ON D.BVKTAHAKKUKTECILBASLIKID=B.ID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        WHERE B.ID=" + pType.TecilBaslikId.SqlKolonEkle();
            // Collects the header's BASVURUIPTALTARIHI and the distinct Beyan ids of the original
            // debts it covered. Every row belongs to the one header, so the first row's date
            // stands for all of them.
            DataTable TahakkukTarihiKontrol = VtIslem.ExecuteReader(Sql);
            string BeyanlarVarmi = "";
            DateTime? TahakkukTarihi = ObjeDonustur.KentDate(TahakkukTarihiKontrol.Rows[0]["BASVURUIPTALTARIHI"]);
            // Builds the Beyan id list used in the IN clauses below, one id followed by a comma
            // per row.
            foreach (DataRow item in TahakkukTarihiKontrol.Rows)
            {
                BeyanlarVarmi = BeyanlarVarmi + ObjeDonustur.KentDbString(item["IPTALBEYAN"]) + ",";
            }
            BeyanlarVarmi = BeyanlarVarmi.Remove(BeyanlarVarmi.Length - 1); // Sondaki virgülü atıyorum
            // YapilandirmaKayitIptal passes the system date both as BASVURUIPTALTARIHI and as the
            // TahakkukKayit date of the rebuilt debts. Summing these Beyans' V_BVKBORC rows on
            // that date therefore totals what it rebuilt.
            Sql = @"SELECT SUM(BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC 
                   WHERE  TAHAKKUKTARIHI=" + TahakkukTarihi.KentDate().SqlKolonEkle() + @"
                   AND BVKBEYANID IN (" + BeyanlarVarmi + ")";
            DataTable TecilPlanDagilimi = VtIslem.ExecuteReader(Sql);
            decimal TaksitDagilimToplam = ObjeDonustur.KentDbDecimal(TecilPlanDagilimi.Rows[0]["BORCTOPLAM"]);
            // That sum is compared with the total of vergi kalemi 90 rows of the caller's Beyan
            // whose TOPLAM equals IPTALTOPLAM. Any difference stops the call before the
            // transaction starts.
            Sql = @" SELECT SUM(TOPLAM) TOPLAM FROM V_BVKTAHAKKUKDETAY V WHERE SBTVERGIKALEMIID=90   AND TOPLAM=IPTALTOPLAM
                    AND BVKBEYANID=" + pType.BeyanId.SqlKolonEkle();
            DataTable BorcToplamTablosu = VtIslem.ExecuteReader(Sql);
            decimal BorcToplam = ObjeDonustur.KentDbDecimal(BorcToplamTablosu.Rows[0]["TOPLAM"]);
            if (TaksitDagilimToplam != BorcToplam)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Borc tutarıyla Tahakkuk Tutarları Tutmuyor.. !";
                return type;
            }


            #endregion
            // The same ten-minute RequiresNew scope as the Iptal path; any early return inside it
            // leaves without Complete.
            using (TransactionScope tr = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionZamani))
            {
                #region BvkTahakkukIptalBaslik Tablosuna kaydet..
                string Aciklama = "Sicile ait " + pType.IslemNo.ToString() + " nolu tecil işleminin iptalinden dolayı";
                int Yil = pType.ServisKontrol.SistemTarih.KentDateYil();
                // The Iptal header of this reversal reuses the text format of
                // YapilandirmaKayitIptal and dates everything on the system date.
                long IslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yil) + 1;
                BvkTahakkukIptalBaslikCL IptalBaslik = new BvkTahakkukIptalBaslikCL();
                IptalBaslik.SetDegisenler(IptalBaslik.Id = 0);
                IptalBaslik.SetDegisenler(IptalBaslik.Yili = Yil);
                IptalBaslik.SetDegisenler(IptalBaslik.IslemNo = IslemNo);
                GelirBolumleri GelirBolumSabit = new GelirBolumleri();
                IptalBaslik.SetDegisenler(IptalBaslik.BolumTipi = GelirBolumSabit.BolumTipi_GenThk);
                IptalBaslik.SetDegisenler(IptalBaslik.SicilId = pType.SicilId);
                IptalBaslik.SetDegisenler(IptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.IptalAciklama = (Aciklama));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenlemeVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.KayitVarmi = false);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayVtTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                IptalBaslik.SetDegisenler(IptalBaslik.OnayDurumu = 1);
                IptalBaslik.SetDegisenler(IptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                IptalBaslik.SetDegisenler(IptalBaslik.LogIslemNo = LogIslemNo);

                BvkTahakkukIptalBaslikCL IptalReturn = new BvkTahakkukIptalBaslikCL();
                IptalReturn = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(IptalBaslik, pType.ServisKontrol);
                if (!IptalReturn.KayitEdildimi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = IptalReturn.SonucAciklama;
                    tr.Dispose();
                    return type;
                }
                #endregion

                #region BvkTahakkukIptalDetay Tablosuna kaydet..

                List<BvkTahakkukIptalDetayCL> IptalDetayList = new List<BvkTahakkukIptalDetayCL>(); // Iptal Detay Kaydetmeleri..

                Sql = @" SELECT V.BVKTAHAKKUKDETAYID, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                             V.VERGIADI, V.TAKSITNO 
                      FROM V_BVKBORC V 
                           WHERE  TAHAKKUKTARIHI=" + TahakkukTarihi.KentDate().SqlKolonEkle() + @"
                   AND BVKBEYANID IN (" + BeyanlarVarmi + @") 
                   ORDER BY V.TAKSITNO, V.SBTVERGIKALEMIID ";
                // Cancels in full every V_BVKBORC row of those Beyans dated on BASVURUIPTALTARIHI,
                // which are the rebuilt debts. Each line is tagged with pType.TecilBaslikId, and
                // the detail call runs only when rows exist.
                DataTable BorcDetayTablo = VtIslem.ExecuteReader(Sql);
                if (BorcDetayTablo.Rows.Count > 0)
                {
                    BvkTahakkukIptalDetayCL IptalDetay;
                    for (int i = 0; i < BorcDetayTablo.Rows.Count; i++)
                    {
                        long BorcDetayId = ObjeDonustur.KentLong(BorcDetayTablo.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        decimal BorcTutar1 = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTUTAR"]);
                        decimal BorcKdv = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCKDV"]);
                        decimal BorcToplam1 = ObjeDonustur.KentDecimal(BorcDetayTablo.Rows[i]["BORCTOPLAM"]);
                        string VergiAdi = ObjeDonustur.KentString(BorcDetayTablo.Rows[i]["VERGIADI"]);

                        IptalDetay = new BvkTahakkukIptalDetayCL();
                        IptalDetay.SetDegisenler(IptalDetay.Id = 0);
                        IptalDetay.SetDegisenler(IptalDetay.Yili = Yil);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukIptalBaslikId = IptalReturn.Id);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukDetayId = BorcDetayId);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukAciklama = VergiAdi);
                        IptalDetay.SetDegisenler(IptalDetay.BorcTutar = BorcTutar1);
                        IptalDetay.SetDegisenler(IptalDetay.BorcKdv = BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.BorcToplam = BorcToplam1);
                        IptalDetay.SetDegisenler(IptalDetay.IptalTutar = BorcTutar1);
                        IptalDetay.SetDegisenler(IptalDetay.IptalKdv = BorcKdv);
                        IptalDetay.SetDegisenler(IptalDetay.IptalToplam = BorcToplam1);
                        IptalDetay.SetDegisenler(IptalDetay.LogIslemNo = LogIslemNo);
                        IptalDetay.SetDegisenler(IptalDetay.TahakkukTecilBaslikTclTksId = pType.TecilBaslikId);
                        IptalDetayList.Add(IptalDetay);
                    }

                    string Sonuc = "";
                    Sonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(Yil, IptalReturn.Id, IptalDetayList, pType.ServisKontrol);
                    if (Sonuc.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = Sonuc;
                        tr.Dispose();
                        return type;
                    }
                }
                #endregion

                #region Tahakkuk Yazıyoruz
                // Rows under vergi kalemi 90, 91 or 92 of the caller's Beyan whose TOPLAM equals
                // IPTALTOPLAM are written again as new rows. They are taken in year, installment
                // and vergi kalemi order, with their amounts copied unchanged.
                Sql = @" SELECT *  FROM V_BVKTAHAKKUKDETAY V WHERE SBTVERGIKALEMIID IN(90,91,92) AND TOPLAM=IPTALTOPLAM AND BVKBEYANID=" + pType.BeyanId.SqlKolonEkle();
                Sql = Sql + " ORDER BY YILI,TAKSITNO,SBTVERGIKALEMIID";
                DataTable TahakkukTablosu = VtIslem.ExecuteReader(Sql);
                foreach (DataRow item in TahakkukTablosu.Rows)
                {
                    BvkTahakkukDetayCL Detay = new BvkTahakkukDetayCL();
                    Detay.SetDegisenler(Detay.Id = 0);
                    Detay.SetDegisenler(Detay.TahakkukBaslikId = 0);
                    // Due date, year, installment number and amounts come from the old row.
                    // Muafiyet is set to 0 and NetMatrah repeats MATRAH.
                    Detay.SetDegisenler(Detay.VergiKalemiId = item["SBTVERGIKALEMIID"].KentDbLong());
                    Detay.SetDegisenler(Detay.VadeTarihi = item["VADETARIHI"].KentDbDate());
                    Detay.SetDegisenler(Detay.TahakkukSira = 0);
                    Detay.SetDegisenler(Detay.BeyanAltSira = 1);
                    // Here Yili is copied from the old row, whereas YapilandirmaKayitIptal derives
                    // it from the due date.
                    Detay.SetDegisenler(Detay.Yili = item["YILI"].KentDbInt());
                    Detay.SetDegisenler(Detay.TaksitNo = item["TAKSITNO"].KentDbInt());
                    Detay.SetDegisenler(Detay.Matrah = item["MATRAH"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.Muafiyet = 0);
                    Detay.SetDegisenler(Detay.NetMatrah = item["MATRAH"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.Vergi = item["VERGI"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.Tutar = item["TUTAR"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.Kdv = item["KDV"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.Toplam = item["TOPLAM"].KentDbDecimal());
                    Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);
                    Detay.SetDegisenler(Detay.TahakkukTecilBaslikIdIptGel = pType.TecilBaslikId); // Böyle yaptım mecbur

                    int IslemTuru = 1; // Ekleme
                    DateTime? KayitTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);

                    // This TecilTahakkukCI overload takes a single row and returns its new detail
                    // id, which the copies below point to.
                    long YeniDetayId = new TecilTahakkukCI().TahakkukKayit(IslemTuru, pType.BeyanId, KayitTarihi, Detay, pType.ServisKontrol);
                    // Every BVKTAHAKKUKTECILTAKSITDETAY row pointing at the old detail is copied,
                    // in SIRA order, to point at the new id. Each copy keeps its header id,
                    // BVKTAHAKKUKDETAYESKIBORCID, SIRA and TOPLAM, and the old rows are left in
                    // place.
                    Sql = @" SELECT *  FROM BVKTAHAKKUKTECILTAKSITDETAY V WHERE BVKTAHAKKUKDETAYID ="+ item["BVKTAHAKKUKDETAYID"]?.ToString();
                    Sql = Sql + " ORDER BY SIRA";
                    DataTable TaksitTecilDetay = VtIslem.ExecuteReader(Sql); 
                    foreach (DataRow item2 in TaksitTecilDetay.Rows)
                    {
                        KentIdReturn IdReturn = new KentIdReturn();
                        IdReturn = VtIslem.VtDorlezaId("BVKTAHAKKUKTECILTAKSITDETAY",
                            new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                            new List<KentColumn>() { new KentColumn() { ColAd = "BVKTAHAKKUKTECILBASLIKID", ColValue = item2["BVKTAHAKKUKTECILBASLIKID"].KentDbLong() },
                        new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = YeniDetayId },
                        new KentColumn() { ColAd = "BVKTAHAKKUKDETAYESKIBORCID", ColValue = item2["BVKTAHAKKUKDETAYESKIBORCID"].KentDbLong() },
                        new KentColumn() { ColAd = "SIRA", ColValue = item2["SIRA"].KentDbLong() }
                        }, new List<KentColumn>() { new KentColumn() { ColAd = "TOPLAM", ColValue = item2["TOPLAM"].KentDbDecimal() },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = LogIslemNo }

                    });
                    }

                }
                #endregion
                #region Tecil Baslik Tablosunu da işaretle ve Acıklama Ekle
                // Clears BASVURUIPTAL and its date, so YapilandirmaKayitIptal can run on this
                // header again.
                Sql = "";
                Sql += " UPDATE BVKTAHAKKUKTECILBASLIK SET ";
                Sql += " BASVURUIPTAL = 0, ";
                Sql += " BASVURUIPTALTARIHI =NULL ,";
                Sql += " LOGISLEMNO = " + LogIslemNo.SqlKolonEkle() + ",";
                Sql += " SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + ",";
                Sql += " SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle();
                Sql += " WHERE ID = " + pType.TecilBaslikId.SqlKolonEkle();

                VtIslem.ExecuteNonQuery(Sql);
                #endregion
                tr.Complete();
            }
            return type;
        }
        /// <summary>
        /// Lists EMOBBASVURU rows with no IPTALTARIH and with ONAYDURUMU 0 or null. Type 7 reads
        /// EMOBBASVURU7256, and types 8 and above read EMOBBASVURU7326 filtered by TUR equal to the
        /// type. TecilKayit sets ONAYDURUMU to 1, which drops a row from this list, and the Iptal
        /// paths set it back to 0. The result is one table named EMOBBASVURU.
        /// </summary>
        public EMobilBaslikType EMobilDilekceListe(EMobilBaslikType pType)
        {
            EMobilBaslikType type = new EMobilBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string Sql = "";

            if (pType.gbTecilTipi == 7)
            {
                Sql = @"SELECT B.ID, SICILKODU,S.TCKIMLIKNO, S.ADI,S.SOYADI,  SIRA,      TARIH, TAKSITSAYISI, BORC,  GECIKME, BORCOPLAM, TEFEUFE, 
                YAPILANDIRMATOPLAM, IPTALTARIH, B.ACIKLAMA,ONAYDURUMU
                    FROM EMOBBASVURU7256 b
                INNER JOIN BVKSICIL S ON B.SICILKODU = S.KODU
                WHERE B.IPTALTARIH IS NULL and  nvl(ONAYDURUMU,0)=0
                   ORDER BY TARIH";
            }
            else if(pType.gbTecilTipi >= 8)
            {
                Sql = @"SELECT B.ID, SICILKODU,S.TCKIMLIKNO, S.ADI,S.SOYADI,  SIRA,      TARIH, TAKSITSAYISI, BORC,  GECIKME, BORCOPLAM, TEFEUFE, 
                YAPILANDIRMATOPLAM, IPTALTARIH, B.ACIKLAMA,ONAYDURUMU
                    FROM EMOBBASVURU7326 b
                INNER JOIN BVKSICIL S ON B.SICILKODU = S.KODU
                WHERE B.TUR="+pType.gbTecilTipi+@" AND  B.IPTALTARIH IS NULL and  nvl(ONAYDURUMU,0)=0
                   ORDER BY TARIH";
            }
            // Only types 7 and above build a query here; both sources produce a table under the
            // same name.
            DataTable tablo = VtIslem.ExecuteReader(Sql);
            tablo.TableName = "EMOBBASVURU";
            type.GridListe.Tables.Add(tablo);
            return type;
        }
    }
}
