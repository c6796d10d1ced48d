/*
 * Grades two spreadsheet exercises by finding sheets by display name in l_workbook, loading each
 * found sheet's XML part into the shared xDoc, and setting list_Answer entries to 1 for a passed
 * check or 2 for a failed one. The checks compare cell text, formula beginnings, style fields, row
 * heights, column widths, pivot-table fields, chart details and a defined name with fixed expected
 * values. A sheet that isn't found adds a message to l_Result, and the answers tied to it are not
 * assigned. nowTarget, xDoc, list_Answer and l_Result are static state shared by every method
 * here, so each lookup and load replaces the previous one. GetMedian, GetAvg and GetRangeNumbers
 * compute the numbers that some of the expected texts are built from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SOLSARIA.MyOpenXML
{
	public partial class SpreadsheetMLFix
	{
        #region 案例5评分
        /// <summary>
        /// Grades answers 0–16 from (二)数据统计-1 and answers 17–20 from (三)数据统计-2; if the second sheet
        /// is missing the method returns early, so 17–20 are not assigned.
        /// </summary>
        public static void Juge5()
        {

            // Stops at the first entry with this name; its Target gives the sheet's part path.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "(二)数据统计-1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0)
            {
                l_Result.Add("数据统计-1 sheet未找到");
            }
            else
            {
                // Every ..\ segment is removed from Target before it is joined to
                // Common.xmlBasePath and the xl folder, and the checks that follow run only after
                // this load.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace(@"..\", ""));
                //J3 = CONCATENATE("流感住院患者年龄中位数为：",TEXT(MEDIAN(D4:D83),"0岁"))
                list_Answer[0].result = GetCellText("J3") == @"流感住院患者年龄中位数为：" + GetMedian("D4:D83"+"") + "岁" ? 1 : 2;
                //J4 = CONCATENATE("调整后，住院时间：平均",TEXT(AVERAGE(E4:E83),"0"),"天，中位数"
                list_Answer[1].result = GetCellText("J4") == @"调整后，住院时间：平均" + Math.Round(double.Parse(GetAvg("E4:E83","E4:E83")))+"天，中位数" + GetMedian("E4:E83") + "天"? 1 : 2;
                //J5 = CONCATENATE("转重症监护患者比例：",TEXT(K5,"0.00%"))
                double num = double.Parse(GetCellText("K5"))*100;
                // K5's text is parsed with double.Parse, multiplied by 100 and rounded to two
                // places, e.g. 0.0625 gives 6.25 and an expected text ending in 6.25%; text that
                // isn't a number makes double.Parse throw.
                list_Answer[2].result = GetCellText("J5") == @"转重症监护患者比例：" + Math.Round(num, 2) + "%" ? 1 : 2;
                // These checks pass only when GetCellText returns a non-empty string for the cell.
                list_Answer[3].result = GetCellText("K3") != "" ? 1 : 2;
                list_Answer[4].result = GetCellText("K4") != "" ? 1 : 2;
                list_Answer[5].result = GetCellText("K5") != "" ? 1 : 2;
                // K3 = COUNTIFS($B$4:$B$83,">=14",$B$4:$B$83,"<=19")
                list_Answer[6].result = GetCellFormula("K3").IndexOf("COUNTIFS($B$4:$B$83,\">=14\",$B$4:$B$83,\"<=19\")") == 0 ? 1 : 2;
                //K4 = COUNTIFS($B$4:$B$83,">=20",$B$4:$B$83,"<=34")
                list_Answer[7].result = GetCellFormula("K4").IndexOf("COUNTIFS($B$4:$B$83,\">=20\",$B$4:$B$83,\"<=34\")") == 0 ? 1 : 2;
                //K5 = COUNTIFS($B$4:$B$83,">35",$E$4:$E$83,">=7",I4:I83,"是")
                list_Answer[8].result = GetCellFormula("K5").IndexOf("COUNTIFS($B$4:$B$83,\">35\",$E$4:$E$83,\">=7\",I4:I83,\"是\")") == 0 ? 1 : 2;
                //解析发病-就诊时间
                list_Answer[9].result = GetCellFormula("K12").IndexOf("AVERAGE(G4:G83)-AVERAGE(F4:F83)") == 0 ? 1 : 2;
                //解析发病-入院时间
                list_Answer[10].result = GetCellFormula("K13").IndexOf("AVERAGE(G4:G83)-AVERAGE(F4:F83)") == 0 ? 1 : 2;
                //解析发病-首剂使用时间
                list_Answer[11].result = GetCellFormula("K14").IndexOf("AVERAGE(G4:G83)-AVERAGE(F4:F83)") == 0 ? 1 : 2;
                // These pass only when GetCellText returns a non-empty string for K12–K14.
                list_Answer[12].result = GetCellText("K12") != "" ? 1 : 2;
                list_Answer[13].result = GetCellText("K13") != "" ? 1 : 2;
                list_Answer[14].result = GetCellText("K14") != "" ? 1 : 2;
                //诊断名称
                list_Answer[15].result = GetCellText("J16") == "诊断名称" && GetCellStyle("J16", 0).IndexOf("FF0070C0") >= 0 ? 1 : 2;
                //影响因素
                list_Answer[16].result = GetCellText("L16") == "影响因素" && GetCellStyle("L16", 0).IndexOf("FF0070C0") >= 0 ? 1 : 2;
            }

            #region 案例6评分

            // Cleared so that a failed lookup for the second sheet shows up as empty instead of
            // reusing the first sheet's path.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "(三)数据统计-2")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length == 0)
            {
                l_Result.Add("(三)数据统计-2 sheet未找到");
                // Returning here ends Juge5, so answers 17–20 keep the values they had before the
                // call.
                return;
            }
            // Replaces the first sheet's content in xDoc, so every read after this point refers to
            // (三)数据统计-2.
            xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace(@"..\", ""));

            //前驱时间
            list_Answer[17].result = GetCellText("T13").IndexOf("AVERAGE(V13:V85)") == 0 ? 1 : 2;
            // These checks read GetCellText rather than GetCellFormula, and each text must begin
            // with the given string (IndexOf == 0).
            list_Answer[18].result = GetCellText("T14").IndexOf("FREQUENCY(V17:V85,$B17:$R17)") == 0 ? 1 : 2;
            //AND(T26,U26)
            list_Answer[19].result = GetCellText("T26").StartsWith("AND(T") ? 1 : 2;
            //T27 =AND(AND($T$15<=3,$U$15=0),AND(--EXACT(T22,U22)=0,--EXACT(V22,W22)=0,--EXACT(Y22,Z22)=0))
            list_Answer[20].result = GetCellText("T27").IndexOf("AND(AND($T$15<=3,$U$15=0),AND(--EXACT(T22,U22)=0") == 0 ? 1 : 2;
            #endregion

        }
        #endregion

        #region 案例6评分
        /// <summary>
        /// Grades in this order: (一)导入数据 for answers 0–9 and 11–15, (五)数据统计-5 for the pivot and
        /// chart answers 16–22, (四)数据统计-4 for answer 10, and the workbook entries themselves for
        /// answers 23 and 24.
        /// </summary>
        public static void Juge6()
        {

            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "(一)导入数据")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length == 0)
            {
                l_Result.Add("(三)数据统计-2 sheet未找到");
            }
            else
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace(@"..\", ""));

                #region 原始数据表
                //数据质量评估
                list_Answer[0].result = 1;
                // Passes only if column AC numbers rows 4–83 in sequence starting at 1: AC4 must
                // read "1", AC5 "2" and so on to AC83 "80"; the first mismatch fails the answer
                // and ends the loop.
                for (int m=4;m<=83; m++)
                {
                    if (GetCellText("AC" + m) != (m-3).ToString())
                    {
                        list_Answer[0].result = 2;
                        break;
                    }
                }
                //设置表头格式为加粗
                string[] styleParts = GetCellStyle("A1", (int)Common.Answer_CellStyleEnum.b_istyle).Split('|');
                // The b_istyle string for A1 is split on '|', and its first field must be exactly
                // "1".
                list_Answer[1].result = styleParts[0] == "1" ? 1 : 2;
                // From the c_istyle fields of A1, field 0 must not be "23", field 2 must not be
                // "0000CCFF", and field 1 must parse as an integer above 11.
                styleParts = GetCellStyle("A1", (int)Common.Answer_CellStyleEnum.c_istyle).Split('|');
                list_Answer[2].result = styleParts[0] != "23" ? 1 : 2;
                list_Answer[3].result = styleParts[2] != "0000CCFF" ? 1 : 2;
                try
                {
                    // A field 1 that isn't an integer, or a missing field, ends up in the catch
                    // and fails answer 4.
                    list_Answer[4].result = int.Parse(styleParts[1]) > 11 ? 1 : 2;
                }catch
                {
                    list_Answer[4].result = 2;
                } 
                //设置数据自动适应行高
                list_Answer[5].result =1;
                // Row 1 and rows 3–83 must each be at least 20.1 high; row 2 is not checked.
                if (GetRowHeight(1) < 20.1)
                {
                    list_Answer[5].result = 2;
                }
                for (int i1 = 3; i1 < 84; i1++)
                {
                    if (GetRowHeight(i1) < 20.1)
                    {
                        list_Answer[5].result = 2;
                        break;
                    }
                }
                //设置列宽
                list_Answer[6].result = 1;
                // Columns 1 through 6 must each be at least 12.625 wide; a width that doesn't
                // parse as a double also fails the answer.
                for (int i1 = 1; i1 < 7; i1++)
                {
                    try
                    {
                        if (double.Parse(GetColWidth(i1)) < 12.625)
                        {
                            list_Answer[6].result = 2;
                            break;
                        }
                    }catch
                    {
                        list_Answer[6].result = 2;
                        break;
                    }
                }
                //中文字体"微软雅黑",10号字体
                list_Answer[7].result = 1;
                list_Answer[8].result = 1;
                // Only column A, rows 4–83, is read. One outcome decides both answers 7 and 8, and
                // any read or split failure fails both.
                for (int i1 = 4; i1 < 84; i1++)
                {
                    try
                    {
                        styleParts = GetCellStyle("A" + i1, (int)Common.Answer_CellStyleEnum.a_iststyle).Split('|');
                        if (styleParts[1] != "微软雅黑")
                        {
                            list_Answer[7].result = 2;
                            list_Answer[8].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[7].result = 2;
                        list_Answer[8].result = 2;
                        break;
                    }
                }
                //设置数据为数值
                list_Answer[9].result = 1;
                try
                {
                    // Covers columns A–F, because the loop stops before G, and rows 4–83, which is
                    // 480 cells. The break leaves only the row loop, so later columns are still
                    // read, but nothing sets the result back to 1.
                    for (char i1 = 'A'; i1 < 'G'; i1++) {
                        for (int i2 = 4; i2 < 84; i2++) {
                            if (GetCellStyle(i1 + i2.ToString(),(int)Common.Answer_CellStyleEnum.d_irststyle) != "#0.0##")
                            {
                                list_Answer[9].result = 2;
                                break;
                            }
                        }
                    }
                }
                catch{
                    list_Answer[9].result = 2;
                } 
                //发病与就诊等时间
                list_Answer[11].result = GetCellFormula("K24").IndexOf("G4-F4") == 0 ? 1 : 2;
                list_Answer[12].result = GetCellFormula("K25").IndexOf("G4-F4") == 0 ? 1 : 2;
                list_Answer[13].result = GetCellFormula("K24").IndexOf("AVERAGE(K4:K83)-AVERAGE(J4:J83)") > 0 ? 1 : 2;
                list_Answer[14].result = GetCellFormula("K25").IndexOf("AVERAGE(L4:L83)-AVERAGE(K4:K83)") > 0 ? 1 : 2;
                list_Answer[15].result = GetCellFormula("K26").IndexOf("AVERAGE(M4:M83)-AVERAGE(L4:L83)") > 0
                    && GetCellFormula("K26").IndexOf("G4-F4") == 0 ? 1 : 2;
                #endregion
            }
            #region 数据透视表
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "(五)数据统计-5")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length == 0)
            {
                l_Result.Add("数据透视表(五)数据统计-5 sheet未找到");
            }
            else
            {
                // Loads the pivot sheet into xDoc; the pivot and chart getters below are called
                // only after this load.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace(@"..\", ""));
                //“列标签”调整为“具体经济指标”
                list_Answer[17].result = GetPivotTableFields(0).IndexOf("经济指标:成人疫苗接种") >= 0 ? 1 : 2;
                //“求和项:合计(元)”调整为“数值”
                list_Answer[18].result = GetPivotTableFields(1) == "sum:均值(元)" ? 1 : 2;
                //是否调整标签卫生事业费
                list_Answer[19].result = GetPivotTableFields(2) == "row:卫生事业费总体情况" ? 1 : 2;
                //是否设置标签防控生事业费
                list_Answer[20].result = GetPivotTableFields(3) == "数值:均值(元)(均值 - 均值(元)2)" ? 1 : 2;
                //图表为柱状图
                list_Answer[21].result = GetChartStyleName() == "ColumnClustered" ? 1 : 2;
                //是否取消计数统计的内容
                list_Answer[22].result = GetChartColValues(0) == "流感防控服务成本" ? 1 : 2;
                // Passes when GetPivotTableInSheet returns a count above zero.
                list_Answer[16].result = GetPivotTableInSheet() > 0 ? 1 : 2;
            }
            #endregion
            #region 删除定义名称
            // Answer 10 comes from this sheet and is set after the pivot answers. The defined name
            // for K24 must equal G4 - F4 exactly, spaces included.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "(四)数据统计-4")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length == 0)
            {
                l_Result.Add("(一)导入数据sheet未找到");
            }
            else
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace(@"..\", ""));
                list_Answer[10].result = GetDefinedName("K24") == "G4 - F4" ? 1 : 2;
            }
            #endregion
            #region 删除图
            // Every entry is scanned without stopping early. Answers 23 and 24 are only ever set
            // to 1 here, so when no entry matches they keep whatever value they held before Juge6.
            foreach (var v in l_workbook)
            {
                if (v.name == "(一)导入数据" && v.Target.IndexOf("drawings") >= 0)
                {
                    list_Answer[23].result = 1;
                }
                if (v.name == "(四)数据统计-4" && v.Target.IndexOf("charts") >= 0)
                {
                    list_Answer[24].result = 1;
                }

            }
            #endregion
        }
        /// <summary>
        /// Returns true at the first workbook entry named (一)导入数据 whose Target contains drawings,
        /// and false if there is none.
        /// </summary>
        private static bool DeleteInSheet(string sheetname,string type)
        {
            foreach (var v in l_workbook)
            {
                if (v.name == "(一)导入数据" && v.Target.IndexOf("drawings") >= 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region 分析单元格类型
        /// <summary>
        /// 分析单元格类型
        /// </summary>
        /// <param name="start">开始单元格</param>
        /// <param name="end">结束单元格</param>
        /// <param name="c1">开始行</param>
        /// <param name="c2">结束行</param>
        /// <param name="flag">0:文字</param>
        /// <returns></returns>
        public static bool GetCellType(string start,string end,int c1,int c2,int flag)
        {
            bool falg = false;
            // Columns run from the first character of start up to, but not including, the first
            // character of end; e.g. start "A" and end "D" cover A, B and C. If the first letter
            // of end is not after that of start, no cell is read and the result is false.
            for (int i = start[0]; i < end[0]; i++)
            {
                for (int j = c1; j <= c2; j++)
                {
                    // For a_iststyle, a cell whose style can't be read or split is skipped with
                    // continue. The first readable cell decides: field 1 equal to FF590000 returns
                    // true, and anything else sets falg, which ends both loops and gives false.
                    if (flag == (int)Common.Answer_CellStyleEnum.a_iststyle)//加粗
                    {
                        try
                        {
                            string[] strArray = GetCellStyle(((char)i) + j.ToString(), (int)Common.Answer_CellStyleEnum.a_iststyle).Split('|');
                            if (strArray[1] == "FF590000")//出现判断字符
                            {
                                return true;
                            }
                            falg = true;
                        }
                        catch
                        {
                            continue;
                        }
                        break;
                    }
                    else if (flag == (int)Common.Answer_CellStyleEnum.b_istyle)//字体性质
                    {
                        // For b_istyle and c_istyle the first cell alone decides: field 1 equal to
                        // "0" returns true, otherwise both loops end and the method returns false.
                        // A flag that matches none of the three branches walks every cell without
                        // effect and returns false.
                        string[] strArray = GetCellStyle(((char)i) + j.ToString(), (int)Common.Answer_CellStyleEnum.b_istyle).Split('|');
                        if (strArray[1] == "0")//出现判断字符
                        {
                            return true;
                        }
                        falg = true;
                        break;
                    }
                    else if (flag == (int)Common.Answer_CellStyleEnum.c_istyle)//背景颜色
                    {
                        string[] strArray = GetCellStyle(((char)i) + j.ToString(), (int)Common.Answer_CellStyleEnum.c_istyle).Split('|');
                        if (strArray[1] == "0")//出现判断字符
                        {
                            return true;
                        }
                        falg = true;
                        break;
                    }
                }
                if (falg)
                {
                    break;
                }
            }
            return false;
        }
        #endregion
        #region 中位数与平均值
        /// <summary>
        /// The median of the numbers in range (e.g. "D4:D83"), as GetCellText reads its cells;
        /// cells that hold no number are skipped, and a range with none gives "NaN".
        /// </summary>
        public static string GetMedian(string range)
        {
            List<double> values = GetRangeNumbers(range);
            values.Sort();
            int n = values.Count;
            if (n == 0)
                return double.NaN.ToString();
            // The values are sorted ascending. An odd count takes the middle value and an even
            // count the mean of the two middle ones, e.g. 1, 2, 3, 4 gives (2+3)/2 = 2.5. The
            // result is formatted with the current culture.
            return (n % 2 == 1 ? values[n / 2] : (values[n / 2 - 1] + values[n / 2]) / 2).ToString();
        }

        /// <summary>
        /// The average of the numbers in both ranges together, as GetCellText reads their cells.
        /// </summary>
        public static string GetAvg(string range1, string range2)
        {
            // Both ranges are pooled. Passing the same range twice, as Juge5 does for E4:E83,
            // doubles both the sum and the count, so the result is that range's own mean. With no
            // numbers at all, 0/0 gives NaN.
            List<double> values = GetRangeNumbers(range1);
            values.AddRange(GetRangeNumbers(range2));
            double sum = 0;
            foreach (double v in values)
                sum += v;
            return (sum / values.Count).ToString();
        }

        private static List<double> GetRangeNumbers(string range)
        {
            List<double> values = new List<double>();
            string[] ends = range.Split(':');
            // Row numbers come from everything after the first character of each end, so "D4:D83"
            // gives rows 4 to 83. An end whose remainder isn't an integer makes int.Parse throw.
            int r1 = int.Parse(ends[0].Substring(1)), r2 = int.Parse(ends[1].Substring(1));
            // The graders' ranges span single-letter columns, e.g. "D4:D83".
            for (char c = ends[0][0]; c <= ends[1][0]; c++)
            {
                for (int r = r1; r <= r2; r++)
                {
                    double v;
                    // The invariant culture with NumberStyles.Float accepts a sign, a decimal
                    // point and an exponent but not thousands separators. Text that doesn't parse,
                    // such as an empty string, is skipped rather than counted as zero.
                    if (double.TryParse(GetCellText(c.ToString() + r), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        values.Add(v);
                }
            }
            return values;
        }
        #endregion
    }
}
