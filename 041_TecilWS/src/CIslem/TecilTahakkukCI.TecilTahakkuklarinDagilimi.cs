/*
 * Splits each new installment line under a TahakkukTecilBaslik across the old debt lines it
 * covers. It also spreads each old debt's BorcGecikme over those pieces and stores the result in
 * BVKTAHAKKUKTECILTAKSITDETAY. The new installment lines come from the header's declaration, the
 * old lines come from BVKTAHAKKUKTECILDETAY, and the two totals must match before old debts are
 * consumed greedily in due-date order. The existing rows for the header are then stamped and
 * deleted in one transaction, new rows are inserted, and the stored sums are checked again per
 * installment. An empty string means success; any other value is the error text.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Transactions;
using Tecil.Lib.CLib;

using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Tecil.WS.CIslem;
using System.Data.SqlClient;
using BireyKurum.Lib.CLib;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {
      
        #region Tahakkuk Taksitleri Dağılım İşlemi
        /// <summary>
        /// TecilDetayList supplies each old debt's BorcGecikme, keyed by TahakkukDetayId. pIstek
        /// supplies the user and date written to the audit columns. Checks 1 to 3 return before
        /// anything is written. Check 4 runs only after the delete and the inserts, so its messages
        /// describe data already stored.
        /// </summary>
        public string TecilTahakkuklarinDagilimIslemi(long pTahakkukTecilBaslikId, List<BvkTahakkukTecilDetayCL> TecilDetayList, ServisIstek pIstek, string pLogIslemNo)
        {
            string s = "";
            string comm = "";
            // A missing header returns a message at once, before any query or write.
            BvkTahakkukTecilBaslikCL TahakkukTecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pTahakkukTecilBaslikId);
            if (!TahakkukTecilBaslik.KayitVarmi)
            {
                s = "TahakkukTecilBaslik tanımlı değil(TecilTahakkukCI_TecilTahakkuklarinButceDagilimIslemi)";
                return s;
            }

            // The declaration is reached through the header's BeyanId. Its Id is used only to
            // filter the new installment lines in the first query.
            BireyKurum.Lib.CLib.BvkBeyanCL Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(TahakkukTecilBaslik.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                s = "Beyan tanımlı değil(TecilTahakkukCI_TecilTahakkuklarinButceDagilimIslemi)";
                return s;
            }                      

            // TaksitSayisi matters only for TecilTipi 6 to 9. There a count of one or two
            // installments switches items 100 and 101 to the 0.75 factor.
            int TaksitSayisi = TahakkukTecilBaslik.TaksitSayisi;
            
            Tecil.Lib.CLib.TecilGenelParametreCL oTecilParam = new TecilGenelParametreCI().Oku();

            long VeKaId_TadilatTefeUfe;
            long VeKaId_GecikmeZammi_FaizTutari;
            long VeKaId_TadilatSonrasiBakiye;

            // Of the three parameter values read here, VergiKalemiIdTecil (held in
            // VeKaId_GecikmeZammi_FaizTutari) is the one used below. It picks which tax item rows
            // of the view count as new installments.
            VeKaId_GecikmeZammi_FaizTutari = ObjeDonustur.KentLong(oTecilParam.VergiKalemiIdTecil);
            VeKaId_TadilatSonrasiBakiye = ObjeDonustur.KentLong(oTecilParam.VergiKalemiIdTecilFaizi);
            VeKaId_TadilatTefeUfe = ObjeDonustur.KentLong(oTecilParam.VergiKalemiIdTecilTefeUfe);

            DataTable Taksit = new DataTable();
            // Returns the new installment lines of this declaration for that tax item. They are
            // ordered by TAKSITNO, so earlier installments claim the earliest old debts first
            // during allocation.
            comm = "" +
                    " SELECT V.BVKTAHAKKUKDETAYID, V.TOPLAM            " +
                    "                        FROM V_BVKTAHAKKUKTAHSILATDETAY V " +
                    "                        WHERE V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(Beyan.Id) +
                    "                        AND V.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(VeKaId_GecikmeZammi_FaizTutari) +
                    "                        ORDER BY TAKSITNO ";
            Taksit = VtIslem.ExecuteReader(comm);

            // This sum of the new installment lines is the target that checks 1 and 3 compare
            // against.
            decimal TahakkukTutariToplam = ObjeDonustur.KentDecimal(Taksit.Compute("Sum(TOPLAM)", ""));
            //Eski borçlar
            DataTable EskiBorclar = new DataTable();
            // EskiBorclar keeps one row per old detail id with the amount still to be covered. The
            // allocation loop lowers TOPLAM in place until it reaches zero.
            EskiBorclar.Columns.Add("BVKTAHAKKUKDETAYESKIBORCID", typeof(Int64));
            EskiBorclar.Columns.Add("TOPLAM", typeof(decimal));
            EskiBorclar.Columns.Add("GECIKME", typeof(decimal));
            comm = "Select TD.BVKTAHAKKUKDETAYID, ";

            // Picks the SQL expression for BORCTOPLAM by TecilTipi. Types without a case,
            // including 1 and 10, take the full TC.BORCTOPLAM. Since only BORCTOPLAM changes here,
            // the old debt total can differ from the stored detail amounts.
            switch (TahakkukTecilBaslik.TecilTipi)
            {
                // With Madde3Mu 0, items 100 and 101 count at half, 102 counts as zero and every
                // other item at full value; for example, BORCTOPLAM 200.00 on item 100 becomes
                // 100.00. Otherwise every item except 102 counts at half, rounded to two decimals.
                case 4:
                    if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        comm += @"
                                case 
                                when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=102 then 0
                                else TC.BORCTOPLAM end BORCTOPLAM, ";
                    }
                    else
                    {
                        comm += @"
                                case
                                when td.sbtvergikalemiid=102 then 0
                                else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;
                                 
                // Type 5 builds the same expressions as type 4.
                case 5:
                if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        comm += @"
                                case 
                                when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=102 then 0
                                else TC.BORCTOPLAM end BORCTOPLAM, ";
                    }
                    else
                    {
                        comm += @"
                                    case
                                    when td.sbtvergikalemiid=102 then 0
                                    else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;
                // Types 6 to 8 follow type 4, except when Madde3Mu is 0 and there are one or two
                // installments. In that case items 100 and 101 take half times 0.75, so 200.00
                // becomes ROUND(100.00*0.75,2) = 75.00.
                case 6:
                    if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        if (TaksitSayisi == 1 || TaksitSayisi == 2)
                        {
                            comm += @"
        case 
        when td.sbtvergikalemiid=100 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
        when td.sbtvergikalemiid=101 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
        when td.sbtvergikalemiid=102 then 0
        else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                        else
                        {
                            comm += @"
        case 
        when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
        when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
        when td.sbtvergikalemiid=102 then 0
        else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                    }
                    else {
                        comm += @"
case
when td.sbtvergikalemiid=102 then 0
else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;

                case 7:
                    if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        if (TaksitSayisi == 1 || TaksitSayisi == 2)
                        {
                            // The leading spaces in " case" and "     when" keep the SQL tokens
                            // apart after the two strings are appended to "TD.BVKTAHAKKUKDETAYID,
                            // ".
                            comm +=@" case";
                            comm += @"     when td.sbtvergikalemiid=100 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
        when td.sbtvergikalemiid=101 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
        when td.sbtvergikalemiid=102 then 0
        else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                        else
                        {
                            comm += @"
        case 
        when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
        when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
        when td.sbtvergikalemiid=102 then 0
        else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                    }
                    else
                    {
                        comm += @"
case
when td.sbtvergikalemiid=102 then 0
else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;
                case 8:
                    if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        if (TaksitSayisi == 1 || TaksitSayisi == 2)
                        {
                            comm += @" case";
                            comm += @"     when td.sbtvergikalemiid=100 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
                                    when td.sbtvergikalemiid=101 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
                                    when td.sbtvergikalemiid=102 then 0
                                    else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                        else
                        {
                            comm += @"
                                    case 
                                    when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
                                    when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
                                    when td.sbtvergikalemiid=102 then 0
                                    else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                    }
                    else
                    {
                        comm += @"
                            case
                            when td.sbtvergikalemiid=102 then 0
                            else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;

                // Type 9 matches types 6 to 8, with one addition in the one- or two-installment
                // branch: item 72 counts at 0.75 of its full amount, so 200.00 becomes 150.00.
                case 9:
                    if (TahakkukTecilBaslik.Madde3Mu == 0)
                    {
                        if (TaksitSayisi == 1 || TaksitSayisi == 2)
                        {
                            comm += @" case";
                            comm += @"     when td.sbtvergikalemiid=100 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
                                when td.sbtvergikalemiid=101 then ROUND((TC.BORCTOPLAM/2)*0.75,2)
                                when td.sbtvergikalemiid=102 then 0
                                when td.sbtvergikalemiid=72 then ROUND(TC.BORCTOPLAM*0.75,2)
                                else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                        else
                        {
                            comm += @"
                                case 
                                when td.sbtvergikalemiid=100 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=101 then ROUND(TC.BORCTOPLAM/2,2)
                                when td.sbtvergikalemiid=102 then 0
                                else TC.BORCTOPLAM end BORCTOPLAM, ";
                        }
                    }                         
                    else
                    {
                        comm += @"
                                    case
                                    when td.sbtvergikalemiid=102 then 0
                                    else ROUND(TC.BORCTOPLAM/2,2) end BORCTOPLAM, ";
                    }
                    break;
                default:
                    comm += @" TC.BORCTOPLAM,";
                    break;
            }
             
            // Joins the header's BVKTAHAKKUKTECILDETAY lines to the detail view and orders them by
            // VADETARIHI. The earliest-due old debts therefore become the first EskiBorclar rows
            // and are consumed first.
            comm += @"
                    TC.BORCGECIKME, TC.TEFEUFE
                    From BVKTAHAKKUKTECILDETAY TC, V_BVKTAHAKKUKDETAY TD
                    Where TC.BVKTahakkukTecilBaslikId = " + SqlVtIslem.SqlKolonEkle(pTahakkukTecilBaslikId) +
                    " AND TC.BVKTAHAKKUKDETAYID = TD.BVKTAHAKKUKDETAYID                           " +
                    " ORDER BY TD.VADETARIHI ";
            DataTable dtEskiBorc = VtIslem.ExecuteReader(comm);
            foreach (DataRow dr in dtEskiBorc.Rows)   //yapılandırılan eski borçlar
            {
                long BVKTAHAKKUKDETAYID = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                decimal BORCTOPLAM = ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]);
                decimal BORCGECIKME = ObjeDonustur.KentDecimal(dr["BORCGECIKME"]);
                decimal BORCTEFEUFE = ObjeDonustur.KentDecimal(dr["TEFEUFE"]);
                // For TecilTipi 1 and 10, the delay amount is added to the principal, so the new
                // installments must cover both.
                if (TahakkukTecilBaslik.TecilTipi == 1 || TahakkukTecilBaslik.TecilTipi == 10)
                    BORCTOPLAM += BORCGECIKME;
                // Lines whose amount is zero or below, such as those forced to 0 by the case
                // expressions, get no EskiBorclar row and receive no allocation.
                if (BORCTOPLAM > 0)
                {
                    // An old detail id that appears more than once is merged into one row by
                    // adding its amounts; for example, 60.00 and 40.00 become one row of 100.00.
                    DataRow[] Satirlar = EskiBorclar.Select("BVKTAHAKKUKDETAYESKIBORCID = " + SqlVtIslem.SqlKolonEkle(BVKTAHAKKUKDETAYID));
                    if (Satirlar.Length != 0)
                    {
                        decimal TOPLAM = ObjeDonustur.KentDecimal(Satirlar[0]["TOPLAM"]);
                        TOPLAM += BORCTOPLAM;
                        Satirlar[0]["TOPLAM"] = TOPLAM;
                    }
                    if (Satirlar.Length == 0)
                    {

                        DataRow drNew = EskiBorclar.NewRow();
                        drNew["BVKTAHAKKUKDETAYESKIBORCID"] = BVKTAHAKKUKDETAYID;
                        drNew["TOPLAM"] = BORCTOPLAM;
                        EskiBorclar.Rows.Add(drNew);
                    }
                }
            }
            // Check 1 needs an exact decimal match. A cent lost to the ROUND calls in the query is
            // enough to stop here with a message.
            decimal EskiBorcToplam = ObjeDonustur.KentDecimal(EskiBorclar.Compute("Sum(TOPLAM)", ""));
            if (TahakkukTutariToplam != EskiBorcToplam)
            {
                s = "Yeni taksit toplamı ile eski borç toplamları eşit değil-(Yapılandırmayı tekrar yapınız_1) " + ObjeDonustur.KentString(TahakkukTutariToplam) + " - " + ObjeDonustur.KentString(EskiBorcToplam) + "\n";
                return s;
            }
            // Each row of TahakkukNewDetayOldDetayDagilim is one piece: the part of a new
            // installment paid against one old debt. GECIKME stays empty until the delay split
            // further down.
            DataTable TahakkukNewDetayOldDetayDagilim = new DataTable();
            TahakkukNewDetayOldDetayDagilim.Columns.Add("TAHAKKUKDETAYID", typeof(Int64));
            TahakkukNewDetayOldDetayDagilim.Columns.Add("TAHAKKUKDETAYESKIBORCID", typeof(Int64));
            TahakkukNewDetayOldDetayDagilim.Columns.Add("TOPLAM", typeof(decimal));
            TahakkukNewDetayOldDetayDagilim.Columns.Add("GECIKME", typeof(decimal));
            // Allocation is greedy, first-fit. Take old debts A = 100.00 and B = 50.00, and
            // installments 80.00 and 70.00. The first installment takes 80.00 from A, leaving
            // 20.00. The second takes 20.00 from A and 50.00 from B. That gives three pieces.
            foreach (DataRow dr in Taksit.Rows)
            {
                long TahakkukDetayId = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                decimal Toplam = ObjeDonustur.KentDecimal(dr["TOPLAM"]);
                decimal Kalan = Toplam;
                DataTable dtGecTahakkukDetayEskiBorcIdDagilim = new DataTable();
                dtGecTahakkukDetayEskiBorcIdDagilim.Columns.Add("GECTAHAKKUKDETAYESKIBORCID", typeof(Int64));
                dtGecTahakkukDetayEskiBorcIdDagilim.Columns.Add("TOPLAM", typeof(decimal));
                dtGecTahakkukDetayEskiBorcIdDagilim.Clear();
                foreach (DataRow dr2 in EskiBorclar.Rows)  //taksit tutarına göre eski borçların dağılımı
                {
                    // Once the installment is fully covered, the remaining old debt rows are
                    // passed over without being changed.
                    if (Kalan == 0) continue;

                    long EskiBorcId = ObjeDonustur.KentLong(dr2["BVKTAHAKKUKDETAYESKIBORCID"]);
                    decimal EskiBorcKalan = ObjeDonustur.KentDecimal(dr2["TOPLAM"]);
                    // Old debts already at zero are skipped, so later installments move on to the
                    // next debt that still has an amount.
                    if (EskiBorcKalan > 0)
                    {
                        // The old debt covers what is left of the installment. It shrinks by
                        // Kalan, and an exact match leaves it at 0 for later installments.
                        if (EskiBorcKalan >= Kalan)
                        {
                            decimal CikanBorc = EskiBorcKalan - Kalan;
                            dr2["TOPLAM"] = ObjeDonustur.KentDecimal(CikanBorc);
                            DataRow drGec = dtGecTahakkukDetayEskiBorcIdDagilim.NewRow();
                            drGec["GECTAHAKKUKDETAYESKIBORCID"] = EskiBorcId;
                            drGec["TOPLAM"] = Kalan;
                            dtGecTahakkukDetayEskiBorcIdDagilim.Rows.Add(drGec);
                            Kalan = 0;
                        }
                        else if (EskiBorcKalan < Kalan)
                        {
                            // The old debt is smaller than what is left. It is used up completely,
                            // and the difference carries over to the next old debt row.
                            Kalan = Kalan - EskiBorcKalan;
                            decimal CikanBorc = EskiBorcKalan;
                            dr2["TOPLAM"] = 0;
                            DataRow drGec = dtGecTahakkukDetayEskiBorcIdDagilim.NewRow();
                            drGec["GECTAHAKKUKDETAYESKIBORCID"] = EskiBorcId;
                            drGec["TOPLAM"] = CikanBorc;
                            dtGecTahakkukDetayEskiBorcIdDagilim.Rows.Add(drGec);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                //Yeni Taksit Detay ve Eski Borc Dağılım İşlemi Kontrol
                decimal Top = ObjeDonustur.KentDecimal(dtGecTahakkukDetayEskiBorcIdDagilim.Compute("Sum(TOPLAM)", ""));
                // Check 2 fails when the old debts run out before this installment is covered,
                // because the pieces then sum to less than the installment.
                if (Top != Toplam)
                {
                    s = "Yeni taksitler, eski borçlar bazında parçalanamadı(Yapılandırmayı tekrar yapınız_2)" + ObjeDonustur.KentString(Top) + " - " + ObjeDonustur.KentString(Toplam) + "\n";
                    return s;
                }
                // The temporary pieces for this installment are copied into the shared table with
                // the installment's id. Only positive amounts are kept.
                foreach (DataRow drDagilim in dtGecTahakkukDetayEskiBorcIdDagilim.Rows)
                {
                    long TahakkukDetayEskiBorcId = ObjeDonustur.KentLong(drDagilim["GECTAHAKKUKDETAYESKIBORCID"]);
                    decimal ToplamTutar = ObjeDonustur.KentDecimal(drDagilim["TOPLAM"]);
                    if (ToplamTutar > 0)
                    {
                        DataRow drGec = TahakkukNewDetayOldDetayDagilim.NewRow();
                        drGec["TAHAKKUKDETAYID"] = TahakkukDetayId;
                        drGec["TAHAKKUKDETAYESKIBORCID"] = TahakkukDetayEskiBorcId;
                        drGec["TOPLAM"] = ToplamTutar;
                        TahakkukNewDetayOldDetayDagilim.Rows.Add(drGec);
                    }
                }
                dtGecTahakkukDetayEskiBorcIdDagilim.Clear();
            }//foreach (DataRow dr in Taksit.Rows)    

            // Check 3 compares the sum of all pieces over all installments with the target total
            // once more.
            decimal NewTaksitDetayToplam = ObjeDonustur.KentDecimal(TahakkukNewDetayOldDetayDagilim.Compute("Sum(TOPLAM)", ""));
            if (TahakkukTutariToplam != NewTaksitDetayToplam)
            {
                s = "Yeni taksit toplamı ile hesaplanan borç toplamları eşit değil-(Yapılandırmayı tekrar yapınız_3) " + ObjeDonustur.KentString(TahakkukTutariToplam) + " - " + ObjeDonustur.KentString(NewTaksitDetayToplam) + "\n";
                return s;
            }
            // The UPDATE stamps the log number, user and date on the header's existing split rows,
            // and the DELETE then removes them. Complete commits both together. A return from
            // either catch leaves the scope without Complete, so disposing it rolls back the
            // UPDATE as well.
            using (TransactionScope TrsControl = new TransactionScope())
            {
                try
                {
                    comm = string.Format(@"UPDATE BVKTAHAKKUKTECILTAKSITDETAY
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(pTahakkukTecilBaslikId),
                                SqlVtIslem.SqlKolonEkle(pLogIslemNo), SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(comm);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
                try
                {
                    comm = "Delete From BVKTAHAKKUKTECILTAKSITDETAY Where BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(pTahakkukTecilBaslikId);
                    VtIslem.ExecuteNonQuery(comm);
                }
                catch (OracleException ex)
                {
                    return ex.Message;
                }
                TrsControl.Complete();
            }
            // Spreads each old debt's BorcGecikme over its pieces. Take BorcGecikme 10.00 over
            // three pieces of 20, 30 and 50. The share is 3.33, which leaves 6.67 after the first
            // piece and 3.34 after the second. The last piece gets 3.33 plus the final 0.01, or
            // 3.34, so the parts add up to 10.00.
            decimal BorcGecikme = 0;
            decimal Fark = 0;
            decimal DagilacakBorcGecikme = 0;
            int TacakSayisi = 0;
            foreach (BvkTahakkukTecilDetayCL TecilDetay in TecilDetayList)
            {
                
                BorcGecikme = TecilDetay.BorcGecikme;
                //aynı eski borca ait taksit detaylarının seçimi
                DataRow[] RowEskiBorc = TahakkukNewDetayOldDetayDagilim.Select(string.Format("TAHAKKUKDETAYESKIBORCID = '{0}'",
                                                        TecilDetay.TahakkukDetayId), "TOPLAM ASC");
                int Aday = RowEskiBorc.Length;
                // An old debt with no pieces is skipped, and its BorcGecikme is not assigned
                // anywhere.
                if (Aday == 0) continue;
                DagilacakBorcGecikme = KentCommon.KentSayiYuvarla(BorcGecikme / Aday,
                                                                   YuvarlamaSekli.KureselYuvarlama);
                TacakSayisi = 0;
                foreach (DataRow dr in RowEskiBorc)
                {
                    Fark = ObjeDonustur.KentDecimal(dr["TOPLAM"]);
                    TacakSayisi = TacakSayisi + 1;
                    // When the delay still to be placed is larger than the piece amount, the piece
                    // gets half of its own TOPLAM instead of the equal share.
                    if (BorcGecikme > Fark)
                        dr["GECIKME"] = KentCommon.KentSayiYuvarla(Fark / 2,
                                                                 YuvarlamaSekli.KureselYuvarlama);
                    else
                        dr["GECIKME"] = DagilacakBorcGecikme;

                    // On the last row the leftover is added back onto its own GECIKME. The pieces
                    // of one old debt therefore always add up to the original BorcGecikme,
                    // whichever branch each row took.
                    BorcGecikme = BorcGecikme - ObjeDonustur.KentDbDecimal(dr["GECIKME"]);
                    if(TacakSayisi == Aday)
                        dr["GECIKME"] = BorcGecikme + ObjeDonustur.KentDecimal(dr["GECIKME"]);
                }
            }
            // Writes one BVKTAHAKKUKTECILTAKSITDETAY row per piece through VtIslem.VtDorlezaId,
            // with SIRA fixed at 1 and both the first and the last audit fields taken from pIstek.
            // This runs after the delete's transaction has completed.
            foreach (DataRow dr in TahakkukNewDetayOldDetayDagilim.Rows)
            {
                long TahakkukTecilBaslikId = pTahakkukTecilBaslikId;
                long TahakkukDetayId = ObjeDonustur.KentLong(dr["TAHAKKUKDETAYID"]);
                long TahakkukDetayEskiBorcId = ObjeDonustur.KentLong(dr["TAHAKKUKDETAYESKIBORCID"]);
                decimal Toplam = ObjeDonustur.KentDecimal(dr["TOPLAM"]);
                decimal Gecikme = ObjeDonustur.KentDecimal(dr["GECIKME"]);

                KentIdReturn ReturnBvkTahakkukTecilDetay = new KentIdReturn();
                ReturnBvkTahakkukTecilDetay = VtIslem.VtDorlezaId("BVKTAHAKKUKTECILTAKSITDETAY",
                                                       new KentColumn { ColAd = "ID", ColValue = 0 },
                                                       KentIdIslemTuru.IdArttirKeyYok,
                                                       new List<KentColumn>
                                                   {  
                                                     new KentColumn {ColAd = "BVKTAHAKKUKTECILBASLIKID", 
                                                                                             ColValue = pTahakkukTecilBaslikId},
                                                     new KentColumn {ColAd = "BVKTAHAKKUKDETAYID", ColValue = TahakkukDetayId},
                                                     new KentColumn {ColAd = "BVKTAHAKKUKDETAYESKIBORCID", ColValue = TahakkukDetayEskiBorcId},
                                                     new KentColumn {ColAd = "SIRA", ColValue = 1},
                                                   },
                                                       new List<KentColumn>
                                                     {
                                                     new KentColumn {ColAd = "GECIKME", ColValue = Gecikme},
                                                     new KentColumn {ColAd = "TOPLAM", ColValue = Toplam},
                                                     new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId},
                                                     new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih},
                                                     new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId},
                                                     new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih},
                                                     new KentColumn {ColAd = "LOGISLEMNO", ColValue = pLogIslemNo}
                                                     });
            }//foreach (DataRow dr in TahakkukNewDetayOldDetayDagilim.Rows)
            // Check 4 reads back the stored sum for each new installment line and compares it with
            // the line's TOPLAM. Messages are appended instead of returned at once, so one call
            // can report several installments, and "" remains only if all of them match.
            s = "";
            foreach (DataRow dr in Taksit.Rows)
            {
                long TahakkukDetayId = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                decimal Toplam = ObjeDonustur.KentDecimal(dr["TOPLAM"]);
                comm = "SELECT SUM(TOPLAM) FROM BVKTAHAKKUKTECILTAKSITDETAY\r\n                "
                    + "WHERE BVKTAHAKKUKTECILBASLIKID =  " + SqlVtIslem.SqlKolonEkle(pTahakkukTecilBaslikId) + "  \r\n                    AND BVKTAHAKKUKDETAYID =  " + SqlVtIslem.SqlKolonEkle(TahakkukDetayId);
                decimal BufferToplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(comm));
                if (Toplam != BufferToplam)
                {
                    s = s + "Taksitlerin dağılımı hatalı, yapılandırmayı tekrar deneyiniz_4( " +
                        ObjeDonustur.KentString(Toplam)
                        + " - " + ObjeDonustur.KentString(BufferToplam) + " )'";
                }
            }//foreach(DataRow dr in Taksit.Rows)
            return s;
        }
        #endregion 
        
    }//public class TecilTahakkukCI
}
