/*
 * Rolls a property-tax declaration forward into a new year. EmlakBeyanHesapKayitYeni reads the
 * previous year's declaration row and has EmlakBeyanTahakkukCI compute yearly valuation rows. It
 * saves them, then recomputes the accruals and writes only the part still owed. Inside one
 * TransactionScope it saves the valuation list, removes or collects existing accrual details for
 * years without payment receipts, and records the collected ones under an approved cancellation
 * header. It then saves the new accrual details through BvkTahakkukCI. Every stopping path returns
 * an EmlakYeniYilTahakkukType with IslemSonuc set to true and a message; checks before the scope
 * write nothing, and any return inside it leaves the scope uncompleted so its writes roll back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;

using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Emlak Vergisi İşlemlerine Ait Kod Yapısı
    /// </summary>
    public class EmlakYeniYilTahakkukCI
    {
        /// <summary>
        /// Emlak Vergisi Beyan&Hesap&Tahakkuk Kayıt İşlemi
        /// </summary>
        /// <param name="pType">Parametre Tipi</param>
        /// <returns>Dönüş Tipi Yeni Yıl Tahakkuk Yapar</returns>
        public EmlakYeniYilTahakkukType EmlakBeyanHesapKayitYeni(EmlakYeniYilTahakkukType pType)
        {
            // Kept apart because the same log number is stamped on each record this method writes:
            // the EMLAKYETKI update, the closing and cancellation details, the cancellation header
            // and the new accrual details.
            string lLogIslemNo = pType.Logislemno;
            // A fresh result object is returned on every path. The input pType is not returned,
            // but it is filled in along the way (BagimsizBolumId, Yili, SicilKodu, BolgeId,
            // EmlakHesapList), so the caller's object changes even when the run stops.
            EmlakYeniYilTahakkukType lTip = new EmlakYeniYilTahakkukType();

            DataTable lTbl = new DataTable();
            // Reads the declaration and its independent unit for the year before pType.Yili. Every
            // later step reads only Rows[0], so an empty result returns an IslemSonuc message
            // here.
            string lSql = " SELECT * FROM V_EMLAKBEYANHESAP V\r\n                      INNER JOIN V_NUMBAGIMSIZ BB ON V.NUMBAGIMSIZBOLUMID=BB.BAGIMSIZBOLUMID\r\n                      WHERE V.BVKBEYANID = "
                          + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            // Filters on the year before the requested one. Example: pType.Yili 2025 selects the
            // 2024 row. pType.Yili is then overwritten with that row's YILI, so from there on it
            // holds 2024, and the calculation start becomes 2024 + 1 = 2025.
            lSql += " AND V.YILI= " + SqlVtIslem.SqlKolonEkle(pType.Yili-1);
            
            lTbl = VtIslem.ExecuteReader(lSql);
            if (lTbl.Rows.Count == 0)
            {
                // IslemSonuc true marks a stopped run throughout this method. This return, and the
                // two that follow it before the transaction scope opens, happen before anything
                // has been written.
                lTip.IslemSonuc = true;
                lTip.IslemSonucAciklama = "Önceki yıla ait beyan kaydı bulunamadı(EmlakYeniYilTahakkuk.EmlakBeyanHesapKayitYeni)";
                return lTip;
            }

            EmlakBeyanTahakkukHesaplamaKriteri lKriter = new EmlakBeyanTahakkukHesaplamaKriteri();
            BvkBeyanHesapEmlakCL lBvkBeyanHesapEmlakCL = new BvkBeyanHesapEmlakCL();

            // These three values, and BolgeId further down, are taken from the prior-year row and
            // written back onto pType; later steps read them from pType rather than from the row.
            pType.BagimsizBolumId = ObjeDonustur.KentLong(lTbl.Rows[0]["BAGIMSIZBOLUMID"]);
            pType.Yili = ObjeDonustur.KentInt(lTbl.Rows[0]["YILI"]);
            pType.SicilKodu = ObjeDonustur.KentLong(lTbl.Rows[0]["SICILKODU"]);

            // The registry record is looked up by the SICILKODU of the declaration row, not by any
            // code passed in. Its Id is reused later as SicilId on the cancellation header.
            BvkSicilCL lBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (!lBvkSicilCL.KayitVarmi)
            {
                lTip.IslemSonuc = true;
                lTip.IslemSonucAciklama = "Sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return lTip;
            }     

            // Inputs for the valuation call come from the single prior-year row; the declaration
            // type read here also decides which classification ids are copied.
            lBvkBeyanHesapEmlakCL.BeyanTuru = ObjeDonustur.KentInt(lTbl.Rows[0]["BEYANTURU"]);
            lBvkBeyanHesapEmlakCL.IktisapTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["IKTISAPTARIHI"]);
            lBvkBeyanHesapEmlakCL.BinaBitisTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["BINABITISTARIHI"]);
            lBvkBeyanHesapEmlakCL.ArsaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["ARSAALANI"]);
            lBvkBeyanHesapEmlakCL.DistandisaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["DISTANDISAALANI"]);
            // Construction type, class and usage ids are copied only when BEYANTURU is below 21,
            // and the land type id only when it is exactly 31; otherwise those fields keep their
            // defaults in this input object. Example: BEYANTURU 31 gets SbtAraziTipiId but none of
            // the three construction ids.
            if (ObjeDonustur.KentInt(lTbl.Rows[0]["BEYANTURU"]) < 21)
            {
                lBvkBeyanHesapEmlakCL.SbtInsaatTuruId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTINSAATTURUID"]);
                lBvkBeyanHesapEmlakCL.SbtInsaatSinifiId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTINSAATSINIFIID"]);
                lBvkBeyanHesapEmlakCL.SbtKullanimTuruId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTKULLANIMTURUID"]);
            }
            lBvkBeyanHesapEmlakCL.KaloroferVarmi = ObjeDonustur.KentInt(lTbl.Rows[0]["KALORIFERVARMI"]);
            lBvkBeyanHesapEmlakCL.AsansorVarmi = ObjeDonustur.KentInt(lTbl.Rows[0]["ASANSORVARMI"]);
            lBvkBeyanHesapEmlakCL.HazineArazisiMi = ObjeDonustur.KentInt(lTbl.Rows[0]["HAZINEARAZISIMI"]);
            if (ObjeDonustur.KentInt(lTbl.Rows[0]["BEYANTURU"]) == 31)
            {
                lBvkBeyanHesapEmlakCL.SbtAraziTipiId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTARAZITIPIID"]);
            }
            lBvkBeyanHesapEmlakCL.InsaatMaliyetBedeliTuru = ObjeDonustur.KentInt(lTbl.Rows[0]["INSAATMALIYETBEDELITURU"]);
            lBvkBeyanHesapEmlakCL.MuafiyetId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTMUAFIYETID"]);
            lBvkBeyanHesapEmlakCL.MuafYili = ObjeDonustur.KentInt(lTbl.Rows[0]["MUAFBSLYILI"]);
            lBvkBeyanHesapEmlakCL.MuafSure = ObjeDonustur.KentInt(lTbl.Rows[0]["MUAFSURE"]);
            // When HesaplamaAlinacakmi is 2 the stored RAYICBEDEL is dropped and zero is passed to
            // the calculation; any other value passes the stored amount unchanged.
            if (pType.HesaplamaAlinacakmi == 2 ) lBvkBeyanHesapEmlakCL.RayicBedel = decimal.Zero; else lBvkBeyanHesapEmlakCL.RayicBedel = ObjeDonustur.KentDecimal(lTbl.Rows[0]["RAYICBEDEL"]);
            lBvkBeyanHesapEmlakCL.KisitlilikBaslangicTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["KISITLILIKBASLANGICTARIHI"]);
            lBvkBeyanHesapEmlakCL.KisitlilikBitisTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["KISITLILIKBITISTARIHI"]);

            // BolgeId is passed here as GecHesapBolgeId and is used again, cast to int, as
            // BolumTipi on the cancellation header.
            pType.BolgeId = ObjeDonustur.KentLong(lTbl.Rows[0]["SBTBOLGEID"]);
            lKriter.beyanHesapyEmlakCL = lBvkBeyanHesapEmlakCL;
            lKriter.Devir = 1;
            lKriter.BagimsizBolumId = pType.BagimsizBolumId;
            // The calculation window starts at the year after the prior row, which is the
            // requested year, and ends at the latest year in SBTYILLIKORANLAR. Example: a 2024
            // prior row with a maximum rate year of 2026 gives BslYili 2025 and BtsYili 2026.
            lKriter.BslYili = pType.Yili + 1;
            lKriter.SicilKodu = pType.SicilKodu;
            lKriter.BeyanId = pType.BeyanId;
            lKriter.GecHesapBolgeId = pType.BolgeId;
            lSql = "SELECT MAX(YILI) YILI FROM SBTYILLIKORANLAR";
            // BtsYili is the largest YILI in the whole rate table; the query has no filter tied to
            // the declaration or region.
            lKriter.BtsYili = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSql));
            lKriter.GecBeyanHesaplama = "";
            EmlakBeyanTahakkukHesaplamaKriteri lKriter510 = new EmlakBeyanTahakkukHesaplamaKriteri();
           
            // Valuation call using the institution license from ServisKontrol. Each TableSonuc row
            // carries a YILI and computed amounts and becomes one hesap record below. A failure
            // here returns before the scope opens.
            lKriter510 = new EmlakBeyanTahakkukCI().EmlakBeyanHesaplama(lKriter, pType.ServisKontrol.KurumLisans);
            if (lKriter510.IslemSonuc)
            {
                lTip.IslemSonuc = true;
                lTip.IslemSonucAciklama = lKriter510.IslemSonucAciklama;
                return lTip;
            }
           
            // Builds one BvkBeyanHesapEmlakCL per computed row. Descriptive fields (title deed,
            // areas, shares, classification, exemptions) repeat from the single prior-year row.
            // YILI and every amount from INSAATMALIYETFIYATI onward come from the computed row
            // lDr.
            foreach (DataRow lDr in lKriter510.TableSonuc.Rows)
            {
                lBvkBeyanHesapEmlakCL = new BvkBeyanHesapEmlakCL();
                // Each assignment in this block is followed by SetDegisenler on the same value; a
                // field added here follows the same pairing.
                lBvkBeyanHesapEmlakCL.BeyanId = ObjeDonustur.KentLong(lTbl.Rows[0]["BVKBEYANID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BeyanId);
                lBvkBeyanHesapEmlakCL.Yili = ObjeDonustur.KentInt(lDr["YILI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.Yili);
                lBvkBeyanHesapEmlakCL.IktisapTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["IKTISAPTARIHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.IktisapTarihi);
                lBvkBeyanHesapEmlakCL.TapuCiltNo = ObjeDonustur.KentString(lTbl.Rows[0]["TAPUCILTNO"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuCiltNo);
                lBvkBeyanHesapEmlakCL.TapuSayfaNo = ObjeDonustur.KentString(lTbl.Rows[0]["TAPUSAYFANO"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuSayfaNo);
                lBvkBeyanHesapEmlakCL.TapuMudPafta = ObjeDonustur.KentString(lTbl.Rows[0]["TAPUMUDPAFTA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuMudPafta);
                lBvkBeyanHesapEmlakCL.TapuMudAda = ObjeDonustur.KentLong(lTbl.Rows[0]["TAPUMUDADA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuMudAda);
                lBvkBeyanHesapEmlakCL.TapuMudParsel = ObjeDonustur.KentDbString(lTbl.Rows[0]["TAPUMUDPARSEL"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuMudParsel);
                lBvkBeyanHesapEmlakCL.BinaArsaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["BINAARSAALANI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BinaArsaAlani);
                lBvkBeyanHesapEmlakCL.BagimsizArsaPay = ObjeDonustur.KentLong(lTbl.Rows[0]["BAGIMSIZBOLUMARSAPAY"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BagimsizArsaPay);
                lBvkBeyanHesapEmlakCL.BagimsizArsaPayda = ObjeDonustur.KentLong(lTbl.Rows[0]["BAGIMSIZBOLUMARSAPAYDA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BagimsizArsaPayda);
                lBvkBeyanHesapEmlakCL.BagimsizArsaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["BAGIMSIZBOLUMARSAALANI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BagimsizArsaAlani);
                lBvkBeyanHesapEmlakCL.ArsaPay = ObjeDonustur.KentLong(lTbl.Rows[0]["ARSAPAY"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.ArsaPay);
                lBvkBeyanHesapEmlakCL.ArsaPayda = ObjeDonustur.KentLong(lTbl.Rows[0]["ARSAPAYDA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.ArsaPayda);
                lBvkBeyanHesapEmlakCL.ArsaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["ARSAALANI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.ArsaAlani);
                lBvkBeyanHesapEmlakCL.BinadistandisaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["BINADISTANDISAALAN"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BinadistandisaAlani);
                lBvkBeyanHesapEmlakCL.DistandisaPay = ObjeDonustur.KentLong(lTbl.Rows[0]["DISTANDISAPAY"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.DistandisaPay);
                lBvkBeyanHesapEmlakCL.DistandisaPayda = ObjeDonustur.KentLong(lTbl.Rows[0]["DISTANDISAPAYDA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.DistandisaPayda);
                lBvkBeyanHesapEmlakCL.DistandisaAlani = ObjeDonustur.KentDecimal(lTbl.Rows[0]["DISTANDISAALANI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.DistandisaAlani);
                // Unlike the valuation input above, the three classification ids and
                // SbtAraziTipiId are copied here for every declaration type.
                lBvkBeyanHesapEmlakCL.SbtKullanimTuruId = ObjeDonustur.KentLong(lTbl.Rows[0]["SBTKULLANIMTURUID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.SbtKullanimTuruId);
                lBvkBeyanHesapEmlakCL.SbtInsaatTuruId = ObjeDonustur.KentLong(lTbl.Rows[0]["SBTINSAATTURUID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.SbtInsaatTuruId);
                lBvkBeyanHesapEmlakCL.SbtInsaatSinifiId = ObjeDonustur.KentLong(lTbl.Rows[0]["SBTINSAATSINIFIID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.SbtInsaatSinifiId);
                lBvkBeyanHesapEmlakCL.BinaBitisTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["BINABITISTARIHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BinaBitisTarihi);
                lBvkBeyanHesapEmlakCL.KaloroferVarmi = ObjeDonustur.KentInt(lTbl.Rows[0]["KALORIFERVARMI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.KaloroferVarmi);
                lBvkBeyanHesapEmlakCL.AsansorVarmi = ObjeDonustur.KentInt(lTbl.Rows[0]["ASANSORVARMI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.AsansorVarmi);
                lBvkBeyanHesapEmlakCL.HazineArazisiMi = ObjeDonustur.KentInt(lTbl.Rows[0]["HAZINEARAZISIMI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.HazineArazisiMi);
                lBvkBeyanHesapEmlakCL.InsaatMaliyetBedeliTuru = ObjeDonustur.KentInt(lTbl.Rows[0]["INSAATMALIYETBEDELITURU"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.InsaatMaliyetBedeliTuru);
                lBvkBeyanHesapEmlakCL.SbtAraziTipiId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTARAZITIPIID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.SbtAraziTipiId);
                lBvkBeyanHesapEmlakCL.Mevki = ObjeDonustur.KentString(lTbl.Rows[0]["MEVKI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.Mevki);
                lBvkBeyanHesapEmlakCL.MuafiyetId = ObjeDonustur.KentInt(lTbl.Rows[0]["SBTMUAFIYETID"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafiyetId);
                lBvkBeyanHesapEmlakCL.MuafYili = ObjeDonustur.KentInt(lTbl.Rows[0]["MUAFBSLYILI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafYili);
                lBvkBeyanHesapEmlakCL.MuafSure = ObjeDonustur.KentInt(lTbl.Rows[0]["MUAFSURE"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafSure);
                lBvkBeyanHesapEmlakCL.KisitlilikBaslangicTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["KISITLILIKBASLANGICTARIHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.KisitlilikBaslangicTarihi);
                lBvkBeyanHesapEmlakCL.KisitlilikBitisTarihi = ObjeDonustur.KentDate(lTbl.Rows[0]["KISITLILIKBITISTARIHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.KisitlilikBitisTarihi);
                lBvkBeyanHesapEmlakCL.TapuBagimsizBolumNo = ObjeDonustur.KentString(lTbl.Rows[0]["TAPUBAGIMSIZBOLUMNO"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.TapuBagimsizBolumNo);
                lBvkBeyanHesapEmlakCL.BeyanTuru = ObjeDonustur.KentInt(lTbl.Rows[0]["BEYANTURU"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BeyanTuru);
                lBvkBeyanHesapEmlakCL.InsaatMaliyetFiyati = ObjeDonustur.KentDecimal(lDr["INSAATMALIYETFIYATI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.InsaatMaliyetFiyati);
                lBvkBeyanHesapEmlakCL.InsaatMaliyetBedeli = ObjeDonustur.KentDecimal(lDr["INSAATMALIYETBEDELI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.InsaatMaliyetBedeli);
                lBvkBeyanHesapEmlakCL.Kalorifer = ObjeDonustur.KentDecimal(lDr["KALORIFERTUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.Kalorifer);
                lBvkBeyanHesapEmlakCL.Asansor = ObjeDonustur.KentDecimal(lDr["ASANSORTUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.Asansor);
                lBvkBeyanHesapEmlakCL.InsaatToplamMaliyeti = ObjeDonustur.KentDecimal(lDr["INSAATTOPLAMMALIYETI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.InsaatToplamMaliyeti);
                lBvkBeyanHesapEmlakCL.AsinmaTutari = ObjeDonustur.KentDecimal(lDr["ASINMATUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.AsinmaTutari);
                lBvkBeyanHesapEmlakCL.BinaInsaatMaliyetBedeli = ObjeDonustur.KentDecimal(lDr["BINAINSAATMALIYETBEDELI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.BinaInsaatMaliyetBedeli);
                lBvkBeyanHesapEmlakCL.ArsaBedeli = ObjeDonustur.KentDecimal(lDr["ARSABEDELI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.ArsaBedeli);
                lBvkBeyanHesapEmlakCL.ArsaFiyati = ObjeDonustur.KentDecimal(lDr["ARSAFIYATI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.ArsaFiyati);
                lBvkBeyanHesapEmlakCL.AsgariBeyanTutari = ObjeDonustur.KentDecimal(lDr["ASGARIBEYANTUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.AsgariBeyanTutari);
                lBvkBeyanHesapEmlakCL.AraziFiyati = ObjeDonustur.KentDecimal(lDr["ARAZIFIYATI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.AraziFiyati);
                lBvkBeyanHesapEmlakCL.AraziTutari = ObjeDonustur.KentDecimal(lDr["ARAZITUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.AraziTutari);
                // RayicBedel is now taken from the computed row. The zero forced when
                // HesaplamaAlinacakmi is 2 applied only to the calculation input, and what is
                // saved is whatever the calculation returned.
                lBvkBeyanHesapEmlakCL.RayicBedel = ObjeDonustur.KentDecimal(lDr["RAYICBEDEL"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.RayicBedel);
                lBvkBeyanHesapEmlakCL.HesaplananVergiMatrahi = ObjeDonustur.KentDecimal(lDr["HESAPLANANVERGIMATRAHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.HesaplananVergiMatrahi);
                lBvkBeyanHesapEmlakCL.HesaplananVergiMuafiyeti = ObjeDonustur.KentDecimal(lDr["HESAPLANANVERGIMUAFIYETI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.HesaplananVergiMuafiyeti);
                lBvkBeyanHesapEmlakCL.VergiMatrahi = ObjeDonustur.KentDecimal(lDr["VERGIMATRAHI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.VergiMatrahi);
                lBvkBeyanHesapEmlakCL.VergiTutari = ObjeDonustur.KentDecimal(lDr["VERGITUTARI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.VergiTutari);
                lBvkBeyanHesapEmlakCL.MuafKisitlilik = ObjeDonustur.KentDecimal(lDr["MUAFKISITLILIK"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafKisitlilik);
                lBvkBeyanHesapEmlakCL.MuafEmekli = ObjeDonustur.KentDecimal(lDr["MUAFEMEKLI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafEmekli);
                lBvkBeyanHesapEmlakCL.MuafYeniBina = ObjeDonustur.KentDecimal(lDr["MUAFYENIBINA"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafYeniBina);
                lBvkBeyanHesapEmlakCL.MuafArazi = ObjeDonustur.KentDecimal(lDr["MUAFARAZI"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafArazi);
                lBvkBeyanHesapEmlakCL.MuafBeyan = ObjeDonustur.KentDecimal(lDr["MUAFBEYAN"]); lBvkBeyanHesapEmlakCL.SetDegisenler(lBvkBeyanHesapEmlakCL.MuafBeyan);
                // Appended to pType.EmlakHesapList, which is not cleared here, so entries already
                // in that list are saved and scanned for the year range as well.
                pType.EmlakHesapList.Add(lBvkBeyanHesapEmlakCL);
            }

            // Everything written from here on shares this scope, which is completed only at the
            // end. Any return before that leaves it uncompleted, and the writes made inside it
            // roll back when it is disposed, either by an explicit Dispose before a return or at
            // the end of the using block.
            using (TransactionScope lTscope = new TransactionScope())
            {
               
                {
                    string lHata = "";
               
                    // Saves the hesap list for the declaration; a non-empty string is the error
                    // text and ends the run.
                    string lSonuc = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                    if (lSonuc.Length > 0)
                    {
                        lTip.IslemSonuc = true;
                        lTip.IslemSonucAciklama = lSonuc;
                        lTscope.Dispose();
                        return lTip;
                    }

                    // Zero serves as the "not yet set" marker for both bounds, so the first listed
                    // year seeds them. Example: years 2026 then 2025 give a lower bound of 2025
                    // and an upper bound of 2026. With an empty list both stay 0.
                    int lBslYili = 0;
                    int lBtsYili = 0;
                    foreach (BvkBeyanHesapEmlakCL lg in pType.EmlakHesapList)
                    {
                        int lYili = lg.Yili;
                        if (lBslYili == 0) lBslYili = lYili;
                        if (lBtsYili == 0) lBtsYili = lYili;
                        if (lYili < lBslYili) lBslYili = lYili;
                        if (lYili > lBtsYili) lBtsYili = lYili;
                    }
                    // A new criteria object replaces the valuation one. Only the declaration, the
                    // unit, the year range and TahakkukTuru 0 are set for the accrual calculation.
                    lKriter = new EmlakBeyanTahakkukHesaplamaKriteri();
                    lKriter.BeyanId = pType.BeyanId;
                    lKriter.BagimsizBolumId = pType.BagimsizBolumId;
                    lKriter.BslYili = lBslYili;
                    lKriter.BtsYili = lBtsYili;
                    lKriter.TahakkukTuru = 0;

                    EmlakGenelParametreCL lEmlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
                    // Lower-bound clamp from the general parameters. Example: a range starting
                    // 2020 with GeriDonukTahakkukYili 2022 is calculated from 2022; the end year
                    // is not changed.
                    if (lKriter.BslYili < lEmlakGenelParametreCL.GeriDonukTahakkukYili) lKriter.BslYili = lEmlakGenelParametreCL.GeriDonukTahakkukYili;
                    lKriter510 = new EmlakBeyanTahakkukHesaplamaKriteri();
                    // Accrual calculation over the clamped range. Its TableSonuc rows carry year,
                    // due-date parts, tax item, instalment, base, tax and amount, and they drive
                    // the new accrual details after the closing region.
                    lKriter510 = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukHesaplama(lKriter);
                    lKriter510.BeyanId = pType.BeyanId;


                    // This return leaves the using block without Complete, so the hesap records
                    // saved above roll back.
                    if (lKriter510.IslemSonuc)
                    {
                        lTip.IslemSonuc = true;
                        lTip.IslemSonucAciklama = lKriter510.IslemSonucAciklama;
                        return lTip;
                    }
                    // Collects prior accrual details that stay in place; they are later recorded,
                    // in full, under one cancellation header.
                    List<BvkBeyanKapanisDetayCL> lKalanBorcList = new List<BvkBeyanKapanisDetayCL>();
                    // lIs and TY are both set to 1 here, so the per-year receipt counts and the
                    // closing region below run whenever execution reaches this point.
                    int lIs = 1;
                    int Say = 0;

                    long TY = 1;
                   
                        if (TY != 0)
                        {
                            #region Beyan Kapanış

                            // One pass per saved hesap year. It loads that year's existing debt
                            // rows for tax items below 7, with a left-joined receipt detail id
                            // exposed as TAHSILAT (0 when there is none).
                            foreach (BvkBeyanHesapEmlakCL lG in pType.EmlakHesapList)
                            {
                                int lYy = lG.Yili;
                                lSql = " SELECT D.BVKTAHAKKUKDETAYID,nvl(T.BVKTAHAKKUKDETAYID,0) TAHSILAT  ,D.TAHAKKUKTARIHI,VERGIADI,D.VADETARIHI, \r\n                            BORCTUTAR,BORCKDV, BORCTOPLAM,d.GECIKME  FROM V_BVKBORCEX  D LEFT JOIN BVKTAHSILATMAKBUZDETAY T  ON\r\n                            D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID WHERE D.SBTVERGIKALEMIID <7 AND D.BVKBEYANID ="
                                  + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + " AND D.YILI=" + SqlVtIslem.SqlKolonEkle(lYy);
                                
                                DataTable lDtt = VtIslem.ExecuteReader(lSql);

                                Say = 0;
                                if (lIs == 1)
                                {
                                    lSql = "SELECT COUNT(*) FROM V_BVKTAHSILATMAKBUZDETAY D WHERE  D.SBTVERGIKALEMIID <7 and BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + " AND D.YILI="
                                                                                    + SqlVtIslem.SqlKolonEkle(lYy);
                                    // Counts receipt details for the same declaration and year,
                                    // for tax items below 7. Any receipt at all skips every debt
                                    // row of that year, so years with payments are left untouched.
                                    Say = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSql));
                                }


                                if (Say == 0)
                                {
                                    foreach (DataRow LDr in lDtt.Rows)
                                    {

                                        // Loads the accrual detail and its header so that the
                                        // header's accrual date can be compared with today's date
                                        // from the server clock (DateTime.Now), not with
                                        // ServisKontrol.SistemTarih.
                                        BvkTahakkukDetayCL lBvkTahakkukDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentLong(LDr["BVKTAHAKKUKDETAYID"]));
                                        BvkTahakkukBaslikCL lTahakkukBaslikCL = new BvkTahakkukCI().TahakkukBaslikOkuId(lBvkTahakkukDetayCL.TahakkukBaslikId);
                                        // Each debt row takes one of two routes. When the header
                                        // date is today and the row's BVKTAHAKKUKDETAYID reads as
                                        // 0, the detail is checked and removed. Every other row
                                        // goes to lKalanBorcList for cancellation.
                                        if (ObjeDonustur.KentDate(lTahakkukBaslikCL.TahakkukTarihi) == DateTime.Now.Date && ObjeDonustur.KentLong(LDr["BVKTAHAKKUKDETAYID"]) == 0)
                                        {
                                            lSql = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                      SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n                                    SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n                                    SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n                                     From V_BVKTAHAKKUKTAHSILATDETAY\r\n                                    Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(lBvkTahakkukDetayCL.Id);
                                            
                                            // Totals of cancellations and payments for this one
                                            // detail. An aggregate with no GROUP BY yields a
                                            // single row, so Rows[0] exists even when no detail
                                            // rows match.
                                            DataTable lTbll = VtIslem.ExecuteReader(lSql);
                                            DataRow lDr = lTbll.Rows[0];
                                            decimal IptalToplam = ObjeDonustur.KentDecimal(lDr["IPTALTOPLAM"]);
                                            decimal TahsilatToplam = ObjeDonustur.KentDecimal(lDr["TAHSILATTOPLAM"]);
                                            decimal TahsilatGerceklestimi = ObjeDonustur.KentDecimal(lDr["IPTALONAYLIVEONAYSIZTOPLAM"]);
                                            decimal TahsilatGercekVeIptal = ObjeDonustur.KentDecimal(lDr["TAHSILATGERCEKVEIPTALTOPLAM"]);

                                            // These totals are checked in this order, and the
                                            // first positive one decides the message. Each return
                                            // leaves the scope uncompleted, so details already
                                            // deleted for earlier debts in this run roll back too.
                                            if (IptalToplam > decimal.Zero)
                                            {
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return lTip;
                                            }
                                            if (TahsilatGerceklestimi > decimal.Zero)
                                            {
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return lTip;
                                            }
                                            if (TahsilatToplam > decimal.Zero)
                                            {
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return lTip;
                                            }
                                            if (TahsilatGercekVeIptal > decimal.Zero)
                                            {
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return lTip;
                                            }
                                          
                                            // An OracleException from the update or the delete is
                                            // caught, disposes the scope and returns its message
                                            // to the caller.
                                            try
                                            {
                                                // Stamps the EMLAKYETKI row whose ID equals the
                                                // detail id with the log number, the user and the
                                                // system date; this runs before the detail itself is
                                                // deleted.
                                                lSql = string.Format(@"UPDATE EMLAKYETKI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(LDr["BVKTAHAKKUKDETAYID"])),
                                     SqlVtIslem.SqlKolonEkle(lLogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                     SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                                                VtIslem.ExecuteNonQuery(lSql);
                                            }
                                            catch (Oracle.DataAccess.Client.OracleException lEx)
                                            {
                                                lTscope.Dispose();
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = lEx.Message;
                                                return lTip;
                                            }
                                            try
                                            {
                                                // Deletes the accrual detail row. The update above
                                                // and this delete are separate statements inside the
                                                // same scope.
                                                lSql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(LDr["BVKTAHAKKUKDETAYID"]));
                                                VtIslem.ExecuteNonQuery(lSql);
                                            }
                                            catch (Oracle.DataAccess.Client.OracleException lEx)
                                            {
                                                lTscope.Dispose();
                                                lTip.IslemSonuc = true;
                                                lTip.IslemSonucAciklama = lEx.Message;
                                                return lTip;
                                            }
                                        }
                                        else
                                        {
                                            //Devreden borçlar
                                            BvkBeyanKapanisDetayCL lBvkBeyanKapanisDetayCL1 = new BvkBeyanKapanisDetayCL();
                                            // Closing detail built from the debt row, with ids 0
                                            // and DetaySira 1. Of its fields, only
                                            // TahakkukDetayId, Aciklama and the three debt amounts
                                            // are read again when the cancellation details are
                                            // built.
                                            lBvkBeyanKapanisDetayCL1.Id = 0; lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.Id);
                                            lBvkBeyanKapanisDetayCL1.BeyanKapanisBaslikId = 0; lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.BeyanKapanisBaslikId);
                                            lBvkBeyanKapanisDetayCL1.DetaySira = 1; lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.DetaySira);
                                            lBvkBeyanKapanisDetayCL1.TahakkukDetayId = ObjeDonustur.KentLong(LDr["BVKTAHAKKUKDETAYID"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.TahakkukDetayId);
                                            lBvkBeyanKapanisDetayCL1.BorcTutar = ObjeDonustur.KentDecimal(LDr["BORCTUTAR"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.BorcTutar);
                                            lBvkBeyanKapanisDetayCL1.BorcKdv = ObjeDonustur.KentDecimal(LDr["BORCKDV"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.BorcKdv);
                                            lBvkBeyanKapanisDetayCL1.BorcToplam = ObjeDonustur.KentDecimal(LDr["BORCTOPLAM"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.BorcToplam);
                                            lBvkBeyanKapanisDetayCL1.BorcGecikme = ObjeDonustur.KentDecimal(LDr["GECIKME"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.BorcGecikme);
                                            lBvkBeyanKapanisDetayCL1.Aciklama = ObjeDonustur.KentString(LDr["VERGIADI"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.Aciklama);
                                            lBvkBeyanKapanisDetayCL1.VadeTarihi = ObjeDonustur.KentDate(LDr["VADETARIHI"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.VadeTarihi);
                                            lBvkBeyanKapanisDetayCL1.TahakkukTarihi = ObjeDonustur.KentDate(LDr["TAHAKKUKTARIHI"]); lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.TahakkukTarihi);
                                            lBvkBeyanKapanisDetayCL1.LogIslemNo = lLogIslemNo; lBvkBeyanKapanisDetayCL1.SetDegisenler(lBvkBeyanKapanisDetayCL1.LogIslemNo);
                                            lKalanBorcList.Add(lBvkBeyanKapanisDetayCL1);
                                        }
                                      
                                    }
                                }
                             }
                            // One cancellation header is written for all collected debts; when
                            // nothing was collected, no header or detail is created.
                            if (lKalanBorcList.Count > 0)
                            {
                                if (lKalanBorcList.Count > 0)
                                {

                                    //BVKBEYANKAPATMA BASLIK 
                                    int lYy = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                                    // Next cancellation number for the year of
                                    // ServisKontrol.SistemTarih, one past the last. Example: a
                                    // last number of 57 gives 58. The header and every detail use
                                    // this same year.
                                    long lIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(lYy) + 1;
                                    // The header is created already approved: OnayDurumu is 1,
                                    // editing and approval are by the same user, and the cancel,
                                    // edit and approval dates are all the system date.
                                    BvkTahakkukIptalBaslikCL lTahakkukIptalBaslikCL = new BvkTahakkukIptalBaslikCL();
                                    lTahakkukIptalBaslikCL.Id = 0; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.Id);
                                    lTahakkukIptalBaslikCL.Yili = lYy; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.Yili);
                                    lTahakkukIptalBaslikCL.IslemNo = lIslemNo; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.IslemNo);
                                    lTahakkukIptalBaslikCL.BolumTipi = ObjeDonustur.KentInt(pType.BolgeId); lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.BolumTipi);
                                    lTahakkukIptalBaslikCL.SicilId = lBvkSicilCL.Id; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.SicilId);
                                    lTahakkukIptalBaslikCL.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.IptalTarihi);
                                    lTahakkukIptalBaslikCL.IptalAciklama = "Yil Son Beyan Düzeltme"; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.IptalAciklama);
                                    lTahakkukIptalBaslikCL.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.DuzenlemeTarihi);
                                    lTahakkukIptalBaslikCL.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.DuzenleyenKullaniciId);
                                    lTahakkukIptalBaslikCL.KayitVarmi = false; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.KayitVarmi);
                                    lTahakkukIptalBaslikCL.LogIslemNo = lLogIslemNo; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.LogIslemNo);
                                    lTahakkukIptalBaslikCL.OnayTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.OnayTarihi);
                                    lTahakkukIptalBaslikCL.OnayDurumu = 1; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.OnayDurumu);
                                    lTahakkukIptalBaslikCL.OnayKullaniciId = pType.ServisKontrol.KullaniciId; lTahakkukIptalBaslikCL.SetDegisenler(lTahakkukIptalBaslikCL.OnayKullaniciId);

                                    BvkTahakkukIptalBaslikCL lBvkTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                                    // The header save returns the saved object. Its Id links every
                                    // detail below, and KayitEdildimi false ends the run with
                                    // SonucAciklama as the message.
                                    lBvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(lTahakkukIptalBaslikCL, pType.ServisKontrol);
                                    if (!lBvkTahakkukIptalBaslik.KayitEdildimi)
                                    {
                                        lTip.IslemSonuc = true;
                                        lTip.IslemSonucAciklama = lBvkTahakkukIptalBaslik.SonucAciklama;
                                        lTscope.Dispose();
                                        return lTip;
                                    }
                                    //BVKBEYANKAPAMA DETAY 
                                    List<BvkTahakkukIptalDetayCL> lstTahakkukIptalDetayCL = new List<BvkTahakkukIptalDetayCL>();
                                    // Each remaining debt is cancelled in full: the cancelled
                                    // amount, VAT and total equal the debt amount, VAT and total.
                                    foreach (BvkBeyanKapanisDetayCL lKalanBorc in lKalanBorcList)
                                    {
                                        BvkTahakkukIptalDetayCL lBvkTahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();
                                        lBvkTahakkukIptalDetayCL.Id = 0; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.Id);
                                        lBvkTahakkukIptalDetayCL.Yili = lYy; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.Yili);
                                        lBvkTahakkukIptalDetayCL.TahakkukIptalBaslikId = lBvkTahakkukIptalBaslik.Id; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.TahakkukIptalBaslikId);
                                        lBvkTahakkukIptalDetayCL.TahakkukDetayId = lKalanBorc.TahakkukDetayId; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.TahakkukDetayId);
                                        lBvkTahakkukIptalDetayCL.TahakkukAciklama = lKalanBorc.Aciklama; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.TahakkukAciklama);
                                        lBvkTahakkukIptalDetayCL.BorcTutar = lKalanBorc.BorcTutar; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.BorcTutar);
                                        lBvkTahakkukIptalDetayCL.BorcKdv = lKalanBorc.BorcKdv; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.BorcKdv);
                                        lBvkTahakkukIptalDetayCL.BorcToplam = lKalanBorc.BorcToplam; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.BorcToplam);
                                        lBvkTahakkukIptalDetayCL.IptalTutar = lKalanBorc.BorcTutar; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.IptalTutar);
                                        lBvkTahakkukIptalDetayCL.IptalKdv = lKalanBorc.BorcKdv; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.IptalKdv);
                                        lBvkTahakkukIptalDetayCL.IptalToplam = lKalanBorc.BorcToplam; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.IptalToplam);
                                        lBvkTahakkukIptalDetayCL.LogIslemNo = lLogIslemNo; lBvkTahakkukIptalDetayCL.SetDegisenler(lBvkTahakkukIptalDetayCL.LogIslemNo);
                                        lstTahakkukIptalDetayCL.Add(lBvkTahakkukIptalDetayCL);
                                    }
                                    lHata = "";
                                    // All details are saved in one call for the year and header
                                    // id; a non-empty string is the error and ends the run.
                                    lHata = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(lYy, lBvkTahakkukIptalBaslik.Id, lstTahakkukIptalDetayCL, pType.ServisKontrol);
                                    if (lHata.Length > 0)
                                    {
                                        lTip.IslemSonuc = true;
                                        lTip.IslemSonucAciklama = lHata;
                                        lTscope.Dispose();
                                        return lTip;
                                    }
                                }
                            }
                            #endregion
                        }
                   
                    // Builds new accrual details from the accrual calculation rows. Each row is
                    // reduced by what was already collected or deferred for the same tax item, due
                    // year and instalment.
                    DataTable lDtTahakkuk = lKriter510.TableSonuc;
                    List<BvkTahakkukDetayCL> lBvkTahakkukDetayCLList = new List<BvkTahakkukDetayCL>();
                    foreach (DataRow LDr in lDtTahakkuk.Rows)
                    {
                       int  lYili = ObjeDonustur.KentInt(LDr["YILI"]);
                        // VADEYILI, VADEAYI and VADEGUN form the due date. VERGIID and TAKSITNO
                        // pick the tax item and instalment for the collected-amount lookup.
                        int lVadeYili = ObjeDonustur.KentInt(LDr["VADEYILI"]);
                        int lVadeAyi = ObjeDonustur.KentInt(LDr["VADEAYI"]);
                        int lVadeGun = ObjeDonustur.KentInt(LDr["VADEGUN"]);
                        long lVergiId = ObjeDonustur.KentLong(LDr["VERGIID"]);
                        int lTaksitNo = ObjeDonustur.KentInt(LDr["TAKSITNO"]);
                        decimal lMatrah = ObjeDonustur.KentDecimal(LDr["MATRAH"]);
                        decimal lVergi = ObjeDonustur.KentDecimal(LDr["VERGI"]);
                        decimal lTutar = ObjeDonustur.KentDecimal(LDr["TUTAR"]);
                        // Yarım Kalan Borçlar Aliniyor
                        lSql = "  SELECT SUM(nvl(TUTAR,0)-nvl(IPTALTUTAR,0)) TUTAR,SUM(nvl(TECIL,0)) TECIL FROM V_BVKTAHAKKUKTAHSILATDETAY D\r\n                            LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID, SUM(CASE WHEN B.BASVURUIPTAL=1 THEN 0 ELSE NVL(D.BORCTOPLAM,0 ) END)  TECIL FROM BVKTAHAKKUKTECILDETAY D\r\n                             LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON D.BVKTAHAKKUKTECILBASLIKID=B.ID\r\n                             GROUP BY D.BVKTAHAKKUKDETAYID ) T ON D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID \r\n                            WHERE BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + "  AND SBTVERGIKALEMIID =" + SqlVtIslem.SqlKolonEkle(lVergiId) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(lVadeYili) + " AND TAKSITNO= " + SqlVtIslem.SqlKolonEkle(lTaksitNo);
                        // Net collected amount (TUTAR minus IPTALTUTAR) and deferred total for the
                        // declaration, tax item, instalment and due year. Deferral lines whose
                        // application header has BASVURUIPTAL 1 count as zero. The year filter
                        // uses VADEYILI, not YILI.
                        DataTable lTbll = VtIslem.ExecuteReader(lSql);
                        decimal TahsilatEdilenToplam;
                        TahsilatEdilenToplam = 0;

                        // TECIL is read from Rows[0] before the row-count check; a SUM without
                        // GROUP BY returns one row, null sums included.
                        decimal lTecil = ObjeDonustur.KentDbDecimal(lTbll.Rows[0]["TECIL"]);

                        if (lTbll.Rows.Count > 0)
                        {
                            TahsilatEdilenToplam = (ObjeDonustur.KentDecimal(lTbll.Rows[0]["TUTAR"]));
                        }


                        // Same receipt count as in the closing region, here keyed by the due year;
                        // any receipt for that year skips the row.
                        Say = 0;
                        if (lIs == 1)
                        {
                            lSql = "SELECT COUNT(*) FROM V_BVKTAHSILATMAKBUZDETAY D WHERE  D.SBTVERGIKALEMIID <7 and BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + " AND D.YILI=" + SqlVtIslem.SqlKolonEkle(lVadeYili);
                            Say = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSql));
                        }
                        if (Say == 0)
                        {
                            // Only a positive remainder is accrued. Example: TUTAR 1000, with 300
                            // collected and 200 deferred, leaves 500 for Tutar and Toplam;
                            // collected plus deferred of 1000 or more leaves nothing.
                            if (lTutar - (TahsilatEdilenToplam + lTecil) > 0)
                            {
                                BvkTahakkukDetayCL lBvkTahakkukDetayCL = new BvkTahakkukDetayCL();
                                lBvkTahakkukDetayCL.Id = 0;
                                lBvkTahakkukDetayCL.TahakkukBaslikId = 0;
                                lBvkTahakkukDetayCL.VergiKalemiId = lVergiId;
                                // Matrah, NetMatrah and Vergi keep the full computed values, while
                                // only Tutar and Toplam carry the remainder.
                                lBvkTahakkukDetayCL.VadeTarihi = KentCommon.KentTarihOlustur(lVadeGun, lVadeAyi, lVadeYili);
                                lBvkTahakkukDetayCL.TahakkukSira = 0;
                                // The remaining fields are fixed: header and ids 0, BeyanAltSira
                                // 1, factor and divisor 1, no exemption and no VAT.
                                lBvkTahakkukDetayCL.BeyanAltSira = 1;
                                lBvkTahakkukDetayCL.Yili = lYili;
                                lBvkTahakkukDetayCL.Donem = 0;
                                lBvkTahakkukDetayCL.DonemSira = 0;
                                lBvkTahakkukDetayCL.TaksitNo = lTaksitNo;
                                lBvkTahakkukDetayCL.Carpan = decimal.One;
                                lBvkTahakkukDetayCL.Bolen = decimal.One;
                                lBvkTahakkukDetayCL.Matrah = lMatrah;
                                lBvkTahakkukDetayCL.Muafiyet = decimal.Zero;
                                lBvkTahakkukDetayCL.NetMatrah = lMatrah;
                                lBvkTahakkukDetayCL.Vergi = lVergi;
                                lBvkTahakkukDetayCL.Tutar = lTutar - (TahsilatEdilenToplam + lTecil);
                                lBvkTahakkukDetayCL.Kdv = decimal.Zero;
                                lBvkTahakkukDetayCL.Toplam = lTutar - (TahsilatEdilenToplam + lTecil);
                                lBvkTahakkukDetayCL.TahakkukTecilBaslikId = 0;
                                lBvkTahakkukDetayCL.LogIslemNo = lLogIslemNo;
                                lBvkTahakkukDetayCLList.Add(lBvkTahakkukDetayCL);
                            }
                        }

                    }

                    if (lBvkTahakkukDetayCLList.Count > 0)
                    {
                        // The accrual date is today's server date. TahakkukKayit receives source
                        // id 1 and the declaration, and a non-empty string is the error.
                        DateTime lTahakkukTarihi = DateTime.Now;
                        DateTime lDt = lTahakkukTarihi.Date;
                        int lTahakkukKaynakId = 1;
                        lHata = "";
                        lHata = new BvkTahakkukCI().TahakkukKayit(lTahakkukKaynakId, pType.BeyanId, lDt, lBvkTahakkukDetayCLList, pType.ServisKontrol);
                        if (lHata.Length > 0)
                        {
                            lTip.IslemSonuc = true;
                            lTip.IslemSonucAciklama = lHata;
                            lTscope.Dispose();
                            return lTip;
                        }
                    }

                    // The single success point for the scope: it commits the hesap list,
                    // deletions, cancellation records and new accrual details together.
                    lTscope.Complete();
                }
                // IslemSonuc is left as the new result object had it; only this message marks the
                // completed run.
                lTip.IslemSonucAciklama = "Tahakkuk Yapıldı ";
                return lTip;
            }

        }

    }
}
