/*
 * Scores several presentation tasks, with one static method per task. Each method queries the
 * loaded presentation through the class's helper methods and the l_Slide collection, then writes 1
 * or 2 into entries of the shared list_Answer. The methods only write results and never read
 * list_Answer back. The caller must therefore load the presentation and size list_Answer before
 * calling, and every index a method uses must already exist or the indexer throws. Most items set
 * 1 when a check holds and 2 otherwise, but a few invert this so that finding something yields 2.
 */
namespace SOLSARIA.MyOpenXML {
    using System;
    using System.Runtime.CompilerServices;

    public partial class PresentationFix {
        /// <summary>
        /// Judg9 writes items 0 to 17. The slide count must be strictly greater than 8, so a deck
        /// with exactly 8 slides scores 2 on item 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg9()
        {
            list_Answer[0].result = l_Slide.Count > 8 ? 1 : 2;
            list_Answer[1].result = CheckTextInSlide("保研微课", 7, 0, 0) ? 1 : 2;
            // Inverted check: item 2 is 2 only when slide 6 holds both phrases, and 1 if either is
            // absent. Item 3 asks for the same pair on slide 7 with the usual polarity.
            list_Answer[2].result = CheckTextInSlide("自动化转换软件", 6, 0, 0) && CheckTextInSlide("使用过程", 6, 0, 0) ? 2 : 1;
            list_Answer[3].result = CheckTextInSlide("自动化转换软件", 7, 0, 0) && CheckTextInSlide("使用过程", 7, 0, 0) ? 1 : 2;
            list_Answer[4].result = CheckSmartArtInSlide(5) ? 1 : 2;
            list_Answer[5].result = GetSmartArtName(5) == "气象等级.jpg" ? 1 : 2;
            list_Answer[6].result = GetChartFilePro(4, 0) == "ChartStyle11.png" ? 1 : 2;
            list_Answer[7].result = GetTransition(5) > 0 ? 1 : 2;
            list_Answer[8].result = GetTransition(3) > 0 ? 1 : 2;
            list_Answer[9].result = GetSectionCount() == 3 ? 1 : 2;
            // Both advance-time checks use an inclusive bound, so a value of exactly 2000 scores 1
            // and 1999 scores 2.
            list_Answer[10].result = GetSlideTransAdvTime(2, 0) >= 2000 ? 1 : 2;
            list_Answer[11].result = GetSlideTransAdvTime(6, 0) >= 2000 ? 1 : 2;
            // Items 12 to 14 are inverted: a slide where CheckNoteInSlide returns true scores 2,
            // and a slide where it returns false scores 1.
            list_Answer[12].result = CheckNoteInSlide(2) ? 2 : 1;
            list_Answer[13].result = CheckNoteInSlide(3) ? 2 : 1;
            list_Answer[14].result = CheckNoteInSlide(4) ? 2 : 1;
            list_Answer[15].result = CheckAnimateStatus(4, "Picture 2") ? 1 : 2;
            list_Answer[16].result = CheckAnimateStatus(4, "Picture 2") ? 1 : 2;
            list_Answer[17].result = CheckAnimateStatus(4, "Picture 2") ? 1 : 2;
        }

