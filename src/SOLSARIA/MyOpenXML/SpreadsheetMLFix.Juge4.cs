/*
 * Scores one submitted workbook against fixed expected values and records 1 for a match or 2 for a
 * mismatch in list_Answer. For each of five sheets, Juge4 finds the sheet's Target in l_workbook
 * by name, loads that part's XML into the shared xDoc, and then reads cell text, styles, formulas,
 * column widths and pivot settings through helpers that read whichever sheet was loaded last. The
 * static nowTarget and the local yuance are reused across sections, so each is reset before it is
 * used again. Two private helpers check a run of rows for a formula pattern or a numbered text
 * sequence.
 */
using System;

using System.Data.OleDb;
using System.Data.SQLite;
using System.Windows.Forms;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Each section depends only on its own sheet being present: a missing sheet skips that
        /// section and leaves its list_Answer entries untouched. A sheet whose name appears in
        /// l_workbook gets its existence answers set to 1 by the final loop, whatever its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Juge4()
        {

            //4.2 
            string yuance = "";
            // It is cleared before each lookup so that a sheet missing from l_workbook leaves it
            // empty instead of keeping the previous section's Target.
            nowTarget = "";
            // This is a linear search that stops at the first sheet with a matching name, so if a
            // name appears twice the earlier entry wins.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if ((l_workbook[i].name == sResource._4_2_Sheet_1))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // An empty Target means the sheet was not found, and the whole block is skipped.
            if ((nowTarget.Length > 0))
            {
                // Slashes are stripped from Target before it is appended to the base path. Every
                // later GetCellText and GetCellStyle call reads this document, so the load must
                // come first.
                xDoc.Load(Common.xmlBasePath + sResource._4_2_Sheet_0 + nowTarget.Replace("/", ""));
                // Each answer is a plain string equality: an exact match stores 1, and anything
                // else, including differences in whitespace or case, stores 2.
                list_Answer[0].result = (GetCellText(sResource._4_2_2_计量规程) == sResource._4_2_低频无线砂表检定规程_JJG_1099_2014_) ? 1 : 2;
                list_Answer[1].result = (GetCellText(sResource._4_2_3_计量证书_检定证书编号) == sResource._4_2_AAAD2016_F055_011) ? 1 : 2;
                list_Answer[2].result = (GetCellText(sResource._4_2_4_计量证书_检定结论) == sResource._4_2_合格) ? 1 : 2;
                // GetCellStyle returns fields joined by '|'. Field 0 is compared with the
                // _4_2_0x4a81bc resource and field 1 with _4_2_auto. Split always yields at least
                // one element, so a[0] is safe here without a try block.
                string[] a = GetCellStyle(sResource._4_2_5_计量证书_CGS天然气密度仪型号_F1618QYMD_A1_I, 0).Split('|');
                // Both the cell text and the style field must match for answer 3 to score 1.
                list_Answer[3].result = (GetCellText(sResource._4_2_5_计量证书_CGS天然气密度仪型号_F1618QYMD_A1_I) == sResource._4_2_F1618QYMD && (a[0] == sResource._4_2_0x4a81bc)) ? 1 : 2;
                // Rows 2 through 34 are checked, which is 33 cells. The first failure stops the
                // loop, so one bad row fails the whole answer.
                for (int i = 2; (i < 35); i++)
                {
                    try
                    {
                        // If the style string has no '|', a[1] throws IndexOutOfRangeException.
                        // The catch turns that, and any error from GetCellStyle, into the error
                        // sentinel.
                        a = GetCellStyle(sResource._4_4_5_序号 + i.ToString(), 0).Split('|');
                        if ((a[1] != sResource._4_2_auto))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                // Answer 10 scores 1 only when no row in the loop set the sentinel.
                list_Answer[10].result = (yuance == sResource._4_2_error) ? 2 : 1;
            }

            //4.3 
            nowTarget = "";
            // Same lookup as above for the 4.3 sheet, reusing nowTarget.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if ((l_workbook[i].name == sResource._4_3_Sheet_1))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if ((nowTarget.Length > 0))
            {
                // Reloading xDoc replaces the 4.2 sheet, so from this point on the cell helpers
                // read the 4.3 sheet.
                xDoc.Load(Common.xmlBasePath + sResource._4_2_Sheet_0 + nowTarget.Replace("/", ""));
                list_Answer[4].result = (GetCellText(sResource._4_2_2_计量规程) == sResource._4_2_低频无线砂表检定规程_JJG_1099_2014_) ? 1 : 2;
                list_Answer[5].result = (GetCellText(sResource._4_2_3_计量证书_检定证书编号) == sResource._4_3_AAAD2016_F055_012) ? 1 : 2;
                list_Answer[6].result = (GetCellText(sResource._4_2_4_计量证书_检定结论) == sResource._4_3_不合格) ? 1 : 2;
                string[] a = GetCellStyle(sResource._4_2_5_计量证书_CGS天然气密度仪型号_F1618QYMD_A1_I, 0).Split('|');
                list_Answer[7].result = (GetCellText(sResource._4_2_5_计量证书_CGS天然气密度仪型号_F1618QYMD_A1_I) == sResource._4_3_F1100QYMD && (a[0] == sResource._4_2_0x4a81bc)) ? 1 : 2;
                // yuance is cleared here so that an error from the 4.2 loop does not affect
                // answer 11.
                yuance = "";
                for (int i = 2; (i < 35); i++)
                {
                    try
                    {
                        a = GetCellStyle(sResource._4_4_5_序号 + i.ToString(), 0).Split('|');
                        if ((a[1] != sResource._4_2_auto))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[11].result = (yuance == sResource._4_2_error) ? 2 : 1;
            }
            //4.4 

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if ((l_workbook[i].name == sResource._4_4_Sheet_1))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if ((nowTarget.Length > 0))
            {
                // The sheet path is built with the same _4_2_Sheet_0 prefix as the other sections,
                // and only Target changes.
                xDoc.Load(Common.xmlBasePath + sResource._4_2_Sheet_0 + nowTarget.Replace("/", ""));
                list_Answer[12].result = (GetCellText(sResource._4_2_2_计量规程) == sResource._4_2_低频无线砂表检定规程_JJG_1099_2014_) ? 1 : 2;
                list_Answer[13].result = (GetCellText(sResource._4_4_3_内容名称) == sResource._4_4_检定证书附页) ? 1 : 2;
                list_Answer[14].result = (GetCellText(sResource._4_4_4_检定证书编号) == sResource._4_4_AAAD2016_F055_013) ? 1 : 2;
                // GetColWidth is treated as passing unless it returns the _4_2_error string.
                // Columns 1, 3 and 5 are scored separately as answers 15 to 17.
                list_Answer[15].result = (GetColWidth(1) == sResource._4_2_error) ? 2 : 1;
                list_Answer[16].result = (GetColWidth(3) == sResource._4_2_error) ? 2 : 1;
                list_Answer[17].result = (GetColWidth(5) == sResource._4_2_error) ? 2 : 1;
                // The sentinel is cleared because the 4.3 loop may have left it set to _4_2_error.
                yuance = "";
                for (int i = 2; (i < 35); i++)
                {
                    try
                    {
                        // Here yuance first holds the formula read from the cell, and it is then
                        // replaced by the sentinel if the formula does not match.
                        yuance = GetCellFormula(sResource._4_4_6_序号 + i.ToString());
                        // The expected formula embeds the row number twice. For i = 7 it is
                        // _4_4_5_序号 + "7" + _4_4__P_I + "7", so each row must refer to its own
                        // row.
                        if (yuance != (sResource._4_4_5_序号 + i + sResource._4_4__P_I + i))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[18].result = (yuance == sResource._4_2_error) ? 2 : 1;
                // This is reset again so that a failure in the first formula loop does not decide
                // answer 19.
                yuance = "";
                for (int i = 2; (i < 35); i++)
                {
                    try
                    {
                        yuance = GetCellFormula(sResource._4_4_7_名称 + i.ToString());
                        // This check has the same shape as the previous loop but uses the
                        // _4_4_6_名称 prefix and the _4_4___ joiner.
                        if (yuance != (sResource._4_4_6_名称 + i + sResource._4_4___ + i))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[19].result = (yuance == sResource._4_2_error) ? 2 : 1;
            }

            //证书

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if ((l_workbook[i].name == sResource._4_5_Sheet_1))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if ((nowTarget.Length > 0))
            {
                xDoc.Load(Common.xmlBasePath + sResource._4_2_Sheet_0 + nowTarget.Replace("/", ""));
                // In this sheet, answers 20 to 33 are each a single text comparison, with no style
                // or formula checks.
                list_Answer[20].result = (GetCellText(sResource._4_5_3_证书编号) == sResource._4_5_AAAD2016_F058_161) ? 1 : 2;
                list_Answer[21].result = (GetCellText(sResource._4_5_4_准确度等级) == sResource._4_5_0_1_级) ? 1 : 2;
                list_Answer[22].result = (GetCellText(sResource._4_5_5_生产厂家) == sResource._4_5_兰州众邦电子有限责任公司) ? 1 : 2;
                list_Answer[23].result = (GetCellText(sResource._4_5_6_送检单位) == sResource._4_5_广东大鹏液化天然气有限公司) ? 1 : 2;
                list_Answer[24].result = (GetCellText(sResource._4_5_7_地址) == sResource._4_5_广东省深圳市) ? 1 : 2;
                list_Answer[25].result = (GetCellText(sResource._4_5_8_型号规格) == sResource._4_4_检定证书附页) ? 1 : 2;
                list_Answer[26].result = (GetCellText(sResource._4_5_9_出厂编号) == sResource._4_5_ZB_161) ? 1 : 2;
                list_Answer[27].result = (GetCellText(sResource._4_5_10_送检日期) == sResource._4_5_2016_06_17) ? 1 : 2;
                list_Answer[28].result = (GetCellText(sResource._4_5_11_检定日期) == sResource._4_5_2016_06_16) ? 1 : 2;
                list_Answer[29].result = (GetCellText(sResource._4_5_12_有效日期) == sResource._4_5_2017_06_15) ? 1 : 2;
                list_Answer[30].result = (GetCellText(sResource._4_5_13_检定员) == sResource._4_5_ZB_161) ? 1 : 2;
                list_Answer[31].result = (GetCellText(sResource._4_5_14_核验员) == sResource._4_5_2017_06_15) ? 1 : 2;
                list_Answer[32].result = (GetCellText(sResource._4_5_15_批准人) == sResource._4_5_批准人) ? 1 : 2;
                list_Answer[33].result = (GetCellText(sResource._4_5_16_核验结论) == sResource._4_5_合格) ? 1 : 2;
            }

            //透平砂表

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if ((l_workbook[i].name == sResource._4_6_Sheet_1))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if ((nowTarget.Length > 0))
            {
                // After this load, GetPivotTableFields and GetPivotTableSort read the pivot data
                // of this sheet.
                xDoc.Load(Common.xmlBasePath + sResource._4_2_Sheet_0 + nowTarget.Replace("/", ""));
                // The pivot field list from GetPivotTableFields(0) must equal the whole expected
                // resource string.
                list_Answer[34].result = (GetPivotTableFields(0) == sResource._4_5_0_1_1_0_5_0_2_0_者水_Z201601_p) ? 1 : 2;
                yuance = "";
                // This and the following loops check rows 4 through 14, which is 11 cells each.
                for (int i = 4; (i < 15); i++)
                {
                    try
                    {
                        // The array is declared inside the try here, so each iteration splits a
                        // fresh style string.
                        string[] a = GetCellStyle(sResource._4_4_5_序号 + i.ToString(), 0).Split('|');
                        if (!(a[1] == sResource._4_2_auto))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[35].result = (yuance == sResource._4_2_error) ? 2 : 1;
                yuance = "";
                for (int i = 4; (i < 15); i++)
                {
                    try
                    {
                        // This checks field 0 of the style against the _4_2_0x4a81bc resource for
                        // each row.
                        string[] a = GetCellStyle(sResource._4_4_6_名称 + i.ToString(), 0).Split('|');
                        if (!(a[0] == sResource._4_2_0x4a81bc))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[36].result = (yuance == sResource._4_2_error) ? 2 : 1;
                yuance = "";
                for (int i = 4; (i < 15); i++)
                {
                    try
                    {
                        // The loop repeats the field-1 check against _4_2_auto, this time on the
                        // _4_4_7_型号规格 cells.
                        string[] a = GetCellStyle(sResource._4_4_7_型号规格 + i.ToString(), 0).Split('|');
                        if (!(a[1] == sResource._4_2_auto))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                // Answer 37 is scored from the outcome of the loop just before it.
                list_Answer[37].result = (yuance == sResource._4_2_error) ? 2 : 1;
                // Cleared so that the number check for answer 38 starts without a leftover error.
                yuance = "";
                for (int i = 4; (i < 15); i++)
                {
                    try
                    {
                        // The text is kept in yuance so that int.Parse can test it. A parse
                        // failure on empty or non-numeric text lands in the catch as an error.
                        yuance = GetCellText(sResource._4_4_5_序号 + i.ToString());
                        // Every row must hold an integer strictly above 5000. For example, "5000"
                        // fails, "5001" passes, and "5,001" throws and fails.
                        if (int.Parse(yuance) <= 5000)
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[38].result = (yuance == sResource._4_2_error) ? 2 : 1;
                // The sort order reported for the pivot table must equal the _4_6_降序 resource.
                list_Answer[39].result = (GetPivotTableSort() == sResource._4_6_降序) ? 1 : 2;
                yuance = "";
                // This loop has the same field-0 style test on the _4_4_6_名称 cells as the earlier
                // loop, but it is scored as answer 40.
                for (int i = 4; (i < 15); i++)
                {
                    try
                    {
                        string[] a = GetCellStyle(sResource._4_4_6_名称 + i.ToString(), 0).Split('|');
                        if ((a[0] != sResource._4_2_0x4a81bc))
                        {
                            yuance = sResource._4_2_error;
                            break;
                        }
                    }
                    catch
                    {
                        yuance = sResource._4_2_error;
                        break;
                    }
                }
                list_Answer[40].result = (yuance == sResource._4_2_error) ? 2 : 1;
            }

            //超范围
            for (int i = 0; i < l_workbook.Count; i++)
            {
                // Every if is tested on each entry without a break, so one pass can mark several
                // sheets. The 4.2 and 4.3 sheets each set two answers.
                if ((l_workbook[i].name == sResource._4_2_Sheet_1))
                {
                    list_Answer[8].result = 1;
                    list_Answer[41].result = 1;
                }
                if ((l_workbook[i].name == sResource._4_3_Sheet_1))
                {
                    list_Answer[9].result = 1;
                    list_Answer[42].result = 1;
                }
                if ((l_workbook[i].name == sResource._4_4_Sheet_1))
                {
                    list_Answer[43].result = 1;
                }
                if ((l_workbook[i].name == sResource._4_5_Sheet_1))
                {
                    list_Answer[44].result = 1;
                }
                if ((l_workbook[i].name == sResource._4_6_Sheet_1))
                {
                    list_Answer[45].result = 1;
                }
            }

        }

        /// <summary>
        /// The method walks rows start to end−1 of the _4_1_FormulaCell column and returns false on
        /// the first formula that does not match or cannot be read. For row 9 the expected text is
        /// prefix + "9" + _4_1_FormulaJoin + suffix + "9".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static bool CheckFormulaSequence(int start, int end, string column, string prefix, string suffix)
        {
            string formula = "";
            // The end value is exclusive, so start == end returns true without reading any cell.
            for (int row = start; row < end; row++)
            {
                try
                {
                    formula = GetCellFormula(sResource._4_1_FormulaCell + row.ToString());
                    // The comparison is an exact string match on the formula text returned by
                    // GetCellFormula.
                    if ((formula != (prefix + row + sResource._4_1_FormulaJoin + suffix + row)))
                    {
                        formula = sResource._4_2_error;
                        return false;
                    }
                }
                catch
                {
                    formula = sResource._4_2_error;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The method verifies that column rows start to end−1 hold a running count that begins at
        /// start−3. The number is formatted with the _4_1_D2 resource format, so row 5 must read 2
        /// formatted that way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static bool CheckTextSequence(int start, int end, string column)
        {
            // The row counter is declared outside the for statement, but it is only used inside
            // the loop.
            int row;
            for (row = start; row < end; row++)
            {
                try
                {
                    // The cell address is column + row. Any exception from GetCellText is treated
                    // as a mismatch, and a mismatch returns false.
                    if ((GetCellText((column + row.ToString())) != (row - 3).ToString(sResource._4_1_D2)))
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
