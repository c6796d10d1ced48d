/*
 * Grades a workbook by finding three sheets by entry name in l_workbook, loading each one's XML
 * into the shared xDoc and giving each list_Answer item a result of 1 for pass or 2 for fail. The
 * three blocks run in order and reuse the static nowTarget and xDoc, so every check in a block
 * follows that block's load and reads the sheet loaded last. When a sheet entry is missing, its
 * block is skipped and its items keep whatever result they held before. The checks compare cell
 * formulas, cell text, style XML, conditional formatting, table style, tab colour and pivot table
 * reference against fixed strings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge22() {
            // Cleared first so that a lookup that finds nothing leaves an empty target and skips
            // the block below; the first entry named _0001 wins.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "_0001")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            if (nowTarget.Length>0)
            {
                // Target may or may not carry the "/xl/" prefix. Removing it before joining keeps
                // the path from doubling that folder.
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("/xl/", ""));  // 打开对应的子表
            
                // IndexOf(...) == 0 means the formula must start with the text, so a formula with
                // anything before IFERROR(MID( gets 2.
                list_Answer[0].result = ((GetCellFormula("G2").IndexOf("IFERROR(MID(")==0)?1:2);

                list_Answer[1].result = ((GetCellFormula("G3").IndexOf("IFERROR(MID(")==0)?1:2);

                list_Answer[2].result = ((GetCellFormula("E26").IndexOf("IFERROR(MID(")==0)?1:2);

                // These read the cell text rather than the formula and again need the value to
                // start with the given prefix.
                list_Answer[3].result = ((GetCellText("G2").IndexOf("IF(ERROR(")==0)?1:2);
                list_Answer[4].result = ((GetCellText("G3").IndexOf("IF(ISNA(")==0)?1:2);
                list_Answer[5].result = ((GetCellText("E26").IndexOf("IF(COUNTIF(")==0)?1:2);

                list_Answer[6].result = ((GetCellText("C14").IndexOf("=VLOOKUP(")==0)?1:2);
                list_Answer[7].result = ((GetCellText("C20").IndexOf("=G4-H4")==0)?1:2);
                list_Answer[8].result = ((GetCellText("D24").IndexOf("BT04110050")==0)?1:2);               

                // Style checks use >= 0, so theme="7" may appear anywhere in the returned style
                // XML, and only its absence gives 2.
                list_Answer[9].result   = ((GetCellStyle("F2",0).IndexOf("theme=\"7\"")>=0) ?1:2);         // 主题颜色
                list_Answer[10].result  = ((GetCellStyle("F3", 0).IndexOf("theme=\"7\"") >= 0) ? 1 : 2);
                list_Answer[11].result  = ((GetCellStyle("F4", 0).IndexOf("theme=\"7\"") >= 0) ? 1 : 2);
                list_Answer[12].result  = ((GetCellStyle("F5", 0).IndexOf("theme=\"7\"") >= 0) ? 1 : 2);
                list_Answer[13].result  = ((GetCellStyle("F6", 0).IndexOf("theme=\"7\"") >= 0) ? 1 : 2);
                list_Answer[14].result  = ((GetCellStyle("F7", 0).IndexOf("theme=\"7\"") >= 0) ? 1 : 2);

                // Items 15 to 29 run the same cells and tests as items 0 to 14, so each such pair
                // gets the same result.
                list_Answer[15].result  = ((GetCellFormula("G2").IndexOf("IFERROR(MID(") == 0) ? 1 : 2);      //  公式
                list_Answer[16].result  = ((GetCellFormula("G3").IndexOf("IFERROR(MID(")  == 0) ? 1 : 2);      //  公式
                list_Answer[17].result  = ((GetCellFormula("E26").IndexOf("IFERROR(MID(")  == 0) ? 1 : 2);        //  公式


                list_Answer[18].result  = ((GetCellText("G2").IndexOf("IF(ERROR(") == 0) ? 1 : 2);
                list_Answer[19].result  = ((GetCellText("G3").IndexOf("IF(ISNA(") == 0) ? 1 : 2);
                list_Answer[20].result  = ((GetCellText("E26").IndexOf("IF(COUNTIF(")  == 0) ? 1 : 2);

                list_Answer[21].result  = ((GetCellText("C14").IndexOf("=VLOOKUP(")==0)?1:2);  //  内容
                list_Answer[22].result  = ((GetCellText("C20").IndexOf("=G4-H4")==0)?1:2);           // 内容
                list_Answer[23].result  = ((GetCellText("D24").IndexOf("BT04110050")==0)?1:2);        // 内容

                list_Answer[24].result  = ((GetCellStyle("F2",0).IndexOf("theme=\"7\"")>=0) ?1:2);         // 主题颜色
                list_Answer[25].result  = ((GetCellStyle("F3",0).IndexOf("theme=\"7\"")>=0) ?1:2);
                list_Answer[26].result  = ((GetCellStyle("F4",0).IndexOf("theme=\"7\"")>=0) ?1:2);
                list_Answer[27].result  = ((GetCellStyle("F5",0).IndexOf("theme=\"7\"")>=0) ?1:2);
                list_Answer[28].result  = ((GetCellStyle("F6",0).IndexOf("theme=\"7\"")>=0) ?1:2);
                list_Answer[29].result  = ((GetCellStyle("F7",0).IndexOf("theme=\"7\"")>=0) ?1:2);
            }


            // Same lookup for the sheet named _0028; loading it replaces the sheet that the checks
            // above read.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "_0028")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length>0)
            {
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("/xl/", "")); 
               
                // 数据筛选-验证是否应用文本筛选颜色
                list_Answer[30].result = 1;
                // Item 30 starts as a pass and turns to 2 at the first row from 2 to 21 whose F
                // cell has neither the rgb value in GetCellStyle(...,0) nor theme 7 in
                // GetCellStyle(...,1); for example, if F2 to F4 match and F5 has neither, the
                // result is 2 and rows 6 to 21 are not read.
                for (var i = 2; i <= 21; i++)
                {
                    if (GetCellStyle("F" + i.ToString(), 0).IndexOf("rgb=\"FFFF0000\"") < 0 && GetCellStyle("F" + i.ToString(), 1).IndexOf("theme=\"7\"") < 0 )
                    {
                        list_Answer[30].result = 2;
                        break;
                    }
                }

                // 数据筛选
                list_Answer[31].result = 1;
                // Same rule as item 30, applied to column B for item 31 and below to column C for
                // item 32.
                for (var i = 2; i <= 21; i++)
                {
                    if (GetCellStyle("B" + i.ToString(), 0).IndexOf("rgb=\"FFFF0000\"") < 0 && GetCellStyle("B" + i.ToString(), 1).IndexOf("theme=\"7\"") < 0 )
                    {
                        list_Answer[31].result = 2;
                        break;
                    }
                }

                // 数据筛选 任意颜色填充
                list_Answer[32].result = 1;
                for (var i = 2; i <= 21; i++)
                {
                    if (GetCellStyle("C" + i.ToString(), 0).IndexOf("rgb=\"FFFF0000\"") < 0 && GetCellStyle("C" + i.ToString(), 1).IndexOf("theme=\"7\"") < 0 )
                    {
                        list_Answer[32].result = 2;
                        break;
                    }
                }
                // Prefix matches, so a cell with more text after the expected word still passes.
                list_Answer[33].result = ((GetCellText("H2").IndexOf("生物") == 0) ?1:2);
                list_Answer[34].result = ((GetCellText("H3").IndexOf("01") == 0) ?1:2);
                list_Answer[35].result = ((GetCellText("F3").IndexOf("Himalaya micron") == 0) ?1:2);

                list_Answer[36].result = ((GetCellText("H6").IndexOf("其他原厂") == 0) ?1:2);
                list_Answer[37].result = ((GetCellText("H8").IndexOf("エムエー") == 0) ?1:2);
                list_Answer[38].result = ((GetCellText("H9").IndexOf("研究用") == 0) ?1:2);
                list_Answer[39].result = ((GetCellText("H10").IndexOf("京都週末") == 0) ?1:2);

                var formattings = GetConditionalFormatting("J11",0);
                // Each entry that does not match sets items 40 to 42 to 2, and the first full
                // match sets them to 1 and stops, so the outcome is 1 if any entry matches; an
                // empty list leaves the items untouched.
                foreach (var formatting in formattings)
                {
                    // The entries are matched as raw XML text, which is why the formula is
                    // searched with &lt;&gt; rather than <>.
                    if (formatting.IndexOf("<conditionalFormatting") >= 0 && formatting.IndexOf("sqref=\"J12\"") >= 0 && formatting.IndexOf("type=\"expression\"") >= 0 && formatting.IndexOf("<formula>J12&lt;&gt;SUM(J4:J11)</formula>") >= 0)
                    {
                        list_Answer[40].result = 1;
                        list_Answer[41].result = 1;
                        list_Answer[42].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[40].result = 2;
                        list_Answer[41].result = 2;
                        list_Answer[42].result = 2;
                    }
                }

                foreach (var formatting in formattings)
                {
                    // Second pass over the same list for items 43 to 45; the formula only has to
                    // start with NOT(ISERROR(SEARCH( and contain ,E13))), so any search text
                    // between the two passes.
                    if (formatting.IndexOf("<conditionalFormatting") >= 0 && formatting.IndexOf("sqref=\"E13\"") >= 0 && formatting.IndexOf("type=\"expression\"") >= 0
                        && formatting.IndexOf("<formula>NOT(ISERROR(SEARCH(") >= 0 && formatting.IndexOf(",E13)))") >= 0)
                    {
                        list_Answer[43].result = 1;
                        list_Answer[44].result = 1;
                        list_Answer[45].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[43].result = 2;
                        list_Answer[44].result = 2;
                        list_Answer[45].result = 2;
                    }
                }
              
                // Keeping TableStyleLight15 counts as a fail, and any other returned value counts
                // as a pass.
                if (GetTableStyle() == "TableStyleLight15")        // 删除 表格样式
                    list_Answer[46].result = 2;
                else
                    list_Answer[46].result = 1;
             }

            // Item 48 is judged from the entry's Target path during this lookup, so it is set only
            // when an entry named _0042 exists and needs no loaded sheet.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "_0042")
                {
                    nowTarget = l_workbook[i].Target;   
                    if(l_workbook[i].Target.IndexOf("pivotCache/pivotCacheDefinition7.xml") >= 0)
                    {
                        list_Answer[48].result = 1;       // 数据透视表 数据源
                    }
                    else
                    {
                        list_Answer[48].result = 2;
                    }

                    break;
                }
            }
            if (nowTarget.Length>0)
            {
                xDoc.Load(Common.xmlBasePath + @"/xl/" + nowTarget.Replace("/xl/", ""));
                // The tab colour must equal FF0070C0 exactly, since string == is a case-sensitive
                // comparison.
                if (GetSheetLabelColor() == "FF0070C0")
                    list_Answer[47].result = 1;               // 标签颜色
                else
                    list_Answer[47].result = 2;

                // A containment test: the pivot table reference passes when it includes the
                // absolute range anywhere, so a reference with other text around it still gives 1.
                if (GetPivotTableReference().IndexOf("$A$60:$AC$1000") >= 0)
                {
                    list_Answer[49].result = 1;             // 数据透视表 范围
                }
                else
                {
                    list_Answer[49].result = 2;
                }


            }
        
        }
    }
}
