/*
 * Turns a debt period, given as a calendar year and month, into a fixed decimal factor. It looks
 * the period up in a literal table written as one switch on the year, with a month switch nested
 * inside each year case. The result depends only on pYil and pAy and on what the KentDecimal
 * extension returns for the chosen literal. No field of the class is read or written, so calls
 * need no particular order and leave no state behind. The table falls from four-digit factors in
 * 1980 to an exact 0.75-per-month ladder at the end, and a period with no case yields zero.
 */
using EMobil.Lib;
using Kent.Common;

namespace EMobil.WS.CIslem
{
    public partial class EMobYapilandirmaCI
    {
        /// <summary>
        /// Looks up the factor for a debt's year and month with a two-level switch, first on pYil
        /// and then on pAy. The table covers January 1980 through March 2023, which is 519 months
        /// (43 full years of 12 months plus 3 months of 2023). Any other pair returns zero. That
        /// includes a month of 0, 13 or below zero, any year before 1980 or after 2023, and April
        /// 2023 onward. Neither argument is checked first, so bad input never throws, and anything
        /// multiplied by the result for such a period becomes zero. Every table entry goes through
        /// KentDecimal, so the value returned is whatever that call makes of the literal, not the
        /// bare literal.
        /// </summary>
        public decimal Yapilandirma2023Katsayi(int pYil, int pAy)
        {
            // This zero is the answer for every pair that matches no case. It is returned as is,
            // without the KentDecimal call that table values get. Every literal in the table is at
            // least 0.75, so a zero result marks a period with no entry and can never be confused
            // with a listed factor.
            var xReturn = 0M;

            // Case order has no effect in a C# switch; the years are listed in ascending order
            // only for reading. A repeated case label for a year, or for a month within one year,
            // does not compile, so each period maps to exactly one literal. Adding a year means
            // adding a new case with its own inner month switch and its own break.
            switch (pYil)
            {
                // 1980 is the first year with entries. An earlier year such as 1979 matches no
                // case and returns the zero default.
                case 1980:
                    // The inner month switches have no default branch. A month outside 1 to 12
                    // matches nothing, leaves xReturn at zero and falls through to the outer
                    // break. A bad month in a covered year therefore gives the same result as a
                    // year the table does not cover.
                    switch (pAy)
                    {
                        // Months are matched by calendar number with January as 1, the same in
                        // every year block. A caller that passes a zero-based month gets the wrong
                        // row rather than an error. For 1980, 0 finds no case and yields zero, and
                        // 11 meant as December returns November's 1182.49.
                        case 1:
                            // January 1980 holds the largest factor in the table, 1246.89, and
                            // March 2023 holds the smallest, 0.75. Older periods have larger
                            // factors on the whole, but the values do not fall every month. A
                            // sorted search, a formula or interpolation between years would not
                            // reproduce the table before November 2016.
                            xReturn = 1246.89M.KentDecimal();
                            // C# does not let a non-empty case section run on into the next one,
                            // so every assignment is followed by a break, and leaving one out
                            // stops the build instead of silently merging two months. This break
                            // exits only the month switch, not the year switch around it.
                            break;
                        case 2:
                            // Each lookup calls KentDecimal on the literal again at the moment the
                            // case runs, and nothing here stores the converted value. Repeated
                            // calls for February 1980 repeat the same conversion of 1237.69.
                            // February sits 9.2 below January.
                            xReturn = 1237.69M.KentDecimal();
                            break;
                        case 3:
                            // March 1980 falls 29.3 below February (1237.69 to 1208.39). Across
                            // the whole table only the 32.8 drop into May 1994 is larger, so this
                            // is the second-largest single-month step. Over two fifths of 1980's
                            // fall from January to December (68.2) happens in this one month.
                            xReturn = 1208.39M.KentDecimal();
                            break;
                        case 4:
                            // The steps into April through September 1980 are 4.4, 3.5, 2.9, 2.8,
                            // 0.2 and 1.5. They are far smaller than the step into March, so step
                            // sizes already vary widely inside a single year.
                            xReturn = 1203.99M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1200.49M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1197.59M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 1194.79M.KentDecimal();
                            break;
                        case 8:
                            // August 1980 is only 0.2 below July (1194.79 to 1194.59). Monthly
                            // steps in this table run from zero up to 32.8, so the size of a step
                            // says nothing about whether the entry is right.
                            xReturn = 1194.59M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1193.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1189.59M.KentDecimal();
                            break;
                        case 11:
                            // November 1980 is 7.1 below October (1189.59 to 1182.49), the largest
                            // step in the second half of 1980. October and December each move 3.5
                            // and 3.8.
                            xReturn = 1182.49M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1178.69M.KentDecimal();
                            // December 1980 closes the year at 1178.69, 68.2 below January's
                            // 1246.89. January 1981 continues only 3.1 lower at 1175.59, so the
                            // move from one year case to the next brings no jump here.
                            break;
                    }
                    // This break ends the 1980 year section. The month switch above has no
                    // default, so control can reach its end. Without this break the year section
                    // would also reach its end, which C# rejects as falling into case 1981.
                    break;
                // 1981 runs from 1175.59 in January to 1153.99 in December, 21.6 lower over the
                // year. That is less than a third of 1980's fall of 68.2.
                case 1981:
                    // Each year case owns a separate month switch, so the same month number maps
                    // to a different literal in every year. An edit inside one year block cannot
                    // change the result for any other year.
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1175.59M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1170.99M.KentDecimal();
                            break;
                        case 3:
                            // March 1981 is 2.2 below February (1170.99 to 1168.79). The rises
                            // that follow bring May up to 1170.39, still 0.6 below February, so
                            // the factor never regains its February 1981 level.
                            xReturn = 1168.79M.KentDecimal();
                            break;
                        // April and May 1981 (1169.59 and 1170.39) are both above March 1981
                        // (1168.79). Rises like this recur all through the table, so a value
                        // higher than the month before is not by itself a sign of a typo.
                        case 4:
                            xReturn = 1169.59M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1170.39M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1168.19M.KentDecimal();
                            break;
                        case 7:
                            // July 1981 drops 6.4 from June (1168.19 to 1161.79), the largest step
                            // of 1981. August follows with only 0.2.
                            xReturn = 1161.79M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 1161.59M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1160.49M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1157.59M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 1155.99M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1153.99M.KentDecimal();
                            break;
                    }
                    break;
                // 1982 falls every month without a single rise, from 1152.29 to 1130.29, exactly
                // 22.0 over the year. January 1982 is only 1.7 below December 1981, and the steps
                // inside the year range from 0.8 into November to 3.7 into March.
                case 1982:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1152.29M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1148.69M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 1144.99M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 1141.69M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1139.79M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1138.49M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 1137.09M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 1135.09M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1133.19M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1132.09M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 1131.29M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1130.29M.KentDecimal();
                            break;
                    }
                    break;
                // February 1983 drops 9.5 from January (1129.69 to 1120.19), and the year then
                // falls every month to 1099.49. That December value is the first entry below 1100,
                // and 1983 ends 30.2 below its January. January 1983 itself is only 0.6 under
                // December 1982.
                case 1983:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1129.69M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1120.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 1117.79M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 1116.19M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1114.79M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1113.09M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 1111.79M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 1110.59M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1108.49M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1106.39M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 1103.59M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1099.49M.KentDecimal();
                            break;
                    }
                    break;
                // 1984 falls 42.3 over the year (1095.09 to 1052.79), and January is 4.4 below
                // December 1983. May 1984 drops 8.3 from April (1084.49 to 1076.19) and June adds
                // 6.9, the two largest steps of that year.
                case 1984:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1095.09M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1091.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 1087.79M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 1084.49M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1076.19M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1069.29M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 1064.59M.KentDecimal();
                            break;
                        // August 1984 is 1065.29, above July's 1064.59. This is another month
                        // where the factor goes up instead of down.
                        case 8:
                            xReturn = 1065.29M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1062.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1059.79M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 1056.49M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1052.79M.KentDecimal();
                            break;
                    }
                    break;
                // 1985 runs from 1051.09 to 1019.99, 31.1 lower over the year. April is 5.3 below
                // March (1041.59 to 1036.29), the biggest step of 1985, and November follows with
                // 5.0 (1028.09 to 1023.09).
                case 1985:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1051.09M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1046.29M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 1041.59M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 1036.29M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1033.99M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1031.79M.KentDecimal();
                            break;
                        case 7:
                            // July 1985 is 1033.09, above June's 1031.79.
                            xReturn = 1033.09M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 1032.59M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1030.79M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1028.09M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 1023.09M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 1019.99M.KentDecimal();
                            break;
                    }
                    break;
                // 1986 falls every month from 1018.09 to 996.69, 21.4 over the year. November 1986
                // (998.19) is the first entry below 1000. September moves only 0.2 below August
                // (1004.49 to 1004.29).
                case 1986:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 1018.09M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1013.59M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 1011.59M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 1010.29M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 1008.29M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 1006.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 1005.69M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 1004.49M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 1004.29M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 1002.09M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 998.19M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 996.69M.KentDecimal();
                            break;
                    }
                    break;
                // 1987 falls every month from 995.79 to 965.69, 30.1 over the year. Its steps run
                // from 0.5 into July (979.09 to 978.59) up to 4.8 into June (983.89 to 979.09).
                case 1987:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 995.79M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 992.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 989.99M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 986.49M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 983.89M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 979.09M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 978.59M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 976.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 974.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 971.99M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 968.49M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 965.69M.KentDecimal();
                            break;
                    }
                    break;
                // 1988 falls every month and loses exactly 50.0 between January and December
                // (954.89 to 904.89). February to April add steps of 6.9, 6.2 and 7.0. The months
                // up to April therefore fall about 6.7 a month on average, against about 3.7 for
                // the rest of the year.
                case 1988:
                    switch (pAy)
                    {
                        case 1:
                            // January 1988 falls 10.8 below December 1987 (965.69 to 954.89), one
                            // of the larger monthly drops in the table.
                            xReturn = 954.89M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 947.99M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 941.79M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 934.79M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 929.99M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 927.89M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 925.29M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 923.09M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 919.99M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 916.29M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 910.19M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 904.89M.KentDecimal();
                            break;
                    }
                    break;
                // February 1989 (892.89) is the first entry below 900, 7.7 under January's 900.59.
                // 1989 then falls every month to 850.79, which is 49.8 below January and almost as
                // much as 1988's 50.0.
                case 1989:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 900.59M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 892.89M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 887.79M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 885.49M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 880.99M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 877.19M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 870.89M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 865.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 862.79M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 858.59M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 854.29M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 850.79M.KentDecimal();
                            break;
                    }
                    break;
                // 1990 falls every month from 847.49 to 807.39, 40.1 over the year. Its steps
                // range from 1.3 into August up to 6.4 into February, and October and November add
                // 5.3 and 4.9 after a quieter summer.
                case 1990:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 847.49M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 841.09M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 835.59M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 831.99M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 828.89M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 826.59M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 825.19M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 823.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 821.39M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 816.09M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 811.19M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 807.39M.KentDecimal();
                            break;
                    }
                    break;
                // March 1991 (794.89) is the first entry below 800. 1991 falls every month from
                // 804.79 to 761.69, 43.1 in all, and September drops 4.7 after August's 2.2.
                case 1991:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 804.79M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 800.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 794.89M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 789.99M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 784.59M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 781.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 780.29M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 778.09M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 773.39M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 768.99M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 765.49M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 761.69M.KentDecimal();
                            break;
                    }
                    break;
                // 1992 falls every month from 757.29 to 711.79, 45.5 in all. Inside this one year
                // the steps range from 0.2 (June 733.89 to July 733.69) up to 11.0 in February.
                // The size of one step therefore says little about the size of the next.
                case 1992:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 757.29M.KentDecimal();
                            break;
                        case 2:
                            // February 1992 falls 11 below January (757.29 to 746.29).
                            xReturn = 746.29M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 741.09M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 736.79M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 734.59M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 733.89M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 733.69M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 731.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 727.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 720.79M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 715.29M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 711.79M.KentDecimal();
                            break;
                    }
                    break;
                // March 1993 (697.99) is the first entry below 700. 1993 falls every month from
                // 708.19 to 662.89, 45.3 over the year, and ends with a 6.4 drop from November to
                // December.
                case 1993:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 708.19M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 703.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 697.99M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 693.19M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 690.59M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 687.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 685.39M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 680.69M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 676.89M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 672.89M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 669.29M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 662.89M.KentDecimal();
                            break;
                    }
                    break;
                // 1994 loses 89.9 from January to December (659.99 to 570.09), more than any other
                // calendar year in the table. Before the May step, March and April already drop
                // 10.1 and 8.5. With June's 9.0, four months of 1994 carry steps of 8.5 or more.
                case 1994:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 659.99M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 654.69M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 644.59M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 636.09M.KentDecimal();
                            break;
                        case 5:
                            // From April to May 1994 the factor drops by 32.8 (636.09 to 603.29).
                            // That is the largest single-month change in the whole table. The next
                            // largest is the 14.4 drop from April to May 2001. Step sizes vary
                            // this much, so a missing or doubtful month cannot be filled in from
                            // its neighbours.
                            xReturn = 603.29M.KentDecimal();
                            break;
                        case 6:
                            // June 1994 falls another 9.0 (603.29 to 594.29), so May and June
                            // together account for 41.8 of the year's 89.9.
                            xReturn = 594.29M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 592.39M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 591.49M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 588.79M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 583.39M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 576.49M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 570.09M.KentDecimal();
                            break;
                    }
                    break;
                // 1995 falls every month from 561.79 to 514.59, 47.2 in all. January is 8.3 below
                // December 1994 and February another 8.4. After that the steps range between 1.3
                // and 7.0.
                case 1995:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 561.79M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 553.39M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 546.39M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 540.29M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 536.39M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 534.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 533.39M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 530.99M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 528.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 523.29M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 518.89M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 514.59M.KentDecimal();
                            break;
                    }
                    break;
                // February 1996 drops 9.8 from January (510.49 to 500.69), and March (494.89) is
                // the first entry below 500. 1996 falls every month to 451.09, 59.4 below its
                // January.
                case 1996:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 510.49M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 500.69M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 494.89M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 487.89M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 479.79M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 475.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 472.99M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 470.59M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 466.79M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 461.69M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 456.19M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 451.09M.KentDecimal();
                            break;
                    }
                    break;
                // 1997 falls every month from 447.19 to 386.09, 61.1 over the year, and October
                // (398.39) is the first entry below 400. Every step from February to December lies
                // between 3.4 and 6.7.
                case 1997:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 447.19M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 441.59M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 435.39M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 429.39M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 423.89M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 418.69M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 415.29M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 409.99M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 404.69M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 398.39M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 391.69M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 386.09M.KentDecimal();
                            break;
                    }
                    break;
                // 1998 falls every month from 380.69 to 338.99, 41.7 in all. The steps into April
                // and May are both exactly 4.0 (369.59, 365.59, 361.59), and the next step, into
                // June, is 3.3.
                case 1998:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 380.69M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 374.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 369.59M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 365.59M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 361.59M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 358.29M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 356.69M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 354.19M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 351.79M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 346.49M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 342.39M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 338.99M.KentDecimal();
                            break;
                    }
                    break;
                // November 1999 (297.29) is the first entry below 300. 1999 falls every month from
                // 336.49 to 293.19, 43.3 over the year, and October's 5.9 (307.89 to 301.99) is
                // its largest step.
                case 1999:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 336.49M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 332.89M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 329.49M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 325.49M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 320.19M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 316.99M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 315.19M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 311.19M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 307.89M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 301.99M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 297.29M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 293.19M.KentDecimal();
                            break;
                    }
                    break;
                // 2000 falls every month from 286.39 to 259.59, 26.8 in all. January is 6.8 below
                // December 1999, while the steps into July, August and September are only 0.3, 1.0
                // and 0.9.
                case 2000:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 286.39M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 280.59M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 276.49M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 273.39M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 270.99M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 269.29M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 268.99M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 267.99M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 267.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 264.79M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 261.99M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 259.59M.KentDecimal();
                            break;
                    }
                    break;
                // 2001 falls every month from 257.69 to 195.99, 61.7 over the year, and December
                // (195.99) is the first entry below 200. November's 6.7 drop (206.89 to 200.19) is
                // the largest step of 2001 after those into April and May.
                case 2001:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 257.69M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 255.39M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 252.79M.KentDecimal();
                            break;
                        case 4:
                            // April 2001 is 10.1 below March (252.79 to 242.69), and May falls
                            // another 14.4 to 228.29. These are the largest monthly drops after
                            // May 1994.
                            xReturn = 242.69M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 228.29M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 221.99M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 219.09M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 215.79M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 212.29M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 206.89M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 200.19M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 195.99M.KentDecimal();
                            break;
                    }
                    break;
                // 2002 falls every month from 191.89 to 167.19, 24.7 in all. The step into June is
                // only 0.4 (181.39 to 180.99).
                case 2002:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 191.89M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 187.69M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 185.09M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 183.19M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 181.39M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 180.99M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 179.79M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 177.09M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 174.99M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 171.89M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 168.79M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 167.19M.KentDecimal();
                            break;
                    }
                    break;
                // 2003 ends 12.9 below its January (164.59 to 151.69) despite the mid-year climb.
                // January to May falls 13.7 to 150.89 and the climb takes back 3.2. The months
                // after September then lose 2.4 again, and the three amounts net to the 12.9
                // overall.
                case 2003:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 164.59M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 158.99M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 155.89M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 152.69M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 150.89M.KentDecimal();
                            break;
                        case 6:
                            // From June to October 2003 the factor sits above May's 150.89
                            // (151.49, 153.39, 153.89, 154.09, 153.99). It falls again only in
                            // November and December.
                            xReturn = 151.49M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 153.39M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 153.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 154.09M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 153.99M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 153.39M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 151.69M.KentDecimal();
                            break;
                    }
                    break;
                // 2004 also loses exactly 12.9 from January to December (151.09 to 138.19), the
                // same as 2003. July and August climb to 143.29 and 144.79, and September and
                // October fall back before a 3.2 drop into November.
                case 2004:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 151.09M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 148.49M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 146.89M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 144.79M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 142.19M.KentDecimal();
                            break;
                        case 6:
                            // June 2004 repeats May's 142.19, and October 2004 has the same value
                            // again. April and August 2004 share 144.79. Equal values for
                            // different months are part of the table as written, so each month
                            // keeps its own case and duplicates must not be merged.
                            xReturn = 142.19M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 143.29M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 144.79M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 143.99M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 142.19M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 138.99M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 138.19M.KentDecimal();
                            break;
                    }
                    break;
                // 2005 moves only 2.7 from January to December (138.09 to 135.39), and every 2005
                // entry stays between 134.44 and 138.5. Several months climb, so this year is
                // nearly flat overall.
                case 2005:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 138.09M.KentDecimal();
                            break;
                        case 2:
                            // Up to January 2005 every literal ends in 9 at the second decimal
                            // place (138.09 just above). From February 2005 the hundredths vary
                            // freely, so that pattern cannot be used to check later entries. This
                            // is also the first literal written with a single decimal place. A
                            // decimal keeps the number of places it is written with, so 138.5M and
                            // 138.50M compare equal even though they print differently. February
                            // 2005 is also a rise over January.
                            xReturn = 138.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 138.39M.KentDecimal();
                            break;
                        case 4:
                            // April 2005 drops 1.26 from March (138.39 to 137.13), the largest
                            // step of 2005. May follows with 1.21.
                            xReturn = 137.13M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 135.92M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 135.72M.KentDecimal();
                            break;
                        case 7:
                            // July and August 2005 climb to 136.2 and 136.94 after June's 135.72,
                            // and September falls back 1.04 to 135.9.
                            xReturn = 136.2M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 136.94M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 135.9M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 135.12M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 134.44M.KentDecimal();
                            break;
                        case 12:
                            // December 2005 is 135.39, above November's 134.44, and January 2006
                            // rises again to 135.43. The rise carries across the year boundary.
                            xReturn = 135.39M.KentDecimal();
                            break;
                    }
                    break;
                // 2006 ends 11.24 below its January (135.43 to 124.19). February falls 1.96, and
                // May and June drop 1.94 and 2.77 before the July step. By July the factor already
                // stands 11.2 below January, so nearly all of that year's fall is done by then.
                case 2006:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 135.43M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 133.47M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 133.21M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 132.96M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 131.02M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 128.25M.KentDecimal();
                            break;
                        case 7:
                            // July 2006 drops 4.02 from June (128.25 to 124.23). September and
                            // October then rise again to 124.12 and 124.35.
                            xReturn = 124.23M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 123.37M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 124.12M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 124.35M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 123.9M.KentDecimal();
                            break;
                        case 12:
                            // December 2006 (124.19) rises 0.29 over November's 123.9, and January
                            // 2007 keeps climbing to 124.31.
                            xReturn = 124.19M.KentDecimal();
                            break;
                    }
                    break;
                // 2007 runs from 124.31 to 118.67, 5.64 lower over the year. Its largest step,
                // 1.02, comes into October, with March and April close behind at 0.95 and 0.97.
                // The rises in February, July and November are each under 0.15.
                case 2007:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 124.31M.KentDecimal();
                            break;
                        case 2:
                            // February 2007 (124.36) is just above January (124.31). July and
                            // November 2007 also rise slightly over the month before.
                            xReturn = 124.36M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 123.41M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 122.44M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 121.64M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 121.25M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 121.36M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 121.3M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 120.45M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 119.43M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 119.56M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 118.67M.KentDecimal();
                            break;
                    }
                    break;
                // 2008 falls 11.64 from January to December (118.52 to 106.88). March and April
                // drop 2.56 and 3.17 ahead of the May step. From February to August the factor
                // loses 13.92, more than the whole year, because the autumn rises win part of it
                // back.
                case 2008:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 118.52M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 118.1M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 115.54M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 112.37M.KentDecimal();
                            break;
                        case 5:
                            // May 2008 drops 4.5 from April (112.37 to 107.87). September and
                            // October then rise to 106.52 and 107.42 after August's 104.18.
                            xReturn = 107.87M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 105.75M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 105.43M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 104.18M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 106.52M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 107.42M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 106.85M.KentDecimal();
                            break;
                        case 12:
                            // December 2008 (106.88) sits 0.03 above November's 106.85, just
                            // before the larger January 2009 jump.
                            xReturn = 106.88M.KentDecimal();
                            break;
                    }
                    break;
                // 2009 stays between 105.29 and 110.42 and ends 5.13 below its January. June
                // (108.13 over May's 108.08) and August (107.9 over July's 107.19) each climb
                // slightly. December's 1.29 drop is the largest fall of the year.
                case 2009:
                    switch (pAy)
                    {
                        case 1:
                            // January 2009 jumps to 110.42 from December 2008's 106.88, a rise of
                            // 3.54. The table does not continue smoothly from one December into
                            // the next January.
                            xReturn = 110.42M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 110.19M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 109.02M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 108.73M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 108.08M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 108.13M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 107.19M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 107.9M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 107.48M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 106.86M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 106.58M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 105.29M.KentDecimal();
                            break;
                    }
                    break;
                // April 2010 (100.45) is the last entry of 100 or more. From May's 98.1 on, every
                // entry in the table stays below 100, including the rises that follow. 2010 as a
                // whole falls 7.28 (104.63 to 97.35).
                case 2010:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 104.63M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 104.05M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 102.39M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 100.45M.KentDecimal();
                            break;
                        case 5:
                            // May 2010 drops 2.35 from April (100.45 to 98.1), the largest step of
                            // 2010.
                            xReturn = 98.1M.KentDecimal();
                            break;
                        case 6:
                            // June to August 2010 rise to 99.25, 99.75 and 99.91 after May's 98.1.
                            // December 2010 (97.35) is also above November (97.04).
                            xReturn = 99.25M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 99.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 99.91M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 98.76M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 98.25M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 97.04M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 97.35M.KentDecimal();
                            break;
                    }
                    break;
                // 2011 falls 11.6 over the year (96.04 to 84.44), and February's 2.36 drop (96.04
                // to 93.68) is its largest step. January 2011 is 1.31 below December 2010.
                case 2011:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 96.04M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 93.68M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 91.96M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 90.74M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 90.13M.KentDecimal();
                            break;
                        case 6:
                            // June 2011 is only 0.15 below May (90.13 to 89.98). The steps shrink
                            // further into July before August turns upward.
                            xReturn = 89.98M.KentDecimal();
                            break;
                        case 7:
                            // July 2011 is only 0.01 below June (89.98 to 89.97), the smallest
                            // nonzero step in the table.
                            xReturn = 89.97M.KentDecimal();
                            break;
                        case 8:
                            // August 2011 is written as 90M with no decimals, just above July's
                            // 89.97. Whole-number literals like this one (also 62M, 57M and
                            // several in the 0.75-step years) carry scale zero.
                            xReturn = 90M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 88.24M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 86.69M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 85.09M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 84.44M.KentDecimal();
                            break;
                    }
                    break;
                // 2012 moves only 2.58 over the year (83.44 to 80.86). December's 1.66 drop (82.52
                // to 80.86) is its largest fall.
                case 2012:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 83.44M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 83.06M.KentDecimal();
                            break;
                        case 3:
                            // March 2012 (83.15) is above February (83.06). July and August 2012
                            // rise to 83.67 and 83.98 after June's 82.18.
                            xReturn = 83.15M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 82.79M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 82.71M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 82.18M.KentDecimal();
                            break;
                        case 7:
                            // The July 2012 rise is 1.49 (82.18 to 83.67), larger than every fall
                            // of 2012 except December's 1.66.
                            xReturn = 83.67M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 83.98M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 83.72M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 82.69M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 82.52M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 80.86M.KentDecimal();
                            break;
                    }
                    break;
                // 2013 runs from 80.98 to 75.31, 5.67 over the year. After the early rises, June
                // to December fall every month. July's 1.46 (79.99 to 78.53) is the largest of
                // those steps and September's 0.04 the smallest.
                case 2013:
                    switch (pAy)
                    {
                        case 1:
                            // January 2013 (80.98) is above December 2012 (80.86). February, March
                            // and May 2013 also rise over the month before.
                            xReturn = 80.98M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 81.16M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 81.29M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 80.48M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 80.99M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 79.99M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 78.53M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 77.54M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 77.5M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 76.62M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 75.93M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 75.31M.KentDecimal();
                            break;
                    }
                    break;
                // February 2014 drops 3.32 from January (74.2 to 70.88), the largest step of 2014.
                // January itself is 1.11 below December 2013, and the year ends 7.02 below
                // January.
                case 2014:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 74.2M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 70.88M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 69.5M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 68.76M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 68.67M.KentDecimal();
                            break;
                        case 6:
                            // June 2014 (69.19) is above May (68.67). December 2014 rises to 67.18
                            // and January 2015 rises again to 67.94.
                            xReturn = 69.19M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 69.13M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 68.4M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 67.98M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 67.13M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 66.21M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 67.18M.KentDecimal();
                            break;
                    }
                    break;
                // 2015 falls from 67.94 to its low of 60.38 in October, then climbs back to 62 in
                // December. The year ends 5.94 below January and 1.62 above October.
                case 2015:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 67.94M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 67.61M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 66.41M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 65.36M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 63.93M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 62.82M.KentDecimal();
                            break;
                        case 7:
                            // July 2015 is only 0.25 below June (62.82 to 62.57), the smallest
                            // fall of 2015 up to that point.
                            xReturn = 62.57M.KentDecimal();
                            break;
                        case 8:
                            // August 2015 (62.89) is above July (62.57). November and December
                            // 2015 rise to 60.58 and 62, and December's rise of 1.42 is the
                            // largest in that year.
                            xReturn = 62.89M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 61.91M.KentDecimal();
                            break;
                        case 10:
                            // October 2015 falls 1.53 (61.91 to 60.38). That is the largest fall
                            // of 2015, and it gives the year's lowest value.
                            xReturn = 60.38M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 60.58M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 62M.KentDecimal();
                            break;
                    }
                    break;
                // January 2016 (62.33) is 0.33 above December 2015. After the March rise every
                // month falls, down to October's 58.59, and 2016 as a whole ends 5.33 below
                // January at 57.
                case 2016:
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 62.33M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 61.78M.KentDecimal();
                            break;
                        case 3:
                            // March 2016 (61.98) is above February (61.78). This is the last rise
                            // in the table.
                            xReturn = 61.98M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 61.58M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 61.06M.KentDecimal();
                            break;
                        case 6:
                            // June 2016 drops 1.48 from May (61.06 to 59.58), the largest step of
                            // 2016.
                            xReturn = 59.58M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 59.17M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 58.96M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 58.88M.KentDecimal();
                            break;
                        case 10:
                            // October 2016 is 58.59. This is the last month that does not follow
                            // the 0.75-step rule that begins in November; the rule would give 78 ×
                            // 0.75 = 58.5 here.
                            xReturn = 58.59M.KentDecimal();
                            break;
                        // From November 2016 through March 2023 each month is exactly 0.75 below
                        // the month before. In that stretch the factor equals 0.75 times the
                        // number of months from the debt month through March 2023, counting both
                        // ends. November 2016 is 77 such months (2 in 2016, 72 in 2017 to 2022, 3
                        // in 2023), and 77 × 0.75 = 57.75. December 2016 is 76 months, giving 57.
                        // The rule must not be extended back past November 2016.
                        case 11:
                            xReturn = 57.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 57M.KentDecimal();
                            break;
                    }
                    break;
                // January 2017 is 75 months before the end of March 2023, counting both ends (12
                // in each of 2017 to 2022 plus 3 in 2023), and 75 × 0.75 = 56.25. Each later month
                // in 2017 drops by 0.75, ending at 48 in December, which is 64 × 0.75.
                case 2017:
                    // From November 2016 on, any entry can be checked with ((2023 − pYil) × 12 +
                    // (3 − pAy) + 1) × 0.75. For June 2017 that is (72 − 3 + 1) × 0.75 = 70 × 0.75
                    // = 52.5, the literal in case 6 below.
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 56.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 55.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 54.75M.KentDecimal();
                            break;
                        case 4:
                            // When the month count is a multiple of four the factor is whole,
                            // because 4 × 0.75 = 3. Every fourth entry of the ladder is therefore
                            // written without decimals, and April 2017 is 72 months, giving 54M.
                            xReturn = 54M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 53.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 52.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 51.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 51M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 50.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 49.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 48.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 48M.KentDecimal();
                            break;
                    }
                    break;
                case 2018:
                    // Every 2018 entry is the same month of 2017 minus 9, because twelve more 0.75
                    // steps lie between them. June 2017's 52.5 becomes 43.5 here, and the same gap
                    // of 9 holds from each year to the next through 2022.
                    switch (pAy)
                    {
                        case 1:
                            // Within the 0.75-step stretch, each January is 12 × 0.75 = 9 below
                            // the January before (56.25 in 2017, 47.25 here). Each December is a
                            // multiple of 3: 48, 39, 30, 21, 12 and 3 for 2017 to 2022.
                            xReturn = 47.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 46.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 45.75M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 45M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 44.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 43.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 42.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 42M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 41.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 40.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 39.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 39M.KentDecimal();
                            break;
                    }
                    break;
                case 2019:
                    // September 2019 works out as ((2023 − 2019) × 12 + (3 − 9) + 1) × 0.75 = 43 ×
                    // 0.75 = 32.25, matching its case below.
                    switch (pAy)
                    {
                        case 1:
                            // January 2019 is 38.25, which is 51 months through March 2023 × 0.75.
                            xReturn = 38.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 37.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 36.75M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 36M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 35.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 34.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 33.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 33M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 32.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 31.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 30.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 30M.KentDecimal();
                            break;
                    }
                    break;
                // The whole numbers in 2020 fall at April (36 months, 27), August (32 months, 24)
                // and December (28 months, 21). They are four months apart, as the
                // multiple-of-four pattern gives.
                case 2020:
                    switch (pAy)
                    {
                        case 1:
                            // January 2020 is 29.25, which is 39 months × 0.75. December 2020
                            // works out as 3 + 9 × (2022 − 2020) = 21.
                            xReturn = 29.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 28.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 27.75M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 27M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 26.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 25.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 24.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 24M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 23.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 22.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 21.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 21M.KentDecimal();
                            break;
                    }
                    break;
                case 2021:
                    // The 2021 ladder spans 27 months in January down to 16 in December, giving
                    // 20.25 down to 12. The halves 19.5, 16.5 and 13.5 come from the counts 26, 22
                    // and 18.
                    switch (pAy)
                    {
                        case 1:
                            // January 2021 is 20.25, which is 27 months × 0.75.
                            xReturn = 20.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 19.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 18.75M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 18M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 17.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 16.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 15.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 15M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 14.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 13.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 12.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 12M.KentDecimal();
                            break;
                    }
                    break;
                case 2022:
                    // October 2022 comes out as ((2023 − 2022) × 12 + (3 − 10) + 1) × 0.75 = 6 ×
                    // 0.75 = 4.5. The whole-number entries of 2022 are 9 in April, 6 in August and
                    // 3 in December.
                    switch (pAy)
                    {
                        case 1:
                            // January 2022 is 11.25, which is 15 months × 0.75. December 2022 is
                            // 3, which is 4 months × 0.75.
                            xReturn = 11.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 10.5M.KentDecimal();
                            break;
                        case 3:
                            xReturn = 9.75M.KentDecimal();
                            break;
                        case 4:
                            xReturn = 9M.KentDecimal();
                            break;
                        case 5:
                            xReturn = 8.25M.KentDecimal();
                            break;
                        case 6:
                            xReturn = 7.5M.KentDecimal();
                            break;
                        case 7:
                            xReturn = 6.75M.KentDecimal();
                            break;
                        case 8:
                            xReturn = 6M.KentDecimal();
                            break;
                        case 9:
                            xReturn = 5.25M.KentDecimal();
                            break;
                        case 10:
                            xReturn = 4.5M.KentDecimal();
                            break;
                        case 11:
                            xReturn = 3.75M.KentDecimal();
                            break;
                        case 12:
                            xReturn = 3M.KentDecimal();
                            break;
                    }
                    break;
                // 2023 has entries only for January to March (2.25, 1.5, 0.75). April 2023 and
                // every later month match no case and return the zero default. For April the
                // 0.75-step rule would itself give 0 × 0.75 = 0, so the default agrees with the
                // rule there. For later months the rule would go below zero, and the default zero
                // applies instead.
                case 2023:
                    // For 2023 the ladder count reduces to 4 − pAy, since (2023 − 2023) × 12 is
                    // zero. January to March therefore give 3, 2 and 1 steps of 0.75.
                    switch (pAy)
                    {
                        case 1:
                            xReturn = 2.25M.KentDecimal();
                            break;
                        case 2:
                            xReturn = 1.5M.KentDecimal();
                            break;
                        case 3:
                            // March 2023 is the last covered month and holds the smallest factor,
                            // a single 0.75 step.
                            xReturn = 0.75M.KentDecimal();
                            break;
                    }
                    // This break closes the last year case. The year switch has no default either,
                    // so a pYil outside 1980 to 2023 skips every section and reaches the return
                    // with xReturn untouched.
                    break;
            }

            // Only the factor is returned. Nothing in this method applies it to an amount, and a
            // zero here means no case matched the period.
            return xReturn;
        }
    }
}
