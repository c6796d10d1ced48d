/*
 * Grades a workbook by loading two named worksheets' XML into the shared xDoc and setting each
 * list_Answer entry's result to 1 when its check holds and 2 when it does not. Each sheet is found
 * by scanning l_workbook for a matching name and taking its Target. If no sheet matches, that
 * block is skipped and its entries keep whatever result they already had. Helpers such as
 * GetCellText, GetCellStyle and the pivot and chart readers work on whatever xDoc currently holds,
 * so each Load must come before that block's checks.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        public static void Juge8()
        {
            // Clearing nowTarget first means a failed search leaves it empty, which skips the
            // block below.
            nowTarget = "";
            string[] str;
            int i;
            // The scan is linear and stops at the first sheet with this name, so a later sheet
            // with the same name is never used.
            for (i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "渲染单元格格式")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // The target is relative to the package's "xl" folder.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget); //分表内容

                // Text checks use exact equality, so extra spaces or characters give 2.
                list_Answer[0].result = (GetCellText("A2") == "文本" ? 1 : 2);
                list_Answer[1].result = (GetCellText("A17") == "文本" ? 1 : 2);
                list_Answer[2].result = (GetCellText("A48") == "会计格式" ? 1 : 2);
                // The second argument of GetCellStyle selects which style facet is returned, and
                // field 0 here is compared with the alignment value. Entry 3 also needs
                // IsMergeCell not to return "1".
                str = GetCellStyle("L61", 1).Split('|');
                list_Answer[3].result = (str[0] == "center" && IsMergeCell("L61") != "1" ? 1 : 2);
                str = GetCellStyle("L61", 2).Split('|');
                list_Answer[4].result = (str[0] != "center" ? 1 : 2);
                // A second field that is missing or not numeric makes the parse throw, and the
                // catch records 2. For example "left|20" gives 1, "left|12" gives 2, and a bare
                // "left" throws and gives 2.
                try
                {
                    list_Answer[5].result = (int.Parse(str[1]) >= 13 && int.Parse(str[1]) <= 30 ? 1 : 2);
                }
                catch
                {
                    list_Answer[5].result = 2;
                }
                // Entry 6 is skipped here and is set after the formula checks, from the sheet's
                // table style name.
                str = GetCellStyle("L113", 1).Split('|');
                list_Answer[7].result = (str[0] == "center" ? 1 : 2);
                // In mode 0, field 1 is compared with a fill color string, case-sensitively and
                // exactly.
                str = GetCellStyle("H4", 0).Split('|');
                list_Answer[8].result = (str[1] == "#C6E0B4" ? 1 : 2);
                str = GetCellStyle("H14", 0).Split('|');
                list_Answer[9].result = (str[1] == "#C6E0B4" ? 1 : 2);
                str = GetCellStyle("H24", 0).Split('|');
                list_Answer[10].result = (str[1] == "#C6E0B4" ? 1 : 2);
                str = GetCellStyle("H34", 0).Split('|');
                list_Answer[11].result = (str[1] == "#C6E0B4" ? 1 : 2);
                str = GetCellStyle("H44", 0).Split('|');
                list_Answer[12].result = (str[1] == "#FFFFFF" ? 1 : 2);
                str = GetCellStyle("L52", 0).Split('|');
                list_Answer[13].result = (str[1] == "#FFFFFF" ? 1 : 2);
                // IndexOf returning 0 means the cell text starts with the phrase, so trailing text
                // is allowed. A missing phrase returns -1 and gives 2.
                list_Answer[14].result = (GetCellText("D5").IndexOf("不符合客户信任度要求") == 0 ? 1 : 2);
                list_Answer[15].result = (GetCellText("E17").IndexOf("不符合最低盈利评价要求") == 0 ? 1 : 2);
                list_Answer[16].result = (GetCellText("I18").IndexOf("不符合ASN到达要求") == 0 ? 1 : 2);
                list_Answer[17].result = (GetCellText("I19").IndexOf("不符合ASN到达要求") == 0 ? 1 : 2);
                list_Answer[18].result = (GetCellText("I25").IndexOf("不符合任务完成及时率要求") == 0 ? 1 : 2);
                list_Answer[19].result = (GetCellText("I35").IndexOf("不符合任务完成及时率要求") == 0 ? 1 : 2);
                list_Answer[20].result = (GetCellText("H52") == "高" ? 1 : 2);
                list_Answer[21].result = (GetCellText("H47") == "空心向上箭头" ? 1 : 2);
                list_Answer[22].result = (GetCellText("H48") == "暂无数据" ? 1 : 2);
                // Gets the conditional formatting formulas that apply to H49.
                List<string> formulas = GetConditionalFormatting("H49", 0);
                try
                {
                    // Entry 23 becomes 1 only when a single formula references all three of $E$17,
                    // $E$5 and $E$6, and the break stops later formulas from overwriting that. An
                    // empty list runs no iterations and leaves the previous value. A null list
                    // throws, and the catch turns that into 2.
                    foreach (string s in formulas)
                    {
                        if (s.IndexOf("$E$17") >= 0 && s.IndexOf("$E$5") >= 0 && s.IndexOf("$E$6") >= 0)
                        {
                            list_Answer[23].result = 1;
                            break;
                        }
                        else
                        {
                            list_Answer[23].result = 2;
                        }
                    }
                }
                catch
                {
                    list_Answer[23].result = 2;
                }
                list_Answer[24].result = GetCellText("B49") == "≥112%" ? 1 : 2;
                // The formula is compared verbatim, including the sheet qualifier and the absolute
                // references.
                list_Answer[25].result = (GetCellFormula("B49") == "DefaultScheme!$P$3=TRUE()" ? 1 : 2);
                list_Answer[26].result = (GetCellText("S49") == "≥95%" ? 1 : 2);
                list_Answer[27].result = (GetCellFormula("S49") == "DefaultScheme!$P$4=TRUE()" ? 1 : 2);
                list_Answer[28].result = (GetCellText("AL49") == "≥1" ? 1 : 2);
                list_Answer[29].result = (GetCellFormula("AL49") == "DefaultScheme!$P$6=TRUE()" ? 1 : 2);
                list_Answer[30].result = (GetCellText("CN49") == "≥80%" ? 1 : 2);
                list_Answer[31].result = (GetCellFormula("CN49") == "DefaultScheme!$P$5=TRUE()" ? 1 : 2);
                //单元格格式化
                list_Answer[6].result = GetTableStyle() == "TableStyleLight5" ? 1 : 2;

            }

            //数据透视表
            nowTarget = "";
            // The same first-match search as above, this time for the pivot table sheet.
            for (i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "创建数据透视表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Reloading replaces xDoc, so every helper call after this point reads the pivot
                // sheet instead of the first one.
                xDoc.Load(Common.xmlBasePath + @"\xl\" + nowTarget); //分表内容
                list_Answer[32].result = (GetSheetLabelColor() == "#C6E0B4" ? 1 : 2);
                list_Answer[33].result = (GetPivotTableRowFields() == "行标签" ? 1 : 2);
                list_Answer[34].result = (GetPivotTableFields(1) == "冰箱" ? 1 : 2);
                list_Answer[35].result = (GetPivotTableRowFieldsNames() == "上半年销售表:月份|上半年销售表:商品名称" ? 1 : 2);
                list_Answer[36].result = (GetPivotTableColFieldss() == "冰箱" ? 1 : 2);
                // All four header cells must start with their expected labels for the entry to get
                // 1.
                list_Answer[37].result = (GetCellText("H2").IndexOf("一季度合计") == 0 && GetCellText("H12").IndexOf("二季度合计") == 0 && GetCellText("O2").IndexOf("三季度合计") == 0 && GetCellText("O12").IndexOf("上半年总计") == 0 ? 1 : 2);
                list_Answer[38].result = (GetCellText("O3").IndexOf("合    计") == 0 && GetCellText("O5").IndexOf("平均值") == 0 && GetCellText("O7").IndexOf("计数") == 0 && GetCellText("O9").IndexOf("最大值") == 0 ? 1 : 2);
                list_Answer[39].result = (GetCellText("H3").IndexOf("最小值") == 0 && GetCellText("H6").IndexOf("二月销售量") == 0 && GetCellText("H9").IndexOf("三月销售金额") == 0 && GetCellText("H12").IndexOf("三月销售金额") == 0 ? 1 : 2);
                list_Answer[40].result = (GetCellText("H2").IndexOf("一季度合计") == 0 && GetCellText("H12").IndexOf("二季度合计") == 0 && GetCellText("O2").IndexOf("三季度合计") == 0 && GetCellText("O12").IndexOf("上半年总计") == 0 ? 1 : 2);
                list_Answer[41].result = (GetCellText("O3").IndexOf("合    计") == 0 && GetCellText("O5").IndexOf("平均值") == 0 && GetCellText("O7").IndexOf("计数") == 0 && GetCellText("O9").IndexOf("最大值") == 0 ? 1 : 2);
                list_Answer[42].result = (GetPivotTableStyle() == "PivotStyleMedium2" ? 1 : 2);
                // Each loop assumes 1, then checks rows 3 through 8, since i stops before 9. The
                // first row whose mode-1 style string is not exactly "cccccc" sets 2 and ends the
                // loop.
                list_Answer[43].result = 1;
                for (i = 3; i < 9; i++)
                {
                    if (GetCellStyle("W" + i, 1) != "cccccc")
                    {
                        list_Answer[43].result = 2;
                        break;
                    }
                }
                list_Answer[45].result = 1;
                for (i = 3; i < 9; i++)
                {
                    if (GetCellStyle("X" + i, 1) != "cccccc")
                    {
                        list_Answer[45].result = 2;
                        break;
                    }
                }
                list_Answer[46].result = 1;
                for (i = 3; i < 9; i++)
                {
                    if (GetCellStyle("Y" + i, 1) != "cccccc")
                    {
                        list_Answer[46].result = 2;
                        break;
                    }
                }
                list_Answer[47].result = 1;
                for (i = 3; i < 9; i++)
                {
                    if (GetCellStyle("X" + i, 1) != "cccccc")
                    {
                        list_Answer[47].result = 2;
                        break;
                    }
                }
                list_Answer[48].result = 1;
                for (i = 3; i < 9; i++)
                {
                    if (GetCellStyle("Y" + i, 1) != "cccccc")
                    {
                        list_Answer[48].result = 2;
                        break;
                    }
                }
                // Entry 44 combines entries 45 to 48, so it must run after the loops that set
                // them.
                list_Answer[44].result = (list_Answer[45].result == 1 && list_Answer[46].result == 1 && list_Answer[47].result == 1 && list_Answer[48].result == 1) ? 1 : 2;
                list_Answer[49].result = GetChartStyleName() == "样式14" ? 1 : 2;
                list_Answer[50].result = (GetChartRowAxisNames() == "上半年销售表:月份|上半年销售表:商品名称" ? 1 : 2);
                // GetChartColValues returns '|'-joined range references, and fields 0 to 3 are
                // each matched by prefix.
                str = GetChartColValues(0).Split('|'); // 分类列内容
                list_Answer[51].result = (str[0].IndexOf("Sheet1!$D$3:$D$8") == 0 && str[1].IndexOf("Sheet1!$H$3:$H$8") == 0 && str[2].IndexOf("Sheet1!$H$13:$H$16") == 0 && str[3].IndexOf("$H$19:$H$25") == 0 ? 1 : 2);
                str = GetChartColValues(3).Split('|'); // 分类列内容
                list_Answer[52].result = (str[0].IndexOf("Sheet1!$B$3:$B$8") == 0 && str[1].IndexOf("Sheet1!$H$7:$H$12") == 0 && str[2].IndexOf("Sheet1!$N$3:$N$8") == 0 && str[3].IndexOf("Sheet1!$H$15:$H$18") == 0 ? 1 : 2);
                // Sets entry 53 to 1 whenever l_workbook holds a sheet with this name. Without a
                // match it keeps its earlier value.
                for (i = 0; i < l_workbook.Count; i++)
                {
                    if (l_workbook[i].name == "创建数据透视表")
                    {
                        list_Answer[53].result = 1;
                    }
                }
            }

        }
    }
}
