/*
 * Scores a fixed set of checks on five named worksheets of an unpacked workbook and records each
 * outcome in the shared list_Answer as 1 for pass or 2 for fail. For each sheet, Juge21 finds its
 * Target in l_workbook by sheet name, loads that sheet's XML into the shared xDoc, and then runs
 * cell-text, style, merge, table-style, conditional-format and chart checks against it. Slots are
 * grouped by kind of check, one per sheet: for example, cell texts use 0–3 for 乗車実績C, 4–7 for
 * 乗車実績D, 8–11 for 業態識別F and 12–15 for 業態識別G, while 人員・業態別 fills 57–76. list_Answer must already
 * hold at least 77 entries, and a sheet that is not found leaves its slots untouched.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// SpreadsheetMLFix で判定処理を実施する関数群
    /// </summary>
    public partial class SpreadsheetMLFix
    {

        /// <summary>
        /// Keeps the JIT from inlining Juge21 into its caller; the method takes no arguments and
        /// reports only through list_Answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge21()
        {
            // nowTarget is shared state that every sheet block reuses, so it is cleared first;
            // otherwise a Target left by an earlier lookup would pass the Length test below and
            // the wrong sheet would be scored.
            nowTarget = "";
            // Linear search: the first entry whose name matches exactly supplies the Target, and
            // any later entry with the same name is ignored.
            for (int lIdx = 0; lIdx < l_workbook.Count; lIdx++)
            {
                if (l_workbook[lIdx].name == "乗車実績C")
                {
                    nowTarget = l_workbook[lIdx].Target;
                    break;
                }
            }

            // An empty Target means no sheet has this name; then slots 0–3, 16–18, 25, 29, 33–35,
            // 45 and 49–51 are not written and keep their earlier values.
            if (nowTarget.Length != 0)
            {
                // The Target is turned into a file path under the unpacked folder. An absolute
                // "/xl/worksheets/sheet3.xml" becomes xmlBasePath + "/xl/worksheets/sheet3.xml",
                // and a relative "worksheets/sheet3.xml" passes through unchanged. Every
                // GetCellText, GetCellStyle and similar call below reads the document loaded here,
                // so this load must come first.
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // Exact, case-sensitive equality on the whole cell text, so extra spaces or
                // characters around the expected text give 2.
                list_Answer[0].result = GetCellText("B4") == "(自動車職種)" ? 1 : 2;
                list_Answer[1].result = GetCellText("A2") == "車日キロ" ? 1 : 2;
                list_Answer[2].result = GetCellText("A3") == "小型二種限定(持込み)" ? 1 : 2;
                list_Answer[3].result = GetCellText("A15") == "車日キロ" ? 1 : 2;
                // GetCellStyle returns '|'-joined fields; here mode 1 is read and only the first
                // field is compared with "center", and Split always yields at least one element.
                string[] split_Str = GetCellStyle("B6", 1).Split('|');
                // IsMergeCell returns a string, and anything other than the literal "false" counts
                // as merged; both conditions must hold for 1.
                list_Answer[16].result = (split_Str[0] == "center" && IsMergeCell("B6") != "false") ? 1 : 2;
                split_Str = GetCellStyle("B6", 2).Split('|');
                // Inverted test: with mode 2 the item passes when the first field is anything
                // except "center".
                list_Answer[17].result = split_Str[0] != "center" ? 1 : 2;
                try
                {
                    // If the mode-2 string has no '|', Split returns one element and reading [1]
                    // throws IndexOutOfRangeException; the catch turns that into 2, so a missing
                    // second field never passes even though the test is a not-equal.
                    list_Answer[18].result = split_Str[1] != "6.75pt" ? 1 : 2;
                }
                catch
                {
                    list_Answer[18].result = 2;
                }
                // Passes only when GetTableStyle returns exactly "auto".
                list_Answer[25].result = GetTableStyle() == "auto" ? 1 : 2;
                // Starts as pass and can only be lowered: any cell in A2:N27 whose first mode-1
                // field is not "center" sets 2.
                list_Answer[29].result = 1;
                // The break leaves only the row loop, so the scan goes on with the next column;
                // later cells are still read but cannot restore 1. The range is 14 columns by 26
                // rows, up to 364 GetCellStyle calls.
                for (char cChar = 'A'; cChar <= 'N'; cChar++)
                {
                    for (int idx = 2; idx < 28; idx++)
                    {
                        // A char plus a string concatenates, so 'A' + "2" gives the address "A2"
                        // and 'N' + "27" gives "N27".
                        split_Str = GetCellStyle(cChar + idx.ToString(), 1).Split('|');
                        if (split_Str[0] != "center")
                        {
                            list_Answer[29].result = 2;
                            break;
                        }

                    }
                }
                // Mode 0 is read for the font checks, where the second '|' field must equal the
                // font name exactly.
                split_Str = GetCellStyle("F31", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[33].result = split_Str[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[33].result = 2;
                }
                split_Str = GetCellStyle("C6", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[34].result = split_Str[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[34].result = 2;
                }
                // Same pattern for B11, but the expected second field is "Gungsuh".
                split_Str = GetCellStyle("B11", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[35].result = split_Str[1] == "Gungsuh" ? 1 : 2;
                }
                catch
                {
                    list_Answer[35].result = 2;
                }

                // The result is 1 if any returned rule string contains all three fragments. A
                // non-matching string writes 2, but a later match overwrites it with 1 and stops;
                // for example, [no match, match] gives 2 and then 1. An empty sequence writes
                // nothing, so list_Answer[45] keeps its previous value.
                foreach (string strValue in GetConditionalFormatting("A4", 0))
                {
                    // IndexOf >= 0 is a substring test, so the three fragments may appear in any
                    // order and among other text.
                    if (strValue.IndexOf("A4>=ABS(R30C1)") >= 0 &&
                        strValue.IndexOf("blue") >= 0 &&
                        strValue.IndexOf("A4<0") >= 0)
                    {
                        list_Answer[45].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[45].result = 2;
                    }
                }

                // 郵便番号の一番目のアイテム値を取得
                list_Answer[49].result = GetCellText("F2").IndexOf("〒") == 0 ? 1 : 2;
                // E-Mailの一番目のアイテム値の表面のタグを取得
                list_Answer[50].result = GetCellText("B5").IndexOf("mailto") == 0 ? 1 : 2;
                // (自動車職種)のタグを取得
                list_Answer[51].result = GetCellText("B4") == "(自動車職種)" ? 1 : 2;

            }

            // Second sheet, 乗車実績D: same lookup and checks as 乗車実績C, but writing the next slot in
            // each group (4–7, 19–21, 26, 30, 36–38, 46, 52) and without the B5 and second B4
            // tests.
            nowTarget = "";
            for (int lIdx = 0; lIdx < l_workbook.Count; lIdx++)
            {
                if (l_workbook[lIdx].name == "乗車実績D")
                {
                    nowTarget = l_workbook[lIdx].Target;
                    break;
                }
            }

            if (nowTarget.Length != 0)
            {
                // Reloading xDoc replaces the 乗車実績C sheet, so every read after this point sees
                // 乗車実績D.
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                list_Answer[4].result = GetCellText("B4") == "(自動車職種)" ? 1 : 2;
                list_Answer[5].result = GetCellText("A2") == "車日キロ" ? 1 : 2;
                list_Answer[6].result = GetCellText("A3") == "小型二種限定(持込み)" ? 1 : 2;
                list_Answer[7].result = GetCellText("A15") == "車日キロ" ? 1 : 2;
                string[] split_Str = GetCellStyle("B6", 1).Split('|');
                list_Answer[19].result = (split_Str[0] == "center" && IsMergeCell("B6") != "false") ? 1 : 2;
                split_Str = GetCellStyle("B6", 2).Split('|');
                list_Answer[20].result = split_Str[0] != "center" ? 1 : 2;

                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[21].result = split_Str[1] != "6.75pt" ? 1 : 2;
                }
                catch
                {
                    list_Answer[21].result = 2;
                }
                list_Answer[26].result = GetTableStyle() == "auto" ? 1 : 2;
                list_Answer[30].result = 1;
                for (char cChar = 'A'; cChar <= 'N'; cChar++)
                {
                    for (int idx = 2; idx < 28; idx++)
                    {
                        split_Str = GetCellStyle(cChar + idx.ToString(), 1).Split('|');
                        if (split_Str[0] != "center")
                        {
                            list_Answer[30].result = 2;
                            break;
                        }

                    }
                }
                split_Str = GetCellStyle("F31", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[36].result = split_Str[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[36].result = 2;
                }
                split_Str = GetCellStyle("C6", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[37].result = split_Str[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[37].result = 2;
                }
                split_Str = GetCellStyle("B11", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[38].result = split_Str[1] == "Gungsuh" ? 1 : 2;
                }
                catch
                {
                    list_Answer[38].result = 2;
                }
                // Preset to 2 so that an empty rule list scores fail here, whereas slot 45 for
                // 乗車実績C is left as it was in that case.
                list_Answer[46].result = 2;
                foreach (string strValue in GetConditionalFormatting("A4", 0))
                {
                    if (strValue.IndexOf("A4>=ABS(R30C1)") >= 0 &&
                        strValue.IndexOf("blue") >= 0 &&
                        strValue.IndexOf("A4<0") >= 0)
                    {
                        list_Answer[46].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[46].result = 2;
                    }
                }

                // 郵便番号の一番目のアイテム値を取得
                list_Answer[52].result = GetCellText("F2").IndexOf("〒") == 0 ? 1 : 2;


            }


            // Third sheet, 業態識別F: it has no B6 alignment or merge checks and writes 8–11, 27, 31,
            // 39–41, 47 and 53–55.
            nowTarget = "";
            for (int lIdx = 0; lIdx < l_workbook.Count; lIdx++)
            {
                if (l_workbook[lIdx].name == "業態識別F")
                {
                    nowTarget = l_workbook[lIdx].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                list_Answer[8].result = GetCellText("B4") == "(自動車職種)" ? 1 : 2;
                list_Answer[9].result = GetCellText("A2") == "車日キロ" ? 1 : 2;
                list_Answer[10].result = GetCellText("A3") == "小型二種限定(持込み)" ? 1 : 2;
                list_Answer[11].result = GetCellText("A15") == "車日キロ" ? 1 : 2;
                list_Answer[27].result = GetTableStyle() == "auto" ? 1 : 2;
                list_Answer[31].result = 1;
                for (char cChar = 'A'; cChar <= 'N'; cChar++)
                {
                    for (int idx = 2; idx < 28; idx++)
                    {
                        // split_Str is declared inside the loop here, so the later array is named
                        // split_Str2; declaring split_Str again in the enclosing block would not
                        // compile, because the nested scope already uses that name.
                        string[] split_Str = GetCellStyle(cChar + idx.ToString(), 1).Split('|');
                        if (split_Str[0] != "center")
                        {
                            list_Answer[31].result = 2;
                            break;
                        }

                    }
                }
                string[] split_Str2 = GetCellStyle("F31", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[39].result = split_Str2[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[39].result = 2;
                }
                split_Str2 = GetCellStyle("C6", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[40].result = split_Str2[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[40].result = 2;
                }
                split_Str2 = GetCellStyle("B11", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[41].result = split_Str2[1] == "Gungsuh" ? 1 : 2;
                }
                catch
                {
                    list_Answer[41].result = 2;
                }
                // No preset here: if GetConditionalFormatting returns nothing, list_Answer[47]
                // keeps its prior value.
                foreach (string strValue in GetConditionalFormatting("A4", 0))
                {
                    if (strValue.IndexOf("A4>=ABS(R30C1)") >= 0 &&
                        strValue.IndexOf("blue") >= 0 &&
                        strValue.IndexOf("A4<0") >= 0)
                    {
                        list_Answer[47].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[47].result = 2;
                    }
                }
                // 郵便番号の一番目のアイテム値を取得
                list_Answer[53].result = GetCellText("F2") == "(自動車職種)" ? 1 : 2;
                // IndexOf == 0 means B5 must start with "小型貨物"; the same text after a leading
                // space scores 2.
                list_Answer[54].result = GetCellText("B5").IndexOf("小型貨物") == 0 ? 1 : 2;
                list_Answer[55].result = GetCellText("B4") == "鉄道駅など" ? 1 : 2;

            }

            // Fourth sheet, 業態識別G: writes 12–15, 22–24, 28, 32, 42–44, 48 and 56.
            nowTarget = "";
            for (int lIdx = 0; lIdx < l_workbook.Count; lIdx++)
            {
                if (l_workbook[lIdx].name == "業態識別G")
                {
                    nowTarget = l_workbook[lIdx].Target;
                    break;
                }
            }

            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                list_Answer[12].result = GetCellText("B4") == "(自動車職種)" ? 1 : 2;
                list_Answer[13].result = GetCellText("A2") == "車日キロ" ? 1 : 2;
                list_Answer[14].result = GetCellText("A3") == "小型二種限定(持込み)" ? 1 : 2;
                list_Answer[15].result = GetCellText("A15") == "車日キロ" ? 1 : 2;
                string[] split_Str = GetCellStyle("B6", 1).Split('|');
                list_Answer[22].result = (split_Str[0] == "center" && IsMergeCell("B6") != "false") ? 1 : 2;
                // Unlike the C and D sheets, both fields of the mode-2 style are compared with the
                // literal "false" rather than with "center" or "6.75pt".
                split_Str = GetCellStyle("B6", 2).Split('|');

                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[23].result = split_Str[0] != "false" ? 1 : 2;
                }
                catch
                {
                    list_Answer[23].result = 2;
                }
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    // Passes when a second field exists and is not "false"; with no second field
                    // the index throws and the catch scores 2.
                    list_Answer[24].result = split_Str[1] != "false" ? 1 : 2;
                }
                catch
                {
                    list_Answer[24].result = 2;
                }
                list_Answer[28].result = GetTableStyle() == "auto" ? 1 : 2;
                list_Answer[32].result = 1;
                for (char cChar = 'A'; cChar <= 'N'; cChar++)
                {
                    for (int idx = 2; idx < 28; idx++)
                    {
                        split_Str = GetCellStyle(cChar + idx.ToString(), 1).Split('|');
                        if (split_Str[0] != "center")
                        {
                            list_Answer[32].result = 2;
                            break;
                        }

                    }
                }
                string[] split_Str2 = GetCellStyle("F31", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[42].result = split_Str2[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[42].result = 2;
                }
                split_Str2 = GetCellStyle("C6", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[43].result = split_Str2[1] == "Yu Gothic" ? 1 : 2;
                }
                catch
                {
                    list_Answer[43].result = 2;
                }
                split_Str2 = GetCellStyle("B11", 0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[44].result = split_Str2[1] == "Gungsuh" ? 1 : 2;
                }
                catch
                {
                    list_Answer[44].result = 2;
                }
                // Preset to 2, as in the 乗車実績D block, so an empty rule list fails.
                list_Answer[48].result = 2;
                foreach (string strValue in GetConditionalFormatting("A4", 0))
                {
                    if (strValue.IndexOf("A4>=ABS(R30C1)") >= 0 &&
                        strValue.IndexOf("blue") >= 0 &&
                        strValue.IndexOf("A4<0") >= 0)
                    {
                        list_Answer[48].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[48].result = 2;
                    }
                }
                // 郵便番号の一番目のアイテム値を取得
                list_Answer[56].result = GetCellText("F2") == "(自動車職種)" ? 1 : 2;

            }

            // Last sheet, 人員・業態別: checks the tab colour, header texts and the chart, writing slots
            // 57–76.
            nowTarget = "";
            for (int lIdx = 0; lIdx < l_workbook.Count; lIdx++)
            {
                if (l_workbook[lIdx].name == "人員・業態別")
                {
                    nowTarget = l_workbook[lIdx].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // Compared with a full theme-colour description string, so any other wording of
                // the same colour scores 2.
                list_Answer[57].result = GetSheetLabelColor() == "Maroon, Accent 4, Lighter 40%" ? 1 : 2;
                list_Answer[58].result = GetTableStyle() == "auto" ? 1 : 2;
                // IndexOf == 0 is a prefix test: the cell only has to start with the expected
                // text, so A2 reading 自動車種 followed by more characters still passes.
                list_Answer[59].result = GetCellText("A2").IndexOf("自動車種") == 0 ? 1 : 2;
                list_Answer[60].result = GetCellText("A3").IndexOf("道路旅客") == 0 ? 1 : 2;
                list_Answer[61].result = GetCellText("A4").IndexOf("(自動車職種)") == 0 ? 1 : 2;
                list_Answer[62].result = GetCellText("A5").IndexOf("ハイヤー") == 0 ? 1 : 2;
                list_Answer[63].result = GetCellText("C7").IndexOf("(自動車職種)") == 0 ? 1 : 2;
                // B11 and D11 through F11 require exact equality, not a prefix.
                list_Answer[64].result = GetCellText("B11") == "システム対応(変えてはダメ)" ? 1 : 2;
                list_Answer[65].result = GetCellText("D11") == "業態区分" ? 1 : 2;
                list_Answer[66].result = GetCellText("E11") == "鉄道駅など" ? 1 : 2;
                list_Answer[67].result = GetCellText("F11") == "(補正後)" ? 1 : 2;
                // Each expected prefix begins with a full-width space (U+3000), so a cell that
                // starts with an ASCII space or with no space scores 2.
                list_Answer[68].result = GetCellText("B16").IndexOf("　(1)人数") == 0 ? 1 : 2;
                list_Answer[69].result = GetCellText("B29").IndexOf("　(2)時間数") == 0 ? 1 : 2;
                list_Answer[70].result = GetCellText("B42").IndexOf("　(3)総走行キロ数") == 0 ? 1 : 2;
                list_Answer[71].result = GetCellText("B55").IndexOf("　(4)賃走キロ数") == 0 ? 1 : 2;
                // The chart style name is compared with the same literal expected in B11.
                list_Answer[72].result = GetChartStyleName() == "システム対応(変えてはダメ)" ? 1 : 2;
                // The drawing position is compared as an R1C1 range string, from row 27 column 14
                // to row 47 column 27.
                list_Answer[73].result = GetDrawingLoc() == "R27C14:R47C27" ? 1 : 2;
                // The whole comma-separated list of four category references must match exactly,
                // including the quoted sheet name and the $ signs.
                list_Answer[74].result = GetChartRowAxisNames() == "'人員・業態別'!$J$6,'人員・業態別'!$J$19,'人員・業態別'!$J$32,'人員・業態別'!$J$45" ? 1 : 2;
                // GetChartColValues(0) returns '|'-joined values for the first series; fewer than
                // four elements makes an index throw, and the catch scores 2.
                string[] colValues = GetChartColValues(0).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    // Each element must start with its expected text. These references use the ’
                    // character rather than the ASCII apostrophe of the axis check, and the third
                    // element must start with 自動車種 rather than with a reference.
                    list_Answer[75].result = (colValues[0].IndexOf("’人員・業態別’!$I$7") == 0 && colValues[1].IndexOf("’人員・業態別’!$I$18") == 0 && colValues[2].IndexOf("自動車種") == 0 && colValues[3].IndexOf("’人員・業態別’!$I$49") == 0) ? 1 : 2;
                }
                catch
                {
                    list_Answer[75].result = 2;
                }
                // Second series: the same four-element rule, with column K references at rows 7,
                // 18, 34 and 49.
                colValues = GetChartColValues(1).Split('|');
                // Null が含まれる可能性があるので
                // 解析不能であることと、データが間違えていることは同じこととして解析
                try
                {
                    list_Answer[76].result = (colValues[0].IndexOf("’人員・業態別’!$K$7") == 0 && colValues[1].IndexOf("’人員・業態別’!$K$18") == 0 && colValues[2].IndexOf("’人員・業態別’!$K$34") == 0 && colValues[3].IndexOf("’人員・業態別’!$K$49") == 0) ? 1 : 2;
                }
                catch
                {
                    list_Answer[76].result = 2;
                }


            }


        }

    }
}