        /// <summary>
        /// Judg10 writes items 0 to 39, the widest range in this file, so list_Answer needs at
        /// least 40 entries before it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg10()
        {
            list_Answer[0].result = CheckTextInSlide("文本框", 2, 0, 1) ? 1 : 2;
            // IndexOf is called directly on the returned text, so a null result would throw
            // instead of scoring 2. Any occurrence counts, including one at position 0.
            list_Answer[1].result = GetSmartArtInSlide(2, 0, 2).IndexOf("搜索") >= 0 ? 1 : 2;
            list_Answer[2].result = CheckTextInSlide("1|2|10", 3, 0, 1) ? 1 : 2;
            list_Answer[3].result = CheckTextInSlide("2|4|6|8", 3, 1, 1) ? 1 : 2;
            list_Answer[4].result = GetSlideLayoutName(0) == "Office主题" ? 1 : 2;
            list_Answer[5].result = GetPicCount(1) > 0 ? 1 : 2;
            list_Answer[6].result = 1;
            list_Answer[7].result = 1;
            list_Answer[8].result = 1;
            list_Answer[9].result = 1;
            // Item 10 needs both text boxes to report the same alignment value. When the first
            // comparison fails, short-circuit evaluation skips the second call.
            list_Answer[10].result = GetTextBoxTextParagraphProperties(1, "文本框 2", "对齐方式") == "右对齐" && GetTextBoxTextParagraphProperties(1, "文本框 3", "对齐方式") == "右对齐" ? 1 : 2;
            list_Answer[11].result = GetTextBoxTextParagraphProperties(1, "文本框 4", "对齐方式") == "右对齐" ? 1 : 2;
            list_Answer[12].result = GetSmartArtName(2) == "Microsoft Office主题" ? 1 : 2;
            list_Answer[13].result = GetSlideLayoutName(8) == "标题幻灯片" ? 1 : 2;
            // The hyperlink substring and a bold property equal to "1" must both hold on the same
            // named shape for item 14 to score 1.
            list_Answer[14].result = GetTextBoxHyperlink(13, "Picture 2").IndexOf("xxjIntroduction.aspx?Id=10") >= 0 && GetTextBoxTextParagraphProperties(13, "Picture 2", "粗体") == "1" ? 1 : 2;
            list_Answer[15].result = CheckTextInSlide("1", 14, 0, 0) ? 1 : 2;
            list_Answer[16].result = CheckTextInSlide("1", 15, 0, 0) ? 1 : 2;
            list_Answer[17].result = CheckTableInSlide(14) ? 1 : 2;
            list_Answer[18].result = GetTableCellText(14, 9, 1) == "儿童保健（本科）保研推荐1" ? 1 : 2;
            list_Answer[19].result = GetSlideLayoutName(18) == "两栏内容" ? 1 : 2;
            list_Answer[20].result = GetSlideLayoutName(18) == "两栏内容" ? 1 : 2;
            list_Answer[21].result = GetSmartArtName(18) == "关系.jpg" ? 1 : 2;
            list_Answer[22].result = 1;
            list_Answer[23].result = GetSmartArtInSlide(18, 0, 2).IndexOf("轻松转换保研推荐书") >= 0 ? 1 : 2;
            list_Answer[24].result = 1;
            // Each expected string is a section name followed by pipe-separated slide numbers,
            // compared with ==. An extra or missing number, or a changed name, therefore scores 2.
            // Section 2's expected text also contains a second section name inside its list.
            list_Answer[25].result = GetSectionNameAndSlides(0) == "首页|1|2|3|4|5|6" ? 1 : 2;
            list_Answer[26].result = GetSectionNameAndSlides(1) == "首页方式推荐|7|8|9|10|11|12|13|14|15|16|17|18" ? 1 : 2;
            list_Answer[27].result = GetSectionNameAndSlides(2) == "打印保研2|19|20|21|Untitled Section|23|24" ? 1 : 2;
            list_Answer[28].result = GetSectionNameAndSlides(3) == "Default Section|27|28|29|30" ? 1 : 2;
            list_Answer[29].result = GetSectionNameAndSlides(4) == "分页大图2|36|37|38|39" ? 1 : 2;
            list_Answer[30].result = 1;
            list_Answer[31].result = 1;
            list_Answer[32].result = GetPicCount(1) > 0 ? 1 : 2;
            // Items 33 to 36 call GetSmartArtHlinkClick(2) four times, and each call's text is
            // searched for a different substring.
            list_Answer[33].result = GetSmartArtHlinkClick(2).IndexOf("xxjIntroduction.aspx?Id=10&smartid=0") >= 0 ? 1 : 2;
            list_Answer[34].result = GetSmartArtHlinkClick(2).IndexOf("xxjIntroduction.aspx?Id=13&smartid=1") >= 0 ? 1 : 2;
            list_Answer[35].result = GetSmartArtHlinkClick(2).IndexOf("xxjIntroduction.aspx?Id=19&smartid=13") >= 0 ? 1 : 2;
            list_Answer[36].result = GetSmartArtHlinkClick(2).IndexOf("xxjIntroduction.aspx?Id=21&smartid=9") >= 0 ? 1 : 2;
            list_Answer[37].result = GetPicCount(9) > 0 ? 1 : 2;
            list_Answer[38].result = GetPicCount(17) > 0 ? 1 : 2;
            list_Answer[39].result = GetPicCount(20) > 0 ? 1 : 2;
        }

