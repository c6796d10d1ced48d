/*
 * Grades one workbook by finding the April, March and May assessment sheets by name in l_workbook,
 * loading each into xDoc in turn, and scoring fixed cells against expected text and style. Each
 * check writes 1 for a match or 2 for a miss into a fixed list_Answer slot: 0–3 for April, 4–7 for
 * March, and 8–21 for May. nowTarget, xDoc and st_convert are shared across all three sheets. A
 * missing sheet adds an error to l_Result and leaves its slots unwritten.
 */
using System;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// list_Answer must already hold at least 22 entries, since slots up to index 21 are
        /// written by position.
        /// </summary>
        public static void Juge3()
        {
            string st_convert="";
            nowTarget = "";
            // Takes the first sheet whose name matches exactly; if none matches, nowTarget stays
            // empty.
            for (int i = 0; i < l_workbook.Count; i++)//找到第二小问的target位置
            {
                if (l_workbook[i].name == "4月份考核表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0)
            {
                l_Result.Add("E第二小问异常！");
            }
            else
            {
                // Target is relative to the package's xl folder inside the extraction folder.
                xDoc.Load(Common.xmlBasePath + "\\xl\\" + nowTarget);
                // Title checks are exact string comparisons, so any extra space or different
                // wording scores 2.
                list_Answer[0].result = GetCellText("B3") == "设备维修及问题处理记录" ? 1 : 2;//3小问
                list_Answer[1].result = GetCellText("B42") == "重点设备点检标准" ? 1 : 2;//4小问
                list_Answer[2].result = GetCellText("A70") == "备注" ? 1 : 2;//5小问
                // Checks B2 through B21; the first failing cell ends the loop and fails the whole
                // answer.
                for (int i = 2; i < 22; i++)//第6小问样式检查
                {
                    try
                    {
                        // The second '|'-separated field must be "1": "x|1" passes, "x|0" fails.
                        string[] ss = GetCellStyle("B" + i.ToString(), 0).Split('|');
                        if (ss[1] != "1")
                        {
                            st_convert = "F";
                            break;
                        }
                    }
                    catch
                    {
                        // A style string without '|' makes ss[1] throw; this is caught and counted
                        // as a failure instead of stopping the grading.
                        st_convert = "F";
                        break;
                    }
                }
                // st_convert stays empty unless a cell failed, so an all-passing range scores 1.
                list_Answer[3].result = st_convert == "F" ? 2 : 1;
            }

            //第二个sheet
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)//找到第二小问的target位置
            {
                if (l_workbook[i].name == "3月份考核表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0)
            {
                l_Result.Add("E第二小问异常！");
            }
            else
            {
                xDoc.Load(Common.xmlBasePath + "\\xl\\" + nowTarget);
                list_Answer[4].result = GetCellText("B3") == "设备维修及问题处理记录" ? 1 : 2;//7小问
                list_Answer[5].result = GetCellText("B42") == "重点设备点检标准" ? 1 : 2;//8小问
                list_Answer[6].result = GetCellText("A70") == "备注" ? 1 : 2;//9小问
                // Cleared so a failure on the April sheet does not carry into the March score.
                st_convert = "";
                for (int i = 2; i < 22; i++)//第10小问样式检查
                {
                    try
                    {
                        string[] ss = GetCellStyle("B" + i.ToString(), 0).Split('|');
                        if (ss[1] != "1")
                        {
                            st_convert = "F";
                            break;
                        }
                    }
                    catch
                    {
                        st_convert = "F";
                        break;
                    }
                }
                list_Answer[7].result = st_convert == "F" ? 2 : 1;
            }

            //第三个sheet
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)//找到第二小问的target位置
            {
                if (l_workbook[i].name == "5月份考核表")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0)
            {
                l_Result.Add("E第二小问异常！");
                // Unlike the first two sheets, a missing May sheet returns at once, leaving slots
                // 8 to 21 unwritten.
                return;
            }
            xDoc.Load(Common.xmlBasePath + "\\xl\\" + nowTarget);
            list_Answer[8].result = GetCellText("B3") == "设备维修及问题处理记录" ? 1 : 2;//11小问
            list_Answer[9].result = GetCellText("B42") == "重点设备点检标准" ? 1 : 2;//12小问
            list_Answer[10].result = GetCellText("A70") == "备注" ? 1 : 2;//13小问
            st_convert = "";
            for (int i = 2; i < 22; i++)//第14小问样式检查
            {
                try
                {
                    string[] ss = GetCellStyle("B" + i.ToString(), 0).Split('|');
                    if (ss[1] != "1")
                    {
                        st_convert = "F";
                        break;
                    }
                }
                catch
                {
                    st_convert = "F";
                    break;
                }
            }
            list_Answer[11].result = st_convert == "F" ? 2 : 1;
            // xDoc is not reloaded, so these checks read the May sheet again and repeat the tests
            // behind slots 8 to 11.
            list_Answer[12].result = GetCellText("B3") == "设备维修及问题处理记录" ? 1 : 2;//15小问
            list_Answer[13].result = GetCellText("B42") == "重点设备点检标准" ? 1 : 2;//16小问
            list_Answer[14].result = GetCellText("A70") == "备注" ? 1 : 2;//17小问
            for (int i = 2; i < 22; i++)//第18小问样式检查
            {
                try
                {
                    string[] ss = GetCellStyle("B" + i.ToString(), 0).Split('|');
                    if (ss[1] != "1")
                    {
                        st_convert = "F";
                        break;
                    }
                }
                catch
                {
                    st_convert = "F";
                    break;
                }
            }
            list_Answer[15].result = st_convert == "F" ? 2 : 1;
            list_Answer[16].result = GetCellText("G1") == "修改时间" ? 1 : 2;//19小问
            list_Answer[17].result = GetCellText("H1") == "修改人" ? 1 : 2;//20小问
            list_Answer[18].result = GetCellText("I1") == "录入时间" ? 1 : 2;//21小问
            // Reusing st_convert for the expected list also clears any "F" left by the style
            // loops; if every cell matches, it keeps the list text, which is not "F", so the score
            // is 1.
            st_convert = "设备维修及问题处理记录,重点设备点检标准,开机使用巡检记录";
            string[] st_arr = st_convert.Split(',');

            // Row i is compared with st_arr[i - 3], so with three entries A3, A4 and A5 must hold
            // the first, second and third names.
            for (int i = 3; i < 3 + st_arr.Length; i++)
            {
                if (GetCellText("A" + i.ToString()) != st_arr[i - 3])
                {
                    st_convert = "F";
                    break;
                }
            }
            list_Answer[19].result = st_convert == "F" ? 2 : 1;//22小问
            // All three Q cells must match together; one wrong cell scores the answer 2.
            list_Answer[20].result = GetCellText("Q3") == "C" && GetCellText("Q4") == "B" && GetCellText("Q5") == "A" ? 1 : 2;//23小问
            // The same all-or-nothing rule applies over AB3 to AB6.
            list_Answer[21].result = GetCellText("AB3") == "ABC" && GetCellText("AB4") == "CBA" && GetCellText("AB5") == "ABA" && GetCellText("AB6") == "BAB" ? 1 : 2;
        }
    }
}
