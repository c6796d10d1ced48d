/*
 * Scores a workbook against fixed expectations for two named sheets, writing 1 for a met condition
 * and 2 for an unmet one into successive entries of the shared list_Answer. For each sheet it
 * scans l_workbook for the entry with that name, loads the referenced XML into the shared xDoc,
 * and then checks cell text, formulas, style fields, column widths and page setup through helper
 * methods. Sheet1 fills entries 0 to 21 and Sheet2 fills entries 22 to 36. If a sheet is absent,
 * its entries keep whatever values they already had. The style helpers return '|'-separated
 * fields, which are split and indexed.
 */
using System;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        public static void Juge7()
        {
            string[] strArr;

            // The reset matters because the empty string is the not-found marker tested below;
            // without it, a Target left over from an earlier call would be reused.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++) //找到Sheet1所对应的XML文档
            {
                if (l_workbook[i].name == "Sheet1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget != "")
            {
                // Every "/xl/" is stripped from Target before the base prefix is added, so
                // "/xl/worksheets/sheet1.xml" and "worksheets/sheet1.xml" both resolve to
                // xmlBasePath + "/xl/worksheets/sheet1.xml".
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));

                strArr = GetCellStyle("A12", 1).Split(new Char[] { '|' });
                // Entry 0 needs the first field of style mode 1 to be "A" and also needs
                // IsMergeCell to return any non-empty string for A12.
                list_Answer[0].result = (strArr[0] == "A" && IsMergeCell("A12") != "" ? 1 : 2);

                strArr = GetCellStyle("A12", 2).Split(new Char[] { '|' });
                // The catch covers a missing second field as well as non-integer text: "12" scores
                // 1, while "11" or "11.5" score 2.
                try
                {
                    list_Answer[1].result = (Int32.Parse(strArr[1]) > 11 ? 1 : 2);
                }
                catch
                {
                    list_Answer[1].result = 2;
                }

                // This reuses the mode-2 fields split above. An empty or "C" first field scores 2,
                // and anything else scores 1.
                list_Answer[2].result = (strArr[0] == "C" || strArr[0] == "" ? 2 : 1);

                // Entries 3 to 5 start at 2 and are raised to 1 by any matching row in A3 to A17.
                // No later row lowers them again, so each is an any-row test.
                list_Answer[3].result = 2;
                list_Answer[4].result = 2;
                list_Answer[5].result = 2;
                for (int i = 3; i < 18; i++)
                {
                    // Row i must hold its own sequence number i-2, so A3 must read "1" and A17
                    // must read "15".
                    if (GetCellText("A" + i) == (i - 2).ToString())
                    {
                        list_Answer[3].result = 1;
                    }

                    strArr = GetCellStyle("A" + i, 0).Split(new Char[] { '|' });
                    // IndexOf equal to 0 is a prefix test, so a format field that begins with the
                    // date pattern and continues past it still counts.
                    if (strArr[1].IndexOf("yyyy\"年\"m\"月\"d\"日\"") == 0)
                    {
                        list_Answer[4].result = 1;
                    }

                    strArr = GetCellStyle("A" + i, 1).Split(new Char[] { '|' });
                    if (strArr[0] == "A")
                    {
                        list_Answer[5].result = 1;
                    }
                }

                try
                {
                    // Each width is parsed with Double.Parse under the current culture. A null,
                    // empty or unparsable width lands in the catch and scores 2. Here any width
                    // other than exactly 8.38 scores 1.
                    list_Answer[6].result = (Double.Parse(GetColWidth(4)) != 8.38 ? 1 : 2);
                }
                catch
                {
                    list_Answer[6].result = 2;
                }

                try
                {
                    // The comparison is strictly greater-than, so a width of exactly 6.75 scores
                    // 2.
                    list_Answer[7].result = (Double.Parse(GetColWidth(5)) > 6.75 ? 1 : 2);
                }
                catch
                {
                    list_Answer[7].result = 2;
                }

                try
                {
                    list_Answer[8].result = (Double.Parse(GetColWidth(8)) > 9.125 ? 1 : 2);
                }
                catch
                {
                    list_Answer[8].result = 2;
                }

                try
                {
                    list_Answer[9].result = (Double.Parse(GetColWidth(9)) != 11.375 ? 1 : 2);
                }
                catch
                {
                    list_Answer[9].result = 2;
                }

                list_Answer[10].result = (GetPageSize() == "1" ? 1 : 2);

                bool finded = false;
                // This scans E3 to G17 column by column and skips empty cells. Each non-empty cell
                // whose mode-0 second field equals the date pattern sets entry 11 to 1. The first
                // cell that differs sets it to 2 and stops both loops, so one mismatch decides the
                // entry. Exceptions are swallowed per cell. If every cell is empty or throws,
                // entry 11 keeps its prior value.
                for (char i = 'E'; i < 'H'; i++)
                {
                    for (int j = 3; j < 18; j++)
                    {
                        try
                        {
                            if (GetCellText(i.ToString() + j) == "")
                            {
                                continue;
                            }

                            strArr = GetCellStyle(i.ToString() + j, 0).Split(new Char[] { '|' });
                            if (strArr[1] == "yyyy\"年\"m\"月\"d\"日\"")
                            {
                                list_Answer[11].result = 1;
                            }
                            else
                            {
                                list_Answer[11].result = 2;

                                finded = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (finded) { break; }
                }

                // The flag must be cleared here; otherwise the true left by the previous scan
                // would end the H-to-I scan after column H.
                finded = false;
                for (char i = 'H'; i < 'J'; i++)
                {
                    for (int j = 3; j < 18; j++)
                    {
                        try
                        {
                            if (GetCellText(i.ToString() + j) == "")
                            {
                                continue;
                            }

                            strArr = GetCellStyle(i.ToString() + j, 0).Split(new Char[] { '|' });
                            if (strArr[1] == "yyyy\"年\"m\"月\"d\"日\"")
                            {
                                list_Answer[12].result = 1;
                            }
                            else
                            {
                                list_Answer[12].result = 2;

                                finded = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (finded) { break; }
                }

                finded = false;
                // This scan fills entry 13 from K3 to L17 and has no empty-text skip, so blank
                // cells are also judged by their format.
                for (char i = 'K'; i < 'M'; i++)
                {
                    for (int j = 3; j < 18; j++)
                    {
                        try
                        {
                            strArr = GetCellStyle(i.ToString() + j, 0).Split(new Char[] { '|' });
                            if (strArr[1] == "yyyy\"年\"m\"月\"d\"日\"")
                            {
                                list_Answer[13].result = 1;
                            }
                            else
                            {
                                list_Answer[13].result = 2;

                                finded = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (finded) { break; }
                }

                // Fixed-cell text checks follow: exact matches for A1, C3, E3, F3 and G3, and
                // prefix matches for B3, D3 and H3.
                list_Answer[14].result = (GetCellText("A1") == "2015年3月员工档案表" ? 1 : 2);
                list_Answer[15].result = (GetCellText("B3").IndexOf("SZ") == 0 ? 1 : 2);
                list_Answer[16].result = (GetCellText("C3") == "李四" ? 1 : 2);
                list_Answer[17].result = (GetCellText("D3").IndexOf("371525") == 0 ? 1 : 2);
                list_Answer[18].result = (GetCellText("E3") == "1983年9月1日" ? 1 : 2);
                list_Answer[19].result = (GetCellText("F3") == "未婚" ? 1 : 2);
                list_Answer[20].result = (GetCellText("G3") == "大专" ? 1 : 2);
                list_Answer[21].result = (GetCellText("H3").IndexOf("2010年7月1日") == 0 ? 1 : 2);
            }

            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++) //找到Sheet2所对应的XML文档
            {
                if (l_workbook[i].name == "Sheet2")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget != "")
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));

                // Entry 22 records only that a sheet named Sheet2 was found.
                list_Answer[22].result = 1;

                strArr = GetCellStyle("A12", 1).Split(new Char[] { '|' });
                list_Answer[23].result = (strArr[0] == "A" && IsMergeCell("A12") != "" ? 1 : 2);
                
                strArr = GetCellStyle("A12", 2).Split(new Char[] { '|' });
                try
                {
                    list_Answer[24].result = (Int32.Parse(strArr[1]) > 11 ? 1 : 2);
                }
                catch
                {
                    list_Answer[24].result = 2;
                }

                // Unlike the Sheet1 counterpart, only "C" scores 2 here, and an empty first field
                // scores 1.
                list_Answer[25].result = (strArr[0] != "C" ? 1 : 2);

                list_Answer[26].result = (GetCellText("A1") == "SZDZ科技有限公司本月应发工资表" ? 1 : 2);
                GetCellFormula("A1");
                GetCellText("A1");
                list_Answer[27].result = (GetCellText("A1") == "TEXT(TODAY(),\"yyyy\"\"年\"\"m\"\"月\"" && GetCellFormula("A1") == "=TEXT(TODAY(),\"yyyy年m月\"" ? 1 : 2);
                // Each of entries 28 to 36 needs both the GetCellText condition and the
                // GetCellFormula comparison to hold. A prefix test written as IndexOf(...) == 0
                // passes only when the text starts with that string.
                list_Answer[28].result = (GetCellText("B3").IndexOf("SZ") == 0 && GetCellFormula("B3") == "C2804764" ? 1 : 2);
                list_Answer[29].result = (GetCellText("G3") == "=(E3/2+D3/2)/2+F3" && GetCellFormula("G3") == "=(E3/2+D3/2)/2+F3" ? 1 : 2);
                list_Answer[30].result = (GetCellText("E16").IndexOf("13") == 0 && GetCellFormula("E16") == "3000" ? 1 : 2);
                list_Answer[31].result = (GetCellText("E17") == "=E16" && GetCellFormula("E17") == "=E16" ? 1 : 2);
                list_Answer[32].result = (GetCellText("H16").IndexOf("13") == 0 && GetCellFormula("H16") == "2800" ? 1 : 2);
                list_Answer[33].result = (GetCellText("H17") == "=H16" && GetCellFormula("H17") == "=H16" ? 1 : 2);
                list_Answer[34].result = (GetCellText("H3").IndexOf("SZ") == 0 && GetCellFormula("H3") == "=VLOOKUP(B3,Sheet1!B1:C26,2,0)" ? 1 : 2);
                list_Answer[35].result = (GetCellText("J16") == "=SUM(H16:I16)" && GetCellFormula("J16") == "=SUM(H16:I16)" ? 1 : 2);
                list_Answer[36].result = (GetCellText("A17").IndexOf("2") == 0 && GetCellFormula("A17") == "=TODAY()" ? 1 : 2);
            }
        }
    }
}