        /// <summary>
        /// Judg11 writes items 0 to 17. Item 0 uses &gt;= 7, so a deck of exactly 7 slides passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg11()
        {
            list_Answer[0].result = l_Slide.Count >= 7 ? 1 : 2;
            list_Answer[1].result = 1;
            list_Answer[2].result = CheckTextInSlide("输出输变电结构图", 0, 0, 0) ? 1 : 2;
            list_Answer[3].result = CheckTextInSlide("输入输电线路动画演示", 0, 0, 0) ? 1 : 2;
            list_Answer[4].result = GetSlideLayoutName(0) == "Office主题" ? 1 : 2;
            list_Answer[5].result = CheckTextInSlide("电力系统的构建", 1, 0, 0) ? 1 : 2;
            list_Answer[6].result = CheckTextInSlide("火力发电", 2, 0, 0) ? 1 : 2;
            list_Answer[7].result = CheckTextInSlide("水利发电", 3, 0, 0) ? 1 : 2;
            list_Answer[8].result = CheckTextInSlide("我国电力的发展现状", 5, 0, 0) ? 1 : 2;
            list_Answer[9].result = GetPicCount(5) >= 3 ? 1 : 2;
            list_Answer[10].result = GetTransition(1) > 0 ? 1 : 2;
            list_Answer[11].result = GetTransition(2) > 0 ? 1 : 2;
            list_Answer[12].result = GetTransition(3) > 0 ? 1 : 2;
            list_Answer[13].result = GetTransition(4) > 0 ? 1 : 2;
            list_Answer[14].result = GetTransition(5) > 0 ? 1 : 2;
            // Items 15 to 17 score 1 only when the timing check returns true for index argument 0
            // on the given slides.
            list_Answer[15].result = CheckSlidePictureIsTiming(4, 0) ? 1 : 2;
            list_Answer[16].result = CheckSlidePictureIsTiming(5, 0) ? 1 : 2;
            list_Answer[17].result = CheckSlideTextBoxIsTiming(5, 0) ? 1 : 2;
        }

        /// <summary>
        /// Judg12 writes items 0 to 11 and queries the SmartArt on slide index 1 several times,
        /// including three separate hyperlink lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg12()
        {
            list_Answer[0].result = l_Slide.Count >= 6 ? 1 : 2;
            list_Answer[1].result = 1;
            list_Answer[2].result = CheckTextInSlide("电力图标", 0, 0, 0) ? 1 : 2;
            list_Answer[3].result = CheckSmartArtInSlide(1) ? 1 : 2;
            list_Answer[4].result = GetSmartArtInSlide(1, 0, 2).IndexOf("火力发电") >= 0 ? 1 : 2;
            list_Answer[5].result = GetSmartArtInSlide(1, 0, 2).IndexOf("水利发电") >= 0 ? 1 : 2;
            list_Answer[6].result = GetSmartArtInSlide(1, 0, 2).IndexOf("高效电机") >= 0 ? 1 : 2;
            list_Answer[7].result = GetSmartArtHlinkClick(1).Length > 0 ? 1 : 2;
            list_Answer[8].result = GetSmartArtHlinkClick(1).Length >= 0 ? 1 : 2;
            list_Answer[9].result = CheckShowProperties(3) == "Yes" ? 1 : 2;
            list_Answer[10].result = GetAudioRepeatCount(0) == "indefinite" ? 1 : 2;
            // This Split overload keeps empty parts: "a|b|c" gives 3 entries, "a|b|c|" gives 4 and
            // an empty string gives 1. Only exactly three parts score 1 on item 11.
            string[] array = GetSmartArtHlinkClick(1).Split('|');
            list_Answer[11].result = array.Length == 3 ? 1 : 2;
        }

