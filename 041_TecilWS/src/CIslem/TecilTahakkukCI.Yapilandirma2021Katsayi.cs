/*
 * Maps a calendar year and month to a fixed decimal factor using two levels of switch: the outer
 * switch picks the year and the inner switch picks the month. The table runs from January 1980 to
 * June 2021. Each result is a numeric literal passed through Kent.Common.ObjeDonustur.KentDecimal.
 * Values mostly fall over time, with scattered rises, from 1208.74 in January 1980 down to 0.35 in
 * June 2021. A pair with no matching case keeps the local's starting value of zero, so any date
 * outside the table gives zero. The method reads and writes no field of the partial class, so no
 * call order or shared state affects it.
 */
namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {
        #region Operations

        /// <summary>
        /// Returns the factor for year pYil and month pAy, where pAy is 1 for January through 12
        /// for December. Neither argument is checked. A year before 1980 or after 2021, a month
        /// outside 1–12, or a 2021 month after June matches no case and returns zero without
        /// throwing. For example, (1995, 7) returns the value built from 495.24, while (2021, 7)
        /// and (2010, 13) both return 0. The table holds 498 entries: twelve for each of the 41
        /// years from 1980 to 2020, and six for 2021.
        /// </summary>
        public decimal Yapilandirma2021Katsayi(int pYil, int pAy)
        {
            // new decimal() is decimal zero, and it is the fallback result. Every matching case
            // overwrites it, and no table entry is zero (the smallest is 0.35). A zero return
            // therefore always means the year and month pair had no case, never a real table
            // value.
            decimal toplamAmountToPay = new decimal();

            // The outer switch matches whole four-digit years only. A two-digit year such as 95
            // matches nothing and returns zero instead of being read as 1995. Negative or very
            // large integers behave the same way.
            switch (pYil)
            {
                // 1980 holds the largest values in the table. It starts at 1208.74 in January, the
                // largest value any call can return, and falls every month to 1140.54 in December,
                // a drop of 68.20 over the year. The biggest step inside the year is from February
                // (1199.54) to March (1170.24), a fall of 29.30.
                case 1980:
                    // Like every inner switch in this method, this one has no default case. A
                    // month below 1 or above 12 leaves the zero in place, and the break after the
                    // block still leaves the outer switch.
                    switch (pAy)
                    {
                        case 1:
                            // Each case assigns and then breaks. C# rejects falling from one
                            // non-empty case into the next, so deleting a break stops the build
                            // rather than silently merging two months.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1208.74);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1199.54);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1170.24);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1165.84);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1162.34);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1159.44);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1156.64);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1156.44);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1154.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1151.44);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1144.34);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1140.54);
                            break;
                    };
                    // This break ends the year case after the inner switch has run, whether or not
                    // a month matched. Nothing later in the method touches the value, so the
                    // result is fixed at this point.
                    break;
                // 1981 continues from December 1980's 1140.54 down to 1137.44 in January, a step
                // of 3.10. April (1131.44) and May (1132.24) are both higher than March (1130.64),
                // so code that assumes a later month never has a larger factor does not hold here.
                // December ends at 1115.84, 21.60 below January.
                case 1981:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1137.44);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1132.84);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1130.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1131.44);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1132.24);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1130.04);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1123.64);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1123.44);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1122.34);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1119.44);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1117.84);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1115.84);
                            break;
                    };
                    break;
                // 1982 falls in every month, from 1114.14 in January to 1092.14 in December. The
                // monthly steps range from 0.80 (October 1093.94 to November 1093.14) to 3.70
                // (February 1110.54 to March 1106.84). January is 1.70 below December 1981's
                // 1115.84.
                case 1982:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1114.14);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1110.54);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1106.84);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1103.54);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1101.64);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1100.34);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1098.94);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1096.94);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1095.04);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1093.94);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1093.14);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1092.14);
                            break;
                    };
                    break;
                // 1983 begins at 1091.54, only 0.60 below December 1982. It then drops 9.50 to
                // 1082.04 in February, the largest step of the year, and keeps falling every month
                // to 1061.34 in December, 30.20 below January.
                case 1983:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1091.54);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1082.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1079.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1078.04);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1076.64);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1074.94);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1073.64);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1072.44);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1070.34);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1068.24);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1065.44);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1061.34);
                            break;
                    };
                    break;
                // 1984 starts at 1056.94, 4.40 below December 1983, and falls to 1026.44 by July,
                // including an 8.30 drop from April (1046.34) to May (1038.04). August then rises
                // 0.70 to 1027.14 before the fall resumes to 1014.64 in December.
                case 1984:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1056.94);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1053.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1049.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1046.34);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1038.04);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1031.14);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1026.44);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1027.14);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1023.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1021.64);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1018.34);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1014.64);
                            break;
                    };
                    break;
                // In 1985, April (998.14) is the first entry below 1000; January is 1012.94. June
                // is 993.64 and July rises 1.30 to 994.94, the only rise this year. From August
                // the value falls to 981.84 in December.
                case 1985:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1012.94);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1008.14);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1003.44);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(998.14);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(995.84);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(993.64);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(994.94);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(994.44);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(992.64);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(989.94);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(984.94);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(981.84);
                            break;
                    };
                    break;
                // 1986 falls in every month, from 979.94 in January to 958.54 in December, a total
                // of 21.40. The smallest step is 0.20, from August (966.34) to September (966.14).
                case 1986:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(979.94);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(975.44);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(973.44);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(972.14);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(970.14);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(968.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(967.54);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(966.34);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(966.14);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(963.94);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(960.04);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(958.54);
                            break;
                    };
                    break;
                // 1987 falls in every month, from 957.64 to 927.54, a total of 30.10. The largest
                // step inside the year is 4.80, from May (945.74) to June (940.94). Across the
                // year boundary, January 1988 is 10.80 lower, so neighbouring months in different
                // years can differ more than any pair inside this year.
                case 1987:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(957.64);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(954.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(951.84);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(948.34);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(945.74);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(940.94);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(940.44);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(938.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(935.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(933.84);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(930.34);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(927.54);
                            break;
                    };
                    break;
                // 1988 falls in every month, from 916.74 in January to 866.74 in December, exactly
                // 50.00 lower. The largest step inside the year is 6.10, from October (878.14) to
                // November (872.04).
                case 1988:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(916.74);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(909.84);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(903.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(896.64);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(891.84);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(889.74);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(887.14);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(884.94);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(881.84);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(878.14);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(872.04);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(866.74);
                            break;
                    };
                    break;
                // 1989 starts at 862.44, 4.30 below December 1988. It drops 7.70 to 854.74 in
                // February and keeps falling every month to 812.64 in December, 49.80 below
                // January.
                case 1989:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(862.44);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(854.74);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(849.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(847.34);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(842.84);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(839.04);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(832.74);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(827.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(824.64);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(820.44);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(816.14);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(812.64);
                            break;
                    };
                    break;
                // 1990 falls in every month, from 809.34 (3.30 below December 1989) to 769.24 in
                // December, a total of 40.10. The steepest step inside the year is 5.30, from
                // September (783.24) to October (777.94).
                case 1990:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(809.34);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(802.94);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(797.44);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(793.84);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(790.74);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(788.44);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(787.04);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(785.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(783.24);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(777.94);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(773.04);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(769.24);
                            break;
                    };
                    break;
                // 1991 falls in every month, from 766.64 in January (2.60 below December 1990) to
                // 723.54 in December, a total of 43.10. The largest step is 5.40, from April
                // (751.84) to May (746.44).
                case 1991:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(766.64);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(762.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(756.74);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(751.84);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(746.44);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(743.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(742.14);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(739.94);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(735.24);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(730.84);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(727.34);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(723.54);
                            break;
                    };
                    break;
                // 1992 starts at 719.14 and drops 11.00 to 708.14 in February. It then falls every
                // month, by as little as 0.20 from June (695.74) to July (695.54), down to 673.64
                // in December.
                case 1992:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(719.14);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(708.14);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(702.94);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(698.64);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(696.44);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(695.74);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(695.54);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(693.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(688.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(682.64);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(677.14);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(673.64);
                            break;
                    };
                    break;
                // 1993 falls in every month, from 670.04 in January (3.60 below December 1992) to
                // 624.74 in December, a total of 45.30. The largest step is 6.40, from November
                // (631.14) to December.
                case 1993:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(670.04);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(665.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(659.84);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(655.04);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(652.44);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(649.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(647.24);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(642.54);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(638.74);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(634.74);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(631.14);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(624.74);
                            break;
                    };
                    break;
                // 1994 has the largest step between consecutive entries anywhere in the table.
                // April is 597.94 and May is 565.14, a drop of 32.80. April is also the first
                // entry below 600. The year starts at 621.84, falls 10.10 from February to March,
                // and ends at 531.94 with no rises.
                case 1994:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(621.84);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(616.54);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(606.44);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(597.94);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(565.14);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(556.14);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(554.24);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(553.34);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(550.64);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(545.24);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(538.34);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(531.94);
                            break;
                    };
                    break;
                // 1995 starts 8.30 below December 1994 at 523.64 and falls in every month to
                // 476.44 in December, a total of 47.20. Small steps such as June (496.54) to July
                // (495.24) sit beside larger ones such as September (489.94) to October (485.14).
                case 1995:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(523.64);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(515.24);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(508.24);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(502.14);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(498.24);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(496.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(495.24);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(492.84);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(489.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(485.14);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(480.74);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(476.44);
                            break;
                    };
                    break;
                // 1996 starts at 472.34, 4.10 below December 1995, and drops 9.80 to 462.54 in
                // February. It then falls every month to 412.94 in December, 59.40 below January.
                case 1996:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(472.34);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(462.54);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(456.74);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(449.74);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(441.64);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(437.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(434.84);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(432.44);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(428.64);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(423.54);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(418.04);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(412.94);
                            break;
                    };
                    break;
                // 1997 falls in every month, from 409.04 in January to 347.94 in December, a total
                // of 61.10. The largest step is 6.70, from October (360.24) to November (353.54).
                case 1997:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(409.04);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(403.44);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(397.24);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(391.24);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(385.74);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(380.54);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(377.14);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(371.84);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(366.54);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(360.24);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(353.54);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(347.94);
                            break;
                    };
                    break;
                // 1998 falls in every month, from 342.54 in January (5.40 below December 1997) to
                // 300.84 in December, a total of 41.70. March, April and May fall by exactly 4.00
                // each (331.44, 327.44, 323.44).
                case 1998:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(342.54);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(336.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(331.44);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(327.44);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(323.44);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(320.14);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(318.54);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(316.04);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(313.64);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(308.34);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(304.24);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(300.84);
                            break;
                    };
                    break;
                // January 1999, at 298.34, is the first entry below 300. The year falls every
                // month to 255.04 in December, a total of 43.30. The largest step is 5.90, from
                // September (269.74) to October (263.84).
                case 1999:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(298.34);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(294.74);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(291.34);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(287.34);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(282.04);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(278.84);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(277.04);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(273.04);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(269.74);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(263.84);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(259.14);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(255.04);
                            break;
                    };
                    break;
                // 2000 starts at 248.24, 6.80 below December 1999, and falls every month to
                // 221.44, a total of 26.80. The steps slow mid-year: June (231.14) to July
                // (230.84) is only 0.30.
                case 2000:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(248.24);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(242.44);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(238.34);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(235.24);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(232.84);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(231.14);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(230.84);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(229.84);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(228.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(226.64);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(223.84);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(221.44);
                            break;
                    };
                    break;
                // 2001 starts at 219.54 and drops 10.10 from March (214.64) to April (204.54). It
                // then drops 14.40 from April to May (190.14), the second-largest fall inside any
                // year after 1994's May step. The fall continues every month to 157.84 in
                // December, 61.70 below January.
                case 2001:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(219.54);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(217.24);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(214.64);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(204.54);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(190.14);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(183.84);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(180.94);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(177.64);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(174.14);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(168.74);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(162.04);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(157.84);
                            break;
                    };
                    break;
                // 2002 falls in every month, from 153.74 in January (4.10 below December 2001) to
                // 129.04 in December, a total of 24.70. The smallest step is 0.40, from May
                // (143.24) to June (142.84).
                case 2002:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(153.74);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(149.54);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(146.94);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(145.04);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(143.24);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(142.84);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(141.64);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(138.94);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(136.84);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(133.74);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(130.64);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(129.04);
                            break;
                    };
                    break;
                // 2003 falls to 112.74 in May, then rises every month through September: 113.34,
                // 115.24, 115.74 and 115.94. From October it falls again to 113.54 in December.
                // July and November share the value 115.24. The table is therefore not ordered by
                // value, and a search that assumes it is would pick wrong months.
                case 2003:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(126.44);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(120.84);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(117.74);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(114.54);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(112.74);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(113.34);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(115.24);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(115.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(115.94);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(115.84);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(115.24);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(113.54);
                            break;
                    };
                    break;
                // 2004 has several months with the same value. May, June and October all give
                // 104.04, and April and August both give 106.64. A reverse lookup from a factor to
                // a date cannot be unique. The year runs from 112.94 in January to 100.04 in
                // December.
                case 2004:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(112.94);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(110.34);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(108.74);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(106.64);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(104.04);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(104.04);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(105.14);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(106.64);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(105.84);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(104.04);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(100.84);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(100.04);
                            break;
                    };
                    break;
                // January 2005 (99.94) is the first entry below 100, but February goes back up to
                // 100.35. This year also rises in July, August and December. From February 2005
                // on, the literals no longer all end in 4 at the second decimal place, as every
                // earlier entry does.
                case 2005:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(99.94);
                            break;
                        case 2:
                            // At 100.35, February is 0.41 above January's 99.94 and is the last
                            // entry in the table at or above 100.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(100.35);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(100.24);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(98.98);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(97.77);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(97.57);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(98.05);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(98.79);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(97.75);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(96.97);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(96.29);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(97.24);
                            break;
                    };
                    break;
                // 2006 starts at 97.28, 0.04 above December 2005, and falls to 85.22 by August,
                // including a 4.02 drop from June (90.1) to July (86.08). September (85.97),
                // October (86.2) and December (86.04) are each higher than the month before.
                case 2006:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(97.28);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(95.32);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(95.06);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(94.81);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(92.87);
                            break;
                        case 6:
                            // The literal 90.1 has a single decimal digit. Several later entries,
                            // such as 86.2, 83.1 and 67.6, have one digit as well, while their
                            // neighbours have two.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(90.1);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(86.08);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(85.22);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(85.97);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(86.2);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(85.75);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(86.04);
                            break;
                    };
                    break;
                // 2007 rises in January (86.16, up from December 2006's 86.04) and again in
                // February (86.21). It falls through June (83.1), rises slightly in July (83.21),
                // and rises in November (81.41 after October's 81.28). It ends at 80.52.
                case 2007:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(86.16);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(86.21);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(85.26);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(84.29);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(83.49);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(83.1);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(83.21);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(83.15);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(82.3);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(81.28);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(81.41);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(80.52);
                            break;
                    };
                    break;
                // 2008 falls from 80.37 to 66.03 by August, with a 4.50 drop from April (74.22) to
                // May (69.72). It then rises 2.34 to 68.37 in September and 69.27 in October, dips
                // to 68.7 in November, and ends at 68.73 in December.
                case 2008:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(80.37);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(79.95);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(77.39);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(74.22);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.72);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(67.6);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(67.28);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(66.03);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(68.37);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.27);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(68.7);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(68.73);
                            break;
                    };
                    break;
                // January 2009 (72.27) is 3.54 above December 2008 (68.73), the largest rise
                // between consecutive entries in the table. The year then mostly falls, with small
                // rises in June (69.98 after 69.93) and August (69.75 after 69.04), ending at
                // 67.14.
                case 2009:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(72.27);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(72.04);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(70.87);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(70.58);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.93);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.98);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.04);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.75);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(69.33);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(68.71);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(68.43);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(67.14);
                            break;
                    };
                    break;
                // May 2010 (59.95) is the first entry below 60. June (61.1), July (61.6) and
                // August (61.76) climb back above it. The value then falls to 58.89 in November
                // before December rises to 59.2.
                case 2010:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(66.48);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(65.9);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(64.24);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(62.3);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(59.95);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(61.1);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(61.6);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(61.76);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(60.61);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(60.1);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(58.89);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(59.2);
                            break;
                    };
                    break;
                // 2011 falls from 57.89 to 51.82 in July. The June-to-July change is only 0.01
                // (51.83 to 51.82), and August rises 0.03 to 51.85. After that it falls steadily
                // to 46.29 in December.
                case 2011:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(57.89);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(55.53);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(53.81);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(52.59);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(51.98);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(51.83);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(51.82);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(51.85);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(50.09);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(48.54);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(46.94);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(46.29);
                            break;
                    };
                    break;
                // 2012 runs from 45.29 in January to 42.71 in December. March (45) is above
                // February (44.91), and July (45.52) and August (45.83) rise above June's 44.03
                // before the fall resumes.
                case 2012:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(45.29);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.91);
                            break;
                        case 3:
                            // The literal 45 has no decimal point, so it is an int rather than a
                            // double. Which form of KentDecimal receives it depends on that
                            // method's signature, not on this table.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(45);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.64);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.56);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.03);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(45.52);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(45.83);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(45.57);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.54);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(44.37);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(42.71);
                            break;
                    };
                    break;
                // 2013 rises through its first three months: 42.83, 43.01 and 43.14, all above
                // December 2012's 42.71. It dips to 42.33 in April and rises to 42.84 in May. From
                // June it falls every month to 37.16 in December.
                case 2013:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(42.83);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(43.01);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(43.14);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(42.33);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(42.84);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(41.84);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(40.38);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(39.39);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(39.35);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(38.47);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(37.78);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(37.16);
                            break;
                    };
                    break;
                // 2014 drops 3.32 from January (36.05) to February (32.73), the largest step
                // inside this year. June (31.04) rises above May's 30.52, and December (29.03)
                // rises above November's 28.06, the lowest value of the year.
                case 2014:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(36.05);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(32.73);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(31.35);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(30.61);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(30.52);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(31.04);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(30.98);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(30.25);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(29.83);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(28.98);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(28.06);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(29.03);
                            break;
                    };
                    break;
                // 2015 starts above December 2014 at 29.79. It rises again in August (24.74 after
                // 24.42), November (22.43 after 22.23) and December (23.85). October's 22.23 is
                // the year's lowest value, so the last month is not the smallest.
                case 2015:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(29.79);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(29.46);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(28.26);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(27.21);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(25.78);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(24.67);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(24.42);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(24.74);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(23.76);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(22.23);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(22.43);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(23.85);
                            break;
                    };
                    break;
                // 2016 rises in January (24.18) and March (23.83), then falls every month.
                // November (19.6) and December (19.25) are the first entries that equal 0.35 times
                // the number of months left through June 2021: 56 and 55 months give 19.6 and
                // 19.25.
                case 2016:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(24.18);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(23.63);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(23.83);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(23.43);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(22.91);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(21.43);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(21.02);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(20.81);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(20.73);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(20.44);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(19.6);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(19.25);
                            break;
                    };
                    break;
                // From 2017 on, every month is exactly 0.35 below the previous one. Each value
                // equals 0.35 times the count of months from that month through June 2021,
                // inclusive. January 2017 has 54 such months, and 54 × 0.35 = 18.9. December has
                // 43, giving 15.05.
                case 2017:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(18.9);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(18.55);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(18.2);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(17.85);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(17.5);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(17.15);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(16.8);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(16.45);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(16.1);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(15.75);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(15.4);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(15.05);
                            break;
                    };
                    break;
                // 2018 continues the 0.35 steps. January has 42 months through June 2021 inclusive
                // (12 + 12 + 12 + 6), giving 14.7, and December has 31, giving 10.85. An entry
                // that breaks this count would stand out against its neighbours.
                case 2018:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(14.7);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(14.35);
                            break;
                        case 3:
                            // The literal 14 has no decimal point, so it is an int. It still
                            // equals 0.35 × 40, fitting the monthly count for March 2018.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(14);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(13.65);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(13.3);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(12.95);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(12.6);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(12.25);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(11.9);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(11.55);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(11.2);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(10.85);
                            break;
                    };
                    break;
                // 2019 follows the same rule. January has 30 months through June 2021 inclusive,
                // giving 10.5, and December has 19, giving 6.65. Each step in between is exactly
                // 0.35.
                case 2019:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(10.5);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(10.15);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(9.8);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(9.45);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(9.1);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(8.75);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(8.4);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(8.05);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(7.7);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(7.35);
                            break;
                        case 11:
                            // The literal 7 has no decimal point and is an int. It matches 0.35 ×
                            // 20 for the 20 months from November 2019 through June 2021.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(7);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(6.65);
                            break;
                    };
                    break;
                // In 2020, January has 18 months through June 2021 inclusive, giving 6.3, and
                // December has 7, giving 2.45. Each month in between drops by exactly 0.35.
                case 2020:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(6.3);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(5.95);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(5.6);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(5.25);
                            break;
                        case 5:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(4.9);
                            break;
                        case 6:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(4.55);
                            break;
                        case 7:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(4.2);
                            break;
                        case 8:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(3.85);
                            break;
                        case 9:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(3.5);
                            break;
                        case 10:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(3.15);
                            break;
                        case 11:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(2.8);
                            break;
                        case 12:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(2.45);
                            break;
                    };
                    break;
                // 2021 has only six month cases, January (2.1 = 0.35 × 6) through June (0.35 =
                // 0.35 × 1). July through December match nothing and return zero. The value drops
                // to zero after June rather than shrinking further, which is the same zero an
                // out-of-range year gets.
                case 2021:
                    switch (pAy)
                    {
                        case 1:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(2.1);
                            break;
                        case 2:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1.75);
                            break;
                        case 3:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1.4);
                            break;
                        case 4:
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(1.05);
                            break;
                        case 5:
                            // May gives 0.7, or 0.35 × 2 for May and June 2021.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(0.7);
                            break;
                        case 6:
                            // June 2021 gives 0.35, the smallest value in the table and the last
                            // date with an entry.
                            toplamAmountToPay = Kent.Common.ObjeDonustur.KentDecimal(0.35);
                            break;
                    };
                    break;
            };
            // Returns either the matched table entry or the starting zero. No rounding or scaling
            // happens here, so the caller receives exactly what KentDecimal produced from the
            // literal.
            return toplamAmountToPay;
        }

        #endregion Operations
    }
}
