/*
 * Computes deferral figures from reference data. One method picks the rate in effect on a given
 * date from a delay-rate table. The other adds debt and index-adjustment columns to a caller's
 * debt table. TefeUfeHesap reads BORCTOPLAM, GECIKME and VADETARIHI from each row, chooses a
 * coefficient by deferral type and the due date's year and month, and writes its results back into
 * the same rows.
 */
#region "Using"
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using static Kent.Common.KentCommon;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.WS.CIslem;
using Tecil.Lib.CLib;
using BelmeRo.WS.CIslem;
using System.Transactions;
#endregion
namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {
        public decimal TecilFaizOrani(DateTime tarih)
        {

            decimal pDeger = 0;
            SabitTanitimlar.Lib.CInterface.SbtGecikmeOranlariType pGecikmeData = new SabitTanitimlar.Lib.CInterface.SbtGecikmeOranlariType();
            // The rate table is loaded again on every call, so each call pays for a fresh load
            // before the lookup.
            pGecikmeData = new SabitTanitimlar.WS.CIslem.SbtGecikmeOranlariCI().Yukle(4);
            foreach (SbtGecikmeOranlariTablo pItem in pGecikmeData.Tablo)
            {
                // The start bound is inclusive and the end bound strict, so a date equal to a
                // period's end matches no row there. If several periods match, the last one in
                // table order wins, and if none match the rate stays 0.
                if (tarih >= pItem.Tarih && tarih < pItem.TarihSonraki)
                    pDeger = pItem.Oran.KentDecimal();
            }
            return pDeger;
        }

        public DataTable TefeUfeHesap(int pTecilTipi, DataTable pTablo)
        {
            DataTable pDt = new DataTable();
            // pDt refers to the caller's table, so the new columns and values land in pTablo
            // itself. Calling this twice on one table fails, because Columns.Add rejects a column
            // name that already exists.
            pDt = pTablo;
            pDt.Columns.Add("BORC", typeof(decimal));
            pDt.Columns.Add("TEFEUFEHESAPLANAN", typeof(decimal));
            pDt.Columns.Add("TEFEUFEKATSAYI", typeof(decimal));
            DateTime? pDate = null;
            int pYil = 0; int pAy = 0;
            decimal pBorcToplam = 0;
            decimal pKatSayiBorcToplam = 0;
            decimal pKatSayi = 0;
            foreach (DataRow pRow in pDt.Rows)
            {
                // BORC includes the delay amount, while the adjustment below is based on
                // BORCTOPLAM alone.
                pRow["BORC"] = pRow["BORCTOPLAM"].KentDecimal() + pRow["GECIKME"].KentDecimal();
                pRow["TEFEUFEHESAPLANAN"] = 0;
                pRow["TEFEUFEKATSAYI"] = 0;
                pDate = pRow["VADETARIHI"].KentDate();
                pYil = 0; pAy = 0;
                if (pDate.KentIsDate())
                {
                    pYil = pDate.KentDateYil();
                    pAy = pDate.KentDateAy();
                    pKatSayi = 0;
                    // Only types 2 to 9 choose a coefficient. Any other type, or a row without a
                    // valid due date, leaves the adjustment columns at zero.
                    if (pTecilTipi == 2) pKatSayi = Yapilandirma2011Katsayi(pYil, pAy);
                    if (pTecilTipi == 3) pKatSayi = Yapilandirma2014Katsayi(pYil, pAy);
                    if (pTecilTipi == 4) pKatSayi = Yapilandirma2016Katsayi(pYil, pAy);
                    if (pTecilTipi == 5) pKatSayi = Yapilandirma2017Katsayi(pYil, pAy);
                    if (pTecilTipi == 6) pKatSayi = Yapilandirma2018Katsayi(pYil, pAy);
                    if (pTecilTipi == 7) pKatSayi = Yapilandirma2020Katsayi(pYil, pAy);
                    if (pTecilTipi == 8) pKatSayi = Yapilandirma2021Katsayi(pYil, pAy);
                    if (pTecilTipi == 9) pKatSayi = Yapilandirma2023Katsayi(pYil, pAy);

                    pBorcToplam = pRow["BORCTOPLAM"].KentDecimal();
                    if (pKatSayi > 0 && pBorcToplam > 0)
                    {
                        // Example: 1234.56 × 3.5 / 100 = 43.2096, which is rounded down to 43.20.
                        // Another: 0.10 × 5 / 100 = 0.005 is first raised to 0.01, so any positive
                        // result is at least 0.01.
                        pKatSayiBorcToplam = pBorcToplam * pKatSayi / 100;
                        if (pKatSayiBorcToplam.KentDecimal() < 0.01.KentDecimal()) pKatSayiBorcToplam = 0.01.KentDecimal();
                        pKatSayiBorcToplam = pKatSayiBorcToplam.KentSayiYuvarla(YuvarlamaSekli.Down, 2);
                        pRow["TEFEUFEHESAPLANAN"] = pKatSayiBorcToplam.KentDecimal();
                        pRow["TEFEUFEKATSAYI"] = pKatSayi.KentDecimal();
                    }
                }
            }
            return pDt;
        }
    }
}
