/*
 * Maps a year and month to a fixed decimal coefficient by testing the pair against 374 hard-coded
 * entries: twelve for every year in the table plus two for its final year. The method reads no
 * instance fields and keeps no state, so the same pair always yields the same value and calls may
 * come in any order or from any number of callers. Each value is written as a double literal and
 * converted by ObjeDonustur.KentDecimal before it lands in katsayi. Values shrink over the years,
 * from 1156.77 at the start to 2.36 at the end, but several months run against that trend, so the
 * table cannot be treated as sorted.
 */
using System.Transactions;
using Kent.Common;
using BelmeRo.Lib;
using SabitTanitimlar.Lib;
using BireyKurum.Lib;
using Tecil.Lib;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {
        /// <summary>
        /// Returns the fixed coefficient for the month a debt arose, looked up by exact year and
        /// month. Only January 1980 through February 2011 are covered. Any other pair returns 0,
        /// including month 0, month 13, negative values, years before 1980, and March 2011 onward.
        /// Callers that multiply by the result get 0 for an uncovered period, so they should check
        /// for 0 if that case must be told apart. For example, (1995, 6) gives 443.37 and (2011, 3)
        /// gives 0.
        /// </summary>
        public decimal Yapilandirma2011Katsayi(int pYil, int pAy)
        {
            // 0 is the result for every pair that matches no entry below.
            decimal katsayi = 0;

            // Each entry is an independent if, not an else-if chain, so every call tests all
            // entries. No year-month pair appears twice, so at most one assignment runs. If an
            // entry is added that repeats an existing pair, the one further down wins without any
            // warning.
            if (pYil == 1980 && pAy == 1)
            {
                // 1980 holds the largest values in the table and falls every month, from 1156.77
                // in January to 1088.57 in December, 68.20 in all. The 29.30 step from February
                // (1147.57) to March (1118.27) is the second-largest one-month fall anywhere in
                // the table. 1156.77 is a double literal, so the exact decimal returned depends on
                // how ObjeDonustur.KentDecimal converts it, not on the digits written here.
                katsayi = ObjeDonustur.KentDecimal(1156.77);
            }
            if (pYil == 1980 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(1147.57);
            }
            if (pYil == 1980 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(1118.27);
            }
            if (pYil == 1980 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(1113.87);
            }
            if (pYil == 1980 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(1110.37);
            }
            if (pYil == 1980 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(1107.47);
            }
            if (pYil == 1980 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(1104.67);
            }
            if (pYil == 1980 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(1104.47);
            }
            if (pYil == 1980 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(1102.97);
            }
            if (pYil == 1980 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(1099.47);
            }
            if (pYil == 1980 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(1092.37);
            }
            if (pYil == 1980 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(1088.57);
            }

            // January 1981 (1085.47) is 3.10 below December 1980 (1088.57), and 1981 falls every
            // month to 1060.67. Every 1981 value is therefore below every 1980 value. The biggest
            // step this year is June to July, 1074.87 to 1068.47, a fall of 6.40.
            if (pYil == 1981 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(1085.47);
            }
            if (pYil == 1981 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(1080.87);
            }
            if (pYil == 1981 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(1078.67);
            }
            if (pYil == 1981 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(1077.87);
            }
            if (pYil == 1981 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(1077.07);
            }
            if (pYil == 1981 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(1074.87);
            }
            if (pYil == 1981 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(1068.47);
            }
            if (pYil == 1981 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(1068.27);
            }
            if (pYil == 1981 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(1067.17);
            }
            if (pYil == 1981 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(1064.27);
            }
            if (pYil == 1981 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(1062.67);
            }
            if (pYil == 1981 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(1060.67);
            }


            // 1982 falls every month from 1058.97 to 1036.97, 22.00 over the year. The steps are
            // small, the largest being 3.70 from February (1055.37) to March (1051.67) and the
            // smallest 0.80 from October (1038.77) to November (1037.97).
            if (pYil == 1982 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(1058.97);
            }
            if (pYil == 1982 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(1055.37);
            }
            if (pYil == 1982 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(1051.67);
            }
            if (pYil == 1982 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(1048.37);
            }
            if (pYil == 1982 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(1046.47);
            }
            if (pYil == 1982 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(1045.17);
            }
            if (pYil == 1982 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(1043.77);
            }
            if (pYil == 1982 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(1041.77);
            }
            if (pYil == 1982 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(1039.87);
            }
            if (pYil == 1982 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(1038.77);
            }
            if (pYil == 1982 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(1037.97);
            }
            if (pYil == 1982 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(1036.97);
            }

            // January 1983 (1036.37) is only 0.60 below December 1982 (1036.97), while the next
            // step, to February (1026.87), is 9.50. All twelve 1983 values stay above 1000, and
            // the year ends at 1006.17, 30.20 below January.
            if (pYil == 1983 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(1036.37);
            }
            if (pYil == 1983 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(1026.87);
            }
            if (pYil == 1983 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(1024.47);
            }
            if (pYil == 1983 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(1022.87);
            }
            if (pYil == 1983 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(1021.47);
            }
            if (pYil == 1983 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(1019.77);
            }
            if (pYil == 1983 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(1018.47);
            }
            if (pYil == 1983 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(1017.27);
            }
            if (pYil == 1983 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(1015.17);
            }
            if (pYil == 1983 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(1013.07);
            }
            if (pYil == 1983 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(1010.27);
            }
            if (pYil == 1983 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(1006.17);
            }

            // 1984 is where the values cross 1000. January is 1001.77, the last value above 1000,
            // and February is 997.87. May (982.87) is 8.30 below April (991.17), the largest step
            // this year. December ends at 959.47.
            if (pYil == 1984 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(1001.77);
            }
            if (pYil == 1984 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(997.87);
            }
            if (pYil == 1984 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(994.47);
            }
            if (pYil == 1984 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(991.17);
            }
            if (pYil == 1984 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(982.87);
            }
            if (pYil == 1984 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(975.97);
            }
            if (pYil == 1984 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(971.27);
            }
            if (pYil == 1984 && pAy == 8)
            {
                // The coefficient rises from July to August 1984. The table does not always
                // decrease from one month to the next, so a later month must not be assumed to
                // have a smaller coefficient.
                katsayi = ObjeDonustur.KentDecimal(971.97);
            }
            if (pYil == 1984 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(968.77);
            }
            if (pYil == 1984 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(966.47);
            }
            if (pYil == 1984 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(963.17);
            }
            if (pYil == 1984 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(959.47);
            }

            // In 1985, July (939.77) is 1.30 above June (938.47), and August (939.27) is still
            // above June, so two months in a row sit higher than the month before them. From
            // September (937.47) the year falls again, ending at 926.67 in December.
            if (pYil == 1985 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(957.77);
            }
            if (pYil == 1985 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(952.97);
            }
            if (pYil == 1985 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(948.27);
            }
            if (pYil == 1985 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(942.97);
            }
            if (pYil == 1985 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(940.67);
            }
            if (pYil == 1985 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(938.47);
            }
            if (pYil == 1985 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(939.77);
            }
            if (pYil == 1985 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(939.27);
            }
            if (pYil == 1985 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(937.47);
            }
            if (pYil == 1985 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(934.77);
            }
            if (pYil == 1985 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(929.77);
            }
            if (pYil == 1985 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(926.67);
            }

            // 1986 falls every month from 924.77 to 903.37, 21.40 over the year. August (911.17)
            // to September (910.97) is a step of only 0.20, while January to February (924.77 to
            // 920.27) is 4.50. Adjacent months can therefore be nearly equal.
            if (pYil == 1986 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(924.77);
            }
            if (pYil == 1986 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(920.27);
            }
            if (pYil == 1986 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(918.27);
            }
            if (pYil == 1986 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(916.97);
            }
            if (pYil == 1986 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(914.97);
            }
            if (pYil == 1986 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(913.37);
            }
            if (pYil == 1986 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(912.37);
            }
            if (pYil == 1986 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(911.17);
            }
            if (pYil == 1986 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(910.97);
            }
            if (pYil == 1986 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(908.77);
            }
            if (pYil == 1986 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(904.87);
            }
            if (pYil == 1986 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(903.37);
            }

            // 1987 falls every month, from 902.47 in January to 872.37 in December, 30.10 over the
            // year. January is the last month with a value above 900. The largest step is May to
            // June, 890.57 to 885.77, a fall of 4.80.
            if (pYil == 1987 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(902.47);
            }
            if (pYil == 1987 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(898.87);
            }
            if (pYil == 1987 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(896.67);
            }
            if (pYil == 1987 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(893.17);
            }
            if (pYil == 1987 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(890.57);
            }
            if (pYil == 1987 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(885.77);
            }
            if (pYil == 1987 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(885.27);
            }
            if (pYil == 1987 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(883.57);
            }
            if (pYil == 1987 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(880.77);
            }
            if (pYil == 1987 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(878.67);
            }
            if (pYil == 1987 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(875.17);
            }
            if (pYil == 1987 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(872.37);
            }

            // January 1988 (861.57) is 10.80 below December 1987 (872.37). The year keeps falling
            // to 811.57 in December, exactly 50.00 below January. The November step from October
            // (822.97 to 816.87) is 6.10.
            if (pYil == 1988 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(861.57);
            }
            if (pYil == 1988 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(854.67);
            }
            if (pYil == 1988 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(848.47);
            }
            if (pYil == 1988 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(841.47);
            }
            if (pYil == 1988 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(836.67);
            }
            if (pYil == 1988 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(834.57);
            }
            if (pYil == 1988 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(831.97);
            }
            if (pYil == 1988 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(829.77);
            }
            if (pYil == 1988 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(826.67);
            }
            if (pYil == 1988 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(822.97);
            }
            if (pYil == 1988 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(816.87);
            }

            if (pYil == 1988 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(811.57);
            }

            // 1989 falls every month from 807.27 to 757.47, 49.80 over the year. The largest step
            // is January to February (807.27 to 799.57), a fall of 7.70. Every 1989 value except
            // January is below 800.
            if (pYil == 1989 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(807.27);
            }
            if (pYil == 1989 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(799.57);
            }
            if (pYil == 1989 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(794.47);
            }
            if (pYil == 1989 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(792.17);
            }
            if (pYil == 1989 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(787.67);
            }
            if (pYil == 1989 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(783.87);
            }
            if (pYil == 1989 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(777.57);
            }
            if (pYil == 1989 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(772.57);
            }
            if (pYil == 1989 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(769.47);
            }
            if (pYil == 1989 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(765.27);
            }
            if (pYil == 1989 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(760.97);
            }
            if (pYil == 1989 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(757.47);
            }

            // 1990 falls every month from 754.17 to 716.07. Its steps range from 1.30 (July 733.87
            // to August 732.57) to 5.50 (February 749.77 to March 744.27), so the size of a step
            // says nothing about the month it falls in.
            if (pYil == 1990 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(754.17);
            }
            if (pYil == 1990 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(749.77);
            }
            if (pYil == 1990 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(744.27);
            }
            if (pYil == 1990 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(740.67);
            }
            if (pYil == 1990 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(737.57);
            }
            if (pYil == 1990 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(735.27);
            }
            if (pYil == 1990 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(733.87);
            }
            if (pYil == 1990 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(732.57);
            }
            if (pYil == 1990 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(730.07);
            }
            if (pYil == 1990 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(724.77);
            }
            if (pYil == 1990 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(719.87);
            }
            if (pYil == 1990 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(716.07);
            }

            // 1991 falls every month from 713.47 to 670.37 and drops below 700 in April (698.67).
            // March (703.57) is the last month above 700. The largest step is March to April, a
            // fall of 4.90.
            if (pYil == 1991 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(713.47);
            }
            if (pYil == 1991 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(708.87);
            }
            if (pYil == 1991 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(703.57);
            }
            if (pYil == 1991 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(698.67);
            }
            if (pYil == 1991 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(693.27);
            }
            if (pYil == 1991 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(690.37);
            }
            if (pYil == 1991 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(688.97);
            }
            if (pYil == 1991 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(686.77);
            }
            if (pYil == 1991 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(682.07);
            }
            if (pYil == 1991 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(677.67);
            }
            if (pYil == 1991 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(674.17);
            }
            if (pYil == 1991 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(670.37);
            }

            // February 1992 (654.97) is 11.00 below January (665.97), while June to July (642.57
            // to 642.37) moves only 0.20. The year still falls every month, ending at 620.47 in
            // December.
            if (pYil == 1992 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(665.97);
            }
            if (pYil == 1992 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(654.97);
            }
            if (pYil == 1992 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(649.77);
            }
            if (pYil == 1992 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(645.47);
            }
            if (pYil == 1992 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(643.27);
            }
            if (pYil == 1992 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(642.57);
            }
            if (pYil == 1992 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(642.37);
            }
            if (pYil == 1992 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(640.57);
            }
            if (pYil == 1992 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(635.77);
            }
            if (pYil == 1992 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(629.47);
            }
            if (pYil == 1992 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(623.97);
            }
            if (pYil == 1992 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(620.47);
            }

            // 1993 falls every month from 616.87 to 571.57, 45.30 over the year. May (599.27) is
            // the first value below 600. December is 6.40 below November (577.97), the largest
            // step this year.
            if (pYil == 1993 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(616.87);
            }
            if (pYil == 1993 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(611.87);
            }
            if (pYil == 1993 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(606.67);
            }
            if (pYil == 1993 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(601.87);
            }
            if (pYil == 1993 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(599.27);
            }
            if (pYil == 1993 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(596.37);
            }
            if (pYil == 1993 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(594.07);
            }
            if (pYil == 1993 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(589.37);
            }
            if (pYil == 1993 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(585.57);
            }
            if (pYil == 1993 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(581.57);
            }
            if (pYil == 1993 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(577.97);
            }
            if (pYil == 1993 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(571.57);
            }

            // 1994 has the largest one-month fall in the table: April 544.77 to May 511.97, a drop
            // of 32.80. The values go below 500 in September (497.47), after August's 500.17, and
            // the year ends at 478.77.
            if (pYil == 1994 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(568.67);
            }
            if (pYil == 1994 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(563.37);
            }
            if (pYil == 1994 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(553.27);
            }
            if (pYil == 1994 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(544.77);
            }
            if (pYil == 1994 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(511.97);
            }
            if (pYil == 1994 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(502.97);
            }
            if (pYil == 1994 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(501.07);
            }
            if (pYil == 1994 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(500.17);
            }
            if (pYil == 1994 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(497.47);
            }
            if (pYil == 1994 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(492.07);
            }
            if (pYil == 1994 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(485.17);
            }
            if (pYil == 1994 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(478.77);
            }

            // January 1995 (470.47) is 8.30 below December 1994 (478.77), and the year falls every
            // month to 423.27. The steps shrink to 1.30 from June (443.37) to July (442.07) and
            // grow again to 4.80 from September to October.
            if (pYil == 1995 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(470.47);
            }
            if (pYil == 1995 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(462.07);
            }
            if (pYil == 1995 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(455.07);
            }
            if (pYil == 1995 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(448.97);
            }
            if (pYil == 1995 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(445.07);
            }
            if (pYil == 1995 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(443.37);
            }
            if (pYil == 1995 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(442.07);
            }
            if (pYil == 1995 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(439.67);
            }
            if (pYil == 1995 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(436.77);
            }
            if (pYil == 1995 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(431.97);
            }
            if (pYil == 1995 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(427.57);
            }
            if (pYil == 1995 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(423.27);
            }


            // 1996 falls every month from 419.17 to 359.77, 59.40 over the year, and drops below
            // 400 in April (396.57). February is 9.80 below January, the largest step this year,
            // and May (388.47) is 8.10 below April.
            if (pYil == 1996 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(419.17);
            }
            if (pYil == 1996 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(409.37);
            }
            if (pYil == 1996 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(403.57);
            }
            if (pYil == 1996 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(396.57);
            }
            if (pYil == 1996 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(388.47);
            }
            if (pYil == 1996 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(384.37);
            }

            if (pYil == 1996 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(381.67);
            }
            if (pYil == 1996 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(379.27);
            }
            if (pYil == 1996 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(375.47);
            }
            if (pYil == 1996 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(370.37);
            }
            if (pYil == 1996 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(364.87);
            }
            if (pYil == 1996 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(359.77);
            }

            // 1997 falls every month from 355.87 to 294.77, 61.10 over the year, and December is
            // the first value below 300. Most steps are between 3.40 and 6.70, with November
            // (300.37) 6.70 below October (307.07).
            if (pYil == 1997 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(355.87);
            }
            if (pYil == 1997 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(350.27);
            }
            if (pYil == 1997 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(344.07);
            }
            if (pYil == 1997 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(338.07);
            }
            if (pYil == 1997 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(332.57);
            }
            if (pYil == 1997 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(327.37);
            }
            if (pYil == 1997 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(323.97);
            }
            if (pYil == 1997 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(318.67);
            }

            if (pYil == 1997 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(313.37);
            }
            if (pYil == 1997 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(307.07);
            }
            if (pYil == 1997 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(300.37);
            }
            if (pYil == 1997 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(294.77);
            }

            // 1998 falls every month from 289.37 to 247.67. Its steps run from 1.60 (June 266.97
            // to July 265.37) to 6.50 (January 289.37 to February 282.87). March to April and
            // April to May are both exactly 4.00.
            if (pYil == 1998 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(289.37);
            }
            if (pYil == 1998 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(282.87);
            }
            if (pYil == 1998 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(278.27);
            }
            if (pYil == 1998 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(274.27);
            }
            if (pYil == 1998 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(270.27);
            }
            if (pYil == 1998 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(266.97);
            }

            if (pYil == 1998 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(265.37);
            }
            if (pYil == 1998 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(262.87);
            }
            if (pYil == 1998 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(260.47);
            }
            if (pYil == 1998 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(255.17);
            }
            if (pYil == 1998 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(251.07);
            }
            if (pYil == 1998 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(247.67);
            }

            // 1999 falls every month from 245.17 to 201.87 and stays above 200 throughout. January
            // 2000 (195.07) is the first value below 200. The largest 1999 step is September to
            // October, 216.57 to 210.67, a fall of 5.90.
            if (pYil == 1999 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(245.17);
            }
            if (pYil == 1999 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(241.57);
            }
            if (pYil == 1999 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(238.17);
            }
            if (pYil == 1999 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(234.17);
            }
            if (pYil == 1999 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(228.87);
            }
            if (pYil == 1999 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(225.67);
            }

            if (pYil == 1999 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(223.87);
            }
            if (pYil == 1999 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(219.87);
            }
            if (pYil == 1999 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(216.57);
            }
            if (pYil == 1999 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(210.67);
            }
            if (pYil == 1999 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(205.97);
            }
            if (pYil == 1999 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(201.87);
            }

            // 2000 falls every month from 195.07 to 168.27, but June (177.97) to July (177.67) is
            // a step of only 0.30 and July to August 1.00, so mid-year months carry almost the
            // same value.
            if (pYil == 2000 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(195.07);
            }
            if (pYil == 2000 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(189.27);
            }
            if (pYil == 2000 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(185.17);
            }
            if (pYil == 2000 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(182.07);
            }
            if (pYil == 2000 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(179.67);
            }
            if (pYil == 2000 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(177.97);
            }

            if (pYil == 2000 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(177.67);
            }
            if (pYil == 2000 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(176.67);
            }
            if (pYil == 2000 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(175.77);
            }
            if (pYil == 2000 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(173.47);
            }
            if (pYil == 2000 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(170.67);
            }
            if (pYil == 2000 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(168.27);
            }

            // 2001 falls every month from 166.37 to 104.67, 61.70 over the year. March to April
            // (161.47 to 151.37, a fall of 10.10) and April to May (to 136.97, a fall of 14.40)
            // are far larger steps than the months around them.
            if (pYil == 2001 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(166.37);
            }
            if (pYil == 2001 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(164.07);
            }
            if (pYil == 2001 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(161.47);
            }
            if (pYil == 2001 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(151.37);
            }
            if (pYil == 2001 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(136.97);
            }
            if (pYil == 2001 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(130.67);
            }

            if (pYil == 2001 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(127.77);
            }
            if (pYil == 2001 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(124.47);
            }
            if (pYil == 2001 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(120.97);
            }
            if (pYil == 2001 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(115.57);
            }
            if (pYil == 2001 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(108.87);
            }
            if (pYil == 2001 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(104.67);
            }

            // January 2002 (100.57) is the last value above 100, and February (96.37) is the first
            // below it. The year falls every month to 75.87 in December, with June to July (89.67
            // to 88.47) among the smallest steps.
            if (pYil == 2002 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(100.57);
            }
            if (pYil == 2002 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(96.37);
            }
            if (pYil == 2002 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(93.77);
            }
            if (pYil == 2002 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(91.87);
            }
            if (pYil == 2002 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(90.07);
            }
            if (pYil == 2002 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(89.67);
            }

            if (pYil == 2002 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(88.47);
            }
            if (pYil == 2002 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(85.77);
            }
            if (pYil == 2002 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(83.67);
            }
            if (pYil == 2002 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(80.57);
            }
            if (pYil == 2002 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(77.47);
            }
            if (pYil == 2002 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(75.87);
            }

            // 2003 falls from 73.27 to its low of 59.57 in May, climbs to a peak of 62.77 in
            // September, then eases to 60.37 in December. July and November both hold 62.07, so
            // one value can belong to two months of the same year and cannot be mapped back to a
            // single month.
            if (pYil == 2003 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(73.27);
            }
            if (pYil == 2003 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(67.67);
            }
            if (pYil == 2003 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(64.57);
            }
            if (pYil == 2003 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(61.37);
            }
            if (pYil == 2003 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(59.57);
            }
            if (pYil == 2003 && pAy == 6)
            {
                // The values rise again from June 2003 onward, which is another place where a
                // later month has a higher coefficient than an earlier one.
                katsayi = ObjeDonustur.KentDecimal(60.17);
            }

            if (pYil == 2003 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(62.07);
            }
            if (pYil == 2003 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(62.57);
            }
            if (pYil == 2003 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(62.77);
            }
            if (pYil == 2003 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(62.67);
            }
            if (pYil == 2003 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(62.07);
            }
            if (pYil == 2003 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(60.37);
            }

            // January 2004 (59.77) is below December 2003 (60.37). Within 2004, 50.87 appears in
            // May, June and October, and 53.47 in April and August, so the same coefficient comes
            // back for several pairs. December ends at 46.87.
            if (pYil == 2004 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(59.77);
            }
            if (pYil == 2004 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(57.17);
            }
            if (pYil == 2004 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(55.57);
            }
            if (pYil == 2004 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(53.47);
            }
            if (pYil == 2004 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(50.87);
            }
            if (pYil == 2004 && pAy == 6)
            {
                // This value is the same as May 2004 (50.87). Code that expects each month to
                // differ from the one before will not hold here.
                katsayi = ObjeDonustur.KentDecimal(50.87);
            }

            if (pYil == 2004 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(51.97);
            }
            if (pYil == 2004 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(53.47);
            }
            if (pYil == 2004 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(52.67);
            }
            if (pYil == 2004 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(50.87);
            }
            if (pYil == 2004 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(47.67);
            }
            if (pYil == 2004 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(46.87);
            }

            // 2005 stays between 43.12 (November) and 47.18 (February) and moves both ways:
            // February, July (44.88), August (45.62) and December (44.07) are each above the month
            // before.
            if (pYil == 2005 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(46.77);
            }
            if (pYil == 2005 && pAy == 2)
            {
                // From 2005 on, the values no longer all end in 7 in the second decimal place.
                // Entries added here follow whatever values the source table gives, not the
                // earlier pattern.
                katsayi = ObjeDonustur.KentDecimal(47.18);
            }
            if (pYil == 2005 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(47.07);
            }
            if (pYil == 2005 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(45.81);
            }
            if (pYil == 2005 && pAy == 5)
            {
                // 44.60 here and 44.40 below are double literals, the same numbers as 44.6 and
                // 44.4. Whether the returned decimal keeps a trailing zero depends on
                // ObjeDonustur.KentDecimal, not on how the literal is written.
                katsayi = ObjeDonustur.KentDecimal(44.60);
            }
            if (pYil == 2005 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(44.40);
            }

            if (pYil == 2005 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(44.88);
            }
            if (pYil == 2005 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(45.62);
            }
            if (pYil == 2005 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(44.58);
            }
            if (pYil == 2005 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(43.80);
            }
            if (pYil == 2005 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(43.12);
            }
            if (pYil == 2005 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(44.07);
            }

            // January 2006 (44.11) is slightly above December 2005 (44.07). The year falls to
            // 32.05 in August, including a 4.02 drop from June (36.93) to July (32.91). It then
            // rises to 33.03 in October and ends at 32.87.
            if (pYil == 2006 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(44.11);
            }
            if (pYil == 2006 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(42.15);
            }
            if (pYil == 2006 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(41.89);
            }
            if (pYil == 2006 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(41.64);
            }
            if (pYil == 2006 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(39.70);
            }
            if (pYil == 2006 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(36.93);
            }

            if (pYil == 2006 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(32.91);
            }
            if (pYil == 2006 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(32.05);
            }
            if (pYil == 2006 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(32.80);
            }
            if (pYil == 2006 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(33.03);
            }
            if (pYil == 2006 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(32.58);
            }
            if (pYil == 2006 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(32.87);
            }



            // 2007 moves both ways. February (33.04), July (30.04) and November (28.24) are each
            // above the month before, and the year ends at 27.35, its lowest value. The whole year
            // stays within 5.69 of its high.
            if (pYil == 2007 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(32.99);
            }
            if (pYil == 2007 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(33.04);
            }
            if (pYil == 2007 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(32.09);
            }
            if (pYil == 2007 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(31.12);
            }
            if (pYil == 2007 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(30.32);
            }
            if (pYil == 2007 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(29.93);
            }

            if (pYil == 2007 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(30.04);
            }
            if (pYil == 2007 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(29.98);
            }
            if (pYil == 2007 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(29.13);
            }
            if (pYil == 2007 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(28.11);
            }
            if (pYil == 2007 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(28.24);
            }
            if (pYil == 2007 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(27.35);
            }

            // 2008 falls steeply to its low of 12.86 in August, including 4.50 from April (21.05)
            // to May (16.55), and then rises. December (15.56) ends 11.64 below January (27.20),
            // but it is above August.
            if (pYil == 2008 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(27.20);
            }
            if (pYil == 2008 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(26.78);
            }
            if (pYil == 2008 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(24.22);
            }
            if (pYil == 2008 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(21.05);
            }
            if (pYil == 2008 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(16.55);
            }
            if (pYil == 2008 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(14.43);
            }

            if (pYil == 2008 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(14.11);
            }
            if (pYil == 2008 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(12.86);
            }
            if (pYil == 2008 && pAy == 9)
            {
                // The value jumps from 12.86 in August 2008 to 15.20 in September. A search that
                // relies on the values being in order would give wrong results for this range.
                katsayi = ObjeDonustur.KentDecimal(15.20);
            }
            if (pYil == 2008 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(16.10);
            }
            if (pYil == 2008 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(15.53);
            }
            if (pYil == 2008 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(15.56);
            }



            // January 2009 (19.10) is higher than every month of late 2008.
            if (pYil == 2009 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(19.10);
            }
            // From January's 19.10, the 2009 values fall unevenly to 13.97 in December. June
            // (16.81) and August (16.58) are each above the month before, and November to December
            // (15.26 to 13.97) is the largest step of the year.
            if (pYil == 2009 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(18.87);
            }
            if (pYil == 2009 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(17.70);
            }
            if (pYil == 2009 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(17.41);
            }
            if (pYil == 2009 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(16.76);
            }
            if (pYil == 2009 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(16.81);
            }

            if (pYil == 2009 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(15.87);
            }
            if (pYil == 2009 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(16.58);
            }
            if (pYil == 2009 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(16.16);
            }
            if (pYil == 2009 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(15.54);
            }
            if (pYil == 2009 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(15.26);
            }
            if (pYil == 2009 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(13.97);
            }

            // 2010 falls from 13.31 to 6.78 in May, climbs to 8.59 in August, falls again to its
            // low of 5.72 in November, and ends at 6.03 in December. Values stay below 10 from
            // April (9.13) on.
            if (pYil == 2010 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(13.31);
            }
            if (pYil == 2010 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(12.73);
            }
            if (pYil == 2010 && pAy == 3)
            {
                katsayi = ObjeDonustur.KentDecimal(11.07);
            }
            if (pYil == 2010 && pAy == 4)
            {
                katsayi = ObjeDonustur.KentDecimal(9.13);
            }
            if (pYil == 2010 && pAy == 5)
            {
                katsayi = ObjeDonustur.KentDecimal(6.78);
            }
            if (pYil == 2010 && pAy == 6)
            {
                katsayi = ObjeDonustur.KentDecimal(7.93);
            }

            if (pYil == 2010 && pAy == 7)
            {
                katsayi = ObjeDonustur.KentDecimal(8.43);
            }
            if (pYil == 2010 && pAy == 8)
            {
                katsayi = ObjeDonustur.KentDecimal(8.59);
            }
            if (pYil == 2010 && pAy == 9)
            {
                katsayi = ObjeDonustur.KentDecimal(7.44);
            }
            if (pYil == 2010 && pAy == 10)
            {
                katsayi = ObjeDonustur.KentDecimal(6.93);
            }
            if (pYil == 2010 && pAy == 11)
            {
                katsayi = ObjeDonustur.KentDecimal(5.72);
            }
            if (pYil == 2010 && pAy == 12)
            {
                katsayi = ObjeDonustur.KentDecimal(6.03);
            }

            // January 2011 (4.72) is below every 2010 value. February's 2.36, the smallest value
            // in the table, is exactly half of it.
            if (pYil == 2011 && pAy == 1)
            {
                katsayi = ObjeDonustur.KentDecimal(4.72);
            }
            // February 2011 is the last covered month. Extending the range means adding entries
            // after this one. Until then, later months keep returning 0.
            if (pYil == 2011 && pAy == 2)
            {
                katsayi = ObjeDonustur.KentDecimal(2.36);
            }

            // If no entry matched, katsayi is still 0 here.
            return katsayi;
        }

    }
}
