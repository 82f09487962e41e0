/*
 * Maps a debt period, given as a four-digit year and a 1-based month, to a decimal coefficient. It
 * does this with a nested switch holding one literal for each month from January 1980 through June
 * 2018. The method belongs to a partial class but reads and writes no field, so its result depends
 * only on its two arguments and callers need no set order of calls. Each literal is a double
 * passed through the KentDecimal extension and stored in one local that starts at 0. Control
 * leaves through a single return, so an unmatched year or month comes back as that starting value.
 */
using Oracle.DataAccess.Client;
using Kent.Common;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {


        /// <summary>
        /// Returns the coefficient for the period in which a debt arose, picked by year and then by
        /// month. Only 1980 through June 2018 is covered. Any other year, any month outside 1 to
        /// 12, and 2018 months 7 to 12 all return 0. The smallest coefficient in the table is 0.35,
        /// so a result of 0 always means the period was not found and never a real coefficient.
        /// Each value is written as a double literal and passed through KentDecimal, so every entry
        /// goes through the same conversion before it is returned. A new entry should be written
        /// the same way, or its result may differ from its neighbours.
        /// </summary>
        public decimal Yapilandirma2018Katsayi(int pYil, int pAy)
        {
            // Starting at 0 is what makes an uncovered year or month return 0. No case assigns 0,
            // so this default must stay distinct from every table value.
            decimal v_Katsayi = 0;

            // The outer switch picks the year and the inner switch picks the month. Every inner
            // case ends in break, so there is no fall-through. A month missing from a year's inner
            // switch leaves the default of 0. Negative or out-of-range inputs need no separate
            // check, because no case matches them.
            switch (pYil)
            {

                // Values fall as the period gets more recent, from 1196.14 in January 1980 down to
                // 0.35 in June 2018. The fall is not strictly monotonic, so code must not assume a
                // later month always has a smaller coefficient. For example, April 1981 is 1118.84
                // against 1118.04 in March, and mid-2003 rises from 100.14 to 103.34.
                case 1980:
                    // Only pAy is tested here, because the outer case has already settled pYil;
                    // the two arguments are checked one after the other and never together. Trace
                    // for pYil 1980 and pAy 13: the outer case matches, no inner label equals 13,
                    // the inner switch exits without assigning, and the method returns 0.
                    switch (pAy)
                    {
                        // January 1980 holds the largest value in the table. An amount multiplied
                        // by it grows about 1196 times, so callers working in decimal should allow
                        // for that magnitude.
                        case 1: v_Katsayi = 1196.14.KentDecimal(); break;
                        // A call with pYil 1980 and pAy 2 lands here and returns 1186.94, which is
                        // 9.20 below January (1196.14 − 1186.94).
                        case 2: v_Katsayi = 1186.94.KentDecimal(); break;
                        // March 1980 falls 29.30 from February (1186.94 − 1157.64). No other
                        // single step within 1980 comes close; the rest of the year moves by 7.10
                        // or less.
                        case 3: v_Katsayi = 1157.64.KentDecimal(); break;
                        case 4: v_Katsayi = 1153.24.KentDecimal(); break;
                        case 5: v_Katsayi = 1149.74.KentDecimal(); break;
                        case 6: v_Katsayi = 1146.84.KentDecimal(); break;
                        case 7: v_Katsayi = 1144.04.KentDecimal(); break;
                        // August 1980 is only 0.20 below July (1144.04 − 1143.84), far under the
                        // year's average step of 6.20, which is (1196.14 − 1127.94) / 11. Adjacent
                        // months can therefore be almost equal.
                        case 8: v_Katsayi = 1143.84.KentDecimal(); break;
                        case 9: v_Katsayi = 1142.34.KentDecimal(); break;
                        case 10: v_Katsayi = 1138.84.KentDecimal(); break;
                        case 11: v_Katsayi = 1131.74.KentDecimal(); break;
                        case 12: v_Katsayi = 1127.94.KentDecimal(); break;
                    }
                    // The break after each inner switch ends the year case. Without it the code
                    // would not compile, because C# does not allow fall-through into the next
                    // year.
                    break;
                // January 1981 (1124.84) is 3.10 below December 1980 (1127.94). Each year case is
                // independent, so nothing in the code ties one year's December to the next
                // January; the continuity lives only in the literals.
                case 1981:
                    switch (pAy)
                    {
                        // Within 1981 the values are not strictly decreasing. April and May
                        // (1118.84, 1119.64) are both above March (1118.04).
                        case 1: v_Katsayi = 1124.84.KentDecimal(); break;
                        case 2: v_Katsayi = 1120.24.KentDecimal(); break;
                        case 3: v_Katsayi = 1118.04.KentDecimal(); break;
                        case 4: v_Katsayi = 1118.84.KentDecimal(); break;
                        case 5: v_Katsayi = 1119.64.KentDecimal(); break;
                        case 6: v_Katsayi = 1117.44.KentDecimal(); break;
                        case 7: v_Katsayi = 1111.04.KentDecimal(); break;
                        case 8: v_Katsayi = 1110.84.KentDecimal(); break;
                        case 9: v_Katsayi = 1109.74.KentDecimal(); break;
                        case 10: v_Katsayi = 1106.84.KentDecimal(); break;
                        case 11: v_Katsayi = 1105.24.KentDecimal(); break;
                        // December 1981 closes the year at 1103.24, only 21.60 below January's
                        // 1124.84, even with the rises in April and May.
                        case 12: v_Katsayi = 1103.24.KentDecimal(); break;

                    }

                    break;
                case 1982:
                    // Every month of 1982 is lower than the one before, from 1101.54 down to
                    // 1079.54, a fall of 22.00 over the year. A call with pYil 1982 and pAy 6
                    // returns 1087.74.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 1101.54.KentDecimal(); break;
                        case 2: v_Katsayi = 1097.94.KentDecimal(); break;
                        case 3: v_Katsayi = 1094.24.KentDecimal(); break;
                        case 4: v_Katsayi = 1090.94.KentDecimal(); break;
                        case 5: v_Katsayi = 1089.04.KentDecimal(); break;
                        case 6: v_Katsayi = 1087.74.KentDecimal(); break;
                        case 7: v_Katsayi = 1086.34.KentDecimal(); break;
                        case 8: v_Katsayi = 1084.34.KentDecimal(); break;
                        case 9: v_Katsayi = 1082.44.KentDecimal(); break;
                        case 10: v_Katsayi = 1081.34.KentDecimal(); break;
                        case 11: v_Katsayi = 1080.54.KentDecimal(); break;
                        case 12: v_Katsayi = 1079.54.KentDecimal(); break;
                    }
                    break;
                case 1983:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 1078.94.KentDecimal(); break;
                        // February 1983 drops 9.50 from January (1078.94 − 1069.44). Every later
                        // step in 1983 is 4.10 or less, the largest being November to December
                        // (1052.84 − 1048.74).
                        case 2: v_Katsayi = 1069.44.KentDecimal(); break;
                        case 3: v_Katsayi = 1067.04.KentDecimal(); break;
                        case 4: v_Katsayi = 1065.44.KentDecimal(); break;
                        case 5: v_Katsayi = 1064.04.KentDecimal(); break;
                        case 6: v_Katsayi = 1062.34.KentDecimal(); break;
                        case 7: v_Katsayi = 1061.04.KentDecimal(); break;
                        case 8: v_Katsayi = 1059.84.KentDecimal(); break;
                        case 9: v_Katsayi = 1057.74.KentDecimal(); break;
                        case 10: v_Katsayi = 1055.64.KentDecimal(); break;
                        case 11: v_Katsayi = 1052.84.KentDecimal(); break;
                        case 12: v_Katsayi = 1048.74.KentDecimal(); break;

                    }
                    break;
                case 1984:

                    // 1984 runs from 1044.34 down to 1002.04, a fall of 42.30. December 1984 is
                    // still above 1000.
                    switch (pAy)
                    {
                        // In 1984 the run dips and then recovers. August (1014.54) is above July
                        // (1013.84).
                        case 1: v_Katsayi = 1044.34.KentDecimal(); break;
                        case 2: v_Katsayi = 1040.44.KentDecimal(); break;
                        case 3: v_Katsayi = 1037.04.KentDecimal(); break;
                        case 4: v_Katsayi = 1033.74.KentDecimal(); break;
                        case 5: v_Katsayi = 1025.44.KentDecimal(); break;
                        case 6: v_Katsayi = 1018.54.KentDecimal(); break;
                        case 7: v_Katsayi = 1013.84.KentDecimal(); break;
                        case 8: v_Katsayi = 1014.54.KentDecimal(); break;
                        case 9: v_Katsayi = 1011.34.KentDecimal(); break;
                        case 10: v_Katsayi = 1009.04.KentDecimal(); break;
                        case 11: v_Katsayi = 1005.74.KentDecimal(); break;
                        case 12: v_Katsayi = 1002.04.KentDecimal(); break;


                    }
                    break;
                case 1985:
                    switch (pAy)
                    {
                        // From 1985 the values drop below 1000. Up to the end of 2004 every entry
                        // keeps the same last digit, 4, in the second decimal place.
                        case 1: v_Katsayi = 1000.34.KentDecimal(); break;
                        // January 1985 is 1000.34, so February 1985 (995.54) is the first entry
                        // below 1000. From here on every result has at most three integer digits.
                        case 2: v_Katsayi = 995.54.KentDecimal(); break;
                        case 3: v_Katsayi = 990.84.KentDecimal(); break;
                        case 4: v_Katsayi = 985.54.KentDecimal(); break;
                        case 5: v_Katsayi = 983.24.KentDecimal(); break;
                        case 6: v_Katsayi = 981.04.KentDecimal(); break;
                        // July 1985 (982.34) is above June (981.04), another place where a later
                        // month has a larger coefficient.
                        case 7: v_Katsayi = 982.34.KentDecimal(); break;
                        case 8: v_Katsayi = 981.84.KentDecimal(); break;
                        case 9: v_Katsayi = 980.04.KentDecimal(); break;
                        case 10: v_Katsayi = 977.34.KentDecimal(); break;
                        case 11: v_Katsayi = 972.34.KentDecimal(); break;
                        // 1985 ends at 969.24, 31.10 below January, even with the July rise.
                        case 12: v_Katsayi = 969.24.KentDecimal(); break;
                    }
                    break;
                case 1986:
                    // In 1986 the steps are small. September (953.54) is only 0.20 below August
                    // (953.74), and the year falls 21.40 from January to December.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 967.34.KentDecimal(); break;
                        case 2: v_Katsayi = 962.84.KentDecimal(); break;
                        case 3: v_Katsayi = 960.84.KentDecimal(); break;
                        case 4: v_Katsayi = 959.54.KentDecimal(); break;
                        case 5: v_Katsayi = 957.54.KentDecimal(); break;
                        case 6: v_Katsayi = 955.94.KentDecimal(); break;
                        case 7: v_Katsayi = 954.94.KentDecimal(); break;
                        case 8: v_Katsayi = 953.74.KentDecimal(); break;
                        case 9: v_Katsayi = 953.54.KentDecimal(); break;
                        case 10: v_Katsayi = 951.34.KentDecimal(); break;
                        case 11: v_Katsayi = 947.44.KentDecimal(); break;
                        case 12: v_Katsayi = 945.94.KentDecimal(); break;
                    }
                    break;
                case 1987:
                    switch (pAy)
                    {
                        // January 1987 (945.04) is 0.90 below December 1986 (945.94).
                        case 1: v_Katsayi = 945.04.KentDecimal(); break;
                        case 2: v_Katsayi = 941.44.KentDecimal(); break;
                        case 3: v_Katsayi = 939.24.KentDecimal(); break;
                        case 4: v_Katsayi = 935.74.KentDecimal(); break;
                        case 5: v_Katsayi = 933.14.KentDecimal(); break;
                        case 6: v_Katsayi = 928.34.KentDecimal(); break;
                        case 7: v_Katsayi = 927.84.KentDecimal(); break;
                        case 8: v_Katsayi = 926.14.KentDecimal(); break;
                        case 9: v_Katsayi = 923.34.KentDecimal(); break;
                        case 10: v_Katsayi = 921.24.KentDecimal(); break;
                        case 11: v_Katsayi = 917.74.KentDecimal(); break;
                        // December 1987 ends at 914.94, 30.10 below January 1987.
                        case 12: v_Katsayi = 914.94.KentDecimal(); break;

                    }
                    break;
                case 1988:
                    switch (pAy)
                    {
                        // January 1988 (904.14) is 10.80 below December 1987 (914.94), a larger
                        // jump across a year boundary than any earlier one. 1988 then falls by
                        // exactly 50.00 to December (904.14 − 854.14).
                        case 1: v_Katsayi = 904.14.KentDecimal(); break;
                        case 2: v_Katsayi = 897.24.KentDecimal(); break;
                        case 3: v_Katsayi = 891.04.KentDecimal(); break;
                        case 4: v_Katsayi = 884.04.KentDecimal(); break;
                        case 5: v_Katsayi = 879.24.KentDecimal(); break;
                        case 6: v_Katsayi = 877.14.KentDecimal(); break;
                        case 7: v_Katsayi = 874.54.KentDecimal(); break;
                        case 8: v_Katsayi = 872.34.KentDecimal(); break;
                        case 9: v_Katsayi = 869.24.KentDecimal(); break;
                        case 10: v_Katsayi = 865.54.KentDecimal(); break;
                        case 11: v_Katsayi = 859.44.KentDecimal(); break;
                        case 12: v_Katsayi = 854.14.KentDecimal(); break;
                    }
                    break;
                case 1989:
                    // Every month of 1989 decreases, from 849.84 to 800.04, a fall of 49.80.
                    // December 1989 is the last entry of 800 or more.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 849.84.KentDecimal(); break;
                        case 2: v_Katsayi = 842.14.KentDecimal(); break;
                        case 3: v_Katsayi = 837.04.KentDecimal(); break;
                        case 4: v_Katsayi = 834.74.KentDecimal(); break;
                        case 5: v_Katsayi = 830.24.KentDecimal(); break;
                        case 6: v_Katsayi = 826.44.KentDecimal(); break;
                        case 7: v_Katsayi = 820.14.KentDecimal(); break;
                        case 8: v_Katsayi = 815.14.KentDecimal(); break;
                        case 9: v_Katsayi = 812.04.KentDecimal(); break;
                        case 10: v_Katsayi = 807.84.KentDecimal(); break;
                        case 11: v_Katsayi = 803.54.KentDecimal(); break;
                        case 12: v_Katsayi = 800.04.KentDecimal(); break;

                    }
                    break;
                case 1990:
                    // 1990 falls 40.10, from 796.74 to 756.64. A call with pYil 1990 and pAy 9
                    // returns 770.64.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 796.74.KentDecimal(); break;
                        case 2: v_Katsayi = 790.34.KentDecimal(); break;
                        case 3: v_Katsayi = 784.84.KentDecimal(); break;
                        case 4: v_Katsayi = 781.24.KentDecimal(); break;
                        case 5: v_Katsayi = 778.14.KentDecimal(); break;
                        case 6: v_Katsayi = 775.84.KentDecimal(); break;
                        case 7: v_Katsayi = 774.44.KentDecimal(); break;
                        case 8: v_Katsayi = 773.14.KentDecimal(); break;
                        case 9: v_Katsayi = 770.64.KentDecimal(); break;
                        case 10: v_Katsayi = 765.34.KentDecimal(); break;
                        case 11: v_Katsayi = 760.44.KentDecimal(); break;
                        case 12: v_Katsayi = 756.64.KentDecimal(); break;
                    }
                    break;
                case 1991:
                    // 1991 falls 43.10, from 754.04 to 710.94, decreasing every month.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 754.04.KentDecimal(); break;
                        case 2: v_Katsayi = 749.44.KentDecimal(); break;
                        case 3: v_Katsayi = 744.14.KentDecimal(); break;
                        case 4: v_Katsayi = 739.24.KentDecimal(); break;
                        case 5: v_Katsayi = 733.84.KentDecimal(); break;
                        case 6: v_Katsayi = 730.94.KentDecimal(); break;
                        case 7: v_Katsayi = 729.54.KentDecimal(); break;
                        case 8: v_Katsayi = 727.34.KentDecimal(); break;
                        case 9: v_Katsayi = 722.64.KentDecimal(); break;
                        case 10: v_Katsayi = 718.24.KentDecimal(); break;
                        case 11: v_Katsayi = 714.74.KentDecimal(); break;
                        case 12: v_Katsayi = 710.94.KentDecimal(); break;

                    }
                    break;
                case 1992:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 706.54.KentDecimal(); break;
                        // February 1992 is 11.00 below January (706.54 − 695.54). By contrast,
                        // July 1992 is only 0.20 below June (683.14 − 682.94).
                        case 2: v_Katsayi = 695.54.KentDecimal(); break;
                        case 3: v_Katsayi = 690.34.KentDecimal(); break;
                        case 4: v_Katsayi = 686.04.KentDecimal(); break;
                        case 5: v_Katsayi = 683.84.KentDecimal(); break;
                        case 6: v_Katsayi = 683.14.KentDecimal(); break;
                        case 7: v_Katsayi = 682.94.KentDecimal(); break;
                        case 8: v_Katsayi = 681.14.KentDecimal(); break;
                        case 9: v_Katsayi = 676.34.KentDecimal(); break;
                        case 10: v_Katsayi = 670.04.KentDecimal(); break;
                        case 11: v_Katsayi = 664.54.KentDecimal(); break;
                        case 12: v_Katsayi = 661.04.KentDecimal(); break;

                    }
                    break;
                case 1993:
                    // 1993 falls 45.30 over the year. Its last step, November to December, is 6.40
                    // (618.54 − 612.14).
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 657.44.KentDecimal(); break;
                        case 2: v_Katsayi = 652.44.KentDecimal(); break;
                        case 3: v_Katsayi = 647.24.KentDecimal(); break;
                        case 4: v_Katsayi = 642.44.KentDecimal(); break;
                        case 5: v_Katsayi = 639.84.KentDecimal(); break;
                        case 6: v_Katsayi = 636.94.KentDecimal(); break;
                        case 7: v_Katsayi = 634.64.KentDecimal(); break;
                        case 8: v_Katsayi = 629.94.KentDecimal(); break;
                        case 9: v_Katsayi = 626.14.KentDecimal(); break;
                        case 10: v_Katsayi = 622.14.KentDecimal(); break;
                        case 11: v_Katsayi = 618.54.KentDecimal(); break;
                        case 12: v_Katsayi = 612.14.KentDecimal(); break;
                    }
                    break;
                case 1994:
                    // 1994 falls 89.90 from January (609.24) to December (519.34). No other year
                    // in the switch drops that much from its first month to its last; the next
                    // largest is 1980 at 68.20.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 609.24.KentDecimal(); break;
                        case 2: v_Katsayi = 603.94.KentDecimal(); break;
                        case 3: v_Katsayi = 593.84.KentDecimal(); break;
                        case 4: v_Katsayi = 585.34.KentDecimal(); break;
                        // The table drops sharply between April and May 1994, from 585.34 to
                        // 552.54, a fall of 32.80 in one month.
                        case 5: v_Katsayi = 552.54.KentDecimal(); break;
                        case 6: v_Katsayi = 543.54.KentDecimal(); break;
                        case 7: v_Katsayi = 541.64.KentDecimal(); break;
                        case 8: v_Katsayi = 540.74.KentDecimal(); break;
                        case 9: v_Katsayi = 538.04.KentDecimal(); break;
                        case 10: v_Katsayi = 532.64.KentDecimal(); break;
                        case 11: v_Katsayi = 525.74.KentDecimal(); break;
                        case 12: v_Katsayi = 519.34.KentDecimal(); break;
                    }
                    break;
                case 1995:
                    // January 1995 (511.04) is 8.30 below December 1994 (519.34). The year ends at
                    // 463.84.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 511.04.KentDecimal(); break;
                        case 2: v_Katsayi = 502.64.KentDecimal(); break;
                        case 3: v_Katsayi = 495.64.KentDecimal(); break;
                        case 4: v_Katsayi = 489.54.KentDecimal(); break;
                        case 5: v_Katsayi = 485.64.KentDecimal(); break;
                        case 6: v_Katsayi = 483.94.KentDecimal(); break;
                        case 7: v_Katsayi = 482.64.KentDecimal(); break;
                        case 8: v_Katsayi = 480.24.KentDecimal(); break;
                        case 9: v_Katsayi = 477.34.KentDecimal(); break;
                        case 10: v_Katsayi = 472.54.KentDecimal(); break;
                        case 11: v_Katsayi = 468.14.KentDecimal(); break;
                        case 12: v_Katsayi = 463.84.KentDecimal(); break;
                    }
                    break;
                case 1996:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 459.74.KentDecimal(); break;
                        // February 1996 falls 9.80 from January (459.74 − 449.94). 1996 as a whole
                        // falls 59.40.
                        case 2: v_Katsayi = 449.94.KentDecimal(); break;
                        case 3: v_Katsayi = 444.14.KentDecimal(); break;
                        case 4: v_Katsayi = 437.14.KentDecimal(); break;
                        case 5: v_Katsayi = 429.04.KentDecimal(); break;
                        case 6: v_Katsayi = 424.94.KentDecimal(); break;
                        case 7: v_Katsayi = 422.24.KentDecimal(); break;
                        case 8: v_Katsayi = 419.84.KentDecimal(); break;
                        case 9: v_Katsayi = 416.04.KentDecimal(); break;
                        case 10: v_Katsayi = 410.94.KentDecimal(); break;
                        case 11: v_Katsayi = 405.44.KentDecimal(); break;
                        case 12: v_Katsayi = 400.34.KentDecimal(); break;

                    }
                    break;
                case 1997:
                    // 1997 decreases every month, from 396.44 to 335.34, a fall of 61.10.
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 396.44.KentDecimal(); break;
                        case 2: v_Katsayi = 390.84.KentDecimal(); break;
                        case 3: v_Katsayi = 384.64.KentDecimal(); break;
                        case 4: v_Katsayi = 378.64.KentDecimal(); break;
                        case 5: v_Katsayi = 373.14.KentDecimal(); break;
                        case 6: v_Katsayi = 367.94.KentDecimal(); break;
                        case 7: v_Katsayi = 364.54.KentDecimal(); break;
                        case 8: v_Katsayi = 359.24.KentDecimal(); break;
                        case 9: v_Katsayi = 353.94.KentDecimal(); break;
                        case 10: v_Katsayi = 347.64.KentDecimal(); break;
                        case 11: v_Katsayi = 340.94.KentDecimal(); break;
                        case 12: v_Katsayi = 335.34.KentDecimal(); break;

                    }
                    break;
                case 1998:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 329.94.KentDecimal(); break;
                        case 2: v_Katsayi = 323.44.KentDecimal(); break;
                        case 3: v_Katsayi = 318.84.KentDecimal(); break;
                        case 4: v_Katsayi = 314.84.KentDecimal(); break;
                        case 5: v_Katsayi = 310.84.KentDecimal(); break;
                        case 6: v_Katsayi = 307.54.KentDecimal(); break;
                        case 7: v_Katsayi = 305.94.KentDecimal(); break;
                        case 8: v_Katsayi = 303.44.KentDecimal(); break;
                        case 9: v_Katsayi = 301.04.KentDecimal(); break;
                        // October 1998 (295.74) is 5.30 below September (301.04). September 1998
                        // is the last entry of 300 or more.
                        case 10: v_Katsayi = 295.74.KentDecimal(); break;
                        case 11: v_Katsayi = 291.64.KentDecimal(); break;
                        case 12: v_Katsayi = 288.24.KentDecimal(); break;
                    }
                    break;
                case 1999:
                    switch (pAy)
                    {
                        // 1999 runs from 285.74 to 242.44, a fall of 43.30.
                        case 1: v_Katsayi = 285.74.KentDecimal(); break;
                        case 2: v_Katsayi = 282.14.KentDecimal(); break;
                        case 3: v_Katsayi = 278.74.KentDecimal(); break;
                        case 4: v_Katsayi = 274.74.KentDecimal(); break;
                        case 5: v_Katsayi = 269.44.KentDecimal(); break;
                        case 6: v_Katsayi = 266.24.KentDecimal(); break;
                        case 7: v_Katsayi = 264.44.KentDecimal(); break;
                        case 8: v_Katsayi = 260.44.KentDecimal(); break;
                        case 9: v_Katsayi = 257.14.KentDecimal(); break;
                        case 10: v_Katsayi = 251.24.KentDecimal(); break;
                        case 11: v_Katsayi = 246.54.KentDecimal(); break;
                        case 12: v_Katsayi = 242.44.KentDecimal(); break;
                    }
                    break;
                case 2000:
                    switch (pAy)
                    {
                        // January 2000 (235.64) is 6.80 below December 1999 (242.44). Later in the
                        // year the steps shrink: July (218.24) is only 0.30 below June (218.54).
                        case 1: v_Katsayi = 235.64.KentDecimal(); break;
                        case 2: v_Katsayi = 229.84.KentDecimal(); break;
                        case 3: v_Katsayi = 225.74.KentDecimal(); break;
                        case 4: v_Katsayi = 222.64.KentDecimal(); break;
                        case 5: v_Katsayi = 220.24.KentDecimal(); break;
                        case 6: v_Katsayi = 218.54.KentDecimal(); break;
                        case 7: v_Katsayi = 218.24.KentDecimal(); break;
                        case 8: v_Katsayi = 217.24.KentDecimal(); break;
                        case 9: v_Katsayi = 216.34.KentDecimal(); break;
                        case 10: v_Katsayi = 214.04.KentDecimal(); break;
                        case 11: v_Katsayi = 211.24.KentDecimal(); break;
                        // 2000 closes at 208.84, 26.80 below its January value.
                        case 12: v_Katsayi = 208.84.KentDecimal(); break;

                    }
                    break;
                case 2001:
                    switch (pAy)
                    {
                        // 2001 falls 61.70 over the year, from 206.94 to 145.24, the second
                        // largest yearly fall after 1994 among years from 1995 on.
                        case 1: v_Katsayi = 206.94.KentDecimal(); break;
                        case 2: v_Katsayi = 204.64.KentDecimal(); break;
                        case 3: v_Katsayi = 202.04.KentDecimal(); break;
                        // Spring 2001 shows another steep fall. It goes from 202.04 in March to
                        // 191.94 in April and 177.54 in May.
                        case 4: v_Katsayi = 191.94.KentDecimal(); break;
                        case 5: v_Katsayi = 177.54.KentDecimal(); break;
                        case 6: v_Katsayi = 171.24.KentDecimal(); break;
                        case 7: v_Katsayi = 168.34.KentDecimal(); break;
                        case 8: v_Katsayi = 165.04.KentDecimal(); break;
                        case 9: v_Katsayi = 161.54.KentDecimal(); break;
                        case 10: v_Katsayi = 156.14.KentDecimal(); break;
                        case 11: v_Katsayi = 149.44.KentDecimal(); break;
                        case 12: v_Katsayi = 145.24.KentDecimal(); break;
                    }
                    break;
                case 2002:
                    switch (pAy)
                    {
                        // 2002 falls 24.70, from 141.14 to 116.44, decreasing every month.
                        case 1: v_Katsayi = 141.14.KentDecimal(); break;
                        case 2: v_Katsayi = 136.94.KentDecimal(); break;
                        case 3: v_Katsayi = 134.34.KentDecimal(); break;
                        case 4: v_Katsayi = 132.44.KentDecimal(); break;
                        case 5: v_Katsayi = 130.64.KentDecimal(); break;
                        case 6: v_Katsayi = 130.24.KentDecimal(); break;
                        case 7: v_Katsayi = 129.04.KentDecimal(); break;
                        case 8: v_Katsayi = 126.34.KentDecimal(); break;
                        case 9: v_Katsayi = 124.24.KentDecimal(); break;
                        case 10: v_Katsayi = 121.14.KentDecimal(); break;
                        case 11: v_Katsayi = 118.04.KentDecimal(); break;
                        case 12: v_Katsayi = 116.44.KentDecimal(); break;
                    }
                    break;
                case 2003:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 113.84.KentDecimal(); break;
                        // February 2003 is 5.60 below January (113.84 − 108.24), the sharpest step
                        // before the mid-year rise.
                        case 2: v_Katsayi = 108.24.KentDecimal(); break;
                        case 3: v_Katsayi = 105.14.KentDecimal(); break;
                        case 4: v_Katsayi = 101.94.KentDecimal(); break;
                        // From May 2003 the values rise for several months, 100.14 up to 103.34 in
                        // September, before falling again.
                        case 5: v_Katsayi = 100.14.KentDecimal(); break;
                        case 6: v_Katsayi = 100.74.KentDecimal(); break;
                        case 7: v_Katsayi = 102.64.KentDecimal(); break;
                        case 8: v_Katsayi = 103.14.KentDecimal(); break;
                        case 9: v_Katsayi = 103.34.KentDecimal(); break;
                        case 10: v_Katsayi = 103.24.KentDecimal(); break;
                        // November 2003 returns 102.64, the same value as July 2003. Two months of
                        // the same year can share a coefficient, just as they do in 2004.
                        case 11: v_Katsayi = 102.64.KentDecimal(); break;
                        case 12: v_Katsayi = 100.94.KentDecimal(); break;
                    }
                    break;
                case 2004:
                    switch (pAy)
                    {
                        // January 2004 (100.34) is the last entry above 100. Later entries are
                        // two-digit or smaller.
                        case 1: v_Katsayi = 100.34.KentDecimal(); break;
                        case 2: v_Katsayi = 97.74.KentDecimal(); break;
                        case 3: v_Katsayi = 96.14.KentDecimal(); break;
                        case 4: v_Katsayi = 94.04.KentDecimal(); break;
                        // May, June and October 2004 all hold 91.44. Equal coefficients for
                        // different months are legitimate here, so a lookup that inverts this
                        // table cannot map a value back to a single month.
                        case 5: v_Katsayi = 91.44.KentDecimal(); break;
                        case 6: v_Katsayi = 91.44.KentDecimal(); break;
                        case 7: v_Katsayi = 92.54.KentDecimal(); break;
                        // August 2004 returns 94.04, the same value as April 2004, in addition to
                        // the repeated 91.44.
                        case 8: v_Katsayi = 94.04.KentDecimal(); break;
                        case 9: v_Katsayi = 93.24.KentDecimal(); break;
                        case 10: v_Katsayi = 91.44.KentDecimal(); break;
                        case 11: v_Katsayi = 88.24.KentDecimal(); break;
                        case 12: v_Katsayi = 87.44.KentDecimal(); break;
                    }
                    break;
                case 2005:
                    switch (pAy)
                    {
                        // From 2005 the second decimal varies freely and no longer ends in 4.
                        // February 2005 (87.75) is above January (87.34).
                        case 1: v_Katsayi = 87.34.KentDecimal(); break;
                        case 2: v_Katsayi = 87.75.KentDecimal(); break;
                        case 3: v_Katsayi = 87.64.KentDecimal(); break;
                        case 4: v_Katsayi = 86.38.KentDecimal(); break;
                        case 5: v_Katsayi = 85.17.KentDecimal(); break;
                        case 6: v_Katsayi = 84.97.KentDecimal(); break;
                        case 7: v_Katsayi = 85.45.KentDecimal(); break;
                        case 8: v_Katsayi = 86.19.KentDecimal(); break;
                        case 9: v_Katsayi = 85.15.KentDecimal(); break;
                        case 10: v_Katsayi = 84.37.KentDecimal(); break;
                        // November 2005 (83.69) is the lowest value of 2005. December (84.64)
                        // rises again, so the year's last month is not its smallest.
                        case 11: v_Katsayi = 83.69.KentDecimal(); break;
                        case 12: v_Katsayi = 84.64.KentDecimal(); break;
                    }
                    break;
                case 2006:
                    switch (pAy)
                    {
                        // January 2006 (84.68) is slightly above December 2005 (84.64). The
                        // ordering across a year boundary does not always decrease either.
                        case 1: v_Katsayi = 84.68.KentDecimal(); break;
                        case 2: v_Katsayi = 82.72.KentDecimal(); break;
                        case 3: v_Katsayi = 82.46.KentDecimal(); break;
                        case 4: v_Katsayi = 82.21.KentDecimal(); break;
                        case 5: v_Katsayi = 80.27.KentDecimal(); break;
                        // In C# the double literal 77.50 has the same value as 77.5; the trailing
                        // zero carries nothing into KentDecimal. July 2006 then falls 4.02 to
                        // 73.48 (77.50 − 73.48).
                        case 6: v_Katsayi = 77.50.KentDecimal(); break;
                        case 7: v_Katsayi = 73.48.KentDecimal(); break;
                        case 8: v_Katsayi = 72.62.KentDecimal(); break;
                        case 9: v_Katsayi = 73.37.KentDecimal(); break;
                        case 10: v_Katsayi = 73.60.KentDecimal(); break;
                        case 11: v_Katsayi = 73.15.KentDecimal(); break;
                        case 12: v_Katsayi = 73.44.KentDecimal(); break;
                    }
                    break;
                case 2007:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 73.56.KentDecimal(); break;
                        // February 2007 (73.61) is above January (73.56). July (70.61) is above
                        // June (70.50) and November (68.81) is above October (68.68), so 2007
                        // rises three times.
                        case 2: v_Katsayi = 73.61.KentDecimal(); break;
                        case 3: v_Katsayi = 72.66.KentDecimal(); break;
                        case 4: v_Katsayi = 71.69.KentDecimal(); break;
                        case 5: v_Katsayi = 70.89.KentDecimal(); break;
                        case 6: v_Katsayi = 70.50.KentDecimal(); break;
                        case 7: v_Katsayi = 70.61.KentDecimal(); break;
                        case 8: v_Katsayi = 70.55.KentDecimal(); break;
                        case 9: v_Katsayi = 69.70.KentDecimal(); break;
                        case 10: v_Katsayi = 68.68.KentDecimal(); break;
                        case 11: v_Katsayi = 68.81.KentDecimal(); break;
                        case 12: v_Katsayi = 67.92.KentDecimal(); break;
                    }
                    break;
                case 2008:
                    switch (pAy)
                    {
                        // 2008 falls steeply from March to August, ending at 53.43. It then rises
                        // again in September (55.77) and continues into January 2009 (59.67).
                        case 1: v_Katsayi = 67.77.KentDecimal(); break;
                        case 2: v_Katsayi = 67.35.KentDecimal(); break;
                        case 3: v_Katsayi = 64.79.KentDecimal(); break;
                        case 4: v_Katsayi = 61.62.KentDecimal(); break;
                        case 5: v_Katsayi = 57.12.KentDecimal(); break;
                        case 6: v_Katsayi = 55.00.KentDecimal(); break;
                        case 7: v_Katsayi = 54.68.KentDecimal(); break;
                        case 8: v_Katsayi = 53.43.KentDecimal(); break;
                        case 9: v_Katsayi = 55.77.KentDecimal(); break;
                        case 10: v_Katsayi = 56.67.KentDecimal(); break;
                        case 11: v_Katsayi = 56.10.KentDecimal(); break;
                        case 12: v_Katsayi = 56.13.KentDecimal(); break;
                    }
                    break;
                case 2009:
                    switch (pAy)
                    {
                        // January 2009 (59.67) is above every 2008 month from March onward.
                        // Comparing coefficients does not give the order of the periods.
                        case 1: v_Katsayi = 59.67.KentDecimal(); break;
                        case 2: v_Katsayi = 59.44.KentDecimal(); break;
                        case 3: v_Katsayi = 58.27.KentDecimal(); break;
                        case 4: v_Katsayi = 57.98.KentDecimal(); break;
                        case 5: v_Katsayi = 57.33.KentDecimal(); break;
                        // June 2009 (57.38) is above May (57.33), and August (57.15) is above July
                        // (56.44). The year still ends lower, at 54.54.
                        case 6: v_Katsayi = 57.38.KentDecimal(); break;
                        case 7: v_Katsayi = 56.44.KentDecimal(); break;
                        case 8: v_Katsayi = 57.15.KentDecimal(); break;
                        case 9: v_Katsayi = 56.73.KentDecimal(); break;
                        case 10: v_Katsayi = 56.11.KentDecimal(); break;
                        case 11: v_Katsayi = 55.83.KentDecimal(); break;
                        case 12: v_Katsayi = 54.54.KentDecimal(); break;
                    }
                    break;
                case 2010:
                    switch (pAy)
                    {
                        // Several 2010 entries are written with one decimal digit, such as 53.3,
                        // 49.7 and 49.0. As numbers they equal 53.30, 49.70 and 49.00.
                        case 1: v_Katsayi = 53.88.KentDecimal(); break;
                        case 2: v_Katsayi = 53.3.KentDecimal(); break;
                        case 3: v_Katsayi = 51.64.KentDecimal(); break;
                        case 4: v_Katsayi = 49.7.KentDecimal(); break;
                        case 5: v_Katsayi = 47.35.KentDecimal(); break;
                        // June 2010 (48.5) is 1.15 above May (47.35). December 2010 (46.6) is also
                        // above November (46.29).
                        case 6: v_Katsayi = 48.5.KentDecimal(); break;
                        // 49.0 is a whole-number value written as a double literal so it can go
                        // through KentDecimal like the others.
                        case 7: v_Katsayi = 49.0.KentDecimal(); break;
                        case 8: v_Katsayi = 49.16.KentDecimal(); break;
                        case 9: v_Katsayi = 48.01.KentDecimal(); break;
                        case 10: v_Katsayi = 47.5.KentDecimal(); break;
                        case 11: v_Katsayi = 46.29.KentDecimal(); break;
                        case 12: v_Katsayi = 46.6.KentDecimal(); break;
                    }
                    break;
                case 2011:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 45.29.KentDecimal(); break;
                        // February 2011 is 2.36 below January (45.29 − 42.93).
                        case 2: v_Katsayi = 42.93.KentDecimal(); break;
                        case 3: v_Katsayi = 41.21.KentDecimal(); break;
                        case 4: v_Katsayi = 39.99.KentDecimal(); break;
                        case 5: v_Katsayi = 39.38.KentDecimal(); break;
                        case 6: v_Katsayi = 39.23.KentDecimal(); break;
                        // July 2011 (39.22) is only 0.01 below June (39.23), and August (39.25)
                        // rises past both. These three months differ by at most 0.03.
                        case 7: v_Katsayi = 39.22.KentDecimal(); break;
                        case 8: v_Katsayi = 39.25.KentDecimal(); break;
                        case 9: v_Katsayi = 37.49.KentDecimal(); break;
                        case 10: v_Katsayi = 35.94.KentDecimal(); break;
                        case 11: v_Katsayi = 34.34.KentDecimal(); break;
                        case 12: v_Katsayi = 33.69.KentDecimal(); break;
                    }
                    break;
                case 2012:
                    switch (pAy)
                    {
                        // March 2012 (32.40) and July–August 2012 (32.92, 33.23) sit above the
                        // months before them.
                        case 1: v_Katsayi = 32.69.KentDecimal(); break;
                        case 2: v_Katsayi = 32.31.KentDecimal(); break;
                        case 3: v_Katsayi = 32.40.KentDecimal(); break;
                        case 4: v_Katsayi = 32.04.KentDecimal(); break;
                        case 5: v_Katsayi = 31.96.KentDecimal(); break;
                        case 6: v_Katsayi = 31.43.KentDecimal(); break;
                        case 7: v_Katsayi = 32.92.KentDecimal(); break;
                        case 8: v_Katsayi = 33.23.KentDecimal(); break;
                        case 9: v_Katsayi = 32.97.KentDecimal(); break;
                        case 10: v_Katsayi = 31.94.KentDecimal(); break;
                        case 11: v_Katsayi = 31.77.KentDecimal(); break;
                        // December 2012 (30.11) is below January 2013 (30.23), which opens a
                        // three-month rise to 30.54 in March 2013.
                        case 12: v_Katsayi = 30.11.KentDecimal(); break;
                    }
                    break;
                case 2013:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 30.23.KentDecimal(); break;
                        case 2: v_Katsayi = 30.41.KentDecimal(); break;
                        case 3: v_Katsayi = 30.54.KentDecimal(); break;
                        case 4: v_Katsayi = 29.73.KentDecimal(); break;
                        // May 2013 (30.24) is above April (29.73).
                        case 5: v_Katsayi = 30.24.KentDecimal(); break;
                        case 6: v_Katsayi = 29.24.KentDecimal(); break;
                        case 7: v_Katsayi = 27.78.KentDecimal(); break;
                        case 8: v_Katsayi = 26.79.KentDecimal(); break;
                        case 9: v_Katsayi = 26.75.KentDecimal(); break;
                        case 10: v_Katsayi = 25.87.KentDecimal(); break;
                        case 11: v_Katsayi = 25.18.KentDecimal(); break;
                        // 2013 ends at 24.56, 5.67 below January 2013 (30.23).
                        case 12: v_Katsayi = 24.56.KentDecimal(); break;
                    }
                    break;
                case 2014:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 23.45.KentDecimal(); break;
                        // February 2014 falls 3.32 from January (23.45 to 20.13), the largest
                        // one-month drop of that year.
                        case 2: v_Katsayi = 20.13.KentDecimal(); break;
                        case 3: v_Katsayi = 18.75.KentDecimal(); break;
                        case 4: v_Katsayi = 18.01.KentDecimal(); break;
                        case 5: v_Katsayi = 17.92.KentDecimal(); break;
                        // June 2014 (18.44) is 0.52 above May (17.92).
                        case 6: v_Katsayi = 18.44.KentDecimal(); break;
                        case 7: v_Katsayi = 18.38.KentDecimal(); break;
                        case 8: v_Katsayi = 17.65.KentDecimal(); break;
                        case 9: v_Katsayi = 17.23.KentDecimal(); break;
                        case 10: v_Katsayi = 16.38.KentDecimal(); break;
                        case 11: v_Katsayi = 15.46.KentDecimal(); break;
                        // December 2014 (16.43) and January 2015 (17.19) both rise over the
                        // preceding month.
                        case 12: v_Katsayi = 16.43.KentDecimal(); break;
                    }
                    break;
                case 2015:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 17.19.KentDecimal(); break;
                        case 2: v_Katsayi = 16.86.KentDecimal(); break;
                        case 3: v_Katsayi = 15.66.KentDecimal(); break;
                        case 4: v_Katsayi = 14.61.KentDecimal(); break;
                        case 5: v_Katsayi = 13.18.KentDecimal(); break;
                        case 6: v_Katsayi = 12.07.KentDecimal(); break;
                        case 7: v_Katsayi = 11.82.KentDecimal(); break;
                        // August 2015 (12.14) is 0.32 above July (11.82).
                        case 8: v_Katsayi = 12.14.KentDecimal(); break;
                        case 9: v_Katsayi = 11.16.KentDecimal(); break;
                        // October 2015 (9.63) is the first single-digit value. November and
                        // December 2015 rise again to 9.83 and 11.25.
                        case 10: v_Katsayi = 9.63.KentDecimal(); break;
                        case 11: v_Katsayi = 9.83.KentDecimal(); break;
                        case 12: v_Katsayi = 11.25.KentDecimal(); break;
                    }
                    break;
                case 2016:
                    switch (pAy)
                    {
                        case 1: v_Katsayi = 11.58.KentDecimal(); break;
                        case 2: v_Katsayi = 11.03.KentDecimal(); break;
                        // March 2016 (11.23) is 0.20 above February (11.03). June 2016 then drops
                        // 1.48 from May (10.31 − 8.83).
                        case 3: v_Katsayi = 11.23.KentDecimal(); break;
                        case 4: v_Katsayi = 10.83.KentDecimal(); break;
                        case 5: v_Katsayi = 10.31.KentDecimal(); break;
                        case 6: v_Katsayi = 8.83.KentDecimal(); break;
                        case 7: v_Katsayi = 8.42.KentDecimal(); break;
                        case 8: v_Katsayi = 8.21.KentDecimal(); break;
                        case 9: v_Katsayi = 8.13.KentDecimal(); break;
                        case 10: v_Katsayi = 7.84.KentDecimal(); break;
                        // 7.0 is written with one decimal digit and equals 7.00.
                        case 11: v_Katsayi = 7.0.KentDecimal(); break;
                        case 12: v_Katsayi = 6.65.KentDecimal(); break;
                    }
                    break;
                case 2017:
                    switch (pAy)
                    {
                        // From January 2017 the table is strictly linear. Each month is exactly
                        // 0.35 less than the one before. January 2017 is 6.3, and 6.3 − 0.35 =
                        // 5.95 for February. An entry that breaks this step by a single digit
                        // would show against its neighbours.
                        case 1: v_Katsayi = 6.3.KentDecimal(); break;
                        case 2: v_Katsayi = 5.95.KentDecimal(); break;
                        // Trace of the rule for March 2017: March 2017 through June 2018 is 16
                        // months, and 16 × 0.35 = 5.6, the value assigned here.
                        case 3: v_Katsayi = 5.6.KentDecimal(); break;
                        case 4: v_Katsayi = 5.25.KentDecimal(); break;
                        case 5: v_Katsayi = 4.9.KentDecimal(); break;
                        case 6: v_Katsayi = 4.55.KentDecimal(); break;
                        // Worked check of the linear run: July 2017 is 12 steps before June 2018.
                        // 12 × 0.35 = 4.2, and 4.2 + 0.35 gives the June 2018 value's offset. So
                        // July 2017 = 0.35 + 11 × 0.35 = 4.2.
                        case 7: v_Katsayi = 4.2.KentDecimal(); break;
                        case 8: v_Katsayi = 3.85.KentDecimal(); break;
                        case 9: v_Katsayi = 3.5.KentDecimal(); break;
                        // October 2017 through June 2018 is 9 months, and 9 × 0.35 = 3.15,
                        // matching this entry.
                        case 10: v_Katsayi = 3.15.KentDecimal(); break;
                        case 11: v_Katsayi = 2.8.KentDecimal(); break;
                        case 12: v_Katsayi = 2.45.KentDecimal(); break;
                    }
                    break;
                // 2018 covers only January to June. Months 7 to 12 have no case and return the
                // default 0, the same result as a year outside the table.
                case 2018:
                    // A call with pYil 2018 and pAy 7 takes this outer case, finds no inner label
                    // for 7, and returns 0, the same as a call for 2019 or 1979.
                    switch (pAy)
                    {
                        // January 2018 is 2.1, which is 6 steps of 0.35 above the final June value
                        // (6 × 0.35 = 2.1). This matches the linear run that began in January
                        // 2017.
                        case 1: v_Katsayi = 2.1.KentDecimal(); break;
                        case 2: v_Katsayi = 1.75.KentDecimal(); break;
                        case 3: v_Katsayi = 1.4.KentDecimal(); break;
                        // April 2018 is 3 months from June 2018 counting both ends, so 3 × 0.35 =
                        // 1.05.
                        case 4: v_Katsayi = 1.05.KentDecimal(); break;
                        // May 2018 is 2 × 0.35 = 0.7. A two-digit year such as 18 matches no outer
                        // case, so the four-digit form is needed to reach any of these entries.
                        case 5: v_Katsayi = 0.7.KentDecimal(); break;
                        // June 2018 is the last covered period. At 0.35 it is also the smallest
                        // nonzero value, which keeps it distinguishable from the 0 returned for
                        // uncovered input.
                        case 6: v_Katsayi = 0.35.KentDecimal(); break;

                    }
                    // This break ends the last year case. Falling out of the outer switch leaves
                    // v_Katsayi either set by a matching month or still 0.
                    break;
            }

            // The single return point means every path, covered or not, passes here. Callers can
            // rely on a 0 result only as the "not covered" signal, since no table entry is 0.
            return v_Katsayi;
        }
    }




}
