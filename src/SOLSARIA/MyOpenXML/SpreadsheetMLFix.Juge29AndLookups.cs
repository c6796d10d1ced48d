/*
 * Grades a saved spreadsheet package by finding sheets by name in l_workbook, loading each sheet's
 * XML part into the shared xDoc, and writing 1 (match) or 2 (no match) into the result field of
 * list_Answer entries. Juge29 runs three passes for the sheets named 一季度, 繁体 and ChartSheet, and
 * each pass runs only if that name was found. The pass leaves nowTarget pointing at its sheet.
 * headerFooter, HasNodeContaining and LookupSharedValue all reload xDoc from nowTarget, so they
 * read whatever sheet the latest lookup chose and replace any XML loaded before them. The style
 * helpers read the separate xdStyle document instead.
 */
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Juge29
        /// </summary>
        public static void Juge29()
        {
            // Clearing nowTarget first lets the Length check below skip the whole pass when no
            // sheet has this name.
            nowTarget = "";
            // The break means the first entry named 一季度 wins if the name occurs more than once.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                //「一季度」
                if (l_workbook[i].name == "一季度")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Target is taken as a path relative to the package's xl folder, so a Target of
                // worksheets/sheet1.xml loads ExcelBasePath/xl/worksheets/sheet1.xml.
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);

                list_Answer[0].result = GetSheetLabelColor() == "EBF1DE" ? 1 : 2;

                // Rows 2 to 336 inclusive, 335 cells in all. Each passing row sets 1, and the
                // first row whose style text lacks 22,015.00 sets 2 and stops the loop. So the
                // result stays 1 only when every row passes.
                for (int i = 2; i <= 336; i++)
                {
                    if (GetCellStyle("B" + i.ToString(), 3).IndexOf("22,015.00") < 0)
                    {
                        list_Answer[1].result = 2;
                        break;
                    }
                    else
                    {
                        list_Answer[1].result = 1;
                    }
                }

                // Each of these checks passes if the cell text equals either of two accepted
                // values, compared exactly and case-sensitively.
                list_Answer[2].result = GetCellText("G133") == "red" || GetCellText("G133") == "宋体" ? 1 : 2;
                list_Answer[3].result = GetCellText("C326") == "green" || GetCellText("C326") == "黑体" ? 1 : 2;

                list_Answer[4].result = GetCellText("B329") == "楷体_GB2312" || GetCellText("B329") == "green" ? 1 : 2;

                list_Answer[5].result = GetCellText("C336") == "11pt" || GetCellText("C336") == "楷体_GB2312" ? 1 : 2;
                list_Answer[6].result = GetCellText("F336") == "12pt" || GetCellText("F336") == "green" ? 1 : 2;

                list_Answer[7].result = GetCellText("D336") == "12.1pt" || GetCellText("D336") == "等线" ? 1 : 2;

                list_Answer[8].result = GetCellText("E336") == "10pt" || GetCellText("E336") == "11pt" ? 1 : 2;

                list_Answer[9].result = GetCellText("A360") == "一分厂" || GetCellText("A360") == "16030301" ? 1 : 2;

                list_Answer[10].result = GetCellText("D360") == "一分厂" || GetCellText("D360") == "15133307" ? 1 : 2;

                list_Answer[11].result = GetCellText("A169") == "02/22" || GetCellText("A169") == "2/2" ? 1 : 2;

                list_Answer[12].result = GetCellText("A177") == "3.14" || GetCellText("A177") == "3.140" ? 1 : 2;

                // Both conditions must hold: the cell text must equal the expression, and its
                // formula must contain the quoted literal "12 " including the trailing space.
                list_Answer[13].result = GetCellText("E184") == "E184*2" && GetCellFormula("E184").IndexOf("\"12 \"") >= 0 ? 1 : 2;

                list_Answer[14].result = GetCellText("C180") == "E181*2" && GetCellFormula("C180").IndexOf("\"12 \"") >= 0 ? 1 : 2;

                list_Answer[15].result = GetCellText("E180") == "E181*2" && GetCellFormula("E180").IndexOf("\"12 \"") >= 0 ? 1 : 2;

                list_Answer[16].result = GetCellStyle("A198", 1).IndexOf("50,000.00") >= 0 && GetCellStyle("E208", 1).IndexOf("50,000.00") >= 0 ? 1 : 2;

                list_Answer[17].result = GetCellStyle("A198", 1).IndexOf("50,000.00") >= 0 && GetCellStyle("E208", 1).IndexOf("50,000.00") >= 0 ? 1 : 2;

                list_Answer[18].result = GetCellText("F233") == "0.137" ? 1 : 2;

                list_Answer[19].result = GetCellText("B256") == "he" ? 1 : 2;

                list_Answer[20].result = GetCellText("F264") == "2016*" ? 1 : 2;

                // These checks use IndexOf >= 0, so the expected text may appear anywhere in the
                // returned string.
                list_Answer[57].result = GetDefinedName("DefinedName1").IndexOf("DefinedRef1") >= 0 ? 1 : 2;
                list_Answer[58].result = GetDefinedName("DefinedName2").IndexOf("DefinedRef2") >= 0 ? 1 : 2;
                list_Answer[59].result = GetPageSize().IndexOf("860.000") >= 0 ? 1 : 2;
                // headerFooter reloads the file named by nowTarget, so nowTarget must still point
                // to 一季度 at this point.
                list_Answer[60].result = headerFooter(0, "HeaderText") ? 1 : 2;
                list_Answer[61].result = headerFooter(1, "FooterText") ? 1 : 2;
            }

            //第二个文件
            nowTarget = "";
            // Second pass: the same first-match lookup, here for the sheet named 繁体.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "繁体")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length > 0)
            {
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);

                list_Answer[21].result = GetSheetLabelColor() == "9BBB59" ? 1 : 2;

                // Passes when GetPivotTableInSheet returns a count above zero.
                list_Answer[22].result = GetPivotTableInSheet() > 0 ? 1 : 2;

                list_Answer[23].result = GetPivotTableReference().IndexOf("A1:D82") >= 0 ? 1 : 2;

                list_Answer[24].result = GetCellText("D18") == "D37" ? 1 : 2;

                list_Answer[25].result = GetCellText("E29") == "87.52%" ? 1 : 2;

                list_Answer[26].result = GetCellText("K30") == "D21" ? 1 : 2;

                list_Answer[27].result = GetCellText("P26") == "40%" ? 1 : 2;

                list_Answer[28].result = GetCellText("H13") == "D66" ? 1 : 2;

                list_Answer[29].result = GetCellText("H37").IndexOf("GETPIVOTDATA") >= 0 ? 1 : 2;

                list_Answer[30].result = GetCellText("H73").IndexOf("GETPIVOTDATA") >= 0 ? 1 : 2;

                list_Answer[31].result = GetCellText("H88").IndexOf("GETPIVOTDATA") >= 0 ? 1 : 2;

                // The chart-present result in entry 32 is reused below as a condition for entry
                // 37.
                if (GetChartInSheet() > 0)
                {
                    list_Answer[32].result = 1;
                }
                else
                {
                    list_Answer[32].result = 2;
                }

                list_Answer[33].result = GetDrawingLoc() == "GGGG" ? 1 : 2;

                list_Answer[34].result = GetChartlegendPostion() == "episel" ? 1 : 2;

                list_Answer[35].result = GetChartRelation(0).IndexOf("D37") >= 0 ? 1 : 2;

                list_Answer[36].result = GetChartRelation(1).IndexOf("D66") >= 0 ? 1 : 2;

                // Entry 37 passes only when no axis name contains Axis and entry 32 already
                // passed, so a sheet without a chart fails here as well.
                if (GetChartColAxisNames().IndexOf("Axis") < 0 && list_Answer[32].result == 1)
                {
                    list_Answer[37].result = 1;
                }
                else
                {
                    list_Answer[37].result = 2;
                }

                list_Answer[38].result = GetChartColAxisNames().IndexOf("Axis Title") >= 0 ? 1 : 2;

                list_Answer[39].result = GetChartColAxisNames().IndexOf("Data") >= 0 ? 1 : 2;

                try
                {
                    // Loads a fixed chart part rather than one taken from the sheet's
                    // relationships. c:ser[3] is the third series, since XPath positions start at
                    // 1. A missing file or a missing node throws, and the catch turns either case
                    // into 2.
                    xDoc.Load(ExcelBasePath + @"/xl/charts/chart5.xml");
                    string color = xDoc.SelectSingleNode("/c:chartSpace/c:chart/c:plotArea/c:barChart/c:ser[3]/c:spPr/a:solidFill/a:srgbClr/@val", NamespaceManager).InnerText;

                    //标签404040
                    list_Answer[40].result = color.IndexOf("404040") >= 0 ? 1 : 2;
                }
                catch (Exception)
                {
                    list_Answer[40].result = 2;
                }

                list_Answer[62].result = GetPageSize().IndexOf("860.000") >= 0 ? 1 : 2;
            }

            // sheetIndex records where the ChartSheet entry sits in l_workbook; entry 56 checks it
            // later.
            int sheetIndex = 0;
            nowTarget = "";
            // This loop has no break, so if the name repeats, the last entry named ChartSheet sets
            // both nowTarget and sheetIndex.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "ChartSheet")
                {
                    nowTarget = l_workbook[i].Target;
                    sheetIndex = i;
                }
            }

            if (nowTarget.Length > 0)
            {
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);

                if (GetChartSheetLabelColor() == "FFFF00")
                {
                    list_Answer[41].result = 1;
                }
                else
                {
                    list_Answer[41].result = 2;
                }

                if (GetChartStyleName() == "40%")
                {
                    list_Answer[42].result = 1;
                }
                else
                {
                    list_Answer[42].result = 2;
                }

                // Entry 43 depends on entry 42: the legend check runs only after the style check
                // passed, and it passes when the legend position is an empty string.
                if (list_Answer[42].result == 1)
                {
                    if (GetChartlegendPostion() == "")
                    {
                        list_Answer[43].result = 1;
                    }
                    else
                    {
                        list_Answer[43].result = 2;
                    }

                }
                else
                {
                    list_Answer[43].result = 2;
                }

                list_Answer[44].result = GetChartText().IndexOf("67.35") >= 0 ? 1 : 2;

                // This check and the next use IndexOf > 0, so text found at position 0 counts as
                // 2, unlike the >= 0 checks around them.
                list_Answer[45].result = GetChartText().IndexOf("IIII") > 0 ? 1 : 2;

                list_Answer[46].result = GetChartText().IndexOf("OSOSOSOS") > 0 ? 1 : 2;

                list_Answer[47].result = GetChartColAxisNames().IndexOf("Axis 3 Axis 4") >= 0 ? 1 : 2;

                list_Answer[48].result = GetChartColAxisNames().IndexOf("1234567890") >= 0 ? 1 : 2;

                // Entries 49 and 52 combine the two results before each of them and pass only when
                // both are 1.
                list_Answer[49].result = list_Answer[47].result == 1 && list_Answer[48].result == 1 ? 1 : 2;

                list_Answer[50].result = GetChartColAxisNames().IndexOf("1234567890 测试") >= 0 ? 1 : 2;

                list_Answer[51].result = GetChartColAxisNames().IndexOf("HI This") >= 0 ? 1 : 2;

                list_Answer[52].result = list_Answer[50].result == 1 && list_Answer[51].result == 1 ? 1 : 2;

                list_Answer[53].result = GetChartDataType(0).IndexOf("TestPivot 5 Axis Title测试") >= 0 ? 1 : 2;

                list_Answer[54].result = GetChartDataType(1).IndexOf("Axis Other") >= 0 ? 1 : 2;

                list_Answer[55].result = GetChartDataType(1).IndexOf("22 2014") >= 0 && GetChartDataType(1).IndexOf("1781 668") >= 0 ? 1 : 2;

                // Passes only when ChartSheet is the second entry of l_workbook, at index 1.
                list_Answer[56].result = sheetIndex == 1 ? 1 : 2;

                try
                {
                    // Reloads the chart sheet before the XPath query. If the node is absent,
                    // SelectSingleNode yields null, the Value access throws, and the bare catch
                    // records 2.
                    xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);
                    string val = xDoc.SelectSingleNode("/ms:chartSpace/ms:chart/ms:plotArea/ms:barChart/ms:ser[1]/ms:extLst/ms:ext/ms:invertIfNegative/ms:spPr/ms:solidFill/ms:srgbClr/@val", NamespaceManager).Value;

                    list_Answer[63].result = val.IndexOf("860.000") >= 0 ? 1 : 2;
                }
                catch
                {
                    list_Answer[63].result = 2;
                }
            }
        }
        /// <summary>
        /// Parses value with Convert.ToDecimal under the current culture. Mode 1 gives two decimals
        /// ("3.14159" becomes "3.14"), mode 2 gives a percentage ("0.8752" becomes "87.52%"), and
        /// any other mode applies a custom quoted-slash pattern. string.Format with no arguments
        /// returns the text unchanged because it holds no braces.
        /// </summary>
        private static string FormatDecimal(string value, int mode)
        {
            string result;
            try
            {
                if (mode == 1)
                {
                    decimal number = System.Convert.ToDecimal(value);
                    result = string.Format(number.ToString("0.00"), new object[0]);
                }
                else if (mode == 2)
                {
                    decimal percent = System.Convert.ToDecimal(value);
                    result = string.Format(percent.ToString("0.00%"), new object[0]);
                }
                else
                {
                    result = string.Format(System.Convert.ToDecimal(value).ToString(@"yyyy""/""m""/""d"), new object[0]);
                }
            }
            catch (System.Exception)
            {
                // Any value that cannot be converted yields an empty string instead of an
                // exception.
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Reloads the sheet at nowTarget and scans every headerFooter element. Flag 0 reads
        /// oddHeader and flag 1 reads oddFooter; any other flag finds no node and returns false. It
        /// returns true on the first node whose text contains cell as a substring.
        /// </summary>
        public static bool headerFooter(int flag, string cell)
        {
            bool flag2 = false;
            try
            {
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);

                XmlNodeList list = xDoc.SelectNodes("/ms:worksheet/ms:headerFooter", NamespaceManager);
                for (int i = 0; i < list.Count; i++)
                {
                    XmlNode xmlNode = null;
                    if (flag == 0)
                    {
                        xmlNode = list[i].SelectSingleNode("ms:oddHeader", NamespaceManager);
                    }
                    else if (flag == 1)
                    {
                        xmlNode = list[i].SelectSingleNode("ms:oddFooter", NamespaceManager);
                    }
                    if (xmlNode != null && xmlNode.InnerText.IndexOf(cell) >= 0)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
                // Load or XPath errors are rethrown, so the exception reaches Juge29's caller
                // instead of becoming a 2.
                throw;
            }
            return flag2;
        }
        /// <summary>
        /// Reloads nowTarget as a chart part and checks each bar-chart series for a nested layout
        /// node containing text, returning true at the first hit. A series without that node makes
        /// the InnerText access throw, and the exception propagates because the catch rethrows.
        /// </summary>
        private static bool HasNodeContaining(string text)
        {
            bool flag = false;
            try
            {
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);
                XmlNodeList xmlNodeList = xDoc.SelectNodes("/ms:chartSpace/ms:chart/ms:plotArea/ms:barChart/ms:ser", NamespaceManager);
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    XmlNode xmlNode = xmlNodeList[i].SelectSingleNode("ms:extLst/ms:ext/ms:secondaryValAxisTitle/ms:title/ms:layout", NamespaceManager);
                    if (xmlNode.InnerText.IndexOf(text) >= 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return flag;
        }
        /// <summary>
        /// Walks nested extension nodes under each bar-chart series. When a node's properties value
        /// equals key, it takes the id attribute of a sibling path. There is no break, so the last
        /// match wins. Any exception, such as a missing node, resets the result to an empty string.
        /// </summary>
        private static string LookupSharedValue(string key)
        {
            string text = "";
            try
            {
                xDoc.Load(ExcelBasePath + @"/xl/" + nowTarget);
                XmlNodeList xmlNodeList = xDoc.SelectNodes("/ms:chartSpace/ms:chart/ms:plotArea/ms:barChart/ms:ser/ms:extLst/ms:ext/ms:stdError", NamespaceManager);
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    XmlNodeList xmlNodeList2 = xmlNodeList[i].SelectNodes("ms:extLst/ms:ext/ms:valAxisTitleVertical/ms:stdErrBar/ms:f", NamespaceManager);
                    for (int j = 0; j < xmlNodeList2.Count; j++)
                    {
                        if (key == xmlNodeList2[j].SelectSingleNode("ms:extLst/ms:ext/ms:valAxisTitleOrientAll/ms:properties/ms:f", NamespaceManager).Value)
                        {
                            text = xmlNodeList2[j].SelectSingleNode("ms:extLst/ms:ext/ms:valAxisTitleInvertedColors/@id", NamespaceManager).Value;
                        }
                    }
                }
            }
            catch
            {
                text = "";
            }
            return text;
        }
        /// <summary>
        /// Queries xdStyle with xnmStyle, not xDoc, so it is unaffected by sheet reloads. index is
        /// zero-based into the matches. A bad XPath, an index past the end (the list returns null)
        /// or a missing value node all lead to an empty string.
        /// </summary>
        private static string SelectStyleValue(string xpath, int index, string valuePath)
        {
            string text = "";
            try
            {
                XmlNodeList xmlNodeList = xdStyle.SelectNodes(xpath, xnmStyle);
                XmlNode xmlNode = xmlNodeList[index].SelectSingleNode(valuePath, xnmStyle);
                text = xmlNode.Value;
            }
            catch
            {
                text = "";
            }
            return text;
        }
        /// <summary>
        /// Returns null instead of throwing when the XPath query fails, so callers must check for
        /// null before using the list.
        /// </summary>
        private static XmlNodeList SelectStyleNodes(string xpath)
        {
            try
            {
                return xdStyle.SelectNodes(xpath, xnmStyle);
            }
            catch
            {
                return null;
            }
        }
    }
}
