/*
 * Builds and removes the new-year accruals of declarations for the tax item named in the Ctv
 * general parameters. SabitYukleme returns the regions linked to the calling user, and
 * YeniYilTahakkukYapilacaklariSec lists a region's open declarations that are still marked for
 * calculation. YeniYilTahakkuk rebuilds one declaration's accrual for the year of the accrual
 * date. YeniYilTahakkukIptal deletes that year's accrual rows that carry no collection or
 * cancellation. Every method first passes the request's ServisKontrol to IstekKontrol and returns
 * a new CtvYeniYilTahakkukType whose Data tables or IslemSonuc text carry the outcome; row writes
 * run through VtIslem inside TransactionScope blocks.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Ctv.Lib.CInterface;
using Ctv.Lib.CLib;
using Ctv.WS.CIslem;
using Kent.Common;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Transactions;

namespace Ctv.WS.CtvServis
{
    /// <summary>
    /// A single service instance handles every call. The class keeps no fields, so all per-call
    /// state lives in method locals.
    /// </summary>
    [ServiceBehaviorAttribute(InstanceContextMode = InstanceContextMode.Single)]
    public class CtvYeniYilTahakkukSV : ICtvYeniYilTahakkukSV
    {
        /// <summary>
        /// Reads the regions linked to the requesting user's KullaniciId and returns them as the
        /// only table of the result, under the name SBTBOLGEYETKI.
        /// </summary>
        public CtvYeniYilTahakkukType SabitYukleme(CtvYeniYilTahakkukType pType)
        {
            CtvYeniYilTahakkukType LoResult = new CtvYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            var loKullanici = new KullaniciIslemleriCI();
            var loDataTable = loKullanici.KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            loDataTable.TableName = "SBTBOLGEYETKI";
            LoResult.Data.Tables.Add(loDataTable);

            return LoResult;
        }

        /// <summary>
        /// Lists the requested region's declarations that are not closed and are marked for
        /// calculation, narrowed by optional sicil code, group and degree ranges. Each bound is
        /// added only when it is above zero, so 0 leaves that side open: BslSicilKodu 100 with
        /// BtsSicilKodu 0 gives SICILKODU &gt;= 100 with no upper limit. The rows come back as
        /// table YENIYILTAHAKKUKYAPILACAKLAR, ordered by sicil code and then by declaration order
        /// within a sicil.
        /// </summary>
        public CtvYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(CtvYeniYilTahakkukType pType)
        {
            CtvYeniYilTahakkukType loResult = new CtvYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string lcSqlWhere = "";
            lcSqlWhere = @"SELECT * FROM V_CTVBEYAN v
                     WHERE V.BEYANKAPANMISMI = 0  AND V.HESAPYAPILACAKMI=1                          
                           AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId);

            if (pType.BslSicilKodu > 0) lcSqlWhere = lcSqlWhere + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) lcSqlWhere = lcSqlWhere + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (pType.BslGrupNo > 0) lcSqlWhere = lcSqlWhere + " AND V.GRUP>=" + SqlVtIslem.SqlKolonEkle(pType.BslGrupNo);
            if (pType.BtsGrupNo > 0) lcSqlWhere = lcSqlWhere + " AND V.GRUP<=" + SqlVtIslem.SqlKolonEkle(pType.BtsGrupNo);
            if (pType.BslDereceNo > 0) lcSqlWhere = lcSqlWhere + " AND V.DERECE>=" + SqlVtIslem.SqlKolonEkle(pType.BslDereceNo);
            if (pType.BtsDereceNo > 0) lcSqlWhere = lcSqlWhere + " AND V.DERECE<=" + SqlVtIslem.SqlKolonEkle(pType.BtsDereceNo);
            // The ordering is appended after every optional filter, so it always closes the
            // statement.
            lcSqlWhere += " ORDER BY SICILKODU, SICILBEYANSIRA";

            DataTable loDataTable = new DataTable();
            loDataTable = VtIslem.ExecuteReader(lcSqlWhere);
            loDataTable.TableName = "YENIYILTAHAKKUKYAPILACAKLAR";
            loResult.Data.Tables.Add(loDataTable);

            return loResult;
        }

        /// <summary>
        /// Rebuilds one declaration's accrual for the year taken from TahakkukTarihi. It validates
        /// the inputs and reference records, and at the first failure it puts a message in
        /// IslemSonuc and stops. It then sums the existing instalment 1 and 2 amounts to decide
        /// whether the accrual must be kept, and deletes the old rows that have no cancellation.
        /// Next it works out the new amount from the group-degree price, the discounts and the
        /// share. Finally it records one header with one or two instalment rows.
        /// </summary>
        public CtvYeniYilTahakkukType YeniYilTahakkuk(CtvYeniYilTahakkukType pType)
        {
            CtvYeniYilTahakkukType loResult = new CtvYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current clock ticks, as text, serve as this run's log number. It is stamped on
            // every row deleted below and set on every new instalment row, tying all of them to
            // one run.
            var lcNumaratajHareketNo = DateTime.Now.Ticks.KentString();
            int Yil;
            CtvGenelParametreCL ctvGenelParametreCl;
            var llValue1 = pType.ServisKontrol.SistemTarih.KentIsDate();
            if (!llValue1)
            {
                loResult.IslemSonuc = "Sistem tarihi geçerli değil";
                return loResult;
            }
            var llValue = pType.TahakkukTarihi.KentIsDate();
            if (!llValue)
            {
                loResult.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return loResult;
            }
            // Only the exact strings E and H are accepted. E keeps any existing accrual. H allows
            // replacing it unless a cancellation exists, as the checks after the sums show.
            if (pType.TahakkukKorunsunMu != "E" && pType.TahakkukKorunsunMu != "H")
            {
                loResult.IslemSonuc = "Tahakkuk korunsunmu tanımsız";
                return loResult;
            }
            // The payment plan, the prices and the existing-row queries all use the year of the
            // accrual date, not the system date.
            Yil = pType.TahakkukTarihi.KentDateYil();
            ctvGenelParametreCl = new CtvGenelParametreCI().Oku();
            if (!ctvGenelParametreCl.KayitVarmi)
            {
                loResult.IslemSonuc = "Çtv parametre tanımsız";
                return loResult;
            }
            SbtBolgeCL laSbtBolgeCl = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (!laSbtBolgeCl.KayitVarmi)
            {
                loResult.IslemSonuc = "Bölge tanımlı değil";
                return loResult;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                loResult.IslemSonuc = "Sicil tanımsız";
                return loResult;
            }
            BvkBeyanCL laBvkBeyanCl = new BvkBeyanCI().OkuId(pType.CtvBeyanId);
            if (!laBvkBeyanCl.KayitVarmi)
            {
                loResult.IslemSonuc = "Beyan tanımsız";
                return loResult;
            }
            // The detail record is read with the same CtvBeyanId as the declaration header. Its
            // Grup, Derece, MuafiyetId, MuafiyetTutari and share fields drive the price and
            // discount below.
            BvkBeyanDetayCtvCL lBvkBeyanDetayCL = new BvkBeyanDetayCtvCI().OkuId(pType.CtvBeyanId);
            if (!lBvkBeyanDetayCL.KayitVarmi)
            {
                loResult.IslemSonuc = "Çtv beyan detay tanımsız";
                return loResult;
            }
            // Grup and Derece must both be positive because, together with the year, they key the
            // price lookup.
            if (!(lBvkBeyanDetayCL.Grup > 0))
            {
                loResult.IslemSonuc = "Grup değeri tanımsız";
                return loResult;
            }
            if (!(lBvkBeyanDetayCL.Derece > 0))
            {
                loResult.IslemSonuc = "Derece değeri tanımsız";
                return loResult;
            }
            // The tax item is not passed in. It comes from VergiKalemiIdCtv in the general
            // parameters, so every accrual of this service uses that one item.
            SbtVergiKalemiCL laSbtVergiKalemiCL = new SbtVergiKalemiCI().OkuId(ctvGenelParametreCl.VergiKalemiIdCtv);
            if (!laSbtVergiKalemiCL.KayitVarmi)
            {
                loResult.IslemSonuc = laSbtVergiKalemiCL.Kodu + " kodlu vergi kalemi tanımsız ";
                return loResult;
            }
            // The item's instalment count is clamped to the range 1..2. A value of 0 or below
            // becomes 1, and 3 or more becomes 2, matching the two instalment rows built below.
            var lnTaksitSayisi = laSbtVergiKalemiCL.TaksitSayisi.KentInt();
            if (lnTaksitSayisi <= 0)
                lnTaksitSayisi = 1;
            if (lnTaksitSayisi > 2)
                lnTaksitSayisi = 2;

            // The exemption record is read by the detail's MuafiyetId. Its discount rate and
            // discount amount feed the price calculation below.
            SbtMuafiyetCL laSbtMuafiyetCL = new SbtMuafiyetCI().OkuId(lBvkBeyanDetayCL.MuafiyetId);
            // The payment plan is keyed by year and tax item and supplies the due dates of both
            // instalments.
            SbtVergiKalemiOdemePlaniCL laSbtVergiKalemiOdemePlaniCL = new SbtVergiKalemiOdemePlaniCI().OkuKey(Yil, laSbtVergiKalemiCL.Id);
            if (!laSbtVergiKalemiOdemePlaniCL.KayitVarmi)
            {
                loResult.IslemSonuc = string.Format("{0} yılının ödeme planı tanımsız", Yil);
                return loResult;
            }
            // A missing first due date stops the run whatever the instalment count, unlike the
            // second due date.
            if (!laSbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentIsDate())
            {
                loResult.IslemSonuc = laSbtVergiKalemiOdemePlaniCL.Yili.KentString() + " yılının 1.Taksit ödeme tarihi boş geçilemez";
                return loResult;
            }
            // A first due date that falls in another year only appends a warning line, and the run
            // continues.
            if (laSbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentDateYil() != laSbtVergiKalemiOdemePlaniCL.Yili)
                loResult.IslemSonuc = loResult.IslemSonuc + laSbtVergiKalemiOdemePlaniCL.Yili.KentString() + " yılının 1.Taksit ödeme tarihinde yıl uyumsuz\n";
            // A missing second due date stops the accrual when there are two instalments. With a
            // single instalment it is only a warning.
            if (!laSbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentIsDate())
            {
                loResult.IslemSonuc = loResult.IslemSonuc + laSbtVergiKalemiOdemePlaniCL.Yili.KentString() + " yılının 2.Taksit ödeme tarihi boş geçilemez\n";
                if (lnTaksitSayisi > 1)
                    return loResult;
            }
            else
            {
                if (laSbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentDateYil() != laSbtVergiKalemiOdemePlaniCL.Yili)
                    loResult.IslemSonuc = loResult.IslemSonuc + laSbtVergiKalemiOdemePlaniCL.Yili.KentString() + " yılının 2.Taksit ödeme tarihinde yıl uyumsuz\n";
            }
            // Prices are keyed by year, group and degree. A record whose price is zero or less
            // stops the run just as a missing one does.
            SbtGrupDereceFiyatlariCL laSbtGrupDereceFiyatlariCL1 = new SbtGrupDereceFiyatlariCI().OkuKey(Yil, lBvkBeyanDetayCL.Grup, lBvkBeyanDetayCL.Derece);
            if (!laSbtGrupDereceFiyatlariCL1.KayitVarmi)
            {
                loResult.IslemSonuc = string.Format("{0} yılının grup-derece fiyatları tanımsız", Yil);
                return loResult;
            }
            if (!(laSbtGrupDereceFiyatlariCL1.Fiyati > 0))
            {
                loResult.IslemSonuc = string.Format("{0} yılının fiyatları girilmemiş", Yil);
                return loResult;
            }
            string lcSqlWhere = "";
            DataTable loDataTable = new DataTable();
            GelirBeyanTipleri loGelirBeyanTipleri = new GelirBeyanTipleri();

            // Sums the existing instalment 1 amounts for this declaration, sicil, tax item and
            // year. An aggregate SELECT without GROUP BY returns one row even when nothing
            // matches, so Rows[0] is present. In that case its sums are NULL and are read through
            // KentDecimal.
            lcSqlWhere = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM 
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(loGelirBeyanTipleri.BeyanTipi_Ctv) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(laBvkBeyanCl.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(laSbtVergiKalemiCL.Id) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(Yil) + @"
                               AND TAKSITNO = 1";
            loDataTable = VtIslem.ExecuteReader(lcSqlWhere);
            decimal lnTaksit1Toplam = loDataTable.Rows[0]["TOPLAM"].KentDecimal();
            decimal lnTaksit1IptalTutar = loDataTable.Rows[0]["IPTALTOPLAM"].KentDecimal();
            decimal lnTaksit1TahsilatTutar = loDataTable.Rows[0]["TAHSILATTOPLAM"].KentDecimal();
            decimal lnTaksit1IptalOnayliveOnaysizTutar = loDataTable.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
            decimal lnTaksit1TahsilatGercekveIptalTutar = loDataTable.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();

            // Computes the same sums for instalment 2. The checks below add the two instalments
            // together.
            lcSqlWhere = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                         From V_BVKTAHAKKUKTAHSILATDETAY   
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(loGelirBeyanTipleri.BeyanTipi_Ctv) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(laBvkBeyanCl.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(laSbtVergiKalemiCL.Id) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(Yil) + @"
                               AND TAKSITNO = 2";
            loDataTable = VtIslem.ExecuteReader(lcSqlWhere);
            decimal lnTaksit2Toplam = loDataTable.Rows[0]["TOPLAM"].KentDecimal();
            decimal lnTaksit2IptalTutar = loDataTable.Rows[0]["IPTALTOPLAM"].KentDecimal();
            decimal lnTaksit2TahsilatTutar = loDataTable.Rows[0]["TAHSILATTOPLAM"].KentDecimal();
            decimal lnTaksit2IptalOnayliveOnaysizTutar = loDataTable.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
            decimal lnTaksit2TahsilatGercekveIptalTutar = loDataTable.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();

            // With E, any existing total on either instalment keeps the accrual untouched. For
            // example, totals of 0 and 150 give 150 > 0, and the run stops before anything is
            // deleted.
            if (pType.TahakkukKorunsunMu == "E")
            {
                if (lnTaksit1Toplam + lnTaksit2Toplam > 0)
                {
                    loResult.IslemSonuc = " Tahakkuk var korunacak";
                    return loResult;
                }
            }
            // With H, existing accruals may be replaced, but a cancelled amount on either
            // instalment still stops the run.
            if (pType.TahakkukKorunsunMu == "H")
            {
                if (lnTaksit1IptalTutar + lnTaksit2IptalTutar > 0)
                {
                    loResult.IslemSonuc = " İptal Tahakkuk var tahakkuk korunacak";
                    return loResult;
                }
            }
            // These three checks apply for both E and H. Cancellation movements, collections, and
            // collection movements whose receipt was cancelled each keep the existing accrual.
            if (lnTaksit1IptalOnayliveOnaysizTutar + lnTaksit2IptalOnayliveOnaysizTutar > 0)
            {
                loResult.IslemSonuc = " Tahakkuk iptal hareketi var tahakkuk korunacak";
                return loResult;
            }
            if (lnTaksit1TahsilatTutar + lnTaksit2TahsilatTutar > 0)
            {
                loResult.IslemSonuc = " Tahsilat var tahakkuk korunacak";
                return loResult;
            }
            if (lnTaksit1TahsilatGercekveIptalTutar + lnTaksit2TahsilatGercekveIptalTutar > 0)
            {
                loResult.IslemSonuc = " Tahsilat hareketi var(Makbuz iptal edilmiş) tahakkuk korunacak";
                return loResult;
            }


            // Only rows with no cancellation amount are selected for removal, so cancelled history
            // stays in place. Removal happens before the new rows are written, and each row is
            // handled in its own scope inside one scope that also covers the new rows.
            lcSqlWhere = @"Select BVKTAHAKKUKDETAYID From V_BVKTAHAKKUKDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(loGelirBeyanTipleri.BeyanTipi_Ctv) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(laBvkBeyanCl.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(laSbtVergiKalemiCL.Id) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(Yil) + @"
                               AND IPTALTOPLAM = 0
                               AND TAKSITNO IN (1,2)";
            // Only the detail ids are read here; each one is stamped and deleted separately below.
            loDataTable = VtIslem.ExecuteReader(lcSqlWhere);
            // The inner scopes use the default TransactionScopeOption, so they join this outer
            // scope. Every early return inside it disposes oTumSal without Complete, which rolls
            // back the deletions together with any partly written new record.
            using (TransactionScope oTumSal = new TransactionScope())
            {
            foreach (DataRow dtRow in loDataTable.Rows)
            {
                var iBvkTahakkukDetayId = dtRow["BVKTAHAKKUKDETAYID"].KentLong();
                BvkTahakkukDetayCL odBvkTahakkukDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(iBvkTahakkukDetayId);
                // Each row is stamped with this run's log number, the user and the system date,
                // and then deleted, with both steps in this scope. An Oracle error on either step
                // puts the exception text in IslemSonuc and returns at once.
                using (TransactionScope oSal = new TransactionScope())
                {
                    try
                    {
                        lcSqlWhere = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(iBvkTahakkukDetayId),
                            SqlVtIslem.SqlKolonEkle(lcNumaratajHareketNo),
                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(lcSqlWhere);
                    }
                    catch (Oracle.DataAccess.Client.OracleException es)
                    {
                        loResult.IslemSonuc = es.KentString();
                        oSal.Dispose();
                        return loResult;
                    }
                    try
                    {
                        lcSqlWhere = @" DELETE FROM BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(iBvkTahakkukDetayId);
                        VtIslem.ExecuteNonQuery(lcSqlWhere);
                    }
                    catch (Oracle.DataAccess.Client.OracleException es)
                    {
                        loResult.IslemSonuc = es.KentString();
                        oSal.Dispose();
                        return loResult;
                    }
                    // Completing a joined inner scope does not commit anything by itself. The
                    // shared transaction commits only after oTumSal.Complete, when the outer using
                    // ends.
                    oSal.Complete();
                }
            }
            // The yearly price is reduced first by the exemption's percentage and then by a fixed
            // amount, which is the exemption's IndirimTutari plus the detail's MuafiyetTutari. For
            // example, a price of 1000 with a rate of 25 gives 1000 - 250 = 750, and fixed amounts
            // of 50 + 20 = 70 then give 680.
            decimal lnTutar1 = laSbtGrupDereceFiyatlariCL1.Fiyati.KentDecimal();
            decimal lnIndirimOran = laSbtMuafiyetCL.IndirimOrani.KentDecimal();
            // A rate above 100 is capped at 100, which reduces the price to 0.
            if (lnIndirimOran > 100)
                lnIndirimOran = 100;
            decimal lnIndirimTutar = laSbtMuafiyetCL.IndirimTutari.KentDecimal();
            lnIndirimTutar = lnIndirimTutar + lBvkBeyanDetayCL.MuafiyetTutari.KentDecimal();
            // The rate and the fixed amount apply only when positive, so zero or negative values
            // in the records leave the price unchanged.
            if (lnIndirimOran > 0)
            {
                lnTutar1 = lnTutar1 - (lnTutar1 * (lnIndirimOran / 100));
            }
            // The fixed discount can push the amount below zero, so it is floored at 0 here.
            if (lnIndirimTutar > 0)
            {
                lnTutar1 = lnTutar1 - lnIndirimTutar;
                if (lnTutar1 <= 0)
                    lnTutar1 = 0;
            }
            // KentSayiYuvarla rounds the amount with the Tam mode and 2 digits before the share is
            // applied. The share result itself is not rounded again.
            lnTutar1 = KentCommon.KentSayiYuvarla(lnTutar1, YuvarlamaSekli.Tam, 2);
            if (lnTutar1 <= 0)
                lnTutar1 = 0;
            var llHissePayda = lBvkBeyanDetayCL.HissePayda.KentDecimal();
            var llHissePay = lBvkBeyanDetayCL.HissePay.KentDecimal();
            // When both share parts are positive, the amount is scaled by HissePay / HissePayda; a
            // zero or negative part leaves the full amount. Continuing the example, 680 with a
            // share of 1/2 gives 340.
            if (llHissePay > 0 && llHissePayda > 0)
            {
                lnTutar1 = lnTutar1 * llHissePay / llHissePayda;
            }
            //İNDİRİM VE HİSSE İLE HESAPLANDIKTAN SONRA HESAPLANIYOR
            if (lnTutar1 <= 0)
                lnTutar1 = 0; //sıfırdan büyük olmalı tekrar sıfırlayalım
            decimal lnTutar2 = 0;
            // Each instalment gets the total divided by the instalment count and rounded with the
            // same mode. For example, 340 over 2 instalments gives 170 per row, and with 1
            // instalment the single row carries 340.
            lnTutar2 = KentCommon.KentSayiYuvarla((lnTutar1 / lnTaksitSayisi), YuvarlamaSekli.Tam, 2);

            //2 tahakkuk yapılıyor 1 taksit ve 2 taksiti.
            List<BvkTahakkukDetayCL> laBvkTahakkukDetayCL = new List<BvkTahakkukDetayCL>();
            // Detail rows are built for instalments 1 and 2, with due dates from the payment plan;
            // the second is added only when there are two instalments. Id and TahakkukBaslikId
            // are left at 0 for TahakkukKayit to assign.
            BvkTahakkukDetayCL loBvkTahakkukDetayCL = new BvkTahakkukDetayCL();
            loBvkTahakkukDetayCL = new BvkTahakkukDetayCL();
            loBvkTahakkukDetayCL.Id = 0;
            loBvkTahakkukDetayCL.TahakkukBaslikId = 0;
            loBvkTahakkukDetayCL.VergiKalemiId = laSbtVergiKalemiCL.Id.KentLong();
            loBvkTahakkukDetayCL.VadeTarihi = laSbtVergiKalemiOdemePlaniCL.VadeTarihi1.KentDate();
            loBvkTahakkukDetayCL.TahakkukSira = 0;
            loBvkTahakkukDetayCL.BeyanAltSira = 1;
            loBvkTahakkukDetayCL.Yili = Yil;
            loBvkTahakkukDetayCL.Donem = 0;
            loBvkTahakkukDetayCL.DonemSira = 0;
            loBvkTahakkukDetayCL.TaksitNo = 1;
            loBvkTahakkukDetayCL.Carpan = 1;
            loBvkTahakkukDetayCL.Bolen = 1;
            // Matrah holds the whole yearly amount on every row, while NetMatrah, Vergi, Tutar and
            // Toplam hold this instalment's part.
            loBvkTahakkukDetayCL.Matrah = lnTutar1.KentDecimal();
            loBvkTahakkukDetayCL.Muafiyet = 0;
            loBvkTahakkukDetayCL.NetMatrah = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Vergi = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Tutar = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Kdv = 0;
            loBvkTahakkukDetayCL.Toplam = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.TahakkukTecilBaslikId = 0;
            loBvkTahakkukDetayCL.LogIslemNo = lcNumaratajHareketNo;
            laBvkTahakkukDetayCL.Add(loBvkTahakkukDetayCL);

            // This row matches the first except for TaksitNo 2 and the plan's second due date.
            loBvkTahakkukDetayCL = new BvkTahakkukDetayCL();
            loBvkTahakkukDetayCL.Id = 0;
            loBvkTahakkukDetayCL.TahakkukBaslikId = 0;
            loBvkTahakkukDetayCL.VergiKalemiId = laSbtVergiKalemiCL.Id.KentLong();
            loBvkTahakkukDetayCL.VadeTarihi = laSbtVergiKalemiOdemePlaniCL.VadeTarihi2.KentDate();
            loBvkTahakkukDetayCL.TahakkukSira = 0;
            loBvkTahakkukDetayCL.BeyanAltSira = 1;
            loBvkTahakkukDetayCL.Yili = Yil;
            loBvkTahakkukDetayCL.Donem = 0;
            loBvkTahakkukDetayCL.DonemSira = 0;
            loBvkTahakkukDetayCL.TaksitNo = 2;
            loBvkTahakkukDetayCL.Carpan = 1;
            loBvkTahakkukDetayCL.Bolen = 1;
            loBvkTahakkukDetayCL.Matrah = lnTutar1.KentDecimal();
            loBvkTahakkukDetayCL.Muafiyet = 0;
            loBvkTahakkukDetayCL.NetMatrah = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Vergi = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Tutar = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.Kdv = 0;
            loBvkTahakkukDetayCL.Toplam = lnTutar2.KentDecimal();
            loBvkTahakkukDetayCL.TahakkukTecilBaslikId = 0;
            loBvkTahakkukDetayCL.LogIslemNo = lcNumaratajHareketNo;
            if (lnTaksitSayisi > 1)
                laBvkTahakkukDetayCL.Add(loBvkTahakkukDetayCL);

            // A single accrual header is recorded for the declaration. Its detail rows are the
            // instalments.
            var lnTahakkukAdet = 1;
            string lcHata = "";

            // TahakkukKayit returns an empty string on success, and any other text is treated as
            // an error. The text is copied to IslemSonuc, and the return leaves both this scope
            // and oTumSal uncompleted.
            using (TransactionScope oSal = new TransactionScope())
            {
                lcHata = new BvkTahakkukCI().TahakkukKayit(lnTahakkukAdet, laBvkBeyanCl.Id, pType.TahakkukTarihi, laBvkTahakkukDetayCL, pType.ServisKontrol);
                if (lcHata.Length > 0)
                {
                    loResult.IslemSonuc = lcHata;
                    //hata var
                    oSal.Dispose();
                    return loResult;
                }
                oSal.Complete();
            }
            // This assignment replaces any warnings appended to IslemSonuc earlier, such as a due
            // date in another year. The amount shown is the share-adjusted total before it is
            // split into instalments.
            loResult.IslemSonuc = "2 adet taksit sayısı ve " + lnTutar1.KentString() + " TL tahakkuk yapıldı.";
            // The outer scope is completed only here, after the deletions and the new record have
            // all succeeded.
            oTumSal.Complete();
            }
            return loResult;
        }


        /// <summary>
        /// Removes one declaration's accrual rows for the year of TahakkukTarihi, row by row. It
        /// first runs the date and reference checks also used by YeniYilTahakkuk, without the E/H
        /// choice and without the group, degree, price and plan checks. Each row is judged on its
        /// own: a row with a collection, a cancellation or a related movement is skipped with a
        /// message, and any other row is stamped and deleted in its own scope. There is no outer
        /// scope, so rows whose scope completed before a later Oracle error are already committed.
        /// </summary>
        public CtvYeniYilTahakkukType YeniYilTahakkukIptal(CtvYeniYilTahakkukType pType)
        {
            CtvYeniYilTahakkukType LoResult = new CtvYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // A new clock-based log number identifies this cancellation run on every stamped row.
            var lcNumaratajHareketNo = DateTime.Now.Ticks.KentString();

            var llValue1 = pType.ServisKontrol.SistemTarih.KentIsDate();
            if (!llValue1)
            {
                LoResult.IslemSonuc = "Sistem tarihi geçerli değil";
                return LoResult;
            }
            var llValue = pType.TahakkukTarihi.KentIsDate();
            if (!llValue)
            {
                LoResult.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return LoResult;
            }

            // Each check stops at the first missing record and sets a message. The tax item again
            // comes from VergiKalemiIdCtv in the general parameters.
            CtvGenelParametreCL laCtvGenelParametreCl = new CtvGenelParametreCI().Oku();
            if (!laCtvGenelParametreCl.KayitVarmi)
            {
                LoResult.IslemSonuc = "Çtv parametre tanımsız";
                return LoResult;
            }
            SbtBolgeCL laSbtBolgeCl = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (!laSbtBolgeCl.KayitVarmi)
            {
                LoResult.IslemSonuc = "Bölge tanımlı değil";
                return LoResult;
            }

            BvkBeyanCL laBvkBeyanCl = new BvkBeyanCI().OkuId(pType.CtvBeyanId);
            if (!laBvkBeyanCl.KayitVarmi)
            {
                LoResult.IslemSonuc = "Beyan tanımsız";
                return LoResult;
            }
            BvkBeyanDetayCtvCL lBvkBeyanDetayCL = new BvkBeyanDetayCtvCI().OkuId(pType.CtvBeyanId);
            if (!lBvkBeyanDetayCL.KayitVarmi)
            {
                LoResult.IslemSonuc = "Çtv beyan detay tanımsız";
                return LoResult;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                LoResult.IslemSonuc = "Sicil tanımsız";
                return LoResult;
            }
            SbtVergiKalemiCL laSbtVergiKalemiCL = new SbtVergiKalemiCI().OkuId(laCtvGenelParametreCl.VergiKalemiIdCtv);
            if (!laSbtVergiKalemiCL.KayitVarmi)
            {
                LoResult.IslemSonuc = laSbtVergiKalemiCL.Kodu + " kodlu vergi kalemi tanımsız ";
                return LoResult;
            }
            // The year of the accrual date selects which rows are cancelled.
            var lnYil = pType.TahakkukTarihi.KentDateYil();
            GelirBeyanTipleri loGelirBeyanTipleri = new GelirBeyanTipleri();

            string lcSqlWhere = "";
            string lcHata = "";
            DataTable loDataTable = new DataTable();

            // Unlike the accrual query, this one reads every instalment row of the declaration,
            // sicil, year and tax item, not only instalments 1 and 2. It also keeps per-row
            // amounts instead of sums.
            lcSqlWhere = @"Select BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM, 
                            IPTALONAYLIVEONAYSIZTOPLAM, TAHSILATGERCEKVEIPTALTOPLAM, VADETARIHI
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(loGelirBeyanTipleri.BeyanTipi_Ctv) + @"                                                              
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(laBvkBeyanCl.Id) + @" 
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(lnYil) + @"
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(laSbtVergiKalemiCL.Id);
            loDataTable = VtIslem.ExecuteReader(lcSqlWhere);
            foreach (DataRow dtRow in loDataTable.Rows)
            {
                var tar = dtRow["VADETARIHI"].KentDate();
                var iBvkTahakkukDetayId = dtRow["BVKTAHAKKUKDETAYID"].KentLong();
                var lnToplam = dtRow["TOPLAM"].KentDecimal();
                var lnIptalTutar = dtRow["IPTALTOPLAM"].KentDecimal();
                var lnTahsilatTutar = dtRow["TAHSILATTOPLAM"].KentDecimal();
                var lnIptalOnayliveOnaysizTutar = dtRow["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
                var lnTahsilatGercekveIptalTutar = dtRow["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();

                // Rows whose due date falls in another year are skipped silently even though YILI
                // matched. For example, a row of the accrual year with a due date in the next year
                // is left in place and adds no message.
                if (tar.KentDateYil() != lnYil) continue;

                // The checks run in this order, and only the first hit is reported for a row.
                // Collection is checked before cancellation, the reverse of the order in
                // YeniYilTahakkuk.
                if (lnTahsilatTutar > 0)
                {
                    lcHata = lcHata + "Tahsilat var iptal edilemez \n";
                    continue;
                }
                if (lnIptalTutar > 0)
                {
                    lcHata = lcHata + "İptal tahakkuk var iptal edilemez \n";
                    continue;
                }
                if (lnIptalOnayliveOnaysizTutar > 0)
                {
                    lcHata = lcHata + "Tahakkuk iptal hareketi var iptal edilemez \n";
                    continue;
                }
                if (lnTahsilatGercekveIptalTutar > 0)
                {
                    lcHata = lcHata + "Tahsilat hareketi var iptal edilemez \n";
                    continue;
                }
                BvkTahakkukDetayCL odBvkTahakkukDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(iBvkTahakkukDetayId);
                // The row is stamped with this run's log number, the user and the system date, and
                // then deleted, both inside this scope. An Oracle error returns at once with only
                // the exception text, dropping the lines collected in lcHata so far.
                using (TransactionScope oSal = new TransactionScope())
                {
                    try
                    {
                        lcSqlWhere = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(iBvkTahakkukDetayId),
                            SqlVtIslem.SqlKolonEkle(lcNumaratajHareketNo),
                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(lcSqlWhere);
                    }
                    catch (Oracle.DataAccess.Client.OracleException es)
                    {
                        LoResult.IslemSonuc = es.KentString();
                        oSal.Dispose();
                        return LoResult;
                    }
                    try
                    {
                        lcSqlWhere = @"DELETE BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(iBvkTahakkukDetayId);
                        VtIslem.ExecuteNonQuery(lcSqlWhere);
                    }
                    catch (Oracle.DataAccess.Client.OracleException es)
                    {
                        LoResult.IslemSonuc = es.KentString();
                        oSal.Dispose();
                        return LoResult;
                    }
                    oSal.Complete();
                }
                // One line is appended per deleted row, so three deleted rows give three success
                // lines.
                lcHata = lcHata + "İptal gerçekleştirildi \n";
            }
            // An empty lcHata means no row reached a check or a deletion, either because none
            // matched the query or because every due date fell in another year.
            if (lcHata.Length <= 0)
                lcHata = "Tahakkuk bulunamadı \n";
            // IslemSonuc is still empty at this point, so the result is just the collected lines.
            LoResult.IslemSonuc = LoResult.IslemSonuc + lcHata;
            return LoResult;
        }
    }
}