        /// <summary>
        /// Judg13 writes items 0 to 10. Item 1 needs more than one layout for index 0, so a count
        /// of exactly 1 scores 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg13()
        {
            list_Answer[0].result = l_Slide.Count >= 5 ? 1 : 2;
            list_Answer[1].result = GetLayoutCount(0) > 1 ? 1 : 2;
            list_Answer[2].result = CheckTextInSlide("中英梯次结构", 0, 0, 0) ? 1 : 2;
            list_Answer[3].result = GetSlideLayoutName(0) == "Office主题" ? 1 : 2;
            list_Answer[4].result = GetPicCount(0) >= 1 ? 1 : 2;
            list_Answer[5].result = GetTransition(2) > 0 ? 1 : 2;
            list_Answer[6].result = GetTransition(3) > 0 ? 1 : 2;
            list_Answer[7].result = GetTransition(4) > 0 ? 1 : 2;
            list_Answer[8].result = GetTransition(5) > 0 ? 1 : 2;
            list_Answer[9].result = CheckShowProperties(3) == "Yes" ? 1 : 2;
            list_Answer[10].result = GetAudioRepeatCount(0) == "indefinite" ? 1 : 2;
        }

        /// <summary>
        /// Judg14 writes items 0 to 12, mixing theme, layout, master, hyperlink, SmartArt and
        /// transition checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg14()
        {
            // Negated test: item 0 is 1 when the theme name lacks the given phrase and 2 when it
            // contains it.
            list_Answer[0].result = !GetThemeName(0).Contains("自定义设计方案") ? 1 : 2;
            list_Answer[1].result = GetSlideLayoutName(0) == "标题幻灯片" ? 1 : 2;
            list_Answer[2].result = GetSlideLayoutName(1) == "标题和内容" ? 1 : 2;
            list_Answer[3].result = GetSlideLayoutName(3) == "两栏内容" ? 1 : 2;
            list_Answer[4].result = GetSlideMaster(1).Contains("外观") ? 1 : 2;
            list_Answer[5].result = GetSlideMaster(1).Contains("华文琥珀") ? 1 : 2;
            list_Answer[6].result = GetTextBoxHyperlink(2, "文本框 4") == "k117554" ? 1 : 2;
            list_Answer[7].result = GetSmartArtName(4) == "Microsoft Office 主题" ? 1 : 2;
            list_Answer[8].result = GetSmartArtInSlide(4, 0, 2).IndexOf("动态等级指标趋势图") >= 0 ? 1 : 2;
            list_Answer[9].result = GetSmartArtInSlide(4, 0, 2).IndexOf("动态上升场站占比变化情况分析") >= 0 ? 1 : 2;
            list_Answer[10].result = GetSmartArtInSlide(4, 0, 2).IndexOf("动态降低场站占比变化情况分析") >= 0 ? 1 : 2;
            list_Answer[11].result = CheckSmartIsTiming(4, 0) ? 1 : 2;
            // Strict bound: a transition value of 3 passes, while 2 or less scores 2.
            list_Answer[12].result = GetTransition(0) > 2 ? 1 : 2;
        }

