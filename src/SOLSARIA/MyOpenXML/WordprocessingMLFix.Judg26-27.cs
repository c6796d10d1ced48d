/*
 * Grades two Word exercises by loading the unzipped document.xml into the shared xDoc and running
 * fixed checks through helper methods defined elsewhere in the partial class. Each check writes 1
 * into a list_Answer slot when the helper output matches an expected string or count, and 2
 * otherwise. Both methods clear l_Result and call ReadSections after loading, before any helper
 * reads the document. Judg26 can also extract a second archive found beside wordFileName and
 * reload xDoc from it for a further set of page and table checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {

        /// <summary>
        /// Fills list_Answer slots 0 to 27 from the main document, and slots 28 to 33 only when the
        /// companion results archive exists and extracts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg26()
        {

            l_Result.Clear();
            xDoc.Load(WordBasePath + "\\word\\document.xml");
            ReadSections();
            // Exact string comparison, so any difference in the helper's formatting or rounding of
            // the centimetre values makes this slot 2.
            list_Answer[0].result = GetPageSizeOrOrient(2) == "宽21.03厘米，高29.62厘米" ? 1 : 2;
            list_Answer[1].result = GetPageMargin() == "上2.54,下2.54,左1.91,右2.54,页眉1.5,页脚1.75" ? 1 : 2;
            // These are substring searches, so the header and footer distances pass wherever they
            // appear in the combined text, in any order.
            list_Answer[2].result = GetPageMarginHeaderFooter().IndexOf("页眉距边界:1.5厘米") >= 0 ? 1 : 2;
            list_Answer[3].result = GetPageMarginHeaderFooter().IndexOf("页脚距边界:1.75厘米") >= 0 ? 1 : 2;


            string headerFooterValue = GetPageMarginHeaderFooter();
            headerFooterValue = GetHeaderConnents(1, 3);
            list_Answer[4].result = headerFooterValue.IndexOf("宋体小五号") >= 0 ? 1 : 2;
            list_Answer[5].result = headerFooterValue.IndexOf("宋体小五号") >= 0 ? 1 : 2;
            list_Answer[6].result = headerFooterValue.IndexOf("倾斜") >= 0 ? 1 : 2;
            list_Answer[7].result = headerFooterValue.IndexOf("奇页页眉") >= 0 ? 1 : 2;
            list_Answer[8].result = headerFooterValue.IndexOf("偶页页眉") >= 0 ? 1 : 2;
            list_Answer[9].result = headerFooterValue.IndexOf("首页页眉") >= 0 ? 1 : 2;

            list_Answer[10].result = GetFooterConnents(1, 6).IndexOf("页脚内容") >= 0 ? 1 : 2;
            list_Answer[11].result = GetFooterConnents(1, 6).IndexOf("页脚格式") >= 0 ? 1 : 2;
            list_Answer[12].result = GetTableProperties(0, 0) == "'表格样式:网格型'" ? 1 : 2;
            // Passes only when the mode-18 texts of columns 1, 2 and 5 in row 1 are all equal and
            // columns 3 and 4 are equal to each other.
            list_Answer[13].result = GetTableCellText2(0, 1, 1, 18) == GetTableCellText2(0, 1, 2, 18) && GetTableCellText2(0, 1, 3, 18) == GetTableCellText2(0, 1, 4, 18) && GetTableCellText2(0, 1, 1, 18) == GetTableCellText2(0, 1, 5, 18) ? 1 : 2;


            // InnerXml includes the markup, so this substring can match inside tag names or
            // attribute values as well as in visible text.
            list_Answer[14].result = xDoc.InnerXml.IndexOf("export table") >= 0 ? 1 : 2;


            list_Answer[15].result = GetTableCellText(0, 3, 6, 0) == "第1行第1列" ? 1 : 2;
            try
            {
                // int.Parse throws on empty or non-numeric cell text, and the catch turns that
                // into a 2 rather than aborting the remaining checks.
                list_Answer[16].result = (int.Parse(GetTableCellText(1, 5, 1, 5)) == 5 && int.Parse(GetTableCellText(1, 0, 0, 5)) == 6) ? 1 : 2;
            }
            catch
            {
                list_Answer[16].result = 2;
            }
            try
            {
                // The && short-circuits, so the two string comparisons run only after the first
                // parse succeeds and equals 6.
                list_Answer[17].result = (int.Parse(GetTableCellText(1, 0, 0, 5)) == 6 && GetTableCellText(1, 0, 0, 0) == "李志" && GetTableCellText(1, 0, 0, 7) == "45") ? 1 : 2;
            }
            catch
            {
                list_Answer[17].result = 2;
            }


            // The helper's literal "null" string, not a C# null, marks a missing cell here.
            list_Answer[18].result = GetTableCellText(1, 5, 2, 1) != "null" ? 1 : 2;
            list_Answer[19].result = (GetTableCellText2(1, 1, 0, 16) == "") ? 1 : 2;
            list_Answer[20].result = (GetTableCellText2(1, 3, 0, 15) == "华文稚秀字体") ? 1 : 2;
            list_Answer[21].result = (GetTableCellText2(1, 5, 0, 17) == "红色加 下划线") ? 1 : 2;

            // The ternary is reversed: the "null" sentinel gives 2 and any other returned text
            // gives 1.
            list_Answer[22].result = JugeTextFormat("3、", "黑体", "楷体_GB2312", 2) == "null" ? 2 : 1;
            list_Answer[23].result = GetTextParagraphFormatAccurate("段落文字格式", 14) == "null" ? 2 : 1;

            //判断文字段落缩进
            list_Answer[24].result = GetTextParagraphFormat("段落文字格式", 6) != "null" && GetTextParagraphFormat("段落文字格式", 6) != "" ? 1 : 2;

            list_Answer[25].result = GetTableCellText(1, 0, 0, 7) == "45" ? 1 : 2;

            //判断文字段落格式
            list_Answer[26].result = GetTextParagraphFormat("树菱进修学校2019", 2) == "右对齐" ? 1 : 2;

            list_Answer[27].result = xDoc.InnerXml.IndexOf("define name") >= 0 ? 1 : 2;

            // Keeps everything up to and including the last backslash. For example, C:\exam\a.docx
            // gives C:\exam\结果文件夹.zip. With no backslash, LastIndexOf returns -1, the prefix is
            // empty and the name is relative.
            string strZipFileName = wordFileName.Substring(0, wordFileName.LastIndexOf('\\') + 1) + "结果文件夹.zip";
            if (System.IO.File.Exists(strZipFileName))
            {
                new Common(strZipFileName, Application.StartupPath);
                // Returning here leaves slots 28 to 33 at whatever values they already held.
                if (!Common.bExtactFile)
                {
                    return;
                }
                // The instance is not kept. The constructor is called only for its effect on the
                // shared static paths.
                new WordprocessingMLFix(strZipFileName);
                // xDoc still holds the first document until it is reloaded from the newly set
                // WordBasePath.
                xDoc.Load(WordBasePath + "\\word\\document.xml");

                // An exact page count, so 14 or 16 pages both give 2.
                list_Answer[28].result = GetDocPages() == 15 ? 1 : 2; //页数判断
                list_Answer[29].result = FindTextInPages(1).IndexOf("页脚：2010211016 XXX") >= 0 ? 1 : 2;
                list_Answer[30].result = FindTextInPages(6).IndexOf("页脚： 第11章 Excel2003提供的编辑功能") >= 0 ? 1 : 2;
                list_Answer[31].result = FindTextInPages(11).IndexOf("页脚： 第16章 Excel2003函数的使用") >= 0 ? 1 : 2;
                // All five row texts of table 10 must match exactly, in rows 1 to 5 of column 2.
                list_Answer[32].result = GetTableCellText(10, 2, 1, 0) == "第11章 Excel2003提供的编辑功能" && GetTableCellText(10, 2, 2, 0) == "2.相对引用" && GetTableCellText(10, 2, 3, 0) == "3.绝对引用" && GetTableCellText(10, 2, 4, 0) == "4.混合引用" && GetTableCellText(10, 2, 5, 0) == "课堂小结与作业" ? 1 : 2;
                list_Answer[33].result = GetTableCellText(28, 2, 1, 0) == "复习考试指导" && GetTableCellText(28, 2, 2, 0) == "1.IF函数" && GetTableCellText(28, 2, 3, 0) == "2.条件求和函数SUMIF" && GetTableCellText(28, 2, 4, 0) == "3.条件计数函数COUNTIF" && GetTableCellText(28, 2, 5, 0) == "4.条件平均数函数AVERAGEIF" ? 1 : 2;


            }
        }

        /// <summary>
        /// Fills list_Answer slots 0 to 43 from the single loaded document. It does no archive
        /// step, so it reads only the initial document.xml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg27()
        {
            l_Result.Clear();
            xDoc.Load(WordBasePath + "\\word\\document.xml");
            ReadSections();
            list_Answer[0].result = GetPageSizeOrOrient(2) == "宽21.03厘米，高29.62厘米" ? 1 : 2;
            list_Answer[1].result = GetPageMargin() == "上2.54,下2.54,左3.17,右3.17,页眉1.5,页脚1.75" ? 1 : 2;
            // Uses the same paragraph lookup with different modes: 6 for the indent amount, 1 for
            // the indent kind and 2 for alignment.
            list_Answer[2].result = GetTextParagraphFormat("根据下面叙述完成Word文章的制作", 6) == "2字符" ? 1 : 2;
            list_Answer[3].result = GetTextParagraphFormat("根据下面叙述完成Word文章的制作", 1) == "首行缩进" ? 1 : 2;
            list_Answer[4].result = 1;
            list_Answer[5].result = GetTextParagraphFormat("根据下面叙述完成Word文章的制作", 2) == "右对齐" ? 1 : 2;
            list_Answer[6].result = GetTextParagraphFormat("一、“咱们工资相同”", 6) == "2字符" ? 1 : 2;
            list_Answer[7].result = GetTextParagraphFormat("一、“咱们工资相同”", 1) == "首行缩进" ? 1 : 2;
            // Passes when the helper finds the text with the requested size and returns anything
            // other than "null".
            list_Answer[8].result = GetRunTextStyle("编辑‘标题1’中的文字：", "三号") == "null" ? 2 : 1;
            list_Answer[9].result = GetTextParagraphFormat("编辑‘标题1’中的文字：", 3).IndexOf("45") >= 0 ? 1 : 2;

            //编辑‘标题2’中的文字：
            list_Answer[10].result = GetRunTextStyle("编辑‘标题2’中的文字：", "三号") == "null" ? 2 : 1;
            //编辑‘标题3’中的文字：
            list_Answer[11].result = GetRunTextStyle("编辑‘标题3’中的文字：", "三号") == "null" ? 2 : 1;
            //编辑‘标题4’中的文字：
            list_Answer[12].result = GetRunTextStyle("编辑‘标题4’中的文字：", "三号") == "null" ? 2 : 1;
            list_Answer[13].result = GetRunTextStyle("（11）周玲结账处理", "三号") == "null" ? 2 : 1;
            list_Answer[14].result = GetRunTextStyle("（14）记账凭证修改及登账", "三号") == "null" ? 2 : 1;
            // Uses the partial-text variant, so the key only needs to occur within the paragraph,
            // and the result must equal the line-spacing description exactly.
            list_Answer[15].result = GetTextParagraphFormatAccurateWithPartText("（1）打开文档WT3.docx", 16) == "设置行距为：固定值28磅" ? 1 : 2;
            list_Answer[16].result = GetTextParagraphFormatAccurateWithPartText("（5）打开文档WT6.docx", 16) == "设置行距为：固定值28磅" ? 1 : 2;
            list_Answer[17].result = GetTextParagraphFormatAccurateWithPartText("（9）打开文档WT10.docx", 16) == "设置行距为：固定值28磅" ? 1 : 2;
            list_Answer[18].result = GetTextParagraphFormatAccurateWithPartText("（13）打开文档WT10.docx", 16) == "设置行距为：固定值28磅" ? 1 : 2;


            // Matches a literal bookmark tag. The double spaces between attributes must appear
            // exactly as written in the helper's output for page 5.
            list_Answer[19].result = FindXmlInPages(5).IndexOf("<w:bookmarkStart  w:name=\"4_2_2_26_3\"  w:id=\"8\"/>") >= 0 ? 1 : 2;

            list_Answer[20].result = GetTableCellText(0, 1, 5, 0).IndexOf("注意事项：") >= 0 ? 1 : 2;
            //2、修改模板文件中提供的质量保证金申请流程的页面设置为：纸张为A4纸，页边距为上下左右各3.17厘米，纸张方向为纵向。
            list_Answer[21].result = GetPageInfoInSection(2, 1).IndexOf("3.17厘米") >= 0 ? 1 : 2;

            // IndexOf == 0 requires the result to start with "45", which is stricter than the >= 0
            // test at 116.
            list_Answer[22].result = GetTextParagraphFormat("<w:bookmarkStart  w:name=\"4_2_2_26_3\"  w:id=\"8\"/>", 3).IndexOf("45") == 0 ? 1 : 2;
            list_Answer[23].result = GetTableCellCount(0) == 8 ? 1 : 2;
            list_Answer[24].result = GetTableCellText2(0, 7, 1, 18) == "壹佰伍拾捌万陆仟陆佰陆拾壹元整" ? 1 : 2;
            list_Answer[25].result = GetTableCellText(0, 1, 0, 0) == "2.建筑施工企业名称:" && GetTableCellText(0, 1, 1, 0) == "3.建设项目（标段）名称:" ? 1 : 2;
            list_Answer[26].result = GetTableCellText(0, 4, 0, 0) == "4.施工合同造价:" && GetTableCellText(0, 4, 1, 0) == "5.施工合同工期：(月)(2018 年11月——2018年11月 20 日)" ? 1 : 2;
            // Fails for the "null" sentinel or the one theme-style string with its leading space,
            // and passes for any other style value.
            list_Answer[27].result = GetTableStyle(0) == "null" || GetTableStyle(0) == " '表格样式:主题样式 1'" ? 2 : 1;


            list_Answer[28].result = GetTableCellText(0, 4, 4, 7) == "45" ? 1 : 2;

            // Uses InnerText, so only visible text is searched here, unlike the InnerXml checks in
            // Judg26.
            list_Answer[29].result = (xDoc.InnerText.IndexOf("编辑‘标题1’中的文字：") >= 0
                && GetParagraphStyleId("三号") > 0) ? 1 : 2;
            list_Answer[30].result = FindXmlInPages(0).IndexOf("（11）周玲结账处理") >= 0 ? 1 : 2;
            // Both conditions must hold, and the tab check compares the helper's exact wording
            // "tabs positon 8.3".
            list_Answer[31].result = FindXmlInPages(0).IndexOf("（11）周玲结账处理") >= 0 && GetTextParagraphFormat("（11）周玲结账处理", 1) == "tabs positon 8.3" ? 1 : 2;
            list_Answer[32].result = GetTextParagraphFormat("（11）周玲结账处理", 4) == "left position 8.3" ? 1 : 2;
            list_Answer[33].result = GetHeaderConnents(1, 11).IndexOf("考试须知") >= 0 ? 1 : 2;
            list_Answer[34].result = GetTextParagraphFormat("考试须知", 3).IndexOf("45") == 0 ? 1 : 2;
            //页脚文字：护你好
            list_Answer[35].result = GetFooterConnents(1, 6).IndexOf("护你好") >= 0 ? 1 : 2;
            //字体：：楷体_GB2312
            list_Answer[36].result = GetFooterConnents(1, 6).IndexOf("楷体_GB2312") >= 0 ? 1 : 2;

            //本试卷水印文字内容为：绝密启封并使用完毕前
            list_Answer[37].result = (GetWaterMark().IndexOf("绝密启封并使用完毕前") == 0) ? 1 : 2;
            // Each GetWaterMark2 mode selects a different watermark property, and each check is a
            // substring search on that property's text.
            list_Answer[38].result = GetWaterMark2(3).IndexOf("null") >= 0 ? 1 : 2;
            list_Answer[39].result = GetWaterMark2(3).IndexOf("36") >= 0 ? 1 : 2;
            list_Answer[40].result = GetWaterMark2(2).IndexOf("Angsana New") >= 0 ? 1 : 2;
            list_Answer[41].result = GetWaterMark().IndexOf("半透明的") >= 0 ? 1 : 2;
            list_Answer[42].result = GetWaterMark2(4).IndexOf("95332286") >= 0 ? 1 : 2;
            // Reads the table style through the cell-text helper in mode 19 and compares it with
            // the quoted style string used at 35.
            list_Answer[43].result = GetTableCellText2(0, 1, 1, 19) == "'表格样式:网格型'" ? 1 : 2;
        }

    }
}
