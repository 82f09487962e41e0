/*
 * Returns a fixed decimal coefficient for a given year and month, taken from a table written
 * directly into the code, as part of the partial class TecilTahakkukCI. The table covers every
 * month from January 1980 through December 2020, and each entry is a double literal passed through
 * ObjeDonustur.KentDecimal from the imported Kent.Common namespace. The one method keeps no state
 * of its own and reads only its two arguments, so it does not depend on any order of calls. Within
 * each year the coefficient mostly falls from one month to the next, but it does not always do so.
 * Any year or month outside the table yields 0.
 */
using Kent.Common;

namespace Tecil.WS.CIslem
{
   public partial class TecilTahakkukCI
    {
        /// <summary>
        /// Treats pYil as a calendar year and pAy as a month number from 1 to 12. The year tests
        /// are separate if statements, not an else-if chain, so all 41 year comparisons run on
        /// every call. pYil can equal only one year, so at most one block assigns. Inside a block,
        /// all twelve month tests also run and at most one of them matches. If a year block were
        /// ever duplicated, the later block would win, because nothing returns early.
        /// </summary>
        public decimal Yapilandirma2020Katsayi(int pYil,int pAy)
        {
            // Zero is the fallback for every pair the table lacks: years before 1980 or after
            // 2020, and months of 0, 13 or below zero. Every entry in the table is positive, and
            // the smallest is 0.35, so a caller can read a returned 0 as "no entry found". For
            // example, (2021, 1) and (1995, 13) both return 0.
            decimal _Katsayi = 0;

            #region 1980-1989
            // 1980 holds the largest entries in the whole table. January starts at 1206.64, each
            // later month is lower than the one before, and December ends at 1138.44. The February
            // to March step of 29.30 is the widest in this year. Example: (1980, 3) passes this
            // year test and the third month test, and returns 1168.14.
            if (pYil == 1980)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1206.64);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1197.44);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1168.14);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(1163.74);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(1160.24);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(1157.34);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(1154.54);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1154.34);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1152.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1149.34);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(1142.24);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(1138.44);                
            }

            // 1981 runs from 1135.34 down to 1113.74, just below December 1980's 1138.44. It does
            // not fall strictly: April (1129.34) and May (1130.14) are both higher than March
            // (1128.54). Code built on this table should not assume that a later month always has
            // a smaller value.
            if (pYil == 1981)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1135.34);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1130.74);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1128.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(1129.34);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(1130.14);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(1127.94);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(1121.54);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1121.34);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1120.24);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1117.34);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(1115.74);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(1113.74);
            }

            // 1982 falls every month, from 1112.04 to 1090.04, a total of 22.00 over the year. The
            // steps shrink toward the end: October to November is 0.80 and November to December is
            // 1.00. Example: (1982, 7) returns 1096.84.
            if (pYil == 1982)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1112.04);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1108.44);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1104.74);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(1101.44);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(1099.54);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(1098.24);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(1096.84);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1094.84);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1092.94);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1091.84);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(1091.04);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(1090.04);
            }

            // From January (1089.44) to February (1079.94) the value drops 9.50, the widest step
            // of 1983. Every later month keeps falling, down to 1059.24 in December, so the year
            // drops 30.20 in total. A call such as (1983, 2) passes the 1983 test and the second
            // month test, and returns 1079.94.
            if (pYil == 1983)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1089.44);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1079.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1077.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(1075.94);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(1074.54);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(1072.84);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(1071.54);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1070.34);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1068.24);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1066.14);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(1063.34);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(1059.24);
            }
            // 1984 falls overall from 1054.84 to 1012.54, with one exception: August (1025.04) is
            // 0.70 above July (1024.34). The April to May step, from 1044.24 to 1035.94, is 8.30.
            // Example: (1984, 8) returns 1025.04.
            if (pYil == 1984)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1054.84);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1050.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1047.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(1044.24);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(1035.94);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(1029.04);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(1024.34);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1025.04);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1021.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1019.54);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(1016.24);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(1012.54);
            }
            // 1985 is the first year with values below 1000: April returns 996.04 after March's
            // 1001.34. July (992.84) and August (992.34) both sit above June (991.54) before the
            // fall resumes, ending at 979.74 in December.
            if (pYil == 1985)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(1010.84);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(1006.04);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(1001.34);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(996.04);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(993.74);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(991.54);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(992.84);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(992.34);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(990.54);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(987.84);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(982.84);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(979.74);
            }
            // 1986 falls every month, from 977.84 to 956.44. Some steps are very small, such as
            // August (964.24) to September (964.04), a difference of 0.20. Example: (1986, 9)
            // returns 964.04.
            if (pYil == 1986)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(977.84);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(973.34);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(971.34);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(970.04);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(968.04);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(966.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(965.44);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(964.24);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(964.04);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(961.84);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(957.94);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(956.44);
            }
            // 1987 falls every month, from 955.54 in January to 925.44 in December, a drop of
            // 30.10 over the year. The May to June step, from 943.64 to 938.84, is 4.80, while the
            // June to July step that follows is only 0.50.
            if (pYil == 1987)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(955.54);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(951.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(949.74);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(946.24);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(943.64);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(938.84);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(938.34);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(936.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(933.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(931.74);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(928.24);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(925.44);
            }
            // January 1988 returns 914.64, which is 10.80 below December 1987's 925.44. That is
            // wider than any step inside 1987, where the widest is 4.80. Values keep falling every
            // month, down to 864.64 in December.
            if (pYil == 1988)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(914.64);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(907.74);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(901.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(894.54);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(889.74);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(887.64);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(885.04);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(882.84);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(879.74);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(876.04);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(869.94);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(864.64);
            }
            // 1989 falls every month from 860.34 to 810.54, a total of 49.80. Example: (1989, 7)
            // matches the seventh month test and returns 830.64.
            if (pYil == 1989)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(860.34);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(852.64);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(847.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(845.24);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(840.74);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(836.94);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(830.64);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(825.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(822.54);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(818.34);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(814.04);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(810.54);
            }
            #endregion

            #region 1990-1999
            // 1990 runs from 807.24 in January to 767.14 in December and falls every month. The
            // September to October step, from 781.14 to 775.84, is 5.30, wider than each of the
            // four steps before it.
            if (pYil == 1990)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(807.24);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(800.84);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(795.34);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(791.74);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(788.64);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(786.34);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(784.94);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(783.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(781.14);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(775.84);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(770.94);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(767.14);
            }
            // 1991 falls every month from 764.54 to 721.44, a drop of 43.10. Example: (1991, 12)
            // returns 721.44 and (1992, 1) returns 717.04, so the step across the year boundary is
            // 4.40.
            if (pYil == 1991)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(764.54);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(759.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(754.64);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(749.74);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(744.34);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(741.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(740.04);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(737.84);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(733.14);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(728.74);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(725.24);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(721.44);
            }
            // In 1992 the value falls 11.00 from January to February (717.04 to 706.04), the
            // widest step of the year. June to July falls only 0.20 (693.64 to 693.44). December
            // ends at 671.54.
            if (pYil == 1992)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(717.04);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(706.04);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(700.84);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(696.54);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(694.34);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(693.64);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(693.44);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(691.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(686.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(680.54);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(675.04);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(671.54);
            }
            // 1993 falls every month from 667.94 to 622.64. The November to December step, from
            // 629.04 to 622.64, is 6.40. Example: (1993, 5) returns 650.34.
            if (pYil == 1993)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(667.94);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(662.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(657.74);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(652.94);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(650.34);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(647.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(645.14);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(640.44);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(636.64);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(632.64);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(629.04);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(622.64);
            }
            // 1994 contains a drop of 32.80 from April (595.84) to May (563.04). By comparison,
            // March to April was 8.50 and May to June was 9.00. The year ends at 529.84. Example:
            // (1994, 5) passes the 1994 test and the fifth month test and returns 563.04.
            if (pYil == 1994)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(619.74);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(614.44);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(604.34);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(595.84);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(563.04);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(554.04);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(552.14);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(551.24);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(548.54);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(543.14);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(536.24);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(529.84);
            }

            // In 1995, May (496.14) is the first month below 500, following April's 500.04. Values
            // fall every month, from 521.54 in January to 474.34 in December.
            if (pYil == 1995)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(521.54);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(513.14);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(506.14);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(500.04);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(496.14);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(494.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(493.14);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(490.74);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(487.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(483.04);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(478.64);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(474.34);
            }
            // 1996 falls every month from 470.24 to 410.84, a drop of 59.40. The January to
            // February step is 9.80 (470.24 to 460.44). Example: (1996, 6) returns 435.44.
            if (pYil == 1996)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(470.24);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(460.44);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(454.64);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(447.64);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(439.54);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(435.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(432.74);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(430.34);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(426.54);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(421.44);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(415.94);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(410.84);
            }
            // 1997 falls every month from 406.94 to 345.84, a drop of 61.10. February (401.34) is
            // the last month in the table above 400. Example: (1997, 3) returns 395.14.
            if (pYil == 1997)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(406.94);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(401.34);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(395.14);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(389.14);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(383.64);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(378.44);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(375.04);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(369.74);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(364.44);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(358.14);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(351.44);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(345.84);
            }
            // 1998 falls every month from 340.44 to 298.74, and December is the first month below
            // 300. Example: (1998, 10) returns 306.24, which is 5.30 below September's 311.54.
            if (pYil == 1998)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(340.44);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(333.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(329.34);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(325.34);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(321.34);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(318.04);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(316.44);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(313.94);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(311.54);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(306.24);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(302.14);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(298.74);
            }
            // 1999 falls every month from 296.24 to 252.94, a total of 43.30. Example: (1999, 10)
            // returns 261.74, which is 5.90 below September's 267.64.
            if (pYil == 1999)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(296.24);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(292.64);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(289.24);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(285.24);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(279.94);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(276.74);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(274.94);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(270.94);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(267.64);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(261.74);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(257.04);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(252.94);
            }
            #endregion

            #region 2000-2009
            // January 2000 starts at 246.14, which is 6.80 below December 1999's 252.94, and the
            // year falls every month to 219.34. The mid-year steps are small: June (229.04) to
            // July (228.74) is 0.30.
            if (pYil == 2000)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(246.14);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(240.34);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(236.24);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(233.14);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(230.74);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(229.04);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(228.74);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(227.74);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(226.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(224.54);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(221.74);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(219.34);
            }
            // 2001 falls from 217.44 to 155.74, a drop of 61.70 within the year. The sharpest
            // steps are March to April (212.54 to 202.44, a fall of 10.10) and April to May
            // (202.44 to 188.04, a fall of 14.40). Example: (2001, 5) returns 188.04.
            if (pYil == 2001)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(217.44);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(215.14);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(212.54);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(202.44);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(188.04);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(181.74);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(178.84);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(175.54);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(172.04);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(166.64);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(159.94);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(155.74);
            }
            // 2002 falls every month from 151.64 to 126.94. June (140.74) is only 0.40 below May
            // (141.14). Example: (2002, 8) returns 136.84.
            if (pYil == 2002)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(151.64);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(147.44);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(144.84);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(142.94);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(141.14);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(140.74);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(139.54);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(136.84);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(134.74);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(131.64);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(128.54);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(126.94);
            }
            // 2003 does not move in one direction. It falls to 110.64 in May, rises each month to
            // 113.84 in September, then falls again to 111.44 in December. So (2003, 9) returns
            // 113.84, a larger value than (2003, 5) at 110.64, even though September comes later.
            if (pYil == 2003)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(124.34);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(118.74);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(115.64);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(112.44);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(110.64);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(111.24);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(113.14);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(113.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(113.84);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(113.74);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(113.14);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(111.44);
            }
            // 2004 contains repeated values: May, June and October all return 101.94, and April
            // and August both return 104.54. Because one value belongs to several months, a value
            // cannot be traced back to a single date. After rising to 104.54 in August, the values
            // fall again to 97.94 in December.
            if (pYil == 2004)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(110.84);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(108.24);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(106.64);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(104.54);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(101.94);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(101.94);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(103.04);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(104.54);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(103.74);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(101.94);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(98.74);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(97.94);
            }
            // In 2005, February (98.25) is the highest month of the year and is also above January
            // (97.84) and December 2004 (97.94). The year moves up and down. Its lowest value is
            // 94.19 in November, and December rises to 95.14.
            if (pYil == 2005)
            {                
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(97.84);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(98.25);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(98.14);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(96.88);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(95.67);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(95.47);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(95.95);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(96.69);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(95.65);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(94.87);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(94.19);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(95.14);
            }
            // January 2006 (95.18) is 0.04 above December 2005 (95.14). The year then falls to
            // 83.12 in August and ends at 83.94. Some literals have one decimal place, such as
            // 88.0 for June and 84.1 for October. They pass through the same conversion call as
            // the two-decimal entries.
            if (pYil == 2006)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(95.18);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(93.22);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(92.96);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(92.71);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(90.77);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(88.0);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(83.98);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(83.12);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(83.87);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(84.1);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(83.65);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(83.94);
            }
            // 2007 stays within a narrow band. February (84.11) is the year's highest value and
            // December (78.42) its lowest. July (81.11) is above June (81.0), and November (79.31)
            // is above October (79.18).
            if (pYil == 2007)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(84.06);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(84.11);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(83.16);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(82.19);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(81.39);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(81.0);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(81.11);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(81.05);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(80.2);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(79.18);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(79.31);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(78.42);
            }
            // 2008 falls from 78.27 in January to 63.93 in August, a drop of 14.34. It then rises
            // to 66.27 in September and 67.17 in October before settling at 66.63 in December.
            // Example: (2008, 8) returns 63.93, the lowest value of the year.
            if (pYil == 2008)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(78.27);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(77.85);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(75.29);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(72.12);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(67.62);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(65.5);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(65.18);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(63.93);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(66.27);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(67.17);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(66.6);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(66.63);
            }
            // January 2009 returns 70.17. That is 3.54 above December 2008's 66.63 and higher than
            // every 2008 month from May onward. The rest of the year mostly falls, to 65.04 in
            // December, with small rises in June (67.88) and August (67.65).
            if (pYil == 2009)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(70.17);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(69.94);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(68.77);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(68.48);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(67.83);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(67.88);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(66.94);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(67.65);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(67.23);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(66.61);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(66.33);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(65.04);
            }
            #endregion

            #region 2010-2019
            // 2010 falls to 57.85 in May and rises through August (59.66). It then falls to the
            // year's lowest value, 56.79 in November, and ends at 57.1 in December. Example:
            // (2010, 5) returns 57.85, while (2010, 8) returns 59.66.
            if (pYil == 2010)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(64.38);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(63.8);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(62.14);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(60.2);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(57.85);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(59.0);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(59.5);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(59.66);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(58.51);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(58.0);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(56.79);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(57.1);
            }
            // 2011 falls every month except August (49.75), which is 0.03 above July (49.72).
            // January starts at 55.79 and December ends at 44.19, a drop of 11.60.
            if (pYil == 2011)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(55.79);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(53.43);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(51.71);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(50.49);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(49.88);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(49.73);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(49.72);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(49.75);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(47.99);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(46.44);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(44.84);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(44.19);
            }
            // In 2012, March (42.9) is above February (42.81). July to September (43.42, 43.73,
            // 43.47) are all above June's low of 41.93. December (40.61) is the lowest month of
            // the year.
            if (pYil == 2012)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(43.19);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(42.81);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(42.9);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(42.54);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(42.46);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(41.93);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(43.42);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(43.73);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(43.47);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(42.44);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(42.27);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(40.61);
            }
            // January 2013 (40.73) is above December 2012 (40.61), and values rise through March
            // (41.04) before falling. May (40.74) is again above April (40.23). December ends at
            // 35.06.
            if (pYil == 2013)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(40.73);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(40.91);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(41.04);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(40.23);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(40.74);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(39.74);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(38.28);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(37.29);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(37.25);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(36.37);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(35.68);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(35.06);
            }
            // In 2014 the value drops 3.32 from January to February (33.95 to 30.63), the widest
            // step of the year. June (28.94) is above May (28.42), and December (26.93) is above
            // November (25.96).
            if (pYil == 2014)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(33.95);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(30.63);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(29.25);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(28.51);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(28.42);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(28.94);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(28.88);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(28.15);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(27.73);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(26.88);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(25.96);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(26.93);
            }
            // January 2015 (27.69) is above December 2014 (26.93). The year falls to 20.13 in
            // October, then rises in November (20.33) and December (21.75). Example: (2015, 10)
            // returns 20.13.
            if (pYil == 2015)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(27.69);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(27.36);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(26.16);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(25.11);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(23.68);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(22.57);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(22.32);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(22.64);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(21.66);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(20.13);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(20.33);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(21.75);
            }
            // January 2016 (22.08) is above December 2015 (21.75), and March (21.73) is above
            // February (21.53). From November (17.5) onward, every entry is exactly 0.35 below the
            // month before, and this pattern continues through December 2020.
            if (pYil == 2016)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(22.08);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(21.53);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(21.73);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(21.33);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(20.81);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(19.33);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(18.92);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(18.71);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(18.63);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(18.34);
                // This is the first entry of the evenly spaced run. 17.5 equals 0.35 × 50, and
                // there are 50 months from November 2016 through December 2020 inclusive.
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(17.5);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(17.15);
            }
            // Every entry from here to the end of the table equals 0.35 times the number of months
            // from that month through December 2020 inclusive. That count is (2020 − pYil) × 12 +
            // (13 − pAy). For (2017, 1): 3 × 12 + 12 = 48, and 48 × 0.35 = 16.80, which is the
            // value returned.
            if (pYil == 2017)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(16.80);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(16.45);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(16.10);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(15.75);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(15.40);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(15.05);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(14.70);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(14.35);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(14.00);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(13.65);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(13.30);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(12.95);
            }
            // 2018 keeps the same 0.35 spacing. For (2018, 9): 2 × 12 + 4 = 28 months, and 28 ×
            // 0.35 = 9.80. The year runs from 12.60 in January (0.35 × 36) to 8.75 in December
            // (0.35 × 25).
            if (pYil == 2018)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(12.60);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(12.25);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(11.90);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(11.55);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(11.20);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(10.85);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(10.50);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(10.15);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(9.80);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(9.45);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(9.10);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(8.75);
            }
            // 2019 follows the same rule: January is 0.35 × 24 = 8.40 and December is 0.35 × 13 =
            // 4.55. Example: for (2019, 5), 12 + 8 = 20 months, and 20 × 0.35 = 7.00.
            if (pYil == 2019)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(8.40);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(8.05);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(7.70);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(7.35);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(7.00);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(6.65);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(6.30);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(5.95);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(5.60);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(5.25);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(4.90);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(4.55);
            }
            #endregion

            #region 2020-
            // 2020 is the last year in the table. Values step down by 0.35, from 4.20 in January
            // (0.35 × 12) to 0.35 in December (0.35 × 1), the smallest non-zero result. Any year
            // after 2020 matches no block and keeps the initial 0.
            if (pYil == 2020)
            {
                if (pAy == 1)
                    _Katsayi = ObjeDonustur.KentDecimal(4.20);
                if (pAy == 2)
                    _Katsayi = ObjeDonustur.KentDecimal(3.85);
                if (pAy == 3)
                    _Katsayi = ObjeDonustur.KentDecimal(3.50);
                if (pAy == 4)
                    _Katsayi = ObjeDonustur.KentDecimal(3.15);
                if (pAy == 5)
                    _Katsayi = ObjeDonustur.KentDecimal(2.80);
                if (pAy == 6)
                    _Katsayi = ObjeDonustur.KentDecimal(2.45);
                if (pAy == 7)
                    _Katsayi = ObjeDonustur.KentDecimal(2.10);
                if (pAy == 8)
                    _Katsayi = ObjeDonustur.KentDecimal(1.75);
                if (pAy == 9)
                    _Katsayi = ObjeDonustur.KentDecimal(1.40);
                if (pAy == 10)
                    _Katsayi = ObjeDonustur.KentDecimal(1.05);
                if (pAy == 11)
                    _Katsayi = ObjeDonustur.KentDecimal(0.70);
                if (pAy == 12)
                    _Katsayi = ObjeDonustur.KentDecimal(0.35);
            }
            # endregion  

            // Returns the value from the single matching entry, or 0 when no year block or month
            // test matched. The value is whatever ObjeDonustur.KentDecimal produced for the
            // literal. This method applies no rounding or scaling afterward.
            return _Katsayi;
        }
    }
}
