/*
 * Grades two spreadsheet exercises by reading the unpacked workbook parts from disk and writing a
 * 1 or a 2 into each slot of the shared list_Answer. Each method finds a part by name in
 * l_workbook and stores its target in the shared nowTarget. It then loads that XML into the shared
 * xDoc and only after that calls the cell, formula, style, chart and conditional-format helpers,
 * so each helper call follows whichever part was loaded last. Juge13 checks one sheet and then a
 * chart part; Juge14 checks two sheets and then a chart file read straight from the base path.
 * Most checks that can throw score 2 from their catch blocks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// SpreadsheetML文档操作
    /// </summary>
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Juge13 fills slots 0 through 23. A part that is not found leaves its slots untouched,
        /// and the method goes on to the next part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge13()
        {
            // Set by the row/column loop near the end so that a failure in the inner loop also
            // ends the outer loop.
            bool flagBreak = false;
            // Cleared before every lookup so that a target left from an earlier search cannot be
            // loaded when "Book1" is absent.
            nowTarget = "";
            // The first entry named "Book1" wins, and later duplicates are ignored.
            for (int k = 0; k < l_workbook.Count; k++)
            {
                if (l_workbook[k].name == "Book1")
                {
                    nowTarget = l_workbook[k].Target;
                    break;
                }
            }
            // When no entry matched, slots 0 to 20 keep whatever values they already had.
            if (nowTarget.Length > 0)
            {
                // Strips any "/xl/" from the target and adds one back. For example,
                // "/xl/worksheets/sheet1.xml" and "worksheets/sheet1.xml" both resolve to base +
                // "/xl/worksheets/sheet1.xml". The load must come before the helper calls below.
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                #region 第一小题
                // The test is > 0, not >= 0, so a style string that has "36" at position 0 scores
                // 2.
                list_Answer[0].result = GetCellStyle("I5", 0).IndexOf("36") > 0 ? 1 : 2;
                list_Answer[1].result = GetCellStyle("J6", 0).IndexOf("36") > 0 ? 1 : 2;
                list_Answer[2].result = GetCellStyle("K7", 0).IndexOf("36") > 0 ? 1 : 2;
                // Needs both a "9" anywhere in style part 1 and IsMergeCell returning "I8" itself.
                list_Answer[3].result = GetCellStyle("I8", 1).IndexOf("9") >= 0 && IsMergeCell("I8") == "I8" ? 1 : 2;
                // Starts at 1, and only a failing cell flips it to 2. The break stops at the first
                // failure, so the slot is 2 if any of A1 to E1 fails.
                list_Answer[4].result = 1;
                for (char i = 'A'; i <= 'E'; i++)
                {
                    // i + "1" joins the char and the string, giving "A1" through "E1". A style
                    // part 2 containing either rgb value fails the slot.
                    if (GetCellStyle(i + "1", 2).IndexOf("rgb=\"FF000000\"") >= 0 || GetCellStyle(i + "1", 2).IndexOf("rgb=\"FFFF0000\"") >= 0)
                    {
                        list_Answer[4].result = 2;
                        break;
                    }
                }
                list_Answer[5].result = 1;
                for (char i = 'A'; i <= 'E'; i++)
                {
                    // Same A1 to E1 walk as above, with two other colour strings as the failing
                    // values.
                    if (GetCellStyle(i + "1", 2).IndexOf("FF00Y0FF") >= 0 || GetCellStyle(i + "1", 2).IndexOf("FFFFFFFF") >= 0)
                    {
                        list_Answer[5].result = 2;
                        break;
                    }
                }
                list_Answer[6].result = 1;
                for (char i = 'A'; i <= 'E'; i++)
                {
                    // The part-2 style of I8 is split on '|'. Its third field must be non-empty,
                    // and the whole string must not contain the FFFF0000 rgb value. Fewer than
                    // three fields throws IndexOutOfRangeException, which the catch scores as 2.
                    string[] split = GetCellStyle("I8", 2).Split(new char[] { '|' });
                    try
                    {
                        if (split[2].Length <= 0 || GetCellStyle("I8", 2).IndexOf("rgb=\"FFFF0000\"") >= 0)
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
                // Slot 7 is built from a chain of border-style checks. Each later block runs only
                // while the result is still 1, so the first failure decides the slot and skips the
                // rest.
                list_Answer[7].result = 1;
                try
                {
                    // Style part 3 is split on '|', and a field made of one double-quote character
                    // counts as a failing side. For I8 the first and third fields are tested, and
                    // a string with too few fields throws and scores 2.
                    string[] split = GetCellStyle("I8", 3).Split(new char[] { '|' });
                    if (split[0] == "\"" || split[2] == "\"")
                    {
                        list_Answer[7].result = 2;
                    }
                }
                catch
                {
                    list_Answer[7].result = 2;

                }
                if (list_Answer[7].result == 1)
                {
                    try
                    {
                        // For K7 the second and third fields are tested.
                        string[] split = GetCellStyle("K7", 3).Split(new char[] { '|' });
                        if (split[1] == "\"" || split[2] == "\"")
                        {
                            list_Answer[7].result = 2;
                        }
                    }
                    catch
                    {
                        list_Answer[7].result = 2;
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    try
                    {
                        // For E7 the first and fourth fields are tested, so four fields are needed
                        // or the catch scores 2.
                        string[] split = GetCellStyle("E7", 3).Split(new char[] { '|' });
                        if (split[0] == "\"" || split[3] == "\"")
                        {
                            list_Answer[7].result = 2;
                        }
                    }
                    catch
                    {
                        list_Answer[7].result = 2;
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    try
                    {
                        string[] split = GetCellStyle("J7", 3).Split(new char[] { '|' });
                        if (split[1] == "\"" || split[3] == "\"")
                        {
                            list_Answer[7].result = 2;
                        }
                    }
                    catch
                    {
                        list_Answer[7].result = 2;
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    for (char i = 'B'; i <= 'D'; i++)
                    {
                        try
                        {
                            // B1, C1 and D1 must each have a third field that is not a lone
                            // double-quote character.
                            string[] split = GetCellStyle(i + "1", 3).Split(new char[] { '|' });
                            if (split[2] == "\"")
                            {
                                list_Answer[7].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[7].result = 2;
                            break;
                        }
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    for (char i = 'B'; i <= 'D'; i++)
                    {
                        try
                        {
                            // Row 9 tests the fourth field of B9 to D9.
                            string[] split = GetCellStyle(i + "9", 3).Split(new char[] { '|' });
                            if (split[3] == "\"")
                            {
                                list_Answer[7].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[7].result = 2;
                            break;
                        }
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    // E2 to E15 are tested on the first field, and K2 to K15 below on the second,
                    // 14 cells each.
                    for (int i = 2; i <= 15; i++)
                    {
                        try
                        {
                            string[] split = GetCellStyle("E" + i, 3).Split(new char[] { '|' });
                            if (split[0] == "\"")
                            {
                                list_Answer[7].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[7].result = 2;
                            break;
                        }
                    }
                }
                if (list_Answer[7].result == 1)
                {
                    for (int i = 2; i <= 15; i++)
                    {
                        try
                        {
                            string[] split = GetCellStyle("K" + i, 3).Split(new char[] { '|' });
                            if (split[1] == "\"")
                            {
                                list_Answer[7].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[7].result = 2;
                            break;
                        }
                    }
                }
                if (list_Answer[7].result == 1)
                {

                    flagBreak = false;

                    // Covers 16 rows by 5 columns, 80 cells. Each must return exactly "7" for
                    // style part 5, and the first mismatch ends both loops through flagBreak.
                    for (int k = 1; k <= 16; k++)
                    {
                        for (char i = 'A'; i <= 'E'; i++)
                        {
                            if (GetCellStyle(i + k.ToString(), 5) != "7")
                            {
                                list_Answer[7].result = 2;
                                flagBreak = true;
                                break;
                            }
                        }
                        if (flagBreak)
                            break;
                    }
                }

                // Each formula in F17 to F22 must mention "全国". IndexOf >= 0 accepts the word at
                // any position.
                list_Answer[9].result = GetCellFormula("F17").IndexOf("全国") >= 0 ? 1 : 2;
                list_Answer[10].result = GetCellFormula("F18").IndexOf("全国") >= 0 ? 1 : 2;
                list_Answer[11].result = GetCellFormula("F19").IndexOf("全国") >= 0 ? 1 : 2;
                list_Answer[12].result = GetCellFormula("F20").IndexOf("全国") >= 0 ? 1 : 2;
                list_Answer[13].result = GetCellFormula("F21").IndexOf("全国") >= 0 ? 1 : 2;
                list_Answer[14].result = GetCellFormula("F22").IndexOf("全国") >= 0 ? 1 : 2;
                // Only F17 to F21 have text checks. Each must equal its rank text exactly; for
                // example, F19 must read "第3名".
                list_Answer[15].result = GetCellText("F17") == "第1名" ? 1 : 2;
                list_Answer[16].result = GetCellText("F18") == "第2名" ? 1 : 2;
                list_Answer[17].result = GetCellText("F19") == "第3名" ? 1 : 2;
                list_Answer[18].result = GetCellText("F20") == "第4名" ? 1 : 2;
                list_Answer[19].result = GetCellText("F21") == "第5名" ? 1 : 2;
                // Passes whenever the A10 formula is anything other than a lone double-quote
                // character, including an empty string.
                list_Answer[20].result = GetCellFormula("A10") != "\"" ? 1 : 2;
                // Slot 8 is filled last here. The defined name's value must be exactly "大,小".
                list_Answer[8].result = GetDefinedName("_大_小") == "大,小" ? 1 : 2;
                #endregion
            }
            #region 图表
            // The chart section runs whether or not "Book1" was found. It resets nowTarget for the
            // same reason as above.
            nowTarget = "";
            for (int k = 0; k < l_workbook.Count; k++)
            {
                if (l_workbook[k].name == "Chart3")
                {
                    nowTarget = l_workbook[k].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // Slot 21 becomes 1 as soon as the chart part exists and loads; nothing else is
                // tested for it.
                list_Answer[21].result = 1;
                list_Answer[22].result = GetChartStyleName() == "style28" ? 1 : 2;
                // Passes when the chart text contains the full title string anywhere.
                list_Answer[23].result = GetChartText().IndexOf("销售产品利润（第二季度.第四季度）") >= 0 ? 1 : 2;
            }
            #endregion
        }

        /// <summary>
        /// Juge14 fills slots 0 through 23 from two sheets and chart1.xml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge14()
        {
            // Shared by the nested loops below to stop the outer loop after an inner failure, and
            // reset before each use.
            bool isBreak = false;
            nowTarget = "";
            for (int k = 0; k < l_workbook.Count; k++)
            {
                if (l_workbook[k].name == "工作表1")
                {
                    nowTarget = l_workbook[k].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                #region 第一小题
                try
                {
                    // An entry for the looked-up range that lacks either string writes 2, while a
                    // matching entry writes 1 and stops. The slot is therefore 1 if any entry
                    // matches. An empty result leaves the slot unchanged.
                    foreach (string format in GetConditionalFormatting(LookupStrings.StringTable.rJoPLonb8A(51970), 0))
                    {
                        if (format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(47324)) >= 0 && format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(51986)) >= 0)
                        {
                            list_Answer[0].result = 1;
                            break;
                        }
                        list_Answer[0].result = 2;
                    }
                }
                catch
                {
                    // An exception from the helper or while testing an entry scores 2.
                    list_Answer[0].result = 2;
                }
                try
                {
                    foreach (string format in GetConditionalFormatting(LookupStrings.StringTable.rJoPLonb8A(52032), 0))
                    {
                        if (format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(52062)) >= 0 && format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(42650)) >= 0)
                        {
                            list_Answer[1].result = 1;
                            break;
                        }
                        list_Answer[1].result = 2;
                    }
                }
                catch
                {
                    list_Answer[1].result = 2;
                }
                // Uses the same range and tests as slot 1.
                foreach (string format in GetConditionalFormatting(LookupStrings.StringTable.rJoPLonb8A(52032), 0))
                {
                    // No try surrounds this loop, so an exception thrown here leaves Juge14 and
                    // skips every later slot.
                    if (format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(52062)) >= 0 && format.IndexOf(LookupStrings.StringTable.rJoPLonb8A(42650)) >= 0)
                    {
                        list_Answer[2].result = 1;
                        break;
                    }
                    list_Answer[2].result = 2;
                }
                list_Answer[3].result = 1;
                for (int k = 1; k <= 14; k++)
                {
                    // Each cell from E1 to E14 must return exactly the looked-up string for style
                    // part 0. One mismatch scores 2.
                    if (GetCellStyle("E" + k, 0) != LookupStrings.StringTable.rJoPLonb8A(42494))
                    {
                        list_Answer[3].result = 2;
                        break;
                    }
                }
                list_Answer[4].result = 1;
                isBreak = false;
                // Walks D2 through L14, 9 columns by 13 rows or 117 cells. Each cell's style part
                // 0 must contain the looked-up string.
                for (char i = 'D'; i <= 'L'; i++)
                {
                    for (int k = 2; k <= 14; k++)
                    {
                        if (GetCellStyle(i + k.ToString(), 0).IndexOf(LookupStrings.StringTable.rJoPLonb8A(52124)) < 0)
                        {
                            list_Answer[4].result = 2;
                            isBreak = true;
                            break;
                        }
                    }
                    if (isBreak)
                        break;
                }
                list_Answer[5].result = 1;
                for (char i = 'A'; i <= 'E'; i++)
                {
                    // A1 to E1 fail when style part 2 contains the looked-up string or "FFFFFFFF".
                    if (GetCellStyle(i + "1", 2).IndexOf(LookupStrings.StringTable.rJoPLonb8A(51006)) >= 0 || GetCellStyle(i + "1", 2).IndexOf("FFFFFFFF") >= 0)
                    {
                        list_Answer[5].result = 2;
                        break;
                    }
                }
                list_Answer[6].result = 1;
                for (char i = 'A'; i <= 'E'; i++)
                {
                    // This is the same A1 to E1 rgb test that Juge13 uses for its slot 4.
                    if (GetCellStyle(i + "1", 2).IndexOf("rgb=\"FF000000\"") >= 0 || GetCellStyle(i + "1", 2).IndexOf("rgb=\"FFFF0000\"") >= 0)
                    {
                        list_Answer[6].result = 2;
                        break;
                    }
                }
                list_Answer[7].result = 1;
                isBreak = false;
                try
                {
                    // Two tests run for each column A to L and each row 2 to 14. The && chain
                    // reads a later field only when every earlier field is a lone double-quote. So
                    // an index exception comes only from a short split whose leading fields all
                    // match, and the catch scores it 2.
                    for (char i = 'A'; i <= 'L'; i++)
                    {
                        for (int k = 2; k <= 14; k++)
                        {
                            string[] split = GetCellStyle("K" + k, 3).Split(new char[] { '|' });
                            if (split[0] == "\"" && split[1] == "\"" && split[2] == "\"" && split[3] == "\"")
                            {
                                list_Answer[7].result = 2;
                                // This break ends only the row loop because isBreak stays false,
                                // so the column loop goes on. The 2 already written is never set
                                // back to 1.
                                break;
                            }
                            // A cell whose style part 5 equals the looked-up value fails the slot
                            // and ends both loops.
                            if (GetCellStyle(i + k.ToString(), 5) == LookupStrings.StringTable.rJoPLonb8A(52140))
                            {
                                list_Answer[7].result = 2;
                                isBreak = true;
                                break;
                            }
                        }
                        if (isBreak)
                            break;
                    }
                }
                catch
                {
                    list_Answer[7].result = 2;
                }
                try
                {
                    // double.Parse uses the current culture and throws on text that is not a
                    // number, which scores 2. Any parsed width other than 8.38 scores 1.
                    list_Answer[8].result = double.Parse(GetColWidth(1)) != 8.38 ? 1 : 2;
                }
                catch
                {
                    list_Answer[8].result = 2;
                }
                try
                {
                    double rowHeight = GetRowHeight(1);
                    // A height of 0 or 13.5 scores 2, and any other value scores 1.
                    list_Answer[9].result = rowHeight != 13.5 && rowHeight != 0 ? 1 : 2;
                }
                catch
                {
                    list_Answer[9].result = 2;
                }
                // Each formula must contain an empty-string literal, which is two adjacent
                // double-quote characters.
                list_Answer[10].result = GetCellFormula("L2").IndexOf("\"\"") >= 0 ? 1 : 2;
                list_Answer[11].result = GetCellFormula("M2").IndexOf("\"\"") >= 0 ? 1 : 2;
                list_Answer[12].result = GetCellFormula("N2").IndexOf("\"\"") >= 0 ? 1 : 2;
                // L2 must show empty text, while M2 and N2 must show fixed words exactly.
                list_Answer[13].result = GetCellText("L2") == "" ? 1 : 2;
                list_Answer[14].result = GetCellText("M2") == "加班" ? 1 : 2;
                list_Answer[15].result = GetCellText("N2") == "迟到/早退" ? 1 : 2;
                // The formulas in P3, P7 and P13 must each contain "清廉" together with its quotes.
                list_Answer[16].result = GetCellFormula("P3").IndexOf("\"清廉\"") >= 0 ? 1 : 2;
                list_Answer[17].result = GetCellFormula("P7").IndexOf("\"清廉\"") >= 0 ? 1 : 2;
                list_Answer[18].result = GetCellFormula("P13").IndexOf("\"清廉\"") >= 0 ? 1 : 2;
                list_Answer[19].result = GetCellText("P3") == "加班" ? 1 : 2;
                // IndexOf == 0 requires the text to begin with the word, so trailing text is
                // allowed here, unlike the exact match for P3.
                list_Answer[20].result = GetCellText("P7").IndexOf("迟到") == 0 ? 1 : 2;
                list_Answer[21].result = GetCellText("P13").IndexOf("早退") == 0 ? 1 : 2;
                #endregion
            }
            // From the second sheet only its presence is scored.
            nowTarget = "";
            for (int k = 0; k < l_workbook.Count; k++)
            {
                if (l_workbook[k].name == "工作表2")
                {
                    nowTarget = l_workbook[k].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // Slot 22 is 1 when "工作表2" exists and loads; otherwise it keeps its earlier value.
                list_Answer[22].result = 1;
            }
            #region 图表
            try
            {
                // Expected strings, matched by index against the selected nodes: node j must
                // contain entry j.
                string[] bookmarkTexts = new string[]{
                "/x:chartSpace/x:chart/x:plotArea/x:layout/x:manualLayout/x:x","/x:chartSpace/x:chart/x:plotArea/x:barChart/x:barDir","/x:chartSpace/x:chart/x:plotArea/x:barChart/x:grouping",
                "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:tx/x:strRef/x:f","/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:cat/x:strRef/x:f",
                "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:val/x:numRef/x:f", "/x:chartSpace/x:chart/x:title/x:tx/x:rich/a:p/a:r/a:t"

            };
                // chart1.xml is read directly from the base path rather than from a workbook
                // target. It replaces whatever sheet xDoc held.
                xDoc.Load(Common.xmlBasePath + "/chart1.xml");
                // The XPath union returns the matching nodes in document order, not in the order
                // the paths are written. So the pairing with bookmarkTexts follows the file's node
                // order. The x and a prefixes are resolved through NamespaceManager.
                XmlNodeList xmlNodeList = xDoc.SelectNodes("/x:chartSpace/x:chart/x:plotArea/x:layout/x:manualLayout/x:y|" +
                    "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:varyColors|" +
                    "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:tx/x:strRef/x:strCache/x:pt/x:v|" +
                    "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:cat/x:strRef/x:strCache/x:pt/x:v|" +
                    "/x:chartSpace/x:chart/x:plotArea/x:barChart/x:ser/x:val/x:numRef/x:numCache/x:pt/x:v", NamespaceManager);
                bool flag = xmlNodeList.Count > 0;
                // If the node list is empty, flag is false and slot 23 counts as wrong.
                if (!flag)
                    list_Answer[23].result = 2;
                for (int j = 0; j < xmlNodeList.Count; j++)
                {
                    try
                    {
                        // A node whose text lacks its paired entry scores 2 and stops the walk.
                        if (!xmlNodeList[j].InnerText.Contains(bookmarkTexts[j]))
                        {
                            list_Answer[23].result = 2;
                            flag = false;
                            break;
                        }
                    }
                    catch
                    {
                        // With more nodes than the seven expected entries, bookmarkTexts[j]
                        // throws. This catch clears flag but writes nothing, so slot 23 keeps its
                        // earlier value.
                        flag = false;
                        break;
                    }
                }
                // Slot 23 becomes 1 only when at least one node was found and every node contained
                // its entry.
                if (flag == true)
                    list_Answer[23].result = 1;
            }
            catch
            {
                // Errors from loading chart1.xml or running the query score 2.
                list_Answer[23].result = 2;
            }
            #endregion
        }

    }
}
