/*
 * Grades one Word document by loading its main document part into the shared xDoc and writing 1
 * (pass) or 2 (fail) into each slot of the shared list_Answer. Each check calls a helper of this
 * class and compares its string result with an expected literal or searches it for a substring.
 * For the style and paragraph-format checks, a "0" from the helper means fail and any other value
 * means pass.
 */
using System;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg7()
        {
            // Clears l_Result first so nothing from an earlier call is left in it.
            l_Result.Clear();
            string page8Info;
            // word\document.xml is the standard main-part path inside an unpacked Open XML
            // package, so WordBasePath must point at such a folder.
            xDoc.Load(WordBasePath + "\\word\\document.xml");
            // Passes whenever "***" appears anywhere in the returned page info.
            list_Answer[0].result = GetPageInfoInSection(1, 1).IndexOf("***") >= 0 ? 1 : 2;
            // The margins arrive as one '|'-separated string, and five parts are read, so a result
            // with fewer parts throws IndexOutOfRangeException.
            string[] result = GetPageMargin().Split('|');
            list_Answer[1].result = result[0] == "2" && result[1] == "4.5" && result[2] == "2" && result[3] == "4.5"
                && result[4] == "4.5" ? 1 : 2;//页面设置
            list_Answer[2].result = GetsdtContentCode() == "CAC00717Y69YY77YYLAC" ? 1 : 2;//内容控件正确
            // Any value other than "0" counts as a pass, so only the "0" result fails.
            list_Answer[5].result = GetRunTextStyle("考 点 窗 口 对 学 生 证 件 核 查 流 程", "标题") == "0" ? 2 : 1;
            list_Answer[6].result = GetRunTextStyle("4. 2021年普通高等学校招生全国统一考试考 生进出考点的规定", "正文文本 21") == "0" ? 2 : 1;
            list_Answer[7].result = GetRunTextStyle("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "正文文本 21") == "0" ? 2 : 1;
            list_Answer[8].result = GetRunTextStyle("② 工作人员验证考生有效证件，提醒考生收起准考证，清点考生人数。", "正文文本 21") == "0" ? 2 : 1;
            list_Answer[9].result = GetRunTextStyle("（1）考生身份证（二代身份证、临时身份证）", "无间隔") == "0" ? 2 : 1;
            list_Answer[10].result = GetRunTextStyle("（2）户口簿。如果上述有效证件均没有带，可持户口簿到公安机关开具身份证明。", "无间隔") == "0" ? 2 : 1;
            // The slot passes only if none of the three checks returns "0"; because ||
            // short-circuits, the later calls are skipped once one of them fails.
            list_Answer[11].result = JugeTextParagraphFormat("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "特殊格式", "悬挂缩进", 0) == "0" ||
                                     JugeTextParagraphFormat("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "基本段落", "首行缩进", 0) == "0" ||
                                     JugeTextParagraphFormat("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "样式格式", "", 0) == "0" ? 2 : 1;
            // page8Info is reused to hold the paragraph text for each of the next checks.
            page8Info =  "② 工作人员验证考生有效证件，提醒考生收起准考证，清点考生人数。";
            list_Answer[12].result = JugeTextParagraphFormat(page8Info, "特殊格式", "悬挂缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "基本段落", "首行缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "样式格式", "", 0) == "0" ? 2 : 1;
            page8Info =  "（1）考生身份证（二代身份证、临时身份证）";
            list_Answer[13].result = JugeTextParagraphFormat(page8Info, "特殊格式", "悬挂缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "基本段落", "首行缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "样式格式", "", 0) == "0" ? 2 : 1;
            page8Info = "（2）户口簿。如果上述有效证件均没有带，可持户口簿到公安机关开具身份证明。";
            list_Answer[14].result = JugeTextParagraphFormat(page8Info, "特殊格式", "悬挂缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "基本段落", "首行缩进", 0) == "0" ||
                                    JugeTextParagraphFormat(page8Info, "样式格式", "", 0) == "0" ? 2 : 1;
            list_Answer[15].result = JugeTextParagraphFormat("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "首行缩进", "11.7磅", 0) == "0" ||
                                    JugeTextParagraphFormat("① 考试当日，考生凭准考证、身份证等有效证件，有序进入考点。", "段前", "正文文本 21", 0) == "0" ? 2 : 1;
            list_Answer[16].result = JugeTextParagraphFormat("② 工作人员验证考生有效证件，提醒考生收起准考证，清点考生人数。", "大纲级别", "1级", 0) == "0" ? 2 : 1;
            list_Answer[17].result = GetTableAttribute(0, "对齐方式") == "1级" ? 1 : 2;//表格位置设置
            // Cell text must match the literal exactly, not merely contain it.
            list_Answer[18].result = GetTableCellText(0, 0, 0, 0) == "考生带入考点的物品" ? 1 : 2;//表格内容设置
            list_Answer[19].result = GetTableCellText(0, 3, 1, 0) == "（2）户口簿。如果上述有效证件均没有带，可持户口簿到公安机关开具身份证明。" ? 1 : 2;//表格内容设置
            list_Answer[20].result = GetTableCellText(0, 4, 1, 0) == "有效期内的二代（临时）身份证" ? 1 : 2;//表格内容设置

           // All four footer lookups must hold, and the second one requires the text to be absent.
           list_Answer[3].result = GetFooterConnents(1, 6).IndexOf("综合基地") >= 0 && GetFooterConnents(1, 7).IndexOf("示例考试中心") < 0 &&
                                    GetFooterConnents(1, 6).IndexOf("示例考试中心") >= 0 && GetFooterConnents(1, 7).IndexOf("综合基地") >= 0 ? 1 : 2;
            list_Answer[4].result = GetHeaderConnents(1, 4).IndexOf("考 点 窗 口 对 学 生 证 件 核 查 流 程") >= 0 ? 1 : 2;
            // Any theme value other than "2", including an empty string, passes.
            list_Answer[21].result = GetTheme() != "2" ? 1 : 2;

        }
    }
}
