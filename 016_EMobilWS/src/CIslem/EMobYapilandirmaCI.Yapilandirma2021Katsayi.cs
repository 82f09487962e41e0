/*
 * Maps a year and month to a fixed decimal coefficient held in a hard-coded table of nested
 * if/else-if chains, with one block per year from 1980 to 2021 and one branch per month inside
 * each block. Yapilandirma2021Katsayi, part of the partial class EMobYapilandirmaCI, is the only
 * member here; it reads no fields, and its only call is ObjeDonustur.KentDecimal on the chosen
 * literal. Control passes from the year chain to that year's month chain and then straight to the
 * return, so at most one literal is converted per call. Entries broadly decrease from 1209.79 for
 * January 1980 to 0.35 for September 2021, though some months are higher than the month before.
 */
using Kent;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Net.Mime;
using System.Net.Mail;
using EMobil.Lib.Enum;
using EMobil.Lib;

namespace EMobil.WS.CIslem
{
    public partial class EMobYapilandirmaCI
    {

        #region 2021 katsayı
        /// <summary>
        /// Gets the coefficient for month pAy of year pYil by testing the year first and then the
        /// month, each in a chain of equality checks with no final else. Neither argument is
        /// range-checked, so zero, negative or out-of-table values simply match nothing. Example:
        /// (1994, 5) passes the year tests up to 1994, then the month tests up to 5, and returns
        /// the result of ObjeDonustur.KentDecimal(566.19). The result depends only on the two
        /// arguments and on ObjeDonustur.KentDecimal.
        /// </summary>
        public decimal Yapilandirma2021Katsayi(int pYil,int pAy)
        {
            // dKatsayi is assigned at most once below; if no year and month branch matches, this
            // 0.00M is the value the method returns.
            decimal dKatsayi = 0.00M;
            // Years are tested in ascending order from 1980 to 2021, with one block each. A year
            // matches at most one block, so the order affects only how many comparisons run, not
            // the result. A year with no block, such as 1979 or 2022, leaves the result at zero.
            // Adding a year means adding another else-if block with its own month chain.
            if(pYil == 1980)
            {
                // The 1980 values fall every month, from 1209.79 in January, the largest value in
                // the table, to 1141.59 in December. A pAy outside 1 to 12 matches none of these
                // branches, and because there is no trailing else the result stays at the initial
                // 0.00M; the same holds in every year block below.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1209.79); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1200.59); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1171.29); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(1166.89); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1163.39); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1160.49); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1157.69); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(1157.49); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(1155.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(1152.49); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(1145.39); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(1141.59); }
            }
            else if (pYil == 1981)
            {
                // 1981 starts at 1138.49, below December 1980, but the sequence does not fall
                // every month: April (1132.49) and May (1133.29) are each higher than the month
                // before. Code that searches or interpolates these values must not assume they
                // decrease month by month.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1138.49); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1133.89); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1131.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(1132.49); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1133.29); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1131.09); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1124.69); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(1124.49); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(1123.39); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(1120.49); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(1118.89); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(1116.89); }
            }
            else if (pYil == 1982)
            {
                // 1982 falls every month, from 1115.19 to 1093.19, a total drop of 22.00 over the
                // year. Month-to-month steps range from 0.80 (October to November) to 3.70
                // (February to March).
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1115.19); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1111.59); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1107.89); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(1104.59); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1102.69); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1101.39); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1099.99); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(1097.99); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(1096.09); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(1094.99); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(1094.19); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(1093.19); }
            }
            else if (pYil == 1983)
            {
                // 1983 opens at 1092.59, only 0.60 below December 1982, then drops 9.50 to 1083.09
                // in February, and after that keeps falling to 1062.39 in December.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1092.59); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1083.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1080.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(1079.09); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1077.69); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1075.99); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1074.69); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(1073.49); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(1071.39); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(1069.29); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(1066.49); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(1062.39); }
            }
            else if (pYil == 1984)
            {
                // 1984 runs from 1057.99 to 1015.69. August (1028.19) is 0.70 higher than July
                // (1027.49), the only rise within this year, so (1984, 8) returns a larger value
                // than (1984, 7).
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1057.99); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1054.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1050.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(1047.39); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1039.09); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1032.19); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1027.49); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(1028.19); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(1024.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(1022.69); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(1019.39); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(1015.69); }
            }
            else if (pYil == 1985)
            {
                // 1985 crosses below 1000 in April, where March's 1004.49 gives way to 999.19.
                // July (995.99) is 1.30 above June (994.69), the one rise this year, and December
                // ends at 982.89.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(1013.99); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(1009.19); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(1004.49); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(999.19); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(996.89); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(994.69); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(995.99); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(995.49); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(993.69); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(990.99); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(985.99); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(982.89); }
            }
            else if (pYil == 1986)
            {
                // 1986 falls every month, from 980.99 to 959.59. September's 967.19 is only 0.20
                // below August's 967.39, the smallest step in this year.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(980.99); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(976.49); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(974.49); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(973.19); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(971.19); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(969.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(968.59); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(967.39); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(967.19); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(964.99); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(961.09); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(959.59); }
            }
            else if (pYil == 1987)
            {
                // 1987 falls every month, from 958.69 to 928.59, a drop of 30.10. The largest
                // single step is June's 4.80, from 946.79 to 941.99.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(958.69); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(955.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(952.89); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(949.39); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(946.79); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(941.99); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(941.49); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(939.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(936.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(934.89); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(931.39); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(928.59); }
            }
            else if (pYil == 1988)
            {
                // 1988 opens at 917.79, 10.80 below December 1987, and falls every month to
                // 867.79, so the whole year spans 50.00.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(917.79); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(910.89); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(904.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(897.69); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(892.89); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(890.79); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(888.19); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(885.99); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(882.89); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(879.19); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(873.09); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(867.79); }
            }
            else if (pYil == 1989)
            {
                // 1989 falls every month, from 863.49 to 813.69. Example: (1989, 7) fails the
                // month tests for 1 to 6 and returns the result for 833.79, which is 6.30 below
                // June's 840.09.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(863.49); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(855.79); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(850.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(848.39); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(843.89); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(840.09); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(833.79); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(828.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(825.69); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(821.49); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(817.19); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(813.69); }
            }
            else if (pYil == 1990)
            {
                // 1990 falls every month, from 810.39 to 770.29. The drop from September (784.29)
                // to October (778.99) is 5.30, larger than the June-to-September steps of 1.30 to
                // 2.50.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(810.39); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(803.99); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(798.49); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(794.89); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(791.79); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(789.49); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(788.09); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(786.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(784.29); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(778.99); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(774.09); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(770.29); }
            }
            else if (pYil == 1991)
            {
                // 1991 falls every month, from 767.69 to 724.59, a total drop of 43.10, with no
                // month repeated or rising.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(767.69); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(763.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(757.79); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(752.89); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(747.49); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(744.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(743.19); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(740.99); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(736.29); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(731.89); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(728.39); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(724.59); }
            }
            else if (pYil == 1992)
            {
                // 1992 opens at 720.19 and drops 11.00 to 709.19 in February, then keeps falling
                // to 674.69. The June-to-July step is only 0.20 (696.79 to 696.59).
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(720.19); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(709.19); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(703.99); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(699.69); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(697.49); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(696.79); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(696.59); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(694.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(689.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(683.69); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(678.19); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(674.69); }
            }
            else if (pYil == 1993)
            {
                // 1993 falls every month, from 671.09 to 625.79. The last step, from November's
                // 632.19 to December's 625.79, is 6.40, the largest in the year.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(671.09); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(666.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(660.89); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(656.09); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(653.49); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(650.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(648.29); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(643.59); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(639.79); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(635.79); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(632.19); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(625.79); }
            }
            else if (pYil == 1994)
            {
                // 1994 holds the largest drop between consecutive months anywhere in the table:
                // April's 598.99 to May's 566.19, a fall of 32.80. Otherwise the year falls
                // steadily, from 622.89 to 532.99.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(622.89); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(617.59); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(607.49); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(598.99); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(566.19); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(557.19); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(555.29); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(554.39); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(551.69); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(546.29); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(539.39); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(532.99); }
            }
            else if (pYil == 1995)
            {
                // 1995 falls every month, from 524.69 to 477.49. The value first drops below 500
                // in May, going from 503.19 in April to 499.29.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(524.69); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(516.29); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(509.29); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(503.19); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(499.29); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(497.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(496.29); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(493.89); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(490.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(486.19); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(481.79); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(477.49); }
            }
            else if (pYil == 1996)
            {
                // 1996 falls every month, from 473.39 to 413.99, a drop of 59.40 in all. The
                // February step of 9.80 (473.39 to 463.59) is the largest of the year.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(473.39); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(463.59); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(457.79); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(450.79); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(442.69); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(438.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(435.89); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(433.49); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(429.69); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(424.59); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(419.09); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(413.99); }
            }
            else if (pYil == 1997)
            {
                // 1997 falls every month, from 410.09 to 348.99, and crosses below 400 in March at
                // 398.29. Monthly steps stay between 3.40 and 6.70.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(410.09); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(404.49); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(398.29); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(392.29); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(386.79); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(381.59); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(378.19); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(372.89); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(367.59); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(361.29); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(354.59); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(348.99); }
            }
            else if (pYil == 1998)
            {
                // 1998 falls every month, from 343.59 to 301.89. Example: (1998, 10) returns the
                // result for 309.39, which is 5.30 below September's 314.69.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(343.59); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(337.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(332.49); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(328.49); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(324.49); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(321.19); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(319.59); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(317.09); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(314.69); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(309.39); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(305.29); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(301.89); }
            }
            else if (pYil == 1999)
            {
                // 1999 falls every month, from 299.39, already below 300, to 256.09. December 1999
                // sits 6.80 above January 2000.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(299.39); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(295.79); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(292.39); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(288.39); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(283.09); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(279.89); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(278.09); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(274.09); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(270.79); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(264.89); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(260.19); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(256.09); }
            }
            else if (pYil == 2000)
            {
                // 2000 falls every month, from 249.29 to 222.49. The mid-year steps are small;
                // June to July is only 0.30 (232.19 to 231.89).
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(249.29); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(243.49); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(239.39); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(236.29); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(233.89); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(232.19); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(231.89); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(230.89); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(229.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(227.69); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(224.89); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(222.49); }
            }
            else if (pYil == 2001)
            {
                // 2001 has two large drops in a row: March's 215.69 to April's 205.59 (10.10),
                // then April to May's 191.19 (14.40). The year ends at 158.89, which is 61.70
                // below January's 220.59.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(220.59); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(218.29); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(215.69); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(205.59); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(191.19); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(184.89); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(181.99); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(178.69); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(175.19); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(169.79); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(163.09); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(158.89); }
            }
            else if (pYil == 2002)
            {
                // 2002 falls every month, from 154.79 to 130.09. June's 143.89 is only 0.40 below
                // May's 144.29.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(154.79); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(150.59); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(147.99); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(146.09); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(144.29); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(143.89); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(142.69); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(139.99); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(137.89); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(134.79); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(131.69); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(130.09); }
            }
            else if (pYil == 2003)
            {
                // 2003 falls from 127.49 to a low of 113.79 in May, then rises for four months to
                // 116.99 in September before falling again to 114.59 in December. Because of this,
                // (2003, 5) returns a smaller value than (2003, 9).
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(127.49); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(121.89); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(118.79); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(115.59); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(113.79); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(114.39); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(116.29); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(116.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(116.99); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(116.89); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(116.29); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(114.59); }
            }
            else if (pYil == 2004)
            {
                // 2004 repeats a value: May, June and October all hold 105.09, so a value from
                // this table does not identify a single month. August's 107.69 also equals
                // April's. The year ends at 101.09.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(113.99); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(111.39); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(109.79); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(107.69); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(105.09); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(105.09); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(106.19); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(107.69); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(106.89); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(105.09); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(101.89); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(101.09); }
            }
            else if (pYil == 2005)
            {
                // In 2005, February's 101.40 is above January's 100.99. The first value below 100
                // is May's 98.82. July, August and December each rise above the month before, and
                // the year ends at 98.29.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(100.99); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(101.40); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(101.29); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(100.03); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(98.82); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(98.62); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(99.10); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(99.84); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(98.80); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(98.02); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(97.34); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(98.29); }
            }
            else if (pYil == 2006)
            {
                // 2006 opens at 98.33, slightly above December 2005's 98.29, and falls to 86.27 in
                // August. It then moves up and down: 87.02 in September, 87.25 in October, 86.80
                // in November and 87.09 in December.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(98.33); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(96.37); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(96.11); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(95.86); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(93.92); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(91.15); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(87.13); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(86.27); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(87.02); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(87.25); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(86.80); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(87.09); }
            }
            else if (pYil == 2007)
            {
                // 2007 stays between 81.57 and 87.26, with February as its peak. July (84.26) and
                // November (82.46) are each above the month before, so month order and value order
                // differ here too.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(87.21); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(87.26); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(86.31); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(85.34); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(84.54); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(84.15); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(84.26); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(84.20); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(83.35); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(82.33); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(82.46); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(81.57); }
            }
            else if (pYil == 2008)
            {
                // 2008 falls from 81.42 to 67.08 in August, including a 4.50 drop from April's
                // 75.27 to May's 70.77. It then climbs to 70.32 in October and ends at 69.78.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(81.42); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(81.00); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(78.44); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(75.27); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(70.77); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(68.65); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(68.33); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(67.08); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(69.42); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(70.32); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(69.75); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(69.78); }
            }
            else if (pYil == 2009)
            {
                // 2009 opens at 73.32, which is 3.54 above December 2008. August is written as
                // 70.8 rather than 70.80; both literals are the same double, so the result is the
                // same. June (71.03) and August each rise above the month before.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(73.32); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(73.09); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(71.92); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(71.63); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(70.98); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(71.03); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(70.09); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(70.8); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(70.38); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(69.76); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(69.48); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(68.19); }
            }
            else if (pYil == 2010)
            {
                // 2010 falls to 61.00 in May, rises through June, July and August to 62.81, falls
                // again to 59.94 in November and ends slightly higher, at 60.25.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(67.53); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(66.95); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(65.29); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(63.35); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(61.00); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(62.15); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(62.65); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(62.81); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(61.66); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(61.15); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(59.94); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(60.25); }
            }
            else if (pYil == 2011)
            {
                // 2011 falls from 58.94 to 47.34. August's 52.90 is 0.03 above July's 52.87, the
                // only rise in this year.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(58.94); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(56.58); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(54.86); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(53.64); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(53.03); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(52.88); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(52.87); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(52.90); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(51.14); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(49.59); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(47.99); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(47.34); }
            }
            else if (pYil == 2012)
            {
                // 2012 stays between 43.76 and 46.88. March, July and August each rise above the
                // month before, with August as the high point, and December's 43.76 is the year's
                // lowest value.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(46.34); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(45.96); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(46.05); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(45.69); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(45.61); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(45.08); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(46.57); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(46.88); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(46.62); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(45.59); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(45.42); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(43.76); }
            }
            else if (pYil == 2013)
            {
                // 2013 opens above December 2012 (43.88 against 43.76), rises to 44.19 in March,
                // dips to 43.38 in April and rises to 43.89 in May. From there it falls every
                // month to 38.21.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(43.88); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(44.06); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(44.19); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(43.38); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(43.89); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(42.89); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(41.43); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(40.44); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(40.40); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(39.52); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(38.83); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(38.21); }
            }
            else if (pYil == 2014)
            {
                // 2014 drops 3.32 from January's 37.10 to February's 33.78, the largest step of
                // the year. June (32.09) and December (30.08) each rise above the month before,
                // and November's 29.11 is the year's lowest value.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(37.10); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(33.78); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(32.40); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(31.66); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(31.57); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(32.09); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(32.03); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(31.30); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(30.88); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(30.03); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(29.11); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(30.08); }
            }
            else if (pYil == 2015)
            {
                // 2015 opens at 30.84, above December 2014, and falls to 23.28 in October. It then
                // rises to 23.48 in November and 24.90 in December, and August's 25.79 also rises
                // above July's 25.47.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(30.84); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(30.51); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(29.31); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(28.26); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(26.83); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(25.72); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(25.47); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(25.79); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(24.81); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(23.28); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(23.48); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(24.90); }
            }
            else if (pYil == 2016)
            {
                // 2016 falls from 25.23 to 20.30, with one rise in March (24.88 after 24.68).
                // November's 20.65 equals 59 × 0.35, and from there every later entry is exactly
                // 0.35 below the one before, through September 2021.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(25.23); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(24.68); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(24.88); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(24.48); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(23.96); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(22.48); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(22.07); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(21.86); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(21.78); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(21.49); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(20.65); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(20.30); }
            }
            else if (pYil == 2017)
            {
                // Each 2017 value is 0.35 below the previous month, from 19.95 to 16.10. From here
                // to the end, the value equals 0.35 times the number of months from the given
                // month through September 2021, counting both; for (2017, 1) that is 57 months,
                // and 57 × 0.35 = 19.95.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(19.95); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(19.60); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(19.25); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(18.90); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(18.55); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(18.20); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(17.85); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(17.50); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(17.15); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(16.80); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(16.45); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(16.10); }
            }
            else if (pYil == 2018)
            {
                // 2018 keeps the 0.35 step, going from 15.75 to 11.90, so the next January is 4.20
                // lower than this one. Example: (2018, 6) counts 40 months through September 2021,
                // and 40 × 0.35 = 14.00, the value stored here.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(15.75); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(15.40); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(15.05); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(14.70); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(14.35); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(14.00); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(13.65); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(13.30); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(12.95); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(12.60); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(12.25); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(11.90); }
            }
            else if (pYil == 2019)
            {
                // 2019 runs from 11.55 to 7.70 in 0.35 steps. Example: (2019, 6) counts 7 + 12 + 9
                // = 28 months through September 2021, and 28 × 0.35 = 9.80, matching this branch.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(11.55); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(11.20); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(10.85); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(10.50); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(10.15); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(9.80); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(9.45); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(9.10); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(8.75); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(8.40); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(8.05); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(7.70); }
            }
            else if (pYil == 2020)
            {
                // 2020 runs from 7.35 to 3.50 in 0.35 steps. For (2020, 12), the count is 10
                // months through September 2021, giving 10 × 0.35 = 3.50.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(7.35); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(7.00); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(6.65); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(6.30); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(5.95); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(5.60); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(5.25); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(4.90); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(4.55); }
                else if (pAy == 10) { dKatsayi = ObjeDonustur.KentDecimal(4.20); }
                else if (pAy == 11) { dKatsayi = ObjeDonustur.KentDecimal(3.85); }
                else if (pAy == 12) { dKatsayi = ObjeDonustur.KentDecimal(3.50); }
            }
            else if (pYil == 2021)
            {
                // 2021 has branches only for January to September, ending at 0.35 in September,
                // the smallest value in the table. A call with (2021, 10), (2021, 11) or (2021,
                // 12) matches none of them and returns 0.00M, the same as a year outside the
                // table.
                if (pAy == 1) { dKatsayi = ObjeDonustur.KentDecimal(3.15); }
                else if (pAy == 2) { dKatsayi = ObjeDonustur.KentDecimal(2.80); }
                else if (pAy == 3) { dKatsayi = ObjeDonustur.KentDecimal(2.45); }
                else if (pAy == 4) { dKatsayi = ObjeDonustur.KentDecimal(2.10); }
                else if (pAy == 5) { dKatsayi = ObjeDonustur.KentDecimal(1.75); }
                else if (pAy == 6) { dKatsayi = ObjeDonustur.KentDecimal(1.40); }
                else if (pAy == 7) { dKatsayi = ObjeDonustur.KentDecimal(1.05); }
                else if (pAy == 8) { dKatsayi = ObjeDonustur.KentDecimal(0.70); }
                else if (pAy == 9) { dKatsayi = ObjeDonustur.KentDecimal(0.35); }
            }
       
            // The result is either one stored entry or the initial zero. Every stored entry is at
            // least 0.35, so a caller can tell an unknown year or month apart by checking whether
            // the value is greater than zero.
            return dKatsayi;
        }
        #endregion
    }
}
