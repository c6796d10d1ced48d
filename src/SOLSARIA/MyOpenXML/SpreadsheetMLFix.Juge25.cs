/*
 * Grades a workbook by setting each list_Answer entry to 1 when its check matches and to 2 when it
 * does not. Juge25 finds Sheet1, Sheet2 and Sheet3 in l_workbook by name. Before each sheet's
 * checks it stores that sheet's Target in the shared nowTarget field. The checks then call
 * GetCellText, GetCellStyle and the chart and pivot helpers, none of which takes a sheet argument.
 * A missing Sheet1 returns before any entry is written, a missing Sheet2 only skips entries 30 to
 * 42, and a missing Sheet3 returns with entries 43 to 51 untouched.
 */
using System;
using System.Linq;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// 把Excel当做xml来解析，过程不能用线性，要节点深度搜索
    /// </summary>
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// 获取成绩
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge25()
        {
            // Resetting first means that, when no entry is named Sheet1, the length test below
            // ends the method.
            nowTarget = "";
            // Linear search by exact, case-sensitive name; the first match wins, and break stops a
            // later duplicate from overwriting it.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "Sheet1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            // Returning here leaves every list_Answer entry as it was, so a missing Sheet1 does
            // not write 2 anywhere.
            if (nowTarget.Length == 0) { return; }

            // The token is searched in the Target path string itself, not in any cell.
            list_Answer[0].result = (nowTarget.IndexOf("f78e4e8e830b459a91f15b61bc09f03e") >= 0) ? 1 : 2;//工作表名称Sheet1
            list_Answer[1].result = (GetCellText("D1") == "姓名") ? 1 : 2;
            list_Answer[2].result = (GetCellText("E1") == "基础总分") ? 1 : 2;//E1 基础总分
            list_Answer[3].result = (GetCellText("F1") == "综合能力总分") ? 1 : 2;//F1: 综合能力总分                
            list_Answer[4].result = (GetCellText("J1") == "总分") ? 1 : 2;
            list_Answer[5].result = (GetCellText("K1") == "名次") ? 1 : 2;
            list_Answer[6].result = (GetCellText("M1") == "满分") ? 1 : 2;
            // This is exact string equality, so text such as "120" or "120.0" scores 2.
            list_Answer[7].result = (GetCellText("M2") == "120.00") ? 1 : 2;
            // Both cells must contain the same style token; one matching cell alone still scores
            // 2.
            list_Answer[8].result = (GetCellStyle("E2", 0).Contains("5cc9bdd23e8344f88233ea98e16a8ca9") &&
                                    GetCellStyle("F2", 0).Contains("5cc9bdd23e8344f88233ea98e16a8ca9")) ? 1 : 2;
            // The formula is compared as text, so an equivalent formula such as =SUM(C2,D2:F2)
            // scores 2.
            list_Answer[9] .result = (GetCellText("J2") == "=SUM(C2:F2)") ? 1 : 2;//只能检测公式输入正确性，不能运算
            list_Answer[10].result =(GetCellText("K2") == "=RANK(J2,$J$2:$J$29,0)") ? 1 : 2;//只能检测公式输入正确性，不能运算
            // Entry 11 starts at 1 and drops to 2 on the first failing header cell, so all six
            // cells must pass.
            list_Answer[11].result = 1;
            for (char i = 'A'; i <= 'F'; i++)
            {
                // A char plus a string concatenates, so i + "1" yields "A1", "B1" and so on
                // through "F1".
                if(!GetCellStyle(i + "1",3).Contains("熙{0}{0}熙{1}\"日期"))
                {
                    list_Answer[11].result = 2; break;
                }                
            }
            list_Answer[12].result = (GetCellStyle("M2",3).Contains("47fdd72a5bcc446984a9666c38d0934b") &&
                                      GetCellStyle("M2", 3).Contains("47fdd72a5bcc446984a9666c38d0934b")) ? 1 : 2;
            // GetSheetGridLine returns a string, and only exactly "0" passes.
            list_Answer[13].result = (GetSheetGridLine() == "0")? 1 : 2;//网格线
            list_Answer[14].result =(GetCellText("F10")== "12")? 1 : 2 ;//F10单元格
            list_Answer[15].result = (GetCellStyle("F10", 2).IndexOf("02daa4a8b6fd4ec693ac72a9f673ce88") >= 0) ? 1 : 2;
            list_Answer[16].result =(GetCellStyle("F10", 1).IndexOf("5e419425b6a9462e83c520d2ad281d9c") >= 0 &&
                                    GetCellStyle("I10", 1).IndexOf("5e419425b6a9462e83c520d2ad281d9c") >= 0) ? 1 : 2;//第10行字体颜色
            // Unlike the cell checks, this one takes the row as an int, and only a height of
            // exactly 0 passes.
            list_Answer[17].result = (GetRowHeight(2) == 0) ? 1 : 2;//第2行隐藏
            list_Answer[18].result = (GetCellStyle("D1", 0).Contains("00dae3b646fd41e7b443f5c324d44f91") &&
                                      GetCellStyle("F1", 0).Contains("00dae3b646fd41e7b443f5c324d44f91")) ? 1 : 2;
            list_Answer[19].result = (GetCellText("D1") == "保险费率、地区及赔款统计表") ? 1 : 2;
            list_Answer[20].result =(GetCellText("E1") == "2009") ? 1 : 2 ;
            list_Answer[21].result =(GetCellText("F1") == "2009") ? 1 : 2 ;
            list_Answer[22].result = (GetCellStyle("C2", 0).Contains("00dae3b646fd41e7b443f5c324d44f91") &&
                                      GetCellStyle("D2", 0).Contains("00dae3b646fd41e7b443f5c324d44f91")) ? 1 : 2;
            list_Answer[23].result = (GetCellText("C2") == "地区") ? 1 : 2;
            list_Answer[24].result = (GetCellText("D2") == "保险费率") ? 1 : 2;
            list_Answer[25].result = (GetCellText("E2") == "赔款") ? 1 : 2;
            list_Answer[26].result = (GetCellStyle("A3", 1).IndexOf("fe0b59a275b34682b7008ca6603e9445") >= 0 &&
                                      GetCellStyle("E2", 1).IndexOf("fe0b59a275b34682b7008ca6603e9445") >= 0) ? 1 : 2;//A3、E2字体颜色
            list_Answer[27].result = (GetCellStyle("D3", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0 &&
                                      GetCellStyle("C24", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0) ? 1 : 2;//非零1单元格数值格式
            list_Answer[28].result = (GetCellStyle("D9", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0 &&
                                      GetCellStyle("D10", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0) ? 1 : 2;//非零2单元格数值格式
            list_Answer[29].result = (GetCellStyle("C11", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0 &&
                                      GetCellStyle("C12", 6).IndexOf("fadcec8355384172a70a06cfa31a3819") >= 0) ? 1 : 2;//非零3单元格数值格式
            //图表，数据透视表    
            nowTarget = "";
            // This is the same lookup as for Sheet1, but a missing Sheet2 only skips the block
            // below, so Sheet3 is still graded.
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "Sheet2")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                list_Answer[30].result = (nowTarget.IndexOf("56d2332e423c49e184efce0e03dbed23") >= 0) ? 1 : 2;//工作表名称Sheet2
                list_Answer[31].result = (GetPivotTableInSheet() > 0) ? 1 : 2;//数据透视表
                list_Answer[32].result =(GetPivotTableReference().IndexOf("98615d6e49ba423db07ea8e72baec4d2")>=0 )? 1 : 2 ;//出现数据透视表
                list_Answer[33].result =(GetCellText("Q12") == "求和项:基础总分") ? 1 : 2 ;
                list_Answer[34].result =(GetCellText("R12") == "平均项:基础总分") ? 1 : 2 ;
                list_Answer[35].result =(GetCellText("R34") == "计数项:基础总分") ? 1 : 2 ;
                list_Answer[36].result =(GetCellText("R35") == "综合能力总分汇总") ? 1 : 2 ;//R35 综合能力总分汇总        
                list_Answer[37].result =(GetCellText("H1") == "[0]成绩[汇总]") ? 1 : 2 ;//H1 成绩

                list_Answer[38].result = (GetPivotTableInSheet() >0) ? 1 : 2;
                list_Answer[39].result = (GetChartStyleName() == "style31") ? 1 : 2;//图表样式
                // The chart XML is fetched once and searched for entries 40 and 41. Trim only
                // strips outer whitespace, so the inner markup, including quotes and self-closing
                // tags, must match character for character.
                string s = GetChartTrendLineAndForMula().Trim();
                list_Answer[40].result = (s.Contains("<c:trendlineType val=\"linear\"/>")) ? 1 : 2;//趋势线
                list_Answer[41].result = (s.Contains("<c:dLbls><c:showVal val=\"1\"/></c:dLbls>")) ? 1 : 2;//显示数据
                // s is reused for the axis markup, and both titles must appear as separate <a:t>
                // runs.
                s = GetChartColAxisNames().Trim();
                list_Answer[42].result = (s.Contains("<a:t>序号</a:t>") && s.Contains("<a:t>身份证号</a:t>")) ? 1 : 2;//横坐标轴标题
            }

            // Clearing nowTarget again stops the Sheet2 Target from carrying over when Sheet3 is
            // absent.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "Sheet3")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0) { return; }
            list_Answer[43].result = (nowTarget.IndexOf("858e56c1fc2f4806861789be9f6cf84f") >= 0) ? 1 : 2;//工作表名称Sheet3
            // These checks compare stored text with fixed two-decimal strings, so for F10 "996.00"
            // passes while "996" scores 2.
            list_Answer[44].result =(GetCellText("F10") == "996.00") ? 1 : 2 ;//F10 996.00
            list_Answer[45].result =(GetCellText("C16") == "50000.00") ? 1 : 2 ;//C16 50000.00
            list_Answer[46].result =(GetCellText("C20") == "65.00") ? 1 : 2 ;
            list_Answer[47].result =(GetCellText("E6") == "0.35") ? 1 : 2 ;
            list_Answer[48].result =(GetCellText("I24") == "0.85") ? 1 : 2 ;//I24 0.85
            list_Answer[49].result =(GetCellText("I25") == "100000.00") ? 1 : 2 ;
            // E27 and E28 are also matched as text, so any rounding difference in the stored
            // string, such as "20016.7", scores 2.
            list_Answer[50].result =(GetCellText("E27") == "20016.67") ? 1 : 2;
            list_Answer[51].result = (GetCellText("E28") == "17358.33") ? 1 : 2;  
        }
    }    
}
