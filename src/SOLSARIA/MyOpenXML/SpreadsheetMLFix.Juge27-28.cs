/*
 * Juge27 and Juge28 grade a workbook check by check, writing into numbered entries of the shared
 * static list_Answer: 1 when a check holds and 2 when it does not. Each method works in groups. A
 * loop finds the entry in l_workbook whose name equals a looked-up string and copies its Target
 * into the shared static nowTarget. The group's checks run only when nowTarget is non-empty
 * afterwards. The checks read cell text, formulas, styles, sizes, page setup, charts, tables and
 * pivot tables through helpers of the partial class, and compare them against strings from
 * LookupStrings.StringTable. Juge27 writes up to index 39 and Juge28 up to index 40, so
 * list_Answer must already hold at least 40 and 41 entries.
 */
using System;
using System.Collections.Generic;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        #region Juge27
        /// <summary>
        /// NoInlining tells the JIT never to inline this method, so Juge27 always runs as its own
        /// call frame; Juge28 carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge27()
        {

            // Item 0 starts at 2 and becomes 1 only when the search below finds the sheet, so a
            // missing sheet still leaves a definite result.
            list_Answer[0].result = 2;
            // nowTarget is shared static state; clearing it first makes the length test after the
            // loop reflect only this search.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                // Names are compared with string.Equals, which is ordinal and case-sensitive; the
                // break keeps the first matching entry when two share a name.
                if (l_workbook[i].name.Equals(LookupStrings.StringTable.rJoPLonb8A(59996)))
                {
                    // If the matched entry's Target is itself empty, the length test after the
                    // loop treats the sheet as absent even though item 0 is already 1.
                    nowTarget = l_workbook[i].Target;
                    list_Answer[0].result = 1;
                    break;
                }
            }

            // When no sheet was found, items 1 to 28 keep whatever values they had. Most items
            // here compare one cell's text with an expected string. Items 17 to 19 also need
            // GetCellFormula to return non-empty, and && skips the text read when it is empty.
            // Item 27 inverts the usual mapping: it is 2 when the column 4 width text contains the
            // looked-up string, and 1 otherwise.
            if (nowTarget.Length != 0)
            {
                //编号
                list_Answer[1].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(44212)).Equals(LookupStrings.StringTable.rJoPLonb8A(60012))) ? 1 : 2;

                //第一次购货日期
                list_Answer[2].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(44662)).Equals(LookupStrings.StringTable.rJoPLonb8A(60024))) ? 1 : 2;

                //平均数量
                list_Answer[3].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(43828)).Equals(LookupStrings.StringTable.rJoPLonb8A(60036))) ? 1 : 2;

                //工号默认标红
                list_Answer[4].result = (HasNodeContaining(LookupStrings.StringTable.rJoPLonb8A(60046))) ? 1 : 2;

                //日期默认标红
                list_Answer[5].result = (HasNodeContaining(LookupStrings.StringTable.rJoPLonb8A(60046))) ? 1 : 2;

                //序列号默认标红
                list_Answer[6].result = (HasNodeContaining(LookupStrings.StringTable.rJoPLonb8A(60046))) ? 1 : 2;

                //数据有效性
                List<string> allText = GetConditionalFormatting(LookupStrings.StringTable.rJoPLonb8A(60088), 0);
                // Each entry that lacks the substring sets item 7 to 2, and the first entry
                // containing it sets 1 and stops. So the result is 1 exactly when some entry
                // matches. For example, with three entries and a match in the second, item 7 goes
                // 2, then 1, then break. An empty list leaves item 7 at its earlier value.
                for (int i = 0; i < allText.Count; i++)
                {
                    // IndexOf with a string argument compares under the current culture, unlike
                    // the ordinal Equals used for names; >= 0 means the substring appears anywhere
                    // in the entry.
                    if (allText[i].IndexOf(LookupStrings.StringTable.rJoPLonb8A(60104)) >= 0)
                    {
                        list_Answer[7].result = 1;
                        break;
                    }
                    else
                    {
                        list_Answer[7].result = 2;
                    }
                }

                //工作表
                list_Answer[8].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(42382)).Equals(LookupStrings.StringTable.rJoPLonb8A(60126))) ? 1 : 2;

                //时间标题
                list_Answer[9].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60142)).Equals(LookupStrings.StringTable.rJoPLonb8A(60152))) ? 1 : 2;

                //编号标题
                list_Answer[10].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(50132)).Equals(LookupStrings.StringTable.rJoPLonb8A(60168))) ? 1 : 2;

                //公式第一项
                list_Answer[11].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60184)).Equals(LookupStrings.StringTable.rJoPLonb8A(60194))) ? 1 : 2;

                //公式第二项
                list_Answer[12].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60210)).Equals(LookupStrings.StringTable.rJoPLonb8A(60220))) ? 1 : 2;

                //提示句标题
                list_Answer[13].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(44770)).Equals(LookupStrings.StringTable.rJoPLonb8A(60236))) ? 1 : 2;

                //提示句
                list_Answer[14].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(54472)).Equals(LookupStrings.StringTable.rJoPLonb8A(60246))) ? 1 : 2;

                //CONCATENATE
                list_Answer[15].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60256)).Equals(LookupStrings.StringTable.rJoPLonb8A(60266))) ? 1 : 2;

                //LEN
                list_Answer[16].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(44204)).Equals(LookupStrings.StringTable.rJoPLonb8A(60276))) ? 1 : 2;

                //SUMIF
                list_Answer[17].result = (GetCellFormula(LookupStrings.StringTable.rJoPLonb8A(54398)) != "" && GetCellText(LookupStrings.StringTable.rJoPLonb8A(54398)).Equals(LookupStrings.StringTable.rJoPLonb8A(60288))) ? 1 : 2;

                //sumif D
                list_Answer[18].result = (GetCellFormula(LookupStrings.StringTable.rJoPLonb8A(60298)) != "" && GetCellText(LookupStrings.StringTable.rJoPLonb8A(60298)).Equals(LookupStrings.StringTable.rJoPLonb8A(60308))) ? 1 : 2;

                //sumif E
                list_Answer[19].result = (GetCellFormula(LookupStrings.StringTable.rJoPLonb8A(60316)) != "" && GetCellText(LookupStrings.StringTable.rJoPLonb8A(60316)).Equals(LookupStrings.StringTable.rJoPLonb8A(60308))) ? 1 : 2;

                // The try covers both the GetConditionalFormatting call and the loop; any
                // exception from either sets items 20 and 21 to 2 together.
                try
                {
                    //条件格式
                    allText = GetConditionalFormatting(LookupStrings.StringTable.rJoPLonb8A(60326), 1);
                    // Items 20 and 21 always receive the same value: 1 if any entry contains the
                    // substring, otherwise 2. With an empty list neither changes.
                    for (int i = 0; i < allText.Count; i++)
                    {
                        if (allText[i].IndexOf(LookupStrings.StringTable.rJoPLonb8A(48352)) >= 0)
                        {
                            list_Answer[20].result = 1;
                            list_Answer[21].result = 1;
                            break;
                        }
                        else
                        {
                            list_Answer[20].result = 2;
                            list_Answer[21].result = 2;
                        }
                    }
                }
                catch { list_Answer[20].result = 2; list_Answer[21].result = 2; }

                //单元格注释
                list_Answer[22].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(44220)).Equals(LookupStrings.StringTable.rJoPLonb8A(60342))) ? 1 : 2;

                //数据
                list_Answer[23].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(48850)).Equals(LookupStrings.StringTable.rJoPLonb8A(60354))) ? 1 : 2;

                //折线图数据1
                list_Answer[24].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60364)).Equals(LookupStrings.StringTable.rJoPLonb8A(60374))) ? 1 : 2;

                //折线图数据2
                list_Answer[25].result = (GetCellText(LookupStrings.StringTable.rJoPLonb8A(60384)).Equals(LookupStrings.StringTable.rJoPLonb8A(60394))) ? 1 : 2;

                //表格格式
                list_Answer[26].result = (GetTableStyle().Equals(LookupStrings.StringTable.rJoPLonb8A(60404))) ? 1 : 2;

                //根据标题自适应宽度
                list_Answer[27].result = GetColWidth(4).IndexOf(LookupStrings.StringTable.rJoPLonb8A(60442)) >= 0 ? 2 : 1;

                //数组
                list_Answer[28].result = 1;

            }



            //所需参赛选手文件夹
            list_Answer[29].result = 2;
            // Clearing nowTarget again keeps the first sheet's target from carrying into this
            // group, so items 30 to 39 depend only on whether this second name is found.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name.Equals(LookupStrings.StringTable.rJoPLonb8A(60454)))
                {
                    nowTarget = l_workbook[i].Target;
                    list_Answer[29].result = 1;
                    break;
                }
            }


            // Item 29 records whether the sheet exists, while items 30 to 39 are set only inside
            // this block and keep earlier values when it is absent. Item 38 needs both substrings
            // in the chart text, and && skips the second GetChartText call when the first
            // substring is missing.
            if (nowTarget.Length != 0)
            {
                //最后更新时间
                list_Answer[30].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58138)).Equals(LookupStrings.StringTable.rJoPLonb8A(60246)) ? 1 : 2;

                //标签颜色
                list_Answer[31].result = GetSheetLabelColor().Equals(LookupStrings.StringTable.rJoPLonb8A(49526)) ? 1 : 2;

                //序号标题
                list_Answer[32].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42382)).Equals(LookupStrings.StringTable.rJoPLonb8A(60474)) ? 1 : 2;

                //姓名标题
                list_Answer[33].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(54426)).Equals(LookupStrings.StringTable.rJoPLonb8A(60482)) ? 1 : 2;

                //性别标题
                list_Answer[34].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(49802)).Equals(LookupStrings.StringTable.rJoPLonb8A(19998)) ? 1 : 2;

                //籍贯标题
                list_Answer[35].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48748)).Equals(LookupStrings.StringTable.rJoPLonb8A(60490)) ? 1 : 2;

                //部门标题
                list_Answer[36].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51438)).Equals(LookupStrings.StringTable.rJoPLonb8A(60502)) ? 1 : 2;

                //图表样式
                list_Answer[37].result = GetChartStyleName().Equals(LookupStrings.StringTable.rJoPLonb8A(12612)) ? 1 : 2;

                //漏斗图绘制位置
                list_Answer[38].result = GetChartText().IndexOf(LookupStrings.StringTable.rJoPLonb8A(60516)) >= 0 && GetChartText().IndexOf(LookupStrings.StringTable.rJoPLonb8A(60538)) >= 0 ? 1 : 2;

                //漏斗图数据系列名称
                list_Answer[39].result = GetChartText().IndexOf(LookupStrings.StringTable.rJoPLonb8A(60560)) >= 0 ? 1 : 2;
            }

        }


        #endregion

        #region Juge28
        /// <summary>
        /// NoInlining keeps Juge28 from being inlined by the JIT, matching Juge27.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge28()
        {


            // Unlike the other searches, this one records no result, so a missing sheet shows only
            // as items 0 to 25 keeping their earlier values.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name.Equals(LookupStrings.StringTable.rJoPLonb8A(60582)))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }

            // Row 1 must be exactly 28.5. Columns 1 and 4 pass when the parsed width lies in the
            // closed range 9 to 14: for example "9" and "14" pass, while "8.43" and "14.5" fail.
            // GetColWidth is called twice per check, and each call is parsed with float.Parse,
            // which uses the current culture.
            if (nowTarget.Length != 0)
            {
                //标题行
                list_Answer[0].result = GetRowHeight(1) == 28.5 ? 1 : 2;

                //数据部分行高

                list_Answer[1].result = 1;
                // The loop covers 32 rows, 2 through 33 inclusive, and accepts a row whose height
                // is 0 or exactly 14.25; item 1 starts at 1 above and only a failing row changes
                // it.
                for (int i = 2; i <= 33; i++)
                {
                    // Any row with another height marks the item wrong and stops the scan.
                    if (!(GetRowHeight(i) == 0 || GetRowHeight(i) == 14.25))
                    {
                        list_Answer[1].result = 2;
                        break;
                    }
                }

                //A列宽度
                list_Answer[2].result = float.Parse(GetColWidth(1)) >= 9 && float.Parse(GetColWidth(1)) <= 14 ? 1 : 2;

                //D列宽度
                list_Answer[3].result = float.Parse(GetColWidth(4)) >= 9 && float.Parse(GetColWidth(4)) <= 14 ? 1 : 2;

                //标题行字体
                string[] styleParts = GetCellStyle(LookupStrings.StringTable.rJoPLonb8A(44196), 2).Split(new char[] { '|' });
                // The mode 2 style text is split on '|'. Field 0 must differ from one looked-up
                // string for item 4, and field 1 must equal another for item 5; both items reuse
                // this one split.
                list_Answer[4].result = (!styleParts[0].Equals(LookupStrings.StringTable.rJoPLonb8A(19956))) ? 1 : 2;

                //标题行字号
                list_Answer[5].result = (styleParts[1].Equals(LookupStrings.StringTable.rJoPLonb8A(51796))) ? 1 : 2;

                //居中
                list_Answer[6].result = 1;
                // Item 6 checks 13 columns, A to M, by 32 rows, which is 416 cells, for a
                // substring in the mode 1 style text. The break leaves only the row loop, so the
                // remaining columns are still read, but nothing sets the item back to 1 once it is
                // 2.
                for (char c = 'A'; c <= 'M'; c++)
                {
                    for (int i = 2; i <= 33; i++)
                    {
                        // c + i.ToString() joins a char and a string, giving a cell reference such
                        // as "C17".
                        if (GetCellStyle(c + i.ToString(), 1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(50964)) < 0)
                        {
                            list_Answer[6].result = 2;
                            break;
                        }
                    }
                }

                //表格格式
                list_Answer[7].result = GetTableStyle().Equals(LookupStrings.StringTable.rJoPLonb8A(60596)) ? 1 : 2;

                //页面纸张大小
                list_Answer[8].result = GetPageSize().IndexOf(LookupStrings.StringTable.rJoPLonb8A(60636)) >= 0 ? 1 : 2;

                //页面纸张方向
                list_Answer[9].result = GetPageSize().IndexOf(LookupStrings.StringTable.rJoPLonb8A(60642)) >= 0 ? 1 : 2;

                //页脚
                list_Answer[10].result = GetPageInfo(1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(60664)) >= 0 ? 1 : 2;

                //页脚居中
                list_Answer[11].result = GetPageInfo(1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(16266)) >= 0 ? 1 : 2;

                //打印居中
                list_Answer[12].result = GetPageInfo(2).Equals(LookupStrings.StringTable.rJoPLonb8A(19998)) ? 1 : 2;



                //数字转换

                int shuzhuanghuan = 0;
                for (char c = 'B'; c <= 'I'; c++)
                {
                    for (int i = 3; i <= 33; i++)
                    {
                        // The empty string in c + "" + i forces string concatenation; c + i alone
                        // would add the char code and the int, for example 'B' + 3 = 69.
                        if (GetCellText(c + "" + i).Equals(LookupStrings.StringTable.rJoPLonb8A(21964)))
                        {
                            shuzhuanghuan++;
                        }
                    }
                }

                // Item 13 is 1 only for exactly 21 matches; both 20 and 22 give 2.
                list_Answer[13].result = shuzhuanghuan == 21 ? 1 : 2;


                //命名单元格格式
                list_Answer[14].result = 1;
                // Rows 3 to 33 of one column are checked with style mode 0, using field 1 of the
                // split result. A style string with no '|' makes styleParts[1] throw; the catch treats
                // that as wrong and stops the scan.
                for (int i = 3; i <= 33; i++)
                {
                    try
                    {
                        styleParts = GetCellStyle(LookupStrings.StringTable.rJoPLonb8A(42734) + i.ToString(), 0).Split(new char[] { '|' });
                        // Item 14 starts at 1, and the first row whose field 1 differs from the
                        // expected string stops the scan with 2.
                        if (!styleParts[1].Equals(LookupStrings.StringTable.rJoPLonb8A(60672)))
                        {
                            list_Answer[14].result = 2; break;
                        }
                    }
                    catch
                    {
                        list_Answer[14].result = 2; break;
                    }

                }


                //加密文档
                list_Answer[15].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(60710)).Equals(LookupStrings.StringTable.rJoPLonb8A(60718)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(60726)).Equals(LookupStrings.StringTable.rJoPLonb8A(60736)) ? 1 : 2;


                //excel和XML
                list_Answer[16].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(52932)).Equals(LookupStrings.StringTable.rJoPLonb8A(60744)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(51492)).Equals(LookupStrings.StringTable.rJoPLonb8A(60756)) ? 1 : 2;
                //XML文件合并
                list_Answer[17].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48666)).Equals(LookupStrings.StringTable.rJoPLonb8A(60768)) ? 1 : 2;

                //制作难度
                list_Answer[18].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55882)).Equals(LookupStrings.StringTable.rJoPLonb8A(60778)) ? 1 : 2;

                //实用程度
                list_Answer[19].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55262)).Equals(LookupStrings.StringTable.rJoPLonb8A(60792)) ? 1 : 2;

                //可视化
                list_Answer[20].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55718)).Equals(LookupStrings.StringTable.rJoPLonb8A(60792)) ? 1 : 2;

                //命名
                list_Answer[21].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44220)).Equals(LookupStrings.StringTable.rJoPLonb8A(60804)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(60816)).Equals(LookupStrings.StringTable.rJoPLonb8A(60824)) ? 1 : 2;

                //合计行字体
                list_Answer[22].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48830)).Equals(LookupStrings.StringTable.rJoPLonb8A(60836)) ? 1 : 2;

                //数字的单位文字部分
                list_Answer[23].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(60852)).Equals(LookupStrings.StringTable.rJoPLonb8A(60862)) ? 1 : 2;

                //设置效果
                list_Answer[24].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(53594)).Equals(LookupStrings.StringTable.rJoPLonb8A(60876)) ? 1 : 2;

                //最后称号
                list_Answer[25].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(60892)).Equals(LookupStrings.StringTable.rJoPLonb8A(60902)) ? 1 : 2;



            }

            //样式
            list_Answer[26].result = 2;
            // The target is cleared before this search, so the pivot checks below run only when
            // this sheet is found.
            nowTarget = "";
            // Item 26 starts at 2 and becomes 1 when the sheet is found; the name comparison is
            // ordinal and case-sensitive like the others.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name.Equals(LookupStrings.StringTable.rJoPLonb8A(60916)))
                {
                    nowTarget = l_workbook[i].Target;
                    list_Answer[26].result = 1;
                    break;
                }
            }


            // Item 27 is 1 when GetPivotTableInSheet reports a count above zero. Items 28 to 30
            // compare GetPivotTableFields for indexes 0, 1 and 2, each against its own expected
            // string, and are set only when this sheet was found.
            if (nowTarget.Length != 0)
            {

                //数据透视表
                list_Answer[27].result = GetPivotTableInSheet() > 0 ? 1 : 2;
                list_Answer[28].result = GetPivotTableFields(0).Equals(LookupStrings.StringTable.rJoPLonb8A(60934)) ? 1 : 2;
                list_Answer[29].result = GetPivotTableFields(1).Equals(LookupStrings.StringTable.rJoPLonb8A(60954)) ? 1 : 2;
                list_Answer[30].result = GetPivotTableFields(2).Equals(LookupStrings.StringTable.rJoPLonb8A(60970)) ? 1 : 2;

            }

            // Here no result is recorded for the search; the target is cleared first as above.
            nowTarget = "";
            // The first match wins as in the other searches; items 31 to 40 are set only when a
            // non-empty target results.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name.Equals(LookupStrings.StringTable.rJoPLonb8A(60992)))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }


            // Items 34 and 35 each need three cells to match, and && stops at the first mismatch
            // so later cells of that item are not read. Item 36 compares the chart style name with
            // the same looked-up string as item 37 in Juge27.
            if (nowTarget.Length != 0)
            {
                //第一层标题
                list_Answer[31].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44746)).Equals(LookupStrings.StringTable.rJoPLonb8A(61004)) ? 1 : 2;

                //第二层标题
                list_Answer[32].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42360)).Equals(LookupStrings.StringTable.rJoPLonb8A(61020)) ? 1 : 2;

                //使用一个函数
                list_Answer[33].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44770)).Equals(LookupStrings.StringTable.rJoPLonb8A(61036)) ? 1 : 2;

                //嵌套
                list_Answer[34].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(41920)).Equals(LookupStrings.StringTable.rJoPLonb8A(61052)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(51882)).Equals(LookupStrings.StringTable.rJoPLonb8A(61068)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(49480)).Equals(LookupStrings.StringTable.rJoPLonb8A(61086)) ? 1 : 2;

                //重载函数
                list_Answer[35].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42404)).Equals(LookupStrings.StringTable.rJoPLonb8A(61104)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(44778)).Equals(LookupStrings.StringTable.rJoPLonb8A(61122)) && GetCellText(LookupStrings.StringTable.rJoPLonb8A(44862)).Equals(LookupStrings.StringTable.rJoPLonb8A(61140)) ? 1 : 2;

                //图表样式
                list_Answer[36].result = GetChartStyleName().Equals(LookupStrings.StringTable.rJoPLonb8A(12612)) ? 1 : 2;

                //散点图绘制位置
                list_Answer[37].result = GetDrawingLoc().Equals(LookupStrings.StringTable.rJoPLonb8A(61156)) ? 1 : 2;

                //散点系列
                list_Answer[38].result = GetChartRowAxisNames().Equals(LookupStrings.StringTable.rJoPLonb8A(61172)) ? 1 : 2;

                //图表文
                string type = GetChartText();
                // The chart text is read once into type and reused for items 39 and 40. Each item
                // needs all three of its substrings present; for example, two found out of three
                // gives 2.
                list_Answer[39].result = type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61194)) >= 0 && type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61202)) >= 0 && type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61210)) >= 0 ? 1 : 2;
                //图表文
                list_Answer[40].result = type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61218)) >= 0 && type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61020)) >= 0 && type.IndexOf(LookupStrings.StringTable.rJoPLonb8A(61234)) >= 0 ? 1 : 2;


            }
        }
        #endregion
    }
}
