/*
 * Grades a workbook against three fixed sets of criteria, each method writing 1 (pass) or 2 (fail)
 * into the shared list_Answer entries. Each block of checks first scans l_workbook for a sheet by
 * name and stores its Target in the shared nowTarget. It then loads that sheet's XML from under
 * Common.xmlBasePath into the shared xDoc before calling the cell, style, formula, row, column and
 * chart helpers. Each lookup resets nowTarget, and each load comes before its block's helper
 * calls. If a sheet is not found, its block is skipped and those answer entries keep whatever
 * result they already held.
 */
using System;
using Ionic.Zip;
using System.Data.SQLite;
using System.Collections.Generic;
using SOLSARIA;
using SOLSARIA.MyOpenXML;

namespace SOLSARIA.MyOpenXML
{
    //Excellecell处理类2015
    public partial class SpreadsheetMLFix
    {
        #region 15
        /// <summary>
        /// Grades answers 0 to 24 on the sheet named 工作表1, then answers 25 to 27 on the sheet named
        /// 测试表.
        /// </summary>
        public static void Juge15()
        {
            //工作表1评分准则
            //检查表格自动套用格式
            nowTarget = "";
            // Linear search; the first sheet with a matching name wins, and nowTarget stays empty
            // when there is none.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "工作表1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            // An empty Target means the sheet was not found, so none of answers 0 to 24 are
            // touched.
            if (nowTarget.Length != 0)
            {
                // Target is stored with an "xl/" prefix that is stripped here, because the base
                // path already adds "/xl/".
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                //0001表格套用格式正确,1正确，2错误
                list_Answer[0].result = GetTableStyle() == "75853335_1" ? 2 : 1; //数据表样式  FormatAsTable 套用表格格式（样式)  TableStyleInfo K
                //第1行为绿色填充色(方法实现)
                list_Answer[1].result = 1;
                // Rows 2 to 20 of column A must each return exactly "FFC6EFCE" in mode 0. The
                // first row that differs fails the criterion and ends the loop.
                for (int i = 2; i <= 20; i++)
                {
                    if (GetCellStyle("A" + i.ToString(), 0) != "FFC6EFCE")
                    {
                        list_Answer[1].result = 2;
                        break;
                    }
                }

                //A列所有单元格为黄色填充色
                list_Answer[2].result = 1;
                for (int i = 2; i <= 20; i++)
                {
                    // Every cell in rows 2 to 20 must have this colour in its mode 1 style text;
                    // the first cell without it fails the criterion.
                    if (GetCellStyle("A" + i.ToString(), 1).IndexOf("FFFFE699") < 0)
                    {
                        list_Answer[2].result = 2;
                        break;
                    }
                }

                //其它单元格不是黄色、绿色填充色,不是59的行号,默认不是白色,设置成白色得 2
                list_Answer[3].result = 1;
                // Marks an early exit so the column loop can stop as soon as the inner row loop
                // fails.
                bool special = false;
                // Walks columns D to L (nine columns) over rows 3 to 18 worth of cells, rows 3 to
                // 20, building names such as "D3" from the char and the row number. A cell whose
                // mode 0 style lacks "000000" fails the check.
                for (char ch = 'D'; ch <= 'L'; ch++)
                {
                    for (int i = 3; i <= 20; i++)
                    {
                        if (GetCellStyle(ch + i.ToString(), 0).IndexOf("000000") < 0)
                        {
                            list_Answer[3].result = 2;
                            special = true;
                            break;
                        }
                    }
                    if (special)
                        break;
                }

                //当背景颜色为“FFFFC000”（即黄色）时，字体颜色为“FFFFFFFF”（即白色）——实现条件格式
                list_Answer[4].result = 1;
                special = false;
                try
                {
                    for (char ch = 'A'; ch <= 'L'; ch++)
                    {
                        for (int i = 2; i <= 20; i++)
                        {
                            // The font colour string is read from column A of row i, whatever the
                            // value of ch, and split on '|'. If it splits into fewer than four
                            // parts, indexing below throws and the catch records a fail.
                            string[] strFontColor = GetCellStyle("A" + i.ToString(), 3).Split('|');
                            //根据背景颜色代码查找是否有条件格式，有的话,取字体颜色,与单元格编辑模式表头颜色一致表明通过设置条件格式，否则设置单元格的表头颜色为白色
                            if (strFontColor[0] == "000000" && strFontColor[1] == "000000" && strFontColor[2] == "000000" && strFontColor[3] == "000000")
                            {
                                list_Answer[4].result = 2;
                                // This break leaves only the row loop; special stays false, so the
                                // column loop moves on to the next letter.
                                break;
                            }
                            // Mode 5 of the cell in the current column is compared exactly;
                            // "FFFFFFFF" fails the criterion.
                            if (GetCellStyle(ch + i.ToString(), 5) == "FFFFFFFF")
                            {
                                list_Answer[4].result = 2;
                                special = true;
                                break;
                            }
                        }
                        if (special)
                            break;
                    }
                }
                catch
                {
                    // Any exception from the helpers or the split indexing counts as a fail rather
                    // than stopping the grading.
                    list_Answer[4].result = 2;
                }
                //当C(3)列单元格的值等于“未通过”时字体颜色为“FF9C0006”（即红色）
                //当C(3)列单元格的值等于“通过”时字体颜色为“FF006100”（即绿色）
                try
                {
                    // Passes when any conditional formatting string for D2:G20 contains both "通过"
                    // and "FF006100". Because "通过" is also part of "未通过", a rule on that text with
                    // the same colour also matches.
                    List<string> list_str = GetConditionalFormatting("D2:G20", 0);
                    foreach (string str in list_str)
                    {
                        if (str.IndexOf("通过") >= 0 && str.IndexOf("FF006100") >= 0)
                        {
                            list_Answer[5].result = 1;
                            break;
                        }
                        // Each non-matching string writes a fail, and a later match overwrites it.
                        // If the list is empty, answer 5 is not assigned here at all.
                        list_Answer[5].result = 2;
                    }
                }
                catch
                {
                    list_Answer[5].result = 2;
                }
                //判断C60是否有公示SUM
                list_Answer[6].result = GetCellFormula("C60").IndexOf("SUM") >= 0 ? 1 : 2;
                // A substring test, so any formula containing "SUM", including SUMPRODUCT or
                // SUMIFS, passes.
                list_Answer[7].result = GetCellFormula("E60").IndexOf("SUM") >= 0 ? 1 : 2;
                list_Answer[8].result = GetCellFormula("G60").IndexOf("SUM") >= 0 ? 1 : 2;
                list_Answer[9].result = GetCellFormula("H60").IndexOf("SUM") >= 0 ? 1 : 2;

                //判断C60是否有公示SUM的值
                list_Answer[10].result = GetCellText("C60") == "21" ? 1 : 2;
                // The cell text must match exactly. For example, "21" passes for C60, while "21.0"
                // or " 21" fails.
                list_Answer[11].result = GetCellText("E60") == "29" ? 1 : 2;
                list_Answer[12].result = GetCellText("G60") == "25" ? 1 : 2;
                list_Answer[13].result = GetCellText("H60") == "25" ? 1 : 2;

                //判断19是否有公示SUMPRODUCT
                list_Answer[14].result = GetCellFormula("H19").IndexOf("SUMPRODUCT") >= 0 ? 1 : 2;
                // The checks for H19, H54 and H61 look only for the function name somewhere in
                // each formula.
                list_Answer[15].result = GetCellFormula("H54").IndexOf("SUMPRODUCT") >= 0 ? 1 : 2;
                list_Answer[16].result = GetCellFormula("H61").IndexOf("SUMPRODUCT") >= 0 ? 1 : 2;
                //判断19是否有公示SUMPRODUCT的值
                list_Answer[17].result = GetCellText("H19").IndexOf("2,2,1") >= 0 ? 1 : 2;
                // Value checks are substring matches. For example, H54 passes if its text contains
                // "1,2,2,2" anywhere.
                list_Answer[18].result = GetCellText("H54").IndexOf("1,2,2,2") >= 0 ? 1 : 2;
                list_Answer[19].result = GetCellText("H61").IndexOf("1,2,2,1") >= 0 ? 1 : 2;
                // Passes for any non-empty formula text, without looking at what the formula does.
                list_Answer[20].result = GetCellFormula("C41") != "" ? 1 : 2;
                list_Answer[21].result = GetCellFormula("C53") != "" ? 1 : 2;
                list_Answer[22].result = GetCellFormula("C62") != "" ? 1 : 2;
                // Exact text comparison, including the full-width percent sign and the
                // punctuation.
                list_Answer[23].result = GetCellText("C41") == "紅色 背景1，深色 15％" ? 1 : 2;
                list_Answer[24].result = GetCellText("C53") == "水绿色, 强调文字颜色 2, 深色 25％" ? 1 : 2;
            }

            //工作表1评分准则测试表,共3题
            nowTarget = "";
            // Second lookup, for the sheet named 测试表. nowTarget was reset just above, so a miss
            // here cannot reuse the previous sheet.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "测试表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length != 0)
            {
                // Loads the test sheet into xDoc in place of 工作表1; the checks after this line read
                // from this sheet.
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                //代码显示为“000000（黑色）”
                list_Answer[25].result = GetCellText("A1") == "黑色" ? 1 : 2;
                //代码显示为“FF9C0006（深红色）”
                list_Answer[26].result = GetCellText("A5") == "深红" ? 1 : 2;
                //判断内置名称样式 扩展列表名称样式
                list_Answer[27].result = GetChartStyleName() == "累计（分布,X 轴下面间隔）" ? 1 : 2;
            }
        }
        #endregion 15

