/*
 * Maps a calendar year and month to a fixed decimal coefficient taken from a hard-coded monthly
 * table that runs from January 1980 through October 2016. The single method reads no instance
 * state, so its result depends only on its two arguments and calls can come in any order. Each
 * table row tests one year-month pair and, on a match, converts a double literal through the
 * KentDecimal extension from Kent.Common. Any pair outside the table, including month values
 * outside 1 to 12, falls through every row and yields zero.
 */
using Kent.Common;

namespace Tecil.WS.CIslem
{
    // ReSharper disable once InconsistentNaming
    public partial class TecilTahakkukCI
    {
        /// <summary>
        /// Looks up the coefficient for month pAy of year pYil by running every row of the table in
        /// sequence and keeping the value from the matching row. No row is skipped early, because
        /// none of the if statements uses else and there is no early return, so every call makes
        /// the same chain of comparisons whatever the input. The coefficients trend from 1191.64 in
        /// January 1980 down to 0.84 in October 2016, but not strictly: several months are higher
        /// than the month before, and some values repeat. Nothing is thrown for any int input.
        /// </summary>
        public decimal Yapilandirma2016Katsayi(int pYil, int pAy)
        {
            // Zero is the result for any pair the table lacks, and no table entry is zero; the
            // smallest is 0.84. A caller can therefore test for zero to detect an unsupported
            // month. For example, pYil 1979 with pAy 12, pYil 2016 with pAy 11, or pAy 0 with any
            // year all leave deger at zero. A caller that multiplies by the result without that
            // check would get zero instead of an error.
            decimal deger = 0;
            // Each row compares the year first, and && short-circuits, so the month comparison
            // runs only when the year matches. KentDecimal sits inside the if body, so the
            // conversion runs only for the matching row, at most once per call while each pair
            // appears once. The table holds 36 full years from 1980 to 2015 plus ten months of
            // 2016, which is 442 rows. Worked example: pYil 1980, pAy 1 matches this row and
            // returns 1191.64 after conversion.
            if (pYil == 1980 && pAy == 1) deger = 1191.64.KentDecimal();
            if (pYil == 1980 && pAy == 2) deger = 1182.44.KentDecimal();
            if (pYil == 1980 && pAy == 3) deger = 1153.14.KentDecimal();
            if (pYil == 1980 && pAy == 4) deger = 1148.74.KentDecimal();
            if (pYil == 1980 && pAy == 5) deger = 1145.24.KentDecimal();
            if (pYil == 1980 && pAy == 6) deger = 1142.34.KentDecimal();
            if (pYil == 1980 && pAy == 7) deger = 1139.54.KentDecimal();
            if (pYil == 1980 && pAy == 8) deger = 1139.34.KentDecimal();
            if (pYil == 1980 && pAy == 9) deger = 1137.84.KentDecimal();
            if (pYil == 1980 && pAy == 10) deger = 1134.34.KentDecimal();
            if (pYil == 1980 && pAy == 11) deger = 1127.24.KentDecimal();
            if (pYil == 1980 && pAy == 12) deger = 1123.44.KentDecimal();
            // Rows are grouped by year and ordered by month, but the order does not change the
            // result, because the rows are independent ifs. If a pair ever appeared twice, the
            // later row would overwrite deger and win. Any added or changed row must keep its pair
            // unique so that the result does not depend on position. Example: pYil 1981, pAy 6
            // returns 1109.74.
            if (pYil == 1981 && pAy == 1) deger = 1120.34.KentDecimal();
            if (pYil == 1981 && pAy == 2) deger = 1115.74.KentDecimal();
            if (pYil == 1981 && pAy == 3) deger = 1113.54.KentDecimal();
            if (pYil == 1981 && pAy == 4) deger = 1112.74.KentDecimal();
            if (pYil == 1981 && pAy == 5) deger = 1111.94.KentDecimal();
            if (pYil == 1981 && pAy == 6) deger = 1109.74.KentDecimal();
            if (pYil == 1981 && pAy == 7) deger = 1103.34.KentDecimal();
            if (pYil == 1981 && pAy == 8) deger = 1103.14.KentDecimal();
            if (pYil == 1981 && pAy == 9) deger = 1102.04.KentDecimal();
            if (pYil == 1981 && pAy == 10) deger = 1099.14.KentDecimal();
            if (pYil == 1981 && pAy == 11) deger = 1097.54.KentDecimal();
            if (pYil == 1981 && pAy == 12) deger = 1095.54.KentDecimal();
            if (pYil == 1982 && pAy == 1) deger = 1093.84.KentDecimal();
            if (pYil == 1982 && pAy == 2) deger = 1090.24.KentDecimal();
            if (pYil == 1982 && pAy == 3) deger = 1086.54.KentDecimal();
            if (pYil == 1982 && pAy == 4) deger = 1083.24.KentDecimal();
            if (pYil == 1982 && pAy == 5) deger = 1081.34.KentDecimal();
            if (pYil == 1982 && pAy == 6) deger = 1080.04.KentDecimal();
            if (pYil == 1982 && pAy == 7) deger = 1078.64.KentDecimal();
            if (pYil == 1982 && pAy == 8) deger = 1076.64.KentDecimal();
            if (pYil == 1982 && pAy == 9) deger = 1074.74.KentDecimal();
            if (pYil == 1982 && pAy == 10) deger = 1073.64.KentDecimal();
            if (pYil == 1982 && pAy == 11) deger = 1072.84.KentDecimal();
            if (pYil == 1982 && pAy == 12) deger = 1071.84.KentDecimal();
            if (pYil == 1983 && pAy == 1) deger = 1071.24.KentDecimal();
            if (pYil == 1983 && pAy == 2) deger = 1061.74.KentDecimal();
            if (pYil == 1983 && pAy == 3) deger = 1059.34.KentDecimal();
            if (pYil == 1983 && pAy == 4) deger = 1057.74.KentDecimal();
            if (pYil == 1983 && pAy == 5) deger = 1056.34.KentDecimal();
            if (pYil == 1983 && pAy == 6) deger = 1054.64.KentDecimal();
            if (pYil == 1983 && pAy == 7) deger = 1053.34.KentDecimal();
            if (pYil == 1983 && pAy == 8) deger = 1052.14.KentDecimal();
            if (pYil == 1983 && pAy == 9) deger = 1050.04.KentDecimal();
            if (pYil == 1983 && pAy == 10) deger = 1047.94.KentDecimal();
            if (pYil == 1983 && pAy == 11) deger = 1045.14.KentDecimal();
            if (pYil == 1983 && pAy == 12) deger = 1041.04.KentDecimal();
            // The sequence is not monotonic. August 1984, at 1006.84, is higher than July 1984, at
            // 1006.14. Code that assumes a later month always has a smaller coefficient, such as a
            // search or an interpolation that relies on ordering, would break on rows like these.
            // Lookups must stay exact per month.
            if (pYil == 1984 && pAy == 1) deger = 1036.64.KentDecimal();
            if (pYil == 1984 && pAy == 2) deger = 1032.74.KentDecimal();
            if (pYil == 1984 && pAy == 3) deger = 1029.34.KentDecimal();
            if (pYil == 1984 && pAy == 4) deger = 1026.04.KentDecimal();
            if (pYil == 1984 && pAy == 5) deger = 1017.74.KentDecimal();
            if (pYil == 1984 && pAy == 6) deger = 1010.84.KentDecimal();
            if (pYil == 1984 && pAy == 7) deger = 1006.14.KentDecimal();
            if (pYil == 1984 && pAy == 8) deger = 1006.84.KentDecimal();
            if (pYil == 1984 && pAy == 9) deger = 1003.64.KentDecimal();
            if (pYil == 1984 && pAy == 10) deger = 1001.34.KentDecimal();
            if (pYil == 1984 && pAy == 11) deger = 998.04.KentDecimal();
            if (pYil == 1984 && pAy == 12) deger = 994.34.KentDecimal();
            // July 1985, at 974.64, is again above June 1985, at 973.34, another local rise in the
            // overall decline. Example: pYil 1985, pAy 10 returns 969.64.
            if (pYil == 1985 && pAy == 1) deger = 992.64.KentDecimal();
            if (pYil == 1985 && pAy == 2) deger = 987.84.KentDecimal();
            if (pYil == 1985 && pAy == 3) deger = 983.14.KentDecimal();
            if (pYil == 1985 && pAy == 4) deger = 977.84.KentDecimal();
            if (pYil == 1985 && pAy == 5) deger = 975.54.KentDecimal();
            if (pYil == 1985 && pAy == 6) deger = 973.34.KentDecimal();
            if (pYil == 1985 && pAy == 7) deger = 974.64.KentDecimal();
            if (pYil == 1985 && pAy == 8) deger = 974.14.KentDecimal();
            if (pYil == 1985 && pAy == 9) deger = 972.34.KentDecimal();
            if (pYil == 1985 && pAy == 10) deger = 969.64.KentDecimal();
            if (pYil == 1985 && pAy == 11) deger = 964.64.KentDecimal();
            if (pYil == 1985 && pAy == 12) deger = 961.54.KentDecimal();
            if (pYil == 1986 && pAy == 1) deger = 959.64.KentDecimal();
            if (pYil == 1986 && pAy == 2) deger = 955.14.KentDecimal();
            if (pYil == 1986 && pAy == 3) deger = 953.14.KentDecimal();
            if (pYil == 1986 && pAy == 4) deger = 951.84.KentDecimal();
            if (pYil == 1986 && pAy == 5) deger = 949.84.KentDecimal();
            if (pYil == 1986 && pAy == 6) deger = 948.24.KentDecimal();
            if (pYil == 1986 && pAy == 7) deger = 947.24.KentDecimal();
            if (pYil == 1986 && pAy == 8) deger = 946.04.KentDecimal();
            if (pYil == 1986 && pAy == 9) deger = 945.84.KentDecimal();
            if (pYil == 1986 && pAy == 10) deger = 943.64.KentDecimal();
            if (pYil == 1986 && pAy == 11) deger = 939.74.KentDecimal();
            if (pYil == 1986 && pAy == 12) deger = 938.24.KentDecimal();
            if (pYil == 1987 && pAy == 1) deger = 937.34.KentDecimal();
            if (pYil == 1987 && pAy == 2) deger = 933.74.KentDecimal();
            if (pYil == 1987 && pAy == 3) deger = 931.54.KentDecimal();
            if (pYil == 1987 && pAy == 4) deger = 928.04.KentDecimal();
            if (pYil == 1987 && pAy == 5) deger = 925.44.KentDecimal();
            if (pYil == 1987 && pAy == 6) deger = 920.64.KentDecimal();
            if (pYil == 1987 && pAy == 7) deger = 920.14.KentDecimal();
            if (pYil == 1987 && pAy == 8) deger = 918.44.KentDecimal();
            if (pYil == 1987 && pAy == 9) deger = 915.64.KentDecimal();
            if (pYil == 1987 && pAy == 10) deger = 913.54.KentDecimal();
            if (pYil == 1987 && pAy == 11) deger = 910.04.KentDecimal();
            if (pYil == 1987 && pAy == 12) deger = 907.24.KentDecimal();
            // From 1988 onward the monthly steps widen. January 1988, at 896.44, is 10.80 below
            // December 1987, at 907.24, while earlier year boundaries such as December 1986 to
            // January 1987 differ by only 0.90. The table stores each month directly rather than
            // deriving it from a rate, so uneven steps like this need no special handling.
            if (pYil == 1988 && pAy == 1) deger = 896.44.KentDecimal();
            if (pYil == 1988 && pAy == 2) deger = 889.54.KentDecimal();
            if (pYil == 1988 && pAy == 3) deger = 883.34.KentDecimal();
            if (pYil == 1988 && pAy == 4) deger = 876.34.KentDecimal();
            if (pYil == 1988 && pAy == 5) deger = 871.54.KentDecimal();
            if (pYil == 1988 && pAy == 6) deger = 869.44.KentDecimal();
            if (pYil == 1988 && pAy == 7) deger = 866.84.KentDecimal();
            if (pYil == 1988 && pAy == 8) deger = 864.64.KentDecimal();
            if (pYil == 1988 && pAy == 9) deger = 861.54.KentDecimal();
            if (pYil == 1988 && pAy == 10) deger = 857.84.KentDecimal();
            if (pYil == 1988 && pAy == 11) deger = 851.74.KentDecimal();
            if (pYil == 1988 && pAy == 12) deger = 846.44.KentDecimal();
            if (pYil == 1989 && pAy == 1) deger = 842.14.KentDecimal();
            if (pYil == 1989 && pAy == 2) deger = 834.44.KentDecimal();
            if (pYil == 1989 && pAy == 3) deger = 829.34.KentDecimal();
            if (pYil == 1989 && pAy == 4) deger = 827.04.KentDecimal();
            if (pYil == 1989 && pAy == 5) deger = 822.54.KentDecimal();
            if (pYil == 1989 && pAy == 6) deger = 818.74.KentDecimal();
            if (pYil == 1989 && pAy == 7) deger = 812.44.KentDecimal();
            if (pYil == 1989 && pAy == 8) deger = 807.44.KentDecimal();
            if (pYil == 1989 && pAy == 9) deger = 804.34.KentDecimal();
            if (pYil == 1989 && pAy == 10) deger = 800.14.KentDecimal();
            if (pYil == 1989 && pAy == 11) deger = 795.84.KentDecimal();
            if (pYil == 1989 && pAy == 12) deger = 792.34.KentDecimal();
            // Example: pYil 1990, pAy 6 matches here after the year test passes for the twelve
            // 1990 rows, and it returns 770.14. Every row after 1990 still runs its year
            // comparison, and each one fails immediately on the year.
            if (pYil == 1990 && pAy == 1) deger = 789.04.KentDecimal();
            if (pYil == 1990 && pAy == 2) deger = 784.64.KentDecimal();
            if (pYil == 1990 && pAy == 3) deger = 779.14.KentDecimal();
            if (pYil == 1990 && pAy == 4) deger = 775.54.KentDecimal();
            if (pYil == 1990 && pAy == 5) deger = 772.44.KentDecimal();
            if (pYil == 1990 && pAy == 6) deger = 770.14.KentDecimal();
            if (pYil == 1990 && pAy == 7) deger = 768.74.KentDecimal();
            if (pYil == 1990 && pAy == 8) deger = 767.44.KentDecimal();
            if (pYil == 1990 && pAy == 9) deger = 764.94.KentDecimal();
            if (pYil == 1990 && pAy == 10) deger = 759.64.KentDecimal();
            if (pYil == 1990 && pAy == 11) deger = 754.74.KentDecimal();
            if (pYil == 1990 && pAy == 12) deger = 750.94.KentDecimal();
            if (pYil == 1991 && pAy == 1) deger = 748.34.KentDecimal();
            if (pYil == 1991 && pAy == 2) deger = 743.74.KentDecimal();
            if (pYil == 1991 && pAy == 3) deger = 738.44.KentDecimal();
            if (pYil == 1991 && pAy == 4) deger = 733.54.KentDecimal();
            if (pYil == 1991 && pAy == 5) deger = 728.14.KentDecimal();
            if (pYil == 1991 && pAy == 6) deger = 725.24.KentDecimal();
            if (pYil == 1991 && pAy == 7) deger = 723.84.KentDecimal();
            if (pYil == 1991 && pAy == 8) deger = 721.64.KentDecimal();
            if (pYil == 1991 && pAy == 9) deger = 716.94.KentDecimal();
            if (pYil == 1991 && pAy == 10) deger = 712.54.KentDecimal();
            if (pYil == 1991 && pAy == 11) deger = 709.04.KentDecimal();
            if (pYil == 1991 && pAy == 12) deger = 705.24.KentDecimal();
            if (pYil == 1992 && pAy == 1) deger = 700.84.KentDecimal();
            if (pYil == 1992 && pAy == 2) deger = 689.84.KentDecimal();
            if (pYil == 1992 && pAy == 3) deger = 684.64.KentDecimal();
            if (pYil == 1992 && pAy == 4) deger = 680.34.KentDecimal();
            if (pYil == 1992 && pAy == 5) deger = 678.14.KentDecimal();
            if (pYil == 1992 && pAy == 6) deger = 677.44.KentDecimal();
            if (pYil == 1992 && pAy == 7) deger = 677.24.KentDecimal();
            if (pYil == 1992 && pAy == 8) deger = 675.44.KentDecimal();
            if (pYil == 1992 && pAy == 9) deger = 670.64.KentDecimal();
            if (pYil == 1992 && pAy == 10) deger = 664.34.KentDecimal();
            if (pYil == 1992 && pAy == 11) deger = 658.84.KentDecimal();
            if (pYil == 1992 && pAy == 12) deger = 655.34.KentDecimal();
            if (pYil == 1993 && pAy == 1) deger = 651.74.KentDecimal();
            if (pYil == 1993 && pAy == 2) deger = 646.74.KentDecimal();
            if (pYil == 1993 && pAy == 3) deger = 641.54.KentDecimal();
            if (pYil == 1993 && pAy == 4) deger = 636.74.KentDecimal();
            if (pYil == 1993 && pAy == 5) deger = 634.14.KentDecimal();
            if (pYil == 1993 && pAy == 6) deger = 631.24.KentDecimal();
            if (pYil == 1993 && pAy == 7) deger = 628.94.KentDecimal();
            if (pYil == 1993 && pAy == 8) deger = 624.24.KentDecimal();
            if (pYil == 1993 && pAy == 9) deger = 620.44.KentDecimal();
            if (pYil == 1993 && pAy == 10) deger = 616.44.KentDecimal();
            if (pYil == 1993 && pAy == 11) deger = 612.84.KentDecimal();
            if (pYil == 1993 && pAy == 12) deger = 606.44.KentDecimal();
            // The largest single-month drop in this part of the table is from April 1994, at
            // 579.64, to May 1994, at 546.84, a difference of 32.80. This shows that a
            // neighbouring month is no substitute for a missing one.
            if (pYil == 1994 && pAy == 1) deger = 603.54.KentDecimal();
            if (pYil == 1994 && pAy == 2) deger = 598.24.KentDecimal();
            if (pYil == 1994 && pAy == 3) deger = 588.14.KentDecimal();
            if (pYil == 1994 && pAy == 4) deger = 579.64.KentDecimal();
            if (pYil == 1994 && pAy == 5) deger = 546.84.KentDecimal();
            if (pYil == 1994 && pAy == 6) deger = 537.84.KentDecimal();
            if (pYil == 1994 && pAy == 7) deger = 535.94.KentDecimal();
            if (pYil == 1994 && pAy == 8) deger = 535.04.KentDecimal();
            if (pYil == 1994 && pAy == 9) deger = 532.34.KentDecimal();
            if (pYil == 1994 && pAy == 10) deger = 526.94.KentDecimal();
            if (pYil == 1994 && pAy == 11) deger = 520.04.KentDecimal();
            if (pYil == 1994 && pAy == 12) deger = 513.64.KentDecimal();
            // Example: pYil 1995, pAy 6 returns 478.24. The same month one year later, pYil 1996
            // with pAy 6, returns 419.24, so a one-year shift changes the coefficient by 59.00
            // here.
            if (pYil == 1995 && pAy == 1) deger = 505.34.KentDecimal();
            if (pYil == 1995 && pAy == 2) deger = 496.94.KentDecimal();
            if (pYil == 1995 && pAy == 3) deger = 489.94.KentDecimal();
            if (pYil == 1995 && pAy == 4) deger = 483.84.KentDecimal();
            if (pYil == 1995 && pAy == 5) deger = 479.94.KentDecimal();
            if (pYil == 1995 && pAy == 6) deger = 478.24.KentDecimal();
            if (pYil == 1995 && pAy == 7) deger = 476.94.KentDecimal();
            if (pYil == 1995 && pAy == 8) deger = 474.54.KentDecimal();
            if (pYil == 1995 && pAy == 9) deger = 471.64.KentDecimal();
            if (pYil == 1995 && pAy == 10) deger = 466.84.KentDecimal();
            if (pYil == 1995 && pAy == 11) deger = 462.44.KentDecimal();
            if (pYil == 1995 && pAy == 12) deger = 458.14.KentDecimal();
            if (pYil == 1996 && pAy == 1) deger = 454.04.KentDecimal();
            if (pYil == 1996 && pAy == 2) deger = 444.24.KentDecimal();
            if (pYil == 1996 && pAy == 3) deger = 438.44.KentDecimal();
            if (pYil == 1996 && pAy == 4) deger = 431.44.KentDecimal();
            if (pYil == 1996 && pAy == 5) deger = 423.34.KentDecimal();
            if (pYil == 1996 && pAy == 6) deger = 419.24.KentDecimal();
            if (pYil == 1996 && pAy == 7) deger = 416.54.KentDecimal();
            if (pYil == 1996 && pAy == 8) deger = 414.14.KentDecimal();
            if (pYil == 1996 && pAy == 9) deger = 410.34.KentDecimal();
            if (pYil == 1996 && pAy == 10) deger = 405.24.KentDecimal();
            if (pYil == 1996 && pAy == 11) deger = 399.74.KentDecimal();
            if (pYil == 1996 && pAy == 12) deger = 394.64.KentDecimal();
            if (pYil == 1997 && pAy == 1) deger = 390.74.KentDecimal();
            if (pYil == 1997 && pAy == 2) deger = 385.14.KentDecimal();
            if (pYil == 1997 && pAy == 3) deger = 378.94.KentDecimal();
            if (pYil == 1997 && pAy == 4) deger = 372.94.KentDecimal();
            if (pYil == 1997 && pAy == 5) deger = 367.44.KentDecimal();
            if (pYil == 1997 && pAy == 6) deger = 362.24.KentDecimal();
            if (pYil == 1997 && pAy == 7) deger = 358.84.KentDecimal();
            if (pYil == 1997 && pAy == 8) deger = 353.54.KentDecimal();
            if (pYil == 1997 && pAy == 9) deger = 348.24.KentDecimal();
            if (pYil == 1997 && pAy == 10) deger = 341.94.KentDecimal();
            if (pYil == 1997 && pAy == 11) deger = 335.24.KentDecimal();
            if (pYil == 1997 && pAy == 12) deger = 329.64.KentDecimal();
            if (pYil == 1998 && pAy == 1) deger = 324.24.KentDecimal();
            if (pYil == 1998 && pAy == 2) deger = 317.74.KentDecimal();
            if (pYil == 1998 && pAy == 3) deger = 313.14.KentDecimal();
            if (pYil == 1998 && pAy == 4) deger = 309.14.KentDecimal();
            if (pYil == 1998 && pAy == 5) deger = 305.14.KentDecimal();
            if (pYil == 1998 && pAy == 6) deger = 301.84.KentDecimal();
            if (pYil == 1998 && pAy == 7) deger = 300.24.KentDecimal();
            if (pYil == 1998 && pAy == 8) deger = 297.74.KentDecimal();
            if (pYil == 1998 && pAy == 9) deger = 295.34.KentDecimal();
            if (pYil == 1998 && pAy == 10) deger = 290.04.KentDecimal();
            if (pYil == 1998 && pAy == 11) deger = 285.94.KentDecimal();
            if (pYil == 1998 && pAy == 12) deger = 282.54.KentDecimal();
            if (pYil == 1999 && pAy == 1) deger = 280.04.KentDecimal();
            if (pYil == 1999 && pAy == 2) deger = 276.44.KentDecimal();
            if (pYil == 1999 && pAy == 3) deger = 273.04.KentDecimal();
            if (pYil == 1999 && pAy == 4) deger = 269.04.KentDecimal();
            if (pYil == 1999 && pAy == 5) deger = 263.74.KentDecimal();
            if (pYil == 1999 && pAy == 6) deger = 260.54.KentDecimal();
            if (pYil == 1999 && pAy == 7) deger = 258.74.KentDecimal();
            if (pYil == 1999 && pAy == 8) deger = 254.74.KentDecimal();
            if (pYil == 1999 && pAy == 9) deger = 251.44.KentDecimal();
            if (pYil == 1999 && pAy == 10) deger = 245.54.KentDecimal();
            if (pYil == 1999 && pAy == 11) deger = 240.84.KentDecimal();
            if (pYil == 1999 && pAy == 12) deger = 236.74.KentDecimal();
            // The year 2000 is compared as the plain integer 2000, like every other year. pYil is
            // a four-digit calendar year, so a two-digit year such as 0 or 100 matches nothing and
            // yields zero. Example: pYil 2000, pAy 12 returns 203.14.
            if (pYil == 2000 && pAy == 1) deger = 229.94.KentDecimal();
            if (pYil == 2000 && pAy == 2) deger = 224.14.KentDecimal();
            if (pYil == 2000 && pAy == 3) deger = 220.04.KentDecimal();
            if (pYil == 2000 && pAy == 4) deger = 216.94.KentDecimal();
            if (pYil == 2000 && pAy == 5) deger = 214.54.KentDecimal();
            if (pYil == 2000 && pAy == 6) deger = 212.84.KentDecimal();
            if (pYil == 2000 && pAy == 7) deger = 212.54.KentDecimal();
            if (pYil == 2000 && pAy == 8) deger = 211.54.KentDecimal();
            if (pYil == 2000 && pAy == 9) deger = 210.64.KentDecimal();
            if (pYil == 2000 && pAy == 10) deger = 208.34.KentDecimal();
            if (pYil == 2000 && pAy == 11) deger = 205.54.KentDecimal();
            if (pYil == 2000 && pAy == 12) deger = 203.14.KentDecimal();
            if (pYil == 2001 && pAy == 1) deger = 201.24.KentDecimal();
            if (pYil == 2001 && pAy == 2) deger = 198.94.KentDecimal();
            if (pYil == 2001 && pAy == 3) deger = 196.34.KentDecimal();
            // Another sharp step occurs in spring 2001: March is 196.34, April is 186.24, and May
            // is 171.84. Between March and May the value falls by 24.50, the steepest two-month
            // stretch of that year.
            if (pYil == 2001 && pAy == 4) deger = 186.24.KentDecimal();
            if (pYil == 2001 && pAy == 5) deger = 171.84.KentDecimal();
            if (pYil == 2001 && pAy == 6) deger = 165.54.KentDecimal();
            if (pYil == 2001 && pAy == 7) deger = 162.64.KentDecimal();
            if (pYil == 2001 && pAy == 8) deger = 159.34.KentDecimal();
            if (pYil == 2001 && pAy == 9) deger = 155.84.KentDecimal();
            if (pYil == 2001 && pAy == 10) deger = 150.44.KentDecimal();
            if (pYil == 2001 && pAy == 11) deger = 143.74.KentDecimal();
            if (pYil == 2001 && pAy == 12) deger = 139.54.KentDecimal();
            if (pYil == 2002 && pAy == 1) deger = 135.44.KentDecimal();
            if (pYil == 2002 && pAy == 2) deger = 131.24.KentDecimal();
            if (pYil == 2002 && pAy == 3) deger = 128.64.KentDecimal();
            if (pYil == 2002 && pAy == 4) deger = 126.74.KentDecimal();
            if (pYil == 2002 && pAy == 5) deger = 124.94.KentDecimal();
            if (pYil == 2002 && pAy == 6) deger = 124.54.KentDecimal();
            if (pYil == 2002 && pAy == 7) deger = 123.34.KentDecimal();
            if (pYil == 2002 && pAy == 8) deger = 120.64.KentDecimal();
            if (pYil == 2002 && pAy == 9) deger = 118.54.KentDecimal();
            if (pYil == 2002 && pAy == 10) deger = 115.44.KentDecimal();
            if (pYil == 2002 && pAy == 11) deger = 112.34.KentDecimal();
            if (pYil == 2002 && pAy == 12) deger = 110.74.KentDecimal();
            // In 2003 the values stop falling for a while. From May, at 94.44, the sequence climbs
            // to 97.64 in September before easing back, and July and November both hold 96.94.
            // Because values repeat, a coefficient cannot be mapped back to a unique month.
            if (pYil == 2003 && pAy == 1) deger = 108.14.KentDecimal();
            if (pYil == 2003 && pAy == 2) deger = 102.54.KentDecimal();
            if (pYil == 2003 && pAy == 3) deger = 99.44.KentDecimal();
            if (pYil == 2003 && pAy == 4) deger = 96.24.KentDecimal();
            if (pYil == 2003 && pAy == 5) deger = 94.44.KentDecimal();
            if (pYil == 2003 && pAy == 6) deger = 95.04.KentDecimal();
            if (pYil == 2003 && pAy == 7) deger = 96.94.KentDecimal();
            if (pYil == 2003 && pAy == 8) deger = 97.44.KentDecimal();
            if (pYil == 2003 && pAy == 9) deger = 97.64.KentDecimal();
            if (pYil == 2003 && pAy == 10) deger = 97.54.KentDecimal();
            if (pYil == 2003 && pAy == 11) deger = 96.94.KentDecimal();
            if (pYil == 2003 && pAy == 12) deger = 95.24.KentDecimal();
            // The year 2004 repeats values several times: 85.74 appears for May, June and October,
            // and 88.34 appears for both April and August. Each month still has its own row, so a
            // change to one of these months must edit only that row, not every row that shares the
            // value.
            if (pYil == 2004 && pAy == 1) deger = 94.64.KentDecimal();
            if (pYil == 2004 && pAy == 2) deger = 92.04.KentDecimal();
            if (pYil == 2004 && pAy == 3) deger = 90.44.KentDecimal();
            if (pYil == 2004 && pAy == 4) deger = 88.34.KentDecimal();
            if (pYil == 2004 && pAy == 5) deger = 85.74.KentDecimal();
            if (pYil == 2004 && pAy == 6) deger = 85.74.KentDecimal();
            if (pYil == 2004 && pAy == 7) deger = 86.84.KentDecimal();
            if (pYil == 2004 && pAy == 8) deger = 88.34.KentDecimal();
            if (pYil == 2004 && pAy == 9) deger = 87.54.KentDecimal();
            if (pYil == 2004 && pAy == 10) deger = 85.74.KentDecimal();
            if (pYil == 2004 && pAy == 11) deger = 82.54.KentDecimal();
            if (pYil == 2004 && pAy == 12) deger = 81.74.KentDecimal();
            // From 2005 onward the literals no longer follow the earlier pattern of hundredths
            // ending in 4. For example, February 2005 is 82.05 and April 2005 is 80.68. Whatever
            // scale KentDecimal produces is applied the same way to both styles. Example: pYil
            // 2005, pAy 2 returns 82.05, which is higher than January's 81.64.
            if (pYil == 2005 && pAy == 1) deger = 81.64.KentDecimal();
            if (pYil == 2005 && pAy == 2) deger = 82.05.KentDecimal();
            if (pYil == 2005 && pAy == 3) deger = 81.94.KentDecimal();
            if (pYil == 2005 && pAy == 4) deger = 80.68.KentDecimal();
            if (pYil == 2005 && pAy == 5) deger = 79.47.KentDecimal();
            if (pYil == 2005 && pAy == 6) deger = 79.27.KentDecimal();
            if (pYil == 2005 && pAy == 7) deger = 79.75.KentDecimal();
            if (pYil == 2005 && pAy == 8) deger = 80.49.KentDecimal();
            if (pYil == 2005 && pAy == 9) deger = 79.45.KentDecimal();
            if (pYil == 2005 && pAy == 10) deger = 78.67.KentDecimal();
            if (pYil == 2005 && pAy == 11) deger = 77.99.KentDecimal();
            if (pYil == 2005 && pAy == 12) deger = 78.94.KentDecimal();
            if (pYil == 2006 && pAy == 1) deger = 78.98.KentDecimal();
            if (pYil == 2006 && pAy == 2) deger = 77.02.KentDecimal();
            if (pYil == 2006 && pAy == 3) deger = 76.76.KentDecimal();
            if (pYil == 2006 && pAy == 4) deger = 76.51.KentDecimal();
            if (pYil == 2006 && pAy == 5) deger = 74.57.KentDecimal();
            // Literals such as 71.8, 67.9 and later 64.0 have fewer written decimals than their
            // neighbours. They are double literals, so 71.8 and 71.80 are the same value before
            // conversion, and the written form has no effect on the result.
            if (pYil == 2006 && pAy == 6) deger = 71.8.KentDecimal();
            if (pYil == 2006 && pAy == 7) deger = 67.78.KentDecimal();
            if (pYil == 2006 && pAy == 8) deger = 66.92.KentDecimal();
            if (pYil == 2006 && pAy == 9) deger = 67.67.KentDecimal();
            if (pYil == 2006 && pAy == 10) deger = 67.9.KentDecimal();
            if (pYil == 2006 && pAy == 11) deger = 67.45.KentDecimal();
            if (pYil == 2006 && pAy == 12) deger = 67.74.KentDecimal();
            if (pYil == 2007 && pAy == 1) deger = 67.86.KentDecimal();
            if (pYil == 2007 && pAy == 2) deger = 67.91.KentDecimal();
            if (pYil == 2007 && pAy == 3) deger = 66.96.KentDecimal();
            if (pYil == 2007 && pAy == 4) deger = 65.99.KentDecimal();
            if (pYil == 2007 && pAy == 5) deger = 65.19.KentDecimal();
            if (pYil == 2007 && pAy == 6) deger = 64.8.KentDecimal();
            if (pYil == 2007 && pAy == 7) deger = 64.91.KentDecimal();
            if (pYil == 2007 && pAy == 8) deger = 64.85.KentDecimal();
            if (pYil == 2007 && pAy == 9) deger = 64.0.KentDecimal();
            if (pYil == 2007 && pAy == 10) deger = 62.98.KentDecimal();
            if (pYil == 2007 && pAy == 11) deger = 63.11.KentDecimal();
            if (pYil == 2007 && pAy == 12) deger = 62.22.KentDecimal();
            if (pYil == 2008 && pAy == 1) deger = 62.07.KentDecimal();
            if (pYil == 2008 && pAy == 2) deger = 61.65.KentDecimal();
            if (pYil == 2008 && pAy == 3) deger = 59.09.KentDecimal();
            if (pYil == 2008 && pAy == 4) deger = 55.92.KentDecimal();
            if (pYil == 2008 && pAy == 5) deger = 51.42.KentDecimal();
            // Trailing zeros in 49.30 and similar literals, such as 50.40 and 47.60, likewise
            // carry no meaning, because the compiler reads them as the same double as 49.3, 50.4
            // and 47.6. Example: pYil 2008, pAy 6 returns the converted value of 49.3.
            if (pYil == 2008 && pAy == 6) deger = 49.30.KentDecimal();
            if (pYil == 2008 && pAy == 7) deger = 48.98.KentDecimal();
            if (pYil == 2008 && pAy == 8) deger = 47.73.KentDecimal();
            // The values rise again late in 2008: September, at 50.07, and October, at 50.97, sit
            // above August, at 47.73. January 2009, at 53.97, is higher than any month from May
            // 2008 to December 2008. Code that assumes the coefficient shrinks over time would go
            // wrong around this stretch.
            if (pYil == 2008 && pAy == 9) deger = 50.07.KentDecimal();
            if (pYil == 2008 && pAy == 10) deger = 50.97.KentDecimal();
            if (pYil == 2008 && pAy == 11) deger = 50.40.KentDecimal();
            if (pYil == 2008 && pAy == 12) deger = 50.43.KentDecimal();
            if (pYil == 2009 && pAy == 1) deger = 53.97.KentDecimal();
            if (pYil == 2009 && pAy == 2) deger = 53.74.KentDecimal();
            if (pYil == 2009 && pAy == 3) deger = 52.57.KentDecimal();
            if (pYil == 2009 && pAy == 4) deger = 52.28.KentDecimal();
            if (pYil == 2009 && pAy == 5) deger = 51.63.KentDecimal();
            if (pYil == 2009 && pAy == 6) deger = 51.68.KentDecimal();
            if (pYil == 2009 && pAy == 7) deger = 50.74.KentDecimal();
            if (pYil == 2009 && pAy == 8) deger = 51.45.KentDecimal();
            if (pYil == 2009 && pAy == 9) deger = 51.03.KentDecimal();
            if (pYil == 2009 && pAy == 10) deger = 50.41.KentDecimal();
            if (pYil == 2009 && pAy == 11) deger = 50.13.KentDecimal();
            if (pYil == 2009 && pAy == 12) deger = 48.84.KentDecimal();
            // Example: pYil 2010, pAy 5 returns 41.65, and June 2010 rises back to 42.80. The
            // table stays a plain per-month lookup with no smoothing between rows.
            if (pYil == 2010 && pAy == 1) deger = 48.18.KentDecimal();
            if (pYil == 2010 && pAy == 2) deger = 47.60.KentDecimal();
            if (pYil == 2010 && pAy == 3) deger = 45.94.KentDecimal();
            if (pYil == 2010 && pAy == 4) deger = 44.00.KentDecimal();
            if (pYil == 2010 && pAy == 5) deger = 41.65.KentDecimal();
            if (pYil == 2010 && pAy == 6) deger = 42.80.KentDecimal();
            if (pYil == 2010 && pAy == 7) deger = 43.30.KentDecimal();
            if (pYil == 2010 && pAy == 8) deger = 43.46.KentDecimal();
            if (pYil == 2010 && pAy == 9) deger = 42.31.KentDecimal();
            if (pYil == 2010 && pAy == 10) deger = 41.80.KentDecimal();
            if (pYil == 2010 && pAy == 11) deger = 40.59.KentDecimal();
            if (pYil == 2010 && pAy == 12) deger = 40.90.KentDecimal();
            if (pYil == 2011 && pAy == 1) deger = 39.59.KentDecimal();
            if (pYil == 2011 && pAy == 2) deger = 37.23.KentDecimal();
            if (pYil == 2011 && pAy == 3) deger = 35.51.KentDecimal();
            if (pYil == 2011 && pAy == 4) deger = 34.29.KentDecimal();
            if (pYil == 2011 && pAy == 5) deger = 33.68.KentDecimal();
            if (pYil == 2011 && pAy == 6) deger = 33.53.KentDecimal();
            if (pYil == 2011 && pAy == 7) deger = 33.52.KentDecimal();
            if (pYil == 2011 && pAy == 8) deger = 33.55.KentDecimal();
            if (pYil == 2011 && pAy == 9) deger = 31.79.KentDecimal();
            if (pYil == 2011 && pAy == 10) deger = 30.24.KentDecimal();
            if (pYil == 2011 && pAy == 11) deger = 28.64.KentDecimal();
            if (pYil == 2011 && pAy == 12) deger = 27.99.KentDecimal();
            if (pYil == 2012 && pAy == 1) deger = 26.99.KentDecimal();
            if (pYil == 2012 && pAy == 2) deger = 26.61.KentDecimal();
            if (pYil == 2012 && pAy == 3) deger = 26.70.KentDecimal();
            if (pYil == 2012 && pAy == 4) deger = 26.34.KentDecimal();
            if (pYil == 2012 && pAy == 5) deger = 26.26.KentDecimal();
            if (pYil == 2012 && pAy == 6) deger = 25.73.KentDecimal();
            if (pYil == 2012 && pAy == 7) deger = 25.92.KentDecimal();
            if (pYil == 2012 && pAy == 8) deger = 26.23.KentDecimal();
            if (pYil == 2012 && pAy == 9) deger = 25.97.KentDecimal();
            if (pYil == 2012 && pAy == 10) deger = 24.94.KentDecimal();
            if (pYil == 2012 && pAy == 11) deger = 24.77.KentDecimal();
            if (pYil == 2012 && pAy == 12) deger = 23.11.KentDecimal();
            if (pYil == 2013 && pAy == 1) deger = 23.23.KentDecimal();
            if (pYil == 2013 && pAy == 2) deger = 23.41.KentDecimal();
            if (pYil == 2013 && pAy == 3) deger = 23.54.KentDecimal();
            if (pYil == 2013 && pAy == 4) deger = 22.73.KentDecimal();
            if (pYil == 2013 && pAy == 5) deger = 23.24.KentDecimal();
            if (pYil == 2013 && pAy == 6) deger = 22.24.KentDecimal();
            if (pYil == 2013 && pAy == 7) deger = 20.78.KentDecimal();
            if (pYil == 2013 && pAy == 8) deger = 19.79.KentDecimal();
            if (pYil == 2013 && pAy == 9) deger = 19.75.KentDecimal();
            if (pYil == 2013 && pAy == 10) deger = 18.87.KentDecimal();
            if (pYil == 2013 && pAy == 11) deger = 18.18.KentDecimal();
            if (pYil == 2013 && pAy == 12) deger = 17.56.KentDecimal();
            // In early 2014 the coefficient drops from 16.45 in January to 13.13 in February, then
            // keeps falling to 8.46 in November before rising to 9.43 in December. Example: pYil
            // 2014, pAy 11 returns 8.46, the lowest value before 2015.
            if (pYil == 2014 && pAy == 1) deger = 16.45.KentDecimal();
            if (pYil == 2014 && pAy == 2) deger = 13.13.KentDecimal();
            if (pYil == 2014 && pAy == 3) deger = 11.75.KentDecimal();
            if (pYil == 2014 && pAy == 4) deger = 11.01.KentDecimal();
            if (pYil == 2014 && pAy == 5) deger = 10.92.KentDecimal();
            if (pYil == 2014 && pAy == 6) deger = 11.44.KentDecimal();
            if (pYil == 2014 && pAy == 7) deger = 11.38.KentDecimal();
            if (pYil == 2014 && pAy == 8) deger = 10.65.KentDecimal();
            if (pYil == 2014 && pAy == 9) deger = 10.23.KentDecimal();
            if (pYil == 2014 && pAy == 10) deger = 9.38.KentDecimal();
            if (pYil == 2014 && pAy == 11) deger = 8.46.KentDecimal();
            if (pYil == 2014 && pAy == 12) deger = 9.43.KentDecimal();
            // The year 2015 opens at 10.19, above every month from March 2014 to December 2014,
            // and it bottoms out at 2.63 in October before rising to 4.25 in December. Example:
            // pYil 2015, pAy 10 returns 2.63.
            if (pYil == 2015 && pAy == 1) deger = 10.19.KentDecimal();
            if (pYil == 2015 && pAy == 2) deger = 9.86.KentDecimal();
            if (pYil == 2015 && pAy == 3) deger = 8.66.KentDecimal();
            if (pYil == 2015 && pAy == 4) deger = 7.61.KentDecimal();
            if (pYil == 2015 && pAy == 5) deger = 6.18.KentDecimal();
            if (pYil == 2015 && pAy == 6) deger = 5.07.KentDecimal();
            if (pYil == 2015 && pAy == 7) deger = 4.82.KentDecimal();
            if (pYil == 2015 && pAy == 8) deger = 5.14.KentDecimal();
            if (pYil == 2015 && pAy == 9) deger = 4.16.KentDecimal();
            if (pYil == 2015 && pAy == 10) deger = 2.63.KentDecimal();
            if (pYil == 2015 && pAy == 11) deger = 2.83.KentDecimal();
            if (pYil == 2015 && pAy == 12) deger = 4.25.KentDecimal();
            // The year 2016 is the only partial year in the table and has rows for months 1
            // through 10 only. pYil 2016 with pAy 11 or 12 matches no row and returns zero. The
            // same holds for any later year, so extending coverage means adding rows with new,
            // unique year-month pairs.
            if (pYil == 2016 && pAy == 1) deger = 4.58.KentDecimal();
            if (pYil == 2016 && pAy == 2) deger = 4.03.KentDecimal();
            if (pYil == 2016 && pAy == 3) deger = 4.23.KentDecimal();
            if (pYil == 2016 && pAy == 4) deger = 3.83.KentDecimal();
            if (pYil == 2016 && pAy == 5) deger = 3.31.KentDecimal();
            if (pYil == 2016 && pAy == 6) deger = 1.83.KentDecimal();
            if (pYil == 2016 && pAy == 7) deger = 1.42.KentDecimal();
            if (pYil == 2016 && pAy == 8) deger = 1.21.KentDecimal();
            if (pYil == 2016 && pAy == 9) deger = 1.13.KentDecimal();
            // This is the last row of the table. October 2016 returns 0.84, the smallest
            // coefficient in the table. Example: pYil 2016, pAy 10 passes both tests here and
            // deger becomes the converted 0.84.
            if (pYil == 2016 && pAy == 10) deger = 0.84.KentDecimal();

            // deger holds either the single matched coefficient or the initial zero. No rounding
            // or scaling is applied beyond the KentDecimal conversion on the matched row.
            return deger;
        }

    }
}
