/*
 * Maps a calendar year and month to a fixed decimal coefficient through a nested switch. The outer
 * switch picks a year from 1980 to 2017, the inner switch picks a month, and the matching case
 * assigns one double literal passed through KentDecimal. The method reads only its two arguments
 * and one local variable, so calls can come in any order and repeated calls with the same pair
 * give the same result. Any pair without a case drops through to a default branch and returns the
 * initial 0.
 */
using BelmeRo.Lib;
using BelmeRo.WS;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib;
using SabitTanitimlar.WS;
using Tecil.Lib;
using BireyKurum.WS;
using BireyKurum.Lib;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {

        /// <summary>
        /// Returns the fixed coefficient for one calendar month of the 2017 restructuring table.
        /// pYil is the four-digit year, from 1980 to 2017, and pAy is the month number, from 1 to
        /// 12. Any pair outside the table yields 0 and never throws. Callers cannot tell "no entry"
        /// apart from a real coefficient, because no entry in the table is 0.
        /// </summary>
        public decimal Yapilandirma2017Katsayi(int pYil, int pAy)
        {
            // Zero is the not-found result. Every case that matches overwrites it, and every other
            // path leaves it unchanged, so the method returns 0 for an unknown year, an unknown
            // month, or 2017-12.
            decimal OkunanDeger = 0;

            /***************************
             * YAPILANDIRMA 2017 AYLIK KATSAYILARI EKLENDİ
             * */
            #region Aylık Katsayılar
            switch (pYil)
            {
                // Each year has its own inner switch on the month. Adding a year means adding a
                // new outer case with twelve month cases and a closing break. Without that break,
                // the next year's switch would not run, because C# rejects fall-through between
                // non-empty cases.
                case 1980: 
                // Months are matched as 1 to 12. A zero-based month (0 to 11) would shift every
                // lookup by one month and would return 0 for December.
                switch (pAy)
                {
                    // Each coefficient is written as a double literal and converted through
                    // KentDecimal. When editing, keep the same literal-plus-KentDecimal form so
                    // every entry passes through the same conversion.
                    case 1: OkunanDeger = 1193.69.KentDecimal();break;
                    // Each month case assigns and then breaks, so only one assignment runs per
                    // call. For (1980, 2), the outer case 1980 matches, inner case 2 sets 1184.49,
                    // both breaks leave the switches, and 1184.49 is returned.
                    case 2: OkunanDeger = 1184.49.KentDecimal(); break;
                    // The largest single step in 1980 is from February to March, 1184.49 down to
                    // 1155.19, a drop of 29.30. Neighbouring months are not spaced evenly, so no
                    // month can be derived from the ones around it.
                    case 3: OkunanDeger = 1155.19.KentDecimal(); break;
                    case 4: OkunanDeger = 1150.79.KentDecimal(); break;
                    case 5: OkunanDeger = 1147.29.KentDecimal(); break;
                    case 6: OkunanDeger = 1144.39.KentDecimal(); break;
                    case 7: OkunanDeger = 1141.59.KentDecimal(); break;
                    case 8: OkunanDeger = 1141.39.KentDecimal(); break;
                    case 9: OkunanDeger = 1139.89.KentDecimal(); break;
                    case 10: OkunanDeger = 1136.39.KentDecimal(); break;
                    case 11: OkunanDeger = 1129.29.KentDecimal(); break;
                    // December 1980 (1125.49) and January 1981 (1122.39) are adjacent in time but
                    // sit in separate outer cases. Editing the last month of one year never
                    // changes the first month of the next.
                    case 12: OkunanDeger = 1125.49.KentDecimal(); break;
                    // A month outside 1 to 12 lands here and keeps the value 0, even when the year
                    // is valid.
                    default:
                        // This default only breaks. It does not log or throw, so a bad month such
                        // as 0, 13 or a negative number gives the same silent 0 as a missing year.
                        break;
                }
                // This break closes the 1980 year case. Control then goes straight to the end of
                // the outer switch, and no later year is ever examined.
                break;
                // Year labels are full four-digit integer constants. A two-digit year such as 81
                // matches no case and returns 0, not the 1981 row.
                case 1981: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 1122.39.KentDecimal(); break;
                    case 2: OkunanDeger = 1117.79.KentDecimal(); break;
                    case 3: OkunanDeger = 1115.59.KentDecimal(); break;
                    // April 1981 (1116.39) is higher than March (1115.59), and May (1117.19) is
                    // higher again. The sequence already rises in places as early as 1981.
                    case 4: OkunanDeger = 1116.39.KentDecimal(); break;
                    case 5: OkunanDeger = 1117.19.KentDecimal(); break;
                    case 6: OkunanDeger = 1114.99.KentDecimal(); break;
                    case 7: OkunanDeger = 1108.59.KentDecimal(); break;
                    case 8: OkunanDeger = 1108.39.KentDecimal(); break;
                    case 9: OkunanDeger = 1107.29.KentDecimal(); break;
                    case 10: OkunanDeger = 1104.39.KentDecimal(); break;
                    case 11: OkunanDeger = 1102.79.KentDecimal(); break;
                    case 12: OkunanDeger = 1100.79.KentDecimal(); break;
                    default:
                        break;
                }
                // Every year block has the same shape: an outer case label, an inner switch with
                // cases 1 to 12 and a default, then this break. Keeping that shape lets each row
                // be checked line by line against its source table.
                break;
                // Every 1982 entry is lower than the one before it, from 1099.09 in January to
                // 1077.09 in December.
                case 1982: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 1099.09.KentDecimal(); break;
                    case 2: OkunanDeger = 1095.49.KentDecimal(); break;
                    case 3: OkunanDeger = 1091.79.KentDecimal(); break;
                    case 4: OkunanDeger = 1088.49.KentDecimal(); break;
                    case 5: OkunanDeger = 1086.59.KentDecimal(); break;
                    case 6: OkunanDeger = 1085.29.KentDecimal(); break;
                    case 7: OkunanDeger = 1083.89.KentDecimal(); break;
                    case 8: OkunanDeger = 1081.89.KentDecimal(); break;
                    case 9: OkunanDeger = 1079.99.KentDecimal(); break;
                    case 10: OkunanDeger = 1078.89.KentDecimal(); break;
                    case 11: OkunanDeger = 1078.09.KentDecimal(); break;
                    case 12: OkunanDeger = 1077.09.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // The drop from January to February 1983, 1076.49 to 1066.99, is 9.50, much larger
                // than the steps of about 1 to 4 that follow in that year.
                case 1983: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 1076.49.KentDecimal(); break;
                    case 2: OkunanDeger = 1066.99.KentDecimal(); break;
                    case 3: OkunanDeger = 1064.59.KentDecimal(); break;
                    case 4: OkunanDeger = 1062.99.KentDecimal(); break;
                    case 5: OkunanDeger = 1061.59.KentDecimal(); break;
                    case 6: OkunanDeger = 1059.89.KentDecimal(); break;
                    case 7: OkunanDeger = 1058.59.KentDecimal(); break;
                    case 8: OkunanDeger = 1057.39.KentDecimal(); break;
                    case 9: OkunanDeger = 1055.29.KentDecimal(); break;
                    case 10: OkunanDeger = 1053.19.KentDecimal(); break;
                    case 11: OkunanDeger = 1050.39.KentDecimal(); break;
                    case 12: OkunanDeger = 1046.29.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // In 1984 the values pass below 1000 in December. Callers that format or store the
                // result must allow both four and three integer digits.
                case 1984: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 1041.89.KentDecimal(); break;
                    case 2: OkunanDeger = 1037.99.KentDecimal(); break;
                    case 3: OkunanDeger = 1034.59.KentDecimal(); break;
                    case 4: OkunanDeger = 1031.29.KentDecimal(); break;
                    case 5: OkunanDeger = 1022.99.KentDecimal(); break;
                    case 6: OkunanDeger = 1016.09.KentDecimal(); break;
                    case 7: OkunanDeger = 1011.39.KentDecimal(); break;
                    // August 1984 (1012.09) is above July (1011.39), another small rise within an
                    // otherwise falling year.
                    case 8: OkunanDeger = 1012.09.KentDecimal(); break;
                    case 9: OkunanDeger = 1008.89.KentDecimal(); break;
                    case 10: OkunanDeger = 1006.59.KentDecimal(); break;
                    case 11: OkunanDeger = 1003.29.KentDecimal(); break;
                    // From here on the values drop below 1000, so the literal has three digits
                    // before the point. This is only a change in digit count, not a change of
                    // scale.
                    case 12: OkunanDeger = 999.59.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // Every 1985 value is below 1000, starting at 997.89. This follows directly from
                // the December 1984 entry of 999.59.
                case 1985: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 997.89.KentDecimal(); break;
                    case 2: OkunanDeger = 993.09.KentDecimal(); break;
                    case 3: OkunanDeger = 988.39.KentDecimal(); break;
                    case 4: OkunanDeger = 983.09.KentDecimal(); break;
                    case 5: OkunanDeger = 980.79.KentDecimal(); break;
                    case 6: OkunanDeger = 978.59.KentDecimal(); break;
                    // July 1985 (979.89) is above June (978.59). August then falls back to 979.39.
                    case 7: OkunanDeger = 979.89.KentDecimal(); break;
                    case 8: OkunanDeger = 979.39.KentDecimal(); break;
                    case 9: OkunanDeger = 977.59.KentDecimal(); break;
                    case 10: OkunanDeger = 974.89.KentDecimal(); break;
                    case 11: OkunanDeger = 969.89.KentDecimal(); break;
                    case 12: OkunanDeger = 966.79.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // All twelve 1986 entries fall steadily, from 964.89 to 943.49, with no rise
                // between months.
                case 1986: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 964.89.KentDecimal(); break;
                    case 2: OkunanDeger = 960.39.KentDecimal(); break;
                    case 3: OkunanDeger = 958.39.KentDecimal(); break;
                    case 4: OkunanDeger = 957.09.KentDecimal(); break;
                    case 5: OkunanDeger = 955.09.KentDecimal(); break;
                    case 6: OkunanDeger = 953.49.KentDecimal(); break;
                    case 7: OkunanDeger = 952.49.KentDecimal(); break;
                    case 8: OkunanDeger = 951.29.KentDecimal(); break;
                    case 9: OkunanDeger = 951.09.KentDecimal(); break;
                    case 10: OkunanDeger = 948.89.KentDecimal(); break;
                    case 11: OkunanDeger = 944.99.KentDecimal(); break;
                    case 12: OkunanDeger = 943.49.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // The 1987 row runs from 942.59 to 912.49. Each entry is its own literal, so a
                // typo in one month affects only lookups for that month.
                case 1987: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 942.59.KentDecimal(); break;
                    case 2: OkunanDeger = 938.99.KentDecimal(); break;
                    case 3: OkunanDeger = 936.79.KentDecimal(); break;
                    case 4: OkunanDeger = 933.29.KentDecimal(); break;
                    case 5: OkunanDeger = 930.69.KentDecimal(); break;
                    case 6: OkunanDeger = 925.89.KentDecimal(); break;
                    case 7: OkunanDeger = 925.39.KentDecimal(); break;
                    case 8: OkunanDeger = 923.69.KentDecimal(); break;
                    case 9: OkunanDeger = 920.89.KentDecimal(); break;
                    case 10: OkunanDeger = 918.79.KentDecimal(); break;
                    case 11: OkunanDeger = 915.29.KentDecimal(); break;
                    case 12: OkunanDeger = 912.49.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // January 1988 (901.69) is 10.80 below December 1987 (912.49), a larger gap than
                // most steps inside either year.
                case 1988: 
                switch (pAy)
                {
                    // A call with (1988, 1) passes the outer case 1988 and then inner case 1, and
                    // returns 901.69.
                    case 1: OkunanDeger = 901.69.KentDecimal(); break;
                    case 2: OkunanDeger = 894.79.KentDecimal(); break;
                    case 3: OkunanDeger = 888.59.KentDecimal(); break;
                    case 4: OkunanDeger = 881.59.KentDecimal(); break;
                    case 5: OkunanDeger = 876.79.KentDecimal(); break;
                    case 6: OkunanDeger = 874.69.KentDecimal(); break;
                    case 7: OkunanDeger = 872.09.KentDecimal(); break;
                    case 8: OkunanDeger = 869.89.KentDecimal(); break;
                    case 9: OkunanDeger = 866.79.KentDecimal(); break;
                    case 10: OkunanDeger = 863.09.KentDecimal(); break;
                    case 11: OkunanDeger = 856.99.KentDecimal(); break;
                    case 12: OkunanDeger = 851.69.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // The 1989 values fall every month, from 847.39 to 797.59, crossing below 800 in
                // December.
                case 1989: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 847.39.KentDecimal(); break;
                    case 2: OkunanDeger = 839.69.KentDecimal(); break;
                    case 3: OkunanDeger = 834.59.KentDecimal(); break;
                    case 4: OkunanDeger = 832.29.KentDecimal(); break;
                    case 5: OkunanDeger = 827.79.KentDecimal(); break;
                    case 6: OkunanDeger = 823.99.KentDecimal(); break;
                    case 7: OkunanDeger = 817.69.KentDecimal(); break;
                    case 8: OkunanDeger = 812.69.KentDecimal(); break;
                    case 9: OkunanDeger = 809.59.KentDecimal(); break;
                    case 10: OkunanDeger = 805.39.KentDecimal(); break;
                    case 11: OkunanDeger = 801.09.KentDecimal(); break;
                    case 12: OkunanDeger = 797.59.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1990 runs from 794.29 to 754.19. The largest monthly step, 6.40, is from January
                // to February.
                case 1990: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 794.29.KentDecimal(); break;
                    case 2: OkunanDeger = 787.89.KentDecimal(); break;
                    case 3: OkunanDeger = 782.39.KentDecimal(); break;
                    case 4: OkunanDeger = 778.79.KentDecimal(); break;
                    case 5: OkunanDeger = 775.69.KentDecimal(); break;
                    case 6: OkunanDeger = 773.39.KentDecimal(); break;
                    case 7: OkunanDeger = 771.99.KentDecimal(); break;
                    case 8: OkunanDeger = 770.69.KentDecimal(); break;
                    case 9: OkunanDeger = 768.19.KentDecimal(); break;
                    case 10: OkunanDeger = 762.89.KentDecimal(); break;
                    case 11: OkunanDeger = 757.99.KentDecimal(); break;
                    case 12: OkunanDeger = 754.19.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1991 falls from 751.59 to 708.49 with no repeated or rising entries.
                case 1991: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 751.59.KentDecimal(); break;
                    case 2: OkunanDeger = 746.99.KentDecimal(); break;
                    case 3: OkunanDeger = 741.69.KentDecimal(); break;
                    case 4: OkunanDeger = 736.79.KentDecimal(); break;
                    case 5: OkunanDeger = 731.39.KentDecimal(); break;
                    case 6: OkunanDeger = 728.49.KentDecimal(); break;
                    case 7: OkunanDeger = 727.09.KentDecimal(); break;
                    case 8: OkunanDeger = 724.89.KentDecimal(); break;
                    case 9: OkunanDeger = 720.19.KentDecimal(); break;
                    case 10: OkunanDeger = 715.79.KentDecimal(); break;
                    case 11: OkunanDeger = 712.29.KentDecimal(); break;
                    case 12: OkunanDeger = 708.49.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1992 starts at 704.09 and ends at 658.59, and the row crosses below 700 in
                // February.
                case 1992: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 704.09.KentDecimal(); break;
                    // February 1992 (693.09) is exactly 11.00 below January (704.09), a step only
                    // visible by comparing neighbouring literals.
                    case 2: OkunanDeger = 693.09.KentDecimal(); break;
                    case 3: OkunanDeger = 687.89.KentDecimal(); break;
                    case 4: OkunanDeger = 683.59.KentDecimal(); break;
                    case 5: OkunanDeger = 681.39.KentDecimal(); break;
                    case 6: OkunanDeger = 680.69.KentDecimal(); break;
                    case 7: OkunanDeger = 680.49.KentDecimal(); break;
                    case 8: OkunanDeger = 678.69.KentDecimal(); break;
                    case 9: OkunanDeger = 673.89.KentDecimal(); break;
                    case 10: OkunanDeger = 667.59.KentDecimal(); break;
                    case 11: OkunanDeger = 662.09.KentDecimal(); break;
                    case 12: OkunanDeger = 658.59.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1993 runs from 654.99 down to 609.69. The year's last step, November to
                // December, is 6.40.
                case 1993: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 654.99.KentDecimal(); break;
                    case 2: OkunanDeger = 649.99.KentDecimal(); break;
                    case 3: OkunanDeger = 644.79.KentDecimal(); break;
                    case 4: OkunanDeger = 639.99.KentDecimal(); break;
                    case 5: OkunanDeger = 637.39.KentDecimal(); break;
                    case 6: OkunanDeger = 634.49.KentDecimal(); break;
                    case 7: OkunanDeger = 632.19.KentDecimal(); break;
                    case 8: OkunanDeger = 627.49.KentDecimal(); break;
                    case 9: OkunanDeger = 623.69.KentDecimal(); break;
                    case 10: OkunanDeger = 619.69.KentDecimal(); break;
                    case 11: OkunanDeger = 616.09.KentDecimal(); break;
                    case 12: OkunanDeger = 609.69.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1994 contains the sharpest month-to-month fall before 2000, from April to May.
                case 1994: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 606.79.KentDecimal(); break;
                    case 2: OkunanDeger = 601.49.KentDecimal(); break;
                    case 3: OkunanDeger = 591.39.KentDecimal(); break;
                    case 4: OkunanDeger = 582.89.KentDecimal(); break;
                    // May 1994 (550.09) is 32.80 below April (582.89). A maintainer checking this
                    // row against a source should expect this jump; it is not a misplaced decimal.
                    case 5: OkunanDeger = 550.09.KentDecimal(); break;
                    case 6: OkunanDeger = 541.09.KentDecimal(); break;
                    case 7: OkunanDeger = 539.19.KentDecimal(); break;
                    case 8: OkunanDeger = 538.29.KentDecimal(); break;
                    case 9: OkunanDeger = 535.59.KentDecimal(); break;
                    case 10: OkunanDeger = 530.19.KentDecimal(); break;
                    case 11: OkunanDeger = 523.29.KentDecimal(); break;
                    case 12: OkunanDeger = 516.89.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1995 falls from 508.59 to 461.39. The row crosses below 500 between February
                // (500.19) and March (493.19).
                case 1995: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 508.59.KentDecimal(); break;
                    case 2: OkunanDeger = 500.19.KentDecimal(); break;
                    case 3: OkunanDeger = 493.19.KentDecimal(); break;
                    case 4: OkunanDeger = 487.09.KentDecimal(); break;
                    case 5: OkunanDeger = 483.19.KentDecimal(); break;
                    case 6: OkunanDeger = 481.49.KentDecimal(); break;
                    case 7: OkunanDeger = 480.19.KentDecimal(); break;
                    case 8: OkunanDeger = 477.79.KentDecimal(); break;
                    case 9: OkunanDeger = 474.89.KentDecimal(); break;
                    case 10: OkunanDeger = 470.09.KentDecimal(); break;
                    case 11: OkunanDeger = 465.69.KentDecimal(); break;
                    case 12: OkunanDeger = 461.39.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1996 runs from 457.29 to 397.89. The January to February step is 9.80.
                case 1996: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 457.29.KentDecimal(); break;
                    case 2: OkunanDeger = 447.49.KentDecimal(); break;
                    case 3: OkunanDeger = 441.69.KentDecimal(); break;
                    case 4: OkunanDeger = 434.69.KentDecimal(); break;
                    case 5: OkunanDeger = 426.59.KentDecimal(); break;
                    case 6: OkunanDeger = 422.49.KentDecimal(); break;
                    case 7: OkunanDeger = 419.79.KentDecimal(); break;
                    case 8: OkunanDeger = 417.39.KentDecimal(); break;
                    case 9: OkunanDeger = 413.59.KentDecimal(); break;
                    case 10: OkunanDeger = 408.49.KentDecimal(); break;
                    case 11: OkunanDeger = 402.99.KentDecimal(); break;
                    case 12: OkunanDeger = 397.89.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1997 falls every month, from 393.99 to 332.89, with steps of about 3 to 7.
                case 1997: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 393.99.KentDecimal(); break;
                    case 2: OkunanDeger = 388.39.KentDecimal(); break;
                    case 3: OkunanDeger = 382.19.KentDecimal(); break;
                    case 4: OkunanDeger = 376.19.KentDecimal(); break;
                    case 5: OkunanDeger = 370.69.KentDecimal(); break;
                    case 6: OkunanDeger = 365.49.KentDecimal(); break;
                    case 7: OkunanDeger = 362.09.KentDecimal(); break;
                    case 8: OkunanDeger = 356.79.KentDecimal(); break;
                    case 9: OkunanDeger = 351.49.KentDecimal(); break;
                    case 10: OkunanDeger = 345.19.KentDecimal(); break;
                    case 11: OkunanDeger = 338.49.KentDecimal(); break;
                    case 12: OkunanDeger = 332.89.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1998 runs from 327.49 to 285.79. Each month stays strictly lower than the one
                // before.
                case 1998: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 327.49.KentDecimal(); break;
                    case 2: OkunanDeger = 320.99.KentDecimal(); break;
                    case 3: OkunanDeger = 316.39.KentDecimal(); break;
                    case 4: OkunanDeger = 312.39.KentDecimal(); break;
                    case 5: OkunanDeger = 308.39.KentDecimal(); break;
                    case 6: OkunanDeger = 305.09.KentDecimal(); break;
                    case 7: OkunanDeger = 303.49.KentDecimal(); break;
                    case 8: OkunanDeger = 300.99.KentDecimal(); break;
                    case 9: OkunanDeger = 298.59.KentDecimal(); break;
                    case 10: OkunanDeger = 293.29.KentDecimal(); break;
                    case 11: OkunanDeger = 289.19.KentDecimal(); break;
                    case 12: OkunanDeger = 285.79.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 1999 falls from 283.29 to 239.99, crossing below 250 in October (248.79).
                case 1999: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 283.29.KentDecimal(); break;
                    case 2: OkunanDeger = 279.69.KentDecimal(); break;
                    case 3: OkunanDeger = 276.29.KentDecimal(); break;
                    case 4: OkunanDeger = 272.29.KentDecimal(); break;
                    case 5: OkunanDeger = 266.99.KentDecimal(); break;
                    case 6: OkunanDeger = 263.79.KentDecimal(); break;
                    case 7: OkunanDeger = 261.99.KentDecimal(); break;
                    case 8: OkunanDeger = 257.99.KentDecimal(); break;
                    case 9: OkunanDeger = 254.69.KentDecimal(); break;
                    case 10: OkunanDeger = 248.79.KentDecimal(); break;
                    case 11: OkunanDeger = 244.09.KentDecimal(); break;
                    case 12: OkunanDeger = 239.99.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2000 runs from 233.19 to 206.39. The steps shrink mid-year to as little as 0.30,
                // July against June.
                case 2000: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 233.19.KentDecimal(); break;
                    case 2: OkunanDeger = 227.39.KentDecimal(); break;
                    case 3: OkunanDeger = 223.29.KentDecimal(); break;
                    case 4: OkunanDeger = 220.19.KentDecimal(); break;
                    case 5: OkunanDeger = 217.79.KentDecimal(); break;
                    case 6: OkunanDeger = 216.09.KentDecimal(); break;
                    case 7: OkunanDeger = 215.79.KentDecimal(); break;
                    case 8: OkunanDeger = 214.79.KentDecimal(); break;
                    case 9: OkunanDeger = 213.89.KentDecimal(); break;
                    case 10: OkunanDeger = 211.59.KentDecimal(); break;
                    case 11: OkunanDeger = 208.79.KentDecimal(); break;
                    case 12: OkunanDeger = 206.39.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2001 contains two large single-month drops, both visible inside this inner
                // switch.
                case 2001: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 204.49.KentDecimal(); break;
                    case 2: OkunanDeger = 202.19.KentDecimal(); break;
                    case 3: OkunanDeger = 199.59.KentDecimal(); break;
                    case 4: OkunanDeger = 189.49.KentDecimal(); break;
                    // May 2001 (175.09) is 14.40 below April (189.49), and April is already 10.10
                    // below March (199.59).
                    case 5: OkunanDeger = 175.09.KentDecimal(); break;
                    case 6: OkunanDeger = 168.79.KentDecimal(); break;
                    case 7: OkunanDeger = 165.89.KentDecimal(); break;
                    case 8: OkunanDeger = 162.59.KentDecimal(); break;
                    case 9: OkunanDeger = 159.09.KentDecimal(); break;
                    case 10: OkunanDeger = 153.69.KentDecimal(); break;
                    case 11: OkunanDeger = 146.99.KentDecimal(); break;
                    case 12: OkunanDeger = 142.79.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2002 runs from 138.69 to 113.99 and falls every month.
                case 2002: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 138.69.KentDecimal(); break;
                    case 2: OkunanDeger = 134.49.KentDecimal(); break;
                    case 3: OkunanDeger = 131.89.KentDecimal(); break;
                    case 4: OkunanDeger = 129.99.KentDecimal(); break;
                    case 5: OkunanDeger = 128.19.KentDecimal(); break;
                    case 6: OkunanDeger = 127.79.KentDecimal(); break;
                    case 7: OkunanDeger = 126.59.KentDecimal(); break;
                    case 8: OkunanDeger = 123.89.KentDecimal(); break;
                    case 9: OkunanDeger = 121.79.KentDecimal(); break;
                    case 10: OkunanDeger = 118.69.KentDecimal(); break;
                    case 11: OkunanDeger = 115.59.KentDecimal(); break;
                    case 12: OkunanDeger = 113.99.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // In 2003 the values cross 100 in both directions, so the integer part can change
                // from three digits to two and back within one year.
                case 2003: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 111.39.KentDecimal(); break;
                    case 2: OkunanDeger = 105.79.KentDecimal(); break;
                    case 3: OkunanDeger = 102.69.KentDecimal(); break;
                    // April 2003 (99.49) is the first entry below 100. July to November are back
                    // above 100, so a value's digit count does not show which side of this point
                    // its month lies.
                    case 4: OkunanDeger = 99.49.KentDecimal(); break;
                    case 5: OkunanDeger = 97.69.KentDecimal(); break;
                    case 6: OkunanDeger = 98.29.KentDecimal(); break;
                    // The values are not strictly decreasing month by month. In mid-2003 they rise
                    // again from 98.29 to 100.89. A caller must not assume that a later month
                    // always has a smaller coefficient, or search the table by value.
                    case 7: OkunanDeger =100.19.KentDecimal(); break;
                    case 8: OkunanDeger =100.69.KentDecimal(); break;
                    case 9: OkunanDeger =100.89.KentDecimal(); break;
                    case 10: OkunanDeger = 100.79.KentDecimal(); break;
                    case 11: OkunanDeger = 100.19.KentDecimal(); break;
                    // December 2003 (98.49) ends the year below every month from June to November,
                    // and January 2004 continues lower at 97.89.
                    case 12: OkunanDeger = 98.49.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // In 2004 the row falls, rises from July to August, and falls again. Several
                // months share values.
                case 2004: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 97.89.KentDecimal(); break;
                    case 2: OkunanDeger = 95.29.KentDecimal(); break;
                    case 3: OkunanDeger = 93.69.KentDecimal(); break;
                    case 4: OkunanDeger = 91.59.KentDecimal(); break;
                    case 5: OkunanDeger = 88.99.KentDecimal(); break;
                    // May and June 2004 share the same value of 88.99, so different months can
                    // return equal coefficients. The month therefore cannot be recovered from the
                    // result.
                    case 6: OkunanDeger = 88.99.KentDecimal(); break;
                    // July 2004 (90.09) and August (91.59) rise again after the two 88.99 entries.
                    // August repeats April's 91.59 exactly.
                    case 7: OkunanDeger = 90.09.KentDecimal(); break;
                    case 8: OkunanDeger = 91.59.KentDecimal(); break;
                    case 9: OkunanDeger = 90.79.KentDecimal(); break;
                    // October 2004 is also 88.99, the third month in 2004 with that value, after
                    // May and June.
                    case 10: OkunanDeger = 88.99.KentDecimal(); break;
                    case 11: OkunanDeger = 85.79.KentDecimal(); break;
                    case 12: OkunanDeger = 84.99.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // In 2005 the coefficient rises and falls by less than about 1.3 per month, ending
                // at 82.19, close to where it started.
                case 2005: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 84.89.KentDecimal(); break;
                    // From 2005 onward the table uses two-decimal entries ending in digits other
                    // than 9, such as 85.30 and 83.93. Before this point every entry ends in 9.
                    case 2: OkunanDeger = 85.30.KentDecimal(); break;
                    case 3: OkunanDeger = 85.19.KentDecimal(); break;
                    case 4: OkunanDeger = 83.93.KentDecimal(); break;
                    case 5: OkunanDeger = 82.72.KentDecimal(); break;
                    case 6: OkunanDeger = 82.52.KentDecimal(); break;
                    // The literal 83.00 is the same double as 83, so the trailing zeros give
                    // KentDecimal no extra precision. The written form only keeps the column
                    // aligned.
                    case 7: OkunanDeger = 83.00.KentDecimal(); break;
                    case 8: OkunanDeger = 83.74.KentDecimal(); break;
                    case 9: OkunanDeger = 82.70.KentDecimal(); break;
                    case 10: OkunanDeger = 81.92.KentDecimal(); break;
                    case 11: OkunanDeger = 81.24.KentDecimal(); break;
                    case 12: OkunanDeger = 82.19.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2006 falls from 82.23 to 70.17 by August and then moves within about one unit
                // for the rest of the year.
                case 2006: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 82.23.KentDecimal(); break;
                    case 2: OkunanDeger = 80.27.KentDecimal(); break;
                    case 3: OkunanDeger = 80.01.KentDecimal(); break;
                    case 4: OkunanDeger = 79.76.KentDecimal(); break;
                    case 5: OkunanDeger = 77.82.KentDecimal(); break;
                    case 6: OkunanDeger = 75.05.KentDecimal(); break;
                    // July 2006 (71.03) is 4.02 below June (75.05), the largest step in that year.
                    case 7: OkunanDeger = 71.03.KentDecimal(); break;
                    case 8: OkunanDeger = 70.17.KentDecimal(); break;
                    case 9: OkunanDeger = 70.92.KentDecimal(); break;
                    case 10: OkunanDeger = 71.15.KentDecimal(); break;
                    case 11: OkunanDeger = 70.70.KentDecimal(); break;
                    case 12: OkunanDeger = 70.99.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2007 stays between 71.16 and 65.47. February is above January and November is
                // above October.
                case 2007: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 71.11.KentDecimal(); break;
                    // February 2007 (71.16) is 0.05 above January (71.11), so even adjacent months
                    // can differ by only a few hundredths.
                    case 2: OkunanDeger = 71.16.KentDecimal(); break;
                    case 3: OkunanDeger = 70.21.KentDecimal(); break;
                    case 4: OkunanDeger = 69.24.KentDecimal(); break;
                    case 5: OkunanDeger = 68.44.KentDecimal(); break;
                    case 6: OkunanDeger = 68.05.KentDecimal(); break;
                    case 7: OkunanDeger = 68.16.KentDecimal(); break;
                    case 8: OkunanDeger = 68.10.KentDecimal(); break;
                    case 9: OkunanDeger = 67.25.KentDecimal(); break;
                    case 10: OkunanDeger = 66.23.KentDecimal(); break;
                    case 11: OkunanDeger = 66.36.KentDecimal(); break;
                    case 12: OkunanDeger = 65.47.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // The 2008 row falls to 50.98 by August and then rises. Note the case label lacks
                // the trailing space the others have; it makes no difference to matching.
                case 2008:
                switch (pAy)
                {
                    case 1: OkunanDeger = 65.32.KentDecimal(); break;
                    case 2: OkunanDeger = 64.90.KentDecimal(); break;
                    case 3: OkunanDeger = 62.34.KentDecimal(); break;
                    case 4: OkunanDeger = 59.17.KentDecimal(); break;
                    case 5: OkunanDeger = 54.67.KentDecimal(); break;
                    case 6: OkunanDeger = 52.55.KentDecimal(); break;
                    case 7: OkunanDeger = 52.23.KentDecimal(); break;
                    case 8: OkunanDeger = 50.98.KentDecimal(); break;
                    // The coefficient rises again here, from 50.98 in August to 53.32 in September
                    // 2008. This is another point where the sequence is not monotonic.
                    case 9: OkunanDeger = 53.32.KentDecimal(); break;
                    case 10: OkunanDeger = 54.22.KentDecimal(); break;
                    case 11: OkunanDeger = 53.65.KentDecimal(); break;
                    // December 2008 (53.68) is 0.03 above November (53.65), and January 2009 jumps
                    // further to 57.22.
                    case 12: OkunanDeger = 53.68.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2009 opens at 57.22, above every month of late 2008, and ends at 52.09. Year
                // boundaries do not guarantee a drop.
                case 2009: 
                switch (pAy)
                {
                    // For (2009, 1) the result is 57.22, which is 3.54 more than (2008, 12)
                    // returns.
                    case 1: OkunanDeger = 57.22.KentDecimal(); break;
                    case 2: OkunanDeger = 56.99.KentDecimal(); break;
                    case 3: OkunanDeger = 55.82.KentDecimal(); break;
                    case 4: OkunanDeger = 55.53.KentDecimal(); break;
                    case 5: OkunanDeger = 54.88.KentDecimal(); break;
                    case 6: OkunanDeger = 54.93.KentDecimal(); break;
                    case 7: OkunanDeger = 53.99.KentDecimal(); break;
                    case 8: OkunanDeger = 54.70.KentDecimal(); break;
                    case 9: OkunanDeger = 54.28.KentDecimal(); break;
                    case 10: OkunanDeger = 53.66.KentDecimal(); break;
                    case 11: OkunanDeger = 53.38.KentDecimal(); break;
                    case 12: OkunanDeger = 52.09.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2010 falls to 44.90 in May, rises through August to 46.71, then falls to 43.84
                // before a small rise in December.
                case 2010: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 51.43.KentDecimal(); break;
                    case 2: OkunanDeger = 50.85.KentDecimal(); break;
                    case 3: OkunanDeger = 49.19.KentDecimal(); break;
                    case 4: OkunanDeger = 47.25.KentDecimal(); break;
                    // May 2010 (44.90) is the lowest value of that year, so a later 2010 month can
                    // return a larger coefficient than an earlier one.
                    case 5: OkunanDeger = 44.90.KentDecimal(); break;
                    case 6: OkunanDeger = 46.05.KentDecimal(); break;
                    case 7: OkunanDeger = 46.55.KentDecimal(); break;
                    case 8: OkunanDeger = 46.71.KentDecimal(); break;
                    case 9: OkunanDeger = 45.56.KentDecimal(); break;
                    case 10: OkunanDeger = 45.05.KentDecimal(); break;
                    case 11: OkunanDeger = 43.84.KentDecimal(); break;
                    case 12: OkunanDeger = 44.15.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2011 runs from 42.84 to 31.24. It contains a slight rise in August (36.80 after
                // 36.77).
                case 2011: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 42.84.KentDecimal(); break;
                    case 2: OkunanDeger = 40.48.KentDecimal(); break;
                    case 3: OkunanDeger = 38.76.KentDecimal(); break;
                    case 4: OkunanDeger = 37.54.KentDecimal(); break;
                    case 5: OkunanDeger = 36.93.KentDecimal(); break;
                    case 6: OkunanDeger = 36.78.KentDecimal(); break;
                    case 7: OkunanDeger = 36.77.KentDecimal(); break;
                    case 8: OkunanDeger = 36.80.KentDecimal(); break;
                    case 9: OkunanDeger = 35.04.KentDecimal(); break;
                    case 10: OkunanDeger = 33.49.KentDecimal(); break;
                    case 11: OkunanDeger = 31.89.KentDecimal(); break;
                    case 12: OkunanDeger = 31.24.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2012 moves between 27.66 and 30.78 and has no clear direction until the December
                // drop.
                case 2012: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 30.24.KentDecimal(); break;
                    case 2: OkunanDeger = 29.86.KentDecimal(); break;
                    case 3: OkunanDeger = 29.95.KentDecimal(); break;
                    case 4: OkunanDeger = 29.59.KentDecimal(); break;
                    case 5: OkunanDeger = 29.51.KentDecimal(); break;
                    case 6: OkunanDeger = 28.98.KentDecimal(); break;
                    // July 2012 (30.47) is 1.49 above June (28.98), and August rises further to
                    // 30.78.
                    case 7: OkunanDeger = 30.47.KentDecimal(); break;
                    case 8: OkunanDeger = 30.78.KentDecimal(); break;
                    case 9: OkunanDeger = 30.52.KentDecimal(); break;
                    case 10: OkunanDeger = 29.49.KentDecimal(); break;
                    case 11: OkunanDeger = 29.32.KentDecimal(); break;
                    case 12: OkunanDeger = 27.66.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2013 rises for the first three months, 27.78 to 28.09, before falling to 22.11
                // in December.
                case 2013: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 27.78.KentDecimal(); break;
                    case 2: OkunanDeger = 27.96.KentDecimal(); break;
                    case 3: OkunanDeger = 28.09.KentDecimal(); break;
                    case 4: OkunanDeger = 27.28.KentDecimal(); break;
                    case 5: OkunanDeger = 27.79.KentDecimal(); break;
                    case 6: OkunanDeger = 26.79.KentDecimal(); break;
                    case 7: OkunanDeger = 25.33.KentDecimal(); break;
                    case 8: OkunanDeger = 24.34.KentDecimal(); break;
                    case 9: OkunanDeger = 24.30.KentDecimal(); break;
                    case 10: OkunanDeger = 23.42.KentDecimal(); break;
                    case 11: OkunanDeger = 22.73.KentDecimal(); break;
                    case 12: OkunanDeger = 22.11.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2014 starts at 21.00 and ends at 13.98. Its sharpest change is between January
                // and February.
                case 2014: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 21.00.KentDecimal(); break;
                    // February 2014 (17.68) is 3.32 below January (21.00), a drop of about 16
                    // percent in one month.
                    case 2: OkunanDeger = 17.68.KentDecimal(); break;
                    case 3: OkunanDeger = 16.30.KentDecimal(); break;
                    case 4: OkunanDeger = 15.56.KentDecimal(); break;
                    case 5: OkunanDeger = 15.47.KentDecimal(); break;
                    case 6: OkunanDeger = 15.99.KentDecimal(); break;
                    case 7: OkunanDeger = 15.93.KentDecimal(); break;
                    // The literal 15.2 is written with one decimal digit. As a double it is the
                    // same value as 15.20.
                    case 8: OkunanDeger = 15.2.KentDecimal(); break;
                    case 9: OkunanDeger = 14.78.KentDecimal(); break;
                    case 10: OkunanDeger = 13.93.KentDecimal(); break;
                    case 11: OkunanDeger = 13.01.KentDecimal(); break;
                    // December 2014 (13.98) is 0.97 above November (13.01), and January 2015 rises
                    // again to 14.74.
                    case 12: OkunanDeger = 13.98.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2015 is the first year with entries below 10. From June on the integer part is a
                // single digit.
                case 2015: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 14.74.KentDecimal(); break;
                    case 2: OkunanDeger = 14.41.KentDecimal(); break;
                    case 3: OkunanDeger = 13.21.KentDecimal(); break;
                    case 4: OkunanDeger = 12.16.KentDecimal(); break;
                    case 5: OkunanDeger = 10.73.KentDecimal(); break;
                    // June 2015 (9.62) is the first entry below 10. August (9.69) is slightly
                    // higher than July (9.37).
                    case 6: OkunanDeger = 9.62.KentDecimal(); break;
                    case 7: OkunanDeger = 9.37.KentDecimal(); break;
                    case 8: OkunanDeger = 9.69.KentDecimal(); break;
                    case 9: OkunanDeger = 8.71.KentDecimal(); break;
                    case 10: OkunanDeger = 7.18.KentDecimal(); break;
                    case 11: OkunanDeger = 7.38.KentDecimal(); break;
                    case 12: OkunanDeger = 8.80.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // 2016 falls from 9.13 to 4.20. March (8.78) is above February (8.58).
                case 2016: 
                switch (pAy)
                {
                    case 1: OkunanDeger = 9.13.KentDecimal(); break;
                    case 2: OkunanDeger = 8.58.KentDecimal(); break;
                    case 3: OkunanDeger = 8.78.KentDecimal(); break;
                    case 4: OkunanDeger = 8.38.KentDecimal(); break;
                    case 5: OkunanDeger = 7.86.KentDecimal(); break;
                    case 6: OkunanDeger = 6.38.KentDecimal(); break;
                    case 7: OkunanDeger = 5.97.KentDecimal(); break;
                    case 8: OkunanDeger = 5.76.KentDecimal(); break;
                    case 9: OkunanDeger = 5.68.KentDecimal(); break;
                    case 10: OkunanDeger = 5.39.KentDecimal(); break;
                    case 11: OkunanDeger = 4.55.KentDecimal(); break;
                    // December 2016 (4.20) is 0.35 above January 2017 (3.85), the same size as
                    // each 2017 monthly step.
                    case 12: OkunanDeger = 4.20.KentDecimal(); break;
                    default:
                        break;
                }
                break;
                // The 2017 rows follow a fixed linear step. Month m gives 3.85 - 0.35 * (m - 1).
                // For example, April gives 3.85 - 1.05 = 2.80, and November gives 3.85 - 3.50 =
                // 0.35.
                case 2017: 
                // Only 2017 has fewer than twelve matching months. Month 12 goes to this inner
                // switch's default.
                switch (pAy)
                {
                    case 1: OkunanDeger = 3.85.KentDecimal(); break;
                    case 2: OkunanDeger = 3.50.KentDecimal(); break;
                    case 3: OkunanDeger = 3.15.KentDecimal(); break;
                    case 4: OkunanDeger = 2.80.KentDecimal(); break;
                    case 5: OkunanDeger = 2.45.KentDecimal(); break;
                    case 6: OkunanDeger = 2.10.KentDecimal(); break;
                    case 7: OkunanDeger = 1.75.KentDecimal(); break;
                    case 8: OkunanDeger = 1.40.KentDecimal(); break;
                    case 9: OkunanDeger = 1.05.KentDecimal(); break;
                    // October 2017 (0.70) and November (0.35) are the two smallest non-zero values
                    // in the table. A caller that treats values below some threshold as zero would
                    // lose them.
                    case 10: OkunanDeger = 0.70.KentDecimal(); break;
                    // November is the last month listed for 2017. If the step continued, December
                    // would reach 0.00, which is also the value the method returns for a missing
                    // month.
                    case 11: OkunanDeger = 0.35.KentDecimal(); break;
                    // A 2017 call with month 12 reaches this default and returns 0, the same as an
                    // out-of-range month.
                    default:
                        // A 2017 lookup for December, for month 0, or for a negative month all
                        // stop here with the result still 0.
                        break;
                }
                // This break ends the last year case. Any new year case added after it needs its
                // own break.
                break;
                // Any year before 1980 or after 2017 takes this branch. The month is not checked
                // for those years, and the result is 0.
                default:
                // Negative years and years such as 1979 or 2018 all reach this break without any
                // month check, so (2018, 5) and (2018, 99) both return 0.
                break;
            }
	        #endregion   
                       
            // The result is always either one table entry or 0. No arithmetic is applied after the
            // lookup, so any scaling or rounding is left to the caller.
            return OkunanDeger;
    
        }
    }
}
