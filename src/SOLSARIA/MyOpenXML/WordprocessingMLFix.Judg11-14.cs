/*
 * Grades four Word exercises by reading the saved document package and writing a score into
 * list_Answer. Judg11, Judg12, Judg13 and Judg14 each load word/document.xml from under
 * WordBasePath into the shared static xDoc. Each then runs a fixed series of checks through helper
 * readers and stores 1 in an entry's result when its condition holds and 2 when it does not.
 * Judg11, Judg13 and Judg14 then look for a numbered .docx in the folder of wordFileName. If that
 * file exists, they construct WordprocessingMLFix over it, reload xDoc and check its page count
 * and merged text. list_Answer must be long enough for the highest index each method writes: 28,
 * 26, 22 and 15 respectively. An index past the end throws outside any try block.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using SOLSARIA;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// Scores exercise 11 into list_Answer entries 0 to 28; entries 22 to 28 are set only when
        /// 11.docx exists beside wordFileName, so otherwise they keep whatever value they had
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg11()
        {
            l_Result.Clear();
            string f_str = "";
            l_Result.Clear();

            // Must run before the checks below, since the comma, text box and merge-text checks
            // read xDoc directly instead of going through a helper.
            xDoc.Load(WordBasePath + @"word/document.xml");
            // 段落操作部分
            // 1、左右缩进24磅
            try
            {
                list_Answer[0].result = Convert.ToDouble(GetTextParagraphFormatAccurate("../word/document.xml", 1)) > 24 ? 1 : 2;
            }
            catch
            {
                list_Answer[0].result = 2;
            }

            // 2、段后3行
            list_Answer[1].result = GetTextInParagraphAttribute("../word/document.xml", 0).IndexOf("w:afterLines=\"300\"") < 0 ? 1 : 2;

            // 3、首行缩进2字符
            list_Answer[2].result = GetTextParagraphFormatAccurate("../word/document.xml", 12) == "360" ? 1 : 2;

            // 4、段落对齐 右对齐并设置
            list_Answer[3].result = GetTextInParagraphAttribute("../word/document.xml", 4).Length > 0 ? 1 : 2;

            // 5、行距20磅
            list_Answer[4].result = GetTextParagraphFormatAccurate("../word/document.xml", 3) == "400" ? 1 : 2;

            // 6、行距自动倍行距设置为1.25倍行距
            list_Answer[5].result = GetTextParagraphFormatAccurate("../word/document.xml", 14).Length > 1 ? 1 : 2;

            // 7、第二段首行下沉2行1
            list_Answer[6].result = GetTextParagraphFormat("../word/document.xml", 4) == "2" ? 1 : 2;

            // 8、第二段首行下沉悬挂3字符
            list_Answer[7].result = GetTextParagraphFormat("../word/document.xml", 8) == "300" ? 1 : 2;

            // 9、第三段首字符悬挂2字符
            list_Answer[8].result = GetTextParagraphFormat("../word/document.xml", 2) == "200" ? 1 : 2;

            // 10、第四段和第五段设置全角半角调整悬挂缩进都为2字符
            list_Answer[9].result = GetTextParagraphFormatAccurate("../word/document.xml", 3) == "200" && GetTextParagraphFormatAccurate("word/document.xml", 3) == "200" ? 1 : 2;

            // 11、调整字符间距 缩放200%
            list_Answer[10].result = GetTextParagraphFormat("../word/document.xml", 13).IndexOf("<w:w w:val=\"200\" />") >= 0 && GetTextParagraphFormat("word/document.xml", 13).IndexOf("<w:w w:val=\"200\" />") >= 0 ? 1 : 2;

            //文字
            // 12、批量删除逗号
            list_Answer[11].result = xDoc.InnerText.IndexOf("，") < 0 && xDoc.InnerText.IndexOf("。") >= 0 ? 1 : 2;

            // 13、 插入邮件合并 选择客户端数据文件
            list_Answer[12].result = ReadSettingXMLMailMergeDataSource().IndexOf("yx_fourteen_sheets$") >= 0 ? 1 : 2;

            // 图文操作
            // 14、插入内置文本框
            list_Answer[13].result = xDoc.InnerXml.IndexOf("<w:txbxContent>") >= 0 && xDoc.InnerXml.IndexOf("示例审计机构") >= 0 ? 1 : 2;

            // 页面设置
            // 15、纸张大小A4
            list_Answer[14].result = GetPageSizeOrOrient(0).IndexOf("w:w=\"11906\" w:h=\"16838\"") >= 0 ? 1 : 2;

            // 16、纸张方向横向
            list_Answer[15].result = GetPageSizeOrOrient(0).IndexOf("w:orient=\"landscape\"") >= 0 ? 1 : 2;

            // 17、页边距 上下左右均为2.54
            string[] marginArr = GetPageMargin().Split('|');
            // Each index sits in its own try because a string with fewer than four parts throws
            // IndexOutOfRangeException; an empty result splits into one empty part, so answer 16
            // scores 2 by comparison and the other three score 2 through the catch.
            try
            {
                list_Answer[16].result = marginArr[0] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[16].result = 2;
            }
            try
            {
                list_Answer[17].result = marginArr[2] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[17].result = 2;
            }
            try
            {
                list_Answer[18].result = marginArr[1] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[18].result = 2;
            }
            try
            {
                list_Answer[19].result = marginArr[3] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[19].result = 2;
            }

            // 18、页面边框颜色为红色，线型较粗
            list_Answer[20].result = GetPageBorders(0).IndexOf("w:color=\"red\"") == 0 && GetPageBorders(1).IndexOf("w:color=\"red\"") == 0 && GetPageBorders(2).IndexOf("w:color=\"red\"") == 0 && GetPageBorders(3).IndexOf("w:color=\"red\"") == 0 ? 1 : 2;

            // 脚注和尾注
            // 26、文档段落标记前面插入脚注 文档节结束处插入尾注
            list_Answer[21].result = GetRunTextFootNoteReference("endnoteReference") == "" ? 2 : 1;

            // Keeps everything up to and including the last backslash and appends the file name,
            // so "C:\\exam\\a.docx" becomes "C:\\exam\\11.docx"; with no backslash LastIndexOf
            // gives -1, the substring is empty and the bare "11.docx" is used.
            f_str = wordFileName.Substring(0, wordFileName.LastIndexOf("\\") + 1) + "11.docx";

            if (File.Exists(f_str))
            {
                // The new instance is not kept; the checks below use the static members.
                new WordprocessingMLFix(f_str);

                // 17、插入3页
                list_Answer[22].result = GetPages() == 6 ? 1 : 2;

                // xDoc is loaded again from WordBasePath before the text checks, after the page
                // count has been taken.
                xDoc.Load(WordBasePath + @"word/document.xml");
                // 18
                list_Answer[23].result = xDoc.InnerText.IndexOf("YL-NX-09行政部张甲") >= 0 ? 1 : 2;

                // 19
                list_Answer[24].result = xDoc.InnerText.IndexOf("YL-NX-07党办李乙") >= 0 ? 1 : 2;

                // 20
                list_Answer[25].result = xDoc.InnerText.IndexOf("YL-NX-08工会王丙") >= 0 ? 1 : 2;

                // 21
                list_Answer[26].result = xDoc.InnerText.IndexOf("YL-NX-04投资发展部赵丁") >= 0 ? 1 : 2;

                // 22
                list_Answer[27].result = xDoc.InnerText.IndexOf("YL-NX-15 法律事务部（法律合规部）孙戊") >= 0 ? 1 : 2;

                // 23
                list_Answer[28].result = xDoc.InnerText.IndexOf("YL-NX-13 研究开发部周己 000000000000000000  000000") >= 0 ? 1 : 2;
            }
        }

        /// <summary>
        /// Scores exercise 12 into list_Answer entries 0 to 26; unlike the other three methods it
        /// opens no second file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg12()
        {
            l_Result.Clear();
            string f_str = "";
            l_Result.Clear();

            xDoc.Load(WordBasePath + @"word/document.xml");
            // The page count is taken once, right after loading, and is used only by the section
            // page-number check at the very end.
            int f_int = GetDocPages();

            // 13、一二级标题首行缩进0.74厘米
            list_Answer[0].result = GetPageInfoInSection(1, 1).IndexOf("w:firstLine=\"420\"") >= 0 ? 1 : 2;

            // 14、标题快捷样式
            list_Answer[1].result = GetPageInfoInSection(1, 1).IndexOf("<w:pStyle w:val=\"1\" />") >= 0 ? 1 : 2;

            // 15、页面设置页面边距上下3厘米 左右3.17厘米
            string[] pageMarginArr = GetPageInfoInSection(1, 2).Split('|');
            // The margin parts are read in the order 0, 2, 1, 3 for answers 2 to 5: "3" for the
            // first two and "3.17" for the last two; a missing part throws and scores 2 through
            // the catch.
            try
            {
                list_Answer[2].result = pageMarginArr[0] == "3" ? 1 : 2;
            }
            catch
            {
                list_Answer[2].result = 2;
            }
            try
            {
                list_Answer[3].result = pageMarginArr[2] == "3" ? 1 : 2;
            }
            catch
            {
                list_Answer[3].result = 2;
            }
            try
            {
                list_Answer[4].result = pageMarginArr[1] == "3.17" ? 1 : 2;
            }
            catch
            {
                list_Answer[4].result = 2;
            }
            try
            {
                list_Answer[5].result = pageMarginArr[3] == "3.17" ? 1 : 2;
            }
            catch
            {
                list_Answer[5].result = 2;
            }

            // 16、页面设置页面边距装订线32磅
            try
            {
                // SelectSingleNode returns null when the XPath matches nothing; reading Value then
                // throws NullReferenceException, which the catch scores as 2.
                list_Answer[6].result = xDoc.SelectSingleNode(Extend_Office.word.Find_Gutter, NamespaceManager).Value == "462" ? 1 : 2;
            }
            catch
            {
                list_Answer[6].result = 2;
            }

            // 17、页面设置文档网格10磅
            string str_24_25 = GetTextInParagraphAttribute("../word/document.xml", 0);
            // The != "" guard matters because IndexOf on an empty string returns -1, which alone
            // would count an absent paragraph as having neither attribute.
            list_Answer[7].result = str_24_25.IndexOf("w:afterLines=\"300\"") < 0 && str_24_25 != "" ? 1 : 2;
            list_Answer[8].result = str_24_25.IndexOf("w:lineRule=\"atLeast\"") < 0 && str_24_25 != "" ? 1 : 2;
            // 18、页面设置每页33行
            list_Answer[9].result = xDoc.InnerText.IndexOf("33") >= 0 ? 1 : 2;

            // 19、文档网格中正文与边框网格对齐
            list_Answer[10].result = GetParagraphFormat(1, 2) == "4" ? 1 : 2;
            // 20、第二页与下一页节对齐方式统一
            list_Answer[11].result = GetParagraphFormat(2, 2) == "4" ? 1 : 2;
            // 21、第三页与下一页节对齐方式统一
            list_Answer[12].result = GetParagraphFormat(3, 2) == "4" ? 1 : 2;
            // 1、第一页节对齐方式底端对齐
            list_Answer[13].result = GetParagraphFormat(1, 5) == "4" ? 1 : 2;
            // 2、第二页节对齐方式统一
            list_Answer[14].result = GetParagraphFormat(2, 2) == "4" ? 1 : 2;
            // 3、第三页节对齐方式统一
            list_Answer[15].result = GetParagraphFormat(3, 2) == "4" ? 1 : 2;

            // 22、第一页整页输入连续下划线
            list_Answer[16].result = FindTextInSection(1).IndexOf("__________") >= 0 ? 1 : 2;

            // 23、第二页上下页边距2厘米，靠左5.3厘米
            list_Answer[17].result = GetPageInfoInSection(2, 1).IndexOf("w:top=\"1134\"") >= 0 ? 1 : 2;
            // Answers 17 and 18 fetch the same section-2 text separately and search for the top
            // and left values independently, so either can pass without the other.
            list_Answer[18].result = GetPageInfoInSection(2, 1).IndexOf("w:left=\"3005\"") >= 0 ? 1 : 2;

            // 29、插入OLE文件
            list_Answer[25].result = GetOleFileName().IndexOf("2017示例讲义") >= 0 ? 1 : 2;

            // 22、插入3张图片 缩放80% 锁定长宽
            string[] picNameArr = GetAllPicName().Split('|');
            // The first entry that names the 80% scale passes the item and ends the loop; with none,
            // it fails. An empty GetAllPicName() still splits into one empty element.
            list_Answer[26].result = 2;
            // For example, the names "a.png|b0.8x.png" split into two items; the second contains
            // "0.8x", so answer 26 becomes 1.
            foreach (string item in picNameArr)
            {
                if (item.IndexOf("0.8x") >= 0)
                {
                    list_Answer[26].result = 1;
                    break;
                }
            }

            // 30、插入SmartArt 垂直目标列表 主题样式彩色范围-个性色2/3 修改大小 顺时针向左旋转90度 文字方向调整为竖排
            string sarPath = GetSmartArt();
            // This only checks that GetSmartArt returned a non-empty path; the four checks after
            // it pass that same path, whatever its length, to CheckSmartArtDataPart.
            list_Answer[20].result = sarPath.Length > 0 ? 1 : 2;
            // Answers 21 to 24 each search the same part with a different string and the same
            // trailing argument 0, so each one passes or fails on its own.
            list_Answer[21].result = CheckSmartArtDataPart(sarPath, "accent2_3", 0) ? 1 : 2;
            list_Answer[22].result = CheckSmartArtDataPart(sarPath, "\"model\"", 0) ? 1 : 2;
            list_Answer[23].result = CheckSmartArtDataPart(sarPath, "r:embed", 0) ? 1 : 2;
            list_Answer[24].result = CheckSmartArtDataPart(sarPath, "42334232", 0) ? 1 : 2;
            // 31、节设置页码
            list_Answer[19].result = f_int > 1 && GetPageRange() == "2" ? 1 : 2;
        }

        /// <summary>
        /// Scores exercise 13 into list_Answer entries 0 to 22; entries 16 to 22 depend on 13.docx
        /// existing beside wordFileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg13()
        {
            l_Result.Clear();
            string f_str = "";

            xDoc.Load(WordBasePath + @"word/document.xml");

            //10、一二级标题首行缩进0.7厘米 左右缩进2字符
            list_Answer[0].result = GetPageInfoInSection(1, 1).IndexOf("<w:ind w:firstLine=\"420\" />") >= 0 ? 1 : 2;
            list_Answer[1].result = GetPageInfoInSection(1, 1).IndexOf("<w:ind w:left=\"420\" w:leftChars=\"200\" w:right=\"420\" w:rightChars=\"200\" />") >= 0 ? 1 : 2;

            // 11、页面边距
            string[] pageMarginArr = GetPageInfoInSection(1, 2).Split('|');
            // Here the parts are read in the order 0, 2, 3, 1: "2.54" for answers 2 and 3 and
            // "3.17" for answers 4 and 5, so "2.54|3.17|2.54|3.17" scores 1 on all four.
            try
            {
                list_Answer[2].result = pageMarginArr[0] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[2].result = 2;
            }
            try
            {
                list_Answer[3].result = pageMarginArr[2] == "2.54" ? 1 : 2;
            }
            catch
            {
                list_Answer[3].result = 2;
            }
            try
            {
                list_Answer[4].result = pageMarginArr[3] == "3.17" ? 1 : 2;
            }
            catch
            {
                list_Answer[4].result = 2;
            }
            try
            {
                list_Answer[5].result = pageMarginArr[1] == "3.17" ? 1 : 2;
            }
            catch
            {
                list_Answer[5].result = 2;
            }

            // 12、默认段落文字间距0.3厘米
            try
            {
                // Answers 6 and 7 are set by the same expression; a value of exactly 21, or a
                // non-numeric value, scores 2.
                list_Answer[6].result = Convert.ToDouble(GetTextParagraphFormatAccurate("../word/document.xml", 1)) > 21 ? 1 : 2;
            }
            catch
            {
                list_Answer[6].result = 2;
            }
            try
            {
                list_Answer[7].result = Convert.ToDouble(GetTextParagraphFormatAccurate("../word/document.xml", 1)) > 21 ? 1 : 2;
            }
            catch
            {
                list_Answer[7].result = 2;
            }
            // A missing value also differs from "right", so answers 8 and 9 score 1 whenever the
            // helper returns anything other than exactly "right".
            list_Answer[8].result = GetTextParagraphFormatAccurate("../word/document.xml", 6) != "right" ? 1 : 2;
            list_Answer[9].result = GetTextParagraphFormatAccurate("../word/document.xml", 6) != "right" ? 1 : 2;
            list_Answer[10].result = GetTextParagraphFormatAccurate("../word/document.xml", 14).Length > 0 ? 1 : 2;
            // 13、调整字符间距 缩小2.5磅
            try
            {
                // The || short-circuits: if the value for 7 converts and is positive, the value
                // for 8 is never read. If the value for 7 does not convert, the exception skips
                // the right-hand side entirely and scores 2, even if the value for 8 would pass.
                list_Answer[11].result = Convert.ToDouble(GetTextParagraphFormat("../word/document.xml", 7)) > 0 || Convert.ToDouble(GetTextParagraphFormat("../word/document.xml", 8)) > 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[11].result = 2;
            }
            try
            {
                list_Answer[12].result = Convert.ToDouble(GetTextParagraphFormat("../word/document.xml", 7)) > 0 || Convert.ToDouble(GetTextParagraphFormat("../word/document.xml", 8)) > 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[12].result = 2;
            }

            // 14、邮件合并
            try
            {
                // Any non-empty value of the matched node passes; no node at all throws and is
                // scored 2.
                list_Answer[13].result = xDoc.SelectSingleNode(Extend_Office.word.Find_Gutter, NamespaceManager).Value.Length > 0 ? 1 : 2;
            }
            catch
            {
                list_Answer[13].result = 2;
            }
            list_Answer[14].result = ReadSettingXMLMailMergeDataSource().IndexOf("yx_fourteen_sheets$") >= 0 ? 1 : 2;

            // 15、插入内置文本框
            list_Answer[15].result = xDoc.InnerXml.IndexOf("<w:txbxContent>") >= 0 && xDoc.InnerXml.IndexOf("示例审计机构") >= 0 ? 1 : 2;

            // The path is built the same way as in Judg11, here ending in "13.docx".
            string f_str2 = wordFileName.Substring(0, wordFileName.LastIndexOf("\\") + 1) + "13.docx";
            if (File.Exists(f_str2))
            {
                // After construction the page count is checked first, and only then is xDoc
                // reloaded for the merged-record text checks.
                new WordprocessingMLFix(f_str2);

                // 16、插入邮件合并选择字段并插入新的一页 一页中5行
                list_Answer[16].result = GetPages() == 5 ? 1 : 2;

                xDoc.Load(WordBasePath + @"word/document.xml");
                // 17
                try
                {
                    // This is the same node test as answer 13, applied to the reloaded xDoc of the
                    // second file.
                    list_Answer[17].result = xDoc.SelectSingleNode(Extend_Office.word.Find_Gutter, NamespaceManager).Value.Length > 0 ? 1 : 2;
                }
                catch
                {
                    list_Answer[17].result = 2;
                }
                // 18
                list_Answer[18].result = xDoc.InnerText.IndexOf("财务人员示例市示例区示例路1号吴庚0000-0000000") >= 0 ? 1 : 2;
                // 19
                list_Answer[19].result = xDoc.InnerText.IndexOf("经理部门示例市示例区示例路1号郑辛0000-0000000") >= 0 ? 1 : 2;
                // 20
                list_Answer[20].result = xDoc.InnerText.IndexOf("副处长示例市示例区示例路1号冯壬0000-0000000") >= 0 ? 1 : 2;
                // 21
                list_Answer[21].result = xDoc.InnerText.IndexOf("财务人员示例市示例区示例路1号陈癸0000-0000000") >= 0 ? 1 : 2;
                // 22
                list_Answer[22].result = xDoc.InnerText.IndexOf("副处长示例市示例区示例路1号褚子0000-0000000") >= 0 ? 1 : 2;
            }
        }

        /// <summary>
        /// Scores exercise 14 into list_Answer entries 0 to 15; entries 10 to 15 depend on 14.docx
        /// existing beside wordFileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg14()
        {
            l_Result.Clear();
            string f_str = "";

            xDoc.Load(WordBasePath + @"word/document.xml");

            // 章节及文本操作
            // 15、一级标题
            list_Answer[0].result = GetParagraphText(0, 0) == "新闻" ? 1 : 2;
            // 是标题中第一章
            list_Answer[1].result = GetParagraphText(1, 0).IndexOf("第一章") >= 0 ? 1 : 2;
            // 标题1使用快捷样式
            list_Answer[2].result = GetTextParagraphFormatAccurate("新闻", 3) == "400" ? 1 : 2;

            // 16、格式和经济类标题的上下文一致
            list_Answer[3].result = GetTextParagraphFormatAccurate("新闻", 6) != GetTextParagraphFormatAccurate("../word/document.xml", 6) && GetTextParagraphFormatAccurate("新闻", 1) != GetTextParagraphFormatAccurate("../word/document.xml", 1) ? 1 : 2;

            // 17、是标题中第二章
            list_Answer[4].result = GetParagraphText(2, 0).IndexOf("第二章") >= 0 ? 1 : 2;

            // 18、查找文档中所有的格式去除幻灯片放映
            list_Answer[5].result = GetAllParagraphText(0).IndexOf("幻灯片放映") >= 0 ? 1 : 2;
            // 19、编辑奇数页眉文本为文综范文
            list_Answer[6].result = GetHeaderConnents(1, 3).IndexOf("XXXX文综范文") >= 0 ? 1 : 2;

            // 20、插入SmartArt
            list_Answer[7].result = GetAllPicName().IndexOf("11111111") >= 0 ? 1 : 2;

            // 8、插入自动图文集
            list_Answer[8].result = GetFooterConnents(1, 6).IndexOf("YL-NX-17？预算管理部卫丑？？？000000000000000001") >= 0 ? 1 : 2;

            // 邮件合并
            list_Answer[9].result = xDoc.InnerXml.IndexOf("<w:txbxContent>") >= 0 && xDoc.InnerXml.IndexOf("示例审计机构") >= 0 ? 1 : 2;

            // The path is built the same way as in Judg11, here ending in "14.docx".
            f_str = wordFileName.Substring(0, wordFileName.LastIndexOf("\\") + 1) + "14.docx";
            if (File.Exists(f_str))
            {
                new WordprocessingMLFix(f_str);

                // 10、应用视图自动换行查看字数共4页
                list_Answer[10].result = GetPages() == 4 ? 1 : 2;

                // xDoc is reloaded here so that the picture and text checks read the document as
                // it stands after the second file was opened.
                xDoc.Load(WordBasePath + @"word/document.xml");

                // 11、插入流程图
                list_Answer[11].result = GetAllPicName().IndexOf("11111111") >= 0 ? 1 : 2;

                // 12、调整流程图
                list_Answer[12].result = xDoc.InnerText.IndexOf("国库支出") >= 0 ? 1 : 2;

                // 13、插入金融工具
                list_Answer[13].result = xDoc.InnerText.IndexOf("金融工具") >= 0 ? 1 : 2;

                // 14、插入智能图形
                list_Answer[14].result = xDoc.InnerText.IndexOf("智能图形") >= 0 ? 1 : 2;

                // 15、插入文件图形
                list_Answer[15].result = xDoc.InnerText.IndexOf("文件图形") >= 0 ? 1 : 2;

            }

        }
    }
}
