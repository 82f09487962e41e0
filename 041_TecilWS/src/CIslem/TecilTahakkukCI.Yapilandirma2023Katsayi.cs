/*
 * Looks up a fixed decimal coefficient for a calendar year and month, covering January 1980
 * through March 2023. Yapilandirma2023Katsayi reads no fields and changes nothing, so calls need
 * no set-up and can come in any order. An outer switch on the year picks a block of month cases,
 * and each case stores a literal passed through the KentDecimal extension from Kent.Common. The
 * method returns the stored value, or 0 when no year or month case matches. The values mostly
 * shrink from 1246.89 to 0.75, with a few rises, and from November 2016 on they fall by exactly
 * 0.75 each month.
 */
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {

        /// <summary>
        /// Returns the coefficient for year pYil and month pAy, where month 1 is January and 12 is
        /// December. There is no interpolation, rounding of dates or nearest-month fallback: only
        /// an exact year and month pair found in the table gives a non-zero result. For example,
        /// (1980, 1) returns 1246.89, the largest value here; (2023, 3) returns 0.75, the smallest;
        /// and (2024, 1), (1979, 12), (2000, 0) and (2000, 13) all return 0. Nothing is thrown for
        /// out-of-range input.
        /// </summary>
        public decimal Yapilandirma2023Katsayi(int pYil, int pAy)
        {
            // Starts at 0 and keeps that value when no case below matches. No case stores 0, so a
            // 0 result always means the pair was outside the table: a year before 1980 or after
            // 2023, a month outside 1 to 12, or a 2023 month after March.
            decimal dcmKatsayi = 0;

            // The outer switch selects a year and the inner switch selects a month. Neither has a
            // default, which is how unmatched input falls through to the initial 0. C# does not
            // allow one case to fall into the next, so every year block must end in break.
            switch (pYil)
            {
                // 1980 runs from 1246.89 in January to 1178.69 in December. The July to August
                // step is only 0.20, from 1194.79 to 1194.59.
                case 1980:
                    // Each inner case breaks out of the month switch only. Control then reaches
                    // the year block's own break and leaves the outer switch.
                    switch (pAy)
                    {
                        // Each literal is a double, and the decimal result of KentDecimal is what
                        // gets stored. So adding a month means writing the value in the same form,
                        // with its matching case number.
                        case 1: dcmKatsayi = 1246.89.KentDecimal(); break; case 2: dcmKatsayi = 1237.69.KentDecimal(); break;
                        case 3: dcmKatsayi = 1208.39.KentDecimal(); break; case 4: dcmKatsayi = 1203.99.KentDecimal(); break;
                        case 5: dcmKatsayi = 1200.49.KentDecimal(); break; case 6: dcmKatsayi = 1197.59.KentDecimal(); break;
                        case 7: dcmKatsayi = 1194.79.KentDecimal(); break; case 8: dcmKatsayi = 1194.59.KentDecimal(); break;
                        case 9: dcmKatsayi = 1193.09.KentDecimal(); break; case 10: dcmKatsayi = 1189.59.KentDecimal(); break;
                        case 11: dcmKatsayi = 1182.49.KentDecimal(); break; case 12: dcmKatsayi = 1178.69.KentDecimal(); break;
                    }
                    break;

                // 1981 goes from 1175.59 down to 1153.99, but the values are not monotonic.
                // April's 1169.59 and May's 1170.39 are both above March's 1168.79, so callers
                // cannot assume a later month always gives a smaller coefficient.
                case 1981:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1175.59.KentDecimal(); break; case 2: dcmKatsayi = 1170.99.KentDecimal(); break;
                        case 3: dcmKatsayi = 1168.79.KentDecimal(); break; case 4: dcmKatsayi = 1169.59.KentDecimal(); break;
                        case 5: dcmKatsayi = 1170.39.KentDecimal(); break; case 6: dcmKatsayi = 1168.19.KentDecimal(); break;
                        case 7: dcmKatsayi = 1161.79.KentDecimal(); break; case 8: dcmKatsayi = 1161.59.KentDecimal(); break;
                        case 9: dcmKatsayi = 1160.49.KentDecimal(); break; case 10: dcmKatsayi = 1157.59.KentDecimal(); break;
                        case 11: dcmKatsayi = 1155.99.KentDecimal(); break; case 12: dcmKatsayi = 1153.99.KentDecimal(); break;
                    }
                    break;

                // 1982 falls in every month, from 1152.29 in January to 1130.29 in December.
                // January is 1.70 below December 1981's 1153.99.
                case 1982:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1152.29.KentDecimal(); break; case 2: dcmKatsayi = 1148.69.KentDecimal(); break;
                        case 3: dcmKatsayi = 1144.99.KentDecimal(); break; case 4: dcmKatsayi = 1141.69.KentDecimal(); break;
                        case 5: dcmKatsayi = 1139.79.KentDecimal(); break; case 6: dcmKatsayi = 1138.49.KentDecimal(); break;
                        case 7: dcmKatsayi = 1137.09.KentDecimal(); break; case 8: dcmKatsayi = 1135.09.KentDecimal(); break;
                        case 9: dcmKatsayi = 1133.19.KentDecimal(); break; case 10: dcmKatsayi = 1132.09.KentDecimal(); break;
                        case 11: dcmKatsayi = 1131.29.KentDecimal(); break; case 12: dcmKatsayi = 1130.29.KentDecimal(); break;
                    }
                    break;

                // 1983 starts at 1129.69 and ends at 1099.49. The January to February step is 9.50
                // (1129.69 minus 1120.19), larger than any other monthly step in this year.
                case 1983:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1129.69.KentDecimal(); break; case 2: dcmKatsayi = 1120.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 1117.79.KentDecimal(); break; case 4: dcmKatsayi = 1116.19.KentDecimal(); break;
                        case 5: dcmKatsayi = 1114.79.KentDecimal(); break; case 6: dcmKatsayi = 1113.09.KentDecimal(); break;
                        case 7: dcmKatsayi = 1111.79.KentDecimal(); break; case 8: dcmKatsayi = 1110.59.KentDecimal(); break;
                        case 9: dcmKatsayi = 1108.49.KentDecimal(); break; case 10: dcmKatsayi = 1106.39.KentDecimal(); break;
                        case 11: dcmKatsayi = 1103.59.KentDecimal(); break; case 12: dcmKatsayi = 1099.49.KentDecimal(); break;
                    }
                    break;

                // 1984 falls from 1095.09 to 1052.79. August's 1065.29 is 0.70 above July's
                // 1064.59, another month where the table rises.
                case 1984:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1095.09.KentDecimal(); break; case 2: dcmKatsayi = 1091.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 1087.79.KentDecimal(); break; case 4: dcmKatsayi = 1084.49.KentDecimal(); break;
                        case 5: dcmKatsayi = 1076.19.KentDecimal(); break; case 6: dcmKatsayi = 1069.29.KentDecimal(); break;
                        case 7: dcmKatsayi = 1064.59.KentDecimal(); break; case 8: dcmKatsayi = 1065.29.KentDecimal(); break;
                        case 9: dcmKatsayi = 1062.09.KentDecimal(); break; case 10: dcmKatsayi = 1059.79.KentDecimal(); break;
                        case 11: dcmKatsayi = 1056.49.KentDecimal(); break; case 12: dcmKatsayi = 1052.79.KentDecimal(); break;
                    }
                    break;

                // 1985 runs from 1051.09 to 1019.99. July's 1033.09 is above June's 1031.79, so
                // the sequence rises here before falling again.
                case 1985:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1051.09.KentDecimal(); break; case 2: dcmKatsayi = 1046.29.KentDecimal(); break;
                        case 3: dcmKatsayi = 1041.59.KentDecimal(); break; case 4: dcmKatsayi = 1036.29.KentDecimal(); break;
                        case 5: dcmKatsayi = 1033.99.KentDecimal(); break; case 6: dcmKatsayi = 1031.79.KentDecimal(); break;
                        case 7: dcmKatsayi = 1033.09.KentDecimal(); break; case 8: dcmKatsayi = 1032.59.KentDecimal(); break;
                        case 9: dcmKatsayi = 1030.79.KentDecimal(); break; case 10: dcmKatsayi = 1028.09.KentDecimal(); break;
                        case 11: dcmKatsayi = 1023.09.KentDecimal(); break; case 12: dcmKatsayi = 1019.99.KentDecimal(); break;
                    }
                    break;

                // 1986 starts at 1018.09. November's 998.19 is the first value below 1000, and
                // December ends at 996.69.
                case 1986:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 1018.09.KentDecimal(); break; case 2: dcmKatsayi = 1013.59.KentDecimal(); break;
                        case 3: dcmKatsayi = 1011.59.KentDecimal(); break; case 4: dcmKatsayi = 1010.29.KentDecimal(); break;
                        case 5: dcmKatsayi = 1008.29.KentDecimal(); break; case 6: dcmKatsayi = 1006.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 1005.69.KentDecimal(); break; case 8: dcmKatsayi = 1004.49.KentDecimal(); break;
                        case 9: dcmKatsayi = 1004.29.KentDecimal(); break; case 10: dcmKatsayi = 1002.09.KentDecimal(); break;
                        case 11: dcmKatsayi = 998.19.KentDecimal(); break; case 12: dcmKatsayi = 996.69.KentDecimal(); break;
                    }
                    break;

                // 1987 falls every month, from 995.79 in January to 965.69 in December.
                case 1987:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 995.79.KentDecimal(); break; case 2: dcmKatsayi = 992.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 989.99.KentDecimal(); break; case 4: dcmKatsayi = 986.49.KentDecimal(); break;
                        case 5: dcmKatsayi = 983.89.KentDecimal(); break; case 6: dcmKatsayi = 979.09.KentDecimal(); break;
                        case 7: dcmKatsayi = 978.59.KentDecimal(); break; case 8: dcmKatsayi = 976.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 974.09.KentDecimal(); break; case 10: dcmKatsayi = 971.99.KentDecimal(); break;
                        case 11: dcmKatsayi = 968.49.KentDecimal(); break; case 12: dcmKatsayi = 965.69.KentDecimal(); break;
                    }
                    break;

                // 1988 starts at 954.89, which is 10.80 below December 1987's 965.69, and ends at
                // 904.89.
                case 1988:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 954.89.KentDecimal(); break; case 2: dcmKatsayi = 947.99.KentDecimal(); break;
                        case 3: dcmKatsayi = 941.79.KentDecimal(); break; case 4: dcmKatsayi = 934.79.KentDecimal(); break;
                        case 5: dcmKatsayi = 929.99.KentDecimal(); break; case 6: dcmKatsayi = 927.89.KentDecimal(); break;
                        case 7: dcmKatsayi = 925.29.KentDecimal(); break; case 8: dcmKatsayi = 923.09.KentDecimal(); break;
                        case 9: dcmKatsayi = 919.99.KentDecimal(); break; case 10: dcmKatsayi = 916.29.KentDecimal(); break;
                        case 11: dcmKatsayi = 910.19.KentDecimal(); break; case 12: dcmKatsayi = 904.89.KentDecimal(); break;
                    }
                    break;

                // 1989 goes from 900.59 to 850.79. Every month is lower than the one before it.
                case 1989:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 900.59.KentDecimal(); break; case 2: dcmKatsayi = 892.89.KentDecimal(); break;
                        case 3: dcmKatsayi = 887.79.KentDecimal(); break; case 4: dcmKatsayi = 885.49.KentDecimal(); break;
                        case 5: dcmKatsayi = 880.99.KentDecimal(); break; case 6: dcmKatsayi = 877.19.KentDecimal(); break;
                        case 7: dcmKatsayi = 870.89.KentDecimal(); break; case 8: dcmKatsayi = 865.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 862.79.KentDecimal(); break; case 10: dcmKatsayi = 858.59.KentDecimal(); break;
                        case 11: dcmKatsayi = 854.29.KentDecimal(); break; case 12: dcmKatsayi = 850.79.KentDecimal(); break;
                    }
                    break;

                // 1990 goes from 847.49 to 807.39, with every month below the previous one.
                case 1990:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 847.49.KentDecimal(); break; case 2: dcmKatsayi = 841.09.KentDecimal(); break;
                        case 3: dcmKatsayi = 835.59.KentDecimal(); break; case 4: dcmKatsayi = 831.99.KentDecimal(); break;
                        case 5: dcmKatsayi = 828.89.KentDecimal(); break; case 6: dcmKatsayi = 826.59.KentDecimal(); break;
                        case 7: dcmKatsayi = 825.19.KentDecimal(); break; case 8: dcmKatsayi = 823.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 821.39.KentDecimal(); break; case 10: dcmKatsayi = 816.09.KentDecimal(); break;
                        case 11: dcmKatsayi = 811.19.KentDecimal(); break; case 12: dcmKatsayi = 807.39.KentDecimal(); break;
                    }
                    break;

                // 1991 runs from 804.79 in January to 761.69 in December.
                case 1991:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 804.79.KentDecimal(); break; case 2: dcmKatsayi = 800.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 794.89.KentDecimal(); break; case 4: dcmKatsayi = 789.99.KentDecimal(); break;
                        case 5: dcmKatsayi = 784.59.KentDecimal(); break; case 6: dcmKatsayi = 781.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 780.29.KentDecimal(); break; case 8: dcmKatsayi = 778.09.KentDecimal(); break;
                        case 9: dcmKatsayi = 773.39.KentDecimal(); break; case 10: dcmKatsayi = 768.99.KentDecimal(); break;
                        case 11: dcmKatsayi = 765.49.KentDecimal(); break; case 12: dcmKatsayi = 761.69.KentDecimal(); break;
                    }
                    break;

                // 1992 starts at 757.29 and ends at 711.79. February's 746.29 is exactly 11.00
                // below January.
                case 1992:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 757.29.KentDecimal(); break; case 2: dcmKatsayi = 746.29.KentDecimal(); break;
                        case 3: dcmKatsayi = 741.09.KentDecimal(); break; case 4: dcmKatsayi = 736.79.KentDecimal(); break;
                        case 5: dcmKatsayi = 734.59.KentDecimal(); break; case 6: dcmKatsayi = 733.89.KentDecimal(); break;
                        case 7: dcmKatsayi = 733.69.KentDecimal(); break; case 8: dcmKatsayi = 731.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 727.09.KentDecimal(); break; case 10: dcmKatsayi = 720.79.KentDecimal(); break;
                        case 11: dcmKatsayi = 715.29.KentDecimal(); break; case 12: dcmKatsayi = 711.79.KentDecimal(); break;
                    }
                    break;

                // 1993 falls from 708.19 to 662.89. December's 662.89 is 6.40 below November's
                // 669.29.
                case 1993:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 708.19.KentDecimal(); break; case 2: dcmKatsayi = 703.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 697.99.KentDecimal(); break; case 4: dcmKatsayi = 693.19.KentDecimal(); break;
                        case 5: dcmKatsayi = 690.59.KentDecimal(); break; case 6: dcmKatsayi = 687.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 685.39.KentDecimal(); break; case 8: dcmKatsayi = 680.69.KentDecimal(); break;
                        case 9: dcmKatsayi = 676.89.KentDecimal(); break; case 10: dcmKatsayi = 672.89.KentDecimal(); break;
                        case 11: dcmKatsayi = 669.29.KentDecimal(); break; case 12: dcmKatsayi = 662.89.KentDecimal(); break;
                    }
                    break;

                // 1994 runs from 659.99 to 570.09. May's 603.29 is 32.80 below April's 636.09, the
                // largest single step among the years shown so far.
                case 1994:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 659.99.KentDecimal(); break; case 2: dcmKatsayi = 654.69.KentDecimal(); break;
                        case 3: dcmKatsayi = 644.59.KentDecimal(); break; case 4: dcmKatsayi = 636.09.KentDecimal(); break;
                        case 5: dcmKatsayi = 603.29.KentDecimal(); break; case 6: dcmKatsayi = 594.29.KentDecimal(); break;
                        case 7: dcmKatsayi = 592.39.KentDecimal(); break; case 8: dcmKatsayi = 591.49.KentDecimal(); break;
                        case 9: dcmKatsayi = 588.79.KentDecimal(); break; case 10: dcmKatsayi = 583.39.KentDecimal(); break;
                        case 11: dcmKatsayi = 576.49.KentDecimal(); break; case 12: dcmKatsayi = 570.09.KentDecimal(); break;
                    }
                    break;

                // 1995 falls from 561.79 in January to 514.59 in December. January is 8.30 below
                // December 1994's 570.09.
                case 1995:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 561.79.KentDecimal(); break; case 2: dcmKatsayi = 553.39.KentDecimal(); break;
                        case 3: dcmKatsayi = 546.39.KentDecimal(); break; case 4: dcmKatsayi = 540.29.KentDecimal(); break;
                        case 5: dcmKatsayi = 536.39.KentDecimal(); break; case 6: dcmKatsayi = 534.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 533.39.KentDecimal(); break; case 8: dcmKatsayi = 530.99.KentDecimal(); break;
                        case 9: dcmKatsayi = 528.09.KentDecimal(); break; case 10: dcmKatsayi = 523.29.KentDecimal(); break;
                        case 11: dcmKatsayi = 518.89.KentDecimal(); break; case 12: dcmKatsayi = 514.59.KentDecimal(); break;
                    }
                    break;

                // 1996 runs from 510.49 to 451.09. February's 500.69 is 9.80 below January's
                // value.
                case 1996:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 510.49.KentDecimal(); break; case 2: dcmKatsayi = 500.69.KentDecimal(); break;
                        case 3: dcmKatsayi = 494.89.KentDecimal(); break; case 4: dcmKatsayi = 487.89.KentDecimal(); break;
                        case 5: dcmKatsayi = 479.79.KentDecimal(); break; case 6: dcmKatsayi = 475.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 472.99.KentDecimal(); break; case 8: dcmKatsayi = 470.59.KentDecimal(); break;
                        case 9: dcmKatsayi = 466.79.KentDecimal(); break; case 10: dcmKatsayi = 461.69.KentDecimal(); break;
                        case 11: dcmKatsayi = 456.19.KentDecimal(); break; case 12: dcmKatsayi = 451.09.KentDecimal(); break;
                    }
                    break;

                // 1997 falls from 447.19 to 386.09, a drop of 61.10 across the year.
                case 1997:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 447.19.KentDecimal(); break; case 2: dcmKatsayi = 441.59.KentDecimal(); break;
                        case 3: dcmKatsayi = 435.39.KentDecimal(); break; case 4: dcmKatsayi = 429.39.KentDecimal(); break;
                        case 5: dcmKatsayi = 423.89.KentDecimal(); break; case 6: dcmKatsayi = 418.69.KentDecimal(); break;
                        case 7: dcmKatsayi = 415.29.KentDecimal(); break; case 8: dcmKatsayi = 409.99.KentDecimal(); break;
                        case 9: dcmKatsayi = 404.69.KentDecimal(); break; case 10: dcmKatsayi = 398.39.KentDecimal(); break;
                        case 11: dcmKatsayi = 391.69.KentDecimal(); break; case 12: dcmKatsayi = 386.09.KentDecimal(); break;
                    }
                    break;

                // 1998 runs from 380.69 in January to 338.99 in December.
                case 1998:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 380.69.KentDecimal(); break; case 2: dcmKatsayi = 374.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 369.59.KentDecimal(); break; case 4: dcmKatsayi = 365.59.KentDecimal(); break;
                        case 5: dcmKatsayi = 361.59.KentDecimal(); break; case 6: dcmKatsayi = 358.29.KentDecimal(); break;
                        case 7: dcmKatsayi = 356.69.KentDecimal(); break; case 8: dcmKatsayi = 354.19.KentDecimal(); break;
                        case 9: dcmKatsayi = 351.79.KentDecimal(); break; case 10: dcmKatsayi = 346.49.KentDecimal(); break;
                        case 11: dcmKatsayi = 342.39.KentDecimal(); break; case 12: dcmKatsayi = 338.99.KentDecimal(); break;
                    }
                    break;

                // 1999 falls from 336.49 to 293.19. From 1980 up to here, every value has 9 as its
                // hundredths digit.
                case 1999:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 336.49.KentDecimal(); break; case 2: dcmKatsayi = 332.89.KentDecimal(); break;
                        case 3: dcmKatsayi = 329.49.KentDecimal(); break; case 4: dcmKatsayi = 325.49.KentDecimal(); break;
                        case 5: dcmKatsayi = 320.19.KentDecimal(); break; case 6: dcmKatsayi = 316.99.KentDecimal(); break;
                        case 7: dcmKatsayi = 315.19.KentDecimal(); break; case 8: dcmKatsayi = 311.19.KentDecimal(); break;
                        case 9: dcmKatsayi = 307.89.KentDecimal(); break; case 10: dcmKatsayi = 301.99.KentDecimal(); break;
                        case 11: dcmKatsayi = 297.29.KentDecimal(); break; case 12: dcmKatsayi = 293.19.KentDecimal(); break;
                    }
                    break;

                // 2000 starts at 286.39, which is 6.80 below December 1999's 293.19, and ends at
                // 259.59.
                case 2000:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 286.39.KentDecimal(); break; case 2: dcmKatsayi = 280.59.KentDecimal(); break;
                        case 3: dcmKatsayi = 276.49.KentDecimal(); break; case 4: dcmKatsayi = 273.39.KentDecimal(); break;
                        case 5: dcmKatsayi = 270.99.KentDecimal(); break; case 6: dcmKatsayi = 269.29.KentDecimal(); break;
                        case 7: dcmKatsayi = 268.99.KentDecimal(); break; case 8: dcmKatsayi = 267.99.KentDecimal(); break;
                        case 9: dcmKatsayi = 267.09.KentDecimal(); break; case 10: dcmKatsayi = 264.79.KentDecimal(); break;
                        case 11: dcmKatsayi = 261.99.KentDecimal(); break; case 12: dcmKatsayi = 259.59.KentDecimal(); break;
                    }
                    break;

                // 2001 falls from 257.69 to 195.99. May's 228.29 is 14.40 below April's 242.69.
                case 2001:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 257.69.KentDecimal(); break; case 2: dcmKatsayi = 255.39.KentDecimal(); break;
                        case 3: dcmKatsayi = 252.79.KentDecimal(); break; case 4: dcmKatsayi = 242.69.KentDecimal(); break;
                        case 5: dcmKatsayi = 228.29.KentDecimal(); break; case 6: dcmKatsayi = 221.99.KentDecimal(); break;
                        case 7: dcmKatsayi = 219.09.KentDecimal(); break; case 8: dcmKatsayi = 215.79.KentDecimal(); break;
                        case 9: dcmKatsayi = 212.29.KentDecimal(); break; case 10: dcmKatsayi = 206.89.KentDecimal(); break;
                        case 11: dcmKatsayi = 200.19.KentDecimal(); break; case 12: dcmKatsayi = 195.99.KentDecimal(); break;
                    }
                    break;

                // 2002 runs from 191.89 in January to 167.19 in December.
                case 2002:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 191.89.KentDecimal(); break; case 2: dcmKatsayi = 187.69.KentDecimal(); break;
                        case 3: dcmKatsayi = 185.09.KentDecimal(); break; case 4: dcmKatsayi = 183.19.KentDecimal(); break;
                        case 5: dcmKatsayi = 181.39.KentDecimal(); break; case 6: dcmKatsayi = 180.99.KentDecimal(); break;
                        case 7: dcmKatsayi = 179.79.KentDecimal(); break; case 8: dcmKatsayi = 177.09.KentDecimal(); break;
                        case 9: dcmKatsayi = 174.99.KentDecimal(); break; case 10: dcmKatsayi = 171.89.KentDecimal(); break;
                        case 11: dcmKatsayi = 168.79.KentDecimal(); break; case 12: dcmKatsayi = 167.19.KentDecimal(); break;
                    }
                    break;

                // 2003 starts at 164.59 and reaches its lowest point in May at 150.89. June
                // through September then rise, peaking at 154.09 in September, before December
                // ends at 151.69.
                case 2003:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 164.59.KentDecimal(); break; case 2: dcmKatsayi = 158.99.KentDecimal(); break;
                        case 3: dcmKatsayi = 155.89.KentDecimal(); break; case 4: dcmKatsayi = 152.69.KentDecimal(); break;
                        case 5: dcmKatsayi = 150.89.KentDecimal(); break; case 6: dcmKatsayi = 151.49.KentDecimal(); break;
                        case 7: dcmKatsayi = 153.39.KentDecimal(); break; case 8: dcmKatsayi = 153.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 154.09.KentDecimal(); break; case 10: dcmKatsayi = 153.99.KentDecimal(); break;
                        case 11: dcmKatsayi = 153.39.KentDecimal(); break; case 12: dcmKatsayi = 151.69.KentDecimal(); break;
                    }
                    break;

                // 2004 runs from 151.09 to 138.19. The same value, 142.19, is stored for May, June
                // and October; repeated values for different months are expected here.
                case 2004:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 151.09.KentDecimal(); break; case 2: dcmKatsayi = 148.49.KentDecimal(); break;
                        case 3: dcmKatsayi = 146.89.KentDecimal(); break; case 4: dcmKatsayi = 144.79.KentDecimal(); break;
                        case 5: dcmKatsayi = 142.19.KentDecimal(); break; case 6: dcmKatsayi = 142.19.KentDecimal(); break;
                        case 7: dcmKatsayi = 143.29.KentDecimal(); break; case 8: dcmKatsayi = 144.79.KentDecimal(); break;
                        case 9: dcmKatsayi = 143.99.KentDecimal(); break; case 10: dcmKatsayi = 142.19.KentDecimal(); break;
                        case 11: dcmKatsayi = 138.99.KentDecimal(); break; case 12: dcmKatsayi = 138.19.KentDecimal(); break;
                    }
                    break;

                // 2005 starts at 138.09. February's 138.5 is above January, and it is the first
                // value whose hundredths digit is not 9. From here on, values use varying
                // two-decimal fractions. December ends at 135.39.
                case 2005:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 138.09.KentDecimal(); break; case 2: dcmKatsayi = 138.5.KentDecimal(); break;
                        case 3: dcmKatsayi = 138.39.KentDecimal(); break; case 4: dcmKatsayi = 137.13.KentDecimal(); break;
                        case 5: dcmKatsayi = 135.92.KentDecimal(); break; case 6: dcmKatsayi = 135.72.KentDecimal(); break;
                        case 7: dcmKatsayi = 136.2.KentDecimal(); break; case 8: dcmKatsayi = 136.94.KentDecimal(); break;
                        case 9: dcmKatsayi = 135.9.KentDecimal(); break; case 10: dcmKatsayi = 135.12.KentDecimal(); break;
                        case 11: dcmKatsayi = 134.44.KentDecimal(); break; case 12: dcmKatsayi = 135.39.KentDecimal(); break;
                    }
                    break;

                // 2006 starts at 135.43, just 0.04 above December 2005, and ends at 124.19. From
                // July's 124.23 the year moves up and down in small steps.
                case 2006:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 135.43.KentDecimal(); break; case 2: dcmKatsayi = 133.47.KentDecimal(); break;
                        case 3: dcmKatsayi = 133.21.KentDecimal(); break; case 4: dcmKatsayi = 132.96.KentDecimal(); break;
                        case 5: dcmKatsayi = 131.02.KentDecimal(); break; case 6: dcmKatsayi = 128.25.KentDecimal(); break;
                        case 7: dcmKatsayi = 124.23.KentDecimal(); break; case 8: dcmKatsayi = 123.37.KentDecimal(); break;
                        case 9: dcmKatsayi = 124.12.KentDecimal(); break; case 10: dcmKatsayi = 124.35.KentDecimal(); break;
                        case 11: dcmKatsayi = 123.9.KentDecimal(); break; case 12: dcmKatsayi = 124.19.KentDecimal(); break;
                    }
                    break;

                // 2007 runs from 124.31 to 118.67. February's 124.36 is slightly above January.
                case 2007:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 124.31.KentDecimal(); break; case 2: dcmKatsayi = 124.36.KentDecimal(); break;
                        case 3: dcmKatsayi = 123.41.KentDecimal(); break; case 4: dcmKatsayi = 122.44.KentDecimal(); break;
                        case 5: dcmKatsayi = 121.64.KentDecimal(); break; case 6: dcmKatsayi = 121.25.KentDecimal(); break;
                        case 7: dcmKatsayi = 121.36.KentDecimal(); break; case 8: dcmKatsayi = 121.3.KentDecimal(); break;
                        case 9: dcmKatsayi = 120.45.KentDecimal(); break; case 10: dcmKatsayi = 119.43.KentDecimal(); break;
                        case 11: dcmKatsayi = 119.56.KentDecimal(); break; case 12: dcmKatsayi = 118.67.KentDecimal(); break;
                    }
                    break;

                // 2008 falls from 118.52 to a low of 104.18 in August. It then rises to 106.52 in
                // September and ends at 106.88 in December.
                case 2008:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 118.52.KentDecimal(); break; case 2: dcmKatsayi = 118.1.KentDecimal(); break;
                        case 3: dcmKatsayi = 115.54.KentDecimal(); break; case 4: dcmKatsayi = 112.37.KentDecimal(); break;
                        case 5: dcmKatsayi = 107.87.KentDecimal(); break; case 6: dcmKatsayi = 105.75.KentDecimal(); break;
                        case 7: dcmKatsayi = 105.43.KentDecimal(); break; case 8: dcmKatsayi = 104.18.KentDecimal(); break;
                        case 9: dcmKatsayi = 106.52.KentDecimal(); break; case 10: dcmKatsayi = 107.42.KentDecimal(); break;
                        case 11: dcmKatsayi = 106.85.KentDecimal(); break; case 12: dcmKatsayi = 106.88.KentDecimal(); break;
                    }
                    break;

                // 2009 starts at 110.42, above every 2008 value from May on, and ends at 105.29.
                case 2009:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 110.42.KentDecimal(); break; case 2: dcmKatsayi = 110.19.KentDecimal(); break;
                        case 3: dcmKatsayi = 109.02.KentDecimal(); break; case 4: dcmKatsayi = 108.73.KentDecimal(); break;
                        case 5: dcmKatsayi = 108.08.KentDecimal(); break; case 6: dcmKatsayi = 108.13.KentDecimal(); break;
                        case 7: dcmKatsayi = 107.19.KentDecimal(); break; case 8: dcmKatsayi = 107.9.KentDecimal(); break;
                        case 9: dcmKatsayi = 107.48.KentDecimal(); break; case 10: dcmKatsayi = 106.86.KentDecimal(); break;
                        case 11: dcmKatsayi = 106.58.KentDecimal(); break; case 12: dcmKatsayi = 105.29.KentDecimal(); break;
                    }
                    break;

                // 2010 goes from 104.63 to 97.35. May's 98.1 is the first value below 100. June's
                // 99.25 and July's 99.75 rise again, so the table does not stay below 100 at once.
                case 2010:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 104.63.KentDecimal(); break; case 2: dcmKatsayi = 104.05.KentDecimal(); break;
                        case 3: dcmKatsayi = 102.39.KentDecimal(); break; case 4: dcmKatsayi = 100.45.KentDecimal(); break;
                        case 5: dcmKatsayi = 98.1.KentDecimal(); break; case 6: dcmKatsayi = 99.25.KentDecimal(); break;
                        case 7: dcmKatsayi = 99.75.KentDecimal(); break; case 8: dcmKatsayi = 99.91.KentDecimal(); break;
                        case 9: dcmKatsayi = 98.76.KentDecimal(); break; case 10: dcmKatsayi = 98.25.KentDecimal(); break;
                        case 11: dcmKatsayi = 97.04.KentDecimal(); break; case 12: dcmKatsayi = 97.35.KentDecimal(); break;
                    }
                    break;

                // 2011 runs from 96.04 to 84.44. August is written as the integer 90, so
                // KentDecimal also has to accept an int receiver as well as a double.
                case 2011:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 96.04.KentDecimal(); break; case 2: dcmKatsayi = 93.68.KentDecimal(); break;
                        case 3: dcmKatsayi = 91.96.KentDecimal(); break; case 4: dcmKatsayi = 90.74.KentDecimal(); break;
                        case 5: dcmKatsayi = 90.13.KentDecimal(); break; case 6: dcmKatsayi = 89.98.KentDecimal(); break;
                        case 7: dcmKatsayi = 89.97.KentDecimal(); break; case 8: dcmKatsayi = 90.KentDecimal(); break;
                        case 9: dcmKatsayi = 88.24.KentDecimal(); break; case 10: dcmKatsayi = 86.69.KentDecimal(); break;
                        case 11: dcmKatsayi = 85.09.KentDecimal(); break; case 12: dcmKatsayi = 84.44.KentDecimal(); break;
                    }
                    break;

                // 2012 starts at 83.44 and ends at 80.86. July's 83.67 and August's 83.98 are
                // above every earlier 2012 month.
                case 2012:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 83.44.KentDecimal(); break; case 2: dcmKatsayi = 83.06.KentDecimal(); break;
                        case 3: dcmKatsayi = 83.15.KentDecimal(); break; case 4: dcmKatsayi = 82.79.KentDecimal(); break;
                        case 5: dcmKatsayi = 82.71.KentDecimal(); break; case 6: dcmKatsayi = 82.18.KentDecimal(); break;
                        case 7: dcmKatsayi = 83.67.KentDecimal(); break; case 8: dcmKatsayi = 83.98.KentDecimal(); break;
                        case 9: dcmKatsayi = 83.72.KentDecimal(); break; case 10: dcmKatsayi = 82.69.KentDecimal(); break;
                        case 11: dcmKatsayi = 82.52.KentDecimal(); break; case 12: dcmKatsayi = 80.86.KentDecimal(); break;
                    }
                    break;

                // 2013 starts at 80.98, slightly above December 2012's 80.86, and falls to 75.31
                // by December.
                case 2013:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 80.98.KentDecimal(); break; case 2: dcmKatsayi = 81.16.KentDecimal(); break;
                        case 3: dcmKatsayi = 81.29.KentDecimal(); break; case 4: dcmKatsayi = 80.48.KentDecimal(); break;
                        case 5: dcmKatsayi = 80.99.KentDecimal(); break; case 6: dcmKatsayi = 79.99.KentDecimal(); break;
                        case 7: dcmKatsayi = 78.53.KentDecimal(); break; case 8: dcmKatsayi = 77.54.KentDecimal(); break;
                        case 9: dcmKatsayi = 77.5.KentDecimal(); break; case 10: dcmKatsayi = 76.62.KentDecimal(); break;
                        case 11: dcmKatsayi = 75.93.KentDecimal(); break; case 12: dcmKatsayi = 75.31.KentDecimal(); break;
                    }
                    break;

                // 2014 runs from 74.2 to 67.18. February's 70.88 is 3.32 below January, and
                // December rises above November's 66.21.
                case 2014:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 74.2.KentDecimal(); break; case 2: dcmKatsayi = 70.88.KentDecimal(); break;
                        case 3: dcmKatsayi = 69.5.KentDecimal(); break; case 4: dcmKatsayi = 68.76.KentDecimal(); break;
                        case 5: dcmKatsayi = 68.67.KentDecimal(); break; case 6: dcmKatsayi = 69.19.KentDecimal(); break;
                        case 7: dcmKatsayi = 69.13.KentDecimal(); break; case 8: dcmKatsayi = 68.4.KentDecimal(); break;
                        case 9: dcmKatsayi = 67.98.KentDecimal(); break; case 10: dcmKatsayi = 67.13.KentDecimal(); break;
                        case 11: dcmKatsayi = 66.21.KentDecimal(); break; case 12: dcmKatsayi = 67.18.KentDecimal(); break;
                    }
                    break;

                // 2015 falls from 67.94 to a low of 60.38 in October. It then rises to 62 in
                // December, which is written as an integer literal.
                case 2015:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 67.94.KentDecimal(); break; case 2: dcmKatsayi = 67.61.KentDecimal(); break;
                        case 3: dcmKatsayi = 66.41.KentDecimal(); break; case 4: dcmKatsayi = 65.36.KentDecimal(); break;
                        case 5: dcmKatsayi = 63.93.KentDecimal(); break; case 6: dcmKatsayi = 62.82.KentDecimal(); break;
                        case 7: dcmKatsayi = 62.57.KentDecimal(); break; case 8: dcmKatsayi = 62.89.KentDecimal(); break;
                        case 9: dcmKatsayi = 61.91.KentDecimal(); break; case 10: dcmKatsayi = 60.38.KentDecimal(); break;
                        case 11: dcmKatsayi = 60.58.KentDecimal(); break; case 12: dcmKatsayi = 62.KentDecimal(); break;
                    }
                    break;

                // 2016 runs from 62.33 to 57. November's 57.75 starts the fixed 0.75 monthly steps
                // that continue to the end of the table. December's 57 is written as an integer
                // literal.
                case 2016:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 62.33.KentDecimal(); break; case 2: dcmKatsayi = 61.78.KentDecimal(); break;
                        case 3: dcmKatsayi = 61.98.KentDecimal(); break; case 4: dcmKatsayi = 61.58.KentDecimal(); break;
                        case 5: dcmKatsayi = 61.06.KentDecimal(); break; case 6: dcmKatsayi = 59.58.KentDecimal(); break;
                        case 7: dcmKatsayi = 59.17.KentDecimal(); break; case 8: dcmKatsayi = 58.96.KentDecimal(); break;
                        case 9: dcmKatsayi = 58.88.KentDecimal(); break; case 10: dcmKatsayi = 58.59.KentDecimal(); break;
                        case 11: dcmKatsayi = 57.75.KentDecimal(); break; case 12: dcmKatsayi = 57.KentDecimal(); break;
                    }
                    break;

                // From 2017 onward, every value equals 0.75 times the number of months from that
                // month to March 2023, counting both ends. For example, January 2017 is 75 months
                // from March 2023, and 75 times 0.75 gives 56.25. Each full year therefore drops
                // by 9.00, since 12 times 0.75 is 9.00.
                case 2017:
                    switch (pAy)
                    {
                        // Trailing zeros such as 55.50 or 54.00 sit in double literals, so they
                        // carry no scale of their own; whatever KentDecimal returns for them is
                        // what the decimal holds.
                        case 1: dcmKatsayi = 56.25.KentDecimal(); break; case 2: dcmKatsayi = 55.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 54.75.KentDecimal(); break; case 4: dcmKatsayi = 54.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 53.25.KentDecimal(); break; case 6: dcmKatsayi = 52.5.KentDecimal(); break;
                        case 7: dcmKatsayi = 51.75.KentDecimal(); break; case 8: dcmKatsayi = 51.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 50.25.KentDecimal(); break; case 10: dcmKatsayi = 49.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 48.75.KentDecimal(); break; case 12: dcmKatsayi = 48.00.KentDecimal(); break;
                    }
                    break;

                // 2018 continues the 0.75 steps, from 47.25 in January (63 months before March
                // 2023) to 39.00 in December (52 months).
                case 2018:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 47.25.KentDecimal(); break; case 2: dcmKatsayi = 46.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 45.75.KentDecimal(); break; case 4: dcmKatsayi = 45.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 44.25.KentDecimal(); break; case 6: dcmKatsayi = 43.5.KentDecimal(); break;
                        case 7: dcmKatsayi = 42.75.KentDecimal(); break; case 8: dcmKatsayi = 42.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 41.25.KentDecimal(); break; case 10: dcmKatsayi = 40.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 39.75.KentDecimal(); break; case 12: dcmKatsayi = 39.00.KentDecimal(); break;
                    }
                    break;

                // 2019 runs from 38.25 to 30.00. For example, June's 34.5 is 46 months from March
                // 2023, and 46 times 0.75 gives 34.5.
                case 2019:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 38.25.KentDecimal(); break; case 2: dcmKatsayi = 37.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 36.75.KentDecimal(); break; case 4: dcmKatsayi = 36.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 35.25.KentDecimal(); break; case 6: dcmKatsayi = 34.5.KentDecimal(); break;
                        case 7: dcmKatsayi = 33.75.KentDecimal(); break; case 8: dcmKatsayi = 33.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 32.25.KentDecimal(); break; case 10: dcmKatsayi = 31.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 30.75.KentDecimal(); break; case 12: dcmKatsayi = 30.00.KentDecimal(); break;
                    }
                    break;

                // 2020 runs from 29.25 to 21.00. January 2020 is 39 months from March 2023, and 39
                // times 0.75 gives 29.25.
                case 2020:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 29.25.KentDecimal(); break; case 2: dcmKatsayi = 28.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 27.75.KentDecimal(); break; case 4: dcmKatsayi = 27.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 26.25.KentDecimal(); break; case 6: dcmKatsayi = 25.50.KentDecimal(); break;
                        case 7: dcmKatsayi = 24.75.KentDecimal(); break; case 8: dcmKatsayi = 24.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 23.25.KentDecimal(); break; case 10: dcmKatsayi = 22.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 21.75.KentDecimal(); break; case 12: dcmKatsayi = 21.00.KentDecimal(); break;
                    }
                    break;

                // 2021 runs from 20.25 to 12.00. December 2021 is 16 months from March 2023, and
                // 16 times 0.75 gives 12.00.
                case 2021:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 20.25.KentDecimal(); break; case 2: dcmKatsayi = 19.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 18.75.KentDecimal(); break; case 4: dcmKatsayi = 18.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 17.25.KentDecimal(); break; case 6: dcmKatsayi = 16.5.KentDecimal(); break;
                        case 7: dcmKatsayi = 15.75.KentDecimal(); break; case 8: dcmKatsayi = 15.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 14.25.KentDecimal(); break; case 10: dcmKatsayi = 13.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 12.75.KentDecimal(); break; case 12: dcmKatsayi = 12.00.KentDecimal(); break;
                    }
                    break;

                // 2022 runs from 11.25 to 3.00. December 2022 is 4 months from March 2023, and 4
                // times 0.75 gives 3.00.
                case 2022:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 11.25.KentDecimal(); break; case 2: dcmKatsayi = 10.50.KentDecimal(); break;
                        case 3: dcmKatsayi = 9.75.KentDecimal(); break; case 4: dcmKatsayi = 9.00.KentDecimal(); break;
                        case 5: dcmKatsayi = 8.25.KentDecimal(); break; case 6: dcmKatsayi = 7.5.KentDecimal(); break;
                        case 7: dcmKatsayi = 6.75.KentDecimal(); break; case 8: dcmKatsayi = 6.00.KentDecimal(); break;
                        case 9: dcmKatsayi = 5.25.KentDecimal(); break; case 10: dcmKatsayi = 4.50.KentDecimal(); break;
                        case 11: dcmKatsayi = 3.75.KentDecimal(); break; case 12: dcmKatsayi = 3.00.KentDecimal(); break;
                    }
                    break;


                // 2023 has cases only for January to March, at 2.25, 1.50 and 0.75, which are 3, 2
                // and 1 steps of 0.75.
                case 2023:
                    switch (pAy)
                    {
                        case 1: dcmKatsayi = 2.25.KentDecimal(); break; case 2: dcmKatsayi = 1.50.KentDecimal(); break;
                        // March's 0.75 is the smallest value in the table. April 2023 through
                        // December 2023 match no case and return 0, which is the same as one more
                        // 0.75 step below March.
                        case 3: dcmKatsayi = 0.75.KentDecimal(); break;
                    }
                    // Extending the table means adding month cases inside this block, or a new
                    // year case, each ending in its own break. Without them, any later year or
                    // month keeps returning 0.
                    break;
            }

            // Returns the matched literal, or 0 for any unmatched year or month, so a caller can
            // only tell a missing pair by the zero result.
            return dcmKatsayi;
        }
    }
}
