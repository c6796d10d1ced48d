/*
 * Grades a workbook by setting list_Answer entries to 1 for a passed check and 2 for a failed one,
 * across several worksheets in each of two methods. For each worksheet, the code scans l_workbook
 * for the first entry whose name equals a string-table value and copies its Target into the shared
 * nowTarget. If no entry matches, that sheet's group of checks is skipped and its answers keep
 * whatever values they already had. Juge23 loads each found part into xDoc before querying
 * formulas, text, styles, conditional formatting and table style. Juge24 queries cells, styles, a
 * pivot table and a chart. Both methods write into the same static list_Answer, which must hold at
 * least 39 entries for Juge23 and 29 for Juge24.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLSARIA.MyOpenXML;
using System.Runtime.CompilerServices;


namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Checks three sheets in turn: answers 0–18 come from the first, 19–35 from the second,
        /// and 36–38 from the third.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge23()
        {
            // Resetting to empty means a sheet that is not found leaves Length at 0, so the block
            // below is skipped instead of reusing the previous sheet's target.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                // Names are compared exactly with ==, and the first matching entry wins because of
                // the break.
                if (l_workbook[i].name == LookupStrings.StringTable.Get(56204))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length > 0)
            {
                // The path is the base path, then a fixed segment, then the target with every
                // occurrence of a table string removed, since string.Replace replaces all matches
                // and not only a leading one.
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41908) + nowTarget.Replace(LookupStrings.StringTable.Get(8794), ""));

                // A formula check passes unless the formula equals the fixed string at 9526
                // exactly, using ordinal, case-sensitive == comparison.
                list_Answer[0].result = GetCellFormula(LookupStrings.StringTable.Get(44770)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[1].result = GetCellFormula(LookupStrings.StringTable.Get(44844)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[2].result = GetCellFormula(LookupStrings.StringTable.Get(49480)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[3].result = GetCellFormula(LookupStrings.StringTable.Get(48686)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[4].result = GetCellFormula(LookupStrings.StringTable.Get(56218)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[5].result = GetCellFormula(LookupStrings.StringTable.Get(48788)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;

                // Text checks with == need an exact, case-sensitive match. The IndexOf(...) == 0
                // checks below only require the text to start with the expected string, using
                // culture-sensitive comparison.
                list_Answer[6].result = GetCellText(LookupStrings.StringTable.Get(44778)) == LookupStrings.StringTable.Get(56226) ? 1 : 2;
                list_Answer[7].result = GetCellText(LookupStrings.StringTable.Get(44862)) == LookupStrings.StringTable.Get(56234) ? 1 : 2;
                list_Answer[8].result = GetCellText(LookupStrings.StringTable.Get(54626)) == LookupStrings.StringTable.Get(56242) ? 1 : 2;
                list_Answer[9].result = GetCellText(LookupStrings.StringTable.Get(48708)).IndexOf(LookupStrings.StringTable.Get(56250)) == 0 ? 1 : 2;
                list_Answer[10].result = GetCellText(LookupStrings.StringTable.Get(50002)).IndexOf(LookupStrings.StringTable.Get(56264)) == 0 ? 1 : 2;
                list_Answer[11].result = GetCellText(LookupStrings.StringTable.Get(48788)) == LookupStrings.StringTable.Get(56278) ? 1 : 2;
                list_Answer[12].result = GetCellText(LookupStrings.StringTable.Get(56292)) == LookupStrings.StringTable.Get(56302) ? 1 : 2;
                list_Answer[13].result = GetCellText(LookupStrings.StringTable.Get(56310)) == LookupStrings.StringTable.Get(56320) ? 1 : 2;
                list_Answer[14].result = GetCellText(LookupStrings.StringTable.Get(55650)) == LookupStrings.StringTable.Get(56328) ? 1 : 2;
                list_Answer[15].result = GetCellText(LookupStrings.StringTable.Get(50050)).IndexOf(LookupStrings.StringTable.Get(56336)) == 0 ? 1 : 2;
                list_Answer[16].result = GetCellText(LookupStrings.StringTable.Get(50100)).IndexOf(LookupStrings.StringTable.Get(56350)) == 0 ? 1 : 2;
                list_Answer[17].result = GetCellText(LookupStrings.StringTable.Get(50122)).IndexOf(LookupStrings.StringTable.Get(56364)) == 0 ? 1 : 2;

                // The check starts as passed, and the first failing cell flips it to 2. It covers
                // columns F–H and rows 2–33, which is 3 × 32 = 96 cells, and each cell's style
                // must contain the table substring.
                list_Answer[18].result = 1;
                bool flag = false;
                // Adding a char to a string concatenates them, so 'G' + "17" yields the address
                // "G17".
                for (char c = 'F'; c <= 'H'; c++)
                {
                    for (int r = 2; r <= 33; r++)
                    {
                        if (GetCellStyle(c + r.ToString(), 0).IndexOf(LookupStrings.StringTable.Get(51420)) < 0)
                        {
                            list_Answer[18].result = 2;
                            flag = true;
                            break;
                        }
                    }
                    // The inner break only leaves the row loop, so the flag is what stops the
                    // column loop after the first failure.
                    if (flag == true)
                    {
                        break;
                    }
                }
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(56378))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41908) + nowTarget.Replace(LookupStrings.StringTable.Get(8794), ""));
                // Answers 19–26 use the same formula test as the first sheet, reading from the
                // part just loaded into xDoc.
                list_Answer[19].result = GetCellFormula(LookupStrings.StringTable.Get(44662)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[20].result = GetCellFormula(LookupStrings.StringTable.Get(44746)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[21].result = GetCellFormula(LookupStrings.StringTable.Get(44824)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[22].result = GetCellFormula(LookupStrings.StringTable.Get(49480)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[23].result = GetCellFormula(LookupStrings.StringTable.Get(48686)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[24].result = GetCellFormula(LookupStrings.StringTable.Get(51506)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[25].result = GetCellFormula(LookupStrings.StringTable.Get(42110)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;
                list_Answer[26].result = GetCellFormula(LookupStrings.StringTable.Get(44204)) != LookupStrings.StringTable.Get(9526) ? 1 : 2;

                // Answers 27–29 need exact text, while answers 30–34 need the text to start with
                // the expected string.
                list_Answer[27].result = GetCellText(LookupStrings.StringTable.Get(44662)) == LookupStrings.StringTable.Get(43856) ? 1 : 2;
                list_Answer[28].result = GetCellText(LookupStrings.StringTable.Get(44746)) == LookupStrings.StringTable.Get(56392) ? 1 : 2;
                list_Answer[29].result = GetCellText(LookupStrings.StringTable.Get(44824)) == LookupStrings.StringTable.Get(42086) ? 1 : 2;
                list_Answer[30].result = GetCellText(LookupStrings.StringTable.Get(49480)).IndexOf(LookupStrings.StringTable.Get(56400)) == 0 ? 1 : 2;
                list_Answer[31].result = GetCellText(LookupStrings.StringTable.Get(48686)).IndexOf(LookupStrings.StringTable.Get(56412)) == 0 ? 1 : 2;
                list_Answer[32].result = GetCellText(LookupStrings.StringTable.Get(51506)).IndexOf(LookupStrings.StringTable.Get(56426)) == 0 ? 1 : 2;
                list_Answer[33].result = GetCellText(LookupStrings.StringTable.Get(42110)).IndexOf(LookupStrings.StringTable.Get(56440)) == 0 ? 1 : 2;
                list_Answer[34].result = GetCellText(LookupStrings.StringTable.Get(44204)).IndexOf(LookupStrings.StringTable.Get(19998)) == 0 ? 1 : 2;

                // Answer 35 requires rows 2–5 in every column from H through BE to have a style
                // exactly equal to one table string. The columns are covered in three stages: H–Z
                // (19), AA–AZ (26) and BA–BE (5), for 50 × 4 = 200 cells in all.
                list_Answer[35].result = 1;
                bool flag = false;
                for (char c = 'H'; c <= 'Z'; c++)
                {
                    for (int k = 2; k <= 5; k++)
                    {
                        if (GetCellStyle(c + k.ToString(), 0) != LookupStrings.StringTable.Get(10524))
                        {
                            list_Answer[35].result = 2;
                            flag = true;
                            break;
                        }
                    }
                    if (flag == true)
                    {
                        break;
                    }
                }
                // A later stage runs only while every earlier stage has passed, so the scan ends
                // as soon as one cell fails.
                if (list_Answer[35].result == 1)
                {
                    for (char c = 'A'; c <= 'Z'; c++)
                    {
                        for (int k = 2; k <= 5; k++)
                        {
                            // 'A' + "C" + "3" concatenates to "AC3", which builds the two-letter
                            // column addresses.
                            if (GetCellStyle('A' + c.ToString() + k.ToString(), 0) != LookupStrings.StringTable.Get(10524))
                            {
                                list_Answer[35].result = 2;
                                flag = true;
                                break;
                            }
                        }
                        if (flag == true)
                        {
                            break;
                        }
                    }
                }
                if (list_Answer[35].result == 1)
                {
                    for (char c = 'A'; c <= 'E'; c++)
                    {
                        for (int k = 2; k <= 5; k++)
                        {
                            // This last stage ends at BE5.
                            if (GetCellStyle('B' + c.ToString() + k.ToString(), 0) != LookupStrings.StringTable.Get(10524))
                            {
                                list_Answer[35].result = 2;
                                flag = true;
                                break;
                            }
                        }
                        if (flag == true)
                        {
                            break;
                        }
                    }
                }
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(56456))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41908) + nowTarget.Replace(LookupStrings.StringTable.Get(8794), ""));
                // The list returned here is scanned twice below, once for each of two independent
                // rule checks.
                List<string> styleContent = GetConditionalFormatting(LookupStrings.StringTable.Get(56472), 0);
                // Answer 37 becomes 1 on the first entry that contains all three strings.
                // Non-matching entries write 2, but a later match overwrites it. If the list is
                // empty, answer 37 is not assigned at all.
                foreach (string oneItem in styleContent)
                {
                    if (oneItem.IndexOf(LookupStrings.StringTable.Get(47324)) >= 0 && oneItem.IndexOf(LookupStrings.StringTable.Get(56488)) >= 0 && oneItem.IndexOf(LookupStrings.StringTable.Get(56536)) >= 0)
                    {
                        list_Answer[37].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[37].result = 2;
                    }
                }
                
                // This scan restarts from the first entry and uses a different trio of strings for
                // answer 38, with the same empty-list behaviour.
                foreach (string oneItem in styleContent)
                {
                    if (oneItem.IndexOf(LookupStrings.StringTable.Get(56572)) >= 0 && oneItem.IndexOf(LookupStrings.StringTable.Get(56612)) >= 0 && oneItem.IndexOf(LookupStrings.StringTable.Get(56704)) >= 0)
                    {
                        list_Answer[38].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[38].result = 2;
                    }
                }

                // Answer 36 is set last, after 37 and 38, and passes only on an exact match of the
                // table style name.
                list_Answer[36].result = GetTableStyle() == LookupStrings.StringTable.Get(54152) ? 1 : 2;
            }
        }

        /// <summary>
        /// Checks four sheets: answers 0–7, 8–18, 19–25 and 26–28 each come from one sheet, in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge24()
        {
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(56744))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            // No xDoc.Load is done in this method: the cell, style, pivot and chart helpers used
            // here each load the part named by nowTarget themselves.
            if (nowTarget.Length > 0)
            {
                // Eight exact, case-sensitive text comparisons; each cell key is paired with its
                // own expected string.
                list_Answer[0].result = GetCellText(LookupStrings.StringTable.Get(52876)) == LookupStrings.StringTable.Get(56758) ? 1 : 2;
                list_Answer[1].result = GetCellText(LookupStrings.StringTable.Get(56774)) == LookupStrings.StringTable.Get(56784) ? 1 : 2;
                list_Answer[2].result = GetCellText(LookupStrings.StringTable.Get(52922)) == LookupStrings.StringTable.Get(56800) ? 1 : 2;
                list_Answer[3].result = GetCellText(LookupStrings.StringTable.Get(56816)) == LookupStrings.StringTable.Get(56826) ? 1 : 2;
                list_Answer[4].result = GetCellText(LookupStrings.StringTable.Get(52538)) == LookupStrings.StringTable.Get(56842) ? 1 : 2;
                list_Answer[5].result = GetCellText(LookupStrings.StringTable.Get(56852)) == LookupStrings.StringTable.Get(56862) ? 1 : 2;
                list_Answer[6].result = GetCellText(LookupStrings.StringTable.Get(52746)) == LookupStrings.StringTable.Get(56874) ? 1 : 2;
                list_Answer[7].result = GetCellText(LookupStrings.StringTable.Get(56886)) == LookupStrings.StringTable.Get(56896) ? 1 : 2;

            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(56908))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length > 0)
            {
                bool flag = false;

                // Answer 8 checks six cells, columns B–G, each joined with the same row-suffix
                // string. Every cell's style must equal the table string exactly.
                list_Answer[8].result = 1;
                for (char i = 'B'; i <= 'G'; i++)
                {
                    // i + suffix concatenates a column letter with the suffix string to form the
                    // cell address.
                    if (GetCellStyle(i + LookupStrings.StringTable.Get(55480), 0) != LookupStrings.StringTable.Get(10524))
                    {
                        list_Answer[8].result = 2;
                        flag = true;
                        break;
                    }
                    if (flag == true)
                    {
                        break;
                    }
                }
                // Answers 10 and 11 compare two different cells against the same expected string,
                // 56962.
                list_Answer[9].result = GetCellText(LookupStrings.StringTable.Get(42336)) == LookupStrings.StringTable.Get(56920) ? 1 : 2;
                list_Answer[10].result = GetCellText(LookupStrings.StringTable.Get(41920)) == LookupStrings.StringTable.Get(56962) ? 1 : 2;
                list_Answer[11].result = GetCellText(LookupStrings.StringTable.Get(51170)) == LookupStrings.StringTable.Get(56962) ? 1 : 2;

                flag = false;
                // Answer 12 requires every cell in B4:G6 (6 × 3 = 18 cells) to have a style
                // containing the table substring. The break leaves only the row loop, and the flag
                // test sits inside that loop, so later columns are still read. Nothing sets the
                // result back to 1, so a single failure keeps it at 2.
                list_Answer[12].result = 1;
                for (char i = 'B'; i <= 'G'; i++)
                {
                    for (int j = 4; j <= 6; j++)
                    {
                        if (GetCellStyle(i + j.ToString(), 0).Contains(LookupStrings.StringTable.Get(57004)) == false)
                        {
                            list_Answer[12].result = 2;
                            flag = true;
                            break;
                        }
                        if (flag == true)
                        {
                            break;
                        }
                    }
                }

                list_Answer[13].result = GetCellText(LookupStrings.StringTable.Get(42360)) == LookupStrings.StringTable.Get(57038) ? 1 : 2;
                list_Answer[14].result = GetCellText(LookupStrings.StringTable.Get(51882)) == LookupStrings.StringTable.Get(57052) ? 1 : 2;
                list_Answer[15].result = GetCellText(LookupStrings.StringTable.Get(44770)) == LookupStrings.StringTable.Get(57068) ? 1 : 2;
                list_Answer[16].result = GetCellText(LookupStrings.StringTable.Get(48686)) == LookupStrings.StringTable.Get(57082) ? 1 : 2;
                list_Answer[17].result = GetCellText(LookupStrings.StringTable.Get(44862)) == LookupStrings.StringTable.Get(57096) ? 1 : 2;
                list_Answer[18].result = GetCellText(LookupStrings.StringTable.Get(50002)) == LookupStrings.StringTable.Get(57110) ? 1 : 2;
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(57124))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length > 0)
            {
                // The pivot-table check passes when the helper's count is greater than zero, so
                // any number of pivot tables counts.
                list_Answer[19].result = GetPivotTableInSheet() > 0 ? 1 : 2;
                // Answers 20 and 21 both expect the same string, 53204, in two different cells.
                list_Answer[20].result = GetCellText(LookupStrings.StringTable.Get(44662)) == LookupStrings.StringTable.Get(53204) ? 1 : 2;
                list_Answer[21].result = GetCellText(LookupStrings.StringTable.Get(42336)) == LookupStrings.StringTable.Get(53204) ? 1 : 2;
                list_Answer[22].result = GetCellText(LookupStrings.StringTable.Get(42360)) == LookupStrings.StringTable.Get(57138) ? 1 : 2;
                list_Answer[23].result = GetCellText(LookupStrings.StringTable.Get(43828)) == LookupStrings.StringTable.Get(57146) ? 1 : 2;
                list_Answer[24].result = GetCellText(LookupStrings.StringTable.Get(44746)) == LookupStrings.StringTable.Get(57188) ? 1 : 2;
                list_Answer[25].result = GetCellText(LookupStrings.StringTable.Get(51568)) == LookupStrings.StringTable.Get(57230) ? 1 : 2;
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == LookupStrings.StringTable.Get(57272))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length > 0)
            {
                // Answers 26 and 28 compare the chart style name and the bar-chart value against
                // the same table string, 12612.
                list_Answer[26].result = GetChartStyleName() == LookupStrings.StringTable.Get(12612) ? 1 : 2;
                // The chart text must contain the same table string that was used to find this
                // sheet in l_workbook.
                list_Answer[27].result = GetChartText().IndexOf(LookupStrings.StringTable.Get(57272)) >= 0 ? 1 : 2;
                list_Answer[28].result = GetChartbarChart() == LookupStrings.StringTable.Get(12612) ? 1 : 2;
            }
        }
    }
}
