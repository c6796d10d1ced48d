/*
 * Grades one workbook against fixed expected values and writes 1 (pass) or 2 (fail) into the
 * result field of slots 0 to 84 of list_Answer. For each sheet name it searches l_workbook for the
 * first matching entry and copies its Target into the shared nowTarget. If a Target is found, it
 * loads that sheet's XML into the shared xDoc and runs the checks for that sheet. The Get* helpers
 * read whatever xDoc holds at that moment, so each Load must come before its sheet's checks. When
 * a sheet is not found, its slots keep whatever values they already had.
 */
using System;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        //E30
        public static void Juge10()
        {
            // Holds the formula text read for slots 15 to 17, reused for each read.
            string str = "";
            // Holds a style string split on '|'; the bold checks read p[1], so a string with no
            // '|' makes p[1] throw, and the catch counts that as a fail.
            string[] p;
            // Set only in the physics block, so that block can leave both its column and row loops
            // after the first failing cell.
            bool flag = false;
            //判断基本信息-01-encrity
            nowTarget = "";
            // Linear search for the first entry named "encrity"; string == is ordinal and
            // case-sensitive, so later entries with the same name are ignored.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "encrity")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // An entry with an empty Target counts as not found, so slots 0 to 18 are left
            // untouched. Example: the Target "worksheets/sheet3.xml" becomes xmlBasePath +
            // "\xl\worksheets\sheet3.xml" for the Load.
            if (nowTarget.Length>0)
            {
                //加载整个Sheet
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //题目序号2，A1单元格：标签颜色 -> 颜色：标准色 -> 红色
                list_Answer[0].result = GetSheetLabelColor() == "FFFF0000" ? 1 : 2;
                //题目序号3，“取消组合”
                list_Answer[1].result = 1;
                // The loop covers rows 2 to 56 of column D, because it stops before 57. Style mode
                // 0 of every one of those 55 cells must be exactly "取消组合|". The slot starts at 1,
                // and the first mismatch sets it to 2 and ends the loop.
                for (int i = 2; i < 57; i++)
                {
                    if (GetCellStyle("D" + i.ToString(), 0) != "取消组合|")
                    {
                        list_Answer[1].result = 2;
                        break;
                    }
                }
                //判断基本信息-10-H3
                list_Answer[2].result = GetCellText("D3") == "2017年初赛" ? 1 : 2;
                //判断基本信息-15-H8
                list_Answer[3].result = GetCellText("D8") == "语文学科成绩" ? 1 : 2;
                //判断基本信息-20-D13
                list_Answer[4].result = GetCellText("C13") == "3"? 1 : 2;
                //判断基本信息-25-D18
                list_Answer[5].result = GetCellText("D18") == "3026013" ? 1 : 2;
                //判断基本信息-30-H21
                list_Answer[6].result = GetCellText("D21") == "男" ? 1 : 2;
                //判断基本信息-35-D26
                list_Answer[7].result = GetCellText("D26") == "强化知识学习成效，拓宽知识广度。" ? 1 : 2;
                //判断基本信息-40-D31
                list_Answer[8].result = GetTablePart() == "6" ? 1 : 2;
                //判断基本信息-41-D38
                list_Answer[9].result = GetCellStyle("D38", 0) == "组合_" && GetCellText("D38") == "分析" ? 1 : 2;
                //判断基本信息-45-D39
                list_Answer[10].result = GetCellStyle("D39", 0) == "组合_" && GetCellText("D39") == "高于感受器" ? 1 : 2;
                //判断基本信息-50-D40
                list_Answer[11].result = GetCellStyle("D40", 0) == "组合_" && GetCellText("D40") == "高于感受器" ? 1 : 2;
                //判断基本信息-55-D41
                list_Answer[12].result = GetCellText("D41") == "继续加强实词的落实情况，拓宽知识面。" ? 1 : 2;
                //判断基本信息-60-D42
                list_Answer[13].result = GetCellText("D42") == "继续强化学生的综合实践应用能力。" ? 1 : 2;
                //判断基本信息-5-D43
                list_Answer[14].result = GetCellText("D43") == "课外阅读文学作品，增加阅读量，提高鉴赏能力。" ? 1 : 2;
                //判断基本信息-75
                str = GetCellFormula("B30");
                // IndexOf returns -1 when text is absent, so this passes only if the formula
                // starts at index 0 with "RANK(D30," and contains ",ROW($D$30:$D$57))" somewhere
                // after. Example: "RANK(D30,X,ROW($D$30:$D$57))" passes, and a formula starting
                // "=RANK" fails.
                list_Answer[15].result = str.IndexOf("RANK(D30,") == 0 && str.IndexOf(",ROW($D$30:$D$57))") > 0 ? 1 : 2;
                //判断基本信息-80
                str = GetCellFormula("C30");
                // Same test as slot 15 applied to C30; the required prefix still names D30, not
                // C30.
                list_Answer[16].result = str.IndexOf("RANK(D30,") == 0 && str.IndexOf(",ROW($D$30:$D$57))") > 0 ? 1 : 2;
                //判断基本信息-85
                str = GetCellFormula("B44");
                // B44 must also start with the D30 prefix and carry the D30:D57 range. Slot 18
                // after this parses column 5's width with double.Parse, which throws on a
                // non-numeric string and ends the whole method there.
                list_Answer[17].result = str.IndexOf("RANK(D30,") == 0 && str.IndexOf(",ROW($D$30:$D$57))") > 0 ? 1 : 2;
                //判断基本信息-90-D17
                list_Answer[18].result = double.Parse(GetColWidth(5)) >= 13.125 ? 1 : 2;

            }

            //判断基本信息-95-部分学生感觉困难是什么
            nowTarget = "";
            // Same first-match search, for "partstudenthardlearn"; slots 19 to 30 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "partstudenthardlearn")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Load replaces the previous sheet in xDoc, so every read below sees only this
                // sheet.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                // Slots 19 to 30 each need the cell's whole text to equal the literal exactly; an
                // extra space or a different punctuation mark fails.
                list_Answer[19].result = GetCellText("D43") == "课外阅读文学作品，增加阅读量，提高鉴赏能力。" ? 1 : 2;
                list_Answer[20].result = GetCellText("C41") == "继续加强实词的落实情况，拓宽知识面。" ? 1 : 2;
                list_Answer[21].result = GetCellText("C42") == "继续加强文化常识和古代汉语方面的积累" ? 1 : 2;
                list_Answer[22].result = GetCellText("C43") == "不具备普遍性和代表性的，影响整体成绩。" ? 1 : 2;
                list_Answer[23].result = GetCellText("C44") == "课堂落实情况差，课堂教学重难点不突出，设计的教学环节不能有效达成教学目标。" ? 1 : 2;
                // The value is compared as text, not as a number, so a different string form of
                // the same figure would fail.
                list_Answer[24].result = GetCellText("C45") == "优秀率:22.36" ? 1 : 2;
                list_Answer[25].result = GetCellText("C46") == "优秀率:0" ? 1 : 2;
                list_Answer[26].result = GetCellText("C47") == "不具备普遍性和代表性的，影响整体成绩。" ? 1 : 2;
                list_Answer[27].result = GetCellText("C48") == "拆分考点，进行深入的专项训练。" ? 1 : 2;
                list_Answer[28].result = GetCellText("C49") == "基础不牢，记忆遗忘率高，难以落实。" ? 1 : 2;
                list_Answer[29].result = GetCellText("C50") == "错题不能引起重视，有效学习投入不足，方法简单机械。" ? 1 : 2;
                list_Answer[30].result = GetCellText("C51") == "不具备普遍性和代表性的，影响整体成绩。" ? 1 : 2;
            }

            //判断基本信息-100-数学学科的成绩
            nowTarget = "";
            // First entry named "math"; slots 31, 32 and 39 to 42 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "math")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-105-列宽
                list_Answer[31].result = 1;
                // 'A' is 0x41, so c - 0x40 maps 'A' to 1 and 'H' to 8. Columns 1 to 8 must each
                // report the width string "13.25".
                for (char c = 'A'; c <= 'H'; c++)
                {
                    if (GetColWidth(c - 0x40) != "13.25")
                    {
                        list_Answer[31].result = 2;
                        break;
                    }
                }
                // Row heights are checked only after all eight widths pass. Rows 2 to 45 must each
                // return a double exactly equal to 21.95.
                if (list_Answer[31].result == 1)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        if (GetRowHeight(i) != 21.95)
                        {
                            list_Answer[31].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-106-D2:F2的样式
                list_Answer[32].result = 1;
                // Covers columns D to F by rows 2 to 45, which is 132 cells. The second '|' piece
                // of each cell's mode-0 style must be "字体加粗".
                for (char c = 'D'; c <= 'F'; c++)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        try
                        {
                            p = GetCellStyle(c + i.ToString(), 0).Split('|');
                            if (p[1] != "字体加粗")
                            {
                                list_Answer[32].result = 2;
                                // This break leaves only the row loop, so the column loop goes on
                                // to the next column. Nothing sets the slot back to 1, so it stays
                                // 2.
                                break;
                            }
                        }
                        catch
                        {
                            // Any exception counts as a fail, whether from GetCellStyle or from
                            // reading p[1] of a string with one piece.
                            list_Answer[32].result = 2;
                            break;
                        }
                    }
                }

                //判断基本信息-115-D20
                list_Answer[39].result = GetCellText("D43") == "课外阅读文学作品，增加阅读量，提高鉴赏能力。" ? 1 : 2;
                //判断基本信息-120-D21
                list_Answer[40].result = GetCellText("C41") == "挫折承受力强" ? 1 : 2;
                //判断基本信息-125-D22
                list_Answer[41].result = GetCellText("C42") == "高于全国水平" ? 1 : 2;
                //判断基本信息-130-D23
                list_Answer[42].result = GetCellText("C43") == "需进一步巩固" ? 1 : 2;

            }

            //判断基本信息-135-物理学科的成绩
            nowTarget = "";
            // First entry named "physical"; slots 33, 34 and 43 to 46 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "physical")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-140-列宽
                list_Answer[33].result = 1;
                // Same width test as the math sheet: columns 1 to 8 must report "13.25", using the
                // same 'A' to 1 mapping.
                for (char c = 'A'; c <= 'H'; c++)
                {
                    if (GetColWidth(c - 0x40) != "13.25")
                    {
                        list_Answer[33].result = 2;
                        break;
                    }
                }
                // Rows 2 to 45 are checked for height 21.95 only when every width has already
                // passed.
                if (list_Answer[33].result == 1)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        if (GetRowHeight(i) != 21.95)
                        {
                            list_Answer[33].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-141-D2:F2的样式
                list_Answer[34].result = 1;
                // Same 132-cell bold check as the math sheet, written to slot 34.
                for (char c = 'D'; c <= 'F'; c++)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        try
                        {
                            p = GetCellStyle(c + i.ToString(), 0).Split('|');
                            if (p[1] != "字体加粗")
                            {
                                list_Answer[34].result = 2;
                                // Setting flag lets the column loop below stop too, so no more
                                // cells are read after the first failure.
                                flag = true;
                                break;
                            }
                        }
                        catch
                        {
                            // An exception reading the style also sets flag, so it ends both loops
                            // in the same way.
                            list_Answer[34].result = 2;
                            flag = true;
                            break;
                        }

                    }
                    // Checked after each column's row loop ends; once flag is true, the remaining
                    // columns are skipped.
                    if (flag)
                    {
                        break;
                    }
                }

                //判断基本信息-150-D23
                list_Answer[43].result = GetCellText("C44") == "课堂落实情况差，课堂教学重难点不突出，设计的教学环节不能有效达成教学目标。" ? 1 : 2;
                //判断基本信息-155-D24
                list_Answer[44].result = GetCellText("C45") == "抗压能力一般" ? 1 : 2;
                //判断基本信息-160-D25
                list_Answer[45].result = GetCellText("C46") == "错题不能引起重视，有效学习投入不足，方法简单机械。" ? 1 : 2;
                //判断基本信息-165-D26
                list_Answer[46].result = GetCellText("C47") == "需进一步巩固" ? 1 : 2;

            }

            //判断基本信息-170-化学学科的成绩
            nowTarget = "";
            // First entry named "chemical"; slots 35, 36 and 47 to 50 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "chemical")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-175-列宽
                list_Answer[35].result = 1;
                // Columns 1 to 8 must each report width "13.25", the same test as math and
                // physics.
                for (char c = 'A'; c <= 'H'; c++)
                {
                    if (GetColWidth(c - 0x40) != "13.25")
                    {
                        list_Answer[35].result = 2;
                        break;
                    }
                }
                if (list_Answer[35].result == 1)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        if (GetRowHeight(i) != 21.95)
                        {
                            list_Answer[35].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-176-D2:F2的样式
                list_Answer[36].result = 1;
                // The bold check mirrors the math block, so a failure stops only the current
                // column's rows.
                for (char c = 'D'; c <= 'F'; c++)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        try
                        {
                            p = GetCellStyle(c + i.ToString(), 0).Split('|');
                            if (p[1] != "字体加粗")
                            {
                                list_Answer[36].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[36].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-185-D17
                list_Answer[47].result = GetCellText("C48") == "拆分考点，进行深入的专项训练。" ? 1 : 2;
                //判断基本信息-190-D18
                list_Answer[48].result = GetCellText("C49") == "持续训练解题速度" ? 1 : 2;
                //判断基本信息-195-D19
                list_Answer[49].result = GetCellText("C50") == "拓展知识面，有助于建立科学的思维方式" ? 1 : 2;
                //判断基本信息-200-D20
                list_Answer[50].result = GetCellText("C51") == "需进一步巩固" ? 1 : 2;
            }

            //判断基本信息-205-英语学科的成绩
            nowTarget = "";
            // First entry named "english"; this sheet only sets slots 37 and 38 and has no text
            // checks.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "english")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));

                //判断基本信息-210-列宽
                list_Answer[37].result = 1;
                // Same width test, columns A to H mapped to 1 to 8, with the row-height test run
                // only if it passes.
                for (char c = 'A'; c <= 'H'; c++)
                {
                    if (GetColWidth(c - 0x40) != "13.25")
                    {
                        list_Answer[37].result = 2;
                        break;
                    }
                }
                if (list_Answer[37].result == 1)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        if (GetRowHeight(i) != 21.95)
                        {
                            list_Answer[37].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-211-D2:F2的样式
                list_Answer[38].result = 1;
                // Same 132-cell bold check, written to slot 38; a failure exits only the row loop.
                for (char c = 'D'; c <= 'F'; c++)
                {
                    for (int i = 2; i <= 45; i++)
                    {
                        try
                        {
                            p = GetCellStyle(c + i.ToString(), 0).Split('|');
                            if (p[1] != "字体加粗")
                            {
                                list_Answer[38].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[38].result = 2;
                            break;
                        }
                    }
                }
            }

            //判断基本信息-215-语文学科的考试成绩和科组建议
            nowTarget = "";
            // The match is case-sensitive, so the entry must be named "Chinese" with a capital C;
            // slots 51 to 54 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "Chinese")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Slots 51 to 54 compare the text of cells C44 to C47 with exact literals.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-220-D20
                list_Answer[51].result = GetCellText("C44") == "课堂落实情况差，课堂教学重难点不突出，设计的教学环节不能有效达成教学目标。" ? 1 : 2;
                //判断基本信息-225-D21
                list_Answer[52].result = GetCellText("C45") == "加强古代文学常识积累" ? 1 : 2;
                //判断基本信息-230-D22
                list_Answer[53].result = GetCellText("C46") == "拓展知识面，有助于建立科学的思维方式" ? 1 : 2;
                //判断基本信息-235-D23
                list_Answer[54].result = GetCellText("C47") == "需进一步巩固" ? 1 : 2;
            }

            //判断基本信息-240-三科的成绩曲线图
            nowTarget = "";
            // First entry named "subject"; slots 55 to 58 compare the text of cells C48 to C51.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "subject")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-245-D17
                list_Answer[55].result = GetCellText("C48") == "拆分考点，进行深入的专项训练。" ? 1 : 2;
                //判断基本信息-250-D18
                list_Answer[56].result = GetCellText("C49") == "深入训练文言文阅读" ? 1 : 2;
                //判断基本信息-255-D19
                list_Answer[57].result = GetCellText("C50") == "拓展知识面，有助于建立科学的思维方式" ? 1 : 2;
                //判断基本信息-260-D20
                list_Answer[58].result = GetCellText("C51") == "抗压能力一般" ? 1 : 2;
            }

            //判断基本信息-265-纵横信息铱
            nowTarget = "";
            // First entry named "cross"; slots 59 to 83 depend on it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "cross")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Once this sheet is loaded, the checks mix exact text matches with prefix tests
                // (IndexOf == 0) and contains tests (IndexOf >= 0). Example: "错题类型:x" passes slot
                // 65, but "x错题类型:" does not.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget.Replace("/", "\\"));
                //判断基本信息-270-A3
                list_Answer[59].result = GetCellText("A3") == "姓名 " ? 1 : 2;
                //判断基本信息-275-A4
                list_Answer[60].result = GetCellText("A4") == "班级" ? 1 : 2;
                //判断基本信息-280-A7:J7"
                list_Answer[61].result = GetCellText("A7").IndexOf("xxx男生纵向比较图表") >= 0 ? 1 : 2;
                //判断基本信息-285-A35:J35
                list_Answer[62].result = GetCellText("A35").IndexOf("xxx女生纵向比较图表") >= 0 ? 1 : 2;
                //判断基本信息-290-B5
                list_Answer[63].result = GetCellText("B5") == "75后" ? 1 : 2;
                //判断基本信息-295-C5
                list_Answer[64].result = GetCellText("C5") == "80后" ? 1 : 2;
                //判断基本信息-300-D3:G3
                list_Answer[65].result = GetCellText("D3").IndexOf("错题类型:") == 0 ? 1 : 2;
                //判断基本信息-305-D4:G4
                list_Answer[66].result = GetCellText("D4") == "0转换|" ? 1 : 2;
                //判断基本信息-310-H3:J3
                list_Answer[67].result = GetCellText("H3") == "课堂落实情况差，课堂教学重难点不突出，设计的教学环节不能有效达成教学目标。" ? 1 : 2;
                //判断基本信息-315-H4
                list_Answer[68].result = GetCellText("H4").IndexOf("排序=") == 0 ? 1 : 2;
                //判断基本信息-320-H35
                list_Answer[69].result = GetCellText("H35") == "姓名" && GetCellFormula("H35").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-330-J35
                list_Answer[70].result = GetCellText("J35").IndexOf("班级") == 0 && GetCellFormula("J35").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-340-H36
                list_Answer[71].result = GetCellText("H36").IndexOf("姓名") == 0 && GetCellFormula("H36").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-350-I36
                list_Answer[72].result = GetCellText("J36").IndexOf("班级") == 0 && GetCellFormula("J36").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-360-A36
                list_Answer[73].result = GetCellText("A36").IndexOf("姓名") == 0 && GetCellFormula("A36").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-365-B36
                list_Answer[74].result = GetCellText("B36").IndexOf("班级") == 0 && GetCellFormula("B36").IndexOf("@OFFSET($H$5,ROW()-35,0") == 0 ? 1 : 2;
                //判断基本信息-370-H6
                list_Answer[75].result = GetCellText("H6") == "102" ? 1 : 2;
                //判断基本信息-375-H7
                list_Answer[76].result = GetCellText("H7") == "普通班" ? 1 : 2;
                //判断基本信息-380-H8
                list_Answer[77].result = GetCellText("H8") == " 32" ? 1 : 2;
                //判断基本信息-385-C3:J3
                list_Answer[78].result = 1;
                // The bold check covers columns C to J by rows 3 to 47, which is 8 × 45 = 360
                // cells. A failure exits only the row loop, and the slot stays 2.
                for (char c = 'C'; c <= 'J'; c++)
                {
                    for (int i = 3; i <= 47; i++)
                    {
                        try
                        {
                            p = GetCellStyle(c + i.ToString(), 0).Split('|');
                            if (p[1] != "字体加粗")
                            {
                                list_Answer[78].result = 2;
                                break;
                            }
                        }
                        catch
                        {
                            list_Answer[78].result = 2;
                            break;
                        }
                    }
                }
                //判断基本信息-390-K5
                foreach (string s in GetConditionalFormatting("K5", 1))
                {
                    // Each string in K5's conditional-format list that lacks "COUNTIF" sets the
                    // slot to 2, and the first one that contains it sets 1 and stops. Example:
                    // ["A", "COUNTIF(...)"] goes 2 then 1. If the list is empty, slot 79 keeps its
                    // earlier value.
                    if (s.IndexOf("COUNTIF") >= 0)
                    {
                        list_Answer[79].result = 1;
                        break;
                    }
                    list_Answer[79].result = 2;
                }
                //判断基本信息-395-K35
                foreach (string s in GetConditionalFormatting("K35", 1))
                {
                    // Same rule as slot 79, for K35 into slot 80.
                    if (s.IndexOf("COUNTIF") >= 0)
                    {
                        list_Answer[80].result = 1;
                        break;
                    }
                    list_Answer[80].result = 2;
                }
                //判断基本信息-400-K36
                foreach (string s in GetConditionalFormatting("K36", 1))
                {
                    // Same rule as slot 79, for K36 into slot 81.
                    if (s.IndexOf("COUNTIF") >= 0)
                    {
                        list_Answer[81].result = 1;
                        break;
                    }
                    list_Answer[81].result = 2;
                }
                //判断基本信息-405-D3:D12
                for (int i = 3; i <= 12; i++)
                {
                    // Rows 3 to 12 of column D are checked with style mode 5, which must contain
                    // "0.0%". Each passing row sets 1, and the first failing row sets 2 and stops,
                    // so the result is 1 only if all ten rows pass.
                    if (GetCellStyle("D" + i.ToString(), 5).IndexOf("0.0%") < 0)
                    {
                        list_Answer[82].result = 2;
                        break;
                    }
                    else
                    {
                        list_Answer[82].result = 1;
                    }
                }
                //判断基本信息-410-A1
                list_Answer[83].result = GetPageSize().IndexOf("A4") >= 0 && GetPageInfo(0) == "A4"
                    && GetPageInfo(1) == "居中" ? 1 : 2;
            }
            //id=84题的内容
            list_Answer[84].result = 2;
            // Slot 84 is set whether or not any sheet was loaded: it starts at 2 and becomes 1 if
            // any entry is named "encrity". Unlike the lookups above, it does not check Target, so
            // an entry with an empty Target still counts.
            foreach (FileCollection item in l_workbook)
            {
                if (item.name == "encrity")
                {
                    list_Answer[84].result = 1;
                    break;
                }
            }
        }
    }
}
