/*
 * Grades a workbook unpacked from an OpenXML spreadsheet by checking named sheets against fixed
 * expectations. Each check writes 1 (passed) or 2 (failed) into a slot of the shared list_Answer.
 * For every sheet checked, the code looks up the sheet name in l_workbook, stores its relationship
 * target in the shared nowTarget, and loads that sheet's XML into the shared xDoc. The cell,
 * style, label-color and chart helpers then read xDoc, so each load must finish before that
 * sheet's checks run. l_workbook must be filled and list_Answer sized before either method is
 * called.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Checks two sheets in turn and fills answer slots 0 to 33. Slots 0 to 28 come from the
        /// first sheet and slots 29 to 33 from the second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge11()
        {
            // Lets a nested row-by-column scan stop both loops at the first failing cell.
            bool isBreak = false;

            // Cleared so that a name found on an earlier call cannot leave a stale target behind
            // when this sheet is absent.
            nowTarget = "";
            for (int i1 = 0; i1 < l_workbook.Count; i1++)
            {
                // Names are compared exactly, and the first matching entry wins.
                if (l_workbook[i1].name == "总分汇总表")
                {
                    nowTarget = l_workbook[i1].Target;
                    break;
                }
            }
            // When the sheet is missing, slots 0 to 28 keep whatever values they already held.
            if (nowTarget.Length > 0)
            {
                // Stripping "../" resolves the target under the xl folder; for example, a target
                // "../worksheets/sheet2.xml" becomes xmlBasePath\xl\worksheets\sheet2.xml.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("../", ""));
                // This is an exact string comparison, so any difference in letter case or length
                // fails the check.
                list_Answer[0].result = GetSheetLabelColor() == "005fb6c2" ? 1 : 2;

                list_Answer[1].result = (GetCellStyle("A1", 1) == "s_12" && IsMergeCell("A1") == "A1") ? 1 : 2;
                // Passes only when the returned string contains no "b" anywhere.
                list_Answer[2].result = GetCellStyle("A1", 2).IndexOf("b") < 0 ? 1 : 2;
                list_Answer[3].result = GetCellStyle("A1", 2).IndexOf("i") < 0 ? 1 : 2;
                list_Answer[4].result = GetTableStyle() == "distributionstyle" ? 1 : 2;
                // Assumed passed, then downgraded to 2 by the first cell that fails.
                list_Answer[5].result = 1;
                // Covers rows 2 to 22 in columns A to F, which is 21 × 6 = 126 cells, checked row
                // by row.
                for (int i1 = 2; i1 <= 22; i1++)
                {
                    for (char ch = 'A'; ch <= 'F'; ch++)
                    {
                        if (GetCellStyle(ch.ToString() + i1.ToString(), 1).IndexOf("s_12") < 0)
                        {
                            list_Answer[5].result = 2;
                            // A plain break only leaves the column loop, so the flag is what stops
                            // the row loop too.
                            isBreak = true; break;
                        }
                    }
                    if (isBreak) break;
                }
                list_Answer[6].result = 1;
                // Only row 22 is scanned here, so just the three cells G22, H22 and I22 are
                // checked.
                for (char ch = 'G'; ch <= 'I'; ch++)
                {
                    if (GetCellStyle(ch.ToString() + "22", 1).IndexOf("s_12") < 0)
                    {
                        list_Answer[6].result = 2; break;
                    }
                }
                list_Answer[7].result = 1;
                // Reset because the first scan may have left it true, which would end this scan
                // after its first row.
                isBreak = false;
                for (int i1 = 3; i1 <= 22; i1++)
                {
                    for (char ch = 'G'; ch <= 'I'; ch++)
                    {
                        if (GetCellStyle(ch.ToString() + i1.ToString(), 1).IndexOf("s_16") < 0)
                        {
                            list_Answer[7].result = 2;
                            isBreak = true; break;
                        }
                    }
                    if (isBreak) break;
                }
                list_Answer[8].result = 1;
                for (int i1 = 3; i1 <= 22; i1++)
                {
                    // Unlike the substring checks around it, this needs the style to equal
                    // "Normal" exactly.
                    if (GetCellStyle("B" + i1.ToString(), 0) != "Normal")
                    {
                        list_Answer[8].result = 2; break;
                    }
                }
                list_Answer[9].result = 1;
                for (int i1 = 3; i1 <= 22; i1++)
                {
                    if (GetCellStyle("D" + i1.ToString(), 0) != "Normal")
                    {
                        list_Answer[9].result = 2; break;
                    }
                }
                list_Answer[10].result = 1;
                for (int i1 = 3; i1 <= 22; i1++)
                {
                    if (GetCellStyle("E" + i1.ToString(), 0).IndexOf("s_10") < 0)
                    {
                        list_Answer[10].result = 2; break;
                    }
                }
                // A formula with any content passes; its result is not checked.
                list_Answer[11].result = GetCellFormula("E9") != "" ? 1 : 2;
                list_Answer[12].result = GetCellFormula("F2") != "" ? 1 : 2;
                list_Answer[13].result = GetCellFormula("F9") != "" ? 1 : 2;
                // Both conditions must hold: the style contains "s_4" and the cell text equals the
                // symbol exactly.
                list_Answer[14].result = GetCellStyle("E9", 0).IndexOf("s_4") >= 0 && GetCellText("E9") == "%" ? 1 : 2;
                list_Answer[15].result = GetCellStyle("F2", 0).IndexOf("s_4") >= 0 && GetCellText("F2") == "折" ? 1 : 2;
                list_Answer[16].result = GetCellStyle("F9", 0).IndexOf("s_4") >= 0 && GetCellText("F9") == "￥" ? 1 : 2;
                list_Answer[17].result = GetCellFormula("D10") != "" ? 1 : 2;
                list_Answer[18].result = GetCellText("D10") == "平均折扣率" ? 1 : 2;
                list_Answer[19].result = GetCellFormula("E20") != "" ? 1 : 2;
                list_Answer[20].result = GetCellText("E20") == "利润合计" ? 1 : 2;
                list_Answer[21].result = GetCellFormula("F10") != "" ? 1 : 2;
                list_Answer[22].result = GetCellText("F10") == "每月平均利润" ? 1 : 2;
                list_Answer[23].result = GetCellFormula("A21") != "" ? 1 : 2;
                list_Answer[24].result = GetCellStyle("A21", 0).IndexOf("s_4") >= 0 && GetCellText("A21") == "最低" ? 1 : 2;
                list_Answer[25].result = GetCellFormula("D21") != "" ? 1 : 2;
                list_Answer[26].result = GetCellStyle("D21", 0).IndexOf("s_4") >= 0 && GetCellText("D21") == "最低" ? 1 : 2;
                list_Answer[27].result = GetCellFormula("E21") != "" ? 1 : 2;
                list_Answer[28].result = GetCellStyle("E21", 0).IndexOf("s_4") >= 0 && GetCellText("E21") == "最低" ? 1 : 2;
            }


            // The second sheet is looked up independently, and loading it replaces the first
            // sheet's XML in xDoc.
            nowTarget = "";
            for (int i1 = 0; i1 < l_workbook.Count; i1++)
            {
                if (l_workbook[i1].name == "课时费统计表")
                {
                    nowTarget = l_workbook[i1].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("../", ""));
                list_Answer[29].result = GetSheetLabelColor() == "00af91b5" ? 1 : 2;
                // Compared as one literal string, so even a one-character difference fails.
                list_Answer[30].result = GetCellText("A1") == "=总分汇总表!A1&\"课时费\"" ? 1 : 2;
                list_Answer[31].result = GetCellText("B3") == "机构类型=总分汇总表!B3" ? 1 : 2;
                list_Answer[32].result = GetCellText("C3") == "机构名称=总分汇总表!C3" ? 1 : 2;
                list_Answer[33].result = GetChartStyleName() == "22" ? 1 : 2;
            }
        }

        /// <summary>
        /// Checks only one sheet and fills answer slots 0 to 18. If the sheet is not found, none of
        /// those slots are touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge12()
        {
            nowTarget = "";
            for (int i1 = 0; i1 < l_workbook.Count; i1++)
            {
                if (l_workbook[i1].name == "学员费用明细表")
                {
                    nowTarget = l_workbook[i1].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("../", ""));

                list_Answer[0].result = 1;
                // Covers rows 4 to 12 of a single column, which is nine cells. The same range is
                // repeated for columns F and E.
                for (int i1 = 4; i1 <= 12; i1++)
                {
                    if (GetCellStyle("B" + i1.ToString(), 0).IndexOf("s_6") < 0)
                    {
                        list_Answer[0].result = 2; break;
                    }
                }
                list_Answer[1].result = 1;
                for (int i1 = 4; i1 <= 12; i1++)
                {
                    if (GetCellStyle("F" + i1.ToString(), 0).IndexOf("s_6") < 0)
                    {
                        list_Answer[1].result = 2; break;
                    }
                }
                list_Answer[2].result = 1;
                for (int i1 = 4; i1 <= 12; i1++)
                {
                    if (GetCellStyle("E" + i1.ToString(), 0).IndexOf("s_6") < 0)
                    {
                        list_Answer[2].result = 2; break;
                    }
                }
                // An empty formula string counts as a failure, just as the comparison with "" does
                // in Juge11.
                list_Answer[3].result = GetCellFormula("D20").Length > 0 ? 1 : 2;
                list_Answer[4].result = GetCellFormula("E20").Length > 0 ? 1 : 2;
                list_Answer[5].result = GetCellFormula("F20").Length > 0 ? 1 : 2;
                list_Answer[6].result = GetCellText("D20") == "学员人数" ? 1 : 2;
                list_Answer[7].result = GetCellText("E20") == "教材费用总计" ? 1 : 2;
                list_Answer[8].result = GetCellText("F20") == "培训费用总计" ? 1 : 2;

                list_Answer[9].result = GetCellFormula("D22").Length > 0 ? 1 : 2;
                list_Answer[10].result = GetCellText("D22") == "培训费用合计平均值" ? 1 : 2;
                list_Answer[11].result = GetCellFormula("F22").Length > 0 ? 1 : 2;
                // The expected text is the same one used for D22 and F2.
                list_Answer[12].result = GetCellText("F22") == "培训费用合计平均值" ? 1 : 2;
                list_Answer[13].result = GetCellFormula("F2").Length > 0 ? 1 : 2;
                list_Answer[14].result = GetCellText("F2") == "培训费用合计平均值" ? 1 : 2;

                list_Answer[15].result = 1;
                // Checks the eight header cells A3 to H3.
                for (char ch = 'A'; ch <= 'H'; ch++)
                {
                    if (GetCellStyle(ch.ToString() + "3", 1).IndexOf("s_12") < 0)
                    {
                        list_Answer[15].result = 2; break;
                    }
                }
                list_Answer[16].result = GetCellText("A1") == "=总分汇总表!A1&\"课程备注\"" ? 1 : 2;
                list_Answer[17].result = GetCellText("G3") == "=总分汇总表!C3&\"课程小计\"" ? 1 : 2;

                // Slot 18 is set to 1 whenever the sheet is found; no cell is read for it.
                list_Answer[18].result = 1;
            }
        }
    }
}