        /// <summary>
        /// Judg15 writes items 0 to 6. Each timing check takes a slide index and one string of
        /// pipe-separated expected texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg15()
        {
            list_Answer[0].result = GetThemeName(0).IndexOf("设计主题模型") >= 0 ? 1 : 2;
            list_Answer[1].result = GetSlideLayoutName(0) == "1_标题幻灯片" ? 1 : 2;
            list_Answer[2].result = CheckSlideTextIsTiming(0, "历年保研推荐数量1|129") ? 1 : 2;
            list_Answer[3].result = CheckSlideTextIsTiming(1, "气象等级部分省份台站分布1|答案中|段落1") ? 1 : 2;
            list_Answer[4].result = CheckSlideTextIsTiming(2, "1948-2017日照历年分布图") ? 1 : 2;
            // More than one hyperlink is required, so exactly one scores 2.
            list_Answer[5].result = GetHyperlinkCount(0) > 1 ? 1 : 2;
            list_Answer[6].result = GetAudioRepeatCount(0) == "indefinite" ? 1 : 2;
        }

        /// <summary>
        /// Judg16 writes items 0 to 6. Items 4 and 5 both come from a single custom show lookup,
        /// which is split once and reused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg16()
        {
            list_Answer[0].result = !GetThemeName(0).Contains("自定义设计方案") ? 1 : 2;
            list_Answer[1].result = GetSlideLayoutName(0) == "空白" ? 1 : 2;
            list_Answer[2].result = GetPicCount(1) > 0 ? 1 : 2;
            list_Answer[3].result = GetTextBoxHyperlink(1, "文本框 1") == "k117554.aspx" ? 1 : 2;
            // The string-separator overload with RemoveEmptyEntries drops empty parts, so "x|y|z|"
            // gives 3 entries and an empty result gives 0.
            string[] array = CheckCustShow("放映展览1").Split(new string[]
            {
                "|"
            }, StringSplitOptions.RemoveEmptyEntries);
            // Inverted test: item 4 is 2 only when no entries remain, and 1 for any non-empty
            // show.
            list_Answer[4].result = array.Length == 0 ? 2 : 1;
            list_Answer[5].result = array.Length == 3 ? 1 : 2;
            list_Answer[6].result = GetTransition(0) > 2 ? 1 : 2;
        }

        /// <summary>
        /// Judg17 writes items 0 to 12. Its header checks read cells 0 to 5 of row 0 in the table
        /// on slide index 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg17()
        {
            list_Answer[0].result = GetThemeName(0).Length > 0 ? 1 : 2;
            list_Answer[1].result = GetSlideLayoutName(0) == "空白" ? 1 : 2;
            // The table check is scored separately, so the cell reads below still run even when it
            // returns false.
            list_Answer[2].result = CheckTableInSlide(6) ? 1 : 2;
            list_Answer[3].result = GetTableCellText(6, 0, 0) == "序号" ? 1 : 2;
            list_Answer[4].result = GetTableCellText(6, 0, 1) == "姓名" ? 1 : 2;
            list_Answer[5].result = GetTableCellText(6, 0, 2) == "保研推荐数量（2014-2017）" ? 1 : 2;
            list_Answer[6].result = GetTableCellText(6, 0, 3) == "院系" ? 1 : 2;
            list_Answer[7].result = GetTableCellText(6, 0, 4) == "专业" ? 1 : 2;
            list_Answer[8].result = GetTableCellText(6, 0, 5) == "班级" ? 1 : 2;
            // RemoveEmptyEntries drops the empty part after the trailing "|", so a missing or
            // empty custom show leaves zero entries and fails item 9.
            string[] array = CheckCustShow("放映展览1").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            list_Answer[9].result = array.Length == 0 ? 2 : 1;
            // Four slides are required here, compared with three in Judg16. The two tasks expect
            // different custom show contents.
            list_Answer[10].result = array.Length == 4 ? 1 : 2;
            list_Answer[11].result = GetTransition(0) > 2 ? 1 : 2;
            // Only the exact string "indefinite" scores 1, and the same check also appears in
            // Judg12, Judg13 and Judg15.
            list_Answer[12].result = GetAudioRepeatCount(0) == "indefinite" ? 1 : 2;
        }
    }
}
