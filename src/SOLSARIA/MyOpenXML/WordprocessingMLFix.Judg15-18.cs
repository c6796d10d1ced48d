/*
 * Grades judgment questions 15 to 18 by reading a Word package's XML and writing 1 (condition met)
 * or 2 (not met) into the shared static list_Answer entries. Each method works on static state
 * shared across the class: xDoc, l_Result, WordBasePath, wordFileName and list_Answer. Judg15 and
 * Judg17 then build an item18.docx path beside wordFileName and, if that file exists, construct a
 * WordprocessingMLFix for it before checking page count and text again. xDoc must be loaded before
 * any XPath or InnerXml check, and reloaded after that construction.
 */
using System;
using System.Data.SqlClient;
using System.IO;
namespace SOLSARIA.MyOpenXML
{
    //<summary>
    // WordProcessingML文档处理类
    //</summary>
    public partial class WordprocessingMLFix
    {
        #region 判断题成绩规则
        /// <summary>
        /// 15
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg15()
        {
            // Only l_Result is cleared; list_Answer is not reset here, so any entry a method
            // leaves unassigned keeps the value it already had.
            l_Result.Clear();
            // Filled in later with the directory of wordFileName plus item18.docx.
            string strPath = "";//存放第2题所需文件路径
            #region 代码
            // XPath queries, InnerXml and InnerText below all read whatever this load puts into
            // xDoc.
            xDoc.Load(WordBasePath + "word/document.xml");
            list_Answer[0].result = GetPageInfoInSection(1, 1).IndexOf("页脚为Word成绩原始数据") >= 0 ? 1 : 2;
            list_Answer[1].result = GetPageInfoInSection(1, 1).IndexOf("页码格式为-1-、-2-、-3-…") >= 0 ? 1 : 2;
            // The section info is split on '|' and the fields are read in the order 0, 2, 3, 1.
            // Each read has its own try, so a short result fails only the missing indexes: "2|2|2"
            // has three fields, so index 3 throws, entry 4 gets 2 and entries 2, 3 and 5 get 1.
            string[] l_T11B12 = GetPageInfoInSection(1, 2).Split('|');
            try { list_Answer[2].result = l_T11B12[0] == "2" ? 1 : 2; }
            catch { list_Answer[2].result = 2; }
            try { list_Answer[3].result = l_T11B12[2] == "2" ? 1 : 2; }
            catch { list_Answer[3].result = 2; }
            try { list_Answer[4].result = l_T11B12[3] == "2" ? 1 : 2; }
            catch { list_Answer[4].result = 2; }
            try { list_Answer[5].result = l_T11B12[1] == "2" ? 1 : 2; }
            catch { list_Answer[5].result = 2; }
            // double.Parse uses the current culture, and empty or non-numeric text throws into the
            // catch and gives 2. The test is strict: "12" passes, but "10.5" fails.
            try { list_Answer[6].result = double.Parse(GetTextParagraphFormatAccurate("小张简介内容", 1)) > 10.5 ? 1 : 2; }
            catch { list_Answer[6].result = 2; }
            try { list_Answer[7].result = double.Parse(GetTextParagraphFormatAccurate("小王简介内容", 1)) > 21 ? 1 : 2; }
            catch { list_Answer[7].result = 2; }
            // Any non-empty value for format query 6 passes; its content is not checked.
            list_Answer[8].result = GetTextParagraphFormatAccurate("小王简介内容", 6) != "" ? 1 : 2;
            list_Answer[9].result = GetTextParagraphFormatAccurate("小张简介内容", 6) != "" ? 1 : 2;
            list_Answer[10].result = GetTextParagraphFormatAccurate("小张简介内容", 14).Length > 0 ? 1 : 2;
            list_Answer[11].result = GetTextParagraphFormatAccurate("小王简介内容", 14).Length > 0 ? 1 : 2;
            // The || short-circuits, so field 8 is parsed only when field 7 is not the literal. A
            // parse failure there makes the whole entry 2, even if field 7 could not pass anyway.
            try { list_Answer[12].result = (GetTextParagraphFormat("小王简介内容", 7) == "匀速" || double.Parse(GetTextParagraphFormat("小王简介内容", 8)) > 0) ? 1 : 2; }
            catch { list_Answer[12].result = 2; }
            try { list_Answer[13].result = (GetTextParagraphFormat("小张简介内容", 7) == "匀速" || double.Parse(GetTextParagraphFormat("小张简介内容", 8)) > 0) ? 1 : 2; }
            catch { list_Answer[13].result = 2; }
            // If no pgSz width attribute exists, SelectSingleNode returns null and .Value throws
            // NullReferenceException, which gives 2. Any width that is present passes, whatever
            // its number.
            try { list_Answer[14].result = xDoc.SelectSingleNode("//w:sectPr/w:pgSz//@w:w", NamespaceManager).Value.Length > 0 ? 1 : 2; }
            catch { list_Answer[14].result = 2; }
            list_Answer[15].result = ReadSettingXMLMailMergeDataSource().IndexOf("小张简介内容") >= 0 ? 1 : 2;
            // InnerXml includes markup, so both phrases may match inside attributes as well as in
            // text, and both must be found.
            list_Answer[16].result = xDoc.InnerXml.IndexOf("页码与页脚控件域对象") >= 0 && xDoc.InnerXml.IndexOf("绑定被辞退员工汇总表") >= 0 ? 1 : 2;
            // LastIndexOf("\\") + 1 keeps the trailing backslash: "C:\\exam\\a.docx" gives
            // "C:\\exam\\item18.docx". With no backslash, -1 + 1 = 0, so the path is the bare
            // relative "item18.docx".
            strPath = wordFileName.Substring(0, wordFileName.LastIndexOf("\\") + 1) + "item18.docx";
            if (File.Exists(strPath))
            {
                // The new instance is discarded, so this line matters only for its effect on the
                // shared static state. GetPages and the reload below depend on it having run
                // first.
                new WordprocessingMLFix(strPath);
                list_Answer[17].result = GetPages() == 5 ? 1 : 2;
                // Without this reload, xDoc would still hold the previously loaded document.
                xDoc.Load(WordBasePath + "word/document.xml");
                try { list_Answer[18].result = xDoc.SelectSingleNode("//w:sectPr/w:pgSz//@w:w", NamespaceManager).Value.Length > 0 ? 1 : 2; }
                catch { list_Answer[18].result = 2; }
                // XmlDocument.InnerText joins all text nodes with no separators, so a phrase split
                // across several runs still matches.
                list_Answer[19].result = xDoc.InnerText.IndexOf("150升尾油电脱水器") >= 0 ? 1 : 2;
                list_Answer[20].result = xDoc.InnerText.IndexOf("1500吨球罐") >= 0 ? 1 : 2;
                list_Answer[21].result = xDoc.InnerText.IndexOf("50万吨储油罐") >= 0 ? 1 : 2;
                list_Answer[22].result = xDoc.InnerText.IndexOf("10000方甲烷") >= 0 ? 1 : 2;
                list_Answer[23].result = xDoc.InnerText.IndexOf("0.05-0.06G") >= 0 ? 1 : 2;
            }
            #endregion
        }
        /// <summary>
        /// 16
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg16()
        {
            l_Result.Clear();
            string strPath = "";//存放第2题所需文件路径
            #region 代码
            xDoc.Load(WordBasePath + "word/document.xml");
            list_Answer[0].result = GetPageInfoInSection(1, 1).IndexOf("页脚为Word成绩逐题原始数据") >= 0 ? 1 : 2;
            list_Answer[1].result = GetPageInfoInSection(1, 1).IndexOf("页码格式为第一行和第二行，2种格式") >= 0 ? 1 : 2;
            string[] l_T11B12 = GetPageInfoInSection(1, 2).Split('|');
            // Same field layout as in Judg15, but fields 0 and 2 must equal "-1-" exactly.
            try { list_Answer[2].result = l_T11B12[0] == "-1-" ? 1 : 2; }
            catch { list_Answer[2].result = 2; }
            try { list_Answer[3].result = l_T11B12[2] == "-1-" ? 1 : 2; }
            catch { list_Answer[3].result = 2; }
            try { list_Answer[4].result = l_T11B12[3] == "2" ? 1 : 2; }
            catch { list_Answer[4].result = 2; }
            try { list_Answer[5].result = l_T11B12[1] == "2" ? 1 : 2; }
            catch { list_Answer[5].result = 2; }
            try { list_Answer[6].result = xDoc.SelectSingleNode("//w:sectPr/w:pgSz//@w:w", NamespaceManager).Value.Length > 0 ? 1 : 2; }
            catch { list_Answer[6].result = 2; }
            try { list_Answer[7].result = double.Parse(GetTextParagraphFormatAccurate("小产假病假上次填写", 1)) > 21 ? 1 : 2; }
            catch { list_Answer[7].result = 2; }
            // Both sides of the && make the same call, so the result depends on that single value
            // being non-empty.
            list_Answer[8].result = GetTextParagraphFormatAccurate("小产假病假上次填写", 6) != "" && GetTextParagraphFormatAccurate("小产假病假上次填写", 6) != "" ? 1 : 2;
            // The first phrase needs a value above zero, while the checks that follow use >= 0 and
            // so also accept zero. A parse failure on whichever side is evaluated gives 2.
            try { list_Answer[9].result = (double.Parse(GetTextParagraphFormat("小张选用的使用色差标台的电量综合单价为", 7)) > 0 || double.Parse(GetTextParagraphFormat("小张选用的使用色差标台的电量综合单价为", 8)) > 0) ? 1 : 2; }
            catch { list_Answer[9].result = 2; }
            try { list_Answer[10].result = (double.Parse(GetTextParagraphFormat("郑建援每月电量综合单价为*元", 7)) >= 0 || double.Parse(GetTextParagraphFormat("郑建援每月电量综合单价为*元", 8)) >= 0) ? 1 : 2; }
            catch { list_Answer[10].result = 2; }
            try { list_Answer[11].result = (double.Parse(GetTextParagraphFormat("郑建援年底上次计划使用色差标台月数为", 7)) >= 0 || double.Parse(GetTextParagraphFormat("郑建援年底上次计划使用色差标台月数为", 8)) >= 0) ? 1 : 2; }
            catch { list_Answer[11].result = 2; }
            try { list_Answer[12].result = (double.Parse(GetTextParagraphFormat("地下管线破坏赔偿金额共计", 7)) >= 0 || double.Parse(GetTextParagraphFormat("地下管线破坏赔偿金额共计", 8)) >= 0) ? 1 : 2; }
            catch { list_Answer[12].result = 2; }
            list_Answer[13].result = FindTextInSection(0).IndexOf("小张选用的使用色差标台的电量综合单价为") >= 0 ? 1 : 2;
            // Entry 14 is set to 1 with no condition.
            list_Answer[14].result = 1;
            list_Answer[15].result = GetPageInfoInSection(2, 1).IndexOf("第10页，共13页") >= 0 ? 1 : 2;
            list_Answer[16].result = GetPageInfoInSection(2, 1).IndexOf("1-4") >= 0 ? 1 : 2;
            list_Answer[17].result = GetPageInfoInSection(2, 2).IndexOf("第三行-2-") >= 0 ? 1 : 2;
            // == 0 requires the section text to start with the phrase, not just contain it.
            list_Answer[18].result = FindTextInSection(1).IndexOf("第一页，共4页") == 0 ? 1 : 2;
            list_Answer[19].result = GetOleFileName().IndexOf("1-16 AM GAL油罐加热电耗_1498714354.xls") >= 0 ? 1 : 2;
            string[] AllPicName = GetAllPicName().Split('|');
            // The entry is preset to 2 and switched to 1 at the first picture name that contains
            // the file name. With no pictures, Split yields one empty string, which never matches.
            list_Answer[25].result = 2;
            foreach (string Name in AllPicName)
                if (Name.IndexOf("5-1 派遣单240_1498714250.jpg") >= 0) { list_Answer[25].result = 1; break; }
            string strSmartArt = GetSmartArt();
            // An empty SmartArt string fails here, and the same string is passed to each
            // CheckSmartArtDataPart call below.
            list_Answer[20].result = strSmartArt.Length > 0 ? 1 : 2;
            list_Answer[21].result = CheckSmartArtDataPart(strSmartArt, "“岗位职责”下增加了“其他岗位”", 0) ? 1 : 2;
            list_Answer[22].result = CheckSmartArtDataPart(strSmartArt, "“计划统计部”增加了2项", 0) ? 1 : 2;
            list_Answer[23].result = CheckSmartArtDataPart(strSmartArt, "“标准化”下增加了2个三级要素", 0) ? 1 : 2;
            list_Answer[24].result = CheckSmartArtDataPart(strSmartArt, "“党委办公室”下增加了2个“机要文书”", 0) ? 1 : 2;
            #endregion
        }
        /// <summary>
        /// 17
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg17()
        {
            l_Result.Clear();
            string strPath = "";//存放第2题所需文件路径
            #region 代码
            xDoc.Load(WordBasePath + "word/document.xml");
            // This is exact equality, unlike the substring checks on the next lines.
            list_Answer[0].result = GetParagraphText(0, 0) == "批阅规则1-33" ? 1 : 2;
            list_Answer[1].result = GetParagraphText(1, 0).IndexOf("（1）当奇数页为空白时") >= 0 ? 1 : 2;
            list_Answer[2].result = GetTextParagraphFormatAccurate("批阅规则1-33", 3) == "center" ? 1 : 2;
            // Both format values must differ between the two paragraphs. If both lookups return
            // the same value, for example two empty strings, the entry is 2.
            list_Answer[3].result = (GetTextParagraphFormatAccurate("批阅规则1-33", 6) != GetTextParagraphFormatAccurate("四川省空白页演示标记", 6) && GetTextParagraphFormatAccurate("批阅规则1-33", 1) != GetTextParagraphFormatAccurate("四川省空白页演示标记", 1)) ? 1 : 2;
            list_Answer[4].result = GetParagraphText(2, 0).IndexOf("（2）当偶数页为空白时") >= 0 ? 1 : 2;
            list_Answer[5].result = GetAllParagraphText(0).IndexOf("答题提示说明") >= 0 ? 1 : 2;
            list_Answer[6].result = GetAllPicName().IndexOf("105364.jpg") >= 0 ? 1 : 2;
            list_Answer[7].result = GetFooterConnents(1, 6).IndexOf("注：尖括号代表变量") >= 0 ? 1 : 2;
            list_Answer[8].result = xDoc.InnerXml.IndexOf("页码与页脚控件域对象") >= 0 && xDoc.InnerXml.IndexOf("批阅时全部翻开看") >= 0 ? 1 : 2;
            strPath = wordFileName.Substring(0, wordFileName.LastIndexOf("\\") + 1) + "item18.docx";
            if (File.Exists(strPath))
            {
                new WordprocessingMLFix(strPath);
                // Same flow as in Judg15, but the expected page count here is 3.
                list_Answer[9].result = GetPages() == 3 ? 1 : 2;
                xDoc.Load(WordBasePath + "word/document.xml");
                list_Answer[10].result = GetAllPicName().IndexOf("105364.jpg") >= 0 ? 1 : 2;
                list_Answer[11].result = xDoc.InnerText.IndexOf("批阅规则1-33") >= 0 ? 1 : 2;
                list_Answer[12].result = xDoc.InnerText.IndexOf("标记了空白页") >= 0 ? 1 : 2;
                list_Answer[13].result = xDoc.InnerText.IndexOf("批阅规则1-33") >= 0 ? 1 : 2;
            }
            #endregion
        }
        /// <summary>
        /// 18
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg18()
        {
            l_Result.Clear();
            string strPath = "";//存放第2题所需文件路径
            #region 代码
            // The page count is read before xDoc is reloaded, so it reflects whatever state the
            // previous calls left behind.
            list_Answer[0].result = GetPages() == 1 ? 1 : 2;
            xDoc.Load(WordBasePath + "word/document.xml");
            list_Answer[1].result = GetPageSizeOrOrient(2) == "portrait" ? 1 : 2;
            // IndexOf == 0 is a prefix test, so "1800|1460|1440|1240|720" also passes.
            list_Answer[2].result = GetPageMargin().IndexOf("1800|1460|1440|1240") == 0 ? 1 : 2;
            string[] AllPicPra;
            int l_Count = 0;
            // Each '|' field is a separate item. Most checks in the loop only ever set 1, so
            // entries whose phrases never appear keep their earlier values.
            AllPicPra = GetPicInRun2().Split('|');
            for (int i = 0; i < AllPicPra.Length; i++)
            {
                if (AllPicPra[i].IndexOf("垂直重复序列") > 0)
                {
                    list_Answer[3].result = 1;
                    // Entry 5 is written only when its phrase is found, and a later matching item
                    // overwrites an earlier result.
                    list_Answer[5].result = (GetSharpWidth(AllPicPra[i], 0)) > 5248275 ? 1 : 2;
                }
                if (AllPicPra[i].IndexOf("垂直射线列表") > 0)
                {
                    list_Answer[4].result = 1;
                    list_Answer[6].result = (GetSharpWidth(AllPicPra[i], 1)) >= 6896100 ? 1 : 2;
                }
                if (AllPicPra[i].IndexOf("列表") > 0 && AllPicPra[i].IndexOf("基础列表") > 0)
                    list_Answer[7].result = 1;
                if (AllPicPra[i].IndexOf("垂直框列表") >= 0 && AllPicPra[i].IndexOf("垂直重复序列") >= 0)
                    list_Answer[8].result = 1;
                // l_Count counts the items that contain the phrase, and entry 9 is rewritten on
                // each hit. With three such items the values go 2, 2, 1, and the last one stays.
                // With none, the entry is left as it was.
                if (AllPicPra[i].IndexOf("日期") >= 0)
                {
                    l_Count += 1;
                    list_Answer[9].result = (l_Count >= 3) ? 1 : 2;
                }
                if (AllPicPra[i].IndexOf("表格列表") >= 0 && AllPicPra[i].IndexOf("横纵表格列表") >= 0)
                    list_Answer[10].result = 1;
                if (AllPicPra[i].IndexOf("堆叠列表") >= 0 && AllPicPra[i].IndexOf("垂直块列表") >= 0)
                    list_Answer[11].result = 1;
                if (AllPicPra[i].IndexOf("进度列表") >= 0)
                    list_Answer[12].result = 1;
                if (AllPicPra[i].IndexOf("垂直射线列表") >= 0 && AllPicPra[i].IndexOf("垂直块列表") >= 0)
                    list_Answer[13].result = 1;
                if (AllPicPra[i].IndexOf("文档中无粗体字体") < 0 && AllPicPra[i].IndexOf("图片目录编号") >= 0)
                {
                    list_Answer[14].result = 1;
                    list_Answer[15].result = 1;
                }
                if (AllPicPra[i].IndexOf("任应西") >= 0)
                    list_Answer[16].result = 1;
                if (AllPicPra[i].IndexOf("春-拉丁") >= 0)
                    list_Answer[17].result = 1;
                if (AllPicPra[i].IndexOf("非项目符号有序表") >= 0 && AllPicPra[i].IndexOf("基础行列表") >= 0)
                    list_Answer[18].result = 1;
                // && short-circuits, so GetLevelText and GetNumberingText run only for items that
                // contain the phrase. The result must be exactly "4".
                if (AllPicPra[i].IndexOf("阿拉伯语编号") >= 0 && ("4"== GetNumberingText(GetLevelText(AllPicPra[i]))))
                    list_Answer[19].result = 1;
            }
            // Exactly four pictures are required; more or fewer gives 2.
            list_Answer[20].result = (GetPicCount() == 4) ? 1 : 2;
            string strSmartArt = GetSmartArt();
            list_Answer[21].result = strSmartArt.Length > 0 ? 1 : 2;
            // The name and colour lookups both take the SmartArt string fetched above. If that
            // string is empty, each lookup's result decides the entry.
            list_Answer[22].result = GetSmartArtName(strSmartArt).IndexOf("垂直文本图片重点列表") >= 0 ? 1 : 2;
            list_Answer[23].result = GetSmartArtColorPart(strSmartArt).IndexOf("当前活动填充颜色强调1") >= 0 ? 1 : 2;
            // Each long phrase is passed whole, with mode 0, to CheckSmartArtDataPart, and its
            // bool result maps to 1 or 2.
            list_Answer[24].result = CheckSmartArtDataPart(strSmartArt, "允新溪1231未定义列表样式未定义文档网格向上481010.010pt对象已添加在文件一中", 0) ? 1 : 2;
            list_Answer[25].result = CheckSmartArtDataPart(strSmartArt, "允新溪自选对象顺时针旋转位置上填充对象右文本复合隐藏2023细黑点0.25pt定位对象上", 0) ? 1 : 2;
            list_Answer[26].result = CheckSmartArtDataPart(strSmartArt, "允新溪1231后2023本前715粗筛选结果显示为115文档网格向上481010.010pt居中在文件一中", 0) ? 1 : 2;
            list_Answer[27].result = CheckSmartArtDataPart(strSmartArt, "允新溪1632艺术字形状弯曲分散对齐缩小字体文档位置全部修改888云溪区是指下达指令的公司", 0) ? 1 : 2;
            #endregion
        }
        #endregion
    }
}
