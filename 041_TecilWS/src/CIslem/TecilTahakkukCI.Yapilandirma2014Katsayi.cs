/*
 * Maps a year and month to a fixed decimal coefficient by running the pair through a long series
 * of if-statements inside one method of the partial class TecilTahakkukCI. The method keeps its
 * answer in a single local variable, starts it at zero and overwrites it when a line's year and
 * month literals both equal the arguments. It reads and writes no field of the class, so its
 * result depends only on the two arguments and calls need no particular order. The covered span
 * runs from January 1980 through September 2014, one line per month in calendar order.
 */
using Kent.Common;
using System.Transactions;
using System.Data.OleDb;
using Oracle.DataAccess.Client;
using Kent;
using Diagnostic = System.Diagnostics;
using Tecil.WS.CIslem;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    { 
          /// <summary>
          /// Returns the coefficient for a debt dated to year pYil and month pAy, where pAy runs 1
          /// to 12. Only the 417 pairs from 1980/1 through 2014/9 carry a value; any other pair
          /// returns 0, including month 0, month 13, negative numbers and years outside the table.
          /// For example, (2010, 5) gives 31.42 and (2014, 10) gives 0. A zero result therefore
          /// means "no coefficient for this period", and a caller multiplying by it will get zero,
          /// so callers must check for zero themselves if that case needs separate handling.
          /// </summary>
          public decimal Yapilandirma2014Katsayi(int pYil, int pAy)
        {
            // Starts at 0 so that a pair with no matching line falls through to the zero result.
            // No exception is thrown for out-of-range input.
            decimal sonuc = 0;

            // Each line tests one exact (year, month) pair, and there is no else between them, so
            // every comparison runs on every call. The result stays correct only while each pair
            // appears once. If a pair were listed twice, the later line would silently overwrite
            // the earlier one. The single & on two bool operands evaluates both sides, which makes
            // no difference here because the comparisons have no side effects. Each value is
            // written as a double literal and passed through KentDecimal before it is stored in
            // the decimal result.
            if (pYil == 1980 & pAy == 1) sonuc = 1181.41.KentDecimal();
            // From (1980, 1) to (1980, 2) the result drops by 1181.41 − 1172.21 = 9.20, while the
            // next step to (1980, 3) is 1172.21 − 1142.91 = 29.30. Because the steps between
            // months are unequal, no entry can be worked out from its neighbours, and each value
            // has to be stored on its own line.
            if (pYil == 1980 & pAy == 2) sonuc = 1172.21.KentDecimal();
            if (pYil == 1980 & pAy == 3) sonuc = 1142.91.KentDecimal();
            if (pYil == 1980 & pAy == 4) sonuc = 1138.51.KentDecimal();
            if (pYil == 1980 & pAy == 5) sonuc = 1135.01.KentDecimal();
            // A pair's position among the entries is (pYil − 1980) × 12 + pAy. For (1980, 6) that
            // gives 6, for (2010, 5) it gives 30 × 12 + 5 = 365, and for (2014, 9) it gives 34 ×
            // 12 + 9 = 417, which is the total number of lines.
            if (pYil == 1980 & pAy == 6) sonuc = 1132.11.KentDecimal();
            if (pYil == 1980 & pAy == 7) sonuc = 1129.31.KentDecimal();
            if (pYil == 1980 & pAy == 8) sonuc = 1129.11.KentDecimal();
            if (pYil == 1980 & pAy == 9) sonuc = 1127.61.KentDecimal();
            if (pYil == 1980 & pAy == 10) sonuc = 1124.11.KentDecimal();
            if (pYil == 1980 & pAy == 11) sonuc = 1117.01.KentDecimal();
            if (pYil == 1980 & pAy == 12) sonuc = 1113.21.KentDecimal();
            // Year blocks follow each other with no gap: (1980, 12) gives 1113.21 and (1981, 1)
            // gives 1110.11. The month is never carried into the next year, so (1980, 13) is not
            // read as (1981, 1). It matches no line and returns 0.
            if (pYil == 1981 & pAy == 1) sonuc = 1110.11.KentDecimal();
            if (pYil == 1981 & pAy == 2) sonuc = 1105.51.KentDecimal();
            if (pYil == 1981 & pAy == 3) sonuc = 1103.31.KentDecimal();
            if (pYil == 1981 & pAy == 4) sonuc = 1102.51.KentDecimal();
            if (pYil == 1981 & pAy == 5) sonuc = 1101.71.KentDecimal();
            if (pYil == 1981 & pAy == 6) sonuc = 1099.51.KentDecimal();
            if (pYil == 1981 & pAy == 7) sonuc = 1093.11.KentDecimal();
            if (pYil == 1981 & pAy == 8) sonuc = 1092.91.KentDecimal();
            if (pYil == 1981 & pAy == 9) sonuc = 1091.81.KentDecimal();
            if (pYil == 1981 & pAy == 10) sonuc = 1088.91.KentDecimal();
            if (pYil == 1981 & pAy == 11) sonuc = 1087.31.KentDecimal();
            if (pYil == 1981 & pAy == 12) sonuc = 1085.31.KentDecimal();
            // Each year from 1980 through 2013 has exactly twelve lines, with months 1 to 12 in
            // order. A typo in either literal of a line makes a different pair match, and the
            // intended pair then returns 0 with no error. Both the year and the month must
            // therefore agree with the surrounding lines.
            if (pYil == 1982 & pAy == 1) sonuc = 1083.61.KentDecimal();
            if (pYil == 1982 & pAy == 2) sonuc = 1080.01.KentDecimal();
            if (pYil == 1982 & pAy == 3) sonuc = 1076.31.KentDecimal();
            if (pYil == 1982 & pAy == 4) sonuc = 1073.01.KentDecimal();
            if (pYil == 1982 & pAy == 5) sonuc = 1071.11.KentDecimal();
            if (pYil == 1982 & pAy == 6) sonuc = 1069.81.KentDecimal();
            if (pYil == 1982 & pAy == 7) sonuc = 1068.41.KentDecimal();
            if (pYil == 1982 & pAy == 8) sonuc = 1066.41.KentDecimal();
            if (pYil == 1982 & pAy == 9) sonuc = 1064.51.KentDecimal();
            if (pYil == 1982 & pAy == 10) sonuc = 1063.41.KentDecimal();
            if (pYil == 1982 & pAy == 11) sonuc = 1062.61.KentDecimal();
            if (pYil == 1982 & pAy == 12) sonuc = 1061.61.KentDecimal();
            // Across the year boundary the change is only 1061.61 − 1061.01 = 0.60, yet the next
            // step, to (1983, 2), is 1061.01 − 1051.51 = 9.50. Step sizes therefore vary both
            // inside a year and between years.
            if (pYil == 1983 & pAy == 1) sonuc = 1061.01.KentDecimal();
            if (pYil == 1983 & pAy == 2) sonuc = 1051.51.KentDecimal();
            if (pYil == 1983 & pAy == 3) sonuc = 1049.11.KentDecimal();
            if (pYil == 1983 & pAy == 4) sonuc = 1047.51.KentDecimal();
            if (pYil == 1983 & pAy == 5) sonuc = 1046.11.KentDecimal();
            if (pYil == 1983 & pAy == 6) sonuc = 1044.41.KentDecimal();
            if (pYil == 1983 & pAy == 7) sonuc = 1043.11.KentDecimal();
            if (pYil == 1983 & pAy == 8) sonuc = 1041.91.KentDecimal();
            if (pYil == 1983 & pAy == 9) sonuc = 1039.81.KentDecimal();
            if (pYil == 1983 & pAy == 10) sonuc = 1037.71.KentDecimal();
            if (pYil == 1983 & pAy == 11) sonuc = 1034.91.KentDecimal();
            if (pYil == 1983 & pAy == 12) sonuc = 1030.81.KentDecimal();
            // The order of the lines has no effect on the result, because the keys are distinct
            // and at most one condition can be true per call. The lines are kept in date order so
            // that a given month can be found by reading down.
            if (pYil == 1984 & pAy == 1) sonuc = 1026.41.KentDecimal();
            if (pYil == 1984 & pAy == 2) sonuc = 1022.51.KentDecimal();
            if (pYil == 1984 & pAy == 3) sonuc = 1019.11.KentDecimal();
            if (pYil == 1984 & pAy == 4) sonuc = 1015.81.KentDecimal();
            if (pYil == 1984 & pAy == 5) sonuc = 1007.51.KentDecimal();
            // (1984, 6) at 1000.61 is the last entry above 1000. Every later value has at most
            // three digits before the decimal point.
            if (pYil == 1984 & pAy == 6) sonuc = 1000.61.KentDecimal();
            // The table is not strictly decreasing. Here 1984/7 is 995.91 and 1984/8 is 996.61,
            // which is higher. Similar upward steps appear in 1985, 2003, 2004 and most later
            // years. So a lookup that assumes sorted values, such as a binary search on the
            // coefficient or interpolation between neighbours, would not reproduce these entries.
            // Each month has to be read as its own value.
            if (pYil == 1984 & pAy == 7) sonuc = 995.91.KentDecimal();
            if (pYil == 1984 & pAy == 8) sonuc = 996.61.KentDecimal();
            if (pYil == 1984 & pAy == 9) sonuc = 993.41.KentDecimal();
            if (pYil == 1984 & pAy == 10) sonuc = 991.11.KentDecimal();
            if (pYil == 1984 & pAy == 11) sonuc = 987.81.KentDecimal();
            if (pYil == 1984 & pAy == 12) sonuc = 984.11.KentDecimal();
            // The year 1985 starts at 982.41, which is 984.11 − 982.41 = 1.70 below the close of
            // 1984. That is about the size of the monthly steps inside 1984, such as 993.41 −
            // 991.11 = 2.30.
            if (pYil == 1985 & pAy == 1) sonuc = 982.41.KentDecimal();
            if (pYil == 1985 & pAy == 2) sonuc = 977.61.KentDecimal();
            if (pYil == 1985 & pAy == 3) sonuc = 972.91.KentDecimal();
            if (pYil == 1985 & pAy == 4) sonuc = 967.61.KentDecimal();
            if (pYil == 1985 & pAy == 5) sonuc = 965.31.KentDecimal();
            if (pYil == 1985 & pAy == 6) sonuc = 963.11.KentDecimal();
            // This is the 1985 upward step: (1985, 6) gives 963.11 and (1985, 7) gives 964.41,
            // which is 1.30 higher, before (1985, 8) falls back to 963.91. A July 1985 debt
            // therefore gets a larger coefficient than a June 1985 debt.
            if (pYil == 1985 & pAy == 7) sonuc = 964.41.KentDecimal();
            if (pYil == 1985 & pAy == 8) sonuc = 963.91.KentDecimal();
            if (pYil == 1985 & pAy == 9) sonuc = 962.11.KentDecimal();
            if (pYil == 1985 & pAy == 10) sonuc = 959.41.KentDecimal();
            if (pYil == 1985 & pAy == 11) sonuc = 954.41.KentDecimal();
            if (pYil == 1985 & pAy == 12) sonuc = 951.31.KentDecimal();
            // The 1986 block runs from 949.41 down to 928.01, and every month is lower than the
            // one before. Within this year the values are strictly decreasing.
            if (pYil == 1986 & pAy == 1) sonuc = 949.41.KentDecimal();
            if (pYil == 1986 & pAy == 2) sonuc = 944.91.KentDecimal();
            if (pYil == 1986 & pAy == 3) sonuc = 942.91.KentDecimal();
            if (pYil == 1986 & pAy == 4) sonuc = 941.61.KentDecimal();
            if (pYil == 1986 & pAy == 5) sonuc = 939.61.KentDecimal();
            if (pYil == 1986 & pAy == 6) sonuc = 938.01.KentDecimal();
            if (pYil == 1986 & pAy == 7) sonuc = 937.01.KentDecimal();
            if (pYil == 1986 & pAy == 8) sonuc = 935.81.KentDecimal();
            // The step from (1986, 8) at 935.81 to (1986, 9) at 935.61 is only 0.20. Two
            // neighbouring months can carry values that differ only in the first decimal place.
            if (pYil == 1986 & pAy == 9) sonuc = 935.61.KentDecimal();
            if (pYil == 1986 & pAy == 10) sonuc = 933.41.KentDecimal();
            if (pYil == 1986 & pAy == 11) sonuc = 929.51.KentDecimal();
            if (pYil == 1986 & pAy == 12) sonuc = 928.01.KentDecimal();
            if (pYil == 1987 & pAy == 1) sonuc = 927.11.KentDecimal();
            if (pYil == 1987 & pAy == 2) sonuc = 923.51.KentDecimal();
            if (pYil == 1987 & pAy == 3) sonuc = 921.31.KentDecimal();
            if (pYil == 1987 & pAy == 4) sonuc = 917.81.KentDecimal();
            if (pYil == 1987 & pAy == 5) sonuc = 915.21.KentDecimal();
            if (pYil == 1987 & pAy == 6) sonuc = 910.41.KentDecimal();
            if (pYil == 1987 & pAy == 7) sonuc = 909.91.KentDecimal();
            if (pYil == 1987 & pAy == 8) sonuc = 908.21.KentDecimal();
            if (pYil == 1987 & pAy == 9) sonuc = 905.41.KentDecimal();
            if (pYil == 1987 & pAy == 10) sonuc = 903.31.KentDecimal();
            if (pYil == 1987 & pAy == 11) sonuc = 899.81.KentDecimal();
            if (pYil == 1987 & pAy == 12) sonuc = 897.01.KentDecimal();
            // Going from (1987, 12) at 897.01 to (1988, 1) at 886.21 lowers the value by 10.80.
            // That is more than twice the biggest monthly step inside 1987, which is 915.21 −
            // 910.41 = 4.80.
            if (pYil == 1988 & pAy == 1) sonuc = 886.21.KentDecimal();
            if (pYil == 1988 & pAy == 2) sonuc = 879.31.KentDecimal();
            if (pYil == 1988 & pAy == 3) sonuc = 873.11.KentDecimal();
            if (pYil == 1988 & pAy == 4) sonuc = 866.11.KentDecimal();
            if (pYil == 1988 & pAy == 5) sonuc = 861.31.KentDecimal();
            if (pYil == 1988 & pAy == 6) sonuc = 859.21.KentDecimal();
            if (pYil == 1988 & pAy == 7) sonuc = 856.61.KentDecimal();
            if (pYil == 1988 & pAy == 8) sonuc = 854.41.KentDecimal();
            if (pYil == 1988 & pAy == 9) sonuc = 851.31.KentDecimal();
            if (pYil == 1988 & pAy == 10) sonuc = 847.61.KentDecimal();
            if (pYil == 1988 & pAy == 11) sonuc = 841.51.KentDecimal();
            if (pYil == 1988 & pAy == 12) sonuc = 836.21.KentDecimal();
            // In 1989 the value falls in every month, from 831.91 to 782.11, a total of 49.80
            // across the twelve lines.
            if (pYil == 1989 & pAy == 1) sonuc = 831.91.KentDecimal();
            if (pYil == 1989 & pAy == 2) sonuc = 824.21.KentDecimal();
            if (pYil == 1989 & pAy == 3) sonuc = 819.11.KentDecimal();
            if (pYil == 1989 & pAy == 4) sonuc = 816.81.KentDecimal();
            if (pYil == 1989 & pAy == 5) sonuc = 812.31.KentDecimal();
            if (pYil == 1989 & pAy == 6) sonuc = 808.51.KentDecimal();
            if (pYil == 1989 & pAy == 7) sonuc = 802.21.KentDecimal();
            if (pYil == 1989 & pAy == 8) sonuc = 797.21.KentDecimal();
            if (pYil == 1989 & pAy == 9) sonuc = 794.11.KentDecimal();
            if (pYil == 1989 & pAy == 10) sonuc = 789.91.KentDecimal();
            if (pYil == 1989 & pAy == 11) sonuc = 785.61.KentDecimal();
            if (pYil == 1989 & pAy == 12) sonuc = 782.11.KentDecimal();
            if (pYil == 1990 & pAy == 1) sonuc = 778.81.KentDecimal();
            if (pYil == 1990 & pAy == 2) sonuc = 774.41.KentDecimal();
            if (pYil == 1990 & pAy == 3) sonuc = 768.91.KentDecimal();
            if (pYil == 1990 & pAy == 4) sonuc = 765.31.KentDecimal();
            if (pYil == 1990 & pAy == 5) sonuc = 762.21.KentDecimal();
            if (pYil == 1990 & pAy == 6) sonuc = 759.91.KentDecimal();
            if (pYil == 1990 & pAy == 7) sonuc = 758.51.KentDecimal();
            if (pYil == 1990 & pAy == 8) sonuc = 757.21.KentDecimal();
            if (pYil == 1990 & pAy == 9) sonuc = 754.71.KentDecimal();
            if (pYil == 1990 & pAy == 10) sonuc = 749.41.KentDecimal();
            if (pYil == 1990 & pAy == 11) sonuc = 744.51.KentDecimal();
            if (pYil == 1990 & pAy == 12) sonuc = 740.71.KentDecimal();
            if (pYil == 1991 & pAy == 1) sonuc = 738.11.KentDecimal();
            if (pYil == 1991 & pAy == 2) sonuc = 733.51.KentDecimal();
            if (pYil == 1991 & pAy == 3) sonuc = 728.21.KentDecimal();
            if (pYil == 1991 & pAy == 4) sonuc = 723.31.KentDecimal();
            if (pYil == 1991 & pAy == 5) sonuc = 717.91.KentDecimal();
            if (pYil == 1991 & pAy == 6) sonuc = 715.01.KentDecimal();
            if (pYil == 1991 & pAy == 7) sonuc = 713.61.KentDecimal();
            if (pYil == 1991 & pAy == 8) sonuc = 711.41.KentDecimal();
            if (pYil == 1991 & pAy == 9) sonuc = 706.71.KentDecimal();
            if (pYil == 1991 & pAy == 10) sonuc = 702.31.KentDecimal();
            if (pYil == 1991 & pAy == 11) sonuc = 698.81.KentDecimal();
            if (pYil == 1991 & pAy == 12) sonuc = 695.01.KentDecimal();
            if (pYil == 1992 & pAy == 1) sonuc = 690.61.KentDecimal();
            // From (1992, 1) at 690.61 to (1992, 2) at 679.61 the drop is exactly 11.00. By
            // contrast, the steps from (1992, 5) to (1992, 7) are only 0.70 and then 0.20.
            if (pYil == 1992 & pAy == 2) sonuc = 679.61.KentDecimal();
            if (pYil == 1992 & pAy == 3) sonuc = 674.41.KentDecimal();
            if (pYil == 1992 & pAy == 4) sonuc = 670.11.KentDecimal();
            if (pYil == 1992 & pAy == 5) sonuc = 667.91.KentDecimal();
            if (pYil == 1992 & pAy == 6) sonuc = 667.21.KentDecimal();
            if (pYil == 1992 & pAy == 7) sonuc = 667.01.KentDecimal();
            if (pYil == 1992 & pAy == 8) sonuc = 665.21.KentDecimal();
            if (pYil == 1992 & pAy == 9) sonuc = 660.41.KentDecimal();
            if (pYil == 1992 & pAy == 10) sonuc = 654.11.KentDecimal();
            if (pYil == 1992 & pAy == 11) sonuc = 648.61.KentDecimal();
            if (pYil == 1992 & pAy == 12) sonuc = 645.11.KentDecimal();
            // The 1993 block runs from 641.51 to 596.21, making it the first year whose December
            // value is below 600.
            if (pYil == 1993 & pAy == 1) sonuc = 641.51.KentDecimal();
            if (pYil == 1993 & pAy == 2) sonuc = 636.51.KentDecimal();
            if (pYil == 1993 & pAy == 3) sonuc = 631.31.KentDecimal();
            if (pYil == 1993 & pAy == 4) sonuc = 626.51.KentDecimal();
            if (pYil == 1993 & pAy == 5) sonuc = 623.91.KentDecimal();
            if (pYil == 1993 & pAy == 6) sonuc = 621.01.KentDecimal();
            if (pYil == 1993 & pAy == 7) sonuc = 618.71.KentDecimal();
            if (pYil == 1993 & pAy == 8) sonuc = 614.01.KentDecimal();
            if (pYil == 1993 & pAy == 9) sonuc = 610.21.KentDecimal();
            if (pYil == 1993 & pAy == 10) sonuc = 606.21.KentDecimal();
            if (pYil == 1993 & pAy == 11) sonuc = 602.61.KentDecimal();
            if (pYil == 1993 & pAy == 12) sonuc = 596.21.KentDecimal();
            if (pYil == 1994 & pAy == 1) sonuc = 593.31.KentDecimal();
            if (pYil == 1994 & pAy == 2) sonuc = 588.01.KentDecimal();
            // Coefficients in 1994 move unevenly. From (1994, 2) to (1994, 3) the value drops
            // 588.01 − 577.91 = 10.10, and the step after that is 577.91 − 569.41 = 8.50.
            if (pYil == 1994 & pAy == 3) sonuc = 577.91.KentDecimal();
            if (pYil == 1994 & pAy == 4) sonuc = 569.41.KentDecimal();
            // From (1994, 4) at 569.41 to (1994, 5) at 536.61 the value drops 32.80. This is the
            // largest monthly step up to this point, larger than the 29.30 seen between (1980, 2)
            // and (1980, 3).
            if (pYil == 1994 & pAy == 5) sonuc = 536.61.KentDecimal();
            if (pYil == 1994 & pAy == 6) sonuc = 527.61.KentDecimal();
            if (pYil == 1994 & pAy == 7) sonuc = 525.71.KentDecimal();
            if (pYil == 1994 & pAy == 8) sonuc = 524.81.KentDecimal();
            if (pYil == 1994 & pAy == 9) sonuc = 522.11.KentDecimal();
            if (pYil == 1994 & pAy == 10) sonuc = 516.71.KentDecimal();
            if (pYil == 1994 & pAy == 11) sonuc = 509.81.KentDecimal();
            if (pYil == 1994 & pAy == 12) sonuc = 503.41.KentDecimal();
            // In 1995 each month is lower than the one before, from 495.11 in January to 447.91 in
            // December, a fall of 47.20.
            if (pYil == 1995 & pAy == 1) sonuc = 495.11.KentDecimal();
            if (pYil == 1995 & pAy == 2) sonuc = 486.71.KentDecimal();
            if (pYil == 1995 & pAy == 3) sonuc = 479.71.KentDecimal();
            if (pYil == 1995 & pAy == 4) sonuc = 473.61.KentDecimal();
            if (pYil == 1995 & pAy == 5) sonuc = 469.71.KentDecimal();
            if (pYil == 1995 & pAy == 6) sonuc = 468.01.KentDecimal();
            if (pYil == 1995 & pAy == 7) sonuc = 466.71.KentDecimal();
            if (pYil == 1995 & pAy == 8) sonuc = 464.31.KentDecimal();
            if (pYil == 1995 & pAy == 9) sonuc = 461.41.KentDecimal();
            if (pYil == 1995 & pAy == 10) sonuc = 456.61.KentDecimal();
            if (pYil == 1995 & pAy == 11) sonuc = 452.21.KentDecimal();
            if (pYil == 1995 & pAy == 12) sonuc = 447.91.KentDecimal();
            // The year boundary from (1995, 12) at 447.91 to (1996, 1) at 443.81 is a step of
            // 4.10. The next step, to (1996, 2) at 434.01, is 9.80.
            if (pYil == 1996 & pAy == 1) sonuc = 443.81.KentDecimal();
            if (pYil == 1996 & pAy == 2) sonuc = 434.01.KentDecimal();
            if (pYil == 1996 & pAy == 3) sonuc = 428.21.KentDecimal();
            if (pYil == 1996 & pAy == 4) sonuc = 421.21.KentDecimal();
            if (pYil == 1996 & pAy == 5) sonuc = 413.11.KentDecimal();
            if (pYil == 1996 & pAy == 6) sonuc = 409.01.KentDecimal();
            if (pYil == 1996 & pAy == 7) sonuc = 406.31.KentDecimal();
            if (pYil == 1996 & pAy == 8) sonuc = 403.91.KentDecimal();
            // (1996, 9) gives 400.11, the last entry above 400. (1996, 10) is 395.01.
            if (pYil == 1996 & pAy == 9) sonuc = 400.11.KentDecimal();
            if (pYil == 1996 & pAy == 10) sonuc = 395.01.KentDecimal();
            if (pYil == 1996 & pAy == 11) sonuc = 389.51.KentDecimal();
            if (pYil == 1996 & pAy == 12) sonuc = 384.41.KentDecimal();
            // Through 1997 the values fall every month, from 380.51 to 319.41. The monthly steps
            // range from 3.40, between June and July, to 6.70, between October and November.
            if (pYil == 1997 & pAy == 1) sonuc = 380.51.KentDecimal();
            if (pYil == 1997 & pAy == 2) sonuc = 374.91.KentDecimal();
            if (pYil == 1997 & pAy == 3) sonuc = 368.71.KentDecimal();
            if (pYil == 1997 & pAy == 4) sonuc = 362.71.KentDecimal();
            if (pYil == 1997 & pAy == 5) sonuc = 357.21.KentDecimal();
            if (pYil == 1997 & pAy == 6) sonuc = 352.01.KentDecimal();
            if (pYil == 1997 & pAy == 7) sonuc = 348.61.KentDecimal();
            if (pYil == 1997 & pAy == 8) sonuc = 343.31.KentDecimal();
            if (pYil == 1997 & pAy == 9) sonuc = 338.01.KentDecimal();
            if (pYil == 1997 & pAy == 10) sonuc = 331.71.KentDecimal();
            if (pYil == 1997 & pAy == 11) sonuc = 325.01.KentDecimal();
            if (pYil == 1997 & pAy == 12) sonuc = 319.41.KentDecimal();
            // (1998, 1) gives 314.01. Dividing it by the (1980, 1) value gives 314.01 / 1181.41 ≈
            // 0.266, which shows how far the coefficients fall across the first eighteen years of
            // the table.
            if (pYil == 1998 & pAy == 1) sonuc = 314.01.KentDecimal();
            if (pYil == 1998 & pAy == 2) sonuc = 307.51.KentDecimal();
            if (pYil == 1998 & pAy == 3) sonuc = 302.91.KentDecimal();
            if (pYil == 1998 & pAy == 4) sonuc = 298.91.KentDecimal();
            if (pYil == 1998 & pAy == 5) sonuc = 294.91.KentDecimal();
            if (pYil == 1998 & pAy == 6) sonuc = 291.61.KentDecimal();
            if (pYil == 1998 & pAy == 7) sonuc = 290.01.KentDecimal();
            if (pYil == 1998 & pAy == 8) sonuc = 287.51.KentDecimal();
            if (pYil == 1998 & pAy == 9) sonuc = 285.11.KentDecimal();
            if (pYil == 1998 & pAy == 10) sonuc = 279.81.KentDecimal();
            if (pYil == 1998 & pAy == 11) sonuc = 275.71.KentDecimal();
            if (pYil == 1998 & pAy == 12) sonuc = 272.31.KentDecimal();
            // The 1999 block runs from 269.81 down to 226.51, with each month lower than the last.
            // Within 1999, a debt from an earlier month always gets a larger coefficient than one
            // from a later month.
            if (pYil == 1999 & pAy == 1) sonuc = 269.81.KentDecimal();
            if (pYil == 1999 & pAy == 2) sonuc = 266.21.KentDecimal();
            if (pYil == 1999 & pAy == 3) sonuc = 262.81.KentDecimal();
            if (pYil == 1999 & pAy == 4) sonuc = 258.81.KentDecimal();
            if (pYil == 1999 & pAy == 5) sonuc = 253.51.KentDecimal();
            if (pYil == 1999 & pAy == 6) sonuc = 250.31.KentDecimal();
            if (pYil == 1999 & pAy == 7) sonuc = 248.51.KentDecimal();
            if (pYil == 1999 & pAy == 8) sonuc = 244.51.KentDecimal();
            if (pYil == 1999 & pAy == 9) sonuc = 241.21.KentDecimal();
            if (pYil == 1999 & pAy == 10) sonuc = 235.31.KentDecimal();
            if (pYil == 1999 & pAy == 11) sonuc = 230.61.KentDecimal();
            if (pYil == 1999 & pAy == 12) sonuc = 226.51.KentDecimal();
            // From (1980, 1) to (2000, 1) the value falls from 1181.41 to 219.71, so the January
            // 1980 coefficient is about 5.38 times the January 2000 one.
            if (pYil == 2000 & pAy == 1) sonuc = 219.71.KentDecimal();
            if (pYil == 2000 & pAy == 2) sonuc = 213.91.KentDecimal();
            if (pYil == 2000 & pAy == 3) sonuc = 209.81.KentDecimal();
            if (pYil == 2000 & pAy == 4) sonuc = 206.71.KentDecimal();
            if (pYil == 2000 & pAy == 5) sonuc = 204.31.KentDecimal();
            if (pYil == 2000 & pAy == 6) sonuc = 202.61.KentDecimal();
            // In mid-2000 the steps shrink: (2000, 6) is 202.61, (2000, 7) is 202.31 and (2000, 8)
            // is 201.31, moves of 0.30 and then 1.00.
            if (pYil == 2000 & pAy == 7) sonuc = 202.31.KentDecimal();
            if (pYil == 2000 & pAy == 8) sonuc = 201.31.KentDecimal();
            if (pYil == 2000 & pAy == 9) sonuc = 200.41.KentDecimal();
            if (pYil == 2000 & pAy == 10) sonuc = 198.11.KentDecimal();
            if (pYil == 2000 & pAy == 11) sonuc = 195.31.KentDecimal();
            if (pYil == 2000 & pAy == 12) sonuc = 192.91.KentDecimal();
            if (pYil == 2001 & pAy == 1) sonuc = 191.01.KentDecimal();
            if (pYil == 2001 & pAy == 2) sonuc = 188.71.KentDecimal();
            if (pYil == 2001 & pAy == 3) sonuc = 186.11.KentDecimal();
            // Between (2001, 3) at 186.11 and (2001, 4) at 176.01 the value drops 10.10. It then
            // drops another 14.40 to (2001, 5) at 161.61, so these two months together remove
            // 24.50.
            if (pYil == 2001 & pAy == 4) sonuc = 176.01.KentDecimal();
            if (pYil == 2001 & pAy == 5) sonuc = 161.61.KentDecimal();
            if (pYil == 2001 & pAy == 6) sonuc = 155.31.KentDecimal();
            if (pYil == 2001 & pAy == 7) sonuc = 152.41.KentDecimal();
            if (pYil == 2001 & pAy == 8) sonuc = 149.11.KentDecimal();
            if (pYil == 2001 & pAy == 9) sonuc = 145.61.KentDecimal();
            if (pYil == 2001 & pAy == 10) sonuc = 140.21.KentDecimal();
            if (pYil == 2001 & pAy == 11) sonuc = 133.51.KentDecimal();
            if (pYil == 2001 & pAy == 12) sonuc = 129.31.KentDecimal();
            // (2002, 1) gives 125.21, and by (2002, 12) the value is 100.51, which is still above
            // 100.
            if (pYil == 2002 & pAy == 1) sonuc = 125.21.KentDecimal();
            if (pYil == 2002 & pAy == 2) sonuc = 121.01.KentDecimal();
            if (pYil == 2002 & pAy == 3) sonuc = 118.41.KentDecimal();
            if (pYil == 2002 & pAy == 4) sonuc = 116.51.KentDecimal();
            if (pYil == 2002 & pAy == 5) sonuc = 114.71.KentDecimal();
            if (pYil == 2002 & pAy == 6) sonuc = 114.31.KentDecimal();
            if (pYil == 2002 & pAy == 7) sonuc = 113.11.KentDecimal();
            if (pYil == 2002 & pAy == 8) sonuc = 110.41.KentDecimal();
            if (pYil == 2002 & pAy == 9) sonuc = 108.31.KentDecimal();
            if (pYil == 2002 & pAy == 10) sonuc = 105.21.KentDecimal();
            if (pYil == 2002 & pAy == 11) sonuc = 102.11.KentDecimal();
            if (pYil == 2002 & pAy == 12) sonuc = 100.51.KentDecimal();
            // (2003, 1) at 97.91 is the first entry below 100, and every later entry stays below
            // 100. From here on the values have at most two digits before the decimal point.
            if (pYil == 2003 & pAy == 1) sonuc = 97.91.KentDecimal();
            if (pYil == 2003 & pAy == 2) sonuc = 92.31.KentDecimal();
            if (pYil == 2003 & pAy == 3) sonuc = 89.21.KentDecimal();
            if (pYil == 2003 & pAy == 4) sonuc = 86.01.KentDecimal();
            // From (2003, 5) at 84.21 the value rises four months running, through 84.81, 86.71
            // and 87.21, to 87.41 at (2003, 9). The value 86.71 appears at both (2003, 7) and
            // (2003, 11), so a coefficient cannot be mapped back to a single month.
            if (pYil == 2003 & pAy == 5) sonuc = 84.21.KentDecimal();
            if (pYil == 2003 & pAy == 6) sonuc = 84.81.KentDecimal();
            if (pYil == 2003 & pAy == 7) sonuc = 86.71.KentDecimal();
            if (pYil == 2003 & pAy == 8) sonuc = 87.21.KentDecimal();
            if (pYil == 2003 & pAy == 9) sonuc = 87.41.KentDecimal();
            if (pYil == 2003 & pAy == 10) sonuc = 87.31.KentDecimal();
            if (pYil == 2003 & pAy == 11) sonuc = 86.71.KentDecimal();
            if (pYil == 2003 & pAy == 12) sonuc = 85.01.KentDecimal();
            if (pYil == 2004 & pAy == 1) sonuc = 84.41.KentDecimal();
            if (pYil == 2004 & pAy == 2) sonuc = 81.81.KentDecimal();
            if (pYil == 2004 & pAy == 3) sonuc = 80.21.KentDecimal();
            if (pYil == 2004 & pAy == 4) sonuc = 78.11.KentDecimal();
            if (pYil == 2004 & pAy == 5) sonuc = 75.51.KentDecimal();
            // (2004, 5) and (2004, 6) both give 75.51, and (2004, 10) gives it again. Likewise,
            // 78.11 appears at both (2004, 4) and (2004, 8). Repeated values are fine, because
            // only the year and month pairs have to be unique, not the coefficients.
            if (pYil == 2004 & pAy == 6) sonuc = 75.51.KentDecimal();
            if (pYil == 2004 & pAy == 7) sonuc = 76.61.KentDecimal();
            if (pYil == 2004 & pAy == 8) sonuc = 78.11.KentDecimal();
            if (pYil == 2004 & pAy == 9) sonuc = 77.31.KentDecimal();
            if (pYil == 2004 & pAy == 10) sonuc = 75.51.KentDecimal();
            if (pYil == 2004 & pAy == 11) sonuc = 72.31.KentDecimal();
            if (pYil == 2004 & pAy == 12) sonuc = 71.51.KentDecimal();
            // From 2005 on, the values carry two independent decimal places; for example, 2005/2
            // is 71.82. Before this point, every value ends in .x1. Any rounding applied to the
            // result must keep both decimals, or these entries will change.
            if (pYil == 2005 & pAy == 1) sonuc = 71.41.KentDecimal();
            if (pYil == 2005 & pAy == 2) sonuc = 71.82.KentDecimal();
            if (pYil == 2005 & pAy == 3) sonuc = 71.71.KentDecimal();
            // From (2005, 3) at 71.71 to (2005, 4) at 70.45 the drop is 1.26, a step that needs
            // both decimal places to express.
            if (pYil == 2005 & pAy == 4) sonuc = 70.45.KentDecimal();
            if (pYil == 2005 & pAy == 5) sonuc = 69.24.KentDecimal();
            if (pYil == 2005 & pAy == 6) sonuc = 69.04.KentDecimal();
            if (pYil == 2005 & pAy == 7) sonuc = 69.52.KentDecimal();
            // (2005, 8) at 70.26 is higher than both (2005, 7) at 69.52 and (2005, 9) at 69.22.
            // Within 2005, a later month does not always have the smaller coefficient.
            if (pYil == 2005 & pAy == 8) sonuc = 70.26.KentDecimal();
            if (pYil == 2005 & pAy == 9) sonuc = 69.22.KentDecimal();
            if (pYil == 2005 & pAy == 10) sonuc = 68.44.KentDecimal();
            if (pYil == 2005 & pAy == 11) sonuc = 67.76.KentDecimal();
            if (pYil == 2005 & pAy == 12) sonuc = 68.71.KentDecimal();
            // (2006, 1) at 68.75 is above both (2005, 12) at 68.71 and (2005, 11) at 67.76. The
            // value can rise across a year boundary as well as inside a year.
            if (pYil == 2006 & pAy == 1) sonuc = 68.75.KentDecimal();
            if (pYil == 2006 & pAy == 2) sonuc = 66.79.KentDecimal();
            if (pYil == 2006 & pAy == 3) sonuc = 66.53.KentDecimal();
            if (pYil == 2006 & pAy == 4) sonuc = 66.28.KentDecimal();
            if (pYil == 2006 & pAy == 5) sonuc = 64.34.KentDecimal();
            if (pYil == 2006 & pAy == 6) sonuc = 61.57.KentDecimal();
            // From (2006, 6) at 61.57 to (2006, 7) at 57.55 the value drops 4.02, the largest
            // monthly step in 2006.
            if (pYil == 2006 & pAy == 7) sonuc = 57.55.KentDecimal();
            if (pYil == 2006 & pAy == 8) sonuc = 56.69.KentDecimal();
            if (pYil == 2006 & pAy == 9) sonuc = 57.44.KentDecimal();
            if (pYil == 2006 & pAy == 10) sonuc = 57.67.KentDecimal();
            if (pYil == 2006 & pAy == 11) sonuc = 57.22.KentDecimal();
            if (pYil == 2006 & pAy == 12) sonuc = 57.51.KentDecimal();
            // In early 2007 the values barely move: (2007, 1) is 57.63 and (2007, 2) is 57.68,
            // which is 0.05 higher.
            if (pYil == 2007 & pAy == 1) sonuc = 57.63.KentDecimal();
            if (pYil == 2007 & pAy == 2) sonuc = 57.68.KentDecimal();
            if (pYil == 2007 & pAy == 3) sonuc = 56.73.KentDecimal();
            if (pYil == 2007 & pAy == 4) sonuc = 55.76.KentDecimal();
            if (pYil == 2007 & pAy == 5) sonuc = 54.96.KentDecimal();
            if (pYil == 2007 & pAy == 6) sonuc = 54.57.KentDecimal();
            if (pYil == 2007 & pAy == 7) sonuc = 54.68.KentDecimal();
            if (pYil == 2007 & pAy == 8) sonuc = 54.62.KentDecimal();
            if (pYil == 2007 & pAy == 9) sonuc = 53.77.KentDecimal();
            if (pYil == 2007 & pAy == 10) sonuc = 52.75.KentDecimal();
            if (pYil == 2007 & pAy == 11) sonuc = 52.88.KentDecimal();
            if (pYil == 2007 & pAy == 12) sonuc = 51.99.KentDecimal();
            // The year 2008 starts at 51.84, then falls for seven months in a row to the 37.50 low
            // at (2008, 8).
            if (pYil == 2008 & pAy == 1) sonuc = 51.84.KentDecimal();
            if (pYil == 2008 & pAy == 2) sonuc = 51.42.KentDecimal();
            if (pYil == 2008 & pAy == 3) sonuc = 48.86.KentDecimal();
            if (pYil == 2008 & pAy == 4) sonuc = 45.69.KentDecimal();
            // From (2008, 4) at 45.69 to (2008, 5) at 41.19 the value drops 4.50.
            if (pYil == 2008 & pAy == 5) sonuc = 41.19.KentDecimal();
            if (pYil == 2008 & pAy == 6) sonuc = 39.07.KentDecimal();
            if (pYil == 2008 & pAy == 7) sonuc = 38.75.KentDecimal();
            // A literal such as 37.5 or 40.2 has only one written decimal. It is a distinct value
            // and is not shorthand for a truncated two-decimal figure; 37.5 means 37.50.
            if (pYil == 2008 & pAy == 8) sonuc = 37.5.KentDecimal();
            // After the (2008, 8) low, the value climbs to 39.84 and then to 40.74 at (2008, 10).
            // It dips to 40.17 and ends the year at 40.20, which is written 40.2.
            if (pYil == 2008 & pAy == 9) sonuc = 39.84.KentDecimal();
            if (pYil == 2008 & pAy == 10) sonuc = 40.74.KentDecimal();
            if (pYil == 2008 & pAy == 11) sonuc = 40.17.KentDecimal();
            if (pYil == 2008 & pAy == 12) sonuc = 40.2.KentDecimal();
            // (2009, 1) at 43.74 is higher than every 2008 entry from May onward. A January 2009
            // debt therefore gets a larger coefficient than a debt from mid or late 2008.
            if (pYil == 2009 & pAy == 1) sonuc = 43.74.KentDecimal();
            if (pYil == 2009 & pAy == 2) sonuc = 43.51.KentDecimal();
            if (pYil == 2009 & pAy == 3) sonuc = 42.34.KentDecimal();
            if (pYil == 2009 & pAy == 4) sonuc = 42.05.KentDecimal();
            if (pYil == 2009 & pAy == 5) sonuc = 41.4.KentDecimal();
            if (pYil == 2009 & pAy == 6) sonuc = 41.45.KentDecimal();
            if (pYil == 2009 & pAy == 7) sonuc = 40.51.KentDecimal();
            if (pYil == 2009 & pAy == 8) sonuc = 41.22.KentDecimal();
            if (pYil == 2009 & pAy == 9) sonuc = 40.8.KentDecimal();
            if (pYil == 2009 & pAy == 10) sonuc = 40.18.KentDecimal();
            if (pYil == 2009 & pAy == 11) sonuc = 39.9.KentDecimal();
            if (pYil == 2009 & pAy == 12) sonuc = 38.61.KentDecimal();
            // The year 2010 begins at 37.95, below the 38.61 that closes 2009.
            if (pYil == 2010 & pAy == 1) sonuc = 37.95.KentDecimal();
            if (pYil == 2010 & pAy == 2) sonuc = 37.37.KentDecimal();
            if (pYil == 2010 & pAy == 3) sonuc = 35.71.KentDecimal();
            if (pYil == 2010 & pAy == 4) sonuc = 33.77.KentDecimal();
            // (2010, 5) at 31.42 sits between two higher values, 33.77 for April and 32.57 for
            // June, which makes it a local low inside 2010.
            if (pYil == 2010 & pAy == 5) sonuc = 31.42.KentDecimal();
            if (pYil == 2010 & pAy == 6) sonuc = 32.57.KentDecimal();
            if (pYil == 2010 & pAy == 7) sonuc = 33.07.KentDecimal();
            if (pYil == 2010 & pAy == 8) sonuc = 33.23.KentDecimal();
            if (pYil == 2010 & pAy == 9) sonuc = 32.08.KentDecimal();
            if (pYil == 2010 & pAy == 10) sonuc = 31.57.KentDecimal();
            if (pYil == 2010 & pAy == 11) sonuc = 30.36.KentDecimal();
            if (pYil == 2010 & pAy == 12) sonuc = 30.67.KentDecimal();
            if (pYil == 2011 & pAy == 1) sonuc = 29.36.KentDecimal();
            // The literal 27.0 is written with a trailing zero and is the same value as 27. The
            // entries 16.0 at (2012, 8) and 13.0 at (2013, 1) use the same form.
            if (pYil == 2011 & pAy == 2) sonuc = 27.0.KentDecimal();
            if (pYil == 2011 & pAy == 3) sonuc = 25.28.KentDecimal();
            if (pYil == 2011 & pAy == 4) sonuc = 24.06.KentDecimal();
            if (pYil == 2011 & pAy == 5) sonuc = 23.45.KentDecimal();
            if (pYil == 2011 & pAy == 6) sonuc = 23.3.KentDecimal();
            if (pYil == 2011 & pAy == 7) sonuc = 23.29.KentDecimal();
            if (pYil == 2011 & pAy == 8) sonuc = 23.32.KentDecimal();
            // From (2011, 8) at 23.32 to (2011, 9) at 21.56 the drop is 1.76. In the three months
            // before this drop, the value stayed between 23.29 and 23.45.
            if (pYil == 2011 & pAy == 9) sonuc = 21.56.KentDecimal();
            if (pYil == 2011 & pAy == 10) sonuc = 20.01.KentDecimal();
            if (pYil == 2011 & pAy == 11) sonuc = 18.41.KentDecimal();
            if (pYil == 2011 & pAy == 12) sonuc = 17.76.KentDecimal();
            // (2012, 1) at 16.76 is exactly 1.00 below (2011, 12) at 17.76.
            if (pYil == 2012 & pAy == 1) sonuc = 16.76.KentDecimal();
            if (pYil == 2012 & pAy == 2) sonuc = 16.38.KentDecimal();
            if (pYil == 2012 & pAy == 3) sonuc = 16.47.KentDecimal();
            if (pYil == 2012 & pAy == 4) sonuc = 16.11.KentDecimal();
            if (pYil == 2012 & pAy == 5) sonuc = 16.03.KentDecimal();
            if (pYil == 2012 & pAy == 6) sonuc = 15.5.KentDecimal();
            if (pYil == 2012 & pAy == 7) sonuc = 15.69.KentDecimal();
            if (pYil == 2012 & pAy == 8) sonuc = 16.0.KentDecimal();
            if (pYil == 2012 & pAy == 9) sonuc = 15.74.KentDecimal();
            if (pYil == 2012 & pAy == 10) sonuc = 14.71.KentDecimal();
            if (pYil == 2012 & pAy == 11) sonuc = 14.54.KentDecimal();
            // (2012, 12) at 12.88 is lower than (2013, 1) at 13.0, so the value rises by 0.12
            // across this year boundary. The step from (2013, 4) at 12.5 to (2013, 5) at 13.01 is
            // another rise, of 0.51, inside 2013.
            if (pYil == 2012 & pAy == 12) sonuc = 12.88.KentDecimal();
            if (pYil == 2013 & pAy == 1) sonuc = 13.0.KentDecimal();
            if (pYil == 2013 & pAy == 2) sonuc = 13.18.KentDecimal();
            if (pYil == 2013 & pAy == 3) sonuc = 13.31.KentDecimal();
            if (pYil == 2013 & pAy == 4) sonuc = 12.5.KentDecimal();
            if (pYil == 2013 & pAy == 5) sonuc = 13.01.KentDecimal();
            if (pYil == 2013 & pAy == 6) sonuc = 12.01.KentDecimal();
            // (2013, 7) at 10.55 is the last entry above 10. From (2013, 8) at 9.56 onward, every
            // value is below 10.
            if (pYil == 2013 & pAy == 7) sonuc = 10.55.KentDecimal();
            if (pYil == 2013 & pAy == 8) sonuc = 9.56.KentDecimal();
            if (pYil == 2013 & pAy == 9) sonuc = 9.52.KentDecimal();
            if (pYil == 2013 & pAy == 10) sonuc = 8.64.KentDecimal();
            if (pYil == 2013 & pAy == 11) sonuc = 7.95.KentDecimal();
            if (pYil == 2013 & pAy == 12) sonuc = 7.33.KentDecimal();
            // The last year is partial: 2014 has months 1 to 9 only. A 2014 debt dated October to
            // December returns 0, just like any year after 2014.
            if (pYil == 2014 & pAy == 1) sonuc = 6.22.KentDecimal();
            // From (2014, 1) at 6.22 to (2014, 2) at 2.90 the value more than halves. By (2014, 4)
            // it has fallen below 1 for the first time, to 0.78.
            if (pYil == 2014 & pAy == 2) sonuc = 2.9.KentDecimal();
            if (pYil == 2014 & pAy == 3) sonuc = 1.52.KentDecimal();
            if (pYil == 2014 & pAy == 4) sonuc = 0.78.KentDecimal();
            if (pYil == 2014 & pAy == 5) sonuc = 0.69.KentDecimal();
            // The small values here rise again after their lowest point: 2014/5 is 0.69, 2014/6 is
            // 1.21 and 2014/7 is 1.15. This shows again that month order does not imply
            // coefficient order.
            if (pYil == 2014 & pAy == 6) sonuc = 1.21.KentDecimal();
            if (pYil == 2014 & pAy == 7) sonuc = 1.15.KentDecimal();
            // (2014, 8) at 0.42 is exactly twice the final (2014, 9) value of 0.21.
            if (pYil == 2014 & pAy == 8) sonuc = 0.42.KentDecimal();
            // This is the final valid entry: (2014, 9) returns 0.21. Every later period falls
            // through to the zero result.
            if (pYil == 2014 & pAy == 9) sonuc = 0.21.KentDecimal();


            // At most one line above can have matched. The return value is therefore either that
            // single coefficient or the initial 0.
            return sonuc;
        }
    } 

}