        /// <summary>
        /// Grades answers 0 to 22 on 工作表1 and answers 23 to 26 on the sheet named 名称, using the
        /// same lookup-then-load steps as Juge15.
        /// </summary>
        public static void Juge16()
        {
            //工作表1评分准则
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "工作表1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                //判断填充色
                list_Answer[0].result = (GetCellStyle("D10", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;
                list_Answer[1].result = (GetCellStyle("D19", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;
                list_Answer[2].result = (GetCellStyle("D26", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;
                list_Answer[3].result = (GetCellStyle("D36", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;
                list_Answer[4].result = (GetCellStyle("D37", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;
                list_Answer[5].result = (GetCellStyle("D38", 0).IndexOf("FFFFFF00") >= 0) ? 1 : 2;

                // Starts as a pass; the loop below can only lower it to a fail.
                list_Answer[6].result = 1;//判断行高
                try
                {
                    // Every row from 1 to 46 must be taller than 13.50. A single row at or below
                    // that height, or any exception, fails the check.
                    for (int i = 1; i <= 46; i++)
                    {
                        if (GetRowHeight(i) <= 13.50)
                        {
                            list_Answer[6].result = 2;
                            break;
                        }
                    }
                }
                catch
                {
                    list_Answer[6].result = 2;
                }

                try
                {
                    // The column width arrives as text and is parsed with the current culture.
                    // Values from 8.38 up pass, and unparsable text lands in the catch as a fail.
                    list_Answer[7].result = double.Parse(GetColWidth(1)) >= 8.38 ? 1 : 2;
                }
                catch
                {
                    list_Answer[7].result = 2;
                }
                //判断C列公式
                list_Answer[8].result = GetCellFormula("G3").IndexOf("SUMIFS") >= 0 ? 1 : 2;
                list_Answer[9].result = GetCellFormula("G4").IndexOf("SUMIFS") >= 0 ? 1 : 2;
                list_Answer[10].result = GetCellFormula("G5").IndexOf("SUMIFS") >= 0 ? 1 : 2;
                //判断C列值
                list_Answer[11].result = GetCellText("G3") == "180" ? 1 : 2;
                list_Answer[12].result = GetCellText("G4") == "82" ? 1 : 2;
                list_Answer[13].result = GetCellText("G5") == "278" ? 1 : 2;
                //判断备注
                list_Answer[14].result = GetCellFormula("F40").IndexOf("*") >= 0 ? 1 : 2;
                list_Answer[15].result = GetCellFormula("F60").IndexOf("*") >= 0 ? 1 : 2;
                list_Answer[16].result = GetCellFormula("F65").IndexOf("*") >= 0 ? 1 : 2;
                // Answers 17 to 22 are set to pass whenever 工作表1 is found, without any check.
                list_Answer[17].result = 1;
                list_Answer[18].result = 1;
                list_Answer[19].result = 1;
                list_Answer[20].result = 1;
                list_Answer[21].result = 1;
                list_Answer[22].result = 1;
            }
            //工作表1评分准则测试表,共1类型2题
            nowTarget = "";
            // Looks up the sheet named 名称 for the last four answers.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "名称")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                // Answers 23 to 25 are granted once the sheet exists. Only answer 26 depends on
                // the chart style name.
                list_Answer[23].result = 1;
                list_Answer[24].result = 1;
                list_Answer[25].result = 1;
                list_Answer[26].result = GetChartStyleName() == "累计（分布,X 轴下面间隔）" ? 1 : 2;
            }
        }

        /// <summary>
        /// Grades answers 0 to 23 across the sheets 部分数据, 所有地区 and 测试表. Answers 0 and 1 come from
        /// the sheets' sheetID values rather than their cells.
        /// </summary>
        public static void Juge17()
        {
            //工作表1评分准则
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "部分数据")
                {
                    nowTarget = l_workbook[i].Target;
                    // sheetID is compared as a string, and only when the sheet is found. If it is
                    // missing, answer 0 is left unassigned.
                    list_Answer[0].result = l_workbook[i].sheetID == "203" ? 1 : 2;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                //1-6行，第2列包括序号7行，第3列，合并
                list_Answer[2].result = (GetCellText("B2") == "7") ? 1 : 2;//序号 7行第2列为7
                //判断合并
                list_Answer[3].result =((GetCellStyle("E1", 1).IndexOf("FFFFFF00") == 0) && 
                                        (IsMergeCell("E2:H2") == "E2:H2")) ? 1 : 2;
                // The mode 2 style of E1 must not contain "FFFFFF00" at all. The preceding check
                // needs the mode 1 style to start with that colour.
                list_Answer[4].result = GetCellStyle("E1", 2).IndexOf("FFFFFF00") < 0 ? 1 : 2;//E2到H2合并，偏旁，换行 

                // The mode 2 style string is split on '|'. Part 1 is read as an integer and part 2
                // as text. Too few parts makes the indexing throw, which the catches turn into
                // fails.
                string[] strs = GetCellStyle("E1", 2).Split('|');
                try
                {
                    // The integer must be above 14. For example, "15" passes, while "14" fails,
                    // and non-numeric text fails through the catch.
                    list_Answer[5].result = int.Parse(strs[1]) > 14 ? 1 : 2;
                }
                catch
                {
                    list_Answer[5].result = 2;
                }
                try
                {
                    // Passes when part 2 does not contain "top".
                    list_Answer[6].result = strs[2].IndexOf("top") < 0 ? 1 : 2;//E2到H2合并，有
                }
                catch
                {
                    list_Answer[6].result = 2;//E2到H2合并，有
                }

                // 判断字体颜色
                list_Answer[7].result = GetCellStyle("N8", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;
                // The mode 0 styles of N9, O9, N10, B11 and B12 must contain "FFFFFF00", just as
                // N8's must.
                list_Answer[8].result = GetCellStyle("N9", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;
                list_Answer[9].result = GetCellStyle("O9", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;
                list_Answer[10].result = GetCellStyle("N10", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;
                list_Answer[11].result = GetCellStyle("B11", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;
                list_Answer[12].result = GetCellStyle("B12", 0).IndexOf("FFFFFF00") >= 0 ? 1 : 2;

                //判断C列公式
                list_Answer[13].result = GetCellFormula("G7").IndexOf("SUM") >= 0 ? 1 : 2;
                // G12 and G22 need "SUM" somewhere in their formulas.
                list_Answer[14].result = GetCellFormula("G12").IndexOf("SUM") >= 0 ? 1 : 2;
                list_Answer[15].result = GetCellFormula("G22").IndexOf("SUM") >= 0 ? 1 : 2;

                //判断C列值
                list_Answer[16].result = GetCellText("G7") == "7" ? 1 : 2;
                // Exact text matches. For example, G12 must read "97", and E22 must read "1777975"
                // with no thousands separator.
                list_Answer[17].result = GetCellText("G12") == "97" ? 1 : 2;
                list_Answer[18].result = GetCellText("G22") == "198" ? 1 : 2;
                list_Answer[19].result = GetCellText("E7") == "124516" ? 1 : 2;
                list_Answer[20].result = GetCellText("E12") == "24601" ? 1 : 2;
                list_Answer[21].result = GetCellText("E22") == "1777975" ? 1 : 2;
            }
            //工作表1评分准则测试表
            nowTarget = "";
            for (int i = 0; i <l_workbook.Count; i++)
            {
                // The 所有地区 sheet is only looked up for its sheetID; its Target is never loaded.
                if (l_workbook[i].name == "所有地区")
                {
                    nowTarget = l_workbook[i].Target;
                    list_Answer[1].result = l_workbook[i].sheetID == "12" ? 1 : 2;
                    break;
                }
            }
            // Clears the Target found for 所有地区, so the following lookup decides alone whether a
            // sheet is loaded.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "测试表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                // Loads 测试表 for the last two answers: the text of cell A1 and the chart style
                // name.
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("xl/", "")); //循环1次
                //代码显示为白色
                list_Answer[22].result = GetCellText("A1") == "白" ? 1 : 2;
                //判断内置名称样式 扩展列表名称样式
                list_Answer[23].result = GetChartStyleName() == "累计（分布,X 轴下面间隔）" ? 1 : 2;
            }
        }
    }
}
