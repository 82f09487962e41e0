/*
 * Looks up a fixed decimal coefficient for a year and a month through two nested switches, the
 * outer on the year and the inner on the month. The part of the partial EMobYapilandirmaCI class
 * shown here holds only that one method and uses no instance state, so callers need no setup and
 * no call order. Every hit passes a literal to ObjeDonustur.KentDecimal from Kent.Common, which is
 * the only use of this using directive. The table has 492 entries, twelve for each of the 41
 * years, and a miss at either level returns the preset 0.
 */
using Kent.Common;

namespace EMobil.WS.CIslem
{
    public partial class EMobYapilandirmaCI
    {
         #region ENFLASYON KATSAYILARI

        /// <summary>
        /// Returns the coefficient for month pAy of year pYil. pAy is 1-based, with January as 1,
        /// the same numbering DateTime.Month uses. Only years 1980 to 2020 with months 1 to 12 have
        /// entries. Every other pair returns 0, including month 0, month 13, negative numbers and
        /// any year after 2020. The method reads no fields and changes nothing, so the same pair
        /// always gives the same value.
        /// </summary>
        public decimal Yapilandirma2020Katsayi(int pYil, int pAy)
        {
            // This zero is the result whenever no case below matches. No entry in the table is
            // zero; the smallest is 0.35 for December 2020. A caller can therefore take 0 to mean
            // that no coefficient exists for the pair.
            decimal Deger = 0;
            // A year with no case falls straight through to the return with 0. Each added year
            // needs its own case covering all twelve months. A month left out of a year returns 0
            // and raises no error.
            switch (pYil)
            {
                // The values fall over the whole span, from 1206.64 in January 1980 to 0.35 in
                // December 2020, but not month by month. Several later months are higher than the
                // month before, so code must not treat the table as sorted or search it by order.
                case 1980:
                    // The month is matched exactly against 1 to 12. There is no default branch, so
                    // a month such as 0 or 13 in a listed year leaves this inner switch with Deger
                    // still 0, and the outer break then carries that 0 to the return. Every year
                    // below repeats this same shape.
                    switch (pAy)
                    {
                        case 1:
                            // Every literal here is a double and reaches the decimal result
                            // through ObjeDonustur.KentDecimal. Any change to how that helper
                            // converts therefore reaches every entry in the table.
                            Deger = ObjeDonustur.KentDecimal(1206.64);
                            break;
                        case 2:
                            // January 1980 (1206.64) is the only entry above 1200. February is
                            // 9.20 lower, and every other entry is lower still, so 1206.64 is the
                            // largest value any call can return.
                            Deger = ObjeDonustur.KentDecimal(1197.44);
                            break;
                        case 3:
                            // March 1980 drops 29.30 from February (1197.44 to 1168.14). Among
                            // steps between neighbouring months, only the May 1994 drop of 32.80
                            // is larger.
                            Deger = ObjeDonustur.KentDecimal(1168.14);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(1163.74);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(1160.24);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(1157.34);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(1154.54);
                            break;
                        case 8:
                            // August 1980 is only 0.20 below July (1154.54 to 1154.34), the
                            // smallest step of 1980.
                            Deger = ObjeDonustur.KentDecimal(1154.34);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1152.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(1149.34);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(1142.24);
                            break;
                        case 12:
                            // December 1980 closes the year 68.20 below January (1206.64 −
                            // 1138.44), after twelve strictly falling entries.
                            Deger = ObjeDonustur.KentDecimal(1138.44);
                            break;
                    }
                    // C# does not allow control to fall from one case section into the next, so
                    // every year case must end with a break like this one. A year added later
                    // needs the same break after its month switch.
                    break;
                case 1981:
                    switch (pAy)
                    {

                        case 1:
                            // January 1981 is 3.10 below December 1980 (1138.44 to 1135.34), so
                            // the fall carries on across the year boundary.
                            Deger = ObjeDonustur.KentDecimal(1135.34);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(1130.74);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(1128.54);
                            break;
                        // April 1981 (1129.34) is higher than March 1981 (1128.54), and May rises
                        // again to 1130.14. This is one of the places where the table goes up
                        // instead of down.
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(1129.34);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(1130.14);
                            break;
                        case 6:
                            // June 1981 (1127.94) is the first month after the April and May rise
                            // to fall back below March (1128.54). Over the year, January to
                            // December falls 21.60, from 1135.34 to 1113.74.
                            Deger = ObjeDonustur.KentDecimal(1127.94);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(1121.54);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(1121.34);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1120.24);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(1117.34);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(1115.74);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(1113.74);
                            break;
                    }
                    break;
                // Every 1982 month is lower than the one before. January (1112.04) is 1.70 below
                // December 1981, and the year ends at 1090.04, 22.00 below its own January; the
                // last step, November to December, is 1.00.
                case 1982:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(1112.04);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(1108.44);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(1104.74);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(1101.44);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(1099.54);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(1098.24);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(1096.84);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(1094.84);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1092.94);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(1091.84);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(1091.04);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(1090.04);
                            break;
                    }
                    break;
                case 1983:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(1089.44);
                            break;
                        case 2:
                            // February 1983 drops 9.50 from January (1089.44 to 1079.94), while
                            // December 1982 to January 1983 moves only 0.60. The rest of 1983
                            // falls in steps between 1.20 and 4.10 and ends 30.20 below January.
                            Deger = ObjeDonustur.KentDecimal(1079.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(1077.54);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(1075.94);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(1074.54);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(1072.84);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(1071.54);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(1070.34);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1068.24);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(1066.14);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(1063.34);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(1059.24);
                            break;
                    }
                    break;
                // 1984 starts 4.40 below December 1983 (1059.24 to 1054.84) and ends at 1012.54,
                // 42.30 below January and still above 1000.
                case 1984:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(1054.84);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(1050.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(1047.54);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(1044.24);
                            break;
                        case 5:
                            // May 1984 falls 8.30 from April (1044.24 to 1035.94), the largest
                            // step of 1984; June falls another 6.90.
                            Deger = ObjeDonustur.KentDecimal(1035.94);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(1029.04);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(1024.34);
                            break;
                        case 8:
                            // August 1984 (1025.04) is 0.70 above July (1024.34). September
                            // (1021.84) is the first later month that is below July again.
                            Deger = ObjeDonustur.KentDecimal(1025.04);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1021.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(1019.54);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(1016.24);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(1012.54);
                            break;
                    }
                    break;
                // 1985 opens at 1010.84, 1.70 below December 1984, and closes at 979.74, 31.10
                // below its own January.
                case 1985:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(1010.84);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(1006.04);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(1001.34);
                            break;
                        case 4:
                            // April 1985 (996.04) is the first entry below 1000, and March
                            // (1001.34) is the last above it. No later month goes back above 1000.
                            Deger = ObjeDonustur.KentDecimal(996.04);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(993.74);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(991.54);
                            break;
                        case 7:
                            // July 1985 (992.84) is 1.30 above June (991.54), and August (992.34)
                            // is still above June. September (990.54) is the first month after
                            // June to be lower than it.
                            Deger = ObjeDonustur.KentDecimal(992.84);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(992.34);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(990.54);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(987.84);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(982.84);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(979.74);
                            break;
                    }
                    break;
                // All of 1986 falls month by month, from 977.84 to 956.44, a span of 21.40.
                // January is 1.90 below December 1985. The smallest step is August to September,
                // 0.20 (964.24 to 964.04).
                case 1986:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(977.84);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(973.34);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(971.34);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(970.04);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(968.04);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(966.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(965.44);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(964.24);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(964.04);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(961.84);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(957.94);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(956.44);
                            break;
                    }
                    break;
                // 1987 also falls every month, from 955.54 to 925.44, a span of 30.10. January is
                // only 0.90 below December 1986.
                case 1987:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(955.54);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(951.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(949.74);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(946.24);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(943.64);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(938.84);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(938.34);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(936.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(933.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(931.74);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(928.24);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(925.44);
                            break;
                    }
                    break;
                // Over 1988 the entries fall strictly from 914.64 to 864.64, exactly 50.00 from
                // January to December.
                case 1988:
                    switch (pAy)
                    {
                        case 1:
                            // January 1988 is 10.80 below December 1987 (925.44 to 914.64). No
                            // other December-to-January step in the table is as large.
                            Deger = ObjeDonustur.KentDecimal(914.64);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(907.74);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(901.54);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(894.54);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(889.74);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(887.64);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(885.04);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(882.84);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(879.74);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(876.04);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(869.94);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(864.64);
                            break;
                    }
                    break;
                // 1989 falls strictly as well, from 860.34 to 810.54, a span of 49.80. Its largest
                // step is January to February, 7.70, and January is 4.30 below December 1988.
                case 1989:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(860.34);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(852.64);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(847.54);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(845.24);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(840.74);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(836.94);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(830.64);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(825.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(822.54);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(818.34);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(814.04);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(810.54);
                            break;
                    }
                    break;
                // 1990 runs from 807.24 down to 767.14, 40.10 in all, and January is 3.30 below
                // December 1989.
                case 1990:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(807.24);
                            break;
                        case 2:
                            // February 1990 (800.84) is the last entry above 800; March drops 5.50
                            // to 795.34.
                            Deger = ObjeDonustur.KentDecimal(800.84);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(795.34);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(791.74);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(788.64);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(786.34);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(784.94);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(783.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(781.14);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(775.84);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(770.94);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(767.14);
                            break;
                    }
                    break;
                // Every 1991 month is below the one before, from 764.54 to 721.44, a span of
                // 43.10. January is 2.60 below December 1990.
                case 1991:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(764.54);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(759.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(754.64);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(749.74);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(744.34);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(741.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(740.04);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(737.84);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(733.14);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(728.74);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(725.24);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(721.44);
                            break;
                    }
                    break;
                case 1992:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(717.04);
                            break;
                        case 2:
                            // February 1992 is 11.00 below January (717.04 to 706.04), the largest
                            // step of 1992; March falls 5.20 more.
                            Deger = ObjeDonustur.KentDecimal(706.04);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(700.84);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(696.54);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(694.34);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(693.64);
                            break;
                        case 7:
                            // July 1992 (693.44) is only 0.20 below June (693.64). The year ends
                            // at 671.54, 45.50 below January.
                            Deger = ObjeDonustur.KentDecimal(693.44);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(691.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(686.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(680.54);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(675.04);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(671.54);
                            break;
                    }
                    break;
                // 1993 falls strictly from 667.94 to 622.64, a span of 45.30, close to 1992's
                // 45.50. January is 3.60 below December 1992.
                case 1993:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(667.94);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(662.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(657.74);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(652.94);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(650.34);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(647.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(645.14);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(640.44);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(636.64);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(632.64);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(629.04);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(622.64);
                            break;
                    }
                    break;
                // 1994 has the widest span of any year in the table, 89.90, from 619.74 in January
                // to 529.84 in December. The 1980 span of 68.20 is the next widest.
                case 1994:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(619.74);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(614.44);
                            break;
                        case 3:
                            // March 1994 falls 10.10 from February (614.44 to 604.34), and April
                            // falls a further 8.50 before the larger May drop.
                            Deger = ObjeDonustur.KentDecimal(604.34);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(595.84);
                            break;
                        case 5:
                            // May 1994 is 32.8 below April (595.84 to 563.04), far more than the
                            // usual step of a few points. Before 2017 the gap between neighbouring
                            // months is uneven, so a month cannot be derived from its neighbours.
                            Deger = ObjeDonustur.KentDecimal(563.04);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(554.04);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(552.14);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(551.24);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(548.54);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(543.14);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(536.24);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(529.84);
                            break;
                    }
                    break;
                case 1995:
                    switch (pAy)
                    {
                        case 1:
                            // January 1995 is 8.30 below December 1994 (529.84 to 521.54), and
                            // February falls 8.40 more. 1995 ends at 474.34, 47.20 below January.
                            Deger = ObjeDonustur.KentDecimal(521.54);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(513.14);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(506.14);
                            break;
                        case 4:
                            // April 1995 (500.04) is the last entry above 500; May is 496.14.
                            Deger = ObjeDonustur.KentDecimal(500.04);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(496.14);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(494.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(493.14);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(490.74);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(487.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(483.04);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(478.64);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(474.34);
                            break;
                    }
                    break;
                // 1996 runs from 470.24 to 410.84, a span of 59.40. Its largest step is February,
                // 9.80 below January.
                case 1996:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(470.24);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(460.44);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(454.64);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(447.64);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(439.54);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(435.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(432.74);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(430.34);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(426.54);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(421.44);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(415.94);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(410.84);
                            break;
                    }
                    break;
                // 1997 falls every month, from 406.94 to 345.84, a span of 61.10. Its steps range
                // from 3.40 (June to July) to 6.70 (October to November).
                case 1997:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(406.94);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(401.34);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(395.14);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(389.14);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(383.64);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(378.44);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(375.04);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(369.74);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(364.44);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(358.14);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(351.44);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(345.84);
                            break;
                    }
                    break;
                case 1998:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(340.44);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(333.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(329.34);
                            break;
                        case 4:
                            // April and May 1998 each fall exactly 4.00, from 329.34 to 325.34 and
                            // then to 321.34.
                            Deger = ObjeDonustur.KentDecimal(325.34);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(321.34);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(318.04);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(316.44);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(313.94);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(311.54);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(306.24);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(302.14);
                            break;
                        case 12:
                            // December 1998 (298.74) is the first entry below 300. Over 1998 the
                            // values fall 41.70 from January's 340.44.
                            Deger = ObjeDonustur.KentDecimal(298.74);
                            break;
                    }
                    break;
                // 1999 falls strictly from 296.24 to 252.94, 43.30 in total. January is 2.50 below
                // December 1998.
                case 1999:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(296.24);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(292.64);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(289.24);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(285.24);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(279.94);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(276.74);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(274.94);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(270.94);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(267.64);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(261.74);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(257.04);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(252.94);
                            break;
                    }
                    break;
                case 2000:
                    switch (pAy)
                    {
                        case 1:
                            // January 2000 is 6.80 below December 1999 (252.94 to 246.14). After
                            // May the 2000 steps shrink: June to July moves only 0.30, and the
                            // year ends at 219.34, 26.80 below January.
                            Deger = ObjeDonustur.KentDecimal(246.14);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(240.34);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(236.24);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(233.14);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(230.74);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(229.04);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(228.74);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(227.74);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(226.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(224.54);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(221.74);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(219.34);
                            break;
                    }
                    break;
                // 2001 starts 1.90 below December 2000 and falls strictly to 155.74 in December,
                // 61.70 below January.
                case 2001:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(217.44);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(215.14);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(212.54);
                            break;
                        case 4:
                            // April 2001 drops 10.10 from March (212.54 to 202.44), and May drops
                            // 14.40 more to 188.04, the largest step between neighbouring months
                            // after May 1994. April is also the last entry above 200.
                            Deger = ObjeDonustur.KentDecimal(202.44);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(188.04);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(181.74);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(178.84);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(175.54);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(172.04);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(166.64);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(159.94);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(155.74);
                            break;
                    }
                    break;
                // 2002 falls strictly, from 151.64 to 126.94, a span of 24.70. January is 4.10
                // below December 2001.
                case 2002:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(151.64);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(147.44);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(144.84);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(142.94);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(141.14);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(140.74);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(139.54);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(136.84);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(134.74);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(131.64);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(128.54);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(126.94);
                            break;
                    }
                    break;
                case 2003:
                    switch (pAy)
                    {
                        case 1:
                            // January 2003 is 2.60 below December 2002, and 2003 ends at 111.44,
                            // 12.90 below its January. May (110.64) is the lowest value of the
                            // year.
                            Deger = ObjeDonustur.KentDecimal(124.34);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(118.74);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(115.64);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(112.44);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(110.64);
                            break;
                        // From June to September 2003 the values rise from 110.64 to 113.84 and
                        // only then start to fall again. A later entry can be larger than an
                        // earlier one of the same year.
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(111.24);
                            break;
                        case 7:
                            // July 2003 and November 2003 both hold 113.14, and October (113.74)
                            // is higher than both. Equal values therefore occur inside a single
                            // year as well as in neighbouring months.
                            Deger = ObjeDonustur.KentDecimal(113.14);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(113.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(113.84);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(113.74);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(113.14);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(111.44);
                            break;
                    }
                    break;
                case 2004:
                    switch (pAy)
                    {
                        case 1:
                            // January 2004 (110.84) is higher than May 2003 (110.64), so an entry
                            // can also exceed one from an earlier year. Across 2004 the values
                            // fall 12.90 from January to December, the same as across 2003.
                            Deger = ObjeDonustur.KentDecimal(110.84);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(108.24);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(106.64);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(104.54);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(101.94);
                            break;
                        // June 2004 repeats the May value (101.94), and October repeats it again.
                        // A coefficient therefore does not identify a single month.
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(101.94);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(103.04);
                            break;
                        case 8:
                            // August 2004 repeats April's 104.54, after a rise of 1.10 in July and
                            // 1.50 in August.
                            Deger = ObjeDonustur.KentDecimal(104.54);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(103.74);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(101.94);
                            break;
                        case 11:
                            // November 2004 (98.74) is the first entry below 100, 3.20 below
                            // October.
                            Deger = ObjeDonustur.KentDecimal(98.74);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(97.94);
                            break;
                    }
                    break;
                // 2005 starts only 0.10 below December 2004 (97.94 to 97.84), the smallest
                // December-to-January fall in the table. It ends at 95.14, 2.70 below its January.
                case 2005:
                    switch (pAy)
                    {
                        // Up to December 2004 every entry ends in 4 in the second decimal place.
                        // From January 2005 the last digit varies, so that pattern cannot be used
                        // to check entries of later years.
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(97.84);
                            break;
                        case 2:
                            // February 2005 (98.25) is above both January (97.84) and December
                            // 2004 (97.94), and it is the highest 2005 entry.
                            Deger = ObjeDonustur.KentDecimal(98.25);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(98.14);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(96.88);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(95.67);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(95.47);
                            break;
                        case 7:
                            // July 2005 rises 0.48 over June, and August rises another 0.74, to
                            // 96.69. The 2005 low comes later, in November (94.19).
                            Deger = ObjeDonustur.KentDecimal(95.95);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(96.69);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(95.65);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(94.87);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(94.19);
                            break;
                        case 12:
                            // December 2005 (95.14) is 0.95 above November (94.19), and January
                            // 2006 (95.18) is 0.04 higher again, so the rise crosses the year
                            // boundary.
                            Deger = ObjeDonustur.KentDecimal(95.14);
                            break;
                    }
                    break;
                case 2006:
                    switch (pAy)
                    {
                        case 1:
                            // January 2006 (95.18) is the highest 2006 entry; the year falls 11.24
                            // to December's 83.94.
                            Deger = ObjeDonustur.KentDecimal(95.18);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(93.22);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(92.96);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(92.71);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(90.77);
                            break;
                        case 6:
                            // 88 is written as an int literal. It is one of six in the table,
                            // together with 81, 59, 58, 14 and 7. C# binds these calls with an int
                            // argument, so the KentDecimal overload or conversion they reach is
                            // chosen apart from the one the double entries use.
                            Deger = ObjeDonustur.KentDecimal(88);
                            break;
                        case 7:
                            // July 2006 falls 4.02 from June (88 to 83.98), and August reaches
                            // 83.12, the 2006 low, before the values move up again.
                            Deger = ObjeDonustur.KentDecimal(83.98);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(83.12);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(83.87);
                            break;
                        case 10:
                            // October 2006 is written 84.1, the same number as 84.10; trailing
                            // zeros are left off throughout, as in 65.5, 63.8 and 17.5. It is 0.23
                            // above September and the highest 2006 value after June.
                            Deger = ObjeDonustur.KentDecimal(84.1);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(83.65);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(83.94);
                            break;
                    }
                    break;
                // 2007 ranges from 84.11 in February down to 78.42 in December, and December is
                // 5.64 below January.
                case 2007:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(84.06);
                            break;
                        case 2:
                            // February 2007 (84.11) is 0.05 above January. It is the highest 2007
                            // entry and is also above October 2006's 84.1.
                            Deger = ObjeDonustur.KentDecimal(84.11);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(83.16);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(82.19);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(81.39);
                            break;
                        case 6:
                            // June 2007 is the int literal 81. July then rises 0.11 to 81.11, and
                            // August eases to 81.05.
                            Deger = ObjeDonustur.KentDecimal(81);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(81.11);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(81.05);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(80.2);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(79.18);
                            break;
                        case 11:
                            // November 2007 (79.31) is 0.13 above October (79.18); December then
                            // falls to 78.42.
                            Deger = ObjeDonustur.KentDecimal(79.31);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(78.42);
                            break;
                    }
                    break;
                // 2008 opens only 0.15 below December 2007 (78.42 to 78.27). It ends at 66.63,
                // 11.64 below January, and its low of 63.93 comes in August.
                case 2008:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(78.27);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(77.85);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(75.29);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(72.12);
                            break;
                        case 5:
                            // May 2008 falls 4.50 from April (72.12 to 67.62), the largest step
                            // between neighbouring months from 2005 onward.
                            Deger = ObjeDonustur.KentDecimal(67.62);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(65.5);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(65.18);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(63.93);
                            break;
                        case 9:
                            // September 2008 (66.27) is above August (63.93), and the rise
                            // continues to 70.17 in January 2009.
                            Deger = ObjeDonustur.KentDecimal(66.27);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(67.17);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(66.6);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(66.63);
                            break;
                    }
                    break;
                case 2009:
                    switch (pAy)
                    {
                        case 1:
                            // January 2009 (70.17) is 3.54 above December 2008 and above every
                            // entry from May 2008 on. It is also the highest entry of 2009.
                            Deger = ObjeDonustur.KentDecimal(70.17);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(69.94);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(68.77);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(68.48);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(67.83);
                            break;
                        case 6:
                            // June 2009 (67.88) is 0.05 above May (67.83). August (67.65) later
                            // rises 0.71 above July (66.94).
                            Deger = ObjeDonustur.KentDecimal(67.88);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(66.94);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(67.65);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(67.23);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(66.61);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(66.33);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(65.04);
                            break;
                    }
                    break;
                // 2010 starts 0.66 below December 2009 (65.04 to 64.38) and ends at 57.1, 7.28
                // below January. Its lowest entry is November's 56.79.
                case 2010:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(64.38);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(63.8);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(62.14);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(60.2);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(57.85);
                            break;
                        case 6:
                            // June 2010 is the int literal 59, 1.15 above May's 57.85. July and
                            // August keep rising to 59.66 before September turns down.
                            Deger = ObjeDonustur.KentDecimal(59);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(59.5);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(59.66);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(58.51);
                            break;
                        case 10:
                            // October 2010 is the int literal 58. November falls to 56.79, and
                            // December rises again by 0.31.
                            Deger = ObjeDonustur.KentDecimal(58);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(56.79);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(57.1);
                            break;
                    }
                    break;
                // 2011 falls from 55.79 to 44.19, 11.60 in all. January is 1.31 below December
                // 2010.
                case 2011:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(55.79);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(53.43);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(51.71);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(50.49);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(49.88);
                            break;
                        case 6:
                            // June, July and August 2011 lie within 0.03 of each other (49.73,
                            // 49.72, 49.75), and August is the highest of the three; September
                            // then drops 1.76.
                            Deger = ObjeDonustur.KentDecimal(49.73);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(49.72);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(49.75);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(47.99);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(46.44);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(44.84);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(44.19);
                            break;
                    }
                    break;
                // 2012 spans only 2.58 from January (43.19) to December (40.61), but it moves
                // further than that within the year.
                case 2012:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(43.19);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(42.81);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(42.9);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(42.54);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(42.46);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(41.93);
                            break;
                        case 7:
                            // July 2012 (43.42) rises 1.49 over June and passes January's 43.19.
                            // August (43.73) is the highest 2012 entry.
                            Deger = ObjeDonustur.KentDecimal(43.42);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(43.73);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(43.47);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(42.44);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(42.27);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(40.61);
                            break;
                    }
                    break;
                // 2013 spans 5.67 from January (40.73) to December (35.06).
                case 2013:
                    switch (pAy)
                    {
                        case 1:
                            // January 2013 (40.73) is 0.12 above December 2012 (40.61). February
                            // and March keep rising to 41.04, the 2013 high.
                            Deger = ObjeDonustur.KentDecimal(40.73);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(40.91);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(41.04);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(40.23);
                            break;
                        case 5:
                            // May 2013 (40.74) is 0.51 above April and 0.01 above January. From
                            // June the year falls every month to 35.06.
                            Deger = ObjeDonustur.KentDecimal(40.74);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(39.74);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(38.28);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(37.29);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(37.25);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(36.37);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(35.68);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(35.06);
                            break;
                    }
                    break;
                // 2014 opens 1.11 below December 2013 (35.06 to 33.95) and ends at 26.93, 7.02
                // below January.
                case 2014:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(33.95);
                            break;
                        case 2:
                            // February 2014 falls 3.32 from January (33.95 to 30.63), the largest
                            // 2014 step.
                            Deger = ObjeDonustur.KentDecimal(30.63);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(29.25);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(28.51);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(28.42);
                            break;
                        case 6:
                            // June 2014 (28.94) is 0.52 above May, and July (28.88) is still above
                            // May.
                            Deger = ObjeDonustur.KentDecimal(28.94);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(28.88);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(28.15);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(27.73);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(26.88);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(25.96);
                            break;
                        case 12:
                            // December 2014 (26.93) is 0.97 above November (25.96), and January
                            // 2015 climbs another 0.76.
                            Deger = ObjeDonustur.KentDecimal(26.93);
                            break;
                    }
                    break;
                // 2015 runs from 27.69 in January to 21.75 in December, 5.94 lower, but its lowest
                // entry is October's 20.13.
                case 2015:
                    switch (pAy)
                    {
                        case 1:
                            // January 2015 (27.69) is above October to December 2014 but below
                            // September 2014's 27.73.
                            Deger = ObjeDonustur.KentDecimal(27.69);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(27.36);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(26.16);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(25.11);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(23.68);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(22.57);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(22.32);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(22.64);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(21.66);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(20.13);
                            break;
                        case 11:
                            // November 2015 (20.33) begins a run of rises from October's 20.13
                            // low: 20.33, then 21.75 in December and 22.08 in January 2016.
                            Deger = ObjeDonustur.KentDecimal(20.33);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(21.75);
                            break;
                    }
                    break;
                case 2016:
                    switch (pAy)
                    {
                        case 1:
                            // January 2016 (22.08) is the highest 2016 entry and 0.33 above
                            // December 2015; December 2016 ends 4.93 lower.
                            Deger = ObjeDonustur.KentDecimal(22.08);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(21.53);
                            break;
                        case 3:
                            // March 2016 (21.73) rises 0.20 over February. From April the year
                            // falls every month to December.
                            Deger = ObjeDonustur.KentDecimal(21.73);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(21.33);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(20.81);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(19.33);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(18.92);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(18.71);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(18.63);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(18.34);
                            break;
                        case 11:
                            // November 2016 (17.5) and December 2016 (17.15) already fit the 0.35
                            // rule of the later years. For November, 0.35 × ((2020 − 2016) × 12 +
                            // 13 − 11) = 0.35 × 50 = 17.5, and for December, 0.35 × 49 = 17.15.
                            // October 2016 (18.34) does not fit; its gap to November is 0.84.
                            Deger = ObjeDonustur.KentDecimal(17.5);
                            break;
                        case 12:
                            Deger = ObjeDonustur.KentDecimal(17.15);
                            break;
                    }
                    break;
                // From January 2017 to December 2020, each month is exactly 0.35 below the month
                // before it. The value equals 0.35 times the count of months from the given month
                // to December 2020, counting both ends: 0.35 × ((2020 − pYil) × 12 + 13 − pAy).
                // January 2017 gives 0.35 × (36 + 12) = 16.8, and May 2019 gives 0.35 × (12 + 8) =
                // 7. Changing one entry in this span breaks the even step the other months keep.
                case 2017:
                    // Each full year in the 2017 to 2020 run falls by twelve steps of 0.35, 4.20
                    // in all. January of one year is therefore 4.20 above January of the next:
                    // 16.8, 12.6, 8.4 and 4.2.
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(16.8);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(16.45);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(16.1);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(15.75);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(15.4);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(15.05);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(14.7);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(14.35);
                            break;
                        case 9:
                            // September 2017 is the int literal 14, which is 0.35 × 40, since
                            // (2020 − 2017) × 12 + 13 − 9 = 40.
                            Deger = ObjeDonustur.KentDecimal(14);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(13.65);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(13.3);
                            break;
                        case 12:
                            // December 2017 (12.95) is 0.35 × 37; across 2017 the step counts run
                            // from 48 in January down to 37.
                            Deger = ObjeDonustur.KentDecimal(12.95);
                            break;
                    }
                    break;
                case 2018:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(12.6);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(12.25);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(11.9);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(11.55);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(11.2);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(10.85);
                            break;
                        case 7:
                            // July 2018 checks the rule: (2020 − 2018) × 12 + 13 − 7 = 30, and
                            // 0.35 × 30 = 10.5.
                            Deger = ObjeDonustur.KentDecimal(10.5);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(10.15);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(9.8);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(9.45);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(9.1);
                            break;
                        case 12:
                            // December 2018 (8.75) is 0.35 × 25, and January 2019 continues one
                            // step lower at 8.4.
                            Deger = ObjeDonustur.KentDecimal(8.75);
                            break;
                    }
                    break;
                case 2019:
                    switch (pAy)
                    {
                        case 1:
                            Deger = ObjeDonustur.KentDecimal(8.4);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(8.05);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(7.7);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(7.35);
                            break;
                        case 5:
                            // May 2019 is the int literal 7, the last int entry in the table.
                            Deger = ObjeDonustur.KentDecimal(7);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(6.65);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(6.3);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(5.95);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(5.6);
                            break;
                        case 10:
                            Deger = ObjeDonustur.KentDecimal(5.25);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(4.9);
                            break;
                        case 12:
                            // December 2019 (4.55) is 0.35 × 13; only the twelve 2020 entries lie
                            // below it.
                            Deger = ObjeDonustur.KentDecimal(4.55);
                            break;
                    }
                    break;
                case 2020:
                    switch (pAy)
                    {
                        case 1:
                            // January 2020 (4.2) is 12 steps of 0.35, one for each month of 2020,
                            // December included.
                            Deger = ObjeDonustur.KentDecimal(4.2);
                            break;
                        case 2:
                            Deger = ObjeDonustur.KentDecimal(3.85);
                            break;
                        case 3:
                            Deger = ObjeDonustur.KentDecimal(3.5);
                            break;
                        case 4:
                            Deger = ObjeDonustur.KentDecimal(3.15);
                            break;
                        case 5:
                            Deger = ObjeDonustur.KentDecimal(2.8);
                            break;
                        case 6:
                            Deger = ObjeDonustur.KentDecimal(2.45);
                            break;
                        case 7:
                            Deger = ObjeDonustur.KentDecimal(2.1);
                            break;
                        case 8:
                            Deger = ObjeDonustur.KentDecimal(1.75);
                            break;
                        case 9:
                            Deger = ObjeDonustur.KentDecimal(1.4);
                            break;
                        case 10:
                            // October 2020 gives 0.35 × (0 + 13 − 10) = 1.05, three steps from the
                            // end of the table.
                            Deger = ObjeDonustur.KentDecimal(1.05);
                            break;
                        case 11:
                            Deger = ObjeDonustur.KentDecimal(0.7);
                            break;
                        // December 2020 is the last month with an entry and holds the smallest
                        // value, a single step of 0.35. January 2021 does not continue the run; it
                        // has no case and returns 0.
                        case 12:
                            // 0.35 has no exact binary form as a double, so the decimal returned
                            // is whatever KentDecimal makes of the nearest double. Code that
                            // treats entries as exact multiples of 0.35 depends on that
                            // conversion.
                            Deger = ObjeDonustur.KentDecimal(0.35);
                            break;
                    }
                    break;
            }
            // Returns 0 when neither switch matched, and otherwise the converted value of the
            // matched entry.
            return Deger;
        }
        #endregion
    }
}
