/*
 * Computes installment plan totals for a registry code and stores the caller's chosen plan.
 * SicilYapilandirma checks that the registry exists and returns early if an approved application
 * is already on record. Otherwise it reads the unpaid debt rows due up to a fixed cut-off, adjusts
 * some items, adds an index surcharge, and fills the result with totals for 1, 2, 12, 18, 24, 36
 * and 48 installments. SicilYapilandirmaKayit writes the choice to EMOBBASVURU7326: it inserts a
 * new application, updates the installment count on the active one, or cancels it. Both methods
 * build an EMobilYapilandirmaCType and report the failures they detect through HataCLib codes.
 */
using BelmeRo.WS.Vt;
using EMobil.Lib.Type;
using Kent.Common;
using System;
using System.Data;
using BelmeRo.Lib;
using static BelmeRo.Lib.Vt.SqlVtIslem;
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CIslem
{
    public partial class EMobYapilandirmaCI
    {
        /// <summary>
        /// Builds the offer in three stages, each of which can end the call: an unknown registry
        /// gives error 15011, an approved application gives that application's data, and no
        /// qualifying debt rows gives error 25001. Only when all three checks pass are the plan
        /// figures computed and copied into the result.
        /// </summary>
        public EMobilYapilandirmaCType SicilYapilandirma(EMobilYapilandirmaGType paramCL)
        {
            EMobilYapilandirmaCType Result = new EMobilYapilandirmaCType();
            long mID = 0;
            int mYapilandirmaID = 0;
            int mTaksitSayisi = 0;
            String mAciklama = "";
            DataTable dt;

            // Resolves the registry ID from its code. A missing row is expected to convert to 0,
            // and the next check relies on that to detect an unknown registry.
            mID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(" SELECT  ID FROM BVKSICIL  WHERE KODU  = " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu)));

            // SİCİL YOK
            if (mID == 0)
            {
                // Returns at once with only the error filled in. None of the later queries run for
                // an unknown registry.
                Result.HataCLib.HataKodu = 15011;
                Result.HataCLib.HataAciklama = EMobilEBelediyeCI.HataAciklama(Result.HataCLib.HataKodu);
                return (Result);
            }

            // Set before the lookup, so every result that gets past the registry check says
            // explicitly whether an approved application was found.
            Result.TecilVarmi = false;
            // TECILLİ YAPILANDIRMASI OLDUGUNA BAKCAZ
            dt = new DataTable();
            if (mID > 0)
            {
                // Finds a non-cancelled, approved application with tecil type 8 whose header is
                // not cancelled. Only the first matching row is read below.
                dt = VtIslem.ExecuteReader(" SELECT  B.ID, B.SICILKODU, B.SIRA, B.TARIH, B.TAKSITSAYISI, TB.TOPLAM,  TB.TAKSITLENDIRILECEKTOPLAM \r\n" +
                                          "                          FROM  EMOBBASVURU7256 B , BVKTAHAKKUKTECILBASLIK TB\r\n" +
                                          "                          WHERE B.ID =  TB.EMOBBASVURU7326ID\r\n" +
                                          "                          AND  B.IPTALTARIH IS NULL AND B.ONAYDURUMU = 1  AND TB.BASVURUIPTAL = 0 \r\n" +
                                          "                          AND TB.TECILTIPI =  8\r\n" +
                                          "                          AND B.SICILKODU  =  " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu));

                if (dt.Rows.Count > 0)
                {
                    // This early return skips the debt calculation completely. The caller gets
                    // back the stored installable total, application ID and installment count,
                    // plus a message built from the application ID.
                    Result.TecilVarmi = true;
                    Result.YapilandirmaOncesiToplam = ObjeDonustur.KentDecimal((dt.Rows[0]["TAKSITLENDIRILECEKTOPLAM"]));
                    Result.BasvuruId = ObjeDonustur.KentInt(dt.Rows[0]["ID"]);
                    Result.TaksitSayisi = ObjeDonustur.KentInt(dt.Rows[0]["TAKSITSAYISI"]);
                    Result.Aciklama = (ObjeDonustur.KentString(dt.Rows[0]["ID"]) + " nolu yapılandırmanız kayda alınmıştır. "); // açıklamayı da

                    return (Result);
                }
            }

            // YAPILANDIRMA ÖNCEKI DURUM
            string mSQL = " SELECT ID , TAKSITSAYISI , ACIKLAMA " +
                          "  FROM EMOBBASVURU7326 WHERE IPTALTARIH IS NULL AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu);

            // BasvuruId, TaksitSayisi and Aciklama are filled from the first active row of
            // EMOBBASVURU7326 for this registry. When there is no such row, TaksitSayisi and
            // Aciklama keep their starting values of 0 and an empty string.
            mYapilandirmaID = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(mSQL));
            dt = VtIslem.ExecuteReader(mSQL);
            dt.TableName = "BASVURU";

            if (dt.Rows.Count > 0)
            {
                mYapilandirmaID = ObjeDonustur.KentInt(dt.Rows[0]["ID"]);
                mTaksitSayisi = ObjeDonustur.KentInt(dt.Rows[0]["TAKSITSAYISI"]);
                mAciklama = ObjeDonustur.KentString(dt.Rows[0]["ACIKLAMA"]);
            }

            // TARIHI YENILIYOR

            DateTime? lTarih = ObjeDonustur.KentDate(DateTime.Now);
            // Today's date is built as day/month/year text and passed to FN_GECIKMEHESAP, so the
            // GECIKME column is computed as of the day of the request.
            String lTarihStr = ObjeDonustur.KentString(ObjeDonustur.KentDateGun(lTarih)) + "/" + ObjeDonustur.KentString(ObjeDonustur.KentDateAy(lTarih)) + "/" + ObjeDonustur.KentString(ObjeDonustur.KentDateYil(lTarih));
            // Plan figures follow a naming pattern. Tutari is the per-installment debt part,
            // TefeUfeTutari is the per-installment surcharge part, Toplami is their sum,
            // HesaplananTefeUfe is the whole surcharge, and GenelToplam is the whole amount for
            // that plan.
            DataTable dtBorc = null;

            decimal nBorcToplam = 0;
            decimal nTaksitTutari1 = 0;
            decimal nTaksitTutari2 = 0;
            decimal nTaksitTutari12 = 0;
            decimal nTaksitTutari18 = 0;
            decimal nTaksitTutari24 = 0;
            decimal nTaksitTutari36 = 0;
            decimal nTaksitTutari48 = 0;
            decimal nTaksitTefeUfeTutari1 = 0;
            decimal nTaksitTefeUfeTutari2 = 0;
            decimal nTaksitTefeUfeTutari12 = 0;
            decimal nTaksitTefeUfeTutari18 = 0;
            decimal nTaksitTefeUfeTutari24 = 0;
            decimal nTaksitTefeUfeTutari36 = 0;
            decimal nTaksitTefeUfeTutari48 = 0;
            decimal nTaksitToplami1 = 0;
            decimal nTaksitToplami2 = 0;
            decimal nTaksitToplami12 = 0;
            decimal nTaksitToplami18 = 0;
            decimal nTaksitToplami24 = 0;
            decimal nTaksitToplami36 = 0;
            decimal nTaksitToplami48 = 0;
            decimal nHesaplananTefeUfe12 = 0;
            decimal nHesaplananTefeUfe18 = 0;
            decimal nHesaplananTefeUfe24 = 0;
            decimal nHesaplananTefeUfe36 = 0;
            decimal nHesaplananTefeUfe48 = 0;
            decimal nGenelToplam1 = 0;
            decimal nGenelToplam2 = 0;
            decimal nGenelToplam12 = 0;
            decimal nGenelToplam18 = 0;
            decimal nGenelToplam24 = 0;
            decimal nGenelToplam36 = 0;
            decimal nGenelToplam48 = 0;
            decimal nGecikmeZam = 0;
            decimal nTefeUfeFarki = 0;
            decimal nBorcToplam2 = 0;
            decimal nHesaplananTefeUfe1 = 0;
            decimal nHesaplananTefeUfe2 = 0;
            decimal nIndirimToplam = 0;
            decimal nTefeUfeToplam = 0;



            // Reads the registry's debt rows from V_BVKBORCEX, leaving out item IDs 90, 91 and 92
            // and any row due after the fixed cut-off. Rows come back in due-date order, so the
            // last row the loop touches is the latest one.
            dtBorc =
                VtIslem.ExecuteReader(" SELECT V.BVKTAHAKKUKDETAYID, V.BUTCEKODUID,  V.BEYANTIPI,V.SICILBEYANSIRA,FN_BVKBEYANTIPIADI(V.BEYANTIPI) EK_BEYANTIPIADI,\r\n" +
                                      "                             V.VERGIADI, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM,\r\n" +
                                      "                             FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(lTarihStr) +
                                      " ) AS GECIKME, \r\n" +
                                      "                             V.TAHAKKUKTARIHI, V.VADETARIHI, V.YILI, V.DONEM, V.TAKSITNO, V.SBTVERGIKALEMIID \r\n" +
                                      "                      FROM V_BVKBORCEX V, BVKSICIL S \r\n" +
                                      "                      WHERE V.BVKSICILID = S.ID \r\n" +
                                      "                           AND S.KODU = " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu) + "\r\n" +
                                      "                           AND V.SBTVERGIKALEMIID NOT IN ( 90,91,92)    \r\n" +
                                      "                           AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(
                                          ObjeDonustur.KentStringDate("31/12/2022")) +
                                      " ORDER BY  V.VADETARIHI ");

            dtBorc.TableName = "TAHAKKUKTECILBORCDETAY";
            // With no debt rows there is nothing to split, so the call returns error 25001 and
            // every plan figure stays unset.
            if (dtBorc.Rows.Count == 0)
            {
                Result.HataCLib.HataKodu = 25001;
                Result.HataCLib.HataAciklama = EMobilEBelediyeCI.HataAciklama(Result.HataCLib.HataKodu);
                return (Result);
            }

            // BORCTAN GELEN TUTAR
            if (dtBorc.Rows.Count > 0)
            {
                DateTime? tmpTarih = null;
                int tmpYil;
                int tmpAy;
                decimal tmpTutar;
                nBorcToplam = 0;
                nBorcToplam2 = 0;
                decimal yuzdeKirkIndirim = 0;


                // Runs once per debt row. It adds up late fees, changes BORCTOPLAM in place for
                // items 100, 101 and 102, sums the ordinary debt into nBorcToplam2, and sums the
                // per-row surcharge into nTefeUfeToplam.
                foreach (DataRow dr in dtBorc.Rows)
                {
                    tmpTutar = 0;
                    tmpTarih = ObjeDonustur.KentDate(dr["VADETARIHI"]);
                    // GECIKME is added for every row, before the date check and whatever the item
                    // ID. Late fees from adjusted and excluded items therefore still count toward
                    // YapilandirmaOncesiGecikme.
                    nGecikmeZam += ObjeDonustur.KentDecimal(dr["GECIKME"]);
                    // A row whose due date does not convert skips all the adjustments and the
                    // surcharge, so only its late fee is counted.
                    if (ObjeDonustur.KentIsDate(tmpTarih))
                    {
                        tmpYil = 0;
                        tmpAy = 0;
                        tmpYil = ObjeDonustur.KentDateYil(tmpTarih);
                        tmpAy = ObjeDonustur.KentDateAy(tmpTarih);
                        nTefeUfeFarki = 0;

                        // For items 100 and 101 with a positive balance, the row's BORCTOPLAM is
                        // halved in place. A quarter of the halved amount goes into
                        // nIndirimToplam. Example: 200 becomes 100, and nIndirimToplam grows by
                        // 25.
                        if (((ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) == 100) ||
                            (ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) == 101)) &&
                            ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]) > 0)
                        {
                            yuzdeKirkIndirim = 0;
                            yuzdeKirkIndirim =
                                ObjeDonustur.KentDecimal((ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]) / 2));
                            dr["BORCTOPLAM"] = ObjeDonustur.KentDecimal(yuzdeKirkIndirim);
                            nIndirimToplam +=
                                (((ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]) / 4)));
                        }

                        // Item 102 is set to zero, so it adds nothing to the debt sum or to the
                        // surcharge below.
                        if (ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) == 102)
                        {
                            dr["BORCTOPLAM"] = 0;
                        }

                        // Only items other than 100, 101 and 102 add to nBorcToplam2. The adjusted
                        // items affect the plans only through nIndirimToplam and the surcharge.
                        if ((ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) != 100) &&
                            (ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) != 101) &&
                            (ObjeDonustur.KentLong(dr["SBTVERGIKALEMIID"]) != 102))
                        {
                            nBorcToplam2 += ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]);
                        }

                        // nBorcToplam holds the current row's value after any adjustment. After
                        // the loop it is the last dated row in due-date order, and that is what
                        // Result.nBorcToplam reports.
                        nBorcToplam = ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]);
                        nTefeUfeFarki = 0;
                        // The factor for the row's due year and month is used as a percentage. It
                        // applies only when both the factor and the balance are positive.
                        nTefeUfeFarki = Yapilandirma2023Katsayi(tmpYil, tmpAy);
                        if ((nTefeUfeFarki > 0) && (nBorcToplam > 0))
                        {
                            // Example: a balance of 500 with factor 3 gives 15.00. A balance of
                            // 0.2 with factor 3 gives 0.006, which is raised to the 0.01 floor
                            // before KentSayiYuvarla is applied with 2 digits.
                            tmpTutar = nBorcToplam * nTefeUfeFarki / 100;
                            if (ObjeDonustur.KentDecimal(tmpTutar) < ObjeDonustur.KentDecimal(0.01))
                            {
                                tmpTutar = ObjeDonustur.KentDecimal(0.01);
                            }

                            tmpTutar =
                                KentCommon.KentSayiYuvarla(tmpTutar, YuvarlamaSekli.as_string, 2);
                            nTefeUfeToplam += tmpTutar;
                        }
                    }
                }

                yuzdeKirkIndirim = 0;
                // The one-payment plan charges a tenth of the summed surcharge and subtracts
                // nIndirimToplam. Example: nBorcToplam2 1000, nIndirimToplam 25 and nTefeUfeToplam
                // 200 give a surcharge of 20 and a total of 995.
                yuzdeKirkIndirim = KentCommon.KentSayiYuvarla((nTefeUfeToplam / 10), YuvarlamaSekli.as_string, 2);
                nHesaplananTefeUfe1 = yuzdeKirkIndirim;

                nGenelToplam1 = nBorcToplam2 - nIndirimToplam + nHesaplananTefeUfe1;
                //Kutulara yazılanlar
                nTaksitTutari1 = nBorcToplam2 - nIndirimToplam;
                nTaksitTefeUfeTutari1 = nHesaplananTefeUfe1; //TEFE+Ufe TUTARI
                nTaksitToplami1 = nTaksitTutari1 + nTaksitTefeUfeTutari1;

                yuzdeKirkIndirim = 0;
                // The two-payment plan charges half of the surcharge, and both the debt part and
                // the surcharge are split in two. With the same figures the surcharge is 100, the
                // total is 1075, and each payment is 487.5 + 50 = 537.5.
                yuzdeKirkIndirim = KentCommon.KentSayiYuvarla((nTefeUfeToplam / 2), YuvarlamaSekli.as_string, 2);
                nHesaplananTefeUfe2 = yuzdeKirkIndirim;

                // The one- and two-payment plans are the only plans that subtract nIndirimToplam.
                // From 12 installments on, plans are priced on nBorcToplam2 alone.
                nGenelToplam2 = nBorcToplam2 - nIndirimToplam + nHesaplananTefeUfe2;
                //Kutulara yazılanlar
                nTaksitTutari2 = (nBorcToplam2 - nIndirimToplam) / 2;
                nTaksitTefeUfeTutari2 = nHesaplananTefeUfe2 / 2; //TEFE+Ufe TUTARI
                nTaksitToplami2 = nTaksitTutari2 + nTaksitTefeUfeTutari2;

                yuzdeKirkIndirim = 0;
                yuzdeKirkIndirim = nBorcToplam2 + nTefeUfeToplam;
                // From 12 installments on, the debt plus the full surcharge is multiplied by a
                // fixed factor, and the surcharge is whatever the result exceeds the debt by.
                // Example: (1000 + 200) × 1.09 = 1308, so the surcharge is 308 and the total is
                // 1308.
                nHesaplananTefeUfe12 = KentCommon.KentSayiYuvarla((yuzdeKirkIndirim * (decimal)1.09), YuvarlamaSekli.as_string, 2) -
                                   nBorcToplam2;
                nGenelToplam12 = nBorcToplam2 + nHesaplananTefeUfe12;

                // The debt part and the surcharge are each divided and rounded on their own, so
                // the installments times their count may differ from the total by a few cents.
                // Example: 83.33 + 25.67 = 109.00 per month, against a total of 1308.
                nTaksitTutari12 = KentCommon.KentSayiYuvarla((nBorcToplam2 / 12), YuvarlamaSekli.as_string, 2);
                nTaksitTefeUfeTutari12 = KentCommon.KentSayiYuvarla((nHesaplananTefeUfe12 / 12), YuvarlamaSekli.as_string, 2);
                nTaksitToplami12 = nTaksitTutari12 + nTaksitTefeUfeTutari12;


                yuzdeKirkIndirim = 0;
                yuzdeKirkIndirim = nBorcToplam2 + nTefeUfeToplam;
                // Same method as the 12-installment plan, with factor 1.135 and 18 installments.
                nHesaplananTefeUfe18 = KentCommon.KentSayiYuvarla((yuzdeKirkIndirim * (decimal)1.135), YuvarlamaSekli.as_string,
                                       2) - nBorcToplam2;
                nGenelToplam18 = nBorcToplam2 + nHesaplananTefeUfe18;


                nTaksitTutari18 = KentCommon.KentSayiYuvarla((nBorcToplam2 / 18), YuvarlamaSekli.as_string, 2);
                nTaksitTefeUfeTutari18 = KentCommon.KentSayiYuvarla((nHesaplananTefeUfe18 / 18), YuvarlamaSekli.as_string, 2);
                nTaksitToplami18 = nTaksitTutari18 + nTaksitTefeUfeTutari18;

                yuzdeKirkIndirim = 0;
                yuzdeKirkIndirim = nBorcToplam2 + nTefeUfeToplam;
                // Same method, with factor 1.18 and 24 installments.
                nHesaplananTefeUfe24 = KentCommon.KentSayiYuvarla((yuzdeKirkIndirim * (decimal)1.18), YuvarlamaSekli.as_string, 2) -
                                   nBorcToplam2;
                nGenelToplam24 = nBorcToplam2 + nHesaplananTefeUfe24;

                nTaksitTutari24 = KentCommon.KentSayiYuvarla((nBorcToplam2 / 24), YuvarlamaSekli.as_string, 2);
                nTaksitTefeUfeTutari24 = KentCommon.KentSayiYuvarla(nHesaplananTefeUfe24 / 24, YuvarlamaSekli.as_string, 2);
                nTaksitToplami24 = nTaksitTutari24 + nTaksitTefeUfeTutari24;

                yuzdeKirkIndirim = 0;
                yuzdeKirkIndirim = nBorcToplam2 + nTefeUfeToplam;
                // Same method, with factor 1.27 and 36 installments.
                nHesaplananTefeUfe36 = KentCommon.KentSayiYuvarla((yuzdeKirkIndirim * (decimal)1.27), YuvarlamaSekli.as_string, 2) -
                                   nBorcToplam2;
                nGenelToplam36 = nBorcToplam2 + nHesaplananTefeUfe36;

                nTaksitTutari36 = KentCommon.KentSayiYuvarla((nBorcToplam2 / 36), YuvarlamaSekli.as_string, 2);
                nTaksitTefeUfeTutari36 = KentCommon.KentSayiYuvarla((nHesaplananTefeUfe36 / 36), YuvarlamaSekli.as_string, 2);
                nTaksitToplami36 = nTaksitTutari36 + nTaksitTefeUfeTutari36;

                yuzdeKirkIndirim = 0;
                yuzdeKirkIndirim = nBorcToplam2 + nTefeUfeToplam;
                // Same method, with factor 1.36 and 48 installments.
                nHesaplananTefeUfe48 = KentCommon.KentSayiYuvarla((yuzdeKirkIndirim * (decimal)1.36), YuvarlamaSekli.as_string, 2) -
                                   nBorcToplam2;
                nGenelToplam48 = nBorcToplam2 + nHesaplananTefeUfe48;

                nTaksitTutari48 = KentCommon.KentSayiYuvarla((nBorcToplam2 / 48), YuvarlamaSekli.as_string, 2);
                nTaksitTefeUfeTutari48 = KentCommon.KentSayiYuvarla((nHesaplananTefeUfe48 / 48), YuvarlamaSekli.as_string, 2);
                nTaksitToplami48 = nTaksitTutari48 + nTaksitTefeUfeTutari48;
            }

            Result.YapilandirmaOncesiBorc = ObjeDonustur.KentDecimal(nBorcToplam2);
            Result.YapilandirmaOncesiGecikme = ObjeDonustur.KentDecimal(nGecikmeZam);
            // The pre-plan total is the ordinary debt plus every late fee collected in the loop.
            // It does not include the nIndirimToplam deduction or any surcharge.
            Result.YapilandirmaOncesiToplam = ObjeDonustur.KentDecimal(nBorcToplam2) + ObjeDonustur.KentDecimal(nGecikmeZam);
            Result.nGenelToplam1 = ObjeDonustur.KentDecimal(nGenelToplam1);
            Result.nGenelToplam2 = ObjeDonustur.KentDecimal(nGenelToplam2);
            Result.nGenelToplam12 = ObjeDonustur.KentDecimal(nGenelToplam12);
            Result.nGenelToplam18 = ObjeDonustur.KentDecimal(nGenelToplam18);
            Result.nGenelToplam24 = ObjeDonustur.KentDecimal(nGenelToplam24);
            Result.nGenelToplam36 = ObjeDonustur.KentDecimal(nGenelToplam36);
            Result.nGenelToplam48 = ObjeDonustur.KentDecimal(nGenelToplam48);
            Result.nBorcToplam = ObjeDonustur.KentDecimal(nBorcToplam);
            Result.nTaksitTutari1 = ObjeDonustur.KentDecimal(nTaksitTutari1);
            Result.nTaksitTutari2 = ObjeDonustur.KentDecimal(nTaksitTutari2);
            Result.nTaksitTutari12 = ObjeDonustur.KentDecimal(nTaksitTutari12);
            Result.nTaksitTutari18 = ObjeDonustur.KentDecimal(nTaksitTutari18);
            Result.nTaksitTutari24 = ObjeDonustur.KentDecimal(nTaksitTutari24);
            Result.nTaksitTutari36 = ObjeDonustur.KentDecimal(nTaksitTutari36);
            Result.nTaksitTutari48 = ObjeDonustur.KentDecimal(nTaksitTutari48);
            Result.nTaksitTefeUfeTutari1 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari1);
            Result.nTaksitTefeUfeTutari2 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari2);
            Result.nTaksitTefeUfeTutari12 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari12);
            Result.nTaksitTefeUfeTutari18 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari18);
            Result.nTaksitTefeUfeTutari24 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari24);
            Result.nTaksitTefeUfeTutari36 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari36);
            Result.nTaksitTefeUfeTutari48 = ObjeDonustur.KentDecimal(nTaksitTefeUfeTutari48);
            Result.nTaksitToplami1 = ObjeDonustur.KentDecimal(nTaksitToplami1);
            Result.nTaksitToplami2 = ObjeDonustur.KentDecimal(nTaksitToplami2);
            Result.nTaksitToplami12 = ObjeDonustur.KentDecimal(nTaksitToplami12);
            Result.nTaksitToplami18 = ObjeDonustur.KentDecimal(nTaksitToplami18);
            Result.nTaksitToplami24 = ObjeDonustur.KentDecimal(nTaksitToplami24);
            Result.nTaksitToplami36 = ObjeDonustur.KentDecimal(nTaksitToplami36);
            Result.nTaksitToplami48 = ObjeDonustur.KentDecimal(nTaksitToplami48);
            Result.nHesaplananTefeUfe1 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe1);
            Result.nHesaplananTefeUfe2 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe2);
            Result.nHesaplananTefeUfe12 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe12);
            Result.nHesaplananTefeUfe18 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe18);
            Result.nHesaplananTefeUfe24 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe24);
            Result.nHesaplananTefeUfe36 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe36);
            Result.nHesaplananTefeUfe48 = ObjeDonustur.KentDecimal(nHesaplananTefeUfe48);
            // These three values come from the active application read earlier, not from the
            // calculation. The caller therefore sees any plan already stored next to the new
            // figures.
            Result.BasvuruId = mYapilandirmaID;
            Result.TaksitSayisi = mTaksitSayisi;
            Result.Aciklama = mAciklama;


            return Result;
        }

        /// <summary>
        /// Records the caller's choice for installment applications of type 9. If no active
        /// application exists, a new one is inserted. If one exists, it is cancelled when Iptal is
        /// 1 or updated when Iptal is 0. Any other Iptal value changes nothing but still returns
        /// the ID. The two branches cannot both run, because lSira is never changed inside the
        /// first one.
        /// </summary>
        public EMobilYapilandirmaCType SicilYapilandirmaKayit(EMobilYapilandirmaGType paramCL)
        {
            DateTime? lTarih = ObjeDonustur.KentDate(DateTime.Now);
            String lSQL = "";
            int lSira = 0;
            int lSiraYeni = 0;
            int lID = 0;
            int tur = 9; // TECIL TURU

            EMobilYapilandirmaCType Result = new EMobilYapilandirmaCType();

            // The highest SIRA among non-cancelled type-9 rows. Zero means there is no active
            // application, and that decides whether to insert or update.
            lSQL = " SELECT nvl( MAX(SIRA),0)   FROM EMOBBASVURU7326 WHERE IPTALTARIH IS NULL AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu);
            lSQL = lSQL + " AND  TUR= " + tur.ToString();
            lSira = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSQL));
            lSiraYeni = lSira;

            if (lSira == 0)
            {
                // This time the highest SIRA is taken over all type-9 rows, cancelled ones
                // included. Example: cancelled rows with SIRA 1 and 2 give a new SIRA of 3.
                lSQL = " SELECT nvl( MAX(SIRA),0)   FROM EMOBBASVURU7326 WHERE  SICILKODU = " + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu);
                lSQL = lSQL + " AND  TUR= " + tur.ToString();
                lSiraYeni = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSQL));
                lSiraYeni += 1;
                // The new ID is max(ID) + 1 over the whole table, taken inside the insert. The row
                // starts with ONAYDURUMU 0, and RETURNING copies the assigned ID into the output
                // parameter id_param.
                lSQL = " Insert INTO  EMOBBASVURU7326  ( ID, SICILKODU ,SIRA,TUR, TARIH, TAKSITSAYISI ,ONAYDURUMU  ,  ACIKLAMA " +
                       "   )  Values ( ( select nvl (max(ID),0)+1 FROM EMOBBASVURU7326  )," + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu) + " , " +
                       SqlVtIslem.SqlKolonEkle(lSiraYeni) + "," + SqlVtIslem.SqlKolonEkle(tur) + "," +
                       SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(DateTime.Now)) + "," +
                       SqlVtIslem.SqlKolonEkle(paramCL.TaksitSayisi) + ", 0 , " +
                       SqlVtIslem.SqlKolonEkle(paramCL.Aciklama) + "" +
                       " )  RETURNING ID INTO :id_param    ";

                BelmeRo.WS.Vt.VtBaglan ConnIslem = new BelmeRo.WS.Vt.VtBaglan();
                ConnIslem.Open();
                ConnIslem.CmdIslem.CommandType = CommandType.Text;
                ConnIslem.CmdIslem.CommandText = lSQL;
                ConnIslem.CmdIslem.Parameters.Clear();
                // The output parameter's name must match the :id_param placeholder in the
                // RETURNING clause, because the new ID is read back by that name after execution.
                ConnIslem.CmdIslem.Parameters.Add("id_param", Oracle.DataAccess.Client.OracleDbType.Decimal,
                    ParameterDirection.Output);
                try
                {
                    ConnIslem.CmdIslem.ExecuteNonQuery();
                    lID = ObjeDonustur.KentInt(ConnIslem.CmdIslem.Parameters["id_param"].Value); // YENI ID ALINIYOR
                    ConnIslem.Close();
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    ConnIslem.Close();
                    Result.HataCLib.HataKodu = 16016;
                    Result.HataCLib.HataAciklama = EMobilEBelediyeCI.HataAciklama(Result.HataCLib.HataKodu);
                }
            }

            if (lSira > 0)
            {
                // Locates the active application by registry code, SIRA and type, so the update or
                // cancel below changes only that row.
                lSQL = " SELECT ID FROM EMOBBASVURU7326 WHERE   SICILKODU =" + SqlVtIslem.SqlKolonEkle(paramCL.SicilKodu) + " AND SIRA = " + SqlVtIslem.SqlKolonEkle(lSira);
                lSQL = lSQL + " AND  TUR= " + tur.ToString();
                lID = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(lSQL));
                if (paramCL.Iptal == 1)
                {
                    // Cancelling stamps IPTALTARIH with today's date and replaces ACIKLAMA. Later
                    // lookups filter on IPTALTARIH IS NULL, so this row no longer counts as the
                    // active application.
                    lSQL = " UPDATE EMOBBASVURU7326 SET IPTALTARIH  =   " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(DateTime.Now)) + ", ACIKLAMA =  " + SqlVtIslem.SqlKolonEkle(paramCL.Aciklama);
                    lSQL = lSQL + " WHERE ID = " + SqlVtIslem.SqlKolonEkle(lID);
                    VtIslem.ExecuteNonQuery(lSQL);
                }

                if (paramCL.Iptal == 0)
                {
                    // Updating keeps the same application and replaces only TAKSITSAYISI and
                    // ACIKLAMA. ONAYDURUMU and SIRA are left unchanged.
                    lSQL = " UPDATE EMOBBASVURU7326  SET TAKSITSAYISI =  " + paramCL.TaksitSayisi +
                           " , ACIKLAMA = " + SqlVtIslem.SqlKolonEkle(paramCL.Aciklama);
                    lSQL = lSQL + " WHERE ID = " + SqlVtIslem.SqlKolonEkle(lID);
                    VtIslem.ExecuteNonQuery(lSQL);
                }

            }

            // BasvuruId is the inserted ID, the existing application's ID, or 0 when the insert
            // failed.
            Result.BasvuruId = lID; // YENI ID ALINIYOR
            return Result;
        }
    }
}
