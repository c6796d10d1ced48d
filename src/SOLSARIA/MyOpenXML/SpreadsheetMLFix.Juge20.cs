/*
 * Grades a workbook by finding worksheets by display name in l_workbook and loading each found
 * part into the shared xDoc. It then compares chosen cells' text or formula with expected values
 * and writes 1 for a match or 2 otherwise into fixed slots of list_Answer. The sheet groups run in
 * a fixed order, and each group reuses nowTarget and xDoc. A sheet that is absent leaves its slots
 * untouched, so list_Answer must already hold at least 29 entries with their defaults.
 */
using System;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// Excel的操作类
    /// </summary>
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// 操作2.0excel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge20()
        {
            /*Sheet1*/
            nowTarget = "";
            // Linear search by exact, case-sensitive name; the break keeps the first entry if two
            // share a name, and nowTarget stays empty when none match.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "Sheet1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // An empty target means the sheet was not found, so slots 0 to 15 keep their earlier
            // values and no load happens.
            if (nowTarget.Length != 0)
            {
                // Target is relative to the package's xl folder under Common.xmlBasePath.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[0].result = GetCellText("A4") == "小明" ? 1 : 2;
                // IndexOf(...) == 0 means the formula begins with the lowercase prefix, so
                // "=SUM(B4:B10)" yields 2 here, while "=sum(B4)" yields 1.
                list_Answer[1].result = GetCellFormula("B11").IndexOf("=sum(") == 0 ? 1
                    : 2;
                list_Answer[2].result = GetCellFormula("B13").IndexOf("=sum(") == 0 ? 1
                    : 2;
                list_Answer[3].result = GetCellFormula("B15").IndexOf("=sum(") == 0 ? 1
                    : 2;
                // Unlike the prefix checks above, this needs an exact whole-string match on the
                // text read from the cell.
                list_Answer[4].result =
                    GetCellText("B11") == "=sum(B4:B10)"
                        ? 1
                        : 2;
                list_Answer[5].result =
                    GetCellText("B13") == "=sum(B4:B12)"
                        ? 1
                        : 2;
                list_Answer[6].result =
                    GetCellText("B15") == "=sum(B4:B14)"
                        ? 1
                        : 2;
                // This prefix check is for uppercase SUM, so these cells are graded with the
                // opposite case from B11 to B15.
                list_Answer[7].result = GetCellFormula("H2").IndexOf("=SUM(") == 0 ? 1
                    : 2;
                list_Answer[8].result = GetCellFormula("I2").IndexOf("=SUM(") == 0 ? 1
                    : 2;
                list_Answer[9].result = GetCellFormula("J2").IndexOf("=SUM(") == 0 ? 1
                    : 2;
                // Equality is ordinal, so any extra spacing or a different range text gives 2.
                list_Answer[10].result =
                    GetCellText("H2") ==
                        "=SUM(A2:G2)"
                        ? 1
                        : 2;
                list_Answer[11].result =
                    GetCellText("I2") ==
                        "=SUM(A3:H3)"
                        ? 1
                        : 2;
                list_Answer[12].result =
                    GetCellText("J2") ==
                        "=SUM(A4:ITP4)"
                        ? 1
                        : 2;
                list_Answer[13].result =
                    GetCellText("A2") ==
                        "w"
                        ? 1
                        : 2;
                // The lowercase cell reference is passed to GetCellText as written.
                list_Answer[14].result = GetCellText("b2") == @"x5" ? 1
                    : 2;
                list_Answer[15].result = GetCellText("A3") == "x2x3x4x5x3" ? 1
                    : 2;
            }

            // Resetting nowTarget is needed; otherwise a missing sheet would reuse the previous
            // target and grade the wrong part.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "文件操作")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                // Load replaces what xDoc held, so every check in this block reads this sheet, not
                // Sheet1.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[16].result = GetCellText("D1") == "10" ? 1
    : 2;
                list_Answer[17].result = GetCellText("D2") == "Cell" ? 1
    : 2;
                list_Answer[18].result = GetCellText("D3") == "小明" ? 1
                    : 2;
                list_Answer[19].result = GetCellText("D4") == "90" ? 1
    : 2;
                list_Answer[20].result = GetCellText("E7") == "96" ? 1
    : 2;
            }


            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "x5")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[21].result = GetCellText("D2") == "序号" ? 1
    : 2;
                // Slot 25 is set to 1 only because the sheet exists, with no cell check; if the
                // sheet is missing, it keeps its prior value.
                list_Answer[25].result = 1;
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "x2x3x4x5x3")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[22].result = GetCellText("D2") == "学号" ? 1
    : 2;
                // As with slot 25, finding this sheet is enough to set slot 26.
                list_Answer[26].result = 1;
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "w")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[23].result = GetCellText("D2") == "序号" ? 1
    : 2;
                // Slot 27 is set to 1 as soon as the sheet is found.
                list_Answer[27].result = 1;
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "end")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // This is the last group; slots 24 and 28 are written only when this sheet exists, and
            // slot 28 needs nothing more.
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget);
                list_Answer[24].result = GetCellText("D2") == "当前时间" ? 1
    : 2;
                list_Answer[28].result = 1;
            }
        }

    }
}
