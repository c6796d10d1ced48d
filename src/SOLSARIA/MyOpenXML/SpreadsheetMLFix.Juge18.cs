/*
 * Juge18 grades a workbook by filling fixed slots of list_Answer with 1 when a check holds and 2
 * when it does not. It searches l_workbook three times for entries whose name matches a looked-up
 * string. For each match it loads that entry's XML part into the shared xDoc. The Get* helpers
 * then read whatever xDoc last loaded, so each block must load its part before running its checks.
 * Slots for an entry that is not found are left as they were, and nowTarget is a shared field
 * reset before each search.
 */
using System;
using System.Xml.Xsl;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        #region 程序排序
        /// <summary>
        /// list_Answer is indexed up to 31 without bounds checks, so it must already hold at least
        /// 32 entries before this runs. The slots are not filled in index order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge18()
        {
            string s_SortCondition = ""; //排序条件

            // Clearing nowTarget first means that if no entry matches, the Length test below skips
            // the block instead of reusing a target from an earlier search.
            nowTarget = "";
            // A linear scan where the first entry with a matching name wins.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.GetString(53096))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // The path joins the base path, a looked-up folder segment and the target with a
                // looked-up substring removed. Loading replaces xDoc's content for every helper
                // call that follows.
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.GetString(41908) + nowTarget.Replace(LookupStrings.StringTable.GetString(8794), ""));

                // Mode 1 style text is split on '|', and field 0 is compared.
                string[] str_A2 = GetCellStyle(LookupStrings.StringTable.GetString(44196), 1).Split('|');
                // Both the style field and the merge test must hold to give 1.
                list_Answer[0].result = (str_A2[0] == LookupStrings.StringTable.GetString(45486) && IsMergeCell(LookupStrings.StringTable.GetString(53114)) != LookupStrings.StringTable.GetString(9526)) ? 1 : 2;
                list_Answer[1].result = (GetCellText(LookupStrings.StringTable.GetString(44196)) == LookupStrings.StringTable.GetString(53128)) ? 1 : 2;
                // str_A2 is reused for mode 2, and field 1 is parsed as an integer. For example,
                // "x|20" gives 20 >= 18, so the result is 1.
                str_A2 = GetCellStyle(LookupStrings.StringTable.GetString(44196), 2).Split('|');
                // Unparsable text or a missing field 1 throws, and the catch turns it into a 2.
                try
                {
                    list_Answer[2].result = (int.Parse(str_A2[1])>= 18) ? 1: 2;
                }
                catch
                {
                    list_Answer[2].result = 2;
                }

                // Starts at 1 and drops to 2 on the first failing cell in A2:N15, a 14 x 14 grid
                // of 196 cells.
                list_Answer[3].result = 1;
                for (char c1 = 'A'; c1 <= 'N'; c1++)
                {
                    for (int j = 2; j <= 15; j++)
                    {
                        try
                        {
                            // Adding a char to a string concatenates them, so 'A' + "2" gives
                            // "A2".
                            str_A2 = GetCellStyle(c1 + j.ToString(), 2).Split('|');
                            if (int.Parse(str_A2[1]) < 12)
                            {
                                list_Answer[3].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[3].result = 2;
                            break;
                        }
                    }
                    // The inner break only leaves the row loop, so this check also stops the
                    // column loop.
                    if (list_Answer[3].result == 2)
                    {
                        break;
                    }
                }

                //6-行高应该是等于或大于14磅
                list_Answer[4].result = 1;
                for (int j = 2; j <= 15; j++)
                {
                    if (GetRowHeight(j) < 14)
                    {
                        list_Answer[4].result = 2;
                        break;
                    }
                }

                //7—C列的宽度应该是等于或大于8.5
                try
                {
                    // GetColWidth returns text, which is parsed as a double. Text that cannot be
                    // parsed counts as a 2.
                    list_Answer[5].result = double.Parse(GetColWidth(3)) >= 8.5 ? 1 : 2;
                }
                catch
                {
                    list_Answer[5].result = 2;
                }

                //8—A到N列，宽度应该是等于或大于8.5
                list_Answer[6].result = 1;
                for (char c1 = 'A'; c1 <= 'N'; c1++)
                {
                    try
                    {
                        // c1 - 'A' + 1 maps A to 1 and N to 14, so column numbers start at 1.
                        if (double.Parse(GetColWidth(c1 - 'A' + 1)) < 8.5)
                        {
                            list_Answer[6].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[6].result = 2;
                        break;
                    }
                }

                // Every cell's mode 3 style must equal a looked-up value. Once any cell differs,
                // the result stays 2 because nothing sets it back to 1.
                list_Answer[7].result = 1;
                for (char c1 = 'A'; c1 <= 'N'; c1++)
                {
                    for (int j = 2; j <= 15; j++)
                    {
                        if (GetCellStyle(c1 + j.ToString(), 3) != LookupStrings.StringTable.GetString(42528))
                        {
                            list_Answer[7].result = 2;
                            break;
                        }
                    }
                }

                list_Answer[8].result = 1;
                // Covers C3:N14 and compares field 1 of the mode 0 style, with a missing field
                // counting as a 2.
                for (char c1 = 'C'; c1 <= 'N'; c1++)
                {
                    for (int j = 3; j <= 14; j++)
                    {
                        try
                        {
                            str_A2 = GetCellStyle(c1 + j.ToString(), 0).Split('|');
                            if (str_A2[1] != LookupStrings.StringTable.GetString(53156))
                            {
                                list_Answer[8].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[8].result = 2;
                            break;
                        }
                    }
                    if (list_Answer[8].result == 2)
                    {
                        break;
                    }
                }

                list_Answer[9].result = 1;
                for (int j = 3; j <= 14; j++)
                {
                    // IndexOf must be exactly 0, so the formula has to start with the looked-up
                    // text. A value that is absent (-1) or appears later fails.
                    if (GetCellFormula(LookupStrings.StringTable.GetString(53198) + j) .IndexOf(LookupStrings.StringTable.GetString(42702))  != 0)
                    {
                        list_Answer[9].result = 2;
                        break;
                    }
                }
                list_Answer[10].result = 1;
                for (char c1 = 'C'; c1 <= 'M'; c1++)
                {
                    // Each cell from C to M on one fixed row must have a formula starting with the
                    // looked-up text.
                    if (GetCellFormula(c1 + LookupStrings.StringTable.GetString(53204)).IndexOf(LookupStrings.StringTable.GetString(42714))  != 0)
                    {
                        list_Answer[10].result = 2;
                        break;
                    }
                }

                //13—表头样式
                list_Answer[11].result = (GetCellStyle(LookupStrings.StringTable.GetString(50450), 2) != LookupStrings.StringTable.GetString(53212)) ? 1 : 2;

                //19—序号底色
                list_Answer[12].result = (GetCellStyle(LookupStrings.StringTable.GetString(53250), 2) != LookupStrings.StringTable.GetString(53212)) ? 1 : 2;

                //14——序号值
                list_Answer[13].result = (GetCellText(LookupStrings.StringTable.GetString(42336)) == LookupStrings.StringTable.GetString(53260)) ? 1 : 2;

                //14——姓名值
                list_Answer[14].result = (GetCellText(LookupStrings.StringTable.GetString(42382)) == LookupStrings.StringTable.GetString(53270)) ? 1 : 2;

                //15——备注值
                list_Answer[15].result = (GetCellText(LookupStrings.StringTable.GetString(48620)) == LookupStrings.StringTable.GetString(53280)) ? 1 : 2;

                //16—数据清0
                list_Answer[16].result = (GetCellText(LookupStrings.StringTable.GetString(53290)) == LookupStrings.StringTable.GetString(53300)) ? 1 : 2;

                //排序
                s_SortCondition = GetSortCondition();
                // The sort condition must contain one looked-up string and must not contain
                // another.
                list_Answer[26].result = (s_SortCondition.IndexOf(LookupStrings.StringTable.GetString(53310))  >= 0 && s_SortCondition .IndexOf(LookupStrings.StringTable.GetString(53328))  < 0) ? 1 : 2;
                // These three cells use the same differ-from test as the header and serial-number
                // checks above.
                list_Answer[29].result = (GetCellStyle(LookupStrings.StringTable.GetString(46600), 2) != LookupStrings.StringTable.GetString(53212)) ? 1 : 2;
                list_Answer[30].result = (GetCellStyle(LookupStrings.StringTable.GetString(53354), 2) != LookupStrings.StringTable.GetString(53212)) ? 1 : 2;
                list_Answer[31].result = (GetCellStyle(LookupStrings.StringTable.GetString(47094), 2) != LookupStrings.StringTable.GetString(53212)) ? 1 : 2;

                // The workbook-level style must differ from a looked-up value.
                list_Answer[25].result = (GetBookStyle() != LookupStrings.StringTable.GetString(53364))  ? 1 : 2;

            }

            // The second search works like the first, and loading its part discards the first part
            // from xDoc.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.GetString(53386))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.GetString(41908) + nowTarget.Replace(LookupStrings.StringTable.GetString(8794), ""));

                // The sheet tab colour must differ from a looked-up value.
                list_Answer[17].result = (GetSheetLabelColor() != LookupStrings.StringTable.GetString(9526)) ? 1 : 2;

                // Slots 27 and 28 are set to 1 without inspection whenever this entry exists.
                list_Answer[27].result = 1;
                list_Answer[28].result = 1;

            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.GetString(53400))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // The third part is loaded, and the chart checks below read it.
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.GetString(41908)  + nowTarget.Replace(LookupStrings.StringTable.GetString(8794), ""));

                // The chart style name must match a looked-up value exactly.
                list_Answer[18].result = (GetChartStyleName() == LookupStrings.StringTable.GetString(12612)) ? 1 : 2;

                // GetChartText is called again for each test, and each test is a substring
                // containment check.
                list_Answer[19].result = (GetChartText().IndexOf(LookupStrings.StringTable.GetString(53410) )  >= 0) ? 1 : 2;

                list_Answer[20].result = (GetChartText().IndexOf(LookupStrings.StringTable.GetString(53428) )  >= 0) ? 1 : 2;

                list_Answer[21].result = (GetChartText().IndexOf(LookupStrings.StringTable.GetString(53446) )  >= 0) ? 1 : 2;
                // The text is read once here for the combined test.
                string str_All = GetChartText();
                // All four substrings must be present. One of them is not checked on its own
                // above.
                list_Answer[22].result = 
                    (str_All.IndexOf(LookupStrings.StringTable.GetString(53446))  >= 0
                    && str_All.IndexOf(LookupStrings.StringTable.GetString(53464) ) >= 0
                    && str_All.IndexOf(LookupStrings.StringTable.GetString(53428) ) >= 0
                    && str_All.IndexOf(LookupStrings.StringTable.GetString(53410)) >= 0) 
                    ? 1 : 2;

                // Slots 23 and 24 copy slot 22 rather than running their own checks.
                list_Answer[23].result = list_Answer[22].result;
                list_Answer[24].result = list_Answer[22].result;
            }

        }

        #endregion
    }
}
